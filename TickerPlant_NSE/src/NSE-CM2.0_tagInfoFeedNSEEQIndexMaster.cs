/*
 * Holds one index master entry without a header: a 4-byte FTCode, an 18-byte name and a 4-byte
 * update time, 26 bytes in all with Pack=1.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQIndexMaster
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x12, ArraySubType=UnmanagedType.U1)]
        public byte[] IndexName;
        public int LastUpdateTime;
    }
}
