using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_GBOT
{
    /// <summary>
    /// NOMD form of tagInfoFeedGBOTFAOTouchline (as tagInfoFeedBFXFAONOMDTouchline is of the BFX touchline): the same
    /// fields in the same order without the total buy/sell quantities, one best buy/sell entry in place
    /// of the array; 046 (CNetworkToHostConversion) turns it into the full touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGBOTFAONOMDTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 InstrumentIdentifier;
        public Int32 IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[] Symbol;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType;
        public Int16 PriceMultiplier;
        public tagInfoFeedGBOTBestBuySell InfoFeedGBOTBestBuySell;
        public Int32 LTP;
        public Int32 LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[] LTT;
        public Int32 ATP;
        public Int32 TTQ;
        public Int32 OI;
        public tagInfoFeedGBOTOHLC InfoFeedGBOTOHLC;
        public Int64 Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[] PQU;
        public Int64 QL;
        public Int32 PCP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[] UnderlyingContract;
        public Int32 UnderlyingExpiryDate;
        public Int32 IsSpreadToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] Series;
    }
}
