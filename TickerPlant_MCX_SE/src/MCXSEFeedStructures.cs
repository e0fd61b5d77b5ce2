/*
 * Declares the fixed binary layouts of MCX-SX bond feed records, so that raw message bytes can be
 * marshalled into and out of managed structs. Every struct uses sequential layout with Pack = 1.
 * Fields therefore sit back to back with no padding, and each field's byte offset is the sum of
 * the sizes before it. The bond buy, sell and OHLC structs are embedded by value inside the bond
 * touchline, and the scrip detail is embedded inside the scrip info message after the common
 * header. Text fields are fixed byte arrays rather than strings, so callers convert them to and
 * from text themselves.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// One bid and one ask level of the equity touchline (tagInfoFeedMCXSETouchline), laid out
    /// like tagInfoFeedMCXSEIRDBestBid.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEBestBid
    {
        /// <summary>
        /// Two Int32 fields make each level 8 bytes. The volume comes first in the marshalled
        /// bytes, so reordering these fields would swap volume and rate.
        /// </summary>
        public Int32 BestBidVolume;
        public Int32 BestBidRate;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEBestAsk
    {
        public Int32 BestAskVolume;
        public Int32 BestAskRate;
    }

    /// <summary>
    /// One buy and one sell level of the bond touchline: quantity, price and yield.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTBuy
    {
        /// <summary>
        /// Each buy level is 12 bytes (three Int32 values), so the five-level array in the
        /// touchline takes 60 bytes. The sell level has the same size and field order.
        /// </summary>
        public Int32 m_nBuyQty;
        public Int32 m_nBuyPrice;
        public Int32 m_nBuyYield;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTSell
    {
        public Int32 m_nSellQty;
        public Int32 m_nSellPrice;
        public Int32 m_nSellYield;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTOHLC
    {
        public Int32 m_nOpenPrice;
        public Int32 m_nHighPrice;
        public Int32 m_nLowPrice;
        public Int32 m_nClosePrice;
    }

    /// <summary>
    /// Day's high and low yield of a bond, which the 52-week yield rules of
    /// CMCXSEDEBTTouchlineInfo compare against.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTOHLCYield
    {
        public Int32 HighYield;
        public Int32 LowYield;
    }

    /// <summary>
    /// Bond touchline (segment 34, instrument type 5), in the field order of
    /// CTickerPlantMCXSEDEBTTouchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTTouchline
    {
        /// <summary>
        /// The header comes first, so the offset of FTCode and of every later field depends on the
        /// size of tagInfoFeedMsgHeader from TickerPlant_Common.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 Reserved1;
        public Int32 UniqueInstrumentIdentifier;
        /// <summary>
        /// ByValArray with SizeConst stores the symbol as 13 inline bytes. When a managed instance
        /// is marshalled back to native memory, an array shorter than SizeConst makes the
        /// marshaller throw ArgumentException, so arrays built in managed code need all 13 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public Int32 MaturityDate;
        public Int32 Reserved2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved3;
        /// <summary>
        /// A single byte placed directly after Reserved3. The prices and yields that follow are
        /// plain Int32 values, and this struct applies no scaling to them.
        /// </summary>
        public byte DecimalLocator;
        /// <summary>
        /// Five buy levels and then five sell levels are stored inline, 60 bytes each. The depth is
        /// the literal 5, the same value as INFOFEED_MCXSE_MAX_BESTBID, and it must stay 5 to match
        /// the marshalled layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedMCXSEDEBTBuy[] InfoFeedMCXSEDEBTBuy;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedMCXSEDEBTSell[] InfoFeedMCXSEDEBTSell;
        public Int32 LTP;
        public Int32 LTY;
        public Int32 LTQ;
        /// <summary>
        /// 31 bytes is INFOFEED_MCXSE_EQ_LAST_TRADED_TIME_LEN (30) plus one. Other text widths here
        /// follow the same pattern, such as 21 for the 20-byte quotation unit and 11 for the
        /// 10-byte instrument name.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] LTT;
        public Int32 ATP;
        public Int32 ATY;
        public Int32 TTQ;
        public Int32 Reserved4;
        public tagInfoFeedMCXSEDEBTOHLC InfoFeedMCXSEDEBTOHLC;
        /// <summary>
        /// Value, QL, TBQ and TSQ are 8-byte doubles placed among Int32 fields. Under Pack = 1 each
        /// one follows the preceding field directly instead of being aligned to 8 bytes.
        /// </summary>
        public double Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] PQU;
        public double QL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved6;
        public double TBQ;
        public double TSQ;
        public Int32 NumberOfTrades;
        public Int32 Reserved7;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved8;
        public Int32 MatchingType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        public Int32 PCP;
    }

    /// <summary>
    /// Bond additional info: previous-day, week, month, 52-week and lifetime prices and yields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTAdditionalInfo
    {
        /// <summary>
        /// Unlike the touchline, this record has no text fields. After the header it consists only
        /// of Int32 price and yield values and the two double trade values.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 UniqueInstrumentIdentifier;
        public Int32 PrevLTP;
        public Int32 PrevLTY;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PrevClosePrice;
        public Int32 PrevOpenYield;
        public Int32 PrevHighYield;
        public Int32 PrevLowYield;
        public Int32 PrevCloseYield;
        public double PrevTotalTradeValue;
        public double WeekTotalTradeValue;
        public Int32 WeekClosePrice;
        public Int32 WeekCloseYield;
        public Int32 WeekHighPrice;
        public Int32 WeekHighYield;
        public Int32 WeekLowPrice;
        public Int32 WeekLowYield;
        public Int32 MonthHighPrice;
        public Int32 MonthHighYield;
        public Int32 MonthLowPrice;
        public Int32 MonthLowYield;
        public Int32 Week52HighPrice;
        public Int32 Week52HighYield;
        public Int32 Week52LowPrice;
        public Int32 Week52LowYield;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeHighYield;
        public Int32 LifeTimeLowPrice;
        public Int32 LifeTimeLowYield;
    }

    /// <summary>
    /// One bond of the MCX-SX debt scrip master (segment 34, instrument type 5) as the scrip master
    /// file holds it, record after record. The fields are those the file class stores, in the
    /// order of CTickerPlantMCXSEDEBTScripDetail, with its text widths (13, 3, 26, 21).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTScripDetail
    {
        public Int32 FTCode;
        public Int32 UniqueInstrumentIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentSeries;
        /// <summary>
        /// Several flags here are Int16 rather than Int32. With Pack = 1 each takes exactly 2
        /// bytes, so changing any field's type shifts every later offset.
        /// </summary>
        public Int16 ExchangeInstrumentType;
        public Int16 PermitTrading;
        public Int32 ProductStartDate;
        public Int32 LotSize;
        public Int32 TickSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentDescription;
        public Int16 Trade2TradeIndicator;
        public Int16 FeedFlag;
        public Int32 LastModifiedDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentStatusFlag;
        public Int16 MinimumLot;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingAssetGroup;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] NameofUnderlyingAsset;
        /// <summary>
        /// This is the only Int64 in these structs, and it follows the 13-byte
        /// NameofUnderlyingAsset with no padding.
        /// </summary>
        public Int64 UnderlyingUniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        public Int32 MaturityDate;
        public Int32 ExchangeSegmentId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] PriceQuoteUnit;
        public Int16 TermsofDailyPriceRange;
        public double UpperDailyPriceRange;
        public double LowerDailyPriceRange;
        public Int16 SettlementMethod;
        public Int32 BasePrice;
        public Int32 MaximumSingleTransactionQuantity;
        public double MaximumSingleTransactionValue;
        public Int16 InstrumentClass;
        /// <summary>
        /// 101 bytes is the 100-byte INFOFEED_MCXSE_SPECIFICATION_LEN plus one, and this is the
        /// largest field of the record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] Specification;
        public double PriceDenominator;
        public double GeneralNumerator;
        public double GeneralDenominator;
        public double LotNumerator;
        public double LotDenominator;
        /// <summary>
        /// Here DecimalLocator is an 8-byte double, while the touchline carries it as a single
        /// byte. The value therefore has to be converted, not copied byte for byte, between the two
        /// records.
        /// </summary>
        public double DecimalLocator;
        public Int32 FaceValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] ISINNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] CreditRating;
        public double BuySpecialMarginRate;
        public double SellSpecialMarginRate;
        public Int32 LastUpdateTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTScripInfo
    {
        /// <summary>
        /// The scrip detail is a struct field, so it is marshalled inline directly after the header
        /// rather than through a pointer.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedMCXSEDEBTScripDetail ScripDetail;
    }
}
