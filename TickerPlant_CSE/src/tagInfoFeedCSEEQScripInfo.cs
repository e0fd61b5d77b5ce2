/*
 * Places the shared message header and the 442-byte scrip detail back to back, without padding.
 */
using TickerPlant_Common;
using System.Runtime.InteropServices;

namespace TickerPlant_CSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCSEEQScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedCSEEQScripDetail ScripDetail;
    }
}
