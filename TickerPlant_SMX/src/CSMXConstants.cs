/*
 * Holds the SMX feed's shared constants: the exchange and instrument-type texts, the message-code
 * enums, the download message numbers, fixed field lengths and counts, and file-name strings. None
 * of it has state or behaviour. The FAO tables in this namespace put INFOFEED_SMX_FAO_INST into
 * every key they build. ConvertStructToClassInfo stamps the FAO additional-info message code into
 * each header it fills.
 */
namespace TickerPlant_SMX
{
    public class CSMXConstants
    {
        // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
        // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
        public const string strSMXExchangeCode = "SMX";
        // The quick watch's SMX instrument types (the texts its expiry lookup switches on).
        public const string strSMXInsTypeFuture = "FUTURE";
        public const string strSMXInsTypeOption = "OPTION";
        public const string strSMXInsTypeSpread = "SPREAD";
        public const string strSMXInsTypeSpot = "SPOT";
        /// <summary>
        /// Terminal-side message codes. They share the numbers 1 to 6, in the same order, with
        /// InfoFeedSMXMsgCode.
        /// </summary>
        public enum TerminalSMXMsgCode
        {
            TERMINAL_SMX_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_SMX_NOMD_TOUCHLINE_MSG_CODE = 2,
            TERMINAL_SMX_INDEX_MSG_CODE = 3,
            TERMINAL_SMX_MARKETSTATISTICS_MSG_CODE = 4,
            TERMINAL_SMX_SCRIP_MASTER_MSG_CODE = 5,
            TERMINAL_SMX_INDEX_MASTER_MSG_CODE = 6,
        };

        public enum InfoFeedSMXMsgCode
        {
            INFOFEED_SMX_TOUCHLINE_MSG_CODE = 1,
            INFOFEED_SMX_NOMD_TOUCHLINE_MSG_CODE = 2,
            INFOFEED_SMX_INDEX_MSG_CODE = 3,
            INFOFEED_SMX_MARKETSTATISTICS_MSG_CODE = 4,
            INFOFEED_SMX_SCRIP_MASTER_MSG_CODE = 5,
            INFOFEED_SMX_INDEX_MASTER_MSG_CODE = 6,
            /// <summary>
            /// Alias of the touchline code, so SMX_MC equals 1. Casting 1 back to this enum can
            /// yield either name.
            /// </summary>
            SMX_MC = INFOFEED_SMX_TOUCHLINE_MSG_CODE
        };

        public enum InfoFeedSMXInstrumentTypes
        {
            /// <summary>
            /// Value 1. The FAO key builders place it second in every key, as in 52|1|...
            /// </summary>
            INFOFEED_SMX_FAO_INST = 1,
        };

        /// <summary>
        /// Request and info numbers come in pairs: each request number is even and its info type is
        /// the next number, as 14000 and 14001 for the scrip master.
        /// </summary>
        public enum InfoFeedSMXDownLoadMessageTypes
        {
            INFOFEED_SMX_SCRIP_MASTER_DN_REQ = 14000,
            INFOFEED_SMX_SCRIP_MASTER_DN_INFO = 14001,
            INFOFEED_SMX_MKT_STATISTICS_DN_REQ = 14002,
            INFOFEED_SMX_MKT_STATISTICS_DN_INFO = 14003,
            INFOFEED_SMX_INDEX_MASTER_DN_REQ = 14004,
            INFOFEED_SMX_INDEX_MASTER_DN_INFO = 14005,
        };
        /// <summary>
        /// Fixed lengths named after the feed's record fields.
        /// </summary>
        public const int INFOFEED_SMX_RECORD_TYPE_LEN = (6);
        public const int INFOFEED_SMX_PRODUCT_CODE_LEN = (10);
       
        public const int INFOFEED_SMX_UNDERLYING_ASSET_LEN = (10);
        public const int INFOFEED_SMX_UNDERLYING_GROUP_LEN = (25);

