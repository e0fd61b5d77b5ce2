using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids of the feed under the name ENUM_MARKET_SEGMENT (ICE is 46, the segment its
    /// touchline stores key under).
    /// </summary>
    public enum ENUM_MARKET_SEGMENT
    {
        ENUM_MARKET_SEGMENT_ICE_FAO = 46,
        // The instrument types the arbitrage configuration (031) checks a privilege for: cash 1 and
        // futures 2, as an exchange's equity and F&O instrument types (CCommonConstants.InstrumentType).
        CASH = 1,
        FUTURE = 2
    }
}
