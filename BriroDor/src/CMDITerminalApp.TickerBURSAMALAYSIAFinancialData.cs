/*
 * Turns a CCommonFeedDataInfo record into a pipe-delimited "tag=value" string and hands it to the
 * page hosted in m_WebBrowserTicker. The two methods, one for FAO records and one for spread
 * records, build the same tags in the same order from the message header and the record's own
 * fields. Each writes the finished string into the page's hidden element m_HdnProfileString and
 * then raises onclick on m_BtnAppletInit, so each call delivers one record to the page. The only
 * state the methods share is the browser control and this form's ConvertDate helper, and both
 * always return 0 when they finish.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_CCIL;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_NCX;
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
        /// Builds the FAO record string field by field and pushes it to the page. Its tag list
        /// matches the spread method below exactly, so a tag added or reordered here does not carry
        /// over to the other method.
        /// </summary>
        private short ShowTickerBURSAMALAYSIAFINANCIALFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            // The first tag is appended without a separator and every later one starts with '|'.
            // For a segment id of 5 and a category of 2, the string begins "100=5|101=2|" and ends
            // without a trailing pipe.
            System.Text.StringBuilder l_TickerBuilder = new System.Text.StringBuilder();
            DateTime l_ExchangeSpecificEpoch;
            DateTime l_DateTimeValue;
            string l_strTime;
            // The info code is fixed at 1 and is sent as tag 102 for every record.
            int l_nInfocode = 1;

            // Convert.ToDateTime parses the string with the current culture. "01/01/1980" reads as
            // 1 January 1980 whether the culture puts the day or the month first.
            l_ExchangeSpecificEpoch = System.Convert.ToDateTime("01/01/1980");
            l_ExchangeSpecificEpoch.AddSeconds(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);

            // The header timestamp is turned into a DateTime by ConvertDate, and that result feeds
            // the text for tag 1011.
            l_DateTimeValue = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            // "HH" is the 24-hour clock, so 13:05:00 and
            // 01:05:00 give different text. "MMM" uses the current culture's month names, which
            // makes field 1011 depend on the machine's locale.
            l_strTime = l_DateTimeValue.ToString("ddMMMyyyy HH:mm:ss");
            // The formatted text is parsed back with the current culture. If the parse fails, a
            // FormatException ends the method before anything reaches the page.
            l_DateTimeValue =  System.Convert.ToDateTime(l_strTime);

            // Header values come first: segment, category and instrument type, then the info code,
            // the time, an empty 103 and the message length.
            l_TickerBuilder.Append("100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            // '|' + "101" is a char plus a string, which concatenates to "|101". It does not add
            // numbers.
            l_TickerBuilder.Append('|' + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            l_TickerBuilder.Append('|' + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            l_TickerBuilder.Append('|' + "102" + "=" + l_nInfocode);
            l_TickerBuilder.Append('|' + "1011" + "=" + l_strTime);
            // Tag 103 is always sent with an empty value, so it keeps its place in the tag order.
            l_TickerBuilder.Append('|' + "103" + "=");
            l_TickerBuilder.Append('|' + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            l_TickerBuilder.Append('|' + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
            // The symbol, exchange symbol and option type are byte fields. RemoveTrailingNullChar
            // strips their trailing null characters before they are appended.
            l_TickerBuilder.Append('|' + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
            l_TickerBuilder.Append('|' + "2561" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
            l_TickerBuilder.Append('|' + "2542" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
            // The multipliers are sent as their negative base-10 logarithm. A multiplier of 1000
            // gives -3 and 0.01 gives 2. A zero multiplier gives positive infinity and a negative
            // one gives NaN, and each is written as its culture-specific text.
            l_TickerBuilder.Append('|' + "2562" + "=" + (-Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier)));
            l_TickerBuilder.Append('|' + "2563" + "=" + (-Math.Log10(f_objTickerDataInfo.m_nStrikePriceMultiplier)));
            l_TickerBuilder.Append('|' + "1014" + "=" + f_objTickerDataInfo.m_nContractExpiry);
            l_TickerBuilder.Append('|' + "2541" + "=" + f_objTickerDataInfo.m_nStrikePrice);
            // Only the first best buy/sell level is sent. The collection must hold at least one
            // entry, or this indexing throws.
            l_TickerBuilder.Append('|' + "2509" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
            l_TickerBuilder.Append('|' + "2508" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
            l_TickerBuilder.Append('|' + "2511" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
            l_TickerBuilder.Append('|' + "2510" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);

            // Market statistics follow in a fixed order: change figures, the last trade, volume,
            // circuit limits, open interest and then the session's previous-close, open, high, low
            // and close rates.
            l_TickerBuilder.Append('|' + "2539" + "=" + f_objTickerDataInfo.m_nPercentageChange);
            l_TickerBuilder.Append('|' + "2529" + "=" + f_objTickerDataInfo.m_nWeightedAverage);
            l_TickerBuilder.Append('|' + "2564" + "=" + f_objTickerDataInfo.m_nNetChange);
            l_TickerBuilder.Append('|' + "2520" + "=" + f_objTickerDataInfo.m_nLastTradeRate);
            l_TickerBuilder.Append('|' + "2519" + "=" + f_objTickerDataInfo.m_nLastTradedQty);
            // The last traded time is copied as text from the record's byte field, trimmed of null
            // characters. It is not converted to a DateTime the way tag 1011 is.
            l_TickerBuilder.Append('|' + "1004" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btLastTradedTime));
            l_TickerBuilder.Append('|' + "2517" + "=" + f_objTickerDataInfo.m_nTradedVolume);
            l_TickerBuilder.Append('|' + "2527" + "=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
            l_TickerBuilder.Append('|' + "2528" + "=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
            l_TickerBuilder.Append('|' + "2535" + "=" + f_objTickerDataInfo.m_nOpenInterest);
            l_TickerBuilder.Append('|' + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            l_TickerBuilder.Append('|' + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
            l_TickerBuilder.Append('|' + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);
            l_TickerBuilder.Append('|' + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);
            l_TickerBuilder.Append('|' + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);
            // The session indicator is the final tag. After it, the hidden field is filled before
            // the click is raised, so whatever handles the click sees this record's string. A
            // missing element id would give a null and throw at that point.
            l_TickerBuilder.Append('|' + "2567" + "=" + f_objTickerDataInfo.m_nSessionIndicator);

            (m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString")).SetAttribute("value", (l_TickerBuilder.ToString()));
            (m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit")).RaiseEvent("onclick");

            // The method returns 0 on every path that completes. Failures show up only as
            // exceptions.
            return 0;
        }

        /// <summary>
        /// Builds the spread record string with the same tags, order, time handling and page
        /// hand-off as the FAO method above.
        /// </summary>
        private short ShowTickerBURSAMALAYSIAFINANCIALSPREADDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            System.Text.StringBuilder l_TickerBuilder = new System.Text.StringBuilder();
            DateTime l_ExchangeSpecificEpoch;
            DateTime l_DateTimeValue;
            string l_strTime;
            int l_nInfocode = 1;

            l_ExchangeSpecificEpoch = System.Convert.ToDateTime("01/01/1980");
            l_ExchangeSpecificEpoch.AddSeconds(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);

            // As in the FAO method, the header timestamp goes through ConvertDate before it is
            // formatted for tag 1011.
            l_DateTimeValue = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            // The 24-hour format and culture-dependent month names apply
            // here the same way as in the FAO record.
            l_strTime = l_DateTimeValue.ToString("ddMMMyyyy HH:mm:ss");
            // The same culture-based parse as in the FAO method. A text it cannot read throws
            // before the page is updated.
            l_DateTimeValue = System.Convert.ToDateTime(l_strTime);

            l_TickerBuilder.Append("100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            l_TickerBuilder.Append('|' + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            l_TickerBuilder.Append('|' + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            l_TickerBuilder.Append('|' + "102" + "=" + l_nInfocode);
            l_TickerBuilder.Append('|' + "1011" + "=" + l_strTime);
            l_TickerBuilder.Append('|' + "103" + "=");
            l_TickerBuilder.Append('|' + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            l_TickerBuilder.Append('|' + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
            l_TickerBuilder.Append('|' + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
            l_TickerBuilder.Append('|' + "2561" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
            l_TickerBuilder.Append('|' + "2542" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
            // The same negative-log10 encoding as the FAO method: a multiplier of 100 is sent as
            // -2.
            l_TickerBuilder.Append('|' + "2562" + "=" + (-Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier)));
            l_TickerBuilder.Append('|' + "2563" + "=" + (-Math.Log10(f_objTickerDataInfo.m_nStrikePriceMultiplier)));
            l_TickerBuilder.Append('|' + "1014" + "=" + f_objTickerDataInfo.m_nContractExpiry);
            l_TickerBuilder.Append('|' + "2541" + "=" + f_objTickerDataInfo.m_nStrikePrice);
            // The spread record also reads only level 0 of the best buy/sell data and needs at
            // least one entry there.
            l_TickerBuilder.Append('|' + "2509" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
            l_TickerBuilder.Append('|' + "2508" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
            l_TickerBuilder.Append('|' + "2511" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
            l_TickerBuilder.Append('|' + "2510" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
            l_TickerBuilder.Append('|' + "2539" + "=" + f_objTickerDataInfo.m_nPercentageChange);
            l_TickerBuilder.Append('|' + "2529" + "=" + f_objTickerDataInfo.m_nWeightedAverage);
            l_TickerBuilder.Append('|' + "2564" + "=" + f_objTickerDataInfo.m_nNetChange);
            l_TickerBuilder.Append('|' + "2520" + "=" + f_objTickerDataInfo.m_nLastTradeRate);
            l_TickerBuilder.Append('|' + "2519" + "=" + f_objTickerDataInfo.m_nLastTradedQty);
            l_TickerBuilder.Append('|' + "1004" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btLastTradedTime));
            l_TickerBuilder.Append('|' + "2517" + "=" + f_objTickerDataInfo.m_nTradedVolume);
            l_TickerBuilder.Append('|' + "2527" + "=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
            l_TickerBuilder.Append('|' + "2528" + "=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
            l_TickerBuilder.Append('|' + "2535" + "=" + f_objTickerDataInfo.m_nOpenInterest);
            l_TickerBuilder.Append('|' + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            l_TickerBuilder.Append('|' + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
            l_TickerBuilder.Append('|' + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);
            l_TickerBuilder.Append('|' + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);
            l_TickerBuilder.Append('|' + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);
            l_TickerBuilder.Append('|' + "2567" + "=" + f_objTickerDataInfo.m_nSessionIndicator);

            (m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString")).SetAttribute("value", (l_TickerBuilder.ToString()));
            (m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit")).RaiseEvent("onclick");

            // As with the FAO method, 0 is returned unconditionally once the click has been
            // raised.
            return 0;
        }
    }
}
