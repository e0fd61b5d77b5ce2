using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Message type of a market watch row (CMarketWatchDataInfo.m_nMsgType): 1 a scrip, 2 an index.
    /// No file gives COMPACT_CHART: 3, the next free type.
    /// </summary>
    public enum EnumMsgType
    {
        COMPACT_CHART = 3
    }
}
