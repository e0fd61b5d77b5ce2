namespace TickerPlant_Common
{
    /// <summary>
    /// Names the main program (046) reads through CCommonFunctions, written once with the
    /// members its callers use. Segment ids are the feed's (ENUM_TICKERPLANT_SEGMENT_ID), array lengths the SizeConst
    /// of the fields they fill; values that no file fixes are chosen distinct within their type.
    /// </summary>
    public partial class CCommonFunctions
    {
        public static bool DownloadByUser = false;
        // Widths the main program (046) copies and sizes fields by: the SMX touchline's description (101), underlying
        // group (26), display symbol (31), instrument name (7, which takes the scrip's record type) and contract month
        // (11) (CTickerPlantSMXFAOTouchline); the insurance control broadcast request's 50 profile slots and its
        // profile entry's policy code (25) (tagInfoFeedINSURANCECntrlBCastReqMsg).
        public enum BroadCastStructValues
        {
            SMX_INSTRUMENT_NAME_LEN = 101,
            SMX_UNDERLYING_GROUP_LEN = 26,
            SMX_DISPLAY_SYMBOL_LEN = 31,
            SMX_RECORD_TYPE_LEN = 7,
            SMX_CONTRACT_MONTH_LEN = 11,
            INFOFEED_INSURANCE_CNTRLBCASTREQ_NO_OF_RECORDS = 50,
            INFOFEED_INSURANCE_MAX_LEN = 25
        }
        public static tagLeaseLineValuesStructure m_stLeaseLicenseValuesStructure;
        // The feed's SMX (52) and insurance (43) segments and the instrument types their stores key with (1, as
        // CSMXFAOScripDetail's and CInsuranceScripInfo's keys); the touchline message code (1).
        public enum SEGMENT_IDENTIFIER
        {
            SMX_FAO = 52,
            INSURANCE = 43
        }
        public enum INSTRUMENT_TYPE
        {
            FUTURES = 1,
            NORMAL = 1
        }
        public const int NSE = 4;
        public const int NCDEX_SEGMENT = 9; // the feed's NCDEX
        public enum MESSAGE_TYPE
        {
            TOUCH_LINE = 1,
            INSURANCE_CONTROL_BCAST_REQ = 1,
            INSURANCE_CONTROL_BCAST_DEL = 2
        }
        public const int MCX_SX = 34;
        public const int REALTIME_DATA = 3;
        // CheckForExpiry's f_nActive for a live contract (1)
        public enum EXPIRY_STATUS
        {
            ACTIVE = 1
        }
        public static class eExpiredFlag
        {
            public const int NOT_EXPIRED = 1;
        }
        public static int IsDefaultExcelServerRTD = 0;
        public const int SEND_MSG_TO_COMM_CLI_INTERFACE = 6;
        public const int TERMINAL_CONNECTION_OPENED = 71;
        public enum EContractState
        {
            ENUM_SYMBOL_NOT_EXPIRED = 1 // CheckForExpiry's f_nActive for a live contract
        }
        public enum BROADCAST_CONTROL_TYPE
        {
            FIXED = CConstants.CONTROL_BCAST_ADD // the fixed (market watch) type, as the monitor counts it
        }
        public enum INSURANCE_KEY
        {
            FTCODE = 0,
            POLICYCODE = 1
        }
        public enum VALIDITY_STATUS
        {
            PENDING = 0,
            ALLOWED = 1
        }
        public const int GeneralFeed = 47;
        public const int CSE = 59;
        // GetConnectionOpenStatus()'s answer for an open link (1, as the other callers compare it)
        public enum CONNECTION_TYPES
        {
            OPEN = 1
        }
        public enum BROADCAST_CONTROL_REQ_TYPE
        {
            ADD = 0
        }
        public const int NSECOM = 68;
        public const int BSECOM = 69;
        public const int SGX = 45;
        public const int ICE = 46;
        public const int NMCE = 15;
        public const int CBOT = 48;
        public const int BSE = 3;
        public const int CME = 49;
        public const int BURSAMALAYSIA = 50;
        public const int SMX = 52;
        public const int Insurance = 43;
        public const int LIFFE = 54;
        public const int MF = 28;
        public const int GBOT = 55;
        public const int BFX = 56;
        public const int USE = 36;
        public const int MCX = 2;
        public const int INTL_FOREX = 12;
        public const int TP_CONTRIBUTORS = 17;
        public const int GlobalIndices = 42;
        public const int ECONOMICINDICATOR = 70;
        public const int DCE = 57;
        public const int ACE = 60;
        public const int NSEL = 40;
        public const int LME = 7;
        public const int DGCX = 10;
        public const int NCDEX = 9;
        public const int COMEX = 5;
        public const int NYMEX = 8;
        public const int ICEX = 66;
        public const int NCX = 35;
    }
}
