/*
 * One 25-byte entry of an Int32 code and a 21-byte symbol array, the repeated element of the steel
 * broadcast request.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMESteelProfileReq
    {
        public Int32      FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]     ExchangeSymbol;
    }
}
