/*
 * Identifies one derivatives contract in a broadcast request by FTCode, underlying identifier,
 * option type, expiry and strike; packed, each entry is 19 bytes.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDERVProfileReq
    {
        public Int32 FTCode;
        public Int32 UnderlyingUniqueIdentifier;        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR OptionType[3]    
        public Byte[] OptionType;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
    }
}
