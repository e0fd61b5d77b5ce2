/*
 * Packed request holding a message tag, a record count and 50 inline IRD profile entries; the
 * element count stays fixed at 50 whatever NoOfRecords holds.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEIRDCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSEIRDProfileReq[] MCXSEIRDProfileReq;
    }
}