        /// <summary>
        /// Each of the four option-type texts below is two characters long, matching this length.
        /// </summary>
        public const int INFOFEED_SMX_OPTION_TYPE_LEN = (2);
        public const string INFOFEED_SMX_OPTION_TYPE_CA = "CA";
        public const string INFOFEED_SMX_OPTION_TYPE_PA = "PA";
        public const string INFOFEED_SMX_OPTION_TYPE_CE = "CE";
        public const string INFOFEED_SMX_OPTION_TYPE_PE = "PE";
         
        public const int INFOFEED_SMX_PRODUCT_DESCRIPTION_LEN = (25);
        public const int INFOFEED_SMX_QUOTATION_UNIT_LEN = (5);
        public const int INFOFEED_SMX_RESERVED3_LEN = (5);
        public const int INFOFEED_SMX_REMARKS_LEN = (25);
        public const int INFOFEED_SMX_TRADING_CURRENCY_CODE_LEN = (3);
        public const int INFOFEED_SMX_SETTLING_CURRENCY_LEN = (3);
        public const int INFOFEED_SMX_DELIVERY_UNIT_LEN = (5);
        public const int INFOFEED_SMX_DISPLAY_SYMBOL_LEN = (30);
        
        public const int INFOFEED_SMX_DESCRIPTION_LEN = (100);
        public const int INFOFEED_SMX_SPREAD_MONTH_LEN = (25);
        public const int INFOFEED_SMX_CONTRACT_MONTH_LEN = (10);
        public const int INFOFEED_SMX_SYMBOL_LEN = (10);
        public const int INFOFEED_SMX_LAST_TRADED_TIME_LEN = (20);
        public const int INFOFEED_SMX_PRICE_QUOTATION_UNIT_LEN = (20);
        public const int INFOFEED_SMX_UNDERLYING_CONTRACT_LEN = (20);
        public const int INFOFEED_SMX_INSTRUMENT_NAME_LEN = (6);
        public const int INFOFEED_SMX_SERIES_LEN = (2);
        public const int INFOFEED_SMX_MAX_BESTBUYSELL = (5);
        public const int INFOFEED_SMX_INDEX_NAME_LEN = (20);
        public const int INFOFEED_SMX_EXPIRY_DATE_LEN =   (11);
        public const int INFOFEED_SMX_QUOTATION_METRIC_LEN = (5);
        /// <summary>
        /// Upper counts named for the scrip-detail and index-master lists, both 10.
        /// </summary>
        public const int INFOFEED_SMX_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_SMX_MAX_INDEX_MASTER = 10;

        public enum TerminalSMXAdditionalMsgTypes
        {
            /// <summary>
            /// ConvertStructToClassInfo writes 90016 as the message code of every FAO
            /// additional-info record it converts, replacing the code carried in the incoming
            /// header.
            /// </summary>
            INFOFEED_USER_SMX_FAO_ADDITIONAL_INFO_MSG_CODE = 90016,
            INFOFEED_USER_SMX_FAO_INDEX_ADDITIONAL_INFO_MSG_CODE = 90017,
        };

        /// <summary>
        /// File-name strings for this project's sources.
        /// </summary>
        public const string TERMINAL_FILE_NAME_SMXSCRIPINFO = "SMXScripInfo.cs";
        public const string TERMINAL_FILE_NAME_SMXDATAINFO = "SMXDataInfo.cs";
        public const string TERMINAL_FILE_NAME_SMXTOUCHLINEINFO = "SMXTouchlineInfo.cs";

        public const int INFOFEED_SMX_FAO_ADDITIONAL_SYMBOL_LEN = (15);
        public const int INFOFEED_SMX_FAO_MAX_ADDITIONAL_INFO_DETAIL = 10;
        public const string TERMINAL_FILE_NAME_SMX_FAO_ADDITIONALINFO = "SMXFAOAdditionalInfo.cs";

        public const int INFOFEED_SMX_LAST_UPDATED_TIME_LEN = 20;
        /// <summary>
        /// Message type of the SMX ticks that the UI's real-time keys name (the touchline, 1).
        /// </summary>
        public enum InfoFeedSMXMsgTypes
        {
            LAST_TICK = 1
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum InfoFeedSMXMsgCodes
        {
            SMX_LAST_TICK = 1
        }
    }
}
