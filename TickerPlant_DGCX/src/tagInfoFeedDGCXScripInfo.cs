/*
 * Describes one scrip-definition message: the feed header followed directly by a 458-byte detail
 * record of contract identifiers, dates, margins, limits, price ratios and display text. Pack = 1
 * applies to both structs, so odd-sized members such as the 3-byte OptionType and the single-byte
 * MarginIndicator leave no padding, and every later offset depends on each earlier width. Changing
 * any SizeConst or field type moves all fields after it.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
	// ScripDetail structure of DGCX
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedDGCXScripDetail
	{
		public System.Int32 FTCode;
		/// <summary>
		/// Text-like fields are raw bytes; no encoding or terminator handling happens in this
		/// struct.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public System.Byte[] RecordType;
		public System.Int32 InstrumentID;
		public System.Int32 UniqueIdentifier;
		public System.Int32 UnderlyingUniqueIdentifier;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public System.Byte[] ContractCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public System.Byte[] CommodityAsset;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 27)]
		public System.Byte[] CommodityGroup;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public System.Byte[] OptionType;
		public System.Int32 StrikePrice;
		public System.Int32 ExpiryDate;
		public System.Int32 BasePrice;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 27)]
		public System.Byte[] ContractDescription;
		public System.Int32 QuotationUnit;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
		public System.Byte[] QuotationMetric;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
		public System.Byte[] Reserved1;
		public System.Int32 Reserved2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
		public System.Byte[] Reserved3;
		public System.Int32 Reserved4;
		public System.Int32 TradableLot;
		public System.Int32 PriceTick;
		public System.Int32 NearMonthContract;
		public System.Int32 FarMonthContract;
		public System.Int32 ContractStartDate;
		public System.Int32 ContractEndDate;
		public System.Int32 TenderStartDate;
		public System.Int32 TenderEndDate;
		public System.Int32 DeliveryStartDate;
		public System.Int32 DeliveryEndDate;
		public System.Int32 ExpiryProcessDate;
		/// <summary>
		/// One byte, so RegularBuyMargin begins at offset 195 in the detail record; default packing
		/// would pad it to 196.
		/// </summary>
		public System.Byte MarginIndicator;
		public System.Int32 RegularBuyMargin;
		public System.Int32 RegularSellMargin;
		public System.Int32 SpecialBuyMargin;
		public System.Int32 SpecialSellMargin;
		public System.Int32 TenderBuyMargin;
		public System.Int32 TenderSellMargin;
		public System.Int32 DeliveryBuyMargin;
		public System.Int32 DeliverySellMargin;
		public System.Int32 LimitForAllClient;
		public System.Int32 LimitForOnlyAllClient;
		public System.Int32 LimitForOnlyAllOwn;
		public System.Int32 LimitPerClientAccount;
		public System.Int32 LimitPerOwnAccount;
		public System.Byte Reserved5;
		public System.Byte RecordDeleted;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 27)]
		public System.Byte[] Remarks;
		/// <summary>
		/// Numerator and denominator pairs are kept as separate Int32 values; nothing in this
		/// struct divides them.
		/// </summary>
		public System.Int32 PriceNumerator;
		public System.Int32 PriceDenominator;
		public System.Int32 GeneralNumerator;
		public System.Int32 GeneralDenominator;
		/// <summary>
		/// Two bytes here, whereas the international scrip detail declares its RealTimeProcessFlag
		/// as Int32.
		/// </summary>
		public System.Int16 RealTimeProcessFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
		public System.Byte[] DisplaySymbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 101)]
		public System.Byte[] Description;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
		public System.Byte[] SpreadMonth;
		public System.Int16 TPPrecision;
		public System.Int32 LastUpdateTime;
	}

	// ScripInfo structure of DGCX
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedDGCXScripInfo
	{
		/// <summary>
		/// The header type comes from TickerPlant_Common, and the detail follows it with no gap.
		/// </summary>
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public tagInfoFeedDGCXScripDetail ScripDetail;
	}
}
