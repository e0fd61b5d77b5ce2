/*
 * Shows a live LME summary grid with one row for each metal the user ticks in the symbol check
 * box. Apply turns the ticked metals into m_ArrayListCheck and a filter string. The base class's
 * async cycle then runs ProcessFunctionAsync off the UI thread to fill m_objDataSet and build
 * subscription keys, and CallBackOnMainThread binds the grid, drops the previous broadcast keys,
 * checks the subscription limit and subscribes the new keys. Ticks arrive through ProcessMessage,
 * which routes each one by the shape of its exchange symbol to an Update method; that method
 * writes text into the row whose index matches the metal's position in m_ArrayListCheck. The rest
 * keeps column profiles, visual settings, the heading label, zoom, scroll bars and window state in
 * step with the base form's stored fields.
 */
namespace TickerPlant_UI
{
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Text;
    using System.Text.RegularExpressions;
    using TickerPlant_Common;
    using FennoRel;
    using TickerPlant_Tullett;
    using System.Web.Services.Protocols;
    using TickerPlant_LME;

    /// <summary>
    /// Creates a Window to display LME Summary Report
    /// </summary>
    public partial class CFrmLMESummaryReport : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Lock shared by ProcessFunctionAsync on the worker thread and CallBackOnMainThread on the
        /// UI thread. It stops the grid from being bound to m_objDataSet while RaiseBaseEvent is
        /// still filling it, and stops CreateKey from rewriting m_objKey while the callback reads
        /// it. Replacing this object between the two calls would let them lock different objects.
        /// </summary>
        private object m_nLockVar = new object( );

        /// <summary>
        /// The handler reports, through the two ref counters, how many broadcasts are already in
        /// use and the allowed maximum for the keys about to be requested. CheckIntegrity compares
        /// the two and refuses the subscription when the count is above the limit.
        /// </summary>
        public delegate void GetLMECashPriceBCastRequest( ref int f_nBCastSent,
                                                           ref int f_nMaxBCastLimit,
                                                           ArrayList  f_ArrayListKeys );
        // Start : Event to notify FrmMain about Cash Price Group Request
        public event GetLMECashPriceBCastRequest GetLMECashPriceBCastRequestEvnt;
        // End : Event to notify FrmMain about Cash Price Request

        private System.ComponentModel.IContainer components;
        private Panel m_PanelGridView;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private Panel m_PanelHeader;
        private DataGridViewControl m_dgvGridView;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private Panel m_PanelBody;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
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
        /// Check list of metals. Item 0 is ALL and items 1 to 10 are the metals added by
        /// FillSymbolCombo. Each item's Value is its position in the list, which SetItemChecked
        /// relies on.
        /// </summary>
        private CTickerPlantCheckComboBoxMVT m_TPComboBoxSelectSymbol;
        private Button m_BtnApply;
        private CTickerPlantLabel m_LabelSymbol;

        // Declaration Of Global Variable 
        private const int TERMINAL_WAREHOUSE_REPORT_METAL_BCAST_COUNT = 10;
        private const int TERMINAL_WAREHOUSE_REPORT_PLASTIC_BCAST_COUNT = 2;
        private const int TERMINAL_WAREHOUSE_REPORT_STEEL_BCAST_COUNT = 2;
        /// <summary>
        /// True only while SetAttributes runs; that method sets it at the start and clears it at
        /// the end.
        /// </summary>
        private bool m_bIsFirstTime = false; 
        /// <summary>
        /// Built on the UI thread by FormAndProcessRequest and read on the worker thread by
        /// ProcessFunctionAsync, so it must be fully assigned before StartAsyncProcess is called.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Set by SetAttributes when a column profile was already supplied, which means the window
        /// is being rebuilt from a saved workspace. SetAttributes clears it again before returning.
        /// </summary>
        public bool m_bIsComingFromWorkSpace = false;
        public string m_strInstrumentComboText = ""; 
        public string m_strFormName = "CFrmLMESummaryReport"; 
        
        /// <summary>
        /// Filled by RaiseBaseEvent through its ref parameter. Table 0 is bound to the grid, and
        /// table 1, when present, may carry a MaxDateTime value used in the title.
        /// </summary>
        DataSet m_objDataSet = new DataSet( );
        private string m_strInstrumentType = "";
        private const int TERMINAL_CONTROL_BCAST_TYPE = 1;
        /// <summary>
        /// Title suffix of the form "   LUT : &lt;time&gt;", plus " IST" when the time zone offset
        /// is 0. ProcessMessage and CallBackOnMainThread append it to the window text.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Font name and size the grid currently uses. Zoom and newly applied visual settings keep
        /// them in step with the grid font.
        /// </summary>
        private string m_strFontNamePainting = "Verdana";
        private float m_nFontSizePainting = 8;
        private string m_strGradeDescription = "";
        private string m_strGradeCode = "";
        private string m_strTradingType = "";
        private string m_strInstrument = "";
        private string m_strSymbol = "";
        /// <summary>
        /// When false, m_objFrmUISelectFields_m_eventApplySelectFields hides the date column and
        /// m_dgvGridView_CellPainting returns at once. When true, the date column is shown after
        /// fields are applied.
        /// </summary>
        private bool m_bIsHistoricalData = false;
        private bool m_bIsCellPaintingAllowed;

        /// <summary>
        /// Colours from the last applied visual settings. The up and down tick colours paint
        /// nNetChange cells, and the row fore colour is the fallback GridColorChange uses.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_RowBackColor;
        private Color m_AlternatingBackColor;
        private Color m_RowForeColor;
        private Color m_AlternatingForeColor;
        /// <summary>
        /// Tick colours captured by FillSettingStructure when the settings dialog opens.
        /// GridColorChange uses them to tell which cells carried the old up or down colour and
        /// repaint those cells with the new one.
        /// </summary>
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;
        /// <summary>
        /// Select Fields dialog, created on each menu click and disposed once its ShowDialog call
        /// returns.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Grid font size rounded to a whole number by the zoom buttons, which step it by 2.
        /// </summary>
        private int m_nCurrentFont;
        private Size l_ObjRestoreSize;
        private Point l_objLocation;
        
        // Start: To Store Keys 
        ArrayList m_objKey = new ArrayList( );
        /// <summary>
        /// Keys subscribed by the last successful CallBackOnMainThread. They are sent as a delete
        /// request on Apply, on the next callback and on closing, so the feed stops sending data
        /// for metals that are no longer shown. m_objKey holds the keys just built by CreateKey.
        /// </summary>
        ArrayList m_objDeleteKey = new ArrayList( );
        ArrayList m_objKeyArrayList = new ArrayList( );
        ArrayList m_objArrayKeyCollection = new ArrayList( );  
        // End: To Store Keys 
        Hashtable m_objHashTable = new Hashtable( ); 
        
        // Message Type - '1' For Fetch data from Database
        private int m_nMsgType = TERMINAL_CONTROL_BCAST_TYPE;  
        // View Type - Compact Chart
        private string m_strViewType = "CompactChart";
        //TimeStamp
        private long m_nLastUpdateTime = -1;

        // Declare Event 
        public delegate void SendEventBCastRequest( IGeneralUIWindow f_objWindow,
                                                     ArrayList f_objKey,
                                                     short f_nControlBCastType); 
        /// <summary>
        /// Raised by CallBackOnMainThread with this window, the new key list and
        /// TERMINAL_CONTROL_BCAST_TYPE to start live updates for the keys just built.
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt;

        public delegate void SendEventDelBCastRequest( ArrayList f_objKey,
                                                       short f_nControlBCastType);
        /// <summary>
        /// Raised with m_objDeleteKey from Apply, FormClosing and CallBackOnMainThread to stop the
        /// broadcasts of keys that are no longer wanted.
        /// </summary>
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;

