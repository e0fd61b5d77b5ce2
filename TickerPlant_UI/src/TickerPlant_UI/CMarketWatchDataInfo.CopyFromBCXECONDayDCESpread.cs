/*
 * Fills one market-watch row from each of the feed record types: exchange market pictures,
 * open-interest updates, economic-calendar touchlines (global and Indian), exchange touchlines and
 * spread tickers. Every overload first copies the message header, then copies prices, quantities
 * and fixed-length byte fields into this object's state and builds a readable label in
 * m_btSymbolInfo. Every overload also sets m_nMsgType to 1. Any field an overload does not write
 * keeps its previous value. Byte arrays filled with Buffer.BlockCopy must already exist here and
 * be at least as long as the byte count copied, or the copy throws.
 */
using System;
using System.Text;

using System.Web;

using System.Data;
using TickerPlant_Common;

namespace TickerPlant_UI
{
	/// <summary>
	   /// This class will called when there will be new record.
	   /// CopyFrom will be called whereever new record will be added in the MarketWatch
	   /// </summary>
	public partial class CMarketWatchDataInfo
	{
		/// <summary>
		/// Loads a full market picture: header, rate and quantity fields, five best bid/ask levels,
		/// weekly and previous-session statistics, and a text label of the form "SYMBOL EXPIRY
		/// [STRIKE TYPE]".
		/// </summary>
		public void CopyFrom(TickerPlant_USE.CTickerPlantBCXFAOMarketPictureInfo f_objLorvaDexBCXFAOMarketPictureInfo)
		{
			this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader);

			this.m_nFTCode = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nFTCode;

			// Copies exactly 3 bytes, so both the source and destination option-type arrays need
			// at least 3 elements.
			Buffer.BlockCopy(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btOptionType, 0, this.m_btOptionType, 0, 3);
			this.m_nHighRate = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nHighRate;
			this.m_nLowRate = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nLowRate;
			this.m_nCloseRate = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nCloseRate;
			this.m_nContractType = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nContractType;
			this.m_nOpenRate = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nOpenRate;
			this.m_nLastTradeRate = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeRate;
			this.m_nPreviousCloseRate = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPreviousCloseRate;
			this.m_nContractExpiry = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nExpiryDate;
			this.m_nSeriesId = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nAssetToken;
			this.m_nBuyDepth = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyDepth;
			this.m_nBuyWeightedAveragePrice = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyWeightedAveragePrice;
			this.m_nLastTradeQty = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeQty;
			this.m_nStrikePrice = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nStrikePrice;
			this.m_nSellWeightedAveragePrice = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nSellWeightedAveragePrice;
			this.m_nTradedVolume = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedVolume;
			this.m_nLastTradedQty = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeQty;
			this.m_nNoOfTrades = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nNoOfTrades;
			// Convert.ToInt32 throws OverflowException if the source value does not fit in an int.
			this.m_nTotalBuyQty = Convert.ToInt32(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyDepth);
			this.m_nTotalSellQty = Convert.ToInt32(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nSellDepth);
			this.m_nValue = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedValue;
			this.m_nInstrumentId = Convert.ToInt32(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nInstrumentId);


			// Copies five depth levels by index, so both the source and destination best buy/sell
			// arrays must have at least five entries.
			for (int loop = 0; loop < 5; loop++)
			{
				this.m_objBestBuySell[loop].m_nBuyQty = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[loop].m_nBuyQty;
				this.m_objBestBuySell[loop].m_nBuyRate = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[loop].m_nBuyRate;
				// The per-price order counts are stored in the _USE fields of each level.
				this.m_objBestBuySell[loop].m_nNoOfBuyOrders_USE = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[loop].m_nNoOfBuyAtPrice;
				this.m_objBestBuySell[loop].m_nNoOfSellOrders_USE = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[loop].m_nNoOfAskAtPrice;
				this.m_objBestBuySell[loop].m_nSellQty = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[loop].m_nSellQty;
				this.m_objBestBuySell[loop].m_nSellRate = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[loop].m_nSellRate;
			}

			// This feed's prices are scaled by this fixed factor, which matches the division by
			// 10000 used for the strike text below.
			this.m_nPriceMultiplier = 0.0001;
			String str = "";
			string strFormatedExpiryDate = "";

			String l_btOptionType = "";
			string l_strStrikePrice = "";

			// This is a plain array assignment, so m_btInstrument and, later, m_btProductCode
			// refer to the source record's byte array rather than a copy.
			m_btInstrument = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btInstrumentTypeName;

