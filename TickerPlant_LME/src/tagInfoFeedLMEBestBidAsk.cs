/*
 * Holds one bid/ask level as four consecutive Int32 values, 16 bytes with no padding. The NOMD
 * touchline embeds it once and the touchline record embeds it five times.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMEBestBidAsk
    {
        public Int32                BidVolume;
        public Int32                BidRate;
        public Int32                AskVolume;
        public Int32                AskRate;
    }
}
