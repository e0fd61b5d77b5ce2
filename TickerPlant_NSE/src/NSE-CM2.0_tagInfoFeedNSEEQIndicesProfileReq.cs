/*
 * Holds a single 4-byte FTCode and serves as the element type of index profile requests.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQIndicesProfileReq
    {
        public int FTCode;
    }
}
