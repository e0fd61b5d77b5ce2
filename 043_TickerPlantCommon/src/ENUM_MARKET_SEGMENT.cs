using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids of the feed under the name ENUM_MARKET_SEGMENT (ICE is 46, the segment its
    /// touchline stores key under).
    /// </summary>
    public enum ENUM_MARKET_SEGMENT
    {
        ENUM_MARKET_SEGMENT_ICE_FAO = 46
    }
}
