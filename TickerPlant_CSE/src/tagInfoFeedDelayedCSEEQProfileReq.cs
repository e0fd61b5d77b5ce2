/*
 * Adds a 4-byte delay in minutes after the 30-byte profile request, for 34 packed bytes in total.
 */
using TickerPlant_Common;
using System.Runtime.InteropServices;

namespace TickerPlant_CSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDelayedCSEEQProfileReq
    {
        public tagInfoFeedCSEEQProfileReq InfoFeedCSEEQProfileReq;
        public int TimeDelayInMinutes;
    }

}
