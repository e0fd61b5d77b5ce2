/*
 * Sends several index master records in one message, after the common header and a record count.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXMultiIndexMaster
    {
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public int NoOfRecords;
         
         /// <summary>
         /// This always marshals as ten inline 19-byte slots (190 bytes), whatever NoOfRecords
         /// holds.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
         public tagInfoFeedNCDEXIndexMaster[] IndexMasterRecord; 
    }; //end of tagInfoFeedNCDEXMultiIndexMaster
}
