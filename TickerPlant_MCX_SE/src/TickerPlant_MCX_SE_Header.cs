/*
 * Declares fixed binary layouts for MCX SE feed messages: a scrip master download request,
 * per-scrip detail records, two touchline quote variants, a touchline key record and spot and F&O
 * session records. Every struct uses sequential layout with Pack = 1, so fields sit back to back
 * with no alignment padding and the managed declaration order is the byte order when marshalled.
 * Text fields are fixed-length byte arrays, not strings, so their sizes are part of the layout.
 * The message structs open with the shared tagInfoFeedMsgHeader, and their body fields follow it
 * directly.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// With Pack = 1, LastUpdateTime sits immediately after the header's last byte, so the request
    /// is the header size plus 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEScripMasterDownloadReq
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int LastUpdateTime;
    }


    /// <summary>
    /// Header and detail are laid out contiguously, so the detail starts exactly where the header
    /// ends; the detail is a separate struct so its layout is defined once.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedMCXSEScripDetail ScripDetail;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEScripDetail
    {
        public int FTCode;
        public int InstrumentIdentifier;
        /// <summary>
        /// Each ByValArray is stored inline at exactly SizeConst bytes, here 14; when marshalling
        /// back to unmanaged memory, an array whose length differs from SizeConst makes the
        /// marshaller throw.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 7,
           ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentCode;
        public short MCXSEInstrumentType; //short
        public short PermitTrading; //short
        public int ContractStartDate;
        public int LastTradingDate;
        public int LotSize;
        public int TickSize;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 13,
           ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentDescription;
        public int DeliveryStartDate;
        public int DeliveryEndDate;
        public short IndexFlag; //short
        public short DefaultIndex; //short
        public short GroupIndex;	//short
        public short FeedFlag; //short
        public int LastModifiedDate;
        /// <summary>
        /// Declared as byte rather than C# char so it takes one byte; a char would be two bytes or
        /// depend on the charset setting and shift every later offset.
        /// </summary>
        public byte InstrumentDeleted; //char
        /// <summary>
        /// The expression 2 * 20 + +1 uses a unary plus on the 1, so the size is 41 bytes.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 20 + +1,
           ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentInfo;
        public short MinimumLot;
        public int TenderPeriodStartDate;
        public int TenderPeriodEndDate;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 13,
            ArraySubType = UnmanagedType.U1)]
        public byte[] CommodityGroup;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 5 + 1,
            ArraySubType = UnmanagedType.U1)]
        public byte[] NameofUnderlyingCommodity;
        public int IdentifieroftheUnderlying;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 3 + 1,
            ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;

        public int  OriginalExpiryDate;
        public int  StrikePrice;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 1 + 1 ,
            ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;

        public short CALevel;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 3,
            ArraySubType = UnmanagedType.U1)]
        public byte[] PriceQuoteUnit;

        public int  PriceQuoteQuantity;
        public short TermsofDailyPriceRange;
        /// <summary>
        /// Doubles take 8 bytes and, because of Pack = 1, start at whatever offset the preceding
        /// shorts and ints leave, even if that is not a multiple of 8.
        /// </summary>
        public double  DailyPriceRange;
        public short TenderPeriodIndicator;

        public short SettlementMethod;
        public short TermsofMargin;

        public double  MarginRate;
        public int  BasePrice;
        public int  MaximumSingleTransactionQuantity;
        public double  MaximumSingleTransactionValue;
        public int  NearMonthInstrumentIdentifier;
        public int  FarMonthInstrumentIdentifier;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 3,
           ArraySubType = UnmanagedType.U1)]
        public byte[] TradingUnit;
        public double  TradingUnitFactor;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 3,
            ArraySubType = UnmanagedType.U1)]
        public byte[] DeliveryUnit;
        public double PriceNumerator;

        /// <summary>
        /// 2 * 50 + 1 gives 101 bytes, the largest text field in the detail record.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 50 + 1,
            ArraySubType = UnmanagedType.U1)]
        public byte[] Specification;

        public double PriceDenominator;
        public double GeneralNumerator;
        public double GeneralDenominator;
        public int LastUpdateTime;

        /// <summary>
        /// DisplaySymbol closes the detail record at 21 bytes, the same size as the symbol fields
        /// in the touchline structs.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 10 + 1,
            ArraySubType = UnmanagedType.U1)]
        public byte[] DisplaySymbol;
    }

    /// <summary>
    /// Holds only placeholder fields and no header; summing them gives 4 + 8 + 13 + 10 + 24 + 10 +
    /// 4 + 22 = 95 bytes, and that byte count is all the layout fixes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEReservedScripDetail
    {
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4,
            ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved1;
        public int Reserved2;
        public int Reserved3;
        /// <summary>
        /// 2 * 6 + 1 gives 13 bytes, which leaves the following shorts at an odd offset, fine under
        /// Pack = 1.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 6 + 1,
            ArraySubType = UnmanagedType.U1)]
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
    /// Touchline with five-level depth: the trade and OHLC fields match the normal variant, but the
    /// single best bid and ask fields give way to total bid and ask quantities, a trade count and
    /// inline arrays of bid and ask entries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSETouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        /// <summary>
        /// 2 * 10 + 1 gives 21 bytes for the symbol; the option type below is 2 * 1 + 1 = 3 bytes.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 10 + 1,
           ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSESymbol;

        public int MCXSEContractExpiry;               
        public int MCXSEStrikePrice;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 1 + 1,
           ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSEOptionType;

        public int MCXSELastTradedRate;
        public int MCXSELastTradedVolume;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 13,
            ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSELastTradedTime;

        public int MCXSEAverageTradedRate;
        public int MCXSETotalVolumeTraded;
        public int MCXSEOpenInterest;
        /// <summary>
        /// The nested OHLC struct is embedded inline, so its own size shifts every field that
        /// follows.
        /// </summary>
        public tagInfoFeedMCXSEOHLC InfoFeedMCXSEOHLC;
        public double MCXSEValue;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 10 + 1,
            ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSERateUnit;

        public int MCXSEQuotationSize;
        public int MCXSEPreviousCloseRate;
        /// <summary>
        /// Total bid and ask quantities are doubles here, while the per-trade volumes above are
        /// ints.
        /// </summary>
        public double TotalBidQty;
        public double TotalAskQty;
        public int NumberOfTrades;

        /// <summary>
        /// Five bid entries are stored inline, taking five times the size of
        /// tagInfoFeedMCXSEBestBid, and the ask array follows straight after; a managed array of
        /// any other length fails when marshalled back to unmanaged memory.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 5,
           ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSEBestBid[] InfoFeedMCXSEBestBid;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 5,
           ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSEBestAsk[] InfoFeedMCXSEBestAsk;

       
    };

    /// <summary>
    /// Variant without depth: the same header, identifiers, trade, OHLC and closing fields, but one
    /// bid volume and rate and one ask volume and rate sit where the touchline above has its depth
    /// and total-quantity fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSETouchlineNormal
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 10 + 1,
           ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSESymbol;

        public int MCXSEContractExpiry;
        public int MCXSEStrikePrice;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 1 + 1,
           ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSEOptionType;

        /// <summary>
        /// These four ints sit between the option type and the last-traded rate, so every later
        /// offset differs from the depth variant.
        /// </summary>
        public int MCXSEBidVolume;
        public int MCXSEBidRate;
        public int MCXSEAskVolume;
        public int MCXSEAskRate;
        public int MCXSELastTradedRate;
        public int MCXSELastTradedVolume;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 13,
            ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSELastTradedTime;

        public int MCXSEAverageTradedRate;
        public int MCXSETotalVolumeTraded;
        public int MCXSEOpenInterest;
        public tagInfoFeedMCXSEOHLC InfoFeedMCXSEOHLC;
        public double MCXSEValue;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 10 + 1,
            ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSERateUnit;

        public int MCXSEQuotationSize;
        public int MCXSEPreviousCloseRate;
    };


    /// <summary>
    /// Carries no message header, only segment, instrument type, the 21-byte symbol and expiry, in
    /// that order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSETouchlineData
    {
        public int SegmentId;   
        public int InstrumentType;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * 10 + 1,
           ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSESymbol;
        public int MCXSEContractExpiry;
    };

    /// <summary>
    /// Shares its exact layout with tagMCXSESpotSessionInfo's F&amp;O counterpart below, so the two
    /// can be converted field by field without any offset change.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagMCXSESpotSessionInfo
    {
        public int SegmentId;
        public int InstrumentType;
        public int SessionStartTime1;
        public int SessionEndTime1;
        public int SessionTypeCode;
        public int CurrentDate;
        /// <summary>
        /// 2 * (127 + 1) + 1 gives 257 bytes, which places LastUpdateTime at an odd offset; Pack =
        /// 1 keeps it there without padding.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * (127 + 1) + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Remarks;
        public int LastUpdateTime;
        public int UpdateFlag;
    }


    /// <summary>
    /// Same fields, order and sizes as the spot session record above, so both occupy the same
    /// number of bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagMCXSEFAOSessionInfo
    {
        public int SegmentId;
        public int InstrumentType;
        public int SessionStartTime1;
        public int SessionEndTime1;
        public int SessionTypeCode;
        public int CurrentDate;
        /// <summary>
        /// Also 257 bytes, so both session records hold the same Remarks size and offset.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2 * (127 + 1) + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Remarks;
        public int LastUpdateTime;
        public int UpdateFlag;
    }
}
