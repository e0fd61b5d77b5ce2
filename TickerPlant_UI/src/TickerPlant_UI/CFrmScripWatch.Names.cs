using System.Drawing;

namespace TickerPlant_UI
{
    /// <summary>
    /// Names the scrip watch's pieces use and no piece declares: the fields behind its events, a few fields its
    /// handlers set, and the feed's segment ids, instrument types and message codes it routes messages on. The
    /// numbers are the feed's (the segment ids of CCommonConstants.TerminalMessageSegment / NorbeRa's
    /// InfoFeedSegmentId, the instrument types of the InfoFeed*InstrumentTypes, and what each message class it casts
    /// to returns from GetSegmentId, GetInstrumentType and GetMsgCode).
    /// </summary>
    public partial class CFrmScripWatch
    {
        // The fields behind the events of TickerPlant_UI/CFrmScripWatch.ConstructorLoadAndVisualSettings.cs (raised as wl(...), wn(...) ...).
        private DelegateOpenExcelTickWatch wl;
        private SendEventBCastRequest wm;
        private SendEventDelBCastRequest wn;
        private GetSymbolDetailFromKey wo;
        private GetEventBCastRequest wp;
        private m_objGetExpiryDates wq;
        private m_objGetSortedExpiryDates wr;
        private m_objGetArrExpiryDates ws;
        private m_objGetCSVString wt;
        private m_objGetChartTitle wu;

        // The window's size as its constructor and load last saw it, and the flag its load raises.
        private Size m_objSize;
        private bool m_bInVisChange;
        // The visual settings dialog its menu item opens.
        private CFrmUIVisualSettings m_objVisualSettings;

        // The text of the grid filter check box (its designer gives it 49 pixels).
        private const string TERMINAL_UIBASE_VISUAL_SETTINGS_GRID = "Grid";

        // Form types (m_nFormType): tick watch 0, market movement 1 (the values 046 opens it with).
        private enum CForm_Type { FO_BASEFORM = 0, MARKETMOVEMENT = 1 }

        // The control broadcast type of its unsubscription: 1, as StartProcessing unsubscribes the same key.
        private static class CFormType { public const short FT_SCRIP_WATCH = 1; }

        // The export privilege (IsUserPrivilegesAllowed(19, 5)).
        private static class CPrivilieges { public const int EXPORT_TO_EXCEL = CUIFunctions.PRIVILEGE_INDEX_EXPORT_TO_EXCEL; }

        // The separators of the request's filter string ("FIELD=value|"), as the other windows build it, and the
        // periodicity it asks for.
        private static class CFOConstants
        {
            public const char STRING_PIPE_SYMBOL = '|';
            public const char STRING_COLON_SYMBOL = ':';
            public const int INTEGER_ONE = 1;
        }

        private static class ITCHATMessageConstants { public const string VALUE_SEPARATOR_STRING = "="; }

        // The fields of the tick / minute data request, as the data web service's filter keys name them
        // (WebServiceConstant.FilterCriteria, the keys its sibling the volume profile sends the same values under):
        // the segment, instrument type, record count, key, time zone and delay; the date range (from and to date);
        // the periodicity (the interval) and the continuous contract flag (the contract type). The filter type
        // (minutes or days) and the data server's row id have no key in any file: each is sent under its own name.
        private static class CFieldName
        {
            public const int KEY = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_SEGMENTID;
            public const int INSTRUMENT_TYPE = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_INSTRUMENTTYPE;
            public const int DATA1 = (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_NUMBER_OF_RECORDS;
            public const int REQUESTED_KEY = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_SYMBOL;
            public const int TIMEOFFSET = (int)WebServiceConstant.FilterCriteria.TERMINAL_TIME_ZONE;
            public const int DELAY = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_DELAY;
            public const int STARTDATE = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_FROMDATE;
            public const int ENDDATE = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_TODATE;
            public const int PERIODICITY = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTERVAL;
            public const int CONTINUOUSCONTRACT = (int)WebServiceConstant.FilterCriteria.TERMINAL_CONTRACT_TYPE;
            public const string FILTER_TYPE = "FILTER_TYPE";
            public const string DATAROWID = "DATAROWID";
        }

        // The segments whose tick history is asked for by date: NSE 4, BSE 3, NSE currency 35 (InfoFeedSegmentId.CDS).
        private static class CNSETypes { public const int CATEGORY_NSE = 4; }
        private static class CBSETypes { public const int CATEGORY_BSE = 3; }
        private static class CCDSTypes { public const int CATEGORY_CDS = 35; }

        // Continuous (1) or contract (0) data, as ContinuousContractType holds it.
        private enum eCONTINUOUS { NON_CONTINUOUS = 0, CONTINUOUS = 1 }

        // The segments whose expiries the apply handler looks up: MCX 2, NSE F&O 4, NSE commodity 68 (the segment
        // of the NSECOM messages), NCDEX 9.
        private enum eMarketSegmentId { MCXCOMM = 2, NSE_FUTIDX = 4, NSE_COMM = 68, NCDEX_COMM = 9 }

        // ProcessMessage's names of the feed's segments: each the segment its branch's message class reports
        // (the precious metal branch takes the LME touchline, segment 7).
        private enum UDPPortType
        {
            McxComm = 2, Bse = 3, NSE = 4, Comex = 5, PreciousMetal = 7, Nymex = 8, Ncdex = 9, Dgcx = 10,
            Forex = 12, TPContributors = 17, MutualFund = 28, McxEquity = 34, Ncx = 35, Cbot = 48, Cme = 49,
            BurssaMalaysia = 50
        }

