/*
 * Shows a periodically refreshed grid of sector gainers for the chosen exchange segment, with
 * per-window column, font, label, scroll bar and window-state options. Choosing an exchange,
 * making the window visible again, or a refresh-timer tick calls FormAndProcessRequest, which
 * builds m_stRequestStructure and calls StartAsyncProcess. ProcessFunctionAsync fills m_objDataSet
 * through RaiseBaseEvent and blanks zero values. CallBackOnMainThread binds table 0 to the grid,
 * keeps the returned MaxTimeStamp for the next request, updates the title and restarts the timer.
 * The tick handler stops the timer before requesting, so the next tick can only come after the
 * callback has run. Both overrides lock m_objDataSet, so the fill and the binding never run on it
 * at the same time.
 */
namespace TickerPlant_UI
{
    using System;
    using System.Windows.Forms;
    using System.Data;
    using FennoRel;
    using TickerPlant_Common;
    using System.Drawing;
    using TickerPlant_Global;
    using ZedGraph;
    using System.Threading;

    public partial class CFrmSectorGainers : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private bool From_Variarion_Station;

        // Members of this window (as the other report windows declare them).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Holds the visual settings dialog while it is open, so that
        /// m_objVisualSettings_SetNewVisualSettings can close it after applying the chosen
        /// settings.
        /// </summary>
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// Exchange text to select by default in FillExchangeComboBox; while it is empty, the first
        /// item is chosen unless ExchangeName is set.
        /// </summary>
        private string m_strPreferredExchange = "";

        #region Member Variables

        /// <summary>
        /// True only while SetAttributes runs; it is set at the start of that method and cleared at
        /// the end.
        /// </summary>
        bool  m_bIsFirstTime;
       
        /// <summary>
        /// Request built by FormAndProcessRequest and read later by ProcessFunctionAsync, so it
        /// must be complete before StartAsyncProcess is called.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Numeric segment id resolved from the combo box text on each request.
        /// </summary>
        int m_nSegmentID;
        /// <summary>
        /// Instrument type sent with the request; it is derived from m_nSegmentID and the string
        /// that GetInstrument leaves in m_strInstrumentType.
        /// </summary>
        int m_nInstrumentType;
        /// <summary>
        /// Grid cell font size in whole points, working value for the zoom handlers; it is re-read
        /// from the grid on every click.
        /// </summary>
        int m_nCurrentFont;
        
        /// <summary>
        /// Select-fields dialog; it is rebuilt and disposed on each menu click.
        /// </summary>
        CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Size reapplied when the title bar is toggled; it is captured in the constructor, in Load
        /// and each time the context menu opens.
        /// </summary>
        Size l_ObjRestoreSize;
        /// <summary>
        /// Location saved when the window floats out of its MDI parent and put back when it docks
        /// again.
        /// </summary>
        Point l_objLocation;
        /// <summary>
        /// Name string for this window type; it matches the form's Name and GetWindowName.
        /// </summary>
        public string m_strFormName="CFrmSectorGainers";
        /// <summary>
        /// Instrument string set by GetInstrument and turned into m_nInstrumentType; it stays
        /// unchanged for segments that method does not handle.
        /// </summary>
        string m_strInstrumentType = "";
        /// <summary>
        /// Result of the last request: table 0 holds the grid rows, and table 1, when present,
        /// holds MaxTimeStamp and the message time stamp. It is also the lock object shared by the
        /// two async overrides.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Exchange text read from the combo box at request time.
        /// </summary>
        string m_strSegmentID = "";
        /// <summary>
        /// Font size that CellPainting uses for the sector name column; zero means not yet set, and
        /// the painter then takes the grid font size.
        /// </summary>
        float m_nFontSizePainting;
        /// <summary>
        /// Suffix with the last update time shown in the title, the Tag and the Excel export
        /// header, or empty when the server sent no stamp.
        /// </summary>
        string m_strLastUpdateTime = "";
        #region +  Events  +

        /// <summary>
        /// Handler type that receives the numeric sector code of a double-clicked sector row.
        /// </summary>
        public delegate  void  m_objSectorToMarketWatch(Int32 f_nSectorCode);
        /// <summary>
        /// Raised from m_dgvGridView_CellDoubleClick; it fires only when a handler is attached.
        /// </summary>
        public event m_objSectorToMarketWatch m_eventSectorToMarketWatch;

        #endregion -  Events  -

