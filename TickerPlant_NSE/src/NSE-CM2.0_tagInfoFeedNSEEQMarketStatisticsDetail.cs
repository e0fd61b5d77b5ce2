/*
 * Holds one security's daily statistics without a header, so it can be embedded singly or in
 * arrays. With Pack=1 its size is 4 + 11 + 3 + 1 + 7×4 + 8 = 55 bytes.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQMarketStatisticsDetail
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=11, ArraySubType=UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3, ArraySubType=UnmanagedType.U1)]
        public byte[] Series;
        public byte MarketType;
        public int TradeHighPrice;
        public int TradeLowPrice;
        public int OpeningPrice;
        public int ClosingPrice;
        public int LastTradedPrice;
        public int PreviousClosePrice;
        public int TotalTradedQty;
        public long TotalTradedValue;
    }
}
