/*
 * Turns the IF_SendCommand operations into Modbus requests sent through a CommandSender. It hands
 * the values read back from the device, as strings in MsgCommand.tokens, to the matching Rise
 * method of a ReceiveCommand. Most setters follow one path: encode the given values into a byte
 * buffer, reorder the bytes to match Globals.Endian and Globals.ByteOrder, write holding
 * registers, then read the same registers back, decode them and raise the event. When no values
 * are passed, only the read half runs. Float and int values take two registers each and may get
 * word and byte reordering, while 16-bit values take one register and only ever get the byte swap.
 * Coil writes trigger start, stop, reset and saves, and measurement blocks are read as eight input
 * registers at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AnalogScope
{
    /// <summary>
    /// Holds no state beyond the node address and the two collaborators. Each public method stops
    /// at the first request that does not return SUCCESS and raises no event in that case.
    /// </summary>
    public class SendCommand_modbus : IF_SendCommand
    {
        /// <summary>
        /// Unit id placed in every request. It defaults to 1 and changes only through NodeAddress,
        /// never through SendSlaveAddress.
        /// </summary>
        private int m_nodeAddress = 1;

        /// <summary>
        /// Both collaborators are assigned only through their write-only setters. A Send method
        /// that reaches a call on one that was never set throws NullReferenceException.
        /// </summary>
        private CommandSender m_commandSender;
        private ReceiveCommand m_receiveCommand;

        /// <summary>
        /// Besides bytes per register, this value also serves as the register count per 32-bit
        /// value. nof * REGISTER_BYTES is the number of registers for nof floats or ints, and nof *
        /// REGISTER_BYTES * 2 is their byte size; for example, nof 4 gives 8 registers and 16
        /// bytes.
        /// </summary>
        private const int REGISTER_BYTES = 2;   //1レジスタ = 2byte
        private const int FLOAT_BYTES = 4;      //float = 32bit = 4byte
        private const int INT32_BYTES = 4;      //int = 32bit = 4byte
        private const int INT16_BYTES = 2;      //short = 16bit = 2byte
        private const int UINT16_BYTES = 2;     //ushort = 16bit = 2byte

        /// <summary>
        /// Write-only properties; nothing in this class reads them back except through the fields
        /// they set.
        /// </summary>
        public int NodeAddress { set => m_nodeAddress = value; }
        public ReceiveCommand ReceiveCommand { set => m_receiveCommand = value;}
        public CommandSender CommandSender { set => m_commandSender = value;}

        /// <summary>
        /// 語単位でバイトスワップ
        /// </summary>
        /// <param name="array">操作する配列</param>
        /// <param name="offset">配列下限</param>
        /// <param name="length">配列の長さ</param>
        private void SwapWord(byte[] array, int offset, int length)
        {
            // A range under 4 bytes holds at most one word, so there is nothing to exchange.
            if (length < 4) { return; }
            // For the 4-byte values used here, p starts at offset+2. The first pass swaps bytes
            // 0↔2 and the inner step swaps 1↔3, after which offset becomes 2 and p becomes -1,
            // ending the loop. So [a,b,c,d] becomes [c,d,a,b]: the two 16-bit words trade places
            // and each keeps its own byte order.
            for (int p = offset + length - (length & 1) - 2; offset < p;
               offset++, p -= 4)
            {
                byte tmp = array[p];
                array[p] = array[offset];
                array[offset] = tmp;
                // second byte
                offset++;
                // Both cursors move one byte to exchange the second byte of the same two words.
                // The loop header then adds the other step, moving offset to the next word and p
                // back to the previous one.
                p++;
                tmp = array[p];
                array[p] = array[offset];
                array[offset] = tmp;
            }
        }

        /// <summary>
        /// バイト（2分の1語）単位でバイトスワップ
        /// </summary>
        /// <param name="array">操作する配列</param>
        /// <param name="offset">配列下限</param>
        /// <param name="length">配列の長さ</param>
        private void SwapByte(byte[] array, int offset, int length)
        {
            // Swaps the two bytes inside each 16-bit word, two bytes per step, so [a,b,c,d]
            // becomes [b,a,d,c]. The length is expected to be even, because an odd length makes
            // the last step touch offset+1 beyond the range.
            for (; length > 0; length -= 2)
            {
                byte tmp = array[offset];
                array[offset] = array[offset + 1];
                array[offset + 1] = tmp;
                offset += 2;
            }
        }

        /// <summary>
        /// 語配列としてのバイトスワップ（各語においては、バイトスワップを実施しない）
        /// </summary>
        /// <param name="array">操作する配列</param>
        /// <param name="offset">配列下限</param>
        /// <param name="length">配列の長さ</param>
        private void SwapWordByte(byte[] array, int offset, int length)
        {
            // Reverses the whole range by swapping from both ends inward, so [a,b,c,d] becomes
            // [d,c,b,a]. That is the word swap and the byte swap combined.
            for (int p = offset + length - 1; offset < p; offset++, p--)
            {
                byte tmp = array[p];
                array[p] = array[offset];
                array[offset] = tmp;
            }
        }



        /// <summary>
        /// 参照系用ホールディングレジスタに値を設定
        /// </summary>
        /// <param name="offset">保持レジスタ内のオフセット値（16bit単位）</param>
        /// <param name="nof">取得する保持レジスタの個数</param>
        /// <param name="values">書込みデータ：レジスタに書き込む値
        ///  データなしの場合指定不要】</param>
        /// <returns>処理結果</returns>
        private bool SetHoldingRegisters(int offset, int nof, float[] values = null)
        {
            // nof個分のデータを読み込む場合の戻り値用配列を準備
            byte[] recvData = new byte[nof * REGISTER_BYTES * 2];

            // With no values nothing is sent and the method reports success, so callers go
            // straight on to the read-back.
            if (values != null)
            {
                int offset2 = 0;
                foreach (float tmp in values)
                {
                    // Values beyond nof are dropped. If fewer than nof are given, the untouched
                    // zero bytes are still written to the remaining registers.
                    if ((offset2 + FLOAT_BYTES) > (recvData.Length))
                        break;
                    // BitConverter gives the float in the host's byte order; the branches below
                    // reorder it for the device.
                    Array.Copy(BitConverter.GetBytes(tmp), 0, recvData, offset2,
                   FLOAT_BYTES);
                    // BigEndian with ByteOrder.Byte reverses all four bytes, and BigEndian
                    // otherwise swaps the two words. Any other Endian with ByteOrder.Byte swaps
                    // the bytes within each word; otherwise the host order is kept.
                    if (Globals.Endian == Endian.BigEndian)
                    {
                        if (Globals.ByteOrder == ByteOrder.Byte)
                        {     //ワードスワップ&バイトスワップ
                            SwapWordByte(recvData, offset2, FLOAT_BYTES);
                        }
                        else
                        {                                            //ワードスワップ
                            SwapWord(recvData, offset2, FLOAT_BYTES);
                        }
                    }
                    else
                    {
                        if (Globals.ByteOrder == ByteOrder.Byte)
                        {                     //バイトスワップ
                            SwapByte(recvData, offset2, FLOAT_BYTES);
                        }
                    }
                    offset2 += FLOAT_BYTES;
                }
                // Writes nof*2 registers, two per float, starting at register offset. For example,
                // offset 264 with nof 4 covers registers 264–271.
                if (m_commandSender.WriteMultipleRegisters(m_nodeAddress, offset,
                   (nof * REGISTER_BYTES), recvData) != CommandModbus.RESPONSE_CODE.SUCCESS)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 参照系用ホールディングレジスタから値を取得
        /// </summary>
        /// <param name="offset">保持レジスタ内のオフセット値（16bit単位）</param>
        /// <param name="nof">取得する保持レジスタの個数</param>
        /// <param name="values">データなしの場合指定不要】</param>
        /// <returns>処理結果</returns>
        private MsgCommand GetHoldingRegisters(int offset, int nof, float[] values = null)
        {
            // nof個分のデータを読み込む場合の戻り値用配列を準備
            byte[] recvData = new byte[nof * REGISTER_BYTES * 2];

            // The preallocated buffer is replaced by whatever the out parameter returns. A failed
            // read yields null, so callers raise no event.
            if (m_commandSender.ReadHoldingRegisters(m_nodeAddress, offset, (nof * REGISTER_BYTES), out recvData) != CommandModbus.RESPONSE_CODE.SUCCESS)
            {
                return null;
            }

            // A token stays null when recvData is null or shorter than nof*4 bytes.
            MsgCommand retVal = new MsgCommand
            {
                tokens = new string[nof]
            };
            int offset2;
            if (recvData != null)
            {
                offset2 = 0;
                for (int i = 0; i < nof; i++)
                {
                    if ((offset2 + FLOAT_BYTES) > (recvData.Length))
                        break;
                    // Each of the three reorderings is its own inverse, so the same choice used
                    // when writing turns device bytes back into host order.
                    if (Globals.Endian == Endian.BigEndian)
                    {
                        if (Globals.ByteOrder == ByteOrder.Byte)
                        {     //ワードスワップ&バイトスワップ
                            SwapWordByte(recvData, offset2, FLOAT_BYTES);
                        }
                        else
                        {                                            //ワードスワップ
                            SwapWord(recvData, offset2, FLOAT_BYTES);
                        }
                    }
                    else
                    {
                        if (Globals.ByteOrder == ByteOrder.Byte)
                        {                     //バイトスワップ
                            SwapByte(recvData, offset2, FLOAT_BYTES);
                        }
                    }
                    // G8 prints up to eight significant digits, so 0.1f is shown as 0.1.
                    retVal.tokens[i] = BitConverter.ToSingle(recvData, offset2).ToString("G8");
                    offset2 += FLOAT_BYTES;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Int overload: when values is given, writes nof 32-bit ints at two registers each. It
        /// then always reads the same nof*2 registers back and decodes them as ints with the same
        /// reordering rules as the float path. Returns null if either request fails.
        /// </summary>
        private MsgCommand SetGetHoldingRegisters(int offset, int nof, int[] values = null)
        {
            // nof個分のデータを読み込む場合の戻り値用配列を準備
            byte[] recvData = new byte[nof * REGISTER_BYTES * 2];

            if (values != null)
            {
                int offset2 = 0;
                foreach (int tmp in values)
                {
                    // As with floats, extra values are ignored and missing ones are written as
                    // zero bytes.
                    if ((offset2 + INT32_BYTES) > (recvData.Length))
                        break;
                    Array.Copy(BitConverter.GetBytes(tmp), 0, recvData, offset2, INT32_BYTES);
                    if (Globals.Endian == Endian.BigEndian)
                    {
                        if (Globals.ByteOrder == ByteOrder.Byte)
                        {     //ワードスワップ&バイトスワップ
                            SwapWordByte(recvData, offset2, INT32_BYTES);
                        }
                        else
                        {                                            //ワードスワップ
                            SwapWord(recvData, offset2, INT32_BYTES);
                        }
                    }
                    else
                    {
                        if (Globals.ByteOrder == ByteOrder.Byte)
                        {                     //バイトスワップ
                            SwapByte(recvData, offset2, INT32_BYTES);
                        }
                    }
                    offset2 += INT32_BYTES;
                }
                if (m_commandSender.WriteMultipleRegisters(m_nodeAddress, offset, (nof * REGISTER_BYTES), recvData) != CommandModbus.RESPONSE_CODE.SUCCESS)
                {
                    return null;
                }
            }

            // The read-back runs even after a write, so the returned tokens are the device's
            // register contents rather than the inputs.
            if (m_commandSender.ReadHoldingRegisters(m_nodeAddress, offset,
               (nof * REGISTER_BYTES), out recvData) != CommandModbus.RESPONSE_CODE.SUCCESS)
            {
                return null;
            }

            MsgCommand retVal = new MsgCommand
            {
                tokens = new string[nof]
            };
            int offset3;
            if (recvData != null)
            {
                offset3 = 0;
                for (int i = 0; i < nof; i++)
                {
                    if ((offset3 + INT32_BYTES) > (recvData.Length))
                        break;
                    if (Globals.Endian == Endian.BigEndian)
                    {
                        if (Globals.ByteOrder == ByteOrder.Byte)
                        {     //ワードスワップ&バイトスワップ
                            SwapWordByte(recvData, offset3, INT32_BYTES);
                        }
                        else
                        {                                            //ワードスワップ
                            SwapWord(recvData, offset3, INT32_BYTES);
                        }
                    }
                    else
                    {
                        if (Globals.ByteOrder == ByteOrder.Byte)
                        {                     //バイトスワップ
                            SwapByte(recvData, offset3, INT32_BYTES);
                        }
                    }
                    retVal.tokens[i] = BitConverter.ToInt32(recvData, offset3).ToString();
                    offset3 += INT32_BYTES;
                }
            }
            return retVal;
        }

        /// <summary>
        /// 16-bit overload: one register per value, so nof is passed directly as the register
        /// count. Only ByteOrder.Byte matters here, and Globals.Endian is not consulted because a
        /// single register has no word order.
        /// </summary>
        private MsgCommand SetGetHoldingRegisters(int offset, int nof, short[] values = null)
        {
            // nof個分のデータを読み込む場合の戻り値用配列を準備
            byte[] recvData = new byte[nof * INT16_BYTES];

            if (values != null)
            {
                int offset2 = 0;
                foreach (short tmp in values)
                {
                    if ((offset2 + INT16_BYTES) > (recvData.Length))
                        break;
                    Array.Copy(BitConverter.GetBytes(tmp), 0, recvData, offset2, INT16_BYTES);
                    if (Globals.ByteOrder == ByteOrder.Byte)
                    {                     //バイトスワップ
                        SwapByte(recvData, offset2, INT16_BYTES);
                    }
                    offset2 += INT16_BYTES;
                }
                if (m_commandSender.WriteMultipleRegisters(m_nodeAddress, offset, nof, recvData) != CommandModbus.RESPONSE_CODE.SUCCESS)
                {
                    return null;
                }
            }

            if (m_commandSender.ReadHoldingRegisters(m_nodeAddress, offset, nof, out recvData) != CommandModbus.RESPONSE_CODE.SUCCESS)
            {
                return null;
            }

            MsgCommand retVal = new MsgCommand
            {
                tokens = new string[nof]
            };
            int offset3;
            if (recvData != null)
            {
                offset3 = 0;
                for (int i = 0; i < nof; i++)
                {
                    if ((offset3 + INT16_BYTES) > (recvData.Length))
                        break;
                    if (Globals.ByteOrder == ByteOrder.Byte)
                    {                     //バイトスワップ
                        SwapByte(recvData, offset3, INT16_BYTES);
                    }
                    // Decoded as signed, so a register holding 0xFFFF reads back as -1.
                    retVal.tokens[i] = BitConverter.ToInt16(recvData, offset3).ToString();
                    offset3 += INT16_BYTES;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Same flow as the short overload but decoded as unsigned, so 0xFFFF reads back as 65535.
        /// </summary>
        private MsgCommand SetGetHoldingRegisters(int offset, int nof, ushort[] values = null)
        {
            // nof個分のデータを読み込む場合の戻り値用配列を準備
            byte[] recvData = new byte[nof * UINT16_BYTES];

            if (values != null)
            {
                int offset2 = 0;
                foreach (ushort tmp in values)
                {
                    if ((offset2 + UINT16_BYTES) > (recvData.Length))
                        break;
                    Array.Copy(BitConverter.GetBytes(tmp), 0, recvData, offset2, UINT16_BYTES);
                    if (Globals.ByteOrder == ByteOrder.Byte)
                    {                     //バイトスワップ
                        SwapByte(recvData, offset2, UINT16_BYTES);
                    }
                    offset2 += UINT16_BYTES;
                }
                if (m_commandSender.WriteMultipleRegisters(m_nodeAddress, offset, nof, recvData) != CommandModbus.RESPONSE_CODE.SUCCESS)
                {
                    return null;
                }
            }

            if (m_commandSender.ReadHoldingRegisters(m_nodeAddress, offset, nof, out recvData) != CommandModbus.RESPONSE_CODE.SUCCESS)
            {
                return null;
            }

            MsgCommand retVal = new MsgCommand
            {
                tokens = new string[nof]
            };
            int offset3;
            if (recvData != null)
            {
                offset3 = 0;
                for (int i = 0; i < nof; i++)
                {
                    if ((offset3 + UINT16_BYTES) > (recvData.Length))
                        break;
                    if (Globals.ByteOrder == ByteOrder.Byte)
                    {                     //バイトスワップ
                        SwapByte(recvData, offset3, UINT16_BYTES);
                    }
                    retVal.tokens[i] = BitConverter.ToUInt16(recvData, offset3).ToString();
                    offset3 += UINT16_BYTES;
                }
            }
            return retVal;
        }



        /// <summary>
        /// 入力系レジスタから値を取得
        /// </summary>
        /// <param name="offset">入力レジスタ内のオフセット値（16bit単位）</param>
        /// <param name="nof">取得する入力レジスタの個数</param>
        /// <returns>処理結果</returns>
        private MsgCommand GetInputRegisters(int offset, int nof)
        {
            // nof個分のデータを読み込む場合の戻り値用配列を準備
            byte[] recvData = new byte[nof * REGISTER_BYTES * 2];
            // Reads nof*2 input registers, two per float; for example, offset 8 with nof 4 covers
            // registers 8–15.
            if (m_commandSender.ReadInputRegisters(m_nodeAddress, offset, (nof * REGISTER_BYTES), out recvData) != CommandModbus.RESPONSE_CODE.SUCCESS)
            {
                return null;
            }

            MsgCommand retVal = new MsgCommand
            {
                tokens = new string[nof]
            };
            int offset2;
            if (recvData != null)
            {
                offset2 = 0;
                for (int i = 0; i < nof; i++)
                {
                    // REGISTER_BYTES * 2 equals FLOAT_BYTES, the four bytes of each decoded float.
                    if ((offset2 + REGISTER_BYTES * 2) > (recvData.Length))
                        break;
                    if (Globals.Endian == Endian.BigEndian)
                    {
                        if (Globals.ByteOrder == ByteOrder.Byte)
                        {     //ワードスワップ&バイトスワップ
                            SwapWordByte(recvData, offset2, REGISTER_BYTES * 2);
                        }
                        else
                        {                                            //ワードスワップ
                            SwapWord(recvData, offset2, REGISTER_BYTES * 2);
                        }
                    }
                    else
                    {
                        if (Globals.ByteOrder == ByteOrder.Byte)
                        {                     //バイトスワップ
                            SwapByte(recvData, offset2, REGISTER_BYTES * 2);
                        }
                    }
                    retVal.tokens[i] = BitConverter.ToSingle(recvData, offset2).ToString("G8");
                    offset2 += REGISTER_BYTES * 2;
                }
            }

            return retVal;
        }




        /// <summary>
        /// ベンダ用の値の設定。設定した値の取得。
        /// </summary>
        /// <param name="values">書込みデータ：レジスタに書き込む値</param>
        public void SendVendOffset(int[] values = null)
        {
            // Registers 256–263 hold four ints. The float blocks for VGain at 264 and IGain at 272
            // follow directly, eight registers each.
            MsgCommand cmd = SetGetHoldingRegisters(256, 4, values);
            if (cmd != null)
            {
                m_receiveCommand.RiseReceivedVendOffset(cmd);
            }
        }
        public void SendVendVGain(float[] values = null)
        {
            // A failed write stops here. With null values the write is skipped and only the
            // read-back below runs.
            if (!SetHoldingRegisters(
               264, 4, values))
            {
                return;
            }
            MsgCommand cmd = GetHoldingRegisters(264, 4, values);
            if (cmd != null)
            {
                m_receiveCommand.RiseReceivedVendVGain(cmd);
            }
        }
        public void SendVendIGain(float[] values = null)
        {
            // Same pattern as SendVendVGain, on registers 272–279.
            if (!SetHoldingRegisters(
               272, 4, values))
            {
                return;
            }
            MsgCommand cmd = GetHoldingRegisters(272, 4, values);
            if (cmd != null)
            {
                m_receiveCommand.RiseReceivedVendIGain(cmd);
            }
        }
        public void SendUserOffset(float[] values = null, int ch = 0, int nof = 4)
        {
            // Each float takes two registers from base 2, so ch picks the start and nof how many
            // floats to write. For example, ch 1 with nof 1 writes registers 4–5 only.
            if (!SetHoldingRegisters(2 + ch * 2, nof, values))
            {
                return;
            }
            // The read-back ignores ch and nof and always returns all four floats, registers 2–9,
            // so the event carries the full set.
            MsgCommand cmd = GetHoldingRegisters(2, 4, values);
            if (cmd != null)
            {
                m_receiveCommand.RiseReceivedUserOffset(cmd);
            }
        }
        public void SendUserGain(float[] values = null, int ch = 0, int nof = 4)
        {
            // Same layout from base 10: ch 3 with nof 1 writes registers 16–17, and the read-back
            // covers 10–17.
            if (!SetHoldingRegisters(10 + ch * 2, nof, values))
            {
                return;
            }
            MsgCommand cmd = GetHoldingRegisters(10, 4, values);
            if (cmd != null)
            {
                m_receiveCommand.RiseReceivedUserGain(cmd);
            }
        }
        public void SendThrough(bool? value = null)
        {
            // Without a value there is no coil read here, so nothing is sent and no event is
            // raised.
            if (value == null)
            {
                return;
            }
            // Coil 16. On success the event carries the requested state as 1 or 0, not a value
            // read from the device.
            CommandModbus.RESPONSE_CODE result = m_commandSender.WriteSingleCoil(m_nodeAddress, 16, value.Value);
            if (result == CommandModbus.RESPONSE_CODE.SUCCESS)
            {
                MsgCommand cmd = new MsgCommand
                {
                    tokens = new string[1]
                };
                cmd.tokens[0] = ((value == true) ? 1 : 0).ToString();
                m_receiveCommand.RiseReceivedThrough(cmd);
            }
        }
        public void SendDipsw(bool? value = null)
        {
            if (value == null)
            {
                return;
            }
            // Same as SendThrough, using coil 17.
            CommandModbus.RESPONSE_CODE result = m_commandSender.WriteSingleCoil(m_nodeAddress, 17, value.Value);
            if (result == CommandModbus.RESPONSE_CODE.SUCCESS)
            {
                MsgCommand cmd = new MsgCommand
                {
                    tokens = new string[1]
                };
                cmd.tokens[0] = ((value == true) ? 1 : 0).ToString();
                m_receiveCommand.RiseReceivedDipsw(cmd);
            }
        }
        public void SendVend4_20mA(bool? value = null)
        {
            if (value == null)
            {
                return;
            }
            // Same as SendThrough, using coil 18.
            CommandModbus.RESPONSE_CODE result = m_commandSender.WriteSingleCoil(m_nodeAddress, 18, value.Value);
            if (result == CommandModbus.RESPONSE_CODE.SUCCESS)
            {
                MsgCommand cmd = new MsgCommand
                {
                    tokens = new string[1]
                };
                cmd.tokens[0] = ((value == true) ? 1 : 0).ToString();
                m_receiveCommand.RiseReceivedVend4_20mA(cmd);
            }
        }

        public void SendSlaveAddress(int? address = null)
        {
            MsgCommand cmd = new MsgCommand();
            byte[] recvData = new byte[REGISTER_BYTES];

            if (address != null)
            {
                // The address is stored in one register as a UInt16 and byte-swapped only for
                // ByteOrder.Byte.
                Array.Copy(BitConverter.GetBytes((UInt16)address), 0,
                   recvData, 0, REGISTER_BYTES);
                if (Globals.ByteOrder == ByteOrder.Byte)
                {// バイトスワップ
                    SwapByte(recvData, 0, REGISTER_BYTES);
                }
                // Register 19 is written and then read back at m_nodeAddress, which this method
                // leaves unchanged.
                if (m_commandSender.WriteMultipleRegisters(m_nodeAddress,
                   19, 1, recvData)
                   != CommandModbus.RESPONSE_CODE.SUCCESS)
                {
                    return;
                }
            }
            // レジスタを取得
            if (m_commandSender.ReadHoldingRegisters(m_nodeAddress,
               19, 1, out recvData)
               != CommandModbus.RESPONSE_CODE.SUCCESS)
            {
                return;
            }
            cmd.tokens = new string[1];
            // If the read returns no data, the event is still raised, with a null token.
            if (recvData != null)
            {
                if (Globals.ByteOrder == ByteOrder.Byte)
                {// バイトスワップ
                    SwapByte(recvData, 0, REGISTER_BYTES);
                }
                cmd.tokens[0] = BitConverter.ToUInt16(recvData, 0).ToString();
            }
            m_receiveCommand.RiseReceivedSlaveAddress(cmd);
        }

        public void SendInterval(string mode = null, int? interval = null, string unit = null)
        {
            // Maps mode strings to the number stored in register 21: the empty string is 0 and "h"
            // is 1.
            Dictionary<int, string> modeValues = new Dictionary<int, string>() { 
                { 0, "" },                  //[ms]
                { 1, "h" },                 //[h]
            };
            // Maps unit strings to the multiplier applied to interval before scaling.
            Dictionary<int, string> unitValues = new Dictionary<int, string>() { 
                { 1, "m" },
                { 1000, "" },               //[ms]
                { 60000, "M" },             //[min]
                { 3600000, "H" },           //[h]
                { 86400000, "D" },          //[day]
            };

            ushort[] values0 = null;
            // Nothing is written unless mode, interval and unit are all given; otherwise both
            // registers are only read.
            if ((mode != null) && (interval != null) && (unit != null))
            {
                // FirstOrDefault returns a default pair for a name it does not find, so an unknown
                // mode or unit becomes key 0.
                values0 = new ushort[1] { (ushort)modeValues.FirstOrDefault(c => c.Value == mode).Key };
            }

            int[] values1 = null;
            if ((mode != null) && (interval != null) && (unit != null))
            {
                // Example: interval 5, unit "M", mode "" gives 5*60000 = 300000, divided by 1000
                // to 300. Mode "h" with interval 2 and unit "H" gives 7200000/25 = 288000. The
                // product is int arithmetic, so an input such as 30 with "D" (2,592,000,000)
                // exceeds int.MaxValue.
                values1 = new int[1] { (int)interval * (int)unitValues.FirstOrDefault(c => c.Value == unit).Key };
                if (values0[0] == 0)
                {        //ms
                    values1[0] /= 1000; //s
                }
                else
                {            //h
                    values1[0] /= 25;
                }
            }

            // Registers 0–1, holding the int interval, are handled first. If that fails, the mode
            // in register 21 is neither written nor read.
            MsgCommand cmd1 = SetGetHoldingRegisters(0, 1, values1);
            if (cmd1 == null) return;
            MsgCommand cmd0 = SetGetHoldingRegisters(21, 1, values0);

            if ((cmd0 != null) && (cmd1 != null))
            {
                // The read-back values are parsed again, so the reported text is rebuilt from the
                // device's contents.
                values0 = new ushort[1] { UInt16.Parse(cmd0.tokens[0]) };
                values1 = new int[1] { Int32.Parse(cmd1.tokens[0]) };
                if (values0[0] == 0)
                {       //ms
                    // Mode 0 reports the register number as it is.
                    cmd0.tokens[0] = values1[0].ToString();
                }
                else
                {            //h
                    // Other modes undo the division by 25 and wrap the result as h…m, so 288000
                    // becomes "h7200000m".
                    cmd0.tokens[0] = string.Format("h{0}m", values1[0] * 25);
                }
                // The event carries cmd0, whose single token now holds the combined interval text.
                m_receiveCommand.RiseReceivedInterval(cmd0);
            }
        }
        public void SendVendSave()
        {
            MsgCommand cmd = new MsgCommand();
            // Coil 9 is set true. The event carries an empty MsgCommand whose tokens are never
            // assigned.
            CommandModbus.RESPONSE_CODE result = m_commandSender.WriteSingleCoil(m_nodeAddress, 9, true);
            if (result == CommandModbus.RESPONSE_CODE.SUCCESS)
            {
                m_receiveCommand.RiseReceivedVendSave(cmd);
            }
        }
        public void SendSaveUser()
        {
            MsgCommand cmd = new MsgCommand();
            // Coil 8, with the same empty-command event as SendVendSave.
            CommandModbus.RESPONSE_CODE result = m_commandSender.WriteSingleCoil(m_nodeAddress, 8, true);
            if (result == CommandModbus.RESPONSE_CODE.SUCCESS)
            {
                m_receiveCommand.RiseReceivedUserSave(cmd);
            }
        }

        public void SendStart(int? count = null)
        {
            short[] values = null;
            if (count != null)
            {
                // The count is narrowed to a 16-bit register value.
                values = new short[1] { (short)count };
            }
            // Register 1000 is written if a count is given, then read back before the start coil.
            // If that fails, coil 0 is never set.
            MsgCommand cmd = SetGetHoldingRegisters(1000, 1, values);
            if (cmd == null) return;
            CommandModbus.RESPONSE_CODE result = m_commandSender.WriteSingleCoil(m_nodeAddress, 0, true);
            if (result == CommandModbus.RESPONSE_CODE.SUCCESS)
            {
                // The event carries the count read back from register 1000.
                m_receiveCommand.RiseReceivedStart(cmd);
            }
        }
        public void SendStop()
        {
            // Coil 1. The response code is not checked and no event is raised.
            m_commandSender.WriteSingleCoil(m_nodeAddress, 1, true);
        }
        public void SendBitrate(int? bitrate = null)     //Baudrate[bps]/100：100でハイスピード100Kbps、96で9600bpsになる
        {
            ushort[] values = null;
            if (bitrate != null)
            {
                // The register holds bits per second divided by 100, so 9600 is stored as 96.
                // Integer division drops the remainder, so 9650 is also stored as 96.
                values = new ushort[1] { (ushort)(bitrate / 100) };
            }
            MsgCommand cmd = SetGetHoldingRegisters(20, 1, values);
            if (cmd != null)
            {
                // Appending "00" turns the stored figure back into bps, so a read-back of 96 is
                // reported as "9600".
                cmd.tokens[0] += "00";
                m_receiveCommand.RiseReceivedBitrate(cmd);
            }
        }


        public void SendSignalMode(string[] modes = null)
        {
            // Names for the values in registers 22–25, one register per entry.
            Dictionary<int, string> values = new Dictionary<int, string>() { 
                      { 0, "Interval" },		        //Interval Mode
                      { 1, "Read" },		//Controller read Mode
                      { 2, "Free" }		                //Free Mode
            };
            ushort[] values0 = null;
            if (modes != null)
            {
                // modes must hold at least four entries. Unknown names fall back to key 0,
                // "Interval".
                values0 = new ushort[4];
                for (int i = 0; i < 4; i++)
                {
                    values0[i] = (ushort)values.FirstOrDefault(c => c.Value == modes[i]).Key;
                }
            }
            MsgCommand cmd = SetGetHoldingRegisters(22, 4, values0);
            if (cmd != null)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (i >= cmd.tokens.Length) break;
                    // Numbers are mapped back to names. A number with no name becomes null,
                    // because the default pair's Value is null.
                    cmd.tokens[i] = values.FirstOrDefault(c => c.Key == Int32.Parse(cmd.tokens[i])).Value;
                }
                m_receiveCommand.RiseReceivedSignalMode(cmd);
            }
        }

        public void SendReset()
        {
            // Coil 7; like SendStop, the result is not checked and no event is raised.
            m_commandSender.WriteSingleCoil(m_nodeAddress, 7, true);
        }

        private bool SendGetData(int adrs_offset)
        {
            // Always reads eight input registers, four floats, from adrs_offset. The getters below
            // use offsets 0 to 80 in steps of 8, so each block starts right after the previous
            // one.
            MsgCommand cmd = GetInputRegisters(adrs_offset,
               4);
            if (cmd == null)
            {
                return false;
            }
            // Only a successful read raises the data event, and the returned bool tells the caller
            // whether it did.
            m_receiveCommand.RiseReceivedData(cmd);
            return true;
        }

        public bool SendGetInstData()
        { // 瞬時値の取得(主幹アプリ側へ送信指示要求)
            return SendGetData(0);
        }
        public bool SendGetAvrgData()
        { // 平均値の取得(主幹アプリ側へ送信指示要求)
            return SendGetData(8);
        }
        public bool SendGetMaxData()
        {// 最大値(測定間)の取得(主幹アプリ側へ送信指示要求)
            return SendGetData(16);
        }
        public bool SendGetMinData()
        { // 最小値(測定間)の取得(主幹アプリ側へ送信指示要求)
            return SendGetData(24);
        }
        public bool SendGetAbsMaxData()
        {// 絶対最大値の取得(主幹アプリ側へ送信指示要求)
            return SendGetData(32);
        }
        public bool SendGetAbsMinData()
        { // 絶対最小値の取得(主幹アプリ側へ送信指示要求)
            return SendGetData(40);
        }
        /// <summary>
        /// The _Last_ getters read the blocks at 48–87, after the six blocks at 0–47.
        /// </summary>
        public bool SendGetAvrg_Last_Data()
        {// 平均値(最終)の取得
         // (主幹アプリ側へ送信指示要求)
            return SendGetData(48);
        }
        public bool SendGetMax_Last_Data()
        {// 最大値(測定間(最終))の取得
         // (主幹アプリ側へ送信指示要求)
            return SendGetData(56);
        }
        public bool SendGetMin_Last_Data()
        { // 最小値(測定間(最終))の取得
          // (主幹アプリ側へ送信指示要求)
            return SendGetData(64);
        }
        public bool SendGetAbsMax_Last_Data()
        {// 絶対最大値(最終)の取得
         // (主幹アプリ側へ送信指示要求)
            return SendGetData(72);
        }
        public bool SendGetAbsMin_Last_Data()
        { // 絶対最小値(最終)の取得
          // (主幹アプリ側へ送信指示要求)
            return SendGetData(80);
        }
    }

}
