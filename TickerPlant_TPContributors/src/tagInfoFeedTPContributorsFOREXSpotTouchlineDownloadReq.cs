/*
 * Spot touchline download request: the common header followed by one int LastUpdateTime, packed
 * with no padding.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTPContributorsFOREXSpotTouchlineDownloadReq
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int LastUpdateTime;
    }
}
