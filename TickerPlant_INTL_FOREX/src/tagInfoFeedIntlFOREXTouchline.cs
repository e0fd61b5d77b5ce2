/*
 * Carries one rate update after the feed header: symbols, contributor location codes, a price
 * multiplier, bid, ask, change and last-trade values, then embedded OHLC rates, with default
 * packing since no StructLayout attribute is given.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
	public struct tagInfoFeedIntlFOREXTouchline
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public System.Int32 FTCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] 
		public System.Byte[] Symbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] 
		public System.Byte[] ExchangeSymbol;
		public System.Int32 ContributorCode;
		public System.Int32 RegionCode;
		public System.Int32 CityCode;
		/// <summary>
		/// Under default packing the marshaller may pad before this Double to align it.
		/// </summary>
		public System.Double PriceMultiplier;
		public System.Int32 BidRate;
		public System.Int32 AskRate;
		public System.Int32 PercentNetChange;
		public System.Int32 NetChange;
		public System.Int32 LastTradedRate;
		public System.Int32 LastTradedTime;
		public System.Int32 PreviousCloseRate;
		public tagInfoFeedIntlFOREXOHLC InfoFeedIntlFOREXOHLC;
	}
}
