/*
 * Shows a commodity spot price report. One table is fetched whole by a web request, and four
 * drop-downs (symbol, group, grade, location) narrow it locally before it is bound to a paging
 * grid. SetAttributes builds the drop-down lists from '|'-separated keys given by
 * CUIFunctions.GetAgriWatchInfo. Filling the symbol list starts a chain of SelectedIndexChanged
 * handlers that fills each next list and, at the location list, sends the first request.
 * ProcessFunctionAsync fills the shared m_objDataSet under a lock. CallBackOnMainThread then
 * filters it into the grid and restarts the refresh timer, whose tick stops it and requests again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using FennoRel;
using TickerPlant_Common;
using System.Threading;


namespace TickerPlant_UI
{
    public partial class CFrmCommoditySpotPricesReport : frmUIBaseAsync
    {
        // The refresh timer that m_objRefreshTimer_Tick handles (no piece of the window declared it).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        // This report's refresh period in ms: no file gives it; the base's LORVADEX_REFRESH_TIMER_FREQUENCY (60000) is taken.
        protected const long LORVADEX_COMMODITY_SPOT_PRICES_REPORT_REFRESH_TIMER_FREQUENCY = LORVADEX_REFRESH_TIMER_FREQUENCY;

        #region Initialization

        /// <summary>
        /// Set true when SetAttributes starts and cleared only at its end, so it stays true
        /// whenever SetAttributes returns early on missing or malformed details.
        /// </summary>
        private bool m_bIsFirstTime = false;

        /// <summary>
        /// Rebuilt by each FormAndProcessRequest call and read by ProcessFunctionAsync. It holds
        /// only the message code, segment and instrument type, so the request never carries the
        /// drop-down selections.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Shared between ProcessFunctionAsync, which fills it by ref, and the UI handlers; the two
        /// overrides at the end lock on it. Table 0 holds the report rows, and table 1, when
        /// present, holds the time stamp read by DisplayLastUpdateTime. It starts with no tables,
        /// which is what makes the first combo cascade send a request.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Name passed to CErrorLog.WriteLog by the handlers that log exceptions.
        /// </summary>
        public String m_strFormName = "CFrmCommoditySpotPricesReport";
        private CUIVisualSettings m_objUIVisualSettings;
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Suffix appended to the window title and Tag. It is empty until DisplayLastUpdateTime
        /// finds a time stamp, then holds "   LUT : " followed by the formatted time.
        /// </summary>
        String m_strLastUpdateTime = "";

        /// <summary>
        /// Filled by CUIFunctions.GetAgriWatchInfo. Only its keys are used, each a '|'-separated
        /// record that SetAttributes expects to have exactly six fields.
        /// </summary>
        Hashtable m_objHashtableAgriWatchDetails = new Hashtable();
        /// <summary>
        /// The hashtable's keys as strings, in the hashtable's enumeration order.
        /// </summary>
        ArrayList m_objArrayListAgriWatchDetails = new ArrayList();
        /// <summary>
        /// The symbol, grade, location and group lists collect one entry per record, duplicates
        /// included. The Fill...ComboBox methods sort them and drop repeats when copying them into
        /// the drop-downs.
        /// </summary>
        ArrayList m_objArrayListSymbols = new ArrayList();
        ArrayList m_objArrayListGrade = new ArrayList();
        ArrayList m_objArratListLocation = new ArrayList();
        ArrayList m_objArrayListGroup = new ArrayList();

        /// <summary>
        /// Grid cell font size, rounded to a whole number, that the zoom buttons last worked from.
        /// </summary>
        int m_nCurrentFont = 0;
        String[] m_strArrAgriWatchDetails;
        /// <summary>
        /// The view last built by SpotReportFilterRows over a copy of the data set.
        /// DisplayLastUpdateTime shows a time only when this view has at least one row.
        /// </summary>
        DataView m_objDataViewSpotPriceReport;

        private readonly object m_nLockVar = new object();


        /// <summary>
        /// Sizes the window from m_nWidth and m_nHeight, applies the shared grid properties, and
        /// records the grid's starting Y and the window size. The designer wires events only on the
        /// outer paging control, so column reorder, column width and mouse-up events are hooked
        /// here on its inner m_dgvGridView grid. Every other method in this form works with that
        /// inner grid.
        /// </summary>
        public CFrmCommoditySpotPricesReport()
        {
            InitializeComponent();

            this.Size = new System.Drawing.Size(m_nWidth,m_nHeight);
            SetGridProperties(m_dgvGridView.m_dgvGridView, true);
            // m_objWindowSize is taken again on load and each time the context menu opens; the
            // title toggle reapplies it.
            m_nGridViewStartYLocation = m_dgvGridView.m_dgvGridView.Location.Y;
            m_objWindowSize = Size;
            m_dgvGridView.m_dgvGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnDisplayIndexChanged);
            m_dgvGridView.m_dgvGridView.MouseUp += new MouseEventHandler(m_dgvGridView_MouseUp);
            m_dgvGridView.m_dgvGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnWidthChanged);
        }

        /// <summary>
        /// Returns a fixed string equal to the Name the designer gives this form.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmCommoditySpotPricesReport";
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Records the loaded size and runs SetAttributes unless CheckWorkSpaceLoad is set. The
        /// flag is cleared on every load, so only the load right after it was set skips
        /// SetAttributes.
        /// </summary>
        private void CFrmCommoditySpotPricesReport_Load(object sender, EventArgs e)
        {
            m_objWindowSize = Size;

            if (!CheckWorkSpaceLoad)
            {
                SetAttributes();
            }
            CheckWorkSpaceLoad = false;
        }


        /// <summary>
        /// Rebuilds the symbol drop-down from m_objArrayListSymbols: it sorts the list, puts "ALL"
        /// first and adds each symbol once. For the list [B, A, B] the items become ALL, A, B. It
        /// returns -1 when the list is empty. Otherwise it selects the saved Symbol by text, or
        /// "ALL" at index 0 when none is saved. That selection raises
        /// m_TPComboBoxSymbol_SelectedIndexChanged, which carries the cascade on.
        /// </summary>
        private Int32 FillSymbolComboBox()
        {
            m_TPComboBoxSymbol.Items.Clear();

            string strSymbol = "";

            if (m_objArrayListSymbols.Count != 0)
            {
                m_objArrayListSymbols.Sort();
                m_TPComboBoxSymbol.Items.Add("ALL");

                for (int nCount = 0; nCount < m_objArrayListSymbols.Count; nCount++)
                {
                    strSymbol = m_objArrayListSymbols[nCount].ToString();

                    // Drops repeats: the list keeps one entry per record, so a symbol shared by
                    // several records arrives several times.
                    if (!m_TPComboBoxSymbol.Items.Contains(strSymbol))
                    {
                        m_TPComboBoxSymbol.Items.Add(strSymbol);
                    }
                }
            }

            // No items at all means the list was empty, since "ALL" is added only when there is at
            // least one symbol.
            if (m_TPComboBoxSymbol.Items.Count <= 0)
            {
                return -1;
            }

            if (m_TPComboBoxSymbol.Items.Count > 0)
            {
                if (Symbol != "" && Symbol != null)
                {
                    m_TPComboBoxSymbol.Text = Symbol;
                }
                else
                {
                    m_TPComboBoxSymbol.SelectedIndex = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive here even when a child control has
        /// focus. Escape closes the window. Ctrl with either the numeric-pad or main-keyboard plus
        /// or minus key calls the zoom button handlers directly. Any exception is logged under this
        /// form's name instead of propagating.
        /// </summary>
        private void CFrmCommoditySpotPricesReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Escape))
                {
                    this.Close();
                }
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommoditySpotPricesReport_KeyDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Only attaches the tick handler and sets the interval; CallBackOnMainThread starts the
        /// timer once data arrive. The long constant is narrowed with Convert.ToInt32, which throws
        /// OverflowException if it exceeds Int32.MaxValue.
        /// </summary>
        void StartRefreshTimer()
        {
            //Getting Interval Time
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_COMMODITY_SPOT_PRICES_REPORT_REFRESH_TIMER_FREQUENCY);
        }

        //When Timer Interval elapsed Fill Request Information 
        void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from ticking again while the request is in flight.
            // CallBackOnMainThread starts it again only when the reply has tables.
            m_objRefreshTimer.Stop();
            FormAndProcessRequest();
        }

        public void CFrmCommoditySpotPricesReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the timer so no later tick sends a request for a closed window.
            m_objRefreshTimer.Stop();
        }

        #endregion

        #region BUTTONS

        /// <summary>
        /// Works from the current cell font size rounded to a whole number and raises it by 2 while
        /// it is 20 or less, so 22 is the largest size this button reaches. A size of 8.25 becomes
        /// 8 and then 10. Cell and header fonts take the new size with the grid's font name and
        /// style. The workspace visual settings, when present, record the new size.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            this.BringToFront();

            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);

            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                //For Data Grid
                m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);

                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Mirror of zoom in: it lowers the rounded size by 2 only while it is 10 or more. Sizes
        /// therefore stop at 8 when coming from 10, and at 9 when coming from 11. A size below 10
        /// is left unchanged.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);

            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                //For Data Grid
                m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);

                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        #endregion

        #region Combo Events

        /// <summary>
        /// During the first cascade the group drop-down has no selection, so this fills it; that
        /// selects an item there and raises the group handler in turn. A -1 from an empty group
        /// list ends the chain early and leaves the symbol criterion unrecorded. On later changes
        /// the rows already held are filtered locally. A request is sent only when the data set is
        /// null, has no tables or has an empty first table.
        /// </summary>
        private void m_TPComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPComboBoxGroup.SelectedIndex == -1)
            {
                if (FillGroupComboBox() == -1)
                {
                    return;
                }
            }
            else
            {
                if (m_objDataSet != null)
                {
                    // No tables means no reply has arrived yet, and an empty table 0 means the
                    // last reply had no rows; both call for a fresh request instead of filtering.
                    if (m_objDataSet.Tables.Count == 0)
                    {
                        FormAndProcessRequest();
                    }
                    else if (m_objDataSet.Tables[0].Rows.Count == 0)
                    {
                        FormAndProcessRequest();
                    }
                    else
                    {
                        SpotReportFilterRows();
                    }
                }
                else
                {
                    FormAndProcessRequest();
                }
            }
            // Stores the chosen symbol in m_stFilterCriteria. In the first cascade this runs after
            // the nested group, grade and location handlers have stored theirs.
            m_stFilterCriteria.m_strSymbol = m_TPComboBoxSymbol.Text;
        }

        /// <summary>
        /// Same pattern one level down: it fills the grade drop-down while that has no selection,
        /// otherwise filters or requests as the symbol handler does.
        /// </summary>
        private void m_TPComboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPComboBoxGrade.SelectedIndex == -1)
            {
                if (FillGradeComboBox() == -1)
                {
                    return;
                }
            }
            else
            {
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count == 0)
                    {
                        FormAndProcessRequest();
                    }
                    else if (m_objDataSet.Tables[0].Rows.Count == 0)
                    {
                        FormAndProcessRequest();
                    }
                    else
                    {
                        SpotReportFilterRows();
                    }
                }
                else
                {
                    FormAndProcessRequest();
                }
            }
            m_stFilterCriteria.m_strSpotGroup = m_TPComboBoxGroup.Text;
        }

        /// <summary>
        /// Fills the location drop-down while it has no selection. Selecting an item there raises
        /// the location handler, which sends the first request because the data set still has no
        /// tables.
        /// </summary>
        private void m_TPComboBoxGrade_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPComboBoxLocation.SelectedIndex == -1)
            {
                if (FillLocationComboBox() == -1)
                {
                    return;
                }
            }
            else
            {
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count == 0)
                    {
                        FormAndProcessRequest();
                    }
                    else if (m_objDataSet.Tables[0].Rows.Count == 0)
                    {
                        FormAndProcessRequest();
                    }
                    else
                    {
                        SpotReportFilterRows();
                    }
                }
                else
                {
                    FormAndProcessRequest();
                }
            }
            m_stFilterCriteria.m_strGrade = m_TPComboBoxGrade.Text;
        }

        /// <summary>
        /// Last link of the cascade, so it never fills another list. With a selection it filters
        /// the held rows or, when there are none yet, sends the request. With no selection it only
        /// records the empty text.
        /// </summary>
        private void m_TPComboBoxLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPComboBoxLocation.SelectedIndex != -1)
            {
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count == 0)
                    {
                        FormAndProcessRequest();
                    }
                    else if (m_objDataSet.Tables[0].Rows.Count == 0)
                    {
                        FormAndProcessRequest();
                    }
                    else
                    {
                        SpotReportFilterRows();
                    }
                }
                else
                {
                    FormAndProcessRequest();
                }
            }
            m_stFilterCriteria.m_strSpotLocation = m_TPComboBoxLocation.Text;
        }

        /// <summary>
        /// Same construction as FillSymbolComboBox over m_objArrayListGroup, selecting the saved
        /// SpotGroup or "ALL"; the selection raises the group handler.
        /// </summary>
        Int32 FillGroupComboBox()
        {
            m_TPComboBoxGroup.Items.Clear();

            string strSpotGroup = "";

            if (m_objArrayListGroup.Count != 0)
            {
                m_objArrayListGroup.Sort();
                m_TPComboBoxGroup.Items.Add("ALL");

                for (int nCount = 0; nCount < m_objArrayListGroup.Count; nCount++)
                {
                    strSpotGroup = m_objArrayListGroup[nCount].ToString();

                    if (!m_TPComboBoxGroup.Items.Contains(strSpotGroup))
                    {
                        m_TPComboBoxGroup.Items.Add(strSpotGroup);
                    }
                }
            }

            if (m_TPComboBoxGroup.Items.Count <= 0)
            {
                return -1;
            }

            if (m_TPComboBoxGroup.Items.Count > 0)
            {
                if (SpotGroup != "" && SpotGroup != null)
                {
                    m_TPComboBoxGroup.Text = SpotGroup;
                }
                else
                {
                    m_TPComboBoxGroup.SelectedIndex = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same construction over m_objArrayListGrade, restoring the saved Grade or selecting
        /// "ALL"; the selection raises the grade handler.
        /// </summary>
        Int32 FillGradeComboBox()
        {
            m_TPComboBoxGrade.Items.Clear();

            string strSpotGrade = "";

            if (m_objArrayListGrade.Count != 0)
            {
                m_objArrayListGrade.Sort();
                m_TPComboBoxGrade.Items.Add("ALL");

                for (int nCount = 0; nCount < m_objArrayListGrade.Count; nCount++)
                {
                    strSpotGrade = m_objArrayListGrade[nCount].ToString();

                    if (!m_TPComboBoxGrade.Items.Contains(strSpotGrade))
                    {
                        m_TPComboBoxGrade.Items.Add(strSpotGrade);
                    }
                }
            }
            if (m_TPComboBoxGrade.Items.Count <= 0)
            {
                return -1;
            }

            if (m_TPComboBoxGrade.Items.Count > 0)
            {
                if (Grade != "" && Grade != null)
                {
                    m_TPComboBoxGrade.Text = Grade;
                }
                else
                {
                    m_TPComboBoxGrade.SelectedIndex = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same construction over the location list, restoring the saved SpotLocation or selecting
        /// "ALL". It returns -1 only when no location was collected.
        /// </summary>
        Int32 FillLocationComboBox()
        {
            m_TPComboBoxLocation.Items.Clear();

            string strLocation = "";

            if (m_objArratListLocation.Count != 0)
            {
                m_objArratListLocation.Sort();
                m_TPComboBoxLocation.Items.Add("ALL");

                for (int nCount = 0; nCount < m_objArratListLocation.Count; nCount++)
                {
                    strLocation = m_objArratListLocation[nCount].ToString();

                    if (!m_TPComboBoxLocation.Items.Contains(strLocation))
                    {
                        m_TPComboBoxLocation.Items.Add(strLocation);
                    }
                }
            }
            if (m_TPComboBoxLocation.Items.Count <= 0)
            {
                return -1;
            }

            if (m_TPComboBoxLocation.Items.Count > 0)
            {
                if (SpotLocation != "" && SpotLocation != null)
                {
                    m_TPComboBoxLocation.Text = SpotLocation;
                }
                else
                {
                    m_TPComboBoxLocation.SelectedIndex = 0;
                }
            }
            return 0;
        }


        #endregion

        #region CONTEXT MENU FUNCIONS

        /// <summary>
        /// After the user drags a column, reads the grid's current column layout into a new profile
        /// and makes it m_objColumnInfo. m_dgvGridView_ColumnWidthChanged indexes that profile by
        /// display position.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnDisplayInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objColumnDisplayInfo);
                m_objColumnInfo = objColumnDisplayInfo;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Clicking the grid, like clicking the header panel or a zoom button, brings this window
        /// above its siblings.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        //Show/Hide Header
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the drop-down header panel and stores the choice in
            // m_bIsHeaderVisible, which SetAttributes reads back into this item's check state.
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

        //Show/Hide Title
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the title restores the caption from Tag, which ProcessWebRequest and
            // DisplayLastUpdateTime keep current even while the caption is hidden. Hiding it
            // blanks the caption and removes the control box. The saved m_objWindowSize, last
            // taken on load or when the context menu opened, is reapplied afterwards.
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
            Size = m_objWindowSize;
        }

        //Float Window
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Floating saves the current location, detaches the window from its MDI parent and
            // hands over to FloatChildWindow(true). Unfloating moves back to the saved location
            // before calling FloatChildWindow(false).
            if (m_ToolStripMenuItemFloat.Checked == true)
            {
                m_objFloatLocation = Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                Location = m_objFloatLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Opens the visual settings dialog modally, seeded by FillSettingStructure with the
        /// current look. Its IntializeNewVisualSettings event calls
        /// m_objVisualSettings_SetNewVisualSettings, which applies the choice and closes the
        /// dialog. The dialog is disposed once ShowDialog returns.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView != null)
            {
                this.m_objVisualSettings = new CFrmUIVisualSettings(); ;
                this.m_objVisualSettings.Owner = this;
                this.m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                this.m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                this.m_objVisualSettings.TopMost = true;
                this.m_objVisualSettings.ShowDialog();
                this.m_objVisualSettings.Dispose();
            }

        }

        /// <summary>
        /// Applies stored settings during setup. Empty label colours fall back to the
        /// Terminal_MarketWatch defaults in CUIConstants. A missing label font name or a size of 0
        /// falls back to Tahoma 12 with style 1, which is FontStyle.Bold. Header colours change
        /// only when they are set. Unlike the dialog callback, this sets only the grid's Font and
        /// not the cell and header fonts.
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
            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.m_dgvGridView.Font = objFont;

            if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty))
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }

            if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty))
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }

            if ((f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0))
            {
                Font objLblFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = objLblFont;
            }
            else
            {
                Font objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = objLblFont;
            }

            if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
            {
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
            {
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            // The label panel is resized to the text box, whose height follows its new font.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Snapshots the current grid and label look so the dialog opens on it. The cell font size
        /// comes from DefaultCellStyle, while the font name and style come from the grid's Font.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSettingStructure = new CVisualSettingStructure();

            objVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objVisualSettingStructure.m_stColorOddColor = m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objVisualSettingStructure.m_stColorForeColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            objVisualSettingStructure.m_strFontName = m_dgvGridView.m_dgvGridView.Font.Name;
            objVisualSettingStructure.m_nFontSize = m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size;
            objVisualSettingStructure.m_nFontStyle = m_dgvGridView.m_dgvGridView.Font.Style;
            objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.m_dgvGridView.CellBorderStyle;
            objVisualSettingStructure.m_stGridColor = m_dgvGridView.m_dgvGridView.GridColor;
            objVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            objVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return objVisualSettingStructure;
        }

        //Visual Settings
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, Boolean f_bSave)
        {
            // Applies every field without the empty-value fallbacks of SetVisualSetting. It sets
            // the grid, cell and header fonts together, so zooming starts from the chosen size.
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.m_dgvGridView.Font = objFont;
            m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;

            // The applied settings become the workspace copy, which the zoom buttons and the
            // label's LostFocus handler read. The dialog is then closed from inside its own event.
            // The settings are written under this form's Name only when the dialog asks to save.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            m_objVisualSettings.Close();

            if (f_bSave)
            {
                WriteXMLVisualSettings(Name, f_objVisualSettings);
            }
        }

        /// <summary>
        /// Repaints, then builds a heading from Tag (the title plus any last-update suffix) and one
        /// " &gt;&gt; label : value" part per drop-down that is neither empty nor "ALL". With
        /// symbol X and the rest on "ALL", the heading is the Tag, a newline, then " &gt;&gt;
        /// Symbol : X". The grid and heading go to SetPrinterParameters before PrintPreview.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            this.Refresh();
            string strContentHeading = Tag.ToString() + "\n";

            // Empty text means the drop-down has no selection, and "ALL" means no filter on that
            // field; neither adds to the heading.
            if (m_TPComboBoxSymbol.Text != "" && m_TPComboBoxSymbol.Text != "ALL")
            {
                strContentHeading = strContentHeading + " >> " + m_LabelSymbol.Text + " : " + m_TPComboBoxSymbol.Text;
            }
            if (m_TPComboBoxGroup.Text != "" && m_TPComboBoxGroup.Text != "ALL")
            {
                strContentHeading = strContentHeading + " >> " + m_LabelGroup.Text + " : " + m_TPComboBoxGroup.Text;
            }
            if (m_TPComboBoxGrade.Text != "" && m_TPComboBoxGrade.Text != "ALL")
            {
                strContentHeading = strContentHeading + " >> " + m_LabelGrade.Text + " : " + m_TPComboBoxGrade.Text;
            }
            if (m_TPComboBoxLocation.Text != "" && m_TPComboBoxLocation.Text != "ALL")
            {
                strContentHeading = strContentHeading + " >> " + m_LabelLocation.Text + " : " + m_TPComboBoxLocation.Text;
            }

            SetPrinterParameters(m_dgvGridView.m_dgvGridView, Tag.ToString(), strContentHeading);
            PrintPreview();
        }

        /// <summary>
        /// Builds the same heading as print preview and ends with Print instead.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            this.Refresh();

            string strContentHeading = Tag.ToString() + "\n";

            if (m_TPComboBoxSymbol.Text != "" && m_TPComboBoxSymbol.Text != "ALL")
            {
                strContentHeading = strContentHeading + " >> " + m_LabelSymbol.Text + " : " + m_TPComboBoxSymbol.Text;
            }
            if (m_TPComboBoxGroup.Text != "" && m_TPComboBoxGroup.Text != "ALL")
            {
                strContentHeading = strContentHeading + " >> " + m_LabelGroup.Text + " : " + m_TPComboBoxGroup.Text;
            }
            if (m_TPComboBoxGrade.Text != "" && m_TPComboBoxGrade.Text != "ALL")
            {
                strContentHeading = strContentHeading + " >> " + m_LabelGrade.Text + " : " + m_TPComboBoxGrade.Text;
            }
            if (m_TPComboBoxLocation.Text != "" && m_TPComboBoxLocation.Text != "ALL")
            {
                strContentHeading = strContentHeading + " >> " + m_LabelLocation.Text + " : " + m_TPComboBoxLocation.Text;
            }

            SetPrinterParameters(m_dgvGridView.m_dgvGridView, Tag.ToString(), strContentHeading);
            Print();
        }

        /// <summary>
        /// The Excel header uses the same parts but no newline after Tag; the sheet title passed
        /// alongside it is a fixed string.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            String strHeaderText = this.Tag.ToString();

            if (m_TPComboBoxSymbol.Text != "" && m_TPComboBoxSymbol.Text != "ALL")
            {
                strHeaderText = strHeaderText + " >> " + m_LabelSymbol.Text + " : " + m_TPComboBoxSymbol.Text;
            }
            if (m_TPComboBoxGroup.Text != "" && m_TPComboBoxGroup.Text != "ALL")
            {
                strHeaderText = strHeaderText + " >> " + m_LabelGroup.Text + " : " + m_TPComboBoxGroup.Text;
            }
            if (m_TPComboBoxGrade.Text != "" && m_TPComboBoxGrade.Text != "ALL")
            {
                strHeaderText = strHeaderText + " >> " + m_LabelGrade.Text + " : " + m_TPComboBoxGrade.Text;
            }
            if (m_TPComboBoxLocation.Text != "" && m_TPComboBoxLocation.Text != "ALL")
            {
                strHeaderText = strHeaderText + " >> " + m_LabelLocation.Text + " : " + m_TPComboBoxLocation.Text;
            }

            SetExcelDataForProcess(m_dgvGridView.m_dgvGridView, " Commodity - Spot Price Report", strHeaderText);
        }

        /// <summary>
        /// Refreshes m_objColumnInfo from the grid so the dialog starts from the current layout. It
        /// also loads the default profile for this form's Name. The dialog runs modally, and
        /// applying a choice raises m_eventApplySelectFields.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;

            CUIColumnInfo objDefaultColumnInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref objDefaultColumnInfo, Name);

            m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultColumnInfo, objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Rebuilds the grid columns from the chosen profile, then refilters so the current rows
        /// are bound again to the new columns.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            SpotReportFilterRows();
        }

        /// <summary>
        /// Saves the grid's current layout as this form's column profile under Name and confirms
        /// with a top-most message box. The designer hides this menu item.
        /// </summary>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;

            WriteXmlUISettings(Name, m_objColumnInfo);
            CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Each scroll-bar item passes its mode to SetScrollBars, which also moves the check mark.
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
        /// Excel export is offered only when the grid has rows and CUIFunctions.ExportToExcel
        /// allows it. The window size is recorded each time the menu opens, and the title toggle
        /// later reapplies it.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (m_dgvGridView.m_dgvGridView.RowCount == 0)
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
            m_objWindowSize = Size;
        }

        #endregion

        #region Request Process

        /// <summary>
        /// Builds a fresh request with a null user id and key, the spot prices report message code,
        /// and fixed segment and instrument values, then starts the asynchronous fetch. The request
        /// has no filter fields: the whole report comes back and SpotReportFilterRows narrows it.
        /// Any exception is discarded, so a failed start leaves the grid as it was.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                m_stRequestStructure = new tagInfoFeedRequestStructure();

                //UserDetails
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_SPOT_PRICES_REPORT);
                m_stRequestStructure.l_nSegmentId = 29;
                m_stRequestStructure.l_nInstrumentType = 1;

                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Works on a copy of the data set so the shared table is not filtered in place. Each
        /// drop-down that has items and is not on "ALL" adds an equality test, joined with And,
        /// provided table 0 has the checked column. Quotes are doubled for RowFilter syntax. With
        /// grade G'1, symbol X and the rest on "ALL", the filter is sGrade = 'G''1' And sSymbol =
        /// 'X'.
        /// </summary>
        void SpotReportFilterRows()
        {
            String strFilter = "";
            DataSet objTempDataSet = new DataSet();

            if (m_objDataSet.Tables.Count != 0)
            {
                // DataSet.Copy copies structure and rows, so the RowFilter and ToTable below never
                // touch m_objDataSet.
                objTempDataSet = m_objDataSet.Copy();

                m_objDataViewSpotPriceReport = new DataView();
                m_objDataViewSpotPriceReport = objTempDataSet.Tables[0].DefaultView;

                if (m_TPComboBoxGrade.Text != "ALL" && m_TPComboBoxGrade.Items.Count > 0 && m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_COMMODITY_SPOT_GRADE))
                {
                    strFilter = "sGrade = '" + m_TPComboBoxGrade.Text.Replace("'", "''") + "'";
                }
                if (m_TPComboBoxSymbol.Text != "ALL" && m_TPComboBoxSymbol.Items.Count > 0 && m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                {
                    if (strFilter == "")
                    {
                        strFilter = "sSymbol = '" + m_TPComboBoxSymbol.Text.Replace("'", "''") + "'";
                    }
                    else
                    {
                        strFilter = strFilter + " And sSymbol = '" + m_TPComboBoxSymbol.Text.Replace("'", "''") + "'";
                    }
                }
                if (m_TPComboBoxGroup.Text != "ALL" && m_TPComboBoxGroup.Items.Count > 0 && m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_COMMODITY_SPOT_GROUP))
                {
                    if (strFilter == "")
                    {
                        strFilter = "sGroup = '" + m_TPComboBoxGroup.Text.Replace("'", "''") + "'";
                    }
                    else
                    {
                        strFilter = strFilter + " And sGroup = '" + m_TPComboBoxGroup.Text.Replace("'", "''") + "'";
                    }
                }
                if (m_TPComboBoxLocation.Text != "ALL" && m_TPComboBoxLocation.Items.Count > 0 && m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_COMMODITY_SPOT_LOCATION))
                {
                    if (strFilter == "")
                    {
                        strFilter = "sLocation = '" + m_TPComboBoxLocation.Text.Replace("'", "''") + "'";
                    }
                    else
                    {
                        strFilter = strFilter + " And sLocation = '" + m_TPComboBoxLocation.Text.Replace("'", "''") + "'";
                    }
                }

                // When the filter matches no rows, the grid is bound to the empty filtered table.
                if (strFilter != "")
                {
                    // A filter binds a new table holding just the matching rows, which may be
                    // none. Both paths set TPNoOfRecords to 50 before binding.
                    m_objDataViewSpotPriceReport.RowFilter = strFilter;
                    m_dgvGridView.TPNoOfRecords = (Int16)50;
                    m_dgvGridView.TPDataSource = m_objDataViewSpotPriceReport.ToTable();
                }
                else
                {
                    // With no filter the grid is bound to table 0 of the shared data set itself
                    // rather than to a copy.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet != null)
                    {
                        m_dgvGridView.TPNoOfRecords = (Int16)50;
                        m_dgvGridView.TPDataSource = m_objDataSet.Tables[0];
                    }
                }
            }
            // Runs even when the data set has no tables, in which case the title is reset to carry
            // no time.
            DisplayLastUpdateTime();
        }

        /// <summary>
        /// Before starting, writes the title and Tag with the last known update time, so the
        /// previous reply's time stays shown while the new request runs. The caption changes only
        /// when the title is visible, but Tag always changes.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            //InfoFeed Webservice request process is started asynchronously.
            try
            {
                if (IsTitleVisible)
                {
                    this.Text = "Commodity - Spot Prices Report" + m_strLastUpdateTime;
                }

                this.Tag = "Commodity - Spot Prices Report" + m_strLastUpdateTime;

                StartAsyncProcess();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Clears the suffix first, so the title shows no time unless the current reply supplies
        /// one. A time is shown only when the grid view has rows and the first row of table 1 has a
        /// non-empty time stamp. That stamp is shifted by TICKERPLANT_TIME_ZONE_OFFSET seconds and
        /// formatted as day, full month name, year, hours and minutes.
        /// </summary>
        void DisplayLastUpdateTime()
        {
            m_strLastUpdateTime = "";

            if (IsTitleVisible)
            {
                this.Text = "Commodity - Spot Prices Report" + m_strLastUpdateTime;
            }

            this.Tag = "Commodity - Spot Prices Report" + m_strLastUpdateTime;

            if (m_objDataViewSpotPriceReport != null && m_objDataViewSpotPriceReport.Count > 0 && m_objDataSet != null && m_objDataSet.Tables.Count > 1  && m_objDataSet.Tables[1].Rows.Count > 0 
                && m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP) && m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP] != null
                && m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()!="")
            {
                // Convert.ToDateTime parses with the current culture, so a stamp that culture
                // cannot read throws FormatException to the caller.
                m_strLastUpdateTime = (Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString())).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;

                // Only with an offset of 0, where the stamp is left unshifted, is " IST" appended.
                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                {
                    m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                }
                if (IsTitleVisible)
                {
                    this.Text = "Commodity - Spot Prices Report" + m_strLastUpdateTime;
                }

                this.Tag = "Commodity - Spot Prices Report" + m_strLastUpdateTime;
            }
        }

        #endregion

        #region VIEW OPTION

        /// <summary>
        /// Clears the grid's columns and adds one per selected profile entry, up to
        /// m_nNoOfSelectedColumns, with names and headers decoded from ASCII bytes. Name and
        /// DataPropertyName are the same text, so each column binds to the table column of that
        /// name. With AutoGenerateColumns off, table columns outside the profile stay hidden. Width
        /// and alignment come from the profile, and sorting is turned off when m_bIsSortingAllowed
        /// is false.
        /// </summary>
        void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.m_dgvGridView.Columns.Clear();
            m_dgvGridView.m_dgvGridView.AutoGenerateColumns = false;

            for (int nCount = 0; nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCount++)
            {
                m_dgvGridView.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName));
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName);
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth;
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment;
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment;

                if (!m_bIsSortingAllowed)
                {
                    // Columns[nCount] is the column just added, since the grid was cleared and
                    // columns are appended in order.
                    m_dgvGridView.m_dgvGridView.Columns[nCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        /// <summary>
        /// Applies the mode to the grid and records it in the form's ScrollBars property. It clears
        /// all four menu checks and then checks only the matching item.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                objToolStripMenuItem.Checked = false;
            }

            this.ScrollBars = f_objScrollBar;

            switch (f_objScrollBar)
            {
                case ScrollBars.Both:
                    m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    break;
                case ScrollBars.None:
                    m_ToolStripMenuItemScrollBarNone.Checked = true;
                    break;
                case ScrollBars.Horizontal:
                    m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    break;
                case ScrollBars.Vertical:
                    m_ToolStripMenuItemScrollBarVertical.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Stores the new width in the profile entry at the column's display position, so
        /// m_objColumnInfo must hold an entry at that position.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// Sets the form up: the column profile, the context menu, the refresh timer wiring, the
        /// show/hide states and the visual settings. The profile is read from web settings unless
        /// one was already given, which also marks a workspace load for Restore. It then splits
        /// each detail key and collects symbol, group, grade and location before filling the symbol
        /// drop-down, which starts the cascade that sends the first request. Missing details or any
        /// malformed record end it early, skipping the scroll bar, label and first-time steps.
        /// </summary>
        public void SetAttributes()
        {
            m_bIsFirstTime = true;
            Tag = "Commodity - Spot prices Report";

            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(Name, ref m_objColumnInfo);
            }
            else
            {
                m_bCheckWorkSpaceLoad = true;
            }
            UpdateColumnProfileInGridView(m_objColumnInfo);
            // The context menu is attached to the whole form here rather than in the designer.
            ContextMenuStrip = m_ContextMenuStrip;
            StartRefreshTimer();
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            // When VisualSettings is set, m_objVisualSettingWorkSpace is applied. Otherwise
            // settings are read from web settings for this Name and kept as the workspace copy
            // that the zoom buttons and label handlers use.
            if (VisualSettings != null)
            {
                CVisualSettingStructure objVisualSettingTemp = m_objVisualSettingWorkSpace;
                SetVisualSetting(objVisualSettingTemp);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            // A non-zero return from GetAgriWatchInfo, or an empty hashtable, ends setup before
            // any list is rebuilt, so the drop-downs stay empty and no request is sent.
            if (CUIFunctions.GetAgriWatchInfo(ref m_objHashtableAgriWatchDetails) == 0)
            {
                if (m_objHashtableAgriWatchDetails != null)
                {
                    if (m_objHashtableAgriWatchDetails.Count != 0)
                    {
                        IDictionaryEnumerator objDictionaryEnumerator = m_objHashtableAgriWatchDetails.GetEnumerator();

                        while (objDictionaryEnumerator.MoveNext())
                        {
                            m_objArrayListAgriWatchDetails.Add(objDictionaryEnumerator.Key.ToString());
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else
            {
                return;
            }

            // The four lists are cleared before collecting, so repeated setup does not stack old
            // entries in them.
            if (m_objArratListLocation != null)
            {
                m_objArratListLocation.Clear();
            }
            if (m_objArrayListSymbols != null)
            {
                m_objArrayListSymbols.Clear();
            }
            if (m_objArrayListGrade != null)
            {
                m_objArrayListGrade.Clear();
            }
            if (m_objArrayListGroup != null)
            {
                m_objArrayListGroup.Clear();
            }

            if (m_objArrayListAgriWatchDetails.Count == 0)
            {
                return;
            }

            for (int nCount = 0; nCount < m_objArrayListAgriWatchDetails.Count; nCount++)
            {
                // Fields 2 to 5 are symbol, group, grade and location; fields 0 and 1 are not used
                // here. A record with any other field count returns before any drop-down is
                // filled, leaving the lists holding only the records before it.
                m_strArrAgriWatchDetails = m_objArrayListAgriWatchDetails[nCount].ToString().Split('|');
                if (m_strArrAgriWatchDetails.Length == 6)
                {
                    m_objArrayListGrade.Add(m_strArrAgriWatchDetails[4]); //Grade
                    m_objArrayListGroup.Add(m_strArrAgriWatchDetails[3]); //Group

                    m_objArrayListSymbols.Add(m_strArrAgriWatchDetails[2]);//Symbol

                    //Locations
                    m_objArratListLocation.Add(m_strArrAgriWatchDetails[5]);
                }
                else
                {
                    return;
                }
            }

            // An empty symbol list ends setup here, so no request is sent.
            if (FillSymbolComboBox() == -1)
            {
                return;
            }
            // Reapplies the form's ScrollBars mode so the grid and menu checks match it, then
            // restores the label text and its visibility.
            SetScrollBars(ScrollBars);
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            m_bIsFirstTime = false;
        }

        #endregion

        #region  Labels

        /// <summary>
        /// Wired to the Label menu item by the designer: it shows or hides the label panel and
        /// stores the choice in m_bIsLabelVisible, which SetAttributes reads back.
        /// </summary>
        private void m_ToolStripMenuItemabel_CheckedChanged(object sender, EventArgs e)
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

        /// <summary>
        /// Selects the placeholder text so typing replaces it, and switches to menu colours while
        /// editing; m_TxtboxLabel_LostFocus puts the workspace colours back. The text box
        /// upper-cases its input, hence the comparison with the upper-cased placeholder.
        /// </summary>
        private void m_TxtboxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// Enter ends editing by moving focus to the body panel, which raises LostFocus. Any other
        /// key clears the placeholder first, so the typed character does not land inside it.
        /// </summary>
        private void m_TxtboxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                m_PanelBody.Focus();
            }
            else
            {
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
        }

        private void m_TxtboxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps m_strLabel in step with the text so SetAttributes can restore it.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtboxLabel_LostFocus(object sender, EventArgs e)
        {
            // Reads m_objVisualSettingWorkSpace, which SetAttributes or the visual settings dialog
            // must have set.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        /// <summary>
        /// Same body as m_ToolStripMenuItemabel_CheckedChanged above.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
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

        #endregion

        #region Window Option

        /// <summary>
        /// The window option items sit in a submenu that the designer hides. Close goes through the
        /// normal form close, so FormClosed stops the refresh timer.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimises the window and records the state in the m_bMinimize and m_bMaximize flags,
        /// which Maximize and Restore read.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The maximise flag is cleared first, so the first branch runs: the minimise flag is
            // dropped, the maximise flag is set and Maximise sizes the window.
            m_bMaximize = false;

            if (!m_bMaximize)
            {
                if (m_bMinimize)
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

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // After a workspace load, the first Restore returns to the default size and location
            // and clears the flag. Otherwise a minimised, non-maximised window is maximised, and a
            // maximised one returns to the saved restore size and location.
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }
            else if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
                }
            }
            else
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Raises the copy-object event with this window and logs any exception; Cut below works
        /// the same way.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                this.fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                this.fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);
            }
        }

        #endregion

        /// <summary>
        /// Runs the data fetch: RaiseBaseEvent fills m_objDataSet by ref for the request built by
        /// FormAndProcessRequest. It holds the same lock that CallBackOnMainThread takes.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }//end lock
        }

        /// <summary>
        /// Filters and binds the new data under the same lock. Any exception, including one from
        /// parsing the update time, is logged with the current thread's hash code instead of
        /// propagating.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    SpotReportFilterRows();
                }//end lock

                // A reply without tables leaves the timer stopped, since m_objRefreshTimer_Tick
                // stopped it before requesting, so periodic refresh ends there.
                if (m_objDataSet.Tables.Count != 0)
                {
                    m_objRefreshTimer.Start();
                }
            }
            catch (Exception)
            {
                CErrorLog.WriteLog("Exception Call Trace  5", "CFrmCommoditySpotPricesReport", "Call Complete Time Out Thrd Id " + System.Threading.Thread.CurrentThread.GetHashCode().ToString(), 1);
            }
        }

    }
}
