/*
 * Converts one market-watch record into display strings for a token's named variables, fills the
 * profile combo box from the XML files in the portfolio folder, and locates, selects and tags list
 * entries by key. It also handles the column-profile, size-to-fit, title-bar and grid menu items,
 * and tears the window down. Records are looked up by key in m_objMarketPictureHash, and
 * m_ListViewControl holds an item named with that same key. The blank first entry that
 * AddInMktWatchComboBox puts at index 0 of m_ComboBoxProfiles is what the key-lookup methods
 * select afterwards. DeInitializeMarketWatch reads the part of each item tag before ':', the same
 * format the contract-type overload of IsKeyExistsInMarketWatch writes.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using System.Xml;
using System.IO;

namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Writes a display string into every variable of the token, chosen by the variable's
        /// VarName. Raw prices are scaled by one factor, strike prices by another, and counts are
        /// cast to double before formatting. Any name that no case matches is set to the empty
        /// string, so stale text from an earlier update is overwritten.
        /// </summary>
        public void SetVariableValues(CMarketWatchDataInfo f_objMarketWatchDataInfo, ref Token f_objToken)
        {
            // Despite its name, this factor is multiplied, not divided. The default of 0.01 turns
            // a raw 10550 into 105.5. A non-zero m_nPriceMultiplier from the record replaces it.
            double lDivideByNumber = 0.01;
            if (f_objMarketWatchDataInfo.m_nPriceMultiplier != 0)
            {
                lDivideByNumber = f_objMarketWatchDataInfo.m_nPriceMultiplier;
            }
            // The strike price has its own factor, which defaults to 1 (the value is shown
            // unscaled) unless the record carries a non-zero m_nStrikePriceMultiplier.
            double lDivideByNumberFOrStrikePrice = 1;
            if (f_objMarketWatchDataInfo.m_nStrikePriceMultiplier != 0)
            {
                lDivideByNumberFOrStrikePrice = f_objMarketWatchDataInfo.m_nStrikePriceMultiplier;
            }

            // The loop enumerates lToken but writes through f_objToken.Variables at the same
            // position. lIndex must therefore advance exactly once per variable, including those
            // that hit the default case.
            Token lToken = f_objToken;
            int lIndex = 0;
            string lsValue;
            foreach (FennoRel.Variable lVariable in lToken.Variables)
            {
                // Reset for each variable so that a case that breaks early, such as NetChg with no
                // previous close, leaves an empty value instead of the previous column's text.
                lsValue = "";
                switch (lVariable.VarName)
                {
                    case "LTP":
                        lsValue = (f_objMarketWatchDataInfo.m_nCloseRate * lDivideByNumber).ToString();
                        break;
                    case "High":
                        lsValue = (f_objMarketWatchDataInfo.m_nHighRate * lDivideByNumber).ToString();
                        break;
                    case "Close":
                        lsValue = (f_objMarketWatchDataInfo.m_nPreviousCloseRate * lDivideByNumber).ToString();
                        break;
                    case "Bid Qty":
                        // For segment ids 5 and 8 the bid/ask columns read the first entry of
                        // m_objInfofeedCOMEXNYMEXBestBidAsk. All other segments read the first
                        // entry of m_objBestBuySell. The same split repeats for Bid, Ask Qty and
                        // Ask.
                        if (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 5 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 8)
                        {
                            // The inner break leaves the switch, so the m_objBestBuySell line
                            // below runs only for segments other than 5 and 8.
                            lsValue = ((double)f_objMarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidVolume).ToString();
                            break;
                        }
                        lsValue = ((double)f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nBuyQty).ToString();
                        break;
                    case "Bid":
                        if (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 5 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 8)
                        {
                            lsValue = (f_objMarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidRate * lDivideByNumber).ToString();
                            break;
                        }
                        lsValue = (f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nBuyRate * lDivideByNumber).ToString();
                        break;
                    case "Ask Qty":
                        if (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 5 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 8)
                        {
                            lsValue = ((double)f_objMarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].AskVolume).ToString();
                            break;
                        }
                        lsValue = ((double)f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nSellQty).ToString();
                        break;
                    case "Ask":
                        if (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 5 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 8)
                        {
                            lsValue = (f_objMarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].AskRate * lDivideByNumber).ToString();
                            break;
                        }
                        lsValue = (f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nSellRate * lDivideByNumber).ToString();
                        break;
                    case "Low":
                        lsValue = (f_objMarketWatchDataInfo.m_nLowRate * lDivideByNumber).ToString();
                        break;
                    case "Open":
                        lsValue = (f_objMarketWatchDataInfo.m_nOpenRate * lDivideByNumber).ToString();
                        break;
                    case "Stk Price":
                        // The strike price uses the strike factor, not the price factor. With the
                        // default factor of 1, a strike of 1800 displays as 1800.
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nStrikePrice * (lDivideByNumberFOrStrikePrice)).ToString();
                        break;
                    case "NetChg":
                        double lNetChange = 0;
                        // With no previous close the net change is left empty rather than computed
                        // against zero.
                        if (f_objMarketWatchDataInfo.m_nPreviousCloseRate == 0)
                        {
                            break;
                        }
                        // For the segment ids listed here the record already carries a net change.
                        // It is shown as is with four decimals, and the close-rate arithmetic
                        // below is skipped.
                        if (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 34 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 35 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 24 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 26 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 67 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 47 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 49 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 50 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 10 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 54 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 52 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 28 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 55 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 56 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 36 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 38 ||
                            f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 57)
                        {
                            lNetChange = f_objMarketWatchDataInfo.m_nNetChange;
                            lsValue = lNetChange.ToString("0.0000");
                            break;
                        }
                        // For other segments, a zero close rate gives 0.00 rather than a large
                        // negative change against the previous close.
                        if (f_objMarketWatchDataInfo.m_nCloseRate == 0)
                        {
                            lNetChange = (0);
                        }
                        else
                        {
                            // This uses a fixed divisor of 100, independent of lDivideByNumber.
                            // For example, a close of 10550 and a previous close of 10000 give 550
                            // / 100 = 5.50.
                            lNetChange = ((f_objMarketWatchDataInfo.m_nCloseRate - f_objMarketWatchDataInfo.m_nPreviousCloseRate) / 100d);
                        }
                        lsValue = lNetChange.ToString("0.00");
                        break;
                    case "NetChgOI":
                        double lOINetChange = 0;
                        // The open-interest change is computed only when both the current and
                        // previous values are non-zero. Otherwise it shows 0.00. Example: 1500 and
                        // 1200 give 300.00.
                        if (f_objMarketWatchDataInfo.m_nOpenInterest != 0 &&
                            f_objMarketWatchDataInfo.m_nPreviousOpenInterest != 0)
                        {
                            lOINetChange = (double)f_objMarketWatchDataInfo.m_nOpenInterest - (double)f_objMarketWatchDataInfo.m_nPreviousOpenInterest;
                        }
                        lsValue = lOINetChange.ToString("0.00");
                        break;
                    case "Volume":
                        // Quantity-like fields are cast to double and formatted without the price
                        // factor.
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nTradedVolume).ToString();
                        break;
                    case "52WkLow":
                        lsValue = (f_objMarketWatchDataInfo.Week52LowPrice * lDivideByNumber).ToString();
                        break;
                    case "52WkHigh":
                        lsValue = (f_objMarketWatchDataInfo.Week52HighPrice * lDivideByNumber).ToString();
                        break;
                    case "Yield Bid":
                        lsValue = (f_objMarketWatchDataInfo.m_nBidYield * lDivideByNumber).ToString();
                        break;
                    case "Yield Ask":
                        lsValue = (f_objMarketWatchDataInfo.m_nAskYield * lDivideByNumber).ToString();
                        break;
                    case "LTY":
                        lsValue = (f_objMarketWatchDataInfo.m_nLastTradeYieldRate * lDivideByNumber).ToString();
                        break;
                    case "Prev High":
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nPrevHigh * lDivideByNumber).ToString();
                        break;
                    case "Prev Low":
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nPrevLow * lDivideByNumber).ToString();
                        break;
                    case "Prev Open":
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nPrevOpen * lDivideByNumber).ToString();
                        break;
                    case "Prev Vol":
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nPrevVolume).ToString();
                        break;
                    case "Settlement Price":
                        lsValue = (f_objMarketWatchDataInfo.m_nSettlementPrice * lDivideByNumber).ToString();
                        break;
                    case "Prev Settlement Price":
                         lsValue = (f_objMarketWatchDataInfo.m_nPrevSettlementPrice * lDivideByNumber).ToString();    
                         break;
                    case "ATP":
                        lsValue = (f_objMarketWatchDataInfo.m_nAverageTradedPrice * lDivideByNumber).ToString();
                        break;
                    case "OI":
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nOpenInterest).ToString();
                        break;
                    case "LTQ":
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nLastTradedQty).ToString();
                        break;
                    case "Book Val":
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nBookValue).ToString();
                        break;
                    case "EPS TTM":
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nEPSTTM).ToString();
                        break;
                    case "Market Lot":
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nMarketLot).ToString();
                        break;
                    case "WAP":
                        lsValue = (f_objMarketWatchDataInfo.m_nWAP * lDivideByNumber).ToString();
                        break;
                    case "WAY":
                        lsValue = (f_objMarketWatchDataInfo.m_nWAY * lDivideByNumber).ToString();
                        break;
                    case "Forecast":
                        lsValue = (f_objMarketWatchDataInfo.m_nEventForecast * lDivideByNumber).ToString();
                        break;
                    case "Spd Over GS":
                        lsValue = (f_objMarketWatchDataInfo.m_nSpreadOverGsec * lDivideByNumber).ToString();
                        break;
                    case "GS Base Yield":
                        lsValue = (f_objMarketWatchDataInfo.m_nGSecBaseYield * lDivideByNumber).ToString();
                        break;
                    case "No of Shares":
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nNoOfShares).ToString();
                        break;
                    case "Life Time High":
                        lsValue = (f_objMarketWatchDataInfo.LifeTimeHighPrice * lDivideByNumber).ToString();
                        break;
                    case "Life Time Low":
                        lsValue = (f_objMarketWatchDataInfo.LifeTimeLowPrice * lDivideByNumber).ToString();
                        break;
                    case "Hist LTP":
                        lsValue = (f_objMarketWatchDataInfo.m_nHistoricalLTP * lDivideByNumber).ToString();
                        break;
                    case "Hist OI":
                        // From here on, many fields are formatted exactly as stored, with no price
                        // factor applied.
                        lsValue = f_objMarketWatchDataInfo.m_nHistoricalOI.ToString();
                        break;
                    case "Prev Deliverable Qty":
                        lsValue = f_objMarketWatchDataInfo.m_nPrevDeliverableQuantity.ToString();
                        break;
                    case "Div DeclaredDate":
                        lsValue = f_objMarketWatchDataInfo.m_nDivDeclaredDate.ToString();
                        break;
                    case "Div Ex.Date":
                        lsValue = f_objMarketWatchDataInfo.m_nDivExDate.ToString();
                        break;
                    case "Div RecordDate":
                        lsValue = f_objMarketWatchDataInfo.m_nDivRecordDate.ToString();
                        break;
                    case "Annual DPS":
                        // Dividend-per-share values are stored scaled by 10000. A raw 25000
                        // becomes 2.50 with two fixed decimals.
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nLastFYDPS / 10000).ToString("0.00");
                        break;
                    case "Last DPS":
                        lsValue = ((double)f_objMarketWatchDataInfo.m_nLastDPS / 10000).ToString("0.00");
                        break;
                    case "Next CorpDate":
                        lsValue = f_objMarketWatchDataInfo.m_nNextCorpDate.ToString();
                        break;
                    case "N.Profit In Crs(Jan-Mar)":
                        lsValue = f_objMarketWatchDataInfo.m_nNetProfitQ1.ToString();
                        break;
                    case "N.Profit In Crs(Apr-Jun)":
                        lsValue = f_objMarketWatchDataInfo.m_nNetProfitQ2.ToString();
                        break;
                    case "N.Profit In Crs(Jul-Sep)":
                        lsValue = f_objMarketWatchDataInfo.m_nNetProfitQ3.ToString();
                        break;
                    case "N.Profit In Crs(Oct-Dec)":
                        lsValue = f_objMarketWatchDataInfo.m_nNetProfitQ4.ToString();
                        break;
                    case "GPM %(Jan-Mar)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerGPMQ1.ToString();
                        break;
                    case "GPM %(Apr-Jun)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerGPMQ2.ToString();
                        break;
                    case "GPM %(Jul-Sep)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerGPMQ3.ToString();
                        break;
                    case "GPM %(Oct-Dec)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerGPMQ4.ToString();
                        break;
                    case "NPM %(Jan-Mar)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerNPMQ1.ToString();
                        break;
                    case "NPM %(Apr-Jun)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerNPMQ2.ToString();
                        break;
                    case "NPM %(Jul-Sep)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerNPMQ3.ToString();
                        break;
                    case "NPM %(Oct-Dec)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerNPMQ4.ToString();
                        break;
                    case "N.Sales In Crs(Jan-Mar)":
                        lsValue = f_objMarketWatchDataInfo.m_nNetSalesQ1.ToString();
                        break;
                    case "N.Sales In Crs(Apr-Jun)":
                        lsValue = f_objMarketWatchDataInfo.m_nNetSalesQ2.ToString();
                        break;
                    case "N.Sales In Crs(Jul-Sep)":
                        lsValue = f_objMarketWatchDataInfo.m_nNetSalesQ3.ToString();
                        break;
                    case "N.Sales In Crs(Oct-Dec)":
                        lsValue = f_objMarketWatchDataInfo.m_nNetSalesQ4.ToString();
                        break;
                    case "EPS(Jan-Mar)":
                        lsValue = f_objMarketWatchDataInfo.m_nEPSQ1.ToString();
                        break;
                    case "EPS(Apr-Jun)":
                        lsValue = f_objMarketWatchDataInfo.m_nEPSQ2.ToString();
                        break;
                    case "EPS(Jul-Sep)":
                        lsValue = f_objMarketWatchDataInfo.m_nEPSQ3.ToString();
                        break;
                    case "EPS(Oct-Dec)":
                        lsValue = f_objMarketWatchDataInfo.m_nEPSQ4.ToString();
                        break;
                    case "SHP %(Promoter)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerSHPPromoter.ToString();
                        break;
                    case "SHP %(Institutions)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerSHPInstitutions.ToString();
                        break;
                    case "SHP %(MF)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerSHPMF.ToString();
                        break;
                    case "SHP %(Insurance)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerSHPInsurance.ToString();
                        break;
                    case "SHP %(GOI)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerSHPGOI.ToString();
                        break;
                    case "SHP %(FII)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerSHPFII.ToString();
                        break;
                    case "SHP %(Individual)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerSHPIndividual.ToString();
                        break;
                    case "SHP %(Corporates)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerSHPCorporates.ToString();
                        break;
                    case "SHP %(NRI/OCB)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerSHPNRIOCB.ToString();
                        break;
                    case "SHP %(FDI)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerSHPFDI.ToString();
                        break;
                    case "SHP %(Custodians)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerSHPCustodians.ToString();
                        break;
                    case "SHP %(Other)":
                        lsValue = f_objMarketWatchDataInfo.m_nPerSHPOther.ToString();
                        break;
                    case "Div Pay Date":
                        lsValue = f_objMarketWatchDataInfo.m_nDivPayDate.ToString();
                        break;
                    case "TBQ":
                        lsValue = f_objMarketWatchDataInfo.m_nTotalBuyQty.ToString();
                        break;
                    case "TAQ":
                        lsValue = f_objMarketWatchDataInfo.m_nTotalSellQty.ToString();
                        break;
                    case "Prev.Mth.Close":
                        lsValue = f_objMarketWatchDataInfo.m_nMonthClosePrice.ToString();
                        break;
                    case "Mth.Open":
                        lsValue = f_objMarketWatchDataInfo.m_nMonthOpenPrice.ToString();
                        break;
                    case "Mth.High":
                        lsValue = f_objMarketWatchDataInfo.m_nMonthHighPrice.ToString();
                        break;
                    case "Mth.Low":
                        lsValue = f_objMarketWatchDataInfo.m_nMonthLowPrice.ToString();
                        break;
                    case "WkOpen":
                        lsValue = f_objMarketWatchDataInfo.m_nCalnWkOpenPrice.ToString();
                        break;
                    case "Prev.WkClose":
                        lsValue = f_objMarketWatchDataInfo.m_nCalnWkClosePrice.ToString();
                        break;
                    case "WkHigh":
                        lsValue = f_objMarketWatchDataInfo.m_nCalnWkHighPrice.ToString();
                        break;
                    case "WkLow":
                        lsValue = f_objMarketWatchDataInfo.m_nCalnWkLowPrice.ToString();
                        break;
                    case "P/C Ratio":
                        lsValue = f_objMarketWatchDataInfo.m_nPCRatioExp.ToString();
                        break;
                    case "P/C Ratio(Cum.)":
                        lsValue = f_objMarketWatchDataInfo.m_nPCRatioCum.ToString();
                        break;
                    case "Dated Column1":
                        lsValue = f_objMarketWatchDataInfo.m_nDatedColumn1.ToString();
                        break;
                    case "Dated Column2":
                        lsValue = f_objMarketWatchDataInfo.m_nDatedColumn2.ToString();
                        break;
                    case "Dated Column3":
                        lsValue = f_objMarketWatchDataInfo.m_nDatedColumn3.ToString();
                        break;
                    case "Dated Column4":
                        lsValue = f_objMarketWatchDataInfo.m_nDatedColumn4.ToString();
                        break;
                    case "Dated Column5":
                        lsValue = f_objMarketWatchDataInfo.m_nDatedColumn5.ToString();
                        break;
                    // The moving-average columns display the stored m_nSumOf*Days fields directly,
                    // with no division or scaling in this method.
                    case "20DMA":
                        lsValue = f_objMarketWatchDataInfo.m_nSumOf19Days.ToString();
                        break;
                    case "50DMA":
                        lsValue = f_objMarketWatchDataInfo.m_nSumOf49Days.ToString();
                        break;
                    case "100DMA":
                        lsValue = f_objMarketWatchDataInfo.m_nSumOf99Days.ToString();
                        break;
                    case "200DMA":
                        lsValue = f_objMarketWatchDataInfo.m_nSumOf199Days.ToString();
                        break;
                    case "Var%":
                        lsValue = f_objMarketWatchDataInfo.m_nVarRates.ToString();
                        break;
					// Both column labels map to the same face-value field.
					case "Face Val":
					case "Face Val(Rs.)":
                        lsValue = f_objMarketWatchDataInfo.m_nFacevalue.ToString();
                        break;
                    case "Prev ATP":
                        lsValue = (f_objMarketWatchDataInfo.m_nPrevATP * lDivideByNumber).ToString();
                        break;
					// Both labels show the stored previous value divided by 100, so a raw 12345
					// displays as 123.45.
					case "Prev Value":
					case "Prev Value(Mln)":
						lsValue = (Convert.ToDouble(f_objMarketWatchDataInfo.m_nPrevValue) / 100).ToString();
						break;
                    case "RSI 14":
                        lsValue = (f_objMarketWatchDataInfo.m_nRSI14).ToString();
                        break;
                    case "Prev.WkHigh":
                        lsValue = (f_objMarketWatchDataInfo.m_nPrevWeekHighPrice).ToString();
                        break;
                    case "Prev.WkLow":
                        lsValue = (f_objMarketWatchDataInfo.m_nPrevWeekLowPrice).ToString();
                        break;
                    case "Prev.MthHigh":
                        lsValue = (f_objMarketWatchDataInfo.m_nPrevMonthHighPrice).ToString();
                        break;
                    case "Prev.MthLow":
                        lsValue = (f_objMarketWatchDataInfo.m_nPrevMonthLowPrice).ToString();
                        break;
                    case "5 Days Volume Average":
                        lsValue = f_objMarketWatchDataInfo.m_nAverageVolumeDays4.ToString();
                        break;
                    default:
                        break;
                }
                // Writes back by position, so the order of f_objToken.Variables must match the
                // order in which lToken was enumerated.
                f_objToken.Variables[lIndex].VariableValue = lsValue;
                lIndex = lIndex + 1;
            }
        }

        /// <summary>
        /// Rebuilds the profile combo box from the files in the portfolio folder. A file is listed
        /// only if its contents parse as XML, and a file that fails to parse is deleted. Afterwards
        /// the combo shows the current PortfolioName, or the blank entry if there is none.
        /// </summary>
        public void AddInMktWatchComboBox()
        {
            int lnCount = 0;
            string[] lCompNameSplit = null;
            string lSymbol = "";
            string[] lSplit;
            bool lbIsValid = false;

            XmlDocument xDoc = new XmlDocument();

            // The blank entry added at index 0 is the "no profile" choice that
            // IsKeyExistsInMarketWatch and the fallback below select.
            m_ComboBoxProfiles.Items.Clear();
            m_ComboBoxProfiles.Items.Add("");

            // If the folder does not exist, the combo is left holding only the blank entry.
            if (!Directory.Exists(m_strPortFolioFolderPath))
                return;

            // The folder path is split into its parent directory and a search pattern of "<folder
            // name>\*", which lists the files directly inside that folder.
            foreach (string lFilePath in Directory.GetFiles(Path.GetDirectoryName(m_strPortFolioFolderPath), Path.GetFileName(m_strPortFolioFolderPath) + "\\*"))
            {
                lSplit = null;
                string lname = "";
                // The profile name is the file name up to its first dot. For example,
                // "...\Portfolio\Tech.xml" yields "Tech", and "a.b.xml" yields "a".
                lCompNameSplit = lFilePath.Split(new char[] { '\\' });
                lSymbol = lCompNameSplit[lCompNameSplit.Length - 1];
                lSplit = lSymbol.Split(new char[] { '.' });
                lname = lSplit[0];
                try
                {
                    // A single XmlDocument is reused for every file. It serves only to check that
                    // each file parses, and the parsed content is not kept.
                    xDoc.LoadXml(File.ReadAllText(lFilePath));
                    lbIsValid = true;

                }
                catch (Exception exp)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "AddInMktWatchComboBox()", exp.Message, LogLevel.ERROR);
                    // A file that cannot be read or parsed is logged and deleted, so it will not
                    // be offered again on the next rebuild.
                    File.Delete(lFilePath);
                    // Set in both branches on every pass, so one file's result does not carry over
                    // to the next.
                    lbIsValid = false;
                }

                if (lbIsValid == true)
                {
                    m_ComboBoxProfiles.Items.Add(lname);
                    lnCount++;
                }
            }

            // Setting Text selects the matching profile by name. Otherwise the blank entry at
            // index 0 is selected.
            if (PortfolioName != "")
            {
                m_ComboBoxProfiles.Text = PortfolioName;
            }
            else
                m_ComboBoxProfiles.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns enumNotOK if the key has no record in m_objMarketPictureHash. Otherwise it
        /// selects, focuses and scrolls to the list item with the same name, resets the profile
        /// combo to its blank entry, and returns enumOK.
        /// </summary>
        public short IsKeyExistsInMarketWatch(string f_strKeyInfo)
        {
            if (false == m_objMarketPictureHash.ContainsKey(f_strKeyInfo))
            {
                return (short)Constants.enumNotOK;
            }

            CMarketWatchDataInfo lobjMarketMsgBroadcast = (CMarketWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo];
            string Key = CCommonFunctions.RemoveTrailingNullChar(lobjMarketMsgBroadcast.m_btSymbolInfo);
            // Relies on m_ListViewControl containing an item whose Name equals the key whenever
            // the hash does.
            m_ListViewControl.Items[f_strKeyInfo].Selected = true;
            m_ListViewControl.Items[f_strKeyInfo].Focused = true;
            m_ListViewControl.Items[f_strKeyInfo].EnsureVisible();

            // Index 0 is the blank entry that AddInMktWatchComboBox always adds first. The count
            // check skips the reset while the combo is still empty.
            if (m_ComboBoxProfiles.Items.Count > 0)
            {
                m_ComboBoxProfiles.SelectedIndex = 0;
            }

            return (short)Constants.enumOK;
        }
        /// <summary>
        /// Same lookup and selection as the single-argument overload, except that a positive
        /// contract type is appended to the item's tag as ":&lt;type&gt;" if the tag has no ':'
        /// yet. This overload does not set focus.
        /// </summary>
        public short IsKeyExistsInMarketWatch(string f_strKeyInfo, int f_nContractType)
        {
            if (false == m_objMarketPictureHash.ContainsKey(f_strKeyInfo))
            {
                return (short)Constants.enumNotOK;
            }

            CMarketWatchDataInfo lobjMarketMsgBroadcast = (CMarketWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo];
            string Key = CCommonFunctions.RemoveTrailingNullChar(lobjMarketMsgBroadcast.m_btSymbolInfo);

            if (f_nContractType > 0)
            {
                //if tag itself does not contain ":" we need to add it along this key before performing selection checking, else leave it as it is
                if (!m_ListViewControl.Items[f_strKeyInfo].Tag.ToString().Contains(':'.ToString()))
                {
                    // For example, a tag of "1" with contract type 3 becomes "1:3".
                    // DeInitializeMarketWatch later reads only the part before ':', so the suffix
                    // does not change how the item is classified there.
                    m_ListViewControl.Items[f_strKeyInfo].Tag = m_ListViewControl.Items[f_strKeyInfo].Tag + ':'.ToString() + f_nContractType.ToString();
                    // Changing the tag marks the portfolio as modified.
                    m_bPortfolioChanged = true;
                }

            }


            m_ListViewControl.Items[f_strKeyInfo].Selected = true;
            m_ListViewControl.Items[f_strKeyInfo].EnsureVisible();
            // Resets the profile combo to its blank entry without the count check used by the
            // other overload.
            m_ComboBoxProfiles.SelectedIndex = 0;
            return (short)Constants.enumOK;
        }

        /// <summary>
        /// Hands column-profile handling to the subscribed delegate, passing this form and a null
        /// second argument. It then turns off size-to-fit and restores scrolling, whether or not a
        /// delegate was attached.
        /// </summary>
        private void m_ToolStripMenuItemColumnProfile_Click(object sender, EventArgs e)
        {
            //Column Profile
            if (m_delColumnProfileProcess != null)
            {
                m_delColumnProfileProcess(this, null, e);
            }
            m_bAutoFitChanged = false;
            m_ToolStripMenuItemSizeTofit.Checked = false;
            this.m_ListViewControl.Scrollable = true;
        }

        /// <summary>
        /// Saves the column layout only when settings have changed, and stops after logging if
        /// SaveColumnProfile returns -1.
        /// </summary>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_objMarketWatchAttribute.ColumnSettingsChanged)
                {
                    int lnRetVal = SaveColumnProfile();
                    if (-1 == lnRetVal)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_ToolStripMenuItemSaveColumnProfile_Click()", "SaveColumnProfile() Failed.", LogLevel.ERROR);
                        return;
                    }
                }

                // The changed flag is cleared only after the profile-details form reports a
                // successful save. If that form is absent or has not saved, the flag stays set and
                // the next click tries again.
                if (m_objFrmProfileDetails != null && m_objFrmProfileDetails.m_bProfileSaved == true)
                    m_objMarketWatchAttribute.ColumnSettingsChanged = false;
            }
            catch (System.Exception)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_MenuItemBulkDealExchangeRepoted_Click()", "", LogLevel.ERROR);
            }
        }
        /// <summary>
        /// Sizes each column to the width of its header text.
        /// </summary>
        private void m_ToolStripMenuItemSizeTofit_Click(object sender, EventArgs e)
        {
            m_ListViewControl.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Toggles the window frame. When the frame is hidden, the list view gets a 3D border of
        /// its own, and the border is removed again when the frame returns.
        /// </summary>
        private void m_ToolStripMenuItemTitleBar_Click(object sender, EventArgs e)
        {
            if (FormBorderStyle == FormBorderStyle.Sizable)
            {
                FormBorderStyle = FormBorderStyle.None;
                m_ListViewControl.BorderStyle = BorderStyle.Fixed3D;
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                m_ListViewControl.BorderStyle = BorderStyle.None;
            }
        }

        /// <summary>
        /// m_bGridAllowed is the opposite of the current grid state. When it is true, this click
        /// shows grid lines and clears the flag. When it is false, the click hides them and sets
        /// the flag.
        /// </summary>
        private void m_ToolStripMenuItemGrid_Click(object sender, EventArgs e)
        {
            if (m_stLocalMarketWatchProperties.m_bGridAllowed == true)
            {
                m_ListViewControl.GridLines = true;
                m_stLocalMarketWatchProperties.m_bGridAllowed = false;
            }
            else
            {
                m_ListViewControl.GridLines = false;
                m_stLocalMarketWatchProperties.m_bGridAllowed = true;
            }
        }

        /// <summary>
        /// Empties the window: it clears the title and tag, disposes the news buttons, and clears
        /// the news and embedded-control lists. It always clears all three record collections and
        /// sets the virtual list size to 0. When f_bDeleteBCast is true, it first sends
        /// delete-broadcast requests for every non-blank item.
        /// </summary>
        public void DeInitializeMarketWatch(bool f_bDeleteBCast)
        {
            this.Text = "";
            this.Tag = "";

            foreach (Button btn in m_objArrListOfNewsBtn)
            {
                // The buttons are disposed before the list holding them is cleared, because
                // clearing alone would not release them.
                btn.Dispose();
            }
            m_objHashTableNewsKey.Clear();
            m_objArrListOfNewsBtn.Clear();
            m_ListViewControl.m_objArrayembeddedControls.Clear();

            if (f_bDeleteBCast == true)
            {
                // Both arrays are sized to the list's item count. Slots that are not filled stay
                // null, and the full arrays, nulls included, are passed to the delegates below.
                string[] lFutindexKey = new string[m_ListViewControl.Items.Count];
                string[] lIndexKey = new string[m_ListViewControl.Items.Count];
                int lIndexCount = 0;
                int lIndCount = 0;
                // Walks the virtual-mode collection by position and skips null entries and items
                // whose name starts with "Blank".
                for (int i = 0; i < m_objMarketPictureHashforVirtualMode.Count; i++)
                {
                    ListViewItem lItem = (ListViewItem)m_objMarketPictureHashforVirtualMode[i];
                    if (lItem != null)
                    {
                        string lkey = lItem.Name;
                        if (!lkey.StartsWith("Blank"))
                        {
                            // The item class is the integer before the first ':' in the tag. A tag
                            // of "1:3" gives 1. Items whose class equals NONINDEX go to lIndexKey,
                            // and all others go to lFutindexKey.
                            if (Convert.ToInt32(lItem.Tag.ToString().Split(':')[0]) == (short)enumNseExchanges.NONINDEX)
                            {
                                lIndexKey[lIndexCount] = lkey;
                                lIndexCount = lIndexCount + 1;
                            }
                            else
                            {
                                lFutindexKey[lIndCount] = lkey;
                                lIndCount = lIndCount + 1;
                            }
                        }
                    }
                }

                // Each request is sent only if a handler is subscribed. Both use the DELETE_BCAST
                // mode.
                if (m_delBcastDeleteRequest != null)
                {
                    m_delBcastDeleteRequest(lIndexKey, (short)Constants.enumNseDepthMode.DELETE_BCAST);
                }

                if (m_delIndicesBcastDeleteRequest != null)
                {
                    m_delIndicesBcastDeleteRequest(lFutindexKey, (short)Constants.enumNseDepthMode.DELETE_BCAST);
                }

                // The collections are cleared only after the key arrays have been built from
                // m_objMarketPictureHashforVirtualMode, because clearing first would leave nothing
                // to unsubscribe.
                m_objMarketPictureHash.Clear();
                m_objMarketPictureHashforOwnerDraw.Clear();
                m_objMarketPictureHashforVirtualMode.Clear();
                m_ListViewControl.VirtualListSize = 0;
            }
            else
            {
                // Without broadcast deletion, the same local state is cleared but no requests are
                // sent.
                m_objMarketPictureHash.Clear();
                m_objMarketPictureHashforOwnerDraw.Clear();
                m_objMarketPictureHashforVirtualMode.Clear();
                m_ListViewControl.VirtualListSize = 0;
            }
        }

    }
}
