/*
 * Shares every field, order and width with tagInfoFeedNSEEQMD20Touchline except the length of the
 * closing depth array. That array holds 4 entries instead of 19, so this record is 240 bytes
 * smaller (15 entries × 16 bytes).
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQMD5Touchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=11, ArraySubType=UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3, ArraySubType=UnmanagedType.U1)]
        public byte[] Series;
        public byte MarketType;
        /// <summary>
        /// Together with the 4-entry array at the end, this entry gives 5 buy and sell depth
        /// entries in total.
        /// </summary>
        public tagInfoFeedNSEEQBestBuySell InfoFeedNSEEQBestBuySell;
        public int LastTradedPrice;
        public int TotalTradedQty;
        public byte SecurityStatus;
        public tagInfoFeedNSEEQOHLC InfoFeedNSEEQOHLC;
        public int OnlineIndex;
        public int PreviousClosePrice;
        public int AverageTradedPrice;
        public int TotalTurnover;
        public int LastTradedQty;
        public int TotalBuyQty;
        public int TotalSellQty;
        public int NSETimeStamp;
        public int TBQ20;
        public int TAQ20;
        public int WABP20;
        public int WASP20;
        /// <summary>
        /// This inline array takes 4 entries × 16 bytes = 64 bytes. The TBQ20 through WASP20 fields
        /// before it keep the same names as in the 20-level record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4, ArraySubType=UnmanagedType.U1)]
        public tagInfoFeedNSEEQBestBuySell[] InfoFeedNSEEQBestBuySellExtended;
    }
}
