using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_AgriWatch
{
	/// <summary>
	/// One AgriWatch scrip (symbol, group, grade and location of a commodity price) as the scrip
	/// master file holds it; text sizes are the byte counts the file class copies.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct tagInfofeedAgriWatchScripDetail
	{
		public int FTCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
		public byte[] Symbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
		public byte[] Group;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
		public byte[] Grade;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
		public byte[] Location;
		public int PriceMultiplier;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
		public byte[] PriceUnit;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
		public byte[] ArrivalUnit;
		public int LastUpdateTime;
		public int CreatiionTime;
		public int UpdateFlag;
	}

	/// <summary>
	/// Header and one scrip: one record of AgriWatchScripMaster.dat.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct tagInfofeedAgriWatchScripInfo
	{
		public tagInfoFeedMsgHeader InfofeedMsgHeader;
		public tagInfofeedAgriWatchScripDetail ScripDetail;
	}

	/// <summary>
	/// The scrip's detail as the terminal uses it; m_nRecordNo is its 1-based record in the file.
	/// </summary>
	public class CTickerPlantAgriWatchScripDetail
	{
		public int m_nFTCode;
		public byte[] m_btSymbol;
		public byte[] m_btGroup;
		public byte[] m_btGrade;
		public byte[] m_btLocation;
		public int m_nPriceMultiplier;
		public byte[] m_btPriceUnit;
		public byte[] m_btArrivalUnit;
		public int m_nLastUpdateTime;
		public int m_nCreatiionTime;
		public int m_nUpdateFlag;
		public int m_nRecordNo;

		public CTickerPlantAgriWatchScripDetail()
		{
			m_btSymbol = new byte[31];
			m_btGroup = new byte[21];
			m_btGrade = new byte[41];
			m_btLocation = new byte[51];
			m_btPriceUnit = new byte[41];
			m_btArrivalUnit = new byte[41];
		}
	}

	/// <summary>
	/// Header and detail of one AgriWatch scrip, both created here so the conversions can fill
	/// them in place.
	/// </summary>
	public class CTickerPlantAgriWatchScripInfo
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public CTickerPlantAgriWatchScripDetail m_objAgriWatchScripDetail;

		public CTickerPlantAgriWatchScripInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_objAgriWatchScripDetail = new CTickerPlantAgriWatchScripDetail();
		}
	}
}
