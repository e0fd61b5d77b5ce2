using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Field lengths of the InfoFeed message structures shared by the feeds (without the
    /// trailing null byte that the class buffers add).
    /// </summary>
    public enum CInfoFeedFieldSize
    {
        INFOFEED_USER_OPTION_TYPE_LEN = 2,
        INFOFEED_USER_VERSION_NUMBER_VALUE_LEN = 12,
        INFOFEED_USER_SYMBOL_LEN = 20,
        INFOFEED_USER_EXCHANGE_SYMBOL_LEN = 20
    }
}
