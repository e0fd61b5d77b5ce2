/*
 * One 68-byte location entry: a 5-byte code and a 51-byte description, then three Int32 values
 * from offset 56. The three follow the same flag, creation, update order as the grade entry.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfofeedLMEWarehouseLocationScripDetail
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public Byte[]   LocationCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public Byte[]   LocationDescription;
        public Int32    UpdateFlag;
        public Int32    CreationTime;
        public Int32    LastUpdateTime;
    }
}
