/*
 * Identifies one IRD contract by FTCode, underlying, three option-type bytes, expiry and strike,
 * 19 packed bytes, with the same field shape as the FAO profile entry.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEIRDProfileReq
    {
        public Int32 FTCode;
        public Int32 IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSEOptionType;
        public Int32 MCXSEContractExpiry;
        public Int32 MCXSEStrikePrice;
    }
}
