using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// This carries up to 10 scrip details; NumberOfRecords gives the count of valid ones.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXMultiScripInfo
    {
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public int NumberOfRecords;

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
         public tagInfoFeedNCDEXScripDetail[] ScripDetail;//end of ScripDetail
    }//end of struct tagInfoFeedNCDEXMultiScripInfo
}
