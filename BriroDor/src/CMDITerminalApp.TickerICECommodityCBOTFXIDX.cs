/*
 * Turns one feed record into a separated tag=value string and hands it to the page hosted in
 * m_WebBrowserTicker. Each of the two methods reads header fields from m_objLorvaDexMsgHeader,
 * then instrument fields, the first best buy/sell level and the quote fields, appending them in a
 * fixed tag order. It then writes the finished string into the hidden element m_HdnProfileString
 * and raises onclick on m_BtnAppletInit, so the page's click handler picks up the new value. Both
 * methods emit the same tags in the same order and return 0.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region "Private Methods"


        /// <summary>
        /// Builds the profile string for one record and pushes it into the ticker page. The loaded
        /// document must contain both named elements, and m_objBestBuySell must hold at least one
        /// entry. Otherwise a null-reference or index exception reaches the caller, since nothing
        /// here catches it. Every path that completes returns 0.
        /// </summary>
        private Int16 ShowTickerICECommodityDataInfo(TickerPlant_UI.CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder sbTemp = new StringBuilder();
            // Day and month are both 01, so the parse gives 1 January 1980 whether the current
            // culture reads dates day-first or month-first.
            DateTime dDateTime = Convert.ToDateTime("01/01/1980");
            int iUnixLongDate = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int UtcOffset = 1;
            // The header timestamp is counted as seconds after that base; for example, 86400 gives
            // 2 January 1980 00:00:00.
            dDateTime = dDateTime.AddSeconds(iUnixLongDate);
            string strSeconds;
            DateTime dtsec;

            // The text for tag 1011 comes from the ConvertDate result, not from dDateTime above.
            dtsec = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            // The "HH" specifier is the 24-hour clock, so 09:15 and 21:15 produce distinct text
            // in tag 1011.
            strSeconds = dtsec.ToString("ddMMMyyyy HH:mm:ss");
            // The format has no fractional part, so any sub-second part of dtsec is lost in this
            // round trip through text.
            DateTime dtTimeStamp = Convert.ToDateTime(strSeconds);
            string stemp = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol);
            // The first tag has no leading separator and every later tag adds one in front of
            // itself, so the string has no separator at either end, e.g. 100=5 then separator then
            // 101=2.
            sbTemp.Append(100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            sbTemp.Append(ControlChars.Pipe.ToString() + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            sbTemp.Append(ControlChars.Pipe.ToString() + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            // Tag 102 is always sent as 1, whatever the record holds.
            sbTemp.Append(ControlChars.Pipe.ToString() + 102 + "=" + UtcOffset);
            sbTemp.Append(ControlChars.Pipe.ToString() + 1011 + "=" + strSeconds);
            // Tag 103 is sent with an empty value, which keeps its place in the sequence.
            sbTemp.Append(ControlChars.Pipe.ToString() + 103 + "=");
            sbTemp.Append(ControlChars.Pipe.ToString() + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            #region "Append FTCode"
            sbTemp.Append(ControlChars.Pipe.ToString() + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
            #endregion
            #region "Append Symbol"
            sbTemp.Append(ControlChars.Pipe.ToString() + 2501 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
            #endregion
            #region "Append Exchange Symbol"
            sbTemp.Append(ControlChars.Pipe.ToString() + 2561 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
            #endregion
            #region "Append Option Type"
            sbTemp.Append(ControlChars.Pipe.ToString() + 2542 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
            #endregion
            #region "Append Price Multiplier"
            // The multiplier becomes a negated power of ten: 100 gives -2 and 10000 gives -4. A
            // multiplier of 0 gives positive infinity and a negative one gives NaN, and either is
            // written out as text.
            double temp = -Math.Log10((double)f_objTickerDataInfo.m_nPriceMultiplier);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2562 + "=" + temp);
            #endregion
            #region "Append StrikePrice Multiplier"
            // Same conversion as tag 2562, applied to the strike price multiplier; for example,
            // 1000 gives -3.
            temp = -Math.Log10((double)f_objTickerDataInfo.m_nStrikePriceMultiplier);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2563 + "=" + temp);
            #endregion
            #region "Append ExpiryDate"
            sbTemp.Append(ControlChars.Pipe.ToString() + 1014 + "=" + f_objTickerDataInfo.m_nExpiryDate);
            #endregion
            #region "Append StrikePrice"
            sbTemp.Append(ControlChars.Pipe.ToString() + 2541 + "=" + f_objTickerDataInfo.m_nStrikePrice);
            #endregion
            #region "BestBuySell"
            // Only level 0 of the best buy/sell array is sent. Tags 2509 and 2508 carry buy
            // quantity and rate, and tags 2511 and 2510 carry sell quantity and rate.
            sbTemp.Append(ControlChars.Pipe.ToString() + 2509 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2508 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2511 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2510 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
            #endregion

            // These quote values are appended unscaled, so the page gets the raw numbers alongside
            // the multiplier exponents in tags 2562 and 2563.
            sbTemp.Append(ControlChars.Pipe.ToString() + 2539 + "=" + f_objTickerDataInfo.m_nPercentNetChange);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2529 + "=" + f_objTickerDataInfo.m_nWeightedAverage);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2564 + "=" + f_objTickerDataInfo.m_nNetChange);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2520 + "=" + f_objTickerDataInfo.m_nLastTradeRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2519 + "=" + f_objTickerDataInfo.m_nLastTradedQty);
            // Tag 1004 is the only quote value here that comes from a byte field, so it gets the
            // same trailing-null trim as the symbol fields.
            sbTemp.Append(ControlChars.Pipe.ToString() + 1004 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btLastTradedTime));
            sbTemp.Append(ControlChars.Pipe.ToString() + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2527 + "=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2528 + "=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2535 + "=" + f_objTickerDataInfo.m_nOpenInterest);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2567 + "=" + f_objTickerDataInfo.m_nSessionIndicator);

            // The value must be stored before the click is raised. If the order were reversed, the
            // page's handler would read the previous record's string.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", sbTemp.ToString());

            // Raising onclick on this element is the only signal the page gets that a new profile
            // string is waiting in the hidden field.
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            return 0;
        }

        /// <summary>
        /// Produces the same tag sequence as ShowTickerICECommodityDataInfo from the same record
        /// type, so the page parses both alike. A tag added, removed or reordered in one method
        /// must be matched in the other to keep that true. The same preconditions apply: both page
        /// elements must be present and there must be at least one best buy/sell entry. Every
        /// completed call returns 0.
        /// </summary>
        private Int16 ShowTickerCBOTFXIDXDataInfo(TickerPlant_UI.CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder sbTemp = new StringBuilder();
            // As in the other method, 01/01/1980 reads as 1 January under both day-first and
            // month-first cultures.
            DateTime dDateTime = Convert.ToDateTime("01/01/1980");
            int iUnixLongDate = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int UtcOffset = 1;
            // For example, a timestamp of 3600 gives 1 January 1980 01:00:00.
            dDateTime = dDateTime.AddSeconds(iUnixLongDate);
            string strSeconds;
            DateTime dtsec;

            // Tag 1011 is built from ConvertDate's result, the same way as in the ICE method.
            dtsec = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            // With "HH", morning and evening times print distinctly, for example 08:00:00 for
            // 08:00 and 20:00:00 for 20:00.
            strSeconds = dtsec.ToString("ddMMMyyyy HH:mm:ss");
            DateTime dtTimeStamp = Convert.ToDateTime(strSeconds);
            string stemp = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol);
            // The first tag has no separator before it and each later tag has one, so no separator
            // appears at either end of the string.
            sbTemp.Append(100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            sbTemp.Append(ControlChars.Pipe.ToString() + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            sbTemp.Append(ControlChars.Pipe.ToString() + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            // Tag 102 is fixed at 1 and tag 103 below is sent empty, matching the ICE method slot
            // for slot.
            sbTemp.Append(ControlChars.Pipe.ToString() + 102 + "=" + UtcOffset);
            sbTemp.Append(ControlChars.Pipe.ToString() + 1011 + "=" + strSeconds);
            sbTemp.Append(ControlChars.Pipe.ToString() + 103 + "=");
            sbTemp.Append(ControlChars.Pipe.ToString() + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            #region "Append FTCode"
            sbTemp.Append(ControlChars.Pipe.ToString() + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
            #endregion
            #region "Append Symbol"
            sbTemp.Append(ControlChars.Pipe.ToString() + 2501 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
            #endregion
            #region "Append Exchange Symbol"
            sbTemp.Append(ControlChars.Pipe.ToString() + 2561 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
            #endregion
            #region "Append Option Type"
            sbTemp.Append(ControlChars.Pipe.ToString() + 2542 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
            #endregion
            #region "Append Price Multiplier"
            // The multiplier is turned into an exponent: 100 gives -2 and 0 gives positive
            // infinity, which is written out as text.
            double temp = -Math.Log10((double)f_objTickerDataInfo.m_nPriceMultiplier);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2562 + "=" + temp);
            #endregion
            #region "Append StrikePrice Multiplier"
            temp = -Math.Log10((double)f_objTickerDataInfo.m_nStrikePriceMultiplier);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2563 + "=" + temp);
            #endregion
            #region "Append ExpiryDate"
            sbTemp.Append(ControlChars.Pipe.ToString() + 1014 + "=" + f_objTickerDataInfo.m_nExpiryDate);
            #endregion
            #region "Append StrikePrice"
            sbTemp.Append(ControlChars.Pipe.ToString() + 2541 + "=" + f_objTickerDataInfo.m_nStrikePrice);
            #endregion
            #region "BestBuySell"
            // Only the first best buy/sell level is read; an empty array throws here before
            // anything reaches the page.
            sbTemp.Append(ControlChars.Pipe.ToString() + 2509 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2508 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2511 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2510 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
            #endregion

            sbTemp.Append(ControlChars.Pipe.ToString() + 2539 + "=" + f_objTickerDataInfo.m_nPercentNetChange);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2529 + "=" + f_objTickerDataInfo.m_nWeightedAverage);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2564 + "=" + f_objTickerDataInfo.m_nNetChange);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2520 + "=" + f_objTickerDataInfo.m_nLastTradeRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2519 + "=" + f_objTickerDataInfo.m_nLastTradedQty);
            sbTemp.Append(ControlChars.Pipe.ToString() + 1004 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btLastTradedTime));
            sbTemp.Append(ControlChars.Pipe.ToString() + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2527 + "=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2528 + "=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2535 + "=" + f_objTickerDataInfo.m_nOpenInterest);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
            sbTemp.Append(ControlChars.Pipe.ToString() + 2567 + "=" + f_objTickerDataInfo.m_nSessionIndicator);

            // The hidden field has to hold the new string before onclick fires on the next line,
            // or the page would act on stale data.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", sbTemp.ToString());

            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            return 0;
        }
        #endregion
    }

}
