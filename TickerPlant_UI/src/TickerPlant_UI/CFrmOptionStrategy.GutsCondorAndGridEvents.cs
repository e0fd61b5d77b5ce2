/*
 * Builds and filters a grid of guts option-strategy rows and handles the filter, date and
 * form-event work around it. The Apply handler checks the filter boxes, copies the combo
 * selections into form fields, picks a default strike-band percentage and calls
 * FormAndProcessRequest. CalculationForGuts uses those fields. It takes strikes from the second
 * table of m_objDataSet and premium strings from m_objHashForCE and m_objHashForPE, pairs a lower
 * call strike with a higher put strike around the spot, and adds each pair that passes
 * CheckFilters to m_objDataTable, which is bound to m_dgvGridView. The symbol combo handler
 * rebuilds the expiry list through the exchange data objects and FillExpiryDate. The holiday
 * helpers move a date back or forward past weekends and holiday dates given as a '|' separated
 * list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategy : frmUIBaseAsync, IGeneralUIWindow
    {
        #region METHODS
        /// <summary>
        /// Fills m_objDataTable with one row per pair of a call strike and a put strike for long or
        /// short guts. It finds the strike nearest m_nSpotPrice, keeps the strikes inside a
        /// percentage band around it, and pairs each strike below that centre with each strike
        /// above it. It reads m_objDataSet, both premium hashes, m_nSpotPrice, m_strExpiry,
        /// m_nLotSize and m_nPercentage, so these must be set first. Prices are read only when
        /// m_strStrategy equals one of the two guts constants.
        /// </summary>
        private void CalculationForGuts()
        {
            DataTable objDataSetOptionRate;
            objDataSetOptionRate = default(DataTable);
            string strDescriptionPE;
            strDescriptionPE = "";
            string strStrategyDescription = "";

            // nProfit and nLoss are declared outside every loop and never reset. A long guts run
            // leaves nProfit at 0 and a short guts run leaves nLoss at 0, and both values still go
            // into the Key column and into CheckFilters.
            double nProfit = 0;
            double nStrikePrice;
            double nLoss = 0;
            double nDiffForTwoStrikePrice = 0;
            double nPEDeltaValue = 0;
            double nCEDeltaValue = 0;
            double nCEImpliedVolatility;
            double nPEImpliedVolatility;
            double nCEStrikePrice;
            double nAboveBEP = 0;
            double nBelowBEP = 0;
            double nDays;
            double nDiffOfMidPriceStrickPrice;
            double nAbsValStrikePrice;
            ArrayList objMidPrice;
            double nMaxProfit;
            objMidPrice = new ArrayList();

            objDataSetOptionRate = m_objDataSet.Tables[1];

            // Column 0 of each row in the second table holds a strike. The spacing is the first
            // strike minus the second, so it is positive only when strikes are listed from high to
            // low. For example, 110 then 100 gives 10.
            if (m_objDataSet.Tables[1].Rows.Count > 1)
            {
                nDiffForTwoStrikePrice = Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
            }
            else
            {
                // With one row or none the spacing stays 0, so the loop below can pick only a
                // strike exactly equal to the spot.
                m_objDataTable.Clear();
            }
            // nDays is passed to the implied-volatility and delta calls for every pair.
            nDays = CCommonOptionCalFunctions.GetDays(m_strExpiry);

            nDiffOfMidPriceStrickPrice = 0;
            m_objDataTable.Clear();
            if (objDataSetOptionRate != null)
            {
                if (objDataSetOptionRate.Rows.Count > 0)
                {
                    for (int iCntRow = 0; iCntRow < objDataSetOptionRate.Rows.Count; iCntRow++)
                    {
                        nDiffOfMidPriceStrickPrice = Convert.ToDouble(objDataSetOptionRate.Rows[iCntRow][0]);

                        // A strike is kept when its distance from the spot is at most half the
                        // spacing. For strikes 110, 100 and 90 with spot 103, the spacing is 10
                        // and half of it is 5, so only 100 (distance 3) passes. A spot exactly
                        // midway between two strikes lets both pass, and the one listed first
                        // becomes the centre.
                        nAbsValStrikePrice = Math.Abs((nDiffOfMidPriceStrickPrice - m_nSpotPrice));

                        if (nAbsValStrikePrice <= (nDiffForTwoStrikePrice / 2.00))
                        {
                            objMidPrice.Add(nDiffOfMidPriceStrickPrice);
                        }
                    }
                    if (objMidPrice.Count >= 1)
                    {
                        // Despite its name, nMaxProfit holds the centre strike from the first
                        // match. The band and the split into call side and put side are both
                        // measured from it.
                        nMaxProfit = Convert.ToDouble(objMidPrice[0]);
                        double nDeviation;
                        // The deviation is half of m_nPercentage, taken as a percent of the centre
                        // strike. With centre 100 and m_nPercentage 10 it is 1 * 5 = 5, so the
                        // band is 95 to 105 inclusive.
                        nDeviation = (nMaxProfit / 100) * (m_nPercentage / 2);
                        // The list is reused: it is cleared here and refilled with every strike
                        // inside the band, the centre included.
                        objMidPrice.Clear();

                        for (int iCnt = 0; iCnt < objDataSetOptionRate.Rows.Count; iCnt++)
                        {
                            nDiffOfMidPriceStrickPrice = Convert.ToDouble(objDataSetOptionRate.Rows[iCnt][0]);

                            if (nDiffOfMidPriceStrickPrice >= nMaxProfit - nDeviation && nDiffOfMidPriceStrickPrice <= nMaxProfit + nDeviation)
                            {
                                objMidPrice.Add(nDiffOfMidPriceStrickPrice);
                            }
                        }

                        m_objDataTable.Clear();
                        for (int iCnt = 0; iCnt < objMidPrice.Count; iCnt++)
                        {
                            nCEStrikePrice = Convert.ToDouble(objMidPrice[iCnt]);
                            // Only strikes strictly below the centre serve as the call leg. The
                            // inner loop needs a strike strictly above it, so the centre itself is
                            // never used as either leg.
                            if (nCEStrikePrice < nMaxProfit)
                            {
                                // A call strike that is not a key in m_objHashForCE produces no
                                // rows.
                                if (m_objHashForCE.ContainsKey(nCEStrikePrice))
                                {
                                    strDescriptionPE = (String)m_objHashForCE[(nCEStrikePrice)];

                                    // The hash value is a '|' separated string. Index 0 is read as
                                    // the price for short guts and index 1 for long guts, and the
                                    // put hash is read the same way.
                                    string[] strKeyValueCEGuts = strDescriptionPE.Split('|');

                                    for (int iCnt1 = 0; iCnt1 < objMidPrice.Count; iCnt1++)
                                    {
                                        // A row is created on every inner pass but is added only
                                        // when the put key exists and CheckFilters accepts it;
                                        // other rows are discarded.
                                        DataRow objRow = m_objDataTable.NewRow();
                                        double nLongPrice = 0.0;
                                        double nShortPrice = 0.0;

                                        nStrikePrice = Convert.ToDouble(objMidPrice[iCnt1]);
                                        if (nCEStrikePrice != nStrikePrice)
                                        {

                                            if (nStrikePrice > nMaxProfit)
                                            {
                                                // A put strike missing from m_objHashForPE is
                                                // skipped for this call strike.
                                                if (m_objHashForPE.ContainsKey(nStrikePrice))
                                                {
                                                    String strDescriptionCEGuts = (String)m_objHashForPE[(nStrikePrice)];
                                                    string[] strKeyValude = strDescriptionCEGuts.Split('|');

                                                    // String.Split always returns at least one element,
                                                    // so this test always passes. The Length > 1 tests
                                                    // inside decide whether prices are read, and when
                                                    // they fail both prices stay 0.
                                                    if (strKeyValueCEGuts.Length >= 1 && strKeyValude.Length >= 1)
                                                    {
                                                        if (m_strStrategy == OPTION_STRATEGY_LONG_GUTS)
                                                        {
                                                            if (strKeyValueCEGuts.Length > 1 && strKeyValude.Length > 1)
                                                            {
                                                                nShortPrice = Convert.ToDouble(strKeyValueCEGuts[1]);
                                                                nLongPrice = Convert.ToDouble(strKeyValude[1]);
                                                                strStrategyDescription = "(BUY)" + nCEStrikePrice + " - (BUY)" + nStrikePrice;
                                                                // Long guts buys the lower-strike call and the
                                                                // higher-strike put, so the worst case is the
                                                                // premiums paid minus the strike gap. For a call at
                                                                // 95 costing 9, a put at 105 costing 8 and lot 50:
                                                                // (9 + 8 + 95 - 105) * 50 = 350. The breakevens are
                                                                // 95 + 17 = 112 above and 105 - 17 = 88 below.
                                                                nLoss = (nShortPrice + nLongPrice + nCEStrikePrice - nStrikePrice) * m_nLotSize;
                                                                nAboveBEP = nCEStrikePrice + (nShortPrice + nLongPrice);
                                                                nBelowBEP = nStrikePrice - (nShortPrice + nLongPrice);
                                                            }
                                                        }
                                                        if (m_strStrategy == OPTION_STRATEGY_SHORT_GUTS)
                                                        {
                                                            if (strKeyValueCEGuts.Length > 1 && strKeyValude.Length > 1)
                                                            {
                                                                nShortPrice = Convert.ToDouble(strKeyValueCEGuts[0]);
                                                                nLongPrice = Convert.ToDouble(strKeyValude[0]);
                                                                strStrategyDescription = "(SELL)" + nCEStrikePrice + " - (SELL)" + nStrikePrice;
                                                                // Short guts uses the index 0 prices in the same
                                                                // formula, so premiums 9 and 8 on strikes 95 and 105
                                                                // with lot 50 also give a profit of 350. The
                                                                // breakeven formulas match long guts.
                                                                nProfit = (nShortPrice + nLongPrice + nCEStrikePrice - nStrikePrice) * m_nLotSize;
                                                                nAboveBEP = nCEStrikePrice + (nShortPrice + nLongPrice);
                                                                nBelowBEP = nStrikePrice - (nShortPrice + nLongPrice);
                                                            }
                                                        }
                                                        //For PE Delta
                                                        nPEImpliedVolatility = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePrice, 0, nDays, 0, nLongPrice, "PE");
                                                        // Each leg's implied volatility is solved from its
                                                        // own premium, nLongPrice for the put and
                                                        // nShortPrice for the call, and then used for that
                                                        // leg's delta. A zero premium therefore flows into
                                                        // both calls.
                                                        nPEDeltaValue = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePrice, 0, nDays, 0, nPEImpliedVolatility, "PE");
                                                        //For CE Delta
                                                        nCEImpliedVolatility = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nCEStrikePrice, 0, nDays, 0, nShortPrice, "CE");
                                                        nCEDeltaValue = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nCEStrikePrice, 0, nDays, 0, nCEImpliedVolatility, "CE");

                                                        //To difff for Short-Guts
                                                        if (m_strStrategy == OPTION_STRATEGY_SHORT_GUTS)
                                                        {
                                                            // Both deltas are negated for the sold position
                                                            // before being summed, so the net delta reflects the
                                                            // short side.
                                                            nPEDeltaValue = nPEDeltaValue * -1.0;
                                                            nCEDeltaValue = nCEDeltaValue * -1.0;
                                                        }
                                                    }

                                                    //Net Delta
                                                    double nNetDelta = nPEDeltaValue + nCEDeltaValue;
                                                    // Most row columns come from the fields captured by
                                                    // m_BtnApply_Click. Only the breakeven branch below
                                                    // reads the live m_TPComboStrategy text.
                                                    objRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchange;
                                                    objRow[TERMINAL_COLUMN_STRATEGY_NAME] = m_strStrategy;
                                                    objRow[TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                                                    objRow[TERMINAL_COLUMN_STRATEGY_TREND] = m_strTrend;
                                                    // The breakeven columns follow the combo text. For
                                                    // long guts, Above gets nAboveBEP and Below gets
                                                    // nBelowBEP; any other text swaps them, so the short
                                                    // example above shows 88 as Above and 112 as Below.
                                                    if (m_TPComboStrategy.Text == OPTION_STRATEGY_LONG_GUTS)
                                                    {
                                                        objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = nAboveBEP.ToString("0.00");
                                                        objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = nBelowBEP.ToString("0.00");

                                                    }
                                                    else
                                                    {
                                                        objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = nBelowBEP.ToString("0.00");
                                                        objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = nAboveBEP.ToString("0.00");
                                                    }
                                                    // Only the measure for the chosen side is written:
                                                    // max loss for long guts, max profit for short guts.
                                                    if (m_strStrategy == OPTION_STRATEGY_LONG_GUTS)
                                                    {
                                                        objRow[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = nLoss.ToString("0.00");
                                                    }
                                                    else if (this.m_strStrategy == OPTION_STRATEGY_SHORT_GUTS)
                                                    {
                                                        objRow[TERMINAL_COLUMN_STRATEGY_MAX_PROFIT] = nProfit.ToString("0.00");
                                                    }
                                                    objRow["Description"] = strStrategyDescription;
                                                    objRow[TERMINAL_COLUMN_NAME_NDELTA] = nNetDelta.ToString("0.00");
                                                    // The Key packs these '|' separated fields in order:
                                                    // symbol, the literal 2, put strike, call strike,
                                                    // expiry, lot size, upper breakeven, strike spacing,
                                                    // profit, loss, option type and percentage. Anything
                                                    // that splits this key depends on that order.
                                                    objRow["Key"] = m_strSymbol + "|2|" + nStrikePrice.ToString() + "|" + nCEStrikePrice.ToString() + "|" + m_strExpiry + "|" + m_nLotSize.ToString() + "|" + nAboveBEP.ToString("0.00") + "|" + nDiffForTwoStrikePrice + "|" + nProfit.ToString("0.00") + "|" + nLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage.ToString();
                                                    // Only nAboveBEP is passed as the breakeven to
                                                    // filter on, so the BEP range is checked against the
                                                    // upper breakeven alone.
                                                    if (CheckFilters(nLoss, nProfit, nAboveBEP, nNetDelta))
                                                    {
                                                        m_objDataTable.Rows.Add(objRow);
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The table is rebound even when no pair was added, which leaves an empty
                        // grid with its columns.
                        m_dgvGridView.DataSource = m_objDataTable;
                        // The font size is truncated to an int and the default cell font is
                        // rebuilt at that size. Every strategy-name cell then gets an underlined
                        // Verdana font of the same size, the same styling
                        // m_dgvGridView_RowStateChanged reapplies.
                        m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                        m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                        FontStyle nFontStyle = m_dgvGridView.Font.Style | FontStyle.Underline;
                        for (int iCnt = 0; iCnt < m_dgvGridView.Rows.Count; iCnt++)
                        {
                            m_dgvGridView.Rows[iCnt].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new Font("Verdana", m_nCurrentFont, nFontStyle);
                        }
                    }
                    else
                    {
                        // No strike lies within half a spacing of the spot, so the grid is
                        // unbound; m_objDataTable was already cleared above.
                        m_dgvGridView.DataSource = null;
                    }
                }
            }
        }

        private void CalculationForLongCondor()
        {


        }
        private void CalculationForShortCondor()
        {


        }

        private bool CheckFilters(double f_nLoss, double f_nProfit, double f_nBEP, double f_nDelta)
        {
            if (m_txtMaxLoss1.Text != "" && f_nLoss <= Convert.ToDouble(m_txtMaxLoss1.Text))
            {
                return false;
            }
            if (m_txtMaxLoss2.Text != "" && f_nLoss > Convert.ToDouble(m_txtMaxLoss2.Text))
            {
                return false;
            }
            if (m_txtMaxProfit1.Text != "" && f_nProfit <= Convert.ToDouble(m_txtMaxProfit1.Text))
            {
                return false;
            }
            if (m_txtMaxProfit2.Text != "" && f_nProfit > Convert.ToDouble(m_txtMaxProfit2.Text))
            {
                return false;
            }
            // The delta range is applied only when at least one delta box differs from the text
            // "0.00". When both show 0.00 there is no delta filter.
            if (m_TPDelta1.Text != "0.00" || m_TPDelta2.Text != "0.00")
            {
                if (m_TPDelta1.Text != "" && f_nDelta <= Convert.ToDouble(m_TPDelta1.Text))
                {
                    return false;
                }
                if (m_TPDelta2.Text != "" && f_nDelta > Convert.ToDouble(m_TPDelta2.Text))
                {
                    return false;
                }
            }
            // The breakeven range applies only when both BEP boxes are enabled.
            if (m_txtBEP1.Enabled && m_txtBEP2.Enabled)
            {
                if (m_txtBEP1.Text != "" && f_nBEP <= Convert.ToDouble(m_txtBEP1.Text))
                {
                    return false;
                }
                if (m_txtBEP2.Text != "" && f_nBEP > Convert.ToDouble(m_txtBEP2.Text))
                {
                    return false;
                }
            }
            // This is reached only for rows that passed every range. The box values are copied
            // into the Min/Max fields and m_nFilterFlag is set to 1. Empty boxes leave those
            // fields as they were here, whereas ValidateFilters resets them to 0.
            if (m_txtMaxProfit1.Text != "")
            {
                m_nMaxProfitMin = Convert.ToDouble(m_txtMaxProfit1.Text);
            }
            if (m_txtMaxProfit2.Text != "")
            {
                m_nMaxProfitMax = Convert.ToDouble(m_txtMaxProfit2.Text);
            }
            if (m_txtMaxLoss1.Text != "")
            {
                m_nMaxLossMin = Convert.ToDouble(m_txtMaxLoss1.Text);
            }
            if (m_txtMaxLoss2.Text != "")
            {
                m_nMaxLossMax = Convert.ToDouble(m_txtMaxLoss2.Text);
            }
            if (m_txtBEP1.Text != "")
            {
                m_nBEPMin = Convert.ToDouble(m_txtBEP1.Text);
            }
            if (m_txtBEP2.Text != "")
            {
                m_nBEPMax = Convert.ToDouble(m_txtBEP2.Text);
            }
            if (m_TPDelta1.Text != "")
            {
                m_nDeltaMin = Convert.ToDouble(m_TPDelta1.Text);
            }
            if (m_TPDelta2.Text != "")
            {
                m_nDeltaMax = Convert.ToDouble(m_TPDelta2.Text);
            }
            m_nFilterFlag = 1;
            // A negative loss or profit is rejected whatever the boxes hold. This drops long guts
            // pairs whose strike gap exceeds the combined premium: premiums 3 and 4 on strikes 95
            // and 105 give (7 - 10) * lot, which is below 0.
            if (f_nLoss < 0.00 || f_nProfit < 0.00)
            {
                return false;
            }
            return true;
        }

        private bool ValidateFilters()
        {
            if (m_txtMaxLoss1.Text != "")
            {
                m_nMaxLossMin = Convert.ToDouble(m_txtMaxLoss1.Text);

            }
            else
            {
                m_nMaxLossMin = 0;
            }
            if (m_txtMaxLoss2.Text != "")
            {
                m_nMaxLossMax = Convert.ToDouble(m_txtMaxLoss2.Text);
            }
            else
            {
                m_nMaxLossMax = 0;
            }
            if (m_TPDelta1.Text != "")
            {
                m_nDeltaMin = Convert.ToDouble(m_TPDelta1.Text);
            }
            else
            {
                m_nDeltaMin = 0;
            }
            if (m_TPDelta2.Text != "")
            {
                m_nDeltaMax = Convert.ToDouble(m_TPDelta2.Text);

            }
            else
            {
                m_nDeltaMax = 0;
            }
            if (m_txtMaxProfit1.Text != "")
            {
                m_nMaxProfitMin = Convert.ToDouble(m_txtMaxProfit1.Text);
            }
            else
            {
                m_nMaxProfitMin = 0;
            }
            if (m_txtMaxProfit2.Text != "")
            {
                m_nMaxProfitMax = Convert.ToDouble(m_txtMaxProfit2.Text);
            }
            else
            {
                m_nMaxProfitMax = 0;
            }
            if (m_txtBEP1.Text != "")
            {
                m_nBEPMin = Convert.ToDouble(m_txtBEP1.Text);
            }
            else
            {
                m_nBEPMin = 0;
            }
            if (m_txtBEP2.Text != "")
            {
                m_nBEPMax = Convert.ToDouble(m_txtBEP2.Text);
            }
            else
            {
                m_nBEPMax = 0;
            }
            if (m_TPDelta1.Text != "")
            {
                // A bullish trend forbids a negative lower delta unless the strategy combo shows
                // BULLLISH_CALL_BACK_SPREAD. The inner empty-text test repeats the outer guard.
                if (m_TPComboTrend.Text == "BULLISH" && m_TPDelta1.Text != "" && Convert.ToDouble(m_TPDelta1.Text) < 0.00 && m_TPComboStrategy.Text != BULLLISH_CALL_BACK_SPREAD)
                {
                    CTopMostMessageBox.Show("Delta cannot be less than 0 for BULLISH trend.", "Option Strategy");
                    return false;
                }
                // This bearish check reads the upper delta box, and is guarded on that box being
                // filled.
                if (m_TPDelta2.Text != "" && m_TPComboTrend.Text == "BEARISH" && m_TPComboStrategy.Text != BEARISH_PUT_BACK_SPREAD && Convert.ToDouble(m_TPDelta2.Text) > 0.00)
                {
                    CTopMostMessageBox.Show("Delta cannot be more than 0 for BEARISH trend.", "Option Strategy");
                    return false;
                }
                // Runs only when the upper delta box is filled as well as the lower one.
                if (m_TPDelta2.Text != "" && Convert.ToDouble(m_TPDelta1.Text) > Convert.ToDouble(m_TPDelta2.Text))
                {
                    CTopMostMessageBox.Show("Invalid entry for Delta.", "Option Strategy");
                    return false;
                }
            }

            // A minimum above its maximum is rejected, while equal values such as 500 and 500
            // pass. The BEP boxes get no order check here.
            if (m_txtMaxLoss1.Text != "" && m_txtMaxLoss2.Text != "" && Convert.ToDouble(m_txtMaxLoss1.Text) > Convert.ToDouble(m_txtMaxLoss2.Text))
            {
                CTopMostMessageBox.Show("Invalid entry for Max Loss.", "Option Strategy");
                return false;
            }

            if (m_txtMaxProfit1.Text != "" && m_txtMaxProfit2.Text != "" && Convert.ToDouble(m_txtMaxProfit1.Text) > Convert.ToDouble(m_txtMaxProfit2.Text))
            {
                CTopMostMessageBox.Show("Invalid entry for Max Profit.", "Option Strategy");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the nearest day on or before f_objDate that is not a Saturday, a Sunday or a
        /// listed holiday, where the list entries are parsed with DateTime.Parse under the current
        /// culture. It recurses one day back for each skipped day: a Sunday goes to Saturday and
        /// then to Friday if Friday is not listed. Blank entries are ignored.
        /// </summary>
        private DateTime GetValidDscDate(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            bool bIsHoliday = f_objDate.DayOfWeek == DayOfWeek.Sunday || f_objDate.DayOfWeek == DayOfWeek.Saturday;
            try
            {
                string[] strDateArr;
                string strValues = f_strHolidayList.ToString();
                strDateArr = strValues.Split('|');
                DateTime objDate;
                objDate = new DateTime();
                for (int iHoliday = 0; iHoliday < strDateArr.Length; iHoliday++)
                {
                    if (strDateArr[iHoliday].Trim() != "")
                    {
                        objDate = DateTime.Parse(strDateArr[iHoliday]);
                        // The weekend test is also made before the loop, so with an empty or blank
                        // holiday list a Saturday or Sunday is still skipped.
                        if ((DateTime.Compare(f_objDate.Date, objDate.Date) == 0) || f_objDate.DayOfWeek == DayOfWeek.Sunday || f_objDate.DayOfWeek == DayOfWeek.Saturday)
                        {
                            bIsHoliday = true;
                            break;
                        }
                        else
                        {
                            // A non-matching entry clears the flag only until a later entry
                            // matches. The result is therefore true when any entry equals the day
                            // or the day is a weekend.
                            bIsHoliday = false;
                        }
                    }
                }
            }

            catch (Exception e)
            {
                // If an entry fails to parse, the loop stops and the flag keeps its value at that
                // point: the weekend test or the previous entry's result. Later entries are not
                // checked for this day.
                CErrorLog.WriteLog(m_strFormName, "GetValidDscDate()", e.Message, 3);
            }
            if (bIsHoliday)
            {
                // Each step back re-reads and re-parses the whole list, and a run of consecutive
                // holidays costs one stack frame per day.
                return GetValidDscDate(f_objDate.AddDays(-1), f_strHolidayList);
            }
            return f_objDate;
        }

        private string GetDates(string f_strDateText)
        {
            // Reformats the text as a two-digit day, three-letter month and four-digit year joined
            // by hyphens, then upper-cases it. Parsing and the month name both follow the current
            // culture, and text that is not a date throws FormatException to the caller.
            f_strDateText = Convert.ToDateTime(f_strDateText).ToString("dd-MMM-yyyy").ToUpper();
            return f_strDateText;
        }

        /// <summary>
        /// Mirror of GetValidDscDate that moves forward to the next day that is neither a holiday
        /// nor a weekend, with the same parse-failure behaviour.
        /// </summary>
        private DateTime GetValidDate(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            // The flag starts true for Saturday and Sunday, so weekends are skipped even when the
            // list is empty or blank.
            bool bIsHoliday = f_objDate.DayOfWeek == DayOfWeek.Sunday || f_objDate.DayOfWeek == DayOfWeek.Saturday;
            try
            {
                string[] strDateArr;
                string strValues = f_strHolidayList.ToString();
                strDateArr = strValues.Split('|');
                DateTime objDate;
                objDate = new DateTime();
                for (int iHoliday = 0; iHoliday < strDateArr.Length; iHoliday++)
                {
                    if (strDateArr[iHoliday].Trim() != "")
                    {
                        objDate = DateTime.Parse(strDateArr[iHoliday]);
                        if ((DateTime.Compare(f_objDate.Date, objDate.Date) == 0) || f_objDate.DayOfWeek == DayOfWeek.Sunday || f_objDate.DayOfWeek == DayOfWeek.Saturday)
                        {
                            bIsHoliday = true;
                            break;
                        }
                        else
                        {
                            bIsHoliday = false;
                        }
                    }
                }
            }

            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "GetValidDate()", e.Message, 3);
            }
            if (bIsHoliday)
            {
                // Steps forward one day per skipped day: Saturday goes to Sunday and then to
                // Monday if Monday is not listed.
                return GetValidDate(f_objDate.AddDays(1), f_strHolidayList);
            }
            return f_objDate;
        }

        /// <summary>
        /// Reports only whether the given date is a holiday or weekend, without moving it.
        /// </summary>
        private bool GetValidDateCalculate(DateTime f_objDateCalculate, StringBuilder f_strHolidayList)
        {
            // Uses the same test as the two stepping helpers. A parse failure leaves the flag as
            // it stood when the failing entry was reached.
            bool bIsHoliday = f_objDateCalculate.DayOfWeek == DayOfWeek.Sunday || f_objDateCalculate.DayOfWeek == DayOfWeek.Saturday;
            try
            {
                string[] strDateArr;
                string strValues = f_strHolidayList.ToString();
                strDateArr = strValues.Split('|');
                DateTime objDate;
                objDate = new DateTime();
                for (int iHoliday = 0; iHoliday < strDateArr.Length; iHoliday++)
                {
                    if (strDateArr[iHoliday].Trim() != "")
                    {
                        objDate = DateTime.Parse(strDateArr[iHoliday]);
                        if ((DateTime.Compare(f_objDateCalculate.Date, objDate.Date) == 0) || f_objDateCalculate.DayOfWeek == DayOfWeek.Sunday || f_objDateCalculate.DayOfWeek == DayOfWeek.Saturday)
                        {
                            bIsHoliday = true;
                            break;
                        }
                        else
                        {
                            bIsHoliday = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "GetValidDateCalculate()", e.Message, 3);
            }
            // Both branches return the same flag, so the result is simply whether the day is a
            // weekend or matched an entry.
            if (bIsHoliday)
            {
                return bIsHoliday;
            }
            return bIsHoliday;
        }

        private void m_BtnApply_Click(Object sender, EventArgs e)
        {
            try
            {
                // Operator precedence groups this as (panel visible && no workspace load) ||
                // (m_nFilterFlag == 1 && workspace load). Filters are validated only in those
                // cases, and in every other case filtering is switched off by clearing
                // m_nFilterFlag.
                if (m_bIsProfilePanelVisible == true && (CheckWorkSpaceLoad == false) || (m_nFilterFlag == 1 && CheckWorkSpaceLoad == true))
                {
                    // A failed validation returns before the data set and grid are cleared, so the
                    // previous results stay on screen.
                    if (ValidateFilters() == false) { m_nFilterFlag = 0; return; }
                    else
                    {
                        m_nFilterFlag = 1;
                    }
                }
                else
                {
                    m_nFilterFlag = 0;
                }
                // Old results are cleared and the grid unbound before the new request. With an
                // empty symbol the method stops here and leaves an empty grid.
                m_objDataSet.Clear();
                m_dgvGridView.DataSource = null;
                if (m_TPComboSymbol.Text != "")
                {
                    // These fields are the snapshot that the guts calculation and its row Key
                    // read. Changing a combo later has no effect on them until Apply is pressed
                    // again.
                    m_strExchange = m_TPComboExchg.Text;
                    m_strSymbol = m_TPComboSymbol.Text;
                    m_strStrategy = m_TPComboStrategy.Text;
                    m_strTrend = m_TPComboTrend.Text;
                    m_strExpiry = m_TPComboExpiry.Text;
                    m_strOption = m_TPComboOption.Text;
                    // The typed percentage is used only when m_nPercentage is already above 0 and
                    // the text is neither empty nor "0". Otherwise OPTSTK gets 15 and any other
                    // option type gets 5, and that default is written back into the combo.
                    // Non-integer text makes Convert.ToInt32 throw, and the catch below logs it.
                    if (m_TPComboPercentage.Text != "" && m_nPercentage > 0 && m_TPComboPercentage.Text != "0")
                    {
                        m_nPercentage = Convert.ToInt32(m_TPComboPercentage.Text);
                    }
                    else
                    {
                        if (m_TPComboOption.Text == "OPTSTK")
                        {
                            m_nPercentage = 15;
                        }
                        else
                        {
                            m_nPercentage = 5;
                        }
                        m_TPComboPercentage.Text = Convert.ToString(m_nPercentage);
                    }
                    FormAndProcessRequest(m_strSymbol, m_strExpiry);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Adds to f_Expiry, as strings and in ascending order, each integer expiry that
        /// CheckForExpiry marks valid against the current timestamp. The input list is sorted in
        /// place, so the caller's list is reordered. Its elements must be boxed ints, or the
        /// foreach cast throws.
        /// </summary>
        private void FillExpiryDate(int f_nSegmentId, ArrayList f_nArrayExpiryDate, ref ArrayList f_Expiry)
        {
            f_nArrayExpiryDate.Sort();
            short nExpiryValidFlag = 1;
            DateTime dtLastTradeDate = Convert.ToDateTime("01/01/1980");
            string strExpiryDate = "";
            foreach (int nExpiryDate in f_nArrayExpiryDate)
            {
                int nActiveDate = 0;
                nActiveDate = TickerPlant_Common.CCommonFunctions.CurrentTimeStamp;

                // A -1 from CheckForExpiry stops the whole fill and keeps the expiries already
                // added.
                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(f_nSegmentId, nActiveDate, nExpiryDate, ref nExpiryValidFlag))
                {
                    return;
                }

                if (nExpiryValidFlag == 1)
                {
                    if (f_nSegmentId == 57)
                    {
                        strExpiryDate = nExpiryDate.ToString();
                    }
                    else
                    {
                        strExpiryDate = nExpiryDate.ToString();
                    }
                    f_Expiry.Add((String)strExpiryDate);
                }
            }
        }

        /// <summary>
        /// PURPOSE:	To check whether the key already exist or not.
        /// 
        /// INPUT		: 1.f_strKey
        /// 
        /// OUTPUT		: function return true or false.
        ///				: true if key Exist else false
        /// 
        /// </summary>
        public bool IsKeyExist(string f_strKey)
        {
            // Returns false for an empty m_ArrKeys without searching; otherwise it returns the
            // result of Contains.
            if (m_ArrKeys.Count > 0)
            {
                if (m_ArrKeys.Contains(f_strKey))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        public void CFrmOptionStrategy_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void CFrmOptionStrategy_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void CFrmOptionStrategy_DragEnter(object sender, DragEventArgs e)
        {
            // Setting Move on drag enter lets the form accept a drop. The grid and header do the
            // same, so a drop on any of the three reaches the form-level drop handler.
            e.Effect = DragDropEffects.Move;
        }

        private void m_dgvGridView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Forwards to the form-level handler so grid and header drops share one path, and
                // any exception is logged.
                CFrmOptionStrategy_DragDrop(sender, e);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DragDrop()", exp.Message, 3);
            }
        }

        private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void m_PanelHeader_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                CFrmOptionStrategy_DragDrop(sender, e);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_DragDrop()", exp.Message, 3);
            }
        }
        private void m_PanelHeader_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            Keys lstrKey = e.KeyCode;

        }

        private void m_dgvGridView_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                // Reapplies the underlined Verdana font to the strategy-name column whenever a
                // row's state changes, matching the styling set after binding in
                // CalculationForGuts. Each event loops over every row. If the grid has no
                // strategy-name column, the cell indexer throws and the error is logged.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                FontStyle nFontStyle = m_dgvGridView.Font.Style | FontStyle.Underline;
                for (int iCnt = 0; iCnt < m_dgvGridView.Rows.Count; iCnt++)
                {
                    m_dgvGridView.Rows[iCnt].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new Font("Verdana", m_nCurrentFont, nFontStyle);
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_RowStateChanged()", exp.Message, 3);
            }
        }

        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void m_dgvGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void m_TPComboSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the expiry combo for the chosen symbol. The exchange data object fills
            // objExpiryList with CE expiries, FillExpiryDate keeps the valid ones, and each is
            // converted to display text for the exchange's segment. A -1 from the lookup returns
            // with the combo empty, and an exchange other than the four checked also leaves it
            // empty.
            ArrayList objExpiryList = new ArrayList();
            ArrayList objArrayExpiryDate = new ArrayList();
            m_TPComboExpiry.Items.Clear();
            // The argument order differs by exchange. NSE takes symbol, option type and "CE"; MCX
            // and NCDEX take "OPTFUT", "CE" and symbol; NSE-CUR takes "OPTCUR", symbol and "CE".
            if (m_TPComboExchg.Text == "NSE" && -1 == m_objNSEDataInfo.GetExpiryDates(m_TPComboSymbol.Text, m_TPComboOption.Text, "CE", true, ref objExpiryList))
            {
                return;
            }
            if (m_TPComboExchg.Text == "MCX" && -1 == m_objMCXDataInfo.GetExpiryDates("OPTFUT", "CE", m_TPComboSymbol.Text, true, ref objExpiryList))
            {
                return;
            }
            if (m_TPComboExchg.Text == "NCDEX" && -1 == m_objNCDEXDataInfo.GetExpiryDates("OPTFUT", "CE", m_TPComboSymbol.Text, true, ref objExpiryList))
            {
                return;
            }

            if (m_TPComboExchg.Text == "NSE-CUR" && -1 == m_objNCXDataInfo.GetExpiryDates("OPTCUR", m_TPComboSymbol.Text, "CE", true, ref objExpiryList))
            {
                return;
            }

            FillExpiryDate(CUIFunctions.GetSegmentIdForString(m_TPComboExchg.Text), objExpiryList, ref objArrayExpiryDate);
            foreach (object nExpiryDate in objArrayExpiryDate)
            {
                m_TPComboExpiry.Items.Add(TickerPlant_Common.CCommonFunctions.ConvertToDateTime(Convert.ToDouble(nExpiryDate), Convert.ToString(CUIFunctions.GetSegmentIdForString(m_TPComboExchg.Text))));
            }
            // When any valid expiry exists, the first one, the lowest of the sorted values, is
            // preselected.
            if (m_TPComboExpiry.Items.Count != 0)
            {
                m_TPComboExpiry.SelectedIndex = 0;
            }

        }

        private void m_TPComboExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
