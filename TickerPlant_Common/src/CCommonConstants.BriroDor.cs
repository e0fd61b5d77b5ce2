/*
 * Gathers shared identifiers as compile-time constants, enums and a few writable statics inside
 * one partial class, reached as CCommonConstants.Exchanges.CSE or
 * CCommonConstants.SegmentID.e_MCXSE. Many numbers recur under different names and meanings. 34 is
 * MCX-SX in Exchanges, Exchange, ExchangeType, enmExchangeList, SegmentID, MARKET_TYPE,
 * SegmentIdentifier and MCXSE_SEGMENT, and it is also TOKEN_NSE, so a raw number cannot tell which
 * set it came from. Public const values are compiled into each caller, so a changed value reaches
 * other assemblies only when they are rebuilt. The three static fields are the class's only
 * run-time state and are shared by the whole process.
 */
namespace TickerPlant_Common
{
    /// <summary>
    /// Names the main program (046) reads through CCommonConstants, written once with the
    /// members its callers use. Segment ids are the feed's (ENUM_TICKERPLANT_SEGMENT_ID), array lengths the SizeConst
    /// of the fields they fill; values that no file fixes are chosen distinct within their type.
    /// </summary>
    public partial class CCommonConstants
    {
        /// <summary>
        /// Segment ids as plain int constants, so they compare with integer header fields without
        /// casts. CSE here is 59, the same number as enumExchangeType.CSE and
        /// EMarketType.MarketType_CSE.
        /// </summary>
        public static class Exchanges
        {
            public const int BSE = 3;
            public const int MCX = 2;
            public const int NCDEX = 9;
            public const int COMEX = 5;
            public const int NYMEX = 8;
            public const int NSE = 4;
            public const int NCX = 35;
            public const int PRECIOUSMETAL = 1;
            public const int SPOT_FOREX = 19;
            public const int LME = 7;
            public const int TP_CONTRIBUTORS = 17;
            public const int MCX_SX = 34;
            public const int CCIL = 24;
            public const int MONEY = 23;
            public const int TULLETT = 41;
            public const int GENERAL = 25;
            public const int FIMMDA = 26;
            public const int SGX = 45;
            public const int NMCE = 15;
            public const int CBOTFX = 27;
            public const int CME = 49;
            public const int BURSAMALAYSIA = 50;
            public const int ICE = 46;
            public const int SMX = 52;
            public const int LIFFE = 54;
            public const int DGCX = 10;
            public const int GBOT = 55;
            public const int BFX = 56;
            public const int USE = 36;
            public const int DCE = 57;
            public const int CSE = 59;
            public const int ACE = 60;
        }
        /// <summary>
        /// A separate set from Exchanges. Most shared names carry the same number (BSE 3, MCX 2,
        /// CSE 59), but PRECIOUSMETAL is 4 here and 1 there, and 4 is Exchanges.NSE. A number read
        /// with one set must not be cast to the other.
        /// </summary>
        public enum Exchange
        {
            BSE = 3,
            MCX = 2,
            ICEX = 66,
            NCDEX = 9,
            COMEX = 5,
            NYMEX = 8,
            /// <summary>
            /// NSEFO is 0, the default of an Exchange field that was never assigned, so an unset
            /// Exchange reads as NSEFO.
            /// </summary>
            NSEFO = 0,
            NCORPTAX = 1,
            PRECIOUSMETAL = 4,
            INTL_FOREX = 12,
            LME = 7,
            TPCONTRIBUTORS = 17,
            MCX_SX = 34,
            MONEYMARKET = 30,
            CCIL = 24,
            TULLETT = 41,
            FIMMDA = 26,
            GLOBALINDICES = 42,
            SGX = 45,
            GENERALFEED = 47,
            ICE = 46,
            NMCE = 15,
            CBOT = 48,
            CME = 49,
            LIFFE = 54,
            DCE = 57,
            BURSAMALAYSIA = 50,
            SMX = 52,
            GBOT = 55,
            BFX = 56,
            DGCX = 10,
            INSURANCE = 43,
            MUTUALFUND = 28,
            USE = 36,
            ECOIND = 38,
            SPREAD_SYMBOL = 6,
            CUSTOM_INDICES_BSECOM = 11,
            CSE = 59,
            ACE = 60,
            NSEL = 40,
            NSECOM = 68,
            BSECOM = 69
        }
        // as TickerPlant_LME/src/CLMENames.cs
        public enum LOG_TYPE
    {
        ERROR = 13
    }
        // CheckForExpiry's f_nActive for a live contract (1): the quick watch drops the contracts whose flag differs
        public enum ExpiryFlag
        {
            NOT_APPLICABLE = 1
        }
        public const int LOGIN_TIME_FLAG = 1;
        /// <summary>
        /// Plain int constants, unlike the MARKET_TYPE enum below, whose values are segment ids.
        /// FUTURES here is 1, which is not a segment.
        /// </summary>
        public static class MarketType
        {
            public const int FUTURES = 1;
            public const int EQUITY = 19;
            public const int NORMAL_MARKET = 23;
        }
        /// <summary>
        /// NSE_CUR is 1 here while NSECUR_SEGMENT.NSECUR and MARKET_TYPE.NSECUR_MARKET_TYPE are 35,
        /// so the same segment has two numbers depending on the enum used. OTHER_EXCHANGES 0 is
        /// also the default of an unset field.
        /// </summary>
        public enum ExchangeType
        {
            OTHER_EXCHANGES = 0,
            MCX_SX = 34,
            NSE_CUR = 1,
            BSE = 3,
            NSE = 4,
            MCX = 2,
            NCDEX = 9
        }
        public static class eMessageId
        {
            public const int MID_EXCHANGE_FAO_TOUCHLINE = 1;
            public const int MID_EXCHANGE_FAO_SPREAD = 2;
            public const int MID_EXCHANGE_DERIVATIVE_TOUCHLINE = 3;
            public const int MID_EXCHANGE_FIM_FAO_TOUCHLINE = 4;
            public const int MID_EXCHANGE_FIM_FAO_SPREAD = 5;
        }
        /// <summary>
        /// Repeats Exchanges.MCX_SX at class level as an independent constant; changing one does
        /// not change the other.
        /// </summary>
        public const int MCX_SX = 34;
        /// <summary>
        /// EXCHANGE_CODE, SEGMENT and MESSAGE start at 1 while the two nested enums start at 0. The
        /// nested enums have identical members but are distinct types, so a value of one needs a
        /// cast to compare with the other.
        /// </summary>
        public static class PROFILE_XML_NODE_INDEX
        {
            public const int EXCHANGE_CODE = 1;
            public const int SEGMENT = 2;
            public const int MESSAGE = 3;
            public enum DELIVERY_REPORT_EQ_DATA
            {
                SCRIP_CODE = 0,
                SMSECAST_CODE = 1,
                NSE_SYMBOL = 2,
                MCXSE_ISIN_CODE = 3
            }
            public enum TECHNICAL_EQ_DATA
            {
                SCRIP_CODE = 0,
                SMSECAST_CODE = 1,
                NSE_SYMBOL = 2,
                MCXSE_ISIN_CODE = 3
            }
        }
        /// <summary>
        /// Numbered 0 to 24 without gaps, so each value is the member's position among the 25. The
        /// values are written out, so inserting a member does not shift the others.
        /// </summary>
        public enum ExportType
        {
            EPAEndOfDay = 0,
            ELEAgriWatch = 1,
            IndicesFixedArray = 2,
            IndicesCashArray = 3,
            INNews = 4,
            IFIDoubleArrayPort = 5,
            IMSUKHullTrades = 6,
            IMSUKContracts = 7,
            IMSIndicesNew = 8,
            IMSIndicesNewFixed = 9,
            IMSQuotesNonZero = 10,
            IMSTrdQuotesNoLiqCols = 11,
            IMSMarketDepth = 12,
            IMSCharts = 13,
            IMSExchCodesDNdr = 14,
            IMSTotalTurnOvr = 15,
            IMSAdvncGainersAndLosers = 16,
            IMSTotalContracts = 17,
            IMSOpenInterest = 18,
            IMSTotalTurnoverFinIlliq = 19,
            IMSRestrctdAccnts = 20,
            IMSSessionTime = 21,
            IMSTodaysTodays3MonthsShares = 22,
            IMSCircuits = 23,
            IMSDiffWitPrevDay = 24
        }
        public const int COMMON_QUOTE_PRIVILEGES_INDEX = 2;
        /// <summary>
        /// MSG_TYPE_ERROR shares 3 with FATAL_ERROR and BSE_CM further down, so the number alone
        /// does not say which was meant.
        /// </summary>
        public const int MSG_TYPE_ERROR = 3;
        /// <summary>
        /// ACTIVE is 0 and IN_ACTIVE 1, the reverse of ExpiryFlag, StatusYN and ContractStatus,
        /// whose single member marks a live contract with 1. An active flag from one set must not
        /// be tested against the other.
        /// </summary>
        public enum enmActiveFlag
        {
            ACTIVE = 0,
            IN_ACTIVE = 1
        }
        /// <summary>
        /// NCDEX and NCX repeat Exchanges.NCDEX (9) and Exchanges.NCX (35) as independent
        /// constants.
        /// </summary>
        public const int NCDEX = 9;
        public const int NCX = 35;
        /// <summary>
        /// Positions 0 to 6 without gaps, one per exchange. They are not segment ids:
        /// EXCHANGE_POS_BSE is 2 while BSE's segment is 3.
        /// </summary>
        public enum ExchangeCodes
        {
            EXCHANGE_POS_NCX = 0,
            EXCHANGE_POS_MCX_SX = 1,
            EXCHANGE_POS_BSE = 2,
            EXCHANGE_POS_MCX = 3,
            EXCHANGE_POS_NCDEX = 4,
            EXCHANGE_POS_NSE = 5,
            EXCHANGE_POS_TP_CONTRIBUTORS = 6
        }
        /// <summary>
        /// Near, mid and far are 1, 2 and 3, the same numbers as CURRENT_MONTH, NEXT_MONTH and
        /// FAR_MONTH in MCXSE_CONTRACT_TYPE and NCX_CONTRACT_TYPE further down.
        /// </summary>
        public const int CONTRACT_TYPE_NEAR = 1;
        public const int CONTRACT_TYPE_MID = 2; // ContractType.MIDMONTH_CONTRACT (CMDITerminalApp.CheckPortfolioIntegrity.cs casts these to ContractType)
        public const int CONTRACT_TYPE_FAR = 3;
        public const int MCX = 2;
        public const int NSE = 4;
        /// <summary>
        /// Segment ids (MCX 2, BSE 3, NSE 4, NCDEX 9, MCX-SX 34, NCX 35) plus NSESX 0, which is
        /// also the default of an unset enmExchangeList field.
        /// </summary>
        public enum enmExchangeList
        {
            MCX = 2,
            MCX_SX = 34,
            NCX = 35,
            BSE = 3,
            NSE = 4,
            NCDEX = 9,
            NSESX = 0
        }
        // the feed's segments (CMDITerminalApp.OptionCalculatorBCastRequest.cs's portfolio headers, keys and expiry checks): MCX-SX 34, NCX 35, NSE 4, MCX 2
        public enum SegmentID
        {
            e_MCXSE = 34,
            e_NCXFAO = 35,
            e_NSEFAO = 4,
            e_MCXFAO = 2
        }
        /// <summary>
        /// Indexes into a key split on '|'. For "59|1|1234", the layout
        /// CCSEEQIndexAdditionalInfo.CreateKey builds, SEGMENT_ID (0) gives "59", INSTRUMENT_TYPE
        /// (1) gives "1" and FT_CODE (2) gives "1234". Such a three-field key has no SERIES or NSE
        /// F&amp;O fields, so reading index 3 or above from it throws IndexOutOfRangeException.
        /// </summary>
        public enum SplitKeyStringPosition
        {
            SEGMENT_ID = 0,
            INSTRUMENT_TYPE = 1,
            FT_CODE = 2,
            SERIES = 3,
            NSE_FAO_INSTRUMENT_NAME = 4,
            NSE_FAO_EXPIRY_DATE = 5,
            NSE_FAO_EXPIRY_STRIKE_PRICE = 6,
            NSE_FAO_OPTION_TYPE = 7
        }
        public const int MCX_FAO = 2;
        /// <summary>
        /// Same numbers as CCIL_Instruments below, with FOREX here where that enum has FOREX_SPOT.
        /// The two are distinct types, so a value moves between them only by cast.
        /// </summary>
        public enum CCIL_Segments
        {
            CCIL_RBINDSOM = 0,
            CCIL_RBINDSCALLMONEY = 1,
            CCIL_CBLO = 2,
            CCIL_REPO = 3,
            CCIL_FOREX = 4,
            CCIL_CALL = 5,
            CCIL_CROMS = 6
        }
        /// <summary>
        /// MCX_FAO (2), NCX_FAO (35) and NCDEX_FAO (9) equal their exchanges' segment ids. NSE_FAO
        /// is 5 rather than NSE's 4, NSE_Segments.NSE_FAO is 2 and NSE_SEGMENT.FAO is 4, so these
        /// NSE F&amp;O names are not interchangeable.
        /// </summary>
        public const int NSE_FAO = 5;
        public const int NCX_FAO = 35;
        public const int NCDEX_FAO = 9;
        public const int BOLT = 6;
        // The option calculator's add (CMDITerminalApp.OptionCalculatorBCastRequest.cs) as a fixed instance (1), the type its Delete and close take back
        public enum BroadCast
        {
            REGISTER = 1
        }
        // CheckForExpiry's f_nActive for a live contract (1): CMDITerminalApp.OptionCalculatorBCastRequest.cs drops the keys whose flag differs
        public enum StatusYN
        {
            Y = 1
        }
        public enum TPContributors_Segments
        {
            TP_FOREX_FUTURES = 0,
            TP_FOREX_SPOT = 1,
            TP_FOREX_MIFOR = 2,
            TP_FOREX_MIOIS = 3,
            TP_FOREX_CROSSCURRENCY = 4
        }
        public enum TULLETT_Segments
        {
            TULLETT_FOREX_FORWARDS = 0,
            TULLETT_FOREX_SPOT = 1,
            TULLETT_MONEY_MARKET = 2,
            TULLETT_BOND = 3,
            TULLETT_FOREX_OPTIONS = 4
        }
        /// <summary>
        /// NSE_CM carries NSE's segment id 4 and BSE_CM further down carries BSE's 3, while
        /// MCX_SX_FAO is 7, not MCX-SX's 34.
        /// </summary>
        public const int NSE_CM = 4;
        public const int MCX_SX_FAO = 7;
        public const int SEGMENT_EQUITIES = 8;
        /// <summary>
        /// This enum and the *_INST enums below each number from 0, so an instrument value means
        /// nothing without the segment beside it.
        /// </summary>
        public enum INFOFEED_SEGMENT
        {
            INFOFEED_MCASTPRIVILEGE_SEGMENT = 0,
            INFOFEED_DERIVATIVE_SEGMENT = 1,
            INFOFEED_RISK_SEGMENT = 2,
            INFOFEED_SEGMENT_SYSTEM = 3
        }
        public enum INFOFEED_MCASTPRIVILEGE_INST
        {
            INFOFEED_MCASTPRIVILEGE_INFORMATION = 0,
            INFOFEED_MCASTPRIVILEGE_RISK = 1,
            INFOFEED_MCASTPRIVILEGE_PRICER = 2,
            INFOFEED_MCASTPRIVILEGE_EQ_INSTRUMENT_ADDON = 3,
            INFOFEED_MCASTPRIVILEGE_FOREX_PRICER = 4
        }
        // the segments CMDITerminalApp.ArbitrageWatchAdd.cs hands to CheckForExpiry (which counts MCX's and MCX-SX's expiries from 1970): the feed's
        // NSE, MCX, MCX-SX, NSE currency and NCDEX
        public enum MARKET_TYPE
        {
            NSEFAO_MARKET_TYPE = 4,
            MCX_MARKET_TYPE = 2,
            MCXSX_MARKET_TYPE = 34,
            NSECUR_MARKET_TYPE = 35,
            NCDEX_MARKET_TYPE = 9
        }
        public enum BURSAMALAYSIA_Segments
        {
            COMMODITY_FUTURES = 0,
            COMMODITY_SPREAD = 1,
            FINANCIAL_FUTURES = 2,
            FINANCIAL_SPREAD = 3
        }
        public enum ICE_Segments
        {
            ICE_FUTURES = 0,
            ICE_COMMODITY_FUTURES = 1,
            ICE_EUROPE_FUTURES = 2,
            ICE_EUROPE_COMMODITY_FUTURES = 3
        }
        // a portfolio key's field 1 (the instrument type, NSE equity 1) and field 2 (1 scrip, 2 index), as
        // CfrmPortfolioSearch writes them ("4|1|1|2885|EQ|N"); CMDITerminalApp.IntradayHistoryProfileData.cs matches them against these
        public enum NSE_Segments
        {
            NSE_EQ = 1,
            NSE_INDEX = 1,
            NSE_FAO = 2,
            NSE_WDM = 3
        }
        /// <summary>
        /// ETH 1 and RTH 2, the same values as ETH_SESSION and RTH_SESSION in SessionTypes, so
        /// either class compares with the same field.
        /// </summary>
        public static class SessionIndicator
        {
            public const int ETH = 1;
            public const int RTH = 2;
        }
        public static class SessionTypes
        {
            public const int ETH_SESSION = 1;
            public const int RTH_SESSION = 2;
        }
        public const int COMMON_SNAP_QUOTE_PRIVILEGES_INDEX = 9;
        public const int CCIL_EXCHANGE_INDEX = 10;
        /// <summary>
        /// Consecutive from 1, so 0 matches none of these events.
        /// </summary>
        public static class EventTypes
        {
            public const int InitialiseEvent = 1;
            public const int DISCONNECT_COMM_CLI = 2;
            public const int OPEN_CONNECTION = 3;
            public const int SEND_INFO = 4;
            public const int CALL_SEND = 5;
            public const int CLOSE_CONNECTION = 6;
            public const int CELERITAS_EVENT_ANY = 7;
        }
        public enum CCIL_Instruments
        {
            CCIL_RBINDSOM = 0,
            CCIL_RBINDSCALLMONEY = 1,
            CCIL_CBLO = 2,
            CCIL_REPO = 3,
            CCIL_FOREX_SPOT = 4,
            CCIL_CALL = 5,
            CCIL_CROMS = 6
        }
        public const int BSE = 3;
        // the option calculator's (031) underlying tags (m_bIsUnderLying) that 046 asks the underlying's ticks by: 0 the stock's or
        // index's own touchline, 2 the near future's (Future Price ticked, MCX, NCDEX)
        public enum eAsset
        {
            e_IDX = 2,
            e_EQ = 0
        }
        public enum InfoFeedNSECDInstrumentTypes
        {
            S_TPI_NSE_CD_RESULTS_OR_ANNOUNCEMENTS = 0,
            S_TPI_NSE_CD_BSE_ANNOUNCEMENTS = 1,
            S_TPI_NSE_CD_SECURITY_LEVEL_DETAILS = 2
        }
        public enum MCX_SX_Segments
        {
            MCXSX_FUTURES = 0,
            MCXSX_EQUITY = 1,
            MCXSX_CURRENCY = 2
        }
        public enum GENERAL_Segments
        {
            RBI_REFERENCE_RATES = 0,
            MONEY_MARKETS_AND_BONDS = 1,
            COMMODITIES = 2
        }
        public enum MCX_Segments
        {
            MCX_FUTURES = 0,
            MCX_SPOT = 1
        }
        public enum NCDEX_Segments
        {
            NCDEX_FUTURES = 0,
            NCDEX_SPOT = 1
        }
        public const int BSE_CE = 11;
        public const string FAO_TITLE_SEPERATOR = "FAO_TITLE_SEPERATOR";
        // as NorbeRa/src/CCommonConstants.cs
	
