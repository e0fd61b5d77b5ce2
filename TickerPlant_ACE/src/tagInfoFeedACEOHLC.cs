/*
 * Packed 16-byte block of four int prices, embedded in the touchline and market-statistics
 * records.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedACEOHLC
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedACEOHLC
    {
        public int OpenPrice;
        public int HighPrice;
        public int LowPrice;
        public int ClosePrice;
    }
}
