/*
 * Builds an option-strategy screen in which the user narrows exchange, option type, symbol,
 * expiry, trend, strategy and percentage, and results are shown in a grid bound to a twelve-column
 * table created at load. A fresh open runs SetAttributes, which grants exchanges by user
 * privilege, reads the saved column profile and visual settings, and seeds the combos. A workspace
 * open instead copies the restored Str* property values into the combos and runs the apply handler
 * directly. Exchange selection fills the option-type combo, and option selection fills the symbol
 * combo from the matching per-exchange data-info object. The select-fields and visual-settings
 * dialogs call back into this form to rebuild the grid columns or restyle the grid, label and
 * headers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Principal;

using FennoRel;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;


namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategy : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Source label for every error-log entry this form writes, and the same literal that
        /// GetWindowName and GetOptionStrategyString return.
        /// </summary>
        public string m_strFormName = "CFrmOptionStrategy";
        private string m_strLastUpdateTime = "";
        private int m_nRowNumberDeleteToolStrip = -1;
        public DataSet m_objDataSet = new DataSet();
        System.Text.StringBuilder m_strHolidayList = new System.Text.StringBuilder();

        private ArrayList m_ArrKeys = new ArrayList();

        /// <summary>
        /// Defaults are 4 and 2. SetAttributes overwrites both for each exchange the user is
        /// privileged for, in the order NSE, MCX, NSE-CUR, so the last granted one wins. A user
        /// with NSE and MCX ends at 2 and 1.
        /// </summary>
        int m_nSegmentId = 4;
        int m_nInstrumentType = 2;

        //For Holding private property for this class
        string m_strKeyInfo = "";
        /// <summary>
        /// The Str* and NPercentage properties below read and write these fields. On a workspace
        /// load, CFrmOptionStrategy_Load copies them into the combos before running apply.
        /// </summary>
        string m_strSymbol = "";
        string m_strExpiry = "";
        string m_strOption = "";
        string m_strExchange = "";
        /// <summary>
        /// Percentage defaults to 5 and is written as text into the percentage combo only on the
        /// workspace-load path.
        /// </summary>
        int m_nPercentage = 5;
        string m_strTrend = "";
        string m_strStrategy = "";

        Hashtable m_objHashForCE = new Hashtable();
        Hashtable m_objHashForPE = new Hashtable();

        /// <summary>
        /// One data-info object per exchange. m_TPComboOption_SelectedIndexChanged picks the object
        /// that matches the exchange combo text to fetch that exchange's symbol list.
        /// </summary>
        CNSEDataInfo m_objNSEDataInfo = new CNSEDataInfo();
        CMCXDataInfo m_objMCXDataInfo = new CMCXDataInfo();
        CNCDEXDataInfo m_objNCDEXDataInfo = new CNCDEXDataInfo();
        CNCXDataInfo m_objNCXDataInfo = new CNCXDataInfo();

        /// <summary>
        /// Plain get/set with no validation. Whatever is stored here is pushed into the matching
        /// combo's Text during a workspace load.
        /// </summary>
        public string StrOption
        {
            get { return m_strOption; }
            set { m_strOption = value; }
        }

        public int NPercentage
        {
            get { return m_nPercentage; }
            set { m_nPercentage = value; }
        }

        public string StrTrend
        {
            get { return m_strTrend; }
            set { m_strTrend = value; }
        }

        public string StrStrategy
        {
            get { return m_strStrategy; }
            set { m_strStrategy = value; }
        }

        public string StrSymbol
        {
            get { return m_strSymbol; }
            set { m_strSymbol = value; }
        }

        public string StrExpiry
        {
            get { return m_strExpiry; }
            set { m_strExpiry = value; }
        }

        public string StrExchange
        {
            get { return m_strExchange; }
            set { m_strExchange = value; }
        }

        /// <summary>
        /// Static counterpart of GetWindowName, so callers can get the window-type string without
        /// an instance.
        /// </summary>
        public static string GetOptionStrategyString()
        {
            return "CFrmOptionStrategy";
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CFrmOptionStrategy()
        {
            // Creates the designer controls only. The grid's table, columns and combo items are
            // built later in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Event raised when clicked on hyper link and this event is passed to main frmMain
        /// </summary>
        public event GetEventStrategyDetails GetEventStrategyDetailsEvnt;

        /// <summary>
        /// Get Window Name
        /// </summary>
        /// <returns>Window Name</returns>
        public string GetWindowName()
        {
            // Returns the fixed type string rather than this.Name.
            return "CFrmOptionStrategy";
        }

        /// <summary>
        /// Get Window bounds
        /// </summary>
        /// <returns>Windows bounds</returns>
        public Rectangle GetWindowRectangle()
        {
            // The form's current location and size as one rectangle.
            return this.Bounds;
        }

        /// <summary>
        /// Get Windows State
        /// </summary>
        /// <returns>Windows State</returns>
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        /// <summary>
        /// frmLoad Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void CFrmOptionStrategy_Load(object sender, EventArgs e)
        {
            try
            {
                // Captures the size at load. The title-toggle handler resets Size to this value
                // after showing or hiding the caption.
                m_objFormSize = Size;
                // Twelve columns: four text columns describe the row, six decimal columns hold the
                // numeric results, then "Description" and "Key". Grid columns bind through
                // DataPropertyName set to the profile column name, so a profile name that does not
                // match one of these leaves its cells empty.
                m_objDataTable = new DataTable();
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_SEXCHANGE, typeof(string));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_SSCRIP_NAME, typeof(string));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_STRATEGY_NAME, typeof(string));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_STRATEGY_TREND, typeof(string));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_STRATEGY_MAX_PROFIT, typeof(decimal));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_STRATEGY_MAX_LOSS, typeof(decimal));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE, typeof(decimal));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW, typeof(decimal));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_NAME_NDELTA, typeof(decimal));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_STRATEGY_PL_RATIO, typeof(decimal));
                m_objDataTable.Columns.Add("Description", typeof(string));
                m_objDataTable.Columns.Add("Key", typeof(string));

                //Check If window is opened from workspace then run the following
                //Set Window controls from workspace

                if (this.CheckWorkSpaceLoad == false)
                {
                    // Fresh open: SetAttributes fills the exchange and trend combos, reads the
                    // saved column profile and visual settings, and syncs the menu check marks.
                    SetAttributes();
                }
                else
                {
                    // For a window saved maximized, the restore size and location are set to the
                    // defaults, so un-maximizing lands on the default geometry.
                    if (this.m_bMaximize == true)
                    {
                        this.m_objRestoreSize = this.m_objDefaultSize;
                        this.m_objLocation = this.m_objDefaultLocation;
                    }
                    // Copies the restored values in cascade order (exchange, option, symbol, then
                    // the other filters), because exchange and option changes rebuild the lists
                    // below them.
                    this.m_TPComboExchg.Text = this.StrExchange;
                    this.m_TPComboOption.Text = this.StrOption;
                    this.m_TPComboSymbol.Text = this.StrSymbol;
                    this.m_TPComboExpiry.Text = this.StrExpiry;
                    this.m_TPComboTrend.Text = this.StrTrend;
                    this.m_TPComboStrategy.Text = this.StrStrategy;
                    this.m_TPComboPercentage.Text = this.NPercentage.ToString();

                    // Calls the apply handler directly with null sender and args, so the grid is
                    // filled for the restored filters without a click. The handler must therefore
                    // tolerate null arguments.
                    m_BtnApply_Click(null, null);
                }
                // Clears the workspace flag once loading is done, so later checks of it treat the
                // form as normally opened.
                this.CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                // Any exception during load is only logged. The form stays open with whatever was
                // built before the failure.
                CErrorLog.WriteLog(m_strFormName, "CFrmOptionStrategy_Load()", ex.Message, (short)CErrorLogDescriptor.ERROR);
            }
        }

        /// <summary>
        /// Exchange Combo Box Changed Index
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs return by the Event</param>
        private void m_TPComboExchg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first stops duplicates when the user switches exchange. NSE yields OPTIDX
            // and OPTSTK, MCX and NCDEX each yield OPTFUT, and NSE-CUR yields OPTCUR. Any other
            // text leaves the list empty.
            this.m_TPComboOption.Items.Clear();

            if (this.m_TPComboExchg.Text == "NSE")
            {
                this.m_TPComboOption.Items.Add("OPTIDX");
                this.m_TPComboOption.Items.Add("OPTSTK");
            }
            if (this.m_TPComboExchg.Text == "MCX")
            {
                this.m_TPComboOption.Items.Add("OPTFUT");
            }
            if (this.m_TPComboExchg.Text == "NSE-CUR")
                this.m_TPComboOption.Items.Add("OPTCUR");
            if (this.m_TPComboExchg.Text == "NCDEX")
                this.m_TPComboOption.Items.Add("OPTFUT");

            // Selecting the first item raises the option combo's SelectedIndexChanged, which
            // rebuilds the symbol list. With no items nothing is selected, and the symbol combo
            // keeps its previous contents.
            if (this.m_TPComboOption.Items.Count != 0)
                this.m_TPComboOption.SelectedIndex = 0;
        }

        /// <summary>
        /// Option Combo box Changed Index
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Args</param>
        private void m_TPComboOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Symbols are collected into a fresh list by the lookup for the current exchange. A
            // return of -1 from the lookup skips the copy, leaving the symbol combo empty after
            // the Clear below.
            String Option = m_TPComboOption.Text;
            ArrayList m_arrInstrumentInfo = new ArrayList();
            this.m_TPComboSymbol.Items.Clear();

            if (m_TPComboExchg.Text == "NSE")
            {
                // NSE uses the symbol lookup, while MCX and NCDEX use the scrip-info lookup. The
                // option type chosen above is passed as the filter.
                if (m_objNSEDataInfo.GetNSEFAOSymbolforQuickWatch(Option, ref m_arrInstrumentInfo) != -1)
                {
                    foreach (string strSymbol in m_arrInstrumentInfo)
                    {
                        m_TPComboSymbol.Items.Add(strSymbol);
                    }
                }
            }

            if (m_TPComboExchg.Text == "MCX")
            {
                if (m_objMCXDataInfo.GetMCXFAOScripInfoQuickWatch(Option, ref m_arrInstrumentInfo) != -1)
                {
                    foreach (string strSymbol in m_arrInstrumentInfo)
                    {
                        m_TPComboSymbol.Items.Add(strSymbol);
                    }
                }
            }

            // The NSE-CUR exchange is served by the NCX data-info object, not the NSE one.
            if (m_TPComboExchg.Text == "NSE-CUR")
            {
                if (m_objNCXDataInfo.GetNCXFAOSymbolforQuickWatch(Option, ref m_arrInstrumentInfo) != -1)
                {
                    foreach (string strSymbol in m_arrInstrumentInfo)
                    {
                        m_TPComboSymbol.Items.Add(strSymbol);
                    }
                }
            }

            if (m_TPComboExchg.Text == "NCDEX")
            {
                if (m_objNCDEXDataInfo.GetNCDEXFAOScripInfoQuickWatch(Option, ref m_arrInstrumentInfo) != -1)
                {
                    foreach (string strSymbol in m_arrInstrumentInfo)
                    {
                        m_TPComboSymbol.Items.Add(strSymbol);
                    }
                }
            }

            try
            {
                // Picks the first symbol when any exist. Any exception raised by handlers on the
                // symbol combo is swallowed by the empty catch below.
                if (this.m_TPComboSymbol.Items.Count != 0)
                    this.m_TPComboSymbol.SelectedIndex = 0;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Sets the window attribute
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // The print and print-preview handlers read Tag back as both the title and the
                // window name, so it must be set before they run.
                this.Tag = "Option Strategy";

                // The column profile is read from settings only when none is held yet. A profile
                // already chosen through select-fields is kept and just reapplied to the grid.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                //Update Column Profile
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // With workspace visual settings present, the workspace copy is applied. Otherwise
                // the saved settings are read and stored as the workspace copy, so later workspace
                // saves capture them.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure stWorkSpaceVisualSettings = this.m_objVisualSettingWorkSpace;
                    SetVisualSetting(stWorkSpaceVisualSettings);
                }
                else
                {
                    //Get the latest visual settings
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);

                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }


                // Fixed header panel size of 729 by 123, applied on every call.
                m_PanelHeader.Size = new System.Drawing.Size(729, 123);


                // Restores the numeric filter bounds from the workspace, treating zero as not set.
                // For example, m_nMaxProfitMin of 0 leaves m_txtMaxProfit1 untouched, while 250
                // writes "250".
                if (this.CheckWorkSpaceLoad == true)
                {
                    if (this.m_nMaxProfitMin != 0)
                        m_txtMaxProfit1.Text = this.m_nMaxProfitMin.ToString();
                    if (this.m_nMaxProfitMax != 0)
                        m_txtMaxProfit2.Text = this.m_nMaxProfitMax.ToString();
                    if (this.m_nMaxLossMin != 0)
                        m_txtMaxLoss1.Text = this.m_nMaxLossMin.ToString();
                    if (this.m_nMaxLossMax != 0)
                        m_txtMaxLoss2.Text = this.m_nMaxLossMax.ToString();
                    if (this.m_nDeltaMin != 0)
                        m_TPDelta1.Text = this.m_nDeltaMin.ToString();
                    if (this.m_nDeltaMax != 0)
                        m_TPDelta2.Text = this.m_nDeltaMax.ToString();
                    if (this.m_nBEPMin != 0)
                        m_txtBEP1.Text = this.m_nBEPMin.ToString();
                    if (this.m_nBEPMax != 0)
                        m_txtBEP2.Text = this.m_nBEPMax.ToString();

                    // Sets the panel-visible flag to the inverse of DownSideGap, then invokes the
                    // symbol-box button handler directly so its layout logic runs with that flag.
                    this.m_bIsProfilePanelVisible = !(this.DownSideGap);
                    this.m_ButtonDisplaySymbolBox_Click(null, null);
                }
                // Assigning Checked raises each menu item's CheckedChanged when the value changes.
                // The float, title and header handlers below then apply the stored state; for
                // example, a stored float flag detaches the form from its MDI parent here.
                this.ContextMenuStrip = m_ContextMenuStrip;

                m_ToolStripMenuItemHeader.Checked = this.m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = this.m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = this.m_bIsFloatWindow;
                this.SetScrollBars(this.ScrollBars);
                m_ToolStripMenuItemLabel.Checked = this.m_bIsLabelVisible;
                // The percentage combo always starts at "5" on this path, regardless of
                // NPercentage.
                this.m_TPComboPercentage.Text = "5";

                // Each exchange is added only when the privilege check returns 1. Any other return
                // value skips that exchange entirely.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 2))
                {
                    this.m_TPComboExchg.Items.Add("NSE");
                    // Set the variable to NSE, by default
                    m_nSegmentId = 4;
                    m_nInstrumentType = 2;
                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed(2, 1))
                {
                    this.m_TPComboExchg.Items.Add("MCX");
                    // Set the variable to MCX, by default
                    m_nSegmentId = 2;
                    m_nInstrumentType = 1;
                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed(35, 1))
                {
                    this.m_TPComboExchg.Items.Add("NSE-CUR");
                    // Set the variable to NSE-CUR, by default
                    m_nSegmentId = 35;
                    m_nInstrumentType = 1;
                }


                // Selects the first granted exchange, which starts the option and symbol cascade.
                // With no exchange granted, this throws ArgumentOutOfRangeException, which the
                // catch below logs, and the trend combo is then never filled.
                this.m_TPComboExchg.SelectedIndex = 0;

                // Trend items are appended on each call, and BEARISH is selected first.
                this.m_TPComboTrend.Items.Add("BEARISH");
                this.m_TPComboTrend.Items.Add("BULLISH");
                this.m_TPComboTrend.Items.Add("NEUTRAL");
                this.m_TPComboTrend.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                // Failures are logged only. Settings applied before the exception remain in
                // effect.
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, (short)CErrorLogDescriptor.ERROR);
            }
        }

        /// <summary>
        /// float p window
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Args  </param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Floating remembers the current position, clears MdiParent and records the flag.
                // Docking back puts the form at the remembered position before
                // FloatChildWindow(false) runs.
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    m_objStartLocation = this.Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objStartLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (short)CErrorLogDescriptor.ERROR);
            }
        }

        /// <summary>
        ///  Event Function for Tilte Menu items checked changed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Args</param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    // Showing the title restores the control box and caption. Hiding it blanks
                    // both so no title bar is drawn. The flag is kept for SetAttributes to
                    // re-check the menu item.
                    this.ControlBox = true;
                    this.Text = "Option Strategy";
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Resets to the size captured at load, so toggling the title does not leave the
                // form at a different size.
                Size = m_objFormSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, (short)CErrorLogDescriptor.ERROR);
            }
        }
        /// <summary>
        ///  Event Function for Header Menu items checked changed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Args</param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Panel visibility follows the menu check. The stored flag is what SetAttributes
                // reads to set the check mark again.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, (short)CErrorLogDescriptor.ERROR);
            }
        }

        /// <summary>
        /// Update Column Profile from XML
        /// </summary>
        /// <param name="f_objColumnInfo">The structure which will have all information required to make a column</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // for display the grid as per the settings
                this.m_dgvGridView.Columns.Clear();
                // With auto-generation off, binding a DataTable shows only the profile's columns,
                // not every column of the table.
                this.m_dgvGridView.AutoGenerateColumns = false;
                // Builds one column per selected entry. Names are stored as ASCII byte arrays and
                // decoded on each use; the decoded name serves as the column key, the lookup index
                // and the DataPropertyName.
                for (Int32 nCount = 0; nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCount++)
                {
                    this.m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName),
                        ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName));
                    this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].DataPropertyName =
                        ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName);
                    // Width and alignment come from the profile, and the same alignment is used
                    // for both cells and header.
                    this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth;
                    this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment;
                    this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment;
                    // Indexing by nCount lines up with the profile order because the column
                    // collection was cleared before the loop.
                    if (m_bIsSortingAllowed == false)
                    {
                        this.m_dgvGridView.Columns[nCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }

                // "Key" is bound data for identifying rows but is kept out of view whenever the
                // profile includes it.
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                // On failure, the columns added before the exception stay in the grid.
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (short)CErrorLogDescriptor.ERROR);
            }
        }
        /// <summary>
        /// To Show form
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Args</param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // Captures the grid's current layout as m_objColumnInfo, so the dialog opens on what
            // the user sees, and loads the default profile for the dialog's reset option.
            CUIColumnInfo stColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref stColumnInfo);
            m_objColumnInfo = stColumnInfo;

            CUIColumnInfo colInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref colInfo, this.Name);

            //Default settings are shows through this window.
            m_objFrmUISelectFields = new CFrmUISelectFields(colInfo, m_objColumnInfo, this);
            // The apply callback runs while the modal dialog is still open. ShowDialog blocks
            // until it closes, and the dialog is disposed afterwards.
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// To save the column profile in xml
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Args</param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Saves the layout read back from the grid, not the last profile applied, and confirms
            // the save with a top-most message box.
            CUIColumnInfo stColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref stColumnInfo);
            m_objColumnInfo = stColumnInfo;
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™",
               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// To Apply changes of column profile on grid view after user select the Apply button of  UISelect Field window
        /// </summary>
        /// <param name="f_objColumnInfo">ColumnInfo object, contain the column Info </param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // Unbinds before rebuilding so the columns are replaced on an unbound grid.
            this.m_dgvGridView.DataSource = null;

            m_objColumnInfo = f_objColumnInfo;

            UpdateColumnProfileInGridView(m_objColumnInfo);

            DataTable tempDataTable = new DataTable();
            // DataTable.Copy gives the grid a snapshot of the structure and rows. Rows added to
            // m_objDataTable afterwards will not appear until the grid is bound again.
            tempDataTable = m_objDataTable.Copy();
            this.m_dgvGridView.DataSource = tempDataTable;

            if (this.m_dgvGridView.Columns.Contains("Key"))
            {
                this.m_dgvGridView.Columns["Key"].Visible = false;
            }
            // "KeyForIndex" is hidden as well if a profile carries it, even though this form's
            // table does not define it.
            if (this.m_dgvGridView.Columns.Contains("KeyForIndex"))
            {
                this.m_dgvGridView.Columns["KeyForIndex"].Visible = false;
            }
        }

        /// <summary>
        /// Save Market Watch in Excel sheet
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EvenntArts</param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The static export title is set before handing the grid to the export routine.
            frmUIBase.m_strExportToExcelTitle = "CFrmOptionStrategy";
            SetExcelDataForProcess(m_dgvGridView, "Option Strategy", "Option Strategy");
        }

        /// <summary>
        /// visual settings menu item
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // Without a grid there is nothing to read or restyle, so no dialog is opened.
            if (m_dgvGridView == null)
                return;

            m_objVisualSettings = new CFrmUIVisualSettings();
            m_objVisualSettings.Owner = this;
            // Seeds the dialog from the live grid and label state. Changes come back through
            // m_objVisualSettings_SetNewVisualSettings.
            m_objVisualSettings.SetVisualSettings(FillSettingStructure());
            m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
            m_objVisualSettings.TopMost = true;
            m_objVisualSettings.ShowDialog();
            m_objVisualSettings.Dispose();
        }

        /// <summary>
        /// Sets the visual setting in the form gridview and Set visual setting for the Label
        /// </summary>
        /// <param name="f_objVisualSettings">structure contain the information of the visual settings</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Even rows use the default row style and odd rows the alternating style. Both share
            // one fore color, and the grid background uses the even color.
            this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            // One Font instance is shared by the grid and its cell, column-header and row-header
            // styles.
            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            this.m_dgvGridView.Font = objFont;
            this.m_dgvGridView.DefaultCellStyle.Font = objFont;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = objFont;
            this.m_dgvGridView.RowHeadersDefaultCellStyle.Font = objFont;


            // Tick and row colors are kept in fields, so code that colors cells later uses the
            // same palette.
            this.m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
            this.m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
            this.m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

            // Label colors fall back to the market-watch default constants when the stored color
            // is Empty.
            if (f_objVisualSettings.m_stLblBackColor.IsEmpty == false)
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            if (f_objVisualSettings.m_stLblForeColor.IsEmpty == false)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            // A missing label font name or a size of zero falls back to Tahoma 12 with FontStyle
            // value 1, which is bold.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                Font objFont2 = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = objFont2;
            }
            else
            {
                Font objFont1 = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = objFont1;
            }
            // Header colors are applied only when set. Otherwise the grid keeps its current header
            // colors.
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            // The label panel height follows the text box, whose height changes with the font just
            // applied.
            this.m_PanelLabel.Height = m_TxtBoxLabel.Height;

        }

        /// <summary>
        /// Fill setting structure to send to VisualSettings window
        /// </summary>
        /// <returns>returns the filled structure</returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Reverse of SetVisualSetting. The even color is read from the default row style and
            // the odd color from the alternating style, so a round trip keeps them paired.
            CVisualSettingStructure objVisualSetting = new CVisualSettingStructure();

            objVisualSetting.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objVisualSetting.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objVisualSetting.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            objVisualSetting.m_strFontName = this.m_dgvGridView.DefaultCellStyle.Font.Name;
            objVisualSetting.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
            objVisualSetting.m_nFontStyle = this.m_dgvGridView.DefaultCellStyle.Font.Style;
            objVisualSetting.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
            objVisualSetting.m_stGridColor = this.m_dgvGridView.GridColor;
            objVisualSetting.m_stColorDownTick = this.m_DownTickColor;
            objVisualSetting.m_stColorUpTick = this.m_UpTickColor;
            // Records the current tick colors as the old ones before the dialog can change them.
            this.m_UpTickOldColor = this.m_UpTickColor;
            this.m_DownTickOldColor = this.m_DownTickColor;
            objVisualSetting.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objVisualSetting.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            return objVisualSetting;
        }

        /// <summary>
        /// Function to invoke the SetVisualSetting menu of VisualSettings window,
        /// if user click "Apply or ok" button after changing the visual settings in Visual settings window
        /// </summary>
        /// <param name="f_objVisualSettings">Visual settings structure contaiing the visual settings.</param>
        /// <param name="f_bSave">True if the visual settings is saved from any part of the an application , else False</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, Boolean f_bSave)
        {
            // Unlike SetVisualSetting, header and label colors are applied without Empty
            // fallbacks, and each style gets its own Font instance.
            this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            this.m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
            this.m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
            this.m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
            this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            this.m_dgvGridView.Font = objFont;
            this.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            this.m_dgvGridView.RowHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            // The applied settings become the workspace copy, and the dialog is closed. They are
            // written to XML only when f_bSave is true.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            m_objVisualSettings.Close();
            if (f_bSave)
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);

        }

        /// <summary>
        /// prints preview the window
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Repaints before printing. Tag, set by SetAttributes, serves as both the report title
            // and the window name, so it must not be null here.
            this.Refresh();
            string strWindowName = this.Tag.ToString();
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strWindowName);
            PrintPreview();
        }

        /// <summary>
        /// prints the window
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // Same setup as print preview, but sends the grid straight to the printer.
            this.Refresh();
            string strWindowName = this.Tag.ToString();
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strWindowName);
            Print();
        }
    }
}
