/*
 * Turns one decoded feed record into a pipe-separated list of numeric key=value pairs and hands it
 * to the ticker page hosted in m_WebBrowserTicker. There are two variants, one for MCXSEDER
 * records and one for money market records. Each fills its own set of keys, writes its own fixed
 * value under key 102, and sends only when a check on the record's figures passes. Both first
 * store the string in the page's hidden element m_HdnProfileString and then signal the page: the
 * first by calling the page's AddOrUpdateHashTable member, the second by raising onclick on
 * m_BtnAppletInit.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;

using TickerPlant_UI ;
using TickerPlant_Common;


namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		// FUNCTION: ShowTickerMCXSEDERDataInfo(CCommonFeedDataInfo objTickerDataInfo)
		//This function is use to Show TickerInformation 
		//into OCX Window
		private short ShowTickerMCXSEDERDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
		{ 
			// Pairs are joined as key=value with a leading pipe before every pair but the first,
			// giving for example "10=0|11=|12=0|100=<segment>|...".
			StringBuilder lstrTempSendDataOCX = new StringBuilder();
			DateTime m_objRefDateTime;			//Calculate Date and time
			m_objRefDateTime = Convert.ToDateTime("01/01/1980");

			int nTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
			m_objRefDateTime.AddSeconds(nTime);

			int nInstrumentType = 13;

			// The timestamp goes through ConvertDate and its string form is kept for key 1011,
			// then parsed back below. The parse runs before the check on the record's figures, so
			// a string Convert.ToDateTime cannot read throws FormatException even for a record
			// that would not be sent.
			string lstrTempDateTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();					

			DateTime FTTime = Convert.ToDateTime(lstrTempDateTime);

			// A record whose last trade rate and traded volume are both zero produces no string
			// and no page call; either one being nonzero is enough to send.
			if(f_objTickerDataInfo.m_nLastTradeRate !=0 || f_objTickerDataInfo.m_nTradedVolume!=0)
			{
				// Keys 10 to 12 open every message with the same fixed values, with 11 left empty.
				lstrTempSendDataOCX.Append(10 + "=" + "0"); //C_VOLATILE_BEST_BID_ASK_INFO
				lstrTempSendDataOCX.Append("|" + 11 + "=" + "");
				lstrTempSendDataOCX.Append("|" + 12 + "=" + "0");

				lstrTempSendDataOCX.Append("|" + 100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
				lstrTempSendDataOCX.Append("|" + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
				lstrTempSendDataOCX.Append("|" + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
				// Key 102 carries this method's fixed 13, while key 105 above carries the header's
				// own instrument type, so the two can differ.
				lstrTempSendDataOCX.Append("|" + 102 + "=" + nInstrumentType);
				lstrTempSendDataOCX.Append("|" + 1011 + "=" + lstrTempDateTime);
				// Keys sent with nothing after the equals sign (103 here, and also 11, 2719, 2518,
				// 6020 and 2777) still appear in the string, so the receiver sees the key with an
				// empty value.
				lstrTempSendDataOCX.Append("|" + 103 + "=");
				lstrTempSendDataOCX.Append("|" + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);


				lstrTempSendDataOCX.Append("|" + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
				lstrTempSendDataOCX.Append("|" + 6009 + "=" + f_objTickerDataInfo.m_nUniqueIdentifier);
				lstrTempSendDataOCX.Append("|" + 2548 + "=" + f_objTickerDataInfo.m_nUnderlyingUniqueIdentifier);
				// The symbol bytes have trailing null characters removed before they are appended
				// as text; the option type below is handled the same way.
				lstrTempSendDataOCX.Append("|" + 2501 + "=" + Convert.ToString(CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol)));
				lstrTempSendDataOCX.Append("|" + 2719 + "=");
				lstrTempSendDataOCX.Append("|" + 6011 + "=0");

				lstrTempSendDataOCX.Append("|" + 1014 + "=" + f_objTickerDataInfo.m_nContractExpiry);
				// The strike is scaled by 100.0, so a strike of 25 is sent as 2500; the double
				// result is formatted with the current culture.
				lstrTempSendDataOCX.Append("|" + 2541 + "=" + f_objTickerDataInfo.m_nStrikePrice*100.0 );
				lstrTempSendDataOCX.Append("|" + 2542 + "=" + Convert.ToString(CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType)));
				
				lstrTempSendDataOCX.Append("|" + 6017 + "=" + f_objTickerDataInfo.m_nDecimalLocator);
				// Only index 0 of m_objBestBuySell is read, so the array must hold at least one
				// entry or this line throws IndexOutOfRangeException.
				lstrTempSendDataOCX.Append("|" + 2508 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
				lstrTempSendDataOCX.Append("|" + 2509 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
				lstrTempSendDataOCX.Append("|" + 2510 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
				lstrTempSendDataOCX.Append("|" + 2511 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
				lstrTempSendDataOCX.Append("|" + 2520 + "=" + f_objTickerDataInfo.m_nLastTradeRate);
				lstrTempSendDataOCX.Append("|" + 2519 + "=" + f_objTickerDataInfo.m_nLastTradedQty);
				// Key 1004 carries the same moment as 1011, but in a fixed year-month-day
				// hours:minutes:seconds layout that does not depend on the machine's culture.
				lstrTempSendDataOCX.Append("|" + 1004 + "=" + FTTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
				lstrTempSendDataOCX.Append("|" + 2534 + "=" + f_objTickerDataInfo.m_nWeightedAverage);
				lstrTempSendDataOCX.Append("|" + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume);
				lstrTempSendDataOCX.Append("|" + 2535 + "=" + f_objTickerDataInfo.m_nOpenInterest);
				lstrTempSendDataOCX.Append("|" + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
				lstrTempSendDataOCX.Append("|" + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
				lstrTempSendDataOCX.Append("|" + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
				lstrTempSendDataOCX.Append("|" + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
				lstrTempSendDataOCX.Append("|" + 2518 + "=");
				lstrTempSendDataOCX.Append("|" + 6020 + "=");
				lstrTempSendDataOCX.Append("|" + 6021 + "=" + f_objTickerDataInfo.m_nQL);
				lstrTempSendDataOCX.Append("|" + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
				lstrTempSendDataOCX.Append("|" + 2718 + "=0");
				lstrTempSendDataOCX.Append("|" + 6012 + "=0");
				lstrTempSendDataOCX.Append("|" + 2777 + "=");

				// Keys 4000 to 4003 repeat the close, open, high and low rates already sent under
				// 2515, 2512, 2513 and 2514.
				lstrTempSendDataOCX.Append("|" + 4000 + "=" +f_objTickerDataInfo.m_nCloseRate);
				lstrTempSendDataOCX.Append("|" + 4001 + "=" +f_objTickerDataInfo.m_nOpenRate);
				lstrTempSendDataOCX.Append("|" + 4002 + "=" +f_objTickerDataInfo.m_nHighRate);
				lstrTempSendDataOCX.Append("|" + 4003 + "=" +f_objTickerDataInfo.m_nLowRate);
				lstrTempSendDataOCX.Append("|" + 4004 + "=" +f_objTickerDataInfo.m_nAverageTradedPrice);
				lstrTempSendDataOCX.Append("|" + 4005 + "=" +f_objTickerDataInfo.m_nWAP);
				lstrTempSendDataOCX.Append("|" + 4015 + "=" +f_objTickerDataInfo.m_nPrevSettlementPrice);
				lstrTempSendDataOCX.Append("|" + 4016 + "=" +f_objTickerDataInfo.m_nPreviousOpenInterest);
				lstrTempSendDataOCX.Append("|" + 4006 + "=" +f_objTickerDataInfo.m_nPrevNoOfTrades);
				lstrTempSendDataOCX.Append("|" + 2615 + "=" +f_objTickerDataInfo.m_nPreviousDayVolume);
				lstrTempSendDataOCX.Append("|" + 4007 + "=" +f_objTickerDataInfo.m_nPrevTotalTradeValue);
				lstrTempSendDataOCX.Append("|" + 4008 + "=" +f_objTickerDataInfo.m_nWeekTotalTradedQty);
				lstrTempSendDataOCX.Append("|" + 4009 + "=" +f_objTickerDataInfo.m_nWeekTotalTradeValue);
				lstrTempSendDataOCX.Append("|" + 4010 + "=" +f_objTickerDataInfo.m_nWeekClosePrice);
				lstrTempSendDataOCX.Append("|" + 1307 + "=" +f_objTickerDataInfo.m_nWeekHighPrice);
				lstrTempSendDataOCX.Append("|" + 1308 + "=" +f_objTickerDataInfo.m_nWeeklyLowRate);
				lstrTempSendDataOCX.Append("|" + 4013 + "=" +f_objTickerDataInfo.m_nMonthHighPrice);
				lstrTempSendDataOCX.Append("|" + 4014 + "=" +f_objTickerDataInfo.m_nMonthLowPrice);
				lstrTempSendDataOCX.Append("|" + 1311 + "=" +f_objTickerDataInfo.m_nYearlyHighRate);
				lstrTempSendDataOCX.Append("|" + 1312 + "=" +f_objTickerDataInfo.m_nYearlyLowRate);
				lstrTempSendDataOCX.Append("|" + 1313 + "=" +f_objTickerDataInfo.m_nLifeTimeHighPrice);
				lstrTempSendDataOCX.Append("|" + 1314 + "=" +f_objTickerDataInfo.m_nLifeTimeLowPrice);

				// The hidden field is written before the script call, so the page holds the same
				// string the call receives. Both lookups need a loaded document with elements of
				// these ids; otherwise GetElementById yields null and the call throws
				// NullReferenceException.
				m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", lstrTempSendDataOCX.ToString());
				// The page's AddOrUpdateHashTable script member receives the whole string as its
				// single argument.
				Convert.ToInt32(m_WebBrowserTicker.Document.GetElementById("Ticker").InvokeMember("AddOrUpdateHashTable",lstrTempSendDataOCX.ToString())); 
			}

			// Returns 0 whether or not anything was sent.
			return 0;
		}

		// FUNCTION: ShowTickerMoneyMarketDataInfo(CCommonFeedDataInfo objTickerDataInfo)
		//This function is use to Show TickerInformation 
		//into OCX Window
		private short ShowTickerMoneyMarketDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
		{ 
			StringBuilder lstrTempSendDataOCX = new StringBuilder();
			DateTime m_objRefDateTime;			//Calculate Date and time
			m_objRefDateTime = Convert.ToDateTime("01/01/1980");

			int nTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
			m_objRefDateTime.AddSeconds(nTime);

			// Money market messages carry a fixed 1 under key 102.
			int nInstrumentType = 1;

			string lstrTempDateTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();					

			DateTime FTTime = Convert.ToDateTime(lstrTempDateTime);

			// The check differs from the MCXSEDER variant: a record is sent when its last trade
			// rate or its net change is nonzero, and traded volume plays no part.
			if(f_objTickerDataInfo.m_nLastTradeRate !=0 || f_objTickerDataInfo.m_nNetChange!=0)
			{
				lstrTempSendDataOCX.Append(10 + "=" + "0"); //C_VOLATILE_BEST_BID_ASK_INFO
				lstrTempSendDataOCX.Append("|" + 11 + "=" + "");
				lstrTempSendDataOCX.Append("|" + 12 + "=" + "0");

				lstrTempSendDataOCX.Append("|" + 100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
				lstrTempSendDataOCX.Append("|" + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
				lstrTempSendDataOCX.Append("|" + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
				lstrTempSendDataOCX.Append("|" + 102 + "=" + nInstrumentType);
				lstrTempSendDataOCX.Append("|" + 1011 + "=" + lstrTempDateTime);
				lstrTempSendDataOCX.Append("|" + 103 + "=");
				lstrTempSendDataOCX.Append("|" + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);


				// This variant sends no best bid and ask, contract or extended statistics keys.
				// Instead it adds exchange symbol, contributor, region, city, price multiplier,
				// percentage change, net change and last traded time.
				lstrTempSendDataOCX.Append("|" + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
				lstrTempSendDataOCX.Append("|" + 2501 + "=" + Convert.ToString(CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol)));
				lstrTempSendDataOCX.Append("|" + 2561 + "=" + Convert.ToString(CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol)));
				lstrTempSendDataOCX.Append("|" + 2568 + "=" + (f_objTickerDataInfo.m_nContributorCode));
				lstrTempSendDataOCX.Append("|" + 2569 + "=" + (f_objTickerDataInfo.m_nRegionCode));
				lstrTempSendDataOCX.Append("|" + 2570 + "=" + (f_objTickerDataInfo.m_nCityCode));
				lstrTempSendDataOCX.Append("|" + 2562 + "=" + (f_objTickerDataInfo.m_nPriceMultiplier));
				lstrTempSendDataOCX.Append("|" + 2539 + "=" + f_objTickerDataInfo.m_nPercentageChange);
				lstrTempSendDataOCX.Append("|" + 2564 + "=" + f_objTickerDataInfo.m_nNetChange);
				lstrTempSendDataOCX.Append("|" + 2520 + "=" + f_objTickerDataInfo.m_nLastTradeRate);
				// Last traded time is appended as the raw field value, unlike the message
				// timestamp, which is converted through ConvertDate.
				lstrTempSendDataOCX.Append("|" + 2602 + "=" + f_objTickerDataInfo.m_nLastTradedTime);
				lstrTempSendDataOCX.Append("|" + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
				lstrTempSendDataOCX.Append("|" + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
				lstrTempSendDataOCX.Append("|" + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
				lstrTempSendDataOCX.Append("|" + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
				lstrTempSendDataOCX.Append("|" + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
				
				// Unlike the MCXSEDER variant, the string reaches the page only through the hidden
				// field. The onclick raised next on m_BtnAppletInit comes after this write, so a
				// handler reading m_HdnProfileString sees this record.
				m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", lstrTempSendDataOCX.ToString());
				m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
			}

			// Always 0, whether the record was sent or skipped.
			return 0;
		}
		
	}
}
