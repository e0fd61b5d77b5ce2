using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// This is a single scrip detail after the header; the multi form holds up to 10.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXScripInfo
    {
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public tagInfoFeedNCDEXScripDetail ScripDetail;  /* NCDEX Scrip Detail Info Feed Structure */
    }// end of structure tagInfoNCDEXScripInfo
}
