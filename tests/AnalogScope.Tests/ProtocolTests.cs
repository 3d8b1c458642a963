/*
 * Checks Modbus framing, the two command layers beneath the window, and how the pages react when
 * the unit fails to answer properly. The frame builders are compared with fixed byte sequences.
 * The port tests use the Link in one of two ways: either the unit answers, or, with unit: false,
 * the test reads the far end itself and plays the unit. The last tests click through the pages on
 * an exception reply, no reply, a bad entry and no connection. Static switches such as
 * CommController.ModbusASCII and Globals.ByteOrder are set inside try and restored in finally,
 * because they outlive the test.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AnalogScope;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void FramesAndCrcMatchKnownModbusFrames()
    {
        // RTU layout: unit address, function code, start register and count as big-endian 16-bit
        // words, then the CRC-16 with its low byte first.
        Assert.Equal(new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A, 0xC5, 0xCD }, CommandModbus.MakeReadHoldingRegisters(1, 0, 10));
        Assert.Equal(new byte[] { 0x01, 0x04, 0x00, 0x00, 0x00, 0x0A, 0x70, 0x0D }, CommandModbus.MakeReadInputRegisters(1, 0, 10));
        // Per the Modbus standard, switching a coil on sends FF00 as the value.
        Assert.Equal(new byte[] { 0x01, 0x05, 0x00, 0x00, 0xFF, 0x00, 0x8C, 0x3A }, CommandModbus.MakeWriteSingleCoil(1, 0, true));
        // Function 0x10 puts a byte count (4) before the register data, here two registers holding
        // 0x000A and 0x0102.
        Assert.Equal(new byte[] { 0x01, 0x10, 0x00, 0x01, 0x00, 0x02, 0x04, 0x00, 0x0A, 0x01, 0x02, 0x92, 0x30 },
            CommandModbus.MakeWriteMultipleRegisters(1, 1, 2, new byte[] { 0x00, 0x0A, 0x01, 0x02 }));

        var modbus = new CommandModbus();
        // An exception reply sets the high bit of the function code (0x03 becomes 0x83) and
        // carries one code byte, 0x02, before its CRC.
        var exception = new byte[] { 0x01, 0x83, 0x02, 0xC0, 0xF1 };
        Assert.True(modbus.CheckResponseMessageCRC(exception, 5));
        // The reply's function code does not match the read request, so the response check fails.
        Assert.False(modbus.CheckResponseMessage(CommandModbus.MakeReadHoldingRegisters(1, 0, 10), exception));
        Assert.Equal(CommandModbus.RESPONSE_CODE.ILLEGAL_DATA_ADDRESS, modbus.GetExceptionCode(exception));
        // Changing one byte without recomputing the CRC must make the CRC check fail.
        exception[2] = 0x03;
        Assert.False(modbus.CheckResponseMessageCRC(exception, 5));
        Assert.Equal(3u, modbus.GetDataByteCount(new byte[] { 0x01, 0x10, 0x00, 0x01, 0x00 }));
        // For a read reply (function 0x03), the count is taken from the byte after the function
        // code, here 8.
        Assert.Equal(8u, modbus.GetDataByteCount(new byte[] { 0x01, 0x03, 0x08, 0x00, 0x00 }));
    }

    [Fact]
    public void ResetClearsTheStatistics()
    {
        using (var link = new Link())
        {
            // Joined as FormMain joins them.
            var port = new DeviceSerialPort();
            port.Open(link.Port, 9600);
            var controller = new CommController(port, new List<byte> { 1 });
            var receive = new ReceiveCommand();
            var modbus = new SendCommand_modbus { CommandSender = new CommandSender { CommController = controller }, ReceiveCommand = receive };
            string max = null;
            // Replies arrive as events on ReceiveCommand, and tokens[0] is kept as channel 0's
            // maximum.
            receive.Ev_ReceivedData += cmd => max = cmd.tokens[0];
            try
            {
                Link.Jig(0);
                Assert.True(modbus.SendGetMaxData());
                Link.Jig(1);
                // The maximum is kept across samples: the Jig(1) reading is lower, so channel 0
                // still reports 10.165 from the Jig(0) sample.
                Assert.True(modbus.SendGetMaxData());
                Assert.Equal("10.165", max);
                modbus.SendReset();
                Assert.True(modbus.SendGetMaxData());
                // After the reset only the newer sample counts, so the maximum drops to the 0.015
                // that channel 0 reads after Jig(1).
                Assert.Equal("0.015", max);
            }
            finally
            {
                // Terminate runs first, so the controller is finished with the port before Close.
                controller.Terminate();
                port.Close();
            }
        }
    }

    [Fact]
    public void NativeCommandsGoOutAsTextLines()
    {
        // With unit: false nothing answers on the link, so the test reads the far end directly
        // through link.Far.
        using (var link = new Link(unit: false))
        {
            var far = new CommPort();
            var near = new CommPort();
            far.Open(new CommPort.COMM_PORT_CONFIGURATION { PortName = link.Far, BaudRate = 9600, Parity = System.IO.Ports.Parity.None, DataBits = 8, StopBits = System.IO.Ports.StopBits.One });
            near.Open(new CommPort.COMM_PORT_CONFIGURATION { PortName = link.Port, BaudRate = 9600, Parity = System.IO.Ports.Parity.None, DataBits = 8, StopBits = System.IO.Ports.StopBits.One });
            try
            {
                var native = new SendCommand_native();
                native.SetPort(near.Port);
                native.SendVendOffset(new[] { 1, -2, 3, 4 });
                native.SendThrough(true);
                // The interval goes out as its mode letter, number and unit letter run together,
                // as "h500m".
                native.SendInterval("h", 500, "m");
                native.SendSaveUser();
                // Numbers go out with a '.' whatever the culture's decimal mark.
                var culture = Thread.CurrentThread.CurrentCulture;
                // de-DE uses ',' as its decimal mark, which would clash with the ',' between
                // fields.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    native.SendVendVGain(new[] { 1.5f, 1, 1, 1 });
                    native.SendUserOffset(new[] { 0.25f, 0, 0, 0 });
                    native.SendData(new[] { 10.5f, 0, 0, 0 });
                    native.ReplyVendOffset(new[] { 0.5f, 0, 0, 0 });
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }

                // Each line ends in a single '\r'; commands start with '#', the reply with '$',
                // and the data line with only its leading ','.
                const string expected = "#vend_offset,1,-2,3,4\r#vend_through,1\r#interval,h500m\r#save\r"
                    + "#vend_v_gain,1.5,1,1,1\r#offset,0.25,0,0,0\r,10.5,0,0,0\r$vend_offset,0.5,0,0,0\r";
                var received = new StringBuilder();
                // Bytes are read one at a time up to the expected length, so anything sent after
                // that is not checked.
                while (received.Length < expected.Length)
                {
                    // Each byte is taken as one char, which holds for these ASCII lines.
                    received.Append((char)far.ReceiveByte());
                }
                Assert.Equal(expected, received.ToString());
            }
            finally
            {
                near.Close();
                far.Close();
            }
        }
    }

    [Fact]
    public void AnAsciiReplyIsTakenFromItsHexCharacters()
    {
        using (var link = new Link(unit: false))
        {
            var far = new CommPort();
            far.Open(new CommPort.COMM_PORT_CONFIGURATION { PortName = link.Far, BaudRate = 9600, Parity = System.IO.Ports.Parity.None, DataBits = 8, StopBits = System.IO.Ports.StopBits.One });
            var port = new DeviceSerialPort();
            port.Open(link.Port, 9600);
            var controller = new CommController(port, new List<byte> { 1 });
            var sender = new CommandSender { CommController = controller };
            // The switch is static, so it holds for every CommController until the finally block
            // resets it.
            CommController.ModbusASCII = true;
            try
            {
                // The far end reads each 8-byte query and answers it in Modbus ASCII with its LRC:
                // register 19 holds 1, then an exception reply (illegal data address).
                var replies = Task.Run(() =>
                {
                    // The first reply reads as address 01, function 03, byte count 02, data 0001
                    // and LRC F9; the second as function 83 with code 02.
                    foreach (var reply in new[] { ":0103020001F9\r\n", ":0183027A\r\n" })
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            far.ReceiveByte();
                        }
                        far.SendBlock(Encoding.ASCII.GetBytes(reply));
                    }
                });
                byte[] data;
                Assert.Equal(CommandModbus.RESPONSE_CODE.SUCCESS, sender.ReadHoldingRegisters(1, 19, 1, out data));
                // The hex pairs 00 and 01 of the reply become the two data bytes.
                Assert.Equal(new byte[] { 0x00, 0x01 }, data);
                // The far end sends the exception whatever register is asked for, so the code
                // comes straight from the reply.
                Assert.Equal(CommandModbus.RESPONSE_CODE.ILLEGAL_DATA_ADDRESS, sender.ReadHoldingRegisters(1, 5000, 1, out data));
                // Wait makes sure both replies went out, and it rethrows any failure from the
                // far-end task.
                replies.Wait();
            }
            finally
            {
                CommController.ModbusASCII = false;
                controller.Terminate();
                port.Close();
                far.Close();
            }
        }
    }

    [Fact]
    public void AnExceptionReplyOrNoReplyLeavesTheBoxesEmpty()
    {
        using (var link = new Link())
        {
            var scaling = Ui.Find(Ui.Open(link), "userControlScaling");
            // Low byte first moves the registers to a bank that the unit does not have.
            Globals.ByteOrder = ByteOrder.None;
            try
            {
                Ui.Click(scaling, "buttonGetGain");
            }
            finally
            {
                // Restored in finally so that later clicks and tests use the normal byte order.
                Globals.ByteOrder = ByteOrder.Byte;
            }
            // The exception reply leaves all four boxes empty rather than filling in zeros.
            Assert.Equal(new[] { "", "", "", "" }, Ui.Texts(scaling, "textBoxGain_"));
            Ui.Click(scaling, "buttonGetGain");
            // The same click with the normal byte order reads a gain of 1 on every channel.
            Assert.Equal(new[] { "1", "1", "1", "1" }, Ui.Texts(scaling, "textBoxGain_"));

            // A second form on address 2 gets no reply, which also leaves the boxes empty; neither
            // failure records a message.
            scaling = Ui.Find(Ui.Open(link, address: "2"), "userControlScaling");
            Ui.Click(scaling, "buttonGetGain");
            Assert.Equal(new[] { "", "", "", "" }, Ui.Texts(scaling, "textBoxGain_"));
            Assert.Empty(Ui.Messages);
        }
    }

    [Fact]
    public void ABadEntryShowsTheMessageAndSendsNothing()
    {
        using (var link = new Link())
        {
            var form = Ui.Open(link);
            var scaling = Ui.Find(form, "userControlScaling");
            Ui.Set(scaling, "textBoxOffset_", "1", "x", "3", "4");
            Ui.Click(scaling, "buttonSetOffset");
            // The "x" in channel 1 raises exactly one message, and that message mentions the
            // format.
            Assert.True(Ui.Until(() => Ui.Messages.Count == 1));
            Assert.Contains("format", Ui.Messages[0]);
            Assert.Equal(new[] { "1", "x", "3", "4" }, Ui.Texts(scaling, "textBoxOffset_"));
            Ui.Click(scaling, "buttonGetOffset");
            // Reading back gives zeros, so none of the four offsets reached the unit, not even the
            // valid ones.
            Assert.Equal(new[] { "0", "0", "0", "0" }, Ui.Texts(scaling, "textBoxOffset_"));
        }
    }

    [Fact]
    public void WhileDisconnectedButtonsDoNothingAndABadPortOpensNothing()
    {
        // Ui.Open with no link gives a form that is not connected.
        var form = Ui.Open();
        var scaling = Ui.Find(form, "userControlScaling");
        // Without a port, Get and Stop leave the boxes untouched and raise no message.
        Ui.Click(scaling, "buttonGetGain");
        Ui.Click(Ui.Find(form, "userControlControl"), "buttonStop");
        Assert.Equal(new[] { "", "", "", "" }, Ui.Texts(scaling, "textBoxGain_"));
        Assert.Empty(Ui.Messages);

        var row = Ui.Find(form, "panelConnection");
        Ui.Find(row, "comboBoxPort").Text = "/nonexistent/port";
        Ui.Click(row, "buttonConnect");
        Ui.Find(row, "comboBoxPort").Text = "/tmp";
        Ui.Find(row, "textBoxAddress").Text = "x";
        Ui.Click(row, "buttonConnect");
        // The two failed attempts, a port path that does not exist and then a non-numeric address,
        // leave two messages and the form still disconnected.
        Assert.True(Ui.Until(() => Ui.Messages.Count == 2));
        Assert.Equal("Connect", Ui.Text(row, "buttonConnect"));
    }
}
