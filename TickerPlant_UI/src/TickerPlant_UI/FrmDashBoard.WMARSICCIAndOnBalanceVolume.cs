/*
 * Four indicator routines for one dashboard row, each reading a candle DataTable whose last row is
 * treated as the newest candle. Each derives two numbers from closing prices (and, for on-balance
 * volume, total volume) and compares them, and the result picks an up, down or neutral image. That
 * image is drawn in the grid column for the candle duration by calling m_DelSetImage through
 * Invoke, so the grid changes on the form's UI thread while the caller waits. Up and down results
 * also bump the per-duration counters and the totals m_nUpArrowCount and m_nDownArrowCount, which
 * are fields and so accumulate across rows and calls. Durations are in minutes, and exceptions are
 * logged through Common.CErrorLog rather than thrown to the caller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using FennoRel;
using Common = TickerPlant_Common;


namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        /// <summary>
        /// Builds two linearly weighted moving averages of closing prices, over the newest
        /// f_nMovingAvg1 and newest f_nMovingAvg2 candles, with the newest candle weighted most.
        /// The first average above the second draws an up arrow, below draws a down arrow, and
        /// equal draws the neutral image. A duration outside 5, 10, 15, 30, 60, 1440 and 10080
        /// matches no case, so nothing is drawn or counted.
        /// </summary>
        public void CalculateWMAResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle,
               int f_nDuration, int f_nMovingAvg1, int f_nMovingAvg2)
        {
            // Each local count ends at 0 or 1. They are added to the shared totals after the
            // catch, so a count bumped just before a failing Invoke still reaches the totals.
            int nUpArrowCount = 0, nDownArrowCount = 0;
            try
            {
                int nCount = 0;
                // A null table leaves nCount at 0, so no average is built, both stay 0 and the
                // neutral image is drawn.
                if (f_dtCandle != null)
                {
                    nCount = f_dtCandle.Rows.Count;
                }
                int n_Averages1 = f_nMovingAvg1;
                int n_Averages2 = f_nMovingAvg2;
                int nMaxAvg = 0;

                double totalPrice1 = 0, totalPrice2 = 0;

                int counter1 = n_Averages1;
                int counter2 = n_Averages2;
                // The divisor is the sum of the weights 1..n. For example, n = 3 gives 3 * 4 / 2 =
                // 6, and n = 5 gives 15.
                int totalDiv1 = (n_Averages1 * (n_Averages1 + 1) / 2);
                int totalDiv2 = (n_Averages2 * (n_Averages2 + 1) / 2);
                double nCandlePrice = 0;
                // The loop must walk back as far as the longer window, so the larger of the two
                // lengths sets its range.
                if (n_Averages1 > n_Averages2)
                    nMaxAvg = n_Averages1;
                else
                    nMaxAvg = n_Averages2;

                double nWMA1 = 0;
                double nWMA2 = 0;
                // With fewer candles than the longer window, both weighted sums stay 0 and the
                // equal branch below draws the neutral image.
                if (nCount >= nMaxAvg)
                {
                    // Walks backward from the newest row. Both counters start at their window
                    // length and drop by one per row, so the newest row gets weight n, the next n
                    // - 1, and so on.
                    for (int nIndex = nCount - 1; nIndex >= (nCount - nMaxAvg); nIndex--)
                    {
                        DataRow drLastBuyRateRow = f_dtCandle.Rows[nIndex];
                        nCandlePrice = Convert.ToDouble(drLastBuyRateRow[TERMINAL_COLUMN_NCLOSING_PRICE]);

                        // Only the newest n_Averages1 rows add to this sum, and counter1 reaches 1
                        // on the last of them. For example, with n = 3 and closes 10, 11, 12
                        // (oldest to newest): 12*3 + 11*2 + 10*1 = 68, and 68 / 6 = 11.33.
                        if (nIndex >= (nCount - n_Averages1))
                        {
                            totalPrice1 += (nCandlePrice * counter1);

                            nWMA1 += nCandlePrice;
                        }

                        // Same test for the second window. When this window is the shorter one,
                        // counter2 keeps falling below 1, but the rows past its window are not
                        // added.
                        if (nIndex >= (nCount - n_Averages2))
                        {
                            totalPrice2 += (nCandlePrice * counter2);
                            nWMA2 += nCandlePrice;
                        }
                        counter1--;
                        counter2--;
                    }
                    // The int divisor is promoted to double. A window length of 0 makes this 0 /
                    // 0, which is NaN, and NaN fails both comparisons below, so that case ends in
                    // the neutral branch.
                    totalPrice1 = totalPrice1 / totalDiv1;
                    totalPrice2 = totalPrice2 / totalDiv2;
                }

                m_objDataTablePeriodCount.NewRow();
                // The case values are minutes: 60 is one hour, 1440 is 24 * 60 (one day) and 10080
                // is 7 * 1440 (one week).
                switch (f_nDuration)
                {

                    case 5:
                        if (totalPrice1 > totalPrice2)
                        {
                            // The per-duration counters are form fields shared with the other
                            // indicator methods, so they sum over every row and call that reaches
                            // this case.
                            m_n5MinUpCount++;
                            nUpArrowCount++;

                            // The two booleans follow one pattern in every case and method: true,
                            // false for up; false, false for down; false, true for equal. Invoke
                            // runs m_DelSetImage on the UI thread and blocks until it returns.
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                        }
                        else if (totalPrice1 < totalPrice2)
                        {
                            m_n5MinDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            // This is also the path taken when there were too few candles, since
                            // both averages are then 0.
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 10:
                        // Same three-way comparison as the 5-minute case, aimed at the 10-minute
                        // column and counters.
                        if (totalPrice1 > totalPrice2)
                        {
                            m_n10MinUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                        }
                        else if (totalPrice1 < totalPrice2)
                        {
                            m_n10MinDownCount++;
                            nDownArrowCount++;

                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            ((DataGridView)m_dgvGridView).Columns[TERMINAL_COLUMN_10MINS].DefaultCellStyle.NullValue = null;
                            // The statement before this call sets NullValue of the whole column's
                            // default cell style to null. That touches every row in the column,
                            // not just this one, and this method does it only in the 10-minute,
                            // 1-hour and daily equal branches.
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });
                        }

                        break;

                    case 15:
                        if (totalPrice1 > totalPrice2)
                        {
                            m_n15MinUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                        }
                        else if (totalPrice1 < totalPrice2)
                        {
                            m_n15MinDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow,  false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });
                        }
                        break;

                    // 30-minute column. Like every case, it bumps at most one of its two counters
                    // per call.
                    case 30:
                        if (totalPrice1 > totalPrice2)
                        {
                            m_n30MinUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow,true, false });
                        }
                        else if (totalPrice1 < totalPrice2)
                        {
                            m_n30MinDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });
                        }
                        break;
                    case 60:
                        if (totalPrice1 > totalPrice2)
                        {
                            m_n1HourUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                        }
                        else if (totalPrice1 < totalPrice2)
                        {
                            m_n1HourDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                        }
                        else
                        {
                            ((DataGridView)m_dgvGridView).Columns[TERMINAL_COLUMN_1HOUR].DefaultCellStyle.NullValue = null;
                            // As in the 10-minute case, the column-wide NullValue is cleared just
                            // before the neutral image is set.
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });
                        }
                        break;

                    case 1440:
                        if (totalPrice1 > totalPrice2)
                        {
                            m_nDailyUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                        }
                        else if (totalPrice1 < totalPrice2)
                        {
                            m_nDailyDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                        }
                        else
                        {
                            ((DataGridView)m_dgvGridView).Columns[TERMINAL_COLUMN_DAILY].DefaultCellStyle.NullValue = null;
                            // Same column-wide NullValue reset, here for the daily column.
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });
                        }
                        break;

                    case 10080:
                        if (totalPrice1 > totalPrice2)
                        {
                            m_nWeeklyUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                        }
                        else if (totalPrice1 < totalPrice2)
                        {
                            m_nWeeklyDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                        }
                        break;
                }
            }

            catch (Exception e)
            {
                // The exception is swallowed. Only the duration, a name string and the row index
                // are logged, so the message itself is not recorded by this call.
                Common.CErrorLog.WriteLog("Exception" + f_nDuration, "CalculateEMAResults", f_objDataRow.Index + "", 1);
            }

            // These lines sit outside the try, so they run even after an exception.
            m_nUpArrowCount = m_nUpArrowCount + nUpArrowCount;
            m_nDownArrowCount = m_nDownArrowCount + nDownArrowCount;
        }

        /// <summary>
        /// Computes a smoothed relative strength index of period f_nRSIValue over all candles, then
        /// an exponential average of that index with period f_nMovingAvg2. The latest index above
        /// its average draws an up arrow, below it a down arrow, and equal draws the neutral image.
        /// </summary>
        public void CalculateRSIResultsForMovingAverage(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle,
                      int f_nDuration, int f_nRSIValue, int f_nMovingAvg2)
        {
            // Each ends at 0 or 1 and is added to the shared totals only if the try completes.
            int nUpArrowCount = 0, nDownArrowCount = 0;
            try
            {
                double nLkFinalRate = 0, nLkInitialRate = 0;
                double nRSI = 0, nSMA_RSI = 0;
                double nU = 0, nD = 0;
                double nU2 = 0, nD2 = 0;
                double nRS = 0;
                double nSMARSI = 0;
                // The 2.0 literal keeps this a double division. For example, f_nMovingAvg2 = 9
                // gives 2 / 10 = 0.2, the share the newest index value gets in each update.
                double nWeight = (2.0 / ((double)f_nMovingAvg2 + 1));
                int nTotalCount = 0;
                int nCount = 0;
                if (f_dtCandle != null)
                {
                    nCount = f_dtCandle.Rows.Count;
                }
                int n_RSIValue = f_nRSIValue;
                int n_EMAValue = f_nMovingAvg2;
                // The table needs at least n_RSIValue candles of price changes to seed the first
                // average change, plus n_EMAValue index values to seed the exponential average.
                // With fewer, nothing is computed and both results stay 0.
                nTotalCount = n_RSIValue + n_EMAValue;
                if (nCount >= nTotalCount)
                {
                    // Walks forward from the oldest candle so each step can compare against the
                    // previous close held in nLkInitialRate.
                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        DataRow drLastBuyRateRow = f_dtCandle.Rows[nIndex];
                        nU = 0;
                        nD = 0;
                        nRS = 0;
                        nLkFinalRate = Convert.ToDouble(drLastBuyRateRow[TERMINAL_COLUMN_NCLOSING_PRICE]);
                        // The first candle has no predecessor. It only records the starting close
                        // and contributes no gain or loss.
                        if (nIndex == 0)
                        {
                            nLkInitialRate = Convert.ToDouble(drLastBuyRateRow[TERMINAL_COLUMN_NCLOSING_PRICE]);
                        }
                        else
                        {
                            // Each step yields either a gain in nU or a loss in nD, never both,
                            // and equal closes leave both at 0.
                            if (nLkFinalRate > nLkInitialRate)
                            {
                                nU = nLkFinalRate - nLkInitialRate;
                            }
                            else if (nLkFinalRate < nLkInitialRate)
                            {
                                nD = nLkInitialRate - nLkFinalRate;
                            }
                            nLkInitialRate = nLkFinalRate;

                            // For indexes 1 through n_RSIValue, nU2 and nD2 build the simple
                            // average of the first n_RSIValue gains and losses, one nth per step.
                            // For example, with n = 14, a 2.8 gain adds 0.2.
                            if (nIndex < n_RSIValue + 1)
                            {
                                nU2 = nU2 + (nU / n_RSIValue);
                                nD2 = nD2 + (nD / n_RSIValue);
                                // nRS stays 0 while the average loss is 0, so there is no division
                                // by zero. With gains and no losses the RSI is set to 100.
                                if (nD2 != 0 && nD2 != 0)
                                    nRS = nU2 * ((1 / nD2));

                                // With nU2 = 2 and nD2 = 1, RS is 2 and RSI is 100 - 100 / 3 =
                                // 66.67. When both averages are 0 (flat closes), nRS is 0 and RSI
                                // comes out as 100 - 100 / 1 = 0.
                                nRSI = (nD2 == 0 && nU2 != 0) ? 100.00 : 100.00 - (100.00 / (1 + nRS));
                            }
                            else
                            {
                                //Calculate U2 and D2
                                nU2 = ((nU2 * (n_RSIValue - 1)) + nU) * (1 / (double)n_RSIValue);
                                // After the seed, each average keeps n - 1 parts of its old value
                                // and adds the new change, all over n. For example, with n = 14,
                                // old 1.0 and a new gain of 2.8: (13 + 2.8) / 14 = 1.1286.
                                nD2 = ((nD2 * (n_RSIValue - 1)) + nD) * (1 / (double)n_RSIValue);

                                if (nD2 != 0 && nD2 != 0)
                                    nRS = nU2 * ((1 / nD2));

                                // Same RSI rule as in the seed phase, applied to the smoothed
                                // averages.
                                nRSI = (nD2 == 0 && nU2 != 0) ? 100.00 : 100.00 - (100.00 / (1 + nRS));
                            }

                            // For indexes n_RSIValue through nTotalCount - 1, each RSI adds
                            // RSI/n_EMAValue to build a simple average that seeds the exponential
                            // one.
                            if (nIndex >= n_RSIValue && nIndex < nTotalCount)
                            {
                                nSMA_RSI += (nRSI / n_EMAValue);

                                // At index n_EMAValue + n_RSIValue - 1 the exponential average is
                                // first set. It blends the current RSI with the completed simple sum
                                // using nWeight.
                                if (nIndex == n_EMAValue + n_RSIValue - 1)
                                {
                                    nSMARSI = ((nRSI * nWeight) + (nSMA_RSI * (1 - nWeight)));
                                }
                            }
                            else if (nIndex >= (n_EMAValue + n_RSIValue))
                            {
                                // Plain exponential update from index n_EMAValue + n_RSIValue on.
                                // For example, with weight 0.2, RSI 60 and previous average 50: 12
                                // + 40 = 52.
                                nSMARSI = ((nRSI * nWeight) + (nSMARSI * (1 - nWeight)));
                            }
                        }
                    }
                }

                // Swaps the two values. Afterwards nRSI holds the exponential average and nSMARSI
                // the latest index, so nRSI < nSMARSI below means the latest index sits above its
                // average and counts as up.
                double nTemp = nRSI;
                nRSI = nSMARSI;
                nSMARSI = nTemp;
                m_objDataTablePeriodCount.NewRow();
                switch (f_nDuration)
                {

                    // Same duration-to-column mapping and image pattern as the weighted-average
                    // method, with the comparison reversed to match the swap above.
                    case 5:
                        if (nRSI < nSMARSI)
                        {
                            m_n5MinUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_n5MinDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            // Equal values, including the all-zero result when there were too few
                            // candles, draw the neutral image and change no counter.
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 10:
                        if (nRSI < nSMARSI)
                        {
                            m_n10MinUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_n10MinDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 15:
                        if (nRSI < nSMARSI)
                        {
                            m_n15MinUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_n15MinDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 30:
                        if (nRSI < nSMARSI)
                        {
                            m_n30MinUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_n30MinDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });
                        }
                        break;

                    // One-hour column. Unlike the weighted-average method, no column-wide
                    // NullValue reset is done here.
                    case 60:
                        if (nRSI < nSMARSI)
                        {
                            m_n1HourUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_n1HourDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });
                        }
                        break;

                    case 1440:
                        if (nRSI < nSMARSI)
                        {
                            m_nDailyUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_nDailyDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });
                        }
                        break;

                    // 10080 minutes is one week. Any duration not listed falls out of the switch
                    // with both local counts at 0.
                    case 10080:
                        if (nRSI < nSMARSI)
                        {
                            m_nWeeklyUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_nWeeklyDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                        }
                        break;
                }
                // Inside the try, so an exception anywhere above skips these additions.
                m_nUpArrowCount = m_nUpArrowCount + nUpArrowCount;
                m_nDownArrowCount = m_nDownArrowCount + nDownArrowCount;
            }

            catch (Exception e)
            {
                // Logs the duration, the exception message and the row index. The row may keep
                // whatever image it had before if the failure came before Invoke.
                Common.CErrorLog.WriteLog("Exception" + f_nDuration + " " + e.Message, "CalculateRSIResultsForMovingAverage", f_objDataRow.Index + "", 1);
            }
        }

        /// <summary>
        /// Runs the same smoothed index and exponential average computation as the RSI method and
        /// the same comparison after the swap. It differs in the weight for 5-minute candles, the
        /// lack of the 100 case when there are no losses, and the index window of the simple sum
        /// that seeds the average.
        /// </summary>
        public void CalculateCCIResultsForMovingAverage(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle,
                              int f_nDuration, int f_nRSIValue, int f_nMovingAvg2)
        {
            int nUpArrowCount = 0, nDownArrowCount = 0;
            try
            {
                double nLkFinalRate = 0, nLkInitialRate = 0;
                double nRSI = 0, nSMA_RSI = 0;
                double nU = 0, nD = 0;
                double nU2 = 0, nD2 = 0;
                double nRS = 0;
                double nSMARSI = 0;
                double nWeight = 0;
                // Only a 5-minute duration uses the fixed weight 0.015. Every other duration uses
                // 2 / (f_nMovingAvg2 + 1), for example 0.2 for a period of 9.
                if (f_nDuration == 5)
                {
                    nWeight = 0.015;
                }
                else
                {
                    nWeight = (2.0 / ((double)f_nMovingAvg2 + 1));
                }
                int nTotalCount = 0;
                int nCount = 0;
                if (f_dtCandle != null)
                {
                    nCount = f_dtCandle.Rows.Count;
                }
                int n_RSIValue = f_nRSIValue;
                int n_EMAValue = f_nMovingAvg2;
                nTotalCount = n_RSIValue + n_EMAValue;
                // As in the RSI method, with fewer than n_RSIValue + n_EMAValue candles both
                // results stay 0 and the neutral image is drawn.
                if (nCount >= nTotalCount)
                {
                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        DataRow drLastBuyRateRow = f_dtCandle.Rows[nIndex];
                        nU = 0;
                        nD = 0;
                        nRS = 0;
                        nLkFinalRate = Convert.ToDouble(drLastBuyRateRow[TERMINAL_COLUMN_NCLOSING_PRICE]);
                        if (nIndex == 0)
                        {
                            nLkInitialRate = Convert.ToDouble(drLastBuyRateRow[TERMINAL_COLUMN_NCLOSING_PRICE]);
                        }
                        else
                        {
                            if (nLkFinalRate > nLkInitialRate)
                            {
                                nU = nLkFinalRate - nLkInitialRate;
                            }
                            else if (nLkFinalRate < nLkInitialRate)
                            {
                                nD = nLkInitialRate - nLkFinalRate;
                            }
                            nLkInitialRate = nLkFinalRate;

                            // Seed phase for indexes 1 through n_RSIValue, each change adding one
                            // nth to the running average.
                            if (nIndex < n_RSIValue + 1)
                            {
                                nU2 = nU2 + (nU / n_RSIValue);
                                nD2 = nD2 + (nD / n_RSIValue);
                                if (nD2 != 0 && nD2 != 0)
                                    nRS = nU2 * ((1 / nD2));

                                // There is no special case here: while nD2 is 0, nRS stays 0 and
                                // the index is 0 even with gains. Steadily rising closes give 0
                                // here, where the RSI method gives 100.
                                nRSI = 100.00 - (100.00 / (1 + nRS));
                            }
                            else
                            {
                                //Calculate U2 and D2
                                nU2 = ((nU2 * (n_RSIValue - 1)) + nU) * (1 / (double)n_RSIValue);
                                // Same smoothing as the RSI method. For example, with n = 14, old
                                // loss average 0.7 and no loss this step: 13 * 0.7 / 14 = 0.65.
                                nD2 = ((nD2 * (n_RSIValue - 1)) + nD) * (1 / (double)n_RSIValue);

                                if (nD2 != 0 && nD2 != 0)
                                    nRS = nU2 * ((1 / nD2));

                                nRSI = 100.00 - (100.00 / (1 + nRS));
                            }

                            // The simple sum covers indexes n_RSIValue + 1 through nTotalCount.
                            // The seed below is taken at nTotalCount - 1 from the terms summed by
                            // then, and plain updates begin at nTotalCount + 1.
                            if (nIndex >= n_RSIValue + 1 && nIndex < nTotalCount + 1)
                            {
                                nSMA_RSI += (nRSI / n_EMAValue);

                                if (nIndex == n_EMAValue + n_RSIValue - 1)
                                {
                                    nSMARSI = ((nRSI * nWeight) + (nSMA_RSI * (1 - nWeight)));
                                }
                            }
                            else if (nIndex >= (n_EMAValue + n_RSIValue + 1))
                            {
                                // Exponential update. With the 5-minute weight 0.015, an index of
                                // 60 against an average of 50 moves it only to 50.15.
                                nSMARSI = ((nRSI * nWeight) + (nSMARSI * (1 - nWeight)));
                            }
                        }
                    }
                }

                // After the swap, nRSI is the average and nSMARSI the latest index, exactly as in
                // the RSI method.
                double nTemp = nRSI;
                nRSI = nSMARSI;
                nSMARSI = nTemp;
                m_objDataTablePeriodCount.NewRow();
                switch (f_nDuration)
                {

                    // Latest index above its average draws the up arrow and bumps the 5-minute up
                    // counter.
                    case 5:
                        if (nRSI < nSMARSI)
                        {
                            m_n5MinUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_n5MinDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 10:
                        if (nRSI < nSMARSI)
                        {
                            m_n10MinUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_n10MinDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 15:
                        if (nRSI < nSMARSI)
                        {
                            m_n15MinUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_n15MinDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 30:
                        if (nRSI < nSMARSI)
                        {
                            m_n30MinUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_n30MinDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 60:
                        if (nRSI < nSMARSI)
                        {
                            m_n1HourUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_n1HourDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });
                        }
                        break;

                    // Daily column, 1440 minutes, with the same three outcomes as the other cases.
                    case 1440:
                        if (nRSI < nSMARSI)
                        {
                            m_nDailyUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_nDailyDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });
                        }
                        break;

                    case 10080:
                        if (nRSI < nSMARSI)
                        {
                            m_nWeeklyUpCount++;
                            nUpArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                        }
                        else if (nRSI > nSMARSI)
                        {
                            m_nWeeklyDownCount++;
                            nDownArrowCount++;
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                        }
                        else
                        {
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                        }
                        break;
                }
                // As in the RSI method, these run only if nothing above threw.
                m_nUpArrowCount = m_nUpArrowCount + nUpArrowCount;
                m_nDownArrowCount = m_nDownArrowCount + nDownArrowCount;
            }
            catch (Exception e)
            {
                // The exception is swallowed after logging the duration, message and row index.
                Common.CErrorLog.WriteLog("Exception" + f_nDuration + " " + e.Message, "CalculateCCIResultsForMovingAverage", f_objDataRow.Index + "", 1);
            }
        }

        /// <summary>
        /// Builds a running on-balance volume over all candles and compares its final value with
        /// the threshold f_nValue2. Below the threshold draws an up arrow, above draws a down
        /// arrow, and equal draws the neutral image. It also stores the final value and the newest
        /// candle's change in form fields.
        /// </summary>
        public void CalculateCalculateOnBalanceVolumeResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle,
                             int f_nDuration, int f_nValue1, int f_nValue2)
        {
            int nUpArrowCount = 0, nDownArrowCount = 0;

            try
            {
                // With zero or one candle there is no price change to measure, so the method
                // returns without drawing, counting or touching the stored fields.
                if (f_dtCandle.Rows.Count <= 1)
                    return;

                double nOnBalanceVolume = 0;

                if (f_dtCandle != null && f_dtCandle.Rows.Count > 0)
                {
                    int rows = f_dtCandle.Rows.Count;
                    // The running value starts at 0, so the final figure is a sum over the candles
                    // in this table only and depends on how many rows it holds.
                    double PreviousOBV = 0;
                    // Arrow counts, grid images and the shared totals are updated inside this
                    // loop, once, for the newest candle only.
                    for (int rowIndex = 0; rowIndex < rows; rowIndex++)
                    {
                        // The first candle has no previous close, so it is skipped and contributes
                        // no volume.
                        if (rowIndex == 0)
                            continue;

                        double currentPrice = 0;
                        double yesterdayPrice = 0;
                        double volume = 0;

                        currentPrice = Convert.ToDouble(f_dtCandle.Rows[rowIndex][TERMINAL_COLUMN_NCLOSING_PRICE]);
                        volume = Convert.ToDouble(f_dtCandle.Rows[rowIndex][TERMINAL_COLUMN_TOTALVOLUME]);
                        if (rowIndex != 0)
                            yesterdayPrice = Convert.ToDouble(f_dtCandle.Rows[rowIndex - 1][TERMINAL_COLUMN_NCLOSING_PRICE]);
                        else
                            yesterdayPrice = 0;

                        // Rising closes add the candle's volume, falling closes subtract it, and
                        // equal closes carry the value over. For example, closes 10, 11, 11, 9
                        // with volumes -, 100, 50, 70 give 100, 100, 30.
                        if (currentPrice > yesterdayPrice)
                            nOnBalanceVolume = PreviousOBV + volume;

                        if (currentPrice < yesterdayPrice)
                            nOnBalanceVolume = PreviousOBV - volume;

                        if (currentPrice == yesterdayPrice)
                            nOnBalanceVolume = PreviousOBV;

                        // Overwritten at every step, so after the newest candle it holds that
                        // candle's change, -70 in the example above.
                        m_nDiffYesterdayOBV = nOnBalanceVolume - PreviousOBV;

                        // Carries the value forward so the next candle builds on it.
                        PreviousOBV = nOnBalanceVolume;

                        // Only the newest candle sets the image and the counters.
                        if (rowIndex < rows - 1)
                            continue;

                        m_objDataTablePeriodCount.NewRow();
                        // Same duration mapping as the other methods. f_nValue2 is an int promoted
                        // to double for the comparisons in each case.
                        switch (f_nDuration)
                        {

                            case 5:
                                // A running value under the threshold counts as up. With the
                                // example total of 30 and a threshold of 50, the 5-minute up
                                // counter rises.
                                if (nOnBalanceVolume < f_nValue2)
                                {
                                    m_n5MinUpCount++;
                                    nUpArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                                }
                                else if (nOnBalanceVolume > f_nValue2)
                                {
                                    m_n5MinDownCount++;
                                    nDownArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                                }
                                else
                                {
                                    // Only an exact match with the threshold reaches the neutral
                                    // image.
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });
                                }
                                break;

                            case 10:
                                if (nOnBalanceVolume < f_nValue2)
                                {
                                    m_n10MinUpCount++;
                                    nUpArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                                }
                                else if (nOnBalanceVolume > f_nValue2)
                                {
                                    m_n10MinDownCount++;
                                    nDownArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                                }
                                else
                                {
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });
                                }
                                break;

                            case 15:
                                if (nOnBalanceVolume < f_nValue2)
                                {
                                    m_n15MinUpCount++;
                                    nUpArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                                }
                                else if (nOnBalanceVolume > f_nValue2)
                                {
                                    m_n15MinDownCount++;
                                    nDownArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false });
                                }
                                else
                                {
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });
                                }
                                break;

                            // 30-minute column, same threshold test.
                            case 30:
                                if (nOnBalanceVolume < f_nValue2)
                                {
                                    m_n30MinUpCount++;
                                    nUpArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                                }
                                else if (nOnBalanceVolume > f_nValue2)
                                {
                                    m_n30MinDownCount++;
                                    nDownArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                                }
                                else
                                {
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });
                                }
                                break;

                            case 60:
                                if (nOnBalanceVolume < f_nValue2)
                                {
                                    m_n1HourUpCount++;
                                    nUpArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                                }
                                else if (nOnBalanceVolume > f_nValue2)
                                {
                                    m_n1HourDownCount++;
                                    nDownArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                                }
                                else
                                {
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });
                                }
                                break;

                            case 1440:
                                if (nOnBalanceVolume < f_nValue2)
                                {
                                    m_nDailyUpCount++;
                                    nUpArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                                }
                                else if (nOnBalanceVolume > f_nValue2)
                                {
                                    m_nDailyDownCount++;
                                    nDownArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                                }
                                else
                                {
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });
                                }
                                break;

                            // 10080 minutes is one week. An unlisted duration draws nothing, and
                            // the totals below then add 0.
                            case 10080:
                                if (nOnBalanceVolume < f_nValue2)
                                {
                                    m_nWeeklyUpCount++;
                                    nUpArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                                }
                                else if (nOnBalanceVolume > f_nValue2)
                                {
                                    m_nWeeklyDownCount++;
                                    nDownArrowCount++;
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                                }
                                else
                                {
                                    Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                                }
                                break;
                        }
                        // These lines run once, for the newest candle, so each total grows by at
                        // most 1.
                        m_nUpArrowCount = m_nUpArrowCount + nUpArrowCount;
                        m_nDownArrowCount = m_nDownArrowCount + nDownArrowCount;
                        // Set only after the newest candle's case runs. An exception earlier in
                        // the loop leaves it unchanged, while m_nDiffYesterdayOBV may already hold
                        // an intermediate step's change.
                        m_nYesterdayOBV = nOnBalanceVolume;
                    }
                }
            }
            catch (Exception e)
            {
                // Logs the duration, message and row index. Because the return for short tables
                // sits inside the try, every failure in this method ends here.
                Common.CErrorLog.WriteLog("Exception" + f_nDuration + " " + e.Message, "CalculateCalculateOnBalanceVolumeResults", f_objDataRow.Index + "", 1);
            }
        }
    }
}
