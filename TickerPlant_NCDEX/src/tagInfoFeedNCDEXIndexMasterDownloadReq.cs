using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXIndexMasterDownloadReq
    {
         /// <summary>
         /// The request body is only LastUpdateTime after the header.
         /// </summary>
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */

         /* The last time when the master data is updated. */
         public int LastUpdateTime;
    };  /* end of struct tagInfoFeedNCDEXIndexMasterDownloadReq */
}
