/*
 * Gives the byte layout of the debt additional info message, which marshalling maps field by field
 * in declaration order. Pack = 1 means no padding, so each offset is the sum of the widths before
 * it. For example, FTCode follows the header, and Instrument starts 4 bytes after FTCode.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Wire layout of the NSE debt market additional info, packed with no padding. The text
    /// widths match the buffers CTickerPlantNSEDEBTAdditional allocates.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEDEBTAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] IssueName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] IssueDesc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public Int32 IssueDate;
        public Int32 MaturityDate;
        public Int32 LastIPDate;
        public Int32 NextIPDate;
        /// <summary>
        /// Only 2 bytes wide here, so the Int16 type must be kept for every later offset to stay
        /// right.
        /// </summary>
        public Int16 PriceMultiplier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] CouponFrequency;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        /// <summary>
        /// Starts straight after the 26-byte ISIN with no alignment gap, because Pack = 1.
        /// </summary>
        public Double FaceValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 151, ArraySubType = UnmanagedType.U1)]
        public byte[] CreditRatings;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] CompanyName;
        /// <summary>
        /// From here to the end, the previous, weekly, monthly, 52-week and lifetime values are
        /// integers, apart from the two Double trade values.
        /// </summary>
        public Int32 PrevLTP;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PrevClosePrice;
        public Double PrevTotalTradeValue;
        public Double WeekTotalTradeValue;
        public Int32 WeekClosePrice;
        public Int32 WeekHighPrice;
        public Int32 WeekLowPrice;
        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
    }
}
