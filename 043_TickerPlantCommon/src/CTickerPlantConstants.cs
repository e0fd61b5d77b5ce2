using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids, instrument types and log priorities that the exchange parts name under
    /// CTickerPlantConstants. Segment ids follow the feed's segment numbering.
    /// </summary>
    public class CTickerPlantConstants
    {
        public enum TICKERPLANT_SEGMENTS
        {
            TICKERPLANT_SEGMENT_MONEYMARKETS = 30,
        }

        public enum SEGMENTID
        {
            TICKERPLANT_SEGMENT_FIMMDA = 26,
        }

        public enum TICKERPLANT_MONEY_MARKET_INSTRUMENT_TYPES
        {
            TICKERPLANT_MONEY_MARKET_MONEY = 1,
        }

        /// <summary>
        /// Passed to CErrorLog.WriteLog as its log flag.
        /// </summary>
        public enum LOG_PRIORITY
        {
            MEDIUM = 2,
            LOW = 3,
        }
    }
}
