/*
 * Computes price, yield, accrued interest, reinvestment interest, price value of a basis point,
 * duration, convexity and profit for one fixed-rate sinkable bond row of the calculator grid.
 * CalculationForFixRateSinkableBond takes a row index and that row's two keys, parses the
 * pipe-separated KeyForIndex string into bond terms and loads the sink schedule. It then fills the
 * form's m_n output fields in a fixed order and writes the price or yield back to m_objDataTable
 * and the grid. CalcDuration is a separate weighted-average-time routine that reads the shared
 * fields m_nNextCouponAmt, m_nRedemAmt, m_nCouponNumber and m_dtFirstCouponDateOnCalc, which the
 * main method also sets. Every exit from the main method, including early returns and exceptions,
 * ends by invoking the status delegate on the form.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Security.Principal;

using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Returns the present-value-weighted average time of the remaining payments. Time is
        /// counted in coupon periods and divided by f_nCouponFreq. Each flow's present value times
        /// its time goes into arrDesDedCpn, and the result is the sum of those products over the
        /// sum of present values. nDuration changes only in the final loop, which cannot throw. So
        /// any earlier exception, such as a coupon date list that is too short or more flows than
        /// the array holds, is logged and 0 is returned.
        /// </summary>
        private double CalcDuration(double f_nYTM, int f_nCouponFreq, DateTime f_nLIPDate, DateTime f_nNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, string f_strKey, double f_nRatioRedemAt, double f_nFaceVal, double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays, double f_nRatioLastCpnMattolastCpnNxtCpn, double f_nRatioIssueFirstCpntoCpnDays, double f_nRatioSettNIPtoFirstCpn, DateTime f_dtSettDate, DateTime f_dtRedemDate)
        {
            double nDuration = 0;
            try
            {


                // Clamping writes the shared field itself, so later readers see 1. It guarantees
                // arrDesDedCpn has at least two slots, which cases 1 and 2 need because the final
                // loop reads index 1 after they increment nCpnIndex.
                if (m_nCouponNumber < 1)
                {
                    m_nCouponNumber = 1;
                }
                double nPV = 0.0f;

                // One slot per cash flow. Case 3 writes a slot for each coupon date before
                // redemption plus one for redemption, so a schedule with more than m_nCouponNumber
                // + 1 flows throws IndexOutOfRangeException and the method returns 0.
                double[] arrDesDedCpn = new double[m_nCouponNumber + 1];
                double nSum = 0.0f;
                // Per-period discount base: a YTM of 0.08 with frequency 2 gives 1.04, and a flow
                // t periods away is divided by 1.04^t.
                double nDiscountYield = 1.0f + f_nYTM / f_nCouponFreq;
                int nCpnIndex = 0;
                double nDaysBtwFirstCpnDateandSettDate = 0.0;

                DateTime enSettlement = f_dtSettDate;
                DateTime enRedemptionDate = f_dtRedemDate;
                DateTime tmCpnDate = f_nNIPDate;
                // tmCpnDate and iDatesIndex walk f_objCpnDatesArrList together, starting from the
                // NIP position. Each step reads index iDatesIndex + 1, so the list must hold a
                // date on or after redemption, or Convert throws and the catch returns 0.
                int iDatesIndex = f_nNIPIndexOfArray;

                // Case1()
                if (DateTime.Compare(enSettlement.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(enRedemptionDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    // Case 1: settlement and redemption both fall before the first coupon, so the
                    // only flow is the odd first coupon. It is scaled by the issue-to-first-coupon
                    // ratio and by the settlement-to-NIP fraction, then discounted over that same
                    // fraction of a period.
                    nDaysBtwFirstCpnDateandSettDate = nCpnIndex + f_nRatioSettNIPtoCpnDays;
                    nPV = m_nNextCouponAmt * f_nRatioIssueFirstCpntoCpnDays * (f_nRatioSettNIPtoCpnDays / Math.Pow(nDiscountYield, nDaysBtwFirstCpnDateandSettDate));
                    nSum = nSum + nPV;
                    // Time weight in years: with a fraction of 0.5 and frequency 2, this flow
                    // counts at 0.25.
                    arrDesDedCpn[nCpnIndex] = nPV * nDaysBtwFirstCpnDateandSettDate * (1.0f / ((double)f_nCouponFreq * 1.0f));
                    nCpnIndex++;
                }
                // Case2()
                else if (DateTime.Compare(f_nLIPDate.Date, enSettlement.Date) <= 0 && DateTime.Compare(enSettlement.Date, f_nNIPDate.Date) < 0 && DateTime.Compare(enRedemptionDate.Date, f_nNIPDate.Date) < 0)
                {
                    // Case 2: settlement lies in [LIP, NIP) and redemption falls before NIP. The
                    // single flow is m_nNextCouponAmt times the settlement-to-NIP fraction,
                    // discounted over that fraction.
                    nDaysBtwFirstCpnDateandSettDate = nCpnIndex + f_nRatioSettNIPtoCpnDays;
                    nPV = m_nNextCouponAmt * (f_nRatioSettNIPtoCpnDays / Math.Pow(nDiscountYield, nDaysBtwFirstCpnDateandSettDate));
                    nSum = nSum + nPV;
                    arrDesDedCpn[nCpnIndex] = nPV * nDaysBtwFirstCpnDateandSettDate * (1 / ((double)f_nCouponFreq * 1.0f));
                    nCpnIndex++;
                }
                else // Case3()
                {
                    // Case3(bc1)
                    if (DateTime.Compare(enSettlement.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                    {
                        // Case 3 with settlement before the first coupon: the odd first coupon is
                        // scaled only by the issue-to-first-coupon ratio. Both cursors then
                        // advance, so the loop below starts from the next regular date.
                        nDaysBtwFirstCpnDateandSettDate = nCpnIndex + f_nRatioSettNIPtoCpnDays;
                        nPV = m_nNextCouponAmt * f_nRatioIssueFirstCpntoCpnDays / Math.Pow(nDiscountYield, nDaysBtwFirstCpnDateandSettDate);
                        nSum = nSum + nPV;
                        arrDesDedCpn[nCpnIndex] = nPV * nDaysBtwFirstCpnDateandSettDate * (1 / ((double)f_nCouponFreq * 1.0f));
                        tmCpnDate = Convert.ToDateTime(f_objCpnDatesArrList[iDatesIndex + 1]);
                        nCpnIndex = nCpnIndex + 1;
                        iDatesIndex = iDatesIndex + 1;
                    }

                    // Case3() Common for all Sub Cases
                    while (DateTime.Compare(tmCpnDate.Date, enRedemptionDate.Date) < 0)
                    {
                        // Each regular coupon date before redemption adds m_nNextCouponAmt,
                        // discounted over nCpnIndex plus the settlement fraction. With a fraction
                        // of 0.4 the flows sit at 0.4, 1.4, 2.4 periods. The loop stops at the
                        // first date on or after redemption, so that date is never paid as a plain
                        // coupon.
                        nDaysBtwFirstCpnDateandSettDate = nCpnIndex + f_nRatioSettNIPtoCpnDays;
                        nPV = m_nNextCouponAmt / Math.Pow(nDiscountYield, nDaysBtwFirstCpnDateandSettDate);
                        nSum = nSum + nPV;
                        arrDesDedCpn[nCpnIndex] = nPV * nDaysBtwFirstCpnDateandSettDate * (1 / ((double)f_nCouponFreq * 1.0f));
                        tmCpnDate = Convert.ToDateTime(f_objCpnDatesArrList[iDatesIndex + 1]);
                        iDatesIndex = iDatesIndex + 1;
                        nCpnIndex = nCpnIndex + 1;
                    }

                    // Case3(bc2)
                    nDaysBtwFirstCpnDateandSettDate = nCpnIndex + f_nRatioSettNIPtoCpnDays;
                    // The final flow is redemption plus a coupon scaled by the last-period ratio.
                    // A ratio below 1 pulls its time back by the missing part: index 3, fraction
                    // 0.4 and ratio 0.5 give 3.4 + 0.5 − 1 = 2.9 periods.
                    if (f_nRatioLastCpnMattolastCpnNxtCpn < 1.0f)
                    {
                        nDaysBtwFirstCpnDateandSettDate = nDaysBtwFirstCpnDateandSettDate + f_nRatioLastCpnMattolastCpnNxtCpn - 1;
                    }
                    nPV = (m_nRedemAmt + m_nNextCouponAmt * f_nRatioLastCpnMattolastCpnNxtCpn) / Math.Pow(nDiscountYield, nDaysBtwFirstCpnDateandSettDate);
                    nSum = nSum + nPV;
                    arrDesDedCpn[nCpnIndex] = nPV * nDaysBtwFirstCpnDateandSettDate * (1 / ((double)f_nCouponFreq * 1.0f));
                }

                // The nSum test keeps duration at 0 instead of producing NaN or infinity when
                // every flow discounts to zero, for example when both the coupon and redemption
                // amounts are 0.
                for (int nIndex = 0; nIndex <= nCpnIndex; nIndex++)
                {
                    if (nSum != 0)
                        nDuration += arrDesDedCpn[nIndex] / nSum;
                }

                return nDuration;

            }
            catch (Exception e)
            {
                // Logs the failure and returns 0, because nDuration has not yet been accumulated
                // at any point where an exception can occur.
                CErrorLog.WriteLog(m_strFormName, "CalcDuration()", e.Message, EnumSeverity.EXCEPTION);
                return nDuration;
            }
        }


        /// <summary>
        /// f_objValue carries the grid row index, that row's Key, its KeyForIndex and a flag that
        /// suppresses grid updates. Results are left in the form's m_n fields; m_nYTM,
        /// m_nCurrentYield and m_nAnnualEqYTM end in percent. Any exception is logged and clears
        /// all outputs.
        /// </summary>
        private void CalculationForFixRateSinkableBond(Form f_objForm, object[] f_objValue)
        {
            // These four are declared outside the try block so that finally can send the same
            // request values to the status delegate, even after an early return or an exception.
            int iIndexCount = 0;
            string nCurrentKey = "";
            string nCurrentIndexKey = "";
            bool bDisableEvent = false;
            try
            {
                // Convert throws if an element is missing or malformed. The catch then clears
                // outputs, and finally still reports with whatever values were parsed so far.
                iIndexCount = Convert.ToInt32(f_objValue[0]);
                nCurrentKey = Convert.ToString(f_objValue[1]);
                nCurrentIndexKey = Convert.ToString(f_objValue[2]);
                bDisableEvent = Convert.ToBoolean(f_objValue[3]);
                string nProductType = "";
                double nNormalPrice = 0;
                double nNormalYtm = 0;
                int nCouponFreq = 0;
                int nLastCouponFreq = 0;
                double nIntialFaceValue = 0;
                double nCouponRate = 0;
                double nAmountIssued = 0;
                DateTime nIssueDate = default(DateTime);
                DateTime nInterestAccrualDate = default(DateTime);
                DateTime nRedemptionDate = default(DateTime);
                DateTime nLIPDate = default(DateTime);
                DateTime nNIPDate = default(DateTime);
                string nPrescriptionRate = "";
                double nForwardYield = 0;
                //Added in Phase II
                DateTime tCalculationDate = default(DateTime);
                // Price or yield flag entered by the user
                string nUserLTPorLTYValue = "";
                int Multiplier = 0;
                // An index past the end of the table ends the call without clearing the previous
                // outputs; the finally block still reports status.
                if (iIndexCount + 1 > m_objDataTable.Rows.Count)
                {
                    return;
                }

                string strBondDataTableKey = Convert.ToString(m_objDataTable.Rows[iIndexCount]["Key"]);
                string strBondDataTableKeyForIndex = Convert.ToString(m_objDataTable.Rows[iIndexCount]["KeyForIndex"]);
                // If the row at this index now carries different keys, the request no longer
                // matches the row and is dropped without any calculation.
                if (strBondDataTableKey != nCurrentKey || strBondDataTableKeyForIndex != nCurrentIndexKey)
                {
                    return;
                }


                // Take overall bond information from Key For Index string.
                string[] nBondArray = strBondDataTableKeyForIndex.Split('|');
                // At least 20 fields (indices 0–19) are required. After this check, every later
                // Length test in this method is already met.
                if (nBondArray.Length <= 19)
                {
                    return;
                }

                if (nBondArray.Length > 0)
                {
                    nProductType = nBondArray[0];
                }
                // Take Normal Price and Normal YTM from Summary Grid, input by user
                if (nProductType == "SB")
                {
                    // For product type "SB", the P/Y flag comes from m_objLTPorLTYStringHashTable
                    // by row Key, and the value comes from m_objLTPHashTable or m_objLTYHashTable.
                    // A missing key or any other flag leaves both price and yield at 0.
                    if (m_objLTPorLTYStringHashTable.ContainsKey(strBondDataTableKey))
                    {
                        nUserLTPorLTYValue = Convert.ToString(m_objLTPorLTYStringHashTable[strBondDataTableKey]);
                        if (nUserLTPorLTYValue == "P") // Price
                        {
                            // With bDisableEvent set, neither the custom marker nor any grid cell
                            // is touched. The price and yield text columns of m_objDataTable are
                            // still written.
                            if (!bDisableEvent) m_objDataTable.Rows[iIndexCount][TERMINAL_COLUMN_CUSTOM] = "UMP"; //user modified price for bond
                            if (((DataGridView)m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bDisableEvent)
                            {
                                ((DataGridView)m_dgvGridView)[TERMINAL_COLUMN_CUSTOM, iIndexCount].Value = "UMP";
                            }

                            if (m_objLTPHashTable.ContainsKey(strBondDataTableKey))
                            {
                                nNormalPrice = Convert.ToDouble(m_objLTPHashTable[strBondDataTableKey]);
                                // The price is still in percent of face here, for example 98.5.
                                // The table gets text formatted with m_strRoundOffConstant, and
                                // the grid gets a number rounded to m_nRoundOffConstant digits.
                                m_objDataTable.Rows[iIndexCount][TERMINAL_COLUMN_NPRICE] = ((double)nNormalPrice).ToString(m_strRoundOffConstant);
                                if (((DataGridView)m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_NPRICE) && !bDisableEvent)
                                {
                                    ((DataGridView)m_dgvGridView)[TERMINAL_COLUMN_NPRICE, iIndexCount].Value = Math.Round(nNormalPrice,m_nRoundOffConstant);
                                }
                            }
                        }
                        else if (nUserLTPorLTYValue == "Y") //YTM
                        {
                            if (!bDisableEvent) m_objDataTable.Rows[iIndexCount][TERMINAL_COLUMN_CUSTOM] = "UMY"; //user modified YTM for bond
                            if (((DataGridView)m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bDisableEvent)
                            {
                                ((DataGridView)m_dgvGridView)[TERMINAL_COLUMN_CUSTOM, iIndexCount].Value = "UMY";
                            }

                            
                            if (m_objLTYHashTable.ContainsKey(strBondDataTableKey))
                            {
                                nNormalYtm = Convert.ToDouble(m_objLTYHashTable[strBondDataTableKey]);
                                m_objDataTable.Rows[iIndexCount][TERMINAL_COLUMN_NYTM] = ((double)nNormalYtm).ToString(m_strRoundOffConstant);
                                if (((DataGridView)m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_NYTM) && !bDisableEvent)
                                {
                                    ((DataGridView)m_dgvGridView)[TERMINAL_COLUMN_NYTM, iIndexCount].Value = Math.Round(nNormalYtm,m_nRoundOffConstant);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // For other product types, the flag is field 18 and the value is field 3 of
                    // the key string, and the markers are UCP/UCY instead of UMP/UMY.
                    if (nBondArray.Length > 18)
                    {
                        nUserLTPorLTYValue = Convert.ToString(nBondArray[18]);
                    }
                    if (nUserLTPorLTYValue == "P") // Price
                    {
                        if (!bDisableEvent) m_objDataTable.Rows[iIndexCount][TERMINAL_COLUMN_CUSTOM] = "UCP"; //user modified price for bond
                        if (((DataGridView)m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bDisableEvent)
                        {
                            ((DataGridView)m_dgvGridView)[TERMINAL_COLUMN_CUSTOM, iIndexCount].Value = "UCP";
                        }
                        
                        if (nBondArray.Length > 3)
                        {
                            nNormalPrice = Convert.ToDouble(nBondArray[3]);
                            m_objDataTable.Rows[iIndexCount][TERMINAL_COLUMN_NPRICE] = ((double)nNormalPrice).ToString(m_strRoundOffConstant);
                            if (((DataGridView)m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_NPRICE) && !bDisableEvent)
                            {
                                ((DataGridView)m_dgvGridView)[TERMINAL_COLUMN_NPRICE, iIndexCount].Value = Math.Round(nNormalPrice, m_nRoundOffConstant);
                            }
                        }
                    }
                    else if (nUserLTPorLTYValue == "Y") //YTM
                    {
                        if (!bDisableEvent) m_objDataTable.Rows[iIndexCount][TERMINAL_COLUMN_CUSTOM] = "UCY"; //user modified YTM for bond
                        if (((DataGridView)m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bDisableEvent)
                        {
                            ((DataGridView)m_dgvGridView)[TERMINAL_COLUMN_CUSTOM, iIndexCount].Value = "UCY";
                        }
                       
                        if (nBondArray.Length > 3)
                        {
                            nNormalYtm = Convert.ToDouble(nBondArray[3]);
                            m_objDataTable.Rows[iIndexCount][TERMINAL_COLUMN_NYTM] = ((double)nNormalYtm).ToString(m_strRoundOffConstant);
                            if (((DataGridView)m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_NYTM) && !bDisableEvent)
                            {
                                ((DataGridView)m_dgvGridView)[TERMINAL_COLUMN_NYTM, iIndexCount].Value = Math.Round(nNormalYtm, m_nRoundOffConstant);
                            }
                        }
                    }
                }


                //Take Base Coupon Frequency form string index 
                if (nBondArray.Length > 2)
                {
                    // Field layout: 2 coupon frequency, 4 initial face value, 5 last coupon
                    // frequency, 6 coupon rate in percent, 7 amount issued, 8 issue date, 9
                    // interest accrual date, 10 redemption date, 11 LIP, 12 NIP, 14 prescription
                    // rate or "~", 15 optional first coupon date, 16 calculation date, 19
                    // multiplier.
                    nCouponFreq = Convert.ToInt32(nBondArray[2]);
                }

                if (nBondArray.Length > 4)
                {
                    nIntialFaceValue = Convert.ToDouble(nBondArray[4]);
                }

                if (nBondArray.Length > 5)
                {
                    nLastCouponFreq = Convert.ToInt32(nBondArray[5]);
                }

                if (nBondArray.Length > 6)
                {
                    nCouponRate = Convert.ToDouble(nBondArray[6]);
                }

                if (nBondArray.Length > 7)
                {
                    nAmountIssued = Convert.ToDouble(nBondArray[7]);
                }

                if (nBondArray.Length > 8)
                {
                    nIssueDate = Convert.ToDateTime(nBondArray[8]);
                }

                if (nBondArray.Length > 9)
                {
                    nInterestAccrualDate  = Convert.ToDateTime(nBondArray[9]);
                }

                if (nBondArray.Length > 10)
                {
                    nRedemptionDate = Convert.ToDateTime(nBondArray[10]);
                }

                if (nBondArray.Length > 11)
                {
                    nLIPDate = Convert.ToDateTime(nBondArray[11]);
                }

                if (nBondArray.Length > 12)
                {
                    nNIPDate = Convert.ToDateTime(nBondArray[12]);
                }

                if (nBondArray.Length > 14)
                {
                    nPrescriptionRate = nBondArray[14];
                }

                if (nBondArray.Length > 15 && nBondArray[15] != "")
                {
                    // An empty field 15 keeps whatever first coupon date the form field already
                    // holds from an earlier calculation.
                    m_dtFirstCouponDateOnCalc = Convert.ToDateTime(nBondArray[15]);
                }
                //Phase II Changes
                if (nBondArray.Length > 19)
                {
                    Multiplier = Convert.ToInt32(nBondArray[19]);
                }

                //Added in Phase II
                tCalculationDate = default(DateTime);
                if (nBondArray.Length > 16)
                {
                    tCalculationDate = Convert.ToDateTime(nBondArray[16]);
                }


                // Outputs are reset only after all inputs have parsed. Returns before this point
                // leave the previous results in place.
                ClearOutputParameters();

                // Store Base date info in ARRAY LIST
                SinkCurrent objSinkBase = default(SinkCurrent);
                ArrayList arrayBaseDates = new ArrayList();
                int nIndex = 0;
                // GetNIPIndex fills arrayBaseDates with coupon dates and returns the NIP's
                // position. That index seeds both the duration calls and the nNipChangeCnt cursor
                // below.
                nIndex = GetNIPIndex(Multiplier, nNIPDate, ref arrayBaseDates);
                if (arrayBaseDates.Count == 0)
                {
                    return;
                }
                // Store BASE DATE info in ARRAY LIST

                // SINK Schedule info from dataset //
              int nSinkScheduleCount = 0;
              // An empty DataSet stands for "no schedule": with no tables, nSinkScheduleCount
              // stays 0 and the interest loop applies no further sinks.
              DataSet objScheduledInfo = new DataSet();

              // The schedule is fetched only when m_delEventScheduleDateInfoformShow is set, and
              // filled by m_delGetEventBondScheduleInfo when that delegate is also set.
              if (m_delEventScheduleDateInfoformShow != null)
                {
                    if (m_delGetEventBondScheduleInfo != null)
                    {
                        m_delGetEventBondScheduleInfo(Multiplier, ref objScheduledInfo);
                    }

                    // get the SINKABLE value only...
                    if (objScheduledInfo.Tables.Count > 0)
                    {
                        // The row filter keeps only 'SNK' rows. ToTable copies the filtered view
                        // into a new single-table DataSet, so later row indexes count sink events
                        // only.
                        DataView orderDV = objScheduledInfo.Tables[0].DefaultView;
                        orderDV.RowFilter = "[sScheduleType] = 'SNK'";
                        objScheduledInfo = new DataSet();
                        objScheduledInfo.Tables.Add(orderDV.ToTable());
                    }
                }

                if (objScheduledInfo.Tables.Count > 0)
                {
                    nSinkScheduleCount = objScheduledInfo.Tables[0].Rows.Count; //number of event
                }
                
                // SINK Schedule info from dataset //
                m_dtIssueDateOnCalc = nIssueDate;
                double nTimeFactor1 = 0;
                double nTimeFactor2 = 0;
                // 12 / nLastCouponFreq is integer division: frequency 2 gives 6 months, 4 gives 3
                // and 5 gives 2, while 0 throws and clears outputs. If LIP plus one period lies
                // after the calculation date, it replaces the parsed NIP.
                DateTime dDateToFindExp = nLIPDate.AddMonths(12 / nLastCouponFreq);
                if (DateTime.Compare(dDateToFindExp.Date, tCalculationDate.Date) > 0)
                {
                    nNIPDate = dDateToFindExp;
                }
                // Fills the two time factors by ref. nTimeFactor2 is the divisor that turns day
                // counts into fractions of a regular coupon period throughout this method.
                GetBondDaysDifference(nCouponFreq, nLastCouponFreq, ref nTimeFactor1, ref nTimeFactor2, nLIPDate, nNIPDate);

                // Initialize Base variables Info
                int nSinkScheduleIndex = 0;
                double nSettToSinkDateDifference = 0;
                double nSettToSinkDateYearDifference = 0;
                double nSinkToLipDateYearDifference = 0;

                object objSink = new object();
                // LoadSinkStrc builds the SinkCurrent state, boxed through objSink, and returns
                // the schedule position that the interest loop starts from. A return of −1 aborts
                // after outputs were already cleared.
                nSinkScheduleIndex = LoadSinkStrc(ref objSink, nIntialFaceValue, objScheduledInfo, nNIPDate, nInterestAccrualDate);
                if (nSinkScheduleIndex == -1) return;  // Sink date not found

                objSinkBase = (SinkCurrent)objSink;
                // The issued amount is reduced by SinkTillSett percent: 1,000,000 with 20 becomes
                // 800,000. Every later amount uses the reduced figure.
                nAmountIssued = nAmountIssued * (1 - objSinkBase.SinkTillSett / 100);


                // Create New Sink Current Variable for current calculation.
                SinkCurrent objSinkCurrent = objSinkBase;

                // Normalise ...
                nCouponRate = nCouponRate / 100;
                // nBaseRate is the day count from issue to the first coupon. nRatioIP2Base
                // compares it with a regular period, so a long first coupon gives a ratio above 1.
                double nBaseRate = GetDaysDifference(nIssueDate, m_dtFirstCouponDateOnCalc, nCouponFreq, "D", nLastCouponFreq);
                double nRatioIP2Base = nBaseRate / nTimeFactor2;
                // Coupon per period per 100 of face: a 6% rate, already divided by 100, with
                // frequency 2 gives 3.
                double nCouponInterestPerPeriod = 100 * (nCouponRate / nLastCouponFreq);

                // calculate day difference between settlement date and NIP date and its ratios
                double nSettToNipDateDifference = GetDaysDifference(nInterestAccrualDate, nNIPDate, nCouponFreq, "D", nLastCouponFreq);
                // These express accrual-to-NIP as a fraction of a regular period and of the first
                // period. nCurrBaseRatio is overridden below when the bond ends before NIP or
                // before the first coupon.
                double nCurrBaseRatio = nSettToNipDateDifference / nTimeFactor2;
                double nSettToFirstCpnRatio = nSettToNipDateDifference / nBaseRate;
                // Coupon cash per period on the reduced issued amount: 800,000 at 0.06 / 2 gives
                // 24,000.
                double nNipToCpnDateDiff = nAmountIssued * (nCouponRate / nLastCouponFreq);

                // Redemption amount
                double nTrueBalance = 0;
                // With multiplier 1, face 100, TotalSink 40 and SinkTillSett 20, the redemption
                // amount is 800,000 × (100 × 60 / 10000 + 20 / 100) = 800,000 × 0.8 = 640,000.
                m_nRedemAmt = objSinkCurrent.Multiplier * nAmountIssued * (nIntialFaceValue * (100 - objSinkCurrent.TotalSink) / 10000 + (objSinkCurrent.TotalSink - objSinkCurrent.SinkTillSett) / 100);

                // VOID Copy_of_BaseAmount_Change()
                if (DateTime.Compare(nLIPDate.Date, objSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(nNIPDate.Date, objSinkCurrent.SinkDate.Date) >= 0)
                {
                    // When the current sink date lies in (LIP, NIP], the period's coupon is
                    // blended: the part before the sink is paid on Balance + SinkVal and the rest
                    // on Balance. Fractions 0.25/0.75 with Balance 0.7 and SinkVal 0.1 give 0.8 ×
                    // 0.25 + 0.7 × 0.75 = 0.725, and × 24,000 gives 17,400.
                    nSettToSinkDateDifference = GetDaysDifference(nLIPDate, nNIPDate, nCouponFreq, "Y", nLastCouponFreq);
                    nSettToSinkDateYearDifference = GetDaysDifference(nLIPDate, objSinkCurrent.SinkDate, nCouponFreq, "D", nLastCouponFreq) / nSettToSinkDateDifference;

                    nSinkToLipDateYearDifference = GetDaysDifference(objSinkCurrent.SinkDate, nNIPDate, nCouponFreq, "D", nLastCouponFreq) / nSettToSinkDateDifference;
                    nTrueBalance = objSinkCurrent.Multiplier * nNipToCpnDateDiff * ((objSinkCurrent.Balance + objSinkCurrent.SinkVal) * nSettToSinkDateYearDifference + objSinkCurrent.Balance * nSinkToLipDateYearDifference);
                }
                else
                {
                    // With no sink in the current period, the coupon is paid on the remaining
                    // Balance only. nTrueBalance feeds the accrued amount, current yield, coupon
                    // claims and m_nNextCouponAmt.
                    nTrueBalance = objSinkCurrent.Multiplier * nNipToCpnDateDiff * objSinkCurrent.Balance;
                }
                // END VOID Copy_of_BaseAmount_Change()

                double nTheRateOfLip = GetDaysDifference(nLIPDate, nInterestAccrualDate, nCouponFreq, "D", nLastCouponFreq);
                // Accrued days count from the issue date instead of LIP when the first coupon is
                // still after the accrual date and LIP falls before issue.
                if (DateTime.Compare(m_dtFirstCouponDateOnCalc.Date, nInterestAccrualDate.Date) > 0 && DateTime.Compare(nLIPDate.Date, m_dtIssueDateOnCalc.Date) < 0)
                {
                    nTheRateOfLip = GetDaysDifference(nIssueDate, nInterestAccrualDate, nCouponFreq, "D", nLastCouponFreq);
                }

                // The day count is stored before the ratio overrides, so the displayed accrued
                // days do not depend on them.
                m_nAccrueddays = nTheRateOfLip;

                //Determine Ratio when odd coupon !
                if (DateTime.Compare(nInterestAccrualDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(nRedemptionDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    // The bond is redeemed before its first coupon, so the remaining life is
                    // measured against the first-period length.
                    nCurrBaseRatio = GetDaysDifference(nInterestAccrualDate, nRedemptionDate, nCouponFreq, "D", nLastCouponFreq) / nBaseRate; // always when nSetto1st or nRedemp1st < 1
                }
                else if (DateTime.Compare(nLIPDate.Date, nInterestAccrualDate.Date) <= 0 && DateTime.Compare(nInterestAccrualDate.Date, nNIPDate.Date) < 0 && DateTime.Compare(nRedemptionDate.Date, nNIPDate.Date) < 0)
                {
                    // The bond is redeemed inside the current LIP–NIP period, so the remaining
                    // life is measured against a regular period.
                    nCurrBaseRatio = GetDaysDifference(nInterestAccrualDate, nRedemptionDate, nCouponFreq, "D", nLastCouponFreq) / nTimeFactor2;
                }

                // Calculate Accrued Amount
                if (DateTime.Compare(nInterestAccrualDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(nRedemptionDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0) // Case 3
                {
                    // The three accrued branches mirror the date cases. Before the first coupon,
                    // first-period scaling is used; with a sink between accrual date and NIP, the
                    // pre-sink balance Balance + SinkVal is used; otherwise the current Balance is
                    // used.
                    m_nAccruedAmt = objSinkCurrent.Multiplier * objSinkCurrent.Balance * nNipToCpnDateDiff * nRatioIP2Base * nTheRateOfLip / (nBaseRate * 1.0f);
                }
                else if (DateTime.Compare(nInterestAccrualDate.Date, objSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrent.SinkDate.Date, nNIPDate.Date) <= 0) // Case1
                {
                    m_nAccruedAmt = objSinkCurrent.Multiplier * (objSinkCurrent.Balance + objSinkCurrent.SinkVal) * nTrueBalance * (nTheRateOfLip / nTimeFactor2);
                }
                else
                {
                    m_nAccruedAmt = objSinkCurrent.Multiplier * objSinkCurrent.Balance * nTrueBalance * (nTheRateOfLip / nTimeFactor2);
                }

                // Accrued interest as a percent of the outstanding amount. A zero denominator
                // yields infinity or NaN rather than an exception.
                double nAccruedAmountInPercent = 100 * (m_nAccruedAmt / (nAmountIssued * objSinkCurrent.BalanceTillSett * objSinkCurrent.Multiplier));

                // Calculate Yield To Maturity(PBT)
                double nRtLCpnNxtCpn = 0;
                if (nUserLTPorLTYValue == "Y")
                {
                    double nYtmForChange = 0;
                    // When the user entered a yield, this helper's ref result times 100 becomes
                    // the price. nRtLCpnNxtCpn is passed by ref here and to every yield call, and
                    // its final value drives the last-period terms of the interest and duration
                    // steps.
                    CalcFixRateSinkableYTMProductValue(nNormalYtm / 100, nLastCouponFreq, nCouponFreq, nLIPDate, nNIPDate, nIndex, arrayBaseDates, strBondDataTableKey, nCouponInterestPerPeriod, nCurrBaseRatio, nIntialFaceValue, ref nRtLCpnNxtCpn, nAccruedAmountInPercent, ref nYtmForChange, nRatioIP2Base, nInterestAccrualDate, nRedemptionDate, objScheduledInfo, nSinkScheduleIndex, objSinkBase);
                    if (nYtmForChange != 0)
                    {
                        nNormalPrice = nYtmForChange * 100;
                        // Set Price in additional column.
                        if (nNormalPrice != 0 && !double.IsInfinity(nNormalPrice) && !double.IsNaN(nNormalPrice))
                        {
                            m_objDataTable.Rows[iIndexCount][TERMINAL_COLUMN_NPRICE] = ((double)nNormalPrice).ToString(m_strRoundOffConstant);
                            if (((DataGridView)m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_NPRICE) && !bDisableEvent)
                            {
                                ((DataGridView)m_dgvGridView)[TERMINAL_COLUMN_NPRICE, iIndexCount].Value = Math.Round(nNormalPrice,m_nRoundOffConstant);
                            }
                        }
                    }
                }
              
                // Converts the price from percent to per unit of face: 98.5 becomes 0.985. The
                // market amount then is 0.985 × 800,000 × (0.6 + 0.2) = 630,400 with multiplier 1.
                nNormalPrice /= 100;
                m_nLTPAmt = nNormalPrice * nAmountIssued * ((100 - objSinkCurrent.TotalSink) / 100 + (objSinkCurrent.TotalSink - objSinkCurrent.SinkTillSett) / 100) * objSinkCurrent.Multiplier;

                // Calculate PVPB (PBV)
                double nLTPPlusPVPBUpAmt = nNormalPrice * cPVPBu;
                double nLTPPlusPVPBdnAmt = nNormalPrice *  cPVPBl;

                // Annualised coupon over the market amount: 2 × 17,400 / 630,400 ≈ 0.0552, scaled
                // to 5.52 percent at the end.
                m_nCurrentYield = nLastCouponFreq * (nTrueBalance / m_nLTPAmt);
                CalcFixRateSinkableBondYield(nLTPPlusPVPBUpAmt, nLastCouponFreq, nCouponFreq, nLIPDate, nNIPDate, nIndex, arrayBaseDates, strBondDataTableKey, nCouponInterestPerPeriod, nCurrBaseRatio, nIntialFaceValue, ref nRtLCpnNxtCpn, nAccruedAmountInPercent, nRatioIP2Base, nInterestAccrualDate, nRedemptionDate, objScheduledInfo, nSinkScheduleIndex, objSinkBase);
                m_nPVPBup = m_nYTM;
                CalcFixRateSinkableBondYield(nLTPPlusPVPBdnAmt, nLastCouponFreq, nCouponFreq, nLIPDate, nNIPDate, nIndex, arrayBaseDates, strBondDataTableKey, nCouponInterestPerPeriod, nCurrBaseRatio, nIntialFaceValue, ref nRtLCpnNxtCpn, nAccruedAmountInPercent, nRatioIP2Base, nInterestAccrualDate, nRedemptionDate, objScheduledInfo, nSinkScheduleIndex, objSinkBase);
                m_nPVPBdn = m_nYTM;

                // Calculate YTM
                if (nUserLTPorLTYValue == "Y")
                {
                    // The user's yield is converted back to a decimal; no yield search is run in
                    // this case.
                    m_nYTM = nNormalYtm / 100;
                }
                else
                {
                    // On the price path, the yield call leaves its result in m_nYTM. It is written
                    // to the row and grid in percent only when finite.
                    CalcFixRateSinkableBondYield(nNormalPrice, nLastCouponFreq, nCouponFreq, nLIPDate, nNIPDate, nIndex, arrayBaseDates, strBondDataTableKey, nCouponInterestPerPeriod, nCurrBaseRatio, nIntialFaceValue, ref nRtLCpnNxtCpn, nAccruedAmountInPercent, nRatioIP2Base, nInterestAccrualDate, nRedemptionDate, objScheduledInfo, nSinkScheduleIndex, objSinkBase);
                    // Set YTM in additional column.
                    double nXYTM = m_nYTM * 100;
                    if (!double.IsInfinity(nXYTM) && !double.IsNaN(nXYTM))
                    {
                        m_objDataTable.Rows[iIndexCount][TERMINAL_COLUMN_NYTM] = ((double)nXYTM).ToString(m_strRoundOffConstant);
                        if (((DataGridView)m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_NYTM) && !bDisableEvent)
                        {
                            ((DataGridView)m_dgvGridView)[TERMINAL_COLUMN_NYTM, iIndexCount].Value = Math.Round(nXYTM,m_nRoundOffConstant);
                        }
                    }
                }                
               


                // Price change per unit of yield change, scaled by cPVPBf. Equal yields give 0
                // instead of dividing by zero.
                if (m_nYTM == m_nPVPBup)
                    m_nPVPBup = 0; // at maturity
                else
                    m_nPVPBup = (cPVPBf) * ((nLTPPlusPVPBUpAmt) - (nNormalPrice)) / (m_nYTM - m_nPVPBup);


                if (m_nYTM == m_nPVPBdn)
                    m_nPVPBdn = 0; // at maturity
                else
                    m_nPVPBdn = (cPVPBf) * ((nNormalPrice) - (nLTPPlusPVPBdnAmt)) / (m_nPVPBdn - m_nYTM);

                // Averages the upward and downward sensitivities. Risk is the same figure without
                // the cPVPBf scaling.
                m_nPVPB = (m_nPVPBup + m_nPVPBdn) / 2;
                m_nRisk = m_nPVPB / (cPVPBf);

                // SINK AMOUNT
                objSinkCurrent.PrincipleSink = objSinkCurrent.PrincipleSink * nAmountIssued / 100;

                // The reinvestment yield comes from the prescription rate. "~" or a negative rate
                // falls back to the YTM, and any other non-numeric text throws and clears outputs.
                if (nPrescriptionRate != "~")
                {
                    nForwardYield = Convert.ToDouble(nPrescriptionRate) / 100;
                    if (nForwardYield < 0) nForwardYield = m_nYTM;
                }
                else
                {
                    nForwardYield = m_nYTM;
                }

                // Annual growth factor at the reinvestment yield: 6% with frequency 2 gives 1.03²
                // = 1.0609. Raising it to the remaining periods over the frequency compounds a
                // flow to redemption; 4 periods give 1.0609² ≈ 1.1255, so 12.55% of that flow is
                // added as interest.
                double nDiscountFactor = Math.Pow(1 + nForwardYield / nLastCouponFreq, nLastCouponFreq);
                int nIpCnt = 0;
                // dTransIpPricForSink and dLipChangeDate bound the current coupon period, and
                // nNipChangeCnt is its position in arrayBaseDates. Each step reads nNipChangeCnt +
                // 1, so the list must reach redemption.
                DateTime dLipChangeDate = nNIPDate;

                int nNipChangeCnt = nIndex;    // Set and change nNIPDate
                DateTime dTransIpPricForSink = nLIPDate;

                // Initialze Interest Amount
                m_nInterest = 0;

                // Variable for interest calculation
                double nInitClaimAmt = 0;

                int nSinkScheduleCount1;
                // nSinkScheduleCount1 walks the filtered sink rows from LoadSinkStrc's position,
                // one row per applied event.
                nSinkScheduleCount1 = nSinkScheduleIndex;
                if (DateTime.Compare(nInterestAccrualDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(nRedemptionDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0) // If enSettlement is later than FirstCoupon
                {
                    // In the two single-period cases, claims are the accrued amount plus the rest
                    // of the coupon, and no reinvestment interest is earned.
                    nIpCnt++;
                    nInitClaimAmt = m_nAccruedAmt + objSinkCurrent.Multiplier * (nTrueBalance * nRatioIP2Base * nCurrBaseRatio);
                }
                else if (DateTime.Compare(nLIPDate.Date, nInterestAccrualDate.Date) <= 0 && DateTime.Compare(nInterestAccrualDate.Date, nNIPDate.Date) < 0 && DateTime.Compare(nRedemptionDate.Date, nNIPDate.Date) < 0)
                {
                    nIpCnt++;
                    // A sink between the accrual date and NIP splits the remaining coupon between
                    // the pre-sink and post-sink balances, as in the blend above.
                    if (DateTime.Compare(nInterestAccrualDate.Date, objSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrent.SinkDate.Date, dLipChangeDate.Date) <= 0)
                    {
                        nSettToSinkDateDifference = GetDaysDifference(nLIPDate, dLipChangeDate, nCouponFreq, "Y", nLastCouponFreq);
                        nSettToSinkDateYearDifference = GetDaysDifference(nInterestAccrualDate, objSinkCurrent.SinkDate, nCouponFreq, "D", nLastCouponFreq) / nSettToSinkDateDifference;
                        nSinkToLipDateYearDifference = GetDaysDifference(objSinkCurrent.SinkDate, dLipChangeDate, nCouponFreq, "D", nLastCouponFreq) / nSettToSinkDateDifference;
                        nInitClaimAmt = m_nAccruedAmt + objSinkCurrent.Multiplier * (nTrueBalance * (objSinkCurrent.Balance * nSinkToLipDateYearDifference + (objSinkCurrent.Balance + objSinkCurrent.SinkVal) * nSettToSinkDateYearDifference));
                    }
                    else
                    {
                        nInitClaimAmt = m_nAccruedAmt + objSinkCurrent.Multiplier * objSinkCurrent.Balance * (nTrueBalance * nCurrBaseRatio);
                    }
                }
                else // for the next, fiscal year
                {
                    // Calculate Interest Amount between Nip and First BondCalcItem
                    // ----------------------------------------------------------------------------------
                    // Section for Calc Interest of first cpn close if Date NIP < Cpn1
                    // -----------------------------------------------------------------------------------

                    if (DateTime.Compare(nInterestAccrualDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                    {
                        //Section for Calc Interest of first Cpn() enterd date earlier than First Cpn
                        nIpCnt = nIpCnt + 1;
                        // The odd first coupon is claimed, reinvested at the forward yield until
                        // redemption, and both period cursors then move to the next base date.
                        nInitClaimAmt = objSinkCurrent.Multiplier * nTrueBalance * nRatioIP2Base;
                        m_nInterest = m_nInterest + nInitClaimAmt * (Math.Pow(nDiscountFactor, (m_nCouponNumber - nIpCnt + nRtLCpnNxtCpn) * (1 / (nLastCouponFreq * 1.0))) - 1);
                        dTransIpPricForSink = dLipChangeDate;
                        dLipChangeDate = Convert.ToDateTime(arrayBaseDates[nNipChangeCnt + 1]); //Set Lip Change Date
                        nNipChangeCnt = nNipChangeCnt + 1;
                    }

                    // ------ for all others -----
                    // condition for odd coupon
                    double nPIPriceAtTransitional = 0;
                    // One pass per coupon date before redemption. The date on or after redemption
                    // is handled as the last period below.
                    while (DateTime.Compare(dLipChangeDate.Date, nRedemptionDate.Date) < 0)
                    {
                        nIpCnt = nIpCnt + 1;
                        // At most one schedule event is applied per period. If the next sink date
                        // falls in (start, end] and rows remain, Balance drops by its rate, that
                        // event becomes SinkDate, and the repaid principal is rate × amount.
                        // NextSinkDate advances only when another row exists; a second event in
                        // the same period waits for the next pass.
                        if (DateTime.Compare(dTransIpPricForSink.Date, objSinkCurrent.NextSinkDate.Date) < 0 && DateTime.Compare(objSinkCurrent.NextSinkDate.Date, dLipChangeDate.Date) <= 0 && nSinkScheduleCount1 < nSinkScheduleCount)
                        {
                            objSinkCurrent.SinkVal = Convert.ToDouble(objScheduledInfo.Tables[0].Rows[nSinkScheduleCount1]["nScheduleRate"]) / 100;
                            objSinkCurrent.Balance = objSinkCurrent.Balance - objSinkCurrent.SinkVal;
                            objSinkCurrent.SinkTill = objSinkCurrent.SinkTill + objSinkCurrent.SinkVal;
                            objSinkCurrent.SinkDate = Convert.ToDateTime(objScheduledInfo.Tables[0].Rows[nSinkScheduleCount1]["dtScheduleDate"]);
                            objSinkCurrent.PrincipleSink = objSinkCurrent.SinkVal * nAmountIssued;
                            nSinkScheduleCount1 = nSinkScheduleCount1 + 1;
                            if (nSinkScheduleCount1 < nSinkScheduleCount)
                            {
                                objSinkCurrent.NextSinkDate = Convert.ToDateTime(objScheduledInfo.Tables[0].Rows[nSinkScheduleCount1]["dtScheduleDate"]);
                            }
                        }

                        // The coupon is blended when the current sink date falls after the accrual
                        // date and on or before this period's end; otherwise the full period is
                        // paid on Balance.
                        if (DateTime.Compare(nInterestAccrualDate.Date, objSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrent.SinkDate.Date, dLipChangeDate.Date) <= 0)
                        {
                            nSettToSinkDateDifference = GetDaysDifference(dTransIpPricForSink, dLipChangeDate, nCouponFreq, "Y", nLastCouponFreq);
                            nSettToSinkDateYearDifference = GetDaysDifference(dTransIpPricForSink, objSinkCurrent.SinkDate, nCouponFreq, "D", nLastCouponFreq) / nSettToSinkDateDifference;

                            nSinkToLipDateYearDifference = GetDaysDifference(objSinkCurrent.SinkDate, dLipChangeDate, nCouponFreq, "D", nLastCouponFreq) / nSettToSinkDateDifference;
                            nPIPriceAtTransitional = nTrueBalance * (objSinkCurrent.Balance * nSinkToLipDateYearDifference + (objSinkCurrent.Balance + objSinkCurrent.SinkVal) * nSettToSinkDateYearDifference);
                        }
                        else
                        {
                            nPIPriceAtTransitional = objSinkCurrent.Balance * nTrueBalance;
                        }
                        // The coupon plus any principal repaid this period is reinvested to
                        // redemption. PrincipleSink is then zeroed so that principal earns
                        // interest only once, while claims collect coupons only.
                        m_nInterest = m_nInterest + objSinkCurrent.Multiplier * (nPIPriceAtTransitional + objSinkCurrent.PrincipleSink) * (Math.Pow(nDiscountFactor, (m_nCouponNumber - nIpCnt + nRtLCpnNxtCpn) * (1 / (nLastCouponFreq * 1.0))) - 1);
                        objSinkCurrent.PrincipleSink = 0;
                        nInitClaimAmt = nInitClaimAmt + objSinkCurrent.Multiplier * (nPIPriceAtTransitional);
                        dTransIpPricForSink = dLipChangeDate;
                        dLipChangeDate = Convert.ToDateTime(arrayBaseDates[nNipChangeCnt + 1]); //Set Lip Change Date
                        nNipChangeCnt = nNipChangeCnt + 1;
                    }

                    // Last period
                    if (DateTime.Compare(dTransIpPricForSink.Date, objSinkCurrent.NextSinkDate.Date) < 0 && DateTime.Compare(objSinkCurrent.NextSinkDate.Date, nRedemptionDate.Date) <= 0 && nSinkScheduleCount1 < nSinkScheduleCount)
                    {
                        // A sink event on or before redemption that was not yet applied takes
                        // effect in the final period.
                        objSinkCurrent.SinkVal = Convert.ToDouble(objScheduledInfo.Tables[0].Rows[nSinkScheduleCount1]["nScheduleRate"]) / 100;
                        objSinkCurrent.Balance = objSinkCurrent.Balance - objSinkCurrent.SinkVal;
                        objSinkCurrent.SinkTill = objSinkCurrent.SinkTill + objSinkCurrent.SinkVal;
                        objSinkCurrent.SinkDate = Convert.ToDateTime(objScheduledInfo.Tables[0].Rows[nSinkScheduleCount1]["dtScheduleDate"]);
                        objSinkCurrent.PrincipleSink = objSinkCurrent.SinkVal * nAmountIssued;
                        nSinkScheduleCount1 = nSinkScheduleCount1 + 1;
                        if (nSinkScheduleCount1 < nSinkScheduleCount)
                        {
                            objSinkCurrent.NextSinkDate = Convert.ToDateTime(objScheduledInfo.Tables[0].Rows[nSinkScheduleCount1]["dtScheduleDate"]);
                        }
                    }

                    // A partial final coupon is claimed only when the last-period ratio is
                    // positive. It is not reinvested because it is paid at redemption.
                    if (nRtLCpnNxtCpn > 0)
                    {
                        if (DateTime.Compare(nInterestAccrualDate.Date, objSinkCurrent.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrent.SinkDate.Date, nRedemptionDate.Date) <= 0)
                        {
                            nSettToSinkDateDifference = GetDaysDifference(dTransIpPricForSink, dLipChangeDate, nCouponFreq, "Y", nLastCouponFreq);
                            nSettToSinkDateYearDifference = GetDaysDifference(dTransIpPricForSink, objSinkCurrent.SinkDate, nCouponFreq, "D", nLastCouponFreq) / nSettToSinkDateDifference;
                            nSinkToLipDateYearDifference = GetDaysDifference(objSinkCurrent.SinkDate, nRedemptionDate, nCouponFreq, "D", nLastCouponFreq) / nSettToSinkDateDifference;
                            nPIPriceAtTransitional = nTrueBalance * (objSinkCurrent.Balance * nSinkToLipDateYearDifference + (objSinkCurrent.Balance + objSinkCurrent.SinkVal) * nSettToSinkDateYearDifference);
                        }
                        else
                        {
                            nPIPriceAtTransitional = objSinkCurrent.Balance * nRtLCpnNxtCpn * nTrueBalance;
                        }
                        nInitClaimAmt = nInitClaimAmt + objSinkCurrent.Multiplier * nPIPriceAtTransitional;
                    }

                }

                // Set output parameters
                m_nNextCouponAmt = nTrueBalance;
                // The per-period coupon and the accumulated coupon claims become the published
                // next-coupon and total-coupon amounts.
                m_nTotalCouponAmt = nInitClaimAmt;

                // Duration, MDuration, Convexity
                m_nDuration = CalcFixRateSinkableDuration(m_nYTM, nLastCouponFreq, nLIPDate, nNIPDate, nIndex, arrayBaseDates, strBondDataTableKey, m_nRedemAmt, nAmountIssued, nCouponInterestPerPeriod, nCurrBaseRatio, nRtLCpnNxtCpn, nRatioIP2Base, nSettToFirstCpnRatio, nInterestAccrualDate, nRedemptionDate, objScheduledInfo, nSinkScheduleIndex, objSinkBase, nCouponFreq, nIntialFaceValue);
                m_nMDuration = m_nDuration / (1.0f + m_nYTM / nLastCouponFreq);
                // Convexity uses a finite difference: modified duration is recomputed at YTM +
                // cAccuracy2, and its slope is subtracted from the squared modified duration,
                // scaled by cPVPBf.
                double nTempForSubCalc = CalcFixRateSinkableDuration(m_nYTM + cAccuracy2, nLastCouponFreq, nLIPDate, nNIPDate, nIndex, arrayBaseDates, strBondDataTableKey, m_nRedemAmt, nAmountIssued, nCouponInterestPerPeriod, nCurrBaseRatio, nRtLCpnNxtCpn, nRatioIP2Base, nSettToFirstCpnRatio, nInterestAccrualDate, nRedemptionDate, objScheduledInfo, nSinkScheduleIndex, objSinkBase, nCouponFreq, nIntialFaceValue);
                nTempForSubCalc = nTempForSubCalc / (1.0f + (m_nYTM + cAccuracy2) / nLastCouponFreq);
                m_nConvexity = cPVPBf * (Math.Pow(m_nMDuration, 2) - (nTempForSubCalc - m_nMDuration) / cAccuracy2);


                // With y = 0.08 and frequency 2, the annual equivalent is 1.04² − 1 = 0.0816.
                // Percent scaling comes after every use of the decimal YTM.
                m_nAnnualEqYTM = Math.Pow(1.0f + m_nYTM / nLastCouponFreq, nLastCouponFreq) - 1.0f;
                // Percentage Multiplier
                m_nCurrentYield = 100 * m_nCurrentYield;
                m_nAnnualEqYTM = m_nAnnualEqYTM * 100;
                m_nYTM = 100 * m_nYTM;

                // Calculate Amount
                m_nTotalPrincipal = m_nLTPAmt + m_nAccruedAmt;
                // Total cost is the market amount plus accrued interest; negative reinvestment
                // interest is clamped to 0 before the totals.
                m_nPrincipal = m_nLTPAmt;
                if (m_nInterest < 0) m_nInterest = 0;
                // The realised total is redemption plus coupon claims plus reinvestment interest,
                // and profit is that total minus the total cost.
                m_nGrossTotal = m_nRedemAmt + m_nTotalCouponAmt + m_nInterest; //Total Realize Amount
                m_nProfit = m_nGrossTotal - m_nTotalPrincipal;

            }
            catch (Exception e)
            {
                // Clearing outputs keeps partial results from a failed run from being shown.
                CErrorLog.WriteLog(m_strFormName, "CalculationForFixRateSinkableBond()", e.Message, EnumSeverity.EXCEPTION);
                ClearOutputParameters();
            }
            finally
            {
                // Runs on every exit, including the early returns. Control.Invoke runs
                // m_objDelProcessStatus synchronously on the form's UI thread with the same four
                // request values.
                f_objForm.Invoke(m_objDelProcessStatus, iIndexCount, nCurrentKey, nCurrentIndexKey, bDisableEvent);
            }
        }
    }
}
