using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NMCE
{
    /// <summary>
    /// Control broadcast request: the header, the message tag, the number of profile entries in use and
    /// 50 profile slots that are always marshalled inline (Pack = 1), as the other requests of the feed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNMCECntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedNMCEProfileReq[] NMCEFAOProfileReq;
    }

    /// <summary>
    /// One profile entry of tagInfoFeedNMCECntrlBCastReqMsg; fixed-width byte fields, no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNMCEProfileReq
    {
        public Int32 FTCode;
        public Int32 InstrumentIdentifier;
        public Int32 IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public Int32 ContractExpiry;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public byte MarketType;
    }
}
