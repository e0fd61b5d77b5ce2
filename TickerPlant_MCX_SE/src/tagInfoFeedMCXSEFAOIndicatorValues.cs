/*
 * Pairs an Int16 type with a double value; Pack = 1 makes each entry 10 bytes rather than 16.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEFAOIndicatorValues
    {
        public Int16 IndicatorType; 
        public double IndicatorValues;
    }
}
