/*
 * Shows one forex symbol's data in a grid, broken down by source, and refreshes it on a timer; a
 * check-list of sources narrows what is requested. Load fills the source list, restores or selects
 * the checked sources, applies column and visual profiles and wires the timer.
 * FormAndProcessRequest turns the instrument, symbol and checked sources into a '|'-delimited
 * filter and starts the base class's async cycle. ProcessFunctionAsync fills m_objDataSet through
 * the m_objEventProcessRequest subscriber. CallBackOnMainThread binds the first table, sets the
 * last-update caption and restarts the timer, whose tick stops it and sends the next request.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using FennoRel;

using TickerPlant_Common;
using TickerPlant_UI;



namespace TickerPlant_UI
{
    /// <summary>
    /// Forex Source List Form
    /// </summary>
    public partial class CFrmForexSourceList : frmUIBaseAsync
    {
        #region Delegates
        /// <summary>
        /// Handler signature for fetching data. It receives the window, the request structure and
        /// the form's dataset by ref, so the subscriber can fill it in place or hand back a
        /// different DataSet instance.
        /// </summary>
        public delegate void m_objProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet);
        #endregion

        #region Events
        /// <summary>
        /// Raised from ProcessFunctionAsync. With no subscriber no data is fetched, and
        /// m_objDataSet keeps whatever it held before.
        /// </summary>
        public event m_objProcessRequest m_objEventProcessRequest;
        #endregion

        #region Properties

        public bool MenuClick
        {
            get { return IsMenuClick; }
            set { IsMenuClick = value; }
        }
        /// <summary>
        /// Wraps m_strItemCheck, the checked entries joined with a trailing '|' (e.g. "A|B|"). The
        /// ItemCheck handler writes it, and ItemCheckForWorkspace parses it back when a workspace
        /// is restored.
        /// </summary>
        public string ItemCheck
        {
            get { return m_strItemCheck; }
            set { m_strItemCheck = value; }
        }
        #endregion

        #region Variable Declaration
        /// <summary>
        /// Stores the request structure for the Forex source list
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;

        /// <summary>
        /// Column chooser dialog, created anew on each Select Fields click and disposed as soon as
        /// its modal session returns.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Stores the form name
        /// </summary>
        public string m_strFormName = "CFrmForexSourceList";

        /// <summary>
        /// Stores the Dataset for the Forex source List
        /// </summary>
        private DataSet m_objDataSet = new DataSet();

        /// <summary>
        /// stores the last update time
        /// </summary>
        private string m_strLastUpdateTime = "";

        /// <summary>
        /// Indicates All is Selected or not
        /// </summary>
        public bool IsItemCheck, IsMenuClick;

        /// <summary>
        /// Whole-number font size used by the zoom buttons. It is recomputed from the grid's cell
        /// font on every click, so it carries nothing between clicks.
        /// </summary>
        private int m_nCurrentFont;
        /// <summary>
        /// to store the instrument and symbol combination
        /// </summary>
        private string m_strForexInstrument = "";
        /// <summary>
        /// Sent as the SYMBOL filter value in every request and shown in the header label next to
        /// "Symbol :".
        /// </summary>
        private string m_strForexSymbol = "";
        #endregion

        #region Constructor

        /// <summary>
        /// The arguments are only stored here. The source list, request and columns are built later
        /// in Load, so the instrument and symbol must be known before the form is shown.
        /// </summary>
        public CFrmForexSourceList(string f_strInstrument, string f_strSymbol)
        {
            InitializeComponent();
            m_strForexInstrument = f_strInstrument;
            m_strForexSymbol = f_strSymbol;
            // m_nWidth and m_nHeight come from the base form. m_CurUIsize records this size so the
            // title toggle can restore it.
            this.Size = new Size(m_nWidth, m_nHeight);
            SetGridProperties(m_dgvGridView.m_dgvGridView, false);
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_CurUIsize = this.Size;
            // Header visual styles are turned off so that the ColumnHeadersDefaultCellStyle colors
            // from the visual settings are painted; with them on, the grid draws headers with the
            // system theme.
            this.m_dgvGridView.m_dgvGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.m_dgvGridView.EnableHeadersVisualStyles = false;
           
        }
        #endregion

        #region General Functions
        public string GetWindowName()
        {
            return "CFrmForexSourceList";
        }


        /// <summary>
        /// Form Load Event
        /// First To load when this Form gets called
        /// Sets the form settings
        /// </summary>
        private void CFrmSourceList_Load(object sender, EventArgs e)
        {
            // Any exception is logged, and CheckWorkSpaceLoad is also cleared in the catch, so
            // later check-list clicks still send requests after a failed setup.
            try
            {
                // If the source list cannot be fetched, the rest of setup (columns, visual
                // settings, timer wiring) is skipped and the form stays empty.
                if (FillSourceComboBox() == -1)
                {
                    return;
                }

                m_CurUIsize = Size;

                // Workspace restore: re-check the saved sources, then send one request. While
                // CheckWorkSpaceLoad is true, the per-source branch of the ItemCheck handler holds
                // back its own requests.
                if (CheckWorkSpaceLoad)
                {
                    ItemCheckForWorkspace();
                    FormAndProcessRequest();

                    // For a window saved maximized, the restore size and location fall back to the
                    // defaults, so leaving maximized mode lands on the default bounds.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                else
                {
                    // New window: ALL mode, so the filter asks for every source of the symbol.
                    IsItemCheck = true;
                    m_TPComboBoxSelectScheme.selectAllItems();
                }
                // Tag holds the caption text; the title toggle and printing read it even while the
                // visible title is hidden.
                this.Tag = "Forex - " + "SourceList";
                
                m_LabelSymbolName.Text = m_strForexSymbol;

                // A workspace may already have supplied m_objColumnInfo; otherwise the saved
                // profile for this form's Name is read.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // The same menu then serves right-clicks anywhere on the form.
                ContextMenuStrip = m_ContextMenuStrip;

                // Workspace visual settings win. Otherwise they are read for this form's Name and
                // also kept as the workspace copy, so later zooms and dialog changes update it.
                if (VisualSettings != null)
                {
                    SetVisualSetting(m_objVisualSettingWorkSpace);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // This only wires the tick handler and the interval. The timer first runs when
                // CallBackOnMainThread starts it after the first response.
                StartRefreshTimer();

                // Puts the Show/Hide menu checks in line with the stored header and title
                // visibility; changing Checked fires the CheckedChanged handlers, which apply that
                // visibility.
                m_ToolStripMenuItemHeader.Checked = m_bIsKeyVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;

                // ScrollBars is the setting held by the base form. Passing it through
                // SetScrollBars syncs both the grid and the submenu checks.
                SetScrollBars(ScrollBars);

                m_CurUIsize = Size;
                // Cleared last, so item checks made during load do not each trigger a request.
                CheckWorkSpaceLoad = false;
              
            }
            catch (Exception l_objException)
            {
                CheckWorkSpaceLoad = false;
                CErrorLog.WriteLog("CFrmForexSourceList", "CFrmSourceList_Load()", l_objException.Message, (short)CStaticEnumerationClass.ErrorHandling.CRITICLE_ERROR);
            }
        }
        /// <summary>
        /// Returns 0 on success and -1 when a source fetch reports failure or throws. "ALL" is
        /// added before any source, so it sits at index 0, which the ItemCheck handler and
        /// ItemCheckForWorkspace rely on.
        /// </summary>
        private short FillSourceComboBox()
        {
            try
            {
                ArrayList l_objSpotList = new ArrayList();
                m_TPComboBoxSelectScheme.Items.Add("ALL");
                // The instrument is matched here after trimming and upper-casing. Any instrument
                // other than spot or "FWD" leaves only the ALL entry.
                if (m_strForexInstrument.Trim().ToUpper() == TERMINAL_SPOT.ToUpper())
                {
                    //To Get the Forex Source list
                    if (CUIFunctions.GetTPContributorSpotSourceList(ref l_objSpotList) == -1)
                    {
                        return -1;
                    }
                }
               //for Market Summary Forward
                else if (m_strForexInstrument.Trim().ToUpper() == "FWD".ToUpper())
                {
                    if (CUIFunctions.GetTPContributorFWDSourceList(ref l_objSpotList) == -1)
                    {
                        return -1;
                    }
                }
                m_TPComboBoxSelectScheme.Items.AddRange(l_objSpotList.ToArray());
                return 0;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmForexSourceList", "FillSourceComboBox()", l_objException.Message, (short)CStaticEnumerationClass.ErrorHandling.CRITICLE_ERROR);
                return -1;
            }
        }
        /// <summary>
        /// Fill the various parameters used for processing various request
        /// </summary>
        public void FormAndProcessRequest()
        {
            // Builds and sends one request. It is called from Load, from each refresh tick and
            // from the check-list handler, and reads the current check state each time.
            Int32 l_nSegment = 0;
            //according to instr,exch,scheme,symbol (row count)
            Int32 l_nInstrumentType = 0;
            string l_strKeyInformation = "";


           
            //for Forex 
            l_nSegment = (int)enumSegmentCodes.FOREX;
            // Any instrument string not exactly equal to TERMINAL_SPOT is requested as forward.
            if (m_strForexInstrument == TERMINAL_SPOT)
            {
                l_nInstrumentType = (int)CStaticFunctionClass.enumFxInstrumentType.SPOT;
            }
            else //if Forward
            {
                //for Market Summary
                l_nInstrumentType = (int)CStaticFunctionClass.enumFxInstrumentType.FWD;
            }

            #region Initialize Web Service Request Structure
            // A fresh structure is built for each request. User id and key stay null, and the
            // message code selects the forex report.
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_REPORT);
            m_stRequestStructure.l_nSegmentId = l_nSegment;
            m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;

            #endregion

            #region Creating Key Information

            string l_SecurityField = "";
            string l_strActualSecurity = "";

            const char DEL_CHR = '|';

            // Filter fields are "code=value" pairs separated by '|', where code is the integer of
            // an enumUIFilterFields member. In ALL mode, for symbol X the key is "|" + SYMBOL code
            // + "=X|" + SECURITY code + "=" + INT_ALL + "|".
            if (IsItemCheck || m_itemChecked == "ALL") //if ALL checked
            {
                l_strKeyInformation = DEL_CHR + ((int)CStaticFunctionClass.enumUIFilterFields.SYMBOL).ToString() + "=" + m_strForexSymbol
                    + DEL_CHR
                    + ((int)CStaticFunctionClass.enumUIFilterFields.SECURITY).ToString()
                    + "="
                    + CCommonConstants.INT_ALL + DEL_CHR;
            }
            else //or combination of securities
            {

                // For symbol X with sources A and B checked, this part is "|" + SYMBOL code +
                // "=X". The block below yields "|" + SECURITY code + "=A~B|", and the two are
                // joined into one key.
                l_SecurityField = DEL_CHR + ((int)CStaticFunctionClass.enumUIFilterFields.SYMBOL).ToString()
                    + "=" + m_strForexSymbol;

                // With nothing checked, the grid is unbound and the key stays empty; the request
                // below is still sent, with an empty filter.
                if (m_TPComboBoxSelectScheme.CheckedItems.Count == 0)
                {
                    m_dgvGridView.m_dgvGridView.DataSource = null;
                    ItemCheck = "";
                }
                else
                {
                    // m_ArrayListCheck holds the checked sources other than ALL, filled by the
                    // ItemCheck handler. When it is empty, the key carries only the symbol part.
                    if (m_ArrayListCheck.Count > 0)
                    {
                        l_strActualSecurity = ((int)CStaticFunctionClass.enumUIFilterFields.SECURITY).ToString()
                            + "=";

                        foreach (string l_stritemvalues in m_ArrayListCheck)
                        {
                            l_strActualSecurity = l_strActualSecurity + l_stritemvalues + "~";
                        }

                        // Drops the '~' left after the last source: "A~B~" becomes "A~B".
                        l_strActualSecurity = l_strActualSecurity.TrimEnd('~');

                        l_strActualSecurity = DEL_CHR + l_strActualSecurity + DEL_CHR;

                    }
                    l_strKeyInformation = l_SecurityField + l_strActualSecurity;
                }
            }

            #endregion
            // The filter travels as ASCII bytes inside the request structure.
            m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strKeyInformation);
            ProcessWebRequest(this, m_stRequestStructure);
        }
        /// <summary>
        /// Form the request and process it 
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            // Exceptions here are swallowed without logging.
            try
            {
                // The old update time is dropped, so the caption shows the bare title until the
                // response supplies a new time.
                m_strLastUpdateTime = "";

                // The visible title changes only while it is shown. Tag always receives the
                // caption, so the title toggle and printing stay current.
                if (IsTitleVisible)
                {
                    Text = "Forex - " + "SourceList" + m_strLastUpdateTime;
                }

                this.Tag = "Forex - " + "SourceList" + m_strLastUpdateTime;
                // Hands off to the base class. The work is done by the ProcessFunctionAsync and
                // CallBackOnMainThread overrides below.
                StartAsyncProcess();
            }
            catch (Exception)
            {
            }
        }
        private void SetZeroToBlank()
        {
            try
            {
                for (int l_nIndex = 0; l_nIndex < m_objDataSet.Tables[0].Rows.Count; l_nIndex++)
                {
                    for (int l_nIndex1 = 0; l_nIndex1 < m_objDataSet.Tables[0].Columns.Count; l_nIndex1++)
                    {
                        try
                        {
                            if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[l_nIndex][l_nIndex1]) == 0)
                            {
                                m_objDataSet.Tables[0].Rows[l_nIndex][l_nIndex1] = DBNull.Value;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    m_objDataSet.Tables[0].Rows[l_nIndex][TERMINAL_COLUMN_NMSG_TIME_STAMP] = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[l_nIndex][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);

                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form even when the grid has
        /// focus.
        /// </summary>
        private void CFrmSourceList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                // && binds tighter than ||, so both the main-keyboard and the numeric-keypad plus
                // key require Control to be held.
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmForexSourceList", "CFrmSourceList_KeyDown()", l_objException.Message, (short)CStaticEnumerationClass.ErrorHandling.CRITICLE_ERROR);
            }
        }
        /// <summary>
        /// Update the profile of the column of the grid
        /// </summary>
        /// <param name="f_objColumnInfo">Form specific column profile</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the columns from scratch. With AutoGenerateColumns off, only the
            // m_nNoOfSelectedColumns profile columns appear, whatever columns the bound table has.
            m_dgvGridView.m_dgvGridView.Columns.Clear();
            m_dgvGridView.m_dgvGridView.AutoGenerateColumns = false;
            for (int l_nColumnIndex = 0; l_nColumnIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nColumnIndex++)
            {
                // Column name and data property both use the ASCII-decoded m_btName, which ties
                // the column to the DataTable column of that name; m_btDisplayName becomes the
                // header text.
                m_dgvGridView.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName));
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName)].DataPropertyName
                    = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName);
                
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName)].Width
                    = f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth;

                // Cells and header share one alignment taken from the profile.
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName)].DefaultCellStyle.Alignment
                    = f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment;

                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName)].HeaderCell.Style.Alignment
                    = f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment;

                if (!m_bIsSortingAllowed)
                {
                    // Indexing by position is valid because the list was cleared above, so
                    // position l_nColumnIndex is the column just added.
                    m_dgvGridView.m_dgvGridView.Columns[l_nColumnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // The live layout, including dragged order and changed widths, is captured first, so
            // the dialog opens on what is on screen, with the default profile offered alongside.
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;

            CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref l_objDefaultColumnInfo, this.Name);
            
            m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);
            // The dialog raises this event on apply. ShowDialog blocks until it closes, and the
            // dialog is disposed right after.
            m_objFrmUISelectFields.m_eventApplySelectFields+=new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();

        }
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Captures the live layout and writes it under this form's Name. The designer hides
            // this menu item, so it is reached only once something makes it visible.
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // The grid is unbound while its columns are rebuilt, then rebound to the first table
            // if data has already arrived. With no tables it stays empty until the next refresh.
            m_dgvGridView.m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);

            if (m_objDataSet.Tables.Count != 0)
            {
                m_dgvGridView.m_dgvGridView.DataSource = m_objDataSet.Tables[0];
            }
        }
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string l_strSheetName = "";

            l_strSheetName = "Forex >>ForexReport >> " + m_strForexInstrument + "  " + m_strLastUpdateTime;
            // Sheet title for the export, built from instrument, symbol and the last update time
            // (empty until a response carried one).
            l_strSheetName = "Forex >> ForexReport >> " + m_strForexInstrument + " >> SourceList >> " + m_strForexSymbol + "  " + m_strLastUpdateTime;

            // Base-class export over the dataset and grid. The context menu enables this item only
            // when rows exist and export is allowed.
            l_objExportToExcel_m_objEventGetCSVString(m_objDataSet, m_dgvGridView.m_dgvGridView, this, "Forex - SourceList", l_strSheetName, "");
        }
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView != null)
            {
                // The dialog is seeded with the grid's current look from FillSettingStructure. Its
                // apply event lands in m_objVisualSettings_SetNewVisualSettings, which also closes
                // it.
                m_objVisualSettings = new CFrmUIVisualSettings();

                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }
        /// <summary>
        /// Used at load. Even rows and the grid background share one color, odd rows use the
        /// alternating style, and header colors are set only when non-empty, leaving theme defaults
        /// otherwise. Only the control's Font is set here; the cell-style font stays as it was.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objFont;

            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;

            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            }

        }
        /// <summary>
        /// Font size comes from the cell style, while the name and style come from the control
        /// font, so a zoomed size is carried into the dialog.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_structVisualSettings = new CVisualSettingStructure();
            l_structVisualSettings.m_stColorEvenColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor;
            l_structVisualSettings.m_stColorOddColor = m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            l_structVisualSettings.m_stColorForeColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            l_structVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
            l_structVisualSettings.m_nFontSize = m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size;
            l_structVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
            l_structVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.m_dgvGridView.CellBorderStyle;
            l_structVisualSettings.m_stGridColor = m_dgvGridView.m_dgvGridView.GridColor;
            l_structVisualSettings.m_objColumnForeColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            l_structVisualSettings.m_objColumnBackColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            return l_structVisualSettings;
        }
        /// <summary>
        /// Applies the dialog's choice. Unlike SetVisualSetting, it sets header colors
        /// unconditionally and puts the font on cells and headers too. The choice becomes the
        /// workspace copy, and it is written under this form's Name only when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            this.m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            this.m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            this.m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objFont;
            m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            m_objVisualSettingWorkSpace = f_objVisualSettings;
            // m_objVisualSettings is the dialog opened by the Visual Settings click; closing it
            // ends the ShowDialog call there.
            m_objVisualSettings.Close();
            if (f_bSave)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }

        }
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Tag carries the caption with the last update time and is used both as the title and
            // as the start of the sheet name.
            Refresh();
            string l_strSheetName = this.Tag.ToString() +" >> " + m_strForexInstrument+" >> " ;
            SetPrinterParameters(m_dgvGridView.m_dgvGridView, this.Tag.ToString(), l_strSheetName);
            PrintPreview();
        }
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // Same title and sheet name as the preview, sent straight to the printer.
            string l_strSheetName = this.Tag.ToString()+" >> " + m_strForexInstrument + " >> ";
            SetPrinterParameters(m_dgvGridView.m_dgvGridView, this.Tag.ToString(), l_strSheetName);
            Print();
        }
        /// <summary>
        /// Hiding the title clears the caption and the control box. Showing it restores the caption
        /// from Tag, which CallBackOnMainThread keeps current even while it is hidden. Load reads
        /// m_bIsTitileVisible back.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                this.ControlBox = true;
                this.Text = this.Tag.ToString(); ;
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false; ;
                m_bIsTitileVisible = false;
            }
            // Reapplies the size recorded by Load or by the last context-menu opening, so toggling
            // the title does not leave the form at another size.
            this.Size = m_CurUIsize;
        }
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // The grid panel is fill-docked, so hiding the header panel gives its height to the
            // grid. Load reads m_bIsKeyVisible back.
            if (m_ToolStripMenuItemHeader.Checked)
            {
                m_PanelHeader.Visible = true;
                m_bIsKeyVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsKeyVisible = false;
            }
        }
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            BringToFront();
            
            // Convert.ToInt32 rounds the float size to the nearest whole number (ties to even), so
            // 8.25 becomes 8 and one click gives 10. Growth stops once the size exceeds 20, so the
            // largest result is 22.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
               
                // The workspace copy follows the zoom, so saved settings keep the new size.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            BringToFront();
            
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);
            // Shrinks by 2 only from 10 upward, so the smallest result is 8; a size of 8.25 rounds
            // to 8 and is left alone.
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Export is enabled only when the grid has rows and the global ExportToExcel flag is
            // on. The current size is also recorded for the title toggle.
            if (m_dgvGridView.m_dgvGridView.RowCount == 0)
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
            m_CurUIsize = Size;

        }

        /// <summary>
        /// A click on the header or the grid raises this window above its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// Applies the mode to the grid, stores it in the base ScrollBars setting and leaves
        /// exactly one of the four submenu items checked. The foreach cast holds because the
        /// submenu contains only ToolStripMenuItem entries.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem l_ToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_ToolStripMenuItem.Checked = false;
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

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The four submenu handlers differ only in the mode they pass to SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// Dragging a column re-captures the whole profile, so m_objColumnInfo follows the
        /// on-screen order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
        }

        #region Backgroung thread Functions

        /// <summary>
        /// Fetches data through the subscriber while holding the dataset lock, which
        /// CallBackOnMainThread also takes before reading. The field goes by ref, so the subscriber
        /// may replace the DataSet object.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                if (m_objEventProcessRequest != null)
                {
                    m_objEventProcessRequest(this, m_stRequestStructure, ref m_objDataSet);
                }
            }
        }

        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                    {
                        // Zero-to-blank is turned off, and the page size comes from
                        // TICKERPLANT_COMMON_NO_OF_ROWS_50.
                        m_dgvGridView.TPSetZeroToBlank = false;
                        m_dgvGridView.TPNoOfRecords = TICKERPLANT_COMMON_NO_OF_ROWS_50;
                        // The inner grid's DataSource is cleared before TPDataSource is set, so
                        // the paging control rebinds from scratch on each refresh.
                        m_dgvGridView.m_dgvGridView.DataSource = null;
                        m_dgvGridView.TPDataSource = m_objDataSet.Tables[0];

                        // The update time comes from row 0 of a second table. It is used only when
                        // the first table has rows and the second holds a non-empty time-stamp
                        // value; otherwise the caption keeps the bare title set when the request
                        // started.
                        if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0 && m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP) && m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP] != null && m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                        {
                            // The time stamp is shifted by TICKERPLANT_TIME_ZONE_OFFSET seconds
                            // and formatted as day, full month name, year, hours and minutes. With
                            // a zero offset a zone suffix is appended.
                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                            {
                                m_strLastUpdateTime += " IST";
                            }


                            if (IsTitleVisible)
                            {
                                Text = "Forex - SourceList    LUT : " + m_strLastUpdateTime;
                            }
                            // Tag receives the caption even when the title is hidden, so showing
                            // the title later shows this time.
                            this.Tag = "Forex - SourceList    LUT : " + m_strLastUpdateTime;
                        }
                    }

                    // Restarting here, and again in the catch, keeps refreshes going. Each tick
                    // stops the timer before its request, so the next request waits until this
                    // response has been handled.
                    m_objRefreshTimer.Start();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", l_objException.Message, (short)CStaticEnumerationClass.ErrorHandling.WARNING);
                m_objRefreshTimer.Start();
            }
        }
        #endregion


        #region Refresh Timer Methods

        /// <summary>
        /// Reverses the "A|B|" string built by the ItemCheck handler: trim the last '|', split,
        /// then check each entry that is still in the list. For "ALL|A|" the parts are "ALL" and
        /// "A", so index 0 and A's index are checked. An empty saved string yields one empty part,
        /// which unchecks ALL.
        /// </summary>
        private void ItemCheckForWorkspace()
        {
            m_strItemCheck = m_strItemCheck.TrimEnd('|');
            string[] l_strselectedItem = m_strItemCheck.Split('|');
            if (l_strselectedItem != null)
            {
                int l_index;

                foreach (string l_strItem in l_strselectedItem)
                {
                    if (l_strItem == "")
                    {
                        m_TPComboBoxSelectScheme.SetItemChecked(0, false);
                    }
                    else
                    {
                        // IndexOf returns -1 for a saved source no longer in the list; such an
                        // entry is skipped and the remaining items are still restored.
                        l_index = m_TPComboBoxSelectScheme.Items.IndexOf(l_strItem);
                        if (l_index >= 0)
                        {
                            m_TPComboBoxSelectScheme.SetItemChecked(l_index, true);
                        }
                    }
                }
            }
        }
		/// <summary>
		/// Adds a Tick handler on every call; Load is its only caller here, so one handler is
		/// attached. The interval comes from LORVADEX_REFRESH_TIMER_FREQUENCY.
		/// </summary>
		private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", l_objException.Message, (short)CStaticEnumerationClass.ErrorHandling.WARNING);
            }
        }
        /// <summary>
        /// Stops first, so no second tick fires while this request is in flight;
        /// CallBackOnMainThread starts the timer again.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", l_objException.Message, (short)CStaticEnumerationClass.ErrorHandling.WARNING);
            }
        }
		private void StopRefreshTimer()
        {
            m_objRefreshTimer.Stop();
        }
        /// <summary>
        /// Stops the timer, so no further refresh request is sent after the form closes.
        /// </summary>
        public void CFrmForexSourceReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopRefreshTimer();
        }
        #endregion

        /// <summary>
        /// Matches the m_objProcessRequest signature and forwards to the base RaiseBaseEvent with
        /// the same ref dataset, so it can serve as the subscriber that performs the fetch.
        /// </summary>
        public void l_objForexSourceList_m_objEventProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet)
        {
            RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
        }
        #endregion
        #region Multiple Selection Check ComboBox Functions
        /// <summary>
        /// A value of "ALL" makes FormAndProcessRequest ask for every source, just like
        /// IsItemCheck.
        /// </summary>
        public string m_itemChecked = "";
        /// <summary>
        /// Checked item texts joined with a trailing '|', rebuilt on each per-source change and
        /// copied to ItemCheck.
        /// </summary>
        public string m_strActualKeyInfo = "";
        /// <summary>
        /// Checked sources other than ALL, in list order; FormAndProcessRequest joins them with '~'
        /// into the SECURITY filter.
        /// </summary>
        public ArrayList m_ArrayListCheck = new ArrayList();
        public List<string> m_Listitem = new List<string>();
        public string m_strItemCheck = "";
        /// <summary>
        /// ItemCheck fires before the item's state changes, and SetItemChecked raises it again. The
        /// handler therefore detaches itself for its run and reattaches on both the normal and the
        /// error path.
        /// </summary>
        private void m_TPComboBoxSelectScheme_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            m_TPComboBoxSelectScheme.ItemCheck -= m_TPComboBoxSelectScheme_ItemCheck;
            try
            {
                if (sender != null)
                {
                    //event occurred before the check state of the item is changed.
                    if (e.Index == 0)
                    {

                        // Unchecking ALL clears ALL mode and the saved selection, unbinds the grid
                        // and gives the paging control an empty table; no request is sent.
                        if (e.NewValue == CheckState.Unchecked)
                        {
                            IsItemCheck = false;
                            ItemCheck = "";
                            m_dgvGridView.m_dgvGridView.DataSource = null;
                            
                            m_TPComboBoxSelectScheme.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                            //if user has selected un check all items,make whole list uncheck
                            m_dgvGridView.TPDataSource = new DataTable();
                            
                        }
                        else
                        {
                            // Checking ALL enters ALL mode and requests every source at once, even
                            // during a workspace load.
                            IsItemCheck = true;
                            ItemCheck = "ALL";
                            m_TPComboBoxSelectScheme.selectAllItems();
                            FormAndProcessRequest();
                        }
                    }
                    else
                    {
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxSelectScheme.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPComboBoxSelectScheme.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {


                            // Unchecking one source also unchecks ALL, since the set is no longer
                            // complete.
                            if (m_TPComboBoxSelectScheme.CheckedIndices.Contains(0))
                            {
                                m_TPComboBoxSelectScheme.SetItemChecked(0, false);
                            }
                            m_TPComboBoxSelectScheme.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxSelectScheme.SetItemChecked(e.Index, true);
                            // When every source is checked, ALL is checked too. With ALL plus
                            // three sources, Items.Count is 4, so checking the third source brings
                            // CheckedItems.Count to 3.
                            if (m_TPComboBoxSelectScheme.CheckedItems.Count == m_TPComboBoxSelectScheme.Items.Count - 1)
                            {
                                m_TPComboBoxSelectScheme.SetItemChecked(0, true);
                            }
                        }
                        else
                        {
                            m_TPComboBoxSelectScheme.SetItemChecked(e.Index, false);
                        }


                        // Rebuilt from the current checked items: m_ArrayListCheck receives the
                        // sources other than ALL, and m_strActualKeyInfo lists every checked
                        // entry, e.g. "A|B|".
                        m_ArrayListCheck.Clear();
                        m_strActualKeyInfo = "";

                        foreach (object l_objCheckedItem in m_TPComboBoxSelectScheme.CheckedItems)
                        {
                            if (l_objCheckedItem != "ALL")
                            {
                                m_ArrayListCheck.Add(l_objCheckedItem);
                            }

                            m_strActualKeyInfo += l_objCheckedItem + "|";
                            ItemCheck = m_strActualKeyInfo;
                        }
                        // A per-source change leaves ALL mode even when ALL ends up checked, so
                        // the request names the sources explicitly.
                        IsItemCheck = false;

                        //Makes No Process request while opening of the form(effect on workspace)
                        if (!CheckWorkSpaceLoad)
                        {
                            FormAndProcessRequest();
                        }

                    }
                }
                m_TPComboBoxSelectScheme.ItemCheck += m_TPComboBoxSelectScheme_ItemCheck;
            }
            catch (Exception l_objException)
            {
                m_TPComboBoxSelectScheme.ItemCheck += m_TPComboBoxSelectScheme_ItemCheck;
                CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPComboBoxSelectScheme_CheckStateChanged()", l_objException.Message, (short)CStaticEnumerationClass.ErrorHandling.CRITICLE_ERROR);
            }
        }
        #endregion

        /// <summary>
        /// Activating on first display gives the new window focus.
        /// </summary>
        private void CFrmForexSourceList_Shown(object sender, EventArgs e)
        {
            this.Activate();
        }
        /// <summary>
        /// For an MDI child, message 274 with the wParam values that the code labels maximize,
        /// minimize and normal is handled here. Maximize and normal toggle between Maximise(this)
        /// and the saved m_objRestoreSize and m_objLocation. Returning early skips base.WndProc, so
        /// the default handling never runs for those two.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
           
            if (this.IsMdiChild && m.Msg == 274)
            {
                // First press maximizes and sets m_bMaximize. A second press puts back the saved
                // size and location and clears the flag.
                if ((int)m.WParam == 61488)
                {
                    //We are in Max mode; set the Min mode      
                    if (!m_bMaximize)
                    {
                        if (m_bMinimize)
                        {
                            m_bMinimize = false;
                        }
                        m_bMaximize = true;
                        Maximise(this);
                        return;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;

                    return;
                }
                else if ((int)m.WParam == 61472)
                {
                    //We are in Min mode; set the Max mode      
                    if (!m_bMinimize)
                    {
                        // For this value only the flags change; the message still reaches
                        // base.WndProc below.
                        m_bMinimize = true;
                    }
                    m_bMaximize = false;
                }
                else if ((int)m.WParam == 61490)
                {
                    //We are in Max mode; set the Normal mode    
                    if (!m_bMaximize)
                    {
                        // wParam 61490 toggles the same way as 61488, and also clears m_bMinimize
                        // when restoring.
                        if (m_bMinimize)
                        {
                            m_bMinimize = false;
                        }
                        m_bMaximize = true;
                        Maximise(this);
                        return;
                    }
                    else
                    {

                        if (m_bMinimize)
                        {
                            m_bMinimize = false;
                        }
                        this.Size = m_objRestoreSize;
                        this.Location = m_objLocation;
                        m_bMaximize = false;

                        return;
                    }
                }

            }
            if (m.Msg == 274)
            {
                int m_iWParam = (int)m.WParam;

                switch (m_iWParam)
                {
                    case 61441:
                        {
                            //Left                   
                            break;
                        }
                    case 61442:
                        {
                            //Right                   
                            break;
                        }
                    case 61443:
                        {
                            //Top left                    
                            break;
                        }
                    case 61444:
                        {
                            //Top right                   
                            break;
                        }
                    case 61445:
                        {
                            //Bottom                    
                            break;
                        }
                    case 61446:
                        {
                            //Bottom left                 
                            break;
                        }
                    case 61447:
                        {
                            //Bottom right                  
                            break;
                        }
                    case 61448:
                        {
                            //Union all four direction left,right,bottom,top                  
                            break;
                        }
                    case 61458:
                        {
                            //Keybord resize                    
                            break;
                        }
                    case 61456:
                        {
                            //Title bar menu 
                            break;
                        }
                    case 61472:
                        {
                            //Minimize form                    
                            break;
                        }
                    case 61488:
                        {
                            //Maximize form                    
                            break;
                        }
                    case 61728:
                        {
                            break;
                        }
                    case 61729:
                        {
                            break;
                        }
                    case 61730:
                        {
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            // Every message not returned above, including all messages to a non-MDI window, gets
            // the default handling.
            base.WndProc(ref m);
        }

        private void m_dgvGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
