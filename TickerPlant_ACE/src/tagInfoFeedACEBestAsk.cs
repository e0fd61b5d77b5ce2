/*
 * Packed 12-byte block of three ints; the touchline records embed it either once or as a
 * five-entry array.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedACEBestAsk
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedACEBestAsk
    {
        public int AskQty;
        public int AskPrice;
        public int NoOfOrder;
    }
}
