/*
 * Turns one CCIL feed record into a single delimited string of key=value pairs and hands it to the
 * page shown in m_WebBrowserTicker. Two sibling methods on the form do this, one for the spot
 * layout and one for the call layout. They share the same gate, the same opening header pairs and
 * the same two-step hand-off to the browser, and differ in the net-change field tested, the status
 * value and the pairs that follow. The only state they touch is the browser document: each writes
 * the string into the element with id m_HdnProfileString and then raises onclick on
 * m_BtnAppletInit, so the hidden field holds the most recently sent record. Both return 0 whether
 * or not anything was sent.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Configuration.Install;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        /// <summary>
        /// Builds the spot profile for one record. The gate tests last trade price, m_nNetChange
        /// and m_nTradedVolume_CCIL; when all three are zero nothing is appended, the browser is
        /// not touched and 0 is returned. Otherwise pairs are appended in a fixed order, ending
        /// with the literal key 2602. Unlike the call method, the last traded rate here is sent
        /// already scaled by the price multiplier, and the source and exchange symbol are included.
        /// </summary>
        public short ShowTickerCCILFOREXSPOTDataInfo(TickerPlant_UI.CCommonFeedDataInfo f_objTickerDataInfo)
        {
            // Holds the whole profile; it is read once, only after every pair has been appended.
            System.Text.StringBuilder l_StringBuilderprofile = new System.Text.StringBuilder();
            DateTime l_objDate = Convert.ToDateTime("01/01/1980");
            int l_nTimeInSeconds = f_objTickerDataInfo.m_nLastTradedTimeStamp;
            int l_nStatus = 20; // For CURRDT we need to send the status as 20
            l_objDate.AddSeconds(l_nTimeInSeconds);

            ConvertDate(f_objTickerDataInfo.m_nLastTradedTimeStamp).ToString();

            //This if condition checks whether the record can be sent to the browser or not
            if (f_objTickerDataInfo.m_nLastTradePrice != 0 || f_objTickerDataInfo.m_nNetChange != 0
                || f_objTickerDataInfo.m_nTradedVolume_CCIL != 0)
            {
                // The first pair carries no leading delimiter, and every later pair begins with
                // PROFILE_DELIMITER cast to char. The string therefore reads KEY=VALUE, delimiter,
                // KEY=VALUE and so on, with no trailing delimiter. New pairs must keep the
                // delimiter prefix or they merge into the previous value.
                l_StringBuilderprofile.Append(TickerPlant_UI.CTickerDataPages.STOCK_STATUS_MSG + "=0");
                // State is sent as a key with an empty value, so the pair ends right after "=";
                // service type further down is sent the same way.
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_STATE_MSG + "=");
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_ERROR_MSG + "=0");
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.SEGMENT_MSG + "=" +
                                              f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_MSG_CATEGORY_MSG + "=" +
                                              f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_INSTRUMENT_TYPE_MSG + "=" +
                                              f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                // The key here is the literal 102, not a named constant, and its value is
                // l_nStatus, which this method fixes at 20.
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + 102 + "=" +
                                              l_nStatus);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_TIMESTAMP_MSG + "=" +
                                              f_objTickerDataInfo.m_nLastTradedTimeStamp);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_SERVICE_TYPE_MSG + "=");
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_MSG_LENGTH_MSG + "=" +
                                              f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_FT_MSG + "=" +
                                              f_objTickerDataInfo.m_nFTCode);
                // Source, exchange symbol and symbol are byte fields, so each is passed through
                // RemoveTrailingNullChar to produce the text appended after "=".
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_SOURCE_MSG + "=" +
                                              TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSource));
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_EXCHANGE_SYMBOL_MSG + "=" +
                                              TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_SYMBOL_MSG + "=" +
                                              TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbolInfo));
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.REALTIME_SEQ_NO + "=" +
                                              f_objTickerDataInfo.m_nTradeSeqNo);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_OPEN_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nOpenRate);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_HIGH_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nHighRate);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_LOW_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nLowRate);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_CLOSE_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nCloseRate);
                // Only this pair is scaled. With a last trade price of 1234 and a multiplier of
                // 100 the value sent is 123400. Open, high, low, close and previous close go out
                // unscaled, and the multiplier itself is sent separately a few pairs later.
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_LAST_TRD_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nLastTradePrice * f_objTickerDataInfo.m_nPriceMultiplier);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_PREV_CLOSE_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nPreviousCloseRate);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.EXPIRY_DATE + "=" +
                                              f_objTickerDataInfo.m_nSettlementDate);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.PRICE_MULTIPLIER + "=" +
                                              f_objTickerDataInfo.m_nPriceMultiplier);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STRIKE_PRICE_MULTIPLIER + "=" +
                                              f_objTickerDataInfo.m_nStrikePriceMultiplier);
                // Another literal key, 2602, repeating the last traded timestamp already sent
                // under STOCK_TIMESTAMP_MSG.
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + 2602 + "=" +
                                              f_objTickerDataInfo.m_nLastTradedTimeStamp);
                // The field is written before the click is raised so that anything reacting to the
                // click finds this record's string rather than the previous one. GetElementById
                // returns null when no element has the id, in which case this line or the next
                // throws.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_StringBuilderprofile.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
        	// 0 is returned on both paths, so callers cannot tell from the result whether the
        	// record was sent or filtered out.
        	return 0;
        }

        /// <summary>
        /// Builds the call profile for one record, using the same gate as the spot method except
        /// that the net change tested is m_nCCILNetChange. The header pairs match the spot method,
        /// with 15 in place of 20 under key 102. The body carries weighted average rates, impact
        /// costs, volumes and the last update time, and has no source, exchange symbol or
        /// settlement date.
        /// </summary>
        public short ShowTickerCCILCALLDataInfo(TickerPlant_UI.CCommonFeedDataInfo f_objTickerDataInfo)
        {
            System.Text.StringBuilder l_StringBuilderprofile = new System.Text.StringBuilder();
            DateTime l_objDate = Convert.ToDateTime("01/01/1980");
            int l_nTimeInSeconds = f_objTickerDataInfo.m_nLastTradedTimeStamp;
            // Value sent under the literal key 102; the spot method sends 20 there.
            int l_nStatus = 15;
            l_objDate.AddSeconds(l_nTimeInSeconds);

            ConvertDate(f_objTickerDataInfo.m_nLastTradedTimeStamp).ToString();

            //This if condition checks whether the record can be sent to the browser or not
            if (f_objTickerDataInfo.m_nLastTradePrice != 0 || f_objTickerDataInfo.m_nCCILNetChange != 0
                || f_objTickerDataInfo.m_nTradedVolume_CCIL != 0)
            {
                l_StringBuilderprofile.Append(TickerPlant_UI.CTickerDataPages.STOCK_STATUS_MSG + "=0");
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_STATE_MSG + "=");
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_ERROR_MSG + "=0");
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.SEGMENT_MSG + "=" +
                                              f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_MSG_CATEGORY_MSG + "=" +
                                              f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_INSTRUMENT_TYPE_MSG + "=" +
                                              f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + 102 + "=" +
                                              l_nStatus);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_TIMESTAMP_MSG + "=" +
                                              f_objTickerDataInfo.m_nLastTradedTimeStamp);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_SERVICE_TYPE_MSG + "=");
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_MSG_LENGTH_MSG + "=" +
                                              f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_FT_MSG + "=" +
                                              f_objTickerDataInfo.m_nFTCode);
                // Symbol is the only byte field in this layout, so it is the only value passed
                // through RemoveTrailingNullChar.
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_SYMBOL_MSG + "=" +
                                              TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbolInfo));
                // The multiplier is sent here, before the rates, and the last traded rate below
                // goes out unscaled, so the receiver gets the raw price and the factor side by
                // side.
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.PRICE_MULTIPLIER + "=" +
                                              f_objTickerDataInfo.m_nPriceMultiplier);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_OPEN_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nOpenRate);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_HIGH_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nHighRate);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_LOW_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nLowRate);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_CLOSE_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nCloseRate);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_LAST_TRD_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nLastTradePrice);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_WT_AVG_TRD_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nWeighttedAverageTradePrice);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_PREVDAY_WT_AVG_YLD_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nPreviousDayWeightAverageYieldRate);
                // The same m_nCCILNetChange value that the gate tests is sent here, so a record
                // let through by a nonzero net change alone shows it in this pair.
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_CCIL_NET_CHG_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nCCILNetChange);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_LAN_IMP_COST_MSG + "=" +
                                              f_objTickerDataInfo.m_nLandingImpactCost);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_BOR_IMP_COST_MSG + "=" +
                                              f_objTickerDataInfo.m_nBorrowingImpactCost);
                // Volume is also one of the three gate fields; a record with price and net change
                // both zero reaches the browser only when this is nonzero.
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_TRD_VOL_CCIL_MSG + "=" +
                                              f_objTickerDataInfo.m_nTradedVolume_CCIL);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_PREVDAY_VOL_MSG + "=" +
                                              f_objTickerDataInfo.m_nPreviousDayVolume);
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.F_PREV_CLOSE_RATE_MSG + "=" +
                                              f_objTickerDataInfo.m_nPreviousCloseRate);
                // Last pair, so no delimiter follows it.
                l_StringBuilderprofile.Append(((char)TickerPlant_UI.CApplication.PROFILE_DELIMITER).ToString() + TickerPlant_UI.CTickerDataPages.STOCK_LAST_UPDATE_TIME_MSG + "=" +
                                              f_objTickerDataInfo.m_nLastUpdateTime);
                // Same hand-off as the spot method: the field is written first and the click is
                // raised after it.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_StringBuilderprofile.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
        	// As in the spot method, 0 comes back whether the record was sent or dropped by the
        	// gate.
        	return 0;
        }
    }
}
