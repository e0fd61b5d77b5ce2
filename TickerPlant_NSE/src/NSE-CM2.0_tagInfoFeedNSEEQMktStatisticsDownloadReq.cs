/*
 * Request record made of the shared header followed by one 4-byte LastUpdateTime int.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQMktStatisticsDownloadReq
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int LastUpdateTime;
    }
}
