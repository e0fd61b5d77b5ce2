/*
 * Four Int32 prices, 16 bytes, embedded inline by the contributors' touchline record.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
	public struct tagInfoFeedTPContributorsFOREXOHLC
	{
		public System.Int32 OpenPrice;
		public System.Int32 HighPrice;
		public System.Int32 LowPrice;
		public System.Int32 ClosePrice;
	}

}
