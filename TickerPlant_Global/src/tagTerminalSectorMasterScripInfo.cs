/*
 * Lays a tagInfoFeedMsgHeader and a sector detail record back to back, with no padding between
 * them.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_Global
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalSectorMasterScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagTerminalSectorMasterScripDetail ScripDetail;
    }
}
