/*
 * Runs an automatic calibration and measurement sequence on an FTDI-connected jig, stepping the
 * main form's setup, scaling and vendor pages in a fixed order. Start disables this form's
 * buttons, locks the main form, and waits for the operator to press OK after the DIP switch check.
 * It then runs the offset, voltage-gain and current-gain adjustments, saves, and takes four
 * measurement rows. Those rows are shown in the values box and, on success only, copied to the
 * clipboard as tab-separated text. The OK and Cancel buttons talk to the running sequence through
 * the shared m_eventButtonOK wait object.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading.Tasks;

namespace AnalogScope.Vendor
{
    public class FormFullAuto : Form
    {
        /// <summary>
        /// Reference levels passed to the voltage-gain and current-gain adjustments (10 and 20).
        /// </summary>
        readonly float REF_VOLT = 10.0f;
        readonly float REF_MA = 20.0f;

        /// <summary>
        /// Wait and measurement durations, each 5000, passed as the time argument of the matching
        /// vendor-control call.
        /// </summary>
        readonly int WAIT_OFFSET_TIME = 5000;
        readonly int WAIT_V_GAIN_TIME = 5000;
        readonly int WAIT_I_GAIN_TIME = 5000;
        readonly int MEAS_ZERO_TIME = 5000;
        readonly int MEAS_PLUS_TIME = 5000;
        readonly int MEAS_MINUS_TIME = 5000;
        readonly int MEAS_MA_TIME = 5000;

        /// <summary>
        /// Released by the OK button and cancelled by the Cancel button while the sequence waits
        /// for the operator.
        /// </summary>
        readonly ASyncWait m_eventButtonOK = new ASyncWait();
        readonly ASyncWait m_waitTime = new ASyncWait();
        /// <summary>
        /// One jig instance shared with both vendor controls once it opens.
        /// </summary>
        readonly FtdiJig m_jig = new FtdiJig();

        private FormMain m_formMain;

        private UserControlMonitor m_controlMonitor;
        private UserControlSetup m_controlSetup;
        private UserControlScaling m_controlScaling;
        private UserControlVendor m_controlVendor;
        private UserControlVendor_I m_controlVendor_I;

        private System.ComponentModel.IContainer components = null;
        private Button buttonClose;
        private Button buttonStart;
        private Button buttonCancel;
        private TextBox textBoxStatus;
        private Button buttonOK;
        private Button buttonCommPort;
        private TextBox textBoxFtdi;
        private TextBox textBoxValues;


        public FormFullAuto(FormMain main, UserControlSetup setup, UserControlScaling scaling, UserControlVendor vendor, UserControlVendor_I vendor_I)
        {
            m_formMain = main;

            m_controlSetup = setup;
            m_controlScaling = scaling;

            m_controlVendor = vendor;
            m_controlVendor_I = vendor_I;

            InitializeComponent();
        }

        public UserControlMonitor ControlMonitor { set { m_controlMonitor = value; } }

        private void FormFullAuto_Load(object sender, EventArgs e)
        {
            // Nudges a window that opens near the screen's top-left corner, e.g. Left 100 becomes
            // 600 and Top 50 becomes 230.
            if (this.Left < 300) this.Left += 500;
            if (this.Top < 300) this.Top += 180;

            // Kept on top only until Shown, so the form first appears above the main form and
            // afterwards stacks normally.
            this.TopMost = true;

            var ftdiDeviceName = Properties.Settings.Default.FtdiDeviceName;

            // The vendor controls get the jig only when it opens; on failure the device box stays
            // empty.
            if (m_jig.Open(ftdiDeviceName))
            {
                m_controlVendor.FtdiJig     = m_jig;
                m_controlVendor_I.FtdiJig   = m_jig;

                this.textBoxFtdi.Text = ftdiDeviceName;
            }
        }

        private void FormFullAuto_Shown(object sender, EventArgs e)
        {
            TopMost = false;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            async_Start();
        }

        async Task async_waitButtonOK()
        {
            // OK is clickable only while a wait is pending; the finally block disables it again
            // whether the wait completes or fails.
            this.buttonOK.Enabled = true;

            try
            {
                await m_eventButtonOK.Wait(-1);
            }
            finally
            {
                this.buttonOK.Enabled = false;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from Rise is shown in a message box instead of escaping the click
                // handler.
                m_eventButtonOK.Rise();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancels both vendor sequences first, then the pending OK wait, so a sequence
                // blocked on either one is released.
                m_controlVendor.SQ_Cancel();
                m_controlVendor_I.SQ_Cancel();
                
                m_eventButtonOK.Cancel();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        async Task<bool> async_DipswCheck()
        {
            // Prepares the OK wait object before the operator is prompted, so an OK click is tied
            // to this prompt.
            m_eventButtonOK.Create();

            await m_controlVendor.async_SetDipsw(true);

            try
            {
                Status("ディップスイッチチェックを行なってください。", fore: SystemColors.WindowText, back: Color.Orange);

                await async_waitButtonOK();

                return true;
            }
            finally
            {
                // Runs even if the wait fails, clearing the orange prompt and switching the DIP
                // switch mode back off.
                Status("");

                await m_controlVendor.async_SetDipsw(false);
            }
        }

        /// <summary>
        /// Async void because it is started from a click handler; every exception is caught here
        /// and shown in the status box, since none may escape.
        /// </summary>
        async void async_Start()
        {
            try
            {
                this.buttonStart.Enabled = false;
                this.buttonCommPort.Enabled = false;
                this.buttonClose.Enabled = false;

                Status("自動調整を開始します。");

                this.textBoxValues.Clear();
                // The clipboard is cleared up front and filled only after the last measurement
                // succeeds, so after a failure it holds no values.
                Clipboard.Clear();

                // Each UILock call switches the locked main form to the page whose control is used
                // by the steps that follow.
                m_formMain.UILock(FormMain.PAGE.SETUP);

                if (!await async_DipswCheck())
                    return;

                await m_controlSetup.async_SetInterval("n", 1, "S");
                await m_controlSetup.async_SetSignalMode(new string[] { "inst", "inst", "inst", "inst" });

                m_formMain.UILock(FormMain.PAGE.SCALING);

                // Offset 0 and gain 1 on all four channels so that the adjustments run on unscaled
                // values.
                await m_controlScaling.async_SetUserOffset(new float[] { 0.0f, 0.0f, 0.0f, 0.0f });
                await m_controlScaling.async_SetUserGain(new float[] { 1.0f, 1.0f, 1.0f, 1.0f });
                await m_controlVendor_I.async_SetVend4_20mA(false);

                m_formMain.UILock(FormMain.PAGE.VENDOR);

                Status("オフセット調整を行なっています。");
                await m_controlVendor.async_FullAutoOffset(WAIT_OFFSET_TIME);

                Status("電圧ゲイン調整を行なっています。");
                await m_controlVendor.async_FullAutoVGain(REF_VOLT, WAIT_V_GAIN_TIME);

                m_formMain.UILock(FormMain.PAGE.VENDOR_I);

                Status("電流ゲイン調整を行なっています。");
                await m_controlVendor_I.async_FullAutoIGain(REF_MA, WAIT_I_GAIN_TIME);

                Status("設定を保存します。");
                await m_controlVendor_I.async_TakeVendSave();

                m_formMain.UILock(FormMain.PAGE.VENDOR);

                Status("オフセットを測定しています。");

                await m_controlVendor_I.async_SetVend4_20mA(false);

                // The string array is passed as Format's argument array, so it needs at least four
                // entries; fewer throws FormatException, which the catch below reports.
                string[] meas = await m_controlVendor.async_MeasVolt(0, MEAS_ZERO_TIME);
                textBoxValues.AppendText(string.Format("{0}  {1}  {2}  {3}", meas));
                // The display uses two-space separators, while the clipboard buffer uses tabs and
                // CRLF rows: zero, +10, -10 and current, four values each.
                string buffer = string.Format("{0}\t{1}\t{2}\t{3}", meas);
                
                Status("+10Vを測定しています。");
                meas = await m_controlVendor.async_MeasVolt(10, MEAS_PLUS_TIME);
                textBoxValues.AppendText(string.Format("\r\n{0}  {1}  {2}  {3}", meas));
                buffer += string.Format("\r\n{0}\t{1}\t{2}\t{3}", meas);

                Status("-10Vを測定しています。");
                meas = await m_controlVendor.async_MeasVolt(-10, MEAS_MINUS_TIME);
                textBoxValues.AppendText(string.Format("\r\n{0}  {1}  {2}  {3}", meas));
                buffer += string.Format("\r\n{0}\t{1}\t{2}\t{3}", meas);

                Status("20mAを測定しています。");

                meas = await m_controlVendor_I.async_MeasmA(-10, MEAS_MA_TIME);
                textBoxValues.AppendText(string.Format("\r\n{0}  {1}  {2}  {3}", meas));
                buffer += string.Format("\r\n{0}\t{1}\t{2}\t{3}", meas);

                await m_controlVendor_I.async_SetVend4_20mA(false);

                Clipboard.SetText(buffer);

                Status("正常終了しました。測定値はコピーされました。", fore: Color.Green);
            }
            catch (Exception ex)
            {
                Status(ex.Message, fore: Color.Red);
            }
            finally
            {
                // Runs on success, failure or cancel, unlocking the main form and re-enabling the
                // buttons disabled at the start.
                m_formMain.UIEnable();

                this.buttonStart.Enabled = true;
                this.buttonCommPort.Enabled = true;
                this.buttonClose.Enabled = true;
            }
        }
        
        public void SQ_Cancel()
        {
            // Cancels only m_waitTime, not the OK wait or the vendor sequences.
            m_waitTime.Cancel();
        }

        void Status(string text, Color? fore = null, Color? back = null)
        {
            // Omitted colours fall back to the defaults, so Status("") also resets any orange or
            // red styling.
            this.textBoxStatus.ForeColor = fore ?? SystemColors.WindowText;
            this.textBoxStatus.BackColor = back ?? SystemColors.Control;
            this.textBoxStatus.Text = text;
        }

        private void buttonCommPort_Click(object sender, EventArgs e)
        {
            var setcomport = new SetComPort(this.textBoxFtdi.Text);
            if (setcomport.ShowDialog() == DialogResult.OK)
            {
                // Cleared before the open attempt, so a failed open leaves the box empty and the
                // stored device name unchanged.
                this.textBoxFtdi.Text = "";

                if (m_jig.Open(setcomport.DeviceName))
                {
                    m_controlVendor.FtdiJig   = m_jig;
                    m_controlVendor_I.FtdiJig = m_jig;

                    // Sets the box and the stored setting to the new name only after the jig opens
                    // with it.
                    Properties.Settings.Default.FtdiDeviceName = this.textBoxFtdi.Text = setcomport.DeviceName; 
                }
            }
        }

        // リソースのクリーンアップ
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        // デザイナ サポートに必要なメソッドです。
        // このメソッドの内容をコード エディタで変更しないでください。
        private void InitializeComponent()
        {
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCommPort = new System.Windows.Forms.Button();
            this.textBoxFtdi = new System.Windows.Forms.TextBox();
            this.textBoxValues = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(197, 267);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(125, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(13, 13);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(309, 23);
            this.buttonStart.TabIndex = 0;
            this.buttonStart.Text = "開始 (&S)";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(13, 42);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(309, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "キャンセル (&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(12, 169);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(310, 19);
            this.textBoxStatus.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(13, 140);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(309, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK (&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCommPort
            // 
            this.buttonCommPort.Location = new System.Drawing.Point(13, 224);
            this.buttonCommPort.Name = "buttonCommPort";
            this.buttonCommPort.Size = new System.Drawing.Size(309, 23);
            this.buttonCommPort.TabIndex = 5;
            this.buttonCommPort.Text = "治具基板接続(&U)";
            this.buttonCommPort.UseVisualStyleBackColor = true;
            this.buttonCommPort.Click += new System.EventHandler(this.buttonCommPort_Click);
            // 
            // textBoxFtdi
            // 
            this.textBoxFtdi.Location = new System.Drawing.Point(13, 199);
            this.textBoxFtdi.Name = "textBoxFtdi";
            this.textBoxFtdi.ReadOnly = true;
            this.textBoxFtdi.Size = new System.Drawing.Size(309, 19);
            this.textBoxFtdi.TabIndex = 3;
            this.textBoxFtdi.TabStop = false;
            this.textBoxFtdi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxValues
            // 
            this.textBoxValues.Location = new System.Drawing.Point(13, 72);
            this.textBoxValues.Multiline = true;
            this.textBoxValues.Name = "textBoxValues";
            this.textBoxValues.ReadOnly = true;
            this.textBoxValues.Size = new System.Drawing.Size(309, 62);
            this.textBoxValues.TabIndex = 6;
            this.textBoxValues.WordWrap = false;
            // 
            // FormFullAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(334, 302);
            this.Controls.Add(this.textBoxValues);
            this.Controls.Add(this.buttonCommPort);
            this.Controls.Add(this.textBoxFtdi);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonClose);
            this.Name = "FormFullAuto";
            this.Text = "自動検査";
            this.Load += new System.EventHandler(this.FormFullAuto_Load);
            this.Shown += new System.EventHandler(this.FormFullAuto_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
