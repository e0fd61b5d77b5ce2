/*
 * Turns the latest candles of one instrument into a directional-movement reading for one timeframe
 * and paints the result into a row of the dashboard grid. Each of the three public methods runs
 * the same pipeline. It builds per-candle plus movement, minus movement and true range from the
 * last 150 rows of the candle table, smooths them for every period from 1 to 40, and keeps the
 * +DI, -DI and ADX of the period given by f_nMovingAvg2. The methods differ only in the pair they
 * compare: +DI against ADX, -DI against ADX, or ADX against +DI. The outcome sets an up, down or
 * tie image in the column for f_nDuration through m_DelSetImage and raises the per-timeframe
 * counters and the form-wide arrow counts; any exception is logged with the duration and row index
 * and not rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Web.Services;
using System.Net.Mail;
using System.Collections;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using Excel = Microsoft.Office.Interop.Excel;
namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        /// <summary>
        /// Marks the f_nDuration column of f_objDataRow as up when +DI is above ADX, down when
        /// below, and neutral on a tie, with both values taken for the period f_nMovingAvg2.
        /// f_nMovingAvg2 must lie in 1 to 40, since it indexes the 40 per-period lists; any other
        /// value throws inside the try and is only logged, leaving the cell untouched.
        /// </summary>
        public void CalculatePLDI_ADXResults( ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nMovingAvg1, int f_nMovingAvg2)
        {
            // Local tallies, added to the form-wide arrow counts after the try/catch, so they are
            // applied even when a later step throws.
            int nUpCount = 0, nDownCount = 0;
            try
            {

                int tempCandleCount = 0;
                int nSamples1 = f_nMovingAvg1;
                int nSamples2 = f_nMovingAvg2;
                // A null table leaves the count at 0: no entries are built, every period gets
                // zeros, and the final comparison of 0 with 0 takes the tie branch.
                if (f_dtCandle != null)
                {
                    tempCandleCount = f_dtCandle.Rows.Count;
                }
                double coef1 = 2.0 / (nSamples1 + 1);
                double coef2 = 2.0 / (nSamples2 + 1);
                // Upper bound of the sampling loop, so it runs 150 times; the same value is the
                // minimum row count the loop checks before reading rows.
                int loc120 = 149;
                ArrayList x14temp = new ArrayList();
                ArrayList u14temp = new ArrayList();
                ArrayList m14temp = new ArrayList();
                int mod50 = (tempCandleCount - 1) % MAX_NO_OF_CANDLES;
                // Start index for a window over the last 150 rows. Example: with 200 rows it
                // starts at 50, and the loop reads rows 50 to 199, each paired with the row before
                // it, giving 150 entries. With exactly 150 rows it starts at 0, which is skipped
                // because row 0 has no predecessor, giving 149 entries.
                int pickcandleID = tempCandleCount - 150;
                ArrayList dmplus = new ArrayList();
                ArrayList dmminus = new ArrayList();
                // The index only advances inside the guarded branch, so with fewer than 150 rows
                // pickcandleID starts negative, stays negative for all 150 passes, and no entry is
                // produced.
                for (int i = 0; i <= loc120; i++)
                {
                    int tempCanID = pickcandleID - 1;
                    // Row 0 has no previous candle to compare with, so it is stepped over without
                    // adding to any of the three lists, which keeps them aligned.
                    if (pickcandleID == 0)
                    {
                        pickcandleID = pickcandleID + 1;
                        continue;
                    }
                    // Both conditions hold for any table of 150 or more rows; otherwise this pass
                    // does nothing.
                    if (pickcandleID >= 0 && tempCandleCount >= loc120)
                    {
                        Candledata curData = new Candledata();
                        Candledata prvData = new Candledata();
                        // Reads the current row and the row before it into the two candle
                        // structures, which the move and range formulas below compare.
                        getCandledata(f_dtCandle.Rows[pickcandleID], ref curData);
                        getCandledata(f_dtCandle.Rows[tempCanID], ref prvData);
                        // Up move is the rise in high and down move is the fall in low; each is
                        // positive when the bar extended that way. Example: highs 10 to 12 and
                        // lows 8 to 7.5 give up 2 and down 0.5.
                        double up14m = curData.High - prvData.High;
                        double down14m = prvData.Low - curData.Low;
                        // Only the larger move is kept, in its own list, and the other list gets
                        // 0. When both are negative (the bar sits inside the previous one) or they
                        // are equal, both lists get 0. In the example, up 2 beats down 0.5, so the
                        // plus list gets 2 and the minus list 0.
                        if ((up14m < 0) && (down14m < 0))
                        {
                            x14temp.Add(0);
                            u14temp.Add(0);
                        }
                        else if (up14m > down14m)
                        {
                            // The value added here is never negative: an up move below zero that
                            // still beats the down move would mean both were negative, which the
                            // first branch already took.
                            x14temp.Add(up14m);
                            u14temp.Add(0);
                        }
                        else if (up14m < down14m)
                        {
                            x14temp.Add(0);
                            u14temp.Add(down14m);
                        }
                        else if (up14m == down14m)
                        {
                            x14temp.Add(0);
                            u14temp.Add(0);
                        }
                        // True range: the largest of the bar's own span and the distances from the
                        // previous close to this high and low, so a gap from the previous close
                        // counts. Example: previous close 9, high 12, low 10.5 gives max(1.5, 3,
                        // 1.5) = 3. The three lists are read together below, position by position.
                        m14temp.Add(Math.Max(Math.Abs(curData.High - curData.Low), Math.Max(Math.Abs(curData.High - prvData.Close), Math.Abs(prvData.Close - curData.Low))));
                        pickcandleID = pickcandleID + 1;
                    }
                }



                // One ADX value per period 1 to 40, so index k holds period k + 1; dmplus and
                // dmminus are filled in the same order with +DI and -DI.
                ArrayList pdm14List = new ArrayList();
                // mdmempty is reset for each period, so each period's ADX smoothing starts from 0
                // and does not depend on the periods below it.
                double mdmempty = 0;
                // Computes all forty periods over the same entries; only the period f_nMovingAvg2
                // is read afterwards.
                for (int p = 1; p < 41; p++)
                {
                    int nom = 50;
                    int netime1lenght = x14temp.Count;

                    // A period needs at least 50 + p entries. Short data still gets a 0 in all
                    // three result lists so each list index keeps matching its period. A full
                    // window of 149 or 150 entries passes for every period up to 40 (at most 90
                    // are needed), and an empty one fails for all of them.
                    if (netime1lenght < nom + p)
                    {
                        pdm14List.Add(0);
                        dmplus.Add(0);
                        dmminus.Add(0);
                    }
                    else
                    {


                        // Smoothing weight 1/p: each new entry counts 1/p and the running value
                        // keeps (p - 1)/p. For p = 14 that is about 0.0714 and 0.9286. For p = 1
                        // the running values simply become the newest entry.
                        double a14 = 1.0 / p;
                        mdmempty = 0;
                        double x14atrT = 0;
                        double u14atrT = 0;
                        double m14atrT = 0;
                        // Last value of j1, so the smoothing loop runs count - p times and
                        // dx14counter ends on the last entry.
                        int loc46msta = netime1lenght;
                        int eopstaloccounter7 = 0;
                        int dx14counter = p;
                        // Seed sums the first p entries of each list, divided by p below. Example
                        // with p = 3 and plus entries 2, 0, 1: the seed is 1.
                        for (int z = 1; z <= p; z++)
                        {
                            x14atrT = x14atrT + Convert.ToDouble(x14temp[eopstaloccounter7]);
                            u14atrT = u14atrT + Convert.ToDouble(u14temp[eopstaloccounter7]);
                            m14atrT = m14atrT + Convert.ToDouble(m14temp[eopstaloccounter7]);
                            eopstaloccounter7 += 1;
                        }

                        double x14atr = x14atrT / p;
                        double u14atr = u14atrT / p;
                        double m14atr = m14atrT / p;

                        // The smoothing then runs over the entries after the seed, from index p,
                        // so each entry is used once. The final value therefore reflects the
                        // newest candle.
                        for (int j1 = p + 1; j1 <= loc46msta; j1++)
                        {
                            // Blends each later entry into the running average. Example with p =
                            // 3: a seed of 1 and a next entry of 4 give 4/3 + 2/3 = 2.
                            x14atr = a14 * Convert.ToDouble(x14temp[dx14counter]) + (1 - a14) * x14atr;
                            u14atr = a14 * Convert.ToDouble(u14temp[dx14counter]) + (1 - a14) * u14atr;
                            m14atr = a14 * Convert.ToDouble(m14temp[dx14counter]) + (1 - a14) * m14atr;


                            dx14counter += 1;
                            double dx16;
                            // Sets DX to 0 instead of dividing by zero. The m14atr check is what
                            // catches a zero range average, because dividing by it first yields
                            // NaN or infinity rather than a sum of 0.
                            if (((x14atr / m14atr) + (u14atr / m14atr)) == 0 || m14atr == 0)
                            {
                                dx16 = 0;
                            }
                            else
                            {
                                // DX = 100 * |DI+ - DI-| / (DI+ + DI-), written with the ratios of
                                // the plus and minus averages to the true-range average. Example:
                                // ratios 0.3 and 0.1 give 100 * 0.2 / 0.4 = 50.
                                dx16 = 100 * (Math.Abs((x14atr / m14atr) - (u14atr / m14atr)) / ((x14atr / m14atr) + (u14atr / m14atr)));
                            }
                            // ADX applies the same 1/p smoothing to each step's DX, computed in
                            // the same pass as the directional averages. Starting from 0 with p =
                            // 3, a first DX of 50 gives 50/3, about 16.67.
                            mdmempty = a14 * (dx16) + mdmempty * (1 - a14);
                            if ((double.NaN == mdmempty))
                            {
                                mdmempty = 00;
                            }
                        }

                        // +DI and -DI are the final smoothed plus and minus averages as
                        // percentages of the smoothed true range, so they describe the newest
                        // candle; a zero range stores 0 for both. Example: 0.6 and 0.2 over a
                        // range of 2 give 30 and 10.
                        if (m14atr == 0)
                        {
                            dmplus.Add(0);
                            dmminus.Add(0);
                        }
                        else
                        {
                            dmplus.Add(Math.Round(100 * x14atr / m14atr, 4));
                            dmminus.Add(Math.Round(100 * u14atr / m14atr, 4));
                        }

                        // The stored ADX value is rounded to 4 places.
                        mdmempty = Math.Round(mdmempty, 4);
                        pdm14List.Add(mdmempty);
                    }
                }


                // Reads period f_nMovingAvg2 at index f_nMovingAvg2 - 1 of the per-period lists;
                // with f_nMovingAvg2 = 14, index 13 holds the period-14 values. Each pass of the
                // loop over i performs one lookup.
                double Cell_PL_DI = 0;
                double Cell_ADX = 0;
                for (int i = 0; i <= 2; i++)
                {
                    if (i == 0)
                    {
                        Cell_PL_DI = Convert.ToDouble(dmplus[f_nMovingAvg2 - 1]);
                    }
                    if (i == 1)
                    {
                        double Cell_MIN_DI = Convert.ToDouble(dmminus[f_nMovingAvg2 - 1]);
                    }

                    if (i == 2)
                    {
                        Cell_ADX = Convert.ToDouble(pdm14List[f_nMovingAvg2 - 1]);
                    }
                }

                m_objDataTablePeriodCount.NewRow();
                // f_nDuration picks the grid column by minutes. Any value other than 5, 10, 15,
                // 30, 60, 1440 or 10080 matches no case, so no image and no counter changes.
                switch (f_nDuration)
                {
                    case 5:
                        // +DI above ADX counts as up: the timeframe counter and the local tally
                        // rise and the image is set with its first flag true. Below counts as down
                        // with both flags false. Exact equality, which includes both values being
                        // 0 from short data, sets only the second flag.
                        if (Cell_PL_DI > Cell_ADX)
                        {
                            m_n5MinUpCount++;
                            nUpCount++;
                            // Control.Invoke runs the delegate on the thread that owns the form's
                            // handle and waits for it to return, so the grid cell changes on the
                            // UI thread.
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, true, false);
                        }
                        else if (Cell_PL_DI < Cell_ADX)
                        {
                            m_n5MinDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, false, false);
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, false, true);
                        }
                        break;
                    // Same three-way test, writing to the 10-minute column and its counters.
                    case 10:
                        if (Cell_PL_DI > Cell_ADX)
                        {
                            m_n10MinUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, true, false);
                        }
                        else if (Cell_PL_DI < Cell_ADX)
                        {
                            m_n10MinDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, false, false);

                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, false, true);
                        }
                        break;
                    // Same test for the 15-minute column; only its tie branch also clears the
                    // column's default null value before setting the image.
                    case 15:
                        if (Cell_PL_DI > Cell_ADX)
                        {
                            m_n15MinUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, true, false);
                        }
                        else if (Cell_PL_DI < Cell_ADX)
                        {
                            m_n15MinDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, false, false);
                        }
                        else
                        {
                            // there is some issue with rshift color cells at 10 mintues are appearing on 15 minutes fifteen
                            // as a workaround we have to set Null colors. this is still not a good practise.
                            // begin workaround
                            m_dgvGridView.Columns[TERMINAL_COLUMN_15MINS].DefaultCellStyle.NullValue = null;
                            // end workaround
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, false, true);
                        }
                        break;
                    // Same test for the 30-minute column.
                    case 30:
                        if (Cell_PL_DI > Cell_ADX)
                        {
                            m_n30MinUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, true, false);
                        }
                        else if (Cell_PL_DI < Cell_ADX)
                        {
                            m_n30MinDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, false, false);
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, false, true);
                        }
                        break;
                    // 60 minutes maps to the hourly column and the hourly counters.
                    case 60:
                        if (Cell_PL_DI > Cell_ADX)
                        {
                            m_n1HourUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false);
                        }
                        else if (Cell_PL_DI < Cell_ADX)
                        {
                            m_n1HourDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false);
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true);
                        }
                        break;
                    // 1440 minutes maps to the daily column and counters.
                    case 1440:
                        if (Cell_PL_DI > Cell_ADX)
                        {
                            m_nDailyUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, true, false);
                        }
                        else if (Cell_PL_DI < Cell_ADX)
                        {
                            m_nDailyDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, false, false);
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, false, true);
                        }
                        break;
                    // 10080 minutes maps to the weekly column and counters.
                    case 10080:
                        if (Cell_PL_DI > Cell_ADX)
                        {
                            m_nWeeklyUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false);
                        }
                        else if (Cell_PL_DI < Cell_ADX)
                        {
                            m_nWeeklyDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false);
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Any failure in the try, including an f_nMovingAvg2 outside 1 to 40, lands here.
                // It is logged with the duration and the row's grid index and swallowed, so the
                // caller sees no exception.
                string strReason = "Exception" + f_nDuration;
                CErrorLog.WriteLog(strReason, "CalculatePLDI_ADXResults", f_objDataRow.Index.ToString(), 1);
            }
            // Runs after the catch, so on a failure it still adds whatever was tallied before the
            // throw, which is 0 unless the image call itself threw.
            m_nUpArrowCount += nUpCount;
            m_nDownArrowCount += nDownCount;
        }
        /// <summary>
        /// Same pipeline as CalculatePLDI_ADXResults, but it tests -DI against ADX: -DI above ADX
        /// gives the up image and up counters, below gives down, equal gives neutral. f_nMovingAvg2
        /// must lie in 1 to 40 here as well.
        /// </summary>
        public void CalculateMINDI_ADXResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nMovingAvg1, int f_nMovingAvg2)
        {
            // Local tallies folded into m_nUpArrowCount and m_nDownArrowCount after the try/catch.
            int nUpCount = 0, nDownCount = 0;
            try
            {
                int tempCandleCount = 0;
                int nSamples1 = f_nMovingAvg1;
                int nSamples2 = f_nMovingAvg2;
                // With a null table the count stays 0, no entries are built, and the result is the
                // tie image.
                if (f_dtCandle != null)
                {
                    tempCandleCount = f_dtCandle.Rows.Count;
                }
                double coef1 = 2.0 / (nSamples1 + 1);
                double coef2 = 2.0 / (nSamples2 + 1);

                int loc120 = 149;

                ArrayList x14temp = new ArrayList();      //has dmplus
                ArrayList u14temp = new ArrayList();       // dmminus
                ArrayList m14temp = new ArrayList();
                int mod50 = (tempCandleCount - 1) % MAX_NO_OF_CANDLES;
                // Window start for the last 150 rows; fewer than 150 rows leave it negative, and
                // because it only advances inside the guarded branch, the loop adds nothing.
                int pickcandleID = tempCandleCount - 150;
                ArrayList dmplus = new ArrayList();
                ArrayList dmminus = new ArrayList();
                for (int i = 0; i <= loc120; i++)
                {
                    int tempCanID = pickcandleID - 1;
                    // Row 0 has no predecessor and is skipped. This happens only when the table
                    // has exactly 150 rows, which yields 149 entries.
                    if (pickcandleID == 0)
                    {
                        pickcandleID = pickcandleID + 1;
                        continue;
                    }
                    if (pickcandleID >= 0 && tempCandleCount >= loc120)
                    {
                        Candledata curData = new Candledata();
                        Candledata prvData = new Candledata();
                        getCandledata(f_dtCandle.Rows[pickcandleID], ref curData);
                        getCandledata(f_dtCandle.Rows[tempCanID], ref prvData);

                        // Up move is the rise in high and down move the fall in low between the
                        // previous and current candle.
                        double up14m = curData.High - prvData.High;
                        double down14m = prvData.Low - curData.Low;
                        // Keeps only the dominant move; bars inside the previous range and equal
                        // moves give 0 in both lists. Example: up 0.4 and down 1.1 put 1.1 in the
                        // minus list and 0 in the plus list.
                        if ((up14m < 0) && (down14m < 0))
                        {
                            x14temp.Add(0);
                            u14temp.Add(0);
                        }
                        else if (up14m > down14m)
                        {
                            x14temp.Add(up14m);
                            u14temp.Add(0);
                        }
                        else if (up14m < down14m)
                        {
                            x14temp.Add(0);
                            u14temp.Add(down14m);
                        }
                        else if (up14m == down14m)
                        {
                            x14temp.Add(0);
                            u14temp.Add(0);
                        }
                        // True range: the widest of the bar span and the two gaps to the previous
                        // close, appended once per processed row so it stays aligned with the plus
                        // and minus lists.
                        m14temp.Add(Math.Max(Math.Abs(curData.High - curData.Low), Math.Max(Math.Abs(curData.High - prvData.Close), Math.Abs(prvData.Close - curData.Low))));
                        pickcandleID = pickcandleID + 1;
                    }
                }

                ArrayList pdm14List = new ArrayList();
                // Reset for each period, so each period's ADX starts from 0.
                double mdmempty = 0;
                // Each period 1 to 40 gets one entry in all three result lists, so a list index
                // always equals period minus one.
                for (int p = 1; p < 41; p++)
                {
                    int nom = 50;
                    int netime1lenght = x14temp.Count;

                    // Fewer than 50 + p entries gives zeros for this period; a full window of 149
                    // or 150 entries covers every period up to 40.
                    if (netime1lenght < nom + p)
                    {
                        pdm14List.Add(0);
                        dmplus.Add(0);
                        dmminus.Add(0);
                    }
                    else
                    {
                        // Weight 1/p; for p = 1 the averages reduce to the newest entry and ADX to
                        // the DX of the last step.
                        double a14 = 1.0 / p;
                        mdmempty = 0;
                        double x14atrT = 0;
                        double u14atrT = 0;
                        double m14atrT = 0;
                        int loc46msta = netime1lenght;
                        int eopstaloccounter7 = 0;
                        int dx14counter = p;
                        // The seed is the plain average of the first p entries, and the smoothing
                        // below then passes over the entries after them, from index p.
                        for (int z = 1; z <= p; z++)
                        {
                            x14atrT = x14atrT + Convert.ToDouble(x14temp[eopstaloccounter7]);
                            u14atrT = u14atrT + Convert.ToDouble(u14temp[eopstaloccounter7]);
                            m14atrT = m14atrT + Convert.ToDouble(m14temp[eopstaloccounter7]);
                            eopstaloccounter7 += 1;
                        }

                        double x14atr = x14atrT / p;
                        double u14atr = u14atrT / p;
                        double m14atr = m14atrT / p;

                        // With 150 entries and p = 14 this runs 136 times, with dx14counter moving
                        // from 14 to 149.
                        for (int j1 = p + 1; j1 <= loc46msta; j1++)
                        {
                            x14atr = a14 * Convert.ToDouble(x14temp[dx14counter]) + (1 - a14) * x14atr;
                            u14atr = a14 * Convert.ToDouble(u14temp[dx14counter]) + (1 - a14) * u14atr;
                            m14atr = a14 * Convert.ToDouble(m14temp[dx14counter]) + (1 - a14) * m14atr;

                            dx14counter += 1;
                            double dx16;
                            // A zero range average or a zero ratio sum gives DX 0 instead of a
                            // division by zero.
                            if (((x14atr / m14atr) + (u14atr / m14atr)) == 0 || m14atr==0)
                            {
                                dx16 = 0;
                            }
                            else
                            {
                                // Example: ratios 0.1 and 0.5 give 100 * 0.4 / 0.6, about 66.67.
                                dx16 = 100 * (Math.Abs((x14atr / m14atr) - (u14atr / m14atr)) / ((x14atr / m14atr) + (u14atr / m14atr)));
                            }

                           

                            // ADX smooths each DX with the same weight 1/p, starting from 0 for
                            // this period.
                            mdmempty = a14 * (dx16) + mdmempty * (1 - a14);
                            if ((double.NaN == mdmempty))
                            {
                                mdmempty = 00;
                            }
                        }
                       
                        // +DI and -DI as percentages of the final true-range average, rounded to 4
                        // places; both are 0 when that average is 0.
                        if (m14atr == 0)
                        {
                            dmplus.Add(0);
                            dmminus.Add(0);
                        }
                        else
                        {
                            dmplus.Add(Math.Round(100 * x14atr / m14atr, 4));
                            dmminus.Add(Math.Round(100 * u14atr / m14atr, 4));
                        }

                        // The stored ADX value is rounded to 4 places.
                        mdmempty = Math.Round(mdmempty, 4);
                        pdm14List.Add(mdmempty);
                    }
                }

                // Reads period f_nMovingAvg2 at index f_nMovingAvg2 - 1. An index outside 0 to 39
                // throws, and the catch logs it.
                double Cell_MIN_DI = 0;
                double Cell_ADX = 0;
                for (int i = 0; i <= 2; i++)
                {
                    if (i == 0)
                    {
                        double Cell_PL_DI = Convert.ToDouble(dmplus[f_nMovingAvg2 - 1]);
                    }
                    if (i == 1)
                    {
                        Cell_MIN_DI = Convert.ToDouble(dmminus[f_nMovingAvg2 - 1]);
                    }

                    if (i == 2)
                    {
                        Cell_ADX = Convert.ToDouble(pdm14List[f_nMovingAvg2 - 1]);
                    }
                }
                m_objDataTablePeriodCount.NewRow();
                // Duration in minutes picks the column; durations not listed here draw nothing and
                // count nothing.
                switch (f_nDuration)
                {
                    case 5:
                        // -DI over ADX counts as up with the first flag true, under as down with
                        // both flags false, and equal as neutral with only the second flag true.
                        if (Cell_MIN_DI > Cell_ADX)
                        {
                            m_n5MinUpCount++;
                            nUpCount++;
                            // Invoke marshals the image update onto the UI thread and blocks until
                            // it finishes.
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, true, false);
                            
                        }
                        else if (Cell_MIN_DI < Cell_ADX)
                        {
                            m_n5MinDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, false, false);
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, false, true);
                        }
                        break;
                    // Same -DI test for the 10-minute column.
                    case 10:
                        if (Cell_MIN_DI > Cell_ADX)
                        {
                            m_n10MinUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, true, false);
                            
                        }
                        else if (Cell_MIN_DI < Cell_ADX)
                        {
                            m_n10MinDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, false, false);
                            
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, false, true);
                        }
                        break;
                    // Same test for the 15-minute column, whose tie branch also clears the
                    // column's default null value.
                    case 15:
                        if (Cell_MIN_DI > Cell_ADX)
                        {
                            m_n15MinUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, true, false);
                            
                        }
                        else if (Cell_MIN_DI < Cell_ADX)
                        {
                            m_n15MinDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, false, false);
                            
                        }
                        else
                        {
                            // there is some issue with rshift color cells at 10 mintues are appearing on 15 minutes fifteen
                            // as a workaround we have to set Null colors. this is still not a good practise.
                            // begin workaround
                            m_dgvGridView.Columns[TERMINAL_COLUMN_15MINS].DefaultCellStyle.NullValue = null;
                            // end workaround
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, false, true);
                        }
                        break;
                    // Same test for the 30-minute column.
                    case 30:
                        if (Cell_MIN_DI > Cell_ADX)
                        {
                            m_n30MinUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, true, false);
                            
                        }
                        else if (Cell_MIN_DI < Cell_ADX)
                        {
                            m_n30MinDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, false, false);
                            
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, false, true);
                        }
                        break;
                    // Hourly column for a duration of 60 minutes.
                    case 60:
                        if (Cell_MIN_DI > Cell_ADX)
                        {
                            m_n1HourUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false);
                            
                        }
                        else if (Cell_MIN_DI < Cell_ADX)
                        {
                            m_n1HourDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false);
                            
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true);
                        }
                        break;
                    // Daily column for 1440 minutes.
                    case 1440:
                        if (Cell_MIN_DI > Cell_ADX)
                        {
                            m_nDailyUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, true, false);
                            
                        }
                        else if (Cell_MIN_DI < Cell_ADX)
                        {
                            m_nDailyDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, false, false);
                            
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, false, true);
                        }
                        break;
                    // Weekly column for 10080 minutes.
                    case 10080:
                        if (Cell_MIN_DI > Cell_ADX)
                        {
                            m_nWeeklyUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false);
                            
                        }
                        else if (Cell_MIN_DI < Cell_ADX)
                        {
                            m_nWeeklyDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false);
                            
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Logs the duration, the method name and the row index, then swallows the
                // exception.
                string strReason = "Exception" + f_nDuration;
                CErrorLog.WriteLog(strReason, "CalculateMINDI_ADXResults", f_objDataRow.Index.ToString(), 1);
            }

            // Added after the catch, as in the other two methods, so tallies made before a failure
            // are still counted.
            m_nUpArrowCount += nUpCount;
            m_nDownArrowCount += nDownCount;
        }
        /// <summary>
        /// Same pipeline again with the test reversed against +DI: ADX above +DI counts as up, ADX
        /// below +DI as down, equal as neutral. With the same inputs, its up and down results are
        /// therefore the opposite of CalculatePLDI_ADXResults, and ties match.
        /// </summary>
        public void CalculateADX_PLDIResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nMovingAvg1, int f_nMovingAvg2)
        {
            // Local tallies applied to the form-wide arrow counts after the try/catch.
            int nUpCount = 0, nDownCount = 0;
            try
            {
                int tempCandleCount = 0;
                int nSamples1 = f_nMovingAvg1;
                int nSamples2 = f_nMovingAvg2;
                if (f_dtCandle != null)
                {
                    tempCandleCount = f_dtCandle.Rows.Count;
                }
                double coef1 = 2.0 / (nSamples1 + 1);
                double coef2 = 2.0 / (nSamples2 + 1);
                int loc120 = 149;
                ArrayList x14temp = new ArrayList();
                ArrayList u14temp = new ArrayList();
                ArrayList m14temp = new ArrayList();
                int mod50 = (tempCandleCount - 1) % MAX_NO_OF_CANDLES;
                // Window start for the last 150 rows. Example: 300 rows start it at 150, and rows
                // 150 to 299 are each compared with the row before them.
                int pickcandleID = tempCandleCount - 150;
                ArrayList dmplus = new ArrayList();
                ArrayList dmminus = new ArrayList();

                for (int i = 0; i <= loc120; i++)
                {
                    int tempCanID = pickcandleID - 1;
                    // Row 0 has no earlier candle to difference against, so it is skipped without
                    // touching the lists.
                    if (pickcandleID == 0)
                    {
                        pickcandleID = pickcandleID + 1;
                        continue;
                    }
                    // Needs a non-negative index and a table of at least 149 rows; in practice
                    // entries appear only when there are 150 or more rows.
                    if (pickcandleID >= 0 && tempCandleCount >= loc120)
                    {
                        Candledata curData = new Candledata();
                        Candledata prvData = new Candledata();
                        getCandledata(f_dtCandle.Rows[pickcandleID], ref curData);
                        getCandledata(f_dtCandle.Rows[tempCanID], ref prvData);

                        // Up move is the rise in high and down move the fall in low.
                        double up14m = curData.High - prvData.High;
                        double down14m = prvData.Low - curData.Low;
                        // Only the larger move is stored, in its own list; inside bars and equal
                        // moves store 0 in both lists.
                        if ((up14m < 0) && (down14m < 0))
                        {
                            x14temp.Add(0);
                            u14temp.Add(0);
                        }
                        else if (up14m > down14m)
                        {
                            x14temp.Add(up14m);
                            u14temp.Add(0);
                        }
                        else if (up14m < down14m)
                        {
                            x14temp.Add(0);
                            u14temp.Add(down14m);
                        }
                        else if (up14m == down14m)
                        {
                            x14temp.Add(0);
                            u14temp.Add(0);
                        }
                     
                        // True range, including gaps from the previous close. Example: previous
                        // close 20, high 19, low 18 gives max(1, 1, 2) = 2.
                        m14temp.Add(Math.Max(Math.Abs(curData.High - curData.Low), Math.Max(Math.Abs(curData.High - prvData.Close), Math.Abs(prvData.Close - curData.Low))));
                        pickcandleID = pickcandleID + 1;
                    }
                }

                ArrayList pdm14List = new ArrayList();
                // Reset for each period, so a period's ADX starts from 0.
                double mdmempty = 0;
                // All 40 periods are evaluated; only the period f_nMovingAvg2 is used afterwards.
                for (int p = 1; p < 41; p++)
                {
                    int nom = 50;
                    int netime1lenght = x14temp.Count;

                    // Zeros for periods needing more than the available entries, keeping each list
                    // index aligned with its period.
                    if (netime1lenght < nom + p)
                    {
                        pdm14List.Add(0);
                        dmplus.Add(0);
                        dmminus.Add(0);
                    }
                    else
                    {

                        // Smoothing weight 1/p; with p = 20 a new entry counts 0.05 and the
                        // running value 0.95.
                        double a14 = 1.0 / p;
                        mdmempty = 0;
                        double x14atrT = 0;
                        double u14atrT = 0;
                        double m14atrT = 0;
                        int loc46msta = netime1lenght;
                        int eopstaloccounter7 = 0;
                        int dx14counter = p;
                        // The seed averages the first p entries, and the smoothing below covers
                        // the entries after them, from index p.
                        for (int z = 1; z <= p; z++)
                        {
                            x14atrT = x14atrT + Convert.ToDouble(x14temp[eopstaloccounter7]);
                            u14atrT = u14atrT + Convert.ToDouble(u14temp[eopstaloccounter7]);
                            m14atrT = m14atrT + Convert.ToDouble(m14temp[eopstaloccounter7]);
                            eopstaloccounter7 += 1;
                        }

                        double x14atr = x14atrT / p;
                        double u14atr = u14atrT / p;
                        double m14atr = m14atrT / p;

                        // Each pass blends one more entry into the three averages and updates ADX
                        // from that step's DX.
                        for (int j1 = p + 1; j1 <= loc46msta; j1++)
                        {
                            x14atr = a14 * Convert.ToDouble(x14temp[dx14counter]) + (1 - a14) * x14atr;
                            u14atr = a14 * Convert.ToDouble(u14temp[dx14counter]) + (1 - a14) * u14atr;
                            m14atr = a14 * Convert.ToDouble(m14temp[dx14counter]) + (1 - a14) * m14atr;


                            dx14counter += 1;
                            double dx16;
                            // A zero range average or a zero ratio sum makes DX 0 rather than NaN
                            // or infinity.
                            if (((x14atr / m14atr) + (u14atr / m14atr)) == 0 || m14atr == 0)
                            {
                                dx16 = 0;
                            }
                            else
                            {
                                // Example: equal ratios, such as 0.2 and 0.2, give DX 0; a single
                                // nonzero side gives DX 100.
                                dx16 = 100 * (Math.Abs((x14atr / m14atr) - (u14atr / m14atr)) / ((x14atr / m14atr) + (u14atr / m14atr)));
                            }



                            // ADX smoothing of DX with weight 1/p, starting from 0 for this
                            // period.
                            mdmempty = a14 * (dx16) + mdmempty * (1 - a14);
                            if ((double.NaN == mdmempty))
                            {
                                mdmempty = 00;
                            }
                        }

                        // A zero final range average stores 0 for both DI values; otherwise they
                        // are percentages of it.
                        if (m14atr == 0)
                        {
                            dmplus.Add(0);
                            dmminus.Add(0);
                        }
                        else
                        {
                            dmplus.Add(Math.Round(100 * x14atr / m14atr, 4));
                            dmminus.Add(Math.Round(100 * u14atr / m14atr, 4));
                        }

                        // The stored ADX value is rounded to 4 places.
                        mdmempty = Math.Round(mdmempty, 4);
                        pdm14List.Add(mdmempty);
                    }
                }

                // Reads period f_nMovingAvg2 at index f_nMovingAvg2 - 1; an out-of-range value
                // throws and is logged.
                double Cell_PL_DI = 0;
                double Cell_ADX = 0;
                for (int i = 0; i <= 2; i++)
                {
                    if (i == 0)
                    {
                        Cell_PL_DI = Convert.ToDouble(dmplus[f_nMovingAvg2 - 1]);
                    }
                    if (i == 1)
                    {
                        double Cell_MIN_DI = Convert.ToDouble(dmminus[f_nMovingAvg2 - 1]);
                    }

                    if (i == 2)
                    {
                        Cell_ADX = Convert.ToDouble(pdm14List[f_nMovingAvg2 - 1]);
                    }
                }
                m_objDataTablePeriodCount.NewRow();
                // Duration in minutes selects the column; unmatched durations leave the row
                // unchanged.
                switch (f_nDuration)
                {
                    case 5:
                        // ADX above +DI counts as up, below as down, and equal, including both
                        // values being 0 from short data, as neutral.
                        if (Cell_ADX > Cell_PL_DI)
                        {
                            m_n5MinUpCount++;
                            nUpCount++;
                            // Invoke runs the image delegate synchronously on the UI thread.
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, true, false);
                            
                        }
                        else if (Cell_ADX < Cell_PL_DI)
                        {
                            m_n5MinDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, false, false);
                            
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_5MINS, f_objDataRow, false, true);
                        }
                        break;
                    case 10:
                        // Same ADX-over-+DI test for the 10-minute column.
                        if (Cell_ADX > Cell_PL_DI)
                        {
                            m_n10MinUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, true, false);
                            
                        }
                        else if (Cell_ADX < Cell_PL_DI)
                        {
                            m_n10MinDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, false, false);
                            
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_10MINS, f_objDataRow, false, true);
                        }
                        break;
                    case 15:
                        // Same test for the 15-minute column; its tie branch also clears the
                        // column's default null value.
                        if (Cell_ADX > Cell_PL_DI)
                        {
                            m_n15MinUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, true, false);
                            
                        }
                        else if (Cell_ADX < Cell_PL_DI)
                        {
                            m_n15MinDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, false, false);
                            
                        }
                        else
                        {
                            // there is some issue with rshift color cells at 10 mintues are appearing on 15 minutes fifteen
                            // as a workaround we have to set Null colors. this is still not a good practise.
                            // begin workaround
                            m_dgvGridView.Columns[TERMINAL_COLUMN_15MINS].DefaultCellStyle.NullValue = null;
                            // end workaround
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_15MINS, f_objDataRow, false, true);
                        }
                        break;
                    case 30:
                        // Same test for the 30-minute column.
                        if (Cell_ADX > Cell_PL_DI)
                        {
                            m_n30MinUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, true, false);
                            
                        }
                        else if (Cell_ADX < Cell_PL_DI)
                        {
                            m_n30MinDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, false, false);
                            
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_30MINS, f_objDataRow, false, true);
                        }
                        break;
                    case 60:
                        // Hourly column for 60 minutes.
                        if (Cell_ADX > Cell_PL_DI)
                        {
                            m_n1HourUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false);
                            
                        }
                        else if (Cell_ADX < Cell_PL_DI)
                        {
                            m_n1HourDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false);
                            
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true);
                        }
                        break;
                    case 1440:
                        // Daily column for 1440 minutes.
                        if (Cell_ADX > Cell_PL_DI)
                        {
                            m_nDailyUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, true, false);
                        }
                        else if (Cell_ADX < Cell_PL_DI)
                        {
                            m_nDailyDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, false, false);
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_DAILY, f_objDataRow, false, true);
                        }
                        break;
                    case 10080:
                        // Weekly column for 10080 minutes.
                        if (Cell_ADX > Cell_PL_DI)
                        {
                            m_nWeeklyUpCount++;
                            nUpCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false);
                        }
                        else if (Cell_ADX < Cell_PL_DI)
                        {
                            m_nWeeklyDownCount++;
                            nDownCount++;
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false);
                        }
                        else
                        {
                            Invoke(m_DelSetImage, TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Logs the duration, the method name and the row index; the exception does not
                // propagate.
                string strReason = "Exception" + f_nDuration;
                CErrorLog.WriteLog(strReason, "CalculateADX_PLDIResults", f_objDataRow.Index.ToString(), 1);
            }
            // Runs after the catch, so counts tallied before a failure are still added.
            m_nUpArrowCount += nUpCount;
            m_nDownArrowCount += nDownCount;
        }
    }
}
