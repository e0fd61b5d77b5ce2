/*
 * Lays out extended history for one index: prior-day prices, week, month, 52-week and lifetime
 * ranges with their timestamps, calendar-week and month figures, four long running sums and the
 * prior week and month ranges. A reserved block ends the record, and all fields follow the header
 * in declaration order with no padding.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQIndexAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        /// <summary>
        /// IndexName takes 21 bytes (0x15) here, longer than the 18-byte IndexName in
        /// tagInfoFeedNSEEQIndexInformation.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x15, ArraySubType=UnmanagedType.U1)]
        public byte[] IndexName;
        public int PrevOpenPrice;
        public int PrevHighPrice;
        public int PrevLowPrice;
        public int PreviousToPreviousDayClose;
        public int WeekClosePrice;
        public int WeekHighPrice;
        public int WeekLowPrice;
        public int MonthHighPrice;
        public int MonthLowPrice;
        public int Week52HighPrice;
        public int Week52LowPrice;
        public int Week52HighMsgTimeStamp;
        public int Week52LowMsgTimeStamp;
        public int LifeTimeHighPrice;
        public int LifeTimeLowPrice;
        public int LifeTimeHighMsgTimeStamp;
        public int LifeTimeLowMsgTimeStamp;
        public int CalnWkOpenPrice;
        public int CalnWkHighPrice;
        public int CalnWkLowPrice;
        public int CalnPrevWkClosePrice;
        public int MonthOpenPrice;
        public int PrevMonthClosePrice;
        /// <summary>
        /// These are four 8-byte longs, while the fields around them are 4-byte ints.
        /// </summary>
        public long SumOf19Days;
        public long SumOf49Days;
        public long SumOf99Days;
        public long SumOf199Days;
        public int PrevWeekHighPrice;
        public int PrevWeekLowPrice;
        public int PrevMonthHighPrice;
        public int PrevMonthLowPrice;
        /// <summary>
        /// This 135-byte (0x87) trailing reserve is counted in the record size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x87, ArraySubType=UnmanagedType.U1)]
        public byte[] Reserved10;
    }
}
