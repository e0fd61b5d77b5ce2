/*
 * Prices one grid row of a sinkable step-rate bond from a pipe-delimited key string, and fills the
 * form's m_ output fields with next coupon, accrued interest, price or yield, PVPB, risk,
 * reinvestment interest, duration, convexity and the final totals. The row is checked against the
 * queued Key and KeyForIndex first. The input value then comes either from hash tables (ticker
 * "SB") or from the key itself, and the bond terms are parsed. The sinking structure comes from
 * LoadSinkStrc and the schedule dates from GetNIPIndex. Helpers CalcSinkableStepRateBondYield and
 * CalcSSinkableStepRateDuration are called in a fixed order, because the yield helper leaves its
 * result in the shared m_nYTM.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Method used by CalcMain

        /// <summary>
        /// f_objValue carries four items: [0] the row index, [1] the row Key, [2] the KeyForIndex
        /// string, [3] a from-thread flag. The flag stops any write to the grid control, while the
        /// DataTable is still updated. Every exit path ends in the finally block, which reports
        /// these same four values through f_objForm. That includes early returns and exceptions.
        /// </summary>
        private void CalculationForSinkableStepRateBond(Form f_objForm, object[] f_objValue)
        {
            Int32 nIndex = 0;
            string strKey = "";
            string strKeyForIndex = "";
            bool bIsFromThread = false;
            string strTicker = "";
            // dLTP and dLTY start at 0 and stay 0 when the price/yield flag is neither "P" nor "Y"
            // or when no input value is found.
            double dLTP = 0, dLTY = 0, dAmortizedYield = 0, dGlCoupon = 0, dRedemValue = 0;
            DateTime dtIssueDate = DateTime.MinValue, dtSettlementDate = DateTime.MinValue, dtMaturityDate = DateTime.MinValue;
            DateTime dtLastCouponDate = DateTime.MinValue, dtNextCouponDate = DateTime.MinValue, dtStepDate = DateTime.MinValue;
            double dYrCoupon = 0, dNextCouponAmt = 0;
            string strLTPorLTY = "";
            int nTranche = 0, nCpnPeriodicity = 0;
            double dCouponAmt = 0, dAccrualDays = 0, dConvAccrualPeriod = 0;
            double AccIntSingleUnit = 0;
            string strReinvestYield = "";
            double dReinvestYield = 0;
            int nScripID = 0;
            double dBondDaysDifference = 0;
            double dCouponPeriodDays = 0;
            double dValDays = 0;
            double dModifiedDurFactor = 0;
            DataSet dsNIPInfo;
            DataView dvNIPView;
            double dPeriodDays = 0;
            double PaymentDaysBet = 0;
            double RedemptionDaysBet = 0;
            double RedemptionDaysBetSett = 0;
            // Receives the sinking structure by ref from LoadSinkStrc as an object and is cast to
            // SinkCurrent once the call succeeds.
            object objSinkCurrent;
            int nSinkingCount = 0;
            try
            {
                nIndex = Convert.ToInt32(f_objValue[0]);
                strKey = Convert.ToString(f_objValue[1]);
                strKeyForIndex = Convert.ToString(f_objValue[2]);
                bIsFromThread = Convert.ToBoolean(f_objValue[3]);

                // The queued index can point past the table when rows were removed after the
                // request was made. Returning here still triggers the status callback in finally.
                if ((nIndex + 1) > m_objDataTable.Rows.Count)
                {
                    return;
                }

                // A request is stale when the row at nIndex now holds a different Key or
                // KeyForIndex, for example after rows were replaced or reordered. It is dropped so
                // another bond's figures never land in this row.
                if (Convert.ToString(m_objDataTable.Rows[nIndex]["Key"]) != strKey || Convert.ToString(m_objDataTable.Rows[nIndex]["KeyForIndex"]) != strKeyForIndex)
                {
                    return;
                }

                // Field positions read below: 0 ticker, 2 tranche, 3 price or yield, 4 amortized
                // yield, 5 coupons per year, 6 coupon rate, 7 redemption value, 8 issue, 9
                // settlement, 10 maturity, 11 last coupon, 12 next coupon, 14 reinvest yield, 15
                // first coupon date, 16 current bond date, 18 P/Y flag, 19 scrip id, 20 step date,
                // 21 step coupon rate.
                string[] arrKeys = strKeyForIndex.Split(new char[] { '|' });

                // At least 22 fields are required, so every index read below, up to 21, exists.
                // Shorter strings end the calculation with no outputs written.
                if (arrKeys.Length <= 21)
                {
                    return;
                }

                if (arrKeys.Length > 0)
                {
                    strTicker = arrKeys[0];
                }

                // For "SB" the P/Y flag and the input value come from hash tables keyed by strKey,
                // and the custom column is marked "UMP" or "UMY". Any other ticker takes the flag
                // from field 18 and the value from field 3, marked "UCP" or "UCY".
                if (strTicker == "SB")
                {
                    if (m_objLTPorLTYStringHashTable.ContainsKey(strKey) == true)
                    {
                        strLTPorLTY = Convert.ToString(m_objLTPorLTYStringHashTable[strKey]);

                        if (strLTPorLTY == "P")
                        {
                            // The custom marker is written only for requests that are not from the
                            // thread.
                            if ((bIsFromThread) == false)
                            {
                                m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_CUSTOM] = "UMP";
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bIsFromThread)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nIndex].Value = "UMP";
                                }
                            }

                            // If the table has no entry for this key, dLTP stays 0, and the later
                            // yield solve runs on a zero price.
                            if (m_objLTPHashTable.ContainsKey(strKey) == true)
                            {
                                dLTP = Convert.ToDouble(m_objLTPHashTable[strKey]);
                                // The DataTable keeps a string formatted with
                                // m_strRoundOffConstant, while the grid cell gets a number rounded
                                // to m_nRoundOffConstant places. The grid is touched only when the
                                // column exists and the request is not from the thread.
                                m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NPRICE] = dLTP.ToString(m_strRoundOffConstant);
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !bIsFromThread)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NPRICE, nIndex].Value = Math.Round(dLTP, m_nRoundOffConstant);
                                }
                            }
                        }
                        else if (strLTPorLTY == "Y")
                        {
                            if ((bIsFromThread) == false)
                            {
                                m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_CUSTOM] = "UMY";
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bIsFromThread)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nIndex].Value = "UMY";
                                }
                            }

                            // Same rule as the price path: a missing LTY entry leaves dLTY at 0.
                            if (m_objLTYHashTable.ContainsKey(strKey) == true)
                            {
                                dLTY = Convert.ToDouble(m_objLTYHashTable[strKey]);
                                m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NYTM] = dLTY.ToString(m_strRoundOffConstant);
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !bIsFromThread)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NYTM, nIndex].Value = Math.Round(dLTY, m_nRoundOffConstant);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // For non-"SB" tickers the flag is field 18 of the key.
                    if (arrKeys.Length > 18)
                    {
                        strLTPorLTY = Convert.ToString(arrKeys[18]);
                    }

                    if (strLTPorLTY == "P")
                    {
                        if ((bIsFromThread) == false)
                        {
                            m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_CUSTOM] = "UCP";
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bIsFromThread)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nIndex].Value = "UCP";
                            }
                        }

                        // Field 3 holds the input value; the flag decides whether it is read as a
                        // price or a yield. A non-numeric field throws and ends in the catch.
                        if (arrKeys.Length > 3)
                        {
                            dLTP = Convert.ToDouble(arrKeys[3]);
                            m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NPRICE] = dLTP.ToString(m_strRoundOffConstant);
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !bIsFromThread)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NPRICE, nIndex].Value = Math.Round(dLTP, m_nRoundOffConstant);
                            }
                        }
                    }
                    else if (strLTPorLTY == "Y")
                    {
                        if ((bIsFromThread) == false)
                        {
                            m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_CUSTOM] = "UCY";
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bIsFromThread)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nIndex].Value = "UCY";
                            }
                        }

                        if (arrKeys.Length > 3)
                        {
                            dLTY = Convert.ToDouble(arrKeys[3]);
                            m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NYTM] = dLTY.ToString(m_strRoundOffConstant);
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !bIsFromThread)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NYTM, nIndex].Value = Math.Round(dLTY, m_nRoundOffConstant);
                            }
                        }
                    }
                }

                // Each Convert call throws on a malformed field. The catch then logs the error and
                // clears the outputs, so a partial parse never produces figures.
                if (arrKeys.Length > 2)
                {
                    nTranche = Convert.ToInt32(arrKeys[2]);
                }
                if (arrKeys.Length > 4)
                {
                    dAmortizedYield = Convert.ToDouble(arrKeys[4]);
                }
                if (arrKeys.Length > 5)
                {
                    nCpnPeriodicity = Convert.ToInt32(arrKeys[5]);
                }
                if (arrKeys.Length > 6)
                {
                    dYrCoupon = Convert.ToDouble(arrKeys[6]);
                }
                if (arrKeys.Length > 7)
                {
                    dRedemValue = Convert.ToDouble(arrKeys[7]);
                }
                if (arrKeys.Length > 8)
                {
                    dtIssueDate = Convert.ToDateTime(arrKeys[8]);
                }
                if (arrKeys.Length > 9)
                {
                    dtSettlementDate = Convert.ToDateTime(arrKeys[9]);
                }
                if (arrKeys.Length > 10)
                {
                    dtMaturityDate = Convert.ToDateTime(arrKeys[10]);
                }
                if (arrKeys.Length > 11)
                {
                    dtLastCouponDate = Convert.ToDateTime(arrKeys[11]);
                }
                if (arrKeys.Length > 12)
                {
                    dtNextCouponDate = Convert.ToDateTime(arrKeys[12]);
                }

                if (arrKeys.Length > 14)
                {
                    strReinvestYield = arrKeys[14];
                }

                // An empty field 15 leaves m_dtFirstCouponDateOnCalc at whatever value the form
                // field already held, so that date can carry over from an earlier calculation.
                if (arrKeys.Length > 15 && arrKeys[15] != "")
                {
                    m_dtFirstCouponDateOnCalc = Convert.ToDateTime(arrKeys[15]);
                }

                if (arrKeys.Length > 19)
                {
                    nScripID = Convert.ToInt32(arrKeys[19]);
                }

                if (arrKeys.Length > 20)
                {
                    dtStepDate = Convert.ToDateTime(arrKeys[20]);
                }

                if (arrKeys.Length > 21)
                {
                    dGlCoupon = Convert.ToDouble(arrKeys[21]);
                }

                DateTime dtCurrentBondDate = DateTime.MinValue;

                // The current bond date only decides, further down, whether the next coupon date
                // is rolled forward from the last coupon date.
                if (arrKeys.Length > 16)
                {
                    dtCurrentBondDate = Convert.ToDateTime(arrKeys[16]);
                }

                // Called before any output field is computed in this method.
                ClearOutputParameters();

                SinkCurrent stcSinkCurrent = new SinkCurrent();

                ArrayList arlalScheduleDate = new ArrayList();
                // GetNIPIndex fills the schedule date list and returns the starting position in
                // it. The coupon loop later reads entries at that position plus one, and beyond.
                // An empty list means no schedule, so nothing is priced.
                int nNipIndex = GetNIPIndex(nScripID, dtNextCouponDate, ref arlalScheduleDate);

                if (arlalScheduleDate.Count == 0)
                {
                    return;
                }

                int nNIPCount = 0;
                // Schedule rows are fetched only when both dsNIPForStrategy and the
                // dtNIPForStrategy delegate are set. They are narrowed to sScheduleType 'SNK' and
                // copied into a fresh one-table DataSet. Without a fetch, the DataSet has no
                // tables and nNIPCount stays 0, so the coupon loop never applies a sinking step.
                dsNIPInfo = new DataSet();
                if (dsNIPForStrategy != null)
                {
                    if (dtNIPForStrategy != null)
                    {
                        dtNIPForStrategy.Invoke(nScripID, ref dsNIPInfo);
                    }

                    if (dsNIPInfo.Tables.Count > 0)
                    {
                        dvNIPView = dsNIPInfo.Tables[0].DefaultView;
                        dvNIPView.RowFilter = "[sScheduleType] = 'SNK'";
                        dsNIPInfo = new DataSet();
                        dsNIPInfo.Tables.Add(dvNIPView.ToTable());
                    }
                }
                if (dsNIPInfo.Tables.Count > 0)
                {
                    nNIPCount = dsNIPInfo.Tables[0].Rows.Count;
                }

                // Publishes the issue date to the form field for use outside this method.
                m_dtIssueDateOnCalc = dtIssueDate;

                dBondDaysDifference = 0;
                dCouponPeriodDays = 0;
                dValDays = 0;

                // 12 / nCpnPeriodicity is integer division: 2 gives 6 months, 4 gives 3, 12 gives
                // 1. A zero periodicity throws DivideByZeroException, which ends in the catch.
                // Example: last coupon 15-Jan with periodicity 2 gives 15-Jul. If that date lies
                // after the current bond date, it becomes the next coupon date.
                DateTime dtNextPeriodDate = dtLastCouponDate.AddMonths(12 / nCpnPeriodicity);

                if (DateTime.Compare(dtNextPeriodDate.Date, dtCurrentBondDate.Date) > 0)
                {
                    dtNextCouponDate = dtNextPeriodDate;
                }

                // Fills dBondDaysDifference and dCouponPeriodDays by ref. dCouponPeriodDays is the
                // divisor of most day fractions below, so it must be set before them.
                GetBondDaysDifference(nTranche, nCpnPeriodicity, ref dBondDaysDifference, ref dCouponPeriodDays, dtLastCouponDate, dtNextCouponDate);

                dNextCouponAmt = 0;
                nSinkingCount = 0;
                dPeriodDays = 0;
                PaymentDaysBet = 0;
                RedemptionDaysBet = 0;
                RedemptionDaysBetSett = 0;

                objSinkCurrent = new object();
                // LoadSinkStrc returns the index of the first sinking row not yet applied, or -1
                // when the structure can't be built, which stops the calculation. That index seeds
                // nSinkIndex for the coupon loop.
                nSinkingCount = LoadSinkStrc(ref objSinkCurrent, dAmortizedYield, dsNIPInfo, dtNextCouponDate, dtSettlementDate);
                if (nSinkingCount == -1)
                {
                    return;
                }
                stcSinkCurrent = (SinkCurrent)objSinkCurrent;
                // Cuts the redemption value by the percentage already sunk before settlement.
                // Example: 100 with SinkTillSett 20 gives 80. All later amounts use this reduced
                // value.
                dRedemValue = dRedemValue * (1 - stcSinkCurrent.SinkTillSett / 100);

                SinkCurrent stcTempSinkCurrent = stcSinkCurrent;

                // Converts percent rates to fractions, for example 8 to 0.08. dYrCoupon applies
                // before the step date and dGlCoupon from the step date on.
                dYrCoupon /= 100;
                dGlCoupon /= 100;

                double dValuationDays;
                double dFirstCouponDays;
                double dLastCouponValuationDifference;
                double dDaysToNextCoupon;

                // dValuationDays is the first-coupon period measured in regular periods. Example:
                // 91 days from issue to first coupon over a 182-day period gives 0.5.
                dFirstCouponDays = GetDaysDifference(dtIssueDate, m_dtFirstCouponDateOnCalc, nTranche, "D", nCpnPeriodicity);
                dValuationDays = dFirstCouponDays / dCouponPeriodDays;

                // Days from the last coupon to settlement; they also feed every accrued-interest
                // formula below.
                dLastCouponValuationDifference = GetDaysDifference(dtLastCouponDate, dtSettlementDate, nTranche, "D", nCpnPeriodicity);
                m_nAccrueddays = dLastCouponValuationDifference;

                // Fraction of the current period still to run. Example: 60 of 182 days gives about
                // 0.33. Lines below may replace it when maturity falls inside the period.
                dDaysToNextCoupon = GetDaysDifference(dtSettlementDate, dtNextCouponDate, nTranche, "D", nCpnPeriodicity);
                dAccrualDays = dDaysToNextCoupon / dCouponPeriodDays;

                // Per-period coupons: dCouponAmt and RedemCouponal are per 100 face, while
                // FirstCouponAmtcal and caltemp are on the reduced redemption value. Example: 8%
                // paid twice a year on 80 gives dCouponAmt 4 and FirstCouponAmtcal 3.2. caltemp is
                // the same figure at the step rate.
                dCouponAmt = 100 * (dYrCoupon / (1.0 * nCpnPeriodicity));
                double FirstCouponAmtcal = (dRedemValue) * (dYrCoupon / nCpnPeriodicity);

                double RedemCouponal = 100 * (dGlCoupon / (1.0 * nCpnPeriodicity));
                double caltemp = (dRedemValue) * (dGlCoupon / nCpnPeriodicity);

                // Redemption still to be received: the unsunk part at the amortized yield, plus
                // the sinking still due after settlement. Example: Multiplier 1, value 80,
                // amortized yield 100, TotalSink 60, SinkTillSett 20 gives 80 × (100×40/10000 +
                // 40/100) = 64.
                m_nRedemAmt = stcTempSinkCurrent.Multiplier * dRedemValue * (dAmortizedYield * (100 - stcTempSinkCurrent.TotalSink) / 10000 + (stcTempSinkCurrent.TotalSink - stcTempSinkCurrent.SinkTillSett) / 100);

                #region Next coupon amount

                // Chooses the next-coupon case by where the step date falls against this period.
                // The step on or after the next coupon means the whole period is at the first
                // rate. The step on or before the last coupon means the whole period is at the
                // step rate. Within each case, a sink date in (last, next] splits the period: face
                // Balance+SinkVal is used before the sink and Balance after it. The split is
                // weighted by day fractions over dPeriodDays, computed in "Y" mode.
                if (DateTime.Compare(dtStepDate.Date, dtNextCouponDate.Date) >= 0)
                {
                    if (DateTime.Compare(dtLastCouponDate.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(dtNextCouponDate.Date, stcTempSinkCurrent.SinkDate.Date) >= 0)
                    {
                        dPeriodDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDate, nTranche, "Y", nCpnPeriodicity);
                        PaymentDaysBet = GetDaysDifference(dtLastCouponDate, stcTempSinkCurrent.SinkDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                        RedemptionDaysBet = GetDaysDifference(stcTempSinkCurrent.SinkDate, dtNextCouponDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                        // Example: a 180-day period with the sink 60 days in gives fractions 1/3
                        // and 2/3. The coupon is then Multiplier × 3.2 × ((B+S)/3 + 2B/3).
                        dNextCouponAmt = stcTempSinkCurrent.Multiplier * FirstCouponAmtcal * ((stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * PaymentDaysBet + stcTempSinkCurrent.Balance * RedemptionDaysBet);
                    }
                    else
                    {
                        dNextCouponAmt = stcTempSinkCurrent.Multiplier * FirstCouponAmtcal * stcTempSinkCurrent.Balance;
                    }
                }
                else if (DateTime.Compare(dtStepDate.Date, dtLastCouponDate.Date) <= 0)
                {
                    if (DateTime.Compare(dtLastCouponDate.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(dtNextCouponDate.Date, stcTempSinkCurrent.SinkDate.Date) >= 0)
                    {
                        dPeriodDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDate, nTranche, "Y", nCpnPeriodicity);
                        PaymentDaysBet = GetDaysDifference(dtLastCouponDate, stcTempSinkCurrent.SinkDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                        RedemptionDaysBet = GetDaysDifference(stcTempSinkCurrent.SinkDate, dtNextCouponDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                        dNextCouponAmt = stcTempSinkCurrent.Multiplier * caltemp * ((stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * PaymentDaysBet + stcTempSinkCurrent.Balance * RedemptionDaysBet);
                    }
                    else
                    {
                        dNextCouponAmt = stcTempSinkCurrent.Multiplier * caltemp * stcTempSinkCurrent.Balance;
                    }
                }
                else if (DateTime.Compare(dtLastCouponDate.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(dtStepDate.Date, stcTempSinkCurrent.SinkDate.Date) >= 0)
                {
                    dPeriodDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDate, nTranche, "Y", nCpnPeriodicity);
                    PaymentDaysBet = GetDaysDifference(dtLastCouponDate, stcTempSinkCurrent.SinkDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                    RedemptionDaysBet = GetDaysDifference(stcTempSinkCurrent.SinkDate, dtStepDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                    RedemptionDaysBetSett = GetDaysDifference(dtStepDate, dtNextCouponDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                    dNextCouponAmt = stcTempSinkCurrent.Multiplier * (FirstCouponAmtcal * ((stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * PaymentDaysBet + stcTempSinkCurrent.Balance * RedemptionDaysBet) + caltemp * (stcTempSinkCurrent.Balance * RedemptionDaysBetSett));
                }
                else if (DateTime.Compare(dtStepDate.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(dtNextCouponDate.Date, stcTempSinkCurrent.SinkDate.Date) >= 0)
                {
                    dPeriodDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDate, nTranche, "Y", nCpnPeriodicity);
                    PaymentDaysBet = GetDaysDifference(dtLastCouponDate, dtStepDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                    RedemptionDaysBet = GetDaysDifference(dtStepDate, stcTempSinkCurrent.SinkDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                    RedemptionDaysBetSett = GetDaysDifference(stcTempSinkCurrent.SinkDate, dtNextCouponDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                    dNextCouponAmt = stcTempSinkCurrent.Multiplier * (caltemp * ((stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * RedemptionDaysBet + stcTempSinkCurrent.Balance * RedemptionDaysBetSett) + FirstCouponAmtcal * ((stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * PaymentDaysBet));
                }
                else
                {
                    dPeriodDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDate, nTranche, "Y", nCpnPeriodicity);
                    PaymentDaysBet = GetDaysDifference(dtLastCouponDate, dtStepDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                    RedemptionDaysBet = GetDaysDifference(dtStepDate, dtNextCouponDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                    dNextCouponAmt = stcTempSinkCurrent.Multiplier * stcTempSinkCurrent.Balance * (FirstCouponAmtcal * PaymentDaysBet + RedemptionDaysBet * caltemp);
                }

                // Stored before the accrual fraction is adjusted; the current yield below divides
                // this amount.
                m_nNextCouponAmt = dNextCouponAmt;

                #endregion

                // Overrides the remaining fraction for short tails. If settlement and maturity
                // both precede the first coupon, it is settlement to maturity over the
                // first-coupon days. If settlement and maturity fall in the current period, it is
                // settlement to maturity over dCouponPeriodDays. Otherwise the value from the
                // next-coupon fraction is kept.
                if (DateTime.Compare(dtSettlementDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(dtMaturityDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    dAccrualDays = GetDaysDifference(dtSettlementDate, dtMaturityDate, nTranche, "D", nCpnPeriodicity) / dFirstCouponDays;
                }
                else if (DateTime.Compare(dtLastCouponDate.Date, dtSettlementDate.Date) <= 0 && DateTime.Compare(dtSettlementDate.Date, dtNextCouponDate.Date) < 0 && DateTime.Compare(dtMaturityDate.Date, dtNextCouponDate.Date) < 0)
                {
                    dAccrualDays = GetDaysDifference(dtSettlementDate, dtMaturityDate, nTranche, "D", nCpnPeriodicity) / dCouponPeriodDays;
                }

                #region Accrued interest

                // Accrued-interest cases follow the next-coupon layout. The holder's face is
                // Balance+SinkVal when a sink falls after settlement and on or before the next
                // coupon, and Balance otherwise. Example: B 0.8, S 0.1, coupon 3.2 and 45 of 180
                // days gives 0.9 × 3.2 × 45/180 = 0.72.
                if (DateTime.Compare(dtSettlementDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(dtMaturityDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    // Before the first coupon, days since the last coupon are scaled by
                    // dValuationDays over the first-coupon days instead of the regular period
                    // length.
                    m_nAccruedAmt = stcTempSinkCurrent.Multiplier * stcTempSinkCurrent.Balance * FirstCouponAmtcal * dValuationDays * dLastCouponValuationDifference / (dFirstCouponDays * 1.0);
                }
                else if (DateTime.Compare(dtStepDate.Date, dtNextCouponDate.Date) >= 0)
                {
                    if (DateTime.Compare(dtSettlementDate.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(stcTempSinkCurrent.SinkDate.Date, dtNextCouponDate.Date) <= 0)
                    {
                        m_nAccruedAmt = stcTempSinkCurrent.Multiplier * (stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * FirstCouponAmtcal * dLastCouponValuationDifference / (dCouponPeriodDays * 1.0);
                    }
                    else
                    {
                        m_nAccruedAmt = stcTempSinkCurrent.Multiplier * stcTempSinkCurrent.Balance * FirstCouponAmtcal * dLastCouponValuationDifference / (dCouponPeriodDays * 1.0);
                    }
                }
                else if (DateTime.Compare(dtStepDate.Date, dtLastCouponDate.Date) <= 0)
                {
                    if (DateTime.Compare(dtSettlementDate.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(stcTempSinkCurrent.SinkDate.Date, dtNextCouponDate.Date) <= 0)
                    {
                        m_nAccruedAmt = stcTempSinkCurrent.Multiplier * (stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * caltemp * dLastCouponValuationDifference / (dCouponPeriodDays * 1.0);
                    }
                    else
                    {
                        m_nAccruedAmt = stcTempSinkCurrent.Multiplier * stcTempSinkCurrent.Balance * caltemp * dLastCouponValuationDifference / (dCouponPeriodDays * 1.0);
                    }
                }
                else if (DateTime.Compare(dtSettlementDate.Date, dtStepDate.Date) <= 0)
                {
                    if (DateTime.Compare(dtSettlementDate.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(stcTempSinkCurrent.SinkDate.Date, dtNextCouponDate.Date) <= 0)
                    {
                        m_nAccruedAmt = stcTempSinkCurrent.Multiplier * (stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * FirstCouponAmtcal * dLastCouponValuationDifference / (dCouponPeriodDays * 1.0);
                    }
                    else
                    {
                        m_nAccruedAmt = stcTempSinkCurrent.Multiplier * stcTempSinkCurrent.Balance * FirstCouponAmtcal * dLastCouponValuationDifference / (dCouponPeriodDays * 1.0);
                    }
                }
                else if (DateTime.Compare(dtSettlementDate.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(stcTempSinkCurrent.SinkDate.Date, dtNextCouponDate.Date) <= 0)
                {
                    PaymentDaysBet = GetDaysDifference(dtLastCouponDate, dtStepDate, nTranche, "D", nCpnPeriodicity) / (dCouponPeriodDays * 1.0);
                    RedemptionDaysBet = GetDaysDifference(dtStepDate, dtSettlementDate, nTranche, "D", nCpnPeriodicity) / (dCouponPeriodDays * 1.0);
                    m_nAccruedAmt = stcTempSinkCurrent.Multiplier * (stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * (FirstCouponAmtcal * PaymentDaysBet + RedemptionDaysBet * caltemp);
                }
                else
                {
                    dPeriodDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDate, nTranche, "Y", nCpnPeriodicity);
                    PaymentDaysBet = GetDaysDifference(dtLastCouponDate, dtStepDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                    RedemptionDaysBet = GetDaysDifference(dtStepDate, dtSettlementDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                    m_nAccruedAmt = stcTempSinkCurrent.Multiplier * stcTempSinkCurrent.Balance * (FirstCouponAmtcal * PaymentDaysBet + RedemptionDaysBet * caltemp);
                }

                #endregion

                // Accrued interest per 100 of outstanding face. Example: accrued 0.72, value 80,
                // BalanceTillSett 0.9, Multiplier 1 gives 100 × 0.72/72 = 1.0.
                AccIntSingleUnit = 100 * (m_nAccruedAmt / (dRedemValue * stcTempSinkCurrent.BalanceTillSett * stcTempSinkCurrent.Multiplier));

                // For a yield input, the price is solved from the yield, passed as a fraction.
                // That call also sets dValDays by ref, which the coupon loop relies on. The
                // returned price is a fraction of 100 and is shown only when it is non-zero and
                // finite.
                if (strLTPorLTY == "Y")
                {
                    double dPriceFromYield = 0;

                    CalcSinkableStepRateYTMProductValue(
                                                    dLTY / 100,
                                                    nCpnPeriodicity,
                                                    nTranche,
                                                    dtLastCouponDate,
                                                    dtNextCouponDate,
                                                    nNipIndex,
                                                    arlalScheduleDate,
                                                    strKey,
                                                    dCouponAmt,
                                                    dAccrualDays,
                                                    dAmortizedYield,
                                                    ref dValDays,
                                                    AccIntSingleUnit,
                                                    ref dPriceFromYield,
                                                    dValuationDays,
                                                    dtSettlementDate,
                                                    dtMaturityDate,
                                                    FirstCouponAmtcal,
                                                    caltemp,
                                                    dtStepDate,
                                                    RedemCouponal,
                                                    dsNIPInfo,
                                                    nSinkingCount,
                                                    stcSinkCurrent);

                    if (dPriceFromYield != 0)
                    {
                        dLTP = dPriceFromYield * 100;

                        if (dLTP != 0 && !double.IsInfinity(dLTP) && !double.IsNaN(dLTP))
                        {
                            m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NPRICE] = dLTP.ToString(m_strRoundOffConstant);

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !bIsFromThread)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NPRICE, nIndex].Value = Math.Round(dLTP, m_nRoundOffConstant);
                            }
                        }
                    }
                }

                // Turns the percent price into a fraction, for example 98.5 into 0.985. Everything
                // from here through the yield solves uses the fraction.
                dLTP = dLTP / 100;

                // The bracket adds up to (100 − SinkTillSett)/100. Example: price 0.985, value 80,
                // TotalSink 60, SinkTillSett 20 gives 0.985 × 80 × 0.8 = 63.04.
                m_nLTPAmt = dLTP * dRedemValue * ((100 - stcTempSinkCurrent.TotalSink) / 100 + (stcTempSinkCurrent.TotalSink - stcTempSinkCurrent.SinkTillSett) / 100) * stcTempSinkCurrent.Multiplier;
                // Prices bumped by the cPVPBu and cPVPBl factors; their yields give the
                // finite-difference PVPB below.
                double dPVPBup = dLTP * cPVPBu;
                double dPVPBdn = dLTP * cPVPBl;

                // Example: 2 × 2.88 / 63.04 ≈ 0.0914, later turned into a percent. A zero LTP
                // amount gives infinity or NaN rather than an exception.
                m_nCurrentYield = nCpnPeriodicity * (dNextCouponAmt / m_nLTPAmt);
                // CalcSinkableStepRateBondYield leaves its answer in m_nYTM, so each result is
                // copied at once before the next call overwrites it. The base yield must be
                // computed last, so that m_nYTM ends at the base yield for the PVPB, duration and
                // reinvestment steps.
                CalcSinkableStepRateBondYield(dPVPBup, nCpnPeriodicity, nTranche, dtLastCouponDate, dtNextCouponDate, nNipIndex, arlalScheduleDate, strKey, dCouponAmt, dAccrualDays, dAmortizedYield, ref dValDays, AccIntSingleUnit, dValuationDays, dtSettlementDate, dtMaturityDate, FirstCouponAmtcal, caltemp, dtStepDate, RedemCouponal, dsNIPInfo, nSinkingCount, stcSinkCurrent);
                m_nPVPBup = m_nYTM;

                CalcSinkableStepRateBondYield(dPVPBdn, nCpnPeriodicity, nTranche, dtLastCouponDate, dtNextCouponDate, nNipIndex, arlalScheduleDate, strKey, dCouponAmt, dAccrualDays, dAmortizedYield, ref dValDays, AccIntSingleUnit, dValuationDays, dtSettlementDate, dtMaturityDate, FirstCouponAmtcal, caltemp, dtStepDate, RedemCouponal, dsNIPInfo, nSinkingCount, stcSinkCurrent);
                m_nPVPBdn = m_nYTM;

                // With a yield input the base yield is that input as a fraction. Otherwise it is
                // solved from the price and written back to the grid only when finite.
                if (strLTPorLTY == "Y")
                {
                    m_nYTM = dLTY / 100;
                }
                else
                {
                    CalcSinkableStepRateBondYield(dLTP, nCpnPeriodicity, nTranche, dtLastCouponDate, dtNextCouponDate, nNipIndex, arlalScheduleDate, strKey, dCouponAmt, dAccrualDays, dAmortizedYield, ref dValDays, AccIntSingleUnit, dValuationDays, dtSettlementDate, dtMaturityDate, FirstCouponAmtcal, caltemp, dtStepDate, RedemCouponal, dsNIPInfo, nSinkingCount, stcSinkCurrent);

                    double dYTMValue = m_nYTM * 100;
                    if (!double.IsInfinity(dYTMValue) && !double.IsNaN(dYTMValue))
                    {
                        m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NYTM] = dYTMValue.ToString(m_strRoundOffConstant);

                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !bIsFromThread)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_NYTM, nIndex].Value = Math.Round(dYTMValue, m_nRoundOffConstant);
                        }
                    }
                }

                // Price change per yield change on each side, scaled by cPVPBf. m_nPVPBup and
                // m_nPVPBdn switch from bumped yields to slopes here. Equal yields give infinity
                // or NaN, not an exception.
                m_nPVPBup = cPVPBf * (dPVPBup - dLTP) / (m_nYTM - m_nPVPBup);
                m_nPVPBdn = cPVPBf * (dLTP - dPVPBdn) / (m_nPVPBdn - m_nYTM);

                m_nPVPB = (m_nPVPBup + m_nPVPBdn) / 2.0;

                // The risk figure is the averaged PVPB with the cPVPBf scaling removed.
                m_nRisk = m_nPVPB / cPVPBf;

                // Scales the pending sunk principal to the reduced redemption value. It joins the
                // first loop period's reinvested cash flow and is then reset to 0.
                stcTempSinkCurrent.PrincipleSink = stcTempSinkCurrent.PrincipleSink * dRedemValue / 100;

                // "~" or a negative rate means reinvesting at the bond's own yield. Otherwise the
                // percent text is parsed, for example "6.5" into 0.065. Non-numeric text throws
                // and ends in the catch.
                if (strReinvestYield != "~")
                {
                    dReinvestYield = Convert.ToDouble(strReinvestYield) / 100;
                    if (dReinvestYield < 0)
                    {
                        dReinvestYield = m_nYTM;
                    }
                }
                else
                {
                    dReinvestYield = m_nYTM;
                }

                // One year's growth at the reinvestment rate compounded per coupon. Example: 0.06
                // with 2 coupons gives 1.03² = 1.0609.
                double dCumPerCouponAmt = Math.Pow(1 + dReinvestYield / nCpnPeriodicity, nCpnPeriodicity);

                int nCouponCount = 0;
                DateTime dtNextCouponDateValue = dtNextCouponDate;
                DateTime dtLastCouponDateValue = dtLastCouponDate;
                int nScheduleIndex = nNipIndex;

                m_nInterest = 0;

                double dTotalCouponAmt = 0;

                // Coupon per unit of face for the running period: the first rate until settlement
                // reaches the step date, then the step rate.
                double dCurrentCouponAmt = FirstCouponAmtcal;
                if (DateTime.Compare(dtSettlementDate.Date, dtStepDate.Date) >= 0)
                {
                    dCurrentCouponAmt = caltemp;
                }

                // Continues from the first sinking row LoadSinkStrc did not apply.
                int nSinkIndex = nSinkingCount;

                double dPeriodCoupon;

                // Three layouts. Settlement and maturity before the first coupon give a single
                // coupon. Settlement and maturity in the current period give a single coupon split
                // by step and sink. Anything else runs the coupon loop. The first two leave
                // m_nInterest at 0 and start the total from the accrued amount.
                if (DateTime.Compare(dtSettlementDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(dtMaturityDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    nCouponCount++;
                    dTotalCouponAmt = m_nAccruedAmt + stcTempSinkCurrent.Multiplier * (dCurrentCouponAmt * dValuationDays * dAccrualDays);
                }
                else if (DateTime.Compare(dtLastCouponDate.Date, dtSettlementDate.Date) <= 0 && DateTime.Compare(dtSettlementDate.Date, dtNextCouponDate.Date) < 0 && DateTime.Compare(dtMaturityDate.Date, dtNextCouponDate.Date) < 0)
                {
                    nCouponCount++;

                    // Here the slices start at settlement, since accrual up to settlement is
                    // already in m_nAccruedAmt, and end at maturity. Their fractions still use the
                    // full last-to-next period.
                    if (DateTime.Compare(dtSettlementDate.Date, dtStepDate.Date) < 0 && DateTime.Compare(dtStepDate.Date, dtMaturityDate.Date) < 0)
                    {
                        if (DateTime.Compare(dtSettlementDate.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(stcTempSinkCurrent.SinkDate.Date, dtMaturityDate.Date) <= 0)
                        {
                            if (DateTime.Compare(stcTempSinkCurrent.SinkDate.Date, dtStepDate.Date) <= 0)
                            {
                                dPeriodDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDateValue, nTranche, "Y", nCpnPeriodicity);
                                PaymentDaysBet = GetDaysDifference(dtSettlementDate, stcTempSinkCurrent.SinkDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                RedemptionDaysBet = GetDaysDifference(stcTempSinkCurrent.SinkDate, dtStepDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                RedemptionDaysBetSett = GetDaysDifference(dtStepDate, dtMaturityDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                dTotalCouponAmt = m_nAccruedAmt + stcTempSinkCurrent.Multiplier * (FirstCouponAmtcal * (stcTempSinkCurrent.Balance * RedemptionDaysBet + (stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * PaymentDaysBet) + caltemp * (stcTempSinkCurrent.Balance * RedemptionDaysBetSett));
                            }
                            else
                            {
                                dPeriodDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDateValue, nTranche, "Y", nCpnPeriodicity);
                                PaymentDaysBet = GetDaysDifference(dtSettlementDate, dtStepDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                RedemptionDaysBet = GetDaysDifference(dtStepDate, stcTempSinkCurrent.SinkDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                RedemptionDaysBetSett = GetDaysDifference(stcTempSinkCurrent.SinkDate, dtMaturityDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                dTotalCouponAmt = m_nAccruedAmt + stcTempSinkCurrent.Multiplier * ((stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * (caltemp * RedemptionDaysBet + FirstCouponAmtcal * PaymentDaysBet) + caltemp * (stcTempSinkCurrent.Balance * RedemptionDaysBetSett));
                            }
                        }
                        else
                        {
                            dPeriodDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDateValue, nTranche, "Y", nCpnPeriodicity);
                            PaymentDaysBet = GetDaysDifference(dtSettlementDate, dtStepDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                            RedemptionDaysBet = GetDaysDifference(dtStepDate, dtMaturityDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                            dTotalCouponAmt = m_nAccruedAmt + stcTempSinkCurrent.Multiplier * stcTempSinkCurrent.Balance * (FirstCouponAmtcal * PaymentDaysBet + caltemp * RedemptionDaysBet);
                        }
                    }
                    else if (DateTime.Compare(dtSettlementDate.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(stcTempSinkCurrent.SinkDate.Date, dtNextCouponDateValue.Date) <= 0)
                    {
                        dPeriodDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDateValue, nTranche, "Y", nCpnPeriodicity);
                        PaymentDaysBet = GetDaysDifference(dtSettlementDate, stcTempSinkCurrent.SinkDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                        RedemptionDaysBet = GetDaysDifference(stcTempSinkCurrent.SinkDate, dtNextCouponDateValue, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                        dTotalCouponAmt = m_nAccruedAmt + stcTempSinkCurrent.Multiplier * (dCurrentCouponAmt * (stcTempSinkCurrent.Balance * RedemptionDaysBet + (stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * PaymentDaysBet));
                    }
                    else
                    {
                        // Neither step nor sink in the tail: balance × current coupon × the
                        // settlement-to-maturity fraction set earlier.
                        dTotalCouponAmt = m_nAccruedAmt + stcTempSinkCurrent.Multiplier * stcTempSinkCurrent.Balance * (dCurrentCouponAmt * dAccrualDays);
                    }
                }
                else
                {
                    // Before the first coupon, that coupon is the next-coupon amount scaled by
                    // dValuationDays and then compounded to maturity. After that the schedule
                    // advances one date, and the step rate applies if the step is already passed.
                    if (DateTime.Compare(dtSettlementDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                    {
                        nCouponCount++;
                        dTotalCouponAmt = dNextCouponAmt * dValuationDays;

                        m_nInterest += dTotalCouponAmt * (Math.Pow(dCumPerCouponAmt, (m_nCouponNumber - nCouponCount + dValDays) * (1 / (nCpnPeriodicity * 1.0))) - 1);

                        dtLastCouponDateValue = dtNextCouponDateValue;
                        if (DateTime.Compare(dtStepDate.Date, dtLastCouponDateValue.Date) <= 0)
                        {
                            dCurrentCouponAmt = caltemp;
                        }
                        // The schedule must hold a date after every coupon before maturity. A
                        // missing date throws, and the catch logs it and clears the outputs.
                        dtNextCouponDateValue = Convert.ToDateTime(arlalScheduleDate[nScheduleIndex + 1]);
                        nScheduleIndex++;
                    }

                    // Each pass handles one coupon date before maturity. The coupon counter also
                    // sets how many periods each flow is compounded to maturity.
                    dPeriodCoupon = 0;

                    while (DateTime.Compare(dtNextCouponDateValue.Date, dtMaturityDate.Date) < 0)
                    {
                        nCouponCount++;

                        // Applies at most one sinking row per period: the one whose date falls in
                        // (last, next]. The rate is turned from percent to a fraction, the balance
                        // is cut and SinkTill raised, and the principal paid is recorded. Example:
                        // rate 10 gives 0.1, Balance 0.8 goes to 0.7, and PrincipleSink is 0.1 ×
                        // 80 = 8. Then the next row's date is queued.
                        if (DateTime.Compare(dtLastCouponDateValue.Date, stcTempSinkCurrent.NextSinkDate.Date) < 0 && DateTime.Compare(stcTempSinkCurrent.NextSinkDate.Date, dtNextCouponDateValue.Date) <= 0 && nSinkIndex < nNIPCount)
                        {
                            stcTempSinkCurrent.SinkVal = Convert.ToDouble(dsNIPInfo.Tables[0].Rows[nSinkIndex]["nScheduleRate"]) / 100;
                            stcTempSinkCurrent.Balance = stcTempSinkCurrent.Balance - stcTempSinkCurrent.SinkVal;
                            stcTempSinkCurrent.SinkTill = stcTempSinkCurrent.SinkTill + stcTempSinkCurrent.SinkVal;
                            stcTempSinkCurrent.SinkDate = Convert.ToDateTime(dsNIPInfo.Tables[0].Rows[nSinkIndex]["dtScheduleDate"]);
                            stcTempSinkCurrent.PrincipleSink = stcTempSinkCurrent.SinkVal * dRedemValue;
                            nSinkIndex++;
                            if (nSinkIndex < nNIPCount)
                            {
                                stcTempSinkCurrent.NextSinkDate = Convert.ToDateTime(dsNIPInfo.Tables[0].Rows[nSinkIndex]["dtScheduleDate"]);
                            }
                        }

                        // A period containing the step date gets the same three-way slicing as the
                        // next-coupon case. Afterwards the running coupon switches to the step
                        // rate for all later periods.
                        if (DateTime.Compare(dtLastCouponDateValue.Date, dtStepDate.Date) < 0 && DateTime.Compare(dtStepDate.Date, dtNextCouponDateValue.Date) <= 0)
                        {
                            if (DateTime.Compare(dtLastCouponDateValue.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(stcTempSinkCurrent.SinkDate.Date, dtNextCouponDateValue.Date) <= 0)
                            {
                                if (DateTime.Compare(stcTempSinkCurrent.SinkDate.Date, dtStepDate.Date) <= 0)
                                {
                                    dPeriodDays = GetDaysDifference(dtLastCouponDateValue, dtNextCouponDateValue, nTranche, "Y", nCpnPeriodicity);
                                    PaymentDaysBet = GetDaysDifference(dtLastCouponDateValue, stcTempSinkCurrent.SinkDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                    RedemptionDaysBet = GetDaysDifference(stcTempSinkCurrent.SinkDate, dtStepDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                    RedemptionDaysBetSett = GetDaysDifference(dtStepDate, dtNextCouponDateValue, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                    dPeriodCoupon = FirstCouponAmtcal * ((stcTempSinkCurrent.SinkVal + stcTempSinkCurrent.Balance) * PaymentDaysBet + stcTempSinkCurrent.Balance * RedemptionDaysBet) + caltemp * (stcTempSinkCurrent.Balance * RedemptionDaysBetSett);
                                }
                                else
                                {
                                    dPeriodDays = GetDaysDifference(dtLastCouponDateValue, dtNextCouponDateValue, nTranche, "Y", nCpnPeriodicity);
                                    PaymentDaysBet = GetDaysDifference(dtLastCouponDateValue, dtStepDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                    RedemptionDaysBet = GetDaysDifference(dtStepDate, stcTempSinkCurrent.SinkDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                    RedemptionDaysBetSett = GetDaysDifference(stcTempSinkCurrent.SinkDate, dtNextCouponDateValue, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                    dPeriodCoupon = caltemp * (stcTempSinkCurrent.Balance * RedemptionDaysBetSett + (stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * RedemptionDaysBet) + FirstCouponAmtcal * PaymentDaysBet * (stcTempSinkCurrent.SinkVal + stcTempSinkCurrent.Balance);
                                }
                            }
                            else
                            {
                                dPeriodDays = GetDaysDifference(dtLastCouponDateValue, dtNextCouponDateValue, nTranche, "Y", nCpnPeriodicity);
                                PaymentDaysBet = GetDaysDifference(dtLastCouponDateValue, dtStepDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                RedemptionDaysBet = GetDaysDifference(dtStepDate, dtNextCouponDateValue, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                dPeriodCoupon = stcTempSinkCurrent.Balance * (PaymentDaysBet * FirstCouponAmtcal + RedemptionDaysBet * caltemp);
                            }

                            dCurrentCouponAmt = caltemp;
                        }
                        else if (DateTime.Compare(dtLastCouponDateValue.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(stcTempSinkCurrent.SinkDate.Date, dtNextCouponDateValue.Date) <= 0)
                        {
                            dPeriodDays = GetDaysDifference(dtLastCouponDateValue, dtNextCouponDateValue, nTranche, "Y", nCpnPeriodicity);
                            PaymentDaysBet = GetDaysDifference(dtLastCouponDateValue, stcTempSinkCurrent.SinkDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                            RedemptionDaysBet = GetDaysDifference(stcTempSinkCurrent.SinkDate, dtNextCouponDateValue, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                            dPeriodCoupon = dCurrentCouponAmt * (stcTempSinkCurrent.Balance * RedemptionDaysBet + (stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * PaymentDaysBet);
                        }
                        else
                        {
                            // No event in the period, so the whole period is at the running rate
                            // on the current balance.
                            dPeriodCoupon = stcTempSinkCurrent.Balance * dCurrentCouponAmt;
                        }

                        // Coupon plus any principal sunk this period is compounded to maturity
                        // with exponent (m_nCouponNumber − nCouponCount + dValDays)/periodicity.
                        // Example: 6 coupons, count 2, dValDays 0.5, periodicity 2 gives
                        // 1.0609^2.25 − 1. The principal is then reset so it counts once, and only
                        // the coupon joins the coupon total.
                        m_nInterest += stcTempSinkCurrent.Multiplier * (dPeriodCoupon + stcTempSinkCurrent.PrincipleSink) * (Math.Pow(dCumPerCouponAmt, (m_nCouponNumber - nCouponCount + dValDays) * (1 / (nCpnPeriodicity * 1.0))) - 1);
                        stcTempSinkCurrent.PrincipleSink = 0;

                        dTotalCouponAmt += stcTempSinkCurrent.Multiplier * dPeriodCoupon;

                        dtLastCouponDateValue = dtNextCouponDateValue;
                        dtNextCouponDateValue = Convert.ToDateTime(arlalScheduleDate[nScheduleIndex + 1]);
                        nScheduleIndex++;
                    }

                    // A sink dated after the last coupon and up to maturity is applied once more
                    // here, so the final stub sees the reduced balance.
                    if (DateTime.Compare(dtLastCouponDateValue.Date, stcTempSinkCurrent.NextSinkDate.Date) < 0 && DateTime.Compare(stcTempSinkCurrent.NextSinkDate.Date, dtMaturityDate.Date) <= 0 && nSinkIndex < nNIPCount)
                    {
                        stcTempSinkCurrent.SinkVal = Convert.ToDouble(dsNIPInfo.Tables[0].Rows[nSinkIndex]["nScheduleRate"]) / 100;
                        stcTempSinkCurrent.Balance = stcTempSinkCurrent.Balance - stcTempSinkCurrent.SinkVal;
                        stcTempSinkCurrent.SinkTill = stcTempSinkCurrent.SinkTill + stcTempSinkCurrent.SinkVal;
                        stcTempSinkCurrent.SinkDate = Convert.ToDateTime(dsNIPInfo.Tables[0].Rows[nSinkIndex]["dtScheduleDate"]);
                        stcTempSinkCurrent.PrincipleSink = stcTempSinkCurrent.SinkVal * dRedemValue;
                        nSinkIndex++;
                        if (nSinkIndex < nNIPCount)
                        {
                            stcTempSinkCurrent.NextSinkDate = Convert.ToDateTime(dsNIPInfo.Tables[0].Rows[nSinkIndex]["dtScheduleDate"]);
                        }
                    }

                    // The final stub runs only when dValDays is positive. Its coupon joins the
                    // coupon total but not the reinvestment interest. The period length in "Y"
                    // mode still ends at the next schedule date, while the slices end at maturity.
                    if (dValDays > 0)
                    {
                        if (DateTime.Compare(dtLastCouponDateValue.Date, dtStepDate.Date) < 0 && DateTime.Compare(dtStepDate.Date, dtMaturityDate.Date) <= 0)
                        {
                            if (DateTime.Compare(dtLastCouponDateValue.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(stcTempSinkCurrent.SinkDate.Date, dtMaturityDate.Date) <= 0)
                            {
                                if (DateTime.Compare(stcTempSinkCurrent.SinkDate.Date, dtStepDate.Date) <= 0)
                                {
                                    dPeriodDays = GetDaysDifference(dtLastCouponDateValue, dtNextCouponDateValue, nTranche, "Y", nCpnPeriodicity);
                                    PaymentDaysBet = GetDaysDifference(dtLastCouponDateValue, stcTempSinkCurrent.SinkDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                    RedemptionDaysBet = GetDaysDifference(stcTempSinkCurrent.SinkDate, dtStepDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                    RedemptionDaysBetSett = GetDaysDifference(dtStepDate, dtNextCouponDateValue, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                    dPeriodCoupon = FirstCouponAmtcal * ((stcTempSinkCurrent.SinkVal + stcTempSinkCurrent.Balance) * PaymentDaysBet + stcTempSinkCurrent.Balance * RedemptionDaysBet) + caltemp * (stcTempSinkCurrent.Balance * RedemptionDaysBetSett);
                                }
                                else
                                {
                                    dPeriodDays = GetDaysDifference(dtLastCouponDateValue, dtNextCouponDateValue, nTranche, "Y", nCpnPeriodicity);
                                    PaymentDaysBet = GetDaysDifference(dtLastCouponDateValue, dtStepDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                    RedemptionDaysBet = GetDaysDifference(dtStepDate, stcTempSinkCurrent.SinkDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                    RedemptionDaysBetSett = GetDaysDifference(stcTempSinkCurrent.SinkDate, dtNextCouponDateValue, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                    dPeriodCoupon = caltemp * (stcTempSinkCurrent.Balance * RedemptionDaysBetSett + (stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * RedemptionDaysBet) + FirstCouponAmtcal * PaymentDaysBet * (stcTempSinkCurrent.SinkVal + stcTempSinkCurrent.Balance);
                                }
                            }
                            else
                            {
                                dPeriodDays = GetDaysDifference(dtLastCouponDateValue, dtNextCouponDateValue, nTranche, "Y", nCpnPeriodicity);
                                PaymentDaysBet = GetDaysDifference(dtLastCouponDateValue, dtStepDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                RedemptionDaysBet = GetDaysDifference(dtStepDate, dtMaturityDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                                dPeriodCoupon = stcTempSinkCurrent.Balance * (PaymentDaysBet * FirstCouponAmtcal + RedemptionDaysBet * caltemp);
                            }
                        }
                        else if (DateTime.Compare(dtLastCouponDateValue.Date, stcTempSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(stcTempSinkCurrent.SinkDate.Date, dtMaturityDate.Date) <= 0)
                        {
                            dPeriodDays = GetDaysDifference(dtLastCouponDateValue, dtNextCouponDateValue, nTranche, "Y", nCpnPeriodicity);
                            PaymentDaysBet = GetDaysDifference(dtLastCouponDateValue, stcTempSinkCurrent.SinkDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                            RedemptionDaysBet = GetDaysDifference(stcTempSinkCurrent.SinkDate, dtMaturityDate, nTranche, "D", nCpnPeriodicity) / dPeriodDays;
                            dPeriodCoupon = dCurrentCouponAmt * (stcTempSinkCurrent.Balance * RedemptionDaysBet + (stcTempSinkCurrent.Balance + stcTempSinkCurrent.SinkVal) * PaymentDaysBet);
                        }
                        else
                        {
                            // No event in the stub: balance × stub fraction × running rate.
                            dPeriodCoupon = stcTempSinkCurrent.Balance * dValDays * dCurrentCouponAmt;
                        }

                        dTotalCouponAmt += stcTempSinkCurrent.Multiplier * dPeriodCoupon;
                    }
                }

                m_nTotalCouponAmt = dTotalCouponAmt;

                #region Calculation of the duration and convexity parameters

                // The duration must be taken while m_nYTM is still a fraction, before the percent
                // conversion below. Note that stcSinkCurrent is passed here, not the structure the
                // loop changed.
                m_nDuration = CalcSSinkableStepRateDuration(m_nYTM, nCpnPeriodicity, dtLastCouponDate, dtNextCouponDate, nNipIndex, arlalScheduleDate, strKey, dAmortizedYield, dRedemValue, dCouponAmt, dAccrualDays, dValDays, dValuationDays, dConvAccrualPeriod, dtSettlementDate, dtMaturityDate, FirstCouponAmtcal, caltemp, nTranche, dtStepDate, dsNIPInfo, nSinkingCount, stcSinkCurrent);

                // Example: duration 4, yield 0.08, 2 coupons gives 4/1.04 ≈ 3.846.
                m_nMDuration = m_nDuration / (1.0 + m_nYTM / nCpnPeriodicity);

                // A second modified duration at the yield raised by cAccuracy2 gives the slope of
                // modified duration for convexity.
                dModifiedDurFactor = CalcSSinkableStepRateDuration(m_nYTM + cAccuracy2, nCpnPeriodicity, dtLastCouponDate, dtNextCouponDate, nNipIndex, arlalScheduleDate, strKey, dAmortizedYield, dRedemValue, dCouponAmt, dAccrualDays, dValDays, dValuationDays, dConvAccrualPeriod, dtSettlementDate, dtMaturityDate, FirstCouponAmtcal, caltemp, nTranche, dtStepDate, dsNIPInfo, nSinkingCount, stcSinkCurrent);
                dModifiedDurFactor = dModifiedDurFactor / (1.0 + (m_nYTM + cAccuracy2) / nCpnPeriodicity);

                // Convexity is the square of modified duration less its finite-difference slope
                // over the cAccuracy2 bump, scaled by cPVPBf.
                m_nConvexity = cPVPBf * (Math.Pow(m_nMDuration, 2) - (dModifiedDurFactor - m_nMDuration) / cAccuracy2);
                #endregion

                // Example: 0.08 paid twice a year gives 1.04² − 1 = 0.0816.
                m_nAnnualEqYTM = Math.Pow(1 + m_nYTM / nCpnPeriodicity, nCpnPeriodicity) - 1;

                // Only these three yields become percents; PVPB, duration and convexity keep the
                // units computed above.
                m_nCurrentYield *= 100;
                m_nAnnualEqYTM *= 100;
                m_nYTM *= 100;

                m_nTotalPrincipal = m_nLTPAmt + m_nAccruedAmt;
                m_nPrincipal = m_nLTPAmt;

                // A negative compounding rate, possible when the reinvestment rate falls back to a
                // negative yield, makes the growth terms negative. The sum is floored at zero.
                if (m_nInterest < 0)
                {
                    m_nInterest = 0;
                }

                // Gross return is redemption still due plus coupons plus reinvestment interest.
                // The profit subtracts price consideration plus accrued interest.
                m_nGrossTotal = m_nRedemAmt + m_nTotalCouponAmt + m_nInterest;
                m_nProfit = m_nGrossTotal - m_nTotalPrincipal;
            }
            catch (Exception objException)
            {
                // Any parse, index or arithmetic exception is logged as severe under this method's
                // name, and the outputs are cleared. Nothing is rethrown.
                CErrorLog.WriteLog(m_strFormName, "CalculationForSinkableStepRateBond()", objException.Message, (short)CEConstants.eErrorType.Severe);
                ClearOutputParameters();
            }
            finally
            {
                // Form.Invoke runs the status delegate on the form's UI thread and waits for it.
                // It fires for every outcome, so the row's status is updated after early returns
                // and failures alike.
                f_objForm.Invoke(m_objDelProcessStatus, new object[] { nIndex, strKey, strKeyForIndex, bIsFromThread });
            }
        }

        #endregion
    }
}
