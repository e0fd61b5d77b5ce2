/*
 * Holds one contract's market picture as public fields: identity codes with fixed-size name
 * arrays, trade counts and volumes, week, month, 52-week and lifetime price ranges, circuit
 * limits, five levels of best buy and sell, and previous-session and week figures. Scalar fields
 * start at zero, and only the constructor's allocations give the reference fields values.
 */
namespace TickerPlant_BSEINX
{
	public class CTickerPlantBSEINXMarketPictureDetail
	{
		public int m_nContractTokenNo;
		public int m_nAssetCode;
		public byte[] m_btAssetSymbol;
		public int m_nFTCode;
		public byte[] m_btInstrumentName;
		public byte[] m_btOptionType;
		public int m_nStrikePrice;
		public int m_nExpiaryDate;

		public CTickerPlantBSEINXOHLC m_objTickerPlantBSEINXOHLC;
		public int m_nNoOfTrades;
		public int m_nTradedVolume;
		public int m_nTradedValue;
		public int m_nLastTradeQty;
		public int m_nLastTradeRate;
		public int m_nTotalBuyQty;
		public int m_nTotalSellQty;
		public byte m_btTradeValueFlag;

		public int m_nWeek52HighPrice;
		public int m_nWeek52LowPrice;
		public int m_nMonthHighPrice;
		public int m_nMonthLowPrice;
		public int m_nWeekHighPrice;
		public int m_nWeekLowPrice;
		public int m_nLifeTimeHighPrice;
		public int m_nLifeTimeLowPrice;
		public byte m_btTrend;

		public int m_nLowerCircuitLimit;
		public int m_nUpperCircuitLimit;
		public int m_nWeightedAverage;
		public CTickerPlantBSEINXBestBuySell[] m_objTickerPlantBSEINXBestBuySell;
		public int m_nPreviousCloseRate;
		public int m_nBSETimestamp;
		public short m_nMillisecond;

		public int m_nSeqNo;
		public short m_nMarketType;
		public short m_nSessionNumber;
		public int m_nLTPTimestamp;
		public short m_nNoOfPricePoint;
		public byte m_nSixLakhFlag;
		public int m_nPriceMultiplier;

		public int m_nPrevATP;
		public int m_nPrevHighPrice;
		public int m_nPrevLowPrice;
		public int m_nPrevLTP;
		public int m_nPrevNoofTrades;
		public int m_nPrevOpenInterest;
		public int m_nPrevOpenPrice;
		public int m_nPrevSettlementPrice;
		public int m_nPrevTotalTradedQty;
		public double m_nPrevTotalTradedValue;
		public int m_nPrevWAP;
		public int m_nWeekClosePrice;
		public int m_nWeekTotalTradedQty;
		public double m_nWeekTotalTradedValue;
		public int m_nContractType;
		public int m_nMarketLot;

		public CTickerPlantBSEINXMarketPictureDetail()
		{
			m_objTickerPlantBSEINXOHLC = new CTickerPlantBSEINXOHLC();
			// There are always five depth levels, each allocated up front, so indexes 0 to 4 can
			// be written without null checks and any other index throws.
			m_objTickerPlantBSEINXBestBuySell = new CTickerPlantBSEINXBestBuySell[5];
			for (int nIndex = 0; nIndex < 5; nIndex++)
			{
				m_objTickerPlantBSEINXBestBuySell[nIndex] = new CTickerPlantBSEINXBestBuySell();
			}
			// Sizes 13, 3 and 7 match the byte counts ConvertStructToClass copies for symbol,
			// option type and instrument name in the open-interest record.
			m_btAssetSymbol = new byte[13];
			m_btOptionType = new byte[3];
			m_btInstrumentName = new byte[7];
		}
	}
}
