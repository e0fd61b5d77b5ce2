/*
 * Turns one CCommonFeedDataInfo tick into a pipe-separated string of "tag=value" pairs and hands
 * it to the page in m_WebBrowserTicker: the string goes into the hidden element
 * m_HdnProfileString, then an onclick is raised on m_BtnAppletInit. Ticks whose last trade rate,
 * net change and traded volume are all zero are dropped before the page is touched. The FOREXMIFOR
 * variant opens with tags 10, 11 and 12 and copies the header's message code. The FOREXMIOIS
 * variant starts at tag 100 and always sends message code 4. Both methods return 0 on every path.
 */
#region USING DIRECTIVES

using System;
using System.Text;
using System.Windows.Forms;
using System.Configuration.Install;

using TickerPlant_Common;
using TickerPlant_UI;
using VelviNor;

#endregion USING DIRECTIVES

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        // This function will show tick by tick data
        private short ShowTickerTPContributorFOREXMIFORDataInfo(TickerPlant_UI.CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_stbTickerUpdate = new StringBuilder();
            System.DateTime l_LastTradedTimeStampAsDateTime;
            string l_strConvertDate;
            DateTime l_DateTimeLastTradedTimeStamp;
            l_LastTradedTimeStampAsDateTime = System.Convert.ToDateTime("01/01/1980");
            int l_nLastTradedTimeStamp = f_objTickerDataInfo.m_nLastTradedTimeStamp;
            l_LastTradedTimeStampAsDateTime.AddSeconds(l_nLastTradedTimeStamp);

            // ConvertDate's result is turned into text and parsed back with the current culture.
            // This runs before the zero check, so text that Convert.ToDateTime cannot parse throws
            // a FormatException even for a tick that would be dropped.
            l_strConvertDate = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();

            l_DateTimeLastTradedTimeStamp = System.Convert.ToDateTime(l_strConvertDate);

            // A tick is dropped only when all three values are zero. With rate 0, net change 0 and
            // volume 500, it is still sent, and tag 2520 becomes 0.
            if ((f_objTickerDataInfo.m_nLastTradeRate == 0) && (f_objTickerDataInfo.m_nNetChange == 0) && (f_objTickerDataInfo.m_nTradedVolume == 0))
            {
                return 0;  // if lasttradedrate is 0, just return. because we dont want to overwrite previous price with zero.
            }
            else
            {
                // Builds "10=0", and every later pair starts with "|". With tag 11, the start
                // reads "10=0|11=|12=0". Tags 11 and 103 are sent with the key present and an
                // empty value.
                l_stbTickerUpdate.Append(10.ToString() + "=" + 0);
                l_stbTickerUpdate.Append("|" + 11 + "=");
                l_stbTickerUpdate.Append("|" + 12 + "=" + 0);
                l_stbTickerUpdate.Append("|" + 100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_stbTickerUpdate.Append("|" + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_stbTickerUpdate.Append("|" + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_stbTickerUpdate.Append("|" + 102 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode);
                l_stbTickerUpdate.Append("|" + 1011 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                l_stbTickerUpdate.Append("|" + 103 + "=");
                l_stbTickerUpdate.Append("|" + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);

                l_stbTickerUpdate.Append("|" + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
                // The source, exchange symbol and symbol are byte fields. Each goes through
                // CCommonFunctions.RemoveTrailingNullChar before it is appended to the string.
                l_stbTickerUpdate.Append("|" + 2571 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSource));
                l_stbTickerUpdate.Append("|" + 2561 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                l_stbTickerUpdate.Append("|" + 2501 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                l_stbTickerUpdate.Append("|" + 2562 + "=" + f_objTickerDataInfo.m_nPriceMultiplier);

                // Only the first best buy/sell level is sent. m_objBestBuySell must have at least
                // one element, or indexing throws.
                l_stbTickerUpdate.Append("|" + 2508 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                l_stbTickerUpdate.Append("|" + 2509 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                l_stbTickerUpdate.Append("|" + 2510 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                l_stbTickerUpdate.Append("|" + 2511 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                l_stbTickerUpdate.Append("|" + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
                l_stbTickerUpdate.Append("|" + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
                l_stbTickerUpdate.Append("|" + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
                l_stbTickerUpdate.Append("|" + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
                // Only the last trade rate is scaled here. The other rates go out as received,
                // with the multiplier sent separately in tag 2562. Example: rate 12345 with
                // multiplier 100 gives "2520=1234500".
                l_stbTickerUpdate.Append("|" + 2520 + "=" + f_objTickerDataInfo.m_nLastTradeRate * f_objTickerDataInfo.m_nPriceMultiplier);
                l_stbTickerUpdate.Append("|" + 2519 + "=" + f_objTickerDataInfo.m_nLastTradedQty);
                l_stbTickerUpdate.Append("|" + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume);
                l_stbTickerUpdate.Append("|" + 2602 + "=" + f_objTickerDataInfo.m_nLastTradedTime);
                l_stbTickerUpdate.Append("|" + 2564 + "=" + f_objTickerDataInfo.m_nNetChange);
                l_stbTickerUpdate.Append("|" + 2539 + "=" + f_objTickerDataInfo.m_nPercentageChange);
                l_stbTickerUpdate.Append("|" + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                l_stbTickerUpdate.Append("|" + 1004 + "=" + f_objTickerDataInfo.m_nLastUpdateTime);

                // The value must be written before the click is raised, so the page reads the new
                // string when it handles onclick. WebBrowser.Document is null until a page has
                // loaded. The call also fails if either element id is missing from the page.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_stbTickerUpdate.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }

            // 0 is returned whether the tick was sent or dropped, so callers cannot tell the two
            // apart from the result.
            return 0;
        }

        // This function will show tick by tick data
        private short ShowTickerTPContributorFOREXMIOISDataInfo(TickerPlant_UI.CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_stbTickerUpdate = new StringBuilder();

            System.DateTime l_LastTradedTimeStampAsDateTime;
            string l_strConvertDate;
            DateTime l_DateTimeLastTradedTimeStamp;
            l_LastTradedTimeStampAsDateTime = System.Convert.ToDateTime("01/01/1980");
            int l_nLastTradedTimeStamp = f_objTickerDataInfo.m_nLastTradedTimeStamp;

            // This fixed code replaces the header's m_nMsgCode in tag 102. Every update from this
            // method is labelled with message code 4, whatever the feed sent.
            int l_nMsgCode = 4;
            l_LastTradedTimeStampAsDateTime.AddSeconds(l_nLastTradedTimeStamp);

            l_strConvertDate = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();

            l_DateTimeLastTradedTimeStamp = System.Convert.ToDateTime(l_strConvertDate);

            // Uses the same all-zero rule as the FOREXMIFOR method. Only a tick with zero rate,
            // zero net change and zero volume is skipped.
            if ((f_objTickerDataInfo.m_nLastTradeRate == 0) && (f_objTickerDataInfo.m_nNetChange == 0) && (f_objTickerDataInfo.m_nTradedVolume == 0))
            {
                return 0;  // if lasttradedrate is 0, just return. because we dont want to overwrite previous price with zero.
            }
            else
            {
                // The string begins directly with tag 100, with no leading separator and no tags
                // 10 to 12. The rest of the layout matches the FOREXMIFOR method from tag 101 on,
                // except tag 102.
                l_stbTickerUpdate.Append("100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_stbTickerUpdate.Append("|" + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_stbTickerUpdate.Append("|" + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_stbTickerUpdate.Append("|" + 102 + "=" + l_nMsgCode);
                l_stbTickerUpdate.Append("|" + 1011 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                l_stbTickerUpdate.Append("|" + 103 + "=");
                l_stbTickerUpdate.Append("|" + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);

                l_stbTickerUpdate.Append("|" + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
                l_stbTickerUpdate.Append("|" + 2571 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSource));
                l_stbTickerUpdate.Append("|" + 2561 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                l_stbTickerUpdate.Append("|" + 2501 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                l_stbTickerUpdate.Append("|" + 2562 + "=" + f_objTickerDataInfo.m_nPriceMultiplier);

                l_stbTickerUpdate.Append("|" + 2508 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                l_stbTickerUpdate.Append("|" + 2509 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                l_stbTickerUpdate.Append("|" + 2510 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                l_stbTickerUpdate.Append("|" + 2511 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                l_stbTickerUpdate.Append("|" + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
                l_stbTickerUpdate.Append("|" + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
                l_stbTickerUpdate.Append("|" + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
                l_stbTickerUpdate.Append("|" + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
                // As in the FOREXMIFOR method, tag 2520 carries the last trade rate times
                // m_nPriceMultiplier, while open, high, low, close and previous close stay
                // unscaled.
                l_stbTickerUpdate.Append("|" + 2520 + "=" + f_objTickerDataInfo.m_nLastTradeRate * f_objTickerDataInfo.m_nPriceMultiplier);
                l_stbTickerUpdate.Append("|" + 2519 + "=" + f_objTickerDataInfo.m_nLastTradedQty);
                l_stbTickerUpdate.Append("|" + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume);
                l_stbTickerUpdate.Append("|" + 2602 + "=" + f_objTickerDataInfo.m_nLastTradedTime);
                l_stbTickerUpdate.Append("|" + 2564 + "=" + f_objTickerDataInfo.m_nNetChange);
                l_stbTickerUpdate.Append("|" + 2539 + "=" + f_objTickerDataInfo.m_nPercentageChange);
                l_stbTickerUpdate.Append("|" + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                l_stbTickerUpdate.Append("|" + 1004 + "=" + f_objTickerDataInfo.m_nLastUpdateTime);

                // Writes the value first, then raises onclick. This follows the same order and has
                // the same need for a loaded document with both element ids.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_stbTickerUpdate.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }

            // Both the skip path and the send path return 0.
            return 0;
        }
	}
}
