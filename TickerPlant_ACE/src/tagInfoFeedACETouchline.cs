/*
 * Packed full touchline made of the shared header, the contract key and multipliers, trade and
 * OHLC figures, limits, and total bid and ask quantities, then five-level bid and ask tables, for
 * 324 bytes after the header.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedACETouchline
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedACETouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public short PriceMultiplier;
        public short StrikePriceMultiplier;
        public int LTP;
        public int LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] LTT;
        public int VWAP;
        public int TTQ;
        public int OI;
        public tagInfoFeedACEOHLC InfoFeedACEOHLC;
        /// <summary>
        /// Value sits at offset 148 after the header, right after the 16-byte OHLC block.
        /// </summary>
        public double Value;
        public int HighestBidPrice;
        public int LowestAskPrice;
        public int HighLimitPrice;
        public int LowLimitPrice;
        public int PCP;
        public int SettlementPrice;
        public int SettlementDate;
        /// <summary>
        /// TotalBidQty and TotalAskQty are doubles, while the per-level quantities in the depth
        /// tables are ints.
        /// </summary>
        public double TotalBidQty;
        public double TotalAskQty;
        public int NumberOfTrades;
        /// <summary>
        /// Each depth array must hold exactly 5 entries of 12 bytes; bids start at offset 204 after
        /// the header and asks at 264.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedACEBestBid[] InfoFeedACEBestBid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedACEBestAsk[] InfoFeedACEBestAsk;
    }
}
