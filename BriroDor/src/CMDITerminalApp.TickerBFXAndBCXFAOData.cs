/*
 * Turns one feed record into a pipe-delimited string of numeric tag=value pairs and hands it to
 * the page hosted in m_WebBrowserTicker. Each of the three methods checks whether the record
 * carries trade data, appends its tags in a fixed order, writes the result into the hidden field
 * m_HdnProfileString, and then signals the page. The first two signal by calling
 * AddOrUpdateHashTable on the Ticker element with the same string, while the third raises onclick
 * on m_BtnAppletInit. Every method returns 0 whether or not anything was sent, and tag 102 carries
 * version 1, 3 or 4 to tell the variants apart.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /// <summary>
        /// Builds the tag string for a derivative quote and sends it only when the last trade rate
        /// or the traded volume is nonzero; otherwise the page is left untouched.
        /// </summary>
        private short ShowTickerBFXFAODataInfo (TickerPlant_UI.CCommonFeedDataInfo f_objTickerDataInfo)
		{
			StringBuilder lStrTickerString = new StringBuilder (10240);
			// The base date string has 01 for both day and month, so it parses to the same date
			// whichever order the current culture reads them in.
			DateTime lDtTimeStamp,ldtMarketTime = Convert.ToDateTime ("01/01/1980");
			int liMsgVersion = 1;
			lDtTimeStamp = ldtMarketTime.AddSeconds (f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);

			if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
			{
				// Tags 10 to 12 are sent as fixed placeholders with value 0.
				lStrTickerString.Append ("10="+"0"+'|');
				lStrTickerString.Append ("11="+"0"+'|');
				lStrTickerString.Append ("12="+"0"+'|');
				lStrTickerString.Append ("100="+f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId+'|');
				lStrTickerString.Append ("101="+f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory+'|');
				lStrTickerString.Append ("105="+f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType+'|');
				lStrTickerString.Append ("102="+liMsgVersion+'|');
				
				DateTime				ldtTradeTime;
				// Trade time comes from ConvertDate and is written with the default ToString, so
				// its text follows the current culture's date format.
				ldtTradeTime = ConvertDate (f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
				String	lStrCurrentTime = ldtTradeTime.ToString ();

				lStrTickerString.Append ("1011="+ lStrCurrentTime + '|');

				// Tags such as 103, 2519, 1004 and 2518 are sent with an empty value, so the key
				// is still present in the string.
				lStrTickerString.Append ("103="+'|');
				lStrTickerString.Append ("104="+f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength+'|');
				lStrTickerString.Append ("700="+f_objTickerDataInfo.m_nFTCode+'|');
				lStrTickerString.Append ("2545="+f_objTickerDataInfo.m_nInstrumentIdentifier+'|');
				lStrTickerString.Append ("2548="+f_objTickerDataInfo.m_nIdentifierOfTheUnderlying+'|');
				// Byte fields such as the symbol go through RemoveTrailingNullChar before being
				// appended as text.
				lStrTickerString.Append ("2501="+TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (f_objTickerDataInfo.m_btSymbol)+'|');
				lStrTickerString.Append ("1014="+f_objTickerDataInfo.m_nContractExpiry+'|');
				lStrTickerString.Append ("2541="+f_objTickerDataInfo.m_nStrikePrice+'|');
				lStrTickerString.Append ("2542="+TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (f_objTickerDataInfo.m_btOptionType) + '|');
				// Only the first entry of m_objBestBuySell is read, so the array must hold at
				// least one entry.
				lStrTickerString.Append ("2509="+f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty+'|');
				// Buy, sell and last trade rates are divided by 100 and rounded to two decimals,
				// so a raw 123456 becomes 1234.56. Open, high, low, close and previous close below
				// are appended unscaled.
				lStrTickerString.Append ("2508="+System.Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate/100d,2)+'|');
				lStrTickerString.Append ("2511="+f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty+'|');
				lStrTickerString.Append ("2510="+System.Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100d,2) + '|');
				lStrTickerString.Append ("2520="+System.Math.Round(f_objTickerDataInfo.m_nLastTradeRate/100d,2)+ '|');
				lStrTickerString.Append ("2519=" + '|');
				lStrTickerString.Append ("1004="+'|');
				lStrTickerString.Append ("2534=" + f_objTickerDataInfo.m_nWeightedAverage +'|');
				lStrTickerString.Append ("2517="+ f_objTickerDataInfo.m_nTradedVolume +'|');
				lStrTickerString.Append ("2535="+ f_objTickerDataInfo.m_nOpenInterest + '|');
				lStrTickerString.Append ("2518=" + '|');
				lStrTickerString.Append ("2549="+ TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (f_objTickerDataInfo.m_btRateUnit) + '|');
				lStrTickerString.Append ("2537="+ f_objTickerDataInfo.m_nQuotationSize +'|');
				lStrTickerString.Append ("2565=" + f_objTickerDataInfo.m_nPreviousCloseRate + '|');				
				lStrTickerString.Append ("2512=" + f_objTickerDataInfo.m_nOpenRate + '|');
				lStrTickerString.Append ("2513=" + f_objTickerDataInfo.m_nHighRate + '|');
				lStrTickerString.Append ("2514=" + f_objTickerDataInfo.m_nLowRate + '|');
				// Tag 2562 is the negated base-10 log of the price multiplier: a multiplier of 100
				// gives -2, and a multiplier of 0 gives positive infinity.
				lStrTickerString.Append ("2562=" + -System.Math.Log10 ((double) f_objTickerDataInfo.m_nPriceMultiplier) + '|');
				// The last tag has no trailing separator, so the string never ends with a pipe.
				lStrTickerString.Append ("2515=" + f_objTickerDataInfo.m_nCloseRate);

                // GetElementById returns null when the id is missing, so the page must contain
                // m_HdnProfileString and Ticker or these calls throw.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", lStrTickerString.ToString());
                HtmlElement lObjHtmlElement = m_WebBrowserTicker.Document.GetElementById("Ticker");
                // The hidden field is set first, and the same string is also passed directly as
                // the argument to AddOrUpdateHashTable.
                int AddOrUpdateHashTable = Convert.ToInt32(lObjHtmlElement.InvokeMember("AddOrUpdateHashTable", new Object[] { lStrTickerString.ToString()}));
			}
			return 0;
		}

        /// <summary>
        /// Index variant: it sends only when the last trade rate is nonzero, and traded volume is
        /// not checked.
        /// </summary>
        private short ShowTickerBFXFAOIndicesDataInfo (TickerPlant_UI.CCommonFeedDataInfo f_objTickerDataInfo)
		{
			StringBuilder lStrTickerString = new StringBuilder ();
			DateTime lDtTimeStamp,ldtMarketTime = Convert.ToDateTime ("01/01/1980");
			int liMsgVersion = 3;
			// lDtTimeStamp counts the header time stamp as seconds after midnight on 1 January
			// 1980, so a value of 86400 gives 2 January 1980 00:00:00.
			lDtTimeStamp = ldtMarketTime.AddSeconds (f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);			
			
			if (f_objTickerDataInfo.m_nLastTradeRate != 0)
			{
				lStrTickerString.Append ("10="+"0" + '|');
				lStrTickerString.Append ("11=" + '|');
				lStrTickerString.Append ("12="+"0"+ '|');
				lStrTickerString.Append ("100="+f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId+ '|');
				lStrTickerString.Append ("101="+f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory+ '|');
				lStrTickerString.Append ("105="+f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType+ '|');
				lStrTickerString.Append ("102="+liMsgVersion+'|');
				// The index time is the 1980-based timestamp formatted with a 24-hour clock.
				lStrTickerString.Append ("1011="+lDtTimeStamp.ToString ("ddMMMyyyy HH:mm:ss")+ '|');
				lStrTickerString.Append ("103=" + '|');
				lStrTickerString.Append ("104="+f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength+ '|');
				lStrTickerString.Append ("700="+f_objTickerDataInfo.m_nFTCode+ '|');
				// Indices use 2552 and 2550 for instrument and symbol, in place of the 2545, 2548
				// and 2501 tags of the derivative quote.
				lStrTickerString.Append ("2552="+TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (f_objTickerDataInfo.m_btInstrument)+ '|');
				lStrTickerString.Append ("2565="+f_objTickerDataInfo.m_nPreviousCloseRate+'|');
				lStrTickerString.Append ("2550="+TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (f_objTickerDataInfo.m_btSymbol) + '|');
				lStrTickerString.Append ("2562="+ -System.Math.Log10 ((double) f_objTickerDataInfo.m_nPriceMultiplier)+ '|');
				// Tag 1301 carries the raw last trade rate while 2520 carries it divided by 100
				// and rounded, so 150025 is sent as both 150025 and 1500.25.
				lStrTickerString.Append ("1301="+f_objTickerDataInfo.m_nLastTradeRate+'|');
				lStrTickerString.Append ("2520="+System.Math.Round(f_objTickerDataInfo.m_nLastTradeRate/100d,2)+ '|');
				// Previous close is sent twice, under 2565 and 2557.
				lStrTickerString.Append ("2557="+f_objTickerDataInfo.m_nPreviousCloseRate+'|'); //Previous cls rate
				lStrTickerString.Append ("2512=" + f_objTickerDataInfo.m_nOpenRate + '|');
				lStrTickerString.Append ("2513=" + f_objTickerDataInfo.m_nHighRate + '|');
				lStrTickerString.Append ("2514=" + f_objTickerDataInfo.m_nLowRate + '|');
				lStrTickerString.Append ("2515=" + f_objTickerDataInfo.m_nCloseRate);

                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", lStrTickerString.ToString());
                HtmlElement lObjHtmlElement = m_WebBrowserTicker.Document.GetElementById("Ticker");
                int AddOrUpdateHashTable = Convert.ToInt32(lObjHtmlElement.InvokeMember("AddOrUpdateHashTable", new Object[] { lStrTickerString.ToString() }));
			}
			return 0;
		}

        /// <summary>
        /// Version 4 variant: it has the same send condition as the derivative quote, but rates are
        /// appended raw and the page is signalled through a click event.
        /// </summary>
        private short ShowTickerBCXFAODataInfo (TickerPlant_UI.CCommonFeedDataInfo f_objTickerDataInfo)
		{
			StringBuilder lStrTickerString = new StringBuilder ();					
			DateTime lDtTimeStamp,ldtMarketTime = Convert.ToDateTime ("01/01/1980");
			int liMsgVersion = 4;
			lDtTimeStamp = ldtMarketTime.AddSeconds (f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
			
			// The trade time text is built before the send check, so ConvertDate runs for every
			// record, including ones that are not sent.
			String	lStrCurrentTime = ConvertDate (f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
			Convert.ToDateTime (lStrCurrentTime);

			if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
			{

				lStrTickerString.Append ("10="+"0"+ '|');
				lStrTickerString.Append ("11=" + '|');
				lStrTickerString.Append ("12="+"0"+ '|');
				lStrTickerString.Append ("100="+f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId+ '|');
				lStrTickerString.Append ("101="+f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory+ '|');
				lStrTickerString.Append ("105="+f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType+ '|');
				lStrTickerString.Append ("102="+liMsgVersion+'|');
				
				lStrTickerString.Append ("1011="+ lStrCurrentTime + '|');

				lStrTickerString.Append ("103=" + '|');
				lStrTickerString.Append ("104="+f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength+ '|');
				lStrTickerString.Append ("700="+f_objTickerDataInfo.m_nFTCode+ '|');

				// Identifies the contract by asset token, product code and symbol info instead of
				// the instrument identifiers used by the derivative quote.
				lStrTickerString.Append ("2769="+f_objTickerDataInfo.m_nAssetToken+'|');
				lStrTickerString.Append ("2628="+TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (f_objTickerDataInfo.m_btProductCode) + '|');
				lStrTickerString.Append ("2501=" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (f_objTickerDataInfo.m_btSymbolInfo) + '|');
				
				lStrTickerString.Append ("1014="+f_objTickerDataInfo.m_nContractExpiry+'|');
				lStrTickerString.Append ("2541="+f_objTickerDataInfo.m_nStrikePrice+'|');
				lStrTickerString.Append ("2542="+TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (f_objTickerDataInfo.m_btOptionType) + '|');
				
				lStrTickerString.Append ("2509="+f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty+'|');
				// Buy, sell and last trade rates are appended as stored, with no division by 100,
				// unlike ShowTickerBFXFAODataInfo.
				lStrTickerString.Append ("2508="+f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate+'|');
				lStrTickerString.Append ("2511="+f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty+'|');
				lStrTickerString.Append ("2510="+f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate + '|');
				
				lStrTickerString.Append ("2520="+f_objTickerDataInfo.m_nLastTradeRate+ '|');
				// Unlike the other variants, 2519 carries the last traded quantity here instead of
				// an empty value.
				lStrTickerString.Append ("2519="+f_objTickerDataInfo.m_nLastTradedQty + '|');
				// Tag 1004 is the quote's own time, its header time stamp.
				lStrTickerString.Append ("1004=" + lDtTimeStamp.ToString ("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + '|');
				lStrTickerString.Append ("2534=" + f_objTickerDataInfo.m_nWeightedAverage +'|');
				lStrTickerString.Append ("2517="+ f_objTickerDataInfo.m_nTradedVolume +'|');
				lStrTickerString.Append ("2535="+ f_objTickerDataInfo.m_nOpenInterest + '|');
				lStrTickerString.Append ("2518=" + '|');
				lStrTickerString.Append ("2549="+ TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (f_objTickerDataInfo.m_btRateUnit) + '|');
				lStrTickerString.Append ("2537="+ f_objTickerDataInfo.m_nQuotationSize +'|');
				lStrTickerString.Append ("2565=" + f_objTickerDataInfo.m_nPreviousCloseRate + '|');
				lStrTickerString.Append ("2512=" + f_objTickerDataInfo.m_nOpenRate + '|');
				lStrTickerString.Append ("2513=" + f_objTickerDataInfo.m_nHighRate + '|');
				lStrTickerString.Append ("2514=" + f_objTickerDataInfo.m_nLowRate + '|');
				// This variant sends no price multiplier tag 2562.
				lStrTickerString.Append ("2515=" + f_objTickerDataInfo.m_nCloseRate);
				
				// Here the string goes only into the hidden field, with no script call, and then
				// onclick is raised on m_BtnAppletInit. Setting the field first means it already
				// holds the new string when any click handler runs.
				m_WebBrowserTicker.Document.GetElementById ("m_HdnProfileString").SetAttribute ("value",lStrTickerString.ToString());
				HtmlElement lObjHtmlElement = m_WebBrowserTicker.Document.GetElementById ("m_BtnAppletInit");
				lObjHtmlElement.RaiseEvent ("onclick");
			}
			return 0;
		}
	}
}
