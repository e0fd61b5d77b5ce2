/*
 * Builds the result tables for four two-leg option strategies from the strike lists in
 * m_objDataSet and the per-strike premium strings in m_objHashForCE and m_objHashForPE. Calls are
 * read from table 1 and puts from table 2, with the strike in column 0. Each method narrows the
 * strikes around m_nSpotPrice and pairs every eligible bought strike with every eligible sold
 * strike. It then derives max profit, max loss, break-even and net delta through
 * CCommonOptionCalFunctions, and adds a candidate only when CheckFilters accepts it. All four
 * clear and refill the same m_objDataTable and rebind m_dgvGridView, so the grid shows only the
 * latest calculation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using TickerPlant_Common;
using TickerPlant_UI;


namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategy : frmUIBaseAsync , IGeneralUIWindow 
    {
  
        #region Bull Put Spread
        /// <summary>
        /// Bull put spread on puts: buys a lower strike and sells a higher one. Both strikes come
        /// from those at or above the second below-spot strike in table order, and the grid is
        /// filled with the pairs CheckFilters accepts.
        /// </summary>
        public void CalculationForBullPutSpread()
        {
            //Get All Strike Price for PE
            ArrayList objARStrikePrice = new ArrayList();
            DataTable objDTComplete = new DataTable();
            string strDescription = "";
            double nMaxProfit = 0;
            double nMaxLoss = 0;
            double nProfitAbove = 0;
            double nSpotDiff = 0;
            double nNDelta = 0;
            double nDelta1 = 0;
            double nDelta2 = 0;

            // Puts come from table 2 of the data set, and every strike is read from column 0 of
            // its row.
            objDTComplete = m_objDataSet.Tables[2];
            if (m_objDataSet.Tables[2].Rows.Count > 1)
            {
                // Gap between the first two strike rows, e.g. 1050 - 1000 = 50. It plays no part
                // in pairing here but is carried in the row key; with one row or none it stays 0.
                nSpotDiff = Convert.ToDouble(m_objDataSet.Tables[2].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[2].Rows[1][0]);
            }
            else
            {
                // With fewer than two strikes the previous results are dropped at once. An empty
                // table also skips everything below and unbinds the grid.
                m_objDataTable.Clear();
            }

            double nDays = 0;
            // Days to expiry are computed once and reused by every implied volatility and delta
            // call inside the pairing loops.
            nDays = CCommonOptionCalFunctions.GetDays(m_strExpiry);

            if (objDTComplete != null && objDTComplete.Rows.Count > 0)
            {
                for (int i = 0; i < objDTComplete.Rows.Count; i++)
                {
                    double nOptionsStrikePrice = Convert.ToDouble(objDTComplete.Rows[i][0]);                    
                    // Collects every strike strictly below spot, keeping the table's row order.
                    if (nOptionsStrikePrice < m_nSpotPrice)
                    {
                        objARStrikePrice.Add(nOptionsStrikePrice);
                    }
                }
                
                // Needs at least two strikes below spot. Otherwise the list keeps the zero or one
                // strike found, which cannot form a pair, so the bound table ends up with no rows.
                if (objARStrikePrice.Count > 1)
                {
                    //check the 2nd higher below Spot	
                    double nOptionsStrikePriceCE = Convert.ToDouble(objARStrikePrice[1]);
                    // The list is rebuilt from the full table. Every strike at or above the
                    // threshold (index 1 of the below-spot list) becomes eligible for both legs,
                    // which includes all strikes above spot.
                    objARStrikePrice.Clear();
                    //get ITM and OTM options
                    for (int n = 0; n < objDTComplete.Rows.Count; n++)
                    {
                        double nOptionsStrikePrice = Convert.ToDouble(objDTComplete.Rows[n][0]);
                        if (nOptionsStrikePrice >= nOptionsStrikePriceCE)
                        {
                            objARStrikePrice.Add(nOptionsStrikePrice);
                        }
                    }
                }
                
                // Old results are cleared here, after the strike filtering, so the table is empty
                // before any pair is added.
                m_objDataTable.Clear();
                for (int y = 0; y < objARStrikePrice.Count; y++)
                {
                    // Every eligible strike is tried as the bought leg. A strike with no premium
                    // entry in m_objHashForPE is skipped as a bought leg.
                    double nStrikePriceBuy = Convert.ToDouble(objARStrikePrice[y]);
                    if (m_objHashForPE.ContainsKey(nStrikePriceBuy))
                    {
                        string strPremiumBuy = (string)m_objHashForPE[nStrikePriceBuy];
                        string[] strPremiumSplitBuy = strPremiumBuy.Split('|');
                        for (int k = 0; k < objARStrikePrice.Count; k++)
                        {

                            double nStrikePriceSell = Convert.ToDouble(objARStrikePrice[k]);                          

                            // Only pairs whose bought strike is below the sold strike form this
                            // spread. Equal strikes and reversed pairs are skipped, so a pair of
                            // strikes is only ever tried in one orientation.
                            if (nStrikePriceBuy < nStrikePriceSell)
                            {
                                // A row is created for every candidate, but it only reaches the
                                // table if CheckFilters passes at the end.
                                DataRow objDataRow = m_objDataTable.NewRow();
                                double nBuyPremium = 0;
                                double nSellPremium = 0;

                                if (m_objHashForPE.ContainsKey(nStrikePriceSell))
                                {
                                    string strPremiumSell = (string)m_objHashForPE[nStrikePriceSell];

                                    string[] strPremiumSplitSell = strPremiumSell.Split('|');
                                    // The spread figures and the bought-leg delta are computed
                                    // only when the bought leg's premium string has a second
                                    // field, which is the field read for the bought premium.
                                    if (strPremiumSplitBuy.Length > 1)
                                    {

                                        // The bought leg is priced from field 1 of its own premium
                                        // string, and the sold leg from field 0 of its string.
                                        nBuyPremium = Convert.ToDouble(strPremiumSplitBuy[1]);
                                        nSellPremium = Convert.ToDouble(strPremiumSplitSell[0]);

                                        
                                        strDescription = "(BUY)" + nStrikePriceBuy.ToString() + " - (SELL)" + nStrikePriceSell.ToString();
                                        // Worked example with lot size 50: buy 100 at 2 and sell
                                        // 110 at 5, a net credit of 3. Max profit is 3 × 50 = 150,
                                        // max loss is (110 - 100 - 3) × 50 = 350, and the position
                                        // is profitable above 110 - 3 = 107.
                                        nMaxProfit = (nSellPremium - nBuyPremium) * m_nLotSize;
                                        nMaxLoss = ((nStrikePriceSell - nStrikePriceBuy - (nSellPremium - nBuyPremium))) * m_nLotSize;
                                        nProfitAbove = nStrikePriceSell - (nSellPremium - nBuyPremium);

                                        // Implied volatility is backed out from the bought premium
                                        // at the shared day count, then fed into the delta of that
                                        // same put.
                                        double nIVB = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePriceBuy, 0, nDays, 0, nBuyPremium, "PE");
                                        nDelta1 = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePriceBuy, 0, nDays, 0, nIVB, "PE");
                                    }

                                    double nIVS = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePriceSell, 0, nDays, 0, nSellPremium, "PE");
                                    // The sold leg's delta is negated because the position is
                                    // short that put. Net delta is the plain sum of the two legs.
                                    nDelta2 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePriceSell, 0, nDays, 0, nIVS, "PE");

                                    nNDelta = nDelta1 + nDelta2;

                                    // Identity columns are copied unchanged from the form's
                                    // current selection fields into each row.
                                    objDataRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchange;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_NAME] = m_strStrategy;
                                    objDataRow[TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_TREND] = m_strTrend;                                    
                                    // Numeric results go into the row as text formatted to two
                                    // decimals.
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = nProfitAbove.ToString("0.00");


                                    objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_PROFIT] = nMaxProfit.ToString("0.00");
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = nMaxLoss.ToString("0.00");
                                    objDataRow["Description"] = strDescription;
                                    // The ratio cell stays empty when max loss is zero, where the
                                    // division would give an infinite or undefined value. Example:
                                    // 150 / 350 shows 0.43.
                                    if (nMaxLoss != 0)
                                        objDataRow[TERMINAL_COLUMN_STRATEGY_PL_RATIO] = (nMaxProfit / nMaxLoss).ToString("0.00");
                                    objDataRow[TERMINAL_COLUMN_NAME_NDELTA] = nNDelta.ToString("0.00");

                                    // Pipe-separated key: symbol, the literal 2, bought strike,
                                    // sold strike, expiry, lot size, break-even, strike gap, max
                                    // profit, max loss, m_strOption and m_nPercentage. Strikes and
                                    // the gap use default double formatting; the money fields use
                                    // two decimals.
                                    objDataRow["Key"] = m_strSymbol + "|2|" + nStrikePriceBuy + "|" + nStrikePriceSell + "|" + m_strExpiry + "|" + m_nLotSize + "|" + nProfitAbove.ToString("0.00") + "|" + nSpotDiff + "|" + nMaxProfit.ToString("0.00") + "|" + nMaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage.ToString();

                                    // CheckFilters receives max loss, max profit, break-even and
                                    // net delta. A rejected row is never added and is simply
                                    // discarded.
                                    if (CheckFilters(nMaxLoss, nMaxProfit, nProfitAbove, nNDelta))
                                    {
                                        m_objDataTable.Rows.Add(objDataRow);
                                    }
                                }

                            }
                        }
                    }
                }
                // The grid is bound to the shared table even when no candidate passed, so it then
                // shows no rows.
                m_dgvGridView.DataSource = m_objDataTable;
                // Convert.ToInt32 rounds the font size to the nearest whole number, ties to even
                // (8.25 becomes 8), and stores it in m_nCurrentFont. The default cell font is then
                // rebuilt at that size with the grid's own family and style.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, (System.Single)m_nCurrentFont, this.m_dgvGridView.Font.Style);

                // Strategy name cells get an underlined Verdana font at the same size. One Font
                // instance is shared by every row here.
                System.Drawing.FontStyle objFontStyle = this.m_dgvGridView.Font.Style | System.Drawing.FontStyle.Underline;
                System.Drawing.Font objNameFont = new System.Drawing.Font("Verdana", (System.Single)m_nCurrentFont, objFontStyle);
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = objNameFont;
                }

            }
            else
            {
                // Reached only when the put table has no rows; the grid is unbound entirely.
                m_dgvGridView.DataSource = null;
            }

        }
        #endregion

        
        #region Bull Call Back Ratio
        /// <summary>
        /// Bull call back ratio on calls: sells one lower strike and buys two of a higher strike.
        /// All strikes are taken from a percentage band around the at-the-money strike.
        /// </summary>
        public void CalculationForBullCallBackRatio()
        {
            //Get All Strike Price for CE
            ArrayList objARStrikePrice = new ArrayList();
            DataTable objDTComplete = new DataTable();

            string strDescription = "";
            double nMaxProfit = 0;
            double nMaxLoss = 0;
            double nProfitAbove = 0;

            double nNDelta = 0;
            double nDelta1 = 0;
            double nDelta2 = 0;

            double nProfitBelow = 0;
            
            double nSpotDiff = 0;

            // Calls come from table 1 of the data set, and every strike is read from column 0 of
            // its row.
            objDTComplete = m_objDataSet.Tables[1];
            if (m_objDataSet.Tables[1].Rows.Count > 1)
            {
                // Gap between the first two call rows; half of it is the tolerance for finding the
                // at-the-money strike. With a single row it stays 0, so only a strike exactly at
                // spot qualifies.
                nSpotDiff = (Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]));
            }
            else
            {
                m_objDataTable.Clear();
            }
            
            double nDays = 0;
            nDays = CCommonOptionCalFunctions.GetDays(m_strExpiry);
            
            if (objDTComplete != null && objDTComplete.Rows.Count > 0)
            {
                double nATMOptions = 0;
                for (int i = 0; i < objDTComplete.Rows.Count; i++)
                {
                    double nOptionsStrikePrice = Convert.ToDouble(objDTComplete.Rows[i][0]);
                    // A strike counts as at the money when it lies within half the gap of spot.
                    // For spot 1012 and gap 50, strike 1000 is 12 away (within 25) and qualifies,
                    // while 1050 is 38 away and does not.
                    nATMOptions = Math.Abs(nOptionsStrikePrice - m_nSpotPrice);

                    if (nATMOptions <= (nSpotDiff / 2))
                    {
                        objARStrikePrice.Add(nOptionsStrikePrice);
                    }
                }
                // With no at-the-money strike the list stays empty, and the grid is bound to an
                // empty table.
                if (objARStrikePrice.Count >= 1)
                {
                    // Get ATM option + /- range (user given)
                    double nATMOptionsCE = Convert.ToDouble(objARStrikePrice[0]);

                    // The first at-the-money strike in table order is the centre, and the band
                    // reaches m_nPercentage/2 percent of it on each side. Centre 1000 with
                    // percentage 10 gives 10 × 5 = 50, so strikes 950 to 1050 are kept.
                    double nPerRange = (nATMOptionsCE / 100) * (m_nPercentage / 2);                    

                    objARStrikePrice.Clear();
                    for (int n = 0; n < objDTComplete.Rows.Count; n++)
                    {
                        double nOptionsStrikePrice = Convert.ToDouble(objDTComplete.Rows[n][0]);
                        if (nOptionsStrikePrice >= (nATMOptionsCE - nPerRange) && nOptionsStrikePrice <= (nATMOptionsCE + nPerRange))
                        {
                            objARStrikePrice.Add(nOptionsStrikePrice);
                        }

                    }

                }
                
                // Previous results are cleared only after the band has been chosen.
                m_objDataTable.Clear();
                
                for (int y = 0; y < objARStrikePrice.Count; y++)
                {
                    double nStrikePriceBuy = Convert.ToDouble(objARStrikePrice[y]);
                    // Each strike in the band is tried as the bought leg, of which two are bought.
                    // Strikes missing from m_objHashForCE are skipped.
                    if (m_objHashForCE.ContainsKey(nStrikePriceBuy))
                    {
                        string strPremiumBuy = (string)m_objHashForCE[nStrikePriceBuy];
                        string[] strPremiumSplitBuy = strPremiumBuy.Split('|');

                        for (int k = 0; k < objARStrikePrice.Count; k++)
                        {                          
                            double nStrikePriceSell = Convert.ToDouble(objARStrikePrice[k]);

                            // The bought strike must be above the sold strike, so the position is
                            // short the lower call and long the higher one.
                            if (nStrikePriceBuy > nStrikePriceSell)
                            {

                                DataRow objDataRow = m_objDataTable.NewRow();
                                double nSellPremium = 0;
                                double nBuyPremium = 0;

                                if (m_objHashForCE.ContainsKey(nStrikePriceSell))
                                {
                                    string strPremiumSell = (string)m_objHashForCE[nStrikePriceSell];
                                    string[] strPremiumSplitSell = strPremiumSell.Split('|');
                                    if (strPremiumSplitBuy.Length > 1)
                                    {
                                      

                                        // As in the bull put spread, the bought premium comes from
                                        // field 1 and the sold premium from field 0.
                                        nBuyPremium = Convert.ToDouble(strPremiumSplitBuy[1]);
                                        nSellPremium = Convert.ToDouble(strPremiumSplitSell[0]);

                                        strDescription = "(BUY-2)" + nStrikePriceBuy.ToString() + " - (SELL)" + nStrikePriceSell.ToString();
                                        // Net credit is the sold premium less twice the bought
                                        // premium. Example: sell 1000 at 30 and buy two 1050 at
                                        // 10, a credit of 10. Max loss is (50 - 10) × lot,
                                        // profitable above 1050 + 40 = 1090, and profitable below
                                        // 1000 + 10 = 1010.
                                        nMaxLoss = (double)(nStrikePriceBuy - nStrikePriceSell - (nSellPremium - (2 * nBuyPremium)))*m_nLotSize;
                                        nProfitAbove = nStrikePriceBuy + (nStrikePriceBuy - nStrikePriceSell - (nSellPremium - (2 * nBuyPremium)));
                                        nProfitBelow = nStrikePriceSell + (nSellPremium - (2 * nBuyPremium));

                                                                                
                                        // Implied volatility for the bought call is derived from
                                        // its premium and then used for its delta.
                                        double nIVB = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePriceBuy, 0, nDays, 0, nBuyPremium, "CE");
                                        nDelta1 = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePriceBuy, 0, nDays, 0, nIVB, "CE");
                                    }

                                    double nIVS = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePriceSell, 0, nDays, 0, nSellPremium, "CE");
                                    nDelta2 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePriceSell, 0, nDays, 0, nIVS, "CE");

                                    // The bought delta counts twice because two calls are bought;
                                    // the sold delta was already negated above.
                                    nNDelta = 2 * nDelta1 + nDelta2;

                                    objDataRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchange;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_NAME] = m_strStrategy;
                                    objDataRow[TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_TREND] = m_strTrend;                                   
                                    
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = nProfitAbove.ToString("0.00"); 
                                    // The profitable-below level is filled only when the trade
                                    // opens for a net credit; with a debit that cell stays empty.
                                    if ((nSellPremium - (2 * nBuyPremium)) > 0)
                                        objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = nProfitBelow.ToString("0.00"); 
                                    //Max Profit is always nill
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = nMaxLoss.ToString("0.00"); 
                                    objDataRow["Description"] = strDescription;

                                    objDataRow[TERMINAL_COLUMN_NAME_NDELTA] = nNDelta.ToString("0.00");

                                    // The key keeps the same layout as the spreads. Max profit is
                                    // never computed in this method, so that slot carries 0.00,
                                    // and no profit/loss ratio cell is set.
                                    objDataRow["Key"] = m_strSymbol + "|2|" + nStrikePriceBuy + "|" + nStrikePriceSell + "|" + m_strExpiry + "|" + m_nLotSize + "|" + nProfitAbove.ToString("0.00") + "|" + nSpotDiff + "|" + nMaxProfit.ToString("0.00") + "|" + nMaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage.ToString();
                                    // CheckFilters is called with max profit 0 and the
                                    // profitable-above level in the break-even slot.
                                    if (CheckFilters(nMaxLoss, nMaxProfit, nProfitAbove, nNDelta))
                                    {
                                        m_objDataTable.Rows.Add(objDataRow);

                                    }
                                }
                            }
                        }
                    }
                }
                // Binding and fonts follow the bull put spread steps, except that a new underlined
                // Verdana Font is created for each row.
                m_dgvGridView.DataSource = m_objDataTable;
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, (System.Single)m_nCurrentFont, this.m_dgvGridView.Font.Style);                
                
                System.Drawing.FontStyle objFontStyleForMyTrade = this.m_dgvGridView.Font.Style | System.Drawing.FontStyle.Underline;
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new System.Drawing.Font("Verdana", (System.Single)m_nCurrentFont, objFontStyleForMyTrade); 
                }
            }
            else
            {
                // Reached only when the call table has no rows; the grid is unbound.
                m_dgvGridView.DataSource = null;
            }
        }

        #endregion

        #region Bear Call Spread
        /// <summary>
        /// Bear call spread on calls: sells a lower strike and buys a higher one. Both come from
        /// strikes up to the second-to-last above-spot strike in table order.
        /// </summary>
        public void CalculationForBearCallSpread()
        {
            //Get All Strike Price for CE
            ArrayList objARStrikePrice = new ArrayList();
            DataTable objDTComplete = new DataTable();

            string strDescription = "";
            double nMaxProfit = 0;
            double nMaxLoss = 0;
            double nProfitBelow = 0;
            double nNDelta = 0;
            double nDelta1 = 0;
            double nDelta2 = 0;
            double nSpotDiff = 0;

            objDTComplete = m_objDataSet.Tables[1];

            if (m_objDataSet.Tables[1].Rows.Count > 1)
            {
                // Strike gap between the first two call rows, carried in the key; it stays 0 with
                // fewer than two rows.
                nSpotDiff = Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
            }
            else
            {
                m_objDataTable.Clear();
            }
            
            double nDays = 0;
            nDays = CCommonOptionCalFunctions.GetDays(m_strExpiry);
            
            if (objDTComplete != null && objDTComplete.Rows.Count > 0)
            {
                for (int i = 0; i < objDTComplete.Rows.Count; i++)
                {
                    double nOptionsStrikePrice = Convert.ToDouble(objDTComplete.Rows[i][0]);
                    
                    // Collects every strike strictly above spot, keeping the table's row order.
                    if (nOptionsStrikePrice > m_nSpotPrice)
                    {
                        objARStrikePrice.Add(nOptionsStrikePrice);
                    }
                }
                
                // Needs two or more strikes above spot. The threshold is the element at Count - 2,
                // and every strike at or below it is kept, including all strikes below spot. With
                // fewer strikes no pair can form.
                if (objARStrikePrice.Count > 1)
                {
                    //Check the 2nd higher above Spot
                    double nOptionsStrikePriceCE = Convert.ToDouble(objARStrikePrice[objARStrikePrice.Count - 2]);
                    objARStrikePrice.Clear();
                    
                    //get ITM and OTM options
                    for (int n = 0; n < objDTComplete.Rows.Count; n++)
                    {
                        double nOptionsStrikePrice = Convert.ToDouble(objDTComplete.Rows[n][0]);
                        if (nOptionsStrikePrice <= nOptionsStrikePriceCE)
                        {
                            objARStrikePrice.Add(nOptionsStrikePrice);
                        }
                    }
                }
                
                m_objDataTable.Clear();
                // Walks the list backwards, taking each strike in turn as the sold leg. Strikes
                // with no entry in m_objHashForCE are skipped.
                for (int y = objARStrikePrice.Count - 1; y >= 0; y--)
                {
                    double nStrikePriceSell = Convert.ToDouble(objARStrikePrice[y]);
                    if (m_objHashForCE.ContainsKey(nStrikePriceSell))
                    {                      
                        string strPremiumSell = (string)m_objHashForCE[nStrikePriceSell];
                        string[] strPremiumSplitSell = strPremiumSell.Split('|');
                        for (int k = 0; k < objARStrikePrice.Count; k++)
                        {
                            double nStrikePriceBuy = Convert.ToDouble(objARStrikePrice[k]);

                            // Only bought strikes above the sold strike are paired, so the
                            // position is short the lower call and long the higher one.
                            if (nStrikePriceSell < nStrikePriceBuy)
                            {
                                DataRow objDataRow = m_objDataTable.NewRow();
                                double nBuyPremium = 0;
                                double nSellPremium = 0;
                                if (m_objHashForCE.ContainsKey(nStrikePriceBuy))
                                {
                                    string strPremiumBuy = (string)m_objHashForCE[nStrikePriceBuy];

                                    string[] strPremiumSplitBuy = strPremiumBuy.Split('|');
                                    // Unlike the two bull methods, the bought premium is read from
                                    // field 0 of its string and the sold premium from field 1. The
                                    // bought premium is read before the length check on the sold
                                    // string.
                                    nBuyPremium = Convert.ToDouble(strPremiumSplitBuy[0]);
                                    // All spread figures and both deltas depend on the sold leg's
                                    // premium string having a second field.
                                    if (strPremiumSplitSell.Length > 1)
                                    {
                                        nSellPremium = Convert.ToDouble(strPremiumSplitSell[1]);
                                        

                                        strDescription = "(BUY)" + nStrikePriceBuy.ToString() + " - (SELL)" + nStrikePriceSell.ToString();
                                        // Example with lot size 50: sell 1000 at 40 and buy 1050
                                        // at 15, a credit of 25. Max profit is 25 × 50 = 1250, max
                                        // loss is (50 - 25) × 50 = 1250, profitable below 1000 +
                                        // 25 = 1025, and the ratio is 1.00.
                                        nMaxProfit = (nSellPremium - nBuyPremium) * m_nLotSize;
                                        nMaxLoss = (nStrikePriceBuy - nStrikePriceSell - (nSellPremium - nBuyPremium)) * m_nLotSize;
                                        nProfitBelow = nStrikePriceSell + (nSellPremium - nBuyPremium);

                                        double nIVB = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePriceBuy, 0, nDays, 0, nBuyPremium, "CE");
                                        nDelta1 = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePriceBuy, 0, nDays, 0, nIVB, "CE");

                                        double nIVS = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePriceSell, 0, nDays, 0, nSellPremium, "CE");
                                        nDelta2 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePriceSell, 0, nDays, 0, nIVS, "CE");
                                    }

                                    double nTempNDelta = nDelta1 + nDelta2;
                                    // Net delta is rounded to two decimals before it reaches
                                    // CheckFilters, so the filter sees the same value the grid
                                    // displays.
                                    nNDelta = Math.Round(nTempNDelta, 2);

                                    objDataRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchange;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_NAME] = m_strStrategy;
                                    objDataRow[TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_TREND] = m_strTrend;                                    
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = nProfitBelow.ToString("0.00");


                                    objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_PROFIT] = nMaxProfit.ToString("0.00");
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = nMaxLoss.ToString("0.00");
                                    objDataRow["Description"] = strDescription;
                                    if (nMaxLoss != 0)
                                        objDataRow[TERMINAL_COLUMN_STRATEGY_PL_RATIO] = (nMaxProfit / nMaxLoss).ToString("0.00");
                                    objDataRow[TERMINAL_COLUMN_NAME_NDELTA] = nNDelta.ToString("0.00");

                                    // The key layout matches the other methods, except that the
                                    // sold strike comes before the bought strike and the
                                    // break-even slot holds the profitable-below level.
                                    objDataRow["Key"] = m_strSymbol + "|2|" + nStrikePriceSell + "|" + nStrikePriceBuy + "|" + m_strExpiry + "|" + m_nLotSize + "|" + nProfitBelow.ToString("0.00") + "|" + nSpotDiff + "|" + nMaxProfit.ToString("0.00") + "|" + nMaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage.ToString();
                                    // CheckFilters receives the profitable-below level in the
                                    // break-even slot, with max loss, max profit and the rounded
                                    // net delta.
                                    if (CheckFilters(nMaxLoss, nMaxProfit, nProfitBelow, nNDelta))
                                    {
                                        m_objDataTable.Rows.Add(objDataRow);
                                    }
                                }
                            }
                        }
                    }
                }
                // Binding and per-row underlined Verdana fonts follow the same steps as the bull
                // call back ratio.
                m_dgvGridView.DataSource = m_objDataTable;
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, (System.Single)m_nCurrentFont, this.m_dgvGridView.Font.Style);

                System.Drawing.FontStyle objFontStyleForMyTrade = this.m_dgvGridView.Font.Style | System.Drawing.FontStyle.Underline;
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new System.Drawing.Font("Verdana", (System.Single)m_nCurrentFont, objFontStyleForMyTrade);
                }
            }
            else
            {

                // With no call rows, the cleared table is bound rather than null, so the grid
                // keeps its columns but shows no rows. The other three methods bind null instead.
                m_dgvGridView.DataSource = m_objDataTable;
            }
        }
        #endregion

        #region Bear Put Spread
        /// <summary>
        /// Bear put spread on puts: buys a higher strike and sells a lower one. The strikes are
        /// chosen the same way as in the bear call spread.
        /// </summary>
        public void CalculationForBearPutSpread()
        {
            //Get All Strike Price for PE
            ArrayList objARStrikePrice = new ArrayList();

            DataTable objDTComplete = new DataTable();
            string strDescription = "";
            double nMaxProfit = 0;
            double nMaxLoss = 0;
            double nProfitBelow = 0;
            double nNDelta = 0;
            double nDelta1 = 0;
            double nDelta2 = 0;
            double nSpotDiff = 0;

            // Puts come from table 2, and every strike is read from column 0 of its row.
            objDTComplete = m_objDataSet.Tables[2];
            if (m_objDataSet.Tables[2].Rows.Count > 1)
            {
                nSpotDiff = Convert.ToDouble(m_objDataSet.Tables[2].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[2].Rows[1][0]);
            }
            else
            {
                m_objDataTable.Clear();
            }
            double nDays = 0;
            nDays = CCommonOptionCalFunctions.GetDays(m_strExpiry);
           
            if (objDTComplete != null && objDTComplete.Rows.Count > 0)
            {
                for (int i = 0; i < objDTComplete.Rows.Count; i++)
                {
                    double nOptionsStrikePrice = Convert.ToDouble(objDTComplete.Rows[i][0]);
                    // Strikes above spot from the put table feed the same Count - 2 threshold that
                    // the bear call spread uses.
                    if (nOptionsStrikePrice > m_nSpotPrice)
                    {
                        objARStrikePrice.Add(nOptionsStrikePrice);
                    }
                }
                if (objARStrikePrice.Count > 1)
                {
                    //Check the 2nd higher above Spot
                    double nOptionsStrikePricePE = Convert.ToDouble(objARStrikePrice[objARStrikePrice.Count - 2]);
                    objARStrikePrice.Clear();
                    //get ITM and OTM options
                    for (int n = 0; n < objDTComplete.Rows.Count; n++)
                    {
                        double nOptionsStrikePrice = Convert.ToDouble(objDTComplete.Rows[n][0]);
                        if (nOptionsStrikePrice <= nOptionsStrikePricePE)
                        {
                            objARStrikePrice.Add(nOptionsStrikePrice);
                        }
                    }
                }
                m_objDataTable.Clear();
                // Walks the kept strikes backwards, taking each as the sold put. Strikes missing
                // from m_objHashForPE are skipped.
                for (int y = objARStrikePrice.Count - 1; y >= 0; y--)
                {
                    double nStrikePriceSell = Convert.ToDouble(objARStrikePrice[y]);
                    if (m_objHashForPE.ContainsKey(nStrikePriceSell))
                    {
                        string strPremiumSell = (string)m_objHashForPE[nStrikePriceSell];
                        string[] strPremiumSplitSell = strPremiumSell.Split('|');
                        for (int k = 0; k < objARStrikePrice.Count; k++)
                        {
                            double nStrikePriceBuy = Convert.ToDouble(objARStrikePrice[k]);

                            // Only bought strikes above the sold strike are paired, giving a long
                            // higher put and a short lower put.
                            if (nStrikePriceSell < nStrikePriceBuy)
                            {
                                DataRow objDataRow = m_objDataTable.NewRow();
                                double nBuyPremium = 0;
                                double nSellPremium = 0;
                                if (m_objHashForPE.ContainsKey(nStrikePriceBuy))
                                {
                                    string strPremiumBuy = (string)m_objHashForPE[nStrikePriceBuy];

                                    string[] strPremiumSplitBuy = strPremiumBuy.Split('|');
                                    // Premium fields are read as in the bear call spread: field 0
                                    // for the bought leg and field 1 for the sold leg.
                                    nBuyPremium = Convert.ToDouble(strPremiumSplitBuy[0]);
                                    if (strPremiumSplitSell.Length > 1)
                                    {
                                        nSellPremium = Convert.ToDouble(strPremiumSplitSell[1]);


                                        strDescription = "(BUY)" + nStrikePriceBuy.ToString() + " - (SELL)" + nStrikePriceSell.ToString();
                                        // This trade is a net debit. Example with lot size 50: buy
                                        // 1050 at 60 and sell 1000 at 35, a debit of 25. Max loss
                                        // is 25 × 50 = 1250, max profit is (50 - 25) × 50 = 1250,
                                        // and it is profitable below 1050 - 25 = 1025.
                                        nMaxProfit = (nStrikePriceBuy - nStrikePriceSell - (nBuyPremium - nSellPremium)) * m_nLotSize;
                                        nMaxLoss = (nBuyPremium - nSellPremium) * m_nLotSize;
                                        nProfitBelow = nStrikePriceBuy - (nBuyPremium - nSellPremium);

                                        double nIVB = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePriceBuy, 0, nDays, 0, nBuyPremium, "PE");
                                        nDelta1 = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePriceBuy, 0, nDays, 0, nIVB, "PE");

                                        double nIVS = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePriceSell, 0, nDays, 0, nSellPremium, "PE");
                                        nDelta2 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePriceSell, 0, nDays, 0, nIVS, "PE");
                                    }

                                    // Net delta is not rounded before filtering here; only its
                                    // displayed text is cut to two decimals.
                                    nNDelta = nDelta1 + nDelta2;

                                    objDataRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchange;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_NAME] = m_strStrategy;
                                    objDataRow[TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_TREND] = m_strTrend;                                    
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = nProfitBelow.ToString("0.00");


                                    objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_PROFIT] = nMaxProfit.ToString("0.00");
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = nMaxLoss.ToString("0.00");
                                    objDataRow["Description"] = strDescription;
                                    if (nMaxLoss != 0)
                                        objDataRow[TERMINAL_COLUMN_STRATEGY_PL_RATIO] = (nMaxProfit / nMaxLoss).ToString("0.00");
                                    objDataRow[TERMINAL_COLUMN_NAME_NDELTA] = nNDelta.ToString("0.00");

                                    // As in the bear call spread, the sold strike precedes the
                                    // bought strike in the key, and the break-even slot holds the
                                    // profitable-below level.
                                    objDataRow["Key"] = m_strSymbol + "|2|" + nStrikePriceSell + "|" + nStrikePriceBuy + "|" + m_strExpiry + "|" + m_nLotSize + "|" + nProfitBelow.ToString("0.00") + "|" + nSpotDiff + "|" + nMaxProfit.ToString("0.00") + "|" + nMaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage.ToString();
                                    // CheckFilters gets max loss, max profit, the profitable-below
                                    // level and net delta; rejected rows are discarded.
                                    if (CheckFilters(nMaxLoss, nMaxProfit, nProfitBelow, nNDelta))
                                    {
                                        m_objDataTable.Rows.Add(objDataRow);
                                    }
                                }
                            }
                        }
                    }
                }
                // Binding and fonts follow the same steps as the other methods, with a new
                // underlined Verdana Font for each row.
                m_dgvGridView.DataSource = m_objDataTable;
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, (System.Single)m_nCurrentFont, this.m_dgvGridView.Font.Style);

                System.Drawing.FontStyle objFontStyleForMyTrade = this.m_dgvGridView.Font.Style | System.Drawing.FontStyle.Underline;
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new System.Drawing.Font("Verdana", (System.Single)m_nCurrentFont, objFontStyleForMyTrade);
                }
            }
            else
            {
                // Reached only when the put table has no rows; the grid is unbound entirely.
                m_dgvGridView.DataSource = null;
            }

        }
        #endregion


    }
}
