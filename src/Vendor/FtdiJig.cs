using System.IO;
using FTD2XX_NET;

namespace AnalogScope.Vendor
{
    /// <summary>
    /// The calibration jig, driven through an FTDI device whose bits 0-2 select its input.
    /// </summary>
    public class FtdiJig
    {
        public enum BC { LOW, HIGH }

        readonly FTDI m_ftdi = new FTDI();

        /// <summary>
        /// Opens the device with this description in asynchronous bit-bang mode; any device open
        /// before is closed first.
        /// </summary>
        public bool Open(string deviceName)
        {
            if (m_ftdi.IsOpen)
            {
                m_ftdi.Close();
            }
            if (string.IsNullOrEmpty(deviceName))
            {
                return false;
            }
            if (m_ftdi.OpenByDescription(deviceName) != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }
            if (m_ftdi.SetBitMode(0x07, FTDI.FT_BIT_MODES.FT_BIT_MODE_ASYNC_BITBANG) != FTDI.FT_STATUS.FT_OK)
            {
                m_ftdi.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes bit 0 = a, bit 1 = b, bit 2 = c (HIGH = 1); throws when the write fails.
        /// </summary>
        public void Set(BC a, BC b, BC c)
        {
            byte[] pins = { (byte)((int)a | (int)b << 1 | (int)c << 2) };
            uint written = 0;
            var status = m_ftdi.Write(pins, pins.Length, ref written);
            if (status != FTDI.FT_STATUS.FT_OK || written != pins.Length)
            {
                throw new IOException("FTDI: " + status);
            }
        }
    }
}
