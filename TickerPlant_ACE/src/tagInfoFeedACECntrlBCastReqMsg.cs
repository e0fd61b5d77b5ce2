/*
 * Request message made of the shared header, a 2-byte tag, a record count and a fixed table of 50
 * profile requests, packed without padding.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedACECntrlBCastReqMsg
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedACECntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        /// <summary>
        /// The table is marshaled as 50 entries of 66 bytes whatever NoOfRecords holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedACEProfileReq[] ACEProfileReq;
    }
}
