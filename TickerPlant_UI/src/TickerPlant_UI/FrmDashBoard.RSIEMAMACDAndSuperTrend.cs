/*
 * Turns a table of candles for one instrument into trend signals on the dashboard grid, using four
 * indicators: RSI crossings, a fast-versus-slow EMA comparison, the MACD histogram and SuperTrend.
 * Each method walks the candle rows in table order, treats each row's predecessor as the previous
 * candle and the last row as the latest, and works out one final indicator state. It then maps the
 * duration in minutes to a grid column and sends an up, down or neutral image into that cell by
 * calling this.Invoke on the m_DelSetImage delegate. The per-duration and overall arrow counters
 * are form fields that these methods only ever add to. MACD results, and RSI types 1 and 2, also
 * go to CompareValues.
 */
using System;
using System.Data;
using System.Timers;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.CompilerServices;

using FennoRel;
using TickerPlant_DerivativePricer;

namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        /// <summary>
        /// Builds a running RSI over the closing prices with period f_nRSIValue and keeps every
        /// computed value in parrRSI. It ends with dRSI for the last candle and dPreviousEMA for
        /// the one before it. f_nRSIType picks the output: 0 sets the arrow image for the duration
        /// column, 1 only hands the RSI series to CompareValues, and 2 does both. Any other type
        /// does nothing after the calculation. An up arrow needs the RSI to cross above f_nLine1
        /// between the last two candles, and a down arrow needs it to cross below f_nLine2.
        /// </summary>
        public void CalculateRSIResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nRSIValue, int f_nLine1, int f_nLine2, int f_nMidLine, int f_nRSIType)
        {
            // These count the arrows this call adds. They are folded into m_nUpArrowCount and
            // m_nDownArrowCount only for types 0 and 2, after the switch.
            int nUpArrowCount = 0;
            int nDownArrowCount = 0;
            try
            {
                double nTempLastPrice;
                double nTempLowPrice = 0.0;
                double dUp = 0.0;
                double dDown = 0.0;
                int nCandleCount = 0;
                // A null table gives a count of zero, which fails the length check below, so no
                // RSI is computed and dRSI and dPreviousEMA both stay 0. With type 0 or 2 that
                // sets the neutral image whenever f_nLine1 is not negative.
                if (f_dtCandle != null)
                {
                    nCandleCount = f_dtCandle.Rows.Count;
                }

                int nMaOfEMA = f_nRSIValue;
                int nIndex;
                double dPreviousEMA = 0.0;
                double dRS = 0.0;
                double dRSI = 0;
                double dAvgUp = 0.0;
                double dAvgDown = 0.0;
                double dFactor = 2.0 / (f_nLine1 + 1);

                nIndex = f_nRSIValue;


                // Holds one RSI value per candle after the first. CompareValues receives the whole
                // series for types 1 and 2.
                System.Collections.ArrayList parrRSI = new System.Collections.ArrayList();

                // At least period+1 rows are needed, because the first row only seeds the previous
                // close. With exactly period+1 rows every candle falls in the warm-up branch and
                // dPreviousEMA is never assigned. The crossing checks then compare the last RSI
                // against 0 as the previous value.
                if (nCandleCount > nIndex)
                {
                    // Rows are read in table order, so the last row of the table is treated as the
                    // latest candle.
                    for (int i = 0; i < nCandleCount; i++)
                    {
                        DataRow dr = f_dtCandle.Rows[i];

                        // Gain, loss and RS are per-candle values. They are reset here so that a
                        // flat candle, whose close equals the previous close, adds 0 to both
                        // averages.
                        dUp = 0.0;
                        dDown = 0.0;
                        dRS = 0.0;

                        nTempLastPrice = Convert.ToDouble(dr[TERMINAL_COLUMN_NCLOSING_PRICE]);

                        // The first row has no predecessor. It only sets the reference close and
                        // adds nothing to the averages or to parrRSI.
                        if (i == 0)
                        {
                            nTempLowPrice = Convert.ToDouble(dr[TERMINAL_COLUMN_NCLOSING_PRICE]);
                        }
                        else
                        {
                            if (nTempLastPrice > nTempLowPrice)
                            {
                                dUp = nTempLastPrice - nTempLowPrice;
                            }
                            else if (nTempLastPrice < nTempLowPrice)
                            {
                                dDown = nTempLowPrice - nTempLastPrice;
                            }
                            // Holds this close as the reference for the next row's gain or loss.
                            nTempLowPrice = nTempLastPrice;

                            // Warm-up covers rows 1 to period. Each gain and loss is added after
                            // dividing by the period, so after row period the sums equal simple
                            // averages of the first period changes. An RSI is still computed from
                            // the partial sums at every warm-up row. Example with period 2 and
                            // closes 10, 12, 11: row 1 gives avgUp 1, avgDown 0 and RSI 100; row 2
                            // gives avgDown 0.5, RS 2 and RSI 100 - 100/3 = 66.67.
                            if (i < nMaOfEMA + 1)
                            {
                                dAvgUp = dAvgUp + (dUp / nMaOfEMA);
                                dAvgDown = dAvgDown + (dDown / nMaOfEMA);
                                // When no loss has been seen, dRSI is set to 100.
                                // The guard keeps this from becoming a division by zero.
                                if (dAvgDown != 0)
                                    dRS = dAvgUp * 1 / dAvgDown;
                                dRSI = (dAvgDown != 0) ? 100 - (100 / (1 + dRS)) : 100;
                                parrRSI.Add(dRSI);
                            }
                            else
                            {
                                // Keeps the RSI of the previous candle so the crossing tests below
                                // can compare it with the newest one.
                                dPreviousEMA = dRSI;
                                // Smoothed update: the old average keeps weight (period-1)/period
                                // and the new change gets 1/period. Continuing the period-2
                                // example with a next close of 13: avgUp is (1*1+2)/2 = 1.5,
                                // avgDown is (0.5*1+0)/2 = 0.25, RS is 6, RSI is 100 - 100/7 =
                                // 85.71, and dPreviousEMA is 66.67.
                                dAvgUp = ((dAvgUp * (nMaOfEMA - 1)) + dUp) * 1 / nMaOfEMA;
                                dAvgDown = ((dAvgDown * (nMaOfEMA - 1)) + dDown) * 1 / nMaOfEMA;
                                if (dAvgDown != 0)
                                    dRS = dAvgUp * 1 / dAvgDown;
                                dRSI = (dAvgDown != 0) ? 100 - (100 / (1 + dRS)) : 100;
                                parrRSI.Add(dRSI);
                            }
                        }
                    }
                }

                // Type 0 sets the arrow only. The duration selects the column: 5, 10, 15, 30 and
                // 60 minutes, 1440 (one day) and 10080 (one week). Any other duration matches no
                // case, so no image is set and no counter moves.
                if (f_nRSIType == 0)
                {
                    switch (f_nDuration)
                    {
                        case 5:
                            // Up means the RSI moved from below f_nLine1 to above it on the last
                            // candle; landing exactly on the line does not count as a crossing.
                            // Down means it moved from above f_nLine2 to below it. Anything else
                            // sets the neutral image.
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                // Per-duration counters such as m_n5MinUpCount are form fields
                                // that build up across calls. They are incremented before the
                                // image call.
                                m_n5MinUpCount++; nUpArrowCount++;
                                // Invoke runs m_DelSetImage on the thread that owns the form and
                                // waits for it to finish. The third argument is true only for an
                                // up signal and the fourth only for a neutral one, so false,false
                                // means down.
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_n5MinDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });
                            }
                            break;

                        case 10:
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                m_n10MinUpCount++; nUpArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_n10MinDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });
                            }
                            break;

                        case 15:
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                m_n15MinUpCount++; nUpArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_n15MinDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });
                            }
                            break;

                        case 30:
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                m_n30MinUpCount++; nUpArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_n30MinDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });
                            }
                            break;

                        case 60:
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                m_n1HourUpCount++; nUpArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_n1HourDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });
                            }
                            break;

                        case 1440:
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                m_nDailyUpCount++; nUpArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_nDailyDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });
                            }
                            break;

                        case 10080:
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                m_nWeeklyUpCount++; nUpArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_nWeeklyDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                            }
                            break;
                    }
                    // The totals are updated inside the try. An exception thrown from Invoke
                    // therefore skips them, even though the per-duration counter before that call
                    // has already been incremented.
                    m_nUpArrowCount = m_nUpArrowCount + nUpArrowCount;
                    m_nDownArrowCount = m_nDownArrowCount + nDownArrowCount;
                }
                else if (f_nRSIType == 1)
                {
                     // Type 1 skips the arrows and counters. It passes the RSI series, the
                     // dr_RSI_Conditional field, the duration and the three line values to
                     // CompareValues.
                     CompareValues(parrRSI, dr_RSI_Conditional, f_nDuration, f_nLine1, f_nLine2, f_nMidLine);
                }
                else if (f_nRSIType == 2)
                {
                    // Type 2 repeats the type 0 arrow logic and counting, then also calls
                    // CompareValues with the same arguments as type 1.
                    switch (f_nDuration)
                    {
                        case 5:
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                m_n5MinUpCount++; nUpArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_n5MinDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });
                            }
                            break;

                        case 10:
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                m_n10MinUpCount++; nUpArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_n10MinDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });
                            }
                            break;

                        case 15:
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                m_n15MinUpCount++; nUpArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_n15MinDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });
                            }
                            break;

                        case 30:
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                m_n30MinUpCount++; nUpArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_n30MinDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });
                            }
                            break;

                        case 60:
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                m_n1HourUpCount++; nUpArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_n1HourDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });
                            }
                            break;

                        case 1440:
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                m_nDailyUpCount++; nUpArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_nDailyDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });
                            }
                            break;

                        case 10080:
                            if ((dPreviousEMA < f_nLine1) && (dRSI > f_nLine1))
                            {
                                m_nWeeklyUpCount++; nUpArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                            }
                            else if (dPreviousEMA > f_nLine2 && dRSI < f_nLine2)
                            {
                                m_nWeeklyDownCount++; nDownArrowCount++;
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                            }
                            break;
                    }
                    m_nUpArrowCount = m_nUpArrowCount + nUpArrowCount;
                    m_nDownArrowCount = m_nDownArrowCount + nDownArrowCount;
                    // This runs after the arrow image has been set and the totals updated, so an
                    // exception inside CompareValues leaves the arrow and counts in place.
                    CompareValues(parrRSI, dr_RSI_Conditional, f_nDuration, f_nLine1, f_nLine2, f_nMidLine);
                }
            }
            catch (Exception)
            {
                // Any exception is logged with the duration and the row index (empty when the row
                // is null) and then swallowed. The caller gets no sign that the cell was not
                // updated.
                TickerPlant_Common.CErrorLog.WriteLog("Exception" + f_nDuration, "CalculateRSIResults", (f_objDataRow != null ? f_objDataRow.Index.ToString() : string.Empty), 1);
            }
        }

        /// <summary>
        /// Computes two exponential moving averages of the closing prices, with periods
        /// f_nMovingAvg1 and f_nMovingAvg2. The duration column is marked up when the first average
        /// ends above the second, down when it ends below, and neutral when they are equal. The
        /// arrow totals are added after the try/catch, so they are updated even when an exception
        /// was logged.
        /// </summary>
        public void CalculateEMAResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nMovingAvg1, int f_nMovingAvg2)
        {
            int nUpArrowCount = 0;
            int nDownArrowCount = 0;
            try
            {
                double nLastTradedPrice = 0.0;
                int EMA1 = f_nMovingAvg1;
                int EMA2 = f_nMovingAvg2;
                int nMaxEMAValue;
                double dPreviousEMA1 = 0.0;
                double dPreviousEMA2 = 0.0;

                int nCandleCount = 0;
                if (f_dtCandle != null)
                {
                    nCandleCount = f_dtCandle.Rows.Count;
                }

                ArrayList parrEMA1;
                ArrayList parrEMA2;

                double dEMA1 = 0.0;
                double dEMA2 = 0.0;

                // Smoothing weights are 2/(period+1): a period of 3 gives 0.5 and a period of 9
                // gives 0.2.
                double dFactor1 = 2.0 / (EMA1 + 1);
                double dFactor2 = 2.0 / (EMA2 + 1);

                // Both series must be able to finish their warm-up, so the larger period sets the
                // minimum candle count. With fewer candles neither EMA is computed, both stay 0
                // (the EMA1 == 0 override also yields 0, since no close was read), and the neutral
                // image is set.
                if (EMA1 > EMA2)
                {
                    nMaxEMAValue = EMA1;
                }
                else
                {
                    nMaxEMAValue = EMA2;
                }

                ArrayList parrSetVal = new ArrayList();
                parrEMA1 = new ArrayList();
                parrEMA2 = new ArrayList();

                if (nCandleCount >= nMaxEMAValue)
                {
                    for (int i = 0; i < nCandleCount; i++)
                    {
                        DataRow dr = f_dtCandle.Rows[i];
                        nLastTradedPrice = Convert.ToDouble(dr[TERMINAL_COLUMN_NCLOSING_PRICE]);

                        // On warm-up rows dPreviousEMA1 adds close/period, so at row k it holds
                        // the sum of the first k+1 closes divided by the period. The EMA is
                        // blended from that partial sum rather than from the previous EMA. Example
                        // with period 3 (weight 0.5) and closes 10, 20, 30, 40: rows 0 to 2 give
                        // 6.67, 15 and 25. Row 3 then switches to the normal update and gives
                        // 40*0.5 + 25*0.5 = 32.5.
                        if (i < EMA1)
                        {
                            dPreviousEMA1 = dPreviousEMA1 + (nLastTradedPrice / EMA1); dEMA1 = (nLastTradedPrice * dFactor1) + (dPreviousEMA1 * (1 - dFactor1)); parrEMA1.Add(dEMA1);
                        }
                        else
                        {
                            // After warm-up the standard recursion applies: the new close times
                            // the weight, plus the previous EMA times one minus the weight.
                            dEMA1 = (nLastTradedPrice * dFactor1) + (dEMA1 * (1 - dFactor1)); parrEMA1.Add(dEMA1);
                        }

                        // The second EMA follows the same two-phase rule with its own period, in
                        // the same loop, so both averages end on the last row.
                        if (i < EMA2)
                        {
                            dPreviousEMA2 = dPreviousEMA2 + (nLastTradedPrice / EMA2); dEMA2 = (nLastTradedPrice * dFactor2) + (dPreviousEMA2 * (1 - dFactor2)); parrEMA2.Add(dEMA2);
                        }
                        else
                        {
                            dEMA2 = (nLastTradedPrice * dFactor2) + (dEMA2 * (1 - dFactor2)); parrEMA2.Add(dEMA2);
                        }
                    }
                }

                // A first period of 0 never enters the warm-up branch, so its value comes from the
                // recursion with weight 2. That value is then replaced by the last close, which
                // turns the test into close versus the second EMA.
                if (EMA1 == 0)
                {
                    dEMA1 = nLastTradedPrice;
                }

                m_objDataTablePeriodCount.NewRow();

                // Uses the same duration-to-column mapping as the RSI method. Unlisted durations
                // set no image and count nothing.
                switch (f_nDuration)
                {
                    case 5:
                        // The comparisons are strict. Exactly equal averages, including both being
                        // 0 when there were too few candles, fall through to neutral.
                        if (dEMA1 > dEMA2)
                        {
                            m_n5MinUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                        }
                        else if (dEMA1 < dEMA2)
                        {
                            m_n5MinDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 10:
                        if (dEMA1 > dEMA2)
                        {
                            m_n10MinUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                        }
                        else if (dEMA1 < dEMA2)
                        {
                            m_n10MinDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 15:
                        if (dEMA1 > dEMA2)
                        {
                            m_n15MinUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                        }
                        else if (dEMA1 < dEMA2)
                        {
                            m_n15MinDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            // Only the 15-minute neutral path also sets this column's
                            // DefaultCellStyle.NullValue to null. That changes what every empty
                            // cell in the column shows, not just this row.
                            m_dgvGridView.Columns[TERMINAL_COLUMN_15MINS].DefaultCellStyle.NullValue = null;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 30:
                        if (dEMA1 > dEMA2)
                        {
                            m_n30MinUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                        }
                        else if (dEMA1 < dEMA2)
                        {
                            m_n30MinDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 60:
                        if (dEMA1 > dEMA2)
                        {
                            m_n1HourUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                        }
                        else if (dEMA1 < dEMA2)
                        {
                            m_n1HourDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });
                        }
                        break;

                    case 1440:
                        if (dEMA1 > dEMA2)
                        {
                            m_nDailyUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                        }
                        else if (dEMA1 < dEMA2)
                        {
                            m_nDailyDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });
                        }
                        break;

                    case 10080:
                        if (dEMA1 > dEMA2)
                        {
                            m_nWeeklyUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                        }
                        else if (dEMA1 < dEMA2)
                        {
                            m_nWeeklyDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                        }
                        break;
                }
            }
            catch (Exception)
            {
                // Logs the duration and the row index, then execution continues to the totals
                // below.
                TickerPlant_Common.CErrorLog.WriteLog("Exception" + f_nDuration, "CalculateEMAResults", f_objDataRow.Index.ToString(), 1);
            }
            // Reached on both the normal and the exceptional path, so arrows counted before a
            // failure still reach the overall totals.
            m_nUpArrowCount = m_nUpArrowCount + nUpArrowCount;
            m_nDownArrowCount = m_nDownArrowCount + nDownArrowCount;
        }

        /// <summary>
        /// Computes the MACD line (short EMA minus long EMA of the closes), a signal EMA of that
        /// line, and their difference at the last candle. It then passes that histogram value, the
        /// grid row and the duration to CompareValues. This method sets no image and changes no
        /// counter itself.
        /// </summary>
        public void CalculateMACDResults(ref DataGridViewRow f_objDataRowHistogram, DataTable f_dtCandle, int f_nDuration, int f_nShortValue, int f_nLongValue, int f_nSignal1)
        {
            try
            {
                int shortTrendValue = f_nShortValue;
                int longTrendValue = f_nLongValue;
                int LongTrend = 0;
                int signalValue = f_nSignal1;
                int macdline = 0;
                double nLastTradedPrice = 0.00;
                int nCandleCount = 0;
                if (f_dtCandle != null)
                {
                    nCandleCount = f_dtCandle.Rows.Count;
                }

                // LongTrend is the larger of the two periods, whichever argument holds it. The
                // signal EMA starts on the row where the slower price EMA has finished its
                // warm-up.
                if (shortTrendValue >= longTrendValue)
                {
                    LongTrend = shortTrendValue;
                }
                else
                {
                    LongTrend = longTrendValue;
                }
                macdline = LongTrend + signalValue;

                // Weights are 2/(period+1) for the short EMA, the long EMA and the signal EMA.
                // With periods 12, 26 and 9 they are about 0.154, 0.074 and 0.2.
                double dFactor = 2.0 / (shortTrendValue + 1);
                double dFactor1 = 2.0 / (longTrendValue + 1);
                double dFactor2 = 2.0 / (signalValue + 1);

                double dPreviousShortEMA = 0.0;
                double dEMA = 0.0;

                double dPreviousLongEMA = 0.0;
                double dEMA1 = 0.0;

                double MACD = 0.0;
                double dPreviousSignalEMA = 0.0;
                double dEMA2 = 0.0;
                double dMACDhistogram = 0.0;

                // Needs at least LongTrend + signal candles, for example 26 + 9 = 35 with periods
                // 12, 26 and 9. With fewer candles, or a null table, the loop is skipped and
                // CompareValues still runs with a histogram of 0.
                if (nCandleCount >= LongTrend + signalValue)
                {
                    for (int i = 0; i < nCandleCount; i++)
                    {
                        DataRow dr = f_dtCandle.Rows[i];
                        nLastTradedPrice = Convert.ToDouble(dr[TERMINAL_COLUMN_NCLOSING_PRICE]);

                        // Both price EMAs use the same two-phase scheme as CalculateEMAResults. A
                        // partial simple average is blended in during the first period rows, then
                        // the normal recursion takes over.
                        if (i < shortTrendValue)
                        {
                            dPreviousShortEMA = dPreviousShortEMA + (nLastTradedPrice / shortTrendValue);
                            dEMA = (nLastTradedPrice * dFactor) + (dPreviousShortEMA * (1 - dFactor));
                        }
                        else
                        {
                            dEMA = (nLastTradedPrice * dFactor) + (dEMA * (1 - dFactor));
                        }

                        if (i < longTrendValue)
                        {
                            dPreviousLongEMA = dPreviousLongEMA + (nLastTradedPrice / longTrendValue);
                            dEMA1 = (nLastTradedPrice * dFactor1) + (dPreviousLongEMA * (1 - dFactor1));
                        }
                        else
                        {
                            dEMA1 = (nLastTradedPrice * dFactor1) + (dEMA1 * (1 - dFactor1));
                        }

                        // MACD is computed on every row, but only rows from LongTrend-1 onward
                        // feed the signal line.
                        MACD = dEMA - dEMA1;
                        // Signal warm-up covers signal rows starting at LongTrend-1. With 26 and 9
                        // that is rows 25 to 33, each adding MACD/9 to dPreviousSignalEMA. From
                        // row 34 the signal follows the normal recursion. Rows before 25 leave
                        // dEMA2 at 0.
                        if (i >= (LongTrend - 1) && i < (LongTrend + signalValue - 1))
                        {
                            dPreviousSignalEMA = dPreviousSignalEMA + ((MACD * 1) / signalValue);
                            dEMA2 = (MACD * dFactor2) + (dPreviousSignalEMA * (1 - dFactor2));
                        }
                        else if (i >= (LongTrend + signalValue - 1))
                        {
                            // After its warm-up the signal line uses the usual recursion on the
                            // current MACD value.
                            dEMA2 = (MACD * dFactor2) + (dEMA2 * (1 - dFactor2));
                        }
                    }
                    // The histogram is taken from the last candle only: final MACD minus the final
                    // signal value.
                    dMACDhistogram = MACD - dEMA2;
                }
                CompareValues(dMACDhistogram, f_objDataRowHistogram, f_nDuration);
            }
            catch (Exception)
            {
                // Logs and swallows any exception, including one thrown by CompareValues, with the
                // row index when the row is not null.
                TickerPlant_Common.CErrorLog.WriteLog("Exception" + f_nDuration, "CalculateMACDResults", (f_objDataRowHistogram != null ? f_objDataRowHistogram.Index.ToString() : string.Empty), 1);
            }
        }

        public void CalculateSuperTrendResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nMovingAvg1, double f_nMovingAvg2)
        {
            int nUpArrowCount = 0, nDownArrowCount = 0;
            int nlength = f_nMovingAvg1;
            int candleCount = 0;
            double dclosePrice = 0.0, SuperTrend = 0.0, nHighPrice = 0.0, nLowPrice = 0.0;
            // yClose carries the previous candle's close into the true-range terms of the next
            // candle.
            double yClose = 0.0;
            double HighLow = 0.0, HighYClose = 0.0, LowYClose = 0.0, TR = 0.0, ATR = 0.0, yTR = 0.0;
            // FinalLowerBand selects which trend routine handles the next candle. Because it
            // starts true, the first smoothed candle goes to UpTrendComputation.
            bool FinalLowerBand = true;
            bool UpTrend = true;
            double AverageBand = 0.0;
            double Multiplier = f_nMovingAvg2;
            // The minimum number of candles is the ATR length plus two. With fewer, or with a null
            // table, the method returns without setting an image or changing any counter.
            candleCount = nlength + 2;

            int nCandleCount = 0;
            if (f_dtCandle != null)
            {
                nCandleCount = f_dtCandle.Rows.Count;
            }

            if (nCandleCount >= candleCount)
            {
                for (int i = 0; i < nCandleCount; i++)
                {
                    DataRow dr = f_dtCandle.Rows[i];
                    dclosePrice = Convert.ToDouble(dr[TERMINAL_COLUMN_NCLOSING_PRICE]);
                    // High and low are read through the literal column names nHighPrice and
                    // nLowPrice, while the close uses the shared column constant.
                    nHighPrice = Convert.ToDouble(dr["nHighPrice"]);
                    nLowPrice = Convert.ToDouble(dr["nLowPrice"]);

                    // The true-range inputs are the candle's own range and the distances from its
                    // high and from its low to the previous close.
                    HighLow = System.Math.Abs(nHighPrice - nLowPrice);
                    // The first candle has no previous close, so its own close stands in for it.
                    if (i == 0)
                        yClose = dclosePrice;
                    HighYClose = System.Math.Abs(nHighPrice - yClose);
                    LowYClose = System.Math.Abs(yClose - nLowPrice);

                    // GetMaxValue receives the three ranges, and its result is used as this
                    // candle's TR.
                    TR = GetMaxValue(HighLow, HighYClose, LowYClose);
                    // ATR warm-up covers rows 0 to length-1 and adds TR/(length-1) per row, so
                    // length values are summed over a divisor one smaller. With length 10 and a TR
                    // of 2 on every row, ATR reaches 10*2/9 = 2.22. A length of 1 skips the sum
                    // and leaves ATR at 0.
                    if (i < nlength)
                    {
                        if (nlength != 1)
                            ATR = ATR + ((TR * 1) / (nlength - 1));
                    }
                    else
                    {
                        // Smoothed ATR: the new TR weighs 1/length and the previous ATR weighs
                        // (length-1)/length. Continuing the example with a next TR of 2 gives 2/10
                        // + 2.22*9/10 = 2.2, which also becomes ATR for the next row.
                        yTR = ((TR * 1) / nlength) + (ATR * 1 * (nlength - 1)) / nlength;
                        // The midpoint of the candle's high and low is passed to the trend routine
                        // together with the smoothed ATR and the multiplier.
                        AverageBand = (nHighPrice + nLowPrice) / 2;
                        ATR = yTR;
                        // Both routines receive UpTrend, FinalLowerBand and SuperTrend by
                        // reference, so the flag left by this candle decides which routine handles
                        // the next one.
                        if (FinalLowerBand == true)
                        {
                            UpTrendComputation(dclosePrice, AverageBand, yTR, Multiplier, ref UpTrend, ref FinalLowerBand, ref SuperTrend);
                        }
                        else
                        {
                            DownTrendComputation(dclosePrice, AverageBand, yTR, Multiplier, ref UpTrend, ref FinalLowerBand, ref SuperTrend);
                        }
                    } yClose = dclosePrice;
                }
                // Only the last row's close and the last SuperTrend value decide the signal. No
                // earlier candles are compared.
                double dFinalValue = dclosePrice;
                double dSuperTrend = SuperTrend;

                // Uses the same duration-to-column mapping and image arguments as the other
                // methods. Unlisted durations leave the cell and counters unchanged.
                switch (f_nDuration)
                {
                    case 5:
                        if (dFinalValue > dSuperTrend)
                        {
                            m_n5MinUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                        }
                        else if (dFinalValue < dSuperTrend)
                        {
                            m_n5MinDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 10:
                        if (dFinalValue > dSuperTrend)
                        {
                            m_n10MinUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                        }
                        else if (dFinalValue < dSuperTrend)
                        {
                            m_n10MinDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 15:
                        if (dFinalValue > dSuperTrend)
                        {
                            m_n15MinUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                        }
                        else if (dFinalValue < dSuperTrend)
                        {
                            m_n15MinDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 30:
                        if (dFinalValue > dSuperTrend)
                        {
                            m_n30MinUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                        }
                        else if (dFinalValue < dSuperTrend)
                        {
                            m_n30MinDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });
                        }
                        break;

                    case 60:
                        if (dFinalValue > dSuperTrend)
                        {
                            m_n1HourUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                        }
                        else if (dFinalValue < dSuperTrend)
                        {
                            m_n1HourDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });
                        }
                        break;

                    case 1440:
                        if (dFinalValue > dSuperTrend)
                        {
                            m_nDailyUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                        }
                        else if (dFinalValue < dSuperTrend)
                        {
                            m_nDailyDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });
                        }
                        break;

                    case 10080:
                        if (dFinalValue > dSuperTrend)
                        {
                            m_nWeeklyUpCount++; nUpArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                        }
                        else if (dFinalValue < dSuperTrend)
                        {
                            m_nWeeklyDownCount++; nDownArrowCount++;
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new Object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                        }
                        break;
                }
                // The totals sit inside the length check, so they change only when the indicator
                // was actually computed.
                m_nUpArrowCount = m_nUpArrowCount + nUpArrowCount;
                m_nDownArrowCount = m_nDownArrowCount + nDownArrowCount;
            }
        }
    }
}
