/*
 * Turns LME plastic and steel ticker records into one pipe-separated string of id=value pairs and
 * hands it to the page shown in m_WebBrowserTicker. Each method builds the string only when the
 * record has a nonzero last trade rate, net change or traded volume. It then writes the string
 * into the page's m_HdnProfileString element and raises onclick on m_BtnAppletInit. The two
 * methods write the same fields in the same order, differing only in the source of the FID_IT
 * value and the type holding the timestamp; both return 0 on every path.
 */
using System;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;

namespace BriroDor
{
    /// <summary>
    /// Summary description for CMDITerminalApp.
    /// </summary>
 
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
         /// <summary>
         /// Builds the plastic message with FID_IT fixed at 2 and FID_TYPE_NO fixed at 1. Once the
         /// guard passes, the record needs its message header and at least one m_objBestBuySell
         /// entry. The return value is 0 whether or not anything was sent.
         /// </summary>
         private short ShowTickerLMEPLASTICDataInfo( CCommonFeedDataInfo  f_objTickerDataInfo )
        {
            StringBuilder l_sbDataString = new StringBuilder(); 
            // The header timestamp counts seconds from this base. For example, 86400 gives
            // 02Jan1980 00:00:00 in the "ddMMMyyyy HH:mm:ss" format. The day and month are both
            // 01, so the parse does not depend on culture order.
            DateTime timeBase = Convert.ToDateTime("01/01/1980");
            DateTime l_objDateTime;
            // This fixed 2 is written under FID_IT, not FID_SEGMENT_ID; FID_SEGMENT_ID takes the
            // header's own segment id.
            int l_nSegmentId = 2;
            // Despite its name, l_nInstType holds the header timestamp in seconds and only feeds
            // the date below.
            int l_nInstType = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int l_nCmdid = 1;

            // For example, a timestamp of 3600 gives 01Jan1980 01:00:00.
            l_objDateTime = timeBase.AddSeconds(l_nInstType);


            // A record whose last trade rate, net change and traded volume are all zero is
            // dropped: nothing is built, the page is not touched, and the method still returns 0.
            if ((f_objTickerDataInfo.m_nLastTradeRate != 0) || (f_objTickerDataInfo.m_nNetChange != 0) || (f_objTickerDataInfo.m_nTradedVolume != 0))
            {
                // The string opens with 10=0|11=0|12=0. Only this first field has no leading pipe,
                // and every later field adds its own.
                l_sbDataString.Append(10 + "=0");
                l_sbDataString.Append("|" + 11 + "=0");
                l_sbDataString.Append("|" + 12 + "=0");

                l_sbDataString.Append('|' + E_CommandIds.FID_SEGMENT_ID + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_sbDataString.Append('|' + E_CommandIds.FID_MC + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_sbDataString.Append('|' + E_CommandIds.FID_IT + "=" + l_nSegmentId);
                l_sbDataString.Append('|' + E_CommandIds.FID_TYPE_NO + "=" + l_nCmdid);
                // MMM takes the month abbreviation from the current culture, so the text of this
                // field can vary with the machine's culture settings.
                l_sbDataString.Append('|' + E_CommandIds.FID_TIME + "=" + l_objDateTime.ToString("ddMMMyyyy HH:mm:ss"));
                // This field is always written with an empty value.
                l_sbDataString.Append('|' + E_CommandIds.FID_SYM_INST_INDICATOR + "=");
                l_sbDataString.Append('|' + E_CommandIds.FID_MESSAGE_LENGHT + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);

                l_sbDataString.Append('|' + E_CommandIds.FID_FT_CODE + "=" + f_objTickerDataInfo.m_nFTCode);
                // The symbol, exchange symbol and option type are byte-array fields, so each goes
                // through CCommonFunctions.RemoveTrailingNullChar to become text.
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_SYMBOL + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_MSG_NUMBER + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_INTRNL_MSG_LNGTH + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));

                // Writes the negated base-10 log of the price multiplier as a double. For example,
                // 100 gives -2 and 1000 gives -3.
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_INIT_TIME + "=" + (-(Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier))));
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_MSGSEQ_NO + "=" + f_objTickerDataInfo.m_nStrikePriceMultiplier);


                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_USERID + "=" + f_objTickerDataInfo.m_nExpiryDate);
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_MESSAGE + "=" + f_objTickerDataInfo.m_nStrikePrice);

                // Only the first m_objBestBuySell entry is sent: buy qty, buy rate, sell qty and
                // sell rate, in that order. A null or empty array throws at this line.
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_RELOGIN_QTY + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_RELOGIN_PRICE + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_RELOGIN_TIME + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_RELOGIN_PASSWORD + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);

                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_NORMALISED_ID + "=" + f_objTickerDataInfo.m_nPercentageChange);
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_NET_PROFIT_LOSS + "=" + f_objTickerDataInfo.m_nNetChange);


                 // The last trade rate and traded volume each appear twice in the string: here,
                 // and again under FID_CMT_SERVICE_VECTOR and FID_HT_VOLUME.
                 l_sbDataString.Append('|' + E_CommandIds.FID_DATA_LENGTH + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                 l_sbDataString.Append('|' + E_CommandIds.FID_CMT_FULLNAME + "=" + f_objTickerDataInfo.m_nTradedVolume);

               
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_MESSAGE_SENT_TIME + "=" + f_objTickerDataInfo.m_nLastTradedTime);

                l_sbDataString.Append('|' + E_CommandIds.FID_HT_VOLUME + "=" + f_objTickerDataInfo.m_nTradedVolume);
                l_sbDataString.Append('|' + E_CommandIds.FID_TURN_OVER_IN + "=" + f_objTickerDataInfo.m_nOpenInterest);

                // The value is the literal text " +", not a record field.
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_SERVICE_NAME + "= +");
                
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_COMP_ID + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                
                 l_sbDataString.Append('|' + E_CommandIds.FID_CMT_SUB_SERVICE_NAME + "=" + f_objTickerDataInfo.m_nOpenRate);
             
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_SUB_SERVICE_INST_NO + "=" + f_objTickerDataInfo.m_nHighRate);
            
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_SUB_SERVICE_ID + "=" + f_objTickerDataInfo.m_nLowRate);

               l_sbDataString.Append('|' + E_CommandIds.FID_CMT_SERVICE_VECTOR  + "=" + f_objTickerDataInfo.m_nLastTradeRate);
               // The closing pipe after the session indicator makes the whole string end in '|'.
               l_sbDataString.Append('|' + E_CommandIds.FID_SESSION_INDIACTOR + "=" + f_objTickerDataInfo.m_nSessionIndicator + '|');

                // The hidden value is written before the click is raised, so an onclick handler
                // reads this message's string. Both ids must exist in the loaded document, because
                // GetElementById returns null for a missing id.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_sbDataString.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");

            }
            // Returns 0 on both the sent and the skipped path, so a caller cannot tell them apart.
            return 0;
        }

        /// <summary>
        /// Builds the steel message in the same field order as the plastic one. FID_IT comes from
        /// the header's instrument type instead of a fixed 2, and the same preconditions on the
        /// header and m_objBestBuySell apply.
        /// </summary>
        private short ShowTickerLMESteelDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_sbDataString = new StringBuilder();
            DateTime timeBase = Convert.ToDateTime("01/01/1980");
            // The timestamp is widened to long here; AddSeconds takes a double, so either width
            // gives the same date.
            long l_nTimeInSeconds = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            DateTime l_objDateTime;
            l_objDateTime = timeBase.AddSeconds(l_nTimeInSeconds);
            int l_nCmdid = 1;


            // Same guard as the plastic method: all three values zero means nothing is sent.
            if ((f_objTickerDataInfo.m_nLastTradeRate != 0) || (f_objTickerDataInfo.m_nNetChange != 0) || (f_objTickerDataInfo.m_nTradedVolume != 0))
            {
                l_sbDataString.Append(10 + "=0");
                l_sbDataString.Append("|" + 11 + "=0");
                l_sbDataString.Append("|" + 12 + "=0");

                l_sbDataString.Append('|' + E_CommandIds.FID_SEGMENT_ID + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_sbDataString.Append('|' + E_CommandIds.FID_MC + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                // This is the only field whose source differs from the plastic method.
                l_sbDataString.Append('|' + E_CommandIds.FID_IT + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_sbDataString.Append('|' + E_CommandIds.FID_TYPE_NO + "=" + l_nCmdid);
                l_sbDataString.Append('|' + E_CommandIds.FID_TIME + "=" + l_objDateTime.ToString("ddMMMyyyy HH:mm:ss"));
                l_sbDataString.Append('|' + E_CommandIds.FID_SYM_INST_INDICATOR + "=");

                l_sbDataString.Append('|' + E_CommandIds.FID_MESSAGE_LENGHT + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_sbDataString.Append('|' + E_CommandIds.FID_FT_CODE + "=" + f_objTickerDataInfo.m_nFTCode);
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_SYMBOL + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_MSG_NUMBER + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_INTRNL_MSG_LNGTH + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));

                // Same multiplier rule as above: 100 is written as -2.
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_INIT_TIME + "=" + (-(Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier))));
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_MSGSEQ_NO + "=" + f_objTickerDataInfo.m_nStrikePriceMultiplier);
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_USERID + "=" + f_objTickerDataInfo.m_nExpiryDate);
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_MESSAGE + "=" + f_objTickerDataInfo.m_nStrikePrice);

                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_RELOGIN_QTY + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_RELOGIN_PRICE + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_RELOGIN_TIME + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_RELOGIN_PASSWORD + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);

                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_NORMALISED_ID + "=" + f_objTickerDataInfo.m_nPercentageChange);
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_NET_PROFIT_LOSS + "=" + f_objTickerDataInfo.m_nNetChange);

                l_sbDataString.Append('|' + E_CommandIds.FID_DATA_LENGTH + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_FULLNAME + "=" + f_objTickerDataInfo.m_nTradedVolume);

                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_MESSAGE_SENT_TIME + "=" + f_objTickerDataInfo.m_nLastTradedTime);

                l_sbDataString.Append('|' + E_CommandIds.FID_HT_VOLUME + "=" + f_objTickerDataInfo.m_nTradedVolume);
                l_sbDataString.Append('|' + E_CommandIds.FID_TURN_OVER_IN + "=" + f_objTickerDataInfo.m_nOpenInterest);

                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_SERVICE_NAME + "= +");

                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_COMP_ID + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);

                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_SUB_SERVICE_NAME + "=" + f_objTickerDataInfo.m_nOpenRate);

                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_SUB_SERVICE_INST_NO + "=" + f_objTickerDataInfo.m_nHighRate);

                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_SUB_SERVICE_ID + "=" + f_objTickerDataInfo.m_nLowRate);

                l_sbDataString.Append('|' + E_CommandIds.FID_CMT_SERVICE_VECTOR + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                l_sbDataString.Append('|' + E_CommandIds.FID_SESSION_INDIACTOR + "=" + f_objTickerDataInfo.m_nSessionIndicator + '|');
                // The same hand-off as the plastic method: set the hidden value first, then raise
                // onclick.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_sbDataString.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
               
            }
            return 0;
        }
    }
}
