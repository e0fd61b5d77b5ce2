/*
 * Sends an equity touchline in one packed message. The header comes first, then symbol and series,
 * then the best buy/sell and OHLC structures placed inline. Trade totals and prices follow.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;
namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEEQTouchline
    {
        #region Fields

        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series;

        public byte MarketType;
        /// <summary>
        /// Nested structs are value types laid out inline here, so their own field sizes decide
        /// where LastTradedPrice begins.
        /// </summary>
        public tagInfoFeedNSEEQBestBuySell InfoFeedNSEEQBestBuySell;
        public int LastTradedPrice;
        public int TotalTradedQty;
        /// <summary>
        /// A lone byte between two ints. With Pack = 1 the OHLC block starts at the very next byte.
        /// </summary>
        public byte SecurityStatus;
        public tagInfoFeedNSEEQOHLC InfoFeedNSEEQOHLC;
        public int OnlineIndex;
        public int PreviousClosePrice;
        public int AverageTradedPrice;
        public int TotalTurnover;
        public int LastTradedQty;
        public int TotalBuyQty;
        public int TotalSellQty;

        #endregion
    }
}
