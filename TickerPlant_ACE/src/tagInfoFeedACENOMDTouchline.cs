/*
 * Packed touchline variant that carries a single best bid and a single best ask, each a 12-byte
 * block embedded inline after the multipliers, followed by trade, OHLC and limit figures, for 208
 * bytes after the header.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedACENOMDTouchline
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedACENOMDTouchline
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
        /// <summary>
        /// The bid block starts at offset 81 after the header, and the ask block follows at 93.
        /// </summary>
        public tagInfoFeedACEBestBid InfoFeedACEBestBid;
        public tagInfoFeedACEBestAsk InfoFeedACEBestAsk;
        public int LTP;
        public int LTQ;
        /// <summary>
        /// LTT is a 31-byte buffer, not an int, and moves every later field by that amount.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] LTT;
        public int VWAP;
        public int TTQ;
        public int OI;
        public tagInfoFeedACEOHLC InfoFeedACEOHLC;
        /// <summary>
        /// This 8-byte double sits at offset 172 after the header, directly after the 16-byte OHLC
        /// block.
        /// </summary>
        public double Value;
        public int HighestBidPrice;
        public int LowestAskPrice;
        public int HighLimitPrice;
        public int LowLimitPrice;
        public int PCP;
        public int SettlementPrice;
        public int SettlementDate;
    }
}
