/*
 * Pairs the shared header with one tagInfoFeedNSEEQMarketStatisticsDetail, which gives the same
 * byte layout as tagInfoFeedNSEEQMarketStatistics.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQMarketStatisticsInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedNSEEQMarketStatisticsDetail MarketStatisticsDetail;
    }
}
