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
        // EQUITY and BSE_EQ_INSTRUMENT: the EQ pivot point report's and the stock trend's (031) names for the same equity (1).
        public enum BSEInstrumentType { BSE_NORMAL = 1, EQUITY = BSE_NORMAL, BSE_EQ_INSTRUMENT = BSE_NORMAL }

        /// <summary>
        /// Message types: the touchline (1), the index (2) and the ticker index line (4).
        /// </summary>
        public enum TerminalBSEMsgTypes
        {
            TICK = 1,
            INDEX = 2,
            TICKER_INDEX = 4,
            // the event (VAS) message codes the portfolio market eye (031 CFrmProfileBasedMarketEye) switches on; the numbers of
            // TickerPlant_Global's CGlobalConstants.TerminalVASMessageTypes, which its event requests send
            TICKERPLANT_BSE_TOUCHLINE = TICK,
            TICKERPLANT_BSE_UPSIDE_GAP = 2,
            TICKERPLANT_BSE_DOWNSIDE_GAP = 3,
            TICKERPLANT_BSE_DAY_HIGH = 4,
            TICKERPLANT_BSE_DAY_LOW = 5,
            TICKERPLANT_BSE_WEEK52_HIGH = 6,
            TICKERPLANT_BSE_WEEK52_LOW = 7,
            TICKERPLANT_BSE_VOLUME_CROSS_OVER = 14,
            TICKERPLANT_BSE_WEEK_HIGH = 37,
            TICKERPLANT_BSE_WEEK_LOW = 38,
            TICKERPLANT_BSE_MONTH_HIGH = 39,
            TICKERPLANT_BSE_MONTH_LOW = 40,
            TICKERPLANT_BSE_WEEK_VOLUME_CROSS_OVER = 41,
            TICKERPLANT_BSE_NEAR_WEEK52_HIGH = 42,
            TICKERPLANT_BSE_NEAR_WEEK52_LOW = 43,
            TICKERPLANT_BSE_LIFE_TIME_HIGH = 46,
            TICKERPLANT_BSE_LIFE_TIME_LOW = 47,
            TICKERPLANT_BSE_INDEX_UPSIDE_GAP = 19,
            TICKERPLANT_BSE_INDEX_DOWNSIDE_GAP = 20,
            TICKERPLANT_BSE_INDEX_DAY_HIGH = 21,
            TICKERPLANT_BSE_INDEX_DAY_LOW = 22,
            TICKERPLANT_BSE_INDEX_WEEK52_HIGH = 23,
            TICKERPLANT_BSE_INDEX_WEEK52_LOW = 24,
            TICKERPLANT_BSE_INDEX_NEAR_WEEK52_HIGH = 44,
            TICKERPLANT_BSE_INDEX_NEAR_WEEK52_LOW = 45,
            TICKERPLANT_BSE_INDEX_LIFE_TIME_HIGH = 48,
            TICKERPLANT_BSE_INDEX_LIFE_TIME_LOW = 49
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
