/*
 * Four Int32 rates, 16 bytes, held inline at the touchline record's end.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
	public struct tagInfoFeedIntlFOREXOHLC
	{
		public System.Int32 OpenRate;
		public System.Int32 HighRate;
		public System.Int32 LowRate;
		public System.Int32 CloseRate;
	}
}
