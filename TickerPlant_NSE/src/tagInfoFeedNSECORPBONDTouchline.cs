/*
 * Gives the fixed byte layout of one corporate bond touchline message, which marshalling maps onto
 * field by field in declaration order. With Pack = 1 and inline arrays, the size is fixed, so
 * adding, removing or reordering any field shifts the offset of every later field.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Wire layout of the NSE corporate bond touchline, packed with no padding. The text widths
    /// (31, 26 and 151 bytes) are the counts ConvertStructToClassInfo copies.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECORPBONDTouchline
    {
        /// <summary>
        /// The common header comes first, so the message begins like every other feed message.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] sFIMSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 151, ArraySubType = UnmanagedType.U1)]
        public byte[] Descriptor;
        public Int32 WeightedAveragePrice;
        public Int32 WeightedAverageYield;
        public Int32 NoOfTrades;
        /// <summary>
        /// With Pack = 1, this 8-byte value follows the preceding Int32 with no alignment padding.
        /// </summary>
        public Double TotalTradeValue;
        public Int32 LastTradePrice;
        public Int32 LastTradeYield;
        public Int32 PreviousCloseTradePrice;
        public Int32 PreviousCloseTradeYield;
        public Int32 FIMMaturityDate;
        public Double PriceMultiplier;
        public Int32 LastTradeTimeStamp;
        public Int32 Close;
        public Int32 High;
        public Int32 Low;
        public Int32 Open;
        /// <summary>
        /// Its one byte sits at the very end, after all the Int32 prices.
        /// </summary>
        public byte MessageCode;
    }
}
