/*
 * Provides a panel with a sample-count box and Start and Stop buttons. Start calls SendStart with
 * the typed count, or with -1 when the box is empty, and Stop calls SendStop. Start replies are
 * written back into the box. The ReceiveCommand setter attaches OnReceivedStart before calling
 * RegisterCmdProc, because the table keeps only handlers already attached. RegisterCmdProc
 * rebuilds the whole table, so other handlers must be attached before this setter runs.
 */
using System;
using System.Windows.Forms;

namespace AnalogScope
{
    public partial class UserControlControl : UserControl
    {
        public UserControlControl()
        {
            InitializeComponent();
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
                m_receiveCommand.Ev_ReceivedStart += OnReceivedStart;
                m_receiveCommand.RegisterCmdProc();
            }
        }
        private SendCommand_modbus m_sendCommand = null;
        private ReceiveCommand m_receiveCommand = null;

        private void buttonStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (textBoxCount.Text == "")
                {
                    m_sendCommand.SendStart(-1);                // free run
                }
                else
                {
                    // int.Parse throws on text that is not a whole number. The catch shows the
                    // message, and because clearing comes after parsing, the typed text stays in
                    // the box. "100" sends a count of 100 and empties the box.
                    var count = int.Parse(textBoxCount.Text);
                    textBoxCount.Text = "";
                    m_sendCommand.SendStart(count);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnReceivedStart(MsgCommand cmd)
        {
            try
            {
                if (InvokeRequired)
                {
                    // ReceiveCommand raises this on the serial port's event thread, so the call is
                    // replayed on the UI thread before touching the text box.
                    Invoke((MethodInvoker)(() => { OnReceivedStart(cmd); }));
                }
                else
                {
                    // tokens is null when the reply carried no parameters; in that case the box is
                    // left unchanged.
                    if (cmd.tokens != null)
                    {
                        textBoxCount.Text = cmd.tokens[0];
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            try
            {
                m_sendCommand.SendStop();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
