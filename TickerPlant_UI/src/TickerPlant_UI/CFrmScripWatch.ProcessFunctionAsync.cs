/*
 * Rebuilds the first table of the shared m_objDataSet into the rows the scrip watch grid shows,
 * working from a copy of what RaiseBaseEvent loads into it. Under a lock, it adds three computed
 * columns if they are missing, copies the data, clears the live table and refills it from the
 * copy. Form type 0 keeps quote rows, folding repeated quotes and writing tick volume. Form type 1
 * groups rows into minute, daily, weekly or monthly bars. Volumes come from subtracting an earlier
 * row's cumulative total from a later one, so rows are expected newest first, and output stops at
 * DEFAULT_NO_OF_RECORDS rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;


namespace TickerPlant_UI
{
    public partial class CFrmScripWatch : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Overrides the base form's asynchronous processing step and returns nothing. Its only
        /// output is the refilled Tables[0] of m_objDataSet, along with m_nCurrentOI, which the bar
        /// branches set from the open interest of the rows that start a bar. The request in
        /// m_stRequestStructure, the form type, the duration string and value, the start time, the
        /// segment id and the record cap must all be set before this runs, because each of them
        /// picks a branch or feeds a formula below.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // Every exception thrown anywhere below ends up in the empty catch at the bottom.
            // Processing then stops silently and the output table keeps whatever rows had been
            // written so far. The lock statement still releases the lock when an exception leaves
            // its block.
            try
            {
                // Local snapshot of the loaded data. The loops read only from this copy while they
                // write the grid's rows into m_objDataSet.
                DataSet ds;
                // The lock covers both the load and the whole rebuild. Any other code that also
                // locks m_objDataSet cannot see the table while it is cleared and only partly
                // refilled.
                lock (m_objDataSet)
                {
                    // The data set is passed by ref, so the handler may fill the existing instance
                    // or assign a new one to the field. The lock stays on the object that was
                    // locked on entry, and every line below reads the field again, so it works on
                    // whatever instance the handler left there.
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);


                    // Tables[0] is used here before the Tables.Count check further down. If the
                    // handler leaves the data set with no tables, the exception goes to the outer
                    // catch and nothing is rebuilt. Each column is added only when absent, so
                    // repeated calls do not create duplicate columns.
                    if (!m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_TOTAL_TURNOVER))
                    {
                        // Typed as double with a default of 0, so rows that never get a total
                        // turnover value read as 0, not as DBNull.
                        DataColumn objTotalTurnOverColumn = new DataColumn(TERMINAL_COLUMN_TOTAL_TURNOVER, typeof(double));
                        objTotalTurnOverColumn.DefaultValue = 0d;
                        m_objDataSet.Tables[0].Columns.Add(objTotalTurnOverColumn);
                    }

                    if (!m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_TURNOVER))
                    {
                        // The per-bar turnover column. Its default of 0 matches the total turnover
                        // column; the bar code writes it only when the bar's turnover comes out
                        // positive.
                        DataColumn objTurnOverColumn = new DataColumn(TERMINAL_COLUMN_TURNOVER, typeof(double));
                        objTurnOverColumn.DefaultValue = 0d;
                        m_objDataSet.Tables[0].Columns.Add(objTurnOverColumn);
                    }

                    if (!m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_FOREX_ATP))
                    {
                        // Unlike the two turnover columns, the average-price column defaults to
                        // DBNull. Rows for which no average price is computed therefore show an
                        // empty cell rather than 0.
                        DataColumn objATPColumn = new DataColumn(TERMINAL_COLUMN_FOREX_ATP, typeof(double));
                        objATPColumn.DefaultValue = DBNull.Value;
                        m_objDataSet.Tables[0].Columns.Add(objATPColumn);
                    }



                    // With no rows loaded, the table keeps its new columns and nothing else
                    // changes. The method ends without clearing or rebuilding anything.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        ds = new DataSet();
                        // Copy duplicates both schema and rows. ds therefore has the same columns
                        // as the live table, including the three just added, and the ItemArray
                        // adds below line up column for column.
                        ds = m_objDataSet.Copy();
                        // From here on, Tables[0] of m_objDataSet is the output. Clearing it keeps
                        // its schema, and every row the grid ends up with is appended below.
                        m_objDataSet.Tables[0].Rows.Clear();

                        // dr is the pending output row. In the bar branches it holds the bar
                        // currently being built and is appended only when a row from an earlier
                        // bar arrives, or in the flush after the loop.
                        DataRow dr = m_objDataSet.Tables[0].NewRow();

                        // Form type 0 keeps individual quote rows instead of building bars.
                        if (m_nFormType == 0)
                        {
                            // Maps a date string such as "05 Mar 2024" to that day's
                            // nSessionEndTime1 value. The map is used only to choose the first row
                            // this branch keeps.
                            Hashtable sessionEndTime = new Hashtable();
                            // Session times for this form type come from the third table. If the
                            // handler returned fewer tables, the map stays empty and no session
                            // filter is applied.
                            if (ds.Tables.Count > 2)
                            {
                                if (ds.Tables[2].Rows.Count > 0)
                                {
                                    for (int j = 0; j < ds.Tables[2].Rows.Count; j++)
                                    {
                                        // The value is parsed and reformatted as "dd MMM yyyy", so
                                        // keys match the keys built from the quote rows below
                                        // whatever the time part is. Both parse and format use the
                                        // current culture.
                                        string strDateTime = Convert.ToString(ds.Tables[2].Rows[j]["dtDateTime"]);
                                        strDateTime = DateTime.Parse(strDateTime).ToString("dd MMM yyyy");
                                        // When several rows carry the same date, the first one in
                                        // the table wins and later rows for that date are ignored.
                                        if (!sessionEndTime.ContainsKey(strDateTime))
                                        {
                                            sessionEndTime.Add(strDateTime, ds.Tables[2].Rows[j]["nSessionEndTime1"]);
                                        }
                                    }
                                }
                            }

                            // Walks the source rows in table order. Each one either becomes a new
                            // output row, refreshes the time of the last output row, or ends the
                            // loop once the cap is reached.
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                // Reduced to the same "dd MMM yyyy" key as the session map so the
                                // two can be compared.
                                string strCurrentTick = Convert.ToString(ds.Tables[0].Rows[i]["dtDateTime"]);
                                strCurrentTick = DateTime.Parse(strCurrentTick).ToString("dd MMM yyyy");
                                // The session filter applies only while the output is still empty,
                                // that is, to choosing the first row kept. Once a row has been
                                // added, later rows skip this branch and are never checked against
                                // the session end.
                                if (m_objDataSet.Tables[0].Rows.Count == 0)
                                {
                                    if (sessionEndTime.Count > 0)
                                    {
                                        // Read the row's message time stamp as an Int32. It is
                                        // compared directly with the session end value, so both
                                        // must be on the same scale.
                                        int nTimeStamp = Convert.ToInt32(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NMSG_TIME_STAMP]);

                                        // Defaulting the end time to the row's own stamp means
                                        // that a date missing from a non-empty map makes the test
                                        // below false. Rows from such days are skipped until a row
                                        // from a mapped day comes along.
                                        int nEndTime = nTimeStamp;
                                        if (sessionEndTime.ContainsKey(strCurrentTick))
                                        {
                                            nEndTime = Convert.ToInt32(sessionEndTime[strCurrentTick]);
                                        }

                                        // Strictly before the end: with a session end of 1500, a
                                        // row stamped 1499 is kept and a row stamped 1500 is
                                        // skipped.
                                        if (nTimeStamp < nEndTime)
                                        {
                                            m_objDataSet.Tables[0].Rows.Add(ds.Tables[0].Rows[i].ItemArray);
                                        }
                                    }
                                    else
                                    {
                                        // With no session table, the very first source row is kept
                                        // as it is.
                                        m_objDataSet.Tables[0].Rows.Add(ds.Tables[0].Rows[i].ItemArray);
                                    }
                                }
                                else if (Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["nBestBuyQty"]) == Convert.ToDouble(ds.Tables[0].Rows[i]["nBestBuyQty"]) &&
                                         Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["nBestBuyPrice"]) == Convert.ToDouble(ds.Tables[0].Rows[i]["nBestBuyPrice"]) &&
                                         Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["nLTP"]) == Convert.ToDouble(ds.Tables[0].Rows[i]["nLTP"]) &&
                                         Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["nBestSellPrice"]) == Convert.ToDouble(ds.Tables[0].Rows[i]["nBestSellPrice"]) &&
                                         Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["nBestSellQty"]) == Convert.ToDouble(ds.Tables[0].Rows[i]["nBestSellQty"]) &&
                                         Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["Volume"]) == Convert.ToDouble(ds.Tables[0].Rows[i]["Volume"]) &&
                                         Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["nOpenInterest"]) == Convert.ToDouble(ds.Tables[0].Rows[i]["nOpenInterest"]) &&
                                         Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][TERMINAL_COLUMN_NOPENING_PRICE]) == Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE]) &&
                                         Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["nHighPrice"]) == Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]) &&
                                         Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["nLowPrice"]) == Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]) &&
                                         Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][TERMINAL_COLUMN_NCLOSING_PRICE]) == Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NCLOSING_PRICE]))
                                {
                                    // All eleven compared fields match the last kept row, so this
                                    // row repeats the same quote. Only the time is carried over,
                                    // which leaves one output row whose time is the last row seen
                                    // in that run. Any field that is DBNull or not numeric makes
                                    // the comparison throw, and the outer catch then ends
                                    // processing.
                                    m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["dtDateTime"] = ds.Tables[0].Rows[i]["dtDateTime"];
                                }
                                else
                                {
                                    // Reached when the quote changed. Before the new row is
                                    // appended, the previous output row is finished off: its tick
                                    // volume is set and its zero fields are blanked.
                                    double dPrevVolume = 0;
                                    double dVolume = 0;
                                    double dTickVolume = 0;

                                    dPrevVolume = Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["Volume"]);
                                    dVolume = Convert.ToDouble(ds.Tables[0].Rows[i]["Volume"]);
                                    // Previous minus current, because the rows arrive newest first
                                    // and cumulative volume falls going back in time. Example:
                                    // last kept row Volume 1500, this row 1200, so the last kept
                                    // row traded 300.
                                    dTickVolume = (dPrevVolume - dVolume);

                                    // A zero difference leaves TickVolume untouched, so it keeps
                                    // whatever value the copied row already carried.
                                    if (dTickVolume != 0)
                                    {
                                        // Written as a string into the row that was kept last, not
                                        // into the row being processed.
                                        m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["TickVolume"] = dTickVolume.ToString();
                                    }

                                    // Runs over the previous row once it is complete, turning each
                                    // numeric zero into DBNull so zeros show as blank cells in the
                                    // grid.
                                    for (int dtCol = 0; dtCol <= m_objDataSet.Tables[0].Columns.Count - 1; dtCol++)
                                    {
                                        try
                                        {
                                            if (Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol]) == 0)
                                            {
                                                m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol] = DBNull.Value;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }

                                    // The cap check comes before the append, so the table never
                                    // holds more than DEFAULT_NO_OF_RECORDS rows. The row that
                                    // hits the cap gets its tick volume and blanking, but the
                                    // current row is dropped.
                                    if (m_objDataSet.Tables[0].Rows.Count == DEFAULT_NO_OF_RECORDS)
                                    {
                                        break;
                                    }
                                    // Appends a fresh row built from the source values. The new
                                    // last row gets its tick volume only when the next changed
                                    // quote arrives.
                                    m_objDataSet.Tables[0].Rows.Add(ds.Tables[0].Rows[i].ItemArray);
                                }
                            }

                            // The last kept row never passes through the zero-blanking loop,
                            // because no later changed quote arrives for it. This pass only turns
                            // its empty strings into DBNull.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                for (int dtCol = 0; dtCol <= m_objDataSet.Tables[0].Columns.Count - 1; dtCol++)
                                {
                                    try
                                    {
                                        // Convert.ToString turns DBNull into "", so DBNull cells
                                        // are rewritten unchanged. If no row was kept at all,
                                        // Rows[-1] throws and the empty catch swallows it once per
                                        // column.
                                        if (Convert.ToString(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol]) == "")
                                        {
                                            m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol] = DBNull.Value;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                        else if (m_nFormType == 1)
                        {


                            // Same map as in form type 0, but read from the second table, which is
                            // where the session times sit for this form type.
                            Hashtable sessionEndTime = new Hashtable();
                            if (ds.Tables.Count > 1)
                            {
                                if (ds.Tables[1].Rows.Count > 0)
                                {
                                    for (int j = 0; j < ds.Tables[1].Rows.Count; j++)
                                    {
                                        string strDateTime = Convert.ToString(ds.Tables[1].Rows[j]["dtDateTime"]);
                                        strDateTime = DateTime.Parse(strDateTime).ToString("dd MMM yyyy");
                                        if (!sessionEndTime.ContainsKey(strDateTime))
                                        {
                                            sessionEndTime.Add(strDateTime, ds.Tables[1].Rows[j]["nSessionEndTime1"]);
                                        }
                                    }
                                }
                            }
                            // dtCheck anchors the session start of the day being processed, and
                            // dtNow is the start time of the pending bar in dr. A row is placed in
                            // a bar by comparing its time with these two values.
                            DateTime dtNow = new DateTime();
                            DateTime dtCheck = new DateTime();

                            // Highest high and lowest low folded into the pending bar so far. They
                            // also bound the average price.
                            double dHighValue = 0.0;
                            double dLowValue = 0.0;
                            // The Temp values hold the cumulative volume and turnover at the bar's
                            // newest row. The Total values follow the oldest row seen in the bar.
                            // When the bar closes, the next older row's cumulative value is
                            // subtracted from the Temp value to give the bar's own figure.
                            double dTempVol = 0.0;
                            double dTempTurnOver = 0.0;
                            double dTotalTurnOver = 0.0;
                            double dTotalVol = 0.0;
                            // In the minute branch, marks that no bar has been opened yet. The
                            // weekly and monthly branches test i == 0 instead.
                            bool fFirstTime = true;
                            // Rows are expected newest first. Each row either opens the first bar,
                            // closes the pending bar and opens an older one, or is folded into the
                            // pending bar.
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {

                                string strCurrentTick = Convert.ToString(ds.Tables[0].Rows[i]["dtDateTime"]);
                                // Parsed with the current culture, so dtDateTime must be a string
                                // or value that DateTime.Parse can read.
                                DateTime dtCurrent = DateTime.Parse(strCurrentTick);

                                // Minute bars are fixed slots of m_nDurationValue minutes counted
                                // from the session start time.
                                if (m_strDurationString == MINUTES_STRING)
                                {
                                    // Unlike form type 0, the filter here is applied to every row,
                                    // not only to the first.
                                    if (sessionEndTime.Count > 0)
                                    {
                                        string strCurrentDay = dtCurrent.ToString("dd MMM yyyy");

                                        Int32 nTimeStamp = Convert.ToInt32(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NMSG_TIME_STAMP]);

                                        // As in form type 0, a date missing from a non-empty map
                                        // compares the stamp with itself, so rows for unmapped
                                        // days are always skipped.
                                        Int32 nEndTime = nTimeStamp;
                                        if (sessionEndTime.ContainsKey(strCurrentDay))
                                        {
                                            nEndTime = Convert.ToInt32(sessionEndTime[strCurrentDay]);
                                        }

                                        // Rows at or after the session end are left out of every
                                        // bar. Example: with an end of 1500, a row stamped 1500 is
                                        // skipped.
                                        if (nTimeStamp >= nEndTime)
                                        { continue; }
                                    }


                                    // The newest row that passes the filter opens the first bar.
                                    // No volume is known for it yet, because a bar's volume comes
                                    // from the next older bar.
                                    if (fFirstTime == true)
                                    {
                                        fFirstTime = false;
                                        // m_strStartTime must hold at least six characters, read
                                        // as two-digit hour, minute and second. A shorter string
                                        // throws, and the outer catch ends processing.
                                        string strTime = dtCurrent.ToString("dd MMM yyyy") + " " + m_strStartTime.Substring(0, 2) + ":" + m_strStartTime.Substring(2, 2) + ":" + m_strStartTime.Substring(4, 2);
                                        dtCheck = DateTime.Parse(strTime);
                                        // A row stamped before the session start is placed in the
                                        // session that began the day before.
                                        if (DateTime.Compare(dtCurrent, dtCheck) < 0)
                                        {
                                            dtCheck = dtCheck.AddDays(-1);
                                        }

                                        dr = m_objDataSet.Tables[0].NewRow();
                                        // Example: start 09:15:00, row at 09:47:30, duration 5.
                                        // That gives 1950 seconds, and 1950 / 300 = 6 full slots
                                        // by integer division. The bar therefore starts at 09:15 +
                                        // 1800 s = 09:45:00.
                                        TimeSpan objTimeSpan = dtCurrent.Subtract(dtCheck);
                                        Int64 nSeconds = Convert.ToInt64(objTimeSpan.TotalSeconds);
                                        Int64 NoOfSteps = Convert.ToInt64(nSeconds / (m_nDurationValue * 60));

                                        // m_nCurrentOI keeps the open interest of the newest row.
                                        // An empty value leaves the previous field value in place.
                                        if (Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]) != "")
                                        {
                                            m_nCurrentOI = Convert.ToInt32(ds.Tables[0].Rows[i]["nOpenInterest"]);
                                        }



                                        // Floors the row's time to the start of its slot, which
                                        // becomes the bar's time stamp. The same formula is used
                                        // for every later bar.
                                        dtNow = dtCheck.AddSeconds(NoOfSteps * m_nDurationValue * 60);
                                        // The bar copies this newest row's opening, high, low and
                                        // close. Older rows then adjust high, low and opening
                                        // while the close stays as it is.
                                        dr["dtDateTime"] = dtNow.ToString("dd MMM yyyy HH:mm:ss");
                                        dr[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE]);
                                        dr["nHighPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dr["nLowPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nLowPrice"]);
                                        dr[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NCLOSING_PRICE]);
                                        dr["nOpenInterest"] = Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]);

                                        // Bid and ask are copied only when the source table has a
                                        // bid column, and both follow the emptiness of the bid
                                        // value alone.
                                        if (ds.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                        {
                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]) != "")
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]);
                                                dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]);
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;

                                            }
                                        }

                                        // The total volume column keeps the cumulative value of
                                        // the bar's newest row. Empty values become DBNull rather
                                        // than a string.
                                        if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]) != "")
                                        {
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;
                                        }

                                        if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]) != "")
                                        {
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;
                                        }


                                        // The first bar's high and low start from this row and are
                                        // widened by older rows in the same slot.
                                        dHighValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dLowValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]);
                                        // At the newest row, the Temp and Total values match.
                                        // Folding older rows moves only the Total values; the Temp
                                        // values wait for the subtraction when the bar closes.
                                        if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]) != "")
                                        {
                                            dTempVol = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        }
                                        else
                                        {
                                            dTempVol = 0;
                                        }

                                        if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]) != "")
                                        {
                                            dTotalVol = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        }
                                        else
                                        {
                                            dTotalVol = 0;
                                        }
                                        // Same pairing for turnover: the Temp value is the newest
                                        // cumulative turnover and the Total value will follow the
                                        // oldest row in the bar.
                                        if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]) != "")
                                        {
                                            dTempTurnOver = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                        }
                                        else
                                        {
                                            dTempTurnOver = 0;
                                        }
                                        if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]) != "")
                                        {
                                            dTotalTurnOver = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                        }
                                        else
                                        {
                                            dTotalTurnOver = 0;
                                        }
                                    }

                                    else if (DateTime.Compare(dtCurrent, dtCheck) < 0)
                                    {
                                        // This row is older than the current session's start, so
                                        // it belongs to an earlier session. The anchor is rebuilt
                                        // from this row's own date, and the pending bar is closed
                                        // before a new one opens.
                                        string strTime = dtCurrent.ToString("dd MMM yyyy") + " " + m_strStartTime.Substring(0, 2) + ":" + m_strStartTime.Substring(2, 2) + ":" + m_strStartTime.Substring(4, 2);
                                        dtCheck = DateTime.Parse(strTime);
                                        if (DateTime.Compare(dtCurrent, dtCheck) < 0)
                                        {
                                            dtCheck = dtCheck.AddDays(-1);
                                        }

                                        // Slot count within the new session, worked out as in the
                                        // first bar. It is used only for the new bar's start time.
                                        TimeSpan objTimeSpan = dtCurrent.Subtract(dtCheck);
                                        Int64 nSeconds = Convert.ToInt64(objTimeSpan.TotalSeconds);
                                        Int64 NoOfSteps = Convert.ToInt64(nSeconds / (m_nDurationValue * 60));

                                        // An empty cumulative volume on the older row makes the
                                        // closing bar's volume unknown, not zero.
                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                        {
                                            dTempVol = 0;
                                            dr["Volume"] = DBNull.Value;
                                        }
                                        else
                                        {
                                            // Subtract only when the older row's cumulative value
                                            // does not exceed the oldest one in the bar. Example:
                                            // bar newest 10,000, oldest 9,700, older row 9,400
                                            // gives 600. If today's counter restarted, the older
                                            // day's 80,000 exceeds the bar's oldest 200, so
                                            // nothing is subtracted and a bar newest at 500 keeps
                                            // volume 500.
                                            if (dTotalVol >= Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]))
                                            {
                                                dTempVol = dTempVol - Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                            }

                                            // Volume is written only when positive. A zero or
                                            // negative difference leaves the column at the new
                                            // row's default.
                                            if (dTempVol > 0)
                                            {
                                                dr["Volume"] = dTempVol;
                                            }

                                        }


                                        // Turnover and average price are computed only for
                                        // segments 3 and 4. Every other segment gets DBNull in the
                                        // average price.
                                        if (m_nSegmentId == 4 || m_nSegmentId == 3)
                                        {
                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER])))
                                            {
                                                dTempTurnOver = 0;
                                                dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                            }
                                            else
                                            {
                                                // Turnover uses the same subtraction rule as volume
                                                // and the same guard against a restarted cumulative
                                                // counter.
                                                if (dTotalTurnOver >= Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]))
                                                {
                                                    dTempTurnOver = dTempTurnOver - Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                                }

                                                if (dTempTurnOver > 0)
                                                {
                                                    dr[TERMINAL_COLUMN_TURNOVER] = dTempTurnOver;
                                                }
                                            }

                                            // Avoids dividing by zero. Because dTempVol becomes 1,
                                            // the dTempVol > 0 test below also passes for segments
                                            // 3 and 4 bars that came out with no volume.
                                            if (dTempVol == 0) { dTempVol = 1; }

                                            // Average price is turnover over volume, rounded to
                                            // two places. Example: turnover 1,230,000 over volume
                                            // 600 gives "2050.00".
                                            string temp = (Math.Round((dTempTurnOver / dTempVol) * 1, 2)).ToString("0.00");

                                            if (temp.Trim().Equals(""))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }
                                            else if (Convert.ToDouble(temp) > dHighValue)
                                            {
                                                // The average is kept inside the bar's range. With a
                                                // bar high of 2048.5, the 2050.00 above is stored as
                                                // 2048.5.
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dHighValue;
                                            }
                                            else if (Convert.ToDouble(temp) < dLowValue)
                                            {
                                                // Likewise, an average below the bar's low is raised
                                                // to the low.
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dLowValue;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = temp;
                                            }

                                            if (dr[TERMINAL_COLUMN_FOREX_ATP] != DBNull.Value)
                                            {
                                                // Whichever of the three values was stored, it is
                                                // rewritten as a two-decimal string, so 2048.5
                                                // becomes "2048.50".
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDecimal(dr[TERMINAL_COLUMN_FOREX_ATP]).ToString("0.00");
                                            }

                                            // An empty cumulative volume overrides everything
                                            // above. Since no real average could be computed, the
                                            // cell is left blank.
                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }

                                        }
                                        else
                                        {
                                            // Segments other than 3 and 4 never carry an average
                                            // price.
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }

                                        // dtNow is moved to the older row's slot after dr's own
                                        // time was already written, so the closing bar keeps its
                                        // time and the new bar gets this one.
                                        dtNow = dtCheck.AddSeconds(NoOfSteps * m_nDurationValue * 60); // dtCheck + m_nTimeSteps * No of minutes per bar
                                        // A bar is kept only if it had volume, or if its segment
                                        // is INDEX or AUCTION. Other zero-volume bars are dropped,
                                        // and their values are lost when dr is replaced just
                                        // below.
                                        if (dTempVol > 0 || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.INDEX, null) || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.AUCTION, null))    //  Add condition to add Index and Auction Records with 0 value.
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(dr, m_objDataSet.Tables[0].Rows.Count);
                                        }
                                        // Blanks empty cells in whichever row is now last. If the
                                        // bar was dropped, that is an earlier bar. With an empty
                                        // output, Rows[-1] throws and the empty catch swallows it.
                                        for (int dtCol = 0; dtCol <= m_objDataSet.Tables[0].Columns.Count - 1; dtCol++)
                                        {
                                            try
                                            {
                                                if (m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol] == DBNull.Value ||
                                                    Convert.ToString(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol]) == "")
                                                {
                                                    m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol] = DBNull.Value;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                            }
                                        }
                                        // Opens the bar for the older row, using the same field
                                        // copying as the first bar.
                                        dr = m_objDataSet.Tables[0].NewRow();
                                        dr["dtDateTime"] = dtNow.ToString("dd MMM yyyy HH:mm:ss");
                                        dr[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE]);
                                        dr["nHighPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dr["nLowPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nLowPrice"]);
                                        dr[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NCLOSING_PRICE]);

                                        if (ds.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                        {
                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE])))
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]);
                                                dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]);
                                            }
                                        }

                                        // An open interest of exactly "0" is shown blank. Any
                                        // other text, including an empty value, is copied as it
                                        // is.
                                        if (Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]) != "0")
                                        {
                                            dr["nOpenInterest"] = Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]);
                                        }
                                        else
                                        {
                                            dr["nOpenInterest"] = DBNull.Value;
                                        }

                                        // When the older row has no cumulative volume, all four
                                        // running values restart at zero and the new bar's totals
                                        // are blank.
                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                        {
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;

                                            // Reset to zero rather than left from the closed bar,
                                            // so the next subtraction starts from a clean state.
                                            dTotalTurnOver = dTempTurnOver = dTotalVol = dTempVol = 0;
                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);

                                            // The new bar's Temp and Total values restart from
                                            // this row's cumulative figures, as in the first bar.
                                            dTempVol = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                            dTotalVol = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                            dTotalTurnOver = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                            dTempTurnOver = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);

                                        }

                                        // The new bar's range starts from this row alone.
                                        dHighValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dLowValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]);
                                    }
                                    else if (DateTime.Compare(dtCurrent, dtNow) < 0)
                                    {
                                        // Same session, but the row falls before the pending bar's
                                        // start, so it belongs to an older slot. Its slot count is
                                        // measured from the unchanged dtCheck.
                                        TimeSpan objTimeSpan = dtCurrent.Subtract(dtCheck);
                                        Int64 nSeconds = Convert.ToInt64(objTimeSpan.TotalSeconds);
                                        Int64 NoOfSteps = Convert.ToInt64(nSeconds / (m_nDurationValue * 60));

                                        // Same subtraction as in the session-change branch, but an
                                        // empty cumulative volume leaves dTempVol untouched
                                        // instead of zeroing it.
                                        if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]) != "" && dTotalVol >= Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]))
                                        {
                                            dTempVol = dTempVol - Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        }

                                        // The bar's own volume goes in only when positive, so a
                                        // bar whose cumulative volume did not move keeps the
                                        // column's default.
                                        if (dTempVol > 0)
                                        {
                                            dr["Volume"] = dTempVol;
                                        }


                                        // Average price is worked out exactly as in the
                                        // session-change branch, and only for segments 3 and 4.
                                        if (m_nSegmentId == 4 || m_nSegmentId == 3)
                                        {
                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]) != "" && dTotalTurnOver >= Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]))
                                            {
                                                // The closing bar's turnover is its newest
                                                // cumulative turnover minus this older row's value,
                                                // with the same guard against a larger older value.
                                                dTempTurnOver = dTempTurnOver - Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                            }

                                            if (dTempTurnOver > 0)
                                            {
                                                dr[TERMINAL_COLUMN_TURNOVER] = dTempTurnOver;
                                            }

                                            // Same divide-by-zero guard. As before, it also lets a
                                            // zero-volume bar of segment 3 or 4 pass the insert
                                            // test.
                                            if (dTempVol == 0) { dTempVol = 1; }

                                            // Two-decimal average of turnover over volume, clamped
                                            // into the bar's high-low range below.
                                            string temp = (Math.Round((dTempTurnOver / dTempVol) * 1, 2)).ToString("0.00");

                                            if (temp.Trim().Equals(""))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }
                                            else if (Convert.ToDouble(temp) > dHighValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dHighValue;
                                            }
                                            else if (Convert.ToDouble(temp) < dLowValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dLowValue;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = temp;
                                            }

                                            if (dr[TERMINAL_COLUMN_FOREX_ATP] != DBNull.Value)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDecimal(dr[TERMINAL_COLUMN_FOREX_ATP]).ToString("0.00");
                                            }

                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }

                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }

                                        // The older row's slot start, used for the bar opened just
                                        // below.
                                        dtNow = dtCheck.AddSeconds(NoOfSteps * m_nDurationValue * 60); // dtCheck + m_nTimeSteps * No of minutes per bar
                                        // Same keep rule as above: positive volume, or an INDEX or
                                        // AUCTION segment.
                                        if (dTempVol > 0 || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.INDEX, null) || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.AUCTION, null))    //  Add condition to add Index and Auction Records with 0 value.
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(dr, m_objDataSet.Tables[0].Rows.Count);
                                        }


                                        // Turns empty or DBNull cells in the last output row into
                                        // DBNull. A DBNull check that converts fine is harmless,
                                        // and errors are swallowed per column.
                                        for (int dtCol = 0; dtCol <= m_objDataSet.Tables[0].Columns.Count - 1; dtCol++)
                                        {
                                            try
                                            {
                                                if (m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol] == DBNull.Value ||
                                                    Convert.ToString(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol]) == "")
                                                {
                                                    m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol] = DBNull.Value;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                            }
                                        }
                                        // New pending bar for the older slot. Its close is this
                                        // row's close, since this is the newest row in that slot.
                                        dr = m_objDataSet.Tables[0].NewRow();
                                        dr["dtDateTime"] = dtNow.ToString("dd MMM yyyy HH:mm:ss");
                                        dr[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE]);
                                        dr["nHighPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dr["nLowPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nLowPrice"]);
                                        dr[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NCLOSING_PRICE]);

                                        if (ds.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                        {
                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE])))
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]);
                                                dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]);
                                            }
                                        }

                                        if (Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]) != "0")
                                        {
                                            dr["nOpenInterest"] = Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]);
                                        }
                                        else
                                        {
                                            dr["nOpenInterest"] = DBNull.Value;
                                        }

                                        // Total volume and total turnover are each blanked on
                                        // their own emptiness here, unlike the session-change
                                        // branch, which tests volume only.
                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                        {
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;
                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        }

                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER])))
                                        {
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;
                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                        }

                                        dHighValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dLowValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]);

                                        // Volume state is reset independently of turnover. An
                                        // empty volume zeroes only the volume pair.
                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                        {
                                            dTempVol = 0;
                                            dTotalVol = 0;
                                        }
                                        else
                                        {
                                            dTempVol = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                            dTotalVol = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        }

                                        // An empty turnover zeroes only the turnover pair.
                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER])))
                                        {
                                            dTempTurnOver = 0;
                                            dTotalTurnOver = 0;
                                        }
                                        else
                                        {
                                            dTempTurnOver = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                            dTotalTurnOver = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                        }

                                    }

                                    else
                                    {
                                        // The row belongs to the pending bar. Each older row
                                        // overwrites the opening, so the bar ends up with the
                                        // opening of its oldest row.
                                        dr[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE]);
                                        // Raise the bar's high when an older row went higher. The
                                        // close is never touched here, so it stays the newest
                                        // row's close.
                                        if (Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]) > dHighValue)
                                        {
                                            dHighValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]);
                                            dr["nHighPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        }
                                        // Lower the bar's low when an older row went lower.
                                        if (Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]) < dLowValue)
                                        {
                                            dLowValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]);
                                            dr["nLowPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nLowPrice"]);
                                        }
                                        // Tracks the cumulative volume of the oldest row folded so
                                        // far. It is the guard value when the next older bar's row
                                        // is subtracted.
                                        if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]) != "")
                                        {
                                            dTotalVol = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        }
                                        else
                                        {
                                            dTotalVol = 0;
                                        }

                                        // Tracks the oldest cumulative turnover in the same way,
                                        // for the turnover subtraction guard.
                                        if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]) != "")
                                        {
                                            dTotalTurnOver = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                        }
                                        else
                                        {
                                            dTotalTurnOver = 0;
                                        }
                                    }
                                }
                                else if (m_strDurationString == DAILY_STRING)
                                {

                                    // Daily mode turns every source row into its own output row.
                                    // There is no grouping, and dr is rebuilt from scratch for
                                    // each row.
                                    dr = m_objDataSet.Tables[0].NewRow();
                                    string strTime = dtCurrent.ToString("dd MMM yyyy");
                                    // Reparsing the date string strips the time, so the row is
                                    // stamped at midnight of its day.
                                    dtNow = DateTime.Parse(strTime);

                                    dr["dtDateTime"] = dtNow.ToString("dd MMM yyyy HH:mm:ss");
                                    dr[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE]);
                                    dr["nHighPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nHighPrice"]);
                                    dr["nLowPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nLowPrice"]);
                                    dr[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NCLOSING_PRICE]);

                                    // The daily row's volume and turnover are its cumulative
                                    // totals, so an empty total volume blanks all four quantity
                                    // columns together.
                                    if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                    {
                                        dr["Volume"] = DBNull.Value;
                                        dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                        dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;
                                        dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;
                                    }
                                    else
                                    {
                                        // Volume and Turnover take the total columns' values, so
                                        // both pairs show the same numbers for a day.
                                        dr["Volume"] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        dr[TERMINAL_COLUMN_TURNOVER] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                        dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                    }
                                    
                                    // A "0" open interest is shown blank, as in the bar branches.
                                    if (Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]) != "0")
                                    {
                                        dr["nOpenInterest"] = Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]);
                                    }
                                    else
                                    {
                                        dr["nOpenInterest"] = DBNull.Value;
                                    }

                                    // Bid and ask are copied only when the source has a bid
                                    // column, and are blanked together when the bid is empty.
                                    if (ds.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                    {
                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE])))
                                        {
                                            dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                            dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]);
                                            dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]);
                                        }
                                    }

                                    // The day's average price, for segments 3 and 4 only, is
                                    // clamped into that day's own high and low.
                                    if (m_nSegmentId == 4 || m_nSegmentId == 3)
                                    {
                                        double dHigh = Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        double dLow = Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]);
                                        double dATPTurnOver = 0.0;
                                        double dATPTotalVol = 0.0;

                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }
                                        else
                                        {
                                            // Turnover and volume go through Convert.ToInt64
                                            // before the division, so the average is computed from
                                            // whole-number totals. When total volume is empty both
                                            // stay 0, and the result is blanked further down.
                                            dATPTurnOver = Convert.ToInt64(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                            dATPTotalVol = Convert.ToInt64(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        }

                                        // Guards the division. Example: turnover 505,000 over
                                        // volume 250 gives "2020.00", which is then clamped
                                        // between the day's low and high.
                                        if (dATPTotalVol == 0) { dATPTotalVol = 1; }

                                        // The average is rounded to two decimals and formatted as
                                        // "0.00" before it is compared with the day's range.
                                        string temp = (Math.Round((dATPTurnOver / dATPTotalVol) * 1, 2)).ToString("0.00");

                                        if (temp.Trim().Equals(""))
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }
                                        else if (Convert.ToDouble(temp) > dHigh)
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = dHigh;
                                        }
                                        else if (Convert.ToDouble(temp) < dLow)
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = dLow;
                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = temp;
                                        }

                                        if (dr[TERMINAL_COLUMN_FOREX_ATP] != DBNull.Value)
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDecimal(dr[TERMINAL_COLUMN_FOREX_ATP]).ToString("0.00");
                                        }

                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }

                                    }
                                    else
                                    {
                                        dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                    }

                                    // m_nCurrentOI ends up holding the open interest of the last
                                    // non-empty row processed, which is the oldest such row when
                                    // input is newest first.
                                    if (Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]) != "")
                                    {
                                        m_nCurrentOI = Convert.ToInt32(ds.Tables[0].Rows[i]["nOpenInterest"]);
                                    }

                                    // CURRENCY rows get four-decimal formatting and treat a zero
                                    // total volume as blank. This overrides the volume and rate
                                    // values written above.
                                    if (m_nSegmentId == (int)CGlobalVariables.Segment.CURRENCY)
                                    {
                                        // Compares the text, so only a value that converts to
                                        // exactly "0" counts as zero. "0.0000" or an empty value
                                        // goes to the else branch.
                                        if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]) == "0")
                                        {
                                            dr["Volume"] = DBNull.Value;
                                            dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;
                                        }
                                        else
                                        {
                                            // Here Volume and Turnover come from the source's own
                                            // Volume and Turnover columns, replacing the
                                            // total-based values set above. An empty value makes
                                            // Convert.ToDecimal throw, and the outer catch ends
                                            // processing.
                                            dr["Volume"] = Convert.ToDecimal(ds.Tables[0].Rows[i]["Volume"]).ToString("0.0000");
                                            dr[TERMINAL_COLUMN_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TURNOVER]).ToString("0.0000");
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]).ToString("0.0000");
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]).ToString("0.0000");
                                        }

                                        // A rate is blanked only when its text is exactly
                                        // "0.0000". Any other form of zero is formatted and kept.
                                        if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]) == "0.0000")
                                        {
                                            dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]).ToString("0.0000");
                                        }

                                        if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]) == "0.0000")
                                        {
                                            dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]).ToString("0.0000");
                                        }
                                    }

                                    // A day is kept when it has volume, when its segment is INDEX,
                                    // AUCTION or CURRENCY, or, with no volume value at all, when
                                    // its segment is 3, 4, INDEX or AUCTION. Other zero-volume days are dropped.
                                    if (ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME] != DBNull.Value)
                                    {
                                        // InsertAt with the current row count appends, so output
                                        // order follows input order.
                                        if (m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.INDEX, null) || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.AUCTION, null) || Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]) > 0)     //  Add condition to add Index and Auction Records with 0 value.
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(dr, m_objDataSet.Tables[0].Rows.Count);
                                        }
                                        else if (m_nSegmentId == (int)CGlobalVariables.Segment.CURRENCY)
                                        {
                                            //Condtion to display Zero value for the Segment Currency.
                                            m_objDataSet.Tables[0].Rows.InsertAt(dr, m_objDataSet.Tables[0].Rows.Count);
                                        }
                                    }
                                    else if (m_nSegmentId == 3 || m_nSegmentId == 4 || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.INDEX, null) || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.AUCTION, null))
                                    {
                                        //Condition to display Forex Records even when dr["Volume"] value is null.
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, m_objDataSet.Tables[0].Rows.Count);
                                    }


                                    // Blanks empty cells in the last output row. If this day was
                                    // not kept, that is an earlier day's row, and an empty output
                                    // is swallowed.
                                    for (int dtCol = 0; dtCol <= m_objDataSet.Tables[0].Columns.Count - 1; dtCol++)
                                    {
                                        try
                                        {
                                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol]) == "")
                                            {
                                                m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol] = DBNull.Value;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                }
                                else if (m_strDurationString == WEEKLY_STRING)
                                {
                                    // DayOfWeek runs Sunday = 0 to Saturday = 6, so subtracting it
                                    // and adding 1 lands on the Monday of that week. Example: a
                                    // Wednesday (3) moves back 2 days. A Sunday (0) moves forward
                                    // one day to the following Monday, so Sunday rows join the
                                    // next week's bar.
                                    int nWeek = ((int)dtCurrent.DayOfWeek);
                                    // The first source row opens the first weekly bar. Unlike the
                                    // minute branch, this is keyed on the loop index, not on a
                                    // flag.
                                    if (i == 0)
                                    {
                                        dr = m_objDataSet.Tables[0].NewRow();
                                        // Example: a row on Thursday the 14th has DayOfWeek 4, so
                                        // it moves back 3 days to Monday the 11th.
                                        dtNow = dtCurrent.AddDays(-1 * nWeek + 1);
                                        string strTime = dtNow.ToString("dd MMM yyyy");
                                        // Reparsing the formatted date drops the time of day, so
                                        // the bar starts at midnight on that Monday.
                                        dtNow = DateTime.Parse(strTime);

                                        dr["dtDateTime"] = dtNow.ToString("dd MMM yyyy HH:mm:ss");
                                        dr[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE]);
                                        dr["nHighPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dr["nLowPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nLowPrice"]);
                                        dr[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NCLOSING_PRICE]);

                                        if (ds.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                        {
                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE])))
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]);
                                                dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]);
                                            }
                                        }

                                        if (Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]) != "0")
                                        {
                                            dr["nOpenInterest"] = Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]);
                                        }
                                        else
                                        {
                                            dr["nOpenInterest"] = DBNull.Value;
                                        }

                                        // Weekly bars sum each row's total volume into dTempVol.
                                        // The first row seeds the sum; an empty value starts it at
                                        // 0.
                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                        {
                                            dr["Volume"] = DBNull.Value;
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;

                                            dTempVol = 0;
                                        }
                                        else
                                        {
                                            // Both Volume and TotalVolume start as this row's
                                            // total. Volume then grows with each row folded in,
                                            // while TotalVolume keeps the first row's value.
                                            dr["Volume"] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);

                                            dTempVol = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        }

                                        // Turnover is seeded the same way as volume. Turnover is
                                        // shown as the running sum, while TotalTurnover keeps the
                                        // first row's figure.
                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER])))
                                        {
                                            dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;

                                            dTempTurnOver = 0;
                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_TURNOVER] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);

                                            dTempTurnOver = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                        }

                                        // The week's range starts from the first row and is
                                        // widened by the rows folded in later.
                                        dHighValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dLowValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]);

                                        // Same two-decimal average and clamp as the other
                                        // branches, for segments 3 and 4 only.
                                        if (m_nSegmentId == 4 || m_nSegmentId == 3)
                                        {
                                            if (dTempVol == 0) { dTempVol = 1; }

                                            string temp = (Math.Round((dTempTurnOver / dTempVol) * 1, 2)).ToString("0.00");

                                            if (temp.Trim().Equals(""))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }
                                            else if (Convert.ToDouble(temp) > dHighValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dHighValue;
                                            }
                                            else if (Convert.ToDouble(temp) < dLowValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dLowValue;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = temp;
                                            }

                                            if (dr[TERMINAL_COLUMN_FOREX_ATP] != DBNull.Value)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDecimal(dr[TERMINAL_COLUMN_FOREX_ATP]).ToString("0.00");
                                            }

                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }

                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }

                                        // Only the row that opens a weekly bar sets m_nCurrentOI.
                                        // Rows folded into the bar leave it unchanged.
                                        if (Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]) != "")
                                        {
                                            m_nCurrentOI = Convert.ToInt32(ds.Tables[0].Rows[i]["nOpenInterest"]);
                                        }

                                        // Same CURRENCY overrides as in daily mode: four decimals,
                                        // blanks for a "0" total volume and for "0.0000" rates.
                                        if (m_nSegmentId == (int)CGlobalVariables.Segment.CURRENCY)
                                        {
                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]) == "0")
                                            {
                                                dr["Volume"] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr["Volume"] = Convert.ToDecimal(ds.Tables[0].Rows[i]["Volume"]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TURNOVER]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]).ToString("0.0000");
                                            }

                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]) == "0.0000")
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]).ToString("0.0000");
                                            }

                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]) == "0.0000")
                                            {
                                                dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]).ToString("0.0000");
                                            }
                                        }


                                    }
                                    else if (DateTime.Compare(dtCurrent.AddDays(-1 * nWeek + 1).Date, dtNow) < 0)
                                    {
                                        // The row's Monday lies before the pending week's Monday,
                                        // so the pending week is closed and a new one opens at
                                        // this row's Monday.
                                        dtNow = dtCurrent.AddDays(-1 * nWeek + 1);
                                        string strTime = dtNow.ToString("dd MMM yyyy");
                                        dtNow = DateTime.Parse(strTime);

                                        // A week is kept when its Volume is empty or its segment
                                        // is INDEX, AUCTION or CURRENCY. The else-if keeps it only
                                        // with positive volume, so zero-volume weeks of other
                                        // segments are dropped. Convert.ToString sees DBNull as
                                        // empty.
                                        if (String.IsNullOrEmpty(Convert.ToString(dr["Volume"])) || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.INDEX, null) || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.AUCTION, null) || m_nSegmentId == (int)CGlobalVariables.Segment.CURRENCY)    //  Add condition to add Index and Auction Records with 0 value.
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(dr, m_objDataSet.Tables[0].Rows.Count);
                                        }
                                        else if (Convert.ToDouble(dr["Volume"]) > 0 || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.INDEX, null) || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.AUCTION, null))
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(dr, m_objDataSet.Tables[0].Rows.Count);
                                        }

                                        // Blanks empty cells in the last output row, which is an
                                        // earlier week when this one was dropped.
                                        for (int dtCol = 0; dtCol <= m_objDataSet.Tables[0].Columns.Count - 1; dtCol++)
                                        {
                                            try
                                            {
                                                if (Convert.ToString(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol]) == "")
                                                {
                                                    m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol] = DBNull.Value;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                            }
                                        }

                                        // New pending week opened from this row, stamped at its
                                        // Monday.
                                        dr = m_objDataSet.Tables[0].NewRow();
                                        dr["dtDateTime"] = dtNow.ToString("dd MMM yyyy HH:mm:ss");
                                        dr[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE]);
                                        dr["nHighPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dr["nLowPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nLowPrice"]);
                                        dr[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NCLOSING_PRICE]);

                                        if (ds.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                        {
                                            // Unlike the other branches, bid and ask are blanked
                                            // together when either one of them is empty.
                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE])) || String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE])))
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]);
                                                dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]);
                                            }
                                        }

                                        if (Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]) != "0")
                                        {
                                            dr["nOpenInterest"] = Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]);
                                        }
                                        else
                                        {
                                            dr["nOpenInterest"] = DBNull.Value;
                                        }

                                        // Seeds the new week's volume sum from this row. An empty
                                        // value clears Volume and restarts the sum at 0.
                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                        {
                                            dr["Volume"] = DBNull.Value;
                                            dr["Volume"] = DBNull.Value;

                                            dTempVol = 0;
                                        }
                                        else
                                        {
                                            dr["Volume"] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);

                                            dTempVol = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        }

                                        // Seeds the new week's turnover sum, which is cleared
                                        // together with TotalTurnover when the value is empty.
                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER])))
                                        {
                                            dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;

                                            dTempTurnOver = 0;
                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_TURNOVER] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);

                                            dTempTurnOver = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                        }

                                        // The new week's range starts from this row.
                                        dHighValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dLowValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]);


                                        // Average price for the newly opened week, for segments 3
                                        // and 4.
                                        if (m_nSegmentId == 4 || m_nSegmentId == 3)
                                        {
                                            if (dTempVol == 0) { dTempVol = 1; }

                                            string temp = (Math.Round((dTempTurnOver / dTempVol) * 1, 2)).ToString("0.00");

                                            if (temp.Trim().Equals(""))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }
                                            else if (Convert.ToDouble(temp) > dHighValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dHighValue;
                                            }
                                            else if (Convert.ToDouble(temp) < dLowValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dLowValue;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = temp;
                                            }

                                            if (dr[TERMINAL_COLUMN_FOREX_ATP] != DBNull.Value)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDecimal(dr[TERMINAL_COLUMN_FOREX_ATP]).ToString("0.00");
                                            }

                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }

                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }

                                        // CURRENCY formatting for the new week, identical to the
                                        // first-week case.
                                        if (m_nSegmentId == (int)CGlobalVariables.Segment.CURRENCY)
                                        {
                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]) == "0")
                                            {
                                                dr["Volume"] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr["Volume"] = Convert.ToDecimal(ds.Tables[0].Rows[i]["Volume"]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TURNOVER]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]).ToString("0.0000");
                                            }

                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]) == "0.0000")
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]).ToString("0.0000");
                                            }

                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]) == "0.0000")
                                            {
                                                dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]).ToString("0.0000");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The row falls in the pending week. Its opening
                                        // overwrites the bar's, so the bar ends with the opening
                                        // of the oldest row in the week.
                                        dr[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE]);

                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                        {
                                            dr["Volume"] = DBNull.Value;
                                        }
                                        else
                                        {
                                            // Adds this row's total to the week's volume. Example:
                                            // rows with totals 400, 350 and 250 give Volume 1000.
                                            // An empty total leaves the sum unchanged but blanks
                                            // Volume.
                                            dTempVol = dTempVol + Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                            dr["Volume"] = dTempVol;
                                        }

                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER])))
                                        {
                                            dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                        }
                                        else
                                        {
                                            // Turnover accumulates the same way, giving the week's
                                            // summed turnover.
                                            dTempTurnOver = dTempTurnOver + Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                            dr[TERMINAL_COLUMN_TURNOVER] = dTempTurnOver;
                                        }

                                        // The average is clamped against the range seen before
                                        // this row, because high and low are widened only at the
                                        // end of this block.
                                        if (m_nSegmentId == 4 || m_nSegmentId == 3)
                                        {
                                            if (dTempVol == 0) { dTempVol = 1; }

                                            string temp = (Math.Round((dTempTurnOver / dTempVol) * 1, 2)).ToString("0.00");

                                            if (temp.Trim().Equals(""))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }
                                            else if (Convert.ToDouble(temp) > dHighValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dHighValue;
                                            }
                                            else if (Convert.ToDouble(temp) < dLowValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dLowValue;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = temp;
                                            }

                                            if (dr[TERMINAL_COLUMN_FOREX_ATP] != DBNull.Value)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDecimal(dr[TERMINAL_COLUMN_FOREX_ATP]).ToString("0.00");
                                            }

                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }

                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }

                                        // For CURRENCY, these four values are taken from this row
                                        // alone, formatted to four decimals. They replace the
                                        // running sums written above for the pending bar.
                                        if (m_nSegmentId == (int)CGlobalVariables.Segment.CURRENCY)
                                        {
                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]) == "0")
                                            {
                                                dr["Volume"] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr["Volume"] = Convert.ToDecimal(ds.Tables[0].Rows[i]["Volume"]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TURNOVER]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]).ToString("0.0000");
                                            }

                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]) == "0.0000")
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]).ToString("0.0000");
                                            }

                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]) == "0.0000")
                                            {
                                                dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]).ToString("0.0000");
                                            }
                                        }
                                        // The week's high and low are widened only after the
                                        // average has been computed and formatted.
                                        if (Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]) > dHighValue)
                                        {
                                            dHighValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]);
                                            dr["nHighPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        }
                                        if (Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]) < dLowValue)
                                        {
                                            dLowValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]);
                                            dr["nLowPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nLowPrice"]);
                                        }
                                    }
                                }
                                else if (m_strDurationString == MONTHLY_STRING)
                                {
                                    // Day of month, used to step back to the first of the month.
                                    // Example: the 17th moves back 16 days to the 1st.
                                    int nMonth = dtCurrent.Day;
                                    // The first source row opens the first monthly bar, built the
                                    // same way as the first weekly bar.
                                    if (i == 0)
                                    {
                                        dr = m_objDataSet.Tables[0].NewRow();
                                        // Reparsing below drops the time, so the bar is stamped at
                                        // midnight on the 1st.
                                        dtNow = dtCurrent.AddDays(-1 * nMonth + 1);
                                        string strTime = dtNow.ToString("dd MMM yyyy");
                                        dtNow = DateTime.Parse(strTime);

                                        dr["dtDateTime"] = dtNow.ToString("dd MMM yyyy HH:mm:ss");
                                        dr[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE]);
                                        dr["nHighPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dr["nLowPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nLowPrice"]);
                                        dr[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NCLOSING_PRICE]);

                                        if (ds.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                        {
                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE])))
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]);
                                                dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]);
                                            }
                                        }

                                        if (Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]) != "0")
                                        {
                                            dr["nOpenInterest"] = Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]);
                                        }
                                        else
                                        {
                                            dr["nOpenInterest"] = DBNull.Value;
                                        }

                                        // Seeds the month's volume sum from this row, as in weekly
                                        // mode.
                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                        {
                                            dr["Volume"] = DBNull.Value;
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;

                                            dTempVol = 0;
                                        }
                                        else
                                        {
                                            dr["Volume"] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);

                                            dTempVol = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        }

                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER])))
                                        {
                                            dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;

                                            dTempTurnOver = 0;
                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_TURNOVER] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);

                                            dTempTurnOver = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                        }

                                        dHighValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dLowValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]);

                                        // Average price of the opening monthly bar, for segments 3
                                        // and 4 only.
                                        if (m_nSegmentId == 4 || m_nSegmentId == 3)
                                        {
                                            if (dTempVol == 0) { dTempVol = 1; }

                                            string temp = (Math.Round((dTempTurnOver / dTempVol) * 1, 2)).ToString("0.00");

                                            if (temp.Trim().Equals(""))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }
                                            else if (Convert.ToDouble(temp) > dHighValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dHighValue;
                                            }
                                            else if (Convert.ToDouble(temp) < dLowValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dLowValue;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = temp;
                                            }

                                            if (dr[TERMINAL_COLUMN_FOREX_ATP] != DBNull.Value)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDecimal(dr[TERMINAL_COLUMN_FOREX_ATP]).ToString("0.00");
                                            }

                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }

                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }

                                        if (Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]) != "")
                                        {
                                            m_nCurrentOI = Convert.ToInt32(ds.Tables[0].Rows[i]["nOpenInterest"]);
                                        }

                                        // Four-decimal CURRENCY formatting for the monthly bar,
                                        // identical to the other bars.
                                        if (m_nSegmentId == (int)CGlobalVariables.Segment.CURRENCY)
                                        {
                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]) == "0")
                                            {
                                                dr["Volume"] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr["Volume"] = Convert.ToDecimal(ds.Tables[0].Rows[i]["Volume"]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TURNOVER]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]).ToString("0.0000");
                                            }

                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]) == "0.0000")
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]).ToString("0.0000");
                                            }

                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]) == "0.0000")
                                            {
                                                dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]).ToString("0.0000");
                                            }
                                        }

                                    }
                                    else if (DateTime.Compare(dtCurrent.Date, dtNow.Date) < 0)
                                    {
                                        // A row dated before the pending bar's first-of-month
                                        // belongs to an earlier month, so the pending month is
                                        // closed. dtNow then moves to this row's first-of-month.
                                        dtNow = dtCurrent.AddDays(-1 * nMonth + 1);
                                        string strTime = dtNow.ToString("dd MMM yyyy");
                                        dtNow = DateTime.Parse(strTime);

                                        // Same keep rule as for weeks: empty Volume, or an INDEX,
                                        // AUCTION or CURRENCY segment, or positive volume.
                                        if (String.IsNullOrEmpty(Convert.ToString(dr["Volume"])) || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.INDEX, null) || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.AUCTION, null) || m_nSegmentId == (int)CGlobalVariables.Segment.CURRENCY)    //  Add condition to add Index and Auction Records with 0 value.
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(dr, m_objDataSet.Tables[0].Rows.Count);
                                        }
                                        else if (Convert.ToDouble(dr["Volume"]) > 0 || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.INDEX, null) || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.AUCTION, null))
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(dr, m_objDataSet.Tables[0].Rows.Count);
                                        }

                                        // Blanks empty cells in whichever row is now last in the
                                        // output.
                                        for (int dtCol = 0; dtCol <= m_objDataSet.Tables[0].Columns.Count - 1; dtCol++)
                                        {
                                            try
                                            {
                                                if (Convert.ToString(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol]) == "")
                                                {
                                                    m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol] = DBNull.Value;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                            }
                                        }

                                        // New pending month opened from this row.
                                        dr = m_objDataSet.Tables[0].NewRow();
                                        dr["dtDateTime"] = dtNow.ToString("dd MMM yyyy HH:mm:ss");
                                        dr[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE]);
                                        dr["nHighPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dr["nLowPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nLowPrice"]);
                                        dr[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NCLOSING_PRICE]);

                                        if (ds.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                        {
                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE])))
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]);
                                                dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]);
                                            }
                                        }

                                        if (Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]) != "0")
                                        {
                                            dr["nOpenInterest"] = Convert.ToString(ds.Tables[0].Rows[i]["nOpenInterest"]);
                                        }
                                        else
                                        {
                                            dr["nOpenInterest"] = DBNull.Value;
                                        }

                                        // Restarts the month's volume sum from this row.
                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                        {
                                            dr["Volume"] = DBNull.Value;
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;

                                            dTempVol = 0;
                                        }
                                        else
                                        {
                                            dr["Volume"] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                            dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);

                                            dTempVol = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                        }

                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER])))
                                        {
                                            dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;

                                            dTempTurnOver = 0;
                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_TURNOVER] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                            dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);

                                            dTempTurnOver = Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                        }


                                        dHighValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        dLowValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]);

                                        // Average price for the newly opened month, for segments 3
                                        // and 4.
                                        if (m_nSegmentId == 4 || m_nSegmentId == 3)
                                        {
                                            if (dTempVol == 0) { dTempVol = 1; }

                                            string temp = (Math.Round((dTempTurnOver / dTempVol) * 1, 2)).ToString("0.00");

                                            if (temp.Trim().Equals(""))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }
                                            else if (Convert.ToDouble(temp) > dHighValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dHighValue;
                                            }
                                            else if (Convert.ToDouble(temp) < dLowValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dLowValue;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = temp;
                                            }

                                            if (dr[TERMINAL_COLUMN_FOREX_ATP] != DBNull.Value)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDecimal(dr[TERMINAL_COLUMN_FOREX_ATP]).ToString("0.00");
                                            }

                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }

                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }

                                        // CURRENCY formatting for the new month.
                                        if (m_nSegmentId == (int)CGlobalVariables.Segment.CURRENCY)
                                        {
                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]) == "0")
                                            {
                                                dr["Volume"] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr["Volume"] = Convert.ToDecimal(ds.Tables[0].Rows[i]["Volume"]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TURNOVER]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]).ToString("0.0000");
                                            }

                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]) == "0.0000")
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]).ToString("0.0000");
                                            }

                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]) == "0.0000")
                                            {
                                                dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]).ToString("0.0000");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The row falls in the pending month. As with weeks, the
                                        // oldest row's opening ends up in the bar.
                                        dr[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE]);

                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                        {
                                            dr["Volume"] = DBNull.Value;
                                        }
                                        else
                                        {
                                            // Adds this row's total to the month's volume sum.
                                            dTempVol = dTempVol + Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]);
                                            dr["Volume"] = dTempVol;
                                        }

                                        if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER])))
                                        {
                                            dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                        }
                                        else
                                        {
                                            // Adds this row's turnover to the month's turnover
                                            // sum.
                                            dTempTurnOver = dTempTurnOver + Convert.ToDouble(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                                            dr[TERMINAL_COLUMN_TURNOVER] = dTempTurnOver;
                                        }

                                        // The clamp again uses the high and low from before this
                                        // row is folded in.
                                        if (m_nSegmentId == 4 || m_nSegmentId == 3)
                                        {
                                            if (dTempVol == 0) { dTempVol = 1; }
                                            string temp = (Math.Round((dTempTurnOver / dTempVol) * 1, 2)).ToString("0.00");

                                            if (temp.Trim().Equals(""))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }
                                            else if (Convert.ToDouble(temp) > dHighValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dHighValue;
                                            }
                                            else if (Convert.ToDouble(temp) < dLowValue)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = dLowValue;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = temp;
                                            }

                                            if (dr[TERMINAL_COLUMN_FOREX_ATP] != DBNull.Value)
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDecimal(dr[TERMINAL_COLUMN_FOREX_ATP]).ToString("0.00");
                                            }

                                            if (String.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME])))
                                            {
                                                dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                            }

                                        }
                                        else
                                        {
                                            dr[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }

                                        // For CURRENCY, these values come from this row alone and
                                        // replace the running sums just written.
                                        if (m_nSegmentId == (int)CGlobalVariables.Segment.CURRENCY)
                                        {
                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]) == "0")
                                            {
                                                dr["Volume"] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TURNOVER] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TOTALVOLUME] = DBNull.Value;
                                                dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr["Volume"] = Convert.ToDecimal(ds.Tables[0].Rows[i]["Volume"]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TURNOVER]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTALVOLUME]).ToString("0.0000");
                                                dr[TERMINAL_COLUMN_TOTAL_TURNOVER] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_TOTAL_TURNOVER]).ToString("0.0000");
                                            }

                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]) == "0.0000")
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NBID_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NBID_RATE]).ToString("0.0000");
                                            }

                                            if (Convert.ToString(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]) == "0.0000")
                                            {
                                                dr[TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                                            }
                                            else
                                            {
                                                dr[TERMINAL_COLUMN_NASK_RATE] = Convert.ToDecimal(ds.Tables[0].Rows[i][TERMINAL_COLUMN_NASK_RATE]).ToString("0.0000");
                                            }
                                        }

                                        // The month's high and low are widened after the average
                                        // has been set.
                                        if (Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]) > dHighValue)
                                        {
                                            dHighValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nHighPrice"]);
                                            dr["nHighPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nHighPrice"]);
                                        }
                                        if (Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]) < dLowValue)
                                        {
                                            dLowValue = Convert.ToDouble(ds.Tables[0].Rows[i]["nLowPrice"]);
                                            dr["nLowPrice"] = Convert.ToString(ds.Tables[0].Rows[i]["nLowPrice"]);
                                        }
                                    }
                                }

                                // Checked after every row in all four durations, so output never
                                // grows past the cap. Once the cap is hit, the pending bar in dr
                                // is not appended.
                                if (m_objDataSet.Tables[0].Rows.Count == DEFAULT_NO_OF_RECORDS)
                                {
                                    break;
                                }
                            }
                            // After a loop that stopped short of the cap, the pending bar still in
                            // dr is appended for weekly and monthly bars. The pending minute bar
                            // is not appended here.
                            if (m_objDataSet.Tables[0].Rows.Count < DEFAULT_NO_OF_RECORDS)
                            {
                                // Daily rows are appended inside the loop, so the pending bar
                                // exists only for weekly and monthly durations.
                                if (m_strDurationString == WEEKLY_STRING || m_strDurationString == MONTHLY_STRING)
                                {
                                    // Keeps the final bar when it has a Volume value or its
                                    // segment is INDEX or AUCTION. A bar with an empty Volume goes
                                    // to the else-if and is also kept.
                                    if (dr["Volume"] != DBNull.Value || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.INDEX, null) || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.AUCTION, null)) //  Add condition to add Index and Auction Records with 0 value.
                                    {
                                        // Keeps the final bar when its segment is INDEX or
                                        // AUCTION, or its Volume is positive. A zero-volume bar is
                                        // appended only for CURRENCY.
                                        if (m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.INDEX, null) || m_nSegmentId == Convert.ToInt32(CGlobalVariables.Segment.AUCTION, null) || Convert.ToDouble(dr["Volume"]) > 0)
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(dr, m_objDataSet.Tables[0].Rows.Count);
                                        }
                                        else if (m_nSegmentId == (int)CGlobalVariables.Segment.CURRENCY)
                                        {
                                            //Condition to Display zero value
                                            m_objDataSet.Tables[0].Rows.InsertAt(dr, m_objDataSet.Tables[0].Rows.Count);
                                        }
                                    }
                                    else if (dr["Volume"] == DBNull.Value)
                                    {
                                        // A final bar with no volume at all is appended for every
                                        // segment, unlike a bar with a volume of zero.
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, m_objDataSet.Tables[0].Rows.Count);
                                    }
                                    // Final blanking pass over the last output row, whether or not
                                    // the pending bar was appended.
                                    for (int dtCol = 0; dtCol <= m_objDataSet.Tables[0].Columns.Count - 1; dtCol++)
                                    {
                                        try
                                        {
                                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol]) == "")
                                            {
                                                m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][dtCol] = DBNull.Value;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
            }
        }
    }
}
