/*
 * Describes the byte layout of one SGX touchline record so it can be marshalled to and from raw
 * bytes. With sequential layout and Pack = 1, the fields follow one another in declaration order
 * with no padding, and the text fields are fixed-width byte arrays.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_SGX
{
    /// <summary>
    /// SGX FAO touchline broadcast as it comes off the wire.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSGXTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        /// <summary>
        /// Symbol and ExchangeSymbol each take exactly 21 bytes inline, and OptionType takes 3.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21)]
        public Byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21)]
        public Byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 3)]
        public Byte[] OptionType;
        public short PriceMultiplier;
        public short StrikePriceMultiplier;
        public int ContractExpiry;
        public int StrikePrice;
        public int PercentNetChange;
        public int VWAP;
        public int NetChange;
        public int LastTradedRate;
        public int LastTradedVolume;
        public int LastTradedTime;
        public int TotalVolumeTraded;
        public int LimitHighPrice;
        public int LimitLowPrice;
        public int OpenInterest;
        public int PreviousCloseRate;
        /// <summary>
        /// The OHLC struct is embedded inline, so its four ints (16 bytes) sit between
        /// PreviousCloseRate and SessionIndicator.
        /// </summary>
        public tagInfoFeedSGXOHLC InfoFeedSGXOHLC;
        public short SessionIndicator;
        public int BidVolume;
        public int BidRate;
        public int AskVolume;
        public int AskRate;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSGXOHLC
    {
        public int OpenRate;
        public int HighRate;
        public int LowRate;
        public int CloseRate;
    }
}
