/*
 * Prices a step-rate bond for one grid row. It reads the row's pipe-delimited definition and takes
 * either a quoted price or a quoted yield, then derives the other: a yield from a price by
 * bisection, a price from a yield directly. It then fills the calculator's output members: accrued
 * interest, price value per basis point, risk, duration, convexity, coupon totals, reinvestment
 * interest and profit. CalculationForStepRateBond drives the work and calls CalcStepRateBondYield.
 * That method leaves its solved yield in m_nYTM, and the caller reads m_nYTM right after each
 * call, so the order of those calls matters. Coupons switch from the original rate to the step
 * rate at the step date, and any period that straddles that date is split by day fractions.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;


namespace TickerPlant_UI
{
    /// <summary>
    /// Class containing calculations for bonds in LorvaDex defintion
    /// </summary>
	public partial class CFrmBondCalculator : frmUIBaseAsync,IGeneralUIWindow
    {
        /// <summary>
        /// Calculation for StepRate Bond
        /// </summary>
        private void CalculationForStepRateBond(Form f_objForm, object[] f_objValue)
        {
            // These four are declared before the try so the finally block can always pass them
            // back. If reading f_objValue throws, the delegate receives 0, "", "" and false.
            int nInputRowIndex = 0;
            string objPrevSymContainerKey = "";
            string strPrevSymKey = "";
            bool isMfFlag = false;
            try
            {
                // f_objValue is read positionally as row index, feed key, index key and flag. An
                // array shorter than four throws, which the catch logs before the outputs are
                // cleared.
                nInputRowIndex = Convert.ToInt32(f_objValue[0]);
                objPrevSymContainerKey = Convert.ToString(f_objValue[1]);
                strPrevSymKey = Convert.ToString(f_objValue[2]);
                isMfFlag = Convert.ToBoolean(f_objValue[3]);
                string strYieldYTM = "";
                double dPrice = 0.0D;
                double dYTM = 0.0D;
                double dCouponRate = 0.0D;
                int nCouponFreq = 0;
                double dFaceValue = 0.0D;
                int nDayConvention = 0;
                double nBondYield;
                double nTemp = 0;
                double nRatioSettNIPtoCpnDays;
                double nRatioCpnRatetoCpnFreq;
                double fRatioSettNIPtoCpnDays = 0.0;
                double fRatioLastCpnMattolastCpnNxtCpn = 0.0;
                double nRatioAccAmttoFCV;
                double nRatioStepRatetoCpnFreq;
                double nRatioRedemAt = 0.0;
                double nStepRate = 0.0;
                string strReinvestmentRate = "";
                DateTime dtIssueDate = DateTime.Now;
                DateTime dtLIPDate = DateTime.Now;
                DateTime dtNIPDate = DateTime.Now;
                DateTime dtSettDate = DateTime.Now;
                DateTime dtRedemDate = DateTime.Now;
                DateTime dtStepDate = DateTime.Now;
                string strMaturetype = "";
                int nCouponIndex = 0;
                string strSymKey = "";
                string strSymbolFeedKey = "";

                // A row index past the end of the table ends the work. The finally block still
                // reports status.
                if (nInputRowIndex + 1 > m_objDataTable.Rows.Count)
                {
                    return;
                }
                strSymbolFeedKey = Convert.ToString(m_objDataTable.Rows[nInputRowIndex]["Key"]);
                strSymKey = Convert.ToString(m_objDataTable.Rows[nInputRowIndex]["KeyForIndex"]);
                // Nothing is computed unless the row at this index still carries the same Key and
                // KeyForIndex that the caller passed in.
                if (strSymbolFeedKey != objPrevSymContainerKey || strSymKey != strPrevSymKey)
                {
                    return;
                }
                // The index key is the bond definition. At least 22 fields are required because
                // field 21 holds the step rate.
                string[] arrTemp = strSymKey.Split('|');
                if (arrTemp.Length <= 21)
                {
                    return;
                }

                if (arrTemp.Length > 0)
                {
                    strMaturetype = arrTemp[0];
                }
                // Bonds of type "SB" take the price/yield flag from m_objLTPorLTYStringHashTable
                // and the value from the LTP or LTY table. Every other type takes the flag from
                // field 18 and the value from field 3. With a flag other than "P" or "Y", dPrice
                // and dYTM both stay 0.
                if (strMaturetype == "SB")
                {
                    if (m_objLTPorLTYStringHashTable.ContainsKey(strSymbolFeedKey))
                    {
                        strYieldYTM = Convert.ToString(m_objLTPorLTYStringHashTable[strSymbolFeedKey]);
                        if (strYieldYTM == "P")
                        {
                            if (!isMfFlag)
                            {
                                m_objDataTable.Rows[nInputRowIndex][TERMINAL_COLUMN_CUSTOM] = "UMP";
                            }
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !isMfFlag)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nInputRowIndex].Value = "UMP";
                            }
                            if (m_objLTPHashTable.ContainsKey(strSymbolFeedKey))
                            {
                                dPrice = Convert.ToDouble(m_objLTPHashTable[strSymbolFeedKey]);
                                // The table's price column is written even when isMfFlag is set.
                                // Only the grid cell and the custom marker are skipped for that
                                // flag.
                                m_objDataTable.Rows[nInputRowIndex][TERMINAL_COLUMN_NPRICE] = dPrice.ToString(m_strRoundOffConstant);
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !isMfFlag)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NPRICE, nInputRowIndex].Value = Math.Round(dPrice, m_nRoundOffConstant);
                                }
                            }
                        }
                        else if (strYieldYTM == "Y")
                        {
                            if (!isMfFlag)
                            {
                                m_objDataTable.Rows[nInputRowIndex][TERMINAL_COLUMN_CUSTOM] = "UMY";
                            }
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !isMfFlag)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nInputRowIndex].Value = "UMY";
                            }
                            if (m_objLTYHashTable.ContainsKey(strSymbolFeedKey))
                            {
                                dYTM = Convert.ToDouble(m_objLTYHashTable[strSymbolFeedKey]);
                                m_objDataTable.Rows[nInputRowIndex][TERMINAL_COLUMN_NYTM] = dYTM.ToString(m_strRoundOffConstant);
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !isMfFlag)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NYTM, nInputRowIndex].Value = Math.Round(dYTM, m_nRoundOffConstant);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (arrTemp.Length > 18)
                    {
                        strYieldYTM = Convert.ToString(arrTemp[18]);
                    }
                    if (strYieldYTM == "P")
                    {
                        if (!isMfFlag)
                        {
                            m_objDataTable.Rows[nInputRowIndex][TERMINAL_COLUMN_CUSTOM] = "UCP";
                        }
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !isMfFlag)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nInputRowIndex].Value = "UCP";
                        }
                        if (arrTemp.Length > 3)
                        {
                            dPrice = Convert.ToDouble(arrTemp[3]);
                            m_objDataTable.Rows[nInputRowIndex][TERMINAL_COLUMN_NPRICE] = dPrice.ToString(m_strRoundOffConstant);
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !isMfFlag)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NPRICE, nInputRowIndex].Value = Math.Round(dPrice, m_nRoundOffConstant);
                            }
                        }
                    }
                    else if (strYieldYTM == "Y")
                    {
                        if (!isMfFlag)
                        {
                            m_objDataTable.Rows[nInputRowIndex][TERMINAL_COLUMN_CUSTOM] = "UCY";
                        }
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !isMfFlag)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nInputRowIndex].Value = "UCY";
                        }
                        if (arrTemp.Length > 3)
                        {
                            dYTM = Convert.ToDouble(arrTemp[3]);
                            m_objDataTable.Rows[nInputRowIndex][TERMINAL_COLUMN_NYTM] = dYTM.ToString(m_strRoundOffConstant);
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !isMfFlag)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NYTM, nInputRowIndex].Value = Math.Round(dYTM, m_nRoundOffConstant);
                            }
                        }

                    }
                }

                // The fields used below are: 2 day convention, 4 redemption ratio, 5 coupon
                // frequency, 6 coupon rate in percent, 7 face value, 8 to 12 issue, settlement,
                // redemption, last and next interest dates, 14 reinvestment rate, 15 and 16 first
                // coupon dates, 19 coupon index, 20 step date and 21 step rate in percent.
                if (arrTemp.Length > 2)
                {
                    nDayConvention = Convert.ToInt32(arrTemp[2]);
                }
                if (arrTemp.Length > 4)
                {
                    nRatioRedemAt = Convert.ToDouble(arrTemp[4]);
                }
                if (arrTemp.Length > 5)
                {
                    nCouponFreq = Convert.ToInt32(arrTemp[5]);
                }
                if (arrTemp.Length > 6)
                {
                    dCouponRate = Convert.ToDouble(arrTemp[6]);
                }
                if (arrTemp.Length > 7)
                {
                    dFaceValue = Convert.ToDouble(arrTemp[7]);
                }
                if (arrTemp.Length > 8)
                {
                    dtIssueDate = Convert.ToDateTime(arrTemp[8]);
                }
                if (arrTemp.Length > 9)
                {
                    dtSettDate = Convert.ToDateTime(arrTemp[9]);
                }
                if (arrTemp.Length > 10)
                {
                    dtRedemDate = Convert.ToDateTime(arrTemp[10]);
                }
                if (arrTemp.Length > 11)
                {
                    dtLIPDate = Convert.ToDateTime(arrTemp[11]);
                }
                if (arrTemp.Length > 12)
                {
                    dtNIPDate = Convert.ToDateTime(arrTemp[12]);
                }
                if (arrTemp.Length > 14)
                {
                    strReinvestmentRate = arrTemp[14];
                }
                if (arrTemp.Length > 15)
                {
                    // An empty field 15 leaves m_dtFirstCouponDateOnCalc at whatever value it held
                    // before.
                    if (arrTemp[15] != "")
                        m_dtFirstCouponDateOnCalc = Convert.ToDateTime(arrTemp[15]);
                }
                if (arrTemp.Length > 19)
                {
                    nCouponIndex = Convert.ToInt32(arrTemp[19]);
                }
                if (arrTemp.Length > 20)
                {
                    dtStepDate = Convert.ToDateTime(arrTemp[20]);
                }
                if (arrTemp.Length > 21)
                {
                    nStepRate = Convert.ToDouble(arrTemp[21]);
                }
                DateTime dtFirstCouponDate1 = default(DateTime);
                if (arrTemp.Length > 16)
                {
                    dtFirstCouponDate1 = Convert.ToDateTime(arrTemp[16]);
                }

                // Outputs are cleared before any are recomputed, so a failure later leaves no
                // values from a previous row.
                ClearOutputParameters();

                ArrayList NIPDatesArray = new ArrayList();

                // GetNIPIndex fills NIPDatesArray by reference and returns the starting position
                // used by every coupon walk below. An empty list stops the calculation.
                int nNIPIndex = GetNIPIndex(nCouponIndex, dtNIPDate, ref NIPDatesArray);

                if (NIPDatesArray.Count == 0)
                    return;
                m_dtIssueDateOnCalc = dtIssueDate;

                double nDaysBet = 0;
                double nDaysInCoupon = 0;
                double nDaysNCpn;

                // 12 / nCouponFreq is integer division, so a frequency of 2 adds 6 months and 4
                // adds 3. A frequency of 0 throws DivideByZeroException into the catch.
                DateTime dtNextCouponDate = dtLIPDate.AddMonths(12 / nCouponFreq);
                // The date one period after the last interest date replaces field 12 only when it
                // falls after the field-16 first coupon date.
                if (DateTime.Compare(dtNextCouponDate.Date, dtFirstCouponDate1.Date) > 0)
                {
                    dtNIPDate = dtNextCouponDate;
                }

                GetBondDaysDifference(nDayConvention, nCouponFreq, ref nDaysBet, ref nDaysInCoupon, dtLIPDate, dtNIPDate);

                // Rates arrive in percent and become fractions here. For example, 8 becomes 0.08.
                dCouponRate = (double)dCouponRate / 100;
                nStepRate = (double)nStepRate / 100;

                double nDaysBetFCD = GetDaysDifference(dtIssueDate, m_dtFirstCouponDateOnCalc, nDayConvention, "D", nCouponFreq);

                // This is the share of a full coupon earned from issue to the first coupon, capped
                // at 1. For example, 90 / 180 gives 0.5, while 200 / 180 becomes 1.
                double nRatioIssueFirstCpntoCpnDays = nDaysBetFCD / nDaysInCoupon;

                if (nRatioIssueFirstCpntoCpnDays > 1)
                    nRatioIssueFirstCpntoCpnDays = 1;

                double nSettlementDays = GetDaysDifference(dtLIPDate, dtSettDate, nDayConvention, "D", nCouponFreq);
                m_nAccrueddays = nSettlementDays;

                // The redemption ratio is a percent of face value. A ratio of 100 on a face of 100
                // redeems 100.
                m_nRedemAmt = (double)nRatioRedemAt * ((double)dFaceValue / 100);

                nDaysNCpn = GetDaysDifference(dtSettDate, dtNIPDate, nDayConvention, "D", nCouponFreq);
                nRatioSettNIPtoCpnDays = nDaysNCpn / nDaysInCoupon;
                // With face 100, an 8% coupon and frequency 2, nRatioCpnRatetoCpnFreq is 4
                // (percent of face per period) and nCpnAmt is 4 in currency. The step-rate pair on
                // the next lines follows the same pattern.
                nRatioCpnRatetoCpnFreq = 100.0 * (dCouponRate / (nCouponFreq * 1.0));
                double nCpnAmt = dFaceValue * (dCouponRate / nCouponFreq);
                nRatioStepRatetoCpnFreq = 100.0 * (nStepRate / (nCouponFreq * 1.0));
                double nStepCpnAmt = dFaceValue * (nStepRate / nCouponFreq);
                double nCurExtAmt = 0;

                // This picks the coupon paid at the next interest date. The original rate applies
                // if the step date is on or after that date, and the step rate applies if the step
                // date is on or before the last interest date. Otherwise the period is split,
                // weighting each amount by its day count over the period length from
                // GetDaysDifference in "Y" mode.
                if (DateTime.Compare(dtStepDate.Date, dtNIPDate.Date) >= 0)
                {
                    nCurExtAmt = nCpnAmt;
                }
                else if (DateTime.Compare(dtStepDate.Date, dtLIPDate.Date) <= 0)
                {
                    nCurExtAmt = nStepCpnAmt;
                }
                else
                {
                    double nPrevNonStep = 0;
                    double nAftNonStep = 0;
                    double dYears = GetDaysDifference(dtLIPDate, dtNIPDate, nDayConvention, "Y", nCouponFreq);
                    nPrevNonStep = GetDaysDifference(dtLIPDate, dtStepDate, nDayConvention, "D", nCouponFreq) / dYears;
                    nAftNonStep = GetDaysDifference(dtStepDate, dtNIPDate, nDayConvention, "D", nCouponFreq) / dYears;

                    nCurExtAmt = (double)nCpnAmt * (double)nPrevNonStep + (double)nAftNonStep * (double)nStepCpnAmt;
                }

                m_nNextCouponAmt = nCurExtAmt;


                // The settlement-to-next-coupon fraction is replaced when redemption comes first.
                // If both settlement and redemption precede the first coupon, the fraction is
                // settle-to-redemption days over issue-to-first-coupon days. If redemption falls
                // inside the current period, it is those days over the coupon period.
                if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 &&
                DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    nRatioSettNIPtoCpnDays = GetDaysDifference(dtSettDate, dtRedemDate, nDayConvention, "D", nCouponFreq) / nDaysBetFCD;
                }
                else
                {
                    if ((DateTime.Compare(dtLIPDate.Date, dtSettDate.Date) <= 0) &&
                    DateTime.Compare(dtSettDate.Date, dtNIPDate.Date) < 0 &&
                    DateTime.Compare(dtRedemDate.Date, dtNIPDate.Date) < 0)
                    {
                        nRatioSettNIPtoCpnDays = GetDaysDifference(dtSettDate, dtRedemDate, nDayConvention, "D", nCouponFreq) / nDaysInCoupon;
                    }
                }

                // Accrued interest is chosen in this order. First is the pre-first-coupon case,
                // scaled by the issue ratio. Then settlement on or after the next date uses the
                // original coupon, and settlement on or before the last date uses the step coupon.
                // Settlement on or before the step date uses the original coupon, and a step date
                // on or before the last date uses the step coupon. Otherwise the amount is split
                // at the step date, up to settlement.
                if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 &&
                                DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    m_nAccruedAmt = (nCpnAmt * nRatioIssueFirstCpntoCpnDays) * (nSettlementDays / nDaysBetFCD);
                }
                else if (DateTime.Compare(dtSettDate.Date, dtNIPDate.Date) >= 0)
                {
                    // For example, a coupon of 4 with 90 settlement days in a 180-day period
                    // accrues 4 × 90 / 180 = 2.
                    m_nAccruedAmt = (double)nCpnAmt * nSettlementDays / (nDaysInCoupon * 1);
                }
                else if (DateTime.Compare(dtSettDate.Date, dtLIPDate.Date) <= 0)
                {
                    m_nAccruedAmt = (double)nStepCpnAmt * nSettlementDays / (nDaysInCoupon * 1);
                }
                else if (DateTime.Compare(dtSettDate.Date, dtStepDate.Date) <= 0)
                {
                    m_nAccruedAmt = (double)nCpnAmt * nSettlementDays / (nDaysInCoupon * 1);
                }
                else if (DateTime.Compare(dtStepDate.Date, dtLIPDate.Date) <= 0)
                {
                    m_nAccruedAmt = (double)nStepCpnAmt * nSettlementDays / (nDaysInCoupon * 1);
                }
                else
                {
                    double nPrevNonStep = 0;
                    double nAftNonStep = 0;
                    double dYears = GetDaysDifference(dtLIPDate, dtNIPDate, nDayConvention, "Y", nCouponFreq);
                    nPrevNonStep = GetDaysDifference(dtLIPDate, dtStepDate, nDayConvention, "D", nCouponFreq) / dYears;
                    nAftNonStep = GetDaysDifference(dtStepDate, dtSettDate, nDayConvention, "D", nCouponFreq) / dYears;
                    m_nAccruedAmt = (double)nCpnAmt * nPrevNonStep + nAftNonStep * (double)nStepCpnAmt;
                }

                // Accrued interest as a percent of face value: 2 on a face of 100 gives 2.
                nRatioAccAmttoFCV = 100 * (m_nAccruedAmt / dFaceValue);

                // For a quoted yield, the value from CalcStepRateYTMProductValue at that yield,
                // times 100, becomes the price. A zero sum leaves dPrice at 0.
                if (strYieldYTM == "Y")
                {
                    double nYieldSum = 0;
                    CalcStepRateYTMProductValue((double)dYTM / 100, nCouponFreq,
                        nDayConvention, dtLIPDate, dtNIPDate, nNIPIndex, NIPDatesArray,
                        strSymbolFeedKey, nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays,
                        nRatioRedemAt, ref fRatioLastCpnMattolastCpnNxtCpn,
                        nRatioAccAmttoFCV, ref nYieldSum, nRatioIssueFirstCpntoCpnDays,
                        dtSettDate, dtRedemDate, nCpnAmt, nStepCpnAmt, dtStepDate, nRatioStepRatetoCpnFreq);

                    if (nYieldSum != 0)
                    {
                        dPrice = nYieldSum * 100;
                        // Infinite or NaN results are detected as such and are not
                        // written to the grid.
                        if (dPrice != 0 && !double.IsInfinity(dPrice) && !double.IsNaN(dPrice))
                        {
                            m_objDataTable.Rows[nInputRowIndex][TERMINAL_COLUMN_NPRICE] = dPrice.ToString(m_strRoundOffConstant);
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !isMfFlag)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NPRICE, nInputRowIndex].Value = Math.Round(dPrice, m_nRoundOffConstant);
                            }
                        }
                    }
                }

                // From here on, the price is a fraction of face value. For example, 98.5 becomes
                // 0.985, and with face 100 m_nLTPAmt is 98.5.
                dPrice = dPrice / 100;

                m_nLTPAmt = (double)dPrice * (double)dFaceValue;

                // The price is shifted up and down by the cPVPBu and cPVPBl factors. The yields
                // solved at those two prices give the price-value-per-basis-point estimate below.
                double nLTPPlusOne = (double)dPrice * cPVPBu;
                double nLTPMinusOne = (double)dPrice * cPVPBl;

                // Current yield is frequency times the current coupon over the price amount. For
                // example, 2 × 4 / 98.5 ≈ 0.0812, which becomes 8.12 after the percent scaling
                // further down.
                m_nCurrentYield = ((double)nCouponFreq) * ((double)nCurExtAmt / m_nLTPAmt);

                CalcStepRateBondYield((double)nLTPPlusOne, nCouponFreq,
                    nDayConvention, dtLIPDate, dtNIPDate, nNIPIndex, NIPDatesArray,
                    strSymbolFeedKey, nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays,
                    nRatioRedemAt, ref fRatioLastCpnMattolastCpnNxtCpn,
                    nRatioAccAmttoFCV, nRatioIssueFirstCpntoCpnDays,
                    dtSettDate, dtRedemDate, nCpnAmt, nStepCpnAmt, dtStepDate, nRatioStepRatetoCpnFreq);

                // m_nPVPBup briefly holds the yield solved at the raised price. It is overwritten
                // with the basis-point value once the base yield is known.
                m_nPVPBup = m_nYTM;

                CalcStepRateBondYield((double)nLTPMinusOne, nCouponFreq,
                    nDayConvention, dtLIPDate, dtNIPDate, nNIPIndex, NIPDatesArray,
                    strSymbolFeedKey, nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays,
                    nRatioRedemAt, ref fRatioLastCpnMattolastCpnNxtCpn,
                    nRatioAccAmttoFCV, nRatioIssueFirstCpntoCpnDays,
                    dtSettDate, dtRedemDate, nCpnAmt, nStepCpnAmt, dtStepDate, nRatioStepRatetoCpnFreq);

                m_nPVPBdn = m_nYTM;

                // Both bisections above overwrite m_nYTM. For a quoted yield it is restored here
                // as a fraction; for a quoted price it is solved again at the unshifted price.
                if (strYieldYTM == "Y")
                {
                    m_nYTM = (double)dYTM / 100;
                }
                else
                {
                    CalcStepRateBondYield(dPrice, nCouponFreq,
                    nDayConvention, dtLIPDate, dtNIPDate, nNIPIndex, NIPDatesArray,
                    strSymbolFeedKey, nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays,
                    nRatioRedemAt, ref fRatioLastCpnMattolastCpnNxtCpn,
                    nRatioAccAmttoFCV, nRatioIssueFirstCpntoCpnDays,
                    dtSettDate, dtRedemDate, nCpnAmt, nStepCpnAmt, dtStepDate, nRatioStepRatetoCpnFreq);

                    nBondYield = m_nYTM * 100;
                    // An infinite or NaN solved yield is not written to the table or the grid, but
                    // m_nYTM keeps it for the figures below.
                    if (!double.IsInfinity(nBondYield) && !double.IsNaN(nBondYield))
                    {
                        m_objDataTable.Rows[nInputRowIndex][TERMINAL_COLUMN_NYTM] = nBondYield.ToString(m_strRoundOffConstant);
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !isMfFlag)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_NYTM, nInputRowIndex].Value = Math.Round(nBondYield, m_nRoundOffConstant);
                        }
                    }
                }

                // Each side divides the price change by the yield change and scales it by cPVPBf.
                // The two sides are averaged into m_nPVPB, and m_nRisk removes that scale again.
                m_nPVPBup = cPVPBf * ((double)nLTPPlusOne - dPrice) / (m_nYTM - m_nPVPBup);

                m_nPVPBdn = cPVPBf * ((double)dPrice - nLTPMinusOne) / (m_nPVPBdn - m_nYTM);

                m_nPVPB = (m_nPVPBup + m_nPVPBdn) / 2;

                m_nRisk = (double)m_nPVPB / cPVPBf;

                // A reinvestment field of "~", or a negative rate, falls back to the bond's own
                // yield. Any other text must parse as a number, or the catch ends the calculation.
                if (strReinvestmentRate != "~")
                {
                    nTemp = Convert.ToDouble(strReinvestmentRate) / 100;
                    if (nTemp < 0)
                    {
                        nTemp = m_nYTM;
                    }
                }
                else
                {
                    nTemp = m_nYTM;
                }

                // This is the annual growth factor at the reinvestment rate. For example, 0.06
                // paid twice a year gives 1.03² = 1.0609.
                double DiscountFactor = (Math.Pow((1 + (double)nTemp / nCouponFreq), nCouponFreq));
                int nInit = 0;
                DateTime nCurTermDate = dtNIPDate;
                DateTime nCurInitDate = dtLIPDate;
                // nLIPIndex walks NIPDatesArray from the GetNIPIndex position. nInit counts
                // coupons as they are added, and nInterestAmt sums coupon cash while m_nInterest
                // sums reinvestment interest on it.
                int nLIPIndex = nNIPIndex;
                m_nInterest = 0d;
                double nInterestAmt = 0d;
                double nCurCpnAmt = nCpnAmt;

                // Coupons received after settlement are at the step rate once settlement is on or
                // after the step date.
                if (DateTime.Compare(dtSettDate.Date, dtStepDate.Date) >= 0)
                {
                    nCurCpnAmt = nStepCpnAmt;
                }

                // If settlement and redemption both fall before the first coupon, the holder gets
                // accrued interest plus the prorated part of the first coupon. No reinvestment
                // interest is added in this case.
                if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 &&
                DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    nInit++;
                    nInterestAmt = (double)m_nAccruedAmt + ((double)nCpnAmt * (double)nRatioIssueFirstCpntoCpnDays * (double)nRatioSettNIPtoCpnDays);
                }
                else if ((DateTime.Compare(nCurInitDate.Date, dtSettDate.Date) <= 0) &&
                DateTime.Compare(dtSettDate.Date, nCurTermDate.Date) < 0 &&
                DateTime.Compare(dtRedemDate.Date, nCurTermDate.Date) < 0)
                {
                    nInit++;
                    if (DateTime.Compare(dtSettDate.Date,dtStepDate.Date) < 0 && DateTime.Compare(dtStepDate.Date, dtRedemDate.Date) < 0)
                    {
                        double nPrevNonStep = 0;
                        double nAftNonStep = 0;
                        nPrevNonStep = GetDaysDifference(dtSettDate, dtStepDate, nDayConvention, "D", nCouponFreq) / (nDaysInCoupon * 1);
                        nAftNonStep = GetDaysDifference(dtStepDate, dtRedemDate, nDayConvention, "D", nCouponFreq) / (nDaysInCoupon * 1);
                        nInterestAmt = m_nAccruedAmt + ((double)nCpnAmt * (double)nPrevNonStep + (double)nAftNonStep * (double)nStepCpnAmt);
                    }
                    else
                    {
                        nInterestAmt = m_nAccruedAmt  + (double)nCurCpnAmt * (double)nRatioSettNIPtoCpnDays;
                    }
                }
                else
                {
                    // If settlement precedes the first coupon but redemption does not, the first
                    // coupon is prorated by the issue ratio and reinvested. The walk then moves to
                    // the next date in the list.
                    if ((DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0))
                    {
                        nInit++;
                        nInterestAmt = (double)nCurCpnAmt * (double)nRatioIssueFirstCpntoCpnDays;
                        // Each coupon grows until maturity by the annual factor raised to the
                        // remaining years. For example, m_nCouponNumber 6, nInit 2, a fraction of
                        // 0.5 and frequency 2 give (6 − 2 + 0.5) / 2 = 2.25 years. m_nCouponNumber
                        // is read here but set outside this method.
                        m_nInterest = m_nInterest + ((double)nInterestAmt * ((double)System.Math.Pow(DiscountFactor, (((double)m_nCouponNumber - (double)nInit) + (double)fRatioLastCpnMattolastCpnNxtCpn) * (1d / (nCouponFreq * 1d))) - 1.0));
                        nCurInitDate = nCurTermDate;
                        nCurTermDate = Convert.ToDateTime(NIPDatesArray[nLIPIndex + 1]);
                        nLIPIndex = nLIPIndex + 1;
                    }
                    // Each full period ending before redemption adds one coupon. The walk needs a
                    // list date after every such period; reading past the end of NIPDatesArray
                    // throws into the catch.
                    while (DateTime.Compare(nCurTermDate.Date, dtRedemDate.Date) < 0)
                    {
                        nInit++;
                        // This is the period containing the step date. It pays a blend of both
                        // amounts by day fraction, and every later period pays the step amount.
                        if (DateTime.Compare(nCurInitDate.Date, dtStepDate.Date) < 0 && DateTime.Compare(nCurTermDate.Date, dtStepDate.Date) >= 0)
                        {
                            double nPrevNonStep = 0;
                            double nAftNonStep = 0;
                            double dYears = GetDaysDifference(nCurInitDate, nCurTermDate, nDayConvention, "Y", nCouponFreq);
                            nPrevNonStep = GetDaysDifference(nCurInitDate, dtStepDate, nDayConvention, "D", nCouponFreq) / dYears;
                            nAftNonStep = GetDaysDifference(dtStepDate, nCurTermDate, nDayConvention, "D", nCouponFreq) / dYears;
                            m_nInterest = m_nInterest + (((double)nCpnAmt * (double)nPrevNonStep + (double)nAftNonStep * (double)nStepCpnAmt) * (System.Math.Pow(DiscountFactor, (((double)m_nCouponNumber - (double)nInit + (double)fRatioLastCpnMattolastCpnNxtCpn)) * (1d / (nCouponFreq * 1d))) - 1.0));
                            nInterestAmt = nInterestAmt + (double)nCpnAmt * (double)nPrevNonStep + (double)nAftNonStep * (double)nStepCpnAmt;
                            nCurCpnAmt = nStepCpnAmt;
                        }
                        else
                        {
                            m_nInterest = m_nInterest + ((double)nCurCpnAmt * ((double)System.Math.Pow(DiscountFactor, (((double)m_nCouponNumber - (double)nInit + (double)fRatioLastCpnMattolastCpnNxtCpn)) * (1d / (nCouponFreq * 1d))) - 1.0));
                            nInterestAmt = nInterestAmt + (double)nCurCpnAmt;
                        }
                        nCurInitDate = nCurTermDate;
                        nCurTermDate = Convert.ToDateTime(NIPDatesArray[nLIPIndex + 1]);
                        nLIPIndex = nLIPIndex + 1;
                    }
                    // The last partial period, measured by the fraction from the yield routine, is
                    // capped at one full coupon. It is added only when the fraction is positive.
                    if (fRatioLastCpnMattolastCpnNxtCpn > 1)
                        fRatioLastCpnMattolastCpnNxtCpn = 1;
                    if (fRatioLastCpnMattolastCpnNxtCpn > 0)
                    {
                        // If the final partial period still straddles the step date, it is split
                        // at the step date up to redemption instead of being prorated by the
                        // fraction.
                        if (DateTime.Compare(nCurInitDate.Date, dtStepDate.Date) < 0 && DateTime.Compare(dtRedemDate.Date, dtStepDate.Date) >= 0)
                        {
                            double nPrevNonStep = 0;
                            double nAftNonStep = 0;
                            double dYears = GetDaysDifference(nCurInitDate, nCurTermDate, nDayConvention, "Y", nCouponFreq);
                            nPrevNonStep = GetDaysDifference(nCurInitDate, dtStepDate, nDayConvention, "D", nCouponFreq) / dYears;
                            nAftNonStep = GetDaysDifference(dtStepDate, dtRedemDate, nDayConvention, "D", nCouponFreq) / dYears;
                            nInterestAmt = nInterestAmt + ((double)nCpnAmt * nPrevNonStep + nAftNonStep * (double)nStepCpnAmt); 
                        }
                        else
                        {
                            nInterestAmt = nInterestAmt + (double)nCurCpnAmt * (double)fRatioLastCpnMattolastCpnNxtCpn;
                        }
                    }
                }

                m_nTotalCouponAmt = nInterestAmt;

                // Duration is evaluated at the solved yield, which is still a fraction here. The
                // percent scaling must come after these uses.
                m_nDuration = CalcStepRateDuration(m_nYTM, nCouponFreq, dtLIPDate, dtNIPDate, nNIPIndex, NIPDatesArray,
                    strSymbolFeedKey, m_nRedemAmt, dFaceValue, nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays, fRatioLastCpnMattolastCpnNxtCpn, nRatioIssueFirstCpntoCpnDays, fRatioSettNIPtoCpnDays,
                    dtSettDate, dtRedemDate, nCpnAmt, nStepCpnAmt, nDayConvention, dtStepDate);

                // Modified duration divides by one plus the periodic yield. For example, 5 / (1 +
                // 0.08 / 2) ≈ 4.81.
                m_nMDuration = m_nDuration * Math.Pow(1 + (m_nYTM / nCouponFreq), -1);
                // Duration is evaluated again at the yield plus cAccuracy2 and converted to
                // modified form. The change per unit of yield feeds the convexity estimate.
                double dPrevDuration = CalcStepRateDuration(m_nYTM + cAccuracy2, nCouponFreq, dtLIPDate, dtNIPDate, nNIPIndex, NIPDatesArray,
                    strSymbolFeedKey, m_nRedemAmt, dFaceValue, nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays, fRatioLastCpnMattolastCpnNxtCpn, nRatioIssueFirstCpntoCpnDays,
                    fRatioSettNIPtoCpnDays,
                    dtSettDate, dtRedemDate, nCpnAmt, nStepCpnAmt, nDayConvention, dtStepDate);

                dPrevDuration = dPrevDuration * Math.Pow(1 + (m_nYTM + cAccuracy2) / nCouponFreq, -1);


                m_nConvexity = cPVPBf * ((m_nMDuration * m_nMDuration) - (dPrevDuration - m_nMDuration) / cAccuracy2);

                // Annual equivalent yield compounds the periodic rate. For example, 0.08 paid
                // twice a year gives 1.04² − 1 = 0.0816.
                m_nAnnualEqYTM = (Math.Pow((1 + (m_nYTM / nCouponFreq)), nCouponFreq) - 1);//For[ANNRATE()]

                // Yields are converted to percent only here, after every calculation that needs
                // them as fractions.
                m_nCurrentYield = 100 * m_nCurrentYield;
                m_nAnnualEqYTM = 100 * m_nAnnualEqYTM;
                m_nYTM = 100 * m_nYTM;


                m_nTotalPrincipal = (double)m_nLTPAmt + (double)m_nAccruedAmt;
                m_nPrincipal = (double)m_nLTPAmt;

                // Negative reinvestment interest is floored at zero before it enters the gross
                // total.
                if (m_nInterest < 0)
                {
                    m_nInterest = 0;
                }

                // Gross total is redemption plus all coupons plus reinvestment interest. Profit
                // subtracts the price paid plus accrued interest.
                m_nGrossTotal = (double)m_nRedemAmt + (double)m_nTotalCouponAmt + m_nInterest;
                m_nProfit = (double)m_nGrossTotal - (double)m_nTotalPrincipal;

            }
            catch (Exception clsGenException)
            {
                // Any failure, such as bad dates, bad numbers, a zero frequency or an index past
                // the coupon list, is logged and all outputs are cleared.
                CErrorLog.WriteLog(m_strFormName, "CalculationForStepRateBond()", clsGenException.Message, (short)3);
                ClearOutputParameters();
            }
            finally
            {
                // The finally block runs on every exit, including the early returns, and passes
                // back the original row identifiers. Control.Invoke blocks until the form's thread
                // has run the status delegate.
                f_objForm.Invoke(m_objDelProcessStatus, nInputRowIndex, objPrevSymContainerKey, strPrevSymKey, isMfFlag);
            }
        }

        /// <summary>
        /// Step Rate Bond Yield calculation
        /// </summary>
        private void CalcStepRateBondYield(double f_nLTP, int f_nCouponFreq, int f_nDayConv,DateTime f_dtLIPDate, DateTime f_nNIPDate,  int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, string f_strKey, 
            double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays, double f_nRatioRedemAt, ref double f_nRatioLastCpnMattolastCpnNxtCpn, 
            double f_nRatioAccAmttoFCV, double f_nRatioIssueFirstCpntoCpnDays, 
            DateTime f_dtSettDate, DateTime f_dtRedemDate, double f_nCpnAmt1, double f_nCpnAmt2, DateTime f_dtStepDate, double f_nRatioStepRatetoCpnFreq)
        {
            // The yield is found in two stages. First, values from CalcStepRateYTMProductValue are
            // compared with the target f_nLTP while nLow and nHigh are doubled outward. Then the
            // midpoint is bisected until the value matches. The result is left in m_nYTM, where
            // callers read it.
            try
            {
                //first stage
                double nLow = 1;
                // nLow starts at 1 and nHigh at −1. nLow doubles while its value exceeds the
                // target, and nHigh doubles further negative while its value is below the target.
                // Each widening stops once its magnitude passes cMaxYTM.
                double nHigh = -1;
                double nBondLTPValue = 0;
                double nPrevValue = 0;
                CalcStepRateYTMProductValue(nLow, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn,
             f_nRatioAccAmttoFCV, ref nBondLTPValue, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate, f_nCpnAmt1, f_nCpnAmt2, f_dtStepDate, f_nRatioStepRatetoCpnFreq);

                while (nBondLTPValue > f_nLTP)
                {
                    nLow = nLow * 2;
                    CalcStepRateYTMProductValue(nLow, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn,
             f_nRatioAccAmttoFCV, ref nBondLTPValue, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate, f_nCpnAmt1, f_nCpnAmt2, f_dtStepDate, f_nRatioStepRatetoCpnFreq);
                    if (Math.Abs(nLow) > cMaxYTM)
                    {
                        break;
                    }
                }
                // nBondLTPValue is reset so the check below reflects only the evaluation at nHigh.
                nBondLTPValue = 0;
                CalcStepRateYTMProductValue(nHigh, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn,
             f_nRatioAccAmttoFCV, ref nBondLTPValue, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate, f_nCpnAmt1, f_nCpnAmt2, f_dtStepDate, f_nRatioStepRatetoCpnFreq);

                // A zero value at nHigh skips the widening and leaves nHigh at −1.
                if (nBondLTPValue != 0)
                {
                    while (nBondLTPValue < f_nLTP)
                    {
                        nHigh *= 2;
                        CalcStepRateYTMProductValue(nHigh, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn,
                      f_nRatioAccAmttoFCV, ref nBondLTPValue, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate, f_nCpnAmt1, f_nCpnAmt2, f_dtStepDate, f_nRatioStepRatetoCpnFreq);
                        if (Math.Abs(nHigh) > cMaxYTM)
                        {
                            break;
                        }
                    }
                }

                //second stage
                m_nYTM = (double)(nLow + nHigh) / 2;

                // The second test holds whenever |m_nYTM| is below cMaxYTM, so the loop normally
                // ends through the break checks at its end.
                while (Math.Abs(nBondLTPValue - f_nLTP) > cAccuracy1 || Math.Abs(m_nYTM) < cMaxYTM)
                {
                    nBondLTPValue = 0;
                    CalcStepRateYTMProductValue(m_nYTM, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn,
                 f_nRatioAccAmttoFCV, ref nBondLTPValue, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate, f_nCpnAmt1, f_nCpnAmt2,f_dtStepDate, f_nRatioStepRatetoCpnFreq);

                    // A value above the target moves nHigh to the midpoint; otherwise nLow moves.
                    // The next midpoint halves the bracket.
                    if (nBondLTPValue > f_nLTP)
                    {
                        nHigh = m_nYTM;
                    }
                    else
                    {
                        nLow = m_nYTM;
                    }
                    m_nYTM = (nLow + nHigh) / 2;

                    // The search stops when the value is within cAccuracy1 of the target, or
                    // barely changed from the previous round. It also stops when the bracket or
                    // midpoint can no longer be split in double precision, which the "<= 0" tests
                    // detect as equality.
                    if (Math.Abs(nBondLTPValue - f_nLTP) < cAccuracy1 || Math.Abs(nHigh - nLow) <= 0 || Math.Abs(nBondLTPValue - nPrevValue) < cAccuracy1 || Math.Abs(m_nYTM - nLow) <= 0 || Math.Abs(m_nYTM - nHigh) <= 0)
                    {
                        break;
                    }
                    else
                    {
                        // The value is kept so the next round can detect a search that has stopped
                        // moving.
                        nPrevValue = nBondLTPValue;
                    }


                }
            }
            catch (Exception clsGenException)
            {
                // On failure, m_nYTM keeps whatever value it last held, and the caller still reads
                // it.
                CErrorLog.WriteLog(m_strFormName, "CalcStepRateBondYield()", clsGenException.Message, (short)3);
            }
        }
    }
}
