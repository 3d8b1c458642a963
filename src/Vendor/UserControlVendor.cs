/*
 * Reads and writes four channel offset and gain values, two on/off switches and a save command
 * through an assigned command sender. Button handlers parse the text boxes and send commands.
 * Replies arrive on the receiver's events, are marshalled to the UI thread, and refill the boxes
 * or checkboxes. The public async methods run unattended sequences: set the jig, send values,
 * await the matching reply wait, pause, and derive new values from the monitor control's readings.
 * All collaborators are injected through write-only properties, and replies appear only after
 * ReceiveCommand has been assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AnalogScope.Vendor
{
    public class UserControlVendor : UserControl
    {
        /// <summary>
        /// Collaborators injected through the setters below, each null until assigned; a button
        /// handler used before then throws NullReferenceException inside its try block and only
        /// shows the message.
        /// </summary>
        SendCommand_modbus m_sendCommand;
        ReceiveCommand m_receiveCommand;
        UserControlMonitor m_controlMonitor;
        UserControlVendor_I m_controlVendor_I;
        FtdiJig m_jig;

        /// <summary>
        /// One wait per reply kind: the async setters call Create and then await it, and the
        /// matching OnReceived handler calls Rise. m_waitTime instead paces the fixed delays in the
        /// sequences and is the only wait SQ_Cancel touches.
        /// </summary>
        ASyncWait m_waitReceivedVendOffset = new ASyncWait();
        ASyncWait m_waitReceivedVendVGain = new ASyncWait();
        ASyncWait m_waitReceivedThrough = new ASyncWait();
        ASyncWait m_waitReceivedDipsw = new ASyncWait();
        ASyncWait m_waitTime = new ASyncWait();

        public UserControlVendor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the reference voltage that AutoVGain stores in the settings, replacing the
        /// designer default of "10", and keeps both Check buttons disabled.
        /// </summary>
        private void UserControlVendor_Load(object sender, EventArgs e)
        {
            textBoxRefVolt_0.Text = Properties.Settings.Default.RefVolt_0;
            buttonThroughCheck.Enabled = false;
            buttonDipswCheck.Enabled = false;
        }

        public UserControlMonitor ControlMonitor
        {
            set { m_controlMonitor = value; }
        }

        public UserControlVendor_I ControlVendor_I
        {
            set { m_controlVendor_I = value; }
        }

        public SendCommand_modbus SendCommand
        {
            set { m_sendCommand = value; }
        }

        /// <summary>
        /// Subscribes the five reply handlers before calling RegisterCmdProc. Assign it once per
        /// object: a second assignment subscribes every handler again, so each reply would run its
        /// handler twice.
        /// </summary>
        public ReceiveCommand ReceiveCommand
        {
            set
            {
                m_receiveCommand = value;
                m_receiveCommand.Ev_ReceivedVendOffset += this.OnReceivedVendOffset;
                m_receiveCommand.Ev_ReceivedVendVGain += this.OnReceivedVendVGain;
                m_receiveCommand.Ev_ReceivedThrough += this.OnReceivedThrough;
                m_receiveCommand.Ev_ReceivedDipsw += this.OnReceivedDipsw;
                m_receiveCommand.Ev_ReceivedVendSave += this.OnReceivedVendSave;
                m_receiveCommand.RegisterCmdProc();
            }
        }

        public FtdiJig FtdiJig
        {
            set { m_jig = value; }
        }

        /// <summary>
        /// Any text change marks the box with EDIT_COLOR, including changes made by code. The reply
        /// handlers override this by setting BackColor after they write Text.
        /// </summary>
        private void textBoxOffset_0_TextChanged(object sender, EventArgs e)
        {
            textBoxOffset_0.BackColor = Globals.EDIT_COLOR;
        }
        private void textBoxOffset_1_TextChanged(object sender, EventArgs e)
        {
            textBoxOffset_1.BackColor = Globals.EDIT_COLOR;
        }
        private void textBoxOffset_2_TextChanged(object sender, EventArgs e)
        {
            textBoxOffset_2.BackColor = Globals.EDIT_COLOR;
        }
        private void textBoxOffset_3_TextChanged(object sender, EventArgs e)
        {
            textBoxOffset_3.BackColor = Globals.EDIT_COLOR;
        }

        /// <summary>
        /// Clears the four boxes and sends null instead of values. The boxes are refilled only when
        /// OnReceivedVendOffset handles a reply, so empty boxes mean no reply has arrived yet.
        /// </summary>
        private void buttonGetOffset_Click(object sender, EventArgs e)
        {
            try
            {
                textBoxOffset_0.Text =
                    textBoxOffset_1.Text =
                    textBoxOffset_2.Text =
                    textBoxOffset_3.Text = "";
                m_sendCommand.SendVendOffset(null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// All four boxes are parsed before anything is cleared or sent. One empty or non-integer
        /// box therefore raises FormatException, leaves the boxes as they are and sends nothing.
        /// </summary>
        private void buttonSetOffset_Click(object sender, EventArgs e)
        {
            try
            {
                int[] values = new int[]{
                    int.Parse(textBoxOffset_0.Text),
                    int.Parse(textBoxOffset_1.Text),
                    int.Parse(textBoxOffset_2.Text),
                    int.Parse(textBoxOffset_3.Text)
                };

                textBoxOffset_0.Text =
                    textBoxOffset_1.Text =
                    textBoxOffset_2.Text =
                    textBoxOffset_3.Text = "";
                m_sendCommand.SendVendOffset(values);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The receiver may call this off the UI thread; if so, it re-enters itself through Invoke,
        /// which blocks the calling thread until the UI thread has run it. A reply with fewer than
        /// four tokens throws partway through, after the earlier boxes have already been filled,
        /// and the message is shown.
        /// </summary>
        private void OnReceivedVendOffset(MsgCommand cmd)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        this.OnReceivedVendOffset(cmd);
                    });
                }
                else
                {
                    textBoxOffset_0.Text = cmd.tokens[0];
                    textBoxOffset_1.Text = cmd.tokens[1];
                    textBoxOffset_2.Text = cmd.tokens[2];
                    textBoxOffset_3.Text = cmd.tokens[3];

                    // Text is written before BackColor because each write fires TextChanged, which
                    // sets EDIT_COLOR. The colour chosen here by the result of Rise then replaces
                    // it; reversing the order would leave all four boxes in EDIT_COLOR.
                    if (m_waitReceivedVendOffset.Rise())
                    {
                        textBoxOffset_0.BackColor =
                        textBoxOffset_1.BackColor =
                        textBoxOffset_2.BackColor =
                        textBoxOffset_3.BackColor = Globals.FULLAUTO_COLOR;
                    }
                    else
                    {
                        textBoxOffset_0.BackColor =
                        textBoxOffset_1.BackColor =
                        textBoxOffset_2.BackColor =
                        textBoxOffset_3.BackColor = Globals.NORMAL_COLOR;
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonAutoOffset_0_Click(object sender, EventArgs e)
        {
            this.AutoOffset(0);
        }
        private void buttonAutoOffset_1_Click(object sender, EventArgs e)
        {
            this.AutoOffset(1);
        }
        private void buttonAutoOffset_2_Click(object sender, EventArgs e)
        {
            this.AutoOffset(2);
        }
        private void buttonAutoOffset_3_Click(object sender, EventArgs e)
        {
            this.AutoOffset(3);
        }
        private void buttonAutoOffset_All_Click(object sender, EventArgs e)
        {
            this.AutoOffset(-1);
        }

        /// <summary>
        /// ch 0 to 3 selects one channel and any negative value selects all four; unselected
        /// channels are resent with their current box values. A selected channel becomes its
        /// current offset minus the monitor reading truncated toward zero. For example, reading
        /// 12.7 with offset 5 gives -12 + 5 = -7, and reading -3.9 with offset 0 gives 3.
        /// </summary>
        private void AutoOffset(int ch)
        {
            try
            {
                // Every box must hold an integer even when only one channel is selected; otherwise
                // FormatException aborts before anything is cleared or sent.
                int[] values = new int[]{
                    int.Parse(textBoxOffset_0.Text),
                    int.Parse(textBoxOffset_1.Text),
                    int.Parse(textBoxOffset_2.Text),
                    int.Parse(textBoxOffset_3.Text)
                };

                if ((ch == 0) || (ch < 0))
                {
                    values[0] = -(int)float.Parse(m_controlMonitor.ValueText(0))
                        + int.Parse(textBoxOffset_0.Text);
                }

                if ((ch == 1) || (ch < 0))
                {
                    values[1] = -(int)float.Parse(m_controlMonitor.ValueText(1))
                        + int.Parse(textBoxOffset_1.Text);
                }

                if ((ch == 2) || (ch < 0))
                {
                    values[2] = -(int)float.Parse(m_controlMonitor.ValueText(2))
                        + int.Parse(textBoxOffset_2.Text);
                }

                if ((ch == 3) || (ch < 0))
                {
                    values[3] = -(int)float.Parse(m_controlMonitor.ValueText(3))
                        + int.Parse(textBoxOffset_3.Text);
                }

                textBoxOffset_0.Text =
                    textBoxOffset_1.Text =
                    textBoxOffset_2.Text =
                    textBoxOffset_3.Text = "";
                m_sendCommand.SendVendOffset(values);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears the boxes, then calls Create before the command goes out, so the wait exists
        /// before the reply handler can call Rise on it. It then awaits the reply with
        /// Globals.COMM_TIMEOUT.
        /// </summary>
        async private Task async_SetVendOffset(int[] values)
        {
            textBoxOffset_0.Text =
            textBoxOffset_1.Text =
            textBoxOffset_2.Text =
            textBoxOffset_3.Text = "";
            m_waitReceivedVendOffset.Create();
            m_sendCommand.SendVendOffset(values);
            await m_waitReceivedVendOffset.Wait(Globals.COMM_TIMEOUT);
        }

        /// <summary>
        /// Calls async_SetThrough(true), sets the jig, zeroes all offsets and awaits that reply,
        /// then pauses for waitTime. Each offset is then set to the negated, truncated monitor
        /// reading, which is AutoOffset with a current offset of 0: a reading of 3.6 gives -3. The
        /// finally block restores through to false even when the jig call, a wait or a parse
        /// throws; a failure in the first async_SetThrough skips it.
        /// </summary>
        async public Task async_FullAutoOffset(int waitTime)
        {
            await this.async_SetThrough(true);

            try
            {
                m_jig.Set(FtdiJig.BC.HIGH, FtdiJig.BC.LOW, FtdiJig.BC.LOW);
                await this.async_SetVendOffset(new int[4] { 0, 0, 0, 0 });
                await m_waitTime.WaitTime(waitTime);
                int[] values = new int[]{
                    -(int)float.Parse(m_controlMonitor.ValueText(0)),
                    -(int)float.Parse(m_controlMonitor.ValueText(1)),
                    -(int)float.Parse(m_controlMonitor.ValueText(2)),
                    -(int)float.Parse(m_controlMonitor.ValueText(3)) };
                await this.async_SetVendOffset(values);
            }
            finally
            {
                await this.async_SetThrough(false);
            }
        }

        /// <summary>
        /// Only the sign of volt is used, to pick one of three jig settings. Zero picks the setting
        /// async_FullAutoOffset uses, and a positive value picks the one async_FullAutoVGain uses.
        /// After waitTime the four monitor readings are returned in channel order as unparsed text.
        /// </summary>
        async public Task<string[]> async_MeasVolt(int volt, int waitTime)
        {
            if (volt > 0)
                m_jig.Set(FtdiJig.BC.LOW, FtdiJig.BC.LOW, FtdiJig.BC.LOW);
            else if (volt < 0)
                m_jig.Set(FtdiJig.BC.LOW, FtdiJig.BC.HIGH, FtdiJig.BC.LOW);
            else
                m_jig.Set(FtdiJig.BC.HIGH, FtdiJig.BC.LOW, FtdiJig.BC.LOW);

            await m_waitTime.WaitTime(waitTime);
            return new string[]{
                m_controlMonitor.ValueText(0),
                m_controlMonitor.ValueText(1),
                m_controlMonitor.ValueText(2),
                m_controlMonitor.ValueText(3)
            };
        }

        private void textBoxVGain_0_TextChanged(object sender, EventArgs e)
        {
            textBoxVGain_0.BackColor = Globals.EDIT_COLOR;
        }
        private void textBoxVGain_1_TextChanged(object sender, EventArgs e)
        {
            textBoxVGain_1.BackColor = Globals.EDIT_COLOR;
        }
        private void textBoxVGain_2_TextChanged(object sender, EventArgs e)
        {
            textBoxVGain_2.BackColor = Globals.EDIT_COLOR;
        }
        private void textBoxVGain_3_TextChanged(object sender, EventArgs e)
        {
            textBoxVGain_3.BackColor = Globals.EDIT_COLOR;
        }
        private void textBoxRefVolt_0_TextChanged(object sender, EventArgs e)
        {
            textBoxRefVolt_0.BackColor = Globals.EDIT_COLOR;
        }

        /// <summary>
        /// Works like buttonGetOffset_Click for the gain boxes; the reply lands in
        /// OnReceivedVendVGain.
        /// </summary>
        private void buttonGetVGain_Click(object sender, EventArgs e)
        {
            try
            {
                textBoxVGain_0.Text =
                    textBoxVGain_1.Text =
                    textBoxVGain_2.Text =
                    textBoxVGain_3.Text = "";
                m_sendCommand.SendVendVGain(null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Gains are parsed as float in the current culture. As with offsets, every box is parsed
        /// before any is cleared, so one bad box sends nothing.
        /// </summary>
        private void buttonSetVGain_Click(object sender, EventArgs e)
        {
            try
            {
                float[] values = new float[]{
                    float.Parse(textBoxVGain_0.Text),
                    float.Parse(textBoxVGain_1.Text),
                    float.Parse(textBoxVGain_2.Text),
                    float.Parse(textBoxVGain_3.Text)
                };

                textBoxVGain_0.Text =
                    textBoxVGain_1.Text =
                    textBoxVGain_2.Text =
                    textBoxVGain_3.Text = "";
                m_sendCommand.SendVendVGain(values);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same threading and four-token rules as OnReceivedVendOffset. Only a true
        /// result from Rise also recolours textBoxRefVolt_0; otherwise that box keeps whatever
        /// colour it had.
        /// </summary>
        private void OnReceivedVendVGain(MsgCommand cmd)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        this.OnReceivedVendVGain(cmd);
                    });
                }
                else
                {
                    textBoxVGain_0.Text = cmd.tokens[0];
                    textBoxVGain_1.Text = cmd.tokens[1];
                    textBoxVGain_2.Text = cmd.tokens[2];
                    textBoxVGain_3.Text = cmd.tokens[3];

                    if (m_waitReceivedVendVGain.Rise())
                    {
                        textBoxVGain_0.BackColor =
                        textBoxVGain_1.BackColor =
                        textBoxVGain_2.BackColor =
                        textBoxVGain_3.BackColor =
                        textBoxRefVolt_0.BackColor = Globals.FULLAUTO_COLOR;
                    }
                    else
                    {
                        textBoxVGain_0.BackColor =
                        textBoxVGain_1.BackColor =
                        textBoxVGain_2.BackColor =
                        textBoxVGain_3.BackColor = Globals.NORMAL_COLOR;
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonAutoVGain_0_Click(object sender, EventArgs e)
        {
            this.AutoVGain(0);
        }
        private void buttonAutoVGain_1_Click(object sender, EventArgs e)
        {
            this.AutoVGain(1);
        }
        private void buttonAutoVGain_2_Click(object sender, EventArgs e)
        {
            this.AutoVGain(2);
        }
        private void buttonAutoVGain_3_Click(object sender, EventArgs e)
        {
            this.AutoVGain(3);
        }
        private void buttonAutoVGain_All_Click(object sender, EventArgs e)
        {
            this.AutoVGain(-1);
        }

        /// <summary>
        /// ch selects channels as in AutoOffset: 0 to 3 picks one channel and a negative value
        /// picks all four. Unselected channels are resent with their current gains.
        /// </summary>
        private void AutoVGain(int ch)
        {
            try
            {
                // Stored before any parsing, so the reference text is kept even when a later parse
                // fails, and a later Load of this control reads it back.
                Properties.Settings.Default.RefVolt_0 = textBoxRefVolt_0.Text;

                float[] values = new float[]{
                    float.Parse(textBoxVGain_0.Text),
                    float.Parse(textBoxVGain_1.Text),
                    float.Parse(textBoxVGain_2.Text),
                    float.Parse(textBoxVGain_3.Text)
                };

                // Each selected gain becomes ref / reading × current gain: ref 10, reading 9.5 and
                // gain 1.0 give about 1.0526. A reading of 0 makes this a float division by zero,
                // so the result is Infinity rather than an exception, and that value is sent.
                if ((ch == 0) || (ch < 0))
                {
                    values[0] = float.Parse(textBoxRefVolt_0.Text)
                        / float.Parse(m_controlMonitor.ValueText(0))
                        * float.Parse(textBoxVGain_0.Text);
                }

                if ((ch == 1) || (ch < 0))
                {
                    values[1] = float.Parse(textBoxRefVolt_0.Text)
                        / float.Parse(m_controlMonitor.ValueText(1))
                        * float.Parse(textBoxVGain_1.Text);
                }

                if ((ch == 2) || (ch < 0))
                {
                    values[2] = float.Parse(textBoxRefVolt_0.Text)
                        / float.Parse(m_controlMonitor.ValueText(2))
                        * float.Parse(textBoxVGain_2.Text);
                }

                if ((ch == 3) || (ch < 0))
                {
                    values[3] = float.Parse(textBoxRefVolt_0.Text)
                        / float.Parse(m_controlMonitor.ValueText(3))
                        * float.Parse(textBoxVGain_3.Text);
                }

                textBoxVGain_0.Text =
                    textBoxVGain_1.Text =
                    textBoxVGain_2.Text =
                    textBoxVGain_3.Text = "";
                m_sendCommand.SendVendVGain(values);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same order as async_SetVendOffset: clear the boxes, create the wait, send
        /// the command, then await the gain reply.
        /// </summary>
        async private Task async_SetVendVGain(float[] values)
        {
            textBoxVGain_0.Text =
            textBoxVGain_1.Text =
            textBoxVGain_2.Text =
            textBoxVGain_3.Text = "";
            m_waitReceivedVendVGain.Create();
            m_sendCommand.SendVendVGain(values);
            await m_waitReceivedVendVGain.Wait(Globals.COMM_TIMEOUT);
        }

        /// <summary>
        /// Writes refVolt into the box, sets the jig, sends unity gains and awaits that reply, then
        /// pauses for waitTime. Each gain is then set to ref / reading, which is the AutoVGain
        /// formula with a current gain of 1: refVolt 10 and a reading of 9.8 give about 1.0204. The
        /// box text is parsed back in the current culture, matching the ToString that wrote it.
        /// Unlike AutoVGain, this method does not copy the value into the settings.
        /// </summary>
        async public Task async_FullAutoVGain(float refVolt, int waitTime)
        {
            textBoxRefVolt_0.Text = refVolt.ToString();

            m_jig.Set(FtdiJig.BC.LOW, FtdiJig.BC.LOW, FtdiJig.BC.LOW);
            await this.async_SetVendVGain(new float[] { 1, 1, 1, 1 });
            await m_waitTime.WaitTime(waitTime);
            
            float[] values = new float[]{
                float.Parse(textBoxRefVolt_0.Text)
                    / float.Parse(m_controlMonitor.ValueText(0)),
                float.Parse(textBoxRefVolt_0.Text)
                    / float.Parse(m_controlMonitor.ValueText(1)),
                float.Parse(textBoxRefVolt_0.Text)
                    / float.Parse(m_controlMonitor.ValueText(2)),
                float.Parse(textBoxRefVolt_0.Text)
                    / float.Parse(m_controlMonitor.ValueText(3)) };
            await this.async_SetVendVGain(values);
        }

        /// <summary>
        /// Sends the opposite of the checkbox's current state. The checkbox has AutoCheck off, so
        /// it changes only when OnReceivedThrough handles the reply.
        /// </summary>
        private void buttonThrough_Click(object sender, EventArgs e)
        {
            try
            {
                m_sendCommand.SendThrough(!checkBoxThrough.Checked);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sends null instead of a state; any reply updates the checkbox through OnReceivedThrough.
        /// </summary>
        private void buttonThroughCheck_Click(object sender, EventArgs e)
        {
            try
            {
                m_sendCommand.SendThrough(null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A first token of exactly "0" clears the checkbox and any other first token sets it. With
        /// no tokens the checkbox is left as it is, but Rise is still called, so a waiting
        /// async_SetThrough is released either way.
        /// </summary>
        private void OnReceivedThrough(MsgCommand cmd)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        this.OnReceivedThrough(cmd);
                    });
                }
                else
                {
                    if (cmd.tokens.Length >= 1)
                        checkBoxThrough.Checked = (cmd.tokens[0] == "0" ? false : true);

                    m_waitReceivedThrough.Rise();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Brackets async_FullAutoOffset and uses the same Create, send, await order as the other
        /// async setters.
        /// </summary>
        async private Task async_SetThrough(bool value)
        {
            m_waitReceivedThrough.Create();
            m_sendCommand.SendThrough(value);
            await m_waitReceivedThrough.Wait(Globals.COMM_TIMEOUT);
        }

        /// <summary>
        /// Sends the opposite of the checkbox state; the checkbox has AutoCheck off, so only
        /// OnReceivedDipsw changes it.
        /// </summary>
        private void buttonDipsw_Click(object sender, EventArgs e)
        {
            try
            {
                m_sendCommand.SendDipsw(!checkBoxDipsw.Checked);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonDipswCheck_Click(object sender, EventArgs e)
        {
            try
            {
                m_sendCommand.SendDipsw(null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same token rule as OnReceivedThrough: only "0" clears the checkbox, and Rise is
        /// called even when the reply has no tokens.
        /// </summary>
        private void OnReceivedDipsw(MsgCommand cmd)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        this.OnReceivedDipsw(cmd);
                    });
                }
                else
                {
                    if (cmd.tokens.Length >= 1)
                        checkBoxDipsw.Checked = (cmd.tokens[0] == "0" ? false : true);

                    m_waitReceivedDipsw.Rise();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The only public switch setter; it follows the same Create, send, await order as
        /// async_SetThrough.
        /// </summary>
        async public Task async_SetDipsw(bool value)
        {
            m_waitReceivedDipsw.Create();
            m_sendCommand.SendDipsw(value);
            await m_waitReceivedDipsw.Wait(Globals.COMM_TIMEOUT);
        }

        /// <summary>
        /// Clears the OK checkbox before sending, so a later tick can only come from
        /// OnReceivedVendSave. That handler ticks it on any reply without reading the tokens.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                checkBoxSaveOk.Checked = false;
                m_sendCommand.SendVendSave();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnReceivedVendSave(MsgCommand cmd)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        this.OnReceivedVendSave(cmd);
                    });
                }
                else
                {
                    checkBoxSaveOk.Checked = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Cancels only the pacing wait used by the async sequences; reply waits that are already
        /// being awaited are left alone.
        /// </summary>
        public void SQ_Cancel()
        {
            m_waitTime.Cancel();
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an eight-column grid. Row 0 holds the channel labels, rows 1 and 2 the offset
        /// boxes and their Auto buttons, rows 3 to 5 the gain boxes, reference voltage and gain
        /// Auto buttons, and rows 7 and 8 the Through and Dipsw controls. Both All buttons span two
        /// columns, while Save and its OK checkbox sit outside the grid at fixed positions. All
        /// event handlers are wired here, so renaming a handler means changing it here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.buttonAutoOffset_All = new Button();
            this.buttonAutoOffset_3 = new Button();
            this.buttonAutoOffset_2 = new Button();
            this.buttonAutoOffset_1 = new Button();
            this.buttonAutoVGain_All = new Button();
            this.buttonAutoVGain_3 = new Button();
            this.buttonAutoVGain_2 = new Button();
            this.buttonAutoVGain_1 = new Button();
            this.buttonAutoVGain_0 = new Button();
            this.label8 = new Label();
            this.textBoxRefVolt_0 = new TextBox();
            this.buttonSetVGain = new Button();
            this.buttonGetVGain = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.textBoxOffset_0 = new TextBox();
            this.textBoxOffset_1 = new TextBox();
            this.textBoxOffset_2 = new TextBox();
            this.textBoxOffset_3 = new TextBox();
            this.textBoxVGain_0 = new TextBox();
            this.textBoxVGain_1 = new TextBox();
            this.textBoxVGain_2 = new TextBox();
            this.textBoxVGain_3 = new TextBox();
            this.buttonGetOffset = new Button();
            this.buttonSetOffset = new Button();
            this.buttonThrough = new Button();
            this.checkBoxThrough = new CheckBox();
            this.checkBoxDipsw = new CheckBox();
            this.buttonDipsw = new Button();
            this.buttonThroughCheck = new Button();
            this.buttonDipswCheck = new Button();
            this.buttonAutoOffset_0 = new Button();
            this.buttonSave = new Button();
            this.checkBoxSaveOk = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoOffset_All, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoOffset_3, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoOffset_2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoOffset_1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoVGain_All, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoVGain_3, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoVGain_2, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoVGain_1, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoVGain_0, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRefVolt_0, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonSetVGain, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonGetVGain, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOffset_0, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOffset_1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOffset_2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOffset_3, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVGain_0, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVGain_1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVGain_2, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVGain_3, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonGetOffset, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonSetOffset, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonThrough, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxThrough, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxDipsw, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.buttonDipsw, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.buttonThroughCheck, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.buttonDipswCheck, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoOffset_0, 1, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(536, 221);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // buttonAutoOffset_All
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.buttonAutoOffset_All, 2);
            this.buttonAutoOffset_All.Dock = DockStyle.Fill;
            this.buttonAutoOffset_All.Location = new Point(393, 44);
            this.buttonAutoOffset_All.Name = "buttonAutoOffset_All";
            this.buttonAutoOffset_All.Size = new Size(136, 23);
            this.buttonAutoOffset_All.TabIndex = 15;
            this.buttonAutoOffset_All.Text = "All ch";
            this.buttonAutoOffset_All.UseVisualStyleBackColor = true;
            this.buttonAutoOffset_All.Click += new EventHandler(this.buttonAutoOffset_All_Click);
            // 
            // buttonAutoOffset_3
            // 
            this.buttonAutoOffset_3.Dock = DockStyle.Fill;
            this.buttonAutoOffset_3.Location = new Point(307, 44);
            this.buttonAutoOffset_3.Name = "buttonAutoOffset_3";
            this.buttonAutoOffset_3.Size = new Size(80, 23);
            this.buttonAutoOffset_3.TabIndex = 14;
            this.buttonAutoOffset_3.Text = "Auto";
            this.buttonAutoOffset_3.UseVisualStyleBackColor = true;
            this.buttonAutoOffset_3.Click += new EventHandler(this.buttonAutoOffset_3_Click);
            // 
            // buttonAutoOffset_2
            // 
            this.buttonAutoOffset_2.Dock = DockStyle.Fill;
            this.buttonAutoOffset_2.Location = new Point(221, 44);
            this.buttonAutoOffset_2.Name = "buttonAutoOffset_2";
            this.buttonAutoOffset_2.Size = new Size(80, 23);
            this.buttonAutoOffset_2.TabIndex = 13;
            this.buttonAutoOffset_2.Text = "Auto";
            this.buttonAutoOffset_2.UseVisualStyleBackColor = true;
            this.buttonAutoOffset_2.Click += new EventHandler(this.buttonAutoOffset_2_Click);
            // 
            // buttonAutoOffset_1
            // 
            this.buttonAutoOffset_1.Dock = DockStyle.Fill;
            this.buttonAutoOffset_1.Location = new Point(135, 44);
            this.buttonAutoOffset_1.Name = "buttonAutoOffset_1";
            this.buttonAutoOffset_1.Size = new Size(80, 23);
            this.buttonAutoOffset_1.TabIndex = 12;
            this.buttonAutoOffset_1.Text = "Auto";
            this.buttonAutoOffset_1.UseVisualStyleBackColor = true;
            this.buttonAutoOffset_1.Click += new EventHandler(this.buttonAutoOffset_1_Click);
            // 
            // buttonAutoVGain_All
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.buttonAutoVGain_All, 2);
            this.buttonAutoVGain_All.Dock = DockStyle.Fill;
            this.buttonAutoVGain_All.Location = new Point(393, 127);
            this.buttonAutoVGain_All.Name = "buttonAutoVGain_All";
            this.buttonAutoVGain_All.Size = new Size(136, 23);
            this.buttonAutoVGain_All.TabIndex = 29;
            this.buttonAutoVGain_All.Text = "All ch";
            this.buttonAutoVGain_All.UseVisualStyleBackColor = true;
            this.buttonAutoVGain_All.Click += new EventHandler(this.buttonAutoVGain_All_Click);
            // 
            // buttonAutoVGain_3
            // 
            this.buttonAutoVGain_3.Dock = DockStyle.Fill;
            this.buttonAutoVGain_3.Location = new Point(307, 127);
            this.buttonAutoVGain_3.Name = "buttonAutoVGain_3";
            this.buttonAutoVGain_3.Size = new Size(80, 23);
            this.buttonAutoVGain_3.TabIndex = 28;
            this.buttonAutoVGain_3.Text = "Auto";
            this.buttonAutoVGain_3.UseVisualStyleBackColor = true;
            this.buttonAutoVGain_3.Click += new EventHandler(this.buttonAutoVGain_3_Click);
            // 
            // buttonAutoVGain_2
            // 
            this.buttonAutoVGain_2.Dock = DockStyle.Fill;
            this.buttonAutoVGain_2.Location = new Point(221, 127);
            this.buttonAutoVGain_2.Name = "buttonAutoVGain_2";
            this.buttonAutoVGain_2.Size = new Size(80, 23);
            this.buttonAutoVGain_2.TabIndex = 27;
            this.buttonAutoVGain_2.Text = "Auto";
            this.buttonAutoVGain_2.UseVisualStyleBackColor = true;
            this.buttonAutoVGain_2.Click += new EventHandler(this.buttonAutoVGain_2_Click);
            // 
            // buttonAutoVGain_1
            // 
            this.buttonAutoVGain_1.Dock = DockStyle.Fill;
            this.buttonAutoVGain_1.Location = new Point(135, 127);
            this.buttonAutoVGain_1.Name = "buttonAutoVGain_1";
            this.buttonAutoVGain_1.Size = new Size(80, 23);
            this.buttonAutoVGain_1.TabIndex = 26;
            this.buttonAutoVGain_1.Text = "Auto";
            this.buttonAutoVGain_1.UseVisualStyleBackColor = true;
            this.buttonAutoVGain_1.Click += new EventHandler(this.buttonAutoVGain_1_Click);
            // 
            // buttonAutoVGain_0
            // 
            this.buttonAutoVGain_0.Dock = DockStyle.Fill;
            this.buttonAutoVGain_0.Location = new Point(49, 127);
            this.buttonAutoVGain_0.Name = "buttonAutoVGain_0";
            this.buttonAutoVGain_0.Size = new Size(80, 23);
            this.buttonAutoVGain_0.TabIndex = 25;
            this.buttonAutoVGain_0.Text = "Auto";
            this.buttonAutoVGain_0.UseVisualStyleBackColor = true;
            this.buttonAutoVGain_0.Click += new EventHandler(this.buttonAutoVGain_0_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = DockStyle.Fill;
            this.label8.Location = new Point(3, 99);
            this.label8.Name = "label8";
            this.label8.Size = new Size(40, 25);
            this.label8.TabIndex = 23;
            this.label8.Text = "ref[V]";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBoxRefVolt_0
            // 
            this.textBoxRefVolt_0.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxRefVolt_0, 4);
            this.textBoxRefVolt_0.Location = new Point(49, 102);
            this.textBoxRefVolt_0.Name = "textBoxRefVolt_0";
            this.textBoxRefVolt_0.Size = new Size(338, 19);
            this.textBoxRefVolt_0.TabIndex = 24;
            this.textBoxRefVolt_0.Text = "10";
            this.textBoxRefVolt_0.TextAlign = HorizontalAlignment.Center;
            this.textBoxRefVolt_0.TextChanged += new EventHandler(this.textBoxRefVolt_0_TextChanged);
            // 
            // buttonSetVGain
            // 
            this.buttonSetVGain.Dock = DockStyle.Fill;
            this.buttonSetVGain.Location = new Point(464, 73);
            this.buttonSetVGain.Name = "buttonSetVGain";
            this.buttonSetVGain.Size = new Size(65, 23);
            this.buttonSetVGain.TabIndex = 22;
            this.buttonSetVGain.Text = "Set";
            this.buttonSetVGain.UseVisualStyleBackColor = true;
            this.buttonSetVGain.Click += new EventHandler(this.buttonSetVGain_Click);
            // 
            // buttonGetVGain
            // 
            this.buttonGetVGain.Dock = DockStyle.Fill;
            this.buttonGetVGain.Location = new Point(393, 73);
            this.buttonGetVGain.Name = "buttonGetVGain";
            this.buttonGetVGain.Size = new Size(65, 23);
            this.buttonGetVGain.TabIndex = 21;
            this.buttonGetVGain.Text = "Get";
            this.buttonGetVGain.UseVisualStyleBackColor = true;
            this.buttonGetVGain.Click += new EventHandler(this.buttonGetVGain_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(49, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ch1";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(135, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "ch2";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(221, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "ch3";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Location = new Point(307, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(80, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "ch4";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = DockStyle.Fill;
            this.label5.Location = new Point(3, 12);
            this.label5.Name = "label5";
            this.label5.Size = new Size(40, 29);
            this.label5.TabIndex = 4;
            this.label5.Text = "offset";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = DockStyle.Fill;
            this.label6.Location = new Point(3, 70);
            this.label6.Name = "label6";
            this.label6.Size = new Size(40, 29);
            this.label6.TabIndex = 16;
            this.label6.Text = "gain(v)";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBoxOffset_0
            // 
            this.textBoxOffset_0.Anchor = AnchorStyles.None;
            this.textBoxOffset_0.Location = new Point(49, 17);
            this.textBoxOffset_0.Name = "textBoxOffset_0";
            this.textBoxOffset_0.Size = new Size(80, 19);
            this.textBoxOffset_0.TabIndex = 5;
            this.textBoxOffset_0.TextAlign = HorizontalAlignment.Center;
            this.textBoxOffset_0.TextChanged += new EventHandler(this.textBoxOffset_0_TextChanged);
            // 
            // textBoxOffset_1
            // 
            this.textBoxOffset_1.Anchor = AnchorStyles.None;
            this.textBoxOffset_1.Location = new Point(135, 17);
            this.textBoxOffset_1.Name = "textBoxOffset_1";
            this.textBoxOffset_1.Size = new Size(80, 19);
            this.textBoxOffset_1.TabIndex = 6;
            this.textBoxOffset_1.TextAlign = HorizontalAlignment.Center;
            this.textBoxOffset_1.TextChanged += new EventHandler(this.textBoxOffset_1_TextChanged);
            // 
            // textBoxOffset_2
            // 
            this.textBoxOffset_2.Anchor = AnchorStyles.None;
            this.textBoxOffset_2.Location = new Point(221, 17);
            this.textBoxOffset_2.Name = "textBoxOffset_2";
            this.textBoxOffset_2.Size = new Size(80, 19);
            this.textBoxOffset_2.TabIndex = 7;
            this.textBoxOffset_2.TextAlign = HorizontalAlignment.Center;
            this.textBoxOffset_2.TextChanged += new EventHandler(this.textBoxOffset_2_TextChanged);
            // 
            // textBoxOffset_3
            // 
            this.textBoxOffset_3.Anchor = AnchorStyles.None;
            this.textBoxOffset_3.Location = new Point(307, 17);
            this.textBoxOffset_3.Name = "textBoxOffset_3";
            this.textBoxOffset_3.Size = new Size(80, 19);
            this.textBoxOffset_3.TabIndex = 8;
            this.textBoxOffset_3.TextAlign = HorizontalAlignment.Center;
            this.textBoxOffset_3.TextChanged += new EventHandler(this.textBoxOffset_3_TextChanged);
            // 
            // textBoxVGain_0
            // 
            this.textBoxVGain_0.Anchor = AnchorStyles.None;
            this.textBoxVGain_0.Location = new Point(49, 75);
            this.textBoxVGain_0.Name = "textBoxVGain_0";
            this.textBoxVGain_0.Size = new Size(80, 19);
            this.textBoxVGain_0.TabIndex = 17;
            this.textBoxVGain_0.TextAlign = HorizontalAlignment.Center;
            this.textBoxVGain_0.TextChanged += new EventHandler(this.textBoxVGain_0_TextChanged);
            // 
            // textBoxVGain_1
            // 
            this.textBoxVGain_1.Anchor = AnchorStyles.None;
            this.textBoxVGain_1.Location = new Point(135, 75);
            this.textBoxVGain_1.Name = "textBoxVGain_1";
            this.textBoxVGain_1.Size = new Size(80, 19);
            this.textBoxVGain_1.TabIndex = 18;
            this.textBoxVGain_1.TextAlign = HorizontalAlignment.Center;
            this.textBoxVGain_1.TextChanged += new EventHandler(this.textBoxVGain_1_TextChanged);
            // 
            // textBoxVGain_2
            // 
            this.textBoxVGain_2.Anchor = AnchorStyles.None;
            this.textBoxVGain_2.Location = new Point(221, 75);
            this.textBoxVGain_2.Name = "textBoxVGain_2";
            this.textBoxVGain_2.Size = new Size(80, 19);
            this.textBoxVGain_2.TabIndex = 19;
            this.textBoxVGain_2.TextAlign = HorizontalAlignment.Center;
            this.textBoxVGain_2.TextChanged += new EventHandler(this.textBoxVGain_2_TextChanged);
            // 
            // textBoxVGain_3
            // 
            this.textBoxVGain_3.Anchor = AnchorStyles.None;
            this.textBoxVGain_3.Location = new Point(307, 75);
            this.textBoxVGain_3.Name = "textBoxVGain_3";
            this.textBoxVGain_3.Size = new Size(80, 19);
            this.textBoxVGain_3.TabIndex = 20;
            this.textBoxVGain_3.TextAlign = HorizontalAlignment.Center;
            this.textBoxVGain_3.TextChanged += new EventHandler(this.textBoxVGain_3_TextChanged);
            // 
            // buttonGetOffset
            // 
            this.buttonGetOffset.Dock = DockStyle.Fill;
            this.buttonGetOffset.Location = new Point(393, 15);
            this.buttonGetOffset.Name = "buttonGetOffset";
            this.buttonGetOffset.Size = new Size(65, 23);
            this.buttonGetOffset.TabIndex = 9;
            this.buttonGetOffset.Text = "Get";
            this.buttonGetOffset.UseVisualStyleBackColor = true;
            this.buttonGetOffset.Click += new EventHandler(this.buttonGetOffset_Click);
            // 
            // buttonSetOffset
            // 
            this.buttonSetOffset.Dock = DockStyle.Fill;
            this.buttonSetOffset.Location = new Point(464, 15);
            this.buttonSetOffset.Name = "buttonSetOffset";
            this.buttonSetOffset.Size = new Size(65, 23);
            this.buttonSetOffset.TabIndex = 10;
            this.buttonSetOffset.Text = "Set";
            this.buttonSetOffset.UseVisualStyleBackColor = true;
            this.buttonSetOffset.Click += new EventHandler(this.buttonSetOffset_Click);
            // 
            // buttonThrough
            // 
            this.buttonThrough.Location = new Point(464, 166);
            this.buttonThrough.Name = "buttonThrough";
            this.buttonThrough.Size = new Size(65, 23);
            this.buttonThrough.TabIndex = 32;
            this.buttonThrough.Text = "Through";
            this.buttonThrough.UseVisualStyleBackColor = true;
            this.buttonThrough.Click += new EventHandler(this.buttonThrough_Click);
            // 
            // checkBoxThrough
            // 
            this.checkBoxThrough.Anchor = AnchorStyles.None;
            this.checkBoxThrough.AutoCheck = false;
            this.checkBoxThrough.CheckAlign = ContentAlignment.MiddleRight;
            this.checkBoxThrough.Location = new Point(307, 168);
            this.checkBoxThrough.Name = "checkBoxThrough";
            this.checkBoxThrough.Size = new Size(80, 19);
            this.checkBoxThrough.TabIndex = 30;
            this.checkBoxThrough.TabStop = false;
            this.checkBoxThrough.UseVisualStyleBackColor = true;
            // 
            // checkBoxDipsw
            // 
            this.checkBoxDipsw.Anchor = AnchorStyles.None;
            this.checkBoxDipsw.AutoCheck = false;
            this.checkBoxDipsw.CheckAlign = ContentAlignment.MiddleRight;
            this.checkBoxDipsw.Location = new Point(307, 197);
            this.checkBoxDipsw.Name = "checkBoxDipsw";
            this.checkBoxDipsw.Size = new Size(80, 19);
            this.checkBoxDipsw.TabIndex = 33;
            this.checkBoxDipsw.TabStop = false;
            this.checkBoxDipsw.UseVisualStyleBackColor = true;
            // 
            // buttonDipsw
            // 
            this.buttonDipsw.Location = new Point(464, 195);
            this.buttonDipsw.Name = "buttonDipsw";
            this.buttonDipsw.Size = new Size(65, 23);
            this.buttonDipsw.TabIndex = 35;
            this.buttonDipsw.Text = "Dipsw";
            this.buttonDipsw.UseVisualStyleBackColor = true;
            this.buttonDipsw.Click += new EventHandler(this.buttonDipsw_Click);
            // 
            // buttonThroughCheck
            // 
            this.buttonThroughCheck.Location = new Point(393, 166);
            this.buttonThroughCheck.Name = "buttonThroughCheck";
            this.buttonThroughCheck.Size = new Size(65, 23);
            this.buttonThroughCheck.TabIndex = 31;
            this.buttonThroughCheck.Text = "Check";
            this.buttonThroughCheck.UseVisualStyleBackColor = true;
            this.buttonThroughCheck.Click += new EventHandler(this.buttonThroughCheck_Click);
            // 
            // buttonDipswCheck
            // 
            this.buttonDipswCheck.Location = new Point(393, 195);
            this.buttonDipswCheck.Name = "buttonDipswCheck";
            this.buttonDipswCheck.Size = new Size(65, 23);
            this.buttonDipswCheck.TabIndex = 34;
            this.buttonDipswCheck.Text = "Check";
            this.buttonDipswCheck.UseVisualStyleBackColor = true;
            this.buttonDipswCheck.Click += new EventHandler(this.buttonDipswCheck_Click);
            // 
            // buttonAutoOffset_0
            // 
            this.buttonAutoOffset_0.Dock = DockStyle.Fill;
            this.buttonAutoOffset_0.Location = new Point(49, 44);
            this.buttonAutoOffset_0.Name = "buttonAutoOffset_0";
            this.buttonAutoOffset_0.Size = new Size(80, 23);
            this.buttonAutoOffset_0.TabIndex = 11;
            this.buttonAutoOffset_0.Text = "Auto";
            this.buttonAutoOffset_0.UseVisualStyleBackColor = true;
            this.buttonAutoOffset_0.Click += new EventHandler(this.buttonAutoOffset_0_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new Point(458, 242);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(75, 23);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // checkBoxSaveOk
            // 
            this.checkBoxSaveOk.AutoCheck = false;
            this.checkBoxSaveOk.CheckAlign = ContentAlignment.MiddleRight;
            this.checkBoxSaveOk.Location = new Point(372, 245);
            this.checkBoxSaveOk.Name = "checkBoxSaveOk";
            this.checkBoxSaveOk.Size = new Size(80, 19);
            this.checkBoxSaveOk.TabIndex = 2;
            this.checkBoxSaveOk.TabStop = false;
            this.checkBoxSaveOk.Text = "OK";
            this.checkBoxSaveOk.TextAlign = ContentAlignment.MiddleRight;
            this.checkBoxSaveOk.UseVisualStyleBackColor = true;
            // 
            // UserControlVendor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.checkBoxSaveOk);
            this.Name = "UserControlVendor";
            this.Size = new Size(536, 268);
            this.Load += new EventHandler(this.UserControlVendor_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Controls created in InitializeComponent. Grid columns 1 to 4 hold channels 0 to 3, which
        /// the labels show to the user as ch1 to ch4.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox textBoxOffset_0;
        private TextBox textBoxOffset_1;
        private TextBox textBoxOffset_2;
        private TextBox textBoxOffset_3;
        private TextBox textBoxVGain_0;
        private TextBox textBoxVGain_1;
        private TextBox textBoxVGain_2;
        private TextBox textBoxVGain_3;
        private Button buttonGetOffset;
        private Button buttonSetOffset;
        private Button buttonSetVGain;
        private Button buttonGetVGain;
        private Button buttonSave;
        private Button buttonThrough;
        private CheckBox checkBoxThrough;
        private CheckBox checkBoxDipsw;
        private Button buttonDipsw;
        private Button buttonThroughCheck;
        private Button buttonDipswCheck;
        private CheckBox checkBoxSaveOk;
        private Button buttonAutoOffset_0;
        private Label label8;
        private TextBox textBoxRefVolt_0;
        private Button buttonAutoVGain_0;
        private Button buttonAutoVGain_All;
        private Button buttonAutoVGain_3;
        private Button buttonAutoVGain_2;
        private Button buttonAutoVGain_1;
        private Button buttonAutoOffset_All;
        private Button buttonAutoOffset_3;
        private Button buttonAutoOffset_2;
        private Button buttonAutoOffset_1;
    }
}
