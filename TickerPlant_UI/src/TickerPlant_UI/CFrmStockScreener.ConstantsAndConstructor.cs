/*
 * Holds the stock screener window's fixed label and filter strings, its filter bounds and other
 * state, and its construction, plus grid zoom and the linked double click. The constructor builds
 * the designer controls and sizes the window. It then sets up the inner DataGridView of
 * m_dgvGridView, hooks that grid's mouse, column and data-source events, and reads the two chart
 * URLs from configuration. Keyboard shortcuts call the same zoom handlers the buttons use, so both
 * paths follow one font-step rule. Each zoom also updates m_objVisualSettingWorkSpace when that
 * object exists. Double clicks reach the shared base handler only while IsLinkStockScreener is
 * true.
 */
using System;
using System.Data;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Configuration;
using TickerPlant_Common;
using FennoRel;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmStockScreener : frmUIBaseAsync
    {
        #region Stock Screener Constants
        /// <summary>
        /// Short range labels, one per initial-letter group; STOCK_SCREENER_CONS_ALL holds the same
        /// text, "ALL", that m_strCompanyInitialFilter starts with.
        /// </summary>
        private const string STOCK_SCREENER_CONS_A_TO_E = "A-E";
        private const string STOCK_SCREENER_CONS_F_TO_J = "F-J";
        private const string STOCK_SCREENER_CONS_K_TO_O = "K-O";
        private const string STOCK_SCREENER_CONS_P_TO_T = "P-T";
        private const string STOCK_SCREENER_CONS_U_TO_Z = "U-Z";
        private const string STOCK_SCREENER_CONS_0_TO_9 = "0-9";
        private const string STOCK_SCREENER_CONS_ALL = "ALL";

        /// <summary>
        /// Each range label above has a partner here that spells out its characters as
        /// single-quoted, comma-separated items, e.g. "F-J" pairs with 'F','G','H','I','J'. The U-Z
        /// list has six items and the digit list ten, so the six lists cover A to Z and 0 to 9 with
        /// no overlap.
        /// </summary>
        private const string STOCK_SCREENER_FILTER_CONS_A_TO_E = "'A','B','C','D','E'";
        private const string STOCK_SCREENER_FILTER_CONS_F_TO_J = "'F','G','H','I','J'";
        private const string STOCK_SCREENER_FILTER_CONS_K_TO_O = "'K','L','M','N','O'";
        private const string STOCK_SCREENER_FILTER_CONS_P_TO_T = "'P','Q','R','S','T'";
        private const string STOCK_SCREENER_FILTER_CONS_U_TO_Z = "'U','V','W','X','Y','Z'";
        private const string STOCK_SCREENER_FILTER_CONS_0_TO_9 = "'0','1','2','3','4','5','6','7','8','9'";
        /// <summary>
        /// Label texts come in Min/Max pairs, one pair per numeric filter, and each pair has a
        /// matching m_d...Min/m_d...Max field pair below, e.g. the LTP labels with m_dLTPMin and
        /// m_dLTPMax.
        /// </summary>
        private const string STOCK_SCREENER_FILTER_MIN_LTP_VALUE = "LTP (Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_LTP_VALUE = "LTP (Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_MCAP_VALUE = "Market Cap(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_MCAP_VALUE = "Market Cap(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_NETSALES_TTM_VALUE = "Net Sales TTM(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_NETSALES_TTM_VALUE = "Net Sales TTM(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_ESP_VALUE = "ESP (Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_ESP_VALUE = "ESP (Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_PE_VALUE = "PE Ratio(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_PE_VALUE = "PE Ratio(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_PB_VALUE = "PB Ratio(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_PB_VALUE = "PB Ratio(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_PS_VALUE = "PS Ratio(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_PS_VALUE = "PS Ratio(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_FACE_VALUE = "Face Value(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_FACE_VALUE = "Face Value(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_BOOK_VALUE = "Book Value(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_BOOK_VALUE = "Book Value(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_DEBT_EQUITY_RATIO_VALUE = "Debt Equity Ratio(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_DEBT_EQUITY_RATIO_VALUE = "Debt Equity Ratio(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_OP_MARGIN_VALUE = "OP Margin(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_OP_MARGIN_VALUE = "OP Margin(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_NPM_VALUE = "NPM(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_NPM_VALUE = "NPM(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_RONW_VALUE = "RONW(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_RONW_VALUE = "RONW(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_NET_SAELS_QOQ_VALUE = "Net Sales(QOQ)(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_NET_SAELS_QOQ_VALUE = "Net Sales(QOQ)(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_NET_PROFIT_AFTER_TAX_QOQ_VALUE = "Net Profit After Tax(QOQ)(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_NET_PROFIT_AFTER_TAX_QOQ_VALUE = "Net Profit After Tax(QOQ)(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_NET_SAELS_YOY_VALUE = "Net Sales(YOY)(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_NET_SAELS_YOY_VALUE = "Net Sales(YOY)(Max) :";
        private const string STOCK_SCREENER_FILTER_MIN_NET_PROFIT_AFTER_TAX_YOY_VALUE = "Net Profit After Tax(YOY)(Min) :";
        private const string STOCK_SCREENER_FILTER_MAX_NET_PROFIT_AFTER_TAX_YOY_VALUE = "Net Profit After Tax(YOY)(Max) :";
        /// <summary>
        /// From here on the label texts end in "):" with no space before the colon, unlike the
        /// earlier ") :" form, so any text built from or compared with them must keep that exact
        /// spacing.
        /// </summary>
        private const string STOCK_SCREENER_FILTER_MIN_PERCENT_CHANGE_VALUE = "% Change(Min):";
        private const string STOCK_SCREENER_FILTER_MAX_PERCENT_CHANGE_VALUE = "% Change(Max):";
        private const string STOCK_SCREENER_FILTER_MIN_IND_FRGN_PROMO_VALUE = "Indian/Foreign(Min):";
        private const string STOCK_SCREENER_FILTER_MAX_IND_FRGN_PROMO_VALUE = "Indian/Foreign(Max):";
        private const string STOCK_SCREENER_FILTER_MIN_INST_VALUE = "Institutional(Min):";
        private const string STOCK_SCREENER_FILTER_MAX_INST_VALUE = "Institutional(Max):";
        private const string STOCK_SCREENER_FILTER_MIN_CORP_VALUE = "Corporate(Min):";
        private const string STOCK_SCREENER_FILTER_MAX_CORP_VALUE = "Corporate(Max):";
        private const string STOCK_SCREENER_FILTER_MIN_FRGN_VALUE = "Foreign(Min):";
        private const string STOCK_SCREENER_FILTER_MAX_FRGN_VALUE = "Foreign(Max):";
        private const string STOCK_SCREENER_FILTER_MIN_GOVT_VALUE = "Govt.(Min):";
        private const string STOCK_SCREENER_FILTER_MAX_GOVT_VALUE = "Govt.(Max):";
        private const string STOCK_SCREENER_FILTER_MIN_PUBLIC_VALUE = "Public(Min):";
        private const string STOCK_SCREENER_FILTER_MAX_PUBLIC_VALUE = "Public(Max):";
        private const string STOCK_SCREENER_FILTER_MIN_CURR_VALUE = "Current(Min):";
        private const string STOCK_SCREENER_FILTER_MAX_CURR_VALUE = "Current(Max):";
        private const string STOCK_SCREENER_FILTER_MIN_52WHIGH_VALUE = "52 Week High(Min):";
        private const string STOCK_SCREENER_FILTER_MAX_52WHIGH_VALUE = "52 Week High(Max):";
        private const string STOCK_SCREENER_FILTER_MIN_52WLOW_VALUE = "52 Week Low(Min):";
        private const string STOCK_SCREENER_FILTER_MAX_52WLOW_VALUE = "52 Week Low(Max):";

        /// <summary>
        /// Column names for the last nine filters; each has a Min/Max label pair above and a
        /// Min/Max field pair below, e.g. "nInst" goes with "Institutional(Min):" and m_dInstMin.
        /// </summary>
        private const string STOCK_SCREENER_COLUMN_IND_FRGN_NAME = "nIndFrgnInvst";
        private const string STOCK_SCREENER_COLUMN_INST_NAME = "nInst";
        private const string STOCK_SCREENER_COLUMN_CORP_NAME = "nCorp";
        private const string STOCK_SCREENER_COLUMN_FRGN_NAME = "nFrgn";
        private const string STOCK_SCREENER_COLUMN_GOV_NAME = "nGov";
        private const string STOCK_SCREENER_COLUMN_PUB_NAME = "nPublic";
        private const string STOCK_SCREENER_COLUMN_CURR_NAME = "nCurrent";
        private const string STOCK_SCREENER_COLUMN_52WKH_NAME = "n52WHigh";
        private const string STOCK_SCREENER_COLUMN_52WKL_NAME = "n52WLow";
        #endregion

        #region Local Variables
        // components: declared in CFrmStockScreener.Designer.cs
        // m_PanelHeader: declared in CFrmStockScreener.Designer.cs
        // m_btnZoomOut: declared in CFrmStockScreener.Designer.cs
        // m_btnZoomIn: declared in CFrmStockScreener.Designer.cs
        // m_LabelExchange: declared in CFrmStockScreener.Designer.cs
        // m_TPComboExchange: declared in CFrmStockScreener.Designer.cs
        // m_LabelCompanyInitials: declared in CFrmStockScreener.Designer.cs
        // m_TPComboCompanyInitials: declared in CFrmStockScreener.Designer.cs
        // m_dgvGridView: declared in CFrmStockScreener.Designer.cs
        // m_ContextMenuStrip: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemPrintPreview: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemPrint: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemVisualSettings: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemExportExcel: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemSelectField: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemSaveColumnProfile: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemScrollBars: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemScrollBarNone: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemScrollBarHorizontal: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemScrollBarVertical: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemScrollBarBoth: declared in CFrmStockScreener.Designer.cs
        // m_ToolTipCompareFunds: declared in CFrmStockScreener.Designer.cs
        // m_BtnApply: declared in CFrmStockScreener.Designer.cs
        // m_PanelGridView: declared in CFrmStockScreener.Designer.cs
        // m_PanelBody: declared in CFrmStockScreener.Designer.cs
        // m_PanelLabel: declared in CFrmStockScreener.Designer.cs
        // m_TxtBoxLabel: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemShowHide: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemHeader: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemTitle: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemFloat: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemLabel: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemWindowOption: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemClose: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemMinimize: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemMaximize: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemRestore: declared in CFrmStockScreener.Designer.cs
        // m_ToolStripMenuItemChart: declared in CFrmStockScreener.Designer.cs
        // m_btnFilters: declared in CFrmStockScreener.Designer.cs

        private bool m_bRefreshTimer;
        /// <summary>
        /// Font size last read from the grid's DefaultCellStyle and rounded to a whole number; both
        /// zoom handlers overwrite it on every call before using it.
        /// </summary>
        private int m_nCurrentFont;
        /// <summary>
        /// The constructor gives this a new empty DataSet.
        /// </summary>
        private DataSet m_objDataSetMain;
        private string m_strUserID;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private int m_nNSEDelay;
        private int m_nBSEDelay;
        private int m_nMCXSEDelay;
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CStockScreenerConfig m_objStockScreenerConfigTemp;

        /// <summary>
        /// Lower and upper bound for each numeric filter; as instance fields they start at 0 until
        /// code sets them.
        /// </summary>
        private double m_dLTPMin;
        private double m_dLTPMax;
        private double m_dMarketCapMin;
        private double m_dMarketCapMax;
        private double m_dNetSalesMin;
        private double m_dNetSalesMax;
        private double m_dPERatioMin;
        private double m_dPERatioMax;
        private double m_dPBRatioMin;
        private double m_dPBRatioMax;
        private double m_dPSRatioMin;
        private double m_dPSRatioMax;
        private double m_dFaceValueMin;
        private double m_dFaceValueMax;
        private double m_dESPMin;
        private double m_dESPMax;
        private double m_dBookValueMin;
        private double m_dBookValueMax;
        private double m_dDebtEquityRatioMin;
        private double m_dDebtEquityRatioMax;
        private double m_dOPMarginMin;
        private double m_dOPMarginMax;
        private double m_dNPMMin;
        private double m_dNPMMax;
        private double m_dRONWMin;
        private double m_dRONWMax;
        private double m_dNetSalesQOQMin;
        private double m_dNetSalesQOQMax;
        private double m_dNetProfitAfterTaxQOQMin;
        private double m_dNetProfitAfterTaxQOQMax;
        private double m_dNetSalesYOYMin;
        private double m_dNetSalesYOYMax;
        private double m_dNetProfitAfterTaxYOYMin;
        private double m_dNetProfitAfterTaxYOYMax;
        private double m_dPercentChangeMin;
        private double m_dPercentChangeMax;

        private double m_dIndFrgnInvstMin;
        private double m_dIndFrgnInvstMax;
        private double m_dFrgnMin;
        private double m_dFrgnMax;
        private double m_dInstMin;
        private double m_dInstMax;
        private double m_dGovMin;
        private double m_dGovMax;
        private double m_dCorpMin;
        private double m_dCorpMax;
        private double m_dPublicMin;
        private double m_dPublicMax;
        private double m_dCurrentMin;
        private double m_dCurrentMax;
        private double m_d52WHighMin;
        private double m_d52WHighMax;
        private double m_d52WLowMin;
        private double m_d52WLowMax;
        private string m_strTitle = "Fundamental Screener";
        private string m_strTempExchangeString = "";
        private string m_strLastUpdate = "";
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Starts as "ALL", the same text as STOCK_SCREENER_CONS_ALL, so before any choice is made
        /// the initial-letter filter sits on the ALL option.
        /// </summary>
        private string m_strCompanyInitialFilter = "ALL";
        /// <summary>
        /// Created with no table attached; a DataView yields no rows until its Table property is
        /// set.
        /// </summary>
        private DataView m_objDataView = new DataView();
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        private long m_nLastUpdateTime = -1;

        /// <summary>
        /// A System.Threading.Timer calls its TimerCallback on a thread-pool thread rather than the
        /// UI thread, so the callback in m_TimerCallBackGrid has to marshal to the UI thread before
        /// it touches form controls.
        /// </summary>
        System.Threading.Timer m_TimerGrid;
        TimerCallback m_TimerCallBackGrid;
        DateTime m_dateTimeRef = new DateTime(1980, 1, 1);
        private string m_strSearchGrid = "";
        private DataSet m_objDatasetBKP = new DataSet();
        private ToolTip m_objToolTip = new ToolTip();
        /// <summary>
        /// Public, and both start empty; the constructor overwrites them, the first from the
        /// ChartWebPathURL app setting and the second through
        /// CCommonFunctions.ConfigurationSettings.
        /// </summary>
        public string m_strChartWebURL = "";
        public string m_strChartTemplateURL = "";
        /// <summary>
        /// Backing field for IsLinkStockScreener; as a bool field it starts false, and the
        /// constructor sets IsLink rather than this, so double clicks are ignored until something
        /// sets it.
        /// </summary>
        private bool m_bIsLinkStockScreener;
        // m_ToolStripMenuItemExportToMarketWatch: declared in CFrmStockScreener.Designer.cs
        // m_ButtonLinkUnlink: declared in CFrmStockScreener.Designer.cs

        #endregion

        #region Function GetScreenerType
        public static string GetStockScreener()
        {
            // Returns the class name as a literal string; being static, it can be called without
            // creating a form, and renaming the class does not change the returned text.
            return "CFrmStockScreener";
        }
        #endregion

        /// <summary>
        /// The designer wires the grid's double click here: as the other report grids do, a double click on a
        /// row is handed to the main program (frmUIBase.m_DgvControl_DoubleClick) only while the window is linked.
        /// </summary>
        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (IsLinkStockScreener)
                {
                    m_DgvControl_DoubleClick(sender, e);
                }
            }
            catch (Exception e1)
            {
                // Any exception from the base handler is logged under this method's name and not
                // rethrown, so a failing double click leaves the window open and working.
                CErrorLog.WriteLog("CFrmStockScreener", "m_dgvGridView_DoubleClick()", e1.Message, 3);
            }
        }

        #region Function IsLinkStockScreener
        /// <summary>
        /// Plain get/set with no side effects; a change takes effect on the next double click
        /// because m_dgvGridView_DoubleClick reads the value each time.
        /// </summary>
        public bool IsLinkStockScreener
        {
            get
            {
                return m_bIsLinkStockScreener;
            }
            set
            {
                m_bIsLinkStockScreener = value;
            }
        }
        #endregion

        #region Constructor
        public CFrmStockScreener()
        {
            // InitializeComponent must run first: it creates m_dgvGridView and the other designer
            // controls that every following line uses.
            InitializeComponent();

            // The form opens at the size held in m_nWidth and m_nHeight, and m_objSavedWindowSize keeps that same
            // size once the grid has been set up.
            Size = new Size(m_nWidth, m_nHeight);
            // Setup here and below goes to the inner DataGridView held by the m_dgvGridView
            // wrapper, not to the wrapper itself.
            SetGridProperties(m_dgvGridView.m_dgvGridView, true);
            SetUIChartAndMarketWatchProperties(true, true, true, true);
            IsLink = true;
            // Read only after the two setup calls above, so the stored value is the inner grid's
            // top edge as they left it.
            m_nGridViewStartYLocation = m_dgvGridView.m_dgvGridView.Location.Y;
            m_objSavedWindowSize = Size;
            m_objDataSetMain = new DataSet();

            // AutoSize lets the header row grow to fit its text when zoom enlarges the header
            // font. Turning off visual styles makes the headers draw from
            // ColumnHeadersDefaultCellStyle instead of the system theme.
            m_dgvGridView.m_dgvGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_dgvGridView.m_dgvGridView.EnableHeadersVisualStyles = false;
            // The handlers attach to the inner DataGridView, so mouse presses, column reordering,
            // column resizing and data-source changes on the grid itself reach this form.
            m_dgvGridView.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(m_dgvGridView_MouseDown);
            m_dgvGridView.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(m_dgvGridView_ColumnDisplayIndexChanged);
            m_dgvGridView.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(m_dgvGridView_ColumnWidthChanged);
            m_dgvGridView.m_dgvGridView.DataSourceChanged += new System.EventHandler(m_dgvGridView_DataSourceChanged);

            // AppSettings reads the appSettings section of the application's config file. The
            // NameValueCollection indexer returns null for an absent key, so if ChartWebPathURL is
            // missing, the ToString call throws a NullReferenceException and the constructor
            // fails.
            NameValueCollection nvc = ConfigurationSettings.AppSettings;
            m_strChartWebURL = nvc["ChartWebPathURL"].ToString();
            m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");
        }
        #endregion

        #region Function CFrmStockScreener_KeyDown
        /// <summary>
        /// The Escape check and the zoom checks are separate if statements, so the zoom checks
        /// still run after Close for the same key event; they match nothing for a plain Escape.
        /// </summary>
        private void CFrmStockScreener_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Close the form if KeyCode is Escape
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                // needs to be Ctrl + + for zoom in
                if ((e.Control && (e.KeyCode == Keys.Add)) || (e.Control && (e.KeyCode == Keys.Oemplus)))
                {
                    // Calls the button handler directly and passes the KeyEventArgs as plain
                    // EventArgs, so keyboard and button zoom share one limit rule.
                    m_btnZoomIn_Click(sender, e);
                }
                // need to be Ctrl + - for zoom out
                else if ((e.Control && (e.KeyCode == Keys.Subtract)) || (e.Control && (e.KeyCode == Keys.OemMinus)))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so a failure in a zoom handler does not escape the key
                // event.
                CErrorLog.WriteLog("CFrmStockScreener", "CFrmStockScreener_KeyDown()", ex.Message, 1);
            }
        }
        #endregion

        #region Function m_btnZoomOut_Click
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            // Convert.ToInt32 rounds the float point size to the nearest whole number, with halves
            // going to even, e.g. 9.5 gives 10 and 8.5 gives 8; the step below works on that whole
            // number.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);

            // Shrinks by 2 points only from 10 or more: 12 gives 10, then 8, then stops, and 11
            // gives 9 and stops. So zoom out never goes below 8, and any size under 10 is left as
            // it is.
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                // The new Font takes its name and style from the grid's Font, not from
                // DefaultCellStyle.Font, so a family or style set only on the cell style is
                // replaced. Cells and headers always end up at the same size.
                m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                // When the visual settings object exists, its font size is kept in step with the
                // grid; when it is null, only the grid changes.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        #endregion

        #region Function m_btnZoomIn_Click
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);

            // Grows by 2 points only while the size is 20 or less: 20 gives 22 and 19 gives 21,
            // and any size above 20 stays as it is, so zoom in never passes 22.
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                // As in zoom out, both the cell and header fonts are rebuilt from the grid's Font
                // name and style at the new size.
                m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        #endregion
    }
}
