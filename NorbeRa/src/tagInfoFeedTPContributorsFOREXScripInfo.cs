/*
 * Pairs the feed header with a scrip-detail record as packed sequential structs, so the marshalled
 * bytes follow the declared widths exactly: the detail is 224 bytes and the full message 258, with
 * the 34-byte header first.
 */
using System;
using System.Runtime.InteropServices;

namespace NorbeRa
{
	[StructLayout(LayoutKind.Sequential,Pack = 1)]
	public struct tagInfoFeedTPContributorsFOREXScripDetail
	{
		public System.Int32 FTCode;
		/// <summary>
		/// Fixed-width byte fields; the marshaller expects each array to hold exactly its SizeConst
		/// elements.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] 
		public System.Byte[] Source;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] 
		public System.Byte[] ExchangeSymbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)] 
		public System.Byte[] CompositeSymbol;
		/// <summary>
		/// An 8-byte integer here, while the touchline record types its PriceMultiplier as Double.
		/// </summary>
		public System.Int64 PriceMultiplier;
		public System.Int32 ConversionMultiplier;
		public System.Int32 ContributorCode;
		public System.Int32 RegionCode;
		public System.Int32 CityCode;
		public System.Int32 LastUpdateTime;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
		public System.Byte[] Description;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] 
		public System.Byte[] SourceShortName; 
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)] 
		public System.Byte[] ShortSymbol; 
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
		public System.Byte[] UniqueSymbol;
	}

	[StructLayout(LayoutKind.Sequential,Pack = 1)]
	public struct tagInfoFeedTPContributorsFOREXScripInfo
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public tagInfoFeedTPContributorsFOREXScripDetail ScripDetail;
	}
}
