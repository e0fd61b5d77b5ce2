/*
 * Identifies one equity instrument in a broadcast request by FTCode, MarketType and a 3-byte
 * Series; packed, each entry is 9 bytes.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQProfileReq
    {
        public Int32 FTCode;
        public Int16 MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR Series[3]    
        public Byte[] Series;
    }
}
