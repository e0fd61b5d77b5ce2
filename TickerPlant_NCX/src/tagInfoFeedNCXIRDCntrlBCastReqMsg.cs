using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    /// <summary>
    /// Control broadcast request: the header, the message tag, the number of profile entries in use and
    /// 50 profile slots that are always marshalled inline (Pack = 1), as the other requests of the feed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXIRDCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedNCXIRDProfileReq[] NCXIRDProfileReq;
    }

    /// <summary>
    /// One profile entry of tagInfoFeedNCXIRDCntrlBCastReqMsg; fixed-width byte fields, no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXIRDProfileReq
    {
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public byte MarketType;
    }
}
