/*
 * Pairs the shared header with a single tagInfoFeedNSEEQIndexMaster entry placed inline directly
 * after it.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQIndexMasterInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedNSEEQIndexMaster IndexMasterRecord;
    }
}
