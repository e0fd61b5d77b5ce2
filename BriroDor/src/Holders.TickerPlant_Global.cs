namespace TickerPlant_Global
{
    /// <summary>
    /// eERROR_LEVEL: names the main program reads as TickerPlant_Global.eERROR_LEVEL.X (and some files as eERROR_LEVEL.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eERROR_LEVEL
    {
        public const int eERROR_1 = 1;
    }

    /// <summary>
    /// SEVERITY_LEVEL: names the main program reads as TickerPlant_Global.SEVERITY_LEVEL.X (and some files as SEVERITY_LEVEL.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class SEVERITY_LEVEL
    {
        public const int HIGH = 1;
        public const int PRODUCT_FAULT = 1;
    }

    /// <summary>
    /// TICKERPLANT_EXCHANGE (LORVADEX_EXCHANGE in the callers' first form; written under its TickerPlant form): names the main program reads as TickerPlant_Global.TICKERPLANT_EXCHANGE.X and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class TICKERPLANT_EXCHANGE
    {
        public const int NSE_EQ = 4;
        public const int BSE_EQ = 3;
        public const int EQ = 1;
        public const int MCX_SE = 34;
    }

    /// <summary>
    /// FOCommonDefines: names the main program reads as TickerPlant_Global.FOCommonDefines.X (and some files as FOCommonDefines.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class FOCommonDefines
    {
        public const int LEVEL_ONE = 1;
        public const int EQUITY_CASH = 2;
        public const int FUTURE_CASH = 3;
        public const int ON = 1;
    }

    /// <summary>
    /// e_LMEInstrumentType: names the main program reads as TickerPlant_Global.e_LMEInstrumentType.X (and some files as e_LMEInstrumentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class e_LMEInstrumentType
    {
        // the feed's instrument types, as the LME windows send them (TickerPlant_LME.enLMEInstrumentType)
        public const int e_INSTRUMENT_METALS = 1;
        public const int e_INSTRUMENT_PLATICS = 2;
        public const int e_INSTRUMENT_STEEL = 3;
    }

    /// <summary>
    /// EXCHANGE: names the main program reads as TickerPlant_Global.EXCHANGE.X (and some files as EXCHANGE.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EXCHANGE
    {
        public const int LME = 7;
        public const int CCIL = 24;
        public const int USE = 36;
        public const int GBOT = 55;
        public const int BFX = 56;
        public const int NEWS_CMOTS = 1;
        public const int NEWS_LORVADEX = 2;
        public const int DGCX = 10;
        public const int SMX = 52;
        public const int MCX = 2;
    }

    /// <summary>
    /// SEGMENT_INFO: names the main program reads as TickerPlant_Global.SEGMENT_INFO.X (and some files as SEGMENT_INFO.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class SEGMENT_INFO
    {
        public const int DOW_JONES_MARKETWIRE_NEWS = 1;
        public const int PTI_NEWS = 2;
        public const int NORVINOR = 2;
        public const int TPCONTENTS_NEWS = 3;
        public const int AGRINEWS_SEGMENT_ID = 4;
        public const int BSE_CP_NEWS = 5;
    }

    /// <summary>
    /// e_CCILInstrumentType: names the main program reads as TickerPlant_Global.e_CCILInstrumentType.X (and some files as e_CCILInstrumentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class e_CCILInstrumentType
    {
        public const int e_INSTRUMENT_RBI_NDS_CALL_MONEY = 1;
        public const int e_INSTRUMENT_CROMS = 2;
        public const int e_INSTRUMENT_RBI_NDS_OM = 3;
        public const int e_INSTRUMENT_CBLO = 4;
        public const int e_INSTRUMENT_REPO = 5;
        public const int e_INSTRUMENT_FOREX_SPOT = 6;
        public const int e_INSTRUMENT_CALL_MONEY = 7;
    }

    /// <summary>
    /// ACTION_TYPE: names the main program reads as TickerPlant_Global.ACTION_TYPE.X (and some files as ACTION_TYPE.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ACTION_TYPE
    {
        public const int KEY_ADDED = 1;
    }

    /// <summary>
    /// Global: names the main program reads as TickerPlant_Global.Global.X (and some files as Global.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class Global
    {
        public const int MAX_EXCH_SYMBOL_SIZE = 21; // the LME profile requests' ExchangeSymbol (SizeConst 21) that it sizes
        public const int CONNECTION = 1; // GetConnectionOpenStatus()'s answer for an open link, as the other callers compare it
        public const int FALSE = 0;
        public const int TRUE = 1;
    }

    /// <summary>
    /// eTouchlineChange: names the main program reads as TickerPlant_Global.eTouchlineChange.X (and some files as eTouchlineChange.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eTouchlineChange
    {
        public const int eTOUCHLINE_CHANGE = 1;
    }

    /// <summary>
    /// NEWS_SOURCE_INFO: names the main program reads as TickerPlant_Global.NEWS_SOURCE_INFO.X (and some files as NEWS_SOURCE_INFO.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class NEWS_SOURCE_INFO
    {
        public const int DJ_BANKERS = 1;
        public const int DJ_COMMODITIES = 2;
        public const int DJ_EQUITY_MARKET = 3;
    }

    /// <summary>
    /// HTTP_API_CONTROL_VALUES: names the main program reads as TickerPlant_Global.HTTP_API_CONTROL_VALUES.X (and some files as HTTP_API_CONTROL_VALUES.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class HTTP_API_CONTROL_VALUES
    {
        public const int HTTP_API_CONTROL_VALUE_TRACE_ERRORS = 1;
    }

    /// <summary>
    /// BCast: names the main program reads as TickerPlant_Global.BCast.X (and some files as BCast.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class BCast
    {
        public const int FIXED_BCAST = 1;
    }

    /// <summary>
    /// MESSAGE_TYPE: names the main program reads as TickerPlant_Global.MESSAGE_TYPE.X (and some files as MESSAGE_TYPE.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class MESSAGE_TYPE
    {
        public const int FO_SERVER_QID = 1;
    }

    /// <summary>
    /// eSegmentType: names the main program reads as TickerPlant_Global.eSegmentType.X (and some files as eSegmentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eSegmentType
    {
        public const int eSEGMENT_ECONOMIC_INDICATOR_WORLD = 1;
        public const int eSEGMENT_FUTURES = 2;
    }

    /// <summary>
    /// enumBCastInfo: names the main program reads as TickerPlant_Global.enumBCastInfo.X (and some files as enumBCastInfo.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class enumBCastInfo
    {
        public const int eBCASTINFO_FIXED = 1;
        public const int eBCASTINFO_REFRESH = 2;
        public const int eBCASTINFO_NONFIXED = 3;
    }

    /// <summary>
    /// EnumOpeningTypes: names the main program reads as TickerPlant_Global.EnumOpeningTypes.X (and some files as EnumOpeningTypes.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EnumOpeningTypes
    {
        public const int DEFAULT_OPENING = 1;
    }

    /// <summary>
    /// e_MCXInstrumentType: names the main program reads as TickerPlant_Global.e_MCXInstrumentType.X (and some files as e_MCXInstrumentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class e_MCXInstrumentType
    {
        public const int e_INSTRUMENT_FUTCOM = 1;
    }

    /// <summary>
    /// eSMXInstrumentType: names the main program reads as TickerPlant_Global.eSMXInstrumentType.X (and some files as eSMXInstrumentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eSMXInstrumentType
    {
        public const int e_INSTRUMENT_FUT_COMM = 1;
    }

    /// <summary>
    /// eDGCXInstrumentType: names the main program reads as TickerPlant_Global.eDGCXInstrumentType.X (and some files as eDGCXInstrumentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eDGCXInstrumentType
    {
        public const int e_INSTRUMENT_FUT = 1;
    }

    /// <summary>
    /// eBFXInstrumentType: names the main program reads as TickerPlant_Global.eBFXInstrumentType.X (and some files as eBFXInstrumentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eBFXInstrumentType
    {
        public const int e_INSTRUMENT_AGRI = 1;
    }

    /// <summary>
    /// eGBOTInstrumentType: names the main program reads as TickerPlant_Global.eGBOTInstrumentType.X (and some files as eGBOTInstrumentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eGBOTInstrumentType
    {
        public const int e_INSTRUMENT_AGRI = 1;
    }

    /// <summary>
    /// eUSEInstrumentType: names the main program reads as TickerPlant_Global.eUSEInstrumentType.X (and some files as eUSEInstrumentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eUSEInstrumentType
    {
        public const int e_INSTRUMENT_FUT = 1;
    }
}
