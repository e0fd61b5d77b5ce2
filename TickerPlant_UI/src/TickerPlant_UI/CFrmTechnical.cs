/*
 * Shows a paged grid of technical indicator values for one equity exchange, optionally narrowed to
 * a portfolio, and refreshes it on a timer. Apply maps the chosen exchange to segment and
 * instrument ids and FormAndProcessRequest builds the request. Apply is also run by the Enter key
 * and at the end of SetAttributes. The base async cycle then calls ProcessFunctionAsync, which
 * fills m_objDataSetMain, and CallBackOnMainThread filters that data by portfolio keys, splits it
 * into pages of 100 rows and binds one page. The grid, paging buttons, export, print, chart and
 * quote handlers all read the shared m_objDataSetMain, page counters and m_strExchangeName. Each
 * Tick stops the refresh timer before requesting again, and the timer is restarted only when a
 * response has been processed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_UI;

using Excel = Microsoft.Office.Interop.Excel;

using FennoRel;


namespace TickerPlant_UI
{
    public partial class CFrmTechnical : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        // Header tooltips of the indicator columns (no file gives their texts: each names its indicator).
        private const string TERMINAL_TOOLTIP_COLUMN_20_DMA = "20 Day Moving Average";
        /// <summary>
        /// Each tooltip constant is attached in UpdateColumnProfileInGridView to the header whose
        /// profile column name matches; for example, a column named 50DMA gets
        /// TERMINAL_TOOLTIP_COLUMN_50_DMA.
        /// </summary>
        private const string TERMINAL_TOOLTIP_COLUMN_50_DMA = "50 Day Moving Average";
        private const string TERMINAL_TOOLTIP_COLUMN_100_DMA = "100 Day Moving Average";
        private const string TERMINAL_TOOLTIP_COLUMN_200_DMA = "200 Day Moving Average";
        private const string TERMINAL_TOOLTIP_COLUMN_20_EMA = "20 Day Exponential Moving Average";
        private const string TERMINAL_TOOLTIP_COLUMN_50_EMA = "50 Day Exponential Moving Average";
        private const string TERMINAL_TOOLTIP_COLUMN_100_EMA = "100 Day Exponential Moving Average";
        private const string TERMINAL_TOOLTIP_COLUMN_200_EMA = "200 Day Exponential Moving Average";
        private const string TERMINAL_TOOLTIP_COLUMN_ADX = "Average Directional Index";
        private const string TERMINAL_TOOLTIP_COLUMN_MACD = "Moving Average Convergence Divergence";
        private const string TERMINAL_TOOLTIP_COLUMN_MACD_SIGNAL = "MACD Signal Line";
        private const string TERMINAL_TOOLTIP_COLUMN_RSI = "Relative Strength Index";
        private const string TERMINAL_TOOLTIP_COLUMN_PSAR = "Parabolic SAR";
        private const string TERMINAL_TOOLTIP_COLUMN_SUPER_TREND = "Super Trend";

        // Members of this window (as the other report windows declare them).
        private Point m_objLocationPrevLocWorkSpace;
        /// <summary>
        /// Holds the size captured at construction, on Load and each time the grid context menu
        /// opens. The Title toggle writes it back to Size after changing ControlBox and Text.
        /// </summary>
        private Size m_objSizePrevWorkSpace;

        // Members of this window (as the other report windows declare them).
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread. It is started only in
        /// CallBackOnMainThread and stopped in Tick and FormClosing, so after each stop it stays
        /// idle until the next response has been processed.
        /// </summary>
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// FillExchangeComboBox compares this value with each exchange it adds. While it is empty
        /// no exchange matches, nExchange stays -1 and the first item in the combo is selected.
        /// </summary>
        private string m_strPreferredExchange = "";

        #region MemberDeclarations

            #region Const
        /// <summary>
        /// Goes between the base title and the last update time in the window title, Tag, print
        /// titles and export title; the time is followed by " IST".
        /// </summary>
        private const string SOLVELIA_LUT = " - LUT : ";
        private const string SOLVELIA_EQUITY_SCRENER = "Equity - Screener >> ";
        /// <summary>
        /// Separator used to build the user-defined portfolio folder path. The char separators
        /// below split full file names into path parts and then into name and extension.
        /// </summary>
        public const string TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH = @"\";
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOT = '.';
        /// <summary>
        /// Suffixes appended to predefined index names in the portfolio combo, one per exchange.
        /// For example, an index name ABC returned for LORVADEX_EXCHANGE_NSE_EQUITY is listed as
        /// #ABC.N.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_BSE_INDEX_NAME = ".B";
        public const string TERMINAL_QUERY_MODULE_NSE_INDEX_NAME = ".N";
        public const string TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME = ".SX";
        /// <summary>
        /// Placeholder always put at index 0 of the portfolio combo. Apply treats index 0 as no
        /// portfolio, so this entry never turns filtering on.
        /// </summary>
        public const string TERMINAL_SOLVELIA_SELECT = "-SELECT-";
        /// <summary>
        /// Exchange names as they appear in the exchange combo. The same strings choose segment and
        /// instrument ids in Apply and Refresh, the chart text in the Chart handler, and the
        /// predefined index list in the portfolio handlers.
        /// </summary>
        private const string LORVADEX_EXCHANGE_NSE_EQUITY = "NSE";
        private const string LORVADEX_EXCHANGE_BSE_EQUITY = "BSE";
        private const string LORVADEX_EXCHANGE_MCXSE_EQUITY = "MCX-SX";
        private const string TERMINAL_COLUMN_CONTRACT_TYPE = "CONTRACTTYPE";
        private const string TERMINAL_COLUMN_STRIKE_PRICE = "STRIKEPRICE";
        private const int TERMINAL_SOLVELIA_NUMBER_ZERO = 0;
        private const int TERMINAL_SOLVELIA_NUMBER_ONE = 1;
        /// <summary>
        /// Rows per page. CallBackOnMainThread divides the row count by
        /// TERMINAL_SOLVELIA_NUMBER_DOUBLE_HUNDRED, while FillGridViewFromDataSet slices pages by
        /// this value, so the two must stay equal. With 50 here and 100 there, 250 rows would give
        /// 3 pages that show only rows 0 to 149.
        /// </summary>
        private const int TERMINAL_SOLVELIA_MAX_RECORD_FOR_PAGING = 100;
        private const double TERMINAL_SOLVELIA_NUMBER_DOUBLE_HUNDRED = 100d;
        private const string TERMINAL_SOLVELIA_PRECISION_FOUR = "0.0000";
        private const string TERMINAL_SOLVELIA_PRECISION_TWO = "0.00";
        /// <summary>
        /// ConvertToDateTime produces this format. CallBackOnMainThread then parses it again and
        /// re-formats it with TERMINAL_SOLVELIA_DATE_TIME_FORMAT_7, so titles show the day, the
        /// full month name and the year, with no time.
        /// </summary>
        private const string TERMINAL_SOLVELIA_DATE_TIME_FORMAT_6 = "ddMMMyyyy HH:mm:ss";
        private const string TERMINAL_SOLVELIA_DATE_TIME_FORMAT_7 = "dd-MMMM-yyyy";
            #endregion

            #region MemberCOMObjects.
        System.Threading.Timer m_TimerGrid;
        TimerCallback m_TimerCallBackGrid;
            #endregion

            #region MemberVaribales
        int m_nIndexCount;
        string m_strSearchGrid = "";
        DataView m_objDataView = new DataView();
        ManualResetEvent m_MREWndHandleSync = new ManualResetEvent(true);
        /// <summary>
        /// Collects the distinct Key values of the rows shown for Export To MarketWatch. It is
        /// cleared after each export, so the next export starts empty.
        /// </summary>
        ArrayList m_objKeyArrayList = new ArrayList();

        ArrayList m_objArrayKeyCollection = new ArrayList();
        string m_strReportTitle = "";
        string m_strSortColName = "";
        double m_nClickCount = 0;
        string m_strFolderPath = "";
        System.Data.DataSet m_DataSetForTempRelations;
        System.Data.DataTable m_DataTableForRelations;
        string m_strTempRelationName = "";
        int m_nTotalRelationCount = 0;
        int m_nCurrentRelationCount = 0;
        /// <summary>
        /// Holds the last update time from the response's second table, in day-month-year form. It
        /// is reset to empty at the start of every callback and stays empty when no timestamp
        /// arrives, which drops the LUT suffix from titles.
        /// </summary>
        string m_strLastUpdateTime = "";
        string m_strLastUpdateTimeTitle = "";
        private string m_strValueFilter = "";
        /// <summary>
        /// Exchange text captured by Apply. FormAndProcessRequest, Refresh, the export and print
        /// titles and the Chart handler all read it, so changing the combo without pressing Apply
        /// leaves them on the previous exchange.
        /// </summary>
        string m_strExchangeName = "";
        /// <summary>
        /// Portfolio name taken from the combo by Apply and passed to the portfolio event through
        /// FillKeyInArrayList.
        /// </summary>
        private string m_strPortfolioName = "";
        /// <summary>
        /// Set by Apply when a real portfolio is chosen. It makes CallBackOnMainThread keep only
        /// rows whose Key is in m_objProfileKeyCollection, and it makes Refresh reload the keys
        /// before requesting.
        /// </summary>
        bool m_bIsPortfolioApplied = false;

        public string m_strTilteFromWorkSpace = "";
        public string m_strFormName = "CFrmTechnical";

        /// <summary>
        /// Request built by FormAndProcessRequest. ProcessFunctionAsync reads it from this field,
        /// because ProcessWebRequest does not pass its argument on.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;

        /// <summary>
        /// Set from the exchange name in Apply and Refresh and copied into every request. If the
        /// exchange name matches none of the three constants, the previous values are kept.
        /// </summary>
        private int m_nSegmentId;
        private int m_nInstrumentId;
        private int m_nMsgTimeStamp;
        /// <summary>
        /// Whole-number font size last set by the zoom buttons. It is copied into the workspace
        /// visual settings so the size is saved with them.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// While this is zero, FillExchangeComboBox requires the index-script search privilege
        /// before it lists any exchange.
        /// </summary>
        private int m_nScreenerReportType = 0;
        private int m_nScreenerReportTypeValue = 0;
        private long m_nVolumeFilter = 0;

        CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Message type and view name sent with every Chart request by fireApplychartevent.
        /// </summary>
        private int m_nMsgType = (int)WebServiceConstant.MsgType.TERMINAL_TECHNICAL_COMPACT;
        string m_strViewType = "CompactChart";
        ArrayList m_objSegmentInstKeyArrayList = new ArrayList();
        /// <summary>
        /// Keys of the applied portfolio, checked with ContainsKey against each row's Key column.
        /// Apply clears it before raising the portfolio event. If it is still empty when a response
        /// arrives in portfolio mode, the grid shows no rows.
        /// </summary>
        public Hashtable m_objProfileKeyCollection = new Hashtable();
        /// <summary>
        /// Latest response and the source of every page, export and column rebuild. Apply replaces
        /// it with a new DataSet, and ProcessFunctionAsync locks it and passes it by reference to
        /// be filled.
        /// </summary>
        private DataSet m_objDataSetMain = null;
        /// <summary>
        /// Shows "Link" or "Unlink" on the link button to match the current link state.
        /// </summary>
        private ToolTip m_objToolTip = new ToolTip();
        private bool m_bIsFilterCollapsed = false;
        /// <summary>
        /// Link state, also exposed as IsLinkTechnical. It picks the link button image and the menu
        /// text, and it decides whether a grid double click is forwarded to the base handler.
        /// </summary>
        public bool m_bIsLinkTechnical = false;
              
        #region Variables

        public bool IsLinkTechnical
        {
            get { return m_bIsLinkTechnical; }
            set { m_bIsLinkTechnical = value; }
        }

        /// <summary>
        /// One-based page shown in the grid. It is reset to 1 on every response and clamped to
        /// TotalPage by ChangeCounterInfo.
        /// </summary>
        public int CurrentPage
        {
            get { return m_nCurrentPage; }
            set { m_nCurrentPage = value; }
        }

        /// <summary>
        /// Number of pages: 1 for up to 100 rows, otherwise the row count divided by 100 and
        /// rounded up, so 101 rows give 2 pages.
        /// </summary>
        public int TotalPage
        {
            get { return m_nTotalPage; }
            set { m_nTotalPage = value; }
        }
        private DataSet m_objDataSet = new DataSet();
        private DataSet m_objDataSetBkp = new DataSet();
        /// <summary>
        /// The paging handlers write these backing fields directly at times and go through the
        /// properties at other times; both paths change the same values.
        /// </summary>
        private int m_nCurrentPage = 1;
        private int m_nTotalPage = 1;

        #endregion

        #endregion Variables

        #endregion

        #region Delegates

        /// <summary>
        /// Raised with an empty list that the host fills with predefined index names for the
        /// exchange named by LORVADEX_EXCHANGE_BSE_EQUITY. The list is sorted and shown with the .B
        /// suffix.
        /// </summary>
        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;

        /// <summary>
        /// Raised with an empty list that the host fills with index names for
        /// LORVADEX_EXCHANGE_NSE_EQUITY. Named futures entries are removed and the rest are shown
        /// with the .N suffix.
        /// </summary>
        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;

        /// <summary>
        /// Raised with an empty list that the host fills with index names for
        /// LORVADEX_EXCHANGE_MCXSE_EQUITY. The three MCX FUT entries are removed and the rest are
        /// shown with the .SX suffix.
        /// </summary>
        public delegate void m_objGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEEQIndexMaster);
        public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames;
        
        /// <summary>
        /// FillKeyInArrayList raises this with this form and the portfolio name. The ArrayList
        /// passed by reference is not read afterwards, while CallBackOnMainThread filters by
        /// m_objProfileKeyCollection.
        /// </summary>
        public delegate void ApplyPortfolioProfile(CFrmTechnical f_objTechnical, string f_strPortfolioName, ref ArrayList f_objKeyCollection);
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;
        public delegate void m_objQRGetNSESeriesFromFTCode(int f_nFTCode, ref string f_strSeries);
        public event m_objQRGetNSESeriesFromFTCode m_eventQRGetNSESeriesFromFTCode;
        /// <summary>
        /// Linked is raised with this form when linking turns on, from the button, the menu or a
        /// SetAttributes restore. Unlinked is raised when it turns off, and also on every
        /// FormClosing.
        /// </summary>
        public delegate void m_DelLinked(Form m_objForm);
        public delegate void m_DelUnlinked(Form m_objForm);
        public event m_DelLinked m_eventLinked;
        public event m_DelUnlinked m_eventUnlinked;


        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent runs first, so m_dgvGridView exists before SetGridProperties and
        /// before its Location is read. Size comes from the base values m_nWidth and m_nHeight and
        /// is also recorded as m_objSizePrevWorkSpace. Tag holds the plain title because the Title
        /// toggle rebuilds Text from Tag and Print passes Tag as a title; CallBackOnMainThread
        /// later appends the update time to it.
        /// </summary>
        public CFrmTechnical()
        {
            InitializeComponent();

            //Generate Grid Properties
            SetGridProperties(m_dgvGridView, false);

            Size = new Size(m_nWidth, m_nHeight);
            // Records the grid's starting vertical position in the base field
            // m_nGridViewStartYLocation.
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objSizePrevWorkSpace = Size;

            this.SetUIChartAndMarketWatchProperties(true, true, true, true);

            IsLink = true;

            this.Text = "Quantitative Analysis - Technicals";
            this.Tag = "Quantitative Analysis - Technicals";
        }

       
        #endregion Constructor

        #region EventHandler

        /// <summary>
        /// A new window runs SetAttributes, which ends by calling Apply and so sends the first
        /// request. A workspace restore skips it here, and if the window was saved maximised, the
        /// restore size and location fall back to their defaults. The flag is cleared afterwards,
        /// so later SetAttributes calls skip the workspace restore block.
        /// </summary>
        private void CFrmTechnical_Load(object sender, EventArgs e)
        {
            try
            {
                m_objSizePrevWorkSpace = this.Size;

                if (this.CheckWorkSpaceLoad == false)
                {                   
                    SetAttributes();
                }
                else if (m_bMaximize == true)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }

                this.CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {                
                CErrorLog.WriteLog(m_strFormName, "CFrmDailyPriceTrend_Load()", ex.Message, 3);
            }
        }


        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form before the focused
        /// control: Enter in the label box also runs Apply, and Escape closes the window. Ctrl with
        /// either plus key zooms in and Ctrl with either minus key zooms out. The grouping works
        /// because &amp;&amp; binds tighter than ||.
        /// </summary>
        private void CFrmTechnical_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

                if ((e.Control) && (e.KeyCode == Keys.Add) || (e.Control) && (e.KeyCode == Keys.Oemplus))
                {
                    this.m_BtnZoomIn_Click(sender, e);
                }
                else if ((e.Control) && (e.KeyCode == Keys.Subtract) || (e.Control) && e.KeyCode == Keys.OemMinus)
                {
                    this.m_BtnZoomOut_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    this.m_BtnApply_Click(null, null);
                }
            }
            catch (Exception ex)
            {               
                CErrorLog.WriteLog(m_strFormName, "CFrmTechnical_KeyDown()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Opens a modal settings dialog seeded from the current grid and label appearance. Its
        /// IntializeNewVisualSettings event calls m_objVisualSettings_SetNewVisualSettings, which
        /// applies the settings and closes the dialog. A new dialog is built on each click and
        /// disposed when ShowDialog returns.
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
            catch (Exception ex)
            {             
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Takes a snapshot of the current colours, fonts and border style. If a read throws, the
        /// partly filled structure is still returned after logging. The cell font size comes from
        /// DefaultCellStyle, which zoom changes, while the font name and style come from the grid
        /// Font.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objSettingStructure = new CVisualSettingStructure();
            try
            {
                objSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                objSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                objSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
                objSettingStructure.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objSettingStructure.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                objSettingStructure.m_stLblBackColor = this.m_TextBoxLabel.BackColor;
                objSettingStructure.m_stLblForeColor = this.m_TextBoxLabel.ForeColor;
                objSettingStructure.m_strLblFontName = this.m_TextBoxLabel.Font.Name;
                objSettingStructure.m_nLblFontSize = this.m_TextBoxLabel.Font.Size;
                objSettingStructure.m_nLblFontStyle = this.m_TextBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {                
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, 3);
            }
            return objSettingStructure;
        }

        /// <summary>
        /// Rounds the current cell font size to a whole number, then adds 2 only while it is 20 or
        /// less, so the largest size is 22; for example, 8.25 becomes 8 and then 10. Cell and
        /// header fonts both change. The size is copied into the workspace settings even when no
        /// step was taken.
        /// </summary>
        private void m_BtnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                }
                if (this.m_objVisualSettingWorkSpace != null)
                {
                    this.m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
                
            }
            catch (Exception ex)
            {              
                CErrorLog.WriteLog(m_strFormName, "m_BtnZoomIn_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Subtracts 2 only from sizes of 10 or more, so 10 becomes 8 while a rounded 9 stays 9.
        /// Both the cell and header fonts change, and the result is copied into the workspace
        /// settings like zoom in.
        /// </summary>
        private void m_BtnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                }
                if (this.m_objVisualSettingWorkSpace != null)
                {
                    this.m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
                
            }
            catch (Exception ex)
            {               
                CErrorLog.WriteLog(m_strFormName, "m_BtnZoomOut_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Clicking the header strip brings this child window to the front, as a mouse-up on the
        /// grid and the zoom buttons also do.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {             
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Enter asks the body panel for focus to leave the heading box. Any other key first clears
        /// the placeholder heading, so the keystroke starts fresh text. The comparison is exact,
        /// which works with the upper-case placeholder because the box forces upper case.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    this.m_PanelBody.Focus();
                }
                else
                {
                    if (this.m_TextBoxLabel.Text == "ENTER HEADING HERE")
                    {
                        this.m_TextBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {             
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Selects the whole placeholder so the first keystroke replaces it, and switches to menu
        /// colours while the user edits. LostFocus puts the saved label colours back.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.m_TextBoxLabel.Text.Trim() == "ENTER HEADING HERE")
                {
                    this.m_TextBoxLabel.SelectAll();
                }
                this.m_TextBoxLabel.BackColor = SystemColors.Menu;
                this.m_TextBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception ex)
            {             
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Copies every edit into the base m_strLabel, which SetAttributes writes back into the box
        /// when the window is restored.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = this.m_TextBoxLabel.Text;
            }
            catch (Exception ex)
            {               
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Restores the label colours from m_objVisualSettingWorkSpace, which SetAttributes or the
        /// visual settings dialog sets. If that object is null, the exception is logged and the
        /// editing colours remain.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.m_TextBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                this.m_TextBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {               
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, 3);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {              
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", ex.Message, 3);
            }
        }

        /// <summary>
        /// On a right click, this calls the Opening handler directly to refresh the menu items,
        /// then selects the cell under the pointer. Chart, Get Quote and Time And Sales read the
        /// row of the first selected cell, so they act on the clicked row. Clicks on headers or
        /// empty space give negative indexes and change no selection.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTest = m_dgvGridView.HitTest(e.X, e.Y);
                    if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                        m_dgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                }
            }
            catch (Exception ex)
            {               
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Only drags with the left button held are forwarded to the base move handler.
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
            catch (Exception ex)
            {                
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseMove()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Rebuilds the column profile from the grid after a column moves, so the saved order and
        /// the lookup in ColumnWidthChanged follow the new display positions.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }
            catch (Exception ex)
            {              
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Writes the new width into the profile entry at the column's display position, not its
        /// index in Columns. If that position is out of range or no profile exists, the catch logs
        /// the exception and the width is not recorded.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {              
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Export Excel is enabled only when the technical search privilege is granted, the grid
        /// has rows and more than three columns, and CUIFunctions.ExportToExcel is set; any failed
        /// test disables it. The link item reads Unlink while linked. The current Size is saved
        /// here so the Title toggle can restore it.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed((int)PrivilegeConstants.PrivilegeGroupId.PRIVILEGE_SEARCH, (int)PrivilegeConstants.PrivilegeSearchSubGroupId.PRIVILEGE_SEARCH_GROUP_TECHNICAL) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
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

                if (this.IsLinkTechnical == true)
                {
                    this.m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
                }
                else if (this.IsLinkTechnical == false)
                {
                    this.m_ToolStripMenuItemLinkUnlink.Text = "Link";
                }

                m_objSizePrevWorkSpace = this.Size;
            }
            catch (Exception ex)
            {             
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Each ScrollBars item passes its own mode to SetScrollBars, which also moves the check
        /// mark to the chosen item.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {              
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {             
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {              
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {               
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Checking saves the position and detaches the window from its MDI parent before calling
        /// FloatChildWindow(true). Unchecking puts the saved position back before
        /// FloatChildWindow(false). SetAttributes replays m_bIsFloatWindow by assigning Checked,
        /// which fires this handler again only when the value changes.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    m_objLocationPrevLocWorkSpace = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objLocationPrevLocWorkSpace;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {             
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Hiding clears Text and the control box. Showing rebuilds Text from Tag, which
        /// CallBackOnMainThread keeps current with the update time. In both cases Size is then
        /// reset to m_objSizePrevWorkSpace.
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
                this.Size = m_objSizePrevWorkSpace;
            }
            catch (Exception ex)
            {              
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Panel visibility and m_bIsHeaderVisible change together, so SetAttributes can replay the
        /// state through the menu check.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    this.m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    this.m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception ex)
            {            
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Label panel visibility and m_bIsLabelVisible change together, so SetAttributes can
        /// replay the state through the menu check.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked == true)
                {
                    this.m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    this.m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception ex)
            {              
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, 3);
            }
        }

        /***************************************************************************************
           Function Name : m_ToolStripMenuItemExportExcel_Click
           Description: If user clicks on Toolstripmenu items then this functionality works.
           Exported to excel passing the colstruct, GridView instances
           Arguments Passed:None
           Return Value:None
       ***************************************************************************************/
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The title carries the singular Technical, the exchange, and, when a timestamp
                // arrived, the LUT suffix, the update time and " IST".
                string _strExportToExcelTitle = "";
                if (m_strLastUpdateTime != "")
                    _strExportToExcelTitle = "Quantitative Analysis - Technical - " + m_strExchangeName + SOLVELIA_LUT + m_strLastUpdateTime + " IST";
                else
                    _strExportToExcelTitle = "Quantitative Analysis - Technical - " + m_strExchangeName;
                // The base static field is set to the form name and then passed as its own
                // argument next to the built title.
                frmUIBase.m_strExportToExcelTitle = this.m_strFormName;
                l_objExportToExcel_m_objEventGetCSVString(m_objDataSetMain, m_dgvGridView, this, frmUIBase.m_strExportToExcelTitle, _strExportToExcelTitle, "");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportExcel_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Lists only the exchanges whose segment privilege check returns 1, in the order of the
        /// three LORVADEX_EXCHANGE constants, and selects the one equal to m_strPreferredExchange,
        /// or the first item if none matches. Selecting an item fires SelectedIndexChanged, which
        /// refills the predefined portfolio list. Returns 0 on success, or -1 when the privilege
        /// check leaves the combo empty or a step throws, such as selecting index 0 in an empty
        /// list.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {
                long nExchange = -1;
                m_TPComboBoxExchange.Items.Clear();

                if (m_nScreenerReportType == 0 && CUIFunctions.IsUserPrivilegesAllowed((int)PrivilegeConstants.PrivilegeGroupId.PRIVILEGE_SEARCH, (int)PrivilegeConstants.PrivilegeSearchSubGroupId.PRIVILEGE_SEARCH_GROUP_INDEX_SCRIPT) == 0)
                    return -1;

                //NSE EQ
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)PrivilegeConstants.PrivilegeGroupId.PRIVILEGE_SEGMENT_NSE, (int)PrivilegeConstants.PrivilegeSegmentSubGroupId.PRIVILEGE_SEGMENT_GROUP_EQ))
                {
                    this.m_TPComboBoxExchange.Items.Add(LORVADEX_EXCHANGE_NSE_EQUITY);
                    if (LORVADEX_EXCHANGE_NSE_EQUITY.CompareTo(m_strPreferredExchange) == 0)
                        nExchange = (long)WebServiceConstant.ExchangeSegment.NSE_EQ;
                }

                //BSE EQ
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)PrivilegeConstants.PrivilegeGroupId.PRIVILEGE_SEGMENT_BSE, (int)PrivilegeConstants.PrivilegeSegmentSubGroupId.PRIVILEGE_SEGMENT_GROUP_EQ))
                {
                    this.m_TPComboBoxExchange.Items.Add(LORVADEX_EXCHANGE_BSE_EQUITY);
                    if (LORVADEX_EXCHANGE_BSE_EQUITY.CompareTo(m_strPreferredExchange) == 0)
                        nExchange = (long)WebServiceConstant.ExchangeSegment.BSE_EQ;
                }
                //MCX-SX EQ
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)PrivilegeConstants.PrivilegeGroupId.PRIVILEGE_SEGMENT_MCXSE, (int)PrivilegeConstants.PrivilegeSegmentSubGroupId.PRIVILEGE_SEGMENT_GROUP_MCXSE_EQ))
                {
                    this.m_TPComboBoxExchange.Items.Add(LORVADEX_EXCHANGE_MCXSE_EQUITY);
                    if (LORVADEX_EXCHANGE_MCXSE_EQUITY.CompareTo(m_strPreferredExchange) == 0)
                        nExchange = (long)WebServiceConstant.ExchangeSegment.MCXSE_SX;
                }

                // nExchange only records whether a match was found; its segment value is not used
                // elsewhere.
                if (nExchange == -1)
                {
                    m_TPComboBoxExchange.SelectedIndex = TERMINAL_SOLVELIA_NUMBER_ZERO;
                }
                else if (m_strPreferredExchange.CompareTo("") == 0)
                {
                    m_TPComboBoxExchange.SelectedIndex = TERMINAL_SOLVELIA_NUMBER_ZERO;
                }
                else
                {
                    this.m_TPComboBoxExchange.Text = m_strPreferredExchange;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", ex.Message, 3);
                return -1;
            }
            return 0;
        }

        #endregion

        #region Methods.
        /// <summary>
        /// Drops every grid column and recreates the first m_nNoOfSelectedColumns profile entries
        /// in profile order. Names and headers are stored as byte arrays and decoded as ASCII. The
        /// name also becomes DataPropertyName, so each column binds to the DataTable column of that
        /// name. With AutoGenerateColumns off, table columns not in the profile get no grid column.
        /// If the count exceeds the attribute array, the catch keeps the columns added so far.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                this.m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int nI = 0; nI < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nI++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btDisplayName));

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nI].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nI].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nI].m_Alignment;

                    // Sets the header tooltip by column name: indicator columns get their
                    // TERMINAL_TOOLTIP text, Description and nLastTradedPrice get fixed texts, and
                    // any other column gets none.
                    switch (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName))
                    {
                        case "Description":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = "Description";
                            break;
                        case "20DMA":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_20_DMA;
                            break;
                        case "50DMA":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_50_DMA;
                            break;
                        case "100DMA":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_100_DMA;
                            break;
                        case "200DMA":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_200_DMA;
                            break;
                        case "20EMA":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_20_EMA;
                            break;
                        case "50EMA":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_50_EMA;
                            break;
                        case "100EMA":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_100_EMA;
                            break;
                        case "200EMA":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_200_EMA;
                            break;
                        case "ADX":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_ADX;
                            break;
                        case "MACD":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_MACD;
                            break;
                        case "MACDSignal":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_MACD_SIGNAL;
                            break;
                        case "RSI":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_RSI;
                            break;
                        case "PSAR":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_PSAR;
                            break;
                        case "nLastTradedPrice":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = "Last Traded Price";
                            break;
                        case TERMINAL_COLUMN_SUPER_TREND:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = TERMINAL_TOOLTIP_COLUMN_SUPER_TREND;
                            break;
                        default:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nI].m_btName)].HeaderCell.ToolTipText = "";
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Applies saved settings at startup. Unlike m_objVisualSettings_SetNewVisualSettings,
        /// unset values fall back: an empty Color takes the CUIConstants label colours, and a null
        /// label font name or zero size gives Tahoma 12 bold. Empty header colours leave the
        /// designer colours in place. The font goes to the grid Font, not to DefaultCellStyle. The
        /// label panel height then follows the text box so a larger label font still fits.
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

                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = objFont;

                if (f_objVisualSettings.m_stLblBackColor != new Color())
                {
                    this.m_TextBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TextBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSettings.m_stLblForeColor != new Color())
                {
                    this.m_TextBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TextBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                if ((f_objVisualSettings.m_strLblFontName == null) || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font objLabelFontDefault = new Font("Tahoma", 12F, FontStyle.Bold);
                    this.m_TextBoxLabel.Font = objLabelFontDefault;
                }
                else
                {
                    Font objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TextBoxLabel.Font = objLabelFont;
                }

                if (f_objVisualSettings.m_objColumnBackColor != new Color())
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (f_objVisualSettings.m_objColumnForeColor != new Color())
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                m_PanelLabel.Height = this.m_TextBoxLabel.Height;
            }
            catch (Exception ex)
            {                
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Sets both the grid and the base ScrollBars value, which is saved and replayed by
        /// SetAttributes. It clears every check in the ScrollBars submenu and then checks the
        /// matching item, so exactly one item is checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                this.m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem _objToolStripMenuItem in this.m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    _objToolStripMenuItem.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;

                }
            }
            catch (Exception ex)
            {               
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, 3);
            }
        }

        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // A new DataSet replaces the previous response and gives ProcessFunctionAsync a
                // non-null object to lock and fill.
                m_objDataSetMain = new DataSet();
                // Index 0 is the -SELECT- placeholder. Any other non-empty choice turns on
                // portfolio filtering, clears the old keys and raises the portfolio event through
                // FillKeyInArrayList. Both branches store the portfolio name and the two portfolio
                // menu checks in m_stFilterCriteria.
                if ((m_TPComboBoxPortfolio.SelectedIndex != 0) && (this.m_TPComboBoxPortfolio.Text != ""))
                {
                    m_objProfileKeyCollection.Clear();
                    m_bIsPortfolioApplied = true;
                    m_strPortfolioName = m_TPComboBoxPortfolio.Text;
                    FillKeyInArrayList();
                    this.m_stFilterCriteria.m_strGroupName = m_TPComboBoxPortfolio.Text;
                    m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                    m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;
                }
                else
                {
                    m_bIsPortfolioApplied = false;
                    this.m_stFilterCriteria.m_strGroupName = "";
                    m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                    m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;
                }

                m_strExchangeName = this.m_TPComboBoxExchange.Text;

                // An exchange name other than the three constants, such as an empty combo, matches
                // no case. The segment and instrument ids from the previous Apply are then reused.
                switch (m_strExchangeName)
                {
                    case LORVADEX_EXCHANGE_NSE_EQUITY:
                        m_nSegmentId = TERMINAL_COLUMN_EXCHANGE_INDICATOR_SEGMENT_NSE_EQ;
                        m_nInstrumentId = TERMINAL_COLUMN_INSTRUMENT_ID_EQ_CM;
                        break;
                    case LORVADEX_EXCHANGE_BSE_EQUITY:
                        m_nSegmentId = TERMINAL_COLUMN_EXCHANGE_INDICATOR_SEGMENT_BSE_EQ;
                        m_nInstrumentId = TERMINAL_COLUMN_INSTRUMENT_ID_EQ_CM;
                        break;
                    case LORVADEX_EXCHANGE_MCXSE_EQUITY:
                        m_nSegmentId = TERMINAL_COLUMN_EXCHANGE_INDICATOR_SEGMENT_MCXSX_EQ;
                        m_nInstrumentId = TERMINAL_COLUMN_INSTRUMENT_ID_MCX_SX_EQ;
                        break;

                }
                // StartRefreshTimer only wires Tick and sets Interval. The timer itself starts
                // when CallBackOnMainThread processes the response.
                FormAndProcessRequest();
                StartRefreshTimer();
            }
            catch (Exception ex)
            {               
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", ex.Message, 3);
            }
        }

        /* PURPOSE: to form the request structure which is to be sent to server  */
        public void FormAndProcessRequest()
        {
            try
            {
                // Records the exchange in the filter criteria, then builds a new request with no
                // user id or key, the TERMINAL_EQUITY_TECHNICAL code, the current segment and
                // instrument ids and an empty filter of zero bytes. It is called by Apply, by the
                // Refresh menu and by the refresh Tick.
                this.m_stFilterCriteria.m_strSegmentName = m_strExchangeName;

                byte[] btArrayUserId = null, btArrayUserKey = null;

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = btArrayUserId;
                m_stRequestStructure.l_btUserKey = btArrayUserKey;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_TECHNICAL);

                string strFilterCriteria = "";
                m_stRequestStructure.l_nSegmentId = m_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = m_nInstrumentId;
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilterCriteria);

                // ProcessWebRequest ignores both arguments. The request reaches
                // ProcessFunctionAsync through the m_stRequestStructure field.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, 3);
            }
        }

        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // The base class begins the async cycle: ProcessFunctionAsync fetches the data,
                // then CallBackOnMainThread consumes it.
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Locks the current m_objDataSetMain and lets the base RaiseBaseEvent fill or replace it
        /// by reference, using m_stRequestStructure. Apply must have created the DataSet, because
        /// locking a null reference throws.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSetMain)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetMain);
            }
        }

        public override void CallBackOnMainThread()
        {
            // Clears the old update time and unbinds the grid before reading the response. If the
            // response is null or has no tables, the grid stays unbound and the page counter is
            // left unchanged.
            m_strLastUpdateTime = "";
            int nDataSetTableCount = 0, nTimeStamp = 0;
            m_dgvGridView.DataSource = null;
            try
            {
                if (m_objDataSetMain != null)
                {
                    if (m_objDataSetMain.Tables.Count > 0)
                    {
                        // Portfolio mode copies the response, empties table 0 and imports back
                        // only the rows whose Key is in m_objProfileKeyCollection. For example,
                        // 500 rows with 30 matching keys leave 30 rows. If the key table is empty,
                        // no rows are imported back.
                        if (m_bIsPortfolioApplied == true)
                        {
                            DataSet objDataProcessDataSetMain = m_objDataSetMain.Copy();
                            DataView objDataView = objDataProcessDataSetMain.Tables[0].DefaultView;
                            m_objDataSetMain.Tables[0].Rows.Clear();
                            if (m_objProfileKeyCollection.Count > 0)
                            {
                                for (int i = 0; i < objDataView.Table.Rows.Count; i++)
                                {
                                    string strKey = Convert.ToString(objDataView[i]["Key"]);
                                    if (m_objProfileKeyCollection.ContainsKey(strKey))
                                    {
                                        m_objDataSetMain.Tables[0].ImportRow(objDataView[i].Row);
                                    }
                                }
                            }
                        }

                        nDataSetTableCount = m_objDataSetMain.Tables[0].Rows.Count;
                        // Integer row count divided by 100.0 and rounded up: 250 rows give 2.5, so
                        // 3 pages. Exactly 100 rows fail the greater-than test and stay at 1 page.
                        if (nDataSetTableCount > TERMINAL_SOLVELIA_MAX_RECORD_FOR_PAGING)
                        {
                            TotalPage = Convert.ToInt32(Math.Ceiling((nDataSetTableCount / TERMINAL_SOLVELIA_NUMBER_DOUBLE_HUNDRED)));
                        }
                        else
                        {
                            TotalPage = 1;
                        }
                        // Every response returns to page 1 and updates the counter before the
                        // buttons, because EnableDisableButton reads the counter text.
                        CurrentPage = 1;
                        ChangeCounterInfo();
                        EnableDisableButton();
                        FillGridViewFromDataSet(m_objDataSetMain);
                        // Making the first cell current puts keyboard navigation at the top-left
                        // cell, and clearing its selection leaves no row highlighted.
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            m_dgvGridView.CurrentCell = m_dgvGridView[0, 0];
                            m_dgvGridView.Rows[0].Cells[0].Selected = false;
                        }
                    }
                    // Table 1 row 0 carries the timestamp as a count of seconds. It is converted
                    // only when that table exists, has a row and holds a non-blank value;
                    // otherwise m_strLastUpdateTime stays empty.
                    if ((m_objDataSetMain.Tables.Count > 1) && (m_objDataSetMain.Tables[1].Rows.Count > 0) && (Convert.ToString(m_objDataSetMain.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]).Trim() != ""))
                    {
                        nTimeStamp = Convert.ToInt32(m_objDataSetMain.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]);
                        m_strLastUpdateTime = ConvertToDateTime(nTimeStamp);
                        m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).ToString(TERMINAL_SOLVELIA_DATE_TIME_FORMAT_7);
                    }
                }

                // Text changes only while the title is shown, but Tag is always updated, so
                // turning the title back on shows the latest time.
                if (IsTitleVisible)
                {
                    if (m_strLastUpdateTime != "")
                        this.Text = "Quantitative Analysis - Technicals" + SOLVELIA_LUT + m_strLastUpdateTime + " IST";
                    else
                        this.Text = "Quantitative Analysis - Technicals";
                }

                if (m_strLastUpdateTime != "")
                    this.Tag = "Quantitative Analysis - Technicals" + SOLVELIA_LUT + m_strLastUpdateTime + " IST";
                else
                    this.Tag = "Quantitative Analysis - Technicals";

                // The restart comes last in the try, so an exception earlier in this method leaves
                // the timer stopped until Apply or Refresh brings another response.
                m_objRefreshTimer.Start();
            }
            catch (Exception ex)
            {              
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Takes the current layout as the profile, loads the default profile for this form name,
        /// and shows the modal field chooser with both. Its apply event rebuilds the columns. The
        /// helper columns are hidden again after the dialog closes, whether or not fields were
        /// applied.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;

                CUIColumnInfo objDefColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref objDefColumnInfo, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(objDefColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();

                SetDataGridViewColumnsVisibility();
            }
            catch (Exception ex)
            {             
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemSelectField()", ex.Message, 3);
            }
        }

        private void saveColumnProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Strategy Tracker", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {                
                CErrorLog.WriteLog(m_strFormName, "saveColumnProfileToolStripMenuItem_Click()", ex.Message, 3);
            }
        }

        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The grid is unbound before UpdateColumnProfileInGridView clears its columns, and
                // the current page of m_objDataSetMain is bound again once the new columns and
                // visibility are set.
                this.m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                SetDataGridViewColumnsVisibility();
                FillGridViewFromDataSet(m_objDataSetMain);
            }
            catch (Exception ex)
            {               
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 3);
            }
        }

        /// <summary>
        /// this function is reponsible applying new visual settings struct. to control component
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Applies every field as given, with no fallback for empty values, and sets the
                // cell and header fonts through DefaultCellStyle rather than the grid Font. It
                // stores the structure as m_objVisualSettingWorkSpace for zoom and label
                // LostFocus, closes the dialog, and writes the XML file only when f_bSave is true.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;

                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_TextBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TextBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                this.m_TextBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                this.m_PanelLabel.Height = this.m_TextBoxLabel.Height;
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }

            }
            catch (Exception ex)
            {                
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This function set the attributes of all control used in CFrmTechnical
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // The column profile is read from settings only when none exists yet. A workspace
                // restore can supply m_objColumnInfo before this runs.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                SetDataGridViewColumnsVisibility();
                this.ContextMenuStrip = m_ContextMenuStrip;

                // If the base VisualSettings is non-null, the workspace structure is applied;
                // otherwise saved settings are read and also kept as the workspace structure that
                // zoom and the label handlers use.
                if (this.VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSettingWorkSpace = (CVisualSettingStructure)m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSettingWorkSpace);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                this.ContextMenuStrip = m_ContextMenuStrip;
                // Filling the exchange combo fires SelectedIndexChanged, so the predefined
                // portfolio list exists before the saved GroupName is looked up below.
                FillExchangeComboBox();
                // This block runs only when CheckWorkSpaceLoad is true at call time; the Load
                // handler calls this method only when it is false. A saved value of "~", empty or
                // null counts as unset. A value not found in the combo is skipped, which leaves
                // the default choice.
                if (this.CheckWorkSpaceLoad == true)
                {
                    if (ExchangeName != "" && ExchangeName != null && ExchangeName != "~" && this.m_TPComboBoxExchange.Items.Contains(ExchangeName) == true)
                    {
                        this.m_TPComboBoxExchange.Text = ExchangeName;
                    }

                    if (LeftCollapsed == true)
                    {
                        this.m_MenuItemUserDefined.Checked = LeftCollapsed;
                    }

                    if (RightCollapsed == true)
                    {
                        this.m_MenuItemPreDefined.Checked = RightCollapsed;
                    }

                    // User-defined portfolio names are loaded only when the combo is clicked, so
                    // at this point only predefined names can match GroupName.
                    if (GroupName != "" && GroupName != null && GroupName != "~" && this.m_TPComboBoxPortfolio.Items.Contains(GroupName) == true)
                    {
                        this.m_TPComboBoxPortfolio.SelectedItem = GroupName;
                    }
                }

                // The link button image and tooltip follow the stored state, and a restored linked
                // window raises m_eventLinked again so the host registers it.
                if (IsLinkTechnical == true)
                {
                    this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Unlink;
                    this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    this.m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");

                    if (m_eventLinked != null)
                    {
                        m_eventLinked(this);
                    }
                }
                else
                {
                    this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
                    this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    this.m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }

                // These assignments replay the saved flags through the menu items. Each one fires
                // its CheckedChanged handler only when the value differs from the designer
                // default.
                this.m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(ScrollBars);
                this.m_TextBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception ex)
            {               
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, 3);
            }
            // Apply sits outside the try, so the first request is sent even if a setup step threw
            // and was logged.
            m_BtnApply_Click(null, null);
        }

       
        /// <summary>
        /// Rebuilds the portfolio list on every click. The list is either user-defined files or
        /// predefined index names for the current exchange, chosen by the two portfolio menu
        /// checks. If neither is checked, only the placeholder is listed.
        /// </summary>
        private void m_TPComboBoxPortfolio_Click(object sender, EventArgs e)
        {
            // Text is read before index 0 is selected, so strPreferredPortfolio holds the
            // previous choice and the code below can restore it.
            string strPreferredPortfolio = m_TPComboBoxPortfolio.Text;

            // Selecting index 0 before clearing is guarded by the item count, because selecting an
            // index in an empty combo throws.
            if (m_TPComboBoxPortfolio.Items.Count > 0)
                m_TPComboBoxPortfolio.SelectedIndex = 0;

            m_TPComboBoxPortfolio.Items.Clear();
            this.m_TPComboBoxPortfolio.Items.Add(TERMINAL_SOLVELIA_SELECT);

            m_TPComboBoxPortfolio.SelectedIndex = 0;

            string[] strIniFileName = null;
            string strIniFileNameWithExtension = "";
            string strIniNameWithOutExtension = "";
            if (m_MenuItemUserDefined.Checked == true)
            {
                // The folder is the application start-up path, then the user folder, then
                // Portfolio\Market Watch. Every file in it is a candidate, whatever its extension.
                string strPortfolioFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH + m_strUserFolderName + TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH + @"Portfolio\Market Watch";

                strIniFileName = null;
                strIniFileNameWithExtension = "";

                XmlDocument objXMLDocument = new XmlDocument();
                // With no resolver, external references inside a file are not fetched while it is
                // parsed.
                objXMLDocument.XmlResolver = null;

                if (Directory.Exists(strPortfolioFolder))
                {
                    foreach (string strFileName in Directory.GetFiles(strPortfolioFolder))
                    {
                        strIniFileName = null;
                        strIniNameWithOutExtension = "";

                        // Takes the text after the last backslash, then the text before the first
                        // dot. For example, Banks.v2.xml is listed as Banks.
                        strIniFileName = strFileName.Split(TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR);
                        strIniFileNameWithExtension = strIniFileName[strIniFileName.Length - 1];
                        strIniFileName = strIniFileNameWithExtension.Split(TERMINAL_QUERY_MODULE_SEPERATOR_DOT);
                        strIniNameWithOutExtension = strIniFileName[0];
                        // A file is listed only if its whole content loads as XML. A file that
                        // fails to load is logged and skipped, and the loop moves to the next
                        // file.
                        try
                        {
                            objXMLDocument.LoadXml(File.ReadAllText(strFileName));
                            this.m_TPComboBoxPortfolio.Items.Add(strIniNameWithOutExtension);
                        }
                        catch(Exception ex) 
                        {
                            CErrorLog.WriteLog(m_strFormName, "AddInProfileCombo()", ex.Message, 3);
                        }
                    }
                }
            }
            else if (m_MenuItemPreDefined.Checked == true)
            {
                // Each exchange branch raises its event only when a handler is attached, sorts the
                // returned names and adds each one as # + name + the exchange suffix.
                if (m_TPComboBoxExchange.Text == LORVADEX_EXCHANGE_BSE_EQUITY)
                {
                    if (this.m_eventGetGarnoTecNames != null)
                    {
                        ArrayList objArrayListBSEEQIndexMaster = new ArrayList();
                        m_eventGetGarnoTecNames(objArrayListBSEEQIndexMaster);
                        objArrayListBSEEQIndexMaster.Sort();
                        foreach (string strFTCode in objArrayListBSEEQIndexMaster)
                        {
                            this.m_TPComboBoxPortfolio.Items.Add("#" + Convert.ToString(strFTCode) + TERMINAL_QUERY_MODULE_BSE_INDEX_NAME);
                        }
                    }
                }

                if (m_TPComboBoxExchange.Text == LORVADEX_EXCHANGE_NSE_EQUITY)
                {
                    if (this.m_eventGetNSEIndexNames != null)
                    {
                        ArrayList objArrayListNSEEQIndexMaster = new ArrayList();
                        m_eventGetNSEIndexNames(objArrayListNSEEQIndexMaster);

                        objArrayListNSEEQIndexMaster.Sort();
                        // For this exchange the three NSE FUT and three NIFTY50 FUT entries are
                        // removed before listing. The exchange-change handler removes only the NSE
                        // FUT ones.
                        if (objArrayListNSEEQIndexMaster.Contains("NSE FUT NEAR"))
                        {
                            objArrayListNSEEQIndexMaster.Remove("NSE FUT NEAR");
                        }
                        if (objArrayListNSEEQIndexMaster.Contains("NSE FUT NEXT"))
                        {
                            objArrayListNSEEQIndexMaster.Remove("NSE FUT NEXT");
                        }
                        if (objArrayListNSEEQIndexMaster.Contains("NSE FUT FAR"))
                        {
                            objArrayListNSEEQIndexMaster.Remove("NSE FUT FAR");
                        }
                        if (objArrayListNSEEQIndexMaster.Contains("NIFTY50 FUT NEAR"))
                        {
                            objArrayListNSEEQIndexMaster.Remove("NIFTY50 FUT NEAR");
                        }
                        if (objArrayListNSEEQIndexMaster.Contains("NIFTY50 FUT NEXT"))
                        {
                            objArrayListNSEEQIndexMaster.Remove("NIFTY50 FUT NEXT");
                        }
                        if (objArrayListNSEEQIndexMaster.Contains("NIFTY50 FUT FAR"))
                        {
                            objArrayListNSEEQIndexMaster.Remove("NIFTY50 FUT FAR");
                        }
                        foreach (string strFTCode in objArrayListNSEEQIndexMaster)
                        {
                            this.m_TPComboBoxPortfolio.Items.Add("#" + Convert.ToString(strFTCode) + TERMINAL_QUERY_MODULE_NSE_INDEX_NAME);
                        }
                    }
                }

                if (m_TPComboBoxExchange.Text == LORVADEX_EXCHANGE_MCXSE_EQUITY)
                {
                    if (this.m_eventGetMCXSEIndexNames != null)
                    {
                        ArrayList objArrayListMCXSEEQIndexMaster = new ArrayList();
                        m_eventGetMCXSEIndexNames(objArrayListMCXSEEQIndexMaster);
                        objArrayListMCXSEEQIndexMaster.Sort();
                        if (objArrayListMCXSEEQIndexMaster.Contains("MCX FUT NEAR"))
                        {
                            objArrayListMCXSEEQIndexMaster.Remove("MCX FUT NEAR");
                        }
                        if (objArrayListMCXSEEQIndexMaster.Contains("MCX FUT NEXT"))
                        {
                            objArrayListMCXSEEQIndexMaster.Remove("MCX FUT NEXT");
                        }
                        if (objArrayListMCXSEEQIndexMaster.Contains("MCX FUT FAR"))
                        {
                            objArrayListMCXSEEQIndexMaster.Remove("MCX FUT FAR");
                        }

                        foreach (string strFTCode in objArrayListMCXSEEQIndexMaster)
                        {
                            this.m_TPComboBoxPortfolio.Items.Add("#" + Convert.ToString(strFTCode) + TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME);
                        }
                    }
                }
            }

            // The previous choice is restored only if the rebuilt list still contains it. Setting
            // Text on a drop-down list selects the matching item; otherwise the placeholder is
            // selected.
            if(strPreferredPortfolio != "")
            {
                if(this.m_TPComboBoxPortfolio.Items.Contains(strPreferredPortfolio))
                {
                    this.m_TPComboBoxPortfolio.Text = strPreferredPortfolio;
                }
                else
                {
                    m_TPComboBoxPortfolio.SelectedIndex = 0;
                }
            }
            else
            {
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
            strPreferredPortfolio = "";
        }

        #region Grid Functions

        /// <summary>
        /// The parameter has the same name as the field and is the one used here. It copies the
        /// data, clones the schema without rows, and imports only the rows of CurrentPage. For page
        /// 3 of 250 rows, nRowEnd = 299 is clamped to 249 and nRowBegin = 200, so 50 rows are
        /// shown. An empty table binds an empty clone. A DataSet with no tables throws on Tables[0]
        /// and returns -1.
        /// </summary>
        private short FillGridViewFromDataSet(DataSet m_objDataSetMain)
        {
            try
            {
                DataSet objDataSetForDispLayFields = m_objDataSetMain.Copy();
                int nTotalRowCount = objDataSetForDispLayFields.Tables[0].Rows.Count;

                int nRowEnd = this.CurrentPage * TERMINAL_SOLVELIA_MAX_RECORD_FOR_PAGING - 1;
                int nRowBegin = nRowEnd - TERMINAL_SOLVELIA_MAX_RECORD_FOR_PAGING + 1;

                if (nRowEnd >= nTotalRowCount)
                {
                    nRowEnd = nTotalRowCount - 1;
                }

                if (objDataSetForDispLayFields.Tables.Count > 0)
                {
                    DataSet objDataSetForDataGrid = objDataSetForDispLayFields.Clone();
                    if (nTotalRowCount > 0)
                    {
                        for (int nCnt = nRowBegin; nCnt <= nRowEnd; nCnt++)
                        {
                            objDataSetForDataGrid.Tables[0].ImportRow(objDataSetForDispLayFields.Tables[0].Rows[nCnt]);
                        }
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = objDataSetForDataGrid.Tables[0];
                    }
                    else
                    {
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = objDataSetForDataGrid.Tables[0];
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, " FillGridViewFromDataSet()", ex.Message, 3);
                return -1;
            }
        }

        /// <summary>
        /// Jumps to page 1 only from a later page, then refreshes the grid, counter and buttons.
        /// </summary>
        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CurrentPage > 1)
                {
                    this.m_nCurrentPage = 1;
                    FillGridViewFromDataSet(m_objDataSetMain);
                    ChangeCounterInfo();
                    EnableDisableButton();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnFirstPosition_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Steps back one page when not already on page 1. The buttons are re-evaluated in both
        /// branches and again after the if.
        /// </summary>
        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CurrentPage > 1)
                {
                    this.CurrentPage = this.CurrentPage - 1;

                    if (this.CurrentPage == 1)
                    {
                        FillGridViewFromDataSet(m_objDataSetMain);
                        ChangeCounterInfo();
                        EnableDisableButton();
                    }
                    else
                    {
                        FillGridViewFromDataSet(m_objDataSetMain);
                        ChangeCounterInfo();
                    }
                }
                EnableDisableButton();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnPrevious_Click()", ex.Message, 3);
            }

        }

        /// <summary>
        /// Steps forward only while pages remain. The buttons are re-evaluated even when no step
        /// was taken.
        /// </summary>
        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CurrentPage < this.TotalPage)
                {
                    this.m_nCurrentPage = this.m_nCurrentPage + 1;
                    FillGridViewFromDataSet(m_objDataSetMain);
                    ChangeCounterInfo();
                }
                EnableDisableButton();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnNext_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Jumps straight to TotalPage from any earlier page.
        /// </summary>
        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CurrentPage < this.TotalPage)
                {
                    this.m_nCurrentPage = this.TotalPage;
                    FillGridViewFromDataSet(m_objDataSetMain);
                    ChangeCounterInfo();
                }

                EnableDisableButton();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnLastPosition_Click()", ex.Message, 3);
            }

        }

        /// <summary>
        /// Clamps CurrentPage to TotalPage before writing the counter, for example "2 Of 3".
        /// Returns 0, or -1 after logging a failure.
        /// </summary>
        private short ChangeCounterInfo()
        {
            try
            {
                if (this.CurrentPage > this.TotalPage)
                {
                    m_nCurrentPage = this.TotalPage;
                }
                string strCounter = Convert.ToString((CurrentPage)) + " Of " + Convert.ToString(TotalPage);
                m_TextBoxCounter.Text = strCounter;
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ChangeCounterInfo()", ex.Message, 3);
                return -1;
            }
        }

        /// <summary>
        /// Empty counter text means no counter has been written yet: both page values reset to 1
        /// and all four buttons are disabled. Otherwise Next and Last are off on the last page and
        /// Previous and First are off on page 1, so a single page disables all four.
        /// </summary>
        private void EnableDisableButton()
        {
            try
            {
                if (this.m_TextBoxCounter.Text == "")
                {
                    this.m_nTotalPage = 1;
                    this.m_nCurrentPage = 1;

                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                }
                else
                {
                    if (CurrentPage == TotalPage)
                    {
                        m_BtnNext.Enabled = false;
                        m_BtnLastPosition.Enabled = false;
                    }
                    else
                    {
                        m_BtnNext.Enabled = true;
                        m_BtnLastPosition.Enabled = true;
                    }
                    if (CurrentPage == 1)
                    {
                        m_BtnPrevious.Enabled = false;
                        m_BtnFirstPosition.Enabled = false;
                    }
                    else
                    {
                        m_BtnPrevious.Enabled = true;
                        m_BtnFirstPosition.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, " EnableDisableButton()", ex.Message, 47);
            }
        }

        /// <summary>
        /// Collects the distinct Key values of the rows now in the grid, which hold only the
        /// current page, adds message codes through CUIFunctions.InsertMsgCode, and passes the list
        /// to fireEventExportToMarketWatch. An empty grid returns without raising anything.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                for (int nLoop = TERMINAL_SOLVELIA_NUMBER_ZERO; nLoop < m_dgvGridView.Rows.Count; nLoop++)
                {
                    if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[nLoop].Cells["Key"].Value))
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[nLoop].Cells["Key"].Value);
                    }
                }
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                m_objKeyArrayList.Clear();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Needs rows and more than three columns. It reads the hidden Key, SymbolForChart and
        /// SeriesForChart cells of the first selected cell's row. With symbol ABC and series EQ,
        /// the NSE exchange gives "NSE  ABC EQ" with two spaces, BSE sends the series alone, and
        /// any other exchange sends an empty string.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                string strSeries = "";
                string strIndexSymbol = "";
                string strSymbol = "";
                string strResult = "";
                int nRowIndex;
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    nRowIndex = m_dgvGridView.SelectedCells[TERMINAL_SOLVELIA_NUMBER_ZERO].RowIndex;
                    if ((m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != null) && (m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != (object)""))
                    {
                        strSymbol = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                    }
                    if ((m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value != null) && (m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value != (object)""))
                    {
                        strIndexSymbol = m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value.ToString();
                    }
                    if ((m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value != null) && (m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value != (object)""))
                    {
                        strSeries = m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value.ToString();
                    }
                }

                switch (this.m_strExchangeName)
                {
                    case LORVADEX_EXCHANGE_BSE_EQUITY:
                        strResult = strSeries;
                        break;
                    case LORVADEX_EXCHANGE_NSE_EQUITY:
                        strResult = "NSE  " + strIndexSymbol.Trim() + " " + strSeries;
                        break;
                    case LORVADEX_EXCHANGE_MCXSE_EQUITY:
                        strResult = "MCX-SX  " + strIndexSymbol.Trim() + " " + strSeries;
                        break;
                }
                fireApplychartevent(m_nMsgType, m_strViewType, strSymbol, strResult);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_ToolStripMenuItemChart_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Sends the hidden Key of the first selected cell's row to AttachGetQuoteEvent with token
        /// 0. It returns without raising anything when the grid is too small, nothing is selected,
        /// or the Key column is missing or empty.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                int nToken = 0;
                string strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nRowIndex = m_dgvGridView.SelectedCells[TERMINAL_SOLVELIA_NUMBER_ZERO].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKey = Convert.ToString(m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value);
                    }
                }
                if (strKey == "" || strKey == null)
                {
                    return;
                }

                AttachGetQuoteEvent(this, strKey, nToken);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Uses the same row and Key rules as Get Quote, then calls AttachTimeAndSalesEvent with
        /// token 0.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                int nToken = 0;
                string strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nRowIndex = m_dgvGridView.SelectedCells[TERMINAL_SOLVELIA_NUMBER_ZERO].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKey = Convert.ToString(m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value);
                    }
                }
                if (strKey == "" || strKey == null)
                {
                    return;
                }
                AttachTimeAndSalesEvent(strKey, nToken);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTimeAndSales_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// this function is responsible for converting UnixTime in to DateTime structure
        /// </summary>
        /// <param name="f_dblSeconds"></param>
        /// <returns></returns>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            // Adds f_dblSeconds to the fixed base time in strBaseTime and formats the result with
            // TERMINAL_SOLVELIA_DATE_TIME_FORMAT_6. For example, 90061 seconds gives one day, one
            // hour, one minute and one second after the base.
            string strBaseTime = "01/01/1980 00:00:00";
            DateTime objDateTime = System.DateTime.Parse(strBaseTime);
            string strDateTime = objDateTime.AddSeconds(f_dblSeconds).ToString(TERMINAL_SOLVELIA_DATE_TIME_FORMAT_6);

            return strDateTime.Trim();
        }

        private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
        {
            // Make sure that drag items are moved (not copied)
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// The print title uses the plural Technicals, the exchange and, when available, the update
        /// time. Tag, which may already carry the update time, is passed as the second title.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string _strExportToExcelTitle = "";
                if (m_strLastUpdateTime != "")
                    _strExportToExcelTitle = "Quantitative Analysis - Technicals - " + m_strExchangeName + SOLVELIA_LUT + m_strLastUpdateTime + " IST";
                else
                    _strExportToExcelTitle = "Quantitative Analysis - Technicals - " + m_strExchangeName;
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), _strExportToExcelTitle);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Builds the same titles as Print, then opens a preview instead of printing.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                string _strExportToExcelTitle = "";
                if (m_strLastUpdateTime != "")
                    _strExportToExcelTitle = "Quantitative Analysis - Technicals - " + m_strExchangeName + SOLVELIA_LUT + m_strLastUpdateTime + " IST";
                else
                    _strExportToExcelTitle = "Quantitative Analysis - Technicals - " + m_strExchangeName;
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), _strExportToExcelTitle);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, 3);
            }
        }

        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string strColName = "";
            try
            {
                if (e.ColumnIndex > -1 && e.RowIndex == -1)
                {
                    if (m_objDataSetMain != null && m_objDataSetMain.Tables.Count !=0)
                    {
                        m_objDataView = m_objDataSetMain.Tables[0].DefaultView;
                    }

                    if (this.m_strSortColName != this.m_dgvGridView.Columns[e.ColumnIndex].Name)
                        m_nClickCount = 0;

                    m_strSortColName = this.m_dgvGridView.Columns[e.ColumnIndex].Name;
                    m_nClickCount++;

                    switch (this.m_dgvGridView.Columns[e.ColumnIndex].Name)
                    {
                        case "Description":
                            this.m_dgvGridView.Columns["Description"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strColName = "Description";
                            break;
                        case "ADX":
                            this.m_dgvGridView.Columns["ADX"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strColName = "ADX";
                            break;
                        case "MACDSignal":
                            this.m_dgvGridView.Columns["MACDSignal"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strColName = "MACDSignal";
                            break;
                        case "MACD":
                            this.m_dgvGridView.Columns["MACD"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strColName = "MACD";
                            break;
                        case "RSI":
                            this.m_dgvGridView.Columns["RSI"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strColName = "RSI";
                            break;
                        case "200DMA":
                            this.m_dgvGridView.Columns["200DMA"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strColName = "200DMA";
                            break;
                        case "100DMA":
                            this.m_dgvGridView.Columns["100DMA"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strColName = "100DMA";
                            break;
                        case "50DMA":
                            this.m_dgvGridView.Columns["50DMA"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strColName = "50DMA";
                            break;
                        case "20DMA":
                            this.m_dgvGridView.Columns["20DMA"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strColName = "20DMA";
                            break;
                        case "PSAR":
                            this.m_dgvGridView.Columns["PSAR"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strColName = "PSAR";
                            break;
                        default:
                            this.m_dgvGridView.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strColName = this.m_dgvGridView.Columns[e.ColumnIndex].Name;
                            break;
                    }
                    m_objDataSetMain = new DataSet();
                    if (m_nClickCount % 2 != 0)
                    {
                        this.m_objDataView.Sort = strColName + " ASC";
                        this.m_objDataSetMain.Tables.Add(this.m_objDataView.ToTable().Copy());
                        FillGridViewFromDataSet(m_objDataSetMain);
                        this.m_dgvGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                    else
                    {
                        this.m_objDataView.Sort = strColName + " DESC";
                        this.m_objDataSetMain.Tables.Add(m_objDataView.ToTable().Copy());
                        FillGridViewFromDataSet(m_objDataSetMain);
                        this.m_dgvGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                }
            }
            catch (Exception ex)
            {                
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellClick()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Hides the Key, SymbolForChart and SeriesForChart columns but keeps them in the grid,
        /// because the export, chart, quote and time-and-sales handlers read these cells by name.
        /// It must run after every column rebuild, since new columns start visible.
        /// </summary>
        public void SetDataGridViewColumnsVisibility()
        {
            try
            {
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetDataGridViewColumnsVisibility()", ex.Message, 3);
            }
        }

        #endregion

        /// <summary>
        /// Checking User Defined unchecks Predefined and resets the portfolio choice to the
        /// placeholder. The handler fired by that uncheck does nothing, because it acts only when
        /// checked.
        /// </summary>
        private void m_MenuItemUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_MenuItemUserDefined.Checked == true)
            {
                this.m_MenuItemPreDefined.Checked = false;
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Mirror of the User Defined handler, so at most one portfolio source is checked at a
        /// time.
        /// </summary>
        private void m_MenuItemPreDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_MenuItemPreDefined.Checked == true)
            {
                this.m_MenuItemUserDefined.Checked = false;
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The menu was opened with AutoClose off. Leaving it turns AutoClose back on, closes the
        /// menu, and rebuilds the portfolio list for the source now checked.
        /// </summary>
        private void m_ContextMenuStripPortfolio_MouseLeave(object sender, EventArgs e)
        {
            m_ContextMenuStripPortfolio.AutoClose = true;
            m_ContextMenuStripPortfolio.Close();//for close context menu
            m_TPComboBoxPortfolio_Click(null,null);
        }

        /// <summary>
        /// Only a left click opens the menu, at the click point relative to the button. AutoClose
        /// is turned off so the menu stays open while the user checks an item; MouseLeave closes
        /// it.
        /// </summary>
        private void m_BtnPortfolio_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.m_ContextMenuStripPortfolio.AutoClose = false;
                Point objPoint = new Point(e.X, e.Y);
                m_ContextMenuStripPortfolio.Visible = true;
                m_MenuItemUserDefined.Visible = true;
                m_MenuItemPreDefined.Visible = true;
                m_ContextMenuStripPortfolio.Show(m_BtnPortfolio, objPoint);
            }
        }

        

        /// <summary>
        /// Toggles the link state, raises m_eventLinked or m_eventUnlinked with this form, and
        /// swaps the button image and tooltip to offer the opposite action.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsLinkTechnical == false)
                {
                    IsLinkTechnical = true;

                    if (m_eventLinked != null)
                    {
                        m_eventLinked(this);
                    }
                    
                    this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Unlink;
                    this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    this.m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                }
                else if (IsLinkTechnical == true)
                {
                    IsLinkTechnical = false;

                    if (m_eventUnlinked != null)
                    {
                        m_eventUnlinked(this);
                    }
                    
                    this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
                    this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    this.m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
            }
            catch(Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ButtonLinkUnlink_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            // The menu item runs the same toggle as the link button.
            this.m_ButtonLinkUnlink_Click(null, null);
        }
        /// <summary>
        /// A double click is forwarded to the base grid handler only while the window is linked.
        /// </summary>
        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if(this.IsLinkTechnical == true)
                {
                    this.m_DgvControl_DoubleClick(sender, e);
                }
            }
            catch(Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DoubleClick()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Raises the portfolio event for m_strPortfolioName. If no handler is attached, invoking
        /// the null event throws; from Apply this is logged and no request is sent.
        /// </summary>
        public void FillKeyInArrayList()
        {
            ArrayList _objArrayList = new ArrayList();
            m_eventApplyPorfolioProfile(this, m_strPortfolioName, ref _objArrayList);
        }

        /// <summary>
        /// Manual refresh reloads the portfolio keys when a filter is applied, then resends the
        /// request. NSE, BSE and MCX-SX set ids here. For any other exchange name, the method
        /// returns without sending a request.
        /// </summary>
        private void m_RefreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keys are reloaded before requesting, so rows added to the portfolio since Apply are
            // kept by the filter in the next callback.
            if (this.m_bIsPortfolioApplied)
            {
                FillKeyInArrayList();
            }

            switch (m_strExchangeName)
            {
                case LORVADEX_EXCHANGE_NSE_EQUITY:
                    m_nSegmentId = TERMINAL_COLUMN_EXCHANGE_INDICATOR_SEGMENT_NSE_EQ;
                    m_nInstrumentId = TERMINAL_COLUMN_INSTRUMENT_ID_EQ_CM;
                    break;
                case LORVADEX_EXCHANGE_BSE_EQUITY:
                    m_nSegmentId = TERMINAL_COLUMN_EXCHANGE_INDICATOR_SEGMENT_BSE_EQ;
                    m_nInstrumentId = TERMINAL_COLUMN_INSTRUMENT_ID_EQ_CM;
                    break;
                case LORVADEX_EXCHANGE_MCXSE_EQUITY:
                    m_nSegmentId = TERMINAL_COLUMN_EXCHANGE_INDICATOR_SEGMENT_MCXSX_EQ;
                    m_nInstrumentId = TERMINAL_COLUMN_INSTRUMENT_ID_MCX_SX_EQ;
                    break;
                default:
                    return;
            }
            // Unlike Apply, this does not replace m_objDataSetMain or call StartRefreshTimer. The
            // timer still restarts when this response is processed.
            FormAndProcessRequest();
        }

        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the portfolio list with the placeholder at index 0, followed by the
            // predefined index names for the newly chosen exchange. The list is rebuilt whichever
            // portfolio source is checked, and the previous choice is not restored here.
            string strPreferredPortfolio = m_TPComboBoxPortfolio.Text;

            m_TPComboBoxPortfolio.Items.Clear();
            this.m_TPComboBoxPortfolio.Items.Add(TERMINAL_SOLVELIA_SELECT);

            m_TPComboBoxPortfolio.SelectedIndex = 0;

            if (m_TPComboBoxExchange.Text == LORVADEX_EXCHANGE_BSE_EQUITY)
            {
                if (this.m_eventGetGarnoTecNames != null)
                {
                    ArrayList objArrayListBSEEQIndexMaster = new ArrayList();
                    m_eventGetGarnoTecNames(objArrayListBSEEQIndexMaster);
                    objArrayListBSEEQIndexMaster.Sort();
                    foreach (string strFTCode in objArrayListBSEEQIndexMaster)
                    {
                        this.m_TPComboBoxPortfolio.Items.Add("#" + Convert.ToString(strFTCode) + TERMINAL_QUERY_MODULE_BSE_INDEX_NAME);
                    }
                }

            }

            if (m_TPComboBoxExchange.Text == LORVADEX_EXCHANGE_NSE_EQUITY)
            {
                if (this.m_eventGetNSEIndexNames != null)
                {
                    ArrayList objArrayListNSEEQIndexMaster = new ArrayList();
                    m_eventGetNSEIndexNames(objArrayListNSEEQIndexMaster);

                    objArrayListNSEEQIndexMaster.Sort();
                    if (objArrayListNSEEQIndexMaster.Contains("NSE FUT NEAR"))
                    {
                        objArrayListNSEEQIndexMaster.Remove("NSE FUT NEAR");
                    }
                    if (objArrayListNSEEQIndexMaster.Contains("NSE FUT NEXT"))
                    {
                        objArrayListNSEEQIndexMaster.Remove("NSE FUT NEXT");
                    }
                    if (objArrayListNSEEQIndexMaster.Contains("NSE FUT FAR"))
                    {
                        objArrayListNSEEQIndexMaster.Remove("NSE FUT FAR");
                    }

                    foreach (string strFTCode in objArrayListNSEEQIndexMaster)
                    {
                        this.m_TPComboBoxPortfolio.Items.Add("#" + Convert.ToString(strFTCode) + TERMINAL_QUERY_MODULE_NSE_INDEX_NAME);
                    }
                }
            }

            if (m_TPComboBoxExchange.Text == LORVADEX_EXCHANGE_MCXSE_EQUITY)
            {
                if (this.m_eventGetMCXSEIndexNames != null)
                {
                    ArrayList objArrayListMCXSEEQIndexMaster = new ArrayList();
                    m_eventGetMCXSEIndexNames(objArrayListMCXSEEQIndexMaster);
                    objArrayListMCXSEEQIndexMaster.Sort();
                    if (objArrayListMCXSEEQIndexMaster.Contains("MCX FUT NEAR"))
                    {
                        objArrayListMCXSEEQIndexMaster.Remove("MCX FUT NEAR");
                    }
                    if (objArrayListMCXSEEQIndexMaster.Contains("MCX FUT NEXT"))
                    {
                        objArrayListMCXSEEQIndexMaster.Remove("MCX FUT NEXT");
                    }
                    if (objArrayListMCXSEEQIndexMaster.Contains("MCX FUT FAR"))
                    {
                        objArrayListMCXSEEQIndexMaster.Remove("MCX FUT FAR");
                    }

                    foreach (string strFTCode in objArrayListMCXSEEQIndexMaster)
                    {
                        this.m_TPComboBoxPortfolio.Items.Add("#" + Convert.ToString(strFTCode) + TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME);
                    }
                }
            }

        }

        /// <summary>
        /// Unlinked is raised on every close, linked or not, so the host can drop this form. The
        /// timer is stopped so no Tick sends a request after closing.
        /// </summary>
        private void CFrmTechnical_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_eventUnlinked != null)
            {
                m_eventUnlinked(this);
            }
            m_objRefreshTimer.Stop();
        }


        #region Functions for Refresh Functionality
        /// <summary>
        /// Removing the handler before adding it keeps exactly one Tick handler, however often
        /// Apply runs. Interval comes from LORVADEX_REFRESH_TIMER_FREQUENCY; a conversion failure
        /// is logged and the previous interval stays.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick -= new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmTechnical", "StartRefreshTimer()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Stops the timer before requesting, so no further Tick fires until CallBackOnMainThread
        /// has processed a response and started the timer again.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmTechnical", "m_objRefreshTimer_Tick()", ex.Message, 1);
            }
        }

        #endregion

        /// <summary>
        /// Returns the same text that m_strFormName holds by default, without needing an instance
        /// of the form.
        /// </summary>
        public static string GetTechnicalString()
        {
            return "CFrmTechnical";
        }
        #endregion Methods.
    }
}
