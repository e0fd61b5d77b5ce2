/*
 * Open, high, low and close as four Int32 rates, 16 packed bytes, the same shape as the IRD OHLC.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEOHLC
    { 
        public Int32 MCXSEOpenRate;
        public Int32 MCXSEHighRate;
        public Int32 MCXSELowRate;
        public Int32 MCXSECloseRate;
    }
}
