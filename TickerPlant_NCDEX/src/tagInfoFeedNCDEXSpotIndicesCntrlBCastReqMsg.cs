using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// This is a spot index subscription request with 50 FTCode slots, always marshalled in full.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg
    {
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public short MessageTag;      /* Message Tag of the message */ 
         /// <summary>
         /// NoOfRecords should be at most 50, the fixed array length.
         /// </summary>
         public int NoOfRecords;     /* Number of records in the respective array */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
         public tagInfoFeedNCDEXSpotIndicesProfileReq[] NCDEXSpotIndicesProfileReq; 
    };  /* end of struct tagInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg */
}
