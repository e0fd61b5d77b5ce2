/*
 * Holds one index snapshot without a header: its codes, an 18-byte (0x12) name and a scrip count.
 * Then come current, open, close, weekly and daily high and low, and previous close values, all as
 * 4-byte ints.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQIndicesInfoReply
    {
        public int FTCode;
        public short IndexCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x12, ArraySubType=UnmanagedType.U1)]
        public byte[] IndexName;
        public short NumberOfScrips;
        public int IndexValue;
        public int OpenIndexValue;
        public int CloseIndexValue;
        public int WeeklyHigh;
        public int WeeklyLow;
        public int TodayHigh;
        public int TodayLow;
        public int PreviousCloseIndexValue;
    }
}
