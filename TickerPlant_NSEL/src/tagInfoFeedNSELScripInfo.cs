/*
 * Declares the byte layout of one NSEL contract master record and of the header-plus-record unit,
 * so raw bytes can be marshalled into and out of these structs. Sequential layout with Pack = 1
 * inserts no padding, so each field sits directly after the one before it. Each byte array must
 * hold exactly its SizeConst bytes when a struct is written back. Moving, resizing or adding a
 * field shifts every offset after it, so any file or message built with the old layout would no
 * longer line up.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSEL
{
	/// <summary>
	/// One NSEL contract master record as it comes off the wire and as the scrip master file holds
	/// it, in the order of CTickerPlantNSELScripDetail; text sizes are the byte counts its copies use.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct tagInfoFeedNSELScripDetail
	{
		/// <summary>
		/// The FT code is the first field, so in a raw record it comes right after the message
		/// header.
		/// </summary>
		public Int32 FTCode;
		public Int32 InstrumentIdentifier;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
		public byte[] InstrumentCode;
		public Int16 InstrumentType;
		public Int16 PermitTrading;
		public Int32 ContractStartDate;
		public Int32 LastTradingDate;
		public Int32 LotSize;
		public Int32 TickSize;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
		public byte[] InstrumentDescription;
		public Int32 DeliveryStartDate;
		public Int32 DeliveryEndDate;
		public Int16 IndexFlag;
		public Int16 DefaultIndex;
		public Int16 GroupIndex;
		public Int16 FeedFlag;
		public Int32 LastModifiedDate;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public byte[] InstrumentDeleted;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
		public byte[] InstrumentInfo;
		public Int16 MinimumLot;
		public Int32 TenderPeriodStartDate;
		public Int32 TenderPeriodEndDate;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
		public byte[] CommodityGroup;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
		public byte[] NameofUnderlyingCommodity;
		public Int32 IdentifieroftheUnderlying;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
		public byte[] InstrumentName;
		public Int32 OriginalExpiryDate;
		public Int32 StrikePrice;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public byte[] OptionType;
		public Int16 CALevel;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public byte[] PriceQuoteUnit;
		public Int32 PriceQuoteQuantity;
		public Int16 TermsofDailyPriceRange;
		/// <summary>
		/// Under Pack = 1 this eight-byte field is not aligned to eight bytes; it starts wherever
		/// the field before it ends.
		/// </summary>
		public Int64 DailyPriceRange;
		public Int16 TenderPeriodIndicator;
		public Int16 SettlementMethod;
		public Int16 TermsofMargin;
		public Int64 MarginRate;
		public Int32 BasePrice;
		public Int32 MaximumSingleTransactionQuantity;
		public Int64 MaximumSingleTransactionValue;
		public Int32 NearMonthInstrumentIdentifier;
		public Int32 FarMonthInstrumentIdentifier;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public byte[] TradingUnit;
		public Int64 TradingUnitFactor;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public byte[] DeliveryUnit;
		public Int64 PriceNumerator;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 101)]
		public byte[] Specification;
		public Int64 PriceDenominator;
		public Int64 GeneralNumerator;
		public Int64 GeneralDenominator;
		/// <summary>
		/// The last field of the record, so its offset depends on the size of every field above it.
		/// </summary>
		public Int32 LastUpdateTime;
	}

	/// <summary>
	/// Header and one contract master record: the unit of the NSEL scrip master file.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct tagInfoFeedNSELScripInfo
	{
		/// <summary>
		/// The header comes first, so the marshalled size of this struct is the header size plus
		/// the size of tagInfoFeedNSELScripDetail.
		/// </summary>
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public tagInfoFeedNSELScripDetail ScripDetail;
	}
}
