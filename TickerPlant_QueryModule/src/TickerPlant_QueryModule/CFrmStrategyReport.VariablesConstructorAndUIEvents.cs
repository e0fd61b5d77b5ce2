/*
 * Runs a strategy screener report window: the field block holds its filter, display and
 * report-title state, and the constructor builds the grid and per-user folder path from the
 * screener type and permission flags. On Load, values saved in a workspace are copied back into
 * the exchange, instrument, condition, portfolio and filter controls, and m_BtnApply_Click then
 * runs even if that restore throws. The other handlers serve keyboard shortcuts, grid zoom, the
 * editable heading label, grid mouse and column-layout events, and the context menu: export
 * enabling, link text, scroll bars, floating, and title, header and label visibility. Every
 * handler logs exceptions through CErrorLog instead of letting them escape.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Threading;
using System.Drawing.Drawing2D;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyReport : frmUIBaseAsync
    {
        #region Variables

        /// <summary>
        /// Per-form report state. The strings start empty, the page counters start at 1, and the
        /// grid and filter flags start false.
        /// </summary>
        string m_strSearchGrid = "";
        int m_nIndexCount = 0;
        /// <summary>
        /// Backing DataView plus the two DataSets below. The export handler sends m_objDataSetBkp,
        /// not m_objDataSet, to the CSV export.
        /// </summary>
        DataView m_objDataView = new DataView();
        public string m_strFormName = "CFrmStrategyReport";
        double m_nClickCount = 0;
        bool m_bIsPortfolioApplied = false;
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objSegmentInstKeyArrayList = new ArrayList();
        public Hashtable m_objProfileKeyCollection = new Hashtable();
        DataSet m_objDataSet = new DataSet();
        DataSet m_objDataSetBkp = new DataSet();
        int m_nCurrentPage = 1;
        int m_nTotalPage = 1;
        int m_nMsgType = 1;
        string m_strViewType = "CompactChart";

        bool m_bIsStrategyTrackerAllowed = true;
        bool m_bIsStrategyReportAllowed = true;

        bool m_bIsMovAvgDisplayed = false;
        bool m_bIsPrevCloseDisplayed = false;
        bool m_bIsPrevVolumeDisplayed = false;
        bool m_bIsPercentNetChangeDisplayed = false;
        bool m_bIsPercentMovAvgDisplayed = false;

        bool m_bIsPriceFiltered = false;
        bool m_bIsFilterCollapsed = false;
        bool m_bIsRelationApplied = false;

        /// <summary>
        /// Starts true. Nothing in this part changes it.
        /// </summary>
        bool m_bIsProcessCompleted = true;
        public string m_strTilteFromWorkSpace = "";
        System.Windows.Forms.ToolTip m_objToolTip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Created in the signaled state, so a wait on it returns at once until something resets
        /// it.
        /// </summary>
        private ManualResetEvent m_MREWndHandleSync = new ManualResetEvent(true);
        int m_nTotalRelationCount = 0;
        int m_nCurrentRelationCount = 0;
        string m_strFolderPath = "";

        /// <summary>
        /// Condition and indicator parameter strings, one per setting, all starting empty.
        /// </summary>
        string m_strFileNameStudyTypeX = "";
        string m_strFileNameStudyTypeY = "";
        string m_strFileNameFieldType = "";
        string m_strFileNameInputX = "";
        string m_strFileNameInputY = "";
        string m_strFileNamePeriod = "";
        string m_strFileNamePeriodX = "";
        string m_strFileNameApplyOn = "";
        string m_strFileNameWilliamsPeriod = "";
        string m_strFileNameWilliamsOverBought = "";
        string m_strFileNameWilliamsOverSold = "";
        string m_strFileNameWilliamsValue = "";
        string m_strFileNamePeriodX2 = "";
        string m_strFileNamePeriodY2 = "";
        string m_strFileNamePeriodY = "";
        string m_strFileNamePercentageZ = "";
        string m_strFileNameBollingerExactDay = "";
        string m_strFileNameBolStdDev = string.Empty;
        string m_strFileNameCMFPeriod = string.Empty;
        string m_strFileNameDataFreq = "";
        string m_strFileNameQueryIndicator = "";
        string m_strReportOperation = "";
        string m_strFileNameNoOfBars = "";
        string m_strFileNameVolumePeriodX = "";
        string m_strFileNameVolumePeriodY = "";
        string m_strFileNameMovAvgX = "";
        string m_strFileNameMovAvgY = "";
        string m_strFilterPrice = "";
        string m_strFilterVolume = "";
        string m_strFilterPercentChange = "";
        string m_strFilterPercentMovAvg = "";
        string m_strFileNameCondition = "";
        String m_strFileNameMultiplier = "";
        string m_strFileNameRSIPeriod = "";
        string m_strFileNameRSIOverBought = "";
        string m_strFileNameRSIOverSold = "";
        string m_strFileNameRSIValue = "";
        string m_strFileNameBollingerInput = string.Empty;
        string m_strFileNameBollingerOHLC = string.Empty;
        string m_strFileNameBollingerPeriod = string.Empty;
        string m_strFileNameBollingerStdDev = string.Empty;
        string m_strFileNameAROONPeriod = "";
        string m_strFileNameAROONOverBought = "";
        string m_strFileNameAROONOverSold = "";
        string m_strFileNameAROONValue = "";
        string m_strFileNamePivotPointFieldType = "";
        string m_strFileNameFormulaType = "";
        string m_strFileNameIndicatorType = "";
        string m_strFileNameMACDLong = "";
        string m_strFileNameMACDShort = "";
        string m_strFileNameMACDSignal = "";
        string m_strFileNameMinAcc = "";
        string m_strFileNameAccStep = "";
        string m_strFileNameMaxAcc = "";
        string m_strFileNameADXPeriod = "";
        string m_strFileNameADXValue = "";
        string m_strFileNameMinValue = "";
        string m_strFileNameMaxValue = "";
        /// <summary>
        /// Instrument name for this form, kept apart from the InstrumentName workspace value that
        /// Load restores.
        /// </summary>
        string m_strInstrumentName = "";
        public string m_strFileNameROCPeriod = "";
        public string m_strFileNameROCValue = "";
        public string m_strFileNameROCFieldType = "";

        string m_strConditionDesc = "";
        string m_strConditionDescTemp = "";
        string m_strTempConditionName = "";
        string m_strTempRelationName = "";

        int m_nSegmentId = 0;
        int m_nInstrumentId = 0;

        string m_strLastUpdateTime = "";
        string m_strLastUpdateTimeTitle = "";
        int m_nMsgTimeStamp = 0;
        string m_strPriceFilter = "";
        string m_strVolumeFilter = "";
        string m_strPercentChangeFilter = "";
        string m_strPercentMovAvgFilter = "";
        /// <summary>
        /// Numeric forms of the price, volume, %change and %moving-average filters, next to the
        /// string forms above.
        /// </summary>
        long m_nVolumeFilter = 0;
        double m_dPriceFilter = 0;
        double m_dPercentChangeFilter = 0;
        double m_dPercentMovAvgFilter = 0;

        /// <summary>
        /// Report titles for the strategy, price and volume screener variants.
        /// </summary>
        string TERMINAL_STRATEGY_REPORT = "Strategy Report";
        string TERMINAL_PRICE_SCREENER_REPORT = "Price Trends";
        string TERMINAL_VOLUME_SCREENER_REPORT = "Volume Trends";
        string TERMINAL_VOLUME_PERFORMANCE_REPORT = "Volume Performance";
        string TERMINAL_PRICE_PERFORMANCE_REPORT = "Price Performance";

        public bool m_bIsLinkStrategyReport = false;
        string m_strReportTitle = "";
        int m_nCurrentFont = 0;
        string m_strSortColName = "";
        string m_strRelationString = "";

        /// <summary>
        /// Precision messages: four digits for price, two for the two percent-change filters.
        /// </summary>
        string QUERY_MODULE_PRECISION_MSG = "Precision should be 4 digits";
        string QUERY_MODULE_PRECISION_PERCENT_CHANGE_MSG = "%Chg Precision should be 2 digits";
        string QUERY_MODULE_PRECISION_PERCENT_CHANGE_MOV_AVG_MSG = "%Chg(Mov.Avg) Precision should be 2 digits";

        /// <summary>
        /// Default and "new" positions for a button, a combo box and a label. Each "new" X is the
        /// default X plus 175 (518→693, 581→756, 535→710), and Y is unchanged.
        /// </summary>
        private Point QUERY_MODULE_BTN_DEFAULT = new Point(518, 31);
        private Point QUERY_MODULE_BTN_NEW = new Point(693, 31);
        private Point QUERY_MODULE_CMB_DEFAULT = new Point(581, 30);
        private Point QUERY_MODULE_CMB_NEW = new Point(756, 30);
        private Point QUERY_MODULE_LBL_DEFAULT = new Point(535, 33);
        private Point QUERY_MODULE_LBL_NEW = new Point(710, 33);

        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// The screener type and value are only stored here. InitializeComponent must run first,
        /// because the grid and size settings below use the designer-created controls. If any step
        /// throws, the error is logged and the form is still created, partly set up.
        /// </summary>
        public CFrmStrategyReport(bool f_bIsStrategyTrackerAllowed, bool f_bIsStrategyReportAllowed, int f_nValue, int f_nScreenerType)
        {
            try
            {
                InitializeComponent();
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                // m_nWidth and m_nHeight come from the base form. The grid's start Y and this size
                // are saved for later layout and for restoring the size after the title toggle.
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objWindowTitleSize = Size;
                m_DataTableReportAddCondition = new DataTable();
                m_DataSetReportConditionNames = new DataSet();
                m_objDataTable = new DataTable();
                // Per-user strategy folder under the application startup path. It is only created
                // when CheckDirectoryExists is called.
                m_strFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Strategy";
                m_bIsStrategyTrackerAllowed = f_bIsStrategyTrackerAllowed;
                m_bIsStrategyReportAllowed = f_bIsStrategyReportAllowed;
                m_nScreenerReportType = f_nScreenerType;
                m_nScreenerReportTypeValue = f_nValue;
                m_DataSetForTempRelations = new DataSet();
                m_DataTableForRelations = new DataTable();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmStrategyReport()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        #region Strategy Screener UI Event
        /// <summary>
        /// A normal open applies default attributes. A workspace open restores the saved selections
        /// instead. Either way, the report is then applied once.
        /// </summary>
        private void CFrmStrategyReport_Load(object sender, EventArgs e)
        {
            try
            {
                m_objWindowTitleSize = Size;

                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    // A window saved as maximized gets the default size and location as its
                    // restore bounds.
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }

                m_dgvGridView.Show();

                // In the saved workspace values, "", null and "~" all mean "not set". A value is
                // only restored when the target combo box already lists it.
                if (CheckWorkSpaceLoad == true)
                {
                    if (ExchangeName != "" && ExchangeName != null && ExchangeName != "~")
                    {
                        if (m_TPComboBoxExchange.Items.Contains(ExchangeName))
                        {
                            m_TPComboBoxExchange.Text = ExchangeName;
                        }
                    }

                    if (InstrumentName != "" && InstrumentName != null && InstrumentName != "~")
                    {
                        if (m_TPComboBoxInstrument.Items.Contains(InstrumentName))
                        {
                            m_TPComboBoxInstrument.Text = InstrumentName;
                        }
                    }

                    if (Symbol != "" && Symbol != null && Symbol != "~")
                    {
                        if (m_TPComboBoxCondition.Items.Contains(Symbol))
                        {
                            m_TPComboBoxCondition.Text = Symbol;
                        }
                        else
                        {
                            // Fallback when no condition matches exactly: the first item whose
                            // text contains Symbol is selected. For example, Symbol "ABC" would
                            // select an item "ABC 1" if no item is exactly "ABC".
                            for (int index = 0; index < m_TPComboBoxCondition.Items.Count; index++)
                            {
                                if (m_TPComboBoxCondition.Items[index].ToString().Contains(Symbol))
                                {
                                    m_TPComboBoxCondition.SelectedIndex = index;
                                    break;
                                }
                            }
                        }  
                    }

                    if (this.LeftCollapsed == true)
                    {
                        m_MenuItemUserDefined.Checked = this.LeftCollapsed;
                    }

                    if (this.RightCollapsed == true)
                    {
                        m_MenuItemPreDefined.Checked = this.RightCollapsed;
                    }

                    // Runs the portfolio combo box's click logic before GroupName is looked up in
                    // that combo's items.
                    m_TPComboBoxPortfolio_Click(null, null);

                    if (GroupName != "" && GroupName != null && GroupName != "~")
                    {
                        if (m_TPComboBoxPortfolio.Items.Contains(GroupName))
                        {
                            m_TPComboBoxPortfolio.SelectedItem = GroupName;
                        }
                    }

                    // Zero values ("0", "0.0") are also skipped for the price, %change and
                    // %moving-average filters, and "0" for volume, so a zero filter leaves its box
                    // empty.
                    if (Value != "0" && Value != "0.0" && Value != "" && Value != null && Value != "~")
                    {
                        m_TextBoxPriceFilter.Text = Convert.ToString(Value);
                    }

                    if (Volume != "0" && Volume != "" && Volume != null && Volume != "~")
                    {
                        m_TextBoxVolumeFilter.Text = Convert.ToString(Volume);
                    }

                    if (Range != "" && Range != null && Range != "~")
                    {
                        m_TextBoxNoOfDays.Text = Convert.ToString(Range);
                    }

                    if (Units != "" && Units != "0.0" && Units != "0" && Units != null && Units != "~")
                    {
                        m_TextBoxPercentChange.Text = Convert.ToString(Units);
                    }

                    if (Period != "" && Period != "0.0" && Period != "0" && Period != null && Period != "~")
                    {
                        m_TextBoxPercentMovAvg.Text = Convert.ToString(Period);
                    }
                }

                // Cleared so the workspace restore happens only during this load.
                CheckWorkSpaceLoad = false;
                // The link button image and tooltip show the action a click would take: a linked
                // report shows "Unlink".
                if (IsLinkStrategyReport == true)
                {
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");
                    // Only a linked window notifies through m_eventLinked, and only when a handler is
                    // attached.
                    if (m_eventLinked != null) m_eventLinked(this);
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmStrategyReport_Load()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
            // Outside the try block, so the report is applied even when the restore above failed
            // and was logged.
            m_BtnApply_Click(null, null);
        }

        /// <summary>
        /// Escape closes the form. Ctrl with either plus key zooms in, Ctrl with either minus key
        /// zooms out, Enter reapplies the report, and Ctrl+F3 opens multiple source.
        /// </summary>
        private void CFrmStrategyReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                if ((e.Control == true && e.KeyCode == Keys.Add) || (e.Control == true && e.KeyCode == Keys.Oemplus))
                {
                    m_BtnZoomIn_Click(sender, e);
                }
                else if ((e.Control == true && e.KeyCode == Keys.Subtract) || (e.Control == true && e.KeyCode == Keys.OemMinus))
                {
                    m_BtnZoomOut_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    m_BtnApply_Click(null, null);
                }
                else if (e.Control == true && e.KeyCode == Keys.F3)
                {
                    m_BtnMultipleSource_Click(null, null);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmStrategyReport_KeyDown()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        /// <summary>
        /// Reads the grid font size rounded to a whole number and enlarges cell and header fonts by
        /// 2 points. For example, 8 becomes 10. Growth stops once the size exceeds
        /// QUERY_MODULE_TRENDING_UP_MAX_NO_OF_DAYS.
        /// </summary>
        private void m_BtnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (!(m_nCurrentFont > QUERY_MODULE_TRENDING_UP_MAX_NO_OF_DAYS))
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                }
                // The workspace font size is written even when no zoom happened, storing the
                // rounded current size.
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnZoomIn_Click()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        /// <summary>
        /// Shrinks cell and header fonts by 2 points while the rounded size is at least 10. For
        /// example, 10 becomes 8, but 9 stays 9, so the font never drops below 8 through this
        /// handler.
        /// </summary>
        void m_BtnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (!(m_nCurrentFont < 10))
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                }
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnZoomOut_Click()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                BringToFront();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }
        #endregion

        #region Textbox UI Events
        /// <summary>
        /// Enter ends label editing by moving focus to the body panel. Any other key first clears
        /// the placeholder heading, so typing replaces it instead of adding to it.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                    return;
                }
                if (m_TextBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    m_TextBoxLabel.Text = "";
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        /// <summary>
        /// Clicking the label selects the whole placeholder (compared after trimming) so typing
        /// overwrites it. Menu colours mark the box as being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TextBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                    m_TextBoxLabel.SelectAll();
                m_TextBoxLabel.BackColor = SystemColors.Menu;
                m_TextBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps m_strLabel in step with every edit.
                m_strLabel = m_TextBoxLabel.Text;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        /// <summary>
        /// Restores the label colours from the workspace visual settings that the mouse-down
        /// handler replaced.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TextBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TextBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }
        #endregion

        #region Grid-view UI Events
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                BringToFront();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        /// <summary>
        /// A right click refreshes the context menu item states before the menu appears, then
        /// selects the cell under the pointer.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    // Clicks on headers or empty space give a negative row or column index and
                    // select nothing.
                    if (hitTestInfo.RowIndex >= 0 && hitTestInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridView[hitTestInfo.ColumnIndex, hitTestInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        /// <summary>
        /// Only drags with the left button held are passed on to the shared grid mouse-move
        /// handler.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseMove()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        /// <summary>
        /// Rebuilds the whole column profile after a column moves, so saved column order follows
        /// the grid.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objCUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objCUIColumnInfo);
                m_objColumnInfo = objCUIColumnInfo;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        /// <summary>
        /// Updates only the width of the profile entry at the column's display index. A missing or
        /// too-short profile throws, and the exception is logged.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }
        #endregion

        #region ContextMenu Events
        /// <summary>
        /// Export to Excel is enabled only when the user privilege check returns non-zero, the grid
        /// has at least one row and more than three columns, and CUIFunctions.ExportToExcel is
        /// true.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)MENUITEMS.QUERY_MODULE_SUBMENUITEMS.QUERY_MODULE_STRATEGYSCREENER, (int)MENUITEMS.QUERY_MODULE_SUBMENUITEMS.QUERY_MODULE_STRATEGY_EXPORTTOEXCEL))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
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

                if (IsLinkStrategyReport == true)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
                }
                else if (IsLinkStrategyReport == false)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Link";
                }
                
                // Records the current size so the title toggle can restore it after showing or
                // hiding the control box.
                m_objWindowTitleSize = Size;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        /// <summary>
        /// The four scroll-bar items each pass one ScrollBars value to SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", objException.Message, (short)ERRORLEVEL.HIGH);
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", objException.Message, (short)ERRORLEVEL.HIGH);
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", objException.Message, (short)ERRORLEVEL.HIGH);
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        /// <summary>
        /// When floating, the docked location is saved before the form leaves its MDI parent.
        /// Unchecking moves the form back to that saved location.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    m_objDockLocation = Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", objException.Message, (short)ERRORLEVEL.HIGH);
            }

        }

        /// <summary>
        /// Showing the title takes the text from Tag, so a null Tag throws and is logged. The size
        /// is reset afterwards to the last recorded window size, so toggling the control box does
        /// not change the window size.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    this.Text = Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                this.Size = m_objWindowTitleSize;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        /// <summary>
        /// Panel visibility and the matching flag are set together, so the saved header state
        /// matches the screen.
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        /// <summary>
        /// Same pairing for the label panel and its flag.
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        /// <summary>
        /// Creates the per-user strategy folder built in the constructor, along with any missing
        /// parent folders. It does nothing if the folder already exists.
        /// </summary>
        public void CheckDirectoryExists()
        {
            try
            {
                if (!Directory.Exists(m_strFolderPath))
                {
                    System.IO.Directory.CreateDirectory(m_strFolderPath);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CheckDirectoryExists ", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }

        #endregion
        #region Export To Excel

        /// <summary>
        /// SetTitle fills the report title by reference. The form name is stored in the shared
        /// frmUIBase export title before the backup DataSet and the grid go to the CSV export.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strTitle = "";
                SetTitle(ref l_strTitle);                
                frmUIBase.m_strExportToExcelTitle = m_strFormName;
                l_objExportToExcel_m_objEventGetCSVString(m_objDataSetBkp, m_dgvGridView, this, frmUIBase.m_strExportToExcelTitle, l_strTitle, "");
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportExcel_Click()", objException.Message, (short)ERRORLEVEL.HIGH);
            }
        }
        #endregion
    }
}
