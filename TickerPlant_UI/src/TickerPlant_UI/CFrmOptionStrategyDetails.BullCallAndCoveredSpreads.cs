/*
 * Fills the option-strategy details form for a bull call spread, a covered call and a covered put,
 * and styles its three grids. Each Fill method splits the pipe-delimited m_strDetails record and
 * reads leg prices from the call or put price map, keyed by strike. It then writes two leg rows
 * and a TOTAL row into m_objDataTable, with implied volatility and Greeks from
 * CCommonOptionCalFunctions. Finally it stores break-even, profit and volatility figures in shared
 * fields, passes them to a payoff routine and binds m_dgvPayOff to m_objPayOffDataTable. Every
 * Greek call reads m_nSpotPrice, so that field must already hold the underlying price.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategyDetails : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Applies one settings object to m_dgvStrategy, m_dgvPayOff and m_dgvWhatIf in three
        /// identical blocks. A change to one block normally has to be repeated in the other two, or
        /// the grids will stop matching.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Apply Color Settings
            m_dgvStrategy.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            // Even and odd colours give the alternating row banding. Both bands share one fore
            // colour, so text looks the same on either band.
            m_dgvStrategy.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvStrategy.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvStrategy.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvStrategy.GridColor = f_objVisualSettings.m_stGridColor;
            // The empty area below the last row uses the even-row colour, so it blends with the
            // first band.
            m_dgvStrategy.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvStrategy.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            // Apply Font            
            Font l_stFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            // A single Font instance is built once and assigned to all three grids.
            m_dgvStrategy.Font = l_stFont;

            // Apply Font Color            
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                // Header colours are overwritten only when the setting is not Color.Empty. An
                // empty colour leaves the grid's current header colour in place.
                m_dgvStrategy.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvStrategy.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            ////**********************************************////
            
            // Apply Color Settings
            m_dgvPayOff.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            // The payoff grid gets exactly the same colours, border style, font and header rules
            // as the strategy grid.
            m_dgvPayOff.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvPayOff.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvPayOff.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvPayOff.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvPayOff.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvPayOff.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            // Apply Font            
            m_dgvPayOff.Font = l_stFont;

            // Apply Font Color            
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvPayOff.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvPayOff.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            ////**********************************************////

            // Apply Color Settings
            m_dgvWhatIf.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            // The what-if grid is styled with the same values again.
            m_dgvWhatIf.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvWhatIf.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvWhatIf.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvWhatIf.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvWhatIf.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvWhatIf.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            // Apply Font            
            m_dgvWhatIf.Font = l_stFont;

            // Apply Font Color            
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvWhatIf.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvWhatIf.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

        }

        /// <summary>
        /// Builds a bull call spread as a bought call at the strike in field 2 and a sold call at
        /// the strike in field 3, both priced from the call map. Rows are added in the order BUY
        /// leg, SELL leg, TOTAL. The max profit, max loss and break-even computed at the end feed
        /// CalculatePayOffForSpread.
        /// </summary>
        private void FillBullCallSpread()
        {
            try
            {
                // The table is cleared first, so an exception anywhere below leaves only the rows
                // added before the throw, and never rows from an earlier strategy.
                m_objDataTable.Clear();

                // Fields used from the record: 0 symbol, 2 buy strike, 3 sell strike, 4 expiry, 5
                // lot size, 6 break-even, 7 selected strike, 10 option kind, 11 percentage. A
                // record with fewer than 12 fields throws IndexOutOfRangeException, which the
                // catch below logs.
                string[] l_strArrToBeFilled = m_strDetails.Split('|');
                double l_nBuyLTP = 0, l_nSellLtp = 0;
                
                // Lot size and percentage go through Convert.ToInt32, so decimal text such as 75.5
                // throws a FormatException instead of being rounded.
                m_nLotSize = Convert.ToInt32(l_strArrToBeFilled[5]);
                m_nBreakEven = Convert.ToDouble(l_strArrToBeFilled[6]);
                m_nPercentage = Convert.ToInt32(l_strArrToBeFilled[11]);
               
                // The option kind is compared with OPTCUR later to choose how many decimals the
                // TOTAL premium shows.
                m_strOption = l_strArrToBeFilled[10];

                // selected_Strike is used only as an argument to the payoff calculation.
                Double selected_Strike = Convert.ToDouble(l_strArrToBeFilled[7]);
                Symbol = l_strArrToBeFilled[0].ToString();

                m_strExpiry = l_strArrToBeFilled[4];
                double l_nBuyStrike = Convert.ToDouble(l_strArrToBeFilled[2]);
                double l_nSellStrike = Convert.ToDouble(l_strArrToBeFilled[3]);

                string[] l_strArrToBeFilled2;
                string[] l_strArrToBeFilled3;

                string l_strType = "";
                // Both strikes are looked up as doubles, so the map keys must equal the values
                // parsed from fields 2 and 3. Each stored value is itself pipe-delimited. The
                // bought leg reads element 1 and the sold leg reads element 0.
                l_strArrToBeFilled2 = m_objHashForCE[l_nBuyStrike].ToString().Split('|');
                l_strArrToBeFilled3 = m_objHashForCE[l_nSellStrike].ToString().Split('|');
                l_strType = "CALL";

                // Both unit prices are kept positive here. The sign for paying versus receiving is
                // applied only when the premiums are built.
                l_nBuyLTP = Convert.ToDouble(l_strArrToBeFilled2[1]);
                l_nSellLtp = Convert.ToDouble(l_strArrToBeFilled3[0]);

                // Net premiums are per-lot cash flows: money paid is negative and money received
                // is positive. With buy price 5, sell price 2 and lot 50 they come to -250 and
                // +100.
                double l_nNetBuyPremium = -1 * l_nBuyLTP * m_nLotSize;
                double l_nNetSellPremium = l_nSellLtp * m_nLotSize;
                //Give value to ExpiryDays
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(l_strArrToBeFilled[4].ToString());

                // m_nExpiryDays was set from the expiry text just above. It has to be in place
                // before this point, because every volatility and Greek call below reads it.
                DataRow l_stRow = m_objDataTable.NewRow();
                // The leg receives the strike text unchanged and the signed unit premium, which is
                // -5 in the example.
                CreateLeg(ref l_stRow, Symbol, l_strArrToBeFilled[2], m_strExpiry, m_nLotSize, l_strType,
                          "BUY", -1 * l_nBuyLTP, l_nNetBuyPremium);
                // Implied volatility is solved from the bought leg's market price and then reused
                // as the volatility input for all four Greeks of that leg.
                double l_nImpVol = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[2]), 0, m_nExpiryDays, 0, l_nBuyLTP, l_strType);
                double l_nDelta1 = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[2]), 0, m_nExpiryDays, 0, l_nImpVol, l_strType);
                double l_nGamma1 = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[2]), 0, m_nExpiryDays, 0, l_nImpVol, l_strType);
                double l_nTheta1 = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[2]), 0, m_nExpiryDays, 0, l_nImpVol, l_strType);
                double l_nVega1 = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[2]), 0, m_nExpiryDays, 0, l_nImpVol, l_strType);
                // Any NaN Greek is replaced by 0. Because NaN plus any number is NaN, skipping
                // this would make the matching TOTAL cell print NaN as well.
                if (Double.IsNaN(l_nDelta1))
                {
                    l_nDelta1 = 0;
                }
                if (Double.IsNaN(l_nGamma1))
                {
                    l_nGamma1 = 0;
                }
                if (Double.IsNaN(l_nTheta1))
                {
                    l_nTheta1 = 0;
                }
                if (Double.IsNaN(l_nVega1))
                {
                    l_nVega1 = 0;
                }

                // Greeks are stored in the row as text with four decimals, e.g. 0.3 becomes
                // 0.3000.
                l_stRow[TERMINAL_COLUMN_NAME_NDELTA] = l_nDelta1.ToString("0.0000");
                l_stRow[TERMINAL_COLUMN_NAME_NGAMMA] = l_nGamma1.ToString("0.0000");
                l_stRow[TERMINAL_COLUMN_NAME_NTHETA] = l_nTheta1.ToString("0.0000");
                l_stRow[TERMINAL_COLUMN_NAME_NVEGA] = l_nVega1.ToString("0.0000");
                
                // The row is added only after all four Greek columns are set.
                m_objDataTable.Rows.Add(l_stRow);

                DataRow l_stRow2 = m_objDataTable.NewRow();
                CreateLeg(ref l_stRow2, Symbol, l_strArrToBeFilled[3], m_strExpiry, m_nLotSize, l_strType,
                          "SELL", l_nSellLtp, l_nNetSellPremium);
                // The sold leg's volatility is solved from the sell price, independently of the
                // bought leg.
                double l_nImpVol2 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0, m_nExpiryDays, 0, l_nSellLtp, l_strType);
                // Sold-leg Greeks are negated because a short position carries the opposite
                // exposure, so a call delta of 0.30 is shown as -0.30.
                double l_nDelta2 = -1*CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0, m_nExpiryDays, 0, l_nImpVol2, l_strType);
                double l_nGamma2 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0, m_nExpiryDays, 0, l_nImpVol2, l_strType);
                double l_nTheta2 = -1*CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0, m_nExpiryDays, 0, l_nImpVol2, l_strType);
                double l_nVega2 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0, m_nExpiryDays, 0, l_nImpVol2, l_strType);
                if (Double.IsNaN(l_nDelta2))
                {
                    l_nDelta2 = 0;
                }
                if (Double.IsNaN(l_nGamma2))
                {
                    l_nGamma2 = 0;
                }
                if (Double.IsNaN(l_nTheta2))
                {
                    l_nTheta2 = 0;
                }
                if (Double.IsNaN(l_nVega2))
                {
                    l_nVega2 = 0;
                }
                l_stRow2[TERMINAL_COLUMN_NAME_NDELTA] = l_nDelta2.ToString("0.0000");
                l_stRow2[TERMINAL_COLUMN_NAME_NGAMMA] = l_nGamma2.ToString("0.0000");
                l_stRow2[TERMINAL_COLUMN_NAME_NTHETA] = l_nTheta2.ToString("0.0000");
                l_stRow2[TERMINAL_COLUMN_NAME_NVEGA] = l_nVega2.ToString("0.0000");
                
                m_objDataTable.Rows.Add(l_stRow2);
                // The TOTAL row fills only the action name, premium, total cost and the four
                // Greeks. Its other columns keep their default values.
                DataRow l_stRow3 = m_objDataTable.NewRow();
                l_stRow3[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                // The net unit premium is -5 + 2 = -3 in the example. It shows as -3.0000 when the
                // option kind is OPTCUR and as -3.00 otherwise.
                if (m_strOption == "OPTCUR")
                {
                    l_stRow3[TERMINAL_COLUMN_PREMIUM] = ((-1 * l_nBuyLTP) + l_nSellLtp).ToString("0.0000");
                }
                else
                {
                    l_stRow3[TERMINAL_COLUMN_PREMIUM] = ((-1 * l_nBuyLTP) + l_nSellLtp).ToString("0.00");
                }
                // Total cost sums the two net premiums: -250 + 100 = -150.
                l_stRow3[TERMINAL_COLUMN_TOTAL_COST] = (l_nNetBuyPremium + l_nNetSellPremium).ToString("0.00");
                // The Greek totals add the already-signed, NaN-free leg values, so a long and
                // short delta of 0.55 and -0.30 total 0.2500.
                l_stRow3[TERMINAL_COLUMN_NAME_NDELTA] = (l_nDelta1 + l_nDelta2).ToString("0.0000");
                l_stRow3[TERMINAL_COLUMN_NAME_NGAMMA] = (l_nGamma1 + l_nGamma2).ToString("0.0000");
                l_stRow3[TERMINAL_COLUMN_NAME_NTHETA] = (l_nTheta1 + l_nTheta2).ToString("0.0000");
                l_stRow3[TERMINAL_COLUMN_NAME_NVEGA] = (l_nVega1 + l_nVega2).ToString("0.0000");
                
                m_objDataTable.Rows.Add(l_stRow3);

                //Calculate MaxProfit,MaxLoss and Breakeven Point

                m_nMaxProfit = (l_nSellStrike - l_nBuyStrike - (l_nBuyLTP - l_nSellLtp)) * m_nLotSize;
                // Max profit (the line above) is the strike width less the net debit, times the
                // lot size: (110 - 100 - (5 - 2)) x 50 = 350. Max loss is the net debit times the
                // lot size: (5 - 2) x 50 = 150.
                m_nMaxLoss = (l_nBuyLTP - l_nSellLtp) * m_nLotSize;

                // Break-even is the bought strike plus the net debit per unit: 100 + 3 = 103. This
                // overwrites the value read from field 6 at the start.
                m_nBreakEven = l_nBuyStrike + (l_nBuyLTP - l_nSellLtp);
                // The simple mean of the two legs' volatilities, e.g. 0.20 and 0.16 give 0.18.
                m_nAvgIV = (l_nImpVol + l_nImpVol2) / 2;

                if (DateTime.Now.Hour > 16.5)
                {
                    m_nExpiryDays -= 0;
                }

                // The payoff routine receives the unit prices and the figures just computed. The
                // grid is bound only after this call, so it shows whatever that call leaves in
                // m_objPayOffDataTable.
                CalculatePayOffForSpread(l_nBuyLTP, l_nSellLtp, m_nBreakEven, m_nLotSize, selected_Strike, m_nMaxProfit, m_nMaxLoss);

                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                // Every failure in the method ends here. The message is logged under the form's
                // name, and the tables keep whatever state they had when the exception was thrown.
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "FillBullCallSpread()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Builds a covered call as a bought future leg at the price in field 2 and a sold call at
        /// the strike in field 3, priced from the call map. l_nBuyLTP is never reassigned from 0,
        /// so the future leg's premium, its net premium and its share of every total are all zero.
        /// </summary>
        private void FillCoveredCallSpread()
        {
            try
            {
                m_objDataTable.Clear();
                string[] l_strArrToBeFilled = m_strDetails.Split('|');
                double l_nBuyLTP = 0, l_nSellLtp = 0;

                m_nLotSize = Convert.ToInt32(l_strArrToBeFilled[5]);
                m_nBreakEven = Convert.ToDouble(l_strArrToBeFilled[6]);
                m_nPercentage = Convert.ToInt32(l_strArrToBeFilled[11]);
                m_strOption = l_strArrToBeFilled[10];

                Double selected_Strike = Convert.ToDouble(l_strArrToBeFilled[7]);
                Symbol = l_strArrToBeFilled[0].ToString();
                m_strExpiry = l_strArrToBeFilled[4];
                // l_nBuyStrike acts as the future leg's price in the max-profit and break-even
                // formulas further down.
                double l_nBuyStrike = Convert.ToDouble(l_strArrToBeFilled[2]);
                double l_nSellStrike = Convert.ToDouble(l_strArrToBeFilled[3]);

                string[] l_strArrToBeFilled3;
                // Only the sold strike is looked up, reading element 0 of its stored value. A
                // strike missing from the map fails before any row is added, so the cleared table
                // stays empty.
                l_strArrToBeFilled3 = m_objHashForCE[l_nSellStrike].ToString().Split('|');

                // The type starts as FUTURE for the first leg and is changed further down. Only
                // the sell price is taken from the map.
                string l_strType = "FUTURE";
                l_nSellLtp = Convert.ToDouble(l_strArrToBeFilled3[0]);

                double l_nNetBuyPremium = -1 * l_nBuyLTP * m_nLotSize;
                double l_nNetSellPremium = l_nSellLtp * m_nLotSize;

                //Give value to ExpiryDays
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(l_strArrToBeFilled[4].ToString());

                DataRow l_stRow = m_objDataTable.NewRow();
                // The future leg's strike column shows field 2 with two decimals, so 100 becomes
                // 100.00. The call leg below shows field 3 exactly as received.
                CreateLeg(ref l_stRow, Symbol, Convert.ToDouble(l_strArrToBeFilled[2]).ToString("0.00"),
                          m_strExpiry, m_nLotSize, l_strType, "BUY", -1 * l_nBuyLTP,
                          l_nNetBuyPremium);
                // The future leg's volatility and Greeks are computed with field 3 as the strike,
                // a price of 0 and the FUTURE type. Any NaN result is zeroed below, as for the
                // other legs.
                double l_nImpVol = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice,
                                                                                        Convert.ToDouble(
                                                                                            l_strArrToBeFilled[3]),
                                                                                        0,
                                                                                        m_nExpiryDays, 0,
                                                                                        l_nBuyLTP, l_strType);
                // Only the delta call gets the trade side, passed as FUTURE|BUY. The other three
                // Greeks receive the bare type.
                double l_nDelta1 = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice,
                                                                            Convert.ToDouble(l_strArrToBeFilled[3]),
                                                                            0, m_nExpiryDays,
                                                                            0, l_nImpVol,
                                                                            l_strType + "|BUY");
                double l_nGamma1 = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice,
                                                                            Convert.ToDouble(l_strArrToBeFilled[3]),
                                                                            0, m_nExpiryDays,
                                                                            0, l_nImpVol, l_strType);
                double l_nTheta1 = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice,
                                                                            Convert.ToDouble(l_strArrToBeFilled[3]),
                                                                            0, m_nExpiryDays,
                                                                            0, l_nImpVol, l_strType);
                double l_nVega1 = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice,
                                                                          Convert.ToDouble(l_strArrToBeFilled[3]),
                                                                          0, m_nExpiryDays,
                                                                          0, l_nImpVol, l_strType);
                if (Double.IsNaN(l_nDelta1))
                {
                    l_nDelta1 = 0;
                }
                if (Double.IsNaN(l_nGamma1))
                {
                    l_nGamma1 = 0;
                }
                if (Double.IsNaN(l_nTheta1))
                {
                    l_nTheta1 = 0;
                }
                if (Double.IsNaN(l_nVega1))
                {
                    l_nVega1 = 0;
                }
                l_stRow[TERMINAL_COLUMN_NAME_NDELTA] = l_nDelta1.ToString("0.0000");
                l_stRow[TERMINAL_COLUMN_NAME_NGAMMA] = l_nGamma1.ToString("0.0000");
                l_stRow[TERMINAL_COLUMN_NAME_NTHETA] = l_nTheta1.ToString("0.0000");
                l_stRow[TERMINAL_COLUMN_NAME_NVEGA] = l_nVega1.ToString("0.0000");
                // The type switches to CALL only after the future leg's Greeks are computed.
                // Moving this line earlier would make the first leg's volatility and Greeks use
                // CALL.
                l_strType = "CALL";
                m_objDataTable.Rows.Add(l_stRow);

                DataRow l_stRow2 = m_objDataTable.NewRow();
                CreateLeg(ref l_stRow2, Symbol, l_strArrToBeFilled[3], m_strExpiry, m_nLotSize,
                          l_strType, "SELL", l_nSellLtp, l_nNetSellPremium);
                double l_nImpVol2 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0,
                                                                                         m_nExpiryDays, 0, l_nSellLtp, l_strType);
                // The sold call's Greeks are negated in the same way as the short leg of the bull
                // spread.
                double l_nDelta2 = -1*CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0,
                                                                             m_nExpiryDays, 0, l_nImpVol2, l_strType);
                double l_nGamma2 = -1*CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0,
                                                                             m_nExpiryDays, 0, l_nImpVol2, l_strType);
                double l_nTheta2 = -1*CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0,
                                                                             m_nExpiryDays, 0, l_nImpVol2, l_strType);
                double l_nVega2 = -1*CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0,
                                                                           m_nExpiryDays, 0, l_nImpVol2, l_strType);
                if (Double.IsNaN(l_nDelta2))
                {
                    l_nDelta2 = 0;
                }
                if (Double.IsNaN(l_nGamma2))
                {
                    l_nGamma2 = 0;
                }
                if (Double.IsNaN(l_nTheta2))
                {
                    l_nTheta2 = 0;
                }
                if (Double.IsNaN(l_nVega2))
                {
                    l_nVega2 = 0;
                }
                l_stRow2[TERMINAL_COLUMN_NAME_NDELTA] = l_nDelta2.ToString("0.0000");
                l_stRow2[TERMINAL_COLUMN_NAME_NGAMMA] = l_nGamma2.ToString("0.0000");
                l_stRow2[TERMINAL_COLUMN_NAME_NTHETA] = l_nTheta2.ToString("0.0000");
                l_stRow2[TERMINAL_COLUMN_NAME_NVEGA] = l_nVega2.ToString("0.0000");                
                m_objDataTable.Rows.Add(l_stRow2);

                DataRow l_stRow3 = m_objDataTable.NewRow();
                l_stRow3[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                // With the future premium at 0 and a call price of 4, the TOTAL premium is 0 + 4,
                // shown as 4.00, or 4.0000 for OPTCUR.
                if (m_strOption == "OPTCUR")
                {
                    l_stRow3[TERMINAL_COLUMN_PREMIUM] = ((-1 * l_nBuyLTP) + l_nSellLtp).ToString("0.0000");
                }
                else
                {
                    l_stRow3[TERMINAL_COLUMN_PREMIUM] = ((-1 * l_nBuyLTP) + l_nSellLtp).ToString("0.00");
                }
                // Total cost is 0 + 4 x 50 = 200 with a lot size of 50.
                l_stRow3[TERMINAL_COLUMN_TOTAL_COST] = (l_nNetBuyPremium + l_nNetSellPremium).ToString("0.00");
                l_stRow3[TERMINAL_COLUMN_NAME_NDELTA] = (l_nDelta1 + l_nDelta2).ToString("0.0000");
                l_stRow3[TERMINAL_COLUMN_NAME_NGAMMA] = (l_nGamma1 + l_nGamma2).ToString("0.0000");
                l_stRow3[TERMINAL_COLUMN_NAME_NTHETA] = (l_nTheta1 + l_nTheta2).ToString("0.0000");
                l_stRow3[TERMINAL_COLUMN_NAME_NVEGA] = (l_nVega1 + l_nVega2).ToString("0.0000");
                
                m_objDataTable.Rows.Add(l_stRow3);

                //Calculate MaxProfit,MaxLoss and Breakeven Point

                m_nMaxProfit = (l_nSellLtp - l_nBuyStrike + l_nSellStrike) * m_nLotSize;
                
                // Max profit (the line above) is (call price - future price + call strike) x lot:
                // (4 - 100 + 110) x 50 = 700. Break-even is the future price less the premium
                // received: 100 - 4 = 96.
                m_nBreakEven = l_nBuyStrike - l_nSellLtp;
                // Here m_nAvgIV takes the sold call's volatility alone instead of a mean of both
                // legs.
                m_nAvgIV = l_nImpVol2;

                if (DateTime.Now.Hour > 16.5)
                {
                    m_nExpiryDays -= 0;
                }

                // The same break-even value fills both break-even arguments of the covered-call
                // payoff routine.
                CalculatePayOffForCoveredCall(l_nBuyLTP, l_nSellLtp, m_nBreakEven, m_nBreakEven, m_nLotSize, selected_Strike, m_nMaxProfit, m_nMaxLoss);

                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "FillBullCallSpread()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Builds a covered put as a sold future leg at the price in field 2 and a sold put at the
        /// strike in field 3, priced from the put map. It has the same structure as the covered
        /// call: l_nBuyLTP stays 0, so the future leg carries no premium.
        /// </summary>
        private void FillCoveredPutSpread()
        {
            try
            {
                m_objDataTable.Clear();
                string[] l_strArrToBeFilled = m_strDetails.Split('|');
                double l_nBuyLTP = 0, l_nSellLtp = 0;

                m_nLotSize = Convert.ToInt32(l_strArrToBeFilled[5]);
                m_nBreakEven = Convert.ToDouble(l_strArrToBeFilled[6]);
                m_nPercentage = Convert.ToInt32(l_strArrToBeFilled[11]);
                m_strOption = l_strArrToBeFilled[10];

                Double selected_Strike = Convert.ToDouble(l_strArrToBeFilled[7]);
                Symbol = l_strArrToBeFilled[0].ToString();
                m_strExpiry = l_strArrToBeFilled[4];
                double l_nBuyStrike = Convert.ToDouble(l_strArrToBeFilled[2]);
                double l_nSellStrike = Convert.ToDouble(l_strArrToBeFilled[3]);

                string[] l_strArrToBeFilled2;
                // The sold put's price is element 0 of the value stored under field 3's strike in
                // m_objHashForPE.
                l_strArrToBeFilled2 = m_objHashForPE[l_nSellStrike].ToString().Split('|');

                string l_strType = "FUTURE";
                l_nSellLtp = Convert.ToDouble(l_strArrToBeFilled2[0]);

                double l_nNetBuyPremium = -1 * l_nBuyLTP * m_nLotSize;
                double l_nNetSellPremium = l_nSellLtp * m_nLotSize;

                //Give value to ExpiryDays
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(l_strArrToBeFilled[4].ToString());

                DataRow l_stRow = m_objDataTable.NewRow();
                // The future leg is marked SELL, but its premium arguments still come from
                // l_nBuyLTP, which is 0.
                CreateLeg(ref l_stRow, Symbol, Convert.ToDouble(l_strArrToBeFilled[2]).ToString("0.00"),
                          m_strExpiry, m_nLotSize, l_strType, "SELL", -1 * l_nBuyLTP,
                          l_nNetBuyPremium);
                double l_nImpVol = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice,
                                                                                        Convert.ToDouble(
                                                                                            l_strArrToBeFilled[3]),
                                                                                        0,
                                                                                        m_nExpiryDays, 0,
                                                                                        l_nBuyLTP, l_strType);
                // Delta receives the side as FUTURE|SELL, while gamma, theta and vega get the bare
                // FUTURE type.
                double l_nDelta1 = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice,
                                                                            Convert.ToDouble(l_strArrToBeFilled[3]),
                                                                            0, m_nExpiryDays,
                                                                            0, l_nImpVol,
                                                                            l_strType + "|SELL");
                double l_nGamma1 = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice,
                                                                            Convert.ToDouble(l_strArrToBeFilled[3]),
                                                                            0, m_nExpiryDays,
                                                                            0, l_nImpVol, l_strType);
                double l_nTheta1 = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice,
                                                                            Convert.ToDouble(l_strArrToBeFilled[3]),
                                                                            0, m_nExpiryDays,
                                                                            0, l_nImpVol, l_strType);
                double l_nVega1 = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice,
                                                                          Convert.ToDouble(l_strArrToBeFilled[3]),
                                                                          0, m_nExpiryDays,
                                                                          0, l_nImpVol, l_strType);
                if (Double.IsNaN(l_nDelta1))
                {
                    l_nDelta1 = 0;
                }
                if (Double.IsNaN(l_nGamma1))
                {
                    l_nGamma1 = 0;
                }
                if (Double.IsNaN(l_nTheta1))
                {
                    l_nTheta1 = 0;
                }
                if (Double.IsNaN(l_nVega1))
                {
                    l_nVega1 = 0;
                }
                l_stRow[TERMINAL_COLUMN_NAME_NDELTA] = l_nDelta1.ToString("0.0000");
                l_stRow[TERMINAL_COLUMN_NAME_NGAMMA] = l_nGamma1.ToString("0.0000");
                l_stRow[TERMINAL_COLUMN_NAME_NTHETA] = l_nTheta1.ToString("0.0000");
                l_stRow[TERMINAL_COLUMN_NAME_NVEGA] = l_nVega1.ToString("0.0000");                
                // Switched to PUT only after the future leg is finished, so the second leg's
                // volatility and Greeks are computed as a put.
                l_strType = "PUT";
                m_objDataTable.Rows.Add(l_stRow);

                DataRow l_stRow2 = m_objDataTable.NewRow();
                CreateLeg(ref l_stRow2, Symbol, l_strArrToBeFilled[3], m_strExpiry, m_nLotSize,
                          l_strType, "SELL", l_nSellLtp, l_nNetSellPremium);
                double l_nImpVol2 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0,
                                                                                         m_nExpiryDays, 0, l_nSellLtp, l_strType);
                // The short put's Greeks are negated, so a put delta of -0.40 is shown as 0.40.
                double l_nDelta2 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0,
                                                                             m_nExpiryDays, 0, l_nImpVol2, l_strType);
                double l_nGamma2 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0,
                                                                             m_nExpiryDays, 0, l_nImpVol2, l_strType);
                double l_nTheta2 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0,
                                                                             m_nExpiryDays, 0, l_nImpVol2, l_strType);
                double l_nVega2 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(l_strArrToBeFilled[3]), 0,
                                                                           m_nExpiryDays, 0, l_nImpVol2, l_strType);
                if (Double.IsNaN(l_nDelta2))
                {
                    l_nDelta2 = 0;
                }
                if (Double.IsNaN(l_nGamma2))
                {
                    l_nGamma2 = 0;
                }
                if (Double.IsNaN(l_nTheta2))
                {
                    l_nTheta2 = 0;
                }
                if (Double.IsNaN(l_nVega2))
                {
                    l_nVega2 = 0;
                }
                l_stRow2[TERMINAL_COLUMN_NAME_NDELTA] = l_nDelta2.ToString("0.0000");
                l_stRow2[TERMINAL_COLUMN_NAME_NGAMMA] = l_nGamma2.ToString("0.0000");
                l_stRow2[TERMINAL_COLUMN_NAME_NTHETA] = l_nTheta2.ToString("0.0000");
                l_stRow2[TERMINAL_COLUMN_NAME_NVEGA] = l_nVega2.ToString("0.0000");
                m_objDataTable.Rows.Add(l_stRow2);

                DataRow l_stRow3 = m_objDataTable.NewRow();
                l_stRow3[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                if (m_strOption == "OPTCUR")
                {
                    l_stRow3[TERMINAL_COLUMN_PREMIUM] = ((-1 * l_nBuyLTP) + l_nSellLtp).ToString("0.0000");
                }
                else
                {
                    l_stRow3[TERMINAL_COLUMN_PREMIUM] = ((-1 * l_nBuyLTP) + l_nSellLtp).ToString("0.00");
                }
                // With a put price of 3 and a lot size of 50, total cost is 0 + 150 = 150.00.
                l_stRow3[TERMINAL_COLUMN_TOTAL_COST] = (l_nNetBuyPremium + l_nNetSellPremium).ToString("0.00");
                l_stRow3[TERMINAL_COLUMN_NAME_NDELTA] = (l_nDelta1 + l_nDelta2).ToString("0.0000");
                l_stRow3[TERMINAL_COLUMN_NAME_NGAMMA] = (l_nGamma1 + l_nGamma2).ToString("0.0000");
                l_stRow3[TERMINAL_COLUMN_NAME_NTHETA] = (l_nTheta1 + l_nTheta2).ToString("0.0000");
                l_stRow3[TERMINAL_COLUMN_NAME_NVEGA] = (l_nVega1 + l_nVega2).ToString("0.0000");
                m_objDataTable.Rows.Add(l_stRow3);

                //Calculate MaxProfit,MaxLoss and Breakeven Point

                m_nMaxProfit = (l_nSellLtp + l_nBuyStrike - l_nSellStrike) * m_nLotSize;

                // Max profit (the line above) is (put premium + future price - put strike) x lot:
                // (3 + 100 - 90) x 50 = 650. Break-even is the future price plus the premium
                // received: 100 + 3 = 103.
                m_nBreakEven = l_nBuyStrike + l_nSellLtp;
                // As with the covered call, only the put's implied volatility is used, because the
                // future leg was priced at 0.
                m_nAvgIV = l_nImpVol2;

                if (DateTime.Now.Hour > 16.5)
                {
                    m_nExpiryDays -= 0;
                }

                // As in the covered call, the single break-even fills both break-even arguments of
                // the payoff routine.
                CalculatePayOffForCoveredPut(l_nBuyLTP, l_nSellLtp, m_nBreakEven, m_nBreakEven, m_nLotSize, selected_Strike, m_nMaxProfit, m_nMaxLoss);

                // The payoff grid is bound after the payoff routine runs, so it reflects the table
                // that routine filled.
                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "FillBullCallSpread()", ex.Message, 3);
            }
        }
    }
}
