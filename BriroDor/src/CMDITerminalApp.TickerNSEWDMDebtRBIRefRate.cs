/*
 * Turns a decoded CCommonFeedDataInfo record into one flat key=value profile string and hands it
 * to the HTML page in m_WebBrowserTicker. Each of the three builders follows the same path: format
 * the header timestamp through ConvertDate, append pairs in a fixed order with
 * CUI_Constants.PROFILE_STRING_SEPERATOR between them, write the text into the hidden element
 * m_HdnProfileString, then raise onclick on m_BtnAppletInit. The WDM and DEBT builders emit
 * identical fields under segment 302. The RBI reference-rate builder uses segment 1 and adds
 * header version, source, bond terms, best bid and ask, yields and yearly range. The browser
 * control and its document are shared form state, so the page must already be loaded with both
 * elements present whenever any builder runs.
 */
using System;
using System.Text;
using System.Windows.Forms;
using HtmlDocument=System.Windows.Forms.HtmlDocument;

using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;

#region Contributors Group
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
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
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
#endregion


namespace BriroDor
{
    /// <summary>
    /// TERMINAL CLIENT WINDOW CLASS
    /// </summary>
    public partial class CMDITerminalApp : Form
    {
        #region Vollatile Members

        /// <summary>
        /// Displays the Ticker NSE WDM Data on the Terminal
        /// </summary>
        /// <param name="f_objTickerDataInfo">Ticker Data</param>
        short ShowTickerNSEWDMDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            // The whole profile is assembled in one StringBuilder and written in a single call, so
            // the page receives every field of a record together rather than one pair at a time.
            StringBuilder l_csTickerProfileStr = new StringBuilder();
            // The literal parses to 1 January 1980 whether the current culture reads dates
            // day-first or month-first, because the day and the month are both 01.
            DateTime l_objStartDate = Convert.ToDateTime("01/01/1980");
            int l_nSeconds = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // This fixed 302 goes out under SEGMENT_INDICATOR, while the header's own segment ID
            // goes out under SEGMENTID_INDICATOR, so the two keys can carry different values in
            // the same string.
            int l_nSegmentID = 302;

