namespace Tickerplant_CustomIndex
{
    /// <summary>
    /// Segment of the custom index messages the terminal computes; the main program stamps them
    /// with segment 10001, the same id as CTPCommon.EnumTickerSegmentId.CUSTOMINDEX.
    /// </summary>
    public enum MessageCategories
    {
        eCUSTOM_INDEX_SEGMENT = 10001
    }

    /// <summary>
    /// Instrument type of a custom index message (1, as the main program stamps it).
    /// </summary>
    public enum InstrumentTypes
    {
        eCUSTOM_INDEX = 1
    }

    /// <summary>
    /// Message code of a custom index message (1, as the main program stamps it).
    /// </summary>
    public enum APIMessageCodes
    {
        eCUSTOM_INDEX_REQUEST = 1
    }

    /// <summary>
    /// Log flag of the custom index store's failures: 45, the ticker spread log, the flag the main
    /// program's custom index code logs under.
    /// </summary>
    public enum ErrorCode
    {
        eE_CUSTOMINDEX_FAILED = 45
    }
}
