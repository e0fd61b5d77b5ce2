using System;

namespace TickerPlant_UI
{
    // Filter tags, zoom limits and label texts that the commodity and LME windows read under names of their own
    // (each used by these windows only). No file declares them. A filter tag is the data web service's tag for
    // the same field (WebServiceConstant.FilterCriteria), the zoom limits and the label text are the values the
    // other windows write literally (m_nCurrentFont <= 20, >= 10; "ENTER HEADING HERE").

    /// <summary>
    /// The mandi spot report's filter tags (CFrmMandiSpotMarketReport): category, commodity, variety (good code),
    /// state (centre), mandi (sub-centre) and mandi source; TF_SEGMENT, the segment field, as TERMINAL_SEGMENT_TYPE.
    /// </summary>
    public enum ETickerFields
    {
        TF_CATEGORY = (int)WebServiceConstant.FilterCriteria.TERMINAL_MANDI_CATEGORY,
        TF_COMMODITYTYPE = (int)WebServiceConstant.FilterCriteria.TERMINAL_MANDI_COMMODITY,
        TF_GOODCODE = (int)WebServiceConstant.FilterCriteria.TERMINAL_MANDI_VARIETY,
        TF_CENTERCODE = (int)WebServiceConstant.FilterCriteria.TERMINAL_MANDI_STATE,
        TF_SUBCENTERCODE = (int)WebServiceConstant.FilterCriteria.TERMINAL_MANDI_MANDINAME,
        TF_SUBCENTERSOURCECODE = (int)WebServiceConstant.FilterCriteria.TERMINAL_MANDI_MANDISOURCE,
        TF_SEGMENT = (int)WebServiceConstant.FilterCriteria.TERMINAL_SEGMENT_TYPE
    }

    /// <summary>
    /// The LME windows' report filter tags: from and to date, the last update time (max time stamp), the
    /// exchange symbol and the LME trading type.
    /// </summary>
    public enum enFilterCriteria
    {
        FILTER_CRITERIA_FROM_DATE = (int)WebServiceConstant.FilterCriteria.TERMINAL_FROM_DATE,
        FILTER_CRITERIA_TO_DATE = (int)WebServiceConstant.FilterCriteria.TERMINAL_TO_DATE,
        FILTER_CRITERIA_MAX_DATETIME = (int)WebServiceConstant.FilterCriteria.TERMINAL_MAX_TIMESTAMP_FOR_REPORTS,
        FILTER_CRITERIA_SYMBOL = (int)WebServiceConstant.FilterCriteria.TERMINAL_COMMODITY_EXCHANGE_SYMBOL,
        FILTER_CRITERIA_TRADINGTYPE = (int)WebServiceConstant.FilterCriteria.TERMINAL_LME_TRADING_TYPE
    }

    /// <summary>
    /// The last update time tag of the commodity spot prices report (the reports' max time stamp).
    /// </summary>
    public enum FieldIndex
    {
        FIELD_LAST_UPDATE_TIME = (int)WebServiceConstant.FilterCriteria.TERMINAL_MAX_TIMESTAMP_FOR_REPORTS
    }

    /// <summary>
    /// The warehouse details' filter tags: the LME metal, grade and location codes; the metal code the filter
    /// opens with (MCXScripInfo.METAL_CODE, followed by its relation EQUAL_TO) is the same metal code tag.
    /// </summary>
    public enum MCXScripInfo
    {
        METAL_CODE = (int)WebServiceConstant.FilterCriteria.TERMINAL_LME_METAL_CODE
    }

    public enum RelationParameters
    {
        EQUAL_TO = 1
    }

    public enum DefaultSegmentInstrumentScrip
    {
        NTLTPFEED_SCRIP_NCDEX_METAL_TYPE = (int)WebServiceConstant.FilterCriteria.TERMINAL_LME_METAL_CODE,
        NTLTPFEED_SCRIP_NCDEX_GRADE_CODE = (int)WebServiceConstant.FilterCriteria.TERMINAL_LME_GRADE_CODE,
        NTLTPFEED_SCRIP_NCDEX_LOCATION_CODE = (int)WebServiceConstant.FilterCriteria.TERMINAL_LME_LOCATION_CODE
    }

    /// <summary>
    /// Zoom limits (font sizes) and the default heading of the label box, as the other windows write them; the
    /// segment and instrument codes of the Global part's CGlobal come with it (the time and sales window reads
    /// them under either name).
    /// </summary>
    public class CGlobal : TickerPlant_Global.CGlobal
    {
        public const string DEFAULT_LABEL = "Enter Heading Here";
        public const int MAX_ZOOM = 20;
        public const int MIN_ZOOM = 10;
    }

    public enum ENUM_INFOFEED_FONT_SIZE
    {
        MIN_SIZE = 10,
        MAX_SIZE = 20
    }
}
