/*
 * Holds the BFX exchange's constants: instrument type, message codes, field widths, option type
 * texts and source-file names. Every member is a constant or an enum with fixed values; there is
 * no state and no call order. The feed codes and the terminal codes share the numbers 1 to 6 name
 * for name. The download types come as request and info pairs.
 */
namespace TickerPlant_BFX
{
    public class CBFXConstants
    {
        // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
        // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
        public const string BFXExchangeCode = "BFX";
        /// <summary>
        /// The FAO instrument type is the only one defined; its value 1 is also the first message
        /// code, but the two are separate enums.
        /// </summary>
        public enum InfoFeedBFXInstrumentTypes
        {
            INFOFEED_BFX_FAO_INST = 1,
        }
        /// <summary>
        /// Codes of the messages as the feed sends them. TerminalBFXMsgCode repeats each one under
        /// a TERMINAL_ prefix with the same number, so the two can be matched by value.
        /// </summary>
        public enum InfoFeedBFXMsgCode
        {
            INFOFEED_BFX_TOUCHLINE_MSG_CODE = 1,
            INFOFEED_BFX_NOMD_TOUCHLINE_MSG_CODE = 2,
            INFOFEED_BFX_INDEX_MSG_CODE = 3,
            INFOFEED_BFX_MARKETSTATISTICS_MSG_CODE = 4,
            INFOFEED_BFX_SCRIP_MASTER_MSG_CODE = 5,
            INFOFEED_BFX_INDEX_MASTER_MSG_CODE = 6,

        }
        public enum TerminalBFXMsgCode
        {
            TERMINAL_BFX_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_BFX_NOMD_TOUCHLINE_MSG_CODE = 2,
            TERMINAL_BFX_INDEX_MSG_CODE = 3,
            TERMINAL_BFX_MARKETSTATISTICS_MSG_CODE = 4,
            TERMINAL_BFX_SCRIP_MASTER_MSG_CODE = 5,
            TERMINAL_BFX_INDEX_MASTER_MSG_CODE = 6,

        }
        /// <summary>
        /// Codes of the additional info records. They lie in the same 900xx range as the BSE index
        /// additional info code (90001).
        /// </summary>
        public enum TerminalBFXAdditionalMsgTypes
        {
            INFOFEED_USER_BFX_FAO_ADDITIONAL_INFO_MSG_CODE = 90022,
            INFOFEED_USER_BFX_FAO_INDEX_ADDITIONAL_INFO_MSG_CODE = 90023,
        }


