/*
 * Turns one CCommonFeedDataInfo record into a pipe-separated string of numeric tag=value pairs and
 * pushes it into the ticker page hosted in m_WebBrowserTicker. Each of the two methods first
 * derives an update-time string through ConvertDate. It then builds the string only when the last
 * trade rate, net change or traded volume is nonzero, writes it into the page's m_HdnProfileString
 * element and raises onclick on m_BtnAppletInit. Both emit the same tags in the same order but
 * differ in the message code, the time tag 1011, the scaling of best buy and sell rates, and what
 * tags 2515 and 2520 carry. Both return 0 on every path that does not throw.
 */
#region System
using System;
using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Configuration.Install;
#endregion

#region LorvaDex
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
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
#endregion

using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the tag string for a forward forex record. Message code tag 102 is fixed at 1
        /// here rather than taken from the header, tag 1011 carries the converted time text instead
        /// of the raw stamp, and the best buy and sell rates are scaled down by 100.
        /// </summary>
        private short ShowTickerTPContributorFOREXFwdDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_strTemp = new StringBuilder();
            DateTime l_objTemp = System.Convert.ToDateTime("01/01/1980");

            int l_nMsgTimeStamp = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int l_nMsgCode = 1;

            l_objTemp.AddSeconds(l_nMsgTimeStamp);

            DateTime l_objLastUpdateTime = new DateTime();
            // The header timestamp goes through ConvertDate and is parsed back with
            // Convert.ToDateTime, so text that does not parse throws a FormatException before
            // anything reaches the page. Tag 1011 sends the text form, not the parsed value.
            String l_strLastUpdateTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
            l_objLastUpdateTime = Convert.ToDateTime(l_strLastUpdateTime);

            // A record whose last trade rate, net change and traded volume are all zero is not
            // sent at all: the page keeps whatever string it had and the method still returns 0.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nNetChange != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                // The first pair has no leading separator and every later Append starts with '|',
                // so the result reads like 10=0|11=|12=0|100=... Tags 11 and 103 are always sent
                // with an empty value.
                l_strTemp.Append("10" + "=0");

                l_strTemp.Append('|'.ToString() + (11).ToString() + "=");
                l_strTemp.Append('|'.ToString() + (12).ToString() + "=0");

                // Adding a char to a string concatenates text, so each of these lines appends '|',
                // the tag number, '=' and the value's default string form.
                l_strTemp.Append('|' + (100).ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_strTemp.Append('|' + (101).ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_strTemp.Append('|' + (105).ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_strTemp.Append('|' + (102).ToString() + "=" + l_nMsgCode);

                l_strTemp.Append('|' + (1011).ToString() + "=" + l_strLastUpdateTime);

                l_strTemp.Append('|'.ToString() + (103).ToString() + "=");
                l_strTemp.Append('|' + (104).ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_strTemp.Append('|' + (700).ToString() + "=" + f_objTickerDataInfo.m_nFTCode);
                // Source, exchange symbol and symbol are byte fields passed through
                // CCommonFunctions.RemoveTrailingNullChar before they are joined into the string.
                l_strTemp.Append('|' + (2571).ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSource));

                l_strTemp.Append('|' + (2561).ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                l_strTemp.Append('|' + (2501).ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));

                l_strTemp.Append('|' + (2562).ToString() + "=" + f_objTickerDataInfo.m_nPriceMultiplier);
                // Best buy and sell rates come from the first entry of m_objBestBuySell, so that
                // array must hold at least one element. Each rate is divided by 100.0 and rounded
                // to two places, so a stored 12345 is sent as 123.45. Quantities go out unscaled.
                l_strTemp.Append('|' + (2508).ToString() + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate / 100.0, 2));
                l_strTemp.Append('|' + (2509).ToString() + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                l_strTemp.Append('|' + (2510).ToString() + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100.0, 2));
                l_strTemp.Append('|' + (2511).ToString() + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);

                // Open, high, low and the later rates are sent exactly as stored, with no division
                // by 100, unlike the best buy and sell rates above.
                l_strTemp.Append('|' + (2512).ToString() + "=" + f_objTickerDataInfo.m_nOpenRate);
                l_strTemp.Append('|' + (2513).ToString() + "=" + f_objTickerDataInfo.m_nHighRate);
                l_strTemp.Append('|' + (2514).ToString() + "=" + f_objTickerDataInfo.m_nLowRate);

                // In this forward forex layout tags 2515 and 2520 both carry the same last trade
                // rate.
                l_strTemp.Append('|' + (2515).ToString() + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                l_strTemp.Append('|' + (2520).ToString() + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                l_strTemp.Append('|' + (2519).ToString() + "=" + f_objTickerDataInfo.m_nLastTradedQty);
                l_strTemp.Append('|' + (2517).ToString() + "=" + f_objTickerDataInfo.m_nTradedVolume);
                l_strTemp.Append('|' + (2602).ToString() + "=" + f_objTickerDataInfo.m_nLastTradedTime);

                l_strTemp.Append('|' + (2564).ToString() + "=" + f_objTickerDataInfo.m_nNetChange);
                l_strTemp.Append('|' + (2539).ToString() + "=" + f_objTickerDataInfo.m_nPercentageChange);
                l_strTemp.Append(('|' + (2565).ToString()) + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                l_strTemp.Append('|' + (1004).ToString() + "=" + f_objTickerDataInfo.m_nLastUpdateTime);

                // The string is written into the hidden field before onclick is raised on the
                // button, so the click fires with the new value already in the page.
                // GetElementById returns null for a missing id, which would make either call
                // throw.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_strTemp.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            return 0;
        }

        /// <summary>
        /// Builds the tag string for a cross-currency record in the same tag order as the forward
        /// forex method. Here tag 102 takes the header's message code, tag 1011 the raw header
        /// timestamp, and best buy and sell rates go out unscaled.
        /// </summary>
        private short ShowTickerTPContributorCrossCurrencyDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_strTemp = new StringBuilder();
            DateTime l_objTemp = System.Convert.ToDateTime("01/01/1980");

            int l_nLastUpdateTimeStamp = f_objTickerDataInfo.m_nLastTradedTimeStamp;
            l_objTemp.AddSeconds(l_nLastUpdateTimeStamp);

            DateTime l_objLastUpdateTime = new DateTime();
            // The converted time string is parsed here as well, so an unparseable ConvertDate
            // result throws even though tag 1011 below sends the raw timestamp.
            String l_strLastUpdateTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
            l_objLastUpdateTime = Convert.ToDateTime(l_strLastUpdateTime);

            // Same gate as the forward forex method: nothing is written to the page when last
            // trade rate, net change and traded volume are all zero.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nNetChange != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                l_strTemp.Append("10" + "=0");

                l_strTemp.Append('|'.ToString() + (11).ToString() + "=");
                l_strTemp.Append('|'.ToString() + (12).ToString() + "=0");

                l_strTemp.Append('|' + (100).ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_strTemp.Append('|' + (101).ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_strTemp.Append('|' + (105).ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_strTemp.Append('|' + (102).ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode);

                l_strTemp.Append('|' + (1011).ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);

                l_strTemp.Append('|'.ToString() + (103).ToString() + "=");
                l_strTemp.Append('|' + (104).ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_strTemp.Append('|' + (700).ToString() + "=" + f_objTickerDataInfo.m_nFTCode);
                l_strTemp.Append('|' + (2571).ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSource));

                l_strTemp.Append('|' + (2561).ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                l_strTemp.Append('|' + (2501).ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));

                l_strTemp.Append('|' + (2562).ToString() + "=" + f_objTickerDataInfo.m_nPriceMultiplier);
                // These rates are the stored values with no division, and m_objBestBuySell must
                // still hold at least one entry.
                l_strTemp.Append('|' + (2508).ToString() + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                l_strTemp.Append('|' + (2509).ToString() + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                l_strTemp.Append('|' + (2510).ToString() + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                l_strTemp.Append('|' + (2511).ToString() + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);

                l_strTemp.Append('|' + (2512).ToString() + "=" + f_objTickerDataInfo.m_nOpenRate);
                l_strTemp.Append('|' + (2513).ToString() + "=" + f_objTickerDataInfo.m_nHighRate);
                l_strTemp.Append('|' + (2514).ToString() + "=" + f_objTickerDataInfo.m_nLowRate);

                // Tag 2515 carries the close rate here, whereas the forward forex method puts the
                // last trade rate in it.
                l_strTemp.Append('|' + (2515).ToString() + "=" + f_objTickerDataInfo.m_nCloseRate);
                // Tag 2520 is the last trade rate times the price multiplier, which is also sent
                // on its own as tag 2562. A last trade rate of 150 with multiplier 100 is sent as
                // 15000.
                l_strTemp.Append('|' + (2520).ToString() + "=" + f_objTickerDataInfo.m_nLastTradeRate * f_objTickerDataInfo.m_nPriceMultiplier);
                l_strTemp.Append('|' + (2519).ToString() + "=" + f_objTickerDataInfo.m_nLastTradedQty);
                l_strTemp.Append('|' + (2517).ToString() + "=" + f_objTickerDataInfo.m_nTradedVolume);
                l_strTemp.Append('|' + (2602).ToString() + "=" + f_objTickerDataInfo.m_nLastTradedTime);

                l_strTemp.Append('|' + (2564).ToString() + "=" + f_objTickerDataInfo.m_nNetChange);
                l_strTemp.Append('|' + (2539).ToString() + "=" + f_objTickerDataInfo.m_nPercentageChange);
                l_strTemp.Append(('|' + (2565).ToString()) + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                l_strTemp.Append('|' + (1004).ToString() + "=" + f_objTickerDataInfo.m_nLastUpdateTime);

                // Same hand-off as the forward forex method: the hidden field is set first, then
                // the click is raised.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_strTemp.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            // Returns 0 whether or not the string was sent, so the result does not tell the two
            // cases apart.
            return 0;
        }
    }
}
