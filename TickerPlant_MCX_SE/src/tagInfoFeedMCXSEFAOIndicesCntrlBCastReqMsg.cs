/*
 * Packed request holding a message tag, a record count and a fixed block of 50 index profile
 * entries, each of which holds only an Int32 FTCode.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEFAOIndicesCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSEFAOIndicesProfileReq[] MCXSEFAOIndicesProfileReq;
    }
}
