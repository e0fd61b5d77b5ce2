/*
 * Shows metal prices for one chosen symbol in a grid and keeps them updated from live messages.
 * Choosing a symbol, or pressing Apply, builds a web-service request in FormAndProcessRequest.
 * ProcessFunctionAsync then fills m_objDataSet and keys every row through CreateKey while holding
 * m_nLockVar, and CallBackOnMainThread binds table 0, sets the last-update text and manages
 * broadcast subscriptions. While the latest snapshot is shown, the row keys in m_objKey are
 * subscribed, and ProcessMessage finds each incoming message in m_objHashTable, rewrites that
 * row's prices and colours them against the stored previous values. Applying an earlier date sets
 * m_bIsApplyButton, which drops the subscriptions and makes ProcessMessage ignore messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_LME;
using System.Collections;
using System.Threading;

namespace TickerPlant_UI
{
    public partial class CFrmLMEReportEveningEvaluation : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Constants
        /// <summary>
        /// Number of broadcast slots this window counts as needing. CheckIntegrity adds it to the
        /// host's current broadcast count before comparing against the maximum: with 95 in use and
        /// a limit of 100, 95 + 8 = 103 is over the limit and the subscription is refused, while 92
        /// + 8 = 100 is still accepted.
        /// </summary>
        private const int TERMINAL_LME_REPORT_METAL_BCAST_COUNT = 8;
        /// <summary>
        /// Broadcast type passed with every subscribe and unsubscribe event this form raises, so a
        /// later removal names the same type as the request that added the keys.
        /// </summary>
        private const int TERMINAL_CONTROL_BCAST_TYPE = 1;
        #endregion

        #region Private Data Member

        /// <summary>
        /// Date of the newest live update in "ddMMMyyyy" form, written only by ProcessMessage. It
        /// stays empty until the first matching live message arrives, and while it is empty the
        /// Apply button does nothing. CallBackOnMainThread compares the picked date against it to
        /// decide whether an applied date is historical.
        /// </summary>
        private string m_strLatestSnapTime = "";
        #region Lock Variables
        /// <summary>
        /// Lock shared by ProcessFunctionAsync and CallBackOnMainThread, so the grid is never bound
        /// to the data set, and the key lists are never read, while a fill and keying pass is still
        /// running.
        /// </summary>
        private object m_nLockVar = new object();
        #endregion

        #region Private Data Member
        /// <summary>
        /// Source name written into every error-log entry raised from this form, apart from a few
        /// handlers that pass the class name as a literal.
        /// </summary>
        public string m_strFormName = "CFrmLMEReportEveningEvaluation";
        /// <summary>
        /// Filled by the web request on the background pass. Table 0 holds the report rows that are
        /// bound to the grid; table 1, when present, carries MaxDateTime, which sets the
        /// last-update text. The base call receives it by ref and may replace the whole object.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        string m_strInstrumentType = "";
        /// <summary>
        /// Last-update text appended to the title and Tag and placed in the Excel export path. It
        /// is cleared before every request, set from MaxDateTime in CallBackOnMainThread, or
        /// rebuilt from the message time stamp in ProcessMessage.
        /// </summary>
        string m_strLastUpdateTime = "";
        /// <summary>
        /// Font name last applied to the grid. It is updated together with m_nFontSizePainting by
        /// the visual settings handler and by both zoom handlers.
        /// </summary>
        private string m_strFontNamePainting = "Tahoma";
        /// <summary>
        /// Font size last applied to the grid, kept in step with m_strFontNamePainting.
        /// </summary>
        private float m_nFontSizePainting = 8.25f;
        /// <summary>
        /// Set by CreateKey row by row from the grade description column, so after a pass it holds
        /// the value from the last row that had the column.
        /// </summary>
        string m_strGradeDescription = "";
        string m_strGradeCode = "";
        string m_strTradingType = "";
        string m_strInstrument = "";
        #endregion

        #region Declaring local variable.
        /// <summary>
        /// Symbol of the last row CreateKey handled. Each row's symbol is also copied into that
        /// row's hidden SymbolForChart column.
        /// </summary>
        string m_strSymbol = "";
        /// <summary>
        /// Distinct keys of the rows currently loaded, rebuilt by every CreateKey pass. The same
        /// list is subscribed for broadcasts, sent for the capacity check, and cloned for Export to
        /// MarketWatch.
        /// </summary>
        ArrayList m_objKey = new ArrayList();
        /// <summary>
        /// Keys that are currently subscribed. They are copied from m_objKey after a successful
        /// subscription, and are sent with the unsubscribe request before the next subscription and
        /// when the form closes, so that each subscription is removed exactly once.
        /// </summary>
        ArrayList m_objDeleteKey = new ArrayList();
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Maps each row key to a CTickerPlantLMEReport that holds the row index and the last LTP,
        /// bid and ask. ProcessMessage uses it to find the grid row for a message and to compare
        /// new prices with the previous ones when choosing a tick colour. Only the first row seen
        /// for a key is stored.
        /// </summary>
        Hashtable m_objHashTable = new Hashtable();
        /// <summary>
        /// Message type and view name sent together with the chart request from the Chart menu
        /// item.
        /// </summary>
        int m_nMsgType = (byte)MSG_TYPE.COMPACT_CHART_MSG;
        string m_strViewType = "CompactChart";
        #endregion

        #endregion

        #region Controls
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
        private FennoRel.DataGridViewControl m_dgvGridView;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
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
        private ToolStripMenuItem maximizeToolStripMenuItem;
        private ToolStripMenuItem restoreToolStripMenuItem;
        private Label m_LabelSelectDate;
        private CTickerPlantDateTimePicker m_DTPSelectDate;
        private CTickerPlantButton m_BtnApply;
        #endregion

        #region Data Member Variables

        /// <summary>
        /// True only while SetAttributes is running; it is set at the start and cleared at the end
        /// of that method.
        /// </summary>
        private bool m_bIsFirstTime = false;
        /// <summary>
        /// Request built by FormAndProcessRequest and read by ProcessFunctionAsync through
        /// RaiseBaseEvent, so it must be filled in before the background pass starts.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Historical-mode flag. Apply sets it when the picked date is earlier than the latest
        /// snapshot and clears it when the two dates are equal. While it is set, ProcessMessage
        /// ignores every message and CallBackOnMainThread does not subscribe again.
        /// </summary>
        private bool m_bIsApplyButton = false;

        /// <summary>
        /// Colour for a price that rose compared with the stored previous value. m_DownTickColor is
        /// used for a price that fell.
        /// </summary>
        Color m_UpTickColor;
        Color m_DownTickColor;
        /// <summary>
        /// Row colours copied from the settings structure whenever visual settings are applied.
        /// GridColorChange uses m_RowForeColor for cells that were not in either tick colour.
        /// </summary>
        Color m_RowBackColor;
        Color m_AlternatingBackColor;
        Color m_RowForeColor;
        Color m_AlternatingForeColor;
        /// <summary>
        /// Tick colours as they were when the visual settings dialog opened, captured by
        /// FillSettingStructure. GridColorChange looks for cells still painted in these colours and
        /// moves them to the new tick colours.
        /// </summary>
        Color m_UpTickOldColor;
        Color m_DownTickOldColor;

        /// <summary>
        /// Select Fields dialog; it is created for each menu click, shown modally and disposed
        /// after it closes.
        /// </summary>
        CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Grid font size rounded to whole points, read and changed by the zoom handlers.
        /// </summary>
        int m_nCurrentFont = 0;

        /// <summary>
        /// Gate for the one-time recolouring pass in CellPainting. The pass clears the flag when it
        /// finishes, and applying new visual settings also clears it.
        /// </summary>
        private bool m_bIsCellPaintingAllowed;
        /// <summary>
        /// Newest message time stamp seen so far, with the time-zone offset already subtracted. It
        /// only ever moves forward, so an older message cannot set the last-update time back.
        /// </summary>
        private int m_nMsgTimeStamp;
        /// <summary>
        /// Size the window returns to when the Title check changes. It is captured in the
        /// constructor, on load, and each time the context menu opens.
        /// </summary>
        private Size l_ObjRestoreSize;
        /// <summary>
        /// Window position saved when the form starts floating and put back when floating is turned
        /// off.
        /// </summary>
        private Point l_objLocation;

        #endregion
        #region Event notification
        /// <summary>
        /// Raised with the current row keys to subscribe this window to broadcasts of the given
        /// type.
        /// </summary>
        public delegate void SendEventBCastRequest(IGeneralUIWindow f_objWindow, ArrayList f_objKey, short f_nControlBCastType);
        public event SendEventBCastRequest SendEventBCastRequestEvnt;

        /// <summary>
        /// Raised with previously subscribed keys to remove those subscriptions.
        /// </summary>
        public delegate void SendEventDelBCastRequest(ArrayList f_objKey, short f_nControlBCastType);
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;

        /// <summary>
        /// Asks the host how many broadcasts are already in use and what the maximum is. The
        /// handler writes both values through the ref parameters; the key list is passed along.
        /// </summary>
        public delegate void GetWareHouseBCastRequest(ref int f_nBCastSent, ref int f_nMaxBCastLimit, ArrayList f_ArrayListKeys);
        public event GetWareHouseBCastRequest GetWareHouseBCastRequestEvnt;

        /// <summary>
        /// Asks the host for the symbols of the segment and instrument type set in the portfolio
        /// info. The handler fills the ref list, and FillSymbolComboBox loads that list into the
        /// combo.
        /// </summary>
        public delegate void m_objGetLMESymbolForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo, ref ArrayList f_nArraySymbol);
        public event m_objGetLMESymbolForMarketDepth m_eventGetLMESymbol;
        #endregion 

        #region Designer
        /// <summary>
        /// Releases the designer component container before the base form disposes itself.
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
        /// Builds the layout. A label text box sits docked at the top. Below it, a body panel holds
        /// a header strip (zoom buttons, symbol combo, date picker and Apply) and the grid, which
        /// fills the rest. The context menu items are wired to their handlers, and KeyPreview lets
        /// the form see keys before its controls do.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmLMEReportEveningEvaluation));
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
            this.maximizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelSelectDate = new System.Windows.Forms.Label();
            this.m_DTPSelectDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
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
            this.m_PanelGridView.Size = new System.Drawing.Size(806, 160);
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
            this.m_dgvGridView.Size = new System.Drawing.Size(806, 160);
            this.m_dgvGridView.TabIndex = 19;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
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
            this.m_ToolStripMenuItemWindowOption});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(201, 290);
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
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.H)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.maximizeToolStripMenuItem,
            this.restoreToolStripMenuItem,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // maximizeToolStripMenuItem
            // 
            this.maximizeToolStripMenuItem.Name = "maximizeToolStripMenuItem";
            this.maximizeToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.maximizeToolStripMenuItem.Text = "Maximize";
            this.maximizeToolStripMenuItem.Click += new System.EventHandler(this.maximizeToolStripMenuItem_Click);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.restoreToolStripMenuItem.Text = "Restore";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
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
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_LabelSelectDate);
            this.m_PanelHeader.Controls.Add(this.m_DTPSelectDate);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_LabelSymbol);
            this.m_PanelHeader.Controls.Add(this.m_TPSymbolComboBox);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(806, 32);
            this.m_PanelHeader.TabIndex = 17;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_LabelSelectDate
            // 
            this.m_LabelSelectDate.AutoSize = true;
            this.m_LabelSelectDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectDate.Location = new System.Drawing.Point(236, 9);
            this.m_LabelSelectDate.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelSelectDate.Name = "m_LabelSelectDate";
            this.m_LabelSelectDate.Size = new System.Drawing.Size(62, 13);
            this.m_LabelSelectDate.TabIndex = 29;
            this.m_LabelSelectDate.Text = "Select Date";
            // 
            // m_DTPSelectDate
            // 
            this.m_DTPSelectDate.CustomFormat = "ddMMMyyyy";
            this.m_DTPSelectDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DTPSelectDate.Location = new System.Drawing.Point(298, 6);
            this.m_DTPSelectDate.Name = "m_DTPSelectDate";
            this.m_DTPSelectDate.Size = new System.Drawing.Size(120, 21);
            this.m_DTPSelectDate.TabIndex = 28;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(421, 5);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(67, 23);
            this.m_BtnApply.TabIndex = 27;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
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
            this.m_PanelLabel.Size = new System.Drawing.Size(806, 23);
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(806, 27);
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
            this.m_PanelBody.Size = new System.Drawing.Size(806, 192);
            this.m_PanelBody.TabIndex = 20;
            // 
            // CFrmLMEReportEveningEvaluation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 215);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmLMEReportEveningEvaluation";
            this.Text = "LME Report - Daily Unofficial Prices";
            this.Load += new System.EventHandler(this.CFrmLMEReportEveningEvaluation_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmLMEReportEveningEvaluation_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmLMEReportEveningEvaluation_FormClosing);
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
        #endregion

        #region Public Methods
        // Constructor of the form.
        public CFrmLMEReportEveningEvaluation()
        {
            // Must run first, because every later line uses the controls it creates.
            InitializeComponent();
            try
            {
                // Starting size comes from width and height fields inherited from the base form.
                this.Size = new Size(m_nWidth, m_nHeight);

                SetGridProperties(m_dgvGridView, false);

                // The server time stamp is a count of seconds added to the fixed base date parsed
                // below; for example, 86400 seconds gives the day after the base date.
                int f_nSeconds = CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
                DateTime objTime = DateTime.Parse("01-01-1980");
                objTime = objTime.AddSeconds(f_nSeconds);

                //Setting Date selection as the server date
                m_DTPSelectDate.Value = objTime;
                // Text is written in the same "ddMMMyyyy" form as the picker's custom format, so
                // later code can parse it back with Convert.ToDateTime.
                m_DTPSelectDate.Text = objTime.ToString("ddMMMyyyy");
                SetUIChartAndMarketWatchProperties(true, true, true, true);

                // Records the grid's starting vertical position in the inherited field that holds
                // it.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // First restore size used by the Title toggle, in case the menu opens before load
                // runs.
                l_ObjRestoreSize = this.Size;
            }
            catch(Exception exc)
            {
                // Any failure during setup is logged rather than thrown, so the form is still
                // created with whatever parts succeeded.
                CErrorLog.WriteLog(m_strFormName,"CFrmLMEReportEveningEvaluation()",exc.Message,(short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);            
            }
        }

        /// <summary>
        /// Fixed name that identifies this window type to the host through IGeneralUIWindow.
        /// </summary>
        public string GetWindowName()
        {
            return ("CFrmLMEReportEveningEvaluation");
        }


        public Rectangle GetWindowRectangle()
        {
            return (this.Bounds);
        }

        public FormWindowState GetWindowState()
        {
            return (this.WindowState);
        }

        /// <summary>
        /// Event fired when ever user clicks on the "Visual Settings" from context menu, thereby allowing him to change visual settings..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // A new dialog is created on each click and seeded from the grid's current
                    // look. FillSettingStructure also captures the current tick colours as the old
                    // colours that GridColorChange will replace.
                    m_objVisualSettings = new CFrmUIVisualSettings();

                    m_objVisualSettings.Owner = this;

                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());

                    // When the user applies settings, the dialog calls
                    // m_objVisualSettings_SetNewVisualSettings. That handler applies them and
                    // closes the dialog, which ends ShowDialog so the dialog can be disposed here.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }
        }

        /// <summary>
        /// This method loads the visual settings for the grid view according to the settings passed in settings structure.
        /// This can be called if the user has selected defaults, or went for workspace profiles.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies a stored settings structure on load. Unlike the apply handler, it falls back
            // to default label colours and a default label font when the stored values are empty.
            // It also leaves the column header colours untouched when those are empty.
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid background uses the even-row colour, so space below the last row
                // matches the rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                System.Drawing.Font f_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = f_objFont;

                // The tick and row colours are kept in fields because ProcessMessage, CellPainting
                // and GridColorChange read them, not the grid styles.
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

                //Setting the text box back color.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    // An empty stored colour means no label colour was ever saved, so the shared
                    // market-watch default is used.
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                //Setting the text box fore color.
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                //Setting the font of the text box
                if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0.0f))
                {
                    System.Drawing.Font f_objLblFont = new Font("Tahoma", System.Convert.ToSingle("12"), (System.Drawing.FontStyle)System.Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = f_objLblFont;
                }
                else
                {
                    System.Drawing.Font f_objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = f_objLblFont;
                }

                // Header colours change only when the stored values are set; otherwise the
                // designer defaults stay.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                //Setting the panel label height according to the height of the textbox.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            } // try
            catch (Exception GeneralException)
            {
                // A failure here leaves any settings already applied in place and is only logged.
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            } //catch
        }

        /// <summary>
        /// This method fills the structure that contain all the settings that are sent to visual settings dialog box
        /// This method can be extended for any new setting to be added.
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Gathers the grid's and label's current look into a new structure for the settings
            // dialog. The structure is returned even when an exception stops it part way, so some
            // fields may keep their defaults.
            CVisualSettingStructure f_objVisualSettings = new CVisualSettingStructure();

            try
            {
                f_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                f_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                // The size is read from the default cell style's font while the name and style
                // come from the grid font; the zoom handlers change the grid font.
                f_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                f_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                f_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                f_objVisualSettings.m_stColorDownTick = m_DownTickColor;
                f_objVisualSettings.m_stColorUpTick = m_UpTickColor;
                // Side effect: these copies record the tick colours as they are before the dialog
                // opens, and GridColorChange later maps them to the new ones.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                //Getting color information from controls and assigning to variables
                f_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                f_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                f_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                f_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                f_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
            return f_objVisualSettings;
        }

        /// <summary>
        /// When the user has changed any visual settings in the Visual setting dialog box, this event is fired.
        /// This change will take place immediately. The new settings will be intialized to the control.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Applies the settings chosen in the dialog immediately. When f_bSave is true, it also
            // writes them to the XML settings for this form's name.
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

                // Background follows the even-row colour, matching SetVisualSetting.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                System.Drawing.Font f_objFont = new Font(f_objVisualSettings.m_strFontName,f_objVisualSettings.m_nFontSize,f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = f_objFont;
                // The painting font name and size are reset and then set to the chosen font,
                // keeping them in step with the grid font.
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0.0f;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

                //Setting the textbox color
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // The label panel follows the text box height, which changes with the font size.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // Must run after the new tick colours are stored and before the next dialog opens.
                // The old colours from FillSettingStructure are what it matches on, so cells
                // painted up or down keep their direction under the new colours.
                GridColorChange();
                // The workspace copy is what label LostFocus restores colours from and what the
                // zoom handlers update, so it must hold the newly applied settings.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closing the modal dialog ends the ShowDialog call in the Visual Settings
                // handler, which then disposes it.
                m_objVisualSettings.Close();
                // GridColorChange has already recoloured every row, so no cell paint pass is requested.
                m_bIsCellPaintingAllowed = false;
                if (f_bSave)
                {
                    // Settings are persisted only when the dialog asks for it; otherwise they last
                    // until the form closes.
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            } // try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            } //catch
        }

        /// <summary>
        /// This function updates the column profile in grid view.. Additional columns should be touched upon for further extensions.
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid columns from a column profile. Each column's name and data
            // property are taken from the profile, so a bound table fills only the columns listed
            // there.
            try
            {
                // AutoGenerateColumns is turned off after clearing, so binding table 0 later adds
                // no columns beyond the profile. The helper columns Key, SymbolForChart and
                // SeriesForChart appear only if the profile lists them.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;

                // Only the first m_nNoOfSelectedColumns entries are used. Names and display names
                // are stored as ASCII bytes and decoded on each use.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Index i refers to the column just added, because the collection was cleared
                    // first and columns are added in order.
                    if (m_bIsSortingAllowed == false)
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
        }

        /// <summary>
        /// This event will show up the select fields dialog box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(System.Object sender, System.EventArgs e)
        {
            // Captures the grid's current order and widths into m_objColumnInfo first, so the
            // dialog starts from what is on screen. The form's default profile is loaded next to
            // offer a reset.
            try
            {
                CUIColumnInfo f_objColumnInfoNew = new CUIColumnInfo();

                FillColumnProfile(m_dgvGridView, ref f_objColumnInfoNew);
                m_objColumnInfo = f_objColumnInfoNew;

                CUIColumnInfo f_objColumnInfoDefaults = new CUIColumnInfo();
                ReturnDefaultProfile(ref f_objColumnInfoDefaults, this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(f_objColumnInfoDefaults, m_objColumnInfo);
                // The dialog raises this event on Apply; the handler rebuilds the columns and
                // rebinds the data.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
        }

        /// <summary>
        /// Send a event to Save the column profile to option settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Saves the on-screen column layout under the form's name and confirms with a
                // message box.
                CUIColumnInfo f_objColumnInfoSave = new CUIColumnInfo();

                FillColumnProfile(m_dgvGridView, ref f_objColumnInfoSave);
                m_objColumnInfo = f_objColumnInfoSave;

                WriteXmlUISettings(this.Name, m_objColumnInfo);

                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", exc.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }
        }

        /// <summary>
        /// This function is fired when ever user clicks on the "Apply" button on the selct field dialog box.
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The grid is detached before its columns are rebuilt, then rebound to the
                // existing table 0 when one is loaded, so no new request is needed.
                m_dgvGridView.DataSource = null;

                m_objColumnInfo = f_objColumnInfo;

                UpdateColumnProfileInGridView(m_objColumnInfo);

                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }


                // Helper columns carry the row key and the chart names; they are hidden whenever a
                // profile includes them.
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

            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
        }

        /// <summary>
        /// This event will be fired when ever user clicks on the Export To Excel option on the context menu.
        /// This event will load on the export to excel menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            try
            {

                // Export title and path text; the path ends with the last-update text, which is
                // empty if no update time is known.
                OpenExcelForCsvvString(m_dgvGridView, this,"Commodity - LME Report", "Commodity >>LME Report >>Evaluation >>Daily Unofficial Prices >>"+ m_strLastUpdateTime +"","" );
            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
        }

        /// <summary>
        /// This function will be fired when ever user clicks on "Print Preview" option on the context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Refreshes the form so the preview uses the grid's latest painted state.
                this.Refresh();
                // Tag holds the title with the last-update text, set by SetAttributes and on each
                // data load, and it is passed as both the heading and the data text. A null Tag
                // throws, and the exception is logged.
                string f_strData = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), f_strData);
                PrintPreview();
            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
        }

        /// <summary>
        /// This function will be fired when ever user selects the "Print" option in the context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPint_Click(System.Object sender, System.EventArgs e)
        {
            try
            {

                // Same printer set-up as the preview, but it prints directly.
                string f_strData = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), f_strData);
                Print();
            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
        }

        /// <summary>
        /// This event will be fired whenever you change the option on the context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {

                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // The position is saved before leaving the MDI parent, so unchecking Float can
                    // put the window back where it was.
                    l_objLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    // The inherited float flag and helper finish detaching or re-attaching the
                    // window.
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = l_objLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", exc.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }
        }

        /// <summary>
        /// This event will be fired whenever you change the option on the context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            //To hide or show Title
            if (m_ToolStripMenuItemTitle.Checked)
            {
                // Showing the title restores the control box and the Tag text, which includes the
                // last-update time.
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

            // Resets to the size recorded when the context menu last opened, so toggling the title
            // leaves the window at the size it had before.
            this.Size = l_ObjRestoreSize;
        }
        /// <summary>
        /// This event will be fired whenever you change the option on the context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            //To Hide or Show Header
            if (m_ToolStripMenuItemHeader.Checked)
            {
                // The inherited flag records the choice; SetAttributes reads it back to set the
                // menu check.
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        /// <summary>
        /// This event is fired when ever user opens the terminal client..
        /// It intializes the form based upon the attributes of the fom before it was closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmLMEReportEveningEvaluation_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Records the size first so the Title toggle has a restore size even if set-up
                // fails.
                l_ObjRestoreSize = this.Size;
                // On a normal open SetAttributes does the full set-up. When the form is loaded
                // from a workspace in maximized state, the restore size and location are taken
                // from the defaults instead.
                if (!CheckWorkSpaceLoad)
                    SetAttributes();
                else if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                // Cleared so that later loads take the normal path.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportEveningEvaluation_Load()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }
        }

        /// <summary>
        /// This event can be used for any operations that has to be performed for filling the grid view, in future, apart from sending the request.
        /// At present, it just sends the request.
        /// </summary>
        private void FormAndProcessRequest()
        {
            try
            {
                // Builds the request for the selected symbol and date and starts the background
                // load. It is called when the symbol changes and when Apply is pressed.
                string f_strFilterCriteria = "";

                int f_nSeconds = CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
                DateTime objTime = DateTime.Parse("01-01-1980");
                objTime = objTime.AddSeconds(f_nSeconds);
                // Server date in short date format "d", which depends on the current culture. It
                // is compared with the picked date after both are parsed back.
                string strTime = objTime.ToString("d");
                // "-1" is sent whenever no earlier date is asked for: when the call is not from
                // Apply in historical mode, when the picker text is empty, or when the picked date
                // equals the server date.
                string strFilterDate = "-1";

                m_stRequestStructure = new tagInfoFeedRequestStructure();

                // The request carries no user id or key.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EVENING_EVALUATION_LME_REPORT);

                //Set segment, instrument type and filter criteria for sending request to web service.
                m_stRequestStructure.l_nSegmentId = (int)eMARKET_SEGMENTS.MKTSEGMENTID_METAL_AUTO;
                m_stRequestStructure.l_nInstrumentType = (int)eINSTRUMENT_TYPES.INSTTYPE_METAL;
                // Only in historical mode is the picker date used. It is parsed from the text,
                // reformatted, and compared as a date, so differences in string form do not
                // matter.
                if (m_bIsApplyButton && m_DTPSelectDate.Text != "")
                {
                    DateTime objFilterTime = Convert.ToDateTime(m_DTPSelectDate.Text);
                    strFilterDate = objFilterTime.ToString("d");
                    if (Convert.ToDateTime(strFilterDate) == Convert.ToDateTime(strTime))
                    {
                        strFilterDate = "-1";
                    }
                }
                // Pipe-separated filter of tagged values for the symbol and the date: for symbol
                // "ABC" and the latest data it gives "|1106=ABC|1127=-1|".
                f_strFilterCriteria = "|" + 1106 + "=" + m_TPSymbolComboBox.Text + '|' + 1127 + "="+ strFilterDate +"|";
                
                // The filter travels as ASCII bytes.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(f_strFilterCriteria);

                // The request is kept in m_stRequestStructure, which the background pass reads;
                // the values passed here are not read by the callee.
                ProcessWebRequest(this, m_stRequestStructure);
            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
        }

        /// <summary>
        /// This function will process the request.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Cleared so that a response without MaxDateTime leaves no stale update time in
                // the title.
                m_strLastUpdateTime = "";

                // Hides the helper columns on the current grid before the load begins.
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
                // Starts the background load and returns at once. ProcessFunctionAsync fills the
                // data and CallBackOnMainThread binds it.
                StartAsyncProcess();
            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
        }

        #region Keypad support events
        /// <summary>
        /// KeyPreview is on, so these shortcuts work whichever child control has focus.
        /// </summary>
        private void CFrmLMEReportEveningEvaluation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Ctrl with either the keypad plus or the main-row plus zooms in. The minus keys
                // zoom out in the same way.
                if((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception exc)
            {
                // Failures here are logged as information, not as exceptions.
                CErrorLog.WriteLog("CFrmLMEReportEveningEvaluation", "CFrmLMEReportEveningEvaluation_KeyDown()", exc.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_INFORMATION);
            }
        }
        #endregion
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            // The font size is rounded to whole points, so 8.25 becomes 8.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            // Sizes up to 20 grow by 2: 8 becomes 10, and 20 becomes 22, which is the largest size
            // zoom-in can reach.
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0.0f;
                m_strFontNamePainting = m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;
                // The workspace settings copy takes the new size, so saved settings keep the zoom.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            // The font size is rounded to whole points before the check.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            // Sizes of 10 and above shrink by 2: 10 becomes 8 and 11 becomes 9, so zooming out
            // never goes below 8 and sizes under 10 stay as they are.
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0.0f;
                m_strFontNamePainting = m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;
                // Keeps the workspace copy's font size in step, as zoom-in does.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Sets whether Export Excel is enabled before the menu shows. It is also called directly
        /// from the right-click handler with null arguments, which it does not read.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // A result of 0 means the user lacks the metal report privilege, so export is disabled
            // whatever the grid holds.
            if (CUIFunctions.IsUserPrivilegesAllowed((int)ePRIVILEGE_SEGMENT_IDS.PRIVLGSEGID_METAL,
                       (int)ePRIVILEGE_FEED_IDS.PRIVLGFEEDID_LME_REPORT) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if ((m_dgvGridView.RowCount == 0) || (m_dgvGridView.ColumnCount <= 2))
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                m_ToolStripMenuItemExportExcel.Enabled = true;
            }
            // Every time the menu opens, the current size is recorded as the restore size.
            l_ObjRestoreSize = this.Size;
        }

        // Function to update column width for grid view.
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The width is stored at the column's display index, so profile entries follow
            // on-screen order. Reordering columns rebuilds the whole profile in
            // ColumnDisplayIndexChanged.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        // Function to bring window to front if clicked.
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking the header strip raises this window above its siblings.
            this.BringToFront();
        }

        // Function to bring window to front if clicked.
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// This function will set the scroll bars for the grid view.
        /// This method allows the user to see the scroll bars according to his choice.
        /// f_objScrollBar ranges can be ScrollBars.None, ScrollBars.Both, ScrollBars.Horizontal, ScrollBars.Vertical
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // Applies the choice to the grid, then clears every scrollbar menu check and checks
            // only the matching item, so exactly one item shows as checked.
            m_dgvGridView.ScrollBars = f_objScrollBar;

            foreach (ToolStripMenuItem objItem in this.m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                objItem.Checked = false;
            }

            // The inherited ScrollBars property keeps the choice; SetAttributes passes it back in
            // on the next set-up.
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

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This method is fired when user clicks on the scrollbar and chooses to make it none.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            // Each scrollbar menu item sets its own mode through SetScrollBars, which also moves
            // the check mark.
            SetScrollBars(ScrollBars.None);
        }

        /// <summary>
        /// This method is fired when user clicks on the scrollbar and chooses to make it Horizontal.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        /// <summary>
        /// This method is fired when user clicks on the scrollbar and chooses to make it vertical.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        /// <summary>
        /// This method is fired when user clicks on both the scrollbars.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// This event is fired when the user changes the ordering of the columns.We should save this ordering in our column profile.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The whole profile is re-read from the grid after a drag reorder, which keeps
                // m_objColumnInfo in display order for the width handler.
                CUIColumnInfo f_objColumnInfoNew = new CUIColumnInfo();

                FillColumnProfile(m_dgvGridView, ref f_objColumnInfoNew);
                m_objColumnInfo = f_objColumnInfoNew;

            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
        }

        /// <summary>
        /// This function contains all the things that are prerequisites for any user control set the attributes.
        /// </summary>
        public void SetAttributes()
        {
            // Full set-up for a normal open, called from the load handler. The columns are built
            // before the symbol combo is filled, because selecting a symbol starts the first
            // request.
            m_bIsFirstTime = true;

            // Base title without update time. It is the text for print and title until data loads.
            this.Tag = "LME Report - Daily Unofficial Prices";
            // A profile that already exists is reused; otherwise the form's saved web UI settings
            // are read.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            UpdateColumnProfileInGridView(m_objColumnInfo);
            // The context menu is attached here, not in the designer, so it is available only
            // after set-up.
            this.ContextMenuStrip = m_ContextMenuStrip;

            // Filling the combo selects an item, which raises SelectedIndexChanged and sends the
            // first request.
            FillSymbolComboBox();
            // Setting these checks raises their CheckedChanged handlers when the value changes,
            // which applies the stored header, title and float states.
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            // When the inherited VisualSettings is set, the workspace copy is applied; otherwise
            // the saved settings are read, kept as the workspace copy and applied.
            if (VisualSettings != null)
            {
                CVisualSettingStructure f_objVisualStructure = m_objVisualSettingWorkSpace;
                SetVisualSetting(f_objVisualStructure);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }

            // Reapplies the stored scrollbar mode and syncs the menu checks.
            SetScrollBars(ScrollBars);

            // Restores the stored heading text; TextChanged writes it straight back to m_strLabel.
            m_TxtBoxLabel.Text = m_strLabel;

            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            m_bIsFirstTime = false;
        }



        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {

            // The heading box upper-cases input, so the placeholder is compared in upper case. A
            // click on the placeholder selects it all, so typing replaces it.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }

            // Editing colours are shown while the box has focus; LostFocus puts back the workspace
            // label colours.
            m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;

            m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;

        }


        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the body panel, which ends editing and fires LostFocus to
            // restore the colours.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
                return;
            }
            // Any other key clears the placeholder first, so the typed character starts a fresh
            // heading.
            if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.Text = "";
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps the inherited label field in step with every edit.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Label colours come back from the workspace settings copy. If that copy is null,
                // the exception is logged and the editing colours stay.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", exc.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }
        }

        // To Hide and Show Label.
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the heading strip and records the choice in the inherited flag.
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible=true ;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }

        /// <summary>
        /// This method is used to CreateKey for the window using form setting... 
        /// This is needed to fire message broadcast requests for datafeeds, web service...
        /// This should be extented if anything new window to be added.
        /// </summary>
        private void CreateKey()
        {
            // Runs on the background pass after the data set is filled. It adds the helper
            // columns, gives every row a key built from segment, instrument type, FT code and
            // exchange symbol, and collects the distinct keys in m_objKey. It records the first
            // row of each key with its prices in m_objHashTable, and finally blanks zero values.
            // Values are read only from columns present in the table.
            string strKey = "";
            string strExchangeSymbol = "";
            string strSeriesForChart = "";
            int nSegmentId = 0;
            int nInstrumentType = 0;
            int nFTCode = 0;

            // Both collections are rebuilt on every fill, so keys from a previous symbol or date
            // do not carry over.
            m_objKey.Clear();
            m_objHashTable.Clear();

            // With no table or no rows, the lists stay empty, and the later subscription sends an
            // empty key list.
            if (m_objDataSet.Tables.Count != 0)
            {
                if (m_objDataSet.Tables[0].Rows.Count != 0)
                {
                    // Helper columns are added to the table itself, so the grid can show and bind
                    // them when the profile lists them.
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

                    // Row indexes are held as short because m_nRowID in the hashtable entries is a
                    // short.
                    for (short i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                        // When a column is missing, the local value from the previous row, or the
                        // initial zero, is used for this row.
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                        {
                            string str = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSEGMENTID]);
                            nSegmentId = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSEGMENTID]);

                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                        {
                            string str = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                            nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                        {
                            m_strSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sSymbol"]);
                            // The symbol is copied into SymbolForChart for the Chart menu item.
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = m_strSymbol;
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_DESCRIPTION))
                        {
                            m_strGradeDescription = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SGRADE_DESCRIPTION]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_CODE))
                        {
                            m_strGradeCode = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SGRADE_CODE]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STRADINGTYPE))
                        {
                            m_strTradingType = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_STRADINGTYPE]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                        {
                            m_strInstrument = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                        {
                            string str = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                            nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                        {
                            strExchangeSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL]);
                        }
                        // The description becomes the chart series name below.
                        if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                        {
                            strSeriesForChart = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sDescription"]);
                           
                        }

                        // Metal rows use the metal touchline key builder, while plastic and FUTEQ
                        // rows both use the plastic one. Any other instrument type keeps the key
                        // of the previous row.
                        switch (nInstrumentType)  // Change the keys according to the instrumnet type
                        {
                            case (int)eINSTRUMENT_TYPES.INSTTYPE_METAL:
                                if (-1 == CLMEMetalTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFTCode, System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol), ref strKey))
                                {
                                    // A -1 from the key builder ends the whole pass. Earlier rows
                                    // keep their keys and hashtable entries; this row and later
                                    // ones get no key and no zero-blanking.
                                    return;
                                }
                                break;
                            case (int)eINSTRUMENT_TYPES.INSTTYPE_PLASTIC:
                                if (-1 == CLMEPlasticTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFTCode, System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol), ref strKey))
                                {
                                    return;
                                }
                                break;
                            case (int)eINSTRUMENT_TYPES.INSTTYPE_FUTEQ:
                                if (-1 == CLMEPlasticTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFTCode, System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol), ref strKey))
                                {
                                    return;
                                }
                                break;
                        } //Switch statement


                        // The key written here is what ProcessMessage checks against at the cached
                        // row index before it touches the cells.
                        m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                        // The series name is "LME " plus the description; a description of "X"
                        // gives "LME X".
                        m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = "LME " +  strSeriesForChart;
                        // A key shared by several rows is listed once, so it is subscribed once.
                        if (!m_objKey.Contains(strKey))
                        {
                            m_objKey.Add(strKey);
                        }

                        // Only the first row with a given key is cached. Later rows sharing that
                        // key are not updated by ProcessMessage.
                        if (m_objHashTable.ContainsKey(strKey) == false)
                        {
                            CTickerPlantLMEReport objTickerPlantLMEMetalReport = new CTickerPlantLMEReport();
                            objTickerPlantLMEMetalReport.m_nRowID = i;
                            // Prices are cached before the zero-blanking loop, so a zero price is
                            // stored as 0 rather than DBNull, and the first tick comparison runs
                            // against 0.
                            objTickerPlantLMEMetalReport.m_dLTP = Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["nLastTradedPrice"]);
                            objTickerPlantLMEMetalReport.m_dBid = Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["nBestBuyPrice"]);
                            objTickerPlantLMEMetalReport.m_dAsk = Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["nBestSellPrice"]);
                            objTickerPlantLMEMetalReport.m_strSymbolInfo = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sDescription"]);
                            m_objHashTable.Add(strKey, objTickerPlantLMEMetalReport);
                        }

                        // For replacing 0.00 to null value for displaying only in LME report - Daily Unofficial Prices window
                        for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                        {
                            try
                            {
                                // Every cell whose value converts to zero, "0.00" included,
                                // becomes DBNull so it shows blank. Values that cannot convert to
                                // decimal throw, and the empty catch skips them; this also blanks
                                // zeros in non-price numeric columns.
                                if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[i][j] = System.DBNull.Value;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                    }//For Symbols

                }//Tables[0].Rows.Count
            }//Tables.Count!=0
        }

        /// <summary>
        /// This method used to check integrity before sending message broadcast...
        /// This is specially for web service and control datafeed.
        /// </summary>
        /// <returns></returns>
        private short CheckIntegrity()
        {
            // Returns -1 when the host reports that this window's broadcasts would exceed the
            // maximum, and 0 otherwise. It also returns 0 when no handler is attached.
            int nWarehouseCount = 0;
            int nMaxBcast = 0;

            if (GetWareHouseBCastRequestEvnt != null)
            {
                nWarehouseCount = 0;
                nMaxBcast = 0;
                GetWareHouseBCastRequestEvnt(ref nWarehouseCount, ref nMaxBcast, m_objKey);

                int f_nBCastSize = TERMINAL_LME_REPORT_METAL_BCAST_COUNT;
                // With 95 in use and a limit of 100, 95 + 8 = 103 > 100 gives -1, and
                // CallBackOnMainThread then refuses to subscribe.
                if (nWarehouseCount + f_nBCastSize > nMaxBcast)
                {
                    return (-1);
                }
                return (0);
            }
            return (0);
        }

        /// <summary>
        /// This method is used to process the message that is come from datafeed and control..
        /// All the changes are resolved in this method...
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <returns></returns>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            try
            {
                // While an earlier date is applied, live messages are ignored so they do not
                // overwrite historical rows.
                if (m_bIsApplyButton)
                    return 0;

                CTickerPlantLMEReport objLMEReport = new CTickerPlantLMEReport();

                string strKey = "";

                CTickerPlantLMETouchline objTickerPlantLMETouchlineMsg = new CTickerPlantLMETouchline();
                // A message that is not an LME touchline fails this cast; the catch logs it and
                // the method returns -1.
                objTickerPlantLMETouchlineMsg = (CTickerPlantLMETouchline)f_objGeneralMessage;

                // Key in the form segment|instrument type|FT code|exchange symbol with trailing
                // nulls removed. It must match what the CreateKey builders produce, or the lookup
                // below misses and the message is dropped.
                strKey = Convert.ToString(objTickerPlantLMETouchlineMsg.m_objTickerPlantMsgHeader.m_nSegmentId) + (char)'|'
                        + Convert.ToString(objTickerPlantLMETouchlineMsg.m_objTickerPlantMsgHeader.m_nInstrumentType) + (char)'|' 
                        + Convert.ToString(objTickerPlantLMETouchlineMsg.m_nFTCode) + (char)'|' + CCommonFunctions.RemoveTrailingNullChar(objTickerPlantLMETouchlineMsg.m_btExchangeSymbol);

                // Messages for keys not loaded in this view are ignored and return 0.
                if (m_objHashTable.ContainsKey(strKey))
                {
                    string str_Instr = "";
                    CCommonFunctions.GetStringForInstrument(objTickerPlantLMETouchlineMsg.m_objTickerPlantMsgHeader.m_nSegmentId, objTickerPlantLMETouchlineMsg.m_objTickerPlantMsgHeader.m_nInstrumentType, ref str_Instr);

                    // Only messages whose segment and instrument type name as METAL change the
                    // grid or the update time.
                    if ("METAL" == str_Instr.ToUpper())
                    {

                        string strKeylocal = "";
                        string str_segid = "";
                        string str_instr = "";
                        string str_ftcode = "";
                        string str_exchsym = "";

                        double dblLastTradedPrice = 0;
                        double dblBestBuyPrice = 0;
                        double dblBestSellPrice = 0;
                        double dblClosePrice = 0;
                        double dblPriceMultiplier = 0;
                        // Raw prices are integers scaled by a power of ten: a multiplier exponent
                        // of 2 gives 0.01, so a raw 123450 becomes 1234.5.
                        dblPriceMultiplier = 1 / System.Math.Pow(10, objTickerPlantLMETouchlineMsg.m_nPriceMultiplier);
                        // Cells are updated only when the grid has rows. The update time below is
                        // still refreshed when it is empty.
                        if (m_dgvGridView.Rows.Count != 0)
                        {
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
                            str_segid = System.Convert.ToString(objTickerPlantLMETouchlineMsg.m_objTickerPlantMsgHeader.m_nSegmentId);
                            str_instr = System.Convert.ToString(objTickerPlantLMETouchlineMsg.m_objTickerPlantMsgHeader.m_nInstrumentType);
                            str_ftcode = System.Convert.ToString(objTickerPlantLMETouchlineMsg.m_nFTCode);
                            str_exchsym = System.Text.Encoding.ASCII.GetString(CCommonFunctions.TrimByteArray(objTickerPlantLMETouchlineMsg.m_btExchangeSymbol));
                            strKeylocal = str_segid + Convert.ToString((char)'|') + str_instr
                                        + Convert.ToString((char)'|') + str_ftcode + Convert.ToString((char)'|') + str_exchsym;
                            //UpdateDataGrid
                            objLMEReport = (CTickerPlantLMEReport)m_objHashTable[strKey];

                            // Row index and previous prices cached for this key. The previous
                            // prices decide each cell's tick colour.
                            short rowId = objLMEReport.m_nRowID;
                            double dblLtp = objLMEReport.m_dLTP;
                            double dblBid = objLMEReport.m_dBid;
                            double dblAsk = objLMEReport.m_dAsk;


                            // The cell is updated only when the Key cell at the cached row still
                            // holds this key. After a rebind that moved rows, this avoids writing
                            // into the wrong row.
                            if (Convert.ToString(m_dgvGridView["Key", rowId].Value) == strKey)
                            {
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, rowId].Value = "LME";
                                }

                                if (m_dgvGridView.Columns.Contains("sDescription"))
                                {
                                    m_dgvGridView["sDescription", rowId].Value = objLMEReport.m_strSymbolInfo;
                                }

                                // Best bid is read from the first level of the message's bid and
                                // ask array.
                                dblBestBuyPrice = Convert.ToDouble(objTickerPlantLMETouchlineMsg.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate);
                                if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                {

                                    // A zero price is shown blank, the same rule CreateKey applies
                                    // to loaded data.
                                    if (Convert.ToDouble(dblBestBuyPrice * dblPriceMultiplier) != 0)
                                    {
                                        // Non-zero prices are shown with four decimals: 1234.5
                                        // becomes "1234.5000".
                                        m_dgvGridView["nBestBuyPrice", rowId].Value = Convert.ToDouble(dblBestBuyPrice * dblPriceMultiplier).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestBuyPrice", rowId].Value = System.DBNull.Value;
                                    }
                                }

                                if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                {
                                    // A previous bid below the new one takes the up colour, one
                                    // above takes the down colour, and an equal one takes the
                                    // default row colour. For example, 1200 then 1210 colours the
                                    // cell as up.
                                    if (dblBid < dblBestBuyPrice * dblPriceMultiplier)
                                    {
                                        m_dgvGridView["nBestBuyPrice", rowId].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (dblBid > dblBestBuyPrice * dblPriceMultiplier)
                                    {
                                        m_dgvGridView["nBestBuyPrice", rowId].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestBuyPrice", rowId].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor; 
                                    }
                                }

                                // Best ask follows the same blank-on-zero and tick-colour rules as
                                // the bid.
                                dblBestSellPrice = Convert.ToDouble(objTickerPlantLMETouchlineMsg.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate);
                                if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                {
                                    if (Convert.ToDouble(dblBestSellPrice * dblPriceMultiplier) != 0)
                                    {
                                        m_dgvGridView["nBestSellPrice", rowId].Value = Convert.ToDouble(dblBestSellPrice * dblPriceMultiplier).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestSellPrice", rowId].Value = System.DBNull.Value;
                                    }
                                }

                                if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                {
                                    if (dblAsk < dblBestSellPrice * dblPriceMultiplier)
                                    {
                                        m_dgvGridView["nBestSellPrice", rowId].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (dblAsk > dblBestSellPrice * dblPriceMultiplier)
                                    {
                                        m_dgvGridView["nBestSellPrice", rowId].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestSellPrice", rowId].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor; 
                                    }
                                }

                                // The close rate fills the nLastTradedPrice column and becomes the
                                // cached LTP.
                                dblClosePrice = Convert.ToDouble(objTickerPlantLMETouchlineMsg.m_objTickerPlantLMEOHLC.m_nCloseRate);
                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    if (Convert.ToDouble(dblClosePrice * dblPriceMultiplier) != 0)
                                    {
                                        m_dgvGridView["nLastTradedPrice", rowId].Value = Convert.ToDouble(dblClosePrice * dblPriceMultiplier).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nLastTradedPrice", rowId].Value = System.DBNull.Value;
                                    }
                                }

                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    if (dblLtp < dblClosePrice * dblPriceMultiplier)
                                    {
                                        m_dgvGridView["nLastTradedPrice", rowId].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (dblLtp > dblClosePrice * dblPriceMultiplier)
                                    {
                                        m_dgvGridView["nLastTradedPrice", rowId].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nLastTradedPrice", rowId].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor; 
                                    }
                                }
                                // The scaled new prices replace the cached ones, so the next
                                // message for this key is compared against these values.
                                objLMEReport.m_nRowID = rowId;
                                objLMEReport.m_dLTP = dblClosePrice * dblPriceMultiplier ;
                                objLMEReport.m_dBid = dblBestBuyPrice * dblPriceMultiplier;
                                objLMEReport.m_dAsk = dblBestSellPrice * dblPriceMultiplier;
                                m_objHashTable[strKey] = objLMEReport;

                                if (m_dgvGridView.Columns.Contains("Key"))
                                {
                                    m_dgvGridView["Key", rowId].Value = strKey;
                                }

                                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                {
                                    // SymbolForChart takes the message's symbol, so the Chart item
                                    // uses the live name.
                                    m_dgvGridView["SymbolForChart", rowId].Value = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantLMETouchlineMsg.m_btSymbol);
                                }
                            }

                        }
                       
                        // The helper columns are hidden again after the cell writes.
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }

                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        // The time-zone offset is subtracted before comparing, and the stored
                        // stamp only moves forward.
                        if (m_nMsgTimeStamp < objTickerPlantLMETouchlineMsg.m_objTickerPlantMsgHeader.m_nMsgTimeStamp - CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)
                        {
                            m_nMsgTimeStamp = objTickerPlantLMETouchlineMsg.m_objTickerPlantMsgHeader.m_nMsgTimeStamp - CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
                            
                        }
                        // The newest stamp is turned into a date string, then reformatted with the
                        // inherited last-update format.
                        m_strLastUpdateTime = Convert.ToDateTime(ConvertToDateTime(m_nMsgTimeStamp)).ToString(LUT_DATE_FORMAT);
                        // The date picker follows the live date, and m_strLatestSnapTime records
                        // it as the newest date that Apply accepts.
                        m_DTPSelectDate.Value = Convert.ToDateTime(m_strLastUpdateTime);
                        m_DTPSelectDate.Text = Convert.ToDateTime(m_strLastUpdateTime).ToString("ddMMMyyyy");
                        m_strLatestSnapTime = Convert.ToDateTime(m_strLastUpdateTime).ToString("ddMMMyyyy");
                        // The prefix is added only after the date has been parsed out of the plain
                        // string above.
                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                        // The title changes only when it is shown, but Tag always changes, so
                        // print and the Title toggle see the current time.
                        if (IsTitleVisible)
                        {
                            this.Text = "LME Report - Daily Unofficial Prices" + m_strLastUpdateTime;
                        }
                        this.Tag = "LME Report - Daily Unofficial Prices" + m_strLastUpdateTime;
                    }//if Metal
                }//if(m_objHashTable.ContainsKey(strKey)==true)
            }
            catch (Exception GeneralException)
            {
                // Any failure is logged and reported to the caller as -1.
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
                return -1;
            }//catch
            return 0;
        }

        /// <summary>
        /// When ever use closes the terminal client, we need to unsubscribe for the message broadcasts to datafeed and control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmLMEReportEveningEvaluation_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Removes the subscriptions this window still holds, and only when a handler is
                // attached. The hashtable is cleared first, so messages arriving while the form
                // closes find no key.
                if (m_objDeleteKey.Count != 0)
                {
                    if (SendEventDelBCastRequestEvnt != null)
                    {
                        m_objHashTable.Clear();
                        SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                    }
                }
            }
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportEveningEvaluation_FormClosing()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }
        }

        /// <summary>
        /// This function is used to convert seconds to time format
        /// </summary>
        /// <param name="f_dblSeconds"></param>
        /// <returns></returns>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            string f_strTime = "";
            try
            {
                // Seconds are added to the fixed base date and formatted as "ddMMMyyyy hh:mm:ss
                // tt" in 12-hour time: 3600 gives the base day at 01:00:00 AM.
                string strStartDate = "01/01/1980 00:00:00";
                f_strTime = DateTime.Parse(strStartDate).AddSeconds((double)(f_dblSeconds)).ToString("ddMMMyyyy hh:mm:ss tt");

            }
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertToDateTime()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }
            // On failure the empty string is returned, trimmed.
            return (f_strTime.Trim());
        }

        /// <summary>
        /// This method is fired when ever user clicks on the "export to market watch" option in the context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is exported when the grid has no rows.
                if (m_dgvGridView.RowCount <= 0)
                    return;

                ArrayList f_ArrayListKeys = new ArrayList();
                // The key list is cloned, so InsertMsgCode and the later Clear act on the copy and
                // leave m_objKey intact.
                f_ArrayListKeys = (ArrayList)m_objKey.Clone();

                if (f_ArrayListKeys.Count != 0)
                {
                    CUIFunctions.InsertMsgCode(ref f_ArrayListKeys);
                    fireEventExportToMarketWatch(f_ArrayListKeys);
                    f_ArrayListKeys.Clear();  //clearing the array list, so that data will properly sent to marketwatch
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", exc.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }
        }

        /// <summary>
        /// This event is fired when ever user clicks on the "chart" option in the context menu.
        /// This event applies the chart according to the filter property which is set.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires rows and more than two columns, the same threshold used for enabling
                // export.
                if ((m_dgvGridView.RowCount <= 0) || (m_dgvGridView.ColumnCount <= 2))
                    return;

                string f_strKey = "";
                string strChartKey = "";
                string strChartSeries = "";

                if ((m_dgvGridView.SelectedCells.Count > 0))
                {
                    // The chart is built for the row of the first selected cell; right-click
                    // selects the cell under the pointer.
                    int i = m_dgvGridView.SelectedCells[0].RowIndex;
                    string strLastTradedPrice = "";
                    string strName = "";
                    try
                    {
                        // Each helper cell is read only when it holds a value, so missing values
                        // leave the strings empty.
                        if (m_dgvGridView.Rows[i].Cells["Key"].Value != null && (m_dgvGridView.Rows[i].Cells["Key"].Value) != "")
                        {
                            f_strKey = (m_dgvGridView.Rows[i].Cells["Key"].Value.ToString());
                        }

                        if (m_dgvGridView.Rows[i].Cells["SymbolForChart"].Value != null && (m_dgvGridView.Rows[i].Cells["SymbolForChart"].Value) != "")
                        {
                            strName = (m_dgvGridView.Rows[i].Cells["SymbolForChart"].Value.ToString());
                        }

                        if (m_dgvGridView.Rows[i].Cells["SeriesForChart"].Value != null && (m_dgvGridView.Rows[i].Cells["SeriesForChart"].Value) != "")
                        {
                            strChartSeries = (m_dgvGridView.Rows[i].Cells["SeriesForChart"].Value.ToString());
                        }

                        // The key is split on '|', and eKEY_DESTRUCTION gives each part's
                        // position, with the segment id first.
                        string[] strSplitKey = f_strKey.Split('|');
                        int nSegmentID = 0;

                        // A key without a numeric segment throws here; the inner catch logs it and
                        // returns without raising the chart request.
                        nSegmentID = Convert.ToInt32(strSplitKey[(int)eKEY_DESTRUCTION.KEYDESTRUCTION_SEGMENTID]);

                        switch (nSegmentID)
                        {
                            case (int)eMARKET_SEGMENTS.MKTSEGMENTID_METAL_AUTO:
                                strLastTradedPrice = strSplitKey[(int)eKEY_DESTRUCTION.KEYDESTRUCTION_EXCHANGESYMBOL];
                                break;
                        }
                    }//try
                    catch (Exception GeneralException)
                    {
                        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
                        return;
                    }//catch
                    // The chart key is the SeriesForChart text, such as "LME X", together with the
                    // full row key.
                    strChartKey = strChartSeries;
                    fireApplychartevent(m_nMsgType, m_strViewType, f_strKey, strChartKey);

                }
            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
        }

        /// <summary>
        /// This event is fired when ever user clicks on any part of grid view. This event is a prerequisite for getting the roe information while 
        /// applying chart and get quote options. This effects in the context menu. By bcz of the earlier frameworks, we have done it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // On right-click, the menu state is refreshed and the cell under the pointer is
                // selected, so Chart and Get Quote act on the row that was clicked.
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo htInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    // Header and empty areas give negative indexes, so clicks there select
                    // nothing.
                    if (htInfo.RowIndex >= 0 && htInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridView[htInfo.ColumnIndex, htInfo.RowIndex].Selected = true;

                    }
                }
            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
        }

        /// <summary>
        /// This methos is fired when ever user moves the mouse on any part of the grid view. This is a prerequisite for export to market watch function.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button move is passed to the inherited grid mouse-move handler.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }

        /// <summary>
        /// This function is fired when ever user selects "Get quote" option on the context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            // Requires rows and more than three columns before a quote is requested.
            if ((m_dgvGridView.RowCount <= 0) || (m_dgvGridView.ColumnCount <= 3))
                return;

            // The segment id is sent as 0; the key carries the segment.
            Int32 f_nSegmentId = 0;
            
            string f_strKey = "";
            
            if ((m_dgvGridView.SelectedCells.Count > 0))
            {
                int i = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    // The key is taken from the first selected cell's row.
                    f_strKey = (m_dgvGridView.Rows[i].Cells["Key"].Value.ToString());
                }
            }
            // Without a key there is nothing to quote, so no event is raised.
            if (f_strKey == "" || f_strKey == null)
            {
                return;
            }
            AttachGetQuoteEvent(this, f_strKey, f_nSegmentId);
        }

        /// <summary>
        /// This function is used to fill the combo box symbol selection while opening it.
        /// </summary>
        /// <returns></returns>
        private short FillSymbolComboBox()
        {
            try
            {
                // Asks the host for metal symbols and loads them, sorted, into the combo.
                // Selecting an item raises SelectedIndexChanged, which sends the request for that
                // symbol.
                CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo = new CTickerPlantPortFolioInfo();
                ArrayList f_objItems = new ArrayList();
                f_objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)eMARKET_SEGMENTS.MKTSEGMENTID_METAL_AUTO;
                f_objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)eINSTRUMENT_TYPES.INSTTYPE_METAL;
                if (m_eventGetLMESymbol != null)
                {
                    m_eventGetLMESymbol(f_objTickerPlantPortfolioInfo, ref f_objItems);
                }

                // The list is rebuilt from scratch on each call.
                m_TPSymbolComboBox.Items.Clear();

                for (int i = 0; i < f_objItems.Count; i++)
                {
                    m_TPSymbolComboBox.Items.Add(Convert.ToString(f_objItems[i]));

                }//for (int i = 0; i < f_objItems.Count; i++)

                // Sorted is set after the items are added, so the list is reordered
                // alphabetically.
                m_TPSymbolComboBox.Sorted = true;

                // With no symbols, -1 is returned and nothing is selected, so no request is sent.
                if (m_TPSymbolComboBox.Items.Count <= 0)
                {
                    return (-1);
                }

                // A symbol stored in the inherited Symbol property is selected by its text;
                // otherwise the first symbol after sorting is selected.
                if ((Symbol != "") && (Symbol != null))
                {
                    m_TPSymbolComboBox.Text = Symbol;
                }
                else
                {
                    m_TPSymbolComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSymbolComboBox()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }
            // 0 is returned even after a logged exception.
            return 0;
        }

        /// <summary>
        /// This event is fired whenever user changes the symbol from the "Symbol" combo box.
        /// It stores the selected symbol and sends a new request for it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPSymbolComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes while the combo is empty are ignored.
            if (this.m_TPSymbolComboBox.Items.Count <= 0)
            {
                return;
            }
            // The symbol is kept in the inherited filter criteria, then a new request is sent for
            // it.
            this.m_stFilterCriteria.m_strSymbol = this.m_TPSymbolComboBox.Text;
            FormAndProcessRequest();
        }
       
        

        /// <summary>
        /// This event paints the tick colours of the price cells according to the last known values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Runs only when the flag is set, on the first paint of a column 0 cell in a data
                // row. That single call recolours the price cells of every row, and then the flag
                // is cleared.
                if ((e.ColumnIndex == 0) && (e.RowIndex > -1) && (m_bIsCellPaintingAllowed))
                {
                    CTickerPlantLMEReport objLMEReport = new CTickerPlantLMEReport();
                    short rowId = 0;
                    double dblLtp = 0;
                    double dblBid = 0;
                    double dblAsk = 0;


                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        objLMEReport = new CTickerPlantLMEReport();
                        // Each row's key is looked up in the hashtable; a key missing there gives
                        // null, and the resulting exception ends the pass and is logged.
                        objLMEReport = (CTickerPlantLMEReport)m_objHashTable[Convert.ToString(m_dgvGridView["Key", i].Value)];

                        rowId = objLMEReport.m_nRowID;
                        dblLtp = objLMEReport.m_dLTP;
                        dblBid = objLMEReport.m_dBid;
                        dblAsk = objLMEReport.m_dAsk;

                        // Blank (DBNull) cells are skipped. For the others, the cached value is
                        // compared with the shown one using the same up, down and equal rule as
                        // ProcessMessage.
                        if ((m_dgvGridView.Columns.Contains("nLastTradedPrice")) && m_dgvGridView["nLastTradedPrice", rowId].Value != System.DBNull.Value)
                        {

                            if (dblLtp < Convert.ToDouble(m_dgvGridView["nLastTradedPrice", rowId].Value))
                            {
                                m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = this.m_UpTickColor;
                            }
                            else if (dblLtp > Convert.ToDouble(m_dgvGridView["nLastTradedPrice", rowId].Value))
                            {
                                m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = this.m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor; 
                            }
                        }

                        if ((m_dgvGridView.Columns.Contains("nBestBuyPrice")) && m_dgvGridView["nBestBuyPrice", rowId].Value != System.DBNull.Value)
                        {

                            if (dblBid < Convert.ToDouble(m_dgvGridView["nBestBuyPrice", rowId].Value))
                            {
                                m_dgvGridView["nBestBuyPrice", rowId].Style.ForeColor = this.m_UpTickColor;
                            }
                            else if (dblBid > Convert.ToDouble(m_dgvGridView["nBestBuyPrice", rowId].Value))
                            {
                                m_dgvGridView["nBestBuyPrice", rowId].Style.ForeColor = this.m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView["nBestBuyPrice", rowId].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                            }
                        }

                        if ((m_dgvGridView.Columns.Contains("nBestSellPrice")) && m_dgvGridView["nBestSellPrice", rowId].Value != System.DBNull.Value)
                        {

                            if (dblAsk < Convert.ToDouble(m_dgvGridView["nBestSellPrice", rowId].Value))
                            {
                                m_dgvGridView["nBestSellPrice", rowId].Style.ForeColor = this.m_UpTickColor;
                            }
                            else if (dblAsk > Convert.ToDouble(m_dgvGridView["nBestSellPrice", rowId].Value))
                            {
                                m_dgvGridView["nBestSellPrice", rowId].Style.ForeColor = this.m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView["nBestSellPrice", rowId].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                            }
                        }
                        
                    }
                    // Clearing the flag keeps later paint calls from repeating the full pass.
                    m_bIsCellPaintingAllowed = false;

                }
            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
        }

        /// <summary>
        /// This event is used to tick the color..
        /// </summary>
        private void GridColorChange()
        {
            // Moves every row's price and quantity cells from the old tick colours to the new
            // ones. A cell in the old up colour takes the new up colour, one in the old down
            // colour takes the new down colour, and any other cell takes the row fore colour. For
            // example, if up changes from green to blue, green cells turn blue.
            try
            {
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_RowForeColor;
                        }

                    }

                    // Quantity columns are recoloured as well, when the profile includes them.
                    if (m_dgvGridView.Columns.Contains("nBestBuyQty"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor = m_RowForeColor;
                        }

                    }
                    if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor = m_RowForeColor;
                        }

                    }
                    if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor = m_RowForeColor;
                        }

                    }
                    if (m_dgvGridView.Columns.Contains("nBestSellQty"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor = m_RowForeColor;
                        }

                    }
                }
            }
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }
        }



        /// <summary>
        /// This function is fired when ever user clicks on the copy option in the context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tToolStripMenuItemCopyObject_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Passes this window to the inherited copy event.
                fireEventCopyObject(this);
            }//try
            catch (Exception exc)
            {
                CErrorLog.WriteLog("CFrmLMEReportEveningEvaluation", "m_tToolStripMenuItemCopyObjec_Click()", exc.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_INFORMATION);
            }//catch
        }

        /// <summary>
        /// This function is fired when ever user clicks on the cut option in the context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCutObject_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Passes this window to the inherited cut event, using the same logging as copy.
                fireEventCutObject(this);
            }//try
            catch (Exception exc)
            {
                CErrorLog.WriteLog("CFrmLMEReportEveningEvaluation", "m_tToolStripMenuItemCopyObjec_Click()", exc.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_INFORMATION);
            }//catch
        }


        /// <summary>
        /// This event is fired when ever user clicks on the close option in the window menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Closing runs FormClosing, which removes the subscriptions.
            this.Close();
        }

        /// <summary>
        /// This event is fired when ever user clicks on the minimize option in the window menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimizes and records the state in the inherited flags, clearing the maximized flag.
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
                m_bMinimize = true;

            m_bMaximize = false;
        }

        /// <summary>
        ///  This event is fired when ever user clicks on the maximize option in the window menu.
        /// If the window is minimized, it will first make it as a restored window, then it convert to maximized..
        /// If the window is in restored window, it will convert it to maximized window..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void maximizeToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Because the flag is cleared first, the first branch is always taken. It clears the
            // minimized flag, marks the window maximized and calls the inherited Maximise.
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
        /// <summary>
        /// This event is fired when ever user clicks on the "Restore" option in the context menu.
        /// If the window is in maximized state, when ever user clicks on restore menu, the window changes to restored window...
        /// If the window is minimized state, when ever user clicks on restore menu, the window changes to maximized state by intializing minimize to false...
        /// If the window is in restored state, it uses to remain in the same state..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After a workspace load, the first Restore uses the default size and location once
            // and clears the workspace flag.
            if (m_bCheckWorkSpaceLoad == true)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else if (m_bMaximize == false)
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
                // A maximized window returns to its saved restore size and location, and the
                // maximized flag is cleared.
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
        /// This event is fired when ever use clicks on the apply button.
        /// This event checks that whether the time stamp is less than the latest snaptime,
        /// If that is the case, it fires a message box and sets all the date time actions to the lastest snaptime...
        ///
        /// When this requirement is satisified, it processes a web request and based upon the apply status, it resets the Broadcast requests in datafeed and control..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Apply does nothing until a live message has set the latest snapshot date, which
                // is the upper limit for the date picker.
                if(m_strLatestSnapTime != "")
                {
                    // A date after the latest snapshot is refused. The user is warned, and the
                    // picker is reset to the snapshot date without a request.
                    if (Convert.ToDateTime(m_DTPSelectDate.Text) > Convert.ToDateTime(m_strLatestSnapTime))
                    {
                        CTopMostMessageBox.Show("Data available till " + m_strLatestSnapTime, "LME Report - Daily Unofficial Prices", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.m_DTPSelectDate.Value = Convert.ToDateTime(m_strLatestSnapTime);
                        this.m_DTPSelectDate.Text = Convert.ToDateTime(m_strLatestSnapTime).ToString("ddMMMyyyy");
                        return;
                    }
                    else if (Convert.ToDateTime(this.m_DTPSelectDate.Text) == Convert.ToDateTime(m_strLatestSnapTime))
                    {
                        m_bIsApplyButton = false;
                    }
                    else
                    {
                        // An earlier date means historical mode: messages are ignored, and the
                        // load drops the subscriptions.
                        m_bIsApplyButton = true;
                    }
                    // The request uses the mode just set, so FormAndProcessRequest sends the
                    // picked date only in historical mode.
                    FormAndProcessRequest();
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog("CFrmLMEReportEveningEvaluation", "m_BtnApply_Click()", exc.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_INFORMATION);
            }
        }
        #endregion

        /// <summary>
        /// This runs off the UI thread. The lock keeps CallBackOnMainThread from binding
        /// the table while it is being filled and keyed.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_nLockVar)
            {
                // The data set is passed by ref, so the base call may replace it. The lock is
                // held on a separate object that is never replaced.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                // Keys are built only when the response has tables. CreateKey also blanks zero
                // cells before the table is bound.
                if (m_objDataSet.Tables.Count > 0)
                {
                    CreateKey();
                }
            }
        }
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_nLockVar)
                {
                    // The grid is detached first, so it re-reads the columns of whatever table is
                    // bound next.
                    this.m_dgvGridView.DataSource = null;
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Table 0 is bound under the current profile. With AutoGenerateColumns
                        // off, only the profile columns show data.
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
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

                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {

                            // The last-update time comes from MaxDateTime in table 1, when the
                            // response includes it; an empty value clears the text.
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                        {
                                            m_DTPSelectDate.Value = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"]);
                                            m_DTPSelectDate.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"]).ToString("ddMMMyyyy");
                                            // The date is shown with the inherited last-update
                                            // format and then prefixed with the "LUT" label.
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).ToString(LUT_DATE_FORMAT);
                                            m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;
                                        }
                                        else
                                        {
                                            m_strLastUpdateTime = "";
                                        }
                                    }
                                }
                            }
                        }
                    }//if (m_objDataSet.Tables.Count > 0)
                    else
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
                    // The title changes only when visible, while Tag always carries the new time
                    // for print and the Title toggle.
                    if (IsTitleVisible)
                    {
                        this.Text = "LME Report - Daily Unofficial Prices" + m_strLastUpdateTime;
                    }
                    this.Tag = "LME Report - Daily Unofficial Prices" + m_strLastUpdateTime;

                    // The && stops evaluation early, so m_strLatestSnapTime, which is empty before
                    // any live message, is parsed only in historical mode. Apply enters that mode
                    // only once it is set. In historical mode the held keys are unsubscribed and
                    // forgotten, and nothing new is subscribed.
                    if (m_bIsApplyButton && Convert.ToDateTime(m_DTPSelectDate.Text) < Convert.ToDateTime(m_strLatestSnapTime))
                    {
                        if (m_objDeleteKey.Count != 0)
                        {
                            SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                        }
                        m_objDeleteKey.Clear();
                    }
                    // In live mode the old subscription is always dropped first, so keys from a
                    // previous symbol do not remain subscribed.
                    if (m_bIsApplyButton == false)
                    {
                        if (m_objDeleteKey.Count != 0)
                        {
                            SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                        }
                        m_objDeleteKey.Clear();
                        // When the capacity check fails, the keys are cleared, the grid is emptied
                        // and the user is warned. The return skips the last line, which hides the
                        // inherited front panel.
                        if (-1 == CheckIntegrity())
                        {
                            m_objKey.Clear();
                            m_dgvGridView.DataSource = null;
                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else
                        {
                            // The keys are recorded before subscribing, so the next load or
                            // closing the form can remove exactly this set.
                            for (int i = 0; i < m_objKey.Count; i++)
                            {
                                m_objDeleteKey.Add(Convert.ToString(m_objKey[i]));
                            }

                            SendEventBCastRequestEvnt(this, m_objKey, TERMINAL_CONTROL_BCAST_TYPE);
                        }
                    }
                    // Hides the inherited front panel once a load has been handled.
                    m_PanelFront.Visible = false;
                }
            }//try
            catch (Exception GeneralException)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", GeneralException.Message, (short)TICKERPLANT_ERRORTYPES.ERROR_EXCEPTION);
            }//catch
        }
    }//Class
}
