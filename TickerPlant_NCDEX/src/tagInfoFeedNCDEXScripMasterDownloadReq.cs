using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// This is a scrip master download request; LastUpdateTime sets the point from which updates
    /// are wanted.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXScripMasterDownloadReq
    {
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public int LastUpdateTime;     /* The last time when the master data is updated. */
    }// end of struct tagInfoFeedNCDEXScripMasterDownloadReq
}
