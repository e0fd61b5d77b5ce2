using System;

namespace TickerPlant_Global
{
    /// <summary>
    /// Segment ids of the rows the data web service returns (their Segment column), under the name the world
    /// currency forwards window reads them: the international forex feed, 12.
    /// </summary>
    public enum enumWCFSegmentTypes
    {
        BSE_CM = 3,
        INTL_FOREX = 12
    }
}
