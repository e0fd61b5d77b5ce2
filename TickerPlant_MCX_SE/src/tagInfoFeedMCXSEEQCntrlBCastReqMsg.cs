/*
 * Lays out an equity broadcast request: the header, MessageTag, NoOfRecords and 50 inline
 * nine-byte profile entries, so the body is always 456 bytes after the header.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedMCXSEEQProfileReq[] MCXSEEQProfileReq;
    }
}
