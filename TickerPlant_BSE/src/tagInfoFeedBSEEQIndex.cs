using System;
using System.Runtime.InteropServices;

namespace TickerPlant_BSE
{
    /// <summary>
    /// One BSE index value: FT code, index code, value and the 9-byte index time.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQIndex
    {
        public Int32 FTCode;
        public Int16 IndexCode;
        public Int32 IndexValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexTime;
    }

    /// <summary>
    /// Up to 50 BSE index values in one message; NumberOfRecords says how many are filled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQMultipleIndex
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 TimeStamp;
        public Int16 NumberOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public tagInfoFeedBSEEQIndex[] Index;
    }

    /// <summary>
    /// BSE index information reply: the common header followed by the reply body.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQIndicesInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedBSEEQIndicesInfoReply IndicesInfoReply;
    }

    /// <summary>
    /// Body of the BSE index information, in the order of CTerminalBSEEQIndicesInfoReply.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQIndicesInfoReply
    {
        public Int32 FTCode;
        public Int16 IndexCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexName;
        public Int16 NumberOfScrips;
        public Int32 IndexValue;
        public Int32 OpenIndexValue;
        public Int32 CloseIndexValue;
        public Int32 WeeklyHigh;
        public Int32 WeeklyLow;
        public Int32 TodayHigh;
        public Int32 TodayLow;
        public Int32 PreviousCloseIndexValue;
    }

    /// <summary>
    /// BSE index additional info (previous day, 52-week, lifetime, week and month figures of one index).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQIndexAdditionalInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexName;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PreviousToPreviousDayClose;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        public Int32 Week52HighMsgTimeStamp;
        public Int32 Week52LowMsgTimeStamp;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
        public Int32 LifeTimeHighMsgTimeStamp;
        public Int32 LifeTimeLowMsgTimeStamp;
        public Int32 CalnWkOpenPrice;
        public Int32 CalnWkHighPrice;
        public Int32 CalnWkLowPrice;
        public Int32 CalnPrevWkClosePrice;
        public Int32 MonthOpenPrice;
        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;
        public Int32 PrevMonthClosePrice;
        public Int64 SumOf19Days;
        public Int64 SumOf49Days;
        public Int64 SumOf99Days;
        public Int64 SumOf199Days;
    }
}
