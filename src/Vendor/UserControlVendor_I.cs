/*
 * Edits four per-channel current gains and a reference current in mA, and exchanges them with the
 * device. Commands go out through the send object, and replies come back as events from the
 * receive object. Manual buttons fire a command and return at once; the reply handlers then fill
 * the boxes. The async sequence methods pair a send with an ASyncWait: Create before sending, Rise
 * in the matching reply handler, then Wait with the communication timeout. All four property
 * setters must be given before any button or sequence runs, since every path dereferences these
 * fields.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AnalogScope.Vendor
{
    public partial class UserControlVendor_I : UserControl
    {
        SendCommand_modbus m_sendCommand;
        ReceiveCommand m_receiveCommand;

        UserControlMonitor m_controlMonitor;
        FtdiJig m_jig;

        /// <summary>
        /// One wait per reply type, plus m_waitTime for plain delays, which is the one SQ_Cancel
        /// interrupts.
        /// </summary>
        ASyncWait m_waitReceivedVendIGain = new ASyncWait();
        ASyncWait m_waitReceivedVend4_20mA = new ASyncWait();
        ASyncWait m_waitReceivedVendSave = new ASyncWait();
        ASyncWait m_waitTime = new ASyncWait();

        public UserControlVendor_I()
        {
            InitializeComponent();
        }

        private void UserControlVendor_I_Load(object sender, EventArgs e)
        {
            // Restores the last reference current; AutoIGain writes the box's text back into this
            // same setting.
            textBoxRefmA_0.Text = Properties.Settings.Default.RefmA_0;
        }

        public UserControlMonitor ControlMonitor { set { m_controlMonitor = value; } }
        public SendCommand_modbus SendCommand { set { m_sendCommand = value; } }
        public ReceiveCommand ReceiveCommand { set
            {
                m_receiveCommand = value;
                // The handlers are attached before RegisterCmdProc, so they are in place when
                // command processing is registered.
                m_receiveCommand.Ev_ReceivedVendIGain += OnReceivedVendIGain;
                m_receiveCommand.Ev_ReceivedVend4_20mA += OnReceivedVend4_20mA;
                m_receiveCommand.Ev_ReceivedVendSave += OnReceivedVendSave;
                m_receiveCommand.RegisterCmdProc();
            } }
        public FtdiJig FtdiJig { set { m_jig = value; } }

        #region Widget
        /// <summary>
        /// Marks a box as edited; the gain reply handler later resets its colour to the normal or
        /// full-auto colour.
        /// </summary>
        private void textBoxIGain_0_TextChanged(object sender, EventArgs e)
        {
            textBoxIGain_0.BackColor = Globals.EDIT_COLOR;
        }
        private void textBoxIGain_1_TextChanged(object sender, EventArgs e)
        {
            textBoxIGain_1.BackColor = Globals.EDIT_COLOR;
        }
        private void textBoxIGain_2_TextChanged(object sender, EventArgs e)
        {
            textBoxIGain_2.BackColor = Globals.EDIT_COLOR;
        }
        private void textBoxIGain_3_TextChanged(object sender, EventArgs e)
        {
            textBoxIGain_3.BackColor = Globals.EDIT_COLOR;
        }
        private void textBoxRefmA_0_TextChanged(object sender, EventArgs e)
        {
            textBoxRefmA_0.BackColor = Globals.EDIT_COLOR;
        }

        private void buttonGetIGain_Click(object sender, EventArgs e)
        {
            try
            {
                // The boxes are emptied first, so they stay blank until the reply handler refills
                // them with the device's values.
                textBoxIGain_0.Text = textBoxIGain_1.Text = textBoxIGain_2.Text = textBoxIGain_3.Text = "";

                m_sendCommand.SendVendIGain(null);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        private void buttonSetIGain_Click(object sender, EventArgs e)
        {
            try
            {
                // All four are parsed before anything is cleared or sent. If any box is not a
                // number, float.Parse throws, the message box shows the error, the boxes keep
                // their text and nothing is sent.
                float[] list = new float[] { float.Parse(textBoxIGain_0.Text), float.Parse(textBoxIGain_1.Text), float.Parse(textBoxIGain_2.Text), float.Parse(textBoxIGain_3.Text) };

                textBoxIGain_0.Text = textBoxIGain_1.Text = textBoxIGain_2.Text = textBoxIGain_3.Text = "";

                m_sendCommand.SendVendIGain(list);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        void OnReceivedVendIGain(MsgCommand cmd)
        {
            try
            {
                // Replies may arrive off the UI thread; Invoke re-enters this method on the UI
                // thread before any control is touched.
                if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => { OnReceivedVendIGain(cmd); })); }
                else
                {
                    // Tokens are taken as channels 0 to 3 in order. A reply with fewer than four
                    // tokens throws, and the exception is shown by the catch below.
                    textBoxIGain_0.Text = cmd.tokens[0];
                    textBoxIGain_1.Text = cmd.tokens[1];
                    textBoxIGain_2.Text = cmd.tokens[2];
                    textBoxIGain_3.Text = cmd.tokens[3];

                    // What Rise returns picks the colour; when it is true the reference box is
                    // recoloured as well.
                    if (m_waitReceivedVendIGain.Rise())
                        textBoxIGain_0.BackColor = textBoxIGain_1.BackColor = textBoxIGain_2.BackColor = textBoxIGain_3.BackColor = textBoxRefmA_0.BackColor = Globals.FULLAUTO_COLOR;
                    else
                        textBoxIGain_0.BackColor = textBoxIGain_1.BackColor = textBoxIGain_2.BackColor = textBoxIGain_3.BackColor = Globals.NORMAL_COLOR;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion

        private void buttonAutoIGain_0_Click(object sender, EventArgs e)
        {
            AutoIGain(0);
        }
        private void buttonAutoIGain_1_Click(object sender, EventArgs e)
        {
            AutoIGain(1);
        }
        private void buttonAutoIGain_2_Click(object sender, EventArgs e)
        {
            AutoIGain(2);
        }
        private void buttonAutoIGain_3_Click(object sender, EventArgs e)
        {
            AutoIGain(3);
        }
        private void buttonAutoIGain_All_Click(object sender, EventArgs e)
        {
            AutoIGain(-1);
        }

        void AutoIGain(int ch)
        {
            try
            {
                Properties.Settings.Default.RefmA_0 = textBoxRefmA_0.Text;

                float[] list = new float[] { float.Parse(textBoxIGain_0.Text), float.Parse(textBoxIGain_1.Text), float.Parse(textBoxIGain_2.Text), float.Parse(textBoxIGain_3.Text) };

                // A negative ch selects every channel; otherwise only the chosen channel is
                // recomputed, and the others are sent back unchanged. The new gain is the
                // reference divided by the monitored reading, times the current gain. For example,
                // ref 20, reading 19 and gain 1.0 give 20/19*1.0 ≈ 1.0526.
                if (ch == 0 || ch < 0)
                    list[0] = float.Parse(textBoxRefmA_0.Text) / float.Parse(m_controlMonitor.ValueText(0)) * float.Parse(textBoxIGain_0.Text);
                if (ch == 1 || ch < 0)
                    list[1] = float.Parse(textBoxRefmA_0.Text) / float.Parse(m_controlMonitor.ValueText(1)) * float.Parse(textBoxIGain_1.Text);
                if (ch == 2 || ch < 0)
                    list[2] = float.Parse(textBoxRefmA_0.Text) / float.Parse(m_controlMonitor.ValueText(2)) * float.Parse(textBoxIGain_2.Text);
                if (ch == 3 || ch < 0)
                    list[3] = float.Parse(textBoxRefmA_0.Text) / float.Parse(m_controlMonitor.ValueText(3)) * float.Parse(textBoxIGain_3.Text);

                textBoxIGain_0.Text = textBoxIGain_1.Text = textBoxIGain_2.Text = textBoxIGain_3.Text = "";

                m_sendCommand.SendVendIGain(list);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Unlike the button handlers, this has no catch, so send errors reach the awaiting
        /// sequence.
        /// </summary>
        async Task async_SetVendIGain(float[] values)
        {
            textBoxIGain_0.Text = textBoxIGain_1.Text = textBoxIGain_2.Text = textBoxIGain_3.Text = "";

            m_waitReceivedVendIGain.Create();
            m_sendCommand.SendVendIGain(values);
            await m_waitReceivedVendIGain.Wait(Globals.COMM_TIMEOUT);
        }

        void OnReceivedVend4_20mA(MsgCommand cmd)
        {
            m_waitReceivedVend4_20mA.Rise();
        }
        public async Task async_SetVend4_20mA(bool value)
        {
            m_waitReceivedVend4_20mA.Create();
            m_sendCommand.SendVend4_20mA(value);
            await m_waitReceivedVend4_20mA.Wait(Globals.COMM_TIMEOUT);
        }

        /// <summary>
        /// Sets all gains to 1 and waits waitTime for the readings to settle. It then takes each
        /// gain as ref divided by reading, because with a gain of 1 the reading is the unscaled
        /// value. For example, ref 20 and reading 16 give 1.25.
        /// </summary>
        public async Task async_FullAutoIGain(float refmA, int waitTime)
        {
            float[] list;

            textBoxRefmA_0.Text = refmA.ToString();
            
            // The same jig state and 4–20 mA enable are used before measuring in async_MeasmA.
            m_jig.Set(FtdiJig.BC.LOW, FtdiJig.BC.LOW, FtdiJig.BC.HIGH);
            await async_SetVend4_20mA(true);

            await async_SetVendIGain(new float[] { 1, 1, 1, 1 });
            await m_waitTime.WaitTime(waitTime);

            list = new float[] { float.Parse(textBoxRefmA_0.Text) / float.Parse(m_controlMonitor.ValueText(0)), float.Parse(textBoxRefmA_0.Text) / float.Parse(m_controlMonitor.ValueText(1)), float.Parse(textBoxRefmA_0.Text) / float.Parse(m_controlMonitor.ValueText(2)), float.Parse(textBoxRefmA_0.Text) / float.Parse(m_controlMonitor.ValueText(3)) };
            await async_SetVendIGain(list);
        }

        /// <summary>
        /// Returns the monitor's raw texts for channels 0 to 3, read after the jig is set, the
        /// output is enabled and waitTime has elapsed.
        /// </summary>
        public async Task<string[]> async_MeasmA(int volt, int waitTime)
        {
            m_jig.Set(FtdiJig.BC.LOW, FtdiJig.BC.LOW, FtdiJig.BC.HIGH);
            await async_SetVend4_20mA(true);

            await m_waitTime.WaitTime(waitTime);

            return new string[] { m_controlMonitor.ValueText(0), m_controlMonitor.ValueText(1), m_controlMonitor.ValueText(2), m_controlMonitor.ValueText(3) };
        }

        #region Save
        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The box is cleared before sending, so a tick means the reply to this request
                // arrived. AutoCheck is off, so only the reply handler can tick it.
                checkBoxSaveOk.Checked = false;

                m_sendCommand.SendVendSave();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        void OnReceivedVendSave(MsgCommand cmd)
        {
            try
            {
                if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => { OnReceivedVendSave(cmd); })); }
                else
                {
                    checkBoxSaveOk.Checked = true;
                    m_waitReceivedVendSave.Rise();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Sends the same save command as the button, but awaits the reply for up to the
        /// communication timeout.
        /// </summary>
        public async Task async_TakeVendSave()
        {
            m_waitReceivedVendSave.Create();
            m_sendCommand.SendVendSave();
            await m_waitReceivedVendSave.Wait(Globals.COMM_TIMEOUT);
        }
        #endregion

        /// <summary>
        /// Cancels only the timed delay; the reply waits still end by reply or timeout.
        /// </summary>
        public void SQ_Cancel()
        {
            m_waitTime.Cancel();
        }
    }
}
