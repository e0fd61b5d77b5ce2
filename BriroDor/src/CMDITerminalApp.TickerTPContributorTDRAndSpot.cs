/*
 * Turns forex ticker updates held in a CCommonFeedDataInfo into a pipe-delimited "tag=value"
 * string and passes it to the embedded ticker web page. Both methods share one tag list. The TDR
 * method writes the raw message timestamp and scales the last traded rate by the price multiplier.
 * The spot method adds three fixed leading tags, writes a converted date string, and scales best
 * buy and sell rates down by 100. Each one fills a hidden page field and then raises the click of
 * an init button, so the field is filled before the page is triggered.
 */
#region NameSpaces

using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;

#endregion  NameSpaces
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the TDR profile string for one update and pushes it to m_WebBrowserTicker, but
        /// only when the update carries a nonzero last rate, net change or volume.
        /// </summary>
        private short ShowTickerTPContributorFOREXTDRDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_objstrbldr = new StringBuilder();
            int l_nCurKernelContType = 1;
            DateTime l_tTimeStamp = Convert.ToDateTime("01/01/1980");
            int l_nLastTradedTimeStamp = f_objTickerDataInfo.m_nLastTradedTimeStamp;
            l_tTimeStamp.AddSeconds(l_nLastTradedTimeStamp);
            DateTime CurDay = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            string CurDayString = CurDay.ToString();
            DateTime CurrDate = Convert.ToDateTime(CurDayString);
            // An update with all three values at zero is dropped: nothing is built and the page
            // keeps its previous string.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nNetChange != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                // The first pair has no leading pipe. Each later pair starts with '|', and the
                // char joined to a string gives text such as "|101=".
                l_objstrbldr.Append(100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_objstrbldr.Append('|' + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_objstrbldr.Append('|' + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_objstrbldr.Append('|' + "102" + "=" + l_nCurKernelContType);
                // The message timestamp is cast to int and written as a raw number, not as a
                // formatted date.
                l_objstrbldr.Append('|' + "1011" + "=" +(int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                // Tag 103 is always sent with an empty value, so the key is present but blank.
                l_objstrbldr.Append('|' + "103" + "=");
                l_objstrbldr.Append('|' + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_objstrbldr.Append('|' + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                // The source, exchange symbol and symbol fields are byte buffers. Trailing null
                // characters are removed so that padding does not reach the page.
                l_objstrbldr.Append('|' + "2571" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSource));
                l_objstrbldr.Append('|' + "2561" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                l_objstrbldr.Append('|' + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                l_objstrbldr.Append('|' + "2562" + "=" + f_objTickerDataInfo.m_nPriceMultiplier);
                // Only the first entry of m_objBestBuySell is sent, so the array must hold at
                // least one element.
                l_objstrbldr.Append('|' + "2508" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                l_objstrbldr.Append('|' + "2509" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                l_objstrbldr.Append('|' + "2510" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                l_objstrbldr.Append('|' + "2511" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                l_objstrbldr.Append('|' + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
                l_objstrbldr.Append('|' + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);
                l_objstrbldr.Append('|' + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);
                l_objstrbldr.Append('|' + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);
                // The last traded rate is sent already multiplied. For example, a rate of 1234
                // with a multiplier of 100 is written as "2520=123400". The multiplier itself is
                // also sent under 2562.
                l_objstrbldr.Append('|' + "2520" + "=" + f_objTickerDataInfo.m_nLastTradeRate * f_objTickerDataInfo.m_nPriceMultiplier);
                l_objstrbldr.Append('|' + "2519" + "=" + f_objTickerDataInfo.m_nLastTradedQty);
                l_objstrbldr.Append('|' + "2517" + "=" + f_objTickerDataInfo.m_nTradedVolume);
                l_objstrbldr.Append('|' + "2602" + "=" + f_objTickerDataInfo.m_nLastTradedTime);
                l_objstrbldr.Append('|' + "2564" + "=" + f_objTickerDataInfo.m_nNetChange);
                l_objstrbldr.Append('|' + "2539" + "=" + f_objTickerDataInfo.m_nPercentageChange);
                l_objstrbldr.Append('|' + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                l_objstrbldr.Append('|' + "1004" + "=" + f_objTickerDataInfo.m_nLastUpdateTime);
                // The whole string goes into the hidden field in one step. The click on the next
                // line is raised only after the value is set.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_objstrbldr.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }

            // Returns 0 whether or not anything was pushed to the page.
            return 0;
        }
        /// <summary>
        /// Builds the spot profile string. It differs from the TDR method in its fixed leading tags
        /// 10, 11 and 12, a date string for tag 1011, best rates divided by 100, and an unscaled
        /// last traded rate.
        /// </summary>
        private short ShowTickerTPContributorFOREXSpotDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_objstrbldr = new StringBuilder();
            int l_nCurKernelContType = 1;
            DateTime l_tTimeStamp = Convert.ToDateTime("01/01/1980");
            int l_nLastTradedTimeStamp = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            l_tTimeStamp.AddSeconds(l_nLastTradedTimeStamp);
            // The message header timestamp goes through ConvertDate. Its DateTime.ToString text is
            // what tag 1011 carries below.
            DateTime CurDay = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            string CurDayString = CurDay.ToString();
            DateTime CurrDate = Convert.ToDateTime(CurDayString);
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nNetChange != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                // The string opens with "10=0|11=|12=0". These values are constant, and tag 11 is
                // always blank.
                l_objstrbldr.Append(10 + "=" + "0");
                l_objstrbldr.Append('|' + "11" + "=");
                l_objstrbldr.Append('|' + "12" + "=" + "0");
                l_objstrbldr.Append('|' + "100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_objstrbldr.Append('|' + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_objstrbldr.Append('|' + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_objstrbldr.Append('|' + "102" + "=" + l_nCurKernelContType);
                // Tag 1011 holds the converted date as text, not the numeric timestamp that the
                // TDR method writes.
                l_objstrbldr.Append('|' + "1011" + "=" + (CurDayString));
                l_objstrbldr.Append('|' + "103" + "=");
                l_objstrbldr.Append('|' + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_objstrbldr.Append('|' + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                l_objstrbldr.Append('|' + "2571" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSource));
                l_objstrbldr.Append('|' + "2561" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                l_objstrbldr.Append('|' + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                l_objstrbldr.Append('|' + "2562" + "=" + f_objTickerDataInfo.m_nPriceMultiplier);
                // The buy rate is divided by 100 as a double and rounded to two places. For
                // example, 7523 becomes 75.23 and 7 becomes 0.07.
                l_objstrbldr.Append('|' + "2508" + "=" + (Math.Round((double)f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate/100, 2)));
                l_objstrbldr.Append('|' + "2509" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                l_objstrbldr.Append('|' + "2510" + "=" + (Math.Round((double)f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100, 2)));
                l_objstrbldr.Append('|' + "2511" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                l_objstrbldr.Append('|' + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
                l_objstrbldr.Append('|' + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);
                l_objstrbldr.Append('|' + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);
                l_objstrbldr.Append('|' + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);
                // The last traded rate is sent as received, without the price multiplier used in
                // the TDR method.
                l_objstrbldr.Append('|' + "2520" + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                l_objstrbldr.Append('|' + "2519" + "=" + f_objTickerDataInfo.m_nLastTradedQty);
                l_objstrbldr.Append('|' + "2517" + "=" + f_objTickerDataInfo.m_nTradedVolume);
                l_objstrbldr.Append('|' + "2602" + "=" + f_objTickerDataInfo.m_nLastTradedTime);
                l_objstrbldr.Append('|' + "2564" + "=" + f_objTickerDataInfo.m_nNetChange);
                l_objstrbldr.Append('|' + "2539" + "=" + f_objTickerDataInfo.m_nPercentageChange);
                l_objstrbldr.Append('|' + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                l_objstrbldr.Append('|' + "1004" + "=" + f_objTickerDataInfo.m_nLastUpdateTime);
                // The same hidden field and button are used as in the TDR method, so each pushed
                // update replaces whatever string the page last received.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_objstrbldr.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }

            // Always returns 0, including when the update was dropped.
            return 0;
        }


    }//end of Class CMDITerminalApp
}//end of namespace BriroDor
