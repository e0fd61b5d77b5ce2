/*
 * Turns one CCommonFeedDataInfo feed record into a pipe-separated string of numeric tag=value
 * pairs and hands it to the page shown in m_WebBrowserTicker. Two methods cover two record kinds,
 * CBLO and REPO, each building its own tag list from the same record type. Each method sends only
 * when the record carries a last trade price, a net change or a traded volume. It then stores the
 * string in a hidden page field and clicks a page button so the page can pick the string up. Both
 * methods return 0 in every path, whether or not anything was sent.
 */
using System;
using System.Windows.Forms;
using System.Text;
using TickerPlant_Common ;
using TickerPlant_UI;
namespace BriroDor
{ //Declarations 
   

    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Global Data Shows
        /// <summary>
        /// Builds the CBLO tag string: the header block (tags 10 to 104, then 700) comes first,
        /// followed by the CBLO id, lend and borrow book figures, session rates and trade figures.
        /// </summary>
        public short ShowTickerCCILCBLODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            // Holds the whole message; the first pair has no leading pipe and every later pair
            // starts with one, so the result reads like 10=0|11=|12=0|100=...
            StringBuilder objBuilder = new StringBuilder();
            DateTime LastTradedTime = Convert.ToDateTime("01/01/1980");
            int l_nLastUpDateTime = f_objTickerDataInfo.m_nLastTradedTimeStamp;
            LastTradedTime.AddSeconds(l_nLastUpDateTime);
            DateTime l_objLTTime = ConvertDate(f_objTickerDataInfo.m_nLastTradedTimeStamp);
            string LastTradedTimeString = l_objLTTime.ToString();
            // A record with zero price, zero net change and zero CCIL volume is skipped entirely,
            // so nothing is built or sent; any one nonzero value is enough to send the full set of
            // tags.
            if ((f_objTickerDataInfo.m_nLastTradePrice != 0) || (f_objTickerDataInfo.m_nNetChange != 0) || (f_objTickerDataInfo.m_nTradedVolume_CCIL != 0))
            {          
                objBuilder.Append(10 + "=" + "0");
                // Tags 11, 103, 2540 and 2585 are written with no value, so the key is present in
                // the string but its value is empty.
                objBuilder.Append(('|').ToString() + 11 + "=");
                                
                objBuilder.Append(('|').ToString() + 12 + "=" + "0");
                objBuilder.Append(('|').ToString() + 100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                objBuilder.Append(('|').ToString() + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                objBuilder.Append(('|').ToString() + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                objBuilder.Append(('|').ToString() + 102 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode);
                // Tag 1011 here carries the header message timestamp, while the REPO method puts
                // the last traded timestamp under the same tag.
                objBuilder.Append(('|').ToString() + (int)1011 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);        //ADD UTC LAST UPDATE TIME    
                objBuilder.Append(('|').ToString() + (int)103 + "=");
                objBuilder.Append(('|').ToString() + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                objBuilder.Append(('|').ToString() + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
                // Byte fields such as the CBLO id are turned into text by
                // CCommonFunctions.RemoveTrailingNullChar before being appended.
                objBuilder.Append(('|').ToString() + 2616 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btCBLOID));
                objBuilder.Append(('|').ToString() + 2540 + "=");
                objBuilder.Append(('|').ToString() + 2585 + "=");
                objBuilder.Append(('|').ToString() + 2582 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSettlementIndicator));
                objBuilder.Append(('|').ToString() + 2562 + "=" + f_objTickerDataInfo.m_nPriceMultiplier);       // pricemultipler new
                objBuilder.Append(('|').ToString() + 2620 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btLendBorrowIndicator));
                objBuilder.Append(('|').ToString() + 2621 + "=" + f_objTickerDataInfo.m_nBestLendCount);
                objBuilder.Append(('|').ToString() + 2622 + "=" + f_objTickerDataInfo.m_nBestLendYieldRate);
                objBuilder.Append(('|').ToString() + 2607 + "=" + f_objTickerDataInfo.m_nBestLendOrderQuantity);
                objBuilder.Append(('|').ToString() + 2623 + "=" + f_objTickerDataInfo.m_nBestBorrowCount);
                objBuilder.Append(('|').ToString() + 2624 + "=" + f_objTickerDataInfo.m_nBestBorrowYieldRate);
                objBuilder.Append(('|').ToString() + 2609 + "=" + f_objTickerDataInfo.m_nBestBorrowOrderQuantity);
                objBuilder.Append(('|').ToString() + 2599 + "=" + f_objTickerDataInfo.m_nTotalLendQty);
                objBuilder.Append(('|').ToString() + 2619 + "=" + f_objTickerDataInfo.m_nTotalSellCount);
                objBuilder.Append(('|').ToString() + 2600 + "=" + f_objTickerDataInfo.m_nTotalBorrowQty);
                objBuilder.Append(('|').ToString() + 2618 + "=" + f_objTickerDataInfo.m_nTotalBuyCount);
                objBuilder.Append(('|').ToString() + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
                objBuilder.Append(('|').ToString() + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
                objBuilder.Append(('|').ToString() + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
                objBuilder.Append(('|').ToString() + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
                objBuilder.Append(('|').ToString() + 2594 + "=" + f_objTickerDataInfo.m_nPreviousCloseYieldRate);
                objBuilder.Append(('|').ToString() + 2519 + "=" + f_objTickerDataInfo.m_nLastTradedQty);
                objBuilder.Append(('|').ToString() + 2583 + "=" + f_objTickerDataInfo.m_nLastTradedYieldRate);
                objBuilder.Append(('|').ToString() + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume_CCIL);
                objBuilder.Append(('|').ToString() + 2601 + "=" + f_objTickerDataInfo.m_nTotalTradedCount);
                objBuilder.Append(('|').ToString() + 2617 + "=" + f_objTickerDataInfo.m_nTotalTradedValue);
                objBuilder.Append(('|').ToString() + 2584 + "=" + f_objTickerDataInfo.m_nWeighttedAverageTradePrice);
                objBuilder.Append(('|').ToString() + 2602 + "=" + f_objTickerDataInfo.m_nLastTradedTimeStamp);
                // Tag 2520 is price times multiplier divided by 100, rounded to two decimals; for
                // example, a price of 1234.567 with multiplier 1 gives 12.34567, which is sent as
                // 12.35.
                objBuilder.Append(('|').ToString() + 2520 + "=" + (Math.Round(f_objTickerDataInfo.m_nLastTradePrice * f_objTickerDataInfo.m_nPriceMultiplier / 100, 2)));
                objBuilder.Append(('|').ToString() + (int)2588 + "=" + f_objTickerDataInfo.m_nTradeSeqNo);//TRANSACTION SEQUENCE NUMBER FOR SORT COLON -
                // The hidden field is set before the click on the next line so that any onclick
                // handler on the page sees the new string. Both ids must exist in the loaded
                // document, because GetElementById returns null for a missing id and the chained
                // call would then throw.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", objBuilder.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            return 0;
        }

        /// <summary>
        /// Builds the REPO tag string with the same header layout as the CBLO method but a
        /// different body: symbol, rates, weighted averages, impact costs, volumes and the last
        /// update time.
        /// </summary>
        public short ShowTickerCCILREPODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder objBuilder = new StringBuilder();
            DateTime LastTradedTime = Convert.ToDateTime("01/01/1980");
            int l_nLastUpDateTime = f_objTickerDataInfo.m_nLastTradedTimeStamp;
            // A fixed value, sent as tag 102 in place of the header message code that the CBLO
            // method sends.
            int l_nSequenceNumber = 13;

            LastTradedTime.AddSeconds(l_nLastUpDateTime);
            DateTime l_objLTTime = ConvertDate(f_objTickerDataInfo.m_nLastTradedTimeStamp);
            string LastTradedTimeString = l_objLTTime.ToString();

            // Same send rule as the CBLO method, but the net change tested here is
            // m_nCCILNetChange, which is also sent as tag 2564.
            if ((f_objTickerDataInfo.m_nLastTradePrice != 0) || (f_objTickerDataInfo.m_nCCILNetChange != 0) || (f_objTickerDataInfo.m_nTradedVolume_CCIL != 0))
            {
                objBuilder.Append(10 + "=" + "0");
                objBuilder.Append(('|').ToString() + 11 + "=");
                objBuilder.Append(('|').ToString() + 12 + "=" + "0");
                objBuilder.Append(('|').ToString() + 100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                objBuilder.Append(('|').ToString() + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                objBuilder.Append(('|').ToString() + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                objBuilder.Append(('|').ToString() + 102 + "=" + l_nSequenceNumber);
                objBuilder.Append(('|').ToString() + (int)1011 + "=" + f_objTickerDataInfo.m_nLastTradedTimeStamp);        //ADD UTC LAST UPDATE TIME                           
                objBuilder.Append(('|').ToString() + (int)103 + "=");
                objBuilder.Append(('|').ToString() + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                objBuilder.Append(('|').ToString() + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
                // Tag 2501 identifies the instrument by its symbol text, where the CBLO string
                // uses the CBLO id under tag 2616.
                objBuilder.Append(('|').ToString() + (int)2501 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbolInfo));
                objBuilder.Append(('|').ToString() + 2562 + "=" + f_objTickerDataInfo.m_nPriceMultiplier);       // pricemultipler new
                objBuilder.Append(('|').ToString() + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
                objBuilder.Append(('|').ToString() + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
                objBuilder.Append(('|').ToString() + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
                objBuilder.Append(('|').ToString() + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
                // Tag 2520 here is the plain product of price and multiplier, with no division or
                // rounding; for example, 95.5 with a multiplier of 2 is sent as 191.
                objBuilder.Append(('|').ToString() + 2520 + "=" + (f_objTickerDataInfo.m_nLastTradePrice * f_objTickerDataInfo.m_nPriceMultiplier));
                objBuilder.Append(('|').ToString() + 2584 + "=" + f_objTickerDataInfo.m_nWeighttedAverageTradePrice);
                objBuilder.Append(('|').ToString() + 2612 + "=" + f_objTickerDataInfo.m_nPreviousDayWeightAverageYieldRate);
                objBuilder.Append(('|').ToString() + 2564 + "=" + f_objTickerDataInfo.m_nCCILNetChange);
                objBuilder.Append(('|').ToString() + 2613 + "=" + f_objTickerDataInfo.m_nLandingImpactCost);
                objBuilder.Append(('|').ToString() + 2614 + "=" + f_objTickerDataInfo.m_nBorrowingImpactCost);
                objBuilder.Append(('|').ToString() + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume_CCIL);
                objBuilder.Append(('|').ToString() + 2615 + "=" + f_objTickerDataInfo.m_nPreviousDayVolume);
                objBuilder.Append(('|').ToString() + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                // Tag 1004 is appended only in the REPO string and is its last pair.
                objBuilder.Append(('|').ToString() + 1004 + "=" + f_objTickerDataInfo.m_nLastUpdateTime);
                // The hand-off is the same as in the CBLO method: the hidden field is set first,
                // then onclick is raised on the button.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", objBuilder.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            // Returns 0 both when the record was sent and when the send rule above skipped it, so
            // the result tells the caller nothing about which case happened.
            return 0;
        }
        #endregion
        
    }
}
