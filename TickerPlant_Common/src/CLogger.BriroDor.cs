namespace TickerPlant_Common
{
    /// <summary>
    /// Names the main program (046) reads through CLogger, written once with the members its
    /// callers use. Segment ids are the feed's (ENUM_TICKERPLANT_SEGMENT_ID), array lengths the SizeConst of the
    /// fields they fill; values that no file fixes are chosen distinct within their type.
    /// </summary>
    public static partial class CLogger
    {
        public const int FILE_ONLY = 1;
    }
}
