/*
 * Builds candidate option-strategy rows (a strip, and call and put butterflies) for the grid. It
 * reads strikes from column 0 of the second table in m_objDataSet and per-strike '|'-separated
 * quote strings from the m_objHashForCE and m_objHashForPE hashtables. Each method takes the
 * strike step from the first two strike rows and picks the first strike within half a step of
 * m_nSpotPrice as the at-the-money strike. It then combines strikes around that strike and
 * computes max loss, max profit, breakeven levels and a net delta through
 * CCommonOptionCalFunctions. Rows that pass CheckFilters go into m_objDataTable, which is rebuilt
 * on every call and bound to m_dgvGridView.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategy : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Calculation Functions

        /// <summary>
        /// Builds up to three strip rows, one for each of ATM-step, ATM and ATM+step. Each row
        /// pairs one call and two puts at the same strike, and only strikes quoted in both
        /// hashtables produce a row. MaxProfit is never assigned here, so it stays 0 in the Key and
        /// in the CheckFilters call.
        /// </summary>
        public void CalculationForStrip()
        {
            ArrayList objArr = new ArrayList();
            System.Data.DataTable objDTOption = new System.Data.DataTable();

            string strDescription = "";
            double MaxProfit = 0.0;
            double MaxLoss = 0.0;
            double ProfitableAbove = 0.0;
            double ProfitableBelow = 0.0;
            double nBreakEven = 0.0;
            double days = 0.0;
            double AtmStrike = 0.0;
            double delta = 0.0;

            // objDTOption holds the strike table; column 0 of each row is converted to double as a
            // strike price.
            objDTOption = m_objDataSet.Tables[1];
            // The step is row 0 minus row 1. For rows 18000 and 17950 it is 50. If row 0 is
            // smaller than row 1 the step is negative, and no absolute distance can pass the
            // half-step test below.
            if (m_objDataSet.Tables[1].Rows.Count > 1)
            {
                nBreakEven = System.Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - System.Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
            }
            else
            {
                // With fewer than two strike rows the step stays 0, so only a strike exactly equal
                // to the spot price can be picked below.
                m_objDataTable.Clear();
            }
            // Days to expiry feed every implied-volatility and delta call below.
            days = CCommonOptionCalFunctions.GetDays(m_strExpiry);
            double SpotDifferece = 0.0;
            // An empty strike table unbinds the grid in the else branch instead of showing stale
            // rows.
            if (objDTOption != null && objDTOption.Rows.Count > 0)
            {
                // Collects strikes within half a step of spot. With step 50 and spot 17980, 17950
                // (distance 30) is rejected and 18000 (distance 20) is kept. When spot sits
                // exactly midway, both neighbours qualify and the one earlier in table order wins
                // at objArr[0].
                for (int i = 0; i < objDTOption.Rows.Count; i++)
                {
                    double temp = System.Convert.ToDouble(objDTOption.Rows[i][0]);
                    SpotDifferece = System.Math.Abs(temp - m_nSpotPrice);
                    if(SpotDifferece <= nBreakEven / 2)
                        objArr.Add(temp);
                }
                // If no strike qualifies, objArr stays empty and the grid is bound to an empty
                // table.
                if (objArr.Count >= 1)
                {
                    // Replaces the candidates with three strikes one step apart, e.g. 17950,
                    // 18000, 18050. Strikes absent from the hashtables are skipped by the
                    // ContainsKey checks.
                    double AtmValue = System.Convert.ToDouble(objArr[0]);
                    objArr.Clear();
                    objArr.Add(AtmValue - nBreakEven);
                    objArr.Add(AtmValue);
                    objArr.Add(AtmValue + nBreakEven);
                }
                // The table must be cleared here because the clear above only runs when there are
                // fewer than two strike rows.
                m_objDataTable.Clear();
                for (int i = 0; i < objArr.Count; i++)
                {
                    double key = System.Convert.ToDouble(objArr[i]);
                    // Strikes with no call quote string produce no row.
                    if (m_objHashForCE.ContainsKey(key))
                    {
                        string desc = (string)m_objHashForCE[key] ;
                        string[] CEArr = desc.Split('|');
                        // The inner loop only matches when value equals key, so the put is taken
                        // at the same strike as the call.
                        for (int j = 0; j < objArr.Count; j++)
                        {
                            double value = System.Convert.ToDouble(objArr[j]);
                            if (key == value)
                            { 
                                DataRow objRow = m_objDataTable.NewRow();
                                double CEValue = 0.0;
                                double PEValue = 0.0;

                                if (m_objHashForPE.ContainsKey(value))
                                {  
                                    string desc1 = (string)m_objHashForPE[value];
                                    string[] PEArr = desc1.Split('|');
                                    // When either quote string has fewer than two fields, the
                                    // premiums, description, MaxLoss and greeks keep the values
                                    // from the previous row, or 0 for the first row, because they
                                    // are declared at method level.
                                    if (CEArr.Length > 1 && PEArr.Length > 1)
                                    {  
                                        CEValue = System.Convert.ToDouble(CEArr[1]);
                                        PEValue = System.Convert.ToDouble(PEArr[1]);

                                        // The description lists the bought call strike and the
                                        // doubly bought put strike, which are the same here.
                                        strDescription = "(BUY)" + key.ToString() + " - (BUY-2)" + value.ToString();

                                        // One call premium plus two put premiums, times lot size.
                                        // With CE 100, PE 80 and lot 50 this gives 100*50 +
                                        // 80*50*2 = 13000.
                                        MaxLoss = CEValue * m_nLotSize + (PEValue * (double)m_nLotSize) * 2;
                                        // Upper breakeven is strike + CE + 2*PE. With the numbers
                                        // above, 18000 + 260 = 18260.
                                        ProfitableAbove = key + (CEValue + (PEValue * 2));
                                        // Lower breakeven subtracts half the total premium. With
                                        // the numbers above, 18000 - 260/2 = 17870.
                                        ProfitableBelow = key - (CEValue + (PEValue * 2)) / 2.0;

                                        // Implied volatility is solved from each premium, with 0.0
                                        // passed for the rate and dividend arguments. That
                                        // volatility feeds the delta call. The put delta is
                                        // doubled for the two puts and stored in AtmStrike.
                                        double implied_vol = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, key, 0.0, days, 0.0, CEValue, "CE");
                                        delta = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, key, 0.0, days, 0.0, implied_vol, "CE");
                                        implied_vol = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, value, 0.0, days, 0.0, PEValue, "PE");
                                        AtmStrike = (2 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, value, 0.0, days, 0.0, implied_vol, "PE"));
                                    }
                                    // Net delta is one call delta plus two put deltas.
                                    double NetDelta = delta + AtmStrike;

                                    // Fixed columns come from the form's current exchange,
                                    // strategy, symbol and trend fields.
                                    objRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchange;
                                    objRow[TERMINAL_COLUMN_STRATEGY_NAME] = m_strStrategy;
                                    objRow[TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                                    objRow[TERMINAL_COLUMN_STRATEGY_TREND] = m_strTrend;
                                    objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = ProfitableAbove.ToString("0.00");
                                    objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = ProfitableBelow.ToString("0.00");
                                    objRow[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = MaxLoss.ToString("0.00");
                                    objRow["Description"] = strDescription;
                                    objRow[TERMINAL_COLUMN_NAME_NDELTA] = NetDelta.ToString("0.00");
                                    // The Key packs pipe-separated fields: symbol, literal 2, both
                                    // strikes, expiry, lot size, upper breakeven, step, max
                                    // profit, max loss, option and percentage. The step uses
                                    // default double formatting while the money values use two
                                    // decimals.
                                    objRow["Key"] = m_strSymbol + "|" + 2 + "|" + key.ToString() + "|" + value.ToString() + "|" + m_strExpiry+
                                                "|" + m_nLotSize.ToString() + "|" + ProfitableAbove.ToString("0.00") + "|" + nBreakEven + "|" + 
                                                MaxProfit.ToString("0.00")+ "|" + MaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage.ToString();

                                    // Rows rejected by CheckFilters are created with NewRow but
                                    // never added, so they do not appear in the table.
                                    if (CheckFilters(MaxLoss, MaxProfit, ProfitableAbove, NetDelta))
                                        m_objDataTable.Rows.Add(objRow);
                                }
                            }
                        }
                    }
                }
                // After binding, the default cell font is rebuilt at the current size rounded to a
                // whole number.
                m_dgvGridView.DataSource = m_objDataTable;
                m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name.ToString(), m_nCurrentFont, m_dgvGridView.Font.Style);
                // The underline flag is added to the grid's font style and used only for the
                // strategy-name cells.
                FontStyle nStyle = (m_dgvGridView.Font.Style |  FontStyle.Underline);
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    // Every displayed row gets a Verdana underlined font in its strategy-name
                    // cell.
                    m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new Font("Verdana", (Single)m_nCurrentFont, nStyle);
                }
            }

            else
            {
                // This chunk of code is used to clear the data grid view if other option chain without calculations fails to execute...
                m_dgvGridView.DataSource = null;
            }

        }

        /// <summary>
        /// Builds call butterfly rows with the at-the-money strike as the body, traded twice, and
        /// two call wings equally far below and above it. All strikes lie within m_nPercentage
        /// percent of the body. m_strStrategy selects the long or short variant and which quote
        /// fields are used for the wings and the body.
        /// </summary>
        public void CalculationForButterFlyCall()
        {
            ArrayList objArr = new ArrayList();
            System.Data.DataTable objDTOption = new System.Data.DataTable();

            string strDescription = "";
            double MaxProfit = 0.0;
            double MaxLoss = 0.0;
            double ProfitableAbove = 0.0;
            double ProfitableBelow = 0.0;
            double nBreakEven = 0.0;
            double days = 0.0;
            double AtmStrike = 0.0;
            double OtmStrike = 0.0;
            double delta = 0.0;

            // Same strike-step derivation as the strip: row 0 minus row 1 of the strike table.
            objDTOption = m_objDataSet.Tables[1];
            if (m_objDataSet.Tables[1].Rows.Count > 1)
            {
                nBreakEven = System.Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - System.Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
            }
            else
            {
               m_objDataTable.Clear();
            }
            // Days to expiry are shared by the three implied-volatility and delta calls per row.
            days = CCommonOptionCalFunctions.GetDays(m_strExpiry);
            double SpotDifferece = 0.0;
            if (objDTOption != null && objDTOption.Rows.Count > 0)
            {
                // Same half-step test as the strip; the first qualifying strike becomes the body.
                for (int i = 0; i < objDTOption.Rows.Count; i++)
                {
                    double temp = System.Convert.ToDouble(objDTOption.Rows[i][0]);
                    SpotDifferece = System.Math.Abs(temp - m_nSpotPrice);
                    if (SpotDifferece <= nBreakEven / 2)
                        objArr.Add(temp);
                }
                // Without a qualifying strike, objArr stays empty and the grid binds to an empty
                // table.
                if (objArr.Count >= 1)
                {
                    double temp = System.Convert.ToDouble(objArr[0]);
                    // The band is a percentage of the body strike. A body of 18000 at 2 percent
                    // gives 360, so strikes from 17640 to 18360 are kept.
                    double temp1 = temp / 100 * m_nPercentage;
                    objArr.Clear();
                    // objArr is rebuilt with every strike inside the band, in strike-table order,
                    // and is then used for both wing loops.
                    for (int i = 0; i < objDTOption.Rows.Count; i++)
                    {
                        double temp3 = System.Convert.ToDouble(objDTOption.Rows[i][0]);
                        if (temp3 >= (temp - temp1) && temp3 <= (temp + temp1))
                        {
                            objArr.Add(temp3);
                        }
                    }
                    m_objDataTable.Clear();
                    // The body quote is looked up without a key check; when the at-the-money strike
                    // has no call entry, no rows are built.
                    string desc2 = (string)m_objHashForCE[System.Convert.ToDouble(temp)];
                    // Emptying objArr skips both wing loops, so a body strike without a quote
                    // yields an empty table.
                    if (desc2 == null)
                        objArr.Clear();
                    // CEArr1 holds the body quote fields; an empty string splits into a single
                    // empty field.
                    string[] CEArr1 = (desc2 ?? "").Split('|');
                    for (int x = 0; x < objArr.Count; x++)
                    {
                        double lowStrike = System.Convert.ToDouble(objArr[x]);
                        // The low wing must sit below the body and have its own call quote.
                        if (lowStrike < temp && m_objHashForCE.ContainsKey(lowStrike))
                        {
                            string descri = (string)m_objHashForCE[lowStrike];
                            string[] CEArr = descri.Split('|');
                            for (int j = 0; j < objArr.Count; j++)
                            {                              
                                double highStrike = System.Convert.ToDouble(objArr[j]);
                                // The high wing must mirror the low wing around the body, tested
                                // by exact double equality. Body 18000 with low 17900 needs high
                                // 18100.
                                if ((temp - lowStrike) == (highStrike - temp) && highStrike != lowStrike)
                                {   
                                    DataRow objRow = m_objDataTable.NewRow();
                                    double PremumBuyLOW = 0.0;
                                    double PremumBuyHIGH = 0.0;
                                    double PremumSellATM = 0.0;
                                    double impliedBL = 0.0;
                                    double impliedBH = 0.0;
                                    double impliedSM = 0.0;

                                    // A high wing without a call quote produces no row.
                                    if (m_objHashForCE.ContainsKey(highStrike))
                                    {
                                        string desc1 = (string)m_objHashForCE[highStrike];
                                        string[] CEArr2 = desc1.Split('|');
                                        if (CEArr.Length >= 1 && CEArr2.Length >= 1 && CEArr1.Length >= 1)
                                        {
                                            //LONG_CALL_BUTTERFLY
                                            if (m_strStrategy == NETURAL_LONG_CALL_BUTTERFLY && CEArr.Length > 1 && CEArr2.Length > 1 && CEArr1.Length >= 1)
                                            {
                                                // The long variant reads field 1 for both bought
                                                // wings and field 0 for the sold body.
                                                PremumBuyLOW = System.Convert.ToDouble(CEArr[1]);
                                                PremumBuyHIGH = System.Convert.ToDouble(CEArr2[1]);
                                                PremumSellATM = System.Convert.ToDouble(CEArr1[0]);

                                                strDescription = "(BUY)" + lowStrike.ToString() + " - (SELL-2)" + temp.ToString() + " - (BUY)" + highStrike.ToString();

                                                // Net debit D = low + high - 2*body. With wings 250
                                                // and 80, body 150 and lot 50: D = 30, MaxLoss =
                                                // 1500, MaxProfit = (100 - 30)*50 = 3500, breakevens
                                                // 17930 and 18070.
                                                MaxLoss = (PremumBuyLOW + PremumBuyHIGH - (2 * PremumSellATM)) * m_nLotSize;
                                                MaxProfit = (highStrike - temp - (PremumBuyLOW + PremumBuyHIGH - (2 * PremumSellATM))) * m_nLotSize;
                                                ProfitableAbove = lowStrike + (PremumBuyLOW + PremumBuyHIGH - (2 * PremumSellATM));
                                                ProfitableBelow = highStrike - (PremumBuyLOW + PremumBuyHIGH - (2 * PremumSellATM));
                                            }
                                            //SHORT_CALL_BUTTERFLY
                                            if (m_strStrategy == NETURAL_SHORT_CALL_BUTTERFLY && CEArr.Length >= 1 && CEArr2.Length >= 1 && CEArr1.Length > 1)
                                            {
                                                // The short variant reads field 0 for the sold wings
                                                // and field 1 for the bought body.
                                                PremumBuyLOW = System.Convert.ToDouble(CEArr[0]);
                                                PremumBuyHIGH = System.Convert.ToDouble(CEArr2[0]);
                                                PremumSellATM = System.Convert.ToDouble(CEArr1[1]);

                                                strDescription = "(SELL)" + lowStrike.ToString() + " - (BUY-2)" + temp.ToString() + " - (SELL)" + highStrike.ToString();

                                                // Credit C = 2*body - (low + high). With the same
                                                // premiums C = -30, so MaxProfit = 1500, MaxLoss =
                                                // (100 - 30)*50 = 3500, ProfitableAbove = 17930 and
                                                // ProfitableBelow = 18070.
                                                MaxProfit = (-1) * ((2 * PremumSellATM) - (PremumBuyLOW + PremumBuyHIGH)) * m_nLotSize;
                                                MaxLoss = (highStrike - temp + ((2 * PremumSellATM) - (PremumBuyLOW + PremumBuyHIGH))) * m_nLotSize;
                                                ProfitableAbove = lowStrike - ((2 * PremumSellATM) - (PremumBuyLOW + PremumBuyHIGH));
                                                ProfitableBelow = highStrike + ((2 * PremumSellATM) - (PremumBuyLOW + PremumBuyHIGH));
                                            }                                          

                                            // When neither strategy branch matched, the premiums
                                            // passed here are still 0.0. The low-wing delta goes
                                            // to delta, the high-wing delta to AtmStrike and the
                                            // body delta to OtmStrike.
                                            impliedBL = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, lowStrike, 0.0, days, 0.0, PremumBuyLOW, "CE");
                                            delta = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, lowStrike, 0.0, days, 0.0, impliedBL, "CE");
                                            impliedBH = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, highStrike, 0.0, days, 0.0, PremumBuyHIGH, "CE");
                                            AtmStrike = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, highStrike, 0.0, days, 0.0, impliedBH, "CE");
                                            impliedSM = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, temp, 0.0, days, 0.0, PremumSellATM, "CE");
                                            OtmStrike = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, temp, 0.0, days, 0.0, impliedSM, "CE");
                                            // Signs follow the positions: the short variant sells
                                            // the wings and the long variant sells the body.
                                            if (m_strStrategy == NETURAL_SHORT_CALL_BUTTERFLY)
                                            {
                                                delta *= -1;
                                                AtmStrike *= -1;
                                            }
                                            if (m_strStrategy == NETURAL_LONG_CALL_BUTTERFLY)
                                            {
                                                OtmStrike *= -1;
                                            }                                            
                                        }
                                        // The body delta counts twice because two body contracts
                                        // are traded. Outside the inner block, earlier rows'
                                        // deltas carry over.
                                        double NetDelta = delta + AtmStrike + (OtmStrike * 2);

                                        objRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchange;
                                        objRow[TERMINAL_COLUMN_STRATEGY_NAME] = m_strStrategy;
                                        objRow[TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                                        objRow[TERMINAL_COLUMN_STRATEGY_TREND] = m_strTrend;
                                        // This choice tests the combo box text, not m_strStrategy.
                                        // For any text other than the long call butterfly, the two
                                        // breakeven values are written to swapped columns.
                                        if (this.m_TPComboStrategy.Text == NETURAL_LONG_CALL_BUTTERFLY)
                                        {
                                            objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = ProfitableAbove.ToString("0.00");
                                            objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = ProfitableBelow.ToString("0.00");
                                        }
                                        else
                                        {
                                            objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = ProfitableBelow.ToString("0.00");
                                            objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = ProfitableAbove.ToString("0.00");
                                        }
                                        objRow[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = MaxLoss.ToString("0.00");
                                        objRow[TERMINAL_COLUMN_STRATEGY_MAX_PROFIT] = MaxProfit.ToString("0.00");
                                        // Both operands are doubles, so a zero MaxLoss gives
                                        // Infinity or NaN text instead of an exception.
                                        objRow[TERMINAL_COLUMN_STRATEGY_PL_RATIO] = (MaxProfit / MaxLoss).ToString("0.00");
                                        objRow["Description"] = strDescription;
                                        objRow[TERMINAL_COLUMN_NAME_NDELTA] = NetDelta.ToString("0.00");
                                        // The Key matches the strip layout, with the two wing
                                        // strikes and the body strike appended last.
                                        objRow["Key"] = m_strSymbol + "|" + 2 + "|" + lowStrike.ToString() + "|" + highStrike.ToString() + "|" + m_strExpiry
                                            + "|" + m_nLotSize.ToString() + "|" + ProfitableAbove.ToString("0.00") + "|" + nBreakEven + "|" + MaxProfit.ToString("0.00")
                                            + "|" + MaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage.ToString() + "|" + temp.ToString();

                                        // Only rows accepted by CheckFilters are added; the others
                                        // are discarded.
                                        if (CheckFilters(MaxLoss, MaxProfit, ProfitableAbove, NetDelta))
                                            m_objDataTable.Rows.Add(objRow);
                                    }
                                }
                            }
                        }
                    }
                }
                // Binds the rebuilt table and restyles the strategy-name cells, as in the strip
                // method.
                m_dgvGridView.DataSource = m_objDataTable;
                m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name.ToString(), m_nCurrentFont, m_dgvGridView.Font.Style);
                FontStyle nStyle = (m_dgvGridView.Font.Style | FontStyle.Underline);
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new Font("Verdana", (Single)m_nCurrentFont, nStyle);
                }
            }
            else
            {
                // This chunk of code is used to clear the data grid view if other option chain without calculations fails to execute...
                m_dgvGridView.DataSource = null;
            }
        }

        /// <summary>
        /// Put counterpart of the call butterfly. It reads quotes from m_objHashForPE and passes
        /// "PE" to the volatility and delta calls. The CEArr names here hold put quote fields. It
        /// writes no profit-to-loss ratio column.
        /// </summary>
        public void CalculationForButterFlyPut()
        {
            ArrayList objArr = new ArrayList();
            System.Data.DataTable objDTOption = new System.Data.DataTable();

            string strDescription = "";
            double MaxProfit = 0.0;
            double MaxLoss = 0.0;
            double ProfitableAbove = 0.0;
            double ProfitableBelow = 0.0;
            double nBreakEven = 0.0;
            double days = 0.0;
            double AtmStrike = 0.0;
            double OtmStrike = 0.0;
            double delta = 0.0;

            // Same strike-step derivation from the first two strike rows.
            objDTOption = m_objDataSet.Tables[1];
            if (m_objDataSet.Tables[1].Rows.Count > 1)
            {
                nBreakEven = System.Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - System.Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
            }
            else
            {
                m_objDataTable.Clear();
            }
            // Days to expiry for the put implied-volatility and delta calls.
            days = CCommonOptionCalFunctions.GetDays(m_strExpiry);
            double SpotDifferece = 0.0;
            if (objDTOption != null && objDTOption.Rows.Count > 0)
            {
                // Same half-step selection of the at-the-money strike as the other methods.
                for (int i = 0; i < objDTOption.Rows.Count; i++)
                {
                    double temp = System.Convert.ToDouble(objDTOption.Rows[i][0]);
                    SpotDifferece = System.Math.Abs(temp - m_nSpotPrice);
                    if (SpotDifferece <= nBreakEven / 2)
                        objArr.Add(temp);
                }
                if (objArr.Count >= 1)
                {
                    double temp = System.Convert.ToDouble(objArr[0]);
                    // Percentage band around the body strike, computed as in the call method.
                    double temp1 = temp / 100 * m_nPercentage;
                    objArr.Clear();
                    // Keeps every strike within the band, in strike-table order.
                    for (int i = 0; i < objDTOption.Rows.Count; i++)
                    {
                        double temp3 = System.Convert.ToDouble(objDTOption.Rows[i][0]);
                        if (temp3 >= (temp - temp1) && temp3 <= (temp + temp1))
                        {
                            objArr.Add(temp3);
                        }
                    }
                    // Clears earlier rows before the wing combinations are rebuilt.
                    m_objDataTable.Clear();
                    // The body quote is looked up without a key check. A missing put quote empties
                    // objArr, so no rows are built.
                    string desc2 = (string)m_objHashForPE[System.Convert.ToDouble(temp)];
                    if (desc2 == null)
                        objArr.Clear();
                    string[] CEArr1 = (desc2 ?? "").Split('|');
                    for (int x = 0; x < objArr.Count; x++)
                    {
                        double lowStrike = System.Convert.ToDouble(objArr[x]);
                        // The low wing must sit below the body and have a put quote.
                        if (lowStrike < temp && m_objHashForPE.ContainsKey(lowStrike))
                        {
                            string descri = (string)m_objHashForPE[lowStrike];
                            string[] CEArr = descri.Split('|');
                            for (int j = 0; j < objArr.Count; j++)
                            {
                                double highStrike = System.Convert.ToDouble(objArr[j]);
                                // Wings must be equidistant from the body, compared by exact
                                // double equality.
                                if ((temp - lowStrike) == (highStrike - temp) && highStrike != lowStrike)
                                {
                                    DataRow objRow = m_objDataTable.NewRow();
                                    double PremumBuyLOW = 0.0;
                                    double PremumBuyHIGH = 0.0;
                                    double PremumSellATM = 0.0;
                                    double impliedBL = 0.0;
                                    double impliedBH = 0.0;
                                    double impliedSM = 0.0;

                                    // A high wing without a put quote produces no row.
                                    if (m_objHashForPE.ContainsKey(highStrike))
                                    {
                                        string desc1 = (string)m_objHashForPE[highStrike];
                                        string[] CEArr2 = desc1.Split('|');
                                        if (CEArr.Length >= 1 && CEArr2.Length >= 1 && CEArr1.Length >= 1)
                                        {
                                            //LONG_PUT_BUTTERFLY
                                            if (m_strStrategy == NETURAL_LONG_PUT_BUTTERFLY && CEArr.Length > 1 && CEArr2.Length > 1 && CEArr1.Length >= 1)
                                            {
                                                // The long put variant reads field 1 for the wings
                                                // and field 0 for the body, with the same debit
                                                // formulas as the call butterfly.
                                                PremumBuyLOW = System.Convert.ToDouble(CEArr[1]);
                                                PremumBuyHIGH = System.Convert.ToDouble(CEArr2[1]);
                                                PremumSellATM = System.Convert.ToDouble(CEArr1[0]);

                                                strDescription = "(BUY)" + lowStrike.ToString() + " - (SELL-2)" + temp.ToString() + " - (BUY)" + highStrike.ToString();

                                                MaxLoss = (PremumBuyLOW + PremumBuyHIGH - (2 * PremumSellATM)) * m_nLotSize;
                                                MaxProfit = (highStrike - temp - (PremumBuyLOW + PremumBuyHIGH - (2 * PremumSellATM))) * m_nLotSize;
                                                ProfitableAbove = lowStrike + (PremumBuyLOW + PremumBuyHIGH - (2 * PremumSellATM));
                                                ProfitableBelow = highStrike - (PremumBuyLOW + PremumBuyHIGH - (2 * PremumSellATM));
                                            }
                                            //SHORT_PUT_BUTTERFLY
                                            if (m_strStrategy == NETURAL_SHORT_PUT_BUTTERFLY && CEArr.Length >= 1 && CEArr2.Length >= 1 && CEArr1.Length > 1)
                                            {
                                                // The short put variant reads field 0 for the wings
                                                // and field 1 for the body, with the same credit
                                                // formulas as the call butterfly.
                                                PremumBuyLOW = System.Convert.ToDouble(CEArr[0]);
                                                PremumBuyHIGH = System.Convert.ToDouble(CEArr2[0]);
                                                PremumSellATM = System.Convert.ToDouble(CEArr1[1]);

                                                strDescription = "(SELL)" + lowStrike.ToString() + " - (BUY-2)" + temp.ToString() + " - (SELL)" + highStrike.ToString();

                                                MaxProfit = (-1) * ((2 * PremumSellATM) - (PremumBuyLOW + PremumBuyHIGH)) * m_nLotSize;
                                                MaxLoss = (highStrike - temp + ((2 * PremumSellATM) - (PremumBuyLOW + PremumBuyHIGH))) * m_nLotSize;
                                                ProfitableAbove = lowStrike - ((2 * PremumSellATM) - (PremumBuyLOW + PremumBuyHIGH));
                                                ProfitableBelow = highStrike + ((2 * PremumSellATM) - (PremumBuyLOW + PremumBuyHIGH));
                                            }

                                            // Wing deltas come from put implied volatilities and
                                            // are negated for the short variant before the body
                                            // delta is computed.
                                            impliedBL = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, lowStrike, 0.0, days, 0.0, PremumBuyLOW, "PE");
                                            delta = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, lowStrike, 0.0, days, 0.0, impliedBL, "PE");
                                            impliedBH = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, highStrike, 0.0, days, 0.0, PremumBuyHIGH, "PE");
                                            AtmStrike = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, highStrike, 0.0, days, 0.0, impliedBH, "PE");
                                            if (m_strStrategy == NETURAL_SHORT_PUT_BUTTERFLY)
                                            {
                                                delta = delta * -1;
                                                AtmStrike = AtmStrike * -1;
                                            }
                                            impliedSM = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, temp, 0.0, days, 0.0, PremumSellATM, "PE");
                                            // OtmStrike already holds twice the body put delta, so
                                            // NetDelta adds it once instead of doubling it again.
                                            OtmStrike = 2 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, temp, 0.0, days, 0.0, impliedSM, "PE");
                                            if (m_strStrategy == NETURAL_LONG_PUT_BUTTERFLY)
                                            {
                                                OtmStrike *= -1;
                                            }   
                                        }
                                        // When the inner block was skipped, the deltas keep
                                        // earlier rows' values, or 0 for the first row.
                                        double NetDelta = delta + AtmStrike + OtmStrike;

                                        objRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchange;
                                        objRow[TERMINAL_COLUMN_STRATEGY_NAME] = m_strStrategy;
                                        objRow[TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                                        objRow[TERMINAL_COLUMN_STRATEGY_TREND] = m_strTrend;
                                        // Breakeven columns are swapped unless the combo box text
                                        // is the long put butterfly.
                                        if (this.m_TPComboStrategy.Text == NETURAL_LONG_PUT_BUTTERFLY)
                                        {
                                            objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = ProfitableAbove.ToString("0.00");
                                            objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = ProfitableBelow.ToString("0.00");
                                        }
                                        else
                                        {
                                            objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = ProfitableBelow.ToString("0.00");
                                            objRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW] = ProfitableAbove.ToString("0.00");
                                        }
                                                // Max loss, max profit, description and net delta
                                                // are written as two-decimal text.
                                                objRow[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = MaxLoss.ToString("0.00");
                                                objRow[TERMINAL_COLUMN_STRATEGY_MAX_PROFIT] = MaxProfit.ToString("0.00");
                                                objRow["Description"] = strDescription;
                                                objRow[TERMINAL_COLUMN_NAME_NDELTA] = NetDelta.ToString("0.00");
                                                // The Key ends with the body strike, the same layout
                                                // as the call butterfly.
                                                objRow["Key"] = m_strSymbol + "|" + 2 + "|" + lowStrike.ToString() + "|" + highStrike.ToString() + "|" + m_strExpiry
                                                    + "|" + m_nLotSize.ToString() + "|" + ProfitableAbove.ToString("0.00") + "|" + nBreakEven + "|" + MaxProfit.ToString("0.00")
                                                    + "|" + MaxLoss.ToString("0.00") + "|" + m_strOption + "|" + m_nPercentage.ToString() + "|" + temp.ToString();

                                                // Only rows accepted by CheckFilters reach the
                                                // table.
                                                if (CheckFilters(MaxLoss, MaxProfit, ProfitableAbove, NetDelta))
                                                    m_objDataTable.Rows.Add(objRow);
                                    }
                                }
                            }
                        }
                    }
                }
                // Binds the table and underlines the strategy-name cells, as in the other two
                // methods.
                m_dgvGridView.DataSource = m_objDataTable;
                m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name.ToString(), m_nCurrentFont, m_dgvGridView.Font.Style);
                FontStyle nStyle = (m_dgvGridView.Font.Style | FontStyle.Underline);
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new Font("Verdana", (Single)m_nCurrentFont, nStyle);
                }
            }
            else
            {
                // This chunk of code is used to clear the data grid view if other option chain without calculations fails to execute...
                m_dgvGridView.DataSource = null;
            }
        }
        #endregion
    }
}
