/*
 * Both methods turn a CCIL feed record (call money in one, NDS-OM in the other) into a
 * pipe-separated string of numeric-tag=value pairs and pass it to the page in m_WebBrowserTicker.
 * Each method writes the string into the value attribute of the hidden element m_HdnProfileString,
 * then raises onclick on m_BtnAppletInit, so the page picks up the value set just before. The
 * order matters: the click must come after the value is set. Records whose rate or price, net
 * change and traded volume are all zero are skipped, and both methods return 0 either way.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;


using TickerPlant_Common;
using TickerPlant_UI;

using TickerPlant_Global;
using TickerPlant_INTL_FOREX;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_DGCX;
using TickerPlant_MoneyMarket;
using TickerPlant_FIMMDA;
using TickerPlant_NSE;
using TickerPlant_FBIL;
using TickerPlant_CCIL;
using TickerPlant_BSE;

using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_LME;
using TickerPlant_DowJonesNews;
using TickerPlant_GlobalIndices;
using TickerPlant_ICEX;
using TickerPlant_SGX;
using TickerPlant_ICE;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MutualFund;
using TickerPlant_Insurance;
using TickerPlant_GeneralFeed;
using TickerPlant_NMCE;
using TickerPlant_TPContributors;
using TickerPlant_USE;
using TickerPlant_DCE;
using TickerPlant_CMOTSNews;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_Tullett;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_LIFFE;
using TickerPlant_AgriWatch;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_BFX;
using TickerPlant_ACE;

using TickerPlant_ECOIND;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using Tickerplant_SpreadSymbol;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the call-money profile string from fixed tags, message-header fields and rate and
        /// quantity fields, then pushes it to the browser page. It returns 0 whether or not
        /// anything was sent.
        /// </summary>
        private short ShowTickerCCILRBINDSCALLMONEYDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder sbProfileString = new StringBuilder();

            // If last trade rate, net change and traded volume are all zero, nothing is built or
            // sent, and the page keeps whatever value it last received. Net change only takes part
            // in this test and is never added to the string.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nNetChange != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                // Only this first pair has no leading "|", and every later Append starts with one,
                // so the result has no leading or trailing separator. Adding an int to a string
                // concatenates here, giving "10=0", not a sum. Tags 10 and 12 are fixed at 0 and
                // tag 11 is left empty.
                sbProfileString.Append(10 + "=0");
                sbProfileString.Append("|" + 11 + "=");
                sbProfileString.Append("|" + 12 + "=0");
                sbProfileString.Append("|" + 100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                sbProfileString.Append("|" + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                sbProfileString.Append("|" + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                sbProfileString.Append("|" + 102 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode);
                // The raw m_nMsgTimeStamp is sent here, while the NDS-OM method sends a value
                // converted through ConvertDate.
                sbProfileString.Append("|" + 1011 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                sbProfileString.Append("|" + 103 + "=");
                sbProfileString.Append("|" + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                sbProfileString.Append("|" + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
                sbProfileString.Append("|" + 2595 + "=" + f_objTickerDataInfo.m_nContractSeqNumber);
                // Byte-array fields are passed through CCommonFunctions.RemoveTrailingNullChar,
                // not appended directly, and the same pattern recurs for every m_bt field below.
                sbProfileString.Append("|" + 2596 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrumentIdentity));
                sbProfileString.Append("|" + 2605 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrumentIndicator));
                sbProfileString.Append("|" + 2582 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSettlementIndicator));
                sbProfileString.Append("|" + 2562 + "=" + f_objTickerDataInfo.m_nPriceMultiplier);
                sbProfileString.Append("|" + 2597 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSettlementDate));
                sbProfileString.Append("|" + 2598 + "=" + f_objTickerDataInfo.m_nMaturityDate);
                sbProfileString.Append("|" + 2606 + "=");
                sbProfileString.Append("|" + 2611 + "=" + f_objTickerDataInfo.m_nRateSerialNumber);
                // Tags 2607 to 2610 are always sent as the fixed text 0.0 and never come from the
                // record, as are 2601 and 2529 further down.
                sbProfileString.Append("|" + 2607 + " =0.0");
                sbProfileString.Append("|" + 2608 + "=0.0");
                sbProfileString.Append("|" + 2609 + "=0.0");
                sbProfileString.Append("|" + 2610 + "=0.0");
                sbProfileString.Append("|" + 2599 + "=" + f_objTickerDataInfo.m_nTotalLendQty);
                sbProfileString.Append("|" + 2600 + "=" + f_objTickerDataInfo.m_nTotalBorrowQty);
                // Tag 2520 is the last trade rate times the price multiplier, with no division or
                // rounding, unlike the NDS-OM method. For example, a rate of 650 with a multiplier
                // of 1 is sent as 650.
                sbProfileString.Append("|" + 2520 + "=" + (f_objTickerDataInfo.m_nLastTradeRate * f_objTickerDataInfo.m_nPriceMultiplier));
                sbProfileString.Append("|" + 2519 + "=" + f_objTickerDataInfo.m_nLastTradedQty);
                sbProfileString.Append("|" + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume);
                sbProfileString.Append("|" + 2601 + " =0.0");
                sbProfileString.Append("|" + 2529 + "=0.0");
                sbProfileString.Append("|" + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
                sbProfileString.Append("|" + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
                sbProfileString.Append("|" + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
                sbProfileString.Append("|" + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
                sbProfileString.Append("|" + 2602 + "=" + f_objTickerDataInfo.m_nLastTradedTime);
                sbProfileString.Append("|" + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                sbProfileString.Append("|" + 2603 + "=" + f_objTickerDataInfo.m_nDealSeqNumber);
                sbProfileString.Append("|" + 2604 + "=");

                // Document is null until a page has loaded, and GetElementById returns null when
                // no element has that id. Either case throws a NullReferenceException at this
                // line, so the page must already hold both elements.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", sbProfileString.ToString());
                // Raising onclick on the button makes the page read the hidden value that was set
                // on the line above.
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            // The return value is always 0, so callers cannot tell from it whether anything was
            // sent.
            return 0;
        }

        /// <summary>
        /// Builds the NDS-OM profile string, with best bid and offer, totals, OHLC, last-trade and
        /// yield fields, and sends it to the browser page in the same way as the call-money method.
        /// </summary>
        public short ShowTickerCCILRBINDSOMDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder sbProfileString = new StringBuilder();
            // ConvertDate runs before the zero check, so it is evaluated even for records that are
            // then skipped. Its result is sent as tag 1011.
            string strMsgTime = ConvertDate(f_objTickerDataInfo.m_nLastTradedTimeStamp).ToString();

            // This check uses m_nLastTradePrice and m_nTradedVolume_CCIL, not the rate and volume
            // fields used by the call-money method. A record is sent if any one of the three
            // values is nonzero.
            if (f_objTickerDataInfo.m_nLastTradePrice != 0 || f_objTickerDataInfo.m_nNetChange != 0 || f_objTickerDataInfo.m_nTradedVolume_CCIL != 0)
            {
                // Unlike the call-money string, this one has no 10, 11 and 12 tags and starts
                // directly with tag 100.
                sbProfileString.Append(100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                sbProfileString.Append("|" + 101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                sbProfileString.Append("|" + 105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                sbProfileString.Append("|" + 102 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode);
                sbProfileString.Append("|" + 1011 + "=" + strMsgTime);
                sbProfileString.Append("|" + 103 + "=");
                sbProfileString.Append("|" + 104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                sbProfileString.Append("|" + 700 + "=" + f_objTickerDataInfo.m_nFTCode);
                sbProfileString.Append("|" + 704 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btISIN));
                sbProfileString.Append("|" + 2501 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbolInfo));
                sbProfileString.Append("|" + 2552 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrument));
                sbProfileString.Append("|" + 2582 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSettlementIndicator));
                sbProfileString.Append("|" + 2562 + "=" + f_objTickerDataInfo.m_nPriceMultiplier);
                sbProfileString.Append("|" + 2589 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btBuySellIndicator));
                sbProfileString.Append("|" + 2590 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btMBPType));
                sbProfileString.Append("|" + 2591 + "=" + f_objTickerDataInfo.m_nPriceQNo);
                sbProfileString.Append("|" + 2578 + "=" + f_objTickerDataInfo.m_nTotalBuyCount);
                // Only the first entry of m_objBestBuySell is read, for tags 2508 to 2511, so the
                // array must have at least one element, or an IndexOutOfRangeException is thrown.
                sbProfileString.Append("|" + 2508 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                sbProfileString.Append("|" + 2579 + "=" + f_objTickerDataInfo.m_nTotalBuyYieldRate);
                sbProfileString.Append("|" + 2509 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                sbProfileString.Append("|" + 2580 + "=" + f_objTickerDataInfo.m_nTotalSellCount);
                sbProfileString.Append("|" + 2510 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                sbProfileString.Append("|" + 2581 + "=" + f_objTickerDataInfo.m_nTotalSellYieldRate);
                sbProfileString.Append("|" + 2511 + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                sbProfileString.Append("|" + 2521 + "=" + f_objTickerDataInfo.m_nTotalBuyQty);
                sbProfileString.Append("|" + 2522 + "=" + f_objTickerDataInfo.m_nTotalSellQty);
                sbProfileString.Append("|" + 2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
                sbProfileString.Append("|" + 2513 + "=" + f_objTickerDataInfo.m_nHighRate);
                sbProfileString.Append("|" + 2514 + "=" + f_objTickerDataInfo.m_nLowRate);
                sbProfileString.Append("|" + 2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
                // Dividing by 100d makes the arithmetic double, so no integer truncation happens
                // before rounding to two places. For example, a price of 9850 with a multiplier of
                // 1 gives 9850 / 100 = 98.5. Math.Round without a mode rounds midpoints to the
                // even digit.
                sbProfileString.Append("|" + 2520 + "=" + Math.Round(f_objTickerDataInfo.m_nLastTradePrice * f_objTickerDataInfo.m_nPriceMultiplier / 100d, 2));
                sbProfileString.Append("|" + 2583 + "=" + f_objTickerDataInfo.m_nLastTradedYieldRate);
                sbProfileString.Append("|" + 2519 + "=" + f_objTickerDataInfo.m_nLastTradedQty);
                sbProfileString.Append("|" + 2517 + "=" + f_objTickerDataInfo.m_nTradedVolume_CCIL);
                sbProfileString.Append("|" + 2516 + "=" + f_objTickerDataInfo.m_nNoOfTrades);
                sbProfileString.Append("|" + 2518 + "=" + f_objTickerDataInfo.m_nTradedValue);
                sbProfileString.Append("|" + 2529 + "=" + f_objTickerDataInfo.m_nWeightedAverage);
                sbProfileString.Append("|" + 2584 + "=" + f_objTickerDataInfo.m_nWeightedAvgYieldRate);
                sbProfileString.Append("|" + 1004 + "=" + f_objTickerDataInfo.m_nLastTradedTime);
                // Tags 2592 and 2593 repeat the buy and sell counts already sent as 2578 and 2580,
                // so the same value appears under two tags.
                sbProfileString.Append("|" + 2592 + "=" + f_objTickerDataInfo.m_nTotalBuyCount);
                sbProfileString.Append("|" + 2593 + "=" + f_objTickerDataInfo.m_nTotalSellCount);
                sbProfileString.Append("|" + 2540 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btMarketTypes_CCIL));
                sbProfileString.Append("|" + 2585 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btBookIndicator));
                sbProfileString.Append("|" + 2586 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btMarketWatchType));
                sbProfileString.Append("|" + 2587 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrumentIssueFlag));
                sbProfileString.Append("|" + 2588 + "=" + f_objTickerDataInfo.m_nTradeSeqNo);
                // The previous close rate uses tag 2565 here and in the call-money string, and tag
                // 2594 carries the matching yield.
                sbProfileString.Append("|" + 2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                sbProfileString.Append("|" + 2594 + "=" + f_objTickerDataInfo.m_nPreviousCloseYieldRate);
                sbProfileString.Append("|" + 2575 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbolType));

                // The handoff is the same as in the call-money method: set the hidden value first,
                // then raise the click, with the same null and missing-element preconditions.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", sbProfileString.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            // The method returns 0 on both paths, like the call-money method.
            return 0;
        }
    }
}
