namespace AnalogScope
{
    // from controler to panel : reply
    // from panel to controller : command
    public class MsgCommand
    {
        /// <summary>
        /// Holds the leading '@' when present, because the parser keeps the start character.
        /// </summary>
        public string adrs = "";        // received from device only, ex@0x01
        public string cmd = "";
        /// <summary>
        /// Parameters are joined by ',' on the wire and split into tokens on receipt.
        /// </summary>
        public string @params = "";             // <= not include ','
        public byte[] buf = null;
        public string[] tokens = null;
    }
}
