/*
 * TDR control broadcast request, shaped like the spot request but with its count named
 * NoOfRecords. Pack = 1 puts that int straight after the 2-byte MessageTag.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader         InfoFeedMsgHeader;
        public Int16                        MessageTag;
        public int                          NoOfRecords;
        /// <summary>
        /// Marshalled as 50 fixed slots regardless of NoOfRecords.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedTPContributorsFOREXTDRProfileReq[] TPContributorsFOREXTDRProfileReq;
    }
}
