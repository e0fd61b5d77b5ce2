/*
 * One 25-byte entry: an Int32 code followed directly by a 21-byte symbol array, laid out like the
 * metal and steel profile entries.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMEPlasticProfileReq
    {
        public Int32      FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]     ExchangeSymbol;
    }
}
