using System.Runtime.InteropServices;

namespace TickerPlant_Common
{
    /// <summary>
    /// Packed request whose MsgCode is a 2-byte short, while the MsgCode enum is int-based, so
    /// values must be cast when filling it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNewsRequest
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId; /* USER IN */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] UserKey; /* USER KEY */
        public int SegmentId; /* SEGMENT ID OF THE NEWS REQUEST */
        public int InstrumentType; /* INSTRUMENT TYPE OF THE NEWS REQUEST*/
        public short MsgCode; /* MESSAGE CODE OF THE NEWS REQUEST */
        public int LastUpdatedTime; /* LAST UPDATED TIME OF THE NEWS REQUEST */
        /// <summary>
        /// The filter field holds 512 bytes plus a terminating zero.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 513, ArraySubType = UnmanagedType.U1)]
        public byte[] FilterCriteria; /* FILTER CRITERIA */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] UserPrivileges;

    }
}
