// File Name:   FrmDashBoard.cs

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.IO;
using TickerPlant_Common;
using FennoRel;
using System.Linq;

namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        //Functions
        // ---------

        public void CreateCandle(Int32 f_nDuration,DataTable f_dtCandle)        
        {

            // The whole candle build runs under m_objLock, so any other code that locks the same
            // object waits until f_dtCandle is complete; the early return at the end still
            // releases the lock.
            lock (m_objLock)
            {
                
                // Maps each session date, as a "dd MMM yyyy" string, to the nSessionEndTime1 value
                // of the first row for that date in the third table of m_objDataSet.
                Hashtable objHashTableSessions = new Hashtable();
                Int32 nDataSetIndex;

                // The session table is the third table (index 2). This guard keeps a data set with
                // only two tables from throwing when Tables[2] is read.
                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        for (nDataSetIndex = 0; nDataSetIndex < m_objDataSet.Tables[2].Rows.Count; nDataSetIndex++)
                        {
                            String m_strSessionStartDate = Convert.ToString(m_objDataSet.Tables[2].Rows[nDataSetIndex]["dtDateTime"]);
                            // The value is cut to the date alone so that every row from the same
                            // day produces the same key.
                            m_strSessionStartDate = DateTime.Parse(m_strSessionStartDate).ToString("dd MMM yyyy");

                            // When a date appears more than once, the first row wins and later
                            // duplicates are ignored.
                            if (!objHashTableSessions.ContainsKey(m_strSessionStartDate))
                            {
                                objHashTableSessions.Add(m_strSessionStartDate, m_objDataSet.Tables[2].Rows[nDataSetIndex]["nSessionEndTime1"]);
                            }
                        }
                    }
                }

                // This is the pending candle. It is built from f_dtCandle so it has that table's
                // columns, but it is only added to the table when a newer bar is flushed or when
                // the loop ends.
                DataRow objDataRowCndl = f_dtCandle.NewRow();
                // dtOpenInterval starts at the default DateTime (midnight of year 1). The daily
                // and weekly paths depend on that starting value during their first pass.
                DateTime dtOpenInterval = new DateTime(), dtStart = new DateTime();
                double fHighPrice = 0, fLowPrice = 0;
                // Flag stays true until the first candle has been started. It picks the first-row
                // branch and also decides whether the end of the loop flushes a pending candle.
                bool Flag = true;
                int nTableIndex = 0;

                // Durations above 60 minutes read table 1 and the rest read table 0. A duration
                // such as 120 selects table 1 but matches none of the three branches below, so no
                // candles are produced. A duration of 0 takes the intraday path and fails on a
                // division by zero when the bar count is computed.
                if (f_nDuration > 60) nTableIndex = 1;

                /// To Calculate No of Candles/Bars
                for (int nRowCntr = 0; nRowCntr <= m_objDataSet.Tables[nTableIndex].Rows.Count; nRowCntr++)
                {
                    // The loop runs one step past the last row, so this extra pass exists only to
                    // close out the pending candle and leave.
                    if (nRowCntr == m_objDataSet.Tables[nTableIndex].Rows.Count)
                    {
                        // Daily candles are inserted as each row is read, so only the intraday and
                        // weekly paths leave a pending candle to flush here, once one was started;
                        // inserting for 1440 or before that would add a blank row.
                        if (f_nDuration != 1440 && !Flag)
                        {
                            f_dtCandle.Rows.InsertAt(objDataRowCndl, 0);
                        }
                        // Returning from inside the loop is the only normal way out; every other
                        // pass handles one source row.
                        return;
                    }

                    // The row's timestamp is read as text and parsed back, so the column can hold
                    // either a DateTime or a string that parses as one.
                    String strStartTime = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["dtDateTime"]);
                    DateTime dtBarStartInterval = DateTime.Parse(strStartTime);
                    
                    if (f_nDuration <= 60)
                    {                        
                        if (objHashTableSessions.Count > 0)
                        {
                            String m_SessionStartDate = dtBarStartInterval.ToString("dd MMM yyyy");
                            Int32 nEndTime = Convert.ToInt32(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_NMSG_TIME_STAMP]);
                            
                            if(objHashTableSessions.ContainsKey(m_SessionStartDate))
                            {
                                Int32 SessionEndTime = Convert.ToInt32(objHashTableSessions[m_SessionStartDate]);
                            }
                        }

                        // The intraday path is anchored to the wall clock. Running it again later
                        // over the same rows can exclude a different bar as "still forming".
                        DateTime dtCurrTime = DateTime.Now;
                        // m_strStartTime is read as six digits in the form HHmmss, for example
                        // 091500 becomes 09:15:00. A shorter string makes Substring throw. This
                        // builds today's session start.
                        String strStartSessionTime = dtCurrTime.ToString("dd MMM yyyy") + " " + m_strStartTime.Substring(0, 2) + ":" + m_strStartTime.Substring(2, 2) + ":" + m_strStartTime.Substring(4, 2);
                        DateTime dtStartDateSession = new DateTime();
                        dtStartDateSession = DateTime.Parse(strStartSessionTime);

                        TimeSpan dtCurrSessionTimeDiff = dtCurrTime.Subtract(dtStartDateSession);
                        long nTotCurSessionSeconds = Convert.ToInt64(dtCurrSessionTimeDiff.TotalSeconds);

                        // Integer division gives the number of whole bars since today's session
                        // start. For example, with a 09:15:00 start, a time of 10:07 and 15-minute
                        // bars: 3120 s / 900 = 3.
                        long nCurrSessionBarCount = nTotCurSessionSeconds / (f_nDuration * 60);

                        // This moves today's session start forward by those whole bars to reach
                        // the start of the bar currently forming. In the example above, 09:15 plus
                        // 3 × 15 minutes gives 10:00.
                        dtStartDateSession = dtStartDateSession.AddSeconds((nCurrSessionBarCount * f_nDuration * 60));

                        // The same bar arithmetic is repeated, but anchored at the session start
                        // on the row's own date rather than today's.
                        strStartSessionTime = dtBarStartInterval.ToString("dd MMM yyyy") + " " + m_strStartTime.Substring(0, 2) + ":" + m_strStartTime.Substring(2, 2) + ":" + m_strStartTime.Substring(4, 2);

                        DateTime dtTableStartTime = DateTime.Parse(strStartSessionTime);

                        TimeSpan dtBarSessionTimeDiff = dtBarStartInterval.Subtract(dtTableStartTime);

                        long nTotalBarSessionSeconds = Convert.ToInt64(dtBarSessionTimeDiff.TotalSeconds);

                        // The bar index within the row's day is found by integer division, which
                        // truncates toward zero, so a row just before the session start gets index
                        // 0.
                        long nCurrentBarCount = nTotalBarSessionSeconds / (f_nDuration * 60);

                        DateTime dtBarStartTime = dtTableStartTime.AddSeconds(nCurrentBarCount * f_nDuration * 60);

                        // Only rows whose bar began before the current forming bar are used. In
                        // the example, rows stamped 10:00–10:14 today are skipped, so the
                        // unfinished bar never appears in f_dtCandle.
                        if (dtBarStartTime.CompareTo(dtStartDateSession) < 0)
                        {
                            // To store First Row
                            if (Flag)
                            {
                                // Clearing Flag means this branch runs only once per call, and it
                                // also allows the flush at the end of the loop.
                                Flag = false;
                                strStartSessionTime = dtBarStartInterval.ToString("dd MMM yyyy") + " " + m_strStartTime.Substring(0, 2) + ":" + m_strStartTime.Substring(2, 2) + ":" + m_strStartTime.Substring(4, 2);

                                dtStart = DateTime.Parse(strStartSessionTime);
                                // A row stamped before its day's session start belongs to the
                                // previous day's session, so dtStart moves back one day. For
                                // example, with a 09:15 start and a 08:00 row, dtStart becomes the
                                // previous day at 09:15, 81900 s / 900 = 91 bars, and the candle
                                // opens at 08:00.
                                if (DateTime.Compare(dtBarStartInterval, dtStart) < 0)
                                {
                                    dtStart = dtStart.AddDays(-1);
                                }
                                // A fresh row replaces the placeholder made before the loop, so
                                // the first candle starts from empty columns.
                                objDataRowCndl = f_dtCandle.NewRow();

                                dtBarSessionTimeDiff = dtBarStartInterval.Subtract(dtStart);

                                nTotalBarSessionSeconds = Convert.ToInt64(dtBarSessionTimeDiff.TotalSeconds);

                                nCurrentBarCount = nTotalBarSessionSeconds / (f_nDuration * 60);

                                dtOpenInterval = dtStart.AddSeconds(nCurrentBarCount * f_nDuration * 60);

                                // The bar's open time is stored as formatted text, not as a
                                // DateTime value.
                                objDataRowCndl["dtDateTime"] = dtOpenInterval.ToString("dd MMM yyyy HH:mm:ss");
                                objDataRowCndl[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_NOPENING_PRICE]);
                                objDataRowCndl["nHighPrice"] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nHighPrice"]);
                                objDataRowCndl["nLowPrice"] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nLowPrice"]);
                                objDataRowCndl[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_NCLOSING_PRICE]);
                                objDataRowCndl[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_TOTALVOLUME]);

                                // High and low are also kept as doubles, because the candle's
                                // columns hold strings; the merge branch compares against these
                                // doubles.
                                fHighPrice = Convert.ToDouble(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nHighPrice"]);
                                fLowPrice = Convert.ToDouble(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nLowPrice"]);
                            }
                            else if (DateTime.Compare(dtBarStartInterval, dtStart) < 0)
                            {
                                strStartSessionTime = dtBarStartInterval.ToString("dd MMM yyyy") + " " + m_strStartTime.Substring(0, 2) + ":" + m_strStartTime.Substring(2, 2) + ":" + m_strStartTime.Substring(4, 2);

                                dtStart = DateTime.Parse(strStartSessionTime);
                                if (DateTime.Compare(dtBarStartInterval, dtStart) < 0)
                                {
                                    dtStart = dtStart.AddDays(-1);
                                }
                                dtBarSessionTimeDiff = dtBarStartInterval.Subtract(dtStart);

                                nTotalBarSessionSeconds = Convert.ToInt64(dtBarSessionTimeDiff.TotalSeconds);

                                nCurrentBarCount = nTotalBarSessionSeconds / (f_nDuration * 60);

                                dtOpenInterval = dtStart.AddSeconds(nCurrentBarCount * f_nDuration * 60);

                                // The finished candle is inserted at position 0 before a new one
                                // is begun. Because the rows are walked newest first, each older
                                // candle pushes the newer ones down, which leaves f_dtCandle in
                                // ascending time order.
                                f_dtCandle.Rows.InsertAt(objDataRowCndl, 0);
                                objDataRowCndl = f_dtCandle.NewRow();

                                objDataRowCndl["dtDateTime"] = dtOpenInterval.ToString("dd MMM yyyy HH:mm:ss");
                                objDataRowCndl[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_NOPENING_PRICE]);
                                objDataRowCndl["nHighPrice"] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nHighPrice"]);
                                objDataRowCndl["nLowPrice"] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nLowPrice"]);
                                objDataRowCndl[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_NCLOSING_PRICE]);
                                objDataRowCndl[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_TOTALVOLUME]);

                                fHighPrice = Convert.ToDouble(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nHighPrice"]);
                                fLowPrice = Convert.ToDouble(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nLowPrice"]);
                            }
                            else if (DateTime.Compare(dtBarStartInterval, dtOpenInterval) < 0)
                            {
                                dtBarSessionTimeDiff = dtBarStartInterval.Subtract(dtStart);

                                nTotalBarSessionSeconds = Convert.ToInt64(dtBarSessionTimeDiff.TotalSeconds);

                                nCurrentBarCount = nTotalBarSessionSeconds / (f_nDuration * 60);

                                dtOpenInterval = dtStart.AddSeconds(nCurrentBarCount * f_nDuration * 60);

                                // The newer candle is flushed to the top of f_dtCandle before the
                                // older bar's row is filled in.
                                f_dtCandle.Rows.InsertAt(objDataRowCndl, 0);
                                objDataRowCndl = f_dtCandle.NewRow();


                                objDataRowCndl["dtDateTime"] = dtOpenInterval.ToString("dd MMM yyyy HH:mm:ss");
                                objDataRowCndl[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_NOPENING_PRICE]);
                                objDataRowCndl["nHighPrice"] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nHighPrice"]);
                                objDataRowCndl["nLowPrice"] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nLowPrice"]);
                                objDataRowCndl[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_NCLOSING_PRICE]);
                                objDataRowCndl[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_TOTALVOLUME]);

                                fHighPrice = Convert.ToDouble(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nHighPrice"]);
                                fLowPrice = Convert.ToDouble(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nLowPrice"]);
                            }
                            else
                            {
                                // The row falls inside the current bar. The opening price is
                                // overwritten on every row, so the last row read (the earliest in
                                // time) supplies the candle's open, while the close stays as it
                                // was taken from the first row read.
                                objDataRowCndl[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_NOPENING_PRICE]);
                                // The high only ever rises and the low only ever falls, and both
                                // are compared against the running doubles rather than the string
                                // columns.
                                if (Convert.ToDouble(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nHighPrice"]) > fHighPrice)
                                {
                                    fHighPrice = Convert.ToDouble(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nHighPrice"]);
                                    objDataRowCndl["nHighPrice"] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nHighPrice"]);
                                }
                                if (Convert.ToDouble(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nLowPrice"]) < fLowPrice)
                                {
                                    fLowPrice = Convert.ToDouble(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nLowPrice"]);
                                    objDataRowCndl["nLowPrice"] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr]["nLowPrice"]);
                                }
                                // Volume is replaced, not added, so the candle keeps the volume of
                                // the last row read for this bar.
                                objDataRowCndl[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_TOTALVOLUME]);
                            }
                        }
                    }
                    else if (f_nDuration == 1440)
                    {
                        // Daily candles need no merging: every qualifying row becomes its own
                        // candle and is inserted straight away.
                        objDataRowCndl = f_dtCandle.NewRow();

                        DateTime dtCurrTime = DateTime.Now;
                        DateTime dtCurrInterval = new DateTime();

                        // On the first pass dtOpenInterval is the default midnight of year 1. On
                        // later passes it is the previous row's date at midnight. Either way, the
                        // start is a midnight.
                        TimeSpan dtCurrTimeDiff = dtCurrTime.Subtract(dtOpenInterval);

                        long nTotCurrSeconds = Convert.ToInt64(dtCurrTimeDiff.TotalSeconds);

                        // Whole days elapsed, using 1440 × 60 = 86400 s per day. Adding them back
                        // to a midnight lands on today at 00:00.
                        long nCurrDaysCount = nTotCurrSeconds / (f_nDuration * 60);

                        dtCurrInterval = dtOpenInterval.AddSeconds(nCurrDaysCount * f_nDuration * 60);

                        strStartTime = dtBarStartInterval.ToString("dd MMM yyyy");
                        // Formatting and parsing back drops the time of day, leaving the row's
                        // date at midnight.
                        dtOpenInterval = DateTime.Parse(strStartTime);
                        // Only days before today are kept. A row from today is skipped, so the
                        // unfinished daily bar is left out, just as in the intraday path.
                        if (dtOpenInterval.CompareTo(dtCurrInterval) < 0)
                        {
                            objDataRowCndl["dtDateTime"] = dtOpenInterval.ToString("dd MMM yyyy HH:mm:ss");
                            // Prices are read from Tables[1] directly; nTableIndex is also 1 here
                            // because 1440 is above 60, so both refer to the same table.
                            objDataRowCndl[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr][TERMINAL_COLUMN_NOPENING_PRICE]);
                            objDataRowCndl["nHighPrice"] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr]["nHighPrice"]);
                            objDataRowCndl["nLowPrice"] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr]["nLowPrice"]);
                            objDataRowCndl[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr][TERMINAL_COLUMN_NCLOSING_PRICE]);
                            objDataRowCndl[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_TOTALVOLUME]);

                            f_dtCandle.Rows.InsertAt(objDataRowCndl, 0);
                        }


                    }
                    else if (f_nDuration == 10080)
                    {
                        DateTime dtCurrTime = DateTime.Now;
                        DateTime dtCurrInterval = new DateTime();

                        // The first weekly pass has no previous week to start from, so it begins
                        // with the Sunday of the current week at midnight.
                        if (dtOpenInterval == new DateTime())
                        {
                            // DayOfWeek counts Sunday as 0, so subtracting it from today's date
                            // gives this week's Sunday. For example, on a Wednesday the value is 3
                            // and the date moves back three days.
                            dtOpenInterval = dtCurrTime.Date.AddDays(-1 * (Int32)dtCurrTime.DayOfWeek);
                        }

                        TimeSpan tsCurrentTimeDiff = dtCurrTime.Subtract(dtOpenInterval);

                        long nTotalCurrentSeconds = Convert.ToInt64(tsCurrentTimeDiff.TotalSeconds);

                        // Whole weeks elapsed, using 10080 × 60 = 604800 s per week. From any
                        // Sunday midnight this lands on the current week's Sunday, so on the first
                        // pass within the same week the count is 0.
                        long nCurTotalDaysCount = nTotalCurrentSeconds / (f_nDuration * 60);

                        dtCurrInterval = dtOpenInterval.AddSeconds(nCurTotalDaysCount * f_nDuration * 60);

                        Int32 dayOfWeek = (Int32)dtBarStartInterval.DayOfWeek;

                        // This is the start of the row's own week, again found by stepping back
                        // DayOfWeek days to Sunday.
                        dtOpenInterval = dtBarStartInterval.AddDays(-1 * dayOfWeek);

                        strStartTime = dtOpenInterval.ToString("dd MMM yyyy");
                        // Formatting and parsing back drops the row's time of day, so weeks are
                        // compared at midnight.
                        dtOpenInterval = DateTime.Parse(strStartTime);

                        // Only weeks before the current one are kept. A row from earlier this week
                        // is skipped, while a row from last Friday maps to last Sunday and is
                        // used.
                        if (dtOpenInterval.CompareTo(dtCurrInterval) < 0)
                        {
                            // To store First Row
                            if (Flag)
                            {
                                Flag = false;
                                objDataRowCndl = f_dtCandle.NewRow();

                                // dtStart ends up as the week start at midnight, because the parse
                                // two lines below overwrites it with dtOpenInterval's date.
                                dtStart = dtBarStartInterval.AddDays(-1 * dayOfWeek);
                                    strStartTime = dtOpenInterval.ToString("dd MMM yyyy");
                                    dtStart = DateTime.Parse(strStartTime);

                                objDataRowCndl["dtDateTime"] = dtStart.ToString("dd MMM yyyy HH:mm:ss");
                                objDataRowCndl[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr][TERMINAL_COLUMN_NOPENING_PRICE]);
                                objDataRowCndl["nHighPrice"] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr]["nHighPrice"]);
                                objDataRowCndl["nLowPrice"] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr]["nLowPrice"]);
                                objDataRowCndl[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr][TERMINAL_COLUMN_NCLOSING_PRICE]);
                                objDataRowCndl[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_TOTALVOLUME]);

                                fHighPrice = Convert.ToDouble(m_objDataSet.Tables[1].Rows[nRowCntr]["nHighPrice"]);
                                fLowPrice = Convert.ToDouble(m_objDataSet.Tables[1].Rows[nRowCntr]["nLowPrice"]);
                            }
                            else if (DateTime.Compare(dtBarStartInterval, dtStart) < 0)
                            {
                                dtStart = dtBarStartInterval.AddDays(-1 * dayOfWeek);
                                strStartTime = dtStart.ToString("dd MMM yyyy");
                                dtStart = DateTime.Parse(strStartTime);

                                // Inserting at position 0 keeps the weekly candles in ascending
                                // time order, in the same way as the intraday path.
                                f_dtCandle.Rows.InsertAt(objDataRowCndl, 0);
                                objDataRowCndl = f_dtCandle.NewRow();

                                objDataRowCndl["dtDateTime"] = dtStart.ToString("dd MMM yyyy HH:mm:ss");
                                objDataRowCndl[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr][TERMINAL_COLUMN_NOPENING_PRICE]);
                                objDataRowCndl["nHighPrice"] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr]["nHighPrice"]);
                                objDataRowCndl["nLowPrice"] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr]["nLowPrice"]);
                                objDataRowCndl[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr][TERMINAL_COLUMN_NCLOSING_PRICE]);
                                objDataRowCndl[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_TOTALVOLUME]);

                                fHighPrice = Convert.ToDouble(m_objDataSet.Tables[1].Rows[nRowCntr]["nHighPrice"]);
                                fLowPrice = Convert.ToDouble(m_objDataSet.Tables[1].Rows[nRowCntr]["nLowPrice"]);
                            }
                            else
                            {
                                // The row is in the same week. The open is taken from the latest
                                // row read (the earliest in time), high and low are widened, and
                                // volume is overwritten.
                                objDataRowCndl[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr][TERMINAL_COLUMN_NOPENING_PRICE]);
                                if (Convert.ToDouble(m_objDataSet.Tables[1].Rows[nRowCntr]["nHighPrice"]) > fHighPrice)
                                {
                                    fHighPrice = Convert.ToDouble(m_objDataSet.Tables[1].Rows[nRowCntr]["nHighPrice"]);
                                    objDataRowCndl["nHighPrice"] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr]["nHighPrice"]);
                                }
                                if (Convert.ToDouble(m_objDataSet.Tables[1].Rows[nRowCntr]["nLowPrice"]) < fLowPrice)
                                {
                                    fLowPrice = Convert.ToDouble(m_objDataSet.Tables[1].Rows[nRowCntr]["nLowPrice"]);
                                    objDataRowCndl["nLowPrice"] = Convert.ToString(m_objDataSet.Tables[1].Rows[nRowCntr]["nLowPrice"]);
                                }
                                objDataRowCndl[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToString(m_objDataSet.Tables[nTableIndex].Rows[nRowCntr][TERMINAL_COLUMN_TOTALVOLUME]);


                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Refreshes the bullish/bearish period grid and the count buttons from m_objHashForPeriod,
        /// the period rows in m_objDataTablePeriodCount and the up/down arrow totals. It is called
        /// after the selected fields have been applied.
        /// </summary>
        public void BindBearishBullishDataTable()
        {
            try
            {
                // No periods are selected. The main grid is hidden, the period grid is given an
                // empty clone (columns only), and every count is shown as 0.
                if (m_objHashForPeriod.Count == 0)
                {
                    m_dgvGridView.Visible = false;
                    DataTable dtEmptyPeriodCount = m_objDataTablePeriodCount.Clone();
                    // Invoke runs the DataSource assignment on the thread that owns the grid and
                    // waits for it to finish.
                    this.m_dgvGridViewBearish_Bullish.Invoke(new ThreadStart(delegate { this.m_dgvGridViewBearish_Bullish.DataSource = dtEmptyPeriodCount; }));
                    m_labelTechnicalIndicator.Text = m_strTechnicalIndicators + "0";
                    this.m_btnBullishCount.Text = "0";
                    this.m_btnBearishCount.Text = "0";
                    return;
                }
                m_dgvGridView.Visible = true;

               // The buttons start from the overall up and down arrow counts. The counts of each
               // deselected period are subtracted further down.
               Int32 nBullishCount = m_nUpArrowCount;
                Int32 nBearishCount = m_nDownArrowCount;

                // A copy is used so that removing deselected period rows leaves
                // m_objDataTablePeriodCount intact for the next refresh.
                DataTable dtGridBollishBearish = m_objDataTablePeriodCount.Copy();
                Int32 nBullishCountSelectedFields = 0;
                Int32 nBearishCountSelectedFields = 0;
                Int32 nTotCount=0;
                Int32 nPeriodCount=0;
                Int32 nMicrosCount = 0;

                if (m_ArrayListCheck.Count > 0)
                {
                    nMicrosCount = m_ArrayListCheck.Count;
                }
                // The indicator key shares the hash with the period keys but is not a period, so
                // it is not counted.
                if (m_objHashForPeriod.Contains(TERMINAL_COLUMN_SINDICATOR))
                {
                    nPeriodCount = m_objHashForPeriod.Count - 1;
                }
                else
                {
                    nPeriodCount = m_objHashForPeriod.Count;
                }

                // The label shows the number of checked items times the number of selected
                // periods. For example, 20 items and a hash holding the indicator plus 5 Min and
                // Daily gives 20 × 2 = 40.
                nTotCount = nMicrosCount * nPeriodCount;
                m_labelTechnicalIndicator.Text = m_strTechnicalIndicators + nTotCount.ToString();

                 // The indicator column is only hidden; it has no period row to remove.
                 if (!m_objHashForPeriod.Contains(TERMINAL_COLUMN_SINDICATOR))
                 {
                     m_dgvGridView.Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;
                 }
                 
                // Each deselected period gets the same treatment: its column is hidden, its counts
                // are collected for subtraction, and its row is dropped from the copy. The 5 Min
                // period is handled here.
                if (!m_objHashForPeriod.Contains(TERMINAL_COLUMN_5MINS))
                {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_5MINS].Visible = false;
                    
                        // Only the first row whose sDifferentPeriod matches is used. If no row
                        // matches, nothing is subtracted.
                        DataRow[] drCollectionNotMatchedInsertIntoDatTbl = dtGridBollishBearish.Select("sDifferentPeriod =  '5 Min'");

                        if (drCollectionNotMatchedInsertIntoDatTbl.Length > 0)
                        {
                            DataRow dr = drCollectionNotMatchedInsertIntoDatTbl[0];

                            if (dr[TERMINAL_COLUMN_BULLISH] != "")
                            {
                                nBullishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BULLISH]);
                            }
                            if (dr[TERMINAL_COLUMN_BEARISH] != "")
                            {
                                nBearishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BEARISH]);
                            }
                            // Removing the row from the copy takes the period out of the grid
                            // shown to the user.
                            dtGridBollishBearish.Rows.Remove(dr);
                        }
                }
                
                 // The same removal applies to the 10 Min period.
                 if (!m_objHashForPeriod.Contains(TERMINAL_COLUMN_10MINS))
                 {
                     m_dgvGridView.Columns[TERMINAL_COLUMN_10MINS].Visible = false;
                   
                        DataRow[] drCollectionNotMatchedInsertIntoDatTbl = dtGridBollishBearish.Select("sDifferentPeriod =  '10 Min'");

                        if (drCollectionNotMatchedInsertIntoDatTbl.Length > 0)
                        {
                            DataRow dr = drCollectionNotMatchedInsertIntoDatTbl[0];

                            if (dr[TERMINAL_COLUMN_BULLISH] != "")
                            {
                                nBullishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BULLISH]);
                            }
                            if (dr[TERMINAL_COLUMN_BEARISH] != "")
                            {
                                nBearishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BEARISH]);
                            }
                            dtGridBollishBearish.Rows.Remove(dr);
                        }
                }
                
                 // The same removal applies to the 15 Min period.
                 if (!m_objHashForPeriod.Contains(TERMINAL_COLUMN_15MINS))
                 {
                     m_dgvGridView.Columns[TERMINAL_COLUMN_15MINS].Visible = false;
                   
                        DataRow[] drCollectionNotMatchedInsertIntoDatTbl = dtGridBollishBearish.Select("sDifferentPeriod =  '15 Min'");

                        if (drCollectionNotMatchedInsertIntoDatTbl.Length > 0)
                        {
                            DataRow dr = drCollectionNotMatchedInsertIntoDatTbl[0];

                            if (dr[TERMINAL_COLUMN_BULLISH] != "")
                            {
                                nBullishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BULLISH]);
                            }
                            if (dr[TERMINAL_COLUMN_BEARISH] != "")
                            {
                                nBearishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BEARISH]);
                            }
                            dtGridBollishBearish.Rows.Remove(dr);
                        }
                }
                
                 // The same removal applies to the 30 Min period.
                 if (!m_objHashForPeriod.Contains(TERMINAL_COLUMN_30MINS))
                 {
                     m_dgvGridView.Columns[TERMINAL_COLUMN_30MINS].Visible = false;
                    
                        DataRow[] drCollectionNotMatchedInsertIntoDatTbl = dtGridBollishBearish.Select("sDifferentPeriod =  '30 Min'");

                        if (drCollectionNotMatchedInsertIntoDatTbl.Length > 0)
                        {
                            DataRow dr = drCollectionNotMatchedInsertIntoDatTbl[0];

                            if (dr[TERMINAL_COLUMN_BULLISH] != "")
                            {
                                nBullishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BULLISH]);
                            }
                            if (dr[TERMINAL_COLUMN_BEARISH] != "")
                            {
                                nBearishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BEARISH]);
                            }
                            dtGridBollishBearish.Rows.Remove(dr);
                        }
                }
                
                 // The same removal applies to the 1 Hour period.
                 if (!m_objHashForPeriod.Contains(TERMINAL_COLUMN_1HOUR))
                 {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_1HOUR].Visible = false;
                    
                        DataRow[] drCollectionNotMatchedInsertIntoDatTbl = dtGridBollishBearish.Select("sDifferentPeriod =  '1 Hour'");

                        if (drCollectionNotMatchedInsertIntoDatTbl.Length > 0)
                        {
                            DataRow dr = drCollectionNotMatchedInsertIntoDatTbl[0];

                            if (dr[TERMINAL_COLUMN_BULLISH] != "")
                            {
                                nBullishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BULLISH]);
                            } 
                            if (dr[TERMINAL_COLUMN_BEARISH] != "")
                            {
                                nBearishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BEARISH]);
                            }
                            dtGridBollishBearish.Rows.Remove(dr);
                        }
                } 
                
                 // The same removal applies to the Daily period.
                 if (!m_objHashForPeriod.Contains(TERMINAL_COLUMN_DAILY))
                 {
                     m_dgvGridView.Columns[TERMINAL_COLUMN_DAILY].Visible = false;
                 
                        DataRow[] drCollectionNotMatchedInsertIntoDatTbl = dtGridBollishBearish.Select("sDifferentPeriod =  'Daily'");

                        if (drCollectionNotMatchedInsertIntoDatTbl.Length > 0)
                        {
                            DataRow dr = drCollectionNotMatchedInsertIntoDatTbl[0];

                            if (dr[TERMINAL_COLUMN_BULLISH] != "")
                            {
                                nBullishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BULLISH]);
                            }
                            if (dr[TERMINAL_COLUMN_BEARISH] != "")
                            {
                                nBearishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BEARISH]);
                            }
                            dtGridBollishBearish.Rows.Remove(dr);
                        }
                }
                
                 // The same removal applies to the Weekly period.
                 if (!m_objHashForPeriod.Contains(TERMINAL_COLUMN_WEEKLY))
                 {
                     m_dgvGridView.Columns[TERMINAL_COLUMN_WEEKLY].Visible = false;
                    
                        DataRow[] drCollectionNotMatchedInsertIntoDatTbl = dtGridBollishBearish.Select("sDifferentPeriod =  'Weekly'");

                        if (drCollectionNotMatchedInsertIntoDatTbl.Length > 0)
                        {
                            DataRow dr = drCollectionNotMatchedInsertIntoDatTbl[0];

                            if (dr[TERMINAL_COLUMN_BULLISH] != "")
                            {
                                nBullishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BULLISH]);
                            }
                            if (dr[TERMINAL_COLUMN_BEARISH] != "")
                            {
                                nBearishCountSelectedFields += Convert.ToInt32(dr[TERMINAL_COLUMN_BEARISH]);
                            }
                            dtGridBollishBearish.Rows.Remove(dr);
                        }
                }
                   
                // For example, 50 up arrows with a hidden 5 Min row of 12 bullish and a hidden
                // Daily row of 8 bullish leaves 50 − 20 = 30 on the bullish button.
                nBullishCount = nBullishCount - nBullishCountSelectedFields;
                nBearishCount = nBearishCount - nBearishCountSelectedFields;
                
                // Invoke again assigns the trimmed copy on the grid's own thread.
                this.m_dgvGridViewBearish_Bullish.Invoke(new ThreadStart(delegate { this.m_dgvGridViewBearish_Bullish.DataSource = dtGridBollishBearish; }));
                this.m_btnBullishCount.Text = nBullishCount.ToString();
                this.m_btnBearishCount.Text = nBearishCount.ToString();
            }
            catch (Exception objException)
            {
                // Only the exception message is logged. Controls that were already updated before
                // the failure keep their new values.
                CErrorLog.WriteLog("Exception", "BindBearishBullishDataTable", objException.Message.ToString(), (short)EnumInformationType.EXCEPTION);
            }
        }

        /// <summary>
        /// Handles the apply event from the field selection dialog. It resets the period state,
        /// stores the new column layout and rebinds the bullish/bearish grid.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Every period column is made visible first, because BindBearishBullishDataTable
                // only ever hides columns. Without this, a period that was turned off before could
                // never come back.
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SINDICATOR].Visible = true;
                }

                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_5MINS))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_5MINS].Visible = true;
                }

                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_10MINS))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_10MINS].Visible = true;
                }

                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_15MINS))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_15MINS].Visible = true;
                }

                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_30MINS))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_30MINS].Visible = true;
                }

                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_1HOUR))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_1HOUR].Visible = true;
                }

                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_DAILY))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_DAILY].Visible = true;
                }

                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_WEEKLY))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_WEEKLY].Visible = true;
                }
                m_nCallBackCount = 0;
                // The period hash is emptied here. BindBearishBullishDataTable reads it, so
                // UpdateColumnHash has to run before the binding, or the empty-selection path
                // would be taken.
                m_objHashForPeriod.Clear();
                

                
                 
                m_boolFlgIsAcceptChanges = true;
                
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                objColumnInfo = f_objColumnInfo;
                // The incoming and current column info are passed to AddBollishBearishColumns, and
                // whatever it leaves in objColumnInfo becomes the stored layout.
                AddBollishBearishColumns(ref objColumnInfo, m_objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                    // The order matters: the column info is stored first, then the hash is
                    // rebuilt, then the grid is bound from that hash.
                    UpdateColumnHash();
                    BindBearishBullishDataTable();
            }
            catch (Exception objException)
            {
                // A failure part way through leaves the columns shown and the hash cleared until
                // the next apply.
                CErrorLog.WriteLog("FrmDashBoard", "m_objFrmUISelectFields_m_eventApplySelectFields()", objException.Message, (Int16)EnumInformationType.EXCEPTION);
            }
        }

        /// <summary>
        /// Opens the field selection dialog, showing the grid's current columns against the full
        /// available set, and applies the choice through the event handler above.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();

                // The grid's current layout is captured so that the dialog starts from what the
                // user sees now.
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);

                m_objColumnInfo = objColumnInfo;

                CUIColumnInfo objAvialableColumnInfo = new CUIColumnInfo();
                
                // To get Available Fields
                m_bUIOnlineflag = m_bOnlineflag;
                // The available field list is looked up by this form's Name, after the online flag
                // has been copied into m_bUIOnlineflag just above.
                ReturnDefaultProfile(ref objAvialableColumnInfo, this.Name);
                
                m_objFrmUISelectFields = new CFrmUISelectFields(objAvialableColumnInfo, m_objColumnInfo);
                
                // The handler is subscribed before ShowDialog because ShowDialog blocks until the
                // dialog closes, and the apply event is raised while it is open.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                
                m_objFrmUISelectFields.TopMost = true;
                
                // The dialog is modal and kept on top. It is disposed once it closes, so each
                // click creates a new instance.
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_MenuItemSelectFields_Click()", objException.Message, (Int16)EnumInformationType.EXCEPTION);
            }
        }

        /// <summary>
        /// Forwards a quick watch selection to StartProcessing, passing the segment, instrument
        /// type, message type and key through unchanged.
        /// </summary>
        public void ShowInfoFromQuickWatch(int f_nSegmentId, int f_nInstrumentType, int f_nMsgType, String f_strKey)
        {
            StartProcessing(f_nSegmentId, f_nInstrumentType, f_nMsgType, f_strKey);
        }
    }
}
