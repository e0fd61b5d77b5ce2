namespace TickerPlant_Common
{
    /// <summary>
    /// CTPConstants: names the main program reads as TickerPlant_Common.CTPConstants.X (and some files as CTPConstants.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CTPConstants
    {
        // The portfolio header's (CMDITerminalApp.PredefinedPortFolioSearchKeys.cs) and the control requests' segments and instrument types are the feed's: BSE 3,
        // NSE 4, MCX 2, NCDEX 9, MCX-SX 34, BURSA MALAYSIA 50; equity 1, NSE derivatives 2, MCX futures 1, BURSA MALAYSIA
        // financial futures 3 (as TickerPlant_BURSAMALAYSIA keys them). The predefined portfolio's keys (CMDITerminalApp.PredefinedPortFolioSearchKeys.cs) join their
        // fields with SEPERATOR_CHARACTER, and the market watch's readers (CMDITerminalApp.CheckPortfolioIntegrity.cs, CMDITerminalApp.ProcessPortfolioForAttach.cs) split them on '|'.
        public const char SEPERATOR_CHARACTER = '|';
        public const int TP_SEGMENT_MCXDER = 2;
        public const int TP_SEGMENT_NCDEXCM = 9;
        public const int TP_SEGMENT_BURSAMALAYSIAFUT = 50;
        public const int CM = 1;
        public const int INSTRUMENT_TYPE_COMSPREAD = 5;
        public const int BURSAMALAYSIA_TOUCHLINE_SMBL_NAME_LEN = 21;
        public const int FUT = 1;
        public const int BURSAMALAYSIA_EXCHANGE_SYMBOL_SIZE = 11;
        public const int INSTRUMENT_TYPE_COMDTY = 3;
        public const int BURSAMALAYSIA_SYMBOL_DESCRIPTION_SIZE = 101;
        public const int BURSAMALAYSIA_ISIN_SIZE = 21;
        public const int BURSAMALAYSIA_MKTPICTURE = 8;
        public const int BURSAMALAYSIA_OPTION_TYPE_SIZE = 3;
        public const int FUTIDX = 2;
        public const int TP_SEGMENT_BSECM = 3;
        public const int TP_SEGMENT_MCXSXCM = 34;
        public enum eLogSeverity
        {
            ERROR = 0
        }
        public const int TP_SEGMENT_NSECM = 4;
    }

    /// <summary>
    /// CDefines: names the main program reads as TickerPlant_Common.CDefines.X (and some files as CDefines.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CDefines
    {
        public const string SETDATE_AS_FAR_CONTRACT = "SETDATE_AS_FAR_CONTRACT";
        public const string SETDATE_AS_NEAR_CONTRACT = "SETDATE_AS_NEAR_CONTRACT";
        public const string SETDATE_AS_NEXT_CONTRACT = "SETDATE_AS_NEXT_CONTRACT";
        public const string NAME_FUTURE_OPT = CTerminalConstants.LORVADEX_INSTRUMENT_NSE_NSEDERIVATIVES;
        // DashBoardAdd (CMDITerminalApp.DashBoardAddFromQuickWatch.cs, the quick watch bar's add to a tick watch, market profile, dashboard or depth) switches on
        // its index flag, 1 for a scrip, 2 for an index name, and on the bar's exchange and instrument type texts
        // (CTerminalConstants.LORVADEX_SEGMENT_*, LORVADEX_INSTRUMENT_*)
        public const int NOT_AN_INDEX = 1;
        public const int SPECIAL_INDEX = 2;
        public const string NAME_EQUITY = CTerminalConstants.LORVADEX_INSTRUMENT_NSE_NSEEQUITY;
        public const string NAME_FOREX_FWD = "NAME_FOREX_FWD";
        public const string NAME_FOREX_SPOT = "NAME_FOREX_SPOT";
        public const string NAME_IRD = "NAME_IRD";
        public const string EIDMC_NCDEX = "EIDMC_NCDEX";
        public const string NAME_DEBENTURES = "NAME_DEBENTURES";
        public const string EIDMC_MCX = CTerminalConstants.LORVADEX_SEGMENT_MCX;
        public const int FOREX_SPOT = 14;
        public const string NAME_WARRANTS = "NAME_WARRANTS";
        public const string EIDMC_COMEX = "EIDMC_COMEX";
        public const string EIDMC_MCXSE = "EIDMC_MCXSE";
        public const string EIDMC_NCX = "EIDMC_NCX";
        public const string NAME_PREFERENCE = "NAME_PREFERENCE";
        public const string EIDMC_NSE = CTerminalConstants.LORVADEX_SEGMENT_NSE;
        public const string EIDMC_BSE = CTerminalConstants.LORVADEX_SEGMENT_BSE;
        public const string NAME_SPOT = "NAME_SPOT";
        public const string EIDMC_INTL_FOREX = "EIDMC_INTL_FOREX";
        public const string EIDMC_TP_CONTRIBUTOR = "EIDMC_TP_CONTRIBUTOR";
        public const string EIDMC_NYMEX = "EIDMC_NYMEX";
        public const int FOREX_FWD = 1;
    }

    /// <summary>
    /// ENUM_TERMINAL_INSTRUMENT_TYPE: names the main program reads as TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.X (and some files as ENUM_TERMINAL_INSTRUMENT_TYPE.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ENUM_TERMINAL_INSTRUMENT_TYPE
    {
        // equity, futures and debt: GetQuickWatch (CMDITerminalApp.GetQuickWatch.cs) hands its type to FillData (CMDITerminalApp.QuickWatchFillData.cs), which switches on NSE's
        // (4) as 1 equity (the list with the index and market-breadth names; BSE's 1 too, and the feed's NSE and BSE
        // equity instrument type), 8 futures, 2 debt (spot is 2 too: no quick watch switch holds both)
        public const int TERMINAL_INSTR_FUTURE = 8;
        public const int TERMINAL_INSTR_SPOT = 2;
        public const int TERMINAL_INSTR_OPTION = 3;
        public const int TERMINAL_INSTR_INTEREST_RATE = 4;
        public const int TERMINAL_INSTR_EQUITY = 1;
        public const int TERMINAL_INSTR_DERIVATIVE = 6;
        public const int TERMINAL_INSTR_CURRENCY = 7;
        public const int TERMINAL_INSTR_DEBT = 2;
        public const int TERMINAL_INSTR_CALENDAR_SPREAD = 9;
        public const int TERMINAL_INSTR_COMMODITY = 10;
        public const int TERMINAL_INSTR_SPREAD = 11;
        public const int TERMINAL_INSTR_FOREX_SPOT_CCIL = 12;
        public const int TERMINAL_INSTR_CROSS_CURRENCY = 13;
        public const int TERMINAL_INSTR_RBIND_SOM = 14;
        public const int TERMINAL_INSTR_SEASONALS = 15;
        public const int TERMINAL_INSTR_STEELS = 16;
        public const int INSTRUMENT_TULLETT_MONEY_MARKET = 17;
        public const int TERMINAL_INSTR_TULLETT_FX_OPTION = 18;
        public const int TERMINAL_INSTR_MERGED_STP = 19;
        public const int TERMINAL_INSTR_F_FUTURE = 20;
        public const int TERMINAL_INSTR_F_CALENDAR_SPREAD = 21;
        public const int TERMINAL_INSTR_TDR_FOREIGN_CURRENCY = 22;
        public const int TERMINAL_INSTR_CUR = 23;
        public const int TERMINAL_INSTR_METALS = 24;
        public const int TERMINAL_INSTR_REPO = 25;
        public const int TERMINAL_INSTR_MONEY_MARKET = 26;
        public const int TERMINAL_INSTR_ECONOMIC_DATA = 27;
        public const int TERMINAL_INSTR_GENERAL_FEED = 28;
        public const int TERMINAL_INSTR_CBLO = 29;
        public const int TERMINAL_INSTR_FBIL_BENCH_INDEX = 30;
        public const int TERMINAL_INSTR_TULLETT_FOREX_SPOT = 31;
        public const int TERMINAL_INSTR_EUROPE_COM = 32;
        public const int TERMINAL_INSTR_PLASTICS = 33;
        public const int TERMINAL_INSTR_FORWARD = 34;
        public const int TERMINAL_INSTR_MONEY_MARKETS = 35;
        public const int TERMINAL_INSTR_ACE = 36;
        public const int TERMINAL_INSTR_CROMS = 37;
        public const int TERMINAL_INSTR_CCIL_RBI_CALL = 38;
        public const int TERMINAL_INSTR_EUROPE_FUTURE = 39;
        public const int TERMINAL_INSTR_CSE = 40;
        public const int TERMINAL_INSTR_TULLETT_FOREX_FWD = 41;
        public const int TERMINAL_INSTR_ECONOMIC_DATA_INDIA = 42;
        public const int TERMINAL_PRECIOUS_METAL_SETS = 43;
        public const int TERMINAL_INSTR_FOREX_MIOIS = 44;
        public const int TERMINAL_INSTR_FIMMDA_BENCH_INDEX = 45;
        public const int TERMINAL_INSTR_TULLETT_BOND = 46;
        public const int TERMINAL_INSTR_NSEL = 47;
    }

    /// <summary>
    /// CCommonGlobalVariables: names the main program reads as TickerPlant_Common.CCommonGlobalVariables.X (and some files as CCommonGlobalVariables.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CCommonGlobalVariables
    {
        public const int LORVADEX_CME = 1;
        public const int LORVADEX_GBOT = 2;
        public const int LORVADEX_BCXFAO = 3;
        public const int LORVADEX_LIFFE = 4;
        public const int LORVADEX_MCX = 5;
        public const int LORVADEX_BFX = 6;
        public const int LORVADEX_MCXSE = 7;
        public const int LORVADEX_BSE_COMM = 8;
        public const int LORVADEX_BSEINX = 9;
        public const int LORVADEX_SMX = 10;
        public const int LORVADEX_BURSAMALAYSIA = 11;
        public const int LORVADEX_CBOT = 12;
        public const int LORVADEX_NCDEX = 13;
        public const int LORVADEX_DCE = 14;
        public const int LORVADEX_DGCX = 15;
        public const int LORVADEX_COMEX = 16;
        public const int LORVADEX_ICE = 17;
        public const int LORVADEX_NSE_COMM = 18;
        public const int LORVADEX_ICEX = 19;
        public const int LORVADEX_NYMEX = 20;
        public const int LORVADEX_NSE_INDEX = 21;
        public const int LORVADEX_NCEX = 22;
        public const int LORVADEX_NMCE = 23;
        // the NSE F&O expiry lookup's case in GetExpiryDate (CMDITerminalApp.QuickWatchExpiryDates.cs), handed TickerPlantMessageConstants.NSEFAO_Message
        public const int LORVADEX_BSE_EQUITY = LORVADEX_NSE_INDEX;
        public const int LORVADEX_SGX = 25;
        public const int LORVADEX_NCDEX_SPOT = 26;
        public const int LORVADEX_FORWARD = 27;
        public const int LORVADEX_ACE = 28;
    }

    /// <summary>
    /// ENUM_INSTRUMENT_CLASS: names the main program reads as TickerPlant_Common.ENUM_INSTRUMENT_CLASS.X (and some files as ENUM_INSTRUMENT_CLASS.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ENUM_INSTRUMENT_CLASS
    {
        public const int INSTRUMENT_TP_CONTRIBUTORS = 1;
        // NSE, BFX, BSE and CSE: the feed's segment ids (4, 56, 3, 59), as the quick watch's key carries them (TPSegments,
        // CMDITerminalApp.QuickWatchSymbolSearch.cs) and the NSE privilege checks of GetQuickWatch (CMDITerminalApp.GetQuickWatch.cs) hand them on; FillData (CMDITerminalApp.QuickWatchFillData.cs) fills BSE's as 3
        public const int INSTRUMENT_NSE = 4;
        public const int INSTRUMENT_CSE = 59;
        public const int INSTRUMENT_BFX = 56;
        public const int INSTRUMENT_DCE = 5;
        public const int INSTRUMENT_MONEY_MARKET = 6;
        public const int INSTRUMENT_BSECOM = 7;
        public const int INSTRUMENT_NSECOM = 8;
        public const int INSTRUMENT_ICEX = 9;
        public const int INSTRUMENT_GLOBAL_INDICES = 10;
        public const int INSTRUMENT_COMEX = 11;
        public const int INSTRUMENT_BSE = 3;
        // MCX: the feed's segment 2, as the quick watch's key carries it (TPSegments.MCX, CMDITerminalApp.QuickWatchSymbolSearch.cs) and FillData (CMDITerminalApp.QuickWatchFillData.cs)
        // switches on it
        public const int INSTRUMENT_MCX = 2;
        public const int INSTRUMENT_MCX_SX = 14;
        public const int INSTRUMENT_GEN_FEED = 15;
        public const int INSTRUMENT_NCX = 16;
        public const int INSTRUMENT_SGX = 17;
        public const int INSTRUMENT_TULLETT = 18;
        public const int INSTRUMENT_NCDEX = 19;
        public const int INSTRUMENT_INTL_FOREX = 20;
        public const int INSTRUMENT_BSEINX = 21;
        public const int INSTRUMENT_PRECIOUSMETAL = 22;
        public const int INSTRUMENT_FBIL = 23;
        public const int INSTRUMENT_USE = 24;
        public const int INSTRUMENT_CME = 25;
        public const int INSTRUMENT_DGCX = 26;
        public const int INSTRUMENT_CBOT = 27;
        public const int INSTRUMENT_ACE = 28;
        public const int INSTRUMENT_BURSAMALAYSIA = 29;
        public const int INSTRUMENT_FIMMDA = 30;
        public const int INSTRUMENT_NSEL = 31;
        public const int INSTRUMENT_GBOT = 32;
        public const int INSTRUMENT_CCIL = 33;
        public const int INSTRUMENT_SMX = 34;
        public const int INSTRUMENT_NMCE = 35;
        public const int INSTRUMENT_ICE = 36;
        public const int INSTRUMENT_LME = 37;
        public const int INSTRUMENT_NYMEX = 38;
        public const int INSTRUMENT_ECOIND = 39;
        public const int INSTRUMENT_LIFFE = 40;
    }

    /// <summary>
    /// MarketSegmentDetail: names the main program reads as TickerPlant_Common.MarketSegmentDetail.X (and some files as MarketSegmentDetail.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class MarketSegmentDetail
    {
        // the feed's segments: the privilege checks take them, and ProcessBCast (CMDITerminalApp.IndexWatchBCastRequests.cs) matches them against the
        // EnumExchangeCode.MDEX_ names and puts them in the index request (its MCX branch the literal 2)
        public const int LORVADEX_NSECM_SEGMENT = 4;
        public const int LORVADEX_BSE_SEGMENT = 3;
        public const int LORVADEX_TPCONTRIBUTORS_SEGMENT = 17;
        public const int LORVADEX_MCX_SEGMENT = 2;
        public const int LORVADEX_MCXSX_SEGMENT = 34;
        public const int LORVADEX_COMEX_SEGMENT = 5;
        public const int LORVADEX_CCIL_SEGMENT = 24;
        public const int LORVADEX_NYMEX_SEGMENT = 8;
    }

    /// <summary>
    /// enumExchange: names the main program reads as TickerPlant_Common.enumExchange.X (and some files as enumExchange.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class enumExchange
    {
        public const int NSE = 4;
        public const int MCX_SX = 34;
        public const int BSE = 3;
        public const int NCX = 35;
        public const int MCX = 2;
        public const int NCDEX = 9;
    }

    /// <summary>
    /// enumExchSeg: names the main program reads as TickerPlant_Common.enumExchSeg.X (and some files as enumExchSeg.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class enumExchSeg
    {
        public const int BSECM = 10;
        public const int NSECM = 12;
        public const int MCX_SXCM = 15;
        public const int MCX_SXEQFO = 16;
        public const int NSEFO = 14;
        public const int MCX_SXFO = 1;
        public const int GARNOTEC = 11;
        public const int NCXFO = 2;
        public const int MCXFO = 2;
        public const int NSEINDEX = 13;
        public const int NCDEXFO = 9;
    }

    /// <summary>
    /// CInfoFeedCodes: names the main program reads as TickerPlant_Common.CInfoFeedCodes.X (and some files as CInfoFeedCodes.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CInfoFeedCodes
    {
        public const int INFOFEED_CONTROL_BCAST_ADD = 1;
        public const int INFOFEED_CONTROL_BCAST_DEL_IF_MD_ADD = 2;
        public const int INFOFEED_CONTROL_BCAST_DEL = 3;
        public const int INFOFEED_ACE_FAO = 4;
        public const int INFOFEED_RT_ALLOWED = 5;
        public const int INFOFEED_ACE_FAO_CNTRL_BCAST_MAX_REQ_RECORDS = 50;
        public const int INFOFEED_CASH_MKT = 6;
        public const int INFOFEED_CSE_EQ = 7;
        public const int INFOFEED_ACE_FAO_TOUCHLINE = 8;
    }

    /// <summary>
    /// CTPVariables: names the main program reads as TickerPlant_Common.CTPVariables.X (and some files as CTPVariables.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CTPVariables
    {
        public static class TERMINAL_CCIL_TYPE
        {
            public const int OUTRIGHT = 1;
            public const int CALL_MONEY = 2;
            public const int CBLO = 3;
            public const int REPO = 4;
            public const int FOREX_SPOT = 5;
            public const int LVCALL = 6;
            public const int CROMS = 7;
        }
        public static class TERMINAL_BROADCAST_TYPE
        {
            // The feed's segment ids (CExchSegment): CMDITerminalApp.CheckAlertProfileIntegrity.cs switches on them beside the other segments' ids.
            public const int MONEY_MARKET = 30;
            public const int CCIL = 24;
        }
        public static class TERMINAL_MONEY_MARKET_TYPE
        {
            public const int TOUCHLINE = 1;
        }
    }

    /// <summary>
    /// EnumControlBCastType: names the main program reads as TickerPlant_Common.EnumControlBCastType.X (and some files as EnumControlBCastType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EnumControlBCastType
    {
        // The control-broadcast types as the monitor and the literal-numbered callers (CMDITerminalApp.NCXFAODelAndNCXIRDBCast.cs, CMDITerminalApp.DGCXFNOTouchlineLIFFEFAOBCast.cs) take them:
        // fixed (market watch) 1, the other windows' 2, the type 3 that also drops the non-fixed instance (CMDITerminalApp.ECOINDWorldIndiaCntrlBCast.cs
        // follows CMDITerminalApp.DGCXFNOTouchlineLIFFEFAOBCast.cs's TYPE_3 / TYPE_1 / TYPE_2 pattern with MarketDepthBCast / FixedBCast / MWLocalSubscribe).
        // NORMAL_BCAST_CONTROL_TYPE is only the windows' ProcessMessage flag (CMDITerminalApp.TPContributorFOREXSpotBCast.cs): the snapshot's, 0, as the other
        // exchanges' touchline steps hand it (a window adds a row for it; 1 refreshes only the rows it holds).
        public const int NORMAL_BCAST_CONTROL_TYPE = 0;
        public const int FixedBCast = CConstants.CONTROL_BCAST_ADD;
        public const int MWLocalSubscribe = 2;
        public const int MarketDepthBCast = 3;
        public const int FIXED_BCAST_CONTROL_TYPE = CConstants.CONTROL_BCAST_ADD;
    }

    /// <summary>
    /// ENUM_ERROR_TYPE: names the main program reads as TickerPlant_Common.ENUM_ERROR_TYPE.X (and some files as ENUM_ERROR_TYPE.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ENUM_ERROR_TYPE
    {
        public const int ERROR_TYPE_MINOR = 1;
    }

    /// <summary>
    /// EnumPriority: names the main program reads as TickerPlant_Common.EnumPriority.X (and some files as EnumPriority.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EnumPriority
    {
        public const int Low = 1;
    }

    /// <summary>
    /// CGlobals: names the main program reads as TickerPlant_Common.CGlobals.X (and some files as CGlobals.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CGlobals
    {
        public const int STATE_TP_BROADCAST_MESSAGE = 1;
        // CheckForExpiry's f_nActive: 1 active, 0 expired (CMDITerminalApp.ICECommodityAndICEEUROPEFAO.cs)
        public const int NO = 0;
        public const int YES = 1;
        public const int FALSE = 0;
        public const int CONNECTION_OPEN = 4;
        public const int TP_MAX_ICEEUROPE_FUTURE_REQ_PROFILES = 5;
    }

    /// <summary>
    /// ESessionIndicatorEnum: names the main program reads as TickerPlant_Common.ESessionIndicatorEnum.X (and some files as ESessionIndicatorEnum.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ESessionIndicatorEnum
    {
        public const int SESS_ETH = 1;
        public const int SESS_COMP = 2;
        public const int SESS_RTH = 3;
    }

    /// <summary>
    /// CommonEnums: names the main program reads as TickerPlant_Common.CommonEnums.X (and some files as CommonEnums.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CommonEnums
    {
        public const int BROADCAST_MSGS = 1;
        public enum EnumContentCurveSegment
        {
            COMEX = 5,
            NYMEX = 8,
            FIM = 0,
            LIBOR = 1,
            LIFFE = 54,
            TULLETT = 41
        }
        public const int MAX_INDICATOR_LENGTH = 2;
        public const int MAX_SYMBOL_LENGTH = 3;
        public const int MAX_TENOR_IDENTIFIER_LENGTH = 4;
        public const int TP_CCIL_CROMS_TOUCHLINE = 5;
        public const int MAX_INSTRUMENT_IDENTIFIER_LENGTH = 6;
        public const int TP_TULLETT_BOND_TOUCHLINE = 7;
        public const int MAX_COMPANY_NAME_LENGTH = 8;
    }

    /// <summary>
    /// EnumSeverityLevel: names the main program reads as TickerPlant_Common.EnumSeverityLevel.X (and some files as EnumSeverityLevel.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EnumSeverityLevel
    {
        public const int SEVERITY_ERROR = 1;
    }

    /// <summary>
    /// ENUM_TICKER_REPORT_DETAIL_FIELDS: names the main program reads as TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.X (and some files as ENUM_TICKER_REPORT_DETAIL_FIELDS.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ENUM_TICKER_REPORT_DETAIL_FIELDS
    {
        public const int E_LAST = 9;
        public const int E_CLOSE = 13;
        public const int E_HIGH = 11;
        public const int E_MONTH_LOW = 5;
        public const int E_OPEN = 10;
        public const int E_WEEK_CLOSE = 1;
        public const int E_MONTH_HIGH = 4;
        public const int E_52WEEK_HIGH_DATE = 6;
        public const int E_LOW = 12;
        public const int E_WEEK_HIGH = 2;
        public const int E_52WEEK_LOW_DATE = 7;
        public const int E_GLOBAL_IND_INDEX = 8;
        public const int E_WEEK_LOW = 3;
    }

    /// <summary>
    /// ENUM_TICKER_REPORT_QUOTE_FIELDS: names the main program reads as TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.X (and some files as ENUM_TICKER_REPORT_QUOTE_FIELDS.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ENUM_TICKER_REPORT_QUOTE_FIELDS
    {
        public const int E_VOLUME = 13;
        public const int E_LIFE_LOW = 4;
        public const int E_FI_CODE = 5;
        public const int E_BUY_PRICE = 11;
        public const int E_52WEEK_LOW = 2;
        public const int E_SELL_PRICE = 12;
        public const int E_ASK_QTY = 9;
        public const int E_Option_Type = 8;
        public const int E_LIFE_HIGH = 3;
        public const int E_52WEEK_HIGH = 1;
        public const int E_EXPIRY_DATE1 = 6;
        public const int E_STRIKE_PRICE = 7;
        public const int E_BID_QTY = 10;
    }

    /// <summary>
    /// CProtocolTP: names the main program reads as TickerPlant_Common.CProtocolTP.X (and some files as CProtocolTP.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CProtocolTP
    {
        public static class SEGMENTS
        {
            // the portfolio header's segments (CMDITerminalApp.PortfolioCustomIndexSearch.cs): the feed's BSE, NSE, MCX-SX
            public const int BSEEQ = 3;
            public const int NSEEQ = 4;
            public const int MCXSX = 34;
        }
        public static class INSTRUMENT
        {
            public const int EQUITY = 1;
            public const int MCXSX_EQUITY = 2;
        }
    }

    /// <summary>
    /// ESectionPosition: names the main program reads as TickerPlant_Common.ESectionPosition.X (and some files as ESectionPosition.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ESectionPosition
    {
        public const int NSE = 4;
        public const int MUTUALFUND = 28;
        public const int BSE = 3;
        public const int CCIL = 24;
        public const int MCX_SX = 34;
        public const int FIMMDA = 26;
    }

    /// <summary>
    /// EBitPosition: names the main program reads as TickerPlant_Common.EBitPosition.X (and some files as EBitPosition.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EBitPosition
    {
        public const int NSE_EQ_FUT_OPT = 1;
        public const int NSE_CASH_DEBT = 2;
        public const int MUTUALFUND = 28;
        public const int FIMMDA_BENCHMARK = 2;
        public const int CCIL_T_BILLS_RBI_SOMINDA = 3;
        public const int MCX_SX_DEBT = 4;
        public const int BSE_CASH_EQUITY = 5;
    }

    /// <summary>
    /// ESegmentId: names the main program reads as TickerPlant_Common.ESegmentId.X (and some files as ESegmentId.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ESegmentId
    {
        public const int FBIL_SEGEMENT = 67; // the feed's FBIL segment
        public const int FIMMDA_SEGEMENT = 2;
        public const int EcExSlump = 3;
        public const int EcExCurrency = 4;
        public const int EBSECURRENCY = 5;
        public const int EINTLDOWJONES = 6;
        public const int ENCDX = 7;
        public const int ESGXFUTURESANDOPTIONS = 8;
        public const int EDceOldVer = 9;
        public const int EMCX = 10;
        public const int EINTLLORVADEXFEED = 11;
        public const int ENSEIND = 12;
        public const int EIDxfUTURESANDOPTIONS = 13;
        public const int ECHAPMANINDICES = 14;
        public const int EBSEINDICES = 15;
        public const int EcExChange = 16;
        public const int EcEXprECIOUSMETAL = 17;
        public const int EBSEDERIVATIVES = 18;
        public const int EMCSE = 19;
        public const int EBSECASH = 20;
        public const int EcEXNMS = 21;
        public const int ECSE = 22;
        public const int EBfx = 23;
        public const int EUIBUYBACKCORPBOND = 24;
        public const int EDcxFUTURESANDOPTIONS = 25;
        public const int EUIMF = 26;
        public const int EBSECURRENCYPREF = 27;
        public const int EnceScE = 28;
        public const int EBSEDERIVATIVESPREF = 29;
        public const int ESpreadSymbol = 30;
        public const int EUIFIMM = 31;
        public const int EICEX = 32;
        public const int EMutualFund = 33;
        public const int ECSeScE = 34;
        public const int EUITRCE = 35;
        public const int EEcoInd = 36;
        public const int ECHAPMANFBIL2 = 37;
        public const int EINTLLORVADEXCONTENTS = 38;
        public const int ESmx = 39;
        public const int EUIIRDA = 40;
        public const int ECBOT = 41;
        public const int EGbot = 42;
        public const int ELIFFE = 43;
        public const int EIndices = 44;
        public const int EMI = 45;
        public const int EUse = 46;
        public const int ELIVEINSURANCE = 47;
        public const int EAce = 48;
        public const int ECHAPMANYIELD = 49;
        public const int EWDMDebt = 50;
        public const int EIPO = 51;
        public const int ENSEL = 52;
        public const int EIceNew = 53;
    }

    /// <summary>
    /// EInstrumentType: names the main program reads as TickerPlant_Common.EInstrumentType.X (and some files as EInstrumentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EInstrumentType
    {
        public const int ERUNNINGCONTRACTS = 1;
        public const int FBIL_BENCHMARKINDEX = 2;
        public const int FIMMDA_BENCHMARKINDEX = 3;
        public const int EMARKET = 4;
        public const int EINDEXLIVE = 5;
        public const int EPUBLICNEWS = 6;
        public const int ECLOSINGPRICE = 7;
        public const int ERUNNINGCONTRACTSPREFERENTIAL = 8;
        public const int ENEWSSTOCKSPLURSECURITIES = 9;
        public const int EYIELD = 10;
        public const int ETCURRENCY = 11;
        public const int ECLOSINGPRICEPREF = 12;
        public const int EMETAL = 13;
        public const int ECOMMODITY = 14;
        public const int ECLOSINGINDEX = 15;
    }

    /// <summary>
    /// ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS: names the main program reads as TickerPlant_Common.ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS.X (and some files as ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS
    {
        public const int E_MSG_TIME_STAMP = 9;
        public const int E_STATUS = 5;
        public const int E_DAY_OPEN = 1;
        public const int E_DAY_LOW = 3;
        public const int E_EXPIRY = 8;
        public const int E_DAY_HIGH = 2;
        public const int E_MSG_LENGTH = 10;
        public const int E_NEWS_STATUS = 4;
        public const int E_SYMBOL_STR_NOT_DELETE = 7;
        public const int E_INSTRUMENT_TYPE = 6;
    }

    /// <summary>
    /// en_Segment_Info: names the main program reads as TickerPlant_Common.en_Segment_Info.X (and some files as en_Segment_Info.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class en_Segment_Info
    {
        public const int NSE_FAO_SEGMENT = 1;
        public const int FWDFX = 2;
        public const int NCDEX_SEGMENT = 3;
        public const int NCX_SEGMENT = 4;
    }

    /// <summary>
    /// TxnNotificationType: names the main program reads as TickerPlant_Common.TxnNotificationType.X (and some files as TxnNotificationType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class TxnNotificationType
    {
        public const int ERROR = 1;
    }

    /// <summary>
    /// RMDTCPConstants: names the main program reads as TickerPlant_Common.RMDTCPConstants.X (and some files as RMDTCPConstants.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class RMDTCPConstants
    {
        public const int FO_INST_TYPE = 1;
        public const int LIFFE_SEGMENT_ID = 54;
        public const int CONTROL_BCAST_TYPE_3 = 3;
        public const int CONTROL_BCAST_TYPE_1 = 1;
        public const int CONTROL_BCAST_TYPE_2 = 2;
        public const int MAX_CONTROL_BCAST_LEN = 50;
        public const int ADD_MODE = 3;
        public const int UT_COMMCLI = 4;
        public const int DGCX_SEGMENT_ID = 10;
        public const int CNTRL_DEL_LIFFE_FAO_BCAST_REQ = 6;
        public const int CNTRL_DEL_FIXED_LIFFE_FAO_BCAST_REQ = 7;
        public const int CNTRL_ADD_FIXED_LIFFE_FAO_BCAST_REQ = 8;
        public const int CNTRL_ADD_LIFFE_FAO_BCAST_REQ = 9;
        public const int MAX_INSTRUMENT_LEN = 10;
        public const int TM_DGCX_FNO_PRICE = 11;
        public const int MAX_FNO_SCRIP_DESC_LEN = 12;
        public const int MAX_DGCX_UNDERLYING_NAME_LEN = 13;
        public const int FNO_INST_TYPE = 14;
    }

    /// <summary>
    /// EN_COMMON_TICKERPLANT_INSTRUMENT_TYPES (EN_COMMON_LORVADEX_INSTRUMENT_TYPES in the callers' first form; written under its TickerPlant form): names the main program reads as TickerPlant_Common.EN_COMMON_TICKERPLANT_INSTRUMENT_TYPES.X and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EN_COMMON_TICKERPLANT_INSTRUMENT_TYPES
    {
        public const int EN_DERIVATIVE = 1;
        public const int EN_EQUITY = 2;
    }

    /// <summary>
    /// TP_MARKET_CODES: names the main program reads as TickerPlant_Common.TP_MARKET_CODES.X (and some files as TP_MARKET_CODES.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class TP_MARKET_CODES
    {
        // the privilege check's segment of NSE: the feed's segment id (4, as the users' segment privileges name it)
        public const int NSE_SEGIND = 4;
    }

    /// <summary>
    /// NSECM_SECTORCODES: names the main program reads as TickerPlant_Common.NSECM_SECTORCODES.X (and some files as NSECM_SECTORCODES.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class NSECM_SECTORCODES
    {
        // NSE's instrument types within its segment, as the feed's InfoFeedNSEInstrumentTypes (057): equity 1,
        // derivatives 2, WDM 4, corporate bonds 5, debt 6
        public const int FUTOPTSTKPLUS = 2;
        public const int EQALL = 1;
        public const int WDM = 4;
        public const int CORPBOND = 5;
        public const int DEBT = 6;
        public const int COMMODITY = 5;
    }

    /// <summary>
    /// CBroadCastDataSendingConstants: names the main program reads as TickerPlant_Common.CBroadCastDataSendingConstants.X (and some files as CBroadCastDataSendingConstants.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CBroadCastDataSendingConstants
    {
        public const int NO_OF_RECORDS_IN_ONE_SHOT = 50; // the MCX-SX debt and NSE equity delete batches (CMDITerminalApp.MCXSEDEBTDelNSEEQBCast.cs): their arrays' 50 slots
        public const int NO_OF_MILIISECONDS_TO_WAIT = 2;
    }

    /// <summary>
    /// eCntrlBCastReqType: names the main program reads as TickerPlant_Common.eCntrlBCastReqType.X (and some files as eCntrlBCastReqType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eCntrlBCastReqType
    {
        public const int CNTRLBCAST_REQTYPE_FIXED = 1;
        public const int CNTRLBCAST_REQTYPE_CATCHUP = 2;
        public const int CNTRLBCAST_REQTYPE_NON_FIXED = 3;
    }

    /// <summary>
    /// Enum_ErrorLevel: names the main program reads as TickerPlant_Common.Enum_ErrorLevel.X (and some files as Enum_ErrorLevel.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class Enum_ErrorLevel
    {
        public const int HIGH = 1;
    }

    /// <summary>
    /// EnumSegmentIndicator: names the main program reads as TickerPlant_Common.EnumSegmentIndicator.X (and some files as EnumSegmentIndicator.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EnumSegmentIndicator
    {
        public const int LOCAL_CLIENT = 1;
        public const int FIMMDA = 26;
        public const int CENTRAL_CLIENT = 2;
    }

    /// <summary>
    /// EnumExchangeCode: names the main program reads as TickerPlant_Common.EnumExchangeCode.X (and some files as EnumExchangeCode.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EnumExchangeCode
    {
        public const int TPCONTRIBUTORS = 17;
        public const int ICE = 46;
        public const int BURSAMALAYSIA = 50;
        public const int CCIL = 24;
        public const int FIMMDA = 26;
        public const int NSE_CORPBOND = 1;
        public const int CBOT = 48;
        public const int NSE = 4;
        public const int CME = 49;
        public const int FOREX = 12;
        public const int LME = 7;
        public const int ECOIND = 38;
        // ProcessBCast's segments (CMDITerminalApp.IndexWatchBCastRequests.cs), as MarketSegmentDetail: COMEX 5, TP contributors 17, CCIL 24, NYMEX 8
        public const int MDEX_COMEX = 5;
        public const int XMCE = 3;
        public const int MDEX_TPC = 17;
        public const int ACE = 60;
        public const int DGCX = 10;
        public const int AGRIWATCH = 29;
        public const int BCX = 5;
        public const int GBOT = 55;
        public const int BSEINX = 64;
        public const int MDEX_CCIL_RBI_1200 = 24;
        public const int CSE = 59;
        public const int NSEL = 40;
        public const int BFX = 56;
        public const int SGX = 45;
        public const int DCE = 57;
        public const int MDEX_NYMEX = 8;
        public const int GENERALFEED = 47;
        public const int SMX = 52;
        public const int ICEX = 66;
        public const int MCX = 2;
    }

    /// <summary>
    /// enumInstrumentTypeIndex: names the main program reads as TickerPlant_Common.enumInstrumentTypeIndex.X (and some files as enumInstrumentTypeIndex.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class enumInstrumentTypeIndex
    {
        public const int CBOT_COMMODITY = 19;
        public const int BURSAMALAYSIA_COMMODITY = 18;
        public const int INTL_FOREX = 12;
        public const int DOMESTIC_FOREX = 17;
    }

    /// <summary>
    /// en_InstrumentType: names the main program reads as TickerPlant_Common.en_InstrumentType.X (and some files as en_InstrumentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class en_InstrumentType
    {
        public const int FUTCUR = 1;
        public const int CM = 2;
    }

    /// <summary>
    /// eChartToolbarMsgType: names the main program reads as TickerPlant_Common.eChartToolbarMsgType.X (and some files as eChartToolbarMsgType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eChartToolbarMsgType
    {
        public const int CHART_SAVE_CHART_SETTING_TOOLBAR_CLICK = 1;
        public const int CHART_PERIOD_DURATION_TOOLBAR_CLICK = 2;
        public const int CHART_ADD_SCANNER_TOOLBAR_CLICK = 3;
        public const int CHART_TYPE_TOOLBAR_CLICK = 4;
        public const int CHART_ADD_INDICATORS_TOOLBAR_CLICK = 5;
        public const int CHART_ADD_PLOT_TOOL_TOOLBAR_CLICK = 6;
        public const int CHART_ECONOMETRIC_TOOLBAR_CLICK = 7;
        public const int CHART_ADD_STUDIES_TOOLBAR_CLICK = 8;
    }

    /// <summary>
    /// EN_COMMON_TICKERPLANT_SEGMENTS (EN_COMMON_LORVADEX_SEGMENTS in the callers' first form; written under its TickerPlant form): names the main program reads as TickerPlant_Common.EN_COMMON_TICKERPLANT_SEGMENTS.X and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EN_COMMON_TICKERPLANT_SEGMENTS
    {
        public const int EN_MCX_SX = 1;
        public const int EN_NSE = 2;
        public const int EN_BSE = 3;
    }

    /// <summary>
    /// EnumInstrumentType: names the main program reads as TickerPlant_Common.EnumInstrumentType.X (and some files as EnumInstrumentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EnumInstrumentType
    {
        public const int FAO = 1;
        public const int EQ = 2;
        public const int INSTRUMENT_TYPE_CASH = 1; // the contributors' spot (030's TP_FOREX_SPOT), as their spot scrips are keyed
        public const int LORVADEX_INST_INTL = 4;
        public const int INTL_FX_Spot = 5;
        public const int TP_CONTRIBUTORS_TDR = 6;
        public const int DERV = 4;
        public const int METAL = 1;
        public const int TP_CONTRIBUTORS_FWD = 7;
        public const int FNO = 2;
        public const int PLASTIC = 2;
        public const int IRF = 8;
        public const int SPOT = 9;
        public const int TP_CONTRIBUTORS_SPOT = 10;
        public const int INSTRUMENT_TYPE_FUTURES = 2; // the contributors' forward (030's TP_FOREX_FWD), as their forward delete (CMDITerminalApp.TPContributorFOREXSpotBCast.cs) sends it
        public const int SPREAD_FAO = 11;
        public const int LORVADEX_INST_INDIA = 12;
        public const int COMMODITY = 13;
        public const int STEEL = 3;
        public const int TP_CONTRIBUTORS_CROSS_CURRENCY = 14;
        public const int INTL_FX_Forward = 15;
        public const int FINANCIAL_FAO = 3;
        public const int FINANCIAL_SPREAD_FAO = 16;
        public const int MF = 28;
    }

    /// <summary>
    /// eInfoFeedInstrumentType: names the main program reads as TickerPlant_Common.eInfoFeedInstrumentType.X (and some files as eInfoFeedInstrumentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eInfoFeedInstrumentType
    {
        public const int INSTRUMENT_TYPE_FUTIDC = 1;
    }

    /// <summary>
    /// CMCXSECommon: names the main program reads as TickerPlant_Common.CMCXSECommon.X (and some files as CMCXSECommon.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CMCXSECommon
    {
        public const string INSTRUMENT_FIELD_ID_OPT_CURR = "OPTCUR";
        public const string INSTRUMENT_FIELD_ID_FUTURE_IRD = "FUTIRD";
        public const int IRD_SEGMENT = 1;
        public const int CD_SEGMENT = 2;
    }

    /// <summary>
    /// TICKERPLANT_INSTRUMENT_TYPE (LORVADEX_INSTRUMENT_TYPE in the callers' first form; written under its TickerPlant form): names the main program reads as TickerPlant_Common.TICKERPLANT_INSTRUMENT_TYPE.X and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class TICKERPLANT_INSTRUMENT_TYPE
    {
        public const int INSTRUMENT_TYPE_TOUCHLINE = 1;
    }

    /// <summary>
    /// CBCastType: names the main program reads as TickerPlant_Common.CBCastType.X (and some files as CBCastType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CBCastType
    {
        public const int FIXED_BCAST = 1;
    }

    /// <summary>
    /// eReturnValueFromFunction: names the main program reads as TickerPlant_Common.eReturnValueFromFunction.X (and some files as eReturnValueFromFunction.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eReturnValueFromFunction
    {
        public const int FAILURE = 1;
    }

    /// <summary>
    /// eControlCode: names the main program reads as TickerPlant_Common.eControlCode.X (and some files as eControlCode.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eControlCode
    {
        public const int TOUCHLINE_CONTROL_REQ_ADD_TO_BCAST = 1;
        public const int TOUCHLINE_CONTROL_REQ_DEL_FROM_BCAST = 2;
        public const int SNAPSHOT_CONTROL_REQ_ADD_TO_BCAST = 3;
        public const int SNAPSHOT_CONTROL_REQ_DEL_FROM_BCAST = 4;
    }

    /// <summary>
    /// TICKERPLANT_SEGMENT (LORVADEX_SEGMENT in the callers' first form; written under its TickerPlant form): names the main program reads as TickerPlant_Common.TICKERPLANT_SEGMENT.X and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class TICKERPLANT_SEGMENT
    {
        public const int CCIL_CBLO = 1;
        public const int CCIL_RBINDSOM = 2;
    }

    /// <summary>
    /// EMessageProfileReqResCode: names the main program reads as TickerPlant_Common.EMessageProfileReqResCode.X (and some files as EMessageProfileReqResCode.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EMessageProfileReqResCode
    {
        public const int FIMMDA_BENCHMARKINDEX_CONTRACT_DEL_REQUEST = 1;
        public const int FBIL_BENCHMARKINDEX_CONTRACT_CONTROL_BCAST_REQUEST = 2;
        public const int FBIL_BENCHMARKINDEX_CONTRACT_DEL_REQUEST = 3;
        public const int FIMMDA_BENCHMARKINDEX_CONTRACT_CONTROL_BCAST_REQUEST = 4;
    }

    /// <summary>
    /// EControlBCastType: names the main program reads as TickerPlant_Common.EControlBCastType.X (and some files as EControlBCastType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EControlBCastType
    {
        public const int CONTROLBCAST_MARKETWATCH = 1;
    }

    /// <summary>
    /// eInfoFeedExchanges: names the main program reads as TickerPlant_Common.eInfoFeedExchanges.X (and some files as eInfoFeedExchanges.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eInfoFeedExchanges
    {
        public const int MKT_INFEED_BSEINX = 2;
        public const int MKT_INFEED_WECOIND = 1;
    }

    /// <summary>
    /// EnumCNTRLBCASTInstanceType: names the main program reads as TickerPlant_Common.EnumCNTRLBCASTInstanceType.X (and some files as EnumCNTRLBCASTInstanceType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EnumCNTRLBCASTInstanceType
    {
        public const int FIXED = 1;
    }

    /// <summary>
    /// EExchangeEnum: names the main program reads as TickerPlant_Common.EExchangeEnum.X (and some files as EExchangeEnum.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EExchangeEnum
    {
        public const int LME = 7;
        public const int NSEFAO = 1;
        public const int MCXFAO = 2;
        public const int NCDEXFAO = 3;
    }

    /// <summary>
    /// DAL_EXCHANGE_SEGMENT: names the main program reads as TickerPlant_Common.DAL_EXCHANGE_SEGMENT.X (and some files as DAL_EXCHANGE_SEGMENT.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class DAL_EXCHANGE_SEGMENT
    {
        // the feed's segment ids (045's INFOFEED_*_SEGMENT_ID), as DisableTimeSalesForSpot (CMDITerminalApp.DragDropAndGetQuoteEvents.cs) reads a key's first field
        public const int COMMODITY_DGCX = 10;
        public const int COMMODITY_BFX = 56;
        public const int COMMODITY_GBOT = 55;
        public const int COMMODITY_SMX = 52;
    }

    /// <summary>
    /// enumMessageCodeIndex: names the main program reads as TickerPlant_Common.enumMessageCodeIndex.X (and some files as enumMessageCodeIndex.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class enumMessageCodeIndex
    {
        public const string TP48 = "TP48";
        public const string TP50 = "TP50";
    }

    /// <summary>
    /// CInstrumentTypeConstants: names the main program reads as TickerPlant_Common.CInstrumentTypeConstants.X (and some files as CInstrumentTypeConstants.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CInstrumentTypeConstants
    {
        public const int INSTRUMENT_ID_NSE_EQ = 1;
        public const int INSTRUMENT_ID_MCX_SE_DEBT = 2;
    }

    /// <summary>
    /// CExchangeTable: names the main program reads as TickerPlant_Common.CExchangeTable.X (and some files as CExchangeTable.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CExchangeTable
    {
        public const int EXCHANGE_ID_RBI_NDS_CALL_MONEY = 24; // the feed's CCIL segment
    }

    /// <summary>
    /// CInfoFeedMappingInfo: names the main program reads as TickerPlant_Common.CInfoFeedMappingInfo.X (and some files as CInfoFeedMappingInfo.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CInfoFeedMappingInfo
    {
        public static class EInstruments
        {
            public const int ENUM_BURSAMALAYSIA = 1;
        }
    }

    /// <summary>
    /// EnumExchangeId: names the main program reads as TickerPlant_Common.EnumExchangeId.X (and some files as EnumExchangeId.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EnumExchangeId
    {
        public const int LORVADEX_INTL = 1;
        public const int LORVADEX_NSE = 2;
    }

    /// <summary>
    /// EnumTRMessageType: names the main program reads as TickerPlant_Common.EnumTRMessageType.X (and some files as EnumTRMessageType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class EnumTRMessageType
    {
        public const int MSG_ECOIND_DAY_INDIA_TOUCHLINE_CONTROL_BCAST_REQ = 1;
        public const int MSG_ECOIND_DAY_WORLD_TOUCHLINE_CONTROL_BCAST_REQ = 2;
        public const int MSG_ECOIND_DAY_WORLD_TOUCHLINE_CONTROL_BCAST_UNSUBSCRIBE_REQ = 3;
    }

    /// <summary>
    /// CBCastFormat: names the main program reads as TickerPlant_Common.CBCastFormat.X (and some files as CBCastFormat.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CBCastFormat
    {
        public const int BYFTCODE = 1;
    }

    /// <summary>
    /// CSmartExSegments: names the main program reads as TickerPlant_Common.CSmartExSegments.X (and some files as CSmartExSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CSmartExSegments
    {
        public const int SMXFAO = 1;
        public const int CSECM = 2;
        public const int BCXFAO = 3;
    }

    /// <summary>
    /// CMCX_SESegments: names the main program reads as TickerPlant_Common.CMCX_SESegments.X (and some files as CMCX_SESegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CMCX_SESegments
    {
        public const int MCX_SEEQ = 1;
        public const int MCX_SEFAO = 2;
        public const int MCX_SEDR = 3;
    }

    /// <summary>
    /// CCCILSegments: names the main program reads as TickerPlant_Common.CCCILSegments.X (and some files as CCCILSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CCCILSegments
    {
        public const int CCILRBINDSOM = 1;
        public const int CCILBOND = 2;
        public const int CCILCROMS = 3;
    }

    /// <summary>
    /// CInstrumnetType: names the main program reads as TickerPlant_Common.CInstrumnetType.X (and some files as CInstrumnetType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CInstrumnetType
    {
        public const int OPTFUT = 6;
    }

    /// <summary>
    /// CICESegments: names the main program reads as TickerPlant_Common.CICESegments.X (and some files as CICESegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CICESegments
    {
        public const int ICEFAO = 1;
        public const int ICECOM = 901;
        public const int ICEEUROPE = 2;
    }

    /// <summary>
    /// ECommunicationComponentType: names the main program reads as TickerPlant_Common.ECommunicationComponentType.X (and some files as ECommunicationComponentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ECommunicationComponentType
    {
        public static class eCommCompType
        {
            public const int TERMINAL_APP = 1;
        }
    }

    /// <summary>
    /// TickerPlantInfo (LorvaDexInfo in the callers' first form; written under its TickerPlant form): names the main program reads as TickerPlant_Common.TickerPlantInfo.X and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class TickerPlantInfo
    {
        public static class LORVADEX_SEGMENT_TYPES
        {
            public const int COMEX_FAO = 5; // the feed's COMEX segment
            public const int NYMEX_FAO = 8; // the feed's NYMEX segment
        }
        public static class LORVADEX_INSTRUMENT_TYPES
        {
            public const int STOCKS = 1;
        }
        public enum LORVADEX_MESSAGE_CODES
        {
            COMEX_FAO_INFO_FEED_CONTROL_BCAST_REQUEST = 0,
            COMEX_FAO_INFO_FEED_FIXED_BCAST_REQUEST = 1,
            CONTRACT_TOUCHLINE_UPDATE_PROFILE = 2,
            NYMEX_FAO_INFO_FEED_CONTROL_BCAST_REQUEST = 3,
            NYMEX_FAO_INFO_FEED_FIXED_BCAST_REQUEST = 4
        }
    }

    /// <summary>
    /// TickerPlantMacros (LorvaDexMacros in the callers' first form; written under its TickerPlant form): names the main program reads as TickerPlant_Common.TickerPlantMacros.X and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class TickerPlantMacros
    {
        // NSE (4) and its WDM (4) instrument type, as TickerPlant_NSE keys them; corporate bonds 5 (ENUM_NSE_INSTRUMENTTYPE)
        public const int SEGMENT_ID_NSE = 4;
        public const int INSTRUMENT_TYPE_WDM = 4;
        public const int INSTRUMENT_TYPE_CORPBOND = 5;
        public const int MSG_TOUCHLINE_SCRIP_CHANGE = 4;
        public const int DATA_RECV_SRC_CHNL_MARKET_DATA_SOCKET = 5;
    }

    /// <summary>
    /// TickerPlantInstrumentType: names the main program reads as TickerPlant_Common.TickerPlantInstrumentType.X (and some files as TickerPlantInstrumentType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class TickerPlantInstrumentType
    {
        public const int TICKERPLANT_INSTRUMENT_FORWARD = 1;
        public const int TICKERPLANT_INSTRUMENT_EQUITY = 2;
    }

    /// <summary>
    /// ETokenLimitSize: names the main program reads as TickerPlant_Common.ETokenLimitSize.X (and some files as ETokenLimitSize.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ETokenLimitSize
    {
        public const int TKN_SYMBOL = 1;
        public const int TKN_FBIL_INDEXNAME = 2;
        public const int TKN_FBIL_TENOR = 3;
        public const int TKN_FBIL_ISIN = 4;
        public const int TKN_SYMBOL_DESCRIPTION = 5;
    }

    /// <summary>
    /// MsgCodes: names the main program reads as TickerPlant_Common.MsgCodes.X (and some files as MsgCodes.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class MsgCodes
    {
        public const int CONTRACT_TOUCHLINE = 1;
    }

    /// <summary>
    /// eBoolean: names the main program reads as TickerPlant_Common.eBoolean.X (and some files as eBoolean.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eBoolean
    {
        public const int eTRUE = 1;
    }

    /// <summary>
    /// eInfoFeedMessageCodes: names the main program reads as TickerPlant_Common.eInfoFeedMessageCodes.X (and some files as eInfoFeedMessageCodes.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eInfoFeedMessageCodes
    {
        public const int BROADCSAT_DELETE_CATCHUP_REQUEST_TO_BACKEND = 1;
        public const int BROADCSAT_DELETE_REQUEST_TO_BACKEND = 2;
    }

    /// <summary>
    /// ENUM_TERMINAL_NSE_CAPITALMARKET_ALLOWED_INSTRUMENT_TYPES: names the main program reads as TickerPlant_Common.ENUM_TERMINAL_NSE_CAPITALMARKET_ALLOWED_INSTRUMENT_TYPES.X (and some files as ENUM_TERMINAL_NSE_CAPITALMARKET_ALLOWED_INSTRUMENT_TYPES.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ENUM_TERMINAL_NSE_CAPITALMARKET_ALLOWED_INSTRUMENT_TYPES
    {
        // NSE's index and equity instrument types, as the segment privileges carry them (ENUM_NSE_INSTRUMENTTYPE, 031)
        public const int CM_INDEX_ALLOWED = 7;
        public const int CM_EQ_ALLOWED = 1;
    }

    /// <summary>
    /// LENGTH: names the main program reads as TickerPlant_Common.LENGTH.X (and some files as LENGTH.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class LENGTH
    {
        public const int SYMBOL = 1;
    }

    /// <summary>
    /// CDGCXSegments: names the main program reads as TickerPlant_Common.CDGCXSegments.X (and some files as CDGCXSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CDGCXSegments
    {
        public const int DGCXFNO = 1;
        public const int DGCXFAO = 2;
    }

    /// <summary>
    /// CInstrumentTypeInfo: names the main program reads as TickerPlant_Common.CInstrumentTypeInfo.X (and some files as CInstrumentTypeInfo.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CInstrumentTypeInfo
    {
        public static class BSE
        {
            public const int EQ = 1;
        }
        public enum MCXSE
        {
            EQ = 3   // MCX-SX equity (015 INFOFEED_MCXSE_EQ_INST), the type an MCX-SX index portfolio and its member scrips carry
        }
        public enum NSE
        {
            EQ = 1
        }
    }

    /// <summary>
    /// CExchAndSegConstants: names the main program reads as TickerPlant_Common.CExchAndSegConstants.X (and some files as CExchAndSegConstants.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CExchAndSegConstants
    {
        public const int SEGMENT_FUNCTION_ID_TOUCHLINE = 1;
        public const int SEGMENT_FUNCTION_ID_PROFILE = 2;
        public const int SEGMENT_FUNCTION_ID_AUCTION_DETAIL = 3;
    }

    /// <summary>
    /// eMessageType: names the main program reads as TickerPlant_Common.eMessageType.X (and some files as eMessageType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class eMessageType
    {
        public const int FATAL = 1;
        public const int MARKET_INFO_REQUEST = 2;
    }

    /// <summary>
    /// ENUM_RESULT_FLAG: names the main program reads as TickerPlant_Common.ENUM_RESULT_FLAG.X (and some files as ENUM_RESULT_FLAG.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class ENUM_RESULT_FLAG
    {
        public const int E_SUCCESS = 1;
    }

    /// <summary>
    /// E_AlertLevel: names the main program reads as TickerPlant_Common.E_AlertLevel.X (and some files as E_AlertLevel.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class E_AlertLevel
    {
        public const int Major = 1;
    }

    /// <summary>
    /// CBFXSegments: names the main program reads as TickerPlant_Common.CBFXSegments.X (and some files as CBFXSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CBFXSegments
    {
        public const int BFXFAO = 1;
    }

    /// <summary>
    /// CGBOTSegments: names the main program reads as TickerPlant_Common.CGBOTSegments.X (and some files as CGBOTSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CGBOTSegments
    {
        public const int GBOTFAO = 1;
    }

    /// <summary>
    /// CICEXSegments: names the main program reads as TickerPlant_Common.CICEXSegments.X (and some files as CICEXSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CICEXSegments
    {
        public const int ICEXFAO = 1;
    }

    /// <summary>
    /// CDCESegments: names the main program reads as TickerPlant_Common.CDCESegments.X (and some files as CDCESegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CDCESegments
    {
        public const int DCEFAO = 1;
    }

    /// <summary>
    /// CNSELSegments: names the main program reads as TickerPlant_Common.CNSELSegments.X (and some files as CNSELSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CNSELSegments
    {
        public const int NSELFAO = 1;
    }

    /// <summary>
    /// CCOMEXSegments: names the main program reads as TickerPlant_Common.CCOMEXSegments.X (and some files as CCOMEXSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CCOMEXSegments
    {
        public const int COMEXFAO = 1;
    }

    /// <summary>
    /// CNYMEXSegments: names the main program reads as TickerPlant_Common.CNYMEXSegments.X (and some files as CNYMEXSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CNYMEXSegments
    {
        public const int NYMEXFAO = 1;
    }

    /// <summary>
    /// CNCXSegments: names the main program reads as TickerPlant_Common.CNCXSegments.X (and some files as CNCXSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CNCXSegments
    {
        public const int NCXFAO = 1;
    }

    /// <summary>
    /// CAgriWatchSegments: names the main program reads as TickerPlant_Common.CAgriWatchSegments.X (and some files as CAgriWatchSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CAgriWatchSegments
    {
        public const int AGRIWATCHSPOT = 1;
    }

    /// <summary>
    /// CNCDEXSegments: names the main program reads as TickerPlant_Common.CNCDEXSegments.X (and some files as CNCDEXSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CNCDEXSegments
    {
        public const int NCDEXFAO = 1;
    }

    /// <summary>
    /// CSPREADSYMSegments: names the main program reads as TickerPlant_Common.CSPREADSYMSegments.X (and some files as CSPREADSYMSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CSPREADSYMSegments
    {
        public const int SPREADSYMFAO = 1;
    }

    /// <summary>
    /// CLMESegments: names the main program reads as TickerPlant_Common.CLMESegments.X (and some files as CLMESegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CLMESegments
    {
        public const int LMEFAO = 1;
    }

    /// <summary>
    /// CMCXSegments: names the main program reads as TickerPlant_Common.CMCXSegments.X (and some files as CMCXSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CMCXSegments
    {
        public const int MCXFAO = 1;
    }

    /// <summary>
    /// CCMOTSNEWSSegments: names the main program reads as TickerPlant_Common.CCMOTSNEWSSegments.X (and some files as CCMOTSNEWSSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CCMOTSNEWSSegments
    {
        public const int CMOTSNEWSSPOT = 1;
    }

    /// <summary>
    /// CMCDXSegments: names the main program reads as TickerPlant_Common.CMCDXSegments.X (and some files as CMCDXSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CMCDXSegments
    {
        public const int MCDXFAO = 1;
    }

    /// <summary>
    /// CNCSSegments: names the main program reads as TickerPlant_Common.CNCSSegments.X (and some files as CNCSSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CNCSSegments
    {
        public const int NCSLM = 1;
    }

    /// <summary>
    /// CACESegments: names the main program reads as TickerPlant_Common.CACESegments.X (and some files as CACESegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CACESegments
    {
        public const int ACEFAO = 1;
    }

    /// <summary>
    /// CNMCESegments: names the main program reads as TickerPlant_Common.CNMCESegments.X (and some files as CNMCESegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CNMCESegments
    {
        public const int NMCEFAO = 1;
    }

    /// <summary>
    /// CNSECOMSegments: names the main program reads as TickerPlant_Common.CNSECOMSegments.X (and some files as CNSECOMSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CNSECOMSegments
    {
        public const int NSECOMFAO = 1;
    }

    /// <summary>
    /// CSGX_DCSegments: names the main program reads as TickerPlant_Common.CSGX_DCSegments.X (and some files as CSGX_DCSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CSGX_DCSegments
    {
        public const int SGXFAO = 45;
    }

    /// <summary>
    /// CBSEINXSegments: names the main program reads as TickerPlant_Common.CBSEINXSegments.X (and some files as CBSEINXSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CBSEINXSegments
    {
        public const int BSEINXFAO = 1;
    }

    /// <summary>
    /// CBSECOMSegments: names the main program reads as TickerPlant_Common.CBSECOMSegments.X (and some files as CBSECOMSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CBSECOMSegments
    {
        public const int BSECOMFAO = 1;
    }

    /// <summary>
    /// CTGCLSXSegments: names the main program reads as TickerPlant_Common.CTGCLSXSegments.X (and some files as CTGCLSXSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CTGCLSXSegments
    {
        public const int TGCLSXSPOT = 1;
    }

    /// <summary>
    /// CSMXSegments: names the main program reads as TickerPlant_Common.CSMXSegments.X (and some files as CSMXSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CSMXSegments
    {
        public const int SMXFAO = 1;
    }

    /// <summary>
    /// CBURSAMALAYSIASegments: names the main program reads as TickerPlant_Common.CBURSAMALAYSIASegments.X (and some files as CBURSAMALAYSIASegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CBURSAMALAYSIASegments
    {
        public const int BURSAMALAYSIAFAO = 1;
    }

    /// <summary>
    /// CECOINDSegments: names the main program reads as TickerPlant_Common.CECOINDSegments.X (and some files as CECOINDSegments.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CECOINDSegments
    {
        public const int ECOINDFAO = 1;
    }

    /// <summary>
    /// MARKETSEGMENT: names the main program reads as TickerPlant_Common.MARKETSEGMENT.X (and some files as MARKETSEGMENT.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class MARKETSEGMENT
    {
        public const int CAPMARKET = 1;
        public const int NORMALMARKET = 2;
        public const int WDM = 902;
        public const int CURRENCYDERIVATIVES = 1;
    }
}
