/*
 * Packed message that places the common header directly before one 825-byte scrip detail record,
 * with no padding between them.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_Tullett
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTullettScripInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;

        public tagInfoFeedTullettScripDetail ScripDetail;
    }
}
