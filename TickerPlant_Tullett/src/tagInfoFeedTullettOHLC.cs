/*
 * Four Int32 rates (open, high, low and close) taking 16 bytes with no internal padding.
 */
using System;

namespace TickerPlant_Tullett
{
    public struct tagInfoFeedTullettOHLC
    {
        public System.Int32 OpenRate;

        public System.Int32 HighRate;

        public System.Int32 LowRate;

        public System.Int32 CloseRate;
    }
}
