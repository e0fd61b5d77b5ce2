namespace TickerPlant_MutualFund
{
    /// <summary>
    /// Widths of the text fields of a fund quote (the TERMINAL_MUTUAL_FUND_*_LEN of
    /// CMutualFundConstants); the buffers hold one byte more for the terminator.
    /// </summary>
    public enum ENUM_MF
    {
        TICKERPLANT_MAX_MF_COMPANY = 100,
        TICKERPLANT_MAX_MF_SCHEME_NAME = 150,
        TICKERPLANT_MAX_MF_SCHEME_CODE = 7,
        TICKERPLANT_MAX_MF_ISIN_CODE = 20
    }

    /// <summary>
    /// Segment a fund quote reports: the mutual fund segment of the feed (28), the segment its
    /// scrip and touchline stores key on.
    /// </summary>
    public enum ENUM_SEGMENTS
    {
        TICKERPLANT_CM = 28
    }

    /// <summary>
    /// Log flags of the mutual fund stores: all go to the mutual fund log (flag 23).
    /// </summary>
    public enum ENUM_CODES
    {
        help = 23,
        syserror = 23,
        ERROR = 23
    }
}
