using System;
using System.Runtime.InteropServices;

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Call money wire records. They follow the REPO records of CCILREPOStruct.cs field for field:
	/// a 5-byte CCIL symbol (INFOFEED_CCIL_CALL_SYMBOL_LEN plus one), Pack = 1 and no padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILCALLProfileReq
	{
		public Int32 FTCode ;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
		public byte[] CCILSymbol ;
	}

	/// <summary>
	/// NoOfRecords tells how many of the 50 fixed slots carry data; the array is always sent at
	/// full length.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILCALLCntrlBCastReqMsg
	{
		public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader ;
		public short MessageTag ;
		public Int32 NoOfRecords ;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
		public tagInfoFeedCCILCALLProfileReq[] CCILCALLProfileReq;
	}

	/// <summary>
	/// 4 + 5 + 8 + 4 + 4 = 25 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILCALLScripDetail
	{
		public Int32 FTCode ;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
		public Byte[] CCILSymbol ;
		public double PriceMultiplier ;
		public Int32 LastUpdateTime ;
		public Int32 CreationTime ;
	}

	/// <summary>
	/// One record of the call scrip master file: the header, then the 25-byte detail.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILCALLScripInfo
	{
		public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader ;
		public tagInfoFeedCCILCALLScripDetail ScripDetail ;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILCALLOHLC
	{
		public double OpenYieldRate ;
		public double HighYieldRate ;
		public double LowYieldRate ;
		public double CloseYieldRate ;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedCCILCALLTouchline
	{
		public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader ;
		public int FTCode ;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
		public Byte[] CCILSymbol ;
		public double PriceMultiplier ;
		public tagInfoFeedCCILCALLOHLC InfoFeedCCILCALLOHLC ;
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
	}
}
