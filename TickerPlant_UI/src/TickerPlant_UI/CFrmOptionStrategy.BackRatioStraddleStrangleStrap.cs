/*
 * Builds the rows of the option-strategy grid for four strategy families: bear put back ratio,
 * long or short straddle, long or short strangle, and strap. Each method reads strikes from column
 * 0 of the second table in m_objDataSet, takes the strike interval from its first two rows, and
 * picks the at-the-money strike nearest m_nSpotPrice. It then chooses candidate strikes around
 * that strike and prices each leg from the '|'-separated quotes in m_objHashForPE and
 * m_objHashForCE, which are keyed by strike. For every combination it works out break-even levels,
 * maximum loss or profit and net delta. Rows that pass CheckFilters go into the shared
 * m_objDataTable, which is cleared on each run, bound to m_dgvGridView and styled.
 */
using System;
using System.Windows.Forms;
using FennoRel;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategy : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Calculation for Bear put back ratio 
        /// </summary>
        public void CalculationForBearPutBackRatio()
        {
            // This list first holds the strikes that pass the at-the-money test, and is then
            // refilled with every strike inside the percentage band around the chosen at-the-money
            // strike.
            ArrayList arrListStrikePrice = new ArrayList();
            DataTable dtbStrikePrice = new DataTable();
            string strDescription = "";
            // Nothing in this method assigns nMaxProfit, so it stays 0 in the CheckFilters call
            // and in the row key.
            double nMaxProfit = 0f;
            double nMaxLoss = 0f;
            double nPeakProfit = 0f;
            double nPeakLoss = 0f;
            double nStrikeAPrice = 0f;
            double nIMS = 0f;
            double nDays = 0;
            double nDeltaLow = 0f;
            double nDeltaHigh = 0f;
            double nIVLow = 0f;
            double nIVHigh = 0f;
            

            // Column 0 of each row is read as a strike price, and every method in this class reads
            // the same table the same way.
            dtbStrikePrice = m_objDataSet.Tables[1];
            if (m_objDataSet.Tables[1].Rows.Count > 1)
            {
                // The interval is the first row's strike minus the second's, so its sign follows
                // the table order. For example, rows 18100 then 18050 give an interval of 50.
                nStrikeAPrice = Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
            }
            else
            {
                // With fewer than two rows the interval stays 0, so the at-the-money test below
                // passes only a strike exactly equal to the spot price. Earlier results are
                // cleared here.
                m_objDataTable.Clear();
            }
            // Days to expiry are worked out once from m_strExpiry and passed to every
            // implied-volatility and delta call below.
            nDays = CCommonOptionCalFunctions.GetDays(m_strExpiry);
            double nDiff = 0f;
            if (dtbStrikePrice != null && dtbStrikePrice.Rows.Count > 0)
            {
                for (int i = 0; i < dtbStrikePrice.Rows.Count; i++)
                {
                    double nStrikePrice = Convert.ToDouble(dtbStrikePrice.Rows[i][0]);
                    nDiff = Math.Abs(nStrikePrice - m_nSpotPrice);
                    // A strike passes when it lies within half an interval of spot. With an
                    // interval of 50 and spot 18020, strike 18000 (distance 20, not over 25)
                    // passes and 18050 (distance 30) does not.
                    if (nDiff <= nStrikeAPrice / 2)
                    {
                        arrListStrikePrice.Add(nStrikePrice);
                    }
                }
                // If no strike passes, the list stays empty. No rows are built, but the grid is
                // still bound to the cleared table below.
                if (arrListStrikePrice.Count >= 1)
                {
                    // The first passing strike in table order is taken. If spot sits exactly
                    // midway, two strikes tie and the earlier row wins.
                    double nATMPrice = Convert.ToDouble(arrListStrikePrice[0]);
                    // The band is half of m_nPercentage percent of the at-the-money strike on each
                    // side. For example, ATM 18000 with m_nPercentage 2 gives 180 * 1 = 180, so
                    // the band is 17820 to 18180.
                    double nRange = (nATMPrice / 100) * (m_nPercentage / 2); //Percent for Ledger Range
                    arrListStrikePrice.Clear();
                    for (int i = 0; i < dtbStrikePrice.Rows.Count; i++)
                    {
                        double nStrikePrice = Convert.ToDouble(dtbStrikePrice.Rows[i][0]);
                        // Both ends of the band are inclusive, and only strikes that appear in the
                        // table are kept.
                        if ((nStrikePrice >= (nATMPrice - nRange)) && (nStrikePrice <= nATMPrice + nRange))
                        {
                            arrListStrikePrice.Add(nStrikePrice);
                        }
                    }
                }
                // The table is cleared again just before filling, so only rows from this run
                // remain bound to the grid.
                m_objDataTable.Clear();
                for (int i = 0; i < arrListStrikePrice.Count; i++)
                {
                    double nLStrikePrice = Convert.ToDouble(arrListStrikePrice[i]);
                    // The lower leg needs a put quote. Its '|'-separated fields supply field 1 as
                    // the price used when buying that leg.
                    if (m_objHashForPE.ContainsKey(nLStrikePrice))
                    {
                        string strLSPrice = (string)m_objHashForPE[nLStrikePrice];
                        string[] arrLPrice = strLSPrice.Split('|');
                        for (int j = 0; j < arrListStrikePrice.Count; j++)
                        {
                            double nHStrikePrice = Convert.ToDouble(arrListStrikePrice[j]);
                            // Only pairs with the lower strike below the higher one are built, so
                            // each unordered pair of strikes yields at most one row. The lower put
                            // is bought twice and the higher put is sold once.
                            if ((nLStrikePrice < nHStrikePrice))
                            {
                                // The row is created before the quote checks. When a check fails,
                                // the row is simply never added to the table.
                                DataRow objDataRow = m_objDataTable.NewRow();
                                double nBuyPrice = 0f;
                                double nSellPrice = 0f;
                                if (m_objHashForPE.ContainsKey(nHStrikePrice))
                                {
                                    string strHSPrice = (string)m_objHashForPE[nHStrikePrice];
                                    string[] arrHPrice = strHSPrice.Split('|');
                                    // Only the lower quote's length is checked. The higher quote's
                                    // field 0 always exists, because Split returns at least one
                                    // element.
                                    if (arrLPrice.Length > 1)
                                    {
                                        nBuyPrice = Convert.ToDouble(arrLPrice[1]);
                                        nSellPrice = Convert.ToDouble(arrHPrice[0]);
                                        strDescription = "(BUY-2)" + nLStrikePrice.ToString() + " - (SELL)" + nHStrikePrice.ToString();
                                        // The net credit is the sell price minus twice the buy
                                        // price. For example, L 17900 bought at 40, H 18000 sold
                                        // at 100 gives a credit of 20. The loss per unit is 100 -
                                        // 20 = 80, which is 4000 for a lot of 50.
                                        nMaxLoss = ((nHStrikePrice - nLStrikePrice - (nSellPrice - 2 * nBuyPrice)) * m_nLotSize);
                                        // Using the same numbers, the level returned here is 18000
                                        // - 20 = 17980.
                                        nPeakProfit = (nHStrikePrice - (nSellPrice - 2 * nBuyPrice));
                                        // Using the same numbers, the level returned here is 17900
                                        // - 80 = 17820.
                                        nPeakLoss = (nLStrikePrice - (nHStrikePrice - nLStrikePrice - (nSellPrice - 2 * nBuyPrice)));
                                        nIVLow = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nLStrikePrice, 0, nDays, 0, nBuyPrice, "PE");
                                        // The implied volatility solved from the leg's premium is
                                        // fed into the delta call for that strike.
                                        nDeltaLow = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nLStrikePrice, 0, nDays, 0, nIVLow, "PE");
                                        nIVHigh = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nHStrikePrice, 0, nDays, 0, nSellPrice, "PE");
                                        // The higher put's delta is negated because that leg is
                                        // sold.
                                        nDeltaHigh = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nHStrikePrice, 0, nDays, 0, nIVHigh, "PE");
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                    // Two long lower puts plus one short higher put.
                                    nIMS = 2 * (nDeltaLow) + nDeltaHigh;
                                    objDataRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchange;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_NAME] = m_strStrategy;
                                    objDataRow[TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_TREND] = m_strTrend;
                                    // The profitable-above level is filled only when the position
                                    // opens for a net credit. Otherwise that cell is left empty.
                                    if ((nSellPrice - 2 * nBuyPrice) > 0)
                                    {
                                        objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = nPeakProfit.ToString("0.00");
                                    }
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = nPeakLoss.ToString("0.00");
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = nMaxLoss.ToString("0.00");
                                    objDataRow["Description"] = strDescription;
                                    objDataRow[TERMINAL_COLUMN_NAME_NDELTA] = nIMS.ToString("0.00");
                                    // The key joins the symbol, both strikes, expiry, lot size,
                                    // the break-even, interval, max profit, max loss, option and
                                    // percentage with '|' in a fixed order. Changing that order
                                    // changes the key's layout.
                                    objDataRow["Key"] = m_strSymbol + "|2|" + nLStrikePrice.ToString() + "|" + nHStrikePrice.ToString() + "|" + m_strExpiry + "|" + m_nLotSize + "|" + nPeakProfit.ToString("0.00") + "|" + nStrikeAPrice + "|" + nMaxProfit.ToString("0.00") + "|" + nMaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage;
                                    // A row reaches the table only when CheckFilters accepts its
                                    // loss, profit, break-even and net delta.
                                    if (CheckFilters(nMaxLoss, nMaxProfit, nPeakProfit, nIMS))
                                    {
                                        m_objDataTable.Rows.Add(objDataRow);
                                    }
                                }
                            }
                        }
                    }
                }
                // Binding happens before styling, so the grid rows already exist when the loop
                // below sets their fonts.
                m_dgvGridView.DataSource = m_objDataTable;

                // Converting the size to an integer truncates it. For example, 8.25 becomes 8, and
                // the default cell font is then rebuilt at that size.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                FontStyle fs;
                fs = m_dgvGridView.Font.Style | FontStyle.Underline;

                // Each strategy-name cell gets an underlined Verdana font at the same truncated
                // size.
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new Font("Verdana", m_nCurrentFont, fs);
                }
            }
            else
            {
               
                // When the strike table is null or empty, the grid is unbound instead of showing
                // old rows.
                m_dgvGridView.DataSource = null;
              
            }
        }



        /// <summary>
        /// Calculation for Straddle 
        /// </summary>
        public void CalculationForStraddle()
        {
            // For a straddle this list ends up holding three strikes: one interval below the
            // at-the-money strike, the strike itself and one interval above.
            ArrayList arrListStrikePrice = new ArrayList();
            DataTable dtbStrikePrice = new DataTable();
            string strDescription = "";
            double nMaxProfit = 0f;
            double nMaxLoss = 0f;
            double nPeakProfit = 0f;
            double nPeakLoss = 0f;
            double nStrikeAPrice = 0f;
            double nDays = 0;
            double nIMS = 0f;
            double nDeltaLow = 0f;
            double nDeltaHigh = 0f;
            double nIVLow = 0f;
            double nIVHigh = 0f;

            dtbStrikePrice = m_objDataSet.Tables[1];

            // As in the other methods, the interval is the first row's strike minus the second's.
            if (m_objDataSet.Tables[1].Rows.Count > 1)
            {
                nStrikeAPrice = Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
            }
            else
            {
                m_objDataTable.Clear();
            }
            nDays = CCommonOptionCalFunctions.GetDays(m_strExpiry);
            double nDiff = 0f;

            if (dtbStrikePrice != null && dtbStrikePrice.Rows.Count > 0)
            {
                for (int i = 0; i < dtbStrikePrice.Rows.Count; i++)
                {
                    // The strike is kept as a double, as in the other methods, so a strike with a
                    // fraction still matches the hash keys.
                    double nStrikePrice = Convert.ToDouble(dtbStrikePrice.Rows[i][0]);
                    nDiff = Math.Abs(nStrikePrice - m_nSpotPrice);
                    // This is the same half-interval at-the-money test used in the other methods.
                    if (nDiff <= nStrikeAPrice / 2)
                    {
                        arrListStrikePrice.Add(nStrikePrice);
                    }
                }
                if (arrListStrikePrice.Count >= 1)
                {
                    // The three strikes are derived arithmetically and are not checked against the
                    // table. A derived strike with no quote in the hashes is skipped by the
                    // lookups below.
                    double nATMPrice = Convert.ToDouble(arrListStrikePrice[0]);
                    arrListStrikePrice.Clear();
                    arrListStrikePrice.Add(nATMPrice - nStrikeAPrice);
                    arrListStrikePrice.Add(nATMPrice);
                    arrListStrikePrice.Add(nATMPrice + nStrikeAPrice);
                }
                m_objDataTable.Clear();
                for (int i = 0; i < arrListStrikePrice.Count; i++)
                {
                    double nStrikePrice = Convert.ToDouble(arrListStrikePrice[i]);
                    // The call quote for the strike is split once and reused across the inner
                    // loop.
                    if (m_objHashForCE.ContainsKey(nStrikePrice))
                    {
                        string strCPrice = (string)m_objHashForCE[nStrikePrice];
                        string[] arrCPrice = strCPrice.Split('|');

                        for (int j = 0; j < arrListStrikePrice.Count; j++)
                        {
                            double nLPrice = Convert.ToDouble(arrListStrikePrice[j]);
                            // A strike is paired only with itself, so each of the three strikes
                            // yields at most one row, combining a call and a put at that strike.
                            if ((nStrikePrice == nLPrice))
                            {
                                DataRow objDataRow = m_objDataTable.NewRow();
                                double nBuyPrice = 0f;
                                double nSellPrice = 0f;
                                // A row is built only if a put quote also exists at the same
                                // strike.
                                if (m_objHashForPE.ContainsKey(nLPrice))
                                {
                                    string strPPrice = (string)m_objHashForPE[nLPrice];
                                    string[] arrPPrice = strPPrice.Split('|');
                                    // Because Split always returns at least one element, this
                                    // holds whenever both quotes exist.
                                    if (arrCPrice.Length >= 1 && arrPPrice.Length >= 1)
                                    {
                                        // For a long straddle both legs are bought at field 1.
                                        // Despite their names, nBuyPrice holds the call premium
                                        // and nSellPrice holds the put premium.
                                        if (m_strStrategy == NETURAL_LONG_STRADLE)
                                        {
                                            if (arrCPrice.Length > 1 && arrPPrice.Length > 1)
                                            {
                                                nBuyPrice = Convert.ToDouble(arrCPrice[1]);
                                                nSellPrice = Convert.ToDouble(arrPPrice[1]);
                                                strDescription = "(BUY)" + nStrikePrice.ToString() + " - (BUY)" + nLPrice.ToString();
                                                // For example, strike 18000 with call 120 and put
                                                // 100 gives a premium of 220. That is a max loss of
                                                // 11000 for a lot of 50, with levels of 18220 above
                                                // and 17780 below.
                                                nMaxLoss = (nBuyPrice + nSellPrice) * m_nLotSize;
                                                nPeakProfit = nStrikePrice + (nBuyPrice + nSellPrice);
                                                nPeakLoss = nStrikePrice - (nBuyPrice + nSellPrice);
                                            }
                                        }
                                        // For a short straddle both legs are sold at field 0, and
                                        // the premium collected becomes the max profit.
                                        if (m_strStrategy == NETURAL_SHORT_STRADLE)
                                        {
                                            nBuyPrice = Convert.ToDouble(arrCPrice[0]);
                                            nSellPrice = Convert.ToDouble(arrPPrice[0]);
                                            strDescription = "(SELL)" + nStrikePrice.ToString() + " - (SELL)" + nLPrice.ToString();
                                            nMaxProfit = (nBuyPrice + nSellPrice) * m_nLotSize;
                                            nPeakProfit = nStrikePrice + (nBuyPrice + nSellPrice);
                                            nPeakLoss = nStrikePrice - (nBuyPrice + nSellPrice);
                                        }
                                        // The low delta comes from the call and the high delta
                                        // from the put, both at the same strike.
                                        nIVLow = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePrice, 0, nDays, 0, nBuyPrice, "CE");
                                        nDeltaLow = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePrice, 0, nDays, 0, nIVLow, "CE");
                                        nIVHigh = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nLPrice, 0, nDays, 0, nSellPrice, "PE");
                                        nDeltaHigh = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nLPrice, 0, nDays, 0, nIVHigh, "PE");

                                        // The delta signs are flipped for a short position, since
                                        // both legs are sold.
                                        if (m_strStrategy == NETURAL_SHORT_STRADLE)
                                        {
                                            nDeltaLow = nDeltaLow * -1;
                                            nDeltaHigh = nDeltaHigh * -1;
                                        }
                                    }
                                    // The net delta is the plain sum of the two legs, each counted
                                    // once.
                                    nIMS = nDeltaLow + nDeltaHigh;
                                    objDataRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchange;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_NAME] = m_strStrategy;
                                    objDataRow[TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_TREND] = m_strTrend;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = nPeakProfit.ToString("0.00");
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = nPeakLoss.ToString("0.00");
                                    // Only one of the max-loss and max-profit cells is filled,
                                    // depending on the strategy.
                                    if (m_strStrategy == NETURAL_LONG_STRADLE)
                                    {
                                        objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = nMaxLoss.ToString("0.00");
                                    }
                                    if (m_strStrategy == NETURAL_SHORT_STRADLE)
                                    {
                                        objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_PROFIT] = nMaxProfit.ToString("0.00");
                                    }
                                    objDataRow["Description"] = strDescription;
                                    objDataRow[TERMINAL_COLUMN_NAME_NDELTA] = nIMS.ToString("0.00");
                                    // The key has the same layout as in the other methods, with
                                    // the strike repeated for both legs.
                                    objDataRow["Key"] = m_strSymbol + "|2|" + nStrikePrice.ToString() + "|" + nLPrice.ToString() + "|" + m_strExpiry + "|" + m_nLotSize + "|" + nPeakProfit.ToString("0.00") + "|" + nStrikeAPrice + "|" + nMaxProfit.ToString("0.00") + "|" + nMaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage;
                                    // The row is added only if CheckFilters accepts it.
                                    if (CheckFilters(nMaxLoss, nMaxProfit, nPeakProfit, nIMS))
                                    {
                                        m_objDataTable.Rows.Add(objDataRow);
                                    }
                                }
                            }
                        }
                    }
                }
                // The grid is bound and restyled in the same way as in the other methods.
                m_dgvGridView.DataSource = m_objDataTable;
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                FontStyle fs;
                fs = m_dgvGridView.Font.Style | FontStyle.Underline;

                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new Font("Verdana", m_nCurrentFont, fs);
                }
            }
            else
            {
                
                // An empty or null strike table unbinds the grid.
                m_dgvGridView.DataSource = null;
               
            }
        }

        /// <summary>
        /// Calculation for Strangle 
        /// </summary>
        public void CalculationForStrangle()
        {
            ArrayList arrListStrikePrice = new ArrayList();
            DataTable dtbStrikePrice = new DataTable();
            string strDescription = "";
            double nMaxProfit = 0f;
            double nMaxLoss = 0f;
            double nPeakProfit = 0f;
            double nPeakLoss = 0f;
            double nStrikeAPrice = 0f;
            double nDays = 0;
            double nIMS = 0f;
            double nDeltaLow = 0f;
            double nDeltaHigh = 0f;
            double nIVLow = 0f;
            double nIVHigh = 0f;
            // Strikes are read from the same table as in the other methods.
            dtbStrikePrice = m_objDataSet.Tables[1];

            if (m_objDataSet.Tables[1].Rows.Count > 1)
            {
                // The interval is first row minus second, as in the other methods.
                nStrikeAPrice = Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
            }
            else
            {
                m_objDataTable.Clear();
            }
            nDays = CCommonOptionCalFunctions.GetDays(m_strExpiry);
            double nDiff = 0f;
            // Processing continues only when the strike table exists and has rows.
            if (dtbStrikePrice != null && dtbStrikePrice.Rows.Count > 0)
            {
                for (int i = 0; i < dtbStrikePrice.Rows.Count; i++)
                {
                    double nStrikePrice = Convert.ToDouble(dtbStrikePrice.Rows[i][0]);
                    nDiff = Math.Abs(nStrikePrice - m_nSpotPrice);
                    // This is the same half-interval at-the-money test.
                    if (nDiff <= nStrikeAPrice / 2)
                    {
                        arrListStrikePrice.Add(nStrikePrice);
                    }
                }
                // The table is cleared before the at-the-money check, so when no strike passes,
                // the grid is bound to an empty table.
                m_objDataTable.Clear();
                if (arrListStrikePrice.Count >= 1)
                {
                    double nATMPrice = Convert.ToDouble(arrListStrikePrice[0]);
                    // The band is computed the same way as in the bear put back ratio, at half of
                    // m_nPercentage percent of the at-the-money strike on each side.
                    double nRange = (nATMPrice / 100) * (m_nPercentage / 2);
                    arrListStrikePrice.Clear();
                    for (int i = 0; i < dtbStrikePrice.Rows.Count; i++)
                    {
                        double nStrikePrice = Convert.ToDouble(dtbStrikePrice.Rows[i][0]);
                        if ((nStrikePrice >= (nATMPrice - nRange)) && (nStrikePrice <= nATMPrice + nRange))
                        {
                            arrListStrikePrice.Add(nStrikePrice);
                        }
                    }
                    m_objDataTable.Clear();

                    for (int i = 0; i < arrListStrikePrice.Count; i++)
                    {
                        double nStrikePrice = Convert.ToDouble(arrListStrikePrice[i]);
                        // The put leg is taken only from strikes strictly below the at-the-money
                        // strike.
                        if (nStrikePrice < nATMPrice)
                        {
                            if (m_objHashForPE.ContainsKey(nStrikePrice))
                            {
                                string strPPrice = (string)m_objHashForPE[nStrikePrice];
                                string[] arrPPrice = strPPrice.Split('|');
                                for (int j = 0; j < arrListStrikePrice.Count; j++)
                                {
                                    double nLPrice = Convert.ToDouble(arrListStrikePrice[j]);
                                    // The call leg is taken only from strikes strictly above it,
                                    // so the at-the-money strike is never a leg. Each put is
                                    // paired with every call, so 3 strikes below and 3 above give
                                    // up to 9 rows.
                                    if ((nStrikePrice != nLPrice) && (nLPrice > nATMPrice))
                                    {
                                        DataRow objDataRow = m_objDataTable.NewRow();
                                        double nBuyPrice = 0f;
                                        double nSellPrice = 0f;
                                        // A row needs a call quote at the higher strike as well as
                                        // the put quote.
                                        if (m_objHashForCE.ContainsKey(nLPrice))
                                        {
                                            string strCPrice = (string)m_objHashForCE[nLPrice];
                                            string[] arrCPrice = strCPrice.Split('|');
                                            if (arrPPrice.Length >= 1 && arrCPrice.Length >= 1)
                                            {
                                                if (m_strStrategy == NETURAL_LONG_STRANGLE)
                                                {
                                                    // For a long strangle both legs are bought at field
                                                    // 1. nBuyPrice holds the put premium and nSellPrice
                                                    // holds the call premium.
                                                    if (arrPPrice.Length > 1 && arrCPrice.Length > 1)
                                                    {
                                                        nBuyPrice = Convert.ToDouble(arrPPrice[1]);
                                                        nSellPrice = Convert.ToDouble(arrCPrice[1]);
                                                        strDescription = "(BUY)" + nStrikePrice.ToString() + " - (BUY)" + nLPrice.ToString();
                                                        // For example, a put at 17800 for 60 and a call at
                                                        // 18200 for 50 give a premium of 110. That is a max
                                                        // loss of 5500 for a lot of 50, with levels of 18310
                                                        // above and 17690 below.
                                                        nMaxLoss = (nBuyPrice + nSellPrice) * m_nLotSize;
                                                        nPeakProfit = nLPrice + (nBuyPrice + nSellPrice);
                                                        nPeakLoss = nStrikePrice - (nBuyPrice + nSellPrice);
                                                    }
                                                }
                                                if (m_strStrategy == NETURAL_SHORT_STRANGLE)
                                                {
                                                    // For a short strangle both legs are sold at field
                                                    // 0, and the premium collected becomes the max
                                                    // profit.
                                                    nBuyPrice = Convert.ToDouble(arrPPrice[0]);
                                                    nSellPrice = Convert.ToDouble(arrCPrice[0]);
                                                    strDescription = "(SELL)" + nStrikePrice.ToString() + " - (SELL)" + nLPrice.ToString();
                                                    nMaxProfit = (nBuyPrice + nSellPrice) * m_nLotSize;
                                                    nPeakProfit = nLPrice + (nBuyPrice + nSellPrice);
                                                    nPeakLoss = nStrikePrice - (nBuyPrice + nSellPrice);
                                                }
                                                // The low delta comes from the put at the lower
                                                // strike and the high delta from the call at the
                                                // higher strike.
                                                nIVLow = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePrice, 0, nDays, 0, nBuyPrice, "PE");
                                                nDeltaLow = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePrice, 0, nDays, 0, nIVLow, "PE");
                                                nIVHigh = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nLPrice, 0, nDays, 0, nSellPrice, "CE");
                                                nDeltaHigh = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nLPrice, 0, nDays, 0, nIVHigh, "CE");

                                                // The delta signs are flipped for a short position.
                                                if (m_strStrategy == NETURAL_SHORT_STRANGLE)
                                                {
                                                    nDeltaLow = nDeltaLow * -1;
                                                    nDeltaHigh = nDeltaHigh * -1;
                                                }
                                            }
                                            nIMS = nDeltaLow + nDeltaHigh;
                                            objDataRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchange;
                                            objDataRow[TERMINAL_COLUMN_STRATEGY_NAME] = m_strStrategy;
                                            objDataRow[TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                                            objDataRow[TERMINAL_COLUMN_STRATEGY_TREND] = m_strTrend;
                                            objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = nPeakProfit.ToString("0.00");
                                            objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = nPeakLoss.ToString("0.00");
                                            // Only one of the max-loss and max-profit cells is
                                            // filled, depending on the strategy.
                                            if (m_strStrategy == NETURAL_LONG_STRANGLE)
                                            {
                                                objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = nMaxLoss.ToString("0.00");
                                            }
                                            else if (m_strStrategy == NETURAL_SHORT_STRANGLE)
                                            {
                                                objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_PROFIT] = nMaxProfit.ToString("0.00");
                                            }
                                            objDataRow["Description"] = strDescription;
                                            objDataRow[TERMINAL_COLUMN_NAME_NDELTA] = nIMS.ToString("0.00");
                                            objDataRow["Key"] = m_strSymbol + "|2|" + nStrikePrice.ToString() + "|" + nLPrice.ToString() + "|" + m_strExpiry + "|" + m_nLotSize + "|" + nPeakProfit.ToString("0.00") + "|" + nStrikeAPrice + "|" + nMaxProfit.ToString("0.00") + "|" + nMaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage;
                                            // The row is added only if CheckFilters accepts it.
                                            if (CheckFilters(nMaxLoss, nMaxProfit, nPeakProfit, nIMS))
                                            {
                                                m_objDataTable.Rows.Add(objDataRow);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The grid is bound and restyled as in the other methods.
                m_dgvGridView.DataSource = m_objDataTable;
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                FontStyle fs;
                fs = m_dgvGridView.Font.Style | FontStyle.Underline;

                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new Font("Verdana", m_nCurrentFont, fs);
                }
            }
            else
            {
                
                // An empty or null strike table unbinds the grid.
                m_dgvGridView.DataSource = null;
               
            }

        }

        /// <summary>
        /// Calculation for Strap
        /// </summary>
        public void CalculationForStrap()
        {
            // As with the straddle, this list ends up holding the at-the-money strike and one
            // strike an interval either side of it.
            ArrayList arrListStrikePrice = new ArrayList();
            DataTable dtbStrikePrice = new DataTable();
            string strDescription = "";
            double nMaxProfit = 0f;
            double nMaxLoss = 0f;
            double nPeakProfit = 0f;
            double nPeakLoss = 0f;
            double nStrikeAPrice = 0f;
            double nDays = 0;
            double nIMS = 0f;
            double nDeltaLow = 0f;
            double nDeltaHigh = 0f;
            double nIVLow = 0f;
            double nIVHigh = 0f;
            dtbStrikePrice = m_objDataSet.Tables[1];

            if (m_objDataSet.Tables[1].Rows.Count > 1)
            {
                // The interval is first row minus second, as in the other methods.
                nStrikeAPrice = Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
            }
            else
            {
                m_objDataTable.Clear();
            }
            nDays = CCommonOptionCalFunctions.GetDays(m_strExpiry);
            double nDiff = 0f;
            if (dtbStrikePrice != null && dtbStrikePrice.Rows.Count > 0)
            {
                for (int i = 0; i < dtbStrikePrice.Rows.Count; i++)
                {
                    double nStrikePrice = Convert.ToDouble(dtbStrikePrice.Rows[i][0]);

                    nDiff = Math.Abs(nStrikePrice - m_nSpotPrice);
                    // This is the same half-interval at-the-money test.
                    if (nDiff <= nStrikeAPrice / 2)
                    {
                        arrListStrikePrice.Add(nStrikePrice);
                    }
                }
                if (arrListStrikePrice.Count >= 1)
                {
                    double nATMPrice = Convert.ToDouble(arrListStrikePrice[0]);
                    arrListStrikePrice.Clear();
                    // The derived strikes are not checked against the table. Missing quotes are
                    // filtered out by the hash lookups below.
                    arrListStrikePrice.Add(nATMPrice - nStrikeAPrice);
                    arrListStrikePrice.Add(nATMPrice);
                    arrListStrikePrice.Add(nATMPrice + nStrikeAPrice);
                }
                m_objDataTable.Clear();
                for (int i = 0; i < arrListStrikePrice.Count; i++)
                {
                    double nStrikePrice = Convert.ToDouble(arrListStrikePrice[i]);
                    // The call quote for the strike is split once for the inner loop.
                    if (m_objHashForCE.ContainsKey(nStrikePrice))
                    {
                        string strCPrice = (string)m_objHashForCE[nStrikePrice];
                        string[] arrCPrice = strCPrice.Split('|');

                        for (int j = 0; j < arrListStrikePrice.Count; j++)
                        {
                            double nLPrice = Convert.ToDouble(arrListStrikePrice[j]);
                            // A strike is paired only with itself, giving at most one row per
                            // strike.
                            if ((nStrikePrice == nLPrice))
                            {
                                DataRow objDataRow = m_objDataTable.NewRow();
                                double nBuyPrice = 0f;
                                double nSellPrice = 0f;
                                if (m_objHashForPE.ContainsKey(nLPrice))
                                {
                                    string strPPrice = (string)m_objHashForPE[nLPrice];
                                    string[] arrPPrice = strPPrice.Split('|');
                                    // Both quotes need a field 1, because both legs are bought.
                                    if (arrCPrice.Length > 1 && arrPPrice.Length > 1)
                                    {
                                        nBuyPrice = Convert.ToDouble(arrCPrice[1]);
                                        nSellPrice = Convert.ToDouble(arrPPrice[1]);
                                        strDescription = "(BUY-2)" + nStrikePrice.ToString() + " - (BUY)" + nLPrice.ToString();
                                        // Two calls and one put are bought. For example, call 120
                                        // and put 100 cost 340 per unit, which is 17000 for a lot
                                        // of 50.
                                        nMaxLoss = ((((nBuyPrice * m_nLotSize) * 2) + (nSellPrice * m_nLotSize)));
                                        // Only half of the total premium is added above the
                                        // strike. With the same numbers that gives 18000 + 170 =
                                        // 18170, while the level below is 18000 - 340 = 17660.
                                        nPeakProfit = nStrikePrice + (((nBuyPrice * 2) + (nSellPrice)) / 2);
                                        nPeakLoss = nStrikePrice - (((nBuyPrice * 2) + (nSellPrice)));
                                        nIVLow = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePrice, 0, nDays, 0, nBuyPrice, "CE");
                                        // The call delta is doubled to count both calls bought.
                                        nDeltaLow = 2 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePrice, 0, nDays, 0, nIVLow, "CE");
                                        nIVHigh = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nLPrice, 0, nDays, 0, nSellPrice, "PE");
                                        nDeltaHigh = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nLPrice, 0, nDays, 0, nIVHigh, "PE");
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                    // If either quote has fewer than two fields, no row is built
                                    // for this strike.
                                    nIMS = nDeltaLow + nDeltaHigh;
                                    objDataRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchange;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_NAME] = m_strStrategy;
                                    objDataRow[TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_TREND] = m_strTrend;
                                    // Both break-even levels and the max loss are always filled
                                    // for a strap.
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = nPeakProfit.ToString("0.00");
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = nPeakLoss.ToString("0.00");
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = nMaxLoss.ToString("0.00");
                                    objDataRow["Description"] = strDescription;
                                    objDataRow[TERMINAL_COLUMN_NAME_NDELTA] = nIMS.ToString("0.00");
                                    // The key has the same layout as in the other methods.
                                    objDataRow["Key"] = m_strSymbol + "|2|" + nStrikePrice.ToString() + "|" + nLPrice.ToString() + "|" + m_strExpiry + "|" + m_nLotSize + "|" + nPeakProfit.ToString("0.00") + "|" + nStrikeAPrice + "|" + nMaxProfit.ToString("0.00") + "|" + nMaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage;
                                    // The row is added only if CheckFilters accepts it.
                                    if (CheckFilters(nMaxLoss, nMaxProfit, nPeakProfit, nIMS))
                                    {
                                        m_objDataTable.Rows.Add(objDataRow);
                                    }
                                }
                            }
                        }
                    }
                }
                // The grid is bound before the strategy-name cells are restyled.
                m_dgvGridView.DataSource = m_objDataTable;

                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                FontStyle fs;
                fs = m_dgvGridView.Font.Style | FontStyle.Underline;

                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new Font("Verdana", m_nCurrentFont, fs);
                }

                
            }
            else
            {
                
                // An empty or null strike table unbinds the grid.
                m_dgvGridView.DataSource = null;
               
            }
        }
    }
}
