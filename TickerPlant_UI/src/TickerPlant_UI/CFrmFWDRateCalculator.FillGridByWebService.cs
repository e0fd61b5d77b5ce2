/*
 * Rebuilds the forward-rate calculator's two grids from the data already held in m_objDataSet.
 * FillGridByWebService first resets the input grid m_dgvGridViewForwards to one row. It then
 * branches on the currency combo text and the "Month End Rates" / "Month Wise Rates" combo text to
 * choose which rows to bind to m_dgvGridView. As it goes, it fills m_objSymbolAndDateHashTable
 * with symbol-to-date pairs and loads the same symbols into two combo cells of the input row. It
 * ends by setting the window title and Tag from a last-update-time string. m_objDataSet,
 * l_objFwdDataView, the m_dtCalculate* dates and m_strHolidayList must be set before the call.
 * GetDates only reformats a date string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;


namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Every step runs inside one try block, so any exception stops the fill part-way and is
        /// only logged. After such a failure the combos, the hashtable and the bound grid can be
        /// half-built, and the title keeps its earlier text. Missing tables, an empty timestamp
        /// table, or a column at index 0 or 5 that is not a combo column all end here.
        /// </summary>
        private void FillGridByWebService()
        {
            try
            {
                // Cleared first, so that a fill which finds no timestamp leaves no last-update
                // value from an earlier call.
                m_strTempLUT = "";
                String l_strSelectedText = m_TPComboBoxMonthRates.Text;
                DataGridViewComboBoxCell l_objComboBoxCell = new DataGridViewComboBoxCell();
                DataGridViewComboBoxCell l_objComboBoxCell1 = new DataGridViewComboBoxCell();
                String l_strSymbolName;
                // Recreated on each call, so symbol lookups only see the symbols loaded by this
                // fill. Each Add below is guarded by ContainsKey because Hashtable.Add throws
                // ArgumentException on a duplicate key.
                m_objSymbolAndDateHashTable = new Hashtable();

                // The input grid is cut back to exactly one row. The calls below can then address
                // it as row 0.
                m_dgvGridViewForwards.Rows.Clear();
                m_dgvGridViewForwards.Rows.Add();
                // The DefaultValuesNeeded handler is called directly with a null sender. This
                // gives row 0 the same defaults that a user-added new row would get, so the
                // handler must not depend on its sender.
                DataGridViewRowEventArgs l_objEventArgs = new DataGridViewRowEventArgs(m_dgvGridViewForwards.Rows[0]);
                m_dgvGridViewForward_DefaultValuesNeeded(null, l_objEventArgs);
                // These casts assume columns 0 and 5 of the input grid are
                // DataGridViewComboBoxColumn. Otherwise an InvalidCastException ends the fill in
                // the outer catch. The cells created above are discarded here.
                l_objComboBoxCell = (DataGridViewComboBoxCell)m_dgvGridViewForwards[0, 0];
                l_objComboBoxCell1 = (DataGridViewComboBoxCell)m_dgvGridViewForwards[5, 0];
                // Both cells are made editable and emptied, so items from an earlier currency or
                // mode never mix with the new list.
                l_objComboBoxCell.ReadOnly = false;
                l_objComboBoxCell1.ReadOnly = false;
                l_objComboBoxCell.Items.Clear();
                l_objComboBoxCell1.Items.Clear();

                // "Select" is always the first item in both lists. Setting Value to "Select" later
                // therefore matches an existing item, which a DataGridViewComboBoxCell needs in
                // order to show its value without a data error.
                l_objComboBoxCell.Items.Add("Select");
                l_objComboBoxCell1.Items.Add("Select");

                // With no tables, nothing is bound and the title is left alone. The input row
                // still keeps its emptied combos holding only "Select".
                if (m_objDataSet.Tables.Count != 0)
                {
                    // Reset here, so that a branch which never reaches a timestamp table puts an
                    // empty last-update part into the title.
                    m_strLastUpdateTime = "";

                    if (m_objDataSet.Tables.Count != 0)
                    {
                        // A fresh table is needed because the month-wise paths add their columns
                        // by name. Adding the same column name to a reused table would throw
                        // DuplicateNameException.
                        m_objDataTableNew = new DataTable();
                        // A currency name outside both case lists matches no case. The grid
                        // binding and the title are then left unchanged, but DisableSorting still
                        // runs.
                        switch (m_TPComboBoxCurrencyName.Text)
                        {
                            case "USDINR":
                                // USDINR needs at least five tables, because it reads table 1 for
                                // month-end rows and table 4 for the timestamp. With fewer tables
                                // only the title and Tag are rewritten.
                                if (m_objDataSet.Tables.Count > 4)
                                {
                                    // For USDINR this loop runs in both modes, so
                                    // m_dtUSDINRCOMPmonthEndDataTable gains rows even when the
                                    // month-wise view is chosen. Only the combo and hashtable work
                                    // inside it depends on the mode.
                                    for (int Tableindex = 0; Tableindex < m_objDataSet.Tables[1].Rows.Count; Tableindex++)
                                    {
                                        // Only rows of table 1 with a negative nOrder are treated
                                        // as month-end entries. A null nOrder makes
                                        // Convert.ToInt32 return 0, which skips the row.
                                        if (Convert.ToInt32(m_objDataSet.Tables[1].Rows[Tableindex]["nOrder"]) < 0)
                                        {
                                            // The "Mid" column is added lazily, on the first
                                            // qualifying row only. Later calls find it already
                                            // present.
                                            if (!m_dtUSDINRCOMPmonthEndDataTable.Columns.Contains("Mid"))
                                            {
                                                m_dtUSDINRCOMPmonthEndDataTable.Columns.Add("Mid");
                                            }

                                            DataRow l_objDataRow = m_dtUSDINRCOMPmonthEndDataTable.NewRow();
                                            // The serial number is the row's position in table 1,
                                            // not a count of copied rows. If only rows 0 and 2
                                            // qualify, they get serial numbers 1 and 3.
                                            l_objDataRow[TERMINAL_COLUMN_SR_NO] = (Tableindex + 1);
                                            l_objDataRow[TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_objDataSet.Tables[1].Rows[Tableindex][TERMINAL_COLUMN_SLAST_FORWARD_DATE];
                                            l_objDataRow[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL] = m_objDataSet.Tables[1].Rows[Tableindex][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL];
                                            // DataRowCollection.InsertAt appends the row when the
                                            // index is beyond the current row count. With the gaps
                                            // above, rows therefore still land in table-1 order.
                                            m_dtUSDINRCOMPmonthEndDataTable.Rows.InsertAt(l_objDataRow, Tableindex);

                                            // Symbols and dates are collected for the combos and
                                            // the hashtable only in month-end mode. Each symbol
                                            // comes from the sMonthSymbol column rather than the
                                            // displayed symbol column.
                                            if (m_TPComboBoxMonthRates.Text == "Month End Rates")
                                            {
                                                l_strSymbolName = Convert.ToString(m_objDataSet.Tables[1].Rows[Tableindex]["sMonthSymbol"]);
                                                // A blank sMonthSymbol keeps the grid row but gives
                                                // it no combo entry and no date mapping. A null
                                                // value converts to an empty string and is skipped
                                                // in the same way.
                                                if (l_strSymbolName.Trim() != "")
                                                {
                                                    // The first date seen for a symbol wins. A repeated
                                                    // symbol is still added to both combo lists again,
                                                    // so it can show twice.
                                                    if (!m_objSymbolAndDateHashTable.ContainsKey(l_strSymbolName))
                                                    {
                                                        m_objSymbolAndDateHashTable.Add(l_strSymbolName, m_objDataSet.Tables[1].Rows[Tableindex][TERMINAL_COLUMN_SLAST_FORWARD_DATE]);
                                                    }

                                                    l_objComboBoxCell.Items.Add(l_strSymbolName);
                                                    l_objComboBoxCell1.Items.Add(l_strSymbolName);
                                                }
                                            }
                                        }
                                    }

                                    // Both combos end with "Select", then the month-end symbols,
                                    // then TERMINAL_COLUMN_CUSTOM as the last choice. Each is then
                                    // reset to "Select".
                                    if (m_TPComboBoxMonthRates.Text == "Month End Rates")
                                    {
                                        l_objComboBoxCell.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                        l_objComboBoxCell1.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                        l_objComboBoxCell.Value = "Select";
                                        l_objComboBoxCell1.Value = "Select";
                                        // The grid is cleared first because assigning the same
                                        // DataTable object again would not make it rebind.
                                        // Clearing and reassigning makes it regenerate its columns
                                        // and rows.
                                        m_dgvGridView.DataSource = null;
                                        m_dgvGridView.DataSource = m_dtUSDINRCOMPmonthEndDataTable;
                                        // If table 4 has no timestamp column, m_strLastUpdateTime
                                        // stays empty from the reset above. Rows[0] is read
                                        // without a row-count check, so an empty table 4 throws
                                        // into the outer catch.
                                        if (m_objDataSet.Tables[4].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                        {
                                            if (m_objDataSet.Tables[4].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                            {
                                                // The stored value is turned into a string and
                                                // parsed back with Convert.ToDateTime, so both steps
                                                // use the current culture. The result is shifted by
                                                // TICKERPLANT_TIME_ZONE_OFFSET seconds: an offset of
                                                // 3600 moves it one hour later. It is then formatted
                                                // with the full month name.
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm:ss");
                                                m_strTempLUT = m_strLastUpdateTime;
                                                // m_strTempLUT keeps the bare formatted time. The
                                                // title string gets a "   LUT : " prefix.
                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                // " IST" is added only when the offset is zero, that
                                                // is, when the stored time is shown without a shift.
                                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                                    m_strLastUpdateTime += " IST";
                                            }
                                            else
                                                m_strLastUpdateTime = "";
                                        }
                                    }
                                    else if (m_TPComboBoxMonthRates.Text == "Month Wise Rates")
                                    {
                                        // Serial numbers start at 1 and are taken with
                                        // post-increment. The 19 rows added below therefore get 1
                                        // to 19 in order.
                                        int l_nSrNo = 1;

                                        TimeSpan dtdiff;
                                        DateTime dtvalid;

                                        // Unlike the non-USDINR month-wise table, Mid comes right
                                        // after the forward columns and nInstrumentType and
                                        // sSymbol come last. Code that reads these columns by
                                        // position must allow for the two orders.
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_SR_NO);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL);
                                        m_objDataTableNew.Columns.Add("Days");
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_SLAST_FORWARD_DATE);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_NBID_RATE);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_NASK_RATE);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_BID_PERCENT);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_ASK_PERCENT);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_FORWARD_BID);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_FORWARD_ASK);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_MID);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_NOPEN);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_NHIGH_RATE);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_NLOW_RATE);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_NCLOSERATE);
                                        m_objDataTableNew.Columns.Add("Source");
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_TIMESTAMP);
                                        m_objDataTableNew.Columns.Add("nInstrumentType");
                                        m_objDataTableNew.Columns.Add("sSymbol");
                                        // The spot row has an empty Days value. Each Rows.Add
                                        // passes only twelve values, so the columns after the
                                        // twelfth stay DBNull. The rate columns are left blank to
                                        // be filled elsewhere.
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, TERMINAL_SPOT, "", m_dtCalculateSpotdate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                                        // ON spans current date to T+1, TN spans T+1 to spot, and
                                        // SN spans spot to T+3. Each gap is counted from the
                                        // previous date, not from spot. With T+1 two days after
                                        // today, the ON row shows 2.
                                        dtdiff = m_dtCalculateT1date - m_dtCalculateCurrentDate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "ON", dtdiff.Days, m_dtCalculateT1date.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                                        // TimeSpan.Days drops any time-of-day part. The Days
                                        // values therefore match only when these DateTime fields
                                        // hold midnight times.
                                        dtdiff = m_dtCalculateSpotdate - m_dtCalculateT1date;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "TN", dtdiff.Days, m_dtCalculateSpotdate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                                        dtdiff = m_dtCalculateT3date - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "SN", dtdiff.Days, m_dtCalculateT3date.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                                        // Each weekly and monthly tenor takes a raw date counted
                                        // from spot. It passes that date with m_strHolidayList to
                                        // GetValidDateforMonthlySystem and shows the returned
                                        // date. Days is measured from spot to the returned date,
                                        // not to the raw date.
                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(7), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "1W", dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(14), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "2W", dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(21), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "3W", dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                                        // AddMonths keeps the day of the month but clamps it to
                                        // the target month's length. A spot on the 31st plus one
                                        // month in a 30-day month gives the 30th before the
                                        // holiday adjustment.
                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(1), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, TERMINAL_COLUMN_DISPLAY_NAME_1M, dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");

                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(2), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "2M", dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");

                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(3), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, TERMINAL_COLUMN_DISPLAY_NAME_3M, dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");

                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(4), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "4M", dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");

                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(5), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "5M", dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");

                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(6), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "6M", dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");

                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(7), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "7M", dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");

                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(8), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "8M", dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");

                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(9), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "9M", dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");

                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(10), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "10M", dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");

                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(11), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "11M", dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");

                                        // The twelve-month tenor uses AddYears(1) rather than
                                        // AddMonths(12). From a spot on 29 February, either one
                                        // lands on 28 February.
                                        dtvalid = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(1), m_strHolidayList);
                                        dtdiff = dtvalid - m_dtCalculateSpotdate;
                                        m_objDataTableNew.Rows.Add(l_nSrNo++, "12M", dtdiff.Days, dtvalid.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                                        // The table is bound before the loop below reads it back.
                                        // The grid and the combo lists are built from the same 19
                                        // rows.
                                        m_dgvGridView.DataSource = m_objDataTableNew;

                                        // The combos list the tenors in grid order. The spot row
                                        // is skipped, so the first listed choice after "Select" is
                                        // the overnight row.
                                        for (int nCount = 0; nCount < m_objDataTableNew.Rows.Count; nCount++)
                                        {
                                            l_strSymbolName = Convert.ToString(m_objDataTableNew.Rows[nCount][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL]);
                                            if (l_strSymbolName != TERMINAL_SPOT)
                                            {
                                                // After the key has just been added,
                                                // ContainsKey("12M") is already true, so the inner
                                                // Add never runs. The date for 12M comes from the
                                                // outer Add like every other tenor.
                                                if (!m_objSymbolAndDateHashTable.ContainsKey(l_strSymbolName))
                                                {
                                                    m_objSymbolAndDateHashTable.Add(l_strSymbolName, m_objDataTableNew.Rows[nCount][TERMINAL_COLUMN_SLAST_FORWARD_DATE]);
                                                    if (l_strSymbolName == "12M" && !m_objSymbolAndDateHashTable.ContainsKey("12M"))
                                                    {
                                                        m_objSymbolAndDateHashTable.Add("12M", m_objDataTableNew.Rows[nCount][TERMINAL_COLUMN_SLAST_FORWARD_DATE]);
                                                    }
                                                }

                                                // Every non-spot tenor is offered in both combos,
                                                // even one whose date was already in the hashtable.
                                                l_objComboBoxCell.Items.Add(l_strSymbolName);
                                                l_objComboBoxCell1.Items.Add(l_strSymbolName);
                                            }
                                        }

                                        // As in month-end mode, TERMINAL_COLUMN_CUSTOM is the last
                                        // choice and both combos show "Select" afterwards.
                                        l_objComboBoxCell.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                        l_objComboBoxCell1.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                        l_objComboBoxCell.Value = "Select";
                                        l_objComboBoxCell1.Value = "Select";

                                        // USDINR month-wise also reads its timestamp from table 4,
                                        // with the same parse, shift and " IST" rules as month-end
                                        // mode.
                                        if (m_objDataSet.Tables[4].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                        {
                                            if (m_objDataSet.Tables[4].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                            {
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm:ss");
                                                m_strTempLUT = m_strLastUpdateTime;
                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                                    m_strLastUpdateTime += " IST";
                                            }
                                            else
                                                m_strLastUpdateTime = "";
                                        }
                                    }
                                }
                                // The caption is shown only when IsTitleVisible is set, but Tag
                                // always carries the same text. Code that reads the title back can
                                // therefore rely on Tag. For USDINR the text includes
                                // m_strFWDCalcMonthRates.
                                if (this.IsTitleVisible)
                                {
                                    this.Text = "FWD-Rate Calc - USDINR " + m_strFWDCalcMonthRates + " " + m_strLastUpdateTime;
                                }
                                this.Tag = "FWD-Rate Calc - USDINR " + m_strFWDCalcMonthRates + " " + m_strLastUpdateTime;
                                break;

                            // All of these currencies share one path. Within it, their combo
                            // contents differ only in which tenors are filtered out below.
                            case "EURUSD":
                            case "AUDUSD":
                            case "GBPUSD":
                            case "USDCHF":
                            case "USDCAD":
                            case "USDJPY":
                            case "EURINR":
                            case "JPYINR":
                            case "GBPINR":
                            case "AUDINR":
                            case "CHFINR":
                            case "NZDUSD":
                            case "NZDINR":
                            case "SGDINR":
                            case "NOKINR":
                            case "USDSGD":
                            case "USDNOK":
                            case "USDMYR":
                            case "CADINR":
                            case "THBINR":
                            case "ZARINR":
                            case "AEDINR":
                            case "CNYINR":
                            case "USDZAR":
                            case "USDPLN":
                            case "NDFINR":
                            case "USDSEK":
                            case "AEDUSD":
                                // Month-wise mode needs four tables, because it reads its
                                // timestamp from table 3. Month-end mode needs five, which is
                                // checked again on the next condition. With three tables or fewer,
                                // only the title and Tag change.
                                if (m_objDataSet.Tables.Count > 3)
                                {
                                    // With "Month End Rates" but only four tables, neither block
                                    // below runs. The grid keeps its earlier binding, and the
                                    // title has an empty update time.
                                    if (m_TPComboBoxMonthRates.Text == "Month End Rates" && m_objDataSet.Tables.Count > 4)
                                    {
                                        // This month-end copy follows the same rules as the USDINR
                                        // one. It uses negative nOrder rows, serial numbers by
                                        // table-1 position, sMonthSymbol for the combos, and a
                                        // first-wins date mapping. Here it runs only in month-end
                                        // mode.
                                        for (int Tableindex = 0; Tableindex < m_objDataSet.Tables[1].Rows.Count; Tableindex++)
                                        {
                                            if (Convert.ToInt32(m_objDataSet.Tables[1].Rows[Tableindex]["nOrder"]) < 0)
                                            {
                                                if (!m_dtUSDINRCOMPmonthEndDataTable.Columns.Contains("Mid"))
                                                {
                                                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add("Mid");
                                                }

                                                DataRow l_objDataRow = m_dtUSDINRCOMPmonthEndDataTable.NewRow();
                                                l_objDataRow[TERMINAL_COLUMN_SR_NO] = (Tableindex + 1);
                                                l_objDataRow[TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_objDataSet.Tables[1].Rows[Tableindex][TERMINAL_COLUMN_SLAST_FORWARD_DATE];
                                                l_objDataRow[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL] = m_objDataSet.Tables[1].Rows[Tableindex][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL];
                                                // The rows go into the table named
                                                // m_dtUSDINRCOMPmonthEndDataTable for these
                                                // currencies too, so both month-end paths fill and
                                                // bind one shared table.
                                                m_dtUSDINRCOMPmonthEndDataTable.Rows.InsertAt(l_objDataRow, Tableindex);

                                                if (m_TPComboBoxMonthRates.Text == "Month End Rates")
                                                {
                                                    l_strSymbolName = Convert.ToString(m_objDataSet.Tables[1].Rows[Tableindex]["sMonthSymbol"]);
                                                    if (l_strSymbolName.Trim() != "")
                                                    {
                                                        if (!m_objSymbolAndDateHashTable.ContainsKey(l_strSymbolName))
                                                        {
                                                            m_objSymbolAndDateHashTable.Add(l_strSymbolName, m_objDataSet.Tables[1].Rows[Tableindex][TERMINAL_COLUMN_SLAST_FORWARD_DATE]);
                                                        }

                                                        l_objComboBoxCell.Items.Add(l_strSymbolName);
                                                        l_objComboBoxCell1.Items.Add(l_strSymbolName);
                                                    }
                                                }
                                            }
                                        }

                                        // Same item order as the USDINR lists: "Select" first, the
                                        // month symbols next, TERMINAL_COLUMN_CUSTOM last.
                                        l_objComboBoxCell.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                        l_objComboBoxCell1.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                        l_objComboBoxCell.Value = "Select";
                                        l_objComboBoxCell1.Value = "Select";
                                        // Cleared before rebinding, so the grid regenerates even
                                        // when it already shows this same table object.
                                        m_dgvGridView.DataSource = null;
                                        m_dgvGridView.DataSource = m_dtUSDINRCOMPmonthEndDataTable;
                                        // The month-end timestamp comes from table 4 here as well.
                                        // It is parsed, shifted and suffixed exactly as in the
                                        // USDINR branch.
                                        if (m_objDataSet.Tables[4].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                        {
                                            if (m_objDataSet.Tables[4].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                            {
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm:ss");
                                                m_strTempLUT = m_strLastUpdateTime;
                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                                    m_strLastUpdateTime += " IST";
                                            }
                                            else
                                                m_strLastUpdateTime = "";
                                        }
                                    }
                                    // This is a separate if, not an else-if, but the two mode
                                    // texts cannot both match. At most one of the two blocks runs.
                                    if (m_TPComboBoxMonthRates.Text == "Month Wise Rates")
                                    {
                                        // In this column order, nInstrumentType and sSymbol come
                                        // before Mid, unlike the USDINR month-wise table.
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_SR_NO);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL);
                                        m_objDataTableNew.Columns.Add("Days");
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_SLAST_FORWARD_DATE);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_NBID_RATE);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_NASK_RATE);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_BID_PERCENT);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_ASK_PERCENT);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_FORWARD_BID);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_FORWARD_ASK);
                                        // The sSymbol column receives each row's raw symbol from
                                        // the view, alongside the display symbol column.
                                        m_objDataTableNew.Columns.Add("nInstrumentType");
                                        m_objDataTableNew.Columns.Add("sSymbol");
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_MID);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_NOPEN);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_NHIGH_RATE);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_NLOW_RATE);
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_NCLOSERATE);
                                        m_objDataTableNew.Columns.Add("Source");
                                        m_objDataTableNew.Columns.Add(TERMINAL_COLUMN_TIMESTAMP);

                                        // Rows are copied from l_objFwdDataView in its current
                                        // order, including any sort or filter set on that view.
                                        // Only the symbol, sSymbol, Days and date columns are
                                        // filled. Rate columns stay DBNull.
                                        for (int i = 0; i < l_objFwdDataView.Count; i++)
                                        {
                                            // Each row has its own try with an empty catch, so one
                                            // bad row does not stop the loop. The exception is
                                            // neither logged nor reported.
                                            try
                                            {
                                                DataRow l_objDatarow = m_objDataTableNew.NewRow();
                                                l_objDatarow[TERMINAL_COLUMN_SR_NO] = (i + 1);
                                                l_objDatarow["sSymbol"] = l_objFwdDataView[i]["sSymbol"];
                                                l_objDatarow[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL] = l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL];
                                                l_objDatarow["Days"] = l_objFwdDataView[i]["Days"];
                                                l_objDatarow[TERMINAL_COLUMN_SLAST_FORWARD_DATE] = l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE];
                                                // The row is inserted before its symbol is handled.
                                                // If a later step in this block throws, the row
                                                // stays in the grid but gets no combo entry or date
                                                // mapping.
                                                m_objDataTableNew.Rows.InsertAt(l_objDatarow, i);
                                                // The combo filtering below works on the display
                                                // symbol column, not on sSymbol.
                                                l_strSymbolName = Convert.ToString(l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL]);

                                                // For JPYINR, EURINR and GBPINR, every non-spot
                                                // tenor is offered and mapped, including any
                                                // multi-year tenors.
                                                if ((m_TPComboBoxCurrencyName.Text == "JPYINR" && l_strSymbolName != TERMINAL_SPOT)
                                                  || (m_TPComboBoxCurrencyName.Text == "EURINR" && l_strSymbolName != TERMINAL_SPOT)
                                                  || (m_TPComboBoxCurrencyName.Text == "GBPINR" && l_strSymbolName != TERMINAL_SPOT))
                                                {
                                                    if (!m_objSymbolAndDateHashTable.ContainsKey(l_strSymbolName))
                                                    {
                                                        m_objSymbolAndDateHashTable.Add(l_strSymbolName, l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE]);
                                                        // Reached only right after the key was added, so the
                                                        // "1Y" check is always already true and this Add
                                                        // does not run. The same applies to the other two
                                                        // "1Y" checks below.
                                                        if (l_strSymbolName == "1Y" && !m_objSymbolAndDateHashTable.ContainsKey("1Y"))
                                                        {
                                                            m_objSymbolAndDateHashTable.Add("1Y", l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE]);
                                                        }
                                                    }

                                                    l_objComboBoxCell.Items.Add(l_strSymbolName);
                                                    l_objComboBoxCell1.Items.Add(l_strSymbolName);
                                                }
                                                else
                                                {
                                                    // EURUSD, GBPUSD, USDJPY, USDCHF and AUDUSD also
                                                    // offer every non-spot tenor. Their block matches
                                                    // the one above.
                                                    if ((m_TPComboBoxCurrencyName.Text == "EURUSD" || m_TPComboBoxCurrencyName.Text == "GBPUSD" || m_TPComboBoxCurrencyName.Text == "USDJPY" || m_TPComboBoxCurrencyName.Text == "USDCHF" || m_TPComboBoxCurrencyName.Text == "AUDUSD")
                                                       && (l_strSymbolName != TERMINAL_SPOT))
                                                    {
                                                        // The first date wins for a repeated symbol, but the
                                                        // symbol is added to the combos every time it
                                                        // appears.
                                                        if (!m_objSymbolAndDateHashTable.ContainsKey(l_strSymbolName))
                                                        {
                                                            m_objSymbolAndDateHashTable.Add(l_strSymbolName, l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE]);
                                                            if (l_strSymbolName == "1Y" && !m_objSymbolAndDateHashTable.ContainsKey("1Y"))
                                                            {
                                                                m_objSymbolAndDateHashTable.Add("1Y", l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE]);
                                                            }
                                                        }
                                                        l_objComboBoxCell.Items.Add(l_strSymbolName);
                                                        l_objComboBoxCell1.Items.Add(l_strSymbolName);
                                                    }
                                                    else if ((l_strSymbolName != TERMINAL_SPOT) && (l_strSymbolName != "2Y") && (l_strSymbolName != "3Y") && (l_strSymbolName != "4Y") && (l_strSymbolName != "5Y"))
                                                    {
                                                        if (!m_objSymbolAndDateHashTable.ContainsKey(l_strSymbolName))
                                                        {
                                                            m_objSymbolAndDateHashTable.Add(l_strSymbolName, l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE]);
                                                            if (l_strSymbolName == "1Y" && !m_objSymbolAndDateHashTable.ContainsKey("1Y"))
                                                            {
                                                                m_objSymbolAndDateHashTable.Add("1Y", l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE]);
                                                            }
                                                        }

                                                        // For all other currencies in this case, 2Y to 5Y
                                                        // rows stay in the grid but are not offered in the
                                                        // combos. They are also left out of
                                                        // m_objSymbolAndDateHashTable, so those tenors
                                                        // cannot be chosen from the input row.
                                                        l_objComboBoxCell.Items.Add(l_strSymbolName);
                                                        l_objComboBoxCell1.Items.Add(l_strSymbolName);
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }

                                        // After the copy loop, both combos close with
                                        // TERMINAL_COLUMN_CUSTOM and are set back to "Select".
                                        l_objComboBoxCell.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                        l_objComboBoxCell1.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                        l_objComboBoxCell.Value = "Select";
                                        l_objComboBoxCell1.Value = "Select";
                                        // The table is assigned without being cleared first. The
                                        // reference is new on every call, so the grid rebinds
                                        // anyway.
                                        m_dgvGridView.DataSource = m_objDataTableNew;
                                        // This path reads its timestamp from table 3, not table 4,
                                        // because only four tables are required here.
                                        if (m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                        {
                                            // An empty string here blanks the update time. An
                                            // empty table 3 throws on Rows[0] and is logged by the
                                            // outer catch before the title is set.
                                            if (m_objDataSet.Tables[3].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                            {
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm:ss");
                                                m_strTempLUT = m_strLastUpdateTime;
                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                                    m_strLastUpdateTime += " IST";
                                            }
                                            else
                                                m_strLastUpdateTime = "";
                                        }
                                    }
                                }
                                // These currencies build the caption from m_strFWDCalcCurrencyName
                                // instead of the month-rates text used for USDINR.
                                if (this.IsTitleVisible)
                                {
                                    this.Text = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;
                                }
                                // Tag is set whatever IsTitleVisible is, so it always holds the
                                // latest caption text.
                                this.Tag = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;
                                break;
                        }
                    }
                    // Called once after the switch whenever the data set has tables. It runs even
                    // when no case matched.
                    DisableSorting();
                }
            }
            catch (Exception e)
            {
                // The log entry records only the exception message, with the method name and the
                // ERROR message type. The stack trace is dropped.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "FillGridByWebService()", e.Message, (short)CGlobalVariables.MessageType.ERROR);
            }
        }



        /// <summary>
        /// The string is parsed with Convert.ToDateTime under the current culture, which throws
        /// FormatException when it cannot be read as a date.
        /// </summary>
        private string GetDates(string f_strDateText)
        {
            // The "dd-MMM-yyyy" form is upper-cased, so a date on the fifth of January becomes
            // "05-JAN-" followed by the four-digit year. Any time of day in the input is dropped.
            f_strDateText = Convert.ToDateTime(f_strDateText).ToString("dd-MMM-yyyy").ToUpper();
            return f_strDateText;
        }
    }
}
