/*
 * One 57-byte prompt-date entry: three byte arrays of 3, 11 and 31 bytes, then three Int32 values
 * starting at offset 45. Here UpdateFlag comes before CreationTime, the reverse of the currency
 * entry, so the two layouts do not share field offsets.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfofeedLMEPromptDateCodeScripDetail
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]   PromptDateCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[]   PromptDateDisplay;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public Byte[]   PromptDateDescription;
        public Int32    UpdateFlag;
        public Int32    CreationTime;
        public Int32    LastUpdateTime;
    }
}
