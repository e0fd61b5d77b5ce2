using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// This is a request carrying up to 50 FAO profile entries in a fixed array, sent whole
    /// whatever the count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXFAOCntrlBCastReqMsg
    {
        
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public short MessageTag;      /* Message Tag of the message */ 
         /// <summary>
         /// NoOfRecords says how many of the 50 entries count; the remaining slots are still
         /// marshalled.
         /// </summary>
         public int NoOfRecords;     /* Number of records in the respective array */

         /// <summary>
         /// The array must hold exactly 50 elements, each with its own byte arrays at their full
         /// sizes.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
         public tagInfoFeedNCDEXFAOProfileReq[] NCDEXFAOProfileReq; 
    };  /* end of struct tagInfoFeedNCDEXFAOCntrlBCastReqMsg */
}
