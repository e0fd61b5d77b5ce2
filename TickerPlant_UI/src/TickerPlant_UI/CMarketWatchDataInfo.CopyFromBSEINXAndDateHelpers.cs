/*
 * Fills a CMarketWatchDataInfo from two kinds of BSE INX feed messages, a full market picture and
 * an open-interest update, and holds the private date and symbol helpers for forward contracts.
 * Both CopyFrom overloads copy the message header first, then the numeric fields, then build a
 * readable ASCII symbol string in m_btSymbolInfo. Expiry values throughout are whole seconds
 * counted from midnight on 1 January 1980: the copy methods decode them for display and
 * FormatExchangeSymbol encodes its computed month-end back into m_nContractExpiry.
 * FormatExchangeSymbol reads the instance fields m_dtCalculateSpotdate and m_strHolidayList, so
 * those need to hold the current spot date and holiday list before it runs.
 */
using System;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_UI
{
	/// <summary>
	/// Structure to store the message of Market data
	/// </summary>
	public partial class CMarketWatchDataInfo
	{
		/// <summary>
		/// Copy BSE INX market picture message to CMarketWatchDataInfo
		/// </summary>
		/// <param name="f_objLorvaDexBSEINXMarketPictureInfo">Market picture message to copy from</param>
		public void CopyFrom(TickerPlant_BSEINX.CTickerPlantBSEINXMarketPictureInfo  f_objLorvaDexBSEINXMarketPictureInfo)
		{
			// The header is copied before any field so the header and the body of this instance
			// describe the same incoming message.
			this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader);
			this.m_nFTCode = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nFTCode;
			// Copies exactly three option-type bytes; Buffer.BlockCopy throws ArgumentException if
			// either array is shorter than three bytes.
			System.Buffer.BlockCopy(f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btOptionType,0,this.m_btOptionType,0,3);
			m_nHighRate = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate;
			m_nLowRate = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate;
			m_nCloseRate = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nCloseRate;
			this.m_nContractType = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nContractTokenNo;
			this.m_nOpenRate = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nOpenRate;
			this.m_nLastTradeRate = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeRate;
			this.m_nPreviousCloseRate = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPreviousCloseRate;
			
			this.m_nContractExpiry = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate;
			this.m_nSeriesId = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nAssetCode;
			this.m_nLastTradeQty = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeQty;
			this.m_nStrikePrice = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice;
			this.m_nTradedVolume = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedVolume;
			// Gets the same source value as m_nLastTradeQty above, so both quantity fields always
			// agree after a market picture.
			this.m_nLastTradedQty = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeQty;
			this.m_nNoOfTrades = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nNoOfTrades;
			this.m_nValue = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedValue;
			int	l_nLoop;
			// Walks five depth levels, indexes 0 to 4, on both sides. Either best buy/sell array
			// holding fewer than five entries makes this throw IndexOutOfRangeException, leaving
			// the earlier fields copied and the later ones untouched.
			for(l_nLoop = 0; l_nLoop < 5; l_nLoop++)
			{
				m_objBestBuySell[l_nLoop].m_nBuyQty = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[l_nLoop].m_nBuyQty;
				m_objBestBuySell[l_nLoop].m_nBuyRate = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[l_nLoop].m_nBuyRate;
                m_objBestBuySell[l_nLoop].m_nNoOfBuyOrders_USE = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[l_nLoop].m_nNoOfBuyAtPrice;
                m_objBestBuySell[l_nLoop].m_nNoOfSellOrders_USE = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[l_nLoop].m_nNoOfAskAtPrice;
				m_objBestBuySell[l_nLoop].m_nSellQty = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[l_nLoop].m_nSellQty;
				m_objBestBuySell[l_nLoop].m_nSellRate = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[l_nLoop].m_nSellRate;
			}
			this.m_nPriceMultiplier	= f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPriceMultiplier;
				
			// Each symbol part starts empty, so a part that is never filled adds nothing but its
			// separating space to the final symbol.
			string l_strSymbol			= "",
				l_strOptionType			= "",
				l_strStrikePriceValue	= "",
				l_strExpiryDate			= "";
			m_btInstrument = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName;
			l_strOptionType		= CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btOptionType);
			m_btSymbol = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol;
			// m_nStrikePrice was just set from the message, so a zero strike leaves the strike
			// text empty.
			if(m_nStrikePrice != 0)
			{
				// The strike is scaled down by 10000 and printed with four decimals; for example
				// 1234500 becomes 123.45 and prints as "123.4500".
				l_strStrikePriceValue = Math.Round((double)f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice/10000,4).ToString("0.0000");
			}
			// The expiry is a second count added to this reference. For example 86400 gives the
			// day after the reference, printed as day, month abbreviation and four-digit year in
			// upper case, such as "02JAN1980".
			System.DateTime l_dtReference	= new System.DateTime(1980, 1, 1);
			l_strExpiryDate			= l_dtReference.AddSeconds(f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate).ToString("ddMMMyyyy").ToUpper();

			// An option type of "XX" gives "SYMBOL EXPIRY". Otherwise an instrument name of
			// "EQUITY" gives "SYMBOL EQ", an empty option type gives the bare symbol, and any
			// other option type gives "SYMBOL EXPIRY STRIKE TYPE". Trailing NUL bytes are removed
			// before every comparison, so padded byte fields still match.
			if(l_strOptionType == "XX")
			{
				l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol) +
					" " + l_strExpiryDate;
			}
			else
			{
				if(CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName) == "EQUITY")
				{
					l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol) + " EQ";
				}
				else
				{
					if(l_strOptionType == "")
					{
						l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol);
					}
					else
					{
						l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol) + " " 
							+ l_strExpiryDate + " " + l_strStrikePriceValue + " " + l_strOptionType;
					}
				}
			}
			// ASCII encoding turns any non-ASCII character in the symbol into '?'.
			m_btSymbolInfo	= System.Text.ASCIIEncoding.ASCII.GetBytes(l_strSymbol);
			m_btProductCode = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName;
			this.Week52HighPrice = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52HighPrice;
			this.Week52LowPrice = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52LowPrice;
			this.m_nPreviousOpenInterest	= f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevOpenInterest;
			this.m_nPrevHigh = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevHighPrice;
			this.m_nPrevLow = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevLowPrice;
			this.m_nPrevOpen = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevOpenPrice;
			this.m_nWeekClosePrice = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekClosePrice;
			this.m_nWeekHighPrice = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekHighPrice;
			this.m_nWeekLowPrice = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekLowPrice;
			this.m_nWeekTotalTradedQty = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekTotalTradedQty;
			this.m_nWeekTotalTradeValue = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekTotalTradedValue;
			// Turnover is the raw traded value divided by 100 and rounded to four places, so
			// 123456 becomes 1234.56; m_nValue and m_nTradedValue keep the unscaled number.
			this.m_nTotalTurnover = Math.Round(f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedValue/100.00,4);
			this.m_nPrevVolume = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevTotalTradedQty;
            this.LifeTimeHighPrice = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLifeTimeHighPrice;
            this.LifeTimeLowPrice = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLifeTimeLowPrice;
			this.m_nPrevWAP = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevWAP;
			// 0.0001 matches the divide-by-10000 used for the strike text above.
			this.m_nStrikePriceMultiplier = 0.0001; //For BSE INAX.
			this.m_nNoOfTrades = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nNoOfTrades;
			this.m_nTradedValue = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedValue;
			this.m_nTradedVolume = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedVolume;
			this.m_nMsgType = 1; //For Market Picture Message.
			this.m_btSymbol = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol;
			this.m_nMarketLot = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nMarketLot;
			// Both m_nExpiryDate and m_nContractExpiry hold the raw seconds-since-1980 value, not
			// a decoded date.
			this.m_nExpiryDate = f_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate;
		}

		/// <summary>
		/// Copy BSE INX open interest message to CMarketWatchDataInfo
		/// </summary>
		/// <param name="f_objLorvaDexBSEINXOpenInterestInfo">Open interest message to copy from</param>
		public void CopyFrom(TickerPlant_BSEINX.CTickerPlantBSEINXOpenInterestInfo  f_objLorvaDexBSEINXOpenInterestInfo)
		{	
			// Fills only the open-interest, symbol and expiry fields, so prices and depth from an
			// earlier market picture stay in place.
			this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader);
			this.m_nFTCode = f_objLorvaDexBSEINXOpenInterestInfo.m_nFTCode;
			this.m_nSeriesId = f_objLorvaDexBSEINXOpenInterestInfo.m_nAssetCode;
			System.Buffer.BlockCopy(f_objLorvaDexBSEINXOpenInterestInfo.m_btOptionType,0,this.m_btOptionType,0,3);
			// Copies thirteen asset-symbol bytes; both arrays need at least that length or
			// BlockCopy throws.
			System.Buffer.BlockCopy(f_objLorvaDexBSEINXOpenInterestInfo.m_btAssetSymbol,0,this.m_btAssetSymbol,0,13);
			this.m_nExpiryDate = f_objLorvaDexBSEINXOpenInterestInfo.m_nExpiryDate;
			// Keeps m_nContractExpiry equal to the raw expiry so later code sees the same value
			// here as after a market picture.
			this.m_nContractExpiry = this.m_nExpiryDate;
			// This message's strike is scaled by 100, not 10000 as in the market picture; for
			// example 2500000 becomes 25000.
			this.m_nStrikePrice = Math.Round(f_objLorvaDexBSEINXOpenInterestInfo.m_nStrikePrice/100.00,4);
			string l_strSymbol = "",l_strOptionType="";
			string l_strStrikePriceValue="";
			System.DateTime l_dtReference	= new System.DateTime(1980, 1, 1);
			// An option type of "XX" is dropped from the symbol, leaving the last part empty.
			if(CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSEINXOpenInterestInfo.m_btOptionType) != "XX")
				l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSEINXOpenInterestInfo.m_btOptionType);
			if(this.m_nStrikePrice!=0)
			{
				// Recomputes the same rounded strike as above so it can be printed with four
				// decimals, for example "25000.0000".
				double l_trimDPTo4 = Math.Round(f_objLorvaDexBSEINXOpenInterestInfo.m_nStrikePrice/100.00,4);
				l_strStrikePriceValue = l_trimDPTo4.ToString("0.0000");
			}
			// Unlike the market-picture path, the expiry is always included. Empty strike or
			// option parts still keep their spaces, so a futures row ends with two trailing
			// spaces.
			l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSEINXOpenInterestInfo.m_btAssetSymbol) + " "
				+ l_dtReference.AddSeconds(f_objLorvaDexBSEINXOpenInterestInfo.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + l_strStrikePriceValue + " "
					+ l_strOptionType;
			this.m_btSymbolInfo	= System.Text.ASCIIEncoding.ASCII.GetBytes(l_strSymbol);
			this.m_nMsgType = 1;
			// m_nMsgType is set to 1 here as well, so this update is tagged with the same type as
			// a market picture.
			this.m_nOpenInterest = f_objLorvaDexBSEINXOpenInterestInfo.m_nOpenInterestQty;
		}

		/// <summary>
		/// Returns f_objDate if it is a weekday not in the holiday list; otherwise it moves forward
		/// one day and checks again. The list is a '|'-separated string of dates written as
		/// "dd-MMM-yyyy" in upper case, compared exactly with no trimming, so any extra space or
		/// lower-case letter stops an entry from matching.
		/// </summary>
		private System.DateTime GetValidDate(System.DateTime f_objDate, System.Text.StringBuilder f_strHolidayList)
		{
			bool l_bFlag = false;
			try
			{
				string  l_strEachHolidayDate = f_strHolidayList.ToString();
				// An empty list still yields one empty entry, so the loop runs at least once and
				// the weekend test is always made.
				string[] l_holidays = l_strEachHolidayDate.Split('|');
				string	l_Dates = f_objDate.ToString("dd-MMM-yyyy").ToUpper();
			
				for(int i=0;i<l_holidays.Length;i++)
				{
					// DayOfWeek value 0 is Sunday, so Sundays and Saturdays count as non-working
					// whatever the list holds.
					if(l_Dates.Equals(l_holidays[i].ToString()) ||
						(int)f_objDate.DayOfWeek == 0 || f_objDate.DayOfWeek == DayOfWeek.Saturday)
					{
						l_bFlag = true;
						break;
					}
					else
						l_bFlag =false;
				}
			}
			catch(Exception e)
			{
				// If anything in the check throws, for example a null list, the error is logged,
				// the flag stays false and the input date is returned unchanged.
				CErrorLog.WriteLog("MarketwatchData.cs","GetValidDate()",e.Message, CErrorLog.enmErrorType.Information );
			}
			if(l_bFlag)
			{
				// Each recursion level skips one non-working day, so the stack depth equals the
				// number of consecutive weekend and holiday days in the run.
				return GetValidDate(f_objDate.AddDays(1), f_strHolidayList);
			}
			else
			{
				return f_objDate;
			}
		}


		/// <summary>
		/// Uses the same working-day test as GetValidDate but steps backward, returning the nearest
		/// working day on or before f_objDate.
		/// </summary>
		private System.DateTime GetValidSpotDate(System.DateTime f_objDate, System.Text.StringBuilder f_strHolidayList)
		{
			bool l_bFlag = false;
			try
			{
				string  l_strEachHolidayDate = f_strHolidayList.ToString();
				string[] l_holidays = l_strEachHolidayDate.Split('|');
				string	l_Dates = f_objDate.ToString("dd-MMM-yyyy").ToUpper();
			
				for(int i=0;i<l_holidays.Length;i++)
				{
					if(l_Dates.Equals(l_holidays[i].ToString()) ||
						(int)f_objDate.DayOfWeek == 0 || f_objDate.DayOfWeek == DayOfWeek.Saturday)
					{
						l_bFlag = true;
						break;
					}
					else
						l_bFlag =false;
				}
			}
			catch(Exception e)
			{
				CErrorLog.WriteLog("MarketwatchData.cs","GetValidSpotDate()",e.Message, CErrorLog.enmErrorType.Information );
			}
			if(l_bFlag)
			{
				// Moving back one day at a time means a Monday holiday resolves to the Friday
				// before it, if that Friday is not also listed.
				return GetValidSpotDate(f_objDate.AddDays(-1), f_strHolidayList);
			}
			else
			{
				return f_objDate;
			}
		}

			
		/// <summary>
		/// Parses the text with the current culture and returns it in the upper-case "dd-MMM-yyyy"
		/// form used by the holiday list; unparseable text throws, since nothing here catches the
		/// error.
		/// </summary>
		private string  GetDates(string	f_strDateText)
		{
			f_strDateText = Convert.ToDateTime(f_strDateText).ToString("dd-MMM-yyyy").ToUpper();
			return f_strDateText;
		}

		
		/// <summary>
		/// Turns an exchange forward symbol into a display month, a month-end date string and a
		/// tenor code, returned through the three ref parameters. It also sets m_nContractExpiry
		/// whenever a tenor is recognised.
		/// </summary>
		private void FormatExchangeSymbol(string  f_strSymbol, ref string l_strFinalSymbol,ref string  l_strDate,ref string	l_strFWMonthSymbol)
		{
			 
			try
			{
				string	l_sSuffix_Symbol="USDINRCOMP";
				// Drops the first ten characters, the length of the prefix string, whatever they
				// contain. A shorter symbol makes Remove throw, and the catch below leaves all
				// three ref values as the caller passed them.
				string l_Symbol			= (string)((string)f_strSymbol).Remove(0,l_sSuffix_Symbol.Length);

				l_strFinalSymbol = "";
				l_strDate = "";
				// Tenors are counted from the spot date. If the valid monthly-contract date for
				// the spot month's end falls on the spot date itself, the base moves to the day
				// after that month-end, so every tenor shifts into the next month.
				System.DateTime l_dtSpotDate = m_dtCalculateSpotdate;
				string l_sMonthEndDate = GetMonthEndDate(m_dtCalculateSpotdate.Month, l_dtSpotDate.Year);
				
				System.DateTime l_dtvalidDateFormonthlyContract = GetValidDscDateforMonthlySystem(System.DateTime.Parse(l_sMonthEndDate),m_strHolidayList);
				if(System.DateTime.Compare(l_dtvalidDateFormonthlyContract.Date,m_dtCalculateSpotdate.Date) == 0)
				{
					l_dtSpotDate = System.DateTime.Parse(l_sMonthEndDate).AddDays(1);
				}
				string l_sMonthSymbol="";
				
				// An empty remainder is treated as the spot quote; l_strFWMonthSymbol is not
				// assigned on this path and keeps the caller's value.
				if(l_Symbol.Trim() == "")
				{
					l_strFinalSymbol = "SPOT RATE";
					l_strDate = "";
				}
					
				else
				{
					l_strDate = "";
					// For a remainder ending in "P", the tenor is the three characters ending
					// three places before the end. l_strFinalSymbol stays empty here, so the
					// EURINR test below never matches and these symbols always use the second
					// table.
					if(l_Symbol.EndsWith("P"))
					{
						//To remove the Month's appended to Symbols Eg.-USDINR0M
						if(l_Symbol.Length > 5)
							l_sMonthSymbol = l_Symbol.Trim().Substring(l_Symbol.Length-6,3);
					}
					else
					{
						// Otherwise the tenor is the three characters just before the last one;
						// for a remainder ending in "03MX" it is "03M".
						l_strFinalSymbol = l_Symbol.Trim();
						if(l_Symbol.Length > 3)
							l_sMonthSymbol = l_Symbol.Trim().Substring(l_Symbol.Length-3-1,3);
					}

					// The EURINR table is used only when the original symbol contains "EURINR" and
					// the trimmed remainder contains "ME".
					if(f_strSymbol.Contains("EURINR") && l_strFinalSymbol.Contains("ME"))
					{
						// In this table " 1M" means the base month itself and " nM" means n-1
						// months after it. " 1Y" gives the same month as "12M", eleven months on,
						// while " 2Y" to " 5Y" add whole years.
						switch(l_sMonthSymbol)      
						{
							case " 1M":
								l_strFinalSymbol = l_dtSpotDate.ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.Month,l_dtSpotDate.Year);
								break;
							case " 2M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(1).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(1).Month,l_dtSpotDate.AddMonths(1).Year);
								break;
							case " 3M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(2).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(2).Month,l_dtSpotDate.AddMonths(2).Year);
								break;
							case " 4M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(3).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(3).Month,l_dtSpotDate.AddMonths(3).Year);
								break;
							case " 5M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(4).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(4).Month,l_dtSpotDate.AddMonths(4).Year);
								break;
							case " 6M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(5).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(5).Month,l_dtSpotDate.AddMonths(5).Year);
								break;
							case " 7M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(6).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(6).Month,l_dtSpotDate.AddMonths(6).Year);
								break;
							case " 8M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(7).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(7).Month,l_dtSpotDate.AddMonths(7).Year);
								break;
							case " 9M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(8).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(8).Month,l_dtSpotDate.AddMonths(8).Year);
								break;
							case "10M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(9).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(9).Month,l_dtSpotDate.AddMonths(9).Year);
								break;
							case "11M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(10).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(10).Month,l_dtSpotDate.AddMonths(10).Year);
								break;
							case "12M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(11).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(11).Month,l_dtSpotDate.AddMonths(11).Year);
								break;
							case " 1Y":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(11).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(11).Month,l_dtSpotDate.AddMonths(11).Year);
								break;
							case " 2Y":
								l_strFinalSymbol = l_dtSpotDate.AddYears(2).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddYears(2).Month,l_dtSpotDate.AddYears(2).Year);
								break;
							case " 3Y":
								l_strFinalSymbol = l_dtSpotDate.AddYears(3).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddYears(3).Month,l_dtSpotDate.AddYears(3).Year);
								break;
							case " 4Y":
								l_strFinalSymbol = l_dtSpotDate.AddYears(4).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddYears(4).Month,l_dtSpotDate.AddYears(4).Year);
								break;
							case " 5Y":
								l_strFinalSymbol = l_dtSpotDate.AddYears(5).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddYears(5).Month,l_dtSpotDate.AddYears(5).Year);
								break;
							// An unrecognised tenor leaves l_strFinalSymbol and l_strDate as set
							// above, and the whole trimmed remainder becomes the tenor code.
							default:
								l_sMonthSymbol = l_Symbol.Trim();
								break;
						}
					}
					else
					{
						// In this table a month code adds that many months to the base, so " 3M"
						// or "03M" gives the base month plus three, shown as an upper-case
						// "MMM-yyyy".
						switch(l_sMonthSymbol)      
						{
							case "0M":
							case " 0M":
								l_strFinalSymbol = l_dtSpotDate.ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.Month,l_dtSpotDate.Year);
								break;
							case "01M":
							case " 1M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(1).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(1).Month,l_dtSpotDate.AddMonths(1).Year);
								break;
							case "02M":
							case " 2M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(2).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(2).Month,l_dtSpotDate.AddMonths(2).Year);
								break;
							case "03M":
							case " 3M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(3).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(3).Month,l_dtSpotDate.AddMonths(3).Year);
								break;
							case "04M":
							case " 4M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(4).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(4).Month,l_dtSpotDate.AddMonths(4).Year);
								break;
							case "05M":
							case " 5M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(5).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(5).Month,l_dtSpotDate.AddMonths(5).Year);
								break;
							case "06M":
							case " 6M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(6).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(6).Month,l_dtSpotDate.AddMonths(6).Year);
								break;
							case "07M":
							case " 7M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(7).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(7).Month,l_dtSpotDate.AddMonths(7).Year);
								break;
							case "08M":
							case " 8M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(8).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(8).Month,l_dtSpotDate.AddMonths(8).Year);
								break;
							case "09M":
							case " 9M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(9).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(9).Month,l_dtSpotDate.AddMonths(9).Year);
								break;
							case "10M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(10).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(10).Month,l_dtSpotDate.AddMonths(10).Year);
								break;
							case "11M":
								l_strFinalSymbol = l_dtSpotDate.AddMonths(11).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddMonths(11).Month,l_dtSpotDate.AddMonths(11).Year);
								break;
							case "01Y":
							case " 1Y":
							// One year, "12M" and both year spellings all give the same date, one
							// year after the base.
							case "12M":
								l_strFinalSymbol = l_dtSpotDate.AddYears(1).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddYears(1).Month,l_dtSpotDate.AddYears(1).Year);
								break;
							case "02Y":
							case " 2Y":
								l_strFinalSymbol = l_dtSpotDate.AddYears(2).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddYears(2).Month,l_dtSpotDate.AddYears(2).Year);
								break;
							case "03Y":
							case " 3Y":
								l_strFinalSymbol = l_dtSpotDate.AddYears(3).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddYears(3).Month,l_dtSpotDate.AddYears(3).Year);
								break;
							case "04Y":
							case " 4Y":
								l_strFinalSymbol = l_dtSpotDate.AddYears(4).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddYears(4).Month,l_dtSpotDate.AddYears(4).Year);
								break;
							case "05Y":
							case " 5Y":
								l_strFinalSymbol = l_dtSpotDate.AddYears(5).ToString("MMM-yyyy").ToUpper();
								l_strDate = GetMonthEndDate(l_dtSpotDate.AddYears(5).Month,l_dtSpotDate.AddYears(5).Year);
								break;
							default:
								l_sMonthSymbol = l_Symbol.Trim();
								break;
						}

					} 
					// Returned trimmed, so " 3M" comes back as "3M".
					l_strFWMonthSymbol = l_sMonthSymbol.Trim();
					if(l_strDate != "")
					{
						// Converts the month-end string back into seconds since the 1980
						// reference, the same encoding the CopyFrom methods decode. The int cast
						// keeps only whole seconds.
						System.DateTime expiryDate=  System.DateTime.Parse(l_strDate);
						System.DateTime l_dtReference	= new System.DateTime(1980, 1, 1);
						System.TimeSpan l_tsTimeSpan = expiryDate.Subtract(l_dtReference);
						m_nContractExpiry =(int ) l_tsTimeSpan.TotalSeconds;
					}
					// When no tenor matched, m_nContractExpiry keeps whatever value it already
					// held. l_strDate falls back to the remainder only if that value is zero or
					// negative.
					if(m_nContractExpiry <= 0)
						l_strDate = l_Symbol;
				}
			}
			catch(Exception e)
			{
				// Every failure in this method is logged at Information level and is not rethrown,
				// so callers see only partly updated ref values.
				CErrorLog.WriteLog("MarketwatchData.cs","FormatExchangeSymbol()",e.Message, CErrorLog.enmErrorType.Information );
			}
		}
	}
}
