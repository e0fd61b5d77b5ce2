using System;

namespace TickerPlant_SGX
{
    /// <summary>
    /// The SGX message type and code that the UI's real-time (Excel) keys name.
    /// </summary>
    public class CSGXConstants
    {
        /// <summary>
        /// Message type of the ticks: the touchline (1).
        /// </summary>
        public enum TerminalSGXMsgTypes
        {
            TICK_TYPE1 = 1
        }

        /// <summary>
        /// Message code that CUIFunctions.GetMsgCode writes into the keys.
        /// </summary>
        public enum TerminalSGXMsgCodes
        {
            TER_SGXMC_FUT_OI = 1
        }
    }
}
