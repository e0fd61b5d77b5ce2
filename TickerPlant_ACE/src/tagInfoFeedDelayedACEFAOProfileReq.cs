/*
 * Wraps one 66-byte FAO profile request and appends an int delay in minutes, for 70 bytes packed.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedDelayedACEFAOProfileReq
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDelayedACEFAOProfileReq
    {
        public tagInfoFeedACEFAOProfileReq InfoFeedACEFAOProfileReq;
        public int TimeDelayInMinutes;
    }
}
