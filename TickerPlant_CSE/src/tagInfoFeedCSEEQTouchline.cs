/*
 * Carries one symbol's live market snapshot: the code and 26-byte symbol, a nested OHLC block,
 * trade and order totals, five best buy/sell entries and the closing fields, all packed without
 * padding.
 */
using TickerPlant_Common;
using System.Runtime.InteropServices;
using System;

namespace TickerPlant_CSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCSEEQTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;

        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public tagInfoFeedCSEEQOHLC InfoFeedCSEEQOHLC;
        public int NoOfTrades;
        public int TotalTradedVolume;
        public int TotalTradedValue;
        public int LTQ;
        public int LTP;
        public int TotalBuyQty;
        public int TotalSellQty;
        public int NetChange;
        public int LastTradedTime;
        /// <summary>
        /// These two single-byte fields shift LowPx two bytes off the 4-byte spacing of the earlier
        /// ints, which Pack = 1 allows.
        /// </summary>
        public byte TradeValueFlag;
        public byte Trend;
	    public int LowPx;	    
        public int HighPx;
        /// <summary>
        /// The five best buy/sell structs are stored inline, so the array should hold exactly five
        /// elements when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedCSEEQBestBuySell[] InfofeedCSEEQBestBuySell;

        public int PreviousClosePrice;
        public int ForeignBuys;
        public int ForeignSales;
        public int TotalTurnover;
        public Int16 PriceMultiplier;
    }
}
