//File description  :		This class is used to show Ticker Real Time Information

using System;
using System.IO;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_ICEX;
using TickerPlant_BSE;
using TickerPlant_BSEINX;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_CCIL;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContributors;
using TickerPlant_TPContentsNews;
using TickerPlant_NorviNor;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_DGCX;
using TickerPlant_INTL_FOREX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_LME;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;


namespace BriroDor
{
        public partial class CMDITerminalApp: System.Windows.Forms.Form
        {
            # region - Ticker MCX Spot Indices Data Info -

            /// <summary>
            /// Turns one feed record into a single string of key=value pairs joined by '|' and
            /// hands it to the page hosted in m_WebBrowserTicker, which shows the ticker. Each of
            /// the four methods reads the message header and price fields of a CCommonFeedDataInfo,
            /// appends a shared header block (keys 10 to 105, 1011, 700) and then its own price
            /// keys, and sends its own fixed row count under key 102. The finished string always
            /// goes into the hidden field m_HdnProfileString first. One method then calls the page
            /// function AddOrUpdateHashTable; the other three raise onclick on m_BtnAppletInit.
            /// Three methods send nothing when their rate (or volume) test fails, and each returns
            /// 0 on every path that completes.
            /// </summary>
            private short ShowTickerMCXSpotIndicesDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
            {

                System.Text.StringBuilder l_objProfileString = new System.Text.StringBuilder();

                // The header timestamp is added to this base as seconds. Day and month are both 1,
                // so the parse gives the same date whichever day/month order the current culture
                // uses.
                DateTime l_objDateTimeIST = System.Convert.ToDateTime("01/01/1980");

                DateTime l_objDateTime = l_objDateTimeIST;

                l_objDateTime = l_objDateTimeIST;

                DateTime l_objDateTime1;

                // This is an Int32 count of seconds, so it can reach at most about 68 years past
                // 1980; a negative value gives a date before 1980.
                Int32 l_nUpdateCount = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;

                // This is the row count sent to the page under key 102. Each method sends its own
                // constant: 210 here, then 303, 310 and 306 below.
                System.Int16 l_nMyRequestedRows = 210;

                l_objDateTime1 = l_objDateTime.AddSeconds(l_nUpdateCount);
                // An int plus a string concatenates, so the text opens with "10=0" and no
                // separator. Every later field starts with '|' (char 124), giving
                // "10=0|11=|12=0|100=...".
                l_objProfileString.Append(10 + "=0");
                l_objProfileString.Append(System.Convert.ToChar(124) + "11=");
                l_objProfileString.Append(System.Convert.ToChar(124) + "12=0");
                l_objProfileString.Append(System.Convert.ToChar(124) + "100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_objProfileString.Append(System.Convert.ToChar(124) + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_objProfileString.Append(System.Convert.ToChar(124) + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_objProfileString.Append(System.Convert.ToChar(124) + "102" + "=" + l_nMyRequestedRows);
                // "HH" is the 24-hour clock. For example, 86400
                // seconds renders as "02Jan1980 00:00:00".
                l_objProfileString.Append(System.Convert.ToChar(124) + "1011" + "=" + l_objDateTime1.ToString("ddMMMyyyy HH:mm:ss"));
                // Key 103 is always sent with an empty value, in every method here.
                l_objProfileString.Append(System.Convert.ToChar(124) + "103" + "=");
                l_objProfileString.Append(System.Convert.ToChar(124) + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_objProfileString.Append(System.Convert.ToChar(124) + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                // The symbol bytes go through CCommonFunctions.RemoveTrailingNullChar before being
                // appended, as do the other byte fields in this file.
                l_objProfileString.Append(System.Convert.ToChar(124) + "2550" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                // These rates go out as the raw integers from the feed, with no division by 100,
                // unlike the scaled keys in the NCDEX futures/options and spot methods.
                l_objProfileString.Append(System.Convert.ToChar(124) + "1301" + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                l_objProfileString.Append(System.Convert.ToChar(124) + "2557" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                l_objProfileString.Append(System.Convert.ToChar(124) + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
                l_objProfileString.Append(System.Convert.ToChar(124) + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);
                l_objProfileString.Append(System.Convert.ToChar(124) + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);
                l_objProfileString.Append(System.Convert.ToChar(124) + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);

                // The hidden field is written with the finished string before the page function is
                // called. The same string is passed to the page call.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_objProfileString.ToString());
                // The page's return value goes through Convert.ToInt32, so a null return gives 0,
                // while a return that can't be converted to a number throws here.
                Int32 j = Convert.ToInt32(m_WebBrowserTicker.Document.GetElementById("Ticker").InvokeMember("AddOrUpdateHashTable", new object[] { l_objProfileString.ToString() }));
                return 0;

            }

            # endregion
            # region - Ticker NCDEX FAO Data Info -

            /// <summary>
            /// Builds the futures-and-options record and posts it by clicking m_BtnAppletInit. It
            /// sends instrument, symbol, expiry, strike, option type, the first best buy/sell
            /// level, last trade and volume. A contract with volume but a zero last trade rate is
            /// still sent.
            /// </summary>
            private short ShowTickerNCDEXFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
            {

                System.Text.StringBuilder l_objProfileString = new System.Text.StringBuilder();

                DateTime l_objDateTimeIST = System.Convert.ToDateTime("01/01/1980");

                DateTime l_objDateTime = l_objDateTimeIST;

                l_objDateTime = l_objDateTimeIST;

                Int32 l_nUpdateCount = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;

                System.Int16 l_nMyRequestedRows = 303;

                l_objDateTime.AddSeconds(l_nUpdateCount);

                // The record is sent only if the last trade rate or the traded volume is nonzero.
                // When both are 0, nothing is built, the page is not touched, and 0 is still
                // returned.
                if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
                {
                    l_objProfileString.Append(10 + "=0");
                    string l_strDate;
                    // Key 11 is "0" here and in the spot method, but it is empty in the two
                    // indices methods.
                    l_objProfileString.Append(System.Convert.ToChar(124) + "11=0");
                    l_objProfileString.Append(System.Convert.ToChar(124) + "12=0");
                    l_objProfileString.Append(System.Convert.ToChar(124) + "100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "102" + "=" + l_nMyRequestedRows);
                    // Key 1011 here is the ToString of ConvertDate applied to the raw timestamp.
                    // It does not use the 1980 base and the "ddMMMyyyy HH:mm:ss" pattern that the
                    // indices methods use.
                    l_strDate = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
                    l_objProfileString.Append(System.Convert.ToChar(124) + "1011" + "=" + l_strDate);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "103" + "=");
                    l_objProfileString.Append(System.Convert.ToChar(124) + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2552" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrument));
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                    l_objProfileString.Append(System.Convert.ToChar(124) + "1014" + "=" + f_objTickerDataInfo.m_nContractExpiry);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2541" + "=" + f_objTickerDataInfo.m_nStrikePrice);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2542" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
                    // Key 2540 is always the literal 'N' here, while the NCDEX indices method
                    // fills it from the market type bytes.
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2540" + "=" + 'N');
                    // Dividing by 100d forces floating-point division before rounding to two
                    // places, so a buy rate of 123456 goes out as 1234.56 and 5 as 0.05. The
                    // number is printed with the current culture's decimal separator. Index [0]
                    // needs at least one best buy/sell entry, or IndexOutOfRangeException is
                    // thrown.
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2508" + "=" + System.Math.Round((f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate / 100d), 2));
                    // Buy and sell quantities are sent unscaled.
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2509" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2510" + "=" + System.Math.Round((f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100d), 2));
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2511" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2520" + "=" + System.Math.Round((f_objTickerDataInfo.m_nLastTradeRate / 100d), 2));
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2517" + "=" + f_objTickerDataInfo.m_nTradedVolume);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2566" + "=" + f_objTickerDataInfo.m_btCommodityStatus);
                    // Open, high, low, close and previous close (key 2565) stay unscaled, while
                    // keys 2508, 2510 and 2520 are divided by 100.
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);

                    // Document is null until a page is loaded, and GetElementById returns null
                    // when the element id is absent. Either case ends in a NullReferenceException,
                    // so the page must be loaded and must carry both ids.
                    m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_objProfileString.ToString());
                    // Raising onclick passes no arguments, so the string written to the hidden
                    // field on the line before is the only data this method hands over. The field
                    // write must stay first.
                    m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
                }

                // The method returns 0 whether or not anything was sent, so a caller cannot tell a
                // skipped record from a posted one.
                return 0;
            }

            # endregion
            # region - Ticker NCDEX FAO Indices Data Info -

            /// <summary>
            /// Builds an index record with the same header block and 1980-based date as the MCX
            /// method and posts it by click. It is sent only when the last trade rate is nonzero.
            /// </summary>
            private short ShowTickerNCDEXFAOIndicesDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
            {

                System.Text.StringBuilder l_objProfileString = new System.Text.StringBuilder();

                DateTime l_objDateTimeIST = System.Convert.ToDateTime("01/01/1980");

                DateTime l_objDateTime = l_objDateTimeIST;

                l_objDateTime = l_objDateTimeIST;

                DateTime l_objDateTime1;

                Int32 l_nUpdateCount = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;

                System.Int16 l_nMyRequestedRows = 310;

                // The base date plus the timestamp in seconds gives key 1011. A timestamp of 3600
                // yields "01Jan1980 01:00:00", with the month abbreviation taken from the current
                // culture.
                l_objDateTime1 = l_objDateTime.AddSeconds(l_nUpdateCount);

                if (f_objTickerDataInfo.m_nLastTradeRate != 0)
                {
                l_objProfileString.Append(10 + "=0");
                l_objProfileString.Append(System.Convert.ToChar(124) + "11=");
                l_objProfileString.Append(System.Convert.ToChar(124) + "12=0");
                l_objProfileString.Append(System.Convert.ToChar(124) + "100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_objProfileString.Append(System.Convert.ToChar(124) + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_objProfileString.Append(System.Convert.ToChar(124) + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_objProfileString.Append(System.Convert.ToChar(124) + "102" + "=" + l_nMyRequestedRows);
                l_objProfileString.Append(System.Convert.ToChar(124) + "1011" + "=" + l_objDateTime1.ToString("ddMMMyyyy HH:mm:ss"));
                l_objProfileString.Append(System.Convert.ToChar(124) + "103" + "=");
                l_objProfileString.Append(System.Convert.ToChar(124) + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_objProfileString.Append(System.Convert.ToChar(124) + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                l_objProfileString.Append(System.Convert.ToChar(124) + "2552" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrument));
                l_objProfileString.Append(System.Convert.ToChar(124) + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                // The market type bytes, trimmed of trailing nulls, fill key 2540 here instead of
                // the fixed 'N'.
                l_objProfileString.Append(System.Convert.ToChar(124) + "2540" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btMarketType));
                // The last trade rate goes under key 1301 as the raw integer, as in the MCX
                // method. The futures/options and spot methods send it divided by 100 under key
                // 2520.
                l_objProfileString.Append(System.Convert.ToChar(124) + "1301" + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                l_objProfileString.Append(System.Convert.ToChar(124) + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);
                l_objProfileString.Append(System.Convert.ToChar(124) + "2557" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                // The spot price update timestamp is appended as a raw number, not turned into a
                // date.
                l_objProfileString.Append(System.Convert.ToChar(124) + "1015" + "=" + f_objTickerDataInfo.m_nSpotPriceUpdateTimeStamp);

                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_objProfileString.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
                }

                return 0;

            }

            # endregion
            # region - Ticker NCDEX Spot Data Info -

            /// <summary>
            /// Builds a spot record with instrument, symbol, last trade rate, close, previous close
            /// and the spot update time. It is sent only when the last trade rate is nonzero;
            /// traded volume is not checked here, unlike the futures/options method.
            /// </summary>
            private short ShowTickerNCDEXSpotDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
            {

                System.Text.StringBuilder l_objProfileString = new System.Text.StringBuilder();

                DateTime l_objDateTimeIST = System.Convert.ToDateTime("01/01/1980");

                DateTime l_objDateTime = l_objDateTimeIST;

                l_objDateTime = l_objDateTimeIST;

                Int32 l_nUpdateCount = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;

                System.Int16 l_nMyRequestedRows = 306;

                l_objDateTime.AddSeconds(l_nUpdateCount);

                if (f_objTickerDataInfo.m_nLastTradeRate != 0)
                {
                    l_objProfileString.Append(10 + "=0");

                    string l_strDate;

                    l_objProfileString.Append(System.Convert.ToChar(124) + "11=0");
                    l_objProfileString.Append(System.Convert.ToChar(124) + "12=0");
                    l_objProfileString.Append(System.Convert.ToChar(124) + "100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "102" + "=" + l_nMyRequestedRows);
                    l_strDate = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
                    l_objProfileString.Append(System.Convert.ToChar(124) + "1011" + "=" + l_strDate);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "103" + "=");
                    l_objProfileString.Append(System.Convert.ToChar(124) + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2552" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrument));
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2540" + "=" + 'N');
                    // The last trade rate is divided by 100 and rounded, so 98765 becomes 987.65.
                    // Close (2515) and previous close (2565) on the next lines are sent raw.
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2520" + "=" + System.Math.Round((f_objTickerDataInfo.m_nLastTradeRate / 100d), 2));
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                    l_objProfileString.Append(System.Convert.ToChar(124) + "1015" + "=" + f_objTickerDataInfo.m_nSpotPriceUpdateTimeStamp);

                    m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_objProfileString.ToString());
                    // As in the futures/options method, the click carries nothing itself, so the
                    // field write on the previous line must come first.
                    m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
                }

                return 0;
            }
    #endregion
    }
}
