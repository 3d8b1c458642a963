/*
 * Wraps a single SerialPort. Open builds a fresh port from a COMM_PORT_CONFIGURATION, first
 * closing any earlier port, then applies fixed timeouts, opens the port and empties both buffers.
 * Every Open creates a new SerialPort object, so anything holding the Port value must fetch it
 * again after reopening. SendBlock, ReceiveByte and Purge need a successful Open first, because
 * m_port is null until then.
 */
using System.IO.Ports;

namespace AnalogScope
{
    public class CommPort
    {
        public class COMM_PORT_CONFIGURATION {
            public string PortName = "";
            public int BaudRate;
            public Parity Parity;
            public int DataBits;
            public StopBits StopBits;
        }

        public SerialPort Port
        {
            get { return m_port; }
        }
        private System.IO.Ports.SerialPort m_port = null;

        /// <summary>
        /// ReceiveByte waits up to 10 seconds, and a port write up to 1 second, before SerialPort
        /// throws a TimeoutException.
        /// </summary>
        const int READ_TIMEOUT = 10 * 1000;     // mili seconds
        const int WRITE_TIMEOUT = 1 * 1000;     // mili seconds

        public bool Open(COMM_PORT_CONFIGURATION cfg)
        {
            try
            {
                if (m_port != null)
                {
                    Close();
                }

                m_port = new System.IO.Ports.SerialPort(
                    cfg.PortName,
                    cfg.BaudRate,
                    cfg.Parity,
                    cfg.DataBits,
                    cfg.StopBits);
                m_port.ReadTimeout = READ_TIMEOUT;
                m_port.WriteTimeout = WRITE_TIMEOUT;
                m_port.Open();
                // Discards bytes already sitting in the driver buffers, so the first read sees
                // only bytes that arrive after this point.
                Purge();
                return true;
            }
            catch
            {
                throw;
            }
        }

        public void Close()
        {
            try
            {
                if (!IsOpened())
                {
                    return;
                }
                
                // The field is cleared before closing. If Close throws, the exception is swallowed
                // and IsOpened still reports false afterwards.
                var port = m_port;
                m_port = null;

                port.Close();

            }
            catch
            {
            }
        }

        public bool IsOpened()
        {
            try
            {
                if (m_port == null)
                {
                    return false;
                }
                return m_port.IsOpen;
            }
            catch
            {
                return false;
            }
        }

        public void SendBlock(byte[] data)
        {
            m_port.Write(data, 0, data.Length);
        }

        public int ReceiveByte()
        {
            return m_port.ReadByte();
        }

        public void Purge()
        {
            m_port.DiscardInBuffer();
            m_port.DiscardOutBuffer();
        }
    }
}
