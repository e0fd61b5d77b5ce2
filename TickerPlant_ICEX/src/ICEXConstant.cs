/*
 * Collects the fixed sizes, limits and code values shared by the ICEX message records. These are
 * the buffer lengths that the records allocate as length + 1, the five-level depth limits, and
 * enums for instrument types and message codes.
 */
using TickerPlant_Common;

namespace TickerPlant_ICEX
{
   public class ICEXConstant
    {
        public const int INFOFEED_VERSION_LEN = 11;
        public const int INFOFEED_ICEX_UNIQUE_IDENTIFIER_LEN = 30;
        public const int INFOFEED_ICEX_SYMBOL_LEN = 30;
        /// <summary>
        /// Option type is the shortest buffer: the records allocate 2 + 1 = 3 bytes for it.
        /// </summary>
        public const int INFOFEED_ICEX_OPTION_TYPE = 2;
        public const int INFOFEED_ICEX_LAST_TRADED_TIME_LEN = 30;
        /// <summary>
        /// These two limits size the touchline depth arrays and bound the copy loops over them.
        /// </summary>
        public const int INFOFEED_ICEX_MAX_BESTBID = 5;
        public const int INFOFEED_ICEX_MAX_BESTASK = 5;
        public const int INFOFEED_ICEX_CONTRACT_CODE_LEN = 30;
        public const int INFOFEED_ICEX_CMDTY_GROUP_LEN = 30;
        public const int INFOFEED_ICEX_CONTRACT_DESC_LEN = 30;
        public const int INFOFEED_ICEX_QUOTATION_UNIT_LEN = 20;
        public const int INFOFEED_ICEX_TRADING_UNIT_LEN = 30;
        public const int INFOFEED_ICEX_AUCTION_SERIES_LEN = 30;
        public const int INFOFEED_MAX_NO_OF_SCRIP = 50;

        /// <summary>
        /// Implicit numbering gives the FAO member 1 and the spot member 2.
        /// </summary>
        public enum InfoFeedICEXInstrumentTypes
        {
            INFOFEED_ICEX_FAO_INST = 1,
            INFOFEED_ICEX_SPOT_INST,
        }

        /// <summary>
        /// Members count up from 100 in declaration order, so the heartbeat member is 111.
        /// </summary>
        public enum InfoFeedICEXFAOMsgCode
        {
            INFOFEED_ICEX_TOUCHLINE_MSG_CODE = 100,
            INFOFEED_ICEX_NOMD_TOUCHLINE_MSG_CODE,
            INFOFEED_ICEX_SCRIP_MASTER_MSG_CODE,
            INFOFEED_ICEX_MARKET_OPEN_MSG_CODE,
            INFOFEED_ICEX_MARKET_CLOSE_MSG_CODE,
            INFOFEED_ICEX_SECURITY_DESCPTR_ADDTION_MSG_CODE,
            INFOFEED_ICEX_SECURITY_DESCPTR_MODIFICATION_MSG_CODE,
            INFOFEED_ICEX_SECURITY_DESCPTR_DELETION_MSG_CODE,
            INFOFEED_ICEX_MARKET_STATISTICS_MSG_CODE,
            INFOFEED_ICEX_INDEX_INFORMATION_MSG_CODE,
            INFOFEED_ICEX_END_OF_THE_FEED_MSG_CODE,
            INFOFEED_ICEX_HEARTBEAT_SIGNAL_MSG_CODE,
        }

        /// <summary>
        /// Values run from 1000 through 1003 in declaration order.
        /// </summary>
        public enum TerminalICEXReqResMsgTypes
        {
            TERMINAL_USER_MCXSPOT_CNTRLBCAST_ADD_REQ = 1000,
            TERMINAL_USER_MCXSPOT_CNTRLBCAST_DEL_REQ,
            TERMINAL_USER_MCXFAO_CNTRLBCAST_ADD_REQ,
            TERMINAL_USER_MCXFAO_CNTRLBCAST_DEL_REQ
        }

        public enum TerminalICEXMsgTypes
        {
            /// <summary>
            /// Returned by the touchline record's GetMsgCode.
            /// </summary>
            TERMINAL_ICEX_TOUCHLINE_MSG_CODE =1
        }

        public enum TerminalICEXAdditionalMsgTypes
        {
            /// <summary>
            /// 90046 is the value GetMsgCode returns in both additional-info records.
            /// </summary>
            INFOFEED_USER_ICEX_FAO_ADDITIONAL_INFO_MSG_CODE = 90046,
            INFOFEED_USER_ICEX_SPOT_ADDITIONAL_INFO_MSG_CODE = 90047
        }

        public const string TERMINAL_FILE_NAME_ICEXDATAINFO = "ICEXDataInfo.cs";
        public const string TERMINAL_FILE_NAME_ICEXSCRIPINFO = "ICEXScripInfo.cs"; 
    }
}
