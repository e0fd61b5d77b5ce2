#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TickerPlant_BFX;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CBOT;
using TickerPlant_CCIL;
using TickerPlant_CME;
using TickerPlant_CMOTSNews;
using TickerPlant_COMEX;
using TickerPlant_Common;
using TickerPlant_CSE;
using TickerPlant_DCE;
using TickerPlant_DerivativePricer;
using TickerPlant_DGCX;
using TickerPlant_DowJonesNews;
using TickerPlant_ECOIND;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_GBOT;
using TickerPlant_GeneralFeed;
using TickerPlant_GlobalIndices;
using TickerPlant_ICE;
using TickerPlant_ICEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_Insurance;
using TickerPlant_LIFFE;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NMCE;
using TickerPlant_NSE;
using TickerPlant_NSEL;
using TickerPlant_NSECOM;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_SGX;
using TickerPlant_NorviNor;
using TickerPlant_Tullett;
using TickerPlant_TPContentsNews;
using TickerPlant_TPContributors;
using FennoRel;
using TickerPlant_USE;
using Excel = Microsoft.Office.Interop.Excel;

#endregion

namespace TickerPlant_UI
{
    public partial class CFrmStockTrend : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private Point OriginalLocation;
        private System.Windows.Forms.Timer ab = new System.Windows.Forms.Timer();
        private Size m_DesigntimeSize;
        private bool m_bIsFormLoad;

        // Members of this window (as the other report windows declare them).
        private CFrmUIVisualSettings m_objVisualSettings;
        private string m_strPreferredExchange = "";
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();

        #region Private Variables

        #region Constants

        /// <summary>
        /// The int and string forms of each range kind must stay equal, for example 4 and "4" both
        /// mean "between".
        /// </summary>
        public const int TERMINAL_RANGE_GREATERTHAN_VALUE = 1;
        public const int TERMINAL_RANGE_GREATERTHAN_OR_EQUALTO_VALUE = 2;
        public const int TERMINAL_RANGE_EQUALTO_VALUE = 3;
        public const int TERMINAL_RANGEBETWEEN_VALUE = 4;
        public const string TERMINAL_RANGE_GREATERTHAN_VALUE_STRING = "1";
        public const string TERMINAL_RANGE_GREATERTHAN_OR_EQUALTO_VALUE_STRING = "2";
        public const string TERMINAL_RANGE_EQUALTO_VALUE_STRING = "3";
        public const string TERMINAL_RANGEBETWEEN_VALUE_STRING = "4";
        /// <summary>
        /// Terminal Stock Trends Max No of Records
        /// </summary>
        public const double STOCK_TRENDS_MAX_NO_OF_RECORDS = 999.99;        
        /// <summary>
        /// Terminal Stock Trends Min No of Records
        /// </summary>
        public const double STOCK_TRENDS_MIN_NO_OF_RECORDS = .01;
        /// <summary>
        /// Terminal Stock Trends Max No of Records To Retreive
        /// </summary>
        public const int MAX_NO_OF_RECORDS_TO_RETRIVE = 250;
        /// <summary>
        /// Terminal Stock Trends Max Open Gap
        /// </summary>
        public const int STOCK_TRENDS_MAX_OPEN_GAP = 999;

        /// <summary>
        /// Terminal LorvaDex Select
        /// </summary>
        public const string TERMINAL_SOLVELIA_SELECT = "-SELECT-";

        /// <summary>
        /// Terminal Seperator "\"
        /// </summary>
        public const string TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH = @"\";

        /// <summary>
        /// Terminal Quert Module Seperator backslash
        /// </summary>
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';

        /// <summary>
        /// Terminal Query Module Seperator Dot
        /// </summary>
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOT = '.';

        /// <summary>
        /// NSE Exchange "NSE"
        /// </summary>
        private const string LORVADEX_EXCHANGE_NSE_EQUITY = "NSE";

        /// <summary>
        /// BSE Exchange "BSE"
        /// </summary>
        private const string LORVADEX_EXCHANGE_BSE_EQUITY = "BSE";

