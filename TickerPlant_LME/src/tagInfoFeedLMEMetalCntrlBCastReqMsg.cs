/*
 * Packs a header, an Int16 tag and an Int32 count with no gap between them, then 50 inline 25-byte
 * profile entries. The body after the header is therefore 2 + 4 + 1250 = 1256 bytes.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMEMetalCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader             InfoFeedMsgHeader;     
        public Int16                            MessageTag;
        public Int32                            NoOfRecords;
        /// <summary>
        /// All 50 slots are marshaled whatever NoOfRecords holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedLMEMetalProfileReq[]  LMEMetalProfileReq;
    }
}
