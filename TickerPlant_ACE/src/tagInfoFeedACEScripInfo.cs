/*
 * Pairs the shared message header with one 628-byte scrip detail record, packed with no gap
 * between them.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedACEScripInfo
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedACEScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedACEScripDetail ScripDetail;
    }
}
