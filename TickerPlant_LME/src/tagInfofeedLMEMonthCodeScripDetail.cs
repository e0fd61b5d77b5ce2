/*
 * One 29-byte month entry: a one-byte code, then 3-byte and 21-byte arrays, then an Int32
 * CreationTime at offset 25, which Pack = 1 leaves unaligned.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfofeedLMEMonthCodeScripDetail
    {
        public Byte     MonthCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]   OptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]   MonthDescription;
        public Int32    CreationTime;
    }
}