        /// <summary>
        /// MCX-SX Exchange "MCX-SX"
        /// </summary>
        private const string LORVADEX_EXCHANGE_MCXSE_EQUITY = "MCX-SX";

        /// <summary>
        /// BSE Index Name
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_BSE_INDEX_NAME = ".B";

        /// <summary>
        /// NSE Index Name
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_NSE_INDEX_NAME = ".N";

        /// <summary>
        /// MCX-SX Index Name
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME = ".SX";
        #endregion
        /// <summary>
        /// Same text as TERMINAL_SOLVELIA_SELECT. Comparisons against the placeholder item rely on
        /// the two staying identical.
        /// </summary>
        private const string TERMINAL_BAR_REVERSAL_SELECT = "-SELECT-";

        #region Class Variables

        /// <summary>
        /// Sort Column Name
        /// </summary>
        private string m_strSortColName = "";

        /// <summary>
        /// Lock object shared by code that touches shared state from the timer thread.
        /// </summary>
        private object m_nLockVar = new object();

        /// <summary>
        /// Form Name
        /// </summary>
        public string m_strFormName = "CFrmStockTrend";

        /// <summary>
        /// DataSet
        /// </summary>
        private DataSet m_objDataSet = new DataSet();



        /// <summary>
        /// Is DateTime Clicked
        /// </summary>
        private bool m_bIsDateTimeClicked;

        /// <summary>
        /// Is Sort Apply
        /// </summary>
        private bool m_bIsSortApply;

        /// <summary>
        /// Filter String
        /// </summary>
        private string m_strFilterString = "";

        /// <summary>
        /// Last Update Time
        /// </summary>
        private string m_strLastUpdateTime = "";

        /// <summary>
        /// Encoder Type
        /// </summary>
        private int m_nMsgType = 1;

        /// <summary>
        /// View Type
        /// </summary>
        private string m_strViewType = "CompactChart";

        /// <summary>
        /// Click Count
        /// </summary>
        private double m_nClickCount;

        /// <summary>
        /// Sort Direction
        /// </summary>
        private ListSortDirection m_objSortDirection;

        /// <summary>
        /// True only while SetAttributes runs, marking the start-up pass.
        /// </summary>
        private bool m_bIsFirstTime;

        /// <summary>
        /// ArrayList Group
        /// </summary>
        private ArrayList l_arrListGroup = new ArrayList();

        /// <summary>
        /// ArrayList Sector
        /// </summary>
        private ArrayList l_arrListSector = new ArrayList();

        /// <summary>
        /// ArrayList Index
        /// </summary>
        private ArrayList l_arrListIndex = new ArrayList();

        /// <summary>
        /// ArrayList Key 
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();

        /// <summary>
        /// ArrayList Key Collection
        /// </summary>
        private ArrayList m_objArrayKeyCollection = new ArrayList();

        /// <summary>
        /// Request structure reused for each data request made by the window.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;

        /// <summary>
        /// CFrmUISelectFields
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Current Font
        /// </summary>
        private int m_nCurrentFont;

        /// <summary>
        /// Comparison Percentage 
        /// </summary>
        private int m_nComparisonPercentageTrend = 5;

        /// <summary>
        /// Selected Row Index
        /// </summary>
        private int m_nSelectedRowIndex;

        /// <summary>
        /// Profile Name
        /// </summary>
        private string m_strProfileName = "";

        /// <summary>
        /// Flag tied to the refresh timer.
        /// </summary>
        private bool m_bRefreshTimer;

        /// <summary>
        /// Last Update Time
        /// </summary>
        private long m_nLastUpdateTime = -1;

        /// <summary>
        /// TimerGrid
        /// </summary>
        private System.Threading.Timer m_TimerGrid;
        /// <summary>
        /// The callback is held in a field so it stays referenced for the lifetime of the timer.
        /// </summary>
        private TimerCallback m_TimerCallBackGrid;

