/*
 * Open, high, low and close as four packed Int32 values, 16 bytes, embedded in the equity
 * touchline.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQOHLC
    {
        public Int32 OpenPrice;
        public Int32 HighPrice;
        public Int32 LowPrice;
        public Int32 ClosePrice;
    }
}
