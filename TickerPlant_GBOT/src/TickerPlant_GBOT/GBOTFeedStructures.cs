/*
 * Declares the byte layouts of GBOT feed messages for interop marshalling. Every struct is
 * Sequential with Pack = 1, so fields lie back to back in declared order with no padding, and
 * ByValArray inlines fixed-length arrays with their SizeConst. Message structs begin with the
 * common tagInfoFeedMsgHeader. The contract detail and index master records have no header of
 * their own; tagInfoFeedGBOTScripInfo and tagInfoFeedGBOTIndexMasterInfo put one in front of them.
 * Reordering, resizing or retyping any field shifts every later offset in that record.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_GBOT
{
    // GBOT feed records: the same layouts as the BSE-family feed records of the BFX part
    // (TickerPlant_BFX, CTickerPlantBFXData.cs), which GBOT's stores were written against.

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGBOTBestBuySell
    {
        /// <summary>
        /// Four Int32 values with no padding make each level 16 bytes: BuyQty at offset 0, BuyPrice
        /// at 4, SellQty at 8 and SellPrice at 12.
        /// </summary>
        public Int32 BuyQty;
        public Int32 BuyPrice;
        public Int32 SellQty;
        public Int32 SellPrice;
    }

    /// <summary>
    /// Same 16-byte shape as a depth level, with prices in open, high, low, close order. It is
    /// embedded inline wherever it appears.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGBOTOHLC
    {
        public Int32 OpenPrice;
        public Int32 HighPrice;
        public Int32 LowPrice;
        public Int32 ClosePrice;
    }

    /// <summary>
    /// Touchline message in wire order: header, contract identity, depth block, totals, last trade,
    /// OHLC and descriptive strings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGBOTFAOTouchline
    {
        /// <summary>
        /// Embedded by value, so the header's full size comes before FTCode in the byte layout.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader      InfoFeedMsgHeader;
        public Int32                      FTCode;
        public Int32                      InstrumentIdentifier;
        public Int32                      IdentifierOfTheUnderlying;
        /// <summary>
        /// ByValArray inlines exactly SizeConst bytes, here 11, into the record. The managed
        /// m_btSymbol buffer has the same length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[]               Symbol;
        public Int32                      ExpiryDate;
        public Int32                      StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]               OptionType;
        /// <summary>
        /// An Int16, so with Pack = 1 the field after it starts two bytes later instead of at a
        /// four-byte boundary.
        /// </summary>
        public Int16                PriceMultiplier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedGBOTBestBuySell[]             InfoFeedGBOTBestBuySell;
        /// <summary>
        /// Int64 totals of eight bytes each, wider than the Int32 fields around them.
        /// </summary>
        public Int64                     TotalBidQty;
        public Int64                     TotalAskQty;
        public Int32                      NumberOfTrades;
        public Int32                  LTP;
        public Int32                  LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]               LTT;
        public Int32                      ATP;
        public Int32                      TTQ;
        public Int32                      OI;
        /// <summary>
        /// OHLC embedded inline as 16 bytes between OI and Value.
        /// </summary>
        public tagInfoFeedGBOTOHLC       InfoFeedGBOTOHLC;
        public Int64                     Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   PQU;
        public Int64                     QL;
        public Int32                      PCP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   UnderlyingContract;
        public Int32                      UnderlyingExpiryDate;
        public Int32                      IsSpreadToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   Series;
    }

    /// <summary>
    /// Previous-session, weekly, monthly, 52-week and lifetime figures for one FAO contract. Their
    /// message timestamps are grouped at the end of the record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGBOTFAOAdditionalInfo
    {

        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        /// <summary>
        /// 16 bytes here against 11 for Symbol in the touchline record, so offsets after this field
        /// differ between the two layouts.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public Byte[] Symbol;
        public Int32 InstrumentIdentifier;
        public Int32 IdentifierOfTheUnderlying;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType;
        public Int16 PriceMultiplier;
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
        /// An eight-byte double, while WeekTotalTradeValue below is an eight-byte Int64. The two
        /// value fields take the same space but decode differently.
        /// </summary>
        public double PrevTotalTradeValue;
        public Int32 WeekTotalTradedQty;
        public Int64 WeekTotalTradeValue;
        public Int32 WeekClosePrice;
        public Int32 WeekHighPrice;
        public Int32 WeekLowPrice;
        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
        public Int32 WeekHighMsgTimeStamp;
        public Int32 WeekLowMsgTimeStamp;
        public Int32 Week52HighMsgTimeStamp;
        public Int32 Week52LowMsgTimeStamp;
        public Int32 LifeTimeHighMsgTimeStamp;
        public Int32 LifeTimeLowMsgTimeStamp;
    }

    /// <summary>
    /// Index tick. After the header come FTCode 4, InstrumentIdentifier 4, IndexName 51,
    /// PriceMultiplier 2, LTP 4, OHLC 16, PCI 4 and InstrumentName 7, so 92 bytes follow the
    /// header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGBOTIndex
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader      InfoFeedMsgHeader;
        public Int32                      FTCode;
        public Int32                      InstrumentIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   IndexName;
        public Int16                    PriceMultiplier;
        public Int32                      LTP;
        public tagInfoFeedGBOTOHLC       InfoFeedGBOTOHLC;
        public Int32                      PCI;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   InstrumentName;
    }

    /// <summary>
    /// After the header come FTCode 4, IndexName 21, PriceMultiplier 2 and 19 Int32 fields of 4
    /// bytes each, so 103 bytes follow the header. Here the 52-week timestamps come before the
    /// lifetime prices, an order that differs from tagInfoFeedGBOTFAOAdditionalInfo, so offsets
    /// cannot be shared between the two.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGBOTIndexAdditionalInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader     InfoFeedMsgHeader;
        public Int32                      FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   IndexName;
        public Int16                    PriceMultiplier;
        public Int32                      PrevOpenPrice;
        public Int32                      PrevHighPrice;
        public Int32                      PrevLowPrice;
        public Int32                      PrevClosePrice;
        public Int32                      WeekClosePrice;
        public Int32                      WeekHighPrice;
        public Int32                      WeekLowPrice;
        public Int32                      MonthHighPrice;
        public Int32                      MonthLowPrice;
        public Int32                      Week52HighPrice;
        public Int32                      Week52LowPrice;
        public Int32                      Week52HighMsgTimeStamp;
        public Int32                      Week52LowMsgTimeStamp;
        public Int32                      LifeTimeHighPrice;
        public Int32                      LifeTimeLowPrice;
        public Int32                      WeekHighMsgTimeStamp;
        public Int32                      WeekLowMsgTimeStamp;
        public Int32                      LifeTimeHighMsgTimeStamp;
        public Int32                      LifeTimeLowMsgTimeStamp;
    }

    /// <summary>
    /// Contract master record with no header; tagInfoFeedGBOTScripInfo wraps it. Tight packing puts
    /// multi-byte fields at odd offsets: FTCode takes bytes 0 to 3 and RecordType bytes 4 to 10, so
    /// InstrumentId starts at offset 11.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGBOTScripDetail
    {
        public Int32                  FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[]               RecordType;
        public Int32                  InstrumentId;
        public Int32                  UniqueIdentifier;
        public Int32                  UnderlyingUniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[]               ProductCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[]               UnderlyingAsset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public Byte[]               UnderlyingGroup;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]               OptionType;
        public Int32                  StrikePrice;
        public Int32                  ContractExpiry;
        public Int32                  BasePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public Byte[]               ProductDescription;
        public Int32                  QuotationQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public Byte[]               QuotationUnit;
        public Int32                  Reserved1;
        public Int32                  Reserved2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public Byte[]               Reserved3;
        public Int32                  Reserved4;
        public Int32                  TradableLot;
        public Int32                  PriceTick;
        public Int32                  NearMonthProduct;
        public Int32                  FarMonthProduct;
        public Int32                  ProductStartDate;
        public Int32                  ProductEndDate;
        public Int32                  TenderStartDate;
        public Int32                  TenderEndDate;
        public Int32                  DeliveryStartDate;
        public Int32                  DeliveryEndDate;
        public Int32                  ExpiryProcessDate;
        /// <summary>
        /// One byte, so RegularBuyMargin follows at the very next byte rather than at a four-byte
        /// boundary.
        /// </summary>
        public Byte                 MarginIndicator;
        public Int32                  RegularBuyMargin;
        public Int32                  RegularSellMargin;
        public Int32                  SpecialBuyMargin;
        public Int32                  SpecialSellMargin;
        public Int32                  TenderBuyMargin;
        public Int32                  TenderSellMargin;
        public Int32                  DeliveryBuyMargin;
        public Int32                  DeliverySellMargin;
        public Int32                  LimitForAllClient;
        public Int32                  LimitForOnlyAllClient;
        public Int32                  LimitForOnlyAllOwn;
        public Int32                  LimitPerClientAccount;
        public Int32                  LimitPerOwnAccount;
        /// <summary>
        /// Two consecutive single-byte flags, matched by the byte fields m_btSpreadBenefitAllowed
        /// and m_btRecordDeleted in the managed detail class.
        /// </summary>
        public Byte                 SpreadBenefitAllowed;
        public Byte                 RecordDeleted;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public Byte[]               Remarks;
        public Int32                  PriceNumerator;
        public Int32                  PriceDenominator;
        public Int32                  GeneralNumerator;
        public Int32                  GeneralDenominator;
        public Int32                  LotNumerator;
        public Int32                  LotDenominator;
        public Int32                  DecimalLocator;
        public Int32                  BlockDeal;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public Byte[]               TradingCurrencyCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public Byte[]               SettlingCurrency;
        public Int32                  DeliveryWeight;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public Byte[]               DeliveryUnit;
        public Int32                  LastUpdateTime;
        /// <summary>
        /// An Int16 between the Int32 LastUpdateTime and the 31-byte DisplaySymbol. The managed
        /// detail class keeps it as a short.
        /// </summary>
        public Int16                 RealTimeProcessFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public Byte[]               DisplaySymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public Byte[]               Description;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public Byte[]               SpreadMonth;
        public Int16                TPPrecision;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[]               ContractMonth;
    }

    /// <summary>
    /// Header then detail, laid end to end. The managed CTickerPlantGBOTScripInfo has the same two
    /// parts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGBOTScripInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader     InfoFeedMsgHeader;
        public tagInfoFeedGBOTScripDetail        ScripDetail;
    }

    /// <summary>
    /// Index master entry with no header. It takes 4 + 51 + 101 + 2 + six Int32 fields of 4 bytes =
    /// 182 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGBOTIndexMaster
    {
        public Int32      FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public Byte[]   IndexName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public Byte[]   IndexLName;
        /// <summary>
        /// An Int16 between the 101-byte IndexLName and CreationTime, so CreationTime starts at
        /// offset 158.
        /// </summary>
        public Int16    UpdateFlag;
        public Int32      CreationTime;
        public Int32      LastUpdateTime;
        public Int32      SegmentId;
        public Int32      InstrumentType;
        public Int32      IndexOrder;
        public Int32      InstrumentId;
    }

    /// <summary>
    /// Header followed by one index master entry, the same wrapping that tagInfoFeedGBOTScripInfo
    /// gives contract detail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGBOTIndexMasterInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader      InfoFeedMsgHeader;
        public tagInfoFeedGBOTIndexMaster        IndexMasterDetail;
    }

}