        /// <summary>
        /// DateTime
        /// </summary>
        private DateTime m_dateTimeRef = new DateTime(1980, 1, 1);

        #region Added For Split Container

        /// <summary>
        /// Restore Size
        /// </summary>
        private Size l_ObjRestoreSize;

        /// <summary>
        /// Location
        /// </summary>
        private Point l_objLocation;

        #endregion

        /// <summary>
        /// *
        /// </summary>
        private string m_strSearchGrid = "";

        private string m_strUserID;

        /// <summary>
        /// Column profile keys, public so other windows can read them.
        /// </summary>
        public Hashtable m_objProfileKeyCollection = new Hashtable();

        private string m_strPortfolioName = "";
        private string m_strGroup = "";
        private string m_strPortfolio = "";
        private string m_strPortfolioWorkspace = "";
        private m_objGetGarnoTecNames m_delegateGetGarnoTecNames;
        private m_objGetNSEIndexNames m_delegateGetNSEIndexNames;
        private m_objGetMCXSEIndexNames m_delegateGetMCXSEIndexNames;
        private ApplyPortfolioProfile m_delegateApplyPortfolioProfile;
        private ToolTip m_objToolTip = new ToolTip();
        private int m_nSegmentId;
        private int m_nInstrumentId;
        private bool m_bIsForPortfolio;
        private bool m_bIsPortfolioApplied;
        private DataSet l_datasetStockTrend;
        private bool m_bIsLinkStockTrend;

        public string m_strChartWebURL = "";
        public string m_strChartTemplateURL = "";

