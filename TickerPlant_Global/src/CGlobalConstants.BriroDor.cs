namespace TickerPlant_Global
{
    /// <summary>
    /// The main program's (046) names on CGlobalConstants: MCX's segment id (2, ENUM_TICKERPLANT_SEGMENT_ID) and the
    /// news type of the enterprise-wide news (no file gives its number: 1).
    /// </summary>
    public partial class CGlobalConstants
    {
        public const int MCX_SEGMENT_ID = 2;
        public const int ENTERPRISE_WIDE_NEWS_TYPE = 1;
    }
}
