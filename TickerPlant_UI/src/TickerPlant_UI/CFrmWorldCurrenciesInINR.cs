/*
 * Shows a grid of world currency rates that refreshes on a timer. SetAttributes builds the grid
 * columns from a column profile, applies visual settings and sends the first request. That request
 * is built in FormAndProcessRequest and started through the base class's async process.
 * ProcessFunctionAsync fetches the reply and merges the rows the user is entitled to into
 * m_objDataSet, then CallBackOnMainThread binds that data, shows the last-update time and restarts
 * the refresh timer. The two overrides share m_objDataSet under m_objDataSetLock. Each tick stops
 * the timer and sends a new request, so there is at most one request waiting for its reply.
 * Context-menu handlers reuse the key column added to each row for charts, quotes, market-watch
 * export, printing and Excel export.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_INTL_FOREX;
using TickerPlant_TPContributors;
using FennoRel;
using System.Text;
using System.ComponentModel;
using TickerPlant_Common;


namespace TickerPlant_UI
{
    public partial class CFrmWorldCurrenciesInINR : frmUIBaseAsync
    {
        #region Private variables

        /// <summary>
        /// Built afresh by FormAndProcessRequest and read by ProcessFunctionAsync when it raises
        /// the base event, so a request must be formed before the async process runs.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Module name written into most error-log entries of this form; GetWindowName returns the
        /// same text as a literal.
        /// </summary>
        public string m_strFormName = "CFrmWorldCurrenciesInINR";
        /// <summary>
        /// Replaced as a whole by ProcessFunctionAsync. Table 0 holds the merged rate rows and
        /// table 1 the chosen last-update table. Every read and write goes through
        /// m_objDataSetLock.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Shared by ProcessFunctionAsync, CreateChartKey, CallBackOnMainThread and the
        /// select-fields apply handler, so the grid is never rebound while the data set is being
        /// rebuilt.
        /// </summary>
        private readonly object m_objDataSetLock = new object();
        /// <summary>
        /// Empty while a request is running. CallBackOnMainThread fills it from the reply, and it
        /// is then appended to the title, the Tag (the print header) and the Excel header.
        /// </summary>
        private String m_strLastUpdateTime = "";
        private String m_strSegmentId = "";
        /// <summary>
        /// Scratch value for the zoom buttons, holding the whole-point font size after a step.
        /// </summary>
        private int m_nCurrentFont;
        /// <summary>
        /// Message type passed unchanged to fireApplychartevent by the Chart menu item.
        /// </summary>
        private Int32 m_nMsgType = 1;
        /// <summary>
        /// View type passed unchanged to fireApplychartevent together with m_nMsgType.
        /// </summary>
        private String m_strViewType = "CompactChart";
        /// <summary>
        /// Rebuilt by each Export To MarketWatch click and cleared again after the event fires.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        private CUIVisualSettings m_objUIVisualSettings;
        /// <summary>
        /// Select-fields dialog. It is created for each click and disposed once its modal
        /// ShowDialog returns.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Segment id read from the most recent row that had a segment column in CreateChartKey.
        /// </summary>
        private int m_nSegmentID;

        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;

        #endregion

        #region Public Member functions

        /// <summary>
        /// Lays out the form at the base class's default width and height and sets up the grid. It
        /// records the grid's start Y and the current size for the base class. Any failure is
        /// logged rather than thrown, so a partly built form can still be shown.
        /// </summary>
        public CFrmWorldCurrenciesInINR()
        {
            try
            {
                InitializeComponent();
                // Applied after InitializeComponent so the base-class size replaces the layout's
                // own 854x316 client size.
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, true);

                SetUIChartAndMarketWatchProperties(true, true, true, false);
                // Read after InitializeComponent so the value reflects the layout just built.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // Starting point for m_objLastSize, which the Title toggle restores and
                // context-menu opening refreshes.
                m_objLastSize = Size;
            }
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmWorldCurrenciesInINR()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Returns the same fixed name as m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return ("CFrmWorldCurrenciesInINR");
        }

        /// <summary>
        /// A freshly opened form gets its full setup through SetAttributes. When the form is being
        /// restored from a workspace, this handler does not call SetAttributes, so it neither
        /// builds columns nor sends a request.
        /// </summary>
        private void CFrmWorldCurrenciesInINR_Load(object sender, System.EventArgs e)
        {
            try
            {
                m_objLastSize = Size;
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    // For a workspace form shown maximised, the restore geometry is reset to the
                    // defaults. A later Restore then returns to the default size and place and not
                    // to the maximised bounds.
                    if (m_bMaximize == true) // form have been shown maximize
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Cleared after the first load so any later Load event is treated as a fresh open.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmWorldCurrenciesInINR_Load()", objException.Message, 3);
            }
        }

        #endregion

        #region private member functions

        /// <summary>
        /// Builds a new request structure on each call and starts the fetch. The refresh timer
        /// calls it again after each reply, so each refresh sends a request with the same values.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // Fixed literals sent as they stand. Segment 12 is also one of the two segment
                // values CreateChartKey builds keys for.
                int nSegmentId = 12;
                int nInstrumentType = 3;

                // User id, user key and filter criteria are sent as null, and the message code
                // comes from the web-service constant cast to a short.
                m_stRequestStructure = new tagInfoFeedRequestStructure() { l_btUserId = null, l_btUserKey = null, l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_CROSS_CURRENCY_REPORT), l_nSegmentId = nSegmentId, l_nInstrumentType = nInstrumentType, l_btFilterCriteria = null };
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Clears the last-update text and starts the base async process. The request that is sent
        /// is the one stored in m_stRequestStructure; the two parameters are not read here.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";

                // The caption changes only while the title is shown, but Tag is always set because
                // the Title toggle and the print handlers read it.
                if (this.IsTitleVisible)
                {
                    this.Text = "Forex - World Currencies In INR" + m_strLastUpdateTime;
                }
                this.Tag = "Forex - World Currencies In INR" + m_strLastUpdateTime;
                // Hands over to the base class. ProcessFunctionAsync and CallBackOnMainThread
                // below are this form's part of that process.
                StartAsyncProcess();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", objException.Message, 3);
            }
        }

        #endregion
        #region Events

        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive here before the grid handles them.
        /// Escape closes the form. Ctrl with the numpad or main-keyboard plus zooms in, and Ctrl
        /// with either minus zooms out.
        /// </summary>
        private void CFrmWorldCurrenciesInINR_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control && (e.KeyCode == Keys.Add)) || ((e.Control) && (e.KeyCode == Keys.Oemplus)))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && (e.KeyCode == Keys.Subtract)) || ((e.Control) && (e.KeyCode == Keys.OemMinus)))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmWorldCurrenciesInINR_KeyDown()", objException.Message, 3);
            }
        }
        /// <summary>
        /// Attaches the tick handler and sets the interval but does not start the timer. The first
        /// start happens in CallBackOnMainThread after the first reply. If the interval constant
        /// does not convert to an integer, the error is logged and the interval stays as it was.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new System.EventHandler(this.m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", objEx.Message, 3);
            }
        }
        /// <summary>
        /// The timer is stopped before the request so no further tick fires while this refresh is
        /// in progress. CallBackOnMainThread starts it again.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();

            }
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Stopping is enough to end refreshes, because only CallBackOnMainThread starts the timer.
        /// </summary>
        private void StopRefreshTimer()
        {
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// Stops the refresh timer when the form closes. The Close menu item and the Escape key
        /// both end up here.
        /// </summary>
        public void CFrmWorldCurrenciesInINR_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            StopRefreshTimer();
        }
        /// <summary>
        /// Rebuilds all grid columns from the profile, using only its first m_nNoOfSelectedColumns
        /// entries. Each ASCII-decoded name is both the column name and its DataPropertyName, so a
        /// bound DataTable column fills the grid column with the same name. For example, an entry
        /// with width 80 and a numeric name gives an 80-pixel column bound to that field. If an
        /// entry throws partway through, the columns already added remain.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, DataTable columns that are not in the profile are not
                // shown. Later code hides the helper columns only when the profile includes them.
                m_dgvGridView.AutoGenerateColumns = false;

                for (int nColumn = 0; nColumn < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColumn++)
                {
                    m_dgvGridView.Columns.Add((ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumn].m_btName)), (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName)));
                    m_dgvGridView.Columns[(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumn].m_btName))].DataPropertyName = (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumn].m_btName));
                    m_dgvGridView.Columns[(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumn].m_btName))].Width = f_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth;
                    // The stored alignment number is cast straight to DataGridViewContentAlignment
                    // and used for both cells and header, so it must hold a valid value of that
                    // enum.
                    m_dgvGridView.Columns[(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumn].m_btName))].DefaultCellStyle.Alignment = (DataGridViewContentAlignment)f_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment;
                    m_dgvGridView.Columns[(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumn].m_btName))].HeaderCell.Style.Alignment = (DataGridViewContentAlignment)f_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment;
                    if (!m_bIsSortingAllowed)
                    {
                        // The column was just appended in loop order, so index nColumn is the same
                        // column added above.
                        m_dgvGridView.Columns[nColumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", exc.Message, 3);
            }
        }

        /// <summary>
        /// Takes the grid's current order and widths into m_objColumnInfo, loads the default
        /// profile for this.Name, and opens the modal field picker with both. Applying in the
        /// dialog raises m_objFrmUISelectFields_m_eventApplySelectFields. The dialog is disposed by
        /// hand because a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objCurrentColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objCurrentColumnInfo);
                m_objColumnInfo = objCurrentColumnInfo;

                CUIColumnInfo objCurrentDefaultColumn = new CUIColumnInfo();
                ReturnDefaultProfile(ref objCurrentDefaultColumn, this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(objCurrentDefaultColumn, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Writes the grid's current column layout to the XML settings under this.Name. The menu
        /// item for this is hidden in InitializeComponent, so it runs only if the item is made
        /// visible.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objCurrentColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objCurrentColumnInfo);
                m_objColumnInfo = objCurrentColumnInfo;

                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(CCommonMessage.SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Unbinds the grid before rebuilding its columns so the old binding does not act on
        /// columns that are being removed. It rebinds only when the current data has at least one
        /// row. With an empty result the grid stays unbound until the next refresh callback binds
        /// it again.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Taken because ProcessFunctionAsync may be replacing m_objDataSet at the same
                // moment.
                lock (m_objDataSetLock)
                {
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        // Key, chart-symbol and chart-series columns are hidden whenever the
                        // profile includes them. Chart, Get Quote and MarketWatch export still
                        // read them from the grid cells.
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_KEY))
                        {
                            m_dgvGridView.Columns[TERMINAL_COLUMN_KEY].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SYMBATCHART))
                        {
                            m_dgvGridView.Columns[TERMINAL_COLUMN_SYMBATCHART].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SERIESATCHART))
                        {
                            m_dgvGridView.Columns[TERMINAL_COLUMN_SERIESATCHART].Visible = false;
                        }
                    }
                }
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// The header names the section and adds the last-update text. Whether this item can be
        /// used at all is decided in m_ContextMenuStrip_Opening.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenExcelForCsvvString(m_dgvGridView, this, "World Currencies In INR", "Forex >>World Currencies In INR >>" + m_strLastUpdateTime, "");

        }

        /// <summary>
        /// Opens the settings dialog filled with the current look from FillSettingStructure.
        /// Applying in the dialog calls m_objVisualSettings_SetNewVisualSettings, which also closes
        /// the dialog.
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Applies stored settings when the form is set up. Unlike the dialog handler, it falls
        /// back to the default label colours and font when the stored values are empty, and leaves
        /// the header colours unchanged when they are empty. The even-row colour also becomes the
        /// grid background, so the empty area below the rows matches them.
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
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                System.Drawing.Font objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;

                if (f_objVisualSettings.m_stLblBackColor != System.Drawing.Color.Empty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (f_objVisualSettings.m_stLblForeColor != System.Drawing.Color.Empty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A null label font name or a size of zero makes the label use the default font
                // built from the constants. The style constant is converted to an integer and cast
                // to FontStyle.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    System.Drawing.Font objLblFont = new System.Drawing.Font(CUIConstants.TERMINAL_MARKETWATCH_DEFAULT_LBLFONTNAME, Convert.ToSingle(CUIConstants.TERMINAL_MARKETWATCH_DEFAULT_LBLFONTSIZE), (FontStyle)Convert.ToInt32(CUIConstants.TERMINAL_MARKETWATCH_DEFAULT_LBLFONTSTYLE));
                    m_TxtBoxLabel.Font = objLblFont;
                }
                else
                {
                    System.Drawing.Font objLblFont = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objLblFont;
                }

                if (f_objVisualSettings.m_objColumnBackColor != System.Drawing.Color.Empty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (f_objVisualSettings.m_objColumnForeColor != System.Drawing.Color.Empty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // Run after the label font change so the label strip is as tall as the text box is
                // for the new font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertDateTimeToMsgTimeStamp()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Copies the current grid and label appearance into a new structure. Note that the font
        /// size comes from the grid's DefaultCellStyle font while the name and style come from the
        /// grid's own Font.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSetting = new CVisualSettingStructure();
            objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
            objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
            objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;

            objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return objVisualSetting;
        }

        /// <summary>
        /// Applies dialog settings exactly as given, with none of the empty-value fallbacks in
        /// SetVisualSetting, and stores them as the workspace settings that zoom and the label's
        /// LostFocus read. The XML settings are written only when f_bSave is true.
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


                System.Drawing.Font objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;


                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog from inside its own event. The ShowDialog call in the Visual
                // Settings handler then returns, and the dialog is disposed there.
                m_objVisualSettings.Close();
                if (f_bSave == true)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertDateTimeToMsgTimeStamp()", objException.Message, 3);
            }
        }

        #endregion

        /// <summary>
        /// Uses Tag as both title and header, so after a refresh the printout carries the
        /// last-update text. Tag is set in SetAttributes and ProcessWebRequest, and Tag.ToString
        /// throws if it is null.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                String strHeader = this.Tag.ToString();

                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeader);
                PrintPreview();
            }
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Same setup as print preview, but sends the grid straight to the printer.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                String strHeader = this.Tag.ToString();

                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeader);
                Print();
            }
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Floating saves the MDI location and then detaches the form from its MDI parent.
        /// Unfloating puts the saved location back before FloatChildWindow(false). The flag is read
        /// back by SetAttributes, and setting Checked there runs this handler only when the value
        /// changes.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    m_objLastLocation = this.Location;

                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    Location = m_objLastLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Showing the title turns the control box back on and takes the caption from Tag. Hiding
        /// it clears both. The size is then reset to m_objLastSize, which context-menu opening
        /// refreshes, so the window keeps its size when the caption bar appears or goes.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }

                Size = m_objLastSize;
            }
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Shows or hides the zoom-button strip and keeps the flag that SetAttributes applies
        /// again.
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
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Reads the cell font size rounded to a whole point and steps it up by 2 only while it is
        /// 20 or less, so the largest size reached is 22. For example, 8.25 rounds to 8 and becomes
        /// 10. The workspace settings follow the change so a later save keeps the zoom.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertDateTimeToMsgTimeStamp()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Steps down by 2 only from 10 or more, so 12 becomes 10, then 8, and 8 or 9 stays as it
        /// is. The default 8.25 rounds to 8, so zoom-out does nothing until the font has been
        /// enlarged.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Excel export is enabled only when the user is entitled, the grid has rows and more than
        /// 3 columns, and CUIFunctions.ExportToExcel is true. The handler does not read its
        /// arguments, which is why MouseDown can call it with nulls. It also records the size that
        /// the Title toggle restores.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CUIFunctions.IsUserPrivilegesAllowed((int)TERMINAL_FEATURE.BRIRODOR_FOREX, (int)TERMINAL_FOREX.BRIRODOR_FOREX_WORLDCURRENCIESININR) == CCommonConstants.LORVADEX_NONENTITLED)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (m_dgvGridView.RowCount == 0 || (m_dgvGridView.ColumnCount <= 3))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }
            m_objLastSize = Size;
        }

        /// <summary>
        /// Writes the new width into the profile entry at the column's display position. This needs
        /// m_objColumnInfo to be set and to have an entry for every display position, and there is
        /// no try block here.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// Raises the form above other windows when the user clicks the header strip.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// Raises the form above other windows when the user clicks in the grid.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// Sets the grid's scroll bars and keeps the choice in the base ScrollBars property, which
        /// SetAttributes passes back in. It then unchecks all four menu items and checks the one
        /// that matches. The foreach cast holds because every drop-down item here is a
        /// ToolStripMenuItem.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objMenuItem.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case System.Windows.Forms.ScrollBars.Both:
                        {
                            m_ToolStripMenuItemScrollBarBoth.Checked = true;
                            break;
                        }
                    case System.Windows.Forms.ScrollBars.None:
                        {
                            m_ToolStripMenuItemScrollBarNone.Checked = true;
                            break;
                        }
                    case System.Windows.Forms.ScrollBars.Horizontal:
                        {
                            m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                            break;
                        }
                    case System.Windows.Forms.ScrollBars.Vertical:
                        {
                            m_ToolStripMenuItemScrollBarVertical.Checked = true;
                            break;
                        }
                }
            }
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertDateTimeToMsgTimeStamp()", objEx.Message, 3);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes both scroll bars from the grid.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        /// <summary>
        /// Shows only the horizontal scroll bar.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        /// <summary>
        /// Shows only the vertical scroll bar.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        /// <summary>
        /// Shows both scroll bars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// After a drag reorders the columns, the profile is taken again from the grid so later
        /// width changes and saves use the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objCurrentColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objCurrentColumnInfo);
                m_objColumnInfo = objCurrentColumnInfo;
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Full setup for a freshly opened form. Tag is set first because the Title handler and
        /// printing read it. A missing profile is loaded from the web settings and applied to the
        /// grid. Setting the Checked states runs their handlers, so header, title and float states
        /// take effect. Visual settings come from the workspace, or from the web settings when
        /// there are none. The first request is sent before the scroll-bar and label state are
        /// applied.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.Tag = "Forex - World Currencies In INR";
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }

                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Only attaches the tick handler and sets the interval; the timer itself is
                // started after the first reply.
                StartRefreshTimer();
                this.ContextMenuStrip = m_ContextMenuStrip;
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // A non-null VisualSettings means the workspace supplied settings, and
                // m_objVisualSettingWorkSpace is applied in their place.
                if (this.VisualSettings != null)
                {
                    CVisualSettingStructure objCurrentSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objCurrentSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    // The web settings also become the workspace copy, which the label LostFocus
                    // handler and the zoom buttons depend on.
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // Sends the first request. Later requests come only from timer ticks.
                FormAndProcessRequest();
                SetScrollBars(this.ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                
            }
            catch (System.Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Adds three helper columns and fills them for every row. The currency name goes into the
        /// chart-symbol column. Rows of segment 12 or 17 get a key from that segment's CreateKey,
        /// built from segment, instrument type, NFT code and the symbol bytes. Other segments get
        /// no key. Cells whose value converts to zero are blanked. It runs inside
        /// ProcessFunctionAsync's lock, and Monitor locks are re-entrant, so taking the lock again
        /// here does not block.
        /// </summary>
        private void CreateChartKey()
        {
            try
            {
                lock (m_objDataSetLock)
                {
                    // Declared outside the row loop, so a row without one of the columns keeps the
                    // value from the previous row. If the table has no segment column at all,
                    // nSegmentID stays 0 and no row gets a key.
                    int nSegmentID = 0;
                    int nInstrumentType = 0, nNftCode = 0;
                    string strKey = "";
                    string strOldSymbol = "";
                    string strCurrentSymbol = "";
                    string strTempSymbol = "";
                    string strCurrency = "";
                    // For an empty table no helper columns are added, so the grid has none to
                    // hide.
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (!m_objDataSet.Tables[0].Columns.Contains(CCommonConstants.TERMINAL_COLUMN_KEY))
                            m_objDataSet.Tables[0].Columns.Add(CCommonConstants.TERMINAL_COLUMN_KEY);
                        if (!m_objDataSet.Tables[0].Columns.Contains(CCommonConstants.TERMINAL_COLUMN_SYMBATCHART))//This column is added for chart
                            m_objDataSet.Tables[0].Columns.Add(CCommonConstants.TERMINAL_COLUMN_SYMBATCHART);
                        if (!m_objDataSet.Tables[0].Columns.Contains(CCommonConstants.TERMINAL_COLUMN_SERIESATCHART))//This column is added for chart
                            m_objDataSet.Tables[0].Columns.Add(CCommonConstants.TERMINAL_COLUMN_SERIESATCHART);
                        for (int row = 0; row < m_objDataSet.Tables[0].Rows.Count; row++)
                        {                        
                        if (m_objDataSet.Tables[0].Columns.Contains(CCommonConstants.TERMINAL_COLUMN_SYMBOL))
                        {
                            strCurrentSymbol = m_objDataSet.Tables[0].Rows[row][CCommonConstants.TERMINAL_COLUMN_SYMBOL].ToString();
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CURRENCYNAME))
                        {
                            strCurrency = m_objDataSet.Tables[0].Rows[row][TERMINAL_COLUMN_CURRENCYNAME].ToString();
                            m_objDataSet.Tables[0].Rows[row][CCommonConstants.TERMINAL_COLUMN_SYMBATCHART] = strCurrency;
                        }

                            strTempSymbol = strCurrentSymbol;
                            if (strCurrentSymbol.Equals(strTempSymbol) || strOldSymbol.Equals(strTempSymbol))
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                                {
                                    m_nSegmentID = Convert.ToInt32(m_objDataSet.Tables[0].Rows[row][TERMINAL_COLUMN_NSEGMENTID]);
                                    nSegmentID = m_nSegmentID;
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                {
                                    nNftCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[row][TERMINAL_COLUMN_NFTCODE]);
                                }
                                else
                                {
                                    // The WELNORIX code stands in for the NFT code only when the
                                    // NFT column is absent.
                                    if (m_objDataSet.Tables[0].Columns.Contains(CCommonConstants.TERMINAL_COLUMN_TPILCODE))
                                        nNftCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[row][CCommonConstants.TERMINAL_COLUMN_TPILCODE]);
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(CCommonConstants.TERMINAL_COLUMN_INSTRUMENT))
                                {
                                    string stremp = m_objDataSet.Tables[0].Rows[row]["Instrument"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                                {
                                    nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[row]["nInstrumentType"]);
                                }

                                if (nSegmentID == 12)
                                {
                                    int nRetValue = CINTL_FOREXSpotTouchlineDetail.CreateKey((short)nSegmentID, nInstrumentType, nNftCode, ASCIIEncoding.ASCII.GetBytes(strCurrentSymbol), ref strKey);
                                    // A result of -1 from CreateKey returns from the whole method.
                                    // The remaining rows keep empty keys and do not get the zero
                                    // blanking below.
                                    if (-1 == nRetValue)
                                    {
                                        return;
                                    }
                                    m_objDataSet.Tables[0].Rows[row][CCommonConstants.TERMINAL_COLUMN_KEY] = strKey;
                                    string Keys = "NSE  " + strCurrency.Trim();
                                }
                                if (nSegmentID == 17)
                                {
                                    int nRetValue = CTPContributorSpotTouchlineDetail.CreateKey((short)nSegmentID, nInstrumentType, nNftCode, ASCIIEncoding.ASCII.GetBytes(strCurrentSymbol), ref strKey);
                                    if (-1 == nRetValue)
                                    {
                                        return;
                                    }
                                    m_objDataSet.Tables[0].Rows[row][CCommonConstants.TERMINAL_COLUMN_KEY] = strKey;
                                    string Keys = "NSE  " + strCurrency.Trim();
                                }
                            }

                            // Every cell that converts to decimal zero becomes DBNull so the grid
                            // shows it blank. For example, "0.0000" is blanked, "83.12" is kept,
                            // and text such as a currency name throws in Convert.ToDecimal, which
                            // the empty catch ignores.
                            for (int col = 0; col < m_objDataSet.Tables[0].Columns.Count; col++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[row][col]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[row][col] = DBNull.Value;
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
            catch (Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Undoes the editing colours set in MouseDown by restoring the workspace label colours.
        /// This needs m_objVisualSettingWorkSpace, which SetAttributes sets.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;

        }

        /// <summary>
        /// When the label still holds the placeholder text, the whole text is selected so typing
        /// replaces it. The comparison uses upper case because the text box forces upper case. Menu
        /// colours mark the label as being edited until it loses focus.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == CCommonConstants.LORVADEX_INDICES_ENTER_HEADING_HERE.ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }

                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Keeps m_strLabel in step with the text box; SetAttributes puts it back into the box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Enter moves focus to the body panel, which ends editing and runs LostFocus. Any other
        /// key clears the placeholder before its character is added, since KeyDown comes before the
        /// character is inserted. Unlike MouseDown, this comparison does not trim the text.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    if (m_TxtBoxLabel.Text == CCommonConstants.LORVADEX_INDICES_ENTER_HEADING_HERE.ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertDateTimeToMsgTimeStamp()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Shows or hides the label strip and keeps the flag that SetAttributes applies again.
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Works only when the grid has rows and more than 3 columns. The key and chart symbol come
        /// from the row of the first selected cell, and a missing column there leaves them empty
        /// through the inner catch. For example, a currency name of "US Dollar" is sent as "FOREX
        /// US Dollar". With no selection, the event fires with an empty token and an empty symbol.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || (m_dgvGridView.ColumnCount <= 3))
                {
                    return;
                }
                String strSymbol = "";
                String strToken = "";
                String strSymbolForChart = "";
                String strSeriesForChart = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    try
                    {
                        if (m_dgvGridView.Rows[nRowIndex].Cells[CCommonConstants.TERMINAL_COLUMN_KEY].Value != null && m_dgvGridView.Rows[nRowIndex].Cells[CCommonConstants.TERMINAL_COLUMN_KEY].Value != "")
                        {
                            strToken = m_dgvGridView.Rows[nRowIndex].Cells[CCommonConstants.TERMINAL_COLUMN_KEY].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[nRowIndex].Cells[CCommonConstants.TERMINAL_COLUMN_SYMBATCHART].Value != null && m_dgvGridView.Rows[nRowIndex].Cells[CCommonConstants.TERMINAL_COLUMN_SYMBATCHART].Value != "")
                        {
                            strSymbolForChart = Convert.ToString(m_dgvGridView.Rows[nRowIndex].Cells[CCommonConstants.TERMINAL_COLUMN_SYMBATCHART].Value);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    strSymbol = "FOREX";
                    strSymbol = strSymbol + " " + strSymbolForChart.Trim();
                }
                fireApplychartevent(m_nMsgType, m_strViewType, strToken, strSymbol);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Collects the key of every grid row into m_objKeyArrayList, skipping keys already in the
        /// list. The list is passed by reference to CUIFunctions.InsertMsgCode before the export
        /// event fires and is cleared afterwards, so each export starts empty. If the grid has no
        /// key column, the Cells lookup throws and the outer catch logs it.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                String strSymbol = "";
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                m_objKeyArrayList.Clear();
                for (int nRow = 0; nRow < m_dgvGridView.Rows.Count; nRow++)
                {
                    if (m_dgvGridView.Rows[nRow].Cells[CCommonConstants.TERMINAL_COLUMN_KEY].Value != null && m_dgvGridView.Rows[nRow].Cells[CCommonConstants.TERMINAL_COLUMN_KEY].Value != "")
                    {
                        strSymbol = m_dgvGridView.Rows[nRow].Cells[CCommonConstants.TERMINAL_COLUMN_KEY].Value.ToString();
                    }
                    if (strSymbol != "" && strSymbol != null)
                    {
                        if (!(m_objKeyArrayList.Contains(m_dgvGridView.Rows[nRow].Cells[CCommonConstants.TERMINAL_COLUMN_KEY].Value)))
                        {
                            m_objKeyArrayList.Add(m_dgvGridView.Rows[nRow].Cells[CCommonConstants.TERMINAL_COLUMN_KEY].Value);
                        }
                    }
                }
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                m_objKeyArrayList.Clear();
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// A right-click first refreshes the menu state and then selects the cell under the
        /// pointer, so Chart and Get Quote act on that row. A click on a row header reports column
        /// -1, so the first visible column of that row is selected in its place.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hit = m_dgvGridView.HitTest(e.X, e.Y);
                    if (hit.RowIndex >= 0)
                    {
                        int l_nColumnIndex = hit.ColumnIndex >= 0 ? hit.ColumnIndex : m_dgvGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index;
                        m_dgvGridView[l_nColumnIndex, hit.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// A drag with the left button is passed to the base drag handler; the grid allows drops in
        /// its layout settings.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }

        /// <summary>
        /// Uses the same guards as Chart. The key comes from the first selected row and is passed
        /// with segment index 0. With no selection, or an empty key, nothing is sent.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0 || (m_dgvGridView.ColumnCount <= 3))
            {
                return;
            }

            int nSegmentIndex = 0;
            String strKey = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_KEY))
                {
                    strKey = Convert.ToString(m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_KEY].Value);
                }
            }
            if (strKey == "" || strKey == null)
            {
                return;
            }
            AttachGetQuoteEvent(this, strKey, nSegmentIndex);

        }

        /// <summary>
        /// Passes this form to the base copy-object event. Errors here are logged at level 1, while
        /// most handlers log at level 3.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldCurrenciesInINR", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Passes this form to the base cut-object event, with the same level-1 logging as copy.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldCurrenciesInINR", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Closing raises FormClosed, which stops the refresh timer.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimises the form and marks it minimised and not maximised. Restore reads these flags.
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
        /// Every path here ends with the form marked maximised and not minimised, and
        /// Maximise(this) is called.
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
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
               m_bMaximize = false;
            }
        }

        /// <summary>
        /// The first Restore after a workspace load returns to the default size and place and
        /// clears the load flag. After that, a minimised form not marked maximised is maximised
        /// again, and a maximised form returns to the saved restore size and location. A form that
        /// is neither keeps its state.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
           

            if (m_bCheckWorkSpaceLoad == true)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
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
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        #region Overridden frmUIBaseAsync function

        /// <summary>
        /// Holds the data lock for the whole fetch, so the UI callback waits until the new data is
        /// ready. The reply must have more than three tables, with 0 and 1 as rate tables and 2 and
        /// 3 as single-cell update times; otherwise the previous m_objDataSet is kept. Each rate
        /// table is merged only under its own entitlement check, into a copy of table 0's schema.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSetLock)
            {
                DataSet objDataSet = new DataSet();

                this.RaiseBaseEvent(this, m_stRequestStructure, ref objDataSet);
                if (objDataSet != null)
                {
                    if (objDataSet.Tables.Count > 3)
                    {
                        // Replaces the reference instead of clearing it in place. The grid stays
                        // bound to the old table until CallBackOnMainThread rebinds it.
                        m_objDataSet = new DataSet();
                        m_objDataSet.Tables.Add(objDataSet.Tables[0].Clone());
                        // Both times start at DateTime.MinValue, so a source the user is not
                        // entitled to never counts as newer than one that is.
                        DateTime CPLUT = new DateTime();
                        DateTime FCLUT = new DateTime();

                        if (CUIFunctions.IsUserPrivilegesAllowed(17, 1) == CCommonConstants.LORVADEX_ENTITLED)
                        {
                            // DataTable.Merge adds by default any table-1 columns missing from the
                            // cloned schema, so both rate tables can be combined into one.
                            m_objDataSet.Tables[0].Merge(objDataSet.Tables[0]);
                            if (objDataSet.Tables[2].Rows.Count > 0 && Convert.ToString(objDataSet.Tables[2].Rows[0][0]) != "")
                            {
                                CPLUT = Convert.ToDateTime(objDataSet.Tables[2].Rows[0][0]);
                            }
                        }

                        if (CUIFunctions.IsUserPrivilegesAllowed(17, 3) == CCommonConstants.LORVADEX_ENTITLED)
                        {
                            m_objDataSet.Tables[0].Merge(objDataSet.Tables[1]);
                            if (objDataSet.Tables[3].Rows.Count > 0 && Convert.ToString(objDataSet.Tables[3].Rows[0][0]) != "")
                            {
                                FCLUT = Convert.ToDateTime(objDataSet.Tables[3].Rows[0][0]);
                            }
                        }

                        // The newer time table becomes table 1, which CallBackOnMainThread reads
                        // for the last-update text, and a tie picks table 2. For example, 10:05
                        // against 10:00 keeps table 2, and if neither rate table is entitled both
                        // times are MinValue, so table 2 is used.
                        if (DateTime.Compare(CPLUT,FCLUT) >= 0)
                        {
                            m_objDataSet.Tables.Add(objDataSet.Tables[2].Copy());
                        }
                        else
                        {
                            m_objDataSet.Tables.Add(objDataSet.Tables[3].Copy());
                        }

                        // Keys and blanks are added while the lock is still held, before the UI
                        // sees the data.
                        CreateChartKey();
                    }
                }
            }
        }

        /// <summary>
        /// Runs after each fetch to rebind the grid, hide the helper columns and rebuild the
        /// last-update text from table 1's max-datetime cell. That text is added to the title and
        /// Tag only when table 0 has rows.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSetLock)
                {
                    // If no reply has yet had more than three tables, m_objDataSet is still the
                    // first empty DataSet and nothing is bound.
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Unbinding first makes the grid read the new table afresh even when the
                        // same table object is bound again.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_KEY))
                        {
                            m_dgvGridView.Columns[TERMINAL_COLUMN_KEY].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SYMBATCHART))
                        {
                            m_dgvGridView.Columns[TERMINAL_COLUMN_SYMBATCHART].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SERIESATCHART))
                        {
                            m_dgvGridView.Columns[TERMINAL_COLUMN_SERIESATCHART].Visible = false;
                        }
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_MAXDATETIME))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_MAXDATETIME] != null && m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_MAXDATETIME].ToString() != "")
                                        {
                                            // LORVADEX_TIME_ZONE_OFFSET is added in seconds. For
                                            // example, an offset of 3600 shows a server time of
                                            // 10:00 as 11:00, in the format dd-MMMM-yyyy HH:mm.
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_MAXDATETIME].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            // The IST suffix is added only when there is no
                                            // offset, so times that have been shifted carry no
                                            // zone label.
                                            if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                            }

                                            if (this.IsTitleVisible)
                                            {
                                                this.Text = "Forex - World Currencies In INR" + m_strLastUpdateTime;
                                            }
                                            this.Tag = "Forex - World Currencies In INR" + m_strLastUpdateTime;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Hides the base class's front panel once the reply has been handled.
                this.m_PanelFront.Visible = false;
                // The timer is restarted only here, after each reply has been shown, so at most
                // one request is in flight. If anything above throws, the catch logs it and
                // starts the timer.
                m_objRefreshTimer.Start();
            }
            catch(Exception objEx)
            { 
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", objEx.Message, 3);
                m_objRefreshTimer.Start();
            }
        }
        #endregion

    }

}
