using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Constants and shared settings of the terminal that the parts read as CCommonConstants.
    /// </summary>
    public partial class CCommonConstants
    {
        /// <summary>
        /// Instrument types 005's benchmark rates window sends with the traded-spread reports of NSE (4), the Prime
        /// Index (5) and BSE (3): the numbers its FormAndProcessRequest sends for the same reports.
        /// </summary>
        public enum InfoFeedNSEInstrumentTypes { INSTRUMENTTYPE_CORPORATEBONDS = 4, INSTRUMENTTYPE_CORPORATEBONDS_PI = 5 }
        public enum BSEInstrumentType { INSTRUMENTTYPE_CORPORATEBONDS = 3 }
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
        /// The empty text and the zero that the strategy tracker (029) compares its filters and counts with; and the
        /// tracker's first result page (its CurrentPage counts from 1).
        /// </summary>
        public const string LORVADEX_STRING_EMPTY = "";
        public const int LORVADEX_INT_ZERO = 0;
        public enum TERMINAL_PAGING { FIRST = 1 }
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
            INSTRUMENT_SPOT = 4,
            // 005's general feed report asks (and checks its privileges) on the general feed's segment (47,
            // ENUM_TICKERPLANT_SEGMENT_ID.GENERAL_FEED) under this name.
            GENERALFEED_INSTRUMENT = 47,
            // the main program's (046) names (no file gives their numbers: distinct)
            e_Egality = 48,
            e_Futureidx = 49,
            e_Equity = 50,
            e_Derivative = 51,
            INDEX = 52,
            OPTIONS = 53,
            FUTURES = 54,
            FUTURES_SPECIAL = 55
        }

        // 005's volume toppers window: the CCIL segment's and NDS-OM instrument's names as its keys and lists show them.
        public const string LORVADEX_SEGMENT_CCIL_RBI_NDS_OM = CTerminalConstants.LORVADEX_SEGMENT_CCIL;
        public const string LORVADEX_INSTRUMENT_TYPE_CCIL_RBI_NDS_OM = CTerminalConstants.LORVADEX_INSTRUMENT_CCIL_RBI_NDS_OM;

        // Instrument types of the arbitrage watch's keys, as the feed numbers them within a segment (InstrumentType above):
        // NSE/BSE cash 1, NSE stock futures 2, the MCX and NCDEX futures 1 (the watch's MCX and NCDEX cases name them FUTIDX),
        // currency futures 1 (MCX-SX, NSE currency); on the TP contributors'
        // segment the spot 1 and the forward 2 (CTPContributorsConstants.TP_INSTRUMENT_TYPE_INDEX_FORWARD).
        public enum InstrumentTypes
        {
            CAPITAL_MKT = 1,
            FUTSTK = 2,
            FUTIDX = 1,
            FUTCUR = 1,
            SPOT_ME = 1,
            FWD_ME = 2
        }

        // Message codes the arbitrage watch checks, as the exchange parts number them: the touchline 1 and the open
        // interest 3 (TERMINAL_NSEFAO_OPEN_INTEREST_INFO_MSG_CODE, TERMINAL_NCDEX_OPEN_INTEREST_MSG_CODE).
        public enum MESSAGE_CODE
        {
            TT_TOUCHLINE_REC = 1,
            TT_NSE_OPEN_INTEREST = 3,
            TT_NCDEX_OPEN_INTEREST = 3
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
        // Log flags the market watch (031) hands as CCommonConstants.LOGLEVEL.ERROR / INFO: the UI log (flag 3).
        public enum LOGLEVEL { ERROR = 3, INFO = 3 }
        // The EQ delivery report (031) also names the cash segments: BSE 3, NSE 4, MCX-SX 34 (the feed's segment ids).
        // BSE_CASH, NSE_CASH, MCX_SX_CDS: the EQ pivot point report's (031) names of its three exchanges' segments (the
        // segments its exchange combo lists: 3, 4, 34); BSE_EQUITIES, NSE_CAPITAL, MCX_SX_EQUITIES: the stock trend's.
        public enum InfoFeedSegmentId { MCX = 2, SPOT = 47, BSE = 3, NSE = 4, EXCHANGE_ID_MCX_SX = 34,
            BSE_CASH = BSE, NSE_CASH = NSE, MCX_SX_CDS = EXCHANGE_ID_MCX_SX, BSE_EQUITIES = BSE, NSE_CAPITAL = NSE, MCX_SX_EQUITIES = EXCHANGE_ID_MCX_SX,
            // The market watch's (031) NSE currency derivatives segment (35, TER_MSGSEGMENT_NCX), whose OPTFUT rows keep their key.
            CDS = 35,
            // The NSE and BSE commodity segments (68, 69) under the names the portfolio search (031) gives them.
            InfoFeedNSECOMFAOSegmentID = 68, InfoFeedBSECOMFAOSegmentId = 69,
            // The option calculator's (031) names of the segments of its keys: NSE (4), NSE currency (35), MCX-SX (34) and
            // NCDEX (9). Its NFO keys (nine fields, the contract at the ninth) are of no segment this feed sends (the NSE
            // F&O keys of this feed come on 4, with seven fields): no file gives its id, -4 matches no message.
            NSE_EQ = NSE, NFO = -4, NSE_CDS = CDS, MCX_SX = EXCHANGE_ID_MCX_SX, NCX_NCDEX = 9,
            // The F&O pivot point report's (031) names of its two exchanges' segments: NSE F&O (4) and MCX-SX (34).
            SEGMENTID_NSE = NSE, SEGMENTID_MCX_SE_FNO = EXCHANGE_ID_MCX_SX,
            // The derivatives reports' (021) names: NSE F&O (4), MCX-SX F&O (34), BSE (3).
            INFO_FEED_NSE_FO = NSE, NSE_FO = NSE, INFO_FEED_MCX_SE_FO = EXCHANGE_ID_MCX_SX, INFO_FEED_BSE_EQ = BSE,
            // The news windows' (010) names of the exchanges of a news item's companies: BSE (3), NSE (4) and MCX-SX (34)
            // (the third of the news buzz's company lookups, the MCX-SX one, is named OTC there).
            BSE_EQ = BSE, BSEEQCASHSEGMENT = BSE, NSEEQCASHSEGMENT = NSE, MCXSXCOMSEGMENT = EXCHANGE_ID_MCX_SX,
            MARKETDEPTH_EQ_BSE = BSE, MARKETDEPTH_EQ_NSE = NSE, MARKETDEPTH_EQ_MCXSE = EXCHANGE_ID_MCX_SX,
            BSEIndustryIndex = BSE, NSEIndustryIndex = NSE, OTCIndustryIndex = EXCHANGE_ID_MCX_SX,
            // the main program's (046) names: the feed's segment ids
            CCIL = 24,
            BSECOM = 69,
            NSECOM = 68,
            INFOFEED_EQ_SEGMENT = 70 }
        // The F&O pivot point report's (031) request: its market filter (tag 1040, as the pivot windows send it: live 1,
        // historical 2), and the export privilege it checks (19, 5: CUIFunctions' export check). No file gives them.
        public enum InfoFeedCommonFilterDescriptors { COMMON_FILTER_MARKET = 1040 }
        public enum InfoFeedMarkets { INFOFEED_NSE_EQ_REALTIME = 1, INFOFEED_NSE_EQ_BHAV = 2 }
        public enum UserPrivilegeStatus { UMPC_PRIVILEGE_CTCL = 19 }
        public enum UIUserPrivilegeMapIds { UMPC_PRIVILEGE_TERMINAL_EXPORT_OPTION_ALLOWED = 5 }
        // The log flag the EQ delivery report (031) hands as TP_ERROR_ENUM_TYPE.TP_ERROR_CLIENT_SEVERITY: the UI log (flag 3).
        public static class TP_ERROR_ENUM_TYPE { public const short TP_ERROR_CLIENT_SEVERITY = 3; }
        public enum InfoFeedGlobalInstrumentTypes { GBL_INSTRUMENT_TYPE_INTL_SPOT = 1, InfoFeedGlobalInstrumentTypes_INDEX = 1, infotech_GLOBALINTERNET_INSTRUMENT_INTLSPOT_INTLMARKETREPORT = GBL_INSTRUMENT_TYPE_INTL_SPOT,
            // the main program's (046) names (no file gives their numbers: distinct)
            S_TPI_NSE_CD = 2,
            S_TPI_NSE_CURR_DER = 3,
            S_TPI_NSE_INDEX = 4,
            S_TPI_DEFAULT_SEGMENT = 1, // the feed's global segment, of the logon requests and answers (045 InfoFeedSegmentId.INFOFEED_GLOBAL_SEGMENT_ID)
            S_TPI_CCIL = 6,
            S_TPI_NCDEX = 7,
            S_TPI_DEBT_STATUS_REPORT = 8,
            S_TPI_MCX_SX = 9,
            S_TPI_BSE_EQ = 10,
            S_TPI_MF_AND_FI_FOREIGN_PORTFOLIO_INVEST = 11,
            S_TPI_MCX = 12,
            S_TPI_BSE_INX = 13,
            S_TPI_INTL_FOREX = 14,
            S_TPI_FIMMDA = 15 }
        // The NAV report's chart key of a mutual fund row: the feed's mutual fund segment (28, CMarketSegment.MFSCHEME),
        // and the index instrument type above (1). No file gives them.
        public enum InfoFeedGlobalSegmentTypes { InfoFeedGlobalSegmentTypes_MUTUALFUND = 28 }

        // The international spot market report's request: the international spot segment (13, TER_MSGSEGMENT_INTLSPOT)
        // and its filter field for the newest time stamp of the last reply (1195, as every report sends it).
        public const int infotech_SEGMENT_INTLSPOT = (int)TerminalMessageSegment.TER_MSGSEGMENT_INTLSPOT;
        public enum InfoFeedGlobalFilterParameters { IN_NCDEXSB_QUOTES_inLastUpdateTime = 1195 }

        // The equity market turnover window's segments and instruments (the feed's: NSE 4, BSE 3, NSE currency 35;
        // equity 1, NSE F&O 2, BSE index 5, currency futures 1); no file gives the NSE currency "equity" type, taken
        // as the currency futures' 1. Its log flag (NONFATAL: the UI log, 3, as TickerPlant_UI's ERROR_TYPE) and the
        // heading placeholder and message box caption the other windows write out ("Enter Heading Here", "Ticker MVT™").
        public enum SEGMENT_TYPE
        {
            BSE_CAPITAL_MARKET = TerminalMessageSegment.TER_MSGSEGMENT_BSEEQ,
            NSE_CAPITAL_MARKET = TerminalMessageSegment.TER_MSGSEGMENT_NSEEQ,
            NSE_CURRENCY = TerminalMessageSegment.TER_MSGSEGMENT_NCX
        }
        public enum INSTRUMENT_TYPE
        {
            INSTRUMENT_TYPE_NSE_CAPITAL_MARKET_EQUITY = InstrumentType.EQUITY,
            INSTRUMENT_TYPE_NSE_CAPITAL_MARKET_FNO = InstrumentType.FUTUREOPTION,
            INSTRUMENT_TYPE_BSE_CAPITAL_MARKET_EQUITY = InstrumentType.EQUITY,
            INSTRUMENT_TYPE_BSE_CAPITAL_MARKET_INDEX = 5,
            INSTRUMENT_TYPE_NSE_CURRENCY_EQUITY = InstrumentType.CURRENCYFUTURES,
            INSTRUMENT_TYPE_NSE_CURRENCY_FUTURE = InstrumentType.CURRENCYFUTURES,
            // the main program's (046) names (no file gives their numbers: distinct)
            MCXFUTINDEX = 6,
            FUTSTK = 7,
            FUTCUR = 8,
            FUTIDX = 9
        }
        public enum ERROR_TYPE { NONFATAL = 3,
            // the main program's (046) names: log flags, the application log (1)
            WARNING = 1 }
        public const string ENTERHEADING = "Enter Heading Here";
        public const string TICKERPLACE_MVT = "Ticker MVT™";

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
            FAR_MONTH = 3,
            // The arbitrage watch (031) names the near and mid month MID_MONTH, and the two months of its open
            // interest columns (1M OI, 2M OI) CurrentMonthContractClosePrice and NextMonthContractClosePrice.
            MID_MONTH = 2,
            CurrentMonthContractClosePrice = 1,
            NextMonthContractClosePrice = 2,
            // The same places as the volume profile, scrip watch and portfolio search (031) name them.
            CURRENT = 1,
            NEXT = 2,
            FURTHER = 3,
            // A single option contract: the market watch's (031) Excel keys mark it N3; no file gives it: a value of its own,
            // past the three expiries.
            OPTIONS_SINGLE = 4,
            // The volume profile (031) also reads the feed's segment ids and their instrument types under this
            // name, as the exchange parts number them: NSE 4 (equity 1, derivatives 2), BSE 3 (equity 1),
            // MCX 2 (futures 1, spot 2), NCDEX 9, COMEX 5, NYMEX 8 (futures 1), CBOT 48 (commodity futures 2),
            // NCX 35 (FAO 1; options 2: no file gives it), MCX-SX 34 (FAO 1, derivatives 4), DGCX 10 (FNO 2),
            // CME 49 (FAO 1; options 2: no file gives it).
            NSEEQ = 4,
            NSEEQ_INSTRU = 1,
            NSEEQ_FUTURE = 2,
            BSEEQ = 3,
            BSEEQ_INSTRU = 1,
            MCXFO = 2,
            MCXFO_FUTURE = 1,
            MCXFO_SPOT = 2,
            NCDEXFO = 9,
            NCDEXFO_FUTURE = 1,
            COMEXFO = 5,
            COMEXFO_FUTURE = 1,
            NYMEXFO = 8,
            NYMEXFO_FUTURE = 1,
            CBOTFO = 48,
            CBOTFO_FUTURE = 2,
            NCEXFO = 35,
            NCEXFO_FUTURE = 1,
            NCEXFO_OPTION = 2,
            MCXSE = 34,
            MCXSEFO_FUTURE = 1,
            MCXSE_DERIVATIVE = 4,
            DGCXFO = 10,
            DGCXFO_FUTURE = 2,
            CMEFO = 49,
            CMEFO_FUTURE = 1,
            CMEFO_OPTION = 2,
            // The near, next and far places under the other names the portfolio search (031) gives them.
            NEAR = 1, FAR = 3,
            Near = 1, Next = 2, Far = 3,
            NearContract = 1, NextContract = 2, FarContract = 3,
            NEARCONTRACT = 1, NEXTCONTRACT = 2, FARCONTRACT = 3,
            ContractType_Near = 1, ContractType_Next = 2, ContractType_Far = 3,
            CONTRACT_NEAR = 1, CONTRACT_NEXT = 2, CONTRACT_FAR = 3,
            CONTRACT_TYPE_NEAR = 1, CONTRACT_TYPE_NEXT = 2, CONTRACT_TYPE_FAR = 3,
            ENUM_NEAR = 1, ENUM_NEXT = 2, ENUM_FAR = 3,
            // The composite share portfolio (031) names the three places after the contracts it keeps them for
            // (no file gives the pairing: near, next, far in that order).
            futidx = 1, optidx = 2, optstk = 3,
            // the main program's (046) names: near 1, next 2, far 3 as above; the others distinct
            THIRD = 3,
            FIRST = 1,
            SECOND = 2,
            FirstNearMonth = 1,
            SecondNearMonth = 2,
            FARMONTH = 3,
            NextMonth = 2,
            FarMonth = 3,
            CONTRACTTYPE_NEAR = 1,
            CONTRACTTYPE_NEXT = 2,
            CONTRACTTYPE_FAR = 3,
            ThirdNearMonth = 3,
            Middle = 2,
            FrontMonth = 1,
            NEAR_CONTRACT = 1,
            NEXT_CONTRACT = 2,
            FAR_CONTRACT = 3,
            NEARMONTH = 1,
            NEXTMONTH = 2,
            nCurrent = 1,
            nNext = 2,
            nFar = 3,
            // 046's arbitrage legs (ProcessArbitrageWatchKey): current 1, near 2, next 3, the live expiries' index 0, 1, 2
            NSE_MCX_NCDEX_NEAR_MONTH = 2,
            NSE_MCX_NCDEX_CURR_MONTH = 1,
            FUTURES = 50,
            NEARFUTURE = 1,
            FARFUTURE = 3,
            SECOND_MONTH = 2,
            THIRD_MONTH = 3,
            FIRST_MONTH = 1,
            NearMonth = 1,
            KEYCurrentMonth = 1,
            KEYNextMonth = 2,
            KEYFarMonth = 3,
            CURRENT_MONTH = 1,
            EXCHANGE_CT_CURRENT = 1,
            EXCHANGE_CT_NEXT = 2,
            EXCHANGE_CT_FAR = 3,
            IsCurrentContract = 1,
            IsNextContract = 2,
            IsFarContract = 3,
            INFOFEED_NEAR = 1,
            INFOFEED_NEXT = 2,
            INFOFEED_FAR = 3,
            FAREMONTH = 3,
            CONTRACT_CURRENT = 1,
            CONTRACT_SERIAL = 51,
            AVG = 52,
            CONTRACT_TYPE_CURENT_MON = 1,
            NSE_MCX_NCDEX_NEXT_MONTH = 3,
            INDEX_FUTURES = 53,
            SINGLE_STOCK_FUTURES = 54,
            OPTIONS = 55,
            e_Nth = 1,
            e_Nextth = 2,
            e_Far = 3,
            NEAR_FUT_CONTRACT = 1,
            NEXT_FUT_CONTRACT = 2,
            FAR_FUT_CONTRACT = 3,
            MIDDLE = 2,
            ExpiryDate = 1,
            NextExpiry = 2,
            ThreeExpiry = 3,
            CONTRACT_TYPE_NEXT_MON = 2,
            CONTRACT_TYPE_FAR_MON = 3,
            Native = 56,
            SpreadTPType = 57,
            SpreadReuterType = 58,
            CONTRACT_NEAR_MONTH = 1,
            CONTRACT_NEXT_MONTH = 2,
            CONTRACT_FAR_MONTH = 3,
            enmLatest = 1,
            enmNext = 2,
            enmFar = 3,
            CON_CURMTH = 59,
            CON_NEXTMTH = 2,
            CON_FARMTH = 3,
            NearContract1 = 1,
            NearContract2 = 2,
            NearContract3 = 3,
            INVALID_CONTRACT = 60
        }

        // The portfolio search's (031) names. Its list columns' data type (only a tag: no file gives numbers).
        public enum DataType { CHAR = 0, FLOAT = 1 }
        // The third field of a list row's key, as every scrip row writes 1 and every index row 2: BSE F&O,
        // BCX, BSE-INX scrips 1, BFX indices 2; DGCX FNO scrips 1, its underlyings 2.
        public enum CALLER_TYPE { BSEFO = 1, BCXFO = 1, BSEINX = 1, BFXINDEX = 2 }
        public enum EnumInstrumentType { DGCX_DGCXFNOSCRIPINFO = 1, DGCX_DGCXFNOUNDERLYINGSCRIPS = 2,
            // the main program's (046) names (no file gives their numbers: distinct)
            FAO = 3,
            EQ = 4,
            IRF = 5,
            COMMODITY = 6,
            DERV = 7,
            METAL = 8,
            PLASTIC = 9,
            STEEL = 10,
            MF = 11,
            SPREAD_FAO = 12,
            FINANCIAL_FAO = 13,
            FINANCIAL_SPREAD_FAO = 14,
            SPOT = 15,
            INTL_FX_Forward = 16,
            INTL_FX_Spot = 17,
            TP_CONTRIBUTORS_FWD = 18,
            TP_CONTRIBUTORS_CROSS_CURRENCY = 19,
            TP_CONTRIBUTORS_SPOT = 20,
            TP_CONTRIBUTORS_TDR = 21,
            FNO = 22 }
        // A BFX contract's instrument id: future 1, option 2, spot (FX index) 3, spread 4, as EnumInstrumentId
        // numbers the DGCX ones (no file gives them).
        public enum INSTRUMENT_STATES
        {
            INSTRUMENT_STATES_BFX_FUTIDX = 1,
            INSTRUMENT_STATES_BFX_INDOPT = 2,
            INSTRUMENT_STATES_BFX_FXIDX = 3,
            INSTRUMENT_STATES_BFX_SPOT = 3,
            INSTRUMENT_STATES_BFX_SPDIDX = 4
        }
        // An ICE Europe contract's session indicator (no file gives the numbers; the list shows nothing of it).
        public enum TP_ICEEUROPE_SESSIONINDICATOR
        {
            TP_ICEEUROPE_PHYSICAL_SETTELMENT = 1,
            TP_ICEEUROPE_CASH_SETTELMENT = 2,
            TP_ICEEUROPE_BASIS = 3
        }
        // The market type an MCX-SX breadth row's key carries in a scrip key's place: the normal market (1).
        public enum FeedMarketType { eMCXSE = 1 }
        // What a profile file's MarketWatch/Ticker attribute is set to when the profile named there is removed.
        public const string NONE = "NONE";

        // Return codes of the volume profile's (031) own steps: success 0, failure -1, as SUCCESS/FAILURE below.
        public const short LORVADEX_RETURN_SUCCESS = 0;
        public const short LORVADEX_RETURN_FAILURE = -1;

        // Message codes the volume profile (031) checks on a broadcast: the touchline 1 and the open interest 3,
        // as MESSAGE_CODE gives them.
        public enum ProjectProtocolMsgCode
        {
            PR_PPC_TOUCHLINE = 1,
            PR_PPC_OPENINTEREST = 3
        }

        // The volume profile's (031) always-on-top state kept in its saved tab index: on 0, off 1 (its
        // SetAttributes reads 0 as checked, 1 as cleared).
        public enum HighLightStatus
        {
            YES = 0,
            NO = 1
        }

        // Key values the volume profile (031) hands the NCDEX futures key: no strike (0, futures carry none)
        // and the normal market type 'N', the market type the NCDEX scrip store builds its keys with.
        public const int PREDEFINE_VALUE_FOR_NO_STRIKE_PRICE = 0;
        public const byte PREDEFINE_VALUE_FOR_NORMAL_INSTRUMENT_TYPE = (byte)'N';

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

        // The segments and instrument types of the EQ pivot point report's (031) reply rows, as it requests them (the
        // InfoFeedSegmentId above and the equity instrument of each): NSE 4 / 1, BSE 3 / 1, MCX-SX 34 / 3. Each row's key
        // is made as an equity touchline's of that exchange.
        public enum TICKERPLANT_EXCHANGE_SEGMENT { BSECM = 3, NSEFO = 4, MCXSX = 34 }
        public enum TICKERPLANT_INSTRUMENT_TYPE { NSEFUTSTK = 1, BSEEQUITY = 1, MCXSX_EQ_FUT = 3 }

        // The bulk deal windows (031 CFrmOnlineBulkDeal, CFrmFAOBulkDeal). Their keys start with the feed's segment id
        // (MajorTag: MCX 2, BSE cash 3, NSE cash 4, NCDEX 9, MCX-SX 34, NSE currency 35) and its instrument type (the
        // minor tag: NSE equity 1, derivatives 2; MCX-SX currency futures 1, equity 3, derivatives 4), as 046 builds
        // them with the exchange parts' CreateKey. eFilterMode and eExpiry_Type are the codes of their filter lists,
        // in the list's order (the online window's FillFilter reads a saved 0..5 in this order); near, next and far
        // are 0, 1, 2 as the main program's expiry lookup numbers a contract's place among its symbol's expiries.
        // eTP_Generic_Exchanges: the F&O window's exchange numbers (1 NSE, 2 MCX, 3 NCDEX, 6 NSE currency; 4 and 5
        // are the two MCX-SX lists). TICKERPLANT_SEGMENT_IDS / TICKERPLANT_INST_SUB_TYPES: the F&O window's unwired
        // single-exchange selector; the feed's segments (NSE 4, MCX-SX 34, NSE currency 35, ICEX 66 as EnumExchange); MCX-SX
        // F&O stands beside MCX-SX currency as a case of its own, and no file gives it a segment: a number no
        // segment uses. Its instrument types are MCX-SX's (currency futures 1, derivatives 4); options: no file gives it, 2.
        public enum MajorTag { MCX = 2, BSECM = 3, NSECM = 4, NCDEX = 9, MCXSX = 34, NSECD = 35 }
        public static class NSECM { public enum eMinorTag { TICK_BY_TICK = 1, OPEN_INTEREST = 2 } }
        public static class MCXSX { public enum eMinorTag { TICK_BY_TICK_USD = 1, TICK_BY_TICK = 3, OPEN_INTEREST = 4 } }
        public enum eFilterMode { NEAR = 0, NEXT = 1, FAR = 2, FUTURE = 3, OPTION = 4, Equity = 5 }
        public enum eExpiry_Type { TP_EXPIRY_NEAR = 0, TP_EXPIRY_NEXT = 1, TP_EXPIRY_FAR = 2, TP_EXPIRY_FUTURE = 3, TP_EXPIRY_OPTION = 4 }
        public enum eTP_Generic_Exchanges { TP_NSE = 1, TP_MCX = 2, TP_NCDEX = 3, TP_NSE_CURRENCY = 6 }
        public enum TICKERPLANT_SEGMENT_IDS { SEGMENT_ID_NSEFO = 4, SEGMENT_ID_MCXSXCURFO = 34, SEGMENT_ID_NCXFO = 35, SEGMENT_ID_ICEXFO = 66, SEGMENT_ID_MCXSXFO = -34 }
        public enum TICKERPLANT_INST_SUB_TYPES { INST_FEED_FUTURE = 1, INST_FEED_OPTION = 2, INST_FEED_FUTURE_OPTION = 4 }

        // The scrip watch's (031) segments and instrument types of the futures keys it moves to the near, next or far
        // contract, as the feed numbers them (InfoFeedSegmentId): NSE 4 (F&O 2), MCX 2 (futures 1), NCDEX 9 (futures 1),
        // COMEX 5 and NYMEX 8 (futures 1), NCX 35 (futures 1), DGCX 10 (FNO 2), CME 49 (FAO 1, IRD 2), MCX-SX 34 (FAO 1,
        // IRD 2). No file gives the CME IRD segment apart from the CME's: -49, as SEGMENT_ID_MCXSXFO (-34) stands apart
        // from MCX-SX. SEGMENT_ID_NCSNADL, the fourth segment whose tick watch history is asked for by date: no file
        // gives it; -1, which no segment id matches.
        public enum Segment { NSECM = 4, MCX = 2, NCDEX = 9, COMEX = 5, NYMEX = 8, NCX = 35, DGCX = 10, CME = 49, CME_IRD = -49, MCX_SX = 34,
            // the main program's (046) names: the feed's segment ids
            MCXSECD = 34,
            MCXSX = 34,
            NCXFUT = 35,
            MCXSE = 34,
            NSEFAO = 4,
            MCXFO = 2,
            MCXFAO_INDEX_FUTURE = 2,
            COMEXFAO = 5,
            NYMEXFAO = 8,
            NSEFAO_INDEX_FUTURES = 4 }
        public enum EquityInstrumentType { DEFAULT = 2 }
        public enum MCXInstrumentType { DEFAULT = 1, IRD = 2 }
        public enum NCDEXInstrumentType { DEFAULT = 1 }
        public enum CommodityInstrumentType { DEFAULT = 1 }
        public enum NCXInstrumentType { DEFAULT = 1 }
        public enum DGCXInstrumentType { FUTURE = 2 }
        public enum CMEInstrumentType { FAO = 1, IRD = 2 }
        public const int SEGMENT_ID_NCSNADL = -1;

        // Grid and DataSet columns that the windows of TickerPlant_UI read as CCommonConstants.TERMINAL_COLUMN_*
        // (the same names in TickerPlant_UI's frmUIBase and CUIConstants hold the same texts).
        public const string TERMINAL_COLUMN_INSTRUMENT = "Instrument";
        public const string TERMINAL_COLUMN_KEY = "Key";
        public const string TERMINAL_COLUMN_SYMBOL = "Symbol";
        public const string TERMINAL_COLUMN_TPILCODE = "TPILCode";
        // The chart's symbol and series columns that CFrmWorldCurrenciesInINR adds to its DataSet.
        public const string TERMINAL_COLUMN_SYMBATCHART = "SYMBATCHART";
        public const string TERMINAL_COLUMN_SERIESATCHART = "SERIESATCHART";

        // The derivatives reports (021 BelbeNor). INFOFEED_DERIVATIVE_SEGMENT: the exchange a report window is opened for
        // (its constructor's argument, and the ReportTypeCode a workspace keeps: 2 the second exchange, MCX-SX, else NSE 1).
        // INFOFEED_UDPSEGMENT_TYPE / MsgSegmentID: the feed's segment ids of their rows (BSE 3, NSE F&O 4, MCX-SX 34), and
        // InfoFeedInstrumentType the instrument types their touchline keys are made with (NSE derivatives 2, MCX-SX derivatives 4,
        // as the exchange parts' InfoFeed*InstrumentTypes). FilterCriteria / FIXTAGS / InfoFeedFilterCriteria: the request
        // filter tags (WebServiceConstant.FilterCriteria's numbers: report type 10001, instrument type 1041, product code
        // 1214, number of records 1144, the unusual/crasher operation code 1171, the newest time stamp 1195, the put-call
        // underlying 1153). The privilege groups are the arguments of CUIFunctions.IsUserPrivilegesAllowed: segment and
        // instrument (NSE derivatives 4 / 2, MCX-SX 34 / 4 as the market statistics window checks them) and the export
        // privilege 19 / 5 that the other windows check. LogTypes.Exception, TRACE_ERROR: the UI log (flag 3).
        // No file gives these numbers otherwise.
        public enum INFOFEED_DERIVATIVE_SEGMENT { NSE = 1, MCXSE = 2, MCX = MCXSE, MCXSX = MCXSE,
            // the main program's (046) names: the feed's segment ids
            INFOFEED_DERIVATIVE_SEGMENT_MCX = 2 }
        public enum INFOFEED_UDPSEGMENT_TYPE { BSEFO = 3, NSEFO = 4, MCXSXFO = 34 }
        public enum MsgSegmentID { msgNSEFAO = 4, msgMCXSX = 34 }
        public enum InfoFeedInstrumentType { NSE_TOUCHLINE_REQUEST = 2, EXT_REQUEST = 4, InfoFeedIndexFutures = 4 }
        public enum FilterCriteria { INSTRUMENT_TYPE = 1041, PRODUCT_TYPE = 1214, NO_OF_RECORDS = 1144, UNUSUALCRASHERREPORTBY = 1171, LASTUPDATE = 1195 }
        public enum FIXTAGS { UNDERLYING = 10001 }
        public enum InfoFeedFilterCriteria { FILTER_CRITERIA_SESSION_ID = 1153 }
        public enum SystemSettingsMasterGroups { FUTURES_AND_OPTIONS = 19, NSE_DERIVATIVES = 4, MCX_SX = 34 }
        public enum FutureAndOptionsGroup { FUTURES_AND_OPTIONS_GROUP_EXCEL_DOWNLOAD = 5 }
        public enum NSEDerivativesGroup { NSE_DERIVATIVES_ALL_CONTRACTS = 2 }
        public enum MCXSXGroup { MCX_TURNOVER = 4 }
        public enum MsgFeatureID { msgDerivativeModule = 19 }
        public enum LogTypes { Exception = 3 }
        public const short TRACE_ERROR = 3;
        // The exchange names the derivatives reports show and compare (the segment names of GetStringForSegment).
        public const string EXCHANGE_NSE = CTerminalConstants.LORVADEX_SEGMENT_NSE;
        public const string EXCHANGE_BSE = CTerminalConstants.LORVADEX_SEGMENT_BSE;

        // The economic data windows' (052 MeldaNor) request names for the data web service (segment 38, ECOIND).
        // Instrument types as 051's InfoFeedECOINDInstrumentTypes: Indian reports 1, world reports 2, the day's
        // (online) data 3; SEGMENT_ID the ECOIND segment itself. No file gives the other numbers: in order from 1.
        public enum InfoFeedECOINDInstrumentTypes { wpi = 1, ECOIND_GOI = 1, Group_IFMT = 1, FDI = 1, INSTRUMENT_REPORT = 1, ECOND = 2, NON_FARM_PAYROLL = 2, InfoFeed_ECOIND_Today_Data = 3, SEGMENT_ID = 38 }
        public enum InfoFeedECOINDInfoFeedField { FeatureType = 1, FTCode = 2, ReportId = 3, PeriodType = 4 }
        public enum InfoFeedECOINDFilterCriteriaType { FTCodeWiseINDDetails = 1, ReportIdWise = 2, TelecomSubscribers = 3 }
        public enum InfoFeedECOINDFTCode { WPI = 1 }
        public enum InfoFeedECOINDReportId { WPI = 1 }
        public enum InfoFeedFieldListId { INFOFEED_ECON_DATA_REPORTCODE = 1 }
        // The Global (CPI) window's reports, by country and period.
        public enum enmEconDataReports { US_CPI = 1, US_PPI, US_GDP_QUARTERLY, US_GDP_YEARLY, CANADA_CPI_MONTHLY, CANADA_CPI_YEARLY, UK_CPI_MONTHLY, UK_CPI_YEARLY,
            FRANCE_CPI_MONTHLY, FRANCE_CPI_YEARLY, GERMANY_CPI_MONTHLY, GERMANY_CPI_YEARLY, ITALY_CPI_MONTHLY, ITALY_CPI_YEARLY, JAPAN_CPI_MONTHLY, JAPAN_CPI_YEARLY }
        // Their export privilege (IsUserPrivilegesAllowed(ECO, PriEcoDataExportExcelComm)): the export-to-Excel privilege
        // of the other report windows (031's CUIFunctions.EXPORT_TO_EXCEL 19, PRIVILEGE_INDEX_EXPORT_TO_EXCEL 5).
        public enum CompModulesForInitials { ECO = 19 }
        public enum UTEcoPriv { PriEcoDataExportExcelComm = 5 }
        // Their log flags: 3, the UI log.
        public static class MessageType { public const short MSG_CLOSE = 3;
            // the main program's (046) names (no file gives their numbers: distinct)
            public const short FEED_NSE_INDICES = 1;
            public const short FEED_NSE_EQ_ITEM = 2; }
        public static class eErrorLevel { public const short Critical = 3; }
        public static class ErrorLogReportType { public const short ERROR = 3; }
    }
}
