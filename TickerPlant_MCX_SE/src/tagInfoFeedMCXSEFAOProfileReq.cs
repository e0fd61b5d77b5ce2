/*
 * Identifies one contract by FTCode, underlying, three option-type bytes, expiry and strike; with
 * no padding this comes to 4+4+3+4+4 = 19 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{ 
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEFAOProfileReq
    {
        public Int32 FTCode;
        public Int32 IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSEOptionType;
        public Int32 MCXSEContractExpiry;
        public Int32 MCXSEStrikePrice;
    }
}
