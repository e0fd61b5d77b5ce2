/*
 * Shows a live grid of quotes for one symbol picked from a combo box. Picking a symbol builds a
 * filtered request; a background stage fills a DataSet, and CreateKey tags each row with a
 * subscription key. The UI-thread callback then binds the grid and subscribes those keys through
 * events. ProcessMessage applies each live touchline to its keyed row, scaling raw prices and
 * colouring cells up or down against baselines held in m_objHashTable. m_nLockVar keeps the fill
 * and the rebind apart, and m_objDeleteKey holds the current subscription so the next refresh or
 * closing can drop it.
 */
namespace TickerPlant_UI
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using TickerPlant_Common;
    using TickerPlant_Global;
    using TickerPlant_LME;
    using FennoRel;

    public partial class CFrmLMEReportRing : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Lock object shared by ProcessFunctionAsync and CallBackOnMainThread. It is never
        /// reassigned, unlike m_objDataSet, which the base fill can replace through its ref
        /// parameter.
        /// </summary>
        private object m_nLockVar = new object();
        public string m_strFormName = "CFrmLMEReportRing";
        /// <summary>
        /// Result of the last request. Table 0 holds the report rows bound to the grid, and an
        /// optional table 1 with a MaxDateTime column supplies the last-update time. CreateKey adds
        /// hidden Key, SymbolForChart and SeriesForChart columns to table 0.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        private string m_strInstrumentType = "";
        /// <summary>
        /// Last-update suffix appended to the caption and Tag. ProcessWebRequest blanks it, and
        /// CallBackOnMainThread or ProcessMessage refill it as a LUT label followed by a formatted
        /// time.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Copies of the grid font name and size, rewritten whenever zoom or new visual settings
        /// change the grid font.
        /// </summary>
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25f;
        /// <summary>
        /// Per-row scratch values read by CreateKey. When a row's table lacks the column, each one
        /// keeps the value from the last row that had it.
        /// </summary>
        private string m_strGradeDescription = "";
        private string m_strGradeCode = "";
        private string m_strTradingType = "";
        private string m_strInstrument = "";
        private string m_strSymbol = "";
        /// <summary>
        /// Subscription keys of the current rows, without duplicates. CreateKey builds the list,
        /// CallBackOnMainThread subscribes it, and Export To MarketWatch sends a copy.
        /// </summary>
        private ArrayList m_objKey = new ArrayList();
        /// <summary>
        /// Keys subscribed by the last successful refresh. CallBackOnMainThread unsubscribes them
        /// before subscribing the new set, and FormClosing unsubscribes them when the window
        /// closes.
        /// </summary>
        private ArrayList m_objDeleteKey = new ArrayList();
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Maps a subscription key to a CTickerPlantLMEReport holding the table row index and the
        /// last LTP, bid and ask values. These are the baselines for up/down colouring, and only
        /// the first row with a given key is stored.
        /// </summary>
        private Hashtable m_objHashTable = new Hashtable();
        /// <summary>
        /// Equal to the literal 8 that CheckIntegrity adds to the sent count before comparing it
        /// with the limit.
        /// </summary>
        private const int TERMINAL_LME_REPORT_METAL_BCAST_COUNT = 8;
        /// <summary>
        /// Equal to the literal 1 passed as the control broadcast type in every subscribe and
        /// unsubscribe call.
        /// </summary>
        private const int TERMINAL_CONTROL_BCAST_TYPE = 1;
        /// <summary>
        /// Message type and view name passed unchanged to the chart event by the Chart menu item.
        /// </summary>
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// Request built by FormAndProcessRequest and read by ProcessFunctionAsync, so it must be
        /// set before the async run starts.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private IContainer components;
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
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        /// <summary>
        /// True only while SetAttributes is running.
        /// </summary>
        private bool m_bIsFirstTime;
        private Panel m_PanelBody;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private Label m_LabelSymbol;
        private CTickerPlantComboBox m_TPSymbolComboBox;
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
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_RowBackColor;
        private Color m_AlternatingBackColor;
        private Color m_RowForeColor;
        private Color m_AlternatingForeColor;
        /// <summary>
        /// Tick colours in force before the Visual Settings dialog opened. FillSettingStructure
        /// captures them so that GridColorChange can map old tick colours onto the new ones.
        /// </summary>
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private int m_nCurrentFont;
        /// <summary>
        /// Gate for the recolour pass in m_dgvGridView_CellPainting.
        /// </summary>
        private bool m_bIsCellPaintingAllowed;
        /// <summary>
        /// Highest message timestamp seen since the last symbol change, in seconds from the base
        /// time used by ConvertToDateTime. It is reset to 0 whenever the symbol changes.
        /// </summary>
        private int m_nMsgTimeStamp;
        private Size l_ObjRestoreSize;
        /// <summary>
        /// Location saved when the window floats and put back when Float is unchecked.
        /// </summary>
        private Point l_objLocation;
        /// <summary>
        /// Raised by CallBackOnMainThread to subscribe the current keys for live updates.
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt;

        /// <summary>
        /// Raised to unsubscribe the keys in m_objDeleteKey, both on refresh and on closing.
        /// </summary>
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;

        /// <summary>
        /// Queried by CheckIntegrity for the count of broadcasts already sent and the limit, both
        /// returned through ref parameters.
        /// </summary>
        public event GetWareHouseBCastRequest GetWareHouseBCastRequestEvnt;

        /// <summary>
        /// Queried by FillSymbolComboBox for the symbol list. With no handler attached, the list
        /// stays empty and so does the combo box.
        /// </summary>
        public event m_objGetLMESymbolForMarketDepth m_eventGetLMESymbol;

        /// <summary>
        /// Disposes the designer container, which owns the context menu strip, before the base form
        /// cleans up.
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
        /// Designer-built layout: a heading text box docked at the top, then a body panel. The body
        /// holds the header panel (zoom buttons and symbol combo) and the grid, which fills the
        /// rest. It also wires every grid, menu, text box and form event handled below. KeyPreview
        /// is set so the form sees key presses before its child controls do.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmLMEReportRing));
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
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelSymbol = new System.Windows.Forms.Label();
            this.m_TPSymbolComboBox = new FennoRel.CTickerPlantComboBox();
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
            // m_PanelGridView
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(428, 184);
            this.m_PanelGridView.TabIndex = 18;
            // m_dgvGridView
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(428, 184);
            this.m_dgvGridView.TabIndex = 19;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // m_ContextMenuStrip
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
            // m_ToolStripMenuItemPint
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // m_ToolStripMenuItemPrintPreview
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // m_ToolStripMenuItemSelectField
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // m_ToolStripMenuItemSaveColumnProfile
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
            // m_ToolStripMenuItemScrollBars
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
            // m_ToolStripMenuItemScrollBarNone
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // m_ToolStripMenuItemScrollBarHorizontal
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // m_ToolStripMenuItemScrollBarVertical
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // m_ToolStripMenuItemScrollBarBoth
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // m_ToolStripMenuItemVisualSettings
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // m_ToolStripMenuItemShowHide
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // m_ToolStripMenuItemHeader
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // m_ToolStripMenuItemTitle
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // m_ToolStripMenuItemFloat
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // m_ToolStripMenuItemLabel
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // m_ToolStripMenuItemExportExcel
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // m_ToolStripMenuItemChart
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // m_ToolStripMenuItemExportToMarketWatch
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // m_ToolStripMenuItemGetQuote
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // m_ToolStripMenuItemWindowOption
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // m_ToolStripMenuItemMaximize
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // m_ToolStripMenuItemRestore
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // m_ToolStripMenuItemMinimize
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // m_ToolStripMenuItemClose
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // m_ToolStripMenuItemManageObject
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // m_ToolStripMenuItemCopyObject
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // m_ToolStripMenuItemCutObject
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // m_PanelHeader
            this.m_PanelHeader.Controls.Add(this.m_LabelSymbol);
            this.m_PanelHeader.Controls.Add(this.m_TPSymbolComboBox);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(428, 32);
            this.m_PanelHeader.TabIndex = 17;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // m_LabelSymbol
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSymbol.Location = new System.Drawing.Point(64, 9);
            this.m_LabelSymbol.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new System.Drawing.Size(41, 13);
            this.m_LabelSymbol.TabIndex = 23;
            this.m_LabelSymbol.Text = "Symbol";
            // m_TPSymbolComboBox
            this.m_TPSymbolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPSymbolComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPSymbolComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPSymbolComboBox.FormattingEnabled = true;
            this.m_TPSymbolComboBox.Location = new System.Drawing.Point(108, 6);
            this.m_TPSymbolComboBox.Name = "m_TPSymbolComboBox";
            this.m_TPSymbolComboBox.Size = new System.Drawing.Size(126, 21);
            this.m_TPSymbolComboBox.TabIndex = 22;
            this.m_TPSymbolComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPSymbolComboBox_SelectedIndexChanged);
            // m_btnZoomOut
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 21;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // m_btnZoomIn
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 20;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // m_PanelLabel
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(428, 23);
            this.m_PanelLabel.TabIndex = 19;
            // m_TxtBoxLabel
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(428, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // m_PanelBody
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(428, 216);
            this.m_PanelBody.TabIndex = 20;
            // CFrmLMEReportRing
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 239);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmLMEReportRing";
            this.Text = "LME Report - Ring";
            this.Load += new System.EventHandler(this.CFrmLMEReportRing_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmLMEReportRing_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmLMEReportRing_FormClosing);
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
        /// The base size, grid properties and chart or market-watch options are set after
        /// InitializeComponent. m_objSavedWindowSize records the starting size for the title toggle.
        /// </summary>
        public CFrmLMEReportRing()
        {
            this.InitializeComponent();
            try
            {
                // Starts from the base class default width and height. The Load handler later
                // records whatever size is current as m_objSavedWindowSize.
                base.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                base.SetGridProperties(this.m_dgvGridView, false);
                base.SetUIChartAndMarketWatchProperties(true, true, true, true);
                base.m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
                this.m_objSavedWindowSize = base.Size;
            }
            catch (Exception ex)
            {
                // A failure in this setup is only logged, so the form still opens with its
                // designer defaults.
                CErrorLog.WriteLog(this.m_strFormName, "CFrmLMEReportRing()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Returns the fixed window identifier, the same text used as m_strFormName in error logs.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmLMEReportRing";
        }

        public Rectangle GetWindowRectangle()
        {
            return base.Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return base.WindowState;
        }

        /// <summary>
        /// Opens the settings dialog modally, seeded from FillSettingStructure, which also
        /// snapshots the current tick colours. When the dialog applies settings it calls
        /// m_objVisualSettings_SetNewVisualSettings, which closes the dialog. The dialog is
        /// disposed once ShowDialog returns.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    // FillSettingStructure must run before the dialog is shown, because it stores
                    // the old tick colours that GridColorChange later compares against.
                    m_objVisualSettings.SetVisualSettings(this.FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(this.m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Applies a stored settings structure while the window is being set up. Unlike the dialog
        /// path, it substitutes defaults where label colours are empty or the label font is
        /// missing. It also overrides header colours only when they are not empty, so a structure
        /// read with blank fields still gives a usable look.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // The grid font is rebuilt from name, size and style. A size of 0 makes the Font
                // constructor throw, and the catch then skips every later step, including the
                // label and header settings.
                Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = font;
                this.m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                this.m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                this.m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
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
                // A null name or a zero size means no label font was saved. The fallback is
                // 12-point bold, since FontStyle value 1 is Bold.
                if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0f))
                {
                    Font font2 = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    this.m_TxtBoxLabel.Font = font2;
                }
                else
                {
                    Font font3 = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = font3;
                }
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // Keeps the label panel exactly as tall as the text box after its font changes, so
                // a larger font is not clipped.
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "SetVisualSetting()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Snapshots the grid and label appearance into a new structure for the dialog. As a side
        /// effect, it copies the current tick colours into m_UpTickOldColor and m_DownTickOldColor.
        /// If any read throws, the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure structure = new CVisualSettingStructure();
            try
            {
                structure.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                structure.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                structure.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                structure.m_strFontName = this.m_dgvGridView.Font.Name;
                // The size is read from the default cell style, the same source the zoom buttons
                // read, while the name and style come from the grid font.
                structure.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
                structure.m_nFontStyle = this.m_dgvGridView.Font.Style;
                structure.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
                structure.m_stGridColor = this.m_dgvGridView.GridColor;
                structure.m_stColorDownTick = this.m_DownTickColor;
                structure.m_stColorUpTick = this.m_UpTickColor;
                this.m_UpTickOldColor = this.m_UpTickColor;
                this.m_DownTickOldColor = this.m_DownTickColor;
                structure.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                structure.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                structure.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                structure.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                structure.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                structure.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                structure.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillSettingStructure()", exception.Message, 3);
            }
            return structure;
        }

        /// <summary>
        /// Handler for the dialog's apply event. It writes every field as given, with no
        /// empty-colour fallbacks, and recolours existing tick cells through GridColorChange. It
        /// then stores the structure as the workspace settings and closes the dialog. When f_bSave
        /// is true, it also writes the settings to XML under the form's Name.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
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
                Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = font;
                this.m_strFontNamePainting = "";
                this.m_nFontSizePainting = 0f;
                this.m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                this.m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                // The label font is built straight from the structure. A zero size here throws,
                // and the remaining steps, including closing the dialog and saving, are then
                // skipped.
                this.m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
                // Must follow the assignments of m_UpTickColor, m_DownTickColor and m_RowForeColor
                // above, because GridColorChange maps the old colours onto these new values.
                this.GridColorChange();
                base.m_objVisualSettingWorkSpace = f_objVisualSettings;
                // m_objVisualSettings is the dialog opened by the menu handler; closing it here
                // ends its ShowDialog call.
                m_objVisualSettings.Close();
                // GridColorChange has already recoloured every row, so no cell paint pass is requested.
                this.m_bIsCellPaintingAllowed = false;
                if (f_bSave)
                {
                    // Saved only when asked. Otherwise the new look lasts for this session through
                    // m_objVisualSettingWorkSpace.
                    this.WriteXMLVisualSettings(base.Name, f_objVisualSettings);
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from a column profile. Each selected attribute becomes a
        /// column whose name and DataPropertyName are the ASCII-decoded name bytes, so it binds to
        /// the DataTable column of that name. AutoGenerateColumns is turned off, so data columns
        /// the profile does not list are not shown. Cell and header alignment and the width come
        /// from the same attribute.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                this.m_dgvGridView.Columns.Clear();
                this.m_dgvGridView.AutoGenerateColumns = false;
                // Runs m_nNoOfSelectedColumns times. If that count exceeds the attribute array, an
                // exception ends the loop and leaves the columns built so far.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    this.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Columns are added in order, so index i is the column just added. When
                    // sorting is disallowed, each one becomes NotSortable.
                    if (!base.m_bIsSortingAllowed)
                    {
                        this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "UpdateColumnProfileInGridView()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Captures the grid's current layout as the working profile and loads the default profile
        /// for this form name. It then opens the field picker modally with both; applying a choice
        /// calls m_objFrmUISelectFields_m_eventApplySelectFields.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo f_objWindowColumnProfile = new CUIColumnInfo();
                base.FillColumnProfile(this.m_dgvGridView, ref f_objWindowColumnProfile);
                base.m_objColumnInfo = f_objWindowColumnProfile;
                CUIColumnInfo f_objDefaultColumnProfile = new CUIColumnInfo();
                base.ReturnDefaultProfile(ref f_objDefaultColumnProfile, this.Name);
                this.m_objFrmUISelectFields = new CFrmUISelectFields(f_objDefaultColumnProfile, base.m_objColumnInfo);
                this.m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(this.m_objFrmUISelectFields_m_eventApplySelectFields);
                this.m_objFrmUISelectFields.TopMost = true;
                this.m_objFrmUISelectFields.ShowDialog();
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_MenuItemSelectFields_Click()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Handler for a menu item the designer hides. It saves the current grid layout to XML as
        /// the column profile and shows a confirmation.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo structure = new CUIColumnInfo();
                base.FillColumnProfile(this.m_dgvGridView, ref structure);
                base.m_objColumnInfo = structure;
                this.WriteXmlUISettings(base.Name, base.m_objColumnInfo);
                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_MenuItemSaveColumnProfile_Click()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Applies a new column set. The grid is unbound first, so the column rebuild does not run
        /// against a live binding. It is then rebound to the existing table 0, so no new request is
        /// needed. The three helper columns are hidden again because a profile may include them.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                this.m_dgvGridView.DataSource = null;
                base.m_objColumnInfo = f_objColumnInfo;
                this.UpdateColumnProfileInGridView(base.m_objColumnInfo);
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
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Exports the grid through the base helper with a fixed title and a breadcrumb ending in
        /// the last-update text, which is empty until a time has been set.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                base.OpenExcelForCsvvString(this.m_dgvGridView, this, "Commodity - LME Report", "Commodity >>LME Report >>Ring >>" + this.m_strLastUpdateTime, "");
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "exportToExcelToolStripMenuItem_Click()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Refreshes so pending paints finish, then passes Tag as both title and header. Tag holds
        /// the window caption plus the last-update text.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                // Tag is set by SetAttributes and on every refresh or update. If it is still null,
                // ToString throws and the error is logged.
                string f_strHeaderConcatenation = base.Tag.ToString();
                base.SetPrinterParameters(this.m_dgvGridView, base.Tag.ToString(), f_strHeaderConcatenation);
                base.PrintPreview();
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", exception.Message, 3);
            }
        }

        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string f_strHeaderConcatenation = base.Tag.ToString();
                base.SetPrinterParameters(this.m_dgvGridView, base.Tag.ToString(), f_strHeaderConcatenation);
                base.Print();
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemPint_Click()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Checking remembers the location, then detaches the form from its MDI parent. Unchecking
        /// puts the location back before the base re-docks it. SetAttributes assigns Checked from
        /// the saved float flag, which can also run this handler.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemFloat.Checked)
                {
                    this.l_objLocation = base.Location;
                    base.MdiParent = null;
                    base.m_bIsFloatWindow = true;
                    base.FloatChildWindow(true);
                }
                else
                {
                    base.Location = this.l_objLocation;
                    base.m_bIsFloatWindow = false;
                    base.FloatChildWindow(false);
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Hiding the title clears the text and the control box. m_objSavedWindowSize is then restored because
        /// changing the control box can resize the form.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_ToolStripMenuItemTitle.Checked)
            {
                this.ControlBox = true;
                // The caption comes from Tag, so it includes the last-update text.
                base.Text = base.Tag.ToString();
                base.m_bIsTitileVisible = true;
            }
            else
            {
                base.Text = "";
                this.ControlBox = false;
                base.m_bIsTitileVisible = false;
            }
            // m_objSavedWindowSize is refreshed on load and on menu opening, so this restores the size from just
            // before the toggle.
            base.Size = this.m_objSavedWindowSize;
        }

        /// <summary>
        /// Shows or hides the header panel with the zoom buttons and symbol combo, and stores the
        /// choice on the base for workspace saving.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_ToolStripMenuItemHeader.Checked)
            {
                this.m_PanelHeader.Visible = true;
                base.IsHeaderVisible = true;
            }
            else
            {
                this.m_PanelHeader.Visible = false;
                base.IsHeaderVisible = false;
            }
        }

        /// <summary>
        /// Records the starting size for the title toggle. A fresh window runs SetAttributes, which
        /// fills the symbol combo and so starts the first request. A window restored from a
        /// workspace skips that here and, if maximized, takes the default size and location as its
        /// restore target. The workspace flag is cleared in both cases.
        /// </summary>
        private void CFrmLMEReportRing_Load(object sender, EventArgs e)
        {
            try
            {
                this.m_objSavedWindowSize = base.Size;
                if (!base.CheckWorkSpaceLoad)
                {
                    this.SetAttributes();
                }
                else if (base.m_bMaximize)
                {
                    base.m_objRestoreSize = base.m_objDefaultSize;
                    base.m_objLocation = base.m_objDefaultLocation;
                }
                base.CheckWorkSpaceLoad = false;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "CFrmLMEReportRing_Load()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Builds the request for the selected symbol and starts the async refresh. The filter text
        /// wraps one field=value pair in bars: for a combo text of XYZ it is '|1106=XYZ|',
        /// ASCII-encoded. User id and key are left null, and the segment and instrument type are
        /// fixed values.
        /// </summary>
        private void FormAndProcessRequest()
        {
            try
            {
                string str2 = "";
                this.m_stRequestStructure = new tagInfoFeedRequestStructure();
                this.m_stRequestStructure.l_btUserId = null;
                this.m_stRequestStructure.l_btUserKey = null;
                this.m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_LME_REPORT_RING);
                this.m_stRequestStructure.l_nSegmentId = 7;
                this.m_stRequestStructure.l_nInstrumentType = 1;
                str2 = "|" + 1106 + "=" + this.m_TPSymbolComboBox.Text + "|";
                this.m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(str2);
                // m_stRequestStructure is assigned before this call because ProcessFunctionAsync
                // reads the request from that field.
                this.ProcessWebRequest(this, this.m_stRequestStructure);
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FormAndProcessRequest()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Clears the last-update text so a stale time is not shown for the new symbol, and
        /// re-hides the helper columns. It then starts the base async run, whose stages are
        /// ProcessFunctionAsync and CallBackOnMainThread.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                this.m_strLastUpdateTime = "";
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
                base.StartAsyncProcess();
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "ProcessWebRequest()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Works for the whole form because KeyPreview is on. Escape closes the window, and Ctrl
        /// with the keypad or main-row plus or minus zooms. The Escape branch does not return, so
        /// the zoom checks still run afterwards.
        /// </summary>
        private void CFrmLMEReportRing_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    base.Close();
                }
                if ((e.Control && (e.KeyCode == Keys.Add)) || (e.Control && (e.KeyCode == Keys.Oemplus)))
                {
                    this.m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && (e.KeyCode == Keys.Subtract)) || (e.Control && (e.KeyCode == Keys.OemMinus)))
                {
                    this.m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmLMEReportRing", "CFrmLMEReportRing_KeyDown()", exception.Message, 1);
            }
        }

        /// <summary>
        /// Enlarges the grid font by 2 points. The current size is rounded to an integer first, so
        /// the default 8.25 becomes 8 and one click gives 10. Sizes up to 20 still grow, so the
        /// largest size reachable is 22. The new size is also written into the workspace settings
        /// so it is saved with them.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            this.m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
            if (this.m_nCurrentFont <= 20)
            {
                this.m_nCurrentFont += 2;
                this.m_dgvGridView.Font = new Font(this.m_dgvGridView.Font.Name, this.m_nCurrentFont, this.m_dgvGridView.Font.Style);
                this.m_strFontNamePainting = "";
                this.m_nFontSizePainting = 0f;
                this.m_strFontNamePainting = this.m_dgvGridView.Font.Name;
                this.m_nFontSizePainting = this.m_nCurrentFont;
                if (base.m_objVisualSettingWorkSpace != null)
                {
                    base.m_objVisualSettingWorkSpace.m_nFontSize = this.m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Shrinks the grid font by 2 points when the rounded size is at least 10. A size of 10
        /// becomes 8, and 8 cannot go lower, so 8 is the floor. Like zoom in, it updates the
        /// painting copies and the workspace font size.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            this.m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
            if (this.m_nCurrentFont >= 10)
            {
                this.m_nCurrentFont -= 2;
                this.m_dgvGridView.Font = new Font(this.m_dgvGridView.Font.Name, this.m_nCurrentFont, this.m_dgvGridView.Font.Style);
                this.m_strFontNamePainting = "";
                this.m_nFontSizePainting = 0f;
                this.m_strFontNamePainting = this.m_dgvGridView.Font.Name;
                this.m_nFontSizePainting = this.m_nCurrentFont;
                if (base.m_objVisualSettingWorkSpace != null)
                {
                    base.m_objVisualSettingWorkSpace.m_nFontSize = this.m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Export to Excel is enabled only when the user privilege check passes and the grid has
        /// rows and more than two columns. m_objSavedWindowSize is refreshed here so the title toggle can restore
        /// the current size.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The two codes are passed through unchanged. A result of 0 disables export whatever
            // the grid holds.
            if (CUIFunctions.IsUserPrivilegesAllowed(0x13, 0x15) == 0)
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if ((this.m_dgvGridView.RowCount == 0) || (this.m_dgvGridView.ColumnCount <= 2))
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = true;
            }
            this.m_objSavedWindowSize = base.Size;
        }

        /// <summary>
        /// Stores the new width in the column profile at the column's display index, so profile
        /// order is taken to follow display order. ColumnDisplayIndexChanged rebuilds the profile
        /// whenever columns move, which keeps that order current.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            base.m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// Clicking the header panel or the grid raises the window above its siblings.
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
        /// Sets the grid's scroll bars and stores the choice on the base for saving. All four
        /// submenu items are cleared first and then the matching one is checked, so exactly one
        /// stays checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            this.m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem item in this.m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                item.Checked = false;
            }
            base.ScrollBars = f_objScrollBar;
            switch (f_objScrollBar)
            {
                case ScrollBars.None:
                    this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                    break;

                case ScrollBars.Horizontal:
                    this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    break;

                case ScrollBars.Vertical:
                    this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                    break;

                case ScrollBars.Both:
                    this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// The parent ScrollBars item only opens its submenu; the four items below handle the
        /// choices.
        /// </summary>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            this.SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            this.SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            this.SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            this.SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// Re-reads the whole grid layout into m_objColumnInfo after a column is dragged. This
        /// keeps order and widths current for saving and for ColumnWidthChanged.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo structure = new CUIColumnInfo();
                base.FillColumnProfile(this.m_dgvGridView, ref structure);
                base.m_objColumnInfo = structure;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Sets up a freshly opened window: caption tag, columns from the saved or web-read
        /// profile, the context menu and the symbol combo. It also restores the show/hide, float,
        /// scroll bar and heading state and applies visual settings. Columns are built before the
        /// combo is filled because filling it selects a symbol, which starts the first request.
        /// </summary>
        public void SetAttributes()
        {
            this.m_bIsFirstTime = true;
            base.Tag = "LME Report - Ring";
            if (base.m_objColumnInfo == null)
            {
                base.m_objColumnInfo = new CUIColumnInfo();
                // The profile is read only when none is set on the base already; an existing one
                // wins.
                this.ReadWebUISettings(base.Name, ref base.m_objColumnInfo);
            }
            this.UpdateColumnProfileInGridView(base.m_objColumnInfo);
            base.ContextMenuStrip = this.m_ContextMenuStrip;
            this.FillSymbolComboBox();
            // When a saved value differs from the designer default, setting Checked raises
            // CheckedChanged, and that handler applies the change to the panels, title or float
            // state.
            this.m_ToolStripMenuItemHeader.Checked = base.IsHeaderVisible;
            this.m_ToolStripMenuItemTitle.Checked = base.m_bIsTitileVisible;
            this.m_ToolStripMenuItemFloat.Checked = base.m_bIsFloatWindow;
            // When the base already carries visual settings, the workspace copy is applied.
            // Otherwise settings are read for this form name and become both the saved and the
            // workspace copy.
            if (base.VisualSettings != null)
            {
                CVisualSettingStructure visualSettings = base.m_objVisualSettingWorkSpace;
                this.SetVisualSetting(visualSettings);
            }
            else
            {
                base.m_objVisualSetting = new CVisualSettingStructure();
                this.ReadWebVisualSettings(base.Name, ref base.m_objVisualSetting);
                base.m_objVisualSettingWorkSpace = base.m_objVisualSetting;
                this.SetVisualSetting(base.m_objVisualSetting);
            }
            // Reapplies the saved scroll bar choice, which also sets the matching menu check.
            this.SetScrollBars(base.ScrollBars);
            // Restores the saved heading. This raises TextChanged, which writes the same text back
            // to m_strLabel.
            this.m_TxtBoxLabel.Text = base.m_strLabel;
            this.m_ToolStripMenuItemLabel.Checked = base.m_bIsLabelVisible;
            this.m_bIsFirstTime = false;
        }

        /// <summary>
        /// Clicking into the heading selects the placeholder text so typing replaces it, and
        /// switches to menu colours to show edit mode. m_TxtBoxLabel_LostFocus later restores the
        /// configured colours. The text box forces upper case, so the placeholder is compared in
        /// upper case.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                this.m_TxtBoxLabel.SelectAll();
            }
            this.m_TxtBoxLabel.BackColor = SystemColors.Menu;
            this.m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// Enter ends editing by moving focus to the body panel, which raises LostFocus. Any other
        /// key while the placeholder is shown clears it first.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                this.m_PanelBody.Focus();
            }
            else if (this.m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
            {
                this.m_TxtBoxLabel.Text = "";
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            base.m_strLabel = this.m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Reads the colours from the workspace settings. If none are set yet, the null access is
        /// caught and the edit colours stay.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.m_TxtBoxLabel.BackColor = base.m_objVisualSettingWorkSpace.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = base.m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TxtBoxLabel_LostFocus()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Shows or hides the heading panel and stores the choice for workspace saving.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_ToolStripMenuItemLabel.Checked)
            {
                this.m_PanelLabel.Visible = true;
                base.m_bIsLabelVisible = true;
            }
            else
            {
                this.m_PanelLabel.Visible = false;
                base.m_bIsLabelVisible = false;
            }
        }

        /// <summary>
        /// Runs in the background stage after a fill. For each row of table 0 it reads the
        /// identifying fields and asks a static helper for a subscription key, then writes the key,
        /// chart symbol and series into hidden columns. New keys go into m_objKey, and the first
        /// row for each key gets a baseline entry in m_objHashTable. Finally, numeric cells equal
        /// to zero become DBNull so they display blank.
        /// </summary>
        private void CreateKey()
        {
            short num6;
            CTickerPlantLMEReport report2;
            string subInstrumentType = "";
            string exchangeSymbol = "";
            string strDescription = "";
            int nSegmentId = 0;
            int nInstrumentType = 0;
            int nFTCode = 0;
            // Both collections are rebuilt from scratch, so keys of the previous symbol are not
            // kept here; unsubscribing them relies on m_objDeleteKey.
            this.m_objKey.Clear();
            this.m_objHashTable.Clear();
            // With no table or no rows, nothing is added and both collections stay empty, so the
            // callback subscribes nothing.
            if ((this.m_objDataSet.Tables.Count != 0) && (this.m_objDataSet.Tables[0].Rows.Count != 0))
            {
                if (!this.m_objDataSet.Tables[0].Columns.Contains("Key"))
                {
                    this.m_objDataSet.Tables[0].Columns.Add("Key");
                }
                if (!this.m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                {
                    this.m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                }
                if (!this.m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                {
                    this.m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                }
                for (num6 = 0; num6 < this.m_objDataSet.Tables[0].Rows.Count; num6++)
                {
                    // Each field is read only when its column exists. Otherwise the variable keeps
                    // the previous row's value, or its initial value on the first row.
                    if (this.m_objDataSet.Tables[0].Columns.Contains(Constants.TERMINAL_COLUMN_NSEGMENTID))
                    {
                        nSegmentId = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[num6][Constants.TERMINAL_COLUMN_NSEGMENTID]);
                    }
                    if (this.m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                    {
                        nInstrumentType = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[num6]["nInstrumentType"]);
                    }
                    if (this.m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                    {
                        this.m_strSymbol = Convert.ToString(this.m_objDataSet.Tables[0].Rows[num6]["sSymbol"]);
                        this.m_objDataSet.Tables[0].Rows[num6]["SymbolForChart"] = this.m_strSymbol;
                    }
                    if (this.m_objDataSet.Tables[0].Columns.Contains(Constants.TERMINAL_COLUMN_SGRADE_DESCRIPTION))
                    {
                        this.m_strGradeDescription = Convert.ToString(this.m_objDataSet.Tables[0].Rows[num6][Constants.TERMINAL_COLUMN_SGRADE_DESCRIPTION]);
                    }
                    if (this.m_objDataSet.Tables[0].Columns.Contains(Constants.TERMINAL_COLUMN_SGRADE_CODE))
                    {
                        this.m_strGradeCode = Convert.ToString(this.m_objDataSet.Tables[0].Rows[num6][Constants.TERMINAL_COLUMN_SGRADE_CODE]);
                    }
                    if (this.m_objDataSet.Tables[0].Columns.Contains(Constants.TERMINAL_COLUMN_STRADINGTYPE))
                    {
                        this.m_strTradingType = Convert.ToString(this.m_objDataSet.Tables[0].Rows[num6][Constants.TERMINAL_COLUMN_STRADINGTYPE]);
                    }
                    if (this.m_objDataSet.Tables[0].Columns.Contains(Constants.TERMINAL_COLUMN_SINSTRUMENT))
                    {
                        this.m_strInstrument = Convert.ToString(this.m_objDataSet.Tables[0].Rows[num6][Constants.TERMINAL_COLUMN_SINSTRUMENT]);
                    }
                    if (this.m_objDataSet.Tables[0].Columns.Contains(Constants.TERMINAL_COLUMN_NFTCODE))
                    {
                        nFTCode = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[num6][Constants.TERMINAL_COLUMN_NFTCODE]);
                    }
                    if (this.m_objDataSet.Tables[0].Columns.Contains(Constants.TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                    {
                        exchangeSymbol = Convert.ToString(this.m_objDataSet.Tables[0].Rows[num6][Constants.TERMINAL_COLUMN_SEXCHANGE_SYMBOL]);
                    }
                    if (this.m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                    {
                        strDescription = Convert.ToString(this.m_objDataSet.Tables[0].Rows[num6]["sDescription"]);
                    }
                    // Type 1 uses the metal helper, and types 2 and 3 use the plastic helper. A -1
                    // from either ends CreateKey at once, leaving this row and all later rows
                    // without keys or baselines. Any other type skips key creation and reuses the
                    // key from the previous row.
                    switch (nInstrumentType)
                    {
                        case 1:
                            if (-1 == CLMEMetalTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFTCode, Encoding.ASCII.GetBytes(exchangeSymbol), ref subInstrumentType))
                            {
                                return;
                            }
                            break;

                        case 2:
                            if (-1 == CLMEPlasticTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFTCode, Encoding.ASCII.GetBytes(exchangeSymbol), ref subInstrumentType))
                            {
                                return;
                            }
                            break;

                        case 3:
                            if (-1 == CLMEPlasticTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFTCode, Encoding.ASCII.GetBytes(exchangeSymbol), ref subInstrumentType))
                            {
                                return;
                            }
                            break;
                    }
                    // ProcessMessage matches live messages against a key in the form
                    // segment|instrument type|FT code|exchange symbol. Only keys the helper builds
                    // in that form receive updates.
                    this.m_objDataSet.Tables[0].Rows[num6]["Key"] = subInstrumentType;
                    // The series is the description with a fixed exchange prefix and a space; the
                    // Chart menu item reads it back.
                    this.m_objDataSet.Tables[0].Rows[num6]["SeriesForChart"] = "LME " + strDescription;
                    if (!this.m_objKey.Contains(subInstrumentType))
                    {
                        this.m_objKey.Add(subInstrumentType);
                    }
                    // The baseline is taken before the zero-to-DBNull pass below, so it holds the
                    // raw numbers. These source columns must exist; a missing one throws out of
                    // CreateKey.
                    if (!this.m_objHashTable.ContainsKey(subInstrumentType))
                    {
                        report2 = new CTickerPlantLMEReport();
                        report2.m_nRowID = num6;
                        report2.m_dLTP = Convert.ToDouble(this.m_objDataSet.Tables[0].Rows[num6]["nLastTradedPrice"]);
                        report2.m_nBidQty = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[num6]["nBestBuyQty"]);
                        report2.m_dBid = Convert.ToDouble(this.m_objDataSet.Tables[0].Rows[num6]["nBestBuyPrice"]);
                        report2.m_nAskQty = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[num6]["nBestSellQty"]);
                        report2.m_dAsk = Convert.ToDouble(this.m_objDataSet.Tables[0].Rows[num6]["nBestSellPrice"]);
                        report2.m_strSymbolInfo = Convert.ToString(this.m_objDataSet.Tables[0].Rows[num6]["sDescription"]);
                        this.m_objHashTable.Add(subInstrumentType, report2);
                    }
                    // Each cell that converts to decimal zero, such as 0 or 0.00, becomes DBNull.
                    // Text that cannot convert, such as a key or a description, throws inside the
                    // inner try and is left as it is.
                    for (int i = 0; i < this.m_objDataSet.Tables[0].Columns.Count; i++)
                    {
                        try
                        {
                            if (Convert.ToDecimal(this.m_objDataSet.Tables[0].Rows[num6][i]) == 0M)
                            {
                                this.m_objDataSet.Tables[0].Rows[num6][i] = DBNull.Value;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether subscribing would exceed the broadcast limit. The handler fills in the
        /// sent count and the limit, and 8 is added for this window. With 95 sent and a limit of
        /// 100, 95 + 8 = 103 exceeds the limit and -1 is returned. With 92 sent, 100 is not
        /// exceeded and 0 is returned. With no handler attached it returns 0.
        /// </summary>
        private short CheckIntegrity()
        {
            int num = 0;
            if (this.GetWareHouseBCastRequestEvnt != null)
            {
                int f_nBCastSent = 0;
                int f_nMaxBCastLimit = 0;
                this.GetWareHouseBCastRequestEvnt(ref f_nBCastSent, ref f_nMaxBCastLimit, this.m_objKey);
                num = 8;
                if ((f_nBCastSent + num) > f_nMaxBCastLimit)
                {
                    return -1;
                }
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Applies one live touchline to its grid row. It returns -1 only when an exception is
        /// caught, and 0 otherwise. Keys belonging to other windows and instruments that are not
        /// metal are ignored with a 0 result.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            try
            {
                CTickerPlantLMEReport report2 = new CTickerPlantLMEReport();
                string key = "";
                CTickerPlantLMETouchline touchline = new CTickerPlantLMETouchline();
                // The cast throws for any other message type, and the catch turns that into -1.
                touchline = (CTickerPlantLMETouchline)f_objGeneralMessage;
                // Lookup key in the form segment|instrument type|FT code|symbol, for example
                // 7|1|42|ABC. The pipe chars are appended to strings, so they become text.
                key = Convert.ToString(touchline.m_objTickerPlantMsgHeader.m_nSegmentId) + '|' + Convert.ToString(touchline.m_objTickerPlantMsgHeader.m_nInstrumentType) + '|' + Convert.ToString(touchline.m_nFTCode) + '|' + CCommonFunctions.RemoveTrailingNullChar(touchline.m_btExchangeSymbol);
                if (this.m_objHashTable.ContainsKey(key))
                {
                    string strInstrumentType = "";
                    CCommonFunctions.GetStringForInstrument(touchline.m_objTickerPlantMsgHeader.m_nSegmentId, touchline.m_objTickerPlantMsgHeader.m_nInstrumentType, ref strInstrumentType);
                    // Only instruments whose string form is METAL, compared through ToUpper,
                    // update the grid.
                    if ("METAL" == strInstrumentType.ToUpper())
                    {
                        string strColumnValue = "";
                        string strSegmentId = "";
                        string strInstType = "";
                        string strFTCode = "";
                        string strExchangeSymbol = "";
                        double num = 0.0;
                        double num2 = 0.0;
                        double num3 = 0.0;
                        double num4 = 0.0;
                        double num5 = 0.0;
                        double num6 = 0.0;
                        double num7 = 0.0;
                        double num8 = 0.0;
                        double num9 = 0.0;
                        double num10 = 0.0;
                        double num11 = 0.0;
                        // Scale factor that turns raw integer prices into real prices. A
                        // multiplier of 2 gives 0.01, so a raw rate of 123456 becomes 1234.56 and
                        // is shown as 1234.5600. All prices and the net change use this factor.
                        num10 = 1.0 / Math.Pow(10.0, (double)touchline.m_nPriceMultiplier);
                        // An empty grid skips the cell updates but still re-hides the helper
                        // columns and refreshes the last-update time below.
                        if (this.m_dgvGridView.Rows.Count != 0)
                        {
                            // Adding the helper columns here keeps the Key lookups valid even when
                            // CreateKey did not create them.
                            if (this.m_objDataSet.Tables.Count != 0)
                            {
                                if (!this.m_objDataSet.Tables[0].Columns.Contains("Key"))
                                {
                                    this.m_objDataSet.Tables[0].Columns.Add("Key");
                                }
                                if (!this.m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                                {
                                    this.m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                                }
                                if (!this.m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                                {
                                    this.m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                                }
                            }
                            strSegmentId = Convert.ToString(touchline.m_objTickerPlantMsgHeader.m_nSegmentId);
                            strInstType = Convert.ToString(touchline.m_objTickerPlantMsgHeader.m_nInstrumentType);
                            strFTCode = Convert.ToString(touchline.m_nFTCode);
                            strExchangeSymbol = Encoding.ASCII.GetString(CCommonFunctions.TrimByteArray(touchline.m_btExchangeSymbol));
                            // This key is built with TrimByteArray rather than
                            // RemoveTrailingNullChar and is the one used to fetch the baseline. If
                            // it differs from the key checked above, the entry is null and the
                            // resulting exception returns -1.
                            strColumnValue = strSegmentId + Convert.ToString('|') + strInstType + Convert.ToString('|') + strFTCode + Convert.ToString('|') + strExchangeSymbol;
                            report2 = (CTickerPlantLMEReport)this.m_objHashTable[strColumnValue];
                            // Baseline values from this key's previous update, or from the table
                            // if no update has arrived since the rows were loaded.
                            short nRowID = report2.m_nRowID;
                            double num12 = report2.m_dLTP;
                            int bidQty = report2.m_nBidQty;
                            double num14 = report2.m_dBid;
                            int askQty = report2.m_nAskQty;
                            double num16 = report2.m_dAsk;
                            // nRowID is the table row index saved by CreateKey. The check confirms
                            // that the grid row at that index still carries this key, so a row
                            // moved by sorting is left unchanged rather than given another
                            // instrument's data.
                            if (Convert.ToString(this.m_dgvGridView["Key", nRowID].Value) == strColumnValue)
                            {
                                if (this.m_dgvGridView.Columns.Contains(Constants.TERMINAL_COLUMN_SEXCHANGE))
                                {
                                    this.m_dgvGridView[Constants.TERMINAL_COLUMN_SEXCHANGE, nRowID].Value = "LME";
                                }
                                if (this.m_dgvGridView.Columns.Contains("sDescription"))
                                {
                                    this.m_dgvGridView["sDescription", nRowID].Value = report2.m_strSymbolInfo;
                                }
                                // Quantities are shown as numbers, and zero becomes blank. Only
                                // the first level of the best bid/ask array is used.
                                if (this.m_dgvGridView.Columns.Contains("nBestBuyQty"))
                                {
                                    if (Convert.ToDouble(touchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume) != 0.0)
                                    {
                                        this.m_dgvGridView["nBestBuyQty", nRowID].Value = Convert.ToDouble(touchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume);
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestBuyQty", nRowID].Value = DBNull.Value;
                                    }
                                }
                                // Colour follows the change against the baseline. With a stored
                                // bid quantity of 50, a new 60 is an up-tick, 40 is a down-tick,
                                // and 50 resets to the row fore colour.
                                if (this.m_dgvGridView.Columns.Contains("nBestBuyQty"))
                                {
                                    if (bidQty < touchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume)
                                    {
                                        this.m_dgvGridView["nBestBuyQty", nRowID].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    else if (bidQty > touchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume)
                                    {
                                        this.m_dgvGridView["nBestBuyQty", nRowID].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestBuyQty", nRowID].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                num = Convert.ToDouble(touchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate);
                                if (this.m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                {
                                    // Prices are stored as four-decimal strings, and a scaled
                                    // value of exactly 0 is shown blank.
                                    if (Convert.ToDouble((double)(num * num10)) != 0.0)
                                    {
                                        this.m_dgvGridView["nBestBuyPrice", nRowID].Value = Convert.ToDouble((double)(num * num10)).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestBuyPrice", nRowID].Value = DBNull.Value;
                                    }
                                }
                                if (this.m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                {
                                    // The baseline price was stored already scaled, so it is
                                    // compared with the scaled new price.
                                    if (num14 < (num * num10))
                                    {
                                        this.m_dgvGridView["nBestBuyPrice", nRowID].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    else if (num14 > (num * num10))
                                    {
                                        this.m_dgvGridView["nBestBuyPrice", nRowID].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestBuyPrice", nRowID].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                num2 = Convert.ToDouble(touchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate);
                                if (this.m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                {
                                    if (Convert.ToDouble((double)(num2 * num10)) != 0.0)
                                    {
                                        this.m_dgvGridView["nBestSellPrice", nRowID].Value = Convert.ToDouble((double)(num2 * num10)).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestSellPrice", nRowID].Value = DBNull.Value;
                                    }
                                }
                                if (this.m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                {
                                    if (num16 < (num2 * num10))
                                    {
                                        this.m_dgvGridView["nBestSellPrice", nRowID].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    else if (num16 > (num2 * num10))
                                    {
                                        this.m_dgvGridView["nBestSellPrice", nRowID].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestSellPrice", nRowID].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                if (this.m_dgvGridView.Columns.Contains("nBestSellQty"))
                                {
                                    if (Convert.ToDouble(touchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume) != 0.0)
                                    {
                                        this.m_dgvGridView["nBestSellQty", nRowID].Value = Convert.ToDouble(touchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume);
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestSellQty", nRowID].Value = DBNull.Value;
                                    }
                                }
                                if (this.m_dgvGridView.Columns.Contains("nBestSellQty"))
                                {
                                    if (askQty < touchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume)
                                    {
                                        this.m_dgvGridView["nBestSellQty", nRowID].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    else if (askQty > touchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume)
                                    {
                                        this.m_dgvGridView["nBestSellQty", nRowID].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestSellQty", nRowID].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                // The last traded price is taken from the close rate of the
                                // message's OHLC block.
                                num4 = Convert.ToDouble(touchline.m_objTickerPlantLMEOHLC.m_nCloseRate);
                                if (this.m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    if (Convert.ToDouble((double)(num4 * num10)) != 0.0)
                                    {
                                        this.m_dgvGridView["nLastTradedPrice", nRowID].Value = Convert.ToDouble((double)(num4 * num10)).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nLastTradedPrice", nRowID].Value = DBNull.Value;
                                    }
                                }
                                if (this.m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    if (num12 < (num4 * num10))
                                    {
                                        this.m_dgvGridView["nLastTradedPrice", nRowID].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    else if (num12 > (num4 * num10))
                                    {
                                        this.m_dgvGridView["nLastTradedPrice", nRowID].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nLastTradedPrice", nRowID].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                // The baseline is replaced only after all colour comparisons, so
                                // each update is compared with the one before it. This is reached
                                // only when the row check above passed.
                                report2.m_nRowID = nRowID;
                                report2.m_dLTP = num4 * num10;
                                report2.m_nBidQty = touchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume;
                                report2.m_dBid = num * num10;
                                report2.m_nAskQty = touchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume;
                                report2.m_dAsk = num2 * num10;
                                this.m_objHashTable[strColumnValue] = report2;
                                num6 = Convert.ToDouble(touchline.m_nNetChange);
                                if (this.m_dgvGridView.Columns.Contains("nNetChange"))
                                {
                                    if (Convert.ToDouble((double)(num6 * num10)) != 0.0)
                                    {
                                        this.m_dgvGridView["nNetChange", nRowID].Value = Convert.ToDouble((double)(num6 * num10)).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nNetChange", nRowID].Value = DBNull.Value;
                                    }
                                }
                                // Percent change is scaled, then multiplied by 100 and shown with
                                // two decimals. With a multiplier of 4, a raw 250 gives 0.025 and
                                // is shown as 2.50.
                                num7 = Convert.ToDouble(touchline.m_nPercentNetChange);
                                if (this.m_dgvGridView.Columns.Contains("%Change"))
                                {
                                    if (Convert.ToDouble((double)((num7 * num10) * 100.0)) != 0.0)
                                    {
                                        this.m_dgvGridView["%Change", nRowID].Value = Convert.ToDouble((double)((num7 * num10) * 100.0)).ToString("0.00");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["%Change", nRowID].Value = DBNull.Value;
                                    }
                                }
                                // Traded volume is shown without scaling, and zero is blank.
                                num8 = Convert.ToDouble(touchline.m_nTotalVolumeTraded);
                                if (this.m_dgvGridView.Columns.Contains("nTradedVolume"))
                                {
                                    if (num8 != 0.0)
                                    {
                                        this.m_dgvGridView["nTradedVolume", nRowID].Value = num8;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nTradedVolume", nRowID].Value = DBNull.Value;
                                    }
                                }
                                num5 = Convert.ToDouble(touchline.m_objTickerPlantLMEOHLC.m_nOpenRate);
                                if (this.m_dgvGridView.Columns.Contains(Constants.TERMINAL_COLUMN_NOPENING_PRICE))
                                {
                                    if (Convert.ToDouble((double)(num5 * num10)) != 0.0)
                                    {
                                        this.m_dgvGridView[Constants.TERMINAL_COLUMN_NOPENING_PRICE, nRowID].Value = Convert.ToDouble((double)(num5 * num10)).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView[Constants.TERMINAL_COLUMN_NOPENING_PRICE, nRowID].Value = DBNull.Value;
                                    }
                                }
                                num3 = Convert.ToDouble(touchline.m_objTickerPlantLMEOHLC.m_nHighRate);
                                if (this.m_dgvGridView.Columns.Contains("nHighPrice"))
                                {
                                    if (Convert.ToDouble((double)(num3 * num10)) != 0.0)
                                    {
                                        this.m_dgvGridView["nHighPrice", nRowID].Value = Convert.ToDouble((double)(num3 * num10)).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nHighPrice", nRowID].Value = DBNull.Value;
                                    }
                                }
                                num9 = Convert.ToDouble(touchline.m_objTickerPlantLMEOHLC.m_nLowRate);
                                if (this.m_dgvGridView.Columns.Contains("nLowPrice"))
                                {
                                    if (Convert.ToDouble((double)(num9 * num10)) != 0.0)
                                    {
                                        this.m_dgvGridView["nLowPrice", nRowID].Value = Convert.ToDouble((double)(num9 * num10)).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nLowPrice", nRowID].Value = DBNull.Value;
                                    }
                                }
                                // The previous close fills the closing-price column, scaled like
                                // the other prices.
                                num11 = Convert.ToDouble(touchline.m_nPreviousCloseRate);
                                if (this.m_dgvGridView.Columns.Contains(Constants.TERMINAL_COLUMN_NCLOSING_PRICE))
                                {
                                    if (Convert.ToDouble((double)(num11 * num10)) != 0.0)
                                    {
                                        this.m_dgvGridView[Constants.TERMINAL_COLUMN_NCLOSING_PRICE, nRowID].Value = Convert.ToDouble((double)(num11 * num10)).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView[Constants.TERMINAL_COLUMN_NCLOSING_PRICE, nRowID].Value = DBNull.Value;
                                    }
                                }
                                // The key and chart symbol are rewritten from the message; the
                                // chart symbol is the message's symbol bytes with trailing nulls
                                // removed.
                                if (this.m_dgvGridView.Columns.Contains("Key"))
                                {
                                    this.m_dgvGridView["Key", nRowID].Value = strColumnValue;
                                }
                                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                                {
                                    this.m_dgvGridView["SymbolForChart", nRowID].Value = CCommonFunctions.RemoveTrailingNullChar(touchline.m_btSymbol);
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
                        // Keeps only the highest timestamp, so an older message arriving late does
                        // not move the last-update time backwards.
                        if (this.m_nMsgTimeStamp < touchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp)
                        {
                            this.m_nMsgTimeStamp = touchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                        }
                        // Converts the seconds through ConvertToDateTime and reformats them as
                        // day, full month, year and 24-hour time after a LUT label. If conversion
                        // fails, the empty string makes Convert.ToDateTime throw and the method
                        // returns -1.
                        this.m_strLastUpdateTime = Convert.ToDateTime(this.ConvertToDateTime((double)this.m_nMsgTimeStamp)).ToString("dd-MMMM-yyyy HH:mm");
                        this.m_strLastUpdateTime = "   LUT : " + this.m_strLastUpdateTime;
                        // A zone suffix is appended only when the configured offset is zero.
                        if (0 == CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)
                        {
                            this.m_strLastUpdateTime = this.m_strLastUpdateTime + " IST";
                        }
                        if (base.IsTitleVisible)
                        {
                            // The caption changes only while the title is shown, but Tag always
                            // keeps the latest text for the title toggle, printing and export.
                            base.Text = "LME Report - Ring" + this.m_strLastUpdateTime;
                        }
                        base.Tag = "LME Report - Ring" + this.m_strLastUpdateTime;
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "ProcessMessage()", exception.Message, 3);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Unsubscribes the keys of the last successful refresh when the window closes, and empties
        /// the baseline table. Nothing is sent if no keys were subscribed or no handler is
        /// attached.
        /// </summary>
        public void CFrmLMEReportRing_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if ((this.m_objDeleteKey.Count != 0) && (this.SendEventDelBCastRequestEvnt != null))
                {
                    this.m_objHashTable.Clear();
                    this.SendEventDelBCastRequestEvnt(this.m_objDeleteKey, 1);
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "CFrmLMEReportRing_FormClosing()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Converts a count of seconds into a 12-hour time string by adding them to a fixed base
        /// instant parsed from a literal. For example, 3600 gives the base instant plus one hour.
        /// On failure it logs the error and returns an empty string.
        /// </summary>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            string str = "";
            try
            {
                string s = "01/01/1980 00:00:00";
                str = DateTime.Parse(s).AddSeconds(f_dblSeconds).ToString("ddMMMyyyy hh:mm:ss tt");
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "ConvertToDateTime()", exception.Message, 3);
            }
            return str.Trim();
        }

        /// <summary>
        /// Sends the current subscription keys to the market watch through a base event. A clone is
        /// used, so whatever InsertMsgCode does with its ref argument cannot change m_objKey, which
        /// later unsubscription relies on.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dgvGridView.RowCount > 0)
                {
                    ArrayList keyArrayList = new ArrayList();
                    keyArrayList = (ArrayList)this.m_objKey.Clone();
                    if (keyArrayList.Count != 0)
                    {
                        CUIFunctions.InsertMsgCode(ref keyArrayList);
                        base.fireEventExportToMarketWatch(keyArrayList);
                        keyArrayList.Clear();
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Opens a chart for the row of the first selected cell, using its hidden Key and
        /// SeriesForChart values with the fixed message type and view name. Nothing happens without
        /// rows, with two or fewer columns, or with no selection.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if ((this.m_dgvGridView.RowCount > 0) && (this.m_dgvGridView.ColumnCount > 2))
                {
                    string str = "";
                    string symbol = "";
                    string series = "";
                    if (this.m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int rowIndex = this.m_dgvGridView.SelectedCells[0].RowIndex;
                        try
                        {
                            if ((this.m_dgvGridView.Rows[rowIndex].Cells["Key"].Value != null) && (this.m_dgvGridView.Rows[rowIndex].Cells["Key"].Value != ""))
                            {
                                str = this.m_dgvGridView.Rows[rowIndex].Cells["Key"].Value.ToString();
                            }
                            if ((this.m_dgvGridView.Rows[rowIndex].Cells["SymbolForChart"].Value != null) && (this.m_dgvGridView.Rows[rowIndex].Cells["SymbolForChart"].Value != ""))
                            {
                                symbol = this.m_dgvGridView.Rows[rowIndex].Cells["SymbolForChart"].Value.ToString();
                            }
                            if ((this.m_dgvGridView.Rows[rowIndex].Cells["SeriesForChart"].Value != null) && (this.m_dgvGridView.Rows[rowIndex].Cells["SeriesForChart"].Value != ""))
                            {
                                series = this.m_dgvGridView.Rows[rowIndex].Cells["SeriesForChart"].Value.ToString();
                            }
                            // The key's first field is the segment id. An empty or non-numeric key
                            // makes Convert.ToInt32 throw, and the inner catch logs and returns
                            // before any chart event fires.
                            string[] strArray = str.Split(new char[] { '|' });
                            int segmentId = 0;
                            segmentId = Convert.ToInt32(strArray[0]);
                            int num3 = segmentId;
                            if (num3 == 7)
                            {
                                string str6 = strArray[3].ToString();
                            }
                        }
                        catch (Exception exception)
                        {
                            CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemChart_Click()", exception.Message, 3);
                            return;
                        }
                        base.fireApplychartevent(this.m_nMsgType, this.m_strViewType, str, series);
                    }
                }
            }
            catch (Exception exception2)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemChart_Click()", exception2.Message, 3);
            }
        }

        /// <summary>
        /// A right click first re-evaluates the menu items by calling the Opening handler directly.
        /// It then selects the cell under the pointer, so Chart and Get Quote act on that row.
        /// Clicks on headers give a negative index and select nothing.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    this.m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo info = this.m_dgvGridView.HitTest(e.X, e.Y);
                    if (info.RowIndex >= 0 && info.ColumnIndex >= 0)
                    {
                        this.m_dgvGridView[info.ColumnIndex, info.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_dgvGridView_MouseDown()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Only a drag with the left button held goes to the base grid drag handler; the grid has
        /// AllowDrop set.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.m_DgvControl_MouseMove(sender, e);
            }
        }

        /// <summary>
        /// Requests a quote for the key of the first selected row, with a day value of 0. It
        /// requires rows, more than three columns and a non-empty key.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            if ((this.m_dgvGridView.RowCount > 0) && (this.m_dgvGridView.ColumnCount > 3))
            {
                int f_nChartDay = 0;
                string f_strkey = "";
                if (this.m_dgvGridView.SelectedCells.Count > 0)
                {
                    int rowIndex = this.m_dgvGridView.SelectedCells[0].RowIndex;
                    if (this.m_dgvGridView.Columns.Contains("Key"))
                    {
                        f_strkey = this.m_dgvGridView.Rows[rowIndex].Cells["Key"].Value.ToString();
                    }
                }
                if ((f_strkey != "") && (f_strkey != null))
                {
                    this.AttachGetQuoteEvent(this, f_strkey, f_nChartDay);
                }
            }
        }

        /// <summary>
        /// Fills the symbol combo from the event handler, asking with a fixed segment and
        /// instrument type, then selects the saved symbol or the first item. Selecting raises
        /// SelectedIndexChanged, which starts the first request. Returns -1 when the list is empty
        /// and 0 otherwise, including after a logged exception.
        /// </summary>
        private short FillSymbolComboBox()
        {
            try
            {
                ArrayList arrayList = new ArrayList();
                CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo = new CTickerPlantPortFolioInfo();
                f_objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 7;
                f_objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                if (this.m_eventGetLMESymbol != null)
                {
                    this.m_eventGetLMESymbol(f_objTickerPlantPortfolioInfo, ref arrayList);
                }
                this.m_TPSymbolComboBox.Items.Clear();
                for (int i = 0; i < arrayList.Count; i++)
                {
                    this.m_TPSymbolComboBox.Items.Add(Convert.ToString(arrayList[i]));
                }
                // Enabling Sorted after the items are added sorts them, so index 0 is the first
                // symbol in sort order.
                this.m_TPSymbolComboBox.Sorted = true;
                if (this.m_TPSymbolComboBox.Items.Count <= 0)
                {
                    return -1;
                }
                // Assigning Text on a drop-down list selects the item with that text, so a saved
                // symbol restores the previous choice.
                if ((base.Symbol != "") && (base.Symbol != null))
                {
                    this.m_TPSymbolComboBox.Text = base.Symbol;
                }
                else
                {
                    this.m_TPSymbolComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillSymbolComboBox()", exception.Message, 3);
            }
            return 0;
        }

        /// <summary>
        /// Each symbol change stores the symbol in the base filter and resets the timestamp, so the
        /// new symbol's first message sets the last-update time. It then requests fresh data.
        /// </summary>
        private void m_TPSymbolComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_TPSymbolComboBox.Items.Count > 0)
            {
                base.m_stFilterCriteria.m_strSymbol = this.m_TPSymbolComboBox.Text;
                this.m_nMsgTimeStamp = 0;
                this.FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Runs once while m_bIsCellPaintingAllowed is set, which new visual settings no longer do. It is
        /// triggered by painting any data cell in column 0, and then recolours every row against
        /// the stored baseline values. The flag is cleared at the end so later paints do nothing. A
        /// row whose Key is not in the hashtable makes report null, and the exception stops the
        /// pass.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (((e.ColumnIndex == 0) && (e.RowIndex > -1)) && this.m_bIsCellPaintingAllowed)
                {
                    CTickerPlantLMEReport report;
                    short num = 0;
                    double num2 = 0.0;
                    int num3 = 0;
                    double num4 = 0.0;
                    int num5 = 0;
                    double num6 = 0.0;
                    for (int i = 0; i < this.m_dgvGridView.Rows.Count; i++)
                    {
                        report = new CTickerPlantLMEReport();
                        // The entry is found by the Key of grid row i, and its row index num is
                        // then used to read the shown values.
                        report = (CTickerPlantLMEReport)this.m_objHashTable[Convert.ToString(this.m_dgvGridView["Key", i].Value)];
                        num = report.m_nRowID;
                        num2 = report.m_dLTP;
                        num3 = report.m_nBidQty;
                        num4 = report.m_dBid;
                        num5 = report.m_nAskQty;
                        num6 = report.m_dAsk;
                        // A blank (DBNull) value leaves the colour unchanged. Otherwise the cell
                        // is an up-tick when the baseline is below the shown value, a down-tick
                        // when it is above, and default when they are equal. This colour is
                        // written to row i, while the other columns write to row num.
                        if ((this.m_dgvGridView.Columns.Contains("nLastTradedPrice") && (this.m_dgvGridView["nLastTradedPrice", num].Value != DBNull.Value)) && (num2 < Convert.ToDouble(this.m_dgvGridView["nLastTradedPrice", num].Value)))
                        {
                            this.m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = this.m_UpTickColor;
                        }
                        else if ((this.m_dgvGridView.Columns.Contains("nLastTradedPrice") && (this.m_dgvGridView["nLastTradedPrice", num].Value != DBNull.Value)) && (num2 > Convert.ToDouble(this.m_dgvGridView["nLastTradedPrice", num].Value)))
                        {
                            this.m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = this.m_DownTickColor;
                        }
                        else if (this.m_dgvGridView.Columns.Contains("nLastTradedPrice") && (this.m_dgvGridView["nLastTradedPrice", num].Value != DBNull.Value))
                        {
                            this.m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                        }
                        if ((this.m_dgvGridView.Columns.Contains("nBestBuyQty") && (this.m_dgvGridView["nBestBuyQty", num].Value != DBNull.Value)) && (num3 < Convert.ToDouble(this.m_dgvGridView["nBestBuyQty", num].Value)))
                        {
                            this.m_dgvGridView["nBestBuyQty", num].Style.ForeColor = this.m_UpTickColor;
                        }
                        else if ((this.m_dgvGridView.Columns.Contains("nBestBuyQty") && (this.m_dgvGridView["nBestBuyQty", num].Value != DBNull.Value)) && (num3 > Convert.ToDouble(this.m_dgvGridView["nBestBuyQty", num].Value)))
                        {
                            this.m_dgvGridView["nBestBuyQty", num].Style.ForeColor = this.m_DownTickColor;
                        }
                        else if (this.m_dgvGridView.Columns.Contains("nBestBuyQty") && (this.m_dgvGridView["nBestBuyQty", num].Value != DBNull.Value))
                        {
                            this.m_dgvGridView["nBestBuyQty", num].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                        }
                        if ((this.m_dgvGridView.Columns.Contains("nBestBuyPrice") && (this.m_dgvGridView["nBestBuyPrice", num].Value != DBNull.Value)) && (num4 < Convert.ToDouble(this.m_dgvGridView["nBestBuyPrice", num].Value)))
                        {
                            this.m_dgvGridView["nBestBuyPrice", num].Style.ForeColor = this.m_UpTickColor;
                        }
                        else if ((this.m_dgvGridView.Columns.Contains("nBestBuyPrice") && (this.m_dgvGridView["nBestBuyPrice", num].Value != DBNull.Value)) && (num4 > Convert.ToDouble(this.m_dgvGridView["nBestBuyPrice", num].Value)))
                        {
                            this.m_dgvGridView["nBestBuyPrice", num].Style.ForeColor = this.m_DownTickColor;
                        }
                        else if (this.m_dgvGridView.Columns.Contains("nBestBuyPrice") && (this.m_dgvGridView["nBestBuyPrice", num].Value != DBNull.Value))
                        {
                            this.m_dgvGridView["nBestBuyPrice", num].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                        }
                        if ((this.m_dgvGridView.Columns.Contains("nBestSellPrice") && (this.m_dgvGridView["nBestSellPrice", num].Value != DBNull.Value)) && (num6 < Convert.ToDouble(this.m_dgvGridView["nBestSellPrice", num].Value)))
                        {
                            this.m_dgvGridView["nBestSellPrice", num].Style.ForeColor = this.m_UpTickColor;
                        }
                        else if ((this.m_dgvGridView.Columns.Contains("nBestSellPrice") && (this.m_dgvGridView["nBestSellPrice", num].Value != DBNull.Value)) && (num6 > Convert.ToDouble(this.m_dgvGridView["nBestSellPrice", num].Value)))
                        {
                            this.m_dgvGridView["nBestSellPrice", num].Style.ForeColor = this.m_DownTickColor;
                        }
                        else if (this.m_dgvGridView.Columns.Contains("nBestSellPrice") && (this.m_dgvGridView["nBestSellPrice", num].Value != DBNull.Value))
                        {
                            this.m_dgvGridView["nBestSellPrice", num].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                        }
                        if ((this.m_dgvGridView.Columns.Contains("nBestSellQty") && (this.m_dgvGridView["nBestSellQty", num].Value != DBNull.Value)) && (num5 < Convert.ToDouble(this.m_dgvGridView["nBestSellQty", num].Value)))
                        {
                            this.m_dgvGridView["nBestSellQty", num].Style.ForeColor = this.m_UpTickColor;
                        }
                        else if ((this.m_dgvGridView.Columns.Contains("nBestSellQty") && (this.m_dgvGridView["nBestSellQty", num].Value != DBNull.Value)) && (num5 > Convert.ToDouble(this.m_dgvGridView["nBestSellQty", num].Value)))
                        {
                            this.m_dgvGridView["nBestSellQty", num].Style.ForeColor = this.m_DownTickColor;
                        }
                        else if (this.m_dgvGridView.Columns.Contains("nBestSellQty") && (this.m_dgvGridView["nBestSellQty", num].Value != DBNull.Value))
                        {
                            this.m_dgvGridView["nBestSellQty", num].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                        }
                    }
                    this.m_bIsCellPaintingAllowed = false;
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_dgvGridView_CellPainting()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Re-maps tick colours after new visual settings. A cell still in the old up-tick colour
        /// gets the new up-tick colour, one in the old down-tick colour gets the new down-tick
        /// colour, and any other cell gets the row fore colour. For example, if old up is green and
        /// new up is blue, green cells turn blue.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                for (int i = 0; i < this.m_dgvGridView.Rows.Count; i++)
                {
                    if (this.m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                    {
                        // When the old up and down colours are equal, the up branch wins for both.
                        if (this.m_UpTickOldColor == this.m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = this.m_UpTickColor;
                        }
                        else if (this.m_DownTickOldColor == this.m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = this.m_DownTickColor;
                        }
                        else
                        {
                            this.m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = this.m_RowForeColor;
                        }
                    }
                    if (this.m_dgvGridView.Columns.Contains("nBestBuyQty"))
                    {
                        if (this.m_UpTickOldColor == this.m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor = this.m_UpTickColor;
                        }
                        else if (this.m_DownTickOldColor == this.m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor = this.m_DownTickColor;
                        }
                        else
                        {
                            this.m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor = this.m_RowForeColor;
                        }
                    }
                    if (this.m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                    {
                        if (this.m_UpTickOldColor == this.m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor = this.m_UpTickColor;
                        }
                        else if (this.m_DownTickOldColor == this.m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor = this.m_DownTickColor;
                        }
                        else
                        {
                            this.m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor = this.m_RowForeColor;
                        }
                    }
                    if (this.m_dgvGridView.Columns.Contains("nBestSellPrice"))
                    {
                        if (this.m_UpTickOldColor == this.m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor = this.m_UpTickColor;
                        }
                        else if (this.m_DownTickOldColor == this.m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor = this.m_DownTickColor;
                        }
                        else
                        {
                            this.m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor = this.m_RowForeColor;
                        }
                    }
                    if (this.m_dgvGridView.Columns.Contains("nBestSellQty"))
                    {
                        if (this.m_UpTickOldColor == this.m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor = this.m_UpTickColor;
                        }
                        else if (this.m_DownTickOldColor == this.m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor = this.m_DownTickColor;
                        }
                        else
                        {
                            this.m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor = this.m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "GridColorChange()", exception.Message, 3);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Minimizes the window and records that state for the workspace, clearing the maximized
        /// flag.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
            if (!base.m_bMinimize)
            {
                base.m_bMinimize = true;
            }
            base.m_bMaximize = false;
        }

        /// <summary>
        /// Clears the minimized flag, marks the window maximized and lets the base maximise it.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            base.m_bMaximize = false;
            if (!base.m_bMaximize)
            {
                if (base.m_bMinimize)
                {
                    base.m_bMinimize = false;
                }
                base.m_bMaximize = true;
                base.Maximise(this);
            }
            else
            {
                base.Size = base.m_objRestoreSize;
                base.Location = base.m_objLocation;
                base.m_bMaximize = false;
            }
        }

        /// <summary>
        /// Three cases. Right after a workspace load, it returns once to the default size and
        /// location. When not maximized but minimized, it maximizes. When maximized, it returns to
        /// the saved restore size and location.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (base.m_bCheckWorkSpaceLoad)
            {
                base.Size = base.m_objDefaultSize;
                base.Location = base.m_objDefaultLocation;
                base.m_bCheckWorkSpaceLoad = false;
            }
            else if (!base.m_bMaximize)
            {
                if (base.m_bMinimize)
                {
                    base.m_bMinimize = false;
                    base.m_bMaximize = true;
                    base.Maximise(this);
                }
            }
            else
            {
                if (base.m_bMinimize)
                {
                    base.m_bMinimize = false;
                }
                base.Size = base.m_objRestoreSize;
                base.Location = base.m_objLocation;
                base.m_bMaximize = false;
            }
        }

        /// <summary>
        /// Hands this window to the base copy event; the event's handlers decide what to do with
        /// it.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                base.fireEventCopyObject(this);
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmLMEReportRing", "m_ToolStripMenuItemCopyObject_Click()", exception.Message, 1);
            }
        }

        /// <summary>
        /// Hands this window to the base cut event.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                base.fireEventCutObject(this);
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmLMEReportRing", "m_ToolStripMenuItemCutObject_Click()", exception.Message, 1);
            }
        }

        public override void ProcessFunctionAsync()
        {
            object set;
            // The lock is taken on m_nLockVar, which is never replaced, while RaiseBaseEvent takes
            // m_objDataSet by ref and may replace it. CallBackOnMainThread locks the same object,
            // which keeps the worker fill and the grid rebind from overlapping.
            Monitor.Enter(set = this.m_nLockVar);
            try
            {
                // The base fill sends m_stRequestStructure and fills or replaces m_objDataSet.
                // CreateKey then works on the DataSet and key collections only, never on the grid.
                base.RaiseBaseEvent(this, this.m_stRequestStructure, ref this.m_objDataSet);
                if (this.m_objDataSet.Tables.Count > 0)
                {
                    this.CreateKey();
                }
            }
            finally
            {
                // Released in finally, so an exception from the fill or CreateKey cannot leave the
                // lock held and block CallBackOnMainThread.
                Monitor.Exit(set);
            }
        }

        /// <summary>
        /// Runs on the UI thread after ProcessFunctionAsync. It rebinds the grid, sets the
        /// last-update text, drops the previous live subscription, checks the limit and then
        /// subscribes to the keys CreateKey gathered. Any exception here is logged; a failure
        /// part way can leave the grid bound but the subscription unchanged.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            object set;
            Monitor.Enter(set = this.m_nLockVar);
            try
            {
                // Unbinding first makes the grid pick up the new or replaced table instead of
                // keeping its binding to the old one.
                this.m_dgvGridView.DataSource = null;
                if (this.m_objDataSet.Tables.Count > 0)
                {
                    this.m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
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
                    // The time comes from the first row of table 1 only when table 0 has rows.
                    // Otherwise the text stays as ProcessWebRequest blanked it.
                    if (((this.m_objDataSet.Tables[0].Rows.Count > 0) && (this.m_objDataSet.Tables.Count > 1)) && ((this.m_objDataSet.Tables[1].Rows.Count > 0) && this.m_objDataSet.Tables[1].Columns.Contains("MaxDateTime")))
                    {
                        if (this.m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                        {
                            // MaxDateTime is parsed and shifted by the offset in seconds. With an
                            // offset of 0 the time is unchanged and a zone suffix is appended.
                            this.m_strLastUpdateTime = Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds((double)CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                            this.m_strLastUpdateTime = "     LUT : " + this.m_strLastUpdateTime;
                            if (0 == CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)
                            {
                                this.m_strLastUpdateTime = this.m_strLastUpdateTime + " IST";
                            }
                        }
                        else
                        {
                            this.m_strLastUpdateTime = "";
                        }
                    }
                }
                else
                {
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
                }
                if (base.IsTitleVisible)
                {
                    base.Text = "LME Report - Ring" + this.m_strLastUpdateTime;
                }
                base.Tag = "LME Report - Ring" + this.m_strLastUpdateTime;
                // The previous subscription is dropped before the new one, and m_objDeleteKey is
                // emptied so the same keys are not unsubscribed twice.
                if (this.m_objDeleteKey.Count != 0)
                {
                    this.SendEventDelBCastRequestEvnt(this.m_objDeleteKey, 1);
                }
                this.m_objDeleteKey.Clear();
                // Over the limit, nothing is subscribed: the key list is cleared and the grid
                // unbound, so the user sees an empty grid and a warning. m_objDeleteKey stays
                // empty.
                if (-1 == this.CheckIntegrity())
                {
                    this.m_objKey.Clear();
                    this.m_dgvGridView.DataSource = null;
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // The new keys are recorded as the set to unsubscribe next time, before they
                    // are sent.
                    for (int i = 0; i < this.m_objKey.Count; i++)
                    {
                        this.m_objDeleteKey.Add(Convert.ToString(this.m_objKey[i]));
                    }
                    this.SendEventBCastRequestEvnt(this, this.m_objKey, 1);
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "CallBackOnMainThread()", exception.Message, 3);
            }
            finally
            {
                Monitor.Exit(set);
            }
        }

        /// <summary>
        /// The handler fills in the broadcasts already sent and the maximum allowed, given the keys
        /// about to be sent.
        /// </summary>
        public delegate void GetWareHouseBCastRequest(ref int f_nBCastSent, ref int f_nMaxBCastLimit, ArrayList f_ArrayListKeys);

        /// <summary>
        /// The handler fills in the symbol list for the segment and instrument type in the given
        /// header.
        /// </summary>
        public delegate void m_objGetLMESymbolForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo, ref ArrayList f_nArraySymbol);

        /// <summary>
        /// Subscribes the listed keys for this window with a control broadcast type.
        /// </summary>
        public delegate void SendEventBCastRequest(IGeneralUIWindow f_objWindow, ArrayList f_objKey, short f_nControlBCastType);

        /// <summary>
        /// Unsubscribes the listed keys with a control broadcast type.
        /// </summary>
        public delegate void SendEventDelBCastRequest(ArrayList f_objKey, short f_nControlBCastType);
    }
}
