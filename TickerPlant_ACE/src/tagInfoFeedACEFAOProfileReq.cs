/*
 * Packed 66-byte request key made of an int FTCode followed by two fixed 31-byte buffers,
 * UniqueIdentifier and Symbol; its layout matches tagInfoFeedACEProfileReq byte for byte.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedACEFAOProfileReq
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedACEFAOProfileReq
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
    }
}
