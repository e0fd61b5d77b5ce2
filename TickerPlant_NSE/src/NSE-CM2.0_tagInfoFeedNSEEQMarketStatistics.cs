/*
 * Carries one security's daily statistics after the header: high, low, open, close, last and
 * previous close prices and traded quantity as ints, then traded value as an 8-byte long. The
 * fields after the header match tagInfoFeedNSEEQMarketStatisticsDetail one for one.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQMarketStatistics
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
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
