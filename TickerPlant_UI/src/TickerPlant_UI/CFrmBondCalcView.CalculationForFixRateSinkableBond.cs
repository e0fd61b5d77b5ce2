/*
 * Computes the analytics for one fixed-rate sinkable bond row of the calculator grid. It reads the
 * bond's terms from a '|' delimited key, takes a known price or yield, and pulls the sinking
 * schedule through events. From these it derives the redemption amount, next and total coupons,
 * accrued interest, price, yield, PV-PB, risk, duration, convexity, compounded coupon interest and
 * profit, all stored in shared m_n fields. Yields come from CalcFixRateSinkableBondYield, which
 * bisects over CalcFixRateSinkableYTMProductValue and leaves its answer in m_nYTM. Every run ends
 * by reporting status to the form through m_objDelProcessStatus.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TorveZo;
using FennoRel;
using TickerPlant_BSE;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Calculation For Fix Rate Sinkable Bond

        /// <summary>
        /// f_objValue holds, in order, the row index, scrip name, full key string and a
        /// duration-call flag. The flag suppresses writes to the custom column and the text boxes,
        /// but price and yield grid cells are still written. Results go to member fields, not a
        /// return value.
        /// </summary>
        private void CalculationForFixRateSinkableBond(Form f_objForm, object[] f_objValue)
        {
            // These are declared outside the try so the finally block can pass them back even when
            // a conversion fails part way; they then keep these defaults.
            int nIndex = 0;
            string strScripName = "";
            string strExchangeCode = "";
            bool blnIsDurationCall = false;

            try
            {
                nIndex = Convert.ToInt32(f_objValue[0]);
                strScripName = Convert.ToString(f_objValue[1]);
                strExchangeCode = Convert.ToString(f_objValue[2]);
                blnIsDurationCall = Convert.ToBoolean(f_objValue[3]);

                string strMappingKey = "";
                double nLTP = 0;
                double nYield = 0;
                int nDayConvention = 0;
                int nCouponFrequency = 0;
                double nInterestRate = 0;
                double nFaceCapVal = 0;
                double nRatioRedemAt = 0;
                DateTime dtIssueDate = new DateTime();
                DateTime dtSettDate = new DateTime();
                DateTime dtRedemDate = new DateTime();
                DateTime nLIPDate = new DateTime();
                DateTime nNIPDate = new DateTime();
                double nRatioCpnRatetoCpnFreq = 0;
                double nRatioSettNIPtoCpnDays = 0;
                double nRatioSettNIPtoIssueFirstCpn = 0;
                double nRatioAccAmttoFCV = 0;
                string nDiscountRateOnAccBond = "";
                double nAreaOngBearingAmount = 0;
                string strYieldOrPriceKnown = "";
                int nIPFrequency = 0;

                #region Checks

                // The table may have shrunk since this work was queued. A stale index just
                // returns, and the finally block still reports status.
                if (nIndex + 1 > m_objDataTable.Rows.Count) //So No need to update 
                {
                    return;
                }

                string strScripNameInDataTable = Convert.ToString(m_objDataTable.Rows[nIndex]["Key"]);
                string strExchangeCodeInDataTable = Convert.ToString(m_objDataTable.Rows[nIndex]["KeyForIndex"]);
                // The row at this index must still hold the same scrip and key. If the grid now
                // holds another bond there, nothing is written.
                if ((strScripNameInDataTable != strScripName) || (strExchangeCodeInDataTable != strExchangeCode)) //So No need to update 
                {
                    return;
                }

                string[] strArrKeyParts = strExchangeCodeInDataTable.Split('|');
                // Keys with fewer than 20 fields are ignored, because field 19 is read below; this
                // also makes the later length checks on fields up to 19 always pass.
                if (strArrKeyParts.Length <= 19)
                {
                    return;
                }

                #endregion

                if (strArrKeyParts.Length > 0) strMappingKey = strArrKeyParts[0];
                // With mapping key "SB", the price-or-yield flag and its value come from hash
                // tables keyed by scrip name. Otherwise the flag is field 18 and the value is
                // field 3. "P" means the price is given and the yield is solved, and "Y" the
                // reverse. Any other flag leaves the input price at 0.
                if (strMappingKey == "SB")
                {
                    if (m_objLTPorLTYStringHashTable.ContainsKey(strScripName))
                    {
                        strYieldOrPriceKnown = Convert.ToString(m_objLTPorLTYStringHashTable[strScripName]);

                        if (strYieldOrPriceKnown == "P")
                        {
                            // The custom column gets a marker recording which source and which
                            // known quantity drove this row.
                            if (!blnIsDurationCall) m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_CUSTOM] = "UMP";

                            if (m_objLTPHashTable.ContainsKey(strScripName))
                            {
                                nLTP = Convert.ToDouble(m_objLTPHashTable[strScripName]);
                                // The grid gets the price formatted with m_strRoundOffConstant,
                                // and the text box gets it rounded to m_nRoundOffConstant digits.
                                m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NPRICE] = nLTP.ToString(m_strRoundOffConstant);
                                if (!blnIsDurationCall)
                                {
                                    m_TPTextBoxLTP.Text = Math.Round(nLTP, m_nRoundOffConstant).ToString();
                                }
                            }
                        }
                        else if (strYieldOrPriceKnown == "Y")
                        {
                            if (!blnIsDurationCall) m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_CUSTOM] = "UMY";
                            
                            if (m_objLTYHashTable.ContainsKey(strScripName))
                            {
                                nYield = Convert.ToDouble(m_objLTYHashTable[strScripName]);
                                m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NYTM] = nYield.ToString(m_strRoundOffConstant);
                                if (!blnIsDurationCall)
                                {
                                    m_TPtextBoxYTMValue.Text = Math.Round(nYield, m_nRoundOffConstant).ToString();
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (strArrKeyParts.Length > 18)
                        strYieldOrPriceKnown = Convert.ToString(strArrKeyParts[18]);

                    if (strYieldOrPriceKnown == "P")
                    {
                        if (!blnIsDurationCall) m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_CUSTOM] = "UCP";

                        if (strArrKeyParts.Length > 3)
                        {
                            // Field 3 is read as the price here and as the yield in the "Y"
                            // branch; the flag decides which.
                            nLTP = Convert.ToDouble(strArrKeyParts[3]);  //NLTP
                            m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NPRICE] = nLTP.ToString(m_strRoundOffConstant);
                            if (!blnIsDurationCall)
                            {
                                m_TPTextBoxLTP.Text = Math.Round(nLTP, m_nRoundOffConstant).ToString().ToString();
                            }
                        }
                    }
                    else if (strYieldOrPriceKnown == "Y")
                    {
                        if (!blnIsDurationCall) m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_CUSTOM] = "UCY";
                       
                        if (strArrKeyParts.Length > 3)
                        {
                            nYield = Convert.ToDouble(strArrKeyParts[3]);  //NYTM
                            m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NYTM] = nYield.ToString(m_strRoundOffConstant);
                            if (!blnIsDurationCall)
                            {
                                m_TPtextBoxYTMValue.Text = Math.Round(nYield, m_nRoundOffConstant).ToString();
                            }
                        }
                    }
                }

                // Terms are read by fixed position: 2 day convention, 4 redemption ratio, 5 coupon
                // frequency, 6 coupon rate in percent, 7 face value, 8 issue, 9 settlement, 10
                // redemption, 11 LIP and 12 NIP dates. A field that does not parse throws and is
                // logged by the catch.
                if (strArrKeyParts.Length > 2)
                    nDayConvention = Convert.ToInt32(strArrKeyParts[2]);

                if (strArrKeyParts.Length > 4)
                {
                    nRatioRedemAt = Convert.ToDouble(strArrKeyParts[4]);
                }
                if (strArrKeyParts.Length > 5)
                    nCouponFrequency = Convert.ToInt32(strArrKeyParts[5]);

                if (strArrKeyParts.Length > 6)
                    nInterestRate = Convert.ToDouble(strArrKeyParts[6]);
                
                if (strArrKeyParts.Length > 7)
                    nFaceCapVal = Convert.ToDouble(strArrKeyParts[7]);
                
                if (strArrKeyParts.Length > 8)
                    dtIssueDate = Convert.ToDateTime(strArrKeyParts[8]);
                
                if (strArrKeyParts.Length > 9)
                    dtSettDate = Convert.ToDateTime(strArrKeyParts[9]);
                
                if (strArrKeyParts.Length > 10)
                    dtRedemDate = Convert.ToDateTime(strArrKeyParts[10]);
                
                if (strArrKeyParts.Length > 11)
                    nLIPDate = Convert.ToDateTime(strArrKeyParts[11]);
                
                if (strArrKeyParts.Length > 12)
                    nNIPDate = Convert.ToDateTime(strArrKeyParts[12]);

                // Field 14 stays text because "~" means no separate rate is given. It is parsed
                // only where coupons are compounded to redemption.
                if (strArrKeyParts.Length > 14)
                    nDiscountRateOnAccBond = strArrKeyParts[14];
                
                // An empty field 15 leaves m_dtFirstCouponDateOnCalc holding the value from an
                // earlier call.
                if (strArrKeyParts.Length > 15 && strArrKeyParts[15] != "")
                    m_dtFirstCouponDateOnCalc = Convert.ToDateTime(strArrKeyParts[15]);

                if (strArrKeyParts.Length > 19)
                   nIPFrequency = Convert.ToInt32(strArrKeyParts[19]);
                
                // Field 16 is compared below against the next coupon date derived from the LIP
                // date.
                DateTime nKnownNextCouponDateOnline = new DateTime();
                if (strArrKeyParts.Length > 16)
                    nKnownNextCouponDateOnline = Convert.ToDateTime(strArrKeyParts[16]);

                #region Calculations

                ClearOutputParameters();
                SinkCurrent objSinkCurrent = new SinkCurrent();
                ArrayList objCpnDates = new ArrayList();
                // GetNIPIndex fills objCpnDates with coupon dates and returns the NIP position in
                // that list; the coupon walk below steps forward from there. An empty list ends
                // the calculation.
                int nNIPIndexOfArray = GetNIPIndex(nIPFrequency, nNIPDate, ref objCpnDates);
                if (objCpnDates.Count == 0) return;

                #region Get Schedule values

                int nSinkScheduleCountInTable = 0;
                DataSet objWSinkData = new DataSet();
                // Schedule rows are requested only when EventScheduleDateInfoformShowEvnt has a
                // handler. With none, objWSinkData stays empty and the sink count stays 0.
                if (EventScheduleDateInfoformShowEvnt != null)
                {
                    if (GetEventBondScheduleInfoEvnt != null) GetEventBondScheduleInfoEvnt(nIPFrequency, ref objWSinkData);
                    if (objWSinkData.Tables.Count > 0) //Schedule info
                    {
                        System.Data.DataView objDV = objWSinkData.Tables[0].DefaultView;
                        // Only 'SNK' rows are kept, copied into a fresh one-table DataSet, so
                        // later code can index Tables[0].Rows by schedule position.
                        objDV.RowFilter = "[sScheduleType] = 'SNK'";
                        objWSinkData = new DataSet();
                        objWSinkData.Tables.Add(objDV.ToTable());
                    }
                }
                if (objWSinkData.Tables.Count > 0)
                    nSinkScheduleCountInTable = objWSinkData.Tables[0].Rows.Count;

                #endregion

                m_dtIssueDateOnCalc = dtIssueDate;
                double nBD1 = 0;
                double nBCD = 0;
                // 12 / nCouponFrequency is integer division: frequency 2 gives 6 months and 4
                // gives 3, while 0 throws and is logged. If LIP plus one period is later than the
                // online next coupon date, that computed date replaces NIP.
                DateTime dtNextCouponFromLIP = nLIPDate.AddMonths(12 / nCouponFrequency);
                if (DateTime.Compare(dtNextCouponFromLIP.Date, nKnownNextCouponDateOnline.Date) > 0)
                    nNIPDate = dtNextCouponFromLIP;
                // nBCD, the LIP-to-NIP period length under the day convention, is the divisor for
                // the period ratios below.
                GetBondDaysDifference(nDayConvention, nCouponFrequency, ref nBD1, ref nBCD, nLIPDate, nNIPDate);

                int nSinkDateCurrentIndex = 0;
                double nPeriodDays = 0;
                double nRatioBeforeSink = 0;
                double nRatioAfterSink = 0;
                object objSinkStrc = new object();
                // LoadSinkStrc fills objSinkStrc, read below as a SinkCurrent, and returns the
                // schedule row index where the coupon walk starts. A return of -1 stops the
                // calculation.
                nSinkDateCurrentIndex = LoadSinkStrc(ref objSinkStrc, nRatioRedemAt, objWSinkData, nNIPDate, dtSettDate);
                if (nSinkDateCurrentIndex == -1) return;

                objSinkCurrent = (SinkCurrent)objSinkStrc;
                // The face value is cut by the percentage already sunk by settlement. For example,
                // 1000 with SinkTillSett 20 becomes 800, and every amount below uses this reduced
                // face.
                nFaceCapVal *= 1.0 - objSinkCurrent.SinkTillSett / 100.0;
                SinkCurrent objSinkCalc = objSinkCurrent;
                // The rate becomes a fraction here. nRatioCpnRatetoCpnFreq restores percent per
                // period, so 8% paid twice a year gives 4.
                nInterestRate /= 100.0;

                double nIssueToFirstCpnDays = GetDaysDifference(dtIssueDate, m_dtFirstCouponDateOnCalc, nDayConvention, "D", nCouponFrequency);
                // This compares the first, possibly irregular, period with a regular one. For
                // example, 91 issue-to-first-coupon days over a 182-day period gives 0.5.
                double nRatioIssueFirstCpntoCpnDays = nIssueToFirstCpnDays / nBCD;
                nRatioCpnRatetoCpnFreq = 100.0 * (nInterestRate / nCouponFrequency);
                double nSettToNIPDays = GetDaysDifference(dtSettDate, nNIPDate, nDayConvention, "D", nCouponFrequency);
                nRatioSettNIPtoCpnDays = nSettToNIPDays / nBCD;
                nRatioSettNIPtoIssueFirstCpn = nSettToNIPDays / nIssueToFirstCpnDays;
                // Coupon per regular period on the reduced face: 800 × 0.08 / 2 = 32.
                double nCouponPerPeriod = nFaceCapVal * (nInterestRate / nCouponFrequency);
                double nNextCoupon = 0;

                // The unsunk share is repaid at the redemption ratio and the share sinking after
                // settlement at face. With ratio 100, TotalSink 60 and SinkTillSett 20 this gives
                // 0.4 + 0.4, so 0.8 × face × Multiplier.
                m_nRedemAmt = objSinkCalc.Multiplier * nFaceCapVal * (nRatioRedemAt * (100.0 - objSinkCalc.TotalSink) / 10000.0 + (objSinkCalc.TotalSink - objSinkCalc.SinkTillSett) / 100.0);

                // When a sink date falls after LIP and on or before NIP, the coupon is split by
                // days. The part before the sink earns on Balance + SinkVal, and the rest on
                // Balance. With half the period each side, Balance 0.6 and SinkVal 0.2 give
                // 0.8×0.5 + 0.6×0.5 = 0.7 of the period coupon.
                if (DateTime.Compare(nLIPDate.Date, objSinkCalc.SinkDate.Date) < 0 &&
                        DateTime.Compare(nNIPDate.Date, objSinkCalc.SinkDate.Date) >= 0)
                {
                    nPeriodDays = GetDaysDifference(nLIPDate, nNIPDate, nDayConvention, "Y", nCouponFrequency);
                    nRatioBeforeSink = GetDaysDifference(nLIPDate, objSinkCalc.SinkDate, nDayConvention, "D", nCouponFrequency) / nPeriodDays;
                    nRatioAfterSink = GetDaysDifference(objSinkCalc.SinkDate, nNIPDate, nDayConvention, "D", nCouponFrequency) / nPeriodDays;
                    nNextCoupon = objSinkCalc.Multiplier * nCouponPerPeriod * ((objSinkCalc.Balance + objSinkCalc.SinkVal) * nRatioBeforeSink + objSinkCalc.Balance * nRatioAfterSink);
                }
                else
                {
                    nNextCoupon = objSinkCalc.Multiplier * nCouponPerPeriod * objSinkCalc.Balance;
                }

                // Accrued days normally run from LIP to settlement. When settlement precedes the
                // first coupon and LIP precedes issue, they run from the issue date instead.
                double nAccruedDays = GetDaysDifference(nLIPDate, dtSettDate, nDayConvention, "D", nCouponFrequency);
                if (DateTime.Compare(m_dtFirstCouponDateOnCalc.Date, dtSettDate.Date) > 0 && DateTime.Compare(nLIPDate.Date, m_dtIssueDateOnCalc.Date) < 0)
                {
                    nAccruedDays = GetDaysDifference(dtIssueDate, dtSettDate, nDayConvention, "D", nCouponFrequency);
                }
                m_nAccrueddays = nAccruedDays;

                // If the bond is redeemed before its first coupon, or inside the current period,
                // the final fraction runs from settlement to redemption rather than to NIP. It is
                // measured against the first-period length or nBCD respectively.
                if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    nRatioSettNIPtoCpnDays = GetDaysDifference(dtSettDate, dtRedemDate, nDayConvention, "D", nCouponFrequency) / nIssueToFirstCpnDays;
                }
                else if (DateTime.Compare(nLIPDate.Date, dtSettDate.Date) <= 0 && DateTime.Compare(dtSettDate.Date, nNIPDate.Date) < 0
                    && DateTime.Compare(dtRedemDate.Date, nNIPDate.Date) < 0)
                {
                    nRatioSettNIPtoCpnDays = GetDaysDifference(dtSettDate, dtRedemDate, nDayConvention, "D", nCouponFrequency) / nBCD;
                }

                // Three cases for accrued interest. Before the first coupon it is scaled by the
                // first-period ratio over the first-period days. If a sink falls between
                // settlement and NIP, it uses the pre-sink balance. Otherwise it uses the current
                // balance.
                if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    m_nAccruedAmt = objSinkCalc.Multiplier * objSinkCalc.Balance * nCouponPerPeriod * nRatioIssueFirstCpntoCpnDays * nAccruedDays / (nIssueToFirstCpnDays * 1.0);
                }
                else if (DateTime.Compare(dtSettDate.Date, objSinkCalc.SinkDate.Date) < 0 && DateTime.Compare(objSinkCalc.SinkDate.Date, nNIPDate.Date) <= 0)
                {
                    m_nAccruedAmt = objSinkCalc.Multiplier * (objSinkCalc.Balance + objSinkCalc.SinkVal) * nNextCoupon * (nAccruedDays / nBCD);
                }
                else
                {
                    m_nAccruedAmt = objSinkCalc.Multiplier * objSinkCalc.Balance * nNextCoupon * (nAccruedDays / nBCD);
                }

                // Accrued amount as a percent of the face outstanding at settlement, which is the
                // form the price and yield routines take.
                nRatioAccAmttoFCV = 100.0 * (m_nAccruedAmt / (nFaceCapVal * objSinkCalc.BalanceTillSett * objSinkCalc.Multiplier));
                double nRatioLastCpnMattolastCpnNxtCpn = 0;

                #region Calculate LTP and YTM

                // The known yield goes in as a fraction, and the result is a fraction of face, so
                // ×100 gives a percent price. A zero result leaves nLTP at its input value.
                if (strYieldOrPriceKnown == "Y")
                {
                    double lnLTPDummy = 0;
                    CalcFixRateSinkableYTMProductValue(nYield / 100.0, nCouponFrequency, nDayConvention, nLIPDate, nNIPDate, nNIPIndexOfArray, objCpnDates,
                        strScripNameInDataTable, nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays, nRatioRedemAt, ref nRatioLastCpnMattolastCpnNxtCpn,
                        nRatioAccAmttoFCV, ref lnLTPDummy, nRatioIssueFirstCpntoCpnDays, dtSettDate, dtRedemDate, objWSinkData, nSinkDateCurrentIndex,
                        objSinkCurrent);
                    if (lnLTPDummy != 0)
                    {
                        nLTP = lnLTPDummy * 100.0;
                        // An infinite or NaN price is not written to the grid.
                        if (nLTP != 0 && !double.IsInfinity(nLTP) && !double.IsNaN(nLTP))
                        {
                            m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NPRICE] = nLTP.ToString(m_strRoundOffConstant);
                            if (!blnIsDurationCall)
                            {
                                m_TPTextBoxLTP.Text = Math.Round(nLTP, m_nRoundOffConstant).ToString();
                            }
                        }
                    }
                }

                // From here nLTP is a fraction of face in every path, matching the prices the
                // yield solver compares against.
                nLTP = (nLTP / 100.0);
                // The two sink terms add to (100 − SinkTillSett)/100, for example 0.8 when 20% has
                // sunk by settlement.
                m_nLTPAmt = nLTP * nFaceCapVal * ((100.0 - objSinkCalc.TotalSink) / 100.0 + (objSinkCalc.TotalSink - objSinkCalc.SinkTillSett) / 100.0) * objSinkCalc.Multiplier;
                // The bumped prices are solved for yields below to measure how price moves with
                // yield.
                double nLTPPercentUp = nLTP * cPVPBu;
                double nLTPPercentdown = nLTP * cPVPBl;

                // Next coupon annualised over the price amount; it is turned into a percent near
                // the end.
                m_nCurrentYield = nCouponFrequency * (nNextCoupon / m_nLTPAmt);
                CalcFixRateSinkableBondYield(nLTPPercentUp, nCouponFrequency, nDayConvention, nLIPDate, nNIPDate, nNIPIndexOfArray,
                    objCpnDates, strScripNameInDataTable, nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays, nRatioRedemAt, ref nRatioLastCpnMattolastCpnNxtCpn,
                    nRatioAccAmttoFCV, nRatioIssueFirstCpntoCpnDays, dtSettDate, dtRedemDate, objWSinkData, nSinkDateCurrentIndex, objSinkCurrent);

                // Each CalcFixRateSinkableBondYield call overwrites m_nYTM, so each bumped yield
                // is saved right after its call, before the base yield is set.
                m_nPVPBup = m_nYTM;

                CalcFixRateSinkableBondYield(nLTPPercentdown, nCouponFrequency, nDayConvention, nLIPDate, nNIPDate, nNIPIndexOfArray,
                    objCpnDates, strScripNameInDataTable, nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays, nRatioRedemAt, ref nRatioLastCpnMattolastCpnNxtCpn,
                    nRatioAccAmttoFCV, nRatioIssueFirstCpntoCpnDays, dtSettDate, dtRedemDate, objWSinkData, nSinkDateCurrentIndex, objSinkCurrent);

                m_nPVPBdn = m_nYTM;
                // A known yield is used as given. Otherwise it is solved from the base price and,
                // when finite, written as a percent to the grid and, outside duration calls, to
                // the text box.
                if (strYieldOrPriceKnown == "Y") //Known yield
                {
                    m_nYTM = nYield / 100.0;
                }
                else
                {
                    CalcFixRateSinkableBondYield(nLTP, nCouponFrequency, nDayConvention, nLIPDate, nNIPDate, nNIPIndexOfArray,
                        objCpnDates, strScripNameInDataTable, nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays, nRatioRedemAt, ref nRatioLastCpnMattolastCpnNxtCpn,
                        nRatioAccAmttoFCV, nRatioIssueFirstCpntoCpnDays, dtSettDate, dtRedemDate, objWSinkData, nSinkDateCurrentIndex, objSinkCurrent);

                    double nYTMtobeSaved = m_nYTM * 100;
                    if (!double.IsInfinity(nYTMtobeSaved) && !double.IsNaN(nYTMtobeSaved))
                    {
                        m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NYTM] = nYTMtobeSaved.ToString(m_strRoundOffConstant);
                        if (!blnIsDurationCall)
                        {
                            m_TPtextBoxYTMValue.Text = Math.Round(nYTMtobeSaved, m_nRoundOffConstant).ToString();
                        }
                    }

                }

                //==== PV-PB FORMULA START ====
                if (m_nYTM == m_nPVPBup)
                    m_nPVPBup = 0;
                else
                    m_nPVPBup = (cPVPBf * (nLTPPercentUp - nLTP)) / (m_nYTM - m_nPVPBup);

                // PV-PB on each side is the price move per yield move, scaled by cPVPBf. Equal
                // yields give 0 instead of a division by zero.
                if (m_nYTM == m_nPVPBdn)
                    m_nPVPBdn = 0;
                else
                    m_nPVPBdn = (cPVPBf * (nLTP - nLTPPercentdown)) / (m_nPVPBdn - m_nYTM);

                // The two sides are averaged, and risk is that average divided back by cPVPBf.
                m_nPVPB = (m_nPVPBup + m_nPVPBdn) / 2;
                m_nRisk = m_nPVPB / cPVPBf;
                //==== PV-PB FORMULA END ====

                objSinkCalc.PrincipleSink = objSinkCalc.PrincipleSink * nFaceCapVal / 100.0;

                // PrincipleSink was just turned from a percent into an amount on the reduced face;
                // the walk below adds it to the first coupon it reaches.
                double nAnnualEquiYTM;

                // Field 14 is a percent rate unless it is "~" or negative, in which case the yield
                // to maturity is used.
                if (nDiscountRateOnAccBond != "~")
                {
                    nAreaOngBearingAmount = Convert.ToDouble(nDiscountRateOnAccBond) / 100;
                    if (nAreaOngBearingAmount < 0)
                        nAreaOngBearingAmount = m_nYTM;
                }
                else
                    nAreaOngBearingAmount = m_nYTM;

                // Yearly growth factor for compounding: 8% twice a year gives 1.04² = 1.0816.
                nAnnualEquiYTM = Math.Pow((1 + nAreaOngBearingAmount / nCouponFrequency), nCouponFrequency);

                //from settlement date to redemption date
                int nCCount = 0;
                // Walk state: the current period runs from dtPrevCPDate to dtNextCPDate,
                // nNCPDAIndex points at dtNextCPDate in objCpnDates, and nCCount counts coupons
                // taken.
                DateTime dtNextCPDate = nNIPDate;
                int nNCPDAIndex = nNIPIndexOfArray;
                DateTime dtPrevCPDate = nLIPDate;
                m_nInterest = 0;
                double nTotalCoupon = 0;
                int nTempscheduleindex = nSinkDateCurrentIndex;

                // Redemption before the first coupon, or within the current period, gives a single
                // coupon: accrued interest plus the fraction up to redemption, with a day split
                // when a sink falls inside.
                if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0
                    && DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    nCCount += 1;
                    nTotalCoupon = m_nAccruedAmt + objSinkCalc.Multiplier * (nNextCoupon * nRatioIssueFirstCpntoCpnDays * nRatioSettNIPtoCpnDays);
                }
                else if (DateTime.Compare(nLIPDate.Date, dtSettDate.Date) <= 0 && DateTime.Compare(dtSettDate.Date, nNIPDate.Date) < 0
                    && DateTime.Compare(dtRedemDate.Date, nNIPDate.Date) < 0)
                {
                    nCCount += 1;
                    if (DateTime.Compare(dtSettDate.Date, objSinkCalc.SinkDate.Date) < 0 && DateTime.Compare(objSinkCalc.SinkDate.Date, dtNextCPDate.Date) <= 0)
                    {
                        nPeriodDays = GetDaysDifference(nLIPDate, dtNextCPDate, nDayConvention, "Y", nCouponFrequency);
                        nRatioBeforeSink = GetDaysDifference(dtSettDate, objSinkCalc.SinkDate, nDayConvention, "D", nCouponFrequency) / nPeriodDays;
                        nRatioAfterSink = GetDaysDifference(objSinkCalc.SinkDate, dtNextCPDate, nDayConvention, "D", nCouponFrequency) / nPeriodDays;
                        nTotalCoupon = m_nAccruedAmt + objSinkCalc.Multiplier * (nNextCoupon * (objSinkCalc.Balance * nRatioAfterSink + (objSinkCalc.Balance + objSinkCalc.SinkVal) * nRatioBeforeSink));
                    }
                    else
                    {
                        nTotalCoupon = m_nAccruedAmt + objSinkCalc.Multiplier * objSinkCalc.Balance * (nNextCoupon * nRatioSettNIPtoCpnDays);
                    }
                }
                else
                {
                    // Settlement before the first coupon adds that irregular coupon first, scaled
                    // by the first-period ratio, then advances one period.
                    if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                    {
                        nCCount += 1;
                        nTotalCoupon = objSinkCalc.Multiplier * nNextCoupon * nRatioIssueFirstCpntoCpnDays;
                        // Each flow compounds for (m_nCouponNumber − nCCount +
                        // nRatioLastCpnMattolastCpnNxtCpn) periods, divided by frequency to get
                        // years; the −1 keeps only the growth. The ratio arrives by ref from the
                        // yield routines above, so this walk must run after them.
                        m_nInterest += nTotalCoupon * (Math.Pow(nAnnualEquiYTM, (m_nCouponNumber - nCCount + nRatioLastCpnMattolastCpnNxtCpn) * (1.0 / (nCouponFrequency * 1.0))) - 1.0);
                        dtPrevCPDate = dtNextCPDate;
                        // Stepping past the end of objCpnDates throws, and the catch logs it.
                        dtNextCPDate = Convert.ToDateTime(objCpnDates[nNCPDAIndex + 1]);
                        nNCPDAIndex += 1;
                    }

                    double nCouponAmt = 0;
                    // Adds each full coupon that falls before redemption; its interest compounds
                    // for one period less than the one before.
                    while (DateTime.Compare(dtNextCPDate.Date, dtRedemDate.Date) < 0)
                    {
                        nCCount += 1;
                        // The next schedule row applies when its date lies in (prev, next] and
                        // rows remain. It reduces Balance, raises SinkTill, sets the principal
                        // repaid and looks ahead to the following sink date.
                        if (DateTime.Compare(dtPrevCPDate.Date, objSinkCalc.NextSinkDate.Date) < 0 && DateTime.Compare(objSinkCalc.NextSinkDate.Date, dtNextCPDate.Date) <= 0
                            && nTempscheduleindex < nSinkScheduleCountInTable)
                        {
                            objSinkCalc.SinkVal = Convert.ToDouble(objWSinkData.Tables[0].Rows[nTempscheduleindex]["nScheduleRate"]) / 100.0;
                            objSinkCalc.Balance = objSinkCalc.Balance - objSinkCalc.SinkVal;
                            objSinkCalc.SinkTill = objSinkCalc.SinkTill + objSinkCalc.SinkVal;
                            objSinkCalc.SinkDate = Convert.ToDateTime(objWSinkData.Tables[0].Rows[nTempscheduleindex]["dtScheduleDate"]);
                            objSinkCalc.PrincipleSink = objSinkCalc.SinkVal * nFaceCapVal;
                            nTempscheduleindex += 1;
                            if (nTempscheduleindex < nSinkScheduleCountInTable)
                                objSinkCalc.NextSinkDate = Convert.ToDateTime(objWSinkData.Tables[0].Rows[nTempscheduleindex]["dtScheduleDate"]);
                        }

                        // If the current sink lies after settlement and within this period, the
                        // coupon is split by days before and after it, as for the next coupon
                        // above.
                        if (DateTime.Compare(dtSettDate.Date, objSinkCalc.SinkDate.Date) < 0 && DateTime.Compare(objSinkCalc.SinkDate.Date, dtNextCPDate.Date) <= 0)
                        {
                            nPeriodDays = GetDaysDifference(dtPrevCPDate, dtNextCPDate, nDayConvention, "Y", nCouponFrequency);
                            nRatioBeforeSink = GetDaysDifference(dtPrevCPDate, objSinkCalc.SinkDate, nDayConvention, "D", nCouponFrequency) / nPeriodDays;
                            nRatioAfterSink = GetDaysDifference(objSinkCalc.SinkDate, dtNextCPDate, nDayConvention, "D", nCouponFrequency) / nPeriodDays;
                            nCouponAmt = nNextCoupon * (objSinkCalc.Balance * nRatioAfterSink + (objSinkCalc.Balance + objSinkCalc.SinkVal) * nRatioBeforeSink);
                        }
                        else
                        {
                            nCouponAmt = objSinkCalc.Balance * nNextCoupon;
                        }

                        // Repaid principal compounds together with the coupon, then is zeroed so
                        // later periods do not count it again.
                        m_nInterest += objSinkCalc.Multiplier * (nCouponAmt + objSinkCalc.PrincipleSink) * (Math.Pow(nAnnualEquiYTM, (m_nCouponNumber - nCCount + nRatioLastCpnMattolastCpnNxtCpn) * (1.0 / (nCouponFrequency * 1.0))) - 1.0);
                        objSinkCalc.PrincipleSink = 0;
                        nTotalCoupon += objSinkCalc.Multiplier * nCouponAmt;
                        dtPrevCPDate = dtNextCPDate;
                        dtNextCPDate = Convert.ToDateTime(objCpnDates[nNCPDAIndex + 1]);
                        nNCPDAIndex += 1;
                    }

                    // A sink falling between the last full coupon and redemption is applied here,
                    // so the broken final period uses the reduced balance.
                    if (DateTime.Compare(dtPrevCPDate.Date, objSinkCalc.NextSinkDate.Date) < 0 && DateTime.Compare(objSinkCalc.NextSinkDate.Date, dtRedemDate.Date) <= 0
                        && nTempscheduleindex < nSinkScheduleCountInTable)
                    {
                        objSinkCalc.SinkVal = Convert.ToDouble(objWSinkData.Tables[0].Rows[nTempscheduleindex]["nScheduleRate"]) / 100.0;
                        objSinkCalc.Balance = objSinkCalc.Balance - objSinkCalc.SinkVal;
                        objSinkCalc.SinkTill = objSinkCalc.SinkTill + objSinkCalc.SinkVal;
                        objSinkCalc.SinkDate = Convert.ToDateTime(objWSinkData.Tables[0].Rows[nTempscheduleindex]["dtScheduleDate"]);
                        objSinkCalc.PrincipleSink = objSinkCalc.SinkVal * nFaceCapVal;
                        nTempscheduleindex += 1;
                        if (nTempscheduleindex < nSinkScheduleCountInTable)
                            objSinkCalc.NextSinkDate = Convert.ToDateTime(objWSinkData.Tables[0].Rows[nTempscheduleindex]["dtScheduleDate"]);
                    }

                    // A positive ratio means redemption falls partway through a period. That
                    // partial coupon is added to the total but gets no compounded interest.
                    if (nRatioLastCpnMattolastCpnNxtCpn > 0)
                    {
                        if (DateTime.Compare(dtSettDate.Date, objSinkCalc.SinkDate.Date) < 0 && DateTime.Compare(objSinkCalc.SinkDate.Date, dtRedemDate.Date) <= 0)
                        {
                            nPeriodDays = GetDaysDifference(dtPrevCPDate, dtNextCPDate, nDayConvention, "Y", nCouponFrequency);
                            nRatioBeforeSink = GetDaysDifference(dtPrevCPDate, objSinkCalc.SinkDate, nDayConvention, "D", nCouponFrequency) / nPeriodDays;
                            nRatioAfterSink = GetDaysDifference(objSinkCalc.SinkDate, dtRedemDate, nDayConvention, "D", nCouponFrequency) / nPeriodDays;
                            nCouponAmt = nNextCoupon * (objSinkCalc.Balance * nRatioAfterSink + (objSinkCalc.Balance + objSinkCalc.SinkVal) * nRatioBeforeSink);
                        }
                        else
                        {
                            nCouponAmt = objSinkCalc.Balance * nRatioLastCpnMattolastCpnNxtCpn * nNextCoupon;
                        }

                        nTotalCoupon += objSinkCalc.Multiplier * nCouponAmt;
                    }
                }

                #endregion
                #region Assignments
                m_nNextCouponAmt = nNextCoupon;
                m_nTotalCouponAmt = nTotalCoupon;

                // Duration is evaluated at the final yield, still a fraction here; the percent
                // scaling comes later.
                m_nDuration = CalcFixRateSinkableDuration(m_nYTM, nCouponFrequency, nLIPDate, nNIPDate, nNIPIndexOfArray, objCpnDates, strScripNameInDataTable,
                    m_nRedemAmt, nFaceCapVal, nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays, nRatioLastCpnMattolastCpnNxtCpn, nRatioIssueFirstCpntoCpnDays,
                    nRatioSettNIPtoIssueFirstCpn, dtSettDate, dtRedemDate, objWSinkData, nSinkDateCurrentIndex, objSinkCurrent, nDayConvention, nRatioRedemAt);

                //It ModDur= It DD /(1 + ytm/intfreq)
                m_nMDuration = m_nDuration / (1.0 + m_nYTM / nCouponFrequency);
                // Duration at a yield raised by cAccuracy2, made modified the same way, gives the
                // finite-difference slope used for convexity.
                double nTemp1 = CalcFixRateSinkableDuration(m_nYTM + cAccuracy2, nCouponFrequency, nLIPDate, nNIPDate, nNIPIndexOfArray, objCpnDates, strScripNameInDataTable,
                    m_nRedemAmt, nFaceCapVal, nRatioCpnRatetoCpnFreq, nRatioSettNIPtoCpnDays, nRatioLastCpnMattolastCpnNxtCpn, nRatioIssueFirstCpntoCpnDays,
                    nRatioSettNIPtoIssueFirstCpn, dtSettDate, dtRedemDate, objWSinkData, nSinkDateCurrentIndex, objSinkCurrent, nDayConvention, nRatioRedemAt);

                nTemp1 /= 1.0 + (m_nYTM + cAccuracy2) / nCouponFrequency;
                //It Convexity= PV-PB*  (ModDur* ModDur - ((It DD1-ModDur)/0.001))
                m_nConvexity = cPVPBf *
                               (Math.Pow(m_nMDuration, 2.0) - ((nTemp1 - m_nMDuration) / cAccuracy2));
                //It Eff annual Yld  = Power(1 + ytm/intfreq, intfreq) -1
                m_nAnnualEqYTM = Math.Pow(1.0 + m_nYTM / nCouponFrequency, nCouponFrequency) - 1;
                
                // Yields become percents only here, after every formula that needs them as
                // fractions.
                m_nCurrentYield = 100.0 * m_nCurrentYield;
                m_nAnnualEqYTM *= 100.0;
                m_nYTM *= 100.0;

                // Total principal is the price amount plus accrued interest, which is what the
                // buyer pays at settlement.
                m_nTotalPrincipal = (m_nLTPAmt + m_nAccruedAmt);
                m_nPrincipal = m_nLTPAmt;

                // All total

                if (m_nInterest < 0) m_nInterest = 0;

                // Gross return is redemption plus all coupons plus the compounded interest, which
                // is floored at zero just above.
                m_nGrossTotal = (m_nRedemAmt + m_nTotalCouponAmt + m_nInterest);
                m_nProfit = m_nGrossTotal - m_nTotalPrincipal;
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure, including parse errors and index overruns, is logged at level 3,
                // and the fields keep whatever was computed so far.
                CErrorLog.WriteLog(m_strFormName, "CalculationForFixRateSinkableBond()", ex.Message, 3);
            }
            finally
            {
                // This runs after early returns too, and sends the original four arguments back
                // through the form's Invoke so status handling runs on the UI thread.
                f_objForm.Invoke(m_objDelProcessStatus, new object[] { nIndex, strScripName, strExchangeCode, blnIsDurationCall });
            }
        }

        #endregion

        #region Fixed Rate Sinkable Bond

        /// <summary>
        /// Solves the yield that reproduces f_nLTP, a fraction of face, by expanding two bounds and
        /// then bisecting over CalcFixRateSinkableYTMProductValue, which returns the price for a
        /// trial yield in nLTPComp. The result is left in m_nYTM. f_nRatioLastCpnMattolastCpnNxtCpn
        /// keeps the value from the last evaluation.
        /// </summary>
        private void CalcFixRateSinkableBondYield(double f_nLTP, int f_nCouponFreq, int f_nDayConv, DateTime f_dtLIPDate, DateTime f_nNIPDate, int f_nNIPIndexOfArray,
                ArrayList f_objCpnDatesArrList, string f_strKey, double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays, double f_nRatioRedemAt,
                ref double f_nRatioLastCpnMattolastCpnNxtCpn, double f_nRatioAccAmttoFCV, double f_nRatioIssueFirstCpntoCpnDays,
            DateTime f_dtSettDate, DateTime f_dtRedemDate, DataSet f_objDataSet, int f_nSinkDateCurrentIndex, SinkCurrent f_objSinkCur)
        {
            try
            {
                // Despite their names, nYieldLBound starts at +100% on the low-price side and
                // nYieldUpBound at −100% on the high-price side.
                double nYieldLBound = 1;
                double nYieldUpBound = -1;
                double nLTPComp = 0;
                double nLTPCompPrevious = 0;

                CalcFixRateSinkableYTMProductValue(nYieldLBound, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey,
                    f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nLTPComp, 
                    f_nRatioIssueFirstCpntoCpnDays
                    , f_dtSettDate, f_dtRedemDate, f_objDataSet, f_nSinkDateCurrentIndex, f_objSinkCur);

                // A higher yield gives a lower price, so the +100% bound doubles (2, 4, 8, ...)
                // until its price drops to the target or its size passes cMaxYTM.
                while (nLTPComp > f_nLTP)
                {
                    nYieldLBound *= 2;
                    CalcFixRateSinkableYTMProductValue(nYieldLBound, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey,
                                    f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nLTPComp,
                    f_nRatioIssueFirstCpntoCpnDays
                    , f_dtSettDate, f_dtRedemDate, f_objDataSet, f_nSinkDateCurrentIndex, f_objSinkCur);
                    if (Math.Abs(nYieldLBound) > cMaxYTM) break;
                }

                nLTPComp = 0;
                CalcFixRateSinkableYTMProductValue(nYieldUpBound, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey,
                                    f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nLTPComp,
                    f_nRatioIssueFirstCpntoCpnDays
                    , f_dtSettDate, f_dtRedemDate, f_objDataSet, f_nSinkDateCurrentIndex, f_objSinkCur);

                // A zero price at −100% skips the widening. Otherwise this bound doubles in the
                // negative direction until its price reaches the target or its size passes
                // cMaxYTM.
                if (nLTPComp != 0)
                {
                    while (nLTPComp < f_nLTP)
                    {
                        nYieldUpBound *= 2;
                        CalcFixRateSinkableYTMProductValue(nYieldUpBound, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey,
                                                f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nLTPComp,
                    f_nRatioIssueFirstCpntoCpnDays
                    , f_dtSettDate, f_dtRedemDate, f_objDataSet, f_nSinkDateCurrentIndex, f_objSinkCur);
                        if (Math.Abs(nYieldUpBound) > cMaxYTM) break;
                    }
                }

                m_nYTM = (nYieldLBound + nYieldUpBound) / 2;
                while ((Math.Abs(nLTPComp - f_nLTP) > cAccuracy1) || Math.Abs(m_nYTM) < cMaxYTM)
                {
                    nLTPComp = 0;
                    CalcFixRateSinkableYTMProductValue(m_nYTM, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList,
                        f_strKey,   f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nLTPComp,
                    f_nRatioIssueFirstCpntoCpnDays
                    , f_dtSettDate, f_dtRedemDate, f_objDataSet, f_nSinkDateCurrentIndex, f_objSinkCur);
                    // A price above the target means the midpoint yield is too low, so it becomes
                    // the high-price bound; otherwise it becomes the low-price bound.
                    if (nLTPComp > f_nLTP)
                    {
                        nYieldUpBound = m_nYTM;
                    }
                    else
                    {
                        nYieldLBound = m_nYTM;
                    }
                    m_nYTM = (nYieldLBound + nYieldUpBound) / 2;
                    // Stops when the price is within cAccuracy1, when the price changes by less
                    // than that between rounds, or when the bounds or midpoint can no longer
                    // separate in floating point.
                    if ((Math.Abs(nLTPComp - f_nLTP) < cAccuracy1) || Math.Abs(nYieldUpBound - nYieldLBound) <= 0 || Math.Abs(nLTPComp - nLTPCompPrevious) < cAccuracy1
                        || Math.Abs(m_nYTM - nYieldLBound) <= 0 || Math.Abs(m_nYTM - nYieldUpBound) <= 0)
                        break;
                    nLTPCompPrevious = nLTPComp;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and m_nYTM keeps its last midpoint.
                CErrorLog.WriteLog(m_strFormName, "CalcFixRateSinkableBondYield()", ex.Message, 3);
            }
        }
        #endregion
    }
}
