using System;

namespace TickerPlant_UI
{
    // More names the commodity and LME windows read under their own spelling (each used by these windows only;
    // no file declares them). Segment ids are the feed's (LME 7, MCX 2 ...: CCommonConstants.TerminalMessageSegment);
    // instrument types those of the commodity feeds (future / metal 1, plastic 2); a privilege the windows check
    // before exporting to Excel is the export feature and its Excel action of WebServiceConstant.Privilege
    // (EXPORT 19, EXPORT_EXCEL 5) and stays in force; "not allowed" is 0 and "allowed" 1, as IsUserPrivilegesAllowed
    // answers.

    public enum eSegmentIds { LME = 7 }
    public enum eSEGMENTID { LME = 7 }
    public enum DefaultSegment { MCX = 2 }
    public enum e_SymbolAttribute { Future = 1 }
    public enum enumIL_INSTRUMENTTYPE { ILI_METAL = 1 }
    public enum enumCFDProductTypes { FUTCOM = 1 }
    public enum enumNCDEXProductIndicator { FUTCOM = 1 }
    public enum enumCOMEXProductIndicator { FUTCOM = 1 }
    public enum enInstrumentType { ALLINSTRUMENT = 0 }
    public enum eMARKET_SEGMENTS { MKTSEGMENTID_METAL_AUTO = 7 }
    public enum ePRIVILEGE_SEGMENT_IDS { PRIVLGSEGID_METAL = 7 }
    public enum ePRIVILEGE_FEED_IDS { PRIVLGFEEDID_LME_REPORT = 1 }

    public enum USER_PRIVILEGES { NOT_ALLOWED = 0, ALLOWED = 1 }
    public enum enPriviledgedAllowed { NOT_ALLOWED = 0, ALLOWED = 1 }
    public static class clsUIConstants { public const short FALSE = 0; }
    public enum PresentationChildSegment_InstrumentType { EXPORT_EXCEL = (int)WebServiceConstant.Privilege.EXPORT_EXCEL }
    public enum eUserCategoryFeatures { TERMINAL_COMMODITY_REPORT = (int)WebServiceConstant.Privilege.EXPORT }
    public enum eUserCategoryReportFeatureActions { TERMINAL_ALLOW_TO_EXPORT_TO_EXCEL = (int)WebServiceConstant.Privilege.EXPORT_EXCEL }
    public enum enFeatureName { EXPORT_EXCEL_POPUP_OPTION_PRIV = (int)WebServiceConstant.Privilege.EXPORT }
    public enum enFeatureType { POPUP_OPTION = (int)WebServiceConstant.Privilege.EXPORT_EXCEL }

    /// <summary>
    /// The warehouse report's guard before it reads a row's columns: a grid with no more columns than this holds
    /// no data (no file gives a count: none).
    /// </summary>
    public enum GRID_COLUMN_COUNT { HREF_COLUMN_COUNT = 0, HREF_COLUMN_WITH_ADDITIONAL_INFO_COLUMN_COUNT = 0 }

    /// <summary>
    /// Places in a touchline key ("segment|instrument|ftcode|symbol", as the stores' CreateKey write it).
    /// </summary>
    public enum eKEY_DESTRUCTION { KEYDESTRUCTION_SEGMENTID = 0, KEYDESTRUCTION_EXCHANGESYMBOL = 3 }

    /// <summary>
    /// The chart a window opens by default: the compact chart (m_nMsgType 1, as the other windows start).
    /// </summary>
    public enum MSG_TYPE { COMPACT_CHART_MSG = 1 }

    /// <summary>
    /// The column ids the composite evaluation gives its LME exchange, previous day's adjusted price and market
    /// segment columns (no file gives them: the first ids after none).
    /// </summary>
    public enum enMsgCode { MSGCODE_LME_EXCHANGE = 1, MSGCODE_PREVIOUSDAYADJPRICE = 2, MSGCODE_RTFNMARKETSEGMENT = 3 }

    /// <summary>
    /// What the market statistics' filter check returns when the filter is good.
    /// </summary>
    public static class CFilter
    {
        public enum ERROR_CODE { NSE_NO_ERROR = 0 }
    }

    /// <summary>
    /// The session of a contract's row (regular and extended trading hours) in the top gainers' grid.
    /// </summary>
    public static class CCommonStructures
    {
        public enum TAGSESSIONINDICATORS { RTH = 1, ETH = 2 }
    }

    /// <summary>
    /// The LME brokers' quote window's instrument types (metal 1, plastic 2, and freight, a fourth) and the LME
    /// segment (7).
    /// </summary>
    public static class GlobalConstants
    {
        public enum InstrumentType { METAL = 1, PLASTIC = 2, FREIGHT = 4 }
        public enum SegmentIds { MET = 7 }
    }

    /// <summary>
    /// The first field of the commodity trends window's row keys, the segment (the stores' CreateKey put it
    /// first): MCX 2, COMEX 5, LME 7, NYMEX 8, NCDEX 9, SGX 45, CSE 59, BSECOM 69; MCX_LTP, beside MCX in the
    /// same switch, the MCX stock exchange (34).
    /// </summary>
    public static class enumMessageCode
    {
        public enum MsgCode_MCX { MCX_MESSAGE_CODE = 2 }
        public enum MsgCode_MCX_LTP { MCX_MESSAGE_CODE = 34 }
        public enum MsgCode_COMEX { COMEX_MESSAGE_CODE = 5 }
        public enum MsgCode_LME_LTP { LME_MESSAGE_CODE = 7 }
        public enum MsgCode_NYMEX { NYMEX_MESSAGE_CODE = 8 }
        public enum MsgCode_NCDEX { NCDEX_MESSAGE_CODE = 9 }
        public enum MsgCode_SGX_LTP { SGX_MESSAGE_CODE = 45 }
        public enum MsgCode_CSE_LTP { CSE_MESSAGE_CODE = 59 }
        public enum MsgCode_BSECOM { BSECOM_MESSAGE_CODE = 69 }
        // The message code the main program (046) puts in an index tick it seeds from a BFX, GBOT or CSE index master
        // record (one code for the three exchanges, whose index codes differ): no file gives it; 0, no feed message.
        public const short MESSAGE_CODE_JUST_TICK = 0;
    }
}

namespace TickerPlant_UI
{
    /// <summary>
    /// The mandi spot report's chart key segment: 19, as its own comment says ("for mandi here we are using
    /// segment 19, type 19, SEGMENT_INTERNATIONALFEED").
    /// </summary>
    public enum ETickerConstants { SEGMENT_INTERNATIONALFEED = 19 }

    // The equities category of the surveillance indices' keys (the equity instrument type, 1, of BSE, NSE and MCX-SX).
    public enum ecBSEInstrumentCategory { INSTRUMENT_BSESURV_EQUITIES = 1 }
    public enum ecNSEInstrumentCategory { INSTRUMENT_NSESURV_EQUITIES = 1 }
    public enum ecMCXSXInstrumentCategory { INSTRUMENT_MCXSX_EQUITIES = 1 }
}
