/*
 * Runs an equity pivot-point report window. The constructor builds empty data holders and reads
 * chart URLs from configuration. Load then either sets the window up fresh through SetAttributes
 * or copies saved workspace values into the controls, and sends the first request through the
 * Apply handler. SetAttributes fills the exchange, formula, period and portfolio combos, applies
 * column and visual settings, and builds the grid's 23-column DataTable plus a schema-only backup
 * set that the Excel export uses. Visibility changes start or stop the refresh timer, and key,
 * print and export handlers route into the same Apply, zoom and printer helpers.
 */
#region References
using System;
using System.IO;
using System.Collections;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Configuration;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
#endregion
namespace TickerPlant_UI
{
    public partial class CFrmEQPivotPointReport : frmUIBaseAsync
    {
        #region Constants

        private const int TERMINAL_PIVOT_POINT_NUMBER_ZERO = 0;
        private const int TERMINAL_PIVOT_POINT_NUMBER_ONE = 1;
        private const int TERMINAL_PIVOT_POINT_MAX_RECORD_FOR_PAGING = 100;
        private const double TERMINAL_PIVOT_POINT_NUMBER_HUNDRED = 100.0;
        private const double TERMINAL_PIVOT_POINT_DOUBLE_HUNDRED = 100.0;
        private const string TICKER_PLANT_UI_LUT = " - LUT : ";
        private const string TERMINAL_PIVOT_POINT_SEPERATOR_DOUBLE_BACK_SLASH = "\\";
        private const char TERMINAL_PIVOT_POINT_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';
        private const char TERMINAL_PIVOT_POINT_SEPERATOR_DOT = '.';
        private const string TERMINAL_PIVOT_POINT_BSE_INDEX_NAME = ".B";
        private const string TERMINAL_PIVOT_POINT_NSE_INDEX_NAME = ".N";
        private const string TERMINAL_PIVOT_POINT_MCXSE_INDEX_NAME = ".SX";
        private const string TERMINAL_EQUITY_PIVOT_POINT = "Equity - Pivot Point";
        private const string PIVOT_POINT_LUT = " - LUT : ";
        /// <summary>
        /// This placeholder is the first item in the formula and portfolio combos. Print and export
        /// compare m_strFormulaType with it to decide whether to add the period and formula line to
        /// their headings.
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_SELECT = "-SELECT-";
        /// <summary>
        /// FillFormulaComboBox adds these three texts in this order after the placeholder, so combo
        /// indexes 1 to 3 correspond to them.
        /// </summary>
        private const string PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3_TEXT = "Avg(P.High + P.Low + P.Close)";
        private const string PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4_TEXT = "Avg(P.High + P.Low + P.Close + Open)";
        private const string PIVOT_POINT_HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3_TEXT = "Avg(P.High + P.Low + Open)";
        /// <summary>
        /// This pattern gives a two-digit day, an abbreviated month name and a four-digit year with
        /// no separators, then 24-hour time. Format 2 below puts the full month name between
        /// hyphens instead.
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_1 = "ddMMMyyyy HH:mm:ss";
        private const string TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_2 = "dd-MMMM-yyyy";
        private const string TERMINAL_PIVOT_POINT_PRECISION_TWO = "0.00";
        /// <summary>
        /// Daily and Weekly are the only period items FillPeriodComboBox adds, and Daily, at index
        /// 0, is selected by default.
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_DAILY = "Daily";
        private const string TERMINAL_PIVOT_POINT_WEEKLY = "Weekly";
        #endregion Constants

        #region Public Member Variables

        #endregion Public Member Variables

        #region Internal Member Variables

        /// <summary>
        /// Load reads this once to choose the link button's image and tooltip and, when it is true,
        /// to attach the link event. The setter only stores the flag, so changing it after Load
        /// does not redraw the button.
        /// </summary>
        public bool IsLinkEqPivotPointReport
        {
            get
            {
                return (m_bIsEqPivotPointReport);
            }
            set
            {
                m_bIsEqPivotPointReport = value;
            }
        }
        #endregion Internal Member Variables

        #region Private Member Variables

        #region Private Structure Variable

