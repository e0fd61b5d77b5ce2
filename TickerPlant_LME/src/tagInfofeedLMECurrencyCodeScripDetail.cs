/*
 * One 64-byte currency entry: a single-byte code, a 51-byte description array and three Int32
 * values. It is packed with no padding, so the Int32 values start at offset 52.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfofeedLMECurrencyCodeScripDetail
    {
        public Byte     CurrencyCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public Byte[]   CurrencyDescription;
        public Int32    CreationTime;
        public Int32    LastUpdateTime;
        public Int32    UpdateFlag;
    }
}
