/*
 * Turns one decoded feed record into a pipe-separated string of numeric tag=value pairs and hands
 * it to the page shown in m_WebBrowserTicker. Each method here serves one kind of record: one for
 * CCIL CROMS records and one for Tullett FOREX forward records. Each method checks first that the
 * record holds trade data, then appends header tags, text fields, rates and quantities into one
 * StringBuilder. It writes the finished string into the hidden element m_HdnProfileString and then
 * raises onclick on m_BtnAppletInit, so the page script can pick the string up. Neither method
 * keeps any state between calls.
 */
#region "Name Space Referred"

using System;
using System.Windows.Forms;
using System.Text;
using System.Configuration.Install;
using TickerPlant_UI;
using TickerPlant_Common;
#endregion
namespace BriroDor
{
    #region "ChildForm"
    #region "CMDITerminalApp"
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        #region "GetTickerToWriteData"
        /// <summary>
        /// Builds the CCIL CROMS ticker string and sends it to the page. It sends only when the
        /// last trade price, net change or CCIL traded volume is non-zero. In every case that does
        /// not throw, it returns 0.
        /// </summary>
        public short ShowTickerCCILCROMSDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            /// Changed to StringBuilder to minimize application memory
            StringBuilder l_strBuilder = new StringBuilder();
            DateTime l_DdtLastTradedTime = Convert.ToDateTime("01/01/1980");
            int l_nLastTradedTimeStamp = f_objTickerDataInfo.m_nLastTradedTimeStamp;
            l_DdtLastTradedTime.AddSeconds(l_nLastTradedTimeStamp);
            // Tag 1011 carries the record's own last-traded timestamp, as text produced by
            // ConvertDate.
            string l_strLTD = ConvertDate(f_objTickerDataInfo.m_nLastTradedTimeStamp).ToString();                        
           
