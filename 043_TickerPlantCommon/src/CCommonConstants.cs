using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Constants and shared settings of the terminal that the parts read as CCommonConstants.
    /// </summary>
    public class CCommonConstants
    {
        /// <summary>
        /// The server's time, in seconds from the segment's baseline, as the feed last sent it.
        /// </summary>
        public static int TICKERPLANT_ACTUAL_SERVER_TIME_STAMP = 0;
    }
}
