namespace DalvaRix
{
    // Names the debt market statistics window's pieces use and no file declares.

    /// <summary>
    /// Column ids (CUIColumnInfo.m_nColoumnId) of the debt market statistics grid's default profile. No file gives the
    /// numbers: 1 up in the order the window's profile lists them.
    /// </summary>
    public enum TERMINAL_COLUMN
    {
        NLAST_TRADED_DATE = 1, CCIL_NEW_INSTRUMENT_NAME, CCIL_INSTRUMENT_NAME, CCIL_LAST_TRADED_PRICE, CCIL_LAST_TRADED_YIELD,
        CCIL_NETCHANGE, CCIL_PERCENT_CHANGE, CCIL_TRADED_VOLUME, CCIL_WAP, CCIL_WAY, KEY, SYMBOL_FOR_CHART, SERIES_FOR_CHART,
        FIMMDA_ISIN, SCRIPID, NCOUPANRATE, CCIL_MATURITY_DATE_VALUE, FACE_VAL, NWYTM
    }

    /// <summary>Log flags of the debt market statistics window's failures: the UI log (flag 3).</summary>
    public static class tagErrorLevel
    {
        public const short eMajor = 3;
    }
    public enum EErrorLog : short { ERROR_LOG = 3 }
}

namespace TickerPlant_Global
{
    /// <summary>
    /// 005's debt market statistics window: its log flags (the UI log, 3), the segments it lists (NSE 4, BSE 3, and for its CCIL corporate bond right FIMMDA 26, the exchange its request,
    /// columns and Apply name)
    /// and the chart message type it hands to fireApplychartevent (the scrip chart, 1).
    /// </summary>
    public class CSysEnums
    {
        public enum ENUM_ERRORLOG_TYPE : short { EN_ERROR_LOG = 3, EN_EXCEPTION = 3 }
        public enum ENUM_SEGMENT { EN_NSE_CM_SEGMENT = 4, EN_BSE_CM_SEGMENT = 3, EN_CCIL_SEGMENT = TickerPlant_Common.CSegmentConstants.VAL_SEGMENT_FIMMDA }
        public enum ENUM_MSG_TYPE { EN_BSE_MOST_ACTIVE_MSG = 1 }
    }
}