            l_objStartDate.AddSeconds(l_nSeconds);
            String l_csLastTradeTime;
            // The timestamp is formatted as two-digit day, abbreviated month name, four-digit
            // year, then HH:mm:ss on a 24-hour clock. The month abbreviation comes from the
            // current culture, so the text depends on the machine's culture settings.
            l_csLastTradeTime = (ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp)).ToString("ddMMMyyyy HH:mm:ss");
            // Convert.ToDateTime parses the formatted text again using the current culture and
            // throws FormatException if it cannot, in which case the method exits before the
            // document is touched.
            Convert.ToDateTime(l_csLastTradeTime);
            // The first pair has no leading separator and every later pair starts with one, giving
            // KEY=value, separator, KEY=value and so on; for example, a header segment ID of 4
            // followed by a category of 7 begins the text as the segment-ID key, "=4", the
            // separator, the category key, "=7".
            l_csTickerProfileStr.Append(Global_Contants.SEGMENTID_INDICATOR + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.MSG_CATEGORY_INDICATOR + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.INSTRUMENT_TYPE_INDICATOR + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.SEGMENT_INDICATOR + "=" + l_nSegmentID);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_EQUITY_LAST_UPDATE_TIME_INDICATOR + "=" + l_csLastTradeTime);
            // The message-version key is written with nothing after the equals sign, so the key is
            // present but its value is empty; the RBI builder below fills the same key from the
            // header.
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.MSG_VER_INDICATOR + "=");
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.MSG_LEN_INDICATOR + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            // Numeric fields are appended through their default string conversion, so they go out
            // exactly as stored in the record, with no scaling or formatting applied here.
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.FT_CODE_INDICATOR + "=" + f_objTickerDataInfo.m_nFTCode);
            // Byte-array fields such as symbol, trade type and repo term pass through
            // CCommonFunctions.RemoveTrailingNullChar first, and its result is what appears after
            // the equals sign.
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.SYMBOL_INDICATOR + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_REPO_SETTLEMENT_DATE_INDICATOR + "=" + f_objTickerDataInfo.m_nSettlementDate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_REPO_TRADE_TYPE_INDICATOR + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btTradeType));
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_REPO_TERM_INDICATOR + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btRepoTerm));
            // Open, high, low and close use the NDDS price keys, while last trade price, traded
            // quantity and reference rate use NSE equity keys, so a consumer must look these
            // fields up under those keys.
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_OPEN_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nOpenRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_HIGH_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nHighRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_LOW_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nLowRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_CLOSE_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nCloseRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_EQUITY_LAST_TRADE_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nLastTradePrice);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_EQUITY_TOTAL_TRADE_QTY_INDICATOR + "=" + f_objTickerDataInfo.m_nTradedVolume);
            // m_nPreviousCloseRate is the value sent under the reference-rate key.
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_EQUITY_REFERENCE_RATE_INDICATOR + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            // The string ends with the terminal-profile-segment key and an empty value, so its
            // final characters are that key followed by "=".
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.TERMINAL_PROFILE_SEGMENT_INDICATOR + "=");


            // GetElementById returns null when no element has the given id, so the page in
            // m_WebBrowserTicker must be loaded and contain m_HdnProfileString and
            // m_BtnAppletInit, or this line throws NullReferenceException.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_csTickerProfileStr.ToString());
            // The hidden field is filled before the click is raised, so a handler that reads
            // m_HdnProfileString during onclick sees this record's profile and not the previous
            // one.
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            // 0 is the only value returned; any failure shows up as an exception instead of a
            // return code.
            return 0;
        }// end of ShowTickerNSEWDMDataInfo

        /// <summary>
        /// Displays the Ticker NSE DEBT Data on the Terminal
        /// </summary>
        /// <param name="f_objTickerDataInfo">Ticker Data</param>
        short ShowTickerNSEDEBTDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            // Builds exactly the same key sequence as ShowTickerNSEWDMDataInfo, so for the same
            // record the page receives an identical string and cannot tell the two callers apart
            // from its content.
            StringBuilder l_csTickerProfileStr = new StringBuilder();
            DateTime l_objStartDate = Convert.ToDateTime("01/01/1980");
            int l_nSeconds = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Uses the same fixed segment 302 as the WDM builder.
            int l_nSegmentID = 302;

            l_objStartDate.AddSeconds(l_nSeconds);
            String l_csLastTradeTime;
            // Same last-update format as the WDM builder: day, abbreviated month in the current
            // culture, year, and 24-hour HH:mm:ss.
            l_csLastTradeTime = (ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp)).ToString("ddMMMyyyy HH:mm:ss");
            // Same culture-dependent parse as in the WDM builder; a FormatException here stops the
            // method before the page is updated.
            Convert.ToDateTime(l_csLastTradeTime);
            l_csTickerProfileStr.Append(Global_Contants.SEGMENTID_INDICATOR + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.MSG_CATEGORY_INDICATOR + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.INSTRUMENT_TYPE_INDICATOR + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.SEGMENT_INDICATOR + "=" + l_nSegmentID);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_EQUITY_LAST_UPDATE_TIME_INDICATOR + "=" + l_csLastTradeTime);
            // As in the WDM builder, the message-version key is sent with an empty value.
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.MSG_VER_INDICATOR + "=");
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.MSG_LEN_INDICATOR + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.FT_CODE_INDICATOR + "=" + f_objTickerDataInfo.m_nFTCode);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.SYMBOL_INDICATOR + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_REPO_SETTLEMENT_DATE_INDICATOR + "=" + f_objTickerDataInfo.m_nSettlementDate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_REPO_TRADE_TYPE_INDICATOR + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btTradeType));
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_REPO_TERM_INDICATOR + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btRepoTerm));
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_OPEN_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nOpenRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_HIGH_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nHighRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_LOW_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nLowRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_CLOSE_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nCloseRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_EQUITY_LAST_TRADE_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nLastTradePrice);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_EQUITY_TOTAL_TRADE_QTY_INDICATOR + "=" + f_objTickerDataInfo.m_nTradedVolume);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_EQUITY_REFERENCE_RATE_INDICATOR + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.TERMINAL_PROFILE_SEGMENT_INDICATOR + "=");


            // Same handoff as the WDM builder: the hidden field is set first, then onclick is
            // raised, and both element lookups need the page already loaded.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_csTickerProfileStr.ToString());
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            // Always returns 0 on completion.
            return 0;
        }//end of ShowTickerNSEDEBTDataInfo

        /// <summary>
        /// ShowTickerGeneralFeedRBIRefRateDataInfo
        /// </summary>
        /// <param name="f_objTickerDataInfo">Ticker Data</param>
        short ShowTickerGeneralFeedRBIRefRateDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_csTickerProfileStr = new StringBuilder();
            DateTime l_objStartDate = Convert.ToDateTime("01/01/1980");
            int l_nSeconds = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Segment 1, in place of 302, is what sets this string's SEGMENT_INDICATOR value apart
            // from the two NSE builders.
            int l_nSegmentID = 1;

            l_objStartDate.AddSeconds(l_nSeconds);
            String l_csLastTradeTime;
            // Same format as the NSE builders: two-digit day, abbreviated month name from the
            // current culture, four-digit year and 24-hour HH:mm:ss.
            l_csLastTradeTime = (ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp)).ToString("ddMMMyyyy HH:mm:ss");
            // Parses the formatted text back with the current culture; a FormatException here ends
            // the method before anything is written to the page.
            Convert.ToDateTime(l_csLastTradeTime);
            l_csTickerProfileStr.Append(Global_Contants.SEGMENTID_INDICATOR + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.MSG_CATEGORY_INDICATOR + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.INSTRUMENT_TYPE_INDICATOR + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.SEGMENT_INDICATOR + "=" + l_nSegmentID);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_EQUITY_LAST_UPDATE_TIME_INDICATOR + "=" + l_csLastTradeTime);
            // Unlike the NSE builders, the message version is filled in from the header's byte
            // field after trailing nulls are removed.
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.MSG_VER_INDICATOR + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_btMsgVersion));
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.MSG_LEN_INDICATOR + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.FT_CODE_INDICATOR + "=" + f_objTickerDataInfo.m_nFTCode);
            // The source ID pair is placed before the symbol in this builder.
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.SOURCE_ID_INDICATOR + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSource));
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.SYMBOL_INDICATOR + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.GENERAL_FEED_COUPON_RATE_INDICATOR + "=" + f_objTickerDataInfo.m_nCouponRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.MATURITY_DATE_INDICATOR + "=" + f_objTickerDataInfo.m_nMaturityDate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.GENERAL_FEED_TENOR_INDICATOR + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btGeneralFeedTenor));
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.MSG_SEQ_NO_INDICATOR + "=" + f_objTickerDataInfo.m_nMsgSequenceNo);
            // The price multiplier is sent as its own pair, and no price in this string is divided
            // by it, so the consumer receives raw integer prices together with the multiplier.
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NY_PRICE_MUL_INDICATOR + "=" + f_objTickerDataInfo.m_nPriceMultiplier_GeneralFeed);
            // Best bid and ask come only from element 0 of m_objBestBuySell; that array must be
            // non-null with at least one entry, or indexing throws before the page is updated.
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_BEST_BID_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_BEST_BID_QTY_INDICATOR + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_BEST_ASK_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_BEST_ASK_QTY_INDICATOR + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_OPEN_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nOpenRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_HIGH_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nHighRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_LOW_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nLowRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_CLOSE_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nCloseRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_EQUITY_LAST_TRADE_PRICE_INDICATOR + "=" + f_objTickerDataInfo.m_nLastTradePrice);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.LAST_TRD_QTY_INDICATOR + "=" + f_objTickerDataInfo.m_nLastTradedQty);
            // The traded-volume pair uses the integer 2517 as its key, which string concatenation
            // writes out as the text "2517" between the separator and "=".
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume);
            // The last traded timestamp is appended as its raw number, not formatted the way the
            // header timestamp is above.
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.LAST_TRD_TIMESTAMP_INDICATOR + "=" + f_objTickerDataInfo.m_nLastTradedTimeStamp);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_CHANGE_INDICATOR + "=" + f_objTickerDataInfo.m_nNetChange_GeneralFeed);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_PERCENT_CHANGE_INDICATOR + "=" + f_objTickerDataInfo.m_nPercentageChange);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.GENERAL_FEED_LAST_TRD_YIELD_RATE_INDICATOR + "=" + f_objTickerDataInfo.m_nLastTradedYieldRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.TN_MID_YIELD_INDICATOR + "=" + f_objTickerDataInfo.m_nMidYield);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.SECURITY_LEND_BEST_BORROW_YIELD_RATE_INDICATOR + "=" + f_objTickerDataInfo.m_nBestBorrowYieldRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.SECURITY_LEND_BEST_LEND_YIELD_RATE_INDICATOR + "=" + f_objTickerDataInfo.m_nBestLendYieldRate);
            // As in the NSE builders, m_nPreviousCloseRate is sent under the reference-rate key.
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NSE_EQUITY_REFERENCE_RATE_INDICATOR + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.GENERAL_FEED_WEIGHTED_AVERAGE_INDICATOR + "=" + f_objTickerDataInfo.m_nWeightedAverage);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.GENERAL_FEED_WEIGHTED_AVG_YIELD_RATE_INDICATOR + "=" + f_objTickerDataInfo.m_nWeightedAvgYieldRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_YEARLY_HIGH_INDICATOR + "=" + f_objTickerDataInfo.m_nYearlyHighRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_YEARLY_LOW_INDICATOR + "=" + f_objTickerDataInfo.m_nYearlyLowRate);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.NDDS_TOTAL_BUY_QTY_INDICATOR + "=" + f_objTickerDataInfo.m_nTotalBuyQty);
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.OPEN_INTEREST + "=" + f_objTickerDataInfo.m_nOpenInterest);
            // This string ends with the last-update-time pair rather than the empty
            // terminal-profile-segment key; m_nLastUpdateTime goes out raw, alongside the
            // formatted header time sent earlier under the equity last-update key.
            l_csTickerProfileStr.Append(CUI_Constants.PROFILE_STRING_SEPERATOR + Global_Contants.LAST_UPDATE_TIME_INDICATOR + "=" + f_objTickerDataInfo.m_nLastUpdateTime);


            // Same handoff as the NSE builders: fill the hidden field, then raise onclick, with
            // both elements required to exist in the loaded page.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_csTickerProfileStr.ToString());
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            // Returns 0 whenever the method gets this far.
            return 0;
        }


        #endregion Vollatile Members
    }
}
