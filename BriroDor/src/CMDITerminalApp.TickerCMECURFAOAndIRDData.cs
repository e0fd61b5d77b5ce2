/*
 * Turns one feed record into a "|"-separated list of numeric tag "=" value pairs and hands it to
 * the page loaded in m_WebBrowserTicker. The pairs cover the record's header, instrument, best
 * buy/sell, price and session fields. Both methods build the same tags in the same order from a
 * fresh StringBuilder, so nothing carries over between calls except the browser control. The
 * string is written into the hidden element m_HdnProfileString before onclick is raised on
 * m_BtnAppletInit, so the page's click handler reads the record just written.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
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
using TickerPlant_INTL_FOREX;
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
        /// Builds the tag string for one record, stores it in the page and triggers the page's
        /// handler. It returns 0 whenever it finishes, and any exception thrown along the way
        /// leaves the page unchanged.
        /// </summary>
        private short ShowTickerCMECURFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            System.Text.StringBuilder lstrBuildeStr = new System.Text.StringBuilder();
            System.DateTime l_dtTimeStamp = Convert.ToDateTime("01/01/1980");
            //Converting to Human Readable Format
            int TimeStamp = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Fixed at 1, so tag 102 is always sent as "102=1".
            int nConvMul = 1;
            l_dtTimeStamp.AddSeconds(TimeStamp);
            string strTime;
            // The displayed time comes from ConvertDate applied to the header's integer timestamp.
            DateTime m_DateTime = CMDITerminalApp.ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            // "HH" is a 24-hour clock, so 01:00 and 13:00 produce different
            // text. Month names come from the current culture.
            strTime = m_DateTime.ToString("ddMMMyyyy HH:mm:ss");
            DateTime l_dtTime = Convert.ToDateTime(strTime);
            // Only the first pair has no leading separator; every later pair starts with '|'. A
            // record might therefore begin "100=3|101=7|105=2|102=1|...". The int and string
            // concatenation renders each number with the current culture.
            lstrBuildeStr.Append(100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            lstrBuildeStr.Append('|'.ToString() + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            lstrBuildeStr.Append('|'.ToString() + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            //Send Conv Multiplier Here
            lstrBuildeStr.Append('|'.ToString() + 102 + "=" + nConvMul);
            //Send Human Readable Format Here
            lstrBuildeStr.Append('|'.ToString() + 1011 + "=" + strTime);
            // Tag 103 is always emitted with an empty value, as "|103=", so the key is present
            // even though nothing follows it.
            lstrBuildeStr.Append('|'.ToString() + 103 + "=");
            lstrBuildeStr.Append('|'.ToString() + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            lstrBuildeStr.Append('|'.ToString() + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
            // The byte-array text fields (symbol, exchange symbol, option type and, further down,
            // last traded time) go through CCommonFunctions.RemoveTrailingNullChar. Whatever it
            // returns is concatenated as is.
            lstrBuildeStr.Append('|'.ToString() + 2501 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
            lstrBuildeStr.Append('|'.ToString() + 2561 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
            lstrBuildeStr.Append('|'.ToString() + 2542 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
            // Sends the multiplier as a negated power of ten. A multiplier of 100 gives "2562=-2"
            // and 1000 gives "-3". A multiplier of 0 gives positive infinity, a negative one gives
            // NaN, and a fractional result is formatted with the current culture's decimal
            // separator.
            lstrBuildeStr.Append('|'.ToString() + 2562 + "=" + -Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier));
            lstrBuildeStr.Append('|'.ToString() + 2563 + "=" + -Math.Log10(f_objTickerDataInfo.m_nStrikePriceMultiplier));
            // Expiry and strike are appended unscaled; the only scaling information sent is the
            // exponent in tags 2562 and 2563.
            lstrBuildeStr.Append('|'.ToString() + 1014 + "=" + f_objTickerDataInfo.m_nContractExpiry);
            lstrBuildeStr.Append('|'.ToString() + 2541 + "=" + f_objTickerDataInfo.m_nStrikePrice);
            // Only the first best buy/sell entry is sent. If m_objBestBuySell has no elements, an
            // IndexOutOfRangeException is thrown here, before the page is touched.
            lstrBuildeStr.Append('|'.ToString() + 2509 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
            lstrBuildeStr.Append('|'.ToString() + 2508 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
            lstrBuildeStr.Append('|'.ToString() + 2511 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
            lstrBuildeStr.Append('|'.ToString() + 2510 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
            lstrBuildeStr.Append('|'.ToString() + 2539 + "=" + f_objTickerDataInfo.m_nPercentageChange);
            lstrBuildeStr.Append('|'.ToString() + 2529 + "=" + f_objTickerDataInfo.m_nWeightedAverage);
            lstrBuildeStr.Append('|'.ToString() + 2564 + "=" + f_objTickerDataInfo.m_nNetChange);
            lstrBuildeStr.Append('|'.ToString() + 2520 + "=" + f_objTickerDataInfo.m_nLastTradeRate);
            lstrBuildeStr.Append('|'.ToString() + 2519 + "=" + f_objTickerDataInfo.m_nLastTradedQty);
            // Last traded time is sent as the text from the record's byte field, not derived from
            // the header timestamp used for tag 1011.
            lstrBuildeStr.Append('|'.ToString() + 1004 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btLastTradedTime));
            lstrBuildeStr.Append('|'.ToString() + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume);
            lstrBuildeStr.Append('|'.ToString() + 2527 + "=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
            lstrBuildeStr.Append('|'.ToString() + 2528 + "=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
            lstrBuildeStr.Append('|'.ToString() + 2535 + "=" + f_objTickerDataInfo.m_nOpenInterest);
            lstrBuildeStr.Append('|'.ToString() + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            lstrBuildeStr.Append('|'.ToString() + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
            lstrBuildeStr.Append('|'.ToString() + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
            lstrBuildeStr.Append('|'.ToString() + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
            lstrBuildeStr.Append('|'.ToString() + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
            // Session indicator is the last pair, so the finished string ends without a trailing
            // '|'.
            lstrBuildeStr.Append('|'.ToString() + 2567 + "=" + f_objTickerDataInfo.m_nSessionIndicator);

            // The value must be set before the click below so the page's handler reads this
            // record. If the page has no element with this id, GetElementById returns null and
            // this line throws.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", lstrBuildeStr.ToString());
            // Raising onclick runs the page's own handler for the button. The hidden element's
            // value stays as written until the next call overwrites it.
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");

            // No failure code is returned; errors surface only as exceptions.
            return 0;
        }

        /// <summary>
        /// Builds the same tags in the same order as ShowTickerCMECURFAODataInfo from the same
        /// record type, then writes them to the page the same way. A change to one tag list likely
        /// needs the matching change here if the receiving page expects both to match.
        /// </summary>
        private short ShowTickerCMECURIRDDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            System.Text.StringBuilder lstrBuildeStr = new System.Text.StringBuilder();
            System.DateTime l_dtTimeStamp = Convert.ToDateTime("01/01/1980");
            //Converting to Human Readable Format
            int TimeStamp = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Tag 102 is always "1" here as well.
            int nConvMul = 1;
            l_dtTimeStamp.AddSeconds(TimeStamp);
            string strTime;
            // The display time again comes from ConvertDate on the header timestamp, formatted
            // below as day, culture month abbreviation, year and 24-hour time.
            DateTime m_DateTime = CMDITerminalApp.ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            // "HH" is a 24-hour clock, and month names come from the current
            // culture.
            strTime = m_DateTime.ToString("ddMMMyyyy HH:mm:ss");
            DateTime l_dtTime = Convert.ToDateTime(strTime);
            // The first pair has no leading '|', and each later Append adds one before its tag.
            lstrBuildeStr.Append(100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            lstrBuildeStr.Append('|'.ToString() + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            lstrBuildeStr.Append('|'.ToString() + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            //Send Conv Multiplier Here
            lstrBuildeStr.Append('|'.ToString() + 102 + "=" + nConvMul);
            //Send Human Readable Format Here
            lstrBuildeStr.Append('|'.ToString() + 1011 + "=" + strTime);
            // Emits "|103=" with an empty value, matching the other method.
            lstrBuildeStr.Append('|'.ToString() + 103 + "=");
            lstrBuildeStr.Append('|'.ToString() + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            lstrBuildeStr.Append('|'.ToString() + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
            lstrBuildeStr.Append('|'.ToString() + 2501 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
            lstrBuildeStr.Append('|'.ToString() + 2561 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
            lstrBuildeStr.Append('|'.ToString() + 2542 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
            // A price multiplier of 10000 becomes "2562=-4", and a multiplier of 1 becomes
            // "2562=-0".
            lstrBuildeStr.Append('|'.ToString() + 2562 + "=" + -Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier));
            lstrBuildeStr.Append('|'.ToString() + 2563 + "=" + -Math.Log10(f_objTickerDataInfo.m_nStrikePriceMultiplier));
            lstrBuildeStr.Append('|'.ToString() + 1014 + "=" + f_objTickerDataInfo.m_nContractExpiry);
            lstrBuildeStr.Append('|'.ToString() + 2541 + "=" + f_objTickerDataInfo.m_nStrikePrice);
            // Reads index 0 only, so an empty best buy/sell array throws before any browser call.
            lstrBuildeStr.Append('|'.ToString() + 2509 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
            lstrBuildeStr.Append('|'.ToString() + 2508 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
            lstrBuildeStr.Append('|'.ToString() + 2511 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
            lstrBuildeStr.Append('|'.ToString() + 2510 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
            lstrBuildeStr.Append('|'.ToString() + 2539 + "=" + f_objTickerDataInfo.m_nPercentageChange);
            lstrBuildeStr.Append('|'.ToString() + 2529 + "=" + f_objTickerDataInfo.m_nWeightedAverage);
            lstrBuildeStr.Append('|'.ToString() + 2564 + "=" + f_objTickerDataInfo.m_nNetChange);
            lstrBuildeStr.Append('|'.ToString() + 2520 + "=" + f_objTickerDataInfo.m_nLastTradeRate);
            lstrBuildeStr.Append('|'.ToString() + 2519 + "=" + f_objTickerDataInfo.m_nLastTradedQty);
            // Last traded time goes through RemoveTrailingNullChar like the other byte-array text
            // fields.
            lstrBuildeStr.Append('|'.ToString() + 1004 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btLastTradedTime));
            lstrBuildeStr.Append('|'.ToString() + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume);
            lstrBuildeStr.Append('|'.ToString() + 2527 + "=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
            lstrBuildeStr.Append('|'.ToString() + 2528 + "=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
            lstrBuildeStr.Append('|'.ToString() + 2535 + "=" + f_objTickerDataInfo.m_nOpenInterest);
            lstrBuildeStr.Append('|'.ToString() + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            lstrBuildeStr.Append('|'.ToString() + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
            lstrBuildeStr.Append('|'.ToString() + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
            lstrBuildeStr.Append('|'.ToString() + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
            lstrBuildeStr.Append('|'.ToString() + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
            // Final pair; nothing is appended after the session indicator.
            lstrBuildeStr.Append('|'.ToString() + 2567 + "=" + f_objTickerDataInfo.m_nSessionIndicator);

            // Must happen before the click so the handler sees this string; a missing element id
            // makes GetElementById return null and this line throw.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", lstrBuildeStr.ToString());
            // Triggers the page's onclick handler, which reads the hidden value set just above.
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");

            // Always 0 on completion, like the other method.
            return 0;
        }
    }
}
