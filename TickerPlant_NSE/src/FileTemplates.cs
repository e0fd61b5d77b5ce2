/*
 * Declares byte-packed, sequential structures that mirror binary feed records: scrip master
 * details, spread and single-contract touchlines, download and broadcast requests, and WDM master
 * records. Framed messages open with TickerPlant_Common.tagInfoFeedMsgHeader. They embed smaller
 * records either as single nested fields or as fixed-slot arrays placed beside a record count.
 * Text fields are fixed-width byte arrays rather than strings, so encoding and trimming are left
 * to the code that reads or fills them. Pack = 1 removes all padding, so field order and every
 * SizeConst define the byte offsets: reordering, resizing or retyping any field shifts every later
 * field in the record.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_NSE
{
    /// <summary>
    /// With Pack = 1 the marshalled record is the plain sum of its fields. That comes to 291 bytes,
    /// from the 12 bytes of the three leading Int32 codes through the one-byte DeleteFlag at offset
    /// 290. Marshal.SizeOf on this type gives that figure unless the layout below changes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEFAOScripDetail
    {
        public Int32 FTCode;
        public Int32 Token;
        public Int32 AssetToken;

        /// <summary>
        /// Fixed-width blocks like this one are copied inline byte for byte. A managed array
        /// shorter than SizeConst makes Marshal.StructureToPtr throw, so each array must be
        /// allocated at its full length before the structure is marshalled out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] InstrumentName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Symbol;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Series;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Reserved;  //FotInternalCode, FocPreOpen, FocScripBufferStatus

        /// <summary>
        /// ExpiryDate and StrikePrice are raw Int32 values; marshalling copies them as they are,
        /// with no scaling or date conversion.
        /// </summary>
        public Int32 ExpiryDate;
        public Int32 StrikePrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] OptionType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Reserved1;  //CaDecimalPlaces, SinkChannelAllocation

        /// <summary>
        /// CALevel is two bytes here, while the spread scrip detail stores CALevel1 and CALevel2 as
        /// Int32, so values moved between those records need a width conversion.
        /// </summary>
        public Int16 CALevel;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Reserved2;

        public Int16 PermittedToTrade;
        public Int16 IssueRate;

        /// <summary>
        /// Each of the four market groups that follow has the same 7-byte shape: an Int16 status,
        /// an Int16 allowed flag, then three reserved bytes.
        /// </summary>
        public Int16 NormalSecurityStatus;
        public Int16 NormalMarketAllowed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Reserved33;

        public Int16 OddLotSecurityStatus;
        public Int16 OddLotMarketAllowed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Reserved331;

        public Int16 SpotSecurityStatus;
        public Int16 SpotMarketAllowed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Reserved332;

        public Int16 AuctionSecurityStatus;
        public Int16 AuctionMarketAllowed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Reserved333;

        public Int32 IssueStartDate;
        public Int32 InterestPaymentDate;
        public Int32 IssueMaturityDate;
        public Int32 MarginPercentage;
        public Int32 MinimumLotQuantity;
        public Int32 BoardLotQuantity;
        public Int32 TickSize;
        /// <summary>
        /// IssuedCapital begins at offset 118, which is not a multiple of eight; only Pack = 1
        /// keeps it there, and default packing would insert padding before it and move every field
        /// after it.
        /// </summary>
        public Int64 IssuedCapital;
        public Int32 FreezeQuantity;
        public Int32 WarningQuantity;
        public Int32 ListingDate;
        public Int32 ExpulsionDate;
        public Int32 ReadmissionDate;
        public Int32 RecordDate;
        public Int32 NoDeliveryStartDate;
        public Int32 NoDeliveryEndDate;
        public Int32 LowPriceRange;
        public Int32 HighPriceRange;
        public Int32 ExDate;
        public Int32 BookClosureStartDate;
        public Int32 BookClosureEndDate;
        public Int32 LocalDBUpdateDateTime;
        public Int32 ExcerciseStartDate;
        public Int32 ExcerciseEndDate;
        public Int16 TickerSelection;
        public Int16 OldTokenNumber;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] CreditRating;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Name;

        public byte AGMEGM;
        public byte InterestDividend;
        public byte RightsBonus;
        public byte MFAON;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Remarks;

        public byte ExStyle;
        public byte ExAllowed;
        public byte ExRejectionAllowed;
        public byte PlAllowed;
        public byte CheckSum;
        public byte IsCorporateAdjusted;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] SymbolForAsset;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] InstrumentOfAsset;

        public Int32 BasePrice;

        public byte DeleteFlag;
    }

    /// <summary>
    /// The header comes first and the 291-byte detail follows it directly with no gap, so the
    /// marshalled message is the header size plus 291.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEFAOScripInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedNSEFAOScripDetail ScripDetail;
    };

    /// <summary>
    /// Download request made of the header and one Int32 LastUpdateTime. The FTCode link master,
    /// index master and WDM additional-info requests below have exactly this shape, so only the
    /// header contents tell them apart.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEFAOScripMasterDownloadReq
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader		InfoFeedMsgHeader;
		public Int32						LastUpdateTime;
    }

    /// <summary>
    /// Each leg here is 38 bytes: Int32 code, 16-byte symbol, 7-byte instrument, expiry, strike and
    /// 3-byte option type. The symbols are 16 bytes wide, against 11 in the spread touchline and
    /// scrip records, and they come before the instrument rather than after it, so leg fields
    /// cannot be copied across by position.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEFAOSpreadAdditionalInfo{
        
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        
        public Int32 FTCode1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument1;
        public Int32 ExpiryDate1;
        public Int32 StrikePrice1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType1;

        public Int32 FTCode2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument2;
        public Int32 ExpiryDate2;
        public Int32 StrikePrice2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType2;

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
        /// The Double totals sit inline between Int32 fields with no alignment padding, at whatever
        /// offset the preceding fields leave.
        /// </summary>
        public System.Double PrevTotalTradeValue;

        public Int32 WeekTotalTradedQty;
        public System.Double WeekTotalTradeValue;
        public Int32 WeekClosePrice;
        public Int32 WeekHighPrice;
        public Int32 WeekLowPrice;

        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;

        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;

        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;

        public Int32 MinimumLotQuantity1;
        public Int32 MinimumLotQuantity2;
        public Int32 TickSize1;
        public Int32 TickSize2;
    }

    /// <summary>
    /// One 16-byte price and quantity pair per side. It is used once as the top level in both
    /// spread touchlines, and five more times as the extended levels of the MD5 touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEFAOSpreadBestBuySell
    {
		public Int32    BestBuyOrderPrice;
		public Int32    BestBuyOrderQty;
		public Int32    BestSellOrderPrice;
		public Int32    BestSellOrderQty;
    };

    /// <summary>
    /// NSEFAOProfileReq always has 50 slots in the layout, whatever NoOfRecords holds. The count is
    /// a separate field, and the array must still be allocated with all 50 elements before
    /// marshalling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEFAOSpreadCntrlBCastReqMsg
    {
		public TickerPlant_Common.tagInfoFeedMsgHeader    InfoFeedMsgHeader;
		public Int16                       MessageTag; // 1 - MD5 Touchline 2 - Touchline
		public Int32                       NoOfRecords;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public tagInfoFeedNSEFAOSpreadProfileReq[]	NSEFAOProfileReq;
    }

    /// <summary>
    /// The legs and the best buy and sell block match tagInfoFeedNSEFAOSpreadTouchline, but the
    /// price block after them is ordered differently. LastTradedPriceDifference comes first here
    /// and last there, so the two records cannot be overlaid or copied field for field by position.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEFAOSpreadMD5Touchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Instrument1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Symbol1;
        public Int32 ExpiryDate1;
        public Int32 StrikePrice1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] OptionType1;

        public Int32 FTCode2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Instrument2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Symbol2;
        public Int32 ExpiryDate2;
        public Int32 StrikePrice2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] OptionType2;

        public tagInfoFeedNSEFAOSpreadBestBuySell InfoFeedNSEFAOSpreadBestBuySell;

        public Int32 LastTradedPriceDifference;
        public Int32 ClosePriceDifference;
        public Int32 TotalTradedQty;
        public Int32 OpeningPriceDifference;
        public Int32 DayHighPriceDifference;
        public Int32 DayLowPriceDifference;
        public Int32 PreviousClosePrice;
        public Int32 TotalBuyQuantity;
        public Int32 TotalSellQuantity;
        public Int32 TimeStamp;

        /// <summary>
        /// Five further levels follow TimeStamp, after the single top level held in
        /// InfoFeedNSEFAOSpreadBestBuySell; this array also has to be allocated at its full length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public tagInfoFeedNSEFAOSpreadBestBuySell[] InfoFeedNSEFAOSpreadBestBuySellExtended;
    }

    /// <summary>
    /// Identifies a spread by its two legs, 22 bytes each and 44 in all. Unlike the touchline
    /// records it carries no Symbol, so each leg here holds only its code, instrument, expiry,
    /// strike and option type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEFAOSpreadProfileReq
    {
        public Int32	FTCode1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   Instrument1;
		public Int32	ExpiryDate1;
		public Int32	StrikePrice1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   OptionType1;

		public Int32	FTCode2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   Instrument2;
		public Int32	ExpiryDate2;
		public Int32	StrikePrice2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   OptionType2;
    }

    /// <summary>
    /// Spread master entry of 138 bytes when packed. Each leg places a 7-byte instrument name, an
    /// 11-byte symbol and a 3-byte series ahead of its expiry, strike and option type. Five
    /// reference and range fields sit between the second leg's CALevel2 and the per-leg lot and
    /// tick sizes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEFAOSpreadScripDetail {
        public Int32 Token1;
        public Int32 Token2;
        public Int32 FTCode1;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   InstrumentName1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   Symbol1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   Series1;
        public Int32 ExpiryDate1;
        public Int32 StrikePrice1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   OptionType1;

        public Int32 CALevel1;
        public Int32 FTCode2;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   InstrumentName2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   Symbol2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   Series2;
        public Int32 ExpiryDate2;
        public Int32 StrikePrice2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   OptionType2;

        public Int32    CALevel2;
        public Int32    ReferencePrice;
        public Int32    DayLowPriceDiffRange;
        public Int32    DayHighPriceDiffRange;
        public Int32    OpLowPriceDiffRange;
        public Int32    OpHighPriceDiffRange;

        public Int32 BoardLotQuantity1;
        public Int32 MinimumLotQuantity1;
        public Int32 TickSize1;
        public Int32 BoardLotQuantity2;
        public Int32 MinimumLotQuantity2;
        public Int32 TickSize2;

        /// <summary>
        /// Eligibility and DeleteFlag are single bytes, which leaves LastUpdateTime at offset 134.
        /// That is not a four-byte boundary, so only the packing setting keeps it there.
        /// </summary>
        public byte Eligibility;
        public byte DeleteFlag;
        public Int32 LastUpdateTime;
    }

    /// <summary>
    /// Each leg is 4 + 7 + 11 + 4 + 4 + 3 = 33 bytes, with Instrument ahead of Symbol, the reverse
    /// of the order in tagInfoFeedNSEFAOSpreadAdditionalInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEFAOSpreadTouchline
    {
		public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;

		public Int32	FTCode1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   Instrument1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   Symbol1;
		public Int32	ExpiryDate1;
		public Int32	StrikePrice1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   OptionType1;

		public Int32	FTCode2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   Instrument2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   Symbol2;
		public Int32	ExpiryDate2;
		public Int32	StrikePrice2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   OptionType2;

        public tagInfoFeedNSEFAOSpreadBestBuySell	InfoFeedNSEFAOSpreadBestBuySell;

		public Int32	TotalTradedQty;
		public Int32	OpeningPriceDifference;     // Difference from Group Reference Price
		public Int32	DayHighPriceDifference;     // Difference from Group Reference Price
		public Int32	DayLowPriceDifference;      // Difference from Group Reference Price
		public Int32	ClosePriceDifference;        // Difference from Group Reference Price
		public Int32	LastTradedPriceDifference; // Difference from Group Reference Price
		public Int32	PreviousClosePrice;
		public Int32	TotalBuyQuantity;
		public Int32	TotalSellQuantity;
		public Int32	TimeStamp;
    }

    /// <summary>
    /// Single-contract touchline whose nested best buy and sell and OHLC members are laid out
    /// inline where they are declared, so a size change in either nested structure moves every
    /// field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEFAOTouchline
    {

        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;

		public Int32	FTCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   Instrument;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   Symbol;
		public Int32	ExpiryDate;
		public Int32	StrikePrice;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   OptionType;

		/// <summary>
		/// MarketType and SecurityStatus are one byte each; widening either to a larger type would
		/// shift every later field in the record.
		/// </summary>
		public byte		MarketType;

		public tagInfoFeedNSEFAOBestBuySell	InfoFeedNSEFAOBestBuySell;
		public Int32	LastTradedPrice;
		public Int32	TotalTradedQty;

		public byte		SecurityStatus;

		public tagInfoFeedNSEFAOOHLC	InfoFeedNSEFAOOHLC;
		public Int32	PreviousClosePrice;

		public Int32	AverageTradedPrice;
		public Int32	TotalTurnover;
		public Int32	TotalBuyQty;
		public Int32	TotalSellQty;
		/// <summary>
		/// From here to ReservedField the record mixes Int64, Int32 and Int16 fields with no
		/// padding, so each must keep its exact width for the later offsets to stay right.
		/// </summary>
		public Int64	nCEForExp;
		public Int64	nPEForExp;
        public Int64 nCEForAllExp;
        public Int64 nPEForAllExp;
        public Int32 nBusinessTimeStamp;
        public Int16 nSessionID;//1:Start of day 2: Online 3: End of day
        public Int32 nMarketStartTime;
        public Int32 nMarketEndTime;

        public Int32 nChangeInOI;
        public Int32 nNetChangeInOI;
        public Int64 nCumOIForAllExp;
        public Int64 nCumVolForAllExp;
        /// <summary>
        /// The eight fields that follow pair up as a value and then a strike price: highest and
        /// second highest for CE, then the same for PE.
        /// </summary>
        public Int32 HighestCEChangeInOI;
        public Int32 HighestCEChangeInOIStrikePrice;
        public Int32 SecondHighestCEChangeInOI;
        public Int32 SecondHighestCEChangeInOIStrikePrice;

        public Int32 HighestPEChangeInOI;
        public Int32 HighestPEChangeInOIStrikePrice;
        public Int32 SecondHighestPEChangeInOI;
        public Int32 SecondHighestPEChangeInOIStrikePrice;


        /// <summary>
        /// ReservedField closes the record with 33 bytes; it still has to be allocated at full
        /// length for marshalling to produce the whole record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   ReservedField;
    }

    /// <summary>
    /// Pairs a code with an 11-byte symbol, 15 bytes per record;
    /// tagInfoFeedNSEMultiFTCodeLinkMaster places ten of these back to back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEFTCodeLinkMaster
    {
        public Int32 FTCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]   Symbol;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEFTCodeLinkMasterDownloadReq
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public Int32								   LastUpdateTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEIndexMasterDownloadReq
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader   InfoFeedMsgHeader;
		public Int32							  LastUpdateTime;
    }

    /// <summary>
    /// The array always has ten slots in the layout. NumberOfRecords is a separate field, and
    /// nothing in the structure ties it to the array length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEMultiFTCodeLinkMaster
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public Int32							       NumberOfRecords;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public tagInfoFeedNSEFTCodeLinkMaster[]	       FTCodeLinkMasterRecord;   
    }

    /// <summary>
    /// The text blocks here are 7, 26, 13, 27 and 51 bytes wide. The Symbol is 26 bytes, matching
    /// tagInfoFeedNSEWDMProfileReq rather than the 11-byte symbols of the other records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEWDMAdditionalInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] IssueName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] IssueDesc;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Symbol;

        public Int32 IssueDate;
        public Int32 MaturityDate;
        public Int32 LastIPDate;
        public Int32 NextIPDate;

        public Int16 PriceMultiplier;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] CouponFrequency;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 27, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] ISIN;

        /// <summary>
        /// FaceValue is a Double placed directly after the 27-byte ISIN with no padding.
        /// </summary>
        public System.Double FaceValue;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] CreditRatings;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] CompanyName; //Required for Full Securities only

        public Int32 PrevLTP;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;

        /// <summary>
        /// PreviousToPreviousDayClose sits between the previous-day prices and the trade-value
        /// totals. This record has no previous close, ATP, WAP or quantity fields of the kind the
        /// spread additional-info record carries.
        /// </summary>
        public Int32 PreviousToPreviousDayClose;

        public System.Double PrevTotalTradeValue;

        public System.Double WeekTotalTradeValue;
        public Int32 WeekClosePrice;
        public Int32 WeekHighPrice;
        public Int32 WeekLowPrice;

        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;

        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;

        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEWDMAdditionalInfoDownloadReq
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public Int32								   LastUpdateTime;
    }

    /// <summary>
    /// Same frame as the spread broadcast request, but its 50 fixed slots hold WDM profile entries
    /// of 30 bytes each.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEWDMCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public Int16							       MessageTag;
		public Int32							       NoOfRecords;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public tagInfoFeedNSEWDMProfileReq[]	       NSEWDMProfileReq;
    }

    /// <summary>
    /// Each of the ten inline slots starts with its own message header, so the outer header is
    /// followed by the count and then ten complete framed records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEWDMMultiAdditionalInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public Int32							       NumberOfRecords;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public tagInfoFeedNSEWDMAdditionalInfo[]       tNSEWDMAdditionalInfo;
    }

    /// <summary>
    /// Ten WDM scrip detail slots follow the outer header and NumberOfRecords; as in the other
    /// batch messages, SizeConst fixes the slot count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEWDMMultiScripInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public Int32							       NumberOfRecords;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public tagInfoFeedNSEWDMScripDetail[]	       ScripDetail;
    }
    /// <summary>
    /// Field order is Open, Low, High, Close, with Low ahead of High; code that fills or reads this
    /// 16-byte record by position must follow that order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEWDMOHLC
    {
        public Int32 OpenPrice;
        public Int32 LowPrice;
        public Int32 HighPrice;
        public Int32 ClosePrice;
    }

    /// <summary>
    /// A 30-byte entry made of an Int32 code and a 26-byte symbol, used as the slot type of
    /// tagInfoFeedNSEWDMCntrlBCastReqMsg.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe public struct tagInfoFeedNSEWDMProfileReq
    {
        public Int32 FTCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[] Symbol;
	}
}
