/*
 * Packed 25-byte profile entry: a 4-byte FTCode followed directly by a fixed 21-byte
 * ExchangeSymbol, with no padding between them.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_Tullett
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTullettFXOptionProfileReq
    {
        public System.Int32 FTCode;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] ExchangeSymbol;
    }
}
