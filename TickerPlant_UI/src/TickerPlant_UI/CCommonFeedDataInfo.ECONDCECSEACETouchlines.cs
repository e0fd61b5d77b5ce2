/*
 * Converts exchange-specific feed records (bond open interest, two economic-calendar layouts, DCE,
 * CSE equity and index, ACE) into the shared fields of CCommonFeedDataInfo through CopyFrom
 * overloads. Every overload first copies the message header, then moves scalar values, copies
 * fixed-length byte buffers with Buffer.BlockCopy, and fills m_btSymbolInfo with a display name.
 * Each then sets m_nMsgType: 2 for the CSE index record and 1 for all others. Price scaling goes
 * into m_nPriceMultiplier, worked out differently per source. No overload clears fields it does
 * not assign, so those keep whatever an earlier call on the same instance left there.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;

namespace TickerPlant_UI
{
	public partial class CCommonFeedDataInfo
	{
        /// <summary>
        /// Maps an open-interest record. It rescales the strike and builds a display symbol of the
        /// form "symbol date strike optiontype" from the raw bytes.
        /// </summary>
        public void CopyFrom(CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantBCXFAOOpenInterestInfo.m_nFTCode;
            m_nAssetToken = f_objTickerPlantBCXFAOOpenInterestInfo.m_nAssetToken;
            // Buffer.BlockCopy throws ArgumentException if the source or destination holds fewer
            // than 3 bytes, so both option-type buffers must be at least that long.
            Buffer.BlockCopy(f_objTickerPlantBCXFAOOpenInterestInfo.m_btOptionType, 0, m_btOptionType, 0, 3);
            // The source symbol lands in m_btProductCode, not m_btSymbol. Only the first 11 bytes
            // are copied.
            Buffer.BlockCopy(f_objTickerPlantBCXFAOOpenInterestInfo.m_btSymbol, 0, m_btProductCode, 0, 11);
            m_nExpiryDate = f_objTickerPlantBCXFAOOpenInterestInfo.m_nExpiryDate;
            // m_nContractExpiry mirrors m_nExpiryDate, so consumers reading either field see the
            // same expiry.
            m_nContractExpiry = m_nExpiryDate;
            // The incoming strike carries two implied decimals. Dividing by 100.0 forces
            // floating-point division, then the result is rounded to 4 places, e.g. 250050 becomes
            // 2500.5.
            m_nStrikePrice = (double)Math.Round(f_objTickerPlantBCXFAOOpenInterestInfo.m_nStrikePrice / 100.0, 4);
            String l_szSymbol = "";
            String l_szOptionType = "";
            String l_szStrike = "";
            // Epoch used to turn the record's expiry, counted in seconds, into a calendar date.
            DateTime l_objDateTime = new DateTime(1980, 01, 01);
            // The literal "XX" counts as no option type and leaves l_szOptionType empty. Any other
            // trimmed value is used as is.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBCXFAOOpenInterestInfo.m_btOptionType) != "XX")
            {
                l_szOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBCXFAOOpenInterestInfo.m_btOptionType);
            }

            // A zero strike leaves l_szStrike empty, so the symbol ends up with consecutive spaces
            // where the strike would be.
            if (m_nStrikePrice != 0)
            {
                // Recomputes the same rounded strike and formats it with exactly four decimals,
                // e.g. 2500.5 becomes "2500.5000".
                double l_dblStrike = (double)Math.Round(f_objTickerPlantBCXFAOOpenInterestInfo.m_nStrikePrice / 100.0, 4);
                l_szStrike = l_dblStrike.ToString("0.0000");
            }

            // The expiry is added to the epoch as seconds and printed as day, abbreviated month,
            // four-digit year, uppercased. For example, 86400 gives the day after the epoch. With
            // no culture argument, the month abbreviation follows the current culture.
            l_szSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBCXFAOOpenInterestInfo.m_btSymbol) + " " + l_objDateTime.AddSeconds((double)f_objTickerPlantBCXFAOOpenInterestInfo.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + l_szStrike + " " + l_szOptionType;

            // Encoding.ASCII turns any non-ASCII character in the built string into '?'. The array
            // is newly allocated and sized to the string.
            m_btSymbolInfo = Encoding.ASCII.GetBytes(l_szSymbol);            
            m_nMsgType = 1;
            m_nOpenInterest = f_objTickerPlantBCXFAOOpenInterestInfo.m_nOpenInterestQty;
        }

		/// <summary>
		/// Maps an economic-calendar event onto price-style fields. The actual value becomes last
		/// trade and close, the previous value becomes previous close, and the source multiplier is
		/// copied without change.
		/// </summary>
		public void	 CopyFrom(CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
		{
			m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader);
			m_nFTCode					=f_objTickerPlantECONDayTouchline.m_nFTCode;
            m_nLastTradePrice			=f_objTickerPlantECONDayTouchline.m_nEventActual;
			m_nLastTradeRate			=f_objTickerPlantECONDayTouchline.m_nEventActual;
			m_nCloseRate				=f_objTickerPlantECONDayTouchline.m_nEventActual;
            m_nPreviousCloseRate		=f_objTickerPlantECONDayTouchline.m_nEventPrevious;
            m_nPreviousClosePrice		=f_objTickerPlantECONDayTouchline.m_nEventPrevious;
			m_nPriceMultiplier			=f_objTickerPlantECONDayTouchline.m_nPriceMultiplier;
			m_nEventForecast			=f_objTickerPlantECONDayTouchline.m_nEventForecast;		
			m_nEventHeaderId			=f_objTickerPlantECONDayTouchline.m_nEventHeaderId;		
			
			// Four fixed-length copies (51, 51, 51 and 31 bytes). Each source and destination
			// array must be at least that long or BlockCopy throws.
			Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btEventFrequencyName, 0, m_btEventFrequencyName, 0, 51);
			Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btEventCountryName, 0, m_btEventCountryName, 0, 51);
			Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btEventUnitName, 0, m_btEventUnitName, 0, 51);
			// Reads from the nested m_objTickerPlantRestEconDay object, which must be non-null
			// here and again when m_nUpdateIndication is read below.
			Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventPeriodName, 0, m_btEventPeriodName, 0, 31);
			
			String l_szSymbol = "";
            // The display name joins the trimmed event name, country name and frequency name with
            // single spaces.
            l_szSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayTouchline.m_btEventName) + " " + CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayTouchline.m_btEventCountryName) + " " + CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayTouchline.m_btEventFrequencyName);

			m_btSymbolInfo = Encoding.ASCII.GetBytes(l_szSymbol);
				
			m_nUpdateIndication			=f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_nUpdateIndication;
			// The event start date becomes the event time, copied in the record's own units.
			m_nEventTime				= f_objTickerPlantECONDayTouchline.m_nEventStartDate;
			m_bIsSnapShot				= f_objTickerPlantECONDayTouchline.m_bIsSnapShot;
			m_nMsgType = 1;
		}

		/// <summary>
		/// Handles the Indian economic-calendar layout. Unlike the other calendar overload, it
		/// stores the reciprocal of the source multiplier.
		/// </summary>
		public void	 CopyFrom(CTickerPlantECONDayIndianTouchline f_objTickerPlantECONDayTouchline)
		{
			m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader);
			m_nFTCode					=f_objTickerPlantECONDayTouchline.m_nFTCode;
            m_nLastTradePrice			=f_objTickerPlantECONDayTouchline.m_nIndicatorActual;
			m_nLastTradeRate			=f_objTickerPlantECONDayTouchline.m_nIndicatorActual;
			m_nCloseRate				=f_objTickerPlantECONDayTouchline.m_nIndicatorActual;
            m_nPreviousCloseRate		=f_objTickerPlantECONDayTouchline.m_nIndicatorPrevious;
            m_nPreviousClosePrice		=f_objTickerPlantECONDayTouchline.m_nIndicatorPrevious;
			// A zero multiplier is skipped rather than divided. m_nPriceMultiplier then keeps its
			// previous value. Otherwise, for example, 100 gives 0.01.
			if(f_objTickerPlantECONDayTouchline.m_nPriceMultiplier!=0)
				m_nPriceMultiplier		= 1.0/f_objTickerPlantECONDayTouchline.m_nPriceMultiplier;
			m_nEventForecast			=f_objTickerPlantECONDayTouchline.m_nIndicatorForecast;						

			Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btIndicatorFrequencyName, 0, m_btEventFrequencyName, 0, 51);
			// Up to 33 symbol bytes go into m_btSymbol. The display name in m_btSymbolInfo comes
			// only from the trimmed symbol description.
			Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btSymbol, 0, m_btSymbol, 0, 33);
            String l_szSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayTouchline.m_btSymbolDescription);
            m_btSymbolInfo = Encoding.ASCII.GetBytes(l_szSymbol);
			m_nMsgType = 1;
		}

		/// <summary>
		/// Maps a DCE touchline: OHLC, volumes, top-of-book, contract details, and previous,
		/// weekly, monthly and lifetime statistics.
		/// </summary>
		public void  CopyFrom (CTickerPlantDCETouchline f_objTickerPlantDCETouchline)
		{
			m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader);
			m_nFTCode					=f_objTickerPlantDCETouchline.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantDCETouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
			m_nHighRate					=f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nHighRate;
			m_nLowRate					=f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nLowRate;
			m_nOpenRate					=f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nOpenRate;
			m_nCloseRate				=f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nCloseRate;
			m_nOpenInterest				=f_objTickerPlantDCETouchline.m_nOpenInterest;
			// The last trade rate is taken from the OHLC close, not from a separate last-price
			// field.
			m_nLastTradeRate			=f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nCloseRate;
			m_nPreviousCloseRate		=f_objTickerPlantDCETouchline.m_nPreviousCloseRate;
			Buffer.BlockCopy(f_objTickerPlantDCETouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
			m_nContractExpiry			=f_objTickerPlantDCETouchline.m_nContractExpiry;
			m_nTradedVolume				=f_objTickerPlantDCETouchline.m_nTotalVolumeTraded;
			m_nLastTradedQty			=f_objTickerPlantDCETouchline.m_nLastTradedVolume;
			// Turnover is the raw value divided by 10.0, e.g. 12345 gives 1234.5. m_nTradedValue
			// keeps the raw value cast to long.
			m_nTotalTurnover			=(double)f_objTickerPlantDCETouchline.m_nValue / 10.0;
			m_nTradedValue				=(long)f_objTickerPlantDCETouchline.m_nValue;
            Buffer.BlockCopy(f_objTickerPlantDCETouchline.m_btPriceQuote, 0, m_btDCEPriceQuote, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantDCETouchline.m_btTradingUnit, 0, m_btDCETradingUnit, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantDCETouchline.m_btTickSize, 0, m_btDCETickSize, 0, 11);
            m_nStrikePrice				= f_objTickerPlantDCETouchline.m_nStrikePrice;
			m_nWeightedAverage			= f_objTickerPlantDCETouchline.m_nVWAP;
			m_nAverageTradedPrice		= f_objTickerPlantDCETouchline.m_nVWAP;
            // Both multipliers arrive as powers of ten and are stored as 10 to the minus that
            // power. Exponent 2 gives 0.01, and exponent 0 gives 1.
            m_nPriceMultiplier			=1/Math.Pow(10, (double)f_objTickerPlantDCETouchline.m_nPriceMultiplier);
            m_nStrikePriceMultiplier	=1/Math.Pow(10, (double)f_objTickerPlantDCETouchline.m_nStrikePriceMultiplier);
			m_nPercentNetChange			=f_objTickerPlantDCETouchline.m_nPercentNetChange;
			m_nNetChange				=f_objTickerPlantDCETouchline.m_nNetChange;
			// Only level 0 of m_objBestBuySell is filled from the single bid and ask. Deeper
			// levels are not touched.
			m_objBestBuySell[0].m_nSellRate				=f_objTickerPlantDCETouchline.m_nAskRate;
			m_objBestBuySell[0].m_nSellQty				=f_objTickerPlantDCETouchline.m_nAskVolume;
			m_objBestBuySell[0].m_nBuyRate				=f_objTickerPlantDCETouchline.m_nBidRate;
			m_objBestBuySell[0].m_nBuyQty				=f_objTickerPlantDCETouchline.m_nBidVolume;
            DateTime l_objTime = new DateTime(1980, 01, 01);
            String l_szSymbol = "";
            String l_szExchangeSymbol = "";
            // Keeps the text after the first ':' and turns backslashes into spaces, e.g. "X:AB\CD"
            // becomes "AB CD". With no colon, IndexOf returns -1, so the whole string is kept.
            l_szExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDCETouchline.m_btExchangeSymbol);
            l_szExchangeSymbol = l_szExchangeSymbol.Substring(l_szExchangeSymbol.IndexOf(':') + 1);
            l_szExchangeSymbol = l_szExchangeSymbol.Replace("\\", " ");
			
			// The display name in m_btSymbolInfo comes from the trimmed description field.
			l_szSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDCETouchline.m_btDescription);

            m_btSymbolInfo = Encoding.ASCII.GetBytes(l_szSymbol);

            // Classifies by the first character of the trimmed exchange symbol: "F" gives FUTURE
            // and "O" gives OPTION. Any other start leaves m_btInstrument as it was.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDCETouchline.m_btExchangeSymbol).StartsWith("F"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTURE");
            }
            else if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDCETouchline.m_btExchangeSymbol).StartsWith("O"))
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("OPTION");

			// A zero time is skipped. Otherwise the number's decimal digits are written from
			// offset 0. Only the string's length is written, so trailing bytes of
			// m_btLastTradedTime keep older content, and the buffer must hold all the digits.
			if(f_objTickerPlantDCETouchline.m_nLastTradedTime!=0)
			{  
				byte[] l_btLastTradedTime	= System.Text.Encoding.ASCII.GetBytes(f_objTickerPlantDCETouchline.m_nLastTradedTime.ToString().ToUpper());
				Buffer.BlockCopy(l_btLastTradedTime, 0, m_btLastTradedTime, 0, l_btLastTradedTime.Length);	
			}
		
			// The raw, unparsed exchange symbol is stored, 21 bytes.
			Buffer.BlockCopy(f_objTickerPlantDCETouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
			m_nSettlementDate			=f_objTickerPlantDCETouchline.m_nSettlementDate;
			m_nSettlementPrice			=f_objTickerPlantDCETouchline.m_nSettlementPrice;
			m_nMsgType					=1;
			
			// Previous-session statistics are copied one-for-one with no rescaling.
			m_nPrevATP					=f_objTickerPlantDCETouchline.m_nPrevATP;
			m_nPrevWAP					=f_objTickerPlantDCETouchline.m_nPrevWAP;
			m_nPrevSettlementPrice		=f_objTickerPlantDCETouchline.m_nPrevSettlementPrice;
			m_nPrevLTP					=f_objTickerPlantDCETouchline.m_nPrevLTP;
			m_nPrevNoOfTrades			=f_objTickerPlantDCETouchline.m_nPrevNoOfTrades;
			m_nPrevTotalVolumeTraded	=f_objTickerPlantDCETouchline.m_nPrevTotalVolumeTraded;
			m_nPrevTotalTradeValue		=f_objTickerPlantDCETouchline.m_nPrevTotalTradeValue;

			m_nWeekTotalTradedQty		=f_objTickerPlantDCETouchline.m_nWeekTotalTradedQty;
			m_nWeekTotalTradeValue		=f_objTickerPlantDCETouchline.m_nWeekTotalTradeValue;
			m_nPrevOI					=f_objTickerPlantDCETouchline.m_nPrevOpenInterest;

			
			// Previous-session OHLC goes into m_nPrevOpenPrice, m_nPrevHighPrice and
			// m_nPrevLowPrice. The CSE index and ACE overloads use m_nPrevHigh and m_nPrevLow
			// instead.
			m_nPrevOpenPrice			=f_objTickerPlantDCETouchline.m_nPreviousOpenRate;
			m_nPrevHighPrice			=f_objTickerPlantDCETouchline.m_nPreviousHighRate;
			m_nPrevLowPrice				=f_objTickerPlantDCETouchline.m_nPreviousLowRate;

			m_nWeekClosePrice			=f_objTickerPlantDCETouchline.m_nWeekClosePrice;
			m_nWeekHighPrice			=f_objTickerPlantDCETouchline.m_nWeekHighPrice;
			m_nWeekLowPrice				=f_objTickerPlantDCETouchline.m_nWeekLowPrice;

			m_nMonthHighPrice			=f_objTickerPlantDCETouchline.m_nMonthHighPrice;
			m_nMonthLowPrice			=f_objTickerPlantDCETouchline.m_nMonthLowPrice;
			m_nWeek52HighPrice			=f_objTickerPlantDCETouchline.m_nWeek52HighPrice;
			m_nWeek52LowPrice			=f_objTickerPlantDCETouchline.m_nWeek52LowPrice;
			m_nLifeTimeHighPrice		=f_objTickerPlantDCETouchline.m_nLifeTimeHighPrice;
			m_nLifeTimeLowPrice			=f_objTickerPlantDCETouchline.m_nLifeTimeLowPrice;
		
		}

		/// <summary>
		/// Maps a CSE equity touchline. The OHLC close supplies the close, the last trade rate and
		/// the last traded yield rate.
		/// </summary>
		public void CopyFrom(CTickerPlantCSETouchlineInfo f_objTickerPlantCSETouchline)
		{
			m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCSETouchline.m_objTickerPlantMsgHeader);
			m_nFTCode						=f_objTickerPlantCSETouchline.m_nFTCode;
			// Copies the first 26 symbol bytes. The same buffer is copied again further down at
			// its full length.
			Buffer.BlockCopy(f_objTickerPlantCSETouchline.m_btSymbol, 0, m_btSymbol, 0, 26);
			m_nHighRate						=f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nHighPrice;
			m_nLowRate						=f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nLowPrice;
			m_nOpenRate						=f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nOpenPrice;
            m_nCloseRate    				=f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nClosePrice;
            m_nLastTradeRate    			=f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nClosePrice;
            m_nLastTradedYieldRate          =f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nClosePrice;
			m_nPreviousCloseRate			=f_objTickerPlantCSETouchline.m_nPreviousClosePrice;
			m_nTradedValue					=f_objTickerPlantCSETouchline.m_nTotalTradedValue;
			m_nTotalTurnover				=f_objTickerPlantCSETouchline.m_nTotalTurnover;
			Buffer.BlockCopy(f_objTickerPlantCSETouchline.m_btISIN, 0, m_btISIN, 0, 51);
			m_nTradedVolume					=f_objTickerPlantCSETouchline.m_nTotalTradedVolume;
			m_nLastTradedQty				=f_objTickerPlantCSETouchline.m_nLTQ;
			// Same power-of-ten rule as DCE: exponent n gives a multiplier of 10 to the minus n.
			m_nPriceMultiplier				=1/Math.Pow(10, (double)f_objTickerPlantCSETouchline.m_nPriceMultiplier);
			// Only the first entry of the source best-buy/sell array is used. Its leaves
			// quantities become the level-0 quantities.
			m_objBestBuySell[0].m_nSellRate =f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nSellPrice;
			m_objBestBuySell[0].m_nSellQty				=f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nSellLeavesQty;
			m_objBestBuySell[0].m_nBuyRate				=f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nBuyPrice;
			m_objBestBuySell[0].m_nBuyQty				=f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nBuyLeavesQty ;

            DateTime l_objTime = new DateTime(1980, 01, 01);
            String l_szSymbol = "";
            // The display name is the trimmed symbol.
            l_szSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCSETouchline.m_btSymbol);
            m_btSymbolInfo = Encoding.ASCII.GetBytes(l_szSymbol);
			// Same last-traded-time handling as DCE. A zero time leaves the buffer unchanged, and
			// a nonzero one overwrites only as many bytes as it has digits.
			if(f_objTickerPlantCSETouchline.m_nLastTradedTime!=0)
			{   
				byte[] l_btLastTradedTime	= System.Text.Encoding.ASCII.GetBytes(f_objTickerPlantCSETouchline.m_nLastTradedTime.ToString().ToUpper());
				Buffer.BlockCopy(l_btLastTradedTime, 0, m_btLastTradedTime, 0, l_btLastTradedTime.Length);	
			}
			// Multiplying by 1.0 makes the value floating-point before it is rounded to 2
			// decimals, e.g. 10 gives 10.00.
			m_nFaceValue					=Math.Round(f_objTickerPlantCSETouchline.m_nFaceValue*1.0,2);
			m_nWeek52HighPrice				=f_objTickerPlantCSETouchline.m_nWeek52HighPrice;
			m_nWeek52LowPrice				=f_objTickerPlantCSETouchline.m_nWeek52LowPrice;
	        
	        // Copies the whole source symbol array, so m_btSymbol must be at least as long as the
	        // source or BlockCopy throws.
	        Buffer.BlockCopy(f_objTickerPlantCSETouchline.m_btSymbol, 0, m_btSymbol, 0, f_objTickerPlantCSETouchline.m_btSymbol.Length);
			m_nMsgType = 1;
		}
		
		/// <summary>
		/// Maps a CSE index snapshot. The closing index doubles as the last trade rate, and the
		/// message type 2 marks this record as an index rather than an instrument.
		/// </summary>
		public void  CopyFrom (CTickerPlantCSEEQIndexInformation f_objTickerPlantCSEEQIndexInformation)
		{
			m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader);
			m_nFTCode						=f_objTickerPlantCSEEQIndexInformation.m_nFTCode;
			Buffer.BlockCopy(f_objTickerPlantCSEEQIndexInformation.m_btIndexName, 0, m_btSymbol, 0, 26);
			// Writes 26 bytes into the existing m_btSymbolInfo, so that array must already hold at
			// least 26 bytes.
			Buffer.BlockCopy(f_objTickerPlantCSEEQIndexInformation.m_btIndexName, 0, m_btSymbolInfo, 0, 26);
			m_nLastTradeRate				=f_objTickerPlantCSEEQIndexInformation.m_nClosingIndex;
			m_nPreviousCloseRate			=f_objTickerPlantCSEEQIndexInformation.m_nPreviousClosingIndex;
			m_nOpenRate						=f_objTickerPlantCSEEQIndexInformation.m_nOpeningIndex;
			m_nCloseRate					=f_objTickerPlantCSEEQIndexInformation.m_nClosingIndex;
			m_nHighRate						=f_objTickerPlantCSEEQIndexInformation.m_nHighIndex;
			m_nLowRate						=f_objTickerPlantCSEEQIndexInformation.m_nLowIndex;
			// A fixed multiplier of 0.0001 is used instead of one read from the record.
			m_nPriceMultiplier				=0.0001;
			// Assigns the array reference, so m_btSymbolInfo and m_btSymbol become the same array.
			// Any later write to either shows in both.
			m_btSymbolInfo					=m_btSymbol;
			m_nNoOfTrades					=f_objTickerPlantCSEEQIndexInformation.m_nTotalTrades;
			m_nTotalTurnover				=f_objTickerPlantCSEEQIndexInformation.m_nTotalTurnover;
			m_nTradedVolume				    =f_objTickerPlantCSEEQIndexInformation.m_nTotalVolume;

			// Previous high and low go into m_nPrevHigh and m_nPrevLow, the same fields the ACE
			// overload fills.
			m_nPrevHigh						=f_objTickerPlantCSEEQIndexInformation.m_nPrevHighPrice;
			m_nPrevLow						=f_objTickerPlantCSEEQIndexInformation.m_nPrevLowPrice;
			m_nPrevOpenPrice				=f_objTickerPlantCSEEQIndexInformation.m_nPrevOpenPrice;
			m_nWeek52HighPrice				=f_objTickerPlantCSEEQIndexInformation.m_nWeek52HighPrice;
			m_nWeek52LowPrice   			=f_objTickerPlantCSEEQIndexInformation.m_nWeek52LowPrice;
			m_nMsgType = 2;
		}		

		/// <summary>
		/// Maps an ACE touchline, including five levels of bids and asks, contract and delivery
		/// dates, and a display name with the expiry appended.
		/// </summary>
		public void CopyFrom(CTickerPlantACETouchline f_objTickerPlantACETouchline)
		{
			m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader);
			m_nFTCode									= f_objTickerPlantACETouchline.m_nFTCode;
			Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACESymbol, 0, m_btSymbol, 0, 31);

			m_nHighRate									= f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate;
			m_nOpenRate									= f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEOpenRate;
            m_nOpenInterest								= f_objTickerPlantACETouchline.m_nACEOpenInterest;
			m_nLowRate									= f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate;
            m_nCloseRate								= f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACECloseRate;
            m_nLastTradeRate							= f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACECloseRate;
			m_nOpenInterest								= f_objTickerPlantACETouchline.m_nACEOpenInterest;
			m_nPreviousCloseRate						= f_objTickerPlantACETouchline.m_nACEPreviousCloseRate;
			// m_btLastTradedTime is replaced with a new 31-byte array before copying. The DCE and
			// CSE overloads write into the existing buffer instead.
			m_btLastTradedTime							= new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACELastTradedTime, 0, m_btLastTradedTime, 0, 31);
			Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACEOptionType, 0, m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btUniqueIdentifier, 0, m_btUniqueIdentifier, 0, 31);
            // Same power-of-ten rule: exponent 3 gives a multiplier of 0.001.
            m_nPriceMultiplier							= 1 / Math.Pow(10, (double)f_objTickerPlantACETouchline.m_nPriceMultiplier);
            m_nExpiryDate								= f_objTickerPlantACETouchline.m_nACEContractExpiry;
		
            m_nTotalBuyQty								= f_objTickerPlantACETouchline.m_nTotalBidQty;
            m_nTotalSellQty								= f_objTickerPlantACETouchline.m_nTotalAskQty;
            m_nNoOfTrades								= f_objTickerPlantACETouchline.m_nNumberOfTrades;
		
            m_nStrikePrice								= f_objTickerPlantACETouchline.m_nACEStrikePrice;
            m_nTradedValue								= f_objTickerPlantACETouchline.m_nACEValue;
            // Turnover is the value in millions, rounded to 2 decimals, e.g. 123456789 gives
            // 123.46.
            m_nTotalTurnover							= Math.Round(f_objTickerPlantACETouchline.m_nACEValue / 1000000.0, 2);
            m_nTradedVolume								= f_objTickerPlantACETouchline.m_nACETotalVolumeTraded;
            // Net change uses the source's last traded rate, while the percentage below uses
            // m_nCloseRate. The two can differ when those source fields differ.
            m_nNetChange								= f_objTickerPlantACETouchline.m_nACELastTradedRate - f_objTickerPlantACETouchline.m_nACEPreviousCloseRate;
            m_nLastTradedQty							= f_objTickerPlantACETouchline.m_nACELastTradedVolume;
            // This is percentage times 100, so two implied decimals: close 105, previous close 100
            // gives (5/100)*100*100 = 500, meaning 5.00%. It reads m_nCloseRate and
            // m_nPreviousCloseRate, so it must stay after both are assigned. With a previous close
            // of 0 the percentage change is stored as 0.
            m_nPercentageChange							= (m_nPreviousCloseRate != 0) ? (int)(((double)(m_nCloseRate - m_nPreviousCloseRate) / m_nPreviousCloseRate) * 100 * 100) : 0;
            m_nContractExpiry							= f_objTickerPlantACETouchline.m_nACEContractExpiry;
            // Copies five bid levels, so both the source bid array and m_objBestBuySell need at
            // least five entries.
            for (int i=0; i < 5; i++)
			{
				m_objBestBuySell[i].m_nBuyQty			= f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid[i].m_nBestBidVolume;
				m_objBestBuySell[i].m_nBuyRate			= f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid[i].m_nBestBidRate;
			}

            // Fills the ask side of the same five levels in a separate pass. Each level's buy and
            // sell values then come from matching indices.
            for (int i = 0; i < 5; i++)
			{
				m_objBestBuySell[i].m_nSellQty			= f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk[i].m_nBestAskVolume;
				m_objBestBuySell[i].m_nSellRate			= f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk[i].m_nBestAskRate;
			}

            DateTime l_objDateTime						= new DateTime(1980, 01, 01);
            String l_szDescription						= "";
            // With a nonzero expiry, the display name is the symbol followed by the expiry date,
            // counted in seconds from the 1980 epoch. A zero expiry gives the symbol alone.
            if (f_objTickerPlantACETouchline.m_nACEContractExpiry != 0)
                l_szDescription = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantACETouchline.m_btACESymbol) + " " + l_objDateTime.AddSeconds((double)f_objTickerPlantACETouchline.m_nACEContractExpiry).ToString("ddMMMyyyy").ToUpper();
            else
                l_szDescription = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantACETouchline.m_btACESymbol);
            m_btSymbolInfo = Encoding.ASCII.GetBytes(l_szDescription);

            m_nPrevOI = f_objTickerPlantACETouchline.m_nPreviousOI;
            // Settlement date and price come from source fields spelled m_nSettlelementDate and
            // m_nSettlelementPrice.
            m_nSettlementDate = f_objTickerPlantACETouchline.m_nSettlelementDate;
            m_nSettlementPrice = f_objTickerPlantACETouchline.m_nSettlelementPrice;
            m_nPrevHigh = f_objTickerPlantACETouchline.m_nPrevHigh;
			m_nPrevLow					=f_objTickerPlantACETouchline.m_nPrevLow;
			m_nPrevOpenPrice			=f_objTickerPlantACETouchline.m_nPrevOpen;
			m_nMsgType					= 1;
            m_nAverageTradedPrice = f_objTickerPlantACETouchline.m_nACEVWAP;

            // The source market lot is stored as the minimum lot quantity.
            m_nMinimumLotQuantity = f_objTickerPlantACETouchline.m_nMarketLot;
            m_nContractStartDate = f_objTickerPlantACETouchline.m_nContractStartDate;
            m_nContractEndDate = f_objTickerPlantACETouchline.m_nContractEndDate;
            m_nTenderPeriodStartDate = f_objTickerPlantACETouchline.m_nTenderStartDate;
            m_nTenderPeriodEndDate = f_objTickerPlantACETouchline.m_nTenderEndDate;
            m_nDeliveryStartDate = f_objTickerPlantACETouchline.m_nDeliveryStartDate;
            m_nDeliveryEndDate = f_objTickerPlantACETouchline.m_nDeliveryEndDate;
            // Copies 26 bytes of instrument name, so m_btInstrument must be at least 26 bytes long
            // at this point.
            Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btInstrumentName, 0, m_btInstrument, 0, 26);
		}
	}
}
