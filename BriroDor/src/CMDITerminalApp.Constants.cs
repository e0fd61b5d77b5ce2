// Constants and small enumerations that the pieces of CMDITerminalApp use by their bare names and that no piece
// declares. Where the tree holds the value (segment ids, instrument types, news source ids, the sizes of the feed
// structures' byte fields and record arrays, Common's TRUE/FALSE) the declaration points at it; log flags are the application log (1),
// where the main program logs (CErrorLog.WriteLog); file names follow the pieces' "XxxApp.cs" form; FAILURE/SUCCESS
// members are the pieces' -1/0 return codes; other values are chosen (distinct within their holder and from the
// other labels of the switches they stand in).
using System;
using TickerPlant_Common;
using TickerPlant_UI;

namespace BriroDor
{
    public partial class CMDITerminalApp
    {
        public const string TERMINAL_FILE_NAME_CHART_APP = "ChartApp.cs";
        /// <summary>
        /// The value is log flag 1. LOG_WARN, LOG_LEVEL_MAJOR, LOG_ERROR and the other short log
        /// flags of this class hold the same 1, so a log call gets the same number for a high
        /// priority as for a warning.
        /// </summary>
        private const short LOG_PRIORITY_HIGH = 1;
        /// <summary>
        /// These are the feed's segment ids under broadcast-type names. Every member except
        /// MCX_UPPER equals the enumSegmentCode member for the same exchange: ACE 60, BSEINX 64,
        /// GENERAL_FEED 47, and GlobalIndices 42, which is feedBSECX. Values from the two holders
        /// can therefore be compared directly.
        /// </summary>
        public static class TERMINAL_BROADCAST_TYPE
        {
            public const int ACE = 60;
            public const int BFX = 56;
            public const int BSE = 3;
            public const int BSEINX = 64;
            public const int BURSAMALAYSIA = 50;
            public const int CBOT = 48;
            public const int CME = 49;
            public const int COMEX = 5;
            public const int CSE = 59;
            public const int DCE = 57;
            public const int ECOIND = 38;
            public const int FIMMDA = 26;
            public const int GBOT = 55;
            public const int GENERAL_FEED = 47;
            public const int GlobalIndices = 42;
            public const int ICE = 46;
            public const int INTL_FOREX = 12;
            public const int LIFFE = 54;
            public const int LME = 7;
            public const int MCX = 2;
            public const int MCX_SX = 34;
            /// <summary>
            /// The value 1000 is above every other id in this holder, the largest of which is
            /// BSEINX 64, so no feed header's segment can equal it. EXCHANGE_TYPES.ACE_FOREX holds
            /// the same 1000 in a separate holder.
            /// </summary>
            public const int MCX_UPPER = 1000;
            public const int NCDEX = 9;
            public const int NCX = 35;
            public const int NMCE = 15;
            public const int NSE = 4;
            public const int NYMEX = 8;
            public const int PRECIOUS_METAL = 13;
            public const int SGX = 45;
            public const int SMX = 52;
            public const int TP_CONTRIBUTORS = 17;
            public const int TULLETT = 41;
            public const int USE = 36;
        }
        /// <summary>
        /// This is a short, so it widens to an int parameter without a cast. It holds 1 like the
        /// class's other log flags, and changing it leaves the others at 1.
        /// </summary>
        private const short LOG_WARN = 1;
        /// <summary>
        /// These are chosen labels numbered 1 to 53 in name order. EOP and EQ stand where 23 and 24
        /// would fall, but their values come from TickerPlant_Common's instrument type and not from
        /// this sequence, so 23 and 24 are not used here.
        /// </summary>
        public static class SERIES
        {
            public const int BENCHINDX_FBIL = 1;
            public const int BENCHINDX_FIMMDA = 2;
            public const int CBLO = 3;
            public const int CCIL_CALL = 4;
            public const int CCIL_FOREX = 5;
            public const int CCIL_HFT_NDS_OM = 6;
            public const int CCIL_NDS_CALL_MONEY = 7;
            public const int CCIL_REPO = 8;
            public const int CCIL_TREPS = 9;
            public const int CCIL_TREPS_INT = 10;
            public const int CD = 11;
            public const int COMMODITY = 12;
            public const int COMMODITY_FUTURE = 13;
            public const int COMMODITY_SPREAD = 14;
            public const int CROSSCUR = 15;
            public const int CURR = 16;
            public const int CURRENCY_INDEX = 17;
            public const int CUR_FAO = 18;
            public const int CUR_IRD = 19;
            public const int DEBT = 20;
            public const int DEBTY = 21;
            public const int DER = 22;
            // futures and options: the instrument type that GetQuickWatch's (CMDITerminalApp.GetQuickWatch.cs) F&O cases switch on, as EQ below
            public const int EOP = TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE;
            // the quick watch's key (SymbolSearch, CMDITerminalApp.QuickWatchSymbolSearch.cs) carries equity as the instrument type that GetQuickWatch
            // (CMDITerminalApp.GetQuickWatch.cs) switches on
            public const int EQ = TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_EQUITY;
            /// <summary>
            /// EQT is a chosen 25 and is a separate label from EQ above, which takes its number
            /// from TickerPlant_Common.
            /// </summary>
            public const int EQT = 25;
            public const int FAO = 26;
            public const int FINANCIAL_FUTURE = 27;
            public const int FINANCIAL_SPREAD = 28;
            public const int FORWARD = 29;
            public const int FUTIDX = 30;
            public const int FUTIRT = 31;
            public const int GLOBALINDICES = 32;
            public const int ICE_COMDTY_EUR = 33;
            public const int ICE_COMDTY_US = 34;
            public const int ICE_FXIDX_EUR = 35;
            public const int ICE_FXIDX_US = 36;
            public const int INDEX = 37;
            public const int INDIA = 38;
            public const int INST_INDEX = 39;
            public const int INT = 40;
            public const int INTEREST_RATE = 41;
            public const int LIFFE_FO = 42;
            public const int METAL = 43;
            public const int MIFOR = 44;
            public const int OIS = 45;
            public const int PLASTIC = 46;
            public const int SPEQ = 47;
            public const int SPOT = 48;
            public const int STEEL = 49;
            public const int TDR = 50;
            public const int TULLETT_FOREX_FWD = 51;
            public const int WDM = 52;
            public const int WORLD = 53;
        }
        // the alert deletes remove fixed subscriptions
        private const int DELETE_BCAST_MSG = BCAST_TYPE_FIXED_DELETE;
        /// <summary>
        /// This is one more short flag at 1. Because it is a const, C# writes the 1 into every use
        /// at compile time, so a change reaches a caller only when that caller is rebuilt.
        /// </summary>
        private const short LOG_LEVEL_MAJOR = 1;
        // The masters loaders' privilege pairs (InitialiseXxxFileInfo, CMDITerminalApp.InitialisePerExchangeFileInfo.cs): the feed's segment and the instrument type
        // of the master's data, as the log-on's segment privileges carry them and the windows' own checks name them
        // (CMDITerminalApp.GetWatchListProfileData.cs, CMDITerminalApp.CheckPortfolioIntegrity.cs: ICE 46 futures 1, commodity 2, Europe 3 and 4; CBOT 48 FX index 1, commodity 2; CME 49 currency
        // F&O 1, IRD 2; BURSA 50 commodity F&O 1, spread 2, financial F&O 3, spread 4; ECOIND 38 world 2; contributors 17
        // cross currency 3, MIFOR 4, MIOIS 5, TDR 6; NCDEX 9 spot 2; the other masters 1). EGLOBALINDICES (no loader), the
        // LME backwardation and settlement price modes and FORWARD/SPOT (international forex 12 takes forward 1 and spot
        // 2, the contributors 17 spot 1 and forward 2) hold no single value and are chosen.
        public static class CTERMINALENUM
        {
            /// <summary>
            /// These are the segment ids of the masters loaders as enumSegmentCode holds them: ACE
            /// 60, COMEX 5, LME 7, NCDEX 9 and the contributors 17. EAGRIWATCH 29, EDGCX 10 and
            /// ENSEL 40 match AGRIWATCH, DGCX and NSEL elsewhere in this class. EGLOBALINDICES is a
            /// chosen 11, the number enumSegmentCode gives the news wire feedNORVINOR in another
            /// holder.
            /// </summary>
            public static class ECONTRIBUTORNAME
            {
                public const int EACE = 60;
                public const int EAGRIWATCH = 29;
                public const int EBFX = 56;
                public const int EBURSAMALAYSIA = 50;
                public const int ECBOT = 48;
                public const int ECME = 49;
                public const int ECOMEX = 5;
                public const int EDGCX = 10;
                public const int EECOIND = 38;
                public const int EGBOT = 55;
                public const int EGLOBALINDICES = 11;
                public const int EICEX = 46; // the ICE loader's (InitialiseICEFileInfo)
                public const int EINSURANCE = 43;
                public const int EINTL = 12;
                public const int ELME = 7;
                public const int ENCDEX = 9;
                public const int ENSEL = 40;
                public const int ENYMEX = 8;
                public const int EPRECIOUSMETAL = 13;
                public const int ESGX = 45;
                public const int ESMX = 52;
                public const int ETPCONTRIBUTOR = 17;
            }
            /// <summary>
            /// Each mode is an instrument type that means something only together with its
            /// ECONTRIBUTORNAME segment, which is why 1 and 2 recur: EREALTIME_COMMODITY is 2 for
            /// one master and EREALTIME_WORLD is 2 for ECOIND. A lookup by mode alone cannot tell
            /// such members apart, so the segment has to travel with the mode.
            /// </summary>
            public static class EMODE
            {
                /// <summary>
                /// The LME modes are chosen: backwardation 1 and settlement price 2. They share
                /// those numbers with EREALTIME and EREALTIME_CASH.
                /// </summary>
                public const int ELME_BACKWARDATION = 1;
                public const int ELME_SETTLEMENTPRICE = 2;
                public const int EREALTIME = 1;
                public const int EREALTIME_CASH = 2;
                public const int EREALTIME_COMMODITY = 2;
                public const int EREALTIME_COMMODITY_FAO = 1;
                public const int EREALTIME_COMMODITY_SPREAD = 2;
                public const int EREALTIME_CROSSCURRENCY = 3;
                public const int EREALTIME_CURFAO = 1;
                public const int EREALTIME_CUR_IRD = 2;
                public const int EREALTIME_FINANCIAL_FAO = 3;
                public const int EREALTIME_FINANCIAL_SPREAD = 4;
                /// <summary>
                /// The value 13 is chosen outside the range 1 to 6 that the per-segment pairs use,
                /// so it equals none of them.
                /// </summary>
                public const int EREALTIME_FORWARD = 13;
                public const int EREALTIME_ICEEUROPE = 3;
                public const int EREALTIME_ICEEUROPECOMMODITY = 4;
                public const int EREALTIME_MIFOR = 4;
                public const int EREALTIME_MIOIS = 5;
                public const int EREALTIME_REAL_COMMODITY = 1;
                /// <summary>
                /// The value 19 is chosen outside 1 to 6, as EREALTIME_FORWARD's 13 is, so no
                /// per-segment pair carries it.
                /// </summary>
                public const int EREALTIME_SPOT = 19;
                public const int EREALTIME_TDRDATA = 6;
                public const int EREALTIME_WORLD = 2;
            }
        }
        public static class LOG_OPTIONS
        {
            public const short ERROR_LOG = 1;
        }
        /// <summary>
        /// All four levels are 1, so any of them reaches a log call as the same number; only the
        /// names show which one was meant.
        /// </summary>
        public static class ERROR_LEVEL
        {
            public const short EXCEPTION = 1;
            public const short LOW = 1;
            public const short MINIMUM = 1;
            public const short RED = 1;
        }
        private const short TICK1011_NOTIFY_LOG_LEVEL = 1;
        public static class ERRORLOGTYPE
        {
            public const short TYPENORMAL = 1;
        }
        public static class BL_LOG_TYPE
        {
            public const short BL_FATAL_ERROR = 1;
        }
        public const string TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME = "IndexWatchToolBar.cs";
        public static class COMMON_HELP_LOG
        {
            public const short ENABLE_COMMON_HELP_LOG = 1;
        }
        public static class TERMINAL_ALERT_FIELD_TYPE
        {
            public const int INDEX = 1;
            public const int TOUCHLINE = 2;
        }
        /// <summary>
        /// This is a true enum over int with explicit values. The declaration order, which places
        /// LOGGED_SUCCESSFUL 0 after SESSION_EXPIRED 5, changes no number. A cast from an int
        /// outside -1 to 11 still compiles, and ToString on such a value gives its digits instead
        /// of a name. Members need a cast to be compared with an int, unlike the static classes of
        /// int constants around them.
        /// </summary>
        public enum TERMINAL_PLUGIN_RESPONSE_CODE
        {
            /// <summary>
            /// FAILED is -1, the same number as ERROR_STATUS.FAILURE and enuErrorCodes.FAILURE.
            /// </summary>
            FAILED = -1,
            INVALID_CREDENTIALS = 1,
            INVALID_INPUT = 2,
            INVALID_SEGMENT = 3,
            SERVER_DISCONNECT = 4,
            SESSION_EXPIRED = 5,
            /// <summary>
            /// LOGGED_SUCCESSFUL is 0, the same as the SUCCESS of enuErrorCodes, enmResult and
            /// EnumErrorCodes. Its text is TERMINAL_PLUGIN_RESPONSEMESSAGE_LOGGED_SUCCESSFUL.
            /// </summary>
            LOGGED_SUCCESSFUL = 0,
            INVALID_INSTRUMENTTYPE = 6,
            INVALID_REQUEST = 7,
            INVALID_REQUESTTYPE = 8,
            NO_DATA_AVAILABLE = 9,
            NO_REQUEST_PENDING = 10,
            PREVIOUS_REQUEST_PENDING = 11
        }
        /// <summary>
        /// enuErrorCodes repeats this -1 next to SUCCESS 0, and enmResult and EnumErrorCodes carry
        /// that SUCCESS 0 on its own.
        /// </summary>
        public static class ERROR_STATUS
        {
            public const int FAILURE = -1;
        }
        /// <summary>
        /// Most members are chosen 1 to 14 in name order. Three take eMarket's segment ids instead:
        /// BFX 56 where 2 would fall, MCX 2 where 8 would fall, and NSE 4 where 12 would fall. As a
        /// result 8 and 12 are unused, and those three members follow the feed's numbering.
        /// </summary>
        public static class ENUM_MARKET_TYPE
        {
            public const int CONTRIBUTERS_ACE_FUTURE = 1;
            public const int CONTRIBUTERS_BFX_FUTURE = eMarket.BFX;
            public const int CONTRIBUTERS_BSECOM_CASH = 3;
            public const int CONTRIBUTERS_BSEINX_FUTURE = 4;
            public const int CONTRIBUTERS_DGCX_FUTURE = 5;
            public const int CONTRIBUTERS_GBOT_FUTURE = 6;
            public const int CONTRIBUTERS_MCXSE_FUTURE = 7;
            // the segment the expiry lookup is asked with (CMDITerminalApp.ContractTypeKeyForUniqueSymbology.cs: the key's segment) and CheckForExpiry reads
            public const int CONTRIBUTERS_MCX_FUTURE = eMarket.MCX;
            public const int CONTRIBUTERS_NCDEX_FUTURE = 9;
            public const int CONTRIBUTERS_NCX_FUTURE = 10;
            public const int CONTRIBUTERS_NSECOM_CASH = 11;
            // NSE's segment, which CMDITerminalApp.ContractTypeKeyForUniqueSymbology.cs asks the expiry lookup with for an NSE F&O key (NEAR.NSE of the symbol search)
            public const int CONTRIBUTERS_NSE_CASH = eMarket.NSE;
            public const int CONTRIBUTERS_SMX_FUTURE = 13;
            public const int CONTRIBUTERS_USE = 14;
        }
        public const string TERMINAL_FILE_NAME_VERSION_APP = "VersionApp.cs";
        public static class EXCEPTION_NOTIFY_LEVEL
        {
            public const short EXCEPTION = 1;
        }
        public static class ERROR_CODES
        {
            public const short INFORMATION = 1;
        }
        /// <summary>
        /// Members take the feed's segment id where one exists (BSE 3, CCIL 24, FIMMDA 26, MCX 2,
        /// NSE 4, NSECOM 68, BSECOM 69). The rest take chosen numbers from 1000 to 1008, with 1003
        /// unused; these lie above every feed segment id in the class.
        /// </summary>
        public static class EXCHANGE_TYPES
        {
            public const int ACE_FOREX = 1000;
            public const int AGRIWATCH = 29;
            public const int BFX = 56;
            public const int BSE = 3;
            public const int BSECOM = 69;
            public const int BSE_INDEX = 1001;
            public const int BURSAUSDX = 1002;
            public const int CCIL = 24;
            // the feed's CMOTS news segment and its news instrument (031's CTickerPlantSegmentIds CMOTSNEWS, ENUM_CMOTSNEWS_INSTRUMENTTYPE.NEWS)
            public const int CMOTS_NEWS_FEED = 62;
            public const int DOWJONES = 1004;
            public const int ECOIND = 38;
            public const int FBIL = 67;
            public const int FIMMDA = 26;
            public const int GBOT = 55;
            public const int GLOBAL_INDICES = 42;
            public const int ICEX = 66;
            public const int MCX = 2;
            public const int MONEYLIFE_NEWS_FEED = 1005;
            public const int MONEY_MARKET = 30;
            public const int MUTUAL_FUND = 28;
            public const int NCDEX = 9;
            public const int NCX = 35;
            public const int NEWSFEED_TICKERWIRE = 1006;
            public const int NMCE = 15;
            public const int NSE = 4;
            public const int NSECOM = 68;
            public const int NSEL = 40;
            public const int PTI_NEWS_FEED = 1007;
            public const int UIMF = 1008;
        }
        public static class LOG_LEVEL
        {
            public const short CONST_LOG_ERROR = 1;
        }
        private const short MSG_LOG = 1;
        private const short CONSOLE_LOG = 1;
        public static class TEXT_COLOR
        {
            public const short RED = 1;
        }
        public static class MSGTYPE
        {
            public const short ERROR = 1;
        }
        // 10000: the key slots of a plug-in request (SizeConst of tagInfoFeedPlugInInterfaceRequestStr.InfoFeedISINKey, CMDITerminalApp.DelegatesEnumsAndCustomIndexEvents.cs),
        // which ConvertToStructure (CMDITerminalApp.TickerRemoteChannelRequests.cs) fills from the 10000 of the 20-byte request; the same number the code uses as the
        // forward premium factor of the four-decimal currency pairs (CMDITerminalApp.OnRequestToExcelAppInterface.cs, CMDITerminalApp.CalculateFwdFwdRateInForex.cs, CMDITerminalApp.TPContributorForwardGridLiveUpdate.cs)
        private const int INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS = 10000;
        public static class ERROR_LOG_LEVEL
        {
            public const short LOG_ERROR = 1;
        }
        public static class ERROR_CONSTANTS
        {
            public const short NOTIFICATION_STATUS = 1;
        }
        /// <summary>
        /// These labels are numbered 1 to 31 in name order except CMOTS_NEWS. It holds 1 instead of
        /// 16, leaving 16 unused and sharing 1 with ACE_FOREX_DEBT. A value of 1 from this holder
        /// alone therefore cannot say which of the two was meant.
        /// </summary>
        public static class SEGMENT_INSTRUMENT_TYPE
        {
            public const int ACE_FOREX_DEBT = 1;
            public const int ACE_FOREX_MONEY = 2;
            public const int AGRI_NEWS = 3;
            public const int BFX_SPOT = 4;
            public const int BSECOM_INDEX = 5;
            public const int BSEINX_INDEX = 6;
            public const int BSEINX_INDEX_OWN = 7;
            public const int BSE_CORPORATE_NEWS = 8;
            public const int BURSAUSDX_DEBT = 9;
            public const int CCIL_ALL = 10;
            public const int CCIL_BILLS = 11;
            public const int CCIL_CD = 12;
            public const int CCIL_CP = 13;
            public const int CCIL_GOVT_SECURITIES = 14;
            public const int CCIL_MONEY_MARKET = 15;
            public const int CMOTS_NEWS = 1;
            public const int ECOIND_CPI = 17;
            public const int ECOIND_WPI = 18;
            public const int EVENT_VENDOR_FEED = 19;
            public const int FIMMDA_RESEARCH_REPORT = 20;
            public const int ICEX_REGULAR = 21;
            public const int MCX_METALS = 22;
            public const int MONEY_MARKET_PRIMARY_ISSUES = 23;
            public const int MONEY_MARKET_RATES = 24;
            public const int NCDEX_REGULAR = 25;
            public const int NCX_DEBT = 26;
            public const int NMCE_OPT_NORMAL = 27;
            public const int NSECOM_INDEX = 28;
            public const int NSEL_REGULAR = 29;
            public const int NSE_INDEX = 30;
            public const int NSE_INDEX_OWN = 31;
        }
        // the start-up subscriptions of CMDITerminalApp.ProcessQuoteWindowInfo.cs: fixed ones, and the scrip-info ones non-fixed (chosen)
        private const int HANDLE_TERMINAL_PACKET = CONTROL_BCAST_FIXED;
        /// <summary>
        /// Both masters are shorts at 1 and differ only by name.
        /// </summary>
        public static class ENUM_TERMINAL_MASTERS
        {
            public const short GBOT = 1;
            public const short SMXFAO = 1;
        }
        public static class ENUM_EXCHANGE_CODE
        {
            public const short ICE_ENUM_EXCHANGE_CODE = 1;
        }
        public const string TERMINAL_FILE_NAME_SPREADAPP = "SpreadApp.cs";
        public static class ERROR_LOG_ENUM_TYPE
        {
            public const short Info = 1;
            public const short InfoFeed = 1;
        }
        /// <summary>
        /// The numbers repeat. BSE_EQ, NSE_EQ and BSECOM are 1, and BSEINX and NSE_FAO are 2, since
        /// the first two sets are instrument types read with a segment. The CCIL, ICE, MCX-SX, NSEL
        /// and NSE commodity entries take a chosen 4 to 14 in name order, and 3 is not used.
        /// </summary>
        public static class TICKER_REQ_PROFILE_TYPE
        {
            public const int BSECOM_PROFILE = 1;
            public const int BSEINX_INDEX_PROFILE = 2;
            public const int BSE_EQ_PROFILE = 1; // BSE equity's instrument type (045 INFOFEED_BSE_EQ_INSTRUMENTTYPE)
            public const int CCIL_RBI_NDS_CALL_MONEY_SCRIP = 4;
            public const int CCIL_RBI_NDS_CROMS_TOUCHLINE_SCRIP = 5;
            public const int CCIL_RBI_NDS_OM_LONG_FORWARD_TOUCHLINE_SCRIP = 6;
            public const int ICE_EUROPE_FUTURES_COMMODITIES_PROFILE = 7;
            public const int MCXSX_DEBT_PROFILE = 8;
            public const int MCXSX_EQDEBT_PROFILE = 9;
            public const int MCXSX_EQ_PROFILE = 10;
            public const int MCXSX_FAO_PROFILE = 11;
            public const int MCXSX_IRD_PROFILE = 12;
            public const int NSEL_SPOT_PROFILE = 13;
            public const int NSE_COM_FAO_PROFILE = 14;
            // the instrument types that the quote windows' privilege checks (CMDITerminalApp.ProcessQuoteWindowInfo.cs) pair with the segment: NSE equity 1 (also
            // MCX futures' 1), NSE F&O 2, as the feed's segment privileges carry them
            public const int NSE_EQ_PROFILE = 1;
            public const int NSE_FAO_PROFILE = 2;
        }
        public static class TERMINAL_LOG_TYPE
        {
            public const int L_MARKETVIEW_TERMINAL_LOG = 1;
        }
        /// <summary>
        /// CAPMARKET 1, CURRENCYDERIVATIVES 2 and WDM 4 are small chosen numbers, and 3 is unused.
        /// NORMALMARKET takes 918 from the class's 901 to 929 range of segment-like labels, where
        /// 916 is the only free number. That whole range lies above the feed's segment ids, which
        /// here run from 1 to 69.
        /// </summary>
        public static class MARKETSEGMENT
        {
            public const int CAPMARKET = 1;
            public const int CURRENCYDERIVATIVES = 2;
            public const int NORMALMARKET = 918;
            public const int WDM = 4;
        }
        public static class INFOFEEDCLIENT_ENUM_SEGMENTID
        {
            // the feed's segments, as the index requests' headers, privilege checks and index stores (CMDITerminalApp.BSEEQAndCCILIndexRecords.cs) take them
            public const int INFOFEEDCLIENT_TPBCASTSEGMENTID_BFXFAOIndicesInfo = 56;
            public const int INFOFEEDCLIENT_TPBCASTSEGMENTID_BSEEQINDEX = 3;
            public const int INFOFEEDCLIENT_TPBCASTSEGMENTID_GBOTFAOIndicesInfo = 55;
            public const int INFOFEEDCLIENT_TPBCASTSEGMENTID_MCXFAOINDEX = 2;
            public const int INFOFEEDCLIENT_TPBCASTSEGMENTID_MCXSXIndicesInfo = 34;
            /// <summary>
            /// This is CCIL's segment 24, as enumSegmentCode.feedCCIL and
            /// LORVADEX_SEGMENT.CCIL_CBLO hold it.
            /// </summary>
            public const int INFOFEEDCLIENT_TPBCASTSEGMENTID_RBICCILBINDSOMC = 24;
        }
        /// <summary>
        /// The segment ids appear again, keyed by data source. Every member equals the
        /// enumSegmentCode or eMarket member for the same exchange, for example DGCX 10 as in
        /// eMarket, ICEX 66, NSEL 40 and BSECOM 69.
        /// </summary>
        public static class DATASOURCETYPE
        {
            public const int ACE = 60;
            public const int BFX = 56;
            public const int BSE = 3;
            public const int BSECOM = 69;
            public const int CBOT = 48;
            public const int CCIL = 24;
            public const int COMEX = 5;
            public const int DGCX = 10;
            public const int GBOT = 55;
            public const int GENERAL_FEED = 47;
            public const int ICEX = 66;
            public const int INTL_FOREX = 12;
            public const int LIFFE = 54;
            public const int LME = 7;
            public const int MCX = 2;
            public const int MCX_SX = 34;
            public const int NCDEX = 9;
            public const int NCX = 35;
            public const int NSE = 4;
            public const int NSECOM = 68;
            public const int NSEL = 40;
            public const int NYMEX = 8;
            public const int PRECIOUS_METAL = 13;
            public const int SMX = 52;
            public const int TP_CONTRIBUTORS = 17;
        }
        /// <summary>
        /// ARGUMENT_EXCEPTION is a chosen 1.
        /// </summary>
        public static class GLOBALS
        {
            public const int ARGUMENT_EXCEPTION = 1;
            /// <summary>
            /// Inside GLOBALS, the bare name Boolean means this nested class and not
            /// System.Boolean, which the using directive brings in. Code outside GLOBALS reaches it
            /// as GLOBALS.Boolean.FALSE.
            /// </summary>
            public static class Boolean
            {
                /// <summary>
                /// This is the same 0 as enumBool.FALSE, FUTIL_WIN32_CONSTANTS.FALSE and the short
                /// constFALSE.
                /// </summary>
                public const int FALSE = 0;
            }
        }
        /// <summary>
        /// These are chosen subtype labels 1 to 24 in name order, all distinct.
        /// </summary>
        public static class SUBTYPEOFDATASOURCETYPE
        {
            public const int CCIL_CALL = 1;
            public const int CCIL_CBLO = 2;
            public const int CCIL_RBINDSCALLMONEY = 3;
            public const int CCIL_RBINDSOM = 4;
            public const int CCIL_REPO = 5;
            public const int CONTRIBUTORS_CROSS_CURRENCY = 6;
            public const int CONTRIBUTORS_FORWARD = 7;
            public const int CONTRIBUTORS_SPOT = 8;
            public const int DOW_JONES_COMMODITY = 9;
            public const int DOW_JONES_MONEYMARKET = 10;
            public const int DOW_JONES_RBIRATES = 11;
            public const int FOREX_FORWARD = 12;
            public const int FOREX_SPOT = 13;
            public const int MCX_FAO = 14;
            public const int MCX_SPOT = 15;
            public const int MCX_SX_DERIVATIVE = 16;
            public const int MCX_SX_EQUITY = 17;
            public const int MCX_SX_FAO = 18;
            public const int NCDEX_FAO = 19;
            public const int NCDEX_SPOT = 20;
            public const int NSE_EQUITY = 21;
            public const int NSE_FAO = 22;
            public const int NSE_FAO_SPREAD = 23;
            public const int NSE_WDM = 24;
        }
        public static class ERRORTYPE
        {
            public const short ERROR_USER = 1;
        }
        public static class ENUM_ERRORLOG_TYPE
        {
            public const int DEBUG = 1;
        }
        public static class ENUM_ERRORLOG_SEVERITY
        {
            public const short ERRORLOG_SEVERITY_SERIOUS = 1;
        }
        /// <summary>
        /// ISM_FULL's 3 is also held by REQTYPE.MASTER_DOWNLOAD_REQTYPE, eDownLoadType.INCREMENTAL
        /// and eDownload_DownloadFileMaster_FUNCTIONALITY. They are four separate constants, so
        /// changing one leaves the other three at 3.
        /// </summary>
        public static class UPDATION_TYPE
        {
            public const int ISM_FULL = 3; // 3: the download type that consults the masters' times (FindIncrementalOrFull), as the download methods test it
            public const int ISM_ROLLBACK = 2;
        }
        private const short LOG_LEVEL_1 = 1;
        public const string TERMINAL_TICKERAPP_NAME = "TickerApp.cs";
        public const string TERMINAL_GETQUOTE_APP_FILENAME = "GetQuoteApp.cs";
        public static class MESSAGETYPE
        {
            public const int EQ_SCRIP = 1;
            public const int INDEX_MASTER = 2;
        }
        /// <summary>
        /// These exchange ids are the feed's segment ids, for example BSE 3, NSE 4, MCX_SX 34, NSEL
        /// 40 and TP_CONTRIBUTORS 17. They match DATASOURCETYPE for the same exchanges, including
        /// PRECIOUSMETAL 13 against its PRECIOUS_METAL.
        /// </summary>
        public static class ENUM_EXCHANGE
        {
            public const int ACE = 60;
            public const int BSE = 3;
            public const int COMEX = 5;
            public const int INTL_FOREX = 12;
            public const int LME = 7;
            public const int MCX = 2;
            public const int MCX_SX = 34;
            public const int NCDEX = 9;
            public const int NCX = 35;
            public const int NSE = 4;
            public const int NSEL = 40;
            public const int NYMEX = 8;
            public const int PRECIOUSMETAL = 13;
            public const int TP_CONTRIBUTORS = 17;
        }
        public static class LORVADEX_DATA
        {
            public const int BROADCAST_DATA = 1;
        }
        public static class BL_ERROR_CODES
        {
            public const short BL_API_FUNCTION_FAILURE = 1;
        }
        /// <summary>
        /// DERIVATIVES_FEEDS uses 920 from the class's 9xx labels. CAPITAL_MARKET_FEEDS 1 and
        /// MCX_SX_INDICES 3 are small chosen numbers, and 2 is unused.
        /// </summary>
        public static class ESEGMENT_ID
        {
            public const int CAPITAL_MARKET_FEEDS = 1;
            public const int DERIVATIVES_FEEDS = 920;
            public const int MCX_SX_INDICES = 3;
        }
        private const short ERROR_USER = 1;
        /// <summary>
        /// These are three optimized control broadcast kinds, 1 to 3. Being a nested class, they
        /// are written CONTROL_BCAST.X and do not clash with the outer class's private fields
        /// CONTROL_BCAST_FIXED and CONTROL_BCAST_NON_FIXED.
        /// </summary>
        public static class CONTROL_BCAST
        {
            public const int BCAST_CURRENT_OPTIMIZED = 1;
            public const int BCAST_FIXED_MARKETDEPTH_OPTIMIZED = 2;
            public const int BCAST_FIXED_OPTIMIZED = 3;
        }
        public static class TRACE_FLAG
        {
            public const short TRACE_ERROR = 1;
        }
        private const short EXCEPTION = 1;
        /// <summary>
        /// Each request kind is a feed segment id: BSEINX 64, CCIL 24, CSE 59, ICE 46, MCXSX 34,
        /// NSEL 40 and NSE commodity 68. These equal enumSegmentCode's members for the same
        /// exchanges.
        /// </summary>
        public static class TICKER_REQ_TYPE
        {
            public const int BSEINX = 64;
            public const int CCIL = 24;
            public const int CSE = 59;
            public const int ICE = 46;
            public const int MCXSX = 34;
            public const int NSEL = 40;
            public const int NSE_COM = 68;
        }
        // control broadcast kinds (chosen: fixed 1, non-fixed 2, market depth 3 as the literal beside them, the stop-market-depth forms 4 and 5)
        private const int CONTROL_BCAST_FIXED = 1;
        /// <summary>
        /// CCIL's forward segments are chosen 1 to 7 in name order.
        /// </summary>
        public static class CCILFORWARDSEGMENTS
        {
            public const int CALL = 1;
            public const int CBLO = 2;
            public const int CROMS = 3;
            public const int FOREX_SPOT = 4;
            public const int RBI_NDS = 5;
            public const int RBI_NDS_CALL_MONEY = 6;
            public const int REPO = 7;
        }
        // chosen apart from the feed's segment ids (2 to 69), which a saved portfolio key begins with and
        // ProcessPortfolioForAttach compares with these labels
        public static class ENM_TP_SEGMENT_ID
        {
            public const int VALBERA_ACE_SEGMENT = 908;
            public const int VALBERA_CUSTOMINDEX_SEGMENT = 921;
            public const int VALBERA_ECO_INDICATOR_SEGMENT = 922;
            public const int VALBERA_ICE_MARKET = 923;
            public const int VALBERA_LIFFE_MARKET = 924;
            public const int VALBERA_MF_MARKET = 925;
            public const int VALBERA_MMI_MARKET = 926;
            public const int VALBERA_TICKERSPREAD_SEGMENT = 927;
            public const int VALBERA_TULLET_MARKET = 928;
            public const int VALBERA_UIINSURANCE_MARKET = 929;
        }
        /// <summary>
        /// A class nested inside a class, so code writes CCCIL.MsgCode.CBLO. The same shape repeats
        /// for CICE, CLME, CBSEINX and the other C-prefixed holders below. The codes 1 to 10 are
        /// chosen in name order.
        /// </summary>
        public static class CCCIL
        {
            public static class MsgCode
            {
                public const int CALLMONEY = 1;
                public const int CALL_ = 2;
                public const int CBLO = 3;
                public const int CROMS = 4;
                public const int FOREX = 5;
                public const int OM = 6;
                public const int RBI = 7;
                public const int REPO = 8;
                public const int SPOT = 9;
                public const int TODAYONLY = 10;
            }
        }
        // the ids the tool bar's menu (ShowHideIndexToolBarItems) and the default preferences ("3~2~9~4") write into
        // IndexToolBarData: an item's segment, NIFTY BANK and the 10Y G-sec yield the second value they pass to ProcessBCast
        public static class FEED_CONSTANT_INDICES
        {
            public const int ID_BSE_INDICES = 3;
            /// <summary>
            /// ID_CCIL_INDICES 459 and ID_NSE_BANKNIFTY_INDICES 458 lie outside the segment ids the
            /// other items use (2 to 34), so they never equal a segment. The rest are the feed's
            /// ids: BSE 3, COMEX 5, contributors 17, MCX-SX 34, MCX 2, NSE 4 and NYMEX 8.
            /// </summary>
            public const int ID_CCIL_INDICES = 459;
            public const int ID_COMEX_INDICES = 5;
            public const int ID_FOREX_CONTRIBUTORS_INDICES = 17;
            public const int ID_MCXSX_INDICES = 34;
            public const int ID_MCX_INDICES = 2;
            public const int ID_NSE_BANKNIFTY_INDICES = 458;
            public const int ID_NSE_NIFTY_INDICES = 4;
            public const int ID_NYMEX_INDICES = 8;
        }
        private const short ERROR_1 = 1;
        /// <summary>
        /// MARGIN_NORMAL_MARKET takes 913 from the 9xx labels, and EXCHANGE_TRADED_DERIVATIVES is
        /// 1.
        /// </summary>
        public static class EDERIVATIVES_INSTRUMENTTYPE
        {
            public const int EXCHANGE_TRADED_DERIVATIVES = 1;
            public const int MARGIN_NORMAL_MARKET = 913;
        }
        /// <summary>
        /// Tullett's alert kinds are 1 to 5 in name order. Like the other TERMINAL_..._ALERT_TYPE
        /// holders, each starts at 1, so alert kinds of different exchanges share numbers and are
        /// told apart only by the exchange they come with.
        /// </summary>
        public static class TERMINAL_TULLETT_ALERT_TYPE
        {
            public const int BONDS_TOUCHLINE = 1;
            public const int FOREX_FWD_TOUCHLINE = 2;
            public const int FOREX_OPTION = 3;
            public const int FOREX_SPOT_TOUCHLINE = 4;
            public const int MONEY_MARKET = 5;
        }
        public static class TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE
        {
            public const int FAOSPOT_TOUCHLINE = 1;
            public const int FOREXMIFORENN_TOUCHLINE = 2;
            public const int FOREXMIOIS_TOUCHLINE = 3;
            public const int FWD_TOUCHLINE = 4;
            public const int SPOT_TOUCHLINE = 5;
        }
        public static class LME_GENERAL_CONSTANTS
        {
            public const int BASEMETALS_REPORT_SCRIP_TABLE = 1;
            public const int BASEMETALS_SELECT_SCRIP_TABLE = 2;
        }
        /// <summary>
        /// This class has its own instrument types: FUTURE 1, OPTION 2, SPOT 3 and SPREAD 4. It has
        /// no equity member. SERIES.EOP and SERIES.EQ qualify
        /// TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE, which is a different type with the
        /// same name.
        /// </summary>
        public static class ENUM_TERMINAL_INSTRUMENT_TYPE
        {
            public const int TERMINAL_INSTR_FUTURE = 1;
            public const int TERMINAL_INSTR_OPTION = 2;
            public const int TERMINAL_INSTR_SPOT = 3;
            public const int TERMINAL_INSTR_SPREAD = 4;
        }
        /// <summary>
        /// NSE alert kinds are numbered like NSE_UI below (CORPBOND 1, EQUITY 2, FAO 3, WDM 4), so
        /// an NSE alert kind and an NSE window kind match number for number.
        /// </summary>
        public static class TERMINAL_NSE_EQUITY_ALERT_TYPE
        {
            public const int CORPBOND = 1;
            public const int EQUITY = 2;
            public const int FAO = 3;
            public const int WDM = 4;
        }
        public static class NSE_UI
        {
            public const int m_enumCorpBond = 1;
            public const int m_enumEq = 2;
            public const int m_enumFao = 3;
            public const int m_enumWdm = 4;
        }
        /// <summary>
        /// TERMINAL_GIVE_SCRIP_INFO reads this 2, so it follows any change here.
        /// </summary>
        private const int CONTROL_BCAST_NON_FIXED = 2;
        /// <summary>
        /// An XML element name. XML compares names case-sensitively, so this "Workspace" finds only
        /// a node spelled exactly this way.
        /// </summary>
        private const string WORKSPACE_XML_NODE_WORKSPACE = "Workspace";
        /// <summary>
        /// Text for TERMINAL_PLUGIN_RESPONSE_CODE.INVALID_REQUESTTYPE (8).
        /// </summary>
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_REQUESTTYPE = "Invalid request type.";
        /// <summary>
        /// MCX-SX alert kinds 1 to 4, in the same order as enmInstrumentType_MCXSE: derivatives 1,
        /// equity 2, F&amp;O 3, IRD 4.
        /// </summary>
        public static class TERMINAL_MCX_SX_ALERT_TYPE
        {
            public const int DERIVATIVES = 1;
            public const int EQUITY = 2;
            public const int FAO = 3;
            public const int IRD = 4;
        }
        public static class TERMINAL_ICE_ALERT_TYPE
        {
            public const int COMMODITY_TOUCHLINE = 1;
            public const int EUROPE_COMMODITY_TOUCHLINE = 2;
            public const int EUROPE_FAO_TOUCHLINE = 3;
            public const int FAO_TOUCHLINE = 4;
        }
        /// <summary>
        /// The order 1 to 4 is the same as in BM_UI, eBURSAMALAYSIA_DataType and
        /// enmInstrumentType_NMCE: commodity F&amp;O, commodity spread, financial F&amp;O,
        /// financial spread.
        /// </summary>
        public static class TERMINAL_BURSAMALAYSIA_ALERT_TYPE
        {
            public const int COMMODITY_FAO_TOUCHLINE = 1;
            public const int COMMODITY_SPREAD_TOUCHLINE = 2;
            public const int FINANCIAL_FAO_TOUCHLINE = 3;
            public const int FINANCIAL_SPREAD_TOUCHLINE = 4;
        }
        public static class INFOFEEDCLIENT_ENUM_INSTRUMENTTYPE
        {
            public const int INFOFEEDCLIENT_TPBCASTINSTRUMENT_FUTURE = 1;
            public const int INFOFEEDCLIENT_TPBCASTINSTRUMENT_INDICES = 2;
        }
        /// <summary>
        /// This width of 3 is shared by MCX_OPTION_TYPE_SIZE, MCXSE_OPTION_TYPE_SIZE,
        /// FEED_NSECOM_OPTION_TYPE_SIZE, FEED_BSECOM_OPTION_TYPE_SIZE and
        /// constMAXLENGTH_OPTIONTYPE_MESSAGE. The six are separate constants, so changing one
        /// leaves the others at 3.
        /// </summary>
        private const int FEED_OPTION_TYPE_SIZE = 3;
        public static class ENUM_TERMINAL_SCRIPWISE_PROCESS_STATUS
        {
            public const int FROM_INITIAL_PROCESSING = 1;
        }
        public static class BM_UI
        {
            public const int m_enumCommodityFao = 1;
            public const int m_enumCommoditySpread = 2;
            public const int m_enumFinancialFao = 3;
            public const int m_enumFinancialSpread = 4;
        }
        private const string WORKSPACE_WORKSHEET_ONE_STRING = "WorkSheet1";
        /// <summary>
        /// Function codes chosen 1 to 7 in name order.
        /// </summary>
        public static class TPBCST_ENUM_FUNCTIONCODE
        {
            public const int TPBCST_IF_BFX_INDICES_BCAST_CONTROL_MSG = 1;
            public const int TPBCST_IF_BSE_BCAST_MSG = 2;
            public const int TPBCST_IF_CCIL_BINDSOMC_BCAST_CONTROL_MSG = 3;
            public const int TPBCST_IF_CCIL_BINDSOMC_BCAST_TOUCHLINE_MSG = 4;
            public const int TPBCST_IF_GBOT_INDICES_BCAST_CONTROL_MSG = 5;
            public const int TPBCST_IF_MCXFAO_INDICES_BCAST_MSG = 6;
            public const int TPBCST_IF_MCXSX_INDICES_BCAST_CONTROL_MSG = 7;
        }
        /// <summary>
        /// Text for TERMINAL_PLUGIN_RESPONSE_CODE.INVALID_INSTRUMENTTYPE (6).
        /// </summary>
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_INSTRUMENTTYPE = "Invalid instrument type.";
        public static class PRIVILEGE_ENUM_BIT_FUNCTION_ID
        {
            public const int INFOFEEDCLIENT_BIT_BROADCAST_FUNCTION = 1;
            public const int INFOFEEDCLIENT_BIT_CONTROLBCAST_FUNCTION = 2;
            public const int INFOFEEDCLIENT_BIT_DELAYED_FUNCTION = 3;
        }
        // what IsUserPrivilegesAllowed returns for a pair the user lacks (0; 1 allowed), as CMDITerminalApp.NorviNorAndNewsCntrlBCast.cs compares it
        public static class ENUM_SUBSCRIBEUNSUBSCRIBE_STATUS
        {
            public const int SUBSCRIBE_OFF = 0;
        }
        public static class ENUM_SERVER_STATUS
        {
            public const short EN_SERVER_ERROR = 1;
        }
        public static class ENUM_ERROR_LOCATION
        {
            public const short TERMINAL_APPLICATION_LAYER = 1;
            public const short TERMINAL_APPLICATION_SETTINGS = 1;
        }
        /// <summary>
        /// International forex numbers forward as 1 and spot as 2 here. INTL_FOREX_UI,
        /// eINTL_FOREX_FORWARD_SEGMENTS, eIntelFxDataType, CINTL_FOREX.MsgCode,
        /// TERMINAL_INTL_FX_ALERT_TYPE, TPPRODUCTTYPES and enmSegment's forex pair use the same
        /// order.
        /// </summary>
        public static class TICKERPLANT_RECORD_TYPE
        {
            public const int TICKERPLANT_INTL_FOREX_FWD_SCRIP = 1;
            public const int TICKERPLANT_INTL_FOREX_SPOT_SCRIP = 2;
        }
        /// <summary>
        /// MCX alert kinds are F&amp;O 1 and spot 2, the same as NCDEX's alerts. MCX_UI numbers the
        /// same two windows 2 and 3, so an MCX alert kind does not equal the window kind of the
        /// same name.
        /// </summary>
        public static class TERMINAL_MCX_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
            public const int SPOT_TOUCHLINE = 2;
        }
        /// <summary>
        /// LME alert kinds follow the same metal 1, plastic 2, steel 3 order as CLME.LMEMsgCode and
        /// eLMEDifferentSegment.
        /// </summary>
        public static class TERMINAL_LME_ALERT_TYPE
        {
            public const int METAL = 1;
            public const int PLASTIC = 2;
            public const int STEEL = 3;
        }
        /// <summary>
        /// General-feed alert kinds chosen 1 to 3 in name order.
        /// </summary>
        public static class TERMINAL_GENERALFEED_ALERT_TYPE
        {
            public const int ECOIND_TOUCHLINE = 1;
            public const int INDIANINDICES_TOUCHLINE = 2;
            public const int QRT_TOUCHLINE = 3;
        }
        public static class ORDER_BOOK_CONTROL_SERVICE
        {
            public const int CTP_BCAST = 1;
        }
        /// <summary>
        /// NCDEX window kinds use the same numbers as MCX_UI: market index 1, F&amp;O 2, spot 3.
        /// </summary>
        public static class NCDEX_UI
        {
            public const int TYPE_MARKETINDEX = 1;
            public const int m_enumFao = 2;
            public const int m_enumSpot = 3;
        }
        public static class MCX_UI
        {
            public const int TYPE_MARKETINDEX = 1;
            public const int m_enumFao = 2;
            public const int m_enumSpot = 3;
        }
        /// <summary>
        /// MCX-SX master kinds chosen 1 to 5 in name order.
        /// </summary>
        public static class MCXSE_EXCHANGE_SEGMENT_ENUM
        {
            public const int TYPE_MCXSX_EQUITY_OPTION_MASTER = 1;
            public const int TYPE_MCXSX_FAO_MASTER = 2;
            public const int TYPE_MCXSX_FUTURE_M_MASTER = 3;
            public const int TYPE_MCXSX_IRD_MASTER = 4;
            public const int TYPE_MCXSX_NODEL_MASTER = 5;
        }
        /// <summary>
        /// The exchange-symbol width of 21 is the same as FEED_NSEL_SYMBOL_SIZE and
        /// MAX_COMPOSITE_SYMBOL_LENGTH. FEED_SYMBOL_SIZE is 31.
        /// </summary>
        private const int FEED_EXCHANGE_SYMBOL_SIZE = 21;
        public static class ERROR_SEVERITY
        {
            public const short LOW = 1;
        }
        /// <summary>
        /// MCX 2 and ICEX 66 are the feed's segment ids, the same pair MARKET_TYPES holds.
        /// </summary>
        public static class ENUM_EXCHANGE_CODES
        {
            public const int ICEX = 66;
            public const int MCX = 2;
        }
        // the news feeds' segments, as CMDITerminalApp.NorviNorAndNewsCntrlBCast.cs matches them against the privileges' segment ids (CMOTS 62, ticker news 11, TPContents 44)
        public static class ENUM_EXCHANGEID_USERPRIVILEGES
        {
            public const int CMOTS_NEWS = 62;
            public const int NorviNor = 11;
            public const int TPCONTENTS_NEWS = 44;
        }
        /// <summary>
        /// Control broadcast kinds chosen BASE 1, BOTH 2, LITE 3.
        /// </summary>
        public static class ENUM_CONTROL_BCAST_TYPES
        {
            public const int BASE = 1;
            public const int BOTH = 2;
            public const int LITE = 3;
        }
        public static class ECAPITAL_MARKET_INSTRUMENTTYPE
        {
            public const int SECURITIES = 1;
        }
        public static class CONTRIBUTOR_GROUP_ID_VALUES
        {
            public const int CONTRIBUTOR_GROUP_ID_LME = 7; // the feed's LME (CMDITerminalApp.LMEMetalBCastLMEPlasticTouchline.cs's "// 7")
        }
        // deletes by the kind of subscription they remove (chosen, as the control broadcast kinds: fixed 1, non-fixed 2, control 3)
        private const int BCAST_TYPE_FIXED_DELETE = 1;
        private const string WORKSPACE_XML_PROFILENAME = "ProfileName";
        // as Common's CConstants
        private const int TRUE = CConstants.TRUE;
        /// <summary>
        /// Text for TERMINAL_PLUGIN_RESPONSE_CODE.INVALID_CREDENTIALS (1).
        /// </summary>
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_CREDENTIALS = "Invalid credentials.";
        /// <summary>
        /// This takes CONTROL_BCAST_NON_FIXED's 2, so it changes when that field does. C# lets a
        /// const name another const declared later in the class, as long as the references form no
        /// cycle.
        /// </summary>
        private const int TERMINAL_GIVE_SCRIP_INFO = CONTROL_BCAST_NON_FIXED;
        /// <summary>
        /// This is the same 10000 as INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS, reached through that
        /// const rather than written out.
        /// </summary>
        private const int INFOFEED_TICKERPLANT_MAX_NO_OF_SCRIP_KEYS = INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS;
        public static class GENERAL_FEED_INSTRUMENT
        {
            public const int GF_COMMODITY_FUTURE = 1;
            public const int GF_COMMODITY_OPTION = 2;
            public const int GF_COMMODITY_SPOT = 3;
            public const int GF_FOREX = 4;
            public const int GF_GENERAL = 5;
        }
        /// <summary>
        /// The instrument-field width of 7 is the same as constMAXLENGTH_INSTRUMENT_MESSAGE, though
        /// the two are declared separately.
        /// </summary>
        private const int FEED_INSTRUMENT_SIZE = 7;
        /// <summary>
        /// FALSE pairs with TRUE above, and both are ints read from Common's CConstants. constTRUE
        /// and constFALSE further down are shorts fixed at 1 and 0.
        /// </summary>
        private const int FALSE = CConstants.FALSE;
        public static class ENUM_CNTRL_BCAST_TYPE
        {
            public const int RETAIN_AND_APPLY_RECORDS = 1;
            public const int RETAIN_AND_APPLY_RECORDS_FROM_NEXT_SEQ_NO = 2;
            public const int SELECTIVELY_REMOVE_AND_APPLY_RECORDS = 3;
        }
        public static class CONNECTION_OPEN_STATUS
        {
            public const int OPEN = 1;
        }
        /// <summary>
        /// BSE window kinds chosen 1 to 3 in name order.
        /// </summary>
        public static class BSE_UI
        {
            public const int TYPE_GENIOI = 1;
            public const int m_enumEq = 2;
            public const int m_enumMt = 3;
        }
        private const string WORKSPACE_XML_ATTRIBUTE_FILTER_NAME = "FilterName";
        /// <summary>
        /// International forex control requests and touchline responses, chosen 1 to 4.
        /// </summary>
        public static class TICKERPLANT_MESSAGE_RESPONSE
        {
            public const int TICKERPLANT_INTL_FOREX_FWD_CNTRL_BCAST_REQ = 1;
            public const int TICKERPLANT_INTL_FOREX_FWD_TOUCHLINE_RESP = 2;
            public const int TICKERPLANT_INTL_FOREX_SPOT_CNTRL_BCAST_REQ = 3;
            public const int TICKERPLANT_INTL_FOREX_SPOT_TOUCHLINE_RESP = 4;
        }
        public const string TERMINAL_WEBSERVICE_INTERFACE_FILENAME = "WebServiceInterface.cs";
        /// <summary>
        /// NCX numbers F&amp;O as 1 and IRD as 2 here. NCX_UI, enmInstrumentType_NCX, eMarketType
        /// and CME_UI's F&amp;O and IRD use the same numbers.
        /// </summary>
        public static class TERMINAL_NCX_ALERT_TYPE
        {
            public const int FAO = 1;
            public const int IRD = 2;
        }
        public static class TERMINAL_NCDEX_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
            public const int SPOT_TOUCHLINE = 2;
        }
        public static class TERMINAL_INTL_FX_ALERT_TYPE
        {
            public const int FWD_TOUCHLINE = 1;
            public const int SPOT_TOUCHLINE = 2;
        }
        /// <summary>
        /// India 1 and world 2 match enumECOIND's instrument types, eECOIndSegmentWise and
        /// CECOIND.MsgCode. They also match EMODE.EREALTIME_WORLD 2 for ECOIND.
        /// </summary>
        public static class TERMINAL_ECOIND_ALERT_TYPE
        {
            public const int INDIAN_TOUCHLINE = 1;
            public const int WORLD_TOUCHLINE = 2;
        }
        /// <summary>
        /// CME currency F&amp;O 1 and IRD 2 match CME_UI, eCMEDataType and the EMODE pair
        /// EREALTIME_CURFAO 1 / EREALTIME_CUR_IRD 2.
        /// </summary>
        public static class TERMINAL_CME_ALERT_TYPE
        {
            public const int CURFAO_TOUCHLINE = 1;
            public const int CURIRD_TOUCHLINE = 2;
        }
        /// <summary>
        /// Commodity 1 and FX index 2 are the reverse of the CBOT privilege pair in the note on
        /// CTERMINALENUM (FX index 1, commodity 2). A CBOT alert kind therefore cannot stand in for
        /// its privilege instrument type. CBOT_UI and eCBOTDataType follow this holder's order.
        /// </summary>
        public static class TERMINAL_CBOT_ALERT_TYPE
        {
            public const int COMMODITY_TOUCHLINE = 1;
            public const int FXIDX_TOUCHLINE = 2;
        }
        public static class TERMINAL_BSE_EQUITY_ALERT_TYPE
        {
            public const int LIVEINDEX = 1;
            public const int MARKET = 2;
        }
        /// <summary>
        /// The product version field is 21 wide, separate from S_TPI_VERSION_LENGTH, which is 12.
        /// </summary>
        private const int S_TPI_PRODUCT_VERSION_SIZE = 21;
        public static class NETWORK_CONFIG
        {
            public const int eTP_SOCK_INDICES_BCAST_ = 1;
        }
        public static class NCX_UI
        {
            public const int m_enumFao = 1;
            public const int m_enumIrd = 2;
        }
        /// <summary>
        /// MCX-SX window kinds use the 9xx labels: F&amp;O 901 and equity 919.
        /// </summary>
        public static class MCXSX_UI
        {
            public const int m_enumEq = 919;
            public const int m_enumFnO = 901;
        }
        public static class MARKET_TYPES
        {
            public const int ICEX = 66;
            public const int MCX = 2;
        }
        public static class LORVADEX_INSTRUMENT_TYPE_ENUM
        {
            public const int REGULAR_TOUCHLINE_ENUM = 1;
        }
        public static class INTL_FOREX_UI
        {
            public const int INTL_FOREX_FORWARD_INST = 1;
            public const int INTL_FOREX_SPOT_INST = 2;
        }
        /// <summary>
        /// A true enum of info-feed codes 1 to 4. Its members need a cast where code compares them
        /// with an int.
        /// </summary>
        public enum INFO_FEED_MSG_CODES
        {
            INFOFEED_ACE_FAO_CONTROL_MARKETWATCH_DELETE_REQUEST = 1,
            INFOFEED_ACE_FAO_CONTROL_TOUCHLINE_DELETE_REQUEST = 2,
            INFOFEED_MCX_SPOT_CONTROL_TOUCHLINE_ADD_REQUEST = 3,
            INFOFEED_NSE_SPOT_CONTROL_MARKETWATCH_ADD_REQUEST = 4
        }
        public static class INFOFEED_MSG_TYPES
        {
            public const int INFOFEED_ADS_PROFILE_SNP_ICEXFAO_CNTRL_RSP = 1;
            public const int INFOFEED_ADS_PROFILE_SNP_MCXFAO_CNTRL_RSP = 2;
            public const int INFOFEED_DS_PROFILE_ICEXFAO_CNTRL_REQ = 3;
            public const int INFOFEED_DS_PROFILE_MCXFAO_CNTRL_REQ = 4;
        }
        /// <summary>
        /// OK is 2, not 0, so a success test against this holder compares with 2. FALSE 0 and ERROR
        /// 1 complete it.
        /// </summary>
        public static class FUTIL_WIN32_CONSTANTS
        {
            public const int ERROR = 1;
            public const int FALSE = 0;
            public const int OK = 2;
        }
        // the contributors' (17) instrument types of the quick watch's forex privilege checks (CMDITerminalApp.GetQuickWatch.cs), as the windows' own
        // checks name them (CMDITerminalApp.CheckPortfolioIntegrity.cs, CMDITerminalApp.GetWatchListProfileData.cs: spot 1, forward 2, cross currency 3, MIFOR 4)
        public static class ENUM_TERMINAL_TPCONTRIBUTORS_FOREX_ALLOWED_INSTRUMENT_TYPES
        {
            public const int NODE_INSTRUMENT_FOREX_CROSSCURRENCY = 3;
            public const int NODE_INSTRUMENT_FOREX_FWD = 2;
            public const int NODE_INSTRUMENT_FOREX_MIFOR = 4;
            public const int NODE_INSTRUMENT_FOREX_SPOT = 1;
        }
        public static class ENUM_SEGMENT_TYPE
        {
            public const int BSECOM_SEG = 69; // the feed's BSE commodity segment
            public const int NSECOM_FO_SEG = 2;
        }
        // ProcessMCXFAOCntrlBCast (CMDITerminalApp.ICEXMCXFAOTouchlineBCast.cs) compares these with the answer of the control-broadcast monitor's
        // CheckAndAddScripInstances: CConstants.STATUS_SCRIP_BCAST_NONEXIST 0 (not yet subscribed: the request is sent),
        // STATUS_SCRIP_BCAST_EXIST 1.
        public static class ENUM_LORVADEX_BOOLEAN
        {
            public const int LORVADEX_FALSE = 0;
            public const int LORVADEX_TRUE = 1;
        }
        public static class ENUM_INSTRUMENT_CLASS
        {
            public const int INSTRUMENT_TP_CONTRIBUTORS = 17; // the feed's contributors segment (tagSegments.E_TP_CONTRIBUTOR_FOREX)
        }
        public static class ENUM_EXCHNG_SEGMENT_ID
        {
            public const int EXCHNG_BSE_INDEX_DERIVATIVES = 64; // the feed's BSE-INX segment
        }
        public static class EMCXSX_INDICES_INSTRUMENTTYPE
        {
            public const int MCXSX_INSTRUMENTTYPE = 1;
        }
        public static class DGCX_UI
        {
            public const int m_enumForex = 1;
            public const int m_enumFuture = 2;
        }
        public static class CONTROL_BCAST_TYPES_ENUM_TYPE
        {
            public const int eFixed_BOTTOM_SCRIPS = 1;
        }
        public static class COMMSERVINF_CMD
        {
            // the feed's codes, as the delete requests of CMDITerminalApp.CCILRBINDSOMCntrlAndDelBCast.cs note them for these codes + 1 (10089, 10051)
            public const int CCIL_RBINDSOM_DBL_PROFILE_REQ = 10088;
            public const int CCIL_RBINDSOM_PROFILE_REQ = 10050;
        }
        public static class CME_UI
        {
            public const int m_enumFao = 1;
            public const int m_enumIrd = 2;
        }
        /// <summary>
        /// Three names come from TickerPlant_Insurance's CInsuranceConstants and follow that part.
        /// The silver scrip master name is written here and has no ".dat" ending, unlike the global
        /// indices and AgriWatch master names below.
        /// </summary>
        public static class CINSURANCEENUM
        {
            public const string INSURANCE_FUNDOPTIONMASTER_FILE_NAME = TickerPlant_Insurance.CInsuranceConstants.TERMINAL_INSURANCE_FUNDOPTION_MASTER_FILE_NAME;
            public const string INSURANCE_INSURANCEPLANMASTER_FILE_NAME = TickerPlant_Insurance.CInsuranceConstants.TERMINAL_INSURANCE_PLAN_MASTER_FILE_NAME;
            public const string INSURANCE_INSURERMASTER_FILE_NAME = TickerPlant_Insurance.CInsuranceConstants.TERMINAL_INSURER_MASTER_FILE_NAME;
            public const string INSURANCE_SCRIPMASTER_FILE_NAME_SILVER = "InsuranceScripMaster"; // the name the download path loads it by (CMDITerminalApp.DownloadMastersAsync.cs)
        }
        /// <summary>
        /// ICE message codes run 1 to 4 in name order. This differs from TERMINAL_ICE_ALERT_TYPE,
        /// where 1 is the commodity touchline, so an ICE message code does not double as an alert
        /// kind.
        /// </summary>
        public static class CICE
        {
            public static class ICEMsgCode
            {
                public const int ICE_EUROPE_COM_TOUCHLINE = 1;
                public const int ICE_EUROPE_FUT_TOUCHLINE = 2;
                public const int ICE_FUTURES_TOUCHLINE = 3;
                public const int ICE_SPOT_TOUCHLINE = 4;
            }
        }
        public static class CBURSAMALAYSIA
        {
            public static class MsgCode
            {
                public const int TOUCHLINE = 1;
            }
        }
        public static class CBOT_UI
        {
            public const int m_enumCOMMODITY = 1;
            public const int m_enumFXIDX = 2;
        }
        /// <summary>
        /// Broadcast request kinds chosen 1 to 3 in name order.
        /// </summary>
        public static class BCAST_REQUEST_TYPE_ENUM
        {
            public const int BCAST_FIXED_INSTANCE_UNSEND = 1;
            public const int BCAST_UNSUBSCRIBE_AND_DELETE = 2;
            public const int MULTIPLE_INSTANCES_BCAST_REMOVE = 3;
        }
        private const string WORKSHEET_XML_NODE_WORKSHEET = "Worksheet";
        public static class USER_PRIVILEGE_BITSETS
        {
            public const int FULLACCESSBIT = 1;
            public const int QUERYACCESSBIT = 2;
            public const int READ_WRITE_BIT = 3;
        }
        public static class USER_PERMISSION_ENUM
        {
            public const int USER_AFFIRMATIVE = 1;
        }
        public static class TRACE_LEVEL
        {
            public const short LEVEL1 = 1;
        }
        /// <summary>
        /// CBOT request codes chosen 1 to 3 in name order.
        /// </summary>
        public static class TP_INFO_FEED_USEQ_MSGCODE
        {
            public const int TP_INFO_FEED_CBOT_COMMODITY_CNTRL_BCAST_REQ = 1;
            public const int TP_INFO_FEED_CBOT_COMMODITY_DEL_BCAST_REQ = 2;
            public const int TP_INFO_FEED_CBOT_FXIDX_DEL_BCAST_REQ = 3;
        }
        // news source ids, as Common's CCommonConstants.ENM_NEWS_SOURCE_ID numbers them
        private const int TICKERPLANT_ANY_NEWS = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_ALL;
        public const string TERMINAL_PREFERENCEAPP_FILENAME = "PreferenceApp.cs";
        /// <summary>
        /// Text for TERMINAL_PLUGIN_RESPONSE_CODE.LOGGED_SUCCESSFUL (0).
        /// </summary>
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_LOGGED_SUCCESSFUL = "Logged in successfully.";
        public const string TERMINAL_FILE_NAME_CUSTOMINDEXAPP = "CustomIndexApp.cs";
        /// <summary>
        /// The password field is 16 wide, the same as S_TPI_USER_ID_SIZE below.
        /// </summary>
        private const int S_TPI_USER_PASSWORD_SIZE = 16;
        /// <summary>
        /// This is a third name for the 10000 key slots. Because it and
        /// INFOFEED_TICKERPLANT_MAX_NO_OF_SCRIP_KEYS both read
        /// INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS, the three limits cannot differ.
        /// </summary>
        private const int RALRAVEL_LORVADEX_MAX_NO_OF_SCRIP_KEYS = INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS;
        // profile records a control broadcast request carries (the arrays of the other requests hold 50)
        private const int NO_OF_RECORDS_PER_SENT = 50;
        /// <summary>
        /// MCX-SX's option type is 3 wide, one of the six equal option-type widths.
        /// </summary>
        private const int MCXSE_OPTION_TYPE_SIZE = 3;
        // chosen
        private const int MAX_COMPOSITE_SYMBOL_LENGTH = 21;
        // the touchline instrument type of a segment (1)
        private const int LORVADEX_REQUEST_TOUCHLINE = 1;
        /// <summary>
        /// NSE equity sits at the feed's NSE segment 4, as e_Segment.NSE and eMarket.NSE do.
        /// </summary>
        public static class GENERAL_SEGMENT_INDEX
        {
            public const int CTP_NSE_EQ_SEGMENT = 4;
        }
        // GetConnectionOpenStatus() gives 1 while the connection is open
        private const int ENABLE = 1;
        /// <summary>
        /// Two segment labels from the 9xx range: NSELD 914 and the delete-broadcast segment 915.
        /// </summary>
        public static class CONSTANTS
        {
            public const int DEL_BCAST_SEGMENT_ID = 915;
            public const int NSELD_SEGMENT_ID = 914;
        }
        /// <summary>
        /// LME message codes use the same metal 1, plastic 2, steel 3 order as
        /// TERMINAL_LME_ALERT_TYPE.
        /// </summary>
        public static class CLME
        {
            public static class LMEMsgCode
            {
                public const int METAL_TOUCHLINE = 1;
                public const int PLASTIC_TOUCHLINE = 2;
                public const int STEEL_TOUCHLINE = 3;
            }
        }
        /// <summary>
        /// ExchSegment takes 902 from the 9xx labels, apart from BSE-INX's feed segment 64. The
        /// market picture 1 and OI 2 codes are the same as CUSE.USEMsgCode's.
        /// </summary>
        public static class CBSEINX
        {
            public const int ExchSegment = 902;
            public static class MsgCode
            {
                public const int MARKETPICTURE = 1;
                public const int OI = 2;
            }
        }
        /// <summary>
        /// The non-fixed delete is 2 and the control delete is 3, following
        /// BCAST_TYPE_FIXED_DELETE's 1, which DELETE_BCAST_MSG reads.
        /// </summary>
        private const int BCAST_TYPE_NON_FIXED_DELETE = 2;
        private const int BCAST_TYPE_CONTROL_DELETE = 3;
        // chosen: 100 ms
        private const int BCAST_CNTRL_FLOW_WAIT_TIME = 100;
        // chosen: pause after 50 requested items
        private const int BCAST_CNTRL_FLOW_CHECK_COUNT = 50;
        private const string WORKSPACE_XML_NODE_FILE = "File";
        private const string WORKSPACE_XML_ATTRIBUTE_READING_PANE = "ReadingPane";
        private const string WORKSPACE_XML_ATTRIBUTE_LTPCOLORCHANGE = "LTPColorChange";
        private const string WORKSPACE_XML_ATTRIBUTE_FORMULA_KEY = "FormulaKey";
        private const string WORKSPACE_XMLNODE_BOND_DATA = "BondData";
        private const string WORKSPACE_MVP_XML_ATTRIBUTE_SECTOR_CODE = "SectorCode";
        /// <summary>
        /// Forward 1 and spot 2 follow international forex's order, not the contributors', who take
        /// spot 1 and forward 2.
        /// </summary>
        public static class TPPRODUCTTYPES
        {
            public const int FORWARD = 1;
            public const int SPOT = 2;
        }
        /// <summary>
        /// Most holders from here to TERMINAL_ACE_ALERT_TYPE hold a single alert kind at 1 and
        /// differ only by class name. The field-type holders among them (GBOT, BSE, BFX) hold two
        /// kinds each.
        /// </summary>
        public static class TERMINAL_USE_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
        }
        public static class TERMINAL_SMX_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
        }
        public static class TERMINAL_SGX_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
        }
        public static class TERMINAL_PRECIOUSMETAL_ALERT_TYPE
        {
            public const int COMP = 1;
        }
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_REQUEST_STRUCTURE_MISMATCH = "Request structure mismatch.";
        /// <summary>
        /// Text for TERMINAL_PLUGIN_RESPONSE_CODE.NO_REQUEST_PENDING (10).
        /// </summary>
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_NO_REQUEST_PENDING = "No request pending.";
        /// <summary>
        /// Text for TERMINAL_PLUGIN_RESPONSE_CODE.NO_DATA_AVAILABLE (9).
        /// </summary>
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_NO_DATA_AVAILABLE = "No data available.";
        public static class TERMINAL_PLUGIN_REQUEST_CODE
        {
            public const int DELETE_REQUEST = 1;
        }
        public static class TERMINAL_NYMEX_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
        }
        public static class TERMINAL_NMCE_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
        }
        public static class TERMINAL_LIFFE_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
        }
        public const string TERMINAL_HISTORICAL_EOD_FILENAME = "HistoricalEOD.cs";
        /// <summary>
        /// GBOT's field kinds are F&amp;O 1 and index 2, the same as BFX's below. CGBOT.MsgCode and
        /// CBFX.MsgCode reverse that order, with indices 1 and touchline 2.
        /// </summary>
        public static class TERMINAL_GBOT_FIELD_TYPE
        {
            public const int FAO = 1;
            public const int INDEX = 2;
        }
        public static class TERMINAL_GBOT_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
        }
        public static class TERMINAL_FIMMDA_ALERT_TYPE
        {
            public const int BANCHMARKINDEX_TOUCHLINE = 1;
        }
        public static class TERMINAL_DCE_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
        }
        public static class TERMINAL_CSE_ALERT_TYPE
        {
            public const int EQUITY = 1;
        }
        public static class TERMINAL_COMEX_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
        }
        /// <summary>
        /// BSE field kinds: indices 1, market picture 2.
        /// </summary>
        public static class TERMINAL_BSE_FIELD_TYPE
        {
            public const int INDICES = 1;
            public const int MARKET_PICTURE = 2;
        }
        public static class TERMINAL_BSEINX_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
        }
        public static class TERMINAL_BFX_FIELD_TYPE
        {
            public const int FAO = 1;
            public const int INDEX = 2;
        }
        public static class TERMINAL_BFX_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
        }
        public static class TERMINAL_ACE_ALERT_TYPE
        {
            public const int FAO_TOUCHLINE = 1;
        }
        /// <summary>
        /// The version text is 12 wide, while S_TPI_PRODUCT_VERSION_SIZE above is 21.
        /// </summary>
        private const int S_TPI_VERSION_LENGTH = 12;
        private const int S_TPI_USER_ID_SIZE = 16;
        public static class SMX_UI
        {
            public const int m_enumFAO = 1;
        }
        public static class SGX_UI
        {
            public const int m_enumFAO = 1;
        }
        public static class SEVERITY_LEVEL
        {
            public const short PRODUCT_FAULT = 1;
        }
        /// <summary>
        /// The value 1 is the same number ENABLE and CONNECTION_OPEN_STATUS.OPEN use for an open
        /// state.
        /// </summary>
        private const int SESSION_OPEN = 1;
        public static class REQTYPE
        {
            public const int MASTER_DOWNLOAD_REQTYPE = 3; // 3: the download type that consults the masters' times (FindIncrementalOrFull), as the download methods test it
        }
        public static class NYMEX_UI
        {
            public const int m_enumFao = 1;
        }
        public static class NMCE_UI
        {
            public const int m_enumFao = 1;
        }
        public static class MSGCODE
        {
            public const int MSG_CODE_ICE_FUTURE_CTRL_BCAST_DELETE_REQ = 1;
            public const int MSG_CODE_ICE_FUTURE_CTRL_BCAST_REQ = 2;
        }
        public static class LORVADEX_WINDOWS
        {
            public const int MARKET_DEPTH = 1;
        }
        public static class LORVADEX_REQUEST_BCAST_TYPE
        {
            public const int FIXED_BCAST = 1;
        }
        public static class LORVADEX_CONTROLS
        {
            public const int CONTROL_NSE_CORPBOND_SCRIP_DETAIL = 1;
            public const int CONTROL_NSE_WDM_SCRIP_DETAIL = 2;
        }
        public static class LIFFE_UI
        {
            public const int m_enumFao = 1;
        }
        public static class INT_APP_MSG_TYPE
        {
            public const int BINARY = 1;
        }
        public static class GBOT_UI
        {
            public const int m_enumFAO = 1;
        }
        /// <summary>
        /// The unique identifier and symbol fields are both 31 wide, ten more than
        /// FEED_EXCHANGE_SYMBOL_SIZE's 21.
        /// </summary>
        private const int FEED_UNIQUE_IDENTIFIER_SIZE = 31;
        private const int FEED_SYMBOL_SIZE = 31;
        public static class E_LORVADEX_ERRORS
        {
            public const short E_INITIALISE_SYSTEM_GLOBAL_INDICES_USER_PRIVILEGE_HASH = 1;
        }
        public static class EXPIRY_DATE_VS_IST
        {
            public const int GREATER = 1;
        }
        public static class ENUM_LORVADEX_PRODUCT
        {
            public const int LORVADEX_REGULAR = 1;
        }
        /// <summary>
        /// FIXED 1 and NON_FIXED 2 are the same numbers as CONTROL_BCAST_FIXED,
        /// CONTROL_BCAST_NON_FIXED and the first two of enumBCastInfo.
        /// </summary>
        public static class ENUM_BCAST_TYPE
        {
            public const int FIXED = 1;
            public const int NON_FIXED = 2;
        }
        public static class ENUM_ADD_DEL_FLAG
        {
            public const int ENUM_ADD_BCAST = 1;
        }
        public static class DGCX_INST_ID
        {
            public const int IIT_ID_STRIP_FUTURES_BZ = 1;
        }
        public static class DCE_UI
        {
            public const int m_enumFAO = 1;
        }
        public static class CUSE
        {
            public static class USEMsgCode
            {
                public const int MARKETPICTURE = 1;
                public const int OI = 2;
            }
        }
        public static class CSE_UI
        {
            public const int m_enumMarket = 1;
        }
        public static class COMMON_CONSTANTS
        {
            public const int INTERFACE_TERMINAL_SERVER = 1;
        }
        public static class COMEX_UI
        {
            public const int m_enumFao = 1;
        }
        // the NSE WDM master loader's privilege pair (InitialiseNSEWDMFileInfo, CMDITerminalApp.InitialisePerExchangeFileInfo.cs): NSE 4, its WDM instrument type 4
        // (057's InfoFeedNSEInstrumentTypes.INFOFEED_NSE_WDM_INST)
        public static class CNSEENUM
        {
            /// <summary>
            /// Nested under CNSEENUM, this ECONTRIBUTORNAME and the EMODE below are different
            /// classes from CTERMINALENUM's of the same names. A bare EMODE inside CNSEENUM means
            /// this one, so code elsewhere must qualify which it wants.
            /// </summary>
            public static class ECONTRIBUTORNAME
            {
                public const int ENSECUR = 4;
            }
            public static class EMODE
            {
                public const int ENSEWDM = 4;
            }
        }
        /// <summary>
        /// ExchSegment is 917, one of the 9xx labels, apart from NMCE's feed segment 15 in
        /// enumSegmentCode.
        /// </summary>
        public static class CNMCE
        {
            public const int ExchSegment = 917;
            public static class MsgCode
            {
                public const int TOUCHLINE = 1;
            }
        }
        public static class CMCXSE
        {
            public static class CMCXSEInstrumentType
            {
                public const int EQ = 1;
            }
        }
        public static class CINTL_FOREX
        {
            public static class MsgCode
            {
                public const int FOREX_FORWARD = 1;
                public const int FOREX_SPOT = 2;
            }
        }
        public static class CGBOT
        {
            public static class MsgCode
            {
                public const int INDICES = 1;
                public const int TOUCHLINE = 2;
            }
        }
        public static class CECOIND
        {
            public static class MsgCode
            {
                public const int ECOIND_TOUCHLINE = 1;
                public const int ECOIND_TOUCHLINE_WORLD = 2;
            }
        }
        public static class CDGCX
        {
            public static class MsgCode
            {
                public const int TOUCHLINE = 1;
            }
        }
        /// <summary>
        /// CSE's index code is 1 and its touchline code is 2.
        /// </summary>
        public static class CCSE
        {
            public static class MsgCode
            {
                public const int IDX = 1;
                public const int TOUCHLINE = 2;
            }
        }
        public static class CCME
        {
            public static class MsgCode
            {
                public const int TOUCHLINE = 1;
            }
        }
        public static class CCBOT
        {
            public static class MsgCode
            {
                public const int TOUCHLINE = 1;
            }
        }
        public static class CBFX
        {
            public static class MsgCode
            {
                public const int INDICES = 1;
                public const int TOUCHLINE = 2;
            }
        }
        public static class BSEINX_UI
        {
            public const int m_enumMarket = 1;
        }
        public static class BCX_UI
        {
            public const int m_enumFAO = 1;
        }
        /// <summary>
        /// Unsubscribe codes: open interest 1, touchline 2.
        /// </summary>
        public static class BCASTREQMSGS
        {
            public const int BCAST_UNSUBSCRIBE_SCRIP_OPENINTEREST = 1;
            public const int BCAST_UNSUBSCRIBE_SCRIP_TOUCHLINE = 2;
        }
        public static class BCASTMSG
        {
            public const int BCAST_SCRIP_MARKET_PICTURE = 1;
            public const int BCAST_SCRIP_OPEN_INTEREST_SNAP = 2;
        }
        public static class ACE_UI
        {
            public const int m_enumFAO = 1;
        }
        /// <summary>
        /// Attribute names for colours and other settings kept in the workspace XML. Each string is
        /// matched with case, so a saved workspace is read by this exact text.
        /// </summary>
        private const string WORKSPACE_XML_ATTRIBUTE_SELL_FORECOLOR = "SellForeColor";
        private const string WORKSPACE_XML_ATTRIBUTE_INDICATOR = "Indicator";
        private const string WORKSPACE_XML_ATTRIBUTE_FONT_FORECOLOR = "FontForeColor";
        private const string WORKSPACE_XML_ATTRIBUTE_DATA_PATTERN = "DataPattern";
        private const string WORKSPACE_XML_ATTRIBUTE_BUY_FORECOLOR = "BuyForeColor";
        private const string WORKSPACE_XML_ATTRIBUTE_BIDASK_FORECOLOR = "BidAskForeColor";
        private const string WORKSPACE_XML_ATTRIBUTE_BIDASK_BACKCOLOR = "BidAskBackColor";
        private const string WORKSPACE_XMLNODE_VISUALSETTINGINFO = "VisualSettingInfo";
        private const string WORKSPACE_XMLNODE_STRATEGY_TRACKER_FILTER_INFO = "StrategyTrackerFilterInfo";
        private const string WORKSPACE_XMLNODE_STRATEGY_TRACKER_CONFIG_INFO = "StrategyTrackerConfigInfo";
        private const string WORKSPACE_XMLNODE_LABEL_VISUALSETTINGINFO = "LabelVisualSettingInfo";
        private const string WORKSPACE_XMLNODE_FWD_FWD_MONTH_WISE_DATE = "FwdFwdMonthWiseDate";
        private const string WORKSPACE_XMLNODE_FWD_FWD_MONTH_END_DATE = "FwdFwdMonthEndDate";
        /// <summary>
        /// "Filterinfo" has a lower-case i, unlike the attribute "FilterName" above. XML treats the
        /// two spellings as different names.
        /// </summary>
        private const string WORKSPACE_XMLNODE_FILTERINFO = "Filterinfo";
        private const string WORKSPACE_XMLNODE_EVENT_TRACKER_FILTER_INFO = "EventTrackerFilterInfo";
        private const string WORKSPACE_XMLNODE_EVENT_TRACKER_CONFIG_INFO_FAO = "EventTrackerConfigInfoFAO";
        private const string WORKSPACE_XMLNODE_EVENT_TRACKER_CONFIG_INFO_EQIDX = "EventTrackerConfigInfoEqidx";
        private const string WORKSPACE_XMLNODE_EVENT_TRACKER_CONFIG_INFO_EQ = "EventTrackerConfigInfoEQ";
        private const string WORKSPACE_XMLNODE_EVENT_TRACKER_CONFIG_INFO = "EventTrackerConfigInfo";
        private const string WORKSPACE_XMLNODE_BULK_DEAL_CONFIG_INFO = "BulkDealConfigInfo";
        /// <summary>
        /// USE's F&amp;O instrument type and segment id are taken from their enums by cast. C#
        /// accepts such a cast in a const because a cast of an enum constant is itself constant, so
        /// the number follows the enum.
        /// </summary>
        private const int USEFAO = (int)ENUM_USE_INSTRUMENTTYPE.FAO;
        private const int USE = (int)ENUM_TICKERPLANT_SEGMENT_ID.USE;
        private const int TICKERPLANT_THOMSON_WIRE = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_LORVADEX;
        // chosen: one minute
        private const int TICKERPLANT_REFRESH_TIMER_FREQUENCY = 60000;
        /// <summary>
        /// Each news source id is cast from CCommonConstants.ENM_NEWS_SOURCE_ID, as
        /// TICKERPLANT_ANY_NEWS is, so the numbers follow that enum and not this file.
        /// </summary>
        private const int TICKERPLANT_PTI = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_PTI;
        private const int TICKERPLANT_DOW_JONES = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_DOW_JONES;
        private const int TICKERPLANT_BSE_NEWS = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_BSE;
        private const int TICKERPLANT_AW = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_AGRI_WATCH;
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_SESSION_EXPIRED = "Session expired.";
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_SERVER_DISCONNECT = "Server disconnect.";
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_PREVIOUS_REQUEST_PENDING = "Previous request pending.";
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_SEGMENT = "Invalid segment.";
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_REQUEST = "Invalid request.";
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_EMPTY_REQUEST_STRUCTURE = "Empty request structure.";
        /// <summary>
        /// Each chart title ends in a space, so a title and the text joined after it stay separate:
        /// "FOREX " + "ABC" gives "FOREX ABC".
        /// </summary>
        private const string TERMINAL_NYMEX_CRUDOIL_CHART_TITLE = "NYMEX CRUDOIL ";
        public static class TERMINAL_NSE_DERIVATIVES_ALERT_TYPE
        {
            public const int LIVEINDEX = 1;
        }
        private const string TERMINAL_NSE_CNX_NIFTY_CHART_TILTE = "NSE CNX NIFTY ";
        private const string TERMINAL_NSE_CNX_BANKNIFTY_CHART_TILTE = "NSE CNX BANKNIFTY ";
        private const string TERMINAL_MCX_SX_CHART_TITLE = "MCX SX ";
        private const string TERMINAL_MCX_COMDEX_CHART_TITLE = "MCX COMDEX ";
        private const string TERMINAL_FOREX_CHART_TITLE = "FOREX ";
        private const string TERMINAL_COMEX_GOLD_CHART_TITLE = "COMEX GOLD ";
        private const string TERMINAL_BSE_SENSITIVE_CHART_TITLE = "BSE SENSITIVE ";
        private const string TERMINAL_10Y_GSECYIELD_CHART_TILTE = "10Y GSECYIELD ";
        /// <summary>
        /// The system details field is 129 wide. The reserved and IP address fields below are 51
        /// each.
        /// </summary>
        private const int S_TPI_SYSTEM_DETAILS_SIZE = 129;
        private const int S_TPI_RESERVED_SIZE = 51;
        private const int S_TPI_IP_ADDRESS_SIZE = 51;
        /// <summary>
        /// Each exchange here gets a segment constant from ENUM_TICKERPLANT_SEGMENT_ID and an
        /// instrument-type constant from its own enum. Together they form the two halves of a
        /// segment and instrument pair, for SMX, SGX and NYMEX and the others down to ACE.
        /// </summary>
        private const int SMXFAO = (int)ENUM_SMX_INSTRUMENTTYPE.FAO;
        private const int SMX = (int)ENUM_TICKERPLANT_SEGMENT_ID.SMX;
        private const int SGXFAO = (int)ENUM_SGX_INSTRUMENTTYPE.FAO;
        private const int SGX = (int)ENUM_TICKERPLANT_SEGMENT_ID.SGX;
        private const int NYMEXFAO = (int)ENUM_NYMEX_INSTRUMENTTYPE.EQUITY_FAO;
        private const int NYMEX = (int)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX;
        public static class NSE_EQ_INSTRUMENTS
        {
            public const int NSE_EQ_IN = 1;
        }
        /// <summary>
        /// NSE's WDM, derivatives and equity types come from ENUM_NSE_INSTRUMENTTYPE, so their
        /// numbers are that enum's.
        /// </summary>
        private const int NSEWDM = (int)ENUM_NSE_INSTRUMENTTYPE.WDM_INST;
        private const int NSEFAO = (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES;
        private const int NSEEQ = (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY;
        private const int NSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE;
        private const int NMCE = (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE;
        private const int NCXFAO = (int)ENUM_NCX_INSTRUMENTTYPE.FAO;
        // the feed's segment id of NCX (35), as BarReversalCodes holds it
        private const int NCX = BarReversalCodes.NCX;
        // chosen: after ENUM_NCDEX_CATEGORY's FUTURE 1 and OPTION 2
        private const int NCDEXINDEX = 3;
        /// <summary>
        /// NCDEX's F&amp;O is ENUM_NCDEX_CATEGORY.FUTURE, and NCDEXINDEX above continues that enum
        /// at 3.
        /// </summary>
        private const int NCDEXFAO = (int)ENUM_NCDEX_CATEGORY.FUTURE;
        private const int NCDEX = (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX;
        public static class MESSAGE
        {
            public const short INFORMATION = 1;
        }
        private const int MCX_SX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX;
        public static class MCX_STREAM_ID
        {
            public const int USLTP = 1;
        }
        private const int MCX_OPTION_TYPE_SIZE = 3;
        public static class MCX_FEED_TYPES
        {
            public const int MCX_FAO = 1;
        }
        // chosen: after ENUM_MCXSE_INSTRUMENTTYPE's five
        private const int MCXSEEQI = 6;
        /// <summary>
        /// MCX-SX's equity and derivative types come from ENUM_MCXSE_INSTRUMENTTYPE, and MCXSEEQI
        /// above continues that enum at 6.
        /// </summary>
        private const int MCXSEEQ = (int)ENUM_MCXSE_INSTRUMENTTYPE.EQUITY;
        private const int MCXSEDER = (int)ENUM_MCXSE_INSTRUMENTTYPE.DERIVATIVE;
        /// <summary>
        /// MCX's F&amp;O is ENUM_MCX_CATEGORY.FUTURE, read with MCX's segment from
        /// ENUM_TICKERPLANT_SEGMENT_ID below.
        /// </summary>
        private const int MCXFAO = (int)ENUM_MCX_CATEGORY.FUTURE;
        private const int MCX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX;
        public static class MASTER_USER_PRIVILAGES_BIT_SETS
        {
            // the SIBOR bit (CGlobalVariables.SIBOR, 75) of the FIMMDA feed's privileges, counted from 1 (CMDITerminalApp.ExcelDumpTimerElapsed.cs passes it less one)
            public const int FIMMDA_SIBOR_RATES = 76;
        }
        public static class MARKET_TYPE
        {
            public const int MCX_F = 1;
        }
        private const int LORVADEX_TOUCHLINE_STOCK = 1;
        public static class LORVADEX_SEGMENT
        {
            public const int CCIL_CBLO = 24; // the feed's CCIL segment
        }
        public static class LORVADEX_REQUEST_MSGCODE
        {
            public const int LORVADEX_CCIL_CBLO_PROFILE_REQ_MSG = 1;
        }
        public static class LORVADEX_COMMUNICATION_SERVICE_CLIENT_REQUEST_MESSAGE_DETAIL
        {
            public const int COMMUNICATION_SERVICE_CLIENT_REQUEST_MESSAGE_DETAIL_ALL_REQUEST_DATA = 1;
        }
        private const short LOG_ERROR = 1;
        public static class LOGIN_STATUS
        {
            public const int LOGIN_NOT_DONE = 1;
        }
        private const int LME = (int)ENUM_TICKERPLANT_SEGMENT_ID.LME;
        private const int LIFFEFAO = (int)ENUM_LIFFE_INSTRUMENTTYPE.FAO;
        private const int LIFFE = (int)ENUM_TICKERPLANT_SEGMENT_ID.LIFFE;
        public static class INSTRUMENT_TYPE_CONST
        {
            public const int INSTRUMENT_TYPE_FUTURES = 1;
        }
        /// <summary>
        /// This reads the same TickerPlant_Common.Constants.TP_CONTENTS as
        /// m_nSource.EN_TP_CONTENTS, so the two cannot drift apart.
        /// </summary>
        private const int INFOFEED_TP_CONTENTS = TickerPlant_Common.Constants.TP_CONTENTS;
        public static class ICEX_FEED_TYPES
        {
            public const int ICEX_FAO = 1;
        }
        private const int ICEXFAO = (int)ENUM_ICEX_INSTRUMENTTYPE.FUTURE;
        private const int ICEX = (int)ENUM_TICKERPLANT_SEGMENT_ID.ICEX;
        private const int ICE = (int)ENUM_TICKERPLANT_SEGMENT_ID.ICE;
        private const int GBOTFAO = (int)ENUM_GBOT_INSTRUMENTTYPE.FAO;
        private const int GBOT = (int)ENUM_TICKERPLANT_SEGMENT_ID.GBOT;
        public static class FIMMDA_UI
        {
            public const int BENCHMARKSYMBOL = 1;
        }
        /// <summary>
        /// Per-exchange widths. NSEL's symbol is 21 and BSE commodity's is 13. NSE commodity's
        /// symbol is 11, the same as constMAXLENGTH_SYMBOL_MESSAGE, the symbol field of
        /// CTickerPlantNSECOMFAOTouchline. Each option type is 3.
        /// </summary>
        private const int FEED_NSEL_SYMBOL_SIZE = 21;
        private const int FEED_NSECOM_SYMBOL_SIZE = 11;
        private const int FEED_NSECOM_OPTION_TYPE_SIZE = 3;
        private const int FEED_BSECOM_SYMBOL_SIZE = 13;
        private const int FEED_BSECOM_OPTION_TYPE_SIZE = 3;
        public static class EXCH_SETTLEMENT_PERIOD
        {
            public const int EX_SETTLEMENT_NORMAL = 1;
        }
        public static class EXCHANGE_TYPE
        {
            public const int MCX_SX = 1;
        }
        public static class EXCHANGES
        {
            public const int NSE = 1;
        }
        public static class ENUM_TP_CONTRIBUTORS
        {
            public const int CONTRIBUTOR_NSEEQ = 1;
        }
        public static class ENUM_TICKER_EXCHANGE_FAMILY
        {
            public const int LORVADEX_DERIVATIVE_EXCHANGE = 1;
        }
        public static class ENUM_SERVICE_TYPE_REQ
        {
            public const int INFOFEED_MCXFAO_CNTRL_BROADCAST_REQ = 1;
        }
        public static class ENUM_MESSAGE_CODES_REQUEST
        {
            public const int LORVADEX_MCXFAO_REMOVAL_CONTROL_BROADCAST_FOR_OTHER_REQ_RESP = 1;
        }
        public static class ENUM_LORVADEX_ICEX_MESSAGE_CODES
        {
            public const int LORVADEX_ICEX_TOUCHLINE_BROADCAST_RESPONSE = 1;
        }
        public static class ENUM_LORVADEX_GENERIC_REQUEST
        {
            public const int LORVADEX_MCXFAO_CNTRL_BCAST_REQUEST = 1;
        }
        public static class ENUM_LORVADEXMESSAGE_CODE
        {
            public const int BROADCAST_TOUCHLINE = 1;
        }
        public static class ENUM_HOST_TO_COMM_INTERFACE_MESSAGE_TYPE
        {
            public const int BROADCAST_MESSAGE = 1;
        }
        public static class ENUM_ERROR_LOG_LEVEL
        {
            public const short NORMAL = 1;
        }
        public static class ENUM_DJ_NEWS_TYPE
        {
            public const int FNLNEWS = 1;
        }
        public static class ENUM_DEPTH_TOUCHLINE
        {
            public const int DL_TOUCHLINE = 1;
        }
        /// <summary>
        /// DGCX's FNO and FAO categories both come from ENUM_DGCX_CATEGORY. enmInstrumentType_DGCX
        /// and DGCX_UI use their own chosen labels for the same two.
        /// </summary>
        private const int DGCXFNO = (int)ENUM_DGCX_CATEGORY.FNO;
        private const int DGCXFAO = (int)ENUM_DGCX_CATEGORY.FAO;
        private const int DCEFAO = (int)ENUM_DCE_INSTRUMENTTYPE.FAO;
        private const int DCE = (int)ENUM_TICKERPLANT_SEGMENT_ID.DCE;
        public static class CSMX
        {
            public static class MsgCode
            {
                public const int TOUCHLINE = 1;
            }
        }
        private const int CSEEQ = (int)ENUM_CSE_INSTRUMENTTYPE.EQ;
        private const int CSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.CSE;
        public static class CPRECIOUSMETAL
        {
            public static class PRECIOUSMETALMsgCode
            {
                public const int PRECIOUSMETAL_TOUCHLINE = 1;
            }
        }
        private const int CONTROL_BCAST_NON_FIXED_STOP_MARKETDEPTH = 5;
        private const int CONTROL_BCAST_FIXED_STOP_MARKETDEPTH = 4;
        public static class CONTROL_BCAST_ENUM_VALUES
        {
            public const int NO_OF_RECORD_OF_ISO_INDICES_CONTROL_BCAST = 1;
        }
        public static class CONST_PRIVILEGES
        {
            public const int INT_FEED = 1;
        }
        private const int COMEXFAO = (int)ENUM_COMEX_INSTRUMENTTYPE.EQUITY_FAO;
        private const int COMEX = (int)ENUM_TICKERPLANT_SEGMENT_ID.COMEX;
        public static class CNYMEX
        {
            public static class MsgCode
            {
                public const int TOUCHLINE = 1;
            }
        }
        public static class CNSEL
        {
            public static class MsgCode
            {
                public const int TOUCHLINE = 1;
            }
        }
        /// <summary>
        /// CME's IRD type here and CMECurFAO near the end both come from ENUM_CME_INSTRUMENTTYPE.
        /// </summary>
        private const int CMEIRD = (int)ENUM_CME_INSTRUMENTTYPE.CURIRD;
        private const int CME = (int)ENUM_TICKERPLANT_SEGMENT_ID.CME;
        public static class CLIFFE
        {
            public static class MsgCode
            {
                public const int TOUCHLINE = 1;
            }
        }
        public static class CINSURANCE
        {
            public static class MsgCode
            {
                public const int INSURENCE_NAV = 1;
            }
        }
        public static class CGLOBALINDICESENUM
        {
            public const string GLOBALINDICES_SCRIPMASTER_FILE_NAME = "GlobalIndicesScripMaster.dat"; // as CMDITerminalApp.GlobalIndicesSectorBondScheduleMasters.cs reads it
        }
        public static class CFIMMDA
        {
            public static class MsgCode
            {
                public const int FIMMDA_BENCHMARK_TOUCHLINE = 1;
            }
        }
        public static class CFBIL
        {
            public static class MsgCode
            {
                public const int FBIL_CIBIL_TOUCHLINE = 1;
            }
        }
        public static class CDCE
        {
            public static class DCEMsgCode
            {
                public const int TOUCHLINE = 1;
            }
        }
        public static class CCOMEX
        {
            public static class COMEXMsgCode
            {
                public const int TOUCHLINE = 1;
            }
        }
        /// <summary>
        /// CCIL's NDS OM, NDS call money, CROMS and CBLO types come from ENUM_CCIL_INSTRUMENTTYPE,
        /// with CCIL's segment from ENUM_TICKERPLANT_SEGMENT_ID.
        /// </summary>
        private const int CCILRBIMMNDSOM = (int)ENUM_CCIL_INSTRUMENTTYPE.NDS_OM;
        private const int CCILRBIMMNDSCALLMONEY = (int)ENUM_CCIL_INSTRUMENTTYPE.NDS_CALL_MONEY;
        private const int CCILCROMS = (int)ENUM_CCIL_INSTRUMENTTYPE.CROMS;
        private const int CCILCBLO = (int)ENUM_CCIL_INSTRUMENTTYPE.CBLO;
        private const int CCIL = (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL;
        public static class CAGRIWATCHENUM
        {
            public const string AGRIWATCH_SCRIPMASTER_FILE_NAME = "AgriWatchScripMaster.dat"; // the master CAgriWatchScripInfo reads
        }
        /// <summary>
        /// Bursa Malaysia's four instrument types come from ENUM_BURSAMALAYSIA_INSTRUMENTTYPE, with
        /// its segment read beside them.
        /// </summary>
        private const int BURSAMALAYSIASPREAD = (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.COMMODITYSPREAD;
        private const int BURSAMALAYSIAFINANCIALSPREAD = (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.FINANCIALSPREAD;
        private const int BURSAMALAYSIAFINANCIALFAO = (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.FINANCIALFAO;
        private const int BURSAMALAYSIAFAO = (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.COMMODITYFAO;
        private const int BURSAMALAYSIA = (int)ENUM_TICKERPLANT_SEGMENT_ID.BURSAMALAYSIA;
        /// <summary>
        /// BSE equity and BSE commodity types are read with their own segments, BSECOM and BSE
        /// below.
        /// </summary>
        private const int BSEEQ = (int)ENUM_BSE_INSTRUMENTTYPE.EQUITY;
        private const int BSECOMFAO = (int)ENUM_BSECOM_INSTRUMENTTYPE.COMMODITY;
        private const int BSECOM = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM;
        private const int BSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE;
        private const int BFXFAO = (int)ENUM_BFX_INSTRUMENTTYPE.FAO;
        private const int BFX = (int)ENUM_TICKERPLANT_SEGMENT_ID.BFX;
        private const int ACEFAO = (int)ENUM_ACE_INSTRIMENTTYPE.FAO;
        private const int ACE = (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE;
        /// <summary>
        /// Field-server field ids chosen 1 to 9 in name order.
        /// </summary>
        public static class enumFieldServerFields
        {
            public const int FS_EXCHANGE_NAME = 1;
            public const int FS_EXPIRYDATE = 2;
            public const int FS_EXPIRYMONTH = 3;
            public const int FS_EXPIRYYYEAR = 4;
            public const int FS_FROMTIMERETURN = 5;
            public const int FS_INSTRUMENTNAME = 6;
            public const int FS_MAXRECORDSRETURN = 7;
            public const int FS_NAME_MARKET_DEPTH = 8;
            public const int FS_TOTIMERETURN = 9;
        }
        /// <summary>
        /// Segment and instrument type codes chosen 1 to 27 in name order.
        /// </summary>
        public static class enmSegmentInstrumentTypeCode
        {
            public const int BONDS = 1;
            public const int DCE = 2;
            public const int ECO_INDICATORS = 3;
            public const int FUNDS = 4;
            public const int HOLIDAYS = 5;
            public const int INTERBANK = 6;
            public const int INTERNATIONAL_INDICES = 7;
            public const int LIFFE = 8;
            public const int LME = 9;
            public const int NYMEX = 10;
            public const int PIVOTPOINT_BSE_EQ = 11;
            public const int PIVOTPOINT_COMM_BFX_COMM = 12;
            public const int PIVOTPOINT_COMM_CBOT_COMM = 13;
            public const int PIVOTPOINT_COMM_COMEX_COMM = 14;
            public const int PIVOTPOINT_COMM_DGCX_COMM = 15;
            public const int PIVOTPOINT_COMM_GBOT_COMM = 16;
            public const int PIVOTPOINT_COMM_MCX_COMM = 17;
            public const int PIVOTPOINT_COMM_NCDEX_COMM = 18;
            public const int PIVOTPOINT_COMM_NMCE_COMM = 19;
            public const int PIVOTPOINT_COMM_SMX_COMM = 20;
            public const int PIVOTPOINT_COMM_USE_COMM = 21;
            public const int PIVOTPOINT_CURR_INTL_FOREX = 22;
            public const int PIVOTPOINT_CURR_TPCONT_FOREX = 23;
            public const int PIVOTPOINT_MCX_SE = 24;
            public const int PIVOTPOINT_NCX_FAO = 25;
            public const int PIVOTPOINT_NSE_EQ = 26;
            public const int PRECIOUS_METALS = 27;
        }
        /// <summary>
        /// Chosen exchange labels 1 to 49 in name order. The exceptions are CONTRIBUTOR_BCX 905 and
        /// CONTRIBUTOR_BFX 904, which take 9xx labels where 9 and 10 would fall, leaving 9 and 10
        /// unused.
        /// </summary>
        public static class enmExchange
        {
            public const int CCIL_CONTRIBUTOR_CALL_MIBOR = 1;
            public const int CCIL_CONTRIBUTOR_CBLO_MIBOR = 2;
            public const int CCIL_CONTRIBUTOR_COMDOLR_MIBOR = 3;
            public const int CCIL_CONTRIBUTOR_FOREX_SPOT = 4;
            public const int CCIL_CONTRIBUTOR_RBI_NDS_CALL = 5;
            public const int CCIL_CONTRIBUTOR_RBI_REFRATE = 6;
            public const int CCIL_CONTRIBUTOR_REPO_TERM_MIBOR = 7;
            public const int CCIL_CONTRIBUTOR_WBC_NDS_OM = 8;
            public const int CONTRIBUTOR_BCX = 905;
            public const int CONTRIBUTOR_BFX = 904;
            public const int CONTRIBUTOR_BSEEQ = 11;
            public const int CONTRIBUTOR_BURSAMALAYSIA = 12;
            public const int CONTRIBUTOR_CBOT = 13;
            public const int CONTRIBUTOR_CCIL = 14;
            public const int CONTRIBUTOR_COMEX = 15;
            public const int CONTRIBUTOR_CSEEQ = 16;
            public const int CONTRIBUTOR_DGCXFO = 17;
            public const int CONTRIBUTOR_GBOT = 18;
            public const int CONTRIBUTOR_ICEX = 19;
            public const int CONTRIBUTOR_LME = 20;
            public const int CONTRIBUTOR_MCXFO = 21;
            public const int CONTRIBUTOR_MF = 22;
            public const int CONTRIBUTOR_NCDEX = 23;
            public const int CONTRIBUTOR_NMCE = 24;
            public const int CONTRIBUTOR_NSEEQ = 25;
            public const int CONTRIBUTOR_NSEL = 26;
            public const int CONTRIBUTOR_NYMEX = 27;
            public const int CONTRIBUTOR_SGX = 28;
            public const int CONTRIBUTOR_SMX = 29;
            public const int DALIAN_DCE = 30;
            public const int GLOBAL_INDICES = 31;
            public const int IDC_PRECIOUS_METAL = 32;
            public const int MCX_SX = 33;
            public const int NCX_FO = 34;
            public const int VALBERA_TP_CONTRIBUTOR_OTC = 35;
            public const int eCCIL_CALL = 36;
            public const int eCCIL_CBLO = 37;
            public const int eCCIL_COMDOLR = 38;
            public const int eCCIL_FOREX_SPOT = 39;
            public const int eCCIL_RBI_NDS_CALL = 40;
            public const int eCCIL_RBI_NDS_OM = 41;
            public const int eCCIL_REPO = 42;
            public const int eFIMMDA_BENCHMARK = 43;
            public const int eFIS_AAA = 44;
            public const int eFIS_SOVG = 45;
            public const int eICE_COMMODITY = 46;
            public const int eICE_FUTURES = 47;
            public const int eICE_ICUS_COMMODITY = 48;
            public const int eICE_ICUS_FUTURES = 49;
        }
        /// <summary>
        /// Field ids chosen 1 to 35 in name order.
        /// </summary>
        public static class eTPFldID
        {
            public const int TP_FLD_BEST_BUY_QTY = 1;
            public const int TP_FLD_BEST_BUY_RATE = 2;
            public const int TP_FLD_BEST_SELL_QTY = 3;
            public const int TP_FLD_BEST_SELL_RATE = 4;
            public const int TP_FLD_BRDCST_GRP = 5;
            public const int TP_FLD_CLOSE_RATE = 6;
            public const int TP_FLD_EXPIRY_DATE = 7;
            public const int TP_FLD_EX_REQUEST_ID = 8;
            public const int TP_FLD_FEED_TYPE = 9;
            public const int TP_FLD_HIGH_RATE = 10;
            public const int TP_FLD_INSTR = 11;
            public const int TP_FLD_INST_TYPE = 12;
            public const int TP_FLD_LAST_TRADED_QTY = 13;
            public const int TP_FLD_LAST_TRADED_TIME = 14;
            public const int TP_FLD_LAST_TRADE_RATE = 15;
            public const int TP_FLD_LATEST_BROADCAST_TIME = 16;
            public const int TP_FLD_LOWER_CIRCUIT_LMT = 17;
            public const int TP_FLD_LOW_RATE = 18;
            public const int TP_FLD_MSG_LEN = 19;
            public const int TP_FLD_MSG_TYPE = 20;
            public const int TP_FLD_NET_CHANGE = 21;
            public const int TP_FLD_NUM_LOOP = 22;
            public const int TP_FLD_OPEN_INTEREST = 23;
            public const int TP_FLD_OPEN_RATE = 24;
            public const int TP_FLD_OPTION_TYPE = 25;
            public const int TP_FLD_PERCENTNETCHANGE = 26;
            public const int TP_FLD_PREVIOUS_CLOSERATE = 27;
            public const int TP_FLD_PRICE_MULTIPLIER = 28;
            public const int TP_FLD_SESSION_INDICATOR = 29;
            public const int TP_FLD_STRIKE_PRICE = 30;
            public const int TP_FLD_STRIKE_PRICE_MULTIPLIER = 31;
            public const int TP_FLD_SYMBOL = 32;
            public const int TP_FLD_TRADED_VOLUME = 33;
            public const int TP_FLD_UPPER_CIRCUIT_LMT = 34;
            public const int TP_FLD_WGHTD_AVG = 35;
        }
        // NSE's instrument types (045 InfoFeedNSEInstrumentTypes: equity 1, derivatives 2, WDM 4, corporate bonds 5; debt 6 as
        // the debt touchlines carry it) and the equity wire codes of 057 CNSEConstants.InfoFeedNSEEQMsgCode (touchline 102,
        // multiple indices 104, MD5 touchline 123) and InfoFeedNSEEQAdditionalMsgCode (90002, 90003), as CheckMessageIntegrity
        // compares them; the other codes have no number in any file.
        public static class enumNSE
        {
            public const int CBM_INFOFEED_TL = 1;
            public const int DEBT_INFOFEED_TL = 2;
            public const int FAO_INDICATORRESPONSEMSG = 3;
            public const int FAO_INFOFEED_BLOCKDEALINFO = 4;
            public const int FAO_INFOFEED_EVENTTRACKER = 5;
            public const int FAO_INFOFEED_EVENTTRACKER_CLOSING = 6;
            public const int FAO_INFOFEED_EVENTTRACKER_INTERIM = 7;
            public const int FAO_INFOFEED_EVENTTRACKER_OI = 8;
            public const int FAO_INFOFEED_EVENTTRACKER_OI_CLOSING = 9;
            public const int FAO_INFOFEED_EVENTTRACKER_OI_INTERIM = 10;
            public const int FAO_INFOFEED_EVENTTRACKER_OI_REGULAR = 11;
            public const int FAO_INFOFEED_EVENTTRACKER_OI_REGULAR_CLOSING = 12;
            public const int FAO_INFOFEED_EVENTTRACKER_OI_REGULAR_INTERIM = 13;
            public const int FAO_INFOFEED_EVENTTRACKER_PREMIUM = 14;
            public const int FAO_INFOFEED_EVENTTRACKER_PREMIUM_CLOSING = 15;
            public const int FAO_INFOFEED_EVENTTRACKER_PREMIUM_INTERIM = 16;
            public const int FAO_INFOFEED_EVENTTRACKER_PREMIUM_REGULAR = 17;
            public const int FAO_INFOFEED_EVENTTRACKER_PREMIUM_REGULAR_INTERIM = 18;
            public const int FAO_INFOFEED_EVENTTRACKER_REGULAR = 19;
            public const int FAO_INFOFEED_EVENTTRACKER_REGULAR_CLOSING = 20;
            public const int FAO_INFOFEED_EVENTTRACKER_REGULAR_INTERIM = 21;
            public const int FAO_INFOFEED_MD20_TL = 22;
            public const int FAO_INFOFEED_MD5_TL = 23;
            public const int FAO_INFOFEED_NOMD_TL = 24;
            public const int FAO_INFOFEED_TL_SPREAD = 25;
            public const int FAO_LAYOUT_ADDITIONAL_INFO = 26;
            public const int FAO_LAYOUT_ADDITIONAL_INFO_SPREAD = 27;
            public const int FAO_LAYOUT_OPENINTERESTINFO = 28;
            public const int INDICATORRESPONSEMSG = 29;
            public const int INFOFEED_BLOCKDEALINFO = 30;
            public const int INFOFEED_MARKETEYE = 31;
            public const int INFOFEED_MARKETEYE_CALLAUCTION = 32;
            public const int INFOFEED_MARKETEYE_CALLAUCTION_NOOPENPRICE = 33;
            public const int INFOFEED_MARKETEYE_CLOSING = 34;
            public const int INFOFEED_MARKETEYE_INDEX = 35;
            public const int INFOFEED_MARKETEYE_INDEX_CALLAUCTION = 36;
            public const int INFOFEED_MARKETEYE_INDEX_CLOSING = 37;
            public const int INFOFEED_MARKETEYE_INDEX_NOOPENPRICE = 38;
            public const int INFOFEED_MARKETEYE_INDEX_REGULAR = 39;
            public const int INFOFEED_MARKETEYE_INDEX_REGULAR_CALLAUCTION = 40;
            public const int INFOFEED_MARKETEYE_INDEX_REGULAR_CLOSING = 41;
            public const int INFOFEED_MARKETEYE_INDEX_REGULAR_INTERIM = 42;
            public const int INFOFEED_MARKETEYE_INDEX_REGULAR_NOOPENPRICE = 43;
            public const int INFOFEED_MARKETEYE_INTERIM = 44;
            public const int INFOFEED_MARKETEYE_NOOPENPRICE = 45;
            public const int INFOFEED_MARKETEYE_REGULAR = 46;
            public const int INFOFEED_MARKETEYE_REGULAR_CALLAUCTION = 47;
            public const int INFOFEED_MARKETEYE_REGULAR_CALLAUCTION_NOOPENPRICE = 48;
            public const int INFOFEED_MARKETEYE_REGULAR_CLOSING = 49;
            public const int INFOFEED_MARKETEYE_REGULAR_NOOPENPRICE = 50;
            public const int INFOFEED_MARKETEYE_REGULAR_REVISED = 51;
            public const int INFOFEED_MCX_NSE_CIRCUITS = 52;
            public const int INFOFEED_MD20_TL = 53;
            public const int INFOFEED_MD5_TL = 123;
            public const int INFOFEED_MULTI_INDICES = 104;
            public const int INFOFEED_MULTI_PA = 56;
            public const int INFOFEED_MULTI_PA_INDEX = 57;
            public const int INFOFEED_MULTI_PA_REGULAR = 58;
            public const int INFOFEED_TL = 102;
            /// <summary>
            /// The instrument types 5, 6, 2, 1 and 4 reuse numbers the message codes above also
            /// hold: CBM_INFOFEED_TL 1, DEBT_INFOFEED_TL 2, FAO_INFOFEED_BLOCKDEALINFO 4. A number
            /// from this holder is meaningful only with the field it was read from.
            /// </summary>
            public const int INSTRUMENTTYPE_CBM = 5;
            public const int INSTRUMENTTYPE_DEBT = 6;
            public const int INSTRUMENTTYPE_FAO = 2;
            public const int INSTRUMENTTYPE_MARKETDATA = 1;
            public const int INSTRUMENTTYPE_WDM = 4;
            public const int LAYOUT_ADDITIONALINFO_DEBT = 65;
            public const int LAYOUT_ADDITIONALINFO_INDICES = 90003;
            public const int LAYOUT_ADDITIONAL_INFO = 90002;
            public const int WDM_INFOFEED_TL = 68;
            public const int WDM_LAYOUT_ADDITIONAL_INFO = 69;
        }
        /// <summary>
        /// MCX-SX codes and instrument types are chosen 1 to 56 in name order. Unlike enumNSE, no
        /// member here carries a wire number.
        /// </summary>
        public static class enumMCXSE
        {
            public const int DEBT_LAYOUT_ADDITIONAL_INFO = 1;
            public const int DERV_INDICATORRESPONSEMSG = 2;
            public const int DERV_LAYOUT_ADDITIONAL_INFO = 3;
            public const int EQ_INDICATORRESPONSEMSG = 4;
            public const int EQ_INFOFEED_INDEXMASTER = 5;
            public const int EQ_INFOFEED_TL = 6;
            public const int EQ_LAYOUT_ADDITIONALINFO_INDICES = 7;
            public const int EQ_LAYOUT_ADDITIONAL_INFO = 8;
            public const int FAO_INDICATORRESPONSEMSG = 9;
            public const int FAO_INFOFEED_BLOCKDEALINFO = 10;
            public const int FAO_INFOFEED_EVENTTRACKER = 11;
            public const int FAO_INFOFEED_EVENTTRACKER_CLOSING = 12;
            public const int FAO_INFOFEED_EVENTTRACKER_INTERIM = 13;
            public const int FAO_INFOFEED_EVENTTRACKER_OI = 14;
            public const int FAO_INFOFEED_EVENTTRACKER_OI_CLOSING = 15;
            public const int FAO_INFOFEED_EVENTTRACKER_OI_INTERIM = 16;
            public const int FAO_INFOFEED_EVENTTRACKER_OI_REGULAR = 17;
            public const int FAO_INFOFEED_EVENTTRACKER_OI_REGULAR_CLOSING = 18;
            public const int FAO_INFOFEED_EVENTTRACKER_OI_REGULAR_INTERIM = 19;
            public const int FAO_INFOFEED_EVENTTRACKER_PREMIUM = 20;
            public const int FAO_INFOFEED_EVENTTRACKER_PREMIUM_CLOSING = 21;
            public const int FAO_INFOFEED_EVENTTRACKER_PREMIUM_INTERIM = 22;
            public const int FAO_INFOFEED_EVENTTRACKER_PREMIUM_REGULAR = 23;
            public const int FAO_INFOFEED_EVENTTRACKER_PREMIUM_REGULAR_INTERIM = 24;
            public const int FAO_INFOFEED_EVENTTRACKER_REGULAR = 25;
            public const int FAO_INFOFEED_EVENTTRACKER_REGULAR_CLOSING = 26;
            public const int FAO_INFOFEED_EVENTTRACKER_REGULAR_INTERIM = 27;
            public const int FAO_LAYOUT_ADDITIONAL_INFO = 28;
            public const int INFOFEED_BLOCKDEALINFO = 29;
            public const int INFOFEED_MARKETEYE = 30;
            public const int INFOFEED_MARKETEYE_CALLAUCTION = 31;
            public const int INFOFEED_MARKETEYE_CALLAUCTION_NOOPENPRICE = 32;
            public const int INFOFEED_MARKETEYE_INDEX = 33;
            public const int INFOFEED_MARKETEYE_INDEX_CLOSING = 34;
            public const int INFOFEED_MARKETEYE_INDEX_REGULAR = 35;
            public const int INFOFEED_MARKETEYE_INDEX_REGULAR_CLOSING = 36;
            public const int INFOFEED_MARKETEYE_INDEX_REGULAR_INTERIM = 37;
            public const int INFOFEED_MARKETEYE_INTERIM = 38;
            public const int INFOFEED_MARKETEYE_NOOPENPRICE = 39;
            public const int INFOFEED_MARKETEYE_REGULAR = 40;
            public const int INFOFEED_MARKETEYE_REGULAR_CALLAUCTION = 41;
            public const int INFOFEED_MARKETEYE_REGULAR_NOOPENPRICE = 42;
            public const int INFOFEED_MARKETWIDE_LIMIT = 43;
            public const int INFOFEED_MULTI_PA = 44;
            public const int INFOFEED_MULTI_PA_INDEX = 45;
            public const int INFOFEED_MULTI_PA_REGULAR = 46;
            public const int INFOFEED_NOMD_TL = 47;
            public const int INFOFEED_TL = 48;
            public const int INSTRUMENTTYPE_DEBT = 49;
            public const int INSTRUMENTTYPE_DERV = 50;
            public const int INSTRUMENTTYPE_EQ = 51;
            public const int INSTRUMENTTYPE_FAO = 52;
            public const int INSTRUMENTTYPE_IRD = 53;
            public const int IRD_INFOFEED_NOMD_TL = 54;
            public const int IRD_INFOFEED_TL = 55;
            public const int IRD_LAYOUT_ADDITIONAL_INFO = 56;
        }
        public static class eTableType
        {
            public const int MARKET_PICTURE = 1;
        }
        public static class eTERMINAL_FEED_MASTER
        {
            public const short TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER = 1;
        }
        public static class eLOG_LEVEL
        {
            public const short ERROR = 1;
        }
        public static class msgTYPE
        {
            public const short MSG_WRN = 1;
        }
        public static class enumTraversingType
        {
            public const int LISTENERTOSERVER = 1;
        }
        private const short eDownload_DownloadFileMaster_FUNCTIONALITY = 3; // 3: the download type that consults the masters' times (FindIncrementalOrFull), as the download methods test it
        // The segment ids of the feed's header, as CheckMessageIntegrity (CMDITerminalApp.CheckMessageIntegrity.cs) and ProcessCommCliInterfaceMessage compare
        // them: 045 CCommonConstants.InfoFeedSegmentId (global 1, MCX 2, BSE 3, NSE 4, COMEX 5 ...) and ENUM_TICKERPLANT_SEGMENT_ID;
        // feedBSECX is the segment whose touchline CMDITerminalApp.CheckMessageIntegrity.cs checks as tagInfoFeedGlobalIndicesTouchline (global indices, 42),
        // feedNORVINOR the news wire (TICKERWIRE, 11).
        public static class enumSegmentCode
        {
            public const int feedBFX = 56;
            public const int feedBSE = 3;
            public const int feedBSECOM = 69;
            public const int feedBSECX = 42;
            public const int feedBSEINX = 64;
            public const int feedBURSAMALAYSIA = 50;
            public const int feedCBOT = 48;
            public const int feedCCIL = 24;
            public const int feedCME = 49;
            public const int feedCOMEX = 5;
            public const int feedCSE = 59;
            public const int feedDCE = 57;
            public const int feedDOWJONESNEWS = 6;
            public const int feedECOIND = 38;
            public const int feedFBIL = 67;
            public const int feedFIMMDA = 26;
            public const int feedGBOT = 55;
            public const int feedGENERALFEED = 47;
            public const int feedGlobal = 1;
            public const int feedICE = 46;
            public const int feedICEX = 66;
            public const int feedINTLFOREX = 12;
            public const int feedLIFFE = 54;
            public const int feedLME = 7;
            public const int feedMCX = 2;
            public const int feedMCXSE = 34;
            public const int feedMONEYMARKETS = 30;
            public const int feedNCDEX = 9;
            public const int feedNCX = 35;
            public const int feedNMCE = 15;
            public const int feedNORVINOR = 11;
            public const int feedNSE = 4;
            public const int feedNSECOM = 68;
            public const int feedNSEL = 40;
            public const int feedNYMEX = 8;
            public const int feedPRECIOUSMETAL = 13;
            public const int feedSGX = 45;
            public const int feedSMX = 52;
            public const int feedTPCONTRIBUTORS = 17;
            public const int feedTullett = 41;
            public const int feedUSE = 36;
        }
        /// <summary>
        /// BSE codes are chosen in name order, except four with the feed's numbers: market picture
        /// from CCommonTagConstants, block deal 80000 through eVASCBMessageType, additional info
        /// 90000 and basic indices 3. These four take the places of 3, 5, 7 and 8 in the sequence.
        /// </summary>
        public static class enumBSE
        {
            public const int INFOFEED_BC_ANNOUNCEMENTS = 1;
            public const int INFOFEED_BC_ANNOUNCEMENTS_RT = 2;
            public const int INFOFEED_BC_MARKETPICTURE = TickerPlant_Common.CCommonTagConstants.TERMINAL_MSG_CODE_BSE; // the feed's market picture code
            public const int INFOFEED_BC_SENDERO_MARKETPICTURE = 4;
            public const int INFOFEED_BLOCKDEALINFO = eVASCBMessageType.MSG_VAS_TICKER_PLANT_TIME_INFO_BCAST; // the equity bulk deal's VAS type 80000, the broadcast's code (as MCX's)
            public const int INFOFEED_BSEEQ_ADDITIONALINDICESINFO = 6;
            public const int INFOFEED_BSEEQ_ADDITIONALINFO = 90000; // the feed's code of a scrip's additional info (053 CTickerPlantBSEEQAdditional.GetMsgCode)
            public const int INFOFEED_BSEEQ_BASIC_INDICES = 3; // the feed's code of a BSE index (053 CTerminalBSEEQIndicesInfo.GetMsgCode)
            public const int INFOFEED_BSEEQ_INDICATORRESPONSE = 9;
            public const int INFOFEED_BSEEQ_MARKETEYE = 10;
            public const int INFOFEED_BSEEQ_MARKETEYE_CALLAUCTION = 11;
            public const int INFOFEED_BSEEQ_MARKETEYE_CALLAUCTION_NOOPENPRICE = 12;
            public const int INFOFEED_BSEEQ_MARKETEYE_CLOSING = 13;
            public const int INFOFEED_BSEEQ_MARKETEYE_INDEX = 14;
            public const int INFOFEED_BSEEQ_MARKETEYE_INDEX_CALLAUCTION = 15;
            public const int INFOFEED_BSEEQ_MARKETEYE_INDEX_CLOSING = 16;
            public const int INFOFEED_BSEEQ_MARKETEYE_INDEX_INTERIM = 17;
            public const int INFOFEED_BSEEQ_MARKETEYE_INDEX_NOOPENPRICE = 18;
            public const int INFOFEED_BSEEQ_MARKETEYE_INDEX_REGULAR = 19;
            public const int INFOFEED_BSEEQ_MARKETEYE_INDEX_REGULAR_CALLAUCTION = 20;
            public const int INFOFEED_BSEEQ_MARKETEYE_INDEX_REGULAR_CLOSING = 21;
            public const int INFOFEED_BSEEQ_MARKETEYE_INDEX_REGULAR_INTERIM = 22;
            public const int INFOFEED_BSEEQ_MARKETEYE_INDEX_REGULAR_NOOPENPRICE = 23;
            public const int INFOFEED_BSEEQ_MARKETEYE_INTERIM = 24;
            public const int INFOFEED_BSEEQ_MARKETEYE_NOOPENPRICE = 25;
            public const int INFOFEED_BSEEQ_MARKETEYE_PREOPEN = 26;
            public const int INFOFEED_BSEEQ_MARKETEYE_PREOPEN_NOOPENPRICE = 27;
            public const int INFOFEED_BSEEQ_MARKETEYE_REGULAR = 28;
            public const int INFOFEED_BSEEQ_MARKETEYE_REGULAR_CALLAUCTION = 29;
            public const int INFOFEED_BSEEQ_MARKETEYE_REGULAR_CALLAUCTION_NOOPENPRICE = 30;
            public const int INFOFEED_BSEEQ_MARKETEYE_REGULAR_CLOSING = 31;
            public const int INFOFEED_BSEEQ_MARKETEYE_REGULAR_INTERIM = 32;
            public const int INFOFEED_BSEEQ_MARKETEYE_REGULAR_NOOPENPRICE = 33;
            public const int INFOFEED_BSEEQ_MARKETEYE_REGULAR_PREOPEN = 34;
            public const int INFOFEED_BSEEQ_MARKETEYE_REGULAR_PREOPEN_NOOPENPRICE = 35;
            public const int INFOFEED_BSEEQ_MARKETEYE_REGULAR_REVISED = 36;
            public const int INFOFEED_BSEEQ_MARKET_WIDE_RESTRICTION = 37;
            public const int INFOFEED_BSEEQ_MULTIPLEINDICES = 38;
            public const int INFOFEED_BSEEQ_MULTI_PA = 39;
            public const int INFOFEED_BSEEQ_MULTI_PA_INDEX = 40;
            public const int INFOFEED_BSEEQ_MULTI_PA_REGULAR = 41;
        }
        // why a masters download runs (chosen): at start-up 1, on the download-masters request 2
        private const short eDownload_AppInitializationFunctionality = 1;
        /// <summary>
        /// NCX codes and instrument types chosen 1 to 30 in name order.
        /// </summary>
        public static class enumNCX
        {
            public const int FAO_INFOFEED_BLOCKDEALINFO = 1;
            public const int FAO_INFOFEED_OPENINTEREST = 2;
            public const int FAO_LAYOUT_ADDITIONAL_INFO = 3;
            public const int INDICATORRESPONSEMSG = 4;
            public const int INFOFEED_FAOEventTracker = 5;
            public const int INFOFEED_FAOEventTracker_CLOSING = 6;
            public const int INFOFEED_FAOEventTracker_INTERIM = 7;
            public const int INFOFEED_FAOEventTracker_OI = 8;
            public const int INFOFEED_FAOEventTracker_OI_CLOSING = 9;
            public const int INFOFEED_FAOEventTracker_OI_INTERIM = 10;
            public const int INFOFEED_FAOEventTracker_OI_REGULAR = 11;
            public const int INFOFEED_FAOEventTracker_OI_REGULAR_CLOSING = 12;
            public const int INFOFEED_FAOEventTracker_OI_REGULAR_INTERIM = 13;
            public const int INFOFEED_FAOEventTracker_PREMIUM = 14;
            public const int INFOFEED_FAOEventTracker_PREMIUM_CLOSING = 15;
            public const int INFOFEED_FAOEventTracker_PREMIUM_INTERIM = 16;
            public const int INFOFEED_FAOEventTracker_PREMIUM_REGULAR = 17;
            public const int INFOFEED_FAOEventTracker_PREMIUM_REGULAR_INTERIM = 18;
            public const int INFOFEED_FAOEventTracker_REGULAR = 19;
            public const int INFOFEED_FAOEventTracker_REGULAR_CLOSING = 20;
            public const int INFOFEED_FAOEventTracker_REGULAR_INTERIM = 21;
            public const int INFOFEED_MARKETWIDE_LIMIT = 22;
            public const int INFOFEED_NCX_TL = 23;
            public const int INFOFEED_TL_FAO = 24;
            public const int INSTRUMENTTYPE_FAO = 25;
            public const int INSTRUMENTTYPE_IRD = 26;
            public const int IRD_INFOFEED_NOMD_TL = 27;
            public const int IRD_INFOFEED_OPENINTEREST = 28;
            public const int IRD_INFOFEED_TL = 29;
            public const int IRD_LAYOUT_ADDITIONAL_INFO = 30;
        }
        public static class eERROR
        {
            public const short eLOW = 1;
        }
        public static class enumLOGTYPENAME
        {
            public const short SERVER = 1;
        }
        public static class enmMessageRequestMode
        {
            public const int EN_LORVADEX_MSGTYPE_INDEXRECORD = 1;
            public const int EN_LORVADEX_MSGTYPE_SCRIPINFO = 2;
        }
        /// <summary>
        /// NCDEX codes and instrument types chosen 1 to 28 in name order.
        /// </summary>
        public static class enumNCDEX
        {
            public const int FAO_INFOFEED_BLOCKDEAL_INFO = 1;
            public const int FAO_INFOFEED_OPENINTEREST = 2;
            public const int FAO_LAYOUT_ADDITIONAL_INFO = 3;
            public const int INFOFEED_FAOEventTracker = 4;
            public const int INFOFEED_FAOEventTracker_CLOSING = 5;
            public const int INFOFEED_FAOEventTracker_INTERIM = 6;
            public const int INFOFEED_FAOEventTracker_OI = 7;
            public const int INFOFEED_FAOEventTracker_OI_CLOSING = 8;
            public const int INFOFEED_FAOEventTracker_OI_INTERIM = 9;
            public const int INFOFEED_FAOEventTracker_OI_REGULAR = 10;
            public const int INFOFEED_FAOEventTracker_OI_REGULAR_CLOSING = 11;
            public const int INFOFEED_FAOEventTracker_OI_REGULAR_INTERIM = 12;
            public const int INFOFEED_FAOEventTracker_PREMIUM = 13;
            public const int INFOFEED_FAOEventTracker_PREMIUM_CLOSING = 14;
            public const int INFOFEED_FAOEventTracker_PREMIUM_INTERIM = 15;
            public const int INFOFEED_FAOEventTracker_PREMIUM_REGULAR = 16;
            public const int INFOFEED_FAOEventTracker_PREMIUM_REGULAR_INTERIM = 17;
            public const int INFOFEED_FAOEventTracker_REGULAR = 18;
            public const int INFOFEED_FAOEventTracker_REGULAR_CLOSING = 19;
            public const int INFOFEED_FAOEventTracker_REGULAR_INTERIM = 20;
            public const int INFOFEED_IC = 21;
            public const int INFOFEED_IC_FAO = 22;
            public const int INFOFEED_MARKETWIDE_LIMIT = 23;
            public const int INFOFEED_TL_COMMODITY = 24;
            public const int INFOFEED_TL_FAO = 25;
            public const int INSTRUMENTTYPE_COMMODITY = 26;
            public const int INSTRUMENTTYPE_FAO = 27;
            public const int LAYOUT_INDEXADDITIONALINFO = 28;
        }
        public static class eErrorLogType
        {
            public const short WARNING_LOG = 1;
        }
        public static class enumSeverityLevels
        {
            public const short SEVERITY_LEVEL_2 = 1;
        }
        // MCX's touchline, index and scrip details wire codes: 040 CMCXConstants.INFOFEED_MCX_TOUCHLINE_MSG_CODE (209),
        // INFOFEED_MCX_INDEX_MSG_CODE (210) and INFOFEED_USER_MCX_FAO_ADDITIONAL_INFO_MSG_CODE (90005); the other codes
        // have no number in any file but the F&O bulk deal's, its VAS type 80007 (eVASCBMessageType.MSG_VAS_FAO_TIME_INFO_BCAST), the
        // broadcast's code.
        public static class enumMCX
        {
            public const int FAO_INFOFEED_BLOCKDEALINFO = eVASCBMessageType.MSG_VAS_FAO_TIME_INFO_BCAST;
            public const int FAO_INFOFEED_IC = 210;
            public const int FAO_LAYOUT_ADDITIONAL_INFO = (int)TickerPlant_MCX.CMCXConstants.TerminalMCXAdditionalMsgTypes.INFOFEED_USER_MCX_FAO_ADDITIONAL_INFO_MSG_CODE;
            public const int INDICATORRESPONSEMSG = 4;
            public const int INFOFEED_FAOEventTracker = 5;
            public const int INFOFEED_FAOEventTracker_CLOSING = 6;
            public const int INFOFEED_FAOEventTracker_INTERIM = 7;
            public const int INFOFEED_FAOEventTracker_OI = 8;
            public const int INFOFEED_FAOEventTracker_OI_CLOSING = 9;
            public const int INFOFEED_FAOEventTracker_OI_INTERIM = 10;
            public const int INFOFEED_FAOEventTracker_OI_REGULAR = 11;
            public const int INFOFEED_FAOEventTracker_OI_REGULAR_CLOSING = 12;
            public const int INFOFEED_FAOEventTracker_OI_REGULAR_INTERIM = 13;
            public const int INFOFEED_FAOEventTracker_PREMIUM = 14;
            public const int INFOFEED_FAOEventTracker_PREMIUM_CLOSING = 15;
            public const int INFOFEED_FAOEventTracker_PREMIUM_INTERIM = 16;
            public const int INFOFEED_FAOEventTracker_PREMIUM_REGULAR = 17;
            public const int INFOFEED_FAOEventTracker_PREMIUM_REGULAR_INTERIM = 18;
            public const int INFOFEED_FAOEventTracker_REGULAR = 19;
            public const int INFOFEED_FAOEventTracker_REGULAR_CLOSING = 20;
            public const int INFOFEED_FAOEventTracker_REGULAR_INTERIM = 21;
            public const int INFOFEED_MARKETWIDE_LIMIT = 22;
            public const int INFOFEED_NOMD_TL = 23;
            /// <summary>
            /// The 209 stands where 24 would fall. The first three members also take feed numbers
            /// (80007, 210, 90005), so the chosen members begin at 4 and 1, 2, 3 and 24 are not
            /// used.
            /// </summary>
            public const int INFOFEED_TL = 209;
            public const int LAYOUT_INDEXADDITIONALINFO = 25;
        }
        public static class enmErrorLevel
        {
            public const short FATAL = 1;
        }
        /// <summary>
        /// Market ids equal to the feed's segment ids. ENUM_MARKET_TYPE reads BFX, MCX and NSE from
        /// here, and C# resolves the bare eMarket there to this nested class.
        /// </summary>
        public static class eMarket
        {
            public const int ACE = 60;
            public const int BFX = 56;
            public const int BURSAMALAYSIA = 50;
            public const int CBOT = 48;
            public const int CME = 49;
            public const int COMEX = 5;
            public const int DCE = 57;
            public const int DGCX = 10;
            public const int GBOT = 55;
            public const int ICE = 46;
            public const int LIFFE = 54;
            public const int MCX = 2;
            public const int MCXSX = 34;
            public const int NCDEX = 9;
            public const int NCX = 35;
            public const int NMCE = 15;
            public const int NSE = 4;
            public const int NYMEX = 8;
            public const int SGX = 45;
            public const int SMX = 52;
            public const int USE = 36;
        }
        /// <summary>
        /// Data kinds chosen 1 to 13 in name order.
        /// </summary>
        public static class eDataType
        {
            public const int BSE_Indices = 1;
            public const int Indices = 2;
            public const int Liffe_FAO = 3;
            public const int Touchline = 4;
            public const int VALBERA_TP_CONTRIBUTOR_ICECOMMODITIES = 5;
            public const int VALBERA_TP_CONTRIBUTOR_ICEEUROPECOMMODITIES = 6;
            public const int VALBERA_TP_CONTRIBUTOR_ICEEUROPEFUTURES = 7;
            public const int VALBERA_TP_CONTRIBUTOR_ICEFUTURES = 8;
            public const int VALBERA_TP_CONTRIBUTOR_INTERBANK_FOREX_MIOIS = 9;
            public const int tagVALBERA_DEBT_SCRIP_INFO = 10;
            public const int tagVALBERA_FAO_SCRIP_INFODerivatives = 11;
            public const int tagVALBERA_SPOT_SCRIP_INFOSpot = 12;
            public const int tagVALBERA_WDM_SCRIP_INFOWholesale = 13;
        }
        public static class enumBCastInfo
        {
            public const int eBCASTINFO_FIXED = 1;
            public const int eBCASTINFO_NONFIXED = 2;
            public const int eBCASTINFO_REFRESH = 3;
        }
        /// <summary>
        /// Control entry actions chosen 1 to 4 in name order.
        /// </summary>
        public static class enmControlType
        {
            public const int ADD_ENTRY = 1;
            public const int DELETE_AND_ADD_ENTRY = 2;
            public const int REMOVE_ENTRY = 3;
            public const int UPDATE_ENTRY = 4;
        }
        public static class eNODifferentSegment
        {
            public const int DERIVATIVES_MARKET = 1;
            public const int NEGOTIATION_DEBT_MARKET = 2;
            public const int PRIMARY_MARKET = 3;
            public const int SPOT_MARKET = 4;
            public const int WHOLESALE_MARKET = 5;
        }
        /// <summary>
        /// These are numbered in name order, not day order: CurrentDay is 1, FirstDay 3, SecondDay
        /// 5 and ThirdDay 7. Adding one to a day's value does not give the next day.
        /// </summary>
        public static class enumFileTypes
        {
            public const int CurrentDay = 1;
            public const int FifthDay = 2;
            public const int FirstDay = 3;
            public const int FourthDay = 4;
            public const int SecondDay = 5;
            public const int SixthDay = 6;
            public const int ThirdDay = 7;
        }
        public static class enmErrorType
        {
            public const short INTERNALERROR = 1;
        }
        /// <summary>
        /// The three 80000-range types are a window's VAS number plus 79999. For example, 80010 -
        /// 79999 = 11 and 80035 - 79999 = 36, the eVASMessageType numbers of the top gainers/losers
        /// and the advance/declines.
        /// </summary>
        public static class eVASCBMessageType
        {
            public const int MSG_VAS_ADVANCE_DECLINE_INFO_CNTRL_BCAST = 80035; // the advance/declines' VAS type as CMDITerminalApp.EQAnalysisAndReportCntrlBCast.cs subscribes it (36 + 79999)
            /// <summary>
            /// The 2 here and the 4 below are small chosen numbers outside the 80000 range the
            /// other three use.
            /// </summary>
            public const int MSG_VAS_EQ_MARKET_STATUS_PRICE_ANALYSIS_INFO_CNTRL_BCAST = 2;
            public const int MSG_VAS_FAO_TIME_INFO_BCAST = 80007; // the F&O bulk deals' VAS type (042's TERMINAL_USER_FAO_BLOCK_DEAL 8 + 79999, as CMDITerminalApp.IntraDayBDealAndEventTracker.cs maps them)
            public const int MSG_VAS_PRICECHART_INFO_CNTRL_BCAST = 4;
            public const int MSG_VAS_TICKER_PLANT_TIME_INFO_BCAST = 80000; // the intraday bulk deals' VAS type, as CMDITerminalApp.IntraDayBDealAndEventTracker.cs's eBSEEQIntradaydBDealCntrlBCastReq
            public const int MSG_VAS_TOP10_GAINERS_LOSERS_CNTRL_BCAST = 80010; // the delete's (CMDITerminalApp.EQAnalysisAndReportCntrlBCast.cs) and the resubscribe's (CMDITerminalApp.ExistingBroadCastsAndLoginVersion.cs) code for VAS type 11
        }
        public static class eProcessMsgFlags
        {
            public const int BROADCAST_MSG = 1;
        }
        /// <summary>
        /// BSE 3 and NSE 4 are segment ids. CASH, CON and INTERNATIONAL_FOREX all hold 1. The rest
        /// are chosen 5 to 9, with 2 and 8 unused.
        /// </summary>
        public static class eUserPrivileges
        {
            public const int INTERNATIONAL_FOREX = 1;
            public const int USER_PRIV_BSE = 3; // the segment and instrument pairs of the privileges: BSE equity 3|1, NSE equity 4|1
            public const int USER_PRIV_CASH = 1;
            public const int USER_PRIV_CON = 1;
            public const int USER_PRIV_INTL_FOREX = 5;
            public const int USER_PRIV_MCXSX = 6;
            public const int USER_PRIV_MCX_SX = 7;
            public const int USER_PRIV_NSE = 4;
            public const int USER_PRIV_WRNT = 9;
        }
        public static class eCONTROL_BCAST_TYPE
        {
            public const int AVAIL_CONT = 1;
            public const int FIXED_MD = 2;
            public const int MKT_WATCH = 3;
        }
        public static class enmSegment
        {
            /// <summary>
            /// ENM_FOREX_SPOT and ENM_TPCONTRIBUTORS_CDAX both hold 2, since one is an
            /// international forex type and the other a contributors' type.
            /// </summary>
            public const int ENM_FOREX_FWD = 1;
            public const int ENM_FOREX_SPOT = 2;
            public const int ENM_TPCONTRIBUTORS_CDAX = 2; // the contributors' instrument types (030's ENUM_TP_INSTRUMENT_TYPE): forward 2,
            public const int ENM_TPCONTRIBUTORS_SPOT = 1; // spot 1, cross currency 3, the second field of the FWD rate calculator's keys
            public const int ENM_TPCONTRIBUTORS_XCDAX = 3;
            public const int ENM_TULLETT_FOREX_FWD = 6;
        }
        // the event broadcasts' segments (CMDITerminalApp.CrossCurrencyMatrixIntraDayBDeal.cs): the feed's BSE, MCX-SX and NSE, as the windows' event requests carry them
        public static class eMessageSegmentType
        {
            public const int BSE_SEGMENT_ID = 3;
            public const int MCXSX_SEGMENT_ID = 34;
            public const int NSE_SEGMENT_ID = 4;
        }
        /// <summary>
        /// CURRENCY and EQ are both 1, so they differ only by name.
        /// </summary>
        public static class eControlBCastMsgInstrumentType
        {
            public const int CNTRL_INSTRUMENT_TYPE_CURRENCY = 1;
            public const int CNTRL_INSTRUMENT_TYPE_EQ = 1; // the feed's equity instrument, as CMDITerminalApp.IntraDayBDealAndEventTracker.cs's BSE add sends it
        }
        /// <summary>
        /// Tullett codes and instrument types are chosen 1 to 9 in name order.
        /// m_enumTulletInstrument near the end numbers Tullett's instrument types as its part does.
        /// </summary>
        public static class enumTullett
        {
            public const int INFOFEED_BOND_TL = 1;
            public const int INFOFEED_FXOPTION_TL = 2;
            public const int INFOFEED_MM_TL = 3;
            public const int INFOFEED_TL = 4;
            public const int INSTRUMENTTYPE_BOND = 5;
            public const int INSTRUMENTTYPE_FOREX = 6;
            public const int INSTRUMENTTYPE_FORWARD = 7;
            public const int INSTRUMENTTYPE_FXOPTION = 8;
            public const int INSTRUMENTTYPE_MM = 9;
        }
        public static class eTulletDataType
        {
            public const int VALBERA_TULLET_CONTRIBUTOR_OTC_BOND = 1;
            public const int VALBERA_TULLET_CONTRIBUTOR_OTC_CALL = 2;
            public const int VALBERA_TULLET_CONTRIBUTOR_OTC_FOREX_OPTION = 3;
            public const int VALBERA_TULLET_CONTRIBUTOR_OTC_FORWARD = 4;
            public const int VALBERA_TULLET_CONTRIBUTOR_OTC_MM = 5;
            public const int VALBERA_TULLET_CONTRIBUTOR_OTC_ON = 6;
            public const int VALBERA_TULLET_CONTRIBUTOR_OTC_SPOT = 7;
            public const int VALBERA_TULLET_INDICATIVE_CONTRIBUTOR_OTC_BOND = 8;
            public const int VALBERA_TULLET_INDICATIVE_CONTRIBUTOR_OTC_FOREX_OPTION = 9;
        }
        /// <summary>
        /// EXCHANGE_INDEX is 903, one of the 9xx labels, while INDEX is 2.
        /// </summary>
        public static class eIndexType
        {
            public const int EXCHANGE_INDEX = 903;
            public const int INDEX = 2;
        }
        public static class eFieldIndexForAddBCast
        {
            public const int EXCHANGE_SYM_FOR_ADD_BCAST_MSG = 1;
            public const int EXCHANGE_SYM_FOR_ADD_NORMAL_BCAST_MSG = 2;
            public const int FTCODE_OF_ADD_BCAST_MSG = 3;
            public const int FTCODE_OF_ADD_NORMAL_BCAST_MSG = 4;
        }
        public static class eERROR_TYPE
        {
            public const short DEBUG_LOG = 1;
        }
        /// <summary>
        /// CBLO and RBINDSOM come from TickerPlant_CCIL's InfoFeedCCILMsgCode. The rest are chosen
        /// in name order, with the places of 2 and 8 left to those two.
        /// </summary>
        public static class enumCCIL
        {
            public const int INFOFEED_CALLSUITE_TL = 1;
            public const int INFOFEED_CBLO_TL = (int)TickerPlant_CCIL.CCCILConstants.InfoFeedCCILMsgCode.INFOFEED_CCIL_CBLO_TOUCHLINE_MSG_CODE;
            public const int INFOFEED_CROMS_NOMD_TL = 3;
            public const int INFOFEED_RBINDSCALLMONEY_NOMD_TL = 4;
            public const int INFOFEED_RBINDSCALLMONEY_TL = 5;
            public const int INFOFEED_RBINDSFOREX_TL = 6;
            public const int INFOFEED_RBINDSOM_NDSOM_NOMD_TL = 7;
            public const int INFOFEED_RBINDSOM_TL = (int)TickerPlant_CCIL.CCCILConstants.InfoFeedCCILMsgCode.INFOFEED_CCIL_RBINDSOM_TOUCHLINE_MSG_CODE; // the feed's codes (016)
            public const int INFOFEED_RBINDSREPO_TL = 9;
        }
        /// <summary>
        /// MCX-SX instrument labels in the order of TERMINAL_MCX_SX_ALERT_TYPE: derivatives 1,
        /// equity 2, F&amp;O 3, IRD 4.
        /// </summary>
        public static class enmInstrumentType_MCXSE
        {
            public const int MCXSE_DER_V = 1;
            public const int MCXSE_EQ = 2;
            public const int MCXSE_FAO = 3;
            public const int MCXSE_IRD = 4;
        }
        public static class enmExchangeCode
        {
            public const int ENM_INTL_FOREX = 1;
            public const int ENM_TPCONTRIBUTORS = 17; // the feed's contributors segment, the first field of the FWD rate calculator's keys
            public const int ENM_TULLETT = 3;
        }
        public static class eCommodityDifferentSegment
        {
            public const int DERIVATIVES_MARKET = 1;
            public const int SPOT_MARKET = 2;
        }
        public static class enmMessageCount
        {
            public const int LIFFE_RECORD_COUNT = 50; // the SMX request's batch (CMDITerminalApp.LIFFEFAOTouchlineSMXFAOBCast.cs): at most its array's 50 slots
            public const int SMX_RECORD_COUNT = 50; // tagInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq (SizeConst 50)
        }
        public static class enmInstrumentType_NMCE
        {
            public const int NMCE_COMMODITY_FAO = 1;
            public const int NMCE_COMMODITY_SPREAD = 2;
            public const int NMCE_FINANCIAL_FAO = 3;
            public const int NMCE_FINANCIAL_SPREAD = 4;
        }
        public static class eInfoFeedMsgType
        {
            public const int MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_REQ = 1;
            public const int MSG_INFOFEED_EQ_MARKET_PRICE_ANALYSIS_CNTRL_BCAST_REQ = 2;
        }
        public static class eBURSAMALAYSIA_DataType
        {
            public const int VALBERA_TP_CONTRIBUTOR_BURSAMALAYSIACommodityFUTURE = 1;
            public const int VALBERA_TP_CONTRIBUTOR_BURSAMALAYSIACommoditySPREAD = 2;
            public const int VALBERA_TP_CONTRIBUTOR_BURSAMALAYSIAFinInstrFUTURE = 3;
            public const int VALBERA_TP_CONTRIBUTOR_BURSAMALAYSIAFinInstrSPREAD = 4;
        }
        public static class enmMode
        {
            public const int OFFLINE = 1;
        }
        public static class eTP_TIME_EventIDs
        {
            public const int EVENT_ID_BSE_INTRA_DAY_BDEALS = 1;
            public const int EVENT_ID_NSE_INTRA_DAY_BDEALS = 2;
        }
        public static class eMessageCode
        {
            public const int MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_DEL_REQ = 10073; // the event requests' codes, as CMDITerminalApp.IntraDayBDealAndEventTracker.cs's event tracker sends them
            /// <summary>
            /// The add is 10072, and the delete above is this plus 1.
            /// enumInfoFeedVASMessageType.eEventCntrlBCastReq holds the same 10072.
            /// </summary>
            public const int MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_REQ = 10072;
        }
        public static class eMarketSegment
        {
            public const int NCX = 1;
        }
        // ICEX's segment (66) and its futures instrument type (1), as TickerPlant_ICEX keys them
        public static class eMARKET_SEGMENT
        {
            public const int FAO_SEGMENT = 1;
            public const int ICEX_SEGMENT = 66;
        }
        public static class eConnectApiType
        {
            public const int NSE_CM = 4; // NSE's segment (cash market), as the privileges take it: with SP_CASH (1) the NSE equity pair 4|1
            public const int NYMEX = 8;
        }
        public static class enumControlBCastType
        {
            public const int GETQUOTE_TYPE = 1;
            public const int MARKETWATCH_TYPE = 2;
            public const int MARKET_WATCH = 3;
            public const int TOUCHLINE = 4;
        }
        public static class enumConstants
        {
            public const int Common_Constants_For_Any_Rows = 50; // tagInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq (SizeConst 50)
            public const int TPTrlCstServStock_ReqCount = 50; // the CSE indices request's batch (CMDITerminalApp.CSEEQIndexAndNewsTicker.cs): at most that array's 50 slots
        }
        public static class enmTouchlineStatus
        {
            public const int TOUCH_LINE_SUBSCRIBE = 1;
        }
        /// <summary>
        /// EQ 1 and FAO 2 agree with enumNSE's INSTRUMENTTYPE_MARKETDATA 1 and INSTRUMENTTYPE_FAO
        /// 2. INDEX 3 is chosen.
        /// </summary>
        public static class enmInstrumentType_NSE
        {
            public const int NSE_EQ = 1;
            public const int NSE_FAO = 2;
            public const int NSE_INDEX = 3;
        }
        /// <summary>
        /// NCX delete and subscribe codes chosen 1 to 6 in name order.
        /// </summary>
        public static class eInfoFeedMsgCode
        {
            public const int FICN_MESSAGE_NCX_FAO_PROFILE_DELBCAST = 1;
            public const int FICN_MESSAGE_NCX_FAO_TOUCHLINE_DELBCAST = 2;
            public const int FICN_MESSAGE_NCX_IRD_PROFILE_DELBCAST = 3;
            public const int FICN_MESSAGE_NCX_IRD_PROFILE_SUBBCAST_REQ = 4;
            public const int FICN_MESSAGE_NCX_IRD_TOUCHLINE_DELBCAST = 5;
            public const int FICN_MESSAGE_NCX_IRD_TOUCHLINE_SUBBCAST_REQ = 6;
        }
        /// <summary>
        /// Contributor forex data kinds chosen 1 to 6 in name order.
        /// </summary>
        public static class eFxDataType
        {
            public const int VALBERA_TP_CONTRIBUTOR_INTERBANK_FOREX = 1;
            public const int VALBERA_TP_CONTRIBUTOR_INTERBANK_FOREX_CROSS = 2;
            public const int VALBERA_TP_CONTRIBUTOR_INTERBANK_FOREX_MIFOR = 3;
            public const int VALBERA_TP_CONTRIBUTOR_INTERBANK_FOREX_MIOIS = 4;
            public const int VALBERA_TP_CONTRIBUTOR_INTERBANK_FOREX_TDR = 5;
            public const int VALBERA_TP_CONTRIBUTOR_INTERBANK_FWD_OUTRIGHT = 6;
        }
        public static class eControlBroadCastTypeOnChangeConnectionType
        {
            public const int NSE_NSX_ADDFIXED_BCAST = 1;
            public const int NSE_NSX_ADD_NON_FIXED_BCAST = 2;
        }
        /// <summary>
        /// Inside eCommon, the bare name TRUE means this 5, not the class's TRUE from CConstants.
        /// Code elsewhere in the class gets CConstants.TRUE unless it writes eCommon.TRUE.
        /// </summary>
        public static class eCommon
        {
            public const int BROADCAST_PER_SEC = 1;
            public const int DATA_AVBL = 2;
            public const int DATA_NOT_AVBL = 3;
            public const int NSE_BROADCAST_SLEEP_TIME = 4;
            public const int TRUE = 5;
        }
        public static class eBCastReqType
        {
            public const int ADD_SCRIP = 1;
            public const int DELETE_SCRIP = 2;
            public const int TRANSITION_FIXED_TO_NON_FIXED = 3;
        }
        /// <summary>
        /// USE codes are chosen 1 to 5 in name order. enumBSEINX below has the same five names with
        /// the same numbers.
        /// </summary>
        public static class enumUSE
        {
            public const int FAO_INFOFEED_OPENINTEREST = 1;
            public const int FAO_LAYOUT_ADDITIONAL_INFO = 2;
            public const int INFOFEED_NOMD_TL = 3;
            public const int INFOFEED_TL = 4;
            public const int INSTRUMENTTYPE_CURRENCY = 5;
        }
        /// <summary>
        /// Contributors' codes chosen 1 to 5 in name order.
        /// </summary>
        public static class enumTPContributors
        {
            public const int INFOFEED_MARKETWIDE_LIMIT = 1;
            public const int INFOFEED_TL = 2;
            public const int LAYOUT_ADDITIONAL_INFO = 3;
            public const int LAYOUT_INDEXADDITIONALINFO = 4;
            public const int LME_Additional_Info_Layout = 5;
        }
        public static class enumNSECOM
        {
            public const int FAO_INFOFEED_OPENINTEREST = 1;
            public const int FAO_LAYOUT_ADDITIONAL_INFO = 2;
            public const int INFOFEED_NSECOM_TL = 3;
            public const int INFOFEED_TL_FAO = 4;
            public const int INSTRUMENTTYPE_FAO = 5;
        }
        public static class enumLIFFE
        {
            public const int INFOFEED_TL = 1;
            public const int INSTRUMENTTYPE_FUTURES = 2;
            public const int INSTRUMENTTYPE_INDEX = 3;
            public const int INSTRUMENTTYPE_OPTIONS = 4;
            public const int LAYOUT_ADDITIONAL_INFO = 5;
        }
        public static class enumBSEINX
        {
            public const int FAO_INFOFEED_OPENINTEREST = 1;
            public const int FAO_LAYOUT_ADDITIONAL_INFO = 2;
            public const int INFOFEED_NOMD_TL = 3;
            public const int INFOFEED_TL = 4;
            public const int INSTRUMENTTYPE_CURRENCY = 5;
        }
        public static class enumBSECOM
        {
            public const int FAO_INFOFEED_NOMD_TL = 1;
            public const int FAO_INFOFEED_OPENINTEREST = 2;
            public const int FAO_INFOFEED_TL = 3;
            public const int FAO_LAYOUT_ADDITIONAL_INFO = 4;
            public const int INSTRUMENTTYPE_FAO = 5;
        }
        public static class enumBFX
        {
            public const int FAO_INFOFEED_LAYOUT_ADDITIONAL_INFO = 1;
            public const int INFOFEED_FAO_NOMD_TL = 2;
            public const int INFOFEED_FAO_TL = 3;
            public const int INFOFEED_INSTRUMENTMASTERINFO = 4;
            public const int LAYOUT_INDEXADDITIONALINFO = 5;
        }
        // the contributors' instrument types (030's ENUM_TP_INSTRUMENT_TYPE), as the Forex Quote's keys carry them
        public static class eMIOIS_FOREX_FORWARD_SEGMENTS
        {
            public const int MIOIS_FOREX_SEGMENT_CROSSCURRENCY_SPOT_QUOTE = (int)TickerPlant_TPContributors.ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_CROSS_CURRENCY;
            public const int MIOIS_FOREX_SEGMENT_FORWARD_QUOTE = (int)TickerPlant_TPContributors.ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_FWD;
            public const int MIOIS_FOREX_SEGMENT_MIFOR_QUOTE = (int)TickerPlant_TPContributors.ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_MIFOR;
            public const int MIOIS_FOREX_SEGMENT_MIOIS_QUOTE = (int)TickerPlant_TPContributors.ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_MIOIS;
            public const int MIOIS_FOREX_SEGMENT_SPOT_QUOTE = (int)TickerPlant_TPContributors.ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_SPOT;
        }
        /// <summary>
        /// MCX-SX segments chosen 1 to 4 in name order.
        /// </summary>
        public static class eMCXSXDifferentSegment
        {
            public const int MCX_SX_CURRENCY = 1;
            public const int MCX_SX_DER = 2;
            public const int MCX_SX_EQ = 3;
            public const int MCX_SX_FO = 4;
        }
        public static class enumVasMessageType
        {
            public const int eBSEEQIntradaydBDealCntrlBCastReq = 80000; // an event's VAS type as the feed takes it (CMDITerminalApp.IntraDayBDealAndEventTracker.cs: 042's VAS type + 79999; EQ block deal 1)
            /// <summary>
            /// The 2 is a chosen label. The 80000 above equals
            /// eVASCBMessageType.MSG_VAS_TICKER_PLANT_TIME_INFO_BCAST.
            /// </summary>
            public const int eEventCntrlBCastReq = 2;
        }
        public static class enumEventType
        {
            public const int eBSEEQInDayBDeal_Event = 1;
            public const int eMCXSXEQInDayBDeal_Event = 2;
        }
        public static class enumECOIND
        {
            public const int INSTRUMENTTYPE_INDIA = 1;
            public const int INSTRUMENTTYPE_WORLD = 2;
            public const int LAYOUT_ECON_INDIA_DAY = 3;
            public const int LAYOUT_ECON_WORLD_DAY = 4;
        }
        public static class enumCSE
        {
            public const int INFOFEED_ADDITIONALINFO_INDICES = 1;
            public const int INFOFEED_SCRIPINDEX = 2;
            public const int INSTRUMENTTYPE_MARKETDATA = 3;
            public const int LAYOUT_BROADCASTINFO = 4;
        }
        public static class enmObjectBLLMDInstances
        {
            public const int ACTIVE = 1;
            public const int NOT_ACTIVE = 2;
        }
        public static class enmInstrumentType_NCX
        {
            public const int NCX_FAO = 1;
            public const int NCX_IRD = 2;
        }
        public static class enmInstrumentType_DGCX
        {
            public const int DGCX_FAO = 1;
            public const int DGCX_FNO = 2;
        }
        public static class enmInstrumentType_CBOT
        {
            public const int CBOT_COMMODITY = 1;
            public const int CBOT_FAO = 2;
        }
        public static class enmInstrumentType_BSE
        {
            public const int BSE_EQ = 1;
            public const int BSE_INDEX = 2;
        }
        public static class eVASMessageType
        {
            public const int MSG_VAS_ADVANCE_DECLINE_INFO_BCAST = 36; // the window's VAS type (042's TERMINAL_USER_ADVANCE_DECLINES_MSG_CODE), as CMDITerminalApp.EQAnalysisAndReportCntrlBCast.cs maps it
            /// <summary>
            /// The 2 and 3 are chosen. Only the 36 and 11 carry the feed's numbers.
            /// </summary>
            public const int MSG_VAS_EQ_AVERAGE_LAST52WEEK_PLAIN = 2;
            public const int MSG_VAS_EQ_MARKET_STATUS_INFO = 3;
            public const int MSG_VAS_TOP10_GAINERS_LOSERS = 11; // 042's TERMINAL_USER_EQ_TOP_GAINERS_MSG_CODE, as CMDITerminalApp.EQAnalysisAndReportCntrlBCast.cs and CMDITerminalApp.ExistingBroadCastsAndLoginVersion.cs map it
        }
        public static class eQueryType
        {
            public const int FixedQuery = 1;
            public const int UpdateQuery = 2;
        }
        public static class eMarketType
        {
            public const int MT_FAO = 1;
            public const int MT_IRD = 2;
        }
        public static class eMESSAGE_CODES
        {
            public const int CONTROL_BCAST_ICEX_FAO_MD_DEL_REQ = 1;
            public const int CONTROL_BCAST_ICEX_SPOT_MD_REQ = 2;
        }
        public static class eLength
        {
            public const int EXCHANGE_SYMBOL = 1;
        }
        public static class enumSMX
        {
            public const int INFOFEED_NOMD_TL = 1;
            public const int INFOFEED_TL = 2;
            public const int SMX_FAO_ADDITIONALINFO = 3;
        }
        public static class enumPrivilegeInstrumentType
        {
            public const int INSTRUMENTTYPE_EQ = 1;
            public const int INSTRUMENTTYPE_FOREXSPOT = 2;
            public const int INSTRUMENTTYPE_MCXSXEQ = 3;
        }
        public static class enumNYMEX
        {
            public const int FAO_LAYOUT_ADDITIONAL_INFO = 1;
            public const int INFOFEED_NOMD_TL = 2;
            public const int INFOFEED_TL = TickerPlant_Common.CCommonTagConstants.TERMINAL_MSG_CODE_NYMEX_FAO; // the feed's touchline code
        }
        public static class enumLME
        {
            public const int INFOFEED_NOMD_TL = (int)TickerPlant_LME.CLMEConstants.InfoFeedLMEMsgCode.INFOFEED_LME_NOMD_TOUCHLINE_MSG_CODE; // the feed's codes (027)
            public const int INFOFEED_TL = (int)TickerPlant_LME.CLMEConstants.InfoFeedLMEMsgCode.INFOFEED_LME_TOUCHLINE_MSG_CODE;
            /// <summary>
            /// The 3 is chosen, next to the two feed codes that come from CLMEConstants.
            /// </summary>
            public const int LAYOUT_ADDITIONAL_INFO = 3;
        }
        public static class enumInfoFeedVASMessageType
        {
            public const int eEventCntrlBCastReq = 10072; // the event request's code (CMDITerminalApp.IntraDayBDealAndEventTracker.cs's event tracker)
            public const int eTullettFOREXSpotDelBCastReq = 2;
        }
        public static class enumICEX
        {
            public const int FAO_LAYOUT_ADDITIONAL_INFO = 1;
            public const int INFOFEED_ICEX_NOMD_TL = 2;
            public const int INFOFEED_ICEX_TL = 3;
        }
        public static class enumGlobal
        {
            public const int ADMINCLIENT_MESSAGE = 1;
            public const int INFOFEED_USER_LOGONRESPONSE = 2;
            public const int LBS_USER_LOGONRESPONSE = 3;
        }
        public static class enumGBOT
        {
            public const int FAO_INFOFEED_LAYOUT_ADDITIONAL_INFO = 1;
            public const int INFOFEED_FAO_NOMD_TL = 2;
            public const int INFOFEED_FAO_TL = 3;
        }
        public static class enumFieldWidths
        {
            public const int WIDTH_SEG_INDX_SYMBOL = 1;
        }
        public static class enumDCE
        {
            public const int DCE_FAO_ADDITIONALINFO = 1;
            public const int INFOFEED_NOMD_TL = 2;
            public const int INFOFEED_TL = 3;
        }
        public static class enumCOMEX
        {
            public const int FAO_LAYOUT_ADDITIONAL_INFO = 1;
            public const int INFOFEED_NOMD_TL = 2;
            public const int INFOFEED_TL = TickerPlant_COMEX.CCOMEXConstants.INFOFEED_COMEX_TOUCHLINE_MSG_CODE; // the feed's touchline code
        }
        /// <summary>
        /// These are ints. constTRUE and constFALSE hold the same 1 and 0 as shorts.
        /// </summary>
        public static class enumBool
        {
            public const int FALSE = 0;
            public const int TRUE = 1;
        }
        public static class enmMessageTypes
        {
            public const int COMPLETE_SNAPSHOT = 1;
            public const int SMX_FAO_TOUCHLINE_CNTRL_BCAST_DELETE_REQ = 2;
            public const int SMX_FAO_TOUCHLINE_CNTRL_BCAST_REQ = 3;
        }
        public static class enmInstrumentTypesValue
        {
            public const int FUTURES = 1;
        }
        public static class eUserPrivilegeType
        {
            public const int SP_CASH = 1;
            public const int TOUCHLINE = 2;
        }
        public static class eSgxDataType
        {
            public const int VALBERA_TP_CONTRIBUTOR_SGXFAO = 1;
        }
        public static class eNCXDifferentSegment
        {
            public const int NCX_COMM_FO_MARKET = 1;
            public const int NCX_FO_MARKET = 2;
        }
        public static class eMARKET_TYPE
        {
            public const int FAO_SEGMENT = 1;
        }
        public static class eLogSeverity
        {
            public const short ERROR = 1;
        }
        public static class eLMEDifferentSegment
        {
            public const int LME_METAL = 1;
            public const int LME_PLASTIC = 2;
            public const int LME_STEEL = 3;
        }
        public static class eInsuranceDifferentSegment
        {
            public const int VALBERA_TP_CONTRIBUTOR_INSURANCE = 1;
        }
        public static class eGenericFeedDataType
        {
            public const int GENERIC_FEED_CMDTY = 1;
            public const int GENERIC_FEED_MONEY_MARKETS = 2;
            public const int GENERIC_FEED_RBI_REF_RATE = 3;
        }
        /// <summary>
        /// A char, not a string, so it fits the char overloads such as String.Split(char), which
        /// splits "3|1" into "3" and "1".
        /// </summary>
        public static class eDELIMITERS
        {
            public const char PIPE_DELIMITER = '|';
        }
        public static class eConnectApiEqOption
        {
            public const int CONNECT_API_EQ = 1;
        }
        public static class enumTullettFOREXSpotKeyString
        {
            public const int KEYSTR_BTSYMBOL = 1;
            public const int KEYSTR_NTULLETTMSGCODE = 2;
        }
        public static class enumNSEL
        {
            public const int INFOFEED_NOMD_TL = 1;
            public const int INFOFEED_TL = 2;
        }
        public static class enumMarketType
        {
            public const int eNORMAL = 1;
        }
        public static class enumMONEYMARKETS
        {
            public const int INFOFEED_TL = 1;
            public const int INSTRUMENTTYPE_MONEYMARKETS = 2;
        }
        public static class enumInfoFeedMessageCodes
        {
            public const int MESSAGE_CODE_CSEEQ_INDICES_PROFIEL_DELETE_REQ = 1;
            public const int MESSAGE_CODE_CSEEQ_INDICES_PROFIEL_REQ = 2;
        }
        public static class enumICE
        {
            public const int INFOFEED_ADDITIONALINFORMATION = 1;
            public const int INFOFEED_TL = 2;
        }
        public static class enumFIMMDA
        {
            public const int INFOFEED_TL = 1;
            public const int INSTRUMENTTYPE_FIMMDA = 2;
        }
        public static class enumFBIL
        {
            public const int INFOFEED_TL = 1;
            public const int INSTRUMENTTYPE_BENCHMARKINDEX = 2;
        }
        public static class enumControlBroadcastType
        {
            public const int CTRL_BCAST_DATA_MARKET_WATCH = 1;
        }
        public static class enumCME
        {
            public const int INFOFEED_CME_ADDINFO = 1;
            public const int INFOFEED_TL = 2;
        }
        public static class enumCBOT
        {
            public const int INFOFEED_CBOT_ADDINFO = 1;
            public const int INFOFEED_TL = 2;
        }
        public static class enumBURSAMALAYSIA
        {
            public const int INFOFEED_TL = 1;
            public const int INFOFEED_WHOLESALE_ADDINFO = 2;
        }
        public static class enumBCastRequestType
        {
            public const int BCAST_START = 1;
        }
        public static class enmUpdateFrequency
        {
            public const short DISPLAY_IMMEDIATE = 1;
        }
        public static class enmMessageCode
        {
            public const int LIFFE_FAO_TOUCHLINE_CNTRL_BCAST_DELETE_REQ = 1;
            public const int LIFFE_FAO_TOUCHLINE_CNTRL_BCAST_REQ = 2;
        }
        public static class enmMarketTypeCode
        {
            public const int NCDEX_MARKET_TYPE_N = 1;
        }
        public static class enmInstrumentType_USE
        {
            public const int USE_FAO = 1;
        }
        public static class enmInstrumentType_TPContributorsFOREX
        {
            public const int TP_CONTRIBUTORS_FOREX_SPOT = 1;
        }
        public static class enmInstrumentType_SMX
        {
            public const int SMX_FAO = 1;
        }
        public static class enmInstrumentType_NYMEX
        {
            public const int NYMEX_FAO = 1;
        }
        public static class enmInstrumentType_NCDEX
        {
            public const int NCDEX_FAO = 1;
        }
        public static class enmInstrumentType_MCX
        {
            public const int MCX_FAO = 1;
        }
        public static class enmInstrumentType_LME
        {
            public const int LME_METALS = 1;
        }
        public static class enmInstrumentType_LIFFE
        {
            public const int LIFFE_FAO = 1;
        }
        public static class enmInstrumentType_IntlFOREX
        {
            public const int INTL_FOREX_SPOT = 1;
        }
        public static class enmInstrumentType_GBOT
        {
            public const int GBOT_FAO = 1;
        }
        public static class enmInstrumentType_DCE
        {
            public const int DCE_COMMODITY_FAO = 1;
        }
        public static class enmInstrumentType_COMEX
        {
            public const int COMEX_METAL_FAO = 1;
        }
        public static class enmInstrumentType_BFX
        {
            public const int BFX_FAO = 1;
        }
        public static class enmControlStatus
        {
            public const int INACTIVE = 1;
        }
        public static class enmConnectionStatus
        {
            public const int OPEN = 1;
        }
        public static class eTouchlineDetailRepType
        {
            public const int NYMEXFAO_ADD_SCRIP_CNTRL_BCAST_REQUEST = 1;
            public const int NYMEXFAO_DELETE_SCRIP_NORMAL_BCAST_REQUEST = 2;
        }
        public static class eScripLevelDefaultValues
        {
            public const int SERIES_LENGTH = 1;
            public const int SYMBOL_LENGTH = 2;
        }
        public static class eSMXDataType
        {
            public const int VALBERA_SMX_CONTRIBUTOR_FAO = 1;
        }
        public static class eRecordWiseColumns
        {
            public const int RW_TOUCHLINE = 1;
        }
        public static class eREQUEST_ACTION_TYPE
        {
            public const int ADD = 1;
        }
        public static class eOtherValues
        {
            public const int OFFSET_ZERO = 1;
        }
        public static class eOtherConstants
        {
            public const int MAX_ADD_DELETE_SCRIP_PER_CNTRL_BCAST_REQ = 50; // tagInfoFeedNYMEXFAOCntrlBCastReqMsg.NYMEXFAOProfileReq (SizeConst 50)
        }
        public static class eMMIDataType
        {
            public const int VALBERA_MMI_CONTRIBUTOR_MONEY_MARKET = 1;
        }
        public static class eMCXSXEQDifferentSegment
        {
            public const int MCX_SXEQ_INDICES = 1;
            public const int MCX_SXEQ_MARKET = 2;
        }
        public static class eLiffeDataType
        {
            public const int Liffe_FAO = 1;
        }
        public static class eIntelFxDataType
        {
            public const int VALBERA_INTL_FOREXFWD = 1;
            public const int VALBERA_INTL_FOREXSPOT = 2;
        }
        public static class eINTL_FOREX_FORWARD_SEGMENTS
        {
            public const int INTL_FOREX_SEGMENT_FORWARD_QUOTE = 1;
            public const int INTL_FOREX_SEGMENT_SPOT_QUOTE = 2;
        }
        // the feed's international forex (12) and contributors' (17) segments, as the Forex Quote's keys carry them
        public static class eFOREX_SEGMENTS
        {
            public const int INTL_FOREX_SEGMENT = 12;
            public const int MIOIS_FOREX_SEGMENT = 17;
        }
        public static class eExchangeSegmentID
        {
            public const int NEWSTPCD = 1;
            public const int NEWSTW = 2;
        }
        public static class eECOIndSegmentWise
        {
            public const int VALBERA_TP_CONTRIBUTOR_ECO_INDIA = 1;
            public const int VALBERA_TP_CONTRIBUTOR_ECO_WORLD = 2;
        }
        public static class eDGCXDataType
        {
            public const int VALBERA_DGCX_CONTRIBUTOR_FAO = 1;
        }
        public static class eDCEDataType
        {
            public const int DALIAN_DCE_FAO = 1;
        }
        public static class eControlBCastType
        {
            public const int CT_BROKER = 1;
        }
        public static class eCommCliToMessageMap
        {
            public const int COMMCLI_REQUEST_MSG = 1;
        }
        public static class eCOMM_INTERFACE_MESSAGE_TYPE
        {
            public const int CLIENT_INTERFACE_CONTROL_BCAST_REQ = 1;
        }
        public static class eCMEDataType
        {
            public const int VALBERA_TP_CONTRIBUTOR_CMEFUTURE = 1;
            public const int VALBERA_TP_CONTRIBUTOR_IRDFUTURE = 2;
        }
        public static class eCBOTDataType
        {
            public const int VALBERA_TP_CONTRIBUTOR_CBOTCOMMODITY = 1;
            public const int VALBERA_TP_CONTRIBUTOR_CBOTFXIDX = 2;
        }
        public static class eBoolean
        {
            public const int eTRUE = 1;
        }
        public static class enumSMXInstrumentType
        {
            public const int INST_ID_USD = 1;
        }
        public static class enumSGX
        {
            public const int INFOFEED_TL = 1;
        }
        public static class enumPRECIOUSMETAL
        {
            public const int INFOFEED_TL = 1;
        }
        public static class enumNorviNor
        {
            public const int INFOFEED_NORVINORFILE = 1;
        }
        public static class enumNMCE
        {
            public const int INFOFEED_TL = 1;
        }
        public static class enumLorvaDexMessageCode
        {
            public const int MESSAGECODE_NCDEX_OPEN_INTEREST = 1;
        }
        public static class enumINTL_FOREX
        {
            public const int INFOFEED_TL = 1;
        }
        public static class enumGeneralFeed
        {
            public const int INFOFEED_TL = 1;
        }
        public static class enumGBOTInstrumentType
        {
            public const int INST_ID_USD = 1;
        }
        public static class enumExchangeId
        {
            public const int eUIMF = 1;
        }
        public static class enumDowJonesNews
        {
            public const int INFOFEED_DJNEWSFILE = 1;
        }
        public static class enumBSECX
        {
            public const int INFOFEED_TL = 1;
        }
        public static class enumBFXInstrumentType
        {
            public const int INST_ID_USD = 1;
        }
        public static class enmResult
        {
            public const int SUCCESS = 0;
        }
        public static class eTouchlineMsgCode
        {
            public const int NSE_NSX_EQ_MASTER_TOUCHLINE_DETAIL_REP = 1;
        }
        public static class eTP_TIMEEventIDs_MCX_SX
        {
            public const int EVENT_ID_MCXSX_CONTRIBUTOR_TIME_INFO = 1;
        }
        public static class eNSEL_Spot
        {
            public const int NSEL_Spot = 1;
        }
        public static class eMarketMsgId
        {
            public const int CLEAR_COMM_CLI_MARKET_WATCH_MSG_ID = 1;
        }
        public static class eMCXSXDERDifferentSegment
        {
            public const int MCX_SXDER_MARKET = 1;
        }
        public static class eLiffeDifferentSegment
        {
            public const int VALBERA_LIFFE_MARKET = 912;
        }
        public static class eIntelFxDifferentSegment
        {
            public const int VALBERA_INTL_FOREX = 909;
        }
        public static class eInfoFeedBroadCastType
        {
            public const int BROADCAST_COMM_CLI_INTERFACE = 1;
        }
        public static class eGenericFeedDifferentSegment
        {
            public const int GENERIC_FEED_SEGMENT = 911;
        }
        public static class eFxDifferentSegment
        {
            public const int VALBERA_TP_CONTRIBUTOR_OTC_FXIDX = 910;
        }
        public static class eFIMMDADataType
        {
            public const int CONTRIBUTOR_BENCHMARKIDX = 1;
        }
        public static class eEQDifferentSegment
        {
            public const int BSEEQ_MARKET = 1;
        }
        public static class eEQDataType
        {
            public const int BSEEQ_PICTURE_MARKET = 1;
        }
        public static class eDownLoadType
        {
            public const int INCREMENTAL = 3; // 3: the download type that consults the masters' times (FindIncrementalOrFull), as the download methods test it
        }
        public static class eControlBCastActionType
        {
            public const int MSG_ADD_CNTRL_BROADCAST = 1;
        }
        public static class eChartToolbarMsgType
        {
            public const int CHART_SAVE_CHART_SETTING_TOOLBAR_CLICK = 1;
        }
        public static class eCMEDifferentSegment
        {
            public const int VALBERA_CME_MARKET = 906;
        }
        public static class eBURSAMALAYSIA_DifferentSegment
        {
            public const int VALBERA_BURSAMALAYSIA_MARKET = 907;
        }
        public static class eBCXDataType
        {
            public const int BCX_FAO = 1;
        }
        public static class enuERRORLOGLEVEL
        {
            public const short INFORMATION = 1;
        }
        public static class enuExchange
        {
            public const int BSE = 3;
            public const int MCX_SX = 34;
            public const int NSE = 4;
        }
        /// <summary>
        /// Segment kinds chosen in name order: Cash 1, Currency 2, Equity 3, Fno 4. enuExchange
        /// above gives the exchanges their feed segment ids (BSE 3, MCX_SX 34, NSE 4).
        /// </summary>
        public static class enuSegment
        {
            public const int Cash = 1;
            public const int Currency = 2;
            public const int Equity = 3;
            public const int Fno = 4;
        }
        public static class enuErrorCodes
        {
            public const int FAILURE = -1;
            public const int SUCCESS = 0;
        }
        public static class tagValues
        {
            public const int MARKET_WATCH_ARRANGEMENT_BCAST = 1;
            public const int MARKET_WATCH_TIME_UPDATE_TO_REPLAY_MESSAGE = 2;
            public const int MESSAGE_BY_APP = 3;
            public const int MSG_FROM_TS_CLIENT = 4;
            public const int MW_LAST_SCRIP = 5;
        }
        public static class teControlCodeDataBCast
        {
            public const int CONTROL_DATABCAST_TYPE_FIXED_CATEGORY = 1;
            public const int CONTROL_DATABCAST_TYPE_INCREMENT_PRIORITY = 2;
            public const int CONTROL_DATABCAST_TYPE_NON_FIXED_CATEGORY = 3;
        }
        public static class tagErrorCode
        {
            public const short CLR_GENERAL_EXCEPTION = 1;
        }
        public static class enuPrivileges
        {
            /// <summary>
            /// This is the same 0 as ENUM_SUBSCRIBEUNSUBSCRIBE_STATUS.SUBSCRIBE_OFF.
            /// </summary>
            public const int NOT_ALLOWED = 0;
        }
        public static class enuMode
        {
            public const int GLOBAL = 1;
        }
        public static class tagSegments
        {
            public const int E_TP_CONTRIBUTOR_FOREX = 17; // TickerPlant_TPContributors' segment
        }
        public static class e_ControlMessageCode
        {
            public const int CONTROL_ADD = 1;
            public const int CONTROL_DELETE = 2;
            public const int CONTROL_PROFILE_DEL = 3;
        }
        public static class tagControlBcastMsgType
        {
            public const int INFO_TPCONTRIB_FOREX_MIOIS_DEL_CNTRLBCAST_REQ = 1;
            public const int INFO_TPCONTRIB_FOREX_TDRPROFILE_CNTRLBCAST_REQ = 2;
            public const int INFO_TPCONTRIB_FOREX_TDRTOUCHLINE_DEL_UPD_CNTRLBCAST = 3;
            public const int INFO_TPCONTRIB_FOREX_TDR_DEL_CNTRLBCAST_REQ = 4;
        }
        public static class e_Segment
        {
            public const int NSE = 4;
            public const int NSEFAO = 4; // NSE F&O comes on the NSE segment (CMDITerminalApp.NSEFAODelSpreadTouchline.cs's request and expiry check)
        }
        public static class enuSave
        {
            public const int No = 0;
            public const int Yes = 1;
        }
        public static class teInstrumentType
        {
            public const int INSTRUMENT_TYPE_CBLO = 1;
        }
        public static class tagTickerPlantMsgType
        {
            public const int MSG_CODE_SCRIP_TOUCHLINE = 1;
        }
        public static class tagMessageSegmentType
        {
            public const int TP_TPNEWS = 11; // the ticker news wire, as the market watch's news request (CMDITerminalApp.WindowMenuAndAppSettings.cs) and 010's eTP_NEWSWIRE
        }
        public static class tagMessageInstrumentType
        {
            public const int TP_NEWSMSG_TYPE = 1;
        }
        public static class enuOptionTypes
        {
            public const int NONE = 1;
        }
        public static class e_PrivelegeType
        {
            public const int PRIVILEGES_REALTIME = 1;
        }
        public static class e_MessageCode
        {
            // the NSE F&O deletes: the feed's add codes of CMDITerminalApp.NSEFAOTouchlineCntrlBCast.cs (10012, the depth's 10306) + 1, as its other deletes (CMDITerminalApp.MCXSpotAndICEXSpotTouchline.cs, CMDITerminalApp.CCILRBINDSOMCntrlAndDelBCast.cs)
            public const int CONTROL_DEL_XRBCAST = 10013;
            public const int CONTROL_DEL_XRBCAST_MDTCNCL = 10307;
        }
        public static class tagNorviNorMsgType
        {
            public const int TP_NEWS_DWLD_MSG_TYPE = 1;
        }
        public static class tagNorviNorMsgCode
        {
            public const int TP_NEWS = 1;
        }
        public static class gInfoFeedTouchlineMsgCode
        {
            public const int TP_INFO_FEED_TOUCHLINE = 1;
        }
        public static class enMCXSEMarketType
        {
            public const int Currency_Futures = 1;
        }
        public static class e_StartUpFlag
        {
            public const int FROM_MARKET_WATCH = 1;
        }
        public static class e_InstrumentType
        {
            public const int FUTURE_OPTION = TickerPlant_NSE.GLOBALDEFINES.FUT_OPT_INST_TYPE; // NSE F&O's 2, as its add (CMDITerminalApp.NSEFAOTouchlineCntrlBCast.cs) sends it
        }
        // Tullett's instrument types, as its part numbers them (CTullettConstants.InfoFeedTullettInstrumentTypes).
        public static class m_enumTulletInstrument
        {
            /// <summary>
            /// These are declared in number order, unlike the name-ordered holders elsewhere.
            /// m_enumMMInstrument and m_enumInstrument below hold their SPOT at 1, not at this
            /// SPOT's 2.
            /// </summary>
            public const int FORWARD = 1;
            public const int SPOT = 2;
            public const int MM = 3;
            public const int GOVTSEC = 4;
            public const int FXOPTIONS = 5;
        }
        public static class m_enumMMInstrument
        {
            public const int SPOT = 1;
        }
        public static class m_enumInstrument
        {
            public const int SPOT = 1;
        }
        // The segments the portfolio's symbol list (CMDITerminalApp.PortfolioRecordAndSymbolEvents.cs) switches on, as the portfolio's message header carries them:
        // the feed's segment ids (CCommonConstants.TerminalMessageSegment; money market 30 as TICKERPLANT_SEGMENT_MONEYMARKETS,
        // Tullett 41 as its stores key, ACE 60 as its part's segment).
        public static class m_nSegmentType
        {
            public const int FIMMDADATA_MFIELDS = 26;
            public const int GENERALFEED_MFIELDS = 47;
            public const int GIDATA_MFIELDS = 42;
            public const int INDUS_MFIELDS = 2;
            public const int MCX_SX_MFIELDS = 34;
            public const int MONEYMARKET_MFIELDS = 30;
            public const int RAESEGACE_MFIELDS = 60;
            public const int RAESEGNSEL_MFIELDS = 40;
            public const int TPCONTRIBUTORS_MFIELDS = 17;
            public const int TULLETTMARKETSFEED_MFIELDS = 41;
        }
        // ICE and CME instrument types, as 031's CTickerPlantSegmentIds.cs numbers them
        private const int ICEFutures = (int)ENUM_ICE_INSTRUMENTTYPE.FAO;
        private const int ICEFuturesCommodity = (int)ENUM_ICE_INSTRUMENTTYPE.COMMODITY;
        private const int ICEFuturesEurope = (int)ENUM_ICE_INSTRUMENTTYPE.EUROPE_FUTURE;
        private const int CMECurFAO = (int)ENUM_CME_INSTRUMENTTYPE.CURFAO;
        // the byte fields of CTickerPlantNSECOMFAOTouchline (038): symbol 11, option type 3, instrument 7, commodity specs 24
        private const int constMAXLENGTH_SYMBOL_MESSAGE = 11;
        private const int constMAXLENGTH_OPTIONTYPE_MESSAGE = 3;
        private const int constMAXLENGTH_INSTRUMENT_MESSAGE = 7;
        private const int constMAXLENGTH_COMMODITY_SPECS = 24;
        // the touchline message code (1), as the parts' MSG_CODE_TOUCHLINE
        private const int constMSG_CODE_TOUCHLINE_BROADCAST = 1;
        /// <summary>
        /// These are shorts fixed at 1 and 0, unlike the int TRUE and FALSE above, which are read
        /// from CConstants.
        /// </summary>
        private const short constTRUE = 1;
        private const short constFALSE = 0;
        // the market type byte of a touchline: the NSE segment id (4)
        private const byte constNSE_MARKET_TYPE = (byte)ENUM_TICKERPLANT_SEGMENT_ID.NSE;
        // the id the broadcast requests go out with, as CMDITerminalApp.MCXSEEQDelAndDEBTBCast.cs sends them (100)
        private const int c_TERMINAL_TO_BCAST_SERVER_MSGS = 100;
        public const string TERMINAL_NEWSTICKER_NAME = "NewsTickerApp.cs";
        /// <summary>
        /// This one is public, while the other WORKSPACE_XML_ATTRIBUTE_ names are private to this
        /// class.
        /// </summary>
        public const string WORKSPACE_XML_ATTRIBUTE_ALLOW_SIZE_COLUMN = "AllowSizeColumn";
        // The news sources the news-service reply names (CMDITerminalApp.m_nSource.EN_...), as Common's
        // CCommonConstants.ENM_NEWS_SOURCE_ID numbers them.
        public static class m_nSource
        {
            public const int EN_DOW_JONES = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_DOW_JONES;
            public const int EN_TP_CONTENTS = TickerPlant_Common.Constants.TP_CONTENTS;
            public const int EN_CMOTS_NEWS = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_CMOTS;
        }
        // The pieces' return codes (CMDITerminalApp.EnumErrorCodes): SUCCESS 0 as their other returns, and the
        // error code its name carries.
        public static class EnumErrorCodes
        {
            public const int SUCCESS = 0;
            public const int ERROR_CODE_2466 = 2466;
        }
    }
}
