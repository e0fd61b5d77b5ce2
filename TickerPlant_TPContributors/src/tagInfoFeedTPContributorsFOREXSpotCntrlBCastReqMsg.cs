/*
 * Spot control broadcast request: the header, a 2-byte MessageTag, an int record count, and then
 * 50 inline profile slots.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public int NumberOfRecords;
        /// <summary>
        /// Always marshalled as 50 entries, whatever NumberOfRecords holds, so the array must cover
        /// every slot.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedTPContributorsFOREXSpotProfileReq[] TPContributorsFOREXSpotProfileReq;
    }
}
