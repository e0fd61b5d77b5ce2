/*
 * Lays out a derivatives broadcast request: the common header, a two-byte MessageTag, a record
 * count, and a fixed array of 50 profile-request slots whose length stays 50 whatever NoOfRecords
 * holds.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDERVCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSEDERVProfileReq[] MCXSEDERVProfileReq;
    }
}
