/*
 * One TDR profile entry: an int FTCode followed by a 41-byte inline symbol, 45 bytes in all with
 * no padding.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_TPContributors
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTPContributorsFOREXTDRProfileReq
    {
        public int                      FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41, ArraySubType = UnmanagedType.U1)]
        public byte[]                   CompositeSymbol;
    }
}
