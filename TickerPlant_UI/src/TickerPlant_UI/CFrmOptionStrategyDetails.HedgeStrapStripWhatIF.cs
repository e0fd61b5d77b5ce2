/*
 * Builds the rows of two option-strategy grids for this form: three methods fill the what-if table
 * from a hypothetical spot, days and volatility, and one fills the main strategy table for short
 * guts from quoted prices. Every method splits the pipe-separated m_strDetails string and looks
 * strikes up in the call or put quote tables. Each then adds one row per leg and a TOTAL row, and
 * logs any exception instead of throwing it. The what-if methods read amounts from the main
 * strategy grid's DataTable and fields such as m_nLotSize, Symbol, m_strExpiry and m_nExpiryDays,
 * so a main fill such as FillShortGuts has to run before them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategyDetails : frmUIBaseAsync, IGeneralUIWindow
    {

        #region WhatIfDetails 

        /// <summary>
        /// Rebuilds the what-if table for a hedge made of a sold futures leg at the strike in field
        /// 2 and a bought call at the strike in field 3, followed by a TOTAL row. It returns at
        /// once unless what-if mode is on. The main strategy grid must hold at least two rows,
        /// because the call leg's amount is measured against column 7 of its second row.
        /// </summary>
        private void FillHedgeCallRatioWhatIF()
        {
            try
            {
                if (m_boolIsWhatif == false) return;

                // The table is cleared before the days check, so days that are rejected leave the
                // what-if grid empty.
                m_objWhatIFDataTable.Clear();
                string[] strarrCurrentValues = m_strDetails.Split('|');

                double nCEPrice = 0.0;
                double nPEPrice = 0.0;
                double nLotSize = Convert.ToDouble(strarrCurrentValues[7]);

                // What-if days beyond the days left to expiry are rejected with a message, while
                // equal days are accepted.
                if (m_nWhatIfDays > m_nExpiryDays)
                {
                    CTopMostMessageBox.Show("Invalid Days.", "Option Strategy");
                    return;
                }

                string[] strarrCE = { };
                string strCEType = "", strStrikePriceForPremiumVol = "", strCallSP = "";

                // A strike with no entry in the call quote table makes this line throw, which ends
                // the method through the catch before any row is added.
                strarrCE = m_objHashForCE[Convert.ToDouble(strarrCurrentValues[3])].ToString().Split('|');
                strCEType = "FUTURE";

                strStrikePriceForPremiumVol = strarrCurrentValues[3];
                strCallSP = strarrCurrentValues[2];


                nCEPrice = 0.0;
                nPEPrice = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strCEType);

                if (double.IsNaN(nCEPrice))
                    nCEPrice = 0;
                if (double.IsNaN(nPEPrice))
                    nPEPrice = 0;


                double dbTotalPremium = nPEPrice * m_nLotSize;

                // The futures leg's amount is its move from the strike at the what-if spot. For
                // example, spot 105, strike 100 and lot 50 give (105 - 100) * 50 = 250.
                double dbNetCollection = (m_nWhatIfSpot - Convert.ToDouble(strarrCurrentValues[2])) * m_nLotSize;

                double dbPEP = Convert.ToDouble(((DataTable)((DataGridView)m_dgvStrategy).DataSource).Rows[1].ItemArray[7]) - dbTotalPremium;

                if (double.IsNaN(dbNetCollection))
                    dbNetCollection = 0.0;

                DataRow dtNewRow = m_objWhatIFDataTable.NewRow();

                // The futures leg is entered as SELL with a zero premium and carries the move
                // amount as its money value.
                CreateLeg(ref dtNewRow, Symbol, Convert.ToDouble(strCallSP).ToString("0.00"), m_strExpiry,
                                                     m_nLotSize, strCEType, "SELL", nCEPrice, dbNetCollection);

                // This is written after CreateLeg, so the row's total cost is the negated net
                // collection: an amount of 250 shows as -250.00.
                dtNewRow[TERMINAL_COLUMN_TOTAL_COST] = (-1.0 * dbNetCollection).ToString("0.00");

                // Only delta is computed for the futures leg, at field 2's strike with the type
                // given a |BUY suffix. Gamma, theta and vega are fixed at zero.
                double Delta = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[2]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strCEType + "|BUY");
                double Gamma = 0.0;
                double Theta = 0.0;
                double Vega = 0.0;

                if (double.IsNaN(Delta))
                    Delta = 0.0;
                if (double.IsNaN(Gamma))
                    Gamma = 0.0;
                if (double.IsNaN(Theta))
                    Theta = 0.0;
                if (double.IsNaN(Vega))
                    Vega = 0.0;

                dtNewRow[TERMINAL_COLUMN_NAME_NDELTA] = Delta.ToString("0.0000");
                dtNewRow[TERMINAL_COLUMN_NAME_NGAMMA] = Gamma.ToString("0.0000");
                dtNewRow[TERMINAL_COLUMN_NAME_NTHETA] = Theta.ToString("0.0000");
                dtNewRow[TERMINAL_COLUMN_NAME_NVEGA] = Vega.ToString("0.0000");

                // The type has to become CALL before the next price and Greek calls, because they
                // all reuse strCEType.
                strCEType = "CALL";
                m_objWhatIFDataTable.Rows.Add(dtNewRow);

                // Prices the call at field 3's strike from the what-if spot, days and volatility.
                nPEPrice = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strCEType);

                // When the what-if spot is above that strike, the premium is negated, so an
                // in-the-money call shows a negative premium: 7.5 becomes -7.5.
                if (m_nWhatIfSpot > Convert.ToDouble(strStrikePriceForPremiumVol))
                    nPEPrice = (-1 * nPEPrice);

                if (double.IsNaN(nPEPrice))
                    nPEPrice = 0.0;

                dbTotalPremium = nPEPrice * m_nLotSize;

                // The call leg's amount is column 7 of the second main-grid row less premium times
                // lot. With base 400, premium 7.5 and lot 50 it is 400 - 375 = 25. With the
                // negated -7.5 it is 400 + 375 = 775.
                dbPEP = Convert.ToDouble(((DataTable)((DataGridView)m_dgvStrategy).DataSource).Rows[1].ItemArray[7]) - dbTotalPremium;

                if (double.IsNaN(dbPEP))
                    dbPEP = 0.0;

                DataRow dtNewRow3 = m_objWhatIFDataTable.NewRow();
                CreateLeg(ref dtNewRow3, Symbol, strStrikePriceForPremiumVol, m_strExpiry, m_nLotSize,
                                                     strCEType, "BUY", nPEPrice, dbPEP);



                // The call Greeks are negated, both for display and for the sums in the TOTAL row.
                double Delta3 = (-1.0) * CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strCEType);
                double Gamma3 = (-1.0) * CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strCEType);
                double Theta3 = (-1.0) * CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strCEType);
                double Vega3 = (-1.0) * CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strCEType);

                if (double.IsNaN(Delta3))
                    Delta3 = 0.0;
                if (double.IsNaN(Gamma3))
                    Gamma3 = 0.0;
                if (double.IsNaN(Theta3))
                    Theta3 = 0.0;
                if (double.IsNaN(Vega3))
                    Vega3 = 0.0;

                dtNewRow3[TERMINAL_COLUMN_NAME_NDELTA] = Delta3.ToString("0.0000");
                dtNewRow3[TERMINAL_COLUMN_NAME_NGAMMA] = Gamma3.ToString("0.0000");
                dtNewRow3[TERMINAL_COLUMN_NAME_NTHETA] = Theta3.ToString("0.0000");
                dtNewRow3[TERMINAL_COLUMN_NAME_NVEGA] = Vega3.ToString("0.0000");

                m_objWhatIFDataTable.Rows.Add(dtNewRow3);

                DataRow dtNewRow4 = m_objWhatIFDataTable.NewRow();

                dtNewRow4[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                // Currency options show the total premium to four decimals and others to two. The
                // futures leg contributes zero, so this is the call premium alone.
                if (m_strOption == "OPTCUR")
                    dtNewRow4[TERMINAL_COLUMN_PREMIUM] = (nPEPrice + nCEPrice).ToString("0.0000");
                else
                    dtNewRow4[TERMINAL_COLUMN_PREMIUM] = (nPEPrice + nCEPrice).ToString("0.00");

                // Total cost combines both legs as -(net collection - call amount). With 250 and
                // 25 that is -225.00.
                dtNewRow4[TERMINAL_COLUMN_TOTAL_COST] = (-1.0 * (dbNetCollection - dbPEP)).ToString("0.00");
                // TOTAL Greeks are rounded to two decimals, while the leg rows use four.
                dtNewRow4[TERMINAL_COLUMN_NAME_NDELTA] = (Delta + Delta3).ToString("0.00");
                dtNewRow4[TERMINAL_COLUMN_NAME_NGAMMA] = (Gamma + Gamma3).ToString("0.00");
                dtNewRow4[TERMINAL_COLUMN_NAME_NTHETA] = (Theta + Theta3).ToString("0.00");
                dtNewRow4[TERMINAL_COLUMN_NAME_NVEGA] = (Vega + Vega3).ToString("0.00");
                m_objWhatIFDataTable.Rows.Add(dtNewRow4);
            }
            catch (Exception ex)
            {
                // Any exception, such as a bad field in m_strDetails or a missing grid row, is
                // logged as critical. The table keeps whatever rows were already added.
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "FillBullCallSpreadWhatIF()", ex.Message, (short)ERROR_TYPE.ERROR_CRITICAL);
            }
        }

        /// <summary>
        /// Rebuilds the what-if table for a put hedge: a bought futures leg at field 2's strike and
        /// a bought put at field 3's strike, followed by a TOTAL row. Only
        /// OPTION_STRATEGY_PUT_HEDGE sets the first leg's type and the two strike strings. For
        /// other strategies they keep their initial empty values when the legs are built.
        /// </summary>
        private void FillHedgePutRatioWhatIF()
        {
            try
            {
                if (m_boolIsWhatif == false) return;

                m_objWhatIFDataTable.Clear();
                string[] strarrCurrentValues = m_strDetails.Split('|');

                double nCEPrice = 0;
                double nPEPrice = 0;
                double nLotSize = Convert.ToDouble(strarrCurrentValues[7]);

                // This is the same days check as in the call hedge, and the table is already
                // cleared when it fails.
                if (m_nWhatIfDays > m_nExpiryDays)
                {
                    CTopMostMessageBox.Show("Invalid Days.", "Option Strategy");
                    return;
                }

                string[] strarrCE = { };
                string strCallSP = "", strPE_SPrice = "", strPEType = "";

                if (m_strStrategy == OPTION_STRATEGY_PUT_HEDGE)
                {
                    strarrCE = m_objHashForCE[Convert.ToDouble(strarrCurrentValues[3])].ToString().Split('|');
                    strPEType = "FUTURE";
                    strCallSP = strarrCurrentValues[2];
                    strPE_SPrice = strarrCurrentValues[3];
                }


                nCEPrice = 0.0;
                nPEPrice = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strPEType);

                if (double.IsNaN(nCEPrice))
                    nCEPrice = 0;
                if (double.IsNaN(nPEPrice))
                    nPEPrice = 0;

                double dbTotalPremium = nPEPrice * m_nLotSize;


                // After the sign flip in the block below, the amount equals (what-if spot -
                // strike) * lot. Spot 95, strike 100 and lot 50 give 250 here, and that ends as
                // -250 after the flip.
                double dbNetCollection = (-1.0) * ((m_nWhatIfSpot - Convert.ToDouble(strarrCurrentValues[2])) * m_nLotSize);

                {
                    if (m_nWhatIfSpot > Convert.ToDouble(strarrCurrentValues[2]))
                        dbNetCollection = (-1.0) * dbNetCollection;
                    else
                        dbNetCollection = (-1.0) * dbNetCollection;
                }

                double dbPEP = 0.0;

                if (Convert.ToDouble(dbTotalPremium) > 0.0)
                    dbPEP = dbTotalPremium + Convert.ToDouble(((DataTable)((DataGridView)m_dgvStrategy).DataSource).Rows[1].ItemArray[7]);
                else
                    dbPEP = Convert.ToDouble(((DataTable)((DataGridView)m_dgvStrategy).DataSource).Rows[1].ItemArray[7]) - dbTotalPremium;

                if (double.IsNaN(dbNetCollection))
                    dbNetCollection = 0.0;

                DataRow dtNewRow = m_objWhatIFDataTable.NewRow();

                // The futures leg is entered as BUY with a zero premium and carries the move
                // amount as its money value.
                CreateLeg(ref dtNewRow, Symbol, Convert.ToDouble(strCallSP).ToString("0.00"), m_strExpiry,
                                                   m_nLotSize, strPEType, "BUY", nCEPrice, dbNetCollection);

                // As in the call hedge, only delta is computed for the futures leg, and the other
                // three Greeks stay zero.
                double Delta = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[2]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strPEType + "|BUY");
                double Gamma = 0.0;
                double Theta = 0.0;
                double Vega = 0.0;

                if (double.IsNaN(Delta))
                    Delta = 0.0;
                if (double.IsNaN(Gamma))
                    Gamma = 0.0;
                if (double.IsNaN(Theta))
                    Theta = 0.0;
                if (double.IsNaN(Vega))
                    Vega = 0.0;

                dtNewRow[TERMINAL_COLUMN_NAME_NDELTA] = Delta.ToString("0.0000");
                dtNewRow[TERMINAL_COLUMN_NAME_NGAMMA] = Gamma.ToString("0.0000");
                dtNewRow[TERMINAL_COLUMN_NAME_NTHETA] = Theta.ToString("0.0000");
                dtNewRow[TERMINAL_COLUMN_NAME_NVEGA] = Vega.ToString("0.0000");

                // The type has to become PUT before the put leg is priced and its Greeks are
                // computed, because they reuse strPEType.
                strPEType = "PUT";
                m_objWhatIFDataTable.Rows.Add(dtNewRow);

                // Prices the put at field 3's strike from the what-if inputs. Unlike the call
                // hedge, no sign change is applied to the result.
                nPEPrice = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strPEType);

                if (double.IsNaN(nPEPrice))
                    nPEPrice = 0.0;

                dbTotalPremium = nPEPrice * m_nLotSize;

                // A positive premium total is added to column 7 of the second main-grid row. For
                // example, base 100 plus 3.2 * 50 = 160 gives 260. A zero total, as after a NaN
                // price, leaves the base unchanged.
                if (Convert.ToDouble(dbTotalPremium) > 0.0)
                    dbPEP = dbTotalPremium + Convert.ToDouble(((DataTable)((DataGridView)m_dgvStrategy).DataSource).Rows[1].ItemArray[7]);
                else
                    dbPEP = Convert.ToDouble(((DataTable)((DataGridView)m_dgvStrategy).DataSource).Rows[1].ItemArray[7]) - dbTotalPremium;

                if (double.IsNaN(dbPEP))
                    dbPEP = 0.0;

                DataRow dtNewRow3 = m_objWhatIFDataTable.NewRow();
                CreateLeg(ref dtNewRow3, Symbol, strPE_SPrice, m_strExpiry, m_nLotSize,
                                                     strPEType, "BUY", nPEPrice, dbPEP);



                // Put Greeks are summed with the futures delta in the TOTAL row.
                double Delta3 = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strPEType);
                double Gamma3 = CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strPEType);
                double Theta3 = CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strPEType);
                double Vega3 = CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strPEType);

                if (double.IsNaN(Delta3))
                    Delta3 = 0.0;
                if (double.IsNaN(Gamma3))
                    Gamma3 = 0.0;
                if (double.IsNaN(Theta3))
                    Theta3 = 0.0;
                if (double.IsNaN(Vega3))
                    Vega3 = 0.0;



                // Leg Greeks are shown to four decimals, and the TOTAL row rounds its sums to two.
                dtNewRow3[TERMINAL_COLUMN_NAME_NDELTA] = Delta3.ToString("0.0000");
                dtNewRow3[TERMINAL_COLUMN_NAME_NGAMMA] = Gamma3.ToString("0.0000");
                dtNewRow3[TERMINAL_COLUMN_NAME_NTHETA] = Theta3.ToString("0.0000");
                dtNewRow3[TERMINAL_COLUMN_NAME_NVEGA] = Vega3.ToString("0.0000");
                m_objWhatIFDataTable.Rows.Add(dtNewRow3);

                DataRow dtNewRow4 = m_objWhatIFDataTable.NewRow();

                dtNewRow4[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                // The futures leg's premium is zero, so the TOTAL premium is the put price, shown
                // to four decimals for currency options and two otherwise.
                if (m_strOption == "OPTCUR")
                    dtNewRow4[TERMINAL_COLUMN_PREMIUM] = (nPEPrice + nCEPrice).ToString("0.0000");
                else
                    dtNewRow4[TERMINAL_COLUMN_PREMIUM] = (nPEPrice + nCEPrice).ToString("0.00");

                // Total cost adds the two leg amounts, so -250 and 260 give 10.00.
                dtNewRow4[TERMINAL_COLUMN_TOTAL_COST] = (dbNetCollection + dbPEP).ToString("0.00");
                dtNewRow4[TERMINAL_COLUMN_NAME_NDELTA] = (Delta + Delta3).ToString("0.00");
                dtNewRow4[TERMINAL_COLUMN_NAME_NGAMMA] = (Gamma + Gamma3).ToString("0.00");
                dtNewRow4[TERMINAL_COLUMN_NAME_NTHETA] = (Theta + Theta3).ToString("0.00");
                dtNewRow4[TERMINAL_COLUMN_NAME_NVEGA] = (Vega + Vega3).ToString("0.00");
                m_objWhatIFDataTable.Rows.Add(dtNewRow4);
            }
            catch (Exception ex)
            {
                // Any exception is logged as critical, and the rows added before the failure stay
                // in the table.
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "FillBullCallSpreadWhatIF()", ex.Message, (short)ERROR_TYPE.ERROR_CRITICAL);
            }
        }


        /// <summary>
        /// Rebuilds the what-if table for a strap or strip: a bought call at field 2's strike and a
        /// bought put at field 3's strike, with one side doubled. NETURAL_STRAP doubles the call
        /// side and "Strip" doubles the put side, in premium total, quantity and Greeks. The call
        /// amount is measured against the first main-grid row and the put amount against the
        /// second, so the main grid needs at least two rows.
        /// </summary>
        private void FillStrapStripWhatIF()
        {
            try
            {
                if (m_boolIsWhatif == false) return;

                m_objWhatIFDataTable.Clear();
                string[] strarrCurrentValues = m_strDetails.Split('|');

                double nCEPrice = 0;
                double nPEPrice = 0;
                double nLotSize = Convert.ToDouble(strarrCurrentValues[7]);

                if (m_nWhatIfDays > m_nExpiryDays)
                {
                    CTopMostMessageBox.Show("Invalid Days.", "Option Strategy");
                    return;
                }

                string[] strarrCE = { };
                string[] strarrPE = { };
                string strCallSP = "", strPE_SP = "";

                // Both strikes must be present in their quote tables. If either is missing, the
                // method ends in the catch after the table was cleared, so the grid is left empty.
                strarrCE = m_objHashForCE[Convert.ToDouble(strarrCurrentValues[2])].ToString().Split('|');
                strarrPE = m_objHashForPE[Convert.ToDouble(strarrCurrentValues[3])].ToString().Split('|');


                strCallSP = strarrCurrentValues[2];
                strPE_SP = strarrCurrentValues[3];


                // Premiums are the negated theoretical prices, so each bought leg shows a negative
                // value: a call worth 4.0 becomes -4.0.
                nCEPrice = -1.0 * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[2]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                nPEPrice = -1.0 * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");

                if (double.IsNaN(nCEPrice))
                    nCEPrice = 0;
                if (double.IsNaN(nPEPrice))
                    nPEPrice = 0;


                double dbTotalPremiumCE = nCEPrice * m_nLotSize;
                double dbTotalPremiumPE = nPEPrice * m_nLotSize;

                // For a strap, only the call premium total is doubled. With -4.0 and lot 50 it
                // goes from -200 to -400.
                if (m_strStrategy == NETURAL_STRAP)
                {
                    dbTotalPremiumCE = dbTotalPremiumCE * 2;
                }
                if (m_strStrategy == "Strip")
                {
                    dbTotalPremiumPE = dbTotalPremiumPE * 2;
                }

                // Each leg's amount is column 7 of its main-grid row less its premium total.
                // Because the premiums are negative, this adds them: 300 - (-400) = 700.
                double dbPECE = Convert.ToDouble(((DataTable)((DataGridView)m_dgvStrategy).DataSource).Rows[0].ItemArray[7]) - dbTotalPremiumCE;
                double dbPEPE = Convert.ToDouble(((DataTable)((DataGridView)m_dgvStrategy).DataSource).Rows[1].ItemArray[7]) - dbTotalPremiumPE;

                if (double.IsNaN(dbPECE))
                    dbPECE = 0.0;

                DataRow dtNewRow = m_objWhatIFDataTable.NewRow();

                // A strap buys two lots of calls, and any other strategy uses one lot on the call
                // leg.
                if (m_strStrategy == NETURAL_STRAP)
                {
                    CreateLeg(ref dtNewRow, Symbol, strCallSP, m_strExpiry, m_nLotSize * 2, "CALL", "BUY", nCEPrice, dbPECE);
                }
                else
                {
                    CreateLeg(ref dtNewRow, Symbol, strCallSP, m_strExpiry, m_nLotSize, "CALL", "BUY", nCEPrice, dbPECE);
                }

                // The call Greeks use field 2's strike with the what-if spot, days and volatility.
                double Delta = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[2]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                double Gamma = CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[2]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                double Theta = CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[2]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                double Vega = CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[2]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");

                if (double.IsNaN(Delta))
                    Delta = 0.0;
                if (double.IsNaN(Gamma))
                    Gamma = 0.0;
                if (double.IsNaN(Theta))
                    Theta = 0.0;
                if (double.IsNaN(Vega))
                    Vega = 0.0;

                // Strap call Greeks are doubled after the NaN reset, matching the two-lot call
                // leg.
                if (m_strStrategy == NETURAL_STRAP)
                {
                    Delta = 2.0 * Delta;
                    Gamma = 2.0 * Gamma;
                    Theta = 2.0 * Theta;
                    Vega = 2.0 * Vega;
                }

                dtNewRow[TERMINAL_COLUMN_NAME_NDELTA] = Delta.ToString("0.0000");
                dtNewRow[TERMINAL_COLUMN_NAME_NGAMMA] = Gamma.ToString("0.0000");
                dtNewRow[TERMINAL_COLUMN_NAME_NTHETA] = Theta.ToString("0.0000");
                dtNewRow[TERMINAL_COLUMN_NAME_NVEGA] = Vega.ToString("0.0000");


                m_objWhatIFDataTable.Rows.Add(dtNewRow);

                if (double.IsNaN(dbPEPE))
                    dbPEPE = 0.0;

                DataRow dtNewRow4 = m_objWhatIFDataTable.NewRow();

                // The put leg is one lot for a strap and two lots for every other strategy value.
                if (m_strStrategy == NETURAL_STRAP)
                {
                    CreateLeg(ref dtNewRow4, Symbol, strPE_SP, m_strExpiry, m_nLotSize, "PUT", "BUY", nPEPrice, dbPEPE);
                }
                else
                {
                    CreateLeg(ref dtNewRow4, Symbol, strPE_SP, m_strExpiry, 2 * m_nLotSize,
                                                     "PUT", "BUY", nPEPrice, dbPEPE);
                }

                double Delta4 = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");
                double Gamma4 = CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");
                double Theta4 = CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");
                double Vega4 = CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(strarrCurrentValues[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");

                if (double.IsNaN(Delta4))
                    Delta4 = 0.0;
                if (double.IsNaN(Gamma4))
                    Gamma4 = 0.0;
                if (double.IsNaN(Theta4))
                    Theta4 = 0.0;
                if (double.IsNaN(Vega4))
                    Vega4 = 0.0;

                // Put Greeks are doubled only when the strategy is exactly "Strip".
                if (m_strStrategy == "Strip")
                {
                    Delta4 = 2.0 * Delta4;
                    Gamma4 = 2.0 * Gamma4;
                    Theta4 = 2.0 * Theta4;
                    Vega4 = 2.0 * Vega4;
                }


                dtNewRow4[TERMINAL_COLUMN_NAME_NDELTA] = Delta4.ToString("0.0000");
                dtNewRow4[TERMINAL_COLUMN_NAME_NGAMMA] = Gamma4.ToString("0.0000");
                dtNewRow4[TERMINAL_COLUMN_NAME_NTHETA] = Theta4.ToString("0.0000");
                dtNewRow4[TERMINAL_COLUMN_NAME_NVEGA] = Vega4.ToString("0.0000");



                m_objWhatIFDataTable.Rows.Add(dtNewRow4);

                DataRow dtNewRow5 = m_objWhatIFDataTable.NewRow();

                dtNewRow5[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                // The TOTAL premium adds the two negated per-unit prices without any doubling:
                // -4.0 + -3.0 gives -7.00.
                if (m_strOption == "OPTCUR")
                    dtNewRow5[TERMINAL_COLUMN_PREMIUM] = (nPEPrice + nCEPrice).ToString("0.0000");
                else
                    dtNewRow5[TERMINAL_COLUMN_PREMIUM] = (nPEPrice + nCEPrice).ToString("0.00");
                // Total cost is the sum of the call and put amounts, each already adjusted for
                // doubling.
                dtNewRow5[TERMINAL_COLUMN_TOTAL_COST] = (dbPECE + dbPEPE).ToString("0.00");
                dtNewRow5[TERMINAL_COLUMN_NAME_NDELTA] = (Delta + Delta4).ToString("0.00");
                dtNewRow5[TERMINAL_COLUMN_NAME_NGAMMA] = (Gamma + Gamma4).ToString("0.00");
                dtNewRow5[TERMINAL_COLUMN_NAME_NTHETA] = (Theta + Theta4).ToString("0.00");
                dtNewRow5[TERMINAL_COLUMN_NAME_NVEGA] = (Vega + Vega4).ToString("0.00");
                m_objWhatIFDataTable.Rows.Add(dtNewRow5);
            }
            catch (Exception ex)
            {
                // Any exception is logged as critical, and the rows added before it remain in the
                // what-if table.
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "FillBullCallSpreadWhatIF()", ex.Message, (short)ERROR_TYPE.ERROR_CRITICAL);
            }
        }
        #endregion WhatIfDetails

        #region Guts

        /// <summary>
        /// Fills the main strategy table for short guts from current quotes and stores fields that
        /// the payoff and what-if code read later. The details string supplies the symbol (0), put
        /// strike (2), call strike (3), expiry (4), lot size (5), a lot value passed to the payoff
        /// (7), maximum profit (8), option kind (10) and percentage (11). It adds call, put and
        /// TOTAL rows, then derives two break-evens and an average implied volatility. Finally it
        /// builds and binds the payoff table.
        /// </summary>
        private void FillShortGuts()
        {
            try
            {
                m_objDataTable.Clear();
                string[] strarrCurrentValues = m_strDetails.Split('|');

                double nCEPrice = 0;
                double nPEPrice = 0;
                // These fields are shared with the rest of the form. The break-even read here is
                // replaced further down once the premiums are known.
                m_nLotSize = Convert.ToInt32(strarrCurrentValues[5]);
                m_nBreakEven = Convert.ToDouble(strarrCurrentValues[6]);
                m_nPercentage = Convert.ToInt32(strarrCurrentValues[11]);
                m_strOption = strarrCurrentValues[10];
                double nLotSize = Convert.ToDouble(strarrCurrentValues[7]);

                Symbol = strarrCurrentValues[0].ToString();
                m_strExpiry = strarrCurrentValues[4];

                // Field 2 holds the put strike and field 3 holds the call strike.
                double nPESP = Convert.ToDouble(strarrCurrentValues[2]);
                double nCESP = Convert.ToDouble(strarrCurrentValues[3]);

                string[] strarrCE, strarrPE;

                string strAction = "";
                double nCENetCollection = 0.0, nPENetCollection = 0.0;

                // Field 0 of each pipe-separated quote is used as that leg's price. A strike
                // missing from either table ends the method in the catch.
                strarrCE = m_objHashForCE[nCESP].ToString().Split('|');
                strarrPE = m_objHashForPE[nPESP].ToString().Split('|');

                // Only the short-guts strategy sets the prices and the SELL action. Otherwise both
                // legs carry zero prices and an empty action. Net collection is price times lot,
                // for example 6.0 * 50 = 300.
                if (m_strStrategy == OPTION_STRATEGY_SHORT_GUTS)
                {
                    nCEPrice = Convert.ToDouble(strarrCE[0]);
                    nPEPrice = Convert.ToDouble(strarrPE[0]);
                    nCENetCollection = nCEPrice * m_nLotSize;
                    nPENetCollection = nPEPrice * m_nLotSize;
                    strAction = "SELL";
                }

                // Days to expiry are recomputed here and kept in m_nExpiryDays, which the what-if
                // methods compare their days against.
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(strarrCurrentValues[4].ToString());

                DataRow dtNewRow = m_objDataTable.NewRow();

                CreateLeg(ref dtNewRow, Symbol, nCESP.ToString(), m_strExpiry, m_nLotSize, "CALL", strAction, nCEPrice, nCENetCollection);

                // Implied volatility is solved from the quoted call price at the current spot, and
                // the call Greeks are then evaluated with that volatility. A NaN Greek becomes
                // zero.
                double nCESPIV = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nCESP, 0.0, m_nExpiryDays, 0, nCEPrice, "CALL");
                double dDeltaRoundOffCE = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nCESP, 0.0, m_nExpiryDays, 0, nCESPIV, "CALL");
                double dGammaRoundOffCE = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, nCESP, 0.0, m_nExpiryDays, 0, nCESPIV, "CALL");
                double dThetaRoundOffCE = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, nCESP, 0.0, m_nExpiryDays, 0, nCESPIV, "CALL");
                double dVegaRoundOffCE = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, nCESP, 0.0, m_nExpiryDays, 0, nCESPIV, "CALL");


                if (double.IsNaN(dDeltaRoundOffCE))
                    dDeltaRoundOffCE = 0.0;
                if (double.IsNaN(dGammaRoundOffCE))
                    dGammaRoundOffCE = 0.0;
                if (double.IsNaN(dThetaRoundOffCE))
                    dThetaRoundOffCE = 0.0;
                if (double.IsNaN(dVegaRoundOffCE))
                    dVegaRoundOffCE = 0.0;

                dtNewRow[TERMINAL_COLUMN_NAME_NDELTA] = dDeltaRoundOffCE.ToString("0.0000");
                dtNewRow[TERMINAL_COLUMN_NAME_NGAMMA] = dGammaRoundOffCE.ToString("0.0000");
                dtNewRow[TERMINAL_COLUMN_NAME_NTHETA] = dThetaRoundOffCE.ToString("0.0000");
                dtNewRow[TERMINAL_COLUMN_NAME_NVEGA] = dVegaRoundOffCE.ToString("0.0000");
                m_objDataTable.Rows.Add(dtNewRow);

                DataRow dtNewRow2 = m_objDataTable.NewRow();
                CreateLeg(ref dtNewRow2, Symbol, nPESP.ToString(), m_strExpiry, m_nLotSize, "PUT", strAction, nPEPrice, nPENetCollection);

                // The put leg repeats the same steps as the call: it solves implied volatility
                // from the quoted put price, then computes the Greeks with it.
                double nPESPIV = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nPESP, 0.0, m_nExpiryDays, 0, nPEPrice, "PUT");
                double dDeltaRoundOffPE = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nPESP, 0.0, m_nExpiryDays, 0, nPESPIV, "PUT");
                double dGammaRoundOffPE = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, nPESP, 0.0, m_nExpiryDays, 0, nPESPIV, "PUT");
                double dThetaRoundOffPE = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, nPESP, 0.0, m_nExpiryDays, 0, nPESPIV, "PUT");
                double dVegaRoundOffPE = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, nPESP, 0.0, m_nExpiryDays, 0, nPESPIV, "PUT");

                if (double.IsNaN(dDeltaRoundOffPE))
                    dDeltaRoundOffPE = 0.0;
                if (double.IsNaN(dGammaRoundOffPE))
                    dGammaRoundOffPE = 0.0;
                if (double.IsNaN(dThetaRoundOffPE))
                    dThetaRoundOffPE = 0.0;
                if (double.IsNaN(dVegaRoundOffPE))
                    dVegaRoundOffPE = 0.0;

                dtNewRow2[TERMINAL_COLUMN_NAME_NDELTA] = dDeltaRoundOffPE.ToString("0.0000");
                dtNewRow2[TERMINAL_COLUMN_NAME_NGAMMA] = dGammaRoundOffPE.ToString("0.0000");
                dtNewRow2[TERMINAL_COLUMN_NAME_NTHETA] = dThetaRoundOffPE.ToString("0.0000");
                dtNewRow2[TERMINAL_COLUMN_NAME_NVEGA] = dVegaRoundOffPE.ToString("0.0000");
                m_objDataTable.Rows.Add(dtNewRow2);

                DataRow dtNewRow3 = m_objDataTable.NewRow();

                dtNewRow3[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                if (m_strOption == "OPTCUR")
                    dtNewRow3[TERMINAL_COLUMN_PREMIUM] = (nPEPrice + nCEPrice).ToString("0.0000");
                else
                    dtNewRow3[TERMINAL_COLUMN_PREMIUM] = (nPEPrice + nCEPrice).ToString("0.00");
                // Total cost is the premium collected on both legs, for example 300 + 200 =
                // 500.00.
                dtNewRow3[TERMINAL_COLUMN_TOTAL_COST] = (nCENetCollection + nPENetCollection).ToString("0.00");
                // Unlike the what-if TOTAL rows, the Greek sums here keep four decimals.
                dtNewRow3[TERMINAL_COLUMN_NAME_NDELTA] = (dDeltaRoundOffCE + dDeltaRoundOffPE).ToString("0.0000");
                dtNewRow3[TERMINAL_COLUMN_NAME_NGAMMA] = (dGammaRoundOffCE + dGammaRoundOffPE).ToString("0.0000");
                dtNewRow3[TERMINAL_COLUMN_NAME_NTHETA] = (dThetaRoundOffCE + dThetaRoundOffPE).ToString("0.0000");
                dtNewRow3[TERMINAL_COLUMN_NAME_NVEGA] = (dVegaRoundOffCE + dVegaRoundOffPE).ToString("0.0000");
                m_objDataTable.Rows.Add(dtNewRow3);

                m_nMaxProfit = Convert.ToDouble(strarrCurrentValues[8]);
                // The break-evens widen each strike by the total premium. With call strike 110,
                // put strike 90 and premiums 6.0 + 4.0, they are 120 and 80.
                m_nBreakEven = nCESP + (nCEPrice + nPEPrice);
                m_nBreakEven2 = nPESP - (nCEPrice + nPEPrice);

                // The average volatility is the plain mean of the two legs' implied volatilities.
                m_nAvgIV = (nCESPIV + nPESPIV) / 2.0;

                if (DateTime.Now.Hour > 16.5)
                {
                    m_nExpiryDays = m_nExpiryDays - 0.0;
                }
                // The payoff is built from both prices, both break-evens, both lot values and the
                // profit and loss fields. m_nMaxLoss is not assigned in this method, so its
                // current field value is used. The resulting table is then bound to the payoff
                // grid.
                CalculatePayOffForGuts(nCEPrice, nPEPrice, m_nBreakEven, m_nBreakEven2, m_nLotSize, nLotSize, m_nMaxProfit, m_nMaxLoss);
                ((DataGridView)m_dgvPayOff).DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                // Any exception is logged as critical. The strategy table keeps the rows added
                // before the failure, and the payoff grid is not rebound.
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "FillBullCallSpread()", ex.Message, (short)ERROR_TYPE.ERROR_CRITICAL);
            }
        }
        #endregion

    }
}
