/*
 * Declares byte-exact layouts for CCIL REPO feed messages so they can be marshalled between
 * managed structs and raw buffers. Every struct is sequential with Pack = 1, so fields sit back to
 * back with no padding and field order is byte order. Most messages begin with the shared
 * tagInfoFeedMsgHeader, and the scrip detail and OHLC structs are embedded inline in larger
 * messages.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_CCIL
{

	/// <summary>
	/// With Pack = 1 this struct is 9 bytes: the 4-byte Int32 followed directly by the 5 symbol
	/// bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILREPOProfileReq
	{
		public Int32 FTCode ;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
		public byte[] CCILSymbol ;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILREPOCntrlBCastReqMsg
	{
		public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader ;
		public short MessageTag ;
		public Int32 NoOfRecords ;
		/// <summary>
		/// The array is always marshalled as 50 entries (450 bytes) whatever NoOfRecords holds, so
		/// the message size stays fixed.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
		public tagInfoFeedCCILREPOProfileReq[] CCILREPOProfileReq;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILREPOScripMasterDownloadReq
	{
		public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader ;
		public Int32 LastUpdateTime ;
	}
	/// <summary>
	/// Packed size is 4 + 5 + 8 + 4 + 4 = 25 bytes, so PriceMultiplier lands at offset 9 rather
	/// than an aligned offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILREPOScripDetail
	{
		public Int32 FTCode ;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
		public Byte[] CCILSymbol ;
		public double PriceMultiplier ;   
		public Int32 LastUpdateTime ;		
		public Int32 CreationTime ;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILREPOMultiScripInfo
	{
		public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader ;
		public Int32 NumberOfRecords ;
		/// <summary>
		/// Ten inline 25-byte details, 250 bytes in all, follow the record count.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.Struct)]
		public tagInfoFeedCCILREPOScripDetail[] ScripDetail ;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILREPOScripInfo
	{
		public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader ;
		public tagInfoFeedCCILREPOScripDetail ScripDetail ;	
	}//Scripinfo Struct

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILREPOOHLC
	{
		public double OpenYieldRate ;
		public double HighYieldRate ;
		public double LowYieldRate ;
		public double CloseYieldRatep ;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILREPOTouchline
	{
		public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader ;
		public int FTCode ;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
		public Byte[] CCILSymbol ;
		public double PriceMultiplier ;
		/// <summary>
		/// The four OHLC doubles are laid inline here, 32 bytes, between PriceMultiplier and
		/// LastYieldRate.
		/// </summary>
		public tagInfoFeedCCILREPOOHLC InfoFeedCCILREPOOHLC ;
		public double LastYieldRate;
		public double WeightAverageYieldRate;//VWA Rate
		public double PreviousDayWeightAverageYieldRate;
		public double NetChange;
		public double LandingImpactCost;
		public double BorrowingImpactCost;
		public double Volume;
		public double PreviousDayVolume;
		public double PreviousDayCloseYieldRate;
		public int  LastTradeTimeStamp;
	}// touchline Struct
}
