/*
 * Turns a user formula over market fields into a single rounded value. ProcessFormulaRequests
 * looks up the record cached under a key in m_objExcelDataCollectionHash, splits off an optional
 * "~precision" suffix and parses the rest into a Token. SetVariableValues then fills each of the
 * token's variables with a string read from that record, scaling most prices by the record's price
 * multiplier and many fundamentals down by 10000. An Evaluator computes the result, which is
 * rounded, blanked when it rounds to zero, and passed to UpdateExcelForUserColumn with the unsplit
 * formula, the key and the window handles. A key with no stored record does nothing, so the record
 * must be in the hashtable before its formulas are processed.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Collections;
using TickerPlant_UI;
using FennoRel;
using System.Net.Sockets;



using System.Security;
using System.Security.Principal;
using System.Security.Permissions;
using System.Security.AccessControl;
using System.Data.SqlClient;


using System.Security.Cryptography;

using TickerPlant_Common;
using DalvaRix;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
	{

		/// <summary>
		/// Maps a string key to the CMarketWatchDataInfo that formulas for that key are evaluated
		/// against. This partial only reads it; entries are cast back to CMarketWatchDataInfo, so
		/// any other value type stored under a key would fail that cast.
		/// </summary>
		private System.Collections.Hashtable m_objExcelDataCollectionHash;  




        /// <summary>
        /// Writes one string into each variable of f_objToken, chosen by the variable's name and
        /// read from f_objMarketWatchDataInfo. Names that match no case keep an empty string, and
        /// so do some cases on zero input. Most price-like fields are multiplied by the price
        /// multiplier. Quantities, dates, weekly and monthly prices and several indicator fields
        /// are written as stored.
        /// </summary>
        public void SetVariableValues(TickerPlant_UI.CMarketWatchDataInfo f_objMarketWatchDataInfo, ref Token f_objToken)
        {
			// Default scale when the record carries a multiplier of 0: a raw rate of 10550 becomes
			// 105.5.
			double nPriceMultiplier = 0.01;
			if (f_objMarketWatchDataInfo.m_nPriceMultiplier != 0)
			{
				nPriceMultiplier = f_objMarketWatchDataInfo.m_nPriceMultiplier;
			}
			// Strike prices use their own multiplier, which defaults to 1, so a raw strike of 5000
			// with no multiplier stays 5000.
			double nStrikePriceMultiplier = 1;
			if (f_objMarketWatchDataInfo.m_nStrikePriceMultiplier != 0)
			{
				nStrikePriceMultiplier = f_objMarketWatchDataInfo.m_nStrikePriceMultiplier;
			}

            // Index into f_objToken.Variables, kept in step with the foreach so each computed
            // value goes back to the variable being visited.
            int nCounter = 0;

            foreach (Variable objVariable in f_objToken.Variables)
            {
                // Reset for every variable, so an unmatched name or a skipped branch leaves an
                // empty value rather than the previous variable's value.
                string VARIABLE_VALUE = "";

                // Case labels are matched exactly, including case and spaces, so "ltp" or "Bid
                // Qty" fall through with an empty value.
                switch (objVariable.VarName)
                {
                    // LTP is taken from the close rate field, scaled like the other prices.
                    case "LTP":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nCloseRate * nPriceMultiplier).ToString();
                        break;

                    case "High":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nHighRate * nPriceMultiplier).ToString();
                        break;

                    case "Close":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nPreviousCloseRate * nPriceMultiplier).ToString();
                        break;

                    // The four bid and ask cases pick their source by segment. Commodity and
                    // currency read the first entry of the COMEX/NYMEX best bid-ask array, and
                    // every other segment reads the first entry of m_objBestBuySell. Both arrays
                    // must hold at least one entry for the branch taken.
                    case "Bid Qty":
                        if ((f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != TPToken.SEGMENT_ID_COMMODITY)
                            && (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != TPToken.SEGMENT_ID_CURRENCY))
                        {
                            // Quantities are written unscaled; only the rates are multiplied by
                            // nPriceMultiplier.
                            VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nBuyQty).ToString();
                        }
                        else
                        {
                            VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidVolume).ToString();
                        }
                        break;


                    // Same segment split as Bid Qty, with the rate scaled, e.g. a raw bid of 2000
                    // with the default multiplier gives "20".
                    case "Bid":
                        if ((f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != TPToken.SEGMENT_ID_COMMODITY)
                            && (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != TPToken.SEGMENT_ID_CURRENCY))
                        {
                            VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nBuyRate * nPriceMultiplier).ToString();
                        }
                        else
                        {
                            VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidRate * nPriceMultiplier).ToString();
                        }
                        break;

                    case "Ask Qty":
                        if ((f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != TPToken.SEGMENT_ID_COMMODITY)
                            && (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != TPToken.SEGMENT_ID_CURRENCY))
                        {
                            VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nSellQty).ToString();
                        }
                        else
                        {
                            VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].AskVolume).ToString();
                        }
                        break;

                    case "Ask":
                        if ((f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != TPToken.SEGMENT_ID_COMMODITY)
                            && (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != TPToken.SEGMENT_ID_CURRENCY))
                        {
                            VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nSellRate * nPriceMultiplier).ToString();
                        }
                        else
                        {
                            VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].AskRate * nPriceMultiplier).ToString();
                        }
                        break;

                    case "Low":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nLowRate * nPriceMultiplier).ToString();
                        break;

                    case "Open":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nOpenRate * nPriceMultiplier).ToString();
                        break;

                    // The cast to double makes the product a double even if the strike is stored
                    // as an integer type, so fractional multipliers are not truncated.
                    case "Stk Price":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nStrikePrice * nStrikePriceMultiplier).ToString();
                        break;

                    // Net change stays empty when the previous close is 0. For the listed segments
                    // it is the feed's own net change times nPriceMultiplier, so the default
                    // applies when the record carries 0.
                    case "NetChg":
                        // Stays 0 and the value stays empty when the previous close is 0.
                        double dNetChange = 0;
                        if (f_objMarketWatchDataInfo.m_nPreviousCloseRate != 0)
                        {
                            // The literal segment ids are compared together with the commodity and
                            // currency constants; any segment not in this list takes the computed
                            // branch below.
                            if ((f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == TPToken.SEGMENT_ID_COMMODITY)
                                || (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == TPToken.SEGMENT_ID_CURRENCY)
                                || (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 13)
                                || (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 12)
                                || (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 7)
                                || (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 17)
                                || (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 24)
                                || (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 34)
                                )
                            {
                                dNetChange = f_objMarketWatchDataInfo.m_nNetChange * nPriceMultiplier;
                                // Four decimal places for these segments, e.g. a raw net change of
                                // 125 with the default multiplier gives "1.2500".
                                VARIABLE_VALUE = dNetChange.ToString("0.0000");
                            }
                            else
                            {
                                // A zero close gives "0.00" rather than a large negative change
                                // measured against the previous close.
                                if (f_objMarketWatchDataInfo.m_nCloseRate == 0)
                                {
                                    dNetChange = 0;
                                }
                                else
                                {
                                    // Divides by 100.0 rather than by nPriceMultiplier, so the
                                    // record's multiplier has no effect here. For example, close
                                    // 10550 and previous close 10000 give 5.5, written as "5.50".
                                    dNetChange = (f_objMarketWatchDataInfo.m_nCloseRate - f_objMarketWatchDataInfo.m_nPreviousCloseRate) / 100.0;
                                }
                                VARIABLE_VALUE = dNetChange.ToString("0.00");
                            }
                        }
                        break;

                    // Matched against a class constant rather than a literal. The traded volume is
                    // written as stored, with no multiplier.
                    case TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE:
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nTradedVolume).ToString();
                        break;

                    // The 52-week and life-time extremes are scaled like the daily prices.
                    case "52WkLow":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.Week52LowPrice * nPriceMultiplier).ToString();
                        break;

                    case "52WkHigh":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.Week52HighPrice * nPriceMultiplier).ToString();
                        break;

                    // Yields and the yield-related fields further down go through the same price
                    // multiplier as prices.
                    case "Yield Bid":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nBidYield * nPriceMultiplier).ToString();
                        break;

                    case "Yield Ask":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nAskYield * nPriceMultiplier).ToString();
                        break;

                    case "LTY":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nLastTradeYieldRate * nPriceMultiplier).ToString();
                        break;

                    // The previous-day high, low and open are scaled. "Prev Vol" below is only
                    // cast to double and not scaled.
                    case "Prev High":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nPrevHigh * nPriceMultiplier).ToString();
                        break;

                    case "Prev Low":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nPrevLow * nPriceMultiplier).ToString();
                        break;

                    case "Prev Open":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nPrevOpen * nPriceMultiplier).ToString();
                        break;

                    case "Prev Vol":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nPrevVolume).ToString();
                        break;

                    case "Settlement Price":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nSettlementPrice * nPriceMultiplier).ToString();
                        break;

                    case "Prev Settlement Price":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nPrevSettlementPrice * nPriceMultiplier).ToString();
                        break;

                    // Matched against a class constant. The average traded price is scaled like
                    // the other prices.
                    case TERMINAL_DATASET_COLUMN_ATP_FEEDPLUGININTERFACE:
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nAverageTradedPrice * nPriceMultiplier).ToString();
                        break;

                    // Open interest is written as stored, with no multiplier.
                    case "OI":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nOpenInterest).ToString();
                        break;

                    // The difference is in raw contract units with two decimals, e.g. OI 1500
                    // against a previous 1200 gives "300.00".
                    case "NetChgOI":
                        double dOIChange = 0;

                        // If either the current or the previous open interest is 0, the change is
                        // written as "0.00" rather than the full open interest.
                        if ((f_objMarketWatchDataInfo.m_nOpenInterest != 0)
                                && (f_objMarketWatchDataInfo.m_nPreviousOpenInterest != 0)
                                )
                        {
                            dOIChange = ((double)f_objMarketWatchDataInfo.m_nOpenInterest - (double)f_objMarketWatchDataInfo.m_nPreviousOpenInterest);
                        }
                        VARIABLE_VALUE = dOIChange.ToString("0.00");
                        break;

                    case "LTQ":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nLastTradedQty).ToString();
                        break;

                    case "Book Val":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nBookValue).ToString();
                        break;

                    case "EPS TTM":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nEPSTTM).ToString();
                        break;

                    // A zero lot size leaves the value empty rather than writing "0".
                    case "Market Lot":
                        if (f_objMarketWatchDataInfo.m_nMarketLot != 0)
                        {
                            VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nMarketLot).ToString();
                        }
                        break;

                    // WAP and WAY, and the forecast and G-sec spread and base yield below, all use
                    // nPriceMultiplier.
                    case "WAP":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nWAP * nPriceMultiplier).ToString();
                        break;

                    case "WAY":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nWAY * nPriceMultiplier).ToString();
                        break;

                    case "Forecast":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nEventForecast * nPriceMultiplier).ToString();
                        break;

                    case "Spd Over GS":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nSpreadOverGsec * nPriceMultiplier).ToString();
                        break;

                    case "GS Base Yield":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nGSecBaseYield * nPriceMultiplier).ToString();
                        break;

                    case "No of Shares":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nNoOfShares).ToString();
                        break;

                    case "Life Time High":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.LifeTimeHighPrice * nPriceMultiplier).ToString();
                        break;

                    case "Life Time Low":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.LifeTimeLowPrice * nPriceMultiplier).ToString();
                        break;

                    // The historical LTP is scaled. The historical OI below is written as stored.
                    case "Hist LTP":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nHistoricalLTP * nPriceMultiplier).ToString();
                        break;

                    case "Hist OI":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nHistoricalOI).ToString();
                        break;

                    case "Prev Deliverable Qty":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nPrevDeliverableQuantity).ToString();
                        break;

                    // The dividend and corporate dates are written as stored numbers, with no date
                    // formatting.
                    case "Div Ex.Date":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nDivExDate).ToString();
                        break;

                    case "Div DeclaredDate":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nDivDeclaredDate).ToString();
                        break;

                    case "Div RecordDate":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nDivRecordDate).ToString();
                        break;

                    // The dividend-per-share fields are stored times 10000, e.g. 125000 becomes
                    // 12.5, written as "12.50".
                    case "Annual DPS":
                        double m_nLinkFY = f_objMarketWatchDataInfo.m_nLastFYDPS / 10000.0;
                        VARIABLE_VALUE = m_nLinkFY.ToString("0.00");

                        break;
                    case "Last DPS":
                        double m_nLinkLF = f_objMarketWatchDataInfo.m_nLastDPS / 10000.0;
                        VARIABLE_VALUE = m_nLinkLF.ToString("0.00");

                        break;

                    case "Next CorpDate":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nNextCorpDate).ToString();
                        break;

                    // The quarterly profit, margin, sales, EPS and shareholding cases all divide
                    // by 10000.0 and print four decimals, e.g. 123456 gives "12.3456". Dividing by
                    // a double literal keeps the fraction even when the field is an integer.
                    case "N.Profit In Crs(Jan-Mar)":
                        double m_nNetProfitQ1 = f_objMarketWatchDataInfo.m_nNetProfitQ1 / 10000.0;
                        VARIABLE_VALUE = m_nNetProfitQ1.ToString("0.0000");
                        break;

                    case "N.Profit In Crs(Apr-Jun)":
                        double m_nNetProfitQ2 = f_objMarketWatchDataInfo.m_nNetProfitQ2 / 10000.0;
                        VARIABLE_VALUE = m_nNetProfitQ2.ToString("0.0000");
                        break;

                    case "N.Profit In Crs(Jul-Sep)":
                        double m_nNetProfitQ3 = f_objMarketWatchDataInfo.m_nNetProfitQ3 / 10000.0;
                        VARIABLE_VALUE = m_nNetProfitQ3.ToString("0.0000");
                        break;

                    case "N.Profit In Crs(Oct-Dec)":
                        double m_nNetProfitQ4 = f_objMarketWatchDataInfo.m_nNetProfitQ4 / 10000.0;
                        VARIABLE_VALUE = m_nNetProfitQ4.ToString("0.0000");
                        break;

                    case "GPM %(Jan-Mar)":
                        double m_nPerGPMQ1 = f_objMarketWatchDataInfo.m_nPerGPMQ1 / 10000.0;
                        VARIABLE_VALUE = m_nPerGPMQ1.ToString("0.0000");
                        break;

                    case "GPM %(Apr-Jun)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerGPMQ2 / 10000.0)).ToString("0.0000");
                        break;

                    case "GPM %(Jul-Sep)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerGPMQ3 / 10000.0)).ToString("0.0000");
                        break;

                    case "GPM %(Oct-Dec)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerGPMQ4 / 10000.0)).ToString("0.0000");
                        break;

                    case "NPM %(Jan-Mar)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerNPMQ1 / 10000.0)).ToString("0.0000");
                        break;

                    case "NPM %(Apr-Jun)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerNPMQ2 / 10000.0)).ToString("0.0000");
                        break;

                    case "NPM %(Jul-Sep)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerNPMQ3 / 10000.0)).ToString("0.0000");
                        break;

                    case "NPM %(Oct-Dec)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerNPMQ4 / 10000.0)).ToString("0.0000");
                        break;

                    case "N.Sales In Crs(Jan-Mar)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nNetSalesQ1 / 10000.0)).ToString("0.0000");
                        break;

                    case "N.Sales In Crs(Apr-Jun)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nNetSalesQ2 / 10000.0)).ToString("0.0000");
                        break;

                    case "N.Sales In Crs(Jul-Sep)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nNetSalesQ3 / 10000.0)).ToString("0.0000");
                        break;

                    case "N.Sales In Crs(Oct-Dec)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nNetSalesQ4 / 10000.0)).ToString("0.0000");
                        break;

                    case "EPS(Jan-Mar)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nEPSQ1 / 10000.0)).ToString("0.0000");
                        break;

                    case "EPS(Apr-Jun)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nEPSQ2 / 10000.0)).ToString("0.0000");
                        break;

                    case "EPS(Jul-Sep)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nEPSQ3 / 10000.0)).ToString("0.0000");
                        break;

                    case "EPS(Oct-Dec)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nEPSQ4 / 10000.0)).ToString("0.0000");
                        break;

                    case "SHP %(Promoter)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerSHPPromoter / 10000.0)).ToString("0.0000");
                        break;

                    case "SHP %(Institutions)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerSHPInstitutions / 10000.0)).ToString("0.0000");
                        break;

                    case "SHP %(MF)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerSHPMF / 10000.0)).ToString("0.0000");
                        break;

                    case "SHP %(Insurance)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerSHPInsurance / 10000.0)).ToString("0.0000");
                        break;

                    case "SHP %(GOI)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerSHPGOI / 10000.0)).ToString("0.0000");
                        break;

                    case "SHP %(FII)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerSHPFII / 10000.0)).ToString("0.0000");
                        break;

                    case "SHP %(Individual)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerSHPIndividual / 10000.0)).ToString("0.0000");
                        break;

                    case "SHP %(Corporates)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerSHPCorporates / 10000.0)).ToString("0.0000");
                        break;

                    case "SHP %(NRI/OCB)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerSHPNRIOCB / 10000.0)).ToString("0.0000");
                        break;

                    case "SHP %(FDI)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerSHPFDI / 10000.0)).ToString("0.0000");
                        break;

                    case "SHP %(Custodians)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerSHPCustodians / 10000.0)).ToString("0.0000");
                        break;

                    case "SHP %(Other)":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nPerSHPOther / 10000.0)).ToString("0.0000");
                        break;

                    case "Div Pay Date":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nDivPayDate).ToString();
                        break;

                    // The total buy and sell quantities are written as stored.
                    case "TBQ":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nTotalBuyQty)).ToString();
                        break;

                    case "TAQ":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nTotalSellQty)).ToString();
                        break;

                    // The weekly and monthly open, high, low and close fields below are written as
                    // stored, with no price multiplier, unlike the daily prices above.
                    case "WkOpen":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nCalnWkOpenPrice)).ToString();
                        break;

                    case "WkHigh":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nCalnWkHighPrice)).ToString();
                        break;

                    case "WkLow":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nCalnWkLowPrice)).ToString();
                        break;

                    case "Prev.WkClose":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nCalnWkClosePrice)).ToString();
                        break;

                    case "Mth.Open":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nMonthOpenPrice)).ToString();
                        break;

                    case "Prev.Mth.Close":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nMonthClosePrice)).ToString();
                        break;

                    case "Mth.High":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nMonthHighPrice)).ToString();
                        break;

                    case "Mth.Low":
                        VARIABLE_VALUE = ((f_objMarketWatchDataInfo.m_nMonthLowPrice)).ToString();
                        break;


                    // The put/call ratios, dated columns and the moving-average, Var% and RSI
                    // cases below pass the stored field through a double cast with no scaling or
                    // division.
                    case "P/C Ratio":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nPCRatioExp).ToString();
                        break;

                    case "P/C Ratio(Cum.)":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nPCRatioCum).ToString();
                        break;

                    case "Dated Column1":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nDatedColumn1).ToString();
                        break;

                    case "Dated Column2":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nDatedColumn2).ToString();
                        break;

                    case "Dated Column3":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nDatedColumn3).ToString();
                        break;

                    case "Dated Column4":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nDatedColumn4).ToString();
                        break;

                    case "Dated Column5":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nDatedColumn5).ToString();
                        break;

                    // The value written is the stored m_nSumOf19Days field itself; nothing here
                    // divides it or adds today's price.
                    case "20DMA":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nSumOf19Days).ToString();
                        break;

                    case "50DMA":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nSumOf49Days).ToString();
                        break;

                    case "100DMA":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nSumOf99Days).ToString();
                        break;

                    case "200DMA":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nSumOf199Days).ToString();
                        break;

                    case "Var%":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nVarRates).ToString();
                        break;

                    case "RSI 14":
                        VARIABLE_VALUE = ((double)f_objMarketWatchDataInfo.m_nRSI14).ToString();
                        break;
                    // Both labels share one branch and write the stored face value unscaled.
                    case "Face Val(Rs.)":
                    case "Face Val":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nFacevalue).ToString();
                        break;

                    case "Prev ATP":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nPrevATP * nPriceMultiplier).ToString();
                        break;

                    // Both labels divide the stored previous value by 100, e.g. 12345 gives
                    // "123.45".
                    case "Prev Value(Mln)":
                    case "Prev Value":
                        VARIABLE_VALUE = ((double)(f_objMarketWatchDataInfo.m_nPrevValue * 1.0) / 100).ToString();
                        break;


                    // The previous week and month extremes are also written as stored, with no
                    // multiplier.
                    case "Prev.WkHigh":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nPrevWeekHighPrice).ToString();
                        break;

                    case "Prev.WkLow":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nPrevWeekLowPrice).ToString();
                        break;

                    case "Prev.MthHigh":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nPrevMonthHighPrice).ToString();
                        break;

                    case "Prev.MthLow":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nPrevMonthLowPrice).ToString();
                        break;

                    // Reads m_nAverageVolumeDays4 as stored, with no further averaging here.
                    case "5 Days Volume Average":
                        VARIABLE_VALUE = (f_objMarketWatchDataInfo.m_nAverageVolumeDays4).ToString();
                        break;
                }
                // Writes through the list index instead of objVariable. This relies on the
                // enumeration order of Variables matching its index order.
                f_objToken.Variables[nCounter].VariableValue = VARIABLE_VALUE;
                nCounter++;
            }
        }

        /// <summary>
        /// Evaluates one formula for the record stored under f_strKey and sends the result on. An
        /// empty formula or a missing key returns without calling UpdateExcelForUserColumn. A
        /// formula that evaluates to zero still calls it, with an empty value.
        /// </summary>
        public void ProcessFormulaRequests(string f_strFormula, string f_strKey, List<IntPtr> f_objWindowHandleArrayList)
        {
            TickerPlant_UI.CMarketWatchDataInfo objMarketWatchDataInfo;

			
			// The record must already be cached under this key; a missing key returns silently
			// with nothing sent.
			if (m_objExcelDataCollectionHash.Contains(f_strKey))
			{
                objMarketWatchDataInfo = (TickerPlant_UI.CMarketWatchDataInfo)m_objExcelDataCollectionHash[f_strKey];
			}
			else
			{
				return;
			}


            // Receives any error text from the Evaluator. The result value is what decides the
            // output below.
            string m_strExcelErrorString = "";


            if (f_strFormula != "")
            {
                string m_strValue = "";
                string strFormula = f_strFormula;
                // Decimal places used when no "~" suffix is given.
                int precision = 2;

                // A formula such as "LTP*2~3" is split into the expression "LTP*2" and precision
                // 3. Only the part after the first "~" is read as the precision, so extra "~"
                // parts are ignored.
                if (f_strFormula.Contains("~"))
                {
                    // A non-numeric suffix makes Convert.ToInt32 throw a FormatException. The
                    // precision then goes to Math.Round, which throws for values below 0 or above
                    // 15.
                    precision = Convert.ToInt32(f_strFormula.Split('~')[1]);
                    strFormula = f_strFormula.Split('~')[0];
                }

                // A formula that is only a suffix, such as "~3", leaves an empty expression, and
                // nothing is evaluated or sent.
                if (strFormula != "")
                {

                    // The Token is built from the expression without the suffix, so the suffix is
                    // never seen as a variable.
                    Token m_objToken = new Token(strFormula);
                    // Must run before the Evaluator is built, so every variable already holds its
                    // market value when the expression is computed.
                    SetVariableValues(objMarketWatchDataInfo, ref m_objToken);
                    Evaluator objEvaluator = new Evaluator(m_objToken);
                    objEvaluator.Evaluate(ref m_strValue, ref m_strExcelErrorString);

                    // An empty result skips the conversion below and is sent as an empty string.
                    if (m_strValue != "")
                    {
                        double dTempValue = Math.Round(Convert.ToDouble(m_strValue),precision);
                        // A result that rounds to zero is blanked, e.g. 0.004 at precision 2.
                        // Non-zero results use default formatting, so 12.50 is written as "12.5".
                        if (dTempValue != 0)
                        {
                            m_strValue = dTempValue.ToString();
                        }
                        else
                        {
                            m_strValue = "";
                        }
                    }

                    // Passes the unsplit f_strFormula, including any "~precision" suffix, with the
                    // key and window handles, so the receiver sees the formula as the user entered
                    // it.
                    UpdateExcelForUserColumn(m_strValue, f_strFormula, f_strKey, f_objWindowHandleArrayList);
                }
            }        
            
        }
    }
}	
