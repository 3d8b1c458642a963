/*
 * Builds ASCII text frames and writes them to the serial port given by SetPort. A frame is the
 * command name, then a comma and the parameter text when there are parameters, then a carriage
 * return. Each public method fills a MsgCommand with a '#' name ('$' for ReplyVendOffset, none for
 * SendData), formats its arguments as comma-joined text and hands it to Send. A null argument
 * leaves the parameters empty, so the frame is the bare name. Until SetPort is called, Send writes
 * nothing.
 */
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace AnalogScope
{
    public class SendCommand_native : IF_SendCommand
    {
        private SerialPort m_port = null;
        public void SetPort(System.IO.Ports.SerialPort port)
        {
            m_port = port;
        }

        // 
        // FACTORY COMMAND
        public void SendVendOffset(int[] values = null )
        {
            // The counter i puts a comma before every value except the first. {1,2,3} gives
            // "1,2,3" and the frame "#vend_offset,1,2,3" plus a carriage return. An empty array
            // gives "", which Send treats the same as null.
            var cmd = new MsgCommand();
            cmd.cmd = "#vend_offset";

            var @params = new System.Text.StringBuilder();
            if (values != null)
            {
                int i = 0;
                foreach(var val in values)
                {
                    if (i++ == 0) { }
                    else { @params.Append(','); }

                    @params.Append(val.ToString());
                }

                cmd.@params = @params.ToString();
            }
            Send(cmd);
        }
        public void SendVendVGain(float[] values = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#vend_v_gain";

            var @params = new System.Text.StringBuilder();
            if (values != null)
            {
                int i = 0;
                foreach (var val in values)
                {
                    if (i++ == 0) { }
                    else { @params.Append(','); }

                    // G8 with the invariant culture keeps up to eight significant digits and
                    // always uses '.', so a locale's decimal comma cannot be mistaken for a
                    // parameter separator. For example, 0.5f becomes "0.5".
                    @params.Append(val.ToString("G8", CultureInfo.InvariantCulture));
                }
                cmd.@params = @params.ToString();
            }
            Send(cmd);
        }
        public void SendVendIGain(float[] values = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#vend_i_gain";

            var @params = new System.Text.StringBuilder();
            if (values != null)
            {
                int i = 0;
                foreach (var val in values)
                {
                    if (i++ == 0) { }
                    else { @params.Append(','); }

                    @params.Append(val.ToString("G8", CultureInfo.InvariantCulture));
                }
                cmd.@params = @params.ToString();
            }
            Send(cmd);

        }

        public void SendUserOffset(float[] values = null, int ch = 0, int n_ch = 4)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#offset";

            var @params = new StringBuilder();
            if (values != null)
            {
                int i = 0;
                foreach (float? val in values)
                {
                    if (i++ == 0) { }
                    else { @params.Append(','); }

                    if (val != null)
                    {
                        @params.Append(val.Value.ToString("G8", CultureInfo.InvariantCulture));
                    }
                }

                cmd.@params = @params.ToString();
            }
            Send(cmd);
        }
        public void SendUserGain(float[] values = null, int ch = 0, int n_ch = 4)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#gain";

            var @params = new StringBuilder();
            if (values != null)
            {
                int i = 0;
                foreach (float? val in values)
                {
                    if (i++ == 0) { }
                    else { @params.Append(','); }

                    if (val != null)
                    {
                        @params.Append(val.Value.ToString("G8", CultureInfo.InvariantCulture));
                    }
                }
                cmd.@params = @params.ToString();
            }
            Send(cmd);
        }

        public void SendThrough(bool? value = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#vend_through";

            if (value != null)
            {
                var @params = new StringBuilder();
                // true is sent as 1 and false as 0, giving for example "#vend_through,1".
                @params.Append((value.Value) ? 1 : 0);
                cmd.@params = @params.ToString();
            }
            Send(cmd);
        }
        public void SendDipsw(bool? value = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#vend_dipsw";

            if (value != null)
            {
                var @params = new StringBuilder();
                @params.Append((value.Value) ? 1 : 0);
                cmd.@params = @params.ToString();
            }
            Send(cmd);
        }
        public void SendVend4_20mA(bool? value = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#vend_4_20mA";

            if (value != null)
            {
                var @params = new StringBuilder();
                @params.Append((value.Value) ? 1 : 0);
                cmd.@params = @params.ToString();
            }
            Send(cmd);
        }

        public void SendSlaveAddress(int? address = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#slv_adrs";

            var @params = new StringBuilder();
            if (address != null)
            {
                @params.Append(address.Value.ToString());
                cmd.@params = @params.ToString();
            }
            Send(cmd);
        }

        public void SendInterval(
            string mode = null,
            int? interval = null,
            string unit = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#interval";

            var @params = new StringBuilder();
            if (interval != null)
            {
                // The three parts are joined with no separator, and a null mode or unit formats as
                // empty. Mode "x", interval 5 and unit "s" give "x5s". Mode and unit are dropped
                // when interval is null.
                @params.Append(string.Format("{0}{1}{2}", mode, interval.Value.ToString(), unit));
                cmd.@params = @params.ToString();
            }
            Send(cmd);
        }
        public void SendVendSave()
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#vend_save";
            // Takes no parameters, so the frame is just "#vend_save" and a carriage return.
            Send(cmd);
        }
        public void SendSaveUser()
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#save";
            Send(cmd);
        }
        public void SendStart(int? count = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#start";

            if (count != null)
            {
                // A nullable's ToString gives the plain number, so SendStart(-1) sends
                // "#start,-1".
                cmd.@params = count.ToString();
            }
            Send(cmd);
        }

        // extra command
        public void SendStop()
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#stop";
            Send(cmd);
        }

        public void SendBitrate(int? bitrate = null) // switch modbus bitrate
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#bitrate";

            if (bitrate != null)
            {
                cmd.@params = bitrate.Value.ToString();
            }
            Send(cmd);
        }

        public void SendSignalMode(string[] mode = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#signal_mode";

            var @params = new System.Text.StringBuilder();
            if (mode != null)
            {
                int i = 0;
                foreach(var val in mode)
                {
                    if (i++ == 0) { }
                    else { @params.Append(','); }
                    // Each string is appended as given, so a value containing ',' would be read
                    // back as two tokens by split_params.
                    @params.Append(val);
                }

                cmd.@params = @params.ToString();
            }
            Send(cmd);
        }

        // ANALOG

        public void SendData(float[] values)
        {
            var cmd = new MsgCommand();
            // An empty name makes the frame start directly with the values, the form
            // ReceiveCommand dispatches under its empty key. {1.5f, 2f} gives "1.5,2". An empty
            // array sends only the carriage return.
            cmd.cmd = "";

            var @params = new StringBuilder();
            int i = 0;
            foreach(var val in values)
            {
                if (i++ == 0) { }
                else { @params.Append(','); }

                // The invariant culture keeps '.' as the decimal point, as in the G8 senders, but
                // no fixed digit count is requested here.
                @params.Append(val.ToString(CultureInfo.InvariantCulture));
            }
            cmd.@params = @params.ToString();
            Send(cmd);
        }
        public void ReplyVendOffset(float[] values)
        {
            var cmd = new MsgCommand();
            // This '$' form matches the key ReceiveCommand registers for vend offset replies.
            cmd.cmd = "$vend_offset";

            var @params = new StringBuilder();
            int i = 0;
            foreach (var val in values)
            {
                if (i++ == 0) { }
                else { @params.Append(','); }

                @params.Append(val.ToString(CultureInfo.InvariantCulture));
            }
            cmd.@params = @params.ToString();
            Send(cmd);
        }

        /// <summary>
        /// Each char is narrowed to its low byte, so cmd and params must be ASCII for the bytes to
        /// match the text. The comma is written only when params is non-empty. 0x0d is the same
        /// carriage return that ReceiveCommand treats as the end of a message. The whole frame goes
        /// out in one Write, which can wait up to the port's write timeout.
        /// </summary>
        public void Send(MsgCommand cmd)
        {
            if (m_port == null) return;

            var strm = new MemoryStream();
            var wrt = new BinaryWriter(strm);
            foreach (var c in cmd.cmd)
            {
                wrt.Write((byte)c);
            }
            if (!string.IsNullOrEmpty(cmd.@params))
            {
                wrt.Write((byte)',');
                foreach (var c in cmd.@params)
                {
                    wrt.Write((byte)c);
                }
            }
            wrt.Write((byte)0x0d);
            wrt.Close();

            var buf = strm.ToArray();
            m_port.Write(buf, 0, buf.Length);
        }
    }
}
