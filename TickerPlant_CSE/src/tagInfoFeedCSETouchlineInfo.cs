/*
 * An outer header comes before a touchline that begins with its own header, so two headers sit
 * back to back.
 */
using TickerPlant_Common;
using System.Runtime.InteropServices;

namespace TickerPlant_CSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCSETouchlineInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedCSEEQTouchline Touchline;
    }
}
