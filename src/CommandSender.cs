/*
 * Offers blocking Modbus calls on top of a CommController. Each method builds a query with
 * CommandModbus and attaches a fresh AutoResetEvent. It then enqueues the command and waits until
 * the polling thread signals a result. The register methods first shift the offset by fixed
 * amounts depending on the global Endian and ByteOrder settings.
 */
namespace AnalogScope {
    public class CommandSender {
        private CommController m_CommController;
        public CommandSender() {
        }

        /// <summary>
        /// Must be set before any call; while it is null every method returns NONE without sending.
        /// </summary>
        public CommController CommController {
            get { return m_CommController; }
            set { m_CommController = value; }
        }

        /// <summary>
        /// Returns the code that the polling thread stored before signalling. That code is SUCCESS,
        /// a device exception code, ERROR_CRC, TIMEOUT or EXCEPTION.
        /// </summary>
        public CommandModbus.RESPONSE_CODE WriteMultipleRegisters(int nodeAddress, int offset, int length, byte[] data) {
            if (m_CommController == null) {
                return CommandModbus.RESPONSE_CODE.NONE;
            }

            // The two shifts add up. For example, offset 100 with non-big-endian order and a
            // non-Byte byte order is sent as 7100.
            if(Globals.Endian != Endian.BigEndian) {
                offset += 5000;
            }
            if (Globals.ByteOrder != ByteOrder.Byte) {
                offset += 2000;
            }

            CommController.CommandData data_command = new CommController.CommandData();
            data_command.Address = (byte)nodeAddress;
            data_command.QueryBuffer = CommandModbus.MakeWriteMultipleRegisters(nodeAddress, offset, length, data);
            // The attached event makes CommController report back through this command instead of
            // its receive queue.
            data_command.ResponseEvent = new System.Threading.AutoResetEvent(false);
            data_command.Response = CommandModbus.RESPONSE_CODE.NONE;

            m_CommController.RequestCommand(data_command);
            // Blocks with no time limit until receiveResponse or Terminate sets the event.
            data_command.ResponseEvent.WaitOne();
            // Closed only after the wait, once the polling thread has signalled.
            data_command.ResponseEvent.Close();

            return data_command.Response;
        }

        /// <summary>
        /// On any result other than SUCCESS, data is the command's unfilled ResponseBuffer, which
        /// is null.
        /// </summary>
        public CommandModbus.RESPONSE_CODE ReadHoldingRegisters(int nodeAddress, int offset, int length, out byte[] data) {
            if (m_CommController == null) {
                data = null;
                return CommandModbus.RESPONSE_CODE.NONE;
            }

            if (Globals.Endian != Endian.BigEndian) {
                offset += 5000;
            }
            if (Globals.ByteOrder != ByteOrder.Byte) {
                offset += 2000;
            }

            CommController.CommandData data_command = new CommController.CommandData();
            data_command.Address = (byte)nodeAddress;
            data_command.QueryBuffer = CommandModbus.MakeReadHoldingRegisters(nodeAddress, offset, length);
            data_command.ResponseEvent = new System.Threading.AutoResetEvent(false);
            data_command.Response = CommandModbus.RESPONSE_CODE.NONE;

            m_CommController.RequestCommand(data_command);
            data_command.ResponseEvent.WaitOne();
            data_command.ResponseEvent.Close();
            // Read only after the event, because the polling thread fills ResponseBuffer before it
            // signals.
            data = data_command.ResponseBuffer;

            return data_command.Response;
        }

		/// <summary>
		/// Same flow as ReadHoldingRegisters, with a function 4 query.
		/// </summary>
		public CommandModbus.RESPONSE_CODE ReadInputRegisters(int nodeAddress, int offset, int length, out byte[] data) {
			if (m_CommController == null) {
				data = null;
				return CommandModbus.RESPONSE_CODE.NONE;
			}
			
			if (Globals.Endian != Endian.BigEndian) {
				offset += 5000;
			}
			if (Globals.ByteOrder != ByteOrder.Byte) {
				offset += 2000;
			}
			
			CommController.CommandData data_command = new CommController.CommandData();
			data_command.Address = (byte)nodeAddress;
			data_command.QueryBuffer = CommandModbus.MakeReadInputRegisters(nodeAddress, offset, length);
			data_command.ResponseEvent = new System.Threading.AutoResetEvent(false);
			data_command.Response = CommandModbus.RESPONSE_CODE.NONE;
			
			m_CommController.RequestCommand(data_command);
			data_command.ResponseEvent.WaitOne();
			data_command.ResponseEvent.Close();
			data = data_command.ResponseBuffer;
			
			return data_command.Response;
		}

        /// <summary>
        /// Unlike the register methods, the offset is sent unshifted.
        /// </summary>
        public CommandModbus.RESPONSE_CODE WriteSingleCoil(int nodeAddress, int offset, bool data) {
            if (m_CommController == null) {
                return CommandModbus.RESPONSE_CODE.NONE;
            }

            CommController.CommandData data_command = new CommController.CommandData();
            data_command.Address = (byte)nodeAddress;
            data_command.QueryBuffer = CommandModbus.MakeWriteSingleCoil(nodeAddress, offset, data);
            data_command.ResponseEvent = new System.Threading.AutoResetEvent(false);
            data_command.Response = CommandModbus.RESPONSE_CODE.NONE;

            m_CommController.RequestCommand(data_command);
            data_command.ResponseEvent.WaitOne();
            data_command.ResponseEvent.Close();

            return data_command.Response;
        }
    }
}
