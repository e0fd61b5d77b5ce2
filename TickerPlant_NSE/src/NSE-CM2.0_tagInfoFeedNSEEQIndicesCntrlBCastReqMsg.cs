/*
 * Carries a request header, a tag, a record count and a fixed inline block of 50
 * tagInfoFeedNSEEQIndicesProfileReq entries of one FTCode each. The block is always 50 slots,
 * regardless of NoOfRecords.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQIndicesCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=50, ArraySubType=UnmanagedType.U1)]
        public tagInfoFeedNSEEQIndicesProfileReq[] NSEEQIndicesProfileReq;
    }
}
