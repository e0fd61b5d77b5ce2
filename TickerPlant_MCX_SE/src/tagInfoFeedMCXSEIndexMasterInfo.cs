/*
 * Wraps a single index master record behind the shared message header, laid out back to back.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEIndexMasterInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedMCXSEIndexMaster IndexMasterRecord;
    }
}
