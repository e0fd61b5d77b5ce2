/*
 * Three fixed-layout structs describe binary feed messages byte for byte, so the interop
 * marshaller can convert them between native memory and managed values. The detail struct holds
 * descriptive and reference data for one instrument, and the scrip-info message puts the shared
 * message header in front of it. The touchline message puts the same header before its own quote
 * fields, with an open-high-low-close block in the middle. Field order, field types and every
 * SizeConst together fix each offset, so none of them can change unless the native layout changes
 * to match.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;
namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// Pack = 1 removes all padding, so each integer field lands wherever the preceding bytes leave
    /// it, even at an unaligned offset, rather than after an inserted gap.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGeneralFeedScripDetail
    {
        public Int32 FTCode;     /// int
	    /// <summary>
	    /// Each ByValArray is stored inline as exactly SizeConst single bytes, and unmarshalling
	    /// allocates a new array of that length. U1 means no character-set conversion is done, so
	    /// whoever reads the field must turn the bytes into text, including finding where the text
	    /// ends within the fixed width.
	    /// </summary>
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
	    public byte[] Source;   /// char[21]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
	    public byte[] SourceShortName;  /// char[7]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
	    public byte[] Symbol;   /// char[26]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
	    public byte[] ShortSymbol;  /// char[11]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
	    public byte[] DisplaySymbol;    /// char[26]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
	    public byte[] LongDescription;  /// char[51]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
	    public byte[] ShortDescription; /// char[26]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
	    public byte[] IssuerName;   /// char[31]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
	    public byte[] IssuerDesc;   /// char[51]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
	    public byte[] Instrument;   /// char[7]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
	    public byte[] Series;   /// char[3]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
	    public byte[] MarketType;   /// char[5]
	    /// <summary>
	    /// Worked offset: FTCode takes bytes 0-3 and the twelve arrays before this field add
	    /// 21+7+26+11+26+51+26+31+51+7+3+5 = 265 bytes, so StrikePrice starts at byte 269. With
	    /// default packing it would move to 272 and every later field would shift with it.
	    /// </summary>
	    public Int32 StrikePrice;   /// int
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
	    public byte[] OptionType;   /// char[3]
	    public Int32 ExpiryDate;    /// int
	    public Int32 MaturityDate;  /// int
	    public Int32 SettlementDate;    /// int
	    public Int32 ListingDate;   /// int
	    public Int32 DeliveryStartDate; /// int
	    public Int32 DeliveryEndDate;   /// int
	    public Int32 TenderPeriodStartDate; /// int
	    public Int32 TenderPeriodEndDate;   /// int
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
	    public byte[] ISIN; /// char[51]
	    public Int32 CouponRate;    /// int
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
	    public byte[] Tenor;    /// char[21]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
	    public byte[] Ratings;  /// char[51]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
	    public byte[] SettlementIndicator;  /// char[5]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
	    public byte[] BookIndicator;    /// char[5]
	    public Int32 InstrumentIdentifier;  /// int
	    public Int32 IdentifieroftheUnderlying; /// int
	    /// <summary>
	    /// This is the detail struct's only two-byte field, so every later Int32 sits two bytes
	    /// short of a four-byte step from the fields before it.
	    /// </summary>
	    public short PriceMultiplier;   /// short
	    public Int32 ConversionMultiplier;  /// int
	    public Int32 ContributorCode;   /// int
	    public Int32 RegionCode;    /// int
	    public Int32 CityCode;  /// int
	    public Int32 RegularLot;    /// int
	    public Int32 TickSize;  /// int
	    public Int32 FaceValue; /// int
	    public Int32 IssueCapital;  /// int
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
	    public byte[] DailyPriceRange;  /// char[51]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
	    public byte[] UnderlyingName;   /// char[11]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
	    public byte[] SectorOrGroup;    /// char[51]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
	    public byte[] Category; /// char[51]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
	    public byte[] SubCategory;  /// char[51]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
	    public byte[] Grade;    /// char[51]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41, ArraySubType = UnmanagedType.U1)]
	    public byte[] TradingUnit;  /// char[41]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41, ArraySubType = UnmanagedType.U1)]
	    public byte[] DeliveryUnit; /// char[41]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41, ArraySubType = UnmanagedType.U1)]
	    public byte[] ArrivalUnit;  /// char[41]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41, ArraySubType = UnmanagedType.U1)]
	    public byte[] PriceQuotationUnit;   /// char[41]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
	    public byte[] MandiName;    /// char[51]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
	    public byte[] Location; /// char[51]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
	    public byte[] CountryName;  /// char[51]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
	    public byte[] CompanyName;  /// char[51]
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
	    public byte[] CouponFrequency;  /// char[13]
	    public Int32 RelatedSegmentId;  /// int
	    public Int32 RelatedInstrumentType; /// int
	    public Int32 CreationTime;  /// int
	    public Int32 LastUpdateTime;    /// int
	    /// <summary>
	    /// This is the last field, and because Pack = 1 the struct ends right after it with no
	    /// trailing padding.
	    /// </summary>
	    public Int32 UpdateFlag;    /// int

    }


    /// <summary>
    /// The message's bytes are the header immediately followed by the detail, so the detail starts
    /// at an offset equal to the marshalled size of the header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGeneralFeedScripInfo
    {
        /// <summary>
        /// A nested struct is laid out inline rather than referenced, so the header's own size and
        /// packing move every offset after it.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader; 
        public tagInfoFeedGeneralFeedScripDetail ScripDetail;
    }


    /// <summary>
    /// Quote snapshot for one instrument: identifying fields, then a sequence number, best bid and
    /// ask, the OHLC block, and trade, yield and open-interest figures, all stored as integers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGeneralFeedTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;    /// int
        /// <summary>
        /// A default-initialised struct has null arrays, and assigning one struct to another copies
        /// the array references, so both copies then share the same bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Source;   /// char[21]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;   /// char[26]
        public Int32 CouponRate;    /// int
        public Int32 MaturityDate;  /// int
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Tenor;    /// char[21]
        public Int32 MsgSequenceNo; /// int
        /// <summary>
        /// Counting from the end of the header, FTCode is 0-3, Source 4-24, Symbol 25-50,
        /// CouponRate 51-54, MaturityDate 55-58, Tenor 59-79 and MsgSequenceNo 80-83. That puts
        /// this short at 84-85 and BidPrice at 86.
        /// </summary>
        public short PriceMultiplier;   /// short
        public Int32 BidPrice;  /// int
        public Int32 BidVolume; /// int
        public Int32 AskPrice;  /// int
        public Int32 AskVolume; /// int
        /// <summary>
        /// This block is embedded inline like the header, so its marshalled size decides where
        /// LastTradedPrice and every later field begin.
        /// </summary>
        public tagInfoFeedGeneralFeedOHLC InfoFeedGeneralFeedOHLC;
        public Int32 LastTradedPrice;   /// int
        public Int32 LastTradedVolume;  /// int
        public Int32 TotalTradedVolume; /// int
        public Int32 LastTradedTime;    /// int
        public Int32 NetChange; /// int
        public Int32 PercentNetChange;  /// int
        public Int32 LastTradeYield;    /// int
        public Int32 MidYield;  /// int
        public Int32 BidYield;  /// int
        public Int32 AskYield;  /// int
        public Int32 PreviousClosePrice;    /// int
        public Int32 PreviousCloseYield;    /// int
        public Int32 WeightedAveragePrice;  /// int
        public Int32 WeightedAverageYield;  /// int
        public Int32 Week52High;    /// int
        public Int32 Week52Low; /// int
        public Int32 OpenInterest;  /// int
        public Int32 PrevOpenInterest;  /// int
        public Int32 LastUpdateTime;    /// int
    }

}
