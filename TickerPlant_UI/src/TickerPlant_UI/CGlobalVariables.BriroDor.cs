namespace TickerPlant_UI
{
    /// <summary>
    /// The names the main program (046) reads through CGlobalVariables. Its files import both
    /// TickerPlant_Common and TickerPlant_UI, which each hold a CGlobalVariables; 046 means this one, the fuller
    /// (its alias in 046's CGlobalVariables.Alias.cs).
    /// Log flags as this class's MessageType.ERROR (3, the UI log) and Common's WARNING_LOG (1); the windows'
    /// ProcessMessage flag 0 hands a scrip to one window alone (CfrmMarketWatch.ProcessMessage), any other value
    /// is a broadcast; segment ids and instrument types are the feed's (ENUM_TICKERPLANT_SEGMENT_ID and the
    /// ENUM_..._INSTRUMENTTYPE enums); array lengths are the SizeConst of the fields they fill, or the length of
    /// the arrays they copy between. The control-broadcast kinds, the message codes of the DCE, CSE, NMCE and
    /// general-feed requests and the delays are the program's own: no file fixes them, so they are chosen
    /// distinct within their use.
    /// </summary>
    public partial class CGlobalVariables
    {
        public const int ADAPTER_APPLICATION_INFOFEED = 1;
        public const int ADD = 1;
        public const int BCAST_FOR_DEFAULT = 5;
        public const int BCAST_FOR_MARKETWATCH = 4;
        public const int BCAST_MW_SCRIP_MESSAGE = 4;
        public const int BCAST_SEND_PER_INSTANCE = 5;
        public const int BFX = 56;
        public const int BOTH = 5;
        public const int BSE_EQUITY = 1;
        public const int BSE_SEGMENT_CODE_EQUITY = 1;
        public const int BURSAMALAYSIA = 50;
        public const int CLIENT_APP_MSG_TYPE_SUBSCRIPTION = 8;
        public const int CME = 49;
        public const int COMEX = 5;
        public const int COMMODITIES_TOUCHLINE = 8;
        public const int COMMODITY_INSTRUMENT_TYPE = 3;
        public const int COMPANYNAME_LENGTH = 101;
        public const int CONDITIONAL_FLAG_BCAST = 3;
        public const int CONNECTED = 13;
        public const int CONTROL_BCAST = 1;
        public const int CONTROL_BCAST_DEFAULT = 5;
        public const int CONTROL_BCAST_MARKETDEPTH = 2;
        public const int CONTROL_BCAST_MARKETWATCH = 4;
        public const int CSE_CONTROL_BCAST_ADD_REQ = 18;
        public const int CSE_CONTROL_BCAST_MD_ADD_REQ = 19;
        public const int CSE_ISIN_LENGTH = 21;
        public const int CSE_SEGMENT = 59;
        public const int CSE_SYMBOL_DESC_LEN = 101;
        public const int CSE_SYMBOL_LENGTH = 11;
        public const int DCEFAO = 1;
        public const int DCE_CONTROL_BCAST_ADD_REQ = 24;
        public const int DCE_CONTROL_BCAST_DEL_REQ = 25;
        public const int DCE_SEGMENT = 57;
        public const int DEFAULT_BROADCAST = 3;
        public const int DGCX = 10;
        public const int DISPLAY_SYMBOL_LENGTH = 31;
        public const int ECOIND = 38;
        public const int EQ_INSTRUMNET = 1;
        public const int ERROR = 3;
        public const int EXPIRED = 0;
        public const int FEED = 8;
        public const int FIMMDA = 26;
        public const int FINANCIAL_SPREAD = 4;
        public const int FOREXMIFOR_INSTRUMENT = 5;
        public const int FOREX_CONSOLIDATED_SEGMENT_CODE = 2;
        public const int FOREX_INSTRUMENT_TYPE = 2;
        public const int FO_INSTRUMNET = 1;
        public const int FTCODE_SYMBOL_LENGTH = 11;
        public const int FUTURES = 1;
        public const int GBOT = 55;
        public const int GENERALFEED = 47;
        public const int GENERALFEED_LONGNAME_LENGTH = 101;
        public const int ICEX = 66;
        public const int INCREMENT_BY_ONE = 1;
        public const int INDICES = 5;
        public const int IND_CCIL = 24;
        public const int INFOFEED_COMMONFEED_CLIINTERFACE_TRANSCATION_CODE = 38;
        public const int INFO_FEED_GENERAL_FEED_BCAST_REQ = 39;
        public const int INFO_FEED_NMCE_FAO_BCAST_REQ = 40;
        public const int INTERBANKSPOT = 70;
        public const int INTL_FOREX = 12;
        public const int INTUITIVE = 71;
        public const int ISIN_ARRAY_LENGTH = 21;
        public const int LME_EXCHANGE_CODE = 7;
        public const int LME_STEEL_SEGMENT_CODE = 3;
        public const int LOG_TO_FILE = 1;
        public const int LORVADEX_NEW_SCRIP = 0;
        public const int MARKERWATCH_REQ_DELAY = 47;
        public const int MARKET_DEPTH_BCAST = 2;
        public const int MARKET_WATCH = 4;
        public const int MAX_CCIL_CALL_MONEY_SYMBOL_COUNT = 50;
        public const int MAX_CCIL_CALL_MONEY_SYMBOL_LENGTH = 5;
        public const int MAX_CCIL_FOREIGN_EXCHANGE_SPOT_SYMBOL_COUNT = 50;
        public const int MAX_COMPOSITE_SYMBOL = 41;
        public const int MAX_COMPOSITE_SYMBOL_LEN = 41;
        public const int MAX_EXCHANGE_SYMBOL = 21;
        public const int MAX_MAX_FORWARD_CALCULATOR_SCRIPS = 50; // the CCIL forex spot batch (CMDITerminalApp.CCILFOREXSpotAndCALLBCast.cs): CCILFOREXSpotProfileReq's 50 slots
        public const int MAX_PROFILE_COUNT = 50;
        public const int MAX_SCRIP_DESC = 65;
        public const int MAX_SHORTNAME = 11;
        public const int MAX_UNIQUE_SYMBOL = 26;
        public const int MCX = 2;
        public const int NSE = 4;
        public const int MCXSE = 34;
        public const int MCXSEEQD = 3;
        public const int MCXSEIRD = 2;
        public const int MCXSX_EXCHANGEID = 34;
        public const int MCXSX_PRODUCT_CODE_EQUITY = 3;
        public const int MCXSX_SEGMENT_CODE_EQUITY = 34;
        public const int MCX_SX = 34;
        public const int MULTIPLE_INDEX = 58;
        public const int NCDEX = 9;
        public const int NCX = 35;
        public const int NCX_FO = 35;
        public const int NMCE_FAO = 15;
        public const int NMCE_FAO_OPTION_TYPE_LENGTH = 3;
        public const int NMCE_FAO_SYMBOL_LENGTH = 11;
        public const int NORMAL_BCAST = 1;
        public const int NOT_CONSIDERED = 62;
        public const int NSE_CD = 35;
        public const int NSE_CM = 4;
        public const int NSE_EQUITY = 1;
        public const int NSE_PRODUCT_CODE_EQ = 1;
        public const int NSE_SEGMENT_CODE_EQUITY = 4;
        public const int NYMEX = 8;
        public const int ON_RECEIVE = 1;
        public const int OPTIONS = 2;
        public const int OPTION_TYPE_ARRAY_LENGTH = 3;
        public const int PRECIOUSMETALS = 13;
        public const int PROCESS_FOR_EVERY_REQUEST = 4;
        public const int RATINGS_LENGTH = 21;
        public const int REMOVE_ALL_AND_ADD_NEW_BCAST = 2;
        public const int SCRIP = 1;
        public const int SCRIP_ID_LEN = 21;
        public const int SHORT_SYMBOL_LENGTH = 11;
        public const int SLEEPING_TIME_ON_FULL_BCAST = 72;
        public const int SMX = 52;
        public const int STATUS_INDETERMINATE = 73;
        public const int SYMBOL_DESCRIPTION_ARRAY_LENGTH = 101;
        public const int TOUCHLINE = 1;
        public const int TPCONTRIBUTORS_EXCHANGE_CODE = 17;
        public const int TPContributor_FOREX = 17;
        public const int TP_CONTRIBUTORS = 17;
        public enum TerminalDownLoadType
        {
            FROM_SERVER = 3 // 3: the download type that consults the masters' times (FindIncrementalOrFull), as the download methods test it
        }
        public const int UPDATE_MESSAGE = 2;
        public const int WARNING = 1;
        public enum enCompanyWiseSegment
        {
            // the ticker news wire's segment (046's tagMessageSegmentType.TP_TPNEWS), the one the ticker's ProcessMessage takes
            ENERGY_NETWORK = 11
        }
        public enum enMessageDestination
        {
            // the flag of the main window's broadcast to every open window (SendMarketWatchDataToAllActiveWindows): a value
            // that no hand to the one window that asked carries (theirs are 0 to 3 and 6), as the market watch adds a row
            // for those alone
            ACTIVE_WINDOW = 4
        }
        public const int g_nSegmentId_MCXFAO = 2;
        public const int g_nSegmentId_MCXSE = 34;
        public const int g_nSegmentId_NCDEXFAO = 9;
        public const int g_nSegmentId_NSEFAO = 4;
        public const char gc_BTNCDEX_MARKET_TYPE = 'N';
    }
}
