/*
 * Scores one grid row against its candle table with one of three trend tests and records the
 * result in one timeframe column. The SMA and EMA methods compare a first and a second moving
 * average of each candle's (open+high+low+close)/4 price. The PLDI/MINDI method builds directional
 * movement and true range from the newest 150 candles and compares smoothed +DI with -DI. Each
 * method then maps the duration to a column, increments that timeframe's up or down counter, and
 * has the m_DelSetImage delegate draw the matching image through Invoke. Per-call tallies are
 * added into m_nUpArrowCount and m_nDownArrowCount, so those totals build up across calls, and
 * exceptions are logged through CErrorLog rather than rethrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        #region Public Methods and Functions
        /// <summary>
        /// Compares simple averages of the typical price (O+H+L+C)/4 over the newest candles,
        /// taking the table's last row as the newest. A null table counts as zero rows. When there
        /// are fewer rows than the larger period, both averages stay 0 and the equal case draws the
        /// neutral image.
        /// </summary>
        public void CalculateSMAOHLCResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nMovingAvg1, int f_nMovingAvg2)
        {
            try
            {
                /*Reset 2 in each iteration*/
                int nUpArrow_ = 0;
                int nDownArrow_ = 0;
                double dResult = 0;
                int nMovingAvg1 = f_nMovingAvg1;
                int nMovingAvg2 = f_nMovingAvg2;
                int nMAMax;
                double dSMA1 = 0.0d, dSMA2 = 0.0d;
                int nRows = 0;
                if (f_dtCandle != null)
                {
                    nRows = f_dtCandle.Rows.Count;
                }
                // nMAMax is the larger period, so the loop below visits exactly that many of the
                // newest rows.
                if (nMovingAvg1 > nMovingAvg2)
                    nMAMax = nMovingAvg1;
                else
                    nMAMax = nMovingAvg2;

                if (nRows >= nMAMax)
                {
                    // Walks back from the newest row, keeping a running sum for each window and
                    // dividing only when the walk reaches that window's oldest row. Example: 10
                    // rows with periods 3 and 5. Rows 9 and 8 are summed into dSMA1, and at row 7
                    // (10-3) the sum plus row 7 is divided by 3. dSMA2 sums rows 9 to 6 and
                    // divides at row 5.
                    for (int nIndex = nRows - 1; nIndex >= (nRows - nMAMax); nIndex--)
                    {
                        DataRow dr = f_dtCandle.Rows[nIndex];
                        dResult = (Convert.ToDouble(dr[TERMINAL_COLUMN_NOPENING_PRICE]) +
                          Convert.ToDouble(dr["nHighPrice"]) +
                          Convert.ToDouble(dr["nLowPrice"]) +
                          Convert.ToDouble(dr[TERMINAL_COLUMN_NCLOSING_PRICE])) / 4;
                        // A first period of 0 means no averaging: dSMA1 is just the newest typical
                        // price. The second period has no such case; with 0 its condition below is
                        // never met, so dSMA2 stays 0.
                        if (nMovingAvg1 == 0)
                        {
                            if (nIndex == nRows - 1)
                            {
                                dSMA1 = dResult;
                            }
                        }
                        else
                        {
                            if (nIndex >= (nRows - nMovingAvg1))
                            {
                                // Until this oldest step is reached, dSMA1 holds a plain sum
                                // rather than an average.
                                if (nIndex == (nRows - nMovingAvg1))
                                {
                                    dSMA1 = (dSMA1 + dResult) / nMovingAvg1;
                                }
                                else
                                {
                                    dSMA1 = dSMA1 + dResult;
                                }
                            }
                        }
                        if (nIndex >= (nRows - nMovingAvg2))
                        {
                            if (nIndex == (nRows - nMovingAvg2))
                            {
                                dSMA2 = (dSMA2 + dResult) / nMovingAvg2;
                            }
                            else
                            {
                                dSMA2 = dSMA2 + dResult;
                            }
                        }
                    }
                }

                m_objDataTablePeriodCount.NewRow();

                // f_nDuration is the candle length in minutes (1440 for daily, 10080 for weekly).
                // Each listed value selects one grid column and that timeframe's pair of counters.
                // Any other value changes no counter and draws no image.
                switch (f_nDuration)
                {
                    case 5:
                        // A first average above the second counts as up and passes true,false.
                        // Below counts as down and passes false,false. Exact equality, including
                        // both 0 from short data, passes false,true and touches no counter.
                        if (dSMA1 > dSMA2)
                        {
                            m_n5MinUpCount++;
                            nUpArrow_++;
                            // Invoke runs the delegate on the thread that owns the form and waits
                            // for it, so the image change happens on the UI thread even when this
                            // method runs elsewhere.
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, true, false);
                        }
                        else if (dSMA1 < dSMA2)
                        {
                            m_n5MinDownCount++;
                            nDownArrow_++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, false, true);

                        break;

                    case 10:
                        if (dSMA1 > dSMA2)
                        {
                            m_n10MinUpCount++;
                            nUpArrow_++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, true, false);
                        }
                        else if (dSMA1 < dSMA2)
                        {
                            m_n10MinDownCount++;
                            nDownArrow_++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, false, false);
                        }
                        else
                        {
                            // Before the neutral image is drawn, this column's default null
                            // display value is cleared, so null cells in it show nothing. This
                            // assignment runs on the calling thread, not through Invoke.
                            m_dgvGridView.Columns[TERMINAL_COLUMN_10MINS].DefaultCellStyle.NullValue = null;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, false, true);
                        }
                        break;

                    case 15:
                        if (dSMA1 > dSMA2)
                        {
                            m_n15MinUpCount++;
                            nUpArrow_++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, true, false);
                        }
                        else if (dSMA1 < dSMA2)
                        {
                            m_n15MinDownCount++;
                            nDownArrow_++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, false, true);

                        break;

                    case 30:
                        if (dSMA1 > dSMA2)
                        {
                            m_n30MinUpCount++;
                            nUpArrow_++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, true, false);
                        }
                        else if (dSMA1 < dSMA2)
                        {
                            m_n30MinDownCount++;
                            nDownArrow_++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, false, true);
                        break;

                    case 60:
                        if (dSMA1 > dSMA2)
                        {
                            m_n1HourUpCount++;
                            nUpArrow_++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false);
                        }
                        else if (dSMA1 < dSMA2)
                        {
                            m_n1HourDownCount++;
                            nDownArrow_++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false);
                        }
                        else
                        {
                            m_dgvGridView.Columns[TERMINAL_COLUMN_1HOUR].DefaultCellStyle.NullValue = null;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true);
                        }
                        break;

                    case 1440:
                        if (dSMA1 > dSMA2)
                        {
                            m_nDailyUpCount++;
                            nUpArrow_++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, true, false);
                        }
                        else if (dSMA1 < dSMA2)
                        {
                            m_nDailyDownCount++;
                            nDownArrow_++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, false, false);
                        }
                        else
                        {
                            m_dgvGridView.Columns[TERMINAL_COLUMN_DAILY].DefaultCellStyle.NullValue = null;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, false, true);
                        }
                        break;

                    case 10080:
                        if (dSMA1 > dSMA2)
                        {
                            m_nWeeklyUpCount++;
                            nUpArrow_++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false);
                        }
                        else if (dSMA1 < dSMA2)
                        {
                            m_nWeeklyDownCount++;
                            nDownArrow_++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true);
                        break;
                }
                // Each local tally is at most 1. Because this update is inside the try, an
                // exception above leaves the form totals unchanged.
                m_nUpArrowCount = (m_nUpArrowCount + nUpArrow_);
                m_nDownArrowCount = (m_nDownArrowCount + nDownArrow_);
            }
            catch (Exception objException)
            {
                // Only the exception message is logged; the duration and the row are not.
                CErrorLog.WriteLog("Exception", "CalculateSMAResults", objException.Message.ToString(), 1);
            }
        }


        /// <summary>
        /// Same comparison as the SMA method, but using exponential averages run over every row
        /// from oldest to newest with multiplier 2/(period+1). The walk runs only when there are at
        /// least as many rows as the larger period; otherwise both values stay 0 and the neutral
        /// image is drawn.
        /// </summary>
        public void CalculateEMAOHLCResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nMovingAvg1, int f_nMovingAvg2)
        {
            // These are declared outside the try, so the tallies are still added to the form
            // totals after an exception is logged.
            int nUpArrow = 0;
            int nDownArrow = 0;
            try
            {
                /*Reset 2 in each iteration*/
                double dResult = 0;
                int nMovingAvg1 = f_nMovingAvg1;
                int nMovingAvg2 = f_nMovingAvg2;
                int nMAMax;
                double dEMA1 = 0.0d, dEMA2 = 0.0d;
                int nRows = 0;
                if (f_dtCandle != null)
                {
                    nRows = f_dtCandle.Rows.Count;
                }
                ArrayList arrSMA1, arrSMA2;
                double dCurrentEma1 = 0.0, dCurrentEma2 = 0.0;
                // Example: a period of 3 gives 2/4 = 0.5, and a period of 9 gives 0.2. A period of
                // 0 gives 2.
                double dEma1Multiplier = 2 / (double)(nMovingAvg1 + 1);
                double dEma2Multiplier = 2 / (double)(nMovingAvg2 + 1);

                if (nMovingAvg1 > nMovingAvg2)
                    nMAMax = nMovingAvg1;
                else
                    nMAMax = nMovingAvg2;

                ArrayList arrPrice = new ArrayList();
                arrSMA1 = new ArrayList();
                arrSMA2 = new ArrayList();

                /// First Time, EMA = SMA, then EMA will be calculated by, 
                /// EMAToday = (ValueToday * (2/TimePeriod+1)) + (EMAYesterday * (1-(2/(TimePeriod+1))))
                if (nRows >= nMAMax)
                {
                    // The walk goes from the oldest row, so the value left after the last row
                    // belongs to the newest candle.
                    for (int nIndex = 0; nIndex < nRows; nIndex++)
                    {
                        DataRow dr = f_dtCandle.Rows[nIndex];
                        dResult = (Convert.ToDouble(dr[TERMINAL_COLUMN_NOPENING_PRICE]) +
                                   Convert.ToDouble(dr["nHighPrice"]) +
                                   Convert.ToDouble(dr["nLowPrice"]) +
                                   Convert.ToDouble(dr[TERMINAL_COLUMN_NCLOSING_PRICE])) / 4;

                        // For the first period rows, dEMA1 grows as a partial average (each price
                        // divided by the period), and the current EMA blends the price with that
                        // partial value. Later rows use the usual recursion on the previous EMA.
                        // Example, period 3 (k 0.5), prices 10, 12, 14, 16: partial 3.333 gives
                        // EMA 6.667; partial 7.333 gives 9.667; partial 12 gives 13; then
                        // 16*0.5+13*0.5 = 14.5.
                        if (nIndex < nMovingAvg1)
                        {
                            dEMA1 = dEMA1 + (dResult / nMovingAvg1);
                            dCurrentEma1 = dResult * dEma1Multiplier + dEMA1 * (1 - dEma1Multiplier);
                            // The lists keep the EMA after every row, but only dCurrentEma1 and
                            // dCurrentEma2 reach the comparison below.
                            arrSMA1.Add(dCurrentEma1);
                        }
                        else
                        {
                            dCurrentEma1 = dResult * dEma1Multiplier + dCurrentEma1 * (1 - dEma1Multiplier);
                            arrSMA1.Add(dCurrentEma1);
                        }

                        if (nIndex < nMovingAvg2)
                        {
                            dEMA2 = dEMA2 + (dResult / nMovingAvg2);
                            dCurrentEma2 = dResult * dEma2Multiplier + dEMA2 * (1 - dEma2Multiplier);
                            arrSMA2.Add(dCurrentEma2);
                        }
                        else
                        {
                            dCurrentEma2 = dResult * dEma2Multiplier + dCurrentEma2 * (1 - dEma2Multiplier);
                            arrSMA2.Add(dCurrentEma2);
                        }
                    }
                }
                // With a first period of 0, the seed branch never runs and the multiplier is 2.
                // The first value is therefore replaced by the last typical price computed, which
                // is 0 if the walk did not run.
                if (nMovingAvg1 == 0)
                {
                    dCurrentEma1 = dResult;
                }
                m_objDataTablePeriodCount.NewRow();

                // The duration-to-column and counter mapping matches the SMA method. Here only the
                // 15-minute equal case clears the column's null display value.
                switch (f_nDuration)
                {
                    case 5:
                        if (dCurrentEma1 > dCurrentEma2)
                        {
                            m_n5MinUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, true, false);
                        }
                        else if (dCurrentEma1 < dCurrentEma2)
                        {
                            m_n5MinDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, false, true);
                        break;

                    case 10:
                        if (dCurrentEma1 > dCurrentEma2)
                        {
                            m_n10MinUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, true, false);
                        }
                        else if (dCurrentEma1 < dCurrentEma2)
                        {
                            m_n10MinDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, false, true);
                        break;

                    case 15:
                        if (dCurrentEma1 > dCurrentEma2)
                        {
                            m_n15MinUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, true, false);
                        }
                        else if (dCurrentEma1 < dCurrentEma2)
                        {
                            m_n15MinDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, false, false);
                        }
                        else
                        {
                            m_dgvGridView.Columns[TERMINAL_COLUMN_15MINS].DefaultCellStyle.NullValue = null;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, false, true);
                        }
                        break;

                    case 30:
                        if (dCurrentEma1 > dCurrentEma2)
                        {
                            m_n30MinUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, true, false);
                        }
                        else if (dCurrentEma1 < dCurrentEma2)
                        {
                            m_n30MinDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, false, true);
                        break;

                    case 60:
                        if (dCurrentEma1 > dCurrentEma2)
                        {
                            m_n1HourUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false);
                        }
                        else if (dCurrentEma1 < dCurrentEma2)
                        {
                            m_n1HourDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true);
                        break;

                    case 1440:
                        if (dCurrentEma1 > dCurrentEma2)
                        {
                            m_nDailyUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, true, false);
                        }
                        else if (dCurrentEma1 < dCurrentEma2)
                        {
                            m_nDailyDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, false, true);
                        break;

                    case 10080:
                        if (dCurrentEma1 > dCurrentEma2)
                        {
                            m_nWeeklyUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false);
                        }
                        else if (dCurrentEma1 < dCurrentEma2)
                        {
                            m_nWeeklyDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true);
                        break;
                }
            }
            catch (Exception)
            {
                // The log records the duration and the grid row index instead of the exception
                // text.
                CErrorLog.WriteLog("Exception" + f_nDuration, "CalculateEMAResults", f_objDataRow.Index.ToString(), 1);
            }

            // This runs after the catch, so whatever tallies were reached before a failure are
            // still added.
            m_nUpArrowCount = (m_nUpArrowCount + nUpArrow);
            m_nDownArrowCount = (m_nDownArrowCount + nDownArrow);
        }

        /// <summary>
        /// Converts the four prices of one row to whole hundredths, so 123.456 becomes 12346.
        /// Convert.ToInt32 rounds to the nearest integer (halves go to even) and throws
        /// OverflowException for prices above about 21.47 million.
        /// </summary>
        private void getCandledata(DataRow f_objDataRow, ref Candledata f_Candle)
        {
            f_Candle.Open = Convert.ToInt32(Convert.ToDouble(f_objDataRow[TERMINAL_COLUMN_NOPENING_PRICE])* 100);
            f_Candle.High = Convert.ToInt32(Convert.ToDouble(f_objDataRow["nHighPrice"]) * 100);
            f_Candle.Low = Convert.ToInt32(Convert.ToDouble(f_objDataRow["nLowPrice"]) * 100);
            f_Candle.Close = Convert.ToInt32(Convert.ToDouble(f_objDataRow[TERMINAL_COLUMN_NCLOSING_PRICE]) * 100);
        }

        /// <summary>
        /// Compares +DI with -DI, built from the newest 150 candles. The smoothing period comes
        /// from f_nMovingAvg2, which must be 1 to 40; f_nMovingAvg1 does not affect the result. Up
        /// means +DI is above -DI.
        /// </summary>
        public void CalculatePLDI_MINDIResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nMovingAvg1, int f_nMovingAvg2)
        {
            // These are declared outside the try, so the tallies are still added to the form
            // totals after an exception is logged.
            int nUpArrow = 0;
            int nDownArrow = 0;
            try
            {
                /*Reset 2 in each iteration*/
                int nMovingAvg1 = f_nMovingAvg1;
                int nMovingAvg2 = f_nMovingAvg2;
                int nRows = 0;
                if (f_dtCandle != null)
                {
                    nRows = f_dtCandle.Rows.Count;
                }

                double dEma1Multiplier = 2 / (double)(nMovingAvg1 + 1);
                double dEma2Multiplier = 2 / (double)(nMovingAvg2 + 1);

                ArrayList arrSMA1, arrSMA2;
                ArrayList arrTR, arrPDM1, arrNDM1;

                double p, q;
                // The loop below runs nArraySize+1 = 150 times.
                int nArraySize = 149;

                arrSMA1 = new ArrayList();
                arrSMA2 = new ArrayList();
                arrTR = new ArrayList();

                int tmp = (nRows - 1) % MAX_NO_OF_CANDLES;
                // curIndex starts 150 rows back from the end. With exactly 150 rows it is 0, which
                // is skipped because row 0 has no previous candle, leaving 149 pairs; with more
                // rows all 150 pairs are used. With fewer rows it is negative, and the block below
                // neither runs nor advances it, so all lists stay empty.
                int curIndex = nRows - 150;
                int oldIndex;

                arrPDM1 = new ArrayList();
                arrNDM1 = new ArrayList();

                for (int ini = 0; ini <= nArraySize; ini++)
                {
                    if (curIndex == 0)
                    {
                        curIndex++;
                        continue;
                    }
                    oldIndex = curIndex - 1;
                    if (curIndex >= 0 && nRows >= nArraySize)
                    {
                        Candledata curCandle, prevCandle;
                        curCandle = new Candledata();
                        prevCandle = new Candledata();

                        // Both candles are in hundredths, so p, q and the true range are in
                        // hundredths too. The DI ratios divide by the smoothed true range, which
                        // cancels that scale.
                        getCandledata(f_dtCandle.Rows[curIndex], ref curCandle);
                        getCandledata(f_dtCandle.Rows[oldIndex], ref prevCandle);

                        // p is the rise in the high and q the fall in the low. If both are
                        // negative or they are equal, there is no movement. Otherwise the larger
                        // one is recorded on its own side and the other side gets 0. Example:
                        // highs 100 to 105 and lows 95 to 97 give p 5 and q -2, so +DM is 5 and
                        // -DM is 0.
                        p = curCandle.High - prevCandle.High;
                        q = prevCandle.Low - curCandle.Low;

                        if ((p < 0 && q < 0) || p == q)
                        {
                            arrPDM1.Add(0);
                            arrNDM1.Add(0);
                        }

                        else if (p > q)
                        {
                            arrPDM1.Add(p);
                            arrNDM1.Add(0);
                        }

                        else if (p < q)
                        {
                            arrPDM1.Add(0);
                            arrNDM1.Add(q);
                        }


                        // True range is the largest of the candle's span and the distances from
                        // the previous close to this high and to this low. Example: previous close
                        // 100, high 104, low 101 gives max(3, 4, 1) = 4.
                        arrTR.Add(Math.Max(Math.Abs(curCandle.High - curCandle.Low),
                            Math.Max(Math.Abs(curCandle.High - prevCandle.Close), Math.Abs(prevCandle.Close - curCandle.Low))));
                        curIndex++;
                    }
                }

                /* Calculation of ADX*/

                ArrayList dx = new ArrayList();

                double adx = 0;
                // Computes +DI, -DI and a smoothed DX for every period i from 1 to 40. Entry i-1
                // of arrSMA1, arrSMA2 and dx holds period i, so each list ends with 40 entries.
                for (int i = 1; i < 41; i++)
                {

                    int firstMovingAvg = 50;


                    /* No of Candles */
                    int n = arrPDM1.Count;


                    /* Insufficient Data */
                    if (n < (firstMovingAvg + i))
                    {
                        // With a filled window, n is 149 or 150, which is never below 50+40. This
                        // branch therefore applies only when the lists are empty, and then it
                        // fills all 40 periods with 0.
                        dx.Add(0);
                        arrSMA1.Add(0);
                        arrSMA2.Add(0);
                        continue;
                    }

                    /* Smoothening Factor */
                    double mult = 1.0 / i;


                    double trn = 0.0, pdmn = 0.0, ndmn = 0.0;

                    int itrn = n;

                    int start = 0;
                    int pstart = i;

                    // The seed averages the first i entries; the smoothing loop that follows
                    // continues from index i, so each entry is smoothed once.
                    for (int j = 1; j <= i; j++)
                    {
                        trn += Convert.ToDouble(arrTR[start]);
                        pdmn += Convert.ToDouble(arrPDM1[start]);
                        ndmn += Convert.ToDouble(arrNDM1[start]);
                        start++;
                    }

                    double stemp = trn / i;
                    double ptemp = pdmn / i;
                    double ntemp = ndmn / i;

                    // Smooths the remaining n-i entries with weight 1/i, with pstart running from
                    // i to n-1. Example: i = 14 gives a weight of about 0.0714 on each new entry.
                    for (int j = i + 1; j <= itrn; j++)
                    {
                        stemp = mult * Convert.ToDouble(arrTR[pstart]) + (1 - mult) * stemp;
                        ptemp = mult * Convert.ToDouble(arrPDM1[pstart]) + (1 - mult) * ptemp;
                        ntemp = mult * Convert.ToDouble(arrNDM1[pstart]) + (1 - mult) * ntemp;
                        pstart++;

                        /* Avoiding Divisible By 0 Exception */
                        double val;

                        // When stemp is 0 the ratios are not finite, so the first test fails and
                        // the second sets val to 0. Otherwise val is DX = 100*|+DI - -DI|/(+DI +
                        // -DI). Example: ratios 0.3 and 0.1 give 100*0.2/0.4 = 50.
                        if (((ptemp / stemp) + (ntemp / stemp)) == 0 || stemp == 0)
                            val = 0;
                        else
                            val = 100 * (Math.Abs(ptemp / stemp - ntemp / stemp) / (ptemp / stemp + ntemp / stemp));


                        // adx is declared outside the period loop, so each period's smoothing
                        // starts from the rounded value left by the previous period.
                        adx = (mult * val + (1 - mult) * adx);

                        if (adx == double.NaN)
                            adx = 0.0;

                    }

                    /* Setting Range to 0 to 100 */
                    if (stemp == 0)
                    {
                        arrSMA1.Add(0);
                        arrSMA2.Add(0);
                    }

                    else
                    {
                        // +DI and -DI are stored as percentages rounded to 4 decimals. Example:
                        // ptemp 30 and stemp 120 give 25.
                        arrSMA1.Add(Math.Round(100 * ptemp / stemp, 4));
                        arrSMA2.Add(Math.Round(100 * ntemp / stemp, 4));
                    }

                    adx = Math.Round(adx, 4);
                    dx.Add(adx);

                }

                double ema1 = 0.0d;
                double ema2 = 0.0d;


                // Reads only the entries for period f_nMovingAvg2: +DI into ema1 and -DI into
                // ema2, so a value of 14 reads index 13. A period outside 1 to 40 makes the
                // ArrayList indexer throw, and the catch logs it before any image is drawn.
                for (int i = 0; i <= 2; i++)
                {
                    if (i == 0)
                    {
                        ema1 = Convert.ToDouble(arrSMA1[f_nMovingAvg2 - 1]);
                    }
                    if (i == 1)
                    {
                        ema2 = Convert.ToDouble(arrSMA2[f_nMovingAvg2 - 1]);
                    }
                    if (i == 2)
                    {
                        Convert.ToDouble(dx[f_nMovingAvg2 - 1]);
                    }
                }
                m_objDataTablePeriodCount.NewRow();

                // The duration-to-column and counter mapping matches the SMA method, comparing +DI
                // (ema1) with -DI (ema2).
                switch (f_nDuration)
                {
                    case 5:
                        if (ema1 > ema2)
                        {
                            m_n5MinUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, true, false);
                        }
                        else if (ema1 < ema2)
                        {
                            m_n5MinDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, false, true);
                        break;

                    case 10:
                        if (ema1 > ema2)
                        {
                            m_n10MinUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, true, false);
                        }
                        else if (ema1 < ema2)
                        {
                            m_n10MinDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, false, true);
                        break;

                    case 15:
                        if (ema1 > ema2)
                        {
                            m_n15MinUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, true, false);
                        }
                        else if (ema1 < ema2)
                        {
                            m_n15MinDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, false, false);
                        }
                        else
                        {
                            m_dgvGridView.Columns[TERMINAL_COLUMN_15MINS].DefaultCellStyle.NullValue = null;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, false, true);
                        }
                        break;

                    case 30:
                        if (ema1 > ema2)
                        {
                            m_n30MinUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, true, false);
                        }
                        else if (ema1 < ema2)
                        {
                            m_n30MinDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, false, true);

                        break;

                    case 60:
                        if (ema1 > ema2)
                        {
                            m_n1HourUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false);
                        }
                        else if (ema1 < ema2)
                        {
                            m_n1HourDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true);

                        break;

                    case 1440:
                        if (ema1 > ema2)
                        {
                            m_nDailyUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, true, false);
                        }
                        else if (ema1 < ema2)
                        {
                            m_nDailyDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, false, true);
                        break;

                    case 10080:
                        if (ema1 > ema2)
                        {
                            m_nWeeklyUpCount++;
                            nUpArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false);
                        }
                        else if (ema1 < ema2)
                        {
                            m_nWeeklyDownCount++;
                            nDownArrow++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false);
                        }
                        else
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true);
                        break;
                }

            }
            catch (Exception)
            {
                // The log records the duration and the grid row index instead of the exception
                // text.
                int i = f_objDataRow.Index;
                CErrorLog.WriteLog("Exception" + f_nDuration, "CalculatePLDI_MINDIResults", i.ToString(), 1);
            }
            // This runs after the catch, so whatever tallies were reached before a failure are
            // still added.
            m_nUpArrowCount = (m_nUpArrowCount + nUpArrow);
            m_nDownArrowCount = (m_nDownArrowCount + nDownArrow);
        }
        #endregion
    }
}
