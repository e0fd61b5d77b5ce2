/*
 * Holds the fixed values for ICE market data: the exchange code, instrument names, field sizes,
 * instrument and session ids with their text labels, option type codes, file names and message
 * code enums. It keeps no state and runs nothing, so other code reads each value by name. Several
 * strings and numbers appear twice under different names, and each pair has to stay equal.
 */
using System;

namespace TickerPlant_ICE
{
    public class CICEConstants
    {
        // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
        // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
        public const string strICEExchangeCode = "ICE";
        // The quick watch's ICE instruments: the instrument names the ICE scrip stores key and look up by
        // (CICECommodityScripInfo: FUTURE, OPTION, SPREAD).
        public const string NSEFAOFUTInstrumentType = "FUTURE";
        public const string NSEFAOOPTInstrumentType = "OPTION";
        public const string FAOSprInsTyp = "SPREAD";
        /// <summary>
        /// The best bid/ask limit allows five price levels per side, and the option type length of
        /// 2 fits the two-letter codes below.
        /// </summary>
        public const int INFOFEED_ICE_FUTURES_SYMBOL_LEN = 20;
        public const int INFOFEED_ICE_FUTURES_OPTION_TYPE_LEN = 2;
        public const int INFOFEED_ICE_FUTURES_MAX_BEST_BID_ASK = 5;
        public const int INFOFEED_ICE_FUTURES_DISPLAY_SYMBOL_LEN = 50;
        public const int INFOFEED_ICE_FUTURES_DESCRIPTION_LEN = 100;
        public const int INFOFEED_ICE_FUTURES_SPREAD_MONTH_LEN = 25;

        public const String INFOFEED_ICE_INTRUMENT_F = "F";
        public const String INFOFEED_ICE_INTRUMENT_O = "O";

        public const int INFOFEED_ICE_INTRUMENT_ID_FUTURE = 1;
        public const int INFOFEED_ICE_INTRUMENT_ID_OPTION = 2;
        public const int INFOFEED_ICE_INTRUMENT_ID_SPREAD = 3;

        /// <summary>
        /// The numeric ids order the sessions as RTH = 1, ETH = 2, COMP = 3, while the labels below
        /// list ETH first, so pair ids and labels by name, not by position.
        /// </summary>
        public const int INFOFEED_ICE_SESSION_INDICATOR_RTH = 1;
        public const int INFOFEED_ICE_SESSION_INDICATOR_ETH = 2;
        public const int INFOFEED_ICE_SESSION_INDICATOR_COMP = 3;

        public const String INFOFEED_ICE_ETH = "ETH";
        public const String INFOFEED_ICE_RTH = "RTH";
        public const String INFOFEED_ICE_COMP = "COMP";

        /// <summary>
        /// Four two-letter codes, each exactly INFOFEED_ICE_FUTURES_OPTION_TYPE_LEN (2) characters
        /// long.
        /// </summary>
        public const String INFOFEED_ICE_OPTION_TYPE_CA = "CA";
        public const String INFOFEED_ICE_OPTION_TYPE_PA = "PA";
        public const String INFOFEED_ICE_OPTION_TYPE_CE = "CE";
        public const String INFOFEED_ICE_OPTION_TYPE_PE = "PE";

        public const String TERMINAL_FILE_NAME_ICESCRIPINFO = "ICEScripInfo.cs";
        public const String TERMINAL_FILE_NAME_ICEDATAINFO = "ICEDataInfo.cs";
        public const String TERMINAL_FILE_NAME_ICETOUCHLINEINFO = "ICETouchlineInfo.cs";
        public const String TERMINAL_FILE_NAME_ICEFuturesADDITIONLINFO = "ICEFuturesAdditionalInfo.cs";

        /// <summary>
        /// These strings equal the quick watch instrument constants above, so a string comparison
        /// between the two sets matches, for example "FUTURE" against NSEFAOFUTInstrumentType.
        /// </summary>
        public const String INFOFEED_ICE_INTRUMENT_FUTURE = "FUTURE";
        public const String INFOFEED_ICE_INTRUMENT_OPTION = "OPTION";
        public const String INFOFEED_ICE_INTRUMENT_SPREAD = "SPREAD";


        /// <summary>
        /// With one underscore between the two parts, a full exchange symbol is 3 + 1 + 6 = 10
        /// characters.
        /// </summary>
        public const int INFOFEED_ICE_EXCHANGESYMBOL_BEFORE_UNDERSCORE_LENGTH = 3;
        public const int INFOFEED_ICE_EXCHANGESYMBOL_AFTER_UNDERSCORE_LENGTH = 6;

        public enum InfoFeedICEFuturesMsgCode
        {
            /// <summary>
            /// These values match TerminalICEFuturesMsgCode one for one (1 to 6), so casting an int
            /// from one enum to the other keeps its meaning.
            /// </summary>
            INFOFEED_ICE_FUTURES_TOUCHLINE_MSG_CODE = 1,
            INFOFEED_ICE_FUTURES_MARKETSTATISTICS_MSG_CODE = 2,
            INFOFEED_ICE_FUTURES_INDEX_MSG_CODE = 3,
            INFOFEED_ICE_FUTURES_SCRIP_MASTER_MSG_CODE = 4,
            INFOFEED_ICE_FUTURES_SYMBOL_RESET_MSG_CODE = 5,
            INFOFEED_ICE_FUTURES_NOMD_TOUCHLINE_MSG_CODE = 6
        }

        public enum InfoFeedICEFuturesInstrumentTypes
        {
            INFOFEED_ICE_FUTURES_US_FX_IDX_INST = 1,
            INFOFEED_ICE_FUTURES_US_COMMODITY_INST = 2,
            INFOFEED_ICE_FUTURES_EUROPE_FX_IDX_INST = 3,
            INFOFEED_ICE_FUTURES_EUROPE_COMMODITY_INST = 4
        }

        public enum TerminalICEFuturesMsgCode
        {
            INFOFEED_ICE_FUTURES_TOUCHLINE_MSG_CODE = 1,
            INFOFEED_ICE_FUTURES_MARKETSTATISTICS_MSG_CODE = 2,
            INFOFEED_ICE_FUTURES_INDEX_MSG_CODE = 3,
            INFOFEED_ICE_FUTURES_SCRIP_MASTER_MSG_CODE = 4,
            INFOFEED_ICE_FUTURES_SYMBOL_RESET_MSG_CODE = 5,
            INFOFEED_ICE_FUTURES_NOMD_TOUCHLINE_MSG_CODE = 6
        }

        public enum InfoFeedICEFuturesAdditionalMsgCode
        {
            /// <summary>
            /// At 90035 this code lies far outside the 1 to 6 range above, so it cannot collide
            /// with those codes.
            /// </summary>
            INFOFEED_USER_ICE_FUTURES_ADDITIONAL_INFO_MSG_CODE = 90035
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum InfoFeedICEMsgCodes
        {
            /// <summary>
            /// These numbers overlap the futures message codes, so only the enum type tells a 1
            /// here from a touchline 1.
            /// </summary>
            ICE_QUOTE = 1,
            ICE_SPOT_QUOTE = 2,
            ICE_TENOR_QUOTE = 3,
            ICE_TENOR_SPOT_QUOTE = 4
        }
    }
}
