using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Log flags the parts hand to CErrorLog.WriteLog as CConstants.X; WriteLog takes the flag
    /// to pick the log file, so these go to the application log (flag 1).
    /// </summary>
    public partial class CConstants
    {
        // The commodity windows of TickerPlant_UI (market turnover, spot prices): the segment ids of the commodity
        // exchanges (as CCommonConstants.TerminalMessageSegment gives them), the separator of a request's filter
        // pairs ("|", as every filter string writes it) and the true/false that IsUserPrivilegesAllowed returns.
        public const int SEGMENT_MCX = 2;
        public const int SEGMENT_NCDEX = 9;
        public const int SEGMENT_NMCE = 15;
        public const int SEGMENT_BSECOM = 69;
        public const char SPILT_STRG_FILTEER = '|';
        // The parity calculator (TickerPlant_UI): the small numbers it counts and compares with, the separator of
        // its saved gold and silver constants ("|" between the two, "-" between the values of one).
        public const int INT_MINUS_ONE = -1;
        public const int INT_ZERO = 0;
        public const int INT_ONE = 1;
        public const int INT_TWO = 2;
        public const int INT_THREE = 3;
        public const int INT_FOUR = 4;
        public const string PIPE = "|";
        public const string STR_HIPHEN = "-";
        // The query module's strategy manager (TickerPlant_QueryModule): what its tree filling returns, 0 when done, -1 on failure.
        public const int TERMINAL_NUMERIC_CONSTANT_ZERO = 0;
        public const int TERMINAL_NUMERIC_CONSTANT_NEGATIVE_ERROR_ONE = -1;
        // The commodity active contracts window (TickerPlant_UI): its request's "|field=value|" pairs (as every filter
        // string writes them), the instrument names of its rows (FUTCOM for MCX and NMCE, FUTURE for COMEX, CBOT and
        // DCE, as the scrip stores and the unusual-crashers window name them) and the feed instrument types of the keys
        // it builds (1 for futures; LME metal 1, plastic 2, steel 3, as ENUM_LME_INSTRUMENTTYPE of TickerPlant_UI).
        public const char TERMINAL_FIELD_TERMINATOR = '|';
        public const char TERMINAL_EQUALTO = '=';
        public const string TERMINAL_MCX_INSTRUMENT_FUTCOM_BUSINESS_NAME = "FUTCOM";
        public const string TERMINAL_NMCE_INSTRUMENT_FUTCOM_BUSINESS_NAME = "FUTCOM";
        public const string TERMINAL_COMEX_INSTRUMENT_FAO_BUSINESS_NAME = "FUTURE";
        public const string TERMINAL_CBOT_INSTRUMENT_FUTURE_BUSINESS_NAME = "FUTURE";
        public const string TERMINAL_DCE_INSTRUMENT_FAO_BUSINESS_NAME = "FUTURE";
        public const int TERMINAL_MCX_INSTRUMENT_TYPE_FUTCOM = 1;
        public const int ENUM_LORVADEX_FEED_INSTRTYPE_NCDEX_FUT = 1;
        public const int ENUM_LORVADEX_FEED_INSTRTYPE_IDX = 1;
        public const int ENUM_LORVADEX_FEED_INSTRTYPE_NMCE_FUTCOM = 1;
        public const int ENUM_LORVADEX_FEED_INSTRTYPE_CBOT_FUTURE = 1;
        public const int ENUM_LORVADEX_FEED_INSTRTYPE_ACE_FUT = 1;
        public const int ENUM_LORVADEX_FEED_INSTRTYPE_LME_METAL = 1;
        public const int ENUM_LORVADEX_FEED_INSTRTYPE_LME_PLASTIC = 2;
        public const int ENUM_LORVADEX_FEED_INSTRTYPE_LME_STEEL = 3;
        // The stock trend's (TickerPlant_UI) log flags: the UI log (flag 3), where the UI's windows log.
        public static class ERROR_LEVELS
        {
            public const short LEVEL_LOW = 3;
            public const short LEVEL_MEDIUM = 3;
        }
        public enum ENUM_BOOL
        {
            FALSE = 0,
            TRUE = 1
        }
        // The market turnover report's instrument (futures, 1 as CCommonConstants' commodity future) and report
        // types (its rows: commodity-wise 1, commodity-group-wise 2; no file gives them), and the export privilege
        // it checks (the export feature 19 and its Excel action 5, as WebServiceConstant.Privilege; the check stays).
        public enum ENUM_INSTRUMENT_TYPE_MCX { FO_TYPE = 1 }
        public enum ENUM_INSTRUMENT_TYPE_NCDEX { FO_TYPE = 1 }
        public enum ENUM_INSTRUMENT_TYPE_NMCE { FO_TYPE = 1 }
        public enum ENUM_INSTRUMENT_TYPE_BSECOM { FO_TYPE = 1 }
        public enum ENUM_REPORT_TYPE_MCX { COMMODITY_WISE_SUMMARY = 1, COMMODITY_GROUP_WISE_SUMMARY_SUMMARY = 2 }
        public enum ENUM_REPORT_TYPE_NCDEX { COMMODITY_WISE_SUMMARY = 1 }
        public enum ENUM_REPORT_TYPE_NMCE { COMMODITY_WISE_SUMMARY = 1 }
        public enum ENUM_REPORT_TYPE_BSECOM { COMMODITY_WISE_SUMMARY = 1 }
        public static class ENUM_PRIVILEGES_TYPE { public const int CPT_TYPE_ALLOW_CHANGE_WORKSPACE = 19; }
        public static class ENUM_ALLOW_CHANGE_WORKSPACE { public const int CAW_EXPORT_IN_EXCEL = 5; }

        public const Int16 LARGE_RECSIZE_ERRORLOG = 1;
        public const Int16 VERY_LARGE_RECSIZE_ERRORLOG = 1;
        public const Int16 ERROR_LOG = 1;
        public const Int16 FEED_ERROR_LOG = 1;
        // The option calculator's (TickerPlant_UI) log flags: the UI log (flag 3), where the UI's windows log.
        public const Int16 VAL_FUNCTION_LEV_1 = 3;
        public const Int16 VAL_FUNCTION_LEV_3 = 3;

        /// <summary>
        /// DCE scrip store: its segment (57) and FAO instrument type (1), the instrument names and
        /// the "XX" option type of its portfolio keys, the session (2) of the latest-scrip search,
        /// and its log flag (44, the DCE error log).
        /// </summary>
        public const int DCE_SEGMENT_ID = 57;
        public const int DCE_FAO_INSTRUMENT_TYPE = 1;
        public const string FUTURE_INSTRUMENT = "FUTURE";
        public const string OPTION_INSTRUMENT = "OPTION";
        public const string OPTION_TYPE_XX = "XX";
        public const int VALUE_2 = 2;
        public const Int16 NSE_CLOSE_FILES = 44;

        /// <summary>
        /// Length of the header's message version that the ACE touchline copies (12 bytes).
        /// </summary>
        public const int c_BUFFER12 = 12;

        /// <summary>
        /// Return codes of the stores (SUCCESS/FAILURE) and the answers of their IsKeyExist
        /// (TRUE/FALSE), with the values of CErrorCodes.
        /// </summary>
        public const Int16 SUCCESS = 0;
        public const Int16 FAILURE = -1;
        public const Int16 TRUE = 1;
        public const Int16 FALSE = 0;
        public const Int16 ERROR = -1;

        // The market watch (031): the first field of a row's Tag, 1 for the ordinary rows (BUY, the ones whose depth opens)
        // and 2 for the others (SELL), as its row kinds (CGlobalVariables.enumListViewType NORMAL 1, COMPACT 2) number them;
        // and the log flag of its own and the main program's failures (LOG_ERROR): the application log (flag 1).
        public const int BUY = 1;
        public const int SELL = 2;
        public const Int16 LOG_ERROR = 1;

        /// <summary>
        /// MCX-SX stores: the same codes and answers under their C_ and YES/NO names, the zero the
        /// 52-week rules compare prices with, and the depth of a touchline (5 bids, 5 asks).
        /// </summary>
        public const Int16 C_SUCCESS = 0;
        public const Int16 C_FAILURE = -1;
        public const Int16 C_TRUE = 1;
        public const Int16 C_FALSE = 0;
        public const Int16 YES = 1;
        public const Int16 NO = 0;
        public const Int32 C_MCXSE_ZERO = 0;
        public const Int32 C_MCXSE_NUMBER_OF_BEST_LINE = 5;

        /// <summary>
        /// Segment (35) and instrument type (1) the NCX FAO touchline store keys its contracts under.
        /// </summary>
        public enum Segments
        {
            NCXFAOINDEX = 35
        }

        public enum InstTypes
        {
            NCXFAO = 1
        }

        /// <summary>
        /// Log flag of the Bursa Malaysia files: 35, the Bursa Malaysia error log.
        /// </summary>
        public const Int16 LOG_LEVEL_7 = 35;

        /// <summary>
        /// Values of the ICE Europe FAO store: the segment (46) and instrument type (3) it keys its
        /// scrips under, the first list index (0), the instrument ids of futures, options and
        /// spreads (1, 2, 3), the regular session it lists (1), and 0 for a server time not yet
        /// known.
        /// </summary>
        public const Int32 NSECM = 46;

        // Feed segments whose time and sales history the UI asks the data source for by date: NSE currency
        // (35), ICEX (66) and CCIL (24).
        public const Int32 m_intRTPSEGMENT_35 = 35;
        public const Int32 m_intRTPSEGMENT_66 = 66;
        public const Int32 m_intRTPSEGMENT_24 = 24;
        public const Int32 INSTRUMENTTYPE_FUTIDX = 3;
        public const Int32 FIRST = 0;
        public const Int32 FUTURE = 1;
        public const Int32 OPTION = 2;
        public const Int32 SPREAD = 3;
        public const Int16 NORMAL_MARKET = 1;
        public const Int32 NO_INPUT = 0;

        public enum LogLevel
        {
            CRITICAL = 1
        }

        // Log flag the WPI window (052) hands as CConstants.EnumLogLevel.ERROR, uncast: the UI log (flag 3).
        public static class EnumLogLevel { public const short ERROR = 3; }

        /// <summary>
        /// Log flag of the Tullett files: 24, the Tullett error log.
        /// </summary>
        public enum TickerFeedLogLevel
        {
            LOG_SEVERITY_LEVEL7 = 24
        }

        /// <summary>
        /// Tullett instrument types, as CTullettConstants.InfoFeedTullettInstrumentTypes numbers them.
        /// </summary>
        public enum TulletInstrumentType
        {
            TULLET_FOREX_FWD_FEED = 1,
            TULLET_FOREX_SPOT_FEED = 2,
            TULLET_MM_FEED = 3,
            TULLET_BOND_FEED = 4,
            TULLET_FX_OPTION_FEED = 5
        }

        /// <summary>
        /// Tullett touchline message codes, as CTullettConstants.TerminalTullettMsgCode numbers them
        /// (forward and spot share the forex code).
        /// </summary>
        public enum TickerFeedTulletMsgTypes
        {
            TICKER_TULLET_FOREX_FWD_TOUCHLINE_FEED = 1,
            TICKER_TULLET_MM_TOUCHLINE_FEED = 2,
            TICKER_TULLET_BOND_TOUCHLINE_FEED = 3,
            TICKER_TULLET_FX_OPTION_TOUCHLINE_FEED = 6
        }

        // Option chain columns that TickerPlant_UI's CFrmOptionChainReq reads as CConstants.TERMINAL_COLUMN_*
        // (the same texts as the windows' own names for them).
        public const string TERMINAL_COLUMN_NSTRIKE_PRICE = "nStrikePrice";
        public const string TERMINAL_COLUMN_COMMODITY_SPOT_PRICE = "COMMODITY_SPOT_PRICE";
        // The portfolio search's (TickerPlant_UI) zero: the FT code of an empty record and its success return.
        public const int ZERO = 0;
    }
}
