/*
 * Shows commodity pivot-point levels (R1 to R3, PP, S1 to S3 and the close) in a paged grid for
 * one of two exchange segments. The user picks a formula and can narrow the request by symbol,
 * expiry, portfolio, minimum price and volume, or a historical date. m_BtnApply_Click validates
 * the header controls and snapshots them into fields. FormAndProcessRequest builds
 * m_stRequestStructure with a filter string from FillFilterCriteria. ProcessFunctionAsync fills
 * m_objDataSet through RaiseBaseEvent, then CallBackOnMainThread formats and filters those rows
 * into m_objDataSetBkp, which paging, printing, export and search all read. The exchange, symbol
 * and expiry combos cascade through SelectedIndexChanged handlers that pull their lists from the
 * m_objEventGetSymbol and m_objEventGetExpiryDates subscribers.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Xml;
using System.Threading;
using System.Text;
using System.IO;

using FennoRel;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_ECOIND;
using TickerPlant_GeneralFeed;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityPivotPoint : frmUIBaseAsync
    {
        #region CONSTANTS

        /// <summary>
        /// Used as the first index of combo boxes and as the "zero rows" test; the portfolio
        /// placeholder always sits at this index.
        /// </summary>
        private const int TERMINAL_PIVOT_POINT_NUMBER_ZERO = 0;
        private const int TERMINAL_PIVOT_POINT_NUMBER_ONE = 1;
        /// <summary>
        /// Page size: the grid shows at most this many rows of m_objDataSetBkp at a time, and the
        /// same value sets the row slice in FillGridViewFromDataSet.
        /// </summary>
        private const int TERMINAL_PIVOT_POINT_MAX_RECORD_FOR_PAGING = 100;
        private const double TERMINAL_PIVOT_POINT_NUMBER_HUNDRED = 100.00;
        /// <summary>
        /// Double twin of the page size, so the page-count division in CallBackOnMainThread is done
        /// in floating point before Math.Ceiling; with an integer divisor, 250 rows would give 2
        /// pages instead of 3.
        /// </summary>
        private const double TERMINAL_PIVOT_POINT_DOUBLE_HUNDRED = 100.0;

        private const string SOLVELIA_LUT = " - LUT : ";

        /// <summary>
        /// Used to build the per-user portfolio folder path and, in char form, to split a full file
        /// path so that only the file name is kept.
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_SEPERATOR_DOUBLE_BACK_SLASH = "\\";
        private const char TERMINAL_PIVOT_POINT_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';

        /// <summary>
        /// Splits a portfolio file name so that only the text before the first dot becomes the
        /// portfolio entry, e.g. "Metals.xml" gives "Metals" and "a.b.xml" gives "a".
        /// </summary>
        private const char TERMINAL_PIVOT_POINT_SEPERATOR_DOT = '.';


        private const string TERMINAL_PIVOT_POINT_MCX_INDEX_NAME = ".M";
        private const string TERMINAL_PIVOT_POINT_NCDEX_INDEX_NAME = ".N";

        /// <summary>
        /// Compared against the exchange combo text in the switches of FillSymbolComboBox, the
        /// exchange change handler and the chart handler, and passed on as the segment string to
        /// the symbol and expiry lookups.
        /// </summary>
        private const string LORVADEX_EXCHANGE_MCX_FUTURE = "MCX";
        private const string LORVADEX_EXCHANGE_NCDEX_FUTURE = "NCDEX";

        private const string TERMINAL_COMMODITY_PIVOT_POINT = "Commodity - Pivot Point";
        private const string PIVOT_POINT_LUT = " - LUT : ";
        /// <summary>
        /// Placeholder that is the only fixed item of the portfolio combo; Apply treats index 0 or
        /// this text as "no portfolio chosen".
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_SELECT = "-SELECT-";
        /// <summary>
        /// Display texts of the three formulas. FillFilterCriteria switches on these exact strings,
        /// so editing a text without changing its case label drops the formula id from the request.
        /// </summary>
        private const string PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3_TEXT = "Avg(P.High + P.Low + P.Close)";
        private const string PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4_TEXT = "Avg(P.High + P.Low + P.Close + Open)";
        private const string PIVOT_POINT_HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3_TEXT = "Avg(P.High + P.Low + Open)";
        /// <summary>
        /// Format written by ConvertToDateTime; CallBackOnMainThread parses the result back and
        /// reformats it with the second format for the LUT text.
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_1 = "ddMMMyyyy HH:mm:ss";
        private const string TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_2 = "dd-MMMM-yyyy";
        /// <summary>
        /// Two-decimal format for every level and the close, so 1234.5 is shown as "1234.50".
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_PRECISION_TWO = "0.00";
        private const string TERMINAL_SOLVELIA_DATE_TIME_FORMAT_6 = "ddMMMyyyy HH:mm:ss";
        private const string TERMINAL_SOLVELIA_DATE_TIME_FORMAT_7 = "dd-MMMM-yyyy";
        #endregion

        #region ENUMERATION

        /// <summary>
        /// The numeric value of the chosen member is sent as the value of filter id 1228 in
        /// FillFilterCriteria, so these numbers must stay 1, 2 and 3 in the same order as the
        /// formula combo items.
        /// </summary>
        public enum InfoFeedPivotPointFormulaType : int
        {
            HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3 = 1,
            HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4 = 2,
            HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3 = 3
        }
        #endregion

        #region DELEGATE

        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;

        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;

        /// <summary>
        /// Raised by FillKeyInArrayList with this form and the chosen portfolio name; the form is
        /// passed so the subscriber can reach public members such as m_objProfileKeyCollection.
        /// </summary>
        public delegate void ApplyPortfolioProfile(CFrmCommodityPivotPoint f_objCommodityPivotPointReport, string f_strPortfolioName, ref ArrayList f_objKeyCollection);
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;

        public delegate void m_objGetSortedExpiryDates(int f_nSegmentId, int f_nInstrumentType, string f_strSymbol, ref SortedList f_objArrList);
        public event m_objGetSortedExpiryDates m_objEventGetSortedExpiryDates;

        /// <summary>
        /// Invoked directly by FillSymbolInArrayList, so a subscriber must be attached before the
        /// exchange combo changes; the subscriber fills the list passed by ref for the given
        /// segment and instrument strings.
        /// </summary>
        public delegate void m_objGetSymbol(string f_strSegmentId, string f_strInstrumentId, ref ArrayList f_objSymbolArrList);
        public event m_objGetSymbol m_objEventGetSymbol;

        /// <summary>
        /// Invoked directly by FillExpiryDateInArrayList with the current symbol list and the
        /// chosen symbol; the subscriber fills the expiry list passed by ref, and its order is kept
        /// in the combo.
        /// </summary>
        public delegate void m_objGetExpiryDates(string f_strSegmentId, string f_strInstrumentId, System.Collections.ArrayList f_objSymbolArrayList, string f_SymbolName, ref System.Collections.ArrayList f_objExpiryArrList);
        public event m_objGetExpiryDates m_objEventGetExpiryDates;

        private delegate void DelegateGetCSVString();

        #endregion

        #region DESIGNER_MEMBERS

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Label m_LabelExchange;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private System.Windows.Forms.Label m_LabelExpiry;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExpiry;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.Label m_LabelSymbol;
        private FennoRel.CTickerPlantComboBox m_ComboBoxSymbol;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxPortfolio;
        private FennoRel.CTickerPlantLabel m_LabelPortfolio;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.Panel m_PanelFooter;
        private System.Windows.Forms.GroupBox m_GBPages;
        private FennoRel.CTickerPlantButton m_BtnFirstPosition;
        private FennoRel.CTickerPlantButton m_BtnLastPosition;
        /// <summary>
        /// Read-only "n Of m" page counter written by ChangeCounterInfo; EnableDisableButton treats
        /// an empty text as "no paging state" and resets to one page.
        /// </summary>
        private System.Windows.Forms.TextBox m_TextBoxCounter;
        private FennoRel.CTickerPlantButton m_BtnPrevious;
        private FennoRel.CTickerPlantButton m_BtnNext;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStripPortfolio;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemUserDefined;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemPreDefined;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxFormula;
        private System.Windows.Forms.Label m_LabelFormula;
        /// <summary>
        /// When ticked, the request is narrowed to a saved portfolio instead of the symbol and
        /// expiry combos.
        /// </summary>
        private System.Windows.Forms.CheckBox m_PortFolioCheckBox;
        private System.Windows.Forms.Button m_BtnMultipleSource;
        private FennoRel.CTickerPlantLabel m_LabelPriceFilter;
        private FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxPriceFilter;
        private FennoRel.CTickerPlantLabel m_LabelVolumeFilter;
        private FennoRel.CLorvaDexTextBoxNumeric m_TextBoxVolumeFilter;
        /// <summary>
        /// When ticked, enables the historical date picker and disables and clears the price and
        /// volume filters; FillFilterCriteria sends a date only while the picker is enabled.
        /// </summary>
        private System.Windows.Forms.CheckBox m_SelectDateCheckBox;
        private System.Windows.Forms.Label m_LabelDate;
        private FennoRel.CTickerPlantDateTimePicker m_DateTimePickerHistoricalDate;

        #endregion

        #region PRIVATE MEMBER DATAMEMBERS


        private DelegateGetCSVString m_objDelegateGetCSVString;

        private ArrayList m_objArrryList = new ArrayList();
        /// <summary>
        /// Replaced with a new empty table whenever the exchange selection changes.
        /// </summary>
        private Hashtable m_objFOREXHash = new Hashtable();
        private DateTime m_dateTimeRef = new DateTime(1980, 01, 01);

        /// <summary>
        /// Set by Apply when a real portfolio is selected; CallBackOnMainThread reads it to choose
        /// between portfolio key filtering and symbol filtering.
        /// </summary>
        private bool m_bIsPortfolioApplied;
        /// <summary>
        /// Toggled by m_BtnMultipleSource_Click. It starts false, so the first toggle, made from
        /// SetAttributes, collapses the header to 30 px.
        /// </summary>
        private bool m_bIsFilterCollapsed;
        /// <summary>
        /// Numeric filter values parsed from the text boxes in Apply; both are 0 when the boxes are
        /// empty and are written into the request filter string.
        /// </summary>
        private long m_nVolumeFilter;
        private double m_dPriceFilter;

        #endregion
        
        #region PUBLIC MEMBER DATAMEMBERS

        public DataTable m_dtPivotPointScripInfo = new DataTable();

        ArrayList l_arrListGroup = new ArrayList();
        ArrayList l_arrListSector = new ArrayList();
        ArrayList l_arrListIndex = new ArrayList();

        /// <summary>
        /// Scratch list used only while exporting to market watch; it is cleared before the keys
        /// are collected and again after the event fires.
        /// </summary>
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();

        /// <summary>
        /// Symbols returned by the symbol lookup for the current exchange; passed back to the
        /// expiry lookup so it can resolve the chosen symbol.
        /// </summary>
        ArrayList m_objSymbolArrayList = new ArrayList();

        /// <summary>
        /// One-based page number. FillGridViewFromDataSet slices rows from it, so set it before
        /// refilling the grid.
        /// </summary>
        int m_nCurrentPage = 1;
        public int CurrentPage
        {
            get { return m_nCurrentPage; }
            set { m_nCurrentPage = value; }
        }

        /// <summary>
        /// Page count of m_objDataSetBkp, at least 1; set in CallBackOnMainThread and reset to 1 by
        /// EnableDisableButton when the counter text is empty.
        /// </summary>
        int m_nTotalPage = 1;
        public int TotalPage
        {
            get { return m_nTotalPage; }
            set { m_nTotalPage = value; }
        }

        long m_nLastUpdateTime = -1;

        /// <summary>
        /// Cleared when "ALL" is chosen in the symbol combo.
        /// </summary>
        public string m_strSymbolSelected = "";

        /// <summary>
        /// Segment and instrument strings sent to the symbol and expiry lookups; set from the
        /// exchange text, and left unchanged when the text matches neither exchange constant.
        /// </summary>
        string m_strSegmentId = "";
        string m_strInstrumentId = "";

        string m_strReportTitle = "";

        /// <summary>
        /// Empty until a response carries a timestamp in its second table; when set, it is appended
        /// to the title, the Tag and the Excel header.
        /// </summary>
        string m_strLastUpdateTime = "";

        /// <summary>
        /// Formula text captured at Apply time, so later changes to the combo do not affect the
        /// filter, print headers or export until Apply runs again.
        /// </summary>
        string m_strFormulaType = "";

        /// <summary>
        /// Prefix built up by grid key presses; any key that is not a letter or digit clears it.
        /// </summary>
        string m_strSearchGrid = "";

        #endregion
        string m_strExpiryDate = "";
        /// <summary>
        /// Built by FormAndProcessRequest and read by ProcessFunctionAsync; it must be complete
        /// before the async step runs.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Holds the column schema added in SetAttributes; it becomes table 0 of the first
        /// m_objDataSet and, by Clone, of m_objDataSetBkp.
        /// </summary>
        DataTable m_objDataTable;
        /// <summary>
        /// Raw response rows; replaced by a new DataSet on every request and filled by
        /// ProcessFunctionAsync.
        /// </summary>
        DataSet m_objDataSet;
        /// <summary>
        /// Formatted rows that the grid pages over. CallBackOnMainThread clears and rebuilds it on
        /// each response, and export reads it whole.
        /// </summary>
        DataSet m_objDataSetBkp;

        #region PUBLIC COLLECTION 

        /// <summary>
        /// Portfolio keys looked up with ContainsKey on each trimmed row key; Apply clears it
        /// before raising the portfolio event.
        /// </summary>
        public Hashtable m_objProfileKeyCollection;

        #endregion
        bool m_bIsFirstTime = true;

        String m_strPortfolioName = "";

        /// <summary>
        /// Whole-number grid font size kept between zoom clicks.
        /// </summary>
        int m_nCurrentFont;

        string m_strPriceFilter = "";
        string m_strVolumeFilter = "";
        /// <summary>
        /// Historical date taken from the picker on each Apply and formatted "dd-MMM-yyyy" into the
        /// request.
        /// </summary>
        DateTime m_nHistoricalDateTimeStamp = new DateTime(1980, 01, 01);
        /// <summary>
        /// Warning texts for dates outside the allowed window in Apply.
        /// </summary>
        string m_strSelectPrevDate = "Date should not be more than 30 days ago";
        string m_strSelectFutureDate = "Date should not be greater than current date";

        private int m_nSegmentId;
        private int m_nInstrumentId;
        private int m_nMsgTimeStamp;

        public DataView m_dwQuickWatchScripInfo;

        /// <summary>
        /// Threading timer that the grid search disposes on each key press.
        /// </summary>
        private System.Threading.Timer m_TimerGrid;
        /// <summary>
        /// Message type and view name passed unchanged to the chart event.
        /// </summary>
        int m_nMsgType = 1;
        string m_strViewType = "CompactChart";

        public string m_strTilteFromWorkSpace = "";

        #region DESIGNER

        /// <summary>
        /// Disposes the designer component container only on explicit disposal, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: label strip on top, body with the filter header over the grid,
        /// and the pager at the bottom. The portfolio checkbox has the same handler on Click and
        /// CheckedChanged, so a mouse click runs it twice, which leaves the same state. The formula
        /// combo has no change handler, so a new formula takes effect only on Apply. The header
        /// panel is 56 px here, but m_BtnMultipleSource_Click later sets it to 55 or 30 px.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_DateTimePickerHistoricalDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_LabelDate = new System.Windows.Forms.Label();
            this.m_SelectDateCheckBox = new System.Windows.Forms.CheckBox();
            this.m_TextBoxVolumeFilter = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelVolumeFilter = new FennoRel.CTickerPlantLabel();
            this.m_TextBoxPriceFilter = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelPriceFilter = new FennoRel.CTickerPlantLabel();
            this.m_BtnMultipleSource = new System.Windows.Forms.Button();
            this.m_PortFolioCheckBox = new System.Windows.Forms.CheckBox();
            this.m_LabelFormula = new System.Windows.Forms.Label();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExpiry = new System.Windows.Forms.Label();
            this.m_TPComboBoxExpiry = new FennoRel.CTickerPlantComboBox();
            this.m_LabelSymbol = new System.Windows.Forms.Label();
            this.m_ComboBoxSymbol = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxPortfolio = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxFormula = new FennoRel.CTickerPlantComboBox();
            this.m_LabelPortfolio = new FennoRel.CTickerPlantLabel();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportToMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTimeAndSales = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_PanelFooter = new System.Windows.Forms.Panel();
            this.m_GBPages = new System.Windows.Forms.GroupBox();
            this.m_BtnFirstPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnLastPosition = new FennoRel.CTickerPlantButton();
            this.m_TextBoxCounter = new System.Windows.Forms.TextBox();
            this.m_BtnPrevious = new FennoRel.CTickerPlantButton();
            this.m_BtnNext = new FennoRel.CTickerPlantButton();
            this.m_ContextMenuStripPortfolio = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_MenuItemUserDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemPreDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_PanelFooter.SuspendLayout();
            this.m_GBPages.SuspendLayout();
            this.m_ContextMenuStripPortfolio.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_DateTimePickerHistoricalDate);
            this.m_PanelHeader.Controls.Add(this.m_LabelDate);
            this.m_PanelHeader.Controls.Add(this.m_SelectDateCheckBox);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxVolumeFilter);
            this.m_PanelHeader.Controls.Add(this.m_LabelVolumeFilter);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxPriceFilter);
            this.m_PanelHeader.Controls.Add(this.m_LabelPriceFilter);
            this.m_PanelHeader.Controls.Add(this.m_BtnMultipleSource);
            this.m_PanelHeader.Controls.Add(this.m_PortFolioCheckBox);
            this.m_PanelHeader.Controls.Add(this.m_LabelFormula);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_LabelExpiry);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExpiry);
            this.m_PanelHeader.Controls.Add(this.m_LabelSymbol);
            this.m_PanelHeader.Controls.Add(this.m_ComboBoxSymbol);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxFormula);
            this.m_PanelHeader.Controls.Add(this.m_LabelPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(997, 56);
            this.m_PanelHeader.TabIndex = 15;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_DateTimePickerHistoricalDate
            // 
            this.m_DateTimePickerHistoricalDate.CustomFormat = "dd-MMM-yyyy";
            this.m_DateTimePickerHistoricalDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DateTimePickerHistoricalDate.Location = new System.Drawing.Point(430, 32);
            this.m_DateTimePickerHistoricalDate.Name = "m_DateTimePickerHistoricalDate";
            this.m_DateTimePickerHistoricalDate.Size = new System.Drawing.Size(120, 20);
            this.m_DateTimePickerHistoricalDate.TabIndex = 102;
            // 
            // m_LabelDate
            // 
            this.m_LabelDate.AutoSize = true;
            this.m_LabelDate.Location = new System.Drawing.Point(393, 36);
            this.m_LabelDate.Name = "m_LabelDate";
            this.m_LabelDate.Size = new System.Drawing.Size(36, 13);
            this.m_LabelDate.TabIndex = 101;
            this.m_LabelDate.Text = "Date :";
            // 
            // m_SelectDateCheckBox
            // 
            this.m_SelectDateCheckBox.AutoSize = true;
            this.m_SelectDateCheckBox.Location = new System.Drawing.Point(376, 36);
            this.m_SelectDateCheckBox.Name = "m_SelectDateCheckBox";
            this.m_SelectDateCheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_SelectDateCheckBox.TabIndex = 100;
            this.m_SelectDateCheckBox.UseVisualStyleBackColor = true;
            this.m_SelectDateCheckBox.CheckedChanged += new System.EventHandler(this.m_SelectDateCheckBox_CheckedChanged);
            // 
            // m_TextBoxVolumeFilter
            // 
            this.m_TextBoxVolumeFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxVolumeFilter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxVolumeFilter.Location = new System.Drawing.Point(270, 32);
            this.m_TextBoxVolumeFilter.MaxLength = 9;
            this.m_TextBoxVolumeFilter.Name = "m_TextBoxVolumeFilter";
            this.m_TextBoxVolumeFilter.Size = new System.Drawing.Size(102, 21);
            this.m_TextBoxVolumeFilter.TabIndex = 99;
            // 
            // m_LabelVolumeFilter
            // 
            this.m_LabelVolumeFilter.AutoSize = true;
            this.m_LabelVolumeFilter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelVolumeFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelVolumeFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelVolumeFilter.Location = new System.Drawing.Point(221, 37);
            this.m_LabelVolumeFilter.Name = "m_LabelVolumeFilter";
            this.m_LabelVolumeFilter.Size = new System.Drawing.Size(44, 13);
            this.m_LabelVolumeFilter.TabIndex = 98;
            this.m_LabelVolumeFilter.Text = "Vol. >=";
            // 
            // m_TextBoxPriceFilter
            // 
            this.m_TextBoxPriceFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxPriceFilter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxPriceFilter.Location = new System.Drawing.Point(148, 33);
            this.m_TextBoxPriceFilter.MaxLength = 9;
            this.m_TextBoxPriceFilter.Name = "m_TextBoxPriceFilter";
            this.m_TextBoxPriceFilter.Size = new System.Drawing.Size(67, 21);
            this.m_TextBoxPriceFilter.TabIndex = 97;
            // 
            // m_LabelPriceFilter
            // 
            this.m_LabelPriceFilter.AutoSize = true;
            this.m_LabelPriceFilter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelPriceFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPriceFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPriceFilter.Location = new System.Drawing.Point(96, 37);
            this.m_LabelPriceFilter.Name = "m_LabelPriceFilter";
            this.m_LabelPriceFilter.Size = new System.Drawing.Size(43, 13);
            this.m_LabelPriceFilter.TabIndex = 96;
            this.m_LabelPriceFilter.Text = "LTP >=";
            // 
            // m_BtnMultipleSource
            // 
            this.m_BtnMultipleSource.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnMultipleSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnMultipleSource.Location = new System.Drawing.Point(2, 7);
            this.m_BtnMultipleSource.Name = "m_BtnMultipleSource";
            this.m_BtnMultipleSource.Size = new System.Drawing.Size(18, 18);
            this.m_BtnMultipleSource.TabIndex = 92;
            this.m_BtnMultipleSource.UseVisualStyleBackColor = false;
            this.m_BtnMultipleSource.Click += new System.EventHandler(this.m_BtnMultipleSource_Click);
            // 
            // m_PortFolioCheckBox
            // 
            this.m_PortFolioCheckBox.AutoSize = true;
            this.m_PortFolioCheckBox.Location = new System.Drawing.Point(738, 10);
            this.m_PortFolioCheckBox.Name = "m_PortFolioCheckBox";
            this.m_PortFolioCheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_PortFolioCheckBox.TabIndex = 91;
            this.m_PortFolioCheckBox.UseVisualStyleBackColor = true;
            this.m_PortFolioCheckBox.Click += new System.EventHandler(this.m_PortFolioCheckBox_CheckedChanged);
            this.m_PortFolioCheckBox.CheckedChanged += new System.EventHandler(this.m_PortFolioCheckBox_CheckedChanged);
            // 
            // m_LabelFormula
            // 
            this.m_LabelFormula.AutoSize = true;
            this.m_LabelFormula.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFormula.Location = new System.Drawing.Point(475, 10);
            this.m_LabelFormula.Name = "m_LabelFormula";
            this.m_LabelFormula.Size = new System.Drawing.Size(45, 13);
            this.m_LabelFormula.TabIndex = 90;
            this.m_LabelFormula.Text = TERMINAL_UIBASE_COLUMNINFO_FORMULA;
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(122, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(60, 21);
            this.m_TPComboBoxExchange.TabIndex = 1;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_LabelExpiry
            // 
            this.m_LabelExpiry.AutoSize = true;
            this.m_LabelExpiry.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExpiry.Location = new System.Drawing.Point(333, 9);
            this.m_LabelExpiry.Name = "m_LabelExpiry";
            this.m_LabelExpiry.Size = new System.Drawing.Size(37, 13);
            this.m_LabelExpiry.TabIndex = 28;
            this.m_LabelExpiry.Text = TERMINAL_COLUMN_DISPLAY_NAME_EXPIRY;
            // 
            // m_TPComboBoxExpiry
            // 
            this.m_TPComboBoxExpiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExpiry.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExpiry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExpiry.FormattingEnabled = true;
            this.m_TPComboBoxExpiry.Location = new System.Drawing.Point(371, 6);
            this.m_TPComboBoxExpiry.Name = "m_TPComboBoxExpiry";
            this.m_TPComboBoxExpiry.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxExpiry.TabIndex = 29;
            this.m_TPComboBoxExpiry.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExpiry_SelectedIndexChanged);
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSymbol.Location = new System.Drawing.Point(183, 10);
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new System.Drawing.Size(41, 13);
            this.m_LabelSymbol.TabIndex = 20;
            this.m_LabelSymbol.Text = "Symbol";
            // 
            // m_ComboBoxSymbol
            // 
            this.m_ComboBoxSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxSymbol.FormattingEnabled = true;
            this.m_ComboBoxSymbol.Location = new System.Drawing.Point(228, 6);
            this.m_ComboBoxSymbol.Name = "m_ComboBoxSymbol";
            this.m_ComboBoxSymbol.Size = new System.Drawing.Size(101, 21);
            this.m_ComboBoxSymbol.TabIndex = 21;
            this.m_ComboBoxSymbol.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSymbol_SelectedIndexChanged);
            // 
            // m_TPComboBoxPortfolio
            // 
            this.m_TPComboBoxPortfolio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxPortfolio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxPortfolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPortfolio.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPortfolio.FormattingEnabled = true;
            this.m_TPComboBoxPortfolio.Location = new System.Drawing.Point(808, 6);
            this.m_TPComboBoxPortfolio.Name = "m_TPComboBoxPortfolio";
            this.m_TPComboBoxPortfolio.Size = new System.Drawing.Size(107, 21);
            this.m_TPComboBoxPortfolio.TabIndex = 4;
            this.m_TPComboBoxPortfolio.Click += new System.EventHandler(this.m_TPComboBoxPortfolio_Click);
            // 
            // m_TPComboBoxFormula
            // 
            this.m_TPComboBoxFormula.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxFormula.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxFormula.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxFormula.FormattingEnabled = true;
            this.m_TPComboBoxFormula.Location = new System.Drawing.Point(521, 6);
            this.m_TPComboBoxFormula.Name = "m_TPComboBoxFormula";
            this.m_TPComboBoxFormula.Size = new System.Drawing.Size(211, 21);
            this.m_TPComboBoxFormula.TabIndex = 2;
            // 
            // m_LabelPortfolio
            // 
            this.m_LabelPortfolio.AutoSize = true;
            this.m_LabelPortfolio.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelPortfolio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPortfolio.Location = new System.Drawing.Point(757, 10);
            this.m_LabelPortfolio.Name = "m_LabelPortfolio";
            this.m_LabelPortfolio.Size = new System.Drawing.Size(47, 13);
            this.m_LabelPortfolio.TabIndex = 89;
            this.m_LabelPortfolio.Text = "Portfolio";
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(921, 5);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(54, 23);
            this.m_BtnApply.TabIndex = 5;
            this.m_BtnApply.Text = " Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(57, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 7;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(25, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 6;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchange.Location = new System.Drawing.Point(88, 10);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(34, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = TERMINAL_COLUMN_DISPLAY_NAME_EXCH;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(997, 221);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.TabStop = false;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragEnter);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemTimeAndSales,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(201, 268);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.H;
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemTimeAndSales.Text = "Time && Sales";
            this.m_ToolStripMenuItemTimeAndSales.Click += new System.EventHandler(this.m_ToolStripMenuItemTimeAndSales_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(997, 27);
            this.m_PanelLabel.TabIndex = 17;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(997, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(997, 277);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 56);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(997, 221);
            this.m_PanelGridView.TabIndex = 19;
            // 
            // m_PanelFooter
            // 
            this.m_PanelFooter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelFooter.Controls.Add(this.m_GBPages);
            this.m_PanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelFooter.Location = new System.Drawing.Point(0, 304);
            this.m_PanelFooter.Name = "m_PanelFooter";
            this.m_PanelFooter.Size = new System.Drawing.Size(997, 27);
            this.m_PanelFooter.TabIndex = 19;
            // 
            // m_GBPages
            // 
            this.m_GBPages.Controls.Add(this.m_BtnFirstPosition);
            this.m_GBPages.Controls.Add(this.m_BtnLastPosition);
            this.m_GBPages.Controls.Add(this.m_TextBoxCounter);
            this.m_GBPages.Controls.Add(this.m_BtnPrevious);
            this.m_GBPages.Controls.Add(this.m_BtnNext);
            this.m_GBPages.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_GBPages.Location = new System.Drawing.Point(779, 0);
            this.m_GBPages.Name = "m_GBPages";
            this.m_GBPages.Size = new System.Drawing.Size(214, 23);
            this.m_GBPages.TabIndex = 81;
            this.m_GBPages.TabStop = false;
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFirstPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFirstPosition.Image = TickerPlant_UI.Properties.Resources.buttonFirst;
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(3, 2);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnFirstPosition.TabIndex = 82;
            this.m_BtnFirstPosition.TabStop = false;
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new System.EventHandler(this.m_BtnFirstPosition_Click);
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLastPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLastPosition.Image = TickerPlant_UI.Properties.Resources.buttonLast;
            this.m_BtnLastPosition.Location = new System.Drawing.Point(192, 2);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnLastPosition.TabIndex = 83;
            this.m_BtnLastPosition.TabStop = false;
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            this.m_BtnLastPosition.Click += new System.EventHandler(this.m_BtnLastPosition_Click);
            // 
            // m_TextBoxCounter
            // 
            this.m_TextBoxCounter.BackColor = System.Drawing.Color.White;
            this.m_TextBoxCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCounter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxCounter.Location = new System.Drawing.Point(43, 2);
            this.m_TextBoxCounter.Name = "m_TextBoxCounter";
            this.m_TextBoxCounter.ReadOnly = true;
            this.m_TextBoxCounter.Size = new System.Drawing.Size(129, 20);
            this.m_TextBoxCounter.TabIndex = 6;
            this.m_TextBoxCounter.TabStop = false;
            this.m_TextBoxCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_BtnPrevious
            // 
            this.m_BtnPrevious.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnPrevious.FlatAppearance.BorderSize = 2;
            this.m_BtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnPrevious.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPrevious.Image = TickerPlant_UI.Properties.Resources.buttonPrevious;
            this.m_BtnPrevious.Location = new System.Drawing.Point(23, 2);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(20, 21);
            this.m_BtnPrevious.TabIndex = 8;
            this.m_BtnPrevious.TabStop = false;
            this.m_BtnPrevious.UseVisualStyleBackColor = true;
            this.m_BtnPrevious.Click += new System.EventHandler(this.m_BtnPrevious_Click);
            // 
            // m_BtnNext
            // 
            this.m_BtnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnNext.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnNext.FlatAppearance.BorderSize = 2;
            this.m_BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnNext.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNext.Image = TickerPlant_UI.Properties.Resources.buttonNext;
            this.m_BtnNext.Location = new System.Drawing.Point(172, 2);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(20, 21);
            this.m_BtnNext.TabIndex = 9;
            this.m_BtnNext.TabStop = false;
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
            // 
            // m_ContextMenuStripPortfolio
            // 
            this.m_ContextMenuStripPortfolio.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemUserDefined});
            this.m_ContextMenuStripPortfolio.Name = "m_ContextMenuStripPortfolio";
            this.m_ContextMenuStripPortfolio.Size = new System.Drawing.Size(148, 26);
            this.m_ContextMenuStripPortfolio.MouseLeave += new System.EventHandler(this.m_ContextMenuStripPortfolio_MouseLeave);
            // 
            // m_MenuItemUserDefined
            // 
            this.m_MenuItemUserDefined.CheckOnClick = true;
            this.m_MenuItemUserDefined.Name = "m_MenuItemUserDefined";
            this.m_MenuItemUserDefined.Size = new System.Drawing.Size(147, 22);
            this.m_MenuItemUserDefined.Text = "User Defined";
            // 
            // m_MenuItemPreDefined
            // 
            this.m_MenuItemPreDefined.CheckOnClick = true;
            this.m_MenuItemPreDefined.Name = "m_MenuItemPreDefined";
            this.m_MenuItemPreDefined.Size = new System.Drawing.Size(147, 22);
            this.m_MenuItemPreDefined.Text = "Predefined";
            // 
            // CFrmCommodityPivotPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 331);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelFooter);
            this.Controls.Add(this.m_PanelLabel);
            this.KeyPreview = true;
            this.Name = "CFrmCommodityPivotPoint";
            this.Text = TERMINAL_COMMODITY_PIVOT_POINT;
            this.Load += new System.EventHandler(this.CFrmCommodityPivotPoint_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmCommodityPivotPoint_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCommodityPivotPoint_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            this.m_PanelFooter.ResumeLayout(false);
            this.m_GBPages.ResumeLayout(false);
            this.m_GBPages.PerformLayout();
            this.m_ContextMenuStripPortfolio.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Builds the controls and empty data containers. The grid stays unbound and the result
        /// table has no columns until SetAttributes and Apply run; any exception is logged and the
        /// form is still created.
        /// </summary>
        public CFrmCommodityPivotPoint()
        {
            try
            {
                InitializeComponent();
                
                // Grid and chart-related setup from the base form must follow InitializeComponent,
                // because it works on the controls created there.
                SetGridProperties(m_dgvGridView, false);

                SetUIChartAndMarketWatchProperties(true, true, true, true);

                this.Size = new Size(m_nWidth, m_nHeight);

                // The picker is disabled at start, so no historical date is sent until the date
                // checkbox is ticked; this overrides the designer default.
                this.m_DateTimePickerHistoricalDate.Enabled = false;
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                m_objFormSize = Size;
                // Empty holders. SetAttributes adds the columns to m_objDataTable and clones the
                // schema into m_objDataSetBkp; CallBackOnMainThread clears table 0 of the backup
                // before its try block, so that table must exist by then.
                m_objDataTable = new DataTable();
                m_objDataSet = new DataSet();
                m_objDataSetBkp = new DataSet();

                m_objProfileKeyCollection = new Hashtable();

                m_strReportTitle = TERMINAL_COMMODITY_PIVOT_POINT;

                // The portfolio combo is enabled only by ticking the portfolio checkbox.
                m_TPComboBoxPortfolio.Enabled = false;
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "CFrmCommodityPivotPoint()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region Form_Load

        /// <summary>
        /// Marks the form loaded, then either applies fresh settings or restores the saved
        /// workspace values into the controls, and finally issues the first request by calling the
        /// Apply handler.
        /// </summary>
        private void CFrmCommodityPivotPoint_Load(object sender, EventArgs e)
        {
            try
            {
                #region INITIALISATION

                m_bIsFormLoaded = true;
                m_objFormSize = Size;

                #endregion
                #region UI_SETTINGS_INITIALIZAITON

                // A fresh window reads its column, visual and combo setup here; a workspace-loaded
                // window skips it and uses what the loader set.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    // A window saved as maximized gets default restore size and location, so a
                    // later restore has sensible values.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                #endregion

                #region LOAD_FROM_WORKSPACE
                if (CheckWorkSpaceLoad)
                {
                    // Each saved value is applied only if it is not empty, null or "~" and is
                    // present in the combo's list. Setting the exchange fires its change handler,
                    // which refills the symbols, so the exchange must be restored before the
                    // symbol.
                    if (ExchangeName != "" && ExchangeName != null && ExchangeName != "~" && m_TPComboBoxExchange.Items.Contains(ExchangeName))
                    {
                        m_TPComboBoxExchange.Text = ExchangeName;
                    }

                    // The saved Symbol property carries the formula text, because Apply stores the
                    // formula into m_stFilterCriteria.m_strSymbol.
                    if (Symbol != "" && Symbol != null && Symbol != "~" && m_TPComboBoxFormula.Items.Contains(Symbol))
                    {
                        m_TPComboBoxFormula.Text = Symbol;
                    }

                    // GroupName carries the symbol, since Apply saves it into m_strGroupName.
                    // Setting the symbol text fires its handler, which reloads the expiry list, so
                    // this must come before restoring the expiry.
                    if (GroupName != "" && GroupName != null && GroupName != "~" && m_ComboBoxSymbol.Items.Contains(GroupName))
                    {
                        m_ComboBoxSymbol.Text = GroupName;
                    }

                    // Range carries the expiry text saved by Apply; it can only match after the
                    // expiry list was rebuilt for the restored symbol.
                    if (Range != "" && Range != null && Range != "~" && m_TPComboBoxExpiry.Items.Contains(Range))
                    {
                        m_TPComboBoxExpiry.Text = Range;
                    }

                    // Only a saved true is applied, because the checkbox already starts unchecked;
                    // ticking it runs the portfolio handler that enables the portfolio combo.
                    if (LeftCollapsed == true)
                    {
                        m_PortFolioCheckBox.Checked = LeftCollapsed;
                    }

                    // "0" and "0.0" count as no price filter, matching Apply, which saves the
                    // parsed value and so writes 0 for an empty box.
                    if (Value != "0" && Value != "0.0" && Value != "" && Value != null && Value != "~")
                    {
                        m_TextBoxPriceFilter.Text = Convert.ToString(Value);
                    }

                    if (Volume != "0" && Volume != "" && Volume != null && Volume != "~")
                    {
                        m_TextBoxVolumeFilter.Text = Convert.ToString(Volume);
                    }

                    // Yield carries the date-checkbox state. Ticking it clears the price and
                    // volume boxes restored just above, so a workspace never keeps both a date and
                    // those filters.
                    if (Yield == true)
                    {
                        m_SelectDateCheckBox.Checked = Yield;
                    }


                    // The portfolio list is read from disk on demand, so it is rebuilt before the
                    // saved Source name can be found in its items.
                    m_TPComboBoxPortfolio_Click(null, null);

                    if (Source != "" && Source != null && Source != "~" && m_TPComboBoxPortfolio.Items.Contains(Source))
                    {
                        m_TPComboBoxPortfolio.SelectedItem = Source;
                    }
                }
                #endregion


                // Issues the first request. CheckWorkSpaceLoad is still true here, so Apply skips
                // the 30-day date check for saved dates.
                m_BtnApply_Click(null, null);

                // Cleared only after the first request, so later Apply clicks check the historical
                // date again.
                CheckWorkSpaceLoad = false;


            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "CFrmCommodityPivotPoint_Load()", _e.Message, (short)CUIConstants.ERROR_1);

            }
        }
        #endregion

        #region SET_ASSIGN_DATA_MEMBERS
        /// <summary>
        /// Sets the Tag, the header toggle, the column profile, the visual style and the combo
        /// contents, then defines the result table schema that m_objDataSetBkp copies.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.Tag = TERMINAL_COMMODITY_PIVOT_POINT;

                // m_bIsFilterCollapsed starts false, so this first toggle collapses the header to
                // 30 px.
                m_BtnMultipleSource_Click(null, null);

                // The stored column layout is read only when no profile was supplied, so a
                // workspace profile is not overwritten.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }

                UpdateColumnProfileInGridView(m_objColumnInfo);

                // The key, chart symbol, chart series and expiry columns stay in the grid, hidden,
                // because Get Quote, Time and Sales, Chart and Export to Market Watch read their
                // cells.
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
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Visible = false;
                }

                this.ContextMenuStrip = m_ContextMenuStrip;

                // Workspace visual settings win. Otherwise the stored settings are read and also
                // kept as the workspace copy, which label LostFocus and zoom later read and
                // update.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure f_objVisualSettingWorkSpace = m_objVisualSettingWorkSpace;
                    SetVisualSetting(f_objVisualSettingWorkSpace);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                this.ContextMenuStrip = m_ContextMenuStrip;

                // Exchange first, because FillSymbolComboBox switches on the exchange text;
                // setting the exchange selection also fires its change handler, which loads
                // symbols as well.
                FillExchangeComboBox();
                    FillFormulaComboBox();  
               
                FillSymbolComboBox();

                // Only the placeholder is added here; the real portfolio names are read from disk
                // when the combo is clicked.
                m_TPComboBoxPortfolio.Items.Clear();
                m_TPComboBoxPortfolio.Items.Add(TERMINAL_PIVOT_POINT_SELECT);
                m_TPComboBoxPortfolio.SelectedIndex = TERMINAL_PIVOT_POINT_NUMBER_ZERO;

                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(ScrollBars);

                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                // Result columns. Their names must match the DataPropertyName of the profile
                // columns for binding, and the names CallBackOnMainThread writes; "Key" and the
                // chart columns feed the context menu actions.
                m_objDataTable.Columns.Add("sDescription", typeof(System.String));
                m_objDataTable.Columns.Add("R1", typeof(System.String));
                m_objDataTable.Columns.Add("R2", typeof(System.String));
                m_objDataTable.Columns.Add("R3", typeof(System.String));
                m_objDataTable.Columns.Add("PP", typeof(System.String));
                m_objDataTable.Columns.Add("S1", typeof(System.String));
                m_objDataTable.Columns.Add("S2", typeof(System.String));
                m_objDataTable.Columns.Add("S3", typeof(System.String));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_CLOSE_PRICE, typeof(System.String));
                m_objDataTable.Columns.Add("Key", typeof(System.String));
                m_objDataTable.Columns.Add("SymbolForChart", typeof(System.String));
                m_objDataTable.Columns.Add("SeriesForChart", typeof(System.String));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE, typeof(System.String));
                m_objDataSet.Tables.Add(m_objDataTable);
                // Clone copies only the schema, so the backup starts with an empty table 0 of the
                // same columns.
                m_objDataSetBkp = m_objDataSet.Clone();
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "SetAttributes()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        /// <summary>
        /// Adds the two commodity segments the user has privileges for, picks the initial selection
        /// and records the segment name in the filter criteria; returns 0, or -1 when no segment is
        /// allowed or an error occurs.
        /// </summary>
        private Int16 FillExchangeComboBox()
        {
            try
            {
                Int16 nPreferredIndex = -1;
                string strTemp = "";

                if (1 == CUIFunctions.IsUserPrivilegesAllowed(2, 1))
                {
                    strTemp = CCommonFunctions.GetStringForSegment(2);
                    m_TPComboBoxExchange.Items.Add(strTemp);

                    if (strTemp.CompareTo(m_strPreferredExchange) == 0)
                    {
                        // Only tested against -1 below, so any match of the preferred exchange
                        // counts; the stored number is the segment id, not a combo index.
                        nPreferredIndex = 2;
                    }
                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed(9, 1))
                {
                    strTemp = CCommonFunctions.GetStringForSegment(9);
                    m_TPComboBoxExchange.Items.Add(strTemp);

                    if (strTemp.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferredIndex = 9;
                    }
                }

                // No allowed segment leaves the combo empty; Apply then returns at once because
                // nothing is selected.
                if (m_TPComboBoxExchange.Items.Count <= TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                {
                    return CUIConstants.ERROR_MINUS_1;
                }
               
                // Priority: saved ExchangeName, then the first item when no preference matched or
                // none is set, else the preferred exchange text. For example, a user allowed only
                // segment 9 whose preference matches it gets that text.
                if (ExchangeName != "" && ExchangeName != null)
                {
                    m_TPComboBoxExchange.Text = ExchangeName;
                }
                else if (nPreferredIndex == CUIConstants.ERROR_MINUS_1)
                {
                    m_TPComboBoxExchange.SelectedIndex = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
                }
                else if (m_strPreferredExchange.CompareTo("") == 0)
                {
                    m_TPComboBoxExchange.SelectedIndex = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
                }
                else
                {
                    m_TPComboBoxExchange.Text = m_strPreferredExchange;
                }

                string strSelectSegment = "";
                strSelectSegment = m_TPComboBoxExchange.Text;
                m_stFilterCriteria.m_strSegmentName = strSelectSegment;

                int nSegmentId = CUIFunctions.GetSegmentIdForString(strSelectSegment);
                return 0;
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", _e.Message, (short)CUIConstants.ERROR_3);
                return (short)CUIConstants.ERROR_MINUS_1;
            }
        }
        /// <summary>
        /// Adds the formula texts in enum order 1 to 3 and selects the first, so a new window
        /// requests the three-point average by default.
        /// </summary>
        private Int16 FillFormulaComboBox()
        {
            try
            {
                m_TPComboBoxFormula.Items.Add(PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3_TEXT);
                m_TPComboBoxFormula.Items.Add(PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4_TEXT);
                m_TPComboBoxFormula.Items.Add(PIVOT_POINT_HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3_TEXT);
                m_TPComboBoxFormula.SelectedIndex = TERMINAL_PIVOT_POINT_NUMBER_ZERO;

            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "FillFormulaComboBox()", _e.Message, (short)CUIConstants.ERROR_1);
                return (short)CUIConstants.ERROR_MINUS_1;
            }
            return 0;
        }
        /// <summary>
        /// Sets the segment and instrument strings for the selected exchange text and reloads the
        /// symbols; returns -1 if the lookup throws.
        /// </summary>
        private Int16 FillSymbolComboBox()
        {
            try
            {
                switch (m_TPComboBoxExchange.Text)
                {
                    case LORVADEX_EXCHANGE_MCX_FUTURE:
                        m_strSegmentId = Convert.ToString(LORVADEX_EXCHANGE_MCX_FUTURE);
                        m_strInstrumentId = "F&O";
                        break;

                    case LORVADEX_EXCHANGE_NCDEX_FUTURE:
                        m_strSegmentId = Convert.ToString(LORVADEX_EXCHANGE_NCDEX_FUTURE);
                        m_strInstrumentId = "F&O";
                        break;
                }

                FillSymbolInArrayList();
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "FillFormulaComboBox()", _e.Message, (short)CUIConstants.ERROR_1);

                return (short)CUIConstants.ERROR_MINUS_1;
            }
            return 0;
        }
        #region WORKSPACE_LOADING_NEW
        /// <summary>
        /// Rebuilds the portfolio list from the user's market-watch folder on every click: the
        /// placeholder first, then one entry per file that parses as XML.
        /// </summary>
        private void m_TPComboBoxPortfolio_Click(object sender, EventArgs e)
        {
            m_TPComboBoxPortfolio.SelectedIndex = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            string strProfileName = m_TPComboBoxPortfolio.Text;
            m_TPComboBoxPortfolio.Items.Clear();
            m_TPComboBoxPortfolio.Items.Add(TERMINAL_PIVOT_POINT_SELECT);
            m_TPComboBoxPortfolio.SelectedIndex = TERMINAL_PIVOT_POINT_NUMBER_ZERO;

            // Files are listed only while the portfolio checkbox is ticked; otherwise just the
            // placeholder remains.
            if (m_PortFolioCheckBox.Checked)
            {

                // Folder is the application startup path, then the user id, then "Portfolio\Market
                // Watch".
                string strMarketWatchDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + TERMINAL_PIVOT_POINT_SEPERATOR_DOUBLE_BACK_SLASH + m_strUserId + "\\Portfolio\\Market Watch";

                string[] strSplit = null;
                string strFile = "";
                string[] strArrFileName = null;
                XmlDocument objXmlDoc = new XmlDocument();

                if (Directory.Exists(strMarketWatchDir))
                {
                    foreach (string fileName in Directory.GetFiles(strMarketWatchDir))
                    {
                        strArrFileName = null;

                        strArrFileName = fileName.Split(new char[] { TERMINAL_PIVOT_POINT_SEPERATOR_DOUBLE_BACK_SLASH_CHAR });



                        // The last path segment is the file name; its text before the first dot
                        // becomes the portfolio name.
                        strFile = strArrFileName[strArrFileName.Length - TERMINAL_PIVOT_POINT_NUMBER_ONE];

                        strSplit = strFile.Split(new char[] { TERMINAL_PIVOT_POINT_SEPERATOR_DOT });

                        string strFil_f_strFastestCommodityType = strSplit[0];

                        try
                        {

                            // A file is listed only if its whole text loads as XML; a bad file is
                            // logged and skipped without stopping the loop. The same XmlDocument
                            // is reused because LoadXml replaces its content.
                            objXmlDoc.LoadXml(File.ReadAllText(fileName));
                            m_TPComboBoxPortfolio.Items.Add(strFil_f_strFastestCommodityType);
                        }
                        catch (Exception _e)
                        {
                            CErrorLog.WriteLog(m_strFormName, "AddInProfileCombo()", _e.Message, (short)CUIConstants.ERROR_3);

                        }
                    }
                }
            }
            if (strProfileName != "")
            {
                if (m_TPComboBoxPortfolio.Items.Contains(strProfileName))
                {
                    m_TPComboBoxPortfolio.Text = strProfileName;

                }
                else
                {
                    m_TPComboBoxPortfolio.SelectedIndex = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
                }
            }
            else
            {
                m_TPComboBoxPortfolio.SelectedIndex = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            }
            strProfileName = "";
        }
        #endregion
        #endregion

        #region KEY_DOWN_MENUITEM_EVENT

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control: Escape closes
        /// the window, Ctrl with plus or minus zooms the grid, and Ctrl+F3 toggles the filter
        /// header.
        /// </summary>
        private void CFrmCommodityPivotPoint_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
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
                else if (e.KeyCode == Keys.Return)
                {
                }
                else if (e.Control && e.KeyCode == Keys.F3)
                {
                    m_BtnMultipleSource_Click(null, null);
                }
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "CFrmCommodityPivotPoint_KeyDown()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region PRINTPREVIEW ITEM CLICK


        /// <summary>
        /// The header is the window Tag (which carries the LUT after a response), " &gt;&gt; ", the
        /// segment and a line break, followed by the formula line when a formula was applied.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints the form before the preview is built.
                this.Refresh();

                string strHeader = this.Tag.ToString() + " >> " + m_strSegmentName + "\n";

                if (m_strFormulaType != TERMINAL_PIVOT_POINT_SELECT && m_strFormulaType != "")
                {
                    strHeader = strHeader + m_LabelFormula.Text + " : " + m_strFormulaType;

                }
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeader);

                PrintPreview();
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemPrintPreview_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }

        }

        #endregion

        #region PRINT ITEM CLICK

        /// <summary>
        /// Same header as the preview, but sent straight to the printer.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string strHeader = this.Tag.ToString() + " >> " + m_strSegmentName + "\n";

                if (m_strFormulaType != TERMINAL_PIVOT_POINT_SELECT && m_strFormulaType != "")
                {
                    strHeader = strHeader + m_LabelFormula.Text + " : " + m_strFormulaType;

                }

                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeader);

                Print();
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemPrint_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region EXCEL ITEM CLICK

        /// <summary>
        /// Exports the whole of m_objDataSetBkp, every page and not only the visible one. With a
        /// timestamp the header reads "Commodity Pivot Point - segment - LUT : date - label :
        /// formula"; without one, the formula part is dropped.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string strHeader = "";

                if (m_strFormulaType != TERMINAL_PIVOT_POINT_SELECT && m_strFormulaType != "")
                {
                    strHeader = m_LabelFormula.Text + " : " + m_strFormulaType;
                }

                if (m_strLastUpdateTime != "")
                {
                    strHeader = "Commodity Pivot Point - " + m_strSegmentName + PIVOT_POINT_LUT + m_strLastUpdateTime + " - " + strHeader;
                }
                else
                {
                    strHeader = "Commodity Pivot Point - " + m_strSegmentName;
                }

                l_objExportToExcel_m_objEventGetCSVString(m_objDataSetBkp, m_dgvGridView, this, "Commodity Pivot Point", strHeader, "");
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemExportToExcel_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region VISUAL SETTINGS
        /// <summary>
        /// Applies a stored visual setting to the grid and the label strip. Empty label colors fall
        /// back to the market-watch defaults, a missing label font falls back to Tahoma 12 bold
        /// ((FontStyle)1 is Bold), and header colors change only when they are set.
        /// </summary>
        void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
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
                m_dgvGridView.Font = objFont;

                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A null font name or a size equal to this index constant is treated as "no label
                // font stored".
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO)
                {
                    Font objLabelFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = objLabelFont;
                }
                else
                {
                    Font objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objLabelFont;
                }
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                // The label panel takes the label's new height so a larger label font is not
                // clipped.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "SetVisualSetting()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        /// <summary>
        /// Opens the visual settings dialog modally, seeded with the current look; the dialog calls
        /// back m_objVisualSettings_SetNewVisualSettings, and it is disposed once ShowDialog
        /// returns.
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
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(this.m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemVisualSettings_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        /// <summary>
        /// Captures the current grid and label look. The cell font size comes from
        /// DefaultCellStyle, which zoom changes, while the name and style come from the grid Font;
        /// if a read throws, the partly filled structure is still returned.
        /// </summary>
        CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure m_objVisualSetting = new CVisualSettingStructure();
            try
            {
                m_objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                m_objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                m_objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                m_objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                m_objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                m_objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                m_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                m_objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
                m_objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                m_objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                m_objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                m_objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                m_objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                m_objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                m_objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "FillSettingStructure()", _e.Message, (short)CUIConstants.ERROR_1);
            }
            return m_objVisualSetting;
        }

        /// <summary>
        /// Dialog callback. Unlike SetVisualSetting it applies every value without empty-color
        /// fallbacks, records the structure as the workspace setting, closes the dialog and, when
        /// asked, saves it under the form name.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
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
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font objTempFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName,
                      f_objVisualSettings.m_nLblFontSize,
                      f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog that raised this callback, which is held in
                // m_objVisualSettings.
                m_objVisualSettings.Close();

                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);

                }

            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_objVisualSettings_SetNewVisualSettings()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from the column profile. Names and headers are ASCII bytes in
        /// the profile, AutoGenerateColumns is off so only profile columns appear, and each column
        /// binds to the table column of the same name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;

                for (int nColumnIndex = 0; nColumnIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColumnIndex++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_Alignment;

                    if (m_bIsSortingAllowed == false)
                    {
                        // Indexing by position works because the collection was cleared and
                        // columns are added in profile order.
                        m_dgvGridView.Columns[nColumnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    // Helper columns are hidden as soon as they are created, wherever they sit in
                    // the profile.
                    if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName) == "Key")
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    else if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName) == "SymbolForChart")
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    else if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName) == "SeriesForChart")
                    {
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                    else if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName) == TERMINAL_COLUMN_SEXPIRY_DATE_VALUE)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Visible = false;
                    }
                }
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "UpdateColumnProfileInGridView()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region CONTEXTMENU_STRIP


        /// <summary>
        /// Sets Export Excel: off without privilege (19, 21), off for an empty grid or three or
        /// fewer columns, otherwise on only when the global export flag is set. Also records the
        /// form size used when the title is toggled, and is called with null arguments from the
        /// grid's right-click.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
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

                this.m_objFormSize = Size;
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ContextMenuStrip_Opening()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region PORTFOLIO
        /// <summary>
        /// Ticked: symbol and expiry are locked, the portfolio combo is enabled, and symbol index
        /// 0, the first entry in sorted order, is selected, which runs the symbol handler.
        /// Unticked: the symbol is unlocked and the portfolio goes back to its placeholder; the
        /// expiry combo is re-enabled only by the symbol handler.
        /// </summary>
        private void m_PortFolioCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_PortFolioCheckBox.Checked)
            {
                m_TPComboBoxPortfolio.SelectedIndex = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
                m_ComboBoxSymbol.Enabled = false;
                m_TPComboBoxExpiry.Enabled = false;
                m_TPComboBoxPortfolio.Enabled = true;
                m_ComboBoxSymbol.SelectedIndex = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            }
            else
            {
                m_ComboBoxSymbol.Enabled = true;
                m_TPComboBoxPortfolio.Enabled = false;
                m_TPComboBoxPortfolio.SelectedIndex = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            }

        }
        /// <summary>
        /// Closing the portfolio menu when the pointer leaves also reloads the portfolio list from
        /// disk.
        /// </summary>
        private void m_ContextMenuStripPortfolio_MouseLeave(object sender, EventArgs e)
        {
            m_ContextMenuStripPortfolio.AutoClose = true;
            m_ContextMenuStripPortfolio.Close();

            this.m_TPComboBoxPortfolio_Click(null, null);
        }
        #endregion
        private void m_PortFolioCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
        }

        #region SCROLLBAR


        /// <summary>
        /// Applies the scroll mode to the grid, stores it in the ScrollBars property for the
        /// workspace and checks only the matching menu item. Every item under the ScrollBars menu
        /// is a ToolStripMenuItem, so the foreach cast holds.
        /// </summary>
        void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem itemtool in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    itemtool.Checked = false;
                }
                ScrollBars = f_objScrollBar;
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
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "SetScrollBars()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region FLOAT_ITEM
        /// <summary>
        /// Float on: remembers the location, detaches from the MDI parent and floats. Float off:
        /// restores that location before re-docking through FloatChildWindow.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    this.m_objFloatLocation = Location;
                    MdiParent = null;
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
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemFloat_CheckedChanged()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region TITLE
        /// <summary>
        /// Shows or hides the caption and control box. The caption text comes from Tag, so the LUT
        /// suffix reappears, and Size is reset to the size recorded at load or when the context
        /// menu last opened.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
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
                Size = m_objFormSize;
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemTitle_CheckedChanged()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region HEADER
        /// <summary>
        /// Hides the whole filter header, including Apply; the flag is kept for the workspace.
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
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemHeader_CheckedChanged()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region SCROLL_BAR _ NONE
        /// <summary>
        /// Each scroll-bar item routes through SetScrollBars, which also keeps the menu checks in
        /// step.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemScrollBarNone_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region SCROLL_BAR _ HORIZANTAL
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemScrollBarHorizontal_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region SCROLL_BAR _ VERTICAL
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemScrollBarVertical_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region SCROLL_BAR _ BOTH
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemScrollBarBoth_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region GET_QUOTE
        /// <summary>
        /// Needs rows and more than three columns. The key is read from the "Key" cell of the first
        /// selected cell's row; with no selection or an empty key nothing happens, and the zero row
        /// constant is passed as the row index.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_RECORD_ZERO ||
                m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }

            int nRowIndex = CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_RECORD_ZERO;
            string strKey = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int selectedrowindex = m_dgvGridView.SelectedCells[0].RowIndex;

                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    strKey = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                }
            }
            if (strKey == "" || strKey == null)
            {
                return;
            }

            AttachGetQuoteEvent(this, strKey, nRowIndex);
        }
        #endregion
        #region  TIMEANDSALE
        /// <summary>
        /// Same key lookup as Get Quote, sent to the time and sales event instead.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_RECORD_ZERO ||
                m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }

            int nRowIndex = CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_RECORD_ZERO;
            string strKey = "";

            if (m_dgvGridView.SelectedCells.Count > CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_RECORD_ZERO)
            {
                int selectedrowindex = m_dgvGridView.SelectedCells[0].RowIndex;

                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    strKey = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                }
            }
            if (strKey == "" || strKey == null)
            {
                return;
            }

            AttachTimeAndSalesEvent(strKey, nRowIndex);
        }
        #endregion

        #region CLOSE
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region MINIMIZE
        /// <summary>
        /// Minimizes and records the state so a workspace save sees minimized and not maximized.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        #endregion

        #region MAXIMIZE
        /// <summary>
        /// Clears the minimized flag, marks the window maximized and hands it to Maximise; the else
        /// branch restores the saved size and location.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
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
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;

                m_bMaximize = false;
            }
        }
        #endregion

        #region LABEL
        /// <summary>
        /// Shows or hides the heading strip and keeps the flag for the workspace.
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
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemLabel_CheckedChanged()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region EXPORTTOMARKETWATCH
        /// <summary>
        /// Collects the distinct keys of the rows now in the grid (at most one page, since the grid
        /// is bound to one page of rows), lets InsertMsgCode adjust the list by ref, and fires the
        /// export event.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_RECORD_ZERO)
                    return;

                m_objKeyArrayList.Clear();

                for (int i = CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO; i < m_dgvGridView.Rows.Count; i++)
                {
                    if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value))
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
                    }
                }

                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                m_objKeyArrayList.Clear();
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemExportToMarketWatch_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region CHART
        /// <summary>
        /// Fires the chart event for the selected row. The chart symbol is "MCX  " plus the trimmed
        /// symbol, a space and the expiry text, or "NCDEX  " plus the symbol and expiry with no
        /// space between them; for symbol "GOLD" and expiry "X" the MCX form is "MCX  GOLD X".
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_RECORD_ZERO ||
                   m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }

                string strKey = "";
                string strSymbol = "";
                string strSymbolForChart = "";
                string strExpiryDate = "";

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    Int32 selectedrowindex = m_dgvGridView.SelectedCells[0].RowIndex;
                    // Errors while reading the cells are swallowed, so missing values just stay
                    // empty strings.
                    try
                    {
                        if ((m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value) != null)
                        {
                            strKey = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                        }

                        if ((m_dgvGridView.Rows[selectedrowindex].Cells["SymbolForChart"].Value) != null)
                        {
                            strSymbol = m_dgvGridView.Rows[selectedrowindex].Cells["SymbolForChart"].Value.ToString();
                        }
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE) &&
                            (m_dgvGridView.Rows[selectedrowindex].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Value) != null &&
                            Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Value) != "")
                        {
                            strExpiryDate = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Value);
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                    switch (m_TPComboBoxExchange.Text)
                    {
                        case LORVADEX_EXCHANGE_MCX_FUTURE:
                            strSymbolForChart = "MCX  " + strSymbol.Trim() + " " + strExpiryDate;
                            break;

                        case LORVADEX_EXCHANGE_NCDEX_FUTURE:
                            strSymbolForChart = "NCDEX  " + strSymbol.Trim() + "" + strExpiryDate;
                            break;
                    }

                }
                // Fired even without a selected cell, with an empty key and symbol.
                fireApplychartevent(m_nMsgType, m_strViewType, strKey, strSymbolForChart);
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region LABEL

        /// <summary>
        /// Enter moves focus to the body, which fires LostFocus and restores the label colors. Any
        /// other key while the placeholder heading is shown clears it first; the box forces upper
        /// case, so the comparison uses the upper-case text.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_TxtBoxLabel_KeyDown()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }

        /// <summary>
        /// A click on the placeholder heading selects it so typing replaces it, and the box takes
        /// menu colors while being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;

            }
            catch (Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_TxtBoxLabel_MouseDown()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }

        /// <summary>
        /// Mirrors the heading into m_strLabel so it is saved with the workspace.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {

                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_TxtBoxLabel_TextChanged()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        /// <summary>
        /// Restores the label colors from the workspace visual setting, or the defaults for empty
        /// colors, after editing.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = this.m_objVisualSettingWorkSpace.m_stLblBackColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblBackColor : CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                m_TxtBoxLabel.ForeColor = this.m_objVisualSettingWorkSpace.m_stLblForeColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblForeColor : CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            catch (Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_TxtBoxLabel_LostFocus()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }

        #endregion

        #region ZOOMIN ETC
        /// <summary>
        /// Raises the grid font by 2 while the rounded size is 20 or less. Convert.ToInt32 turns
        /// 8.25 into 8, so the first click gives 10; from 20 it reaches 22, and from 21 it reaches
        /// 23. The workspace font size follows.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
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
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_btnZoomIn_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        /// <summary>
        /// Lowers the font by 2 while the rounded size is 10 or more, so 10 becomes 8 and 11
        /// becomes 9, while 9 stays 9.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_btnZoomOut_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        /// <summary>
        /// Clicking the header brings this child window to the front.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_PanelHeader_MouseUp()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }
        #endregion

        #region FormAndProcessRequest
        /// <summary>
        /// Method to Request To Read Data from DataFeed
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // Builds a fresh request for the selected exchange from the values captured by
                // Apply and starts the async fetch.
                string m_strSegment = "";
                string strFilterString = "";

                int m_nSegmentId = 0;

                m_strSegment = m_TPComboBoxExchange.Text;
                m_nSegmentId = CUIFunctions.GetSegmentIdForString(m_strSegment);

                // A new DataSet per request, so the callback sees only this response;
                // ProcessFunctionAsync locks on this instance.
                m_objDataSet = new DataSet();

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // User id and user key are left null in this request.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = (short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_PIVOT_POINT;
                m_stRequestStructure.l_nSegmentId = m_nSegmentId;

                // Both commodity segments request instrument type 1; any other segment id leaves
                // the field at its default.
                if (m_nSegmentId == 2)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_nSegmentId == 9)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }



                int nResult = -1;

                // The filter string comes from the fields set in Apply, not from the live
                // controls.
                FillFilterCriteria(ref strFilterString);

                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilterString);

                // Shows the base form's front panel before the request is started.
                m_PanelFront.Visible = true;
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "FormAndProcessRequest()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }

        #endregion

        #region FILLFILTERCRITERIA
        /// <summary>
        /// Builds the pipe-separated filter string and returns 0, or -1 if building it throws. With
        /// formula 2, volume 500, price 12.5 and no date it is "|1228=2|" then the volume constant
        /// "=500|", the price constant "=12.5", then "|1040=1|". With a date, "|1128=" and the date
        /// in dd-MMM-yyyy are inserted before "|1040", and the 1040 value becomes 2.
        /// </summary>
        private Int16 FillFilterCriteria(ref string f_strFilter)
        {
            string l_strFormulaTypeFilter = "";
            string l_strHistoricalDateFilter = "";
            int l_nHistoricalDate = 1;
            try
            {
                string strAllExpiryDate = m_TPComboBoxExpiry.Text;
                // A formula text that matches no case, such as the placeholder, leaves the formula
                // part empty, so the string then starts directly with the volume constant.
                switch (m_strFormulaType)
                {
                    case PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3_TEXT:
                        l_strFormulaTypeFilter = "|" + 1228 + "=" + ((int)InfoFeedPivotPointFormulaType.HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3).ToString() + "|";
                        break;
                    case PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4_TEXT:
                        l_strFormulaTypeFilter = "|" + 1228 + "=" + ((int)InfoFeedPivotPointFormulaType.HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4).ToString() + "|";
                        break;
                    case PIVOT_POINT_HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3_TEXT:
                        l_strFormulaTypeFilter = "|" + 1228 + "=" + ((int)InfoFeedPivotPointFormulaType.HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3).ToString() + "|";
                        break;
                }
                // The date goes in only while the picker is enabled, i.e. while the date checkbox
                // is ticked; the value is the one Apply captured.
                if (m_DateTimePickerHistoricalDate.Enabled == true)
                {
                    l_strHistoricalDateFilter = "|" + 1128 + "=" + m_nHistoricalDateTimeStamp.ToString("dd-MMM-yyyy");
                    l_nHistoricalDate = 2;
                }
                
                f_strFilter = l_strFormulaTypeFilter +
                                     CCommonConstants.MARKETWATCH_ONETWOZEROTHREE + "=" + m_nVolumeFilter +
                                     "|" +
                                     CCommonConstants.MARKETWATCH_ONETWOZEROTWO + "=" + m_dPriceFilter +
                                     l_strHistoricalDateFilter +
                                     "|" +
                                     1040 + "=" +
                                    l_nHistoricalDate +
                                     "|";
            }
            catch (Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "FillFilterCriteria()", _e.Message, (short)CUIConstants.ERROR_1);
                return (short)CUIConstants.ERROR_MINUS_1;
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// Rebuilds the grid columns from the current profile, so column order and width changes
        /// take effect, re-hides the helper columns, then starts the async work.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                UpdateColumnProfileInGridView(m_objColumnInfo);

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
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Visible = false;
                }
                StartAsyncProcess();
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "ProcessWebRequest()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }

        /// <summary>
        /// Fills m_objDataSet from the base event while holding a lock on the current instance,
        /// keeping its use from overlapping other code that locks the same instance.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (this.m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                int nRow = m_objDataSet.Tables.Count;
            }
        }

        #region  M_TPComboBoxEXCHANGE_SelectedIndexChanged
        /// <summary>
        /// Resets the FOREX table, sets the segment and instrument strings for the new exchange and
        /// reloads the symbols. Selecting the first symbol there chains on to the symbol handler
        /// and the expiry list.
        /// </summary>
        public void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_objFOREXHash = new Hashtable();
            switch (m_TPComboBoxExchange.Text)
            {
                case LORVADEX_EXCHANGE_MCX_FUTURE:
                    m_strSegmentId = Convert.ToString(LORVADEX_EXCHANGE_MCX_FUTURE);
                    m_strInstrumentId = "F&O";
                    break;
                case LORVADEX_EXCHANGE_NCDEX_FUTURE:
                    m_strSegmentId = Convert.ToString(LORVADEX_EXCHANGE_NCDEX_FUTURE);
                    m_strInstrumentId = "F&O";
                    break;
            }

            FillSymbolInArrayList();
        }
        #endregion

        #region  M_TPComboBoxEXPIRY_SelectedIndexChanged
        private void m_TPComboBoxExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region M_BTNAPPLY_CLICK

        /// <summary>
        /// Validates the header, snapshots every filter into fields and into the workspace
        /// criteria, then sends the request. It returns silently when no exchange is selected, the
        /// formula is the placeholder, or the portfolio box is ticked without a real portfolio
        /// chosen.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_TPComboBoxExchange.SelectedItem == null)
                {
                    return;
                }
                if (m_TPComboBoxFormula.Text == TERMINAL_PIVOT_POINT_SELECT)
                {
                    return;
                }
                if (m_PortFolioCheckBox.Checked)
                {
                    if (m_TPComboBoxPortfolio.SelectedIndex == TERMINAL_PIVOT_POINT_NUMBER_ZERO || m_TPComboBoxPortfolio.Text == "")
                    {
                        return;
                    }
                }
                // The picker value is captured even when the picker is disabled;
                // FillFilterCriteria only sends it when the picker is enabled.
                DateTime m_dateTimeStampHistorical = Convert.ToDateTime(m_DateTimePickerHistoricalDate.Value);
                m_nHistoricalDateTimeStamp = Convert.ToDateTime(m_dateTimeStampHistorical);
                #region CheckHistoricalDate
                // Date limits are not checked during workspace load, so a saved date from outside
                // the window is still requested once.
                if (!CheckWorkSpaceLoad)
                {
                    if (m_DateTimePickerHistoricalDate.Enabled == true)
                    {
                        DateTime m_nCurrentDate = Convert.ToDateTime(DateTime.Now.ToString());
                        m_nHistoricalDateTimeStamp = Convert.ToDateTime(m_dateTimeStampHistorical);
                        // The cutoff is today minus 30 days. A date before the cutoff is
                        // rejected, as is any date in the future.
                        DateTime m_nHistoricalDate = m_nCurrentDate.Date.Subtract(new TimeSpan(30, 0, 0, 0));
                        // Compared against the current moment, including the time of day. On the
                        // past side only the date part counts: a pick exactly 30 days back equals
                        // the cutoff and passes, while 31 days back is rejected.
                        if (m_nHistoricalDateTimeStamp > m_nCurrentDate)
                        {
                            CTopMostMessageBox.Show(m_strSelectFutureDate, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else if (m_nHistoricalDateTimeStamp.Date < m_nHistoricalDate)
                        {
                            CTopMostMessageBox.Show(m_strSelectPrevDate, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                } 
                #endregion
                #region ApplyFilter
                m_strSegmentName = m_TPComboBoxExchange.Text;
                m_strFormulaType = m_TPComboBoxFormula.Text;
                m_strSymbolName = m_ComboBoxSymbol.Text;
                m_strExpiry = m_TPComboBoxExpiry.Text;
                // Workspace criteria reuse general field names: formula into m_strSymbol, symbol
                // into m_strGroupName, expiry into m_strRange, and the date flag into m_bYield;
                // Load reads them back the same way.
                m_stFilterCriteria.m_strSegmentName = m_strSegmentName;
                m_stFilterCriteria.m_strSymbol = m_strFormulaType;
                m_stFilterCriteria.m_strGroupName = m_strSymbolName;
                m_stFilterCriteria.m_strRange = m_strExpiry;
                // Parsing throws on non-numeric text, and the outer catch then logs it and sends
                // no request. The box allows at most 9 digits, so 999999999 still fits an Int32.
                m_nVolumeFilter = m_TextBoxVolumeFilter.Text != "" ? Convert.ToInt32(m_TextBoxVolumeFilter.Text) : Convert.ToInt32("0");
                m_dPriceFilter = m_TextBoxPriceFilter.Text != "" ? Convert.ToDouble(m_TextBoxPriceFilter.Text) : Convert.ToDouble("0");
                // The strings keep the normalized numeric form, e.g. "12.50" becomes "12.5" and
                // "0500" becomes "500"; empty boxes stay empty.
                m_strPriceFilter = m_TextBoxPriceFilter.Text != "" ? Convert.ToString(Convert.ToDouble(m_TextBoxPriceFilter.Text)) : m_TextBoxPriceFilter.Text;
                m_strVolumeFilter = m_TextBoxVolumeFilter.Text != "" ? Convert.ToString(Convert.ToDouble(m_TextBoxVolumeFilter.Text)) : m_TextBoxVolumeFilter.Text;
                m_stFilterCriteria.m_strValue = Convert.ToString(m_dPriceFilter);
                m_stFilterCriteria.m_strVolume = Convert.ToString(m_nVolumeFilter);
                m_stFilterCriteria.m_bYield = m_SelectDateCheckBox.Checked;
                // A real portfolio clears the old keys and raises the portfolio event; otherwise
                // the source is blanked. The checkbox state is saved either way.
                if ((m_TPComboBoxPortfolio.SelectedIndex != TERMINAL_PIVOT_POINT_NUMBER_ZERO) && (m_TPComboBoxPortfolio.Text != ""))
                {
                    m_objProfileKeyCollection.Clear();
                    m_bIsPortfolioApplied = true;
                    FillKeyInArrayList();
                    m_stFilterCriteria.m_strSource = m_TPComboBoxPortfolio.Text;
                    m_stFilterCriteria.m_bIsLeftCollapsed = m_PortFolioCheckBox.Checked;
                }
                else
                {
                    m_bIsPortfolioApplied = false;
                    m_stFilterCriteria.m_strSource = "";
                    m_stFilterCriteria.m_bIsLeftCollapsed = m_PortFolioCheckBox.Checked;
                }
                #endregion
                FormAndProcessRequest();
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", _e.Message, (short)CUIConstants.FORM_47);
            }
        }
        #endregion

        #region THREAD_UPDATING_DATA_MEMBERS
        /// <summary>
        /// Mthod to Update GridView Based upon UI Changes
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // Turns the response in m_objDataSet into the formatted rows of m_objDataSetBkp,
            // applies the portfolio, symbol or expiry filter, resets paging to page 1, binds the
            // first page, and updates the LUT in the title and Tag.
            string strLorvaDexKey = "";
            string SymbolName = "";
            string CompanyName = "";
            string strDescription = "";
            Int32 ExpiryDate = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            string strExpiryDate = "";
            Int32 nDate = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            Int32 nTime = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            Int32 TempDateCheck = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            Int32 nSegmentType = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            Int32 nInstrumentType = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            ArrayList al = new ArrayList();

            double dSCloseSpot = CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO;
            double dSR1 = CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO;
            double dSR2 = CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO;
            double dSR3 = CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO;
            double dSPP = CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO;
            double dSS1 = CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO;
            double dSS2 = CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO;
            double dSS3 = CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO;

            // The timestamp and LUT are reset and the backup rows cleared first, so each response
            // fully replaces the previous one.
            m_nMsgTimeStamp = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            m_strLastUpdateTime = "";
            m_objDataSetBkp.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows.Clear();
            try
            {
                if (m_objDataSet != null)
                {
                    // Table 0 holds the level rows; an optional table 1 carries the update
                    // timestamp read further down.
                    if (m_objDataSet.Tables.Count > CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                    {
                        for (int i = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO; i < m_objDataSet.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows.Count; i++)
                        {
                            DataRow odr = m_objDataSet.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows[i];
                            DataRow dr = m_objDataSetBkp.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].NewRow();
                            m_nSegmentId = Convert.ToInt32(odr[TERMINAL_COLUMN_NSEGMENTID]);
                            m_nInstrumentId = Convert.ToInt32(odr["nInstrumentType"]);
                            dSCloseSpot = Convert.ToDouble(odr[TERMINAL_COLUMN_CLOSE_PRICE]);
                            dSR1 = Convert.ToDouble(odr["R1"]);
                            dSR2 = Convert.ToDouble(odr["R2"]);
                            dSR3 = Convert.ToDouble(odr["R3"]);
                            dSPP = Convert.ToDouble(odr["PP"]);
                            dSS1 = Convert.ToDouble(odr["S1"]);
                            dSS2 = Convert.ToDouble(odr["S2"]);
                            dSS3 = Convert.ToDouble(odr["S3"]);
                            // Keys are built only for segment 2 with the MCX helper and segment 9
                            // with the NCDEX helper, and in each only for instrument type 1.
                            switch (m_nSegmentId)
                            {
                                case 2:
                                    {
                                        switch (m_nInstrumentId)
                                        {
                                            case 1:

                                                nSegmentType = m_nSegmentId;
                                                nInstrumentType = m_nInstrumentId;

                                                // The NFTCODE value is passed as the third key
                                                // argument.
                                                nDate = Convert.ToInt32(odr[TERMINAL_COLUMN_NFTCODE]);
                                                SymbolName = Convert.ToString(odr["sSymbol"]);
                                                CompanyName = Convert.ToString(odr["SeriesForChart"]);
                                                string Series = "XX";
                                                int BcCode = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO;

                                                // Segment 2 keys use nOriginalExpiryDate, while
                                                // segment 9 keys use the NEXPIRYDATE column.
                                                ExpiryDate = Convert.ToInt32(m_objDataSet.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows[i]["nOriginalExpiryDate"]);
                                                strExpiryDate = Convert.ToString(m_objDataSet.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE]);
                                                // The description is the symbol, a space and the
                                                // expiry text; grid type-ahead search matches
                                                // prefixes of this value.
                                                strDescription = SymbolName + " " + strExpiryDate;
                                                // The underlying identifier is used when the column
                                                // exists and holds a value; without the column the
                                                // zero index constant is used.
                                                if (m_objDataSet.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Columns.Contains(TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING))
                                                {
                                                    if (m_objDataSet.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows[i][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING] != DBNull.Value)
                                                    {
                                                        TempDateCheck = Convert.ToInt32(m_objDataSet.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows[i][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);
                                                    }
                                                }
                                                else
                                                {
                                                    TempDateCheck = CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO;
                                                }

                                                // A row with a blank symbol is skipped entirely and
                                                // never reaches the backup table.
                                                if (SymbolName.Trim() == "") { continue; }

                                                // CreateKey writes the key text into strLorvaDexKey
                                                // by ref and returns -1 on failure.
                                                int nmcx_key = TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(
                                                                                                      nSegmentType,
                                                                                                      nInstrumentType,
                                                                                                      nDate,
                                                                                                      TempDateCheck,
                                                                                                      ExpiryDate,
                                                                                                      BcCode,
                                                                                                      Encoding.ASCII.GetBytes(Series),
                                                                                                      ref strLorvaDexKey
                                                                                                     );

                                                // A failed key returns from the whole callback,
                                                // leaving the backup table with only the rows built
                                                // so far and the grid, paging and title unchanged.
                                                if (nmcx_key == CUIConstants.ERROR_MINUS_1) { return; }
                                                break;
                                        }
                                        break;
                                    }
                                case 9:
                                    {
                                        switch (m_nInstrumentId)
                                        {
                                            case 1:
                                                nSegmentType = m_nSegmentId;
                                                nInstrumentType = m_nInstrumentId;
                                                nDate = Convert.ToInt32(odr[TERMINAL_COLUMN_NFTCODE]);

                                                // Segment 9 keys also take the instrument type text,
                                                // an exchange code byte and the symbol bytes.
                                                string strInstrumentType = "FUTCOM";
                                                SymbolName = Convert.ToString(odr["sSymbol"]);
                                                CompanyName = Convert.ToString(odr["SeriesForChart"]);

                                                string Series = "XX";
                                                int BcCode = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO;
                                                int nExchangeCode = 78;

                                                ExpiryDate = Convert.ToInt32(m_objDataSet.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows[i][TERMINAL_COLUMN_NEXPIRYDATE]);
                                                strExpiryDate = Convert.ToString(m_objDataSet.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE]);
                                                strDescription = SymbolName + " " + strExpiryDate;

                                                if (SymbolName.Trim() == "") { continue; }

                                                int nncdex_key = TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(nSegmentType,
                                                                                                nInstrumentType,
                                                                                                nDate,
                                                                                                Encoding.ASCII.GetBytes(strInstrumentType),
                                                                                                ExpiryDate,
                                                                                                BcCode,
                                                                                                Encoding.ASCII.GetBytes(Series),
                                                                                                Convert.ToByte(nExchangeCode),
                                                                                                Encoding.ASCII.GetBytes(SymbolName),
                                                                                                ref strLorvaDexKey);

                                                if (nncdex_key == CUIConstants.ERROR_MINUS_1) { return; }
                                                break;
                                        }

                                        break;
                                    }
                            }
                            // In portfolio mode, rows of the incoming table whose trimmed "Key" is
                            // in m_objProfileKeyCollection are imported into the backup as
                            // received. ImportRow matches columns by name, so these rows skip the
                            // zero-to-blank and two-decimal formatting below.
                            if (m_bIsPortfolioApplied == true)
                            {
                                DataSet dsTemp = m_objDataSet.Copy();

                                dr = m_objDataSet.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].NewRow();

                                DataView dView = dsTemp.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].DefaultView;
                                m_objDataSet.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows.Clear();
                                if (m_objProfileKeyCollection.Count > CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                {
                                    for (int k = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO; k < dView.Table.Rows.Count; k++)
                                    {
                                        strLorvaDexKey = Convert.ToString(dView[k]["Key"]);

                                        if (m_objProfileKeyCollection.ContainsKey(strLorvaDexKey.Trim()))
                                        {
                                            m_objDataSetBkp.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].ImportRow(dView[k].Row);
                                        }
                                    }
                                }
                            }
                            else if (m_ComboBoxSymbol.Text == "ALL")
                            {
                                dr["sDescription"] = strDescription;
                                dr[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE] = strExpiryDate;

                                // A zero level is stored as DBNull and shows as a blank cell; any
                                // other value uses two decimals, e.g. 1234.5 becomes "1234.50".
                                if (dSR1 == 0)
                                {
                                    dr["R1"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["R1"] = dSR1.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSR2 == 0)
                                {
                                    dr["R2"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["R2"] = dSR2.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSR3 == 0)
                                {
                                    dr["R3"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["R3"] = dSR3.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSPP == 0)
                                {
                                    dr["PP"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["PP"] = dSPP.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSS1 == 0)
                                {
                                    dr["S1"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["S1"] = dSS1.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSS2 == 0)
                                {
                                    dr["S2"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["S2"] = dSS2.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSS3 == 0)
                                {
                                    dr["S3"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["S3"] = dSS3.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSCloseSpot == 0)
                                {
                                    dr[TERMINAL_COLUMN_CLOSE_PRICE] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr[TERMINAL_COLUMN_CLOSE_PRICE] = dSCloseSpot.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                dr["Key"] = strLorvaDexKey;
                                dr["SymbolForChart"] = SymbolName;
                                dr["SeriesForChart"] = CompanyName;

                                // Rows are inserted at the top, so the backup holds them in
                                // reverse response order: A, B, C arrive and C, B, A are shown.
                                m_objDataSetBkp.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows.InsertAt(dr, CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO);
                            }
                            else if (SymbolName == m_ComboBoxSymbol.Text.Trim())
                            {
                                dr["sDescription"] = strDescription;
                                dr[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE] = strExpiryDate;

                                if (dSR1 == 0)
                                {
                                    dr["R1"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["R1"] = dSR1.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSR2 == 0)
                                {
                                    dr["R2"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["R2"] = dSR2.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSR3 == 0)
                                {
                                    dr["R3"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["R3"] = dSR3.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSPP == 0)
                                {
                                    dr["PP"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["PP"] = dSPP.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSS1 == 0)
                                {
                                    dr["S1"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["S1"] = dSS1.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSS2 == 0)
                                {
                                    dr["S2"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["S2"] = dSS2.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSS3 == 0)
                                {
                                    dr["S3"] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr["S3"] = dSS3.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                if (dSCloseSpot == 0)
                                {
                                    dr[TERMINAL_COLUMN_CLOSE_PRICE] = System.DBNull.Value;
                                }
                                else
                                {
                                    dr[TERMINAL_COLUMN_CLOSE_PRICE] = dSCloseSpot.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                                }
                                dr["Key"] = strLorvaDexKey;
                                dr["SymbolForChart"] = SymbolName;
                                dr["SeriesForChart"] = CompanyName;

                                m_objDataSetBkp.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows.InsertAt(dr, CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO);
                            }
                        }
                        // A specific symbol with "ALL" expiries keeps the built rows of that
                        // symbol. If nothing matches, the rows built above stay.
                        if (m_TPComboBoxExpiry.Text == "ALL")
                        {
                            if (!m_bCheckWorkSpaceLoad)
                            {
                                if (m_ComboBoxSymbol.Text != "ALL")
                                {
                                    DataView dataViewperSymbol = new DataView();
                                    dataViewperSymbol = m_objDataSetBkp.Copy().Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].DefaultView;
                                    // Single quotes in the symbol are doubled so that the text
                                    // stays a valid RowFilter string literal.
                                    dataViewperSymbol.RowFilter = "[SymbolForChart] = '" + m_ComboBoxSymbol.Text.Trim().Replace("'", "''") + "'";
                                    if (dataViewperSymbol.ToTable().Rows.Count > CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                    {
                                        m_objDataSetBkp.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows.Clear();
                                        for (int i = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO; i < dataViewperSymbol.ToTable().Rows.Count; i++)
                                        {
                                            m_objDataSetBkp.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].ImportRow(dataViewperSymbol[i].Row);
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // A specific expiry keeps rows matching both expiry and symbol. The
                            // combo text is split on spaces and its first three parts joined, so
                            // "AA BB CC" must equal sExpiryDateValue "AABBCC"; text with fewer
                            // than three parts throws into the catch. If nothing matches, the rows
                            // built above stay.
                            DataView dataView = new DataView();
                            dataView = m_objDataSetBkp.Copy().Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].DefaultView;
                            string[] arr = m_TPComboBoxExpiry.Text.Split(new char[] { ' ' });
                            string strExpDate = arr[0] + arr[1] + arr[2];
                            dataView.RowFilter = "[sExpiryDateValue] = '" + strExpDate.Replace("'", "''") + "'AND [SymbolForChart] = '" + m_ComboBoxSymbol.Text.Trim().Replace("'", "''") + "'";
                            if (dataView.ToTable().Rows.Count > CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                            {
                                m_objDataSetBkp.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows.Clear();
                                for (int i = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO; i < dataView.ToTable().Rows.Count; i++)
                                {
                                    m_objDataSetBkp.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].ImportRow(dataView[i].Row);
                                }
                            }
                        }
                    }

                    // Page count: 100 rows give 1 page, 101 give 2, and 250 give Ceiling(2.5) = 3.
                    int TotalRecords = m_objDataSetBkp.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows.Count;

                    if (TotalRecords > TERMINAL_PIVOT_POINT_MAX_RECORD_FOR_PAGING)
                    {
                        this.TotalPage = Convert.ToInt32(Math.Ceiling(TotalRecords / TERMINAL_PIVOT_POINT_DOUBLE_HUNDRED));
                    }
                    else
                    {
                        this.TotalPage = TERMINAL_PIVOT_POINT_NUMBER_ONE;
                    }

                    // Every new response starts at page 1.
                    this.CurrentPage = TERMINAL_PIVOT_POINT_NUMBER_ONE;

                    // The counter is written before the buttons are set, because
                    // EnableDisableButton reads the counter text.
                    ChangeCounterInfo();
                    EnableDisableButton();

                    FillGridViewFromDataSet(m_objDataSetBkp);

                    // Making the first cell current scrolls the view to the top-left, and
                    // deselecting it leaves no highlighted cell.
                    if (m_dgvGridView.Rows.Count > TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                    {
                        m_dgvGridView.CurrentCell = m_dgvGridView[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO,
                                                                  CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO];
                        m_dgvGridView.Rows[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Cells[TERMINAL_PIVOT_POINT_NUMBER_ZERO].Selected = false;
                    }
                }
                // When table 1 has a timestamp, it is turned from seconds since the base into text
                // and then shown as day, full month name and year.
                if (m_objDataSet.Tables.Count > TERMINAL_PIVOT_POINT_NUMBER_ONE)
                {
                    if (m_objDataSet.Tables[TERMINAL_PIVOT_POINT_NUMBER_ONE].Rows.Count > TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                    {
                        if (Convert.ToString(m_objDataSet.Tables[TERMINAL_PIVOT_POINT_NUMBER_ONE].Rows[TERMINAL_PIVOT_POINT_NUMBER_ZERO][TERMINAL_COLUMN_NMSG_TIME_STAMP]).Trim() != "")
                        {
                            nTime = Convert.ToInt32(m_objDataSet.Tables[TERMINAL_PIVOT_POINT_NUMBER_ONE].Rows[TERMINAL_PIVOT_POINT_NUMBER_ZERO][TERMINAL_COLUMN_NMSG_TIME_STAMP]);
                            m_strLastUpdateTime = ConvertToDateTime(nTime);
                            m_strLastUpdateTime = (Convert.ToDateTime(m_strLastUpdateTime)).ToString(TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_2);
                        }
                    }
                }

                // The caption changes only while the title is shown, but Tag always gets the LUT,
                // so turning the title back on (Text = Tag) shows it.
                if (IsTitleVisible)
                {
                    if (m_strLastUpdateTime != "")
                    {
                        this.Text = "Commodity Pivot Point" + PIVOT_POINT_LUT + m_strLastUpdateTime;
                    }
                    else
                    {
                        this.Text = "Commodity Pivot Point";
                    }
                }
                if (m_strLastUpdateTime != "")
                {
                    this.Tag = "Commodity Pivot Point" + PIVOT_POINT_LUT + m_strLastUpdateTime;
                }
                else
                {
                    this.Tag = "Commodity Pivot Point";
                }
            }
            catch (System.Exception _e)
            {
                // On error, the rows built so far are still shown; paging fields keep their values
                // from before this call.
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "CallBackOnMainThread()", _e.Message, (short)CUIConstants.FORM_47);
                FillGridViewFromDataSet(m_objDataSetBkp);
            }
        }
        #endregion

        #region  M_COMBOBOXSYMBOL_SelectedIndexChanged
        /// <summary>
        /// "ALL" locks the expiry combo to "ALL"; any other symbol enables it and fetches that
        /// symbol's expiries through the expiry event.
        /// </summary>
        private void m_ComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ComboBoxSymbol.Text == "ALL")
                {
                    m_TPComboBoxExpiry.Items.Clear();
                    m_TPComboBoxExpiry.Items.Add("ALL");
                    m_TPComboBoxExpiry.SelectedIndex = CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO;
                    m_TPComboBoxExpiry.Enabled = false;

                    DataSet dsTemp = new DataSet();
                    dsTemp = m_objDataSetBkp.Copy();
                    if (dsTemp.Tables.Count > CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                    {
                        m_strSymbolSelected = "";
                    }
                }
                else
                {
                    m_TPComboBoxExpiry.Enabled = true;

                    FillExpiryDateInArrayList();
                }
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ComboBoxSymbol_SelectedIndexChanged()", _e.Message, (short)CUIConstants.ERROR_3);
            }
        }

        #endregion

        #region PAGING
        /// <summary>
        /// Jumps to page 1 only when past it, then refills the grid, counter and buttons in that
        /// order.
        /// </summary>
        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage > TERMINAL_PIVOT_POINT_NUMBER_ONE)
                {
                    m_nCurrentPage = TERMINAL_PIVOT_POINT_NUMBER_ONE;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    ChangeCounterInfo();
                    EnableDisableButton();
                }
            }

            catch (Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_BtnFirstPosition_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }

        /// <summary>
        /// Method to get Data for Previous Page
        /// </summary>
        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage > TERMINAL_PIVOT_POINT_NUMBER_ONE)
                {
                    // Steps back one page and refills; on reaching page 1 the buttons are updated
                    // and the method returns early.
                    CurrentPage = CurrentPage - TERMINAL_PIVOT_POINT_NUMBER_ONE;
                    if (CurrentPage == TERMINAL_PIVOT_POINT_NUMBER_ONE)
                    {
                        FillGridViewFromDataSet(m_objDataSetBkp);
                        ChangeCounterInfo();
                        EnableDisableButton();
                        return;
                    }
                    else
                    {
                        FillGridViewFromDataSet(m_objDataSetBkp);
                        ChangeCounterInfo();
                    }
                }
                EnableDisableButton();
            }
            catch (Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_BtnPrevious_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }

        }

        /// <summary>
        /// Method to get Data for Next Page
        /// </summary>
        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Advances only below the last page; the buttons are updated either way.
                if (CurrentPage < TotalPage)
                {
                    m_nCurrentPage++;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    ChangeCounterInfo();
                }
                EnableDisableButton();
            }
            catch (Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_BtnNext_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }

        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                // Jumps straight to TotalPage, so the slice in FillGridViewFromDataSet covers the
                // last, possibly short, page.
                if (CurrentPage < TotalPage)
                {
                    m_nCurrentPage = TotalPage;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    ChangeCounterInfo();
                }
                EnableDisableButton();
            }
            catch (Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_BtnLastPosition_Click()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }


        /// <summary>
        /// Method to fill data in Grid View from DataSet
        /// </summary>
        private Int16 FillGridViewFromDataSet(DataSet m_DataSetBkp)
        {
            try
            {
                // Works on a copy and binds a new page table, so the grid never binds to the
                // backup table directly. Returns 0, or -1 when slicing fails.
                DataSet l_DataSetTemp = m_DataSetBkp.Copy();
                int l_nTotalRecordCount = l_DataSetTemp.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows.Count;

                // Last and first row of the page: page 3 gives 299 and 200; with 250 rows the end
                // is clamped to 249, so rows 200 to 249 are shown.
                int CurrecnRecord = CurrentPage * TERMINAL_PIVOT_POINT_MAX_RECORD_FOR_PAGING - TERMINAL_PIVOT_POINT_NUMBER_ONE;
                int PreviousRecord = CurrecnRecord - TERMINAL_PIVOT_POINT_MAX_RECORD_FOR_PAGING + TERMINAL_PIVOT_POINT_NUMBER_ONE;
                if (CurrecnRecord >= l_nTotalRecordCount)
                {
                    CurrecnRecord = l_nTotalRecordCount - TERMINAL_PIVOT_POINT_NUMBER_ONE;
                }

                if (l_DataSetTemp.Tables.Count > TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                {
                    // Clone copies only the schema, giving an empty table that receives just this
                    // page's rows.
                    DataSet l_DataSetTemp1 = l_DataSetTemp.Clone();

                    if (l_nTotalRecordCount > TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                    {
                        for (int i = PreviousRecord; i <= CurrecnRecord; i++)
                        {
                            l_DataSetTemp1.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].ImportRow(l_DataSetTemp.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO].Rows[i]);
                        }
                        // DataSource is cleared before the new page table is bound.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = l_DataSetTemp1.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO];
                    }
                    else
                    {
                        // No rows: an empty table with the same columns is bound, so the grid
                        // clears but keeps its columns.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = l_DataSetTemp1.Tables[CUIConstants.TERMINAL_PIVOT_POINT_NUMBER_ZERO];
                    }
                }

                return 0;
            }
            catch (Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", " FillGridViewFromDataSet()", _e.Message, (short)CUIConstants.ERROR_1);

                return (short)CUIConstants.ERROR_MINUS_1;
            }
        }

        /// <summary>
        /// Method to change Counter 
        /// </summary>
        private Int16 ChangeCounterInfo()
        {
            try
            {
                // Keeps the page within range, then writes the counter, e.g. "2 Of 3".
                if (CurrentPage > TotalPage)
                {
                    CurrentPage = TotalPage;
                }
                string strCounter = Convert.ToString(CurrentPage) + " Of " + Convert.ToString(TotalPage);
                m_TextBoxCounter.Text = strCounter;

                return 0;
            }
            catch (Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "ChangeCounterInfo()", _e.Message, (short)CUIConstants.ERROR_1);
                return (short)CUIConstants.ERROR_MINUS_1;
            }
        }

        /// <summary>
        /// Method to Enable Disable Navigation  Button
        /// </summary>
        private void EnableDisableButton()
        {
            try
            {
                // An empty counter resets to a single page and disables all four buttons.
                // Otherwise Next and Last are off on the last page and Previous and First are off
                // on page 1, so a one-page result disables all four.
                if (m_TextBoxCounter.Text == "")
                {
                    m_nTotalPage = 1;
                    m_nCurrentPage = 1;
                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                    return;
                }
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

                if (CurrentPage == TERMINAL_PIVOT_POINT_NUMBER_ONE)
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
            catch (Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", " EnableDisableButton()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }

        /// <summary>
        /// Adds the given seconds to a fixed base moment and formats the result; 90061 seconds is 1
        /// day, 1 hour, 1 minute and 1 second after the base, so the time part reads "01:01:01".
        /// </summary>
        private string ConvertToDateTime(double dblSeconds)
        {
            string strStartDateTime = "01/01/1980 00:00:00";
            DateTime StartDateTime = System.DateTime.Parse(strStartDateTime);
            string datetime = StartDateTime.AddSeconds(dblSeconds).ToString(TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_1);
            return (datetime.Trim());
        }

        #endregion

        #region COLUMN_DRAG/WIDTHCHANGE_EVENT

        /// <summary>
        /// Rebuilds the stored column profile from the grid after a column is dragged, so the next
        /// ProcessWebRequest keeps the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo column_Info = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref column_Info);
                m_objColumnInfo = column_Info;
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_dgvGridView_ColumnDisplayIndexChanged()", _e.Message, (short)CUIConstants.ERROR_1);

            }
        }

        /// <summary>
        /// Stores the new width in the profile slot at the column's DisplayIndex.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_dgvGridView_ColumnWidthChanged()", _e.Message, (short)CUIConstants.ERROR_1);

            }
        }

        #endregion

        #region Mouse_Even

        /// <summary>
        /// A click release on the grid brings this child window to the front.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_dgvGridView_MouseUp()", _e.Message, (short)CUIConstants.ERROR_1);
            }

        }

        #endregion

        #region METHODS


        /// <summary>
        /// Any drag over the grid is shown as a move.
        /// </summary>
        private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;

        }

        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Right-click refreshes the Export Excel state and selects the cell under the pointer.
        /// HitTest gives row -1 for headers or empty space, so only data rows are selected.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTest = this.m_dgvGridView.HitTest(e.X, e.Y);
                    if (hitTest.RowIndex >= CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO)
                    {
                        this.m_dgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_dgvGridView_MouseDown()", _e.Message, (short)CUIConstants.ERROR_1);
            }
        }

        /// <summary>
        /// Left-button drags are passed to the base grid drag routine.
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
            catch (System.Exception _e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_dgvGridView_MouseMove()", _e.Message, (short)CUIConstants.ERROR_1);
            }

        }
        #endregion

        #region GRID SEARCHING
        /// <summary>
        /// Type-ahead search on the description column. Letters and digits are upper-cased and
        /// appended to the prefix, and the first visible row whose description starts with it is
        /// selected; typing G then O finds the first "GO..." row, and any other key clears the
        /// prefix. An existing timer is disposed first.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (m_TimerGrid != null)
                {
                    m_TimerGrid.Dispose();
                }
                string strKeyValue = Convert.ToString(e.KeyChar).ToUpper();
                int nASCII_UpperAlpha = 65;
                int nASCII_LowerAlpha = 90;
                int nASCII_ValueZero = 48;
                int nASCII_ValueNine = 57;
                // Codes 48 to 57 are digits and 65 to 90 are upper-case letters, after the ToUpper
                // above.
                int nPressedKey = Convert.ToChar(strKeyValue);
                if (((nPressedKey >= nASCII_ValueZero) && (nPressedKey <= nASCII_ValueNine))
                    || ((nPressedKey >= nASCII_UpperAlpha) && (nPressedKey <= nASCII_LowerAlpha)))
                {
                    m_strSearchGrid = m_strSearchGrid + strKeyValue;
                    if (m_dgvGridView.Columns.Contains("sDescription") && m_dgvGridView.Columns["sDescription"].Visible == true)
                    {
                        for (int iRow = CUIConstants.TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO; iRow < m_dgvGridView.Rows.Count; iRow++)
                        {
                            if (Convert.ToString(m_dgvGridView["sDescription", iRow].Value).StartsWith(m_strSearchGrid))
                            {
                                m_dgvGridView["sDescription", iRow].Selected = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    m_strSearchGrid = "";
                }
            }
            catch (System.Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Has the TimerCallback signature; clears the search prefix and disposes the timer.
        /// </summary>
        private void ResetGridSearchValue(object f_object)
        {
            m_strSearchGrid = "";
            m_TimerGrid.Dispose();
        }
        #endregion

        #region ACTION_ON_INTERNAL_EVENTS
        /// <summary>
        /// Raises the portfolio event with this form and the chosen portfolio name; a subscriber
        /// must be attached, because the event is invoked directly.
        /// </summary>
        public void FillKeyInArrayList()
        {
            ArrayList m_objKeyCollection = new ArrayList();
            m_eventApplyPorfolioProfile(this, m_TPComboBoxPortfolio.Text, ref m_objKeyCollection);
        }
        #endregion

        /// <summary>
        /// Toggles the filter header between 55 px (expanded) and 30 px (collapsed, with only the
        /// first row of controls visible) and swaps the button image to match.
        /// </summary>
        private void m_BtnMultipleSource_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bIsFilterCollapsed)
                {

                    m_BtnMultipleSource.BackgroundImage = TickerPlant_UI.Properties.Resources.toggle;

                    m_PanelHeader.Height = 55;
                    m_bIsFilterCollapsed = false;
                }
                else
                {
                    m_BtnMultipleSource.BackgroundImage = TickerPlant_UI.Properties.Resources.toggle_expand;

                    m_PanelHeader.Height = 30;
                    m_bIsFilterCollapsed = true;
                }
            }

            catch (Exception _e)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnMultipleSource_Click()", _e.Message, (short)CUIConstants.FORM_47);
            }
        }
        /// <summary>
        /// The historical date and the price and volume filters exclude each other. Ticking clears
        /// the boxes, so Apply parses both as 0; unticking disables the picker, and
        /// FillFilterCriteria then leaves out the date.
        /// </summary>
        private void m_SelectDateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SelectDateCheckBox.Checked == true)
            {
                m_DateTimePickerHistoricalDate.Enabled = true;
                m_TextBoxVolumeFilter.Enabled = false;
                m_TextBoxPriceFilter.Enabled = false;
                m_LabelPriceFilter.Enabled = false;
                m_LabelVolumeFilter.Enabled = false;
                m_TextBoxVolumeFilter.Clear();
                m_TextBoxPriceFilter.Clear();
            }
            else
            {
                m_TextBoxVolumeFilter.Enabled = true;
                m_TextBoxPriceFilter.Enabled = true;
                m_LabelPriceFilter.Enabled = true;
                m_LabelVolumeFilter.Enabled = true;
                m_DateTimePickerHistoricalDate.Enabled = false;
            }
        }

        #region FillSymbol

        /// <summary>
        /// Reloads the symbol combo: "ALL" plus the symbols from the lookup event, sorted, with any
        /// blank entry removed. Selecting index 0 fires the symbol handler, which updates the
        /// expiry combo.
        /// </summary>
        public void FillSymbolInArrayList()
        {
            m_objSymbolArrayList = new ArrayList();
            m_objEventGetSymbol(m_strSegmentId, m_strInstrumentId, ref m_objSymbolArrayList);
            m_ComboBoxSymbol.Items.Clear();
            m_ComboBoxSymbol.Items.Add("ALL");

            m_ComboBoxSymbol.Items.AddRange(m_objSymbolArrayList.ToArray());
            // Sorting also moves "ALL", so index 0 is simply whatever sorts first.
            m_ComboBoxSymbol.Sorted = true;

            if (m_ComboBoxSymbol.Items.Contains(""))
            {
                m_ComboBoxSymbol.Items.RemoveAt(m_ComboBoxSymbol.Items.IndexOf(""));
            }
            m_ComboBoxSymbol.SelectedIndex = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
        }

        #endregion

        #region ExpiryDate
        /// <summary>
        /// Reloads the expiry combo for the chosen symbol: "ALL" first, then the dates in the order
        /// the event returned them; "ALL" is selected.
        /// </summary>
        public void FillExpiryDateInArrayList()
        {
            System.Collections.ArrayList f_objArrListDate = new ArrayList();
            m_objEventGetExpiryDates(m_strSegmentId, m_strInstrumentId, m_objSymbolArrayList, m_ComboBoxSymbol.Text, ref f_objArrListDate);

            m_TPComboBoxExpiry.Items.Clear();
            m_TPComboBoxExpiry.Items.Add("ALL");

            m_TPComboBoxExpiry.Items.AddRange(f_objArrListDate.ToArray());
            m_TPComboBoxExpiry.SelectedIndex = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
           
        }
        #endregion

        #region  FORM_CLOSED

        public void CFrmCommodityPivotPoint_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        #endregion  
    }
}
