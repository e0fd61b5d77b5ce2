/*
 * Holds the fixed values for the NSEL feed: byte lengths of text fields, count limits, error-log
 * file names and the numeric message and instrument codes. Every member is a compile-time constant
 * or enum value, so no state is kept and nothing needs to run first.
 */
namespace TickerPlant_NSEL
{
    public class CNSELConstants
    {
        // The exchange's name as the segment list names it (the quick watch's exchange box).
        public const string strNSELExchangeCode = "NSEL";
        /// <summary>
        /// 0x19 is 25. CNSELScripInfo copies each text field with one byte more than its like-named
        /// length here. For example, it copies 26 bytes of commodity group against 25, and 14 bytes
        /// of instrument code against 13.
        /// </summary>
        public const int INFOFEED_NSEL_COMMODITY_GROUP_LEN = 0x19;
        public const int INFOFEED_NSEL_DELIVERY_UNIT_LEN = 5;
        public const int INFOFEED_NSEL_INSTRUMENT_CODE_LEN = 13;
        public const int INFOFEED_NSEL_INSTRUMENT_DELETED = 0;
        public const int INFOFEED_NSEL_INSTRUMENT_DESCRIPTION_LEN = 0x19;
        public const int INFOFEED_NSEL_INSTRUMENT_INFO_LEN = 40;
        public const int INFOFEED_NSEL_INSTRUMENT_NAME_LEN = 6;
        public const int INFOFEED_NSEL_LAST_TRADED_TIME_LEN = 0x19;
        public const int INFOFEED_NSEL_MAX_BESTASK = 5;
        public const int INFOFEED_NSEL_MAX_BESTBID = 5;
        public const int INFOFEED_NSEL_MAX_FT_CODE_LINK_MASTER = 10;
        public const int INFOFEED_NSEL_MAX_MKT_STATISTICS_DETAIL = 10;
        public const int INFOFEED_NSEL_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_NSEL_OPTION_TYPE = 2;
        public const int INFOFEED_NSEL_PRICE_QUOTE_UNIT_LEN = 5;
        public const int INFOFEED_NSEL_RATE_UNIT_LEN = 20;
        public const int INFOFEED_NSEL_RESERVED1_LEN = 3;
        public const int INFOFEED_NSEL_RESERVED4_LEN = 12;
        public const int INFOFEED_NSEL_SESSION_REMARKS_LEN = 0x100;
        public const int INFOFEED_NSEL_SPECIFICATION_LEN = 100;
        public const int INFOFEED_NSEL_SYMBOL_LEN = 20;
        public const int INFOFEED_NSEL_TRADING_UNIT_LEN = 5;
        public const int INFOFEED_NSEL_UNDERLYING_COMMODITY_LEN = 10;
        /// <summary>
        /// These .cs names match the first argument given to CErrorLog.WriteLog. CNSELScripInfo
        /// writes the same text "NSELScripInfo.cs" as a literal rather than through this constant.
        /// </summary>
        public const string TERMINAL_FILE_NAME_NSELSCRIPINFO = "NSELScripInfo.cs";
        public const string TERMINAL_FILE_NAME_NSELSPOTDATAINFO = "NSELDataInfo.cs";
        public const string TERMINAL_FILE_NAME_NSELSPOTTOUCHLINE = "NSELTouchlineInfo.cs";
        public const string TICKERPLANT_INSTRUMENT_NSEL_SPOT = "Spot";

        public enum InfoFeedNSELDownLoadMessageTypes
        {
            /// <summary>
            /// Codes come in pairs: each DN_REQ value is even and its matching DN_INFO is one
            /// higher, as in 8900/8901, 8902/8903 and 8904/8905.
            /// </summary>
            INFOFEED_NSEL_SCRIP_MASTER_DN_REQ = 8900,
            INFOFEED_NSEL_SCRIP_MASTER_DN_INFO = 8901,
            INFOFEED_NSEL_FTCODE_LINK_MASTER_DN_REQ = 8902,
            INFOFEED_NSEL_FTCODE_LINK_MASTER_DN_INFO = 8903,
            INFOFEED_NSEL_MKT_STATISTICS_DN_REQ = 8904,
            INFOFEED_NSEL_MKT_STATISTICS_DN_INFO = 8905,
        }

        public enum InfoFeedNSELInstrumentTypes
        {
            INFOFEED_NSEL_SPOT_INST = 1,
        }

        public enum InfoFeedNSELMsgCode
        {
            /// <summary>
            /// Declared out of numeric order. The values run 1 to 4, with TOUCHLINE as 1 and
            /// NOMD_TOUCHLINE as 4, so anything that relies on order must use the values.
            /// </summary>
            INFOFEED_NSEL_MARKETSTATISTICS_MSG_CODE = 2,
            INFOFEED_NSEL_NOMD_TOUCHLINE_MSG_CODE = 4,
            INFOFEED_NSEL_SCRIP_MASTER_MSG_CODE = 3,
            INFOFEED_NSEL_TOUCHLINE_MSG_CODE = 1,
        }

        public enum TerminalNSELMsgTypes
        {
            TERMINAL_NSEL_TOUCHLINE_MSG_CODE = 1,
            /// <summary>
            /// LTP_ONLY is an alias with the same value 1 as TERMINAL_NSEL_TOUCHLINE_MSG_CODE. The
            /// two cannot be told apart at run time, and a switch cannot list both as cases.
            /// </summary>
            LTP_ONLY = TERMINAL_NSEL_TOUCHLINE_MSG_CODE
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalNSELMsgCodes
        {
            NSEL_SPOT_OI = 1
        }
    }
}
