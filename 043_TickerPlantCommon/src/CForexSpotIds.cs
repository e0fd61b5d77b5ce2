namespace TickerPlant_Common
{
    /// <summary>
    /// Segments of the spot rate calculator's quotes, as CCommonConstants.TerminalMessageSegment numbers them:
    /// international forex 12, TP contributors 17.
    /// </summary>
    public enum eTP_MARKETSEGMENTID
    {
        MARKET_SEGMENT_INTERNATIONAL_FOREX = 12,
        MARKET_SEGMENT_TP_CONTRIBUTORS = 17
    }

    /// <summary>
    /// Instrument type of the spot quotes on those segments: 1 (the TP contributors' spot, CCommonConstants'
    /// INSTRUMENT_TYPE_EQUITY; the international forex spot pairs, as the FWD rate calculator asks for them).
    /// </summary>
    public enum eTP_TP_INSTRUMENT_TYPE
    {
        INSTRUMENT_TYPE_SPOT = 1,
        INSTRUMENT_TYPE_FOREX = 1
    }
}
