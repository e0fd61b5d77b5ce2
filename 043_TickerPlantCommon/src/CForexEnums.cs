using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids of the feed, as the message header carries them.
    /// </summary>
    public enum SEGMENT_ID
    {
        INTL_FOREX = 12
    }

    /// <summary>
    /// Segment ids of the feed under the name Segment.
    /// </summary>
    public enum Segment
    {
        INTL_FOREX = 12,
        ICE_COMMODITY = 46,                 // the ICE segment (the ICE commodity store's keys)
        FAO = 60                            // the ACE segment (the ACE FAO scrip store's keys)
    }

    /// <summary>
    /// Instrument types of the feed: 2 is the spot instrument.
    /// </summary>
    public enum INSTRUMENT_TYPE
    {
        SPOT = 2,
        // CME: the touchline store routes FUTIDX (1) to its FAO store and IRD (2) to its IRD store.
        FUTIDX = 1,
        IRD = 2,
        // TP Contributors: its TDR store keys its records under instrument type 6.
        FOREX = 6
    }

    /// <summary>
    /// Log flags passed to CErrorLog.WriteLog: 10 the NSE log, 12 the international forex log.
    /// </summary>
    public enum ERROR_NUMBERS
    {
        ERROR_NSECM = 10,
        ERROR_INTL_FOREX = 12
    }
}
