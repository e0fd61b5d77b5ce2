using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSECOM
{
    /// <summary>
    /// NOMD form of tagInfoFeedNSECOMFAOTouchline (as tagInfoFeedBFXFAONOMDTouchline is of the BFX touchline): the same
    /// fields in the same order without the total buy/sell quantities, one best buy/sell entry in place
    /// of the array; 046 (CNetworkToHostConversion) turns it into the full touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECOMFAONOMDTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[] Symbol;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType;
        public Byte MarketType;
        public Int32 NSECOMFAOTimestamp;
        public tagInfoFeedNSECOMFAOBestBuy InfoFeedNSECOMFAOBestBuy;
        public tagInfoFeedNSECOMFAOBestSell InfoFeedNSECOMFAOBestSell;
        public Int32 LastTradedPrice;
        public Int32 TotalTradedQty;
        public Byte ContractStatus;
        public tagInfoFeedNSECOMFAOOHLC InfoFeedNSECOMFAOOHLC;
        public Int32 AverageTradedPrice;
        public Int32 TotalTurnover;
        public Int32 PreviousClosePrice;
    }
}
