/*
 * Fixed 30-byte request layout: a 4-byte int code followed by a 26-byte symbol buffer, with no
 * padding between them.
 */
using TickerPlant_Common;
using System.Runtime.InteropServices;

namespace TickerPlant_CSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCSEEQProfileReq
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
    }
}
