/*
 * Fixed-layout login record: four 101-byte fields for user id, password, new password and
 * confirmation, then two Boolean flags. Pack = 1 leaves no padding between fields. Unless told
 * otherwise, the marshaler writes each Boolean field as a 4-byte value.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_Common
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLoginInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId; /* USER ID */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] Password; /* PASSWORD */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] NewPassword;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] ConfrmPassword;
        public Boolean RememberMe;
        public Boolean DownloadMasters;
    }
}