        /// <summary>
        /// Each request code is even and its reply (DN_INFO) is the next number, as with 41020 and
        /// 41021.
        /// </summary>
        public enum InfoFeedBFXDownLoadMessageTypes
        {
            INFOFEED_BFX_SCRIP_MASTER_DN_REQ = 41020,
            INFOFEED_BFX_SCRIP_MASTER_DN_INFO = 41021,
            INFOFEED_BFX_MKT_STATISTICS_DN_REQ = 41022,
            INFOFEED_BFX_MKT_STATISTICS_DN_INFO = 41023,
            INFOFEED_BFX_INDEX_MASTER_DN_REQ = 41024,
            INFOFEED_BFX_INDEX_MASTER_DN_INFO = 41025,
        }
        /// <summary>
        /// Byte widths of the feed's text fields.
        /// </summary>
        public const int INFOFEED_BFX_RECORD_TYPE_LEN = 6;
        public const int INFOFEED_BFX_PRODUCT_CODE_LEN = 10;
        public const int INFOFEED_BFX_UNDERLYING_ASSET_LEN = 10;
        public const int INFOFEED_BFX_UNDERLYING_GROUP_LEN = 25;
        public const int INFOFEED_BFX_OPTION_TYPE_LEN = 2;
        public const int INFOFEED_BFX_PRODUCT_DESCRIPTION_LEN = 25;
        public const int INFOFEED_BFX_QUOTATION_UNIT_LEN = 5;
        public const int INFOFEED_BFX_RESERVED3_LEN = 5;
        public const int INFOFEED_BFX_REMARKS_LEN = 25;
        /// <summary>
        /// Each option type text has two characters, matching INFOFEED_BFX_OPTION_TYPE_LEN.
        /// </summary>
        public const string INFOFEED_BFX_OPTION_TYPE_CA = "CA";
        public const string INFOFEED_BFX_OPTION_TYPE_PA = "PA";
        public const string INFOFEED_BFX_OPTION_TYPE_CE = "CE";
        public const string INFOFEED_BFX_OPTION_TYPE_PE = "PE";
        public const int INFOFEED_BFX_TRADING_CURRENCY_CODE_LEN = 3;
        public const int INFOFEED_BFX_SETTLING_CURRENCY_LEN = 3;
        public const int INFOFEED_BFX_DELIVERY_UNIT_LEN = 5;
        public const int INFOFEED_BFX_DISPLAY_SYMBOL_LEN = 30;
        public const int INFOFEED_BFX_DESCRIPTION_LEN = 100;
        public const int INFOFEED_BFX_SPREAD_MONTH_LEN = 25;
        public const int INFOFEED_BFX_CONTRACT_MONTH_LEN = 10;
        public const int INFOFEED_BFX_SYMBOL_LEN = 10;
        public const int INFOFEED_BFX_LAST_TRADED_TIME_LEN = 20;
        public const int INFOFEED_BFX_PRICE_QUOTATION_UNIT_LEN = 20;
        public const int INFOFEED_BFX_UNDERLYING_CONTRACT_LEN = 20;
        public const int INFOFEED_BFX_INSTRUMENT_NAME_LEN = 6;
        public const int INFOFEED_BFX_SERIES_LEN = 2;
        public const int INFOFEED_BFX_MAX_BESTBUYSELL = 5;
        /// <summary>
        /// GlobalDefines' CONST_BUFFER_51 and CONST_BUFFER_101 are one byte wider than this name
        /// width (50) and the long name width (100).
        /// </summary>
        public const int INFOFEED_BFX_INDEX_NAME_LEN = 50;
        /// <summary>
        /// The FAO index name width is a separate value, 20, narrower than the BFX index name.
        /// </summary>
        public const int INFOFEED_FAO_INDEX_NAME_LEN = 20;

        public const int INFOFEED_BFX_INDEX_LNAME_LEN = 100;
        public const int INFOFEED_BFX_EXPIRY_DATE_LEN = 11;
        public const int INFOFEED_BFX_QUOTATION_METRIC_LEN = 5;
        /// <summary>
        /// Same value as INFOFEED_BFX_INSTRUMENT_NAME_LEN under a second spelling; the two must be
        /// changed together.
        /// </summary>
        public const int INFOFEED_BXF_INSTRUMENT_NAME_LEN = 6;
        /// <summary>
        /// Record counts rather than byte widths.
        /// </summary>
        public const int INFOFEED_BFX_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_BFX_MAX_INDEX_MASTER = 10;
        public const int INFOFEED_BFX_FAO_ADDITIONAL_SYMBOL_LEN = 15;
        public const int INFOFEED_BFX_FAO_MAX_ADDITIONAL_INFO_DETAIL = 10;
        public const int INFOFEED_BFX_LAST_UPDATED_TIME_LEN = 20;

        /// <summary>
        /// Names in the same form as the file name that CErrorLog.WriteLog takes as its first
        /// argument.
        /// </summary>
        public const string TERMINAL_FILE_NAME_BFX_SCRIPINFO = "BFXScripInfo.cs";
        public const string TERMINAL_FILE_NAME_BFX_DATAINFO = "BFXDataInfo.cs";

        public const string TERMINAL_FILE_NAME_BFX_TOUCHLINEINFO = "BFXTouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_BFX_FAO_ADDITIONALINFO = "BFXFAOAdditionalInfo.cs";
        public const string TERMINAL_FILE_NAME_BFX_FAO_INDEX_ADDITIONALINFO = "BFXFAOIndexAdditionalInfo.cs";
        public const string TERMINAL_FILE_NAME_BFX_FAO_INDEXMASTERINFO = "BFXIndexMasterInfo.cs";
        /// <summary>
        /// Message type of the ticks that the UI's real-time keys name: the touchline (1).
        /// </summary>
        public enum TerminalBFXMsgTypes
        {
            TICK_TYPE1 = 1
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalBFXMsgCodes
        {
            TER_BFXMC_FUT_OI = 1
        }
    }

}
