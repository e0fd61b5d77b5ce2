/*
 * Wraps one tagInfoFeedLMEScripDetail behind a message header, the single-record counterpart of
 * the 50-entry batch.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMEScripInfo
    {
        public tagInfoFeedMsgHeader     InfoFeedMsgHeader;    
        public tagInfoFeedLMEScripDetail ScripDetail;        
    }
}
