using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    /// <summary>
    /// Control broadcast request: the header, the message tag, the number of profile entries in use and
    /// 50 profile slots that are always marshalled inline (Pack = 1), as the other requests of the feed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedIntlFOREXSpotCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedIntlFOREXSpotProfileReq[] IntlFOREXSpotProfileReq;
    }

    /// <summary>
    /// One profile entry of tagInfoFeedIntlFOREXSpotCntrlBCastReqMsg; fixed-width byte fields, no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedIntlFOREXSpotProfileReq
    {
        // Width of ExchangeSymbol (its SizeConst), which the callers allocate.
        public const int MAX_INFOFEED_INTL_FOREX_EXCHANGE_SYMBOL = 21;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
    }
}
