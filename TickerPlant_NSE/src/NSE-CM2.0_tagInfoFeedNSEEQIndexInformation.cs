/*
 * Records one index's daily open, close, high, low and previous close after the header. Date comes
 * before FTCode here, and IndexName takes 18 bytes (0x12).
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQIndexInformation
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int Date;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x12, ArraySubType=UnmanagedType.U1)]
        public byte[] IndexName;
        public int OpeningIndex;
        public int ClosingIndex;
        public int HighIndex;
        public int LowIndex;
        public int PreviousClosingIndex;
    }
}