            // Records where all three values are zero produce no string and no page call, but the
            // method still returns 0.
            if (f_objTickerDataInfo.m_nLastTradePrice != 0 || f_objTickerDataInfo.m_nCCILNetChange != 0 || f_objTickerDataInfo.m_nTradedVolume_CCIL != 0)
            {
                // The first pair has no leading pipe, so this string starts "100=…". The Tullett
                // string below starts with "|100=".
                l_strBuilder.Append(100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_strBuilder.Append("|" + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_strBuilder.Append("|" + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_strBuilder.Append("|" + 102 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode);

                l_strBuilder.Append("|" + 1011 + "=" + l_strLTD);

                // Tag 103 is always sent with an empty value.
                l_strBuilder.Append("|" + 103 + "=");
                l_strBuilder.Append("|" + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_strBuilder.Append("|" + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
                // Each text field goes through CCommonFunctions.RemoveTrailingNullChar before it
                // is appended.
                l_strBuilder.Append("|" + 2545 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrumentShortDescription));
                l_strBuilder.Append("|" + 2735 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btCCILREPOIndicator));
                l_strBuilder.Append("|" + 2582 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSettlementIndicator));
                l_strBuilder.Append("|" + 2585 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btBookIndicator));
                l_strBuilder.Append("|" + 2736 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btMarketTypes_CCIL));
                l_strBuilder.Append("|" + 2605 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrumentIndicator));
                l_strBuilder.Append("|" + 2737 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btCCILTenureIndifier));
                l_strBuilder.Append("|" + 2598 + "=" + f_objTickerDataInfo.m_nMaturityDate);
                l_strBuilder.Append("|" + 2562 + "=" + f_objTickerDataInfo.m_nPriceMultiplier);
                l_strBuilder.Append("|" + 2589 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btBuySellIndicator));
                l_strBuilder.Append("|" + 2590 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btMBPType));
                l_strBuilder.Append("|" + 2591 + "=" + f_objTickerDataInfo.m_nPriceQNo);
                // m_nTotalBuyCount is sent twice, under 2578 here and under 2592 further down.
                // m_nTotalSellCount is likewise sent under both 2580 and 2593.
                l_strBuilder.Append("|" + 2578 + "=" + f_objTickerDataInfo.m_nTotalBuyCount);

                // Only index 0 of m_objBestBuySell is read. The array must hold at least one
                // entry, or indexing throws before anything reaches the page.
                l_strBuilder.Append("|" + 2508 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                l_strBuilder.Append("|" + 2579 + "=" + f_objTickerDataInfo.m_nTotalBuyYieldRate);
                l_strBuilder.Append("|" + 2509 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);

                l_strBuilder.Append("|" + 2580 + "=" + f_objTickerDataInfo.m_nTotalSellCount);
                l_strBuilder.Append("|" + 2510 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                l_strBuilder.Append("|" + 2581 + "=" + f_objTickerDataInfo.m_nTotalSellYieldRate);
                l_strBuilder.Append("|" + 2511 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                l_strBuilder.Append("|" + 2521 + "=" + f_objTickerDataInfo.m_nTotalBuyQty);
                l_strBuilder.Append("|" + 2522 + "=" + f_objTickerDataInfo.m_nTotalSellQty);

                l_strBuilder.Append("|" + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
                l_strBuilder.Append("|" + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
                l_strBuilder.Append("|" + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
                l_strBuilder.Append("|" + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);

                // Tag 2520 is price × multiplier / 100, computed in double and rounded to two
                // places. For example, a price of 10050 with a multiplier of 1 gives 100.5, and a
                // multiplier of 0 gives 0.
                l_strBuilder.Append("|" + 2520 + "=" + Math.Round(((double)f_objTickerDataInfo.m_nLastTradePrice) * ((double)f_objTickerDataInfo.m_nPriceMultiplier)/100d,2));
                l_strBuilder.Append("|" + 2583 + "=" + f_objTickerDataInfo.m_nLastTradedYieldRate);
                l_strBuilder.Append("|" + 2519 + "=" + f_objTickerDataInfo.m_nLastTradedQty);

                l_strBuilder.Append("|" + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume_CCIL);
                l_strBuilder.Append("|" + 2516 + "=" + f_objTickerDataInfo.m_nNoOfTrades);
                l_strBuilder.Append("|" + 2518 + "=" + f_objTickerDataInfo.m_nTradedValue);
                l_strBuilder.Append("|" + 2529 + "=" + f_objTickerDataInfo.m_nWeightedAverage);
                l_strBuilder.Append("|" + 2584 + "=" + f_objTickerDataInfo.m_nWeightedAvgYieldRate);
                // Tag 1004 here takes m_nLastTradedTime. The Tullett method fills the same tag
                // from m_nLastUpdateTime.
                l_strBuilder.Append("|" + 1004 + "=" + f_objTickerDataInfo.m_nLastTradedTime);
                l_strBuilder.Append("|" + 2592 + "=" + f_objTickerDataInfo.m_nTotalBuyCount);
                l_strBuilder.Append("|" + 2593 + "=" + f_objTickerDataInfo.m_nTotalSellCount);
                // m_btMarketTypes_CCIL also appears under 2736 above, so the same text is sent
                // under two tags.
                l_strBuilder.Append("|" + 2540 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btMarketTypes_CCIL));
                l_strBuilder.Append("|" + 2586 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btMarketWatchType));
                l_strBuilder.Append("|" + 2587 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrumentIssueFlag));
                l_strBuilder.Append("|" + 2588 + "=" + f_objTickerDataInfo.m_nTradeSeqNo);
                l_strBuilder.Append("|" + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);                
                l_strBuilder.Append("|" + 2594 + "=" + f_objTickerDataInfo.m_nPreviousCloseYieldRate);
                l_strBuilder.Append("|" + 2575 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbolType));
                
                // The page must be loaded and must contain both element ids. GetElementById
                // returns null for a missing id, and the call chained on it would then throw.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_strBuilder.ToString());
                // The value is set before the click so that the page's onclick handler reads the
                // string just built, not the previous one.
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick"); 
            }
            return 0;
        }
        #endregion

        #region "GetTickerToWriteData"
        /// <summary>
        /// Builds the Tullett FOREX forward ticker string in the same tag=value form and passes it
        /// to the page the same way. It sends only when the last trade rate or net change is
        /// non-zero, and it always returns 0 unless a call throws.
        /// </summary>
        private short ShowTickerTullettFOREXFwdDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {           

            /// Changed to StringBuilder to minimize application memory
            StringBuilder l_strBuilder = new StringBuilder();
            DateTime l_DdtLastTradedTime = Convert.ToDateTime("01/01/1980");
            int l_nLastTradedTimeStamp = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int l_nMsgCode = 1;
            l_DdtLastTradedTime.AddSeconds(l_nLastTradedTimeStamp);
            // Tag 1011 here is taken from the message header timestamp, not from a trade timestamp
            // field in the record.
            string l_strLTD = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
            DateTime l_DdtLTD = Convert.ToDateTime(l_strLTD);

            // Volume is not part of this check, unlike the CCIL method. A record with zero rate
            // and zero net change sends nothing.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nNetChange != 0)
            {
                // Every pair here, the first included, starts with a pipe, so the string begins
                // "|100=".
                l_strBuilder.Append("|" + 100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_strBuilder.Append("|" + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_strBuilder.Append("|" + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                // Tag 102 is always sent as 1, whatever message code the header carries.
                l_strBuilder.Append("|" + 102 + "=" + l_nMsgCode);
                l_strBuilder.Append("|" + 1011 + "=" + l_strLTD);
                l_strBuilder.Append("|" + 103 + "=");
                l_strBuilder.Append("|" + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_strBuilder.Append("|" + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
                // Only symbol text is sent for this record type. There are none of the CCIL
                // instrument, settlement or book fields.
                l_strBuilder.Append("|" + 2501 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                l_strBuilder.Append("|" + 2561 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));

                l_strBuilder.Append("|" + 2568 + "=" + f_objTickerDataInfo.m_nContributorCode);
                l_strBuilder.Append("|" + 2569 + "=" + f_objTickerDataInfo.m_nRegionCode);
                l_strBuilder.Append("|" + 2570 + "=" + f_objTickerDataInfo.m_nCityCode);                
                // Tag 2562 is the negated base-10 logarithm of the multiplier. A multiplier of
                // 0.0001 gives 4, 100 gives -2, and 0 makes Math.Log10 return negative infinity,
                // so infinity is printed.
                l_strBuilder.Append("|" + 2562 + "=" + (-1 * (Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier))));
                // As in the CCIL method, only index 0 of m_objBestBuySell is read, and only the
                // rates are sent, not the quantities.
                l_strBuilder.Append("|" + 2508 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                l_strBuilder.Append("|" + 2510 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                l_strBuilder.Append("|" + 2539 + "=" + f_objTickerDataInfo.m_nPercentageChange);
                l_strBuilder.Append("|" + 2564 + "=" + f_objTickerDataInfo.m_nNetChange);
                // Unlike CCIL tag 2520, the last trade rate is sent as stored, with no multiplier
                // or rounding.
                l_strBuilder.Append("|" + 2520 + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                l_strBuilder.Append("|" + 1004 + "=" + f_objTickerDataInfo.m_nLastUpdateTime);
                l_strBuilder.Append("|" + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                l_strBuilder.Append("|" + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
                l_strBuilder.Append("|" + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
                l_strBuilder.Append("|" + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
                l_strBuilder.Append("|" + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
                // This hand-off to the page is the same as in the CCIL method, and it needs the
                // same two elements to be present.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_strBuilder.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick"); 
            }
            return 0;
        }
        #endregion

	}

	#endregion
    #endregion
}
