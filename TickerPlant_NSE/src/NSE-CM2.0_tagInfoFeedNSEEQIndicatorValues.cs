/*
 * Pairs a 2-byte type with an 8-byte double, and Pack=1 keeps each entry at 10 bytes.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQIndicatorValues
    {
        public short IndicatorType;
        public double IndicatorValues;
    }
}
