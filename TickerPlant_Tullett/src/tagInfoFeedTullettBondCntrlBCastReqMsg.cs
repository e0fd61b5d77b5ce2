/*
 * Packed layout of a bond request message: the common header, a 2-byte tag and a record count,
 * then 50 inline 25-byte profile entries (1250 bytes), whatever NoOfRecords holds.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_Tullett
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTullettBondCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;

        public System.Int16 MessageTag;

        public System.Int32 NoOfRecords;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedTullettBondProfileReq[] InfoFeedTullettBondProfileReq;
    }
}
