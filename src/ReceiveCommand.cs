/*
 * Turns the byte stream of a serial port into messages and dispatches each one by command name to
 * an event. Bytes from DataReceived go one at a time through OnReceivedByte, which uses is_start
 * and two flags to find where a message begins, then collects it up to a carriage return.
 * ParseCommandPacket splits that buffer into address, command, parameter text and tokens, and
 * OnReceivedCommand looks the command up in __table. RegisterCmdProc must run after every handler
 * is attached. All of this runs on the thread SerialPort uses for DataReceived, not on the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace AnalogScope
{
    public class ReceiveCommand
    {
        public void SetPort(SerialPort port)
        {
            m_port = port;
            m_port.DataReceived += OnDataReceived;
        }

        public event Action<MsgCommand> Ev_ReceivedData;
        public event Action<MsgCommand> Ev_ReceivedVendOffset;
        public event Action<MsgCommand> Ev_ReceivedVendVGain;
        public event Action<MsgCommand> Ev_ReceivedVendIGain;
        public event Action<MsgCommand> Ev_ReceivedUserOffset;
        public event Action<MsgCommand> Ev_ReceivedUserGain;
        public event Action<MsgCommand> Ev_ReceivedSlaveAddress;
        public event Action<MsgCommand> Ev_ReceivedInterval;
        public event Action<MsgCommand> Ev_ReceivedStart;
        public event Action<MsgCommand> Ev_ReceivedThrough;
        public event Action<MsgCommand> Ev_ReceivedDipsw;
        public event Action<MsgCommand> Ev_ReceivedVend4_20mA;
        public event Action<MsgCommand> Ev_ReceivedBitrate;
        public event Action<MsgCommand> Ev_ReceivedUserSave;
        public event Action<MsgCommand> Ev_ReceivedVendSave;
        public event Action<MsgCommand> Ev_ReceivedSignalMode;

        public void RiseReceivedData(MsgCommand cmd) { if (Ev_ReceivedData != null) Ev_ReceivedData(cmd); }
        public void RiseReceivedVendOffset(MsgCommand cmd) { if (Ev_ReceivedVendOffset != null) Ev_ReceivedVendOffset(cmd); }
        public void RiseReceivedVendVGain(MsgCommand cmd) { if (Ev_ReceivedVendVGain != null) Ev_ReceivedVendVGain(cmd); }
        public void RiseReceivedVendIGain(MsgCommand cmd) { if (Ev_ReceivedVendIGain != null) Ev_ReceivedVendIGain(cmd); }
        public void RiseReceivedUserOffset(MsgCommand cmd) { if (Ev_ReceivedUserOffset != null) Ev_ReceivedUserOffset(cmd); }
        public void RiseReceivedUserGain(MsgCommand cmd) { if (Ev_ReceivedUserGain != null) Ev_ReceivedUserGain(cmd); }
        public void RiseReceivedSlaveAddress(MsgCommand cmd) { if (Ev_ReceivedSlaveAddress != null) Ev_ReceivedSlaveAddress(cmd); }
        public void RiseReceivedInterval(MsgCommand cmd) { if (Ev_ReceivedInterval != null) Ev_ReceivedInterval(cmd); }
        public void RiseReceivedStart(MsgCommand cmd) { if (Ev_ReceivedStart != null) Ev_ReceivedStart(cmd); }
        public void RiseReceivedThrough(MsgCommand cmd) { if (Ev_ReceivedThrough != null) Ev_ReceivedThrough(cmd); }
        public void RiseReceivedDipsw(MsgCommand cmd) { if (Ev_ReceivedDipsw != null) Ev_ReceivedDipsw(cmd); }
        public void RiseReceivedVend4_20mA(MsgCommand cmd) { if (Ev_ReceivedVend4_20mA != null) Ev_ReceivedVend4_20mA(cmd); }
        public void RiseReceivedBitrate(MsgCommand cmd) { if (Ev_ReceivedBitrate != null) Ev_ReceivedBitrate(cmd); }
        public void RiseReceivedUserSave(MsgCommand cmd) { if (Ev_ReceivedUserSave != null) Ev_ReceivedUserSave(cmd); }
        public void RiseReceivedVendSave(MsgCommand cmd) { if (Ev_ReceivedVendSave != null) Ev_ReceivedVendSave(cmd); }
        public void RiseReceivedSignalMode(MsgCommand cmd) { if (Ev_ReceivedSignalMode != null) Ev_ReceivedSignalMode(cmd); }

        /// <summary>
        /// Rebuilds the table from scratch, storing each event's delegate as it stands right now.
        /// Delegates are immutable, so handlers added later never reach the table, and an event
        /// with no handler stores null. Keys keep the leading '$', and the empty key catches
        /// messages with no command, such as bare data lines.
        /// </summary>
        public void RegisterCmdProc()
        {
            __table = new System.Collections.Generic.Dictionary<string, Action<MsgCommand>>();

            __table.Add("", Ev_ReceivedData);
            __table.Add("$vend_offset", Ev_ReceivedVendOffset);
            __table.Add("$vend_v_gain", Ev_ReceivedVendVGain);
            __table.Add("$vend_i_gain", Ev_ReceivedVendIGain);
            __table.Add("$offset", Ev_ReceivedUserOffset);
            __table.Add("$gain", Ev_ReceivedUserGain);
            __table.Add("$slv_adrs", Ev_ReceivedSlaveAddress);
            __table.Add("$interval", Ev_ReceivedInterval);
            __table.Add("$start", Ev_ReceivedStart);
            __table.Add("$vend_through", Ev_ReceivedThrough);
            __table.Add("$vend_dipsw", Ev_ReceivedDipsw);
            __table.Add("$vend_4_20mA", Ev_ReceivedVend4_20mA);
            __table.Add("$bitrate", Ev_ReceivedBitrate);
            __table.Add("$save", Ev_ReceivedUserSave);
            __table.Add("$vend_save", Ev_ReceivedVendSave);
            __table.Add("$signal_mode", Ev_ReceivedSignalMode);
        }

        private System.Collections.Generic.Dictionary<string, Action<MsgCommand>> __table = new System.Collections.Generic.Dictionary<string, Action<MsgCommand>>();
        const char TERM_CHAR = '\r';
        private SerialPort m_port = null;

        /// <summary>
        /// Collects the prefix byte c and the bytes after it up to the next ','. The comma is
        /// consumed but not kept, so "$start,5" gives "$start". Running out of bytes simply ends
        /// the name.
        /// </summary>
        private string parse_adrs_cmd(BinaryReader rd, byte c)
        {
            var strm = new MemoryStream();
            var wrt = new BinaryWriter(strm);

            try
            {
                while(c != ',')
                {
                    wrt.Write(c);
                    c = rd.ReadByte();
                }
            }
            catch (EndOfStreamException e)
            {
            }

            wrt.Close();
            return Encoding.ASCII.GetString(strm.ToArray());
        }
        /// <summary>
        /// Returns c plus every remaining byte of the packet, commas included, so the parameter
        /// text runs to the end of the buffer.
        /// </summary>
        private string parse_params(BinaryReader rd, byte c)
        {
            var strm = new MemoryStream();
            var wrt = new BinaryWriter(strm);

            try
            {
                while (true)
                {
                    wrt.Write(c);
                    c = rd.ReadByte();
                }
            }
            catch (EndOfStreamException e)
            {
            }
            wrt.Close();
            return Encoding.ASCII.GetString(strm.ToArray());
        }

        /// <summary>
        /// Empty entries are dropped, so "1,,2" gives ["1","2"]. An empty string gives a
        /// zero-length array, not null.
        /// </summary>
        string[] split_params(string @params)
        {
            string[] sep = { "," };
            var opts = StringSplitOptions.RemoveEmptyEntries;
            return @params.Split(sep, opts);
        }

        void ParseCommandPacket(MsgCommand cmd)
        {
            var buf = cmd.buf;
            var rd = new BinaryReader(new MemoryStream(buf));
            try
            {
                byte c;
                while(true)
                {
                    c = rd.ReadByte();
                    if (c == '#' || c == '$')
                    {
                        cmd.cmd = parse_adrs_cmd(rd, c);
                    }
                    else if (c == '@')
                    {
                        cmd.adrs = parse_adrs_cmd(rd, c);
                    }
                    else
                    {
                        break;
                    }
                }
                cmd.@params = parse_params(rd, c);
                cmd.tokens = split_params(cmd.@params);
            }
            catch(EndOfStreamException e)
            {
            }
        }

        /// <summary>
        /// A command with no table entry is ignored, including any '#' name, since every key uses
        /// '$'. A null handler is also ignored. A KeyNotFoundException from a handler is swallowed,
        /// and any other exception is shown in a message box.
        /// </summary>
        private void OnReceivedCommand(MsgCommand cmd)
        {
            ParseCommandPacket(cmd);

            try { 
                Action<MsgCommand> func;
                if (__table.TryGetValue(cmd.cmd, out func))
                {
                    if (func != null)
                    {
                        func(cmd);
                    }
                }
            }
            catch (KeyNotFoundException e)
            {

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Parser state is kept between DataReceived events, so a message split across several
        /// events is rebuilt in one buffer.
        /// </summary>
        MsgCommand __cmd;
        MemoryStream __buf;
        BinaryWriter __wrt;

        bool __incommand = false;
        bool __inaddress = false;

        bool is_start(int c)
        {
            if (__inaddress)
            {
                switch(c)
                {
                    case '#':
                    case '$':
                        __inaddress = false;
                        return false;


                    case '@':
                        return true;
                }
            }
            else
            {
                switch (c)
                {
                    case '#':
                    case '$':
                        return true;

                    case '@':
                        __inaddress = true;
                        return true;
                }
            }
            return false;
        }
        private void OnReceivedByte(int @byte)
        {
            // is_start is evaluated first so its flags update on every byte. A byte arriving after
            // a terminator always opens a fresh buffer even without a prefix, which is how data
            // lines begin. A lone carriage return therefore becomes an empty packet, dispatched
            // under the empty key with tokens null.
            if(is_start(@byte) || !__incommand)
            {
                __cmd = new MsgCommand();
                __buf = new MemoryStream();
                __wrt = new BinaryWriter(__buf);
                __incommand = true;
            }
            if (__incommand)
            {
                if (@byte != TERM_CHAR)
                {
                    __wrt.Write((byte)@byte);
                }
                else
                {
                    __wrt.Close();
                    __cmd.buf = __buf.ToArray();
                    OnReceivedCommand(__cmd);
                    // Both flags reset, so the next byte starts a new message outside address
                    // mode.
                    __incommand = false;
                    __inaddress = false;
                }
            }
        }

        private void OnDataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Because BytesToRead is positive, ReadByte returns without waiting on the read
            // timeout.
            while(m_port.BytesToRead > 0)
            {
                var @byte = m_port.ReadByte();
                OnReceivedByte(@byte);
            }
        }
    }
}
