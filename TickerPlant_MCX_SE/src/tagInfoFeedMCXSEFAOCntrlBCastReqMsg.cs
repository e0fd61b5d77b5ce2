/*
 * Packed request carrying a message tag, a record count and 50 inline profile entries of 19 bytes
 * each (4+4+3+4+4), so the array always spans 950 bytes regardless of NoOfRecords.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{ 
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEFAOCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedMCXSEFAOProfileReq[] MCXSEFAOProfileReq;
    }
}
