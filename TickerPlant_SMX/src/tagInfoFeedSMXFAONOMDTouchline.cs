using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_SMX
{
    /// <summary>One best buy/sell level of an SMX touchline (as tagInfoFeedBFXBestBuySell).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSMXBestBuySell
    {
        public int BuyQty;
        public int BuyPrice;
        public int SellQty;
        public int SellPrice;
    }

    /// <summary>
    /// NOMD form of tagInfoFeedSMXFAOTouchline (as tagInfoFeedBFXFAONOMDTouchline is of the BFX touchline): the
    /// same fields in the same order without the total bid/ask quantities and the number of trades, one best
    /// buy/sell level in place of the six; 046 (CNetworkToHostConversion) turns it into the full touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSMXFAONOMDTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public short PriceMultiplier;
        public tagInfoFeedSMXBestBuySell InfoFeedSMXBestBuySell;
        public int LTP;
        public int LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] LTT;
        public int ATP;
        public int TTQ;
        public int OI;
        public tagInfoFeedSMXOHLC InfoFeedSMXOHLC;
        public long Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] PQU;
        public long QL;
        public int PCP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingContract;
        public int UnderlyingExpiryDate;
        public int IsSpreadToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series;
    }
}
