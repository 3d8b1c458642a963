/*
 * Wraps a System.IO.Ports.SerialPort fixed at 8 data bits, no parity and one stop bit. Open sets a
 * read timeout scaled to the bit rate. Send discards pending input before writing, and Receive and
 * ReceiveByte read byte by byte. When the read timeout passes, TimeoutException reaches the
 * caller. Dispose closes the port.
 */
using System;
using System.IO.Ports;
using FTD2XX_NET;

namespace AnalogScope {
    public class DeviceSerialPort : IDisposable {

        private SerialPort m_SerialPort = new SerialPort();

        public DeviceSerialPort() {
        }

        /// <summary>
        /// IsOpen and IsOpened give the same result.
        /// </summary>
        public bool IsOpen {
            get {
                if(m_SerialPort != null) {
                    return m_SerialPort.IsOpen;
                } else {
                    return false;
                }
            }
        }

        public bool IsOpened() {
            if (m_SerialPort != null) {
                return m_SerialPort.IsOpen;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Returns 0 only when there is no SerialPort instance; otherwise it gives the configured
        /// rate even while the port is closed.
        /// </summary>
        public int BaudRate {
            get {
                if (m_SerialPort == null) {
                    return 0;
                } else {
                    return m_SerialPort.BaudRate;
                }
            }
        }

        /// <summary>
        /// Does nothing when the port is already open, so the settings of an open port are not
        /// changed.
        /// </summary>
        public void Open(string portName, int bitRate) {
            try {
                if (!m_SerialPort.IsOpen) {
                    m_SerialPort.PortName = portName;
                    m_SerialPort.BaudRate = bitRate;
                    m_SerialPort.Parity = Parity.None;
                    m_SerialPort.StopBits = StopBits.One;
                    m_SerialPort.DataBits = 8;
                    // Slower rates get longer timeouts. For example, 9600 gives 1000 ms.
                    m_SerialPort.ReadTimeout = getReadTimeOut(bitRate);
                    m_SerialPort.Open();
                }
            }
            catch (System.Exception) {
                throw;
            }
        }

        public void Close() {
            try {
                if (m_SerialPort.IsOpen) {
                    m_SerialPort.Close();
                }
            }
            catch (System.Exception) {
                throw;
            }
        }

        public void Send(byte[] buffer) {
            try {
                if (m_SerialPort.IsOpen) {
                    // Drops unread bytes before writing, so stale input is not taken as the reply
                    // to this query.
                    m_SerialPort.DiscardInBuffer();
                    m_SerialPort.Write(buffer, 0, buffer.Length);
                }
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Writes count bytes at buffer[offset...]. A closed port leaves the buffer untouched
        /// without an error.
        /// </summary>
        public void Receive(byte[] buffer, uint offset, uint count) {
            try {
                if (!m_SerialPort.IsOpen) {
                    return;
                }

                for (uint i = 0; i < count; i++) {
                    // Each ReadByte waits up to ReadTimeout and throws TimeoutException if no byte
                    // comes.
                    int data = m_SerialPort.ReadByte();
                    buffer[i + offset] = System.Convert.ToByte(data);
                }
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Returns -1 on a closed port; otherwise it gives one byte as 0 to 255.
        /// </summary>
        public int ReceiveByte() {
            if (!m_SerialPort.IsOpen) {
                return -1;
            }

            return m_SerialPort.ReadByte();
        }

        /// <summary>
        /// 通信設定に合わせたタイムアウト時間取得
        /// </summary>
        /// <param name="bitRate"></param>
        /// <returns></returns>
        private int getReadTimeOut(int bitRate) {
            // At or above 230400 the timeout is 160 ms. From 2400 to 19200 it is 1000 ms, and
            // below 2400 it is 1200 ms.
            if (bitRate >= 230400) {
                return 160;
            } else if(bitRate >= 115200) {
                return 200;
            }else if(bitRate >= 57600) {
                return 400;
            } else if(bitRate >= 38400) {
                return 700;
            }else if (bitRate >= 19200) {
                return 1000;
            }else if(bitRate >= 9600) {
                return 1000;
            }else if (bitRate >= 4800) {
                return 1000;
            }else if (bitRate >= 2400) {
                return 1000;
            }
            return 1200;
        }

        #region IDisposable 実装
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose closes the port; the finalizer path, with disposing false, does
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                Close();
            }
        }
        #endregion
    }
}
