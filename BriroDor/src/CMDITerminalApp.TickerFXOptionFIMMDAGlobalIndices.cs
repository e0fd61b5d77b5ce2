/*
 * Turns one decoded feed record into a pipe-separated "tag=value" string and hands it to the page
 * shown in m_WebBrowserTicker, for FX option, FIMMDA benchmark index and global index data. Each
 * handler formats the header timestamp through ConvertDate, appends the header fields first and
 * then its own market fields, and writes the result into the hidden element m_HdnProfileString. It
 * then raises onclick on m_BtnAppletInit. The FX and FIMMDA handlers skip records whose last trade
 * rate and net change are both zero, while the global indices handler sends every record. All
 * three return Constants.SUCCESS when they finish.
 */
using System;
using System.Text;
using System.Windows.Forms;

using TickerPlant_UI;
using TickerPlant_Common;
using System.Media;
using System.Data.OleDb;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        


        #region "Other Commodity Futures/Options Functions"
        /// <summary>
        /// Builds and sends the FX option update with message type 6, but only when the record has
        /// a nonzero last trade rate or net change; otherwise the page is left untouched.
        /// </summary>
        private short ShowTickerTullettFXOptionDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_sbUpdateString = new StringBuilder();
            DateTime l_dtDate = Convert.ToDateTime("01/01/1980");
            int l_nTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int l_nMsgType = 6;
            l_dtDate.AddSeconds(l_nTime);
            // Here the timestamp uses the default DateTime string for the current culture. The
            // other two handlers use the explicit "ddMMMyyyy HH:mm:ss" pattern.
            string l_strDate = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
            // Convert.ToDateTime reads the text back using the current culture and throws
            // FormatException if it cannot, which ends the handler before anything reaches the
            // page.
            System.DateTime l_dtDateNTime = Convert.ToDateTime(l_strDate);
            // A record where both values are zero produces no update, so a record whose only
            // changes are in the best buy or sell rates is not shown.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nNetChange != 0)
            {
                // Each field is written as "|", the numeric tag from Constants, "=" and the value,
                // so a segment id of 3 adds "|<tag>=3". Unlike the other two handlers, this string
                // starts with the separator.
                l_sbUpdateString.Append("|" + ((int)Constants.SEGMENT_ID) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_CATEGORY) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_sbUpdateString.Append("|" + ((int)Constants.INSTRUMENT_TYPE) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_TYPE) + "=" + l_nMsgType);
                l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_TIMESTAMP).ToString() + "=" + l_strDate);
                // MESSAGE_DATE is always sent with an empty value, and the date and time travel
                // together in MESSAGE_TIMESTAMP.
                l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_DATE) + "=");
                l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_LENGTH) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_sbUpdateString.Append("|" + ((int)Constants.FT_CODE) + "=" + f_objTickerDataInfo.m_nFTCode);
                l_sbUpdateString.Append("|" + ((int)Constants.SYMBOL) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                l_sbUpdateString.Append("|" + ((int)Constants.EXCHANGE_SYMBOL) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                l_sbUpdateString.Append("|" + ((int)Constants.CONTRIBUTOR_CODE) + "=" + f_objTickerDataInfo.m_nContributorCode);
                l_sbUpdateString.Append("|" + ((int)Constants.REGION_CODE) + "=" + f_objTickerDataInfo.m_nRegionCode);
                l_sbUpdateString.Append("|" + ((int)Constants.CITY_CODE) + "=" + f_objTickerDataInfo.m_nCityCode);
                // -Math.Log10 turns a power-of-ten multiplier into a decimal count: 0.01 gives 2
                // and 1 gives 0. The result is a double, so a multiplier that is not a power of
                // ten appends a fractional number.
                l_sbUpdateString.Append("|" + ((int)Constants.DECIMAL_COUNT) + "=" + (-Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier)));
                // Only the first entry of m_objBestBuySell is sent, as the best buy and sell
                // rates.
                l_sbUpdateString.Append("|" + ((int)Constants.BEST_BUY_RATE) + "=" + (f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate));
                l_sbUpdateString.Append("|" + ((int)Constants.BEST_SELL_RATE) + "=" + (f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate));
                l_sbUpdateString.Append("|" + ((int)Constants.PERCENTAGE_CHANGE) + "=" + (f_objTickerDataInfo.m_nPercentageChange));
                l_sbUpdateString.Append("|" + ((int)Constants.NET_CHANGE) + "=" + (f_objTickerDataInfo.m_nNetChange));
                l_sbUpdateString.Append("|" + ((int)Constants.LAST_TRADE_RATE) + "=" + (f_objTickerDataInfo.m_nLastTradeRate));
                // Last trade time is appended as the raw m_nLastUpdateTime number and is not run
                // through ConvertDate like the header timestamp.
                l_sbUpdateString.Append("|" + ((int)Constants.LAST_TRADE_TIME) + "=" + (f_objTickerDataInfo.m_nLastUpdateTime));
                l_sbUpdateString.Append("|" + ((int)Constants.PREVIOUS_CLOSE_RATE) + "=" + (f_objTickerDataInfo.m_nPreviousCloseRate));
                l_sbUpdateString.Append("|" + ((int)Constants.OPEN_RATE) + "=" + (f_objTickerDataInfo.m_nOpenRate));
                l_sbUpdateString.Append("|" + ((int)Constants.HIGH_RATE) + "=" + (f_objTickerDataInfo.m_nHighRate));
                l_sbUpdateString.Append("|" + ((int)Constants.LOW_RATE) + "=" + (f_objTickerDataInfo.m_nLowRate));
                l_sbUpdateString.Append("|" + ((int)Constants.CLOSE_RATE) + "=" + (f_objTickerDataInfo.m_nCloseRate));
                // The value is set before the click is raised, so whatever handles onclick on the
                // page sees the new string rather than the one from the previous update.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_sbUpdateString.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            // Every completed path returns SUCCESS, including the filtered-out case, and
            // exceptions from parsing or from the page propagate to the caller.
            return (short)Constants.SUCCESS;
        }
        #endregion

        #region "FIMMDA"
        /// <summary>
        /// Builds and sends the FIMMDA benchmark index update with message type 5 under the same
        /// nonzero filter as the FX handler. It also adds symbol info, index name, tenor, expiry
        /// and maturity, and yield fields.
        /// </summary>
        private short ShowTickerFIMMDABenchMarkIndexDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_sbUpdateString = new StringBuilder();
            DateTime l_dtDate = Convert.ToDateTime("01/01/1980");
            int l_nTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int l_nMsgType = 5;
            l_dtDate.AddSeconds(l_nTime);
            // The pattern "HH" is the 24-hour clock.
            string l_strDate = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString("ddMMMyyyy HH:mm:ss");
            System.DateTime l_dtDateNTime = Convert.ToDateTime(l_strDate);
            // The filter tests m_nLastTradeRate, while the LAST_TRADE_RATE field below carries
            // m_nLastTradePrice.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nNetChange != 0)
            {
                // There is no leading separator here, so the string starts directly with the
                // segment id tag.
                l_sbUpdateString.Append(((int)Constants.SEGMENT_ID) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_CATEGORY) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_sbUpdateString.Append("|" + ((int)Constants.INSTRUMENT_TYPE) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_TYPE) + "=" + l_nMsgType);
                l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_TIMESTAMP).ToString() + "=" + l_strDate);
                l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_DATE) + "=");
                l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_LENGTH) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_sbUpdateString.Append("|" + ((int)Constants.FT_CODE) + "=" + f_objTickerDataInfo.m_nFTCode);
                l_sbUpdateString.Append("|" + ((int)Constants.SYMBOL) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                l_sbUpdateString.Append("|" + ((int)Constants.SYMBOL_INFO) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbolInfo));
                l_sbUpdateString.Append("|" + ((int)Constants.INDEX_NAME) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btIndexName));
                l_sbUpdateString.Append("|" + ((int)Constants.TENOR) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btTenor));
                // Both dates are appended as raw numbers and are not formatted through
                // ConvertDate.
                l_sbUpdateString.Append("|" + ((int)Constants.EXPIRY_DATE) + "=" + (f_objTickerDataInfo.m_nExpiryDate));
                l_sbUpdateString.Append("|" + ((int)Constants.MATURITY_DATE) + "=" + (f_objTickerDataInfo.m_nExpiryDate));
                l_sbUpdateString.Append("|" + ((int)Constants.BEST_BUY_RATE) + "=" + (f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate));
                l_sbUpdateString.Append("|" + ((int)Constants.BEST_SELL_RATE) + "=" + (f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate));
                l_sbUpdateString.Append("|" + ((int)Constants.LAST_TRADE_RATE) + "=" + (f_objTickerDataInfo.m_nLastTradePrice));
                l_sbUpdateString.Append("|" + ((int)Constants.LAST_TRADED_YIELD_RATE) + "=" + (f_objTickerDataInfo.m_nLastTradedYieldRate));
                l_sbUpdateString.Append("|" + ((int)Constants.OPEN_RATE) + "=" + (f_objTickerDataInfo.m_nOpenRate));
                l_sbUpdateString.Append("|" + ((int)Constants.HIGH_RATE) + "=" + (f_objTickerDataInfo.m_nHighRate));
                l_sbUpdateString.Append("|" + ((int)Constants.LOW_RATE) + "=" + (f_objTickerDataInfo.m_nLowRate));
                l_sbUpdateString.Append("|" + ((int)Constants.CLOSE_RATE) + "=" + (f_objTickerDataInfo.m_nCloseRate));
                l_sbUpdateString.Append("|" + ((int)Constants.NET_CHANGE) + "=" + (f_objTickerDataInfo.m_nNetChange));
                l_sbUpdateString.Append("|" + ((int)Constants.PERCENTAGE_CHANGE) + "=" + (f_objTickerDataInfo.m_nPercentageChange));
                l_sbUpdateString.Append("|" + ((int)Constants.PREVIOUS_CLOSE_RATE) + "=" + (f_objTickerDataInfo.m_nPreviousCloseRate));
                l_sbUpdateString.Append("|" + ((int)Constants.PREVIOUS_CLOSE_YIELD_RATE) + "=" + (f_objTickerDataInfo.m_nPreviousCloseYieldRate));
                // Uses the same decimal count derivation as the FX handler, placed near the end of
                // the string.
                l_sbUpdateString.Append("|" + ((int)Constants.DECIMAL_COUNT) + "=" + (-Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier)));
                l_sbUpdateString.Append("|" + ((int)Constants.LAST_TRADE_TIME) + "=" + (f_objTickerDataInfo.m_nLastUpdateTime));
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_sbUpdateString.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            return (short)Constants.SUCCESS;
        }
        #endregion 
        #region "Global Indices"
        /// <summary>
        /// Builds and sends the global index update for every record, with no zero filter. Its
        /// message type comes from Constants.UPD_SNAP_INDEX_MSG_TYPE rather than from a literal.
        /// </summary>
        private short ShowTickerGlobalIndicesDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_sbUpdateString = new StringBuilder();
            DateTime l_dtDate = Convert.ToDateTime("01/01/1980");
            int l_nTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int l_nMsgType = ((int)TickerPlant_Common.Constants.UPD_SNAP_INDEX_MSG_TYPE);
            l_dtDate.AddSeconds(l_nTime);
            string l_strDate = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString("ddMMMyyyy HH:mm:ss");
            System.DateTime l_dtDateNTime = Convert.ToDateTime(l_strDate);

            l_sbUpdateString.Append(((int)Constants.SEGMENT_ID) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_CATEGORY) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            l_sbUpdateString.Append("|" + ((int)Constants.INSTRUMENT_TYPE) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_TYPE) + "=" + l_nMsgType);
            l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_TIMESTAMP).ToString() + "=" + l_strDate);
            l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_DATE) + "=");
            l_sbUpdateString.Append("|" + ((int)Constants.MESSAGE_LENGTH) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            l_sbUpdateString.Append("|" + ((int)Constants.FT_CODE) + "=" + f_objTickerDataInfo.m_nFTCode);
            // The instrument is identified by the numeric m_nIndexCode instead of the symbol
            // strings used by the other handlers.
            l_sbUpdateString.Append("|" + ((int)Constants.INDEX_CODE) + "=" + f_objTickerDataInfo.m_nIndexCode);
            // Open, high, low, close and previous close use the literal tags 1303 to 1306 and 2557
            // rather than Constants members, so changing the Constants values leaves these tags as
            // they are.
            l_sbUpdateString.Append("|" + 1303 + "=" + (f_objTickerDataInfo.m_nOpenRate));
            l_sbUpdateString.Append("|" + 1304 + "=" + (f_objTickerDataInfo.m_nHighRate));
            l_sbUpdateString.Append("|" + 1305 + "=" + (f_objTickerDataInfo.m_nLowRate));
            l_sbUpdateString.Append("|" + 1306 + "=" + (f_objTickerDataInfo.m_nCloseRate));
            l_sbUpdateString.Append("|" + ((int)Constants.WEEK_52_HIGH_PRICE) + "=" + (f_objTickerDataInfo.m_nWeek52HighPrice));
            l_sbUpdateString.Append("|" + ((int)Constants.WEEK_52_LOW_PRICE) + "=" + (f_objTickerDataInfo.m_nWeek52LowPrice));
            l_sbUpdateString.Append("|" + 2557 + "=" + (f_objTickerDataInfo.m_nPreviousCloseRate));
            // Last trade time comes from m_nLastTradedTimeStamp, where the other two handlers send
            // m_nLastUpdateTime.
            l_sbUpdateString.Append("|" + ((int)Constants.LAST_TRADE_TIME) + "=" + (f_objTickerDataInfo.m_nLastTradedTimeStamp));
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_sbUpdateString.ToString());
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            // Returns SUCCESS after every send, since no path in this handler skips the page
            // update.
            return (short)Constants.SUCCESS;
        }
        #endregion
    }
}
