/*
 * Turns one feed record into a pipe-delimited "|tag=value" string and hands it to the page in
 * m_WebBrowserTicker, once each for spot, money-market and bond data. The three methods have
 * identical bodies except for the SegmentType value written under tag 102 (1, 2 or 3). Each method
 * skips records whose last trade rate and net change are both zero. Otherwise it writes the string
 * into the hidden field m_HdnProfileString and then raises onclick on m_BtnAppletInit.
 */
using System;
using System.Data.OleDb;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Windows;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region

        /// <summary>
        /// Formats a spot record as the tagged string and pushes it to the browser page; returns 0
        /// whether or not anything was sent.
        /// </summary>
        private short ShowTickerTullettFOREXSpotDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            System.Text.StringBuilder m_strMessage = new System.Text.StringBuilder();
            DateTime l_dtWinEpoch = Convert.ToDateTime("01/01/1980");
            int l_nMessageTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // This is the only value that differs between the three methods and is written as tag
            // 102, so 1 marks spot data on the page side.
            int SegmentType = 1;

            l_dtWinEpoch.AddSeconds(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            // The header timestamp goes through ConvertDate and becomes the text sent under tag
            // 1011.
            string l_strTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
            // Convert.ToDateTime parses the text with the current culture and throws
            // FormatException if it cannot, so an unparseable timestamp ends the call before
            // anything reaches the page.
            DateTime objTimeStamp = Convert.ToDateTime(l_strTime);

            // A record with both last trade rate and net change at zero sends nothing, even if
            // buy, sell or other rates are set.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nNetChange != 0)
            {
                // Every field is appended as "|tag=value", so the finished string starts with a
                // pipe and has none at the end, for example "|100=3|101=7|105=1|102=1...".
                m_strMessage.Append("|" + "100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                m_strMessage.Append("|" + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                m_strMessage.Append("|" + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                m_strMessage.Append("|" + "102" + "=" + SegmentType);
                m_strMessage.Append("|" + "1011" + "=" + l_strTime);   //added for time stamp
                // Tag 103 is always sent with an empty value, so "|103=" appears in every message.
                m_strMessage.Append("|" + "103" + "=");
                m_strMessage.Append("|" + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);


                m_strMessage.Append("|" + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                m_strMessage.Append("|" + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));

                m_strMessage.Append("|" + "2561" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));

                m_strMessage.Append("|" + "2568" + "=" + f_objTickerDataInfo.m_nContributorCode);
                m_strMessage.Append("|" + "2569" + "=" + f_objTickerDataInfo.m_nRegionCode);
                m_strMessage.Append("|" + "2570" + "=" + f_objTickerDataInfo.m_nCityCode);

                // Tag 2562 carries the negated base-10 log of the price multiplier, for example
                // 10000 gives -4 and 100 gives -2. A multiplier of 1 gives 0 (the negation of 0),
                // a multiplier of 0 gives "Infinity", and a negative one gives "NaN".
                m_strMessage.Append("|" + "2562" + "=" + (-1 * Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier)));

                // Only the first best buy/sell level is sent, so m_objBestBuySell must hold at
                // least one element or an IndexOutOfRangeException is thrown.
                m_strMessage.Append("|" + "2508" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                m_strMessage.Append("|" + "2510" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                m_strMessage.Append("|" + "2539" + "=" + f_objTickerDataInfo.m_nPercentageChange);
                m_strMessage.Append("|" + "2564" + "=" + f_objTickerDataInfo.m_nNetChange);
                m_strMessage.Append("|" + "2520" + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                m_strMessage.Append("|" + "1004" + "=" + f_objTickerDataInfo.m_nLastUpdateTime);

                m_strMessage.Append("|" + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                m_strMessage.Append("|" + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
                m_strMessage.Append("|" + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);
                m_strMessage.Append("|" + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);
                m_strMessage.Append("|" + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);



                // The value is set before the click is raised, so whatever the page's click
                // handler reads from the hidden field is already this message. If the document is
                // not loaded or either element id is missing, a NullReferenceException is thrown
                // here.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", m_strMessage.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            // The result is 0 on every path, so callers cannot tell a sent message from a skipped
            // one.
            return 0;
        }


        /// <summary>
        /// Same layout as the spot method, but tag 102 carries 2, marking money-market data for the
        /// page.
        /// </summary>
        private short ShowTickerTullettMMDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            System.Text.StringBuilder m_strMessage = new System.Text.StringBuilder();
            DateTime l_dtWinEpoch = Convert.ToDateTime("01/01/1980");
            int l_nMessageTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Written as tag 102. Keep it distinct from the spot and bond values, since the tag
            // list itself is shared by all three methods.
            int SegmentType = 2;
            l_dtWinEpoch.AddSeconds(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            string l_strTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
            DateTime objTimeStamp = Convert.ToDateTime(l_strTime);

            // Same filter as for spot data: nothing is sent unless the last trade rate or the net
            // change is non-zero.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nNetChange != 0)
            {
                m_strMessage.Append("|" + "100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                m_strMessage.Append("|" + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                m_strMessage.Append("|" + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                m_strMessage.Append("|" + "102" + "=" + SegmentType);
                m_strMessage.Append("|" + "1011" + "=" + l_strTime);   //added for time stamp
                m_strMessage.Append("|" + "103" + "=");
                m_strMessage.Append("|" + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);


                m_strMessage.Append("|" + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                m_strMessage.Append("|" + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));

                m_strMessage.Append("|" + "2561" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));

                m_strMessage.Append("|" + "2568" + "=" + f_objTickerDataInfo.m_nContributorCode);
                m_strMessage.Append("|" + "2569" + "=" + f_objTickerDataInfo.m_nRegionCode);
                m_strMessage.Append("|" + "2570" + "=" + f_objTickerDataInfo.m_nCityCode);

                // Same scale tag as for spot data, for example a multiplier of 1000 gives -3.
                m_strMessage.Append("|" + "2562" + "=" + (-1 * Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier)));

                m_strMessage.Append("|" + "2508" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                m_strMessage.Append("|" + "2510" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                m_strMessage.Append("|" + "2539" + "=" + f_objTickerDataInfo.m_nPercentageChange);
                m_strMessage.Append("|" + "2564" + "=" + f_objTickerDataInfo.m_nNetChange);
                m_strMessage.Append("|" + "2520" + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                m_strMessage.Append("|" + "1004" + "=" + f_objTickerDataInfo.m_nLastUpdateTime);

                m_strMessage.Append("|" + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                m_strMessage.Append("|" + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
                m_strMessage.Append("|" + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);
                m_strMessage.Append("|" + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);
                m_strMessage.Append("|" + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);



                // Overwrites the hidden field that the spot and bond methods also use, so only the
                // most recent message is held there until the click is handled.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", m_strMessage.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            // Always 0, as for spot data.
            return 0;
        }
        /// <summary>
        /// Same layout as the spot method, but tag 102 carries 3, marking bond data for the page.
        /// </summary>
        private short ShowTickerTullettBondDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            System.Text.StringBuilder m_strMessage = new System.Text.StringBuilder();
            DateTime l_dtWinEpoch = Convert.ToDateTime("01/01/1980");
            int l_nMessageTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Written as tag 102. This is the only difference from the spot and money-market
            // messages.
            int SegmentType = 3;
            l_dtWinEpoch.AddSeconds(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            string l_strTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
            DateTime objTimeStamp = Convert.ToDateTime(l_strTime);

            // Bonds with zero last trade rate and zero net change are skipped, as in the other two
            // segments.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nNetChange != 0)
            {
                m_strMessage.Append("|" + "100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                m_strMessage.Append("|" + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                m_strMessage.Append("|" + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                m_strMessage.Append("|" + "102" + "=" + SegmentType);
                m_strMessage.Append("|" + "1011" + "=" + l_strTime);   //added for time stamp
                m_strMessage.Append("|" + "103" + "=");
                m_strMessage.Append("|" + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);


                m_strMessage.Append("|" + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                m_strMessage.Append("|" + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));

                m_strMessage.Append("|" + "2561" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));

                m_strMessage.Append("|" + "2568" + "=" + f_objTickerDataInfo.m_nContributorCode);
                m_strMessage.Append("|" + "2569" + "=" + f_objTickerDataInfo.m_nRegionCode);
                m_strMessage.Append("|" + "2570" + "=" + f_objTickerDataInfo.m_nCityCode);

                // Same scale tag, for example a multiplier of 100 gives -2.
                m_strMessage.Append("|" + "2562" + "=" + (-1 * Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier)));

                // Requires at least one entry in m_objBestBuySell, as for the other segments.
                m_strMessage.Append("|" + "2508" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                m_strMessage.Append("|" + "2510" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                m_strMessage.Append("|" + "2539" + "=" + f_objTickerDataInfo.m_nPercentageChange);
                m_strMessage.Append("|" + "2564" + "=" + f_objTickerDataInfo.m_nNetChange);
                m_strMessage.Append("|" + "2520" + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                m_strMessage.Append("|" + "1004" + "=" + f_objTickerDataInfo.m_nLastUpdateTime);

                m_strMessage.Append("|" + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                m_strMessage.Append("|" + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
                m_strMessage.Append("|" + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);
                m_strMessage.Append("|" + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);
                m_strMessage.Append("|" + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);



                // Same hand-off as the other two methods: first the hidden field, then the click,
                // so the page sees this bond message when its handler runs.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", m_strMessage.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            // Always 0, as for the other two segments.
            return 0;
        }

        #endregion
    }
}
