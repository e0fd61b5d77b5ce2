/*
 * Computes discount-instrument price and yield analytics for one grid row and publishes them to
 * both a DataTable and a DataGridView. CalculationForTBillBondBullet handles a request made of a
 * row index, a market key, an instrument key and a workspace flag. It confirms the row still
 * carries that key pair and reads its inputs from the pipe-separated KeyForIndex string, or from
 * the LTP/LTY hash tables for type "SB". It then writes the derived price or yield and leaves the
 * other results in shared m_n* fields. AddOutputParameters copies those fields into a row,
 * skipping values that are zero, infinite or NaN, and ClearOutputParameters zeroes them so a
 * failed calculation leaves nothing for it to write. With the workspace flag set, grid cells and
 * the stored marker are left alone, but DataTable values are still written.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using ZALVORIX;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region calculation functions
        /// <summary>
        /// Handles one calculation request for a grid row. It writes the entered price or yield and
        /// a marker of its source (UMP/UMY for hash-table input, UCP/UCY for string input), derives
        /// the other side with simple-discount formulas and fills the shared output fields. Writing
        /// those fields to the row is left to AddOutputParameters, which this method does not call.
        /// The finally block always reports back through m_objDelProcessStatus on f_objForm.
        /// </summary>
        private void CalculationForTBillBondBullet(Form f_objForm, object[] f_objValue)
        {
            // These four values are declared outside the try so the finally block can pass them
            // on. If converting f_objValue throws, finally receives whatever was assigned so far
            // and defaults (0, "", "", false) for the rest.
            int rowIndex = 0;
            string strMarketType = "";
            string strInstCode = "";
            bool bIsComingFromWorkSpace = false;
            try
            {
                int nSettDays = 0;
                string strCalcType = "";
                double nPriceForYield = 0;
                double nYieldForPrice = 0;
                string strResult = "";
                int nSettDays1 = 0;
                double nYTMToDateCalc = 0;
                double nRedempValue = 0;
                System.DateTime dtDateUsedToCalc = default(System.DateTime);
                System.DateTime dtLastCoupon = default(System.DateTime);
                System.DateTime dtNextCoupon = default(System.DateTime);
                // f_objValue must hold at least four entries in this order: row index, expected
                // "Key", expected "KeyForIndex" and the workspace flag.
                rowIndex = Convert.ToInt32(f_objValue[0]);
                strMarketType = Convert.ToString(f_objValue[1]);
                strInstCode = Convert.ToString(f_objValue[2]);
                bIsComingFromWorkSpace = Convert.ToBoolean(f_objValue[3]);
                // A row index past the end ends the call. With 5 rows, index 5 gives 6 > 5 and
                // returns. A negative index passes this test and throws on Rows[...] below, which
                // lands in catch.
                if (rowIndex + 1 > m_objDataTable.Rows.Count)
                {
                    return;
                }
                string strKey = Convert.ToString(m_objDataTable.Rows[rowIndex]["Key"]);
                string strKeyforIndex = Convert.ToString(m_objDataTable.Rows[rowIndex]["KeyForIndex"]);
                // The row at this index may no longer be the one the request was made for. Unless
                // both stored keys still match the request, nothing is written.
                if (strKey != strMarketType || strKeyforIndex != strInstCode)
                {
                    return;
                }
                // KeyForIndex also serves as the input record. Fields read are [0] source type,
                // [1], [2] day-count basis code, [3] entered price or yield, [4] and [7] the two
                // factors of the redemption amount, [8] last coupon date, [9] calculation date,
                // [10] next coupon date, and [18] the P/Y flag for non-SB rows.
                string[] arrData = strKeyforIndex.Split('|');
                // A record with fewer than 20 fields returns before the outputs are cleared. Index
                // 18 is the highest one read, so this test keeps every read below in range.
                if (arrData.Length <= 19)
                {
                    return;
                }
                else
                {
                    if (arrData.Length > 0)
                        strCalcType = arrData[0];
                    // For "SB" the P/Y choice and the value come from hash tables keyed by strKey
                    // instead of the string. If strKey has no entry there, strResult stays empty,
                    // neither branch writes anything, and both derived-value blocks further down
                    // are skipped as well.
                    if (strCalcType == "SB")
                    {
                        if (m_objLTPorLTYStringHashTable.ContainsKey(strKey))
                        {
                            strResult = Convert.ToString(m_objLTPorLTYStringHashTable[strKey]);
                            if (strResult == "P")
                            {
                                // In workspace mode the marker is not stored in either place, but
                                // the value below still goes into the DataTable. The other three
                                // branches follow the same rule.
                                if (!bIsComingFromWorkSpace)
                                    m_objDataTable.Rows[rowIndex][TERMINAL_COLUMN_CUSTOM] = "UMP";
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bIsComingFromWorkSpace)
                                    m_dgvGridView[TERMINAL_COLUMN_CUSTOM, rowIndex].Value = "UMP";
                                // Without an LTP entry, nPriceForYield stays 0. m_nLTPAmt then
                                // becomes 0, and the yield-from-price step divides by it to give
                                // Infinity, which its write check skips.
                                if (m_objLTPHashTable.ContainsKey(strKey))
                                {
                                    nPriceForYield = Convert.ToDouble(m_objLTPHashTable[strKey]);
                                    // The DataTable receives a string formatted with
                                    // m_strRoundOffConstant, while the grid gets a double rounded
                                    // to m_nRoundOffConstant digits. Every output in this file
                                    // uses the same pairing.
                                    m_objDataTable.Rows[rowIndex][TERMINAL_COLUMN_NPRICE] = nPriceForYield.ToString(m_strRoundOffConstant);
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !bIsComingFromWorkSpace)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NPRICE, rowIndex].Value = Math.Round(nPriceForYield, m_nRoundOffConstant);
                                    }
                                }
                            }
                            else if (strResult == "Y")
                            {
                                if (!bIsComingFromWorkSpace)
                                    m_objDataTable.Rows[rowIndex][TERMINAL_COLUMN_CUSTOM] = "UMY";
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bIsComingFromWorkSpace)
                                    m_dgvGridView[TERMINAL_COLUMN_CUSTOM, rowIndex].Value = "UMY";
                                if (m_objLTYHashTable.ContainsKey(strKey))
                                {
                                    nYieldForPrice = Convert.ToDouble(m_objLTYHashTable[strKey]);
                                    m_objDataTable.Rows[rowIndex][TERMINAL_COLUMN_NYTM] = nYieldForPrice.ToString(m_strRoundOffConstant);
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !bIsComingFromWorkSpace)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NYTM, rowIndex].Value = Math.Round(nYieldForPrice, m_nRoundOffConstant);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-SB rows take the P/Y flag from field 18 and the entered value from
                        // field 3, which is read as a price or a yield depending on that flag.
                        if (arrData.Length > 18)
                            strResult = Convert.ToString(arrData[18]);
                        if (strResult == "P")
                        {
                            if (!bIsComingFromWorkSpace)
                                m_objDataTable.Rows[rowIndex][TERMINAL_COLUMN_CUSTOM] = "UCP";
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bIsComingFromWorkSpace)
                                m_dgvGridView[TERMINAL_COLUMN_CUSTOM, rowIndex].Value = "UCP";
                            if (arrData.Length > 3)
                            {
                                nPriceForYield = Convert.ToDouble(arrData[3]);
                                m_objDataTable.Rows[rowIndex][TERMINAL_COLUMN_NPRICE] = nPriceForYield.ToString(m_strRoundOffConstant);
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !bIsComingFromWorkSpace)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NPRICE, rowIndex].Value = Math.Round(nPriceForYield, m_nRoundOffConstant);
                                }
                            }
                        }
                        else if (strResult == "Y")
                        {
                            if (!bIsComingFromWorkSpace)
                                m_objDataTable.Rows[rowIndex][TERMINAL_COLUMN_CUSTOM] = "UCY";
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bIsComingFromWorkSpace)
                                m_dgvGridView[TERMINAL_COLUMN_CUSTOM, rowIndex].Value = "UCY";
                            if (arrData.Length > 3)
                            {
                                nYieldForPrice = Convert.ToDouble(arrData[3]);
                                m_objDataTable.Rows[rowIndex][TERMINAL_COLUMN_NYTM] = nYieldForPrice.ToString(m_strRoundOffConstant);
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !bIsComingFromWorkSpace)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NYTM, rowIndex].Value = Math.Round(nYieldForPrice, m_nRoundOffConstant);
                                }
                            }
                        }
                    }


                    if (arrData.Length > 2)
                        nSettDays = Convert.ToInt32(arrData[2]);
                    if (arrData.Length > 1)
                        strCalcType = arrData[1];
                    if (arrData.Length > 4)
                        nYTMToDateCalc = Convert.ToDouble(arrData[4]);
                    if (arrData.Length > 7)
                        nRedempValue = Convert.ToDouble(arrData[7]);
                    if (arrData.Length > 8)
                        dtLastCoupon = Convert.ToDateTime(arrData[8]);
                    if (arrData.Length > 9)
                        dtDateUsedToCalc = Convert.ToDateTime(arrData[9]);
                    if (arrData.Length > 10)
                        dtNextCoupon = Convert.ToDateTime(arrData[10]);


                    // Zeroing here means fields this method never sets, such as the coupon totals
                    // and interest, stay 0. AddOutputParameters then skips them instead of writing
                    // values left over from an earlier request.
                    ClearOutputParameters();


                    // nYearDaysTemp counts from the calculation date to the next coupon date and
                    // drives every yield, duration and price step. nYearDaysTempForAccu counts
                    // from the last coupon to the calculation date and becomes m_nAccrueddays.
                    // Both use basis nSettDays, and nSettDays1 is passed as 0.
                    double nYearDaysTemp = GetDaysDifference(dtDateUsedToCalc, dtNextCoupon, nSettDays, "D", nSettDays1);
                    double nYearDaysTempForAccu = GetDaysDifference(dtLastCoupon, dtDateUsedToCalc, nSettDays, "D", nSettDays1);
                    double nYearDaysTempForDiscount = GetDaysDifference(dtLastCoupon, dtNextCoupon, nSettDays, "D", nSettDays1);


                    double nMaturityDays = 0;

                    // Any basis code other than 1 to 5 leaves this at 0. The divisions below then
                    // give Infinity or NaN rather than an exception, and the checks on each write
                    // skip those values.
                    switch (nSettDays)
                    {
                        case 1:
                        case 4:
                            nMaturityDays = ((double)365);
                            break;
                        case 2:
                        case 3:
                        case 5:
                            nMaturityDays = ((double)360);
                            break;
                    }

                    // m_nRedemAmt is field 4 times field 7 taken as a percent. For example, 100
                    // and 1000 give 100 * 10 = 1000.
                    m_nRedemAmt = nYTMToDateCalc * (nRedempValue / 100);
                    if (strResult == "Y")
                    {
                        m_nYTM = nYieldForPrice / 100;
                        // Price per 100 of field 7 = 100 * RedemAmt / (field7 * (1 + days * yield
                        // / basis)). With RedemAmt 1000, field 7 1000, 91 days, 8% and basis 365:
                        // 1 + 91 * 0.08 / 365 = 1.01995, so the price is 100 / 1.01995 = 98.04.
                        nPriceForYield = 100 * m_nRedemAmt / (nRedempValue * (1 + ((nYearDaysTemp * m_nYTM) / (nMaturityDays * 1))));
                        // Infinity and NaN are detected on the double itself. A price of exactly 0
                        // is not written either.
                        if (nPriceForYield != 0 && !double.IsInfinity(nPriceForYield) && !double.IsNaN(nPriceForYield))
                        {
                            m_objDataTable.Rows[rowIndex][TERMINAL_COLUMN_NPRICE] = nPriceForYield.ToString(m_strRoundOffConstant);
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !bIsComingFromWorkSpace)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NPRICE, rowIndex].Value = Math.Round(nPriceForYield, m_nRoundOffConstant);
                            }
                        }
                    }
                    // From here the price is a fraction of face value (98.04 becomes 0.9804) in
                    // both the P and Y cases, so m_nLTPAmt = 0.9804 * 1000 = 980.4.
                    nPriceForYield = nPriceForYield / 100;
                    m_nLTPAmt = nPriceForYield * nRedempValue;
                    m_nAccrueddays = nYearDaysTempForAccu;
                    m_nAccruedAmt = 0;

                    // Current yield is the discount relative to the redemption amount, annualised
                    // by basis/days: (1000 - 980.4) * 365 / 91 / 1000 = 0.0786, shown later as
                    // 7.86. When m_nLTPAmt is 0, this reduces to basis/days.
                    if (m_nRedemAmt != 0)
                        m_nCurrentYield = ((m_nRedemAmt - m_nLTPAmt) * (nMaturityDays / nYearDaysTemp)) / m_nRedemAmt;

                    if (strResult == "P")
                    {
                        // This is the price formula solved for yield, dividing the annualised
                        // discount by the purchase amount instead: 19.6 * 365 / 91 / 980.4 =
                        // 0.0802, written as 8.02. Unlike the price write, a yield of exactly 0 is
                        // still written.
                        m_nYTM = ((m_nRedemAmt - m_nLTPAmt) * (nMaturityDays / nYearDaysTemp)) / m_nLTPAmt;
                        double nNewValue = m_nYTM * 100;
                        if (!double.IsInfinity(nNewValue) && !double.IsNaN(nNewValue))
                        {
                            m_objDataTable.Rows[rowIndex][TERMINAL_COLUMN_NYTM] = nNewValue.ToString(m_strRoundOffConstant);
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !bIsComingFromWorkSpace)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NYTM, rowIndex].Value = Math.Round(nNewValue, m_nRoundOffConstant);
                            }
                        }
                    }

                    // m_nYTM is still a fraction here, and the annual-equivalent, PVPB and risk
                    // steps below depend on that, so the percent scaling has to stay at the end.
                    // For basis 360 this gives m_nYTM * 365 / 360; for basis 365 it equals m_nYTM.
                    m_nAnnualEqYTM = (m_nYTM * ((double)365) / nMaturityDays);
                    // Duration and modified duration are both the remaining days over the basis,
                    // for example 91 / 365 = 0.249. Convexity is cPVPBf times that squared.
                    m_nDuration = nYearDaysTemp / nMaturityDays;
                    m_nMDuration = nYearDaysTemp / nMaturityDays;
                    m_nConvexity = cPVPBf * System.Math.Pow(m_nDuration, 2);

                    // PVPB up and down are finite-difference slopes. The purchase amount is scaled
                    // by cPVPBu (cPVPBl for the down case), the yield implied by the scaled amount
                    // is recomputed with the yield-from-price formula, and the change in price
                    // fraction is divided by the change in yield and multiplied by cPVPBf.
                    double nLTY = m_nLTPAmt * cPVPBu;
                    double nNewLTP = (m_nRedemAmt - nLTY) * (nMaturityDays / nYearDaysTemp) / nLTY;
                    if (m_nRedemAmt != 0)
                        m_nPVPBup = cPVPBf * (nLTY / m_nRedemAmt - nPriceForYield) / (m_nYTM - nNewLTP);

                    nLTY = m_nLTPAmt * cPVPBl;
                    nNewLTP = (m_nRedemAmt - nLTY) * (nMaturityDays / nYearDaysTemp) / nLTY;
                    if (m_nRedemAmt != 0)
                        m_nPVPBdn = cPVPBf * (nPriceForYield - nLTY / m_nRedemAmt) / (nNewLTP - m_nYTM);

                    // PVPB is the mean of the two slopes, and m_nRisk is that mean with the cPVPBf
                    // factor divided back out. If m_nRedemAmt is 0, both slopes keep their cleared
                    // value of 0.
                    m_nPVPB = ((m_nPVPBup + m_nPVPBdn) / 2);
                    m_nRisk = m_nPVPB / cPVPBf;
                    // m_nAccruedAmt, m_nTotalCouponAmt and m_nInterest are 0 at this point. Total
                    // principal therefore equals m_nLTPAmt, gross total equals m_nRedemAmt, and
                    // profit is their difference: 1000 - 980.4 = 19.6.
                    m_nTotalPrincipal = m_nLTPAmt + m_nAccruedAmt;
                    m_nPrincipal = m_nLTPAmt;
                    m_nGrossTotal = m_nRedemAmt + m_nTotalCouponAmt + m_nInterest;
                    m_nProfit = m_nGrossTotal - m_nTotalPrincipal;

                    // These three are scaled to percent for display, so 0.0786 becomes 7.86.
                    // m_nYTM is scaled as well, even though its DataTable and grid values were
                    // already written above.
                    m_nCurrentYield *= 100;
                    m_nAnnualEqYTM *= 100;
                    m_nYTM *= 100;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. Output fields are cleared, and the
                // status call in finally still runs.
                CErrorLog.WriteLog(m_strFormName, "CalculationForTBillBondBullet()", ex.Message, ErrorLogger.LogLevel.Exception);
                ClearOutputParameters();
            }
            finally
            {
                // Runs on every exit, including exceptions and the early returns above.
                f_objForm.Invoke(m_objDelProcessStatus, rowIndex, strMarketType, strInstCode, bIsComingFromWorkSpace);
            }
        }
        #endregion

        #region common functions
        /// <summary>
        /// Copies the shared m_n* results into row f_nRowNumber. Each value that is non-zero and
        /// finite goes to the DataTable as a formatted string, and, unless f_bISComingFromWorkSpace
        /// is set, to the grid as a rounded double when that column exists. A value of 0 is not
        /// written, so the cell keeps its previous content. DataTable columns are not checked
        /// first: a missing column or a bad row index throws, the message is logged, and the fields
        /// after it are left unwritten.
        /// </summary>
        private void AddOutputParameters(int f_nRowNumber, bool f_bISComingFromWorkSpace)
        {
            try
            {
                // Once CalculationForTBillBondBullet has finished, current yield and
                // annual-equivalent yield are already percentages, so they are written unscaled
                // here.
                if (m_nCurrentYield != 0 && !double.IsInfinity(m_nCurrentYield) && !double.IsNaN(m_nCurrentYield))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_CUR_YLD] = m_nCurrentYield.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUR_YLD) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_CUR_YLD, f_nRowNumber].Value = Math.Round(m_nCurrentYield, m_nRoundOffConstant);
                    }
                }
                if (m_nAnnualEqYTM != 0 && !double.IsInfinity(m_nAnnualEqYTM) && !double.IsNaN(m_nAnnualEqYTM))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_ANN_EQ_YLD] = m_nAnnualEqYTM.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_ANN_EQ_YLD) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_ANN_EQ_YLD, f_nRowNumber].Value = Math.Round(m_nAnnualEqYTM, m_nRoundOffConstant);
                    }
                }
                // Only the grid write checks for the column. The DataTable write after it assumes
                // TERMINAL_COLUMN_DURATION exists in the table.
                if (m_nDuration != 0 && !double.IsInfinity(m_nDuration) && !double.IsNaN(m_nDuration))
                {
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_DURATION) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_DURATION, f_nRowNumber].Value = Math.Round(m_nDuration, m_nRoundOffConstant);
                    }
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_DURATION] = m_nDuration.ToString(m_strRoundOffConstant);
                }
                if (m_nMDuration != 0 && !double.IsInfinity(m_nMDuration) && !double.IsNaN(m_nMDuration))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_M_DURATION] = m_nMDuration.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_M_DURATION) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_M_DURATION, f_nRowNumber].Value = Math.Round(m_nMDuration, m_nRoundOffConstant);
                    }
                }
                if (m_nConvexity != 0 && !double.IsInfinity(m_nConvexity) && !double.IsNaN(m_nConvexity))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_CONVEXITY] = m_nConvexity.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CONVEXITY) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_CONVEXITY, f_nRowNumber].Value = Math.Round(m_nConvexity, m_nRoundOffConstant);
                    }
                }
                if (m_nRisk != 0 && !double.IsInfinity(m_nRisk) && !double.IsNaN(m_nRisk))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_RISK] = m_nRisk.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_RISK) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_RISK, f_nRowNumber].Value = Math.Round(m_nRisk, m_nRoundOffConstant);
                    }
                }
                if (m_nPVPB != 0 && !double.IsInfinity(m_nPVPB) && !double.IsNaN(m_nPVPB))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_PVPB] = m_nPVPB.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_PVPB) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_PVPB, f_nRowNumber].Value = Math.Round(m_nPVPB, m_nRoundOffConstant);
                    }
                }
                if (m_nPVPBup != 0 && !double.IsInfinity(m_nPVPBup) && !double.IsNaN(m_nPVPBup))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_PVPB_UP] = m_nPVPBup.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_PVPB_UP) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_PVPB_UP, f_nRowNumber].Value = Math.Round(m_nPVPBup, m_nRoundOffConstant);
                    }
                }
                if (m_nPVPBdn != 0 && !double.IsInfinity(m_nPVPBdn) && !double.IsNaN(m_nPVPBdn))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_PVPB_DN] = m_nPVPBdn.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_PVPB_DN) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_PVPB_DN, f_nRowNumber].Value = Math.Round(m_nPVPBdn, m_nRoundOffConstant);
                    }
                }
                // Accrued days is stored as the raw double, with no format string or rounding, in
                // both places.
                if (m_nAccrueddays != 0 && !double.IsInfinity(m_nAccrueddays) && !double.IsNaN(m_nAccrueddays))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_ACC_DAYS] = m_nAccrueddays;
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_ACC_DAYS) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_ACC_DAYS, f_nRowNumber].Value = m_nAccrueddays;
                    }
                }
                // After the T-bill calculation this stays at the 0 set there, so it is skipped and
                // the accrued-amount cell keeps its old value.
                if (m_nAccruedAmt != 0 && !double.IsInfinity(m_nAccruedAmt) && !double.IsNaN(m_nAccruedAmt))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_ACC_AMT] = m_nAccruedAmt.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_ACC_AMT) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_ACC_AMT, f_nRowNumber].Value = Math.Round(m_nAccruedAmt, m_nRoundOffConstant);
                    }
                }
                if (m_nPrincipal != 0 && !double.IsInfinity(m_nPrincipal) && !double.IsNaN(m_nPrincipal))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_PRINCIPAL] = m_nPrincipal.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_PRINCIPAL) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_PRINCIPAL, f_nRowNumber].Value = Math.Round(m_nPrincipal, m_nRoundOffConstant);
                    }
                }
                if (m_nTotalPrincipal != 0 && !double.IsInfinity(m_nTotalPrincipal) && !double.IsNaN(m_nTotalPrincipal))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_TOT_PRINCIPAL] = m_nTotalPrincipal.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_TOT_PRINCIPAL) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_TOT_PRINCIPAL, f_nRowNumber].Value = Math.Round(m_nTotalPrincipal, m_nRoundOffConstant);
                    }
                }
                // Coupon amounts are zeroed by ClearOutputParameters and not set by the
                // calculation in this file, so after that calculation these two blocks write
                // nothing.
                if (m_nNextCouponAmt != 0 && !double.IsInfinity(m_nNextCouponAmt) && !double.IsNaN(m_nNextCouponAmt))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_NXT_CPN_PAY] = m_nNextCouponAmt.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NXT_CPN_PAY) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_NXT_CPN_PAY, f_nRowNumber].Value = Math.Round(m_nNextCouponAmt, m_nRoundOffConstant);
                    }
                }
                if (m_nTotalCouponAmt != 0 && !double.IsInfinity(m_nTotalCouponAmt) && !double.IsNaN(m_nTotalCouponAmt))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_TOT_CPN_PAY] = m_nTotalCouponAmt.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_TOT_CPN_PAY) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_TOT_CPN_PAY, f_nRowNumber].Value = Math.Round(m_nTotalCouponAmt, m_nRoundOffConstant);
                    }
                }
                // m_nRedemAmt is written here, while the calculation uses it as the base of the
                // current yield and of the PVPB slopes.
                if (m_nRedemAmt != 0 && !double.IsInfinity(m_nRedemAmt) && !double.IsNaN(m_nRedemAmt))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_REDEM_AMT] = m_nRedemAmt.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_REDEM_AMT) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_REDEM_AMT, f_nRowNumber].Value = Math.Round(m_nRedemAmt, m_nRoundOffConstant);
                    }
                }
                if (m_nGrossTotal != 0 && !double.IsInfinity(m_nGrossTotal) && !double.IsNaN(m_nGrossTotal))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_TOT_RECEV] = m_nGrossTotal.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_TOT_RECEV) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_TOT_RECEV, f_nRowNumber].Value = Math.Round(m_nGrossTotal, m_nRoundOffConstant);
                    }
                }
                // Profit is gross total minus total principal, for example 19.6, and it can be
                // negative when the purchase amount exceeds the redemption amount.
                if (m_nProfit != 0 && !double.IsInfinity(m_nProfit) && !double.IsNaN(m_nProfit))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_INCOME] = m_nProfit.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INCOME) && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView[TERMINAL_COLUMN_INCOME, f_nRowNumber].Value = Math.Round(m_nProfit, m_nRoundOffConstant);
                    }
                }
                // Reinvested interest uses the literal column name "Reinvest.Int." rather than a
                // constant. The name must match exactly in both the DataTable and the grid.
                if (m_nInterest != 0 && !double.IsInfinity(m_nInterest) && !double.IsNaN(m_nInterest))
                {
                    m_objDataTable.Rows[f_nRowNumber]["Reinvest.Int."] = m_nInterest.ToString(m_strRoundOffConstant);
                    if (m_dgvGridView.Columns.Contains("Reinvest.Int.") && !f_bISComingFromWorkSpace)
                    {
                        m_dgvGridView["Reinvest.Int.", f_nRowNumber].Value = Math.Round(m_nInterest, m_nRoundOffConstant);
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "AddOutputParameters()", ex.Message, ErrorLogger.LogLevel.Exception);
 
            }
        }

        /// <summary>
        /// Resets all 21 result fields to 0, the value AddOutputParameters treats as nothing to
        /// write. The calculation calls this before computing and again in its catch block, so an
        /// exception partway through leaves no partial results in these fields.
        /// </summary>
        private void ClearOutputParameters()
        {
            m_nLTPAmt = 0;
            m_nAccruedAmt = 0;
            m_nAccrueddays = 0;
            m_nCurrentYield = 0;
            m_nAnnualEqYTM = 0;
            m_nRedemAmt = 0;
            m_nYTM = 0;
            m_nDuration = 0;
            m_nMDuration = 0;
            m_nConvexity = 0;
            m_nPVPB = 0;
            m_nPVPBup = 0;
            m_nPVPBdn = 0;
            m_nRisk = 0;
            m_nTotalPrincipal = 0;
            m_nGrossTotal = 0;
            m_nProfit = 0;
            m_nPrincipal = 0;
            m_nNextCouponAmt = 0;
            m_nTotalCouponAmt = 0;
            m_nInterest = 0;
        }
        #endregion
    }
}
