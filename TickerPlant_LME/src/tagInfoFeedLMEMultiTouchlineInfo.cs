/*
 * Batches touchline records after one header: an Int32 count, then 50 inline
 * tagInfoFeedLMETouchline entries. Each entry carries its own header plus a 192-byte body.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMEMultiTouchlineInfo
    {
        public tagInfoFeedMsgHeader     InfoFeedMsgHeader;
        public Int32                    NumberOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedLMETouchline[] TouchlineDetail;
    }
}
