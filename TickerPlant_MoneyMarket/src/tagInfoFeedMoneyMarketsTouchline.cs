/*
 * Marshalling layout for a money-market touchline message, read as raw bytes with no padding
 * between fields.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MoneyMarket
{
    /// <summary>
    /// Money-market touchline as it comes off the wire; the field order follows
    /// CTickerPlantMoneyMarketTouchline, and the byte lengths are the feed lengths plus one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMoneyMarketsTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;

        public System.Int32 FTCode;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Symbol;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] ExchangeSymbol;

        public System.Int32 ContributorCode;

        public System.Int32 RegionCode;

        public System.Int32 CityCode;

        /// <summary>
        /// At Pack = 1 this 8-byte double follows the three 4-byte codes with no alignment gap. The
        /// bytes after the header total 283: 4 + 21 + 21 + 12 + 8 + 28 + 65 + 101 + 7 + 16.
        /// </summary>
        public System.Double PriceMultiplier;

        public System.Int32 BidRate;

        public System.Int32 AskRate;

        public System.Int32 PercentNetChange;

        public System.Int32 NetChange;

        public System.Int32 LastTradedRate;

        public System.Int32 LastTradedTime;

        public System.Int32 PreviousCloseRate;

        /// <summary>
        /// The SizeConst values of these three arrays fix the byte counts that
        /// ConvertStructToClassInfo copies, so both must change together.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] SymbolInfo;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] SourceName;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] ShortSourceName;

        /// <summary>
        /// The OHLC block comes last on the wire, although ConvertStructToClassInfo copies it
        /// before the symbols.
        /// </summary>
        public tagInfoFeedMoneyMarketsOHLC InfoFeedMoneyMarketsOHLC;
    }

    /// <summary>
    /// Four 4-byte rates, 16 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMoneyMarketsOHLC
    {
        public System.Int32 OpenRate;
        public System.Int32 HighRate;
        public System.Int32 LowRate;
        public System.Int32 CloseRate;
    }
}