        private tagInfoFeedRequestStructure m_stRequestStructure;

        #endregion Private Structure Variable

        #region Private Variable
        private DateTime m_dateTimeRef = new DateTime(1980, 1, 1);
        #endregion Private Variable

        #region Private FrmReference
        public String m_strChartWebURL = "";
        public String m_strChartTemplateURL = "";
        #endregion Private FrmReference

        #region Private Declaration Part

        #region Private Timer and CallBack Declaration

        private System.Threading.Timer m_TimerGrid;
        private System.Threading.TimerCallback m_TimerCallBackGrid;

        #endregion Private Timer and CallBack Declaration

        #region Private ArrayList Declaration

        private ArrayList l_arrListGroup = new ArrayList();
        private ArrayList l_arrListSector = new ArrayList();
        private ArrayList l_arrListIndex = new ArrayList();
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();

        #endregion Private ArrayList Declaration

        #region Private DataTable & DataSet Declaration

        private DataTable m_objDataTable;
        private DataSet m_objDataSet;
        private DataSet m_objDataSetBkp;

        #endregion Private DataTable & DataSet Declaration

        #region Private ToolTip Declaration

        private ToolTip m_objToolTip = new ToolTip();

        #endregion Private ToolTip Declaration

        #region Private Variable Declaration

        /// <summary>
        /// Paging counters start at page 1 of 1. The CurrentPage and TotalPage properties below
        /// read and write them directly.
        /// </summary>
        private int m_nCurrentPage = 1;
        private int m_nTotalPage = 1;
        private long m_nLastUpdateTime = -1;
        private String m_strLastUpdateTime = "";
        private String m_strProfileName = "";
        private String m_strFormulaType = "";
        private String m_strSearchGrid = "";
        private String m_strReportTitle = "";
        private String m_strPriceFilter = "";
        private String m_strVolumeFilter = "";
        private String m_strPeriodType = "";
        DateTime m_nHistoricalDateTimeStamp = new DateTime(1980, 1, 1);
        /// <summary>
        /// These are user-facing message texts for the historical date picker, which the
        /// constructor starts out disabled.
        /// </summary>
        private String m_strSelectPrevDate = "Date should not be more than 30 days ago";
        private String m_strSelectFutureDate = "Date should not be greater than current date";
        private CFrmUISelectFields m_objFrmUISelectFields;
        private String m_strUserID;
        private bool m_bIsEqPivotPointReport;
        public Hashtable m_objProfileKeyCollection;
        private Size l_ObjRestoreSize;
        private Point l_objLocation;
        private int m_nCurrentFont;
        private int m_nSegmentId;
        private int m_nInstrumentId;
        private int m_nMsgTimeStamp;
        private bool m_bIsFirstTime;
        private int m_nMsgType = 1;
        private bool m_bIsPortfolioApplied;
        private bool m_bIsFilterCollapsed;
        private string m_strViewType = "CompactChart";
        private long m_nVolumeFilter;
        private double m_dPriceFilter;
        #endregion Private Variable Declaration

        #region Designer Controls

        private IContainer components;
        private DataGridViewControl m_dgvGridView;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelLabel;
        private Panel m_PanelBody;
        private Panel m_PanelGridView;
        private TextBox m_TxtBoxLabel;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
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
        private Panel m_PanelFooter;
        private GroupBox m_GBPages;
        private CTickerPlantButton m_BtnFirstPosition;
        private CTickerPlantButton m_BtnLastPosition;
        private TextBox m_TextBoxCounter;
        private CTickerPlantButton m_BtnPrevious;
        private CTickerPlantButton m_BtnNext;
        private ContextMenuStrip m_ContextMenuStripPortfolio;
        private ToolStripMenuItem m_MenuItemUserDefined;
        private ToolStripMenuItem m_MenuItemPreDefined;
        private Panel m_PanelHeader;
        private Label m_LabelDate;
        private CTickerPlantDateTimePicker m_DateTimePickerHistoricalDate;
        private CTickerPlantLabel m_LabelPriceFilter;
        private CTickerPlantTextBoxStrikePrice m_TextBoxPriceFilter;
        private CLorvaDexTextBoxNumeric m_TextBoxVolumeFilter;
        private CTickerPlantLabel m_LabelVolumeFilter;
        private Button m_BtnMultipleSource;
        private CTickerPlantButton m_ButtonLinkUnlink;
        private CTickerPlantComboBox m_TPComboBoxExchange;
        private CTickerPlantComboBox m_TPComboBoxPortfolio;
        private CTickerPlantComboBox m_TPComboBoxFormula;
        private Button m_BtnPortfolio;
        private CTickerPlantLabel m_LabelPortfolio;
        private Button m_BtnApply;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private Label m_LabelExchange;
        private Label m_LabelFormula;
        private CheckBox m_SelectDateCheckBox;
        private Label m_LabelPeriod;
        private CTickerPlantComboBox m_TPComboBoxPeriod;
        private TextBox m_TextBoxScripNameFilter;
        private CTickerPlantLabel cTickerPlantLabel1;
        private CTickerPlantLabel cTickerPlantLabel2;
        private CheckBox m_ResetColorCheckBox;

