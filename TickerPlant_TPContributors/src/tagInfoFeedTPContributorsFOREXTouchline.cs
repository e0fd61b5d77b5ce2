/*
 * Touchline quote message: the header, the scrip identifiers, the best buy and sell order, an
 * embedded OHLC block, the last trade details, the net changes and the previous close. The layout
 * is sequential with Pack = 1, so every field follows the previous one with no gap.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTPContributorsFOREXTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Source;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41, ArraySubType = UnmanagedType.U1)]
        public byte[] CompositeSymbol;
        /// <summary>
        /// Here this field is an 8-byte double, while in the scrip detail record it is an Int64 of
        /// the same width.
        /// </summary>
        public double PriceMultiplier;
        public int BestBuyOrderPrice;
        public int BestBuyOrderQty;
        public int BestSellOrderPrice;
        public int BestSellOrderQty;
        /// <summary>
        /// The nested OHLC struct is laid out inline, so its size shifts the offset of every field
        /// after it.
        /// </summary>
        public tagInfoFeedTPContributorsFOREXOHLC InfoFeedTPContributorsFOREXOHLC;
        public int LastTradedPrice;
        public int LastTradedQty;
        public int TotalTradedQty;
        public int LastTradedTime;
        public Int64 NetChange;
        public Int64 PercentNetChange;
        public int PreviousCloseRate;
        public int LastUpdateTime;
    }
}
