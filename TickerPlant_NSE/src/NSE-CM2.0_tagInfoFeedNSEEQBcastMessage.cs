/*
 * Wraps a broadcast text message after the header: a 2-byte code, a 4-byte length and a fixed
 * 513-byte (0x201) inline buffer for the text.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQBcastMessage
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageCode;
        public int MessageLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x201, ArraySubType=UnmanagedType.U1)]
        public byte[] MessageString;
    }
}
