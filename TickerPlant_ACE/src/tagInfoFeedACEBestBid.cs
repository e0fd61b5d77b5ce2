/*
 * Packed 12-byte block of three ints; the touchline records embed it either once or as a
 * five-entry array.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedACEBestBid
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedACEBestBid
    {
        public int BidQty;
        public int BidPrice;
        public int NoOfOrder;
    }
}
