using System;

namespace TickerPlant_BSEINX
{
    /// <summary>
    /// Segment and instrument type with which the BSEINX stores build their lookup keys; the
    /// records themselves carry segment 64 and instrument type 1 (see GetSegmentId and
    /// InfoFeedBSEINXInstrumentTypes).
    /// </summary>
    public enum BrokerSegment
    {
        BSEINX_BROKER_SEG = 64
    }

    public enum InstrumentTypes
    {
        BSEINX_INSTRUMENT_INDEX = 1
    }

    /// <summary>
    /// Log flag the open interest store passes to CErrorLog.WriteLog.
    /// </summary>
    public static class CErrorTypes
    {
        public const short eServerErrorFatal = 1;
    }
}
