/*
 * Fixed message header of 34 bytes, where Pack = 1 stops padding after the 2-byte MsgCategory, so
 * InstrumentType starts at offset 6 rather than 8.
 */
using System.Runtime.InteropServices;

namespace NorbeRa
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMsgHeader
    {
        public int SegmentId;//4 bytes
        public short MsgCategory;//2 bytes
        public int InstrumentType;//4bytes
        public int MsgCode;//4bytes
        public int MsgTimeStamp;//4bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]//12bytes
        public byte[] MsgVersion;
        public int MsgLength;//4bytes
    }

}
