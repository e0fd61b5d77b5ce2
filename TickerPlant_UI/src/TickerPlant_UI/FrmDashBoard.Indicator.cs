/*
 * Runs technical-indicator calculations for one grid row across seven candle tables and signals
 * when a full round is done. Each public Calculate method takes the settings for one indicator and
 * runs only if that indicator's name is in m_ArrayListCheck. It holds m_objLock, pauses, then
 * calls a helper for the 5, 10, 15, 30 and 60 minute, daily and weekly tables in that order, all
 * writing into the same row. Any exception is written to CErrorLog and ends the method.
 * CallBackAsync counts finished calls and, once the count reaches the number of checked
 * indicators, builds the period table, binds the bearish/bullish data and hides the front panel.
 */
using System;
using System.Windows.Forms;

using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        #region Functions
        #region public Function for "Calculate Super Trends"
        /// <summary>
        /// Runs the SuperTrend helper for every timeframe when f_strIndicator is checked. The
        /// second setting is a double here, unlike most siblings, and is passed on unchanged to
        /// each call.
        /// </summary>
        public void CalculateSuperTrends(int f_nMovAvg1, double f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            // m_objLock is shared by every Calculate method in this file, so indicator runs are
            // serialised: one row and one indicator at a time work over the shared candle tables.
            lock (m_objLock)
            {
                // One try covers all seven timeframes, so an exception in an early call skips the
                // remaining timeframes for this indicator; only the message is logged, and the
                // caller sees a normal return.
                try
                {
                    // The name must match an entry in m_ArrayListCheck exactly; an unchecked or
                    // misspelled name makes the method return without touching the row.
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        // The thread sleeps 80 ms while still holding m_objLock, so any other
                        // indicator call waiting on the lock is delayed by at least that much.
                        System.Threading.Thread.Sleep(80);

                        // The third argument is the timeframe length passed to the helper; the
                        // minute timeframes pass fixed values, while daily and weekly are derived
                        // from m_nHourDuration.
                        CalculateSuperTrendResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculateSuperTrendResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculateSuperTrendResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculateSuperTrendResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculateSuperTrendResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);
                        // The daily length is m_nHourDuration * 24; for example, if
                        // m_nHourDuration held 6 this would pass 144.
                        CalculateSuperTrendResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        // The weekly length is seven daily lengths; with m_nHourDuration at 6 that
                        // is 144 * 7 = 1008.
                        CalculateSuperTrendResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception Ex)
                {
                    // Only Ex.Message is logged, so the stack trace and the timeframe that failed
                    // are not recorded.
                    CErrorLog.WriteLog("Exception", "CalculateSuperTrends", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public Function "CallBackAsync"
        /// <summary>
        /// Completion callback for the indicator calls, matching the AsyncCallback shape. It
        /// finishes the round only on the call whose count equals the number of checked indicators.
        /// </summary>
        public void CallBackAsync(IAsyncResult ar)
        {
            try
            {
                // The counter is never reset in this method, so it must start from zero for each
                // round; otherwise the equality below is missed and the round never finishes.
                m_nCallBackCount = m_nCallBackCount + 1;

                // Equality rather than greater-or-equal means the closing steps run exactly once
                // per round; with three checked indicators they run on the third callback only,
                // and a fourth callback would not run them again.
                if (m_nCallBackCount == m_ArrayListCheck.Count)
                {
                    // The period table is built before the binding step, which reads the results
                    // the indicator calls wrote.
                    CreatePeriodTable();
                    BindBearishBullishDataTable();

                    // Clearing l_bIsInProgress marks the calculation round as finished once the
                    // results are bound.
                    l_bIsInProgress = false;

                    // The front panel is both moved behind the other controls and hidden,
                    // uncovering the bound results.
                    m_PanelFront.SendToBack();
                    m_PanelFront.Visible = false;
                }
            }
            catch (Exception Ex)
            {
                // A failure here is logged and swallowed, so the in-progress flag and the panel
                // can be left as they were if binding throws.
                CErrorLog.WriteLog("Exception", "CallBackAsync", Ex.Message.ToString(), 1);
            }
        }
        #endregion

        #region public function "CalculateRSI_EMA"
        /// <summary>
        /// RSI moving-average pass: both settings are forwarded to the helper for every timeframe
        /// when f_strIndicator is checked; the pause under the lock is 120 ms.
        /// </summary>
        public void CalculateRSI_EMA(int f_nMovAvg1, int f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(120);

                        // Each helper call receives f_DataRow by ref, so if a helper replaced the
                        // row reference, the later timeframes would write into the new row.
                        CalculateRSIResultsForMovingAverage(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculateRSIResultsForMovingAverage(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculateRSIResultsForMovingAverage(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculateRSIResultsForMovingAverage(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculateRSIResultsForMovingAverage(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);
                        CalculateRSIResultsForMovingAverage(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        CalculateRSIResultsForMovingAverage(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateSMA", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculateCCI_EMA"
        /// <summary>
        /// CCI moving-average pass, shaped like CalculateRSI_EMA: same check, the same 120 ms pause
        /// and the same seven timeframes in order, with the two settings forwarded unchanged.
        /// </summary>
        public void CalculateCCI_EMA(int f_nMovAvg1, int f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(120);

                        // The minute timeframes run first, then daily and weekly, all feeding the
                        // same row, so each helper sees whatever earlier timeframes already wrote.
                        CalculateCCIResultsForMovingAverage(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculateCCIResultsForMovingAverage(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculateCCIResultsForMovingAverage(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculateCCIResultsForMovingAverage(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculateCCIResultsForMovingAverage(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);
                        CalculateCCIResultsForMovingAverage(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        CalculateCCIResultsForMovingAverage(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateSMA", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculateOnBalance_Volume"
        /// <summary>
        /// On-balance-volume pass; the two integer values are passed through as given to each
        /// timeframe's helper, with a 120 ms pause under the lock first.
        /// </summary>
        public void CalculateOnBalance_Volume(int f_nValue1, int f_nValue2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(120);

                        // The helper runs once per timeframe table; an exception in one timeframe
                        // ends the loop-free sequence here and the later tables are not processed.
                        CalculateCalculateOnBalanceVolumeResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nValue1, f_nValue2);
                        CalculateCalculateOnBalanceVolumeResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nValue1, f_nValue2);
                        CalculateCalculateOnBalanceVolumeResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nValue1, f_nValue2);
                        CalculateCalculateOnBalanceVolumeResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nValue1, f_nValue2);
                        CalculateCalculateOnBalanceVolumeResults(ref f_DataRow, m_dt1HourCandle, 60, f_nValue1, f_nValue2);
                        CalculateCalculateOnBalanceVolumeResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nValue1, f_nValue2);
                        CalculateCalculateOnBalanceVolumeResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nValue1, f_nValue2);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateSMA", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculateSMA_EMA" 
        /// <summary>
        /// SMA/EMA pass with the shortest pause of the moving-average group, 70 ms; otherwise it
        /// follows the same check-pause-seven-timeframes pattern.
        /// </summary>
        public void CalculateSMA_EMA(int f_nMovAvg1, int f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(70);

                        // Timeframe lengths 5, 10, 15, 30 and 60 are the minute values handed to
                        // the helper for the intraday tables.
                        CalculateSMA_EMAResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMA_EMAResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMA_EMAResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMA_EMAResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMA_EMAResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMA_EMAResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMA_EMAResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateSMA", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculateRSI"
        /// <summary>
        /// RSI pass with a mode flag. lnRSIPrice selects between two RSI variants by indicator
        /// name, and the three line levels and midline are passed unchanged to every timeframe.
        /// </summary>
        public void CalculateRSI(int f_nRSIValue, int f_nLine1, int f_nLine2, int f_nMidLine, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            int lnRSIPrice;

            lock (m_objLock)
            {
                try
                {
                    // Mode 0 is the default, so any indicator name other than the second RSI
                    // variant runs in mode 0.
                    lnRSIPrice = 0;
                    // Both conditions must hold: the name must be checked and must equal the text
                    // exactly. For example, "RSI 14 (30-50) Upwards / (50-70) Downwards" when
                    // checked gives mode 1, while "Relative Strength Index" gives mode 0.
                    if (m_ArrayListCheck.Contains("Relative Strength Index") == true && f_strIndicator == "Relative Strength Index")
                    {
                        lnRSIPrice = 0;
                    }
                    else if (m_ArrayListCheck.Contains("RSI 14 (30-50) Upwards / (50-70) Downwards") == true && f_strIndicator == "RSI 14 (30-50) Upwards / (50-70) Downwards")
                    {
                        lnRSIPrice = 1;
                    }
                    // As in the other methods, the timeframe calculations are skipped when the
                    // indicator is not checked. Otherwise they run, using the mode chosen above.
                    if (!m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        // Returning inside the lock still releases m_objLock, since a lock block
                        // exits its monitor on every path out.
                        return;
                    }
                    // The 150 ms pause runs only for checked indicators, because the unchecked
                    // case has already returned.
                    System.Threading.Thread.Sleep(150);
                    // The mode chosen above is passed as the last argument and stays the same for
                    // all seven timeframes.
                    CalculateRSIResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nRSIValue, f_nLine1, f_nLine2, f_nMidLine, lnRSIPrice);
                    CalculateRSIResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nRSIValue, f_nLine1, f_nLine2, f_nMidLine, lnRSIPrice);
                    CalculateRSIResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nRSIValue, f_nLine1, f_nLine2, f_nMidLine, lnRSIPrice);
                    CalculateRSIResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nRSIValue, f_nLine1, f_nLine2, f_nMidLine, lnRSIPrice);
                    CalculateRSIResults(ref f_DataRow, m_dt1HourCandle, 60, f_nRSIValue, f_nLine1, f_nLine2, f_nMidLine, lnRSIPrice);
                    CalculateRSIResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nRSIValue, f_nLine1, f_nLine2, f_nMidLine, lnRSIPrice);
                    CalculateRSIResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nRSIValue, f_nLine1, f_nLine2, f_nMidLine, lnRSIPrice);
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateSMA", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculateMACD"
        /// <summary>
        /// MACD pass: the short, long and signal periods are forwarded unchanged for each timeframe
        /// after a 120 ms pause under the lock.
        /// </summary>
        public void CalculateMACD(int f_nShort, int f_nLong, int f_nSignal1, string f_strIndicator, DataGridViewRow f_DataRow1)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(120);

                        // The row parameter is named f_DataRow1 here, but it plays the same role
                        // as f_DataRow in the other methods.
                        CalculateMACDResults(ref f_DataRow1, m_dt5MinsCandle, 5, f_nShort, f_nLong, f_nSignal1);
                        CalculateMACDResults(ref f_DataRow1, m_dt10MinsCandle, 10, f_nShort, f_nLong, f_nSignal1);
                        CalculateMACDResults(ref f_DataRow1, m_dt15MinsCandle, 15, f_nShort, f_nLong, f_nSignal1);
                        CalculateMACDResults(ref f_DataRow1, m_dt30MinsCandle, 30, f_nShort, f_nLong, f_nSignal1);
                        CalculateMACDResults(ref f_DataRow1, m_dt1HourCandle, 60, f_nShort, f_nLong, f_nSignal1);
                        CalculateMACDResults(ref f_DataRow1, m_dtDailyCandle, m_nHourDuration * 24, f_nShort, f_nLong, f_nSignal1);
                        CalculateMACDResults(ref f_DataRow1, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nShort, f_nLong, f_nSignal1);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateSMA", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculateSMA"
        /// <summary>
        /// SMA pass; it shares the 150 ms pause with the RSI pass and runs the SMA helper across
        /// all seven tables.
        /// </summary>
        public void CalculateSMA(int f_nMovAvg1, int f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(150);

                        // The same row collects results for each timeframe, in order from shortest
                        // to weekly.
                        CalculateSMAResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMAResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMAResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMAResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMAResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMAResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMAResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateSMA", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculateSMAOHLC"
        /// <summary>
        /// SMA over OHLC data: runs the OHLC SMA helper for every timeframe after a 100 ms pause,
        /// when the indicator is checked.
        /// </summary>
        public void CalculateSMAOHLC(int f_nMovAvg1, int f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(100);

                        CalculateSMAOHLCResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMAOHLCResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMAOHLCResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMAOHLCResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMAOHLCResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);

                        // The daily and weekly lengths scale with m_nHourDuration, so changing
                        // that field changes only these last two calls.
                        CalculateSMAOHLCResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        CalculateSMAOHLCResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateSMAOHLC", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculateEMAOHLC" 
        /// <summary>
        /// EMA over OHLC data: same pattern as the SMA variant, with a 180 ms pause before the
        /// seven helper calls.
        /// </summary>
        public void CalculateEMAOHLC(int f_nMovAvg1, int f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(180);

                        // Each helper call gets the two moving-average periods as given; no
                        // validation happens here, so a zero or negative period reaches the helper
                        // as is.
                        CalculateEMAOHLCResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculateEMAOHLCResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculateEMAOHLCResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculateEMAOHLCResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculateEMAOHLCResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);
                        CalculateEMAOHLCResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        CalculateEMAOHLCResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateEMAOHLC", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculatePLDI_MINDI" 
        /// <summary>
        /// Directional-indicator crossover pass, running the PLDI/MINDI helper for each timeframe
        /// after a 170 ms pause under the lock.
        /// </summary>
        public void CalculatePLDI_MINDI(int f_nMovAvg1, int f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(170);

                        // Results for every timeframe go into the one row passed in; the method
                        // returns nothing and reports no per-timeframe outcome.
                        CalculatePLDI_MINDIResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculatePLDI_MINDIResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculatePLDI_MINDIResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculatePLDI_MINDIResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculatePLDI_MINDIResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);
                        CalculatePLDI_MINDIResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        CalculatePLDI_MINDIResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculatePLDI_MINDI", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculatePLDI_ADX" 
        /// <summary>
        /// PLDI against ADX pass, pausing 200 ms before running the helper for all seven
        /// timeframes.
        /// </summary>
        public void CalculatePLDI_ADX(int f_nMovAvg1, int f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(200);

                        // If m_ArrayListCheck does not hold this name, none of these calls run and
                        // the row keeps its earlier values.
                        CalculatePLDI_ADXResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculatePLDI_ADXResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculatePLDI_ADXResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculatePLDI_ADXResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculatePLDI_ADXResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);
                        CalculatePLDI_ADXResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        CalculatePLDI_ADXResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculatePLDI_ADX", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculateMINDI_ADX"
        /// <summary>
        /// MINDI against ADX pass; its 250 ms pause is the longest in this file, and it holds
        /// m_objLock throughout.
        /// </summary>
        public void CalculateMINDI_ADX(int f_nMovAvg1, int f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(250);

                        // The helper calls run in the fixed intraday-to-weekly order shared by
                        // every method here.
                        CalculateMINDI_ADXResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculateMINDI_ADXResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculateMINDI_ADXResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculateMINDI_ADXResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculateMINDI_ADXResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);
                        CalculateMINDI_ADXResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        CalculateMINDI_ADXResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateMINDI_ADX", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculateADX_PLDI"
        /// <summary>
        /// ADX against PLDI pass, the reverse pairing of CalculatePLDI_ADX with its own helper and
        /// a 180 ms pause.
        /// </summary>
        public void CalculateADX_PLDI(int f_nMovAvg1, int f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(180);

                        // The two settings are forwarded in the order received to each timeframe.
                        CalculateADX_PLDIResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculateADX_PLDIResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculateADX_PLDIResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculateADX_PLDIResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculateADX_PLDIResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);
                        CalculateADX_PLDIResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        CalculateADX_PLDIResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateADX_PLDI", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculateADX_MINDI"
        /// <summary>
        /// ADX against MINDI pass with a 110 ms pause, otherwise matching the other directional
        /// passes.
        /// </summary>
        public void CalculateADX_MINDI(int f_nMovAvg1, int f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(110);

                        // Every call here writes into the same row under the same lock, so
                        // concurrent callers for other indicators wait until all seven finish.
                        CalculateADX_MINDIResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculateADX_MINDIResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculateADX_MINDIResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculateADX_MINDIResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculateADX_MINDIResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);
                        CalculateADX_MINDIResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        CalculateADX_MINDIResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateADX_MINDI", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculateSTOCH_STOCHD"
        /// <summary>
        /// Stochastic pass taking three integer settings, all forwarded unchanged to each
        /// timeframe's helper after a 70 ms pause.
        /// </summary>
        public void CalculateSTOCH_STOCHD(int f_nMovAvg1, int f_nMovAvg2, int f_nMovAvg3, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(70);

                        // The three settings keep their positions in every call, so their order at
                        // the call site decides what the helper receives.
                        CalculateStochsticsResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                        CalculateStochsticsResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                        CalculateStochsticsResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                        CalculateStochsticsResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                        CalculateStochsticsResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                        CalculateStochsticsResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                        CalculateStochsticsResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateADX_MINDI", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion

        #region public function "CalculateAwesomeOsc"
        /// <summary>
        /// Awesome-oscillator pass; the third setting is a double and is passed through as given,
        /// after a 70 ms pause under the lock.
        /// </summary>
        public void CalculateAwesomeOsc(int f_nMovAvg1, int f_nMovAvg2, double f_nMovAvg3, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        System.Threading.Thread.Sleep(70);

                        // Like the other passes, an exception from any timeframe here stops the
                        // later timeframes and is only logged, so the row may hold results for
                        // some timeframes and not others.
                        CalculateAwesomeOSCResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                        CalculateAwesomeOSCResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                        CalculateAwesomeOSCResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                        CalculateAwesomeOSCResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                        CalculateAwesomeOSCResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                        CalculateAwesomeOSCResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                        CalculateAwesomeOSCResults(ref f_DataRow, m_dtWeeklyCandle, (m_nHourDuration * 24) * 7, f_nMovAvg1, f_nMovAvg2, f_nMovAvg3);
                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateADX_MINDI", Ex.Message.ToString(), 1);
                }
            }
        }
        #endregion
        #endregion
    }
}
