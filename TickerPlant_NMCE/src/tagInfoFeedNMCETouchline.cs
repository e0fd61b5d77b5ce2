using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NMCE
{
	/// <summary>
	/// Open, high, low and close of an NMCE touchline as they come off the wire.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedNMCEOHLC
	{
		public int OpenRate;
		public int HighRate;
		public int LowRate;
		public int CloseRate;
	}

	/// <summary>
	/// NMCE touchline record (futures and spot) as it comes off the wire, laid out after the header
	/// in the order of CTickerPlantNMCETouchline; array sizes are the byte counts the converters copy.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct tagInfoFeedNMCETouchline
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public int FTCode;
		public int InstrumentIdentifier;
		public int IdentifierOfTheUnderlying;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
		public byte[] Symbol;
		public int ContractExpiry;
		public int StrikePrice;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public byte[] OptionType;
		public byte MarketType;
		public int BuyQty;
		public int BuyPrice;
		public int SellQty;
		public int SellPrice;
		public int LastTradedPrice;
		public int LastTradedQty;
		public int TotalQtyTraded;
		public tagInfoFeedNMCEOHLC InfoFeedNMCEOHLC;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
		public byte[] PriceQuotationUnit;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
		public byte[] TradingUnit;
		public double TotalTradedValue;
		public int OpenInterest;
		public int PreviousDayOpenInterest;
		public int LifeTimeHighPrice;
		public int LifeTimeLowPrice;
		public int MultipleFactor;
		public int PreviousClosePrice;
	}
}
