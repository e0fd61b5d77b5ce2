/*
 * Declares the packed binary layouts of the LIFFE feed records: the touchline with its nested OHLC
 * block and best bid/ask array, the scrip master record, and the additional-info record. Each
 * struct is sequential with Pack = 1, so field order, field types and each SizeConst fix every
 * byte offset, and none of them may be reordered, retyped or resized without breaking the wire
 * format. The two sub-structs appear only inside the touchline. All three records open with the
 * shared tagInfoFeedMsgHeader.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LIFFE
{
    /// <summary>
    /// LIFFE touchline as it comes off the wire (packed, network order until
    /// CNetworkToHostConversion swaps it): contract identity, last trade, five best bid/ask levels,
    /// open/high/low/close and settlement.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLIFFETouchline
    {
        /// <summary>
        /// The header comes first, so every offset in this struct is counted from the end of the
        /// header.
        /// </summary>
        public tagInfoFeedMsgHeader     InfoFeedMsgHeader;
        public Int32                    FTCode;
        /// <summary>
        /// The byte arrays are marshaled inline at their SizeConst length, and these three take 21
        /// + 21 + 3 = 49 bytes after FTCode.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   OptionType;
        /// <summary>
        /// With Pack = 1 this Int16 starts at header + 49, an odd offset; no padding is inserted
        /// before it.
        /// </summary>
        public Int16                    PriceMultiplier;
        public Int16                    StrikePriceMultiplier;
        public Int32                    ContractExpiry;
        public Int32                    StrikePrice;
        public Int32                    PercentNetChange;
        public Int32                    NetChange;
        public Int32                    LastTradedRate;
        public Int32                    LastTradedVolume;
        public Int32                    LastTradedTime;
        public Int32                    TotalVolumeTraded;
        public Int32                    OpenInterest;
        public Int32                    PreviousCloseRate;
        /// <summary>
        /// The 16-byte OHLC block is embedded by value, not by reference.
        /// </summary>
        public tagInfoFeedLIFFEOHLC     InfoFeedLIFFEOHLC;
        /// <summary>
        /// The five levels sit back to back, 5 × 16 = 80 bytes, so SettlementPrice follows at
        /// header + 189 and the record ends at header + 197.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CLIFFEConstants.INFOFEED_LIFFE_MAX_BEST_BID_ASK)]
        public tagInfoFeedLIFFEBestBidAsk[] InfoFeedLIFFEBestBidAsk;
        public Int32                    SettlementPrice;
        public Int32                    SettlementDate;
    }

    /// <summary>
    /// Four Int32 rates make this block exactly 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLIFFEOHLC
    {
        public Int32            OpenRate;
        public Int32            HighRate;
        public Int32            LowRate;
        public Int32            CloseRate;
    }

    /// <summary>
    /// Four Int32 fields make each level 16 bytes, which sets the stride of the touchline's depth
    /// array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLIFFEBestBidAsk
    {
        public Int32                BidVolume;
        public Int32                BidRate;
        public Int32                AskVolume;
        public Int32                AskRate;
    }

    /// <summary>
    /// One record of the LIFFE scrip master file: the message header and the scrip detail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLIFFEScripInfo
    {
        /// <summary>
        /// The detail is nested by value, so it follows the header directly with no gap.
        /// </summary>
        public tagInfoFeedMsgHeader         InfoFeedMsgHeader;
        public tagInfoFeedLIFFEScripDetail  ScripDetail;
    }

    /// <summary>
    /// Text fields are their CLIFFEConstants lengths plus a trailing null.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLIFFEScripDetail
    {
        /// <summary>
        /// Lengths mirror ENUM_GENERAL_LENGTH: 21 for each symbol, 3 for the option type, 101 for
        /// the description, 26 for each month, 11 for the product code.
        /// </summary>
        public Int32        FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]       Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]       ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]       UniqueSymbol;
        public Int32        ExpiryDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]       OptionType;
        public Int32        StrikePrice;
        /// <summary>
        /// This Int16 covers bytes 78–79, so DisplaySymbol starts at 80 and Description at 101.
        /// </summary>
        public Int16        StrikePriceMultiplier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]       DisplaySymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public Byte[]       Description;
        public Int32        InstrumentID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public Byte[]       Month;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public Byte[]       SpreadMonth;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[]       ProductCode;
        /// <summary>
        /// Fixed fields resume at byte 269, after the 11-byte product code ends.
        /// </summary>
        public Int16        TPPrecision;
        public Int16        RealTimeProcessFlag;
        public Int32        LastUpdateTime;
        public Int16        SessionIndicator;
        public Int32        FirstDeliveryDate;
        /// <summary>
        /// Ending at byte 287, this field makes the detail 287 bytes in total.
        /// </summary>
        public Int32        LastDeliveryDate;
    }

    /// <summary>
    /// LIFFE additional info: a contract's previous-session, weekly, monthly, 52-week and lifetime
    /// figures, which the touchline conversion merges in.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLIFFEAdditionalInfo
    {
        /// <summary>
        /// The header is followed by the same 49 bytes of contract identity as the touchline and
        /// then the same two Int16 multipliers.
        /// </summary>
        public tagInfoFeedMsgHeader         InfoFeedMsgHeader;
        public Int32                        FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                       Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                       ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]                       OptionType;
        public Int16                        PriceMultiplier;
        public Int16                        StrikePriceMultiplier;
        public Int32                        ContractExpiry;
        public Int32                        StrikePrice;
        public Int32                        PrevATP;
        public Int32                        PrevWAP;
        public Int32                        PrevSettlementPrice;
        public Int32                        PrevLTP;
        public Int32                        PrevNoOfTrades;
        public Int32                        PrevTotalVolumeTraded;
        /// <summary>
        /// With no alignment, this Double starts at header + 85, after eight Int32 fields that
        /// begin at header + 53.
        /// </summary>
        public Double                       PrevTotalTradeValue;
        public Int32                        WeekTotalTradedQty;
        /// <summary>
        /// The second Double starts at header + 97, so it is also unaligned; the record ends at
        /// header + 161.
        /// </summary>
        public Double                       WeekTotalTradeValue;
        public Int32                        PrevOpenInterest;
        public Int32                        PreviousOpenRate;
        public Int32                        PreviousHighRate;
        public Int32                        PreviousLowRate;
        public Int32                        PrevClosePrice;
        public Int32                        WeekClosePrice;
        public Int32                        WeekHighPrice;
        public Int32                        WeekLowPrice;
        public Int32                        MonthHighPrice;
        public Int32                        MonthLowPrice;
        public Int32                        Week52HighPrice;
        public Int32                        Week52LowPrice;
        public Int32                        LifeTimeHighPrice;
        public Int32                        LifeTimeLowPrice;
    }
}
