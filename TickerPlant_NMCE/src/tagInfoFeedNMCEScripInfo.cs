using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NMCE
{
	/// <summary>
	/// One NMCE contract master record as it comes off the wire and as NMCEScripMaster holds it,
	/// in the order of CTickerPlantNMCEScripDetail; text sizes are the byte counts its copies use.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct tagInfoFeedNMCEScripDetail
	{
		public int FTCode;
		public int ProductId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public byte[] ProductType;
		public int AssertId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] ProductCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
		public byte[] SeriesName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
		public byte[] Symbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
		public byte[] SeriesCode;
		public int SeriesId;
		public byte SeriesType;
		public double PriceMultiplier;
		public int DecimalLocator;
		public int MarketLot;
		public int CeilingDepth;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public byte[] OptionType;
		public int StrikePrice;
		public int NearSeriesId;
		public int FarSeriesId;
		public int SeriesStartDate;
		public int SeriesExpiryDate;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] ContractMonth;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
		public byte[] SeriesCodeWithStrikePrice;
		public int LastUpdateTime;
		public int CreationTime;
		public int LastModifiedTime;
	}

	/// <summary>
	/// Header and one contract master record: the unit of the NMCE scrip master file.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct tagInfoFeedNMCEScripInfo
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public tagInfoFeedNMCEScripDetail ScripDetail;
	}
}
