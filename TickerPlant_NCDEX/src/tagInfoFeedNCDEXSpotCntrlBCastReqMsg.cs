using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// This is a spot subscription request holding up to 50 entries, always sent at full length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXSpotCntrlBCastReqMsg
    {
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public short MessageTag;      /* Message Tag of the message */ 
         /// <summary>
         /// NoOfRecords marks how many of the 50 entries are meaningful.
         /// </summary>
         public int NoOfRecords;     /* Number of records in the respective array */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
         public tagInfoFeedNCDEXSpotProfileReq[] NCDEXSpotProfileReq; 
    };  /* end of struct tagInfoFeedNCDEXSpotCntrlBCastReqMsg */
}
