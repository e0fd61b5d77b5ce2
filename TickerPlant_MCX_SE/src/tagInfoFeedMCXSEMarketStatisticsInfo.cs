/*
 * Single market statistics message: the shared header, followed immediately by one detail entry.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEMarketStatisticsInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedMCXSEMarketStatisticsDetail MarketStatisticsDetail;
    }
}
