/*
 * Packed text message: header, 513 inline subject bytes, Int32 MessageLength, Int32 TopicId and
 * 1025 inline message bytes. Message always marshals as 1025 bytes, whatever MessageLength says.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEMessageInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 513, ArraySubType = UnmanagedType.U1)]
        public byte[] Subject; 
        public Int32 MessageLength;
        public Int32 TopicId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1025, ArraySubType = UnmanagedType.U1)]
        public byte[] Message;
    }
}