        /// <summary>
        /// The handler fills the ref list with LME symbols matching the segment and instrument type
        /// set on the portfolio header it receives. FillSymbolComboBox raises it.
        /// </summary>
        public delegate void m_objGetLMESymbolForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo,
                                                                ref ArrayList f_nArraySymbol);
        public event m_objGetLMESymbolForMarketDepth m_eventGetLMESymbol; 
        /// <summary>
        /// Deep copy of m_objDataSet, taken on the UI thread after each bind, so it stays as it was
        /// when the next async fetch refills m_objDataSet.
        /// </summary>
        DataSet m_objDataSetBKP = new DataSet();
        /// <summary>
        /// Tags of the ticked metals in combo order, without ALL. This list decides the filter sent
        /// to the server, the keys built by CreateKey and the grid row each tick is written to, so
        /// row N of the returned table must belong to entry N.
        /// </summary>
        public ArrayList m_ArrayListCheck = new ArrayList();

        /// <summary>
        /// InitializeComponent has to come first because every following line reads the grid or the
        /// size it creates. m_nWidth and m_nHeight come from the base form. The grid's starting Y
        /// position and the window size are recorded for later layout and title toggling. Any
        /// failure is logged, and the form stays as the designer built it.
        /// </summary>
        public CFrmLMESummaryReport( )
        {
            this.InitializeComponent( );
            try
            {
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight );

                this.SetGridProperties(this.m_dgvGridView, false);
                this.SetUIChartAndMarketWatchProperties(true, true, true, true);
                this.m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
                m_objSavedWindowSize = this.Size;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmCommodityWareHouseReport()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the context menu before the base form releases its
            // own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls of the window
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmLMESummaryReport));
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
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_LabelSymbol = new FennoRel.CTickerPlantLabel();
            this.m_TPComboBoxSelectSymbol = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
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
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(199, 268);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(198, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(198, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.H)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_LabelSymbol);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxSelectSymbol);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(830, 32);
            this.m_PanelHeader.TabIndex = 17;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(279, 5);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(55, 23);
            this.m_BtnApply.TabIndex = 27;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelSymbol.Location = new System.Drawing.Point(73, 10);
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new System.Drawing.Size(48, 13);
            this.m_LabelSymbol.TabIndex = 26;
            this.m_LabelSymbol.Text = "Symbol :";
            // 
            // m_TPComboBoxSelectSymbol
            // 
            this.m_TPComboBoxSelectSymbol.CheckOnClick = true;
            this.m_TPComboBoxSelectSymbol.DisplayMember = "Name";
            this.m_TPComboBoxSelectSymbol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPComboBoxSelectSymbol.DropDownHeight = 1;
            this.m_TPComboBoxSelectSymbol.FormattingEnabled = true;
            this.m_TPComboBoxSelectSymbol.IntegralHeight = false;
            this.m_TPComboBoxSelectSymbol.Location = new System.Drawing.Point(121, 5);
            this.m_TPComboBoxSelectSymbol.MaxDropDownItems = 15;
            this.m_TPComboBoxSelectSymbol.Name = "m_TPComboBoxSelectSymbol";
            this.m_TPComboBoxSelectSymbol.ShowSelection = false;
            this.m_TPComboBoxSelectSymbol.Size = new System.Drawing.Size(154, 22);
            this.m_TPComboBoxSelectSymbol.TabIndex = 25;
            this.m_TPComboBoxSelectSymbol.Text = "--Select--";
            this.m_TPComboBoxSelectSymbol.ValueSeparator = ", ";
            this.m_TPComboBoxSelectSymbol.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxSelectSymbol_ItemCheck);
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
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(830, 284);
            this.m_PanelBody.TabIndex = 20;
            // 
            // CFrmLMESummaryReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 307);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmLMESummaryReport";
            this.Text = "LME Report - Summary";
            this.Load += new System.EventHandler(this.CFrmCommodityWareHouseReport_Load);
            this.VisibleChanged += new System.EventHandler(this.CFrmCommodityWareHouseReport_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmCommodityWareHouseReport_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCommodityWareHouseReport_KeyDown);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }
  
        /// <summary>
        /// Fixed identifier of this window type, returned through IGeneralUIWindow whatever the
        /// window's title or tag is.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmLMESummaryReport";
        }

        /// <summary>
        /// Current bounds of the window, returned through IGeneralUIWindow.
        /// </summary>
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        /// <summary>
        /// Event Fires on Click of Visual Settings
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
      {
          // Opens the settings dialog modally, seeded by FillSettingStructure with the grid's
          // current look; FillSettingStructure also snapshots the tick colours that
          // GridColorChange later compares against. The chosen settings come back through
          // m_objVisualSettings_SetNewVisualSettings, which closes the dialog itself and so ends
          // ShowDialog.
          try
          {
              if (m_dgvGridView != null)
              {
                  m_objVisualSettings = new CFrmUIVisualSettings( );
                  m_objVisualSettings.Owner = this;
                  m_objVisualSettings.SetVisualSettings(FillSettingStructure( ));
                  m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                          
                  m_objVisualSettings.TopMost = true;
                  m_objVisualSettings.ShowDialog( );
              }
          }
          catch (Exception e2)
          {
              TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", e2.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
          }
        }

        /// <summary>
        /// To set Visaul Settings
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies a stored settings structure at start-up. Unlike
            // m_objVisualSettings_SetNewVisualSettings, it falls back to defaults where a label
            // colour is Color.Empty or the label font is missing or has size 0. It leaves the
            // column header colours untouched when they are Empty.
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font fontGrid = new Font(f_objVisualSettings.m_strFontName,
                                                  f_objVisualSettings.m_nFontSize,
                                                  f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = fontGrid;

                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                if (f_objVisualSettings.m_stLblBackColor != Color.Empty)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSettings.m_stLblForeColor != Color.Empty)
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // A null font name or a zero size means no label font was stored. The fallback is
                // Tahoma at 12 points with style value 1, which FontStyle defines as Bold.
                if (f_objVisualSettings.m_strLblFontName == null ||
                    f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font fontLab = new System.Drawing.Font("Tahoma", System.Convert.ToSingle("12"), (System.Drawing.FontStyle)(System.Convert.ToInt32("1")));
                    this.m_TxtBoxLabel.Font = fontLab;
                }
                else
                {
                    Font fontLab = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName,
                                    f_objVisualSettings.m_nLblFontSize,
                                    f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = fontLab;
                }

                if (f_objVisualSettings.m_objColumnBackColor != Color.Empty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (f_objVisualSettings.m_objColumnForeColor != Color.Empty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                //When Label Heights are changed in the Visual Settings panel
                //the height of the panel follows the label.
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;

            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", e.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// To Fill Visual Setting Structure
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Copies the grid's and the label's current appearance into a new structure for the
            // settings dialog. Font size is read from DefaultCellStyle, while font name and style
            // come from the grid Font. On an exception, the structure is returned with whatever
            // fields were set before the failure.
            CVisualSettingStructure objVisualSettingStructure = new CVisualSettingStructure();
            try
            {
                //Row Color
                objVisualSettingStructure.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                //Alternate Row BackColor
                objVisualSettingStructure.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                //Foreground Color
                objVisualSettingStructure.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                //Font Name
                objVisualSettingStructure.m_strFontName = this.m_dgvGridView.Font.Name;
                //FontSize
                objVisualSettingStructure.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
                //FontStyle
                objVisualSettingStructure.m_nFontStyle = this.m_dgvGridView.Font.Style;
                //Gridline Type
                objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
                //GridLine Color
                objVisualSettingStructure.m_stGridColor = this.m_dgvGridView.GridColor;

                objVisualSettingStructure.m_stColorDownTick = m_DownTickColor;
                //ColorUpTick
                objVisualSettingStructure.m_stColorUpTick = m_UpTickColor;

                // Remembered here, before the user can pick new colours, so GridColorChange can
                // later map cells painted in these colours to the new ones.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;

                //Column Header ForeGround Color
                objVisualSettingStructure.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                //Column Header BackGround Color
                objVisualSettingStructure.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                //Label BackColor
                objVisualSettingStructure.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                //Label ForeColor
                objVisualSettingStructure.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                //Label Font Name
                objVisualSettingStructure.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                //Label Font Size
                objVisualSettingStructure.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                //Label Font Style
                objVisualSettingStructure.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;

            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", e.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
            return objVisualSettingStructure;
        }

        /// <summary>
        /// Get New Visual Setting
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings,bool f_bSave)
        {
            try
            {
                // Applies the dialog's choices directly, with no Empty fallbacks. It then
                // recolours ticks, records the structure as the workspace settings and closes the
                // dialog. When f_bSave is true, it also writes the settings under this window's
                // Name.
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
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font fontGrid = new Font(f_objVisualSettings.m_strFontName,
                                         f_objVisualSettings.m_nFontSize,
                                         f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = fontGrid;
                // The painting font fields are cleared and then set from the new grid font, so
                // later painting uses the chosen name and size.
                this.m_strFontNamePainting = "";
                this.m_nFontSizePainting = 0;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

                this.m_TxtBoxLabel.BackColor =f_objVisualSettings.m_stLblBackColor ;
                this.m_TxtBoxLabel.ForeColor =f_objVisualSettings.m_stLblForeColor;
                this.m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName,
                                                               f_objVisualSettings.m_nLblFontSize,
                                                                f_objVisualSettings.m_nLblFontStyle);
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
                // Must run after m_UpTickColor and m_DownTickColor are updated above, because it
                // recolours cells from the old snapshot colours to these new values.
                GridColorChange();
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // m_objVisualSettings is the dialog opened by the Visual Settings menu; closing it
                // here ends that dialog's ShowDialog call.
                m_objVisualSettings.Close();
                // Cell painting is allowed again once the new fonts and colours are in place.
                m_bIsCellPaintingAllowed = true;

                if (f_bSave)
                {
                    this.WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", e.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// This function is used to update column profile
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Rebuilds every grid column from the profile. The first m_nNoOfSelectedColumns
                // attributes each become a column whose name, header text and bound property come
                // from ASCII byte arrays, with width and alignment copied over. With
                // AutoGenerateColumns off, binding a table later fills only these columns and
                // ignores any other table fields.
                this.m_dgvGridView.Columns.Clear();
                this.m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    this.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                                                   Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    // Columns were cleared above, so index i is the column just added. For
                    // example, with 3 selected columns the profile columns sit at indexes 0 to 2.
                    if (!m_bIsSortingAllowed)
                    {
                        this.m_dgvGridView .Columns [i ].SortMode = DataGridViewColumnSortMode.NotSortable ;
                    }
                }
               
                // SeriesForChart is added when the profile does not list it, 80 pixels wide and
                // right aligned, so the Chart command can read it from every row. Callers hide it
                // after binding.
                if (!this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    this.m_dgvGridView.Columns.Add("SeriesForChart", "SeriesForChart");
                    this.m_dgvGridView.Columns["SeriesForChart"].DataPropertyName = "SeriesForChart";
                    this.m_dgvGridView.Columns["SeriesForChart"].Width = 80;
                    this.m_dgvGridView.Columns["SeriesForChart"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.m_dgvGridView.Columns["SeriesForChart"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    
                    if (!m_bIsSortingAllowed)
                    {
                        this.m_dgvGridView.Columns["SeriesForChart"].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
               
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", e.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// Event Fires on Select Field
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the live column layout as the current profile, loads the stored default
                // for this window Name, and shows both in the Select Fields dialog. The user's
                // choice is applied by m_objFrmUISelectFields_m_eventApplySelectFields while the
                // dialog is open. The dialog is disposed once ShowDialog returns.
                CUIColumnInfo objUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objUIColumnInfo);
                m_objColumnInfo = objUIColumnInfo;
                CUIColumnInfo objUIColumnInfoDefault = new CUIColumnInfo();
                ReturnDefaultProfile(ref objUIColumnInfoDefault, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(objUIColumnInfoDefault, m_objColumnInfo, this);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// Event Fires on Save Column Profile
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the grid from m_objColumnInfo and reads the rebuilt layout back, so the
                // saved profile matches what is on screen, then writes it under this window Name.
                // The rebuild leaves the helper columns visible, so they are hidden afterwards.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                CUIColumnInfo objUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objUIColumnInfo);
                m_objColumnInfo = objUIColumnInfo;

                WriteXmlUISettings(Name, m_objColumnInfo);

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

                // The date column is hidden only when the base IndexName is the Daily warehouse
                // report name.
                if (this.IndexName == "Commodity Warehouse Report Daily")
                {
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                    {
                        this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                    }
                }
                TickerPlant_Common.CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// Applies the fields chosen in the Select Fields window
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The table is rebound because UpdateColumnProfileInGridView cleared all columns.
                // The helper columns are hidden again, and m_bIsHistoricalData decides whether the
                // date column shows.
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (this.m_objDataSet.Tables.Count > 0)
                {
                    this.m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
                }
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
                m_bIsCellPaintingAllowed = true;
                // Calling the Apply handler re-reads the ticked metals and requests the report
                // again, so the new columns get fresh data and fresh subscriptions.
                m_BtnApply_Click(null, null);
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", e.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// Event Fires On Export To Excel
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the grid as CSV through the base helper, passing the report name for
                // both title arguments.
                this.OpenExcelForCsvvString(m_dgvGridView, this, "LME Report - Summary","LME Report - Summary", "");
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }
        
        /// <summary>
        /// Event Fires On Print Preview
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                string strHeader = "LME Report - Summary";
                // SetAttributes and ProcessMessage set Tag to the plain report title. If Tag is
                // still null, the ToString call throws, the error is logged and no preview is
                // shown.
                this.SetPrinterParameters(m_dgvGridView, this.Tag.ToString(),strHeader);
                this.PrintPreview();
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// Event Fires On Print
        /// </summary>
        private void m_ToolStripMenuItemPint_Click( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// Event Fires On Float
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                // Floating detaches the window from its MDI parent and remembers its location, so
                // unchecking can put it back there. The float flag is set before FloatChildWindow
                // is called in both branches.
                if( m_ToolStripMenuItemFloat.Checked )
                {
                    m_objLocationBeforeFloat = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow( true );
                    
                }
                else
                {
                    this.Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow( false );
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", e1.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged( object sender, EventArgs e )
        {
            // Hiding the title removes both the text and the control box. Showing it restores the
            // text from Tag, so the update-time suffix returns only when the next update rewrites
            // the title.
            if( m_ToolStripMenuItemTitle.Checked )
            {
                this.ControlBox = true;
                this.Text = this.Tag.ToString();
                this.m_bIsTitileVisible = true;
                
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                this.m_bIsTitileVisible = false;
            }
            // Toggling the title bar changes the client area. The size recorded in m_objSavedWindowSize is reapplied
            // to keep the window the same.
            this.Size = m_objSavedWindowSize;
        }
	    
        private void m_ToolStripMenuItemHeader_CheckedChanged( object sender, EventArgs e )
        {
            // Shows or hides the header strip that holds the zoom buttons, the symbol box and
            // Apply, and stores the state in m_bIsHeaderVisible for the workspace.
            if (m_ToolStripMenuItemHeader.Checked)
            {
                this.m_PanelHeader.Visible = true;
                this.m_bIsHeaderVisible = true;
            }
            else
            {
                this.m_PanelHeader.Visible = false;
                
                this.m_bIsHeaderVisible = false;
            }
        }

        /// <summary>
        /// Event Fires On Load Event of the Form
        /// </summary>
		private void CFrmCommodityWareHouseReport_Load(object sender, EventArgs e)
		{
			try
            {
                // m_bIsFormLoad set here stops the first VisibleChanged from sending a second
                // request, because SetAttributes already asks for data through the Apply handler.
                this.m_bIsFormLoad = true;
                this.m_objSavedWindowSize = this.Size;
                // A normal open runs SetAttributes. A workspace load skips it and, when the window
                // was saved maximized, makes the default size and location the ones Maximize and
                // Restore return to.
                if (!CheckWorkSpaceLoad)
                {
                    this.SetAttributes();
                }
                else
                {
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                //After Opening the report form make date column of grid visible=false;
                if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmCommodityWareHouseReport_Load()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
		}

        /// <summary>
        /// Fills Instrument ComboBox with Instrument List
        /// </summary>   
        private short FillInstrumentComboBox( )
        { 
            return 0; 
        }

        /// <summary>
        /// Event Fires on SelectedIndexChanged Event of Instrument ComboBox
        /// </summary>
        private void m_TPInstrumentComboBox_SelectedIndexChanged( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// Function To form and process the web request
        /// </summary>
        private void FormAndProcessRequest()
        {
            // Make Structure For Data Request
            
            try
            { 
                // Both warehouse report names give the METAL instrument type; any other index name
                // leaves m_strInstrumentType as it was.
                if (IndexName == "Commodity Warehouse Report Daily")
                {
                    m_strInstrumentType = "METAL";
                }
                else if (IndexName == "Commodity Warehouse Report Historical")
                {
                    m_strInstrumentType = "METAL";
                }

                m_stFilterCriteria.m_strIndexName = this.IndexName; 

                // A fresh request replaces the old one, with no user id or key, the LME summary
                // message code, segment 7 and instrument type 1. The same 7 and 1 open every key
                // that CreateKey builds.
                this.m_stRequestStructure = new tagInfoFeedRequestStructure();
                this.m_stRequestStructure.l_btUserId = null;
                this.m_stRequestStructure.l_btUserKey = null;
                this.m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_LME_SUMMARY_REPORT);  
                this.m_stRequestStructure.l_nSegmentId = 7;
                this.m_stRequestStructure.l_nInstrumentType = 1;
                string strArrayList = ""; 

                // Joins the ticked metals with '~'. For COPPER and ZINC with m_nLastUpdateTime at
                // -1, the filter becomes |1118=COPPER~ZINC|1195=-1| before it is encoded.
                foreach (string s in m_ArrayListCheck)
                {
                    if (strArrayList == "")
                    {
                        strArrayList += s; 
                    }
                    else
                    {
                        strArrayList = strArrayList + "~" + s;
                    }
                }
                
                string strFilter = "|1118=" + strArrayList;
                strFilter = strFilter + "|1195=" + m_nLastUpdateTime + '|'; 
                // ASCII encoding turns any character outside that range into '?'.
                this.m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilter);
                this.ProcessWebRequest(this, this.m_stRequestStructure);
                // Symbol keeps the '~' list for the workspace; FillSymbolCombo splits it on '~'
                // when the window is restored.
                Symbol = strArrayList;
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", e.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        /// <summary>
        /// Fires Process Web Request
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            
            try
            {
                // Hides the helper columns before calling the base StartAsyncProcess. The
                // overrides ProcessFunctionAsync and CallBackOnMainThread then read
                // m_stRequestStructure and fill and bind m_objDataSet.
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

                if (this.IndexName == "Commodity Warehouse Report Daily")
                {
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                    {
                        this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                    }
                }
                
                this.StartAsyncProcess();
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// Event Fires on Key Down
        /// </summary>
		private void CFrmCommodityWareHouseReport_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
                // KeyPreview is on, so these keys reach the form before the grid. Escape closes
                // the window, and Ctrl with plus or minus, on either the keypad or the main row,
                // calls the zoom handlers.
                if (e.KeyCode == Keys.Escape)
				{        
					this.Close();
				}
               
                if( (e.Control && e.KeyCode == Keys.Add) ||
                    (e.Control && e.KeyCode == Keys.Oemplus) )
                {
                    this.m_btnZoomIn_Click( sender, e );
                }
                else if( ( e.Control && e.KeyCode == Keys.Subtract ) ||
                         ( e.Control && e.KeyCode == Keys.OemMinus ))
                {
                    this.m_btnZoomOut_Click( sender, e );
                }
			}
			catch (Exception objException)
			{
				TickerPlant_Common.CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "CFrmCommodityWareHouseReport_KeyDown()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
			}
		}
      
        /// <summary>
        /// Event Fires On Double Click on a Grid Cell
        /// </summary>
        private void m_dgvGridView_CellDoubleClick( object sender, DataGridViewCellEventArgs e )
        {
        }

        /// <summary>
        /// Event Raised On Request of Details From Webservice
        /// </summary>
        private void l_objCommodityWareHouseDetails_m_objEventProcessRequest( object f_objWindow,
                                                                              tagInfoFeedRequestStructure f_stInfoFeedRequestStructure,
                                                                              ref DataSet m_objDataSet )
        { 
            // Forwards a request from another window to the base RaiseBaseEvent. The ref parameter
            // named m_objDataSet hides the field, so the caller's DataSet is filled, not this
            // form's.
            try
            {
                this.RaiseBaseEvent( f_objWindow, 
                                      f_stInfoFeedRequestStructure,
                                      ref m_objDataSet );                                    
            }
            catch( Exception objException )
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "l_objCommodityWareHouseDetails_m_objEventProcessRequest()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }
 
	    /// <summary>
        /// Event Fires on Click of Button Zoom In
        /// </summary>
		private void m_btnZoomIn_Click( object sender, EventArgs e )
		{
			try
			{   this.BringToFront ( );
                // The size is rounded to an int before stepping, so 8.25 becomes 8 and then 10.
                // Sizes up to 20 grow by 2, so the largest reachable size is 22.
                m_nCurrentFont = System.Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                if( m_nCurrentFont <= 20 )
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    this.m_dgvGridView.Font = new System.Drawing.Font( this.m_dgvGridView.Font.Name , m_nCurrentFont , this.m_dgvGridView.Font.Style);
                    this.m_strFontNamePainting = "";
                    this.m_nFontSizePainting = 0;
                    m_strFontNamePainting = this.m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    // Keeps the workspace copy of the settings in step, so the zoomed size is
                    // saved with the window.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                   
                }
			}
			catch( Exception objException )
			{
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
			}
		}
         
	    /// <summary>
        /// Event Fires on Click of Button Zoom Out
        /// </summary>
		private void m_btnZoomOut_Click( object sender, EventArgs e )
		{
			try
			{   this.BringToFront ( );
                // Sizes of 10 and above shrink by 2, so from 10 the grid goes to 8 and stops
                // there. A size of 9 stays 9 because it is below the threshold.
                m_nCurrentFont = System.Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                if( m_nCurrentFont >= 10 )
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    this.m_dgvGridView.Font = new System.Drawing.Font( this.m_dgvGridView.Font.Name , m_nCurrentFont , this.m_dgvGridView.Font.Style);
                    this.m_strFontNamePainting = "";
                    this.m_nFontSizePainting = 0;
                    m_strFontNamePainting = this.m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
			}
			catch( Exception objException )
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
			}
		}
        
        /// <summary>
        /// Event Fires When Context MEnu is Opened
        /// </summary>
        private void m_ContextMenuStrip_Opening( object sender, System.ComponentModel.CancelEventArgs e )
        {
            try
            {
                // Export and Chart are disabled each time the menu opens. The current size is
                // saved so that toggling the title bar puts the window back at this size.
                this.m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                this.m_ToolStripMenuItemChart.Enabled = false;
                this.m_objSavedWindowSize = this.Size;
            }
            catch( Exception objException )
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }
        
        /// <summary>
        /// Event Fire while column width changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnWidthChanged( object sender, DataGridViewColumnEventArgs e )
        {
            try
            {
                // The width is stored under the column's display position. A column beyond the
                // profile's attribute array, such as an added helper column, throws, and the error
                // is only logged.
                this.m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch( Exception objException )
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }     
        }
        
        /// <summary>
        /// Event Fires when mouse is up in Header Panel
        /// </summary>
        private void m_PanelHeader_MouseUp( object sender, MouseEventArgs e )
        {
            try
            {
                // Clicking the header brings this window in front of the others, as a grid
                // mouse-up does.
                this.BringToFront();
            }
            catch( Exception objException )
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        /// <summary>
        /// Event Fires when Mouse is Up in DataGridView
        /// </summary>
        private void m_dgvGridView_MouseUp( object sender, MouseEventArgs e )
        {
            try
            {
                this.BringToFront();
            }
            catch( Exception objException )
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }
        
        /// <summary>
        /// Set the scrollbar of the grid
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Sets the grid and the stored ScrollBars value, then unchecks all four menu
                // entries and checks the one matching f_objScrollBar, so exactly one entry is
                // ticked.
                this.m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    item.Checked = false;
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
                    default:
                        break;
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.None);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Both);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Dragging a column changes its order, so the live layout is read back into
                // m_objColumnInfo for saving. Widths stored by display position follow the new
                // order.
                CUIColumnInfo objUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objUIColumnInfo);
                m_objColumnInfo = objUIColumnInfo;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        /// <summary>
        /// Event Fires on Cell Painting of the Grid
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Returns before touching the cell when the data is not historical. It never sets
                // e.Handled, so the grid paints every cell in its normal way.
                if (!m_bIsHistoricalData)
                {
                    return;
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }
 
        /// <summary>
        /// To set Attributes of the window and fetch the report
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Full start-up for a fresh window, and the order matters. Columns come from the
                // stored or workspace profile, then the helper columns are hidden and the visual
                // settings applied. FillSymbolCombo ticks the metals before the Apply handler
                // turns those ticks into m_ArrayListCheck and requests data.
                this.m_bIsFirstTime = true;
                this.Tag = "LME Report - Summary";
                // A null profile means a fresh window, so the stored profile for this Name is
                // read. A profile that is already present came from the workspace.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bIsComingFromWorkSpace = true;
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);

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
                if (this.IndexName == "Commodity Warehouse Report Daily")
                {
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                    {
                        this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                    }
                }
                // When the workspace supplied settings, m_objVisualSettingWorkSpace is applied.
                // Otherwise the stored settings are read and also kept as the workspace copy that
                // the label focus handlers use.
                if (this.VisualSettings != null)
                {
                    CVisualSettingStructure VisualSetting = m_objVisualSettingWorkSpace;
                    this.SetVisualSetting(VisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    this.m_objVisualSettingWorkSpace = m_objVisualSetting;
                    this.SetVisualSetting(m_objVisualSetting);
                }
                 this.ContextMenuStrip = m_ContextMenuStrip;  
                 FillSymbolCombo();
                m_BtnApply_Click(null, null);
                // Setting Checked raises each item's CheckedChanged handler when the value
                // changes. Those handlers show or hide the header, title, float state and label to
                // match the stored flags.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(this.ScrollBars);
                // Restores the saved heading text; the TextChanged handler writes it straight back
                // to m_strLabel.
                this.m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                m_bIsCellPaintingAllowed = true;
                m_bIsComingFromWorkSpace = false;
                m_bIsFirstTime = false;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetAttributes()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        /// <summary>
        /// On Mouse Down on Text Box Label
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // When the placeholder heading is still shown, it is selected so typing replaces
                // it. Menu colours mark the box as being edited until focus leaves it.
                if (this.m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    this.m_TxtBoxLabel.SelectAll();
                }
                this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        /// <summary>
        /// On Key Down on Text Box Label
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return moves focus to the body panel, which fires LostFocus and restores the
                // label colours.
                if (e.KeyData == Keys.Return)
                {
                    this.m_PanelBody.Focus();
                    return;
                }
                // The placeholder is cleared before the first key is processed, so the typed
                // character starts a fresh heading.
                if (this.m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    this.m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        /// <summary>
        /// On TestChanged Event on Text Box Label
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every edit is copied to m_strLabel, the base field that SetAttributes writes
                // back into this box.
                m_strLabel = this.m_TxtBoxLabel.Text;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        /// <summary>
        /// On Lost Focus Event on Text Box Label
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores colours from the workspace settings structure set by SetAttributes or
                // by the settings dialog. If that structure is null, the access throws and the
                // error is logged.
                this.m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// On CheckedChanged Event of Label Menu
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the heading panel and records the choice in m_bIsLabelVisible for
                // the workspace.
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    this.m_PanelLabel.Visible = true;
                    this.m_bIsLabelVisible = true;
                }
                else
                {
                    this.m_PanelLabel.Visible = false;
                    this.m_bIsLabelVisible = false;
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        /// <summary>
        /// Create SegmentID|InsType|FTCode|SymbolCode as Key
        /// </summary>
        private void CreateKey()
        {
            // Builds m_objKey afresh from m_ArrayListCheck. Each metal name gives a two-letter
            // code and an FT code, and each report column present adds one key of the form
            // segment|type|FTCode|exchange symbol. A name not matched below keeps the defaults AA
            // and 0. For COPPER with only the first bid/ask column present, the single key is
            // 7|1|4900|F2:CA\3M.
            try
            {
                //Start : To Clear List Which Holds Key; Will Be Send To Market Watch
                m_objKey.Clear();
                //End : To Clear List Which Holds Key; Will Be Send To Market Watch

                foreach (string s in m_ArrayListCheck)
                {
                    string strSymbol = "AA";
                    int intFTCode = 0; 

                    if (s == "ALUMINALLOY")
                    {
                        strSymbol = "AA";
                        intFTCode = 5726;
                    }
                    else if (s == "ALUMINALLOY (NASAAC)")
                    {
                        strSymbol = "NA";
                        intFTCode = 5726;
                    }
                    else if (s == "ALUMINIUM")
                    {
                        strSymbol = "AH";
                        intFTCode = 4894;
                    }
                    else if (s == "COBALT")
                    {
                        strSymbol = "CO";
                        intFTCode = 7089;
                    }
                    else if (s == "COPPER")
                    {
                        strSymbol = "CA";
                        intFTCode = 4900;
                    }
                    else if (s == "LEAD")
                    {
                        strSymbol = "PB";
                        intFTCode = 4993;
                    }
                    else if (s == "MOLYBDENUM")
                    {
                        strSymbol = "MO";
                        intFTCode = 7090;
                    }
                    else if (s == "NICKEL")
                    {
                        strSymbol = "NI";
                        intFTCode = 4920;
                    }
                    else if (s == "TIN")
                    {
                        strSymbol = "SN";
                        intFTCode = 4936;
                    }
                    else if (s == "ZINC")
                    {
                        strSymbol = "ZS";
                        intFTCode = 4990;
                    } 

                    // One key per column group, so a metal adds up to six keys, and two columns
                    // share each of the S: and N: keys. The exchange-symbol shapes here must match
                    // the tests in ProcessMessage, or the ticks reach no cell.
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK))
                    {
                        m_objKey.Add("7|1|" + intFTCode + "|F2:" + strSymbol + "\\3M"); // 7|1|FTCode|F2:AA\3M
                    }
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK))
                    {
                        m_objKey.Add("7|1|" + intFTCode + "|F1:" + strSymbol + "\\3M\\RF"); // 7|1|FTCode|F1:AA\3M\RF
                    }
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY3_BID_ASK) ||
                        this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY_CLOSE))
                    {
                        m_objKey.Add("7|1|" + intFTCode + "|S:" + strSymbol + "\\C\\3M"); // 7|1|FTCode|S:AA\C\3M
                    }
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY4_BID_ASK))
                    {
                        m_objKey.Add("7|1|" + intFTCode + "|F1:" + strSymbol + "\\C\\RO"); // 7|1|FTCode|F1:AA\C\RO
                    }
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY5_BID_ASK))
                    {
                        m_objKey.Add("7|1|" + intFTCode + "|F1:" + strSymbol + "\\C\\RU"); // 7|1|FTCode|F1:AA\C\RU
                    }
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY_CLOSE2) ||
                        this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY_NET_CHG))
                    {
                        m_objKey.Add("7|1|" + intFTCode + "|N:" + strSymbol + "\\WS\\TOTL"); // 7|1|FTCode|N:AA\WS\TOTL
                    }
                }
            }
            catch(Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CreateKey()", e.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        /// <summary>
        /// nSplitLength stays 0, so the test is just nBCastSent &gt; nMaxBCastLimit: 95 sent
        /// against a limit of 100 passes, and 101 fails. With no handler attached the check passes,
        /// and an exception counts as a failure.
        /// </summary>
        private short CheckIntegrity()
        {
            try
            {
                int nSplitLength = 0;
                int nBCastSent = 0;
                int nMaxBCastLimit = 0;
                if (GetLMECashPriceBCastRequestEvnt != null)
                {
                    GetLMECashPriceBCastRequestEvnt(ref nBCastSent, ref nMaxBCastLimit, m_objKey);
                    if ((nBCastSent + nSplitLength) > nMaxBCastLimit)
                    {
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CheckIntegrity()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
                return -1;
            }
        }

        /// <summary>
        /// To Process Information
        /// </summary>
        public short ProcessMessage(TickerPlant_Common.CGeneralMessage f_objGeneralMessage)
        {
            // Handles one live tick. The cast throws for a message that is not an LME touchline;
            // that is logged and -1 is returned. The key rebuilt from the header and the trimmed
            // exchange symbol has the same four fields as the keys from CreateKey.
            try
            {
                TickerPlant_LME.CTickerPlantLMETouchline objTickerPlantLMETouchline = new TickerPlant_LME.CTickerPlantLMETouchline();
                objTickerPlantLMETouchline = (TickerPlant_LME.CTickerPlantLMETouchline)f_objGeneralMessage;

                string strKey = Convert.ToString(objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId) +
                                "|" +
                                Convert.ToString(objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType) +
                                "|" +
                                Convert.ToString(objTickerPlantLMETouchline.m_nFTCode) +
                                "|" +                           
                                CCommonFunctions.RemoveTrailingNullChar(objTickerPlantLMETouchline.m_btExchangeSymbol);

                // Splitting on '|' gives segment, type, FT code and exchange symbol at indexes 0
                // to 3; only field 3 chooses the update.
                string[] strkeyArray = strKey.Split('|');

                // Order matters: F2: is tested before the RF, S:, RO, RU and N: tests. F1:CA\3M\RF
                // fails the F2: test and ends with RF, so it goes to the ring-kerb 3M column. A
                // symbol matching none of the tests changes no cell but still updates the title.
                if (strkeyArray[3].StartsWith("F2:"))
                {
                    UpdateUSD_FWD_OUTRIGHT_SELECT_3M(objTickerPlantLMETouchline);
                }
                else if (strkeyArray[3].EndsWith("RF"))
                {
                    UpdateUSD_FWD_OUTRIGHT_RING_KERB_3M(objTickerPlantLMETouchline);
                }
                else if (strkeyArray[3].StartsWith("S:"))
                {
                    UpdateUSD_SPREAD_3M_REPORT_CASH_3M(objTickerPlantLMETouchline);
                }
                else if (strkeyArray[3].EndsWith("RO"))
                {
                    UpdateUSD_FWD_OFFICIAL_RING_KERB_CASH(objTickerPlantLMETouchline);
                }
                else if (strkeyArray[3].EndsWith("RU"))
                {
                    UpdateUSD_FWD_UNOFFICIAL_RING_KERB_CASH(objTickerPlantLMETouchline);
                }
                else if (strkeyArray[3].StartsWith("N:"))
                {
                    UpdateWAREHOUSE_STOCK(objTickerPlantLMETouchline);
                }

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
                // The header timestamp becomes a string through ConvertToDateTime, is parsed back,
                // and is reformatted as day, month name, year and hour:minute. An empty string
                // from a failed conversion makes the parse throw, and the tick is then reported as
                // -1.
                m_strLastUpdateTime = Convert.ToDateTime(
                                                    ConvertToDateTime(
                                                    objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp)).ToString("dd-MMMM-yyyy HH:mm");
                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                // The IST suffix is added only when no time zone offset is configured.
                if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                {
                    m_strLastUpdateTime += " IST";
                }
                if (IsTitleVisible)
                {
                    this.Text = "LME Report - Summary" + m_strLastUpdateTime;
                }

                // Added last update time on form opening
                this.Tag = "LME Report - Summary";
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Writes the touchline close price and bid minus ask into the two warehouse-stock columns.
        /// Rates are scaled by 1/10^m_nPriceMultiplier: a bid of 50000 and an ask of 30000 with
        /// multiplier 2 give 500 and 300, so the net change cell reads " 200.00".
        /// </summary>
        private void UpdateWAREHOUSE_STOCK(TickerPlant_LME.CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            double dbBid = 0; double dbAsk = 0; double dbPreClose = 0;
            double multiplier = 1 / System.Math.Pow(10, f_objTickerPlantLMETouchline.m_nPriceMultiplier);
            // The row index is the metal's position in m_ArrayListCheck, found from the trimmed
            // touchline symbol, and -1 skips the writes. The index must also be below the grid's
            // row count; otherwise the cell indexer throws and ProcessMessage logs it.
            int rowIndex = m_ArrayListCheck.IndexOf(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantLMETouchline.m_btSymbol).ToString().Trim());

            dbBid = Convert.ToDouble(f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate * multiplier);
            dbAsk = Convert.ToDouble(f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate * multiplier);
            dbPreClose = Convert.ToDouble(f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nCloseRate * multiplier); 
            
            // The single & evaluates all three tests. None of them throws, so the result is the
            // same as with &&.
            if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY_CLOSE2)
                & rowIndex >= 0 & this.m_dgvGridView.Rows.Count > 0)
            {
                this.m_dgvGridView[TERMINAL_COLUMN_LME_SUMMARY_CLOSE2, rowIndex].Value = " " + dbPreClose.ToString("0.00");
            }
            if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY_NET_CHG) 
                & rowIndex >= 0 & this.m_dgvGridView.Rows.Count > 0)
            {
                this.m_dgvGridView[TERMINAL_COLUMN_LME_SUMMARY_NET_CHG, rowIndex].Value = " " + (dbBid - dbAsk).ToString("0.00");
            }
        }

        /// <summary>
        /// Fills the unofficial ring-kerb cash column with " bid/ask" to two decimals. A bid of
        /// 123456 and an ask of 123500 with multiplier 2 read " 1234.56/1235.00".
        /// </summary>
        private void UpdateUSD_FWD_UNOFFICIAL_RING_KERB_CASH(TickerPlant_LME.CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            double dbBid = 0; double dbAsk = 0; 
            double multiplier = 1 / System.Math.Pow(10, f_objTickerPlantLMETouchline.m_nPriceMultiplier);

            int rowIndex = m_ArrayListCheck.IndexOf(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantLMETouchline.m_btSymbol).ToString().Trim());
            dbBid = Convert.ToDouble(f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate * multiplier);
            dbAsk = Convert.ToDouble(f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate * multiplier);
              
            if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY5_BID_ASK)
                & rowIndex >= 0 & this.m_dgvGridView.Rows.Count > 0)
            {
                this.m_dgvGridView[TERMINAL_COLUMN_LME_SUMMARY5_BID_ASK, rowIndex].Value = " " + dbBid.ToString("0.00")
                                + "/" + dbAsk.ToString("0.00");
            }
            
        }
      
        /// <summary>
        /// Uses the same scaling and row lookup as the other updates, and writes the official
        /// ring-kerb cash bid/ask pair.
        /// </summary>
        private void UpdateUSD_FWD_OFFICIAL_RING_KERB_CASH(TickerPlant_LME.CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            double dbBid = 0; double dbAsk = 0;
            double multiplier = 1 / System.Math.Pow(10, f_objTickerPlantLMETouchline.m_nPriceMultiplier);

            int rowIndex = m_ArrayListCheck.IndexOf(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantLMETouchline.m_btSymbol).ToString().Trim());
            dbBid = Convert.ToDouble(f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate * multiplier);
            dbAsk = Convert.ToDouble(f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate * multiplier);
            if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY4_BID_ASK)
                & rowIndex >= 0 & this.m_dgvGridView.Rows.Count > 0)
            {
                this.m_dgvGridView[TERMINAL_COLUMN_LME_SUMMARY4_BID_ASK, rowIndex].Value = " " + dbBid.ToString("0.00")
                                + "/" + dbAsk.ToString("0.00");
            }
        }

        /// <summary>
        /// Writes the spread bid/ask pair and puts the previous close rate in the close column.
        /// That rate comes from m_nPreviousCloseRate, not from the OHLC block that
        /// UpdateWAREHOUSE_STOCK reads.
        /// </summary>
        private void UpdateUSD_SPREAD_3M_REPORT_CASH_3M(TickerPlant_LME.CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            double dbBid = 0; double dbAsk = 0; double dbPrevClose = 0;
            double multiplier = 1 / System.Math.Pow(10, f_objTickerPlantLMETouchline.m_nPriceMultiplier);

            int rowIndex = m_ArrayListCheck.IndexOf(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantLMETouchline.m_btSymbol).ToString().Trim());
            dbBid = Convert.ToDouble(f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate * multiplier);
            dbAsk = Convert.ToDouble(f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate * multiplier);
            dbPrevClose = Convert.ToDouble(f_objTickerPlantLMETouchline.m_nPreviousCloseRate * multiplier);
             
            if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY3_BID_ASK)
                & rowIndex >= 0 & this.m_dgvGridView.Rows.Count > 0)
            {
                this.m_dgvGridView[TERMINAL_COLUMN_LME_SUMMARY3_BID_ASK, rowIndex].Value = " " + dbBid.ToString("0.00")
                                + "/" + dbAsk.ToString("0.00");
            }

            if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY_CLOSE)
                & rowIndex >= 0 & this.m_dgvGridView.Rows.Count > 0)
            {
                this.m_dgvGridView[TERMINAL_COLUMN_LME_SUMMARY_CLOSE, rowIndex].Value = " " + dbPrevClose.ToString("0.00");
            }
        }

        /// <summary>
        /// Writes the ring-kerb 3M bid/ask pair; ticks are routed here by the RF ending of their
        /// exchange symbol.
        /// </summary>
        private void UpdateUSD_FWD_OUTRIGHT_RING_KERB_3M(TickerPlant_LME.CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            double dbBid = 0; double dbAsk = 0;
            double multiplier = 1 / System.Math.Pow(10, f_objTickerPlantLMETouchline.m_nPriceMultiplier);

            int rowIndex = m_ArrayListCheck.IndexOf(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantLMETouchline.m_btSymbol).ToString().Trim());
            dbBid = Convert.ToDouble(f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate * multiplier);
            dbAsk = Convert.ToDouble(f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate * multiplier);
            if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK)
                & rowIndex >= 0 & this.m_dgvGridView.Rows.Count > 0)
            {
                this.m_dgvGridView[TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK, rowIndex].Value = " " + dbBid.ToString("0.00")
                                + "/" + dbAsk.ToString("0.00");
            }
        }
        
        /// <summary>
        /// Writes the select 3M bid/ask pair; ticks are routed here by the F2: prefix, the first
        /// test in ProcessMessage.
        /// </summary>
        private void UpdateUSD_FWD_OUTRIGHT_SELECT_3M(TickerPlant_LME.CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            double dbBid = 0; double dbAsk = 0;
            double multiplier = 1 / System.Math.Pow(10, f_objTickerPlantLMETouchline.m_nPriceMultiplier);

            int rowIndex = m_ArrayListCheck.IndexOf(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantLMETouchline.m_btSymbol).ToString().Trim());
            dbBid = Convert.ToDouble(f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate * multiplier);
            dbAsk = Convert.ToDouble(f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate * multiplier);
            if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK)
                & rowIndex >= 0 & this.m_dgvGridView.Rows.Count > 0)
            {
                this.m_dgvGridView[TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK, rowIndex].Value = " " + dbBid.ToString("0.00")
                                + "/" + dbAsk.ToString("0.00");
            }
        }
        
        /// <summary>
        /// To Close Window
        /// </summary>
        public void CFrmCommodityWareHouseReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On closing, stops the live feed for this window's keys, but only when keys were
            // subscribed and a handler is attached. The hash table is cleared first.
            try
            {
                if (this.m_objDeleteKey.Count != 0)
                {
                    if (SendEventDelBCastRequestEvnt != null)
                    {
                        this.m_objHashTable.Clear();
                        SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                    }
                }
            }
            catch( Exception e1 )
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmCommodityWareHouseReport_Load()", e1.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// Adds f_dblSeconds to the parsed start string, whose day and month are both 01, so any
        /// day-month order parses it the same way. 86400 seconds gives the next day at midnight. On
        /// failure the empty string is returned.
        /// </summary>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            string strUTCTime = "";
            try
            {
                string strStartTime = "01/01/1980 00:00:00";
                strUTCTime = DateTime.Parse(strStartTime).AddSeconds(f_dblSeconds).ToString(INFOFEED_TRADE_DATE_FORMAT);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ConvertToDateTime()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
            return strUTCTime.Trim();
        }

        /// <summary>
        /// Event Fires on Click Of Export To Market Watch
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            // Does nothing on an empty grid. The live key list is cloned, so InsertMsgCode, which
            // takes the list by ref, works on the copy and m_objKey stays as subscribed.
            try
            {
                if (this.m_dgvGridView.Rows.Count <= 0)
                {
                    return;
                }

                ArrayList objMWList = new ArrayList();                    //holds the instrument tickers to be exported
                objMWList = (ArrayList)m_objKey.Clone();
   
                if (objMWList.Count != 0)
                {
                    CUIFunctions.InsertMsgCode(ref objMWList);
                    fireEventExportToMarketWatch(objMWList);
                    objMWList.Clear();
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// Event fires on Click of Chart on Context Menu
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            // Needs at least one row and more than two columns. The row of the first selected cell
            // supplies the Key, SymbolForChart and SeriesForChart values. A missing column or an
            // unparsable key throws inside the inner try, which logs the error and stops without
            // raising the chart event.
            try
            {
                // To fire an event to open the corresponding chart..
                if (this.m_dgvGridView.Rows.Count <= 0 || this.m_dgvGridView.ColumnCount <= 2)
                {
                    return;
                }

                string strKey = "";
                string strSymblCode = "";
                string strSeriesForChart = "";
                if (this.m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    
                    try
                    {
                        if (this.m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value != null)
                        {
                            if (this.m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value != "")
                            {
                                strKey = this.m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value.ToString();
                            }
                        }
                        if (this.m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value != null)
                        {
                            if (this.m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value != "")
                            {
                                strSymblCode = this.m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value.ToString();
                            }
                        }
                        if (this.m_dgvGridView.Rows[nSelectedRowIndex].Cells["SeriesForChart"].Value != null)
                        {
                            if (this.m_dgvGridView.Rows[nSelectedRowIndex].Cells["SeriesForChart"].Value != "")
                            {
                                strSeriesForChart = this.m_dgvGridView.Rows[nSelectedRowIndex].Cells["SeriesForChart"].Value.ToString();
                            }
                        }
                        // Field 0 of a key such as 7|1|4900|F2:CA\3M is the segment; for segment 7
                        // the symbol is taken from field 3.
                        string[] strkeyArray = strKey.Split('|');
                        int nSegmentID = 0;
                        nSegmentID = System.Convert.ToInt32(strkeyArray[0]); //Segment ID should never be 0. Hence it will always (unless is an Error) return a value greater than 0.
                        switch (nSegmentID)
                        {
                            case 7:
                                strSymblCode = strkeyArray[3].ToString();
                                break;
                        }
                    }
                    catch (Exception e1)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", e1.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
                        return;
                    }
                    // The chart request carries message type 1 and the CompactChart view, along
                    // with the row's key and series.
                    fireApplychartevent( m_nMsgType, 
                                         m_strViewType,
                                         strKey,
                                         strSeriesForChart);
                }
            }
            catch (Exception e2)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", e2.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// Event fires on Mouse Down on DataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Runs the Opening logic before the menu appears and selects the cell under the
                // pointer, so Chart and Get Quote act on the clicked row rather than the old
                // selection.
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTest = this.m_dgvGridView.HitTest(e.X, e.Y);
                    if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)   // user right-clicked below the last row it will be -1
                    {
                       this.m_dgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// Event fires on Mouse Move on DataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a drag with the left button is passed to the base form's grid mouse-move
                // handler; the grid has AllowDrop set.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    this.m_DgvControl_MouseMove(sender, e);
                }
            }
            catch( Exception objException )
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseMove()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }
        
        /// <summary>
        /// Event Fires On Get Quote On Context Menu
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs rows, more than three columns, and a non-empty Key in the row of the first
                // selected cell. A null Key value makes ToString throw, and that error is logged.
                if (this.m_dgvGridView.Rows.Count <= 0 || this.m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                int nIndexOnAction = 0;  // from webservice index on action will always be 0
                string strKey = "";
                if (this.m_dgvGridView.SelectedCells.Count > 0)
                {
                    int iRowIndex = this.m_dgvGridView.SelectedCells[0].RowIndex;
                    if (this.m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKey = this.m_dgvGridView.Rows[iRowIndex].Cells["Key"].Value.ToString();
                    }
                }
                if (strKey == "" || strKey == null)
                {
                    return;
                }
                this.AttachGetQuoteEvent(this, strKey, nIndexOnAction);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_NORMAL);
            }
        }

        /// <summary>
        /// Repaints every nNetChange cell after new tick colours are chosen. A cell in the old up
        /// colour takes the new up colour, a cell in the old down colour takes the new down colour,
        /// and any other cell takes the row fore colour. If green was the up colour and blue is
        /// chosen, green cells turn blue.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                for (int i = 0; i < this.m_dgvGridView.Rows.Count; i++)
                {
                    if (this.m_dgvGridView.Columns.Contains("nNetChange"))
                    {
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
                            this.m_dgvGridView.Rows[i].Cells["nNetChange"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "GridColorChange()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        /// <summary>
        /// Event Fires On VisibleChanged Event of the Form
        /// </summary>
        private void CFrmCommodityWareHouseReport_VisibleChanged(object sender, EventArgs e)
        {
            // For the Daily report name, positive nNetChange values take the up colour and
            // negative values the down colour; zero and DBNull cells keep their colour.
            if (IndexName == "Commodity Warehouse Report Daily")
            {
                for (int i = 0; i < this.m_dgvGridView.Rows.Count; i++)
                {
                    if (this.m_dgvGridView.Columns.Contains("nNetChange"))
                    {
                        if (this.m_dgvGridView.Rows[i].Cells["nNetChange"].Value != System.DBNull.Value &&
                            Convert.ToDouble(this.m_dgvGridView.Rows[i].Cells["nNetChange"].Value) > 0)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nNetChange"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (this.m_dgvGridView.Rows[i].Cells["nNetChange"].Value != System.DBNull.Value &&
                                    Convert.ToDouble(this.m_dgvGridView.Rows[i].Cells["nNetChange"].Value) < 0)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nNetChange"].Style.ForeColor = m_DownTickColor;
                        }
                    }
                }
            }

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
            
            if (IndexName == "Commodity Warehouse Report Daily")
            {
                if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                }
            }
            
            try
            {
                // m_bIsFormLoad is set true in Load, so the first VisibleChanged after loading does not send a
                // second request. Later visibility changes refetch.
                if (this.Visible && !m_bIsFormLoad)
                {
                    FormAndProcessRequest();
                }
                m_bIsFormLoad = false;
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// To Copy Object In Desktop Member
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands this window to the base copy-object event; the cut handler below does the
                // same with the cut event.
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, CErrorLog.ERRLOG_NORMAL);
            }
        }

        /// <summary>
        /// To Cut Object From Desktop Member
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "m_ToolStripMenuItemCutObject_Click()", ex.Message, CErrorLog.ERRLOG_NORMAL);
            }
        }

        /// <summary>
        /// To Fill Select Symbol ComboBox Control
        /// </summary>
        private void FillSymbolCombo()
        {
            // Adds ALL at index 0 and ten metals at indexes 1 to 10. Each item's Value is the item
            // count before it was added, so Value equals its index.
            try
            {
                CTPCheckComboBoxItemMVT itemAll = new CTPCheckComboBoxItemMVT("ALL", this.m_TPComboBoxSelectSymbol.Items.Count);
                itemAll.Tag = "ALL";
                this.m_TPComboBoxSelectSymbol.Items.Add(itemAll);

                itemAll = new CTPCheckComboBoxItemMVT("ALUMINALLOY", this.m_TPComboBoxSelectSymbol.Items.Count);
                itemAll.Tag = "ALUMINALLOY";
                this.m_TPComboBoxSelectSymbol.Items.Add(itemAll);

                itemAll = new CTPCheckComboBoxItemMVT("ALUMINALLOY (NASAAC)", this.m_TPComboBoxSelectSymbol.Items.Count);
                itemAll.Tag = "ALUMINALLOY (NASAAC)";
                this.m_TPComboBoxSelectSymbol.Items.Add(itemAll);

                itemAll = new CTPCheckComboBoxItemMVT("ALUMINIUM", this.m_TPComboBoxSelectSymbol.Items.Count);
                itemAll.Tag = "ALUMINIUM";
                this.m_TPComboBoxSelectSymbol.Items.Add(itemAll);

                itemAll = new CTPCheckComboBoxItemMVT("COBALT", this.m_TPComboBoxSelectSymbol.Items.Count);
                itemAll.Tag = "COBALT";
                this.m_TPComboBoxSelectSymbol.Items.Add(itemAll);

                itemAll = new CTPCheckComboBoxItemMVT("COPPER", this.m_TPComboBoxSelectSymbol.Items.Count);
                itemAll.Tag = "COPPER";
                this.m_TPComboBoxSelectSymbol.Items.Add(itemAll);

                itemAll = new CTPCheckComboBoxItemMVT("LEAD", this.m_TPComboBoxSelectSymbol.Items.Count);
                itemAll.Tag = "LEAD";
                this.m_TPComboBoxSelectSymbol.Items.Add(itemAll);

                itemAll = new CTPCheckComboBoxItemMVT("MOLYBDENUM", this.m_TPComboBoxSelectSymbol.Items.Count);
                itemAll.Tag = "MOLYBDENUM";
                this.m_TPComboBoxSelectSymbol.Items.Add(itemAll);

                itemAll = new CTPCheckComboBoxItemMVT("NICKEL", this.m_TPComboBoxSelectSymbol.Items.Count);
                itemAll.Tag = "NICKEL";
                this.m_TPComboBoxSelectSymbol.Items.Add(itemAll);

                itemAll = new CTPCheckComboBoxItemMVT("TIN", this.m_TPComboBoxSelectSymbol.Items.Count);
                itemAll.Tag = "TIN";
                this.m_TPComboBoxSelectSymbol.Items.Add(itemAll);

                itemAll = new CTPCheckComboBoxItemMVT("ZINC", this.m_TPComboBoxSelectSymbol.Items.Count);
                itemAll.Tag = "ZINC";
                this.m_TPComboBoxSelectSymbol.Items.Add(itemAll);

                // On a workspace load, the saved Symbol list is split on '~'. Fewer than ten names
                // ticks each match by name; for example, COPPER~ZINC ticks items 5 and 10. Ten or
                // more names tick everything. An empty Symbol gives one empty name, so nothing is
                // ticked and the Apply that follows sends no request.
                if (CheckWorkSpaceLoad)
                {
                    string[] a = this.Symbol.Split('~');
                    
                    if (a.Length < this.m_TPComboBoxSelectSymbol.Items.Count - 1)
                    {
                        foreach(string item in a)
                        {
                            foreach(CTPCheckComboBoxItemMVT cbxitem in this.m_TPComboBoxSelectSymbol.Items)
                            {
                                if (item == cbxitem.Name)
                                {
                                    this.m_TPComboBoxSelectSymbol.SetItemChecked(cbxitem.Value, true); 
                                    // Adding to m_ArrayListCheck here is replaced when the Apply
                                    // handler clears the list and rebuilds it from the ticked
                                    // items.
                                    m_ArrayListCheck.Add(cbxitem.Tag);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        this.m_TPComboBoxSelectSymbol.selectAllItems();
                    }
                }
                else
                {
                    this.m_TPComboBoxSelectSymbol.selectAllItems();
                }
                
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport",
                                   "FillSymbolCombo()",
                                   e.Message,
                                   CErrorLog.ERRLOG_NORMAL);
            }
        }
        
        /// <summary>
        /// To fetch the report again on Click of Apply Button
        /// </summary>
        private void m_TPBtnApply_Click(object sender, EventArgs e)
        {
            // Resets m_nLastUpdateTime to -1 before requesting, so the filter carries 1195=-1.
            // GetFilteredReportTypeInfo returns 0, so the request is sent.
            try
            {
                if (GetFilteredReportTypeInfo() == 0)
                {
                    m_nLastUpdateTime = -1; 
                    FormAndProcessRequest();
                }
                else
                {
                    return;
                }
            }
            catch (Exception e1)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport",
                                   "FillSymbolCombo()",
                                   e1.Message,
                                   CErrorLog.ERRLOG_NORMAL);
            }
        }
        
        /// <summary>
        /// To Add Events On Btn From Date
        /// </summary>
        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// To Add Events On To Date
        /// </summary>
        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// To Add KeyDown Event On From Text Box
        /// </summary>
        private void m_TPTextBoxFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Return runs the filter check, which returns 0 and changes nothing.
            if (e.KeyCode == Keys.Return)
            {
                GetFilteredReportTypeInfo();
            }
        }
        
        /// <summary>
        /// To Add KeyDown Event On To Text Box
        /// </summary>
        private void m_TPTextBoxToDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                GetFilteredReportTypeInfo();
            }
        }
        
        /// <summary>
        /// To Add KeyDown Event To From Button
        /// </summary>
        private void m_TPBtnFromDate_KeyDown(object sender, KeyEventArgs e)
        { 

        }
        
        /// <summary>
        /// To Add KeyDown Event To To Button
        /// </summary>
        private void m_TPBtnToDate_KeyDown(object sender, KeyEventArgs e)
        {

        }
        
        /// <summary>
        /// Returns 0 from the try, so callers take the success path; -1 can come only from the
        /// catch.
        /// </summary>
        private short GetFilteredReportTypeInfo()
        {
            try
            {
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName,
                                  "GetFilteredReportTypeInfo()",
                                  e.Message,
                                  CErrorLog.ERRLOG_DETAILED);
                return -1;
            }
        }
        
        /// <summary>
        /// To Handle Close Option Click of Context Menu
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// To Handle Minimize Option Click of Context Menu
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Marks the window as minimized and not maximized; Maximize and Restore read these
            // flags.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        
        /// <summary>
        /// To Handle Maximize Option Click of Context Menu
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // m_bMaximize is cleared first, so the first branch runs: any minimized flag is
            // cleared, the maximized flag is set and Maximise is called.
            m_bMaximize = false;

            if (!m_bMaximize)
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
        
        /// <summary>
        /// To Handle Restore Option Click of Context Menu
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // After a workspace load, the first Restore returns to the default size and location
            // and clears the load flag. After that, a window that is minimized and not maximized
            // is maximized, and a maximized one gets its saved size and location back.
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
                }
            }
            else
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation; 
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// This method is used to Fill Symbol Combobox
        /// </summary>
        private short FillSymbolComboBox()
        {
            // Asks the m_eventGetLMESymbol handler for symbols of segment 7 and instrument type 1,
            // filled into ObjPortFolioListFiltered. Returns 0 whether or not a handler is attached
            // and whether or not an error was logged.
            try
            {
                CTickerPlantPortFolioInfo objTickerPlantPortfolioInfo = new CTickerPlantPortFolioInfo();  
                ArrayList ObjPortFolioListFiltered = new ArrayList(); 
                objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 7; 
                objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1; 

                if (m_eventGetLMESymbol != null)
                {
                    m_eventGetLMESymbol(objTickerPlantPortfolioInfo, ref ObjPortFolioListFiltered);
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSymbolComboBox()", e.Message, CErrorLog.ERRLOG_DETAILED);
            }
            return 0;
        }

        /// <summary>
        /// To Handle SelectedIndexChange Event on m_cmbSymbol
        /// </summary>
        private void m_TPComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the last update time so the server is asked for the full report, then sends
            // the request for the current ticks.
            m_nLastUpdateTime = -1;
            FormAndProcessRequest();
        }

        public override void ProcessFunctionAsync()
        {
            // Runs off the UI thread. The lock, on an object that is never replaced, pairs with
            // CallBackOnMainThread, so the grid never binds a table that is still being filled.
            lock (this.m_nLockVar)
            {
                // RaiseBaseEvent fills m_objDataSet through its ref parameter while the lock keeps
                // CallBackOnMainThread from reading it.
                this.RaiseBaseEvent(this,
                                     this.m_stRequestStructure,
                                     ref this.m_objDataSet);
                // Keys are rebuilt only when a table came back, so an empty result leaves the
                // previous m_objKey for the callback to subscribe again.
                if (this.m_objDataSet.Tables.Count > 0)
                {
                    this.CreateKey();
                }
            }
        }

        /// <summary>
        /// Reads, under the same lock as ProcessFunctionAsync, the data set and keys that method
        /// produced. It binds table 0, backs the data set up and sets the title suffix. It then
        /// moves subscriptions from m_objDeleteKey to m_objKey, or returns early with the grid
        /// unbound when the limit check fails.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (this.m_objDataSet != null)
                {
                    lock (this.m_nLockVar)
                    {
                        if (this.m_objDataSet.Tables.Count > 0)
                        {
                            this.m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
                            // The copy is taken inside the lock, so the backup matches the table
                            // just bound.
                            m_objDataSetBKP = m_objDataSet.Copy();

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
                            if (this.IndexName == "Commodity Warehouse Report Daily")
                            {
                                if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                                {
                                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                                }
                            }
                            if (this.m_objDataSet.Tables[0].Rows.Count > 0 &&
                                this.m_objDataSet.Tables.Count > 1 &&
                                this.m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                // The title time comes from MaxDateTime in table 1 when table 0
                                // has rows. The first assignment is replaced by the parsed value,
                                // shifted by TICKERPLANT_TIME_ZONE_OFFSET seconds and formatted
                                // like the tick time, with " IST" added only when that offset is
                                // 0.
                                if (this.m_objDataSet.Tables[1].Columns.Contains("MaxDateTime")
                                    && this.m_objDataSet.Tables[1].Rows[0]
                                        ["MaxDateTime"].ToString() != "")
                                {
                                    this.m_strLastUpdateTime = this.m_objDataSet.Tables[1].Rows[0]
                                                                        ["MaxDateTime"].ToString() + " IST";
                                    this.m_strLastUpdateTime = Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]
                                                                        ["MaxDateTime"].ToString()).AddSeconds(TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                    this.m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;
                                    if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                    {
                                        m_strLastUpdateTime += " IST";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no table, the grid keeps its old binding and only the helper
                            // columns are hidden.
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
                             
                            if (this.IndexName == "Commodity Warehouse Report Daily")
                            {
                                if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                                {
                                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                                }
                            }
                        }
                        // The title is rebuilt from whatever m_strLastUpdateTime holds, which may
                        // still be the value set by an earlier tick.
                        if (IsTitleVisible)
                        {
                            this.Text = "LME Report - Summary" + m_strLastUpdateTime;
                        }
                        // To clear data feed before creating new key (for filters.)
                        if (this.m_objDeleteKey.Count != 0)
                        {
                            this.SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                        }

                        // deletion from control table is not queued because control is changed 
                        // before processing the queued data.
                        this.m_objDeleteKey.Clear();

                        // Start : To Check Whether the Required count of Instrument Exceeds The Allowable Count
                        if (CheckIntegrity() == -1)
                        {
                            // Over the limit, no keys are kept. m_objDeleteKey was already
                            // cleared, so nothing is subscribed and closing sends no delete.
                            m_objKey.Clear();
                            this.m_dgvGridView.DataSource = null;
                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // End : To Check Whether the Required count of Instrument Exceeds The Allowable Count


                        for (int i = 0; i < this.m_objKey.Count; i++)
                        {
                            // Copied before subscribing, so the next Apply, callback or close can
                            // unsubscribe exactly these keys.
                            this.m_objDeleteKey.Add(Convert.ToString(this.m_objKey[i]));
                        }

                        // This is raised without a null check, so an owner must attach the handler
                        // before data arrives, or the exception is caught and logged below.
                        this.SendEventBCastRequestEvnt(this, m_objKey, TERMINAL_CONTROL_BCAST_TYPE);
                    }
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", objException.Message, TickerPlant_Common.CErrorLog.ERRLOG_DETAILED);
            }
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typing in the grid searches the TERMINAL_COLUMN_SSCRIP_NAME column through the
                // common helper; any error is ignored.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, TERMINAL_COLUMN_SSCRIP_NAME);
            }
            catch (Exception)
            {
                
            }
        }

        private void m_TPComboBoxSelectSymbol_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // The handler detaches itself so its own SetItemChecked calls do not re-enter it,
                // and reattaches at the end or in the catch.
                m_TPComboBoxSelectSymbol.ItemCheck -= new ItemCheckEventHandler(this.m_TPComboBoxSelectSymbol_ItemCheck);
                if (sender != null)
                {
                    CheckedListBox cb = (CheckedListBox)sender;
                    // Nothing changes unless the list reports a selected item.
                    if (cb.SelectedItem != null)
                    {
                        CTPCheckComboBoxItemMVT itemx = (CTPCheckComboBoxItemMVT)cb.SelectedItem;
                        // Item 0 is ALL: ticking it ticks every item, and unticking it clears
                        // them. Unticking a metal also unticks ALL. Ticking a metal ticks ALL once
                        // every metal is ticked: with nine already ticked, the tenth makes
                        // CheckedItems.Count 10, which equals Items.Count - 1.
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            this.m_TPComboBoxSelectSymbol.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            this.m_TPComboBoxSelectSymbol.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            if (this.m_TPComboBoxSelectSymbol.CheckedIndices.Contains(0))
                            {
                                this.m_TPComboBoxSelectSymbol.SetItemChecked(0, false);
                            }
                            this.m_TPComboBoxSelectSymbol.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            this.m_TPComboBoxSelectSymbol.SetItemChecked(e.Index, true);

                            if (this.m_TPComboBoxSelectSymbol.CheckedItems.Count == this.m_TPComboBoxSelectSymbol.Items.Count - 1)
                            {
                                this.m_TPComboBoxSelectSymbol.SetItemChecked(0, true);
                            }
                        }
                        else
                        {
                            this.m_TPComboBoxSelectSymbol.SetItemChecked(e.Index, false);
                        }
                    }
                }
                this.m_TPComboBoxSelectSymbol.ItemCheck += new ItemCheckEventHandler(this.m_TPComboBoxSelectSymbol_ItemCheck);

            }
            catch (Exception f)
            {
                m_TPComboBoxSelectSymbol.ItemCheck += new ItemCheckEventHandler(this.m_TPComboBoxSelectSymbol_ItemCheck);
                CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPComboBoxSelectSymbol_CheckStateChanged()", f.Message, CErrorLog.ERRLOG_NORMAL);
            }
        }

        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            // Rebuilds m_ArrayListCheck from the ticked items in list order, leaving out ALL. With
            // nothing ticked, the method stops and the current subscriptions stay.
            this.m_ArrayListCheck.Clear();

            foreach (CTPCheckComboBoxItemMVT cBox in this.m_TPComboBoxSelectSymbol.CheckedItems)
            {
                if (cBox.Tag != "ALL")
                {
                    this.m_ArrayListCheck.Add(cBox.Tag);
                }
            }

            if (this.m_ArrayListCheck.Count > 0)
            {
                // Old keys are unsubscribed before the request. m_objDeleteKey is not cleared
                // here; CallBackOnMainThread sends it again before clearing it.
                if (this.m_objDeleteKey.Count != 0)
                {
                    if (SendEventDelBCastRequestEvnt != null)
                    {
                        this.m_objHashTable.Clear();
                        SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                    }
                }
                this.FormAndProcessRequest();
            }
        }

        /// <summary>
        /// The handler writes a timestamp through the ref argument.
        /// </summary>
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);
        public event m_objGetTimeStamp m_eventGetTimeStamp;
    }
}
