/*
 * Fixed binary layouts for feed messages, declared as sequential structs packed to one byte so
 * that interop marshalling maps each field to an exact byte offset with no padding. Most message
 * structs begin with TickerPlant_Common.tagInfoFeedMsgHeader and then nest smaller records such as
 * the OHLC, best buy/sell and profile-request structs. Changing the size of a nested record shifts
 * every later field in each parent that embeds it. Many fields are fixed-length byte arrays whose
 * SizeConst counts toward the record size. The FAO and FNO families differ in identifier widths,
 * depth-array lengths and whether totals are Int64 or double, so their buffers cannot be read with
 * each other's structs.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_DGCX
{ 
    /// <summary>
    /// Eight ints and no header, so the record is 32 bytes; every field is four bytes wide, so Pack
    /// = 1 changes nothing here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagDGCXFAOSessionInfo
    {
        public int SegmentId;
        public int InstrumentType;
        public int SessionStartTime1;
        public int SessionEndTime1;
        public int SessionTypeCode;
        public int CurrentDate;
        public int LastUpdateTime;
        public int UpdateFlag;
    }

    /// <summary>
    /// One price level of four ints, 16 bytes. The FAO NOMD touchline embeds a single level, while
    /// the FAO touchline embeds an inline array of five.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXBestBuySell
    {
        public int BuyQty;
        public int BuyPrice;
        public int SellQty;
        public int SellPrice;
    }

    /// <summary>
    /// Counting from the end of the header, FTCode is at 0, Symbol at 4 to 19, InstrumentIdentifier
    /// at 20, IdentifierOfTheUnderlying at 24, ExpiryDate at 28, StrikePrice at 32 and OptionType
    /// at 36 to 38. That leaves PrevLTP at the unaligned offset 39, which only holds because Pack =
    /// 1 suppresses padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFAOAdditionalInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        /// <summary>
        /// A ByValArray is stored inline in the record rather than as a pointer, so it occupies
        /// exactly 16 bytes here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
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
        /// In an FAO record these eight bytes are a two's-complement Int64. The FNO additional-info
        /// struct puts a double at the matching field, so the same bytes cannot be read through
        /// both types.
        /// </summary>
        public Int64 PrevTotalTradeValue;
        public int WeekTotalTradedQty;
        public Int64 WeekTotalTradeValue;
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
    /// The request holds only the header and a four-byte LastUpdateTime. The index-master download
    /// request has the same layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFAOAdditionalInfoDownloadReq
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int LastUpdateTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFAOCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        /// <summary>
        /// MessageTag is two bytes, and with Pack = 1 NoOfRecords starts right after it. Default
        /// packing would insert two pad bytes there and shift the whole request array.
        /// </summary>
        public Int16 MessageTag;
        public int NoOfRecords;
        /// <summary>
        /// The message always carries 50 profile-request slots inline, whatever value NoOfRecords
        /// holds. Nothing in the struct ties that count to the number of filled slots.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedDGCXFAOProfileReq[] DGCXFAOProfileReq;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFAOMultiAdditionalInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int NumberOfRecords;
        /// <summary>
        /// The layout has room for exactly one additional-info record after NumberOfRecords,
        /// whatever that count says.
        /// </summary>
        public tagInfoFeedDGCXFAOAdditionalInfo DGCXFAOAdditionalInfo;
    }

    /// <summary>
    /// Up to PriceMultiplier this matches the FAO touchline field for field. After that it has one
    /// best buy/sell level instead of five and no TotalBidQty, TotalAskQty or NumberOfTrades, so
    /// later fields sit at different offsets in the two structs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFAONOMDTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        /// <summary>
        /// The two-byte multiplier is followed directly by the nested 16-byte level, with no
        /// alignment gap under Pack = 1.
        /// </summary>
        public Int16 PriceMultiplier;
        /// <summary>
        /// A single embedded level, 16 bytes, in contrast to the five-element array at the same
        /// position in tagInfoFeedDGCXFAOTouchline.
        /// </summary>
        public tagInfoFeedDGCXBestBuySell InfoFeedDGCXBestBuySell;
        public int LTP;
        public int LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] LTT;
        public int ATP;
        public int TTQ;
        public int OI;
        public tagInfoFeedDGCXOHLC InfoFeedDGCXOHLC;
        public Int64 Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] PQU;
        public Int64 QL;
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

    /// <summary>
    /// The record is 19 bytes: FTCode at 0, IdentifierOfTheUnderlying at 4, OptionType at 8 to 10,
    /// ExpiryDate at 11 and StrikePrice at 15. Default alignment would pad OptionType and make it
    /// 20.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFAOProfileReq
    {
        public int FTCode;
        public int IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public int ExpiryDate;
        public int StrikePrice;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFAOTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int16 PriceMultiplier;
        /// <summary>
        /// Five 16-byte levels stored inline, 80 bytes in all, ahead of the two Int64 totals.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedDGCXBestBuySell[] InfoFeedDGCXBestBuySell;
        /// <summary>
        /// These bid and ask totals are Int64 here but double in tagInfoFeedDGCXFNOTouchline.
        /// </summary>
        public Int64 TotalBidQty;
        public Int64 TotalAskQty;
        public int NumberOfTrades;
        public int LTP;
        public int LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] LTT;
        public int ATP;
        public int TTQ;
        public int OI;
        public tagInfoFeedDGCXOHLC InfoFeedDGCXOHLC;
        public Int64 Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] PQU;
        public Int64 QL;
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

    /// <summary>
    /// FNO identifiers are wider than FAO ones: 65, 65 and 33 bytes against a single 16-byte
    /// Symbol. The two adjacent Int16 multipliers take four bytes together.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFNOAdditionalInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int OrderBookId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingUniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int16 PriceMultiplier;
        /// <summary>
        /// StrikePriceMultiplier exists only in the FNO structs. FAO records carry just
        /// PriceMultiplier.
        /// </summary>
        public Int16 StrikePriceMultiplier;
        public int PrevToPrevOI;
        public int PrevOpenPrice;
        public int PrevHighPrice;
        public int PrevLowPrice;
        public int PrevToPrevClose;
        public int PrevATP;
        public int PrevWAP;
        public int PrevSettlementPrice;
        public int PrevOpenInterest;
        public int PrevNoOfTrades;
        public int PrevTotalTradedQty;
        /// <summary>
        /// Stored as an eight-byte double, where the FAO additional info uses Int64 at this
        /// position.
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

    /// <summary>
    /// Twelve bytes: quantity, price and an order count. The sell-side struct has the same layout
    /// under different field names.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFNOBestBuy
    {
        public int BuyQty;
        public int BuyPrice;
        public int NoOfOrder;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFNOBestSell
    {
        public int SellQty;
        public int SellPrice;
        public int NoOfOrder;
    }

    /// <summary>
    /// Same shape as the FAO control request: an Int16 tag, a count packed right after it, and 50
    /// inline slots. Here each slot is an FNO profile request of 102 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFNOCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedDGCXFNOProfileReq[] DGCXFNOProfileReq;
    }

    /// <summary>
    /// Holds one buy level and one sell level of 12 bytes each, 24 bytes together. Unlike the FAO
    /// NOMD touchline, it has no PQU, QL, underlying-contract or series fields after PCP.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFNONOMDTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int OrderBookId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingUniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int16 PriceMultiplier;
        public Int16 StrikePriceMultiplier;
        public tagInfoFeedDGCXFNOBestBuy InfoFeedDGCXFNOBestBuy;
        public tagInfoFeedDGCXFNOBestSell InfoFeedDGCXFNOBestSell;
        public int LTP;
        public int LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] LTT;
        public int ATP;
        public int TTQ;
        public int OI;
        public tagInfoFeedDGCXFNOOHLC InfoFeedDGCXFNOOHLC;
        /// <summary>
        /// An eight-byte double, where the FAO touchlines use Int64.
        /// </summary>
        public double Value;
        public int PCP;
    }

    /// <summary>
    /// Same four-int, 16-byte layout as tagInfoFeedDGCXOHLC, but a separate type. FAO and FNO
    /// parents therefore cannot swap their OHLC members without changing the field type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFNOOHLC
    {
        public int OpenPrice;
        public int HighPrice;
        public int LowPrice;
        public int ClosePrice;
    }

    /// <summary>
    /// 4 + 65 + 33 = 102 bytes, with no padding between the int and the byte arrays.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFNOProfileReq
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
    }

    /// <summary>
    /// Summing the fields gives 1936 bytes. The Reserved byte arrays and ints take up space in the
    /// layout, so every field after them keeps a fixed offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFNOScripDetail
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public int InstrumentId;
        /// <summary>
        /// Three reserved bytes at offsets 24 to 26 move Symbol to the odd offset 27, and
        /// UniqueIdentifier starts at 60.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingUniqueIdentifier;
        /// <summary>
        /// Each of the five 251-byte fields in this struct accounts for a large share of the 1936
        /// bytes. Changing any SizeConst here shifts every later offset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 251, ArraySubType = UnmanagedType.U1)]
        public byte[] CommodityGroup;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 251, ArraySubType = UnmanagedType.U1)]
        public byte[] CommodityAsset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 251, ArraySubType = UnmanagedType.U1)]
        public byte[] NameOfInstrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public int StrikePrice;
        public int ExpiryDate;
        public int AdjustedClosingPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 251, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        public int ContractMultiplier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingQuantityUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 251, ArraySubType = UnmanagedType.U1)]
        public byte[] ContractDescription;
        public int OrderBookID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved2;
        public int ContractSize;
        public int TradableLot;
        public int PriceTick;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] NearMonthContract;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] FarMonthContract;
        public int ContractStartDate;
        public int ContractEndDate;
        public int TenderStartDate;
        public int TenderEndDate;
        public int DeliveryStartDate;
        public int DeliveryEndDate;
        public int Reserved3;
        /// <summary>
        /// A single byte at offset 1655, so RegularBuyMargin starts at the unaligned offset 1656.
        /// Without Pack = 1, three pad bytes would be inserted before it.
        /// </summary>
        public byte MarginIndicator;
        public int RegularBuyMargin;
        public int RegularSellMargin;
        public int SpecialBuyMargin;
        public int SpecialSellMargin;
        public int TenderBuyMargin;
        public int TenderSellMargin;
        public int DeliveryBuyMargin;
        public int DeliverySellMargin;
        public int LimitForAllClient;
        public int LimitForOnlyAllClient;
        public int LimitForOnlyAllOwn;
        public int LimitPerClientAccount;
        public int LimitPerOwnAccount;
        /// <summary>
        /// Reserved4 and RecordDeleted are single bytes at offsets 1708 and 1709, which puts
        /// DeliveryMonth at 1710.
        /// </summary>
        public byte Reserved4;
        public byte RecordDeleted;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] DeliveryMonth;
        public int PriceNumerator;
        public int PriceDenominator;
        public int GeneralNumerator;
        public int GeneralDenominator;
        /// <summary>
        /// This Int16 sits at offset 1757, between the four numerator and denominator ints and
        /// DisplaySymbol at 1759.
        /// </summary>
        public Int16 RealTimeProcessFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.U1)]
        public byte[] DisplaySymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] Description;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.U1)]
        public byte[] SpreadMonth;
        /// <summary>
        /// Three Int16 values occupy offsets 1926 to 1931, and the closing four-byte LastUpdateTime
        /// ends the record at 1936.
        /// </summary>
        public Int16 TPPrecision;
        public Int16 PriceMultiplier;
        public Int16 StrikePriceMultiplier;
        public int LastUpdateTime;
    }

    /// <summary>
    /// The header followed by one full 1936-byte scrip detail, so the message is the header size
    /// plus 1936.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFNOScripInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedDGCXFNOScripDetail ScripDetail;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXFNOTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int OrderBookId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingUniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int16 PriceMultiplier;
        public Int16 StrikePriceMultiplier;
        /// <summary>
        /// Six 12-byte levels per side, 72 bytes each and 144 together. That is one level more than
        /// the FAO touchline's five.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedDGCXFNOBestBuy[] InfoFeedDGCXFNOBestBuy;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedDGCXFNOBestSell[] InfoFeedDGCXFNOBestSell;
        /// <summary>
        /// The bid and ask totals are doubles here, against Int64 in the FAO touchline.
        /// </summary>
        public double TotalBidQty;
        public double TotalAskQty;
        public int NumberOfTrades;
        public int LTP;
        public int LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] LTT;
        public int ATP;
        public int TTQ;
        public int OI;
        public tagInfoFeedDGCXFNOOHLC InfoFeedDGCXFNOOHLC;
        public double Value;
        public int PCP;
   
    }

    /// <summary>
    /// The message is the header alone, so its size equals the header's.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXHeartBeat
    {
         public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXIndex
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexName;
        public Int16 PriceMultiplier;
        public int LTP;
        public tagInfoFeedDGCXOHLC InfoFeedDGCXOHLC;
        public int PCP;
    }

    /// <summary>
    /// FTCode, an 11-byte IndexName and LastUpdateTime make 19 bytes, with LastUpdateTime at the
    /// unaligned offset 15.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXIndexMaster
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexName;
        public int LastUpdateTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXIndexMasterDownloadReq
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int LastUpdateTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXIndexMasterInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedDGCXIndexMaster IndexMasterDetail;
    }

    /// <summary>
    /// Uses the FAO-style identity fields: an 11-byte Symbol and the two Int32 identifiers. It adds
    /// settlement, lifetime-range and date fields that the touchlines lack.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXMarketStatistics
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int16 PriceMultiplier;
        public tagInfoFeedDGCXOHLC InfoFeedDGCXOHLC;
        public int TTQ;
        public Int64 Value;
        public int PCP;
        public int LifeTimeHighPrice;
        public int LifeTimeLowPrice;
        public int SettlementPrice;
        /// <summary>
        /// LUT is 26 bytes, which differs from the 21-byte LTT arrays in the touchline structs.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] LUT;
        public int NoOfTrades;
        public int OI;
        public int ATP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingContract;
        public int UnderlyingExpiryDate;
        public int BusinessDate;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXMultiIndexMaster
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int NoOfRecords;
        /// <summary>
        /// As with the other multi structs, only one index-master record fits after NoOfRecords in
        /// this layout.
        /// </summary>
        public tagInfoFeedDGCXIndexMaster IndexMasterDetail;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXMultiScripInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int NumberOfRecords;
        /// <summary>
        /// Room for a single scrip record follows NumberOfRecords, whatever the count holds.
        /// </summary>
        public tagInfoFeedDGCXScripDetail ScripDetail;
    }

    /// <summary>
    /// Four ints, 16 bytes. It is embedded in the FAO touchlines, the index message and the market
    /// statistics.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDGCXOHLC
    {
        public int OpenPrice;
        public int HighPrice;
        public int LowPrice;
        public int ClosePrice;
    }
}
