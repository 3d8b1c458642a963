/*
 * Builds the main window, creates the objects that carry commands and replies, and gives them to
 * every page control. The Connect button works as a toggle: while a CommController is set, it
 * disconnects; otherwise it parses the address and bitrate, opens a DeviceSerialPort, and wraps
 * that port in a CommController for that one address. The Full auto button opens FormFullAuto with
 * the page controls. UILock and UIEnable disable and re-enable the connection panel and the tabs.
 * Closing the form disconnects and saves the settings.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using AnalogScope.Vendor;

namespace AnalogScope
{
    /// <summary>
    /// The main window: one ReceiveCommand, one CommandSender and one SendCommand_modbus for the
    /// whole program, handed to every control.
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// The tab pages, in the order of the tab control.
        /// </summary>
        public enum PAGE { SETUP, SCALING, VENDOR, VENDOR_I }

        /// <summary>
        /// These three are created with the form and are not reassigned anywhere in this form's
        /// code, and the controls keep references to them.
        /// </summary>
        ReceiveCommand m_receiveCommand = new ReceiveCommand();
        CommandSender m_commandSender = new CommandSender();
        SendCommand_modbus m_sendCommand = new SendCommand_modbus();
        /// <summary>
        /// Set only while connected, together with CommController, because Disconnect disposes the
        /// port through this field.
        /// </summary>
        DeviceSerialPort m_port;

        public FormMain()
        {
            InitializeComponent();

            // Ports are listed once, at construction, so a port attached later has to be typed
            // into the combo box by name.
            comboBoxPort.Items.AddRange(SerialPort.GetPortNames());

            // The shared send command is wired to the sender and receiver before any control gets
            // it.
            m_sendCommand.CommandSender = m_commandSender;
            m_sendCommand.ReceiveCommand = m_receiveCommand;

            userControlMonitor.SendCommand = m_sendCommand;
            userControlMonitor.ReceiveCommand = m_receiveCommand;
            userControlControl.SendCommand = m_sendCommand;
            userControlControl.ReceiveCommand = m_receiveCommand;
            userControlSetup.SendCommand = m_sendCommand;
            userControlSetup.ReceiveCommand = m_receiveCommand;
            userControlScaling.SendCommand = m_sendCommand;
            userControlScaling.ReceiveCommand = m_receiveCommand;
            userControlVendor.SendCommand = m_sendCommand;
            userControlVendor.ReceiveCommand = m_receiveCommand;
            userControlVendor.ControlMonitor = userControlMonitor;
            userControlVendor.ControlVendor_I = userControlVendor_I;
            userControlVendor_I.SendCommand = m_sendCommand;
            userControlVendor_I.ReceiveCommand = m_receiveCommand;
            userControlVendor_I.ControlMonitor = userControlMonitor;
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-null CommController is the connected state, so a second click disconnects.
                if (m_commandSender.CommController != null)
                {
                    Disconnect();
                    return;
                }

                // Both numbers are parsed before the port is opened, so a bad entry opens nothing.
                byte address = byte.Parse(textBoxAddress.Text);
                // byte.Parse rejects an address outside 0 to 255. For example, "300" throws
                // OverflowException, and the outer catch shows its message.
                int bitrate = int.Parse(comboBoxBitrate.Text);

                var port = new DeviceSerialPort();
                try
                {
                    // If Open throws, the port is disposed and the exception rethrown, so no field
                    // has been set yet.
                    port.Open(comboBoxPort.Text, bitrate);
                }
                catch
                {
                    port.Dispose();
                    throw;
                }
                m_port = port;
                // The controller gets the open port and a list holding only the entered address.
                m_commandSender.CommController = new CommController(port, new List<byte> { address });
                m_sendCommand.NodeAddress = address;
                buttonConnect.Text = "Disconnect";
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box, and the form stays disconnected.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// After this every send returns NONE, so a button used while disconnected does nothing.
        /// </summary>
        void Disconnect()
        {
            // Returns at once when not connected, which lets FormClosing call it unconditionally.
            if (m_commandSender.CommController == null)
            {
                return;
            }
            // The controller is terminated before the port it was given is disposed.
            m_commandSender.CommController.Terminate();
            m_commandSender.CommController = null;
            m_port.Dispose();
            m_port = null;
            buttonConnect.Text = "Connect";
        }

        private void buttonFullAuto_Click(object sender, EventArgs e)
        {
            var fullAuto = new FormFullAuto(this, userControlSetup, userControlScaling, userControlVendor, userControlVendor_I) { ControlMonitor = userControlMonitor };
            // Shown modeless with this form as owner, so the main window keeps running while it is
            // open.
            fullAuto.Show(this);
        }

        /// <summary>
        /// Shows the page that the automatic run drives and locks everything else but the monitor.
        /// </summary>
        public void UILock(PAGE page)
        {
            // Relies on PAGE matching the tab order: PAGE.VENDOR is 2, which selects
            // tabPageVendor.
            tabControl.SelectedIndex = (int)page;
            panelConnection.Enabled = false;
            tabControl.Enabled = false;
        }

        public void UIEnable()
        {
            // The selected tab is left where UILock put it.
            panelConnection.Enabled = true;
            tabControl.Enabled = true;
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved after the port is released.
            Disconnect();
            Properties.Settings.Default.Save();
        }
    }
}
