using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Constants and shared settings of the terminal that the parts read as CCommonConstants.
    /// </summary>
    public class CCommonConstants
    {
        /// <summary>
        /// Answers of the UI's privilege check (CUIFunctions.IsUserPrivilegesAllowed: TRUE 1, FALSE 0) under the
        /// names the forex windows compare them with.
        /// </summary>
        public const short LORVADEX_ENTITLED = 1;
        public const short LORVADEX_NONENTITLED = 0;
        /// <summary>
        /// The label text a window's heading box shows until the user types a heading; compared upper-cased.
        /// </summary>
        public const string LORVADEX_INDICES_ENTER_HEADING_HERE = "Enter Heading Here";
        /// <summary>
        /// The value a filter gives a field to mean every item ("ALL" checked in the forex source list).
        /// </summary>
        public const string INT_ALL = "ALL";

        /// <summary>
        /// The server's time, in seconds from the segment's baseline, as the feed last sent it.
        /// </summary>
        public static int TICKERPLANT_ACTUAL_SERVER_TIME_STAMP = 0;

        /// <summary>
        /// Folder of the running program (Application.StartupPath), read once when the class is
        /// first used; scrip master files are kept under it.
        /// </summary>
        public static readonly string TERMINAL_APP_STARTUP_PATH = System.Windows.Forms.Application.StartupPath;
        /// <summary>
        /// Seconds added to the feed's time stamps before they are shown (as 045 NorbeRa's copy of this class
        /// keeps it): 0 until something assigns it.
        /// </summary>
        public static int LORVADEX_TIME_ZONE_OFFSET = 0;

        /// <summary>
        /// Segment ids of the feed (the same numbers as the segment id in the message header).
        /// </summary>
        public enum SEGMENT_ID
        {
            NMCE = 15
        }

        /// <summary>
        /// Segment ids as the UI's keys and message headers carry them (CUIFunctions turns the
        /// exchange names into these): the feed's segment ids 1 to 60 (NorbeRa's InfoFeedSegmentId),
        /// BSE currency 64 and FBIL 67 (their scrip stores), BSE commodity 69 (BSECOM_SEGMENTID).
        /// The interbank rates other than LIBOR (SIBOR, EURIBOR ...) come on the LIBOR segment.
        /// </summary>
        public enum TerminalMessageSegment
        {
            TER_MSGSEGMENT_MCXEQ = 2,
            TER_MSGSEGMENT_BSEEQ = 3,
            TER_MSGSEGMENT_NSEEQ = 4,
            TER_MSGSEGMENT_COMEX = 5,
            TER_MSGSEGMENT_DJ = 6,
            TER_MSGSEGMENT_LME = 7,
            TER_MSGSEGMENT_NYMEX = 8,
            TER_MSGSEGMENT_NCDEX = 9,
            TER_MSGSEGMENT_DGCX = 10,
            TER_MSGSEGMENT_FOREX = 12,
            TER_MSGSEGMENT_INTLSPOT = 13,
            TER_MSGSEGMENT_NMCE = 15,
            TER_MSGSEGMENT_TPCONTRIBUTORS = 17,
            TER_MSGSEGMENT_CCIL = 24,
            TER_MSGSEGMENT_FIMMDA = 26,
            TER_MSGSEGMENT_LIBOR = 27,
            TER_MSGSEGMENT_FIMBOR = 27,
            TER_MSGSEGMENT_RBI = 31,
            TER_MSGSEGMENT_MCXSE = 34,
            TER_MSGSEGMENT_NCX = 35,
            TER_MSGSEGMENT_USE = 36,
            TER_MSGSEGMENT_NSEL = 40,
            TER_MSGSEGMENT_GLOBALINDICES = 42,
            TER_MSGSEGMENT_SGX = 45,
            TER_MSGSEGMENT_ICEFUT = 46,
            TER_MSGSEGMENT_GENERALFEED = 47,
            TER_MSGSEGMENT_CBOT = 48,
            TER_MSGSEGMENT_CME = 49,
            TER_MSGSEGMENT_SMX = 52,
            TER_MSGSEGMENT_LIFFE = 54,
            TER_MSGSEGMENT_GBOT = 55,
            TER_MSGSEGMENT_BFX = 56,
            TER_MSGSEGMENT_DCE = 57,
            TER_MSGSEGMENT_CSE = 59,
            TER_MSGSEGMENT_ACE = 60,
            TER_MSGSEGMENT_BSEINX = 64,
            TER_MSGSEGMENT_FBIL = 67,
            TER_MSGSEGMENT_BSECOM = 69
        }

        /// <summary>
        /// Instrument types of the UI's keys, as the feed numbers them within a segment: NSE/BSE
        /// equity 1, NSE F&amp;O 2, indices 3, NSE WDM 4; commodity future 1 and spot 2 (MCX,
        /// NCDEX); option 2, interest rate future 3 (USE); currency futures 1; the spot of the
        /// instrument ids (4).
        /// </summary>
        public enum InstrumentType
        {
            EQUITY = 1,
            FUTUREOPTION = 2,
            INDEXES = 3,
            WDM = 4,
            FUTURE = 1,
            SPOT = 2,
            OPTION = 2,
            FUTIRT = 3,
            CURRENCYFUTURES = 1,
            INSTRUMENT_SPOT = 4
        }

        /// <summary>
        /// Log flag handed (as short) to CErrorLog.WriteLog: ERROR goes to the application log (1).
        /// </summary>
        public enum ErrorCodes
        {
            ERROR = 1
        }

        // Log flags the mandi spot and other UI windows hand to CErrorLog.WriteLog as CCommonConstants.ERROR and
        // CCommonConstants.CALLSTACK (uncast); no file gives them: the UI log (flag 3), as CErrorLog.enmErrorType.
        public const short ERROR = 3;
        public const short CALLSTACK = 3;

        // The commodity windows of TickerPlant_UI: the volume and price filter tags of the pivot point request
        // (1203 and 1202, as the names read), the chart message type of the warehouse report (the compact chart 1,
        // as the windows' m_nMsgType starts), the segment of the mandi spot and commodity overview requests (the
        // general feed, 47, whose store holds the mandi scrips) and the instrument type of the international spot
        // source list (1). No file gives them.
        public const int MARKETWATCH_ONETWOZEROTWO = 1202;
        public const int MARKETWATCH_ONETWOZEROTHREE = 1203;
        public enum eMSG_TYPES { CSH_TYPE = 1 }
        // The EQ delivery report (031) also names the cash segments: BSE 3, NSE 4, MCX-SX 34 (the feed's segment ids).
        public enum InfoFeedSegmentId { MCX = 2, SPOT = 47, BSE = 3, NSE = 4, EXCHANGE_ID_MCX_SX = 34 }
        // The log flag the EQ delivery report (031) hands as TP_ERROR_ENUM_TYPE.TP_ERROR_CLIENT_SEVERITY: the UI log (flag 3).
        public static class TP_ERROR_ENUM_TYPE { public const short TP_ERROR_CLIENT_SEVERITY = 3; }
        public enum InfoFeedGlobalInstrumentTypes { GBL_INSTRUMENT_TYPE_INTL_SPOT = 1, InfoFeedGlobalInstrumentTypes_INDEX = 1 }
        // The NAV report's chart key of a mutual fund row: the feed's mutual fund segment (28, CMarketSegment.MFSCHEME),
        // and the index instrument type above (1). No file gives them.
        public enum InfoFeedGlobalSegmentTypes { InfoFeedGlobalSegmentTypes_MUTUALFUND = 28 }

        /// <summary>
        /// Place of a contract among the expiries of its symbol: near 1, mid (next) 2, far 3, as the
        /// Excel row ids write them (N1, N2, N3).
        /// </summary>
        public enum ContractType
        {
            NEARMONTH_CONTRACT = 1,
            MIDMONTH_CONTRACT = 2,
            FARMONTH_CONTRACT = 3,
            // The same places under the names the market watch, arbitrage watch and portfolio search (031) use.
            NEAR_MONTH = 1,
            NEXT_MONTH = 2,
            FAR_MONTH = 3
        }

        /// <summary>
        /// Setting codes of the chart parameter string (CUIFunctions.GetChartParamString and
        /// GetExcelString write "code~value").
        /// </summary>
        public enum TerminalChartRelatedSettings
        {
            BACKTEST_YES = 1,
            EXPORTTOEXCELFORMATCONTINOUSDATA = 2
        }

        /// <summary>
        /// Attributes of the back-test settings; the chart parameter string carries them by name
        /// ("COLOR_BUY_STOCKVIEW|argb~...").
        /// </summary>
        public enum BackTestAttributes
        {
            COLOR_BUY_STOCKVIEW = 1,
            COLOR_SELL_STOCKVIEW,
            COLOR_SHORT,
            COLOR_EXITSHORT,
            COLOR_PROFIT_STOPS,
            COLOR_STOPLOSSBKTEST,
            COLOR_TRAILING_STOPS,
            COLOR_INACTIVITY_STOPS,
            COLOR_COMMENTS,
            TRADING_SIGNALS
        }

        /// <summary>
        /// Which change colours a row: 1 the net change (the default), as the watch windows keep it.
        /// </summary>
        public enum NetChgColorEnableFlag
        {
            NET_COL = 1
        }

        /// <summary>
        /// Instrument type of the FIMMDA bonds (1).
        /// </summary>
        public enum InfoFeedFIMMDAInstruments
        {
            FIMMDA_BONDS = 1
        }

        /// <summary>
        /// Instrument types of the TP Contributors segment (17): spot 1 (kept as EQUITY),
        /// forwards 2, cross currency 3, MIFOR 4, MIOIS 5, TDR 6.
        /// </summary>
        public const int INSTRUMENT_TYPE_EQUITY = 1;
        public const int INSTRUMENT_TYPE_FORWARDS = 2;
        public const int INSTRUMENT_TYPE_CROSS_CURRENCY = 3;
        public const int INSTRUMENT_TYPE_FOREX_MIFOR = 4;
        public const int INSTRUMENT_TYPE_FOREX_MIOIS = 5;
        public const int INSTRUMENT_TYPE_FOREX_TDR = 6;

        /// <summary>
        /// Return codes of the stores (SUCCESS 0, FAILURE -1) and the answers of their IsKeyExist
        /// (KEY_EXIST 1, KEY_DOESNOT_EXIST 0).
        /// </summary>
        public const short SUCCESS = 0;
        public const short FAILURE = -1;
        public const short KEY_EXIST = 1;
        public const short KEY_DOESNOT_EXIST = 0;

        /// <summary>
        /// Return codes of the CME IRD scrip store.
        /// </summary>
        public enum enumErrorCodes
        {
            SUCCESS = 0,
            FAILURE = -1
        }

        /// <summary>
        /// Segment of the CME IRD scrip store keys: the CME segment, 49.
        /// </summary>
        public enum enumSegment_Index
        {
            CME_SEGMENT_ID = 49
        }

        /// <summary>
        /// Instrument type of the CME IRD scrip store keys: its records are kept and looked up
        /// under the IRD instrument type 2 (tagInstrumentType.CM_INSTRUMENT_CURR_IRD).
        /// </summary>
        public enum enumScrip_Instrument_Type
        {
            CHARACTERISTIC_RECORD = 2,
            CURFUT_RECORD = 2
        }

        /// <summary>
        /// Instrument types of the commodity (agri) feeds: 1 futures, 2 spot.
        /// </summary>
        public enum INSTRUMENT_TYPE_AGRI
        {
            FUTURES = 1,
            SPOT = 2
        }

        /// <summary>
        /// Result of a key look-up in a store: 1 the key is there, 0 it is not.
        /// </summary>
        public enum RESULT
        {
            NOT_EXIST = 0,
            EXIST = 1
        }

        /// <summary>
        /// Source a commodity symbol-list entry comes from, written after "@@" in its key.
        /// </summary>
        public enum SYMBOLLIST_LIST_COMMODITY
        {
            SYM_SRC_NCDEX = 2
        }

        /// <summary>
        /// LME: instrument types of the header (metal 1, plastic 2, steel 3), currency codes of a
        /// scrip (CLMEConstants.InfoFeedLMECurrencyCode), the plastic and steel scrip master tables
        /// and the master files of the other LME lists (as the download writes them).
        /// </summary>
        public const int METAL = 1;
        public const int PLASTIC = 2;
        public const int STEEL = 3;
        public const int USD = 1;
        public const int EURO = 2;
        public const int STERLING = 3;
        public const int AGGREGATETOTAL = 4;
        public const int YEN = 5;
        public const string LMEPLASTICSCRIPMASTER_TABLE_NAME = "LMEPlasticScripMaster";
        public const string LMESTEELSCRIPMASTER_TABLE_NAME = "LMESteelScripMaster";
        public const string LMECURRENCYCODEMASTERDAT_FILE_NAME = "LMECurrencyCodeMaster.dat";
        public const string LMEPROMPTDATEMASTERDAT_FILE_NAME = "LMEPromptDateMaster.dat";
        public const string LMEMONTHCODEMASTERDAT_FILE_NAME = "LMEMonthCodeMaster.dat";
        public const string LMEWAREHOUSEGRADECODEMASTERDAT_FILE_NAME = "LMEWarehouseGradeCodeMaster.dat";

        /// <summary>
        /// Option type a portfolio shows for a contract without one (read back as "XX").
        /// </summary>
        public const string NA = "N/A";

        /// <summary>
        /// Log texts of a failed store key.
        /// </summary>
        public const string CREATE_KEY_FAIL = " CreateKey() Failed.";
        public const string CREATE_GROUP_CODE_KEY_FAIL = " CreateGradeCodeKey() Failed.";

        /// <summary>
        /// MCX-SX derivatives: the futures and options scrip master tables, and the place of a
        /// future among its symbol's expiries (near 1, next 2, far 3) as the symbol search keys
        /// write it after ':'.
        /// </summary>
        public const string SX_MCXSE_SX_DER_FUTURE = "MCXSXDERFuturesScripMaster";
        public const string SX_MCXSE_SX_DER_OPTION = "MCXSXDEROptionsScripMaster";
        public const int EXPIRY_SERIES_NEAR = 1;
        public const int EXPIRY_SERIES_NEXT = 2;
        public const int EXPIRY_SERIES_FAR = 3;

        /// <summary>
        /// Offset, in seconds, of the user's time zone from the feed's (Indian) time: 0 means the
        /// terminal shows Indian time (the windows then label times "IST"). The main program sets
        /// it at logon; it starts at 0 (as NorbeRa's copy of this class holds it).
        /// </summary>
        public static int TICKERPLANT_TIME_ZONE_OFFSET = 0;

        // Grid and DataSet columns that the windows of TickerPlant_UI read as CCommonConstants.TERMINAL_COLUMN_*
        // (the same names in TickerPlant_UI's frmUIBase and CUIConstants hold the same texts).
        public const string TERMINAL_COLUMN_INSTRUMENT = "Instrument";
        public const string TERMINAL_COLUMN_KEY = "Key";
        public const string TERMINAL_COLUMN_SYMBOL = "Symbol";
        public const string TERMINAL_COLUMN_TPILCODE = "TPILCode";
        // The chart's symbol and series columns that CFrmWorldCurrenciesInINR adds to its DataSet.
        public const string TERMINAL_COLUMN_SYMBATCHART = "SYMBATCHART";
        public const string TERMINAL_COLUMN_SERIESATCHART = "SERIESATCHART";
    }
}
