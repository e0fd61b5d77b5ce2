/*
 * Packs a header, an Int16 tag and an Int32 count back to back, then 50 inline 25-byte steel
 * profile entries, 1256 bytes after the header.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMESteelCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader             InfoFeedMsgHeader;     
        public Int16                            MessageTag;
        public Int32                            NoOfRecords;
        /// <summary>
        /// Every slot is marshaled whatever NoOfRecords holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedLMESteelProfileReq[]  LMESteelProfileReq;
    }
}
