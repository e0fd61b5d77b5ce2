/*
 * Four Int32 rates in open, high, low, close order, 16 bytes in all, embedded by value in both
 * touchline records.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMEOHLC
    {
        public Int32            OpenRate;
        public Int32            HighRate;
        public Int32            LowRate;
        public Int32            CloseRate;
    }
}
