/*
 * One ask level as two Int32 values, volume then rate, taking 8 packed bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEIRDBestAsk
    {
        public Int32 BestAskVolume; 
        public Int32 BestAskRate;
    }
}
