using System;

namespace TickerPlant_NYMEX
{
    /// <summary>
    /// The NYMEX message type and code that the UI's real-time (Excel) keys name.
    /// </summary>
    public class CNYMEXConstants
    {
        /// <summary>
        /// Message type of the ticks: the touchline (1).
        /// </summary>
        public enum TerminalNYMEXMsgTypes
        {
            TICK_TYPE1 = 1
        }

        /// <summary>
        /// Message code that CUIFunctions.GetMsgCode writes into the keys.
        /// </summary>
        public enum TerminalNYMEXMsgCodes
        {
            TER_NYMEXMC_FUT_OI = 1
        }
    }
}
