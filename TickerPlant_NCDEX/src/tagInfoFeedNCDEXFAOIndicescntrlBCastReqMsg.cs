using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// This is a request listing up to 50 FAO index codes; the array is always sent at full length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg
    {
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;      /* Information Feed Message Header */
         public short MessageTag;      /* Message Tag of the message */ 
         /// <summary>
         /// NoOfRecords gives how many of the 50 codes are used; it should not exceed 50.
         /// </summary>
         public int NoOfRecords;     /* Number of records in the respective array */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
         public tagInfoFeedNCDEXFAOIndicesProfileReq[] NCDEXFAOIndicesProfileReq; 
    };  /* end of struct tagInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg */
}
