/*
 * Holds historical price statistics for one symbol after the feed header: previous-day, weekly,
 * monthly, 52-week and lifetime figures, with prices and quantities as Int32 and trade values as
 * Double. Without a StructLayout attribute it takes the C# default sequential layout with default
 * packing, so marshalling may pad before the Double fields, unlike the Pack = 1 contributors
 * version.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
	public struct tagInfoFeedIntlFOREXAdditionalInfo
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public System.Int32 FTCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] 
		public System.Byte[] Symbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] 
		public System.Byte[] ExchangeSymbol;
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
