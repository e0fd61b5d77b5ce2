/*
 * Declares the byte layouts of the BSEINX broadcast records, so that a received buffer can be
 * marshalled field by field into managed structs and then copied into the ticker plant's own
 * classes. Every struct uses sequential layout with Pack = 1, so no padding is inserted and each
 * field's offset is the running sum of the sizes before it. The message structs begin with the
 * common tagInfoFeedMsgHeader and follow it with the body. The full market picture nests a detail
 * struct and a five-level depth array, while the no-depth form lays a single level of the same
 * fields out flat.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_BSEINX
{
    /// <summary>
    /// Feed records of the BSEINX broadcasts (market picture, its no-market-depth form, additional
    /// info and open interest), laid out with Pack = 1 like tagInfoFeedBSEINXScripInfo. Fields and
    /// sizes follow what CNetworkToHostConversion and the conversions of this part read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEINXOHLC
    {
        /// <summary>
        /// Four Int32 rates, 16 bytes in all. The struct is embedded by value in both market
        /// picture records, so adding a field here shifts every later offset in them.
        /// </summary>
        public Int32 OpenRate;
        public Int32 HighRate;
        public Int32 LowRate;
        public Int32 CloseRate;
    }

    /// <summary>
    /// 24 bytes holding six Int32 values for one price level: the two counts first, then buy rate
    /// and quantity, then sell rate and quantity.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEINXBestBuySell
    {
        public Int32 NoOfBuyAtPrice;
        public Int32 NoOfAskAtPrice;
        public Int32 BuyRate;
        public Int32 BuyQty;
        public Int32 SellRate;
        public Int32 SellQty;
    }

    /// <summary>
    /// The marshalled size of this detail is 250 bytes: 43 for the identity fields through
    /// ExpiaryDate, 16 for OHLC, 28 for the seven trade totals, 2 for the two flag bytes, 12 for
    /// the circuit limits and weighted average, 120 for the five depth levels, and 29 for
    /// PreviousCloseRate through PriceMultiplier.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEINXMarketPictureDetail
    {
        public Int32 ContractTokenNo;
        public Int32 AssetCode;
        /// <summary>
        /// 13 bytes, one more than INFOFEED_BSE_INX_ASSET_SYMBOL_LEN (12). When a struct is read
        /// from unmanaged memory, the marshaller allocates an array of exactly this length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] AssetSymbol;
        public Int32 FTCode;
        /// <summary>
        /// 7 bytes, one more than INFOFEED_BSE_INX_INSTRUMENT_NAME_LEN (6).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        /// <summary>
        /// 3 bytes, one more than INFOFEED_BSE_INX_OPTION_LEN (2), which is room for a two-letter
        /// code such as CE or PE and one further byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 StrikePrice;
        public Int32 ExpiaryDate;
        public tagInfoFeedBSEINXOHLC InfoFeedBSEINXOHLC;
        public Int32 NoOfTrades;
        public Int32 TradedVolume;
        public Int32 TradedValue;
        public Int32 LastTradeQty;
        public Int32 LastTradeRate;
        public Int32 TotalBuyQty;
        public Int32 TotalSellQty;
        public byte TradeValueFlag;
        public byte Trend;
        public Int32 LowerCircuitLimit;
        public Int32 UpperCircuitLimit;
        public Int32 WeightedAverage;
        /// <summary>
        /// Five consecutive 24-byte levels, 120 bytes in all, matching
        /// INFOFEED_BSE_INX_MAX_BESTBUYSELL. The number of levels is fixed by SizeConst and not by
        /// any count field in the record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedBSEINXBestBuySell[] BestBuySell;
        public Int32 PreviousCloseRate;
        public Int32 BSETimestamp;
        /// <summary>
        /// A two-byte Int16. Under Pack = 1 the following SeqNo starts immediately after it, with
        /// no alignment gap.
        /// </summary>
        public Int16 Millisecond;
        public Int32 SeqNo;
        public Int16 MarketType;
        public Int16 SessionNumber;
        public Int32 LTPTimestamp;
        public Int16 NoOfPricePoint;
        public byte SixLakhFlag;
        public Int32 PriceMultiplier;
    }

    /// <summary>
    /// Header followed by the 250-byte detail, so the detail starts at an offset equal to the
    /// header's marshalled size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEINXMarketPictureInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedBSEINXMarketPictureDetail ScripDetail;
    }

    /// <summary>
    /// Market picture without depth: one best buy/sell level, the fields laid flat after the header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEINXNOMDMarketPictureInfo
    {
        /// <summary>
        /// Carries the same identity and trade fields as the detail struct, but with one depth
        /// level and without BSETimestamp, Millisecond, SeqNo, LTPTimestamp and NoOfPricePoint, so
        /// its body after the header is 138 bytes instead of 250.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 ContractTokenNo;
        public Int32 AssetCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] AssetSymbol;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 StrikePrice;
        public Int32 ExpiaryDate;
        public tagInfoFeedBSEINXOHLC InfoFeedBSEINXOHLC;
        public Int32 NoOfTrades;
        public Int32 TradedVolume;
        public Int32 TradedValue;
        public Int32 LastTradeQty;
        public Int32 LastTradeRate;
        public Int32 TotalBuyQty;
        public Int32 TotalSellQty;
        public byte TradeValueFlag;
        public byte Trend;
        public Int32 LowerCircuitLimit;
        public Int32 UpperCircuitLimit;
        public Int32 WeightedAverage;
        /// <summary>
        /// A single level held by value, not an array, so the record always carries exactly one
        /// best buy and sell.
        /// </summary>
        public tagInfoFeedBSEINXBestBuySell BestBuySell;
        public Int32 PreviousCloseRate;
        public Int16 MarketType;
        public Int16 SessionNumber;
        public byte SixLakhFlag;
        public Int32 PriceMultiplier;
    }

    /// <summary>
    /// Previous-day, week, month, 52-week and lifetime statistics of one contract, as
    /// CTickerPlantBSEINXAdditionalInfo holds them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEINXAdditionalInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 ContractTokenNo;
        public Int32 AssetCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] AssetSymbol;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 StrikePrice;
        public Int32 ExpiryDate;
        public Int32 PrevLTP;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PrevClosePrice;
        public Int32 PrevATP;
        public Int32 PrevWAP;
        public Int32 PrevSettlementPrice;
        public Int32 PrevOpenInterest;
        public Int32 PrevNoOfTrades;
        public Int32 PrevTotalTradedQty;
        /// <summary>
        /// An 8-byte double. Pack = 1 gives it no alignment of its own, so it sits directly after
        /// PrevTotalTradedQty.
        /// </summary>
        public double PrevTotalTradeValue;
        public Int32 WeekTotalTradedQty;
        public double WeekTotalTradeValue;
        public Int32 WeekClosePrice;
        public Int32 WeekHighPrice;
        public Int32 WeekLowPrice;
        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
        public Int32 PriceMultiplier;
    }

    /// <summary>
    /// 59 bytes. The field order differs from the other records: FTCode comes before AssetCode,
    /// expiry before strike, and option type before symbol and instrument name, so code that copies
    /// between these records must map fields by name and not by position.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEINXOpenInterestBroadCast
    {
        public Int32 ContractTokenNo;
        public Int32 FTCode;
        public Int32 AssetCode;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] AssetSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        public Int32 OpenInterestQty;
        /// <summary>
        /// An 8-byte Int64, the only 64-bit integer field among these records.
        /// </summary>
        public Int64 OpenInterestValue;
        public Int32 OpenInterestchg;
    }

    /// <summary>
    /// Header followed by one 59-byte open interest record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEINXOpenInterestBroadCastInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedBSEINXOpenInterestBroadCast OpenInterestBroadCast;
    }
}
