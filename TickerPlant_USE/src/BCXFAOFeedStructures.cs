/*
 * Sequential, one-byte-packed layouts of the USE feed's binary messages, used to convert raw bytes
 * to and from managed structs with Marshal. Each message type pairs the shared
 * tagInfoFeedMsgHeader with a detail part. That part is either a nested struct field or, for the
 * additional info, fields laid out inline after the header. With Pack = 1 there is no padding, so
 * a struct's size is the plain sum of its fields and field order is byte order on the wire.
 * Adding, removing, reordering or resizing any field moves every later offset, and for scrip
 * records it changes the record size that CBCXFAOScripInfo.CheckFileSizeIntegrity divides by.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_USE
{
    /// <summary>
    /// Open, high, low and close rates of the day inside the USE market picture.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBCXFAOOHLC
    {
        /// <summary>
        /// Four 4-byte ints, 16 bytes in all, in this order on the wire.
        /// </summary>
        public int OpenRate;
        public int HighRate;
        public int LowRate;
        public int CloseRate;
    }

    /// <summary>
    /// One depth level of the USE market picture: buy rate, quantity and order count, then the
    /// same for the sell side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBCXFAOBestBuySell
    {
        /// <summary>
        /// Six 4-byte ints make each level 24 bytes, buy side first; the five levels of a market
        /// picture therefore take 120 bytes.
        /// </summary>
        public int BuyRate;
        public int BuyQty;
        public int NoOfBuyAtPrice;
        public int SellRate;
        public int SellQty;
        public int NoOfAskAtPrice;
    }

    /// <summary>
    /// The market picture of one USE contract with its five depth levels (the layout of the BSE
    /// family's market picture, with the 11-byte symbol the USE classes copy).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBCXFAOMarketPictureDetail
    {
        /// <summary>
        /// With Pack = 1 these fields add up to 265 bytes, of which the five depth levels at the
        /// end take 120.
        /// </summary>
        public int ScripCode;
        public int FTCode;
        public int AssetToken;
        /// <summary>
        /// Each fixed byte array is one byte longer than its CBCXConstants length: instrument type
        /// name 7 against 6, symbol 11 against 10, option type 3 against 2, timestamp 13 against
        /// 12, reserve field 3 against 2.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentTypeName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiaryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        /// <summary>
        /// The nested struct is laid out inline, so its 16 bytes sit between OptionType and
        /// NoOfTrades.
        /// </summary>
        public tagInfoFeedBCXFAOOHLC InfoFeedBCXFAOOHLC;
        public int NoOfTrades;
        public int TradedVolume;
        public int TradedValue;
        public int LastTradeQty;
        public int LastTradeRate;
        public int TotalBuyQty;
        public int TotalSellQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] TradeValueFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] Trend;
        public short ReservedField;
        public int LowerCircuitLimit;
        public int UpperCircuitLimit;
        public int WeightedAverage;
        public short MarketType;
        public short SessionNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] LTPTimeStamp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] ReserveField1;
        public short ReserveField2;
        public short NumOfPricePoint;
        public int PreviousCloseRate;
        public int ReservedField3;
        public int IndicativeEquilibriumPrice;
        public int IndicativeEquilibriumQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] SixLakhFlag;
        /// <summary>
        /// The level count comes from INFOFEED_BCX_FAO_MAX_BESTBUYSELL (5); changing that constant
        /// changes this struct's size by 24 bytes per level.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CBCXConstants.INFOFEED_BCX_FAO_MAX_BESTBUYSELL)]
        public tagInfoFeedBCXFAOBestBuySell[] BestBuySell;
    }

    /// <summary>
    /// One market picture message: the header and the contract's market picture.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBCXFAOMarketPictureInfo
    {
        /// <summary>
        /// The header comes first, so one message is the header's size plus the 265-byte detail.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedBCXFAOMarketPictureDetail MarketPictureDetail;
    }

    /// <summary>
    /// Open interest of one USE contract (quantity, value and change).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBCXFAOOpenInterestBroadCast
    {
        /// <summary>
        /// These fields total 62 bytes with Pack = 1; the 5-byte filler is one more than
        /// INFOFEED_BCX_FAO_FILLER_LEN.
        /// </summary>
        public int ScripCode;
        public int FTCode;
        public int AssetToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentTypeName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public int OpenInterestQty;
        /// <summary>
        /// An 8-byte long at offset 45 of this struct. Pack = 1 leaves it unaligned there instead
        /// of inserting padding before it or before the earlier ints.
        /// </summary>
        public long OpenInterestValue;
        public int OpenInterestchg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] Filler;
    }

    /// <summary>
    /// One open interest message: the header and the contract's open interest.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBCXFAOOpenInterestBroadCastInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedBCXFAOOpenInterestBroadCast OpenInterestBroadCast;
    }

    /// <summary>
    /// Previous-day, week, month, 52-week and lifetime figures of one USE contract, in the field
    /// order of CTickerPlantBCXFAOAdditionalInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBCXFAOAdditionalInfo
    {
        /// <summary>
        /// The header is inline here rather than wrapping a separate detail struct; the fields
        /// after it total 131 bytes.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int AssetToken;
        public int ExpiryDate;
        public int StrikePrice;
        /// <summary>
        /// The byte arrays run option type, symbol, market type, instrument type name, which
        /// differs from the scrip and market picture structs. ConvertStructToClassInfo copies them
        /// by name, so only the byte layout depends on this order.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentTypeName;
        /// <summary>
        /// Twenty-three 4-byte figures run from here to the end, 92 bytes.
        /// </summary>
        public int PrevLTP;
        public int PrevOpenPrice;
        public int PrevHighPrice;
        public int PrevLowPrice;
        public int PrevClosePrice;
        public int PrevATP;
        public int PrevWAP;
        public int PrevSettlementPrice;
        public int PrevOpenInterest;
        public int PrevNoOfTrades;
        public int PrevTotalTradedQty;
        public int PrevTotalTradeValue;
        public int WeekTotalTradedQty;
        public int WeekTotalTradeValue;
        public int WeekClosePrice;
        public int WeekHighPrice;
        public int WeekLowPrice;
        public int MonthHighPrice;
        public int MonthLowPrice;
        public int Week52HighPrice;
        public int Week52LowPrice;
        public int LifeTimeHighPrice;
        public int LifeTimeLowPrice;
    }

    /// <summary>
    /// One contract of the USE scrip master, in the field order of CTickerPlantBCXFAOScripDetail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBCXFAOScripDetail
    {
        /// <summary>
        /// These fields total 132 bytes; FTCode precedes ScripCode here, the reverse of the market
        /// picture and open interest structs.
        /// </summary>
        public int FTCode;
        public int ScripCode;
        public int AssetToken;
        public int ProductId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentTypeName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] Precision;
        public int PartionId;
        public int ContractStartDate;
        public int SettlementDate;
        public int MinimumLotSize;
        public int BoardLotQuantity;
        public int TickSize;
        public int InstrumentId;
        public int ContractExcStartDate;
        public int ContractExcEndDate;
        public int QuantityMultiplier;
        /// <summary>
        /// 27 bytes, one more than INFOFEED_BCX_FAO_INSTRUMENT_NAME_LEN; likewise Precision is 2
        /// bytes against INFOFEED_BCX_FAO_PRECISION_LEN of 1.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 27, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        public int UnderlyingMarket;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] ContractType;
        public int BasePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] DeleteFlag;
        public int LastUpdateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] MarketType;
    }

    /// <summary>
    /// One record of the USE scrip master file: the header and one contract.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBCXFAOScripInfo
    {
        /// <summary>
        /// Marshal.SizeOf of this pair is the record size CheckFileSizeIntegrity uses: the header's
        /// size plus 132.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedBCXFAOScripDetail ScripDetail;
    }
}
