using System.Runtime.InteropServices;

namespace TickerPlant_Common
{
    /// <summary>
    /// Packed header of 30 bytes: 4+2+4+4+4+12+4. Reordering the fields changes every offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMsgHeader
    {
        public int SegmentId; /* SEGMENT ID */
        public short MsgCategory; /* MESSAGE CATEGORY*/
        public int InstrumentType; /* INSTRUMENTTYPE */
        public int MsgCode; /* MESSAGE CODE */
        public int MsgTimeStamp; /* MESSAGE TIMESTAMP */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public byte[] MsgVersion; /*MSG VERSION*/ /* MESSAGE VERSION */
        public int MsgLength; /*MSG LENGTH */
    }
}
