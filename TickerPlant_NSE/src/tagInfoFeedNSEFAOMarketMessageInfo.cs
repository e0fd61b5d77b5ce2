/*
 * Carries a text message. The header comes first, then a 2-byte code and a 4-byte length, then a
 * 241-byte buffer that is always marshalled whole.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;
namespace TickerPlant_NSE
{
   [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOMarketMessageInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageCode;
        public int MessageLength;
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 241, ArraySubType = UnmanagedType.U1)]
        public byte[] MessageString;
    }
}
