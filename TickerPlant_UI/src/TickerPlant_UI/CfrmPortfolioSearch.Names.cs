namespace TickerPlant_UI
{
    public partial class CGlobalVariables
    {
        /// <summary>
        /// Segments whose search results the portfolio search lists (FillData), by feed segment id
        /// (ENUM_TICKERPLANT_SEGMENT_ID): BCX 36 as TickerPlant_Global's CGlobal.SE_BCX, the contributors' forex
        /// (its INTERNATIONALFOREX_TP) 17, the custom index symbols 10001 as NorbeRa's
        /// INFOFEED_TICKER_CUSTOMINDEX_SEGMENT_ID. No file gives the spread symbols' segment: 10002, a value of
        /// its own beside the custom indices.
        /// </summary>
        public enum eSegment
        {
            MCXFAO = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX,
            BSEEQ = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE,
            NSEEQ = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE,
            COMEXFAO = (int)ENUM_TICKERPLANT_SEGMENT_ID.COMEX,
            LME = (int)ENUM_TICKERPLANT_SEGMENT_ID.LME,
            NYMEXFAO = (int)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX,
            NCDEXFAO = (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX,
            DGCX = (int)ENUM_TICKERPLANT_SEGMENT_ID.DGCX,
            INTERNATIONALFOREX = (int)ENUM_TICKERPLANT_SEGMENT_ID.INTLForex,
            PRECIOUSMETAL = (int)ENUM_TICKERPLANT_SEGMENT_ID.INTLSPOT,
            NMCE = (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE,
            INTERNATIONALFOREX_TP = (int)ENUM_TICKERPLANT_SEGMENT_ID.DOMESTICFOREX,
            CCIL = (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL,
            FIMMDA = (int)ENUM_TICKERPLANT_SEGMENT_ID.FIMMDA,
            MUTUALFUND = (int)ENUM_TICKERPLANT_SEGMENT_ID.MUTUALFUND,
            MONEYMARKET = (int)ENUM_TICKERPLANT_SEGMENT_ID.MONEYMARKET,
            MCXSX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX,
            NCXFAO = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency,
            BCXFAO = 36,
            ECOIND = (int)ENUM_TICKERPLANT_SEGMENT_ID.ECOIND,
            NSELSPOT = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSEL,
            TULLETTPREBON = (int)ENUM_TICKERPLANT_SEGMENT_ID.Tullett,
            GLOBALINDICES = (int)ENUM_TICKERPLANT_SEGMENT_ID.GlobalIndices,
            INSURANCE = (int)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE,
            SGX = (int)ENUM_TICKERPLANT_SEGMENT_ID.SGX,
            ICE = (int)ENUM_TICKERPLANT_SEGMENT_ID.ICE,
            GENERALFEED = (int)ENUM_TICKERPLANT_SEGMENT_ID.GeneralFeed,
            CBOT = (int)ENUM_TICKERPLANT_SEGMENT_ID.CBOT,
            CME = (int)ENUM_TICKERPLANT_SEGMENT_ID.CME,
            BURSAMALAYSIA = (int)ENUM_TICKERPLANT_SEGMENT_ID.BURSAMALAYSIA,
            SMX = (int)ENUM_TICKERPLANT_SEGMENT_ID.SMX,
            LIFFE = (int)ENUM_TICKERPLANT_SEGMENT_ID.LIFFE,
            GBOT = (int)ENUM_TICKERPLANT_SEGMENT_ID.GBOT,
            BFX = (int)ENUM_TICKERPLANT_SEGMENT_ID.BFX,
            DCE = (int)ENUM_TICKERPLANT_SEGMENT_ID.DCE,
            CSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.CSE,
            ACEFAO = (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE,
            BSEINX = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSEINX,
            ICEXFAO = (int)ENUM_TICKERPLANT_SEGMENT_ID.ICEX,
            FBIL = (int)ENUM_TICKERPLANT_SEGMENT_ID.FBIL,
            NSECOM = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECOM,
            BSECOM = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM,
            CUSTOMINDEXSYMBOL = 10001,
            SPREADSYMBOL = 10002
        }
    }

    public partial class CUIConstants
    {
        // The portfolio search's texts: its message box caption and messages, the profile combo's new entry,
        // the search/create view types (FillData fills the search list only for "Search"), the index and
        // sector combos' "ALL", the exchange combo's names (as CTerminalConstants' LORVADEX_SEGMENT_* give
        // them), the Preferences.dat attributes that name a market watch and ticker profile (as
        // CFrmPreferences reads them), and the separator between a saved row's contract type and its key
        // (as the main program's GetProfileData splits it, "@@").
        public const string STR_PORTFOLIO = "Portfolio";
        public const string STR_NEW = "NEW";
        public const string STR_BLANK = "";
        public const string STR_YES = "Yes";
        public const string STR_DELIMITER = "@@";
        public const string CHAR_HYPHEN = "-";
        public const string STR_PLEASE_LOGIN = "Please Login.";
        public const string STR_NO_DATA_TO_REMOVE = "No Data To Remove.";
        public const string STR_PLEASE_ENTER_PROFILE_NAME = "Please Enter Profile Name.";
        public const string VIEW_TYPE_SEARCH = "Search";
        public const string VIEW_TYPE_CREATE = "Create";
        public const string VIEW_ALL = "ALL";
        public const string MARKET_WATCH = "Marketwatch";
        public const string TICKER = "Ticker";
        public const string MONEYMKT = "MoneyMkt";
        public const string STR_CCIL = "CCIL";
        public const string STR_TULLETT = "TULLETT";
        public const string STR_FIMMDA = "FIMMDA";
        public const string STR_FBIL = "FBIL";
        public const string GLOBAL_INDICES = "Global IDX";
        public static class ExchangeNames
        {
            public const string BSECM = "BSE";
            public const string MF = "Mutual Fund";
            public const string ECOIND = "ECOIND";
        }
    }

    public partial class CfrmPortfolioSearch
    {
        // Return codes and log flags of the form (the UI log, 3, where the UI's windows log).
        private static class CUIReturnValues
        {
            public const short SUCCESS = 0;
            public const short FAILURE = -1;
        }
        private static class CSocketErrors
        {
            public const short UI_ERROR = 3;
        }
        private enum en_MessageType { ERROR = 3 }
        private enum CENUM_LOGFILE_SEVERITY { ERROR = 3 }

        // The exchange combo's names that the form compares as enum names.
        private enum ComboIceExchanges { ICE }
        private enum ComboCCILExchanges { CCIL }

        // The third field of a row's key: 1 for a scrip (a touchline row of the market watch), 2 for an index,
        // as the other rows write them (1) and the market watch reads them (ENMessageAction). No file gives
        // the CCIL, FIMMDA, FBIL and Tullett group types: their rows are scrips (1).
        private enum FeedInstrumentType { eSCRIP = 1, eINDEX = 2 }
        private enum GROUP_TYPE { CCIL = 1, FIMMDA = 1, FBIL = 1 }
        private enum TullettGroupType { FWD = 1, BOND = 1, MM = 1, FX_OPTION = 1 }

        // Session indicators as the CBOT, CME and SGX parts number them (COMP 0, RTH 1, ETH 2); the form shows
        // the American session as COMP, the European as ETH and the regular as RTH.
        private enum CBOT_SessionIndicator { CBOT_AMERICAN_SESSION = 0, CBOT_REGULAR_SESSION = 1, CBOT_EUROPEAN_SESSION = 2 }
        private enum CME_SessionIndicator { CME_AMERICAN_SESSION = 0, CME_REGULAR_SESSION = 1, CME_EUROPEAN_SESSION = 2 }
        private enum eSGX_DAILY_SESSION_INDICATOR { COMP = 0, RTH = 1, ETH = 2 }
        // A DGCX contract's instrument id, as EnumInstrumentId numbers them (futures 1; no file gives the rest).
        private enum eDGCX_INSTRUMENTS { FUTURES = 1, OPTION = 2, SPOT = 3, SPREAD = 4 }

        // Instrument types within each segment, as the UI's segment privileges number them (ENUM_*_INSTRUMENTTYPE
        // of CTickerPlantSegmentIds.cs). No file gives NSE's F&O spreads (8), the contributors' MIFOR (4, the
        // type their list leaves free) or FIMMDA's NSE MIBOR (1): values of their own.
        private enum eBSEEQInstrumentCode { EQ = 1 }
        private enum eNSEEQInstrumentCode { EQ = 1 }
        private enum eNSEFAOInstrumentCode { FUT = 2, WDM = 4, CORPBOND = 5, DEBT = 6, SPD = 8 }
        private enum eMCXInstrumentType { FUT_OPT = 1, SPOT = 2 }
        private enum eICEXInstrumentType { FUT_OPT = 1, SPOT = 2 }
        private enum eNCDEXType { FUT_OPT = 1, SPOT = 2 }
        private enum eNMCEInstrumentType { FUT_OPT = 1, SPOT = 2 }
        private enum eCOMEXScripsType { FUT_OPT = 1 }
        private enum eNYMEXInstrumentType { FUT_OPT = 1 }
        private enum ePRECIOUSMETALInstrumentType { SP = 1 }
        // International forex: forward 1, spot 2; the contributors' forex numbers spot 1 and forward 2, which
        // is why FillData shows a contributors' SPOT (2) row as a forward and its FOWARD (1) row as a spot.
        private enum eINTL_FOREXInstrumentType { FOWARD = 1, SPOT = 2, CROSSCURRENCY = 3, MIFOR = 4, MIOIS = 5, TDR = 6 }
        private enum eLMEInstrumentType { LME_METAL = 1, LME_PLASTIC = 2, LME_STEEL = 3 }
        private enum eMCXSXType { SPOT = 1, IRD = 2, EQ = 3, DER = 4, DEBT = 5 }
        private enum eNCXType { FUT_OPT = 1, IRD = 2 }
        private enum eCCILInstrumentCode { RBI_ND = 1, RBI_MM = 2, CBLO = 3, REPO = 4, CALL = 5, FOREX_SPOT = 7, CROMS = 8 }
        private enum eMoneyMarketInstrumentCode { INDIANRUPEE = 1 }
        private enum eTulletInstruementType { FOREXFORWARD = 1, TFOREXSPOT = 2, TMONEYMARKET = 3, CORPORATEDBT = 4, FXOPTION = 5 }
        private enum eFIMMDAInstrumentCode { FIMMDA_NSE_MIBOR = 1, FIMMDA_MIBOR = 2 }
        private enum eFBILInstrumentCode { FBILRATE = 1 }
        private enum eGeneralFeedInstrumentType { RBIREFRATE = 4, MONEYMARKET = 5, COMMODITY = 8 }
        private enum eSGXInstrumentType { FAO = 1 }
        private enum eDGCXInstrumentType { FAO = 1, FNO = 2 }
        private enum eICEInstrumentType { ICEFAO = 1, ICECOMMODITY = 2, ICEEUROPEFAO = 3, ICEEUROPECOMMODITY = 4 }
        private enum eCBOTInstrumentType { CBOTFXIDX = 1, CBOTCOMMODITY = 2 }
        private enum eCMEInstrumentType { CMECURFAO = 1, CMECURIRD = 2 }
        private enum eBURSAMALAYSIAInstruementType { COMMODITYFAO = 1, COMMODITYSPREAD = 2, FINANCIALFAO = 3, FINANCIALSPREAD = 4 }
        private enum eSMXInstrumentType { FAO = 1 }
        private enum eLIFFEInstrumentType { LIFFEFAO = 1 }
        private enum eINSURANCEInstrumentType { INSURANCE = 1 }
        private enum eMUTUALFUNDInstrumentType { EOD = 1 }
        private enum eGBOTInstrumentType { GBOTFAO = 1 }
        private enum eBFXInstrumentType { BFXFAO = 1 }
        private enum eBCXFAOInstrumentType { BCXFAO = 1 }
        private enum eBSEINXInstrumentType { BSEINXFAO = 1 }
        private enum eECOINDInstrumentType { INDIA = 1, ECONOMICINDICATOR = 2 }
        private enum eDCEInstrumentType { DCEFAO = 1 }
        private enum eSpreadSymbolInstrumentType { SPREADSYMBOL = 1 }
        private enum eCustomIndexSymbolInstrumentType { CUSTOMINDEXSYMBOL = 1 }
        private enum eCSEInstruementType { CSEEQ = 1 }
        private enum eACEFAOInstrumentType { FAO = 1 }
        private enum eNSELSPOTInstrumentCode { NSELSPOTEQ = 1 }
        private enum eNSECOMInstrumentType { NSECOMFAO = 1 }
        private enum eBSECOMFAOInstrumentType { BSECOMFAO = 1 }
    }
}
