// The enums and flags the chart windows use by these names, each
// with the members its callers use. Numbers that a file of the project gives are taken from it (named below);
// the others are tags of their own, only compared with each other inside these windows.
namespace VelviNor
{
    // Log flags of the select chart's failures: the UI log (flag 3), where the UI's windows log.
    public enum EnumErrorCodeSeverity : short
    {
        FATAL = 3,
        NORMAL = 3
    }

    // The data type of a scrip in a chart, as CFrmDataChoser numbers it (LTP 1, LTY 2, BID 3, ASK 4, BID YIELD 5,
    // ASK YIELD 6, ATP 7, the spread formula columns Col1..Col5 8..12).
    public enum eChartTypeOfData
    {
        eLtp = 1,
        eLty = 2,
        eBid = 3,
        eAsk = 4,
        eBidYield = 5,
        eAskYield = 6,
        eAtp = 7,
        eSpreadSymbol1 = 8,
        eSpreadSymbol2 = 9,
        eSpreadSymbol3 = 10,
        eSpreadSymbol4 = 11,
        eSpreadSymbol5 = 12
    }

    // The custom chart's data types by the last word of a scrip's title (LTP, BID, ASK): CFrmDataChoser's numbers.
    public enum TYPE_OF_DATA
    {
        LAST_REC = 1,
        BID_REC = 3,
        OFFER_REC = 4
    }

    // Field 0 of a custom chart's workspace key: the kind of instrument (no file gives the numbers).
    public enum InstrumentTypeOption
    {
        EQ = 1,
        FUT = 2,
        IDX = 3,
        FUTCUR = 4,
        STKCUR = 5,
        OPTFUT = 6,
        EXT_ATOM_OPTSTK = 7,
        EXT_ATOM_OPTIDX = 8
    }

    public enum InstrumentTypeSpreadTerminal
    {
        EQUEntitySpreadTerminal = 9
    }

    // The chart instrument type a custom chart keeps per title (no file gives the numbers).
    public enum ChartInstrumentType
    {
        BSENRI = 1,
        CME = 2,
        LME_CHART = 3
    }

    // Field 2 of a custom chart's key: real-time or contract-specific data (no file gives the numbers).
    public enum DataTypeOption
    {
        RT_REAL_TIME = 0,
        RT_CONTRACT_SPECIFIC = 1
    }

    // The feed's segment ids (CCommonConstants.TerminalMessageSegment): NSE 4, BSE 3, NCDEX 9, CBOT 48; NSE F&O
    // keys stand beside NSE equity in one switch, so they need a number of their own (no file gives it).
    public enum EN_SEGMENT_ID
    {
        BSE_EQ = 3,
        NSE_EQ = 4,
        NSE_FO = 104,
        NCDEX = 9,
        CBOT_FUTURES = 48
    }

    // The application a chart key comes from (field 0); the calendar sorting app's keys (no file gives the number).
    public enum EN_APP_TYPE
    {
        CALENDER_SORTING_APP = 99
    }

    public enum EN_PRODUCT_ID
    {
        TICKERINTELLIGENCE = 2
    }

    // Exchange and category ids of the user's privileges (CCommonFunctions.IsUserPrivilegesAllowed):
    // NSE 4 and the global contributors' 17 (their segment ids); the categories are tags of their own.
    public enum EN_EXCHANGE_IDS
    {
        NSE = 4,
        GLOBALCONTRIBUTORS = 17
    }

    public enum EN_EXCHANGE_CATEGORY_IDS
    {
        INTEREST_RATE = 1,
        UI_IR = 2,
        CBOT = 3,
        CBOT_GRAINS = 4
    }

    // The chart toolbar's privileges (CUIFunctions.IsUserPrivilegesAllowed(group, id)): its export formats,
    // one contiguous range from CSV to TXT.
    public enum eGroupFunctionId
    {
        CHART_TOOLBAR = 10
    }

    public enum ePrivilages
    {
        CHART_TOOLBAR_EXCEL_EXPORT_CSV = 1,
        CHART_TOOLBAR_EXCEL_EXPORT_XLS = 2,
        CHART_TOOLBAR_EXCEL_EXPORT_TXT = 3
    }

    // The same for the performance chart: the chart's Excel privileges, one contiguous range.
    public enum UserPrivilegesCheckType
    {
        e_CHECK_CHART = 10
    }

    public enum UserPrivilegesType
    {
        ePRI_PF_CHART_ALLOW_EXCEL_FEED_REQUEST = 1,
        ePRI_PF_CHART_ALLOW_EXCEL_GRAPH_PUBLISHER = 3
    }
}

namespace TickerPlant_Global
{
    // Log flags the chart windows (032) hand as TickerPlant_Global.EnumErrorLogType.e_ERR_ERROR and
    // ErrorLogEnumeration.LogLevel.INFO: the UI log (flag 3). Only 032 uses them.
    public enum EnumErrorLogType : short
    {
        e_ERR_ERROR = 3
    }

    public static class ErrorLogEnumeration
    {
        public enum LogLevel : short
        {
            INFO = 3
        }
    }
}
