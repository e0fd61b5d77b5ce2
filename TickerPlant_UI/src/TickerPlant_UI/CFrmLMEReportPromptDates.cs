/*
 * Shows an LME prompt-dates report for one chosen symbol in a grid and keeps its prices current
 * from live touchline messages. Choosing a symbol or pressing Apply builds a request whose filter
 * carries that symbol and starts the base class's asynchronous run. In that run,
 * ProcessFunctionAsync fills m_objDataSet and CreateKey indexes its rows by key, then
 * CallBackOnMainThread binds the first table to the grid and puts the last-update time in the
 * title. ProcessMessage then finds each incoming touchline by the same segment|instrument|FT
 * code|symbol key, rescales its prices and writes them with up/down tick colours into the matching
 * row. m_objDataSet is also the lock that the fetch, key building, binding and live updates share.
 * The other handlers cover visual settings, column profiles, zoom, scroll bars, the heading label,
 * floating and the window menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_LME;

namespace TickerPlant_UI
{
    public partial class CFrmLMEReportPromptDates : frmUIBaseAsync,IGeneralUIWindow 
    {
        #region Public Delegate and Events
        /// <summary>
        /// Signature of the handler the form calls to ask its host for symbols; the handler fills
        /// the list passed by ref, and FillSymbolComboBox then copies that list into the combo box.
        /// </summary>
        public delegate void m_objGetLMESymbolForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo,ref System.Collections.ArrayList f_nArraySymbol);
        /// <summary>
        /// Raised only from FillSymbolComboBox; with no handler attached the list stays empty, the
        /// combo box stays empty and no fetch starts from it.
        /// </summary>
        public event m_objGetLMESymbolForMarketDepth m_eventGetLMESymbol;
        #endregion

        #region Designer members
        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.Label m_LabelSymbol;
        private FennoRel.CTickerPlantComboBox m_TPSymbolComboBox;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem maximizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
        private FennoRel.CTickerPlantButton m_BtnApply;
        #endregion

        #region private members
        
        /// <summary>
        /// True only while SetAttributes runs.
        /// </summary>
        private bool m_bIsFirstTime;
        /// <summary>
        /// Request last built by FormAndProcessRequest; ProcessFunctionAsync passes this field, not
        /// a method argument, to RaiseBaseEvent, so it must be assigned before the asynchronous
        /// step runs.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// While true, ProcessMessage ignores every live message and returns 0.
        /// </summary>
        private bool m_bIsApplyButton;
        /// <summary>
        /// Current up-tick and down-tick foreground colours that ProcessMessage, CellPainting and
        /// GridColorChange apply to price cells.
        /// </summary>
        private System.Drawing.Color m_UpTickColor;
        private System.Drawing.Color m_DownTickColor;
        private System.Drawing.Color m_RowBackColor;
        private System.Drawing.Color m_AlternatingBackColor;
        private System.Drawing.Color m_RowForeColor;
        private System.Drawing.Color m_AlternatingForeColor;
        /// <summary>
        /// Tick colours in force before the latest visual-settings change; GridColorChange compares
        /// existing cell colours with these to decide which cells get the new tick colours.
        /// </summary>
        private System.Drawing.Color m_UpTickOldColor;
        private System.Drawing.Color m_DownTickOldColor;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private int m_nCurrentFont;
        /// <summary>
        /// Gate for the one-time recolouring pass in m_dgvGridView_CellPainting; that pass clears
        /// it when it finishes.
        /// </summary>
        private bool m_bIsCellPaintingAllowed;
        /// <summary>
        /// Latest message time stamp seen, already shifted by the time-zone offset; ProcessMessage
        /// only ever moves it forward.
        /// </summary>
        private int m_nMsgTimeStamp;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;
        /// <summary>
        /// Day part of the newest live-update time, formatted ddMMMyyyy by ProcessMessage.
        /// </summary>
        private string m_strLatestSnapTime = "";
        private object m_nLockVar = new object();
        public  string m_strFormName = "CFrmLMEReportPromptDates";
        /// <summary>
        /// Report data returned by a fetch: table 0 is bound to the grid, and table 1, when
        /// present, carries MaxDateTime. The same object is the lock shared by fetch, key building,
        /// binding and live updates.
        /// </summary>
        private System.Data.DataSet m_objDataSet = new System.Data.DataSet();
        private string m_strInstrumentType = "";
        /// <summary>
        /// Title and Tag suffix holding the last-update time as "LUT : ..." text, or empty; the
        /// Excel export header also includes it.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Font name and size kept in step with the grid font by the zoom buttons and the visual
        /// settings dialog.
        /// </summary>
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25f;
        private string m_strGradeDescription = "";
        private string m_strGradeCode = "";
        private string m_strTradingType = "";
        private string m_strInstrument = "";
        private string m_strSymbol = "";
        /// <summary>
        /// Row keys in table order with duplicates dropped, rebuilt by CreateKey; Export To
        /// MarketWatch sends a copy of this list.
        /// </summary>
        private System.Collections.ArrayList m_objKey = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_objDeleteKey = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_objKeyArrayList = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_objArrayKeyCollection = new System.Collections.ArrayList();
        /// <summary>
        /// Maps each row key to a CTickerPlantLMEReport holding the grid row index and the last
        /// LTP, bid and ask written for it; ProcessMessage updates only rows whose key is in this
        /// table.
        /// </summary>
        private System.Collections.Hashtable m_objHashTable = new System.Collections.Hashtable();
        private const int TERMINAL_LME_REPORT_METAL_BCAST_COUNT = 8;
        private const int TERMINAL_CONTROL_BCAST_TYPE = 1;
        /// <summary>
        /// Message type and view type passed along with the selected key when the Chart menu raises
        /// the chart event.
        /// </summary>
        private int m_nMsgType = TERMINAL_CONTROL_BCAST_TYPE;
        private string m_strViewType = "CompactChart";
        
        #endregion

        #region Designer code
        /// <summary>
        /// Disposes the designer components only on an explicit Dispose, then lets the base class
        /// release the rest.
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
        /// Builds the header bar (zoom buttons, symbol box, Apply), the editable heading strip and
        /// the grid. The grid gets no columns here: they come from the column profile in
        /// SetAttributes. The context menu is built here, but the form's ContextMenuStrip is only
        /// set in SetAttributes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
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
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 268);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.H)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // maximizeToolStripMenuItem
            // 
            this.maximizeToolStripMenuItem.Name = "maximizeToolStripMenuItem";
            this.maximizeToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.maximizeToolStripMenuItem.Text = "Maximize";
            this.maximizeToolStripMenuItem.Click += new System.EventHandler(this.maximizeToolStripMenuItem_Click);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.restoreToolStripMenuItem.Text = "Restore";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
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
            // m_PanelHeader
            // 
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
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(240, 5);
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
            this.m_PanelBody.Size = new System.Drawing.Size(806, 192);
            this.m_PanelBody.TabIndex = 20;
            // 
            // CFrmLMEReportPromptDates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 215);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "CFrmLMEReportPromptDates";
            this.Text = "LME Report - Prompt Dates";
            this.Load += new System.EventHandler(this.CFrmLMEReportPromptDates_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmLMEReportPromptDates_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmLMEReportPromptDates_KeyDown);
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

        #region Constructor
        /// <summary>
        /// The window starts at the base class default width and height. Its initial size is saved
        /// in m_objSavedWindowSize so the title toggle can restore it.
        /// </summary>
        public CFrmLMEReportPromptDates()
        {
            // The controls must exist before the sizing and grid setup below touches them.
            InitializeComponent();
            try
            {  
                // m_nWidth and m_nHeight are base-class values; if any step in this block throws,
                // the error is logged and the form keeps the designer layout from that point.
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView,false);
                this.SetUIChartAndMarketWatchProperties(true, true,true,true);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                this.m_objSavedWindowSize = Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportPromptDates()", ex.Message, (short)3);
            }
        }
        #endregion

        #region Function to handle IGeneralUIWindow members

        /// <summary>
        /// Returns a fixed name equal to m_strFormName's initial value, so renaming the form's Name
        /// property does not change it.
        /// </summary>
        public string GetWindowName()/*This function returns the name of the Window*/
        {
            return "CFrmLMEReportPromptDates";
        }

        /// <summary>
        /// Bounds are measured in the parent's coordinates, so the result differs between a
        /// floating window and one inside the MDI parent.
        /// </summary>
        public System.Drawing.Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        public System.Windows.Forms.FormWindowState GetWindowState()
        {
            return  this.WindowState;
        }
      
        #endregion      

        #region Context menu events
        /// <summary>
        /// Opens the visual settings dialog modally, seeded with the grid's current look from
        /// FillSettingStructure. Choosing settings calls back into
        /// m_objVisualSettings_SetNewVisualSettings, which closes the dialog, and the dialog is
        /// disposed once ShowDialog returns.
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
                    // The handler is attached before ShowDialog because the callback fires while
                    // the dialog is still open.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(this.m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Applies a stored settings structure while SetAttributes prepares the form. Unlike the
        /// dialog callback, it keeps fallbacks: an empty label colour becomes the market-watch
        /// default, and an empty header colour leaves the header style as it was.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {                                
                // Even rows and the grid background share the even colour, and both row kinds
                // share one foreground colour.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;


                System.Drawing.Font l_objDataGridDefaultCellFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objDataGridDefaultCellFont;
                // Only the current tick colours are stored; cells already coloured keep their
                // colour, because GridColorChange is not run here.
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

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
                // A label font is built from the settings only when both a name and a non-zero
                // size exist; otherwise Tahoma 12 bold, the designer's label font, is used. A size
                // of 0 would make the Font constructor throw.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    System.Drawing.Font l_objTxtFont = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Bold);
                    m_TxtBoxLabel.Font = l_objTxtFont;
                }
                else
                {
                    System.Drawing.Font l_objTxtFont = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objTxtFont;
                }

                // Empty header colours, as in a freshly created settings structure, leave the
                // column header style untouched.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The label panel takes the text box's height so a larger label font is not
                // clipped.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
              
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Snapshots the grid and label look into a new structure for the dialog. Tick colours are
        /// not read back, so they keep the structure's own initial values. If a read fails partway,
        /// the error is logged and the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettingStructure = new CVisualSettingStructure();
            try
            {        
                l_objVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                // The size comes from DefaultCellStyle.Font while name and style come from the
                // grid Font; the zoom buttons read the same DefaultCellStyle size.
                l_objVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
                l_objVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                l_objVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (short)3);
            }
            return l_objVisualSettingStructure;    
        }

        /// <summary>
        /// Applies settings chosen in the visual settings dialog, recolours the ticks through
        /// GridColorChange and closes the dialog. The settings are written to XML only when f_bSave is set.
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
                // The outgoing tick colours are saved first, because GridColorChange below needs
                // both the old and the new pair to remap cell colours.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                System.Drawing.Font l_objDataGridDefaultCellFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objDataGridDefaultCellFont;
                // The painting font name and size mirror the newly chosen grid font.
                m_strFontNamePainting = ""; 
                m_nFontSizePainting = 0; 
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                // Label colours and font are used as given, with none of the empty-value fallbacks
                // in SetVisualSetting; a label font size of 0 would throw here and be logged.
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                GridColorChange();                
                // Becomes the workspace copy that the zoom buttons and the heading LostFocus
                // handler read later.
                m_objVisualSettingWorkSpace = f_objVisualSettings;                              
                // Closes the dialog from inside its own callback; the caller's ShowDialog then
                // returns and disposes it.
                m_objVisualSettings.Close();
                // GridColorChange has already recoloured every row, so no cell paint pass is requested.
                m_bIsCellPaintingAllowed = false;
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from a profile. Each of the first m_nNoOfSelectedColumns
        /// attributes becomes one column: its name, bound property and header text are decoded from
        /// ASCII byte arrays, and its width and alignment are copied. The same decoded name is used
        /// both to create the column and to look it up again.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Clearing first removes columns absent from the profile; with AutoGenerateColumns
                // off, binding a table does not add its other columns back.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Sorting is disabled through position i, which is the column just added
                    // because the collection was cleared at the start.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }        
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Captures the grid's current columns as m_objColumnInfo, loads this form's default
        /// profile as the full list of choices, and shows the field picker modally; applying in the
        /// picker calls m_objFrmUISelectFields_m_eventApplySelectFields.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {                
                CUIColumnInfo l_objColumnInfoStr = new CUIColumnInfo();    
                FillColumnProfile(m_dgvGridView,ref l_objColumnInfoStr);
                m_objColumnInfo = l_objColumnInfoStr;                
                CUIColumnInfo l_objColumnList = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objColumnList,this.Name);                   
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objColumnList, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);                
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Saves the current column layout under the form name and confirms with a top-most message
        /// box; the designer creates this menu item hidden.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfoStr = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfoStr);
                m_objColumnInfo = l_objColumnInfoStr;                
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE,"Ticker MVT™",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Unbinds before rebuilding the columns, then rebinds table 0 if a fetch has filled one.
        /// Key, SymbolForChart and SeriesForChart stay in the table for lookups but are hidden
        /// again, since a rebuilt profile may show them.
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
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// The export header joins the report title, the chosen symbol and m_strLastUpdateTime with
        /// &gt;&gt;; an export made before any time is known has an empty time part.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {                          
                OpenExcelForCsvvString(m_dgvGridView, this,"LME Report - Prompt Dates", "LME Report - Prompt Dates>>" + m_TPSymbolComboBox.Text + ">>Prompt Dates "  +  ">>" + m_strLastUpdateTime, ""); 
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, (short)3);
            }            
        }      

        /// <summary>
        /// Refresh repaints the form before the preview is built. Tag must already be set, which
        /// SetAttributes and the data callbacks do; a null Tag throws and the error is logged.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                string l_strTitle = this.Tag.ToString() + " >> " + m_TPSymbolComboBox.Text;
                SetPrinterParameters(m_dgvGridView,this.Tag.ToString(), l_strTitle);
                PrintPreview();
              
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Uses the same title as the preview: the Tag text, then &gt;&gt; and the selected symbol.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strTitle = this.Tag.ToString() + " >> " + m_TPSymbolComboBox.Text;
                SetPrinterParameters(m_dgvGridView,this.Tag.ToString(), l_strTitle);
                Print();

                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", ex.Message, (short)3);
            }
        }
     
        /// <summary>
        /// Before the window floats out of the MDI parent, its location is saved in m_objLocationBeforeFloat. Docking
        /// back restores that location.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    this.m_objLocationBeforeFloat =Location;
                    // Clearing MdiParent makes the form a top-level window before the base class
                    // is told it floats.
                    this.MdiParent = null;
                   
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {                   
                    // Docking back puts the form at the saved location before the base class is
                    // told it no longer floats.
                    Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Toggling the title bar changes the window size, so the size saved in m_objSavedWindowSize is put back
        /// afterwards.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the title uses the Tag text, which may already carry the LUT suffix.
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            Size = m_objSavedWindowSize;
        }

        /// <summary>
        /// IsHeader mirrors the header panel's visibility for the base class, and SetAttributes
        /// reads it back into this check box.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked)
            {
                m_PanelHeader.Visible = true;
                IsHeader = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                IsHeader = false;
            }
        }

        #endregion 
      
        #region Form Events
        /// <summary>
        /// Only when CheckWorkSpaceLoad is false does Load call SetAttributes. When it is true, a
        /// maximised window just takes its restore size and location from the defaults. The flag is
        /// then cleared, so later loads take the fresh-window path.
        /// </summary>
        private void CFrmLMEReportPromptDates_Load(object sender, EventArgs e)
        {
            try
            {
                // The size at load time is saved for the title toggle.
                m_objSavedWindowSize = Size;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportPromptDates_Load()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Builds the report request for the symbol shown in the combo box and starts the fetch.
        /// The request has no user id or key and carries the prompt-dates message code, segment 7
        /// and instrument type 1. Its filter has the form |1106=&lt;symbol&gt;|, so a symbol CA
        /// gives the bytes of |1106=CA|.
        /// </summary>
        private void FormAndProcessRequest()
        {
            try
            {
               
                string l_strFilterCriteria = "";
                int l_nActualServerTimeStamp = CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
                System.DateTime l_dtBaseDate = System.DateTime.Parse("01-01-1980");  // Base Date for ACTUAL_SERVER_TIME_STAMP
                l_dtBaseDate = l_dtBaseDate.AddSeconds(l_nActualServerTimeStamp);
                l_dtBaseDate.ToString("d");

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_LME_PROMPT_DATES_REPORT);
                m_stRequestStructure.l_nSegmentId = 7;
                m_stRequestStructure.l_nInstrumentType = 1;
                // '|'.ToString() makes the first operand a string, so the + operators join text
                // instead of adding the char code to 1106.
                l_strFilterCriteria = '|'.ToString() + 1106 + "=" + m_TPSymbolComboBox.Text + '|';
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
                // The request is stored in m_stRequestStructure before this call because
                // ProcessFunctionAsync reads that field, not this argument.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, (short)3);
            }
        }
        /// <summary>
        /// Clears the last-update suffix and hides the helper columns if the current profile has
        /// them, then hands off to the base class's asynchronous runner. Neither argument is used
        /// here: the request reaches the fetch through m_stRequestStructure.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";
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
                StartAsyncProcess();
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, (short)3);
            }            
        }

        /// <summary>
        /// Escape closes the form. Ctrl with either plus key (keypad or main keyboard) zooms in,
        /// and Ctrl with either minus key zooms out. KeyPreview is set in the designer, so these
        /// keys reach the form even when a child control has focus.
        /// </summary>
        private void CFrmLMEReportPromptDates_KeyDown(object sender, KeyEventArgs e)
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
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmLMEReportPromptDates", "CFrmLMEReportPromptDates_KeyDown()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Reads the size from DefaultCellStyle.Font and rounds it to a whole number, so the
        /// default 8.25 becomes 8 and one click gives 10. Sizes up to 20 grow by 2, so the largest
        /// reachable size is 22. The new size is also written into the workspace settings.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_strFontNamePainting = ""; m_nFontSizePainting = 0; 
                m_strFontNamePainting = m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Sizes of 10 or more shrink by 2, so 12 goes to 10, then 8, and then stays. At 9 or below
        /// nothing changes, which makes 8 the smallest size reached from the default.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_strFontNamePainting = "";m_nFontSizePainting = 0; 
                m_strFontNamePainting = m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Export Excel is enabled only when the privilege check returns non-zero. The current size
        /// is saved because the title toggle restores it. MouseDown also calls this with null
        /// arguments, which it does not read.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {           
            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                m_ToolStripMenuItemExportExcel.Enabled = true;
            }
            this.m_objSavedWindowSize = Size;
        }

        /// <summary>
        /// Keeps the profile width in step with the grid by indexing the profile with the column's
        /// DisplayIndex, so profile entries must line up with display positions.
        /// m_dgvGridView_ColumnDisplayIndexChanged refreshes the profile from the grid after every
        /// reorder.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width; 
        }

        /// <summary>
        /// A click on the header bar or the grid brings this window in front of its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender,MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
      
        #endregion

        #region Scroll Bars

        /// <summary>
        /// Applies the choice to the grid and to the base-class ScrollBars property that
        /// SetAttributes reads back. All four items are unchecked first, and the switch covers all
        /// four ScrollBars values, so exactly the matching item ends up checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem l_obj in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_obj.Checked = false;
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

        /// <summary>
        /// Opening the submenu needs no action; each item has its own handler.
        /// </summary>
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
        #endregion

        /// <summary>
        /// Any column drag refreshes m_objColumnInfo from the grid, so later width updates and
        /// profile saves follow the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfoStr = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfoStr);
                m_objColumnInfo = l_objColumnInfoStr;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Prepares a fresh window. It sets the Tag title, loads the column profile by form name
        /// unless one is already present, builds the columns, attaches the context menu and fills
        /// the symbol box. It then syncs the check boxes with the base-class flags and applies
        /// visual settings, scroll bars and label text.
        /// </summary>
        public void SetAttributes()
        {
            m_bIsFirstTime = true;
            this.Tag = "LME Report - Prompt Dates";
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            UpdateColumnProfileInGridView(m_objColumnInfo);
            this.ContextMenuStrip = m_ContextMenuStrip;
            // Columns are built before this call because selecting a symbol here starts a fetch,
            // and ProcessWebRequest hides helper columns by name.
            FillSymbolComboBox();
            // Each assignment that changes a box fires its CheckedChanged handler, which applies
            // the state; a box whose value is unchanged keeps the designer state and fires
            // nothing.
            m_ToolStripMenuItemHeader.Checked = IsHeader;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            // When the base-class VisualSettings is set, the workspace copy
            // m_objVisualSettingWorkSpace is applied; otherwise the saved settings for this form
            // name are read and become the workspace copy.
            if (VisualSettings != null)
            {
                CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSettings);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            SetScrollBars(ScrollBars);
            // m_strLabel is base-class state; the TextChanged handler writes the text straight
            // back into it.
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            m_bIsFirstTime = false;
        }

        /// <summary>
        /// Runs a one-shot pass when the first cell of any data row paints while
        /// m_bIsCellPaintingAllowed is set. For every row it looks up the stored values by the
        /// row's Key and colours the LTP cell at loop row i and the bid and ask cells at the stored
        /// m_nRowID. A stored value below the cell value is an up tick: stored 100 with cell 101 is
        /// up, stored 102 is down, and equal values get the row foreground.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0 && e.RowIndex > -1 && m_bIsCellPaintingAllowed)
                {
                    CTickerPlantLMEReport l_objTickerPlantLMEReport = new CTickerPlantLMEReport();
                    short l_nRowId = 0;
                    double l_nLPT; double l_dBid; double l_dAsk;
                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        l_objTickerPlantLMEReport = new CTickerPlantLMEReport();
                        // A Key missing from m_objHashTable gives null here; the exception that
                        // follows is logged and ends the pass with the flag still set.
                        l_objTickerPlantLMEReport = (CTickerPlantLMEReport)m_objHashTable[System.Convert.ToString(m_dgvGridView["Key", i].Value)];
                        l_nRowId = l_objTickerPlantLMEReport.m_nRowID;
                        l_nLPT = l_objTickerPlantLMEReport.m_dLTP;
                        l_dBid = l_objTickerPlantLMEReport.m_dBid;
                        l_dAsk = l_objTickerPlantLMEReport.m_dAsk;

                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                        {
                            if (m_dgvGridView["nLastTradedPrice", i].Value != System.DBNull.Value)
                            {
                                if (l_nLPT < System.Convert.ToDouble(m_dgvGridView["nLastTradedPrice", i].Value))
                                {
                                    m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_nLPT > System.Convert.ToDouble(m_dgvGridView["nLastTradedPrice", i].Value))
                                {
                                    m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_DownTickColor;
                                }
                                else
                                {
                                    m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                }
                            }
                        }
                        if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                        {
                            if (m_dgvGridView["nBestBuyPrice", l_nRowId].Value != System.DBNull.Value)
                            {
                                if (l_dBid < System.Convert.ToDouble(m_dgvGridView["nBestBuyPrice", l_nRowId].Value))
                                {
                                    m_dgvGridView["nBestBuyPrice", l_nRowId].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dBid > System.Convert.ToDouble(m_dgvGridView["nBestBuyPrice", l_nRowId].Value))
                                {
                                    m_dgvGridView["nBestBuyPrice", l_nRowId].Style.ForeColor = m_DownTickColor;
                                }
                                else
                                {
                                    m_dgvGridView["nBestBuyPrice", l_nRowId].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                }
                            }
                        }
                        if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                        {
                            if (m_dgvGridView["nBestSellPrice", l_nRowId].Value != System.DBNull.Value)
                            {
                                if (l_dAsk < System.Convert.ToDouble(m_dgvGridView["nBestSellPrice", l_nRowId].Value))
                                {
                                    m_dgvGridView["nBestSellPrice", l_nRowId].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dAsk > System.Convert.ToDouble(m_dgvGridView["nBestSellPrice", l_nRowId].Value))
                                {
                                    m_dgvGridView["nBestSellPrice", l_nRowId].Style.ForeColor = m_DownTickColor;
                                }
                                else
                                {
                                    m_dgvGridView["nBestSellPrice", l_nRowId].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                }
                            }
                        }
                    }
                    // Cleared so later paints skip the loop until the flag is raised again.
                    m_bIsCellPaintingAllowed = false;
                  
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// After new visual settings, walks every row and remaps the LTP, best buy and sell price,
        /// and best buy and sell quantity cells. A cell in the old up colour gets the new up
        /// colour, one in the old down colour gets the new down colour, and any other cell gets
        /// m_RowForeColor. For example, with old up Green and new up Blue, a green cell turns blue
        /// and an uncoloured cell takes the row foreground.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                    {
                        // The up check comes first, so if the old up and down colours were equal,
                        // every matching cell becomes up-coloured.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", ex.Message, (short)3);
            }
        }

        private void m_tToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {

            try
            {
                // Hands this window to the base class's copy-object event.
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmLMEReportPromptDates", "m_tToolStripMenuItemCopyObjec_Click()", ex.Message, (short)1);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {


            try
            {
                // Hands this window to the base class's cut-object event.
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmLMEReportPromptDates", "m_tToolStripMenuItemCopyObjec_Click()", ex.Message, (short)1);
            }

        }

        /// <summary>
        /// While the placeholder heading is shown, a click selects all of it so typing replaces it.
        /// The label switches to menu colours for editing until LostFocus restores the workspace
        /// colours. The text box upper-cases input, so the placeholder is compared in capitals.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE")
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus from the heading to the body panel instead of typing a line break.
            if (e.KeyData == System.Windows.Forms.Keys.Return)
            {                
                m_PanelBody.Focus();
            }
            else
            {
                // Any other key clears the exact placeholder text; unlike the mouse handler, this
                // comparison does not trim.
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE")
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Every edit is stored at once in the base-class label text.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the label colours from the workspace settings; if that object is null
                // the exception is logged and the edit colours stay.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, (short)3);
            }
        }
        
        /// <summary>
        /// m_bIsLabelVisible mirrors the strip's visibility for the base class, and SetAttributes
        /// reads it back into this check box.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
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
        #region Create Key

        /// <summary>
        /// Indexes the fetched table. It clears the key list and hash table and makes sure the Key,
        /// SymbolForChart and SeriesForChart columns exist. Then, for each row, it records the Key
        /// once in m_objKey, maps it to a new report entry holding the row index, and replaces
        /// every value that converts to decimal zero with DBNull. An empty table leaves both
        /// indexes empty, so ProcessMessage then updates nothing.
        /// </summary>
        private void CreateKey()
        {
            // ProcessFunctionAsync already holds this lock; taking it again on the same thread is
            // allowed because a Monitor lock is re-entrant.
            lock (m_objDataSet)
            {
                string l_strKey = "";
                TickerPlant_Common.CTickerPlantLMEReport l_objTickerPlantLMEReport;

                m_objKey.Clear();
                m_objHashTable.Clear();

                if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count != 0)
                {                   
                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                    {
                        // A column added here holds no values, so every row of a table without its
                        // own Key gets the empty key, and only the first such row is indexed.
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
                    
                    for (short i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {                        
                        // Keys are taken as the row holds them; ProcessMessage builds its lookup
                        // key as segment|instrument|FT code|symbol, so only rows with keys in that
                        // form receive updates.
                        l_strKey = System.Convert.ToString(m_objDataSet.Tables[0].Rows[i]["Key"]);
                        
                        {                                                                                    
                            // Duplicate keys appear once in m_objKey, and only the first row with
                            // a given key gets a hash entry, so later duplicate rows receive no
                            // live updates.
                            if (!m_objKey.Contains(m_objDataSet.Tables[0].Rows[i]["Key"]))
                            {
                                m_objKey.Add(l_strKey);
                            }
                            if (!m_objHashTable.ContainsKey(l_strKey))
                            {
                                l_objTickerPlantLMEReport = new TickerPlant_Common.CTickerPlantLMEReport();
                                // ProcessMessage later writes to this grid row index, but only
                                // after checking that the row's Key cell still holds the same key.
                                l_objTickerPlantLMEReport.m_nRowID = i;                            
                                m_objHashTable.Add(l_strKey, l_objTickerPlantLMEReport);
                            }
                      
                            for (int l_nCounter = 0; l_nCounter < m_objDataSet.Tables[0].Columns.Count; l_nCounter++)
                            {
                                try
                                {
                                    // Zeros become DBNull so they show as blank cells: a price of
                                    // 0 is cleared while 12.5 is kept. A value that cannot convert
                                    // to a decimal, such as a symbol, throws; the exception is
                                    // ignored and the value stays.
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][l_nCounter]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[i][l_nCounter] = DBNull.Value;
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
        }
        
        #endregion

        /// <summary>
        /// Applies one live LME touchline to the report. Only keys indexed by CreateKey whose
        /// segment and instrument map to METAL are used. For those, bid, ask and close are scaled
        /// by ten to the minus price multiplier, written as four-decimal text (or DBNull for zero),
        /// coloured against the stored previous values and stored back. The last-update time in the
        /// title is advanced too. Returns 0 when the message is handled or ignored, and -1 after a
        /// logged exception.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            try
            {
                lock (m_objDataSet)
                {
                if (m_bIsApplyButton)
                {
                    return 0;
                }
               
                TickerPlant_Common.CTickerPlantLMEReport l_objTickerPlantLMEReport = new TickerPlant_Common.CTickerPlantLMEReport();
                string l_strKey = "";
                TickerPlant_LME.CTickerPlantLMETouchline l_objTouchline = new TickerPlant_LME.CTickerPlantLMETouchline();
                // A message of any other type makes this cast throw, which is logged and returns
                // -1.
                l_objTouchline = (CTickerPlantLMETouchline)f_objGeneralMessage;
                // For segment 7, instrument type 1, FT code 12 and symbol CA the key is 7|1|12|CA,
                // with trailing null characters removed from the symbol, matching the Key values
                // CreateKey indexed.
                l_strKey = System.Convert.ToString(l_objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId) + '|'
                    + System.Convert.ToString(l_objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType) + '|'
                    + System.Convert.ToString(l_objTouchline.m_nFTCode) + '|'
                    + CCommonFunctions.RemoveTrailingNullChar(l_objTouchline.m_btExchangeSymbol);

                if (m_objHashTable.ContainsKey(l_strKey))
                {
                    string l_strInstrumentHashTable = "";                    
                    CCommonFunctions.GetStringForInstrument(l_objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, ref l_strInstrumentHashTable);
                   
                    // GetStringForInstrument fills in the name for the segment and instrument
                    // pair; messages whose name is not METAL change nothing.
                    if ("METAL" == l_strInstrumentHashTable.ToUpper())
                    {
                        string l_strKeyStringMetal = "";
                        string l_strSegMetal = "";
                        string l_strInstMetal = "";
                        string l_strFtCodeMetal = "";
                        string l_strSymbolMetal = "";
                        double l_dBestBuyMetal = 0;
                        double l_dBestSellMetal = 0;
                        double l_dLtpMetal = 0;
                        double l_dFactor = 0;
                        // Raw prices are integers scaled by the message's price multiplier. With
                        // multiplier 2 the factor is 0.01, so a bid rate of 123456 becomes 1234.56
                        // and is shown as 1234.5600.
                        l_dFactor = 1 / System.Math.Pow(10, l_objTouchline.m_nPriceMultiplier);

                        System.Data.DataSet l_objMetalDataSet = new System.Data.DataSet();
                   
                        // Cell updates need a populated grid; before the first bind there are no
                        // rows, and only the column hiding and the title time below run.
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
                            l_strSegMetal = System.Convert.ToString(l_objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId);
                            l_strInstMetal = System.Convert.ToString(l_objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType);
                            l_strFtCodeMetal = System.Convert.ToString(l_objTouchline.m_nFTCode);
                            // The key is rebuilt from the trimmed symbol bytes and must equal the
                            // indexed key for the hash lookup below to find its entry.
                            l_strSymbolMetal = System.Text.Encoding.ASCII.GetString(CCommonFunctions.TrimByteArray(l_objTouchline.m_btExchangeSymbol));
                            l_strKeyStringMetal = l_strSegMetal + System.Convert.ToChar('|') + l_strInstMetal + System.Convert.ToChar('|') + l_strFtCodeMetal + System.Convert.ToChar('|') + l_strSymbolMetal;
                            
                            l_objTickerPlantLMEReport = ((CTickerPlantLMEReport)(m_objHashTable[l_strKeyStringMetal]));

                            short l_nRowId = l_objTickerPlantLMEReport.m_nRowID;
                            // These hold the stored previous values: the variables named for buy,
                            // sell and LTP hold the stored LTP, bid and ask. Each is compared with
                            // the new value of the same kind: stored LTP with close, stored bid
                            // with bid, stored ask with ask.
                            double l_dprevBestBuyMetal = l_objTickerPlantLMEReport.m_dLTP;
                            double l_dprevBestSellMetal = l_objTickerPlantLMEReport.m_dBid;
                            double l_dprevLtpMetal = l_objTickerPlantLMEReport.m_dAsk;

                            // The row is written only if its Key cell still holds this key, so a
                            // row that no longer lines up with the stored row id is left alone.
                            if (System.Convert.ToString(m_dgvGridView["Key", l_nRowId].Value) == l_strKeyStringMetal)
                            {
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, l_nRowId].Value = "LME";
                                }

                                if (m_dgvGridView.Columns.Contains("sDescription"))
                                {
                                    m_dgvGridView["sDescription", l_nRowId].Value = l_objTickerPlantLMEReport.m_strSymbolInfo;
                                }

                                // Only the first bid/ask level of the message is used.
                                l_dBestBuyMetal = System.Convert.ToDouble(l_objTouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate);
                                if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                {
                                    // A price that is zero after scaling clears the cell instead
                                    // of showing 0.0000.
                                    if (System.Convert.ToDouble(l_dBestBuyMetal * l_dFactor) != 0)
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowId].Value = System.Convert.ToDouble(l_dBestBuyMetal * l_dFactor).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowId].Value = DBNull.Value;
                                    }
                                }

                                if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                {
                                    // A new value above the previous one is up, below is down, and
                                    // equal resets to the row foreground; for example, a previous
                                    // bid of 1234.50 and a new bid of 1234.56 colours the cell up.
                                    if (l_dprevBestSellMetal < l_dBestBuyMetal * l_dFactor)
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowId].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_dprevBestSellMetal > l_dBestBuyMetal * l_dFactor)
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowId].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowId].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }

                                // The ask goes through the same write-then-colour steps as the
                                // bid.
                                l_dBestSellMetal = System.Convert.ToDouble(l_objTouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate);
                                if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                {
                                    if (System.Convert.ToDouble(l_dBestSellMetal * l_dFactor) != 0)
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowId].Value = System.Convert.ToDouble(l_dBestSellMetal * l_dFactor).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowId].Value = DBNull.Value;
                                    }
                                }
                                if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                {
                                    if (l_dprevLtpMetal < l_dBestSellMetal * l_dFactor)
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowId].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_dprevLtpMetal > l_dBestSellMetal * l_dFactor)
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowId].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowId].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }

                                // The LTP column is fed from the OHLC close rate.
                                l_dLtpMetal = System.Convert.ToDouble(l_objTouchline.m_objTickerPlantLMEOHLC.m_nCloseRate);
                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    if (System.Convert.ToDouble(l_dLtpMetal * l_dFactor) != 0)
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowId].Value = System.Convert.ToDouble(l_dLtpMetal * l_dFactor).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowId].Value = DBNull.Value;
                                    }
                                }

                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    if (l_dprevBestBuyMetal < l_dLtpMetal * l_dFactor)
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowId].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_dprevBestBuyMetal > l_dLtpMetal * l_dFactor)
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowId].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowId].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                // The scaled values become the new previous values for the next
                                // message with this key; a zero price is stored as 0, so the next
                                // non-zero price colours up.
                                l_objTickerPlantLMEReport.m_nRowID = l_nRowId;
                                l_objTickerPlantLMEReport.m_dLTP= l_dLtpMetal * l_dFactor;
                                l_objTickerPlantLMEReport.m_dBid = l_dBestBuyMetal * l_dFactor;
                                l_objTickerPlantLMEReport.m_dAsk = l_dBestSellMetal * l_dFactor;
                                m_objHashTable[l_strKeyStringMetal] = l_objTickerPlantLMEReport;
                                if (m_dgvGridView.Columns.Contains("Key"))
                                {
                                    // The Key cell is rewritten with the same key, and
                                    // SymbolForChart gets the symbol the Chart menu uses for its
                                    // window title.
                                    m_dgvGridView["Key", l_nRowId].Value = l_strKeyStringMetal;
                                }
                                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                {
                                    m_dgvGridView["SymbolForChart", l_nRowId].Value = CCommonFunctions.RemoveTrailingNullChar(l_objTouchline.m_btSymbol);
                                }
                               
                            }
                        }

                        // The helper columns are hidden again on every METAL message for a known
                        // key.
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }                        
                        
                        // The time stamp only moves forward: an older message leaves
                        // m_nMsgTimeStamp, and so the title time, unchanged.
                        if (m_nMsgTimeStamp < l_objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp - CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)
                        {
                            m_nMsgTimeStamp = l_objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp - CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
                        }                      
                        
                        // m_nMsgTimeStamp counts seconds from the base time in ConvertToDateTime;
                        // the text is reformatted with LUT_DATE_FORMAT, and its day part is kept
                        // in m_strLatestSnapTime.
                        m_strLastUpdateTime = System.Convert.ToDateTime(ConvertToDateTime(m_nMsgTimeStamp)).ToString(LUT_DATE_FORMAT);
                        m_strLatestSnapTime = System.Convert.ToDateTime(m_strLastUpdateTime).ToString("ddMMMyyyy");
                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                        // Tag always carries the time, so print titles include it even while the
                        // title bar is hidden.
                        if (IsTitleVisible)
                        {
                            this.Text = "LME Report - Prompt Dates" + m_strLastUpdateTime;
                        }
                        this.Tag = "LME Report - Prompt Dates" + m_strLastUpdateTime;
                    }
                }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", ex.Message, (short)3);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// No closing work is done here.
        /// </summary>
        public void CFrmLMEReportPromptDates_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Turns seconds after the fixed base time into text of the form ddMMMyyyy hh:mm:ss tt on a
        /// 12-hour clock; 3600 seconds gives 01:00:00 AM on the base day. A failure is logged and
        /// an empty string is returned.
        /// </summary>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            string l_strDate = "";
            try
            {
                string l_strBaseDate = "01/01/1980 00:00:00";
                DateTime l_dtBaseDate = DateTime.Parse(l_strBaseDate);
                l_strDate = l_dtBaseDate.AddSeconds(f_dblSeconds).ToString("ddMMMyyyy hh:mm:ss tt");
            }
            catch (Exception ex)
            {
               CErrorLog.WriteLog(m_strFormName, "ConvertToDateTime()", ex.Message, (short)3);
            }
            return l_strDate.Trim();
        }
     
        /// <summary>
        /// Sends every indexed row key, not just the selected rows, to the market watch. The list
        /// is a clone of m_objKey, so InsertMsgCode's changes and the final Clear do not touch the
        /// form's key list. Nothing is sent when the grid is empty or no keys were indexed.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                System.Collections.ArrayList l_objSelectedList = new System.Collections.ArrayList();
                l_objSelectedList = (System.Collections.ArrayList)m_objKey.Clone();

                if (l_objSelectedList.Count != 0)
                {
                    CUIFunctions.InsertMsgCode(ref l_objSelectedList);
                    fireEventExportToMarketWatch(l_objSelectedList);
                    l_objSelectedList.Clear();
                }
            }            
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, (short)3);
            }
            
        }

        /// <summary>
        /// Uses the row of the first selected cell: reads its Key and SymbolForChart, then raises
        /// the chart event with the message type, the view type, the key and the title LME plus the
        /// symbol. If the key's first part is not a number, or the grid lacks the Key or
        /// SymbolForChart column, the inner catch logs the error and no chart is raised.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
           
            try
            {
                string l_objKey = "";
                string l_objSymbol="";
                string l_strWindowTitle = "";               
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nSelectedCellCount = m_dgvGridView.SelectedCells[0].RowIndex;
                    try
                    {
                        // Comparing with (object)"" checks references, not text; a DBNull value
                        // passes this test and its ToString gives an empty key.
                        if (m_dgvGridView.Rows[l_nSelectedCellCount].Cells["Key"].Value != null && m_dgvGridView.Rows[l_nSelectedCellCount].Cells["Key"].Value != (object)"")
                        {
                            l_objKey = m_dgvGridView.Rows[l_nSelectedCellCount].Cells["Key"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[l_nSelectedCellCount].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[l_nSelectedCellCount].Cells["SymbolForChart"].Value != (object)"")
                        {
                            l_objSymbol = m_dgvGridView.Rows[l_nSelectedCellCount].Cells["SymbolForChart"].Value.ToString();
                        }
                        
                        string[] l_astrSelectedSymbol = l_objKey.Split('|');
                        int l_nSegmentId = 0;
                        l_nSegmentId = System.Convert.ToInt32(l_astrSelectedSymbol[0]);
                        switch (l_nSegmentId)
                        {
                            case 7:
                                string l_strType = l_astrSelectedSymbol[3].ToString();
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)3);
                        return;
                    }
                    l_strWindowTitle="LME "+l_objSymbol;
                    fireApplychartevent(m_nMsgType, m_strViewType, l_objKey, l_strWindowTitle);
                    
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// A right click refreshes the menu state and selects the cell under the pointer so that
        /// menu actions reading SelectedCells see it; a click on a header or empty area selects
        /// nothing.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo l_objHitInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    if (l_objHitInfo.RowIndex >= 0 && l_objHitInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridView[l_objHitInfo.ColumnIndex, l_objHitInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Drags with the left button are passed to the base-class handler m_DgvControl_MouseMove.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }
        /// <summary>
        /// Needs rows and more than three columns. Takes the Key of the first selected cell's row
        /// and passes it with connection id 0 to the base class; with no selection or an empty key
        /// it returns without acting.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }
            int l_nConnectionID = 0;
            string l_strkey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_intSelectedCellCount = m_dgvGridView.SelectedCells[0].RowIndex;
                {
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        l_strkey = m_dgvGridView.Rows[l_intSelectedCellCount].Cells["Key"].Value.ToString();
                    }
                }
            }

            if (l_strkey == "" || l_strkey == null)
            {
                return;
            }
            AttachGetQuoteEvent(this, l_strkey, l_nConnectionID);

        }
        /// <summary>
        /// Asks the host, through m_eventGetLMESymbol, for the symbols of segment 7 and instrument
        /// type 1, loads them sorted into the combo box, and selects the base-class Symbol if one
        /// is set, otherwise the first item. A selection change fires SelectedIndexChanged and so
        /// starts a fetch. Returns -1 when no symbols came back and 0 otherwise, including after a
        /// logged error.
        /// </summary>
        private short FillSymbolComboBox()
        {
            try
            {
                CTickerPlantPortFolioInfo l_objTouchlinePortfolioInfo = new CTickerPlantPortFolioInfo();

                System.Collections.ArrayList l_objArayCollection = new System.Collections.ArrayList();
                l_objTouchlinePortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 7;
                l_objTouchlinePortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                if (m_eventGetLMESymbol != null)
                {
                    m_eventGetLMESymbol(l_objTouchlinePortfolioInfo, ref l_objArayCollection);
                }

                m_TPSymbolComboBox.Items.Clear();

                for (int i = 0; i < l_objArayCollection.Count; i++)
                {
                    m_TPSymbolComboBox.Items.Add(Convert.ToString(l_objArayCollection[i]));
                }
                // Setting Sorted after the items are added sorts them in place, so index 0 below
                // is the alphabetically first symbol.
                m_TPSymbolComboBox.Sorted = true;

                if (m_TPSymbolComboBox.Items.Count <= 0)
                {
                    return -1;
                }
                if (Symbol != "" && Symbol != null)
                {
                    // With a DropDownList style, setting Text selects the matching item when one
                    // exists.
                    m_TPSymbolComboBox.Text = Symbol;
                }
                else
                {
                    m_TPSymbolComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSymbolComboBox()", ex.Message, (short)3);
            }
            return 0;
        }

        /// <summary>
        /// Does nothing while the list is empty. Otherwise it records the symbol in the base-class
        /// filter and requests the report for it.
        /// </summary>
        private void m_TPSymbolComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPSymbolComboBox.Items.Count <= 0)
            {
                return;
            }
            m_stFilterCriteria.m_strSymbol =  m_TPSymbolComboBox.Text;            
            FormAndProcessRequest(); 
        }

        /// <summary>
        /// Fetches the report into m_objDataSet through the base event with the current request,
        /// then indexes it with CreateKey when any table came back. The lock keeps ProcessMessage
        /// and CallBackOnMainThread out while the dataset is refilled.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet.Tables.Count > 0)
                {
                    CreateKey();
                }
            }
        }

        /// <summary>
        /// Rebinds the grid to table 0 after a fetch. When table 1's first row has a non-empty
        /// MaxDateTime, the LUT suffix becomes that time as dd-MMMM-yyyy HH:mm:ss on a 24-hour
        /// clock. The title (when visible), Tag and the hiding of the base-class m_PanelFront are
        /// done on both success and failure, so a failed bind still hides that panel.
        /// </summary>
        public override void CallBackOnMainThread()
        {  
            try
            {
                lock (m_objDataSet)
                {
                    // Unbinding first makes the grid drop the old binding before the refreshed
                    // table is attached.
                    m_dgvGridView.DataSource = null;
                    if (m_objDataSet == null)
                        return;

                    if (m_objDataSet.Tables.Count > 0)
                    {
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        // The time is read only when the report has rows; an empty report keeps
                        // the suffix that ProcessWebRequest cleared.
                        if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0 && m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                {
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).ToString("dd-MMMM-yyyy HH:mm:ss");
                                    m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;
                                }
                                else
                                {
                                    m_strLastUpdateTime = "";
                                }
                            }
                        }
                    }
                    if (IsTitleVisible)
                    {
                        this.Text = "LME Report - Prompt Dates" + m_strLastUpdateTime;
                    }
                    this.Tag = "LME Report - Prompt Dates" + m_strLastUpdateTime;
                    m_PanelFront.Visible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, (short)3);
                if (IsTitleVisible)
                {
                    this.Text = "LME Report - Prompt Dates" + m_strLastUpdateTime;
                }
                this.Tag = "LME Report - Prompt Dates" + m_strLastUpdateTime;
                m_PanelFront.Visible = false;
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Minimises the window and records the state in the base-class flags m_bMinimize and
        /// m_bMaximize, which the restore item reads.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// m_bMaximize is reset at the start, so this handler takes the maximise branch: it clears
        /// the minimise flag, sets m_bMaximize and calls the base Maximise.
        /// </summary>
        private void maximizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// A workspace-loaded window returns once to its default size and location. After that, a
        /// maximised window returns to m_objRestoreSize and m_objLocation; a minimised window that
        /// was not maximised is maximised again; otherwise nothing happens.
        /// </summary>
        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                this.m_bCheckWorkSpaceLoad = false;
            }
            else if (!m_bMaximize)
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
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        #region Buttons Events
        /// <summary>
        /// Requests the report again for the symbol shown, even if it has not changed;
        /// FormAndProcessRequest logs its own errors.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmLMEReportPromptDates", "m_BtnApply_Click()", ex.Message, (short)1);
            }
        }
        #endregion
    }
}
