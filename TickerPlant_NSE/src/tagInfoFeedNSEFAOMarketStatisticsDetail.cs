/*
 * Holds one F&O contract's statistics as an 82-byte packed record with no header.
 * tagInfoFeedNSEFAOMarketStatisticsInfo carries one of them inline and
 * tagInfoFeedNSEFAOMultiMarketStatisticsInfo carries ten.
 */
using System.Runtime.InteropServices;
namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOMarketStatisticsDetail
    {
        #region Fields

        public int FTCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;

        public int ExpiryDate;
        public int StrikePrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;

        /// <summary>
        /// The one-byte MarketType at offset 33 leaves OpeningPrice at 34, since no padding is
        /// added.
        /// </summary>
        public byte MarketType;
        public int OpeningPrice;
        public int TradeHighPrice;
        public int TradeLowPrice;
        public int ClosingPrice;
        public int LastTradedPrice;
        public int PreviousClosePrice;
        public int SettlementPrice;
        public int TotalTradedQty;
        /// <summary>
        /// The only 8-byte field, at offset 66, after the 34-byte contract key and eight ints.
        /// </summary>
        public long TotalTradedValue;
        public int OpenInterest;
        public int ChangeInOpenInterest;
        #endregion
    }
}
