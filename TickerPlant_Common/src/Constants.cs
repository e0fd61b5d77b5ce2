using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids and message codes that the exchange parts name under TickerPlant_Common.Constants.
    /// </summary>
    public partial class Constants
    {
        /// <summary>
        /// Column ids of the WPI window's (052) RBI sub-report profiles (m_nColoumnId); no file gives them: distinct
        /// ids from 2300, apart from the other economic data profiles'.
        /// </summary>
        public enum ColumnId
        {
            COLUMN_KEY = 2300,
            COLUMN_NEERExportValue = 2301,
            COLUMN_NEERExportYValue = 2302,
            COLUMN_NEERM_Value = 2303,
            COLUMN_NEERValue = 2304,
            COLUMN_NEERY_PercentChange = 2305,
            COLUMN_NEERY_Value = 2306,
            COLUMN_NEQUIVALENT_AMOUNT = 2307,
            COLUMN_NFREQUENCY_BASED_NET_CHANGE = 2308,
            COLUMN_NFREQUENCY_BASED_PERCENT_CHANGE = 2309,
            COLUMN_NFREQUENCY_BASED_PERIOD = 2310,
            COLUMN_NFREQUENCY_BASED_VALUE = 2311,
            COLUMN_NINDEX_VALUE = 2312,
            COLUMN_NNET_CHANGE = 2313,
            COLUMN_NPERCENT_CHANGE = 2314,
            COLUMN_NYEAR_AGO_NET_CHANGE = 2315,
            COLUMN_NYEAR_AGO_PERCENT_CHANGE = 2316,
            COLUMN_NYEAR_AGO_VALUE = 2317,
            COLUMN_REERExportValue = 2318,
            COLUMN_REERExportYValue = 2319,
            COLUMN_REERM_Value = 2320,
            COLUMN_REERValue = 2321,
            COLUMN_REERY_PercentChange = 2322,
            COLUMN_REERY_Value = 2323,
            COLUMN_SBORROWER_NAME = 2324,
            COLUMN_SDESCRIPTION = 2325,
            COLUMN_SECB_TYPE = 2326,
            COLUMN_SMATURITY_PERIOD = 2327,
            COLUMN_SMONTH = 2328,
            COLUMN_SPURPOSE = 2329,
            COLUMN_SYEAR_AGO_DESCR = 2330,
            COLUMN_SYMBOL_FOR_CHART = 2331,
            COLUMN_TradeBasedNEERValue = 2332,
            COLUMN_TradeBasedREERValue = 2333,
            COLUMN_XSHOW_CHART = 2334
        }

        /// <summary>
        /// Separator of a dashboard key from its message type ("key@@type"), as CTerminalConstants.LORVADEX_SEPERATOR_DOUBLEAT.
        /// </summary>
        public const string CONSTANT_DoubleAt = "@@";

        /// <summary>
        /// The bulk deals window's (059) request segments and instruments: BSE and NSE cash (segment ids 3 and 4), their
        /// equity instrument (1); and the log flag of its failures, the UI log (3).
        /// </summary>
        public const int BSECM = 3;
        public const int NSECM = 4;
        public const int BSEEQTYCASH = 1;
        public const int NSEEQ = 1;
        public const short VERBOSE_LEVEL_FATAL_ERROR = 3;

        /// <summary>
        /// Answers of the market watch's (031) IsKeyExistsInMarketWatch: 1 when the key is in the watch, as the main
        /// program tests it (1 == IsKeyExistsInMarketWatch(...)), 0 when not.
        /// </summary>
        public const short enumOK = 1;
        public const short enumNotOK = 0;

        /// <summary>
        /// The control-broadcast type of the delete requests the market watch raises on clearing: 1, as 046 hands its
        /// own deletes to GeneralWindow_BcastDeleteRequestevent.
        /// </summary>
        public enum enumNseDepthMode
        {
            DELETE_BCAST = 1
        }

        /// <summary>
        /// Segment ids of the feed (the segment id of the message header).
        /// </summary>
        public enum enSegmentId
        {
            NGDX = 10
        }

        /// <summary>
        /// Message codes the DGCX FNO messages report: the FNO additional info (90040) and the
        /// FNO no-market-data touchline (8).
        /// </summary>
        public enum enMsgCode
        {
            FAOTouchline = 8,
            FAOAdditional = 90040
        }

        /// <summary>
        /// NSE segment id (4), as the NSE stores key their records.
        /// </summary>
        public enum SegmentID
        {
            NSEFO = 4
        }

        /// <summary>
        /// Instrument type of the NSE futures and options (2), as the NSE F&amp;O stores key them.
        /// </summary>
        public enum InstrumentType
        {
            FUTIDX_FUTSTK_OPTIDX_OPTSTK = 2
        }

        /// <summary>
        /// Privilege pairs 005's volume toppers window checks (CUIFunctions.IsUserPrivilegesAllowed): the CCIL segment (24)
        /// with its products, and its export and bond view. No file gives the products' numbers: NDS-OM's instrument (1,
        /// CCommonTagConstants.TERMINAL_CCIL_RBI_NDS_OM_INST) for level 1, then 2 up in the order the window tests them;
        /// the export the Excel action (5) as the other windows' export checks, the bond view 6.
        /// </summary>
        public enum SegmentId { CCIL_RBI_NDS_OM = CSegmentConstants.VAL_SEGMENT_CCIL, CNFS = CSegmentConstants.VAL_SEGMENT_CCIL }
        public enum ProductType { LEVEL1 = CCommonTagConstants.TERMINAL_CCIL_RBI_NDS_OM_INST, REALTIME = 2, EOD = 3, HISTORICAL = 4, LEVEL2 = 5 }
        public enum FunctionalityId { EXPORT_TO_EXCEL = 5, BOND_SENSITIVITY_VIEW_CCIL = 6 }

        /// <summary>
        /// 005's LIBOR report: the result of its date conversions and checks (-1 failed, 0 done), the log flag of its
        /// failures (the UI log, 3) and the ticks of a second (TimeSpan.TicksPerSecond) its time stamps count in.
        /// </summary>
        public const int ERROR_CODE = -1;
        public const int NO_ERROR = 0;
        public const short ERROR_FILE = 3;
        public const short RESTART_FILE = 3;
        public const long TICKS_PER_SECOND = TimeSpan.TicksPerSecond;

        /// <summary>The separators of 005's debt market statistics' "tag=value|" filter.</summary>
        public const char CHAR_PIPE = '|';
        public const char CHAR_EQUAL_TO = '=';

        /// <summary>
        /// Place of a contract among the expiries of its symbol, as the symbol lists mark it.
        /// </summary>
        public enum TWSCSVFileFields
        {
            NEAR = 1,
            NEXT = 2,
            FAR = 3
        }

        /// <summary>
        /// NCDEX scrip master: its segment id (EXCHANGE, 9), the multicast message category
        /// (MCAST), its instrument types (FUTURE 1, SPOT 2), the place of a contract among its
        /// symbol's expiries (NEAR/NEXT/FAR_MONTH, as TWSCSVFileFields) and the log flags of
        /// its failures (CRITICAL and MAJOR write to the NCDEX log, flag 7).
        /// </summary>
        public const int EXCHANGE = 9;
        public const int MCAST = 1;
        public const int FUTURE = 1;
        public const int SPOT = 2;
        public const int NEAR_MONTH = 1;
        public const int NEXT_MONTH = 2;
        public const int FAR_MONTH = 3;
        public const short CRITICAL = 7;
        public const short MAJOR = 7;

        /// <summary>
        /// MCX-SX index store: its return codes, the answers of its IsKeyExist (YES 1, NO 0),
        /// the segment (34) and instrument type (debt, 5) of its keys, the separator of their
        /// parts and the log flag of its failures (the MCX-SX log, flag 17).
        /// </summary>
        public const Int16 SUCCESS = 0;
        public const Int16 FAILURE = -1;
        public const Int16 YES = 1;
        public const Int16 NO = 0;
        public const int MCXSE_SEGMENTID = 34;
        public const int MCXSE_DEBT_INSTRUMENT_TYPE = 5;
        public const char KEY_SEPERATOR = '|';
        public const short LOG_ERROR = 17;

        /// <summary>
        /// Answers of the ECOIND world scrip store's IsKeyExist (it returns SUCCESS/FAILURE too).
        /// </summary>
        public const Int16 IS_KEY_PRESENT = 1;
        public const Int16 IS_KEY_NOT_PRESENT = 0;

        /// <summary>
        /// Segment and instrument-type names that the UI's segment privileges
        /// (TickerPlant_UI.CLorvaDexSegmentAllowed) list for the exchange and instrument-type combos,
        /// and the return code of its methods. They are the names CTerminalConstants gives each
        /// segment and instrument type, the text the windows' combos test.
        /// </summary>
        public const short CONSTSUCCESS = 0;
        public const string CONSTBSECOM = CTerminalConstants.LORVADEX_SEGMENT_BSECOM;
        public const string CONSTNSECOM = CTerminalConstants.LORVADEX_SEGMENT_NSECOM;
        public const string CONSTICEX = CTerminalConstants.LORVADEX_SEGMENT_ICEX;
        public const string CONSTMCX = CTerminalConstants.LORVADEX_SEGMENT_MCX;
        public const string CONSTBSE = CTerminalConstants.LORVADEX_SEGMENT_BSE;
        public const string CONSTNSE = CTerminalConstants.LORVADEX_SEGMENT_NSE;
        public const string CONSTNSECUR = CTerminalConstants.LORVADEX_SEGMENT_NCX;
        public const string CONSTCOMEX = CTerminalConstants.LORVADEX_SEGMENT_COMEX;
        public const string CONSTDJNEWS = CTerminalConstants.LORVADEX_SEGMENT_DJ;
        public const string CONSTLME = CTerminalConstants.LORVADEX_SEGMENT_LME;
        public const string CONSTNYMEX = CTerminalConstants.LORVADEX_SEGMENT_NYMEX;
        public const string CONSTNCDEX = CTerminalConstants.LORVADEX_SEGMENT_NCDEX;
        public const string CONSTDGCX = "DGCX";
        public const string CONSTTICKERWIRE = CTerminalConstants.LORVADEX_SEGMENT_TICKERWIRE;
        public const string CONSTTICKERWIRECOMP = CTerminalConstants.LORVADEX_SEGMENT_TPCONTENTS;
        public const string CONSTCMOTSNEWSFEED = CTerminalConstants.LORVADEX_SEGMENT_CMOTS_NEWS;
        public const string CONSTFOREX = CTerminalConstants.LORVADEX_SEGMENT_FOREX;
        public const string CONSTINTL_SPOT = CTerminalConstants.LORVADEX_SEGMENT_PRECIOUSMETAL;
        public const string CONSTCMOTS = CTerminalConstants.LORVADEX_SEGMENT_CORPORATEDATABASE;
        public const string CONSTNMCE = CTerminalConstants.LORVADEX_SEGMENT_NMCE;
        public const string CONSTDFM = CTerminalConstants.LORVADEX_SEGMENT_DFM;
        public const string CONSTDOMESTICFOREX = CTerminalConstants.LORVADEX_SEGMENT_DOMESTICFOREX;
        public const string CONSTBUSINESSSTANDARD = CTerminalConstants.LORVADEX_SEGMENT_BUSINESSSTANDARD;
        public const string CONSTPREMIUM_FEATURES = CTerminalConstants.LORVADEX_SEGMENT_PREMIUMFEATURES;
        public const string CONSTREUTERS = CTerminalConstants.LORVADEX_SEGMENT_REUTERS;
        public const string CONSTPTI = CTerminalConstants.LORVADEX_SEGMENT_PTI;
        public const string CONSTCOMTRENDZ = CTerminalConstants.LORVADEX_SEGMENT_COMTRENDZ;
        public const string CONSTADSM = CTerminalConstants.LORVADEX_SEGMENT_ADSM;
        public const string CONSTCCIL = CTerminalConstants.LORVADEX_SEGMENT_CCIL;
        public const string CONSTAGRIWATCH = CTerminalConstants.LORVADEX_SEGMENT_AGRIWATCH;
        public const string CONSTMCXSX = CTerminalConstants.LORVADEX_SEGMENT_MCX_SE;
        public const string CONSTMoneyMkt = CTerminalConstants.LORVADEX_SEGMENT_MONEY_MARKET;
        public const string CONSTGeneralFeed = CTerminalConstants.LORVADEX_SEGMENT_GENERAL_FEED;
        public const string CONSTTULLETT = CTerminalConstants.LORVADEX_SEGMENT_TULLETT;
        public const string CONSTFIMMDA = CTerminalConstants.LORVADEX_SEGMENT_FIMMDA;
        public const string CONSTFBIL = CTerminalConstants.LORVADEX_SEGMENT_FBIL;
        public const string CONSTGLOBALIDX = CTerminalConstants.LORVADEX_SEGMENT_GLOBAL_INDICES;
        public const string CONSTSGX = CTerminalConstants.LORVADEX_SEGMENT_SGX;
        public const string CONSTICE = CTerminalConstants.LORVADEX_SEGMENT_ICE;
        public const string CONSTCBOT = CTerminalConstants.LORVADEX_SEGMENT_CBOT;
        public const string CONSTCME = CTerminalConstants.LORVADEX_SEGMENT_CME;
        public const string CONSTBURSAMALAYSIA = CTerminalConstants.LORVADEX_SEGMENT_BURSA_MALAYSIA;
        public const string CONSTLIFFE = CTerminalConstants.LORVADEX_SEGMENT_LIFFE;
        public const string CONSTSMX = CTerminalConstants.LORVADEX_SEGMENT_SMX;
        public const string CONSTINSURANCE = CTerminalConstants.LORVADEX_SEGMENT_INSURANCE;
        public const string CONSTGBOT = "GBOT";
        public const string CONSTMUTUALFUND = CTerminalConstants.LORVADEX_SEGMENT_MUTUAL_FUND;
        public const string CONSTBFX = "BFX";
        public const string CONSTBSECUR = CTerminalConstants.LORVADEX_SEGMENT_BCX;
        public const string CONSTECOIND = CTerminalConstants.LORVADEX_SEGMENT_ECOIND;
        public const string CONSTDCE = CTerminalConstants.LORVADEX_SEGMENT_DCE;
        public const string CONSTCSE = CTerminalConstants.LORVADEX_SEGMENT_CSE;
        public const string CONSTCMDTY = CTerminalConstants.LORVADEX_SEGMENT_GENERAL;
        public const string CONSTACE = CTerminalConstants.LORVADEX_SEGMENT_ACE;
        public const string CONSTNSEL = CTerminalConstants.LORVADEX_SEGMENT_NSEL;
        public const string CONSTBSE_INX = CTerminalConstants.LORVADEX_SEGMENT_BSEINX;

        public const string CONSTInstTypeFANDO = CTerminalConstants.LORVADEX_INSTRUMENT_NSE_NSEDERIVATIVES;
        public const string CONSTInstTypeSpot = CTerminalConstants.LORVADEX_INSTRUMENT_FOREX_FOREXSPOT;
        public const string CONSTInstTypeEquity = CTerminalConstants.LORVADEX_INSTRUMENT_NSE_NSEEQUITY;
        public const string CONSTInstTypeEQ = "EQ";
        public const string CONSTInstTypeSPREAD = CTerminalConstants.LORVADEX_INSTRUMENT_NSE_NSEDERIVATIVESSPREAD;
        public const string CONSTInstTypeSpread = CTerminalConstants.LORVADEX_INSTRUMENT_ACE_SPREAD;
        public const string CONSTInstTypeWDM = CTerminalConstants.LORVADEX_INSTRUMENT_NSE_WDM_INST;
        public const string CONSTInstTypeDEBT = CTerminalConstants.LORVADEX_INSTRUMENT_NSE_NSEDEBT;
        public const string CONSTInstTypeCorpBond = CTerminalConstants.LORVADEX_INSTRUMENT_NSE_CORPBONDBCAST_INST;
        public const string CONSTInstTypeDebentures = CTerminalConstants.LORVADEX_INSTRUMENT_NSE_NSEDEBENTURES;
        public const string CONSTInstTypeWarrants = CTerminalConstants.LORVADEX_INSTRUMENT_NSE_NSEWARRANTS;
        public const string CONSTInstTypePREFERENCE = CTerminalConstants.LORVADEX_INSTRUMENT_NSE_NSEPREFERENCE;
        public const string CONSTInstTypeIRD = CTerminalConstants.LORVADEX_INSTRUMENT_MCX_SE_IRD;
        public const string CONSTInstTypeCDS = "CDS";
        public const string CONSTInstTypeFWD = CTerminalConstants.LORVADEX_INSTRUMENT_FOREX_FOREXFORWARDINST;
        public const string CONSTInstTypeTDR = CTerminalConstants.LORVADEX_INSTRUMENT_FOREX_TDR_INST;
        public const string CONSTInstTypeMETAL = CTerminalConstants.LORVADEX_INSTRUMENT_LME_METAL;
        public const string CONSTInstTypeSTEEL = CTerminalConstants.LORVADEX_INSTRUMENT_LME_STEEL;
        public const string CONSTInstTypeNews = "NEWS";
        public const string CONSTInstTypeReport = "REPORT";
        public const string CONSTInstTypeMONEY = "MONEY";
        public const string CONSTInstTypeOIS = "OIS";
        public const string CONSTInstTypeBOND = "BOND";
        public const string CONSTInstTypeMM = "MM";
        public const string CONSTInstTypeFXOption = "FX OPTION";
        public const string CONSTInstTypeNDSOM = CTerminalConstants.LORVADEX_INSTRUMENT_CCIL_RBI_NDS_OM;
        public const string CONSTInstTypeNDSCALL = CTerminalConstants.LORVADEX_INSTRUMENT_CCIL_RBI_NDS_CALL_MONEY;
        public const string CONSTInstTypeTREPS = CTerminalConstants.LORVADEX_INSTRUMENT_CCIL_CBLO;
        public const string CONSTInstTypeREPO = CTerminalConstants.LORVADEX_INSTRUMENT_CCIL_REPO;
        public const string CONSTInstTypeCALL = CTerminalConstants.LORVADEX_INSTRUMENT_CCIL_CALL;
        public const string CONSTInstTypeForex = CTerminalConstants.LORVADEX_INSTRUMENT_CCIL_FOREX;
        public const string CONSTInstTypeCROMS = CTerminalConstants.LORVADEX_INSTRUMENT_CCIL_CROMS;
        public const string CONSTInstTypeBenchmarkIndex = "Benchmark Index";
        public const string CONSTInstTypeIndices = "INDICES";
        public const string CONSTInstTypeCOMMODITYEUR = CTerminalConstants.LORVADEX_INSTRUMENT_ICE_EUROPE_COMMODITY;
        public const string CONSTInstTypeFXIDX = CTerminalConstants.LORVADEX_INSTRUMENT_CBOT_FX_IDX;
        public const string CONSTInstTypeCOMMODITY = CTerminalConstants.LORVADEX_INSTRUMENT_CBOT_COMMODITY;
        public const string CONSTInstTypeFINANCIAL = "FINANCIAL";
        public const string CONSTInstTypeCURFAO = CTerminalConstants.LORVADEX_INSTRUMENT_CME_CURFAO;
        public const string CONSTInstTypeCURIRD = CTerminalConstants.LORVADEX_INSTRUMENT_CME_CURIRD;
        public const string CONSTInstTypeWORLD = "WORLD";
        public const string CONSTInstTypeINDIA = "INDIA";
        // The DGCX-style books (DGCX, SMX, GBOT, BFX) name their instruments with a trailing dot.
        public const string CONSTInstTypeFUTURE = "FUTURE.";
        public const string CONSTInstTypeOPTION = "OPTION.";
        public const string CONSTInstTypeSPOT = "SPOT.";
        // Instruments within the Bursa Malaysia instrument types.
        public const string CONSTInstFUTURE = "FUTURE";
        public const string CONSTInstSPREAD = "SPREAD";

        // DataSet columns of the LME ring report that TickerPlant_UI reads as Constants.TERMINAL_COLUMN_*
        // (the same texts as the windows' own names for them).
        public const string TERMINAL_COLUMN_NCLOSING_PRICE = "nClosingPrice";
        public const string TERMINAL_COLUMN_NFTCODE = "nFTCode";
        public const string TERMINAL_COLUMN_NOPENING_PRICE = "nOpeningPrice";
        public const string TERMINAL_COLUMN_NSEGMENTID = "nSegmentId";
        public const string TERMINAL_COLUMN_SEXCHANGE = "sExchange";
        public const string TERMINAL_COLUMN_SEXCHANGE_SYMBOL = "sExchangeSymbol";
        public const string TERMINAL_COLUMN_SGRADE_CODE = "sGradeCode";
        public const string TERMINAL_COLUMN_SGRADE_DESCRIPTION = "SGRADE_DESCRIPTION";
        public const string TERMINAL_COLUMN_SINSTRUMENT = "sInstrument";
        public const string TERMINAL_COLUMN_STRADINGTYPE = "STRADINGTYPE";
    }
}
