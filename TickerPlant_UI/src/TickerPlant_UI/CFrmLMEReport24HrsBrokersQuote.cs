/*
 * Shows an LME metal report in a data grid and keeps its price and quantity cells current from
 * streamed touchline messages. Picking an entry in the symbol combo box builds a request whose
 * filter carries that entry. StartAsyncProcess then leads to ProcessFunctionAsync, which under
 * m_nLockVar fills m_objDataSet and has CreateKey tag each row with a key and store a snapshot of
 * its prices in m_objHashTable. CallBackOnMainThread binds table 0, stamps the last-update time
 * into the caption, unsubscribes the previously subscribed keys, checks the subscription limit and
 * subscribes the new keys. ProcessMessage matches each incoming message to a row through
 * m_objHashTable, rescales and writes its values, and colours cells up or down against the stored
 * snapshot before refreshing it.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_LME;
using FennoRel;
using TickerPlant_UI;
using System.ComponentModel;

namespace TickerPlant_UI
{
  public partial class CFrmLMEReport24HrsBrokersQuote : frmUIBaseAsync, IGeneralUIWindow
  {
    /// <summary>
    /// Lock object shared by ProcessFunctionAsync and CallBackOnMainThread. It is created once and
    /// never reassigned, so both methods always lock the same instance while they touch
    /// m_objDataSet, m_objKey and m_objHashTable.
    /// </summary>
    private object m_nLockVar = new object();
    /// <summary>
    /// CheckIntegrity adds this to the broadcasts already sent before it compares against the
    /// limit. For example, 95 already sent plus 8 gives 103, which exceeds a limit of 100, so the
    /// new subscription is refused.
    /// </summary>
    private const int TERMINAL_LME_REPORT_METAL_BCAST_COUNT = 8;
    /// <summary>
    /// Passed as the control broadcast type in every subscribe and unsubscribe event this form
    /// raises, so both directions use the same type.
    /// </summary>
    private const int TERMINAL_CONTROL_BCAST_TYPE = 1;
    
    /// <summary>
    /// Used as the source name in every error-log entry the form writes, except the key, copy and
    /// cut handlers, which pass the literal class name.
    /// </summary>
    public string m_strFormName = "CFrmLMEReport24HrsBrokersQuote";
    /// <summary>
    /// Filled by reference through RaiseBaseEvent. Table 0 holds the report rows that are bound to
    /// the grid, and an optional table 1 supplies MaxDateTime for the last-update text.
    /// </summary>
    private DataSet m_objDataSet = new DataSet();
    private string m_strInstrumentType = "";
    /// <summary>
    /// Suffix added to the caption and Tag, either "LUT : &lt;time&gt;" or empty. ProcessWebRequest
    /// clears it, and CallBackOnMainThread or ProcessMessage sets it again.
    /// </summary>
    private string m_strLastUpdateTime = "";
    /// <summary>
    /// Font name and size recorded whenever the zoom buttons or new visual settings change the grid
    /// font. Both are reset to empty and zero first, then assigned.
    /// </summary>
    private string m_strFontNamePainting = "Tahoma";
    private float m_nFontSizePainting = 8.25f;
    /// <summary>
    /// These four fields and m_strSymbol are overwritten for each row in CreateKey, so after a load
    /// they hold the values of the last row that had the column.
    /// </summary>
    private string m_strGradeDescription = "";
    private string m_strGradeCode = "";
    private string m_strTradingType = "";
    private string m_strInstrument = "";
    private string m_strSymbol = "";
    /// <summary>
    /// Distinct keys of the rows currently loaded, rebuilt by CreateKey on each load.
    /// CallBackOnMainThread subscribes them, and the market-watch export copies them.
    /// </summary>
    private ArrayList m_objKey = new ArrayList();
    /// <summary>
    /// Keys from the last successful subscription. They are unsubscribed before the next
    /// subscription and again when the form closes, so the feed never holds stale subscriptions for
    /// this window.
    /// </summary>
    private ArrayList m_objDeleteKey = new ArrayList();
    private ArrayList m_objKeyArrayList = new ArrayList();
    private ArrayList m_objArrayKeyCollection = new ArrayList();
    /// <summary>
    /// Maps a row key to a CTickerPlantLMEReport that holds the grid row index and the last LTP,
    /// bid and ask values. ProcessMessage and CellPainting compare new values against it to choose
    /// up or down colours, and ProcessMessage ignores any message whose key is absent.
    /// </summary>
    private Hashtable m_objHashTable = new Hashtable();
    /// <summary>
    /// Message type and view type passed unchanged to fireApplychartevent when a chart is requested
    /// for the selected row.
    /// </summary>
    private int m_nMsgType = 1;
    private string m_strViewType = "CompactChart";
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel m_PanelGridView;
    private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
    private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
    private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
    private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
    private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
    private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
    private System.Windows.Forms.Panel m_PanelHeader;
    private DataGridViewControl m_dgvGridView;
    private System.Windows.Forms.Button m_btnZoomOut;
    private System.Windows.Forms.Button m_btnZoomIn;
    /// <summary>
    /// True only while SetAttributes runs, from its first line to its last.
    /// </summary>
    private bool m_bIsFirstTime;
    /// <summary>
    /// Built by FormAndProcessRequest on the UI thread and read by ProcessFunctionAsync when it
    /// raises the data request, so it must be assigned before StartAsyncProcess runs.
    /// </summary>
    private tagInfoFeedRequestStructure m_stRequestStructure;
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
  
    private System.Windows.Forms.Label m_LabelSymbol;
    private CTickerPlantComboBox m_TPSymbolComboBox;
    /// <summary>
    /// Up and down tick colours used by ProcessMessage, CellPainting and GridColorChange. They come
    /// from the visual-settings structure.
    /// </summary>
    private Color m_UpTickColor;
    private Color m_DownTickColor;
    private Color m_RowBackColor;
    private Color m_AlternatingBackColor;
    private Color m_RowForeColor;
    private Color m_AlternatingForeColor;
    /// <summary>
    /// Copies of the tick colours taken by FillSettingStructure just before the settings dialog
    /// opens. GridColorChange uses them to find cells still painted in the previous colours.
    /// </summary>
    private Color m_UpTickOldColor;
    private Color m_DownTickOldColor;
    private CFrmUISelectFields m_objFrmUISelectFields;
    /// <summary>
    /// Whole-point grid font size used by the zoom buttons.
    /// </summary>
    private int m_nCurrentFont;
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
    /// Not set by new visual settings, which GridColorChange recolours. When set, CellPainting
    /// recolours ticks once and then clears it.
    /// </summary>
    private bool m_bIsCellPaintingAllowed = false;
    private Size l_ObjRestoreSize;
    private Point l_objLocation;

    /// <summary>
    /// Asks the owner to subscribe this window to the given keys. Raised from CallBackOnMainThread
    /// after the limit check passes.
    /// </summary>
    public event SendEventBCastRequest SendEventBCastRequestEvnt;
    public delegate void SendEventBCastRequest(IGeneralUIWindow f_objWindow, ArrayList f_objKey, short f_nControlBCastType);
    
    /// <summary>
    /// Asks the owner to drop the subscriptions for the given keys. Raised before each new
    /// subscription and when the form closes.
    /// </summary>
    public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;
    public delegate void SendEventDelBCastRequest(ArrayList f_objKey, short f_nControlBCastType);

    // Query IntegrityDelegate
    public event GetWareHouseBCastRequest GetWareHouseBCastRequestEvnt;
    /// <summary>
    /// The handler reports, through the ref parameters, how many broadcasts are already sent and
    /// the maximum allowed. CheckIntegrity passes m_objKey as the third argument.
    /// </summary>
    public delegate void GetWareHouseBCastRequest(ref int f_nBCastSent, ref int f_nMaxBCastLimit, ArrayList f_ArrayListKeys);

    /// <summary>
    /// The handler fills the ref list with the entries FillSymbolComboBox shows. The portfolio info
    /// passed in carries the LME segment and metal instrument type.
    /// </summary>
    public event m_objGetLMESymbolForMarketDepth m_eventGetLMESymbol;
    public delegate void m_objGetLMESymbolForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo, ref ArrayList f_nArraySymbol);

    /// <summary>
    /// Highest message timestamp seen by ProcessMessage, counted in seconds from the fixed start
    /// time used by ConvertToDateTime. It only moves forward, so an older message never moves the
    /// last-update time back.
    /// </summary>
    private int m_nMsgTimeStamp = 0;
    /// <summary>
    /// Builds the controls, sizes the form from the inherited width and height, and sets up the
    /// grid and chart or market-watch options. Any exception is logged and the form is still
    /// created.
    /// </summary>
    public CFrmLMEReport24HrsBrokersQuote()
    {
      InitializeComponent();
	  try
        {
        this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);

        SetGridProperties(m_dgvGridView,false);
        SetUIChartAndMarketWatchProperties(true, true, true, true);

        // The grid's starting Y position and the initial size are stored in inherited fields. The
        // size is later restored by the title toggle and the context-menu opening.
        m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

        min_InitialSize = this.Size;
       }

      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName, "CFrmLMEReport24HrsBrokersQuote()", exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    #region Designer

    /// <summary>
    /// Disposes the designer component container, which owns the context menu strip, and then the
    /// base form.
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
    /// Builds the control tree. A top label panel holds the editable heading. The body panel holds
    /// a header with the zoom buttons and the symbol combo, plus the filled grid. The body is added
    /// before the label panel, so the top-docked label claims its strip first and the filled body
    /// takes the rest. Save Column Profile and Window Option start hidden. KeyPreview lets the
    /// form's KeyDown see keys before the grid does.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmLMEReport24HrsBrokersQuote));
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
      // 
      // m_PanelGridView
      // 
      this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
      this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_PanelGridView.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
      this.m_PanelGridView.Name = "m_PanelGridView";
      this.m_PanelGridView.Size = new System.Drawing.Size(428, 184);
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
      this.m_dgvGridView.Size = new System.Drawing.Size(428, 184);
      this.m_dgvGridView.TabIndex = 19;
      this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
      this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
      this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
      this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
      this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
      this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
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
      // m_PanelHeader
      // 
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
      // 
      // m_LabelSymbol
      // 
      this.m_LabelSymbol.AutoSize = true;
      this.m_LabelSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_LabelSymbol.Location = new System.Drawing.Point(64, 9);
      this.m_LabelSymbol.Margin = new System.Windows.Forms.Padding(30);
      this.m_LabelSymbol.Name = "m_LabelSymbol";
      this.m_LabelSymbol.Size = new System.Drawing.Size(41, 13);
      this.m_LabelSymbol.TabIndex = 23;
      this.m_LabelSymbol.Text = "Symbol";
      // 
      // m_TPSymbolComboBox
      // 
      this.m_TPSymbolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_TPSymbolComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.m_TPSymbolComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this.m_TPSymbolComboBox.FormattingEnabled = true;
      this.m_TPSymbolComboBox.Location = new System.Drawing.Point(108, 6);
      this.m_TPSymbolComboBox.Name = "m_TPSymbolComboBox";
      this.m_TPSymbolComboBox.Size = new System.Drawing.Size(126, 21);
      this.m_TPSymbolComboBox.TabIndex = 22;
      this.m_TPSymbolComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPSymbolComboBox_SelectedIndexChanged);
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
      this.m_PanelLabel.Size = new System.Drawing.Size(428, 23);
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
      this.m_TxtBoxLabel.Size = new System.Drawing.Size(428, 27);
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
      this.m_PanelBody.Size = new System.Drawing.Size(428, 216);
      this.m_PanelBody.TabIndex = 20;
      // 
      // CFrmLMEReport24HrsBrokersQuote
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(428, 239);
      this.Controls.Add(this.m_PanelBody);
      this.Controls.Add(this.m_PanelLabel);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "CFrmLMEReport24HrsBrokersQuote";
      this.Text = "LME Report - 24 Hrs Brokers Quote";
      this.Load += new System.EventHandler(this.CFrmLMEReport24HrsBrokersQuote_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmLMEReport24HrsBrokersQuote_KeyDown);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmLMEReport24HrsBrokersQuote_FormClosing);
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

    #endregion Designer

    #region IGeneralUIWindow Members here

    #region GetWindowName
    /// <summary>
    /// Returns a fixed name, the same text as m_strFormName and the designer Name, for the owner to
    /// identify this window type.
    /// </summary>
    public string GetWindowName()
    {
      return "CFrmLMEReport24HrsBrokersQuote";
    }
    #endregion GetWindowName

    #region GetWindowRectangle
    public Rectangle GetWindowRectangle()
    {
      return this.Bounds;
    }
    #endregion GetWindowRectangle

    #region GetWindowState
    public FormWindowState GetWindowState()
    {
      return this.WindowState;
    }
    #endregion GetWindowState

    #endregion IGeneralUIWindow Members here

    #region VisualSettings
    /// <summary>
    /// Opens the visual-settings dialog modally, seeded from the grid's current look.
    /// FillSettingStructure also records the current tick colours as the old ones. Choices come
    /// back through m_objVisualSettings_SetNewVisualSettings, which closes the dialog itself, and
    /// the dialog is disposed once ShowDialog returns.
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
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    /// <summary>
    /// Applies a stored settings structure during SetAttributes. Unlike the dialog callback, it
    /// falls back to defaults when label colours are empty or the label font is missing. It leaves
    /// header colours untouched when they are empty.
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

        // The empty area below the last row takes the even-row colour, so a short report shows no
        // contrasting block.
        m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
        m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

        System.Drawing.Font objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
        m_dgvGridView.Font = objFont;
        m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
        m_DownTickColor = f_objVisualSettings.m_stColorDownTick;

        m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
        m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
        m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

        // An empty label colour means none was saved, so the market-watch default colour is used
        // instead.
        if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty))
        {
          m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
        }
        else
        {
          m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
        }

        if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty))
        {
          m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
        }
        else
        {
          m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
        }

        // A null font name or zero size cannot build a Font, so a 12-point Tahoma is used. Style
        // value 1 is FontStyle.Bold.
        if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0))
        {
          System.Drawing.Font objLblFont = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
          m_TxtBoxLabel.Font = objLblFont;
        }
        else
        {
          System.Drawing.Font objLblFont = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
          m_TxtBoxLabel.Font = objLblFont;
        }
        if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
        {
          m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
        }
        if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
        {
          m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
        }
        // The text box height follows its font, so the panel is resized to match after the label
        // font changes.
        m_PanelLabel.Height = m_TxtBoxLabel.Height;
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                  "SetVisualSetting()",
                  exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    /// <summary>
    /// Snapshots the grid and label appearance into a new structure for the settings dialog. The
    /// font size comes from the default cell style, while the name and style come from the grid's
    /// Font. If a property read throws, the partly filled structure is still returned.
    /// </summary>
    private CVisualSettingStructure FillSettingStructure()
    {
      CVisualSettingStructure objVisualSettings = new CVisualSettingStructure();
      try
      {
        objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
        objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
        objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
        objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
        objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
        objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
        objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
        objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;

        objVisualSettings.m_stColorDownTick = m_DownTickColor;
        objVisualSettings.m_stColorUpTick = m_UpTickColor;
        // Side effect kept for GridColorChange: these hold the tick colours as they were before
        // the user edits them.
        m_UpTickOldColor = m_UpTickColor;
        m_DownTickOldColor = m_DownTickColor;

        objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
        objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

        objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
        objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
        objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
        objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
        objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                  "FillSettingStructure()",
                  exp.Message, TPErrLvl.TP_CRITICAL);
      }
      return objVisualSettings;
    }

    /// <summary>
    /// Dialog callback that applies every field of the chosen settings as given, with no
    /// empty-value fallbacks. New tick colours must be assigned before GridColorChange runs,
    /// because it maps cells from the old colours to these. The structure then becomes the
    /// workspace copy, the dialog is closed, and the settings are written to XML only when f_bSave
    /// is true.
    /// </summary>
    public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, Boolean f_bSave)
    {
      try
      {
        m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
        m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
        m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
        m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
        m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;

        m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
        m_DownTickColor = f_objVisualSettings.m_stColorDownTick;

        m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
        m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
        m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

        m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
        m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
        m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
        m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

        System.Drawing.Font objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
        m_dgvGridView.Font = objFont;
        // The painting font fields are cleared and then set to the newly chosen name and size.
        m_strFontNamePainting = "";
        m_nFontSizePainting = 0;
        m_strFontNamePainting = f_objVisualSettings.m_strFontName;
        m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
        m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
        m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
        m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
        m_PanelLabel.Height = m_TxtBoxLabel.Height;

        // Recolours every tracked cell from old to new tick colours. It relies on m_UpTickOldColor
        // and m_DownTickOldColor, which FillSettingStructure captured when the dialog opened.
        GridColorChange();

        // Kept as the workspace copy, so the zoom buttons and label LostFocus read the latest
        // settings.
        m_objVisualSettingWorkSpace = f_objVisualSettings;
        m_objVisualSettings.Close();
        // GridColorChange has already recoloured every row, so no cell paint pass is requested.
        m_bIsCellPaintingAllowed = false;
        if (f_bSave == true)
        {
          WriteXMLVisualSettings(this.Name, f_objVisualSettings);
        }
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                  "m_objVisualSettings_SetNewVisualSettings()",
                  exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }
    #endregion VisualSettings

    #region Function to update gird view

    /// <summary>
    /// Rebuilds the grid columns from a profile. It clears the existing columns, turns off
    /// auto-generation so only profiled columns appear, and adds m_nNoOfSelectedColumns columns.
    /// Each column's name and header are decoded from ASCII byte arrays, and its DataPropertyName
    /// equals its name, so it binds to the DataTable column of the same name. An exception is
    /// logged and leaves the columns added so far.
    /// </summary>
    private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
    {
      try
      {
        m_dgvGridView.Columns.Clear();
        m_dgvGridView.AutoGenerateColumns = false;
        for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
        {
          m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
          m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
          m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
          m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
          m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
          // With sorting off, each new column is made unsortable by position. Row order then stays
          // fixed, which keeps the row indexes stored in m_objHashTable valid.
          if (m_bIsSortingAllowed == false)
          {
            m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
          }
        }
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                  "UpdateColumnProfileInGridView()",
                  exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }
    #endregion Function to update gird view

    #region Select Field
    /// <summary>
    /// Captures the current column layout and the default profile for this form, then shows the
    /// field picker modally. Chosen columns arrive through
    /// m_objFrmUISelectFields_m_eventApplySelectFields.
    /// </summary>
    private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
    {
      try
      {
        CUIColumnInfo objColumnInfo = new CUIColumnInfo();
        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
        m_objColumnInfo = objColumnInfo;
        CUIColumnInfo objDefaultColumnInfo = new CUIColumnInfo();
        ReturnDefaultProfile(ref objDefaultColumnInfo, this.Name);

        m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultColumnInfo, m_objColumnInfo);
        m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
        m_objFrmUISelectFields.TopMost = true;
        m_objFrmUISelectFields.ShowDialog();
        m_objFrmUISelectFields.Dispose();
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                  "m_MenuItemSelectFields_Click()",
                  exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }
    #endregion Select Field

    #region Save Column Profile
    /// <summary>
    /// Reads the live column layout and writes it to the XML settings under the form name, then
    /// confirms with a top-most message. The designer hides this menu item.
    /// </summary>
    private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
    {
      try
      {
        CUIColumnInfo objColumnInfo = new CUIColumnInfo();
        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
        m_objColumnInfo = objColumnInfo;
        WriteXmlUISettings(this.Name, m_objColumnInfo);
        CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                  "m_MenuItemSaveColumnProfile_Click()",
                  exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    /// <summary>
    /// Applies a chosen column profile. The data source is detached before the columns are rebuilt,
    /// and the existing table 0, if any, is rebound afterwards without a new request. Helper
    /// columns added by CreateKey are hidden if the profile includes them.
    /// </summary>
    private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
    {
      try
      {
        m_dgvGridView.DataSource = null;

        m_objColumnInfo = f_objColumnInfo;

        UpdateColumnProfileInGridView(m_objColumnInfo);

        if (m_objDataSet.Tables.Count > 0)
        {
          m_dgvGridView.DataSource = m_objDataSet.Tables[0];
        }
        if (m_dgvGridView.Columns.Contains("Key") == true)
        {
          m_dgvGridView.Columns["Key"].Visible = false;
        }
        if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
        {
          m_dgvGridView.Columns["SymbolForChart"].Visible = false;
        }
        if (m_dgvGridView.Columns.Contains("SeriesForChart") == true)
        {
          m_dgvGridView.Columns["SeriesForChart"].Visible = false;
        }
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                  "m_objFrmUISelectFields_m_eventApplySelectFields()",
                  exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }
    #endregion Save Column Profile

    #region MenuOperations
    //MenuSection here
    private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Exports the grid to Excel through the base helper. The breadcrumb heading ends with the
      // current last-update text, which is empty before data arrives.
      try
      {
        // Commodity - LME Report
        OpenExcelForCsvvString(m_dgvGridView, this, "Commodity - LME Report", "Commodity >>LME Report >>24 Hours >>Brokers Quote >>" + m_strLastUpdateTime, "");
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                   "exportToExcelToolStripMenuItem_Click()",
                   exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }
    /// <summary>
    /// Repaints the form, then prints a preview. The Tag holds the caption text plus the
    /// last-update time and serves as both title and footer. A null Tag makes ToString throw, and
    /// the exception is logged.
    /// </summary>
    private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
    {
      try
      {
        this.Refresh();
        string FooterTag;
        FooterTag = (string)this.Tag;
        SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), FooterTag);
        PrintPreview();

      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                  "m_ToolStripMenuItemPrintPreview_Click()",
                  exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    /// <summary>
    /// Same printer setup as Print Preview, without the refresh, then prints directly.
    /// </summary>
    private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
    {
      try
      {
        string FooterTag;
        FooterTag = (string)this.Tag;
        SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), FooterTag);
        Print();
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    /// <summary>
    /// Checking Float stores the current location and detaches the form from its MDI parent before
    /// the base FloatChildWindow runs. Unchecking puts the stored location back before
    /// FloatChildWindow(false), so the window returns where it was.
    /// </summary>
    private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (m_ToolStripMenuItemFloat.Checked)
        {
          m_objDefaultLocation = this.Location;
          this.MdiParent = null;
          m_bIsFloatWindow = true;
          FloatChildWindow(true);
        }
        else
        {
          this.Location = m_objDefaultLocation;
          m_bIsFloatWindow = false;
          FloatChildWindow(false);
        }
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                  "m_ToolStripMenuItemFloat_CheckedChanged()",
                  exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    /// <summary>
    /// Shows or hides the caption and control box. The visible caption comes from Tag, so it
    /// includes the last-update time. The size is reset to min_InitialSize because hiding the
    /// caption would otherwise change the client area.
    /// </summary>
    private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
    {
      if (m_ToolStripMenuItemTitle.Checked)
      {
        this.ControlBox = true;
        this.Text = (string)this.Tag;
        m_bIsTitileVisible = true;
      }
      else
      {
        this.Text = "";
        this.ControlBox = false;
        m_bIsTitileVisible = false;
      }
      this.Size = min_InitialSize;
    }
    /// <summary>
    /// Shows or hides the panel with the zoom buttons and symbol combo, and records the choice in
    /// the inherited flag for workspace saving.
    /// </summary>
    private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
    {
      if (m_ToolStripMenuItemHeader.Checked)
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

    /// <summary>
    /// On a normal open, SetAttributes initialises columns, the symbol list, which triggers the
    /// first request, and the settings. On a workspace load, those were applied elsewhere, and only
    /// a maximised window gets its restore size and location from the workspace defaults. The
    /// workspace flag is cleared so later logic treats the window as normally opened.
    /// </summary>
    private void CFrmLMEReport24HrsBrokersQuote_Load(object sender, EventArgs e)
    {
      try
      {
         min_InitialSize = this.Size;
        if (CheckWorkSpaceLoad == false)
        {
          SetAttributes();
        }
        else
        {
          if (m_bMaximize == true)
          {
            m_objRestoreSize = m_objDefaultSize;
            m_objLocation = m_objDefaultLocation;
          }
        }
        CheckWorkSpaceLoad = false;
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                    "CFrmLMEReport24HrsBrokersQuote_Load()",
                    exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    /// <summary>
    /// Builds the report request with null user id and key, the 24-hour report message code, the
    /// LME segment and the metal instrument type. The filter has the form |&lt;response
    /// id&gt;=&lt;combo text&gt;|. For example, an id of 7 and the text ABC give "|7=ABC|". The
    /// filter is encoded as ASCII, so any non-ASCII character becomes '?'.
    /// </summary>
    private void FormAndProcessRequest()
    {
      try
      {
        m_stRequestStructure = new tagInfoFeedRequestStructure();
        m_stRequestStructure.l_btUserId = null;
        m_stRequestStructure.l_btUserKey = null;
        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_LME_REPORT_24HRS_BROKERS_QUOTE_STRING);
        m_stRequestStructure.l_nSegmentId = (int)WebServiceConstant.SegmentId.LME;
        m_stRequestStructure.l_nInstrumentType = (int)WebServiceConstant.InstrumentType.METAL;
        string strFilter = string.Empty;
        strFilter = Convert.ToChar('|') + ((int)(WebServiceConstant.TouchlineDetailResponseId.LME_BROKER_NAME)).ToString() + '=' +
                     m_TPSymbolComboBox.Text + Convert.ToChar('|');
        m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilter);
        ProcessWebRequest(this, m_stRequestStructure);
      }

      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                  "FormAndProcessRequest()",
                  exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    /// <summary>
    /// Clears the last-update text and hides helper columns on the current grid, then starts the
    /// asynchronous load. The request actually used is the m_stRequestStructure field, not the
    /// parameters.
    /// </summary>
    private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
    {
      try
      {
        m_strLastUpdateTime = "";
        if (m_dgvGridView.Columns.Contains("Key") == true)
        {
          m_dgvGridView.Columns["Key"].Visible = false;
        }
        if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
        {
          m_dgvGridView.Columns["SymbolForChart"].Visible = false;
        }
        if (m_dgvGridView.Columns.Contains("SeriesForChart") == true)
        {
          m_dgvGridView.Columns["SeriesForChart"].Visible = false;
        }
        StartAsyncProcess();
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    /// <summary>
    /// KeyPreview routes keys here first. Escape closes the form. Ctrl with the keypad or main-row
    /// plus or minus runs the same handlers as the A+ and A- buttons.
    /// </summary>
    private void CFrmLMEReport24HrsBrokersQuote_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Escape)
        {
          this.Close();
        }
        if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
        {
          this.m_btnZoomIn_Click((object)sender, (EventArgs)e);
        }
        else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
        {
          this.m_btnZoomOut_Click((object)sender, (EventArgs)e);
        }
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog("CFrmLMEReport24HrsBrokersQuote", "CFrmLMEReport24HrsBrokersQuote_KeyDown()", exp.Message, TPErrLvl.TP_MINOR);
      }
    }

    /// <summary>
    /// Reads the current size rounded to a whole number and grows it by 2 points only while it is
    /// at most 20, so the largest reachable size is 22. For example, 8.25 rounds to 8 and becomes
    /// 10, and 21 stays unchanged. The new size is copied into the workspace settings so a saved
    /// workspace keeps it.
    /// </summary>
    private void m_btnZoomIn_Click(object sender, EventArgs e)
    {
      this.BringToFront();
      m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
      if (m_nCurrentFont <= 20)
      {
        m_nCurrentFont = (m_nCurrentFont + 2);

        m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
        m_strFontNamePainting = "";
        m_nFontSizePainting = 0;

        m_strFontNamePainting = m_dgvGridView.Font.Name;
        m_nFontSizePainting = m_nCurrentFont;

        if (m_objVisualSettingWorkSpace != null)
        {
          m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
        }
      }
    }

    /// <summary>
    /// Shrinks by 2 points only while the rounded size is at least 10, so 10 becomes 8, while 9 and
    /// the default 8.25, which rounds to 8, stay unchanged. The result is copied into the workspace
    /// settings like zoom-in does.
    /// </summary>
    private void m_btnZoomOut_Click(object sender, EventArgs e)
    {
      this.BringToFront();
      m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
      if (m_nCurrentFont >= 10)
      {
        m_nCurrentFont = (m_nCurrentFont - 2);

        m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
        m_strFontNamePainting = "";
        m_nFontSizePainting = 0;

        m_strFontNamePainting = m_dgvGridView.Font.Name;
        m_nFontSizePainting = m_nCurrentFont;
        if (m_objVisualSettingWorkSpace != null)
        {
          m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
        }
      }
    }

    /// <summary>
    /// Runs when the context menu opens and also from the right-click handler with null arguments.
    /// Export to Excel is enabled only when the user has the Excel feature privilege and the grid
    /// has at least one row and more than two columns. The form size is reset to its initial size.
    /// </summary>
    private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.ModuleCodeStructLocal.TERMINAL_PRT_EXCELADDIN_MODULE_CODE, (int)WebServiceConstant.FeatureCodeStructLocal.TERMINAL_FEATURE_EXCEL_CODE) == 0)
      {
        m_ToolStripMenuItemExportExcel.Enabled = false;
      }
      else
      {
        if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 2)
        {
          m_ToolStripMenuItemExportExcel.Enabled = false;
        }
        else
        {
          m_ToolStripMenuItemExportExcel.Enabled = true;
        }
      }
      this.Size = min_InitialSize;
    }

    /// <summary>
    /// Writes the new width into the profile entry at the column's display position. It assumes
    /// m_objColumnInfo has an entry for every displayed column in display order.
    /// </summary>
    private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
      m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
    }

    private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
    {
      this.BringToFront();
    }

    private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
    {
      this.BringToFront();
    }

    /// <summary>
    /// Applies the scroll-bar mode to the grid and stores it in the inherited ScrollBars property
    /// for workspace saving. It clears every check mark and then checks the single matching item,
    /// so the four items act as a radio group.
    /// </summary>
    private void SetScrollBars(ScrollBars f_objScrollBar)
    {
      m_dgvGridView.ScrollBars = f_objScrollBar;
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

    private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
    {
    }

    private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
    {
      SetScrollBars(ScrollBars.None);

    }

    private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
    {
      SetScrollBars(ScrollBars.Horizontal);
    }

    private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
    {
      SetScrollBars(ScrollBars.Vertical);
    }

    private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
    {
      SetScrollBars(ScrollBars.Both);
    }

    /// <summary>
    /// Re-reads the whole column layout after a drag reorder, so the saved profile and later width
    /// updates follow the new display order.
    /// </summary>
    private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
    {
      try
      {
        CUIColumnInfo objColumnInfo = new CUIColumnInfo();
        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
        m_objColumnInfo = objColumnInfo;
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                  "m_dgvGridView_ColumnDisplayIndexChanged()",
                  exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }
    #endregion MenuOperations

    /// <summary>
    /// Initialises a newly opened window. The column profile must exist before FillSymbolComboBox,
    /// because selecting the first entry raises SelectedIndexChanged and starts a request whose
    /// table binds to these columns. Setting the menu Checked states fires their CheckedChanged
    /// handlers only when a value changes, which applies the inherited visibility flags.
    /// </summary>
    public void SetAttributes()
    {
      m_bIsFirstTime = true;
      this.Tag = "LME Report - 24 Hrs Brokers Quote";
      // A profile already supplied, for example from a workspace, is kept. Otherwise it is read
      // from the web settings for this form name.
      if (m_objColumnInfo == null)
      {
        m_objColumnInfo = new CUIColumnInfo();
        ReadWebUISettings(this.Name, ref m_objColumnInfo);
      }
      UpdateColumnProfileInGridView(m_objColumnInfo);
      this.ContextMenuStrip = m_ContextMenuStrip;
      FillSymbolComboBox();
      m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
      m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
      m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

      // Inherited settings mean the workspace copy is applied. Otherwise settings are read from
      // the web store and become the workspace copy, which later handlers such as label LostFocus
      // depend on.
      if (VisualSettings != null)
      {
        CVisualSettingStructure objVisualSettings;
        objVisualSettings = m_objVisualSettingWorkSpace;
        SetVisualSetting(objVisualSettings);

      }
      else
      {
        m_objVisualSetting = new CVisualSettingStructure();
        ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
        m_objVisualSettingWorkSpace = m_objVisualSetting;
        SetVisualSetting(m_objVisualSetting);
      }
      // Re-applies the inherited mode through SetScrollBars so the grid and the menu check marks
      // agree.
      SetScrollBars(ScrollBars);

      m_TxtBoxLabel.Text = m_strLabel;
      m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

      m_bIsFirstTime = false;
    }

    #region TextBox Event
    /// <summary>
    /// While the heading still shows the placeholder, a click selects it all so typing replaces it.
    /// The edit colours are restored by LostFocus from the workspace settings.
    /// </summary>
    private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
    {
      if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
      {
        m_TxtBoxLabel.SelectAll();
      }
      m_TxtBoxLabel.BackColor = SystemColors.Menu;
      m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
    }

    /// <summary>
    /// Enter moves focus to the body panel, which ends editing and triggers LostFocus. Any other
    /// key clears the placeholder first. The comparison is in upper case because the text box
    /// forces upper case.
    /// </summary>
    private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyData == Keys.Return)
      {
        m_PanelBody.Focus();
      }
      else
      {
        if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
        {
          m_TxtBoxLabel.Text = "";
        }
      }
    }

    /// <summary>
    /// Every edit is copied into the inherited label field, which SetAttributes writes back into
    /// the text box.
    /// </summary>
    private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
    {
      m_strLabel = m_TxtBoxLabel.Text;
    }

    /// <summary>
    /// Restores the label colours from the workspace settings after editing. With no workspace
    /// settings, the resulting exception is logged and the edit colours stay.
    /// </summary>
    private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
    {
      try
      {
        m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
        m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    /// <summary>
    /// Shows or hides the heading panel and records the choice for workspace saving.
    /// </summary>
    private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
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
    #endregion TextBox Event

    #region CreateKey
    /// <summary>
    /// Runs inside the lock in ProcessFunctionAsync. It rebuilds m_objKey and m_objHashTable from
    /// table 0 and tags every row with Key, SymbolForChart and SeriesForChart. Field variables are
    /// declared outside the loop, so a row lacking a column reuses the previous row's value. If a
    /// key builder returns -1, the method returns at once, leaving that row and all later rows
    /// untagged.
    /// </summary>
    private void CreateKey()
    {
      string strKey = "";

      string strExchangeSymbol = "";
      int nSegmentID = 0;
      int nInstrument = 0;
      int nFTCode = 0;
      string strDescription = "";

      m_objKey.Clear();
      m_objHashTable.Clear();

      // An empty result leaves both collections empty, so nothing is subscribed later.
      if ((m_objDataSet.Tables.Count != 0) && (m_objDataSet.Tables[0].Rows.Count != 0))
      {
        // Helper columns are added to the table only once, so reloading into the same data set
        // does not duplicate them.
        if (m_objDataSet.Tables[0].Columns.Contains("Key") == false)
        {
          m_objDataSet.Tables[0].Columns.Add("Key");
        }

        if (m_objDataSet.Tables[0].Columns.Contains("SymbolForChart") == false)
        {
          m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
        }
        //SeriesForChart
        if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart") == false)
        {
          m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
        }
        // The loop index is stored as the row id for that key. ProcessMessage and CellPainting use
        // it as the grid row index, which holds only while rows keep their table order.
        for (short nIndex = 0; nIndex < m_objDataSet.Tables[0].Rows.Count; nIndex++)
        {
          if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
          {
            nSegmentID = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_NSEGMENTID]);
          }
          if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
          {
            nInstrument = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nIndex]["nInstrumentType"]);
          }

          if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
          {
            m_strSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[nIndex]["sSymbol"]);
            m_objDataSet.Tables[0].Rows[nIndex]["SymbolForChart"] = m_strSymbol;
          }
          if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_DESCRIPTION))
          {
            m_strGradeDescription = Convert.ToString(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_SGRADE_DESCRIPTION]);
          }

          if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
          {
            strDescription = Convert.ToString(m_objDataSet.Tables[0].Rows[nIndex]["sDescription"]);
          }
          if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_CODE))
          {
            m_strGradeCode = Convert.ToString(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_SGRADE_CODE]);
          }
          if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STRADINGTYPE))
          {
            m_strTradingType = Convert.ToString(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_STRADINGTYPE]);
          }
          if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
          {
            m_strInstrument = Convert.ToString(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_SINSTRUMENT]);
          }
          if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
          {
            nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_NFTCODE]);
          }
          if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
          {
            strExchangeSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_SEXCHANGE_SYMBOL]);
          }
          // Freight uses the plastic key builder. An instrument matching none of the three cases
          // keeps the key from the previous row.
          switch (nInstrument)
          {
            case (int)GlobalConstants.InstrumentType.METAL:
              if (CLMEMetalTouchlineDetail.CreateKey(nSegmentID, nInstrument, nFTCode, System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol), ref strKey) == -1)
              {
                return;
              }

              break;
            case (int)GlobalConstants.InstrumentType.PLASTIC:
              if (CLMEPlasticTouchlineDetail.CreateKey(nSegmentID, nInstrument, nFTCode, System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol), ref strKey) == -1)
              {
                return;
              }
              break;
            case (int)GlobalConstants.InstrumentType.FREIGHT:
              if (CLMEPlasticTouchlineDetail.CreateKey(nSegmentID, nInstrument, nFTCode, System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol), ref strKey) == -1)
              {
                return;
              }
              break;
          }

          // ProcessMessage rebuilds a key as segment|instrument|FT code|exchange symbol and looks
          // it up in m_objHashTable, so it and the key builders must produce the same text.
          m_objDataSet.Tables[0].Rows[nIndex]["Key"] = strKey;
          m_objDataSet.Tables[0].Rows[nIndex]["SeriesForChart"] = "LME " + strDescription;
          // A key repeated on several rows is subscribed once, and only its first row is recorded
          // in m_objHashTable, so live updates reach that first row only.
          if (m_objKey.Contains(strKey) == false)
          {
            m_objKey.Add(strKey);
          }
          if (m_objHashTable.ContainsKey(strKey) == false)
          {

            // The snapshot is taken before the zero blanking below, so a zero price or quantity is
            // stored as 0. The next message compares against that 0.
            CTickerPlantLMEReport objTickerPlantLMEReport = new CTickerPlantLMEReport();
            objTickerPlantLMEReport.m_nRowID = nIndex;
            objTickerPlantLMEReport.m_dLTP = Convert.ToDouble(m_objDataSet.Tables[0].Rows[nIndex]["nLastTradedPrice"]);
            objTickerPlantLMEReport.m_nBidQty = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nIndex]["nBestBuyQty"]);
            objTickerPlantLMEReport.m_dBid = Convert.ToDouble(m_objDataSet.Tables[0].Rows[nIndex]["nBestBuyPrice"]);
            objTickerPlantLMEReport.m_nAskQty = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nIndex]["nBestSellQty"]);
            objTickerPlantLMEReport.m_dAsk = Convert.ToDouble(m_objDataSet.Tables[0].Rows[nIndex]["nBestSellPrice"]);
            objTickerPlantLMEReport.m_strSymbolInfo = strDescription;
            m_objHashTable.Add(strKey, objTickerPlantLMEReport);
          }
          // Every cell whose value converts to decimal zero, such as 0 or 0.0000, becomes DBNull
          // and shows blank. Text like ABC, or a cell already DBNull, throws on conversion and is
          // skipped by the empty catch.
          for (int nCol = 0; nCol < m_objDataSet.Tables[0].Columns.Count; nCol++)
          {
            try
            {
              if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[nIndex][nCol]) == 0.0000m)
              {
                m_objDataSet.Tables[0].Rows[nIndex][nCol] = DBNull.Value;
              }
            }
            catch (Exception)
            { }
          }
        }
      }
    }
    #endregion CreateKey

    #region CheckIntegrity
    /// <summary>
    /// Returns -1 when the broadcasts already sent plus this report's fixed count would exceed the
    /// limit, and 0 otherwise. With no handler attached, the check passes.
    /// </summary>
    private short CheckIntegrity()
    {
      int nBCastSent = 0;
      int nMaxBCastLimit = 0;
      if (GetWareHouseBCastRequestEvnt != null)
      {
        GetWareHouseBCastRequestEvnt(ref nBCastSent, ref nMaxBCastLimit, m_objKey);
        int nTotal = nBCastSent + TERMINAL_LME_REPORT_METAL_BCAST_COUNT;
        if (nTotal > nMaxBCastLimit)
        {
          return -1;
        }
        else
        {
          return 0;
        }
      }
      else
      {
        return 0;
      }
    }
    #endregion CheckIntegrity

    #region ProcessMessage
    /// <summary>
    /// Applies one streamed message to its grid row and returns 0, or returns -1 after logging any
    /// exception. A message that is not an LME touchline fails the cast and returns -1. A key
    /// missing from m_objHashTable, or a non-metal instrument, returns 0 with no change. Each field
    /// is scaled by 1/10^multiplier, shown with four decimals or blank when zero, and coloured
    /// against the stored snapshot.
    /// </summary>
    public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
    {

      CTickerPlantLMEReport objTickerPlantLMEReport;
      string strKey = "";
      CTickerPlantLMETouchline objLMETouchline = new CTickerPlantLMETouchline();

      string sSegmentId = "";
      string sInstrumentType = "";
      string sExchangeSymbol = "";
      string sFTCode = "";
      string strInstrument = "";
      string strExchangeSymbol;
      double l_dLastTradedPrice = 0;
      int l_nBidVolume;
      double l_dBestBidPrice;
      int l_nAskVolume;
      double l_dBestAskPrice;

      double l_dBestBidRate;
      double l_dBestAskRate;
      double l_dCloseRate;
      double l_dNetChange = 0;
      double l_dPercentNetChange = 0;
      double l_nTradedVolume = 0;
      double l_nOpen = 0;
      double l_nHigh = 0;
      double l_nLow = 0;
      double l_nPrevClose = 0;
      double l_nOpenRate;
      double l_nHighRate;
      double l_nLowRate;
      double l_nPrevCloseRate;
      double l_nMulFactor;
      int nRowID;
      try
      {
        objTickerPlantLMEReport = new CTickerPlantLMEReport();

        strKey = "";
        objLMETouchline = (CTickerPlantLMETouchline)f_objGeneralMessage;
        // The first key is built with RemoveTrailingNullChar and only decides whether this window
        // tracks the instrument.
        strKey = Convert.ToString(objLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId) + Convert.ToChar('|') + Convert.ToString(objLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType) + Convert.ToChar('|') + Convert.ToString(objLMETouchline.m_nFTCode) + Convert.ToChar('|') + CCommonFunctions.RemoveTrailingNullChar(objLMETouchline.m_btExchangeSymbol);

        if (m_objHashTable.ContainsKey(strKey))
        {
          strInstrument = "";
          CCommonFunctions.GetStringForInstrument(objLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, ref strInstrument);
          if (strInstrument.ToUpper() == "METAL")
          {
            strExchangeSymbol = "";
            sSegmentId = "";
            sInstrumentType = "";
            sExchangeSymbol = "";
            sFTCode = "";
            l_dLastTradedPrice = 0;
            l_nBidVolume = 0;
            l_dBestBidPrice = 0;
            l_nAskVolume = 0;
            l_dBestAskPrice = 0;

            l_dBestBidRate = 0;
            l_dBestAskRate = 0;
            l_dCloseRate = 0;

            l_dNetChange = 0;
            l_dPercentNetChange = 0;
            l_nTradedVolume = 0;
            l_nOpen = 0;
            l_nHigh = 0;
            l_nLow = 0;
            l_nPrevClose = 0;
            l_nOpenRate = 0;
            l_nHighRate = 0;
            l_nLowRate = 0;
            l_nPrevCloseRate = 0;
            // Scale factor for raw integer rates. For example, a multiplier of 4 gives 0.0001, so
            // a raw rate of 123450 becomes 12.3450.
            l_nMulFactor = 1 / Math.Pow(10, objLMETouchline.m_nPriceMultiplier);

            // Rows are updated only once the grid is bound. Before that, only the column
            // visibility and last-update steps below run.
            if (m_dgvGridView.Rows.Count != 0)
            {
              if (m_objDataSet.Tables[0].Columns.Contains("Key") == false)
              {
                m_objDataSet.Tables[0].Columns.Add("Key");
              }

              if (m_objDataSet.Tables[0].Columns.Contains("SymbolForChart") == false)
              {
                m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
              }
              //SeriesForChart
              if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart") == false)
              {
                m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
              }
              sSegmentId = Convert.ToString(objLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId);
              sInstrumentType = Convert.ToString(objLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType);
              sFTCode = Convert.ToString(objLMETouchline.m_nFTCode);
              sExchangeSymbol = System.Text.Encoding.ASCII.GetString(CCommonFunctions.TrimByteArray(objLMETouchline.m_btExchangeSymbol));

              // The key is rebuilt with TrimByteArray and ASCII decoding for the row lookup. If it
              // differs from the first key, the lookup returns null and the next line throws,
              // which is logged.
              strKey = sSegmentId + Convert.ToString(Convert.ToChar('|')) + sInstrumentType + Convert.ToString(Convert.ToChar('|')) + sFTCode + Convert.ToString(Convert.ToChar('|')) + sExchangeSymbol;
              objTickerPlantLMEReport = (CTickerPlantLMEReport)m_objHashTable[strKey];
              nRowID = objTickerPlantLMEReport.m_nRowID;
              l_dLastTradedPrice = objTickerPlantLMEReport.m_dLTP;
              l_nBidVolume = objTickerPlantLMEReport.m_nBidQty;
              l_dBestBidPrice = objTickerPlantLMEReport.m_dBid;
              l_nAskVolume = objTickerPlantLMEReport.m_nAskQty;
              l_dBestAskPrice = objTickerPlantLMEReport.m_dAsk;
              // The row at the stored index must still carry this key. After a reload that moved
              // rows, the message is dropped rather than written into another instrument's row.
              if (Convert.ToString(m_dgvGridView["Key", nRowID].Value) == strKey)
              {
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE) == true)
                {
                  m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, nRowID].Value = "LME";
                }
                if (m_dgvGridView.Columns.Contains("sDescription") == true)
                {
                  m_dgvGridView["sDescription", nRowID].Value = objTickerPlantLMEReport.m_strSymbolInfo;
                }
                if (m_dgvGridView.Columns.Contains("nBestBuyQty") == true)
                {
                  // A zero quantity is shown blank instead of 0, matching the zero blanking in
                  // CreateKey.
                  if (Convert.ToDouble(objLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume) != 0)
                  {
                    m_dgvGridView["nBestBuyQty", nRowID].Value = Convert.ToDouble(objLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume);
                  }
                  else
                  {
                    m_dgvGridView["nBestBuyQty", nRowID].Value = DBNull.Value;
                  }
                }
                if (m_dgvGridView.Columns.Contains("nBestBuyQty") == true)
                {
                  // Colour rule used for every tracked cell: a value above the snapshot takes the
                  // up colour, a value below takes the down colour, and an equal value takes the
                  // default row colour. For example, 500 before and 600 now gives the up colour.
                  if (l_nBidVolume < objLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume)
                  {
                    m_dgvGridView["nBestBuyQty", nRowID].Style.ForeColor = m_UpTickColor;
                  }
                  else if (l_nBidVolume > objLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume)
                  {
                    m_dgvGridView["nBestBuyQty", nRowID].Style.ForeColor = m_DownTickColor;
                  }
                  else
                  {
                    m_dgvGridView["nBestBuyQty", nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                  }
                }
                // Best bid and ask come from the first depth level only.
                l_dBestBidRate = Convert.ToDouble(objLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate);
                if (m_dgvGridView.Columns.Contains("nBestBuyPrice") == true)
                {
                  if (Convert.ToDouble(l_dBestBidRate * l_nMulFactor) != 0)
                  {
                    m_dgvGridView["nBestBuyPrice", nRowID].Value = Convert.ToDouble(l_dBestBidRate * l_nMulFactor).ToString("0.0000");
                  }
                  else
                  {
                    m_dgvGridView["nBestBuyPrice", nRowID].Value = DBNull.Value;
                  }
                }
                if (m_dgvGridView.Columns.Contains("nBestBuyPrice") == true)
                {
                  if (l_dBestBidPrice < l_dBestBidRate * l_nMulFactor)
                  {
                    m_dgvGridView["nBestBuyPrice", nRowID].Style.ForeColor = m_UpTickColor;
                  }
                  else if (l_dBestBidPrice > l_dBestBidRate * l_nMulFactor)
                  {
                    m_dgvGridView["nBestBuyPrice", nRowID].Style.ForeColor = m_DownTickColor;
                  }
                  else
                  {
                    m_dgvGridView["nBestBuyPrice", nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                  }
                }

                l_dBestAskRate = Convert.ToDouble(objLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate);
                if (m_dgvGridView.Columns.Contains("nBestSellPrice") == true)
                {
                  if (Convert.ToDouble(l_dBestAskRate * l_nMulFactor) != 0)
                  {
                    m_dgvGridView["nBestSellPrice", nRowID].Value = Convert.ToDouble(l_dBestAskRate * l_nMulFactor).ToString("0.0000");
                  }
                  else
                  {
                    m_dgvGridView["nBestSellPrice", nRowID].Value = DBNull.Value;
                  }
                }
                if (m_dgvGridView.Columns.Contains("nBestSellPrice") == true)
                {
                  if (l_dBestAskPrice < l_dBestAskRate * l_nMulFactor)
                  {
                    m_dgvGridView["nBestSellPrice", nRowID].Style.ForeColor = m_UpTickColor;
                  }
                  else if (l_dBestAskPrice > l_dBestAskRate * l_nMulFactor)
                  {
                    m_dgvGridView["nBestSellPrice", nRowID].Style.ForeColor = m_DownTickColor;
                  }
                  else
                  {
                    m_dgvGridView["nBestSellPrice", nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                  }
                }
                if (m_dgvGridView.Columns.Contains("nBestSellQty") == true)
                {
                  if (Convert.ToDouble(objLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume) != 0)
                  {
                    m_dgvGridView["nBestSellQty", nRowID].Value = Convert.ToDouble(objLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume);
                  }
                  else
                  {
                    m_dgvGridView["nBestSellQty", nRowID].Value = DBNull.Value;
                  }
                }
                if (m_dgvGridView.Columns.Contains("nBestSellQty") == true)
                {
                  if (l_nAskVolume < objLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume)
                  {
                    m_dgvGridView["nBestSellQty", nRowID].Style.ForeColor = m_UpTickColor;
                  }
                  else if (l_nAskVolume > objLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume)
                  {
                    m_dgvGridView["nBestSellQty", nRowID].Style.ForeColor = m_DownTickColor;
                  }
                  else
                  {
                    m_dgvGridView["nBestSellQty", nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                  }
                }

                l_dCloseRate = Convert.ToDouble(objLMETouchline.m_objTickerPlantLMEOHLC.m_nCloseRate);
                if (m_dgvGridView.Columns.Contains("nLastTradedPrice") == true)
                {
                  if (Convert.ToDouble(l_dCloseRate * l_nMulFactor) != 0)
                  {
                    m_dgvGridView["nLastTradedPrice", nRowID].Value = Convert.ToDouble(l_dCloseRate * l_nMulFactor).ToString("0.0000");
                  }
                  else
                  {
                    m_dgvGridView["nLastTradedPrice", nRowID].Value = DBNull.Value;
                  }
                }
                if (m_dgvGridView.Columns.Contains("nLastTradedPrice") == true)
                {
                  if (l_dLastTradedPrice < l_dCloseRate * l_nMulFactor)
                  {
                    m_dgvGridView["nLastTradedPrice", nRowID].Style.ForeColor = m_UpTickColor;
                  }
                  else if (l_dLastTradedPrice > l_dCloseRate * l_nMulFactor)
                  {
                    m_dgvGridView["nLastTradedPrice", nRowID].Style.ForeColor = m_DownTickColor;
                  }
                  else
                  {
                    m_dgvGridView["nLastTradedPrice", nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                  }
                }

                // The snapshot is refreshed after all five colour comparisons, so the next message
                // is compared against these scaled values. Quantities stay unscaled.
                objTickerPlantLMEReport.m_nRowID = (short)nRowID;
                objTickerPlantLMEReport.m_dLTP = l_dCloseRate * l_nMulFactor;
                objTickerPlantLMEReport.m_nBidQty = objLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume;
                objTickerPlantLMEReport.m_dBid = l_dBestBidRate * l_nMulFactor;
                objTickerPlantLMEReport.m_nAskQty = objLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume;
                objTickerPlantLMEReport.m_dAsk = l_dBestAskRate * l_nMulFactor;
                m_objHashTable[strKey] = objTickerPlantLMEReport;

                // Net change and the prices below are shown but not tracked in the snapshot, so
                // they are never coloured.
                l_dNetChange = Convert.ToDouble(objLMETouchline.m_nNetChange);
                if (m_dgvGridView.Columns.Contains("nNetChange") == true)
                {
                  if (Convert.ToDouble(l_dNetChange * l_nMulFactor) != 0)
                  {
                    m_dgvGridView["nNetChange", nRowID].Value = Convert.ToDouble(l_dNetChange * l_nMulFactor).ToString("0.0000");
                  }
                  else
                  {
                    m_dgvGridView["nNetChange", nRowID].Value = DBNull.Value;
                  }
                }

                l_dPercentNetChange = Convert.ToDouble(objLMETouchline.m_nPercentNetChange);
                // The percent change is scaled and then multiplied by 100, with two decimals. For
                // example, a raw 125 with multiplier 4 gives 0.0125 × 100 = 1.25.
                if (m_dgvGridView.Columns.Contains("%Change") == true)
                {
                  if (Convert.ToDouble(l_dPercentNetChange * l_nMulFactor * 100) != 0)
                  {
                    m_dgvGridView["%Change", nRowID].Value = Convert.ToDouble(l_dPercentNetChange * l_nMulFactor * 100).ToString("0.00");
                  }
                  else
                  {
                    m_dgvGridView["%Change", nRowID].Value = DBNull.Value;
                  }
                }

                // Traded volume is shown as received, without the price multiplier.
                l_nTradedVolume = Convert.ToDouble(objLMETouchline.m_nTotalVolumeTraded);
                if (m_dgvGridView.Columns.Contains("nTradedVolume") == true)
                {
                  if (l_nTradedVolume != 0)
                  {
                    m_dgvGridView["nTradedVolume", nRowID].Value = l_nTradedVolume;
                  }
                  else
                  {
                    m_dgvGridView["nTradedVolume", nRowID].Value = DBNull.Value;
                  }
                }

                l_nOpenRate = Convert.ToDouble(objLMETouchline.m_objTickerPlantLMEOHLC.m_nOpenRate);
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPENING_PRICE) == true)
                {
                  if (Convert.ToDouble(l_nOpenRate * l_nMulFactor) != 0)
                  {
                    m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, nRowID].Value = Convert.ToDouble(l_nOpenRate * l_nMulFactor).ToString("0.0000");
                  }
                  else
                  {
                    m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, nRowID].Value = DBNull.Value;
                  }
                }

                l_nHighRate = Convert.ToDouble(objLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate);
                if (m_dgvGridView.Columns.Contains("nHighPrice") == true)
                {
                  if (Convert.ToDouble(l_nHighRate * l_nMulFactor) != 0)
                  {
                    m_dgvGridView["nHighPrice", nRowID].Value = Convert.ToDouble(l_nHighRate * l_nMulFactor).ToString("0.0000");
                  }
                  else
                  {
                    m_dgvGridView["nHighPrice", nRowID].Value = DBNull.Value;
                  }
                }

                l_nLowRate = Convert.ToDouble(objLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate);
               
                if (m_dgvGridView.Columns.Contains("nLowPrice") == true)
                {
                  if (Convert.ToDouble(l_nLowRate * l_nMulFactor) != 0)
                  {
                    m_dgvGridView["nLowPrice", nRowID].Value = Convert.ToDouble(l_nLowRate * l_nMulFactor).ToString("0.0000");
                  }
                  else
                  {
                    m_dgvGridView["nLowPrice", nRowID].Value = DBNull.Value;
                  }
                }

                l_nPrevCloseRate = Convert.ToDouble(objLMETouchline.m_nPreviousCloseRate);
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NCLOSING_PRICE) == true)
                {
                  if (Convert.ToDouble(l_nPrevCloseRate * l_nMulFactor) != 0)
                  {
                    m_dgvGridView[TERMINAL_COLUMN_NCLOSING_PRICE, nRowID].Value = Convert.ToDouble(l_nPrevCloseRate * l_nMulFactor).ToString("0.0000");
                  }
                  else
                  {
                    m_dgvGridView[TERMINAL_COLUMN_NCLOSING_PRICE, nRowID].Value = DBNull.Value;
                  }
                }

                //Added for chart incremental update as message is picked from ticker plant message.
                if (m_dgvGridView.Columns.Contains("Key") == true)
                {
                  // The row's Key and SymbolForChart are refreshed from the message so a chart
                  // opened later uses current values.
                  m_dgvGridView["Key", nRowID].Value = strKey;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
                {
                  m_dgvGridView["SymbolForChart", nRowID].Value = CCommonFunctions.RemoveTrailingNullChar(objLMETouchline.m_btSymbol);
                }
              }
            }
            // Helper columns are hidden after every message in case binding or a profile change
            // made them visible again.
            if (m_dgvGridView.Columns.Contains("Key") == true)
            {
              m_dgvGridView.Columns["Key"].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
            {
              m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }
            if (m_nMsgTimeStamp < objLMETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp)
            {
              m_nMsgTimeStamp = objLMETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            }
            // The timestamp is turned into text by ConvertToDateTime and then re-parsed. An empty
            // result from a conversion failure makes the parse throw, so the method logs the error
            // and returns -1.
            m_strLastUpdateTime = Convert.ToString(Convert.ToDateTime(ConvertToDateTime(m_nMsgTimeStamp)).ToString("dd-MMMM-yyyy HH:mm"));
            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
            // With a zero time-zone offset, the text gets an IST suffix. The same rule applies in
            // CallBackOnMainThread.
            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
            {
              m_strLastUpdateTime = m_strLastUpdateTime + " IST";
            }
            if (this.IsTitleVisible)
            {
              this.Text = "LME Report - 24 Hrs Brokers Quote" + m_strLastUpdateTime;
            }
            this.Tag = "LME Report - 24 Hrs Brokers Quote" + m_strLastUpdateTime;
          }
        }
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", exp.Message, TPErrLvl.TP_CRITICAL);
        return -1;
      }
      return 0;
    }

    /// <summary>
    /// Drops the subscriptions recorded by the last successful load. The hash table is cleared
    /// first, so any message that still arrives fails the lookup in ProcessMessage and changes
    /// nothing.
    /// </summary>
    public void CFrmLMEReport24HrsBrokersQuote_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        if (m_objDeleteKey.Count != 0)
        {
          if (SendEventDelBCastRequestEvnt != null)
          {
            m_objHashTable.Clear();
            SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
          }
        }
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName, "CFrmLMEReport24HrsBrokersQuote_FormClosing()", exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    #endregion ProcessMessage

    #region ConvertSecondsToGMT

    /// <summary>
    /// Adds the given seconds to the fixed start time and formats the result, for example 90
    /// seconds as 01:30:00 past that start. A failure is logged and an empty string is returned.
    /// </summary>
    private string ConvertToDateTime(double f_dblSeconds)
    {
      string strDateTime = "";
      try
      {
        string strKickOffTime = "01/01/1980 00:00:00";
        strDateTime = DateTime.Parse(strKickOffTime).AddSeconds(f_dblSeconds).ToString("ddMMMyyyy hh:mm:ss tt");
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName, "ConvertToDateTime()", exp.Message, TPErrLvl.TP_CRITICAL);
      }
      return strDateTime.Trim();
    }
    #endregion ConvertSecondsToGMT

    #region ExportToMarketWatch
    /// <summary>
    /// Does nothing with no rows. Otherwise it clones the key list, so InsertMsgCode, which takes
    /// the list by ref, edits the copy and m_objKey stays as subscribed. The copy is then passed to
    /// the market-watch export event.
    /// </summary>
    private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
    {
      try
      {
        if (m_dgvGridView.RowCount <= 0)
        {
          return;
        }
        ArrayList objKey = new ArrayList();
        objKey = (ArrayList)m_objKey.Clone();

        if (objKey.Count != 0)
        {
          CUIFunctions.InsertMsgCode(ref objKey);
          fireEventExportToMarketWatch(objKey);
          objKey.Clear();
        }
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }
    #endregion ExportToMarketWatch

    #region Chart
    /// <summary>
    /// Needs at least one row and more than two columns. It reads Key, SymbolForChart and
    /// SeriesForChart from the row of the first selected cell. Any read or parse failure, such as
    /// an absent helper column or an empty key, is logged and no chart opens. Otherwise the chart
    /// event receives the key and the series text, which is "LME " plus the description set in
    /// CreateKey.
    /// </summary>
    private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
    {
      try
      {
        if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 2)
        {
          return;
        }
        string strKey = "";
        string strSymbol = "";
        string strSeriesForChart = "";
        if (m_dgvGridView.SelectedCells.Count > 0)
        {
          int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

          try
          {
            if (m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != null && m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != "")
            {
              strKey = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
            }

            if (m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value != "")
            {
              strSymbol = m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value.ToString();
            }

            if (m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value != null && m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value != "")
            {
              strSeriesForChart = m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value.ToString();
            }

            // The first field of the key, the segment id, must parse as an integer, or the catch
            // below stops the chart request.
            string[] arr = strKey.Split('|');
            int nSegmentId = 0;
            nSegmentId = Convert.ToInt32(arr[0]);
            string strK;
            switch (nSegmentId)
            {
              case (int)GlobalConstants.SegmentIds.MET:
                strK = arr[3].ToString();
                break;
            }
          }
          catch (Exception exp)
          {
            CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", exp.Message, TPErrLvl.TP_CRITICAL);
            return;
          }

          fireApplychartevent(m_nMsgType, m_strViewType, strKey, strSeriesForChart);
        }
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }
    #endregion Chart

    #region Mouse right button click
    /// <summary>
    /// A right click first refreshes the Export Excel state through the opening handler. It then
    /// selects the cell under the pointer, since Chart and Get Quote act on the first selected
    /// cell.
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
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                    "m_dgvGridView_MouseDown()",
                    exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }
    #endregion Mouse right button click

    #region Mouse Hover Event
    /// <summary>
    /// Passes the move to the inherited grid mouse-move handler only while the left button is held.
    /// </summary>
    private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
    {
      if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
      {
        m_DgvControl_MouseMove(sender, e);
      }
    }
    #endregion Mouse Hover Event

    #region GetQuote
    /// <summary>
    /// Needs at least one row and more than three columns. It takes the Key of the first selected
    /// cell's row and returns quietly when that key is empty. The instrument passed is always 0.
    /// </summary>
    private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
    {
      if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
      {
        return;
      }

      int nInstrument = 0;
      string strKey = "";
      if (m_dgvGridView.SelectedCells.Count > 0)
      {
        int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

        if (m_dgvGridView.Columns.Contains("Key") == true)
        {
          strKey = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
        }
      }
      if (strKey == "" || strKey == null)
      {
        return;
      }
      AttachGetQuoteEvent(this, strKey, nInstrument);
    }
    #endregion GetQuote

    #region Extra Functions
    #region FillSymbolComboBox
    /// <summary>
    /// Asks the owner for the LME metal entry list, then fills and sorts the combo. With no entries
    /// it returns -1 and selects nothing, so no request is made. Otherwise it selects the inherited
    /// Symbol by text, or the first item, and either selection can raise SelectedIndexChanged,
    /// which sends the first request. It also returns 0 after a logged exception.
    /// </summary>
    private short FillSymbolComboBox()
    {
      try
      {
        //find the Commodity(Metal) ID and LME Report ID and filled
        CTickerPlantPortFolioInfo objInputTickerPlantPortfolioInfo = new CTickerPlantPortFolioInfo();
        ArrayList nArraySymbol = new ArrayList();
        objInputTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)WebServiceConstant.SegmentId.LME;
        objInputTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)WebServiceConstant.InstrumentType.METAL;

        if (m_eventGetLMESymbol != null)
        {
          m_eventGetLMESymbol(objInputTickerPlantPortfolioInfo, ref nArraySymbol);
        }
        m_TPSymbolComboBox.Items.Clear();
        for (int nIndex = 0; nIndex < nArraySymbol.Count; nIndex++)
        {
          m_TPSymbolComboBox.Items.Add(Convert.ToString(nArraySymbol[nIndex]));
        }
        m_TPSymbolComboBox.Sorted = true;

        if (m_TPSymbolComboBox.Items.Count <= 0)
        {
          return -1;
        }

        if (Symbol != "" && Symbol != null)
        {
          m_TPSymbolComboBox.Text = Symbol;
        }
        else
        {
          m_TPSymbolComboBox.SelectedIndex = 0;
        }
      }

      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName,
                      "FillSymbolComboBox()",
                exp.Message, TPErrLvl.TP_CRITICAL);
      }
      return 0;
    }
    #endregion FillSymbolComboBox

    #region Change in combobox selection event
    /// <summary>
    /// An empty list sends nothing. Otherwise the chosen text is stored in the inherited filter
    /// criteria and a fresh request is built and started.
    /// </summary>
    private void m_TPSymbolComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_TPSymbolComboBox.Items.Count <= 0)
        return;
      m_stFilterCriteria.m_strSymbol = m_TPSymbolComboBox.Text;
      FormAndProcessRequest();
    }
    #endregion Change in combobox selection event

    #endregion Extra Functions

    #region Cell Painting

    /// <summary>
    /// Recolours tracked cells in one sweep, triggered by painting any data cell in the first
    /// column while m_bIsCellPaintingAllowed is set. Each row's snapshot is found by the row's Key
    /// and compared with the displayed value. Blank cells are skipped. The flag is cleared after
    /// the sweep, so it runs once. A row whose key is absent from m_objHashTable throws, the
    /// exception is logged, and the flag stays set for the next paint.
    /// </summary>
    private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      try
      {
        if ((e.ColumnIndex == 0) && (e.RowIndex > -1) && m_bIsCellPaintingAllowed == true)
        {
          CTickerPlantLMEReport objTickerPlantLMEReport = new CTickerPlantLMEReport();
          short nRowID = 0;
          double l_dLastTradedPrice = 0;
          int l_nBidVolume = 0;
          double l_dBestBidPrice = 0;
          int l_nAskVolume = 0;
          double l_dBestAskPrice = 0;

          for (int nIndex = 0; nIndex < m_dgvGridView.Rows.Count; nIndex++)
          {
            objTickerPlantLMEReport = new CTickerPlantLMEReport();
            objTickerPlantLMEReport = (CTickerPlantLMEReport)m_objHashTable[Convert.ToString(m_dgvGridView["Key", nIndex].Value)];
            nRowID = objTickerPlantLMEReport.m_nRowID;
            l_dLastTradedPrice = objTickerPlantLMEReport.m_dLTP;
            l_nBidVolume = objTickerPlantLMEReport.m_nBidQty;
            l_dBestBidPrice = objTickerPlantLMEReport.m_dBid;
            l_nAskVolume = objTickerPlantLMEReport.m_nAskQty;
            l_dBestAskPrice = objTickerPlantLMEReport.m_dAsk;

            if (m_dgvGridView.Columns.Contains("nLastTradedPrice") == true && m_dgvGridView["nLastTradedPrice", nRowID].Value != DBNull.Value)
            {
              if (l_dLastTradedPrice < Convert.ToDouble(m_dgvGridView["nLastTradedPrice", nRowID].Value))
              {
                m_dgvGridView["nLastTradedPrice", nIndex].Style.ForeColor = m_UpTickColor;
              }
              else if (l_dLastTradedPrice > Convert.ToDouble(m_dgvGridView["nLastTradedPrice", nRowID].Value))
              {
                m_dgvGridView["nLastTradedPrice", nIndex].Style.ForeColor = m_DownTickColor;
              }
              else
              {
                m_dgvGridView["nLastTradedPrice", nIndex].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
              }
            }

            if (m_dgvGridView.Columns.Contains("nBestBuyQty") == true && m_dgvGridView["nBestBuyQty", nRowID].Value != DBNull.Value)
            {
              if (l_nBidVolume < Convert.ToDouble(m_dgvGridView["nBestBuyQty", nRowID].Value))
              {
                m_dgvGridView["nBestBuyQty", nRowID].Style.ForeColor = m_UpTickColor;
              }
              else if (l_nBidVolume > Convert.ToDouble(m_dgvGridView["nBestBuyQty", nRowID].Value))
              {
                m_dgvGridView["nBestBuyQty", nRowID].Style.ForeColor = m_DownTickColor;
              }
              else
              {
                m_dgvGridView["nBestBuyQty", nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
              }
            }

            if (m_dgvGridView.Columns.Contains("nBestBuyPrice") == true && m_dgvGridView["nBestBuyPrice", nRowID].Value != DBNull.Value)
            {
              if (l_dBestBidPrice < Convert.ToDouble(m_dgvGridView["nBestBuyPrice", nRowID].Value))
              {
                m_dgvGridView["nBestBuyPrice", nRowID].Style.ForeColor = m_UpTickColor;
              }
              else if (l_dBestBidPrice > Convert.ToDouble(m_dgvGridView["nBestBuyPrice", nRowID].Value))
              {
                m_dgvGridView["nBestBuyPrice", nRowID].Style.ForeColor = m_DownTickColor;
              }
              else
              {
                m_dgvGridView["nBestBuyPrice", nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
              }
            }
            if (m_dgvGridView.Columns.Contains("nBestSellPrice") == true && m_dgvGridView["nBestSellPrice", nRowID].Value != DBNull.Value)
            {
              if (l_dBestAskPrice < Convert.ToDouble(m_dgvGridView["nBestSellPrice", nRowID].Value))
              {
                m_dgvGridView["nBestSellPrice", nRowID].Style.ForeColor = m_UpTickColor;
              }
              else if (l_dBestAskPrice > Convert.ToDouble(m_dgvGridView["nBestSellPrice", nRowID].Value))
              {
                m_dgvGridView["nBestSellPrice", nRowID].Style.ForeColor = m_DownTickColor;
              }
              else
              {
                m_dgvGridView["nBestSellPrice", nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
              }
            }
            if (m_dgvGridView.Columns.Contains("nBestSellQty") == true && m_dgvGridView["nBestSellQty", nRowID].Value != DBNull.Value)
            {
              if (l_nAskVolume < Convert.ToDouble(m_dgvGridView["nBestSellQty", nRowID].Value))
              {
                m_dgvGridView["nBestSellQty", nRowID].Style.ForeColor = m_UpTickColor;
              }
              else if (l_nAskVolume > Convert.ToDouble(m_dgvGridView["nBestSellQty", nRowID].Value))
              {
                m_dgvGridView["nBestSellQty", nRowID].Style.ForeColor = m_DownTickColor;
              }
              else
              {
                m_dgvGridView["nBestSellQty", nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
              }
            }

          }
          m_bIsCellPaintingAllowed = false;
        }
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    /// <summary>
    /// Moves each tracked cell from the old tick colours to the new ones. A cell in the old up
    /// colour takes the new up colour, a cell in the old down colour takes the new down colour, and
    /// any other cell takes the new row fore colour. For example, with old up green and new up
    /// blue, green cells turn blue. If the old up and down colours were equal, all such cells take
    /// the new up colour.
    /// </summary>
    private void GridColorChange()
    {
      try
      {
        for (int n = 0; n < m_dgvGridView.Rows.Count; n++)
        {
          if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
          {
            if (m_UpTickOldColor == m_dgvGridView.Rows[n].Cells["nLastTradedPrice"].Style.ForeColor)
            {
              m_dgvGridView.Rows[n].Cells["nLastTradedPrice"].Style.ForeColor = m_UpTickColor;
            }
            else if (m_DownTickOldColor == m_dgvGridView.Rows[n].Cells["nLastTradedPrice"].Style.ForeColor)
            {
              m_dgvGridView.Rows[n].Cells["nLastTradedPrice"].Style.ForeColor = m_DownTickColor;
            }
            else
            {
              m_dgvGridView.Rows[n].Cells["nLastTradedPrice"].Style.ForeColor = m_RowForeColor;
            }
          }
          if (m_dgvGridView.Columns.Contains("nBestBuyQty"))
          {
            if (m_UpTickOldColor == m_dgvGridView.Rows[n].Cells["nBestBuyQty"].Style.ForeColor)
            {
              m_dgvGridView.Rows[n].Cells["nBestBuyQty"].Style.ForeColor = m_UpTickColor;
            }
            else if (m_DownTickOldColor == m_dgvGridView.Rows[n].Cells["nBestBuyQty"].Style.ForeColor)
            {
              m_dgvGridView.Rows[n].Cells["nBestBuyQty"].Style.ForeColor = m_DownTickColor;
            }
            else
            {
              m_dgvGridView.Rows[n].Cells["nBestBuyQty"].Style.ForeColor = m_RowForeColor;
            }
          }
          if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
          {
            if (m_UpTickOldColor == m_dgvGridView.Rows[n].Cells["nBestBuyPrice"].Style.ForeColor)
            {
              m_dgvGridView.Rows[n].Cells["nBestBuyPrice"].Style.ForeColor = m_UpTickColor;
            }
            else if (m_DownTickOldColor == m_dgvGridView.Rows[n].Cells["nBestBuyPrice"].Style.ForeColor)
            {
              m_dgvGridView.Rows[n].Cells["nBestBuyPrice"].Style.ForeColor = m_DownTickColor;
            }
            else
            {
              m_dgvGridView.Rows[n].Cells["nBestBuyPrice"].Style.ForeColor = m_RowForeColor;
            }
          }
          if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
          {
            if (m_UpTickOldColor == m_dgvGridView.Rows[n].Cells["nBestSellPrice"].Style.ForeColor)
            {
              m_dgvGridView.Rows[n].Cells["nBestSellPrice"].Style.ForeColor = m_UpTickColor;
            }
            else if (m_DownTickOldColor == m_dgvGridView.Rows[n].Cells["nBestSellPrice"].Style.ForeColor)
            {
              m_dgvGridView.Rows[n].Cells["nBestSellPrice"].Style.ForeColor = m_DownTickColor;
            }
            else
            {
              m_dgvGridView.Rows[n].Cells["nBestSellPrice"].Style.ForeColor = m_RowForeColor;
            }
          }
          if (m_dgvGridView.Columns.Contains("nBestSellQty"))
          {
            if (m_UpTickOldColor == m_dgvGridView.Rows[n].Cells["nBestSellQty"].Style.ForeColor)
            {
              m_dgvGridView.Rows[n].Cells["nBestSellQty"].Style.ForeColor = m_UpTickColor;
            }
            else if (m_DownTickOldColor == m_dgvGridView.Rows[n].Cells["nBestSellQty"].Style.ForeColor)
            {
              m_dgvGridView.Rows[n].Cells["nBestSellQty"].Style.ForeColor = m_DownTickColor;
            }
            else
            {
              m_dgvGridView.Rows[n].Cells["nBestSellQty"].Style.ForeColor = m_RowForeColor;
            }
          }
        }
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName, "GridColorChange()", exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }
    #endregion Cell Painting

    #region Minimize and Maximize and Restore

    /// <summary>
    /// The Close item shares the FormClosing path, so subscriptions are dropped there.
    /// </summary>
    private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Minimises the window and records the state in the inherited flags, clearing the maximised
    /// flag.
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

    /// <summary>
    /// Clears the minimised flag, marks the window maximised and lets the inherited Maximise helper
    /// size it.
    /// </summary>
    private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
    {
      m_bMaximize = false;
      if (m_bMaximize == false)
      {
        if (m_bMinimize == true)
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
    /// After a workspace load, the first Restore puts back the workspace size and location once.
    /// After that, a minimised window is maximised again, and a maximised window returns to its
    /// stored restore size and location.
    /// </summary>
    private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
    {
      if (m_bCheckWorkSpaceLoad == true)
      {
        this.Size = m_objDefaultSize;
        this.Location = m_objDefaultLocation;
        m_bCheckWorkSpaceLoad = false;
      }

      else
      {
        if (m_bMaximize == false)
        {
          if (m_bMinimize == true)
          {
            m_bMinimize = false;
            m_bMaximize = true;
            Maximise(this);
          }
        }
        else
        {
          if (m_bMinimize == true)
          {
            m_bMinimize = false;
          }
          this.Size = m_objRestoreSize;
          this.Location = m_objLocation;
          m_bMaximize = false;
        }
      }
    }
    #endregion Minimize and Maximize and Restore

    #region Copy and Move Object
    /// <summary>
    /// Asks the owner, through the inherited event, to copy this window. Failures are logged as
    /// minor.
    /// </summary>
    private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
    {
      try
      {
        fireEventCopyObject(this);
      }
      catch (Exception exception)
      {
        CErrorLog.WriteLog("CFrmLMEReport24HrsBrokersQuote", "m_ToolStripMenuItemCopyObject_Click()", exception.Message, TPErrLvl.TP_MINOR);
      }
    }

    /// <summary>
    /// Asks the owner, through the inherited event, to cut this window for moving. Failures are
    /// logged as minor.
    /// </summary>
    private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
    {
      try
      {
        fireEventCutObject(this);
      }
      catch (Exception exception)
      {
        CErrorLog.WriteLog("CFrmLMEReport24HrsBrokersQuote", "m_ToolStripMenuItemCutObject_Click()", exception.Message, TPErrLvl.TP_MINOR);
      }
    }
    #endregion Copy and Move Object

    /// <summary>
    /// Runs off the UI thread. The lock, on an object that is never replaced, keeps
    /// CallBackOnMainThread from binding the data set while it is being refilled and keyed.
    /// </summary>
    public override void ProcessFunctionAsync()
    {
      lock (m_nLockVar)
      {
        // The inherited event fills m_objDataSet by reference with the request built in
        // FormAndProcessRequest. Keys are built only when at least one table came back.
        RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
        if (m_objDataSet.Tables.Count > 0)
        {
          CreateKey();
        }
      }
    }

    /// <summary>
    /// Binds the new data and manages subscriptions under the same lock as the background load. The
    /// order matters: the old keys are unsubscribed and m_objDeleteKey is cleared before the limit
    /// check. A refused load therefore leaves nothing subscribed, an unbound grid and an empty key
    /// list. A load that passes records its keys in m_objDeleteKey so the next load or closing can
    /// drop them.
    /// </summary>
    public override void CallBackOnMainThread()
    {
      try
      {
        int nIndexCount;
        lock (m_nLockVar)
        {
          // The grid is detached before table 0 is rebound so the newly filled table binds afresh.
          m_dgvGridView.DataSource = null;
          if (m_objDataSet.Tables.Count > 0)
          {
            
            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
            if (m_dgvGridView.Columns.Contains("Key") == true)
            {
              m_dgvGridView.Columns["Key"].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
            {
              m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains("SeriesForChart") == true)
            {
              m_dgvGridView.Columns["SeriesForChart"].Visible = false;
            }

            // The last-update text comes from MaxDateTime in the first row of table 1, shifted by
            // the time-zone offset in seconds. An empty value clears it, and a missing table 1 or
            // column leaves the previous text.
            if (m_objDataSet.Tables[0].Rows.Count > 0)
            {
              if (m_objDataSet.Tables.Count > 1)
              {
                if (m_objDataSet.Tables[1].Rows.Count > 0)
                {
                  if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                  {
                    if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                    {
                      m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                      m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;
                      if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                      {
                        m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                      }
                    }
                    else
                    {
                      m_strLastUpdateTime = "";
                    }
                  }
                }
              }
            }
          }
          else
          {
            if (m_dgvGridView.Columns.Contains("Key") == true)
            {
              m_dgvGridView.Columns["Key"].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
            {
              m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains("SeriesForChart") == true)
            {
              m_dgvGridView.Columns["SeriesForChart"].Visible = false;
            }
          }
          if (this.IsTitleVisible)
          {
            this.Text = "LME Report - 24 Hrs Brokers Quote" + m_strLastUpdateTime;
          }
          this.Tag = "LME Report - 24 Hrs Brokers Quote" + m_strLastUpdateTime;
          if (m_objDeleteKey.Count != 0)
          {
            SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
          }
          m_objDeleteKey.Clear();
          // A refused subscription clears the keys so exports find nothing. The grid is unbound
          // and a warning is shown.
          if (-1 == CheckIntegrity())
          {
            m_objKey.Clear();
            m_dgvGridView.DataSource = null;
            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
          }
          for (nIndexCount = 0; nIndexCount < m_objKey.Count; nIndexCount++)
          {
            m_objDeleteKey.Add(Convert.ToString(m_objKey[nIndexCount]));
          }

          // Subscribes the current keys. From now on ProcessMessage receives their updates.
          SendEventBCastRequestEvnt(this, m_objKey, TERMINAL_CONTROL_BCAST_TYPE);
        }
      }
      catch (Exception exp)
      {
        CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", exp.Message, TPErrLvl.TP_CRITICAL);
      }
    }

    #region Search for Index(KeyPressed Event)
    /// <summary>
    /// Typing in the grid jumps to a row by matching the sDescription column through the shared
    /// search helper. Any error is ignored.
    /// </summary>
    private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
    {
      try
      {
        TickerPlant_Common.CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "sDescription");
      }
      catch (Exception)
      {
      }
    }
    #endregion Search for Index(KeyPressed Event)

  }
}
