/*
 * The SendCommand setter builds a table of read calls in the same order as the view-mode list, and
 * each timer tick calls the entry at the combo's selected index. The reply does not come back from
 * that call. It arrives through ReceiveCommand's Ev_ReceivedData, possibly on another thread, and
 * is moved to the UI thread before the four boxes are written. SendCommand must be set before
 * Start is turned on; otherwise the first tick finds no table, fails, and stops polling with a
 * message.
 */
using System;
using System.Windows.Forms;

namespace AnalogScope
{
    /// <summary>
    /// Polls the unit's readings at Interval ms while Start is on and shows the four channels.
    /// </summary>
    public partial class UserControlMonitor : UserControl, IF_Monitor
    {
        ReceiveCommand m_receiveCommand;
        /// <summary>
        /// Entry i serves VIEW_MODES[i] and the combo entry at index i; it is null until
        /// SendCommand is set.
        /// </summary>
        Func<bool>[] m_reads;

        /// <summary>
        /// In the order of the SendGet*Data reads in m_reads, which the timer calls.
        /// </summary>
        static readonly string[] VIEW_MODES = { "inst", "avrg", "max", "min", "abs_max", "abs_min", "avrg_last", "max_last", "min_last", "abs_max_last", "abs_min_last" };

        public UserControlMonitor()
        {
            InitializeComponent();

            comboBoxViewMode.Items.AddRange(VIEW_MODES);
            // Index 0 is chosen so that SelectedIndex is never -1 when the timer first indexes
            // m_reads.
            comboBoxViewMode.SelectedIndex = 0;
            // The box starts with the designer's timer interval, so the box and the timer agree
            // before any edit.
            textBoxInterval.Text = timerMonitor.Interval.ToString();
        }

        public SendCommand_modbus SendCommand
        {
            set
            {
                m_reads = new Func<bool>[] {
                    value.SendGetInstData, value.SendGetAvrgData, value.SendGetMaxData, value.SendGetMinData,
                    value.SendGetAbsMaxData, value.SendGetAbsMinData, value.SendGetAvrg_Last_Data, value.SendGetMax_Last_Data,
                    value.SendGetMin_Last_Data, value.SendGetAbsMax_Last_Data, value.SendGetAbsMin_Last_Data };
            }
        }

        public ReceiveCommand ReceiveCommand
        {
            set
            {
                m_receiveCommand = value;
                m_receiveCommand.Ev_ReceivedData += OnReceivedData;
                m_receiveCommand.RegisterCmdProc();
            }
        }

        public string ViewMode
        {
            get { return (string)comboBoxViewMode.SelectedItem; }
            set { comboBoxViewMode.SelectedItem = value; }
        }

        public bool Start
        {
            get { return checkBoxStart.Checked; }
            // Changing Checked raises CheckedChanged, which enables or disables the timer, so
            // Start = false stops the ticks.
            set { checkBoxStart.Checked = value; }
        }

        public int Interval
        {
            get { return timerMonitor.Interval; }
            // The value goes through the text box, so TextChanged applies it. Interval = 0 shows
            // "0" but leaves the timer at its old value.
            set { textBoxInterval.Text = value.ToString(); }
        }

        /// <summary>
        /// The text shown for channel ch (0-3).
        /// </summary>
        public string ValueText(int ch)
        {
            // A ch outside 0-3 throws IndexOutOfRangeException.
            return new TextBox[] { textBoxValue_0, textBoxValue_1, textBoxValue_2, textBoxValue_3 }[ch].Text;
        }

        private void checkBoxStart_CheckedChanged(object sender, EventArgs e)
        {
            timerMonitor.Enabled = checkBoxStart.Checked;
        }

        private void textBoxInterval_TextChanged(object sender, EventArgs e)
        {
            int interval;
            // Text that does not parse, or that is zero or negative, is ignored because
            // Timer.Interval rejects values below 1. For example, "abc" keeps the previous
            // interval.
            if (int.TryParse(textBoxInterval.Text, out interval) && interval > 0)
            {
                timerMonitor.Interval = interval;
            }
        }

        private void timerMonitor_Tick(object sender, EventArgs e)
        {
            try
            {
                // The bool result is not used; the reading arrives later through OnReceivedData.
                m_reads[comboBoxViewMode.SelectedIndex]();
            }
            catch (Exception ex)
            {
                // Stops polling first, so the message is not shown again at every tick.
                Start = false;
                MessageBox.Show(ex.Message);
            }
        }

        private void OnReceivedData(MsgCommand cmd)
        {
            try
            {
                // Invoke blocks this thread until the UI thread runs the same method, where
                // InvokeRequired is false.
                if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => { OnReceivedData(cmd); })); }
                else
                {
                    // Four tokens are needed. With three, boxes 0-2 are updated, token 3 throws,
                    // and the message is shown.
                    textBoxValue_0.Text = cmd.tokens[0];
                    textBoxValue_1.Text = cmd.tokens[1];
                    textBoxValue_2.Text = cmd.tokens[2];
                    textBoxValue_3.Text = cmd.tokens[3];
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