			// The marker "XX" and an empty option type both leave l_btOptionType empty, and that
			// sends the label down the short form below.
			if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btOptionType) != "XX")
			{
				l_btOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btOptionType);
			}
			m_btSymbol = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol;
			// This tests the strike already stored at the earlier assignment. A zero strike leaves
			// the strike text empty.
			if (m_nStrikePrice != 0)
			{
				// Example: a raw strike of 1234500 becomes 1234500 / 10000 = 123.45, printed as
				// "123.4500".
				l_strStrikePrice = Math.Round(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nStrikePrice / 10000d, 4).ToString("0.0000");
			}
			DateTime referenceDt = new System.DateTime(1980, 1, 1);
			// The expiry is a count of seconds after 1 Jan 1980. For example, 86400 becomes 2 Jan
			// 1980, which prints as "02JAN1980" when the current culture uses English month
			// abbreviations, because "MMM" follows the current culture.
			strFormatedExpiryDate = referenceDt.AddSeconds(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper();




			// Without an option type the label is "SYMBOL EXPIRY". With one it is "SYMBOL EXPIRY
			// STRIKE TYPE". If a type is present but the strike is zero, the empty strike text
			// leaves two spaces between the expiry and the type.
			if (l_btOptionType == "" || l_btOptionType == "XX")
			{
				str = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol) + " " +
					strFormatedExpiryDate;
			}
			else
			{
				str = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol) + " " +
					strFormatedExpiryDate + " " +
					l_strStrikePrice + " " +
					l_btOptionType;
			}

			// The display symbol and the series code both receive the first 24 bytes of the same
			// series-code source.
			Buffer.BlockCopy(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSeriesCode, 0, this.m_btDisplaySymbol, 0, 24);
			Buffer.BlockCopy(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSeriesCode, 0, this.m_btSeriesCode, 0, 24);

			// Encoding.ASCII replaces any non-ASCII character in the label with '?'.
			this.m_btSymbolInfo = Encoding.ASCII.GetBytes(str);

			this.m_btProductCode = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btInstrumentTypeName;


			this.Week52HighPrice = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52HighPrice;
			this.Week52LowPrice = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52LowPrice;
			this.m_nWeek52HighMsgTimeStamp = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52HighMsgTimeStamp;
			this.m_nWeek52LowMsgTimeStamp = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52LowMsgTimeStamp;

			this.m_nPreviousOpenInterest = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevOpenInterest;
			this.m_nPrevHigh = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevHighPrice;
			this.m_nPrevLow = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevLowPrice;
			this.m_nPrevOpen = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevOpenPrice;
			this.m_nWeekClosePrice = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekClosePrice;
			this.m_nWeekHighPrice = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekHighPrice;
			this.m_nWeekLowPrice = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekLowPrice;
			this.m_nWeekTotalTradedQty = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekTotalTradedQty;
			this.m_nWeekTotalTradeValue = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekTotalTradeValue;

			// Turnover is the traded value divided by 100 and rounded to four decimals. For
			// example, 123456 becomes 1234.56. m_nValue and m_nTradedValue keep the unscaled
			// figure.
			this.m_nTotalTurnover = Math.Round(f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedValue / 100d, 4);
			this.m_nPrevVolume = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevTotalTradedQty;
			// Strikes from this feed use the same fixed scale as prices.
			this.m_nStrikePriceMultiplier = 0.0001;
			this.m_nNoOfTrades = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nNoOfTrades;
			this.m_nTradedValue = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedValue;
			this.m_nTradedVolume = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedVolume;
			this.m_nMsgType = 1;
			// This repeats the symbol reference assignment made above.
			m_btSymbol = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol;
			m_nMarketLot = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nMarketLot;
			m_nExpiryDate = f_objLorvaDexBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nExpiryDate;

		}


		/// <summary>
		/// Loads an open-interest update. It refreshes identity, expiry, strike and the label, plus
		/// the open-interest quantity, and leaves the price and depth fields from earlier updates
		/// untouched.
		/// </summary>
		public void CopyFrom(TickerPlant_USE.CTickerPlantBCXFAOOpenInterestInfo f_objLorvaDexBCXFAOOpenInterestInfo)
		{
			this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader);

			this.m_nFTCode = f_objLorvaDexBCXFAOOpenInterestInfo.m_nFTCode;
			this.m_nSeriesId = f_objLorvaDexBCXFAOOpenInterestInfo.m_nAssetToken;
			Buffer.BlockCopy(f_objLorvaDexBCXFAOOpenInterestInfo.m_btOptionType, 0, this.m_btOptionType, 0, 3);
			// The first 11 bytes of the symbol go into m_btProductCode, which must already hold at
			// least 11 bytes.
			Buffer.BlockCopy(f_objLorvaDexBCXFAOOpenInterestInfo.m_btSymbol, 0, this.m_btProductCode, 0, 11);
			this.m_nExpiryDate = f_objLorvaDexBCXFAOOpenInterestInfo.m_nExpiryDate;
			this.m_nContractExpiry = m_nExpiryDate;
			// Unlike the market-picture overload, this one stores the strike already scaled:
			// dividing by 100 turns a raw 12345 into 123.45.
			this.m_nStrikePrice = Math.Round(f_objLorvaDexBCXFAOOpenInterestInfo.m_nStrikePrice / 100d, 4);
			String str = "";
			String l_btOptionType = "";
			string l_strStrikePrice = "";
			DateTime ReferenceDate = new DateTime(1980, 1, 1);

			if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBCXFAOOpenInterestInfo.m_btOptionType) != "XX")
			{
				l_btOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBCXFAOOpenInterestInfo.m_btOptionType);
			}
			// The test uses the scaled strike. A nonzero raw value never rounds to zero here, so
			// only a raw zero leaves the strike text empty.
			if (m_nStrikePrice != 0)
			{
				double l_dStrikeprice = Math.Round(f_objLorvaDexBCXFAOOpenInterestInfo.m_nStrikePrice / 100.0, 4);
				l_strStrikePrice = l_dStrikeprice.ToString("0.0000");
			}

			// All four parts are always joined with spaces, even when they are empty. For example,
			// with no strike and no option type the label is "SYMBOL 02JAN1980" followed by two
			// trailing spaces.
			str = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBCXFAOOpenInterestInfo.m_btSymbol) + " " +
				ReferenceDate.AddSeconds(f_objLorvaDexBCXFAOOpenInterestInfo.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " +
				l_strStrikePrice + " " +
				l_btOptionType;

			this.m_btSymbolInfo = Encoding.ASCII.GetBytes(str);

			this.m_nMsgType = 1;
			this.m_nOpenInterest = f_objLorvaDexBCXFAOOpenInterestInfo.m_nOpenInterestQty;

		}

		/// <summary>
		/// Maps an economic-calendar event onto the row: the actual value fills both the last-trade
		/// and close fields, and the previous value fills both previous-close fields.
		/// </summary>
		public void CopyFrom(TickerPlant_ECOIND.CTickerPlantECONDayTouchline f_objLorvaDexECONDayTouchline)
		{
			this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexECONDayTouchline.m_objTickerPlantMsgHeader);
			this.m_nFTCode = f_objLorvaDexECONDayTouchline.m_nFTCode;
			this.m_nLastTradePrice = f_objLorvaDexECONDayTouchline.m_nEventActual;
			this.m_nCloseRate = f_objLorvaDexECONDayTouchline.m_nEventActual;
			this.m_nPreviousCloseRate = f_objLorvaDexECONDayTouchline.m_nEventPrevious;
			this.m_nPreviousClosePrice = f_objLorvaDexECONDayTouchline.m_nEventPrevious;
			// The multiplier is stored as received, unlike the Indian overload, which stores its
			// reciprocal.
			this.m_nPriceMultiplier = f_objLorvaDexECONDayTouchline.m_nPriceMultiplier;
			this.m_nEventForecast = f_objLorvaDexECONDayTouchline.m_nEventForecast;
			this.m_nEventTime = f_objLorvaDexECONDayTouchline.m_nEventStartDate;
			// The frequency, country, unit and symbol fields copy 51 bytes each and the period
			// copies 31, so each destination array must be at least that long.
			Buffer.BlockCopy(f_objLorvaDexECONDayTouchline.m_btEventFrequencyName, 0, this.m_btEventFrequencyName, 0, 51);
			Buffer.BlockCopy(f_objLorvaDexECONDayTouchline.m_btEventCountryName, 0, this.m_btCountryName, 0, 51);
			Buffer.BlockCopy(f_objLorvaDexECONDayTouchline.m_btEventUnitName, 0, this.m_btEventUnitName, 0, 51);
			Buffer.BlockCopy(f_objLorvaDexECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventPeriodName, 0, this.m_btEventPeriodName, 0, 31);
			Buffer.BlockCopy(f_objLorvaDexECONDayTouchline.m_btUniqueSymbol, 0, this.m_btSymbol, 0, 51);

			String l_strEventInfo = "";

			// The label is "EventName Country Frequency", with trailing nulls removed from each
			// part.
			l_strEventInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexECONDayTouchline.m_btEventName) + " " +
				CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexECONDayTouchline.m_btEventCountryName) + " " +
				CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexECONDayTouchline.m_btEventFrequencyName);
			this.m_btSymbolInfo = Encoding.ASCII.GetBytes(l_strEventInfo);
			this.m_nMsgType = 1;
		}


		/// <summary>
		/// Maps an Indian economic indicator onto the same row fields as the global event overload,
		/// but with a fixed country and the symbol description as the label.
		/// </summary>
		public void CopyFrom(TickerPlant_ECOIND.CTickerPlantECONDayIndianTouchline f_objLorvaDexECONDayTouchline)
		{
			this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexECONDayTouchline.m_objTickerPlantMsgHeader);
			this.m_nFTCode = f_objLorvaDexECONDayTouchline.m_nFTCode;
			this.m_nLastTradePrice = f_objLorvaDexECONDayTouchline.m_nIndicatorActual;
			this.m_nCloseRate = f_objLorvaDexECONDayTouchline.m_nIndicatorActual;
			this.m_nPreviousCloseRate = f_objLorvaDexECONDayTouchline.m_nIndicatorPrevious;
			this.m_nPreviousClosePrice = f_objLorvaDexECONDayTouchline.m_nIndicatorPrevious;
			// The feed sends a divisor. For example, 100 gives a multiplier of 0.01. A zero
			// divisor skips the division and keeps the multiplier already on the row.
			if (f_objLorvaDexECONDayTouchline.m_nPriceMultiplier != 0)
			{
				this.m_nPriceMultiplier = 1 / ((double)f_objLorvaDexECONDayTouchline.m_nPriceMultiplier);
			}

			this.m_nEventForecast = f_objLorvaDexECONDayTouchline.m_nIndicatorForecast;

			Buffer.BlockCopy(f_objLorvaDexECONDayTouchline.m_btIndicatorFrequencyName, 0, this.m_btEventFrequencyName, 0, 51);
			Buffer.BlockCopy(f_objLorvaDexECONDayTouchline.m_btIndicatorPeriodName, 0, this.m_btEventPeriodName, 0, 31);
			// The country field is replaced by a new 5-byte array rather than overwritten in
			// place, so its length changes from the 51 bytes used by the global overload.
			String l_strCountryName = "INDIA";
			this.m_btCountryName = Encoding.ASCII.GetBytes(l_strCountryName);

			// Only 33 bytes of the symbol are copied here, compared with 51 in the global
			// overload. Any later bytes in m_btSymbol keep their old contents.
			Buffer.BlockCopy(f_objLorvaDexECONDayTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 33);

			String l_strEventInfo = "";

			l_strEventInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexECONDayTouchline.m_btSymbolDescription);
			this.m_btSymbolInfo = Encoding.ASCII.GetBytes(l_strEventInfo);
			this.m_nMsgType = 1;
		}

		/// <summary>
		/// Loads an exchange touchline: OHLC, last trade, settlement, previous-session, weekly,
		/// monthly, 52-week and lifetime figures, top-of-book bid and ask, and contract text
		/// fields.
		/// </summary>
		public void CopyFrom(TickerPlant_DCE.CTickerPlantDCETouchline f_objLorvaDexDCETouchline)
		{
			this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexDCETouchline.m_objTickerPlantMsgHeader);

			this.m_nFTCode = f_objLorvaDexDCETouchline.m_nFTCode;
			Buffer.BlockCopy(f_objLorvaDexDCETouchline.m_btSymbol, 0, this.m_btSymbol, 0, 21);
			this.m_nHighRate = f_objLorvaDexDCETouchline.m_objTickerPlantDCEOHLC.m_nHighRate;
			this.m_nLowRate = f_objLorvaDexDCETouchline.m_objTickerPlantDCEOHLC.m_nLowRate;
			this.m_nOpenRate = f_objLorvaDexDCETouchline.m_objTickerPlantDCEOHLC.m_nOpenRate;
			this.m_nCloseRate = f_objLorvaDexDCETouchline.m_objTickerPlantDCEOHLC.m_nCloseRate;

			this.m_nOpenInterest = f_objLorvaDexDCETouchline.m_nOpenInterest;
			this.m_nLastTradeRate = f_objLorvaDexDCETouchline.m_nLastTradedRate;
			this.m_nPreviousCloseRate = f_objLorvaDexDCETouchline.m_nPreviousCloseRate;
			this.m_nValue = (long)f_objLorvaDexDCETouchline.m_nValue;
			// Turnover here is the value divided by 10. For example, 5000 becomes 500.
			this.m_nTotalTurnover = f_objLorvaDexDCETouchline.m_nValue / 10d;
			Buffer.BlockCopy(f_objLorvaDexDCETouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);

			this.m_nTPPrecision = f_objLorvaDexDCETouchline.m_nTPPrecision;
			this.m_nContractExpiry = f_objLorvaDexDCETouchline.m_nContractExpiry;
			this.m_nTradedVolume = f_objLorvaDexDCETouchline.m_nTotalVolumeTraded;
			this.m_nLastTradedQty = f_objLorvaDexDCETouchline.m_nLastTradedVolume;
			this.m_nContractType = f_objLorvaDexDCETouchline.m_nContractType;
			this.m_nStrikePrice = f_objLorvaDexDCETouchline.m_nStrikePrice;
			// The VWAP fills both the weighted-average and the average-traded-price fields.
			this.m_nWeightedAverage = f_objLorvaDexDCETouchline.m_nVWAP;
			this.m_nAverageTradedPrice = f_objLorvaDexDCETouchline.m_nVWAP;

			// The feed sends decimal exponents. An exponent of 2 gives 1 / 10^2 = 0.01, and an
			// exponent of 0 gives 1.
			this.m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexDCETouchline.m_nPriceMultiplier);
			this.m_nStrikePriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexDCETouchline.m_nStrikePriceMultiplier);

			this.m_nPercentNetChange = f_objLorvaDexDCETouchline.m_nPercentNetChange;
			this.m_nNetChange = f_objLorvaDexDCETouchline.m_nNetChange;

			// Only the first depth level is written. Levels 1 to 4 keep whatever values earlier
			// updates left there.
			this.m_objBestBuySell[0].m_nSellRate = f_objLorvaDexDCETouchline.m_nAskRate;
			this.m_objBestBuySell[0].m_nSellQty = f_objLorvaDexDCETouchline.m_nAskVolume;
			this.m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexDCETouchline.m_nBidRate;
			this.m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexDCETouchline.m_nBidVolume;


			String OptionType = "";
			OptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexDCETouchline.m_btExchangeSymbol);
			OptionType = OptionType.Substring(OptionType.IndexOf(':') + 1);
			OptionType = OptionType.Replace("\\", " ");

			String str = "";
			// The label is the contract description, with trailing nulls removed.
			str = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexDCETouchline.m_btDescription);
			this.m_btSymbolInfo = Encoding.ASCII.GetBytes(str);

			// The instrument kind comes from the first character of the exchange symbol: 'F' gives
			// FUTURE and 'O' gives OPTION. Any other first character leaves m_btInstrument as it
			// was.
			if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexDCETouchline.m_btExchangeSymbol).StartsWith("F"))
			{
				this.m_btInstrument = Encoding.ASCII.GetBytes("FUTURE");
			}
			else if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexDCETouchline.m_btExchangeSymbol).StartsWith("O"))
			{
				this.m_btInstrument = Encoding.ASCII.GetBytes("OPTION");
			}
			// A zero time is treated as "no trade yet", and the previous bytes are left in place.
			// Otherwise m_btLastTradedTime is cleared and the time's decimal text is written from
			// offset 0. That text must fit in m_btLastTradedTime or BlockCopy throws.
			if (f_objLorvaDexDCETouchline.m_nLastTradedTime != 0)
			{
				Byte[] l_btLastTradedTime = Encoding.ASCII.GetBytes(f_objLorvaDexDCETouchline.m_nLastTradedTime.ToString().ToUpper());
				Array.Clear(this.m_btLastTradedTime, 0, this.m_btLastTradedTime.Length);
				Buffer.BlockCopy(l_btLastTradedTime, 0, this.m_btLastTradedTime, 0, l_btLastTradedTime.Length);
			}
			// The 21-byte exchange symbol is also kept raw, alongside the 21-byte symbol copied at
			// the start.
			Buffer.BlockCopy(f_objLorvaDexDCETouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
			this.m_nSettlementDate = f_objLorvaDexDCETouchline.m_nSettlementDate;
			this.m_nSettlementPrice = f_objLorvaDexDCETouchline.m_nSettlementPrice;
			// The price quote and tick size copy 11 bytes each and the trading unit copies 21, so
			// the destination arrays must be at least that long.
			Buffer.BlockCopy(f_objLorvaDexDCETouchline.m_btPriceQuote, 0, this.m_btDCEPriceQuote, 0, 11);
			Buffer.BlockCopy(f_objLorvaDexDCETouchline.m_btTradingUnit, 0, this.m_btDCETradingUnit, 0, 21);
			Buffer.BlockCopy(f_objLorvaDexDCETouchline.m_btTickSize, 0, this.m_btDCETickSize, 0, 11);
			this.m_nPrevWAP = f_objLorvaDexDCETouchline.m_nPrevWAP;
			this.m_nPrevSettlementPrice = f_objLorvaDexDCETouchline.m_nPrevSettlementPrice;
			this.m_nPrevLTP = f_objLorvaDexDCETouchline.m_nPrevLTP;
			this.m_nPrevNoOfTrades = f_objLorvaDexDCETouchline.m_nPrevNoOfTrades;
			this.m_nPrevVolume = f_objLorvaDexDCETouchline.m_nPrevTotalVolumeTraded;
			this.m_nPrevTotalTradeValue = f_objLorvaDexDCETouchline.m_nPrevTotalTradeValue;
			this.m_nWeekTotalTradedQty = f_objLorvaDexDCETouchline.m_nWeekTotalTradedQty;
			this.m_nWeekTotalTradeValue = f_objLorvaDexDCETouchline.m_nWeekTotalTradeValue;
			this.m_nPreviousOpenInterest = f_objLorvaDexDCETouchline.m_nPrevOpenInterest;
			this.m_nPrevOpen = f_objLorvaDexDCETouchline.m_nPreviousOpenRate;
			this.m_nPrevHigh = f_objLorvaDexDCETouchline.m_nPreviousHighRate;
			this.m_nPrevLow = f_objLorvaDexDCETouchline.m_nPreviousLowRate;
			this.m_nWeekClosePrice = f_objLorvaDexDCETouchline.m_nWeekClosePrice;
			this.m_nWeekHighPrice = f_objLorvaDexDCETouchline.m_nWeekHighPrice;
			this.m_nWeekLowPrice = f_objLorvaDexDCETouchline.m_nWeekLowPrice;
			this.m_nMonthHighPrice = f_objLorvaDexDCETouchline.m_nMonthHighPrice;
			this.m_nMonthLowPrice = f_objLorvaDexDCETouchline.m_nMonthLowPrice;
			this.Week52HighPrice = f_objLorvaDexDCETouchline.m_nWeek52HighPrice;
			this.Week52LowPrice = f_objLorvaDexDCETouchline.m_nWeek52LowPrice;
			this.m_nLifeTimeHighPrice = f_objLorvaDexDCETouchline.m_nLifeTimeHighPrice;
			this.m_nLifeTimeLowPrice = f_objLorvaDexDCETouchline.m_nLifeTimeLowPrice;

			this.m_nMsgType = 1;

		}

		/// <summary>
		/// Loads a spread ticker: the spread symbol serves as both the symbol bytes and the label,
		/// and five numeric columns are copied as received.
		/// </summary>
		public void CopyFrom(Tickerplant_SpreadSymbol.CTickerPlantTickerSpreadInfo f_objLorvaDexTickerSpreadInfo)
		{
			this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexTickerSpreadInfo.m_objTickerPlantMsgHeader);

			this.m_nFTCode = f_objLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nFTCode;
			// The byte count is the destination's length, so the source spread symbol must be at
			// least as long as m_btSymbol, or BlockCopy throws.
			Buffer.BlockCopy(f_objLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol, 0, this.m_btSymbol, 0, this.m_btSymbol.Length);
			String str = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol);
			this.m_btSymbolInfo = Encoding.ASCII.GetBytes(str);

			this.m_nMsgType = 1;

			// The five columns are stored without any price multiplier being applied in this
			// method.
			this.m_nCol1 = f_objLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn1;
			this.m_nCol2 = f_objLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn2;
			this.m_nCol3 = f_objLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn3;
			this.m_nCol4 = f_objLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn4;
			this.m_nCol5 = f_objLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn5;
		}
	}
}
