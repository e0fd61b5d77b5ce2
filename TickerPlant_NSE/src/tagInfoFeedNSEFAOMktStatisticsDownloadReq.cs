/*
 * A request made of the shared header followed directly by a 4-byte LastUpdateTime, with no
 * padding between them.
 */
using System.Runtime.InteropServices;

using TickerPlant_Common;
namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOMktStatisticsDownloadReq
    {
        #region Fields
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;

        public int LastUpdateTime;

        #endregion
    }
}
