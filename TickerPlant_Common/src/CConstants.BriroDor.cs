/*
 * Holds named integer and character values in one partial class that callers read as
 * CConstants.Name, with one nested class for exchange types. Nothing here keeps state or needs
 * calls in any order. The values are const, so the C# compiler copies them into each caller when
 * it is built, and a changed value reaches a caller only after that caller is rebuilt.
 */
namespace TickerPlant_Common
{
    /// <summary>
    /// Names the main program (046) reads through CConstants, written once with the members
    /// its callers use. Segment ids are the feed's (ENUM_TICKERPLANT_SEGMENT_ID), array lengths the SizeConst of the
    /// fields they fill; values that no file fixes are chosen distinct within their type.
    /// </summary>
    public partial class CConstants
    {
        /// <summary>
        /// The log codes and the error code here are plain ints. Any int parameter accepts them, so
        /// the compiler cannot catch a value taken from the wrong group.
        /// </summary>
        public const int UTP_SOCKET_SCRIPMASTERFILE_LOAD = 1;
        public const int ERRORLOG = 2;
        public const int TRACELOG = 3;
        public const int ERROR_IN_METHOD = 4;
        /// <summary>
        /// Shares 31 with IS_CONTROL_BCAST, so a stored or returned 31 cannot show which of the two
        /// names was meant.
        /// </summary>
        public const int FUNCTION_FAILURE = 31;
        public const int ICE_FAO_SEGMENT_ID = 103;
        public const int TERMINAL_RESUBSCRIBE_TRUE = 5;
        public const int BUFFER_INFO = 6;
        public const int FIELD_SEPARATOR = 7;
        // CheckAndAddScripInstances' answer: the callers send the request when it is 0 (not yet subscribed)
        public const int STATUS_SCRIP_BCAST_NONEXIST = 0;
        /// <summary>
        /// The 50 here and in the other MAX and SIZE batch constants sets how many items fit in one
        /// batch, so it must match the slots of the structure being filled.
        /// </summary>
        public const int MAX_FUTURES_SCRIPS_IN_ICE_MSG = 50;
        public const int ICE_INST_TYPE_FUTURE = 104;
        public const int SCRIP_SYMBOL_SIZE = 21;
        public const int ICE_INST_TYPE_COMMODITY = 105;
        /// <summary>
        /// Static and nested, so it has no instances, and its members are reached as
        /// CConstants.EXCHANGETYPES.TYPE_MCXSX.
        /// </summary>
        public static class EXCHANGETYPES
        {
            /// <summary>
            /// Equals 1, the same value as CONTROL_BCAST_ADD, STATUS_SCRIP_BCAST_EXIST,
            /// CONTROL_BCAST_TYPE_FIXED and ONE.
            /// </summary>
            public const int TYPE_MCXSX = 1;
        }
        public const int CONTROL_BCAST_MARKETDEPTH_ADD = 9;
        public const int SHOW_DIALOG = 10;
        public const int ERROR_NONE = 11;
        public const int LORVADEX_BSECOM = 12;
        public const int CONNECTION_OPEN = 102;
        /// <summary>
        /// DELIMITER_PIPE_CHAR and CHAR_PIPE are both the char '|', while FIELD_SEPARATOR is an
        /// int. C# has no implicit conversion from int to char, so FIELD_SEPARATOR cannot stand in
        /// for the pipe without a cast.
        /// </summary>
        public const char DELIMITER_PIPE_CHAR = '|';
        public const int CMP_SOCKET_SCRIPMASTERFILE_LOAD = 13;
        public const int FUNCTION_STATUS_SUCCESS = 14;
        public const int BSECOM_EQUITY = 15;
        public const int BCAST_CONTROL_DATA = 16;
        // fixed (market watch) control broadcasts: the literal 1 the callers pass for the market watch (CMDITerminalApp.NCXFAODelAndNCXIRDBCast.cs)
        public const int CONTROL_BCAST_TYPE_FIXED = 1;
        public const int MAX_BURSAMALAYSIAFUTURES_STRUCTURES = 50;
        public const int CONTROL_BCAST_ADD = 1;
        /// <summary>
        /// Paired with STATUS_SCRIP_BCAST_NONEXIST, which is 0, as the two states of a scrip's
        /// subscription.
        /// </summary>
        public const int STATUS_SCRIP_BCAST_EXIST = 1;
        public const int ADD_SCRIP_MKTDPTH_PERFORMANCE = 20;
        public const int SEGMENT_ID_NSECOM = 21;
        /// <summary>
        /// This is the int 22, not a null reference. Comparing a value with it tests only for that
        /// number.
        /// </summary>
        public const int NULL = 22;
        public const int REQ_TYPE_ADD = 23;
        public const int FEATURE_NOT_AVAILABLE = 24;
        public const int ADD_SCRIP_MKTDPTH = 25;
        public const int ADD_REQUEST = 26;
        public const int CLIENT_MGR = 27;
        public const int INSTRUMENTTYPE_NSECOM_FAO = 28;
        public const char CHAR_PIPE = '|';
        public const int SCRIP_WAITING_FOR_DELETION = 29;
        public const int DO_BROADCAST = 30;
        public const int IS_CONTROL_BCAST = 31;
        public const int MARKET_WATCH_BCAST = 32;
        public const int INFOFEED_BSEINX_CNTRL_BCAST_REQ_MAX_CROREPATI_RECS_SIZE = 50;
        public const int ONE = 1;
        public const int TWENTY_EIGHT = 34;
        public const int MSGTYPE_MARKETDEPTH_DETAILS = 35;
        public const int BCAST_MAX_ITEMS_TO_BE_SENT = 36;
        public const int BCAST_SLEEP_TIMEOUT = 37;
        public const int DEL_SCRIP_NON_MKTDEPTH = 38;
        public const int DEL_SCRIP_MKTDPTH = 39;
        public const int ADD_SCRIP_NON_MKTDPTH = 40;
        public const int INFOFEED_REQ_BCAST_DATA = 41;
        public const int MSG_CODE_NSECOM_FAO_DEL_PROFILE_SCRIP_REQUEST_OUT = 42;
        public const int MSG_CODE_NSECOM_FAO_DEL_PROFILE_BROADCAST_REQUEST = 43;
        public const int MSG_CODE_NSECOM_FAO_ADD_PROFILE_SCRIP_REQUEST_OUT = 44;
        public const int MSG_CODE_NSECOM_FAO_ADD_PROFILE_BROADCAST_REQUEST = 45;
        public const int SUB_SEGMENT_ID_NSECOM_FAO = 46;
        public const int INFO_FEED_ICE_FUTURES_CNTRL_BCAST_DEL_RES = 47;
        /// <summary>
        /// These lengths fix the sizes of the fields they fill, so changing one also changes the
        /// layout that is read and written with it.
        /// </summary>
        public const int SCRIP_SERIES_SIZE = 3;
        public const int SCRIP_DISPLAY_SYMBOL_SIZE = 31;
        public const int SCRIP_DESCRIPTION_SIZE = 101;
        public const int INFO_FEED_ICE_COMMODITY_CNTRL_BCAST_REQ_RES = 48;
        public const int INFO_FEED_ICE_FUTURES_CNTRL_BCAST_REQ_RES = 49;
        public const int INFO_FEED_ICE_COMMODITY_CNTRL_BCAST_DEL_RES = 50;
        public const int INITIAL_REFERENCE_COUNTER = 51;
        public const int MKT_WATCH_PRIVILEGE = 52;
        public const int INFOFEED_BSEINX_PROFILE_DPRO_DEL_FIXED_SCRIP_TOUCHLINE = 53;
        public const int INFOFEED_BSEINX_PROFILE_DPRO_DEL_NON_FIXED_SCRIP_TOUCHLINE = 54;
        public const int INFOFEED_BSEINX_PROFILE_DPRO_DEL_OK = 55;
        public const int INFOFEED_BSEINX_CNTRL_BCAST_REQ_SEND_MAX_RECS_SIZE = 50; // the BSE index derivatives batch (CMDITerminalApp.BCXOpenInterestBSEINXBCast.cs): BSEINXProfileReq's 50 slots
        public const int MESSAGE_TYPE_INFO_FEED = 57;
        /// <summary>
        /// Nothing here fixes a unit for the interval or the delay; the code that reads them
        /// decides how the numbers are taken.
        /// </summary>
        public const int PACKET_PROCESSING_INTERVAL = 58;
        public const int PACKET_PROCESSING_DELAY = 59;
        public const int TWO = 2;
        public const int HUNDRED = 61;
        public const int CMP_DATALAYER_CMP_INCREMENTAL_PROCESS_ERROR = 62;
    }
}
