/*
 * Turns incoming feed records (CCommonFeedDataInfo) into pipe-separated key=value strings and
 * hands each one to the HTML page hosted in m_WebBrowserTicker. The three methods follow the same
 * path. Each skips a record that carries no last trade rate (and, for two of them, no traded
 * volume). It then appends header fields from m_objLorvaDexMsgHeader and record fields in a fixed
 * key order, writes the finished string into the hidden element m_HdnProfileString, and passes the
 * same string to the page script AddOrUpdateHashTable on the Ticker element. They differ in
 * message type (209 or 210), key set, key order and which rates are divided by 100.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Security.Principal;
using System.Data.Odbc;
using TickerPlant_UI;
using TickerPlant_Common;

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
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
        /// Builds the profile string for one record with message type 209, including the first best
        /// buy/sell entry and open interest, and pushes it to the ticker page. Nothing is built or
        /// sent unless the last trade rate or the traded volume is nonzero.
        /// </summary>
        private short ShowTickerMCXFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            // Reserves 10 * 1024 = 10240 characters up front, which is more than one profile
            // needs. The builder would still grow past that if it had to, and the other two
            // methods just use the default capacity.
            StringBuilder strProfile = new StringBuilder(10 * 1024);
            // Convert.ToDateTime parses with the current culture, but "01/01/1980" reads as the
            // first of January whether the culture puts day or month first. In this method the
            // printed times come from ConvertDate below, not from this base date.
            DateTime dateTime = System.Convert.ToDateTime("01/01/1980");
            DateTime dtbase = dateTime;
            dtbase = dateTime;
            int t_nTmp = (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int t_nMsgType = 209;
            dtbase.AddSeconds(t_nTmp);
            // A record with both last trade rate and traded volume equal to zero is dropped
            // silently, and the method still returns 0.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                // Keys 10, 11 and 12 are always sent as 0. Every pair after this is preceded by
                // "|", so the string has no trailing separator after its last value.
                strProfile.Append("10=0");
                strProfile.Append("|");
                strProfile.Append("11=0");
                strProfile.Append("|");
                strProfile.Append("12=0");
                strProfile.Append("|");
                strProfile.Append("100=");
                strProfile.Append(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                strProfile.Append("|");
                strProfile.Append("101=");
                strProfile.Append(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                strProfile.Append("|");
                strProfile.Append("105=");
                strProfile.Append(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                strProfile.Append("|");
                strProfile.Append("102=");
                strProfile.Append(t_nMsgType);
                // One DateTime feeds two keys. For 1011, the parameterless ToString follows the
                // current culture's date and time patterns, so its text changes with regional
                // settings. For 1004, the invariant pattern "yyyy-MM-dd HH:mm:ss" always gives a
                // four-digit year and a 24-hour clock.
                DateTime dt = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                string sTime = dt.ToString();
                strProfile.Append("|");
                strProfile.Append("1011=");
                strProfile.Append(sTime);
                strProfile.Append("|");
                // Keys 103, 2519 and 2518 are written with an empty value, so the key is present
                // in the string but carries nothing.
                strProfile.Append("103=");
                strProfile.Append("|");
                strProfile.Append("104=");
                strProfile.Append(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                strProfile.Append("|");
                strProfile.Append("700=");
                strProfile.Append(f_objTickerDataInfo.m_nFTCode);
                strProfile.Append("|");
                strProfile.Append("2545=");
                strProfile.Append(f_objTickerDataInfo.m_nInstrumentIdentifier);
                strProfile.Append("|");
                strProfile.Append("2548=");
                strProfile.Append(f_objTickerDataInfo.m_nIdentifierOfTheUnderlying);
                strProfile.Append("|");
                strProfile.Append("2501=");
                // The symbol, option type and rate unit are byte buffers and pass through
                // CCommonFunctions.RemoveTrailingNullChar before being appended as text.
                strProfile.Append(CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                strProfile.Append("|");
                strProfile.Append("1014=");
                strProfile.Append(f_objTickerDataInfo.m_nContractExpiry);
                strProfile.Append("|");
                strProfile.Append("2541=");
                strProfile.Append(f_objTickerDataInfo.m_nStrikePrice);
                strProfile.Append("|");
                strProfile.Append("2542=");
                strProfile.Append(CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
                strProfile.Append("|");
                strProfile.Append("2509=");
                // Only the first entry of m_objBestBuySell is read, so the collection must hold at
                // least one entry or the indexer throws before anything reaches the page.
                strProfile.Append(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                strProfile.Append("|");
                strProfile.Append("2508=");
                // The buy rate is divided by 100 and rounded to two decimals, so 123456 prints as
                // 1234.56 and 5 prints as 0.05. The resulting double is appended with the current
                // culture's decimal separator.
                strProfile.Append(Math.Round((double)System.Convert.ToDouble(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate) / 100, 2));
                strProfile.Append("|");
                strProfile.Append("2511=");
                strProfile.Append(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                strProfile.Append("|");
                strProfile.Append("2510=");
                strProfile.Append(Math.Round((double)System.Convert.ToDouble(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate) / 100, 2));
                strProfile.Append("|");
                strProfile.Append("2520=");
                // The last trade rate gets the same /100 scaling as the best buy and sell rates,
                // so 250075 is sent as 2500.75.
                strProfile.Append(Math.Round((double)System.Convert.ToDouble(f_objTickerDataInfo.m_nLastTradeRate) / 100, 2));
                strProfile.Append("|");
                strProfile.Append("2519=");
                strProfile.Append("|");
                strProfile.Append("1004=");
                strProfile.Append(dt.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                strProfile.Append("|");
                strProfile.Append("2534=");
                // The weighted average, traded volume and open interest are appended exactly as
                // stored, with no scaling.
                strProfile.Append(f_objTickerDataInfo.m_nWeightedAverage);
                strProfile.Append("|");
                strProfile.Append("2517=");
                strProfile.Append(f_objTickerDataInfo.m_nTradedVolume);
                strProfile.Append("|");
                strProfile.Append("2535=");
                strProfile.Append(f_objTickerDataInfo.m_nOpenInterest);
                strProfile.Append("|");
                strProfile.Append("2518=");
                strProfile.Append("|");
                strProfile.Append("2549=");
                strProfile.Append(CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btRateUnit));
                strProfile.Append("|");
                strProfile.Append("2537=");
                strProfile.Append(f_objTickerDataInfo.m_nQuotationSize);
                strProfile.Append("|");
                strProfile.Append("2565=");
                // Previous close, open, high, low and close are appended without the /100 scaling
                // used for 2508, 2510 and 2520. A rate stored as 123456 shows as 123456 here but
                // as 1234.56 under 2520.
                strProfile.Append(f_objTickerDataInfo.m_nPreviousCloseRate);
                strProfile.Append("|");
                strProfile.Append("2512=");
                strProfile.Append(f_objTickerDataInfo.m_nOpenRate);
                strProfile.Append("|");
                strProfile.Append("2513=");
                strProfile.Append(f_objTickerDataInfo.m_nHighRate);
                strProfile.Append("|");
                strProfile.Append("2514=");
                strProfile.Append(f_objTickerDataInfo.m_nLowRate);
                strProfile.Append("|");
                strProfile.Append("2515=");
                strProfile.Append(f_objTickerDataInfo.m_nCloseRate);
                // The page in m_WebBrowserTicker must already be loaded and contain elements with
                // ids m_HdnProfileString and Ticker. HtmlDocument.GetElementById returns null for
                // a missing id, and this line and the next would then throw
                // NullReferenceException.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", strProfile.ToString());
                HtmlElement headerDiv = m_WebBrowserTicker.Document.GetElementById("Ticker");
                // The same string is passed to the page function AddOrUpdateHashTable.
                // Convert.ToInt32 turns a null script result into 0 but throws on a non-numeric
                // string.
                int result = System.Convert.ToInt32(headerDiv.InvokeMember("AddOrUpdateHashTable", new object[] { strProfile.ToString() }));
            }
            // 0 is returned whether the record was sent or skipped, so callers cannot tell the two
            // apart from the result.
            return 0;
        }
        /// <summary>
        /// Builds the shorter profile for index records with message type 210. It leaves out
        /// instrument identifiers, strike, expiry, best buy/sell, volume and open interest, and
        /// sends only once a last trade rate is present.
        /// </summary>
        private short ShowTickerMCXFAOIndicesDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            // Default capacity: the builder grows as the fields are appended.
            StringBuilder strProfile = new StringBuilder();
            DateTime dateTime = System.Convert.ToDateTime("01/01/1980");
            DateTime dtbase = dateTime;
            dtbase = dateTime;
            int t_nTmp = (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // 210 is what separates these index profiles from the 209 profiles built by the other
            // two methods.
            int t_nMsgType = 210;
            // The timestamp is taken as seconds after 1980-01-01. For example, 86400 gives
            // 02Jan1980 00:00:00.
            DateTime dt = dtbase.AddSeconds(t_nTmp);
            // Only the last trade rate gates this method, so a record with traded volume but a
            // zero rate is not sent.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0)
            {
                strProfile.Append("10=0");
                strProfile.Append("|");
                // Key 11 is sent empty here, whereas the 209 profiles send "11=0".
                strProfile.Append("11=");
                strProfile.Append("|");
                strProfile.Append("12=0");
                strProfile.Append("|");
                strProfile.Append("100=");
                strProfile.Append(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                strProfile.Append("|");
                strProfile.Append("101=");
                strProfile.Append(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                strProfile.Append("|");
                strProfile.Append("105=");
                strProfile.Append(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                strProfile.Append("|");
                strProfile.Append("102=");
                strProfile.Append(t_nMsgType);
                strProfile.Append("|");
                strProfile.Append("1011=");
                // "HH" is the 24-hour field, so 00:30 and 12:30 print differently.
                strProfile.Append(dt.ToString("ddMMMyyyy HH:mm:ss"));
                strProfile.Append("|");
                strProfile.Append("103=");
                strProfile.Append("|");
                strProfile.Append("104=");
                strProfile.Append(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                strProfile.Append("|");
                strProfile.Append("700=");
                strProfile.Append(f_objTickerDataInfo.m_nFTCode);
                strProfile.Append("|");
                // The symbol goes under key 2550 rather than 2501, and the previous close below
                // goes under 2557 rather than 2565.
                strProfile.Append("2550=");
                strProfile.Append(CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                strProfile.Append("|");
                strProfile.Append("1301=");
                // The last trade rate is sent raw under 1301, without dividing by 100, so 123456
                // stays 123456 where the 209 profiles would show 1234.56 under 2520.
                strProfile.Append(f_objTickerDataInfo.m_nLastTradeRate);
                strProfile.Append("|");
                strProfile.Append("2557=");
                strProfile.Append(f_objTickerDataInfo.m_nPreviousCloseRate);
                strProfile.Append("|");
                strProfile.Append("2512=");
                strProfile.Append(f_objTickerDataInfo.m_nOpenRate);
                strProfile.Append("|");
                strProfile.Append("2513=");
                strProfile.Append(f_objTickerDataInfo.m_nHighRate);
                strProfile.Append("|");
                strProfile.Append("2514=");
                strProfile.Append(f_objTickerDataInfo.m_nLowRate);
                strProfile.Append("|");
                strProfile.Append("2515=");
                strProfile.Append(f_objTickerDataInfo.m_nCloseRate);
                // The same page elements and the same AddOrUpdateHashTable call are used as for
                // the 209 profiles, so the script receives both kinds of string through one entry
                // point.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", strProfile.ToString());
                HtmlElement headerDiv = m_WebBrowserTicker.Document.GetElementById("Ticker");
                int result = System.Convert.ToInt32(headerDiv.InvokeMember("AddOrUpdateHashTable", new object[] { strProfile.ToString() }));
            }
            // Returns 0 in every path, including when the record was skipped.
            return 0;
        }
        /// <summary>
        /// Builds spot profiles with the same message type 209, gate and key set as
        /// ShowTickerMCXFAODataInfo. The only change in the string is that key 2565 comes last,
        /// after the close rate, instead of before the open rate.
        /// </summary>
        private short ShowTickerMCXSpotDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder strProfile = new StringBuilder();
            DateTime dateTime = System.Convert.ToDateTime("01/01/1980");
            DateTime dtbase = dateTime;
            dtbase = dateTime;
            int t_nTmp = (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Spot records reuse 209, so the type field alone does not tell them apart from the
            // records sent by ShowTickerMCXFAODataInfo.
            int t_nMsgType = 209;
            dtbase.AddSeconds(t_nTmp);
            // A record with zero last trade rate and zero traded volume is dropped without
            // touching the page.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                strProfile.Append("10=0");
                strProfile.Append("|");
                strProfile.Append("11=0");
                strProfile.Append("|");
                strProfile.Append("12=0");
                strProfile.Append("|");
                strProfile.Append("100=");
                strProfile.Append(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                strProfile.Append("|");
                strProfile.Append("101=");
                strProfile.Append(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                strProfile.Append("|");
                strProfile.Append("105=");
                strProfile.Append(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                strProfile.Append("|");
                strProfile.Append("102=");
                strProfile.Append(t_nMsgType);
                // The timestamp again comes from ConvertDate and is printed twice:
                // culture-dependent under 1011 and in the fixed invariant pattern under 1004.
                DateTime dt = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                string sTime = dt.ToString();
                strProfile.Append("|");
                strProfile.Append("1011=");
                strProfile.Append(sTime);
                strProfile.Append("|");
                strProfile.Append("103=");
                strProfile.Append("|");
                strProfile.Append("104=");
                strProfile.Append(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                strProfile.Append("|");
                strProfile.Append("700=");
                strProfile.Append(f_objTickerDataInfo.m_nFTCode);
                strProfile.Append("|");
                strProfile.Append("2545=");
                strProfile.Append(f_objTickerDataInfo.m_nInstrumentIdentifier);
                strProfile.Append("|");
                strProfile.Append("2548=");
                strProfile.Append(f_objTickerDataInfo.m_nIdentifierOfTheUnderlying);
                strProfile.Append("|");
                strProfile.Append("2501=");
                strProfile.Append(CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                strProfile.Append("|");
                strProfile.Append("1014=");
                strProfile.Append(f_objTickerDataInfo.m_nContractExpiry);
                strProfile.Append("|");
                strProfile.Append("2541=");
                strProfile.Append(f_objTickerDataInfo.m_nStrikePrice);
                strProfile.Append("|");
                strProfile.Append("2542=");
                strProfile.Append(CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
                strProfile.Append("|");
                strProfile.Append("2509=");
                strProfile.Append(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                strProfile.Append("|");
                strProfile.Append("2508=");
                // The best buy rate, best sell rate and last trade rate are divided by 100 and
                // rounded to two decimals. For example, a sell rate of 99950 becomes 999.5,
                // because a double prints without a trailing zero.
                strProfile.Append(Math.Round((double)System.Convert.ToDouble(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate) / 100, 2));
                strProfile.Append("|");
                strProfile.Append("2511=");
                strProfile.Append(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                strProfile.Append("|");
                strProfile.Append("2510=");
                strProfile.Append(Math.Round((double)System.Convert.ToDouble(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate) / 100, 2));
                strProfile.Append("|");
                strProfile.Append("2520=");
                strProfile.Append(Math.Round((double)System.Convert.ToDouble(f_objTickerDataInfo.m_nLastTradeRate) / 100, 2));
                strProfile.Append("|");
                strProfile.Append("2519=");
                strProfile.Append("|");
                strProfile.Append("1004=");
                strProfile.Append(dt.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                strProfile.Append("|");
                strProfile.Append("2534=");
                strProfile.Append(f_objTickerDataInfo.m_nWeightedAverage);
                strProfile.Append("|");
                strProfile.Append("2517=");
                strProfile.Append(f_objTickerDataInfo.m_nTradedVolume);
                strProfile.Append("|");
                strProfile.Append("2535=");
                strProfile.Append(f_objTickerDataInfo.m_nOpenInterest);
                strProfile.Append("|");
                strProfile.Append("2518=");
                strProfile.Append("|");
                strProfile.Append("2549=");
                strProfile.Append(CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btRateUnit));
                strProfile.Append("|");
                strProfile.Append("2537=");
                strProfile.Append(f_objTickerDataInfo.m_nQuotationSize);
                strProfile.Append("|");
                // Open, high, low and close follow the quotation size here, with the previous
                // close moved after them.
                strProfile.Append("2512=");
                strProfile.Append(f_objTickerDataInfo.m_nOpenRate);
                strProfile.Append("|");
                strProfile.Append("2513=");
                strProfile.Append(f_objTickerDataInfo.m_nHighRate);
                strProfile.Append("|");
                strProfile.Append("2514=");
                strProfile.Append(f_objTickerDataInfo.m_nLowRate);
                strProfile.Append("|");
                strProfile.Append("2515=");
                strProfile.Append(f_objTickerDataInfo.m_nCloseRate);
                strProfile.Append("|");
                // Key 2565 is the last pair, so the spot string ends with the raw previous close
                // and no trailing "|".
                strProfile.Append("2565=");
                strProfile.Append(f_objTickerDataInfo.m_nPreviousCloseRate);
                // Like the other methods, this needs the loaded ticker page with both element ids
                // present, or it throws NullReferenceException.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", strProfile.ToString());
                HtmlElement headerDiv = m_WebBrowserTicker.Document.GetElementById("Ticker");
                int result = System.Convert.ToInt32(headerDiv.InvokeMember("AddOrUpdateHashTable", new object[] { strProfile.ToString() }));
            }
            // Always 0, whether or not a profile was pushed to the page.
            return 0;
        }
    }
}
