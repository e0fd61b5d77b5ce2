/*
 * Shows life insurers' first-year premium figures in two grids: public-sector rows in the upper
 * pane and the private-sector total in the lower pane, filtered by sector, insurer, premium type,
 * month and year. Each fetch goes through the base form's asynchronous cycle:
 * FormAndProcessRequest builds m_stRequestStructure, ProcessFunctionAsync fills a DataSet, and
 * CallBackOnMainThread updates the screen. The flag m_bFirstTime, set by FillFilterCriteria from
 * whether the sector combo has items, picks the kind of fetch: either the filter lists that
 * populate the combos, or the data that fills the grids. After the filter lists arrive, the
 * callback immediately asks for the data. After the data arrives, it starts m_objRefreshTimer,
 * whose tick stops the timer and fetches again using the timestamp from the last reply. The
 * context-menu handlers change scroll bars, fonts, colours, visibility and window state, and keep
 * base-class fields in step so these choices can be read back later.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace TordaVia
{
    /// <summary>
    /// frmis used to Show Data In Grid.
    /// </summary>
    public partial class CFrmLifeInsurersFirstYrPremium : frmUIBaseAsync
    {
        #region Constructor

        /// <summary>
        /// constructor initializeds forms components
        /// </summary>
        public CFrmLifeInsurersFirstYrPremium()
        {
            // InitializeComponent has to run first, because every line below works on controls it
            // creates.
            InitializeComponent();
            try
            {
                // m_nWidth and m_nHeight are not declared in this class; the size they give
                // replaces the designer's client size.
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                // SetGridProperties replaces some designer settings; for example, the public
                // grid's FullRowSelect becomes CellSelect.
                this.SetGridProperties(m_dgvGridViewPublicSector, true);
                this.SetGridProperties(m_dgvGridViewPrivateSector, true);
                // Keeps the private grid's Y position at construction, before any layout change or
                // workspace restore moves it.
                m_nGridViewStartYLocation = m_dgvGridViewPrivateSector.Location.Y;
                // m_objWindowTitleSize is the size that the title and float toggles reapply; Load
                // and the context menu's Opening handler refresh it.
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLifeInsurersFirstYrPremium()", ex.Message);
            }
        }
        #endregion

        #region Member variables
        /// <summary>
        /// Built anew by FormAndProcessRequest; ProcessFunctionAsync reads it from here, so it must
        /// be set before the asynchronous process starts.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Filter-list reply: table 0 holds sectors, table 1 insurers (with their nSectorTypeCode),
        /// table 2 premium types, and table 3 the month and year bounds.
        /// </summary>
        private DataSet m_objDataSetFilter;
        /// <summary>
        /// Data reply: table 0 binds to the public grid, table 1 to the private grid, table 2 holds
        /// footnotes, and table 3 holds the update date and MaxTimeStamp.
        /// </summary>
        private DataSet m_objDataSetmain;

        /// <summary>
        /// Used as the source name in every error-log entry, and equals the string returned by
        /// GetWindowName.
        /// </summary>
        public string m_strFormName = "CFrmLifeInsurersFirstYrPremium";
        /// <summary>
        /// SetAttributes copies this into Tag, and the title toggle restores the caption from Tag.
        /// </summary>
        private string m_strTitle = "First year premium of Life Insurers";
        /// <summary>
        /// Whole-point font size computed by the zoom handlers from the public grid's cell font.
        /// </summary>
        private int m_nCurrentFont = 0;

        private bool m_bIsFirstTime = false;
        /// <summary>
        /// Mirrors the last grid font size applied by zoom or visual settings.
        /// </summary>
        private float m_nFontSizePainting = 0;
        /// <summary>
        /// flag to check wheteher its first time
        /// </summary>
        private bool m_bFirstTime = false;
        /// <summary>
        /// flag to check the spliiter status
        /// </summary>
        private bool m_bIsSpliiterFromWorkSpace = false;
        /// <summary>
        /// Becomes true once the splitter has been moved to the saved workspace distance; the next
        /// SplitterMoved event then detaches the handler.
        /// </summary>
        private bool m_bSetMainSplitDistance = false;

        private FontStyle l_objFontStyle = FontStyle.Regular;
        private FontStyle l_objFontStyleHeader = FontStyle.Regular;
        /// <summary>
        /// Sent with each request. It is -1 on a first or Apply-driven fetch; otherwise it holds
        /// the MaxTimeStamp from the last data reply.
        /// </summary>
        private long m_nLastUpdateTime = -1;
        #endregion

        #region GetWindowName

        /// <summary>
        /// Returns a fixed identifier for this window type, the same text as m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmLifeInsurersFirstYrPremium";
        }
        #endregion

        #region Events...


        /// <summary>
        /// sets the screen attributes 
        /// </summary>
        private void CFrmLifeInsurersFirstYrPremium_Load(object sender, EventArgs e)
        {
            try
            {
                // Lets VisibleChanged skip its own request on the first show, because the load
                // path below already issues one.
                m_bIsFormLoad = true;
                m_objWindowTitleSize = this.Size;
                // Makes SetAttributes take its first-fetch branch.
                m_bFirstTime = true;
                // A plain open sets up everything now. A workspace restore only hooks the splitter
                // and resets sizes here, leaving m_bFirstTime true for a later SetAttributes call.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    // Subscribed only on the workspace path, so that the first splitter move can
                    // be redirected to the saved base.MainSplitterDistance.
                    m_SplitContainerMain.SplitterMoved += new SplitterEventHandler(m_SplitContainerMain_SplitterMoved);
                    m_bSetMainSplitDistance = false;
                    if (m_bMaximize)
                    {
                        // While maximized, the restore target is reset to the default size and
                        // location, so a later Restore goes there.
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Cleared here, so a later SetAttributes call sees m_bCheckWorkSpaceLoad and not
                // this property flag.
                CheckWorkSpaceLoad = false;
                m_bIsSpliiterFromWorkSpace = true;
                // Publishes the lower pane's caption through a static field of frmUIBase.
                frmUIBase.m_strSplitter2HeaderText = m_LabelPrivateSector.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLifeInsurersFirstYrPremium_Load()", ex.Message);
            }
        }


        /// <summary>
        /// Applies saved column profile, visual settings, scroll bars and label text to this form,
        /// then starts the first fetch when m_bFirstTime is set. It can run from Load or from
        /// outside the form, so each part is guarded.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_bIsFirstTime = true;
                // Placeholder caption until a data reply replaces it in CallBackOnMainThread.
                m_objLabelFormDetails.Text = "First year premium of Life Insurers -  - (#NR#)";
                m_LabelUpdatedOn.Text = "Updated on : ";
                m_LableReportedDateValue.Text = "";
                this.Tag = m_strTitle;
                // The column profile is read from the stored UI settings only when none has been
                // supplied yet; a profile supplied beforehand means a workspace restore, so the
                // splitter restore is enabled.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    this.ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bIsSpliiterFromWorkSpace = true;
                }
                // Both grids get the same columns from this profile; grid binding depends on the
                // profile names matching the reply's column names.
                this.UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
                m_ToolStripHeaderMenuItem.Checked = m_bIsHeaderVisible;
                m_ToolStripTitleMenuItem.Checked = m_bIsTitileVisible;
                m_ToolStripFloatMenuItem.Checked = m_bIsFloatWindow;
                // With workspace visual settings present, m_objVisualSettingWorkSpace is applied
                // as it stands. Otherwise the settings are read from storage and also kept as the
                // workspace copy, which the label's LostFocus handler and the zoom buttons depend
                // on.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                    this.SetVisualSetting(l_objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    this.ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    this.SetVisualSetting(m_objVisualSetting);
                }
                // ScrollBars here is the base-class value, so a saved choice is re-applied and the
                // menu ticks are synchronised.
                this.SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripLabelMenuItem.Checked = m_bIsLabelVisible;
                m_stFilterCriteria.m_nSplitterMainSplitterDistance = m_SplitContainerMain.SplitterDistance;
                // Only attaches the Tick handler and sets the interval; the timer is started after
                // a data reply arrives.
                this.StartRefreshTimer();
                if (m_bCheckWorkSpaceLoad)
                {
                    m_bFirstTime = true;
                }
                if (m_bFirstTime)
                {
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                    // The saved sector, insurer and premium-type codes can only be selected once
                    // all three combos hold items; until then m_bFirstTime stays true.
                    if (m_ComboBoxSector.Items.Count > 0 && m_ComboBoxInsurer.Items.Count > 0 && m_ComboBoxType.Items.Count > 0)
                    {
                        m_bFirstTime = false;
                        if (m_bCheckWorkSpaceLoad)
                        {
                            m_ComboBoxSector.SelectedValue = m_nInsurerSectorCode;
                            m_ComboBoxInsurer.SelectedValue = m_nInsurerTypeCode;
                            m_ComboBoxType.SelectedValue = m_nPremiumTypeCode;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message);
            }
        }
        /// <summary>
        /// Builds the request header, appends the filter string from FillFilterCriteria and hands
        /// off to ProcessWebRequest. It is called by SetAttributes, Apply, the timer,
        /// VisibleChanged and the filter-list callback.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strFilterCriteria = "";

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // User id and key are sent as null.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_LIFE_INSURERS_FIRST_YEAR_PPREMIUM_INFO);
                m_stRequestStructure.l_nSegmentId = (int)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE;
                m_stRequestStructure.l_nInstrumentType = 1;

                // FillFilterCriteria also sets m_bFirstTime here, before the asynchronous work
                // reads it.
                if (FillFilterCriteria(ref l_strFilterCriteria) == -1)
                    return;

                // The filter string is sent as ASCII bytes, for example "|1158=1|1195=-1|" on the
                // first call.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                // The structure goes into m_stRequestStructure first, because ProcessFunctionAsync
                // reads the field and not this argument.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message);
            }

        }
        /// <summary>
        /// sends the request to server
        /// </summary>
        /// <param name="f_objWindow">object of the window invoking this request</param>
        /// <param name="f_stInfoFeedRequestStructure">structure containing the parameter required to process d request</param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // StartAsyncProcess takes no arguments; this form's part of the cycle is in the
                // ProcessFunctionAsync and CallBackOnMainThread overrides.
                this.StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message);
            }
        }
        /// <summary>
        /// Makes a grid read-only with single-cell selection and no row add, delete or resize,
        /// while still letting users reorder and resize columns.
        /// </summary>
        public void SetGridProperties(DataGridView f_objDataGridView, bool f_bSortingAllowed)
        {
            f_objDataGridView.RowHeadersVisible = false;
            f_objDataGridView.MultiSelect = false;
            f_objDataGridView.ReadOnly = true;
            f_objDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            f_objDataGridView.AllowUserToAddRows = false;
            f_objDataGridView.AllowUserToDeleteRows = false;
            f_objDataGridView.AllowUserToResizeRows = false;
            f_objDataGridView.ScrollBars = ScrollBars.Both;
            f_objDataGridView.AllowUserToOrderColumns = true;
            f_objDataGridView.AllowDrop = true;
            f_objDataGridView.AllowUserToResizeColumns = true;
            // The header mode is set twice; the later line makes AutoSize the value that stays.
            f_objDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // m_bIsSortingAllowed is one form-wide flag, so the last call wins.
            // UpdateColumnProfileInGridView reads it for both grids.
            m_bIsSortingAllowed = f_bSortingAllowed;
            f_objDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            f_objDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        }
        /// <summary>
        /// Replaces numeric zeros in the two grid tables with DBNull so those cells show blank. It
        /// runs inside ProcessFunctionAsync, before the tables are bound.
        /// </summary>
        private void SetZeroToBlank()
        {
            if (m_objDataSetmain.Tables.Count > 0)
            {
                for (int row = 0; row < m_objDataSetmain.Tables[0].Rows.Count; row++)
                {
                    for (int col = 0; col < m_objDataSetmain.Tables[0].Columns.Count; col++)
                    {
                        try
                        {
                            // Each cell is tested on its own. DBNull and non-numeric text make
                            // Convert.ToDecimal throw; the empty catch leaves those cells
                            // unchanged. Numeric text such as "0" parses to zero and is blanked,
                            // so 0, 0.00 and "0" all become empty while "ABC" stays.
                            if (Convert.ToDecimal(m_objDataSetmain.Tables[0].Rows[row][col]) == 0)
                            {
                                m_objDataSetmain.Tables[0].Rows[row][col] = DBNull.Value;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            if (m_objDataSetmain.Tables.Count > 1)
            {
                for (int row = 0; row < m_objDataSetmain.Tables[1].Rows.Count; row++)
                {
                    for (int col = 0; col < m_objDataSetmain.Tables[1].Columns.Count; col++)
                    {
                        try
                        {
                            if (Convert.ToDecimal(m_objDataSetmain.Tables[1].Rows[row][col]) == 0)
                            {
                                m_objDataSetmain.Tables[1].Rows[row][col] = DBNull.Value;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// May be called more than once; it only wires the handler and the interval and never
        /// starts the timer.
        /// </summary>
        private void StartRefreshTimer()
        {
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            // The interval comes from an enum member converted to int.
            m_objRefreshTimer.Interval = Convert.ToInt32((long)tagMarketWatchEventInterval.enumInsuranceLowLatencyInterval);
        }
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first means only one refresh is outstanding. CallBackOnMainThread
                // restarts the timer when the reply has been handled, giving a
                // stop-fetch-display-start loop. Each tick sends the combos' current selections,
                // whether or not Apply was pressed.
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", ex.Message, CLogger.enumLogLevel.LOGLEVEL_MEDIUM);
            }
        }
        /// <summary>
        /// Binds the sector combo to filter table 0 after adding an "ALL" entry with code -1 at the
        /// top. It returns 0 on every path.
        /// </summary>
        private Int16 FillSectorCombo()
        {
            m_ComboBoxSector.Items.Clear();
            if (m_objDataSetFilter.Tables.Count > 0)
            {
                // The check on the first row avoids inserting a second "ALL" row when the table is
                // bound again; the row goes straight into m_objDataSetFilter, so that table itself
                // changes.
                if (m_objDataSetFilter.Tables[0].Rows[0]["sSectorName"] != "ALL")
                {
                    DataTable l_objTablecomboValue;
                    DataRow l_objRowcomboValue;
                    l_objTablecomboValue = m_objDataSetFilter.Tables[0];
                    l_objRowcomboValue = l_objTablecomboValue.NewRow();
                    // -1 is the code for "ALL"; FillFilterCriteria sends the value as it is, and
                    // Apply treats -1 as no choice.
                    l_objRowcomboValue["nSectorTypeCode"] = -1;
                    l_objRowcomboValue["sSectorName"] = "ALL";
                    l_objTablecomboValue.Rows.InsertAt(l_objRowcomboValue, 0);

                }
                m_ComboBoxSector.DisplayMember = "sSectorName";
                m_ComboBoxSector.ValueMember = "nSectorTypeCode";
                // Setting DataSource after DisplayMember and ValueMember makes the combo use the
                // new names right away. Binding raises SelectedIndexChanged, but m_bFirstTime is
                // still true then, so the sector handler does nothing.
                m_ComboBoxSector.DataSource = m_objDataSetFilter.Tables[0];
            }
            return 0;
        }
        /// <summary>
        /// Same pattern on filter table 1 for insurers. The added "ALL" row leaves nSectorTypeCode
        /// as DBNull, which the sector filter relies on later.
        /// </summary>
        private Int16 FillInsurerCombo()
        {
            if (m_objDataSetFilter.Tables.Count > 0)
            {
                if (m_objDataSetFilter.Tables[1].Rows[0]["sInsurerName"] != "ALL")
                {
                    DataTable l_objTablecomboValue;
                    DataRow l_objRowcomboValue;
                    l_objTablecomboValue = m_objDataSetFilter.Tables[1];
                    l_objRowcomboValue = l_objTablecomboValue.NewRow();
                    l_objRowcomboValue["nInsurerTypeCode"] = -1;
                    l_objRowcomboValue["sInsurerName"] = "ALL";
                    l_objTablecomboValue.Rows.InsertAt(l_objRowcomboValue, 0);
                }
                m_ComboBoxInsurer.DisplayMember = "sInsurerName";
                m_ComboBoxInsurer.ValueMember = "nInsurerTypeCode";
                m_ComboBoxInsurer.DataSource = m_objDataSetFilter.Tables[1];
            }
            return 0;
        }
        /// <summary>
        /// Same pattern on filter table 2 for premium types.
        /// </summary>
        private Int16 FillPremiumTypeCombo()
        {
            if (m_objDataSetFilter.Tables.Count > 0)
            {
                if (m_objDataSetFilter.Tables[2].Rows[0]["sPremiumName"] != "ALL")
                {
                    DataTable l_objTablecomboValue;
                    DataRow l_objRowcomboValue;
                    l_objTablecomboValue = m_objDataSetFilter.Tables[2];
                    l_objRowcomboValue = l_objTablecomboValue.NewRow();
                    l_objRowcomboValue["nPremiumTypeCode"] = -1;
                    l_objRowcomboValue["sPremiumName"] = "ALL";
                    l_objTablecomboValue.Rows.InsertAt(l_objRowcomboValue, 0);
                }
                m_ComboBoxType.DisplayMember = "sPremiumName";
                m_ComboBoxType.ValueMember = "nPremiumTypeCode";
                m_ComboBoxType.DataSource = m_objDataSetFilter.Tables[2];
            }
            return 0;
        }
        /// <summary>
        /// Builds a fixed twelve-row month table, shown as short names with values "01" to "12",
        /// and preselects the newest month reported in filter table 3.
        /// </summary>
        private Int16 FillMonthCombo()
        {
            DataSet l_objMonthDataSet = new DataSet();
            DataTable l_objMonthTable = new DataTable();
            // Declare DataColumn and DataRow variables.
            DataColumn column;
            DataRow row;

            // Create new DataColumn, set DataType, ColumnName and add to DataTable.
            column = new DataColumn("sMonthName");
            // Columns created with only a name are string columns, so month values stay
            // two-character text such as "03".
            DataColumn colMonthValue = new DataColumn("nMonthValue");
            l_objMonthTable.Columns.AddRange(new DataColumn[] { column, colMonthValue });

            // Create new DataRow objects and add to DataTable.
            row = l_objMonthTable.NewRow();
            // The leading zero matters: FillFilterCriteria puts this value right after the year,
            // so year 2020 with March gives "202003".
            row["nMonthValue"] = "01";
            row["sMonthName"] = "Jan";
            l_objMonthTable.Rows.Add(row);

            row = l_objMonthTable.NewRow();
            row["nMonthValue"] = "02";
            row["sMonthName"] = "Feb";
            l_objMonthTable.Rows.Add(row);


            row = l_objMonthTable.NewRow();
            row["nMonthValue"] = "03";
            row["sMonthName"] = "Mar";
            l_objMonthTable.Rows.Add(row);

            row = l_objMonthTable.NewRow();
            row["nMonthValue"] = "04";
            row["sMonthName"] = "Apr";
            l_objMonthTable.Rows.Add(row);

            row = l_objMonthTable.NewRow();
            row["nMonthValue"] = "05";
            row["sMonthName"] = "May";
            l_objMonthTable.Rows.Add(row);

            row = l_objMonthTable.NewRow();
            row["nMonthValue"] = "06";
            row["sMonthName"] = "Jun";
            l_objMonthTable.Rows.Add(row);

            row = l_objMonthTable.NewRow();
            row["nMonthValue"] = "07";
            row["sMonthName"] = "Jul";
            l_objMonthTable.Rows.Add(row);

            row = l_objMonthTable.NewRow();
            row["nMonthValue"] = "08";
            row["sMonthName"] = "Aug";
            l_objMonthTable.Rows.Add(row);

            row = l_objMonthTable.NewRow();
            row["nMonthValue"] = "09";
            row["sMonthName"] = "Sep";
            l_objMonthTable.Rows.Add(row);

            row = l_objMonthTable.NewRow();
            row["nMonthValue"] = "10";
            row["sMonthName"] = "Oct";
            l_objMonthTable.Rows.Add(row);

            row = l_objMonthTable.NewRow();
            row["nMonthValue"] = "11";
            row["sMonthName"] = "Nov";
            l_objMonthTable.Rows.Add(row);

            row = l_objMonthTable.NewRow();
            row["nMonthValue"] = "12";
            row["sMonthName"] = "Dec";
            l_objMonthTable.Rows.Add(row);
            l_objMonthDataSet.Tables.Add(l_objMonthTable);

            m_ComboBoxMonth.DisplayMember = "sMonthName";
            m_ComboBoxMonth.ValueMember = "nMonthValue";
            // The combo is bound to a table built on each call, so it never shares rows with the
            // filter DataSet.
            m_ComboBoxMonth.DataSource = l_objMonthDataSet.Tables[0];

            // Only a fourth table with an nMaxMonth column changes the selection; otherwise the
            // combo stays at its default first item.
            if (m_objDataSetFilter.Tables.Count > 3)
            {
                if (m_objDataSetFilter.Tables[3].Columns.Contains("nMaxMonth"))
                {
                    string m_strMonthValue = Convert.ToString(m_objDataSetFilter.Tables[3].Rows[0]["nMaxMonth"]);
                    m_ComboBoxMonth.SelectedValue = m_strMonthValue;
                }
            }
            return 0;
        }
        /// <summary>
        /// Fills the year combo from nMinYear to nMaxYear in filter table 3 and selects the newest
        /// year.
        /// </summary>
        private Int16 FillYearCombo()
        {
            if (m_objDataSetFilter.Tables.Count > 3)
            {
                if (m_objDataSetFilter.Tables[3].Columns.Contains("nMaxYear") && m_objDataSetFilter.Tables[3].Columns.Contains("nMinYear"))
                {
                    int l_nMaxYear = Convert.ToInt32(m_objDataSetFilter.Tables[3].Rows[0]["nMaxYear"]);
                    int l_nMinYear = Convert.ToInt32(m_objDataSetFilter.Tables[3].Rows[0]["nMinYear"]);
                    for (int i = l_nMinYear; i <= l_nMaxYear; i++)
                    {
                        // Inserting at index 0 reverses the order: min 2018 and max 2020 give the
                        // list 2020, 2019, 2018. If min exceeds max, no items are added.
                        m_ComboBoxYear.Items.Insert(0, i);
                    }
                    // Selecting by Text works because the items are ints whose text matches the
                    // max year.
                    m_ComboBoxYear.Text = Convert.ToString(l_nMaxYear);
                }
            }
            return 0;
        }
        /// <summary>
        /// Rebuilds both grids' columns from the column profile: name, caption, width and
        /// alignment, with sorting off when m_bIsSortingAllowed is false.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridViewPublicSector.Columns.Clear();
                // With auto-generation off, only profile columns appear; reply columns without a
                // matching profile name are not shown.
                m_dgvGridViewPublicSector.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridViewPublicSector.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    // DataPropertyName equal to the profile name is what ties each column to the
                    // DataTable column of the same name when CallBackOnMainThread sets DataSource.
                    m_dgvGridViewPublicSector.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridViewPublicSector.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridViewPublicSector.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridViewPublicSector.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Columns[i] matches the column just added, because the collection was cleared
                    // before the loop.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridViewPublicSector.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                // The private grid gets the same column layout, so both sections line up column
                // for column.
                m_dgvGridViewPrivateSector.Columns.Clear();
                m_dgvGridViewPrivateSector.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridViewPrivateSector.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridViewPrivateSector.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridViewPrivateSector.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridViewPrivateSector.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridViewPrivateSector.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridViewPrivateSector.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message);
            }
        }
        /// <summary>
        /// Applies one scroll-bar mode to both grids, stores it in the base ScrollBars property and
        /// ticks only the matching submenu item.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridViewPublicSector.ScrollBars = f_objScrollBar;
                m_dgvGridViewPrivateSector.ScrollBars = f_objScrollBar;
                // All ticks are cleared first so that exactly one item shows as checked after the
                // switch below.
                foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripScrollBarsMenuItem.DropDownItems)
                {
                    l_objToolStripMenuItem.Checked = false;
                }
                base.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripBothMenuItem.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripNoneMenuItem.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripHorizontalMenuItem.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripVerticalMenuItem.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message);
            }
        }
        /// <summary>
        /// Builds the pipe-delimited filter string and decides m_bFirstTime from whether the sector
        /// combo has been filled. It returns 0 on every path, including after a logged exception.
        /// </summary>
        private Int16 FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string strcondition = "";
                // An empty sector combo means the filter lists have not arrived, so this request
                // asks for them with the key 1158 set to 1.
                if (m_ComboBoxSector.Items.Count == 0)
                {
                    m_bFirstTime = true;
                    strcondition = '|' + Convert.ToString(1158) + "=" + 1 + '|';
                }
                else
                {
                    m_bFirstTime = false;
                    m_stFilterCriteria.m_nInsurerSectorCode = Convert.ToInt32(m_ComboBoxSector.SelectedValue);
                    m_stFilterCriteria.m_nInsurerTypeCode = Convert.ToInt32(m_ComboBoxInsurer.SelectedValue);
                    m_stFilterCriteria.m_nPremiumTypeCode = Convert.ToInt32(m_ComboBoxType.SelectedValue);
                    // Trace: sector 3, insurer -1, type 5, year "2020", month "03" give
                    // "|1158=2|1159=3|1160=-1|1161=5|1162=202003|". The values are read from the
                    // combos at the time of the call.
                    strcondition = '|' + Convert.ToString(1158) + "=" + 2 + '|' + Convert.ToString(1159) + "=" + m_ComboBoxSector.SelectedValue + '|' + Convert.ToString(1160) + "=" + m_ComboBoxInsurer.SelectedValue + '|' + Convert.ToString(1161) + "=" + m_ComboBoxType.SelectedValue + '|' + Convert.ToString(1162) + "=" + m_ComboBoxYear.Text + m_ComboBoxMonth.SelectedValue + '|';

                }
                // The last-update key is appended to both kinds of request; for example, with
                // m_nLastUpdateTime at -1 the first request becomes "|1158=1|1195=-1|".
                f_strFilter = strcondition + 1195 + "=" + m_nLastUpdateTime + '|';
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", ex.Message, CLogger.enumLogLevel.LOGLEVEL_MEDIUM);
            }
            return 0;
        }
        /// <summary>
        /// Keeps the base m_strLabel in step with the heading box, so other code reading m_strLabel
        /// sees the current text.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message);
            }
        }
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The box has CharacterCasing.Upper, so the placeholder is compared in upper case;
                // clicking it selects the whole placeholder for overtyping.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.SelectAll();
                // Editing colours stay until LostFocus puts back the workspace label colours.
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message);
            }
        }
        /// <summary>
        /// Reads m_objVisualSettingWorkSpace; if that is null, the exception is logged and the
        /// editing colours stay.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message);
            }
        }
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter requests focus on the header panel and returns before the placeholder
                // check.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelInsurersHeader.Focus();
                    return;
                }
                // Any other key first clears the placeholder, so typing starts from an empty box.
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.Text = "";
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message);
            }
        }
        #region Visual Settings

        /// <summary>
        /// Opens the visual-settings dialog as a modal, topmost window, seeded from the current
        /// public-grid and label appearance.
        /// </summary>
        private void m_ToolStripVisualSettingsMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridViewPublicSector != null && m_dgvGridViewPrivateSector != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    // FillSettingStructure reads only the public grid, which is treated as the
                    // template for both grids.
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_IntializeNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // ShowDialog blocks until the dialog closes; the apply handler below closes it
                    // after applying the chosen settings.
                    m_objVisualSettings.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripVisualSettingsMenuItem_Click()", ex.Message);
            }
        }
        /// <summary>
        /// Applies the chosen settings to both grids, the heading box and the footnote box, records
        /// them as the workspace settings, closes the dialog and saves to storage when f_bSave is
        /// true.
        /// </summary>
        private void m_objVisualSettings_IntializeNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvGridViewPublicSector.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewPublicSector.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewPublicSector.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewPublicSector.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewPublicSector.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewPublicSector.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewPublicSector.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewPublicSector.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewPublicSector.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                m_dgvGridViewPrivateSector.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewPrivateSector.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewPrivateSector.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewPrivateSector.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewPrivateSector.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewPrivateSector.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewPrivateSector.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewPrivateSector.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewPrivateSector.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                // Unlike SetVisualSetting, this also sets the cell and header fonts, replacing any
                // size the zoom buttons applied.
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewPublicSector.Font = l_objFont;
                m_dgvGridViewPublicSector.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewPublicSector.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvGridViewPrivateSector.Font = l_objFont;
                m_dgvGridViewPrivateSector.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewPrivateSector.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                l_objFontStyle = m_dgvGridViewPublicSector.Font.Style;
                l_objFontStyleHeader = m_dgvGridViewPublicSector.Font.Style;

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                m_RichTextBoxFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RichTextBoxFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;

                // The next LostFocus on the heading box and the next zoom step use this new
                // object.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // The dialog object is closed here, inside the callback, and not by the dialog
                // itself.
                m_objVisualSettings.Close();

                // Without saving, the settings last only for this form's life.
                if (f_bSave)
                {
                    this.WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message);
            }
        }

        /// <summary>
        /// Applies stored settings when the form opens. Empty header colours keep the grid's
        /// current header colours; empty label colours, or a missing label font, fall back to
        /// defaults.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridViewPublicSector.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewPublicSector.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewPublicSector.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewPublicSector.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewPublicSector.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewPublicSector.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewPublicSector.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Color.IsEmpty tells unset from set, so a stored structure without header colours
                // does not blank the headers.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewPublicSector.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewPublicSector.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                m_dgvGridViewPrivateSector.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewPrivateSector.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewPrivateSector.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewPrivateSector.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewPrivateSector.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewPrivateSector.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewPrivateSector.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewPrivateSector.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewPrivateSector.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // Only the grid Font is set here; the cell and header styles use it unless a zoom
                // or the dialog has given them their own font.
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewPublicSector.Font = l_objFont;
                m_dgvGridViewPrivateSector.Font = l_objFont;

                // The CUIConstants defaults are used whenever a label colour was never stored.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A null name or a zero size counts as no label font; Tahoma 12 with style 1
                // (FontStyle.Bold) matches the designer's heading font.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_objFonts = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_objFonts;
                }
                else
                {
                    Font l_objFonts = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objFonts;
                }
                m_RichTextBoxFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RichTextBoxFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;

                // Records the applied style and size in the form-level fields, as the dialog
                // callback does.
                l_objFontStyle = m_dgvGridViewPublicSector.Font.Style;
                l_objFontStyleHeader = m_dgvGridViewPublicSector.Font.Style;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message);
            }
        }

        /// <summary>
        /// Builds a settings structure from the public grid and the heading box so the dialog opens
        /// with the current look. On an exception, the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
            try
            {
                l_objVisualSettings.m_stColorEvenColor = m_dgvGridViewPublicSector.RowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorOddColor = m_dgvGridViewPublicSector.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorForeColor = m_dgvGridViewPublicSector.RowsDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_strFontName = m_dgvGridViewPublicSector.Font.Name;
                // The size comes from the cell style and not from the grid Font, so a zoom-changed
                // size is what the dialog shows.
                l_objVisualSettings.m_nFontSize = m_dgvGridViewPublicSector.DefaultCellStyle.Font.Size;
                l_objVisualSettings.m_nFontStyle = m_dgvGridViewPublicSector.Font.Style;
                l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridViewPublicSector.CellBorderStyle;
                l_objVisualSettings.m_stGridColor = m_dgvGridViewPublicSector.GridColor;
                l_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
                l_objVisualSettings.m_objColumnForeColor = m_dgvGridViewPublicSector.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_objColumnBackColor = m_dgvGridViewPublicSector.ColumnHeadersDefaultCellStyle.BackColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message);
            }
            return l_objVisualSettings;
        }
        #endregion
        /// <summary>
        /// Records each splitter position. On a workspace restore, it moves the splitter once to
        /// the saved base.MainSplitterDistance, then detaches itself.
        /// </summary>
        private void m_SplitContainerMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                // The current position is stored in the filter state before any redirect, so the
                // latest distance can be read back.
                m_stFilterCriteria.m_nSplitterMainSplitterDistance = e.SplitY;
                // Setting SplitterDistance below raises this event again; on that second call the
                // flag is true and the handler removes itself, so the saved distance is applied
                // only once.
                if (m_bSetMainSplitDistance)
                {
                    m_SplitContainerMain.SplitterMoved -= new SplitterEventHandler(m_SplitContainerMain_SplitterMoved);
                }
                else
                {
                    if (m_bIsSpliiterFromWorkSpace)
                    {
                        // The saved distance is used only when it is positive and below the form
                        // height; otherwise the user's move stands.
                        if (base.MainSplitterDistance > 0)
                        {
                            if (base.MainSplitterDistance < this.Height)
                            {
                                m_bSetMainSplitDistance = true;
                                m_SplitContainerMain.SplitterDistance = base.MainSplitterDistance;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_SplitContainerMain_SplitterMoved()", ex.Message);
            }

        }
        /// <summary>
        /// Tracks the splitter while it is being dragged, storing the same distance field as
        /// SplitterMoved.
        /// </summary>
        private void m_SplitContainerMain_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            m_stFilterCriteria.m_nSplitterMainSplitterDistance = e.SplitY;
        }
        /// <summary>
        /// Records the chosen codes, -1 meaning "ALL", resets the update timestamp and fetches data
        /// for the current selections.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                m_bIsFirstTime = false;
                // SelectedValue is the bound code column, so "ALL" converts to -1.
                if (Convert.ToInt32(m_ComboBoxSector.SelectedValue) != -1)
                {
                    m_stFilterCriteria.m_nInsurerSectorCode = Convert.ToInt32(m_ComboBoxSector.SelectedValue);
                }
                else
                {
                    m_stFilterCriteria.m_nSectorCode = -1;
                }

                if (Convert.ToInt32(m_ComboBoxInsurer.SelectedValue) != -1)
                {
                    m_stFilterCriteria.m_nInsurerTypeCode = Convert.ToInt32(m_ComboBoxInsurer.SelectedValue);
                }
                else
                {
                    m_stFilterCriteria.m_nInsurerTypeCode = -1;
                }

                if (Convert.ToInt32(m_ComboBoxType.SelectedValue) != -1)
                {
                    m_stFilterCriteria.m_nPremiumTypeCode = Convert.ToInt32(m_ComboBoxType.SelectedValue);
                }
                else
                {
                    m_stFilterCriteria.m_nPremiumTypeCode = -1;
                }
                // Resetting to -1 makes the request carry no earlier MaxTimeStamp after a filter
                // change.
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", ex.Message, CLogger.enumLogLevel.LOGLEVEL_MEDIUM);
            }
        }

        /// <summary>
        /// Increases the cell and header font of both grids by 2 points, up to a ceiling.
        /// </summary>
        private void m_BtnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The size is truncated to an int, so 8.25 becomes 8 and a step gives 10.
                m_nCurrentFont = System.Convert.ToInt32(m_dgvGridViewPublicSector.DefaultCellStyle.Font.Size);
                // Steps happen only from 20 or less, so the largest size this button reaches is
                // 22.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_nFontSizePainting = m_nCurrentFont;
                    m_dgvGridViewPublicSector.DefaultCellStyle.Font = new Font(m_dgvGridViewPublicSector.Font.Name, m_nCurrentFont, m_dgvGridViewPublicSector.Font.Style);
                    m_dgvGridViewPublicSector.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewPublicSector.Font.Name, m_nCurrentFont, m_dgvGridViewPublicSector.Font.Style);

                    m_dgvGridViewPrivateSector.DefaultCellStyle.Font = new Font(m_dgvGridViewPrivateSector.Font.Name, m_nCurrentFont, m_dgvGridViewPrivateSector.Font.Style);
                    m_dgvGridViewPrivateSector.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewPrivateSector.Font.Name, m_nCurrentFont, m_dgvGridViewPrivateSector.Font.Style);

                    // Updating the workspace size means the visual-settings dialog and a later
                    // save both see the zoomed size.
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Reduces the cell and header font of both grids by 2 points, down to a floor.
        /// </summary>
        private void m_BtnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = System.Convert.ToInt32(m_dgvGridViewPublicSector.DefaultCellStyle.Font.Size);
                // Steps happen only from 10 or more, so 10 goes to 8 and stops there; 9 (or 9.75
                // truncated to 9) does not shrink.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_nFontSizePainting = m_nCurrentFont;
                    m_dgvGridViewPublicSector.DefaultCellStyle.Font = new Font(m_dgvGridViewPublicSector.Font.Name, m_nCurrentFont, m_dgvGridViewPublicSector.Font.Style);
                    m_dgvGridViewPublicSector.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewPublicSector.Font.Name, m_nCurrentFont, m_dgvGridViewPublicSector.Font.Style);

                    m_dgvGridViewPrivateSector.DefaultCellStyle.Font = new Font(m_dgvGridViewPrivateSector.Font.Name, m_nCurrentFont, m_dgvGridViewPrivateSector.Font.Style);
                    m_dgvGridViewPrivateSector.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewPrivateSector.Font.Name, m_nCurrentFont, m_dgvGridViewPrivateSector.Font.Style);

                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message);
            }

        }

        /// <summary>
        /// Stopping the timer means no refresh tick fires after the form has closed.
        /// </summary>
        public void CFrmLifeInsurersFirstYrPremium_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLifeInsurersFirstYrPremium_FormClosed()", ex.Message);
            }
        }

        /// <summary>
        /// When the sector changes, restricts the insurer combo to insurers of that sector, or
        /// restores the full list for "ALL". Nothing happens until the filter lists have loaded.
        /// </summary>
        private void m_ComboBoxSector_SelectedIndexChanged(object sender, EventArgs e)
        {

            // During the first-fetch callback m_bFirstTime is still true, so the
            // SelectedIndexChanged raised by binding the sector combo is ignored.
            if (!m_bFirstTime)
            {
                if (m_objDataSetFilter.Tables.Count > 1)
                {

                    int l_nSectorCode = Convert.ToInt32(m_ComboBoxSector.SelectedValue);
                    // -1 is the "ALL" row added by FillSectorCombo.
                    if (l_nSectorCode != -1)
                    {
                        DataTable l_objTableSector = m_objDataSetFilter.Tables[1];
                        DataView l_objDataView = new DataView(l_objTableSector);
                        // Trace: sector code 3 gives the filter "nSectorTypeCode = 3". The "ALL"
                        // row already in table 1 has DBNull in that column, so it drops out, and a
                        // new "ALL" row is added to the filtered copy.
                        l_objDataView.RowFilter = "nSectorTypeCode = " + l_nSectorCode;
                        DataTable l_objDataTable = (DataTable)l_objDataView.ToTable();
                        DataRow l_objRowcomboValue;
                        // The new row is added to the copied table, so the shared filter table 1
                        // is not changed on this path.
                        l_objRowcomboValue = l_objDataTable.NewRow();
                        l_objRowcomboValue["nInsurerTypeCode"] = -1;
                        l_objRowcomboValue["sInsurerName"] = "ALL";
                        l_objDataTable.Rows.InsertAt(l_objRowcomboValue, 0);

                        m_ComboBoxInsurer.DisplayMember = "sInsurerName";
                        m_ComboBoxInsurer.ValueMember = "nInsurerTypeCode";
                        m_ComboBoxInsurer.DataSource = l_objDataTable;
                    }
                    else
                    {
                        // For "ALL", the combo is rebound to the full table 1, which normally
                        // already holds its "ALL" row from FillInsurerCombo.
                        if (m_objDataSetFilter.Tables[1].Rows[0]["sInsurerName"] != "ALL")
                        {
                            DataTable l_objTablecomboValue;
                            DataRow l_objRowcomboValue;
                            l_objTablecomboValue = m_objDataSetFilter.Tables[1];
                            l_objRowcomboValue = l_objTablecomboValue.NewRow();
                            l_objRowcomboValue["nInsurerTypeCode"] = -1;
                            l_objRowcomboValue["sInsurerName"] = "ALL";
                            l_objTablecomboValue.Rows.InsertAt(l_objRowcomboValue, 0);
                        }
                        m_ComboBoxInsurer.DisplayMember = "sInsurerName";
                        m_ComboBoxInsurer.ValueMember = "nInsurerTypeCode";
                        m_ComboBoxInsurer.DataSource = m_objDataSetFilter.Tables[1];
                    }
                }
            }


        }

        /// <summary>
        /// Exports both grids as tab-separated text through the base export path, with the caption
        /// labels as a heading and the footnotes at the end.
        /// </summary>
        private void m_ToolStripExportToExcelMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmUIBase.m_strExportToExcelTitle = "CFrmLifeInsurersFirstYrPremium";
                object[] l_objValue = { m_dgvGridViewPublicSector, m_dgvGridViewPrivateSector };
                string l_Topic = m_strFormName;
                // This text goes into OpenExcelForCsvvString's third parameter and becomes the
                // first line of the export, followed by the footnote text as the fourth parameter.
                string l_strFooter = " " + m_objLabelFormDetails.Text.ToString() + "          " + m_LabelUpdatedOn.Text + " " + m_LableReportedDateValue.Text.ToUpper();
                OpenExcelForCsvvString(l_objValue, l_Topic, l_strFooter, m_RichTextBoxFootNotes.Text);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripExportToExcelMenuItem_Click()", ex.Message);
            }
        }
        /// <summary>
        /// Row positions sent along with the export text; it is rebuilt on every export.
        /// </summary>
        ArrayList arrNewPage = new ArrayList();
        /// <summary>
        /// Writes a heading, the public grid (header row plus one line per row, visible columns
        /// only, tab-separated), a fixed private-sector heading, the private grid, then an optional
        /// footer and a fixed two-line trailer. The text and row markers go to
        /// SetExcelDataForProcess.
        /// </summary>
        public void OpenExcelForCsvvString(object[] f_objValue, string f_strExcelTitle, string l_TitlePublicSector, string f_strFooter)
        {
            DataGridView l_objdgvPublicSector = (DataGridView)f_objValue[0];
            DataGridView l_objdgvPrivateSector = (DataGridView)f_objValue[1];

            string strcsvvString = "";
            string l_TitlePrivateSector = "Private Sector:Total(Monthly)";
            System.Text.StringBuilder sbCSVString = new System.Text.StringBuilder(10000);
            try
            {
                // Three newlines after the heading leave two blank lines before the column header.
                sbCSVString.Append(l_TitlePublicSector);
                sbCSVString.Append("\n");
                sbCSVString.Append("\n");
                sbCSVString.Append("\n");
                try
                {
                    bool completecoldisp = false;
                    // completecoldisp puts a tab only between visible columns, so hidden columns
                    // leave no empty fields.
                    for (int j = 0; j < l_objdgvPublicSector.Columns.Count; j++)
                    {
                        if (l_objdgvPublicSector.Columns[j].Visible == true)
                        {
                            if (completecoldisp == true)
                                sbCSVString.Append("\t");
                            completecoldisp = true;
                            string l_strValue = l_objdgvPublicSector.Columns[j].HeaderText.ToString();
                            sbCSVString.Append(l_strValue);
                        }
                    }
                    completecoldisp = false;
                    // Counting starts at 4 and rises once per public row; 10 rows leave it at 14.
                    frmUIBase.m_nExcelRowIndex = 4;
                    for (int i = 0; i < l_objdgvPublicSector.Rows.Count; i++)
                    {
                        completecoldisp = false;
                        sbCSVString.Append("\n");
                        for (int j = 0; j < l_objdgvPublicSector.Columns.Count; j++)
                        {
                            if (l_objdgvPublicSector.Columns[j].Visible == true)
                            {
                                if (completecoldisp == true)
                                    sbCSVString.Append("\t");
                                completecoldisp = true;
                                // Null or empty cells write nothing between the tabs, so
                                // SetZeroToBlank's DBNull values come out as empty fields.
                                if (Convert.ToString(l_objdgvPublicSector.Rows[i].Cells[j].Value) != "")
                                {
                                    string l_strValue = l_objdgvPublicSector.Rows[i].Cells[j].Value.ToString();

                                    sbCSVString.Append(l_strValue);
                                }
                            }
                        }
                        frmUIBase.m_nExcelRowIndex += 1;
                    }
                    // Two newlines end the last public row and leave one blank line before the
                    // private heading.
                    sbCSVString.Append("\n");
                    sbCSVString.Append("\n");
                    sbCSVString.Append(l_TitlePrivateSector);
                    sbCSVString.Append("\n");
                    completecoldisp = false;
                    for (int j = 0; j < l_objdgvPrivateSector.Columns.Count; j++)
                    {
                        if (l_objdgvPrivateSector.Columns[j].Visible == true)
                        {
                            if (completecoldisp == true)
                                sbCSVString.Append("\t");
                            completecoldisp = true;
                            string l_strValue = l_objdgvPrivateSector.Columns[j].HeaderText.ToString();
                            sbCSVString.Append(l_strValue);
                        }
                    }
                    completecoldisp = false;
                    for (int i = 0; i < l_objdgvPrivateSector.Rows.Count; i++)
                    {
                        completecoldisp = false;
                        sbCSVString.Append("\n");
                        for (int j = 0; j < l_objdgvPrivateSector.Columns.Count; j++)
                        {
                            if (l_objdgvPrivateSector.Columns[j].Visible == true)
                            {
                                if (completecoldisp == true)
                                    sbCSVString.Append("\t");
                                completecoldisp = true;
                                if (Convert.ToString(l_objdgvPrivateSector.Rows[i].Cells[j].Value) != "")
                                {
                                    string l_strValue = l_objdgvPrivateSector.Rows[i].Cells[j].Value.ToString();

                                    sbCSVString.Append(l_strValue);
                                }
                            }
                        }
                    }


                    string strversion;
                    strversion = "Version  9.0.1.0";
                    sbCSVString.Append("\n");
                    sbCSVString.Append("\n");
                    // An empty footnote string skips the footer block and its two newlines.
                    if (f_strFooter != "")
                    {
                        sbCSVString.Append(f_strFooter);
                        sbCSVString.Append("\n");
                        sbCSVString.Append("\n");
                    }
                    sbCSVString.Append(strversion);
                    sbCSVString.Append("\n");
                    sbCSVString.Append("LorvaDex Ltd");
                    // The text is assigned only when every step above succeeded; the inner catch
                    // leaves it empty on failure.
                    strcsvvString = Convert.ToString(sbCSVString);
                }
                catch (Exception)
                {
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("frmUIBase.cs", "OpenExcelForCsvvString()", ex.Message, CLogger.enumLogLevel.LOGLEVEL_MEDIUM);
            }
            finally
            {
                // The finally block runs even after an exception, so SetExcelDataForProcess is
                // called every time, possibly with an empty string.
                arrNewPage = new ArrayList();
                arrNewPage.Add(4);
                // With 10 public rows the list is [4, 17], because 14 plus 3.
                arrNewPage.Add(frmUIBase.m_nExcelRowIndex + 3);
                SetExcelDataForProcess(strcsvvString, arrNewPage, this.ToString());
            }
        }

        /// <summary>
        /// Each scroll-bar menu item passes its mode to SetScrollBars, which updates both grids and
        /// the ticks.
        /// </summary>
        private void m_ToolStripNoneMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripNoneMenuItem_Click()", ex.Message);
            }
        }

        private void m_ToolStripHorizontalMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripHorizontalMenuItem_Click()", ex.Message);
            }
        }

        private void m_ToolStripVerticalMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripVerticalMenuItem_Click()", ex.Message);
            }
        }

        private void m_ToolStripBothMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                this.SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripBothMenuItem_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Hidden Window Option submenu: closes the form, which raises FormClosed and stops the
        /// timer.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizes and records the state in the base flags that Restore reads.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;

        }

        /// <summary>
        /// Clears minimize, marks maximized and maximizes through the base Maximise method.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                this.Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// On a workspace restore, returns to the default size and location once; otherwise toggles
        /// between maximized and the saved restore size.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The flag is cleared after use, so later Restore clicks follow the normal toggle.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // Not maximized but minimized: Restore brings the window back maximized.
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        this.Maximise(this);
                    }
                }
                else
                {
                    // Maximized: goes back to m_objRestoreSize and m_objLocation and clears both
                    // flags.
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        /// <summary>
        /// Shows or hides the heading box and records the choice in m_bIsLabelVisible.
        /// </summary>
        private void m_ToolStripLabelMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripLabelMenuItem.Checked)
                {
                    m_bIsLabelVisible = true;
                    m_TxtBoxLabel.Visible = true;
                }
                else
                {
                    m_TxtBoxLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objToolStripLabelMenuItem_CheckedChanged()", ex.Message);
            }
        }
        /// <summary>
        /// Detaches the window from its MDI parent to float, or docks it back at the location saved
        /// when it floated.
        /// </summary>
        private void m_ToolStripFloatMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripFloatMenuItem.Checked)
                {
                    // The docked location is saved before MdiParent is cleared, because docking
                    // back reads it.
                    m_objDockLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    this.FloatChildWindow(true);
                }
                else
                {
                    // Returns to the saved dock location, then reapplies the size captured when
                    // the context menu opened.
                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    this.FloatChildWindow(false);
                    this.Size = m_objWindowTitleSize;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripFloatMenuItem_CheckedChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides the caption and control box; the caption text is taken from Tag, which
        /// SetAttributes sets.
        /// </summary>
        private void m_ToolStripTitleMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripTitleMenuItem.Checked)
                {
                    this.ControlBox = true;
                    // If Tag was never set, ToString throws; the exception is logged and the
                    // caption stays as it was.
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // The size captured when the menu opened is reapplied after the caption change.
                this.Size = m_objWindowTitleSize;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripTitleMenuItem_CheckedChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides the filter header panel and records the choice in m_bIsHeaderVisible.
        /// </summary>
        private void m_ToolStripHeaderMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripHeaderMenuItem.Checked)
                {
                    m_PanelInsurersHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelInsurersHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripHeaderMenuItem_CheckedChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Decides whether Export Excel is enabled each time the menu opens, and captures the
        /// window size for the title and float toggles.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Captured first, before any early return, so the toggles always have the size
                // from the latest menu opening.
                m_objWindowTitleSize = this.Size;
                // The privilege check comes first: a result of 0 disables export whatever the grid
                // holds.
                if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.Privilege.EXPORT, (int)WebServiceConstant.Privilege.EXPORT_EXCEL))
                {
                    m_ToolStripExportToExcelMenuItem.Enabled = false;
                    return;
                }
                // Only the public grid's row count matters; a filled private grid alone does not
                // enable export.
                if (m_dgvGridViewPublicSector.RowCount == 0)
                {
                    m_ToolStripExportToExcelMenuItem.Enabled = false;
                    return;
                }
                // The last gate is the global CUIFunctions.ExportToExcel switch.
                if (CUIFunctions.ExportToExcel)
                {
                    m_ToolStripExportToExcelMenuItem.Enabled = true;
                }
                else
                {
                    m_ToolStripExportToExcelMenuItem.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message);
            }
        }

        /// <summary>
        /// After a column is dragged to a new position, rebuilds the column profile from the public
        /// grid so m_objColumnInfo follows the new order.
        /// </summary>
        private void m_dgvGridViewPublicSector_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                // The profile is filled into a new object and assigned only once complete.
                this.FillColumnProfile(m_dgvGridViewPublicSector, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewPublicSector_ColumnDisplayIndexChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Stores the new width in the profile entry at the column's display position.
        /// </summary>
        private void m_dgvGridViewPublicSector_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The index is DisplayIndex and not the column index, because after reordering the
                // profile follows display order.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewPublicSector_ColumnWidthChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Writes widths into the same profile as the public grid, so the two grids share one set
        /// of widths.
        /// </summary>
        private void m_dgvGridViewPrivateSector_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewPrivateSector_ColumnWidthChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the shared profile from the private grid's column order.
        /// </summary>
        private void m_dgvGridViewPrivateSector_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                this.FillColumnProfile(m_dgvGridViewPrivateSector, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewPrivateSector_ColumnDisplayIndexChanged()", ex.Message);
            }
        }
        /// <summary>
        /// With KeyPreview on, the form sees these keys before the focused control.
        /// </summary>
        private void CFrmLifeInsurersFirstYrPremium_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form; the checks below still run on the closing form.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // && binds tighter than ||, so Ctrl with either the keypad plus or the main-row
                // plus key zooms in.
                if (e.Control && e.KeyCode == Keys.Add || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    this.m_BtnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    this.m_BtnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLifeInsurersFirstYrPremium_KeyDown()", ex.Message, CLogger.enumLogLevel.LOGLEVEL_MEDIUM);
            }
        }

        #endregion

        #region Process Request
        /// <summary>
        /// Runs the fetch chosen by m_bFirstTime: filter lists into m_objDataSetFilter, or data
        /// into m_objDataSetmain with zeros blanked.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            if (m_bFirstTime)
            {
                // A new DataSet per fetch means the callback never sees tables from an earlier
                // reply.
                m_objDataSetFilter = new DataSet();
                lock (m_objDataSetFilter)
                {
                    m_objDataSetFilter.Clear();
                    base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetFilter);
                }
            }
            else
            {
                // Data fetch: the grids bind to tables in this new set only when
                // CallBackOnMainThread runs.
                m_objDataSetmain = new DataSet();
                lock (m_objDataSetmain)
                {
                    m_objDataSetmain.Clear();
                    base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetmain);
                    // RaiseBaseEvent receives the DataSet by ref and may replace it, so it is
                    // checked for null before the zero blanking.
                    if (m_objDataSetmain != null)
                    {
                        SetZeroToBlank();
                    }
                }
            }
        }
        #endregion

        #region Call Back

        /// <summary>
        /// Applies the reply on the UI thread. After filter lists it fills the combos and at once
        /// asks for data; after data it binds the grids, updates captions and restarts the refresh
        /// timer.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // This is the same flag FillFilterCriteria set when the request was built, so the
                // branch matches the kind of reply.
                if (m_bFirstTime)
                {
                    if (m_objDataSetFilter != null)
                    {
                        if (m_objDataSetFilter.Tables.Count > 0)
                        {
                            // Order matters: the sector combo must have items before
                            // FormAndProcessRequest below, so that FillFilterCriteria switches to
                            // a data request.
                            FillSectorCombo();
                            FillInsurerCombo();
                            FillPremiumTypeCombo();
                            FillMonthCombo();
                            FillYearCombo();
                        }
                    }
                    // If the filter reply had no tables the combos stay empty, so this follow-up
                    // request is again a filter request.
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
                else
                {
                    // A null m_objDataSetmain throws here; the catch still restarts the timer.
                    if (m_objDataSetmain.Tables.Count != 0)
                    {
                        if (m_objDataSetmain.Tables.Count > 0)
                        {

                            // Binding works through the DataPropertyName of each profile column;
                            // columns without a match show empty.
                            m_dgvGridViewPublicSector.DataSource = m_objDataSetmain.Tables[0];
                        }
                        if (m_objDataSetmain.Tables.Count > 1)
                        {
                            m_dgvGridViewPrivateSector.DataSource = m_objDataSetmain.Tables[1];
                        }
                        if (m_objDataSetmain.Tables.Count > 2)
                        {
                            if (m_objDataSetmain.Tables[2].Rows.Count > 0)
                            {
                                if (Convert.ToString(m_objDataSetmain.Tables[2].Rows[0]["sFootNotes"]) != "")
                                {
                                    // The "(#NR#)" legend is always shown before any footnote
                                    // text; a copy of the footnote goes to a static frmUIBase
                                    // field.
                                    m_RichTextBoxFootNotes.Text = "(#NR#) : Data Yet To Be Released." + "\n" + Convert.ToString(m_objDataSetmain.Tables[2].Rows[0]["sFootNotes"]);
                                    frmUIBase.m_strLifeInsurersFootNotes = Convert.ToString(m_objDataSetmain.Tables[2].Rows[0]["sFootNotes"]);
                                }
                                else
                                {
                                    m_RichTextBoxFootNotes.Text = "(#NR#) : Data Yet To Be Released." + "\n";
                                    frmUIBase.m_strLifeInsurersFootNotes = "";
                                }

                            }
                            else
                            {
                                m_RichTextBoxFootNotes.Text = "(#NR#) : Data Yet To Be Released." + "\n";
                                frmUIBase.m_strLifeInsurersFootNotes = "";
                            }
                        }
                        // Table 3 gives the reported date and the MaxTimeStamp for the next
                        // incremental request.
                        if (m_objDataSetmain.Tables.Count > 3)
                        {
                            if (m_objDataSetmain.Tables[3].Rows.Count > 0)
                            {
                                if (Convert.ToString(m_objDataSetmain.Tables[3].Rows[0]["sUpdatedOn"]) != "0" && Convert.ToString(m_objDataSetmain.Tables[3].Rows[0]["sUpdatedOn"]) != "")
                                {
                                    // "0" and empty mean no date; other values are parsed and
                                    // shown as dd-MMM-yyyy.
                                    m_LableReportedDateValue.Text = Convert.ToDateTime(m_objDataSetmain.Tables[3].Rows[0]["sUpdatedOn"].ToString()).ToString("dd-MMM-yyyy");
                                }
                                if (m_objDataSetmain.Tables[3].Columns.Contains("MaxTimeStamp"))
                                {
                                    // The next tick sends this value under key 1195; Apply and the
                                    // first fetch reset it to -1.
                                    m_nLastUpdateTime = Convert.ToInt64(m_objDataSetmain.Tables[3].Rows[0]["MaxTimeStamp"]);

                                }
                            }
                            else
                            {
                                m_LableReportedDateValue.Text = "";
                            }

                        }
                    }
                    // The caption uses the combos' text at the time the reply arrives; with no
                    // public rows it shows "#NR#" and clears the date.
                    if (m_dgvGridViewPublicSector.Rows.Count > 0)
                    {
                        m_objLabelFormDetails.Text = "First year premium of Life Insurers -  " + m_ComboBoxMonth.Text+" " + m_ComboBoxYear.Text + "  (Prem. amount in Rs mln)   ";
                    }
                    else
                    {
                        m_objLabelFormDetails.Text = "First year premium of Life Insurers - #NR#";
                        m_LableReportedDateValue.Text = "";
                    }
                    if (m_dgvGridViewPublicSector.Columns.Contains("nPremiumValue"))
                    {
                        // Headers take the month and year, for example "Prem. in Mar'2020"; each
                        // rename is skipped if the column is not in the profile.
                        m_dgvGridViewPublicSector.Columns["nPremiumValue"].HeaderText = "Prem. in " + m_ComboBoxMonth.Text + "'" + m_ComboBoxYear.Text;
                    }
                    if (m_dgvGridViewPublicSector.Columns.Contains("nPolicyValue"))
                    {
                        m_dgvGridViewPublicSector.Columns["nPolicyValue"].HeaderText = "Policies in " + m_ComboBoxMonth.Text + "'" + m_ComboBoxYear.Text;
                    }
                    if (m_dgvGridViewPublicSector.Columns.Contains("nGrpSchemeValue"))
                    {
                        m_dgvGridViewPublicSector.Columns["nGrpSchemeValue"].HeaderText = "Group Schemes lives covered in " + m_ComboBoxMonth.Text + "'" + m_ComboBoxYear.Text;
                    }
                    if (m_dgvGridViewPrivateSector.Columns.Contains("sInsurerName"))
                    {
                        // In the private grid, the insurer-name column holds the total row, so its
                        // header reads "Total".
                        m_dgvGridViewPrivateSector.Columns["sInsurerName"].HeaderText = "Total";
                    }
                    if (m_dgvGridViewPrivateSector.Columns.Contains("nPremiumValue"))
                    {
                        m_dgvGridViewPrivateSector.Columns["nPremiumValue"].HeaderText = "Prem. in " + m_ComboBoxMonth.Text + "'" + m_ComboBoxYear.Text;
                    }
                    if (m_dgvGridViewPrivateSector.Columns.Contains("nPolicyValue"))
                    {
                        m_dgvGridViewPrivateSector.Columns["nPolicyValue"].HeaderText = "Policies in " + m_ComboBoxMonth.Text + "'" + m_ComboBoxYear.Text;
                    }
                    if (m_dgvGridViewPrivateSector.Columns.Contains("nGrpSchemeValue"))
                    {
                        m_dgvGridViewPrivateSector.Columns["nGrpSchemeValue"].HeaderText = "Group Schemes lives covered in " + m_ComboBoxMonth.Text + "'" + m_ComboBoxYear.Text;
                    }
                    // m_PanelFront is not declared in this class; it is hidden once data is shown.
                    m_PanelFront.Visible = false;
                    m_bIsFirstTime = false;
                    // Restarting only after the display update completes keeps just one refresh
                    // request outstanding.
                    m_objRefreshTimer.Start();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message);
                // The timer is restarted on failure too, so one bad reply does not stop the
                // polling.
                m_objRefreshTimer.Start();
            }
        }
        #endregion

        /// <summary>
        /// Fetches again and resumes polling when the form is shown, and stops polling while it is
        /// hidden.
        /// </summary>
        private void CFrmLifeInsurersFirstYrPremium_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    // The first show after Load is skipped, because the load path has already
                    // started a fetch.
                    if (!m_bIsFormLoad)
                    {
                        FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    // A hidden form does not poll; the next show fetches at once.
                    m_objRefreshTimer.Stop();
                }
                // Cleared on every visibility change, so only the first show after Load is
                // skipped.
                m_bIsFormLoad = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Typed characters are passed to CCommonFunctions.SearchSymbolInGrid with the column name
        /// "Symbol"; any exception is ignored.
        /// </summary>
        private void m_dgvGridViewPublicSector_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridViewPublicSector, e, "Symbol");
            }
            catch (Exception)
            {

            }

        }
    }
}