        /// <summary>
        /// Synchronized accessors lock on this instance, so handlers can be added or removed from
        /// any thread without losing updates.
        /// </summary>
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_delegateGetGarnoTecNames += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_delegateGetGarnoTecNames -= value; }
        }

        /// <summary>
        /// Same locking rule as the BSE index event.
        /// </summary>
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_delegateGetNSEIndexNames += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_delegateGetNSEIndexNames -= value; }
        }

        /// <summary>
        /// Same locking rule as the BSE index event.
        /// </summary>
        public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_delegateGetMCXSEIndexNames += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_delegateGetMCXSEIndexNames -= value; }
        }

        /// <summary>
        /// Raised to apply a portfolio profile. Subscribers are added under the same instance lock.
        /// </summary>
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_delegateApplyPortfolioProfile += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_delegateApplyPortfolioProfile -= value; }
        }
        #endregion

        #region Controls

        private IContainer components;
        // m_dgvGridView: declared in CFrmStockTrend.InitializeComponent.cs
        // m_PanelDataGrid: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ContextMenuStrip: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemPrintPreview: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemPrint: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemVisualSettings: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemExportExcel: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemSelectFields: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemSaveColumnProfile: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemScrollBars: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemScrollBarNone: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemScrollBarHorizontal: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemScrollBarVertical: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemScrollBarBoth: declared in CFrmStockTrend.InitializeComponent.cs
        // m_PanelLabel: declared in CFrmStockTrend.InitializeComponent.cs
        // m_TxtBoxLabel: declared in CFrmStockTrend.InitializeComponent.cs
        // m_PanelBody: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemExportToMarketWatch: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemChart: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemGetQuote: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemTimeAndSales: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemShowHide: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemHeader: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemTitle: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemFloat: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemLabel: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemWindowOption: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemClose: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemMinimize: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemMaximize: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemRestore: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemManageObject: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemCopyObject: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ToolStripMenuItemCutObject: declared in CFrmStockTrend.InitializeComponent.cs
        // m_PanelHeader: declared in CFrmStockTrend.InitializeComponent.cs
        // m_panelCircuitLimit: declared in CFrmStockTrend.InitializeComponent.cs
        // m_lblCircuitRange: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ComboCircuitRangeValue: declared in CFrmStockTrend.InitializeComponent.cs
        // m_panelOpenGapRange: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelRange: declared in CFrmStockTrend.InitializeComponent.cs
        // m_PanelDefault: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ButtonLinkUnlink: declared in CFrmStockTrend.InitializeComponent.cs
        // m_TxtBoxDefault: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelDefaultPercent: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ComboBoxRange: declared in CFrmStockTrend.InitializeComponent.cs
        // m_PanelBetween: declared in CFrmStockTrend.InitializeComponent.cs
        // m_TxtBoxTo: declared in CFrmStockTrend.InitializeComponent.cs
        // m_TxtBoxFrom: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelToPercent: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelFromPercent: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelAnd: declared in CFrmStockTrend.InitializeComponent.cs
        // m_TPStockTrendCombo: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelStockTrend: declared in CFrmStockTrend.InitializeComponent.cs
        // m_btnZoomOut: declared in CFrmStockTrend.InitializeComponent.cs
        // m_btnZoomIn: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelExchange: declared in CFrmStockTrend.InitializeComponent.cs
        // m_TPExchangeComboBox: declared in CFrmStockTrend.InitializeComponent.cs
        // m_TPGroupComboBox: declared in CFrmStockTrend.InitializeComponent.cs
        // m_TPTextBoxNoOfRecords: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelGroup: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelSector: declared in CFrmStockTrend.InitializeComponent.cs
        // m_TPIndexComboBox: declared in CFrmStockTrend.InitializeComponent.cs
        // m_TPSectorComboBox: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelIndex: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelNoOfRecords: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelPortfolio: declared in CFrmStockTrend.InitializeComponent.cs
        // m_BtnPortfolio: declared in CFrmStockTrend.InitializeComponent.cs
        // m_TPComboBoxPortfolio: declared in CFrmStockTrend.InitializeComponent.cs
        // m_ContextMenuStripPortfolio: declared in CFrmStockTrend.InitializeComponent.cs
        // m_MenuItemUserDefined: declared in CFrmStockTrend.InitializeComponent.cs
        // m_BtnApply: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelX: declared in CFrmStockTrend.InitializeComponent.cs
        // m_TPTextBoxX: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelOpenAndReversal: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelLow: declared in CFrmStockTrend.InitializeComponent.cs
        // m_txtboxReversal: declared in CFrmStockTrend.InitializeComponent.cs
        // m_panelOpenLowRev: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelHigh: declared in CFrmStockTrend.InitializeComponent.cs
        // m_panelHigh: declared in CFrmStockTrend.InitializeComponent.cs
        // m_txtboxValueX: declared in CFrmStockTrend.InitializeComponent.cs
        // m_txtboxReversalhigh: declared in CFrmStockTrend.InitializeComponent.cs
        // m_LabelOpenAndReversalHigh: declared in CFrmStockTrend.InitializeComponent.cs
        // m_txtBoxX: declared in CFrmStockTrend.InitializeComponent.cs
        // label1: declared in CFrmStockTrend.InitializeComponent.cs
        // label4: declared in CFrmStockTrend.InitializeComponent.cs
        // label3: declared in CFrmStockTrend.InitializeComponent.cs
        // m_panelreversalLow: declared in CFrmStockTrend.InitializeComponent.cs
        // m_labelReversalOpenLowFormula: declared in CFrmStockTrend.InitializeComponent.cs
        // label2: declared in CFrmStockTrend.InitializeComponent.cs
        // m_reversalPanelHigh: declared in CFrmStockTrend.InitializeComponent.cs
        // m_labelReversalOpenHighFormula: declared in CFrmStockTrend.InitializeComponent.cs

        #endregion

        #endregion

        /// <summary>
        /// Returns the same text as m_strFormName and GetWindowName. All three must stay equal for
        /// name-based lookups to match.
        /// </summary>
        public static string GetStockTrend()
        {
            return "CFrmStockTrend";
        }

        public bool IsLinkStockTrend
        {
            get { return m_bIsLinkStockTrend; }
            set { m_bIsLinkStockTrend = value; }
        }

        #region constructor

        public CFrmStockTrend()
        {
            InitializeComponent();

            // The size comes from the width and height held by the base class, and m_objSavedWindowSize records it
            // as the reference size.
            Size = new Size(m_nWidth, m_nHeight);
            SetGridProperties(m_dgvGridView, true);
            SetUIChartAndMarketWatchProperties(true, true, true, true);
            IsLink = true;
            // The grid's starting Y position is recorded after layout, before any header panels
            // are shown or hidden.
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objSavedWindowSize = Size;



            // ChartWebPathURL must exist in appSettings. A missing key gives null, and calling
            // ToString on it throws inside the constructor.
            var settings = ConfigurationSettings.AppSettings;
            m_strChartWebURL = settings["ChartWebPathURL"].ToString();
            m_strChartTemplateURL= CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");

        }

        #endregion

        #region Private Methods

        private void CFrmStockTrend_Load(object sender, EventArgs e)
        {
            try
            {
                m_bIsFormLoad = true;
                #region Set Window Properties
                m_objSavedWindowSize = Size;
                #endregion

                #region SetAttributes
                // A workspace load skips SetAttributes here. A maximised window only takes the
                // default size and location as its restore bounds.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();

                }
                else if (m_bMaximize == true)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }

                #endregion


                CUIFunctions.GetUserId(ref m_strUserID);

                // The button shows the action the user can take. A linked window shows the Unlink
                // image and tooltip, and only a linked window attaches link events.
                if (IsLinkStockTrend)
                {
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");
                    AttachLinkEvent(this);
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
                }

                // Reset after every load, so a form created outside a workspace load runs
                // SetAttributes.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                // Load errors are logged and swallowed, so the form still opens with partial
                // state.
                CErrorLog.WriteLog("CFrmStockTrend", "CFrmStockTrend_Load()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Same name as GetStockTrend, but available on the instance.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmStockTrend";
        }

        /// <summary>
        /// Sets all the attributes
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_bIsFirstTime = true;
                // The tag text is the window's display category.
                Tag = "Equity - Stock Trends";

                    // Column info is read from web settings only once. A profile already set, for
                    // example by a workspace, is reused as it is.
                    if (m_objColumnInfo == null)
                    {
                        m_objColumnInfo = new CUIColumnInfo();
                        ReadWebUISettings(Name, ref m_objColumnInfo);
                    }

                    UpdateColumnProfileInGridView(m_objColumnInfo);
                // The form-wide context menu is set after the column profile, so menu actions see
                // the applied columns.
                ContextMenuStrip = m_ContextMenuStrip;

                // The reversal and X percent values have no default. When they are zero, the text
                // boxes keep whatever text they already hold.
                if (ReversalValueLow != 0)
                {
                    if (ReversalValueLow != 0)
                    {
                        m_txtboxReversal.Text = ReversalValueLow.ToString();
                    }
                }
                if (ReversalValueHigh != 0)
                {
                    if (ReversalValueHigh != 0)
                    {
                        m_txtboxReversalhigh.Text = ReversalValueHigh.ToString();
                    }
                }
                if (XpercentLow != 0)
                {
                    if (XpercentLow != 0)
                    {
                        m_txtBoxX.Text = XpercentLow.ToString();
                    }
                }
                if (XpercentHigh != 0)
                {
                    if (XpercentHigh != 0)
                    {
                        m_txtboxValueX.Text = XpercentHigh.ToString();
                    }
                }

                if (Xpercent != 0)
                {
                    if (Xpercent != 0)
                    {
                        this.m_TPTextBoxX.Text = Xpercent.ToString();
                    }
                }
                // Zero counts as "not saved", so a saved value of zero can never be restored. Zero
                // yields the default of 15 records.
                if (NoOfRecords != 0)
                {
                    if (NoOfRecords != 0)
                    {
                        m_TPTextBoxNoOfRecords.Text = NoOfRecords.ToString();
                    }
                }
                else
                {
                    this.m_TPTextBoxNoOfRecords.Text = (15).ToString();
                }
                // Open gap "between" range: a missing From defaults to 2 and a missing To to 50,
                // giving a 2 to 50 percent band.
                if (OpenGapFrom != 0)
                {
                    if (OpenGapFrom != 0)
                    {
                        m_TxtBoxFrom.Text = OpenGapFrom.ToString();
                    }
                }
                else
                {
                    this.m_TxtBoxFrom.Text = (2).ToString();
                }
                if (OpenGapTo != 0)
                {
                    if (OpenGapTo != 0)
                    {
                        m_TxtBoxTo.Text = OpenGapTo.ToString();
                    }
                }
                else
                {
                    this.m_TxtBoxTo.Text = (50).ToString();
                }
                // A missing single open gap value defaults to 2, matching the default lower bound
                // of the "between" range.
                if (OpenGap != 0)
                {
                    if (OpenGap != 0)
                    {
                        m_TxtBoxDefault.Text = OpenGap.ToString();
                    }
                }
                else
                {
                    this.m_TxtBoxDefault.Text = (2).ToString();
                }
                // With workspace visual settings present, the workspace copy is applied. Otherwise
                // settings are read by form Name, and that object is also kept as the workspace
                // copy, so both fields point to the same instance.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure visualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(visualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // The combos are filled before the refresh timer starts, so the first tick sees
                // populated exchange and range choices.
                FillExchangeComboBox();
                FillRangeComboBox();
                FillCircuitRangeValueCombo();
                // Started only after the filters hold their defaults or saved values.
                StartRefreshTimer();

                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(ScrollBars);

                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                // Cleared before the portfolio combo is filled, so that handler and the later
                // apply see the form as fully set up.
                m_bIsFirstTime = false;

                // Fills the portfolio combo once in every case. The workspace branch below fills
                // it a second time after restoring the user-defined menu check.
                m_TPComboBoxPortfolio_Click(null, null);

                // Load calls SetAttributes only while CheckWorkSpaceLoad is false, so this block
                // runs only when SetAttributes is called while a workspace is loading. It re-reads
                // the portfolio list and reselects the saved portfolio.
                if (CheckWorkSpaceLoad == true)
                {
                    m_bIsPortfolioApplied = true;
                    if (LeftCollapsed == true)
                    {
                        m_MenuItemUserDefined.Checked = LeftCollapsed;
                    }
                    m_TPComboBoxPortfolio_Click(null, null);
                    // Volume holds the saved portfolio name here. Empty, null and "~" all mean
                    // none was saved. A name no longer in the list is ignored, so the combo keeps
                    // its current selection.
                    if (Volume != "" && Volume != null && Volume != "~" && m_TPComboBoxPortfolio.Items.Contains(Volume))
                    {
                        m_TPComboBoxPortfolio.SelectedItem = Volume;
                    }
                }
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "SetAttributes()", ex.Message, 1);
            }
            // Runs outside the try block, so the current filter is applied even when an earlier
            // step has thrown and been logged. Any exception from m_BtnApply_Click itself is not
            // caught here and reaches the caller.
            m_BtnApply_Click(null, null);
        }

        /// <summary>
        /// Used for setting the visual setting settings
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor =
                    f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // The font name, size and style come from the visual settings, and the same font
                // is used for rows and headers.
                var label = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize,
                                     f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = label;
                // An empty label colour means not configured, so the market watch default is used
                // instead of an empty colour.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                else
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                else
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                // A label font without a name or a size falls back to Tahoma 12, style 1 (Bold).
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    var font = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle) Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = font;
                }
                else
                {
                    var label1 = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize,
                                          f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = label1;
                }

                // Empty header colours leave the grid's current header style unchanged, unlike the
                // label colours, which fall back to defaults.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // Must run after the label font is set, because the text box height follows its
                // font and the panel is sized to match it.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "SetVisualSetting()", Ex.Message, 1);
            }
        }
        #endregion
    }
}
