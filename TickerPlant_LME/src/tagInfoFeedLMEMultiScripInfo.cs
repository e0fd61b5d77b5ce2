/*
 * Batches instrument details after one header: an Int32 count, then exactly 50 inline 299-byte
 * tagInfoFeedLMEScripDetail entries. That is 14954 bytes after the header whatever the count
 * holds.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMEMultiScripInfo
    {
        public tagInfoFeedMsgHeader     InfoFeedMsgHeader;
        public Int32                    NumberOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedLMEScripDetail[]  ScripDetail;         
    }
}
