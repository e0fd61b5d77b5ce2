using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    // CFrmBondCalcView's CalculationForStepRateBond ("STEP CPN BULLET" / "STEP CPN PERP"), which the three
    // dispatchers of the window queue. It reads the window's own key (AddInputParameters:
    // 2 day convention, 3 price or yield, 4 redemption %, 5 coupons a year, 6 coupon rate, 7 face value,
    // 8 issue, 9 settlement, 11 last and 12 next coupon, 15 first coupon, 16 maturity, 18 P/Y, 19 TPNT code,
    // 20 step date, 21 step rate) and prices through the window's CalcStepRateYTMProductValue and
    // CalcStepRateDuration, as CFrmBondCalculator's CalculationForStepRateBond does on its own table.
    public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Values one step-rate bond row: the coupon is the rate in field 6 until the date in field 20 and
        /// the rate in field 21 from then on. f_objValue carries row index, main key, index key and the
        /// fromSym flag; the results go to the m_n fields that ProcessCompleted shows.
        /// </summary>
        private void CalculationForStepRateBond(Form f_objForm, object[] f_objValue)
        {
            int nIndex = 0;
            string strMainKey = "", strKeyForIndex = "";
            bool fromSym = false;
            try
            {
                nIndex = Convert.ToInt32(f_objValue[0]);
                strMainKey = Convert.ToString(f_objValue[1]);
                strKeyForIndex = Convert.ToString(f_objValue[2]);
                fromSym = Convert.ToBoolean(f_objValue[3]);

                if (nIndex + 1 > m_objDataTable.Rows.Count)
                    return;
                string strKey = Convert.ToString(m_objDataTable.Rows[nIndex]["Key"]);
                if (strKey != strMainKey || Convert.ToString(m_objDataTable.Rows[nIndex]["KeyForIndex"]) != strKeyForIndex)
                    return;
                string[] arrKey = strKeyForIndex.Split('|');
                if (arrKey.Length <= 21)
                    return;

                // Price or yield: "SB" rows from the live tables, typed rows from fields 18 and 3.
                string strLTPorLTY = arrKey[18];
                double nLTP = 0, nLTY = 0;
                if (arrKey[0] == "SB")
                {
                    strLTPorLTY = Convert.ToString(m_objLTPorLTYStringHashTable[strKey]);
                    if (strLTPorLTY == "P" && m_objLTPHashTable.ContainsKey(strKey)) nLTP = Convert.ToDouble(m_objLTPHashTable[strKey]);
                    if (strLTPorLTY == "Y" && m_objLTYHashTable.ContainsKey(strKey)) nLTY = Convert.ToDouble(m_objLTYHashTable[strKey]);
                }
                else if (strLTPorLTY == "P") nLTP = Convert.ToDouble(arrKey[3]);
                else if (strLTPorLTY == "Y") nLTY = Convert.ToDouble(arrKey[3]);
                if (!fromSym && (strLTPorLTY == "P" || strLTPorLTY == "Y"))
                    m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_CUSTOM] = (arrKey[0] == "SB" ? "UM" : "UC") + strLTPorLTY;

                int nDayConv = Convert.ToInt32(arrKey[2]);
                double nRatioRedemAt = Convert.ToDouble(arrKey[4]);
                int nCouponFreq = Convert.ToInt32(arrKey[5]);
                double nCouponRate = Convert.ToDouble(arrKey[6]) / 100;
                double nFaceValue = Convert.ToDouble(arrKey[7]);
                DateTime dtIssueDate = ConvertToDateTime(arrKey[8]);
                DateTime dtSettDate = ConvertToDateTime(arrKey[9]);
                DateTime dtLIPDate = ConvertToDateTime(arrKey[11]);
                DateTime dtNIPDate = ConvertToDateTime(arrKey[12]);
                if (arrKey[15] != "")
                    m_dtFirstCouponDateOnCalc = ConvertToDateTime(arrKey[15]);
                DateTime dtRedemDate = ConvertToDateTime(arrKey[16]);
                DateTime dtStepDate = ConvertToDateTime(arrKey[20]);
                double nStepRate = Convert.ToDouble(arrKey[21]) / 100;

                ClearOutputParameters();
                ArrayList arrCpnDates = new ArrayList();
                int nNIPIndex = GetNIPIndex(Convert.ToInt32(arrKey[19]), dtNIPDate, ref arrCpnDates);
                if (arrCpnDates.Count == 0)
                    return;
                m_dtIssueDateOnCalc = dtIssueDate;

                double nYearDays = 0, nCpnDays = 0;
                GetBondDaysDifference(nDayConv, nCouponFreq, ref nYearDays, ref nCpnDays, dtLIPDate, dtNIPDate);
                double nIssueFirstCpnDays = GetDaysDifference(dtIssueDate, m_dtFirstCouponDateOnCalc, nDayConv, "D", nCouponFreq);
                double nRatioIssueFirstCpntoCpnDays = Math.Min(1, nIssueFirstCpnDays / nCpnDays);
                m_nAccrueddays = GetDaysDifference(dtLIPDate, dtSettDate, nDayConv, "D", nCouponFreq);
                double nRatioSettNIPtoCpnDays = GetDaysDifference(dtSettDate, dtNIPDate, nDayConv, "D", nCouponFreq) / nCpnDays;
                // Redemption before the next coupon: the fraction runs to redemption instead.
                if (dtSettDate.Date < m_dtFirstCouponDateOnCalc.Date && dtRedemDate.Date < m_dtFirstCouponDateOnCalc.Date)
                    nRatioSettNIPtoCpnDays = GetDaysDifference(dtSettDate, dtRedemDate, nDayConv, "D", nCouponFreq) / nIssueFirstCpnDays;
                else if (dtLIPDate.Date <= dtSettDate.Date && dtSettDate.Date < dtNIPDate.Date && dtRedemDate.Date < dtNIPDate.Date)
                    nRatioSettNIPtoCpnDays = GetDaysDifference(dtSettDate, dtRedemDate, nDayConv, "D", nCouponFreq) / nCpnDays;

                m_nRedemAmt = nRatioRedemAt * nFaceValue / 100;
                double nRatioCpnRatetoCpnFreq = 100.0 * nCouponRate / nCouponFreq;
                double nRatioStepRatetoCpnFreq = 100.0 * nStepRate / nCouponFreq;
                double nCpnAmt = nFaceValue * nCouponRate / nCouponFreq;
                double nStepCpnAmt = nFaceValue * nStepRate / nCouponFreq;

                // The current period's coupon and the accrued part of it, split at the step date when it
                // falls inside the period (e.g. a step a third into the period: 1/3 old + 2/3 new coupon).
                double nDaysToStep = Math.Max(0, GetDaysDifference(dtLIPDate, dtStepDate, nDayConv, "D", nCouponFreq));
                m_nNextCouponAmt = (nCpnAmt * Math.Min(nDaysToStep, nCpnDays) + nStepCpnAmt * Math.Max(0, nCpnDays - nDaysToStep)) / nCpnDays;
                if (dtSettDate.Date < m_dtFirstCouponDateOnCalc.Date && dtRedemDate.Date < m_dtFirstCouponDateOnCalc.Date)
                    m_nAccruedAmt = nCpnAmt * nRatioIssueFirstCpntoCpnDays * m_nAccrueddays / nIssueFirstCpnDays;
                else
                    m_nAccruedAmt = (nCpnAmt * Math.Min(nDaysToStep, m_nAccrueddays) + nStepCpnAmt * Math.Max(0, m_nAccrueddays - nDaysToStep)) / nCpnDays;
                double nRatioAccAmttoFCV = 100 * m_nAccruedAmt / nFaceValue;
                double nRatioLastCpnMattolastCpnNxtCpn = 0;

                // Clean price (a fraction of face) at a yield, and the yield (a fraction) of a price by
                // bisection: the price falls as the yield rises.
                Func<double, double> PriceAt = delegate (double f_nYTM)
                {
                    double nProduct = 0;
                    CalcStepRateYTMProductValue(f_nYTM, nCouponFreq, nDayConv, dtLIPDate, dtNIPDate, nNIPIndex, arrCpnDates, strKey, nRatioCpnRatetoCpnFreq,
                        nRatioSettNIPtoCpnDays, nRatioRedemAt, ref nRatioLastCpnMattolastCpnNxtCpn, nRatioAccAmttoFCV, ref nProduct, nRatioIssueFirstCpntoCpnDays,
                        dtSettDate, dtRedemDate, nCpnAmt, nStepCpnAmt, dtStepDate, nRatioStepRatetoCpnFreq);
                    return nProduct;
                };
                Func<double, double> YieldOf = delegate (double f_nPrice)
                {
                    double nLow = -0.5, nHigh = cMaxYTM;
                    for (int i = 0; i < 200 && nHigh - nLow > cAccuracy1; i++)
                    {
                        double nMid = (nLow + nHigh) / 2;
                        if (PriceAt(nMid) > f_nPrice) nLow = nMid; else nHigh = nMid;
                    }
                    return (nLow + nHigh) / 2;
                };

                if (strLTPorLTY == "Y")
                {
                    m_nYTM = nLTY / 100;
                    nLTP = PriceAt(m_nYTM) * 100;
                    m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NPRICE] = nLTP.ToString(m_strRoundOffConstant);
                    if (!fromSym) m_TPTextBoxLTP.Text = Math.Round(nLTP, m_nRoundOffConstant).ToString();
                }
                else
                {
                    m_nYTM = YieldOf(nLTP / 100);
                    m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NYTM] = (m_nYTM * 100).ToString(m_strRoundOffConstant);
                    if (!fromSym) m_TPtextBoxYTMValue.Text = Math.Round(m_nYTM * 100, m_nRoundOffConstant).ToString();
                }
                nLTP /= 100;
                m_nLTPAmt = nLTP * nFaceValue;
                m_nCurrentYield = nCouponFreq * m_nNextCouponAmt / m_nLTPAmt;

                // Price value of a basis point from the prices bumped up and down, as the siblings do.
                double nLTPUp = nLTP * cPVPBu, nLTPDown = nLTP * cPVPBl;
                m_nPVPBup = cPVPBf * (nLTPUp - nLTP) / (m_nYTM - YieldOf(nLTPUp));
                m_nPVPBdn = cPVPBf * (nLTP - nLTPDown) / (YieldOf(nLTPDown) - m_nYTM);
                m_nPVPB = (m_nPVPBup + m_nPVPBdn) / 2;
                m_nRisk = m_nPVPB / cPVPBf;

                // CalcStepRateDuration sizes its array from the coupon count the pricing above left (dates only).
                m_nDuration = CalcStepRateDuration(m_nYTM, nCouponFreq, dtLIPDate, dtNIPDate, nNIPIndex, arrCpnDates, strKey, m_nRedemAmt, nFaceValue,
                    nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays, nRatioLastCpnMattolastCpnNxtCpn, nRatioIssueFirstCpntoCpnDays, 0,
                    dtSettDate, dtRedemDate, nCpnAmt, nStepCpnAmt, nDayConv, dtStepDate);
                m_nMDuration = m_nDuration / (1 + m_nYTM / nCouponFreq);
                double nMDurationUp = CalcStepRateDuration(m_nYTM + cAccuracy2, nCouponFreq, dtLIPDate, dtNIPDate, nNIPIndex, arrCpnDates, strKey, m_nRedemAmt, nFaceValue,
                    nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays, nRatioLastCpnMattolastCpnNxtCpn, nRatioIssueFirstCpntoCpnDays, 0,
                    dtSettDate, dtRedemDate, nCpnAmt, nStepCpnAmt, nDayConv, dtStepDate) / (1 + (m_nYTM + cAccuracy2) / nCouponFreq);
                m_nConvexity = cPVPBf * (m_nMDuration * m_nMDuration - (nMDurationUp - m_nMDuration) / cAccuracy2);

                m_nAnnualEqYTM = 100 * (Math.Pow(1 + m_nYTM / nCouponFreq, nCouponFreq) - 1);
                m_nCurrentYield = 100 * m_nCurrentYield;
                m_nYTM = 100 * m_nYTM;
                m_nPrincipal = m_nLTPAmt;
                m_nTotalPrincipal = m_nLTPAmt + m_nAccruedAmt;
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "CalculationForStepRateBond()", exc.Message, 3);
            }
            finally { f_objForm.Invoke(m_objDelProcessStatus, new object[] { nIndex, strMainKey, strKeyForIndex, fromSym }); }
        }
    }
}
