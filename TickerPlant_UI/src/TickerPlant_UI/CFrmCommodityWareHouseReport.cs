using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;
using System.Xml.XPath;
using System.Text;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_LME;


namespace TickerPlant_UI
{
    /// <summary>
    /// This window is used for displaying the warehouse report details.
    /// </summary>
    public partial class CFrmCommodityWareHouseReport : frmUIBaseAsync, IGeneralUIWindow
    {
        #region private variables
        /// <summary>
        /// Lock shared by ProcessFunctionAsync and CallBackOnMainThread, so m_objDataSet is never
        /// filled and bound at the same time; any new code that touches m_objDataSet from the
        /// asynchronous step must take this same object.
        /// </summary>
        private object m_nLockVar = new object();
        /// <summary>
        /// CheckIntegrity adds this count to the broadcasts already sent when METAL is selected;
        /// for example, 85 sent with a limit of 90 gives 85 + 10 = 95, which is over the limit, so
        /// the subscription is refused.
        /// </summary>
        private const int TERMINAL_WAREHOUSE_REPORT_METAL_BCAST_COUNT = 10;
        /// <summary>
        /// Per-instrument count used by CheckIntegrity when the instrument combo text is PLASTIC;
        /// the combo is filled with METAL and STEEL only, so it matches only if that text is set
        /// another way.
        /// </summary>
        private const int TERMINAL_WAREHOUSE_REPORT_PLASTIC_BCAST_COUNT = 2;
        /// <summary>
        /// Count added by CheckIntegrity for STEEL; with 88 sent and a limit of 90, 88 + 2 = 90 is
        /// not over the limit, so the check passes.
        /// </summary>
        private const int TERMINAL_WAREHOUSE_REPORT_STEEL_BCAST_COUNT = 2;
        /// <summary>
        /// Broadcast type passed with both the subscribe and the unsubscribe events, in
        /// CallBackOnMainThread and when the form closes, so both calls name the same kind of feed.
        /// </summary>
        private const int TERMINAL_CONTROL_BCAST_TYPE = 1;
        public string m_strInstrumentComboText = "";
        /// <summary>
        /// Holds the last date picked in the From calendar before it is copied into the From box
        /// and the filter criteria.
        /// </summary>
        private string m_strSelectedFromDate = "";
        private string m_strSelectedToDate = "";
        private string m_strSelectedDate = "";
        private string m_strPreviousSelectedDate = "";
        /// <summary>
        /// Name passed as the source of most CErrorLog.WriteLog entries in this form, so the log
        /// shows which window failed.
        /// </summary>
        public string m_strFormName = "CFrmCommodityWareHouseReport";
        /// <summary>
        /// Data set filled by RaiseBaseEvent in ProcessFunctionAsync; table 0 holds the report
        /// rows, gains the Key, SymbolForChart and SeriesForChart columns in CreateKey and is bound
        /// to the grid, and table 1, when present, carries MaxTimeStamp and MaxDateTime.
        /// </summary>
        private System.Data.DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Copy of m_objDataSet taken each time a load is bound; the double-click handler builds
        /// the detail window's symbol list from it, so the list reflects the last completed load
        /// rather than the live edits that ProcessMessage makes to grid cells.
        /// </summary>
        private System.Data.DataSet m_objDataSetBKP = new DataSet();
        /// <summary>
        /// Request built by FormAndProcessRequest and sent by ProcessFunctionAsync, so it must be
        /// assigned before the asynchronous step starts.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// True only while SetAttributes runs; it is set at the start of that method and cleared at
        /// its end.
        /// </summary>
        private bool m_bIsFirstTime;
        //variables for heading setting
        private string m_strInstrumentType = "";
        /// <summary>
        /// Last-update suffix of the form "LUT : ..." appended to the title and Tag and used in
        /// export and print headings; it is set from table 1 after a load and from the message time
        /// stamp in ProcessMessage.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Font name used for the symbol cell when no workspace visual settings exist; zoom and
        /// newly applied visual settings overwrite it.
        /// </summary>
        private string m_strFontNamePainting = "Verdana";
        /// <summary>
        /// Font size paired with m_strFontNamePainting; zoom sets it to the new size, for example
        /// 10 after one zoom-in from 8.
        /// </summary>
        private float m_nFontSizePainting = 8;
        /// <summary>
        /// Filled from each row in CreateKey; only the last row's values remain once the loop ends.
        /// </summary>
        private string m_strGradeDescription = "";
        private string m_strGradeCode = "";
        private string m_strTradingType = "";
        private string m_strInstrument = "";
        private string m_strSymbol = "";
        /// <summary>
        /// Distinct row keys built by CreateKey; in Daily mode they are subscribed in
        /// CallBackOnMainThread and checked against the limit, and Export To MarketWatch sends a
        /// copy of them.
        /// </summary>
        private ArrayList m_objKey = new ArrayList();
        /// <summary>
        /// Keys of the current subscription; CallBackOnMainThread unsubscribes them before
        /// subscribing the new set, and FormClosing unsubscribes them when the window shuts.
        /// </summary>
        private ArrayList m_objDeleteKey = new ArrayList();
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Maps a row key to a CCommodityWareHouseReport holding the row index and the last net
        /// change; ProcessMessage uses it to find the row to update, and CellPainting uses it to
        /// colour net-change cells.
        /// </summary>
        private System.Collections.Hashtable m_objHashTable = new System.Collections.Hashtable();
        /// <summary>
        /// Message type handed to fireApplychartevent when the Chart menu item opens a chart.
        /// </summary>
        private int m_nMsgType = (int)TickerPlant_Common.CCommonConstants.eMSG_TYPES.CSH_TYPE;
        /// <summary>
        /// View type handed with the chart request alongside the row's key and series name.
        /// </summary>
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// From-date calendar; it is created on the first click and replaced whenever the From box
        /// already holds a date.
        /// </summary>
        private CFrmCalender m_objFrmCalenderFrom;
        private CFrmCalender m_objFrmCalenderTo;
        private CFrmCalender m_objFrmCalenderSelectedDate;
        /// <summary>
        /// Seconds counted from the base date in the code, filled by the m_eventGetTimeStamp
        /// handler; with no handler it stays 0, so the default dates fall on that base date.
        /// </summary>
        private int m_nTimeStamp;
        /// <summary>
        /// Set in SetAttributes to true for Historical mode; it chooses the request filter, turns
        /// off row colouring in CellPainting, and decides the export and print headings and whether
        /// the SDATE column is shown.
        /// </summary>
        private bool m_bIsHistoricalData;
        /// <summary>
        /// One-shot flag: set after settings, field or load changes, it lets the next CellPainting
        /// recolour every net-change cell once and is then cleared.
        /// </summary>
        private bool m_bIsCellPaintingAllowed;
        /// <summary>
        /// Tick colours: up for a positive net change and down for a negative one, applied by
        /// ProcessMessage, CellPainting and VisibleChanged.
        /// </summary>
        private System.Drawing.Color m_UpTickColor;
        private System.Drawing.Color m_DownTickColor;
        private System.Drawing.Color m_RowBackColor;
        private System.Drawing.Color m_AlternatingBackColor;
        private System.Drawing.Color m_RowForeColor;
        private System.Drawing.Color m_AlternatingForeColor;
        /// <summary>
        /// Snapshot of the tick colours taken by FillSettingStructure before the settings dialog
        /// opens, so GridColorChange can map cells still in the old colours to the new ones.
        /// </summary>
        private System.Drawing.Color m_UpTickOldColor;
        private System.Drawing.Color m_DownTickOldColor;
        /// <summary>
        /// Select Fields dialog; a new one is created on each menu click and disposed after it
        /// closes.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Working font size for zoom, read from the grid's cell font as a whole number each time a
        /// zoom button is pressed.
        /// </summary>
        private int m_nCurrentFont;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;
        #endregion

        #region variables from base
        /// <summary>
        /// Set true by SetAttributes when m_objColumnInfo already holds a profile, and cleared
        /// again before SetAttributes returns.
        /// </summary>
        public bool m_bIsComingFromWorkSpace = false;
        #endregion

        #region Designer variables
        /// <summary>
        /// Container that owns the context menu strip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        /// <summary>
        /// Instrument selector for Daily mode; changing its selection sends a new request.
        /// </summary>
        private FennoRel.CTickerPlantComboBox m_TPInstrumentComboBox;
        private System.Windows.Forms.Label m_LabelExchange;
        private System.Windows.Forms.Panel m_PanelHeader;
        /// <summary>
        /// Report grid; columns come from the column profile and bind to table 0 by
        /// DataPropertyName.
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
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
        /// <summary>
        /// Filter panel with symbol, From/To dates and Apply; SetAttributes shows it only in
        /// Historical mode.
        /// </summary>
        private System.Windows.Forms.Panel m_TPPanelFilter;
        private FennoRel.CTickerPlantButton m_TPBtnToDate;
        /// <summary>
        /// Read-only box filled from the To calendar or the workspace; FormAndProcessRequest and
        /// GetFilteredReportTypeInfo parse its text as a date.
        /// </summary>
        private FennoRel.CLorvaDexTextBoxCaps m_TPTextBoxToDate;
        private FennoRel.CTickerPlantButton m_TPBtnFromDate;
        private FennoRel.CLorvaDexTextBoxCaps m_TPTextBoxFromDate;
        private System.Windows.Forms.Label m_LabelFrom;
        private System.Windows.Forms.Label m_LabelTo;
        private System.Windows.Forms.Button m_TPBtnApply;
        /// <summary>
        /// Historical symbol selector; each selection change sends a new request.
        /// </summary>
        private FennoRel.CTickerPlantComboBox m_TPComboBoxSymbol;
        private System.Windows.Forms.Label m_TPLabelSymbol;
        #endregion

        #region Delegates
        /// <summary>
        /// Handler reports how many broadcasts are already sent and the maximum allowed, for the
        /// keys passed in.
        /// </summary>
        public delegate void GetWareHouseBCastRequest(ref int f_nBCastSent, ref int f_nMaxBCastLimit, ArrayList f_ArrayListKeys);
        /// <summary>
        /// Subscribe call: the handler receives this window, the keys and the broadcast type.
        /// </summary>
        public delegate void SendEventBCastRequest(IGeneralUIWindow f_objWindow, ArrayList f_objKey, short f_nControlBCastType);
        /// <summary>
        /// Unsubscribe call for the listed keys and broadcast type.
        /// </summary>
        public delegate void SendEventDelBCastRequest(ArrayList f_objKey, short f_nControlBCastType);
        /// <summary>
        /// Handler fills the list with symbols for the segment and instrument type in the portfolio
        /// header it is given.
        /// </summary>
        public delegate void m_objGetLMESymbolForMarketDepth(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, ref System.Collections.ArrayList f_nArraySymbol);

        // This delegate is used to get the time stamp 
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);

        #endregion
        #region events
        /// <summary>
        /// Raised to read the current feed time stamp into m_nTimeStamp before default dates are
        /// set or the date filter is checked.
        /// </summary>
        public event m_objGetTimeStamp m_eventGetTimeStamp;
        /// <summary>
        /// Last MaxTimeStamp from table 1, sent as tag 1195 in the Daily filter; it is reset to -1
        /// on an instrument or symbol change and on Apply, so the next request carries -1 rather
        /// than the previous load's value.
        /// </summary>
        long m_nLastUpdateTime = -1;
        /// <summary>
        /// Raised from CallBackOnMainThread to subscribe the keys of a Daily load.
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt;
        /// <summary>
        /// Raised to unsubscribe the previous Daily keys, from the callback and on close.
        /// </summary>
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;
        /// <summary>
        /// Queried by CheckIntegrity; with no handler attached the limit check passes.
        /// </summary>
        public event GetWareHouseBCastRequest GetWareHouseBCastRequestEvnt;
        /// <summary>
        /// Raised by FillSymbolComboBox to get the METAL symbols listed in Historical mode.
        /// </summary>
        public event m_objGetLMESymbolForMarketDepth m_eventGetLMESymbol;

        #endregion

        #region Constructor & Distructor
        /// <summary>
        /// This is the constructor which initializes the component & sets the size of the Window.
        /// </summary>
        public CFrmCommodityWareHouseReport()
        {
            // Called outside the try block, so a failure while building the controls is not caught
            // here.
            InitializeComponent();
            try
            {
                // Starts from the width and height in m_nWidth and m_nHeight instead of the
                // designer's client size.
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);

                // Grid setup runs after InitializeComponent, since it needs m_dgvGridView to
                // exist.
                SetGridProperties(m_dgvGridView, false);

                // Four flags for chart and market-watch behaviour, all set to true here.
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                // Records the grid's starting Y position after the designer has placed it.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // Stores the starting size; the title toggle later resizes the form back to this
                // value.
                m_ObjResize = this.Size;
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the form is still constructed if any of the setup steps
                // fail.
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityWareHouseReport()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }

