/*
 * Fills this market-watch row from one of three incoming touchline records: an MCXSE equity quote,
 * an MCXSE debt quote or an NSE wholesale debt quote. Each overload copies the message header
 * first, then copies fixed-length byte fields with Buffer.BlockCopy and copies prices, depth and
 * period figures. It builds an ASCII display string into m_btSymbolInfo and sets m_nMsgType to 1.
 * The equity overload also works out valuation ratios, and it works out rolling-window volume,
 * value and average price snapped to the price tick. Each call overwrites only the fields it
 * touches, so fields from an earlier call of another overload stay in the row.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_MCX_SE;
using TickerPlant_NSE;

namespace TickerPlant_UI
{
	public partial class CMarketWatchDataInfo
	{
		/// <summary>
		/// Copies the equity touchline details into the market watch data.
		/// </summary>
		/// <param name="f_objLorvaDexMCXSEEQTouchline">Equity touchline</param>
		public void CopyFrom(CTickerPlantMCXSEEQTouchline f_objLorvaDexMCXSEEQTouchline)
		{
			// The header is copied first, so that the row carries the identity of the message that
			// filled it.
			m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMsgHeader);
			m_nFTCode = f_objLorvaDexMCXSEEQTouchline.m_nFTCode;
            m_nMarketType = f_objLorvaDexMCXSEEQTouchline.m_nMarketType;
			// The series bytes go into both m_btSeries and m_btGroupName, and the symbol bytes go
			// into both the display symbol and m_btSymbol. The fixed counts mean that the source
			// and target arrays must be at least 3 and 13 bytes long, or BlockCopy throws.
			System.Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btSeries, 0, m_btSeries, 0, 3);
			System.Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btSymbol, 0, m_btMCXSEDisplaySymbol, 0, 13);
            System.Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btSeries, 0, m_btGroupName, 0, 3);
			System.Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btSymbol, 0, m_btSymbol, 0, 13);
			m_nHighRate = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
			m_nLowRate = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
			m_nCloseRate = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
			m_nOpenRate = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
			m_nMarketLot = (int)f_objLorvaDexMCXSEEQTouchline.m_nQL;
			// Copies five levels of depth, so both ask arrays and m_objBestBuySell need at least
			// five entries. The asks fill the sell side here, and the next loop fills the buy side
			// from the bids at the same index.
			for (int nLoopCounter = 0; nLoopCounter < 5; nLoopCounter++)
			{
				m_objBestBuySell[nLoopCounter].m_nSellQty = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEBestAsk[nLoopCounter].m_nBestAskVolume;
				m_objBestBuySell[nLoopCounter].m_nSellRate = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEBestAsk[nLoopCounter].m_nBestAskRate;
			}

			for (int nLooper = 0; nLooper < 5; nLooper++)
			{
				m_objBestBuySell[nLooper].m_nBuyQty = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEBestBid[nLooper].m_nBestBidVolume;
				m_objBestBuySell[nLooper].m_nBuyRate = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEBestBid[nLooper].m_nBestBidRate;
			}

			Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btInstrumentName, 0, m_btInstrument, 0, 11);
			Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 31);
			Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btPQU, 0, m_btPriceQuotationUnit, 0, 21);
			m_nLastTradeRate = f_objLorvaDexMCXSEEQTouchline.m_nLTP;
			m_nLastTradedQty = f_objLorvaDexMCXSEEQTouchline.m_nLTQ;
			m_nNoOfTrades = f_objLorvaDexMCXSEEQTouchline.m_nNumberOfTrades;
			if (f_objLorvaDexMCXSEEQTouchline.m_nDecimalLocator != 0)
				m_nPriceMultiplier = 1 / f_objLorvaDexMCXSEEQTouchline.m_nDecimalLocator;
			m_nPreviousCloseRate = f_objLorvaDexMCXSEEQTouchline.m_nPCP;
			m_nTradedVolume = f_objLorvaDexMCXSEEQTouchline.m_nTTQ;
			Week52HighPrice = f_objLorvaDexMCXSEEQTouchline.m_nWeek52HighPrice;
			Week52LowPrice = f_objLorvaDexMCXSEEQTouchline.m_nWeek52LowPrice;
			m_nAverageTradedPrice = f_objLorvaDexMCXSEEQTouchline.m_nATP;
			// The total traded value is divided by 1,000,000 before it is stored as turnover; the
			// previous value is scaled in the same way further down.
			m_nTotalTurnover = f_objLorvaDexMCXSEEQTouchline.m_nValue / 1000000.0;
			string l_strSymbol = "";
			// The trimmed series decides the display form. For a series in the list, the display
			// string is the symbol and the series, for example "ABC EQ". For any other series, the
			// description is added after them.
			string l_strSeries = CCommonFunctions.RemoveTrailingNullChar(m_btSeries).Trim();

			if (l_strSeries == "EQ" || l_strSeries == "BE" || l_strSeries == "DR" || l_strSeries == "MB" || l_strSeries == "IV" || l_strSeries == "BZ")
			{
				l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSEEQTouchline.m_btSymbol) + " " + CCommonFunctions.RemoveTrailingNullChar(this.m_btSeries);
                
			}
			else
			{
				l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSEEQTouchline.m_btSymbol) + " " + CCommonFunctions.RemoveTrailingNullChar(this.m_btSeries) + " " + CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSEEQTouchline.m_btDescription);
			}
			// The string is ASCII-encoded into a new array, so its length follows the text and not
			// a fixed field size.
			m_btSymbolInfo = Encoding.ASCII.GetBytes(l_strSymbol);
			m_nPrevHigh = f_objLorvaDexMCXSEEQTouchline.m_nPrevHigh;
			m_nPrevLow = f_objLorvaDexMCXSEEQTouchline.m_nPrevLow;
			m_nPrevOpen = f_objLorvaDexMCXSEEQTouchline.m_nPrevOpen;
			m_nPrevValue = f_objLorvaDexMCXSEEQTouchline.m_nPrevValue / 1000000.0;
			m_nPrevVolume = f_objLorvaDexMCXSEEQTouchline.m_nPrevVolume;
			m_nPrevATP = f_objLorvaDexMCXSEEQTouchline.m_nPrevATP;
			m_nPreviousToPreviousDayClose = f_objLorvaDexMCXSEEQTouchline.m_nPreviousToPreviousDayClose;
			m_nFacevalue = f_objLorvaDexMCXSEEQTouchline.m_nFaceValue;
			m_nNoOfShares = Convert.ToInt64(f_objLorvaDexMCXSEEQTouchline.m_nNoOfShare);
			Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btCompanyName, 0, m_btCompanyName, 0, 101);
			Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btSectorName, 0, m_btSectorName, 0, 101);
			Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btISIN, 0, m_btISIN, 0, 13);
			m_nWeek52HighMsgTimeStamp = f_objLorvaDexMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp;
			m_nWeek52LowMsgTimeStamp = f_objLorvaDexMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp;
			// Prices arrive scaled by 100 and EPS by 10000. For example, a close of 250000 gives
			// 2500.00 and an EPS of 1250000 gives 125.00, so the P/E is 20.00. These ratios are
			// only written when EPS is positive, so otherwise the earlier values stay.
			if ((f_objLorvaDexMCXSEEQTouchline.m_nEPSTTM != 0) && f_objLorvaDexMCXSEEQTouchline.m_nEPSTTM > 0)
			{
				m_nEPSTTM = System.Math.Round(f_objLorvaDexMCXSEEQTouchline.m_nEPSTTM / 10000.0, 2);
				m_nPERatio = System.Math.Round((f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate / 100.0 / (f_objLorvaDexMCXSEEQTouchline.m_nEPSTTM / 10000.0)), 2);
			}
			// Net sales are scaled by 10000 and then multiplied by 10,000,000 in the divisor, and
			// this branch only runs when they are nonzero, so the divisor is nonzero. The P/S
			// ratio also needs a nonzero share count.
			if (f_objLorvaDexMCXSEEQTouchline.m_nNetSalesTTM != 0.0)
			{
				m_nNetSalesTTM = System.Math.Round(f_objLorvaDexMCXSEEQTouchline.m_nNetSalesTTM / 10000.0, 2);
				if (m_nNoOfShares != 0)
					m_nPSRatio = System.Math.Round((f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate / 100.0 * f_objLorvaDexMCXSEEQTouchline.m_nNoOfShare / (f_objLorvaDexMCXSEEQTouchline.m_nNetSalesTTM / 10000.0 * 10000000.0)), 2);
			}
			if (f_objLorvaDexMCXSEEQTouchline.m_nBookValue != 0)
			{
				m_nBookValue = System.Math.Round(f_objLorvaDexMCXSEEQTouchline.m_nBookValue / 10000.0, 2);
				m_nPriceBook = System.Math.Round((f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate / 100.0 / (f_objLorvaDexMCXSEEQTouchline.m_nBookValue / 10000.0)), 2);
			}
			// Market cap is the close divided by 100, times the shares, divided by 1,000,000. For
			// example, a close of 250000 and 2,000,000 shares give 2500 × 2,000,000 / 1e6 =
			// 5000.00.
			if (f_objLorvaDexMCXSEEQTouchline.m_nNoOfShare != 0.0)
			{
				m_nMarketCap = System.Math.Round((f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate / 100.0 * f_objLorvaDexMCXSEEQTouchline.m_nNoOfShare / 1000000.0), 2);
			}
			m_nMsgType = 1;

			double l_dLast30MinValue = 0.0;
			double l_dLastOneHourValue = 0.0;
			double l_dLast30MinVolume = 0.0;
			double l_dLastOneHourVolume = 0.0;
			// Walks the first m_nNoOfRecords indicator entries, so the indicator array must hold
			// at least that many. Zero values are skipped. Types 1 and 4 give the volume over the
			// window as the total traded quantity minus the stored value, and types 2 and 5 give
			// the value over the window as (TTQ × ATP − stored value) / 100. Any other type is
			// ignored.
			for (int nIndex = 0; nIndex < f_objLorvaDexMCXSEEQTouchline.m_nNoOfRecords; nIndex++)
			{
				if (f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorValues != 0.0)
				{
					// A value of -1 is rewritten to 0 in the incoming record itself, so that
					// window's volume becomes the whole day's TTQ.
					if (f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorValues == -1.0)
						f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorValues = 0.0;

					switch (f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorType)
					{
						case 1:
							l_dLast30MinVolume = f_objLorvaDexMCXSEEQTouchline.m_nTTQ - f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorValues;
							// The row's window volume is only updated when the difference is
							// positive, so a zero or negative result leaves the previous figure in
							// place.
							if (l_dLast30MinVolume > 0.0)
								m_nLast30MinVol = l_dLast30MinVolume;
							break;
						case 2:
							l_dLast30MinValue = (Convert.ToDouble(f_objLorvaDexMCXSEEQTouchline.m_nTTQ) * Convert.ToDouble(f_objLorvaDexMCXSEEQTouchline.m_nATP) - f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorValues) / 100.0;
							break;
						case 4:
							l_dLastOneHourVolume = f_objLorvaDexMCXSEEQTouchline.m_nTTQ - f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorValues;
							if (l_dLastOneHourVolume > 0.0)
								m_nLastOneHourVol = l_dLastOneHourVolume;
							break;
						case 5:
							l_dLastOneHourValue = (Convert.ToDouble(f_objLorvaDexMCXSEEQTouchline.m_nTTQ) * Convert.ToDouble(f_objLorvaDexMCXSEEQTouchline.m_nATP) - f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorValues) / 100.0;
							break;
					}
				}
			}

			int l_nPriceTick = f_objLorvaDexMCXSEEQTouchline.m_nPriceTick;
			// The window ATP is the value divided by the volume stored in case 1. That volume is
			// nonzero here because l_dLast30MinVolume is only positive when case 1 has stored it.
			if (l_dLast30MinVolume > 0.0 && l_dLast30MinValue > 0.0)
			{
				m_nLast30MinATP = l_dLast30MinValue / m_nLast30MinVol;
				// Formatting with "0.00" and parsing back rounds the ATP to two decimals before it
				// is snapped.
				string l_strLast30MinATP = m_nLast30MinATP.ToString("0.00");
				double l_dLast30MinATP = Convert.ToDouble(l_strLast30MinATP);
				// A tick of 0 or 1 skips the snapping. Otherwise the fractional part, counted in
				// hundredths, is rounded to the nearest multiple of the tick. For example, 123.47
				// with a tick of 5 gives 47 / 5 = 9.4, which rounds to 9, so 9 × 5 / 100 = 0.45
				// and the result is 123.45.
				if (l_dLast30MinATP != 0.0 && l_nPriceTick != 0 && l_nPriceTick != 1)
				{
					// Convert.ToInt32 rounds to the nearest whole number rather than truncating.
					// For 123.67 the whole part is 124 and the fraction is −33, which snaps to −35
					// and gives 123.65, so the result is still correct.
					int l_nWholePart = Convert.ToInt32(l_dLast30MinATP);
					l_dLast30MinATP = (l_dLast30MinATP - l_nWholePart) * 100.0;
					l_dLast30MinATP /= l_nPriceTick;
					l_dLast30MinATP = System.Math.Round(l_dLast30MinATP);
					l_dLast30MinATP = l_dLast30MinATP * l_nPriceTick / 100.0;
					l_dLast30MinATP = l_nWholePart + l_dLast30MinATP;
					m_nLast30MinATP = l_dLast30MinATP;
				}
			}
			// Same steps as the 30-minute block, using the one-hour value and the volume stored by
			// case 4.
			if (l_dLastOneHourVolume > 0.0 && l_dLastOneHourValue > 0.0)
			{
				m_nLastOneHourATP = l_dLastOneHourValue / m_nLastOneHourVol;
				string l_strLastOneHourATP = m_nLastOneHourATP.ToString("0.00");
				double l_dLastOneHourATP = Convert.ToDouble(l_strLastOneHourATP);
				if (l_dLastOneHourATP != 0.0 && l_nPriceTick != 0 && l_nPriceTick != 1)
				{
					int l_nWholePart = Convert.ToInt32(l_dLastOneHourATP);
					l_dLastOneHourATP = (l_dLastOneHourATP - l_nWholePart) * 100.0;
					l_dLastOneHourATP /= l_nPriceTick;
					l_dLastOneHourATP = System.Math.Round(l_dLastOneHourATP);
					l_dLastOneHourATP = l_dLastOneHourATP * l_nPriceTick / 100.0;
					l_dLastOneHourATP = l_nWholePart + l_dLastOneHourATP;
					m_nLastOneHourATP = l_dLastOneHourATP;
				}
			}
		}

		/// <summary>
		/// Copies the debt touchline details into the market watch data.
		/// </summary>
		/// <param name="f_objLorvaDexMCXSEDEBTTouchline">Debt touchline</param>
		public void CopyFrom(CTickerPlantMCXSEDEBTTouchline f_objLorvaDexMCXSEDEBTTouchline)
		{
			// Any exception during the copy is passed on to the caller, and the row can end up partly updated.
			try
			{
				m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSEDEBTTouchline.m_objTickerPlantMsgHeader);
				m_nFTCode = f_objLorvaDexMCXSEDEBTTouchline.m_nFTCode;
				// Fills the same identity fields as the equity overload, with the same fixed byte
				// counts.
				System.Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btSeries, 0, m_btSeries, 0, 3);
				System.Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btSymbol, 0, m_btMCXSEDisplaySymbol, 0, 13);
				System.Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btSeries, 0, m_btGroupName, 0, 3);
				System.Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btSymbol, 0, m_btSymbol, 0, 13);
				m_nHighRate = f_objLorvaDexMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nHighPrice;
				m_nLowRate = f_objLorvaDexMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nLowPrice;
				m_nCloseRate = f_objLorvaDexMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nClosePrice;
				m_nOpenRate = f_objLorvaDexMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nOpenPrice;
				m_nMarketLot = (int)f_objLorvaDexMCXSEDEBTTouchline.m_nQL;
				// The debt record also carries a maturity date, and each depth level carries a
				// yield as well as a quantity and a price.
				m_nMaturityDate = f_objLorvaDexMCXSEDEBTTouchline.m_nMaturityDate;
				// Copies five sell levels and then five buy levels, so both debt depth arrays need
				// at least five entries.
				for (int nLoopCounter = 0; nLoopCounter < 5; nLoopCounter++)
				{
					m_objBestBuySell[nLoopCounter].m_nSellQty = f_objLorvaDexMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTSell[nLoopCounter].m_nSellQty;
					m_objBestBuySell[nLoopCounter].m_nSellRate = f_objLorvaDexMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTSell[nLoopCounter].m_nSellPrice;
					m_objBestBuySell[nLoopCounter].m_nSellYield = f_objLorvaDexMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTSell[nLoopCounter].m_nSellYield;
				}

				for (int nLooper = 0; nLooper < 5; nLooper++)
				{
					m_objBestBuySell[nLooper].m_nBuyQty = f_objLorvaDexMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTBuy[nLooper].m_nBuyQty;
					m_objBestBuySell[nLooper].m_nBuyRate = f_objLorvaDexMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTBuy[nLooper].m_nBuyPrice;
					m_objBestBuySell[nLooper].m_nBuyYield = f_objLorvaDexMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTBuy[nLooper].m_nBuyYield;
				}

				Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btInstrumentName, 0, m_btInstrument, 0, 11);
				Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 31);
				Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btPQU, 0, m_btPriceQuotationUnit, 0, 21);
				m_nLastTradeRate = f_objLorvaDexMCXSEDEBTTouchline.m_nLTP;
				m_nLastTradedQty = f_objLorvaDexMCXSEDEBTTouchline.m_nLTQ;
				m_nPreviousCloseRate = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevClosePrice;
				m_nNoOfTrades = f_objLorvaDexMCXSEDEBTTouchline.m_nNumberOfTrades;
				// The price multiplier is only replaced when the decimal locator is nonzero, which
				// avoids a division by zero. A zero locator keeps the earlier multiplier.
				if (f_objLorvaDexMCXSEDEBTTouchline.m_nDecimalLocator != 0)
					m_nPriceMultiplier = 1 / f_objLorvaDexMCXSEDEBTTouchline.m_nDecimalLocator;
				// From here on, the previous-day figures and the week, month, 52-week and lifetime
				// figures are copied both as prices and as yields.
				PrevLTP = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevLTP;
				PrevLTY = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevLTY;
				m_nPreviousCloseRate = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevClosePrice;
				m_nPreviousOpenRate = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevOpenPrice;
				m_nPreviousHighRate = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevHighPrice;
				m_nPreviousLowRate = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevLowPrice;
				m_nPreviousCloseYield = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevCloseYield;
				m_nPreviousOpenYield = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevOpenYield;
				m_nPreviousHighYield = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevHighYield;
				m_nPreviousLowYield = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevLowYield;
				m_nTradedVolume = f_objLorvaDexMCXSEDEBTTouchline.m_nTTQ;
				Week52HighPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nWeek52HighPrice;
				Week52LowPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nWeek52LowPrice;
				Week52HighYield = f_objLorvaDexMCXSEDEBTTouchline.m_nWeek52HighYield;
				Week52LowYield = f_objLorvaDexMCXSEDEBTTouchline.m_nWeek52LowYield;
				LifeTimeHighPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nLifeTimeHighPrice;
				LifeTimeLowPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nLifeTimeLowPrice;
				LifeTimeHighYield = f_objLorvaDexMCXSEDEBTTouchline.m_nLifeTimeHighYield;
				LifeTimeLowYield = f_objLorvaDexMCXSEDEBTTouchline.m_nLifeTimeLowYield;
				MonthHighPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nMonthHighPrice;
				MonthLowPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nMonthLowPrice;
				MonthHighYield = f_objLorvaDexMCXSEDEBTTouchline.m_nMonthHighYield;
				MonthLowYield = f_objLorvaDexMCXSEDEBTTouchline.m_nMonthLowYield;
				WeekHighPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nWeekHighPrice;
				WeekLowPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nWeekLowPrice;
				WeekHighYield = f_objLorvaDexMCXSEDEBTTouchline.m_nWeekHighYield;
				WeekLowYield = f_objLorvaDexMCXSEDEBTTouchline.m_nWeekLowYield;
				WeekClosePrice = f_objLorvaDexMCXSEDEBTTouchline.m_nWeekClosePrice;
				WeekCloseYield = f_objLorvaDexMCXSEDEBTTouchline.m_nWeekCloseYield;
				m_nAverageTradedPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nATP;
				m_nAverageTradedYield = f_objLorvaDexMCXSEDEBTTouchline.m_nATY;
				// Turnover is divided by 1,000,000, the same scaling as the equity overload.
				m_nTotalTurnover = f_objLorvaDexMCXSEDEBTTouchline.m_nValue / 1000000.0;
				string l_strSymbol = "";
				// For debt, the display string starts with the description and then the series,
				// and no series check is made.
				l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSEDEBTTouchline.m_btDescription) + " " + CCommonFunctions.RemoveTrailingNullChar(this.m_btSeries);
				m_btSymbolInfo = Encoding.ASCII.GetBytes(l_strSymbol);
				m_nPrevHigh = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevHighPrice;
				m_nPrevLow = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevLowPrice;
				m_nPrevOpen = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevOpenPrice;
				m_nMsgType = 1;
				// The ISIN is copied last, as 13 bytes.
				Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btISIN, 0, m_btISIN, 0, 13);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Copies the wholesale debt market touchline details into the market watch data.
		/// </summary>
		/// <param name="f_objLorvaDexNSEWDMTouchline">Wholesale debt market touchline</param>
		public void CopyFrom(CTickerPlantNSEWDMTouchline f_objLorvaDexNSEWDMTouchline)
		{
			// The wholesale debt record uses wider fixed fields than the MCXSE records: 26 bytes
			// for the symbol and 27 bytes for the ISIN. It also adds a trade type, a repo term and
			// the settlement days.
			m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEWDMTouchline.m_objTickerPlantMsgHeader);
			m_nFTCode = f_objLorvaDexNSEWDMTouchline.m_nFTCode;
			m_nSettlementDays = f_objLorvaDexNSEWDMTouchline.m_nSettlementDays;
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btTradeType, 0, m_btTradeType, 0, 3);
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btSymbol, 0, m_btSymbol, 0, 26);
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btRepoTerm, 0, m_btRepoTerm, 0, 4);
			// The security status is taken as a whole value, not copied byte by byte.
			m_btSecurityStatus = f_objLorvaDexNSEWDMTouchline.m_btSecurityStatus;
			m_nHighRate = f_objLorvaDexNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nHighPrice;
			m_nLowRate = f_objLorvaDexNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nLowPrice;
			m_nCloseRate = f_objLorvaDexNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nClosePrice;
			m_nOpenRate = f_objLorvaDexNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nOpenPrice;
			m_nLastTradeRate = f_objLorvaDexNSEWDMTouchline.m_nLastTradedPrice;
			m_nPreviousCloseRate = f_objLorvaDexNSEWDMTouchline.m_nPreviousClosePrice;
			// Both the traded volume here and the turnover further down come from the total traded
			// value. Unlike the MCXSE overloads, the turnover is not divided by 1,000,000.
			m_nTradedVolume = f_objLorvaDexNSEWDMTouchline.m_nTotalTradedValue;
			m_nMsgType = 1;
			// The price multiplier comes straight from the record instead of from a decimal
			// locator.
			m_nPriceMultiplier = f_objLorvaDexNSEWDMTouchline.m_nPriceMultiplier;
			m_nMaturityDate = f_objLorvaDexNSEWDMTouchline.m_nMaturityDate;
			// Issue name, description, credit ratings, coupon frequency and company name use fixed
			// lengths of 7, 51, 51, 13 and 51 bytes, so the target arrays must be at least that
			// long.
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btIssueName, 0, m_btIssueName, 0, 7);
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btIssueDescription, 0, m_btIssueDescription, 0, 51);
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btTradeType, 0, m_btTradeType, 0, 3);
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btSymbol, 0, m_btSymbol, 0, 26);
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btRepoTerm, 0, m_btRepoTerm, 0, 4);
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btISIN, 0, m_btISIN, 0, 27);
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btCreditRatings, 0, m_btCreditRatings, 0, 51);
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btCouponFrequency, 0, m_btCouponFrequency, 0, 13);
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btCompanyName, 0, m_btCompanyName, 0, 51);
			m_nTotalTurnover = f_objLorvaDexNSEWDMTouchline.m_nTotalTradedValue;
			m_nFacevalue = f_objLorvaDexNSEWDMTouchline.m_nFaceValue;
			m_nIssueDate = f_objLorvaDexNSEWDMTouchline.m_nIssueDate;
			m_nLastIPDate = f_objLorvaDexNSEWDMTouchline.m_nLastIPDate;
			m_nNextIPDate = f_objLorvaDexNSEWDMTouchline.m_nNextIPDate;
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btISIN, 0, m_btISIN, 0, 27);
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btCreditRatings, 0, m_btCreditRatings, 0, 51);
			Buffer.BlockCopy(f_objLorvaDexNSEWDMTouchline.m_btCouponFrequency, 0, m_btCouponFrequency, 0, 13);
			string l_strSymbol = "";
			// The display string is only the issue description, with trailing nulls removed.
			l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEWDMTouchline.m_btIssueDescription);
			m_btSymbolInfo = Encoding.ASCII.GetBytes(l_strSymbol);
			// The previous-day, week, month, 52-week and lifetime price figures are copied as they
			// arrive. Previous value and previous volume both take the previous total trade value.
			m_nPrevLTP = f_objLorvaDexNSEWDMTouchline.m_nPrevLTP;
			m_nPrevOpen = f_objLorvaDexNSEWDMTouchline.m_nPrevOpenPrice;
			m_nPrevHigh = f_objLorvaDexNSEWDMTouchline.m_nPrevHighPrice;
			m_nPrevLow = f_objLorvaDexNSEWDMTouchline.m_nPrevLowPrice;
			m_nPrevValue = f_objLorvaDexNSEWDMTouchline.m_nPrevTotalTradeValue;
			m_nPreviousToPreviousDayClose = f_objLorvaDexNSEWDMTouchline.m_nPreviousToPreviousDayClose;
			m_nWeekTotalTradeValue = f_objLorvaDexNSEWDMTouchline.m_nWeekTotalTradeValue;
			m_nWeekClosePrice = f_objLorvaDexNSEWDMTouchline.m_nWeekClosePrice;
			m_nWeekHighPrice = f_objLorvaDexNSEWDMTouchline.m_nWeekHighPrice;
			m_nWeekLowPrice = f_objLorvaDexNSEWDMTouchline.m_nWeekLowPrice;
			m_nMonthHighPrice = f_objLorvaDexNSEWDMTouchline.m_nMonthHighPrice;
			m_nMonthLowPrice = f_objLorvaDexNSEWDMTouchline.m_nMonthLowPrice;
			Week52HighPrice = f_objLorvaDexNSEWDMTouchline.m_nWeek52HighPrice;
			Week52LowPrice = f_objLorvaDexNSEWDMTouchline.m_nWeek52LowPrice;
			m_nLifeTimeHighPrice = f_objLorvaDexNSEWDMTouchline.m_nLifeTimeHighPrice;
			m_nLifeTimeLowPrice = f_objLorvaDexNSEWDMTouchline.m_nLifeTimeLowPrice;
			m_nPrevVolume = f_objLorvaDexNSEWDMTouchline.m_nPrevTotalTradeValue;
		}
	}
}
