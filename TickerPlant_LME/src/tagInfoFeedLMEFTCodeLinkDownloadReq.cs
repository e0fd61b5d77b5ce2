/*
 * A request record made of a message header followed by one Int32 LastUpdateTime, so the body adds
 * exactly 4 packed bytes after the header.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMEFTCodeLinkDownloadReq
    {
        public tagInfoFeedMsgHeader     InfoFeedMsgHeader;
        public Int32                    LastUpdateTime;
    }
}
