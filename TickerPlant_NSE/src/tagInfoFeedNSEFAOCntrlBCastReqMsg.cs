/*
 * Carries a header, a 2-byte tag and a record count, then 50 contract profile slots embedded
 * inline. All 50 slots are marshalled whatever count is set.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;
namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOCntrlBCastReqMsg
    {
        #region Fields

        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        /// <summary>
        /// Each tagInfoFeedNSEFAOProfileReq takes 23 bytes, so this block is 1150 bytes. The
        /// managed array needs 50 elements when marshalled out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedNSEFAOProfileReq[] NSEFAOProfileReq;

        #endregion
    }
}
