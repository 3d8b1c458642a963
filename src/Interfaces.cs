/*
 * Declares two contracts: one holds a monitor's view mode, running flag and interval, the other
 * lists commands for offsets, gains, modes, addresses, saving and start/stop; implementers supply
 * the behaviour.
 */
namespace AnalogScope
{
    public interface IF_Monitor
    {
        string ViewMode { get; set; }
        bool Start { get; set; }
        int Interval { get; set; }
    }
}

namespace AnalogScope
{
    internal interface IF_SendCommand
    {
        /// <summary>
        /// Every argument is optional, so a call may pass nothing; what null means is up to the
        /// implementer.
        /// </summary>
        void SendVendOffset(int[] values = null);
        void SendVendVGain(float[] values = null);
        void SendVendIGain(float[] values = null);
        /// <summary>
        /// A call giving only values passes ch 0 and n_ch 4.
        /// </summary>
        void SendUserOffset(float[] values = null, int ch = 0, int n_ch = 4);
        void SendUserGain(float[] values = null, int ch = 0, int n_ch = 4);
        void SendThrough(bool? value = null);
        void SendDipsw(bool? value = null);
        void SendVend4_20mA(bool? value = null);
        void SendSlaveAddress(int? address = null);
        void SendInterval(string mode = null, int? interval = null, string unit = null);
        void SendVendSave();
        void SendSaveUser();
        void SendStart(int? count = null);
        void SendStop();
        void SendBitrate(int? bitrate = null);
        void SendSignalMode(string[] mode = null);
    }
}