        /// <summary>
        /// used to clean the Global variables when exiting the application
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit dispose, not during
            // finalisation.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Lets the base form release its own resources after this form's components.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCommodityWareHouseReport));
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TPInstrumentComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_TPPanelFilter = new System.Windows.Forms.Panel();
            this.m_TPLabelSymbol = new System.Windows.Forms.Label();
            this.m_TPBtnToDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxToDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_TPBtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxFromDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_LabelFrom = new System.Windows.Forms.Label();
            this.m_LabelTo = new System.Windows.Forms.Label();
            this.m_TPBtnApply = new System.Windows.Forms.Button();
            this.m_TPComboBoxSymbol = new FennoRel.CTickerPlantComboBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_TPPanelFilter.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(830, 252);
            this.m_PanelGridView.TabIndex = 18;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(830, 252);
            this.m_dgvGridView.TabIndex = 19;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(201, 312);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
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
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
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
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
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
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.H)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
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
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(152, 22);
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
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_TPInstrumentComboBox
            // 
            this.m_TPInstrumentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPInstrumentComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPInstrumentComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPInstrumentComboBox.FormattingEnabled = true;
            this.m_TPInstrumentComboBox.Location = new System.Drawing.Point(127, 5);
            this.m_TPInstrumentComboBox.Name = "m_TPInstrumentComboBox";
            this.m_TPInstrumentComboBox.Size = new System.Drawing.Size(77, 21);
            this.m_TPInstrumentComboBox.TabIndex = 2;
            this.m_TPInstrumentComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPInstrumentComboBox_SelectedIndexChanged);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchange.Location = new System.Drawing.Point(64, 8);
            this.m_LabelExchange.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(60, 13);
            this.m_LabelExchange.TabIndex = 1;
            this.m_LabelExchange.Text = "Instrument";
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_TPPanelFilter);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_TPInstrumentComboBox);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(830, 32);
            this.m_PanelHeader.TabIndex = 17;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_TPPanelFilter
            // 
            this.m_TPPanelFilter.Controls.Add(this.m_TPLabelSymbol);
            this.m_TPPanelFilter.Controls.Add(this.m_TPBtnToDate);
            this.m_TPPanelFilter.Controls.Add(this.m_TPTextBoxToDate);
            this.m_TPPanelFilter.Controls.Add(this.m_TPBtnFromDate);
            this.m_TPPanelFilter.Controls.Add(this.m_TPTextBoxFromDate);
            this.m_TPPanelFilter.Controls.Add(this.m_LabelFrom);
            this.m_TPPanelFilter.Controls.Add(this.m_LabelTo);
            this.m_TPPanelFilter.Controls.Add(this.m_TPBtnApply);
            this.m_TPPanelFilter.Controls.Add(this.m_TPComboBoxSymbol);
            this.m_TPPanelFilter.Location = new System.Drawing.Point(65, 0);
            this.m_TPPanelFilter.Name = "m_TPPanelFilter";
            this.m_TPPanelFilter.Size = new System.Drawing.Size(462, 30);
            this.m_TPPanelFilter.TabIndex = 20;
            this.m_TPPanelFilter.Visible = false;
            // 
            // m_TPLabelSymbol
            // 
            this.m_TPLabelSymbol.AutoSize = true;
            this.m_TPLabelSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPLabelSymbol.Location = new System.Drawing.Point(3, 9);
            this.m_TPLabelSymbol.Margin = new System.Windows.Forms.Padding(30);
            this.m_TPLabelSymbol.Name = "m_TPLabelSymbol";
            this.m_TPLabelSymbol.Size = new System.Drawing.Size(41, 13);
            this.m_TPLabelSymbol.TabIndex = 80;
            this.m_TPLabelSymbol.Text = "Symbol";
            // 
            // m_TPBtnToDate
            // 
            this.m_TPBtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnToDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TPBtnToDate.Location = new System.Drawing.Point(386, 7);
            this.m_TPBtnToDate.Name = "m_TPBtnToDate";
            this.m_TPBtnToDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnToDate.TabIndex = 77;
            this.m_TPBtnToDate.UseVisualStyleBackColor = true;
            this.m_TPBtnToDate.Click += new System.EventHandler(this.m_TPBtnToDate_Click);
            this.m_TPBtnToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPBtnToDate_KeyDown);
            // 
            // m_TPTextBoxToDate
            // 
            this.m_TPTextBoxToDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxToDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxToDate.Location = new System.Drawing.Point(322, 5);
            this.m_TPTextBoxToDate.Name = "m_TPTextBoxToDate";
            this.m_TPTextBoxToDate.ReadOnly = true;
            this.m_TPTextBoxToDate.Size = new System.Drawing.Size(64, 21);
            this.m_TPTextBoxToDate.TabIndex = 76;
            this.m_TPTextBoxToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxToDate_KeyDown);
            // 
            // m_TPBtnFromDate
            // 
            this.m_TPBtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnFromDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TPBtnFromDate.Location = new System.Drawing.Point(275, 7);
            this.m_TPBtnFromDate.Name = "m_TPBtnFromDate";
            this.m_TPBtnFromDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnFromDate.TabIndex = 75;
            this.m_TPBtnFromDate.UseVisualStyleBackColor = true;
            this.m_TPBtnFromDate.Click += new System.EventHandler(this.m_TPBtnFromDate_Click);
            this.m_TPBtnFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPBtnFromDate_KeyDown);
            // 
            // m_TPTextBoxFromDate
            // 
            this.m_TPTextBoxFromDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxFromDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxFromDate.Location = new System.Drawing.Point(211, 5);
            this.m_TPTextBoxFromDate.Name = "m_TPTextBoxFromDate";
            this.m_TPTextBoxFromDate.ReadOnly = true;
            this.m_TPTextBoxFromDate.Size = new System.Drawing.Size(64, 21);
            this.m_TPTextBoxFromDate.TabIndex = 74;
            this.m_TPTextBoxFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxFromDate_KeyDown);
            // 
            // m_LabelFrom
            // 
            this.m_LabelFrom.AutoSize = true;
            this.m_LabelFrom.Location = new System.Drawing.Point(177, 10);
            this.m_LabelFrom.Name = "m_LabelFrom";
            this.m_LabelFrom.Size = new System.Drawing.Size(31, 13);
            this.m_LabelFrom.TabIndex = 79;
            this.m_LabelFrom.Text = "From";
            // 
            // m_LabelTo
            // 
            this.m_LabelTo.AutoSize = true;
            this.m_LabelTo.Location = new System.Drawing.Point(300, 8);
            this.m_LabelTo.Name = "m_LabelTo";
            this.m_LabelTo.Size = new System.Drawing.Size(19, 13);
            this.m_LabelTo.TabIndex = 78;
            this.m_LabelTo.Text = "To";
            // 
            // m_TPBtnApply
            // 
            this.m_TPBtnApply.Location = new System.Drawing.Point(405, 4);
            this.m_TPBtnApply.Name = "m_TPBtnApply";
            this.m_TPBtnApply.Size = new System.Drawing.Size(53, 23);
            this.m_TPBtnApply.TabIndex = 73;
            this.m_TPBtnApply.Text = "Apply";
            this.m_TPBtnApply.UseVisualStyleBackColor = true;
            this.m_TPBtnApply.Click += new System.EventHandler(this.m_TPBtnApply_Click);
            // 
            // m_TPComboBoxSymbol
            // 
            this.m_TPComboBoxSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxSymbol.DropDownWidth = 126;
            this.m_TPComboBoxSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxSymbol.FormattingEnabled = true;
            this.m_TPComboBoxSymbol.Location = new System.Drawing.Point(45, 6);
            this.m_TPComboBoxSymbol.Name = "m_TPComboBoxSymbol";
            this.m_TPComboBoxSymbol.Size = new System.Drawing.Size(126, 21);
            this.m_TPComboBoxSymbol.TabIndex = 72;
            this.m_TPComboBoxSymbol.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxSymbol_SelectedIndexChanged);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 21;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 20;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(830, 23);
            this.m_PanelLabel.TabIndex = 19;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(830, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(830, 284);
            this.m_PanelBody.TabIndex = 20;
            // 
            // CFrmCommodityWareHouseReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 307);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmCommodityWareHouseReport";
            this.Text = "Commodity-WareHouseReport";
            this.Load += new System.EventHandler(this.CFrmCommodityWareHouseReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCommodityWareHouseReport_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmCommodityWareHouseReport_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.CFrmCommodityWareHouseReport_VisibleChanged);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_TPPanelFilter.ResumeLayout(false);
            this.m_TPPanelFilter.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Interface Defined methods
        /// <summary>
        /// used to get the name of the forms that the interface returns
        /// </summary>
        public string GetWindowName()
        {
            // Fixed literal; it matches the initial m_strFormName but does not follow later
            // changes to that field.
            return "CFrmCommodityWareHouseReport";
        }//end of GetName


        /// <summary>
        /// Get the window rectangle
        /// </summary>
        public System.Drawing.Rectangle GetWindowRectangle()
        {
            // Current bounds, in the parent's coordinates while the form is an MDI child.
            return this.Bounds;
        }

        /// <summary>
        /// used to get the state of the forms that the interface returns
        /// </summary>
        public System.Windows.Forms.FormWindowState GetWindowState()
        {
            // Reports the live window state, not the m_bMaximize and m_bMinimize flags.
            return this.WindowState;
        }//end of GetState
        #endregion

        #region UI Methods
        /// <summary>
        /// This Method is called when VisualSettings is clicked
        /// It creates a Object of CFrm_UI_VisualSettings and registers for the 
        /// IntializeNewVisualSettings Event. It shows the Form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is only built when the grid exists, since FillSettingStructure reads
                // its styles.
                if (m_dgvGridView != null)
                {
                    // A new dialog is made on every click and disposed after ShowDialog returns.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    // FillSettingStructure also records the current tick colours as the old ones,
                    // which GridColorChange needs once the new settings arrive.
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    // When the user applies, m_objVisualSettings_SetNewVisualSettings updates the
                    // grid and closes this dialog, which ends ShowDialog.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // Blocks until the dialog closes, so the handler subscribed above has already
                    // run if the user applied.
                    m_objVisualSettings.ShowDialog();
                    // Safe to dispose here because ShowDialog has returned, so no handler of the
                    // dialog is still running.
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }

        /// <summary>
        /// This method updates the VisualSettings of the  Grid
        /// <param name="f_objVisualSettings">CVisualSettingStructure</param>
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows use RowsDefaultCellStyle and odd rows the alternating style; both
                // share the one fore colour.
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid background takes the even-row colour so the area below the last row
                // matches the rows.
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Builds the cell font from the stored name, size and style; an unknown name makes
                // GDI+ substitute a font.
                System.Drawing.Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_objFont;
                // These copies feed painting and colour mapping later, since tick colours live
                // only in these fields and not in a grid style.
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                // An empty label colour, as in an empty or new settings structure, falls back to
                // the default constant instead of being applied as-is.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    // Default background used when the stored label back colour is empty.
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // A null font name or a zero size means no label font was saved, so the designer's
                // Tahoma 12 bold is used.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    // Same font as the designer sets on m_TxtBoxLabel.
                    System.Drawing.Font l_objLabelFont = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
                    this.m_TxtBoxLabel.Font = l_objLabelFont;
                }
                else
                {
                    System.Drawing.Font l_objLabelFont = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = l_objLabelFont;
                }
                // Header colours change only when set; unlike
                // m_objVisualSettings_SetNewVisualSettings, empty values keep the current header
                // style.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel is resized to the text box height so a larger label font is not
                // clipped.
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }//end of SetVisualSetting()

        /// <summary>
        /// This method is to fill the visual settings of the grid into the structure and return the value
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Created before the try block, so a failure part-way still returns the fields filled
            // so far.
            CVisualSettingStructure l_objVisualSettingStructure = new CVisualSettingStructure();
            try
            {
                // Reads the even and odd row back colours from the two row styles.
                l_objVisualSettingStructure.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSettingStructure.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSettingStructure.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSettingStructure.m_strFontName = this.m_dgvGridView.Font.Name;
                // The size comes from the cell style font while the name and style come from the
                // grid font, which keeps the size that the zoom buttons read back.
                l_objVisualSettingStructure.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSettingStructure.m_nFontStyle = this.m_dgvGridView.Font.Style;
                l_objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
                l_objVisualSettingStructure.m_stGridColor = this.m_dgvGridView.GridColor;
                l_objVisualSettingStructure.m_stColorDownTick = m_DownTickColor;
                l_objVisualSettingStructure.m_stColorUpTick = m_UpTickColor;
                // Snapshot of the tick colours before editing; GridColorChange compares cell
                // colours against these to know which ones to replace.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                l_objVisualSettingStructure.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSettingStructure.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objVisualSettingStructure.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                l_objVisualSettingStructure.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                l_objVisualSettingStructure.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                l_objVisualSettingStructure.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                l_objVisualSettingStructure.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
            // Returned even after an exception, with whatever fields were set before the failure.
            return l_objVisualSettingStructure;
        }//end of FillSettingStructure
        #endregion

        #region VisualSettings, Column profile & Related methods
        /// <summary>
        /// This method is used to set the new Visual Settings tp the Grid
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave">bool</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Applies every value as given; unlike SetVisualSetting, empty colours are applied
                // rather than replaced by defaults.
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                // Background follows the even-row colour, as it does in SetVisualSetting.
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Header colours are applied unconditionally here, including empty ones.
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                // The grid font is rebuilt from name, size and style; the painting fields below
                // copy the name and size for the symbol cell.
                System.Drawing.Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_objFont;
                // Painting fields are cleared and then set to the new font, so CellPainting
                // without workspace settings uses the same face and size as the grid.
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                // The label colours set here are also what LostFocus restores, through
                // m_objVisualSettingWorkSpace below.
                this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                // Builds the label font from the settings with no fallback, so a null name or zero
                // size raises an exception that is logged.
                this.m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;

                // Must run after m_UpTickColor and m_DownTickColor are updated, since it maps
                // cells still in the old colours to these new ones.
                GridColorChange(); //method to change the forecolor for the rows which were already populated
                // From here on, CellPainting, ProcessMessage and the zoom buttons read the font
                // from this structure.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog opened by the Visual Settings menu; it relies on
                // m_objVisualSettings still referring to that dialog.
                m_objVisualSettings.Close();
                // Requests one recolour pass of the net-change cells on the next paint.
                this.m_bIsCellPaintingAllowed = true;
                //Update the Xml file
                if (f_bSave)
                {
                    // Writes the settings under this form's Name so that a later
                    // ReadWebVisualSettings finds them.
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from a column profile; the names are ASCII bytes, and each
        /// column binds to the table column of the same name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                //Update the GridView
                this.m_dgvGridView.Columns.Clear();
                // With auto-generation off, only profile columns appear when a table is bound, so
                // extra table columns stay hidden.
                this.m_dgvGridView.AutoGenerateColumns = false;
                // Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are used;
                // entries beyond that count are ignored.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // The internal name doubles as the binding key below, while the display name
                    // becomes the header text.
                    this.m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    // Binding is by name, so a profile column whose name is not a column of table
                    // 0 stays empty.
                    this.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    this.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    // The cell alignment and the header alignment share one value per column.
                    this.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    this.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Indexing by i matches the column just added, because the collection was
                    // cleared before the loop.
                    if (m_bIsSortingAllowed == false)
                        this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // SeriesForChart is added when the profile lacks it, so the chart handler can read
                // the series name from the selected row; other code keeps it hidden.
                if (!this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    // Bound to the SeriesForChart column that CreateKey adds to the data table.
                    this.m_dgvGridView.Columns.Add("SeriesForChart", "SeriesForChart");
                    this.m_dgvGridView.Columns["SeriesForChart"].DataPropertyName = "SeriesForChart";
                    // A fixed width of 80, since the profile has no entry for this column.
                    this.m_dgvGridView.Columns["SeriesForChart"].Width = 80;
                    this.m_dgvGridView.Columns["SeriesForChart"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    this.m_dgvGridView.Columns["SeriesForChart"].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    if (m_bIsSortingAllowed == false)
                        this.m_dgvGridView.Columns["SeriesForChart"].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }

        /// <summary>
        /// This method is binded to the Context Menu MenuItem of SelectFields which opens the CFrmUISelectFields page
        /// and registers for the m_eventApplySelectFields event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                // The Historical report offers the date column in the field list and the Daily
                // report hides it.
                if (IndexName == "Commodity Warehouse Report Historical")
                {
                    m_bShowDateColumn = true;
                }
                else if (IndexName == "Commodity Warehouse Report Daily")
                {
                    m_bShowDateColumn = false;
                }

                //Get the current Profile
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                // Captures the grid's current columns, order and widths as the starting selection
                // for the dialog.
                FillColumnProfile(this.m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;

                //Get All the Profiles
                CUIColumnInfo l_objColumnInfoAll = new CUIColumnInfo();
                // Loads every column available for this form's Name so that the dialog can offer
                // fields that are not shown now.
                ReturnDefaultProfile(ref l_objColumnInfoAll, this.Name);
                // The dialog receives the full set, the current selection and this form.
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objColumnInfoAll, m_objColumnInfo, this);
                // On apply, the handler rebuilds the columns and rebinds the data.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                // Modal, so the chosen profile is already applied by the time Dispose runs.
                m_objFrmUISelectFields.ShowDialog();
                // Released once ShowDialog returns; a new dialog is created on the next click.
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }//end of m_MenuItemSelectFields_Click

        /// <summary>
        /// This method is saves the Profile of the columns
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the columns from the stored profile first, then reads the profile back
                // from the grid so the saved copy matches what is displayed.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                CUIColumnInfo l_objCurrentColumnInfo = new CUIColumnInfo();
                // FillColumnProfile walks the rebuilt grid, so the widths and order written out
                // are the ones on screen.
                FillColumnProfile(this.m_dgvGridView, ref l_objCurrentColumnInfo);
                m_objColumnInfo = l_objCurrentColumnInfo;

                // Stored under this form's Name; SetAttributes reads it back through
                // ReadWebUISettings when no workspace profile is given.
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                // The rebuilt columns are visible by default, so the helper columns have to be
                // hidden again after every rebuild.
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }

                // The Daily report never shows the date column, even if the saved profile contains
                // it.
                if (IndexName == "Commodity Warehouse Report Daily" && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                }
                // Confirmation shown on top of other windows.
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }

        /// <summary>
        /// This method is used to update the Column Profile from the Dialog box 
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Kept as the current profile so column-width changes and a later save use it.
                m_objColumnInfo = f_objColumnInfo;
                // Clearing and re-adding columns drops their bound values, hence the rebind below.
                UpdateColumnProfileInGridView(f_objColumnInfo);

                // Rebinding table 0 fills the new columns; with no table loaded yet, the grid
                // keeps only the empty columns.
                if (m_objDataSet.Tables.Count > 0)
                {
                    this.m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }

                // Helper columns stay hidden whatever fields the user picked.
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }

                // The date column is visible in Historical mode and hidden in Daily mode.
                if (m_bIsHistoricalData)
                {
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                    {
                        this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = true;
                    }
                }
                else
                {
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                    {
                        this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                    }
                }

                // Asks the next paint to recolour the net-change cells in the rebuilt columns.
                this.m_bIsCellPaintingAllowed = true;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }//end of m_eventApplySelectFields

        /// <summary>
        /// This methos is used to export the columns to excel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {


            try
            {
                // Historical export headings name the symbol and, when both date boxes hold text,
                // the From/To range, then the last-update text.
                if (m_bIsHistoricalData)
                {
                    // Both dates must be present to include the range; otherwise the heading omits
                    // it.
                    if (m_TPTextBoxFromDate.Text.Trim() != "" && m_TPTextBoxToDate.Text.Trim() != "")
                        OpenExcelForCsvvString(m_dgvGridView, this, "Commodity - LME Report", "Commodity >>LME Report >>Warehouse >>" + m_TPComboBoxSymbol.Text + " >>From " + m_TPTextBoxFromDate.Text + " >>To " + m_TPTextBoxToDate.Text + " >>   " + m_strLastUpdateTime, "");
                    else
                        OpenExcelForCsvvString(m_dgvGridView, this, "Commodity - LME Report", "Commodity >>LME Report >>Warehouse >>" + m_TPComboBoxSymbol.Text + " >>   " + m_strLastUpdateTime, "");
                }
                else
                { OpenExcelForCsvvString(m_dgvGridView, this, "Commodity - WareHouse Report", "Commodity >>WareHouse Report >> " + m_TPInstrumentComboBox.Text + " >> " + m_strLastUpdateTime, ""); }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }

        }//end of exportToExcelToolStripMenuItem_Click

        /// <summary>
        /// This method is used for print preview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The heading text is picked by mode below, before the printer parameters are set.
                string l_strWithFormNameAndSettionDesc = "";
                // Repaints the form so the grid is up to date before printing reads it.
                this.Refresh();
                // Historical headings use the symbol and dates; Daily headings use Tag and the
                // selected instrument, and a null selection throws and is logged.
                if (m_bIsHistoricalData)
                {
                    if (m_TPTextBoxFromDate.Text.Trim() != "" && m_TPTextBoxToDate.Text.Trim() != "")
                        l_strWithFormNameAndSettionDesc = "Commodity >>LME Report >>Warehouse >>" + m_TPComboBoxSymbol.Text + " >>From " + m_TPTextBoxFromDate.Text + " >>To " + m_TPTextBoxToDate.Text + " >>   " + m_strLastUpdateTime;
                    else
                        l_strWithFormNameAndSettionDesc = "Commodity >>LME Report >>Warehouse >>" + m_TPComboBoxSymbol.Text + " >>   " + m_strLastUpdateTime;
                }
                else
                    l_strWithFormNameAndSettionDesc = this.Tag.ToString() + " >> " + m_TPInstrumentComboBox.SelectedItem.ToString();
                // Printer parameters must be set before PrintPreview, since they carry the grid
                // and headings to print.
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strWithFormNameAndSettionDesc);
                // Opens the preview with the parameters just set.
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }

        }//end of m_ToolStripMenuItemPrintPreview_Click

        /// <summary>
        /// This method is used for print
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strWithFormNameAndSettionDesc = "";
                // Same heading rules as print preview; Refresh paints the grid first.
                this.Refresh();
                if (m_bIsHistoricalData)
                {
                    if (m_TPTextBoxFromDate.Text.Trim() != "" && m_TPTextBoxToDate.Text.Trim() != "")
                        l_strWithFormNameAndSettionDesc = "Commodity >>LME Report >>Warehouse >>" + m_TPComboBoxSymbol.Text + " >>From " + m_TPTextBoxFromDate.Text + " >>To " + m_TPTextBoxToDate.Text + " >>   " + m_strLastUpdateTime;
                    else
                        l_strWithFormNameAndSettionDesc = "Commodity >>LME Report >>Warehouse >>" + m_TPComboBoxSymbol.Text + " >>   " + m_strLastUpdateTime;
                }
                else
                    l_strWithFormNameAndSettionDesc = this.Tag.ToString() + " >> " + m_TPInstrumentComboBox.SelectedItem.ToString();
                // Set before Print so the job uses this grid and this heading.
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strWithFormNameAndSettionDesc);
                // Prints with the parameters just set.
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }

        }//end of m_ToolStripMenuItemPint_Click
        #endregion

        #region Checked Event
        /// <summary>
        /// This method is used to float the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // The position is saved before leaving the MDI parent, so unchecking can put
                    // the window back where it was.
                    m_objLocation = this.Location;
                    // Detaching from the MDI parent lets the window move outside the parent frame.
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    // FloatChildWindow(true) is called after m_bIsFloatWindow is set, so both
                    // agree on the float state.
                    FloatChildWindow(true);
                }
                else
                {
                    // Restores the position saved when floating started, then re-docks through
                    // FloatChildWindow(false).
                    this.Location = m_objLocation;
                    m_bIsFloatWindow = false;
                    // Called with false to return the window to its docked state.
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }//end of m_ToolStripMenuItemFloat_CheckedChanged

        /// <summary>
        /// This method is used to show/hide the title
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                // The control box is shown with the title and hidden without it.
                ControlBox = true;
                // Tag carries the title, including any last-update suffix, so showing the title
                // again restores the full text.
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                // An empty text with no control box removes the caption bar text.
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Resets the size to m_ObjResize, last recorded when the context menu opened, so the
            // title change does not leave the window at another size.
            this.Size = m_ObjResize;
        }//end of m_ToolStripMenuItemTitle_CheckedChanged

        /// <summary>
        /// This method is used to show/hide the header
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked)
            {
                // Hides or shows the instrument, zoom and filter controls together, and records
                // the state in m_bIsHeaderVisible.
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }//end of m_ToolStripMenuItemHeader_CheckedChanged

        /// <summary>
        /// windows load event
        /// used to initialize the global variables
        /// </summary>
        private void CFrmCommodityWareHouseReport_Load(object sender, EventArgs e)
        {

            try
            {
                // Lets the first VisibleChanged skip its request, since SetAttributes has already
                // triggered one through the combo box fill.
                m_bIsvisibleFirstTime = true;
                // Baseline size used later when the title is toggled.
                m_ObjResize = this.Size; //An Object of Size type to stre the height of Grid,useful in floating window.

                // A normal open applies the attributes here; for a workspace load only a maximised
                // window's restore size and location are set below.
                if (this.CheckWorkSpaceLoad == false)
                    SetAttributes();
                else
                {
                    // A maximised workspace window takes the default size and location as its
                    // restore target.
                    if (m_bMaximize)
                    {
                        // Restore Size and Location later return the window to these defaults.
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Hides the date column for the Daily report after the columns exist.
                if (IndexName == "Commodity Warehouse Report Daily" && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityWareHouseReport_Load()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }//end of CFrmCommodityWareHouseReport_Load
        #endregion
        #region Exchange ComboBox Methods
        /// <summary>
        /// This method is used to fill the instrument combo box
        /// </summary>
        private Int16 FillInstrumentComboBox()
        {
            try
            {
                // Check the permissions and fill the usercontrols in the segment combo box
                if ((short)USER_PRIVILEGES.ALLOWED == CUIFunctions.IsUserPrivilegesAllowed((int)SEGMENT.LME, (int)LME_INSTRUMENT_TYPE.METAL))
                {
                    // METAL is listed only if the user has that LME instrument privilege; STEEL is
                    // checked the same way.
                    m_TPInstrumentComboBox.Items.Add("METAL");
                }
                // PLASTIC is never added here, so the combo offers at most METAL and STEEL.
                if ((short)USER_PRIVILEGES.ALLOWED == CUIFunctions.IsUserPrivilegesAllowed((int)SEGMENT.LME, (int)LME_INSTRUMENT_TYPE.STEEL))
                {
                    m_TPInstrumentComboBox.Items.Add("STEEL");
                }
                // With no permitted instrument, -1 is returned and no request is sent.
                if (m_TPInstrumentComboBox.Items.Count <= 0)
                    return -1;

                // A workspace instrument name selects that entry; otherwise the first entry is
                // selected.
                if ((InstrumentName != "") && (InstrumentName != null))
                {
                    // Setting the text of a drop-down list selects the matching item, which raises
                    // SelectedIndexChanged and sends the first request.
                    m_TPInstrumentComboBox.Text = InstrumentName;
                }
                else
                {
                    // Selecting index 0 also raises SelectedIndexChanged, so filling the combo
                    // starts a load.
                    m_TPInstrumentComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentComboBox()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
            // Also returned after a logged exception, so callers see 0 whenever at least one
            // instrument was permitted.
            return 0;
        }

        /// <summary>
        /// / This method is used to send a new request as per the Instrument and Report Type 
        /// selected from the corresponding ComboBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPInstrumentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores events raised while the combo is empty.
                if (m_TPInstrumentComboBox.Items.Count <= 0)
                    return;
                // Stores the instrument in the filter criteria kept by the form.
                m_stFilterCriteria.m_strInstrumentName = m_TPInstrumentComboBox.Text;
                // A new instrument starts from -1, not from the previous instrument's
                // MaxTimeStamp.
                m_nLastUpdateTime = -1;
                // Sends the request for the newly selected instrument.
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPInstrumentComboBox_SelectedIndexChanged()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }
        /// <summary>
        /// This method is used to form the request structure and create Thread partial on that structure.
        /// </summary>
        private void FormAndProcessRequest()
        {
            try
            {
                // Despite their names, strToDate carries the From box value and strFormDate
                // carries the To box value into the filter below.
                string strToDate = "";
                string strFormDate = "";

                // Filled differently per mode; the Daily and Historical strings use different
                // tags.
                string l_strFilters = "";
                // Daily takes the instrument from the combo; Historical always asks for METAL.
                if (IndexName == "Commodity Warehouse Report Daily")
                {
                    // The combo text is METAL or STEEL, as listed by FillInstrumentComboBox.
                    m_strInstrumentType = m_TPInstrumentComboBox.Text;
                }
                else if (IndexName == "Commodity Warehouse Report Historical")
                {
                    // Historical uses METAL, matching the METAL symbol list loaded by
                    // FillSymbolComboBox.
                    m_strInstrumentType = "METAL";

                }
                // Records which report this request belongs to.
                m_stFilterCriteria.m_strIndexName = IndexName;

                // A new structure per request, so no field carries over from the previous request.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // User id and key are left null in this request.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // Every request from this form uses the warehouse report message code.
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_WAREHOUSE_REPORT);
                // The segment is always LME.
                m_stRequestStructure.l_nSegmentId = (short)SEGMENT.LME;
                // Maps the instrument text to its code; any other text leaves the field at its
                // default.
                if (m_strInstrumentType == "METAL")
                    m_stRequestStructure.l_nInstrumentType = (short)LME_INSTRUMENT_TYPE.METAL;
                else if (m_strInstrumentType == "PLASTIC")
                    m_stRequestStructure.l_nInstrumentType = (short)LME_INSTRUMENT_TYPE.PLASTIC;
                else if (m_strInstrumentType == "STEEL")
                    m_stRequestStructure.l_nInstrumentType = (short)LME_INSTRUMENT_TYPE.STEEL;

                // Historical requests send dates and the symbol; Daily requests send tags 1029 and
                // 1195.
                if (m_bIsHistoricalData)
                {

                    //For From Date
                    if (m_TPTextBoxFromDate.Text == "")
                    {
                        // An empty From box is sent as -1.
                        strToDate = "-1";
                    }
                    else
                    {
                        // The box text is parsed as a date and re-written with the short date
                        // pattern "d" of the current culture.
                        System.DateTime l_objCurrentDate = System.Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                        // Sent in the current culture's short date form, not in the box's own text
                        // format.
                        strToDate = l_objCurrentDate.ToString("d");
                    }
                    //For To Date
                    if (m_TPTextBoxToDate.Text == "")
                    {
                        // An empty To box is sent as -1.
                        strFormDate = "-1";
                    }
                    else
                    {
                        // Parsed the same way as the From date.
                        System.DateTime l_objCurrentDate = System.Convert.ToDateTime(m_TPTextBoxToDate.Text);
                        strFormDate = l_objCurrentDate.ToString("d");
                    }
                    // Builds "|1116=<From>|1117=<To>|1118=<symbol>|"; with both boxes empty and no
                    // symbol this gives "|1116=-1|1117=-1|1118=|".
                    l_strFilters = "|" + 1116 + "=" + strToDate + "|" + 1117 + "=" + strFormDate + "|" + 1118 + "=" + Convert.ToString(m_TPComboBoxSymbol.Text) + "|";
                }
                else
                {
                    // Daily filter starts with "|1029=1|"; with m_nLastUpdateTime at -1 the full
                    // string is "|1029=1|1195=-1|".
                    l_strFilters = "|" + 1029 + "=" + 1 + "|";
                    // The stored MaxTimeStamp goes into tag 1195, so a later Daily request carries
                    // the time of the previous load.
                    l_strFilters += 1195 + "=" + m_nLastUpdateTime + "|";
                }
                // The filter is sent as ASCII bytes, so non-ASCII symbol characters become '?'.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilters);
                // Hides the helper columns and starts the asynchronous load of
                // m_stRequestStructure.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, (short)ERROR_TYPE.ERROR);
            }

        }
        /// <summary>
        /// This method is used to specify the WebRequest Structure and the call to base is made
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Helper columns are hidden before the load starts so they stay hidden when the
                // table binds.
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                if (IndexName == "Commodity Warehouse Report Daily" && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                }
                // m_stRequestStructure is already set by FormAndProcessRequest, which
                // ProcessFunctionAsync relies on when it sends the request.
                StartAsyncProcess(); //create thread
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }

        }//end of ProcessWebRequest
        #endregion

        #region Key Press Event
        /// <summary>
        /// This function detects key press i.e. Esc key pressed then it closes the Form
        /// </summary>
        private void CFrmCommodityWareHouseReport_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                //Check whether Esc(Excape key) is pressed
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    // KeyPreview is on, so Escape closes the form even when a child control has
                    // focus.
                    this.Close();
                }

                // Ctrl with either the keypad plus or the main-row plus zooms in; Ctrl with either
                // minus zooms out.
                if ((e.Control && e.KeyCode == System.Windows.Forms.Keys.Add) || (e.Control && e.KeyCode == System.Windows.Forms.Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == System.Windows.Forms.Keys.Subtract) || (e.Control && e.KeyCode == System.Windows.Forms.Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "CFrmCommodityWareHouseReport_KeyDown()", ex.Message, (short)ERROR_TYPE.ERROR);
            }

        }//end of CFrmCommodityWareHouseReport_KeyDown
        #endregion

        #region Grid Methods
        /// <summary>
        /// Opens the warehouse details of the double clicked symbol
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row index -1 is the header row, which never opens details.
                if (e.RowIndex != -1)
                {
                    // Details exist only for the Daily report.
                    if (IndexName == "Commodity Warehouse Report Daily")
                    {
                        ArrayList l_strSymbolList = new ArrayList();
                        // Opens only for a cell in the symbol column, and only once a load has
                        // produced a backup table.
                        if (m_dgvGridView.Columns[e.ColumnIndex].Name == TERMINAL_COLUMN_SSCRIP_NAME && m_objDataSetBKP.Tables.Count != 0)
                        {
                            // Surrounding double quotes are trimmed from the clicked symbol before
                            // it is passed on.
                            string l_strSymbol = m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim(new char[] { '"' });
                            // Collects every symbol name from the last completed load so the
                            // detail window can step through them.
                            foreach (DataRow l_DataRow in m_objDataSetBKP.Tables[0].Rows)
                            {
                                l_strSymbolList.Add(l_DataRow[TERMINAL_COLUMN_SSCRIP_NAME].ToString());
                            }
                            // The detail window receives the list, the clicked symbol and the
                            // current instrument type.
                            CFrmCommodityWareHouseDetails l_objCommodityWareHouseDetails = new CFrmCommodityWareHouseDetails(l_strSymbolList, l_strSymbol, m_strInstrumentType);
                            // Its requests are routed through this form's RaiseBaseEvent.
                            l_objCommodityWareHouseDetails.m_objEventProcessRequest += new CFrmCommodityWareHouseDetails.m_objProcessRequest(l_objCommodityWareHouseDetails_m_objEventProcessRequest);
                            l_objCommodityWareHouseDetails.TopMost = true;
                            // Modal and top-most, so the report waits until the details are
                            // closed.
                            l_objCommodityWareHouseDetails.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }

        /// <summary>
        /// Forwards the detail window's request; RaiseBaseEvent fills that window's data set by
        /// ref, so this form's m_objDataSet is untouched.
        /// </summary>
        void l_objCommodityWareHouseDetails_m_objEventProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref System.Data.DataSet m_objDataSet)
        {
            try
            {
                // Exceptions from the request are logged here instead of reaching the detail
                // window.
                RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "l_objCommodityWareHouseDetails_m_objEventProcessRequest()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }
        /// <summary>
        /// Raises the grid font by 2 points up to 22: a size of 20 or less grows by 2, so 20
        /// becomes 22 and 21 or more is left as it is.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Brings the form to the front first, so the zoom applies to the window the user
                // sees.
                this.BringToFront();
                // The float size becomes an int by rounding, so 8.25 reads as 8 and 9.5 as 10.
                this.m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                // 20 is the last size that may grow, so the largest result is 22.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    // A new font keeps the grid's name and style and changes only the size.
                    this.m_dgvGridView.Font = new Font(this.m_dgvGridView.Font.Name, (float)m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    // Painting fields follow the new font so symbol cells match when no workspace
                    // settings exist.
                    m_strFontNamePainting = this.m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;

                    // When workspace settings exist, CellPainting reads their size, so it is
                    // updated too.
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, (short)ERROR_TYPE.ERROR);
            }

        }//end of m_btnZoomIn_Click
        /// <summary>
        /// Lowers the grid font by 2 points down to 8: a size of 10 or more shrinks by 2, so 10
        /// becomes 8 and 9 or less is left as it is.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid font is read and rounded as in zoom-in.
                this.BringToFront();
                // Rounds the current cell font size to a whole number before the limit check.
                this.m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                // 10 is the smallest size that may shrink, so the smallest result is 8.
                if (m_nCurrentFont >= 10)
                {
                    // The new size also goes to the painting fields and the workspace settings
                    // below, as in zoom-in.
                    m_nCurrentFont = m_nCurrentFont - 2;
                    this.m_dgvGridView.Font = new Font(this.m_dgvGridView.Font.Name, (float)m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    m_strFontNamePainting = this.m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;

                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of m_btnZoomOut_Click

        /// <summary>
        /// It enable and disable exprortToExcel menu option.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Export is off without the Excel export privilege, whatever the grid holds.
                if (CUIFunctions.IsUserPrivilegesAllowed((int)SEGMENT.UI_PRESENTATIONS, (int)PresentationChildSegment_InstrumentType.EXPORT_EXCEL) == (short)USER_PRIVILEGES.NOT_ALLOWED)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= (int)GRID_COLUMN_COUNT.HREF_COLUMN_COUNT)
                {
                    // Also off when the grid has no rows or no more columns than
                    // HREF_COLUMN_COUNT.
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel == true)
                {
                    // Enabled only when the privilege allows it, the grid has data, and the
                    // ExportToExcel switch is on.
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }

                else
                {
                    // Off when the ExportToExcel switch is off.
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                // Records the size at each menu opening; the title toggle restores this value.
                m_ObjResize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of m_ContextMenuStrip_Opening

        /// <summary>
        /// This method updtes the current Column profile if the user resizes the width of the Column
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The width is written into the profile entry at the column's display position;
                // with no profile, or a position beyond the profile's array, the exception is
                // logged and the width is not stored.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, (short)ERROR_TYPE.ERROR);
            }

        }//end of m_dgvGridView_ColumnWidthChanged
        /// <summary>
        /// This method is used for brining the form to the top if the user clicks on the 
        /// Panel which is clear of the Grid(Grid gets blocked when it is updated by the 
        /// tickers fly down) 
        /// It is done to make the form a Mdi Child even if the Grid is being updated
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking the header area brings the form to the front even while the grid is
                // busy.
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of m_PanelHeader_MouseUp
        /// <summary>
        /// This method is used for brining the form to the top if the user clicks on the 
        /// Grid.
        /// It is done to make the form a Mdi Child even if the Grid is being updated\n
        /// this method is used to highlight the form on click
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Brings the form to the front when the mouse is released over the grid.
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }
        /// <summary>
        /// used to set the scrollbars depending upon the parameter accepted
        /// </summary>
        /// <param name="f_objScrollBar">System.Windows.Forms.ScrollBars</param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Applies the choice to the grid and stores it in ScrollBars, which SetAttributes
                // passes back here on load.
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // Clears every check mark so that only the chosen option ends up checked.
                foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objToolStripMenuItem.Checked = false;
                }
                // Kept in the form's ScrollBars property so the choice survives a reload of the
                // attributes.
                this.ScrollBars = f_objScrollBar;
                // Checks the menu entry that matches the chosen value.
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both: this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None: this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal: this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical: this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of SetScrollBars
        /// <summary>
        /// Handler of the ScrollBars menu item
        /// </summary>
        private void m_ToolStripMenuItemScrollBars_Click(System.Object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// used to set the scrollbars to none
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Passes the chosen mode to SetScrollBars, which also updates the check marks.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of m_ToolStripMenuItemScrollBarNone_Click
        /// <summary>
        /// used to set the scrollbars to horizontal
        /// </summary>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of m_ToolStripMenuItemScrollBarHorizontal_Click
        /// <summary>
        /// used to set the scrollbars to vertical
        /// </summary>
        private void m_ToolStripMenuItemScrollBarVertical_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of m_ToolStripMenuItemScrollBarVertical_Click
        /// <summary>
        /// used to set the scrollbars to both
        /// </summary>
        private void m_ToolStripMenuItemScrollBarBoth_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of m_ToolStripMenuItemScrollBarBoth_Click
        #endregion
        /// <summary>
        /// used to set the column profile
        /// the size & position of the column is checked & changed
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilds the profile from the grid after a column is dragged to a new position,
                // so later width changes use the new display order.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                // Reads name, order and width of each grid column into the new profile.
                FillColumnProfile(this.m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)ERROR_TYPE.ERROR);
            }

        }//end of m_dgvGridView_ColumnDisplayIndexChanged

        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Historical rows are painted with the default styles only.
                if (m_bIsHistoricalData == false)
                {
                    // Runs for data cells only, and only when the symbol column exists.
                    if (e.ColumnIndex >= 0 && e.RowIndex > -1 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                    {
                        // The symbol cell uses the grid's font style plus underline.
                        FontStyle l_objFontStyle = this.m_dgvGridView.Font.Style;
                        // Underline is detected from the enum's text, so a style such as "Bold,
                        // Underline" already counts.
                        if (!(Convert.ToString(l_objFontStyle).Contains("Underline")))
                        {
                            l_objFontStyle = this.m_dgvGridView.Font.Style | FontStyle.Underline;
                        }
                        // Workspace settings supply the symbol font when present; otherwise the
                        // painting fields do.
                        if (null != m_objVisualSettingWorkSpace)
                        {

                            // SetSymbolCellFont makes a new font only if the wanted one differs,
                            // so repeated paints reuse it.
                            SetSymbolCellFont(m_dgvGridView.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SSCRIP_NAME], m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, l_objFontStyle);
                        }
                        else
                        {
                            // Falls back to the painting fields, which zoom and applied settings
                            // keep current.
                            SetSymbolCellFont(m_dgvGridView.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SSCRIP_NAME], m_strFontNamePainting, m_nFontSizePainting, l_objFontStyle);
                            // Without workspace settings the symbol text is also coloured light
                            // blue.
                            m_dgvGridView.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SSCRIP_NAME].Style.ForeColor = Color.LightBlue;

                        }
                        // Recolours every net-change cell once after a load or a settings change,
                        // not on each paint.
                        if (m_bIsCellPaintingAllowed == true)
                        {
                            // Replaced for each row below; this first instance only initialises
                            // the variable.
                            CCommodityWareHouseReport l_objCommoWarehouse = new CCommodityWareHouseReport();
                            short l_nRowIndex = 0;
                            double l_dNetChng = 0;
                            // Walks every grid row, looking each one up in m_objHashTable by its
                            // Key value.
                            for (Int16 i = 0; i < m_dgvGridView.Rows.Count; i++)
                            {
                                l_objCommoWarehouse = new CCommodityWareHouseReport();
                                // Without a Key column no row can be looked up, so the pass ends.
                                if (this.m_dgvGridView.Columns.Contains("Key"))
                                {
                                    // The hash entry gives the row index and net change last
                                    // stored for that key.
                                    l_objCommoWarehouse = (CCommodityWareHouseReport)m_objHashTable[Convert.ToString(m_dgvGridView["Key", Convert.ToInt16(i)].Value)];
                                }
                                else
                                {
                                    // Returns before clearing the flag, so the pass is tried again
                                    // on the next paint.
                                    return;
                                }
                                // The stored row index is used for the DBNull check below, while
                                // the colour is set on row i.
                                l_nRowIndex = l_objCommoWarehouse.m_nRowID;
                                l_dNetChng = l_objCommoWarehouse.m_dNetChng;
                                // A cell holding DBNull, for example a zero that CreateKey
                                // blanked, keeps its colour.
                                if (this.m_dgvGridView.Columns.Contains("nNetChange") && m_dgvGridView["nNetChange", l_nRowIndex].Value != System.DBNull.Value)
                                {
                                    // A net change above 0 uses the up colour, below 0 the down
                                    // colour, and 0 the row fore colour.
                                    if (l_dNetChng > 0)// original value of e.RowIndex
                                    {
                                        m_dgvGridView["nNetChange", i].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_dNetChng < 0)
                                    {
                                        m_dgvGridView["nNetChange", i].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nNetChange", i].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                            }
                            // Cleared after the pass so that later paints skip the full loop.
                            m_bIsCellPaintingAllowed = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of m_dgvGridView_CellPainting

        /// <summary>
        /// A new font is made only when the wanted one differs from the cell's, so a repaint makes
        /// none. The replaced font is not disposed here, as the cell being painted may still use it.
        /// </summary>
        private void SetSymbolCellFont(DataGridViewCell f_objCell, string f_strFontName, float f_nFontSize, FontStyle f_objFontStyle)
        {
            Font l_objOldFont = f_objCell.Style.Font;
            // OriginalFontName is the name that was requested, so a font that GDI+ substituted
            // still counts as matching the request.
            if (l_objOldFont != null && l_objOldFont.OriginalFontName == f_strFontName && l_objOldFont.Size == f_nFontSize && l_objOldFont.Style == f_objFontStyle)
                return;
            f_objCell.Style.Font = new Font(f_strFontName, f_nFontSize, f_objFontStyle);
        }
        /// <summary>
        /// used to set the attributes of the form depending upon the values set
        /// in the WorkSpace
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Marks the attributes as being applied until the method ends.
                m_bIsFirstTime = true;

                // IndexName chooses the mode; the Tag set here becomes the title and heading text.
                if (IndexName == "Commodity Warehouse Report Daily")
                {
                    this.Tag = "Commodity - Warehouse Report";
                }
                else if (IndexName == "Commodity Warehouse Report Historical")
                {
                    // Reads the feed time; with no handler, m_nTimeStamp keeps its last value.
                    if (m_eventGetTimeStamp != null)
                        m_eventGetTimeStamp(ref m_nTimeStamp);
                    // Base date to which the feed's seconds count is added.
                    DateTime Start = DateTime.Parse("01/01/1980");
                    DateTime Curr = Start.AddSeconds(m_nTimeStamp);

                    // The To box shows the feed's current day in "ddMMMyyyy" form, in upper case.
                    m_TPTextBoxToDate.Text = Curr.ToString("ddMMMyyyy").ToUpper();
                    // From is 6 days before To, so the range covers 7 days including both ends.
                    m_TPTextBoxFromDate.Text = Curr.AddDays(-6).ToString("ddMMMyyyy").ToUpper();//For displaying last one week
                    this.Tag = "LME Report - Warehouse";
                }
                // With no profile supplied by a workspace, the saved profile for this form's Name
                // is read.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    // ReadWebUISettings fills the new profile for this form's Name.
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    // A profile already set from outside marks this load as a workspace restore.
                    m_bIsComingFromWorkSpace = true;
                }
                // Columns must exist before the helper and date columns can be hidden below.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // Helper columns from the profile are hidden so that only report fields show.
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }

                // The Daily report hides the date column.
                if (IndexName == "Commodity Warehouse Report Daily" && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                }
                 //for visual settings
                    CVisualSettingStructure l_objVisualSettingsStrucure;
                    // A non-null VisualSettings means the settings come from outside; the
                    // structure applied is m_objVisualSettingWorkSpace.
                    if (VisualSettings != null)
                    {
                        // Applies the workspace structure through SetVisualSetting, which falls
                        // back to defaults for empty label values.
                        l_objVisualSettingsStrucure = m_objVisualSettingWorkSpace;
                        SetVisualSetting(l_objVisualSettingsStrucure);
                    }
                    else
                    {
                        // Otherwise the saved settings for this Name are read, kept as the
                        // workspace settings and applied.
                        m_objVisualSetting = new CVisualSettingStructure();
                        ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                        // Later handlers read fonts and label colours from
                        // m_objVisualSettingWorkSpace, so it must be set here.
                        m_objVisualSettingWorkSpace = m_objVisualSetting;
                        SetVisualSetting(m_objVisualSetting);
                    }
                    // The context menu is attached only after columns and settings exist, so no
                    // menu action runs on a half-built grid.
                    this.ContextMenuStrip = this.m_ContextMenuStrip; 
                // With no IndexName neither mode is set up and no request is sent.
                if (IndexName != null && IndexName != "")
                {
                    if (IndexName == "Commodity Warehouse Report Daily")
                    {
                        // Daily hides the filter panel; filling the instrument combo then sends
                        // the first request.
                        this.m_TPPanelFilter.Visible = false;
                        m_bIsHistoricalData = false;
                        // The fill selects an instrument, which raises SelectedIndexChanged and
                        // loads data.
                        this.FillInstrumentComboBox();
                    }
                    else if (IndexName == "Commodity Warehouse Report Historical")
                    {
                        // "~" is treated like an empty workspace value and leaves the defaults set
                        // above.
                        if (FromDate != null && FromDate != "" && FromDate != "~")
                        {
                            this.m_TPTextBoxFromDate.Text = FromDate;
                            m_stFilterCriteria.m_strFromdate = FromDate;
                        }
                        // A To date from the workspace replaces the default To date.
                        if (ToDate != null && ToDate != "" && ToDate != "~")
                        {
                            this.m_TPTextBoxToDate.Text = ToDate;
                            m_stFilterCriteria.m_strToDate = ToDate;
                        }
                        // Historical shows the symbol and date filter.
                        m_TPPanelFilter.Visible = true;
                        m_bIsHistoricalData = true;
                        // Runs after the dates are set, because selecting a symbol sends a request
                        // that reads the date boxes.
                        this.FillSymbolComboBox();
                    }
                }
                
                // Setting Checked raises each CheckedChanged handler, which applies the stored
                // visibility and float state.
                this.m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // Re-applies the stored scroll-bar choice and its check marks.
                this.SetScrollBars(this.ScrollBars);
                // Restores the heading text; TextChanged copies it back into m_strLabel.
                m_TxtBoxLabel.Text = m_strLabel;
                this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                // Asks for one net-change recolour on the next paint.
                this.m_bIsCellPaintingAllowed = true;
                // The workspace-restore flag lasts only for the duration of this method.
                m_bIsComingFromWorkSpace = false;

                // Marks the attributes as fully applied.
                m_bIsFirstTime = false;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, (short)ERROR_TYPE.ERROR);
            }

        }//end of SetAttributes
        #region TextBoxLabel
        /// <summary>
        /// used to set the background color of the label and to clear the
        /// standard label text everytime the user clicks the Title label
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The placeholder "ENTER HEADING HERE" is selected so that typing replaces it.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE")
                {
                    m_TxtBoxLabel.SelectAll();
                }
                // Menu colours show the heading is being edited; LostFocus restores the saved
                // colours.
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of m_TxtBoxLabel_MouseDown
        /// <summary>
        /// used to clear the text in the label when the user presses a key
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter ends editing by moving focus to the body, which raises LostFocus.
                if (e.KeyData == System.Windows.Forms.Keys.Return)
                {
                    // Focus leaves the text box so the saved label colours come back.
                    m_PanelBody.Focus();
                    return;
                }
                // The first key press clears the placeholder before the typed character is added.
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE")
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of m_TxtBoxLabel_KeyDown
        /// <summary>
        /// used to change the global variable
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // m_strLabel mirrors the heading text, so SetAttributes can restore it on the next
                // load.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of m_TxtBoxLabel_TextChanged
        /// <summary>
        /// used to restore the background color of the label after the
        /// user clicks on some other control
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the colours from the workspace settings; if none exist, the exception
                // is logged and the editing colours stay.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }

        }//end of m_TxtBoxLabel_LostFocus
        #endregion

        /// <summary>
        /// used to show/hide the Label depending on the parameters
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the heading panel and records the state in m_bIsLabelVisible.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of m_ToolStripMenuItemLabel_CheckedChanged


        /// <summary>
        /// Creates the key for the warehouse grid
        /// </summary>
        private void CreateKey()
        {

            try
            {
                // Starts empty; each row's key is built by the touchline CreateKey for that row's
                // instrument type.
                string l_strKey = "";
                string l_strExchangeSymbol = "";
                string l_strExchangeSymbolDesc = "";
                string l_strSeriesName = "";
                Int32 l_nSegmentId = 0;
                Int32 nInstType = 0;
                Int32 l_nFTCode = 0;

                // Cleared first so that keys and row entries from the previous load do not remain.
                m_objKey.Clear();
                m_objHashTable.Clear();
                // An empty data set, or a table with no rows, leaves both collections empty.
                if (m_objDataSet.Tables.Count != 0)
                {
                    // Rows are keyed only when table 0 holds at least one row.
                    if (m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        // The helper columns are added to the data table so the grid columns with
                        // the same DataPropertyName can bind to them.
                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }
                        // The row index is an Int16, which the hash entry stores as m_nRowID.
                        for (Int16 i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            //segment ID
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                            {
                                // Each field is read only if its column exists; otherwise the
                                // value from the previous row is kept.
                                l_nSegmentId = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSEGMENTID]);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                            {
                                nInstType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                            }
                            //Symbol
                            if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                            {
                                // The symbol is also copied into SymbolForChart for chart
                                // requests.
                                m_strSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sSymbol"]);
                                m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = m_strSymbol;
                            }
                            //grade description
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_DESCRIPTION))
                            {
                                // Grade description, grade code, trading type and instrument are
                                // read per row into form fields, so only the last row's values
                                // stay.
                                m_strGradeDescription = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SGRADE_DESCRIPTION]);
                            }
                            //grade code
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_CODE))
                            {
                                m_strGradeCode = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SGRADE_CODE]);
                            }
                            //Trading Type
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STRADINGTYPE))
                            {
                                m_strTradingType = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_STRADINGTYPE]);
                            }
                            //Instrument 
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                            {
                                m_strInstrument = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT]);
                            }
                            //FTCode
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                // The FT code is part of the key below.
                                l_nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                            }
                            //exchangeSymbol
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                            {
                                l_strExchangeSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL]);
                            }
                            //exchange symbol description
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                            {
                                l_strExchangeSymbolDesc = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION]);
                            }
                            // Picks the key builder from the row's instrument type; any other type
                            // leaves l_strKey from the previous row.
                            switch (nInstType)
                            {
                                case (int)COMMODITY_INSTRUMENT_TYPE.METALS:
                                    // A -1 from the key builder ends the whole method, leaving the
                                    // rows processed so far keyed and the rest not.
                                    if (-1 == TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey(l_nSegmentId, nInstType, l_nFTCode, Encoding.ASCII.GetBytes(l_strExchangeSymbol), ref l_strKey))
                                    {
                                        // Returns at once, so the remaining rows receive no key.
                                        return;
                                    }
                                    break;
                                case (int)COMMODITY_INSTRUMENT_TYPE.PLASTICS:
                                    if (-1 == TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey(l_nSegmentId, nInstType, l_nFTCode, Encoding.ASCII.GetBytes(l_strExchangeSymbol), ref l_strKey))
                                    {
                                        return;
                                    }
                                    break;
                                case (int)COMMODITY_INSTRUMENT_TYPE.STEEL:
                                    // STEEL rows are keyed with the same builder as PLASTIC rows.
                                    if (-1 == TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey(l_nSegmentId, nInstType, l_nFTCode, Encoding.ASCII.GetBytes(l_strExchangeSymbol), ref l_strKey))
                                    {
                                        return;
                                    }
                                    break;
                            }
                            // The series name is "LME " followed by the exchange symbol
                            // description, which the chart request carries.
                            l_strSeriesName = "LME " + l_strExchangeSymbolDesc;
                            // The key written into the row is what ProcessMessage, Get Quote and
                            // Chart read from the grid.
                            m_objDataSet.Tables[0].Rows[i]["Key"] = l_strKey;
                            m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = l_strSeriesName;
                            // Duplicate keys are subscribed only once.
                            if (!m_objKey.Contains(l_strKey))
                            {
                                m_objKey.Add(l_strKey);
                            }

                            // For a duplicate key the first row keeps the entry, so messages for
                            // that key update only that row.
                            if (!m_objHashTable.ContainsKey(l_strKey))
                            {
                                CCommodityWareHouseReport l_CCommodityWarehouseReport = new CCommodityWareHouseReport();
                                // The table row index; ProcessMessage uses it as the grid row
                                // index, which holds while the grid shows the table in its
                                // original order.
                                l_CCommodityWarehouseReport.m_nRowID = i;
                                // Net change is read directly; a row without nNetChange makes the
                                // conversion fail, and the outer catch ends the keying.
                                l_CCommodityWarehouseReport.m_dNetChng = Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["nNetChange"]);
                                m_objHashTable.Add(l_strKey, l_CCommodityWarehouseReport);
                            }

                            // Every cell that converts to a decimal 0 becomes DBNull, so a zero
                            // shows as blank; for example "0.00" becomes DBNull while "ABC" stays.
                            for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                            {                                
                                try
                                {
                                    // Non-numeric cells throw here and are skipped by the empty
                                    // inner catch.
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                                    {
                                        // Runs after the hash entry was made, so a zero net change
                                        // is still stored as 0 there while the cell becomes blank.
                                        m_objDataSet.Tables[0].Rows[i][j] = System.DBNull.Value;  //set zero to null 
                                    }
                                }
                                catch (Exception)
                                {
                                }

                            }
                        }


                    }
                }

            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateKey()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of CrateKey


        /// <summary>
        /// Checks for the max subscriptions if the max subscription exceed We retuns -1 
        /// </summary>
        ///  <returns>
        ///returns -1 if max subscription exceed 
        /// </returns>
        /// ///  <returns>
        ///returns 0 if max subscription doesn't exceed 
        /// </returns>
        private Int16 CheckIntegrity()
        {
            try
            {
                // Stays 0 for an instrument text that matches none of the three, so only the count
                // already sent is compared.
                Int32 l_nLmeInformationPerBCast = 0;
                // With no handler attached, the check falls through to the final return 0.
                if (GetWareHouseBCastRequestEvnt != null)
                {
                    Int32 l_nBCastSent = 0;
                    Int32 l_nMaxBCastLimit = 0;
                    // The handler fills the count already sent and the limit for the keys in
                    // m_objKey.
                    GetWareHouseBCastRequestEvnt(ref l_nBCastSent, ref l_nMaxBCastLimit, m_objKey);

                    // The count added per instrument comes from the instrument combo text.
                    if ("METAL" == m_TPInstrumentComboBox.Text)
                    {
                        l_nLmeInformationPerBCast = TERMINAL_WAREHOUSE_REPORT_METAL_BCAST_COUNT;
                    }
                    else if ("PLASTIC" == m_TPInstrumentComboBox.Text)
                    {
                        l_nLmeInformationPerBCast = TERMINAL_WAREHOUSE_REPORT_PLASTIC_BCAST_COUNT;
                    }
                    else if ("STEEL" == m_TPInstrumentComboBox.Text)
                    {
                        l_nLmeInformationPerBCast = TERMINAL_WAREHOUSE_REPORT_STEEL_BCAST_COUNT;
                    }
                    // -1 only when the total would exceed the limit; equal to the limit still
                    // passes.
                    if ((l_nBCastSent + (l_nLmeInformationPerBCast)) > l_nMaxBCastLimit)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CheckIntegrity()", ex.Message, (short)ERROR_TYPE.ERROR);
                // A failure counts as exceeding the limit, so no subscription is made.
                return -1;
            }
            // Reached only when no handler is attached.
            return 0;
        }//end of CheckIntegrity


        public short ProcessMessage(TickerPlant_Common.CGeneralMessage f_objGeneralMessage)
        {
            try
            {
                // Only the Daily report takes streamed updates; otherwise the method returns 0 at
                // once.
                if (IndexName == "Commodity Warehouse Report Daily")
                {
                    CCommodityWareHouseReport l_objCommodityWareHouse = new CCommodityWareHouseReport();
                    // Built as "segment|instrument type|FT code|exchange symbol" and compared with
                    // the keys CreateKey stored.
                    string l_strTotalKey = "";//LME has Total key
                    CTickerPlantLMETouchline l_objTPLMEBhavCopy = new CTickerPlantLMETouchline();
                    // A message that is not a touchline fails the cast; it is logged and -1 is
                    // returned.
                    l_objTPLMEBhavCopy = (CTickerPlantLMETouchline)f_objGeneralMessage;
                    // Trailing null characters are removed from the exchange symbol so it compares
                    // equal to the stored key.
                    l_strTotalKey = l_objTPLMEBhavCopy.m_objTickerPlantMsgHeader.m_nSegmentId + "|" + l_objTPLMEBhavCopy.m_objTickerPlantMsgHeader.m_nInstrumentType + "|" + l_objTPLMEBhavCopy.m_nFTCode + "|" + (CCommonFunctions.RemoveTrailingNullChar(l_objTPLMEBhavCopy.m_btExchangeSymbol));

                    // Messages whose key is not in m_objHashTable belong to other rows or windows
                    // and are ignored.
                    if (m_objHashTable.ContainsKey(l_strTotalKey))
                    {
                        string l_strInstrumentTypeString = "";
                        // Turns the message's segment and instrument type into a name to compare
                        // with the combo selection.
                        CCommonFunctions.GetStringForInstrument(l_objTPLMEBhavCopy.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTPLMEBhavCopy.m_objTickerPlantMsgHeader.m_nInstrumentType, ref l_strInstrumentTypeString);//To Get String for InstrumentType
                        // Messages for an instrument other than the one selected are ignored.
                        if (Convert.ToString(m_TPInstrumentComboBox.SelectedItem) == l_strInstrumentTypeString.ToUpper())
                        {
                            string sNum = "";
                            string l_strSegmentId = "";
                            string l_strInstType = "";
                            string l_str_FTCode = "";
                            string l_strExchangeSymbol = "";
                            double l_dBuyPrice = 0, l_dSellPrice = 0;
                            double l_dLastPrice = 0;
                            double l_dNetChng = 0;
                            double l_dOpenInterest = 0;
                            double l_dTotalVolumeTraded = 0;
                            double l_dTotalStock = 0;
                            Int32 l_nPrevTotalVolumeTraded = 0;
                            double l_dTotalRows = 0;


                            double conversionFactor = 0;
                            // PLASTIC prices are divided by 10 to the price multiplier; a
                            // multiplier of 2 gives 0.01, so 12345 becomes 123.45.
                            if ("PLASTIC" == l_strInstrumentTypeString.ToUpper())
                            {
                                // Computed as 1 / 10^m_nPriceMultiplier, so a multiplier of 0
                                // gives 1.
                                conversionFactor = 1 / Math.Pow(10, l_objTPLMEBhavCopy.m_nPriceMultiplier);
                            }
                            else
                            {
                                // Other instruments use the raw values.
                                conversionFactor = 1;
                            }


                            {
                                // Updates only when the grid holds rows; the key and row lookup
                                // follow.
                                if (this.m_dgvGridView.Rows.Count != 0)
                                {

                                    l_strSegmentId = Convert.ToString(l_objTPLMEBhavCopy.m_objTickerPlantMsgHeader.m_nSegmentId);
                                    l_strInstType = Convert.ToString(l_objTPLMEBhavCopy.m_objTickerPlantMsgHeader.m_nInstrumentType);
                                    l_str_FTCode = Convert.ToString(l_objTPLMEBhavCopy.m_nFTCode);
                                    l_strExchangeSymbol = Encoding.ASCII.GetString(CCommonFunctions.TrimByteArray(l_objTPLMEBhavCopy.m_btExchangeSymbol));

                                    // The key is rebuilt from the message parts, here with the
                                    // symbol trimmed by TrimByteArray.
                                    sNum = l_strSegmentId + Convert.ToString('|') + l_strInstType + Convert.ToString('|') + l_str_FTCode + Convert.ToString('|') + l_strExchangeSymbol;
                                    // The hash entry gives the grid row index stored by CreateKey
                                    // or by the last update.
                                    l_objCommodityWareHouse = (CCommodityWareHouseReport)m_objHashTable[sNum];
                                    short l_nRowIndex = l_objCommodityWareHouse.m_nRowID;



                                    // The row is updated only if its Key cell still equals this
                                    // key, which guards against a row that has moved.
                                    if (Convert.ToString(this.m_dgvGridView["Key", l_nRowIndex].Value) == sNum)
                                    {
                                        if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                                        {
                                            this.m_dgvGridView[TERMINAL_COLUMN_SSCRIP_NAME, l_nRowIndex].Value = Encoding.ASCII.GetString(CCommonFunctions.TrimByteArray(l_objTPLMEBhavCopy.m_btSymbol));
                                        }
                                        // Prices come from the first best bid/ask level.
                                        l_dBuyPrice = Convert.ToDouble(l_objTPLMEBhavCopy.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate);
                                        if (this.m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                        {
                                            // A zero scaled price is shown as blank; otherwise it
                                            // is formatted to four decimals.
                                            if (Convert.ToDouble(l_dBuyPrice * conversionFactor) != 0)
                                            {
                                                // For example, 1850.5 becomes "1850.5000".
                                                this.m_dgvGridView["nBestBuyPrice", l_nRowIndex].Value = Convert.ToDouble(l_dBuyPrice * conversionFactor).ToString("0.0000");
                                            }
                                            else
                                            {
                                                this.m_dgvGridView["nBestBuyPrice", l_nRowIndex].Value = System.DBNull.Value;
                                            }
                                        }
                                        // The ask rate is scaled and shown the same way as the
                                        // bid.
                                        l_dSellPrice = Convert.ToDouble(l_objTPLMEBhavCopy.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate);
                                        if (this.m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                        {
                                            if (Convert.ToDouble(l_dSellPrice * conversionFactor) != 0)
                                            {
                                                this.m_dgvGridView["nBestSellPrice", l_nRowIndex].Value = Convert.ToDouble(l_dSellPrice * conversionFactor).ToString("0.0000");
                                            }
                                            else
                                            {
                                                this.m_dgvGridView["nBestSellPrice", l_nRowIndex].Value = System.DBNull.Value;
                                            }
                                        }
                                        // The last traded rate goes to the opening-price column
                                        // after the same scaling and blank-on-zero rule.
                                        l_dLastPrice = Convert.ToDouble(l_objTPLMEBhavCopy.m_nLastTradedRate);
                                        if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPENING_PRICE))
                                        {
                                            if (Convert.ToDouble(l_dLastPrice * conversionFactor)!=0)
                                            {
                                                this.m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, l_nRowIndex].Value = Convert.ToDouble(l_dLastPrice * conversionFactor).ToString("0.0000");
                                            }
                                            else
                                            {
                                                this.m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, l_nRowIndex].Value = System.DBNull.Value;
                                            }
                                        }
                                        // Net change is scaled, formatted and coloured the same
                                        // way.
                                        l_dNetChng = Convert.ToDouble(l_objTPLMEBhavCopy.m_nNetChange);
                                        if (this.m_dgvGridView.Columns.Contains("nNetChange"))
                                        {
                                            if (Convert.ToDouble(l_dNetChng * conversionFactor)!=0)
                                            {
                                                this.m_dgvGridView["nNetChange", l_nRowIndex].Value = Convert.ToDouble(l_dNetChng * conversionFactor).ToString("0.0000");
                                            }
                                            else
                                            {
                                                this.m_dgvGridView["nNetChange", l_nRowIndex].Value = System.DBNull.Value;
                                            }

                                        }
                                        // Open interest is not scaled or formatted; zero is shown
                                        // as blank.
                                        l_dOpenInterest = Convert.ToDouble(l_objTPLMEBhavCopy.m_nOpenInterest);
                                        if (this.m_dgvGridView.Columns.Contains("nOpenInterest"))
                                        {
                                            // Written as a raw number rather than a formatted
                                            // string.
                                            if (l_dOpenInterest != 0)
                                            {
                                                this.m_dgvGridView["nOpenInterest", l_nRowIndex].Value = l_dOpenInterest;
                                            }
                                            else
                                            {
                                                this.m_dgvGridView["nOpenInterest", l_nRowIndex].Value = System.DBNull.Value;
                                            }
                                        }
                                        // Total volume traded is also used below to compute the
                                        // change against the previous figure.
                                        l_dTotalVolumeTraded = Convert.ToDouble(l_objTPLMEBhavCopy.m_nTotalVolumeTraded);
                                        if (this.m_dgvGridView.Columns.Contains("nTradedVolume"))
                                        {
                                            if (l_dTotalVolumeTraded != 0)
                                            {
                                                this.m_dgvGridView["nTradedVolume", l_nRowIndex].Value = l_dTotalVolumeTraded;
                                            }
                                            else
                                            {
                                                this.m_dgvGridView["nTradedVolume", l_nRowIndex].Value = System.DBNull.Value;
                                            }
                                        }

                                        if (this.m_dgvGridView.Columns.Contains("Key"))
                                        {
                                            this.m_dgvGridView["Key", l_nRowIndex].Value = sNum;
                                        }

                                        // Scaled last minus bid plus ask; for example last 100,
                                        // bid 99 and ask 101 give 102 in the opening-stock column.
                                        l_dTotalStock = (l_dLastPrice * conversionFactor) - (l_dBuyPrice * conversionFactor) + (l_dSellPrice * conversionFactor);
                                        if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPENING_STOCK))
                                        {
                                            if (Convert.ToDouble(l_dTotalStock) != 0)
                                            {
                                                this.m_dgvGridView[TERMINAL_COLUMN_NOPENING_STOCK, l_nRowIndex].Value = Convert.ToDouble(l_dTotalStock).ToString("0.0000");
                                            }
                                            else
                                            {
                                                this.m_dgvGridView[TERMINAL_COLUMN_NOPENING_STOCK, l_nRowIndex].Value = System.DBNull.Value;
                                            }
                                        }
                                        // The symbol for charting is refreshed from the message.
                                        if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                                        {
                                            this.m_dgvGridView["SymbolForChart", l_nRowIndex].Value = (CCommonFunctions.RemoveTrailingNullChar(l_objTPLMEBhavCopy.m_btSymbol));
                                        }

                                        

                                        // Starts from the message's previous volume, which the
                                        // branch below may replace with the grid value.
                                        l_nPrevTotalVolumeTraded = 0;
                                        if (l_objTPLMEBhavCopy.m_nPrevTotalVolumeTraded.ToString() != "")
                                            l_nPrevTotalVolumeTraded = l_objTPLMEBhavCopy.m_nPrevTotalVolumeTraded;

                                        //To handle TotalVolumeTraded resetting issues from LME-
                                        // message date is sunday or monday
                                        if (this.m_dgvGridView.Columns.Contains("Prev.C.WR.") && l_nPrevTotalVolumeTraded == l_dTotalVolumeTraded && System.DateTime.Today.ToString(LUT_DATE_FORMAT) != Convert.ToDateTime(ConvertToDateTime(l_objTPLMEBhavCopy.m_objTickerPlantMsgHeader.m_nMsgTimeStamp)).ToString(LUT_DATE_FORMAT))
                                        {
                                            //To handle issue: On weekly openning previous field having blank value
                                            if (this.m_dgvGridView["Prev.C.WR.", l_nRowIndex].Value != System.DBNull.Value && !string.IsNullOrEmpty(Convert.ToString(this.m_dgvGridView["Prev.C.WR.", l_nRowIndex].Value)))
                                            {
                                                // The grid's existing previous figure replaces the
                                                // message value, so the net change below uses it.
                                                l_nPrevTotalVolumeTraded = Convert.ToInt32(this.m_dgvGridView["Prev.C.WR.", l_nRowIndex].Value);
                                            }

                                            // A zero previous figure is shown as blank.
                                            if (l_nPrevTotalVolumeTraded != 0)
                                            {
                                                this.m_dgvGridView["Prev.C.WR.", l_nRowIndex].Value = l_nPrevTotalVolumeTraded;
                                            }
                                            else
                                            {
                                                this.m_dgvGridView["Prev.C.WR.", l_nRowIndex].Value = System.DBNull.Value;
                                            }
                                        }
                                        else
                                        {
                                            // In the normal case the message's previous figure is
                                            // written as is.
                                            if (this.m_dgvGridView.Columns.Contains("Prev.C.WR."))
                                            {
                                                if (l_nPrevTotalVolumeTraded != 0)
                                                {
                                                    this.m_dgvGridView["Prev.C.WR.", l_nRowIndex].Value = Convert.ToInt32(l_nPrevTotalVolumeTraded);
                                                }
                                                else
                                                {
                                                    this.m_dgvGridView["Prev.C.WR.", l_nRowIndex].Value = System.DBNull.Value;
                                                }
                                            }
                                        }
                                        //End To handle TotalVolumeTraded resetting issues from LME-
                                        if (l_nPrevTotalVolumeTraded != 0)
                                        {
                                            // Net change is total minus previous; for example,
                                            // 5200 - 5000 = 200.
                                            l_dTotalRows = Convert.ToInt32(l_dTotalVolumeTraded - l_nPrevTotalVolumeTraded);
                                        }
                                        else
                                        {
                                            l_dTotalRows = Convert.ToInt32(l_dTotalVolumeTraded - l_nPrevTotalVolumeTraded);
                                        }

                                        // The computed change is written when its column exists,
                                        // and a zero shows as blank.
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_NET_CHNG_C_WR))
                                        {
                                            // A zero difference is written as DBNull so the cell
                                            // shows blank.
                                            if (l_dTotalRows != 0)
                                            {
                                                this.m_dgvGridView[TERMINAL_COLUMN_N_NET_CHNG_C_WR, l_nRowIndex].Value = Convert.ToInt32(l_dTotalRows);
                                            }
                                            else
                                            {
                                                this.m_dgvGridView[TERMINAL_COLUMN_N_NET_CHNG_C_WR, l_nRowIndex].Value = System.DBNull.Value;
                                            }
                                        }
                                    }
                                    // Colours are set from the scaled net change; a zero leaves
                                    // the cell's current colour unchanged.
                                    if (this.m_dgvGridView.Columns.Contains("nNetChange"))
                                    {
                                        // Positive scaled values use the up colour and negative
                                        // ones the down colour.
                                        if (l_dNetChng * conversionFactor > 0)// original value of l_nRowIndex
                                        {
                                            m_dgvGridView["nNetChange", l_nRowIndex].Style.ForeColor = m_UpTickColor;
                                        }
                                        else if (l_dNetChng * conversionFactor < 0)
                                        {
                                            m_dgvGridView["nNetChange", l_nRowIndex].Style.ForeColor = m_DownTickColor;
                                        }
                                    }
                                    // The symbol cell gets the same underlined font as in
                                    // CellPainting.
                                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))//untill commodity settlement 
                                    {
                                        FontStyle l_objFontStyle = this.m_dgvGridView.Font.Style;
                                        if (!(Convert.ToString(l_objFontStyle).Contains("Underline")))
                                        {
                                            l_objFontStyle = this.m_dgvGridView.Font.Style | FontStyle.Underline;
                                        }
                                        if (null != m_objVisualSettingWorkSpace)
                                        {
                                            SetSymbolCellFont(m_dgvGridView.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_SSCRIP_NAME], m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, l_objFontStyle);
                                        }
                                        else
                                        {
                                            SetSymbolCellFont(m_dgvGridView.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_SSCRIP_NAME], m_strFontNamePainting, m_nFontSizePainting, l_objFontStyle);
                                            m_dgvGridView.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_SSCRIP_NAME].Style.ForeColor = Color.LightBlue;
                                        }
                                    }

                                    // Stores the new net change so the next full recolour pass
                                    // uses it.
                                    l_objCommodityWareHouse.m_nRowID = l_nRowIndex;
                                    l_objCommodityWareHouse.m_dNetChng = (l_dNetChng * conversionFactor);
                                    // Writes the updated entry back under the same key.
                                    m_objHashTable[sNum] = l_objCommodityWareHouse;

                                }
                                // Helper columns are hidden again after each update.
                                if (this.m_dgvGridView.Columns.Contains("Key"))
                                {
                                    this.m_dgvGridView.Columns["Key"].Visible = false;
                                }
                                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                                {
                                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                                }
                                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                                {
                                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                                }
                                // Last-update time from the message's time stamp, counted in
                                // seconds from the base date.
                                m_strLastUpdateTime = Convert.ToDateTime(ConvertToDateTime(l_objTPLMEBhavCopy.m_objTickerPlantMsgHeader.m_nMsgTimeStamp)).ToString("dd-MMMM-yyyy HH:mm");
                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                // The literal IST suffix is added only when the time-zone offset
                                // is 0.
                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                {
                                    m_strLastUpdateTime += " IST";
                                }

                                // The title shows the time only while the title is visible; the
                                // Tag always gets it.
                                if (IsTitleVisible == true)
                                {
                                    this.Text = "Commodity - Warehouse Report  " + m_strLastUpdateTime;
                                }
                                // Tag keeps the full title, which the title toggle and printing
                                // reuse.
                                this.Tag = "Commodity - Warehouse Report  " + m_strLastUpdateTime;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
                // Any failure while applying the message is logged and reported as -1.
                return -1;
            }
            // 0 also covers messages that were ignored.
            return (short)0;
        }//end

        /// <summary>
        /// used to initialize the DataTable which stores the Widecast data
        /// </summary>
        /// <returns>type short</returns>
        private short InitialiseDataTable(ref DataSet f_objWareHouseReportDataSet)
        {
            try
            {
                // Builds a table with the symbol, price, volume and helper columns and adds it to
                // the given data set.
                DataTable m_objTable = new DataTable();
                DataColumn objColName = new DataColumn(TERMINAL_COLUMN_SSCRIP_NAME);
                DataColumn m_objBid = new DataColumn(TERMINAL_COLUMN_NOPENING_STOCK);
                DataColumn objColBidQty = new DataColumn("nBestBuyPrice");
                DataColumn objColOffr = new DataColumn("nBestSellPrice");
                DataColumn objColOffrQty = new DataColumn(TERMINAL_COLUMN_NOPENING_PRICE);
                DataColumn objLTQ = new DataColumn("nNetChange");
                DataColumn objColNetChg = new DataColumn("nOpenInterest");
                DataColumn objColOpen = new DataColumn("nTradedVolume");
                DataColumn objColHigh = new DataColumn("Key");
                DataColumn objColLow = new DataColumn("SymbolForChart");
                DataColumn objColVal = new DataColumn("SeriesForChart");
                // Columns are added in this order: symbol, opening stock, bid, ask, opening price,
                // net change, open interest, volume, Key, SymbolForChart, SeriesForChart.
                m_objTable.Columns.AddRange(new DataColumn[] { objColName, m_objBid, objColBidQty, objColOffr, objColOffrQty, objLTQ, objColNetChg, objColOpen, objColHigh, objColLow, objColVal });
                // The table is appended, so a data set that already has tables keeps them ahead of
                // this one.
                f_objWareHouseReportDataSet.Tables.Add(m_objTable);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityWareHouseReport_Load()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
            // Returns 0 even after a logged failure.
            return 0;
        }//end of InitialiseDataTable

        /// <summary>
        /// This function detects form closing event.
        /// </summary>
        public void CFrmCommodityWareHouseReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Nothing is unsubscribed if no keys were subscribed.
                if (m_objDeleteKey.Count != 0)
                {
                    if (SendEventDelBCastRequestEvnt != null)
                    {
                        // Clearing the hash first makes any later message miss the key and be
                        // ignored.
                        m_objHashTable.Clear();
                        // Unsubscribes the last subscribed keys with the same broadcast type used
                        // to subscribe.
                        SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityWareHouseReport_Load()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }//end of CFrmCommodityWareHouseReport_FormClosing

        /// <summary>
        /// converst the seconds to datetime
        /// </summary>
        /// <param name="f_dblSeconds"></param>
        /// <returns></returns>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            // Returns an empty string if parsing or formatting fails; callers that convert it to a
            // date then throw.
            string l_nDateTime = "";
            try
            {
                // Base instant to which the seconds are added; for example, 3600 seconds gives
                // 01:00 on that base day.
                string start = "01/01/1980 00:00:00";
                // Formatted with INFOFEED_TRADE_DATE_FORMAT, which callers parse back with
                // Convert.ToDateTime.
                l_nDateTime = DateTime.Parse(start).AddSeconds(f_dblSeconds).ToString(INFOFEED_TRADE_DATE_FORMAT);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertToDateTime()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
            // Trimmed before returning so callers receive the text without surrounding spaces.
            return l_nDateTime.Trim();
        }//end of ConvertToDateTime


        /// <summary>
        /// Exports the symbols to a global Symbol List, which can be used in new segments also.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid exports nothing.
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                ArrayList l_objSymbolToMarketWatch = new ArrayList();
                // A shallow copy, so InsertMsgCode changes the copy and not the keys used for
                // subscription.
                l_objSymbolToMarketWatch = (ArrayList)m_objKey.Clone();
                if (l_objSymbolToMarketWatch.Count != 0)
                {
                    // Adds the message code to the copied list before it is exported.
                    CUIFunctions.InsertMsgCode(ref l_objSymbolToMarketWatch);
                    // Hands the copied keys to the market watch event.
                    fireEventExportToMarketWatch(l_objSymbolToMarketWatch);
                    l_objSymbolToMarketWatch.Clear();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }//end of m_ToolStripMenuItemExportToMarketWatch_Click

        /// <summary>
        /// For fires the chart event
        /// The Chart Window is opened
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs rows and more columns than HREF_COLUMN_COUNT, as for export.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= (int)GRID_COLUMN_COUNT.HREF_COLUMN_COUNT)
                {
                    return;
                }


                string l_strKey = "";
                string l_strSymbol = "";
                string l_strSeriesForChart = "";





                // The chart is for the row of the first selected cell.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // A right-click selects the cell under the pointer, so this is usually the
                    // clicked row.
                    int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    try
                    {
                        // Missing Key, SymbolForChart or SeriesForChart columns throw here; the
                        // exception is logged and no chart opens.
                        if (null != m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value && m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value != (object)"")
                        {
                            l_strKey = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value.ToString();
                        }
                        if (null != m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SymbolForChart"].Value && m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SymbolForChart"].Value != (object)"")
                        {
                            l_strSymbol = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SymbolForChart"].Value.ToString();
                        }
                        if (null != m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SeriesForChart"].Value && m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SeriesForChart"].Value != (object)"")
                        {
                            l_strSeriesForChart = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SeriesForChart"].Value.ToString();
                        }
                        // The key splits on '|' and its first part is read as the segment id; an
                        // empty key fails the conversion and stops the chart.
                        string[] l_strtemp = l_strKey.Split(new char[] { '|' });
                        int l_nSegmentId = 0;
                        // The segment id is parsed from the first part of the key.
                        l_nSegmentId = Convert.ToInt32(l_strtemp[0]);
                        switch (l_nSegmentId)
                        {
                            case (int)SEGMENT.LME:
                                l_strtemp[3].ToString();
                                break;

                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the failure and returns without opening a chart.
                        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
                        return;
                    }

                    // Opens the chart with the message type, view type, row key and series name.
                    fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strSeriesForChart); //For Current Chart
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }
        void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {

                // Only the right button prepares the context menu.
                if (e.Button == MouseButtons.Right)
                {
                    // Re-checks the export menu state before the menu shows.
                    m_ContextMenuStrip_Opening(null, null);
                    // Finds the cell under the pointer so that the menu commands act on that row.
                    DataGridView.HitTestInfo l_objHitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    // Header and blank areas return -1, and no cell is selected for them.
                    if (l_objHitTestInfo.RowIndex >= 0 && l_objHitTestInfo.ColumnIndex >= 0)
                    {
                        // The chart and Get Quote commands read the first selected cell, so this
                        // row becomes their target.
                        m_dgvGridView[l_objHitTestInfo.ColumnIndex, l_objHitTestInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }
        void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // A move with the left button held is passed on as a drag.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    // Passes the left-button move to m_DgvControl_MouseMove.
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseMove()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }

        /// <summary>
        /// For Get Quote
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs more columns than HREF_COLUMN_WITH_ADDITIONAL_INFO_COLUMN_COUNT as well as
                // at least one row.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= (int)GRID_COLUMN_COUNT.HREF_COLUMN_WITH_ADDITIONAL_INFO_COLUMN_COUNT)
                {
                    return;
                }

                // The token is always sent as 0; the key identifies the instrument.
                Int32 l_nToken = 0;
                string l_strKey = "";

                // The key comes from the row of the first selected cell.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // Row of the first selected cell.
                    int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        // A DBNull key gives an empty string, which the check below rejects.
                        l_strKey = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value.ToString();
                    }
                }
                // Without a key no quote is requested.
                if (l_strKey == "" || l_strKey == null)
                {
                    return;
                }

                // Requests the quote for this key.
                AttachGetQuoteEvent(this, l_strKey, l_nToken);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }//end of m_ToolStripMenuItemGetQuote_Click

        private void GridColorChange() //method to change the forecolor for the rows which were already populated
        {

            try
            {
                // Maps each net-change cell: the old up colour becomes the new up colour, the old
                // down colour becomes the new down colour, and any other colour becomes the row
                // fore colour.
                for (int i = 0; i <= this.m_dgvGridView.Rows.Count - 1; i++)
                {
                    if (this.m_dgvGridView.Columns.Contains("nNetChange"))
                    {
                        // Compares against the snapshot taken before the settings dialog opened.
                        if (m_UpTickOldColor == this.m_dgvGridView.Rows[i].Cells["nNetChange"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nNetChange"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == this.m_dgvGridView.Rows[i].Cells["nNetChange"].Style.ForeColor)
                        {

                            this.m_dgvGridView.Rows[i].Cells["nNetChange"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            // Cells in neither tick colour are reset to the new row fore colour.
                            this.m_dgvGridView.Rows[i].Cells["nNetChange"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }//end of GridColorChange

        private void CFrmCommodityWareHouseReport_VisibleChanged(object sender, EventArgs e)
        {
            // Recolours Daily net-change cells from their shown values; zero and blank cells keep
            // their colour.
            if (IndexName == "Commodity Warehouse Report Daily")
            {
                //To change the color when closed through Head option
                for (int i = 0; i <= this.m_dgvGridView.Rows.Count - 1; i++)
                {
                    // Blank cells are skipped, since converting DBNull to a double would fail.
                    if (this.m_dgvGridView.Columns.Contains("nNetChange") && this.m_dgvGridView.Rows[i].Cells["nNetChange"].Value != System.DBNull.Value)
                    {
                        // The shown value's sign picks the colour, independent of the hash entry.
                        if (Convert.ToDouble(this.m_dgvGridView.Rows[i].Cells["nNetChange"].Value) > 0)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nNetChange"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (Convert.ToDouble(this.m_dgvGridView.Rows[i].Cells["nNetChange"].Value) < 0)
                        {

                            this.m_dgvGridView.Rows[i].Cells["nNetChange"].Style.ForeColor = m_DownTickColor;
                        }
                    }
                }
            }
            // Helper columns are hidden on every visibility change.
            if (this.m_dgvGridView.Columns.Contains("Key"))
            {
                this.m_dgvGridView.Columns["Key"].Visible = false;
            }
            if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
            {
                this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }
            if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
            {
                this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
            }

            // The Daily report hides the date column.
            if (IndexName == "Commodity Warehouse Report Daily" && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
            {
                this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
            }

            // Failures in the request below are swallowed without logging.
            try
            {
                //To avoid invoking of process function twice when form is first loaded.
                if (this.Visible == true && m_bIsvisibleFirstTime == false)
                {
                    // Becoming visible again reloads the report with the current filters; being
                    // hidden sends nothing.
                    FormAndProcessRequest();
                }
                // Cleared after the first change, so later shows do reload.
                m_bIsvisibleFirstTime = false;
            }
            catch (Exception)
            {
            }
        }//end of CFrmCommodityWareHouseReport_VisibleChanged

        /// <summary>
        /// For Copy Object
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands this window to the copy-object event.
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)ERROR_TYPE.ERROR); 
            }
        }

        /// <summary>
        /// For Cut Object
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands this window to the cut-object event.
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (short)ERROR_TYPE.ERROR); 
            }
        }

        #region Commodity - Warehouse Report Historical / LME Report Filter

        /// <summary>
        /// Fills a combobox with exchange symbols for this report
        /// </summary>
        private void FillSymbolCombo()
        {
            try
            {
                // Binds the symbol combo to a copy of the data, so later changes to m_objDataSet
                // do not alter the list.
                DataSet l_objDataSet = new DataSet();
                // Copy replaces the empty data set created on the line above.
                l_objDataSet = m_objDataSet.Copy();
                // The old binding is cleared before new display and value members are set.
                m_TPComboBoxSymbol.DataSource = null;
                if (l_objDataSet.Tables.Count != 0)
                {
                    // Shows symbol names and returns exchange symbols as values.
                    m_TPComboBoxSymbol.DisplayMember = TERMINAL_COLUMN_SSCRIP_NAME;
                    m_TPComboBoxSymbol.ValueMember = TERMINAL_COLUMN_SEXCHANGE_SYMBOL;
                    // Bound only when the copy holds a table; otherwise the combo stays unbound.
                    m_TPComboBoxSymbol.DataSource = l_objDataSet.Tables[0];
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "FillSymbolCombo()", ex.Message, (short)ERROR_TYPE.ERROR);
            }

        }

        /// <summary>
        ///  To filter the report as per the parameters selected
        /// </summary>
        private void m_TPBtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Invalid dates show a message and stop here without a request.
                if (GetFilteredReportTypeInfo() == 0)
                {
                    // Apply starts from -1 so the request does not carry an old update time.
                    m_nLastUpdateTime = -1;
                    // The request reads the date boxes and symbol directly, so storing the
                    // criteria afterwards does not change it.
                    FormAndProcessRequest();
                    // The filter criteria keep the applied symbol and dates.
                    m_stFilterCriteria.m_strSymbol = this.m_TPComboBoxSymbol.Text;
                    m_stFilterCriteria.m_strFromdate = this.m_TPTextBoxFromDate.Text;
                    m_stFilterCriteria.m_strToDate = this.m_TPTextBoxToDate.Text;
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "FillSymbolCombo()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }
        
        /// <summary>
        /// To select 'From date' using Calender
        /// </summary>
        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so that a cancelled pick leaves it empty.
                m_strSelectedFromDate = "";

                // An existing calendar is reused, or replaced when the From box holds a date.
                if (m_objFrmCalenderFrom != null)
                {
                    // A calendar made from the box date opens on that date.
                    if (m_TPTextBoxFromDate.Text != "")
                    {
                        // The box text is parsed with Convert.ToDateTime; text it cannot parse
                        // throws and is logged.
                        m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxFromDate.Text));
                    }
                    m_objFrmCalenderFrom.Focus();
                    // Manual start position so the calendar opens at the mouse pointer.
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    // Modal, so CalenderDate is read only after the user closes the calendar.
                    m_objFrmCalenderFrom.ShowDialog();
                }
                else
                {
                    // For a first calendar with an empty box, the feed's current date is the
                    // start.
                    if (m_eventGetTimeStamp != null)
                        m_eventGetTimeStamp(ref m_nTimeStamp);
                    // Base date to which the feed's seconds are added to get today's date.
                    DateTime Start = DateTime.Parse("01/01/1980");
                    DateTime l_ObjCurrentDate = Start.AddSeconds(m_nTimeStamp);

                    // A date already in the box takes priority over the feed date.
                    if (m_TPTextBoxFromDate.Text != "")
                    {
                        m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxFromDate.Text));
                    }
                    else
                    {
                        // With an empty box the calendar opens on the feed's current date.
                        m_objFrmCalenderFrom = new CFrmCalender(l_ObjCurrentDate);
                    }
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();
                }
                // The picked date is read from the shared CalenderDate; a null value means nothing
                // is copied.
                if (CUIFunctions.CalenderDate != null)
                {
                    // The picked date goes to the box and to the filter criteria; no request is
                    // sent until Apply.
                    m_strSelectedFromDate = (CUIFunctions.CalenderDate);
                    m_TPTextBoxFromDate.Text = m_strSelectedFromDate;
                    m_stFilterCriteria.m_strFromdate = m_strSelectedFromDate;
                    // Focus returns to the From box after a pick.
                    m_TPTextBoxFromDate.Focus();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_Click()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }

        }
        
        /// <summary>
        /// To select 'To date' using Calender
        /// </summary>
        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first, as for the From date.
                m_strSelectedToDate = "";

                // Same reuse-or-recreate rule as the From calendar.
                if (m_objFrmCalenderTo != null)
                {
                    if (m_TPTextBoxToDate.Text != "")
                    {
                        m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxToDate.Text));
                    }
                    m_objFrmCalenderTo.Focus();
                    m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    m_objFrmCalenderTo.ShowDialog();
                }
                else
                {
                    // The feed date is the start when the box is empty.
                    if (m_eventGetTimeStamp != null)
                        m_eventGetTimeStamp(ref m_nTimeStamp);
                    DateTime Start = DateTime.Parse("01/01/1980");
                    DateTime l_ObjCurrentDate = Start.AddSeconds(m_nTimeStamp);

                    if (m_TPTextBoxToDate.Text != "")
                    {
                        m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxToDate.Text));
                    }
                    else
                    {
                        m_objFrmCalenderTo = new CFrmCalender(l_ObjCurrentDate);
                    }
                    m_objFrmCalenderTo.Focus();
                    m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    m_objFrmCalenderTo.ShowDialog();
                }
                // A non-null CalenderDate fills the To box and the filter criteria.
                if (CUIFunctions.CalenderDate != null)
                {
                    m_strSelectedToDate = (CUIFunctions.CalenderDate);
                    m_TPTextBoxToDate.Text = m_strSelectedToDate;
                    m_stFilterCriteria.m_strToDate = m_strSelectedToDate;
                    m_TPTextBoxToDate.Focus();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnToDate_Click()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }
        }

        /// <summary>
        /// Validates the filter when Enter is pressed in the 'From date' box
        /// </summary>
        private void m_TPTextBoxFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter only checks the dates and shows any error; it sends no request.
            if (e.KeyCode == Keys.Return)
            {
                // Validation only; the returned result is not used here.
                GetFilteredReportTypeInfo();
            }
        }

        /// <summary>
        /// Validates the filter when Enter is pressed in the 'To date' box
        /// </summary>
        private void m_TPTextBoxToDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Same check as the From box.
            if (e.KeyCode == Keys.Return)
            {
                GetFilteredReportTypeInfo();
            }
        }

        /// <summary>
        /// Moves the focus to the 'To date' button on Tab
        /// </summary>
        private void m_TPBtnFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab moves from the From button to the To button when that button is visible.
            if (e.KeyCode == Keys.Tab && m_TPBtnToDate.Visible)
            {
                m_TPBtnToDate.Focus();
            }
        }

        /// <summary>
        /// Moves the focus to the Apply button on Tab
        /// </summary>
        private void m_TPBtnToDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab moves from the To button to Apply when it is visible.
            if (e.KeyCode == Keys.Tab && m_TPBtnApply.Visible)
            {
                m_TPBtnApply.Focus();
            }
        }

        /// <summary>
        /// used to get Filtered Report Type Information according to selected exchange symbol and dates
        /// </summary>
        /// <returns>return short 0 if the filter is applied else return short -1</returns>
        private Int16 GetFilteredReportTypeInfo()
        {
            try
            {
                // Checks in order: both dates present, From within 30 days of today, neither date
                // after today, and From not after To; the first failure shows a message and
                // returns -1.
                if (this.m_TPTextBoxFromDate.Text == "")
                {
                    CTopMostMessageBox.Show("Please Select From Date", "Warehouse Report");
                    m_TPTextBoxFromDate.Focus();
                    return -1;
                }
                // An empty To box is checked only after the From box passes.
                if (this.m_TPTextBoxToDate.Text == "")
                {
                    CTopMostMessageBox.Show("Please Select To Date", "Warehouse Report");
                    m_TPTextBoxToDate.Focus();
                    return -1;
                }
                // Unparsable text throws; the catch logs it and returns -1.
                DateTime l_ObjFromDate = System.Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                DateTime l_objToDate = System.Convert.ToDateTime(m_TPTextBoxToDate.Text);

                // Refreshes the feed time so that "today" is the feed's current date.
                if (m_eventGetTimeStamp != null)
                    m_eventGetTimeStamp(ref m_nTimeStamp);

                // Today is the base date plus m_nTimeStamp seconds.
                DateTime Start = System.DateTime.Parse("01/01/1980");
                DateTime Curr = Start.AddSeconds(m_nTimeStamp);
                // Day difference between today and From, with times ignored.
                TimeSpan diff1 = (Curr).Date.Subtract((l_ObjFromDate).Date);
                // Counts both ends, so From 29 days back gives 30 and passes, while 30 days back
                // gives 31 and fails.
                if ((diff1.Days + 1) > 30)
                {
                    CTopMostMessageBox.Show("Difference between Current Date and From Date should not be more than 30 days", "Warehouse Report");
                    m_TPTextBoxFromDate.Focus();
                    return -1;
                }
                // From may not be after today.
                if (DateTime.Compare((Curr).Date, (l_ObjFromDate).Date) < 0)
                {
                    CTopMostMessageBox.Show("From Date Should Not Be Greater Than Current Date", "Warehouse Report");
                    m_TPTextBoxFromDate.Focus();
                    return -1;
                }
                // To may not be after today.
                if (DateTime.Compare((Curr).Date, (l_objToDate).Date) < 0)
                {
                    CTopMostMessageBox.Show("To Date Should Not Be Greater Than Current Date", "Warehouse Report");
                    m_TPTextBoxToDate.Focus();
                    return -1;
                }
                // From may not be after To.
                if (DateTime.Compare((l_objToDate).Date, (l_ObjFromDate).Date) < 0)
                {
                    CTopMostMessageBox.Show("From Date Should Not Be Greater Than To Date", "Warehouse Report");
                    m_TPTextBoxFromDate.Focus();
                    return -1;
                }

                // All checks passed.
                return 0;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetFilteredReportTypeInfo()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
                // A parse failure counts as an invalid filter.
                return -1;
            }
        }
        
        #endregion


        /// <summary>
        /// For close
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which unsubscribes the Daily keys.
            this.Close();
        }

        /// <summary>
        /// For minimize
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // The window is minimised before the flags are set.
            this.WindowState = FormWindowState.Minimized;
            // Records the minimised state for later Restore and Maximise commands.
            if (m_bMinimize == false)
                m_bMinimize = true;
            // Minimising clears the maximised flag.
            m_bMaximize = false;
        }//end of m_ToolStripMenuItemMinimize_Click

        /// <summary>
        /// For maximize
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared first, so the branch below always maximises.
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                    m_bMinimize = false;
                m_bMaximize = true;
                // Maximise(this) runs after the flags show maximised and not minimised.
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }//end of m_ToolStripMenuItemMaximize_Click

        /// <summary>
        /// For restore
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // A workspace-loaded window restores to its default size and location once; the flag
            // is then cleared.
            if (m_bCheckWorkSpaceLoad == true)
            {
                // Uses the default size and location recorded for the workspace.
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                // Cleared so later Restore commands use the normal rules below.
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // When not maximised, only a minimised window is acted on, and it is maximised.
                if (m_bMaximize == false)
                {
                    // A minimised, not maximised window is brought back maximised.
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    // A maximised window returns to its saved size and location.
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                    }
                    // Saved size and location are reapplied and the maximised flag is cleared.
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }//end of m_ToolStripMenuItemRestore_Click
        /// <summary>
        /// This method is used to fill the symbol combo box
        /// </summary>
        private Int16 FillSymbolComboBox()
        {
            try
            {
                // Asks for the METAL symbols of the LME segment to list in Historical mode.
                TickerPlant_Common.CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                System.Collections.ArrayList l_objSymbolArray = new System.Collections.ArrayList();
                // The header names the LME segment for the symbol request.
                l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (short)SEGMENT.LME;
                // Always METAL, matching the instrument that Historical requests use.
                l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)LME_INSTRUMENT_TYPE.METAL;
                // With no handler the list stays empty and -1 is returned below.
                if (this.m_eventGetLMESymbol != null)
                {
                    // The handler fills the symbol list by ref.
                    this.m_eventGetLMESymbol(l_objLorvaDexPortFolioInfo, ref l_objSymbolArray);
                }
                // Old entries are removed before the new list is added.
                m_TPComboBoxSymbol.Items.Clear();
                for (int nTmp = 0; nTmp < l_objSymbolArray.Count; nTmp++)
                {
                    m_TPComboBoxSymbol.Items.Add(Convert.ToString(l_objSymbolArray[nTmp]));
                }
                // Sorting is turned on after the items are added, so the list shows in order.
                m_TPComboBoxSymbol.Sorted = true;
                // No symbols means no selection and no request.
                if (this.m_TPComboBoxSymbol.Items.Count <= 0)
                    return -1;
                // A workspace symbol, unless empty or "~", is selected by text; otherwise the
                // first entry is.
                if ((Symbol != "") && (Symbol != null && Symbol != "~"))
                {
                    m_TPComboBoxSymbol.Text = Symbol;
                }
                else
                {
                    // Selecting index 0 raises SelectedIndexChanged, which sends the first
                    // Historical request.
                    m_TPComboBoxSymbol.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSymbolComboBox()", ex.Message, (short)ERROR_TYPE.CRITICAL_ERROR);
            }

            // Also returned after a logged failure.
            return 0;
        }//end of FillSymbolComboBox

        /// <summary>
        /// This method is used to send a new request as per the Exchange symbol selected 
        /// from the corresponding ComboBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Every change, including the selection made while filling the list, sends a request.
            m_stFilterCriteria.m_strSymbol = m_TPComboBoxSymbol.Text;
            // The new symbol starts from -1, not from the previous update time.
            m_nLastUpdateTime = -1;
            // Sends the request for the newly selected symbol.
            FormAndProcessRequest();
        }//end of m_TPComboBoxSymbol_SelectedIndexChanged
        /// <summary>
        /// To handle message if databse connection is build and call related information 
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // A lock is held while the background request fills the data set and the row keys are
            // built, so CallBackOnMainThread never binds or copies a half-filled table.
            lock (m_nLockVar)
            {
                // Sends m_stRequestStructure; the handler fills m_objDataSet by ref and may
                // replace it.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                // Keys are built only when the request returned tables.
                if (m_objDataSet.Tables.Count > 0)
                {
                    // CreateKey fills m_objKey and m_objHashTable before the callback subscribes
                    // them.
                    CreateKey();
                }
            }
        }

        /// <summary>
        /// To call if thread is complete 
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // Binds the loaded data, sets the last-update text and, for Daily, swaps the
            // subscription; failures are logged.
            try
            {

                {

                    // A null data set skips binding, titles and subscription.
                    if (m_objDataSet != null)
                    {
                        // Same lock as the asynchronous step, so the table is not bound while it
                        // is still being filled.
                        lock (m_nLockVar)
                        {
                            if (m_objDataSet.Tables.Count > 0)
                            {
                                // Binds table 0; with AutoGenerateColumns off, only the profile
                                // columns are shown.
                                this.m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                // The backup copy is taken when the data is bound, so the details
                                // list sees this load.
                                m_objDataSetBKP = m_objDataSet.Copy();
                                // Helper columns are hidden after each bind.
                                if (this.m_dgvGridView.Columns.Contains("Key"))
                                {
                                    this.m_dgvGridView.Columns["Key"].Visible = false;
                                }
                                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                                {
                                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                                }
                                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                                {
                                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                                }

                                // The Daily report hides the date column.
                                if (IndexName == "Commodity Warehouse Report Daily" && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                                {
                                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                                }

                                // The time fields are read only when table 0 has rows and a second
                                // table has a row.
                                if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    // MaxTimeStamp is stored only when it is present and not
                                    // blank.
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp") && Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "" && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null)
                                    {
                                        // Stored for tag 1195 in the next Daily request.
                                        m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                    }

                                    // MaxDateTime sets the last-update text; a blank value clears
                                    // it.
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                        {
                                            // Historical shows MaxDateTime as is, with the literal
                                            // IST suffix.
                                            if (IndexName == "Commodity Warehouse Report Historical")
                                            {
                                                // Formatted as "dd-MMMM-yyyy HH:mm".
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).ToString("dd-MMMM-yyyy HH:mm");
                                                m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime + " IST";
                                            }
                                            else
                                            {
                                                // Daily adds the time-zone offset in seconds before
                                                // formatting.
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;
                                                // IST is added only when the offset is 0.
                                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                                {
                                                    m_strLastUpdateTime += " IST";
                                                }

                                            }
                                        }
                                        else
                                        {
                                            // A blank MaxDateTime clears the update text.
                                            m_strLastUpdateTime = "";
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // With no table, the helper columns are still hidden.
                                if (this.m_dgvGridView.Columns.Contains("Key"))
                                {
                                    this.m_dgvGridView.Columns["Key"].Visible = false;
                                }
                                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                                {
                                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                                }
                                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                                {
                                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                                }
                                if (IndexName == "Commodity Warehouse Report Daily" && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                                {
                                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                                }

                            }
                            // The title is updated only while it is visible; the Tag is always
                            // updated.
                            if (IsTitleVisible == true)
                            {
                                if (IndexName == "Commodity Warehouse Report Daily")
                                {
                                    this.Text = "Commodity - Warehouse Report" + (m_strLastUpdateTime);
                                }
                                else if (IndexName == "Commodity Warehouse Report Historical")
                                {
                                    this.Text = "LME Report - Warehouse" + (m_strLastUpdateTime);
                                }
                            }
                            // The Tag takes the same text as the title, including the update time.
                            if (IndexName == "Commodity Warehouse Report Daily")
                            {
                                this.Tag = "Commodity - Warehouse Report" + (m_strLastUpdateTime);
                            }
                            else if (IndexName == "Commodity Warehouse Report Historical")
                            {
                                this.Tag = "LME Report - Warehouse" + (m_strLastUpdateTime);
                            }
                            // Only the Daily report subscribes to broadcasts.
                            if (IndexName == "Commodity Warehouse Report Daily")
                            {
                                // The previous keys are unsubscribed before the new ones are
                                // subscribed.
                                if (m_objDeleteKey.Count != 0 && SendEventDelBCastRequestEvnt != null)
                                {
                                    SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                                }
                                // The list is cleared and then filled with the new keys further
                                // down.
                                m_objDeleteKey.Clear();
                                // Over the limit, the keys are dropped, the grid is unbound, a
                                // warning is shown and nothing is subscribed.
                                if (-1 == CheckIntegrity())
                                {
                                    // Dropping the keys means nothing is subscribed or exported
                                    // for this load.
                                    m_objKey.Clear();
                                    // The grid is emptied so no rows show without live updates.
                                    this.m_dgvGridView.DataSource = null;
                                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    // Leaves m_objDeleteKey empty, so closing the form sends no
                                    // unsubscribe.
                                    return;
                                }

                                // The new keys are recorded so the next load or close can
                                // unsubscribe them.
                                for (int nTmp = 0; nTmp < m_objKey.Count; nTmp++)
                                {
                                    m_objDeleteKey.Add(Convert.ToString(m_objKey[nTmp]));
                                }
                                // Subscribes the new keys with the control broadcast type.
                                if (this.SendEventBCastRequestEvnt != null)
                                    this.SendEventBCastRequestEvnt(this, m_objKey, TERMINAL_CONTROL_BCAST_TYPE);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, (short)ERROR_TYPE.ERROR);
            }
        }

        /// <summary>
        /// this method is binded to the grid keypress event. It searches the
        /// typed symbol in the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typing in the grid jumps to a symbol matching the typed text in the symbol
                // column; failures are ignored.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, TERMINAL_COLUMN_SSCRIP_NAME);
            }

            catch (Exception)
            {
            }
        }
       
    }
}
