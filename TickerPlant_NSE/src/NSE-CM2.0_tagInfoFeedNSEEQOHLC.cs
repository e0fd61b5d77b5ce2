/*
 * Groups open, high, low and close as four 4-byte ints, 16 bytes in all, and the touchline records
 * embed it.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQOHLC
    {
        public int OpeningPrice;
        public int HighPrice;
        public int LowPrice;
        public int ClosingPrice;
    }
}
