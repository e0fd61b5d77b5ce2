/*
 * Has the same shape as the other download requests: a message header followed by a single Int32
 * LastUpdateTime, which adds 4 bytes after the header.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMEMetalTouchlineDownloadReq
    {
        public tagInfoFeedMsgHeader     InfoFeedMsgHeader;
        public Int32                    LastUpdateTime;
    }
}
