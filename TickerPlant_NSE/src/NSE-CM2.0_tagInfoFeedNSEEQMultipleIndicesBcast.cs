/*
 * Broadcasts one index's values after the header: a 51-byte (0x33) name, then current, open,
 * close, high, low, percent change, yearly high and low, and previous close, all as 4-byte ints.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQMultipleIndicesBcast
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x33, ArraySubType=UnmanagedType.U1)]
        public byte[] IndexName;
        public int CurrentIndexValue;
        public int OpenIndexValue;
        public int CloseIndexValue;
        public int HighIndexValue;
        public int LowIndexValue;
        public int PercentChange;
        public int YearlyHighIndexValue;
        public int YearlyLowIndexValue;
        public int PreviousClosingIndex;
    }
}