        /// <summary>
        /// FALSE and TRUE are short values, not bool, so they can be compared with integer status
        /// fields. SUCCESS1 and FALSE share the value 0, so a plain 0 result cannot tell them
        /// apart.
        /// </summary>
        public const short FALSE							=   0;
        public const int LME_PLASTIC = 2;
        // CheckForExpiry's f_nActive for a live contract (1); CMDITerminalApp.SelectChartShortcutNSEMCXNCDEX.cs drops the contracts that differ
        public enum ContractStatus
        {
            TICK_ELIGIBILITY = 1
        }
        /// <summary>
        /// FAILURE is 1 here, whereas EnumErrorCodes.FALIURE and enumReturnValue.FAILURE are -1. A
        /// caller testing for a negative result misses this failure.
        /// </summary>
        public enum enmReturnValues
        {
            SUCCESS = 0,
            FAILURE = 1
        }
        /// <summary>
        /// The literal "\\" is a single backslash character, a string of length 1.
        /// </summary>
        public const string STRING_REVERSE_SLASH = "\\";
        // the feed's segments, as the market watch's keys and the portfolio headers carry them (NSE F&O is NSE,
        // instrument type 2)
        public enum SegmentIdentifier
        {
            NSEEQ = 4,
            BSEEQ = 3,
            MCXSECUR = 34,
            /// <summary>
            /// NSEFNO repeats NSEEQ's 4, so Enum.ToString cannot tell them apart, and a switch
            /// listing both as case labels does not compile.
            /// </summary>
            NSEFNO = 4
        }
        public const int C_LOG_LEVEL_1 = 14;
        public static class ControlBCastMessageFlag
        {
            public const int ADD = 1;
        }
        public const int TRACE_LEVEL = 15;
        // IsDelayExists' answer while the feed is delayed (1); CMDITerminalApp.OptionCalculatorBCastRequest.cs drops the request then
        public enum ProcessStatus
        {
            Processing = 1
        }
        public enum enmErrorType
        {
            SINGLE_LOG = 0
        }
        public const int TP_CONTRIBUTORS_EXCHANGE_INDEX = 16;
        public const int UI_FIMM_EXCHANGE_INDEX = 17;
        public enum InfoFeedNSEIndexInstrumentTypes
        {
            S_TPI_NSE_INDEX_INFO = 0,
            S_TPI_NSE_INDEX_FUND_MANAGERS = 1,
            S_TPI_NSE_INDEX_CHAT = 2
        }
        /// <summary>
        /// Logon 1, LBS logon 2 and logoff 3 here, while InfoFeedMessageTypesForInfo numbers logon
        /// 0, logoff 1 and LBS logon 2. So 1 is logon here and logoff there; only 2 (LBS logon)
        /// agrees.
        /// </summary>
        public static class InfoFeedMessageTypes
        {
            public const int S_TPI_USER_LOGON_REQ = 1;
            public const int S_TPI_LBS_USER_LOGON_REQ = 2;
            public const int S_TPI_USER_LOGOFF_REQ = 3;
        }
        public enum CBOTFX_Segments
        {
            CBOT_FXIDX_FUTURES = 0,
            CBOT_COMMODITY_FUTURES = 1
        }
        public enum MCX_Instruments
        {
            MCX_SCRIP = 0,
            MCX_INDEX = 1
        }
        public enum CME_Segments
        {
            CURRENCY_FUTURES = 0,
            IRD_FUTURES = 1
        }
        public enum BURSAMALAYSIA_Instruments
        {
            BURSAMALAYSIA_FUTURES = 0
        }
        public enum ICE_Instruments
        {
            ICE_FUTURES = 0
        }
        /// <summary>
        /// Same members and numbers as DGCX_Instruments below (FUTURES 0, FNO 1), but the two are
        /// separate types.
        /// </summary>
        public enum DGCX_Segments
        {
            DGCX_FUTURES = 0,
            DGCX_FNO = 1
        }
        public enum NCDEX_Instruments
        {
            NCDEX_SCRIP = 0,
            NCDEX_INDEX = 1
        }
        public enum SpotForex_Segments
        {
            FOREX_SPOT = 0,
            FOREX_FUTURES = 1
        }
        public const int MCX_SX_MARKET_FAO = 18;
        public const int EXCHANGE_CODE_BSE = 19;
        public const int EXCHANGE_CODE_NSE = 20;
        public const int EXCHANGE_CODE_MCX_SX = 21;
        public const int MCXSE_FAO = 22;
        // the portfolio headers' segments (CMDITerminalApp.DashBoardAddFromQuickWatch.cs): the feed's NSE, MCX, COMEX, NYMEX
        public enum InstrumentTypess
        {
            NSEFAO = 4,
            MCXFAO = 2,
            COMEX = 5,
            NYMEX = 8
        }
        /// <summary>
        /// ICE_TOUCHLINE is 0, the default of an unassigned ICEPacketType, so a field never set
        /// reads as touchline. The other packet-type enums likewise number from 0 in declaration
        /// order.
        /// </summary>
        public enum ICEPacketType
        {
            ICE_TOUCHLINE = 0,
            ICE_COMMODITY = 1,
            ICE_EUROPE = 2,
            ICE_EUROPE_COMMODITY = 3
        }
        public enum BURSAMALAYSIAPacketType
        {
            BURSAMALAYSIA_TOUCHLINE_COMMODITY = 0,
            BURSAMALAYSIASPREAD_TOUCHLINE_COMMODITY = 1,
            BURSAMALAYSIAFINANCIAL_TOUCHLINE_COMMODITY = 2,
            BURSAMALAYSIAFINANCIALSPREAD_TOUCHLINE_COMMODITY = 3
        }
        public const int NEWS_SORCE_INDEX_LORVADEX = 23;
        public const int NEWS_SORCE_INDEX_TPCONTENTS = 24;
        public const int NEWS_SORCE_INDEX_DOW_JONES = 25;
        public const int NSE_EXCHANGE_INDEX = 26;
        public const int ICE_EXCHANGE_INDEX = 27;
        public const int BURSA_MALAYSIA_INDEX = 28;
        /// <summary>
        /// Each IPC_ and TAG_ string, like FAO_TITLE_SEPERATOR above, holds the constant's own name
        /// as its text. Renaming a constant in code does not change that text, and changing the
        /// text changes every key it is matched against.
        /// </summary>
        public const string IPC_DATA_CLI_REMOTE = "IPC_DATA_CLI_REMOTE";
        public const string IPC_PROXY_REMOTE = "IPC_PROXY_REMOTE";
        public const int TICKERPLANT_APP_NOT_INITIALIZED = 29;
        public const int LOGIN_NOT_SUCCESSFUL = 30;
        public enum InfoFeedNCDEXInstrumentTypes
        {
            S_TPI_NCDEX_FUTURES = 0,
            S_TPI_NCDEX_SCRIP_DETAILS = 1
        }
        public enum BSE_Segments
        {
            BSE_EQ = 0,
            BSE_INDEX = 1
        }
        public enum GBOT_Segments
        {
            GBOT_FUTURES = 0
        }
        public enum BFX_Segments
        {
            BFX_FUTURES = 0
        }
        /// <summary>
        /// Scrip is 1 and index 2 here, while MCX_Instruments, NCDEX_Instruments,
        /// MCX_SX_Instruments and BSE_Instruments use scrip 0 and index 1, so the same number means
        /// different things across exchanges.
        /// </summary>
        public enum NSE_Instruments
        {
            NSE_SCRIP = 1,
            NSE_INDEX = 2
        }
        public const int SCRIP_TYPE_STOCKS = 31;
        public const int MCX_SX_CONTRACT_TYPE_FUT = 32;
        public const int INFORMATIONAL = 33;
        // as ContractType.CONTRACT_TYPE_CURENT_MON / _NEXT_MON / _FAR_MON, which CMDITerminalApp.ArbitrageWatchAdd.cs compares them with
        public enum MCXSE_CONTRACT_TYPE
        {
            CURRENT_MONTH = 1,
            NEXT_MONTH = 2,
            FAR_MONTH = 3
        }
        // as ContractType.CONTRACT_TYPE_CURENT_MON / _NEXT_MON / _FAR_MON, which CMDITerminalApp.ArbitrageWatchAdd.cs compares them with
        public enum NCX_CONTRACT_TYPE
        {
            CURRENT_MONTH = 1,
            NEXT_MONTH = 2,
            FAR_MONTH = 3
        }
        public enum SEGMENTS_IDS
        {
            NCDEX_SEGMENT_ID = 9
        }
        /// <summary>
        /// TOKEN_NSE is 34, the same number as MCX-SX's segment id, while the other TOKEN_
        /// constants run from 79 to 101. A token must not be matched against segment ids.
        /// </summary>
        public const int TOKEN_NSE = 34;
        public const int NSE_SYMBOLIC_LENGTH_7 = 35;
        public const int NSE_INSTR_TYPE_3 = 36;
        public enum MCXSXPacketType
        {
            MCXSX_TOUCHLINE = 0,
            MCXSX_MARKET_PICTURE = 1,
            MCXSX_DERV_TOUCHLINE = 2
        }
        public enum MarketSegment
        {
            e_FO = 0
        }
        public const int NEWS_SORCE_INDEX_BSE = 37;
        public const int NEWS_SORCE_INDEX_AGRIWATCH = 38;
        public const int NEWS_SORCE_INDEX_PTI = 39;
        /// <summary>
        /// Writable static rather than const, so one assignment is seen by every reader in the
        /// process. The initialiser gives 0 until something assigns it.
        /// </summary>
        public static int m_nTimeZone = 0;
        public const int FOREX_EXCHANGE_INDEX = 41;
        public const int LME_EXCHANGE_INDEX = 42;
        public const string TAG_COLUMN_PROFILE = "TAG_COLUMN_PROFILE";
        public const string TAG_SETTING = "TAG_SETTING";
        public enum InfoFeedMessageTypesForInfo
        {
            S_TPI_LOGON_INFO = 0,
            S_TPI_LOGOFF_INFO = 1,
            S_TPI_LBS_LOGON_INFO = 2
        }
        public enum InfoFeedDebtStatusReportInstrumentTypes
        {
            S_TPI_DEBT_STATUS_REPORT_MF = 0,
            S_TPI_DEBT_STATUS_REPORT_MSEI = 1
        }
        public enum InfoFeedMCXSXInstrumentTypes
        {
            S_TPI_MCX_SX_FUTURES = 0,
            S_TPI_MCX_SX_SPOT = 1
        }
        public enum InfoFeedCCILInstrumentTypes
        {
            S_TPI_CCIL_YIELD_CURVE = 0
        }
        public enum MCX_SX_Instruments
        {
            MCXSX_SCRIP = 0,
            MCXSX_INDEX = 1
        }
        public enum BSE_Instruments
        {
            BSE_SCRIP = 0,
            BSE_INDEX = 1
        }
        public enum MONEY_Segments
        {
            MONEY_OPEN = 0
        }
        public enum FIMMDA_Segments
        {
            FIMMDA_YC = 0
        }
        public enum CBOTFX_Instruments
        {
            CBOT_FUTURES = 0
        }
        public enum CME_Instruments
        {
            CME_FUTURES = 0
        }
        public enum SMX_Segments
        {
            SMX_FUTURES = 0
        }
        public enum LIFFE_Segments
        {
            LIFFE_FUTURES = 0
        }
        public enum DGCX_Instruments
        {
            DGCX_FUTURES = 0,
            DGCX_FNO = 1
        }
        /// <summary>
        /// GBOT_Instruments and BFX_Instruments add INDEX 1 beside FUTURES 0, although their
        /// segment enums hold only FUTURES.
        /// </summary>
        public enum GBOT_Instruments
        {
            GBOT_FUTURES = 0,
            GBOT_INDEX = 1
        }
        public enum BFX_Instruments
        {
            BFX_FUTURES = 0,
            BFX_INDEX = 1
        }
        public enum USE_Segments
        {
            USE_CURRENCY = 0
        }
        /// <summary>
        /// CSE_EQ is 0 here while CSE's segment id is 59 (Exchanges.CSE). This enum numbers
        /// segments inside CSE, not feed segments.
        /// </summary>
        public enum CSE_Segments
        {
            CSE_EQ = 0
        }
        public enum NCX_Segments
        {
            NCX_FUTURES = 0
        }
        public enum PRECIOUSMETAL_Segments
        {
            PRECIOUSMETAL_SPOT = 0
        }
        public const int MCX_MARKET_COM = 44;
        public const int MCX_SX_MARKET_COM = 45;
        public const int MCX_SX_MARKET_CAPITAL = 46;
        public const int NCX_MARKET_COM = 47;
        public const int BSE_MARKET_CAPITAL = 48;
        public const int NSE_CAPITAL = 49;
        public enum enmCalledBy
        {
            Normal = 0
        }
        public const int NSE_CONTRACT_TYPE_FUT = 50;
        public const int NSEIX_CAPITAL_MARKET = 51;
        public const int FATAL_ERROR = 3;
        public const int PUCCA = 52;
        public const int BSE_CM = 3;
        public const int NTL = 53;
        public const int CMBOLT = 54;
        public const int TPSpot = 55;
        public const int FaoME = 56;
        public const int MCX_SX_DVM = 57;
        public const int CURFUT = 58;
        public const int MAX_NO_OF_SCRIP_IN_1_HOST_PROFILE_REQ = 59;
        public enum MCXSE_SEGMENT
        {
            FAO = 34 // the feed's MCX-SX (CMDITerminalApp.ArbitrageWatchAdd.cs's portfolio header)
        }
        /// <summary>
        /// NSEEQ is 1 here but 4 in SegmentIdentifier; the same member name means different numbers
        /// in the two enums.
        /// </summary>
        public enum NSEScripValue
        {
            NSEDER = 0,
            NSEEQ = 1
        }
        public enum DGCXPacketType
        {
            DGCX_TOUCHLINE = 0,
            DGCX_FNO_TOUCHLINE = 1
        }
        public enum CBOTPacketType
        {
            CBOT_TOUCHLINE_FX_INDEX = 0,
            CBOT_TOUCHLINE_COMMODITY = 1
        }
        public enum CMEPacketType
        {
            CME_TOUCHLINE_CURRENCY = 0,
            CME_TOUCHLINE_IR_DEPOSIT = 1
        }
        public enum NSEPacketType
        {
            NSE_TOUCHLINE_FUTURE = 0,
            NSE_TOUCHLINE_FUTURE_SPREAD = 1
        }
        /// <summary>
        /// e_MCXSE is 0 here but 34 in SegmentID, so the shared name does not mean a shared value.
        /// </summary>
        public enum eMarketType
        {
            e_MCXSE = 0
        }
        public const int NEWS_SORCE_INDEX_ALL = 60;
        public const char DELIMITER_OR = '|';
        public const char DELIMITER_COMMA = '|';
        /// <summary>
        /// Writable statics like m_nTimeZone, shared by the whole process. This class only declares
        /// them, and readers see whatever value was last assigned.
        /// </summary>
        public static string LORVADEX_TIMEZONE_OFFSET_IN_HHMM_FORMAT = "";
        public static string m_strSeletedTimeZone = "";
        public const int MCX_EXCHANGE_INDEX = 64;
        public const int NCDEX_EXCHANGE_INDEX = 65;
        public const int COMMON_SNAPQUOTE_AND_TOUCHLINE_PRIVILEGES_INDEX = 66;
        public const int GENERAL_FEED_INDEX = 67;
        public const int CME_EXCHANGE_INDEX = 68;
        public const string IPC_PROXY_HOST = "IPC_PROXY_HOST";
        public const string IPC_PROXY_USER = "IPC_PROXY_USER";
        public const string IPC_PROXY_PASSWORD = "IPC_PROXY_PASSWORD";
        public const string IPC_PROXY_DOMAIN_USER = "IPC_PROXY_DOMAIN_USER";
        public const string IPC_PROXY_DOMAIN_PASSWORD = "IPC_PROXY_DOMAIN_PASSWORD";
        public const string IPC_PROXY_DOMAIN_NAME = "IPC_PROXY_DOMAIN_NAME";
        // AutoReconnect (046 CMDITerminalApp.ReconnectionAndEventTracker.cs) reconnects when both the link's stored status (CCommCliInterfaceInfo
        // .GetConnectionOpenStatus) and the feed library's IsConnectionOpen answer this: 0, a link that is not open, as
        // 046's other checks of the two read it (CMDITerminalApp.CommCliInterfaceConnection.cs: "if connection closed for any reason, reconnect").
        public const int ERROR_CONNECTION_OPEN = 0;
        public enum INFOFEED_DERIVATIVE_INST
        {
            INFOFEED_DERIVATIVE_INSTRUMENT_FUT_IDX = 0,
            INFOFEED_DERIVATIVE_INSTRUMENT_FUT_STK = 1
        }
        public static class InfoFeedMessageCategory
        {
            public const int S_TPI_USER = 1;
        }
        public enum InfoFeedProductType
        {
            S_TPI_PRODUCT_TERMINAL = 0
        }
        public enum InfoFeedBSEInstrumentTypes
        {
            S_TPI_BSE_EQ_RESULTS_OR_ANNOUNCEMENTS = 0,
            S_TPI_BSE_EQ_SECURITY_LEVEL_DETAILS = 1
        }
        public enum InfoFeedMFAndFIInstrumentTypes
        {
            S_TPI_MF_AND_FI_CORP_INFO = 0,
            S_TPI_MF_AND_FI_RBI_REPORTS = 1
        }
        public enum InfoFeedCurrencyMarketDerivativeInstrumentTypes
        {
            S_TPI_CURRENCY_MARKET_DERIVATIVE_FUTURES = 0
        }
        public enum SocketStatusEvent
        {
            UIC_WEBINFOFEED_SOCKET_STATUS_EVENT_SOCKET = 0
        }
        public static class WindowsMessageTypes
        {
            // Windows' WM_CLOSE (0x0010), which the main window's WndProc answers (CMDITerminalApp.CommCliMessagesAndVisualSettings.cs)
            public const int WM_CLOSE = 16;
        }
        public enum LME_Segments
        {
            LME_FUTURES = 0
        }
        public enum SGX_Instruments
        {
            /// <summary>
            /// SGX_Instruments and SGX_Segments both name their member SGX_FUTURES with value 0.
            /// The enum type must be written out to tell them apart.
            /// </summary>
            SGX_FUTURES = 0
        }
        public enum SGX_Segments
        {
            SGX_FUTURES = 0
        }
        public enum NMCE_Instruments
        {
            NMCE_FUTURES = 0
        }
        public enum NMCE_Segments
        {
            NMCE_FUTURES = 0
        }
        public enum SMX_Instruments
        {
            SMX_FUTURES = 0
        }
        public enum DCE_Instruments
        {
            DCE_FUTURES = 0
        }
        public enum DCE_Segments
        {
            DCE_FUTURES = 0
        }
        public enum CSE_Instruments
        {
            CSE_SCRIP = 0
        }
        public enum ACE_Instruments
        {
            ACE_COMMODITY_FUTURES = 0
        }
        public enum ACE_Segments
        {
            ACE_COMMODITY_FUTURES = 0
        }
        public enum COMEX_Instruments
        {
            COMEX_FUTURES = 0
        }
        public enum COMEX_Segments
        {
            COMEX_FUTURES = 0
        }
        public enum NYMEX_Instruments
        {
            NYMEX_FUTURES = 0
        }
        public enum NYMEX_Segments
        {
            NYMEX_FUTURES = 0
        }
        public const int MCX_CONTRACT_TYPE_FUT = 69;
        public const int MCX_SX_CONTRACT_TYPE_EQ = 70;
        public const int NCX_CONTRACT_TYPE_FUT = 71;
        public const int BSE_CONTRACT_TYPE_EQ = 72;
        public const int NSE_CONTRACT_TYPE_EQ = 73;
        public const int NCDEX_CONTRACT_TYPE_FUT = 74;
        public const int NCDEX_MARKET_COM = 75;
        public const int NSE_SPOT_EXCHANGE = 76;
        public const int CAPITAL_MARKET_CONTRACT_TYPE_CAPITAL = 77;
        public const int LME_STEEL = 3;
        public enum NSE_CONTRACT_TYPE
        {
            CURRENT_MONTH = 1 // ContractType.CONTRACT_TYPE_CURENT_MON (CMDITerminalApp.ArbitrageWatchAdd.cs)
        }
        public enum NSE_SEGMENT
        {
            FAO = 4 // the feed's NSE (CMDITerminalApp.ArbitrageWatchAdd.cs's portfolio header)
        }
        public enum MCX_CONTRACT_TYPE
        {
            CURRENT_MONTH = 1 // ContractType.CONTRACT_TYPE_CURENT_MON (CMDITerminalApp.ArbitrageWatchAdd.cs)
        }
        /// <summary>
        /// MCX and NCDEX below carry their exchanges' segment ids (2 and 9), like NSE_SEGMENT.FAO's
        /// 4.
        /// </summary>
        public enum MCX_SEGMENT
        {
            MCX = 2
        }
        public enum TPCONTRIBUTORS_SEGMENT
        {
            NSECD = 17 // TickerPlant_TPContributors' segment (CMDITerminalApp.ArbitrageWatchAdd.cs's FOREX FWD, instrument type 2)
        }
        public enum NSECUR_SEGMENT
        {
            NSECUR = 35 // the feed's NSE currency segment
        }
        public enum NCDEX_CONTRACT_TYPE
        {
            CURRENT_MONTH = 1 // ContractType.CONTRACT_TYPE_CURENT_MON (CMDITerminalApp.ArbitrageWatchAdd.cs)
        }
        public enum NCDEX_SEGMENT
        {
            NCDEX = 9
        }
        public const int INIT_ERROR_EXCEPTION = 78;
        public enum RequestType
        {
            SYMBOL = 0
        }
        public const int TOKEN_SGX = 79;
        /// <summary>
        /// SGXPacketType and each single-member packet type below hold only 0, which is also an
        /// unset field's default.
        /// </summary>
        public enum SGXPacketType
        {
            SGX_TOUCHLINE = 0
        }
        public const int TOKEN_MCX = 80;
        public enum MCXPacketType
        {
            MCX_TOUCHLINE = 0
        }
        public const int TOKEN_DGCX = 81;
        public const int TOKEN_ICE = 82;
        public const int TOKEN_CBOT = 83;
        public const int TOKEN_CME = 84;
        public const int TOKEN_BURSAMALAYSIA = 85;
        public const int TOKEN_LIFFE = 86;
        public enum LIFFEPacketType
        {
            LIFFE_TOUCHLINE = 0
        }
        public const int TOKEN_ICEX = 87;
        public const int TOKEN_SMX = 88;
        public enum SMXPacketType
        {
            SMX_TOUCHLINE = 0
        }
        public enum ICEXPacketType
        {
            ICEX_TOUCHLINE = 0
        }
        public const int TOKEN_NMCE = 89;
        public enum NMCEPacketType
        {
            NMCE_TOUCHLINE = 0
        }
        public const int TOKEN_GBOT = 90;
        public enum GBOTPacketType
        {
            GBOT_TOUCHLINE = 0
        }
        public const int TOKEN_BFX = 91;
        public enum BFXPacketType
        {
            BFX_TOUCHLINE = 0
        }
        public const int TOKEN_USE = 92;
        public const int TOKEN_DCE = 93;
        public enum DCEPacketType
        {
            DCE_TOUCHLINE = 0
        }
        public const int TOKEN_ACE = 94;
        public enum ACEPacketType
        {
            ACE_TOUCHLINE = 0
        }
        public const int TOKEN_NCDEX = 95;
        public enum NCDEXPacketType
        {
            NCDEX_TOUCHLINE = 0
        }
        public const int TOKEN_COMEX = 96;
        public enum COMEXPacketType
        {
            COMEX_TOUCHLINE = 0
        }
        public const int TOKEN_NYMEX = 97;
        public enum NYMEXPacketType
        {
            NYMEX_TOUCHLINE = 0
        }
        public const int TOKEN_NSECOM = 98;
        public const int TOKEN_BSECOM = 99;
        public const int TOKEN_NCX = 100;
        public const int TOKEN_MCX_SX = 101;
        public const int BFX_EXCHANGE_INDEX = 102;
        /// <summary>
        /// The *_EXCHANGE_INDEX numbers are not segment ids. CSE_EXCHANGE_INDEX is 103 while CSE's
        /// segment is 59, and BSE_EXCHANGE_INDEX is 105 against BSE's 3.
        /// </summary>
        public const int CSE_EXCHANGE_INDEX = 103;
        public const int NSECOM_EXCHANGE_INDEX = 104;
        public const int BSE_EXCHANGE_INDEX = 105;
        public const int COMEX_EXCHANGE_INDEX = 106;
        public const int NYMEX_EXCHANGE_INDEX = 107;
        public const int COMMON_NSE_NFO_SNAP_QUOTE_PRIVILEGES_INDEX = 108;
        public const int PRECIOUS_METAL_EXCHANGE_INDEX = 109;
        public const int TP_CONTRIBUTORS_INDIVIDUAL_PRIVILEGES_INDEX = 110;
        public const int TP_CONTRIBUTORS_ALL_PRIVILEGES_INDEX = 111;
        public const int TP_CONTRIBUTORS_GROUP_PRIVILEGES_INDEX = 112;
        public const int TP_CONTRIBUTORS_SNAPONLY_PRIVILEGES_INDEX = 113;
        public const int TP_CONTRIBUTORS_TICKERONLY_PRIVILEGES_INDEX = 114;
        public const int MCX_SX_EXCHANGE_INDEX = 115;
        public const int MONEYMARKET_INDEX = 116;
        public const int ICEX_EXCHANGE_INDEX = 117;
        public const int COMMON_CLIENT_PRIVILEGES_INDEX = 118;
        public const int COMMON_FOREXMETALS_PRIVILEGES_INDEX = 119;
        public const int COMMON_MIDCONTRACTS_PRIVILEGES_INDEX = 120;
        public const int COMMON_CONTRACTS_PRIVILEGES_INDEX = 121;
        public const int COMMON_DUAL_SELL_PRIVILEGES_INDEX = 122;
        public const int SGX_EXCHANGE_INDEX = 123;
        public const int ICE_COMMODITY_PRIVILEGES_INDEX = 124;
        public const int ICE_EUROPEFAO_PRIVILEGES_INDEX = 125;
        public const int ICE_EUROPECOMM_PRIVILEGES_INDEX = 126;
        public const int NMCE_EXCHANGE_INDEX = 127;
        public const int CME_FX_AGRI_PRIVILEGES_INDEX = 128;
        public const int CME_IRD_PRIVILEGES_INDEX = 129;
        public const int COMMON_BOARD_1 = 130;
        public const int COMMON_BOARD_2 = 131;
        public const int COMMON_BOARD_3 = 132;
        public const int COMMON_BOARD_4 = 133;
        public const int SMX_EXCHANGE_INDEX = 134;
        public const int DGCX_EXCHANGE_INDEX = 135;
        public const int INSURANCE_MARKET_EXCHANGE_INDEX = 136;
        public const int MUTUALFUND_INDEX = 137;
        // The values 046 compares them with: m_nLogOffRequestStatus is set to 1 by a log-off request (Channelutility.cs,
        // _Events.cs); m_nUIInitializationStatus is 0 until the post-login work has initialised the windows and again
        // when it failed (CMDITerminalApp.LoginConfigurationAndCleanUp.cs), 1 after (CMDITerminalApp.PostLogonAndSendToActiveWindows.cs). StartReconnection (CMDITerminalApp.ReconnectionAndEventTracker.cs) reconnects in neither case.
        public const int LOGOFF_REQUEST_SEND = 1;
        public const int UI_INITIALIZATION_FAILED = 0;
        // milliseconds between a lost link and each attempt to log on again (StartReconnection, CMDITerminalApp.ReconnectionAndEventTracker.cs); no file gives it
        public const int TICKERPLANT_RECONNECTING_INTERVAL = 5000;
        public const int DUMMY_UID = 141;
        // the tick volume check and value of a Time & Sales opened from no market watch (CMDITerminalApp.ReconnectionAndEventTracker.cs): none, as the watch's (0, 0)
        public const int PORTFOLIO_NOT_SELECTED = 0;
        public const int NOT_FROM_MARKET_WATCH = 0;
        public const int MARKET_SEGMENT_CASH = 144;
        public enum INFOFEED_RISK_INST
        {
            INFOFEED_RISK_SEGMENT_MARGIN = 0
        }
        public enum INFOFEED_SEGMENT_INST
        {
            INFOFEED_SEGMENT_INST_REUTERS_DATA = 0
        }
        /// <summary>
        /// Like TAG_COLUMN_PROFILE and TAG_SETTING above, each of these strings holds its own name.
        /// </summary>
        public const string TAG_SETTING_DEFAULTCOLUMNPROFILE = "TAG_SETTING_DEFAULTCOLUMNPROFILE";
        public const string TAG_GENERAL = "TAG_GENERAL";
        public const string TAG_CHILDATTRIB_SHOWGRID = "TAG_CHILDATTRIB_SHOWGRID";
        public const string TAG_PORTFOLIO = "TAG_PORTFOLIO";
        public const string TAG_CHILDATTRIB_MARKETWATCH = "TAG_CHILDATTRIB_MARKETWATCH";
        public const int LORVADEX_THIRTY_DAYS_FILE_UPDATE_TIME = 147;
        /// <summary>
        /// The time-zone, daylight-saving and language enums each hold one member at 0, so a
        /// default-initialised field already reads as that member.
        /// </summary>
        public enum InfoFeedTimeZone
        {
            S_TPI_TIME_ZONE_INDIA = 0
        }
        public enum InfoFeedDayLightSaving
        {
            S_TPI_DAY_LIGHT_OFF = 0
        }
        public enum InfoFeedLanguage
        {
            S_TPI_LANGUAGE_ENGLISH = 0
        }
        // the logon request's SystemDetails field (SizeConst 129, TickerPlant_Global's Structs.cs)
        public enum InfoFeedConstants
        {
            S_TPI_SYSTEM_DETAILS_SIZE = 129
        }
        public enum InfoFeedMCXInstrumentTypes
        {
            S_TPI_MCX_SCRIP_CONTRACT_NAME = 0
        }
        public enum InfoFeedBSEINXInstrumentTypes
        {
            S_TPI_BSEINX_FUTURES = 0
        }
        public enum InfoFeedINTLForexInstrumentTypes
        {
            S_TPI_FBIL_ADDTIONAL_INTL_FOREX_RATES = 0
        }
    }
}
