/*
 * Carries the shared header followed inline by one 82-byte statistics record. Byte for byte it is
 * laid out the same as tagInfoFeedNSEFAOMarketStatistics.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;
namespace TickerPlant_NSE
{
    //tag_InfoFeed_NSEFAO_MarketStatisticsInfo STRUCT
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOMarketStatisticsInfo
    {
        #region Fields

        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedNSEFAOMarketStatisticsDetail MarketStatisticsDetail;

        #endregion
    }

}
