/*
 * Describes market statistics for an instrument. A detail record holds identifiers, fixed-size
 * byte fields, an OHLC object and trade figures, and there are wrappers for one record with a
 * header and for a batch of ten. Every constructor allocates its nested objects, so no reference
 * field starts null.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
	public class CTickerPlantMCXSEMarketStatisticsDetail
	{
		public int m_nFTCode;
		public int m_nInstrumentIdentifier;
		public int m_nIdentifierOfTheUnderlying;
		public byte[] m_btMCXSESymbol;
		public int m_nMCXSEContractExpiry;
		public int m_nMCXSEStrikePrice;
		public byte[] m_btMCXSEOptionType;
		public CTickerPlantMCXSEOHLC m_objTickerPlantMCXSEOHLC;
		public int m_nMCXSETotalVolumeTraded;
		public Double m_nMCXSEValue;
		public int m_nMCXSEPreviousCloseRate;
		public int m_nMCXSELifeTimeHighRate;
		public int m_nMCXSELifeTimeLowRate;
		public int m_nMCXSESettlementRate;
		public byte[] m_btMCXSELastUpdatedTime;
		public int m_nMCXSENumberOfTrades;
		public int m_nMCXSEOpenInterest;
		public int m_nMCXSEAverageTradedRate;

		/// <summary>
		/// Byte buffers are fixed at 21, 3 and 26 bytes and start zero-filled; writers must stay
		/// within these lengths.
		/// </summary>
		public CTickerPlantMCXSEMarketStatisticsDetail()
		{
			this.m_btMCXSESymbol = new byte[21];
			this.m_btMCXSEOptionType = new byte[3];
			this.m_btMCXSELastUpdatedTime = new byte[26];
			this.m_objTickerPlantMCXSEOHLC = new CTickerPlantMCXSEOHLC();
		}
	}

	public class CTickerPlantMCXSEMarketStatisticsInfo
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public CTickerPlantMCXSEMarketStatisticsDetail m_objTickerPlantMarketStatisticsDetail;

		public CTickerPlantMCXSEMarketStatisticsInfo()
		{
			this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			this.m_objTickerPlantMarketStatisticsDetail = new CTickerPlantMCXSEMarketStatisticsDetail();
		}
	}

	public class CTickerPlantMCXSEMultiMarketStatisticsInfo
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public int NumberOfRecords;
		public CTickerPlantMCXSEMarketStatisticsDetail[] m_objTickerPlantMarketStatisticsDetail;   //Max number of record =10	

		/// <summary>
		/// The array always has ten filled slots; NumberOfRecords is a separate field, starting at
		/// 0, that the array length does not track.
		/// </summary>
		public CTickerPlantMCXSEMultiMarketStatisticsInfo()
		{
			this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			this.m_objTickerPlantMarketStatisticsDetail = new CTickerPlantMCXSEMarketStatisticsDetail[10];
			for (int i = 0; i < 10; i++)
			{
				this.m_objTickerPlantMarketStatisticsDetail[i] = new CTickerPlantMCXSEMarketStatisticsDetail();
			}
		}
	}
}
