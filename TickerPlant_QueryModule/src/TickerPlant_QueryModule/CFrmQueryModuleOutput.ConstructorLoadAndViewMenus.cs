/*
 * Hosts a paged grid of query or strategy results and the menus that control how it looks. The
 * constructor stores the strategy permissions, builds the per-user strategy folder path and
 * applies the shared grid settings. On load, the form restores its workspace or default layout,
 * sets the link button, and runs an initial apply when exchanges are checked or a workspace is
 * loading. Column-profile handlers rebuild the grid columns from a CUIColumnInfo and then rebind
 * the data. CurrentPage decides whether page one binds m_objDataSet directly or goes through the
 * filtered or backup data set. The remaining handlers switch floating, title, header, zoom, scroll
 * bars and context-menu state.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_TPContributors;

namespace TickerPlant_QueryModule
{
    public partial class CFrmQueryModuleOutput : TickerPlant_UI.frmUIBase
    {
        #region "CCustomDelegate For Getting Symbols"

        /// <summary>
        /// Public events whose delegate types are named after the exchange segment they return
        /// symbols for; each is null until a subscriber attaches.
        /// </summary>
        public event m_objGetMCXSEFuturesSymbols m_eventGetMCXSEFuturesSymbols;

        public event m_objGetMCXSEEQSymbols m_eventGetMCXSEEQSymbols;

        public event m_objGetMCXSEDERSymbols m_eventGetMCXSEDERSymbols;

        public event m_objGetMCXSEEQIndexSymbols m_eventGetMCXSEEQIndexSymbols;

        public event m_objGetMCXSymbols m_eventGetMCXSymbols;

        //NCX Symbols for Filter
		public event m_objGetNCXFuturesSymbols m_eventGetNCXFuturesSymbols;

        //NCDEX Symbols For Filter
        public event m_objGetNCDEXFuturesSymbols m_eventGetNCDEXFuturesSymbols;

        public event m_objGetTPContributorsFOREXSpotSymbols m_eventGetTPContributorsFOREXSpotSymbols;

        #endregion

        /// <summary>
        /// Reading and writing this property also drives paging: the select-fields apply handler
        /// binds m_objDataSet directly only when this is 1 and uses FillGridViewFromDataSet for any
        /// other page.
        /// </summary>
        public int CurrentPage
        {
            get
            {
                return m_nCurrentPage;
            }
            set
            {
                m_nCurrentPage = value;
            }
        }

        /// <summary>
        /// Total number of result pages; it starts at 1, so a fresh form reports one page even
        /// before any data is loaded.
        /// </summary>
        public int TotalPage
        {
            get
            {
                return m_nTotalPage;
            }
            set
            {
                m_nTotalPage = value;
            }
        }

        /// <summary>
        /// Raised from the Load handler, and only when the form opens already linked; it passes the
        /// form itself.
        /// </summary>
        public event m_DelLinked m_eventLinked;
        public event m_DelUnlinked m_eventUnlinked;
        public event m_objMarketWatchVisualSettingsProcess m_eventMarketWatchVisualSettingsProcess;
        public event m_DelChartParameter m_eventChartParameter;
        public event m_DelisStrategy m_eventisStrategy;
        /// <summary>
        /// Designer-style component container; it stays null in the code shown here.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Filter state: the numeric fields hold the parsed thresholds and the public string fields
        /// hold the same settings as text.
        /// </summary>
        private string m_strFilterLUT = "";
        private bool m_bIsFilterApply = false;
        private DataSet m_objFilterDataSet = new DataSet();

        int m_nFilterExchangeID = 0;
        int m_nFilterInstType = 0;
        string m_strFilterStrategy = "";
        string m_strFilterMessage = "";
        int m_nFilterVolume = 0;
        double m_dFilterLTPLessThan = 0;
        double m_dFilterLTPMoreThan = 0;
        /// <summary>
        /// Both percent-change thresholds start at -1000, not 0, unlike the LTP thresholds.
        /// </summary>
        double m_dFilterPercentChangeLessThan = -1000;
        double m_dFilterPercentChangeMoreThan = -1000;
        public string m_strFilterSymbol = "";
        public string m_strFilterInstrument = "";
        public string m_strFilterOptionType="";
        public string m_strFilterVolume = "";
        public string m_strFilterLTPLessThan = "";
        public string m_strFilterLTPMoreThan = "";
        public string m_strFilterPercentChangeLessThan = "";
        public string m_strFilterPercentChangeMoreThan = "";
        public string m_strFilterConfiguration = "";


        /// <summary>
        /// Wraps m_bIsLinkQueryModuleOutput, which is also public. Load reads it to pick the Link
        /// or Unlink image, and the context menu reads it to label the link item.
        /// </summary>
        public bool IsLinkQueryModuleOutput
        {
            get
            {
                return m_bIsLinkQueryModuleOutput;
            }
            set
            {
                m_bIsLinkQueryModuleOutput = value;
            }
        }
        public int m_nCheckedExchangesCount = 0;
        ArrayList m_ArrListCheckedPortfolio = new ArrayList();
        private ArrayList m_objAppliedStrats = new ArrayList();
        private ArrayList m_objNSEFAOConditions = new ArrayList();
        private ArrayList m_objMCXSEFAOConditions = new ArrayList();
        private ArrayList m_objMCXSEDERConditions = new ArrayList();
        private ArrayList m_objMCXSEEQConditions = new ArrayList();
        private ArrayList m_objNCXFAOConditions = new ArrayList();
        private ArrayList m_objNCDEXFAOConditions = new ArrayList();
        private bool m_bIsMinimize = false;
        private DataSet m_objDataSetAppliedStrategy = new DataSet();
        private bool m_bIsProfileApplied = false;
        /// <summary>
        /// Starts as the application startup path; the constructor appends the user id and
        /// "Strategy" folder to it, so its final value is known only after construction.
        /// </summary>
        private string m_strStrategyFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
		private bool m_bSendDelBCastReqForAll = false;
        public int m_nIndexCount = 0;
        private bool m_bExchangeSelectCount = false;
        /// <summary>
        /// Public Hashtable shared with outside callers; keys and values are untyped objects.
        /// </summary>
        public Hashtable m_objProfileKeyCollection = new Hashtable();
        public int m_nCount = 0;
        public short m_nSegmentId = 0;
        public short m_nInstrumentType = 0;
        public short m_nStudyType = 0;
        public short m_nDurationType = 0;
        public short m_nXPercent = 0;
        /// <summary>
        /// Name written to the error log as the form name; it matches what GetWindowName and
        /// GetStrategyOutputString return.
        /// </summary>
        public string m_strFormName = "CFrmQueryModuleOutput";
        private DataSet m_objDataSetForGridView = new DataSet();
        /// <summary>
        /// Integer font size last set by the zoom buttons; it is read back from the grid before
        /// each zoom, so this value is never trusted between clicks.
        /// </summary>
        private int m_nCurrentFont = 0;
        private string m_strLastUpdateTime = "";
        private string m_strLastUpdateTimeTitle = "";
        private string m_strNSEFAOFilterCondition = "";
        private string m_strMCXSEFAOFilterCondition = "";
        private string m_strMCXSEDERFilterCondition = "";
        private string m_strNCXFAOFilterCondition = "";
        private string m_strNCDEXFAOFilterCondition = "";
        private string m_strmsg = "";
        private int m_nMsgType = 1;
        private int m_nrowindex = 0;
        private string m_strStrategy = "";

        private CMCXDataInfo l_objMCXFAOScrip = new CMCXDataInfo();

        private CTickerPlantMCXScripInfo l_objTickerPlantMCXScripInfo = new CTickerPlantMCXScripInfo();
        /// <summary>
        /// Stays null until a strategy load assigns it; code that uses it must check for null
        /// first.
        /// </summary>
        private DataSet[] m_objDataSetStrategy = null;
        private DataSet m_objDataSet = new DataSet();
        private DataSet m_objDataSetBkp = new DataSet();
        /// <summary>
        /// DataTable named "QueryModule"; the name carries into any DataSet it is added to.
        /// </summary>
        private DataTable m_objDataTable = new DataTable("QueryModule");
        private DataTable m_objDataTableAppStrategy = new DataTable("AppliedStrategy");
        private int m_nMsgTimeStamp = 0;
        private ArrayList m_objSegmentInstKeyArrayList = new ArrayList();
        private bool m_bAlwaysOnTopFlag = true;

        private Hashtable m_objReferenceHash = new Hashtable();
        private int m_nColumnCount = 0;
        private string m_strViewType = "CompactChart";
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        private int m_nSegmentID = 0;
        /// <summary>
        /// Drives the Start/Stop context-menu text: true shows "Start", false shows "Stop".
        /// </summary>
        private bool m_bStartStopTracker = false;
        public bool m_bIsLinkQueryModuleOutput = false;
        bool m_bIsStrategyTrackerAllowed = true;
        bool m_bIsStrategyReportAllowed = true;
        /// <summary>
        /// One ToolTip instance serves the four paging buttons and the link button. Load re-sets
        /// the link button's text when the link state is known.
        /// </summary>
        private ToolTip m_objToolTip = new ToolTip();
        /// <summary>
        /// Paging starts on page 1, which makes the apply handler bind m_objDataSet directly until
        /// the page changes.
        /// </summary>
        private int m_nCurrentPage = 1;
        private int m_nTotalPage = 1;
        private bool m_bDelayForNSEEq = false;
        private bool m_bDelayForBSE = false;
        private bool m_bDelayForNSEFAO = false;
        private bool m_bDelayForMCXSXEq = false;
        private bool m_bDelayForMCXSXDER = false;

        /// <summary>
        /// Takes the tracker and report permissions and builds the form. InitializeComponent runs
        /// outside the try, so a designer failure reaches the caller; every later step is logged
        /// instead of thrown.
        /// </summary>
        public CFrmQueryModuleOutput(bool f_bIsStrategyTrackerAllowed, bool f_bIsStrategyReportAllowed)
        {
            InitializeComponent();
            try
            {
                m_bIsStrategyTrackerAllowed = f_bIsStrategyTrackerAllowed;
                m_bIsStrategyReportAllowed = f_bIsStrategyReportAllowed;
                m_objStrategyTrackerConfig = new CStrategyTrackerConfig();
                // The folder path becomes startup path, backslash, user id, backslash, "Strategy";
                // for a user id U1 that is "<startup>\U1\Strategy".
                m_strStrategyFolderPath = m_strStrategyFolderPath + @"\" + m_strUserId + @"\Strategy";

                this.Size = new Size(m_nWidth, m_nHeight);
                // Both grids get the base-class defaults with false as the second argument before
                // any column profile is applied.
                base.SetGridProperties(m_dgvGridView, false);
                base.SetGridProperties(m_dgvAppliedStrategy, false);
                base.SetUIChartAndMarketWatchProperties(true, true, true, true);
                // Records the grid's original top position so later layout changes can measure
                // from it.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // First capture of the size used by the title toggle; Load and the context menu
                // refresh it later.
                m_objWindowTitleSize = base.Size;
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmQueryModuleOutput()", e.Message, 47);
            }
        }

        /// <summary>
        /// Returns the fixed window name, the same string as GetStrategyOutputString and the
        /// default m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmQueryModuleOutput";
        }

        #region "Form Load"

        /// <summary>
        /// Sets up the form on load. A normal open calls SetAttributes; a workspace load keeps the
        /// restored attributes. If the workspace window was maximized, its restore size and
        /// location are reset to the defaults, so un-maximizing lands on the default bounds.
        /// </summary>
        private void CFrmQueryModuleOutput_Load(object sender, EventArgs e)
        {
            try
            {
                // Re-captures the size after the form is shown, replacing the constructor's value.
                m_objWindowTitleSize = base.Size;

                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if(m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                m_objToolTip.SetToolTip(m_BtnFirstPosition, "First");
                m_objToolTip.SetToolTip(m_BtnLastPosition, "Last");
                m_objToolTip.SetToolTip(m_BtnNext, "Next");
                m_objToolTip.SetToolTip(m_BtnPrevious, "Previous");

                // Hiding Start and showing Stop makes the tracker look running from the first
                // display, which agrees with m_bStartStopTracker starting false.
                m_BtnStart.Visible = false;
                m_BtnStop.Visible = true;
                m_chkExchange.Dock = DockStyle.Fill;
                EnableDisableButton();


                // The image, tooltip and event all follow the link flag. Only the linked branch
                // raises m_eventLinked, and only when a subscriber exists; an unlinked form raises
                // nothing at load.
                if (IsLinkQueryModuleOutput)
                {
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_QueryModule.Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                    if (m_eventLinked != null)
                    {
                        m_eventLinked(this);
                    }
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_QueryModule.Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }

                // The initial apply runs if any exchange is already checked, or always during a
                // workspace load even with nothing checked. It calls the click handler with a null
                // sender and null event arguments.
                if ((m_chkExchange.CheckedItems.Count > 0) || CheckWorkSpaceLoad)
                {
                    m_BtnApply_Click(null, null);
                }
            }
            catch (System.Exception f_objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmQueryModuleOutput_Load()", f_objEx.Message, 47);

            }
        }

        #endregion

        #region "Key Down"
        /// <summary>
        /// Zoom shortcuts: Ctrl with either the keypad or main-keyboard plus zooms in, and Ctrl
        /// with either minus zooms out. &amp;&amp; binds tighter than ||, so each pair groups as
        /// intended without extra parentheses.
        /// </summary>
        private void CFrmQueryModuleOutput_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "CFrmQueryModuleOutput_KeyDown()", l_oException.Message, 47);
            }
        }
        #endregion

        #region "Column Profile and Select Column"

        /// <summary>
        /// This Function removes the Columns in the Grid View and add it newly depending on the ColumnInfo
        /// </summary>
        /// <param name="f_objColumnInfo">Column Information</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds every column from scratch. Only the first m_nNoOfSelectedColumns entries of
            // m_objColumnAttr are used, and each name and display name is decoded from ASCII
            // bytes. AutoGenerateColumns is turned off so a later DataSource assignment shows only
            // these columns.
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;


                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // The decoded name is used both as the column key and as DataPropertyName, so
                    // it must match a column of the bound table exactly, including any trailing
                    // bytes the decoding keeps. A duplicate name would make the name lookups below
                    // hit the first column with that name.
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                   

                    // Columns[i] refers to the column just added, because the collection was
                    // cleared first and columns are appended in order. With sorting disallowed
                    // every column is unsortable; with sorting allowed only sScripName and
                    // sMessage keep their default sort mode.
                    if (m_bIsSortingAllowed == false)
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    else
                    {
                        if (m_dgvGridView.Columns[i].Name != "sScripName" && m_dgvGridView.Columns[i].Name != "sMessage")
                        {
                            m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", e.Message, 47);

            }
        }
        #endregion

        #region "Assigning Headers for Configure Grid View"

        /// <summary>
        /// This call Contains Select Fields option for Select Columns in Gridview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the grid's current layout into a fresh column info, so the dialog opens on
                // what the user sees rather than on a saved profile.
                CUIColumnInfo l_objUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objUIColumnInfo);
                m_objColumnInfo = l_objUIColumnInfo;

                CUIColumnInfo l_objUIColumnInfoDefaultProfile = new CUIColumnInfo();
                // Loads the default profile for this form's Name; the dialog receives it along
                // with the current layout.
                ReturnDefaultProfile(ref l_objUIColumnInfoDefaultProfile, this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(l_objUIColumnInfoDefaultProfile, m_objColumnInfo);
                // The apply event fires while the modal dialog is open, so any rebinding happens
                // before ShowDialog returns. The handler is then detached and the dialog disposed.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.m_eventApplySelectFields -= new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.Dispose();

                // Helper columns Color, Key, SymbolForChart and SeriesForChart are hidden again
                // after the dialog, whatever it did, when they exist in the grid.
                if (m_dgvGridView.Columns.Contains("Color"))
                {
                    m_dgvGridView.Columns["Color"].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
            }
          
            catch (System.Exception l_objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", l_objEx.Message, 47);

            }
        }

        /// <summary>
        /// Saves the Column Profile from the GridView.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the grid as currently laid out, not the last applied profile, under this
                // form's Name, then confirms in a topmost message box. A failure is only logged,
                // so the user sees no message.
                CUIColumnInfo l_objUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objUIColumnInfo);
                m_objColumnInfo = l_objUIColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", TERMINAL_QUERY_MODULE_TITLE_TAG, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(System.Exception l_objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", l_objEx.Message, 47);
            }
        }

        /// <summary>
        /// Applies the selected column profile to the grid view and binds its data again.
        /// </summary>
        /// <param name="f_objColumnInfo">Updated ColumnInfo</param>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid for a new column profile and rebinds the current data.
            try
            {

                // Clearing DataSource first detaches the old binding before the columns are
                // cleared and rebuilt.
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // Page one binds the first table of m_objDataSet and recolours the rows. On any
                // other page, the filtered set is used when a filter is active, otherwise the
                // backup set, both through FillGridViewFromDataSet. An empty m_objDataSet on page
                // one leaves the grid unbound.
                if (CurrentPage == 1)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        SetGridViewColor();
                    }
                }
                else
                {
                    if (m_bIsFilterApply)
                    {
                        FillGridViewFromDataSet(m_objFilterDataSet);
                    }
                    else
                    {
                        FillGridViewFromDataSet(m_objDataSetBkp);
                    }
                }


                // Rebuilding the columns makes the helper columns visible again, so they are
                // hidden here too.
                if (m_dgvGridView.Columns.Contains("Color"))
                {
                    m_dgvGridView.Columns["Color"].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", e.Message, 47);

            }
        }

        #endregion

        #region "Strategy Floating Calls"

        /// <summary>
        /// Check the Float and Removes all the Parent Child Relationships 
        /// and In Uncheck Reassings the Parent Child Relationship and also set Floating Options.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Checking Float stores the current docked location, detaches the form from its MDI
            // parent and floats its child windows. Unchecking puts back the stored location before
            // re-docking, so the form returns to where it was docked. This handler has no try
            // block, so an exception here is not logged.
            if (m_ToolStripMenuItemFloat.Checked == true)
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

            // After either change, the tracker splitter is put back to match m_bIsMinimize.
            // Minimized collapses it to 2 pixels and shows Maximise; otherwise it uses the maximum
            // splitter distance and shows Minimise.
            if (m_bIsMinimize)
            {
                m_SplitContainerTracker.SplitterDistance = 2;
                m_BtnMinimise.Visible = false;
                m_BtnMaximise.Visible = true;
                m_BtnMaximise.BringToFront();
            }
            else
            {
                m_SplitContainerTracker.SplitterDistance = TERMINAL_QUERY_MODULE_MAX_SPLITTER_DISTANCE;
                m_BtnMinimise.Visible = true;
                m_BtnMaximise.Visible = false;
                m_BtnMinimise.BringToFront();
                m_bIsMinimize = false;
            }
        }
        #endregion

        #region "Hide Title and Header"

        /// <summary>
        /// Checkes the Title Visibility
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the title restores the control box and takes the caption from the form's Tag
            // as a string. Hiding it clears both, and m_bIsTitileVisible keeps the state.
            if (m_ToolStripMenuItemTitle.Checked)
            {
                this.ControlBox = true;
                this.Text = Convert.ToString(this.Tag);
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Resets the form to m_objWindowTitleSize, the size last captured at construction,
            // load or context-menu opening, so toggling the caption bar restores that size.
            base.Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Checks the Header Visibility
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles the header panel and records the choice in m_bIsHeaderVisible.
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

        #region "Grid View Zoom In and Out and View Call maintainenc"

        /// <summary>
        /// This Call Zooms In the Grid View Window in 2 pixels upto 20 pixels
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            // Reads the current size from the default cell style, rounded to an integer, and grows
            // the grid font by 2 while that size is at most 20. For example, 20 becomes 22, but a
            // second click does nothing because 22 is over the limit. The new size is also written
            // to the workspace visual settings when they exist.
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    // The new font keeps the grid font's family and style and changes only the
                    // size.
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception e1)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", e1.Message, 47);

            }
        }

        /// <summary>
        /// This Call Zooms Out the Grid View Window in 2 pixels downto 10 pixels
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            // Shrinks the grid font by 2 while the rounded size is at least 10, so 10 becomes 8
            // and stops there; a size of 9 cannot shrink. The workspace visual settings get the
            // new size when present.
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception e1)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", e1.Message, 47);

            }
        }

        #endregion

        /// <summary>
        /// if GridView does not contain data then it turns 
        /// the Export to Excel item in disable mode otherwise in Enable Mode.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Updates the menu each time it opens. Export is enabled only when the grid has at
            // least one row, more than four columns, and the global ExportToExcel permission is
            // on. The link and start/stop labels follow the current flags.
            try
            {
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 4)
                {

                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel == true)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
                if (IsLinkQueryModuleOutput)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
                }
                else if (!IsLinkQueryModuleOutput)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Link";
                }
                if (m_bStartStopTracker == true)
                {
                    m_ToolStripMenuItemStartStop.Text = "Start";
                }
                else
                {
                    m_ToolStripMenuItemStartStop.Text = "Stop";
                }
                // Captures the size while the menu opens, so the Title toggle chosen from this
                // menu later restores this exact size.
                m_objWindowTitleSize = base.Size;
            }
            catch (System.Exception e1)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", e1.Message, 47);


            }
        }

        /// <summary>
        /// Clicking the header or the grid brings this window in front of its siblings.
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
        /// This Function is used to change the scroll bar position depending on 
        /// the user settings.
        /// </summary>
        /// <param name="f_objScrollBar">Property of each Clicked Scroll Bar Type</param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // Applies one scroll-bar setting to the grid and to the form's own ScrollBars
            // property. It then unchecks every item in the scroll-bars submenu and checks the one
            // that matches, so exactly one of the four items ends up checked.
            try
            {

                m_dgvGridView.ScrollBars = f_objScrollBar;

                // Each drop-down item is cast to ToolStripMenuItem; a separator or other item type
                // in that submenu would throw here and be logged.
                foreach (ToolStripMenuItem l_ToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_ToolStripMenuItem.Checked = false;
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
            catch (System.Exception f_objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", f_objEx.Message, 47);

            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The submenu items each pass their own ScrollBars value to SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        /// <summary>
        /// Returns the Strategy Report Window name.
        /// </summary>
        /// <returns>Strategy Report Window name</returns>
        public static string GetStrategyOutputString()
        {
            return "CFrmQueryModuleOutput";
        }

        #region "Link Unlink Windows"

        /// <summary>
        /// Static backing fields make IsStrategy, NoOfDaysChart and ChartDataFreq shared by every
        /// instance of this form, so setting them on one window changes them for all.
        /// </summary>
        public static bool IsStrategy
        {
            get
            {
                return m_isStrategy;
            }
            set
            {
                m_isStrategy = value;
            }
        }
        #endregion
        

        public static int NoOfDaysChart
        {
            get
            {
                return m_nNoOfDaysChart;
            }
            set
            {
                m_nNoOfDaysChart = value;
            }
        }
        public static string ChartDataFreq
        {
            get
            {
                return m_strChartDataFreq;
            }
            set
            {
                m_strChartDataFreq = value;
            }
        }
    }


}