        #endregion Designer Controls

        #endregion Private Declaration Part

        #endregion Private Member Variables

        #region Public Events

        /// <summary>
        /// Event for Get BSE Index Names.
        /// </summary>
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;
        /// <summary>
        /// Event for Get NSE Index Names.
        /// </summary>
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;
        /// <summary>
        /// Event for Get MCX-SX Index Names.
        /// </summary>
        public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames;
        /// <summary>
        /// Event for Apply Portfolio Profile.
        /// </summary>
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;
        #endregion Public Events

        #region Other Functions

        #region Static Function
        /// <summary>
        /// Static function to return CFrmEqPivotPointReport.
        /// </summary>
        public static string GetEqPivotPointReport()
        {
            // Returns the class name as a literal, the same string GetWindowName returns.
            return "CFrmEQPivotPointReport";
        }

        #endregion Static Function

        #region Private Properties

        /// <summary>
        /// This is a plain wrapper over m_nCurrentPage; nothing here clamps the value to TotalPage
        /// or to a minimum of 1.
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

        #endregion Private Properties

        #region Constructor

        /// <summary>
        /// Constructor to initialize the component and members
        /// </summary>
        public CFrmEQPivotPointReport()
        {
            // Any exception in the steps below is logged and swallowed, so the form is still
            // created with whatever state was reached before the failure.
            try
            {
                // initialize components
                InitializeComponent();

                // set grid properties
                SetGridProperties(m_dgvGridView, true);

                #region set UIChart + MarketWatch Control Visiblity //

                // If It is not Top Gainers & Loser, make it False, so that recent added Popup
                // will not be enabled.
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                #endregion set UIChart + MarketWatch Control Visiblity //

                // set size of the form 
                Size = new Size(m_nWidth, m_nHeight);

                // Disabling the Historical DateTime Picker
                m_DateTimePickerHistoricalDate.Enabled = false;

                // Store the starting Y location of the grid view
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                // To Store Current Object Size
                m_objFormSize = Size;

                #region Initialize Data table and Data Set
                // create datatable and dataset, initialize keycollection
                m_objDataTable = new DataTable();
                // The main set has no tables until SetAttributes adds m_objDataTable to it. The
                // backup set created here is later replaced by a schema clone of the main set.
                m_objDataSet = new DataSet();
                m_objDataSetBkp = new DataSet();
                m_objProfileKeyCollection = new Hashtable();
                // SetAttributes also writes this title into Tag, and the print and export headings
                // start with Tag.
                m_strReportTitle = TERMINAL_EQUITY_PIVOT_POINT;
                IsLink = true;
                // create datatable and dataset, initialize keycollection
                #endregion Initialize Data table and Data Set

                #region Get Configuration Values
                System.Collections.Specialized.NameValueCollection AppSettings = ConfigurationSettings.AppSettings;
                // NameValueCollection returns null for a missing key, so a missing ChartWebPathURL
                // makes ToString throw. The catch then logs it, and both URL fields keep their
                // initial values.
                m_strChartWebURL = AppSettings["ChartWebPathURL"].ToString();
                m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");
                #endregion Get Configuration Values
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "CFrmEQPivotPointReport()", ex.Message, 1);
            }
        }

