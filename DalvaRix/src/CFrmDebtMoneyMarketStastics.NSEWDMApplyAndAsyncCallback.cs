/*
 * Drives a statistics form for debt and money-market data: it handles the window size menu, turns
 * the Apply button into filter criteria and a data request, keeps the issuer name and issuer type
 * lists in step, and sorts the grid from header clicks. Loading runs in two phases selected by
 * m_bIsFilter. While it is set, ProcessFunctionAsync keeps two copies of the fetched data set, and
 * CallBackOnMainThread fills the issuer lists, sets the dates and asks for data again. Once it is
 * cleared, the same pair binds the grid and the symbol list and records the last update time.
 * m_objDataSet, the sort fields and the two timestamps are shared by all these handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Threading;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;

using System.ComponentModel;

using DalvaRix;


namespace DalvaRix
{
    public partial class CFrmDebtMoneyMarketStastics : frmUIBaseAsync
    {

        #region WorkSpace methods
        /// <summary>
        /// Handles the Maximise menu item: it marks the form maximised and calls Maximise, clearing
        /// any minimised mark first.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the test, so the maximise branch below runs on each
            // click.
            m_bMaximize = false;

            if (!m_bMaximize)
            {
                // The form is not kept marked as both minimised and maximised, so the minimised
                // flag is dropped before the maximised one is set.
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {

                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;

            }
        }               
        
        /// <summary>
        /// Handles the Restore menu item with three outcomes: back to the default size after a
        /// workspace load, maximise when the form is only minimised, or back to the saved size when
        /// it is maximised. Any exception is swallowed.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // Straight after a workspace load, restoring means the default size and location
                // rather than the saved ones, and the load flag is cleared so later clicks use the
                // normal toggle.
                if(m_bCheckWorkSpaceLoad == true)
                {
                    this.Size = m_objDefaultSize;
                    this.Location = m_objDefaultLocation;
                    m_bCheckWorkSpaceLoad = false;
                }
                else
                {
                    // When the form is neither maximised nor minimised, nothing changes.
                    if(m_bMaximize == false)
                    { 
                        if(m_bMinimize == true)
                        {
                            m_bMinimize = false;
                            m_bMaximize = true;
                            Maximise(this);
                        }
                    }
                    else
                    {

                        // A form that is maximised goes back to m_objRestoreSize and
                        // m_objLocation, and both flags are cleared.
                        if(m_bMinimize == true)
                        {
                            m_bMinimize = false;
                        }

                        this.Size = m_objRestoreSize;
                        this.Location = m_objLocation;
                        m_bMaximize = false;

                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Apply Button Event
        /// <summary>
        /// Checks the date range, resets the timestamps, copies the current selections into
        /// m_stFilterCriteria for the chosen exchange and instrument type, then calls
        /// FormAndProcessRequest. Any failure is logged as a major error.
        /// </summary>
        private void m_ButtonApplyNSEWDM_Click(object sender, EventArgs e)
        {
            try
            {

                // An invalid From/To pair stops the request, and no criteria are changed.
                if (DateValidation(m_DateTimePickerFromDate.Value, m_DateTimePickerToDate.Value) == true)
                {
                    blnInitialized = false;
                    DateTime tfromdate = m_DateTimePickerFromDate.Value;
                    // The From date becomes seconds since 1980-01-01 through
                    // ConvertDateTimeToMsgTimeStamp, or -1 if it falls before that date or cannot
                    // be converted.
                    m_nHistoricalDateTimeStamp = ConvertDateTimeToMsgTimeStamp(tfromdate);

                    // A historical request starts with no last update time; CallBackOnMainThread
                    // later sets this value from MaxTimeStamp and clears the historical stamp in
                    // turn.
                    m_nLastUpdateTime = -1;

                    // Only four exchange and instrument pairs issue a request, and the texts must
                    // match exactly, so any other pair does nothing.
                    if (m_TPComboBoxExchange.Text == "NSE" && m_TPComboBoxInstrumentType.Text == "WDM")
                    {
                        // The placeholder is compared with its surrounding spaces; while either
                        // issuer list still shows it, no request is made.
                        if (m_TPComboBoxIssuerName.Text != " -SELECT- " && m_TPComboBoxIssuerType.Text != " -SELECT- ")
                        {

                            // Each comma in the stored selections becomes '~' in the criteria, so
                            // "A,B" is sent as "A~B".
                            m_stFilterCriteria.m_strIssuerType = m_strIssuerType.Replace(',', '~');
                            m_stFilterCriteria.m_strIssuerName = m_strIssuerName.Replace(',', '~');
                            m_stFilterCriteria.m_strToDate = m_DateTimePickerToDate.Text;
                            m_stFilterCriteria.m_strFromdate = m_DateTimePickerFromDate.Text;

                            IssuerType = m_strIssuerType;
                            IssuerName = m_strIssuerName;

                            // A sector value that is not numeric makes Convert.ToInt32 throw, and
                            // the catch below logs it; with no sector selected, the previous
                            // sector code is kept.
                            if (m_TPSectorComboBox.SelectedValue != null)
                            {
                                m_stFilterCriteria.m_nSectorCode = Convert.ToInt32(m_TPSectorComboBox.SelectedValue.ToString());
                            }

                            FormAndProcessRequest();
                        }
                    }
                    else if (m_TPComboBoxExchange.Text == "BSE" && m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS")
                    {
                        // The BSE corporate bond branch fills the same criteria as NSE WDM, and it
                        // also saves the symbol so the symbol list can be reselected after the
                        // reload.
                        if (m_TPComboBoxIssuerName.Text != " -SELECT- " && m_TPComboBoxIssuerType.Text != " -SELECT- ")
                        {
                            m_stFilterCriteria.m_strIssuerType = m_strIssuerType.Replace(',', '~');
                            m_stFilterCriteria.m_strIssuerName = m_strIssuerName.Replace(',', '~');
                            m_stFilterCriteria.m_strToDate = m_DateTimePickerToDate.Text;
                            m_stFilterCriteria.m_strFromdate = m_DateTimePickerFromDate.Text;

                            IssuerType = m_strIssuerType;
                            IssuerName = m_strIssuerName;
                            Symbol = m_strSymbol;

                            if (m_TPSectorComboBox.SelectedValue != null)
                            {
                                m_stFilterCriteria.m_nSectorCode = Convert.ToInt32(m_TPSectorComboBox.SelectedValue.ToString());
                            }

                            FormAndProcessRequest();
                        }
                    }
                    else if (m_TPComboBoxExchange.Text == "FIMMDA" && m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS")
                    {
                        // FIMMDA and NSE corporate bonds send whatever m_stFilterCriteria already
                        // holds; no issuer fields are read here.
                        FormAndProcessRequest();
                    }
                    else if (m_TPComboBoxExchange.Text == "NSE" && m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS")
                    {
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception ex)
            { 
                CErrorLog.WriteLog(m_strFormName, "m_ButtonApplyNSEWDM_Click()", ex.Message, tagErrorLevel.eMajor);
            }
        }

        #endregion

        #region Combobox SelectedIndexChanged Events
        /// <summary>
        /// Rebuilds the issuer type list to match the chosen issuer name. For "ALL" it lists every
        /// distinct type from the issuer type copy; otherwise it lists the types found for that
        /// name in the NSE WDM copy. Exceptions are swallowed.
        /// </summary>
        private void m_TPComboBoxIssuerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // For "ALL", every issuer type in m_objDataSetIssuerType is listed once, because
                // Contains is checked before each Add.
                if (m_TPComboBoxIssuerName.Text == "ALL")
                {
                    m_stFilterCriteria.m_strIssuerName = "ALL";
                    m_TPComboBoxIssuerType.Items.Clear();
                    if (m_objDataSetIssuerType != null && m_objDataSetIssuerType.Tables.Count > 0 && m_objDataSetIssuerType.Tables[0].Rows.Count > 0)
                    {
                        for (int lnIndex = 0; lnIndex < m_objDataSetIssuerType.Tables[0].Rows.Count; lnIndex++)
                        {
                            if (!m_TPComboBoxIssuerType.Items.Contains(m_objDataSetIssuerType.Tables[0].Rows[lnIndex]["sIssuerType"].ToString()))
                                m_TPComboBoxIssuerType.Items.Add(m_objDataSetIssuerType.Tables[0].Rows[lnIndex]["sIssuerType"].ToString());
                        }
                    }
                    // "ALL" is inserted before Sorted is turned on, so its final position depends
                    // on the sort.
                    m_TPComboBoxIssuerType.Items.Insert(0, "ALL");
                    m_TPComboBoxIssuerType.Sorted = true;
                    m_TPComboBoxIssuerType.SelectedIndex = 0;
                    return;
                }
                // A specific name always offers "ALL" plus only the types that appear with that
                // name.
                m_TPComboBoxIssuerType.Items.Clear();
                m_TPComboBoxIssuerType.Items.Insert(0,"ALL");
                // An empty issuer name list skips the rebuild and leaves only "ALL" in the type
                // list.
                if (m_TPComboBoxIssuerName.Items.Count > 0 && m_TPComboBoxIssuerName.Text != "ALL")
                {
                    string lsStrIssuerName = m_TPComboBoxIssuerName.Text;

                    if(m_objDataSetNSEWDM!= null && m_objDataSetNSEWDM.Tables.Count > 0 && m_objDataSetNSEWDM.Tables[0].Rows.Count > 0)
                    {
                        DataView ldv = m_objDataSetNSEWDM.Tables[0].DefaultView;
                        // Single quotes are doubled for the DataView filter syntax, so a name A'B
                        // becomes the filter sIssuerName ='A''B'. The filter stays set on the
                        // table's DefaultView after this method returns.
                        ldv.RowFilter = "sIssuerName ='" + lsStrIssuerName.Replace("'", "''") + "'";

                        if(ldv.Count > 0)
                        {
                            for (int lnIndex = 0; lnIndex < ldv.Count; lnIndex++)
                            {
                                if (!m_TPComboBoxIssuerType.Items.Contains(ldv[lnIndex]["sIssuerType"].ToString().Trim()))
                                    m_TPComboBoxIssuerType.Items.Add(ldv[lnIndex]["sIssuerType"].ToString().Trim());
                            }
                        }
                    }

                    // The issuer type saved on Apply is reselected if the new list still contains
                    // it; otherwise the list is sorted and its first entry selected.
                    if (IssuerType != null && IssuerType != "")
                    {
                        if (m_TPComboBoxIssuerType.Items.Contains(IssuerType))
                        {
                            m_TPComboBoxIssuerType.Text = IssuerType;
                        }
                        else
                        {
                            m_TPComboBoxIssuerType.Sorted = true;
                            m_TPComboBoxIssuerType.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_TPComboBoxIssuerType.Sorted = true;
                        m_TPComboBoxIssuerType.SelectedIndex = 0;
                    }
                }
                
                // The criteria take m_strIssuerName, not the combo text read above.
                m_stFilterCriteria.m_strIssuerName = m_strIssuerName;
            }
            catch (Exception)
            {                        
            }
        }

        /// <summary>
        /// The issuer type in the criteria follows the combo text each time the selection changes.
        /// </summary>
        private void m_TPComboBoxIssuerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_stFilterCriteria.m_strIssuerType = m_TPComboBoxIssuerType.Text;
        }
        #endregion Combobox SelectedIndexChanged Events

        #region Thread Functions
        /// <summary>
        /// Background half of the base form's async pattern: under a lock on m_objDataSet it
        /// fetches data through RaiseBaseEvent, then either builds chart keys (data phase) or keeps
        /// copies for the issuer lists (filter phase). Failures are logged and not rethrown.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            try
            {

                lock (m_objDataSet)
                {
                    // The data set is passed by ref, so the handler can fill it or put a new
                    // object in its place.
                    RaiseBaseEvent(this, this.m_stRequestStructure, ref m_objDataSet);
                    // In the data phase, chart keys are built only when at least one table came
                    // back.
                    if (m_bIsFilter == false)
                    {
                        if (m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count != 0)
                            {
                                CreateChartKey();
                            }
                        }
                    }
                    else
                    {
                        m_objDataSetIssuerType = m_objDataSet.Copy(); // Will be used NSE WDM for filling details in the Issuer Type bit by bit
                        m_objDataSetNSEWDM = m_objDataSet.Copy(); // Will be used NSE WDM for filling details in the Issuer Name bit by bit.
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessFunctionAsync()", ex.Message, tagErrorLevel.eMajor);
            }
        }

        /// <summary>
        /// UI thread half of the async pattern, which reads the same m_objDataSet under the same
        /// lock. The data phase binds the grid and fills the symbol list; the filter phase fills
        /// the issuer lists and starts the data request. Either way, a sort chosen earlier is
        /// applied again at the end.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    // Data phase: table 0 holds the grid rows, and table 1, when present, holds
                    // the instrument list and its timestamps.
                    if (m_bIsFilter == false)
                    {
                        if (m_objDataSet != null)
                        {
                            // Helper columns are hidden before and after rebinding, so they stay
                            // hidden whichever binding created them.
                            this.m_dgvGridView.m_dgvGridView.DataSource = null;

                            if (this.m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                            {
                                this.m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (this.m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                this.m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (this.m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                this.m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }
                            if (this.m_dgvGridView.m_dgvGridView.Columns.Contains("nLastTradedDate"))
                            {
                                this.m_dgvGridView.m_dgvGridView.Columns["nLastTradedDate"].Visible = false;
                            }
                            // The current symbol text is the default, and a saved Symbol overrides
                            // it once the symbol list has been rebuilt.
                            string lstrSymbol = string.Empty;
                            if (!String.IsNullOrEmpty(m_TPComboboxSymbol.Text))
                                lstrSymbol = m_TPComboboxSymbol.Text;

                            // With no tables returned, the symbol list is disabled and cleared
                            // instead.
                            if (m_objDataSet.Tables.Count != 0)
                            {
                                // The first 50 records are requested, and zeros are not shown as
                                // blanks.
                                m_dgvGridView.TPSetZeroToBlank = false;
                                m_dgvGridView.TPNoOfRecords = 50;
                                m_objDataView = m_objDataSet.Tables[0].DefaultView;
                                m_dgvGridView.m_dgvGridView.DataSource = null;
                                // dtMainData is a detached copy of table 0's default view, so the
                                // grid does not share rows with the data set.
                                dtMainData = m_objDataView.ToTable();
                                m_dgvGridView.TPSetZeroToBlank = false;
                                m_dgvGridView.TPNoOfRecords = 50;
                                m_dgvGridView.m_dgvGridView.DataSource = null;
                                m_dgvGridView.TPDataSource = dtMainData;
                                // The view now holds one row per distinct InstrumentDescription
                                // and no other columns.
                                m_objDataView = m_objDataView.ToTable(true, "InstrumentDescription").DefaultView;
                                if (m_objDataSet.Tables.Count > 1)
                                {
                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        // An "ALL" row is inserted at index 0 of table 1, so every
                                        // original row moves down by one.
                                        DataRow dr = m_objDataSet.Tables[1].NewRow();
                                        dr["InstrumentDescription"] = "ALL";
                                        m_objDataSet.Tables[1].Rows.InsertAt(dr, 0);
                                        m_TPComboboxSymbol.Items.Clear();
                                        if (m_objDataSet != null && m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                                        {
                                            for (int lnIndex = 0; lnIndex < m_objDataSet.Tables[1].Rows.Count; lnIndex++)
                                            {
                                                if (!m_TPComboboxSymbol.Items.Contains(m_objDataSet.Tables[1].Rows[lnIndex]["InstrumentDescription"].ToString().Trim()))
                                                {
                                                    // Only the trimmed description is added to the list,
                                                    // and duplicates are skipped because Contains is
                                                    // checked first.
                                                    CTPCheckComboBoxItemMVT item = new CTPCheckComboBoxItemMVT(m_objDataSet.Tables[1].Rows[lnIndex]["InstrumentDescription"].ToString().Trim(), m_TPSectorComboBox.Items.Count);
                                                    item.Name = m_objDataSet.Tables[1].Rows[lnIndex]["InstrumentDescription"].ToString().Trim();
                                                    m_TPComboboxSymbol.Items.Add(item.Name);
                                                }
                                            }
                                        }
                                        if (!String.IsNullOrEmpty(Symbol))
                                            lstrSymbol = Symbol;
                                        m_TPComboboxSymbol.Enabled = true;
                                        // SymbolCheckForWorkspace runs after the list is built and
                                        // before the workspace load flag is cleared.
                                        SymbolCheckForWorkspace();
                                        m_bCheckWorkSpaceLoad = false;
                                        // With no symbol saved, or "ALL" saved, item 0 is checked;
                                        // because the "ALL" row was inserted first, item 0 is
                                        // "ALL".
                                        if (String.IsNullOrEmpty(m_strSymbol) || m_strSymbol == "ALL")
                                        {
                                            m_TPComboboxSymbol.SetItemChecked(0, true);
                                        }
                                    }
                                    else
                                    {
                                        // With an empty or missing table 1, the symbol list is
                                        // disabled and has no data source.
                                        m_TPComboboxSymbol.Enabled = false;
                                        m_TPComboboxSymbol.DataSource = null;
                                    }
                                }
                                else
                                {
                                    m_TPComboboxSymbol.Enabled = false;
                                    m_TPComboboxSymbol.DataSource = null;
                                }
                                if (this.m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                                {
                                    this.m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                                }
                                if (this.m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                                {
                                    this.m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                                }
                                if (this.m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart"))
                                {
                                    this.m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                                }
                                if (this.m_dgvGridView.m_dgvGridView.Columns.Contains("nLastTradedDate"))
                                {
                                    this.m_dgvGridView.m_dgvGridView.Columns["nLastTradedDate"].Visible = false;
                                }
                            }
                            else
                            {
                                m_TPComboboxSymbol.Enabled = false;
                                m_TPComboboxSymbol.DataSource = null;
                            }
                            // Timestamp read for the data phase.
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                    {
                                        // Rows[1] is the first row the server sent, because the
                                        // "ALL" row was inserted at index 0 above under the same
                                        // conditions.
                                        if (m_objDataSet.Tables[1].Rows[1]["MaxTimeStamp"] != DBNull.Value)
                                        {
                                            if (Convert.ToString(m_objDataSet.Tables[1].Rows[1]["MaxTimeStamp"]) != "")
                                            {
                                                // MaxTimeStamp is taken as seconds since 1980-01-01,
                                                // the same scale that ConvertDateTimeToMsgTimeStamp
                                                // produces.
                                                m_nLastUpdateTime = Convert.ToInt32(m_objDataSet.Tables[1].Rows[1]["MaxTimeStamp"]);
                                                DateTime dt = DateTime.Parse("01/01/1980");
                                                dt = dt.AddSeconds(m_nLastUpdateTime);
                                                // Once a last update time is known, the historical
                                                // stamp is cleared; the Apply handler does the
                                                // reverse.
                                                m_nHistoricalDateTimeStamp = -1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        {
                            // Filter phase: the issuer lists are built only while the name list is
                            // empty, so later filter loads keep the entries and checks that
                            // already exist.
                            if (m_TPComboBoxIssuerName.Items.Count == 0)
                            {
                                m_TPComboBoxIssuerName.Items.Clear();
                                m_TPComboBoxIssuerType.Items.Clear();
                                m_TPComboboxSymbol.DataSource = null;
                                // Only NSE WDM fills the issuer lists here; other pairs leave them
                                // empty.
                                if (m_TPComboBoxExchange.Text.ToUpper() == "NSE" && m_TPComboBoxInstrumentType.Text.ToUpper() == "WDM")
                                {
                                    if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                                    {
                                        // Each row adds its trimmed issuer name and issuer type
                                        // once, so a name shared by many rows gives one entry.
                                        for (int lnIndex = 0; lnIndex < m_objDataSet.Tables[0].Rows.Count; lnIndex++)
                                        {
                                            if (!m_TPComboBoxIssuerName.Items.Contains(m_objDataSet.Tables[0].Rows[lnIndex]["sIssuerName"].ToString().Trim()))
                                            {
                                                CTPCheckComboBoxItemMVT item = new CTPCheckComboBoxItemMVT(m_objDataSet.Tables[0].Rows[lnIndex]["sIssuerName"].ToString().Trim(), m_TPComboBoxIssuerName.Items.Count);
                                                item.Name = m_objDataSet.Tables[0].Rows[lnIndex]["sIssuerName"].ToString().Trim();
                                                m_TPComboBoxIssuerName.Items.Add(item.Name);
                                            }

                                            // The type is trimmed both for the check and when
                                            // added, so Contains compares trimmed values.
                                            if (!m_TPComboBoxIssuerType.Items.Contains(m_objDataSet.Tables[0].Rows[lnIndex]["sIssuerType"].ToString().Trim()))
                                            {
                                                CTPCheckComboBoxItemMVT item = new CTPCheckComboBoxItemMVT(m_objDataSet.Tables[0].Rows[lnIndex]["sIssuerType"].ToString().Trim(), m_TPComboBoxIssuerType.Items.Count);
                                                item.Name = m_objDataSet.Tables[0].Rows[lnIndex]["sIssuerType"].ToString().Trim();
                                                m_TPComboBoxIssuerType.Items.Add(item.Name);
                                            }
                                        }
                                        // "ALL" goes to index 0 of both lists after the loop, so
                                        // it stays first whatever the row order.
                                        m_TPComboBoxIssuerName.Items.Insert(0, "ALL");
                                        m_TPComboBoxIssuerType.Items.Insert(0, "ALL");
                                        // Without a workspace load, "ALL" is checked in both
                                        // lists; during a workspace load, ItemCheckForWorkspace
                                        // sets the checks below instead.
                                        if (CheckWorkSpaceLoad == false)
                                        {
                                            m_TPComboBoxIssuerName.SetItemChecked(0, true);
                                            m_TPComboBoxIssuerType.SetItemChecked(0, true);
                                        }
                                    }
                                }
                                // Both branches sort the list, so the saved value does not change
                                // the outcome.
                                if (IssuerName != null && IssuerName != "")
                                {
                                    m_TPComboBoxIssuerName.Sorted = true;
                                }
                                else
                                {
                                    m_TPComboBoxIssuerName.Sorted = true;
                                }
                                if (IssuerType != null && IssuerType != "")
                                {
                                    m_TPComboBoxIssuerType.Sorted = true;
                                }
                                else
                                {
                                    m_TPComboBoxIssuerType.Sorted = true;
                                }
                            }
                        }
                        // Workspace checks are applied after the lists exist, so there are items
                        // for them to match.
                        if (CheckWorkSpaceLoad == true)
                            ItemCheckForWorkspace();
                        // The flag is cleared before the request below, so any later run of
                        // ProcessFunctionAsync and this method takes the grid path.
                        m_bIsFilter = false;
                        DateTime dtTemp = new DateTime();
                        // The first row of table 1 holds the message timestamp; it sets both date
                        // pickers to the same day, which gives a one-day range.
                        if (m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != DBNull.Value)
                                    {
                                        if (Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]) != "")
                                        {
                                            // A value that cannot be read as a date makes
                                            // Convert.ToDateTime throw, and the outer catch logs
                                            // it; FormAndProcessRequest is then not called.
                                            dtTemp = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]);
                                            m_DateTimePickerFromDate.Value = dtTemp;
                                            m_DateTimePickerToDate.Value = dtTemp;
                                        }
                                    }
                                }
                            }
                        }

                        // The data request is made only if the newly set dates pass validation.
                        if (DateValidation(m_DateTimePickerFromDate.Value, m_DateTimePickerToDate.Value) == true)
                            FormAndProcessRequest();

                        
                    }
                }

                // After a refresh, the last header sort is applied again, and the glyph is
                // restored because rebinding clears it. TPDataSource is given dtMainData, which
                // is copied again from the sorted full view.
                if(m_bIsSortApply == true)
                {
                    // The sort is applied again only when the saved column still exists in the
                    // rebound grid.
                    if(this.m_dgvGridView.m_dgvGridView.Columns.Count > 0)
                    {
                        if(m_strSortColName != "")
                        {
                            if(this.m_dgvGridView.m_dgvGridView.Columns.Contains(m_strSortColName))
                            {
                                if(m_objDataSet != null)
                                {
                                    if(m_objDataSet.Tables.Count > 0)
                                    {
                                        // The sort is set on table 0's default view, and
                                        // dtMainData is then copied again from that sorted view.
                                        m_objDataView = m_objDataSet.Tables[0].DefaultView;
                                        // The visible LastTradeDate column is sorted through
                                        // nLastTradedDate, the same rule the header click uses.
                                        if (m_bIsDateTimeClicked == true)
                                        {

                                            if (m_objSortDirection == ListSortDirection.Ascending)
                                            {
                                                m_objDataView.Sort = "nLastTradedDate ASC";

                                            }
                                            else if (m_objSortDirection == ListSortDirection.Descending)
                                            {
                                                m_objDataView.Sort = "nLastTradedDate DESC";

                                            }
                                        }
                                        else
                                        {
                                            if (m_objSortDirection == ListSortDirection.Ascending)
                                            {
                                                m_objDataView.Sort = m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].Name + " ASC";

                                            }
                                            else if (m_objSortDirection == ListSortDirection.Descending)
                                            {
                                                m_objDataView.Sort = m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].Name + " DESC";
                                            }
                                        }
                                        // The grid is unbound before the new table is given to it.
                                        m_dgvGridView.TPSetZeroToBlank = false;
                                        m_dgvGridView.TPNoOfRecords = 50;
                                        m_dgvGridView.m_dgvGridView.DataSource = null;
                                        dtMainData = m_objDataView.ToTable();
                                        m_dgvGridView.TPDataSource = dtMainData;
                                    }
                                }

                                // The glyph is set after the rebind, because rebinding clears it.
                                if (m_objSortDirection == ListSortDirection.Ascending)
                                {
                                    this.m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                                }
                                else if (m_objSortDirection == ListSortDirection.Descending)
                                {
                                    this.m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", objException.Message, (short)CSysEnums.ENUM_ERRORLOG_TYPE.EN_ERROR_LOG);
            }
        }
        #endregion Thread Functions

        /// <summary>
        /// A header click sorts the grid by that column. The direction alternates on each click of
        /// the same column and starts ascending on a new one. The column, direction and
        /// m_bIsSortApply are kept so refreshes can repeat the sort.
        /// </summary>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Data cells (row index 0 or more) and the row header column (index -1) are
                // ignored; only column header cells sort.
                if(e.ColumnIndex > -1)
                { 
                    if(e.RowIndex == -1)
                    {
                        if (m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count != 0)
                            {
                                // The view is taken again from table 0 so the sort applies to all
                                // rows, not the distinct instrument view made during binding.
                                m_objDataView = m_objDataSet.Tables[0].DefaultView;
                            }
                        }
                        m_bIsDateTimeClicked = false;
                        // The direction resets to ascending and then becomes descending only on
                        // even counts.
                        m_objSortDirection = ListSortDirection.Ascending;
                        {
                            // LastTradeDate is sorted through the hidden nLastTradedDate column.
                            if(m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].Name == "LastTradeDate")
                            {
                                m_bIsDateTimeClicked = true;
                            }

                            // A click on a different column resets the counter, so the first click
                            // there counts as 1.
                            if (m_strSortColName != m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].Name)
                            {
                                m_nClickCount = 0;
                            }
                            m_strSortColName = m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].Name;
                            m_nClickCount = m_nClickCount + 1;
                            // Worked case: clicks on one column give counts 1, 2, 3, which sort
                            // ascending, descending, ascending.
                            if ((m_nClickCount % 2) == 0)
                            {
                                m_objSortDirection = ListSortDirection.Descending;
                            }

                            // Both date columns are set to Programmatic sort mode, so the grid
                            // does not sort them itself and the code sets their glyph.
                            if(m_bIsDateTimeClicked == true)
                            {
                                m_dgvGridView.m_dgvGridView.Columns["nLastTradedDate"].SortMode = DataGridViewColumnSortMode.Programmatic;
                                m_dgvGridView.m_dgvGridView.Columns["LastTradeDate"].SortMode = DataGridViewColumnSortMode.Programmatic;

                                if (m_objSortDirection == ListSortDirection.Ascending)
                                {
                                    m_objDataView.Sort = "nLastTradedDate ASC";
                                    
                                }
                                else if (m_objSortDirection == ListSortDirection.Descending)
                                {
                                    m_objDataView.Sort = "nLastTradedDate DESC";
                                    
                                }
                            }
                            else
                            {
                                // Any other column is switched to Programmatic sort mode and
                                // sorted by its own name.
                                m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                                if (m_objSortDirection == ListSortDirection.Ascending)
                                {
                                    m_objDataView.Sort = this.m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].Name + " ASC";
                                }
                                else if (m_objSortDirection == ListSortDirection.Descending)
                                {
                                    m_objDataView.Sort = this.m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].Name + " DESC";
                                }
                            }
                            m_dgvGridView.TPSetZeroToBlank = false;
                            m_dgvGridView.TPNoOfRecords = 50;
                            m_dgvGridView.m_dgvGridView.DataSource = null;
                            // The sorted view is copied to a new table and bound; dtMainData is
                            // left as it was.
                            m_dgvGridView.TPDataSource = m_objDataView.ToTable();

                            // The glyph is set on the clicked column after binding, because
                            // binding clears it.
                            if (m_objSortDirection == ListSortDirection.Ascending)
                            {
                                this.m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            }
                            else if (m_objSortDirection == ListSortDirection.Descending)
                            {
                                this.m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            }
                            // From here on, CallBackOnMainThread and DataSourceChanged repeat this
                            // sort and its glyph.
                            m_bIsSortApply = true;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellClick()", ex.Message, tagErrorLevel.eMajor);
            }
        }

        /// <summary>
        /// Each time the grid is rebound, the saved sort glyph is put back on the saved column,
        /// only if a sort was applied and that column still exists. Exceptions are swallowed.
        /// </summary>
        private void m_dgvGridView_DataSourceChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_bIsSortApply == true)
                {
                    if (this.m_dgvGridView.m_dgvGridView.Columns.Count > 0)
                    {
                        if (m_strSortColName != "")
                        {
                            if (this.m_dgvGridView.m_dgvGridView.Columns.Contains(m_strSortColName))
                            {
                                if (m_objSortDirection == ListSortDirection.Ascending)
                                {
                                    this.m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                                }
                                else if (m_objSortDirection == ListSortDirection.Descending)
                                {
                                    this.m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Returns whole seconds from 1980-01-01 to midnight of the given date, or -1 for earlier
        /// dates and for failures.
        /// </summary>
        private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
        {
            try
            {
                DateTime dt = new DateTime(1980, 1, 1);
                long lnDiffSec = 0;

                // Only the date part is compared, so any time on 1980-01-01 gives 0.
                if (f_dtDateTime.Date < dt.Date)
                {
                    return -1;
                }
                else
                {
                    // The time of day is dropped by using .Date. Worked case: 2000-01-01 is 7305
                    // days after 1980-01-01 (20 years, five of them leap years), and 7305 × 86400
                    // gives 631152000.
                    lnDiffSec = (f_dtDateTime.Date.Ticks - dt.Ticks) / TimeSpan.TicksPerSecond;
                    // Dates whose seconds exceed Int32.MaxValue (about 68 years after 1980) make
                    // Convert.ToInt32 throw OverflowException, which the catch logs and turns into
                    // -1.
                    return Convert.ToInt32(lnDiffSec);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertDateTimeToMsgTimeStamp()", ex.Message, tagErrorLevel.eMajor);
                return -1;
            }
        }
    }
}
