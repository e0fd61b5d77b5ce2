/*
 * Lays the common message header directly before one 377-byte scrip detail record, with no padding
 * between them.
 */
using TickerPlant_Common;
using System.Runtime.InteropServices;

namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public  struct tagInfoFeedNSEWDMScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedNSEWDMScripDetail ScripDetail;
    }
}
