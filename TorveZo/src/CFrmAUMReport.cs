/*
 * Shows a grid of fund-wise assets-under-management figures for one period chosen from a
 * drop-down, and lets the user drill into one fund's scheme-wise figures. Load calls
 * SetAttributes, which builds the grid columns from the stored column profile, applies visual
 * settings and fills the period list. Selecting a period builds a filter string and starts the
 * base class's asynchronous process: ProcessFunctionAsync fills m_objDataSet, and
 * CallBackOnMainThread binds it and restarts a 90-second refresh timer. A double-click reuses the
 * same request field and async path but sets m_bIsCellDoubleClicked, so both overrides switch to
 * the details dataset and open a details window. The remaining handlers serve the context menu:
 * printing, export, column and visual settings, zoom, scroll bars, and show/hide and window-state
 * toggles that mirror flags kept by the base form.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

#endregion

namespace TorveZo
{
    #region CFrmMutualFunds

    public partial class CFrmAUMReport : frmUIBaseAsync
    {
        /// <summary>
        /// Header for the average column that excludes fund-of-funds, used when a quarterly period
        /// (text containing a hyphen) is selected; SetDataGridViewHeaderText writes it both into
        /// the column profile and into the visible header. Monthly periods get a "MonthAvg."
        /// literal instead.
        /// </summary>
        public const string COLUMN_DISPLAY_NAME_EXCLUD_MUTUAL_FUND_OF_FUND = "Avg.AUM(Ex.FundOfFunds)";
        /// <summary>
        /// Quarterly header for the fund-of-funds average column, applied the same way; its monthly
        /// counterpart is a literal inside SetDataGridViewHeaderText.
        /// </summary>
        public const string COLUMN_DISPLAY_NAME_AVG_MUTUAL_FUND_OF_FUNDS = "Avg.AUM(FundOfFunds)";

        #region Declarations

        /// <summary>
        /// Select Fields dialog, created anew on each click of the menu item and disposed after its
        /// modal run.
        /// </summary>
        CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Request shared by the period request and the double-click detail request. Each path
        /// replaces it with a new structure before starting the async work, and
        /// ProcessFunctionAsync sends whichever was stored last.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        private Size l_ObjRestoreSize;
        private Point l_objLocation;
        /// <summary>
        /// Fund name taken from the double-clicked row; it is passed to the details window once the
        /// detail data comes back.
        /// </summary>
        private string m_strMutualFundName = "";
        /// <summary>
        /// Period for the detail request. The double-click stores the dashed "Mon-yyyy" form, and
        /// CallBackOnMainThread overwrites it with the raw drop-down text before opening the
        /// details window.
        /// </summary>
        private string m_strMonthYear = "";
        /// <summary>
        /// Receives the scheme-wise results for the double-clicked fund. It is recreated empty on
        /// every double-click and serves as the lock object while it is filled and read.
        /// </summary>
        DataSet m_objDataSetAUMMonthYearDetails = new DataSet();
        /// <summary>
        /// Routing flag, true from a double-click until CallBackOnMainThread handles the detail
        /// result. While it is set, both async overrides use the detail dataset instead of the main
        /// report.
        /// </summary>
        bool m_bIsCellDoubleClicked = false;
        /// <summary>
        /// Main report data, filled by reference in ProcessFunctionAsync. Tables[0] is bound to the
        /// grid and Tables[2] supplies the grand-total figures; the object is also the lock shared
        /// by both async halves.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Maps each fund ID (column 0 of the report table) to its name (column 1) and is rebuilt
        /// after each report load. The double-click searches it by name to find the ID for the
        /// detail request.
        /// </summary>
        Hashtable m_HashMutualFundID = new Hashtable();
        /// <summary>
        /// Name used as the source in every error-log entry of this form, except the copy, cut and
        /// key handlers, which pass the same literal directly.
        /// </summary>
        public string m_strFormName = "CFrmAUMReport";
        /// <summary>
        /// Whole-number font size worked out by the zoom buttons from the grid's current cell font.
        /// </summary>
        int m_nCurrentFont = 0;
        string m_strLastUpdateTime = "";
        private System.Windows.Forms.Panel m_objPanelFooter;
        private Panel m_PanelHeader;
        private Label m_LabelSelectMonthYearAUM;
        private CTickerPlantComboBox m_TPComboBoxMonthYear;
        private Label m_LabelLastUpdateValue;
        private Label m_LabelShowMonthYear;
        private DataGridView m_dgvGridView;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelGridView;
        private Panel m_PanelBody;
        private Panel m_PanelLabel;
        private RichTextBox m_RichTextBoxFootNotes;
        private CTickerPlantLabel m_LabelFooter;
        private TextBox m_TxtBoxLabel;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        /// <summary>
        /// Font size and name last applied by zoom or by visual settings, kept in step with each
        /// other.
        /// </summary>
        private float m_nFontSizePainting = 8.25f;
        private string m_strFontNamePainting = "Tahoma";
        private bool m_bIsComingFromWorkSpace = false;
        /// <summary>
        /// Set whenever the grid is rebound or its fonts change, and cleared at the start of each
        /// report callback until data is bound again.
        /// </summary>
        private bool m_bISCellPaintingEnable = false;
        #endregion

        #region Constructor

        /// <summary>
        /// Sizes the form from the base-class width and height fields and applies the shared grid
        /// setup.
        /// </summary>
        public CFrmAUMReport()
        {
            InitializeComponent();

            // Set the form size based on Constants File
            this.Size = new Size(m_nWidth, m_nHeight);

            // Set the attributes of the grid
            base.SetGridProperties(m_dgvGridView, false);

            // Both values are captured after InitializeComponent and the resize, so they hold the
            // designed grid position and the starting window size.
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objWindowTitleSize = this.Size;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the same literal as the initial m_strFormName and the Name set by the designer.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmAUMReport";
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles the Load event of the CFrmAUMReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CFrmAUMReport_Load(object sender, EventArgs e)
        {
            // Errors during setup are logged and swallowed, so the form still opens, though it may
            // be without columns or data.
            try
            {
                m_objWindowTitleSize = this.Size;

                // A fresh window runs the full setup in SetAttributes. A window restored from a
                // workspace skips it; if that window is maximized, the default size and location
                // become the targets that Restore returns to.
                if (CheckWorkSpaceLoad == false)//Current Window Loading from File
                {
                    SetAttributes();
                }
                else //Current Window Loading from Workspace
                {
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }

                // Cleared after either path, so the workspace branch is taken only on the first
                // Load that follows a workspace restore.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmAUMReport_Load()", ex.Message, (short)Convert.ToInt16(Severity.Exception));
            }
        }

        #region Format and Send the Request
        /// <summary>
        ///  Formats And Process the Web Request for both Rest and Attack Button
        /// </summary>
        public void FormAndProcessRequest()
        {
            // Replaces the shared request, including any detail request left by a double-click;
            // user id and key stay null and the message code selects the AUM report.
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_AUM_REPORT);
            m_stRequestStructure.l_nSegmentId = Convert.ToInt16(WebServiceConstant.Segments.ALL);
            m_stRequestStructure.l_nInstrumentType = Convert.ToInt16(WebServiceConstant.MarketType.Market);

            string strMonthYear = m_TPComboBoxMonthYear.Text;
            // Turns the drop-down text into the server's period format. For "Dec2010-Feb2011",
            // Substring(0,3) gives "Dec" and Substring(3,4) gives "2010", so the result is
            // "Dec-2010"; "Sep2010" becomes "Sep-2010". Any text under seven characters, including
            // an empty selection, makes Substring throw.
            strMonthYear = strMonthYear.Substring(0, 3) + "-" + strMonthYear.Substring(3, 4);
            // Builds a pipe-delimited filter of the form "|code=Mon-yyyy|", where code is the
            // numeric value of the month-year filter constant.
            string strFilterCriteria = "|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_MF_AUM_MONTH_YEAR + "=" + strMonthYear + "|";
            m_stRequestStructure.l_btFilterCriteria = System.Text.ASCIIEncoding.ASCII.GetBytes(strFilterCriteria);

            // The structure reaches ProcessFunctionAsync through the m_stRequestStructure field,
            // set above.
            ProcessWebRequest(this, m_stRequestStructure);
        }

        /// <summary>
        /// Blanks every cell of the report table whose value converts to a decimal of zero or less,
        /// so those cells show empty in the grid. For example, 0 and -5 both become DBNull.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int nRowCount = 0; nRowCount < m_objDataSet.Tables[0].Rows.Count; nRowCount++)
            {
                for (int nColCount = 0; nColCount < m_objDataSet.Tables[0].Columns.Count; nColCount++)
                {
                    try
                    {
                        // Text cells such as the fund name, and cells that are already DBNull,
                        // throw on conversion; the empty catch leaves them as they are and moves
                        // on to the next cell.
                        if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[nRowCount][nColCount]) <= 0)
                        {
                            m_objDataSet.Tables[0].Rows[nRowCount][nColCount] = System.DBNull.Value;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        ///  Process Web Request Depending upon the Switch Value.
        /// </summary>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            // Starting the async process is the only step here; the request was already stored in
            // the shared field.
            try
            {
                StartAsyncProcess();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", exp.Message, (short)Convert.ToInt16(Severity.Exception));
                // On failure the refresh timer is started, so the next tick retries the request
                // after 90 seconds.
                m_objRefreshTimer.Start();
            }
        }
        #endregion

     

        /// <summary>
        /// Form Closed Event of the Mutual Funds 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmAUMReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the timer when the form closes, so no further ticks send requests.
            StopRefreshTimer();
        }

        /// <summary>
        /// Stop the refresh timer
        /// </summary>
        private void StopRefreshTimer()
        {
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// Set up the refresh timer to run every 90 seconds
        /// </summary>
        private void StartRefreshTimer()
        {
            // Only attaches the tick handler and sets the interval to 90,000 ms. The timer itself
            // is started by CallBackOnMainThread and by the error paths, never here.
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            m_objRefreshTimer.Interval = Convert.ToInt32(1000 * 90);
        }

        /// <summary>
        /// Timer Event
        /// Process WebRequest in Every 90 Seconds 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stops the timer before sending, so a new tick cannot start a second request
                // while one is running; the timer is restarted when the callback completes or when
                // an error is caught.
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", exp.Message, (short)Convert.ToInt16(Severity.Exception));
                m_objRefreshTimer.Start();
            }
        }

        #region column profile settings

        /// <summary>
        /// Adding Columns to the Grid 
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the columns from scratch. Turning off auto-generation means only the
            // profile's columns appear, even though the bound table holds more fields, such as the
            // fund ID in column 0.
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;

            // Only the first m_nNoOfSelectedColumns entries of the attribute array become columns;
            // the column key and header come from the ASCII bytes of m_btName and m_btDisplayName.
            for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                m_dgvGridView.Columns.Add((ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)),
                   (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName)));
                // DataPropertyName equals the column name, so each grid column binds to the
                // DataTable column of the same name when the table is assigned as DataSource.
                m_dgvGridView.Columns[(ASCIIEncoding.ASCII.GetString
                    (f_objColumnInfo.m_objColumnAttr[i].m_btName))].DataPropertyName =
                    (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName));
                m_dgvGridView.Columns[(ASCIIEncoding.ASCII.GetString
                    (f_objColumnInfo.m_objColumnAttr[i].m_btName))].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;

                m_dgvGridView.Columns[(ASCIIEncoding.ASCII.GetString
                    (f_objColumnInfo.m_objColumnAttr[i].m_btName))].DefaultCellStyle.Alignment
                    = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                m_dgvGridView.Columns[(ASCIIEncoding.ASCII.GetString
                    (f_objColumnInfo.m_objColumnAttr[i].m_btName))].HeaderCell.Style.Alignment
                    = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                // m_bIsSortingAllowed is a base-form flag. Indexing by i is valid here because the
                // columns were just added, in order, to an emptied collection.
                if (m_bIsSortingAllowed == false)
                {
                    m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        #endregion

        #region Context Menu

        /// <summary>
        /// Make the Window As Float
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Floating records the docked location and detaches the form from its MDI parent
            // before the base helper switches it to a floating window; unchecking puts it back at
            // that recorded location.
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);

            }
            else
            {
                this.Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Show and Hide Window Title Panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // The caption is restored from Tag, which SetAttributes and each report callback fill
            // with the window title, so Tag must be set before the title is shown again.
            if (m_ToolStripMenuItemTitle.Checked)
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
            // Resets the size to the one recorded when the context menu last opened, so toggling
            // the caption and control box does not leave the form resized.
            this.Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Show And Hide the Header Panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // The visibility flag is stored in the base form alongside the panel state, and
            // SetAttributes reads it back into the menu check.
            if (m_ToolStripMenuItemHeader.Checked)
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

        #endregion

        #region Menu Strip

        /// <summary>
        /// Launches the Select Fields.Selected Columns are displayed in the Listbox Control.
        /// Available Columns Displayed in the ComboBox Control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // Captures the grid's current column layout as the profile the dialog starts from.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);

            m_objColumnInfo = objColumnInfo;

            CUIColumnInfo objColumnInfoDefault = new CUIColumnInfo();
            // Loads the default profile for this form, so the dialog can offer columns that are
            // not currently shown.
            ReturnDefaultProfile(ref objColumnInfoDefault, this.Name);

            // Both profiles get the period-specific display names first, so the dialog lists the
            // same average-column headers that the grid shows for the selected period.
            SetDataGridViewHeaderText(objColumnInfoDefault);
            SetDataGridViewHeaderText(m_objColumnInfo);

            m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoDefault, m_objColumnInfo);
            // Applying in the dialog calls m_objFrmUISelectFields_m_eventApplySelectFields, which
            // rebuilds the grid while the dialog is still open.
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            // Modal; the dialog is disposed as soon as it closes, whether or not anything was
            // applied.
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Save The ColumnProfile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Snapshots the grid's current columns, makes that snapshot the active profile and
            // writes it to the XML settings under the form name.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            //Fill with Column Selected Values
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;
            //Write to XML File
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        ///  Apply the Values for Column Selection If true then Populate the Grid 
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // The data source is cleared before the columns are rebuilt and set again afterwards,
            // so the new columns pick up their data through DataPropertyName.
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            SetDataGridViewHeaderText(m_objColumnInfo);
            m_bISCellPaintingEnable = true;
            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
        }

        /// <summary>
        /// Export To Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the static export title before calling the base export helper; the sheet
            // heading includes the selected period and the footnote text.
            frmUIBase.m_strExportToExcelTitle = "CFrmAUMReport";
            OpenExcelForCsvvString(m_dgvGridView, this, "Mutual Funds", "MutualFunds >> AUM Report >>" + m_TPComboBoxMonthYear.Text, m_RichTextBoxFootNotes.Text);
        }

        /// <summary>
        /// Popup the Visual Settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // The dialog opens with a snapshot of the current settings. Applying calls
            // m_objVisualSettings_SetNewVisualSettings, which closes the dialog itself, and the
            // dialog is disposed once ShowDialog returns.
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

        /// <summary>
        /// Set the Visual Settings to the Load
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies stored settings at load. The even-row colour also becomes the grid
            // background, so the empty area below the rows matches the rows.
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            // The grid font and the painting font fields are set together, so later zoom steps
            // start from the stored font name.
            Font f = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = f;
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

            // An empty stored label colour falls back to the market-watch default colours.
            if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            else
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;

            if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            else
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;

            // A missing label font name or a zero size means no label font was stored; the label
            // then gets Tahoma 12, style value 1, which is FontStyle.Bold.
            if (f_objVisualSettings.m_strLblFontName == null ||
                f_objVisualSettings.m_nLblFontSize == 0)
            {
                Font objLblFont = new Font("Tahoma",
                    Convert.ToSingle("12"),
                    (FontStyle)(Convert.ToInt32("1")));

                m_TxtBoxLabel.Font = objLblFont;
            }
            else
            {
                Font m_objLblFont = new Font(f_objVisualSettings.m_strLblFontName,
                    f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                m_TxtBoxLabel.Font = m_objLblFont;
            }

            // Header colours are changed only when stored, otherwise the designer's header style
            // stays.
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;

            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            // The panel is resized to the text box so a larger label font is not clipped.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Fill Current Visaul Settings
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Snapshots the grid and label appearance for the Visual Settings dialog.
            CVisualSettingStructure objVisualSettingStructure = new CVisualSettingStructure();
            objVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            objVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
            // The size comes from DefaultCellStyle, which the zoom buttons change, while name and
            // style come from the grid Font, so the dialog opens with the zoomed size.
            objVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            objVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
            objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            objVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
            objVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            objVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return objVisualSettingStructure;
        }

        /// <summary>
        ///  Event Fired When you Apply New Visual Settings 
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Unlike SetVisualSetting, no value falls back to a default here; the dialog's values
            // are applied as they are, including the header colours.
            this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            Font f = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = f;
            // Cell and header fonts are replaced as well as the grid Font, because zoom sets those
            // two styles directly and they would otherwise keep the zoomed size.
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;

            Font objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_TxtBoxLabel.Font = objLblFont;
            //Set Height
            m_PanelLabel.Height = m_TxtBoxLabel.Height;

            // Stored as the workspace settings, which the label's LostFocus handler and the zoom
            // buttons read back.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            // Closes the dialog from inside its own event; m_ToolStripMenuItemVisualSettings_Click
            // then disposes it when ShowDialog returns.
            m_objVisualSettings.Close();
            // Only saves to the XML settings when the dialog asked for it; otherwise the change
            // lasts for this window only.
            if (f_bSave)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }

            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;

            // Marks the grid as repainted with new fonts.
            m_bISCellPaintingEnable = true;
 
        }

        /// <summary>
        /// Print Preview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Repaints the form before the print parameters are taken from the grid.
            this.Refresh();

            // The print header is the window tag plus the selected period. The period is blank
            // when nothing is selected.
            string f_PrintFirstString = this.Tag.ToString() + " >> " + Convert.ToString(m_TPComboBoxMonthYear.SelectedItem);
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), f_PrintFirstString, m_RichTextBoxFootNotes.Text);
            PrintPreview();
        }

        /// <summary>
        /// Print
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            // Same header as the preview, built from Tag and the selected period, but sent
            // straight to the printer without a refresh.
            string f_PrintFirstString = this.Tag.ToString() + " >> " + Convert.ToString(m_TPComboBoxMonthYear.SelectedItem);
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), f_PrintFirstString, m_RichTextBoxFootNotes.Text);
            Print();
        }

        #endregion

        /// <summary>
        ///  Set the Combo Box with past Mutual Fund Month year 
        /// </summary>
        /// <returns></returns>
        private Int16 FillMonthYearComboBox()
        {
            // Fills the period drop-down from the months returned by
            // CUIFunctions.GetMutualFundAUMMonth and returns -1 when there are none, or 0 after
            // filling.
            Hashtable monthyearHashtable = new Hashtable();
            ArrayList arrMonthYear = new ArrayList();
            // The return value of the lookup is ignored; only the count of months read decides the
            // result.
            if (-1 == CUIFunctions.GetMutualFundAUMMonth(ref monthyearHashtable))
            {
            }
            if (monthyearHashtable.Count <= 0)
            {
                // SetAttributes stops its setup on this value, so the refresh timer and menu
                // states are not set up when no months exist.
                return -1;
            }
            else
            {
                var enumratorMonthYear = monthyearHashtable.GetEnumerator();

                DataSet dataSetMFMonthYear = new DataSet();
                DataTable dtMFMonthYear = new DataTable();
                // A DateTime column makes the view below sort the months by date rather than
                // alphabetically.
                dtMFMonthYear.Columns.Add("month", System.Type.GetType("System.DateTime"));
                dataSetMFMonthYear.Tables.Add(dtMFMonthYear);

                while (enumratorMonthYear.MoveNext())
                {
                    DataRow drMonthYearRow = dataSetMFMonthYear.Tables[0].NewRow();
                    // Blank values are skipped; each remaining value is converted to a date and
                    // stored in "MMMyyyy" form.
                    if (Convert.ToString(enumratorMonthYear.Value) != "")
                    {
                        var dtDateTime = Convert.ToDateTime(enumratorMonthYear.Value);
                        drMonthYearRow["month"] = dtDateTime.ToString("MMMyyyy");
                        dtMFMonthYear.Rows.Add(drMonthYearRow);
                    }
                }

                DataView dv = dataSetMFMonthYear.Tables[0].DefaultView;
                // Newest month first, so index 0 is the latest period.
                dv.Sort = "month DESC";
                dataSetMFMonthYear = new DataSet();
                dataSetMFMonthYear.Tables.Add(dv.ToTable());
                for (int i = 0; i < dataSetMFMonthYear.Tables[0].Rows.Count; i++)
                {
                    // Months after 1 September 2010 are shown as three-month ranges, earlier ones
                    // as single months; the comparison is strict, so a September 2010 value of the
                    // first day stays a single month.
                    DateTime date = new DateTime(2010, 9, 1);

                    if (Convert.ToDateTime(dataSetMFMonthYear.Tables[0].Rows[i]["month"].ToString()) > date)
                    {
                        // A range is the month and the month two later, e.g. December 2010 gives
                        // "Dec2010-Feb2011". The hyphen is what SetDataGridViewHeaderText tests to
                        // choose quarterly headers.
                        m_TPComboBoxMonthYear.Items.Add(Convert.ToDateTime(dataSetMFMonthYear.Tables[0].Rows[i]["month"].ToString()).ToString("MMMyyyy") + "-" + Convert.ToDateTime(dataSetMFMonthYear.Tables[0].Rows[i]["month"].ToString()).AddMonths(2).ToString("MMMyyyy"));
                    }
                    else
                    {
                        // Example: August 2010 gives "Aug2010".
                        m_TPComboBoxMonthYear.Items.Add(Convert.ToDateTime(dataSetMFMonthYear.Tables[0].Rows[i]["month"].ToString()).ToString("MMMyyyy"));
                    }
                }
                if (dataSetMFMonthYear.Tables[0].Rows.Count > 0)//Select the Data in the Latest MonthYear at the Load
                {
                    // Setting the index raises SelectedIndexChanged, which sends the first report
                    // request for the latest period.
                    m_TPComboBoxMonthYear.SelectedIndex = 0;
                }

                return 0;
            }
        }
        #region Combo Box AUM

        /// <summary>
        /// Retain the Month year when Closing the Combo Box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxMonthYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes the period label and the average-column headers for the new selection,
            // then sets the footnote and requests that period's data.
            SetDataGridViewHeaderText(m_objColumnInfo);
            frmUIBase.m_strAUMReportFootNotes = "Please note that upto September 2010, AUM report was on a monthly basis. AUM report is on a quarterly basis effective quarter ending December 31, 2010.";
            m_RichTextBoxFootNotes.Text = frmUIBase.m_strAUMReportFootNotes;
            FormAndProcessRequest();

        }

        /// <summary>
        /// Fires Popup Window With the Details
        /// Mutual Fun Name as Parameter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row index -1 is the header row, so a double-click there does nothing.
                if (e.RowIndex != -1)
                {
                    int nMutualFunID = 0;
                    m_stRequestStructure = new tagInfoFeedRequestStructure();
                    // Reads the fund name from the bound DataRowView, so this works whatever the
                    // column order in the grid.
                    m_strMutualFundName = ((DataRowView)m_dgvGridView.Rows[e.RowIndex].DataBoundItem)["sMutualFundName"].ToString();
                    // The grand-total row inserted by ProcessFunctionAsync has no fund ID and
                    // opens no details.
                    if (m_strMutualFundName == "GrandTotal")
                    { return; }

                    // Linear search of the ID map by name. If no entry matches, the ID stays 0; if
                    // several funds share the name, the last one enumerated wins, and Hashtable
                    // order is not defined.
                    IDictionaryEnumerator HashEnumerator = m_HashMutualFundID.GetEnumerator();
                    while (HashEnumerator.MoveNext())
                    {
                        string strMutualFundName = (string)HashEnumerator.Value;
                        if (m_strMutualFundName == strMutualFundName)
                        {
                            nMutualFunID = (int)HashEnumerator.Key;
                        }
                    }

                    m_strMonthYear = m_TPComboBoxMonthYear.Text;
                    // Same "Mon-yyyy" conversion as FormAndProcessRequest, e.g. "Mar2011-May2011"
                    // becomes "Mar-2011".
                    m_strMonthYear = m_strMonthYear.Substring(0, 3) + "-" + m_strMonthYear.Substring(3, 4);
                    // The filter carries two pairs, e.g. "|idcode=12|monthcode=Mar-2011|", using
                    // the numeric values of the fund-ID and month-year filter constants.
                    string strMonthYearNo = "|" + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_MF_ID) + "=" + nMutualFunID + "|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_MF_AUM_MONTH_YEAR + "=" + m_strMonthYear + "|";
                    m_stRequestStructure.l_btUserId = null;
                    m_stRequestStructure.l_btUserKey = null;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_SCHEME_WISE_AUM);
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt16(WebServiceConstant.Segments.ALL);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt16(WebServiceConstant.MarketType.Market);
                    m_stRequestStructure.l_btFilterCriteria = System.Text.ASCIIEncoding.ASCII.GetBytes(strMonthYearNo);
                    m_objDataSetAUMMonthYearDetails = new DataSet();
                    // From here both async overrides take the detail branch until the callback
                    // clears this flag.
                    m_bIsCellDoubleClicked = true;
                    StartAsyncProcess();
                }
                else
                {
                    return;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", exp.Message, (short)Convert.ToInt16(Severity.Exception));
            }
        }

        #endregion

        /// <summary>
        /// Wired to the Save Column Profile menu item; snapshots the grid columns, makes them the
        /// active profile, writes them to XML and confirms with a top-most message box.
        /// </summary>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            //Fill with Column Selected Values
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;
            //Write to XML File
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void m_dgvGridView_Paint(object sender, PaintEventArgs e)
        {
        }

        #region Context Menu

        /// <summary>
        /// All Menu Options is Enable or Disable during load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Export is enabled only when the user's privilege check returns non-zero, the grid
            // has rows and CUIFunctions.ExportToExcel is set. The window size is also recorded
            // here for the Title toggle.
            if (CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(WebServiceConstant.AdminApplicationModule.CommonAndMore),
                Convert.ToInt16(WebServiceConstant.AdminWindowModule.ExportToExcel)) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }

            else if (m_dgvGridView.RowCount == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (CUIFunctions.ExportToExcel)
                    m_ToolStripMenuItemExportExcel.Enabled = true;

                else
                    m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            //Set Window Title Size
            m_objWindowTitleSize = this.Size;
        }
        #endregion

        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 rounds the cell font size, so the default 8.25 becomes 8 and one
            // step gives 10. Steps continue up to 22: at 20 the size becomes 22, and at 21 or more
            // nothing changes.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                // The painting font fields and the workspace settings are kept in step with the
                // new size, so a later visual-settings snapshot or workspace save carries the
                // zoomed size.
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0;
                m_strFontNamePainting = m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;
                if (null != m_objVisualSettingWorkSpace)
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;

                m_bISCellPaintingEnable = true;
            }
            this.BringToFront();
        }

        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            // Zoom out works only from 10 upward and subtracts 2, so 10 becomes 8 and the smallest
            // reachable size is 8; at 9 or below, including the default 8.25, nothing changes.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;

                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0;
                m_strFontNamePainting = m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;
                if (null != m_objVisualSettingWorkSpace)
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;

                m_bISCellPaintingEnable = true;
            }
            this.BringToFront();
        }

        #region Grid View

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The width is written into the profile entry at the column's display position, not
            // its creation index, so after columns are dragged the profile entry for that position
            // is updated.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // A click on the header panel brings this child window in front of the others.
            BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Same for a click on the grid.
            BringToFront();
        }
        #endregion

        /// <summary>
        /// Applies a scroll-bar setting to the grid, stores it in the base form's ScrollBars
        /// property and checks only the matching submenu item.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;

            // Clears every check first, so exactly one option is checked afterwards for any of the
            // four values.
            foreach (ToolStripMenuItem toolItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                toolItem.Checked = false;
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

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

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

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilds the active profile from the grid after a column is dragged, so a later
                // save or Select Fields sees the new order; errors are logged only.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                //Fill with Column Selected Values
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)Convert.ToInt16(Severity.Exception));

            }
        }

        /// <summary>
        /// Full setup for a fresh window: title tag, column profile, context menu, visual settings,
        /// period list, refresh timer and menu states, in that order.
        /// </summary>
        public void SetAttributes()
        {
            //Set Window title
            Tag = "Mutual Fund - AUM Report";

            //Get the Column Profile
            if (m_objColumnInfo == null)
            {
                // With no profile yet, the saved settings for this form are read; a profile
                // already present means the form came from a workspace, which the Restore handler
                // checks.
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            else
            {
                m_bCheckWorkSpaceLoad = true;
            }
            // Columns must exist before the period list is filled, because the first selection
            // sends a request whose data binds to these columns.
            UpdateColumnProfileInGridView(m_objColumnInfo);

            //Context Menu
            this.ContextMenuStrip = m_ContextMenuStrip;

            //Visual Settings
            if (VisualSettings != null)
            {
                // When the base form already holds visual settings, the workspace copy is applied
                // rather than the saved file.
                CVisualSettingStructure objVisualSettingStructure = m_objVisualSettingWorkSpace;
                SetVisualSetting(objVisualSettingStructure);
            }
            else
            {
                // Otherwise the saved settings are read from the settings file, kept as the
                // workspace copy and applied.
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }

            // Without any months the setup stops here, leaving the timer unwired and the menu
            // checks at their designer defaults.
            if (FillMonthYearComboBox() == -1)
            {
                return;
            }


            // Wires the timer; CallBackOnMainThread starts it after the first data arrives.
            StartRefreshTimer();

            // Menu checks are set from the base-form flags, which runs their CheckedChanged
            // handlers and so applies header, title, float and label visibility.
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            // Reapplies the stored scroll-bar setting through the same path the menu uses.
            SetScrollBars(ScrollBars);
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }

        private void SetDataGridViewHeaderText(CUIColumnInfo f_objColumnInfo)
        {
            // A hyphen means a quarterly range from FillMonthYearComboBox, so quarterly average
            // headers and a quarter caption are used; otherwise the monthly headers and an
            // end-of-month caption.
            if (m_TPComboBoxMonthYear.Text.Contains("-"))
            {
                m_LabelShowMonthYear.Text = "Average Assets Under Management(AUM) for the quarter of " + m_TPComboBoxMonthYear.Text + " (in Lakhs)";

                // Both the passed profile's display names and, when the column is present, the
                // grid header are updated, so a later profile save keeps the period-specific
                // names.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    if (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName) == "nAvgExcludingFundoffunds")
                    {
                        f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CFrmAUMReport.COLUMN_DISPLAY_NAME_EXCLUD_MUTUAL_FUND_OF_FUND);
                        if (m_dgvGridView.Columns.Contains("nAvgExcludingFundoffunds"))
                        {
                            m_dgvGridView.Columns["nAvgExcludingFundoffunds"].HeaderText = CFrmAUMReport.COLUMN_DISPLAY_NAME_EXCLUD_MUTUAL_FUND_OF_FUND;
                        }
                    }

                    if (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName) == "nAvgFundOffunds")
                    {
                        f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CFrmAUMReport.COLUMN_DISPLAY_NAME_AVG_MUTUAL_FUND_OF_FUNDS);
                        if (m_dgvGridView.Columns.Contains("nAvgFundOffunds"))
                        {
                            m_dgvGridView.Columns["nAvgFundOffunds"].HeaderText = CFrmAUMReport.COLUMN_DISPLAY_NAME_AVG_MUTUAL_FUND_OF_FUNDS;
                        }
                    }

                }
            }
            else
            {
                // A single-month period uses the "MonthAvg." headers for the same two columns.
                m_LabelShowMonthYear.Text = "Assets Under Management(AUM) as at the end of " + m_TPComboBoxMonthYear.Text + " (in Lakhs)";
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    if (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName) == "nAvgExcludingFundoffunds")
                    {
                        f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("MonthAvg.AUM(Ex.FundOfFunds)");
                        if (m_dgvGridView.Columns.Contains("nAvgExcludingFundoffunds"))
                        {
                            m_dgvGridView.Columns["nAvgExcludingFundoffunds"].HeaderText = "MonthAvg.AUM(Ex.FundOfFunds)";
                        }
                    }

                    if (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName) == "nAvgFundOffunds")
                    {
                        f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("MonthAvg.AUM(FundOfFunds)");
                        if (m_dgvGridView.Columns.Contains("nAvgFundOffunds"))
                        {
                            m_dgvGridView.Columns["nAvgFundOffunds"].HeaderText = "MonthAvg.AUM(FundOfFunds)";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Show/Hide Label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // The label visibility is also stored in the base-form flag that SetAttributes reads
            // back.
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                this.m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Restores the label colours from the workspace settings after editing; MouseDown
            // switched them to menu colours.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;

        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The box forces upper case, so the placeholder is compared in upper case; clicking on
            // it selects it all, ready to be overwritten.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps the base-form label text in step with every edit.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the body panel, ending the edit and running LostFocus to
            // restore the colours.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else
            {
                // Any other key first clears the placeholder, so typing starts from an empty
                // heading.
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.Text = "";
            }
        }


        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands this window to the base copy event; failures are logged.
                fireEventCopyObject(this);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmAUMReport", "m_ToolStripMenuItemCopyObject_Click()", exp.Message, (short)Convert.ToInt16(Severity.Exception));
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Same for cut.
                fireEventCutObject(this);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmAUMReport", "m_ToolStripMenuItemCutObject_Click()", exp.Message, (short)Convert.ToInt16(Severity.Exception));
            }
        }

        private void CFrmAUMReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so the form sees these keys before the grid. Escape closes the
                // window; checking continues afterwards, though zoom keys also need Control.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                // Ctrl with either the keypad or main-keyboard plus zooms in, and the minus keys
                // zoom out, through the same handlers as the buttons.
                if ((e.Control && e.KeyCode == Keys.Add || (e.Control && e.KeyCode == Keys.Oemplus)))
                {
                    m_btnZoomIn_Click(sender, e);
                    return;
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                    return;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmAUMReport", "CFrmAUMReport_KeyDown()",
                    exp.Message, (short)Severity.Exception);
            }
        }

        private void m_dgvGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Full-row selection and a hand cursor are set on each mouse move over the grid.
                m_dgvGridView.Cursor = Cursors.Hand;
                m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Over the first three columns of the header row (-1) or of row 0, which holds the
                // grand-total row when one was inserted, the cursor goes back to the default
                // arrow.
                if (((e.RowIndex == 0 && e.ColumnIndex == 0) || (e.RowIndex == 0 && e.ColumnIndex == 1) ||
                    (e.RowIndex == 0 && e.ColumnIndex == 2)) || ((e.RowIndex == -1 && e.ColumnIndex == 0) ||
                    (e.RowIndex == -1 && e.ColumnIndex == 1) || (e.RowIndex == -1 && e.ColumnIndex == 2)))
                {
                    m_dgvGridView.Cursor = Cursors.Default;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellMouseMove()", exp.Message, (short)Convert.ToInt16(Severity.Exception));
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimizing also clears the maximized flag, so Restore later takes its maximize path.
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the test, so every click takes the first branch, clearing
            // the minimized flag and maximizing through the base helper.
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

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // A workspace-loaded window is first restored to its default size and location; the
            // flag is cleared so later clicks use the minimized/maximized logic.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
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
        #endregion

        #region Overriden Methods

        /// <summary>
        ///  Process Web Request Depending upon the Switch Value.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // Sends whichever request is in the shared field and fills the dataset for that path
            // by reference, locking it against the main-thread callback.
            if (m_bIsCellDoubleClicked)
            {
                lock (m_objDataSetAUMMonthYearDetails)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetAUMMonthYearDetails);
                }
            }
            else
            {
                lock (m_objDataSet)
                {
                    // RaiseBaseEvent receives the dataset by reference, so later lines read
                    // whatever it left in the field.
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                    if (m_objDataSet != null)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            DataView dv = new DataView();
                            // The ID map is rebuilt from scratch each load, so funds dropped from
                            // the new data cannot be found by a double-click.
                            m_HashMutualFundID.Clear();
                            
                            if (m_objDataSet.Tables.Count > 0)
                            {
                                if (m_objDataSet.Tables[0].Rows.Count > 0)
                                {
                                    for (int nMutualFunCount = 0; nMutualFunCount < m_objDataSet.Tables[0].Rows.Count; nMutualFunCount++)
                                    {
                                        // Key is column 0 and value is column 1 as text;
                                        // Hashtable.Add throws if a fund ID appears twice.
                                        m_HashMutualFundID.Add(m_objDataSet.Tables[0].Rows[nMutualFunCount][0], m_objDataSet.Tables[0].Rows[nMutualFunCount][1].ToString());
                                    }

                                    // The grand-total row and zero blanking apply only when a
                                    // third table is returned, because Tables[2] holds the totals.
                                    if (m_objDataSet.Tables.Count > 2)
                                    {
                                        DataRow TotalRow = m_objDataSet.Tables[0].NewRow();
                                        TotalRow["sMutualFundName"] = "GrandTotal";
                                        // Row 0 of the totals table supplies columns 1 and 2 as
                                        // the two averages; if the table is empty, no total row is
                                        // inserted.
                                        if (m_objDataSet.Tables[2].Rows.Count > 0)
                                        {
                                            TotalRow["nAvgExcludingFundofFunds"] = m_objDataSet.Tables[2].Rows[0][1];
                                            TotalRow["nAvgFundofFunds"] = m_objDataSet.Tables[2].Rows[0][2];

                                            // Inserted at position 0 so the total shows as the
                                            // first grid row, which the double-click and cursor
                                            // handlers treat specially.
                                            m_objDataSet.Tables[0].Rows.InsertAt(TotalRow, 0);
                                        }
                                        // Runs after the insert, so zero or negative totals are
                                        // blanked too.
                                        SetZeroToBlank();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Callback on the Main thread.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // Detail branch: clears the flag first, so the next request goes back to the main
                // report even if nothing arrives.
                if (m_bIsCellDoubleClicked)
                {
                    lock (m_objDataSetAUMMonthYearDetails)
                    {
                        m_bIsCellDoubleClicked = false;

                        // No tables returned means nothing is shown; the refresh timer is not
                        // restarted on this branch.
                        if (m_objDataSetAUMMonthYearDetails.Tables.Count == 0)
                            return;

                        m_strMonthYear = m_TPComboBoxMonthYear.Text;
                        // The details window gets the raw drop-down text as the period, e.g.
                        // "Dec2010-Feb2011", not the dashed form sent to the server.
                        CFrmAUMReportDetails frmAUMReporDetails = new CFrmAUMReportDetails(m_objDataSetAUMMonthYearDetails, m_strMonthYear, m_strMutualFundName);
                        frmAUMReporDetails.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        frmAUMReporDetails.TopMost = true;
                        // Modal and top-most; this callback does not return until the details
                        // window closes.
                        frmAUMReporDetails.ShowDialog();
                    }

                }
                else
                {
                    lock (m_objDataSet)
                    {
                        // Cleared first and set again only if data is bound, so an empty or
                        // incomplete result leaves the previous grid contents in place.
                        m_bISCellPaintingEnable = false;

                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                // Data is bound only when the totals table is present as well,
                                // matching the condition used in ProcessFunctionAsync.
                                if (m_objDataSet.Tables.Count > 2)
                                {
                                    m_bISCellPaintingEnable = true;
                                    // Resetting DataSource to null and then the table forces the
                                    // grid to rebind to the refreshed rows.
                                    m_dgvGridView.DataSource = null;
                                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                }
                            }
                        }

                        // The caption changes only when the title is shown, but Tag is always
                        // updated, because the Title toggle and printing read it.
                        if (IsTitleVisible)
                        {
                            Text = "Mutual Funds - AUM Report";
                        }
                        Tag = "Mutual Funds - AUM Report";
                    }
                    // Hides the base form's front panel and starts the 90-second timer, whose tick
                    // fetches the report again.
                    m_PanelFront.Visible = false;
                    m_objRefreshTimer.Start();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", exp.Message, (short)Convert.ToInt16(Severity.Exception));
                // Errors are logged and the same clean-up runs, so the panel is hidden and
                // refreshing continues.
                m_PanelFront.Visible = false;
                m_objRefreshTimer.Start();
            }
        }
        #endregion
    }
    #endregion
}
