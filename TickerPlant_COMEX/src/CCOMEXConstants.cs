using System;
namespace TickerPlant_COMEX
{
    /// <summary>
    /// Shared constants for the COMEX segment: field lengths, message codes, session and option
    /// codes, and the terminal-side message type enums.
    /// </summary>
    public class CCOMEXConstants
    {
        //
        // Field sizes
        //
        public const int INFOFEED_COMEX_SYMBOL_LEN = 20;
        /// <summary>
        /// Byte arrays sized from these lengths get one extra byte, so the option type buffer is
        /// three bytes long.
        /// </summary>
        public const int INFOFEED_COMEX_OPTION_TYPE_LEN = 2;
        public const int INFOFEED_COMEX_SETTLEDATELAST_LEN = 25;
        public const int INFOFEED_COMEX_QUOTEDATE_LEN = 25;
        public const int INFOFEED_COMEX_QUOTETIME_LEN = 25;
        /// <summary>
        /// Inbound feed message codes; the terminal-side codes in TerminalCOMEXMsgTypes are
        /// separate and far smaller, so the two sets must not be mixed.
        /// </summary>
        public const int INFOFEED_COMEX_TOUCHLINE_MSG_CODE = 2000;
        public const int INFOFEED_COMEX_INDEX_MSG_CODE = 2010;
        public const int INFOFEED_COMEX_NOMD_TOUCHLINE_MSG_CODE = 2003;

        //
        //Session Indicators
        //
        public const string INFOFEED_COMEX_SESSION_INDICATOR_ETH = "ETH";
        public const string INFOFEED_COMEX_SESSION_INDICATOR_RTH = "RTH";

        //
        //Option Type
        //
        public const string INFOFEED_COMEX_OPTION_TYPE_PA = "PA";
        public const string INFOFEED_COMEX_OPTION_TYPE_CA = "CA";

        //
        //Instrument type
        //
        public const string INFOFEED_COMEX_INTRUMENT_FUTURE = "FUTURE";
        public const string INFOFEED_COMEX_INTRUMENT_OPTION = "OPTION";
        public const string INFOFEED_COMEX_INTRUMENT_F = "F";
        public const string INFOFEED_COMEX_INTRUMENT_O = "O";

        //
        //Terminal file name
        //
        public const string TERMINAL_FILE_NAME_COMEXTOUCHLINEINFO = "COMEXTouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_COMEXSCRIPINFO = "COMEXScripInfo.cs";
        public const string TERMINAL_FILE_NAME_COMEXDATAINFO = "COMEXDataInfo.cs";
        public const string TERMINAL_FILE_NAME_COMEXADDITIONAL = "COMEXAdditionalInfo.cs";
        public const string TERMINAL_PRIMARY_SYMBOL = "GOLD GC";

        //
        //Max Best Bid/Ask for COMEX
        //
        public const int INFOFEED_COMEX_MAX_BEST_BID_ASK = 10;

        //
        //InfoFeed COMEX Instument
        //
        public enum COMEXInstrument
        {
            INFOFEED_COMEX_FUTURE_INST = 1,
            INFOFEED_COMEX_OPTION_INST = 2
        };

        //
        //InfoFeed COMEX Instrument Types
        //
        public enum InfoFeedCOMEXInstrumentTypes
        {
            INFOFEED_COMEX_FAO_INST = 1
        };

        //
        // Data Converter => Tickerplant InfoFeed COMEX Session Indicators
        //
        public enum InfoFeedCOMEXSessionIndicators
        {
            /// <summary>
            /// These numeric session values are distinct from the "RTH"/"ETH" strings above; RTH is
            /// 1 and ETH is 2 here.
            /// </summary>
            INFOFEED_COMEX_SESSION_INDICATOR_RTH = 1,
            INFOFEED_COMEX_SESSION_INDICATOR_ETH = 2
        };

        //
        // Tickerplant => Terminal COMEX Message Types
        //
        public enum TerminalCOMEXMsgTypes
        {
            TERMINAL_COMEX_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_COMEX_INDEX_MSG_CODE = 2,
            TICK_TYPE1 = TERMINAL_COMEX_TOUCHLINE_MSG_CODE
        };

        //
        // Tickerplant => Terminal COMEX Request Response Message Types
        //
        public enum TerminalCOMEXReqResMsgTypes
        {
            // Control Broadcast
            TERMINAL_USER_COMEX_CNTRLBCAST_ADD_REQ = 1000,
            TERMINAL_USER_COMEX_CNTRLBCAST_DEL_REQ = 1001
        };

        //
        // Tickerplant => Terminal COMEX Additional Msg Types
        //
        public enum TerminalCOMEXAdditionalMsgTypes
        {
            /// <summary>
            /// This code is stamped into every header built by ConvertStructToClassInfo, whatever
            /// message code the inbound header carried.
            /// </summary>
            INFOFEED_USER_COMEX_FAO_ADDITIONAL_INFO_MSG_CODE = 90029,
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalCOMEXMsgCodes
        {
            TER_COMEXMC_FUT_OI = 1
        }
    }
}
