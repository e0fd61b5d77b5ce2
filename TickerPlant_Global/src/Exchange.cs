namespace TickerPlant_Global
{
    /// <summary>
    /// Exchange codes as the web service's contract rows give them (column 0 of the expiry rows the
    /// preferences dialog reads): the feed's segment ids, MCX 2, NSE cash/F&amp;O 4 and NSE currency
    /// derivatives 35.
    /// </summary>
    public enum Exchange
    {
        MCX = 2,
        NSECM = 4,
        NCSECD = 35,
        // The option strategy window's (031 CFrmOptionStrategy) names: NSE F&O 4 and NSE currency 35 (the ids its
        // exchange combo sets), DGCX 10 and ACE 60 (ENUM_TICKERPLANT_SEGMENT_ID).
        NSEFO = 4,
        NSECUR = 35,
        DGCX = 10,
        AC = 60,
        // The custom chart's (032) names for the exchange field of its keys: NSE 4, CME 49 (the feed's CME
        // segment); ESPEED has no segment in any file (a value of its own).
        NSE = 4,
        CME = 49,
        ESPEED = 1001
    }
}
