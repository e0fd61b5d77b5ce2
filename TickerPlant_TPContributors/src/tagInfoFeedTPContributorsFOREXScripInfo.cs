/*
 * Wire layout of a scrip-info message: the common message header, followed directly by one scrip
 * detail record with no padding.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTPContributorsFOREXScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedTPContributorsFOREXScripDetail ScripDetail;
    }
}
