using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MoneyMarket
{
    /// <summary>
    /// Control broadcast request: the header, the message tag, the number of profile entries in use and
    /// 50 profile slots that are always marshalled inline (Pack = 1), as the other requests of the feed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMoneyMarketsCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMoneyMarketsProfileReq[] MoneyMarketsProfileReq;
    }

    /// <summary>
    /// One profile entry of tagInfoFeedMoneyMarketsCntrlBCastReqMsg; fixed-width byte fields, no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMoneyMarketsProfileReq
    {
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
    }
}
