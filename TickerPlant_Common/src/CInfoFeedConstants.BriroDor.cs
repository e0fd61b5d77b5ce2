namespace TickerPlant_Common
{
    /// <summary>
    /// Names the main program (046) reads through CInfoFeedConstants, written once with the
    /// members its callers use. Segment ids are the feed's (ENUM_TICKERPLANT_SEGMENT_ID), array lengths the SizeConst
    /// of the fields they fill; values that no file fixes are chosen distinct within their type.
    /// </summary>
    public partial class CInfoFeedConstants
    {
        public const int REALTIME_QUOTES = 1;
        public const int NCDEX = 9;
    }
}
