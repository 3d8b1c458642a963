/*
 * Builds Modbus request frames and checks the replies to them. The static Make methods lay out
 * address, function code and big-endian fields, then append a trailer. MakeWriteMultipleRegisters
 * emits ASCII text with an LRC when ModbusASCII is set. The other builders always append an RTU
 * CRC. The instance methods are used by CommController on a received frame: they compare function
 * codes, verify CRC or LRC, and read the data byte count and exception code from fixed offsets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AnalogScope {
    public class CommandModbus {

        /// <summary>
        /// Read only by MakeWriteMultipleRegisters; the read and coil builders ignore it.
        /// </summary>
        public static bool ModbusASCII = false;

        //レスポンス例外コード
        public const uint RESPONSE_EXCEPTION_BYTE_LENGTH = 5;   //スレーブ側エラーレスポンスの場合のバイト長

        /// <summary>
        /// An exception reply carries its code in byte 2, right after address and function code.
        /// </summary>
        private const uint RESPONSE_EXCEPTION_CODE_INDEX = 2;   //スレーブ側エラーレスポンスのインデックス
        private const uint RESPONSE_FUNCTION_CODE_INDEX = 1;    //スレーブ側ファンクションコードのインデックス
        private const uint RESPONSE_DATABYTE_LENGTH_INDEX = 2;  //スレーブ側データバイト長のインデックス
        /// <summary>
        /// Data in read replies starts after address, function code and count byte.
        /// </summary>
        public const uint RESPONSE_DATA_START_INDEX = 3;      //スレーブ側レスポンスデータの格納先頭のインデックス

        public const byte STATUS_MONITOR_BITMASK = 0xFF;
        public const byte STATUS_TRANSFER_BITMASK = 0x4F;

        /// <summary>
        /// レスポンスレターコード
        /// </summary>
        public enum RESPONSE_CODE : byte {
            UNKNOWN = 0,
            ILLEGAL_FUNCTION = 0x01,
            ILLEGAL_DATA_ADDRESS = 0x02,
            ILLEGAL_DATA_VALUE = 0x03,
            SLAVE_DEVICE_FAILURE = 0x04,
            /// <summary>
            /// Values from 0x01 to 0x04 are copied straight from a device exception reply. The
            /// values from 0xFA upward are produced locally by CommController.
            /// </summary>
            ERROR_RECEIVE_DATA = 0xFA,
            ERROR_CRC = 0xFB,
            TIMEOUT = 0xFC,
            EXCEPTION = 0xFD,
            SUCCESS = 0xFE,
            NONE = 0xFF,
        }

        /// <summary>
        /// モドバスの使用プロトコルコード
        /// </summary>
        private enum FUNCTION_CODE : byte {
            /// <summary>
            /// Standard Modbus function code numbers, compared against byte 1 of replies.
            /// </summary>
            READ_DISCRETE_INPUTS = 2,   //接点 ビット操作の命令です
            READ_HOLDING_REGISTERS = 3, //ワード操作の命令です
            READ_INPUT_REGISTERS = 4,   //ワード操作の命令です
            WRITE_SINGLE_COIL = 5,      //ビット操作の命令です
            WRITE_MULTIPLE_REGISTERS = 16,//ワード操作の命令です
        }


        /// <summary>
        /// コマンドクエリファクトリ
        /// </summary>
        /// <param name="address"></param>
        /// <param name="offset"></param>
        /// <param name="length"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] MakeWriteMultipleRegisters(int address, int offset, int length, byte[] data) {
            // Convert.ToByte throws OverflowException when data holds more than 255 bytes.
            byte byteCount = Convert.ToByte(data.Length);
            //アドレス(1) + ファンクションコード(1) + アドレス(2) + レジスタ幅(2) + データバイト長(1) + データ(n) + CRC(2) 
            byte[] buffer = new byte[1 + 1 + 2 + 2 + 1 + byteCount + 2];

            //アドレス
            buffer[0] = (byte)address;
            //ファンクションコード
            buffer[1] = (byte)FUNCTION_CODE.WRITE_MULTIPLE_REGISTERS;

            //対象アドレス
            byte[] bytes = BitConverter.GetBytes((ushort)offset);
            // Reversing the little-endian BitConverter bytes puts the high byte first. For
            // example, an offset of 0x1234 gives 0x12 then 0x34.
            Array.Reverse(bytes);
            buffer[2] = bytes[0];
            buffer[3] = bytes[1];

            //データフィールド(レジスタ数)
            bytes = BitConverter.GetBytes((ushort)length);
            Array.Reverse(bytes);
            buffer[4] = bytes[0];
            buffer[5] = bytes[1];

            //データバイト数
            buffer[6] = (byte)(length * 2); //length(word) * 2 = number of bytes(byte)

            //送信データ
            data.CopyTo(buffer, 7);

            // The frame length without the check field. For example, length 2 gives 11, with the
            // CRC then written at indices 11 and 12.
            uint frameSize = (uint)(1 + 1 + 2 + 2 + 1 + length * 2);

            // ASCII output is ':' followed by each frame byte as two uppercase hex digits, then
            // the LRC as hex, then CRLF.
            if (ModbusASCII) {
                StringBuilder sb = new StringBuilder();
                sb.Append(':');
                for (int i = 0; i < frameSize; i++) {
                    sb.AppendFormat("{0:X02}", buffer[i]);
                }

                int lrc = modbusASCII_LRC(buffer, frameSize);
                sb.AppendFormat("{0:X02}\r\n", lrc);
                return Encoding.ASCII.GetBytes(sb.ToString());
            }
            else {
                //CRCの付与
                byte[] byte_crc = BitConverter.GetBytes(modbusRTU_CRC(buffer, frameSize));
                buffer[frameSize] = byte_crc[0];
                ++frameSize;
                buffer[frameSize] = byte_crc[1];
            }

            return buffer;
        }

        public static byte[] MakeReadHoldingRegisters(int address, int offset, int length) {
            // An 8-byte frame: address, function, two offset bytes, two count bytes and two CRC
            // bytes.
            byte[] buffer = new byte[8];

            //アドレス
            buffer[0] = (byte)address;
            //ファンクションコード
            buffer[1] = (byte)FUNCTION_CODE.READ_HOLDING_REGISTERS;

            //対象アドレス
            byte[] bytes = BitConverter.GetBytes((ushort)offset);
            Array.Reverse(bytes);
            buffer[2] = bytes[0];
            buffer[3] = bytes[1];

            //データフィールド(レジスタ数)
            bytes = BitConverter.GetBytes((ushort)length);
            Array.Reverse(bytes);
            buffer[4] = bytes[0];
            buffer[5] = bytes[1];


            //CRCの付与
            byte[] byte_crc = BitConverter.GetBytes(modbusRTU_CRC(buffer, 6));
            buffer[6] = byte_crc[0];
            buffer[7] = byte_crc[1];

            return buffer;
        }

        public static byte[] MakeReadInputRegisters(int address, int offset, int length) {
            byte[] buffer = new byte[8];

            //アドレス
            buffer[0] = (byte)address;
            //ファンクションコード
            buffer[1] = (byte)FUNCTION_CODE.READ_INPUT_REGISTERS;

            //対象アドレス
            byte[] bytes = BitConverter.GetBytes((ushort)offset);
			// Taking index 1 then index 0 gives the same high-byte-first order as Array.Reverse on
			// a little-endian host.
			buffer[2] = bytes[1];
			buffer[3] = bytes[0];
            //データフィールド(レジスタ数)
            bytes = BitConverter.GetBytes((ushort)length);
			buffer[4] = bytes[1];
			buffer[5] = bytes[0];

            //CRCの付与
            byte[] byte_crc = BitConverter.GetBytes(modbusRTU_CRC(buffer, 6));
            buffer[6] = byte_crc[0];
            buffer[7] = byte_crc[1];
            return buffer;
        }

        public static byte[] MakeWriteSingleCoil(int address, int offset, bool data) {
            byte[] buffer = new byte[8];

            //アドレス
            buffer[0] = (byte)address;
            //ファンクションコード
            buffer[1] = (byte)FUNCTION_CODE.WRITE_SINGLE_COIL;

            //対象アドレス
            byte[] bytes = BitConverter.GetBytes((ushort)offset);
            buffer[2] = bytes[1];
            buffer[3] = bytes[0];

            //データ
            byte force = data ? (byte)0xff : (byte)0x00; //dataフィールドは、0xff00 ON 0x0000 OFF
            // True writes 0xFF00, which Modbus defines as ON; false writes 0x0000.
            buffer[4] = force;
            buffer[5] = 0;

            //CRCの付与
            byte[] byte_crc = BitConverter.GetBytes(modbusRTU_CRC(buffer, 6));
            buffer[6] = byte_crc[0];
            buffer[7] = byte_crc[1];

            return buffer;
        }

        /// <summary>
        /// クエリとレスポンスのファンクションコード一致チェック処理
        /// </summary>
        /// <param name="query">送信バッファ</param>
        /// <param name="buffer">受信バッファ</param>
        /// <returns>レスポンスメッセージ異常判定</returns>
        public bool CheckResponseMessage(byte[] query, byte[] buffer) {
            // Only byte 1 is compared, so an exception reply, whose function code has the high bit
            // set, makes this return false.
            if (query[RESPONSE_FUNCTION_CODE_INDEX] != buffer[RESPONSE_FUNCTION_CODE_INDEX]) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// CRCチェック
        /// </summary>
        /// <param name="buffer">受信バッファ</param>
        /// <param name="length">受信データ長</param>
        /// <returns>パケット異常判定</returns>
        public bool CheckResponseMessageCRC(byte[] buffer, uint length) {
            // レスポンスメッセージからCRCを取得
            ushort target = BitConverter.ToUInt16(buffer, Convert.ToInt32(length - 2));

            // CRC計算を行い照合する
            ushort crc_sum = modbusRTU_CRC(buffer, length - 2);
            if (target != crc_sum) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// LRCチェック (ASCII)
        /// </summary>
        /// <param name="buffer">受信バッファ</param>
        /// <param name="length">受信データ長</param>
        /// <returns>パケット異常判定</returns>
        public bool CheckResponseMessageLRC(byte[] buffer, uint length) {
            // The last byte is the LRC of all the bytes before it.
            return modbusASCII_LRC(buffer, length - 1) == buffer[length - 1];
        }

        /// <summary>
        /// Gives how many bytes follow the 3-byte header before the CRC. A write reply echoes 4
        /// bytes of address and value, of which 3 are in the count.
        /// </summary>
        public uint GetDataByteCount(byte[] buffer) {
            FUNCTION_CODE funcCode = (FUNCTION_CODE)buffer[RESPONSE_FUNCTION_CODE_INDEX];
            if (funcCode == FUNCTION_CODE.WRITE_SINGLE_COIL ||
                funcCode == FUNCTION_CODE.WRITE_MULTIPLE_REGISTERS) {
                //Slaveがレスポンスに含めるデータバイト数は、アドレス２バイトと、ファンクションコード１バイトで３バイトが固定になる
                return 3;
            }
            // For reads, the device's own count byte at index 2 is used.
            return buffer[RESPONSE_DATABYTE_LENGTH_INDEX];
        }

        public RESPONSE_CODE GetExceptionCode(byte[] buffer) {
            return (RESPONSE_CODE)buffer[RESPONSE_EXCEPTION_CODE_INDEX];
        }
        //--------------------------------------------------------------------------------------------
        //|	CRC-16（リダンダンシ・チェック）算出 (RTU)
        //|-------------------------------------------------------------------------------------------
        //|	dat		<<算出データの先頭アドレス>>
        //|	len		<<算出データの個数>>
        //|	戻り値	<<16bRTU.CRC-16チェックサム>>
        //+-------------------------------------------------------------------------------------------
        private static ushort modbusRTU_CRC(byte[] buffer, uint length) {
            // Standard Modbus CRC-16: start at 0xFFFF, XOR in each byte, then shift right 8 times,
            // applying the reflected polynomial 0xA001 whenever the low bit was 1.
            ushort sum = 0xffff;
            for (int i = 0; i < length; i++) {
                sum ^= Convert.ToUInt16(buffer[i]);
                for (int j = 8; j > 0; j--) {
                    if ((sum & 1) != 0) {
                        sum >>= 1;
                        sum ^= 0xa001;
                    }
                    else {
                        sum >>= 1;
                    }
                }
            }
            return (sum);
        }

        //--------------------------------------------------------------------------------------------
        //|	LRC-16（リダンダンシ・チェック）算出 (ASCII)
        //|-------------------------------------------------------------------------------------------
        //|	dat		<<算出データの先頭アドレス>>
        //|	len		<<算出データの個数>>
        //|	戻り値	<<LRC>>
        //+-------------------------------------------------------------------------------------------
        private static int modbusASCII_LRC(byte[] buffer, uint length) {
            // The Modbus LRC is the two's complement of the 8-bit sum of the bytes.
            int llrc = 0;

            for (int i = 0; i < length; i++) {
                llrc += buffer[i];
            }

            llrc = llrc & 0xff;
            llrc = llrc * -1;
            // Negating then masking gives 256 minus the sum, or 0 when the sum is 0. For example,
            // a sum of 0x06 gives 0xFA.
            llrc = llrc & 0xff;

            return llrc;
        }

    }
}