        System.Threading.Timer m_TimerGrid;
        System.Threading.TimerCallback m_TimerCallBackGrid;
        Object m_nLockVar = new Object();
        /// <summary>
        /// Last update time sent in the filter. The value -1 is sent on the first request and after
        /// every exchange change; otherwise it holds the MaxTimeStamp from the previous response.
        /// </summary>
        long m_nLastUpdateTime = -1;
        DateTime m_dateTimeRef = new DateTime(1980, 1, 1);
        string m_strSearchGrid = "";

        #endregion

        #region  Constructor

        /// <summary>
        /// Builds the controls, then sizes the form from the base class's m_nWidth and m_nHeight.
        /// It applies the shared grid styling, records the grid's top Y for the base class, and
        /// keeps the starting size for later title toggles. Any failure is logged, and the form is
        /// still returned.
        /// </summary>
        public CFrmSectorGainers ( )
        {
            try
            {
                InitializeComponent();
                
                // The size must be set after InitializeComponent; otherwise the designer's
                // ClientSize would overwrite it.
                Size = new Size(m_nWidth,m_nHeight);
                
                // change the properties for the gridview
                SetGridProperties(m_dgvGridView, false);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                
                l_ObjRestoreSize = this.Size;
                SetUIChartAndMarketWatchProperties(false, true, false, false);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "CFrmSectorGainers()", objException.Message, 1);
            }
        }
        #endregion
        #region Private Events

        /// <summary>
        /// Marks the first show so the VisibleChanged handler skips its own request. On a fresh
        /// open, SetAttributes sets up columns, the exchange list, the timer and visual settings.
        /// On a workspace load, the saved settings are kept as they are, and a maximized window
        /// takes the default size and location as its restore values.
        /// </summary>
        private void FrmSectorGainers_Load(object sender, EventArgs e)
        {
            try
            {
                From_Variarion_Station = true;
                l_ObjRestoreSize = this.Size;
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // The flag is cleared once Load has used it. Later exchange changes then reset the
                // filter criteria, and Restore no longer jumps to the default size.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "FrmSectorGainers_Load()", objException.Message, 1);
            }
        }

        /// <summary>
        /// KeyPreview is on, so this sees keys before the grid does. Escape closes the window. Ctrl
        /// with plus or minus, on the keypad or the main keys, calls the same handlers as the A+
        /// and A- buttons.
        /// </summary>
        private void CFrmSectorGainers_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control == true) && (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control == true) && (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "CFrmSectorGainers_KeyDown()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Stops the refresh timer so no tick can start another request after the form has closed.
        /// </summary>
        public void CFrmSectorGainers_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                StopRefreshTimer();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "CFrmSectorGainers_FormClosed()", objException.Message, 1);
            }
        }


        #region Functions

        /// <summary>
        /// Builds and sends one sector gainers request for the segment currently shown in the combo
        /// box. The filter sent is a separator-delimited list of field=value pairs: sort status set
        /// to ascending, and last update time set to m_nLastUpdateTime. An unknown segment string
        /// still produces a request, carrying whatever id the lookup returns.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                m_strSegmentID = m_TPComboBoxExchange.Text;
                m_nSegmentID = CUIFunctions.GetSegmentIdForString(m_strSegmentID);
                // GetInstrument must run before the instrument type lookup, because it sets the
                // m_strInstrumentType string that the lookup reads.
                GetInstrument(m_nSegmentID);
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // The user id and key are left null in this request.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_SECTOR_GAINERS);
                m_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(m_nSegmentID, m_strInstrumentType);
                m_stRequestStructure.l_nSegmentId = m_nSegmentID;
                m_stRequestStructure.l_nInstrumentType = m_nInstrumentType;
                // Each pair is framed by the character with code point 124, so the filter reads
                // separator, pair, separator, pair, separator. With no prior response, the time
                // pair ends in =-1.
                String strSortCriteria = (Char.ConvertFromUtf32(124)).ToString() + ((Int16)FIELDS.FIELD_SORT_STATUS).ToString() + "=" + ((Int16)SORT_FIELD_VALUE.SORT_STATUS_ASCEDING).ToString() + (Char.ConvertFromUtf32(124)).ToString() + ((Int16)FIELDS.FIELD_LAST_UPDATE_TIME).ToString() + "=" + m_nLastUpdateTime + (Char.ConvertFromUtf32(124)).ToString();
                // The filter is sent as ASCII bytes, so the numeric pairs pass through unchanged.
                m_stRequestStructure.l_btFilterCriteria = System.Text.ASCIIEncoding.ASCII.GetBytes(strSortCriteria);
                // The request is read from the m_stRequestStructure field, so the arguments passed
                // here only mirror it.
                ProcessWebRequest(this, m_stRequestStructure);    
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "FormAndProcessRequest()", objException.Message, 1);
            }
        }

        /// <summary>
        /// For the NSECM segment, it picks the first instrument the user is allowed to use, cash
        /// before futures, and writes a display string into m_strInstrumentType. For any other
        /// segment, the field keeps its previous value. It returns success unless an exception is
        /// thrown, and that failure code is only logged.
        /// </summary>
        private short GetInstrument(int f_nSegmentId)
        {
            try
            {
                switch (f_nSegmentId)
                {
                    case (int)SEGMENT_ID.INT_NSECM:

                        if (CUIFunctions.IsUserPrivilegesAllowed((int)SEGMENT_ID.INT_NSECM, (int)INSTRUMENT_TYPE.INT_NSECM_CASH) == 1)
                        {
                            CCommonFunctions.GetStringForInstrument((int)SEGMENT_ID.INT_NSECM, (int)INSTRUMENT_TYPE.INT_NSECM_CASH, ref m_strInstrumentType);
                            // The string filled by GetStringForInstrument is replaced with a fixed
                            // label, and that label is what the instrument type lookup receives.
                            m_strInstrumentType = "EQUITY";
                        }
                        else if (CUIFunctions.IsUserPrivilegesAllowed((int)SEGMENT_ID.INT_NSECM, (int)INSTRUMENT_TYPE.INT_NSECM_FUTURE) == 1)
                        {
                            CCommonFunctions.GetStringForInstrument((int)SEGMENT_ID.INT_NSECM, (int)INSTRUMENT_TYPE.INT_NSECM_FUTURE, ref m_strInstrumentType);
                            m_strInstrumentType = "F&O";
                        }

                        break;

                }

                return ((Int16)GlobalDefines.RET_CODE.RET_SUCCESS);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "GetInstrument()", objException.Message, 1);

                return ((Int16)GlobalDefines.RET_CODE.RET_FAILURE);
            }
        }


        #endregion

        /// <summary>
        /// Fixed identifier for this window type, the same text as m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return ("CFrmSectorGainers");
        }

        /// <summary>
        /// Adds the NSECM segment to the exchange list when the user has the cash privilege, then
        /// picks the initial selection. A saved ExchangeName comes first, then the preferred
        /// exchange if it was found, and otherwise the first item. Making that selection raises
        /// SelectedIndexChanged, which sends the first request. The method returns failure and
        /// selects nothing when the list stays empty.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {
             
                // The failure code doubles as a "preferred exchange not found" marker; it is
                // replaced by the segment id only when the added item's text matches
                // m_strPreferredExchange.
                short  nIndex = (short)GlobalDefines.RET_CODE.RET_FAILURE; // Used for getting index on combo box to be Default

                string strTempValue = "";

                // NSECM
                if (CUIFunctions.IsUserPrivilegesAllowed((int)SEGMENT_ID.INT_NSECM, (int)INSTRUMENT_TYPE.INT_NSECM_CASH) == 1)
                {
                    strTempValue = CCommonFunctions.GetStringForSegment((int)SEGMENT_ID.INT_NSECM);
                    m_TPComboBoxExchange.Items.Add(strTempValue);

                    if (strTempValue.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nIndex = (short)SEGMENT_ID.INT_NSECM;
                    }
                }

                // With no permitted segment there is nothing to select, so no request is ever sent
                // from here.
                if (m_TPComboBoxExchange.Items.Count <= 0)
                {
                    return ((Int16)GlobalDefines.RET_CODE.RET_FAILURE);
                }

                // ExchangeName, the name restored from a workspace, overrides any preference.
                if (ExchangeName != "" && ExchangeName != null)
                {
                    m_TPComboBoxExchange.Text = ExchangeName;
                }
                else
                {
                    if (nIndex == (short)GlobalDefines.RET_CODE.RET_FAILURE)
                    {
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                    else if (m_strPreferredExchange.CompareTo("") == 0)
                    {
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                    else
                    {
                        m_TPComboBoxExchange.Text = m_strPreferredExchange;
                    }
                }
                
                return ((Int16)GlobalDefines.RET_CODE.RET_SUCCESS);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "FillExchangeComboBox()", objException.Message, 1);

                return ((Int16)GlobalDefines.RET_CODE.RET_FAILURE);
            }
        }

        /// <summary>
        /// Records the new segment in the filter criteria and resets the rest of the criteria
        /// unless a workspace is loading. It then forces a full refresh by setting
        /// m_nLastUpdateTime back to -1 before requesting. An empty text sends no request.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strSegment = "";
                strSegment = m_TPComboBoxExchange.Text.ToString();

                m_stFilterCriteria.m_strSegmentName = strSegment;

                if (CheckWorkSpaceLoad == false)
                {
                    ResetFilterCriteria();
                }

                if (strSegment != "")
                {
                    // The last update time from the previous exchange must not be sent, or the
                    // server would only return changes since that exchange's stamp.
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_TPComboBoxExchange_SelectedIndexChanged()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Only triggers the async cycle. ProcessFunctionAsync reads the request from the
        /// m_stRequestStructure field instead of from these parameters.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "ProcessWebRequest()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Stops ticks; it is used when the form closes.
        /// </summary>
        private void StopRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "StopRefreshTimer()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Wires the tick handler and sets the interval from LORVADEX_REFRESH_TIMER_FREQUENCY but
        /// does not start the timer. Starting happens in VisibleChanged and in
        /// CallBackOnMainThread. Each call adds the handler once more.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "StartRefreshTimer()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Stops the timer first, so only one request is in flight. CallBackOnMainThread starts it
        /// again once the response has been bound.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_objRefreshTimer_Tick()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from a column profile with auto-generation off, so only the
        /// profile's first m_nNoOfSelectedColumns entries appear. Each column is keyed by its ASCII
        /// name, which also serves as DataPropertyName and so binds it to the table column of the
        /// same name. The sector code column is always added, because the double-click handler
        /// reads it, and it is hidden after binding.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;

                for (int nColumnCount = 0; nColumnCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColumnCount++)
                {
                    m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btDisplayName));
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName);
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nWidth;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment;

                    // When sorting is not allowed, header clicks are turned off for every profile
                    // column. The sector code column added below keeps the default sort mode.
                    if (m_bIsSortingAllowed == false)
                    {
                        m_dgvGridView.Columns[nColumnCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                // Contains guards against adding the code column twice, for example if the profile
                // already lists it.
                if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEC_CODE))
                {
                    m_dgvGridView.Columns.Add(TERMINAL_COLUMN_SEC_CODE, TERMINAL_COLUMN_SEC_CODE);
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEC_CODE].DataPropertyName = TERMINAL_COLUMN_SEC_CODE;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "UpdateColumnProfileInGridView()", objException.Message, 1);
            }

        }

        /// <summary>
        /// Floating saves the current MDI-child location and detaches the form from its parent
        /// before FloatChildWindow(true). Docking again restores that location. The base flag is
        /// kept in step so that a saved workspace records the state.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    l_objLocation = Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    Location = l_objLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemFloat_CheckedChanged()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Shows or hides the header panel with the exchange box and zoom buttons, and keeps
        /// m_bIsHeaderVisible in step for workspace saving.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemHeader_CheckedChanged()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Snapshots the grid's current columns into m_objColumnInfo, so that widths and order
        /// changed by dragging are what the dialog starts from. It also loads the default profile
        /// for this form and shows the field chooser modally. Applying in the dialog calls
        /// m_objFrmUISelectFields_m_eventApplySelectFields before ShowDialog returns. The dialog is
        /// disposed afterwards.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objTemp = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objTemp);
                m_objColumnInfo = objTemp;

                CUIColumnInfo objDefault = new CUIColumnInfo();

                // Set Default
                ReturnDefaultProfile(ref objDefault, this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(objDefault, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_MenuItemSelectFields_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Captures the grid's current column layout and writes it as this form's saved column
        /// profile, then shows a confirmation. The menu item is hidden in the designer.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objTemp = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objTemp);
                m_objColumnInfo = objTemp;

                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_MenuItemSaveColumnProfile_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Rebuilds the columns from the chosen profile and rebinds the last table. Rebinding is
        /// needed because clearing the columns drops their binding. The code column is hidden again
        /// because UpdateColumnProfileInGridView adds it visible.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {

                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count != 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEC_CODE))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEC_CODE].Visible = false;
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_objFrmUISelectFields_m_eventApplySelectFields()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Exports the grid with a breadcrumb header made of the section, the report, the selected
        /// exchange and the last update suffix. If no update time is known yet, the header ends
        /// after the exchange separator.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                OpenExcelForCsvvString(m_dgvGridView, this, "Equity - Sector Gainers", "Equity >>" + "Sector Gainers" + " >>" + m_TPComboBoxExchange.Text + " >>" + m_strLastUpdateTime, "");
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemExportExcel_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Opens the visual settings dialog seeded from the grid's current look. Choices come back
        /// through m_objVisualSettings_SetNewVisualSettings, which also closes the dialog. The
        /// dialog is disposed once ShowDialog returns.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemVisualSettings_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Applies stored settings at startup with fallbacks. Empty label colours take the market
        /// watch defaults, and a missing label font name or a zero label size gives a 12-point bold
        /// Tahoma label. Empty header colours leave the current header colours unchanged. The label
        /// panel height follows the text box, so a larger label font enlarges the panel.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid background uses the even-row colour, so the area below the last row
                // matches the rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = font;

                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty) m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                else m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty) m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                else m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;

                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font LblFont = new Font("Tahoma", 12F, FontStyle.Bold);
                    m_TxtBoxLabel.Font = LblFont;
                }
                else
                {
                    Font LblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = LblFont;
                }

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "SetVisualSetting()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Copies the grid's and label's current look into a new settings object for the dialog.
        /// The cell font size comes from DefaultCellStyle, which the zoom buttons change, while the
        /// name and style come from the grid font. If reading fails part way, the fields set so far
        /// are returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {

            CVisualSettingStructure settingStructure = new CVisualSettingStructure();

            try
            {
                settingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                settingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                settingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                settingStructure.m_strFontName = m_dgvGridView.Font.Name;
                settingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                settingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                settingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                settingStructure.m_stGridColor = m_dgvGridView.GridColor;
                settingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                settingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                settingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                settingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                settingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                settingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                settingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
               
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "FillSettingStructure()", objException.Message, 1);
            }
            return settingStructure;
        }

        /// <summary>
        /// Applies the dialog's settings without fallbacks and stores them as the workspace
        /// settings, so that the label's LostFocus colours and the zoom handlers use them. It also
        /// sets the painting font size for the sector column, closes the dialog and, when save was
        /// chosen, writes the settings for this form. Unlike SetVisualSetting, it also sets the
        /// cell and header fonts directly.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
               
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = font;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;

                Font LblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = LblFont;

                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // The label's LostFocus handler reads its colours from this object, so it must be
                // set before the label loses focus.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                //GlobalVaribales
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

                m_objVisualSettings.Close();

                // If the save is pressed then save in workspace
                if (f_bSave == true)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_objVisualSettings_SetNewVisualSettings()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Redraws the form first, then prints from a preview. The title is the Tag, which already
        /// carries the last update suffix, followed by the selected exchange. With no exchange
        /// selected, SelectedItem is null, and the exception is logged without a preview.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();

                string strTemp = (this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString());
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strTemp);
                PrintPreview();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemPrintPreview_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Same title as print preview, but prints directly.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string strTemp = (this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString());
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strTemp);
                Print();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemPint_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Raises the cell and header font by 2 points while the current size is at most 20.
        /// Example: 8.25 pt is read as 8, then set to 10; 20 goes to 22, and 22 stays. The same
        /// size is stored for the sector column painter and in the workspace settings.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();

                // Convert.ToInt32 rounds the float size to the nearest whole number, with halves
                // going to the even one, so fractional sizes snap to whole points on the first
                // zoom.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                if (m_nCurrentFont <= 20)
                {

                    m_nCurrentFont = m_nCurrentFont + 2;

                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    
                    // Chnge it for the Column
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    
                    // GlobalVaribales
                    m_nFontSizePainting = (float)m_nCurrentFont;
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_btnZoomIn_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Lowers the cell and header font by 2 points while the current size is at least 10.
        /// Example: 10 goes to 8, and 8 or 9 stay as they are. It keeps the painter size and the
        /// workspace settings in step, like zoom in.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();

                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                if (m_nCurrentFont >= 10)
                {

                    m_nCurrentFont = m_nCurrentFont - 2;

                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Chnge it for the Column
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // GlobalVaribales
                    m_nFontSizePainting = (float)m_nCurrentFont;
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_btnZoomOut_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Export to Excel is enabled only when the user has the export privilege, the grid has
        /// rows and the global export flag is set. The current size is recorded for the title
        /// toggle.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed((int)SEGMENT_ID.INT_TERMINAL_TOOLS, (int)INSTRUMENT_TYPE.INT_TERMINAL_TOOLS_WINDOW_EXPORT_TO_EXCEL) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel == true)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                l_ObjRestoreSize = Size;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ContextMenuStrip_Opening()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Saves the new width into the profile entry at the column's display index. This assumes
        /// the profile entries are in display order, which ColumnDisplayIndexChanged keeps true by
        /// refilling the profile from the grid.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_dgvGridView_ColumnWidthChanged()", objException.Message, 1);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Clicking the header strip brings this MDI child in front of the other windows.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_PanelHeader_MouseUp()", objException.Message, 1);
            }

        }

        /// <summary>
        /// Showing the title restores the control box and the caption from the Tag, which includes
        /// the last update suffix. Hiding it clears both. The size recorded before the menu opened
        /// is then reapplied, so the form's outer size does not change when the title bar is added
        /// or removed.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                Size = l_ObjRestoreSize;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemTitle_CheckedChanged()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Sets the grid's scroll bars and the base ScrollBars value for workspace saving, then
        /// checks only the matching menu entry. All entries are unchecked first, so exactly one
        /// ends up checked for the four handled values.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;

                foreach (ToolStripMenuItem toolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    toolStripMenuItem.Checked = false;
                }

                ScrollBars = f_objScrollBar;

                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        {
                            m_ToolStripMenuItemScrollBarBoth.Checked = true;
                            break;
                        }
                    case ScrollBars.None:
                        {
                            m_ToolStripMenuItemScrollBarNone.Checked = true;
                            break;
                        }
                    case ScrollBars.Horizontal:
                        {
                            m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                            break;
                        }
                    case ScrollBars.Vertical:
                        {
                            m_ToolStripMenuItemScrollBarVertical.Checked = true;
                            break;
                        }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "SetScrollBars()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemScrollBarNone_Click()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemScrollBarHorizontal_Click()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemScrollBarVertical_Click()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemScrollBarBoth_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Dragging a column to a new position refreshes m_objColumnInfo from the grid, so later
        /// width changes index the right entry.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objTemp = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objTemp);
                m_objColumnInfo = objTemp;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_dgvGridView_ColumnDisplayIndexChanged()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Initialises a freshly opened window. It loads the saved column profile if none is held,
        /// builds the columns, mirrors the show/hide flags into the menu, and fills the exchange
        /// list, which sends the first request. It then wires the timer and applies visual
        /// settings, using the workspace copy when VisualSettings is set and the saved settings
        /// otherwise. Finally it restores the scroll bar choice and the label text. The columns
        /// must exist before the exchange selection, because the response is bound to them.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_bIsFirstTime = true;
                this.Tag = "Equity - Sector Gainers";

                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }

                UpdateColumnProfileInGridView(m_objColumnInfo);
                
                this.ContextMenuStrip = m_ContextMenuStrip;
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                FillExchangeComboBox();
      
                StartRefreshTimer();            

                // This branch applies m_objVisualSettingWorkSpace, not VisualSettings itself, so
                // the workspace copy must already be filled.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure VisualSettingsWorkSpceLoad = m_objVisualSettingWorkSpace;
                    SetVisualSetting(VisualSettingsWorkSpceLoad);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                SetScrollBars(ScrollBars);

                // Set Label properties

                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                m_bIsFirstTime = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "SetAttributes()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Clicking into the heading selects the placeholder text, so typing replaces it. Menu
        /// colours are used while editing, and LostFocus restores the configured colours.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE")
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_TxtBoxLabel_MouseDown()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Return ends editing by moving focus to the body panel. Any other key first clears the
        /// placeholder, so it is not kept as part of the heading. The text box upper-cases input,
        /// so the placeholder comparison matches what is shown.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE")
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_TxtBoxLabel_KeyDown()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Mirrors every edit into m_strLabel, so a saved workspace keeps the heading.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_TxtBoxLabel_TextChanged()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Puts back the colours from the workspace settings after editing. It depends on
        /// m_objVisualSettingWorkSpace being set, which SetAttributes or the visual settings dialog
        /// does.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_TxtBoxLabel_LostFocus()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Shows or hides the heading panel and keeps m_bIsLabelVisible in step for saving.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked == true)
                {
                    m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemLabel_CheckedChanged()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Hands this window to the base class's copy event; listeners decide what a copy does.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemCopyObject_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Hands this window to the base class's cut event.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "m_ToolStripMenuItemCutObject_Click()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizing clears the maximized flag and marks the window minimized, so Restore can tell
        /// which state to leave.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;

            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// Clears the minimized flag and maximizes through the base Maximise helper, marking the
        /// window maximized.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Right after a workspace load, it applies the default size and location once and clears
        /// the flag. Otherwise, a window that is minimized and not maximized is maximized, and a
        /// maximized window returns to the saved restore size and location.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad == true)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }

            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
                }
            }
            else
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Runs the request through RaiseBaseEvent, which fills m_objDataSet by reference. It then
        /// replaces every cell of table 0 whose text contains a digit and is numerically zero with
        /// DBNull, so zeros show as blank cells. Example: "0.00" becomes blank, while "12.5" and
        /// "ABC" stay. Text that has digits but is not a number throws inside the inner try, and
        /// that cell is left as it is.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // The lock matches the one in CallBackOnMainThread, so the grid never binds a table
            // that is still being filled or edited.
            lock (m_objDataSet)
            {
                this.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                if (m_objDataSet.Tables.Count != 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                            {
                                try
                                {
                                    if (System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("1")
                                        || System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("2")
                                        || System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("3")
                                        || System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("4")
                                        || System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("5")
                                        || System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("6")
                                        || System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("7")
                                        || System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("8")
                                        || System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("9")
                                        || System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("0"))
                                    {
                                        if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                                            m_objDataSet.Tables[0].Rows[i][j] = System.DBNull.Value;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binds table 0 to the grid. When there are rows and a second table, it takes MaxTimeStamp
        /// as the next request's last update time and builds the last update suffix for the title
        /// and Tag. The timer is restarted on success and after a logged failure, which keeps the
        /// refresh cycle going. The finally block hides the code column whatever happened.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            // Without rows the previous stamp and suffix are kept, so an empty
                            // incremental response does not reset the next request to a full
                            // refresh.
                            if ((m_objDataSet.Tables[0].Rows.Count > 0) && (m_objDataSet.Tables.Count > 1))
                            {
                                // The stamp is read only if the column exists and its text is not
                                // empty, because Convert.ToInt64 would throw on an empty string.
                                if ((m_objDataSet.Tables[1].Rows.Count > 0) && (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp")) && (Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "") && (m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null))
                                {
                                    m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);

                                }
                                if ((m_objDataSet.Tables[1].Rows.Count > 0) && (m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP)))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                    {
                                        // The server time is shifted by LORVADEX_TIME_ZONE_OFFSET
                                        // seconds and shown to the minute as "dd-MMMM-yyyy HH:mm".
                                        // With an offset of 3600, a stamp of 09:15 is shown as
                                        // 10:15.
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                        {
                                            m_strLastUpdateTime += " IST";
                                        }
                                    }
                                    else
                                    {
                                        m_strLastUpdateTime = "";
                                    }
                                }
                            }
                        }
                        // The Tag is always updated, but the caption only when the title is
                        // visible, because a hidden title keeps Text empty.
                        if (IsTitleVisible == true)
                        {
                            this.Text = "Equity - Sector Gainers" + m_strLastUpdateTime;
                        }
                        this.Tag = "Equity - Sector Gainers" + m_strLastUpdateTime;
                        // This restarts the timer after a tick; if the lock or binding throws
                        // before this line, the catch below restarts it.
                        m_objRefreshTimer.Start();
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmSectorGainers", "CallBackOnMainThread()", objException.Message, 1);
                m_objRefreshTimer.Start();
            }
            finally
            {
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEC_CODE))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEC_CODE].Visible = false;
                }
            }
        }

        /// <summary>
        /// A double-click on a data cell in the sector name column, where the row's hidden code is
        /// not empty, converts that code to an int and raises m_eventSectorToMarketWatch. Header
        /// clicks have index -1 and are ignored.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1 && m_dgvGridView.Columns[e.ColumnIndex].Name == TERMINAL_COLUMN_SECTOR_NAME && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEC_CODE) && Convert.ToString(m_dgvGridView.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SEC_CODE].Value) != "")
            {
                int nSectorCode = Convert.ToInt32(m_dgvGridView.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SEC_CODE].Value);
                if (m_eventSectorToMarketWatch != null)
                {
                    m_eventSectorToMarketWatch(nSectorCode);
                }
            }
        }

        /// <summary>
        /// Styles the sector name column on every data cell paint. Its cells use the grid font with
        /// underline added at m_nFontSizePainting, and its header uses the plain grid style. This
        /// marks the column as the one that responds to double-click. A zero painting size is first
        /// taken from the grid font.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            FontStyle tempStyle = m_dgvGridView.Font.Style;

            // The underline is added only when the style text does not already contain it, so the
            // flag is not doubled.
            if (!Convert.ToString(tempStyle).Contains("Underline"))
            {
                tempStyle = m_dgvGridView.Font.Style | FontStyle.Underline;
            }

            FontStyle tempStyle2 = m_dgvGridView.Font.Style;

            if (!Convert.ToString(tempStyle2).Contains("Regular"))
            {
                tempStyle2 = m_dgvGridView.Font.Style;
            }
            if (m_nFontSizePainting == 0)
            {
                m_nFontSizePainting = m_dgvGridView.Font.Size;
            }

            if (e.ColumnIndex != -1 && e.RowIndex != -1 && m_dgvGridView.Columns[e.ColumnIndex].Name == TERMINAL_COLUMN_SECTOR_NAME)
            {
                m_dgvGridView.Columns[TERMINAL_COLUMN_SECTOR_NAME].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, tempStyle2);

                m_dgvGridView.Columns[TERMINAL_COLUMN_SECTOR_NAME].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, tempStyle);
            }
        }

        /// <summary>
        /// Typing in the grid jumps to a matching sector through SearchSymbolInGrid. Errors from
        /// the search are ignored.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, TERMINAL_COLUMN_SECTOR_NAME);

            }
            catch (Exception)
            {
            }
        }

        #endregion
        #region +  Windows Form Designer generated code  +

        /// <summary>
        /// Required by the Windows Form Designer
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Exchange selector; its selection change sends a fresh full request.
        /// </summary>
        private CTickerPlantComboBox m_TPComboBoxExchange;
        private System.Windows.Forms.Label m_LabelExchange;
        /// <summary>
        /// Report grid; it is bound to table 0 of m_objDataSet and carries the hidden sector code
        /// column.
        /// </summary>
        private DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelGridView;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;

        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelLabel;
        private Panel m_PanelBody;
        /// <summary>
        /// Editable heading. Its text is mirrored into m_strLabel, and it shows a placeholder until
        /// edited.
        /// </summary>
        private TextBox m_TxtBoxLabel;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        #endregion

        /// <summary>
        /// Restarting after the window has been hidden: it requests at once and starts the timer.
        /// Hiding stops the timer so a hidden window makes no requests. The first change after Load
        /// is skipped, because Load sets From_Variarion_Station and here it is cleared each time.
        /// On that first change the exchange selection has already sent a request.
        /// </summary>
        private void CFrmSectorGainers_VisibleChanged(object sender, EventArgs e)
        {
            try
            {

                if (Visible == true)
                {
                    if (From_Variarion_Station == false)
                    {
                        this.FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }
                From_Variarion_Station = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the designer component container, which owns the context menu, then the form
        /// through the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in designer order. The form adds m_PanelBody before m_PanelLabel,
        /// and WinForms docks the last-added control first, so the heading panel takes the top and
        /// the body fills the rest. Inside the body, the header panel docks at the top and the grid
        /// panel fills the remainder. The Save Column Profile and Window Option menu items start
        /// hidden. KeyPreview lets the form's KeyDown handle Escape and zoom keys before the grid
        /// sees them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmSectorGainers));
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_dgvGridView = new DataGridViewControl();
            this.m_TPComboBoxExchange = new CTickerPlantComboBox();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(64, 11);
            this.m_LabelExchange.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(55, 13);
            this.m_LabelExchange.TabIndex = 11;
            this.m_LabelExchange.Text = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(677, 172);
            this.m_dgvGridView.TabIndex = 16;
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(122, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxExchange.TabIndex = 1;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 246);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(677, 32);
            this.m_PanelHeader.TabIndex = 17;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 23;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 22;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(677, 172);
            this.m_PanelGridView.TabIndex = 18;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(677, 27);
            this.m_PanelLabel.TabIndex = 19;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(677, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(677, 204);
            this.m_PanelBody.TabIndex = 20;
            // 
            // CFrmSectorGainers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(677, 231);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmSectorGainers";
            this.Text = "Equity - Sector Gainers";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmSectorGainers_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.CFrmSectorGainers_VisibleChanged);
            this.Load += new System.EventHandler(this.FrmSectorGainers_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmSectorGainers_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
