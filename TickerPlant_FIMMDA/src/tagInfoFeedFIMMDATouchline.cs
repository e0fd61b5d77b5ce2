/*
 * Gives the touchline quote of one FIMMDA instrument a sequential layout with Pack = 1, so a
 * received buffer maps onto it field by field with no padding: header, identifying text, maturity
 * and coupon, prices and yields, an inline OHLC block, change figures, remarks, ISIN, trade
 * statistics, ratings and the G-Sec base yield.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_FIMMDA
{
    /// <summary>
    /// FIMMDA touchline as it comes off the wire; the field order follows CTickerPlantFIMMDATouchline,
    /// and each byte length is its CFIMMDAConstants length plus one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedFIMMDATouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public System.Int32 FTCode;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Symbol;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] SymbolDescription;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] IndexName;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Tenor;
        /// <summary>
        /// After the header, FTCode and the text take 153 bytes (4+26+101+11+11), so MaturityDate
        /// starts at body offset 153, and the whole body comes to 478 bytes.
        /// </summary>
        public System.Int64 MaturityDate;
        public System.Int32 CouponRate;
        public System.Int32 BidPrice;
        public System.Int32 AskPrice;
        public System.Int32 LastTradedPrice;
        public System.Int32 LastTradedYield;
        /// <summary>
        /// The nested struct is laid out inline as its four Int32 rates, 16 bytes.
        /// </summary>
        public tagInfoFeedFIMMDAOHLC InfoFeedFIMMDAOHLC;
        public System.Double NetChange;
        public System.Double PercentNetChange;
        public System.Int32 PreviousClosePrice;
        public System.Int32 PreviousCloseYield;
        /// <summary>
        /// With no padding, this Int16 puts LastUpdateTime two bytes past a four-byte boundary.
        /// </summary>
        public System.Int16 PriceMultiplier;
        public System.Int32 LastUpdateTime;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 151, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Remarks;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] ISIN;
        public System.Int32 ResidualDaysToMaturity;
        public System.Int32 WeightedAvgPrice;
        public System.Int32 WeightedAvgYield;
        public System.Int32 NoOfTrades;
        public System.Int32 TradeValue;
        public System.Int32 SpreadOverGsec;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Ratings;
        public System.Int32 GSecBaseYield;
    }

    /// <summary>
    /// Holds the rates in Open, High, Low, Close order, the same order as CTickerPlantFIMMDAOHLC.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedFIMMDAOHLC
    {
        public System.Int32 OpenRate;
        public System.Int32 HighRate;
        public System.Int32 LowRate;
        public System.Int32 CloseRate;
    }
}
