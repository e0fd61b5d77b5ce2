namespace TickerPlant_UI
{
    /// <summary>
    /// CApplication: names the main program reads as TickerPlant_UI.CApplication.X (and some files as CApplication.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CApplication
    {
        public const int PROFILE_DELIMITER = 1;
    }

    /// <summary>
    /// CTickerDataPages: names the main program reads as TickerPlant_UI.CTickerDataPages.X (and some files as CTickerDataPages.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CTickerDataPages
    {
        public const string STOCK_INSTRUMENT_TYPE_MSG = "STOCK_INSTRUMENT_TYPE_MSG";
        public const string F_CLOSE_RATE_MSG = "F_CLOSE_RATE_MSG";
        public const string STOCK_SYMBOL_MSG = "STOCK_SYMBOL_MSG";
        public const string STOCK_SERVICE_TYPE_MSG = "STOCK_SERVICE_TYPE_MSG";
        public const string F_OPEN_RATE_MSG = "F_OPEN_RATE_MSG";
        public const string F_HIGH_RATE_MSG = "F_HIGH_RATE_MSG";
        public const string STOCK_STATE_MSG = "STOCK_STATE_MSG";
        public const string STOCK_TIMESTAMP_MSG = "STOCK_TIMESTAMP_MSG";
        public const string STOCK_FT_MSG = "STOCK_FT_MSG";
        public const string PRICE_MULTIPLIER = "PRICE_MULTIPLIER";
        public const string F_PREV_CLOSE_RATE_MSG = "F_PREV_CLOSE_RATE_MSG";
        public const int STOCK_MSG_CATEGORY_MSG = 1;
        public const string STOCK_ERROR_MSG = "STOCK_ERROR_MSG";
        public const string SEGMENT_MSG = "SEGMENT_MSG";
        public const string STOCK_STATUS_MSG = "STOCK_STATUS_MSG";
        public const string F_LAST_TRD_RATE_MSG = "F_LAST_TRD_RATE_MSG";
        public const string F_LOW_RATE_MSG = "F_LOW_RATE_MSG";
        public const string STOCK_MSG_LENGTH_MSG = "STOCK_MSG_LENGTH_MSG";
        public const string F_PREVDAY_WT_AVG_YLD_RATE_MSG = "F_PREVDAY_WT_AVG_YLD_RATE_MSG";
        public const string F_CCIL_NET_CHG_RATE_MSG = "F_CCIL_NET_CHG_RATE_MSG";
        public const string EXPIRY_DATE = "sExpiryDate";
        public const string STOCK_LAST_UPDATE_TIME_MSG = "STOCK_LAST_UPDATE_TIME_MSG";
        public const string F_WT_AVG_TRD_RATE_MSG = "F_WT_AVG_TRD_RATE_MSG";
        public const string STOCK_SOURCE_MSG = "STOCK_SOURCE_MSG";
        public const string STRIKE_PRICE_MULTIPLIER = "STRIKE_PRICE_MULTIPLIER";
        public const string F_BOR_IMP_COST_MSG = "F_BOR_IMP_COST_MSG";
        public const string F_EXCHANGE_SYMBOL_MSG = "F_EXCHANGE_SYMBOL_MSG";
        public const string F_TRD_VOL_CCIL_MSG = "F_TRD_VOL_CCIL_MSG";
        public const string F_LAN_IMP_COST_MSG = "F_LAN_IMP_COST_MSG";
        public const string REALTIME_SEQ_NO = "REALTIME_SEQ_NO";
        public const string F_PREVDAY_VOL_MSG = "F_PREVDAY_VOL_MSG";
    }

    /// <summary>
    /// PLUGIN_REQUEST_TYPE: names the main program reads as TickerPlant_UI.PLUGIN_REQUEST_TYPE.X (and some files as PLUGIN_REQUEST_TYPE.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class PLUGIN_REQUEST_TYPE
    {
        public const int VOLATILITY = 1;
        // 5: the request type the time-to-time filter's note gives ("|1250=5|1184=...|", CMDITerminalApp.LorvaDexWebServiceRequests.cs)
        public const int FROM_TIME_TO_TIME = 5;
        public const int GET_COMPANY_PROFILE = 3;
        public const int GET_CORP_ACTION = 4;
        public const int GET_SNAPSHOT = 2;
        public const int GET_SUMMARY_RECO = 6;
        public const int GET_SHP = 7;
        public const int REALTIME = 8;
        public const int GET_SHP_PLEDGE = 9;
        public const int GET_CURRENT = 10;
        public const int GET_HISTORICAL = 11;
        public const int GET_QUOTE = 12;
        public const int GET_FINANCIAL_SUMMARY = 13;
        public const int GET_INTERIM_RESULTS = 14;
        public const int GET_ANNUAL_RESULTS = 15;
        public const int GET_RATIOS = 16;
    }

    /// <summary>
    /// CGlobals: names the main program reads as TickerPlant_UI.CGlobals.X (and some files as CGlobals.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CGlobals
    {
        public static class SPREADAPP_PRODUCT_CODE_
        {
            public const int LEC_TP_PRODUCT_CODE_CROPS = 1;
            public const int LEC_TP_PRODUCT_CODE_INTERESTRATE = 2;
            public const int LEC_TP_PRODUCT_CODE_CURRENCY_CME = 3;
            public const int LEC_TP_PRODUCT_CODE_CBOT = 4;
            public const int LEC_TP_PRODUCT_CODE_LME = 5;
            public const int LEC_TP_PRODUCT_CODE_SMEEXCHANGE = 6;
            public const int LEC_TP_PRODUCT_CODE_INDICES = 7;
            public const int LEC_ECO_PRODUCT_CODE_EQUITYINDICES = 8;
            public const int LEC_TP_PRODUCT_CODE_INDICES_BSE = 9;
            public const int ENUM_BURSA_OPTIONS = 10;
            public const int ENUM_CURRENCY_NSECOM = 11;
            public const int ENUM_CURRENCY_BSECOM = 12;
            public const int ENUM_CURRENCY_DCSX = 13;
            public const int LEC_TP_PRODUCT_CODE_AGRICULTURE = 14;
            public const int LEC_TP_PRODUCT_CODE_ENERGY = 15;
            public const int LEC_TP_PRODUCT_CODE_BULLION = 16;
            public const int LEC_TP_PRODUCT_CODE_METAL = 17;
            public const int LEC_TP_PRODUCT_CODE_CURRENCY = 18;
            public const int LEC_TP_PRODUCT_CODE_FOREX = 19;
            public const int LEC_TP_PRODUCT_CODE_PRECIOUS_METAL = 20;
            public const int LEC_TP_PRODUCT_CODE_CURRENCY_DGCX = 21;
            public const int LEC_TP_PRODUCT_CODE_EQUITY = 22;
            public const int LEC_TP_PRODUCT_CODE_BSE = 23;
            public const int LEC_TP_PRODUCT_CODE_NSEL = 24;
            public const int LEC_TP_PRODUCT_CODE_BURSAMALAYSIA_COMMODITY = 25;
            public const int LEC_ECO_PRODUCT_CODE_MONEY_MKT_RATES = 26;
        }
        public const int NO = 1;
        public const int YES = 2;
        public const int FALSE = 0;
        public const int CONNECTION_OPEN = 3;
        public const int TP_MAX_ICEEUROPE_FUTURE_REQ_PROFILES = 4;
    }

    /// <summary>
    /// PLUGIN_SEGMENT_ID: names the main program reads as TickerPlant_UI.PLUGIN_SEGMENT_ID.X (and some files as PLUGIN_SEGMENT_ID.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class PLUGIN_SEGMENT_ID
    {
        // One number each, or FormAndProcessRequest's first matching branch takes the others' requests (CMDITerminalApp.LorvaDexWebServiceRequests.cs). The
        // feed's segment ids where one segment is meant (NSE 4, BSE 3, mutual funds 28, FIMMDA 26); no file numbers
        // the F&O, index and graph requests: numbers of their own.
        public const int NSE_FNO = 101;
        public const int NSE_EQUITY = 4;
        public const int WS_MFUND = 28;
        public const int BSE_FNO = 102;
        public const int BSE_INDICES = 103;
        public const int NSE_INDICES = 104;
        public const int WS_FIMMDA = 26;
        public const int WS_GRAPH = 105;
        public const int BSE_EQUITY = 3;
    }

    /// <summary>
    /// PLUGIN_REQUEST_RESPONSE_CODES: names the main program reads as TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.X (and some files as PLUGIN_REQUEST_RESPONSE_CODES.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class PLUGIN_REQUEST_RESPONSE_CODES
    {
        public const int FAIL_EXCEPTION = 1;
    }

    /// <summary>
    /// PLUGIN_INSTRUMENT_TYPE: names the main program reads as TickerPlant_UI.PLUGIN_INSTRUMENT_TYPE.X (and some files as PLUGIN_INSTRUMENT_TYPE.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class PLUGIN_INSTRUMENT_TYPE
    {
        public const int EQUITY = 1;
        public const int G_SEC = 2;
        public const int WS_GRAPH = 3;
        public const int VOLATILITY_INDEX = 4;
    }

    /// <summary>
    /// CUIGlobal: names the main program reads as TickerPlant_UI.CUIGlobal.X (and some files as CUIGlobal.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CUIGlobal
    {
        // The MCX-SX options on futures broadcast: its delete request (CMDITerminalApp.MCXSEFAODelAndDERBCast.cs) sends segment 34 (MCX-SX, as
        // EnumExchange.MCXSX) and instrument type 4, so the add request and its keys take the same.
        public const int SEGMENT_ID_MCXSE44 = 34;
        public const int INSTRUMENT_TYPE_DERIVATIVES_OPTION_ON_FUTURE = 4;
        // Its add codes: the delete request sends 10277 (control type 3) and 10279 (the others); the feed numbers each
        // broadcast's four requests in a row (BFX: add 10210 / 10212, delete 10211 / 10213), so the add request
        // sends 10276 for type 3 and 10278 for fixed and non-fixed.
        public const int MSG_CODE_MCXSE_DERIVATIVES_OPTION_ON_FUTURES_CONTROL_BROADCAST_REQUEST = 10278;
        public const int MSG_CODE_MCXSE_DERIVATIVES_OPTION_ON_FUTURES_MARKET_WATCH_BROADCAST_CANCEL_REQUEST = 10276;
    }

    /// <summary>
    /// EnPlugInResponseCode: names the main program reads as TickerPlant_UI.EnPlugInResponseCode.X (and some files as EnPlugInResponseCode.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EnPlugInResponseCode
    {
        public const int PROBLEM_SERVER = 1;
        public const int PARAM_POF = 2;
    }
}
