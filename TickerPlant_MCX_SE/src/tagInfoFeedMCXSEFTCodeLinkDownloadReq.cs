/*
 * Download request made of the shared message header followed by one Int32 LastUpdateTime.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEFTCodeLinkDownloadReq
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 LastUpdateTime;
    }
}
