/*
 * Carries nothing beyond the shared message header, so its marshalled size equals the header's
 * size.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOEODDataEndInfo
    {
        #region Fields
        private tagInfoFeedMsgHeader InfoFeedMsgHeader;

        #endregion
    }
}
