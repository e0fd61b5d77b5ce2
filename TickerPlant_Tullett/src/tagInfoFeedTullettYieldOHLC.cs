/*
 * Yield counterpart of the OHLC block: four Int32 values in 16 bytes, embedded in the bond
 * touchline after its rate block.
 */
using System;

namespace TickerPlant_Tullett
{
    public struct tagInfoFeedTullettYieldOHLC
    {
        public System.Int32 OpenYield;

        public System.Int32 HighYield;

        public System.Int32 LowYield;

        public System.Int32 CloseYield;
    }
}
