/*
 * Maps one touchline message: the 34-byte header, symbol identifiers, best buy and sell orders,
 * embedded open-high-low-close prices, last-trade figures and change values, packed with no
 * padding for 201 bytes in all.
 */
using System;
using System.Runtime.InteropServices;

namespace NorbeRa
{
	/// <summary>
	/// Packed with no alignment padding. The symbol arrays total 83 bytes before
	/// the Double.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedTPContributorsFOREXTouchline
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public System.Int32 FTCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
		public System.Byte[] Source;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]   
		public System.Byte[] ExchangeSymbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]   
		public System.Byte[] CompositeSymbol;
		/// <summary>
		/// Starts at byte 121 (34 + 4 + 83), which is not 8-byte aligned; only Pack = 1 keeps it
		/// there.
		/// </summary>
		public System.Double PriceMultiplier;
		public System.Int32 BestBuyOrderPrice;
		public System.Int32 BestBuyOrderQty;
		public System.Int32 BestSellOrderPrice;
		public System.Int32 BestSellOrderQty;
		public tagInfoFeedTPContributorsFOREXOHLC InfoFeedTPContributorsFOREXOHLC;
		public System.Int32 LastTradedPrice;
		public System.Int32 LastTradedQty;
		public System.Int32 TotalTradedQty;
		public System.Int32 LastTradedTime;
		/// <summary>
		/// Eight bytes each, unlike the Int32 price fields around them.
		/// </summary>
		public System.Int64 NetChange;
		public System.Int64 PercentNetChange;
		public System.Int32 PreviousCloseRate;
		public System.Int32 LastUpdateTime;
	}
}
