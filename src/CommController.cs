/*
 * Runs Modbus request and reply exchanges over one DeviceSerialPort on a background thread, one
 * command at a time. Callers hand a CommandData to RequestCommand. The polling thread dequeues it,
 * sends its QueryBuffer, and reads and checks the reply in RTU or ASCII framing. The result is
 * then delivered in one of two ways. If the command carries a ResponseEvent, the code is written
 * back into the command and the event is set. Otherwise a ReceiveData is queued for GetReceiveData
 * to drain. Separate locks guard the command queue and the receive queue, and Terminate empties
 * both and stops the thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace AnalogScope {
    public class CommController {

		/// <summary>
		/// Selects ASCII framing when replies are parsed. It is a separate static field from
		/// CommandModbus.ModbusASCII, which decides how MakeWriteMultipleRegisters builds its
		/// query.
		/// </summary>
		public static bool ModbusASCII = false;

        /// <summary>
        /// Pause in milliseconds after each completed exchange, chosen from the baud rate in the
        /// constructor.
        /// </summary>
        private int m_MinimumDelaytime;

        private DeviceSerialPort m_DeviceSerialPort;

        private Thread m_Thread;
        /// <summary>
        /// Volatile so that the polling thread sees a stop request set by Terminate on another
        /// thread.
        /// </summary>
        private volatile bool m_RequestThreadStop;

        /// <summary>
        /// Pending commands in arrival order; access only under m_SyncCommandQueueObject.
        /// </summary>
        private Queue<CommandData> m_CommandQueue = new Queue<CommandData>();
        /// <summary>
        /// The command in flight, shared by sendRequestCommand and receiveResponse within one pass
        /// of the polling loop.
        /// </summary>
        private CommandData m_CommandData;

        private CommandModbus m_CommandModbus = new CommandModbus();

        /// <summary>
        /// Results for commands sent without a ResponseEvent; access only under
        /// m_SyncReceiveQueueObject.
        /// </summary>
        private Queue<ReceiveData> m_ReceiveQueue = new Queue<ReceiveData>();

        private readonly object m_SyncCommandQueueObject = new object();
        private readonly object m_SyncReceiveQueueObject = new object();

        public CommController(DeviceSerialPort port, List<byte> listNodeAddress) {
            m_DeviceSerialPort = port;

            //ポーリング待機時間の設定
            int baudrate = port.BaudRate;
            // Slower links get longer pauses. For example, 9600 baud gives 10 ms, 1200 baud gives
            // 30 ms, and anything below 1200 gives 60 ms.
            if(baudrate >= 230400) {
                m_MinimumDelaytime = 1;
            }else if(baudrate >= 115200) {
                m_MinimumDelaytime = 2;
            } else if(baudrate >= 57600) {
                m_MinimumDelaytime = 4;
            }else if(baudrate >= 38400) {
                m_MinimumDelaytime = 6;
            } else if (baudrate >= 19200) {
                m_MinimumDelaytime = 10;
            }else if (baudrate >= 9600) {
                m_MinimumDelaytime = 10;
            } else if (baudrate >= 4800) {
                m_MinimumDelaytime = 10;
            } else if (baudrate >= 2400) {
                m_MinimumDelaytime = 15;
            } else if (baudrate >= 1200) {
                m_MinimumDelaytime = 30;
            } else {
                m_MinimumDelaytime = 60;
            }

            // The list is used only for its count here. An empty list creates no polling thread,
            // so queued commands are not sent.
            if (listNodeAddress.Count > 0) {
                m_Thread = new Thread(pollingControl);
                m_Thread.Priority = ThreadPriority.AboveNormal;
                m_Thread.Start();
            }
        }

        /// <summary>
        /// Taken under the receive lock so the count is consistent with concurrent enqueues from
        /// the polling thread.
        /// </summary>
        public int ReceiveQueueCount {
            get {
                lock (m_SyncReceiveQueueObject) {
                    return m_ReceiveQueue.Count;
                }
            }
        }

        /// <summary>
        /// Sets the event of every pending command, so callers blocked in WaitOne return with
        /// Response unchanged (NONE when built by CommandSender). It then clears undelivered
        /// results and stops the thread.
        /// </summary>
        public void Terminate() {
            lock (m_SyncCommandQueueObject) {
                while (m_CommandQueue.Count > 0) {
                    CommandData data = m_CommandQueue.Dequeue();
                    if(data.ResponseEvent != null) {
                        data.ResponseEvent.Set();
                    }
                }
            }

            lock (m_SyncReceiveQueueObject) {
                m_ReceiveQueue.Clear();
            }

            // スレッドの停止待機
            if (m_Thread != null) {
                // Set before Join so the loop leaves at its next check. Join waits at most 1000 ms
                // before the thread is aborted.
                m_RequestThreadStop = true;
                // スレッドが停止するまで待機する
                m_Thread.Join(1000);
                // スレッドが停止しない場合、スレッドを強制終了する
                if (m_Thread.IsAlive) {
                    m_Thread.Abort();
                }
                // Clearing the reference makes a second Terminate call skip the stop logic.
                m_Thread = null;
            }
        }

        public void RequestCommand(CommandData data) {
            lock (m_SyncCommandQueueObject) {
                m_CommandQueue.Enqueue(data);
            }
        }

        /// <summary>
        /// Returns null when the queue is empty. Otherwise it returns the oldest result, so results
        /// come out in the order their commands completed.
        /// </summary>
        public ReceiveData GetReceiveData() {
			lock (m_SyncReceiveQueueObject) {
				if (m_ReceiveQueue.Count <= 0) {
					return null;
				}

				return m_ReceiveQueue.Dequeue();
			}
        }

        private void pollingControl() {
            try {
                // スレッドの完了待機
                while (!m_RequestThreadStop) {
                    // Resets the in-flight command each pass; it is replaced only if
                    // sendRequestCommand finds a queued command.
                    m_CommandData = new CommandData();
                    // The reply is read and the pause taken only when a command was actually sent.
                    // An empty queue makes the loop go round again immediately.
                    if (sendRequestCommand()) {
                        //指定したデバイスにポーリング
                        receiveResponse();
                        Thread.Sleep(m_MinimumDelaytime);
                    }
                }
                return;
            }
            catch(ThreadAbortException ) {
                return;
            }catch (System.Exception ) {
                // Any other exception is rethrown and ends the polling thread.
                throw;
            } finally {
            }
        }

        /// <summary>
        /// Dequeues under the lock but sends outside it, so callers can keep enqueuing while the
        /// port write runs. Returns false on an empty queue.
        /// </summary>
        private bool sendRequestCommand() {
            //送信コマンドのデータキューが空ならば終了する
            lock (m_SyncCommandQueueObject) {
                if (m_CommandQueue.Count <= 0) {
                    return false;
                }
                //送信コマンドのデータキューからコマンドデータを取得する
                m_CommandData = m_CommandQueue.Dequeue();
            }
            //リクエストを送信する
            m_DeviceSerialPort.Send(m_CommandData.QueryBuffer);

            return true;
        }


        /// <summary>
        /// Every path reports exactly one outcome for m_CommandData. That outcome is SUCCESS, a
        /// device exception code, ERROR_CRC, TIMEOUT or EXCEPTION. It is reported through the
        /// command's event or through the receive queue.
        /// </summary>
        private void receiveResponse() {
            ReceiveData receive_data = new ReceiveData();

            try {
                // Address 0 is the Modbus broadcast address, to which slaves send no reply. The
                // command is reported as SUCCESS without reading. With no event attached, nothing
                // is queued.
                if (m_CommandData.Address == 0) {
                    if (m_CommandData.ResponseEvent != null) {
                        m_CommandData.Response = CommandModbus.RESPONSE_CODE.SUCCESS;
                        m_CommandData.ResponseEvent.Set();
                    }
                    return;
                }

                


                if (ModbusASCII) {
                    List<byte> listByte = new List<byte>();

                    //レスポンス受信
                    char high = '\0';
                    char[] temp = new char[3];
                    bool valid = true;

                    int data;
                    while ((data = m_DeviceSerialPort.ReceiveByte()) != ':');
                    // Pairs hex characters into bytes until '\r'. For example, ":0103020005F5\r\n"
                    // yields 01 03 02 00 05 F5.
                    while((data = m_DeviceSerialPort.ReceiveByte()) != '\r') {
                        if (valid) {
                            high = (char)data;
                            valid = false;
                        } else {
                            temp[0] = high;
                            temp[1] = (char)data;
                            temp[2] = '\0';
                            // Convert.ToByte with base 16 throws FormatException on a non-hex
                            // pair, which the general catch reports as EXCEPTION.
                            listByte.Add(Convert.ToByte(new string(temp, 0, 2), 16));
                            valid = true;
                        }
                    }

                    // Consumes the '\n' that follows '\r' so it is not read as part of the next
                    // reply.
                    data = m_DeviceSerialPort.ReceiveByte();

                    // The whole frame, its LRC last, is already in listByte.
                    byte[] buffer = listByte.ToArray();

                    // 送信/受信データの一致チェック処理
                    if (!m_CommandModbus.CheckResponseMessage(m_CommandData.QueryBuffer, buffer)) {
                        // LRC照合
                        bool crcCheckFlag = m_CommandModbus.CheckResponseMessageLRC(buffer, (uint)buffer.Length);

                        // A function-code mismatch is treated as an exception reply. If the LRC
                        // holds, the code comes from byte 2; otherwise ERROR_CRC is reported.
                        if (m_CommandData.ResponseEvent != null) {
                            if (crcCheckFlag) {
                                m_CommandData.Response = m_CommandModbus.GetExceptionCode(buffer);
                            } else {
                                m_CommandData.Response = CommandModbus.RESPONSE_CODE.ERROR_CRC;
                            }
                            m_CommandData.ResponseEvent.Set();
                        } else {
                            if (crcCheckFlag) {
                                receive_data.Response = m_CommandModbus.GetExceptionCode(buffer);
                            } else {
                                receive_data.Response = CommandModbus.RESPONSE_CODE.ERROR_CRC;
                            }

                            lock (m_SyncReceiveQueueObject) {
                                m_ReceiveQueue.Enqueue(receive_data);
                            }
                        }
                        return;
                    }
                    
                    // For the example frame this is 2, taken from buffer[2]. The two data bytes 00
                    // 05 are copied from index 3.
                    uint byteCount = m_CommandModbus.GetDataByteCount(buffer);
                    receive_data.ByteCount = byteCount;

                    // LRC照合
                    if (!m_CommandModbus.CheckResponseMessageLRC(buffer, (uint)buffer.Length)) {
                        notifyResponse(receive_data, CommandModbus.RESPONSE_CODE.ERROR_CRC);
                        return;
                    }

                    // ResponseBuffer is filled before notifyResponse sets the event, so a woken
                    // caller sees the data.
                    m_CommandData.ResponseBuffer = new byte[receive_data.ByteCount];
                    Array.Copy(buffer, CommandModbus.RESPONSE_DATA_START_INDEX, m_CommandData.ResponseBuffer, 0, receive_data.ByteCount);
                    notifyResponse(receive_data, CommandModbus.RESPONSE_CODE.SUCCESS);
                } else {
                    // 255 bytes holds the 5-byte first read plus any byte count a one-byte count
                    // field can give.
                    byte[] buffer = new byte[255];

                    //Function field
                    m_DeviceSerialPort.Receive(buffer, 0, CommandModbus.RESPONSE_EXCEPTION_BYTE_LENGTH);

                    // 送信/受信データの一致チェック処理
                    if (!m_CommandModbus.CheckResponseMessage(m_CommandData.QueryBuffer, buffer)) {
                        // CRC照合
                        bool crcCheckFlag = m_CommandModbus.CheckResponseMessageCRC(buffer, CommandModbus.RESPONSE_EXCEPTION_BYTE_LENGTH);

                        // An exception reply echoes the function code with its high bit set, so it
                        // fails the match. Its CRC covers the first 3 of its 5 bytes.
                        if (m_CommandData.ResponseEvent != null) {
                            if (crcCheckFlag) {
                                m_CommandData.Response = m_CommandModbus.GetExceptionCode(buffer);
                            } else {
                                m_CommandData.Response = CommandModbus.RESPONSE_CODE.ERROR_CRC;
                            }
                            m_CommandData.ResponseEvent.Set();
                        } else {
                            if (crcCheckFlag) {
                                receive_data.Response = m_CommandModbus.GetExceptionCode(buffer);
                            } else {
                                receive_data.Response = CommandModbus.RESPONSE_CODE.ERROR_CRC;
                            }

                            lock (m_SyncReceiveQueueObject) {
                                m_ReceiveQueue.Enqueue(receive_data);
                            }
                        }
                        return;
                    }
                    
                    // For a read of two registers the count byte is 4. The frame is 3 header
                    // bytes, 4 data bytes and 2 CRC bytes, which is 9, and 5 + 4 further bytes
                    // completes it.
                    uint byteCount = m_CommandModbus.GetDataByteCount(buffer);
                    receive_data.ByteCount = byteCount;

                    // Data
                    m_DeviceSerialPort.Receive(buffer, CommandModbus.RESPONSE_EXCEPTION_BYTE_LENGTH, byteCount);

                    // CRC照合
                    if (!m_CommandModbus.CheckResponseMessageCRC(buffer, CommandModbus.RESPONSE_EXCEPTION_BYTE_LENGTH + byteCount)) {
                        notifyResponse(receive_data, CommandModbus.RESPONSE_CODE.ERROR_CRC);
                        return;
                    }

                    m_CommandData.ResponseBuffer = new byte[receive_data.ByteCount];
                    Array.Copy(buffer, CommandModbus.RESPONSE_DATA_START_INDEX, m_CommandData.ResponseBuffer, 0, receive_data.ByteCount);
                    notifyResponse(receive_data, CommandModbus.RESPONSE_CODE.SUCCESS);
                }
            }
            catch (TimeoutException) {
                // SerialPort.ReadByte throws TimeoutException when ReadTimeout passes with no
                // byte.
                if (m_CommandData.ResponseEvent != null) {
                    m_CommandData.Response = CommandModbus.RESPONSE_CODE.TIMEOUT;
                    m_CommandData.ResponseEvent.Set();
                } else {
                    receive_data.Response = CommandModbus.RESPONSE_CODE.TIMEOUT;
                    lock (m_SyncReceiveQueueObject) {
                        m_ReceiveQueue.Enqueue(receive_data);
                    }
                }
            }
            catch (Exception) {
                // Any other failure, such as a closed port or a bad hex pair, is reported as
                // EXCEPTION.
                notifyResponse(receive_data, CommandModbus.RESPONSE_CODE.EXCEPTION);
            }
        }

        /// <summary>
        /// Routes a result by whether the in-flight command has an event. A waiting caller gets the
        /// code in the command; otherwise the given ReceiveData is queued with the code.
        /// </summary>
        private void notifyResponse(ReceiveData data, CommandModbus.RESPONSE_CODE code) {
            //UIスレッドの場合、呼び出し元にResponseを通知する
            if (m_CommandData.ResponseEvent != null) {
                //return code
                m_CommandData.Response = code;
                m_CommandData.ResponseEvent.Set();
            }
            else {
                //return data
                data.Response = code;
                lock (m_SyncReceiveQueueObject) {
                    m_ReceiveQueue.Enqueue(data);
                }
            }
        }

        /// <summary>
        /// Fields are set by the caller before RequestCommand and by the polling thread afterwards.
        /// They are read safely only after ResponseEvent is signalled.
        /// </summary>
        public class CommandData {
            public byte Address;
            public CommandModbus.RESPONSE_CODE Response = CommandModbus.RESPONSE_CODE.NONE;
            /// <summary>
            /// Null means the result goes to the receive queue instead of being signalled.
            /// </summary>
            public AutoResetEvent ResponseEvent;
            public byte[] QueryBuffer;
            /// <summary>
            /// Set only on SUCCESS, with the data bytes that start at index 3 of the reply.
            /// </summary>
            public byte[] ResponseBuffer;
        }

        /// <summary>
        /// Carries only the result code and byte count; the reply bytes themselves stay in the
        /// CommandData.
        /// </summary>
        public class ReceiveData {
            public uint ByteCount;
            public CommandModbus.RESPONSE_CODE Response = CommandModbus.RESPONSE_CODE.NONE;
        }
	}
}
