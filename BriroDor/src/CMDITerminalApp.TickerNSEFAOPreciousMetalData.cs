/*
 * Turns a received feed record into a pipe-delimited string of numbered tag=value pairs and passes
 * it to the HTML page hosted in m_WebBrowserTicker. There is one method for each of three feed
 * kinds: NSEFAO, precious metal and international forex forward. Each method derives a timestamp
 * from the header's seconds count and skips the record unless it carries a nonzero trade rate,
 * volume or net change; otherwise it appends its fields in a fixed tag order. The NSEFAO method
 * passes the string to the page's AddOrUpdateHashTable member, while the other two store it in the
 * hidden m_HdnProfileString element and raise onclick on m_BtnAppletInit.
 */
using System;
using System.Windows.Forms;
using System.Text;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Net.NetworkInformation;
using System.Security.Principal;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        #region "PlayGround Ticker"

        #region "NSEFAO Ticker"
        /// <summary>
        /// Last trade and best buy/sell values are divided by 100 and rounded to two places, while
        /// open, high, low, close and previous close go out as the received integers.
        /// m_WebBrowserTicker must hold a loaded document containing the m_HdnProfileString and
        /// Ticker elements before this runs.
        /// </summary>
        private Int16 ShowTickerNSEFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder AnylzyData = new StringBuilder();
            // Day and month are both 1, so the current culture's day/month order cannot change the
            // parsed value of 1 Jan 1980.
            DateTime myTime = System.Convert.ToDateTime("01/01/1980");
            int TimeToAdd = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int MsgCatergory = 202;
            myTime.AddSeconds(TimeToAdd);
            // The timestamp tag uses ConvertDate's result, turned into text and parsed back with
            // the current culture; text the culture cannot parse throws a FormatException here.
            string strDateAndTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
            DateTime date = System.Convert.ToDateTime(strDateAndTime);
            // Records with neither a trade rate nor a traded volume are dropped without touching
            // the page.
            if ((f_objTickerDataInfo.m_nLastTradeRate != 0) || (f_objTickerDataInfo.m_nTradedVolume != 0))
            {
                // Each later field starts with a '|' char joined to its tag string, so the record
                // reads as 100=value|101=value|... with no trailing separator.
                AnylzyData.Append(100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                AnylzyData.Append('|' + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                AnylzyData.Append('|' + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                AnylzyData.Append('|' + "102" + "=" + MsgCatergory);
                // Gives a 12-hour clock with the AM/PM designator after a colon, e.g. 05Jan2015
                // 02:30:00:PM.
                AnylzyData.Append('|' + "1011" + "=" + date.ToString("ddMMMyyyy hh:mm:ss:tt"));
                // Tags 103 and 2546 are sent with empty values, so the tag still appears in the
                // string.
                AnylzyData.Append('|' + "103" + "=");
                AnylzyData.Append('|' + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                AnylzyData.Append('|' + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                AnylzyData.Append('|' + "2552" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrument));//2
                AnylzyData.Append('|' + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));//3
                AnylzyData.Append('|' + "1014" + "=" + f_objTickerDataInfo.m_nContractExpiry);//4
                // Strike is multiplied by 100, e.g. 150 becomes 15000.
                AnylzyData.Append('|' + "2541" + "=" + f_objTickerDataInfo.m_nStrikePrice * 100);//9
                AnylzyData.Append('|' + "2542" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));//10
                AnylzyData.Append('|' + "2540" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btMarketType));//11
                // Rate in hundredths rounded to two decimals, e.g. 12345 becomes 123.45 and 0
                // stays 0.
                AnylzyData.Append('|' + "2520" + "=" + (Math.Round((f_objTickerDataInfo.m_nLastTradeRate / 100.0), 2)));
                AnylzyData.Append('|' + "2517" + "=" + f_objTickerDataInfo.m_nTradedVolume);//23
                AnylzyData.Append('|' + "2546" + "=");//24
                
                AnylzyData.Append('|' + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);//14
                AnylzyData.Append('|' + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);//15
                AnylzyData.Append('|' + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);//16
                AnylzyData.Append('|' + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);//17
                // Only the first best buy/sell level is sent, so the array needs at least one
                // entry. Quantities go through the same divide-by-100 rounding as rates, e.g. 250
                // becomes 2.5.
                AnylzyData.Append('|' + "2508" + "=" + (Math.Round((f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate / 100.0), 2)));//18
                AnylzyData.Append('|' + "2509" + "=" + (Math.Round((f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty / 100.0), 2)));//19
                AnylzyData.Append('|' + "2510" + "=" + (Math.Round((f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100.0), 2)));//20
                AnylzyData.Append('|' + "2511" + "=" + (Math.Round((f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty / 100.0), 2)));//21
                AnylzyData.Append('|' + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);//26
                // The hidden field receives the record before the script call, so both hold the
                // same string.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", AnylzyData.ToString());
                HtmlElement element = m_WebBrowserTicker.Document.GetElementById("Ticker");
                // AddOrUpdateHashTable runs inside the page with the record as its single
                // argument, and its return is passed through Convert.ToInt32.
                int reportStatus = Convert.ToInt32(element.InvokeMember("AddOrUpdateHashTable", new object[] { AnylzyData.ToString() }));
            }
            return 0;
        }
        #endregion
        #region "PRECIOUS METAL Ticker"
        /// <summary>
        /// Prices go out as raw integers with no division, and segment, category and instrument
        /// type are fixed at 13, 2 and 1 instead of being read from the header.
        /// </summary>
        private Int16 ShowTickerPRECIOUSMETALDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder AnylzyData = new StringBuilder();
            DateTime myTime = System.Convert.ToDateTime("01/01/1980");
            DateTime date;
            int tmMet = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int nCatergory = 1;
            // Seconds since 01 Jan 1980, e.g. 86400 gives 02Jan1980 00:00:00 in this format.
            date = myTime.AddSeconds(tmMet);

            // Passes when either the last trade rate or the net change is nonzero.
            if ((f_objTickerDataInfo.m_nLastTradeRate != 0) || (f_objTickerDataInfo.m_nNetChange != 0))
            {
                AnylzyData.Append(100 + "=" + "13");
                AnylzyData.Append('|' + "101" + "=" + "2");
                AnylzyData.Append('|' + "105" + "=" + "1");
                AnylzyData.Append('|' + "102" + "=" + nCatergory);
                // Uses a 24-hour clock with no AM/PM designator, unlike the NSEFAO ticker.
                AnylzyData.Append('|' + "1011" + "=" + date.ToString("ddMMMyyyy HH:mm:ss"));
                AnylzyData.Append('|' + "103" + "=");
                AnylzyData.Append('|' + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                AnylzyData.Append('|' + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                AnylzyData.Append('|' + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));//3
                AnylzyData.Append('|' + "2561" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                // Contributor, region and city tags are written as 0 here, while the forex ticker
                // fills them from the record.
                AnylzyData.Append('|' + "2568" + "=" + "0");
                AnylzyData.Append('|' + "2569" + "=" + "0");
                AnylzyData.Append('|' + "2570" + "=" + "0");
                // The price multiplier goes out unchanged, while the forex ticker sends its
                // negated base-10 logarithm instead.
                AnylzyData.Append('|' + "2562" + "=" + f_objTickerDataInfo.m_nPriceMultiplier);
                AnylzyData.Append('|' + "2508" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                AnylzyData.Append('|' + "2510" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                AnylzyData.Append('|' + "2520" + "=" + (f_objTickerDataInfo.m_nLastTradeRate));
                AnylzyData.Append('|' + "2564" + "=" + f_objTickerDataInfo.m_nNetChange.ToString());
                AnylzyData.Append('|' + "2539" + "=" + f_objTickerDataInfo.m_nPercentageChange);
                // Tag 1004 is written as 0 and tag 2526 is left empty.
                AnylzyData.Append('|' + "1004" + "=" + "0");
                AnylzyData.Append('|' + "2526" + "=");
                AnylzyData.Append('|' + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                AnylzyData.Append('|' + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
                AnylzyData.Append('|' + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);
                AnylzyData.Append('|' + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);
                AnylzyData.Append('|' + "2515" + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", AnylzyData.ToString());
                // Raised after the hidden field is set, so any handler that reads
                // m_HdnProfileString sees this record.
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            // Returns 0 whether or not the page was updated.
            return 0;
        }
        #endregion
        #region "INTL FOREX FWD Ticker"
        /// <summary>
        /// Prepends tags 10, 11 and 12 and scales best buy/sell and last trade by 1/100. The header
        /// timestamp is sent twice: as ConvertDate text in tag 1011 and as the raw seconds count in
        /// tag 1004.
        /// </summary>
        private Int16 ShowTickerIntlFOREXFwdDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder AnylzyData = new StringBuilder();
            DateTime myTime = System.Convert.ToDateTime("01/01/1980");
            int TimeToAdd = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int MsgCatergory = 1001;
            myTime.AddSeconds(TimeToAdd);
            string strDateAndTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
            DateTime date = System.Convert.ToDateTime(strDateAndTime);
            // Turns the multiplier into a decimal-place count, e.g. 1000 gives -3 and 1 gives 0. A
            // multiplier of 0 yields positive infinity, and a negative one yields NaN.
            double nPriceMul = -Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier);
            if ((f_objTickerDataInfo.m_nLastTradeRate != 0) || (f_objTickerDataInfo.m_nNetChange != 0))
            {
                // The int 10 concatenates with the string to give 10=0, and this is the only field
                // without a leading separator.
                AnylzyData.Append(10 + "=0");
                AnylzyData.Append('|' + "11" + "=");
                AnylzyData.Append('|' + "12" + "=0");
                AnylzyData.Append('|' + "100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                AnylzyData.Append('|' + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                AnylzyData.Append('|' + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                AnylzyData.Append('|' + "102" + "=" + MsgCatergory);
                // Sends the ConvertDate text as it stands rather than through a ddMMMyyyy pattern
                // like the other tickers.
                AnylzyData.Append('|' + "1011" + "=" + strDateAndTime);
                AnylzyData.Append('|' + "103" + "=");
                AnylzyData.Append('|' + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                AnylzyData.Append('|' + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                AnylzyData.Append('|' + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));//3
                AnylzyData.Append('|' + "2561" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));//4
                AnylzyData.Append('|' + "2568" + "=" + f_objTickerDataInfo.m_nContributorCode);
                AnylzyData.Append('|' + "2569" + "=" + f_objTickerDataInfo.m_nRegionCode);
                AnylzyData.Append('|' + "2570" + "=" + f_objTickerDataInfo.m_nCityCode);
                // Doubles such as NaN or infinity are written in their current-culture text form.
                AnylzyData.Append('|' + "2562" + "=" + nPriceMul);
                AnylzyData.Append('|' + "2539" + "=" + f_objTickerDataInfo.m_nPercentageChange);//31
                AnylzyData.Append('|' + "2508" + "=" + (Math.Round((f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate / 100.0), 2)));//18
                AnylzyData.Append('|' + "2510" + "=" + (Math.Round((f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100.0), 2)));//20
                AnylzyData.Append('|' + "2564" + "=" + f_objTickerDataInfo.m_nNetChange);//30
                
                AnylzyData.Append('|' + "2520" + "=" + Math.Round((f_objTickerDataInfo.m_nLastTradeRate / 100.0), 2));//16
                // Raw seconds count taken straight from the header.
                AnylzyData.Append('|' + "1004" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);//32
                AnylzyData.Append('|' + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);//26
                AnylzyData.Append('|' + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);//34
                AnylzyData.Append('|' + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);//35
                AnylzyData.Append('|' + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);//36
                AnylzyData.Append('|' + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);//37
                // Same hand-off as the precious metal ticker: the field is set first, then onclick
                // is raised on m_BtnAppletInit.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", AnylzyData.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            return 0;
        }
        #endregion
        #endregion
    }
}
