/*
 * ShowTickerSGXDataInfo and ShowTickerICEFAODataInfo each turn one decoded market-data record, a
 * CCommonFeedDataInfo, into a single text string of "fieldId=value" pairs joined by "|", where
 * each key is the integer value of an eTPFldID member. The two methods emit the same keys in the
 * same order, and differ only in which symbol bytes feed the instrument key. Each writes its
 * string into the hidden element m_HdnProfileString of the page shown in m_WebBrowserTicker. It
 * then fires the onclick event of m_BtnAppletInit, so whatever is bound to that button runs after
 * the new value is in place.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using TickerPlant_Common;
using TickerPlant_UI;
using NorviNor;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_BSEINX;

#region Namespace Designed for Ticker

// Name Space Added
using System.Net.Sockets;
using System.Data.SqlClient;

namespace BriroDor
{
    /// <summary>
    /// This class represents the MDI container for the Ticker Applications
    /// </summary>
    /// 
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region UI Static
        #endregion UI Static

        #region Declarations


        #endregion Declarations

        #region Display

        /// <summary>
        /// Builds the message for one record and hands it to the browser page. Every field is read
        /// from f_objTickerDataInfo, so a null argument, a null header, or a null or empty
        /// m_objBestBuySell throws before the page is touched. The ICE builder below repeats this
        /// key order, so a field added or moved here should be mirrored there.
        /// </summary>
        private short ShowTickerSGXDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {

            // Holds the pipe-joined message; the first pair has no leading "|" and every later
            // pair starts with one, so the string never begins with a separator.
            StringBuilder StrRequestedQuery = new StringBuilder();

            DateTime objTimeStamp = Convert.ToDateTime("01/01/1980");
            int nMsgTimeStamp = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Written as the loop-count field, so every message declares exactly one record.
            int nNoOfRecords = 1;

            objTimeStamp.AddSeconds(nMsgTimeStamp);
            string sTimeStamp;
            // ConvertDate takes the header's integer stamp and returns the DateTime that is
            // printed below as the latest broadcast time.
            DateTime nConvertDate = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            // "HH" is a 24-hour clock, so 13:05 prints as "13:05".
            // "MMM" follows the current culture's month abbreviations.
            sTimeStamp = nConvertDate.ToString("ddMMMyyyy HH:mm:ss");
            // Parsing the formatted stamp back under the current culture means a string that
            // culture cannot read raises a FormatException here, before any pair is appended or
            // the page is updated.
            Convert.ToDateTime(sTimeStamp);

            // Each key is the numeric value of the eTPFldID member, not its name, so renumbering
            // that enum changes the keys the page receives; values are turned into text by string
            // concatenation under the current culture.
            StrRequestedQuery.Append(((int)eTPFldID.TP_FLD_EX_REQUEST_ID) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_MSG_TYPE) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_INST_TYPE) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_NUM_LOOP) + "=" + nNoOfRecords);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_LATEST_BROADCAST_TIME) + "=" + sTimeStamp);
            // The broadcast-group key is always sent with an empty value, keeping its slot in the
            // sequence.
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_BRDCST_GRP) + "=");
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_MSG_LEN) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_FEED_TYPE) + "=" + f_objTickerDataInfo.m_nFTCode);
            // In this builder the instrument and symbol keys carry the same exchange-symbol bytes,
            // each passed through CCommonFunctions.RemoveTrailingNullChar.
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_INSTR) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_SYMBOL) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_OPTION_TYPE) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
            // Sends the negated base-10 logarithm of the multiplier: 100 is sent as -2 and 1000 as
            // -3. A value that is not a power of ten, such as 4, gives a fraction (about -0.602);
            // zero gives positive infinity and a negative value gives NaN, each printed in the
            // current culture's form.
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_PRICE_MULTIPLIER) + "=" + (-Math.Log10((double)f_objTickerDataInfo.m_nPriceMultiplier)));
            // Same negated-log10 conversion, applied to the strike-price multiplier.
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_STRIKE_PRICE_MULTIPLIER) + "=" + (-Math.Log10((double)f_objTickerDataInfo.m_nStrikePriceMultiplier)));
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_EXPIRY_DATE) + "=" + f_objTickerDataInfo.m_nExpiryDate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_STRIKE_PRICE) + "=" + f_objTickerDataInfo.m_nStrikePrice);
            // Only index 0 of m_objBestBuySell is read for the four best buy and sell fields;
            // other entries are not sent.
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_BEST_BUY_QTY) + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_BEST_BUY_RATE) + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_BEST_SELL_QTY) + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_BEST_SELL_RATE) + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_PERCENTNETCHANGE) + "=" + f_objTickerDataInfo.m_nPercentNetChange);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_WGHTD_AVG) + "=" + f_objTickerDataInfo.m_nWeightedAverage);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_NET_CHANGE) + "=" + f_objTickerDataInfo.m_nNetChange);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_LAST_TRADE_RATE) + "=" + f_objTickerDataInfo.m_nLastTradeRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_LAST_TRADED_QTY) + "=" + f_objTickerDataInfo.m_nLastTradedQty);
            // The last-traded time is sent as text taken from its byte field, not converted
            // through ConvertDate like the header stamp.
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_LAST_TRADED_TIME) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btLastTradedTime));
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_TRADED_VOLUME) + "=" + f_objTickerDataInfo.m_nTradedVolume);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_UPPER_CIRCUIT_LMT) + "=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_LOWER_CIRCUIT_LMT) + "=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_OPEN_INTEREST) + "=" + f_objTickerDataInfo.m_nOpenInterest);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_PREVIOUS_CLOSERATE) + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_OPEN_RATE) + "=" + f_objTickerDataInfo.m_nOpenRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_HIGH_RATE) + "=" + f_objTickerDataInfo.m_nHighRate);
            	StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_LOW_RATE) + "=" + f_objTickerDataInfo.m_nLowRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_CLOSE_RATE) + "=" + f_objTickerDataInfo.m_nCloseRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_SESSION_INDICATOR) + "=" + f_objTickerDataInfo.m_nSessionIndicator);


            // GetElementById returns null when the page has no element with that id, and Document
            // is null until a document is loaded. Either case makes this line or the next throw a
            // NullReferenceException.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", StrRequestedQuery.ToString());
            // Raising onclick after the value is set means any handler on the button sees the new
            // string; swapping the two lines would leave it seeing the previous record's string.
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");


            // The result is 0 on every path that returns; failures surface as exceptions rather
            // than as a different code.
            return 0;
        }

        /// <summary>
        /// Emits the same keys, in the same order, as ShowTickerSGXDataInfo and sends them the same
        /// way. The only difference in output is the instrument key, which here comes from
        /// m_btSymbol instead of m_btExchangeSymbol.
        /// </summary>
        private short ShowTickerICEFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {

            StringBuilder StrRequestedQuery = new StringBuilder();
            int MsgTimeStamp = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            DateTime objTimeStamp = Convert.ToDateTime("01/01/1980");
            int nNoOfRecords = 1;
            objTimeStamp.AddSeconds(MsgTimeStamp);
            string sTimeStamp;
            DateTime nConvertDate = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            // Same format as the SGX builder: 24-hour "HH", and
            // culture-dependent "MMM".
            sTimeStamp = nConvertDate.ToString("ddMMMyyyy HH:mm:ss");
            // As in the SGX builder, a stamp the current culture cannot parse back throws here,
            // before the page is touched.
            Convert.ToDateTime(sTimeStamp);
            string Symbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol);
            StrRequestedQuery.Append(((int)eTPFldID.TP_FLD_EX_REQUEST_ID) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_MSG_TYPE) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_INST_TYPE) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_NUM_LOOP) + "=" + nNoOfRecords);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_LATEST_BROADCAST_TIME) + "=" + sTimeStamp);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_BRDCST_GRP) + "=");
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_MSG_LEN) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_FEED_TYPE) + "=" + f_objTickerDataInfo.m_nFTCode);
            // Instrument comes from m_btSymbol while the next key, symbol, comes from
            // m_btExchangeSymbol, so the two keys can carry different text for these records.
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_INSTR) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_SYMBOL) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_OPTION_TYPE) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
            // Multiplier fields follow the same negated-log10 rule, e.g. a multiplier of 100
            // becomes -2.
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_PRICE_MULTIPLIER) + "=" + (-Math.Log10((double)f_objTickerDataInfo.m_nPriceMultiplier)));
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_STRIKE_PRICE_MULTIPLIER) + "=" + (-Math.Log10((double)f_objTickerDataInfo.m_nStrikePriceMultiplier)));
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_EXPIRY_DATE) + "=" + f_objTickerDataInfo.m_nExpiryDate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_STRIKE_PRICE) + "=" + f_objTickerDataInfo.m_nStrikePrice);
            // Again only index 0 of m_objBestBuySell is sent, and an empty array throws
            // IndexOutOfRangeException here.
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_BEST_BUY_QTY) + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_BEST_BUY_RATE) + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_BEST_SELL_QTY) + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_BEST_SELL_RATE) + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_PERCENTNETCHANGE) + "=" + f_objTickerDataInfo.m_nPercentNetChange);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_WGHTD_AVG) + "=" + f_objTickerDataInfo.m_nWeightedAverage);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_NET_CHANGE) + "=" + f_objTickerDataInfo.m_nNetChange);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_LAST_TRADE_RATE) + "=" + f_objTickerDataInfo.m_nLastTradeRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_LAST_TRADED_QTY) + "=" + f_objTickerDataInfo.m_nLastTradedQty);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_LAST_TRADED_TIME) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btLastTradedTime));
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_TRADED_VOLUME) + "=" + f_objTickerDataInfo.m_nTradedVolume);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_UPPER_CIRCUIT_LMT) + "=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_LOWER_CIRCUIT_LMT) + "=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_OPEN_INTEREST) + "=" + f_objTickerDataInfo.m_nOpenInterest);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_PREVIOUS_CLOSERATE) + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_OPEN_RATE) + "=" + f_objTickerDataInfo.m_nOpenRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_HIGH_RATE) + "=" + f_objTickerDataInfo.m_nHighRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_LOW_RATE) + "=" + f_objTickerDataInfo.m_nLowRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_CLOSE_RATE) + "=" + f_objTickerDataInfo.m_nCloseRate);
            StrRequestedQuery.Append("|" + ((int)eTPFldID.TP_FLD_SESSION_INDICATOR) + "=" + f_objTickerDataInfo.m_nSessionIndicator);


            // Same hand-off as the SGX builder: the hidden value is set first, then onclick is
            // raised, and a missing element throws.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", StrRequestedQuery.ToString());
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");


            // Always 0 when reached, matching the SGX builder.
            return 0;
        }

        #endregion Display

    }

    #endregion Namespace Designed for Ticker
}
