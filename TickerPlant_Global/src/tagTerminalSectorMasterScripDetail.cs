/*
 * Packs one sector record into 168 bytes: an int code, two fixed-length byte name fields, then
 * three ints.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_Global
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalSectorMasterScripDetail
    {
        public int SecCode;			// 0
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] SecName;
        /// <summary>
        /// With Pack = 1 the long name starts at offset 55, so UpdateFlag lands at 156.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] SecLName;
        public int UpdateFlag;
        public int CreationTime;
        public int LastUpdateTime;
    }
}
