/*
 * Turns one parsed feed record into a pipe-separated list of numeric tag=value pairs and hands it
 * to the ticker page hosted in m_WebBrowserTicker. There is one method per feed family: SMX, LIFFE
 * and DGCX. Each method builds the string only when the record shows trading activity, writes it
 * into the page's hidden m_HdnProfileString element, and then signals the page. The SMX path calls
 * the script member AddOrUpdateHashTable on the Ticker element with the same string, while the
 * LIFFE and DGCX paths raise onclick on m_BtnAppletInit. All three share the header tags and the
 * rate scaling, and all three return 0 whether or not anything was sent.
 */
#region Using

using System;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
#endregion


namespace BriroDor
{
	public partial class CMDITerminalApp : Form
	{

		/// <summary>
		/// Builds the SMX quote string and pushes it into the page, returning 0 in every case. A
		/// record whose last trade rate and traded volume are both zero is skipped, so the page
		/// keeps its previous data. Tags 103, 2519, 1004 and 2518 are sent with empty values.
		/// </summary>
		private short ShowTickerSMXFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
		{
			StringBuilder l_sblProfileData = new StringBuilder(10240); 
			short l_retCode = 0;
			
			DateTime l_datConvMainDate;
			DateTime l_datConvDate;
			int l_ntimeInSecs = 0;
			int l_nTradeDateInMicroSecs = 1;
			 
			// Day and month are both 01 in this literal, so it parses to the same date under
			// day-first and month-first cultures.
			l_datConvMainDate = Convert.ToDateTime("01/01/1980");
			l_datConvDate = l_datConvMainDate;
			l_datConvDate = l_datConvMainDate;
			l_ntimeInSecs = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
			l_nTradeDateInMicroSecs = 1;
			l_datConvDate.AddSeconds(l_ntimeInSecs);

			//segno=10 trdr=11 MC=12 se=100 mt=101 ic=105 sqno=102 upd_indc=103 timestamp=1011 msglngth=104 ftCode=700 insidintfr=2545 idntfrU=2548 sym=2501 expnDT=1014 strkpr=2541 optype=2542 bqt=2509 brt=2508 sqt=2511 srt=2510 LTP=2520 Chngdir=2519 dtTm=1004 aqt=2534 vol=2517 oin=2535 tnovr=2518 rtUnt=2549 QS=2537 CP=2565 OP=2512 HP=2513 LP=2514 mulFac=2562 CP=2515

			if ((f_objTickerDataInfo.m_nLastTradeRate != 0) || (f_objTickerDataInfo.m_nTradedVolume !=0))
			{
				// graph data starts here
				l_sblProfileData.Append(10 + "=0");
				l_sblProfileData.Append("|" + 11 + "=0");
				l_sblProfileData.Append("|" + 12 + "=0");
				l_sblProfileData.Append("|" + 100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
				l_sblProfileData.Append("|" + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
				l_sblProfileData.Append("|" + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
				// Tag 102 always carries 1, since this variable is set to 1 and never changed.
				l_sblProfileData.Append("|" + 102 + "=" + l_nTradeDateInMicroSecs);
				// Tag 1011 takes the header time stamp through ConvertDate, separately from the
				// 1980-based conversion that the other two methods use for tag 1004.
				string strNoticeDate =  ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
				l_sblProfileData.Append("|" + 1011 + "=" + strNoticeDate);
				l_sblProfileData.Append("|" + 103 + "=");
				l_sblProfileData.Append("|" + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);

				l_sblProfileData.Append("|" + 700 + "=" +	f_objTickerDataInfo.m_nFTCode);
				l_sblProfileData.Append("|" + 2545 + "=" + f_objTickerDataInfo.m_nInstrumentIdentifier);
				l_sblProfileData.Append("|" + 2548 + "=" + f_objTickerDataInfo.m_nIdentifierOfTheUnderlying);
				// Symbol, option type and rate unit are byte arrays, and each passes through
				// RemoveTrailingNullChar before it is appended.
				l_sblProfileData.Append("|" + 2501 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
				l_sblProfileData.Append("|" + 1014 + "=" + f_objTickerDataInfo.m_nContractExpiry);
				l_sblProfileData.Append("|" + 2541 + "=" + f_objTickerDataInfo.m_nStrikePrice);
				l_sblProfileData.Append("|" + 2542 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));

				// Only the first best buy/sell level is sent, so the record must hold at least one
				// entry or this index throws.
				l_sblProfileData.Append("|" + 2509 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
				// Best rates and the last trade rate are divided by 100.00 and rounded to two
				// places: a buy rate of 12345 is sent as 123.45. Open, high, low, close and
				// previous close below are appended as received, without this scaling.
				l_sblProfileData.Append("|" + 2508 + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate/100.00,2));
				l_sblProfileData.Append("|" + 2511 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
				l_sblProfileData.Append("|" + 2510 + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate/100.00,2));

				l_sblProfileData.Append("|" + 2520 + "=" + Math.Round(f_objTickerDataInfo.m_nLastTradeRate/100.00,2));
				l_sblProfileData.Append("|" + 2519 + "=");
				l_sblProfileData.Append("|" + 1004 + "=");
				l_sblProfileData.Append("|" + 2534 + "=" + f_objTickerDataInfo.m_nWeightedAverage);
				l_sblProfileData.Append("|" + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume);
				l_sblProfileData.Append("|" + 2535 + "=" + f_objTickerDataInfo.m_nOpenInterest);
				l_sblProfileData.Append("|" + 2518 + "=");
				l_sblProfileData.Append("|" + 2549 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btRateUnit));
				l_sblProfileData.Append("|" + 2537 + "=" + f_objTickerDataInfo.m_nQuotationSize);
				l_sblProfileData.Append("|" + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
				l_sblProfileData.Append("|" + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
				l_sblProfileData.Append("|" + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
				l_sblProfileData.Append("|" + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
				// Tag 2562 is the negated base-10 logarithm of the price multiplier: 100 gives 2,
				// 10000 gives 4, and 1 gives 0. A zero multiplier yields positive infinity.
				l_sblProfileData.Append("|" + 2562 + "=" + (-(Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier))));
				l_sblProfileData.Append("|" + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);

				// The hidden field is filled before the script call, so it already holds the new
				// string when the page runs AddOrUpdateHashTable. GetElementById returns null for
				// an absent id, so the loaded page must contain both m_HdnProfileString and
				// Ticker.
				m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_sblProfileData.ToString());
				int l_nFlag = Convert.ToInt32(m_WebBrowserTicker.Document.GetElementById("Ticker"). InvokeMember("AddOrUpdateHashTable", l_sblProfileData.ToString()));
			}

			return l_retCode;
		}

		/// <summary>
		/// Builds the LIFFE quote string and pushes it to the page. Unlike the SMX path, a nonzero
		/// net change alone is enough to send. The string adds exchange symbol (2561), strike price
		/// multiplier (2563), percentage change (2539), net change (2564), circuit limits (2527,
		/// 2528), session indicator (2567) and a filled 1004 time. It leaves out the instrument
		/// identifiers, rate unit and quotation size, and it places the weighted average under 2529
		/// instead of 2534.
		/// </summary>
		private short ShowTickerLIFFEFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
		{
			StringBuilder l_sblProfileData = new StringBuilder(); 
			short l_retCode = 0;



			DateTime l_datConvMainDate;
			DateTime l_datConvDate;
			int l_ntimeInSecs = 0;
			int l_nTradeDateInMicroSecs = 1;
 
			l_datConvMainDate = Convert.ToDateTime("01/01/1980");
			l_datConvDate = l_datConvMainDate;
			l_datConvDate = l_datConvMainDate;
			// Tag 1004 below adds this count of seconds to 1980-01-01 00:00:00: a time stamp of
			// 90061 gives 1980-01-02 01:01:01, formatted with the invariant culture.
			l_ntimeInSecs = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
			l_nTradeDateInMicroSecs = 1;
			l_datConvDate.AddSeconds(l_ntimeInSecs);

			//segno=10 trdr=11 MC=12 se=100 mt=101 ic=105 sqno=102 upd_indc=103 timestamp=1011 msglngth=104 ftCode=700 insidintfr=2545 idntfrU=2548 sym=2501 expnDT=1014 strkpr=2541 optype=2542 bqt=2509 brt=2508 sqt=2511 srt=2510 LTP=2520 Chngdir=2519 dtTm=1004 aqt=2534 vol=2517 oin=2535 tnovr=2518 rtUnt=2549 QS=2537 CP=2565 OP=2512 HP=2513 LP=2514 mulFac=2562 CP=2515

			if ((f_objTickerDataInfo.m_nLastTradeRate != 0) || (f_objTickerDataInfo.m_nNetChange != 0) || (f_objTickerDataInfo.m_nTradedVolume !=0))
			{
				// graph data starts here
				l_sblProfileData.Append(10 + "=0");
				l_sblProfileData.Append("|" + 11 + "=0");
				l_sblProfileData.Append("|" + 12 + "=0");
				l_sblProfileData.Append("|" + 100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
				l_sblProfileData.Append("|" + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
				l_sblProfileData.Append("|" + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
				l_sblProfileData.Append("|" + 102 + "=" + l_nTradeDateInMicroSecs);
				string strNoticeDate =  ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
				l_sblProfileData.Append("|" + 1011 + "=" + strNoticeDate);
				// Tag 103 is sent as 0 here, whereas the SMX and DGCX paths leave it empty.
				l_sblProfileData.Append("|" + 103 + "=0");
				l_sblProfileData.Append("|" + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
				l_sblProfileData.Append("|" + 700 + "=" +	f_objTickerDataInfo.m_nFTCode);
				l_sblProfileData.Append("|" + 2501 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
				l_sblProfileData.Append("|" + 2561 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
				l_sblProfileData.Append("|" + 2542 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
				l_sblProfileData.Append("|" + 2562 + "=" + (-(Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier))));
				l_sblProfileData.Append("|" + 2563 + "=" + f_objTickerDataInfo.m_nStrikePriceMultiplier);
				l_sblProfileData.Append("|" + 1014 + "=" + f_objTickerDataInfo.m_nContractExpiry);
				l_sblProfileData.Append("|" + 2541 + "=" + f_objTickerDataInfo.m_nStrikePrice);
				l_sblProfileData.Append("|" + 2509 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
				// Uses the same hundredths scaling as the SMX path, so 9950 is sent as 99.5.
				l_sblProfileData.Append("|" + 2508 + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate/100.00,2));
				l_sblProfileData.Append("|" + 2511 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
				l_sblProfileData.Append("|" + 2510 + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate/100.00,2));
				l_sblProfileData.Append("|" + 2539 + "=" + f_objTickerDataInfo.m_nPercentageChange);
				l_sblProfileData.Append("|" + 2529 + "=" + f_objTickerDataInfo.m_nWeightedAverage);
				l_sblProfileData.Append("|" + 2564 + "=" + f_objTickerDataInfo.m_nNetChange);
				l_sblProfileData.Append("|" + 2520 + "=" + Math.Round(f_objTickerDataInfo.m_nLastTradeRate/100.00,2));
				l_sblProfileData.Append("|" + 2519 + "=");
				// This value comes from the quote's message header time stamp.
				l_sblProfileData.Append("|" + 1004 + "=" + l_datConvMainDate.AddSeconds(l_ntimeInSecs).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
				l_sblProfileData.Append("|" + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume);
				l_sblProfileData.Append("|" + 2527 + "=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
				l_sblProfileData.Append("|" + 2528 + "=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
				l_sblProfileData.Append("|" + 2535 + "=" + f_objTickerDataInfo.m_nOpenInterest);
				l_sblProfileData.Append("|" + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
				l_sblProfileData.Append("|" + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
				l_sblProfileData.Append("|" + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
				l_sblProfileData.Append("|" + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
				l_sblProfileData.Append("|" + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
				l_sblProfileData.Append("|" + 2567 + "=" + f_objTickerDataInfo.m_nSessionIndicator);

				m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_sblProfileData.ToString());
				// The page is signalled by raising onclick on m_BtnAppletInit once the hidden
				// field has been filled, rather than by a script call. Both elements must exist in
				// the loaded document.
				m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
			}

			return l_retCode;
		}
		/// <summary>
		/// Builds the DGCX quote string and pushes it to the page through m_BtnAppletInit, like the
		/// LIFFE path. Its send condition and tag set match the SMX path, except that tag 1004
		/// carries the 1980-based time stamp instead of being empty.
		/// </summary>
		private short ShowTickerDGCXFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
		{
			StringBuilder l_sblProfileData = new StringBuilder(); 
			short l_retCode = 0;



			DateTime l_datConvMainDate;
			DateTime l_datConvDate;
			int l_ntimeInSecs = 0;
			int l_nTradeDateInMicroSecs = 1;
			 
			l_datConvMainDate = Convert.ToDateTime("01/01/1980");
			l_datConvDate = l_datConvMainDate;
			l_datConvDate = l_datConvMainDate;
			l_ntimeInSecs = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
			l_nTradeDateInMicroSecs = 1;
			l_datConvDate.AddSeconds(l_ntimeInSecs);

			//segno=10 trdr=11 MC=12 se=100 mt=101 ic=105 sqno=102 upd_indc=103 timestamp=1011 msglngth=104 ftCode=700 insidintfr=2545 idntfrU=2548 sym=2501 expnDT=1014 strkpr=2541 optype=2542 bqt=2509 brt=2508 sqt=2511 srt=2510 LTP=2520 Chngdir=2519 dtTm=1004 aqt=2534 vol=2517 oin=2535 tnovr=2518 rtUnt=2549 QS=2537 CP=2565 OP=2512 HP=2513 LP=2514 mulFac=2562 CP=2515

			if ((f_objTickerDataInfo.m_nLastTradeRate != 0) || (f_objTickerDataInfo.m_nTradedVolume !=0))
			{
				// graph data starts here
				l_sblProfileData.Append(10 + "=0");
				l_sblProfileData.Append("|" + 11 + "=0");
				l_sblProfileData.Append("|" + 12 + "=0");
				l_sblProfileData.Append("|" + 100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
				l_sblProfileData.Append("|" + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
				l_sblProfileData.Append("|" + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
				// Tag 102 is fixed at 1 here as well.
				l_sblProfileData.Append("|" + 102 + "=" + l_nTradeDateInMicroSecs);
				string strNoticeDate =  ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
				l_sblProfileData.Append("|" + 1011 + "=" + strNoticeDate);
				l_sblProfileData.Append("|" + 103 + "=");
				l_sblProfileData.Append("|" + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);

				l_sblProfileData.Append("|" + 700 + "=" +	f_objTickerDataInfo.m_nFTCode);
				l_sblProfileData.Append("|" + 2545 + "=" + f_objTickerDataInfo.m_nInstrumentIdentifier);
				l_sblProfileData.Append("|" + 2548 + "=" + f_objTickerDataInfo.m_nIdentifierOfTheUnderlying);
				l_sblProfileData.Append("|" + 2501 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
				l_sblProfileData.Append("|" + 1014 + "=" + f_objTickerDataInfo.m_nContractExpiry);
				l_sblProfileData.Append("|" + 2541 + "=" + f_objTickerDataInfo.m_nStrikePrice);
				l_sblProfileData.Append("|" + 2542 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));

				// Only the first best buy/sell level is read, which again requires at least one
				// entry.
				l_sblProfileData.Append("|" + 2509 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
				l_sblProfileData.Append("|" + 2508 + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate/100.00,2));
				l_sblProfileData.Append("|" + 2511 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
				l_sblProfileData.Append("|" + 2510 + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate/100.00,2));

				// The last trade rate uses the same hundredths scaling, so 5000 is sent as 50.
				l_sblProfileData.Append("|" + 2520 + "=" + Math.Round(f_objTickerDataInfo.m_nLastTradeRate/100.00,2));
				l_sblProfileData.Append("|" + 2519 + "=");
				// This value comes from the quote's message header time stamp.
				l_sblProfileData.Append("|" + 1004 + "=" + l_datConvMainDate.AddSeconds(l_ntimeInSecs).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
				l_sblProfileData.Append("|" + 2534 + "=" + f_objTickerDataInfo.m_nWeightedAverage);
				l_sblProfileData.Append("|" + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume);
				l_sblProfileData.Append("|" + 2535 + "=" + f_objTickerDataInfo.m_nOpenInterest);
				l_sblProfileData.Append("|" + 2518 + "=");
				l_sblProfileData.Append("|" + 2549 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btRateUnit));
				l_sblProfileData.Append("|" + 2537 + "=" + f_objTickerDataInfo.m_nQuotationSize);
				l_sblProfileData.Append("|" + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
				l_sblProfileData.Append("|" + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
				// Tag 2562 is computed the same way as in the SMX path, but here it sits between
				// the open and high rates in the string.
				l_sblProfileData.Append("|" + 2562 + "=" + (-(Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier))));
				l_sblProfileData.Append("|" + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
				l_sblProfileData.Append("|" + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
				l_sblProfileData.Append("|" + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);

				// The hidden field is set before onclick is raised, so the page sees the new
				// string when it handles the click.
				m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_sblProfileData.ToString());
				m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
			}

			return l_retCode;
		}
	}
	

}
