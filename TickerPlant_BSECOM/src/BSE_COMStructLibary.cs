/*
 * Defines fixed binary layouts for feed messages and the records nested inside them, so each
 * struct can be converted to or from a raw byte buffer through System.Runtime.InteropServices
 * marshalling. Every struct uses sequential layout with Pack = 1, so fields sit back to back in
 * declared order with no alignment padding. Any change to a field's type, order or SizeConst
 * therefore shifts every later offset. Message structs start with the shared tagInfoFeedMsgHeader
 * from TickerPlant_Common and embed the smaller records defined further down, such as the
 * price-level, OHLC and profile-request structs.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_BSECOM
{
    #region Message Type
    /// <summary>
    /// The body after the header is 47 bytes: three ints (12), InstrumentType (7), Symbol (13), two
    /// ints (8), OptionType (3) and ClosingPrice (4). With Pack = 1 the ints after the byte arrays
    /// land at unaligned offsets; for example, ExpiaryDate starts 32 bytes after the header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSECOMClosingPrice
    {
        /// <summary>
        /// Each message struct begins with the common header, so every field below starts at an
        /// offset equal to the header's marshalled size plus the bytes before it.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int ScripCode;
        public int AssetToken;

        /// <summary>
        /// ByValArray stores the array inline as exactly SizeConst bytes. When marshalling to
        /// unmanaged memory, an array shorter than SizeConst makes the call fail, so the full
        /// length must be allocated even when the text is shorter. Copying the struct copies only
        /// the array reference, so copies share the same bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] InstrumentType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] Symbol;                  

        public int ExpiaryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
        public int ClosingPrice;        
    }
    #endregion

    #region Message Type Common

    /// <summary>
    /// The request always carries a fixed block of 51 profile records, so its marshalled size is
    /// constant: header + 2 + 4 + 51 × 39 = header + 1995 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSECOMCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        /// <summary>
        /// NoOfRecords is a plain count stored beside the array; nothing in the layout ties it to
        /// the 51 slots, so unused entries still occupy space and are marshalled.
        /// </summary>
        public int NoOfRecords;
        /// <summary>
        /// Arrays of structs are marshalled element by element, each tagInfoFeedBSECOMProfileReq
        /// taking 39 bytes, so this field alone is 1989 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public tagInfoFeedBSECOMProfileReq[] BSECOMProfileReq;
    }

    /// <summary>
    /// Has the same fields as tagInfoFeedBSECOMNOMDMarketPictureInfo, except that ScripCode
    /// precedes FTCode and the tail holds five price levels instead of one. The two layouts cannot
    /// be used interchangeably to read the same buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSECOMMarketPictureDetail
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int ScripCode;
        public int FTCode;
        public int AssetToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] InstrumentType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
        public tagInfoFeedBSECOMOHLC InfoFeedBSECOMOHLC;
        public int NoOfTrades;
        public int TradedVolume;
        public int TradedValue;
        public int LastTradeQty;
        public int LastTradeRate;
        public int TotalBuyQty;
        public int TotalSellQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] TradeValueFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Trend;
        public short ReservedField;
        public int LowerCircuitLimit;
        public int UpperCircuitLimit;
        public int WeightedAverage;
        public short MarketType;
        public short SessionNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] LTPTimeStamp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ReserveField1;
        public short ReserveField2;
        public short NumOfPricePoint;
        public int PreviousCloseRate;
        public int ReservedField3;
        public int IndicativeEquilibriumPrice;
        public int IndicativeEquilibriumQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SixLakhFlag;

        /// <summary>
        /// Five tagInfoFeedBSECOMBestBuySell entries of 24 bytes each give 120 bytes inline at the
        /// end of the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedBSECOMBestBuySell[] BestBuySell;
    }

    /// <summary>
    /// Differs from the market picture detail layout in two places that change offsets: FTCode
    /// comes before ScripCode, and only one 24-byte price level follows SixLakhFlag.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSECOMNOMDMarketPictureInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int ScripCode;
        public int AssetToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] InstrumentType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
        public tagInfoFeedBSECOMOHLC InfoFeedBSECOMOHLC;
        public int NoOfTrades;
        public int TradedVolume; 
        public int TradedValue;
        public int LastTradeQty;
        public int LastTradeRate;
        public int TotalBuyQty;
        public int TotalSellQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] TradeValueFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Trend;
        public short ReservedField;
        public int LowerCircuitLimit;
        public int UpperCircuitLimit;
        public int WeightedAverage;
        public short MarketType;
        public short SessionNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] LTPTimeStamp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ReserveField1;
        public short ReserveField2;
        public short NumOfPricePoint;
        public int PreviousCloseRate;
        public int ReservedField3;
        public int IndicativeEquilibriumPrice;
        public int IndicativeEquilibriumQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SixLakhFlag;

        /// <summary>
        /// A single embedded struct rather than an array, so this layout is 96 bytes shorter than
        /// the five-level variant (120 − 24).
        /// </summary>
        public tagInfoFeedBSECOMBestBuySell BestBuySell;        
    }

    #endregion    

    #region Structure
    /// <summary>
    /// A fixed 39-byte record: FTCode and ScripCode (8), Instrument (7), Symbol (13), ExpiryDate
    /// and StrikePrice (8), and OptionType (3). Its size sets the size of both the broadcast
    /// request above and the delayed request below.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSECOMProfileReq
    {
        public int FTCode;
        public int ScripCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
    }

    /// <summary>
    /// Six ints and no arrays make 24 bytes; because every field is blittable, this struct marshals
    /// without per-field conversion.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSECOMBestBuySell
    {
        public int BuyRate;
        public int BuyQty;
        public int NoOfBuyAtPrice;
        public int SellRate;
        public int SellQty;
        public int NoOfAskAtPrice;
    }

    /// <summary>
    /// Four ints make 16 bytes, embedded right after OptionType in both market picture layouts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSECOMOHLC
    {
        public int OpenRate;
        public int HighRate;
        public int LowRate;
        public int CloseRate;
    }

    /// <summary>
    /// A large record whose many Reserve fields keep later fields at their byte offsets. Removing
    /// or resizing one, including an 8-byte Double reserve, moves every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSECOMScripDetail
    {       
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] InstrumentTypeName;
        public int ProductId;
        public int ContractTokenNo;
        public int FTCode;
        public int AssetToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] UnderlyingAssetName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 23)]
        public byte[] UnderlyingAssetGroup;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
        public int StrikePrice;
        public int ExpiryDate;
        public int Baseprice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
        public byte[] AssetDescription;
        public int PriceQuotationQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
        public byte[] PriceQuotationUnit;

        public Double Reserve1;
        public Double Reserve2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Reserve3;

        public Double Reserve4;

        public int TradableLot;
        public int TickSize;
        public int ContractTokenNumber1;
        public int ContractTokenNumber2;
        public int ContractStartDate;
        public int ContractEndDate;
        public int TenderStartDate;
        public int TenderEndDate;
        public int DeliveryStartDate;
        public int DeliveryEndDate;
        public int MaturityDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Reserve5;

        public Double Reserve6;
        public Double Reserve7;
        public Double Reserve8;
        public Double Reserve9;
        public Double Reserve10;
        public Double Reserve11;
        public Double Reserve12;
        public Double Reserve13;
        public Double Reserve14;
        public Double Reserve15;
        public Double Reserve16;
        public Double Reserve17;
        public Double Reserve18;
        public byte[] Reserve19;

        public byte[] DeleteFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ProductDescription;

        public int PriceNumerator;
        public int PriceDenominator;
        public int GeneralNumerator;
        public int GeneralDenominator;
        public int LotNumerator;
        public int LotDenominator;
        public int Precision;

        public Double Reserve20;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] TradingCurrency;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Reserve21;
        public int DeliveryWeight;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DeliveryUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ProductMonth;
        public int Reserve22;
        public int CapacityGroupID;

        public Double Reserve23;
        public Double Reserve24;
        public Double Reserve25;
        public Double Reserve26;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Reserve27;

        public Double Reserve28;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] InstrumentLongName;
        public int MaximumSingleOrderSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] TradingUnit;

        /// <summary>
        /// A long is 8 bytes, so InstrumentID takes twice the space of the 4-byte int fields around
        /// it.
        /// </summary>
        public long InstrumentID;

        public int ComplexInstrumentType;
        public int PartitionID;
        public double DeliveryMechanism;
        public double AllowedDeviationQuantity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] AssetClass;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public byte[] OptionOnFuture;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public byte[] UnderlyingFutureTokenNO;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public byte[] ContractEndTimeIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        public byte[] Reserve29;
        public int LastUpdateTime;
        public int UpdateFlag;
    }

    /// <summary>
    /// Wraps one scrip detail behind the common header, so the detail's offsets are counted from
    /// the end of the header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSECOMScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedBSECOMScripDetail ScripDetail;
    }

    /// <summary>
    /// The body after the header is 64 bytes: 12 for the three ints, 20 for the two names, 8 for
    /// ExpiryDate and StrikePrice, 3 for OptionType, 4 + 8 + 4 for the three interest fields and 5
    /// for Filler.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSECOMOpenInterestDetail
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int ScripCode;
        public int FTCode;
        public int AssetToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] InstrumentTypeName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
        public int OpenInterestQty;
        public long OpenInterestValue;
        public int OpenInterestchg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] Filler;
    }

    /// <summary>
    /// Field order here differs from the other messages: Symbol comes before a 2-byte MarketType,
    /// which comes before Instrument. Offsets cannot be borrowed from the market picture layouts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSECOMAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int AssetToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] Symbol;        
        public short MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] Instrument;       
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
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
        /// <summary>
        /// The two trade-value totals are 8-byte doubles, while the surrounding prices are 4-byte
        /// ints; with Pack = 1 they are not aligned to 8.
        /// </summary>
        public double PrevTotalTradeValue;
        public int WeekTotalTradedQty;
        public double WeekTotalTradeValue;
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
    #endregion

    #region Delay

    /// <summary>
    /// Appends a 4-byte delay to the 39-byte profile request, giving a 43-byte record whose profile
    /// fields keep the same offsets as in tagInfoFeedBSECOMProfileReq.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDelayedBSECOMProfileReq
    {
        public tagInfoFeedBSECOMProfileReq InfoFeedBSECOMProfileReq;
        public int TimeDelayInMinutes;
    }

    #endregion
}
