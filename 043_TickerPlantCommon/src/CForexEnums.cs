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
        INTL_FOREX = 12
    }

    /// <summary>
    /// Instrument types of the feed: 2 is the spot instrument.
    /// </summary>
    public enum INSTRUMENT_TYPE
    {
        SPOT = 2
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
