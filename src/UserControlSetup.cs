/*
 * A settings panel that reads and writes device parameters (four per-channel signal modes,
 * sampling interval with speed mode and unit, bitrate, slave address) and requests a save. Get
 * buttons clear their fields and send a request with null arguments; Set buttons parse the fields,
 * clear them, then send the values through the send object. Replies arrive as events from the
 * receive object, are marshalled onto the UI thread, and refill the same fields. Both properties
 * must be assigned before any button is used. The two async methods arm a waiter, send, and await
 * until the matching reply handler calls Rise or Globals.COMM_TIMEOUT passes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AnalogScope
{
    public partial class UserControlSetup : UserControl
    {
        /// <summary>
        /// Null until the SendCommand property is set; a click before then throws
        /// NullReferenceException, which each handler's catch shows in a message box.
        /// </summary>
        SendCommand_modbus m_sendCommand;
        ReceiveCommand m_receiveCommand;

        /// <summary>
        /// Shared between the async_Set methods and the reply handlers. Only signal-mode and
        /// interval replies call Rise; address, bitrate and save replies have no waiter.
        /// </summary>
        ASyncWait m_waitReceivedSignalMode = new ASyncWait();
        ASyncWait m_waitReceivedInterval = new ASyncWait();

        public UserControlSetup()
        {
            InitializeComponent();

            // The same list goes into all four channel boxes, which map left to right to the
            // ch1..ch4 columns.
            string[] modes = { "Interval", "Read", "Free" };
            comboBoxSignalMode_0.Items.AddRange(modes);
            comboBoxSignalMode_1.Items.AddRange(modes);
            comboBoxSignalMode_2.Items.AddRange(modes);
            comboBoxSignalMode_3.Items.AddRange(modes);

            // These are only suggestions: Set parses whatever text the combo holds, so a typed
            // rate not in this list is sent too.
            string[] rates = { "300", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" };
            comboBoxBitrate.Items.AddRange(rates);
        }

        public SendCommand_modbus SendCommand
        {
            set
            {
                m_sendCommand = value;
            }
        }

        public ReceiveCommand ReceiveCommand
        {
            set
            {
                m_receiveCommand = value;
                // All five reply handlers are subscribed before RegisterCmdProc is called, and
                // each assignment adds them again.
                m_receiveCommand.Ev_ReceivedSlaveAddress += OnReceivedSlaveAddress;
                m_receiveCommand.Ev_ReceivedInterval     += OnReceivedInterval;
                m_receiveCommand.Ev_ReceivedBitrate      += OnReceivedBitrate;
                m_receiveCommand.Ev_ReceivedUserSave     += OnReceivedUserSave;
                m_receiveCommand.Ev_ReceivedSignalMode   += OnReceivedSignalMode;

                m_receiveCommand.RegisterCmdProc();
            }
        }

        private void comboBoxSignalMode_0_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void comboBoxSignalMode_1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void comboBoxSignalMode_2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void comboBoxSignalMode_3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void buttonGetSignal_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first means anything shown afterwards came from the reply.
                comboBoxSignalMode_0.Text = "";
                comboBoxSignalMode_1.Text = "";
                comboBoxSignalMode_2.Text = "";
                comboBoxSignalMode_3.Text = "";

                m_sendCommand.SendSignalMode(null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Conversion point between combo text and command token; it returns the text unchanged, so
        /// the display text is what is sent.
        /// </summary>
        private string get_mode_cmd(string text)
        {
            return text;
        }

        private void buttonSetSignal_Click(object sender, EventArgs e)
        {
            try
            {
                // Values must be read before the boxes are cleared below, or empty strings would
                // be sent.
                string[] values = new string[] { get_mode_cmd(comboBoxSignalMode_0.Text), get_mode_cmd(comboBoxSignalMode_1.Text), get_mode_cmd(comboBoxSignalMode_2.Text), get_mode_cmd(comboBoxSignalMode_3.Text) };

                comboBoxSignalMode_0.Text = "";
                comboBoxSignalMode_1.Text = "";
                comboBoxSignalMode_2.Text = "";
                comboBoxSignalMode_3.Text = "";

                m_sendCommand.SendSignalMode(values);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private string get_mode_human(string cmd)
        {
            return cmd;
        }

        /// <summary>
        /// Can be raised off the UI thread; Invoke reruns this method on the UI thread, where the
        /// else branch runs. A reply with fewer than four tokens throws inside the try, so Rise is
        /// skipped and any pending async_SetSignalMode waits until its timeout.
        /// </summary>
        private void OnReceivedSignalMode(MsgCommand cmd)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        OnReceivedSignalMode(cmd);
                    }));
                }
                else
                {
                    comboBoxSignalMode_0.Text = get_mode_human(cmd.tokens[0]);
                    comboBoxSignalMode_1.Text = get_mode_human(cmd.tokens[1]);
                    comboBoxSignalMode_2.Text = get_mode_human(cmd.tokens[2]);
                    comboBoxSignalMode_3.Text = get_mode_human(cmd.tokens[3]);

                    m_waitReceivedSignalMode.Rise();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Create comes before the send so the reply, which reaches Rise in OnReceivedSignalMode,
        /// cannot beat the waiter. No try/catch here: send failures propagate to the awaiting
        /// caller, and the combo boxes are left untouched.
        /// </summary>
        public async Task async_SetSignalMode(string[] value)
        {
            m_waitReceivedSignalMode.Create();

            m_sendCommand.SendSignalMode(value);

            await m_waitReceivedSignalMode.Wait(Globals.COMM_TIMEOUT);
        }


        private void buttonGetAddress_Click(object sender, EventArgs e)
        {
            try
            {
                textBoxAddress.Text = "";
                m_sendCommand.SendSlaveAddress(null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonSetAddress_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty or non-numeric field throws FormatException before the field is
                // cleared, so the text stays and nothing is sent.
                int value = int.Parse(textBoxAddress.Text);

                textBoxAddress.Text = "";
                m_sendCommand.SendSlaveAddress(value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnReceivedSlaveAddress(MsgCommand cmd)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        OnReceivedSlaveAddress(cmd);
                    }));
                }
                else
                {
                    // Only the first token is shown.
                    textBoxAddress.Text = cmd.tokens[0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /***** interval *****/

        private void buttonGetInterval_Click(object sender, EventArgs e)
        {
            try
            {
                textBoxInterval.Text = comboBoxUnit.Text = comboBoxMode.Text = "";

                m_sendCommand.SendInterval(null, null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonSetInterval_Click(object sender, EventArgs e)
        {
            try
            {
                // Any text other than "High speed", including "Normal" or blank, sends no prefix.
                string mode = (comboBoxMode.Text == "High speed") ? "h" : "";
                int interval = int.Parse(textBoxInterval.Text);

                // "sec" and unknown text leave the suffix empty, which OnReceivedInterval reads
                // back as seconds. Example: High speed, 5, min gives ("h", 5, "M").
                string unit = "";
                switch (comboBoxUnit.Text)
                {
                    case "ms"  : unit = "m"; break;
                    case "min" : unit = "M"; break;
                    case "hour": unit = "H"; break;
                    case "day" : unit = "D"; break;
                }

                textBoxInterval.Text = comboBoxUnit.Text = comboBoxMode.Text = "";

                m_sendCommand.SendInterval(mode, interval, unit);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnReceivedInterval(MsgCommand cmd)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        OnReceivedInterval(cmd);
                    }));
                }
                else
                {
                    // A leading non-digit is a mode prefix and a trailing non-digit a unit suffix;
                    // both are stripped. Example: "h500m" gives High speed, "500m", then ms and
                    // "500"; "10" gives Normal, sec, "10". An empty token, or a lone prefix like
                    // "h", makes IsDigit throw, caught below.
                    string cmdInterval = cmd.tokens[0];

                    string mode = "Normal";
                    if (!Char.IsDigit(cmdInterval, 0))
                    {
                        // Any other leading letter is still removed but leaves the mode Normal.
                        if (cmdInterval[0] == 'h')
                        {
                            mode = "High speed";
                        }
                        cmdInterval = cmdInterval.Remove(0, 1);
                    }
                    comboBoxMode.Text = mode;

                    string unit = "sec";
                    if (!Char.IsDigit(cmdInterval, cmdInterval.Length - 1))
                    {
                        // An unknown suffix letter is stripped and shown as "sec".
                        switch (cmdInterval[cmdInterval.Length - 1])
                        {
                            case 'm': unit = "ms"; break;
                            case 'M': unit = "min"; break;
                            case 'H': unit = "hour"; break;
                            case 'D': unit = "day"; break;
                        }
                        cmdInterval = cmdInterval.Remove(cmdInterval.Length - 1, 1);
                    }
                    comboBoxUnit.Text = unit;

                    textBoxInterval.Text = cmdInterval;

                    m_waitReceivedInterval.Rise();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same arm, send, await order as async_SetSignalMode; the reply's Rise comes from
        /// OnReceivedInterval.
        /// </summary>
        public async Task async_SetInterval(string mode, int interval, string unit)
        {
            m_waitReceivedInterval.Create();

            m_sendCommand.SendInterval(mode, interval, unit);

            await m_waitReceivedInterval.Wait(Globals.COMM_TIMEOUT);
        }

        /***** save *****/

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // AutoCheck is false, so the user cannot tick this box; only OnReceivedUserSave
                // sets it, marking that a reply arrived after this click.
                checkBoxSaveOk.Checked = false;

                m_sendCommand.SendSaveUser();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnReceivedUserSave(MsgCommand cmd)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        OnReceivedUserSave(cmd);
                    }));
                }
                else
                {
                    // Any save reply ticks the box; its tokens are not inspected.
                    checkBoxSaveOk.Checked = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /***** bitrate *****/

        private void buttonGetBitrate_Click(object sender, EventArgs e)
        {
            try
            {
                comboBoxBitrate.Text = "";

                m_sendCommand.SendBitrate(null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonSetBitrate_Click(object sender, EventArgs e)
        {
            try
            {
                // Parsing before clearing keeps a bad value visible when FormatException is shown.
                int value = int.Parse(comboBoxBitrate.Text);

                comboBoxBitrate.Text = "";

                m_sendCommand.SendBitrate(value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnReceivedBitrate(MsgCommand cmd)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        OnReceivedBitrate(cmd);
                    }));
                }
                else
                {
                    // The first token is shown as text even if it is not one of the listed rates.
                    comboBoxBitrate.Text = cmd.tokens[0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
