using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_PRECIOUSMETAL
{
	/// <summary>
	/// One precious metal master record as the scrip master file holds it; text sizes are the byte
	/// counts the file class copies.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct tagInfoFeedPreciousMetalScripDetail
	{
		public int FTCode;
		public int LastUpdateTime;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
		public byte[] Symbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
		public byte[] ExchangeSymbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
		public byte[] SymbolDescription;
	}

	/// <summary>
	/// Header and one master record: one record of the precious metal scrip master file.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct tagInfoFeedPreciousMetalScripInfo
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public tagInfoFeedPreciousMetalScripDetail ScripDetail;
	}

	/// <summary>
	/// Open, high, low and close of a precious metal touchline as they come off the wire.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedPreciousMetalOHLC
	{
		public int OpenRate;
		public int HighRate;
		public int LowRate;
		public int CloseRate;
	}

	/// <summary>
	/// Precious metal touchline as it comes off the wire, in the order of
	/// CTickerPlantPreciousMetalTouchline; text sizes are those of its constructor.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct tagInfoFeedPreciousMetalTouchline
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public tagInfoFeedPreciousMetalOHLC InfoFeedPreciousMetalOHLC;
		public int FTCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
		public byte[] Symbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
		public byte[] ExchangeSymbol;
		public int ContributorCode;
		public int RegionCode;
		public int CityCode;
		public double PriceMultiplier;
		public int BidRate;
		public int AskRate;
		public int LastTradedRate;
		public int NetChange;
		public int PercentNetChange;
		public int LastTradedTime;
		public byte TickIndicator;
		public int PreviousCloseRate;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
		public byte[] SymbolDescription;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 101)]
		public byte[] SourceName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
		public byte[] ShortSourceName;
	}
}
