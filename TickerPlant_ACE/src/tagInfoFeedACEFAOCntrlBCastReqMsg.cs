/*
 * Same shape as the plain broadcast request, but its 50-entry table holds FAO profile requests of
 * 66 bytes each, giving 2 + 4 + 3300 = 3306 bytes after the header.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedACEFAOCntrlBCastReqMsg
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedACEFAOCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedACEFAOProfileReq[] ACEFAOProfileReq;
    }
}
