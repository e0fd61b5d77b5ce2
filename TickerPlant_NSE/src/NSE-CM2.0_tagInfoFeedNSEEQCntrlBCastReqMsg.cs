/*
 * Carries a request header, a tag, a record count and a fixed inline block of 50
 * tagInfoFeedNSEEQProfileReq entries. The block always spans 50 slots, whatever NoOfRecords holds.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=50, ArraySubType=UnmanagedType.U1)]
        public tagInfoFeedNSEEQProfileReq[] NSEEQProfileReq;
    }
}
