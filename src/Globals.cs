using System.Drawing;

namespace AnalogScope
{
    /// <summary>
    /// Word order of 32-bit values on the wire: BigEndian sends the high word first.
    /// </summary>
    public enum Endian
    {
        BigEndian,
        LittleEndian,
    }

    /// <summary>
    /// Byte order inside each register: Byte swaps the host's bytes, so the high byte goes first.
    /// </summary>
    public enum ByteOrder
    {
        Byte,
        None,
    }

    static class Globals
    {
        /// <summary>
        /// Milliseconds the async_ methods wait for a reply's event.
        /// </summary>
        public const int COMM_TIMEOUT = 3000;

        public static readonly Color EDIT_COLOR = Color.LightYellow;
        public static readonly Color FULLAUTO_COLOR = Color.LightGreen;
        public static readonly Color NORMAL_COLOR = SystemColors.Window;

        public static Endian Endian = Endian.BigEndian;
        public static ByteOrder ByteOrder = ByteOrder.Byte;
    }
}
