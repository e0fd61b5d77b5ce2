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
    /// Instrument type of the spot quotes on those segments: the international forex spot pairs 2 (001's
    /// INFOFEED_INTL_FOREX_SPOT_INST, as the FWD rate calculator takes them), the TP contributors' spot 1
    /// (CCommonConstants' INSTRUMENT_TYPE_EQUITY).
    /// </summary>
    public enum eTP_TP_INSTRUMENT_TYPE
    {
        INSTRUMENT_TYPE_SPOT = 2,
        INSTRUMENT_TYPE_FOREX = 1
    }
}
