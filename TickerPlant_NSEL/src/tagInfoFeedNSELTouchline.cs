using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSEL
{
	/// <summary>
	/// Open, high, low and close of an NSEL touchline as they come off the wire.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedNSELOHLC
	{
		public int OpenRate;
		public int HighRate;
		public int LowRate;
		public int CloseRate;
	}

	/// <summary>
	/// One bid level (volume, rate) of an NSEL touchline.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedNSELBestBid
	{
		public int BidVolume;
		public int BidRate;
	}

	/// <summary>
	/// One ask level (volume, rate) of an NSEL touchline.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedNSELBestAsk
	{
		public int AskVolume;
		public int AskRate;
	}

	/// <summary>
	/// NSEL touchline record as it comes off the wire, in the order of CTickerPlantNSELTouchline;
	/// text sizes and the five bid/ask levels are those of its constructor.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct tagInfoFeedNSELTouchline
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
		public int LastTradedRate;
		public int LastTradedVolume;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
		public byte[] LastTradedTime;
		public int AverageTradedRate;
		public int TotalVolumeTraded;
		public int OpenInterest;
		public tagInfoFeedNSELOHLC InfoFeedNSELOHLC;
		public int Value;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
		public byte[] RateUnit;
		public int QuotationSize;
		public int PreviousCloseRate;
		public int TotalBidQty;
		public int TotalAskQty;
		public int NumberOfTrades;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public tagInfoFeedNSELBestBid[] InfoFeedNSELBestBid;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public tagInfoFeedNSELBestAsk[] InfoFeedNSELBestAsk;
	}
}
