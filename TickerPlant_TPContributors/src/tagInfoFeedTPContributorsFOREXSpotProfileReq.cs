/*
 * One spot profile entry: an int FTCode followed by a 41-byte symbol, making 45 bytes with Pack =
 * 1.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_TPContributors
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTPContributorsFOREXSpotProfileReq
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41, ArraySubType = UnmanagedType.U1)]
        public byte[] CompositeSymbol;
    }
}
