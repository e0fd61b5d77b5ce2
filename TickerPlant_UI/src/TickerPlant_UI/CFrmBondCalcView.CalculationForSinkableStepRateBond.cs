/*
 * Computes, for one row of the bond grid in m_objDataTable, the pricing and return figures of a
 * sinkable bond whose coupon changes from a first rate to a second rate at a custom date. The
 * row's pipe-separated KeyForIndex string supplies the dates, rates and day-count settings. A
 * price or a yield is taken as input: "SB" rows read it from hashtables, other rows from the key
 * itself. A filtered sink schedule and a SinkCurrent state drive the coupon, accrued, redemption
 * and reinvestment amounts, and helper methods turn yield into price or price into yield and give
 * duration. Results are written to m_n fields and to the grid, and the status delegate is invoked
 * on the form when the work ends or is abandoned.
 */
#region USING DIRECTIVES
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
#endregion
namespace TickerPlant_UI
{
    public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// f_objValue holds, in order, the row index, the row's Key, its KeyForIndex and a flag.
        /// When the flag (fromSym) is true, the textboxes and the custom-mode column are left
        /// alone, but the row's price and yield columns are still written. Every exception is
        /// caught and logged, so a bad field abandons only this row.
        /// </summary>
        private void CalculationForSinkableStepRateBond(System.Windows.Forms.Form f_objForm, object[] f_objValue)
        {
            // Declared outside the try so the finally block can pass them to the status delegate
            // even when reading f_objValue fails; in that case the values read so far, or these
            // defaults, are what gets reported.
            int nIndex = 0;
            string strMainKey = "", strKeyForIndex = "";
            bool fromSym = false;
            // Each early exit that has already invoked the status delegate sets this, so the
            // finally block does not invoke it again. The two later early returns leave it false
            // and rely on the finally block to report.
            bool bStatusSent = false;

            try
            {
                nIndex = Convert.ToInt32(f_objValue[0]);
                strMainKey = Convert.ToString(f_objValue[1]);
                strKeyForIndex = Convert.ToString(f_objValue[2]);
                fromSym = Convert.ToBoolean(f_objValue[3]);

                string bondType = "";
                double nLTP = 0, nLTY = 0;
                int nNP = 0, nDatesInterval = 0;
                double nCouponRate = 0, nParValue = 0, nRedemptionValue = 0;
                DateTime dtIssueDate = new DateTime(), dtSettlementDate = new DateTime(), dtMaturityDate = new DateTime();
                DateTime dtLastCouponDate = new DateTime(), dtNextCouponDate = new DateTime(), dtCustomSettlementDate = new DateTime();
                double nDclCouponRate = 0, nAnnualCouponRate = 0, nFractionToNextCoupon = 0, nDurationWeight = 0, rs = 0;
                string ytmFromInterest = "";
                double ytmFromInterest1 = 0;
                string strLTPorLTY = "";
                int nNipIndex = 0;

                // The row may no longer exist: index 0 needs at least one row, so nIndex + 1 must
                // not exceed Rows.Count. The delegate is still invoked so the caller hears back
                // for this request.
                if (nIndex + 1 > m_objDataTable.Rows.Count)
                {
                    f_objForm.Invoke(m_objDelProcessStatus, new object[] { nIndex, strMainKey, strKeyForIndex, fromSym });
                    bStatusSent = true;
                    return;
                }
                string myKeyFromDataTable = Convert.ToString(m_objDataTable.Rows[nIndex]["Key"]);
                string myKeyForIndexFromDataTable = Convert.ToString(m_objDataTable.Rows[nIndex]["KeyForIndex"]);
                // The row at nIndex must still carry the same Key and KeyForIndex that were sent.
                // If the grid has been reordered or refilled, the request no longer matches its
                // row and nothing is calculated.
                if (myKeyFromDataTable != strMainKey || myKeyForIndexFromDataTable != strKeyForIndex)
                {
                    f_objForm.Invoke(m_objDelProcessStatus, new object[] { nIndex, strMainKey, strKeyForIndex, fromSym });//invoke delegate on main thread else error
                    bStatusSent = true;
                    return;
                }
                string[] strKeyForIndexArray = myKeyForIndexFromDataTable.Split('|');
                // Fields up to index 21 are read below, so a key with 21 or fewer pipe-separated
                // fields is only reported back. For example, a key that splits into 3 fields never
                // reaches the calculation.
                if (strKeyForIndexArray.Length <= 21)
                {
                    f_objForm.Invoke(m_objDelProcessStatus, new object[] { nIndex, strMainKey, strKeyForIndex, fromSym });//invoke delegate on main thread else error
                    bStatusSent = true;
                    return;
                }
                if (strKeyForIndexArray.Length > 0)
                {
                    // Field 0 holds the bond type; "SB" is the only value told apart here.
                    bondType = strKeyForIndexArray[0];
                }

                // "SB" rows take the input mode and value from the hashtables keyed by the row's
                // Key. Other rows take the mode from field 18 and the value from field 3. In both
                // cases "P" means a price is given and "Y" a yield. Any other mode leaves nLTP and
                // nLTY at zero, and the price branch further down then solves a yield from a zero
                // price.
                if (bondType == "SB")
                {
                    if (m_objLTPorLTYStringHashTable.ContainsKey(myKeyFromDataTable))
                    {
                        strLTPorLTY = Convert.ToString(m_objLTPorLTYStringHashTable[myKeyFromDataTable]);
                        if (strLTPorLTY == "P")
                        {
                            // The custom column records which input drove the calculation: "UMP"
                            // here, and "UMY", "UCP" or "UCY" in the other branches.
                            if (!fromSym) { m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_CUSTOM] = "UMP"; }

                            if (m_objLTPHashTable.ContainsKey(myKeyFromDataTable))
                            {
                                nLTP = Convert.ToDouble(m_objLTPHashTable[myKeyFromDataTable]);
                                // The grid gets the value formatted with the m_strRoundOffConstant
                                // format string, and the textbox gets it rounded to
                                // m_nRoundOffConstant digits. Both keep the input's 100 scale,
                                // e.g. 98.5.
                                m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NPRICE] = nLTP.ToString(m_strRoundOffConstant);
                                if (!fromSym) { m_TPTextBoxLTP.Text = (Math.Round(nLTP, m_nRoundOffConstant)).ToString(); }
                            }
                        }
                        else if (strLTPorLTY == "Y")
                        {
                            if (!fromSym) { m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_CUSTOM] = "UMY"; }
                            if (m_objLTYHashTable.ContainsKey(myKeyFromDataTable))
                            {
                                nLTY = Convert.ToDouble(m_objLTYHashTable[myKeyFromDataTable]);
                                m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NYTM] = (nLTY).ToString(m_strRoundOffConstant);
                                if (!fromSym) { m_TPtextBoxYTMValue.Text = (Math.Round(nLTY, m_nRoundOffConstant)).ToString(); }
                            }
                        }
                    }
                }
                else
                {
                    if (strKeyForIndexArray.Length > 18)
                    {
                        // Field 18 is the input mode, and field 3 below is the input value;
                        // whether field 3 is a price or a yield depends on that mode.
                        strLTPorLTY = Convert.ToString(strKeyForIndexArray[18]);
                    }
                    if (strLTPorLTY == "P")
                    {
                        if (!fromSym) { m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_CUSTOM] = "UCP"; }
                        if (strKeyForIndexArray.Length > 3)
                        {
                            nLTP = Convert.ToDouble(strKeyForIndexArray[3]);
                            m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NPRICE] = nLTP.ToString(m_strRoundOffConstant);
                            if (!fromSym) { m_TPTextBoxLTP.Text = (Math.Round(nLTP, m_nRoundOffConstant)).ToString(); }
                        }
                    }
                    else if (strLTPorLTY == "Y")
                    {
                        if (!fromSym) { m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_CUSTOM] = "UCY"; }
                        if (strKeyForIndexArray.Length > 3)
                        {
                            nLTY = Convert.ToDouble(strKeyForIndexArray[3]);
                            m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NYTM] = (nLTY).ToString(m_strRoundOffConstant);
                            if (!fromSym) { m_TPtextBoxYTMValue.Text = (Math.Round(nLTY, m_nRoundOffConstant)).ToString(); }
                        }
                    }
                }
                // Key layout: field 2 is the nNP value handed to every day-count helper, 4 the
                // redemption value, 5 the coupons per year, 6 the first coupon rate in percent, 7
                // the par value, and 8 to 12 the issue, settlement, maturity, last coupon and next
                // coupon dates.
                if (strKeyForIndexArray.Length > 2)
                {
                    nNP = Convert.ToInt32(strKeyForIndexArray[2]);
                }
                if (strKeyForIndexArray.Length > 4)
                {
                    nRedemptionValue = Convert.ToDouble(strKeyForIndexArray[4]);
                };
                if (strKeyForIndexArray.Length > 5)
                {
                    // nDatesInterval divides 12 and the coupon rates below, so a zero here ends in
                    // an integer DivideByZeroException, which is caught and logged.
                    nDatesInterval = Convert.ToInt32(strKeyForIndexArray[5]);
                };
                if (strKeyForIndexArray.Length > 6)
                {
                    nCouponRate = Convert.ToDouble(strKeyForIndexArray[6]);
                };
                if (strKeyForIndexArray.Length > 7)
                {
                    nParValue = Convert.ToDouble(strKeyForIndexArray[7]);
                };
                if (strKeyForIndexArray.Length > 8)
                {
                    // Dates are parsed with Convert.ToDateTime, which follows the current
                    // culture's date format, so keys written under another culture can fail to
                    // parse or read differently.
                    dtIssueDate = Convert.ToDateTime(strKeyForIndexArray[8]);
                };
                if (strKeyForIndexArray.Length > 9)
                {
                    dtSettlementDate = Convert.ToDateTime(strKeyForIndexArray[9]);
                };
                if (strKeyForIndexArray.Length > 10)
                {
                    dtMaturityDate = Convert.ToDateTime(strKeyForIndexArray[10]);
                };
                if (strKeyForIndexArray.Length > 11)
                {
                    dtLastCouponDate = Convert.ToDateTime(strKeyForIndexArray[11]);
                };
                if (strKeyForIndexArray.Length > 12)
                {
                    dtNextCouponDate = Convert.ToDateTime(strKeyForIndexArray[12]);
                };
                if (strKeyForIndexArray.Length > 14)
                {
                    // Field 14 is a reinvestment yield in percent, or "~" to reuse the computed
                    // yield.
                    ytmFromInterest = strKeyForIndexArray[14];
                };
                if (strKeyForIndexArray.Length > 15 && strKeyForIndexArray[15] != "")
                {
                    // An empty field 15 leaves m_dtFirstCouponDateOnCalc as the previous
                    // calculation set it, because it is a form field and not a local.
                    m_dtFirstCouponDateOnCalc = Convert.ToDateTime(strKeyForIndexArray[15]);
                };
                if (strKeyForIndexArray.Length > 19)
                {
                    // Field 19 selects the coupon-date list and the sink schedule. Field 20 is the
                    // date from which the second coupon rate applies, and field 21 is that second
                    // rate in percent.
                    nNipIndex = Convert.ToInt32(strKeyForIndexArray[19]);
                };
                if (strKeyForIndexArray.Length > 20)
                {
                    dtCustomSettlementDate = Convert.ToDateTime(strKeyForIndexArray[20]);
                };
                if (strKeyForIndexArray.Length > 21)
                {
                    nDclCouponRate = Convert.ToDouble(strKeyForIndexArray[21]);
                };
                DateTime dtSteppedUpDate = new DateTime();
                if (strKeyForIndexArray.Length > 16)
                {
                    // Field 16 serves only to decide, just below, whether the next coupon date is
                    // recomputed.
                    dtSteppedUpDate = Convert.ToDateTime(strKeyForIndexArray[16]);
                };
                // Called before the two remaining early exits, so whatever it resets stays reset
                // if either of them is taken.
                ClearOutputParameters();// initialize the textbox to blank on calc event
                SinkCurrent objSinkCurrentRate = default(SinkCurrent);
                ArrayList myDateArray = new ArrayList();
                // GetNIPIndex fills myDateArray with the coupon dates for nNipIndex and returns
                // the position used as the starting index into it. The interest loop reads from
                // myDateArray[position + 1] onward, and an index past the end throws and is
                // logged.
                int nFirstCouponPeriod = GetNIPIndex(nNipIndex, dtNextCouponDate, ref myDateArray);
                // With no dates nothing can be priced. bStatusSent is still false, so the finally
                // block reports the row.
                if (myDateArray.Count == 0) { return; }//Safety
                int myTotalRows = 0;
                DataSet myScheduleDataSet = new DataSet();
                // The schedule is loaded only when both delegates are set. myGetSinkList is only
                // tested here; myGetSinkDateRate does the loading.
                if (myGetSinkList != null)
                {
                    if (myGetSinkDateRate != null)
                    {
                        myGetSinkDateRate(nNipIndex, ref myScheduleDataSet);
                    }
                    // When a schedule was returned, its first table is cut down to rows whose
                    // sScheduleType is 'SNK', so step-up rows in the same table are not treated as
                    // sinks.
                    if (myScheduleDataSet.Tables.Count > 0)
                    {
                        DataView objDataView = myScheduleDataSet.Tables[0].DefaultView;//Here Schdule cum Step Up it'll convert
                        objDataView.RowFilter = "[sScheduleType] = 'SNK'";//to sinkable based on table name
                        // ToTable returns a new, detached table. It is placed in a fresh DataSet
                        // so that Tables[0] below is the filtered one.
                        myScheduleDataSet = new DataSet();
                        myScheduleDataSet.Tables.Add(objDataView.ToTable());

                    }
                }
                if (myScheduleDataSet.Tables.Count > 0)
                {
                    // myTotalRows bounds every read of schedule rows below. With no schedule it
                    // stays 0, and no sink is applied in the interest loop.
                    myTotalRows = myScheduleDataSet.Tables[0].Rows.Count;
                }

                m_dtIssueDateOnCalc = dtIssueDate;
                double nAccrueddays = 0;
                double nEffectiveDays = 0;
                double nBrokenPeriod = 0;
                // 12 / nDatesInterval is integer division: 2 coupons a year give 6 months, 4 give
                // 3, and 5 would give 2. The recomputed date replaces the key's next coupon date
                // only when it falls after the field-16 date, as happens when the last coupon is
                // already past that date.
                DateTime dtCalcNextCouponDate = dtLastCouponDate.AddMonths(12 / nDatesInterval);
                if (DateTime.Compare(dtCalcNextCouponDate.Date, dtSteppedUpDate.Date) > 0)
                {
                    dtNextCouponDate = dtCalcNextCouponDate;
                }
                // GetBondDaysDifference fills nAccrueddays and nEffectiveDays by reference from
                // the current coupon period. nEffectiveDays is the divisor for the fractions and
                // accrued amounts below.
                GetBondDaysDifference(nNP, nDatesInterval, ref nAccrueddays, ref nEffectiveDays, dtLastCouponDate, dtNextCouponDate);

                double nNextCouponAmt = 0;
                int nTotalNumberOfRows = 0;
                double nDiffDays = 0, nDclCouponRate1 = 0, nDclCouponRate2 = 0, nDclCouponRate3 = 0;
                object objSinkCurrentValues = new object();

                // LoadSinkStrc builds the sink state from the schedule, redemption value and dates
                // into objSinkCurrentValues. It returns -1 to stop the calculation; any other
                // value is used further down as the index of the first schedule row still to be
                // applied.
                nTotalNumberOfRows = LoadSinkStrc(ref objSinkCurrentValues, nRedemptionValue, myScheduleDataSet, dtNextCouponDate, dtSettlementDate);
                if (nTotalNumberOfRows == -1)
                {
                    // Returning here leaves bStatusSent false, so the finally block reports the
                    // row.
                    return;
                }
                objSinkCurrentRate = (SinkCurrent)objSinkCurrentValues;

                // Par is reduced by the percentage already sunk by settlement: par 100 with
                // SinkTillSett 20 becomes 80. Every later amount uses this reduced par.
                nParValue = nParValue * (1 - objSinkCurrentRate.SinkTillSett / 100);

                SinkCurrent objSinkCurrentFinal = objSinkCurrentRate;

                // Rates arrive in percent: 8 becomes 0.08.
                nCouponRate = nCouponRate / 100;
                nDclCouponRate = nDclCouponRate / 100;

                // nFirstTerm is the length of the first coupon period, and nAytm is its share of a
                // regular period: 91 days against 182 gives 0.5.
                double nFirstTerm = GetDaysDifference(dtIssueDate, m_dtFirstCouponDateOnCalc, nNP, "D", nDatesInterval);
                double nAytm = nFirstTerm / nEffectiveDays;

                //for accrued days
                double nBondDays = GetDaysDifference(dtLastCouponDate, dtSettlementDate, nNP, "D", nDatesInterval);
                // Days from the last coupon to settlement. They are kept in m_nAccrueddays and
                // used by every accrued formula below.
                m_nAccrueddays = nBondDays;

                double nDays = GetDaysDifference(dtSettlementDate, dtNextCouponDate, nNP, "D", nDatesInterval);
                // Default fraction of the period left after settlement. Two cases further down
                // replace it when the bond matures before its next regular coupon.
                nFractionToNextCoupon = nDays / nEffectiveDays;

                // This is the rate per coupon period on a 100 scale: 0.08 with 2 coupons a year
                // gives 4. nCouponAmt is the coupon per period on the reduced par: 80 × 0.04 =
                // 3.2.
                nAnnualCouponRate = 100 * (nCouponRate / (((double)nDatesInterval) * 1));
                double nCouponAmt = nParValue * (nCouponRate / nDatesInterval);

                // The same two values for the second rate from field 21; fCouponAmt is the coupon
                // per period once the custom date has passed.
                double fAnnualCouponRate = 100 * (nDclCouponRate / (((double)nDatesInterval) * 1));
                double fCouponAmt = nParValue * (nDclCouponRate / nDatesInterval);
                // Redemption is due on what is still outstanding: the part that is never sunk is
                // paid at the redemption value, and sinks after settlement at par, all on the
                // reduced par. With par 80, redemption 100, TotalSink 40, SinkTillSett 20 and
                // Multiplier 1: 80 × (100 × 60 / 10000 + 20 / 100) = 80 × 0.8 = 64.
                m_nRedemAmt = objSinkCurrentFinal.Multiplier * nParValue * (nRedemptionValue * (100 - objSinkCurrentFinal.TotalSink) / 10000 +
                        (objSinkCurrentFinal.TotalSink - objSinkCurrentFinal.SinkTillSett) / 100);

                //^^^^^^^^^^^^^^^^^^^^^^The section defines the measure of Coupon Amount if sinkable coupon is not same^^^^^^^^^^^^^^^^^^^^^^^^^^
                if (DateTime.Compare(dtCustomSettlementDate.Date, dtNextCouponDate.Date) >= 0)
                {
                    // The next coupon depends on where the custom date lies. At or after the next
                    // coupon, the whole period earns the first rate; at or before the last coupon,
                    // the second rate; in between, the period is split at that date. A sink inside
                    // the period splits the balance: days before it earn on Balance + SinkVal,
                    // days after it on Balance. With halves of 0.5, Balance 0.6, SinkVal 0.2 and
                    // nCouponAmt 3.2: 3.2 × (0.8 × 0.5 + 0.6 × 0.5) = 2.24.
                    if (DateTime.Compare(dtLastCouponDate.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(dtNextCouponDate.Date, objSinkCurrentFinal.SinkDate.Date) >= 0)
                    {
                        // The whole period is measured with the "Y" mode of GetDaysDifference and
                        // each part with "D"; the ratios weight the balance before and after the
                        // sink.
                        nDiffDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDate, nNP, "Y", nDatesInterval);
                        nDclCouponRate1 = GetDaysDifference(dtLastCouponDate, objSinkCurrentFinal.SinkDate, nNP, "D", nDatesInterval) / nDiffDays;
                        nDclCouponRate2 = GetDaysDifference(objSinkCurrentFinal.SinkDate, dtNextCouponDate, nNP, "D", nDatesInterval) / nDiffDays;
                        nNextCouponAmt = objSinkCurrentFinal.Multiplier * nCouponAmt * ((objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * nDclCouponRate1 + objSinkCurrentFinal.Balance * nDclCouponRate2);
                    }
                    else
                    {
                        // No sink inside the period, so the full period earns on Balance.
                        nNextCouponAmt = objSinkCurrentFinal.Multiplier * nCouponAmt * objSinkCurrentFinal.Balance;
                    }
                }
                else if (DateTime.Compare(dtCustomSettlementDate.Date, dtLastCouponDate.Date) <= 0)
                {
                    // The custom date is at or before the last coupon, so the same split as above
                    // uses fCouponAmt.
                    if (DateTime.Compare(dtLastCouponDate.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(dtNextCouponDate.Date, objSinkCurrentFinal.SinkDate.Date) >= 0)
                    {
                        nDiffDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDate, nNP, "Y", nDatesInterval);
                        nDclCouponRate1 = GetDaysDifference(dtLastCouponDate, objSinkCurrentFinal.SinkDate, nNP, "D", nDatesInterval) / nDiffDays;
                        nDclCouponRate2 = GetDaysDifference(objSinkCurrentFinal.SinkDate, dtNextCouponDate, nNP, "D", nDatesInterval) / nDiffDays;
                        nNextCouponAmt = objSinkCurrentFinal.Multiplier * fCouponAmt * ((objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * nDclCouponRate1 + objSinkCurrentFinal.Balance * nDclCouponRate2);
                    }
                    else
                    {
                        nNextCouponAmt = objSinkCurrentFinal.Multiplier * fCouponAmt * objSinkCurrentFinal.Balance;
                    }
                }
                else if (DateTime.Compare(dtLastCouponDate.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(dtCustomSettlementDate.Date, objSinkCurrentFinal.SinkDate.Date) >= 0)
                {
                    // The custom date is inside the period and the sink falls between the last
                    // coupon and the custom date. This gives three parts: the pre-sink balance at
                    // the first rate, the post-sink balance at the first rate, then the post-sink
                    // balance at the second rate.
                    nDiffDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDate, nNP, "Y", nDatesInterval);
                    nDclCouponRate1 = GetDaysDifference(dtLastCouponDate, objSinkCurrentFinal.SinkDate, nNP, "D", nDatesInterval) / nDiffDays;
                    nDclCouponRate2 = GetDaysDifference(objSinkCurrentFinal.SinkDate, dtCustomSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                    nDclCouponRate3 = GetDaysDifference(dtCustomSettlementDate, dtNextCouponDate, nNP, "D", nDatesInterval) / nDiffDays;
                    nNextCouponAmt = objSinkCurrentFinal.Multiplier * (nCouponAmt * ((objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * nDclCouponRate1 + objSinkCurrentFinal.Balance * nDclCouponRate2) +
                                     fCouponAmt * (objSinkCurrentFinal.Balance * nDclCouponRate3));
                }
                else if (DateTime.Compare(dtCustomSettlementDate.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(dtNextCouponDate.Date, objSinkCurrentFinal.SinkDate.Date) >= 0)
                {
                    // The sink comes after the custom date. The first part earns the first rate on
                    // the pre-sink balance; the second rate then applies, first on the pre-sink
                    // balance and after the sink on Balance.
                    nDiffDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDate, nNP, "Y", nDatesInterval);
                    nDclCouponRate1 = GetDaysDifference(dtLastCouponDate, dtCustomSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                    nDclCouponRate2 = GetDaysDifference(dtCustomSettlementDate, objSinkCurrentFinal.SinkDate, nNP, "D", nDatesInterval) / nDiffDays;
                    nDclCouponRate3 = GetDaysDifference(objSinkCurrentFinal.SinkDate, dtNextCouponDate, nNP, "D", nDatesInterval) / nDiffDays;
                    nNextCouponAmt = objSinkCurrentFinal.Multiplier * (fCouponAmt * ((objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * nDclCouponRate2 + objSinkCurrentFinal.Balance * nDclCouponRate3) +
                                     nCouponAmt * ((objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * nDclCouponRate1));
                }
                else
                {
                    // The custom date is inside the period but no sink splits it: Balance earns
                    // the first rate up to the custom date and the second rate after it.
                    nDiffDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDate, nNP, "Y", nDatesInterval);
                    nDclCouponRate1 = GetDaysDifference(dtLastCouponDate, dtCustomSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                    nDclCouponRate2 = GetDaysDifference(dtCustomSettlementDate, dtNextCouponDate, nNP, "D", nDatesInterval) / nDiffDays;
                    nNextCouponAmt = objSinkCurrentFinal.Multiplier * objSinkCurrentFinal.Balance * (nCouponAmt * nDclCouponRate1 + nDclCouponRate2 * fCouponAmt);
                }
                // Kept for display. It is also reused below as the first coupon when settlement is
                // before the first coupon date, and in the current yield.
                m_nNextCouponAmt = nNextCouponAmt;

                // Settlement and maturity are both before the first coupon, so the remaining life
                // is a share of the first period, measured against nFirstTerm.
                if (DateTime.Compare(dtSettlementDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(dtMaturityDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    nFractionToNextCoupon = GetDaysDifference(dtSettlementDate, dtMaturityDate, nNP, "D", nDatesInterval) / nFirstTerm;
                }
                else if (DateTime.Compare(dtLastCouponDate.Date, dtSettlementDate.Date) <= 0 && DateTime.Compare(dtSettlementDate.Date, dtNextCouponDate.Date) < 0 && DateTime.Compare(dtMaturityDate.Date, dtNextCouponDate.Date) < 0)
                {
                    // The bond matures inside the current regular period, so the remaining life is
                    // measured against the regular period.
                    nFractionToNextCoupon = GetDaysDifference(dtSettlementDate, dtMaturityDate, nNP, "D", nDatesInterval) / nEffectiveDays;
                }

                //^^^^^^^^^^^^^^^^^^^^^^^^^The section for Accrued Calculation if sinkable coupon not same^^^^^^^^^^^^^^^^^^^^^^^^^^^^
                if (DateTime.Compare(dtSettlementDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(dtMaturityDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    // Settlement and maturity are before the first coupon: accrual is prorated
                    // over the first period and scaled by nAytm.
                    m_nAccruedAmt = objSinkCurrentFinal.Multiplier * objSinkCurrentFinal.Balance * nCouponAmt * nAytm * nBondDays / (nFirstTerm * 1);
                }
                else if (DateTime.Compare(dtCustomSettlementDate.Date, dtNextCouponDate.Date) >= 0)
                {
                    // The second rate is not reached by the next coupon, so accrual is at the
                    // first rate. If the sink date lies after settlement and no later than the
                    // next coupon, the units to be sunk still earn, and the pre-sink balance
                    // Balance + SinkVal is used.
                    if (DateTime.Compare(dtSettlementDate.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrentFinal.SinkDate.Date, dtNextCouponDate.Date) <= 0)
                    {
                        m_nAccruedAmt = objSinkCurrentFinal.Multiplier * (objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * nCouponAmt * nBondDays / (nEffectiveDays * 1);
                    }
                    else
                    {
                        m_nAccruedAmt = objSinkCurrentFinal.Multiplier * objSinkCurrentFinal.Balance * nCouponAmt * nBondDays / (nEffectiveDays * 1);
                    }
                }
                else if (DateTime.Compare(dtCustomSettlementDate.Date, dtLastCouponDate.Date) <= 0)
                {
                    // The second rate is already in force for the whole period: the same choice of
                    // balance applies, at fCouponAmt.
                    if (DateTime.Compare(dtSettlementDate.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrentFinal.SinkDate.Date, dtNextCouponDate.Date) <= 0)
                    {
                        m_nAccruedAmt = objSinkCurrentFinal.Multiplier * (objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * fCouponAmt * nBondDays / (nEffectiveDays * 1);
                    }
                    else
                    {
                        m_nAccruedAmt = objSinkCurrentFinal.Multiplier * objSinkCurrentFinal.Balance * fCouponAmt * nBondDays / (nEffectiveDays * 1);
                    }
                }
                else if (DateTime.Compare(dtSettlementDate.Date, dtCustomSettlementDate.Date) <= 0)
                {
                    // The custom date is inside the period but not yet reached at settlement, so
                    // all accrued days are at the first rate.
                    if (DateTime.Compare(dtSettlementDate.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrentFinal.SinkDate.Date, dtNextCouponDate.Date) <= 0)
                    {
                        m_nAccruedAmt = objSinkCurrentFinal.Multiplier * (objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * nCouponAmt * nBondDays / (nEffectiveDays * 1);
                    }
                    else
                    {
                        m_nAccruedAmt = objSinkCurrentFinal.Multiplier * objSinkCurrentFinal.Balance * nCouponAmt * nBondDays / (nEffectiveDays * 1);
                    }
                }
                else if (DateTime.Compare(dtSettlementDate.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrentFinal.SinkDate.Date, dtNextCouponDate.Date) <= 0)
                {
                    // The custom date lies between the last coupon and settlement, and the sink is
                    // still ahead. Accrual is split at the custom date, first rate before and
                    // second rate after, on the pre-sink balance and over nEffectiveDays.
                    nDclCouponRate1 = GetDaysDifference(dtLastCouponDate, dtCustomSettlementDate, nNP, "D", nDatesInterval) / (nEffectiveDays * 1);
                    nDclCouponRate2 = GetDaysDifference(dtCustomSettlementDate, dtSettlementDate, nNP, "D", nDatesInterval) / (nEffectiveDays * 1);
                    m_nAccruedAmt = objSinkCurrentFinal.Multiplier * (objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * (nCouponAmt * nDclCouponRate1 + nDclCouponRate2 * fCouponAmt);
                }
                else
                {
                    // The same split with the sink already behind settlement, on Balance. Here the
                    // divisor is the "Y" period length nDiffDays rather than nEffectiveDays.
                    nDiffDays = GetDaysDifference(dtLastCouponDate, dtNextCouponDate, nNP, "Y", nDatesInterval);
                    nDclCouponRate1 = GetDaysDifference(dtLastCouponDate, dtCustomSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                    nDclCouponRate2 = GetDaysDifference(dtCustomSettlementDate, dtSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                    m_nAccruedAmt = objSinkCurrentFinal.Multiplier * objSinkCurrentFinal.Balance * (nCouponAmt * nDclCouponRate1 + nDclCouponRate2 * fCouponAmt);
                }


                // Accrued interest as a percentage of the amount outstanding at settlement:
                // accrued 1.6 on par 80 with BalanceTillSett 1 and Multiplier 1 gives 2. The price
                // and yield helpers receive it as rs.
                rs = 100 * (m_nAccruedAmt / (nParValue * objSinkCurrentFinal.BalanceTillSett * objSinkCurrentFinal.Multiplier));

                //*******************YTM Calc. FRM YTM Value*******************

                if (strLTPorLTY == "Y")
                {
                    // Yield input: the helper turns the yield as a decimal (8 becomes 0.08) into a
                    // price returned through fDirtyPrice, which is multiplied by 100 below to
                    // match the price column. It also sets nBrokenPeriod by reference for the
                    // later calls.
                    double fDirtyPrice = 0;
                    CalcSinkableStepRateYTMProductValue(nLTY / 100, nDatesInterval, nNP, dtLastCouponDate, dtNextCouponDate, nFirstCouponPeriod, myDateArray, myKeyFromDataTable, nAnnualCouponRate, nFractionToNextCoupon, nRedemptionValue, ref nBrokenPeriod,
                                                rs, ref fDirtyPrice, nAytm, dtSettlementDate, dtMaturityDate, nCouponAmt, fCouponAmt, dtCustomSettlementDate, fAnnualCouponRate, myScheduleDataSet, nTotalNumberOfRows, objSinkCurrentRate);
                    if (fDirtyPrice != 0)
                    {
                        nLTP = fDirtyPrice * 100;
                        // An infinite or NaN product is not written to the grid or the textbox,
                        // but it stays in nLTP for the figures below.
                        if (nLTP != 0 && !double.IsInfinity(nLTP) && !double.IsNaN(nLTP))
                        {
                            m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NPRICE] = nLTP.ToString(m_strRoundOffConstant);
                            if (!fromSym) { m_TPTextBoxLTP.Text = (Math.Round(nLTP, m_nRoundOffConstant)).ToString(); }
                        }
                    }
                }
                // From here nLTP is a fraction of par: 98.5 becomes 0.985.
                nLTP /= 100;
                // Amount invested: the price on the reduced par times the outstanding share, which
                // reduces to (100 − SinkTillSett) / 100. With price 0.985, par 80, TotalSink 40,
                // SinkTillSett 20 and Multiplier 1: 0.985 × 80 × 0.8 = 63.04.
                m_nLTPAmt = nLTP * nParValue * ((100 - objSinkCurrentFinal.TotalSink) / 100 + (objSinkCurrentFinal.TotalSink - objSinkCurrentFinal.SinkTillSett) / 100) * objSinkCurrentFinal.Multiplier;
                // Prices shifted by the factors cPVPBu and cPVPBl; the yields at these two prices
                // feed the price value of a basis point below.
                double nPVPBu = nLTP * cPVPBu;
                double nPVPBd = nLTP * cPVPBl;

                // Periodic coupon over the amount invested, times the coupons per year: 2 × 2.24 /
                // 63.04 ≈ 0.0711. It becomes a percentage near the end.
                m_nCurrentYield = (double)nDatesInterval * (nNextCouponAmt / m_nLTPAmt);

                // CalcSinkableStepRateBondYield leaves its yield in m_nYTM, so each result is
                // copied out before the next call overwrites it, and the base yield is settled
                // only after both shifted calls.
                CalcSinkableStepRateBondYield(nPVPBu, nDatesInterval, nNP, dtLastCouponDate, dtNextCouponDate, nFirstCouponPeriod, myDateArray, myKeyFromDataTable, nAnnualCouponRate, nFractionToNextCoupon, nRedemptionValue, ref nBrokenPeriod,
                                              rs, nAytm, dtSettlementDate, dtMaturityDate, nCouponAmt, fCouponAmt, dtCustomSettlementDate, fAnnualCouponRate, myScheduleDataSet, nTotalNumberOfRows, objSinkCurrentRate);
                m_nPVPBup = m_nYTM;
                CalcSinkableStepRateBondYield(nPVPBd, nDatesInterval, nNP, dtLastCouponDate, dtNextCouponDate, nFirstCouponPeriod, myDateArray, myKeyFromDataTable, nAnnualCouponRate, nFractionToNextCoupon, nRedemptionValue, ref nBrokenPeriod,
                                              rs, nAytm, dtSettlementDate, dtMaturityDate, nCouponAmt, fCouponAmt, dtCustomSettlementDate, fAnnualCouponRate, myScheduleDataSet, nTotalNumberOfRows, objSinkCurrentRate);
                m_nPVPBdn = m_nYTM;

                if (strLTPorLTY == "Y")
                {
                    // The two shifted calls above overwrote m_nYTM, so for yield input it is reset
                    // to the given yield as a decimal.
                    m_nYTM = nLTY / 100;
                }
                else
                {
                    // Price input: the yield is solved at nLTP and shown on a 100 scale when it is
                    // finite.
                    CalcSinkableStepRateBondYield(nLTP, nDatesInterval, nNP, dtLastCouponDate, dtNextCouponDate, nFirstCouponPeriod, myDateArray, myKeyFromDataTable, nAnnualCouponRate, nFractionToNextCoupon, nRedemptionValue, ref nBrokenPeriod,
                                                  rs, nAytm, dtSettlementDate, dtMaturityDate, nCouponAmt, fCouponAmt, dtCustomSettlementDate, fAnnualCouponRate, myScheduleDataSet, nTotalNumberOfRows, objSinkCurrentRate);
                    double nYield = m_nYTM * 100;
                    if (!double.IsInfinity(nYield) && !double.IsNaN(nYield))
                    {
                        m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_NYTM] = nYield.ToString(m_strRoundOffConstant);
                        if (!fromSym) { m_TPtextBoxYTMValue.Text = (Math.Round(nYield, m_nRoundOffConstant)).ToString(); }
                    }
                }
                // Price change per yield change, scaled by cPVPBf, for the up and down shifts.
                // Their average is m_nPVPB, and m_nRisk removes the scale again. These are double
                // divisions, so an unchanged yield gives infinity or NaN rather than an exception.
                m_nPVPBup = cPVPBf * (nPVPBu - nLTP) / (m_nYTM - m_nPVPBup);
                m_nPVPBdn = cPVPBf * (nLTP - nPVPBd) / (m_nPVPBdn - m_nYTM);
                m_nPVPB = (m_nPVPBup + m_nPVPBdn) / 2;
                m_nRisk = m_nPVPB / cPVPBf;


                // PrincipleSink goes from percent of par to an amount on the reduced par. It is
                // counted once, in the first period of the interest loop, and then zeroed.
                objSinkCurrentFinal.PrincipleSink = objSinkCurrentFinal.PrincipleSink * nParValue / 100;
                //*******************Interest Calculation*******************
                if (ytmFromInterest != "~")
                {
                    // A negative reinvestment rate falls back to the computed yield, as "~" does.
                    // Text that is not a number throws and abandons the row.
                    ytmFromInterest1 = Convert.ToDouble(ytmFromInterest) / 100;
                    if (ytmFromInterest1 < 0) { ytmFromInterest1 = m_nYTM; }
                }
                else
                {
                    ytmFromInterest1 = m_nYTM;
                }

                // Growth factor for one year at the reinvestment rate, compounded nDatesInterval
                // times: 0.08 with 2 gives 1.04² = 1.0816. Raising it to periods / nDatesInterval
                // gives the growth over that many periods.
                double pow45 = Math.Pow((1 + ytmFromInterest1 / nDatesInterval), (double)nDatesInterval);

                // Loop state: nInterestDate1 and nInterestDate are the start and end of the
                // current coupon period, nInterestStrt advances through myDateArray in step with
                // them, and nNextCouponNum counts the coupons passed.
                int nNextCouponNum = 0;
                DateTime nInterestDate = dtNextCouponDate;
                DateTime nInterestDate1 = dtLastCouponDate;
                int nInterestStrt = nFirstCouponPeriod;
                // m_nInterest collects reinvestment income, and nTotPricePerBond collects the
                // coupons received up to maturity.
                m_nInterest = 0;
                double nTotPricePerBond = 0;
                double nActiveCouponAmt = nCouponAmt;
                // Coupons are already at the second rate when settlement is on or after the custom
                // date.
                if (DateTime.Compare(dtSettlementDate.Date, dtCustomSettlementDate.Date) >= 0)
                {
                    nActiveCouponAmt = fCouponAmt;
                }
                // Cursor into the sink schedule, starting at the first row that LoadSinkStrc did
                // not apply.
                int myScheduleDataSetIndex = nTotalNumberOfRows;
                if (DateTime.Compare(dtSettlementDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(dtMaturityDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    nNextCouponNum++;
                    // The bond ends before its first coupon. The only coupon is the first-period
                    // one, prorated over the remaining fraction and added to the accrued amount,
                    // and no reinvestment income is added.
                    nTotPricePerBond = m_nAccruedAmt + objSinkCurrentFinal.Multiplier * (nActiveCouponAmt * nAytm * nFractionToNextCoupon);
                }
                else if (DateTime.Compare(dtLastCouponDate.Date, dtSettlementDate.Date) <= 0 && DateTime.Compare(dtSettlementDate.Date, dtNextCouponDate.Date) < 0 && DateTime.Compare(dtMaturityDate.Date, dtNextCouponDate.Date) < 0)
                {
                    // The bond ends within the current period, so there is one final coupon from
                    // settlement to maturity. The nested tests split it at a custom date and a
                    // sink date that fall inside that span.
                    nNextCouponNum++;
                    if (DateTime.Compare(dtSettlementDate.Date, dtCustomSettlementDate.Date) < 0 && DateTime.Compare(dtCustomSettlementDate.Date, dtMaturityDate.Date) < 0)
                    {
                        if (DateTime.Compare(dtSettlementDate.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrentFinal.SinkDate.Date, dtMaturityDate.Date) <= 0)
                        {
                            // Sink first, then rate change: the pre-sink balance earns the first
                            // rate until the sink, Balance the first rate until the custom date,
                            // then Balance the second rate until maturity.
                            if (DateTime.Compare(objSinkCurrentFinal.SinkDate.Date, dtCustomSettlementDate.Date) <= 0)
                            {
                                nDiffDays = GetDaysDifference(dtLastCouponDate, nInterestDate, nNP, "Y", nDatesInterval);
                                nDclCouponRate1 = GetDaysDifference(dtSettlementDate, objSinkCurrentFinal.SinkDate, nNP, "D", nDatesInterval) / nDiffDays;
                                nDclCouponRate2 = GetDaysDifference(objSinkCurrentFinal.SinkDate, dtCustomSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                                nDclCouponRate3 = GetDaysDifference(dtCustomSettlementDate, dtMaturityDate, nNP, "D", nDatesInterval) / nDiffDays;
                                nTotPricePerBond = m_nAccruedAmt + objSinkCurrentFinal.Multiplier * (nCouponAmt * (objSinkCurrentFinal.Balance * nDclCouponRate2 + (objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * nDclCouponRate1) +
                                                  fCouponAmt * (objSinkCurrentFinal.Balance * nDclCouponRate3));
                            }
                            else
                            {
                                // Rate change first, then sink: the pre-sink balance earns the
                                // first rate until the custom date and the second rate until the
                                // sink, then Balance the second rate until maturity.
                                nDiffDays = GetDaysDifference(dtLastCouponDate, nInterestDate, nNP, "Y", nDatesInterval);
                                nDclCouponRate1 = GetDaysDifference(dtSettlementDate, dtCustomSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                                nDclCouponRate2 = GetDaysDifference(dtCustomSettlementDate, objSinkCurrentFinal.SinkDate, nNP, "D", nDatesInterval) / nDiffDays;
                                nDclCouponRate3 = GetDaysDifference(objSinkCurrentFinal.SinkDate, dtMaturityDate, nNP, "D", nDatesInterval) / nDiffDays;
                                nTotPricePerBond = m_nAccruedAmt + objSinkCurrentFinal.Multiplier * ((objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * (fCouponAmt * nDclCouponRate2 + nCouponAmt * nDclCouponRate1) + fCouponAmt * (objSinkCurrentFinal.Balance * nDclCouponRate3));
                            }

                        }
                        else
                        {
                            // No sink in the span: Balance earns the first rate, then the second.
                            nDiffDays = GetDaysDifference(dtLastCouponDate, nInterestDate, nNP, "Y", nDatesInterval);
                            nDclCouponRate1 = GetDaysDifference(dtSettlementDate, dtCustomSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                            nDclCouponRate2 = GetDaysDifference(dtCustomSettlementDate, dtMaturityDate, nNP, "D", nDatesInterval) / nDiffDays;
                            nTotPricePerBond = m_nAccruedAmt + objSinkCurrentFinal.Multiplier * objSinkCurrentFinal.Balance * (nCouponAmt * nDclCouponRate1 + fCouponAmt * nDclCouponRate2);
                        }

                    }
                    else if (DateTime.Compare(dtSettlementDate.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrentFinal.SinkDate.Date, nInterestDate.Date) <= 0)
                    {
                        // No rate change in the span but a sink before the period end: the
                        // pre-sink balance earns up to the sink and Balance after it, at the
                        // active rate.
                        nDiffDays = GetDaysDifference(dtLastCouponDate, nInterestDate, nNP, "Y", nDatesInterval);
                        nDclCouponRate1 = GetDaysDifference(dtSettlementDate, objSinkCurrentFinal.SinkDate, nNP, "D", nDatesInterval) / nDiffDays;
                        nDclCouponRate2 = GetDaysDifference(objSinkCurrentFinal.SinkDate, nInterestDate, nNP, "D", nDatesInterval) / nDiffDays;
                        nTotPricePerBond = m_nAccruedAmt + objSinkCurrentFinal.Multiplier * (nActiveCouponAmt * (objSinkCurrentFinal.Balance * nDclCouponRate2 + (objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * nDclCouponRate1));
                    }
                    else
                    {
                        // Neither event falls in the span: Balance times the active coupon times
                        // the remaining fraction.
                        nTotPricePerBond = m_nAccruedAmt + objSinkCurrentFinal.Multiplier * objSinkCurrentFinal.Balance * (nActiveCouponAmt * nFractionToNextCoupon);
                    }
                }
                else
                {
                    // Settlement is before the first coupon. The first coupon is the prorated
                    // nNextCouponAmt, its reinvestment income is added, and the period moves on by
                    // one date.
                    if (DateTime.Compare(dtSettlementDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                    {
                        nNextCouponNum++;
                        nTotPricePerBond = nNextCouponAmt * nAytm;
                        // Reinvestment from this coupon to maturity. With m_nCouponNumber 6,
                        // nNextCouponNum 1, nBrokenPeriod 0 and 2 coupons a year: 1.0816^(5/2) − 1
                        // ≈ 0.217. m_nCouponNumber is not assigned in this method.
                        m_nInterest += nTotPricePerBond * (Math.Pow(pow45, (m_nCouponNumber - nNextCouponNum + nBrokenPeriod) * (1 / (((double)nDatesInterval) * 1))) - 1);
                        nInterestDate1 = nInterestDate;
                        // If the custom date is at or before the end of the first period, later
                        // coupons use the second rate.
                        if (DateTime.Compare(dtCustomSettlementDate.Date, nInterestDate1.Date) <= 0)
                        {
                            nActiveCouponAmt = fCouponAmt;
                        }
                        // Reads the next coupon date; reading past the end of myDateArray throws
                        // and abandons the row.
                        nInterestDate = Convert.ToDateTime(myDateArray[(nInterestStrt + 1)]);
                        nInterestStrt++;
                    }
                    double nCashFlow = 0;
                    // Walks the regular coupon dates strictly before maturity, one period per
                    // pass.
                    while (DateTime.Compare(nInterestDate.Date, dtMaturityDate.Date) < 0)
                    {
                        nNextCouponNum++;
                        // Applies the next scheduled sink when its date lies after this period's
                        // start and no later than its end, and rows remain. The sunk fraction
                        // leaves Balance, adds to SinkTill, becomes the sink date for the splits
                        // below, and becomes principal repaid this period. A schedule rate of 20
                        // becomes 0.2 and, on par 80, a PrincipleSink of 16.
                        if (DateTime.Compare(nInterestDate1.Date, objSinkCurrentFinal.NextSinkDate.Date) < 0 && DateTime.Compare(objSinkCurrentFinal.NextSinkDate.Date, nInterestDate.Date) <= 0 && myScheduleDataSetIndex < myTotalRows)
                        {
                            objSinkCurrentFinal.SinkVal = Convert.ToDouble(myScheduleDataSet.Tables[0].Rows[myScheduleDataSetIndex]["nScheduleRate"]) / 100;
                            objSinkCurrentFinal.Balance = objSinkCurrentFinal.Balance - objSinkCurrentFinal.SinkVal;
                            objSinkCurrentFinal.SinkTill = objSinkCurrentFinal.SinkTill + objSinkCurrentFinal.SinkVal;
                            objSinkCurrentFinal.SinkDate = Convert.ToDateTime(myScheduleDataSet.Tables[0].Rows[myScheduleDataSetIndex]["dtScheduleDate"]);
                            objSinkCurrentFinal.PrincipleSink = objSinkCurrentFinal.SinkVal * nParValue;
                            ++myScheduleDataSetIndex;

                            // NextSinkDate moves only when another row exists. After the last row
                            // it keeps its old date, and the cursor check keeps that row from
                            // being applied twice.
                            if (myScheduleDataSetIndex < myTotalRows)
                            {
                                objSinkCurrentFinal.NextSinkDate = Convert.ToDateTime(myScheduleDataSet.Tables[0].Rows[myScheduleDataSetIndex]["dtScheduleDate"]);
                            }
                        }

                        // The period containing the custom date is split as in the next-coupon
                        // case; from the next period on, the second rate applies.
                        if (DateTime.Compare(nInterestDate1.Date, dtCustomSettlementDate.Date) < 0 && DateTime.Compare(dtCustomSettlementDate.Date, nInterestDate.Date) <= 0)
                        {
                            if (DateTime.Compare(nInterestDate1.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrentFinal.SinkDate.Date, nInterestDate.Date) <= 0)
                            {
                                if (DateTime.Compare(objSinkCurrentFinal.SinkDate.Date, dtCustomSettlementDate.Date) <= 0)
                                {
                                    nDiffDays = GetDaysDifference(nInterestDate1, nInterestDate, nNP, "Y", nDatesInterval);
                                    nDclCouponRate1 = GetDaysDifference(nInterestDate1, objSinkCurrentFinal.SinkDate, nNP, "D", nDatesInterval) / nDiffDays;
                                    nDclCouponRate2 = GetDaysDifference(objSinkCurrentFinal.SinkDate, dtCustomSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                                    nDclCouponRate3 = GetDaysDifference(dtCustomSettlementDate, nInterestDate, nNP, "D", nDatesInterval) / nDiffDays;
                                    nCashFlow = nCouponAmt * ((objSinkCurrentFinal.SinkVal + objSinkCurrentFinal.Balance) * nDclCouponRate1 + objSinkCurrentFinal.Balance * nDclCouponRate2)
                                        + fCouponAmt * objSinkCurrentFinal.Balance * nDclCouponRate3;

                                }
                                else
                                {
                                    nDiffDays = GetDaysDifference(nInterestDate1, nInterestDate, nNP, "Y", nDatesInterval);
                                    nDclCouponRate1 = GetDaysDifference(nInterestDate1, dtCustomSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                                    nDclCouponRate2 = GetDaysDifference(dtCustomSettlementDate, objSinkCurrentFinal.SinkDate, nNP, "D", nDatesInterval) / nDiffDays;
                                    nDclCouponRate3 = GetDaysDifference(objSinkCurrentFinal.SinkDate, nInterestDate, nNP, "D", nDatesInterval) / nDiffDays;
                                    nCashFlow = fCouponAmt * (objSinkCurrentFinal.Balance * nDclCouponRate3 + (objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * nDclCouponRate2) +
                                                nCouponAmt * nDclCouponRate1 * (objSinkCurrentFinal.SinkVal + objSinkCurrentFinal.Balance);
                                }
                            }
                            else
                            {
                                nDiffDays = GetDaysDifference(nInterestDate1, nInterestDate, nNP, "Y", nDatesInterval);
                                nDclCouponRate1 = GetDaysDifference(nInterestDate1, dtCustomSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                                nDclCouponRate2 = GetDaysDifference(dtCustomSettlementDate, nInterestDate, nNP, "D", nDatesInterval) / nDiffDays;
                                nCashFlow = objSinkCurrentFinal.Balance * (nDclCouponRate1 * nCouponAmt + nDclCouponRate2 * fCouponAmt);
                            }
                            nActiveCouponAmt = fCouponAmt;
                        }
                        else if (DateTime.Compare(nInterestDate1.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrentFinal.SinkDate.Date, nInterestDate.Date) <= 0)
                        {
                            // A period with a sink but no rate change: the pre-sink balance earns
                            // up to the sink and Balance after it, at the active rate.
                            nDiffDays = GetDaysDifference(nInterestDate1, nInterestDate, nNP, "Y", nDatesInterval);
                            nDclCouponRate1 = GetDaysDifference(nInterestDate1, objSinkCurrentFinal.SinkDate, nNP, "D", nDatesInterval) / nDiffDays;
                            nDclCouponRate2 = GetDaysDifference(objSinkCurrentFinal.SinkDate, nInterestDate, nNP, "D", nDatesInterval) / nDiffDays;
                            nCashFlow = nActiveCouponAmt * (objSinkCurrentFinal.Balance * nDclCouponRate2 + (objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * nDclCouponRate1);
                        }
                        else
                        {
                            nCashFlow = objSinkCurrentFinal.Balance * nActiveCouponAmt;
                        }
                        // This period's coupon plus principal repaid grows at the reinvestment
                        // rate for the periods left to maturity. The exponent drops by one period
                        // each pass, e.g. from 5/2 to 4/2 with 2 coupons a year.
                        m_nInterest += objSinkCurrentFinal.Multiplier * (nCashFlow + objSinkCurrentFinal.PrincipleSink) * (Math.Pow(pow45, (m_nCouponNumber - nNextCouponNum + nBrokenPeriod) * (1 / (((double)nDatesInterval) * 1))) - 1);
                        // Principal counts only in the period of its sink, and unlike the coupon
                        // it never enters nTotPricePerBond.
                        objSinkCurrentFinal.PrincipleSink = 0;
                        nTotPricePerBond += objSinkCurrentFinal.Multiplier * nCashFlow;
                        nInterestDate1 = nInterestDate;
                        nInterestDate = Convert.ToDateTime(myDateArray[(nInterestStrt + 1)]);
                        nInterestStrt++;
                    }

                    // A sink falling between the last regular coupon and maturity is applied here,
                    // so the broken period below uses the post-sink balance.
                    if (DateTime.Compare(nInterestDate1.Date, objSinkCurrentFinal.NextSinkDate.Date) < 0 && DateTime.Compare(objSinkCurrentFinal.NextSinkDate.Date, dtMaturityDate.Date) <= 0 && myScheduleDataSetIndex < myTotalRows)
                    {
                        objSinkCurrentFinal.SinkVal = Convert.ToDouble(myScheduleDataSet.Tables[0].Rows[myScheduleDataSetIndex]["nScheduleRate"]) / 100;
                        objSinkCurrentFinal.Balance = objSinkCurrentFinal.Balance - objSinkCurrentFinal.SinkVal;
                        objSinkCurrentFinal.SinkTill = objSinkCurrentFinal.SinkTill + objSinkCurrentFinal.SinkVal;
                        objSinkCurrentFinal.SinkDate = Convert.ToDateTime(myScheduleDataSet.Tables[0].Rows[myScheduleDataSetIndex]["dtScheduleDate"]);
                        objSinkCurrentFinal.PrincipleSink = objSinkCurrentFinal.SinkVal * nParValue;
                        ++myScheduleDataSetIndex;

                        if (myScheduleDataSetIndex < myTotalRows)
                        {
                            objSinkCurrentFinal.NextSinkDate = Convert.ToDateTime(myScheduleDataSet.Tables[0].Rows[myScheduleDataSetIndex]["dtScheduleDate"]);
                        }
                    }

                    // The final broken period, whose size the helpers returned through
                    // nBrokenPeriod. Its partial coupon is added to nTotPricePerBond but earns no
                    // reinvestment income. The splits mirror the loop.
                    if (nBrokenPeriod > 0)
                    {
                        if (DateTime.Compare(nInterestDate1.Date, dtCustomSettlementDate.Date) < 0 && DateTime.Compare(dtCustomSettlementDate.Date, dtMaturityDate.Date) <= 0)
                        {
                            if (DateTime.Compare(nInterestDate1.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrentFinal.SinkDate.Date, dtMaturityDate.Date) <= 0)
                            {
                                if (DateTime.Compare(objSinkCurrentFinal.SinkDate.Date, dtCustomSettlementDate.Date) <= 0)
                                {
                                    nDiffDays = GetDaysDifference(nInterestDate1, nInterestDate, nNP, "Y", nDatesInterval);
                                    nDclCouponRate1 = GetDaysDifference(nInterestDate1, objSinkCurrentFinal.SinkDate, nNP, "D", nDatesInterval) / nDiffDays;
                                    nDclCouponRate2 = GetDaysDifference(objSinkCurrentFinal.SinkDate, dtCustomSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                                    nDclCouponRate3 = GetDaysDifference(dtCustomSettlementDate, nInterestDate, nNP, "D", nDatesInterval) / nDiffDays;
                                    nCashFlow = nCouponAmt * ((objSinkCurrentFinal.SinkVal + objSinkCurrentFinal.Balance) * nDclCouponRate1 + objSinkCurrentFinal.Balance * nDclCouponRate2) +
                                                fCouponAmt * objSinkCurrentFinal.Balance * nDclCouponRate3;
                                }
                                else
                                {
                                    nDiffDays = GetDaysDifference(nInterestDate1, nInterestDate, nNP, "Y", nDatesInterval);
                                    nDclCouponRate1 = GetDaysDifference(nInterestDate1, dtCustomSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                                    nDclCouponRate2 = GetDaysDifference(dtCustomSettlementDate, objSinkCurrentFinal.SinkDate, nNP, "D", nDatesInterval) / nDiffDays;
                                    nDclCouponRate3 = GetDaysDifference(objSinkCurrentFinal.SinkDate, nInterestDate, nNP, "D", nDatesInterval) / nDiffDays;
                                    nCashFlow = fCouponAmt * (objSinkCurrentFinal.Balance * nDclCouponRate3 + (objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * nDclCouponRate2) +
                                                nCouponAmt * nDclCouponRate1 * (objSinkCurrentFinal.SinkVal + objSinkCurrentFinal.Balance);
                                }
                            }
                            else
                            {
                                nDiffDays = GetDaysDifference(nInterestDate1, nInterestDate, nNP, "Y", nDatesInterval);
                                nDclCouponRate1 = GetDaysDifference(nInterestDate1, dtCustomSettlementDate, nNP, "D", nDatesInterval) / nDiffDays;
                                nDclCouponRate2 = GetDaysDifference(dtCustomSettlementDate, dtMaturityDate, nNP, "D", nDatesInterval) / nDiffDays;
                                nCashFlow = objSinkCurrentFinal.Balance * (nDclCouponRate1 * nCouponAmt + nDclCouponRate2 * fCouponAmt);
                            }
                        }
                        else if (DateTime.Compare(nInterestDate1.Date, objSinkCurrentFinal.SinkDate.Date) < 0 && DateTime.Compare(objSinkCurrentFinal.SinkDate.Date, dtMaturityDate.Date) <= 0)
                        {
                            nDiffDays = GetDaysDifference(nInterestDate1, nInterestDate, nNP, "Y", nDatesInterval);
                            nDclCouponRate1 = GetDaysDifference(nInterestDate1, objSinkCurrentFinal.SinkDate, nNP, "D", nDatesInterval) / nDiffDays;
                            nDclCouponRate2 = GetDaysDifference(objSinkCurrentFinal.SinkDate, dtMaturityDate, nNP, "D", nDatesInterval) / nDiffDays;
                            nCashFlow = nActiveCouponAmt * (objSinkCurrentFinal.Balance * nDclCouponRate2 + (objSinkCurrentFinal.Balance + objSinkCurrentFinal.SinkVal) * nDclCouponRate1);
                        }
                        else
                        {
                            // No event in the stub: Balance 0.6, nBrokenPeriod 0.5 and a coupon of
                            // 3.2 give 0.6 × 0.5 × 3.2 = 0.96.
                            nCashFlow = objSinkCurrentFinal.Balance * nBrokenPeriod * nActiveCouponAmt;
                        }
                        nTotPricePerBond += objSinkCurrentFinal.Multiplier * nCashFlow;
                    }
                }

                // Coupons from settlement to maturity. The amount includes accrued interest only
                // when the bond ends before its first coupon or within the current period.
                m_nTotalCouponAmt = nTotPricePerBond;

                //*******************Duration Calc.*******************
                m_nDuration = CalcSSinkableStepRateDuration(m_nYTM, nDatesInterval, dtLastCouponDate, dtNextCouponDate, nFirstCouponPeriod, myDateArray, myKeyFromDataTable, nRedemptionValue, nParValue, nAnnualCouponRate, nFractionToNextCoupon, nBrokenPeriod, nAytm, nDurationWeight, dtSettlementDate, dtMaturityDate, nCouponAmt, fCouponAmt, nNP, dtCustomSettlementDate, myScheduleDataSet, nTotalNumberOfRows, objSinkCurrentRate);

                // m_nDuration comes from CalcSSinkableStepRateDuration at the decimal yield and is
                // turned into modified duration here: 3.0 / (1 + 0.08 / 2) ≈ 2.885. This must run
                // before m_nYTM becomes a percentage below.
                m_nMDuration = m_nDuration / (1 + m_nYTM / nDatesInterval);

                // Duration again at the yield raised by cAccuracy2, then made modified at that
                // yield. The change in modified duration per unit of yield, together with the
                // squared modified duration and cPVPBf, gives convexity.
                double nConvexity = CalcSSinkableStepRateDuration(m_nYTM + cAccuracy2, nDatesInterval, dtLastCouponDate, dtNextCouponDate, nFirstCouponPeriod, myDateArray, myKeyFromDataTable, nRedemptionValue, nParValue, nAnnualCouponRate, nFractionToNextCoupon, nBrokenPeriod, nAytm, nDurationWeight, dtSettlementDate, dtMaturityDate, nCouponAmt, fCouponAmt, nNP, dtCustomSettlementDate, myScheduleDataSet, nTotalNumberOfRows, objSinkCurrentRate);
                nConvexity /= 1 + (m_nYTM + cAccuracy2) / nDatesInterval;
                m_nConvexity = cPVPBf * (Math.Pow(m_nMDuration, 2) - (nConvexity - m_nMDuration) / cAccuracy2);

                // Effective annual yield: (1 + 0.08 / 2)² − 1 = 0.0816, shown as 8.16 after the
                // scaling below.
                m_nAnnualEqYTM = Math.Pow(1 + m_nYTM / nDatesInterval, (double)nDatesInterval) - 1;
                // From here the yields are percentages, so anything that needs the decimal yield
                // must come before these lines.
                m_nCurrentYield = 100 * m_nCurrentYield;
                m_nAnnualEqYTM *= 100;
                m_nYTM = 100 * m_nYTM;

                // Amount paid at settlement: the price amount plus accrued interest.
                m_nTotalPrincipal = m_nLTPAmt + m_nAccruedAmt;
                m_nPrincipal = m_nLTPAmt;
                // Negative reinvestment income is reported as zero.
                if (m_nInterest < 0) { m_nInterest = 0; }
                // Gross return is redemption, coupons and reinvestment income, and profit is that
                // minus the amount paid: 64 + 12 + 1.5 − 64.6 = 12.9.
                m_nGrossTotal = m_nRedemAmt + m_nTotalCouponAmt + m_nInterest;
                m_nProfit = m_nGrossTotal - m_nTotalPrincipal;
            }
            catch (Exception exc)
            {
                // Only the message is logged. Outputs set before the failure keep their values,
                // and the finally block still reports the row unless an early exit already did.
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CalculationForSinkableStepRateBond()", exc.Message, (short)TickerPlant_Common.EErrorCategory.INNER);
            }
            finally { if (!bStatusSent) { f_objForm.Invoke(m_objDelProcessStatus, new object[] { nIndex, strMainKey, strKeyForIndex, fromSym }); } }//invoke delegate on main thread else error
        }
    }
}
