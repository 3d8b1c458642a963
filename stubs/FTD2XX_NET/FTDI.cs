// Stand-in for FTDI's managed D2XX driver wrapper (FTD2XX_NET.dll), which no package registry
// serves and which needs the USB device. It holds only the members that the program calls.
// The one device it sees is the file named by the environment variable FTD2XX_PINS (no variable:
// no device); its description is that file's name without extension. A write in bit-bang mode
// stores the byte in that file as a decimal line, which the unit's stand-in reads as the jig's
// output pins.
using System;
using System.IO;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
        }

        public class FT_BIT_MODES
        {
            public const byte FT_BIT_MODE_RESET = 0x00;
            public const byte FT_BIT_MODE_ASYNC_BITBANG = 0x01;
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string Description;
        }

        private string m_pinsFile;
        private byte m_bitMode = FT_BIT_MODES.FT_BIT_MODE_RESET;

        public bool IsOpen
        {
            get { return m_pinsFile != null; }
        }

        private static string DevicePath
        {
            get { return Environment.GetEnvironmentVariable("FTD2XX_PINS"); }
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = string.IsNullOrEmpty(DevicePath) ? 0u : 1u;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            if (string.IsNullOrEmpty(DevicePath))
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            devicelist[0] = new FT_DEVICE_INFO_NODE { Description = Path.GetFileNameWithoutExtension(DevicePath) };
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByDescription(string description)
        {
            if (string.IsNullOrEmpty(DevicePath) || Path.GetFileNameWithoutExtension(DevicePath) != description)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            m_pinsFile = DevicePath;
            m_bitMode = FT_BIT_MODES.FT_BIT_MODE_RESET;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetBitMode(byte mask, byte bitMode)
        {
            if (!IsOpen)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            m_bitMode = bitMode;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            numBytesWritten = 0;
            if (!IsOpen)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            try
            {
                if (m_bitMode == FT_BIT_MODES.FT_BIT_MODE_ASYNC_BITBANG && numBytesToWrite > 0)
                {
                    File.WriteAllText(m_pinsFile, dataBuffer[numBytesToWrite - 1] + "\n");
                }
            }
            catch (IOException)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
            numBytesWritten = (uint)numBytesToWrite;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            m_pinsFile = null;
            return FT_STATUS.FT_OK;
        }
    }
}
