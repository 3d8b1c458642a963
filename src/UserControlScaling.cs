/*
 * Each offset or gain row is sent through SendCommand and comes back through a ReceiveCommand
 * event whose tokens refill that row. The buttons use Send, which returns at once.
 * async_SetUserOffset and async_SetUserGain also await the reply, through a per-row ASyncWait that
 * Show raises after filling the boxes. Both SendCommand and ReceiveCommand must be set before a
 * button is clicked or an async set is called.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AnalogScope
{
    /// <summary>
    /// The user offset and gain of the four channels. Get and Set clear the row's boxes, and the
    /// reply refills them.
    /// </summary>
    public partial class UserControlScaling : UserControl
    {
        SendCommand_modbus m_sendCommand;
        ReceiveCommand m_receiveCommand;

        /// <summary>
        /// There is one wait per row, so an offset reply never releases a caller waiting on gain.
        /// </summary>
        ASyncWait m_waitReceivedUserOffset = new ASyncWait();
        ASyncWait m_waitReceivedUserGain = new ASyncWait();

        public UserControlScaling()
        {
            InitializeComponent();
        }

        public SendCommand_modbus SendCommand
        {
            set { m_sendCommand = value; }
        }

        public ReceiveCommand ReceiveCommand
        {
            set
            {
                m_receiveCommand = value;
                m_receiveCommand.Ev_ReceivedUserOffset += OnReceivedUserOffset;
                m_receiveCommand.Ev_ReceivedUserGain += OnReceivedUserGain;
                m_receiveCommand.RegisterCmdProc();
            }
        }

        /// <summary>
        /// Each call returns a new array in channel order, matching the token index that Show uses.
        /// </summary>
        TextBox[] OffsetBoxes { get { return new TextBox[] { textBoxOffset_0, textBoxOffset_1, textBoxOffset_2, textBoxOffset_3 }; } }
        TextBox[] GainBoxes { get { return new TextBox[] { textBoxGain_0, textBoxGain_1, textBoxGain_2, textBoxGain_3 }; } }

        /// <summary>
        /// These adapters give Send and async_Set a single Action&lt;float[]&gt; shape for either
        /// row.
        /// </summary>
        void SendUserOffset(float[] values) { m_sendCommand.SendUserOffset(values); }
        void SendUserGain(float[] values) { m_sendCommand.SendUserGain(values); }

        private void buttonGetOffset_Click(object sender, EventArgs e) { Send(OffsetBoxes, SendUserOffset, false); }
        private void buttonSetOffset_Click(object sender, EventArgs e) { Send(OffsetBoxes, SendUserOffset, true); }
        private void buttonGetGain_Click(object sender, EventArgs e) { Send(GainBoxes, SendUserGain, false); }
        private void buttonSetGain_Click(object sender, EventArgs e) { Send(GainBoxes, SendUserGain, true); }

        /// <summary>
        /// A Set parses all four boxes before anything is cleared or sent, so one bad or empty box
        /// shows the message and leaves every box as typed; a Get sends null, a read.
        /// </summary>
        void Send(TextBox[] boxes, Action<float[]> send, bool set)
        {
            try
            {
                // float.Parse follows the current culture, so the decimal separator typed must
                // match it.
                float[] values = set ? boxes.Select(box => float.Parse(box.Text)).ToArray() : null;

                // Because the boxes are cleared first, a row left empty shows that no reply has
                // arrived.
                foreach (var box in boxes) box.Text = "";
                send(values);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void OnReceivedUserOffset(MsgCommand cmd) { Show(OffsetBoxes, m_waitReceivedUserOffset, cmd); }
        private void OnReceivedUserGain(MsgCommand cmd) { Show(GainBoxes, m_waitReceivedUserGain, cmd); }

        void Show(TextBox[] boxes, ASyncWait wait, MsgCommand cmd)
        {
            try
            {
                if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => { Show(boxes, wait, cmd); })); }
                else
                {
                    // Fewer than four tokens throws partway and skips Rise, so an awaiting
                    // async_Set runs to its timeout.
                    for (int i = 0; i < boxes.Length; i++) boxes[i].Text = cmd.tokens[i];

                    // Rise is called only after the boxes hold the reply, so an awaiting caller
                    // can read the new values from them.
                    wait.Rise();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        public Task async_SetUserOffset(float[] values) { return async_Set(OffsetBoxes, m_waitReceivedUserOffset, SendUserOffset, values); }
        public Task async_SetUserGain(float[] values) { return async_Set(GainBoxes, m_waitReceivedUserGain, SendUserGain, values); }

        async Task async_Set(TextBox[] boxes, ASyncWait wait, Action<float[]> send, float[] values)
        {
            // Unlike Send, this parses no text: the values are sent as given.
            foreach (var box in boxes) box.Text = "";

            // Created before sending, so a reply that comes at once still finds it.
            wait.Create();
            send(values);
            // Execution resumes when Show raises the wait or when Globals.COMM_TIMEOUT runs out.
            await wait.Wait(Globals.COMM_TIMEOUT);
        }
    }
}
