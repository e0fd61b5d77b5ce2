using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    /// <summary>
    /// The message codes and lengths here must match the values used on the feed side.
    /// </summary>
    public class CINTL_FOREXConstants
    {
        /*
         * Touchline Message Information in Broadcast Message
         * Struct		CTickerPlantTouchLine
         */
        public const int INFOFEED_INTL_FOREX_SYMBOL_LEN = 20;
        /// <summary>
        /// The lengths exclude the terminating byte; the buffers are allocated and copied at length
        /// plus one, e.g. 20 becomes 21.
        /// </summary>
        public const int INFOFEED_INTL_FOREX_EXCHANGE_SYMBOL_LEN = 20;
        public const int INFOFEED_INTL_FOREX_DESCRIPTION_LEN = 64;
        public const int INFOFEED_INTL_SOURCE_NAME_LEN = 100;
        public const int INFOFEED_INTL_SHORT_SOURCE_NAME_LEN = 6;

        public enum InfoFeedINTL_FOREXInstrumentTypes
        {
            /// <summary>
            /// Forward is 1 and spot is 2 in the message header instrument type.
            /// </summary>
            INFOFEED_INTL_FOREX_FORWARD_INST = 1,
            INFOFEED_INTL_FOREX_SPOT_INST = 2,
            INFOFEED_INTL_FOREX_WORLDCURRENCY_INST = 3
        }

        public enum InfoFeedINTL_FOREXMsgCode
        {
            /// <summary>
            /// Values are explicit, so reordering the members does not change them.
            /// </summary>
            INFOFEED_INTL_FOREX_TOUCHLINE_MSG_CODE = 1001,
            INFOFEED_INTL_FOREX_MARKETSTATISTICS_MSG_CODE = 1002,
            INFOFEED_INTL_FOREX_INDEX_MSG_CODE = 1003,
            INFOFEED_INTL_FOREX_SCRIP_MASTER_MSG_CODE = 1004,
            INFOFEED_INTL_FOREX_SYMBOL_RESET_MSG_CODE = 1005
        }

        public enum InfoFeedINTL_FOREXDownLoadMessageTypes
        {

            /* Intl FOREXFwd Touchlie DownLoad Request */
            INFOFEED_INTL_FOREX_FWD_TOUCHLINE_DN_REQ = 17000,
            /* IntlFOREXFwd Touchlie DownLoad Response */
            INFOFEED_INTL_FOREX_FWD_TOUCHLINE_DN_INFO,

            /* Intl FOREX Spot Touchlie DownLoad Request */
            INFOFEED_INTL_FOREX_SPOT_TOUCHLINE_DN_REQ,
            /* IntlFOREX Spot Touchlie DownLoad Response */
            INFOFEED_INTL_FOREX_SPOT_TOUCHLINE_DN_INFO,

            /* Intl FOREXFwd & Spot Scrip Master DownLoad Request */
            INFOFEED_INTL_FOREX_SCRIP_MASTER_DN_REQ,
            /* Intl FOREXFwd & Spot Scrip Master DownLoad Response */
            INFOFEED_INTL_FOREX_SCRIP_MASTER_DN_INFO

        }

        public enum TerminalINTL_FOREXMsgTypes
        {
            /// <summary>
            /// GetMsgCode on the touchline always returns this value.
            /// </summary>
            TERMINAL_INTL_FOREX_TOUCHLINE_MSG_CODE = 1,
            INTL_FOREX = TERMINAL_INTL_FOREX_TOUCHLINE_MSG_CODE
        }

        public enum TerminalINTL_FOREXAdditionalMsgTypes
        {
            /* Terminal Default Message */
            INFOFEED_USER_INTL_FOREX_SPOT_ADDITIONAL_INFO_MSG_CODE = 90015
        }

        /// <summary>
        /// One-character markers for forward and spot; their string forms are FWD and SPOT below.
        /// </summary>
        public const char INFOFEED_INTL_FOREX_FWD_CHAR = 'F';
        public const char INFOFEED_INTL_FOREX_SPOT_CHAR = 'S';

        public const int INFOFEED_INTL_FOREX_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_INTL_FOREX_MAX_TOUCHLINE_DETAIL = 10;

        public const string TERMINAL_FILE_NAME_INTL_FOREX_SCRIPINFO = "INTL_FOREXScripInfo.cs";
        public const string TERMINAL_FILE_NAME_INTL_FOREX_TOUCHLINE = "INTL_FOREXTouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_INTL_FOREX_DATAINFO = "INTL_FOREXDataInfo.cs";
        public const string INFOFEED_INTL_FOREX_FWD = "FWD";
        public const string INFOFEED_INTL_FOREX_SPOT = "SPOT";

        public const string TERMINAL_FILENAME_ADDITIONAL_INFO	=	"INTL_FOREXAdditionalInfo.cs";
        /*
         * Touchline Message Information in Broadcast Message
         * Struct TTouchLine
         */
        public const int INFOFEED_INTL_FOREX_LAST_TRADED_TIME_LEN = 25;
       
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalINTL_FOREXMsgCodes
        {
            INTL_FOREXMC = 1
        }
    }
   
}
