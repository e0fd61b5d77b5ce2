namespace TickerPlant_UI
{
    /// <summary>
    /// Segment and instrument ids of the data web service that CFrmInsuranceHistoricalNAVReport puts in its
    /// request. No file declares them: INSURANCE is the insurance segment id that 024's latest NAV report
    /// sends (43); INSTID_FUTIDX is the index-futures instrument type as ENInstrumentType numbers it (1).
    /// </summary>
    public enum NSEInfoSegmentMapping
    {
        INSURANCE = 43
    }

    public enum NSEInfoInstrumentMapping
    {
        INSTID_FUTIDX = 1
    }
}
