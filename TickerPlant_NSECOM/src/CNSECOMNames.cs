using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("tests")]

namespace TickerPlant_NSECOM
{
    /// <summary>
    /// Segment id of NSECOM (68, the segment of CTickerPlantNSECOMFAOOpenInterestInfo and of the
    /// touchline detail keys).
    /// </summary>
    internal enum ulSEGMENT_IDS
    {
        NSECOM = 68
    }

    /// <summary>
    /// NSECOM instrument types: the futures (1) the scrip store groups and keys.
    /// </summary>
    internal enum ulINSTRUMENT_TYPE
    {
        INSTRUMENT_TYPE_FUTURE = 1
    }

    /// <summary>
    /// Segment the NSECOM touchline store looks its contracts up under (68).
    /// </summary>
    internal enum CSegmentCode
    {
        NSECOMFAO = 68
    }
}
