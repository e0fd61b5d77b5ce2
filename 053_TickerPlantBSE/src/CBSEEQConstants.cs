using System;

namespace TickerPlant_BSE
{
    /// <summary>
    /// The BSE equity message types and codes that the UI's real-time (Excel) keys name.
    /// </summary>
    public class CBSEEQConstants
    {
        /// <summary>
        /// The EQ delivery report (031) asks for BSE equity as BSE_NORMAL: the equity instrument type (1).
        /// </summary>
        public enum BSEInstrumentType { BSE_NORMAL = 1 }

        /// <summary>
        /// Message types: the touchline (1), the index (2) and the ticker index line (4).
        /// </summary>
        public enum TerminalBSEMsgTypes
        {
            TICK = 1,
            INDEX = 2,
            TICKER_INDEX = 4
        }

        /// <summary>
        /// Message codes that CUIFunctions.GetMsgCode writes into the keys; one number each.
        /// </summary>
        public enum TerminalBSEMsgCodes
        {
            TER_BSEMC_TICK = 1,
            TER_BSEMC_EQ_TICKERINDEX = 2
        }
    }
}
