/*
 * Lays out a market-depth touchline for one security: its identifiers, the top buy and sell entry,
 * last trade, OHLC, turnover and totals. Four aggregate 20-level fields follow, and then the
 * remaining buy and sell depth entries.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQMD20Touchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=11, ArraySubType=UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3, ArraySubType=UnmanagedType.U1)]
        public byte[] Series;
        public byte MarketType;
        /// <summary>
        /// This is the first 16-byte depth entry, and the 19-entry array at the end supplies the
        /// rest, giving 20 entries in all.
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
        /// This inline array holds 19 (0x13) entries of 16 bytes each, 304 bytes in all, and
        /// PtrToStructure always yields 19 elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x13, ArraySubType=UnmanagedType.U1)]
        public tagInfoFeedNSEEQBestBuySell[] InfoFeedNSEEQBestBuySellExtended;
    }
}
