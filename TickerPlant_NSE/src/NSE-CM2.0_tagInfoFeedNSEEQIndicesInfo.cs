/*
 * Pairs the shared header with one tagInfoFeedNSEEQIndicesInfoReply placed inline directly after
 * it.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQIndicesInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedNSEEQIndicesInfoReply IndicesInfoReply;
    }
}