        // The first instrument type of a segment (equity, futures, forward: 1).
        private enum CURRENTSOURCE { CURRENTSOURCE_LORVADEX = 1 }

        // ProcessMessage's other instrument types: NSE F&O 2, MCX-SX equity 3 and derivatives 4, MCX spot 2,
        // DGCX FNO 2, CME/CBOT options 2, the international forex spot 2. The TP contributors' three: no file
        // names them; the instrument types its key builder keys (forward 2, cross currency 3, TDR 6).
        private new enum InstrumentType
        {
            NseFAO = 2, McxSxEquity = 3, McxSxDerivatives = 4, McxCommSpot = 2, Indus = 2,
            TPContrbGlobalIndices = 2, TPContrbPreciousMetal = 3, TPContrbOthers = 6,
            DgcxFNO = 2, CbotOptions = 2, CmeOptions = 2
        }

        // ProcessMessage's message codes: touchlines 1, open interest 3 (NCX's 2), BSE indices 3, NSE multiple
        // indices 2, DGCX 7.
        private enum EnumMessages
        {
            eBseTouchline = 1, eBseEqIndices = 3, eNseUnpackTouchline = 1, eNseMultipleIndiceseBcast = 2,
            eNseFAOTouchline = 1, eNseFAOOpenInteresteBcast = 3, eMcxEquityTouchline = 1, eMcxSeTouchline = 1,
            eMcxSeDerivativesTouchline = 1, eMcxComTouchline = 1, eNymexFuturesTouchline = 1,
            eNxtFutCurTouchline = 1, eNxtFutCurOpenInterestInfo = 2, eNCDEXTouchline = 1, eNCDEXOpenInterest = 3,
            eComexFuturesTouchline = 1, eFOREXTouchline = 1, eINDUSTouchline = 1, eTPContrbPrecM = 1,
            eTPContrbFOREX = 1, eDgcxTouchline = 7, eLMETouchline = 1, eCbotFuturesTouchline = 1,
            eCbotOptionsTouchline = 1, eCmeFuturesTouchline = 1, eCmeOptionsTouchline = 1,
            eBURSAMALAYSIATouchline = 1
        }

        // GetKeyInfoForWindowMessages' names of the same segments, instrument types and message codes.
        private const int MCX_SEGMENT = 2, BSE_SEGMENT = 3, NSE_SEGMENT = 4, COMEX_SEGMENT = 5, LME_SEGMENT = 7,
            NYMEX_SEGMENT = 8, NCDEX_SEGMENT = 9, DGCX_GBOT_SEGMENT = 10, INTL_FOREX_SEGMENT = 12,
            TP_CONTRIBUTORS_SEGMENT = 17, MF_SEGMENT = 28, MCX_SE_SEGMENT = 34, NCX_SEGMENT = 35,
            GLOBAL_INDICES_SEGMENT = 42, CBOT_SEGMENT = 48, CME_SEGMENT = 49, BURSA_MALAYSIA_SEGMENT = 50;
        private const int INSTRUMENT_BSE_SPOT = 1, INSTRUMENT_NSE_SPOT = 1, INSTRUMENT_NSE_FUTIDX = 2,
            INSTRUMENT_MCX_FUTURES = 1, INSTRUMENT_MCX_SPOT = 2, INSTRUMENT_NCDEX_FUTCOM = 1, INSTRUMENT_COMEX_FUTCOM = 1,
            INSTRUMENT_NYMEX_FUTCOM = 1, INSTRUMENT_NCX_FUTCUR = 1, INSTRUMENT_MCX_SEFUT = 1, INSTRUMENT_MCX_SEOPT = 2,
            INSTRUMENT_MCX_SEEQ = 3, INSTRUMENT_MCX_SEFRDER = 4, INSTRUMENT_INTL_FOREX_FWD = 1,
            INSTRUMENT_INTL_FOREX_SPOT = 2, INSTRUMENT_TPCONTRIBUTORS_SPOT = 1, INSTRUMENT_TPCONTRIBUTORS_FWD = 2,
            INSTRUMENT_TPCONTRIBUTORS_CROSSCURRENCY = 3, INSTRUMENT_TPCONTRIBUTORS_FORWARDTDR = 6, INSTRUMENT_INDEX = 1,
            INSTRUMENT_CME_FUTCUR = 1, INSTRUMENT_CME_FUTIRD = 2, INSTRUMENT_CBOT_FUTCOM = 2, INSTRUMENT_CBOT_FUTIRD = 1,
            INSTRUMENT_BURSAMALAYSIA_FUT = 1, INSTRUMENT_LME_METALFUT = 1, INSTRUMENT_LME_PLASTICFUT = 2,
            INSTRUMENT_LME_STEELFUT = 3, INSTRUMENT_DGCX_FNO = 2, INSTRUMENT_MF_FUTURES = 1;
        private const int MSG_CODE_TOUCHLINE = 1, MSG_CODE_MARKETPICTURE = 1, MSG_CODE_INDICES = 3,
            MSG_CODE_MULTIPLE_INDICES = 2, MSG_CODE_OPENINTEREST_INFO = 3, MSG_CODE_MF_TOUCHLINE = 1;
    }

    public partial class CGlobalVariables
    {
        /// <summary>
        /// The scrip watch's segments whose days and bars are kept with no volume: NSE currency 35 (CURRENCY,
        /// InfoFeedSegmentId.CDS) and the global indices 42 (INDEX). No file gives an auction segment: -1, which no
        /// segment id matches.
        /// </summary>
        public enum Segment { CURRENCY = 35, INDEX = 42, AUCTION = -1 }
    }
}
