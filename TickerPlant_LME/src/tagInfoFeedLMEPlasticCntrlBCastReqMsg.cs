/*
 * Laid out like the metal and steel broadcast requests: a header, an Int16 tag, an Int32 count,
 * then 50 inline 25-byte plastic profile entries. The body after the header is 1256 bytes.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMEPlasticCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader                 InfoFeedMsgHeader;     
        public Int16                                MessageTag;
        public Int32                                NoOfRecords;
        /// <summary>
        /// All 50 slots are marshaled regardless of NoOfRecords.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedLMEPlasticProfileReq[]    LMEPlasticProfileReq;
    }
}
