/*
 * Holds historical price statistics for one composite symbol after the feed header, with Pack = 1
 * so the 41-byte symbol leaves PriceMultiplier unaligned at byte 45 past the header. The body
 * after the header is 145 bytes. Its fields mirror the international additional-info struct except
 * for the single CompositeSymbol in place of two 21-byte symbols and the explicit packing.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedTPContributorsFOREXAdditionalInfo
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public System.Int32 FTCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)] 
		public System.Byte[] CompositeSymbol;
		public System.Double PriceMultiplier;
		public System.Int32 PrevLTP;
		public System.Int32 PrevOpenPrice;
		public System.Int32 PrevHighPrice;
		public System.Int32 PrevLowPrice;
		public System.Int32 PrevClosePrice;
		public System.Int32 PrevNoOfTrades;
		public System.Int32 PrevTotalTradedQty;
		public System.Double PrevTotalTradeValue;
		public System.Int32 WeekTotalTradedQty;
		public System.Double WeekTotalTradeValue;
		public System.Int32 WeekClosePrice;
		public System.Int32 WeekHighPrice;
		public System.Int32 WeekLowPrice;
		public System.Int32 MonthHighPrice;
		public System.Int32 MonthLowPrice;
		public System.Int32 Week52HighPrice;
		public System.Int32 Week52LowPrice;
		public System.Int32 LifeTimeHighPrice;
		public System.Int32 LifeTimeLowPrice;
		public System.Int32 Week52HighMsgTimeStamp;
		public System.Int32 Week52LowMsgTimeStamp;
	}
}
