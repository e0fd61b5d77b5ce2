/*
 * Turns ticker feed records into pipe-delimited KEY=value strings and hands them to the ticker
 * page in the embedded web browser, and tears down ticker subscriptions. Each of the two Show
 * methods reads one CCommonFeedDataInfo, builds the string with keys taken from
 * EMarketTerminalTokens names, stores it in the page's hidden m_HdnProfileString field, then calls
 * the page's AddOrUpdateHashTable script on the "Ticker" element. ConvertDate supplies both
 * timestamp fields, counting seconds from 1 January 1980. ClearTicker uses the form's
 * m_objHashTableTickerKeyCollection to send delete requests, resets m_nTickerExist and clears the
 * page through its m_BtnClear element.
 */
using System;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;
using System.Collections;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Helper Functions
        /// <summary>
        /// Builds and pushes one ticker record whose prices are scaled by the record's own
        /// m_nPriceMultiplier. Open, high, low, close and previous close go out unscaled, and the
        /// multiplier's exponent is sent as EF_MULTIPLIER so the page can interpret them. Returns 0
        /// whether or not anything was pushed.
        /// </summary>
        private short ShowTickerACEFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder sb = new StringBuilder();

            DateTime date = Convert.ToDateTime("01/01/1980");
            // Read once here and reused for the EF_BATCH_NO timestamp further down.
            int msgTimeStamp = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Fixed value written into EF_EXCHG_CODE for every record from this method; the NSEL
            // method writes 1 instead.
            int exchangeId = 101;

            date.AddSeconds(msgTimeStamp);

            // Records with neither a last trade rate nor any traded volume are dropped: no string
            // is built, the page is not touched, and 0 is still returned.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                string msgTime;

                // The first pair has no leading "|"; every later pair starts with one, so the
                // string never begins or ends with a separator.
                sb.Append(EMarketTerminalTokens.EF_SEQUENCE.ToString() + "=" + 0);

                sb.Append("|" + EMarketTerminalTokens.EF_RECORD_TYPE.ToString() + "=");
                sb.Append("|" + EMarketTerminalTokens.EF_TRAN_CODE.ToString() + "=" + 0);
                sb.Append("|" + EMarketTerminalTokens.EF_MSG_SEG_ID.ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                sb.Append("|" + EMarketTerminalTokens.EF_MSG_CAT.ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                sb.Append("|" + EMarketTerminalTokens.EF_INSTRUMENT_TYPE.ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                sb.Append("|" + EMarketTerminalTokens.EF_EXCHG_CODE.ToString() + "=" + exchangeId);

                // Plain ToString uses the current culture's date format, unlike the invariant
                // "yyyy-MM-dd HH:mm:ss" used for EF_BATCH_NO.
                msgTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();

                sb.Append("|" + EMarketTerminalTokens.EF_UPCOUNTER.ToString() + "=" + msgTime);
                sb.Append("|" + EMarketTerminalTokens.EF_TICKER_CHANGED_TIME.ToString() + "=");

                sb.Append("|" + EMarketTerminalTokens.EF_MSG_LENGTH.ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);

                //Extracting data from structure

                sb.Append("|" + EMarketTerminalTokens.EF_FIELD_TRAN_CODE.ToString() + "=" + f_objTickerDataInfo.m_nFTCode);
                // This method sends the byte-array unique identifier, where the NSEL method sends
                // the numeric instrument identifier under a different key.
                sb.Append("|" + EMarketTerminalTokens.EF_UNIQUE_IDENTIFIER.ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btUniqueIdentifier));
                sb.Append("|" + EMarketTerminalTokens.EF_UNDERLYING_IDENTIFIER.ToString() + "=" + f_objTickerDataInfo.m_nIdentifierOfTheUnderlying);
                sb.Append("|" + EMarketTerminalTokens.EF_SYMBOL.ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                sb.Append("|" + EMarketTerminalTokens.EF_EXPIRY.ToString() + "=" + f_objTickerDataInfo.m_nContractExpiry);
                sb.Append("|" + EMarketTerminalTokens.EF_STRIKE.ToString() + "=" + f_objTickerDataInfo.m_nStrikePrice);
                sb.Append("|" + EMarketTerminalTokens.EF_OPTION_TYPE.ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
                // Only the first best buy/sell entry is used, so m_objBestBuySell must have at
                // least one element.
                sb.Append("|" + EMarketTerminalTokens.EF_BUY_QTY.ToString() + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                // Example: a buy rate of 12345 with a multiplier of 0.01 gives 123.45 after
                // rounding to two decimals.
                sb.Append("|" + EMarketTerminalTokens.EF_BUY_PRICE.ToString() + "=" + Math.Round((f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate * f_objTickerDataInfo.m_nPriceMultiplier), 2));
                sb.Append("|" + EMarketTerminalTokens.EF_SELL_QTY.ToString() + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                sb.Append("|" + EMarketTerminalTokens.EF_SELL_PRICE.ToString() + "=" + Math.Round((f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate * f_objTickerDataInfo.m_nPriceMultiplier), 2));
                sb.Append("|" + EMarketTerminalTokens.EF_LAST_TRADE_PRICE.ToString() + "=" + Math.Round((f_objTickerDataInfo.m_nLastTradeRate * f_objTickerDataInfo.m_nPriceMultiplier), 2));
                sb.Append("|" + EMarketTerminalTokens.EF_LAST_TRADE_TIME.ToString() + "=" + 0);
                // Same seconds-since-1980 value as EF_UPCOUNTER but in a fixed,
                // culture-independent format; e.g. 86400 gives "1980-01-02 00:00:00".
                sb.Append("|" + EMarketTerminalTokens.EF_BATCH_NO.ToString() + "=" + ConvertDate(msgTimeStamp).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                sb.Append("|" + EMarketTerminalTokens.EF_WAP.ToString() + "=" + f_objTickerDataInfo.m_nWAP);
                sb.Append("|" + EMarketTerminalTokens.EF_VOLUME_TRADED_TODAY.ToString() + "=" + f_objTickerDataInfo.m_nTradedVolume);
                sb.Append("|" + EMarketTerminalTokens.EF_OPEN_INTEREST.ToString() + "=" + f_objTickerDataInfo.m_nOpenInterest);
                sb.Append("|" + EMarketTerminalTokens.EF_DECIMAL_POSITION.ToString() + "=" + 0);
                sb.Append("|" + EMarketTerminalTokens.EF_QUOTATION_UNIT.ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btRateUnit));
                sb.Append("|" + EMarketTerminalTokens.EF_QUOTATION_SIZE.ToString() + "=" + f_objTickerDataInfo.m_nQuotationSize);
                sb.Append("|" + EMarketTerminalTokens.EF_PREVIOUS_CLOSE_PRICE.ToString() + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                sb.Append("|" + EMarketTerminalTokens.EF_OPEN_PRICE.ToString() + "=" + f_objTickerDataInfo.m_nOpenRate);
                sb.Append("|" + EMarketTerminalTokens.EF_HIGH_PRICE.ToString() + "=" + f_objTickerDataInfo.m_nHighRate);
                sb.Append("|" + EMarketTerminalTokens.EF_LOW_PRICE.ToString() + "=" + f_objTickerDataInfo.m_nLowRate);
                sb.Append("|" + EMarketTerminalTokens.EF_CLOSE_PRICE.ToString() + "=" + f_objTickerDataInfo.m_nCloseRate);
                // Sends the multiplier as a decimal-place count: 0.01 gives -log10(0.01) = 2. A
                // multiplier of 0 would make this infinity.
                sb.Append("|" + EMarketTerminalTokens.EF_MULTIPLIER.ToString() + "=" + (-Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier)));

                // The hidden field is filled before the script call, so the page holds the same
                // string that AddOrUpdateHashTable receives.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", sb.ToString());

                HtmlElement elem = m_WebBrowserTicker.Document.GetElementById("Ticker");
                // Passes the string to the page's AddOrUpdateHashTable function; its return value
                // is converted but not kept.
                Convert.ToInt32(elem.InvokeMember("AddOrUpdateHashTable", new object[] { sb.ToString() }));
            }
            // Always 0; callers get no signal of whether a record was pushed.
            return 0;
        }

        /// <summary>
        /// Same flow as the ACEFAO method, but prices are fixed at two implied decimals rather than
        /// scaled by a per-record multiplier, and no EF_MULTIPLIER pair is sent.
        /// </summary>
        private short ShowTickerNSELSPOTDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder sb = new StringBuilder();

            DateTime date = Convert.ToDateTime("01/01/1980");
            int msgTimeStamp = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Fixed value written into EF_EXCHG_CODE for every record from this method.
            int exchangeId = 1;
            date.AddSeconds(msgTimeStamp);

            // Same filter as the ACEFAO method: a record with zero last trade rate and zero traded
            // volume is skipped.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                string msgTime;

                sb.Append(EMarketTerminalTokens.EF_SEQUENCE.ToString() + "=" + 0);

                // Here EF_RECORD_TYPE carries 0, whereas the ACEFAO method leaves it empty.
                sb.Append("|" + EMarketTerminalTokens.EF_RECORD_TYPE.ToString() + "=" + 0);
                sb.Append("|" + EMarketTerminalTokens.EF_TRAN_CODE.ToString() + "=" + 0);
                sb.Append("|" + EMarketTerminalTokens.EF_MSG_SEG_ID.ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                sb.Append("|" + EMarketTerminalTokens.EF_MSG_CAT.ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                sb.Append("|" + EMarketTerminalTokens.EF_INSTRUMENT_TYPE.ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                sb.Append("|" + EMarketTerminalTokens.EF_EXCHG_CODE.ToString() + "=" + exchangeId);

                msgTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();

                sb.Append("|" + EMarketTerminalTokens.EF_UPCOUNTER.ToString() + "=" + msgTime);
                sb.Append("|" + EMarketTerminalTokens.EF_TICKER_CHANGED_TIME.ToString() + "=");

                sb.Append("|" + EMarketTerminalTokens.EF_MSG_LENGTH.ToString() + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);

                //Extracting data from structure

                sb.Append("|" + EMarketTerminalTokens.EF_FIELD_TRAN_CODE.ToString() + "=" + f_objTickerDataInfo.m_nFTCode);
                sb.Append("|" + EMarketTerminalTokens.EF_INSTRUMENT_IDENTIFIER.ToString() + "=" + f_objTickerDataInfo.m_nInstrumentIdentifier);
                sb.Append("|" + EMarketTerminalTokens.EF_UNDERLYING_IDENTIFIER.ToString() + "=" + f_objTickerDataInfo.m_nIdentifierOfTheUnderlying);
                sb.Append("|" + EMarketTerminalTokens.EF_SYMBOL.ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                sb.Append("|" + EMarketTerminalTokens.EF_EXPIRY.ToString() + "=" + f_objTickerDataInfo.m_nContractExpiry);
                sb.Append("|" + EMarketTerminalTokens.EF_STRIKE.ToString() + "=" + f_objTickerDataInfo.m_nStrikePrice);
                sb.Append("|" + EMarketTerminalTokens.EF_OPTION_TYPE.ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
                sb.Append("|" + EMarketTerminalTokens.EF_BUY_QTY.ToString() + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);

                // Dividing by 100.00 rather than 100 keeps the division in floating point; a rate
                // of 12345 becomes 123.45.
                sb.Append("|" + EMarketTerminalTokens.EF_BUY_PRICE.ToString() + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate / 100.00, 2));
                sb.Append("|" + EMarketTerminalTokens.EF_SELL_QTY.ToString() + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);

                sb.Append("|" + EMarketTerminalTokens.EF_SELL_PRICE.ToString() + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100.00, 2));


                sb.Append("|" + EMarketTerminalTokens.EF_LAST_TRADE_PRICE.ToString() + "=" + Math.Round(f_objTickerDataInfo.m_nLastTradeRate / 100.00, 2));
                // EF_LAST_TRADE_TIME and EF_DECIMAL_POSITION are sent with empty values here,
                // while the ACEFAO method sends 0 for both.
                sb.Append("|" + EMarketTerminalTokens.EF_LAST_TRADE_TIME.ToString() + "=");
                sb.Append("|" + EMarketTerminalTokens.EF_BATCH_NO.ToString() + "=" + ConvertDate(msgTimeStamp).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                // The weighted average comes from m_nWeightedAverage, not the m_nWAP field used by
                // the ACEFAO method.
                sb.Append("|" + EMarketTerminalTokens.EF_WAP.ToString() + "=" + f_objTickerDataInfo.m_nWeightedAverage);
                sb.Append("|" + EMarketTerminalTokens.EF_VOLUME_TRADED_TODAY.ToString() + "=" + f_objTickerDataInfo.m_nTradedVolume);
                sb.Append("|" + EMarketTerminalTokens.EF_OPEN_INTEREST.ToString() + "=" + f_objTickerDataInfo.m_nOpenInterest);
                sb.Append("|" + EMarketTerminalTokens.EF_DECIMAL_POSITION.ToString() + "=");
                sb.Append("|" + EMarketTerminalTokens.EF_QUOTATION_UNIT.ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btRateUnit));
                sb.Append("|" + EMarketTerminalTokens.EF_QUOTATION_SIZE.ToString() + "=" + f_objTickerDataInfo.m_nQuotationSize);
                sb.Append("|" + EMarketTerminalTokens.EF_OPEN_PRICE.ToString() + "=" + f_objTickerDataInfo.m_nOpenRate);
                sb.Append("|" + EMarketTerminalTokens.EF_HIGH_PRICE.ToString() + "=" + f_objTickerDataInfo.m_nHighRate);
                sb.Append("|" + EMarketTerminalTokens.EF_LOW_PRICE.ToString() + "=" + f_objTickerDataInfo.m_nLowRate);
                sb.Append("|" + EMarketTerminalTokens.EF_CLOSE_PRICE.ToString() + "=" + f_objTickerDataInfo.m_nCloseRate);
                // Previous close is appended last here, after close, while the ACEFAO method
                // places it before open.
                sb.Append("|" + EMarketTerminalTokens.EF_PREVIOUS_CLOSE_PRICE.ToString() + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);

                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", sb.ToString());

                HtmlElement elem = m_WebBrowserTicker.Document.GetElementById("Ticker");
                // Same hand-off as in the ACEFAO method: the record string goes to the page's
                // AddOrUpdateHashTable function.
                Convert.ToInt32(elem.InvokeMember("AddOrUpdateHashTable", new object[] { sb.ToString() }));
            }
            return 0;
        }

        /// <summary>
        /// Turns a count of seconds into a DateTime counted from midnight, 1 January 1980, e.g.
        /// 3600 gives 1980-01-01 01:00:00. A negative count gives a date before 1980.
        /// </summary>
        private static DateTime ConvertDate(int f_strTimeStamp)
        {
            DateTime date = new DateTime(1980, 1, 1);
            // AddSeconds returns a new value, so the result has to be assigned back to date.
            date = date.AddSeconds(f_strTimeStamp);
            return date;
        }
        /// <summary>
        /// Unsubscribes every ticker key and clears the page display. Keys stored with value 1 go
        /// through the broadcast delete request; all others go through the indices delete request.
        /// Always returns 0.
        /// </summary>
        private short ClearTicker()
        {
            // The button image is reset even when there is no key collection to clear.
            m_BtnTickerOff.Image = global::BriroDor.Properties.Resources.Start;

            // With no collection, nothing is sent, m_nTickerExist is left as it is and the page is
            // not cleared.
            if (m_objHashTableTickerKeyCollection != null)
            {
                // Both arrays are sized to the full key count, so entries past each array's own
                // counter stay null.
                String[] lStrFTCode = new String[m_objHashTableTickerKeyCollection.Count];
                String[] lStrIndixCode = new String[m_objHashTableTickerKeyCollection.Count];
                int lIntFTCodeCount = 0;
                int lIntIndixCodeCount = 0;
                IDictionaryEnumerator Enumerator = m_objHashTableTickerKeyCollection.GetEnumerator();

                while (Enumerator.MoveNext())
                {
                    // Every value must be a boxed int or the cast throws. Only the value 1 picks
                    // the first list; any other value lands in the indices list.
                    if ((int)Enumerator.Value == 1)
                    {
                        lStrFTCode[lIntFTCodeCount] = Enumerator.Key.ToString();
                        lIntFTCodeCount++;
                    }
                    else
                    {
                        lStrIndixCode[lIntIndixCodeCount] = Enumerator.Key.ToString();
                        lIntIndixCodeCount++;
                    }
                }

                // Empty lists are not sent, so a collection holding only one kind of key produces
                // a single request.
                if (lIntFTCodeCount > 0)
                {
                    this.SendBcastDeleteRequestToServer(lStrFTCode, CEMarketTerminalCategory.EM_CATEGORY_TICKER);
                }
                if (lIntIndixCodeCount > 0)
                {
                    // Both requests use the ticker category, so only ticker subscriptions are
                    // targeted.
                    this.ProcessBCastIndicesDeleteReq(lStrIndixCode, CEMarketTerminalCategory.EM_CATEGORY_TICKER);
                }

                // The delete requests are sent before the flag is reset and the page is cleared.
                // The hashtable itself is not emptied here.
                m_nTickerExist = 0;
                // Clearing the page is done by firing the onclick handler of the page's m_BtnClear
                // element.
                m_WebBrowserTicker.Document.GetElementById("m_BtnClear").RaiseEvent("onclick");
            }
            // Always 0, whether or not anything was cleared.
            return 0;
        }

        #endregion

    }
}
