using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment identifiers as carried in the message header SegmentId of each feed.
    /// </summary>
    public class CSegmentConstants
    {
        /// <summary>
        /// Segment ids of the feeds; the values match the fixed ids returned by GetSegmentId() of
        /// each feed's message classes.
        /// </summary>
        public enum SegmentID
        {
            COMEX_SEGMENT = 5
        }
    }
}
