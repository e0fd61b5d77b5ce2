/*
 * Back-tests pairs of buy and sell condition points over a copied candle table and returns one
 * summary row per pair and trade direction. CalculateParameters reads the slip, stop-loss,
 * trailing, target and no-activity settings from the form controls on the UI thread. It then walks
 * each buy key against each sell key, pairing entry bars with exit bars for long and short trades.
 * CalculateSecondPoint finds an earlier exit when a stop, target or no-activity rule fires, and
 * the scalar CalculateProfitLoss prices one trade net of slip. These pricing helpers read
 * m_objCandles and the rule fields that CalculateParameters fills, so it must run first.
 * swapElements and FindDate are small independent helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class FrmStrategyOptimizer : frmUIBaseAsync
    {     
        /// <summary>
        /// Fills the out table with statistics for every buy-key and sell-key combination and
        /// rebuilds m_objTradeDetails with one buy row and one sell row per long trade. Any
        /// exception is logged and swallowed, so the caller can get a partly filled table.
        /// </summary>
        private void CalculateParameters(out DataTable f_objCalculatedParameters)
        {
            double l_nShortTotalAmt = 0;
            int l_nBuyPoint = 0, l_nSellPoint = 0, l_nCurrentSellpoint = 0, l_nPrevBuyPoint = 0;
            double l_nNoOfTrade = 0;
            double l_nNoOfTrade1 = 0;
            double l_nNoOfTrade2 = 0;
            double l_nSlip = 0;
            double l_nTradeProfit = 0;
            bool l_bFlag = true;
            
            DataRow l_objRow = null;
       
            double l_nTradePrice = 0;

            DataRow l_objDRBuyRow;
            DataRow l_objDRSellRow;

            KeyValuePair<string, List<int>> l_objPair;
            int l_nShortNumberOfTrades = 0, l_nShortProfitableTrades = 0, l_nShortEvenTrades = 0
            , l_nShortSellPoint = 0, l_nShortPrevBuyPoint = 0, l_nShortBuyPoint = 0;
            double l_nShortBuyPrice = 0, l_nShortTotalProfit = 0, l_nShortTotalLoss = 0, l_nShortLargestProfit = 0;
            // The pricing helpers read closing prices from this copy, while trade timestamps are
            // still read from m_objDataSet.Tables[0]. Row index is bar ID minus one, so bar 1 is
            // row 0.
            m_objCandles = m_objDataSet.Tables[0].Copy(); 

            f_objCalculatedParameters = new DataTable("CalculatedParameters");
            f_objCalculatedParameters.Columns.Add("Buy", typeof(string));
            f_objCalculatedParameters.Columns.Add("Sell", typeof(string));
            f_objCalculatedParameters.Columns.Add("TotalTrades", typeof(int));
            f_objCalculatedParameters.Columns.Add("ProfitableTrades", typeof(int));
            f_objCalculatedParameters.Columns.Add("EvenTrades", typeof(int));
            f_objCalculatedParameters.Columns.Add("LossTrades", typeof(int));
            f_objCalculatedParameters.Columns.Add("TotalProfit", typeof(double));
            f_objCalculatedParameters.Columns.Add("TotalLoss", typeof(double));
            f_objCalculatedParameters.Columns.Add("LargestProfit", typeof(double));
            f_objCalculatedParameters.Columns.Add("LargestLoss", typeof(double));
            f_objCalculatedParameters.Columns.Add("NetProfit/Loss", typeof(double));
            f_objCalculatedParameters.Columns.Add("% Net Profit/Loss", typeof(double));
            f_objCalculatedParameters.Columns.Add("Type", typeof(string));
            // The defaults let a row that never sets the profitable or even counts still feed the
            // LossTrades expression below. LossTrades is never written directly: with 10 total, 4
            // profitable and 1 even it shows 5.
            f_objCalculatedParameters.Columns["EvenTrades"].DefaultValue = 0;
            f_objCalculatedParameters.Columns["ProfitableTrades"].DefaultValue = 0;
            f_objCalculatedParameters.Columns["LossTrades"].Expression = "TotalTrades-(ProfitableTrades+EvenTrades)";

            // Rebuilt on every call, so details from an earlier run are dropped. Only long trades
            // add rows here; short trades are counted but not listed.
            m_objTradeDetails = new DataTable();
            m_objTradeDetails.Columns.Add("Buy", typeof(string));
            m_objTradeDetails.Columns.Add("Sell", typeof(string));
            m_objTradeDetails.Columns.Add("dateTime", typeof(DateTime));
            m_objTradeDetails.Columns.Add("BS", typeof(string));
            m_objTradeDetails.Columns.Add("price", typeof(double));

            try
            {

                // The settings are read through Invoke so the controls are touched on their own
                // thread, which implies this method can run on a worker thread. An unchecked
                // option leaves its value at 0, and later code treats 0 as "rule off".
                m_txtMinSlipRate.Invoke(new ThreadStart(() =>
                {
                    m_nSlipPercentage = 0;
                    m_nMinSlipRate = 0;
                    if (m_chkSlipPer.Checked)
                    {
                        m_nSlipPercentage = Convert.ToDouble(m_txtSlipPer.Text);
                        m_nMinSlipRate = Convert.ToDouble(m_txtMinSlipRate.Text);
                    }
                    m_nNoActivityBar = m_chkNoActivity.Checked ? Convert.ToInt32(m_txtNoActivity.Text) : 0;
                    m_nStopLoss = m_chkStopLoss.Checked ? Convert.ToDouble(m_txtStopLoss.Text) : 0;
                    m_ntrailingStopLoss = m_chkTrailingStopLoss.Checked ? Convert.ToDouble(m_txtTrailingStopLoss.Text) : 0;
                    // The minimum profit only counts when trailing is on. An empty box gives 0,
                    // which means trailing can start as soon as price moves at all.
                    m_nMinProfit = m_chkTrailingStopLoss.Checked && m_txtMinProfit.Text != "" ? Convert.ToDouble(m_txtMinProfit.Text) : 0;
                    m_nTargetProfit = m_chkTargetProfit.Checked ? Convert.ToDouble(m_txtTargetProfit.Text) : 0;
                    m_bIsStopLossTrailing = m_chkTrailingStopLoss.Checked;
                }));

                // Each entry in Points maps a condition key to a list of bar IDs. Index 0 holds
                // the buy-side conditions and index 1 the sell-side ones.
                foreach (KeyValuePair<string, List<int>> pair in m_objConditions[0].Points)
                {
                    l_objPair = pair;
                    string l_strBuyKey = pair.Key.ToString();
                    // With no sell-side points no pair can be formed, so the one-sided path after
                    // the loops handles this case instead.
                    if (m_objConditions[1].Points.Count == 0)
                        break;
                    foreach (KeyValuePair<string, List<int>> pair1 in m_objConditions[1].Points)
                    {
                        string l_strSellKey = pair1.Key.ToString();
                        // All running totals are reset here, so each buy/sell key pair produces
                        // independent statistics.
                        l_nShortSellPoint = 0;
                        l_nCurrentSellpoint = 0;
                        l_nNoOfTrade = 0;
                        l_nNoOfTrade1 = 0;
                        l_nNoOfTrade2 = 0;
                        l_nPrevBuyPoint = 0;
                        double l_nProfitableAmt = 0;
                        double l_nLossAmt = 0;
                        double l_nMaxProfit = 0;
                        double l_nMinLoss = 0;
                        double l_nTotalAmount = 0;
                        double l_nProfit = 0;
                        l_nShortBuyPoint = 0;
                        l_nShortPrevBuyPoint = 0;
                        double l_nShortMinLoss = 0;
                        l_nShortNumberOfTrades = 0;
                        l_nShortProfitableTrades = 0;
                        l_nShortEvenTrades = 0;
                        l_nShortBuyPrice = 0;
                        l_nShortTotalProfit = 0;
                        l_nShortTotalLoss = 0;
                        l_nShortLargestProfit = 0;
                        l_nShortTotalAmt = 0;
                        
                        // These flags mark that one side has run out of trades while the other
                        // keeps going. They are only needed when both long and short are selected.
                        bool l_bIsLongRun = false;
                        bool l_bIsShortRun = false;

                        l_objRow = null;
                        l_objDRBuyRow = null;
                        l_objDRSellRow = null;
                        
                        // Each pass tries at most one long trade and one short trade. The loop
                        // ends when the enabled sides have no further entry or exit point.
                        while (true)
                        {
                            //----Long Calculation-----
                            if (m_chkLongSetting.Checked && !l_bIsLongRun)
                            {
                                // The first long trade starts at the first buy point. Later trades
                                // start at the first buy point after the previous exit, so long
                                // trades never overlap. Bar IDs count back from the newest bar, so
                                // a later bar has a smaller ID.
                                l_nBuyPoint = l_nCurrentSellpoint == 0 ? l_objPair.Value[0] : l_objPair.Value.Find(x => x < l_nCurrentSellpoint);
                                // List.Find returns 0 when nothing matches, and 0 serves
                                // throughout as "no point". This picks the first sell ID below the
                                // buy ID, which is the first sell signal after the entry.
                                l_nSellPoint = pair1.Value.Find(x => x < l_nBuyPoint);
                                l_nPrevBuyPoint = l_nBuyPoint;

                                // When an exit rule is on, the scan runs from the bar after the
                                // entry down to the sell signal. It may return an earlier exit bar
                                // and that bar's exit price in l_nTradePrice. If no rule fires,
                                // the result is the sell signal itself, priced at its close.
                                if ((m_chkStopLoss.Checked || m_chkTargetProfit.Checked || m_chkNoActivity.Checked) && l_nBuyPoint > 0)
                                    l_nSellPoint = CalculateSecondPoint(Convert.ToDouble(m_objCandles.Rows[l_nBuyPoint - 1]["nClosingPrice"]), l_nBuyPoint, l_nSellPoint, m_bIsStopLossTrailing, Indicators.Mode.Long, out l_nTradePrice);

                                // The next long entry is searched below this exit, so one long
                                // trade ends before the next begins.
                                l_nCurrentSellpoint = l_nSellPoint;

                                if (l_nBuyPoint > 0 && l_nSellPoint > 0)
                                {
                                    double l_nBuyPrice = Convert.ToDouble(m_objCandles.Rows[l_nBuyPoint - 1]["nClosingPrice"]);
                                    // Without exit rules the exit price is the sell bar's close.
                                    // Otherwise l_nTradePrice already holds the target, stop or
                                    // no-activity price.
                                    if (!m_chkStopLoss.Checked && !m_chkTargetProfit.Checked && !m_chkNoActivity.Checked)
                                        l_nTradePrice = Convert.ToDouble(m_objCandles.Rows[l_nSellPoint - 1]["nClosingPrice"]);

                                    l_nNoOfTrade++;

                                    //---Here Slip Amount*No Of Trade Taken*2 is Deducted---
                                    //---Slip is Deducted For The Buy Entry's as Well as for Sell Entry's---{ BUY SELL }

                                    l_nSlip += (l_nBuyPrice * m_nSlipPercentage / 100) > m_nMinSlipRate ? (l_nBuyPrice * m_nSlipPercentage / 100) : m_nMinSlipRate;
                                    // Each side is charged the larger of the percentage slip and
                                    // the minimum slip. For a buy at 100 and a sell at 110 with
                                    // 0.1% and a minimum of 0.5, both sides cost 0.5, so l_nSlip
                                    // is 1.0.
                                    l_nSlip += (l_nTradePrice * m_nSlipPercentage / 100) > m_nMinSlipRate ? (l_nTradePrice * m_nSlipPercentage / 100) : m_nMinSlipRate;

                                    // The invested amount is the entry price plus both sides'
                                    // slip, and it is the base for the percentage result. In the
                                    // example above it grows by 101.
                                    l_nTotalAmount += l_nBuyPrice + l_nSlip;
                                    // Continuing the example, 110 − 100 − 1.0 gives a profit of
                                    // 9.0. A result of exactly 0 counts as an even trade.
                                    l_nTradeProfit = l_nTradePrice - l_nBuyPrice - l_nSlip;

                                    if (l_nTradeProfit > 0)
                                    {
                                        l_nNoOfTrade1++;
                                        if (l_nTradeProfit > l_nMaxProfit)
                                        {
                                            l_nMaxProfit = l_nTradeProfit;
                                        }
                                        l_nProfitableAmt += l_nTradeProfit;
                                    }
                                    else if (l_nTradeProfit == 0)
                                        l_nNoOfTrade2++;
                                    else
                                    {
                                        // l_nMinLoss starts at 0 and only moves down, so it ends
                                        // as the most negative trade, or 0 if no trade lost.
                                        if (l_nTradeProfit < l_nMinLoss)
                                            l_nMinLoss = l_nTradeProfit;
                                        l_nLossAmt += l_nTradeProfit;
                                    }
                                    l_objDRBuyRow = m_objTradeDetails.NewRow();
                                    l_objDRBuyRow["Buy"] = l_strBuyKey;
                                    l_objDRBuyRow["Sell"] = l_strSellKey;
                                    // The timestamps come from the original table by the same row
                                    // index as the prices in the copy.
                                    l_objDRBuyRow["dateTime"] = m_objDataSet.Tables[0].Rows[l_nBuyPoint - 1]["dtDateTime"];
                                    l_objDRBuyRow["BS"] = "buy";
                                    l_objDRBuyRow["price"] = l_nBuyPrice;
                                    m_objTradeDetails.Rows.Add(l_objDRBuyRow);

                                    l_objDRSellRow = m_objTradeDetails.NewRow();
                                    l_objDRSellRow["Buy"] = l_strBuyKey;
                                    l_objDRSellRow["Sell"] = l_strSellKey;
                                    l_objDRSellRow["dateTime"] = m_objDataSet.Tables[0].Rows[l_nSellPoint - 1]["dtDateTime"];
                                    l_objDRSellRow["BS"] = "sell";
                                    l_objDRSellRow["price"] = l_nTradePrice;
                                    m_objTradeDetails.Rows.Add(l_objDRSellRow);
                                }
                                else
                                {
                                    // When long is the only side, no further entry means the pair
                                    // is done. When short is also on, long is only flagged
                                    // finished so short trades can continue.
                                    if (!m_chkShortSetting.Checked)
                                    {
                                        l_nCurrentSellpoint = 0;
                                        break;
                                    }
                                    else
                                        l_bIsLongRun = true;
                                }
                                // The slip must be cleared so the next long trade does not carry
                                // this trade's charges into its cost and profit.
                                l_nSlip = 0;
                            }
                            //---Long Calculation Is Complete---

                            //---Short Calculation Start---
                            if (m_chkShortSetting.Checked && !l_bIsShortRun)
                            {
                                // For short trades the search goes the other way: the next buy ID
                                // above the previous one, starting from the first in the list.
                                l_nShortBuyPoint = l_nShortPrevBuyPoint == 0 ? l_objPair.Value[0] : l_objPair.Value.Find(x => x > l_nShortPrevBuyPoint);
                                // The short entry is the first sell-condition bar whose ID is
                                // above the buy bar, so the sell happens first and the buy bar
                                // closes the position.
                                l_nShortSellPoint = pair1.Value.Find(x => x > l_nShortBuyPoint);
                                l_nShortPrevBuyPoint = l_nShortBuyPoint;

                                if (l_nShortBuyPoint > 0 && l_nShortSellPoint > 0)
                                {
                                    // Here the scan starts after the short entry at the sell bar
                                    // and runs toward the buy bar. The returned exit also becomes
                                    // the reference for the next short search, and its price comes
                                    // back in l_nShortBuyPrice.
                                    if ((m_chkStopLoss.Checked || m_chkTargetProfit.Checked || m_chkNoActivity.Checked) && l_nShortSellPoint > 0)
                                        l_nShortBuyPoint = l_nShortPrevBuyPoint = CalculateSecondPoint(Convert.ToDouble(m_objCandles.Rows[l_nShortSellPoint - 1]["nClosingPrice"]), l_nShortSellPoint, l_nShortBuyPoint, m_bIsStopLossTrailing, Indicators.Mode.Short, out l_nShortBuyPrice);

                                    // A 0 result means the exit scan found no usable bar, so no
                                    // short trade is counted on this pass.
                                    if (l_nShortBuyPoint > 0)
                                    {
                                        if (m_chkStopLoss.Checked || m_chkTargetProfit.Checked || m_chkNoActivity.Checked)
                                        {
                                            // With exit rules on, the cover price passed in
                                            // replaces the close at the buy bar. Without them, the
                                            // close at each bar is used, and l_nShortBuyPrice has
                                            // no effect.
                                            l_nProfit = CalculateProfitLoss(l_nShortBuyPoint, l_nShortSellPoint, l_nShortBuyPrice, Indicators.Mode.Short, true, ref l_nShortTotalAmt);
                                        }
                                        else
                                        {
                                            l_nProfit = CalculateProfitLoss(l_nShortBuyPoint, l_nShortSellPoint, l_nShortBuyPrice, Indicators.Mode.Short, false, ref l_nShortTotalAmt);
                                        }
                                        l_nShortNumberOfTrades++;
                                        if (l_nProfit > 0)
                                        {
                                            if (l_nProfit > l_nShortLargestProfit)
                                            {
                                                l_nShortLargestProfit = l_nProfit;
                                            }
                                            l_nShortTotalProfit += l_nProfit;
                                            l_nShortProfitableTrades++;
                                        }
                                        else if (l_nProfit == 0)
                                            l_nShortEvenTrades++;
                                        else
                                        {
                                            if (l_nProfit < l_nShortMinLoss)
                                                l_nShortMinLoss = l_nProfit;
                                            l_nShortTotalLoss += l_nProfit;
                                        }
                                    }
                                }
                                else
                                {
                                    // As on the long side, a lone short setting ends the pair
                                    // here, while with both sides on only the short flag is set.
                                    if (!m_chkLongSetting.Checked && l_nShortBuyPoint == 0)
                                        break;
                                    if (m_chkLongSetting.Checked && l_nShortBuyPoint == 0)
                                        l_bIsShortRun = true;
                                }
                                l_nSlip = 0;
                            }
                            //---Short Calculation Is Complete---
                            
                            //---This is to break The While Loop If Long & Short Operation is Selceted---
                            if (m_chkShortSetting.Checked && m_chkLongSetting.Checked && l_bIsLongRun != false && l_bIsShortRun)
                            {
                                // Both flags are cleared before leaving so the next sell key
                                // starts with both sides active.
                                l_bIsShortRun = l_bIsLongRun = false;
                                break;
                            }
                        }

                        // l_bFlag is set to true where it is declared and the method never assigns
                        // it again. With both sides on, one combined row is written if either side
                        // traded at all.
                        if (l_bFlag && m_chkLongSetting.Checked && m_chkShortSetting.Checked && (l_nTotalAmount > 0 || l_nShortTotalAmt > 0))
                        {
                            l_objRow = f_objCalculatedParameters.NewRow();
                            l_objRow["Buy"] = l_strBuyKey;
                            l_objRow["Sell"] = l_strSellKey;
                            l_objRow["TotalTrades"] = Convert.ToInt32(l_nNoOfTrade) + l_nShortNumberOfTrades;
                            l_objRow["ProfitableTrades"] = Convert.ToInt32(l_nNoOfTrade1) + l_nShortProfitableTrades;
                            l_objRow["TotalProfit"] = Math.Round(l_nProfitableAmt + l_nShortTotalProfit, 4);
                            l_objRow["TotalLoss"] = Math.Round(l_nLossAmt + l_nShortTotalLoss, 4);
                            // LargestProfit takes the larger of the two sides' best trades, and
                            // LargestLoss takes the more negative of their worst, both compared
                            // after rounding to 4 places.
                            l_objRow["LargestProfit"] = Math.Round(l_nMaxProfit, 4) > Math.Round(l_nShortLargestProfit, 4) ? Math.Round(l_nMaxProfit, 4) : Math.Round(l_nShortLargestProfit, 4);
                            l_objRow["LargestLoss"] = Math.Round(l_nMinLoss, 4) > Math.Round(l_nShortMinLoss, 4) ? Math.Round(l_nShortMinLoss, 4) : Math.Round(l_nMinLoss, 4); ;
                            l_objRow["EvenTrades"] = Convert.ToInt32(l_nNoOfTrade2) + l_nShortEvenTrades;
                            l_objRow["Type"] = "Long & Short";
                            // Each side is rounded first and then summed. The percentage divides
                            // by the combined invested amount, for example 12 net over 240
                            // invested gives 5.
                            double l_nNetProfit = Math.Round(l_nProfitableAmt + l_nLossAmt, 4) + Math.Round(l_nShortTotalProfit + l_nShortTotalLoss, 4);
                            l_objRow["NetProfit/Loss"] = Math.Round(l_nNetProfit, 4);
                            l_objRow["% Net Profit/Loss"] = Math.Round((l_nNetProfit * 100 / (l_nTotalAmount + l_nShortTotalAmt)), 4);
                            f_objCalculatedParameters.Rows.Add(l_objRow);
                        }
                        else
                        {
                            // A side gets a row only if it took at least one trade, which also
                            // keeps the percentage division away from a zero amount.
                            if (m_chkLongSetting.Checked && l_nTotalAmount > 0)
                            {
                                l_objRow = f_objCalculatedParameters.NewRow();
                                l_objRow["Buy"] = l_strBuyKey;
                                l_objRow["Sell"] = l_strSellKey;
                                // These counts are doubles. The DataTable converts them to the int
                                // column type when the row is stored.
                                l_objRow["TotalTrades"] = l_nNoOfTrade;
                                l_objRow["ProfitableTrades"] = l_nNoOfTrade1;
                                l_objRow["TotalProfit"] = Math.Round(l_nProfitableAmt, 4);
                                l_objRow["TotalLoss"] = Math.Round(l_nLossAmt, 4);
                                l_objRow["LargestProfit"] = Math.Round(l_nMaxProfit, 4);
                                l_objRow["LargestLoss"] = Math.Round(l_nMinLoss, 4);
                                l_objRow["EvenTrades"] = l_nNoOfTrade2;
                                l_objRow["Type"] = "Long";
                                l_objRow["NetProfit/Loss"] = Math.Round(l_nProfitableAmt + l_nLossAmt, 4);
                                l_objRow["% Net Profit/Loss"] = Math.Round((l_nProfitableAmt + l_nLossAmt) * 100 / l_nTotalAmount, 4);
                                f_objCalculatedParameters.Rows.Add(l_objRow);
                            }
                            // The short row uses the cover-side amounts built up in
                            // l_nShortTotalAmt by the scalar CalculateProfitLoss.
                            if (m_chkShortSetting.Checked && l_nShortTotalAmt > 0)
                            {
                                l_objRow = f_objCalculatedParameters.NewRow();
                                l_objRow["Buy"] = l_strBuyKey;
                                l_objRow["Sell"] = l_strSellKey;
                                l_objRow["TotalTrades"] = l_nShortNumberOfTrades;
                                l_objRow["ProfitableTrades"] = l_nShortProfitableTrades;
                                l_objRow["TotalProfit"] = Math.Round(l_nShortTotalProfit, 4);
                                l_objRow["TotalLoss"] = Math.Round(l_nShortTotalLoss, 4);
                                l_objRow["LargestProfit"] = Math.Round(l_nShortLargestProfit, 4);
                                l_objRow["LargestLoss"] = Math.Round(l_nShortMinLoss, 4);
                                l_objRow["EvenTrades"] = l_nShortEvenTrades;
                                l_objRow["Type"] = "Short";
                                l_objRow["NetProfit/Loss"] = Math.Round(l_nShortTotalProfit + l_nShortTotalLoss, 4);
                                l_objRow["% Net Profit/Loss"] = Math.Round(((l_nShortTotalProfit + l_nShortTotalLoss) * 100 / l_nShortTotalAmt), 4);
                                f_objCalculatedParameters.Rows.Add(l_objRow);
                            }
                        }


                    }
                }
                // With only buy-side points and an exit rule on, long trades can still be
                // simulated: each one exits through the stop, target or no-activity rule instead
                // of a sell signal.
                if (m_objConditions[0].Points.Count > 0 && m_objConditions[1].Points.Count == 0 && m_chkLongSetting.Checked && (m_chkStopLoss.Checked || m_chkTargetProfit.Checked || m_chkNoActivity.Checked))
                {
                    CalculateProfitLoss(m_objConditions[0].Points, Indicators.Mode.Long, ref f_objCalculatedParameters);
                }
                else if (m_objConditions[1].Points.Count > 0 && m_objConditions[0].Points.Count == 0 && m_chkShortSetting.Checked && (m_chkStopLoss.Checked || m_chkTargetProfit.Checked || m_chkNoActivity.Checked))
                {
                    // The mirror case: only sell-side points, so short trades are opened on them
                    // and closed by the exit rules alone.
                    CalculateProfitLoss(m_objConditions[1].Points, Indicators.Mode.Short, ref f_objCalculatedParameters);
                }
            }
            catch (Exception l_objException)
            {
                // The code 47 passed here is also passed by every other handler in this partial
                // file.
                CErrorLog.WriteLog(m_strFormName, "CalculateParameters()", "Message :- " + l_objException.Message + " Stacktrace :- " + l_objException.StackTrace + "", 47);
            }
        }

        /// <summary>
        /// Simulates one-sided trades for each key. Each entry is closed only by
        /// CalculateSecondPoint scanning down to bar 1, then the next entry is the first point
        /// below that exit. A row is added to the ref table for every key that traded.
        /// </summary>
        private void CalculateProfitLoss(Dictionary<string, List<int>> f_nDictionaryPoints, Indicators.Mode f_nMode, ref DataTable f_objCalculatedParameters)
        {
            try
            {
                string l_strKey;
                int l_nBuyPoint, l_nSecondPoint, l_nCounter, l_nEvenCounter, l_nProfitableTrades;
                double l_nProfit, l_nTotalAmt, l_nSecondTradePrice, l_nLargestProfit, l_nTotalProfit, l_nTotalLoss, l_nLargestLoss;
                DataRow l_objRow;

                foreach (KeyValuePair<string, List<int>> pair in f_nDictionaryPoints)
                {
                    // The lists are read from index 0, so each key is expected to have at least
                    // one point.
                    l_nBuyPoint = pair.Value[0];
                    l_nSecondPoint = 0;
                    l_nCounter = l_nEvenCounter = l_nProfitableTrades = 0;
                    l_nProfit = l_nTotalAmt = l_nSecondTradePrice = l_nLargestProfit = l_nTotalProfit = l_nTotalLoss = l_nLargestLoss = 0;
                    l_strKey = pair.Key;

                    // The loop ends when no exit rule fires before bar 1. In that case
                    // CalculateSecondPoint returns the lower bound 0.
                    while (true)
                    {
                        if (f_nMode == Indicators.Mode.Long)
                        {
                            // Passing 0 as the lower bound lets the scan run to the last bar,
                            // because there is no opposite signal to stop at.
                            if (l_nBuyPoint > 0)
                                l_nSecondPoint = CalculateSecondPoint(Convert.ToDouble(m_objCandles.Rows[l_nBuyPoint - 1]["nClosingPrice"]), l_nBuyPoint, 0, m_bIsStopLossTrailing, Indicators.Mode.Long, out l_nSecondTradePrice);

                            if (l_nSecondPoint <= 0)
                                break;

                            if (l_nBuyPoint > 0 && l_nSecondPoint > 0)
                            {
                                l_nCounter++;

                                // Passing true makes the scalar helper use the rule's exit price
                                // in place of the exit bar's close.
                                l_nProfit = CalculateProfitLoss(l_nBuyPoint, l_nSecondPoint, l_nSecondTradePrice, Indicators.Mode.Long, true, ref l_nTotalAmt);

                                if (l_nProfit > 0)
                                {
                                    if (l_nProfit > l_nLargestProfit)
                                    {
                                        l_nLargestProfit = l_nProfit;
                                    }
                                    l_nTotalProfit += l_nProfit;
                                    l_nProfitableTrades++;
                                }
                                else if (l_nProfit == 0)
                                    l_nEvenCounter++;
                                else
                                {
                                    if (l_nProfit < l_nLargestLoss)
                                        l_nLargestLoss = l_nProfit;
                                    l_nTotalLoss += l_nProfit;
                                }
                            }
                            // The next long entry must lie below the exit ID, so trades for the
                            // same key do not overlap.
                            l_nBuyPoint = pair.Value.Find(x => x < l_nSecondPoint);
                        }
                        else
                        {
                            // In short mode the points are sell signals. The entry is the close at
                            // that bar, and the scan looks for the cover.
                            if (l_nBuyPoint > 0)
                                l_nSecondPoint = CalculateSecondPoint(Convert.ToDouble(m_objCandles.Rows[l_nBuyPoint - 1]["nClosingPrice"]), l_nBuyPoint, 0, m_bIsStopLossTrailing, Indicators.Mode.Short, out l_nSecondTradePrice);

                            if (l_nSecondPoint <= 0)
                                break;

                            if (l_nBuyPoint > 0 && l_nSecondPoint > 0)
                            {
                                l_nCounter++;

                                // With Short and true, the helper treats the close at the entry
                                // bar as the sale price and the exit price as the cover price. For
                                // example, 200 and 190 with no slip give a profit of 10.
                                l_nProfit = CalculateProfitLoss(l_nBuyPoint, l_nSecondPoint, l_nSecondTradePrice, Indicators.Mode.Short, true, ref l_nTotalAmt);

                                if (l_nProfit > 0)
                                {
                                    if (l_nProfit > l_nLargestProfit)
                                    {
                                        l_nLargestProfit = l_nProfit;
                                    }
                                    l_nTotalProfit += l_nProfit;
                                    l_nProfitableTrades++;
                                }
                                else if (l_nProfit == 0)
                                    l_nEvenCounter++;
                                else
                                {
                                    if (l_nProfit < l_nLargestLoss)
                                        l_nLargestLoss = l_nProfit;
                                    l_nTotalLoss += l_nProfit;
                                }
                            }
                            // The same below-the-exit rule applies to the next short entry.
                            l_nBuyPoint = pair.Value.Find(x => x < l_nSecondPoint);
                        }
                    }

                    // Keys that never completed a trade produce no row. This also keeps the
                    // percentage from dividing by zero.
                    if (l_nTotalAmt > 0)
                    {
                        l_objRow = f_objCalculatedParameters.NewRow();
                        // The side without a condition is filled with a fixed label, because its
                        // exits come from the rules, not from signals.
                        l_objRow["Buy"] = (f_nMode == Indicators.Mode.Long) ? l_strKey : "TargetProfit/StopLoss/NoActivity";
                        l_objRow["Sell"] = (f_nMode == Indicators.Mode.Short) ? l_strKey : "TargetProfit/StopLoss/NoActivity";
                        l_objRow["TotalTrades"] = l_nCounter;
                        l_objRow["ProfitableTrades"] = l_nProfitableTrades;
                        l_objRow["TotalProfit"] = Math.Round(l_nTotalProfit, 4);
                        l_objRow["TotalLoss"] = Math.Round(l_nTotalLoss, 4);
                        l_objRow["LargestProfit"] = Math.Round(l_nLargestProfit, 4);
                        l_objRow["LargestLoss"] = Math.Round(l_nLargestLoss, 4);
                        l_objRow["EvenTrades"] = l_nEvenCounter;
                        l_objRow["Type"] = f_nMode.ToString();
                        l_objRow["NetProfit/Loss"] = Math.Round(l_nTotalProfit + l_nTotalLoss, 4);
                        // The percentage is net result over the summed entry or cover costs
                        // including slip. For example, −3 over 150 gives −2.
                        l_objRow["% Net Profit/Loss"] = Math.Round((l_nTotalProfit + l_nTotalLoss) * 100 / l_nTotalAmt, 4);
                        f_objCalculatedParameters.Rows.Add(l_objRow);
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CalculateProfitLoss(Dictionary<string, List<int>> f_nDictionaryPoints, Mode f_nMode, ref DataTable f_objCalculatedParameters)", l_objException.Message, 47);
            }
        }

        /// <summary>
        /// Prices one trade, charges slip on both sides, adds the cost side to the ref amount and
        /// returns the net result. The caller counts the trade; this method only prices it. On an
        /// exception it logs and returns 0.
        /// </summary>
        private double CalculateProfitLoss(int f_nShortBuyPoint, int f_nShortSellPoint, double f_nSecondTradePrice, Indicators.Mode f_objMode, bool f_bIsCondChecked, ref double f_nShortTotalAmt)
        {
            double l_nProfit = 0.0;
            double l_nSlip = 0.0;
            try
            {

                //---Here Slip Amount*No Of Trade Taken*2 is Deducted---
                //---Slip is Deducted For The Buy Entry's as Well as for Sell Entry's---{ BUY SELL }

                double l_nShortOriginalPrice = Convert.ToDouble(m_objCandles.Rows[f_nShortBuyPoint - 1]["nClosingPrice"]);
                // By default both prices are the closes at the two given bars, and the first is
                // the cost side.
                double l_nShortSecondPrice = Convert.ToDouble(m_objCandles.Rows[f_nShortSellPoint - 1]["nClosingPrice"]);

                // Exit rules give a price that differs from a bar close. For Long it replaces the
                // selling side; for Short it replaces the cost side, which there is the cover
                // price.
                if (f_bIsCondChecked)
                    if (f_objMode == Indicators.Mode.Long)
                    {
                        l_nShortSecondPrice = f_nSecondTradePrice;
                    }
                    else
                    {
                        l_nShortOriginalPrice = f_nSecondTradePrice;
                    }

                // Each side pays the larger of the percentage slip and the minimum, as in the long
                // calculation of CalculateParameters.
                l_nSlip += (l_nShortOriginalPrice * m_nSlipPercentage / 100) > m_nMinSlipRate ? (l_nShortOriginalPrice * m_nSlipPercentage / 100) : m_nMinSlipRate;
                l_nSlip += (l_nShortSecondPrice * m_nSlipPercentage / 100) > m_nMinSlipRate ? (l_nShortSecondPrice * m_nSlipPercentage / 100) : m_nMinSlipRate;

                // The running amount grows by the cost side plus both slips. Callers later divide
                // net profit by this sum to get the percentage.
                f_nShortTotalAmt = f_nShortTotalAmt + (l_nShortOriginalPrice + l_nSlip);
                // For a Long with exit rules: entry 100, exit price 108 and slip 0.6 give 7.4.
                l_nProfit = l_nShortSecondPrice - l_nShortOriginalPrice - l_nSlip;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CalculateProfitLoss(int f_nShortBuyPoint, int f_nShortSellPoint, ref double f_nShortTotalAmt)", "Message :- " + l_objException.Message + " Stacktrace :- " + l_objException.StackTrace + "", 47);
            }
            return l_nProfit;
        }

        /// <summary>
        /// Scans bars from just after f_nUpper down to just above f_nLower and returns the first
        /// bar where the target, stop or no-activity rule fires, with its exit price in the out
        /// value. If none fires, it returns f_nLower priced at that bar's close, or price 0 when
        /// f_nLower is 0.
        /// </summary>
        private int CalculateSecondPoint(double f_nTradePrice, int f_nUpper, int f_nLower, bool f_bIsTrailing, Indicators.Mode f_objMode, out double f_nSecondTradePrice)
        {
            f_nSecondTradePrice = 0;
            int l_nSecondPoint = 0;
            try
            {
                double l_nTrailedPrice = 0;
                double l_nPrice = 0;
                double l_nFactorPrice = 0;
                l_nFactorPrice = f_nTradePrice * m_nSlipPercentage / 100;
                // l_nSecondPoint counts bars since entry, starting at 1 for the first scanned bar,
                // and is matched against the no-activity limit.
                l_nSecondPoint = 1;

                // Long stops sit below the entry and short stops above it. A stop loss of 5 on an
                // entry of 100 gives 95 long or 105 short. A value of 0 means no fixed stop.
                double l_nActualStopLossPrice = (f_objMode == Indicators.Mode.Long ? (m_chkStopLoss.Checked && m_nStopLoss > 0 ? (f_nTradePrice * (100 - m_nStopLoss) / 100) : 0) : (m_nStopLoss > 0 ? (f_nTradePrice * (100 + m_nStopLoss) / 100) : 0));
                // Long targets sit above the entry and short targets below it. A target of 10 on
                // 100 gives 110 long or 90 short.
                double l_nTargetProfit = (f_objMode == Indicators.Mode.Long ? (m_chkTargetProfit.Checked && m_nTargetProfit > 0 ? (f_nTradePrice * (100 + m_nTargetProfit) / 100) : 0) : (m_nTargetProfit > 0 ? (f_nTradePrice * (100 - m_nTargetProfit) / 100) : 0));

                l_nFactorPrice = l_nFactorPrice > m_nMinSlipRate ? l_nFactorPrice : m_nMinSlipRate;
                // IDs fall as bars move forward in time, so counting i down walks from the entry
                // toward the later bound, which itself is excluded.
                for (int i = f_nUpper - 1; i > f_nLower; i--, l_nSecondPoint++)
                {
                    l_nPrice = Convert.ToDouble(m_objCandles.Rows[i - 1]["nClosingPrice"]);
                    l_nFactorPrice = l_nPrice * m_nSlipPercentage / 100 > m_nMinSlipRate ? l_nPrice * m_nSlipPercentage / 100 : m_nMinSlipRate;
                    // Trailing only starts once price has moved by the minimum profit. Until then
                    // the candidate is the current stop, so nothing changes.
                    if (f_bIsTrailing)
                    {
                        if (f_objMode == Indicators.Mode.Long)
                        {
                            if (l_nPrice >= f_nTradePrice * (100 + m_nMinProfit) / 100)
                                l_nTrailedPrice = l_nPrice * (100 - m_ntrailingStopLoss) / 100;
                            else
                                l_nTrailedPrice = l_nActualStopLossPrice;
                        }
                        else
                        {
                            if (l_nPrice <= f_nTradePrice * (100 - m_nMinProfit) / 100)
                                l_nTrailedPrice = l_nPrice * (100 + m_ntrailingStopLoss) / 100;
                            else
                                l_nTrailedPrice = l_nActualStopLossPrice;
                        }
                    }

                    // The stop only ratchets in the trade's favor. Long: entry 100, stop 95,
                    // trailing 3, minimum profit 2; a close of 104 gives 100.88, which replaces
                    // 95.
                    if (f_bIsTrailing && (f_objMode == Indicators.Mode.Long ? l_nTrailedPrice > l_nActualStopLossPrice : l_nTrailedPrice < l_nActualStopLossPrice))
                        l_nActualStopLossPrice = l_nTrailedPrice;

                    // The target is tested before the stop, so a bar that meets both exits at the
                    // target price.
                    if (m_nTargetProfit > 0)
                        if (f_objMode == Indicators.Mode.Long)
                        {
                            if (l_nPrice >= l_nTargetProfit)
                            {
                                f_nSecondTradePrice = l_nTargetProfit;
                                return i;
                            }
                        }
                        else
                        {
                            if (l_nPrice <= l_nTargetProfit)
                            {
                                f_nSecondTradePrice = l_nTargetProfit;
                                return i;
                            }
                        }

                    // The stop test runs only when a stop-loss percentage is set, so a trailed
                    // stop is never hit if the fixed stop is 0. In the example, a later close of
                    // 100.5 is below 100.88 and exits at 100.88.
                    if (m_nStopLoss > 0)
                        if (f_objMode == Indicators.Mode.Long)
                        {
                            if (l_nActualStopLossPrice >= l_nPrice)
                            {
                                f_nSecondTradePrice = l_nActualStopLossPrice;
                                return i;
                            }
                        }
                        else
                        {
                            if (l_nActualStopLossPrice <= l_nPrice)
                            {
                                f_nSecondTradePrice = l_nActualStopLossPrice;
                                return i;
                            }
                        }
                    // m_nNoActivityBar is 0 when the option is off, and the counter starts at 1,
                    // so this never fires then. With 3, the trade exits at the third bar's close.
                    if (l_nSecondPoint == m_nNoActivityBar)
                    {
                        f_nSecondTradePrice = l_nPrice;
                        return i;
                    }

                }
                // No rule fired, so the trade ends at the bound itself. When the bound is 0, the
                // price stays 0 and callers read that as no exit.
                if (f_nLower > 0)
                    f_nSecondTradePrice = Convert.ToDouble(m_objCandles.Rows[f_nLower - 1]["nClosingPrice"]);
                return f_nLower;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CalculateSecondPoint()", "Message :- " + l_objException.Message + " Stacktrace :- " + l_objException.StackTrace + "", 47);
            }
            // After a logged exception the method returns the same fallback as a scan that found
            // no exit.
            if (f_nLower > 0)
                f_nSecondTradePrice = Convert.ToDouble(m_objCandles.Rows[f_nLower - 1]["nClosingPrice"]);
            return f_nLower;

        }

        /// <summary>
        /// Swaps the first two elements in place and returns the same array. The array needs at
        /// least two elements.
        /// </summary>
        private string[] swapElements(string[] f_objArrayCondition)
        {
            string l_objTemp = f_objArrayCondition[0];
            f_objArrayCondition[0] = f_objArrayCondition[1];
            f_objArrayCondition[1] = l_objTemp;
            return f_objArrayCondition;
        }
        /// <summary>
        /// Treats f_nTimeSpan as seconds after a fixed base date, then adds a number of days
        /// derived from m_nMaxPeriod and the bar duration.
        /// </summary>
        private DateTime FindDate(string f_strDuration, double f_nTimeSpan)
        {
            int l_nDays = 0;
            // The multiplier gives enough calendar days to cover m_nMaxPeriod bars: minutes ×1,
            // daily ×3, weekly ×8, monthly ×32. Any other string adds 0 days. For example, a
            // period of 20 on daily bars adds 60 days.
            switch (f_strDuration)
            {
                case MINUTES_STRING:
                    l_nDays = m_nMaxPeriod;
                    break;
                case DAILY_STRING:
                    l_nDays = m_nMaxPeriod * 3;
                    break;
                case WEEKLY_STRING:
                    l_nDays = m_nMaxPeriod * 8;
                    break;
                case MONTHLY_STRING:
                    l_nDays = m_nMaxPeriod * 32;
                    break;
            }
            DateTime l_objDate = Convert.ToDateTime("1/1/1980");

            // Seconds are added first and then the days, so the result is the base date plus the
            // timestamp plus the period allowance.
            l_objDate = l_objDate.AddSeconds(f_nTimeSpan);

            return l_objDate.AddDays(l_nDays);
        }
    }
}
