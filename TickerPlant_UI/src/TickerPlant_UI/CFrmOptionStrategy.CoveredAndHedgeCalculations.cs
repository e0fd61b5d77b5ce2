/*
 * Builds candidate two-strike option rows from the strike list in m_objDataSet and binds them to
 * m_dgvGridView, with one builder per strategy variant. Every builder takes the same path: it
 * derives a strike gap from the first two rows of Tables[1], picks the first strike within half a
 * gap of the near strike from Tables[0], widens that into a band of m_nPercentage percent, and
 * turns each band strike on one side into a row with profit, loss, breakeven and net-delta
 * figures. Per-strike figures come from pipe-separated strings in m_objHashForCE or
 * m_objHashForPE, and volatility and delta come from CCommonOptionCalFunctions. All builders share
 * m_objDataTable, which each clears and refills, so only the latest call's rows are shown;
 * m_objDataSet, both lookups, m_strExpiry, m_nLotSize, m_nPercentage and m_nSpotPrice must be set
 * before any builder runs. Each row must pass CheckFilters before it is added, and the
 * strategy-name cells are restyled after binding.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using FennoRel;
using TickerPlant_Common;
using System.Drawing;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategy : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Builds the covered-call rows. A near strike is bought and a strike at or above the first
        /// adjacent strike is sold, one row per candidate. Any exception is shown in a message box
        /// and the grid keeps whatever it was last bound to.
        /// </summary>
        private void CalculationForCoveredCall()
        {
            // Failures below end in the catch at the bottom. These include a missing table or row,
            // a value that will not convert to double, or a reference strike with no entry in
            // m_objHashForCE.
            try
            {
                // This list is used twice: the first pass fills it with strikes close to the near
                // strike, then it is cleared and refilled with the strikes inside the percentage
                // band.
                ArrayList alADjacentStrikeRate = new ArrayList();

                DataTable dtDataTable = new DataTable();
                string strDescription = "";
                double dMaxProfit = 0;
                double dMaxLoss = 0;
                double dProfitableAbove = 0;
                double dProfitableBelow = 0;

                double dYear = 0;
                double dNegithD = 0;
                double dNegithG = 0;
                double dNegithV = 0;
                double dNetDelta = 0;

                // Column 0 of Tables[1] is read as a strike in every pass; indexing Tables[1]
                // throws when the set holds fewer than two tables.
                dtDataTable = m_objDataSet.Tables[1];

                // The gap is row 0 minus row 1 of the strike column, so it is positive only when
                // row 0 holds the larger strike. Example: strikes 110, 100, 90 give 10. With one
                // row it stays 0, and the first pass then keeps only strikes equal to the near
                // strike. With a negative gap no absolute distance can be at or below half of it,
                // so no candidate is found.
                if (m_objDataSet.Tables[1].Rows.Count > 1)
                {
                    dProfitableBelow = Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
                }

                else
                    m_objDataTable.Clear();

                // Clearing drops the previous call's rows; once a builder has bound the grid to
                // this same table instance, the grid shows it emptied until rows are added again.
                m_objDataTable.Clear();
                // dYear is computed once from m_strExpiry and fed into every volatility and delta
                // call below.
                dYear = CCommonOptionCalFunctions.GetDays(m_strExpiry);

                // The near strike is column 1 of the first row of Tables[0]; an empty Tables[0]
                // throws here, before the grid is touched.
                double dDoubleNearStrike = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0][1].ToString());
                double dNegistive = 0;
                // Only an empty Tables[1] reaches the branch that unbinds the grid; a non-empty
                // table with no usable candidate still binds the emptied m_objDataTable.
                if (dtDataTable != null && dtDataTable.Rows.Count > 0)
                {
                    for (int i = 0; i < dtDataTable.Rows.Count; i++)
                    {
                        double dFurtStrike = Convert.ToDouble(dtDataTable.Rows[i][0]);
                        dNegistive = Math.Abs(dFurtStrike - dDoubleNearStrike);
                        // The first pass keeps strikes whose distance from the near strike is at
                        // most half the gap. Example: gap 10 and near strike 102 keep 100
                        // (distance 2) and drop 110 (8) and 90 (12).
                        if (dNegistive <= dProfitableBelow / 2)
                        {
                            alADjacentStrikeRate.Add(dFurtStrike);
                        }
                    }
                    // With no strike close enough, row building is skipped and the grid is bound
                    // to the cleared table.
                    if (alADjacentStrikeRate.Count >= 1)
                    {
                        // The reference strike is the first match in table order, not the largest,
                        // so with two matches the row order of Tables[1] decides which one is
                        // used.
                        double dMaximumADjecentStrike = Convert.ToDouble(alADjacentStrikeRate[0]);
                        // The band is m_nPercentage percent of the reference strike on each side.
                        // Example: reference 100 and m_nPercentage 10 give a range of 10, so
                        // strikes 90 through 110 qualify; with 0 only strikes equal to the
                        // reference qualify.
                        double dStrikeRange = dMaximumADjecentStrike / 100 * m_nPercentage;
                        alADjacentStrikeRate.Clear();

                        for (int i = 0; i < dtDataTable.Rows.Count; i++)
                        {
                            double dFurtStrike = Convert.ToDouble(dtDataTable.Rows[i][0]);

                            // Both ends of the band are inclusive, so with a non-negative
                            // percentage the reference strike lands in its own band.
                            if ((dFurtStrike >= (dMaximumADjecentStrike - dStrikeRange)) && (dFurtStrike <= (dMaximumADjecentStrike + dStrikeRange)))
                            {
                                alADjacentStrikeRate.Add(dFurtStrike);
                            }
                        }

                        m_objDataTable.Clear();
                        // The reference entry is read without a ContainsKey check: the Hashtable
                        // returns null for a missing key and the Split then throws into the catch.
                        // Keys are compared as boxed doubles, so an entry stored under another
                        // numeric type would not match.
                        string strSellKey = (string)m_objHashForCE[(Convert.ToDouble(dMaximumADjecentStrike))];
                        string[] dataSell = strSellKey.Split('|');

                        for (int i = 0; i < alADjacentStrikeRate.Count; i++)
                        {
                            double dBuyOrder = Convert.ToDouble(alADjacentStrikeRate[i]);

                            // Only band strikes at or above the reference become rows; in the
                            // example above, 100 and 110 qualify and 90 is skipped.
                            if (dBuyOrder >= dMaximumADjecentStrike)
                            {
                                // A row is created per candidate but joins the table only when
                                // CheckFilters accepts it.
                                DataRow dr = m_objDataTable.NewRow();
                                double dFurtStrikeCBBid = 0;
                                double dFurtStrikeCOffer = 0;
                                double dFurtStrikeCSellBid = 0;
                                // A candidate strike with no entry in m_objHashForCE produces no
                                // row at all.
                                if (m_objHashForCE.ContainsKey(Convert.ToDouble(dBuyOrder)))
                                {
                                    string strKey = (string)m_objHashForCE[(Convert.ToDouble(dBuyOrder))];
                                    string[] FurtStrikeCData = strKey.Split('|');

                                    // Split returns at least one element, so this test passes for
                                    // any looked-up string; the inner two-field test decides what
                                    // gets priced.
                                    if (FurtStrikeCData.Length >= 1 && dataSell.Length >= 1)
                                    {
                                        // For a single-field entry this block is skipped.
                                        // strDescription, dMaxProfit and dProfitableAbove then
                                        // keep the previous candidate's values, or their initial
                                        // empty and zero values, and the prices passed to the
                                        // volatility calls stay 0.
                                        if (FurtStrikeCData.Length > 1 && dataSell.Length >= 1)
                                        {
                                            // Field 1 of the candidate's entry and field 0 of the
                                            // reference strike's entry are the prices handed to
                                            // the volatility calls below.
                                            dFurtStrikeCBBid = Convert.ToDouble(FurtStrikeCData[1]);
                                            dFurtStrikeCSellBid = Convert.ToDouble(dataSell[0]);

                                            strDescription = "(BUY - 1)" + dDoubleNearStrike.ToString("0.00") + " - (SELL-1)" + dBuyOrder.ToString();

                                            dMaxLoss = 0;
                                            // Max profit is (field 0 minus near strike plus
                                            // candidate) times the lot size. Example: field 0 of
                                            // 3, near 102, candidate 110 and lot 50 give (3 - 102
                                            // + 110) x 50 = 550.
                                            dMaxProfit = (Convert.ToDouble(FurtStrikeCData[0]) - dDoubleNearStrike + dBuyOrder) * (double)m_nLotSize;
                                            // Breakeven is the near strike less field 0: with the
                                            // numbers above, 102 - 3 = 99, shown as the
                                            // profitable-above figure.
                                            dProfitableAbove = dDoubleNearStrike - Convert.ToDouble(FurtStrikeCData[0]);
                                        }
                                        // Each leg's volatility feeds the delta call for the same
                                        // second argument. The three legs pass 0, the candidate
                                        // and the reference strike there in turn, all with
                                        // m_nSpotPrice and dYear.
                                        var vNearST = CCommonOptionCalFunctions.CalculateImpliedVolatility(dDoubleNearStrike, 0, 0, dYear, 0, dFurtStrikeCOffer, "CE");
                                        dNegithD = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, 0, 0, dYear, 0, vNearST, "CE");
                                        var vBuyFurtST = CCommonOptionCalFunctions.CalculateImpliedVolatility(dDoubleNearStrike, dBuyOrder, 0, dYear, 0, dFurtStrikeCBBid, "CE");
                                        dNegithG = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, dBuyOrder, 0, dYear, 0, vBuyFurtST, "CE");
                                        var vSellFurtST = CCommonOptionCalFunctions.CalculateImpliedVolatility(dDoubleNearStrike, dMaximumADjecentStrike, 0, dYear, 0, dFurtStrikeCSellBid, "CE");
                                        dNegithV = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, dMaximumADjecentStrike, 0, dYear, 0, vSellFurtST, "CE");
                                        // The reference-strike delta is negated so it subtracts
                                        // from the net figure.
                                        dNegithV = dNegithV * -1;
                                    }

                                    // The negated reference delta counts twice. Example: deltas
                                    // 0.6 and 0.4 with a reference delta of 0.5 give 0.6 + 0.4 + 2
                                    // x (-0.5) = 0.00.
                                    dNetDelta = dNegithD + dNegithG + (2 * dNegithV);
                                    dr[TERMINAL_COLUMN_SEXCHANGE] = this.m_strExchange;
                                    dr[TERMINAL_COLUMN_STRATEGY_NAME] = this.m_strStrategy;
                                    dr[TERMINAL_COLUMN_SSCRIP_NAME] = this.m_strSymbol;
                                    dr[TERMINAL_COLUMN_STRATEGY_TREND] = this.m_strTrend;
                                    // This builder fills only the profitable-above and max-profit
                                    // columns; the other two stay DBNull and show blank.
                                    dr[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = dProfitableAbove.ToString("0.00");
                                    dr[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = DBNull.Value;
                                    dr[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = DBNull.Value;
                                    dr[TERMINAL_COLUMN_STRATEGY_MAX_PROFIT] = dMaxProfit.ToString("0.00");
                                    dr["Description"] = strDescription;
                                    dr[TERMINAL_COLUMN_NAME_NDELTA] = dNetDelta.ToString("0.00");
                                    // The key holds 13 pipe-separated fields: symbol, the literal
                                    // 2, near strike, candidate, expiry, lot size, breakeven,
                                    // strike gap, max profit, max loss, m_strOption, m_nPercentage
                                    // and reference strike. The strikes and the gap use default
                                    // formatting, and the money figures use two decimals.
                                    dr["Key"] = m_strSymbol + "|" + "2" + "|" + dDoubleNearStrike.ToString() + "|" + dBuyOrder.ToString() + "|" + m_strExpiry + "|" + m_nLotSize.ToString() + "|" + dProfitableAbove.ToString("0.00") + "|" + dProfitableBelow + "|" + dMaxProfit.ToString("0.00") + "|" + dMaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage.ToString() + "|" + dMaximumADjecentStrike;

                                    // CheckFilters receives the raw doubles rather than the
                                    // formatted strings, so display rounding does not change which
                                    // rows pass.
                                    if (CheckFilters(dMaxLoss, dMaxProfit, dProfitableAbove, dNetDelta))
                                    {
                                        m_objDataTable.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                    }

                    // Binding happens even when no row passed, which shows an empty grid rather
                    // than the previous result.
                    m_dgvGridView.DataSource = m_objDataTable;
                    // The default cell font is rebuilt at the current size converted to a whole
                    // number, so 8.25 becomes 8, in the grid's own font name and style.
                    m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Underline is added on top of the grid font's style for the strategy-name
                    // cells.
                    FontStyle bold = m_dgvGridView.Font.Style | FontStyle.Underline;
                    // Each bound row's strategy-name cell gets its own Verdana font at that
                    // whole-number size.
                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font =
                        new Font("Verdana", m_nCurrentFont, bold);
                    }
                }

                else
                {
                    // Reached only when Tables[1] has no rows; unbinding empties the grid instead
                    // of leaving the last result.
                    m_dgvGridView.DataSource = null;
                }
            }

            catch (Exception ex)
            {
                // Only the exception message is shown; the grid still shows m_objDataTable as it
                // stands, which may already be cleared.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Follows the covered-call path, but every entry is read from m_objHashForPE, only band
        /// strikes at or below the reference become rows, and deltas use "PE". Breakeven goes to
        /// the profitable-below column and max profit to the max-profit column.
        /// </summary>
        private void CalculationForCoveredPut()
        {
            try
            {
                ArrayList alADjacentStrikeRate = new ArrayList();

                DataTable dtDataTable = new DataTable();
                string strDescription = "";
                double dMaxProfit = 0;
                double dMaxLoss = 0;
                double dProfitableAbove = 0;
                double dProfitableBelow = 0;

                double dYear = 0;
                double dNegithD = 0;
                double dNegithG = 0;
                double dNegithV = 0;
                double dNetDelta = 0;

                dtDataTable = m_objDataSet.Tables[1];

                // The gap is taken as before. Example: strikes 300, 290, 280 give 300 - 290 = 10.
                if (m_objDataSet.Tables[1].Rows.Count > 1)
                {
                    dProfitableBelow = Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
                }
                else
                    m_objDataTable.Clear();

                m_objDataTable.Clear();
                dYear = CCommonOptionCalFunctions.GetDays(m_strExpiry);

                double dDoubleNearStrike = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0][1].ToString());
                double dNegithstive = 0;
                if (dtDataTable != null && dtDataTable.Rows.Count > 0)
                {
                    for (int i = 0; i < dtDataTable.Rows.Count; i++)
                    {
                        double dFurtStrike = Convert.ToDouble(dtDataTable.Rows[i][0]);
                        dNegithstive = Math.Abs(dFurtStrike - dDoubleNearStrike);
                        // With gap 10 and near strike 292, only 290 (distance 2) is within 5, so
                        // it becomes the reference.
                        if (dNegithstive <= dProfitableBelow / 2)
                        {
                            alADjacentStrikeRate.Add(dFurtStrike);
                        }
                    }
                    if (alADjacentStrikeRate.Count >= 1)
                    {
                        double dMaximumADjecentStrike = Convert.ToDouble(alADjacentStrikeRate[0]);
                        // Example: reference 290 with m_nPercentage 5 gives 14.5, so the band runs
                        // from 275.5 to 304.5 and takes in 280, 290 and 300.
                        double dStrikeRange = dMaximumADjecentStrike / 100 * m_nPercentage;
                        alADjacentStrikeRate.Clear();

                        for (int i = 0; i < dtDataTable.Rows.Count; i++)
                        {
                            double dFurtStrike = Convert.ToDouble(dtDataTable.Rows[i][0]);

                            if ((dFurtStrike >= (dMaximumADjecentStrike - dStrikeRange)) && (dFurtStrike <= (dMaximumADjecentStrike + dStrikeRange)))
                            {
                                alADjacentStrikeRate.Add(dFurtStrike);
                            }
                        }

                        m_objDataTable.Clear();
                        // The reference entry comes from m_objHashForPE here; a missing key throws
                        // in the Split and ends in the catch.
                        string strSellKey = (string)m_objHashForPE[(Convert.ToDouble(dMaximumADjecentStrike))];
                        string[] dataSell = strSellKey.Split('|');

                        for (int i = 0; i < alADjacentStrikeRate.Count; i++)
                        {
                            double dBuyOrder = Convert.ToDouble(alADjacentStrikeRate[i]);

                            // This is the opposite side of the band: with the band above, 290 and
                            // 280 become rows and 300 is skipped.
                            if (dBuyOrder <= dMaximumADjecentStrike)
                            {
                                DataRow dr = m_objDataTable.NewRow();
                                double dFurtStrikeCBBid = 0;
                                double dFurtStrikeCOffer = 0;
                                double dFurtStrikeCSellBid = 0;
                                // Candidates with no entry in m_objHashForPE produce no row.
                                if (m_objHashForPE.ContainsKey(Convert.ToDouble(dBuyOrder)))
                                {
                                    string strKey = (string)m_objHashForPE[(Convert.ToDouble(dBuyOrder))];
                                    string[] FurtStrikeCData = strKey.Split('|');

                                    if (FurtStrikeCData.Length >= 1 && dataSell.Length >= 1)
                                    {
                                        if (FurtStrikeCData.Length > 1 && dataSell.Length >= 1)
                                        {
                                            dFurtStrikeCBBid = Convert.ToDouble(FurtStrikeCData[1]);
                                            dFurtStrikeCSellBid = Convert.ToDouble(dataSell[0]);

                                            // A single-field entry skips this block, leaving the
                                            // description and figures from the previous candidate.
                                            strDescription = "(SELL-1)" + dDoubleNearStrike.ToString("0.00") + " - (SELL-1)" + dBuyOrder.ToString();
                                            dMaxLoss = 0;
                                            // Max profit is (field 0 plus near strike minus
                                            // candidate) times the lot size. Example: field 0 of
                                            // 2, near 292, candidate 280 and lot 50 give (2 + 292
                                            // - 280) x 50 = 700.
                                            dMaxProfit = (Convert.ToDouble(FurtStrikeCData[0]) + dDoubleNearStrike - dBuyOrder) * (double)m_nLotSize;
                                            // Breakeven is near strike plus field 0, 292 + 2 =
                                            // 294. It is held in dProfitableAbove, which also
                                            // feeds CheckFilters and the key, and it is written to
                                            // the profitable-below column.
                                            dProfitableAbove = dDoubleNearStrike + Convert.ToDouble(FurtStrikeCData[0]);
                                        }
                                        // The three volatility and delta calls follow the
                                        // covered-call builder with option type "PE".
                                        var vNearST = CCommonOptionCalFunctions.CalculateImpliedVolatility(dDoubleNearStrike, 0, 0, dYear, 0, dFurtStrikeCOffer, "PE");
                                        dNegithD = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, 0, 0, dYear, 0, vNearST, "PE");
                                        var vBuyFurtST = CCommonOptionCalFunctions.CalculateImpliedVolatility(dDoubleNearStrike, dBuyOrder, 0, dYear, 0, dFurtStrikeCBBid, "PE");
                                        dNegithG = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, dBuyOrder, 0, dYear, 0, vBuyFurtST, "PE");
                                        var vSellFurtST = CCommonOptionCalFunctions.CalculateImpliedVolatility(dDoubleNearStrike, dMaximumADjecentStrike, 0, dYear, 0, dFurtStrikeCSellBid, "PE");
                                        dNegithV = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, dMaximumADjecentStrike, 0, dYear, 0, vSellFurtST, "PE");
                                        dNegithV = dNegithV * -1;
                                    }
                                    // The reference delta, after negation, is again counted twice
                                    // in the net figure.
                                    dNetDelta = dNegithD + dNegithG + (2 * dNegithV);
                                    dr[TERMINAL_COLUMN_SEXCHANGE] = this.m_strExchange;
                                    dr[TERMINAL_COLUMN_STRATEGY_NAME] = this.m_strStrategy;
                                    dr[TERMINAL_COLUMN_SSCRIP_NAME] = this.m_strSymbol;
                                    dr[TERMINAL_COLUMN_STRATEGY_TREND] = this.m_strTrend;
                                    // Profitable-above and max-loss stay DBNull in this builder.
                                    dr[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = DBNull.Value;
                                    dr[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = dProfitableAbove.ToString("0.00");
                                    dr[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = DBNull.Value;
                                    dr[TERMINAL_COLUMN_STRATEGY_MAX_PROFIT] = dMaxProfit.ToString("0.00");
                                    dr["Description"] = strDescription;
                                    dr[TERMINAL_COLUMN_NAME_NDELTA] = dNetDelta.ToString("0.00");
                                    dr["Key"] = m_strSymbol + "|" + "2" + "|" + dDoubleNearStrike.ToString() + "|" + dBuyOrder.ToString() + "|" + m_strExpiry + "|" + m_nLotSize.ToString() + "|" + dProfitableAbove.ToString("0.00") + "|" + dProfitableBelow + "|" + dMaxProfit.ToString("0.00") + "|" + dMaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage.ToString() + "|" + dMaximumADjecentStrike;

                                    // dMaxLoss is 0 at every call in this builder, so only the
                                    // other three figures can affect the filter.
                                    if (CheckFilters(dMaxLoss, dMaxProfit, dProfitableAbove, dNetDelta))
                                    {
                                        m_objDataTable.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                    }

                    // The grid is bound even when no candidate passed, as in the covered-call
                    // builder.
                    m_dgvGridView.DataSource = m_objDataTable;
                    m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    FontStyle bold = m_dgvGridView.Font.Style | FontStyle.Underline;
                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font =
                        new Font("Verdana", m_nCurrentFont, bold);
                    }
                }

                else
                {
                    // Only an empty Tables[1] unbinds the grid.
                    m_dgvGridView.DataSource = null;
                }
            }

            catch (Exception ex)
            {
                // Only the message is shown; m_objDataTable may already be cleared.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Uses the covered-call lookup, band and at-or-above side, but works out a loss instead.
        /// Max loss is computed, max profit is held at 0, and breakeven goes to the
        /// profitable-below column.
        /// </summary>
        private void CalculationForCallHedge()
        {
            try
            {
                ArrayList alADjacentStrikeRate = new ArrayList();

                DataTable dtDataTable = new DataTable();
                string strDescription = "";
                double dMaxProfit = 0;
                double dMaxLoss = 0;
                double dProfitableAbove = 0;
                double dProfitableBelow = 0;

                double dYear = 0;
                double dNegithD = 0;
                double dNegithG = 0;
                double dNegithV = 0;
                double dNetDelta = 0;

                dtDataTable = m_objDataSet.Tables[1];

                if (m_objDataSet.Tables[1].Rows.Count > 1)
                {
                    dProfitableBelow = Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
                }

                else
                    m_objDataTable.Clear();

                m_objDataTable.Clear();
                dYear = CCommonOptionCalFunctions.GetDays(m_strExpiry);

                double dDoubleNearStrike = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0][1].ToString());
                double dNegistive = 0;
                if (dtDataTable != null && dtDataTable.Rows.Count > 0)
                {
                    for (int i = 0; i < dtDataTable.Rows.Count; i++)
                    {
                        double dFurtStrike = Convert.ToDouble(dtDataTable.Rows[i][0]);
                        dNegistive = Math.Abs(dFurtStrike - dDoubleNearStrike);
                        if (dNegistive <= dProfitableBelow / 2)
                        {
                            alADjacentStrikeRate.Add(dFurtStrike);
                        }
                    }
                    if (alADjacentStrikeRate.Count >= 1)
                    {
                        double dMaximumADjecentStrike = Convert.ToDouble(alADjacentStrikeRate[0]);
                        double dStrikeRange = dMaximumADjecentStrike / 100 * m_nPercentage;
                        alADjacentStrikeRate.Clear();

                        for (int i = 0; i < dtDataTable.Rows.Count; i++)
                        {
                            double dFurtStrike = Convert.ToDouble(dtDataTable.Rows[i][0]);

                            if ((dFurtStrike >= (dMaximumADjecentStrike - dStrikeRange)) && (dFurtStrike <= (dMaximumADjecentStrike + dStrikeRange)))
                            {
                                alADjacentStrikeRate.Add(dFurtStrike);
                            }
                        }

                        m_objDataTable.Clear();
                        // The reference entry comes from m_objHashForCE; a missing key fails in
                        // the Split and ends in the catch.
                        string strSellKey = (string)m_objHashForCE[(Convert.ToDouble(dMaximumADjecentStrike))];
                        string[] dataSell = strSellKey.Split('|');

                        for (int i = 0; i < alADjacentStrikeRate.Count; i++)
                        {
                            double dBuyOrder = Convert.ToDouble(alADjacentStrikeRate[i]);

                            // Only band strikes at or above the reference become rows.
                            if (dBuyOrder >= dMaximumADjecentStrike)
                            {
                                DataRow dr = m_objDataTable.NewRow();

                                double dFurtStrikeCBBid = 0;
                                double dFurtStrikeCOffer = 0;
                                double dFurtStrikeCSellBid = 0;

                                // Candidates with no entry in m_objHashForCE produce no row.
                                if (m_objHashForCE.ContainsKey(Convert.ToDouble(dBuyOrder)))
                                {
                                    string strKey = (string)m_objHashForCE[(Convert.ToDouble(dBuyOrder))];
                                    string[] FurtStrikeCData = strKey.Split('|');

                                    if (FurtStrikeCData.Length >= 1 && dataSell.Length >= 1)
                                    {
                                        if (FurtStrikeCData.Length > 1 && dataSell.Length >= 1)
                                        {
                                            dFurtStrikeCBBid = Convert.ToDouble(FurtStrikeCData[1]);
                                            dFurtStrikeCSellBid = Convert.ToDouble(dataSell[0]);

                                            // A single-field entry skips this block, so the
                                            // description and figures carry over from the previous
                                            // candidate.
                                            strDescription = "(SELL-1)" + dDoubleNearStrike.ToString("0.00") + " - (BUY-1)" + dBuyOrder.ToString();

                                            // Max loss is (field 0 plus candidate minus near
                                            // strike) times the lot size. Example: field 0 of 3,
                                            // candidate 110, near 102 and lot 50 give (3 + 110 -
                                            // 102) x 50 = 550.
                                            dMaxLoss = (Convert.ToDouble(FurtStrikeCData[0]) + dBuyOrder - dDoubleNearStrike) * (double)m_nLotSize;
                                            // dMaxProfit is 0 at every call in this builder, so
                                            // its key field reads 0.00.
                                            dMaxProfit = 0;
                                            // Breakeven is the near strike less field 0, 102 - 3 =
                                            // 99. It is stored in dProfitableAbove and shown in
                                            // the profitable-below column.
                                            dProfitableAbove = dDoubleNearStrike - Convert.ToDouble(FurtStrikeCData[0]);
                                        }
                                        // The three volatility and delta calls use option type
                                        // "CE", as in the covered-call builder.
                                        var vNearST = CCommonOptionCalFunctions.CalculateImpliedVolatility(dDoubleNearStrike,
               0, 0, dYear, 0, dFurtStrikeCOffer, "CE");
                                        dNegithD = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, 0, 0, dYear, 0, vNearST, "CE");
                                        var vBuyFurtST = CCommonOptionCalFunctions.CalculateImpliedVolatility(dDoubleNearStrike, dBuyOrder, 0, dYear, 0, dFurtStrikeCBBid, "CE");
                                        dNegithG = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, dBuyOrder, 0, dYear, 0, vBuyFurtST, "CE");
                                        var vSellFurtST =
                                    CCommonOptionCalFunctions.CalculateImpliedVolatility(dDoubleNearStrike,
               dMaximumADjecentStrike, 0, dYear, 0, dFurtStrikeCSellBid, "CE");
                                        dNegithV = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, dMaximumADjecentStrike, 0, dYear, 0, vSellFurtST, "CE");
                                        dNegithV = dNegithV * -1;
                                    }
                                    // The negated reference delta is counted twice in the net
                                    // figure.
                                    dNetDelta = dNegithD + dNegithG + (2 * dNegithV);
                                    dr[TERMINAL_COLUMN_SEXCHANGE] = this.m_strExchange;
                                    dr[TERMINAL_COLUMN_STRATEGY_NAME] = this.m_strStrategy;
                                    dr[TERMINAL_COLUMN_SSCRIP_NAME] = this.m_strSymbol;
                                    dr[TERMINAL_COLUMN_STRATEGY_TREND] = this.m_strTrend;
                                    // Only profitable-below and max-loss are filled; the other two
                                    // columns stay DBNull.
                                    dr[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = DBNull.Value;
                                    dr[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = dProfitableAbove.ToString("0.00");
                                    dr[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = dMaxLoss.ToString("0.00");
                                    dr[TERMINAL_COLUMN_STRATEGY_MAX_PROFIT] = DBNull.Value;
                                    dr["Description"] = strDescription;
                                    dr[TERMINAL_COLUMN_NAME_NDELTA] = dNetDelta.ToString("0.00");
                                    dr["Key"] = m_strSymbol + "|" + "2" + "|" + dDoubleNearStrike.ToString() + "|" + dBuyOrder.ToString() + "|" + m_strExpiry + "|" + m_nLotSize.ToString() + "|" + dProfitableAbove.ToString("0.00") + "|" + dProfitableBelow + "|" + dMaxProfit.ToString("0.00") + "|" + dMaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage.ToString() + "|" + dMaximumADjecentStrike;

                                    // Rows enter the table only when CheckFilters accepts these
                                    // four raw values.
                                    if (CheckFilters(dMaxLoss, dMaxProfit, dProfitableAbove, dNetDelta))
                                    {
                                        m_objDataTable.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                    }

                    // The grid is bound even when the table is empty.
                    m_dgvGridView.DataSource = m_objDataTable;
                    m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    FontStyle bold = m_dgvGridView.Font.Style | FontStyle.Underline;
                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font =
                        new Font("Verdana", m_nCurrentFont, bold);
                    }
                }

                else
                {
                    // Only an empty Tables[1] unbinds the grid.
                    m_dgvGridView.DataSource = null;
                }
            }

            catch (Exception ex)
            {
                // Only the message is shown; m_objDataTable may already be cleared.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Follows the same path, with band strikes at or above the reference and deltas computed
        /// with "CE". The reference strike must have an entry in m_objHashForCE, and each candidate
        /// needs one in m_objHashForPE.
        /// </summary>
        private void CalculationForPutHedge()
        {
            try
            {
                ArrayList alADjacentStrikeRate = new ArrayList();

                DataTable dtDataTable = new DataTable();
                string strDescription = "";
                double dMaxProfit = 0;
                double dMaxLoss = 0;
                double dProfitableAbove = 0;
                double dProfitableBelow = 0;

                double dYear = 0;
                double dNegithD = 0;
                double dNegithG = 0;
                double dNegithV = 0;
                double dNetDelta = 0;

                dtDataTable = m_objDataSet.Tables[1];

                if (m_objDataSet.Tables[1].Rows.Count > 1)
                {
                    dProfitableBelow = Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
                }

                else
                    m_objDataTable.Clear();

                m_objDataTable.Clear();
                dYear = CCommonOptionCalFunctions.GetDays(m_strExpiry);

                double dDoubleNearStrike = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0][1].ToString());
                double dNegistive = 0;
                if (dtDataTable != null && dtDataTable.Rows.Count > 0)
                {
                    for (int i = 0; i < dtDataTable.Rows.Count; i++)
                    {
                        double dFurtStrike = Convert.ToDouble(dtDataTable.Rows[i][0]);
                        dNegistive = Math.Abs(dFurtStrike - dDoubleNearStrike);
                        if (dNegistive <= dProfitableBelow / 2)
                        {
                            alADjacentStrikeRate.Add(dFurtStrike);
                        }
                    }
                    if (alADjacentStrikeRate.Count >= 1)
                    {
                        double dMaximumADjecentStrike = Convert.ToDouble(alADjacentStrikeRate[0]);
                        double dStrikeRange = dMaximumADjecentStrike / 100 * m_nPercentage;
                        alADjacentStrikeRate.Clear();

                        for (int i = 0; i < dtDataTable.Rows.Count; i++)
                        {
                            double dFurtStrike = Convert.ToDouble(dtDataTable.Rows[i][0]);

                            if ((dFurtStrike >= (dMaximumADjecentStrike - dStrikeRange)) && (dFurtStrike <= (dMaximumADjecentStrike + dStrikeRange)))
                            {
                                alADjacentStrikeRate.Add(dFurtStrike);
                            }
                        }

                        m_objDataTable.Clear();
                        // The reference entry is read from m_objHashForCE; a missing key fails in
                        // the Split and ends in the catch.
                        string strSellKey = (string)m_objHashForCE[(Convert.ToDouble(dMaximumADjecentStrike))];
                        string[] dataSell = strSellKey.Split('|');

                        for (int i = 0; i < alADjacentStrikeRate.Count; i++)
                        {
                            double dBuyOrder = Convert.ToDouble(alADjacentStrikeRate[i]);

                            // Only band strikes at or above the reference become rows.
                            if (dBuyOrder >= dMaximumADjecentStrike)
                            {
                                DataRow dr = m_objDataTable.NewRow();

                                double dFurtStrikeCBBid = 0;
                                double dFurtStrikeCOffer = 0;
                                double dFurtStrikeCSellBid = 0;

                                // Candidate entries are looked up in m_objHashForPE; a candidate
                                // without one produces no row.
                                if (m_objHashForPE.ContainsKey(Convert.ToDouble(dBuyOrder)))
                                {
                                    string strKey = (string)m_objHashForPE[(Convert.ToDouble(dBuyOrder))];
                                    string[] FurtStrikeCData = strKey.Split('|');

                                    if (FurtStrikeCData.Length >= 1 && dataSell.Length >= 1)
                                    {
                                        if (FurtStrikeCData.Length > 1 && dataSell.Length >= 1)
                                        {
                                            dFurtStrikeCBBid = Convert.ToDouble(FurtStrikeCData[1]);
                                            dFurtStrikeCSellBid = Convert.ToDouble(dataSell[0]);

                                            // A single-field entry skips this block, so the
                                            // description and figures carry over from the previous
                                            // candidate.
                                            strDescription = "(BUY-1)" + dDoubleNearStrike.ToString("0.00") + " - (BUY-1)" + dBuyOrder.ToString();

                                            // Max loss is (near strike plus field 0 minus
                                            // candidate) times the lot size. Example: near 102,
                                            // field 0 of 2, candidate 110 and lot 50 give (102 + 2
                                            // - 110) x 50 = -300, so any candidate above near
                                            // strike plus field 0 yields a negative figure.
                                            dMaxLoss = (dDoubleNearStrike + Convert.ToDouble(FurtStrikeCData[0]) - dBuyOrder) * (double)m_nLotSize;
                                            dMaxProfit = 0;
                                            // Breakeven is the near strike plus field 0, 102 + 2 =
                                            // 104, shown in the profitable-above column.
                                            dProfitableAbove = dDoubleNearStrike + Convert.ToDouble(FurtStrikeCData[0]);
                                        }
                                        // All three volatility and delta calls in this builder
                                        // pass option type "CE".
                                        var vNearST = CCommonOptionCalFunctions.CalculateImpliedVolatility(dDoubleNearStrike,
            0, 0, dYear, 0, dFurtStrikeCOffer, "CE");
                                        dNegithD = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, 0, 0, dYear, 0, vNearST, "CE");

                                        var vBuyFurtST = CCommonOptionCalFunctions.CalculateImpliedVolatility(dDoubleNearStrike,
            dBuyOrder, 0, dYear, 0, dFurtStrikeCBBid, "CE");

                                        dNegithG = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, dBuyOrder, 0, dYear, 0, vBuyFurtST, "CE");

                                        var vSellFurtST = CCommonOptionCalFunctions.CalculateImpliedVolatility(dDoubleNearStrike,
            dMaximumADjecentStrike, 0, dYear, 0, dFurtStrikeCSellBid, "CE");

                                        dNegithV = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, dMaximumADjecentStrike, 0, dYear, 0, vSellFurtST, "CE");

                                        // Negation makes the reference delta subtract from the net
                                        // figure.
                                        dNegithV = dNegithV * -1;
                                    }
                                    // The reference delta counts twice, as in the other builders.
                                    dNetDelta = dNegithD + dNegithG + (2 * dNegithV);
                                    dr[TERMINAL_COLUMN_SEXCHANGE] = this.m_strExchange;
                                    dr[TERMINAL_COLUMN_STRATEGY_NAME] = this.m_strStrategy;
                                    dr[TERMINAL_COLUMN_SSCRIP_NAME] = this.m_strSymbol;
                                    dr[TERMINAL_COLUMN_STRATEGY_TREND] = this.m_strTrend;
                                    // Profitable-above and max-loss are filled; the other two
                                    // columns stay DBNull.
                                    dr[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = dProfitableAbove.ToString("0.00");
                                    dr[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = DBNull.Value;
                                    dr[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = dMaxLoss.ToString("0.00");
                                    dr[TERMINAL_COLUMN_STRATEGY_MAX_PROFIT] = DBNull.Value;
                                    dr["Description"] = strDescription;
                                    dr[TERMINAL_COLUMN_NAME_NDELTA] = dNetDelta.ToString("0.00");
                                    dr["Key"] = m_strSymbol + "|" + "2" + "|" + dDoubleNearStrike.ToString() + "|" + dBuyOrder.ToString() + "|" + m_strExpiry + "|" + m_nLotSize.ToString() + "|" + dProfitableAbove.ToString("0.00") + "|" + dProfitableBelow + "|" + dMaxProfit.ToString("0.00") + "|" + dMaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage.ToString() + "|" + dMaximumADjecentStrike;

                                    // dMaxProfit is 0 at every call in this builder, so the filter
                                    // sees only loss, breakeven and net delta changing.
                                    if (CheckFilters(dMaxLoss, dMaxProfit, dProfitableAbove, dNetDelta))
                                    {
                                        m_objDataTable.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                    }

                    // The grid is bound even when no candidate passed.
                    m_dgvGridView.DataSource = m_objDataTable;
                    m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    FontStyle bold = m_dgvGridView.Font.Style | FontStyle.Underline;
                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font =
                        new Font("Verdana", m_nCurrentFont, bold);
                    }
                }

                else
                {
                    // Only an empty Tables[1] unbinds the grid.
                    m_dgvGridView.DataSource = null;
                }
            }

            catch (Exception ex)
            {
                // Only the message is shown; m_objDataTable may already be cleared.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
