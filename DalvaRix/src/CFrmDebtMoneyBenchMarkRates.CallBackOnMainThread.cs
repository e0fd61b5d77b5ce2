/*
 * Runs when an asynchronous benchmark-rate request has finished. While it holds a lock on the
 * shared result DataSet, it reads the returned tables, works out the last-update and data dates,
 * binds the tables to one or more grids, and sets labels, footnotes and layout for the selected
 * source and report. It handles two kinds of request, chosen by flags set before the callback. A
 * normal request branches on the source combo (LIBOR views, FBIL, FIMMDA monthly reports) and
 * leans on BindGridView and SetGridViewStyle. A FIMMDA report request branches on the report name
 * in the currency combo and on the Monthly, Daily or Fortnightly type. Each path clears its own
 * request flag and the binding flag at its end; whether the work succeeds or throws, the refresh
 * timer restarts and the header panel is re-enabled.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;


namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        /// <summary>
        /// Takes no arguments and returns nothing; all input is form state: m_objDataSet with the
        /// result tables, the flags m_bIsNormalReq, m_bisFIMMDAReq and m_bIsReqByRefreshTimer, and
        /// the text of the source, report and type combos. Every string comparison here uses ==,
        /// which is exact and case-sensitive, so a combo entry spelled any other way matches no
        /// branch and gets no report-specific handling.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // The outer try wraps locking, binding and the timer restart. If Monitor.Enter itself
            // throws (it raises ArgumentNullException for a null object), the inner try is never
            // entered, so no Exit is attempted, and the catch below still logs the error and
            // restarts the timer.
            try
            {
                // The lock is taken on the DataSet instance itself, so any other code locking the
                // same instance waits until the inner finally releases it. Exit must be called on
                // the same reference; nothing in this method assigns a new DataSet to
                // m_objDataSet, so Enter and Exit pair up.
                Monitor.Enter(m_objDataSet);
                try
                {
                    // The normal-request branch takes precedence: if both request flags are set,
                    // only this branch runs, and m_bisFIMMDAReq stays set for a later callback. If
                    // neither flag is set, both branches are skipped and only the lock release,
                    // timer restart and header enabling happen.
                    if (m_bIsNormalReq)
                    {
                        // The source combo's SelectedItem is read through ToString. With no item
                        // selected it is null, and the call throws NullReferenceException, which
                        // the outer catch logs before restarting the timer.
                        if (m_TPComboBoxExchange.SelectedItem.ToString() == "LIBOR")
                        {
                            // ViewType picks the LIBOR layout. 1 fills the currency combo from the
                            // result. 2 binds the LIBOR matrix grid. Any other value skips both,
                            // leaving only the shared steps below.
                            if (ViewType == 1)
                            {
                                // A count of 0 or 1 passes here, but the add loop further down
                                // also needs exactly 1, so currencies are added only when the
                                // combo holds just its single initial entry. Once filled, the
                                // count is above 1, and every later callback skips this block, so
                                // the list is built only once.
                                if (!(this.m_ComboBoxCurrency.Items.Count > 1 ))
                                {
                                    ArrayList objArrayList;
                                    DataSet dsTemp;

                                    objArrayList = new ArrayList();

                                    dsTemp = new DataSet();
                                    // Reads currency names from a Copy of the result, which holds
                                    // both schema and rows. Sorting and filling the combo
                                    // therefore work on a snapshot separate from m_objDataSet and
                                    // its tables.
                                    dsTemp = m_objDataSet.Copy();

                                    if (dsTemp != null)
                                    {
                                        // Currency names are taken from the third table (index 2).
                                        // Fewer than three tables, an empty third table or a
                                        // missing sCurrencyName column each leave the combo
                                        // exactly as it was.
                                        if (dsTemp.Tables.Count > 2)
                                        {
                                            if (dsTemp.Tables[2].Rows.Count > 0)
                                            {
                                                if (dsTemp.Tables[2].Columns.Contains("sCurrencyName"))
                                                {
                                                    // The list is new and empty at this point, so Clear
                                                    // changes nothing; the loop below fills it with one
                                                    // entry per row, in row order.
                                                    objArrayList.Clear();

                                                    for (int i = 0; i < dsTemp.Tables[2].Rows.Count; i++)
                                                    {
                                                        // Adds the raw cell objects, not strings. The Sort
                                                        // below and the combo items therefore carry whatever
                                                        // type the sCurrencyName column holds.
                                                        objArrayList.Add(dsTemp.Tables[2].Rows[i]["sCurrencyName"]);
                                                    }//for (int i = 0; i < dsTemp.Tables[2].Rows.Count; i++)

                                                    // ArrayList.Sort uses Comparer.Default, which orders
                                                    // strings by the current culture. Worked example:
                                                    // rows "USD", "EUR", "GBP" are sorted to "EUR",
                                                    // "GBP", "USD" and then appended after the combo's
                                                    // existing entry, leaving four items.
                                                    objArrayList.Sort();

                                                    // Exactly one existing item is required. An empty
                                                    // combo, which passed the outer check, gets no
                                                    // currencies here.
                                                    if (this.m_ComboBoxCurrency.Items.Count == 1)
                                                    {
                                                        for (int j = 0; j < objArrayList.Count; j++)
                                                        {
                                                            // Items are appended after the existing first entry,
                                                            // so that entry stays at index 0 ahead of the sorted
                                                            // currencies.
                                                            this.m_ComboBoxCurrency.Items.Add(objArrayList[j]);
                                                        }//for (int j = 0; j < objArrayList.Count; j++)
                                                        // Restores the previously chosen currency from the
                                                        // Currency property once the list exists. A null or
                                                        // empty value leaves the selection as the combo had
                                                        // it.
                                                        if ((Currency != null) && (Currency != ""))
                                                        {
                                                            m_ComboBoxCurrency.SelectedItem = Currency;
                                                        }//if ((Currency != null) && (Currency != ""))
                                                    }//if (this.m_ComboBoxCurrency.Items.Count == 1)		                                                       

                                                }//if (dsTemp.Tables[2].Columns.Contains("sCurrencyName"))
                                            }//if (dsTemp.Tables[2].Rows.Count > 0)
                                        }//if (dsTemp.Tables.Count > 2)
                                    }//if (dsTemp != null)

                                }
                            }//if (ViewType == 1)
                            else if (ViewType == 2)
                            {
                                // ViewType 2 binds the first table straight to the LIBOR matrix
                                // grid. Its columns come from that table's columns, so the hide
                                // calls below only affect columns the result actually contains.
                                this.m_dgvGridViewLiborMatrix.DataSource = m_objDataSet.Tables[0];
                                // Each column is looked up with Contains before it is touched.
                                // Indexing a missing name would return null and throw on .Visible,
                                // so the check lets results with different column sets pass.
                                if (m_dgvGridViewLiborMatrix.Columns.Contains("sSortOrder"))
                                    m_dgvGridViewLiborMatrix.Columns["sSortOrder"].Visible = false;

                                if (m_dgvGridViewLiborMatrix.Columns.Contains("Category"))
                                {
                                    // Left-aligns the Category column's cells; the other columns
                                    // keep the grid's default alignment.
                                    m_dgvGridViewLiborMatrix.Columns["Category"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;                               
                                }//if (m_dgvGridViewLiborMatrix.Columns.Contains("Category"))

                                // Every column is made NotSortable and column reordering is
                                // switched off. Row and column order stay exactly as the result
                                // table delivers them.
                                for (int i = 0; i < m_dgvGridViewLiborMatrix.Columns.Count; i++)
                                    m_dgvGridViewLiborMatrix.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                                m_dgvGridViewLiborMatrix.AllowUserToOrderColumns = false;

                                // nSegmentId, nInstrumentType and nFTCode are hidden when present.
                                // They remain in the bound table, so code reading rows still sees
                                // them.
                                if (this.m_dgvGridViewLiborMatrix.Columns.Contains("nSegmentId"))
                                    this.m_dgvGridViewLiborMatrix.Columns["nSegmentId"].Visible = false;

                                if (this.m_dgvGridViewLiborMatrix.Columns.Contains("nInstrumentType"))
                                    this.m_dgvGridViewLiborMatrix.Columns["nInstrumentType"].Visible = false;

                                if (this.m_dgvGridViewLiborMatrix.Columns.Contains("nFTCode"))
                                    this.m_dgvGridViewLiborMatrix.Columns["nFTCode"].Visible = false;

                                // CAD, AUD, DKK, NZD and SEK are hidden when present. Every other
                                // currency column in the matrix stays visible.
                                if (this.m_dgvGridViewLiborMatrix.Columns.Contains("CAD"))
                                    this.m_dgvGridViewLiborMatrix.Columns["CAD"].Visible = false;

                                if (this.m_dgvGridViewLiborMatrix.Columns.Contains("AUD"))
                                    this.m_dgvGridViewLiborMatrix.Columns["AUD"].Visible = false;

                                if (this.m_dgvGridViewLiborMatrix.Columns.Contains("DKK"))
                                    this.m_dgvGridViewLiborMatrix.Columns["DKK"].Visible = false;

                                if (this.m_dgvGridViewLiborMatrix.Columns.Contains("NZD"))
                                    this.m_dgvGridViewLiborMatrix.Columns["NZD"].Visible = false;

                                if (this.m_dgvGridViewLiborMatrix.Columns.Contains("SEK"))
                                    this.m_dgvGridViewLiborMatrix.Columns["SEK"].Visible = false;
                            }//if (ViewType == 2)

                        }//if (m_TPComboBoxExchange.SelectedItem.ToString() == "LIBOR")
                        if (m_TPComboBoxExchange.SelectedItem.ToString() == "SIBOR" || m_TPComboBoxExchange.SelectedItem.ToString() == "AUDIBOR" || m_TPComboBoxExchange.SelectedItem.ToString() == "SHIBOR" || m_TPComboBoxExchange.SelectedItem.ToString() == "EURIBOR" || m_TPComboBoxExchange.SelectedItem.ToString() == "TIBOR" || m_TPComboBoxExchange.SelectedItem.ToString() == "HIBOR")
                        {
                            ArrayList objArrayList;
                            DataSet dsTemp;

                            objArrayList = new ArrayList();

                            dsTemp = new DataSet();
                            dsTemp = m_objDataSet.Copy();

                            if (dsTemp != null)
                            {
                                if (dsTemp.Tables.Count > 2)
                                {
                                    if (dsTemp.Tables[2].Rows.Count > 0)
                                    {

                                    }//if (dsTemp.Tables[2].Rows.Count > 0)
                                }//if (dsTemp.Tables.Count > 2)
                            }//if (dsTemp != null)
                        }//if SIBOR, AUDIBOR, SHIBOR, EURIBOR, TIBOR or HIBOR


                        // Handles a result with no tables at all. The grid is treated as bound,
                        // footnotes are hidden, and the date boxes fall back to m_strLUT.
                        if (!(m_objDataSet.Tables.Count > 0))
                        {
                            // m_bIsBinded is set here and cleared again at the end of this branch,
                            // so it stays true only for the rest of this callback.
                            m_bIsBinded = true;
                            m_PanelFootNotes.Visible = false;

                            // Setting m_bIsTxtBoxUpdated keeps the timestamp block further down
                            // from replacing the date boxes later. That block also needs at least
                            // one table, so it cannot run in this callback anyway.
                            m_bIsTxtBoxUpdated = true;
                            if (m_strLUT != "")
                            {
                                // m_strLUT is parsed with Convert.ToDateTime, so it must hold a
                                // date the current culture can read, or the outer catch handles
                                // the exception. With a four-digit year the "yyy" part prints the
                                // whole year, giving the same look as the "ddMMMyyyy" form used
                                // elsewhere.
                                m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strLUT).ToString("ddMMMyyy");
                                m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strLUT).ToString("ddMMMyyy");
                            }
                        }

                        // The first result the form receives is snapshotted into
                        // m_objDataSetFillPeriodCombo. m_bIsFirstCopy is only ever set here, so
                        // later results do not replace that snapshot within this method.
                        if (!m_bIsFirstCopy)
                        {
                            m_objDataSetFillPeriodCombo = m_objDataSet.Copy();
                            m_bIsFirstCopy = true;
                        }//if (!m_bIsFirstCopy)

                        // FillPeriodCombo runs only for requests not started by the refresh timer,
                        // and never for LIBOR. Periodic refreshes therefore leave the period combo
                        // alone.
                        if (!m_bIsReqByRefreshTimer)
                        {
                            if (m_TPComboBoxExchange.SelectedItem.ToString() != "LIBOR")
			                {
                                FillPeriodCombo();
                            }//if (m_TPComboBoxExchange.SelectedItem.ToString() != "LIBOR")
                        }//if (!m_bIsReqByRefreshTimer)

                        // The nested checks need all of the following before anything is read: at
                        // least one table, rows in table 0, a second table with at least one row
                        // and one column, an nMsgTimeStamp column, and a non-empty value in its
                        // first row. If any check fails, m_strLastUpdateTime keeps its previous
                        // value.
                        if (m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count > 0)
                            {
                                if (m_objDataSet.Tables[0].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables.Count > 1)
                                    {
                                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                                        {
                                            if (m_objDataSet.Tables[1].Columns.Count > 0)
                                            {
                                                if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                                {
                                                    if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                    {
                                                        // The message timestamp is parsed from text and
                                                        // formatted as two-digit day, full month name,
                                                        // four-digit year and 24-hour time, followed by "
                                                        // IST". The " IST" is fixed text, and the time is
                                                        // not converted.
                                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                                        // m_strMaxDataDate holds the same timestamp in
                                                        // compact "ddMMMyyyy" form: day, three-letter month,
                                                        // four-digit year, no separators.
                                                        m_strMaxDataDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                                        // The date boxes are filled from the data only the
                                                        // first time. After that m_bIsTxtBoxUpdated is true,
                                                        // and later refreshes keep whatever range the user
                                                        // has typed.
                                                        if (!m_bIsTxtBoxUpdated)
                                                        {
                                                            // Both To and From get the same day, so the initial
                                                            // range covers the single latest date in the result.
                                                            m_TPTextBoxToDate.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                                            m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                                            m_bIsTxtBoxUpdated = true;

                                                            // For FBIL, and only while m_bFBILDateFlag is set,
                                                            // the report's own date replaces the message
                                                            // timestamp as the data date.
                                                            if (m_TPComboBoxExchange.SelectedItem.ToString() == "FBIL" && m_bFBILDateFlag)
                                                            {
                                                                if (m_objDataSet.Tables[0].Columns.Contains("sReportDate"))
                                                                {
                                                                    // Each non-empty sReportDate cell in table 0 is
                                                                    // rewritten in place as "dd-MMM-yyyy" text, so the
                                                                    // bound grid shows one uniform date format. Empty
                                                                    // cells are skipped.
                                                                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                                                    {
                                                                        if (m_objDataSet.Tables[0].Rows[i]["sReportDate"].ToString() != "")
                                                                        {
                                                                            m_objDataSet.Tables[0].Rows[i]["sReportDate"] = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[i]["sReportDate"].ToString()).ToString("dd-MMM-yyyy");
                                                                        }//if (m_objDataSet.Tables[0].Rows[i]["sReportDate"].ToString() != "")

                                                                    }//for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                                                }//if (m_objDataSet.Tables[0].Columns.Contains("sReportDate"))

                                                                // The first row's sReportDate, now rewritten, is
                                                                // parsed again and becomes both date boxes. This
                                                                // overrides the timestamp-based values set a few
                                                                // lines earlier.
                                                                m_strMaxDataDate = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[0]["sReportDate"]).ToString("ddMMMyyyy");
                                                                m_TPTextBoxFromDate.Text = m_strMaxDataDate;
                                                                m_TPTextBoxToDate.Text = m_strMaxDataDate;
                                                                // GetLastMsgTimeStamp is called only after
                                                                // m_strMaxDataDate and both date boxes hold the
                                                                // report date, so it runs against the updated
                                                                // values.
                                                                GetLastMsgTimeStamp();
                                                            }//if (m_TPComboBoxExchange.SelectedItem.ToString() == "FBIL" && m_bFBILDateFlag)


                                                            // LIBOR follows the FBIL pattern with the nDate
                                                            // column: every non-empty cell is reformatted as
                                                            // "dd-MMM-yyyy", then row 0 supplies the data date
                                                            // and both date boxes.
                                                            if (m_TPComboBoxExchange.SelectedItem.ToString() == "LIBOR")
                                                            {
                                                                if (m_objDataSet.Tables[0].Columns.Contains("nDate"))
                                                                {
                                                                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                                                    {
                                                                        if (m_objDataSet.Tables[0].Rows[i]["nDate"].ToString() != "")
                                                                        {
                                                                            m_objDataSet.Tables[0].Rows[i]["nDate"] = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[i]["nDate"].ToString()).ToString("dd-MMM-yyyy");
                                                                        }//if (m_objDataSet.Tables[0].Rows[i]["nDate"].ToString() != "")

                                                                    }//for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                                                }//if (m_objDataSet.Tables[0].Columns.Contains("nDate"))

                                                                m_strMaxDataDate = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[0]["nDate"]).ToString("ddMMMyyyy");
                                                                m_TPTextBoxFromDate.Text = m_strMaxDataDate;
                                                                m_TPTextBoxToDate.Text = m_strMaxDataDate;
                                                                GetLastMsgTimeStamp();
                                                            }//if (m_TPComboBoxExchange.SelectedItem.ToString() == "LIBOR")



                                                        }//if (!m_bIsTxtBoxUpdated)
                                                        // The "   LUT : " prefix is added whether or not the
                                                        // boxes were updated. The final suffix looks like "
                                                        // LUT : " followed by day, full month, year, time
                                                        // and " IST", and it is appended to the title below.
                                                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                    }//if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                    else
                                                    {
                                                        // An empty timestamp cell clears the suffix, so the
                                                        // title shows only m_strTitle.
                                                        m_strLastUpdateTime = "";
                                                    }//else of if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")

                                                }//if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                            }//if (m_objDataSet.Tables[1].Columns.Count > 0)
                                        }//if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    }//if (m_objDataSet.Tables.Count > 1)
                                }//if (m_objDataSet.Tables[0].Rows.Count > 0)
                            }//if (m_objDataSet.Tables.Count > 0)
                        }//if (m_objDataSet != null)

                        // The window caption changes only when IsTitleVisible is true. Tag on the
                        // next line always gets the same title-plus-update text, so it is current
                        // whichever way the caption goes.
                        if (IsTitleVisible == true)
                        {
                            this.Text = m_strTitle + m_strLastUpdateTime;
                        }//if (IsTitleVisible == true)
                        Tag = m_strTitle + m_strLastUpdateTime;

                        // The FIMMDA filter panel is hidden for every normal request, before the
                        // grid is bound.
                        m_PanelFIMDAFilter.Visible = false;

                        // BindGridView binds the result, then SetGridViewStyle formats it. If the
                        // main grid still has no DataSource after binding, m_bIsBinded is set
                        // first so the styling call sees that state.
                        BindGridView();

                        if (m_dgvGridView.DataSource == null)
                        {
                            m_bIsBinded = true;
                        }//if (m_dgvGridView.DataSource == null)

                        SetGridViewStyle();
                        // For FIMMDA the source is compared through the combo's Text, not its
                        // SelectedItem. The monthly reports below then get their year combo filled
                        // and are styled a second time.
                        if (m_TPComboBoxExchange.Text.ToString() == "FIMMDA")
                        {
                            if (!(m_objDataSet.Tables.Count > 0))
                            {
                                m_PanelFootNotes.Visible = false;
                            }
                            // Lists the twelve monthly FIMMDA reports. Because || stops at the
                            // first match, the last five names are tested through
                            // SelectedItem.ToString() only when Text matched none of the first
                            // seven.
                            if (m_ComboBoxCurrency.Text == "GOI Prices-Monthly" || m_ComboBoxCurrency.Text == "ZCYCSA(M)" || m_ComboBoxCurrency.Text == "TB-Benchmark-Monthly" || m_ComboBoxCurrency.Text == "Yield-Curves-CG-AN(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-CG-SA(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-SG-AN(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-SG-SA(M)" || m_ComboBoxCurrency.SelectedItem.ToString() == "GOI CS-Monthly" ||m_ComboBoxCurrency.SelectedItem.ToString() == "GOI PS-Monthly" ||m_ComboBoxCurrency.SelectedItem.ToString() == "ZCYCAN(M)" ||m_ComboBoxCurrency.SelectedItem.ToString() == "SDL Prices-Monthly" ||m_ComboBoxCurrency.SelectedItem.ToString() == "SPL Prices-Monthly")
                            {
                                // FillYearComboBoxForFIMMDAMonthly runs first; the title, Tag,
                                // binding flag and style are then applied again in the same order
                                // as above for these reports.
                                FillYearComboBoxForFIMMDAMonthly();
                                if (IsTitleVisible == true)
                                {
                                    this.Text = m_strTitle + m_strLastUpdateTime;
                                }//if (IsTitleVisible == true) 
                                Tag = m_strTitle + m_strLastUpdateTime;
                                if (m_dgvGridView.DataSource == null)
                                {
                                    m_bIsBinded = true;
                                }//if (m_dgvGridView.DataSource == null)
                                SetGridViewStyle();

                            }
                        }//if (m_TPComboBoxExchange.Text.ToString() == "FIMMDA")

                        // A grid left without columns (no table bound) is skipped. Programmatic
                        // mode means a header click raises the event without the grid sorting itself.
                        if (m_dgvGridView.Columns.Count > 0)
                            m_dgvGridView.Columns[0].SortMode = DataGridViewColumnSortMode.Programmatic;
                        // These resets end the normal request. m_bIsNormalReq going false makes
                        // the next callback skip this branch unless a new request sets it again,
                        // and the workspace flags are cleared so workspace loading counts as
                        // finished.
                        m_bIsComingFromWorkSpace = false;
                        CheckWorkSpaceLoad = false;
                        m_bIsNormalReq = false;
                        m_bIsBinded = false;
                    }//if (m_bIsNormalReq)
                    else if (m_bisFIMMDAReq)
                    {
                        if (m_objDataSet != null)
                        {
                            // A DataSet with zero tables skips every FIMMDA stage except the note
                            // switch further down; the main grid's DataSource is just cleared.
                            if (m_objDataSet.Tables.Count != 0)
                            {
                                // CD and CP dealt-level reports get a Key column built from four
                                // fields. It is added only when missing, so a result that already
                                // has Key keeps that column and gets its values recomputed.
                                if (m_ComboBoxCurrency.Text == "CD Dealt Level" | m_ComboBoxCurrency.Text == "CP Dealt Level")
                                {
                                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                                        m_objDataSet.Tables[0].Columns.Add("Key");
                                    for (int Index = 0; Index < m_objDataSet.Tables[0].Rows.Count; Index++)
                                    {
                                        // Each field is trimmed and the four are joined with "|".
                                        // Worked example: segment " 1", instrument type "2", FT
                                        // code "3 " and symbol "ABC" give the key "1|2|3|ABC".
                                        string strKey = m_objDataSet.Tables[0].Rows[Index]["nSegmentId"].ToString().Trim() + "|" + m_objDataSet.Tables[0].Rows[Index]["nInstrumentType"].ToString().Trim() + "|" + m_objDataSet.Tables[0].Rows[Index]["nFTCode"].ToString().Trim() + "|" + m_objDataSet.Tables[0].Rows[Index]["sSymbol"].ToString().Trim();
                                        m_objDataSet.Tables[0].Rows[Index]["Key"] = strKey;

                                    }//for (int Index = 0; Index < m_objDataSet.Tables[0].Rows.Count; Index++)
                                }//if (m_ComboBoxCurrency.Text == "CD Dealt Level" | m_ComboBoxCurrency.Text == "CP Dealt Level")

                                if (!(m_objDataSet.Tables.Count > 0))
                                {
                                    m_bIsBinded = true;
                                    m_PanelFootNotes.Visible = false;

                                    m_bIsTxtBoxUpdated = true;
                                    if (m_strLUT != "")
                                    {
                                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strLUT).ToString("ddMMMyyy");
                                        m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strLUT).ToString("ddMMMyyy");
                                    }
                                }

                                // Same first-result snapshot as in the normal branch. It shares
                                // m_bIsFirstCopy, so whichever branch runs first fixes the
                                // snapshot.
                                if (!m_bIsFirstCopy)
                                {
                                    m_objDataSetFillPeriodCombo = m_objDataSet.Copy();
                                    m_bIsFirstCopy = true;
                                }//if (!m_bIsFirstCopy)

                                if (m_objDataSet != null)
                                {
                                    // These eight reports take their last-update time from
                                    // nMsgTimeStamp in row 0 of the second table (index 1), and
                                    // their release date from nReleaseDate in the same row.
                                    if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)" || m_ComboBoxCurrency.Text == "Corp Bonds Average Traded Spreads" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(BSE)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(PI)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(NSE)" || m_ComboBoxCurrency.Text == "Corp Bonds Benchmark" || m_ComboBoxCurrency.Text == "CP Dealt Level" || m_ComboBoxCurrency.Text == "CD Dealt Level")
                                    {
                                        if (m_objDataSet.Tables.Count > 1)
                                        {
                                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                                            {
                                                if (m_objDataSet.Tables[1].Columns.Count > 0)
                                                {
                                                    if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                                    {
                                                        if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                        {
                                                            // The timestamp is parsed and formatted as day, full
                                                            // month, year and 24-hour time with " IST", then
                                                            // prefixed with "   LUT : ", the same shape as in
                                                            // the normal branch.
                                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                                            m_strMaxDataDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                            if (m_strLastUpdateTime != "")
                                                            {
                                                                // A top note still carrying the " - #NR#" marker
                                                                // from an earlier result without data loses it.
                                                                // Replace swaps the marker for a single space, so
                                                                // "Title - #NR#" becomes "Title ".
                                                                if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                                {
                                                                    m_LabelFIMMDATopNote.Text = m_LabelFIMMDATopNote.Text.Replace(" - #NR#", " ");
                                                                }//if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                            }//if (m_strLastUpdateTime != "")

                                                            // The compact data date ("ddMMMyyyy") goes into the
                                                            // dealt-date box for every report in this group.
                                                            m_TxtBoxDateDealt.Text = m_strMaxDataDate;
                                                            if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(BSE)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(NSE)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(PI)")
                                                            {
                                                                // For the four traded-spreads reports, the filter
                                                                // range moves to the data date only while both
                                                                // filter boxes still hold the same text equal to
                                                                // m_strCurrentDate and no company filter is active
                                                                // (empty or "ALL"). A range or company the user
                                                                // picked is kept.
                                                                if (m_TextBoxFromFilter.Text == cTickerPlantTextBoxCaps1.Text && m_TextBoxFromFilter.Text == m_strCurrentDate && (m_strFilterCompany == "" || m_strFilterCompany == "ALL"))
                                                                {
                                                                    m_TextBoxFromFilter.Text = m_strMaxDataDate;
                                                                    cTickerPlantTextBoxCaps1.Text = m_strMaxDataDate;
                                                                }//if (m_TextBoxFromFilter.Text == cTickerPlantTextBoxCaps1.Text && m_TextBoxFromFilter.Text == m_strCurrentDate && (m_strFilterCompany == ""|| m_strFilterCompany == "ALL"))						
                                                            }//if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(BSE)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(NSE)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(PI)")
                                                        }//if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                        else
                                                        {
                                                            m_strLastUpdateTime = "";
                                                        }//else of if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                    }//if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                                    // When nReleaseDate is present and non-empty, the
                                                    // updated-on label shows it as "dd-MMM-yyyy". In
                                                    // this group an empty value leaves the label as it
                                                    // was; the monthly branches below clear it instead.
                                                    if (m_objDataSet.Tables[1].Columns.Contains("nReleaseDate"))
                                                    {
                                                        if ((Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nReleaseDate"])) != "")
                                                        {
                                                            m_LabelUpdatedOnValue.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseDate"]).ToString("dd-MMM-yyyy");
                                                        }
                                                    }//if (m_objDataSet.Tables[1].Columns.Contains("nReleaseDate"))                                                
                                                    if (m_ComboBoxCurrency.Text == "CD Dealt Level" | m_ComboBoxCurrency.Text == "CP Dealt Level")
                                                    {
                                                        DataView dvdatalist = new DataView();
                                                        if (m_dgvGridView.Columns.Contains("Key"))
                                                            m_dgvGridView.Columns["Key"].Visible = false;
                                                        dvdatalist = m_objDataSet.Tables[0].DefaultView;
                                                    }//if (m_ComboBoxCurrency.Text == "CD Dealt Level" | m_ComboBoxCurrency.Text == "CP Dealt Level")
                                                }//if (m_objDataSet.Tables[1].Columns.Count > 0)
                                            }//if (m_objDataSet.Tables[1].Rows.Count > 0)
                                        }//if (m_objDataSet.Tables.Count > 1)
                                    }//if corporate bonds traded, average traded spreads, benchmark, CP or CD dealt level
                                    else if (m_ComboBoxCurrency.Text == "Spreads for Corporates" || m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs" || m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
                                    {
                                        // Spread reports read different tables by type. Monthly
                                        // uses nIndicatorDate from the third table (index 2).
                                        // Daily uses nMsgTimeStamp from table 2 for PSU and bank
                                        // spreads and from table 1 otherwise. Fortnightly uses
                                        // nMsgTimeStamp from table 2.
                                        if (m_TPComboBoxType.Text == "Monthly")
                                        {
                                            if (m_objDataSet.Tables.Count > 2)
                                            {
                                                if (m_objDataSet.Tables[2].Rows.Count > 0)
                                                {
                                                    // The monthly check asks for more than one column in
                                                    // the third table, not just at least one. A table
                                                    // holding only a single column is skipped entirely.
                                                    if (m_objDataSet.Tables[2].Columns.Count > 1)
                                                    {
                                                        if (m_objDataSet.Tables[2].Columns.Contains("nIndicatorDate"))
                                                        {
                                                            if ((Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nIndicatorDate"])) != "")
                                                            {
                                                                // nIndicatorDate is formatted with the same day,
                                                                // month, year, time and " IST" pattern as the
                                                                // message timestamps, so a date-only value shows a
                                                                // time of 00:00.
                                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nIndicatorDate"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                                                m_strMaxDataDate = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nIndicatorDate"]).ToString("ddMMMyyyy");
                                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                            }//if((Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nIndicatorDate"])) != "")
                                                            else
                                                            {
                                                                m_strLastUpdateTime = "";
                                                            }
                                                        }//if (m_objDataSet.Tables[2].Columns.Contains("nIndicatorDate"))
                                                        if (m_objDataSet.Tables[2].Columns.Contains("nReleaseDate"))
                                                        {
                                                            if ((Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nReleaseDate"])) != "")
                                                            {
                                                                m_LabelUpdatedOnValue.Text = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nReleaseDate"]).ToString("dd-MMM-yyyy");
                                                            }
                                                            else
                                                            {
                                                                // For monthly spreads an empty release date clears
                                                                // the updated-on label, so it never shows a date
                                                                // left over from an earlier report.
                                                                m_LabelUpdatedOnValue.Text = "";
                                                            }
                                                        }//if (m_objDataSet.Tables[2].Columns.Contains("nReleaseDate"))									
                                                        if (m_strLastUpdateTime != "")
                                                        {
                                                            if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                            {
                                                                m_LabelFIMMDATopNote.Text = m_LabelFIMMDATopNote.Text.Replace(" - #NR#", " ");
                                                            }//if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                        }//if (m_strLastUpdateTime != "")

                                                        // Monthly spread reports put the data date in the
                                                        // dealt-date box. The daily and fortnightly branches
                                                        // below use the daily-date box instead.
                                                        m_TxtBoxDateDealt.Text = m_strMaxDataDate;
                                                    }//if (m_objDataSet.Tables[2].Columns.Count > 1)
                                                }//if (m_objDataSet.Tables[2].Rows.Count > 0)
                                            }//if (m_objDataSet.Tables.Count > 2)
                                        }
                                        else if (m_TPComboBoxType.Text == "Daily")
                                        {
                                            if (m_objDataSet.Tables.Count > 1)
                                            {
                                                // Daily PSU and bank spreads read the third table
                                                // (index 2); the other two spread reports read the
                                                // second table (index 1).
                                                if (m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
                                                {
                                                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                                                    {
                                                        if (m_objDataSet.Tables[2].Columns.Count > 0)
                                                        {
                                                            if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                                                            {
                                                                if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                                {
                                                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                                                    m_strMaxDataDate = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                                    if (m_strLastUpdateTime != "")
                                                                    {
                                                                        if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                                        {
                                                                            m_LabelFIMMDATopNote.Text = m_LabelFIMMDATopNote.Text.Replace(" - #NR#", " ");
                                                                        }//if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                                    }//if (m_strLastUpdateTime != "")

                                                                    // The daily-date box gets the compact "ddMMMyyyy"
                                                                    // data date. The top note built later for Daily and
                                                                    // Fortnightly reads this box for its "as on" text.
                                                                    m_TPTextBoxDailyDate.Text = m_strMaxDataDate;
                                                                }//if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                                else
                                                                {
                                                                    m_strLastUpdateTime = "";
                                                                }//else of if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                            }//if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                                                            if (m_objDataSet.Tables[2].Columns.Contains("nReleaseDate"))
                                                            {
                                                                if ((Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nReleaseDate"])) != "")
                                                                {
                                                                    m_LabelUpdatedOnValue.Text = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nReleaseDate"]).ToString("dd-MMM-yyyy");
                                                                }
                                                            }//if (m_objDataSet.Tables[2].Columns.Contains("nReleaseDate"))											
                                                        }//if (m_objDataSet.Tables[2].Columns.Count > 0)
                                                    }//if (m_objDataSet.Tables[2].Rows.Count > 0)
                                                }
                                                else
                                                {
                                                    // Daily corporate and NBFC spreads read the second
                                                    // table. The steps mirror the branch above:
                                                    // timestamp, marker removal, daily date, then
                                                    // release date.
                                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                                    {
                                                        if (m_objDataSet.Tables[1].Columns.Count > 0)
                                                        {
                                                            if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                                            {
                                                                if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                                {
                                                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                                                    m_strMaxDataDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                                    if (m_strLastUpdateTime != "")
                                                                    {
                                                                        if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                                        {
                                                                            m_LabelFIMMDATopNote.Text = m_LabelFIMMDATopNote.Text.Replace(" - #NR#", " ");
                                                                        }//if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                                    }//if (m_strLastUpdateTime != "")

                                                                    m_TPTextBoxDailyDate.Text = m_strMaxDataDate;
                                                                }//if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                                else
                                                                {
                                                                    m_strLastUpdateTime = "";
                                                                }//else of if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                            }//if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                                            if (m_objDataSet.Tables[1].Columns.Contains("nReleaseDate"))
                                                            {
                                                                if ((Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nReleaseDate"])) != "")
                                                                {
                                                                    m_LabelUpdatedOnValue.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseDate"]).ToString("dd-MMM-yyyy");
                                                                }
                                                            }//if (m_objDataSet.Tables[1].Columns.Contains("nReleaseDate"))											
                                                        }//if (m_objDataSet.Tables[1].Columns.Count > 0)
                                                    }//if (m_objDataSet.Tables[1].Rows.Count > 0)
                                                }//else of if (m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
                                            }//if (m_objDataSet.Tables.Count > 1)
                                        }//if (m_TPComboBoxType.Text == "Daily")
                                        else if (m_TPComboBoxType.Text == "Fortnightly")
                                        {
                                            // Fortnightly spreads read timestamp and release date
                                            // from the third table (index 2) for all four spread
                                            // reports.
                                            if (m_objDataSet.Tables.Count > 1)
                                            {
                                                if (m_objDataSet.Tables[2].Rows.Count > 0)
                                                {
                                                    if (m_objDataSet.Tables[2].Columns.Count > 0)
                                                    {
                                                        if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                                                        {
                                                            if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                            {
                                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                                                m_strMaxDataDate = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                                if (m_strLastUpdateTime != "")
                                                                {
                                                                    if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                                    {
                                                                        m_LabelFIMMDATopNote.Text = m_LabelFIMMDATopNote.Text.Replace(" - #NR#", " ");
                                                                    }//if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                                }//if (m_strLastUpdateTime != "")

                                                                m_TPTextBoxDailyDate.Text = m_strMaxDataDate;
                                                            }//if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                            else
                                                            {
                                                                m_strLastUpdateTime = "";
                                                            }//else of if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                        }//if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))

                                                        if (m_objDataSet.Tables[2].Columns.Contains("nReleaseDate"))
                                                        {
                                                            if ((Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nReleaseDate"])) != "")
                                                            {
                                                                m_LabelUpdatedOnValue.Text = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nReleaseDate"]).ToString("dd-MMM-yyyy");
                                                            }
                                                        }//if (m_objDataSet.Tables[2].Columns.Contains("nReleaseDate"))											
                                                    }//if (m_objDataSet.Tables[2].Columns.Count > 0)
                                                }//if (m_objDataSet.Tables[2].Rows.Count > 0)
                                            }//if (m_objDataSet.Tables.Count > 1)
                                        }//if (m_TPComboBoxType.Text == "Fortnightly")
                                    }
                                    else if (m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
                                    {
                                        // The eight yield and zero-coupon curve reports read the
                                        // second table (index 1). Monthly uses nIndicatorDate and
                                        // fills the dealt-date box. Fortnightly splits by curve
                                        // family further down.
                                        if (m_TPComboBoxType.Text == "Monthly")
                                        {
                                            if (m_objDataSet.Tables.Count > 1)
                                            {
                                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                                {
                                                    if (m_objDataSet.Tables[1].Columns.Count > 0)
                                                    {
                                                        if (m_objDataSet.Tables[1].Columns.Contains("nIndicatorDate"))
                                                        {
                                                            if ((Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"])) != "")
                                                            {
                                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                                                m_strMaxDataDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("ddMMMyyyy");
                                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                            }//if((Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"])) != "")
                                                            else
                                                            {
                                                                m_strLastUpdateTime = "";
                                                            }
                                                        }//if (m_objDataSet.Tables[1].Columns.Contains("nIndicatorDate"))
                                                        if (m_objDataSet.Tables[1].Columns.Contains("nReleaseDate"))
                                                        {
                                                            if ((Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nReleaseDate"])) != "")
                                                            {
                                                                m_LabelUpdatedOnValue.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseDate"]).ToString("dd-MMM-yyyy");
                                                            }
                                                            else
                                                            {
                                                                // An empty release date clears the updated-on label
                                                                // for monthly curves, as it does for monthly
                                                                // spreads.
                                                                m_LabelUpdatedOnValue.Text = "";
                                                            }
                                                        }//if (m_objDataSet.Tables[1].Columns.Contains("nReleaseDate"))									
                                                        if (m_strLastUpdateTime != "")
                                                        {
                                                            if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                            {
                                                                m_LabelFIMMDATopNote.Text = m_LabelFIMMDATopNote.Text.Replace(" - #NR#", " ");
                                                            }//if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                        }//if (m_strLastUpdateTime != "")

                                                        // Monthly curve reports put the data date in the
                                                        // dealt-date box.
                                                        m_TxtBoxDateDealt.Text = m_strMaxDataDate;
                                                    }//if (m_objDataSet.Tables[1].Columns.Count > 0)
                                                }//if (m_objDataSet.Tables[1].Rows.Count > 0)
                                            }//if (m_objDataSet.Tables.Count > 1)
                                        }
                                        else if (m_TPComboBoxType.Text == "Fortnightly")
                                        {
                                            // For Fortnightly, the four Yield-Curves reports read
                                            // nMsgTimeStamp, while the four ZCYC-Curves reports
                                            // read nIndicatorDate; both take it from the second
                                            // table.
                                            if (m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN")
                                            {
                                                if (m_objDataSet.Tables.Count > 1)
                                                {
                                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                                    {
                                                        if (m_objDataSet.Tables[1].Columns.Count > 0)
                                                        {
                                                            if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                                            {
                                                                if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                                {
                                                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                                                    m_strMaxDataDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                                    if (m_strLastUpdateTime != "")
                                                                    {
                                                                        if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                                        {
                                                                            m_LabelFIMMDATopNote.Text = m_LabelFIMMDATopNote.Text.Replace(" - #NR#", " ");
                                                                        }
                                                                    }
                                                                    // Fortnightly yield curves put the data date in the
                                                                    // daily-date box.
                                                                    m_TPTextBoxDailyDate.Text = m_strMaxDataDate;
                                                                }
                                                                else
                                                                {
                                                                    m_strLastUpdateTime = "";
                                                                }
                                                            }
                                                            if (m_objDataSet.Tables[1].Columns.Contains("nReleaseDate"))
                                                            {
                                                                if ((Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nReleaseDate"])) != "")
                                                                {
                                                                    m_LabelUpdatedOnValue.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseDate"]).ToString("dd-MMM-yyyy");
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else if (m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
                                            {
                                                // Fortnightly ZCYC curves follow the monthly steps
                                                // (indicator date, release date with clearing,
                                                // marker removal) but write the daily-date box
                                                // instead of the dealt-date box.
                                                if (m_objDataSet.Tables.Count > 1)
                                                {
                                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                                    {
                                                        if (m_objDataSet.Tables[1].Columns.Count > 0)
                                                        {
                                                            if (m_objDataSet.Tables[1].Columns.Contains("nIndicatorDate"))
                                                            {
                                                                if ((Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"])) != "")
                                                                {
                                                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                                                    m_strMaxDataDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("ddMMMyyyy");
                                                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                                }
                                                                else
                                                                {
                                                                    m_strLastUpdateTime = "";
                                                                }
                                                            }//if (m_objDataSet.Tables[1].Columns.Contains("nIndicatorDate"))
                                                            if (m_objDataSet.Tables[1].Columns.Contains("nReleaseDate"))
                                                            {
                                                                if ((Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nReleaseDate"])) != "")
                                                                {
                                                                    m_LabelUpdatedOnValue.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseDate"]).ToString("dd-MMM-yyyy");
                                                                }
                                                                else
                                                                {
                                                                    m_LabelUpdatedOnValue.Text = "";
                                                                }
                                                            }//if (m_objDataSet.Tables[1].Columns.Contains("nReleaseDate"))
                                                            if (m_strLastUpdateTime != "")
                                                            {
                                                                if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                                {
                                                                    m_LabelFIMMDATopNote.Text = m_LabelFIMMDATopNote.Text.Replace(" - #NR#", " ");
                                                                }//if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                                                            }//if (m_strLastUpdateTime != "")

                                                            m_TPTextBoxDailyDate.Text = m_strMaxDataDate;
                                                        }//if (m_objDataSet.Tables[1].Columns.Count > 0)
                                                    }//if (m_objDataSet.Tables[1].Rows.Count > 0)
                                                }//if (m_objDataSet.Tables.Count > 1)
                                            }//else if (m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
                                        }//if (m_TPComboBoxType.Text == "Fortnightly")
                                    }//else if (m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
                                }//if (m_objDataSet != null)



                                // Second stage: each report family binds its tables to its own
                                // grids. Average traded spreads go to the LIBOR matrix grid;
                                // benchmarks and the remaining reports go to the main grid.
                                if (m_ComboBoxCurrency.Text == "Corp Bonds Average Traded Spreads")
                                {
                                    // The DataSource is set to null before the new table is
                                    // assigned, so the previous binding is fully dropped before
                                    // the new one takes over.
                                    m_dgvGridViewLiborMatrix.DataSource = null;
                                    m_dgvGridViewLiborMatrix.DataSource = m_objDataSet.Tables[0];
                                    m_dgvGridViewLiborMatrix.AllowUserToOrderColumns = false;

                                    if (IsTitleVisible == true)
                                    {
                                        this.Text = m_strTitle + m_strLastUpdateTime;
                                    }//if (IsTitleVisible == true) 
                                    Tag = m_strTitle + m_strLastUpdateTime;
                                    // The binding flag is set only if the matrix grid ended up
                                    // without a source. SetGridViewStyle runs right after, so it
                                    // sees that flag.
                                    if (m_dgvGridViewLiborMatrix.DataSource == null)
                                    {
                                        m_bIsBinded = true;
                                    }//if (m_dgvGridViewLiborMatrix.DataSource == null)
                                    SetGridViewStyle();
                                    if (m_dgvGridViewLiborMatrix.Columns.Contains("nRowOrder"))
                                        m_dgvGridViewLiborMatrix.Columns["nRowOrder"].Visible = false;

                                    for (int Index = 0; Index < m_dgvGridViewLiborMatrix.Columns.Count; Index++)
                                    {
                                        // In the average-spreads matrix the Ratings column is
                                        // left-aligned and 80 wide; every other column is
                                        // right-aligned and 60 wide. Sorting is off for all of
                                        // them, so rows stay in table order.
                                        if (m_dgvGridViewLiborMatrix.Columns[Index].Name == "Ratings")
                                        {
                                            m_dgvGridViewLiborMatrix.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                            m_dgvGridViewLiborMatrix.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                            m_dgvGridViewLiborMatrix.Columns[Index].Width = 80;
                                        }//if (m_dgvGridViewLiborMatrix.Columns[Index].Name == "Ratings")
                                        else
                                        {
                                            m_dgvGridViewLiborMatrix.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                            m_dgvGridViewLiborMatrix.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                            m_dgvGridViewLiborMatrix.Columns[Index].Width = 60;
                                        }//else of if (m_dgvGridViewLiborMatrix.Columns[Index].Name == "Ratings")
                                        m_dgvGridViewLiborMatrix.Columns[Index].SortMode = DataGridViewColumnSortMode.NotSortable;
                                    }//for (int Index = 0; Index < m_dgvGridViewLiborMatrix.Columns.Count; Index++)
                                }//if (m_ComboBoxCurrency.Text == "Corp Bonds Average Traded Spreads")
                                else if (m_ComboBoxCurrency.Text == "Corp Bonds Benchmark")
                                {
                                    // Corp Bonds Benchmark fills the year combo first, then binds
                                    // the first table to the main grid.
                                    FillYearComboBoxForFIMMDACBBenchmarks();
                                    m_dgvGridView.DataSource = null;
                                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                                    if (IsTitleVisible == true)
                                    {
                                        this.Text = m_strTitle + m_strLastUpdateTime;
                                    }//if (IsTitleVisible == true) 
                                    Tag = m_strTitle + m_strLastUpdateTime;
                                    if (m_dgvGridView.DataSource == null)
                                    {
                                        m_bIsBinded = true;
                                    }//if (m_dgvGridView.DataSource == null)
                                    SetGridViewStyle();
                                    // Ratings is left-aligned in both cell and header when
                                    // present, and nRowOrder is hidden. The other columns keep the
                                    // styling SetGridViewStyle gave them.
                                    if (m_dgvGridView.Columns.Contains("Ratings"))
                                    {
                                        m_dgvGridView.Columns["Ratings"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                        m_dgvGridView.Columns["Ratings"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                    }//if (m_dgvGridView.Columns.Contains("Ratings"))
                                    if (m_dgvGridView.Columns.Contains("nRowOrder"))
                                        m_dgvGridView.Columns["nRowOrder"].Visible = false;
                                }//else if (m_ComboBoxCurrency.Text == "Corp Bonds Benchmark")
                                else if (m_ComboBoxCurrency.Text == "Spreads for Corporates" || m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs" || m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
                                {
                                    // Monthly spreads use two grids: annualised spreads from table
                                    // 0 and zero-coupon spreads from table 1. The panel holding
                                    // both is brought in front of the single-grid panel.
                                    if (m_TPComboBoxType.Text == "Monthly")
                                    {
                                        m_dgvGridViewAnnualSpreads.AllowUserToOrderColumns = false;
                                        m_dgvGridViewZeroCouponSpreads.AllowUserToOrderColumns = false;
                                        m_PanelFootNotes.Visible = true;
                                        m_PanelGridView.SendToBack();
                                        m_PanelMultipleGridView.BringToFront();
                                        m_dgvGridViewLiborMatrix.Visible = false;
                                        FillYearComboBoxForFIMMDACBBenchmarks();
                                        // Each grid is bound only if its table exists. With one
                                        // table, the zero-coupon grid keeps its previous source.
                                        if (m_objDataSet.Tables.Count != 0)
                                        {
                                            m_dgvGridViewAnnualSpreads.DataSource = null;
                                            m_dgvGridViewAnnualSpreads.DataSource = m_objDataSet.Tables[0];
                                        }
                                        if (m_objDataSet.Tables.Count > 1)
                                        {
                                            m_dgvGridViewZeroCouponSpreads.DataSource = null;
                                            m_dgvGridViewZeroCouponSpreads.DataSource = m_objDataSet.Tables[1];
                                        }

                                        if (IsTitleVisible == true)
                                        {
                                            this.Text = m_strTitle + m_strLastUpdateTime;
                                        }//if (IsTitleVisible == true) 
                                        Tag = m_strTitle + m_strLastUpdateTime;
                                        // This binding check looks at the main grid, which this
                                        // branch does not bind.
                                        if (m_dgvGridView.DataSource == null)
                                        {
                                            m_bIsBinded = true;
                                        }//if (m_dgvGridView.DataSource == null)
                                        SetGridViewStyle();
                                        if (m_dgvGridViewAnnualSpreads.Columns.Contains("nRowOrder"))
                                            m_dgvGridViewAnnualSpreads.Columns["nRowOrder"].Visible = false;

                                        if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("nRowOrder"))
                                            m_dgvGridViewZeroCouponSpreads.Columns["nRowOrder"].Visible = false;


                                        // The label column (AnnualisedSpreads or
                                        // ZeroCouponSpreads) is left-aligned and 110 wide; every
                                        // value column is right-aligned and 60 wide. Sorting is
                                        // off in both grids.
                                        for (int Index = 0; Index < m_dgvGridViewAnnualSpreads.Columns.Count; Index++)
                                        {
                                            if (m_dgvGridViewAnnualSpreads.Columns[Index].Name == "AnnualisedSpreads")
                                            {
                                                m_dgvGridViewAnnualSpreads.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewAnnualSpreads.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewAnnualSpreads.Columns[Index].Width = 110;
                                            }//if (m_dgvGridViewAnnualSpreads.Columns[Index].Name == "AnnualisedSpreads")
                                            else
                                            {
                                                m_dgvGridViewAnnualSpreads.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                                m_dgvGridViewAnnualSpreads.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                                m_dgvGridViewAnnualSpreads.Columns[Index].Width = 60;
                                            }//else of if (m_dgvGridViewAnnualSpreads.Columns[Index].Name == "AnnualisedSpreads")                                        
                                            m_dgvGridViewAnnualSpreads.Columns[Index].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        }//for (int Index = 0; Index < m_dgvGridViewAnnualSpreads.Columns.Count; Index++)

                                        for (int Index = 0; Index < m_dgvGridViewZeroCouponSpreads.Columns.Count; Index++)
                                        {
                                            if (m_dgvGridViewZeroCouponSpreads.Columns[Index].Name == "ZeroCouponSpreads")
                                            {
                                                m_dgvGridViewZeroCouponSpreads.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewZeroCouponSpreads.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewZeroCouponSpreads.Columns[Index].Width = 110;
                                            }
                                            else
                                            {
                                                m_dgvGridViewZeroCouponSpreads.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                                m_dgvGridViewZeroCouponSpreads.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                                m_dgvGridViewZeroCouponSpreads.Columns[Index].Width = 60;
                                            }
                                            m_dgvGridViewZeroCouponSpreads.Columns[Index].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        }//for (int Index = 0; Index < m_dgvGridViewZeroCouponSpreads.Columns.Count; Index++)
                                    }//if(m_TPComboBoxType.Text == "Monthly")
                                    else if (m_TPComboBoxType.Text == "Daily")
                                    {
                                        // Daily spreads use the same two-grid panel. The second
                                        // grid is rebound and restyled only for PSU and bank
                                        // spreads, as only those two reports show it.
                                        m_dgvGridViewAnnualSpreads.AllowUserToOrderColumns = false;
                                        m_dgvGridViewZeroCouponSpreads.AllowUserToOrderColumns = false;
                                        m_PanelFootNotes.Visible = true;
                                        m_PanelGridView.SendToBack();
                                        m_PanelMultipleGridView.BringToFront();
                                        m_dgvGridViewLiborMatrix.Visible = false;

                                        if (m_objDataSet.Tables.Count != 0)
                                        {
                                            m_dgvGridViewAnnualSpreads.DataSource = null;
                                            m_dgvGridViewAnnualSpreads.DataSource = m_objDataSet.Tables[0];
                                        }
                                        // For corporate and NBFC spreads the zero-coupon grid is
                                        // not rebound here, and its pane is collapsed further
                                        // down.
                                        if (m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
                                        {
                                            if (m_objDataSet.Tables.Count > 1)
                                            {
                                                m_dgvGridViewZeroCouponSpreads.DataSource = null;
                                                m_dgvGridViewZeroCouponSpreads.DataSource = m_objDataSet.Tables[1];
                                            }
                                        }
                                        if (IsTitleVisible == true)
                                        {
                                            this.Text = m_strTitle + m_strLastUpdateTime;
                                        }//if (IsTitleVisible == true) 
                                        Tag = m_strTitle + m_strLastUpdateTime;
                                        // This binding check looks at the matrix grid, which this
                                        // branch hides and does not bind.
                                        if (m_dgvGridViewLiborMatrix.DataSource == null)
                                        {
                                            m_bIsBinded = true;
                                        }//if (m_dgvGridViewLiborMatrix.DataSource == null)
                                        SetGridViewStyle();
                                        if (m_dgvGridViewAnnualSpreads.Columns.Contains("nRowOrder"))
                                            m_dgvGridViewAnnualSpreads.Columns["nRowOrder"].Visible = false;

                                        if (m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
                                        {
                                            if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("nRowOrder"))
                                                m_dgvGridViewZeroCouponSpreads.Columns["nRowOrder"].Visible = false;
                                        }

                                        for (int Index = 0; Index < m_dgvGridViewAnnualSpreads.Columns.Count; Index++)
                                        {
                                            if (m_dgvGridViewAnnualSpreads.Columns[Index].Name == "AnnualisedSpreads")
                                            {
                                                m_dgvGridViewAnnualSpreads.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewAnnualSpreads.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewAnnualSpreads.Columns[Index].Width = 110;
                                            }//if (m_dgvGridViewAnnualSpreads.Columns[Index].Name == "AnnualisedSpreads")
                                            else
                                            {
                                                m_dgvGridViewAnnualSpreads.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                                m_dgvGridViewAnnualSpreads.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                                m_dgvGridViewAnnualSpreads.Columns[Index].Width = 60;
                                            }//else of if (m_dgvGridViewAnnualSpreads.Columns[Index].Name == "AnnualisedSpreads")
                                            m_dgvGridViewAnnualSpreads.Columns[Index].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        }//for (int Index = 0; Index < m_dgvGridViewAnnualSpreads.Columns.Count; Index++)                                  

                                        if (m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
                                        {
                                            for (int Index = 0; Index < m_dgvGridViewZeroCouponSpreads.Columns.Count; Index++)
                                            {
                                                if (m_dgvGridViewZeroCouponSpreads.Columns[Index].Name == "ZeroCouponSpreads")
                                                {
                                                    m_dgvGridViewZeroCouponSpreads.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                    m_dgvGridViewZeroCouponSpreads.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                    m_dgvGridViewZeroCouponSpreads.Columns[Index].Width = 110;
                                                }//if (m_dgvGridViewZeroCouponSpreads.Columns[Index].Name == "ZeroCouponSpreads")												
                                                else if (m_dgvGridViewZeroCouponSpreads.Columns[Index].Name == "Tier 1 Bonds - AnnualisedSpreads")
                                                {
                                                    m_dgvGridViewZeroCouponSpreads.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                    m_dgvGridViewZeroCouponSpreads.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                    m_dgvGridViewZeroCouponSpreads.Columns[Index].Width = 150;
                                                }
                                                else
                                                {
                                                    m_dgvGridViewZeroCouponSpreads.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                                    m_dgvGridViewZeroCouponSpreads.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight; ;
                                                    m_dgvGridViewZeroCouponSpreads.Columns[Index].Width = 60;
                                                }//else of if (m_dgvGridViewZeroCouponSpreads.Columns[Index].Name == "ZeroCouponSpreads")
                                                m_dgvGridViewZeroCouponSpreads.Columns[Index].SortMode = DataGridViewColumnSortMode.NotSortable;
                                            }//for (int Index = 0; Index < m_dgvGridViewZeroCouponSpreads.Columns.Count; Index++)
                                        }//if (m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")	
                                        // The two-grid panel is brought forward again after
                                        // styling, keeping the same stacking as at the start of
                                        // this branch.
                                        m_PanelMultipleGridView.BringToFront();
                                        m_PanelGridView.SendToBack();

                                        // Switches the header controls to daily mode: type combo,
                                        // daily date box and its button are shown, and the month
                                        // and year controls are hidden.
                                        m_PanelFIMMDADateDealt.Visible = false;
                                        m_PanelFIMMDACorpBondBenchMarks.Visible = true;
                                        m_labelType.Visible = true;
                                        m_TPComboBoxType.Visible = true;
                                        m_labelDailyDate.Visible = true;
                                        m_TPTextBoxDailyDate.Visible = true;
                                        m_btnDailyDate.Visible = true;
                                        m_LabelCorpBondBenchMarksMonth.Visible = false;
                                        m_ComboBoxMonth.Visible = false;
                                        m_LabelCorpBondBenchMarksYear.Visible = false;
                                        m_ComboBoxYear.Visible = false;
                                        // Places the daily controls in one row at x = 124, 185,
                                        // 246 and 269: label, date box, date button, then the
                                        // Apply button.
                                        m_labelDailyDate.Location = new Point(124, 8);
                                        m_TPTextBoxDailyDate.Location = new Point(185, 3);
                                        m_btnDailyDate.Location = new Point(246, 6);
                                        m_BtnFIMMDACorpBenchmarkApply.Location = new Point(269, 3);
                                        m_dgvGridView.Visible = false;
                                        m_dgvGridView.SendToBack();
                                        // The split container's second pane, which holds the
                                        // zero-coupon grid, is shown and expanded only for PSU and
                                        // bank spreads. For the other spreads it is hidden and
                                        // collapsed.
                                        if (m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
                                        {
                                            m_SplitContainerMain.Panel2.Show();
                                            m_SplitContainerMain.Panel2Collapsed = false;
                                        }
                                        else
                                        {
                                            m_SplitContainerMain.Panel2.Hide();
                                            m_SplitContainerMain.Panel2Collapsed = true;
                                        }//else of if (m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
                                        // The matrix grid is made visible again here, after being
                                        // hidden at the top of this branch.
                                        m_dgvGridViewLiborMatrix.Visible = true;
                                        m_dgvGridViewLiborMatrix.BringToFront();
                                        // The report group box is docked at the bottom, and the
                                        // header is set to 65 high to fit the daily controls row.
                                        m_GroupBoxFIMMDAReport.Dock = DockStyle.Bottom;
                                        m_PanelHeader.Height = 65;
                                        m_PanelFIMMDADateDealt.Visible = true;

                                    }//else if (m_TPComboBoxType.Text == "Daily")								
                                    else if (m_TPComboBoxType.Text == "Fortnightly")
                                    {
                                        // Fortnightly spreads always show the second pane, since
                                        // all four spread reports bind the zero-coupon grid here
                                        // when a second table exists.
                                        m_SplitContainerMain.Panel2.Show();
                                        m_SplitContainerMain.Panel2Collapsed = false;

                                        m_dgvGridViewAnnualSpreads.AllowUserToOrderColumns = false;
                                        m_dgvGridViewZeroCouponSpreads.AllowUserToOrderColumns = false;
                                        m_PanelFootNotes.Visible = true;
                                        m_PanelGridView.SendToBack();
                                        m_PanelMultipleGridView.BringToFront();
                                        m_dgvGridViewLiborMatrix.Visible = false;

                                        // Tables 0 and 1 feed the annualised and zero-coupon
                                        // grids, each only when it exists. The styling loops match
                                        // the monthly branch, without the Tier 1 case.
                                        if (m_objDataSet.Tables.Count != 0)
                                        {
                                            m_dgvGridViewAnnualSpreads.DataSource = null;
                                            m_dgvGridViewAnnualSpreads.DataSource = m_objDataSet.Tables[0];
                                        }
                                        if (m_objDataSet.Tables.Count > 1)
                                        {
                                            m_dgvGridViewZeroCouponSpreads.DataSource = null;
                                            m_dgvGridViewZeroCouponSpreads.DataSource = m_objDataSet.Tables[1];
                                        }
                                        if (IsTitleVisible == true)
                                        {
                                            this.Text = m_strTitle + m_strLastUpdateTime;
                                        }//if (IsTitleVisible == true) 
                                        Tag = m_strTitle + m_strLastUpdateTime;
                                        if (m_dgvGridViewLiborMatrix.DataSource == null)
                                        {
                                            m_bIsBinded = true;
                                        }//if (m_dgvGridViewLiborMatrix.DataSource == null)
                                        SetGridViewStyle();
                                        if (m_dgvGridViewAnnualSpreads.Columns.Contains("nRowOrder"))
                                            m_dgvGridViewAnnualSpreads.Columns["nRowOrder"].Visible = false;

                                        if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("nRowOrder"))
                                            m_dgvGridViewZeroCouponSpreads.Columns["nRowOrder"].Visible = false;


                                        for (int Index = 0; Index < m_dgvGridViewAnnualSpreads.Columns.Count; Index++)
                                        {
                                            if (m_dgvGridViewAnnualSpreads.Columns[Index].Name == "AnnualisedSpreads")
                                            {
                                                m_dgvGridViewAnnualSpreads.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewAnnualSpreads.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewAnnualSpreads.Columns[Index].Width = 110;
                                            }//if (m_dgvGridViewAnnualSpreads.Columns[Index].Name == "AnnualisedSpreads")
                                            else
                                            {
                                                m_dgvGridViewAnnualSpreads.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                                m_dgvGridViewAnnualSpreads.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                                m_dgvGridViewAnnualSpreads.Columns[Index].Width = 60;
                                            }//else of if (m_dgvGridViewAnnualSpreads.Columns[Index].Name == "AnnualisedSpreads")
                                            m_dgvGridViewAnnualSpreads.Columns[Index].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        }//for (int Index = 0; Index < m_dgvGridViewAnnualSpreads.Columns.Count; Index++)                                


                                        for (int Index = 0; Index < m_dgvGridViewZeroCouponSpreads.Columns.Count; Index++)
                                        {
                                            if (m_dgvGridViewZeroCouponSpreads.Columns[Index].Name == "ZeroCouponSpreads")
                                            {
                                                m_dgvGridViewZeroCouponSpreads.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewZeroCouponSpreads.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewZeroCouponSpreads.Columns[Index].Width = 110;
                                            }//if (m_dgvGridViewZeroCouponSpreads.Columns[Index].Name == "ZeroCouponSpreads")
                                            else
                                            {
                                                m_dgvGridViewZeroCouponSpreads.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                                m_dgvGridViewZeroCouponSpreads.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight; ;
                                                m_dgvGridViewZeroCouponSpreads.Columns[Index].Width = 60;
                                            }//else of if (m_dgvGridViewZeroCouponSpreads.Columns[Index].Name == "ZeroCouponSpreads")
                                            m_dgvGridViewZeroCouponSpreads.Columns[Index].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        }//for (int Index = 0; Index < m_dgvGridViewZeroCouponSpreads.Columns.Count; Index++)
                                        // The rest mirrors the Daily layout: daily controls at the
                                        // same x positions, main grid hidden, matrix grid shown,
                                        // group box docked at the bottom and header 65 high.
                                        m_PanelMultipleGridView.BringToFront();
                                        m_PanelGridView.SendToBack();

                                        m_PanelFIMMDADateDealt.Visible = false;
                                        m_PanelFIMMDACorpBondBenchMarks.Visible = true;
                                        m_labelType.Visible = true;
                                        m_TPComboBoxType.Visible = true;
                                        m_labelDailyDate.Visible = true;
                                        m_TPTextBoxDailyDate.Visible = true;
                                        m_btnDailyDate.Visible = true;
                                        m_LabelCorpBondBenchMarksMonth.Visible = false;
                                        m_ComboBoxMonth.Visible = false;
                                        m_LabelCorpBondBenchMarksYear.Visible = false;
                                        m_ComboBoxYear.Visible = false;
                                        m_labelDailyDate.Location = new Point(124, 8);
                                        m_TPTextBoxDailyDate.Location = new Point(185, 3);
                                        m_btnDailyDate.Location = new Point(246, 6);
                                        m_BtnFIMMDACorpBenchmarkApply.Location = new Point(269, 3);
                                        m_dgvGridView.Visible = false;
                                        m_dgvGridView.SendToBack();
                                        m_dgvGridViewLiborMatrix.Visible = true;
                                        m_dgvGridViewLiborMatrix.BringToFront();
                                        m_GroupBoxFIMMDAReport.Dock = DockStyle.Bottom;
                                        m_PanelHeader.Height = 65;
                                        m_PanelFIMMDADateDealt.Visible = true;
                                    }//else if (m_TPComboBoxType.Text == "Fortnightly")
                                }//else if (m_ComboBoxCurrency.Text == "Spreads for Corporates" || m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs" || m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
                                else if (m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
                                {
                                    // Monthly curve reports bind table 0 to the matrix grid and
                                    // table 2 to the main grid, with the single-grid panel in
                                    // front and footnotes hidden.
                                    if (m_TPComboBoxType.Text == "Monthly")
                                    {
                                        m_PanelFootNotes.Visible = false;
                                        m_PanelGridView.BringToFront();
                                        m_PanelMultipleGridView.SendToBack();
                                        m_dgvGridViewLiborMatrix.Visible = true;
                                        m_dgvGridViewLiborMatrix.AllowUserToOrderColumns = false;
                                        FillYearComboBoxForFIMMDACBBenchmarks();
                                        if (m_objDataSet.Tables.Count != 0)
                                        {
                                            // The main grid's columns are cleared and
                                            // AutoGenerateColumns is turned on before binding
                                            // table 2, so its columns are rebuilt from that table
                                            // and none from a previous report are left.
                                            m_dgvGridView.Columns.Clear();
                                            m_dgvGridView.AutoGenerateColumns = true;

                                            m_dgvGridViewLiborMatrix.DataSource = null;
                                            m_dgvGridViewLiborMatrix.DataSource = m_objDataSet.Tables[0];

                                            m_dgvGridView.DataSource = null;
                                            m_dgvGridView.DataSource = m_objDataSet.Tables[2];


                                        }
                                        if (IsTitleVisible == true)
                                        {
                                            this.Text = m_strTitle + m_strLastUpdateTime;
                                        }//if (IsTitleVisible == true) 
                                        Tag = m_strTitle + m_strLastUpdateTime;
                                        if (m_dgvGridView.DataSource == null)
                                        {
                                            m_bIsBinded = true;
                                        }//if (m_dgvGridView.DataSource == null)
                                        SetGridViewStyle();
                                        // nRowOrder is hidden in the matrix. AnnualisedYieldCurve
                                        // is left-aligned and 120 wide; every other column is
                                        // right-aligned and 60 wide, with sorting off.
                                        if (m_dgvGridViewLiborMatrix.Columns.Contains("nRowOrder"))
                                            m_dgvGridViewLiborMatrix.Columns["nRowOrder"].Visible = false;

                                        for (int Index = 0; Index < m_dgvGridViewLiborMatrix.Columns.Count; Index++)
                                        {
                                            if (m_dgvGridViewLiborMatrix.Columns[Index].Name == "AnnualisedYieldCurve")
                                            {
                                                m_dgvGridViewLiborMatrix.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewLiborMatrix.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewLiborMatrix.Columns[Index].Width = 120;
                                            }//if (m_dgvGridViewLiborMatrix.Columns[Index].Name == "AnnualisedYieldCurve")
                                            else
                                            {
                                                m_dgvGridViewLiborMatrix.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                                m_dgvGridViewLiborMatrix.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight; ;
                                                m_dgvGridViewLiborMatrix.Columns[Index].Width = 60;
                                            }//else of if (m_dgvGridViewLiborMatrix.Columns[Index].Name == "AnnualisedYieldCurve")										
                                            m_dgvGridViewLiborMatrix.Columns[Index].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        }//for (int Index = 0; Index < m_dgvGridViewLiborMatrix.Columns.Count; Index++)												
                                    }//if(m_TPComboBoxType.Text == "Monthly")
                                    else if (m_TPComboBoxType.Text == "Fortnightly")
                                    {
                                        // Fortnightly curves bind the same tables as Monthly (0 to
                                        // the matrix, 2 to the main grid) but without filling the
                                        // year combo. The main grid is hidden again further down.
                                        m_dgvGridViewLiborMatrix.DataSource = null;
                                        m_dgvGridViewLiborMatrix.DataSource = m_objDataSet.Tables[0];
                                        m_dgvGridViewLiborMatrix.AllowUserToOrderColumns = false;
                                        m_dgvGridView.Columns.Clear();
                                        m_dgvGridView.AutoGenerateColumns = true;
                                        m_dgvGridView.DataSource = null;
                                        m_dgvGridView.DataSource = m_objDataSet.Tables[2];

                                        if (IsTitleVisible == true)
                                        {
                                            this.Text = m_strTitle + m_strLastUpdateTime;
                                        }//if (IsTitleVisible == true) 
                                        Tag = m_strTitle + m_strLastUpdateTime;
                                        if (m_dgvGridViewLiborMatrix.DataSource == null)
                                        {
                                            m_bIsBinded = true;
                                        }//if (m_dgvGridViewLiborMatrix.DataSource == null)
                                        SetGridViewStyle();
                                        if (m_dgvGridViewLiborMatrix.Columns.Contains("nRowOrder"))
                                            m_dgvGridViewLiborMatrix.Columns["nRowOrder"].Visible = false;

                                        for (int Index = 0; Index < m_dgvGridViewLiborMatrix.Columns.Count; Index++)
                                        {
                                            if (m_dgvGridViewLiborMatrix.Columns[Index].Name == "AnnualisedYieldCurve")
                                            {
                                                m_dgvGridViewLiborMatrix.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewLiborMatrix.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                m_dgvGridViewLiborMatrix.Columns[Index].Width = 120;
                                            }//if (m_dgvGridViewLiborMatrix.Columns[Index].Name == "AnnualisedYieldCurve")
                                            else
                                            {
                                                m_dgvGridViewLiborMatrix.Columns[Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                                m_dgvGridViewLiborMatrix.Columns[Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight; ;
                                                m_dgvGridViewLiborMatrix.Columns[Index].Width = 60;
                                            }//else of if (m_dgvGridViewLiborMatrix.Columns[Index].Name == "AnnualisedYieldCurve")										
                                            m_dgvGridViewLiborMatrix.Columns[Index].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        }//for (int Index = 0; Index < m_dgvGridViewLiborMatrix.Columns.Count; Index++)																			

                                        // Keeps the single-grid panel in front, then switches the
                                        // header to the daily layout shared with the Daily and
                                        // Fortnightly spread branches.
                                        m_PanelMultipleGridView.SendToBack();
                                        m_PanelGridView.BringToFront();

                                        m_PanelFIMMDADateDealt.Visible = false;
                                        m_PanelFIMMDACorpBondBenchMarks.Visible = true;
                                        m_labelType.Visible = true;
                                        m_TPComboBoxType.Visible = true;
                                        m_labelDailyDate.Visible = true;
                                        m_TPTextBoxDailyDate.Visible = true;
                                        m_btnDailyDate.Visible = true;
                                        m_LabelCorpBondBenchMarksMonth.Visible = false;
                                        m_ComboBoxMonth.Visible = false;
                                        m_LabelCorpBondBenchMarksYear.Visible = false;
                                        m_ComboBoxYear.Visible = false;
                                        m_labelDailyDate.Location = new Point(124, 8);
                                        m_TPTextBoxDailyDate.Location = new Point(185, 3);
                                        m_btnDailyDate.Location = new Point(246, 6);
                                        m_BtnFIMMDACorpBenchmarkApply.Location = new Point(269, 3);
                                        m_dgvGridView.Visible = false;
                                        m_dgvGridView.SendToBack();
                                        m_dgvGridViewLiborMatrix.Visible = true;
                                        m_dgvGridViewLiborMatrix.BringToFront();
                                        m_GroupBoxFIMMDAReport.Dock = DockStyle.Bottom;
                                        m_PanelHeader.Height = 65;
                                        m_PanelFIMMDADateDealt.Visible = true;
                                        // Footnotes are hidden last, after the layout changes, so
                                        // curve reports never show the footnote panel.
                                        m_PanelFootNotes.Visible = false;
                                    }//if (m_TPComboBoxType.Text == "Fortnightly")
                                }//if(m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")			
                                else
                                {
                                    // Every other report (traded spreads, CD and CP dealt levels
                                    // and any report not named above) starts with an unbound main
                                    // grid and is rebound below.
                                    m_dgvGridView.DataSource = null;
                                    if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(NSE)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(BSE)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(PI)")
                                    {

                                        string strFilter = "";
                                        // An ISIN prefix filter is applied only for the FIMMDA and
                                        // PI traded-spreads reports; the NSE and BSE variants
                                        // ignore the ISIN box.
                                        if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(PI)")
                                        {
                                            if (m_TextBoxISINFilter.Text != "")
                                            {
                                                // The text is upper-cased and each single quote
                                                // doubled so it stays inside the quoted literal,
                                                // then "%" is appended for a prefix match. Worked
                                                // example: "ine'x" becomes sISIN LIKE 'INE''X%'.
                                                strFilter = "sISIN LIKE '" + m_TextBoxISINFilter.Text.ToUpper().Replace("'", "''") + "%'";
                                            }//if (m_TextBoxISINFilter.Text != "")
                                        }//if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(PI)")

                                        // DefaultView is the one view that belongs to table 0, so
                                        // the RowFilter set below also applies to any other
                                        // binding of that table through its default view.
                                        m_objDataView = m_objDataSet.Tables[0].DefaultView;
                                        // With benchmarks on, only rows whose sBenchmarkStatus is
                                        // 'B' pass, joined by "and" to any ISIN filter;
                                        // m_stFilterCriteria.m_strReport records "B", or "NA" when
                                        // benchmarks are off.
                                        if (m_bIsShowBenchmark)
                                        {
                                            if (strFilter != "")
                                                m_objDataView.RowFilter = "sBenchmarkStatus = 'B' and " + strFilter;
                                            else
                                                m_objDataView.RowFilter = "sBenchmarkStatus = 'B'";
                                            m_dgvGridView.DataSource = m_objDataView;
                                            m_stFilterCriteria.m_strReport = "B";
                                        }//if (m_bIsShowBenchmark)
                                        else
                                        {
                                            // With benchmarks off and an empty ISIN box, RowFilter
                                            // is not touched, so the view keeps whatever filter it
                                            // already had.
                                            if (strFilter != "")
                                                m_objDataView.RowFilter = strFilter;
                                            m_dgvGridView.DataSource = m_objDataView;
                                            m_stFilterCriteria.m_strReport = "NA";
                                        }//else of if (m_bIsShowBenchmark)

                                        // The company filter list is built differently per source.
                                        // FIMMDA derives distinct descriptions from the data
                                        // table; other sources use the ready-made third table.
                                        if (m_TPComboBoxExchange.Text == "FIMMDA")
                                        {
                                            if (m_objDataSet.Tables[0] != null && m_objDataSet.Tables[0].Rows.Count > 0)
                                            {
                                                DataView view = new DataView(m_objDataSet.Tables[0]);
                                                // ToTable(true, "sDescription") returns one row per
                                                // distinct description, in first-appearance order.
                                                // Worked example: descriptions A, B, A give a
                                                // two-row table A, B, and the "ALL" row below makes
                                                // it ALL, A, B.
                                                DataTable m_dtIsinList = view.ToTable(true, "sDescription");
                                                DataRow row = m_dtIsinList.NewRow();
                                                row["sDescription"] = "ALL";
                                                // "ALL" is inserted at index 0 so it is the combo's
                                                // first entry; the company filter treats "ALL" the
                                                // same as no filter.
                                                m_dtIsinList.Rows.InsertAt(row, 0);

                                                // m_nFlag is 1 only while the combo is rebound and
                                                // its text restored, and goes back to 0 straight
                                                // after.
                                                m_nFlag = 1;
                                                m_CompanyFilterComboBox.DataSource = m_dtIsinList;
                                                m_CompanyFilterComboBox.DisplayMember = "sDescription";
                                                m_CompanyFilterComboBox.ValueMember = "sDescription";
                                                // A company picked earlier is put back into the
                                                // combo text after rebinding; an empty or "ALL"
                                                // choice leaves the combo on its first entry.
                                                if (m_strFilterCompany != "" && m_strFilterCompany != "ALL")
                                                {
                                                    m_CompanyFilterComboBox.Text = m_strFilterCompany;
                                                }

                                                m_nFlag = 0;
                                            }//if (m_objDataSet.Tables[0] != null && m_objDataSet.Tables[0].Rows.Count > 0)
                                        }//if (m_TPComboBoxExchange.Text == "FIMMDA")
                                        else
                                        {
                                            // For NSE, BSE and PI the "ALL" row is inserted
                                            // straight into the result's third table, which then
                                            // serves as the combo's data source.
                                            if (m_objDataSet.Tables[2] != null && m_objDataSet.Tables[2].Rows.Count > 0)
                                            {
                                                DataRow row = m_objDataSet.Tables[2].NewRow();
                                                row["sDescription"] = "ALL";
                                                m_objDataSet.Tables[2].Rows.InsertAt(row, 0);

                                                m_nFlag = 1;
                                                m_CompanyFilterComboBox.DataSource = m_objDataSet.Tables[2];
                                                m_CompanyFilterComboBox.DisplayMember = "sDescription";
                                                m_CompanyFilterComboBox.ValueMember = "sDescription";
                                                if (m_strFilterCompany != "" && m_strFilterCompany != "ALL")
                                                {
                                                    m_CompanyFilterComboBox.Text = m_strFilterCompany;
                                                }

                                                m_nFlag = 0;
                                            }//if (m_objDataSet.Tables[2] != null && m_objDataSet.Tables[2].Rows.Count > 0)
                                        }

                                    }//if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(NSE)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(BSE)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(PI)")
                                    else
                                    {
                                        // Reports other than traded spreads bind table 0 to the
                                        // main grid with no filtering.
                                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                    }//else of if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(NSE)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(BSE)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(PI)")
                                    if (IsTitleVisible == true)
                                    {
                                        this.Text = m_strTitle + m_strLastUpdateTime;
                                    }//if (IsTitleVisible == true) 
                                    Tag = m_strTitle + m_strLastUpdateTime;
                                    // As in the other branches, the binding flag is set only when
                                    // the main grid ended up unbound, before SetGridViewStyle
                                    // runs.
                                    if (m_dgvGridView.DataSource == null)
                                    {
                                        m_bIsBinded = true;
                                    }//if (m_dgvGridView.DataSource == null)
                                    SetGridViewStyle();
                                    // Ratings is left-aligned and nRowOrder hidden when present,
                                    // matching the Corp Bonds Benchmark styling.
                                    if (m_dgvGridView.Columns.Contains("Ratings"))
                                    {
                                        m_dgvGridView.Columns["Ratings"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                        m_dgvGridView.Columns["Ratings"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                    }//if (m_dgvGridView.Columns.Contains("Ratings"))
                                    if (m_dgvGridView.Columns.Contains("nRowOrder"))
                                        m_dgvGridView.Columns["nRowOrder"].Visible = false;
                                }
                            }//if (m_objDataSet.Tables.Count != 0)
                            else
                            {
                                m_dgvGridView.DataSource = null;
                            }//else of if (m_objDataSet.Tables.Count != 0)
                        }//if (m_objDataSet != null)
                        else
                        {
                            m_dgvGridView.DataSource = null;
                        }
                        // Third stage: sets the top note, footnotes and benchmark checkbox from
                        // the report name. This runs even when the DataSet had no tables. Names
                        // with no case here, including all four ZCYC-Curves reports, leave these
                        // controls as they were.
                        switch (m_ComboBoxCurrency.Text)
                        {

                            case "Corporate Bonds Traded, Spreads(FIMMDA)":
                                // The benchmark checkbox is shown only for the FIMMDA
                                // traded-spreads report; every other case that sets it hides it.
                                m_chkBenchmark.Visible = true;
                                m_LabelFIMMDATopNote.Text = "Corporate Bonds Traded Data and Spreads(FIMMDA)";
                                // The footnote ends with the full month name and four-digit year
                                // of the date in m_TextBoxFromFilter. That text must parse with
                                // Convert.ToDateTime, or the outer catch takes over.
                                m_RichTextBoxFootNotes.Text = " (#NR#): Data Yet To Be Released. \n*Cum Value & No. of Trades are added for the same bond reported on either of the reporting platform.\n*Simple Average is taken of the WAY & WAP with due consideration to the\n*Volume for the same bond reported on either of the reporting platform.\n*Description in bold (green) are the benchmarks decided for the month of " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("MMMM") + " " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("yyyy");
                                // The same footnote text is stored in the static
                                // frmUIBase.m_strFIMMDAFootNotes, so it is shared by every form
                                // instance, and in m_strFooterText for this form.
                                frmUIBase.m_strFIMMDAFootNotes = " (#NR#): Data Yet To Be Released. \n*Cum Value & No. of Trades are added for the same bond reported on either of the reporting platform.\n*Simple Average is taken of the WAY & WAP with due consideration to the\n*Volume for the same bond reported on either of the reporting platform.\n*Description in bold (green) are the benchmarks decided for the month of " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("MMMM") + " " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("yyyy");
                                m_strFooterText = m_RichTextBoxFootNotes.Text;
                                break;
                            case "Corporate Bonds Traded, Spreads(NSE)":
                                m_chkBenchmark.Visible = false;
                                m_LabelFIMMDATopNote.Text = "Corporate Bonds Traded Data and Spreads(NSE)";
                                m_RichTextBoxFootNotes.Text = " (#NR#): Data Yet To Be Released. \n*Cum Value & No. of Trades are added for the same bond reported on either of the reporting platform.\n*Simple Average is taken of the WAY & WAP with due consideration to the\n*Volume for the same bond reported on either of the reporting platform.\n*Description in bold (green) are the benchmarks decided for the month of " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("MMMM") + " " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("yyyy");
                                frmUIBase.m_strFIMMDAFootNotes = " (#NR#): Data Yet To Be Released. \n*Cum Value & No. of Trades are added for the same bond reported on either of the reporting platform.\n*Simple Average is taken of the WAY & WAP with due consideration to the\n*Volume for the same bond reported on either of the reporting platform.\n*Description in bold (green) are the benchmarks decided for the month of " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("MMMM") + " " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("yyyy");
                                m_strFooterText = m_RichTextBoxFootNotes.Text;
                                break;
                            case "Corporate Bonds Traded, Spreads(BSE)":
                                m_chkBenchmark.Visible = false;
                                m_LabelFIMMDATopNote.Text = "Corporate Bonds Traded Data and Spreads(BSE)";
                                m_RichTextBoxFootNotes.Text = " (#NR#): Data Yet To Be Released. \n*Cum Value & No. of Trades are added for the same bond reported on either of the reporting platform.\n*Simple Average is taken of the WAY & WAP with due consideration to the\n*Volume for the same bond reported on either of the reporting platform.\n*Description in bold (green) are the benchmarks decided for the month of " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("MMMM") + " " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("yyyy");
                                frmUIBase.m_strFIMMDAFootNotes = " (#NR#): Data Yet To Be Released. \n*Cum Value & No. of Trades are added for the same bond reported on either of the reporting platform.\n*Simple Average is taken of the WAY & WAP with due consideration to the\n*Volume for the same bond reported on either of the reporting platform.\n*Description in bold (green) are the benchmarks decided for the month of " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("MMMM") + " " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("yyyy");
                                m_strFooterText = m_RichTextBoxFootNotes.Text;
                                break;
                            case "Corporate Bonds Traded, Spreads(PI)":
                                m_chkBenchmark.Visible = false;
                                m_LabelFIMMDATopNote.Text = "Corporate Bonds Traded Data and Spreads(Primary Issuance)";
                                m_RichTextBoxFootNotes.Text = " (#NR#): Data Yet To Be Released. \n*Cum Value & No. of Trades are added for the same bond reported on either of the reporting platform.\n*Simple Average is taken of the WAY & WAP with due consideration to the\n*Volume for the same bond reported on either of the reporting platform.\n*Description in bold (green) are the benchmarks decided for the month of " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("MMMM") + " " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("yyyy");
                                frmUIBase.m_strFIMMDAFootNotes = " (#NR#): Data Yet To Be Released. \n*Cum Value & No. of Trades are added for the same bond reported on either of the reporting platform.\n*Simple Average is taken of the WAY & WAP with due consideration to the\n*Volume for the same bond reported on either of the reporting platform.\n*Description in bold (green) are the benchmarks decided for the month of " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("MMMM") + " " + Convert.ToDateTime(m_TextBoxFromFilter.Text).ToString("yyyy");
                                m_strFooterText = m_RichTextBoxFootNotes.Text;
                                break;
                            // Average traded spreads and benchmarks set only the top note. The
                            // benchmark note appends the month and year currently shown in the two
                            // combos.
                            case "Corp Bonds Average Traded Spreads":
                                m_LabelFIMMDATopNote.Text = "Average traded spreads in bps of corporate bonds over FIMMDA-PDAI-Bloomberg gilt curve";
                                break;
                            case "Corp Bonds Benchmark":
                                m_LabelFIMMDATopNote.Text = "FIMMDA- Corporate Bonds Benchmarks for " + m_ComboBoxMonth.Text + " " + m_ComboBoxYear.Text;
                                break;

                            // Monthly spread notes name the month and year from the combos. Daily
                            // and Fortnightly notes end with "as on " plus the daily-date box, or
                            // with nothing when that box is empty.
                            case "Spreads for Corporates":
                                if (m_TPComboBoxType.Text == "Monthly")
                                {
                                    m_LabelFIMMDATopNote.Text = "Spreads over FIMMDA-PDAI-Bloomberg Gilt curve in bps for Corporates for Valuation for " + m_ComboBoxMonth.Text + " " + m_ComboBoxYear.Text;
                                }//if (m_TPComboBoxType.Text == "Monthly")
                                else if (m_TPComboBoxType.Text == "Fortnightly" || m_TPComboBoxType.Text == "Daily")
                                {
                                    string strDailyDate = "";
                                    if (m_TPTextBoxDailyDate.Text != "")
                                    {
                                        strDailyDate = "as on " + m_TPTextBoxDailyDate.Text;
                                    }
                                    m_LabelFIMMDATopNote.Text = "Average Traded Spreads over FIMMDA-PDAI-Gilt curve for Corporate bonds " + strDailyDate;
                                }//if (m_TPComboBoxType.Text == "Fortnightly" || m_TPComboBoxType.Text == "Daily")
                                break;
                            case "Spreads for bonds of NBFCs":
                                if (m_TPComboBoxType.Text == "Monthly")
                                {
                                    m_LabelFIMMDATopNote.Text = "Spreads over FIMMDA-PDAI-Bloomberg Gilt curve in bps for NBFC’s for " + m_ComboBoxMonth.Text + " " + m_ComboBoxYear.Text;
                                }
                                else if (m_TPComboBoxType.Text == "Fortnightly" || m_TPComboBoxType.Text == "Daily")
                                {
                                    string strDailyDate = "";
                                    if (m_TPTextBoxDailyDate.Text != "")
                                    {
                                        strDailyDate = "as on " + m_TPTextBoxDailyDate.Text;
                                    }
                                    m_LabelFIMMDATopNote.Text = "Average Traded Spreads over FIMMDA-PDAI-Gilt curve for NBFC bonds " + strDailyDate;
                                }
                                break;
                            case "Spreads for bonds of PSUs & FIs":
                                if (m_TPComboBoxType.Text == "Monthly")
                                {
                                    m_LabelFIMMDATopNote.Text = "Spreads over FIMMDA-PDAI-Bloomberg Gilt curve in bps for PSU's && FI's for " + m_ComboBoxMonth.Text + " " + m_ComboBoxYear.Text;
                                }//if (m_TPComboBoxType.Text == "Monthly")
                                else if (m_TPComboBoxType.Text == "Fortnightly" || m_TPComboBoxType.Text == "Daily")
                                {
                                    string strDailyDate = "";
                                    if (m_TPTextBoxDailyDate.Text != "")
                                    {
                                        strDailyDate = "as on " + m_TPTextBoxDailyDate.Text;
                                    }
                                    m_LabelFIMMDATopNote.Text = "Average Traded Spreads over FIMMDA-PDAI-Gilt curve for PSU and FI bonds " + strDailyDate;
                                }//if (m_TPComboBoxType.Text == "Fortnightly" || m_TPComboBoxType.Text == "Daily")
                                break;
                            case "Spreads for bonds of Banks":
                                if (m_TPComboBoxType.Text == "Monthly")
                                {
                                    m_LabelFIMMDATopNote.Text = "Spreads over FIMMDA-PDAI-Bloomberg Gilt curve in bps for Banks for " + m_ComboBoxMonth.Text + " " + m_ComboBoxYear.Text;
                                }//if (m_TPComboBoxType.Text == "Monthly")
                                else if (m_TPComboBoxType.Text == "Fortnightly" || m_TPComboBoxType.Text == "Daily")
                                {
                                    string strDailyDate = "";
                                    if (m_TPTextBoxDailyDate.Text != "")
                                    {
                                        strDailyDate = "as on " + m_TPTextBoxDailyDate.Text;
                                    }
                                    m_LabelFIMMDATopNote.Text = "Average Traded Spreads over FIMMDA-PDAI-Gilt curve for Bank bonds " + strDailyDate;
                                }//if (m_TPComboBoxType.Text == "Fortnightly" || m_TPComboBoxType.Text == "Daily")
                                break;
                            // The four Yield-Curves cases leave the note unchanged here; only the
                            // no-data switch below writes their note, as empty text.
                            case "Yield-Curves-BANK-AN":
                                break;
                            case "Yield-Curves-CORP-AN":
                                break;
                            case "Yield-Curves-NBFC-AN":
                                break;
                            case "Yield-Curves-PSU&FI-AN":
                                break;
                            // CD and CP dealt levels use the report name as the note and clear the
                            // footnote text, the shared static copy and m_strFooterText, then hide
                            // the footnote panel.
                            case "CD Dealt Level":
                                m_chkBenchmark.Visible = false;
                                m_LabelFIMMDATopNote.Text = "CD Dealt Level";
                                m_RichTextBoxFootNotes.Text = "";
                                frmUIBase.m_strFIMMDAFootNotes = "";
                                m_strFooterText = m_RichTextBoxFootNotes.Text;
                                m_PanelFootNotes.Visible = false;
                                break;
                            case "CP Dealt Level":
                                m_chkBenchmark.Visible = false;
                                m_LabelFIMMDATopNote.Text = "CP Dealt Level";
                                m_RichTextBoxFootNotes.Text = "";
                                frmUIBase.m_strFIMMDAFootNotes = "";
                                m_strFooterText = m_RichTextBoxFootNotes.Text;
                                m_PanelFootNotes.Visible = false;
                                break;
                        }//switch (m_ComboBoxCurrency.Text)
                        // A non-empty last-update text means data arrived, so any " - #NR#" marker
                        // is replaced by a single space.
                        if (m_strLastUpdateTime != "")
                        {
                            if (m_LabelFIMMDATopNote.Text.Contains("NR"))
                            {
                                m_LabelFIMMDATopNote.Text = m_LabelFIMMDATopNote.Text.Replace(" - #NR#", " ");
                            }
                        }//if (m_strLastUpdateTime != "")
                        else
                        {
                            // With no last-update time, spread reports get a fixed note ending in
                            // " - #NR#", CD and CP keep their plain names, and curve reports get
                            // an empty note.
                            switch (m_ComboBoxCurrency.Text)
                            {
                                case "Spreads for Corporates":
                                    m_LabelFIMMDATopNote.Text = "Average Traded Spreads over FIMMDA-PDAI-Gilt curve for Corporate bonds - #NR#";
                                    break;
                                case "Spreads for bonds of NBFCs":
                                    m_LabelFIMMDATopNote.Text = "Average Traded Spreads over FIMMDA-PDAI-Gilt curve for NBFC bonds - #NR#";
                                    break;
                                case "Spreads for bonds of PSUs & FIs":
                                    m_LabelFIMMDATopNote.Text = "Average Traded Spreads over FIMMDA-PDAI-Gilt curve for PSU and FI bonds - #NR#";
                                    break;
                                case "Spreads for bonds of Banks":
                                    m_LabelFIMMDATopNote.Text = "Average Traded Spreads over FIMMDA-PDAI-Gilt curve for Bank bonds - #NR#";
                                    break;
                                case "CD Dealt Level":
                                    m_LabelFIMMDATopNote.Text = "CD Dealt Level";
                                    break;
                                case "CP Dealt Level":
                                    m_LabelFIMMDATopNote.Text = "CP Dealt Level";
                                    break;
                                case "Yield-Curves-BANK-AN":
                                case "Yield-Curves-CORP-AN":
                                case "Yield-Curves-NBFC-AN":
                                case "Yield-Curves-PSU&FI-AN":
                                case "ZCYC-Curves-BANK-AN":
                                case "ZCYC-Curves-CORP-AN":
                                case "ZCYC-Curves-NBFC-AN":
                                case "ZCYC-Curves-PSU&FI-AN":
                                    m_LabelFIMMDATopNote.Text = "";
                                    break;

                                default:
                                    // Any other report gets " - #NR#" appended to its current
                                    // note. Worked example: "CD Dealt Level" is handled by its own
                                    // case, but a benchmark note "FIMMDA- Corporate Bonds
                                    // Benchmarks for …" gains the marker at its end.
                                    m_LabelFIMMDATopNote.Text = m_LabelFIMMDATopNote.Text + " - #NR#";
                                    break;
                            }//switch (m_ComboBoxCurrency.Text)
                        }
                        // The first column of the main grid gets programmatic sorting whenever the
                        // grid has columns, except for average traded spreads, whose data sits in
                        // the matrix grid.
                        if (m_ComboBoxCurrency.Text != "Corp Bonds Average Traded Spreads" && m_dgvGridView.Columns.Count > 0)
                        {
                            m_dgvGridView.Columns[0].SortMode = DataGridViewColumnSortMode.Programmatic;
                        }//if (m_ComboBoxCurrency.Text != "Corp Bonds Average Traded Spreads")
                        // Ends the FIMMDA request: m_bisFIMMDAReq goes false so the next callback
                        // skips this branch, and the binding and workspace flags are reset as in
                        // the normal branch.
                        m_bIsComingFromWorkSpace = false;
                        CheckWorkSpaceLoad = false;
                        m_bisFIMMDAReq = false;
                        m_bIsBinded = false;
                    }//if (m_bisFIMMDAReq)
                }
                finally
                {
                    // Releases the lock on the same instance it was taken on. It runs whether the
                    // branches finish or throw, so an exception never leaves the DataSet locked.
                    Monitor.Exit(m_objDataSet);
                }//finally

                // These lines are reached only when nothing above throws. Any exception, such as a
                // date string Convert.ToDateTime cannot parse, goes to the outer catch, which
                // clears the request flags and restarts the refresh timer.
                m_bRefreshTimer = true;
                // The timer is started only after m_bRefreshTimer is set, so the refresh cycle
                // resumes with that flag already true.
                m_objRefreshTimer.Start();

            }//try
            catch (Exception exp)
            {
                // The error is logged with the form name, this method's name and the exception
                // message.
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", exp.Message, 3);
                // Both request flags and the binding flag are cleared, so a half-processed request
                // is not picked up again by the next callback.
                m_bIsNormalReq = false;
                m_bisFIMMDAReq = false;
                m_bIsBinded = false;
                // The refresh timer restarts on failure too, so one bad result does not stop
                // periodic updates.
                m_bRefreshTimer = true;
                m_objRefreshTimer.Start();
            }//catch(Exception exp)
            finally
            {
                // The header panel is re-enabled in every outcome, success or failure, because
                // this finally wraps the whole method.
                m_PanelHeader.Enabled = true;
            }//finally            
        }//public override void CallBackOnMainThread()        
    }//public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
}//namespace DalvaRix
