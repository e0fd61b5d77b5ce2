/*
 * Fixed binary layouts for MCX feed records: touchline quotes, indices, scrip and index masters,
 * and previous-period statistics, plus the control messages that request per-instrument or
 * per-index broadcasts. Every struct uses sequential layout with Pack = 1, so fields sit back to
 * back in declaration order with no padding, and each ByValArray is embedded inline at exactly its
 * SizeConst length. Reading a received buffer and writing an outgoing one both depend only on this
 * order and these widths. Any reordering, resizing or added field shifts every later offset and
 * breaks agreement with the other side of the feed. Most top-level messages start with the shared
 * tagInfoFeedMsgHeader, and several embed the small quote and OHLC structs defined first.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX
{
    /// <summary>
    /// One depth level on the bid side, 10 bytes packed: rate (4), volume (4) and order count (2).
    /// Touchline messages embed it either as a five-element array or as a single level.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXBestBid
    {
        public int BestBidRate;
        public int BestBidVolume;
        public short OrderCount;
    }
    /// <summary>
    /// Ask-side counterpart of tagInfoFeedMCXBestBid with the same 10-byte shape, so bid and ask
    /// arrays of equal length occupy equal space.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXBestAsk
    {
        public int BestAskRate;
        public int BestAskVolume;
        public short OrderCount;
    }
    /// <summary>
    /// Opaque 37-byte block with no inner structure declared, so any field access has to index into
    /// the raw bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXAddLTPData
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 37, ArraySubType = UnmanagedType.U1)]
        public byte[] AdditionalFields;
    }
    /// <summary>
    /// Four consecutive ints, 16 bytes, embedded in the touchline and index records in open, high,
    /// low, close order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXOHLC
    {
        public int MCXOpenRate;
        public int MCXHighRate;
        public int MCXLowRate;
        public int MCXCloseRate;
    }
    /// <summary>
    /// Full touchline with five depth levels per side. After the header the body is 338 bytes:
    /// MCXValue begins at offset 106 and the bid array at 163. Both arrays marshal all 5 slots, 50
    /// bytes each, whatever the quote activity.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        /// <summary>
        /// Fixed-width character fields like this are raw bytes. Turning them into text is left to
        /// the reader of the struct, and unused trailing bytes still count toward the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSymbol;
        public int MCXContractExpiry;
        public int MCXStrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXOptionType;
        public int MCXLastTradedRate;
        public int MCXLastTradedVolume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXLastTradedTime;
        public int MCXAverageTradedRate;
        public int MCXTotalVolumeTraded;
        public int MCXOpenInterest;
        public tagInfoFeedMCXOHLC InfoFeedMCXOHLC;
        /// <summary>
        /// With Pack = 1 this double sits at body offset 106, which is not a multiple of 8.
        /// Inserting padding here would move every later field.
        /// </summary>
        public double MCXValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXRateUnit;
        public int MCXQuotationSize;
        public int MCXPreviousCloseRate;
        public double TotalBidQty;
        public double TotalAskQty;
        public int NumberOfTrades;
        /// <summary>
        /// Five 10-byte levels inline, 50 bytes. When a buffer is read, the marshaler allocates an
        /// array of exactly this length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXBestBid[] InfoFeedMCXBestBid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXBestAsk[] InfoFeedMCXBestAsk;
        public int ChangeInOI;
        public int NetChangeInOI;
        public long CumOIForAllExp;
        public long CumVolForAllExp;
        /// <summary>
        /// Trailing 51 bytes with no declared meaning. They keep the record at its full wire
        /// length, so removing them changes the message size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] ReservedField;
    }
    /// <summary>
    /// Same leading fields as tagInfoFeedMCXTouchline up to MCXPreviousCloseRate. It drops
    /// TotalBidQty, TotalAskQty and NumberOfTrades and carries a single depth level per side,
    /// giving a 238-byte body after the header: 100 bytes shorter than the five-level touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXNOMDTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSymbol;
        public int MCXContractExpiry;
        public int MCXStrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXOptionType;
        public int MCXLastTradedRate;
        public int MCXLastTradedVolume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXLastTradedTime;
        public int MCXAverageTradedRate;
        public int MCXTotalVolumeTraded;
        public int MCXOpenInterest;
        public tagInfoFeedMCXOHLC InfoFeedMCXOHLC;
        public double MCXValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXRateUnit;
        public int MCXQuotationSize;
        public int MCXPreviousCloseRate;
        /// <summary>
        /// A single 10-byte level here, not an array, so the ask level starts at body offset 153
        /// instead of 213 as in the five-level touchline.
        /// </summary>
        public tagInfoFeedMCXBestBid InfoFeedMCXBestBid;
        public tagInfoFeedMCXBestAsk InfoFeedMCXBestAsk;
        public int ChangeInOI;
        public int NetChangeInOI;
        public long CumOIForAllExp;
        public long CumVolForAllExp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] ReservedField;
    }
    /// <summary>
    /// Index tick after the header: FTCode (4), 21-byte name, last price (4), OHLC (16) and
    /// previous close (4), 49 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXIndex
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXIndexName;
        public int MCXLastTradedPrice;
        public tagInfoFeedMCXOHLC InfoFeedMCXOHLC;
        public int MCXPreviousClosingIndex;
    }
    /// <summary>
    /// A 95-byte run of placeholder fields: 4 + 4 + 4 + 13 bytes, then groups of shorts and ints.
    /// Its only role in this layout is its width and field order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXReservedScripDetail
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved1;
        public int Reserved2;
        public int Reserved3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved4;
        public short Reserved5;
        public short Reserved6;
        public short Reserved7;
        public short Reserved8;
        public short Reserved9;
        public int Reserved10;
        public int Reserved11;
        public int Reserved12;
        public int Reserved13;
        public int Reserved14;
        public int Reserved15;
        public short Reserved16;
        public short Reserved17;
        public short Reserved18;
        public short Reserved19;
        public short Reserved20;
        public int Reserved21;
        public short Reserved22;
        public short Reserved23;
        public short Reserved24;
        public short Reserved25;
        public short Reserved26;
        public short Reserved27;
        public short Reserved28;
        public short Reserved29;
        public short Reserved30;
        public short Reserved31;
        public short Reserved32;
    }
    
    /// <summary>
    /// Scrip master record of 427 bytes, with no header of its own; tagInfoFeedMCXScripInfo wraps
    /// it. Mixed 1-, 2-, 4- and 8-byte fields follow one another without alignment gaps, so each
    /// field's offset is the plain sum of the widths before it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXScripDetail
    {
        public int FTCode;
        public int InstrumentIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentCode;
        public short MCXInstrumentType;
        public short PermitTrading;
        public int ContractStartDate;
        public int LastTradingDate;
        public int LotSize;
        public int TickSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentDescription;
        public int DeliveryStartDate;
        public int DeliveryEndDate;
        public short IndexFlag;
        public short DefaultIndex;
        public short GroupIndex;
        public short FeedFlag;
        public int LastModifiedDate;
        /// <summary>
        /// One byte at offset 88, so InstrumentInfo starts at 89. Packing is what keeps it from
        /// moving to 90 or 92.
        /// </summary>
        public byte InstrumentDeleted;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentInfo;
        public short MinimumLot;
        public int TenderPeriodStartDate;
        public int TenderPeriodEndDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] CommodityGroup;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] NameofUnderlyingCommodity;
        public int IdentifieroftheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        public int OriginalExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public short CALevel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] PriceQuoteUnit;
        public int PriceQuoteQuantity;
        public short TermsofDailyPriceRange;
        /// <summary>
        /// With Pack = 1 this long sits at offset 213. Default packing would move it to 216 and
        /// shift the remaining 214 bytes of the record.
        /// </summary>
        public long DailyPriceRange;
        public short TenderPeriodIndicator;
        public short SettlementMethod;
        public short TermsofMargin;
        public long MarginRate;
        public int BasePrice;
        public int MaximumSingleTransactionQuantity;
        public long MaximumSingleTransactionValue;
        public int NearMonthInstrumentIdentifier;
        public int FarMonthInstrumentIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] TradingUnit;
        public long TradingUnitFactor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] DeliveryUnit;
        public long PriceNumerator;
        /// <summary>
        /// 101 inline bytes, the largest fixed field in the record, ending at offset 388, just
        /// before PriceDenominator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] Specification;
        public long PriceDenominator;
        public long GeneralNumerator;
        public long GeneralDenominator;
        public int LastUpdateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] ContractMonth ;
    }
    /// <summary>
    /// Header followed directly by the 427-byte scrip detail. Reading a buffer into this struct
    /// fills both in one pass, because the nested structs are laid out inline rather than
    /// referenced.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedMCXScripDetail ScripDetail;
    }
    /// <summary>
    /// Per-index previous-period statistics after the header: prior OHLC, week, month, 52-week and
    /// lifetime extremes, then six 8-byte sums and an int. The six long fields sit unaligned after
    /// the 21-byte name and the int block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXIndexAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexName;
        public int PrevOpenPrice;
        public int PrevHighPrice;
        public int PrevLowPrice;
        public int PreviousToPreviousDayClose;

        public int WeekClosePrice ;
        public int WeekHighPrice ;
        public int WeekLowPrice ;
        public int MonthHighPrice ;
        public int MonthLowPrice ;
        public int Week52HighPrice ;
        public int Week52LowPrice ;
        public int Week52HighMsgTimeStamp ;
        public int Week52LowMsgTimeStamp ;
        public int LifeTimeHighPrice ;
        public int LifeTimeLowPrice ;

        public long SumOf19Days;
        public long SumOf49Days;
        public long SumOf99Days;
        public long SumOf199Days;
        public long PrevAverageGain;
        public long PrevAverageLoss;
        public int RSI13Sum;
    }
    /// <summary>
    /// Per-instrument previous-period statistics after the header, plus contract attributes
    /// repeated from the scrip master in shorter form. Its fields match
    /// tagInfoFeedMCXFAOAdditionalInfo one for one in order and width, so both marshal to the same
    /// size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int InstrumentIdentifier ;
        public int IdentifierOfTheUnderlying ;
        public int ExpiryDate ;
        public int StrikePrice ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public int PreviousToPreviousDayOI ;

        public int PrevOpenPrice ;
        public int PrevHighPrice ;
        public int PrevLowPrice ;
        public int PreviousToPreviousDayClose ;
        public int PrevATP ;
        public int PrevWAP ;
        public int PrevSettlementPrice ;
        public int PrevOpenInterest ;
        public int PrevNoOfTrades ;
        public int PrevTotalTradedQty ;
        public double PrevTotalTradeValue;

        public int WeekTotalTradedQty ;
        /// <summary>
        /// Having no access modifier makes this field private, but it stays in the layout: its 8
        /// bytes still sit between WeekTotalTradedQty and WeekClosePrice, and removing it would
        /// shift every later offset.
        /// </summary>
        double WeekTotalTradeValue;
        public int WeekClosePrice ;
        public int WeekHighPrice ;
        public int WeekLowPrice ;
        public int MonthHighPrice ;
        public int MonthLowPrice ;
        public int Week52HighPrice ;
        public int Week52LowPrice ;
        public int LifeTimeHighPrice ;
        public int LifeTimeLowPrice ;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentCode;
        public int PriceQuoteQuantity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] PriceQuoteUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] CommodityGroup;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] DeliveryUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] TradingUnit;
        public int TenderPeriodStartDate;
        public int TenderPeriodEndDate;
        public int DeliveryStartDate;
        public int DeliveryEndDate;
        public int ContractStartDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] ContractMonth ;
        public int TickSize;
        public int LotSize;

        public long SumOf19Days;
        public long SumOf49Days;
        public long SumOf99Days;
        public long SumOf199Days;
        public long PrevAverageGain;
        public long PrevAverageLoss;
        public int RSI13Sum;
};
    /// <summary>
    /// Index master entry of 29 bytes: FTCode, a 21-byte name and an int update stamp.
    /// tagInfoFeedMCXIndexMasterInfo wraps it with a header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXIndexMaster
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXIndexName;
        public int LastUpdateTime;
    }
    /// <summary>
    /// Header followed inline by a single index master entry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXIndexMasterInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedMCXIndexMaster IndexMasterRecord;
    }
    /// <summary>
    /// Eight-byte request entry that picks an instrument by FTCode and identifier. Fifty of these
    /// fill tagInfoFeedMCXSpotCntrlBCastReqMsg.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSpotProfileReq
    {
        public int FTCode;
        public int InstrumentIdentifier; //unique value identifying the instrument for all FT and Deals
    }

    /// <summary>
    /// 19-byte request entry that picks a contract by underlying, option type, expiry and strike.
    /// The 3-byte option type puts the expiry at the unaligned offset 11.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXFAOProfileReq
    {
        public int FTCode;
        public int IdentifierOfTheUnderlying;
        /// <summary>
        /// Three raw bytes, fixed width. A shorter value still occupies all three slots in the
        /// layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXOptionType;
        public int MCXContractExpiry;
        public int MCXStrikePrice;
    }

    /// <summary>
    /// Four-byte entry carrying only FTCode, used as the element of the FAO indices broadcast
    /// request.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXFAOIndicesProfileReq
    {
        public int FTCode;
    }

    /// <summary>
    /// Indicator response for one contract. After the header, 33 bytes of key and parameter fields
    /// are followed by 50 value entries of 10 bytes each, 533 bytes in all. NoOfRecords is a
    /// separate field and does not change how many slots are marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXFAOIndicatorResponseMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public int ExpiryDate;
        public int StrikePrice;
        public short IndicatorType;
        public int Frequency;
        public int ReferenceTimeStamp;
        public int NoOfRecords;
        /// <summary>
        /// Always 50 inline slots, 500 bytes, because the count is fixed by SizeConst.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXFAOIndicatorValues[] MCXFAOIndicatorValues;
    }

    /// <summary>
    /// Ten-byte pair: a 2-byte type directly followed by an unaligned 8-byte double.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXFAOIndicatorValues
    {
            public short IndicatorType;
            public double IndicatorValues;
    }

    /// <summary>
    /// Spot broadcast request: header, 2-byte tag, 4-byte record count, then 50 eight-byte entries.
    /// That is 406 bytes after the header, with every slot sent whatever the count says.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)] 
    public struct tagInfoFeedMCXSpotCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        /// <summary>
        /// Fixed at 50 elements. A message built with fewer meaningful entries still carries all 50
        /// slots.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSpotProfileReq[] MCXSpotProfileReq;
    }
    /// <summary>
    /// Spot index request with the same header, tag and count prefix as the spot request. Its 50
    /// entries are 4 bytes each, so the body is 206 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSpotIndicesCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSpotIndicesProfileReq[] MCXSpotIndicesProfileReq;
    }

    /// <summary>
    /// Four-byte element of tagInfoFeedMCXSpotIndicesCntrlBCastReqMsg. It has the same width as
    /// tagInfoFeedMCXFAOIndicesProfileReq but is a separate type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSpotIndicesProfileReq
    {
        public int FTCode;
    }

    /// <summary>
    /// FAO contract request: the 6-byte tag and count prefix, then 50 entries of 19 bytes, so 956
    /// bytes after the header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXFAOCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        /// <summary>
        /// 50 × 19 = 950 bytes inline. A change to the entry struct's width multiplies through this
        /// whole block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXFAOProfileReq[] MCXFAOProfileReq;
    }
    /// <summary>
    /// FAO index request, shaped like the spot index request: prefix plus 50 four-byte entries, 206
    /// bytes after the header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXFAOIndicesCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXFAOIndicesProfileReq[] MCXFAOIndicesProfileReq;
    }

    /// <summary>
    /// FAO counterpart of tagInfoFeedMCXAdditionalInfo with identical field order and widths, from
    /// the 16-byte symbol through RSI13Sum, so a layout change made to one needs the same change in
    /// the other to keep them alike.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXFAOAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public int PreviousToPreviousDayOI;

        public int PrevOpenPrice;
        public int PrevHighPrice;
        public int PrevLowPrice;
        public int PreviousToPreviousDayClose;
        public int PrevATP;
        public int PrevWAP;
        public int PrevSettlementPrice;
        public int PrevOpenInterest;
        public int PrevNoOfTrades;
        public int PrevTotalTradedQty;
        public double PrevTotalTradeValue;

        public int WeekTotalTradedQty;
        /// <summary>
        /// Private as in tagInfoFeedMCXAdditionalInfo but still marshalled: these 8 bytes keep
        /// WeekClosePrice and every field after it at their packed offsets.
        /// </summary>
        double WeekTotalTradeValue;
        public int WeekClosePrice;
        public int WeekHighPrice;
        public int WeekLowPrice;
        public int MonthHighPrice;
        public int MonthLowPrice;
        public int Week52HighPrice;
        public int Week52LowPrice;
        public int LifeTimeHighPrice;
        public int LifeTimeLowPrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentCode;
        public int PriceQuoteQuantity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] PriceQuoteUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] CommodityGroup;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] DeliveryUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] TradingUnit;
        public int TenderPeriodStartDate;
        public int TenderPeriodEndDate;
        public int DeliveryStartDate;
        public int DeliveryEndDate;
        public int ContractStartDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] ContractMonth;
        public int TickSize;
        public int LotSize;
        public long SumOf19Days;
        public long SumOf49Days;
        public long SumOf99Days;
        public long SumOf199Days;
        public long PrevAverageGain;
        public long PrevAverageLoss;
        public int RSI13Sum;
    };
    
}
