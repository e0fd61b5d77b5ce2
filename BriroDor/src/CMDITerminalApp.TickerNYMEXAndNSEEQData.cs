/*
 * Turns a decoded feed quote into a pipe-separated tag=value row and pushes it into the ticker
 * page hosted in the form's WebBrowser control, with one method per layout: a NYMEX futures and
 * options quote, an NSE equity quote and an NSE index. Each method first checks that the quote
 * carries a nonzero price or volume, and otherwise returns 0 without touching the page. Header
 * fields and fixed tags come first, then the layout's own tags, and the finished string is written
 * into the page's hidden element. The NYMEX row is then announced by raising a page button's
 * click, while the NSE rows are also handed to the page's AddOrUpdateHashTable script method.
 * Every path returns 0.
 */
#define NETSHARP_TERMINAL

using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;


using TickerPlant_UI;
using TickerPlant_Common;
using Tickerplant_SpreadSymbol;
using VelviNor;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// All three methods write into this control. Its Document must already be loaded and hold
        /// an element named m_HdnProfileString, plus m_BtnAppletInit or Ticker depending on the
        /// method; otherwise the chained calls throw NullReferenceException.
        /// </summary>
        private System.Windows.Forms.WebBrowser m_WebBrowserTicker;
        /// <summary>
        /// Builds the NYMEX row. Tag 102 is the fixed value 801 whatever the header says, and the
        /// header's own instrument type goes out as tag 105.
        /// </summary>
        private short ShowTickerNYMEXFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            // Day and month are both 01, so this parses to 1 January 1980 in both day-first and
            // month-first cultures. The header time stamp counts seconds from it, so 86400 gives
            // 1980-01-02 00:00:00.
            DateTime StartTime = System.Convert.ToDateTime("01/01/1980");
            DateTime LastUpdate = StartTime;
            int nMsgTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int nInstrumentType = 801;
            LastUpdate = StartTime.AddSeconds(nMsgTime);
            StringBuilder strRowData = new StringBuilder();

            // A quote whose last trade rate, net change and traded volume are all zero is skipped
            // entirely and leaves the page untouched.
            if ((f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nNetChange != 0 || f_objTickerDataInfo.m_nTradedVolume != 0))
            {
                // Tags 10, 11 and 12 are always sent as 0. Tags 103 and 2519 below go out with
                // empty values, so the tag is present but blank.
                strRowData.Append("10=0");
                strRowData.Append("|11=0");
                strRowData.Append("|12=0");
                strRowData.Append("|100=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                strRowData.Append("|101=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                strRowData.Append("|105=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                strRowData.Append("|102=" + nInstrumentType);

                string strMsgTimestamp;
                // Tag 1011 is ConvertDate's result in the current culture's default format. Tag
                // 1004 further down uses the 1980-based LastUpdate in a fixed invariant format
                // instead.
                DateTime objMsgTimestamp = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                strMsgTimestamp = objMsgTimestamp.ToString();
                strRowData.Append("|1011=" + strMsgTimestamp);

                strRowData.Append("|103=");
                strRowData.Append("|104=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                strRowData.Append("|700=" + f_objTickerDataInfo.m_nFTCode);
                strRowData.Append("|2501=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                strRowData.Append("|2561=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                strRowData.Append("|2542=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
                strRowData.Append("|2562=" + f_objTickerDataInfo.m_nPriceMultiplier);
                strRowData.Append("|2563=" + f_objTickerDataInfo.m_nStrikePriceMultiplier);
                strRowData.Append("|1014=" + f_objTickerDataInfo.m_nContractExpiry);
                strRowData.Append("|2541=" + f_objTickerDataInfo.m_nStrikePrice);
                // Only the first best buy/sell level is read, so an empty m_objBestBuySell throws
                // IndexOutOfRangeException.
                strRowData.Append("|2509=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                // Best buy, best sell and last trade rates are held in hundredths and scaled here,
                // so 12345 becomes 123.45. The open, high, low, close and previous close rates
                // below are sent unscaled.
                strRowData.Append("|2508=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate / 100d, 2));
                strRowData.Append("|2511=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                strRowData.Append("|2510=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100d, 2));
                strRowData.Append("|2539=" + f_objTickerDataInfo.m_nPercentageChange);
                strRowData.Append("|2529=" + f_objTickerDataInfo.m_nWeightedAverage);
                strRowData.Append("|2564=" + f_objTickerDataInfo.m_nNetChange);
                strRowData.Append("|2520=" + Math.Round(f_objTickerDataInfo.m_nLastTradeRate / 100d, 2));
                strRowData.Append("|2519=");
                // This field is the quote's own last update time, from its header time stamp.
                strRowData.Append("|1004=" + LastUpdate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                strRowData.Append("|2517=" + f_objTickerDataInfo.m_nTradedVolume);
                strRowData.Append("|2527=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
                strRowData.Append("|2528=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
                strRowData.Append("|2535=" + f_objTickerDataInfo.m_nOpenInterest);
                strRowData.Append("|2565=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                strRowData.Append("|2512=" + f_objTickerDataInfo.m_nOpenRate);
                strRowData.Append("|2513=" + f_objTickerDataInfo.m_nHighRate);
                strRowData.Append("|2514=" + f_objTickerDataInfo.m_nLowRate);
                strRowData.Append("|2515=" + f_objTickerDataInfo.m_nCloseRate);
                strRowData.Append("|2567=" + f_objTickerDataInfo.m_nSessionIndicator);

                // The row is stored in the hidden element before the button's onclick is raised,
                // so this row is already in place when the click runs.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", strRowData.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }

            // Returns 0 whether or not the row was sent, so callers cannot tell a skipped quote
            // from a displayed one.
            return 0;
        }
        /// <summary>
        /// Builds the NSE equity row with instrument type 102. Unlike the NYMEX path, every rate,
        /// including best buy and sell, is sent unscaled, and tag 11 is empty rather than 0.
        /// </summary>
        private short ShowTickerNSEEQDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            DateTime StartTime = System.Convert.ToDateTime("01/01/1980");
            DateTime LastUpdate = StartTime;
            int nMsgTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int nInstrumentType = 102;
            LastUpdate = StartTime.AddSeconds(nMsgTime);
            StringBuilder strRowData = new StringBuilder();

            // Net change does not gate this row. A quote is sent when either its last trade rate
            // or its traded volume is nonzero.
            if ((f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0))
            {
                strRowData.Append("10=0");
                strRowData.Append("|11=");
                strRowData.Append("|12=0");

                strRowData.Append("|100=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                strRowData.Append("|101=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                strRowData.Append("|105=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                strRowData.Append("|102=" + nInstrumentType);
                string strMsgTimestamp;
                DateTime objMsgTimestamp = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                strMsgTimestamp = objMsgTimestamp.ToString();
                strRowData.Append("|1011=" + strMsgTimestamp);

                strRowData.Append("|103=");
                strRowData.Append("|104=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                strRowData.Append("|700=" + f_objTickerDataInfo.m_nFTCode);
                strRowData.Append("|2501=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                // Equity rows carry series and market type under 2503 and 2540, where NYMEX rows
                // carry exchange symbol, option type and multiplier fields.
                strRowData.Append("|2503=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSeries));
                strRowData.Append("|2540=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btMarketType));
                strRowData.Append("|2520=" + f_objTickerDataInfo.m_nLastTradeRate);
                strRowData.Append("|2517=" + f_objTickerDataInfo.m_nTradedVolume);
                strRowData.Append("|2546=");
                strRowData.Append("|1300=" + f_objTickerDataInfo.m_nOnlineIndex);
                strRowData.Append("|2512=" + f_objTickerDataInfo.m_nOpenRate);
                strRowData.Append("|2513=" + f_objTickerDataInfo.m_nHighRate);
                strRowData.Append("|2514=" + f_objTickerDataInfo.m_nLowRate);
                strRowData.Append("|2515=" + f_objTickerDataInfo.m_nCloseRate);
                // As in the NYMEX path, only the first best buy/sell level is read, so an empty
                // array throws.
                strRowData.Append("|2508=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                strRowData.Append("|2509=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                strRowData.Append("|2510=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                strRowData.Append("|2511=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                strRowData.Append("|2565=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                // The close rate is sent twice, under 2515 and again under 1306.
                strRowData.Append("|1306=" + f_objTickerDataInfo.m_nCloseRate);


                // The row is written to the hidden element and also passed directly to the Ticker
                // element's script method. No button click is raised on this path.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", strRowData.ToString());
                int iResult;
                // The row string is passed into the page script;
                // Convert.ToInt32 throws if the script returns something that is not numeric.
                iResult = Convert.ToInt32(m_WebBrowserTicker.Document.GetElementById("Ticker").InvokeMember("AddOrUpdateHashTable", new object[] { strRowData.ToString() }));
                return 0;

            }
            return 0;
        }
        /// <summary>
        /// Builds the NSE index row with instrument type 104. Only a nonzero last trade rate lets
        /// the row through; volume and best buy/sell are never read.
        /// </summary>
        private short ShowTickerNSEQIndicesDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            DateTime StartTime = System.Convert.ToDateTime("01/01/1980");
            DateTime LastUpdate = StartTime;
            int nMsgTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int nInstrumentType = 104;
            StringBuilder strRowData = new StringBuilder();

            if ((f_objTickerDataInfo.m_nLastTradeRate != 0))
            {
                strRowData.Append("10=0");
                strRowData.Append("|11=0");
                strRowData.Append("|12=0");
                strRowData.Append("|100=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                strRowData.Append("|101=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                strRowData.Append("|105=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                strRowData.Append("|102=" + nInstrumentType);

                // LastUpdate still equals StartTime here, so this uses the same 1980-based seconds
                // count as the other methods, but formats it directly instead of going through
                // ConvertDate. For example, 32400 seconds gives 01Jan1980 09:00:00 in an English
                // culture.
                DateTime sDateTime = LastUpdate.AddSeconds(nMsgTime);
                // "HH" is a 24-hour clock, so 09:00 and 21:00 print differently;
                // "MMM" gives the month name in the current culture.
                strRowData.Append("|1011=" + sDateTime.ToString("ddMMMyyyy HH:mm:ss"));

                strRowData.Append("|103=");
                strRowData.Append("|104=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                strRowData.Append("|700=" + f_objTickerDataInfo.m_nFTCode);
                // Index rows use their own tag set. The symbol goes under 2550, and last, open,
                // high and low rates go under 1301 and 1303 to 1305. Previous close goes under
                // 2557 rather than 2565.
                strRowData.Append("|2550=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));

                strRowData.Append("|1301=" + f_objTickerDataInfo.m_nLastTradeRate);

                strRowData.Append("|1303=" + f_objTickerDataInfo.m_nOpenRate);

                strRowData.Append("|2515=" + f_objTickerDataInfo.m_nCloseRate);

                strRowData.Append("|1304=" + f_objTickerDataInfo.m_nHighRate);

                strRowData.Append("|1305=" + f_objTickerDataInfo.m_nLowRate);
                strRowData.Append("|2539=" + f_objTickerDataInfo.m_nPercentageChange);

                // Yearly high and low, tags 1311 and 1312, appear only in index rows, and like the
                // other index rates they are sent unscaled.
                strRowData.Append("|1311=" + f_objTickerDataInfo.m_nYearlyHighRate);

                strRowData.Append("|1312=" + f_objTickerDataInfo.m_nYearlyLowRate);

                strRowData.Append("|2557=" + f_objTickerDataInfo.m_nPreviousCloseRate);

                // As in the equity path, the same string is written to the hidden element and then
                // passed to AddOrUpdateHashTable, and no button click is raised.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", strRowData.ToString());
                int iResult;
                iResult = Convert.ToInt32(m_WebBrowserTicker.Document.GetElementById("Ticker").InvokeMember("AddOrUpdateHashTable", new object[] { strRowData.ToString() }));
                return 0;
            }
            return 0;
        }
    }
}
