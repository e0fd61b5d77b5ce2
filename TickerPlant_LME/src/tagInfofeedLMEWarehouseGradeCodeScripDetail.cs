/*
 * One 122-byte grade entry: four byte arrays of 5, 3, 51 and 51 bytes, then UpdateFlag,
 * CreationTime and LastUpdateTime as Int32 values from offset 110. The arrays hold raw bytes, and
 * turning them into strings is up to whoever reads the struct.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfofeedLMEWarehouseGradeCodeScripDetail
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public Byte[]   GradeCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]   MetalCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public Byte[]   MetalName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public Byte[]   GradeDescription;
        public Int32    UpdateFlag;
        public Int32    CreationTime;
        public Int32    LastUpdateTime;
    }
}
