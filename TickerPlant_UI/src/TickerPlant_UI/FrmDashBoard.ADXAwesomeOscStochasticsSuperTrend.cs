/*
 * Turns a candle table into a trend signal for one dashboard grid row, using one of three
 * indicator methods: an ADX reading compared against its -DI line, an Awesome Oscillator value
 * compared against a threshold, or a smoothed stochastic %K compared against its %D. Each method
 * reduces its indicator to an up, down or neutral outcome and maps the candle duration in minutes
 * (5, 10, 15, 30, 60, 1440 or 10080) to a terminal column. It then passes the column, the row and
 * two flags to m_DelSetImage through Invoke, so the cell image is set on the UI thread. An up or
 * down outcome also increments the per-duration counters and the form-wide m_nUpArrowCount and
 * m_nDownArrowCount, which the code here only adds to and never resets. The moving-average helpers
 * feed the oscillator, the SuperTrend helpers keep a ratcheting band that flips between up and
 * down trends, and a menu handler opens the field selection dialog and rebuilds m_objColumnInfo
 * unless m_boolFlgIsAcceptChanges was set.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using System.Security.Permissions;
using System.Collections.Generic;

namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {

        // repeats MAX_NO_OF_CANDLES of FrmDashBoard.cs: public const int MAX_NO_OF_CANDLES = 300;

        // repeats m_dgvGridView of FrmDashBoard.cs: private DataGridViewControl m_dgvGridView = null;
        // repeats m_objFrmUISelectFields of FrmDashBoard.cs: private CFrmUISelectFields m_objFrmUISelectFields = null;
        // repeats m_bOnlineflag of FrmDashBoard.cs: private bool m_bOnlineflag = false;
        // repeats m_nUpArrowCount of FrmDashBoard.cs: public int m_nUpArrowCount = 0;
        // repeats m_nDownArrowCount of FrmDashBoard.cs: public int m_nDownArrowCount = 0;
        // repeats m_boolFlgIsAcceptChanges of FrmDashBoard.cs: private bool m_boolFlgIsAcceptChanges = false;

        // repeats m_n5MinUpCount of FrmDashBoard.cs: private int m_n5MinUpCount = 0;
        // repeats m_n10MinUpCount of FrmDashBoard.cs: private int m_n10MinUpCount = 0;
        // repeats m_n15MinUpCount of FrmDashBoard.cs: private int m_n15MinUpCount = 0;
        // repeats m_n30MinUpCount of FrmDashBoard.cs: private int m_n30MinUpCount = 0;
        // repeats m_n1HourUpCount of FrmDashBoard.cs: private int m_n1HourUpCount = 0;
        // repeats m_nDailyUpCount of FrmDashBoard.cs: private int m_nDailyUpCount = 0;
        // repeats m_nWeeklyUpCount of FrmDashBoard.cs: private int m_nWeeklyUpCount = 0;
        // repeats m_n5MinDownCount of FrmDashBoard.cs: private int m_n5MinDownCount = 0;
        // repeats m_n10MinDownCount of FrmDashBoard.cs: private int m_n10MinDownCount = 0;
        // repeats m_n15MinDownCount of FrmDashBoard.cs: private int m_n15MinDownCount = 0;
        // repeats m_n30MinDownCount of FrmDashBoard.cs: private int m_n30MinDownCount = 0;
        // repeats m_n1HourDownCount of FrmDashBoard.cs: private int m_n1HourDownCount = 0;
        // repeats m_nDailyDownCount of FrmDashBoard.cs: private int m_nDailyDownCount = 0;
        // repeats m_nWeeklyDownCount of FrmDashBoard.cs: private int m_nWeeklyDownCount = 0;
        // repeats m_objDataTablePeriodCount of FrmDashBoard.cs: private DataTable m_objDataTablePeriodCount;

        // repeats m_DelSetImage of FrmDashBoard.cs: private DelgateSetImage m_DelSetImage;

        #region ADX + Min Di CALCULATION
        public void CalculateADX_MINDIResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nMovingAvg1, int f_nMovingAvg2)
        {
            // These per-call counters are declared outside the try, so the additions at the end of
            // the method still run after an exception. Each ends at 0 or 1, because only one
            // branch of the switch runs.
            int nUpArrowCount = 0;
            int nDnArrowCount = 0;

            try
            {
                int nMovAvg1 = f_nMovingAvg1;
                int nMovAvg2 = f_nMovingAvg2;
                int nTotalCandleRows = 0;

                // A null table counts as zero rows. The directional lists then stay empty, every
                // smoothing length yields zeros, and with f_nMovingAvg2 in 1..40 the comparison of
                // 0 with 0 ends in the neutral image.
                if (null != f_dtCandle)
                {
                    nTotalCandleRows = f_dtCandle.Rows.Count;
                }
                double dFactorMoving1, dFactorMoving2;
                dFactorMoving1 = 2.0 / (((double)nMovAvg1) + 1);
                dFactorMoving2 = 2.0 / (((double)nMovAvg2) + 1);

                // The loop below runs nPeriod + 1 = 150 times, so the directional series covers at
                // most the newest 150 candles.
                int nPeriod = 150 - 1;
                ArrayList arrDMPlus = new ArrayList();
                ArrayList arrDMMinus = new ArrayList();
                ArrayList arrTR = new ArrayList();
                int nIndex = (nTotalCandleRows - 1) % MAX_NO_OF_CANDLES;
                // The walk starts 150 rows from the end. For example, with 300 rows it pairs row
                // 150 with row 149 first and row 299 with row 298 last, giving 150 entries. With
                // fewer than 150 rows the start is negative, the guard below fails on every pass
                // and the lists stay empty.
                int nCandleCount = nTotalCandleRows - 150;
                ArrayList arrPDIValues = new ArrayList();
                ArrayList arrNDIValues = new ArrayList();
                for (int i = 0; i <= nPeriod; i++)
                {
                    // Each candle is compared with the row just before it. The first pass, with
                    // nCandleCount at 0 and nCurrentCount at -1, has no previous row and is
                    // skipped, so 150 rows give 149 entries.
                    int nCurrentCount = nCandleCount - 1;
                    if (nCandleCount >= 0 && nTotalCandleRows >= nPeriod)
                    {
                        if (nCurrentCount < 0)
                        {
                            nCandleCount++;
                            continue;
                        }

                        Candledata objCandleData1, objCandleData2;
                        objCandleData1 = new Candledata();
                        objCandleData2 = new Candledata();
                        getCandledata(f_dtCandle.Rows[nCandleCount], ref objCandleData1);
                        getCandledata(f_dtCandle.Rows[nCurrentCount], ref objCandleData2);
                        // The upward move is this high minus the previous high. The downward move
                        // is the previous low minus this low, so a lower low gives a positive
                        // value.
                        double nDiffHighToPreHigh = objCandleData1.High - objCandleData2.High;
                        double nDiffLowPreLow = objCandleData2.Low - objCandleData1.Low;

                        // Neither move counts when both are negative or when they tie. Otherwise
                        // only the larger move is kept, on its own side. These branches cover
                        // every pair of numbers, so arrDMPlus, arrDMMinus and arrTR grow in step.
                        // Example: high 105 after 102 gives an up move of 3, and low 98 after 99
                        // gives a down move of 1, so DM+ is 3 and DM- is 0.
                        if ((nDiffHighToPreHigh < 0 && nDiffLowPreLow < 0) || (nDiffHighToPreHigh == nDiffLowPreLow))
                        {
                            arrDMPlus.Add(0);
                            arrDMMinus.Add(0);
                        }
                        else
                        {
                            if (nDiffHighToPreHigh > nDiffLowPreLow)
                            {
                                arrDMPlus.Add(nDiffHighToPreHigh);
                                arrDMMinus.Add(0);
                            }
                            else if (nDiffHighToPreHigh < nDiffLowPreLow)
                            {
                                arrDMPlus.Add(0);
                                arrDMMinus.Add(nDiffLowPreLow);
                            }
                        }

                        // True range is the largest of the candle's own range and its distances
                        // from the previous close. Example: high 105, low 98 and previous close
                        // 100 give max(7, 5, 2) = 7.
                        arrTR.Add(Math.Max(
                            Math.Abs(objCandleData1.High - objCandleData1.Low), Math.Max(
                            Math.Abs(objCandleData1.High - objCandleData2.Close),
                            Math.Abs(objCandleData2.Close - objCandleData1.Low))));

                        // The row pointer only advances inside the guard, so a skipped first pass
                        // still moves it forward by one.
                        nCandleCount++;
                    }
                }
                ArrayList arrAdxValues = new ArrayList();
                double nAdxValue = 0;
                // Each j from 1 to 40 is one smoothing length. Entry j - 1 of arrAdxValues,
                // arrPDIValues and arrNDIValues holds the result for length j, so each list ends
                // with exactly 40 entries.
                for (int j = 1; j <= 40; j++)
                {
                    // A length is computed only when there are at least 50 + j directional
                    // entries. For example, 60 entries give real values for lengths 1 to 10 and
                    // zeros for lengths 11 to 40, while the full 149 or 150 entries cover every
                    // length.
                    int nStartingPosition = 50;
                    int nCalculatedListSize = arrDMPlus.Count;
                    if (nCalculatedListSize < nStartingPosition + j)
                    {
                        arrAdxValues.Add(0);
                        arrPDIValues.Add(0);
                        arrNDIValues.Add(0);
                        continue;
                    }
                    // The weight of a new value is 1/j, in the style of Wilder smoothing. For j =
                    // 14 each new entry weighs 1/14 and the running value keeps 13/14.
                    double nFactorAdx = (double)1 / j;
                    nAdxValue = 0;
                    double nSumPostDM = 0;
                    double nSumNegDM = 0;
                    double nSumTR = 0;
                    int nPeriodCount = nCalculatedListSize;
                    int nPeriodCountForward = 0;
                    int nPeriodCountBack = j;
                    // The seed is the simple mean of the first j entries. The loop below then
                    // continues from index j, so each entry is folded into the smoothing once.
                    for (int i = 1; i <= j; i++)
                    {
                        nSumPostDM = nSumPostDM + Convert.ToDouble(arrDMPlus[nPeriodCountForward]);
                        nSumNegDM = nSumNegDM + Convert.ToDouble(arrDMMinus[nPeriodCountForward]);
                        nSumTR = nSumTR + Convert.ToDouble(arrTR[nPeriodCountForward]);
                        nPeriodCountForward++;
                    }
                    double nSmoothDMPlus = nSumPostDM / j;
                    double nSmoothDMMinus = nSumNegDM / j;
                    double nSmoothTR = nSumTR / j;
                    for (int i = j + 1; i <= nPeriodCount; i++)
                    {
                        nSmoothDMPlus = nFactorAdx * Convert.ToDouble(arrDMPlus[nPeriodCountBack]) + (1 - nFactorAdx) * nSmoothDMPlus;
                        nSmoothDMMinus = nFactorAdx * Convert.ToDouble(arrDMMinus[nPeriodCountBack]) + (1 - nFactorAdx) * nSmoothDMMinus;
                        nSmoothTR = nFactorAdx * Convert.ToDouble(arrTR[nPeriodCountBack]) + (1 - nFactorAdx) * nSmoothTR;
                        nPeriodCountBack++;

                        double nDIDiff;
                        // DX is taken as 0 when the smoothed true range is zero or when both
                        // directional ratios sum to zero. This keeps a flat stretch from feeding a
                        // division by zero into the ADX.
                        if ((nSmoothDMPlus / nSmoothTR + (nSmoothDMMinus / nSmoothTR)) == 0 || nSmoothTR == 0)
                        {
                            nDIDiff = 0;
                        }
                        else
                        {
                            // DX is the gap between the +DI and -DI ratios divided by their sum,
                            // times 100. Example: ratios of 0.30 and 0.10 give 0.20 / 0.40 * 100 =
                            // 50.
                            nDIDiff = (((Math.Abs((nSmoothDMPlus / nSmoothTR) - (nSmoothDMMinus / nSmoothTR))) / ((nSmoothDMPlus / nSmoothTR) + (nSmoothDMMinus / nSmoothTR)))) * 100;
                        }
                        // nAdxValue is reset for each value of j, so each length's ADX starts
                        // from zero.
                        nAdxValue = nFactorAdx * nDIDiff + (1 - nFactorAdx) * nAdxValue;
                        if (nAdxValue == double.NaN)
                        {
                            nAdxValue = 0;
                        }

                    }
                    // +DI and -DI come from the smoothed values left after the last entry, so they
                    // describe the end of the series. They are scaled to percent and rounded to 4
                    // places.
                    if (nSmoothTR == 0)
                    {
                        arrPDIValues.Add(0);
                        arrNDIValues.Add(0);
                    }
                    else
                    {
                        arrPDIValues.Add(Math.Round((100 * nSmoothDMPlus / nSmoothTR),4));
                        arrNDIValues.Add(Math.Round((100 * nSmoothDMMinus / nSmoothTR),4));
                    }
                    nAdxValue = Math.Round(nAdxValue,4);
                    arrAdxValues.Add(nAdxValue);
                }
                // The length used is f_nMovingAvg2, read at index f_nMovingAvg2 - 1. Line one is
                // -DI and line two is ADX. A value outside 1..40 makes the ArrayList index throw,
                // and the catch logs it without setting an image. Example: f_nMovingAvg2 = 14
                // reads index 13, the length-14 results.
                double nLineOneValue = 0, nLineTwoValue = 0;
                for (int i = 0; i <= 2; i++)
                {

                    if (i == 0)
                    {
                        double nADXVal = Convert.ToDouble(arrPDIValues[f_nMovingAvg2 - 1]);
                    }

                    if (i == 1)
                    {
                        nLineOneValue = Convert.ToDouble(arrNDIValues[f_nMovingAvg2 - 1]);
                    }

                    if (i == 2)
                    {
                        nLineTwoValue = Convert.ToDouble(arrAdxValues[f_nMovingAvg2 - 1]);
                    }

                }
                m_objDataTablePeriodCount.NewRow();
                // The duration in minutes chooses the terminal column. Any duration not listed
                // leaves the row's image and all counters unchanged.
                switch (f_nDuration)
                {
                    case 5:
                        // ADX above -DI counts as up. The delegate receives the column, the row,
                        // an up flag and a neutral flag, so true/false means up, false/false means
                        // down and false/true means neutral.
                        if (nLineTwoValue > nLineOneValue)
                        {
                       
                            m_n5MinUpCount = m_n5MinUpCount + 1;
                            nUpArrowCount = nUpArrowCount + 1;
                            // Invoke runs the delegate on the thread that owns the form and waits
                            // until it returns. The image is therefore set before the counters are
                            // merged at the end.
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                        }
                        else if (nLineTwoValue < nLineOneValue)
                        {
                            m_n5MinDownCount = m_n5MinDownCount + 1;
                            nDnArrowCount = nDnArrowCount + 1;

                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            // A tie is neutral: the image is set with the neutral flag and no
                            // counter changes.
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });

                          }

                        break;
                    case 10:
                        if (nLineTwoValue > nLineOneValue)
                        {
                   
                            m_n10MinUpCount = m_n10MinUpCount +1;              
                            nUpArrowCount = nUpArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                        }
                        else if (nLineTwoValue < nLineOneValue)
                        {
                            m_n10MinDownCount = m_n10MinDownCount +1;
                            nDnArrowCount = nDnArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });

                          }
                        break;
                    case 15:
                        if (nLineTwoValue > nLineOneValue)
                        {
                            m_n15MinUpCount = m_n15MinUpCount+1;
                     
                            nUpArrowCount = nUpArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                        }
                        else if (nLineTwoValue < nLineOneValue)
                        {
                            m_n15MinDownCount =m_n15MinDownCount+1;
                            nDnArrowCount = nDnArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            // Clearing the column's default NullValue here, before the neutral
                            // image is set, stops an empty cell in this column from showing the
                            // column's null placeholder.
                            m_dgvGridView.Columns[TERMINAL_COLUMN_15MINS].DefaultCellStyle.NullValue = null;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });

                        }
                        break;
                    case 30:
                        if (nLineTwoValue > nLineOneValue)
                        {
                     
                            m_n30MinUpCount = m_n30MinUpCount+1;
                  
                            nUpArrowCount = nUpArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                        }
                        else if (nLineTwoValue < nLineOneValue)
                        {
                            m_n30MinDownCount = m_n30MinDownCount+1;
                            nDnArrowCount = nDnArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });

                          }
                        break;
                    case 60:
                        if (nLineTwoValue > nLineOneValue)
                        {
                      
                            m_n1HourUpCount = m_n1HourUpCount+1;
                   
                            nUpArrowCount = nUpArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                        }
                        else if (nLineTwoValue < nLineOneValue)
                        {
                            m_n1HourDownCount = m_n1HourDownCount + 1 ;
                            nDnArrowCount = nDnArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });

                          }
                        break;
                    case 1440:
                        if (nLineTwoValue > nLineOneValue)
                        {
                            m_nDailyUpCount = m_nDailyUpCount + 1;
                            nUpArrowCount = nUpArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                        }
                        else if (nLineTwoValue < nLineOneValue)
                        {
                            m_nDailyDownCount = m_nDailyDownCount+1;
                            nDnArrowCount = nDnArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });
                        }
                        break;
                    case 10080:
                        if (nLineTwoValue > nLineOneValue)
                        {
                            m_nWeeklyUpCount = m_nWeeklyUpCount+1;
                            nUpArrowCount = nUpArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                        }
                        else if (nLineTwoValue < nLineOneValue)
                        {
                            m_nWeeklyDownCount = m_nWeeklyDownCount+1;
                            nDnArrowCount = nDnArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                        }
                        break;

                    default: break;
                }
            }
            catch (Exception)
            {
                // The log entry carries the duration and the grid row index, so a failure can be
                // traced to one row and one timeframe.
                string strSource = "Exception" + f_nDuration;
                string strMethodName = "CalculateADX_MINDIResults";
                CErrorLog.WriteLog(strSource, strMethodName, f_objDataRow.Index.ToString(), (short)1);
            }

            // Up and down outcomes are merged into the form-wide totals only after the try/catch,
            // so the totals grow by at most one per call.
            m_nUpArrowCount += nUpArrowCount;
            m_nDownArrowCount += nDnArrowCount;

        }
        #endregion

        #region MOVING AVERAGE CALCULATION
        /// <summary>
        /// This returns an empty list when there are fewer values than the window, and also when
        /// an exception occurs.
        /// </summary>
        public ArrayList MovingAveragePriceCalculate(ArrayList f_ListMedianVector, int f_nMovAvg)
        {
            try
            {
                ArrayList l_ArrListMediamAvg = new ArrayList();
                // A window longer than the list gives an empty result rather than a list of zeros,
                // so a caller must check the count before indexing into it.
                if (f_ListMedianVector.Count < f_nMovAvg)
                {
                    l_ArrListMediamAvg.Clear();
                    return l_ArrListMediamAvg;
                }
                l_ArrListMediamAvg = MovingAverageofTypicalPriceCalculate(f_ListMedianVector, f_nMovAvg);
                return l_ArrListMediamAvg;
            }
            catch (Exception)
            {
                return new ArrayList();
            }
        }
        public ArrayList MovingAverageofTypicalPriceCalculate(ArrayList f_ListMedianVector, int f_nMovAvg)
        {
            try
            {

                ArrayList l_ArrListMediamAvg = new ArrayList();
                // The last element is read first. On an empty list this index throws, and the
                // catch turns that into an empty result.
                double l_dHigh = (Convert.ToDouble(f_ListMedianVector[f_ListMedianVector.Count - 1]));
                double l_dLow = (Convert.ToDouble(f_ListMedianVector[f_ListMedianVector.Count - 1]));
                l_ArrListMediamAvg.Clear();
                double l_dSum = 0;
                double l_ndiff = 0;
                int l_nIndex = 0;
                // Leading zero entries are taken as having no data. The averaging starts at the
                // first non-zero value, and if every value is zero l_nIndex stays 0.
                for (int i = 0; i < f_ListMedianVector.Count; i++)
                {
                    double l_dValue = Convert.ToDouble(f_ListMedianVector[i]);
                    if (l_dValue != 0)
                    {
                        l_nIndex = i;
                        break;
                    }
                }
                // The list must still hold a full window after the leading zeros. Example: 10
                // values with 4 leading zeros and a window of 7 need 11 values, so an empty list
                // is returned.
                if (f_ListMedianVector.Count < l_nIndex + f_nMovAvg)
                {
                    l_ArrListMediamAvg.Clear();
                    return l_ArrListMediamAvg;
                }

                l_dSum = 0;
                // Zeros for the skipped prefix keep each output position lined up with the same
                // input position.
                for (int i = 0; i < l_nIndex; i++)
                {
                    l_ArrListMediamAvg.Add(0);
                }
                // The first window - 1 values go into the running sum, and a zero is written for
                // each because no full window ends there yet.
                for (int i = l_nIndex; i < l_nIndex + f_nMovAvg - 1; i++)
                {
                    l_dSum += Convert.ToDouble(f_ListMedianVector[i]);
                    l_ArrListMediamAvg.Add(0);
                }
                // Adding the last value of the first window completes it, and its mean goes at the
                // window's final index.
                l_dSum += Convert.ToDouble(f_ListMedianVector[l_nIndex + f_nMovAvg - 1]);
                double l_dMovAvg = (l_dSum / f_nMovAvg);
                l_ArrListMediamAvg.Add(l_dMovAvg);
                if (l_dMovAvg > l_dHigh)
                {
                    l_dHigh = l_dMovAvg;
                }
                if (l_dMovAvg < l_dLow)
                {
                    l_dLow = l_dMovAvg;
                }
                // Each step moves the window one place by subtracting the value that leaves it and
                // adding the one that enters. Example: [0, 2, 4, 6, 8] with a window of 2 gives
                // [0, 0, 3, 5, 7]. The first non-zero value is at index 1, the first mean is (2 +
                // 4) / 2 = 3, then 10 / 2 = 5 and 14 / 2 = 7.
                for (int i = l_nIndex + f_nMovAvg; i < f_ListMedianVector.Count; i++)
                {
                    l_ndiff = l_dSum;
                    l_dSum = l_dSum - Convert.ToDouble(f_ListMedianVector[i - f_nMovAvg]) + Convert.ToDouble(f_ListMedianVector[i]);
                    l_ndiff = l_dSum - l_ndiff;
                    l_dMovAvg = l_dSum;
                    l_dMovAvg = l_dMovAvg / f_nMovAvg;
                    if (l_dMovAvg > l_dHigh)
                    {
                        l_dHigh = l_dMovAvg;
                    }
                    if (l_dMovAvg < l_dLow)
                    {
                        l_dLow = l_dMovAvg;
                    }
                    l_ArrListMediamAvg.Add(l_dMovAvg);
                }
                // The result has the same length as the input, and index i holds the mean of the
                // window that ends at input i, or 0 where no full window ends.
                return l_ArrListMediamAvg;
            }
            catch (Exception)
            {
                return new ArrayList();
            }
        }
        #endregion
        #region AO CALCULATION
        /// <summary>
        /// Any exception, including a null table or a read past the end of an empty average list,
        /// is dropped by the empty catch. The row then gets no image and no counter changes.
        /// </summary>
        public void CalculateAwesomeOSCResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nMovAvg1, int f_nMovAvg2, double f_nDPeriod)
        {
            try
            {
                ArrayList arrListMedianPrice = new ArrayList();
                int nUpArrowCount = 0;
                int nDnArrowCount = 0;
                double dFastMA = 0;
                double dSlowMA = 0;
                double dAwesomeOscValue = 0;
                ArrayList arrListMovAvg1 = new ArrayList();
                ArrayList arrListMovAvg2 = new ArrayList();
                // Rows are read through the table's DefaultView, so its current sort and row
                // filter decide which rows are used and in what order.
                DataView objDataView = f_dtCandle.DefaultView;
                for (int i = 0; i < objDataView.Count; i++)
                {
                    // Each median is (high + low) / 2, stored at the same position as its row in
                    // the view.
                    arrListMedianPrice.Insert(i, GetMedianPrice(i, objDataView[i].Row));
                }
                // Both average lists follow the index of the median list, so the fast and slow
                // means at position i refer to the same candle.
                arrListMovAvg1 = MovingAveragePriceCalculate(arrListMedianPrice, f_nMovAvg1);
                arrListMovAvg2 = MovingAveragePriceCalculate(arrListMedianPrice, f_nMovAvg2);
                // The oscillator is recomputed for every row, but only the value from the last row
                // of the view remains when the loop ends, and that value drives the signal.
                for (int i = 0; i < objDataView.Count; i++)
                {
                    // Positions before the slow window give 0. When the view has f_nMovAvg2 rows
                    // or fewer the oscillator stays 0, and a threshold of 0 then gives the neutral
                    // image.
                    if (i < f_nMovAvg2)
                    {
                        dAwesomeOscValue = 0;
                    }
                    else
                    {
                        dFastMA = Convert.ToDouble(arrListMovAvg1[i]);
                        dSlowMA = Convert.ToDouble(arrListMovAvg2[i]);
                        dAwesomeOscValue = dFastMA - dSlowMA;
                    }
                }

                    // f_nDPeriod acts as the threshold: an oscillator above it is up, below it is
                    // down, and equal to it is neutral.
                    switch (f_nDuration)
                    {
                        case 5:
                            // Example: with windows 5 and 34, a last-row 5-candle mean of 101.2
                            // and a 34-candle mean of 100.7 give 0.5, which is up against a
                            // threshold of 0.
                            if (f_nDPeriod < dAwesomeOscValue)
                            {
                                m_n5MinUpCount = m_n5MinUpCount + 1;
                                nUpArrowCount = nUpArrowCount +1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                            }
                            else if (f_nDPeriod > dAwesomeOscValue)
                            {
                                m_n5MinDownCount = m_n5MinDownCount + 1;
                                nDnArrowCount = nDnArrowCount + 1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                            }
                            else
                            {
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });

                            }
                            break;

                        case 10:
                            if (f_nDPeriod < dAwesomeOscValue)
                            {
                                m_n10MinUpCount = m_n10MinUpCount + 1;
                                nUpArrowCount = nUpArrowCount +1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                            }
                            else if (f_nDPeriod > dAwesomeOscValue)
                            {
                                m_n10MinDownCount =  m_n10MinDownCount + 1;
                                nDnArrowCount = nDnArrowCount + 1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                            }
                            else
                            {
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });
                            }
                            break;

                        case 15:
                            if (f_nDPeriod < dAwesomeOscValue)
                            {
                                m_n15MinUpCount = m_n15MinUpCount + 1;
                                nUpArrowCount = nUpArrowCount +1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                            }
                            else if (f_nDPeriod > dAwesomeOscValue)
                            {
                                m_n15MinDownCount = m_n15MinDownCount +1 ;
                                nDnArrowCount = nDnArrowCount + 1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false });
                            }
                            else
                            {
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });
                            }
                            break;

                        case 30:
                            if (f_nDPeriod < dAwesomeOscValue)
                            {
                                m_n30MinUpCount = m_n30MinUpCount + 1;
                                nUpArrowCount = nUpArrowCount +1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                            }
                            else if (f_nDPeriod > dAwesomeOscValue)
                            {
                                m_n30MinDownCount =  m_n30MinDownCount+1;
                                nDnArrowCount = nDnArrowCount + 1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                            }
                            else
                            {
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });
                            }
                            break;

                        case 60:
                            if (f_nDPeriod < dAwesomeOscValue)
                            {
                                m_n1HourUpCount =  m_n1HourUpCount+1;
                                nUpArrowCount = nUpArrowCount +1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                            }
                            else if (f_nDPeriod > dAwesomeOscValue)
                            {
                                m_n1HourDownCount =  m_n1HourDownCount +1 ;
                                nDnArrowCount = nDnArrowCount + 1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                            }
                            else
                            {
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });
                            }
                            break;

                        case 1440:
                            if (f_nDPeriod < dAwesomeOscValue)
                            {
                                m_nDailyUpCount =  m_nDailyUpCount+1;
                                nUpArrowCount = nUpArrowCount + 1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                            }
                            else if (f_nDPeriod > dAwesomeOscValue)
                            {
                                m_nDailyDownCount = m_nDailyDownCount + 1;
                                nDnArrowCount = nDnArrowCount + 1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                            }
                            else
                            {
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });

                              }
                            break;

                        case 10080:
                            if (f_nDPeriod < dAwesomeOscValue)
                            {
                                m_nWeeklyUpCount = m_nWeeklyUpCount +1;
                                nUpArrowCount = nUpArrowCount + 1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                            }
                            else if (f_nDPeriod > dAwesomeOscValue)
                            {
                                m_nWeeklyDownCount = m_nWeeklyDownCount + 1;
                                nDnArrowCount = nDnArrowCount + 1;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                            }
                            else
                            {
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                            }
                            break;
                    }

                // Here the totals are merged inside the try, so an exception earlier in the method
                // leaves them unchanged.
                m_nUpArrowCount += nUpArrowCount;
                m_nDownArrowCount += nDnArrowCount;
            }
            catch (Exception)
            {
            }
        }
        private double GetMedianPrice(int f_nIndex, DataRow f_objDataRow)
        {
            double dMedianPrice = (Convert.ToDouble(f_objDataRow["nHighPrice"]) + Convert.ToDouble(f_objDataRow["nLowPrice"])) / 2;
            return dMedianPrice;
        }

        #endregion

        /// <summary>
        /// This computes a stochastic signal: a smoothed %K is built for each of the last
        /// f_nDPeriod candles, and %D is their mean. The newest smoothed %K above %D means up,
        /// below means down, and equal means neutral. Every error is logged, leaving the row
        /// without an image.
        /// </summary>
        public void CalculateStochsticsResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nKPeriod, int f_nKSmoothPeriod, int f_nDPeriod)
        {
            try
            {
                int nUpArrowCount = 0;
                int nDnArrowCount = 0;
                Double nHighprice = 0, nKValue = 0;
                Double nHigh = 0, nLow = 0, dFastK;
                List<Double> l_ListFastKValue = new List<Double>();
                List<Double> l_ListSlowKValue = new List<Double>();
                DataView objDataView = f_dtCandle.DefaultView;
                FrmDashBoard.Candledata objCandleData = new FrmDashBoard.Candledata();
                // The last row is read before the loop, so an empty table throws here and the
                // error is logged.
                getCandledata(f_dtCandle.Rows[f_dtCandle.Rows.Count - 1], ref objCandleData);
                nHigh = objCandleData.High;
                nLow = objCandleData.Low;
                // One smoothed %K is built for each of the newest f_nDPeriod positions, starting
                // at the end of the table. Example: 100 rows with f_nDPeriod 3 give l_nNumber =
                // 100, 99 and 98, whose newest candles are rows 99, 98 and 97.
                for (int l_nNumber = f_dtCandle.Rows.Count; l_nNumber > f_dtCandle.Rows.Count - f_nDPeriod; l_nNumber--)
                {
                    nHigh = 0;
                    nLow = 0;
                    nKValue = 0;
                    dFastK = 0;
                    nHighprice = 0;
                    l_ListFastKValue.Clear();
                    // The raw window is the f_nKPeriod rows ending just before l_nNumber. With 100
                    // rows and f_nKPeriod 14 that is rows 86 to 99.
                    for (int i = l_nNumber - f_nKPeriod; i < l_nNumber; i++)
                    {
                        getCandledata(f_dtCandle.Rows[i], ref objCandleData);

                        if (objCandleData.High > nHigh)
                        {
                            nHigh = objCandleData.High;
                        }
                        // The first non-zero low of the window seeds the low, and zero lows
                        // are ignored so that missing data does not pull the minimum to 0.
                        if ((objCandleData.Low != 0) && ((objCandleData.Low < nLow) || (nLow == 0)))
                        {
                            nLow = objCandleData.Low;
                        }
                    }

                    // The close comes from the newest row of the window.
                    getCandledata(f_dtCandle.Rows[l_nNumber - 1], ref objCandleData);
                    // %K places the close within the window's range. Example: high 110, low 90 and
                    // close 105 give (105 - 90) / 20 * 100 = 75. A window with no range gives 0.
                    if (nHigh != nLow)
                    {
                        nKValue = (objCandleData.Close - nLow) / (nHigh - nLow) * 100;
                    }
                    else
                    {
                        nKValue = 0;
                    }
                    // This first entry is %K for the newest window. The loop below adds
                    // f_nKSmoothPeriod - 1 entries for windows that each end one row earlier.
                    l_ListFastKValue.Add(nKValue);
                    //Fast %K
                    for (int l_nInterval = l_nNumber - f_nKPeriod; l_nInterval > (l_nNumber - (f_nKSmoothPeriod + f_nKPeriod - 1)); l_nInterval--)
                    {
                        // With 100 rows, f_nKPeriod 14 and f_nKSmoothPeriod 3, l_nInterval takes
                        // 86 and then 85, giving windows 85 to 98 and 84 to 97. The deepest row
                        // read overall is rows.Count - f_nDPeriod - f_nKPeriod - f_nKSmoothPeriod
                        // + 2, so these settings need at least 18 rows. Fewer rows make the row
                        // index throw, and the error is logged.
                        FrmDashBoard.Candledata objCandleData11 = new FrmDashBoard.Candledata();
                        FrmDashBoard.Candledata objCandleData22 = new FrmDashBoard.Candledata();
                        getCandledata(f_dtCandle.Rows[l_nInterval], ref objCandleData11);
                        // This row index is l_nNumber - f_nKPeriod - l_nInterval, and it stays
                        // between 0 and f_nKSmoothPeriod - 2 while this loop runs.
                        getCandledata(f_dtCandle.Rows[l_nNumber - f_nKPeriod - (l_nInterval)], ref objCandleData22);
                        nHigh = objCandleData22.High;
                        nLow = objCandleData22.Low;
                        if (objCandleData22.High == nHigh)
                        {
                            nHigh = objCandleData11.High;
                            // The scan covers the f_nKPeriod rows from l_nInterval - 1 to
                            // l_nInterval + f_nKPeriod - 2. That window ends at the row whose
                            // close is used below.
                            for (int i = l_nInterval - 1; i < l_nInterval + f_nKPeriod - 1; i++)
                            {
                                FrmDashBoard.Candledata objCandleData3 = new FrmDashBoard.Candledata();
                                getCandledata(f_dtCandle.Rows[i], ref objCandleData3);
                                if (objCandleData3.High > nHigh)
                                {
                                    nHigh = objCandleData3.High;
                                }
                            }
                        }
                        else
                        {
                            if (objCandleData11.High > nHigh)
                            {
                                nHigh = objCandleData11.High;
                            }
                        }

                        if (objCandleData22.Low == nLow)
                        {
                            nLow = objCandleData11.Low;
                            for (int i = l_nInterval - 1; i < l_nInterval + f_nKPeriod - 1; i++)
                            {
                                FrmDashBoard.Candledata objCandleData3 = new FrmDashBoard.Candledata();
                                getCandledata(f_dtCandle.Rows[i], ref objCandleData3);
                                // As in the newest window, zero lows are ignored and the first
                                // non-zero low seeds the minimum.
                                if ((objCandleData3.Low != 0) && ((objCandleData3.Low < nLow) || (nLow == 0)))
                                {
                                    nLow = objCandleData3.Low;
                                }
                            }
                        }
                        else
                        {
                            if ((objCandleData11.Low < nLow) && (objCandleData11.Low != 0))
                            {
                                nLow = objCandleData11.Low;
                            }
                        }
                        FrmDashBoard.Candledata objCandleData4 = new FrmDashBoard.Candledata();
                        // The close comes from row l_nInterval + f_nKPeriod - 2, the last row of
                        // the scanned window. For l_nInterval 86 and f_nKPeriod 14 that is row 98.
                        getCandledata(f_dtCandle.Rows[l_nInterval + f_nKPeriod - 2], ref objCandleData4);
                        if (nHigh != nLow)
                        {
                            nKValue = (objCandleData4.Close - nLow) / (nHigh - nLow) * 100;
                        }
                        else
                        {
                            nKValue = 0;
                        }
                        l_ListFastKValue.Add(nKValue);
                    }

                    // The smoothed %K is the plain mean of the first f_nKSmoothPeriod entries,
                    // which are the newest window and the windows that end just before it.
                    for (int l_nLength = 0; l_nLength < f_nKSmoothPeriod; l_nLength++)
                    {
                        dFastK = dFastK + l_ListFastKValue[l_nLength];
                    }
                    nHighprice = (dFastK / f_nKSmoothPeriod);
                    // l_ListSlowKValue fills newest first, so index 0 belongs to the last row of
                    // the table.
                    l_ListSlowKValue.Add(nHighprice);
                }
                //Fast %D % Slow %K
                double nSelectedValue = 0;
                double nSelectedLatestValue = 0;
                nSelectedValue = 0;

                dFastK = 0;
                // %D is the plain mean of the f_nDPeriod smoothed values. With f_nDPeriod 0 this
                // is 0 / 0, which gives NaN, every comparison below is false, and the row gets the
                // neutral image.
                for (int p_nCount = 0; p_nCount < f_nDPeriod; p_nCount++)
                {
                    dFastK = dFastK + l_ListSlowKValue[p_nCount];
                }
                // Both sides are rounded to 2 places before they are compared. Values such as
                // 63.214 and 63.208 both become 63.21 and count as neutral.
                nSelectedValue = Math.Round((dFastK / f_nDPeriod), 2);
                if (l_ListSlowKValue.Count > 0)
                {
                    nSelectedLatestValue = Math.Round(l_ListSlowKValue[0], 2);
                }
                //utility line to check Buy / Sell
                switch (f_nDuration)
                {
                    // The newest smoothed %K above %D is up and below it is down. The duration
                    // chooses the column as in the other two methods.
                    case 5:
                        if (nSelectedLatestValue > nSelectedValue)
                        {
                            m_n5MinUpCount = m_n5MinUpCount +1;
                            nUpArrowCount = nUpArrowCount +1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                        }
                        else if (nSelectedLatestValue < nSelectedValue)
                        {
                            m_n5MinDownCount = m_n5MinDownCount +1 ;
                       
                            nDnArrowCount = nDnArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });

                          }
                        break;
                    case 10:
                        if (nSelectedLatestValue > nSelectedValue)
                        {
                            m_n10MinUpCount = m_n10MinUpCount +1;
                            nUpArrowCount = nUpArrowCount +1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                        }
                        else if (nSelectedLatestValue < nSelectedValue)
                        {
                            m_n10MinDownCount =m_n10MinDownCount+1;
                         
                            nDnArrowCount = nDnArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });

                         }
                        break;
                    case 15:
                        if (nSelectedLatestValue > nSelectedValue)
                        {
                            m_n15MinUpCount = m_n15MinUpCount + 1;
                            nUpArrowCount = nUpArrowCount +1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                        }
                        else if (nSelectedLatestValue < nSelectedValue)
                        {
                            m_n15MinDownCount = m_n15MinDownCount+1;
                       
                            nDnArrowCount = nDnArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });

                         }
                        break;
                    case 30:
                        if (nSelectedLatestValue > nSelectedValue)
                        {
                            m_n30MinUpCount = m_n30MinUpCount+1;
                            nUpArrowCount = nUpArrowCount +1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                        }
                        else if (nSelectedLatestValue < nSelectedValue)
                        {
                            m_n30MinDownCount = m_n30MinDownCount + 1;
                          
                            nDnArrowCount = nDnArrowCount +1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });

                          }
                        break;
                    case 60:
                        if (nSelectedLatestValue > nSelectedValue)
                        {
                            m_n1HourUpCount = m_n1HourUpCount +1;
                            nUpArrowCount = nUpArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                        }
                        else if (nSelectedLatestValue < nSelectedValue)
                        {
                            m_n1HourDownCount = m_n1HourDownCount +1;
                           
                            nDnArrowCount = nDnArrowCount +1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });

                          }
                        break;
                    case 1440:
                        if (nSelectedLatestValue > nSelectedValue)
                        {
                            m_nDailyUpCount = m_nDailyUpCount+1;
                            nUpArrowCount = nUpArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                        }
                        else if (nSelectedLatestValue < nSelectedValue)
                        {
                            m_nDailyDownCount = m_nDailyDownCount+1;
                          
                            nDnArrowCount = nDnArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });

                          }
                        break;
                    case 10080:
                        if (nSelectedLatestValue > nSelectedValue)
                        {
                            m_nWeeklyUpCount = m_nWeeklyUpCount+1;
                          
                            nUpArrowCount = nUpArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                        }
                        else if (nSelectedLatestValue < nSelectedValue)
                        {
                            m_nWeeklyDownCount = m_nWeeklyDownCount+1;
                          
                            nDnArrowCount = nDnArrowCount + 1;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                        }
                        break;

                    default: break;
                }
                // Totals are merged inside the try, so a logged failure adds nothing to them.
                m_nUpArrowCount += nUpArrowCount;
                m_nDownArrowCount += nDnArrowCount;
            }
            catch (Exception)
            {
                CErrorLog.WriteLog("Exception" + f_nDuration, "CalculateStochsticsResults", f_objDataRow.Index.ToString(), (short)1);
            }
        }

        #region SUPERTREND CALCULATION

        /// <summary>
        /// Keeps a lower band of median - ATR * multiplier. On a fresh start it takes the new band
        /// as it is, and afterwards the band only moves up. A close below the band switches to the
        /// down trend.
        /// </summary>
        private void UpTrendComputation(double f_nClosePrice, double f_nMedianPrice, double f_nATRValue, double f_dATRMultiplier, ref bool f_bIsFirstTime, ref bool f_bIsUpSuperTrendValue, ref double f_nSuperTrendAggrValue)
        {
            double nInitialValue = (f_nMedianPrice - (f_nATRValue * f_dATRMultiplier));
            if (f_bIsFirstTime)
            {
                f_nSuperTrendAggrValue = nInitialValue;
                f_bIsFirstTime = false;
            }
            else
            {
                // Ratchet: while the trend stays up the band can rise but never fall. Example: a
                // median of 100 with ATR 2 and multiplier 3 gives 94. The next median of 102
                // raises the band to 96, and a median of 99 would give 93, so the band stays at
                // 96.
                if (f_nSuperTrendAggrValue < nInitialValue)
                {
                    f_nSuperTrendAggrValue = nInitialValue;
                }
            }

            // A close under the band ends the up trend. f_bIsFirstTime is set to true so the down
            // computation starts a new upper band instead of comparing with the lower one.
            if (f_nClosePrice < f_nSuperTrendAggrValue)
            {
                f_bIsUpSuperTrendValue = false;
                f_bIsFirstTime = true;
                // With ATR * multiplier not negative the switch happens at most once. A close
                // below median - band width cannot also be above median + band width, so the down
                // computation does not call back. Continuing the example, a close of 95 under 96
                // gives an upper band of 99 + 6 = 105.
                DownTrendComputation(f_nClosePrice, f_nMedianPrice, f_nATRValue, f_dATRMultiplier, ref f_bIsFirstTime, ref f_bIsUpSuperTrendValue, ref f_nSuperTrendAggrValue);
            }
        }

        /// <summary>
        /// Mirror of UpTrendComputation: it keeps an upper band of median + ATR * multiplier that
        /// can only move down while the trend stays down. A close above the band switches to the up
        /// trend.
        /// </summary>
        private void DownTrendComputation(double f_nClosePrice, double f_nMedianPrice, double f_nATRValue, double f_dATRMultiplier, ref bool f_bIsFirstTime, ref bool f_bIsUpSuperTrendValue, ref double f_nSuperTrendAggrValue)
        {
            double nInitialValue = (f_nMedianPrice + (f_nATRValue * f_dATRMultiplier));
            if (f_bIsFirstTime)
            {
                f_nSuperTrendAggrValue = nInitialValue;
                f_bIsFirstTime = false;
            }
            else
            {
                // Ratchet: while the trend stays down the upper band can fall but never rise.
                if (f_nSuperTrendAggrValue > nInitialValue)
                {
                    f_nSuperTrendAggrValue = nInitialValue;
                }
            }

            // A close over the band ends the down trend and starts a new lower band through
            // UpTrendComputation.
            if (f_nClosePrice > f_nSuperTrendAggrValue)
            {
                f_bIsUpSuperTrendValue = true;
                f_bIsFirstTime = true;
                UpTrendComputation(f_nClosePrice, f_nMedianPrice, f_nATRValue, f_dATRMultiplier, ref f_bIsFirstTime, ref f_bIsUpSuperTrendValue, ref f_nSuperTrendAggrValue);
            }
        }

        /// <summary>
        /// Returns the largest of the three values.
        /// </summary>
        private double GetMaxValue(double f_dDiff1, double f_dDiff2, double f_dDiff3)
        {
            double dATR = 0;
            // A tie goes to the earlier argument. For (3, 5, 5) the second value is returned.
            if (f_dDiff1 >= f_dDiff2 && f_dDiff1 >= f_dDiff3)
            {
                dATR = f_dDiff1;
            }
            else if (f_dDiff2 >= f_dDiff1 && f_dDiff2 >= f_dDiff3)
            {
                dATR = f_dDiff2;
            }
            else
            {
                dATR = f_dDiff3;
            }
            return dATR;
        }
        #endregion
        /// <summary>
        /// Opens the field selection dialog as a modal window. It then decides, from
        /// m_boolFlgIsAcceptChanges, whether to rebuild m_objColumnInfo from the current columns.
        /// Any exception is logged, and m_objColumnInfo is left as it was if the failure comes
        /// before the rebuild.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click_1(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumns = new CUIColumnInfo();
                CUIColumnInfo objColumns1 = new CUIColumnInfo();
                // The online flag is copied into m_bUIOnlineflag before the profile and dialog
                // calls run.
                m_bUIOnlineflag = m_bOnlineflag;
                // objColumns1 is filled with this form's default profile, looked up by the form's
                // Name.
                ReturnDefaultProfile(ref objColumns1, this.Name);
                // The dialog is given both the default columns and the current columns, each
                // without the columns that RemoveBollishBearishColumns takes out.
                RemoveBollishBearishColumns(ref objColumns, m_objColumnInfo);
                RemoveBollishBearishColumns(ref objColumns1, objColumns1);
                m_objFrmUISelectFields = new CFrmUISelectFields(objColumns1, objColumns);
                // The apply event is subscribed before ShowDialog, so the handler can run while
                // the dialog is open.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                // TopMost keeps the dialog above other top-level windows while it is open.
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                // ShowDialog returns when the dialog closes but does not dispose the form, so it
                // is disposed here.
                m_objFrmUISelectFields.Dispose();
                // If no change was accepted, the removed columns are added back onto objColumns
                // and that becomes m_objColumnInfo, so the current columns are rebuilt with them.
                if (!m_boolFlgIsAcceptChanges)
                {
                    AddBollishBearishColumns(ref objColumns, m_objColumnInfo);
                    m_objColumnInfo = objColumns;
                }
                else
                {
                    // The flag is cleared so the next opening of the dialog starts as not
                    // accepted.
                    m_boolFlgIsAcceptChanges = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_MenuItemSelectFields_Click()", ex.Message, (short)1);
            }
        }
    }
}