        #endregion Constructor

        #region Form Events

        private void CFrmEQPivotPointReport_Load(object sender, EventArgs e)
        {
            try
            {
                // VisibleChanged skips its own request while IsNormal is true and then clears it.
                // Setting it here stops the next visibility change from duplicating the request
                // this method sends through the Apply handler below.
                IsNormal = true;
                // The form size is stored again here, replacing the value captured in the
                // constructor.
                m_objFormSize = Size;
                // A fresh window runs SetAttributes. A workspace restore skips it, and when the
                // window was saved maximized, its restore size and location are reset to the
                // defaults.
                if (CheckWorkSpaceLoad == false)
                {
                    // set form properties
                    SetAttributes();
                }
                else
                {
                    // in case of restore, default size is it's maximum size
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }

                if (CheckWorkSpaceLoad == true)
                {
                    // In the restore path, each saved string is applied only when it is non-empty,
                    // non-null and not the "~" marker, and, for combos, only when it is already
                    // one of the items. An unknown or unset value leaves the current selection
                    // unchanged.
                    if (ExchangeName != "" && ExchangeName != null && ExchangeName != "~" && m_TPComboBoxExchange.Items.Contains(ExchangeName) == true)
                        m_TPComboBoxExchange.Text = ExchangeName;
                    if (Symbol != "" && Symbol != null && Symbol != "~" && m_TPComboBoxFormula.Items.Contains(Symbol) == true)
                        m_TPComboBoxFormula.Text = Symbol;
                    if (Period != "" && Period != null && Period != "~" && m_TPComboBoxPeriod.Items.Contains(Period) == true)
                        m_TPComboBoxPeriod.Text = Period;
                    // A zero price ("0" or "0.0") or a zero volume counts as unset and leaves the
                    // filter box as it is.
                    if (Value != "0" && Value != "0.0" && Value != "" && Value != null && Value != "~")
                        m_TextBoxPriceFilter.Text = Convert.ToString(Value);
                    if (Volume != "0" && Volume != "" && Volume != null && Volume != "~")
                        m_TextBoxVolumeFilter.Text = Convert.ToString(Volume);
                    // Yield, LeftCollapsed and RightCollapsed are applied only when true, so a
                    // saved false keeps the control's current check state.
                    if (Yield == true)
                        m_SelectDateCheckBox.Checked = Yield;
                    if (LeftCollapsed == true)
                        m_MenuItemUserDefined.Checked = LeftCollapsed;
                    if (RightCollapsed == true)
                        m_MenuItemPreDefined.Checked = RightCollapsed;
                    // Unlike the flags above, CheckedColor is applied both ways, so the
                    // reset-color box always ends up matching the saved value.
                    if (CheckedColor == true)
                        m_ResetColorCheckBox.Checked = CheckedColor;
                    else
                        m_ResetColorCheckBox.Checked = false;
                    // The portfolio combo's MouseEnter handler runs with null arguments before the
                    // saved Source is looked up. The Contains check therefore sees whatever items
                    // that handler leaves in the list.
                    m_TPComboBoxPortfolio_MouseEnter(null, null);
                    if (Source != "" && Source != null && Source != "~" && m_TPComboBoxPortfolio.Items.Contains(Source) == true)
                        m_TPComboBoxPortfolio.SelectedItem = Source;
                }

                // Get User Id
                CUIFunctions.GetUserId(ref m_strUserID);

                #region m_ButtonLinkUnlink Button Background Image Setting
                // When linked, the button shows the Unlink image and tooltip and the form attaches
                // its link event. Otherwise it shows the Link image and tooltip, and no event is
                // attached here.
                if (IsLinkEqPivotPointReport == true)
                {
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                    // Attach Sync Event with form
                    AttachLinkEvent(this);
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
                #endregion

                // Form the Request File and Send the Request
                m_BtnApply_Click(null, null);

                // The restore flag is cleared only after every step above finishes without an
                // exception. If a step throws, the catch leaves the flag as it was.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "CFrmEQPivotPointReport_Load()", ex.Message, 1);
            }
        }

        private void CFrmEQPivotPointReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape is tested first and closes the form. Zoom accepts both the numeric-keypad
                // and main-row plus and minus keys, but only with Ctrl held.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                    //Ctrl++ keydown event
                else if ((e.Control && e.KeyCode == Keys.Add) ||
                    (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                    //Ctrl+- keydown event
                else if ((e.Control && e.KeyCode == Keys.Subtract) ||
                    (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    m_BtnApply_Click(null, null);
                }
                else if ((e.Control) && (e.KeyCode == Keys.F3))
                {
                    m_BtnMultipleSource_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "CFrmEQPivotPointReport_KeyDown()", ex.Message, 1);
            }
        }

        public void CFrmEQPivotPointReport_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void CFrmEQPivotPointReport_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // When the form is shown and IsNormal is false, the refresh timer restarts and a
                // new request is built and sent. Hiding the form stops the timer, so no refreshes
                // run while the window is invisible.
                if (this.Visible == true)
                {
                    if (IsNormal == false)
                    {
                        // start refresh timer
                        m_TimerRefresh.Start();

                        // Send Request
                        FormAndProcessRequest();
                    }
                }
                else
                {
                    // stop refresh timer
                    m_TimerRefresh.Stop();
                }
                // Clearing IsNormal on every change means only the first visibility change after
                // Load is skipped; each later show sends a request.
                IsNormal = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "CFrmEQPivotPointReport_VisibleChanged()", ex.Message, 1);
            }
        }

        #endregion Form Events

        #region window name-
        /// <summary>
        /// Function to know the Window Name.
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            return "CFrmEQPivotPointReport";
        }

        #endregion window name-

        #region Set Attributes

        /// <summary>
        /// Function to set Form Attributes on Initial load
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Setting Profile for Filter
                m_bIsFirstTime = true;
                // m_bIsFirstTime stays true while the multiple-source handler, column profile,
                // visual settings and combos are set up, and is cleared before the data table is
                // built. If any of those steps throws, the catch leaves it true.
                this.Tag = TERMINAL_EQUITY_PIVOT_POINT;
                m_BtnMultipleSource_Click(null, null);

                #region  get grid view fields and heading and set in grid view
                // Column info is read from the web UI settings only when none is held yet. Either
                // way, the profile is then applied to the grid.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                // update column profile in grid view
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Key, SymbolForChart and SeriesForChart stay in the data but are hidden from
                // view. Each is hidden only if the column profile created it, hence the Contains
                // checks.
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

                // visual settings
                this.ContextMenuStrip = m_ContextMenuStrip;

                // When VisualSettings is non-null, the structure already held in
                // m_objVisualSettingWorkSpace is applied. Otherwise settings are read from the web
                // settings, kept as the workspace copy, and applied.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSettingStructure = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSettingStructure);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                this.ContextMenuStrip = m_ContextMenuStrip;
                #endregion get grid view fields and heading and set in grid view

                // Fill combobox for Exchange
                FillExchangeComboBox();

                // Fill combobox for Formula
                FillFormulaComboBox();

                // Fill combobox for Period
                FillPeriodComboBox();

                // Fill combobox for Portfolio
                #region fill list of admin portfolios
                m_TPComboBoxPortfolio.Items.Clear();
                // The portfolio list is rebuilt here with only the -SELECT- placeholder, which is
                // selected.
                m_TPComboBoxPortfolio.Items.Add(TERMINAL_PIVOT_POINT_SELECT);
                m_TPComboBoxPortfolio.SelectedIndex = 0;
                #endregion fill list of portfolios

                #region Applying GridView Check and Visibility
                //// Applying Title, Label and Header Visibility On Form Layout
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                // The menu check marks copy the inherited header, title, float and label flags, so
                // the context menu reflects the current layout.
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                #endregion

                m_bIsFirstTime = false;

                // Data Table is used to Display Data in Grid View
                // Columns of the Grid are added in Datable
                #region add columns for datatable
                m_objDataTable.Columns.Add("sDescription");
                // Columns are added without a DataType, so every cell holds a string, including
                // the pivot levels R1 to R3, PP and S1 to S3. A second call to SetAttributes would
                // hit a duplicate column name and end in the catch.
                m_objDataTable.Columns.Add("LastTradedPrice");
                m_objDataTable.Columns.Add("OpenPrice");
                m_objDataTable.Columns.Add("HighPrice");
                m_objDataTable.Columns.Add("LowPrice");
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_CLOSE_PRICE);
                m_objDataTable.Columns.Add("Volume");
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_PREVIOUS_HIGH);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_PREVIOUS_LOW);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_PREVIOUS_CLOSE);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_PREVIOUS_VOLUME);
                m_objDataTable.Columns.Add("PercentChange");
                m_objDataTable.Columns.Add("R1");
                m_objDataTable.Columns.Add("R2");
                m_objDataTable.Columns.Add("R3");
                m_objDataTable.Columns.Add("PP");
                m_objDataTable.Columns.Add("S1");
                m_objDataTable.Columns.Add("S2");
                m_objDataTable.Columns.Add("S3");
                m_objDataTable.Columns.Add("nScripCode");
                m_objDataTable.Columns.Add("Key");
                m_objDataTable.Columns.Add("SymbolForChart");
                m_objDataTable.Columns.Add("SeriesForChart");
                #endregion add columns for datatable
                // The table must be attached before cloning, because DataSet.Clone copies only the
                // schema. The backup gets the same 23 columns with no rows, and it is the set
                // passed to the Excel export.
                m_objDataSet.Tables.Add(m_objDataTable);
                m_objDataSetBkp = m_objDataSet.Clone();
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("CFrmEQPivotPointReport", "SetAttributes()", ex.Message, 1);
            }
        }

        #endregion Set attributes

        #region Context Menu Strip Events

        /// <summary>
        /// This is the Print Preview function for
        /// the window
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints the form before the preview is built.
                this.Refresh();

                // The heading is "<Tag> >> <report name>" followed by a newline. For example, with
                // period type Weekly and formula Avg(P.High + P.Low + P.Close), the second line
                // reads "<period label> : Weekly >> <formula label> : Avg(P.High + P.Low +
                // P.Close)".
                string l_Time = (this.Tag).ToString() + " >> " + m_strReportName + "\n";
                if (m_strFormulaType != TERMINAL_PIVOT_POINT_SELECT && m_strFormulaType != "")
                {
                    l_Time = l_Time + m_LabelPeriod.Text + " : " + m_strPeriodType + " >> " + m_LabelFormula.Text + " : " + m_strFormulaType;
                }
                // Tag is set in SetAttributes. If it is still null, ToString throws and the catch
                // only logs the error, so no preview appears.
                SetPrinterParameters(m_dgvGridView, (this.Tag).ToString(), l_Time);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// This is the Print function for form.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds the same two-part heading as the preview, without calling Refresh first.
                string l_Time = (this.Tag).ToString() + " >> " + m_strReportName + "\n";
                if (m_strFormulaType != TERMINAL_PIVOT_POINT_SELECT && m_strFormulaType != "")
                {
                    l_Time = l_Time + m_LabelPeriod.Text + " : " + m_strPeriodType + " >> " + m_LabelFormula.Text + " : " + m_strFormulaType;
                }
                SetPrinterParameters(m_dgvGridView, (this.Tag).ToString(), l_Time);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemPrint_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// This is the Export to Excel function for
        /// the window.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // After the report name this heading uses " >> " instead of a newline, so the
                // period and formula follow on the same line.
                string l_strWindowName = this.Tag.ToString() + " >> " + m_strReportName + " >> ";

                if (m_strFormulaType != TERMINAL_PIVOT_POINT_SELECT && m_strFormulaType != "")
                {
                    l_strWindowName = l_strWindowName + m_LabelPeriod.Text + " : " + m_strPeriodType + " >> " + m_LabelFormula.Text + " : " + m_strFormulaType;
                }
                // The schema-only backup set is what gets passed here, not m_objDataSet, together
                // with the grid and a fixed title.
                l_objExportToExcel_m_objEventGetCSVString(m_objDataSetBkp, m_dgvGridView, this, "Equity Pivot Point", l_strWindowName, "");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "exportToExcelToolStripMenuItem_Click()", ex.Message, 1);
            }
        }


        #endregion Context Menu Strip Events

        #endregion Reg Events

        /// <summary>
        /// //This function will be called to Fill the Exchange combobox
        /// </summary>
        /// <returns></returns>
        private short FillExchangeComboBox()
        {
            try
            {
                // Items are cleared first, so the method can run again. Segments are tried in the
                // order 4, 3, 34, and each is added only when the privilege call returns 1.
                m_TPComboBoxExchange.Items.Clear();
                // Holds the segment number of the last added item whose text equals
                // m_strPreferredExchange, or -1 when none matched. Below, only whether it is -1
                // matters.
                short l_nSetExchangeInCombo = -1;
                string l_strSegmentString = "";
                if ((short)1 == CUIFunctions.IsUserPrivilegesAllowed((short)4, (short)1))
                {
                    l_strSegmentString = TickerPlant_Common.CCommonFunctions.GetStringForSegment(4);
                    m_TPComboBoxExchange.Items.Add(l_strSegmentString);
                    if (l_strSegmentString.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSetExchangeInCombo = 4;
                    }
                }

                if ((short)1 == CUIFunctions.IsUserPrivilegesAllowed((short)3, (short)1))
                {
                    l_strSegmentString = TickerPlant_Common.CCommonFunctions.GetStringForSegment(3);
                    m_TPComboBoxExchange.Items.Add(l_strSegmentString);
                    if (l_strSegmentString.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSetExchangeInCombo = 3;
                    }
                }

                if ((short)1 == CUIFunctions.IsUserPrivilegesAllowed((short)34, (short)3))
                {
                    l_strSegmentString = TickerPlant_Common.CCommonFunctions.GetStringForSegment(34);
                    m_TPComboBoxExchange.Items.Add(l_strSegmentString);
                    if (l_strSegmentString.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSetExchangeInCombo = 34;
                    }
                }

                // If no segment is permitted, the combo stays empty and the method returns -1
                // without selecting anything.
                if (m_TPComboBoxExchange.Items.Count <= 0)
                {
                    return -1;
                }

                // For example, if segments 4 and 3 are allowed and the preferred text equals
                // segment 3's string, the items are [segment 4, segment 3] and the marker becomes
                // 3. Setting Text then selects the second item. With no match, the first item is
                // selected.
                if (l_nSetExchangeInCombo == -1)
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else
                {
                    // An empty preferred name falls back to index 0 instead of setting Text.
                    if (m_strPreferredExchange.CompareTo("") == 0)
                    {
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                    else
                    {
                        m_TPComboBoxExchange.Text = m_strPreferredExchange;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures also return -1, so the return value alone cannot tell an empty list
                // from an exception.
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "FillExchangeComboBox()", ex.Message, 1);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// //This function will be called to Fill the Formula combobox
        /// </summary>
        /// <returns></returns>
        private short FillFormulaComboBox()
        {
            try
            {
                // Unlike FillExchangeComboBox, items are appended without clearing the list first.
                // Index 0, the placeholder, is selected by default.
                m_TPComboBoxFormula.Items.Add(TERMINAL_PIVOT_POINT_SELECT);
                m_TPComboBoxFormula.Items.Add(PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3_TEXT);
                m_TPComboBoxFormula.Items.Add(PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4_TEXT);
                m_TPComboBoxFormula.Items.Add(PIVOT_POINT_HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3_TEXT);
                m_TPComboBoxFormula.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "FillFormulaComboBox()", ex.Message, 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// //This function will be called to Fill the Period combobox
        /// </summary>
        /// <returns></returns>
        private short FillPeriodComboBox()
        {
            try
            {
                // These items are also appended without clearing. Daily, at index 0, becomes the
                // default period.
                m_TPComboBoxPeriod.Items.Add(TERMINAL_PIVOT_POINT_DAILY);
                m_TPComboBoxPeriod.Items.Add(TERMINAL_PIVOT_POINT_WEEKLY);
                m_TPComboBoxPeriod.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "FillPeriodComboBox()", ex.Message, 1);
                return -1;
            }
            return 0;
        }
    }
}
