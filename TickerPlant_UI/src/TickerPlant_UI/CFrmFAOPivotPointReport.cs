/*
 * Fetches and shows a paged pivot-point report for futures on the derivative segments the user may
 * see. Load runs SetAttributes, may restore workspace selections, then calls m_BtnApply_Click,
 * which checks the inputs and stores them in fields and m_stFilterCriteria. FormAndProcessRequest
 * turns those into m_stRequestStructure, ProcessFunctionAsync fills m_objDataSet through
 * RaiseBaseEvent, and CallBackOnMainThread copies the matching rows into m_objDataSetBkp. That set
 * is the one source for paging, 100 rows per page through FillGridViewFromDataSet, and for Excel
 * export, while m_nCurrentPage and m_nTotalPage drive the pager buttons.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Threading;
using System.Drawing;
using System.Xml;
using System.Drawing.Drawing2D;

using FennoRel;
using TickerPlant_Common;
using TickerPlant_NSECOM;

using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using TickerPlant_TPContributors;
using TickerPlant_BSECOM;
using TickerPlant_FIMMDA;
using TickerPlant_GeneralFeed;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NorviNor;
using System.Collections.Generic;


namespace TickerPlant_UI
{
    public partial class CFrmFAOPivotPointReport : frmUIBaseAsync
    {
        #region CONSTANTS

       
        /// <summary>
        /// Zero serves as the row and column index of the grid's first cell and as the lower bound
        /// when scanning rows or testing a hit-test row index.
        /// </summary>
        private const int TERMINAL_PIVOT_POINT_NUMBER_ZERO = 0;
        private const int TERMINAL_PIVOT_POINT_NUMBER_ONE = 1;
        /// <summary>
        /// Page size for the report grid. FillGridViewFromDataSet shows rows (page − 1) × 100
        /// through page × 100 − 1, and CallBackOnMainThread derives the page count from it.
        /// </summary>
        private const int TERMINAL_PIVOT_POINT_MAX_RECORD_FOR_PAGING = 100;
        /// <summary>
        /// Divisor applied to the strike part of a row key when a chart is opened, so a key part of
        /// 150000 yields 1500.
        /// </summary>
        private const double TERMINAL_PIVOT_POINT_NUMBER_HUNDRED = 100.0;
        /// <summary>
        /// Kept as a double so the page-count division in CallBackOnMainThread is not integer
        /// division: 250 rows give 2.5, which Math.Ceiling rounds up to 3 pages.
        /// </summary>
        private const double TERMINAL_PIVOT_POINT_DOUBLE_HUNDRED = 100.0;
        /// <summary>
        /// Placed between the report name and the last-update date in the window caption and in
        /// Tag.
        /// </summary>
        private const string TICKER_PLANT_UI_LUT = " - LUT : ";
        private const string TERMINAL_PIVOT_POINT_SEPERATOR_DOUBLE_BACK_SLASH = "\\";
        /// <summary>
        /// Path separator used to split each portfolio file path, so that the last part is the bare
        /// file name.
        /// </summary>
        private const char TERMINAL_PIVOT_POINT_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';
        /// <summary>
        /// Portfolio file names are split on this and only the first part is kept, so "Banks.xml"
        /// is listed as "Banks" and a name with more dots is cut at the first one.
        /// </summary>
        private const char TERMINAL_PIVOT_POINT_SEPERATOR_DOT = '.';
        private const string TERMINAL_PIVOT_POINT_BSE_INDEX_NAME = ".B";
        private const string TERMINAL_PIVOT_POINT_NSE_INDEX_NAME = ".N";
        private const string TERMINAL_PIVOT_POINT_MCXSE_INDEX_NAME = ".SX";
        /// <summary>
        /// Compared with the exchange combo text to choose the segment and instrument type in
        /// FormAndProcessRequest, the key layout in the chart handler and the predefined portfolio
        /// names.
        /// </summary>
        private const string TICKERPLANT_EXCHANGE_NSE_FAO = "NSE";
        private const string TICKERPLANT_EXCHANGE_BSE_FAO = "BSE";
        /// <summary>
        /// Plays the same role as the NSE text for the MCX-SX segment, whose keys carry the expiry,
        /// option type and strike at different key positions.
        /// </summary>
        private const string TICKERPLANT_EXCHANGE_MCXS_DER = "MCX-SX";
        /// <summary>
        /// Report name copied into m_strReportTitle by the constructor.
        /// </summary>
        private const string TERMINAL_FAO_PIVOT_POINT = "FAO - Pivot Point";
        private const string PIVOT_POINT_LUT = " - LUT : ";
        /// <summary>
        /// Placeholder at index 0 of the portfolio combo. Index 0 means no portfolio in
        /// m_BtnApply_Click, a formula combo showing this text stops Apply, and print and export
        /// leave the formula out of their header when it is the applied formula.
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_SELECT = "-SELECT-";
        /// <summary>
        /// Texts of the three formula choices. FillFilterCriteria matches m_strFormulaType against
        /// these exact strings to pick the InfoFeedPivotPointFormulaType value, so editing one
        /// without its switch case drops the formula part from the filter.
        /// </summary>
        private const string PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3_TEXT = "Avg(P.High + P.Low + P.Close)";
        private const string PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4_TEXT = "Avg(P.High + P.Low + P.Close + Open)";
        private const string PIVOT_POINT_HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3_TEXT = "Avg(P.High + P.Low + Open)";
        /// <summary>
        /// Output format of ConvertToDateTime; its result is parsed again before display.
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_1 = "ddMMMyyyy HH:mm:ss";
        /// <summary>
        /// Format of the last-update date shown after the LUT marker in the caption and Tag.
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_2 = "dd-MMMM-yyyy";
        
        /// <summary>
        /// Numeric format for the price columns built in CallBackOnMainThread: 1520.4 becomes
        /// "1520.40".
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_PRECISION_TWO = "0.00";
        private const string TERMINAL_TICKER_PLANT_UI_DATE_TIME_FORMAT_6 = "ddMMMyyyy HH:mm:ss";
        private const string TERMINAL_TICKER_PLANT_UI_DATE_TIME_FORMAT_7 = "dd-MMMM-yyyy";

        
        #endregion
        
        #region PRIVATE DATA MEMBERS
        
        ArrayList m_objArrryList = new ArrayList();
        ArrayList m_objFUTIDXArrayList = new ArrayList();
        DateTime m_dateTimeRef = new DateTime(1980, 1, 1);
        
        /// <summary>
        /// Formula codes sent in the filter string as the value of the pivot formula descriptor.
        /// Numbering starts at 1, so the three members send 1, 2 and 3 in declaration order;
        /// reordering them changes what the request carries.
        /// </summary>
        public enum InfoFeedPivotPointFormulaType
        {
            HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3 = 1,
            HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4,
            HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3
        }
        
        
        ArrayList l_arrListGroup = new ArrayList();
        ArrayList l_arrListSector = new ArrayList();
        ArrayList l_arrListIndex = new ArrayList();
        /// <summary>
        /// Scratch list used only by the export-to-market-watch handler, which clears it before
        /// filling and again after firing the event.
        /// </summary>
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Expiry texts returned through m_objEventGetExpiryDates; FillExpiryInArrayList replaces
        /// it on every instrument change and copies it into the expiry combo after "ALL".
        /// </summary>
        ArrayList m_objExpiryArrayList = new ArrayList();
        
        /// <summary>
        /// One-based page shown in the grid; every response resets it to 1.
        /// </summary>
        private int m_nCurrentPage = 1;
        /// <summary>
        /// Page count for m_objDataSetBkp, at least 1 even when no row passes the filters.
        /// </summary>
        private int m_nTotalPage = 1;
        /// <summary>
        /// Warnings shown by m_BtnApply_Click when the historical date falls outside the allowed
        /// window of the last 30 days up to now.
        /// </summary>
        private string m_strSelectPrevDate = "Date should not be more than 30 days ago";
        private string m_strSelectFutureDate = "Date should not be greater than current date";
        private long m_nLastUpdateTime = -1;
        private string m_strLastUpdateTime = "";
        private string m_strProfileName = "";
        private string m_strFormulaType = "";
        /// <summary>
        /// Built by FormAndProcessRequest and read by ProcessFunctionAsync, so it must be complete
        /// before StartAsyncProcess is called.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Receives the display columns in SetAttributes and is added to m_objDataSet at that time.
        /// </summary>
        private DataTable m_objDataTable;
        /// <summary>
        /// Response set. FormAndProcessRequest replaces it with an empty set before each request,
        /// ProcessFunctionAsync fills it, and CallBackOnMainThread reads table 0 for the rows and
        /// table 1 for the message timestamp.
        /// </summary>
        private DataSet m_objDataSet;
        /// <summary>
        /// Rows that passed the filters, in display format. Paging, the pager buttons and Excel
        /// export all read this set rather than the grid, so export covers every page, not just the
        /// one on screen.
        /// </summary>
        private DataSet m_objDataSetBkp;
        
        /// <summary>
        /// Upper-case prefix typed into the grid for type-ahead search; a key that is not a letter
        /// or digit clears it, and so does the reset timer.
        /// </summary>
        string m_strSearchGrid = "";
        /// <summary>
        /// Timer that clears the search prefix about one second after the last key; each key
        /// disposes the old timer and starts a new one.
        /// </summary>
        System.Threading.Timer m_TimerGrid;
        TimerCallback m_TimerCallBackGrid;
        /// <summary>
        /// Identity of the newest search timer; ResetGridSearchValue acts only when its state
        /// object is still this token, so an older timer cannot clear a newer prefix.
        /// </summary>
        object m_objGridSearchToken;
        string m_strReportTitle = "";
        string m_strSelectedExpiry = "";
        string m_strInstrument = "";
        string m_strExpiryDate = "";
        string m_strSegmentId = "";
        string m_strInstrumentId = "";
        private bool m_bIsFirstTime = true;
        string m_strSymbol = "";
        string m_strPriceFilter = "";
        string m_strVolumeFilter = "";
        /// <summary>
        /// Historical date taken from the picker on Apply and sent in the filter as "dd-MMM-yyyy"
        /// when the picker is enabled.
        /// </summary>
        DateTime m_nHistoricalDateTimeStamp = new DateTime(1980, 1, 1);
        /// <summary>
        /// Message type and view type are passed unchanged to fireApplychartevent by the chart
        /// handler.
        /// </summary>
        int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        public string m_strTilteFromWorkSpace = "";

        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Keys of the applied portfolio. CallBackOnMainThread keeps a response row only when its
        /// trimmed Key is present here; m_BtnApply_Click clears the table before raising
        /// m_eventApplyPorfolioProfile, whose handler receives this form.
        /// </summary>
        public Hashtable m_objProfileKeyCollection;
        private Size l_ObjRestoreSize;
        private Point l_objLocation;
        private int m_nCurrentFont;
        /// <summary>
        /// Segment and instrument ids of the last response row processed by CallBackOnMainThread;
        /// the chart handler switches on m_nSegmentId to pick the exchange prefix of the view key.
        /// </summary>
        private int m_nSegmentId;
        private int m_nInstrumentId;
        private int m_nMsgTimeStamp;
        /// <summary>
        /// True after an Apply with a portfolio chosen; it switches CallBackOnMainThread from
        /// instrument and expiry filtering to key filtering.
        /// </summary>
        private bool m_bIsPortfolioApplied;
        /// <summary>
        /// Starts false, so the call from SetAttributes collapses the filter header when the form
        /// is first shown.
        /// </summary>
        private bool m_bIsFilterCollapsed;
        /// <summary>
        /// Filter values parsed on Apply; an empty box gives 0, and both are always written into
        /// the filter string.
        /// </summary>
        private long m_nVolumeFilter;
        private double m_dPriceFilter;

        #endregion

        #region CONTROLS

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Label m_LabelExchange;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private FennoRel.CTickerPlantComboBox m_TPInstrumentComboBox;
        private System.Windows.Forms.Label m_LabelInstrument;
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
        private FennoRel.CTickerPlantComboBox m_TPComboBoxPortfolio;
        private System.Windows.Forms.Button m_BtnPortfolio;
        private FennoRel.CTickerPlantLabel m_LabelPortfolio;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.Panel m_PanelFooter;
        private System.Windows.Forms.GroupBox m_GBPages;
        private FennoRel.CTickerPlantButton m_BtnFirstPosition;
        private FennoRel.CTickerPlantButton m_BtnLastPosition;
        private System.Windows.Forms.TextBox m_TextBoxCounter;
        private FennoRel.CTickerPlantButton m_BtnPrevious;
        private FennoRel.CTickerPlantButton m_BtnNext;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStripPortfolio;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemUserDefined;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemPreDefined;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxFormula;
        private System.Windows.Forms.Label m_LabelFormula;
        private System.Windows.Forms.Button m_BtnMultipleSource;
        private FennoRel.CTickerPlantLabel m_LabelPriceFilter;
        private FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxPriceFilter;
        private FennoRel.CTickerPlantLabel m_LabelVolumeFilter;
        private FennoRel.CLorvaDexTextBoxNumeric m_TextBoxVolumeFilter;
        private System.Windows.Forms.CheckBox m_SelectDateCheckBox;
        private System.Windows.Forms.Label m_LabelDate;
        private FennoRel.CTickerPlantDateTimePicker m_DateTimePickerHistoricalDate;

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Plain accessor with no range check; ChangeCounterInfo clamps the value to TotalPage
        /// before showing it.
        /// </summary>
        public int CurrentPage
        {
            get { return m_nCurrentPage; }
            set { m_nCurrentPage = value; }
        }

        public int TotalPage
        {
            get { return m_nTotalPage; }
            set { m_nTotalPage = value; }
        }

        #endregion

        #region EVENTS
        
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;
        public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames;
        /// <summary>
        /// Raised by FillKeyInArrayList with this form and the chosen portfolio name. Filtering
        /// later reads m_objProfileKeyCollection, which is public and reachable through the form
        /// argument.
        /// </summary>
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;
        public event m_objGetArrExpiryDates m_objEventGetArrExpiryDates;
        /// <summary>
        /// Raised by FillExpiryInArrayList with the exchange text, "F&amp;O" and the instrument
        /// text; the handler fills the list passed by reference. It is invoked without a null
        /// check, so a handler must be attached before the instrument combo changes selection.
        /// </summary>
        public event m_objGetExpiryDates m_objEventGetExpiryDates;
        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);
        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);
        public delegate void m_objGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEDERIndexMaster);
        public delegate void ApplyPortfolioProfile(CFrmFAOPivotPointReport f_objFAOPivotPointReport, string f_strPortfolioName, ref ArrayList f_objKeyCollection);
        public delegate void m_objGetArrExpiryDates(Int32 f_nSegmentId, Int32 f_nInstrumentType, string f_strSymbol, Int32 f_nFTCode, ref ArrayList f_objArrList);
        public delegate void m_objGetExpiryDates(string f_strSegmentId, string f_strInstrumentId, string m_Instrument, ref ArrayList f_objExpiryArrList);
        #endregion
        #region  CONFIAGURE FORM
        
        
        #region  CONSTRUCTOR
        /// <summary>
        /// Builds the controls, applies the base grid and chart settings, and creates the data sets
        /// and the portfolio key table before Load runs. Any exception is logged and the form is
        /// still constructed.
        /// </summary>
        public CFrmFAOPivotPointReport()
        {
            try
            {
                InitializeComponent();
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);

                // The size comes from the base form's stored width and height. It is remembered in
                // m_objSavedWindowSize so the title toggle can restore it.
                Size = new Size(m_nWidth, m_nHeight);
                // The picker stays disabled until the date check box is ticked; FillFilterCriteria
                // uses its Enabled state to choose historical or real-time data.
                m_DateTimePickerHistoricalDate.Enabled = false;
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // Remembered so the title toggle can put the window back to this size.
                m_objSavedWindowSize = Size;

                //Bind the DataGrid to a DataTable

                m_objDataTable = new DataTable();
                m_objDataSet = new DataSet();
                m_objDataSetBkp = new DataSet();
                // The portfolio key table starts empty and is consulted only while a portfolio is
                // applied.
                m_objProfileKeyCollection = new Hashtable();
                m_strReportTitle = TERMINAL_FAO_PIVOT_POINT;
                // Disabled until the User Defined or Predefined menu item is ticked; their
                // CheckedChanged handlers enable it.
                m_TPComboBoxPortfolio.Enabled = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "CFrmFAOPivotPointReport()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }
        #endregion
        #region  PUBLIC METHODS
        /// <summary>
        /// This method catches the form load event. It sets the grid properties, columns and updates 
        /// the drop down menu options.
        /// </summary>
        private void CFrmFAOPivotPointReport_Load(object sender, System.EventArgs e)
        {
            try
            {
                m_bIsFormLoad = true;
                m_objSavedWindowSize = Size;
                // On a fresh open SetAttributes builds the columns, settings and combos here; on a
                // workspace restore this method skips it.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    // A window saved maximized gets the default size and location as its restore
                    // bounds.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Each saved value is applied only when present and, for combos, only when the
                // item still exists; "", null and "~" all mean nothing was saved.
                if (CheckWorkSpaceLoad)
                {
                    if (ExchangeName != "" && ExchangeName != null && ExchangeName != "~")
                    {
                        if (m_TPComboBoxExchange.Items.Contains(ExchangeName))
                        {
                            m_TPComboBoxExchange.Text = ExchangeName;
                        }
                    }
                    // Symbol holds the formula text, because m_BtnApply_Click stores
                    // m_strFormulaType in m_stFilterCriteria.m_strSymbol.
                    if (Symbol != "" && Symbol != null && Symbol != "~")
                    {
                        if (m_TPComboBoxFormula.Items.Contains(Symbol))
                        {
                            m_TPComboBoxFormula.Text = Symbol;
                        }
                    }
                    if (InstrumentName != "" && InstrumentName != null && InstrumentName != "~")
                    {
                        if (m_TPInstrumentComboBox.Items.Contains(InstrumentName))
                        {
                            // When this changes the selection, SelectedIndexChanged refills the
                            // expiry list, so the saved Range below is looked up in the list for
                            // this instrument.
                            m_TPInstrumentComboBox.Text = InstrumentName;                            
                        }
                    }
                    // Range holds the expiry text saved from m_stFilterCriteria.m_strRange.
                    if (Range != "" && Range != null && Range != "~")
                    {
                        if (m_TPComboBoxExpiry.Items.Contains(Range))
                        {
                            m_TPComboBoxExpiry.Text = Range;                            
                        }
                    }                   
                    // A saved price of "0" or "0.0" is left out so the box stays empty rather than
                    // showing zero.
                    if (Value != "0" && Value != "0.0" && Value != "" && Value != null && Value != "~")
                    {
                        m_TextBoxPriceFilter.Text = Convert.ToString(Value);
                    }
                    if (Volume != "0" && Volume != "" && Volume != null && Volume != "~")
                    {
                        m_TextBoxVolumeFilter.Text = Convert.ToString(Volume);
                    }
                    // Yield holds the date check box state. Checking it runs
                    // m_SelectDateCheckBox_CheckedChanged, which enables the picker and clears the
                    // price and volume boxes filled just above.
                    if (Yield == true)
                    {
                        m_SelectDateCheckBox.Checked = Yield;
                    }
                    // LeftCollapsed and RightCollapsed hold the User Defined and Predefined menu
                    // states; ticking one runs its handler, which enables the portfolio combo.
                    if (LeftCollapsed == true)
                    {
                        m_MenuItemUserDefined.Checked = LeftCollapsed;
                    }
                    if (RightCollapsed == true)
                    {
                        m_MenuItemPreDefined.Checked = RightCollapsed;
                    }
                    
                    // Rebuilds the portfolio list from the menu states and exchange restored
                    // above; it has to run after them so that the saved Source can be found in the
                    // list.
                    m_TPComboBoxPortfolio_Click(null, null);
                    if (Source != "" && Source != null && Source != "~")
                    {
                        if (m_TPComboBoxPortfolio.Items.Contains(Source))
                        {
                             m_TPComboBoxPortfolio.SelectedItem = Source;
                        }
                    }
                    
                }
                // Runs the report on both paths so the grid is filled as soon as the form opens.
                m_BtnApply_Click(null, null);
                // Cleared only after Apply, because Apply skips the historical-date window check
                // while this flag is set, so a restored older date is still accepted.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "CFrmFAOPivotPointReport_Load()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Keyboard shortcuts, reached because KeyPreview is on: Escape closes, Ctrl with plus or
        /// minus on either keyboard area zooms the grid font, and Enter runs Apply.
        /// </summary>
        private void CFrmFAOPivotPointReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)//Close the form
                {
                    Close();
                }
                else if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    m_BtnApply_Click(null, null);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "CFrmFAOPivotPointReport_KeyDown()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }
        /// <summary>
        /// Fixed identifier for this window type.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmFAOPivotPointReport";
        }
        #endregion
        #region  PRIVATE METHODS
        /// <summary>
        /// This method sets the visual attributes of the form. 
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // assign the Tag to Form so that it can be accessed as a property on the object
                this.Tag = "Derivative - Pivot Point";

                // The column profile is read only once; a profile set earlier, for example by a
                // workspace, is kept.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();

                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                // m_bIsFilterCollapsed is still false here, so this call collapses the header to
                // its 30-pixel single row.
                this.m_BtnMultipleSource_Click(null, null);
                // Columns come from the saved profile; the helper columns are hidden right after.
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
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Visible = false;
                }
                
                this.ContextMenuStrip = this.m_ContextMenuStrip;

                // Workspace visual settings win; otherwise the saved settings for this form name
                // are read and also kept as the workspace copy that LostFocus and zoom update.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSetting;
                    objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                this.ContextMenuStrip = this.m_ContextMenuStrip;

                // Fill the ComboBoxes
                this.FillExchangeComboBox();
                this.FillFormulaComboBox();                
                // The portfolio combo starts with only the placeholder;
                // m_TPComboBoxPortfolio_Click adds the real entries.
                this.m_TPComboBoxPortfolio.Items.Clear();
                this.m_TPComboBoxPortfolio.Items.Add(TERMINAL_PIVOT_POINT_SELECT);
                this.m_TPComboBoxPortfolio.SelectedIndex = 0;
                
                // Menu checks mirror the base-form visibility flags. Where a value changes,
                // Checked fires the item's CheckedChanged handler, which applies the matching
                // visibility.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(ScrollBars);
                
                this.m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                // Create the columns of the data table
                m_objDataTable.Columns.Add("sDescription");
                // Display columns; their names must match the grid columns' DataPropertyName for
                // binding.
                m_objDataTable.Columns.Add("R1");
                m_objDataTable.Columns.Add("R2");
                m_objDataTable.Columns.Add("R3");
                m_objDataTable.Columns.Add("PP");
                m_objDataTable.Columns.Add("S1");
                m_objDataTable.Columns.Add("S2");
                m_objDataTable.Columns.Add("S3");
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_CLOSE_PRICE);
                m_objDataTable.Columns.Add("Key");
                m_objDataTable.Columns.Add("SymbolForChart");
                m_objDataTable.Columns.Add("SeriesForChart");
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE);
                m_objDataSet.Tables.Add(m_objDataTable);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "SetAttributes()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Rebuilds the portfolio list on each click and whenever the portfolio menu closes, from
        /// the user's saved market-watch files and the exchange's fixed lists, then reselects the
        /// earlier choice if it is still listed.
        /// </summary>
        private void m_TPComboBoxPortfolio_Click(object sender, EventArgs e)
        {
            // Saved before the list is cleared so the selection can be restored at the end.
            string strTempString = this.m_TPComboBoxPortfolio.Text;
            this.m_TPComboBoxPortfolio.SelectedIndex = 0;
            this.m_TPComboBoxPortfolio.Items.Clear();
            this.m_TPComboBoxPortfolio.Items.Add(TERMINAL_PIVOT_POINT_SELECT);
            this.m_TPComboBoxPortfolio.SelectedIndex = 0;

            #region  ADD USER DEFINED
            // User-defined portfolios are the files under the startup path, the user id and
            // "Portfolio\Market Watch"; a missing folder adds nothing.
            if (m_MenuItemUserDefined.Checked)
            {
                //Profile Folder path
                string strDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CGlobalVariables.g_strCUserId + "\\Portfolio\\Market Watch";
                //Portfoilio Name
                string[] strActualfileName = null;
                string strProfileName = "";
                // One document is reused for every file; each LoadXml replaces its content.
                XmlDocument objXmlDoc = new XmlDocument();
                if (Directory.Exists(strDirectory))
                {
                    foreach (string strFileName in Directory.GetFiles(strDirectory))
                    {
                        string[] strProfileNameArray = null;
                        string strProfileNameWithOutExtention = "";
                        // A path ending in "\Market Watch\Banks.xml" gives "Banks.xml" as its last
                        // part, and the dot split below gives "Banks".
                        strActualfileName = strFileName.Split(TERMINAL_PIVOT_POINT_SEPERATOR_DOUBLE_BACK_SLASH_CHAR);
                        strProfileName = strActualfileName[strActualfileName.Length - 1];
                        strProfileNameArray = strProfileName.Split(TERMINAL_PIVOT_POINT_SEPERATOR_DOT);
                        strProfileNameWithOutExtention = strProfileNameArray[0];
                        try
                        {
                            // The file is parsed only to check that it is XML; a file that fails
                            // is logged and left out of the list.
                            objXmlDoc.LoadXml(File.ReadAllText(strFileName));
                            m_TPComboBoxPortfolio.Items.Add(strProfileNameWithOutExtention);
                        }
                        catch (Exception objException)
                        {
                            CErrorLog.WriteLog(frmUIBase.m_strFormName, "AddInProfileCombo()", objException.Message, (Int16)(FILESTREAMERROR.MW_PROFILE_XML_LOAD_FAILURE));
                        }
                    }
                }
            }
            #endregion
            #region  ADD PRE DEFINED
            // Predefined names start with '#' and depend on the exchange text, so the list must be
            // rebuilt after the exchange changes. Any other exchange adds none.
            if (m_MenuItemPreDefined.Checked)
            {
                if (m_TPComboBoxExchange.Text == TICKERPLANT_EXCHANGE_MCXS_DER)
                {
                    m_TPComboBoxPortfolio.Items.Add('#'+"MCX FUT NEAR.SX");
                    m_TPComboBoxPortfolio.Items.Add('#' + "MCX FUT NEXT.SX");
                    m_TPComboBoxPortfolio.Items.Add('#' + "MCX FUT FAR.SX");                   
                }
                if (m_TPComboBoxExchange.Text == TICKERPLANT_EXCHANGE_NSE_FAO)
                {
                    m_TPComboBoxPortfolio.Items.Add('#' +"NSE FUT NEAR.N");
                    m_TPComboBoxPortfolio.Items.Add('#' + "NSE FUT NEXT.N");
                    m_TPComboBoxPortfolio.Items.Add('#' + "NSE FUT FAR.N");
                    m_TPComboBoxPortfolio.Items.Add('#' + "NIFTY50 FUT NEAR.N");
                    m_TPComboBoxPortfolio.Items.Add('#' + "NIFTY50 FUT NEXT.N");
                    m_TPComboBoxPortfolio.Items.Add('#' + "NIFTY50 FUT FAR.N");
                }
            }
            #endregion
            #region For Retainning Old SELECT for Portfolio
            // An earlier choice that is no longer listed falls back to the placeholder.
            if (strTempString != "")
            {
                if (this.m_TPComboBoxPortfolio.Items.Contains(strTempString))
                {
                    this.m_TPComboBoxPortfolio.Text = strTempString;
                }
                else
                {
                    this.m_TPComboBoxPortfolio.SelectedIndex = 0;
                }
            }
            else this.m_TPComboBoxPortfolio.SelectedIndex = 0;
            strTempString = "";
            #endregion
        }

        /// <summary>
        /// Print preview header: Tag and the last applied exchange on the first line, and the
        /// formula on the second when one was applied.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints the form before the preview is built.
                this.Refresh();
                // m_strExchange and m_strFormulaType are set by Apply, so the header reflects the
                // last report run, not combo changes not yet applied.
                string strPrintComment = this.Tag.ToString() + " >> " + m_strExchange + "\n";
                if (m_strFormulaType != TERMINAL_PIVOT_POINT_SELECT && m_strFormulaType != "")
                {
                    strPrintComment += m_LabelFormula.Text + " : " + m_strFormulaType;
                }
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strPrintComment);
                PrintPreview();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemPrintPreview_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Same header as print preview, sent straight to the printer.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string strPrintComment = this.Tag.ToString() + " >> " + m_strExchange + "\n";
                if (m_strFormulaType != TERMINAL_PIVOT_POINT_SELECT && m_strFormulaType != "")
                {
                    strPrintComment += m_LabelFormula.Text + " : " + m_strFormulaType;
                }
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strPrintComment);
                Print();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemPrint_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Exports m_objDataSetBkp, so every filtered row is included, not only the page in the
        /// grid; the header joins Tag, exchange and formula with " &gt;&gt; " on one line.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string strWindowInfo = this.Tag.ToString() + " >> " + m_strExchange + " >> ";
                if (m_strFormulaType != TERMINAL_PIVOT_POINT_SELECT && m_strFormulaType != "")
                {
                    strWindowInfo += m_LabelFormula.Text + " : " + m_strFormulaType;
                }
                l_objExportToExcel_m_objEventGetCSVString(m_objDataSetBkp, m_dgvGridView, this, "FAO Pivot Point", strWindowInfo, "");
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemExportToExcel_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// This method populates the combo box with the derivative segments the user
        /// is allowed to see, selects the preferred one and fills the instruments for it.
        /// </summary>
        private Int16 FillExchangeComboBox()
        {
            try
            {
                // Stays -1 unless a permitted segment's name equals m_strPreferredExchange.
                Int16 nPreferredExchangeUserMappingId = -1;
                string strExchange = "";

                // Segment 4 with privilege map 2 and segment 34 with map 4 are the only exchanges
                // offered; each is added when the privilege call returns 1.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 2))// 4 Segment id for NSE.....
                {
                    strExchange = CCommonFunctions.GetStringForSegment(4);
                    m_TPComboBoxExchange.Items.Add(strExchange);
                    if (strExchange.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferredExchangeUserMappingId = 4;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(34, 4)) //MCXFNO
                {
                    strExchange = CCommonFunctions.GetStringForSegment(34);
                    m_TPComboBoxExchange.Items.Add(strExchange);
                    if (strExchange.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferredExchangeUserMappingId = 34;
                    }
                }

                // With no permitted segment the instrument list is not filled and -1 is returned.
                if (m_TPComboBoxExchange.Items.Count <= 0)
                {
                    return -1;
                }

                // Without a preferred match the first permitted exchange is selected.
                if (nPreferredExchangeUserMappingId == -1)
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else if (m_strPreferredExchange.CompareTo("") == 0)
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else
                {
                    m_TPComboBoxExchange.Text = m_strPreferredExchange;
                }

                string l_strSategmentName = "";
                Int32 l_nSegmentId = 0;
                // The chosen name is mapped back to a segment id to fill the instruments. The
                // exchange combo has no selection handler, so instruments are filled only here.
                l_strSategmentName = m_TPComboBoxExchange.Text;
                m_stFilterCriteria.m_strSegmentName = l_strSategmentName;
                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strSategmentName);
               
                if (-1 == this.FillInstrumentComboBox(l_nSegmentId))
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "FillExchangeComboBox()", objException.Message, (Int16)ERRORLEVEL.FATAL);
                return -1;
            }
        }

        /// <summary>
        /// Adds the three formula texts in the order of InfoFeedPivotPointFormulaType and selects
        /// the first; returns 0, or -1 after logging an exception.
        /// </summary>
        private Int16 FillFormulaComboBox()
        {
            try
            {
                // Add Drop Down List for Pivot Point Formula
                this.m_TPComboBoxFormula.Items.Add(PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3_TEXT);
                this.m_TPComboBoxFormula.Items.Add(PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4_TEXT);
                this.m_TPComboBoxFormula.Items.Add(PIVOT_POINT_HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3_TEXT);
                this.m_TPComboBoxFormula.SelectedIndex = 0;

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "FillFormulaComboBox()", objException.Message, (Int16)ERRORLEVEL.FATAL);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Fills FUTIDX and FUTSTK for segments 4 and 34 when the user is permitted; any other id
        /// leaves the list empty. Selecting an item fires SelectedIndexChanged, which loads the
        /// expiry list.
        /// </summary>
        private Int16 FillInstrumentComboBox(int f_nSegmentId)
        {

            try
            {
                this.m_TPInstrumentComboBox.Items.Clear();

                switch (f_nSegmentId)
                {
                    case 4: //NSE id 
                         if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 2))//NSE
                            {
                                m_TPInstrumentComboBox.Items.Add("FUTIDX");
                                m_TPInstrumentComboBox.Items.Add("FUTSTK");
                            }
                            break;
                           
                    case 34: //MCXFNO
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed(34, 4))//MCXNO
                            {
                                m_TPInstrumentComboBox.Items.Add("FUTIDX");
                                m_TPInstrumentComboBox.Items.Add("FUTSTK");
                            }
                            break;
                }
                // A saved workspace instrument is applied; otherwise the first item is selected.
                // On an empty list setting index 0 throws, which is logged and returns -1.
                if (InstrumentType != "" && InstrumentType != null && InstrumentType != "~")
                {
                    this.m_TPInstrumentComboBox.Text = InstrumentType;
                }
                else
                this.m_TPInstrumentComboBox.SelectedIndex = 0;
                return 0;

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "FillInstrumentComboBox()", objException.Message, (Int16)FILESTREAMERROR.MW_LOAD_SCRIPS_FAILURE);

                return -1;
            }
        }
        /// <summary>
        /// The expiry list depends on exchange and instrument, so it is reloaded on each instrument
        /// change.
        /// </summary>
        private void m_TPInstrumentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillExpiryInArrayList();
        }

        /// <summary>
        /// Applies saved colors and fonts to the grid and heading label. Empty label colors fall
        /// back to the defaults, and a missing label font name or a zero size gives Tahoma 12 bold.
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
                m_dgvGridView.Font = objFont;
                
                if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty))
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }


                if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty))
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0F)
                {
                    Font objLblfont = new Font("Tahoma", 12F, FontStyle.Bold);
                    this.m_TxtBoxLabel.Font = objLblfont;
                }
                else
                {
                    Font objLblfont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = objLblfont;

                }
                if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel height follows the label's height, which changes with the label
                // font.
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "SetVisualSetting()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Opens the settings dialog modally with the current look; the dialog reports back through
        /// m_objVisualSettings_SetNewVisualSettings and is disposed when ShowDialog returns.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {

                if (m_dgvGridView != null)
                {
                    // A new dialog is made on each use, so the handler attached below belongs to
                    // that dialog only.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemVisualSettings_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }

        }

        /// <summary>
        /// Captures the current grid and label look into a new structure. On an exception it
        /// returns the structure with only the fields filled so far.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSettingStructure = new CVisualSettingStructure();
            try
            {


                objVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                objVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
                objVisualSettingStructure.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                objVisualSettingStructure.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                objVisualSettingStructure.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                objVisualSettingStructure.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                objVisualSettingStructure.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;


            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "FillSettingStructure()", e.Message, (Int16)ERRORLEVEL.FATAL);
            }
            return objVisualSettingStructure;
        }

        /// <summary>
        /// Applies the dialog's settings without the empty-color fallbacks of SetVisualSetting,
        /// sets the cell and header fonts, keeps the settings as the workspace copy, closes the
        /// dialog, and writes them to file only when f_bSave is true.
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
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                Font objLblfont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                this.m_TxtBoxLabel.Font = objLblfont;
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
                // The workspace copy is what LostFocus uses to restore the label colors and what
                // zoom updates.
                this.m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();
                if (f_bSave)
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_objVisualSettings_SetNewVisualSettings()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Rebuilds all grid columns from the profile. Names are stored as ASCII bytes, and each
        /// column's DataPropertyName equals its name, so it binds to the data table column of the
        /// same name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;

                for (int nCount = 0; nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCount++)
                {
                    // The header text comes from a separate display-name array, so it can differ
                    // from the binding name.
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName));

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName);

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth;

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment;

                    // Columns are added in profile order, so index nCount is the column just
                    // added.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[nCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // Helper columns for the key, chart symbol, series and expiry value stay
                    // hidden.
                    if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName) == "Key")
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    else if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName) == "SymbolForChart")
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    else if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName) == "SeriesForChart")
                    {
                        this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                    else if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName) == TERMINAL_COLUMN_SEXPIRY_DATE_VALUE)
                    {
                        this.m_dgvGridView.Columns[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Visible = false;
                    }
                }
                // During a workspace load the open-interest and percent-change columns are added
                // when the saved profile lacks them; each is written into the profile at index
                // m_nNoOfSelectedColumns and the count is raised, so the profile array needs room
                // past the count.
                if (m_bCheckWorkSpaceLoad)
                {
                    if (!m_dgvGridView.Columns.Contains("nOpenInterest"))
                    {
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("nOpenInterest");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = (Convert.ToInt16(CUITERMINAL_COLUMN_INFO.TERMINAL_COLUMN_NOPEN_INTEREST));
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes("OI");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NOPEN_INTEREST = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 100;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 1;
                        m_dgvGridView.Columns.Add("nOpenInterest", "OI");
                        m_dgvGridView.Columns["nOpenInterest"].DataPropertyName = "nOpenInterest";

                        m_dgvGridView.Columns["nOpenInterest"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns["nOpenInterest"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns["nOpenInterest"].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHG_OI))
                    {
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NPERCENT_CHG_OI);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = (Convert.ToInt16(CUITERMINAL_COLUMN_INFO.TERMINAL_COLUMN_NPERCENT_CHG_OI));
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_PERCENT_CHG_OI);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CHG_OI = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 100;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 1;
                        m_dgvGridView.Columns.Add(TERMINAL_COLUMN_NPERCENT_CHG_OI, TERMINAL_COLUMN_DISPLAY_NAME_PERCENT_CHG_OI);
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHG_OI].DataPropertyName = TERMINAL_COLUMN_NPERCENT_CHG_OI;

                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHG_OI].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHG_OI].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHG_OI].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "UpdateColumnProfileInGridView()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Export to Excel is enabled only when the user has the export privilege, the grid has
        /// rows and more columns than the symbol column index, and CUIFunctions.ExportToExcel is
        /// set.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The privilege check comes first, so without it the export item stays disabled
                // whatever the grid holds.
                if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.UserPrivilegeStatus.UMPC_PRIVILEGE_CTCL, (int)CCommonConstants.UIUserPrivilegeMapIds.UMPC_PRIVILEGE_TERMINAL_EXPORT_OPTION_ALLOWED))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= (int)CUITERMINAL_COLUMN_INFO.TERMINAL_COLUMN_SYMBOL)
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
                m_objSavedWindowSize = Size;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ContextMenuStrip_Opening()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Makes the two portfolio sources exclusive. Unticking Predefined runs its handler, whose
        /// else branch re-enables instrument and expiry and disables the portfolio combo; the lines
        /// after it then set the user-defined state, so they must come after that call.
        /// </summary>
        private void m_MenuItemUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemUserDefined.Checked)
            {
                m_MenuItemPreDefined.Checked = false;
                this.m_TPComboBoxPortfolio.SelectedIndex = 0;
                this.m_TPInstrumentComboBox.Enabled = false;
                this.m_TPComboBoxExpiry.Enabled=false;
                // In a filled expiry list index 0 is "ALL".
                this.m_TPComboBoxExpiry.SelectedIndex = 0;
                m_TPComboBoxPortfolio.Enabled = true;
            }
            else
            {
                // Without a portfolio source, instrument and expiry drive the report and the
                // portfolio combo is off.
                this.m_TPInstrumentComboBox.Enabled = true;
                this.m_TPComboBoxExpiry.Enabled = true;
                m_TPComboBoxPortfolio.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of the User Defined handler; the steps after unticking the other item must come
        /// last for the same reason.
        /// </summary>
        private void m_MenuItemPreDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemPreDefined.Checked)
            {
                m_MenuItemUserDefined.Checked = false;
                this.m_TPComboBoxPortfolio.SelectedIndex = 0;
                this.m_TPInstrumentComboBox.Enabled = false;
                this.m_TPComboBoxExpiry.Enabled=false;
                this.m_TPComboBoxExpiry.SelectedIndex = 0;
                m_TPComboBoxPortfolio.Enabled = true;
            }
            else
            {
                this.m_TPInstrumentComboBox.Enabled = true;
                this.m_TPComboBoxExpiry.Enabled = true;
                m_TPComboBoxPortfolio.Enabled = false;
            }
        }

        /// <summary>
        /// Leaving the menu closes it and refreshes the portfolio list for the source just chosen.
        /// </summary>
        private void m_ContextMenuStripPortfolio_MouseLeave(object sender, EventArgs e)
        {

            m_ContextMenuStripPortfolio.AutoClose = true;
            m_ContextMenuStripPortfolio.Close();
            this.m_TPComboBoxPortfolio_Click(null, null);
        }

        /// <summary>
        /// AutoClose is turned off so the menu stays open while items are ticked, since both use
        /// CheckOnClick; MouseLeave closes it.
        /// </summary>
        private void m_BtnPortfolio_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_ContextMenuStripPortfolio.AutoClose = false;
                Point clientpoint = new Point(e.X, e.Y);
                m_ContextMenuStripPortfolio.Visible = true;
                m_MenuItemUserDefined.Visible = true;
                m_MenuItemPreDefined.Visible = true;
                m_ContextMenuStripPortfolio.Show(m_BtnPortfolio, clientpoint);
            }
        }

        /// <summary>
        /// Toggles the header between 55 pixels, which shows the second row with the price, volume
        /// and date filters, and 30 pixels, which hides that row.
        /// </summary>
        private void m_BtnMultipleSource_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bIsFilterCollapsed)//Expanding
                {
                    this.m_BtnMultipleSource.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle;
                    this.m_PanelHeader.Height = 55;
                    m_bIsFilterCollapsed = false;
                }
                else//Collapsing
                {
                    this.m_BtnMultipleSource.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle_expand;
                    this.m_PanelHeader.Height = 30;
                    m_bIsFilterCollapsed = true;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "m_BtnMultipleSource_Click()", objException.Message, (Int16)TERMINAL_MAIN_ERROR.BSECM_EXPAND_COLLASPE_BUTTON_CLICK_FAILURE);
            }
        }

        /// <summary>
        /// Clears every scroll-bar menu check, stores the choice in the base ScrollBars property,
        /// then checks the matching item.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                this.m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objMenuItem.Checked = false;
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
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "SetScrollBars()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Floating saves the location and detaches the form from its MDI parent; docking back
        /// restores the saved location before FloatChildWindow(false).
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objLocationBeforeFloat = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemFloat_CheckedChanged()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Showing the title restores Tag as the caption and the control box; hiding blanks both.
        /// The size saved earlier is then reapplied.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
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
                Size = m_objSavedWindowSize;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemTitle_CheckedChanged()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Shows or hides the filter header and records the choice in the base flag.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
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
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemHeader_CheckedChanged()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Each scroll-bar item passes its mode to SetScrollBars, which also updates the checks.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemScrollBarNone_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemScrollBarHorizontal_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemScrollBarVertical_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemScrollBarBoth_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Opens a quote for the row of the first selected cell, using its hidden Key; nothing
        /// happens without rows, without a Key column or with an empty key.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= (int)CUITERMINAL_COLUMN_INFO.TERMINAL_COLUMN_SYMBOL)
            {
                return;
            }
            int nInformationType = 0;
            string l_strkey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_strkey = m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value.ToString();
                }
            }
            if (l_strkey == "" || l_strkey == null)
            {
                return;
            }
            this.AttachGetQuoteEvent(this, l_strkey, nInformationType);
        }

        /// <summary>
        /// Same key lookup as Get Quote, raising the time-and-sales request instead.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= (int)CUITERMINAL_COLUMN_INFO.TERMINAL_COLUMN_SYMBOL)
            {
                return;
            }
            int nInformationType = 0;
            string l_strkey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_strkey = m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value.ToString();
                }
            }
            if (l_strkey == "" || l_strkey == null)
            {
                return;
            }
            AttachTimeAndSalesEvent(l_strkey, nInformationType);
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizes the window and records the state in the base flags.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
                m_bMinimize = true;
            m_bMaximize = false;
        }

        /// <summary>
        /// The maximized flag is cleared first, so every click clears the minimized flag, marks the
        /// window maximized and calls Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                this.Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Raises the base copy event with this form.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemCopyObject_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Raises the base cut event with this form.
        /// </summary>
        private void m_ToolStripMenuItemcutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemcutObject_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Shows or hides the heading label panel and records the choice in the base flag.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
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
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemLabel_CheckedChanged()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Collects the distinct keys of the rows in the grid, which holds only the current page,
        /// and hands them to the market watch.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                m_objKeyArrayList.Clear();
                // A key already in the list is not added again.
                for (int nCurRows = 0; nCurRows < m_dgvGridView.Rows.Count; nCurRows++)
                {
                    if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[nCurRows].Cells["Key"].Value))
                    {

                        m_objKeyArrayList.Add(m_dgvGridView.Rows[nCurRows].Cells["Key"].Value);

                    }
                }
                // The list is passed by reference, so InsertMsgCode may change it before the event
                // is fired.
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                m_objKeyArrayList.Clear();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemExportToMarketWatch_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Opens a chart for the selected row. The hidden Key is split on '|'; expiry, option type
        /// and strike sit at different positions per exchange, and the expiry is stored as seconds
        /// from a base date that also differs per exchange.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= (int)CUITERMINAL_COLUMN_INFO.TERMINAL_COLUMN_SYMBOL)
                {
                    return;
                }
                string l_strExchange = "";
                string l_strKey = "";
                string l_strSymbolForChart = "";
                string l_strViewKey = "";
                int l_nSeconds = 0;
                string l_strExpiryDate = "";
                string l_strOptionType = "";
                // Only the row of the first selected cell is used when several are selected.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    try
                    {
                        if (m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value != null)
                        {
                            l_strKey = m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value != null)
                        {
                            l_strSymbolForChart = m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value.ToString();
                        }
                        // Key parts are read by position, so a key with too few parts throws; the
                        // inner catch logs it and no chart opens.
                        string[] l_objKeyCollection = l_strKey.Split('|');
                        if (m_TPComboBoxExchange.Text == TICKERPLANT_EXCHANGE_MCXS_DER)
                        {
                            // MCX-SX keys: option type at index 4, expiry seconds at 5, strike at
                            // 6.
                            l_strExpiryDate = l_objKeyCollection[5].ToString();
                            l_strOptionType = Convert.ToString(l_objKeyCollection[4]);
                            if (l_objKeyCollection[6] != null && l_objKeyCollection[6] != "")
                            {
                                double l_strStrikePrice = Convert.ToDouble(l_objKeyCollection[6]) / TERMINAL_PIVOT_POINT_NUMBER_HUNDRED;
                            }

                            if (l_strExpiryDate != "" || l_strExpiryDate != null)
                            {
                                // Seconds count from the 1970 base and only the date part is kept,
                                // upper-cased in "ddMMMyyyy" form; 86400 seconds gives the day
                                // after the base date.
                                l_nSeconds = Convert.ToInt32(l_strExpiryDate);
                                DateTime l_ObjDateTime = Convert.ToDateTime("01/01/1970"); ;
                                l_ObjDateTime = l_ObjDateTime.AddSeconds(l_nSeconds);
                                DateTime l_ObjUTCTime = l_ObjDateTime.Date;
                                l_strExpiryDate = l_ObjUTCTime.ToString("ddMMMyyyy").ToUpper();
                            }
                        }
                        else if (m_TPComboBoxExchange.Text == TICKERPLANT_EXCHANGE_NSE_FAO)
                        {
                            // NSE keys: expiry seconds at index 4, strike at 5, option type at 6;
                            // the seconds count from the 1980 base.
                            l_strExpiryDate = l_objKeyCollection[4].ToString();
                            l_strOptionType = Convert.ToString(l_objKeyCollection[6]);

                            if (l_objKeyCollection[5] != null && l_objKeyCollection[5] != "")
                            {
                                double l_strStrikePrice = Convert.ToDouble(l_objKeyCollection[5]) / TERMINAL_PIVOT_POINT_NUMBER_HUNDRED;
                            }

                            if (l_strExpiryDate != "" || l_strExpiryDate != null)
                            {
                                l_nSeconds = Convert.ToInt32(l_strExpiryDate);
                                DateTime l_ObjDateTime = Convert.ToDateTime("01/01/1980"); ;
                                l_ObjDateTime = l_ObjDateTime.AddSeconds(l_nSeconds);
                                DateTime l_ObjUTCTime = l_ObjDateTime.Date;
                                l_strExpiryDate = l_ObjUTCTime.Date.ToString("ddMMMyyyy").ToUpper();
                            }
                        }
                      }
                    
                    catch (Exception objException)
                    {
                        CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_ToolStripMenuItemChart_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
                        return;
                    }
                    // The exchange prefix follows m_nSegmentId, which was set from the last
                    // response row, not from the selected row.
                    switch (m_nSegmentId)
                    {
                        case (Int32)CNSEConstants.InfoFeedNSESegments.NSE_FO:
                            l_strExchange = TICKERPLANT_EXCHANGE_NSE_FAO;
                            // An option type of "XX" is left out, so a future reads exchange,
                            // symbol and expiry, and other types add the type at the end.
                            if (l_strOptionType != "XX")
                                l_strViewKey = l_strExchange + " " + l_strSymbolForChart.Trim() + " " + l_strExpiryDate + " " + l_strOptionType;
                            else
                                l_strViewKey = l_strExchange + " " + l_strSymbolForChart.Trim() + " " + l_strExpiryDate;
                            break;

                        case (Int32)CCommonConstants.InfoFeedSegmentId.SEGMENTID_MCX_SE_FNO:
                            l_strExchange = TICKERPLANT_EXCHANGE_MCXS_DER;
                            if (l_strOptionType != "XX")
                            {
                                l_strViewKey = l_strExchange + " " + l_strSymbolForChart.Trim() + " " + l_strExpiryDate + " " + l_strOptionType;
                            }
                            else
                            {
                                l_strViewKey = l_strExchange + " " + l_strSymbolForChart.Trim() + " " + l_strExpiryDate;
                            }
                            break;
                    }
                }
                // Raised after the switch even when no cell was selected, in which case key and
                // view key are empty.
                fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strViewKey);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enter moves focus off the heading; any other key first clears the placeholder text.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Enter)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE") //default label text
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_TxtBoxLabel_KeyDown()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Clicking the heading selects the placeholder so typing replaces it, and switches to menu
        /// colors while editing; LostFocus restores the saved colors.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE") //default label text
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_TxtBoxLabel_MouseDown()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Kept in the base field; SetAttributes reads it back into the heading box.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_TxtBoxLabel_TextChanged()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Restores the colors changed by MouseDown from the workspace visual settings.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_TxtBoxLabel_LostFocus()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Grows the cell and header font by 2 points. The size is first rounded to a whole number
        /// and growth stops once it exceeds 20, so 8.25 becomes 10 and 20 becomes 22.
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
                // The workspace size is updated even when the limit blocks growth, so it always
                // holds the whole-number size.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_btnZoomIn_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Shrinks by 2 points while the rounded size is at least 10, so 10 becomes 8 and a size of
        /// 8 or 9 is left alone.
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
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_btnZoomOut_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_PanelHeader_MouseUp()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Builds the request from the last applied settings and starts it; the response is read
        /// later in CallBackOnMainThread.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {

                // A new empty set for each request, so rows from an earlier response are not
                // reused.
                m_objDataSet = new DataSet();
                m_stRequestStructure = new tagInfoFeedRequestStructure();

                // User id and key fields are left null here; the message code selects the
                // derivatives pivot point report.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16((int)WebServiceConstant.MsgCode.TERMINAL_FAO_PIVOT_POINT_REPORT);

                string l_strFilter = "";
                // Only the NSE and MCX-SX texts set a segment and instrument type; any other
                // exchange text leaves both unset.
                if (m_TPComboBoxExchange.Text == TICKERPLANT_EXCHANGE_NSE_FAO)
                {
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32((int)CCommonConstants.InfoFeedSegmentId.SEGMENTID_NSE);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32((int)CNSEConstants.InfoFeedNSEInstrumentTypes.NSE_EQ_INSTRUMENTTYPE_NSETC);

                }
                else if (m_TPComboBoxExchange.Text == TICKERPLANT_EXCHANGE_MCXS_DER)
                {
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32((int)CCommonConstants.InfoFeedSegmentId.SEGMENTID_MCX_SE_FNO);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32((int)CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.MCXSE_DERs_INSTRUMENTTYPE_FUTCUR);
                    
                }
                
                Int32 l_nTotalRecord = -1;
                // The filter string is sent as ASCII bytes.
                this.FillFilterCriteria(ref l_strFilter);
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
                // The base panel is made visible before the request is started.
                m_PanelFront.Visible = true;
                this.ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "FormAndProcessRequest()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }
        
        /// <summary>
        /// Builds the filter as "|id=value|id=value|...": the formula part from m_strFormulaType,
        /// then instrument, volume, price and market. With formula 1 and FUTIDX the string starts
        /// with "|", the formula descriptor id, "=1|", then the instrument descriptor id and
        /// "=FUTIDX|".
        /// </summary>
        private Int16 FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string l_strTempFilter = "";
                string l_strSesiominsert = "";
                int l_nMarketBhavId = 0;

                m_stFilterCriteria.m_strInstrumentName = m_TPInstrumentComboBox.Text;
                string l_strInstrument = m_TPInstrumentComboBox.Text;
               
                string l_strSelectedExpiry = m_TPComboBoxExpiry.Text;
               

                // An unmatched formula text leaves the string empty, so it then starts with the
                // instrument part and no leading "|".
                switch (m_strFormulaType)
                {
                    case PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3_TEXT:
                        l_strTempFilter = "|" + (Int32)CNSEConstants.InfoFeedNSEFilterDescriptors.NSE_EQ_FILTER_PIVOTPOINT_FORMULA + "=" + ((Int32)InfoFeedPivotPointFormulaType.HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3).ToString() + "|";
                        break;

                    case PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4_TEXT:
                        l_strTempFilter = "|" + (Int32)CNSEConstants.InfoFeedNSEFilterDescriptors.NSE_EQ_FILTER_PIVOTPOINT_FORMULA + "=" + ((Int32)InfoFeedPivotPointFormulaType.HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4).ToString() + "|";
                        break;

                    case PIVOT_POINT_HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3_TEXT:
                        l_strTempFilter = "|" + (Int32)CNSEConstants.InfoFeedNSEFilterDescriptors.NSE_EQ_FILTER_PIVOTPOINT_FORMULA + "=" + ((Int32)InfoFeedPivotPointFormulaType.HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3).ToString() + "|";
                        break;
                }

                // Historical mode uses the bhav market id and adds the date; otherwise the
                // real-time market id is used.
                if (m_DateTimePickerHistoricalDate.Enabled)
                {
                    // This text is placed after the price value, so in historical mode the price
                    // part becomes the price, "|", the date descriptor id, "=" and the
                    // "dd-MMM-yyyy" date before the closing "|".
                    l_strSesiominsert = "|" + (Int32)CNSEConstants.InfoFeedNSEFilterDescriptors.NSE_EQ_FILTER_HISTORICAL_DATE + "=" + m_nHistoricalDateTimeStamp.ToString("dd-MMM-yyyy");
                    l_nMarketBhavId = (Int32)CCommonConstants.InfoFeedMarkets.INFOFEED_NSE_EQ_BHAV;
                }
                else
                {
                    l_nMarketBhavId = (Int32)CCommonConstants.InfoFeedMarkets.INFOFEED_NSE_EQ_REALTIME;
                }

                // All descriptor ids are the NSE ones, whichever exchange is selected.
                l_strTempFilter += (Int32)CNSEConstants.InfoFeedNSEFilterDescriptors.NSE_EQ_FILTER_INSTRUMENT + "=" + l_strInstrument + "|";
                l_strTempFilter += (Int32)CNSEConstants.InfoFeedNSEFilterDescriptors.NSE_EQ_FILTER_VOLUME + "=" + m_nVolumeFilter + "|";
                l_strTempFilter += (Int32)CNSEConstants.InfoFeedNSEFilterDescriptors.NSE_EQ_FILTER_PRICE + "=" + m_dPriceFilter + l_strSesiominsert + "|";
                l_strTempFilter += (Int32)CCommonConstants.InfoFeedCommonFilterDescriptors.COMMON_FILTER_MARKET + "=" + l_nMarketBhavId + "|";

                f_strFilter = l_strTempFilter;
                return 0;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "FillFilterCriteria()", objException.Message, (Int16)ERRORLEVEL.FATAL);
                return -1;
            }
        }

        #region INFOFEEDCLIENTREQUEST EVENTS
        /// <summary>
        /// Rebuilds the grid columns and hides the helper columns before the fetch starts, so the
        /// grid layout matches the profile when the response is bound.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                this.UpdateColumnProfileInGridView(m_objColumnInfo);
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
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Visible = false;
                }
                StartAsyncProcess();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "ProcessWebRequest()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Fills m_objDataSet through RaiseBaseEvent with the request built by
        /// FormAndProcessRequest, holding a lock on the set object for the whole call.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }
       
        private void m_TPComboBoxExpiry_SelectedIndexChanged(object sender, EventArgs e)
        { }
        /// <summary>
        /// Turns the response into display rows. For each row of table 0 it reads the numbers and
        /// builds the row key per segment, then either inserts a formatted row when instrument and
        /// expiry match or, with a portfolio applied, imports the raw rows whose keys are in the
        /// portfolio. It then sets up paging, shows page 1 and updates caption and Tag with the
        /// last update date.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            string l_strKey = "";
            string l_strSymbol = "";
            string l_strSeries = "";
            string l_strSymbolForChart = "";            
            int nDataSetCounter = 0;
            int nTotalRecord = 0;
            string strTempString = "";
            double dblR1 = 0;
            double dblR2 = 0;
            double dblR3 = 0;
            double dblPP = 0;
            double dblS1 = 0;
            double dblS2 = 0;
            double dblS3 = 0;
            double l_dblTradePrice = 0;
            int l_nOI = 0;
            double l_nPredictedClosingPriceOI = 0;

            m_nMsgTimeStamp = 0;
            m_strLastUpdateTime = "";
            // Replaced at once, so when the response is null or has no table, paging and export
            // see an empty set.
            m_objDataSetBkp = new DataSet();
            try
            {
                if (m_objDataSet != null)
                {
                    // The grid is unbound while the rows are rebuilt.
                    m_dgvGridView.DataSource = null;
                    m_strLastUpdateTime = "";
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Clone copies only the schema, so the display set has the response's
                        // columns and no rows; every column written below must exist in the
                        // response.
                        m_objDataSetBkp = m_objDataSet.Clone();
                        for (nDataSetCounter = 0; nDataSetCounter < m_objDataSet.Tables[0].Rows.Count; nDataSetCounter++)
                        {
                            // A detached row; it joins the display set only when the filters below
                            // match.
                            DataRow l_objRow = m_objDataSetBkp.Tables[0].NewRow();
                            
                            DataRow objDataRow = m_objDataSet.Tables[0].Rows[nDataSetCounter];

                            // Each row must carry these columns with values; a missing column or
                            // DBNull throws, which ends the loop, and the catch shows the rows
                            // built so far.
                            m_nSegmentId = Convert.ToInt32(objDataRow[TERMINAL_COLUMN_NSEGMENTID]);
                            m_nInstrumentId = Convert.ToInt32(objDataRow["nInstrumentType"]);

                            l_dblTradePrice = Convert.ToDouble(objDataRow[TERMINAL_COLUMN_CLOSE_PRICE]);
                            dblR1 = Convert.ToDouble(objDataRow["R1"]);
                            dblR2 = Convert.ToDouble(objDataRow["R2"]);
                            dblR3 = Convert.ToDouble(objDataRow["R3"]);
                            dblPP = Convert.ToDouble(objDataRow["PP"]);
                            dblS1 = Convert.ToDouble(objDataRow["S1"]);
                            dblS2 = Convert.ToDouble(objDataRow["S2"]);
                            dblS3 = Convert.ToDouble(objDataRow["S3"]);
                            l_nOI = Convert.ToInt32(objDataRow["nOpenInterest"]);
                            l_nPredictedClosingPriceOI = Convert.ToDouble(objDataRow[TERMINAL_COLUMN_NPERCENT_CHG_OI]);
                            if (m_nSegmentId == (int)CCommonConstants.InfoFeedSegmentId.SEGMENTID_NSE)
                            {
                                if (m_nInstrumentId == (int)CNSEConstants.InfoFeedNSEInstrumentTypes.NSE_EQ_INSTRUMENTTYPE_NSETC)
                                {
                                    // The nFTCode column is read into nTotalRecord, which is
                                    // reused for the row count after the loop.
                                    nTotalRecord = Convert.ToInt32(objDataRow[TERMINAL_COLUMN_NFTCODE]);
                                    l_strSymbol = Convert.ToString(objDataRow["sSymbol"]);
                                    string l_strKeySeries = "XX";
                                    int l_nUnderlyingUniqueIdentifier = 0;

                                    m_strInstrument = m_TPInstrumentComboBox.Text;

                                    int l_nExpiry = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nDataSetCounter][TERMINAL_COLUMN_NEXPIRYDATE]);
                                    strTempString = Convert.ToString(m_objDataSet.Tables[0].Rows[nDataSetCounter][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE]);
                                    // The description is the symbol and the expiry text separated
                                    // by a space.
                                    l_strSymbolForChart = l_strSymbol+" "+strTempString;
                                    
                                    // The key combines segment, instrument, code, instrument text,
                                    // expiry and series "XX"; a -1 result ends the whole callback
                                    // with the grid still unbound.
                                    if (-1 == CNSEFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nTotalRecord,
                                                                                                 Encoding.ASCII.GetBytes(m_strInstrument),
                                                                                                 l_nExpiry,
                                                                                                 l_nUnderlyingUniqueIdentifier,
                                                                                                 Encoding.ASCII.GetBytes(l_strKeySeries),
                                                                                                 ref l_strKey))
                                        {
                                            return;
                                        }
                                }
                            }
                            else if (m_nSegmentId == (int)CCommonConstants.InfoFeedSegmentId.SEGMENTID_MCX_SE_FNO)
                            {
                                if (m_nInstrumentId == (int)CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.MCXSE_DERs_INSTRUMENTTYPE_FUTCUR)
                                {
                                    nTotalRecord = Convert.ToInt32(objDataRow[TERMINAL_COLUMN_NFTCODE]);
                                    l_strSymbol = Convert.ToString(objDataRow["sSymbol"]);
                                    string l_strKeySeries = "XX";
                                    int l_nDefaultIdentifier = 0;
                                    int l_nUnderlyingUniqueIdentifier = 0;
                                    // The underlying identifier is read only when the response has
                                    // that column; otherwise 0 is used.
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER))
                                    {
                                        l_nUnderlyingUniqueIdentifier = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nDataSetCounter][TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER]);
                                    }

                                    m_strInstrument = m_TPInstrumentComboBox.Text;

                                    int l_nExpiry = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nDataSetCounter][TERMINAL_COLUMN_NEXPIRYDATE]);
                                    strTempString = Convert.ToString(m_objDataSet.Tables[0].Rows[nDataSetCounter][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE]);
                                    l_strSymbolForChart = l_strSymbol+" "+strTempString;
                                    
                                    // MCX-SX rows with a blank symbol are skipped.
                                    if (l_strSymbol.Trim() == "")
                                    {
                                        continue;
                                    }

                                    if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nTotalRecord,
                                                                                  l_nUnderlyingUniqueIdentifier,
                                                                                  Encoding.ASCII.GetBytes(l_strKeySeries),
                                                                                  l_nExpiry,
                                                                                  l_nDefaultIdentifier,
                                                                                 ref l_strKey))
                                    {
                                        return;
                                    }
                                }
                            }
                            
                            // Portfolio mode. On the first row reaching here the whole response is
                            // copied, both tables are emptied, and every response row whose
                            // trimmed Key is in m_objProfileKeyCollection is imported unformatted.
                            // With m_objDataSet's rows gone the loop stops after this pass; an
                            // empty key table gives an empty report.
                            if (m_bIsPortfolioApplied)
                            {
                                
                                DataSet l_objFilteredDataSet = m_objDataSet.Copy();
                                l_objRow = m_objDataSet.Tables[0].NewRow();
                                DataView l_objDataView = l_objFilteredDataSet.Tables[0].DefaultView;
                                m_objDataSet.Tables[0].Rows.Clear();
                                m_objDataSetBkp.Tables[0].Rows.Clear();
                                m_objDataSetBkp.Tables[0].NewRow();

                                if (m_objProfileKeyCollection.Count > 0)
                                {
                                    for (int j = 0; j < l_objDataView.Table.Rows.Count; j++)
                                    {
                                        l_strKey = Convert.ToString(l_objDataView[j]["Key"]);
                                        // Keys are trimmed before the lookup, so padded keys still
                                        // match.
                                        if (m_objProfileKeyCollection.ContainsKey(l_strKey.Trim()))
                                        {
                                            m_objDataSetBkp.Tables[0].ImportRow(l_objDataView[j].Row);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // One expiry: instrument and expiry must both match. The combo
                                // text is split on spaces and the first three parts joined, so "DD
                                // MON YYYY" compares as "DDMONYYYY" with the row's expiry text;
                                // fewer than three parts throws.
                                if (m_TPComboBoxExpiry.Text != "ALL")
                                {
                                    string[] l_strExpDateArr = m_TPComboBoxExpiry.Text.Split(' ');
                                    string l_strExpirydt = l_strExpDateArr[0] + l_strExpDateArr[1] + l_strExpDateArr[2];
                                   
                                        if (Convert.ToString(m_objDataSet.Tables[0].Rows[nDataSetCounter][TERMINAL_COLUMN_SINSTRUMENT_NAME]) == m_TPInstrumentComboBox.Text && Convert.ToString(m_objDataSet.Tables[0].Rows[nDataSetCounter][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE]) == l_strExpirydt)
                                        {
                                        
                                            l_objRow["sDescription"] = l_strSymbolForChart;
                                            l_objRow[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE] = strTempString;
                                            

                                            // A zero price becomes DBNull, shown as a blank cell;
                                            // any other value becomes two-decimal text.
                                            if (dblR1 == 0)
                                                l_objRow["R1"] = System.DBNull.Value;
                                            else
                                                l_objRow["R1"] = dblR1.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                            if (dblR2 == 0)
                                                l_objRow["R2"] = System.DBNull.Value;
                                            else
                                                l_objRow["R2"] = dblR2.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                            if (dblR3 == 0)
                                                l_objRow["R3"] = System.DBNull.Value;
                                            else
                                                l_objRow["R3"] = dblR3.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                            if (dblPP == 0)
                                                l_objRow["PP"] = System.DBNull.Value;
                                            else
                                                l_objRow["PP"] = dblPP.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                            if (dblS1 == 0)
                                                l_objRow["S1"] = System.DBNull.Value;
                                            else
                                                l_objRow["S1"] = dblS1.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                            if (dblS2 == 0)
                                                l_objRow["S2"] = System.DBNull.Value;
                                            else
                                                l_objRow["S2"] = dblS2.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                            if (dblS3 == 0)
                                                l_objRow["S3"] = System.DBNull.Value;
                                            else
                                                l_objRow["S3"] = dblS3.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                            if (l_dblTradePrice == 0)
                                                l_objRow[TERMINAL_COLUMN_CLOSE_PRICE] = System.DBNull.Value;
                                            else
                                                l_objRow[TERMINAL_COLUMN_CLOSE_PRICE] = l_dblTradePrice.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                            // Open interest is stored as a whole number, blank
                                            // when zero.
                                            if (l_nOI == 0)
                                                l_objRow["nOpenInterest"] = System.DBNull.Value;
                                            else
                                                l_objRow["nOpenInterest"] = l_nOI;

                                            // In this branch the percent change is stored as
                                            // two-decimal text.
                                            if (l_nPredictedClosingPriceOI == 0)
                                                l_objRow[TERMINAL_COLUMN_NPERCENT_CHG_OI] = System.DBNull.Value;
                                            else
                                                l_objRow[TERMINAL_COLUMN_NPERCENT_CHG_OI] = l_nPredictedClosingPriceOI.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                            // SymbolForChart holds the symbol alone, and
                                            // SeriesForChart stays empty.
                                            l_objRow["Key"] = l_strKey;
                                            l_objRow["SymbolForChart"] = l_strSymbol;
                                            l_objRow["SeriesForChart"] = l_strSeries;


                                            // Inserting at index 0 reverses the order: response
                                            // rows A, B, C are shown as C, B, A.
                                            m_objDataSetBkp.Tables[0].Rows.InsertAt(l_objRow, 0);
                                        }
                                }
                                else if (Convert.ToString(m_objDataSet.Tables[0].Rows[nDataSetCounter][TERMINAL_COLUMN_SINSTRUMENT_NAME]) == m_TPInstrumentComboBox.Text)
                                {
                                    // "ALL" expiry: only the instrument must match; the row is
                                    // built the same way, except that the percent change below is
                                    // stored as a number.
                                    l_objRow["sDescription"] = l_strSymbolForChart;
                                    l_objRow[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE] = strTempString;

                                    if (dblR1 == 0)
                                        l_objRow["R1"] = System.DBNull.Value;
                                    else
                                        l_objRow["R1"] = dblR1.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                    if (dblR2 == 0)
                                        l_objRow["R2"] = System.DBNull.Value;
                                    else
                                        l_objRow["R2"] = dblR2.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                    if (dblR3 == 0)
                                        l_objRow["R3"] = System.DBNull.Value;
                                    else
                                        l_objRow["R3"] = dblR3.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                    if (dblPP == 0)
                                        l_objRow["PP"] = System.DBNull.Value;
                                    else
                                        l_objRow["PP"] = dblPP.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                    if (dblS1 == 0)
                                        l_objRow["S1"] = System.DBNull.Value;
                                    else
                                        l_objRow["S1"] = dblS1.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                    if (dblS2 == 0)
                                        l_objRow["S2"] = System.DBNull.Value;
                                    else
                                        l_objRow["S2"] = dblS2.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                    if (dblS3 == 0)
                                        l_objRow["S3"] = System.DBNull.Value;
                                    else
                                        l_objRow["S3"] = dblS3.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                    if (l_dblTradePrice == 0)
                                        l_objRow[TERMINAL_COLUMN_CLOSE_PRICE] = System.DBNull.Value;
                                    else
                                        l_objRow[TERMINAL_COLUMN_CLOSE_PRICE] = l_dblTradePrice.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);

                                    if (l_nOI == 0)
                                        l_objRow["nOpenInterest"] = System.DBNull.Value;
                                    else
                                        l_objRow["nOpenInterest"] = l_nOI;

                                    if (l_nPredictedClosingPriceOI == 0)
                                        l_objRow[TERMINAL_COLUMN_NPERCENT_CHG_OI] = System.DBNull.Value;
                                    else
                                        l_objRow[TERMINAL_COLUMN_NPERCENT_CHG_OI] = l_nPredictedClosingPriceOI;

                                    l_objRow["Key"] = l_strKey;
                                    l_objRow["SymbolForChart"] = l_strSymbol;
                                    l_objRow["SeriesForChart"] = l_strSeries;
                                    
                                    m_objDataSetBkp.Tables[0].Rows.InsertAt(l_objRow, 0);
                                }

                            }
                        }
                        // Pages: 250 rows give Ceiling(2.5) = 3; 100 rows or fewer, including
                        // none, give 1.
                        nTotalRecord = m_objDataSetBkp.Tables[0].Rows.Count;
                        if (nTotalRecord > TERMINAL_PIVOT_POINT_MAX_RECORD_FOR_PAGING)
                        {
                            TotalPage = Convert.ToInt32(Math.Ceiling(nTotalRecord / TERMINAL_PIVOT_POINT_DOUBLE_HUNDRED));
                        }
                        else
                        {
                            TotalPage = TERMINAL_PIVOT_POINT_NUMBER_ONE;
                        }
                        // Each response starts on page 1; the counter text is set before the
                        // buttons because EnableDisableButton tests it.
                        CurrentPage = 1;
                        this.ChangeCounterInfo();
                        this.EnableDisableButton();
                        FillGridViewFromDataSet(m_objDataSetBkp);
                        // The current cell is moved to the top-left and its selection then
                        // cleared, so the grid starts at the top with no row looking picked.
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            m_dgvGridView.CurrentCell = m_dgvGridView[TERMINAL_PIVOT_POINT_NUMBER_ZERO, TERMINAL_PIVOT_POINT_NUMBER_ZERO];
                            m_dgvGridView.Rows[TERMINAL_PIVOT_POINT_NUMBER_ZERO].Cells[TERMINAL_PIVOT_POINT_NUMBER_ZERO].Selected = false;
                        }

                        // Table 1's first row may carry a timestamp in seconds from the 1980 base;
                        // it becomes "ddMMMyyyy HH:mm:ss" text, which is parsed again and printed
                        // as "dd-MMMM-yyyy".
                        if(m_objDataSet.Tables.Count>1)
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                                if (Convert.ToString(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]).Trim() != "")
                                {
                                    m_nMsgTimeStamp = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]);
                                    m_strLastUpdateTime = ConvertToDateTime(m_nMsgTimeStamp);
                                    m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).ToString(TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_2);//"dd-MMMM-yyyy"
                                }
                        // The caption changes only while the title is shown; Tag is always updated
                        // below.
                        if (IsTitleVisible)
                        {
                            if (m_strLastUpdateTime != "")
                            {
                                #region DEFAULT TITELE
                                this.Text = "Derivatives Pivot Point" + TICKER_PLANT_UI_LUT + m_strLastUpdateTime;
                                #endregion
                            }
                            else
                            {
                                #region DEFAULT TITELE
                                this.Text = "Derivatives Pivot Point";
                                #endregion NOT IN SENDING AND RECIEVING LUT MODE
                            }
                        }

                        // Tag gets the same text, and print, export and the title toggle use it as
                        // the window name.
                        if (m_strLastUpdateTime != "")
                        {
                            #region DEFAULT TITELE FOR WORKSPACE
                            this.Tag = "Derivatives Pivot Point" + TICKER_PLANT_UI_LUT + m_strLastUpdateTime;
                            #endregion
                        }
                        else
                        {
                            #region DEFAULT TITELE FOR WORKSPACE
                            this.Tag = "Derivatives Pivot Point";
                            #endregion NOT IN SENDING AND RECIEVING LUT MODE
                        }

                    }

                }
            }
            catch (Exception objException)
            {
                // On any failure the grid shows what m_objDataSetBkp held at that point.
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "CallBackOnMainThread()", objException.Message, (Int16)TERMINAL_MAIN_ERROR.FORM_FAILURE);
                FillGridViewFromDataSet(m_objDataSetBkp);
            }
        }
        #endregion
        #endregion
        #region COUNTER FUNCTION

        /// <summary>
        /// Jumps to page 1 when not already there and refreshes grid, counter and buttons.
        /// </summary>
        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage > 1)
                {
                    m_nCurrentPage = 1;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    this.ChangeCounterInfo();
                    this.EnableDisableButton();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_BtnFirstPosition_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Steps back one page; both branches refresh grid and counter, and the buttons are
        /// refreshed at the end.
        /// </summary>
        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage > 1)
                {
                    CurrentPage = CurrentPage - 1;
                    if (CurrentPage == 1)
                    {
                        FillGridViewFromDataSet(m_objDataSetBkp);
                        this.ChangeCounterInfo();
                        this.EnableDisableButton();
                    }
                    else
                    {
                        FillGridViewFromDataSet(m_objDataSetBkp);
                        this.ChangeCounterInfo();
                    }
                }
                this.EnableDisableButton();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_BtnPrevious_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Steps forward while pages remain; the buttons are refreshed either way.
        /// </summary>
        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage < TotalPage)
                {
                    m_nCurrentPage = m_nCurrentPage + 1;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    this.ChangeCounterInfo();
                }
                this.EnableDisableButton();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_BtnNext_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Jumps to the last page when not already there.
        /// </summary>
        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage < TotalPage)
                {
                    m_nCurrentPage = TotalPage;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    this.ChangeCounterInfo();
                }
                this.EnableDisableButton();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_BtnLastPosition_Click()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Binds one page of the display set. Page 2 of 250 rows gives end 199 and start 100; page
        /// 3 gives end 299, clamped to 249, and start 200, so 50 rows. Rows are imported into a
        /// cloned table, so each page is bound as a new table.
        /// </summary>
        private Int16 FillGridViewFromDataSet(DataSet f_DataSetBkp)
        {
            try
            {

                DataSet l_objFilteredDataSet = f_DataSetBkp.Copy();
                // Table 0 must exist; without it this throws before the table check below, and the
                // method logs and returns -1.
                int l_nNoOfRowsInTable = l_objFilteredDataSet.Tables[0].Rows.Count;

                int l_nEndRow = (CurrentPage * TERMINAL_PIVOT_POINT_MAX_RECORD_FOR_PAGING) - TERMINAL_PIVOT_POINT_NUMBER_ONE;
                int l_nStartRow = l_nEndRow - TERMINAL_PIVOT_POINT_MAX_RECORD_FOR_PAGING + TERMINAL_PIVOT_POINT_NUMBER_ONE;

                if (l_nEndRow >= l_nNoOfRowsInTable)
                    l_nEndRow = l_nNoOfRowsInTable - TERMINAL_PIVOT_POINT_NUMBER_ONE;


                if (l_objFilteredDataSet.Tables.Count > 0)
                {
                    // Schema-only copy that receives the page's rows.
                    DataSet l_objFilteredDataSet1 = l_objFilteredDataSet.Clone();          
                    if (l_nNoOfRowsInTable > 0)
                    {
                        for (int l_nRow = l_nStartRow; l_nRow <= l_nEndRow; l_nRow++)
                        {
                            l_objFilteredDataSet1.Tables[0].ImportRow(l_objFilteredDataSet.Tables[0].Rows[l_nRow]);
                        }
                        m_dgvGridView.DataSource = null;                        
                        m_dgvGridView.DataSource = l_objFilteredDataSet1.Tables[0];
                    }
                    else
                    {
                        // With no rows an empty table is still bound, so the grid keeps its
                        // columns.
                        m_dgvGridView.DataSource = null;                      
                        m_dgvGridView.DataSource = l_objFilteredDataSet1.Tables[0];
                    }
                }
                return 0;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", " FillGridViewFromDataSet()", objException.Message, (Int16)NET_EXCEPTIONS.GENERAL_EXCEPTION);
                return -1;
            }
        }

        /// <summary>
        /// Shows "current Of total", such as "2 Of 3", after clamping the current page to the
        /// total.
        /// </summary>
        private Int16 ChangeCounterInfo()
        {
            try
            {
                if (CurrentPage > TotalPage)
                {
                    CurrentPage = TotalPage;
                }
                string l_strTemp = "";
                l_strTemp = Convert.ToString(CurrentPage) + " Of " + Convert.ToString(TotalPage);
                m_TextBoxCounter.Text = l_strTemp;
                return 0;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "ChangeCounterInfo()", objException.Message, (Int16)ERRORLEVEL.FATAL);
                return -1;
            }
        }

        /// <summary>
        /// An empty counter resets paging and disables all four buttons. Otherwise Next and Last
        /// are off on the last page and First and Previous on the first, so a one-page report
        /// disables all four.
        /// </summary>
        private void EnableDisableButton()
        {
            try
            {
                if (m_TextBoxCounter.Text == "")
                {
                    m_nTotalPage = 1;
                    m_nCurrentPage = 1;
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
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", " EnableDisableButton()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Converts seconds from the 1980 base to "ddMMMyyyy HH:mm:ss"; 86400 seconds gives the day
        /// after the base date at 00:00:00.
        /// </summary>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            string l_strbaseTime = "01/01/1980 00:00:00";
            System.DateTime baseTime = System.DateTime.Parse(l_strbaseTime);
            string l_strConvetedTime = baseTime.AddSeconds(f_dblSeconds).ToString(TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_1);//"ddMMMyyyy HH:mm:ss"
            return l_strConvetedTime.Trim();
        }

        /// <summary>
        /// Re-reads the column layout from the grid after a column is moved, so the stored profile
        /// follows the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objTempColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objTempColumnInfo);
                m_objColumnInfo = objTempColumnInfo;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_dgvGridView_ColumnDisplayIndexChanged()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Stores the new width in the profile entry at the column's display position.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_dgvGridView_ColumnWidthChanged()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_dgvGridView_MouseUp()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Accepts anything dragged onto the grid as a move.
        /// </summary>
        private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// On a right click, refreshes the export state of the menu and selects the cell under the
        /// pointer; header hits give row -1 and are ignored.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hti = m_dgvGridView.HitTest(e.X, e.Y);
                    if (hti.RowIndex >= TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                    {
                        m_dgvGridView[hti.ColumnIndex, hti.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_dgvGridView_MouseDown()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// A drag with the left button held is passed to the base grid handler.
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
                CErrorLog.WriteLog("CFrmFAOPivotPointReport", "m_dgvGridView_MouseMove()", objException.Message, (Int16)ERRORLEVEL.FATAL);
            }
        }

        /// <summary>
        /// Type-ahead: each letter or digit, upper-cased, extends the prefix, restarts the reset
        /// timer (first due after 1000 ms, then every 10 s) and selects the first row whose visible
        /// description starts with it. Typing "N" then "I" quickly searches "NI"; any other key
        /// clears the prefix.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The old timer is disposed so only the newest one can fire.
                if (m_TimerGrid != null)
                {
                    m_TimerGrid.Dispose();
                }

                string l_strKeyChar = Convert.ToString(e.KeyChar).ToUpper();
                int l_nAlphaCapitalRangeLower = 65;
                int l_nAlphaCapitalRangeUpper = 90;
                int l_nNumericRangeLower = 48;
                int l_nNumericRangeUpper = 57;
                int l_nKeyValue = Convert.ToChar(l_strKeyChar);

                if ((l_nKeyValue >= l_nNumericRangeLower && l_nKeyValue <= l_nNumericRangeUpper) || (l_nKeyValue >= l_nAlphaCapitalRangeLower && l_nKeyValue <= l_nAlphaCapitalRangeUpper))
                {
                    m_TimerCallBackGrid = new TimerCallback(ResetGridSearchValue);
                    // A new token per key marks this timer as the current one.
                    m_objGridSearchToken = new object();
                    m_TimerGrid = new System.Threading.Timer(m_TimerCallBackGrid, m_objGridSearchToken, 1000, 10000);
                    m_strSearchGrid += l_strKeyChar;
                    if (m_dgvGridView.Columns.Contains("sDescription") && m_dgvGridView.Columns["sDescription"].Visible == true)
                    {
                        for (int i = TERMINAL_PIVOT_POINT_NUMBER_ZERO; i < m_dgvGridView.Rows.Count; i++)
                        {
                            if (Convert.ToString(m_dgvGridView["sDescription", i].Value).StartsWith(m_strSearchGrid))
                            {
                                m_dgvGridView["sDescription", i].Selected = true;
                                return;
                            }
                        }

                    }
                }
                else
                    m_strSearchGrid = "";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread. It has the UI thread clear the prefix
        /// and stop its own timer, unless a newer timer has replaced it.
        /// </summary>
        private void ResetGridSearchValue(object f_object)
        {
            try
            {
                // The reset runs on the UI thread through BeginInvoke; BeginInvoke throws
                // InvalidOperationException when the form has no window handle, and that case is
                // ignored.
                BeginInvoke((MethodInvoker)delegate
                {
                    // Only the newest timer's token clears the prefix and stops its timer.
                    if (f_object == m_objGridSearchToken)
                    {
                        m_strSearchGrid = "";
                        m_TimerGrid.Dispose();
                    }
                });
            }
            catch (InvalidOperationException)
            {
            }
        }
        /// <summary>
        /// Runs the report: needs an exchange and a formula other than the placeholder, checks the
        /// historical date, copies the combos and filters into fields and m_stFilterCriteria, loads
        /// the portfolio keys when one is chosen, then sends the request.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_TPComboBoxExchange.SelectedItem == null)
                {
                    return;
                }
                if (m_TPComboBoxFormula.Text.ToString() == TERMINAL_PIVOT_POINT_SELECT)
                {
                    return;
                }
                // The picker value is read even when the picker is disabled; it reaches the filter
                // only in historical mode.
                DateTime l_dt = m_DateTimePickerHistoricalDate.Value;
                
                m_nHistoricalDateTimeStamp = Convert.ToDateTime(l_dt);

                // During a workspace load the date window is not checked.
                if (!CheckWorkSpaceLoad)
                {
                    if (m_DateTimePickerHistoricalDate.Enabled)
                    {
                        DateTime l_nHistoricalDateTimeStampupdated = Convert.ToDateTime(DateTime.Now.ToString());
                        m_nHistoricalDateTimeStamp = Convert.ToDateTime(l_dt);



                        // The oldest date allowed is today minus 30 days. A date before it is
                        // rejected, as is any date after now.
                        DateTime l_day30back = l_nHistoricalDateTimeStampupdated.Date.Subtract(new TimeSpan(30, 0, 0, 0));

                        // A date after now is rejected; with day D as today, D − 30 is accepted
                        // and D − 31 rejected by the check below.
                        if (m_nHistoricalDateTimeStamp > l_nHistoricalDateTimeStampupdated)
                        {
                            CTopMostMessageBox.Show(m_strSelectFutureDate, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        if (m_nHistoricalDateTimeStamp.Date < l_day30back)
                        {
                            CTopMostMessageBox.Show(m_strSelectPrevDate, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return;
                        }

                    }
                }

                // Snapshots used by printing, export and FillFilterCriteria, so later combo
                // changes have no effect until the next Apply.
                m_strExchange = m_TPComboBoxExchange.Text;
                m_strFormulaType = m_TPComboBoxFormula.Text;
                m_strInstrument = this.m_TPInstrumentComboBox.Text;
                m_strSelectedExpiry = m_TPComboBoxExpiry.Text;
                
                // Stored for the workspace and read back by Load: Symbol holds the formula, Range
                // the expiry, Value and Volume the filters, and Yield the date check box.
                m_stFilterCriteria.m_strSegmentName = m_strExchange.ToString();
                m_stFilterCriteria.m_strSymbol = m_strFormulaType;
                m_stFilterCriteria.m_strInstrumentName = m_strInstrument;
                m_stFilterCriteria.m_strRange = m_strSelectedExpiry;
                
                // Non-numeric text throws a format exception, which the catch logs, and no request
                // is sent.
                m_nVolumeFilter = m_TextBoxVolumeFilter.Text != "" ? Convert.ToInt32(this.m_TextBoxVolumeFilter.Text) : 0;
                m_dPriceFilter = m_TextBoxPriceFilter.Text != "" ? Convert.ToDouble(this.m_TextBoxPriceFilter.Text) : 0;
                // The string forms re-print the parsed numbers, so "05" is kept as "5".
                m_strPriceFilter = (m_TextBoxPriceFilter.Text != "" ? Convert.ToString(Convert.ToDouble(this.m_TextBoxPriceFilter.Text)) : m_TextBoxPriceFilter.Text);
                m_strVolumeFilter = (m_TextBoxVolumeFilter.Text != "" ? Convert.ToString(Convert.ToDouble(this.m_TextBoxVolumeFilter.Text)) : m_TextBoxVolumeFilter.Text);
                m_stFilterCriteria.m_strValue = Convert.ToString(m_dPriceFilter);
                m_stFilterCriteria.m_strVolume = Convert.ToString(m_nVolumeFilter);
                m_stFilterCriteria.m_bYield = m_SelectDateCheckBox.Checked;
                // Any entry other than the placeholder applies a portfolio, and its keys are
                // reloaded on every Apply.
                if (this.m_TPComboBoxPortfolio.SelectedIndex != 0 && this.m_TPComboBoxPortfolio.Text != "")
                {
                    m_objProfileKeyCollection.Clear();
                    m_bIsPortfolioApplied = true;
                    FillKeyInArrayList();
                    m_stFilterCriteria.m_strSource = m_TPComboBoxPortfolio.Text;
                    m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                    m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;

                }
                else
                {
                    // Without a portfolio the rows are filtered by instrument and expiry.
                    m_bIsPortfolioApplied = false;
                    m_stFilterCriteria.m_strSource = "";
                    m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                    m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;
                }
                this.FormAndProcessRequest();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "m_BtnApply_Click()", objException.Message, (Int16)WINDOWMANAGEMENT_ERROR.MW_COMBO_SELECT_FAILURE);

            }
        }


        /// <summary>
        /// Raises m_eventApplyPorfolioProfile for the chosen name; it has no null check, so a
        /// handler must be attached before a portfolio is applied.
        /// </summary>
        public void FillKeyInArrayList()
        {
            ArrayList objProfileKeyCollection = new ArrayList();
            m_eventApplyPorfolioProfile(this, this.m_TPComboBoxPortfolio.Text, ref objProfileKeyCollection);
        }

        /// <summary>
        /// Refills the expiry combo with "ALL" first, then the dates returned by
        /// m_objEventGetExpiryDates, and selects "ALL".
        /// </summary>
        public void FillExpiryInArrayList()
        {
            m_objExpiryArrayList = new ArrayList();
            // The exchange text goes as the segment argument, the fixed "F&O" as the instrument
            // argument and the instrument combo text third.
            m_objEventGetExpiryDates(this.m_TPComboBoxExchange.Text, "F&O", this.m_TPInstrumentComboBox.Text, ref m_objExpiryArrayList);
            this.m_TPComboBoxExpiry.Items.Clear();
            this.m_TPComboBoxExpiry.Items.Add("ALL");
            this.m_TPComboBoxExpiry.Items.AddRange(m_objExpiryArrayList.ToArray());
            this.m_TPComboBoxExpiry.SelectedIndex = 0;
        }

        /// <summary>
        /// Historical mode disables and clears the price and volume filters, so Apply sends 0 for
        /// both; unticking re-enables them and disables the picker, which switches the filter back
        /// to real-time.
        /// </summary>
        private void m_SelectDateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SelectDateCheckBox.Checked)
            {
                m_DateTimePickerHistoricalDate.Enabled = true;
                m_TextBoxVolumeFilter.Enabled = false;
                this.m_TextBoxPriceFilter.Enabled = false;
                m_LabelPriceFilter.Enabled = false;
                m_LabelVolumeFilter.Enabled = false;
                this.m_TextBoxVolumeFilter.Clear();
                this.m_TextBoxPriceFilter.Clear();
            }
            else
            {
                m_TextBoxVolumeFilter.Enabled = true;
                this.m_TextBoxPriceFilter.Enabled = true;
                m_LabelPriceFilter.Enabled = true;
                m_LabelVolumeFilter.Enabled = true;
                m_DateTimePickerHistoricalDate.Enabled = false;
            }

        }

        private void m_TPComboBoxPortfolio_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        public void CFrmFAOPivotPointReport_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void m_dgvGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the component container, which owns both context menus, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls: the heading label panel on top, the pager footer at
        /// the bottom, and a body holding the filter header and the grid. It wires the event
        /// handlers and turns on KeyPreview. The exchange and formula combos get no change
        /// handlers, so they take effect only at Apply.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelFormula = new System.Windows.Forms.Label();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_TPInstrumentComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_LabelInstrument = new System.Windows.Forms.Label();
            this.m_LabelExpiry = new System.Windows.Forms.Label();
            this.m_TPComboBoxExpiry = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxPortfolio = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxFormula = new FennoRel.CTickerPlantComboBox();
            this.m_BtnPortfolio = new System.Windows.Forms.Button();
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
            this.m_BtnMultipleSource = new System.Windows.Forms.Button();
            this.m_LabelPriceFilter = new FennoRel.CTickerPlantLabel();
            this.m_TextBoxPriceFilter = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelVolumeFilter = new FennoRel.CTickerPlantLabel();
            this.m_TextBoxVolumeFilter = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_SelectDateCheckBox = new System.Windows.Forms.CheckBox();
            this.m_LabelDate = new System.Windows.Forms.Label();
            this.m_DateTimePickerHistoricalDate = new FennoRel.CTickerPlantDateTimePicker();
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
            this.m_PanelHeader.Controls.Add(this.m_LabelFormula);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_TPInstrumentComboBox);
            this.m_PanelHeader.Controls.Add(this.m_LabelInstrument);
            this.m_PanelHeader.Controls.Add(this.m_LabelExpiry);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExpiry);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxFormula);
            this.m_PanelHeader.Controls.Add(this.m_BtnPortfolio);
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
            // m_LabelFormula
            // 
            this.m_LabelFormula.AutoSize = true;
            this.m_LabelFormula.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFormula.Location = new System.Drawing.Point(427, 10);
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
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(121, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(60, 21);
            this.m_TPComboBoxExchange.TabIndex = 1;
            // 
            // m_TPInstrumentComboBox
            // 
            this.m_TPInstrumentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPInstrumentComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPInstrumentComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPInstrumentComboBox.FormattingEnabled = true;
            this.m_TPInstrumentComboBox.Location = new System.Drawing.Point(210, 6);
            this.m_TPInstrumentComboBox.Name = "m_TPInstrumentComboBox";
            this.m_TPInstrumentComboBox.Size = new System.Drawing.Size(71, 21);
            this.m_TPInstrumentComboBox.TabIndex = 21;
            this.m_TPInstrumentComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPInstrumentComboBox_SelectedIndexChanged);
            // 
            // m_LabelInstrument
            // 
            this.m_LabelInstrument.AutoSize = true;
            this.m_LabelInstrument.Location = new System.Drawing.Point(184, 9);
            this.m_LabelInstrument.Name = "m_LabelInstrument";
            this.m_LabelInstrument.Size = new System.Drawing.Size(27, 13);
            this.m_LabelInstrument.TabIndex = 20;
            this.m_LabelInstrument.Text = TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT;
            // 
            // m_LabelExpiry
            // 
            this.m_LabelExpiry.AutoSize = true;
            this.m_LabelExpiry.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExpiry.Location = new System.Drawing.Point(283, 9);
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
            this.m_TPComboBoxExpiry.Location = new System.Drawing.Point(322, 6);
            this.m_TPComboBoxExpiry.Name = "m_TPComboBoxExpiry";
            this.m_TPComboBoxExpiry.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxExpiry.TabIndex = 29;
            this.m_TPComboBoxExpiry.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExpiry_SelectedIndexChanged);
            // 
            // m_TPComboBoxPortfolio
            // 
            this.m_TPComboBoxPortfolio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxPortfolio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxPortfolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPortfolio.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPortfolio.FormattingEnabled = true;
            this.m_TPComboBoxPortfolio.Location = new System.Drawing.Point(762, 7);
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
            this.m_TPComboBoxFormula.Location = new System.Drawing.Point(474, 7);
            this.m_TPComboBoxFormula.Name = "m_TPComboBoxFormula";
            this.m_TPComboBoxFormula.Size = new System.Drawing.Size(211, 21);
            this.m_TPComboBoxFormula.TabIndex = 2;
            // 
            // m_BtnPortfolio
            // 
            this.m_BtnPortfolio.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnPortfolio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnPortfolio.Image = global::TickerPlant_UI.Properties.Resources.buttonDown;
            this.m_BtnPortfolio.Location = new System.Drawing.Point(689, 9);
            this.m_BtnPortfolio.Name = "m_BtnPortfolio";
            this.m_BtnPortfolio.Size = new System.Drawing.Size(18, 18);
            this.m_BtnPortfolio.TabIndex = 3;
            this.m_BtnPortfolio.UseVisualStyleBackColor = false;
            this.m_BtnPortfolio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_BtnPortfolio_MouseClick);
            // 
            // m_LabelPortfolio
            // 
            this.m_LabelPortfolio.AutoSize = true;
            this.m_LabelPortfolio.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelPortfolio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPortfolio.Location = new System.Drawing.Point(711, 11);
            this.m_LabelPortfolio.Name = "m_LabelPortfolio";
            this.m_LabelPortfolio.Size = new System.Drawing.Size(47, 13);
            this.m_LabelPortfolio.TabIndex = 89;
            this.m_LabelPortfolio.Text = "Portfolio";
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(875, 6);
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
            this.m_btnZoomOut.Location = new System.Drawing.Point(59, 5);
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
            this.m_LabelExchange.Location = new System.Drawing.Point(89, 10);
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
            this.m_dgvGridView.Size = new System.Drawing.Size(997, 206);
            this.m_dgvGridView.TabIndex = 16;
            this.m_dgvGridView.TabStop = false;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragEnter);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellContentClick);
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
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.H)));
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
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemcutObject_Click);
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
            this.m_PanelBody.Size = new System.Drawing.Size(997, 262);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 56);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(997, 206);
            this.m_PanelGridView.TabIndex = 19;
            // 
            // m_PanelFooter
            // 
            this.m_PanelFooter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelFooter.Controls.Add(this.m_GBPages);
            this.m_PanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelFooter.Location = new System.Drawing.Point(0, 289);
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
            this.m_BtnFirstPosition.Image = global::TickerPlant_UI.Properties.Resources.buttonFirst;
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
            this.m_BtnLastPosition.Image = global::TickerPlant_UI.Properties.Resources.buttonLast;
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
            this.m_BtnPrevious.Image = global::TickerPlant_UI.Properties.Resources.buttonPrevious;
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
            this.m_BtnNext.Image = global::TickerPlant_UI.Properties.Resources.buttonNext;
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
            this.m_MenuItemUserDefined,
            this.m_MenuItemPreDefined});
            this.m_ContextMenuStripPortfolio.Name = "m_ContextMenuStripPortfolio";
            this.m_ContextMenuStripPortfolio.Size = new System.Drawing.Size(148, 48);
            this.m_ContextMenuStripPortfolio.MouseLeave += new System.EventHandler(this.m_ContextMenuStripPortfolio_MouseLeave);
            // 
            // m_MenuItemUserDefined
            // 
            this.m_MenuItemUserDefined.CheckOnClick = true;
            this.m_MenuItemUserDefined.Name = "m_MenuItemUserDefined";
            this.m_MenuItemUserDefined.Size = new System.Drawing.Size(147, 22);
            this.m_MenuItemUserDefined.Text = "User Defined";
            this.m_MenuItemUserDefined.CheckedChanged += new System.EventHandler(this.m_MenuItemUserDefined_CheckedChanged);
            // 
            // m_MenuItemPreDefined
            // 
            this.m_MenuItemPreDefined.CheckOnClick = true;
            this.m_MenuItemPreDefined.Name = "m_MenuItemPreDefined";
            this.m_MenuItemPreDefined.Size = new System.Drawing.Size(147, 22);
            this.m_MenuItemPreDefined.Text = "Predefined";
            this.m_MenuItemPreDefined.CheckedChanged += new System.EventHandler(this.m_MenuItemPreDefined_CheckedChanged);
            // 
            // m_BtnMultipleSource
            // 
            this.m_BtnMultipleSource.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnMultipleSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnMultipleSource.Location = new System.Drawing.Point(2, 9);
            this.m_BtnMultipleSource.Name = "m_BtnMultipleSource";
            this.m_BtnMultipleSource.Size = new System.Drawing.Size(18, 18);
            this.m_BtnMultipleSource.TabIndex = 91;
            this.m_BtnMultipleSource.UseVisualStyleBackColor = false;
            this.m_BtnMultipleSource.Click += new System.EventHandler(this.m_BtnMultipleSource_Click);
            // 
            // m_LabelPriceFilter
            // 
            this.m_LabelPriceFilter.AutoSize = true;
            this.m_LabelPriceFilter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelPriceFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPriceFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPriceFilter.Location = new System.Drawing.Point(113, 38);
            this.m_LabelPriceFilter.Name = "m_LabelPriceFilter";
            this.m_LabelPriceFilter.Size = new System.Drawing.Size(43, 13);
            this.m_LabelPriceFilter.TabIndex = 96;
            this.m_LabelPriceFilter.Text = "LTP >=";
            // 
            // m_TextBoxPriceFilter
            // 
            this.m_TextBoxPriceFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxPriceFilter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxPriceFilter.Location = new System.Drawing.Point(159, 32);
            this.m_TextBoxPriceFilter.MaxLength = 9;
            this.m_TextBoxPriceFilter.Name = "m_TextBoxPriceFilter";
            this.m_TextBoxPriceFilter.Size = new System.Drawing.Size(67, 21);
            this.m_TextBoxPriceFilter.TabIndex = 97;
            // 
            // m_LabelVolumeFilter
            // 
            this.m_LabelVolumeFilter.AutoSize = true;
            this.m_LabelVolumeFilter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelVolumeFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelVolumeFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelVolumeFilter.Location = new System.Drawing.Point(235, 37);
            this.m_LabelVolumeFilter.Name = "m_LabelVolumeFilter";
            this.m_LabelVolumeFilter.Size = new System.Drawing.Size(44, 13);
            this.m_LabelVolumeFilter.TabIndex = 98;
            this.m_LabelVolumeFilter.Text = "Vol. >=";
            // 
            // m_TextBoxVolumeFilter
            // 
            this.m_TextBoxVolumeFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxVolumeFilter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxVolumeFilter.Location = new System.Drawing.Point(282, 32);
            this.m_TextBoxVolumeFilter.MaxLength = 9;
            this.m_TextBoxVolumeFilter.Name = "m_TextBoxVolumeFilter";
            this.m_TextBoxVolumeFilter.Size = new System.Drawing.Size(102, 21);
            this.m_TextBoxVolumeFilter.TabIndex = 99;
            // 
            // m_SelectDateCheckBox
            // 
            this.m_SelectDateCheckBox.AutoSize = true;
            this.m_SelectDateCheckBox.Location = new System.Drawing.Point(390, 37);
            this.m_SelectDateCheckBox.Name = "m_SelectDateCheckBox";
            this.m_SelectDateCheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_SelectDateCheckBox.TabIndex = 100;
            this.m_SelectDateCheckBox.UseVisualStyleBackColor = true;
            this.m_SelectDateCheckBox.CheckedChanged += new System.EventHandler(this.m_SelectDateCheckBox_CheckedChanged);
            // 
            // m_LabelDate
            // 
            this.m_LabelDate.AutoSize = true;
            this.m_LabelDate.Location = new System.Drawing.Point(405, 36);
            this.m_LabelDate.Name = "m_LabelDate";
            this.m_LabelDate.Size = new System.Drawing.Size(36, 13);
            this.m_LabelDate.TabIndex = 101;
            this.m_LabelDate.Text = "Date :";
            // 
            // m_DateTimePickerHistoricalDate
            // 
            this.m_DateTimePickerHistoricalDate.CustomFormat = "dd-MMM-yyyy";
            this.m_DateTimePickerHistoricalDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DateTimePickerHistoricalDate.Location = new System.Drawing.Point(443, 32);
            this.m_DateTimePickerHistoricalDate.Name = "m_DateTimePickerHistoricalDate";
            this.m_DateTimePickerHistoricalDate.Size = new System.Drawing.Size(120, 20);
            this.m_DateTimePickerHistoricalDate.TabIndex = 102;
            // 
            // CFrmFAOPivotPointReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 316);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelFooter);
            this.Controls.Add(this.m_PanelLabel);
            this.KeyPreview = true;
            this.Name = "CFrmFAOPivotPointReport";
            this.Text = "Derivatives - Pivot Point";
            this.Load += new System.EventHandler(this.CFrmFAOPivotPointReport_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmFAOPivotPointReport_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmFAOPivotPointReport_KeyDown);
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

    }
}
