/*
 * Two handlers on the terminal form each turn one feed record into a flat string of tag=value
 * pairs and hand it to the page shown in m_WebBrowserTicker. Each ignores records whose last trade
 * rate and net change are both zero; the metal handler also needs traded volume to be zero before
 * it ignores a record. Otherwise it appends the pairs in a fixed order with a StringBuilder,
 * stores the string in a hidden page field, then fires a button's click so the page's script can
 * read it. The FOREX spot handler divides rates by 100 and rounds them, while the LME metal
 * handler sends raw rates and adds quantity, strike, expiry, volume, open interest, trend and
 * session fields.
 */
#region - NameSpaces

using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text;

using TickerPlant_Common;
using TickerPlant_UI;

#endregion

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form	{

        /// <summary>
        /// Builds and posts the FOREX spot string for one record and returns 0 whether or not
        /// anything was posted; exceptions from the page calls or from indexing are not caught
        /// here.
        /// </summary>
        private short ShowTickerIntlFOREXSpotDataInfo(TickerPlant_UI.CCommonFeedDataInfo f_objTickerDataInfo)
        {
            System.Text.StringBuilder l_szRate = new System.Text.StringBuilder();

            System.DateTime m_UTCTime = System.Convert.ToDateTime("01/01/1980");

            // The header timestamp is taken as a count of seconds.
            int l_nLastTradedTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Written to the trading-session tag; the metal handler writes 1 there instead.
            int l_nTickType = 1001;

            m_UTCTime.AddSeconds(l_nLastTradedTime);
            // The header timestamp goes through ConvertDate, and the text of its result is sent
            // unchanged as the last-traded date, so its format depends on that result's ToString.
            string l_szLastTradedTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
            System.Convert.ToDateTime(l_szLastTradedTime);
            // Turns the price multiplier into a decimal-place count: 100 gives 2, 10000 gives 4. A
            // multiplier of 1 gives 0, zero gives positive infinity, and a negative multiplier
            // gives NaN; that text is what gets sent.
            double l_nCount =  -System.Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier);

            // If both values are zero, nothing is appended and the page is not touched, so the
            // ticker keeps whatever string it last received.
            if ((f_objTickerDataInfo.m_nLastTradeRate != 0) || (f_objTickerDataInfo.m_nNetChange != 0))
            {

                // Only the first pair has no leading delimiter, and each later pair begins with
                // TagNames.m_Delimeter, so the string never starts or ends with a delimiter.
                l_szRate.Append(Convert.ToString(TickerPlant_Common.TagNames.m_nMsgNumber) + "=0");
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nTransactionCode + "=");
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nRecordType + "=0");

                // The segment, category and instrument-type values are copied straight from the
                // message header.
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nSegmentType + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nInstrumentType + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nCategoryIndustryCode + "=" + (f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType));
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nMsgTradingSessionID + "=" + l_nTickType);
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nLastTradedDate + "=" + l_szLastTradedTime);

                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nTimeSinceLastUpdate + "=");
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nMsgLength + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);

                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nFeedTypeTag + "=" + f_objTickerDataInfo.m_nFTCode);


                // RemoveTrailingNullChar converts the fixed-size symbol buffers to strings before
                // they are appended.
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nSecurityIdTag + "=" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nAltSecIdTag + "=" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nAltSecIdSourceTag + "=" + f_objTickerDataInfo.m_nContributorCode);
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nAltSecIdSourceTag1 + "=" + f_objTickerDataInfo.m_nRegionCode);
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nAltSecIdSourceTag2 + "=" + f_objTickerDataInfo.m_nCityCode);
                // The decimal-place count from above is sent under the security-description tag.
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nSecurityDesc + "=" + l_nCount);
                // Percentage change is sent as stored, with no division by 100, unlike the buy,
                // sell and trade rates.
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + 2539 + "=" + (f_objTickerDataInfo.m_nPercentageChange));

                // Rates come in hundredths, so dividing by 100 and rounding to two places turns
                // 12345 into 123.45. Only the first entry of m_objBestBuySell is read, so that
                // entry must exist.
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nQuoteRateBuy + "=" + System.Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate / 100d, 2));

                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nQuoteRateSell + "=" + System.Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100d, 2));

                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + 2564 + "=" + f_objTickerDataInfo.m_nNetChange);
                // The last trade rate is scaled the same way: 98765 becomes 987.65.
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nTradeDealPrice + "=" + System.Math.Round(f_objTickerDataInfo.m_nLastTradeRate / 100d, 2));
                // The raw header timestamp is sent again here as a number of seconds, alongside
                // the formatted date above.
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nTradingTime + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                // Previous close, open, high, low and close are sent as stored, without the /100
                // scaling applied to the quote and trade rates.
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);

                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nOpenRate + "=" + f_objTickerDataInfo.m_nOpenRate);
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nHighRate + "=" + f_objTickerDataInfo.m_nHighRate);
                l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nLowRate + "=" + f_objTickerDataInfo.m_nLowRate);
                l_szRate.Append(TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nCloseRate + "=" + f_objTickerDataInfo.m_nCloseRate);

                // The value must be set before the click below so the page's handler reads the new
                // string. If the page lacks either element, GetElementById returns null and the
                // call on it throws.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_szRate.ToString());
                // Raising onclick runs the page's script handler for that button, which is how the
                // string reaches the page.
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            
            // The caller gets 0 in every case that does not throw, so the return value does not
            // show whether a string was posted.
            return 0;
        }

        /// <summary>
        /// Builds and posts the LME metal string for one record. It uses the same handoff as the
        /// FOREX handler but sends rates unscaled and adds contract, depth and volume fields. It
        /// returns 0 whether or not anything was posted.
        /// </summary>
        private short ShowTickerLMEMETALDataInfo(TickerPlant_UI.CCommonFeedDataInfo f_objTickerDataInfo)
                {
                    System.Text.StringBuilder l_szRate = new System.Text.StringBuilder();

                    // "01/01/1980" means 1 January whether the current culture reads dates
                    // day-first or month-first, so this base date does not depend on culture.
                    System.DateTime m_UTCTime = System.Convert.ToDateTime("01/01/1980");
                    int l_nLastTradedTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
                    int l_nTickType = 1;

                    // AddSeconds returns a new DateTime, so the result is assigned back. A
                    // timestamp of 3600 gives 1 January 1980 01:00:00, and a negative timestamp
                    // moves the date before 1980.
                    m_UTCTime = m_UTCTime.AddSeconds(l_nLastTradedTime);

                    // A nonzero traded volume alone is enough to post an update, even when the
                    // price fields are zero.
                    if ((f_objTickerDataInfo.m_nLastTradeRate != 0) || (f_objTickerDataInfo.m_nNetChange != 0) || (f_objTickerDataInfo.m_nTradedVolume != 0))
                    {

                        // Unlike the FOREX string, the transaction-code tag here carries the value
                        // 0.
                        l_szRate.Append(Convert.ToString(TickerPlant_Common.TagNames.m_nMsgNumber) + "=0");
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nTransactionCode + "=0");
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nRecordType + "=0");

                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nSegmentType + "="  + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nInstrumentType + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nCategoryIndustryCode + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nMsgTradingSessionID + "=" + l_nTickType);
                        // "HH" is a 24-hour clock, and "MMM" uses the current
                        // culture's month abbreviation. For example, the 3600-second case above
                        // prints as "01Jan1980 01:00:00".
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nLastTradedDate + "=" + m_UTCTime.ToString("ddMMMyyyy HH:mm:ss"));

                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nTimeSinceLastUpdate + "=");
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nMsgLength + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);

                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nFeedTypeTag + "=" + f_objTickerDataInfo.m_nFTCode);

                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nSecurityIdTag + "=" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));

                        // Every backslash is removed from the exchange symbol, so "AB\CD" is sent
                        // as "ABCD".
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nAltSecIdTag + "=" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol).Replace("\\",""));

                        // The option-type buffer is converted the same way as the symbols and sent
                        // under the security-series tag.
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nSecuritySeries + "=" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));

                        // These are the same decimal-place conversions as in the FOREX handler. A
                        // price multiplier of 100 gives 2 and a strike multiplier of 1000 gives 3;
                        // a zero multiplier gives positive infinity.
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nSecurityDesc + "=" + -System.Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier));
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nSecurityStatus + "=" + -System.Math.Log10(f_objTickerDataInfo.m_nStrikePriceMultiplier));
                        // The expiry date and strike price are sent as stored, without the strike
                        // multiplier applied.
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nPriceDate + "=" + (f_objTickerDataInfo.m_nExpiryDate));
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nHigh + "=" + f_objTickerDataInfo.m_nStrikePrice);

                        // The bid quantity and rate come first, then the offer quantity and rate,
                        // all from the first entry of m_objBestBuySell, which must exist.
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + 2509 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                        // Rates go out as raw integers here, so 12345 stays 12345 and is not
                        // turned into 123.45 as in the FOREX string.
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nQuoteRateBuy + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);


                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nLow + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nQuoteRateSell + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);


                        // Percentage change, net change and last trade rate are all sent as
                        // stored.
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + 2539 + "=" + f_objTickerDataInfo.m_nPercentageChange);
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + 2564 + "=" + f_objTickerDataInfo.m_nNetChange);
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nTradeDealPrice + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nActualOpenPosition + "=" + f_objTickerDataInfo.m_nTradedVolume);
                        
                        // Trading time comes from the record's own m_nLastTradedTime, not from the
                        // header timestamp that was used for the formatted date.
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nTradingTime + "=" + f_objTickerDataInfo.m_nLastTradedTime);
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_OpenPrice + "=" + f_objTickerDataInfo.m_nTradedVolume);
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_DeletedNegPrice +"=" + f_objTickerDataInfo.m_nOpenInterest);

                        // The trend buffer has its trailing nulls removed like the symbol fields.
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nOptionStriker +"=" +TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btTrend));

                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nOpenRate +"=" + f_objTickerDataInfo.m_nOpenRate);
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nHighRate +"="+ f_objTickerDataInfo.m_nHighRate);
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nLowRate +"=" + f_objTickerDataInfo.m_nLowRate);
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nCloseRate + "=" + f_objTickerDataInfo.m_nCloseRate);
                        // The session indicator appears only in the metal string and is always its
                        // last pair.
                        l_szRate.Append(TickerPlant_Common.TagNames.m_Delimeter.ToString() + TickerPlant_Common.TagNames.m_nSessionIndicator + "=" + f_objTickerDataInfo.m_nSessionIndicator);

                        // The handoff is the same as in the FOREX handler: the hidden field is
                        // filled first, then the button's onclick is raised.
                        m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_szRate.ToString());
                        m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
                   
                        
                    }
                    
                    // Returns 0 both after posting and when the record was skipped.
                    return 0;
                }
        
    }
}
