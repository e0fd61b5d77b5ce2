/*
 * Packed 66-byte request entry made of an int FTCode and two 31-byte buffers; the broadcast
 * request message carries a fixed table of 50 of these.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedACEProfileReq
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedACEProfileReq
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
    }
}
