/*
 * Shows a commodity market report in a grid for the metal chosen in the symbol combo, and keeps it
 * current by re-requesting data on each tick of a Windows Forms timer. Choosing a symbol, a timer
 * tick, or the window becoming visible again builds a tagInfoFeedRequestStructure whose filter
 * carries the last update time, hides helper columns and calls the base class's StartAsyncProcess.
 * The ProcessFunctionAsync override fills m_objDataSet through RaiseBaseEvent and adds chart keys.
 * The CallBackOnMainThread override filters the rows by symbol and source, reads the newest
 * timestamp for the next request, updates the title and restarts the timer. Both overrides lock
 * m_objDataSet, the state they share. Context-menu and key handlers cover printing, Excel export,
 * column profiles, visual settings, scroll bars, show/hide panels, window state and raising chart,
 * quote, market-watch, copy and cut events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmMarketReport : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private bool m_bIsVisibilityChanged;
        /// <summary>
        /// Size recorded at construction, on load and whenever the context menu opens; the title
        /// toggle sets the form back to this size after changing ControlBox and Text, so toggling
        /// the title leaves the window at the last recorded size.
        /// </summary>
        private Size m_objOldSize;
        /// <summary>
        /// Location saved when the window is floated and put back when floating is switched off.
        /// </summary>
        private Point m_objStartLocation;

        // Members of this window (as the other report windows declare them).
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// Refresh timer for the request cycle. Each Tick stops it before sending a request, and
        /// CallBackOnMainThread starts it again after every processed response or failure, so there
        /// is at most one timer-driven request per cycle and the effective period is the interval
        /// plus the response time. It is also stopped when the window hides or closes.
        /// </summary>
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();

        #region "Declarations"

        #region "Designer variable declaration"
        /// <summary>
        /// Container that owns the context menu strip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel m_PanelHeader;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxSymbol;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxSource;
        private System.Windows.Forms.Label m_LabelSymbol;
        private System.Windows.Forms.Label m_LabelSource;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.Panel m_panelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveHide;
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
        #endregion

        private object m_nLockVar = new object();
        /// <summary>
        /// Used as the window name in the error log entries that pass it.
        /// </summary>
        public String m_strFormName = "CFrmMarketReport";
        /// <summary>
        /// True only while SetAttributes runs; the source combo handler skips its rebinding branch
        /// while it is set.
        /// </summary>
        bool m_bIsFirstTime = false;

        #region "Member  variable declaration"
        /// <summary>
        /// Holds the latest response: table 0 is the report rows, extended by CreateChartKey with
        /// key columns, and table 1, when present, carries the newest timestamp and date-time. The
        /// object is also the lock that ProcessFunctionAsync and CallBackOnMainThread take.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// The request most recently built; ProcessFunctionAsync passes it to RaiseBaseEvent, so it
        /// must be filled before the asynchronous step runs.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;

        /// <summary>
        /// Filled by GetSymbolMasterInfo in SetAttributes; FillComboSymbol sorts it in place.
        /// </summary>
        private ArrayList m_objArrayListSymbol = new ArrayList();
        /// <summary>
        /// Text appended to the title, the Tag and the Excel header; empty until a response carries
        /// a date-time, and set back to empty when that date-time is blank.
        /// </summary>
        private string m_strLastUpdateTime = "";

        private bool m_bRefereshTimer = false;
        CFrmUISelectFields m_objFrmUISelectFields = null;

        /// <summary>
        /// Segment and instrument type sent by FormAndProcessRequest; both stay 0 until the symbol
        /// handler sets them to the international spot constants.
        /// </summary>
        private int l_nSegmentId = 0;
        private int l_nInstrumentType = 0;

        /// <summary>
        /// Message type and view name passed to fireApplychartevent by the Chart menu item.
        /// </summary>
        private int m_nMsgType = (int)CUIConstants.CHART_MSG_TYPE.LORVADEX_MSG;
        private string m_strViewType = "CompactChart";

        /// <summary>
        /// Integer font size worked on by the zoom handlers.
        /// </summary>
        int m_nCurrentFont = 0;
        Size l_ObjRestoreSize = new Size();
        Point l_objLocation = new Point();
        /// <summary>
        /// Base title; the LUT text is appended to it for both Text and Tag.
        /// </summary>
        private string m_strTitle = "Commodity - Market Report";
        /// <summary>
        /// Scratch list for Export To MarketWatch, emptied before and after each export.
        /// </summary>
        ArrayList m_objKeyArrayList = new ArrayList();
        /// <summary>
        /// Cleared at the start of each CreateChartKey pass.
        /// </summary>
        private System.Collections.ArrayList m_objArrayKeyCollection = new System.Collections.ArrayList();
        /// <summary>
        /// Two-column source table built in the constructor and cleared on each description
        /// double-click.
        /// </summary>
        private DataTable m_dtSourceInfo;
        private DataColumn m_dcContributorCode;
        private DataColumn m_dcSourceName;

        private Hashtable m_objSourceInfo = new Hashtable();

        /// <summary>
        /// Value sent in the last-update-time filter. It starts at -1, returns to -1 when the
        /// symbol or source changes, and otherwise takes the max timestamp from table 1 after each
        /// response, so timer refreshes send the newest timestamp seen.
        /// </summary>
        long m_nLastUpdateTime = -1;

        /// <summary>
        /// Copy of m_objDataSet taken in CallBackOnMainThread for the description double-click; it
        /// has no tables until the first response, which that handler checks before use.
        /// </summary>
        private DataSet m_objDataSetBKP = new DataSet();

        #endregion

        #endregion

        #region "Function"

        #region "Control Event Function"

        /// <summary>
        /// Releases the components container, and with it the context menu, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "InitializeComponent"

        /// <summary>
        /// Builds the layout: a label text box panel docked at the top and a body panel with a
        /// header strip (zoom buttons, symbol combo, hidden source combo and its label) above a
        /// fill-docked grid, and wires every handler in this class. The source combo and its label,
        /// the Save Column Profile item and the Window Option submenu start hidden, while Header,
        /// Title and Label start checked. KeyPreview lets the form's KeyDown see keys before the
        /// focused control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmMarketReport));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_TPComboBoxSymbol = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxSource = new FennoRel.CTickerPlantComboBox();
            this.m_LabelSymbol = new System.Windows.Forms.Label();
            this.m_LabelSource = new System.Windows.Forms.Label();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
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
            this.m_ToolStripMenuItemSaveHide = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_panelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_panelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxSymbol);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxSource);
            this.m_PanelHeader.Controls.Add(this.m_LabelSymbol);
            this.m_PanelHeader.Controls.Add(this.m_LabelSource);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(671, 31);
            this.m_PanelHeader.TabIndex = 21;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 23;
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
            this.m_btnZoomIn.TabIndex = 22;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_TPComboBoxSymbol
            // 
            this.m_TPComboBoxSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxSymbol.FormattingEnabled = true;
            this.m_TPComboBoxSymbol.Location = new System.Drawing.Point(108, 6);
            this.m_TPComboBoxSymbol.Name = "m_TPComboBoxSymbol";
            this.m_TPComboBoxSymbol.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxSymbol.TabIndex = 16;
            this.m_TPComboBoxSymbol.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxSymbol_SelectedIndexChanged);
            // 
            // m_TPComboBoxSource
            // 
            this.m_TPComboBoxSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxSource.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxSource.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxSource.FormattingEnabled = true;
            this.m_TPComboBoxSource.Location = new System.Drawing.Point(259, 6);
            this.m_TPComboBoxSource.Name = "m_TPComboBoxSource";
            this.m_TPComboBoxSource.Size = new System.Drawing.Size(240, 21);
            this.m_TPComboBoxSource.TabIndex = 16;
            this.m_TPComboBoxSource.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxSource_SelectedIndexChanged);
            this.m_TPComboBoxSource.Visible = false;
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.Location = new System.Drawing.Point(64, 10);
            this.m_LabelSymbol.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new System.Drawing.Size(41, 13);
            this.m_LabelSymbol.TabIndex = 15;
            this.m_LabelSymbol.Text = "Symbol";
            // 
            // m_LabelSource
            // 
            this.m_LabelSource.AutoSize = true;
            this.m_LabelSource.Location = new System.Drawing.Point(209, 10);
            this.m_LabelSource.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelSource.Name = "m_LabelSource";
            this.m_LabelSource.Size = new System.Drawing.Size(41, 13);
            this.m_LabelSource.TabIndex = 15;
            this.m_LabelSource.Text = "Source";
            this.m_LabelSource.Visible = false;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(671, 161);
            this.m_dgvGridView.TabIndex = 22;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridView_CellMouseMove);
            this.m_dgvGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellContentDoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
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
            this.m_ToolStripMenuItemSaveHide,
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
            // m_ToolStripMenuItemSaveHide
            // 
            this.m_ToolStripMenuItemSaveHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemSaveHide.Name = "m_ToolStripMenuItemSaveHide";
            this.m_ToolStripMenuItemSaveHide.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSaveHide.Text = "Show/Hide";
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
            this.m_ToolStripMenuItemTitle.Text = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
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
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 31);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(671, 161);
            this.m_PanelGridView.TabIndex = 23;
            // 
            // m_panelLabel
            // 
            this.m_panelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_panelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_panelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_panelLabel.Name = "m_panelLabel";
            this.m_panelLabel.Size = new System.Drawing.Size(671, 23);
            this.m_panelLabel.TabIndex = 24;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(671, 27);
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
            this.m_PanelBody.Size = new System.Drawing.Size(671, 192);
            this.m_PanelBody.TabIndex = 25;
            // 
            // CFrmMarketReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 215);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_panelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmMarketReport";
            this.Text = "Commodity - Market Report";
            this.Load += new System.EventHandler(this.CFrmMarketReport_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmMarketReport_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.CFrmMarketReport_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmMarketReport_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            this.m_panelLabel.ResumeLayout(false);
            this.m_panelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public CFrmMarketReport()
        {
            // Controls must exist first, since every later step touches them.
            InitializeComponent();
            try
            {
                // Width and height come from the base fields m_nWidth and m_nHeight. Any exception
                // in these steps is logged as fatal and the remaining steps are skipped, which can
                // leave m_dtSourceInfo unset.
                Size = new Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                // Records the grid's starting Y position in a base class field.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                // A table of contributor code and source name; the columns are created without a
                // type, so they hold strings.
                m_dtSourceInfo = new DataTable();
                m_dcContributorCode = new DataColumn("nContributorCode");
                m_dcSourceName = new DataColumn("sSourceName");
                m_dtSourceInfo.Columns.AddRange(new DataColumn[] { m_dcContributorCode, m_dcSourceName });
                // First recorded size, used by the title toggle until load or a context-menu
                // opening records a newer one.
                m_objOldSize = Size;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmMarketReport()", ex.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }
        #endregion

        #region public Function

        /// <summary>
        /// function to initate the web service classes and call the web service
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // A new structure on every call; user id and key are left null.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INTLSPOT_MARKET_REPORT);

                // These fields are set only by the symbol handler, so a request made before any
                // symbol is chosen carries 0 for both.
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;

                // The filter is ASCII text "parameter=value", where the parameter is the numeric
                // value of the last-update-time enum member; with m_nLastUpdateTime at -1 the text
                // ends in "=-1", and after a response it ends in the newest timestamp read from
                // table 1.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes((int)TickerPlant_Common.CCommonConstants.InfoFeedGlobalFilterParameters.IN_NCDEXSB_QUOTES_inLastUpdateTime + "=" + m_nLastUpdateTime);
                // ProcessWebRequest only hides columns and starts the asynchronous step with this
                // structure already stored in the field.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// function to return the name of the window 
        /// </summary>
        /// <returns>string</returns>
        public string GetWindowName()
        {
            // Returns a fixed string rather than m_strFormName or this.Name.
            return "CFrmCommoditySpotPricesReport";
        }

        /// <summary>
        /// function to perform Process request
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                Boolean l_bIsFirsttimeWebReq = m_bIsFirstTime;

                // The key, chart-symbol, chart-series and commodity-name columns carry values for
                // the chart, quote, export and double-click handlers and stay hidden; each is
                // looked up first because the column profile may not include it.
                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_KEY))
                {
                    m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_KEY].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART))
                {
                    m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_SERIESFORCHART))
                {
                    m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_SERIESFORCHART].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME))
                {
                    m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME].Visible = false;
                }
                // The request itself is read later from m_stRequestStructure by
                // ProcessFunctionAsync, not from the parameters.
                StartAsyncProcess();
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        private void FillComboSymbol(ArrayList f_objArrayListSymbol)
        {
            try
            {
                // An empty list adds nothing and a null list throws, which is logged. Items
                // already in the combo are kept, so another call appends the list again.
                if (f_objArrayListSymbol.Count != 0)
                {
                    // Sorting in place also reorders m_objArrayListSymbol, since the caller passes
                    // that list; the default comparer throws if entries are of mixed types.
                    f_objArrayListSymbol.Sort();
                    for (int i = 0; i < f_objArrayListSymbol.Count; i++)
                    {
                        // Adding items does not change the selection, so no request is sent here;
                        // SetAttributes selects a symbol afterwards.
                        m_TPComboBoxSymbol.Items.Add(f_objArrayListSymbol[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillComboSymbol()", ex.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }

        }


        private void StopRefreshTimer()
        {
            // Called from FormClosed so no tick fires after the window closes.
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// function to start the refresh timer
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                // Only subscribes the Tick handler and sets the interval; the timer is first
                // started by CallBackOnMainThread or VisibleChanged. Each call adds one more
                // subscription, and an interval below 1 makes the Interval setter throw, which is
                // logged.
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// function to refresh the window on each tick of the refresh timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first means no second tick arrives while this request is out; the timer
                // restarts only when CallBackOnMainThread runs.
                m_objRefreshTimer.Stop();
                // Set here and cleared in CallBackOnMainThread.
                m_bRefereshTimer = true;
                FormAndProcessRequest();
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmCommoditySpotPricesReport()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// function to update the columns in the grid view from column info object
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Rebuilds every column from the profile. For each of the first
                // m_nNoOfSelectedColumns attributes, the ASCII name is both the column name and
                // its DataPropertyName, so binding matches table columns by that name; for example
                // a name of sDescription with display text Description gives a column sDescription
                // headed Description that shows the table's sDescription values.
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, binding a table with extra columns, such as the key
                // columns added by CreateChartKey, adds no grid columns for them.
                m_dgvGridView.AutoGenerateColumns = false;
                // A null profile throws at once; a count larger than the attribute array throws
                // partway, leaving only the columns added so far. Either way the error is logged.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    // Sorting is enabled by default in grid view to disable it make the value false IN FRM.
                    if (!m_bIsSortingAllowed)
                    {
                        // Index i matches the column just added because the collection was cleared
                        // first and columns are added in order.
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Floating saves the current location, detaches from the MDI parent and lets the base
            // FloatChildWindow do the rest; unchecking restores the saved location before calling
            // it with false. CheckedChanged fires only when the state actually changes, including
            // when SetAttributes assigns it.
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_objStartLocation = Location;
                MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                Location = m_objStartLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// function to perofrm when  check event in title menu item its state is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                // Tag holds the title plus the LUT text; SetAttributes sets Tag before it assigns
                // this item's checked state, and each callback updates it.
                ControlBox = true;
                Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Returns to the last recorded size after the ControlBox and Text change.
            Size = m_objOldSize;
        }

        /// <summary>
        /// function to perform when checked event in header menu item is checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // The base flag mirrors the panel so SetAttributes can restore the state by assigning
            // it back to this item.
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

        /// <summary>
        /// function to perform click event of select fields menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                // Captures the grid's current columns, so the picker starts from what is shown,
                // including reordering and width changes.
                CUIColumnInfo f_obColInfoProfile = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref f_obColInfoProfile);
                m_objColumnInfo = f_obColInfoProfile;

                CUIColumnInfo f_objDefaultProfileColumn = new CUIColumnInfo();
                // Default profile for this form's Name, handed to the picker alongside the current
                // one.
                ReturnDefaultProfile(ref f_objDefaultProfileColumn, this.Name);

                // A new dialog each time; applying in it calls
                // m_objFrmUISelectFields_m_eventApplySelectFields, and the dialog is disposed once
                // ShowDialog returns.
                m_objFrmUISelectFields = new CFrmUISelectFields(f_objDefaultProfileColumn, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// function to perform click event when save column profile menu item is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objCCUIColumnInfo = new CUIColumnInfo();
                // Saves the current layout under this.Name through WriteXmlUISettings and confirms
                // with a top-most message box; the menu item starts hidden in InitializeComponent.
                FillColumnProfile(m_dgvGridView, ref objCCUIColumnInfo);
                m_objColumnInfo = objCCUIColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                TickerPlant_Common.CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }

        }

        /// <summary>
        /// function to add and delete columns in the grid from the select field form
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Rebuilding creates every column visible, so the helper columns are hidden again
                // below.
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);

                if (m_objDataSet.Tables.Count != 0)
                {
                    // Binding a DataTable shows its DefaultView, so the symbol and source
                    // RowFilter set in CallBackOnMainThread still applies to the rebuilt columns.
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }

                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_KEY))
                {
                    m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_KEY].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART))
                {
                    m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_SERIESFORCHART))
                {
                    m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_SERIESFORCHART].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME))
                {
                    m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME].Visible = false;
                }
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// function to perform click event of export to excel menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The header path ends with the symbol text and the LUT text, which already starts
                // with spaces and "LUT :" once a date-time has been received.
                base.OpenExcelForCsvvString(m_dgvGridView, this, "Commodity - Market Report", "Commodity >>International Spot >> Market Report >>" + m_TPComboBoxSymbol.Text + " >>" + m_strLastUpdateTime, "");
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// functino to perform click event in visul setting menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The settings dialog is seeded from FillSettingStructure. Its apply event calls
                // m_objVisualSettings_SetNewVisualSettings, which closes the dialog, so Dispose
                // runs once ShowDialog returns.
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
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// function to apply the visual settings to the window
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies a stored structure at startup. Unlike the apply handler, empty label colours
            // fall back to the market-watch defaults, a missing label font falls back to Tahoma,
            // and empty header colours leave the header as it is.
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid background takes the even-row colour so the space below the last row
                // matches the rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // A stored size of zero makes the Font constructor throw here, which is logged and
                // skips the label and header steps below.
                Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = font;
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

                // A null font name or a size of 0 selects Tahoma 12 bold; the style string "1"
                // converts to FontStyle.Bold. Testing the size first avoids building a Font of
                // size 0, which throws.
                if ((null == f_objVisualSettings.m_strLblFontName) || (0 == f_objVisualSettings.m_nLblFontSize))
                {
                    Font defFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = defFont;
                }
                else
                {
                    Font LblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = LblFont;
                }
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel follows the text box height, which changes with the font.
                m_panelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// function to set the visual settings object properties to the current settings of the window
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Reads the current look back into a new structure. Font size comes from the default
            // cell style while name and style come from the grid Font; the zoom and apply handlers
            // keep both in step. If any read throws, the partly filled structure is still
            // returned.
            CVisualSettingStructure objVist = new CVisualSettingStructure();
            try
            {
                objVist.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVist.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVist.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVist.m_strFontName = m_dgvGridView.Font.Name;
                objVist.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objVist.m_nFontStyle = m_dgvGridView.Font.Style;
                objVist.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objVist.m_stGridColor = m_dgvGridView.GridColor;
                objVist.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVist.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                objVist.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVist.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVist.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVist.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVist.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
            return objVist;
        }

        /// <summary>
        /// funtion to set the new visual settings
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Applies every value as given, with none of the fallbacks in SetVisualSetting; a
                // zero label font size makes the Font constructor throw, which is logged and
                // leaves earlier steps applied.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = font ;
                // Cell and header styles get their own Font objects, so zooming the cells later
                // does not change the header font.
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_panelLabel.Height = m_TxtBoxLabel.Height;
                // Kept as the workspace settings, which the zoom handlers update and the label's
                // LostFocus reads.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // Closes the dialog from inside its own event; ShowDialog then returns to the
                // Visual Settings click handler, which disposes it.
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    // Written under this.Name only when the dialog asked for a save.
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// funtion to set the printer properties and print the preview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints the window before the preview is built.
                this.Refresh();
                // Header text is the Tag, then " >> " and the symbol; with no symbol selected
                // SelectedItem is null, the call throws, and no preview is shown.
                string pheaderText = Tag.ToString() + " >> " + m_TPComboBoxSymbol.SelectedItem.ToString();
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), pheaderText);
               base.PrintPreview();
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }

        }

        /// <summary>
        /// fucntion to Set the Printer attrubutes and to print the document
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                // Same header as Print Preview, with the same null case when no symbol is
                // selected.
                string pheaderText = Tag.ToString() + " >> " + m_TPComboBoxSymbol.SelectedItem.ToString();
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), pheaderText);
                Print();
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        ///if any neww value is selected in combo symbol then the request for the selected symbol is sent to the web service
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignored while the combo is empty, as happens when the symbol master lookup did
                // not return 0.
                if (m_TPComboBoxSymbol.Items.Count <= 0) return;
                // The new symbol's request carries -1 instead of the previous symbol's timestamp.
                m_nLastUpdateTime = -1;
                string l_strSchemaName = "";
                l_strSchemaName = m_TPComboBoxSymbol.Text;

                // The symbol reaches the base filter criteria; the request below does not carry
                // it.
                m_stFilterCriteria.m_strSymbol = l_strSchemaName;

                // Segment and instrument type are the same constants for every symbol, so the
                // symbol only changes which rows CallBackOnMainThread filters in.
                l_nSegmentId = (int)TickerPlant_Common.CCommonConstants.infotech_SEGMENT_INTLSPOT;
                l_nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InfoFeedGlobalInstrumentTypes.infotech_GLOBALINTERNET_INSTRUMENT_INTLSPOT_INTLMARKETREPORT;

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INTLSPOT_MARKET_REPORT);

                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;

                // Same filter as FormAndProcessRequest, here always ending in "=-1" because of the
                // reset above.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes((int)TickerPlant_Common.CCommonConstants.InfoFeedGlobalFilterParameters.IN_NCDEXSB_QUOTES_inLastUpdateTime + "=" + m_nLastUpdateTime);
                ProcessWebRequest(this, m_stRequestStructure);


            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxSymbol_SelectedIndexChanged()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }
        private void m_TPComboBoxSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any source change also resets the timestamp for the next request.
                m_nLastUpdateTime = -1;
                // With a named source, table 0's DefaultView is filtered on sSource, replacing any
                // symbol filter on it; a Text of X gives the filter "sSource='X'". A source of ALL
                // or empty rebinds table 0, except while SetAttributes is running. With no tables
                // the lookup throws and is logged.
                if (m_TPComboBoxSource.SelectedText != "ALL" && m_TPComboBoxSource.SelectedText != "")
                {
                    DataView l_objDtview = m_objDataSet.Tables[0].DefaultView;

                    String strSourceName = m_TPComboBoxSource.Text;

                    l_objDtview.RowFilter = "sSource='" + strSourceName + "'";
                    m_dgvGridView.DataSource = l_objDtview;

                }
                else if (!m_bIsFirstTime)
                {
                    if (m_objDataSet != null)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        }
                    }
                }
                // The trimmed Text goes to the base filter criteria whichever branch ran.
                m_stFilterCriteria.m_strSource = m_TPComboBoxSource.Text.Trim();
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxSource_SelectedIndexChanged()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// function to perform when window is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmMarketReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops refreshing once the window is closed.
            StopRefreshTimer();
        }

        /// <summary>
        /// function to perform when any key is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmMarketReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the window; zoom works with Ctrl and either the keypad or
                // main-keyboard plus and minus, reusing the button handlers.
                if (e.KeyCode == Keys.Escape)
                    this.Close();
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
                TickerPlant_Common.CErrorLog.WriteLog("CFrmMarketReport", "CFrmMarketReport_KeyDown()", ex.Message, (int)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_NONFATAL);
            }
        }

        /// <summary>
        /// function to perfrom the load event of the form and sets the values of the visual settings and column profile on startup .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmMarketReport_Load(object sender, EventArgs e)
        {
            try
            {
                // VisibleChanged skips its request and timer start while this is true and clears
                // it afterwards.
                m_bIsVisibilityChanged = true;
                m_objOldSize = Size;
                // A normal open runs SetAttributes, which subscribes the timer, loads settings and
                // picks a symbol. A window restored from a workspace skips all of that; if it was
                // maximised, its restore size and location are set to the defaults.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();

                }
                else
                {
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }

                }
                // Columns are rebuilt again from m_objColumnInfo, then the workspace flag is
                // cleared.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                CheckWorkSpaceLoad = false;

                // The rebuild makes every column visible, so the helper columns are hidden again.
                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_KEY))
                {
                    m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_KEY].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART))
                {
                    m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_SERIESFORCHART))
                {
                    m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_SERIESFORCHART].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME))
                {
                    m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME].Visible = false;
                }

            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmMarketReport_Load()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// function to perform the click event of zoom in button on the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // The size is rounded to an integer with Convert.ToInt32, then raised by 2 only if
                // it is at most 20, so 22 is the largest size reached; for example 8.25 becomes 8
                // and then 10.
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // The cell style shares the grid's new Font so FillSettingStructure reads the
                    // same size, and the workspace settings record it for saving.
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// function to perform the click event of the zoom out button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Lowered by 2 only from 10 upward, so 8 is the smallest size reached; for example
                // 11 becomes 9, while 9 stays 9.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// function to perform when opening event of context menu is fired
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Export Excel is enabled only when the privilege check does not fail, the grid has
            // rows and more than three columns, and the global ExportToExcel switch is on. The
            // right-click handler also calls this with null arguments, so it reads neither sender
            // nor e.
            if (CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Common.CENUM_GROUPNUMBER.GROUPNUMBER_CONTEXTMENU, (int)TickerPlant_Common.CENUM_CONTEXTMENUGROUPITEM.CONTEXTMENUGROUPITEM_EXPORTEXCEL) == (int)TickerPlant_Common.CENUM_ERRORCODE.ERRORCODE_FAILIURE)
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
            // Records the size for the title toggle.
            m_objOldSize = this.Size;


        }

        /// <summary>
        /// function to perfrom when column width chaned event is fired
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The profile entry is chosen by the column's display index, so this relies on
            // m_objColumnInfo being set and having an entry at that index; the display-index
            // handler recaptures the profile after each reorder.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// function to perfrom when mouse up event of header panel is fired
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking the header raises the window above its siblings.
            BringToFront();
        }


        /// <summary>
        /// function to perform when mouse up event of the grid view is fired
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        /// <summary>
        /// function to set the scroll bar type based on input passed
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Applied to the grid, then every submenu item is unchecked and the matching one
                // checked, so for the four listed values exactly one shows a tick. The value is
                // also stored in the base ScrollBars property, which SetAttributes passes back in.
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem menuitem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    menuitem.Checked = false;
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
                    default:
                        break;
                }
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// Parent of the scroll bar submenu; the choice is made in the four sub-item handlers.
        /// </summary>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// function to perform the click event of the scrollbar item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            // Each of the four sub-items passes its own value to SetScrollBars.
            SetScrollBars(ScrollBars.None);
        }

        /// <summary>
        /// function to perform the click event of the scrollbar item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        /// <summary>
        /// function to perform the click event of the scrollbar item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        /// <summary>
        /// function to perform when the click event of the scroll bar item is fired
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// function to perform when display index is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // After a drag reorder the profile is recaptured from the grid, so later width
                // changes and the select-fields picker use the new order.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;

            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }


        /// <summary>
        /// function to have the attributeson the window and sets the Column profile 
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Set for the whole setup so the source handler does not rebind the grid midway;
                // cleared at the end, though the early return below leaves it set.
                m_bIsFirstTime = true;

                // Tag is set before the menu items below, because checking Title reads Tag.
                Tag = m_strTitle;
                // The saved profile is read only when none was supplied beforehand.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // Assigning Checked fires each CheckedChanged handler when the value differs,
                // applying header, title and float state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // Attaches the menu to the whole form, not just the grid.
                ContextMenuStrip = m_ContextMenuStrip;

                // Only subscribes the tick handler; the timer starts after the first response.
                StartRefreshTimer();

                //Visual Settings
                if (VisualSettings != null)
                {

                    // When VisualSettings is set, the workspace structure is applied; otherwise
                    // this form's saved settings are read and become the workspace structure,
                    // which the zoom and label handlers then use.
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

                // A return of 0 fills the combo; any other result leaves it empty, so no symbol is
                // chosen and no request is sent from here.
                if (CUIFunctions.GetSymbolMasterInfo(ref m_objArrayListSymbol) == 0)
                {
                    FillComboSymbol(m_objArrayListSymbol);
                    // With no symbols the method returns here, skipping scroll bars, the label and
                    // the reset of m_bIsFirstTime.
                    if (m_TPComboBoxSymbol.Items.Count <= 0) return;
                    if (Symbol != "" && Symbol != null)
                    {
                        // Setting Text selects the matching item, which fires the symbol handler
                        // and sends the first request.
                        m_TPComboBoxSymbol.Text = Symbol;
                    }
                    else
                    {
                        // Otherwise the first symbol in sorted order is selected, with the same
                        // effect.
                        m_TPComboBoxSymbol.SelectedIndex = 0;
                    }
                }
                // Reapplies the stored scroll bar choice and ticks its menu item.
                SetScrollBars(ScrollBars);

                //Label
                m_TxtBoxLabel.Text = m_strLabel;
                // Label text and visibility come from base fields; setting the text raises
                // TextChanged, which writes the same text back.
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                

                m_bIsFirstTime = false;

            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetAttributes()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// Runs inside ProcessFunctionAsync under the data set lock and prepares table 0 for the
        /// chart, quote and export handlers. It adds key, chart-symbol and chart-series columns
        /// when missing, copies sDescription into the chart-symbol column, and gives each
        /// international spot row a key from CreateKey. It also blanks every cell whose value is
        /// numerically zero.
        /// </summary>
        private void CreateChartKey()
        {
            try
            {
                string l_strSegmentName = "";
                // These locals shadow the fields of the same names, so the fields used for
                // requests are untouched. Being declared outside the row loop, they keep the
                // previous row's value when a row lacks a column.
                int l_nSegmentId = 0;
                int l_nInstrumentType = 0;
                string l_strInstrumentType = "";
                int l_nFTCode = 0;
                string l_strKey = "";
                string l_strCommodityName = "";
                string l_sCommoditySymbol = "";
                string l_strDescription = "";
                string l_strSeries = "";

                m_objArrayKeyCollection.Clear();
                int l_nRowCount = m_dgvGridView.RowCount;

                // Table 0 exists because the caller checks the table count; zero rows skips
                // everything.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    if (!m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_KEY))
                    {
                        m_objDataSet.Tables[0].Columns.Add(CUIConstants.TERMINAL_COLUMN_KEY);
                    }

                    if (!m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART))
                    {
                        m_objDataSet.Tables[0].Columns.Add(CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART);
                    }

                    if (!m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_SERIESFORCHART))
                    {
                        m_objDataSet.Tables[0].Columns.Add(CUIConstants.TERMINAL_COLUMN_SERIESFORCHART);
                    }

                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_SYMBOL))
                        {
                            l_strSeries = m_objDataSet.Tables[0].Rows[i][CUIConstants.TERMINAL_COLUMN_SYMBOL].ToString();
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME))
                        {
                            l_strCommodityName = m_objDataSet.Tables[0].Rows[i][CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME].ToString();
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_COMMODITY_SYMBOL))
                        {
                            l_sCommoditySymbol = m_objDataSet.Tables[0].Rows[i][CUIConstants.TERMINAL_COLUMN_COMMODITY_SYMBOL].ToString();
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                        {
                            l_strDescription = m_objDataSet.Tables[0].Rows[i]["sDescription"].ToString();
                            // The chart-symbol column repeats the description, which the Chart
                            // item uses for the contract name.
                            m_objDataSet.Tables[0].Rows[i][CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART] = l_strDescription;
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_SEGMENT))
                        {
                            l_strSegmentName = m_objDataSet.Tables[0].Rows[i][CUIConstants.TERMINAL_COLUMN_SEGMENT].ToString();
                            // The segment is set only when the name equals the spot segment name;
                            // otherwise it keeps its earlier value, 0 for the first row, and the
                            // row gets no key.
                            if (l_strSegmentName == CUIConstants.strSEGMENT_INTL_SPOTNAME)
                                l_nSegmentId = (int)TickerPlant_Common.CCommonConstants.infotech_SEGMENT_INTLSPOT;
                        }

                        // The FT code column is preferred, and the WELNORIX code is used only when
                        // FT code is missing. Either must convert to an Int32, or the whole pass
                        // ends in the catch below.
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_FTCODE))
                        {
                            l_nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][CUIConstants.TERMINAL_COLUMN_FTCODE]);
                        }
                        else if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_TPILCODE))
                        {
                            l_nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][CUIConstants.TERMINAL_COLUMN_TPILCODE]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_INSTRUMENT))
                        {
                            l_strInstrumentType = m_objDataSet.Tables[0].Rows[i][CUIConstants.TERMINAL_COLUMN_INSTRUMENT].ToString();
                        }

                        if (l_nSegmentId == (int)TickerPlant_Common.CCommonConstants.infotech_SEGMENT_INTLSPOT)
                        {
                            // The instrument type is set only for the spot instrument text;
                            // otherwise it keeps its earlier value.
                            if (l_strInstrumentType == CUIConstants.TERMINAL_SPOT)
                                l_nInstrumentType = (int)TickerPlant_PRECIOUSMETAL.CPPRECIOUSMETALGlobalInstrumentTypes.infotech_INTL_SPOT_PRICES_INSTRUMENT_INTLSPTOT;

                            // A result of -1 from CreateKey ends the whole pass, so that row and
                            // later rows get neither keys nor zero blanking.
                            if (-1 == CTickerPlantPreciousMetalDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, System.Text.Encoding.ASCII.GetBytes(l_strCommodityName.Trim()), ref l_strKey))
                                return;
                            // The key stored here is what Chart, Get Quote and Export To
                            // MarketWatch read back from the grid.
                            m_objDataSet.Tables[0].Rows[i][CUIConstants.TERMINAL_COLUMN_KEY] = l_strKey;
                        }

                        // Each cell that converts to a decimal zero becomes DBNull so the grid
                        // shows it blank; cells that do not convert throw inside and are left
                        // alone. For example "0.00" becomes DBNull while "GOLD" stays.
                        for (int k = 0; k < m_objDataSet.Tables[0].Columns.Count; k++)
                        {
                            try
                            {
                                if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][k]) == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[i][k] = DBNull.Value;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }
        
        /// <summary>
        /// function to handle the checked event of the label menu item of the context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the label panel and mirrors the state into the base flag that
            // SetAttributes reads back.
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_panelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_panelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }

        /// <summary>
        ///  function to handle the mouse down event on label.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The text box stores upper case, so the placeholder is compared in upper case;
            // selecting it all lets typing replace it. Menu colours mark editing until LostFocus
            // restores the workspace colours.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// fucntion to handle the key down event infolabel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the body panel, which ends editing and raises LostFocus; any
            // other key clears the placeholder first.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.Text = "";
            }
        }

        /// <summary>
        /// fucntion to handle the lost focus event of the label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {


                // Needs workspace settings, set in SetAttributes or by the apply handler; without
                // them the error is logged and the editing colours remain.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// fucntion to handle the text changed event of the label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps the base label field in step with every edit.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// fucntion to perfrom the hit event of the chart item in the context menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs rows and more than three columns, the same test the export item uses.
                if ((m_dgvGridView.RowCount <= 0) || (m_dgvGridView.ColumnCount <= 3)) return;
                string l_strKey = "";
                string l_strContractName = "";
                string l_strSymbolForChart = "";
                int l_nSegmentId = 0;

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // Only the row of the first selected cell is used; the right-click handler
                    // selects the clicked cell beforehand.
                    int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    try
                    {
                        if ((m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[CUIConstants.TERMINAL_COLUMN_KEY].Value != null) && (m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[CUIConstants.TERMINAL_COLUMN_KEY].Value.ToString() != ""))
                        {
                            l_strKey = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[CUIConstants.TERMINAL_COLUMN_KEY].Value.ToString();
                        }

                        if ((m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART].Value != null) && (m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART].Value.ToString() != ""))
                        {
                            l_strSymbolForChart = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART].Value.ToString();
                        }

                        // The segment id is the part of the key before the first '|'. An empty key
                        // gives one empty part, its conversion throws, the inner catch logs it,
                        // and the segment stays 0.
                        string[] l_strArrayKeyValues = l_strKey.Split('|');

                        l_nSegmentId = Convert.ToInt32(l_strArrayKeyValues[0]);

                    }
                    catch (Exception ex)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (int)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
                    }
                }

                // Only a spot segment gets a contract name: the spot segment name, two spaces,
                // then the trimmed chart symbol. The chart event is raised in every case that
                // passes the checks above.
                if (l_nSegmentId == (int)TickerPlant_Common.CCommonConstants.infotech_SEGMENT_INTLSPOT)
                {
                    l_strContractName = CUIConstants.strSEGMENT_INTL_SPOTNAME + "  " + l_strSymbolForChart.Trim();
                }

                fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strContractName);

            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", f_objException.Message, (int)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        ///  function to perfrom teh export market watch click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Every row in the grid's current view, which may be filtered, contributes its
                // key; Contains drops repeats so each key is listed once. A grid without the key
                // column throws and the error is logged.
                if ((m_dgvGridView.RowCount <= 0)) return;
                m_objKeyArrayList.Clear();
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells[CUIConstants.TERMINAL_COLUMN_KEY].Value))
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells[CUIConstants.TERMINAL_COLUMN_KEY].Value);
                    }
                }
                // The list is passed by reference to InsertMsgCode before the event is raised, and
                // emptied afterwards.
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                m_objKeyArrayList.Clear();
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", f_objException.Message, (int)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// fucntion to perform the mouse down event in grid view 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The menu state is recomputed first, then the cell under the pointer is
                    // selected so Chart and Get Quote act on the clicked row. Clicks on headers or
                    // empty space select nothing.
                    m_ContextMenuStrip_Opening(null, null);

                    DataGridView.HitTestInfo info = m_dgvGridView.HitTest(e.X, e.Y);
                    if (info.RowIndex >= 0 && info.ColumnIndex >= 0)
                    {
                        // This line selects the cell which the user right clicked on.
                        m_dgvGridView[info.ColumnIndex, info.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", f_objException.Message, (int)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        /// <summary>
        /// fucntion to perfrom the mouse move event in the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Only moves with the left button held go to the base m_DgvControl_MouseMove.
                m_DgvControl_MouseMove(sender, e);
            }
        }

        /// <summary>
        ///  fucntion to perform the hit of the get quote item in the context menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            // Same row and column test as Chart. The key comes from the row of the first selected
            // cell, an empty key returns without raising anything, and the segment id passed on is
            // 0.
            if ((m_dgvGridView.RowCount <= 0) || (m_dgvGridView.ColumnCount <= 3)) return;

            int l_nSegmentId = 0;
            string l_strKey = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_KEY))
                {
                    l_strKey = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[CUIConstants.TERMINAL_COLUMN_KEY].Value.ToString();
                }
            }

            if (l_strKey == "" || null == l_strKey)
                return;

            AttachGetQuoteEvent(this, l_strKey, l_nSegmentId);
        }

        /// <summary>
        /// funtion to perfrom the hit of the close item in tge window option item of the context menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// function to perfrom the hit of the minimize item in tge window option item of the context menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimising sets the minimise flag and clears the maximise flag, both of which the
            // Restore item reads.
            WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;

            }
            m_bMaximize = false;
        }

        /// <summary>
        /// function to perfrom the hit of the maximize item in tge window option item of the context menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The maximise flag is cleared before it is tested, so this handler always maximises
            // through the base Maximise and clears the minimise flag.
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
        ///function to perfrom the hit of the Restore item in tge window option item of the context menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The first Restore after a workspace load returns to the default size and location.
            // Afterwards, a minimised window that is not maximised gets maximised, a maximised one
            // returns to its saved size and location, and a window in neither state is left as it
            // is.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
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
        }

        /// <summary>
        /// fucntion to perfrom the hit of the copy item in the manage object item of the context menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // The copy and cut items raise base events with this window; failures are logged
                // as non-fatal.
                fireEventCopyObject(this);
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmMarketReport", "m_ToolStripMenuItemCopyObject_Click()", f_objException.Message, (int)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_NONFATAL);
            }
        }

        /// <summary>
        /// fucntion to perfrom the hit of the cut item in the manage object item of the context menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmMarketReport", "m_ToolStripMenuItemCutObject_Click()", f_objException.Message, (int)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_NONFATAL);
            }
        }
        #endregion

        #region "Asynchronous Process Function"

        /// <summary>
        /// Fills m_objDataSet for the current request and adds chart keys to it.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // Both overrides lock this object, so neither body runs while the other holds it.
            // RaiseBaseEvent receives the data set by reference and can replace it; chart keys are
            // added only when a table came back.
            lock (m_objDataSet)
            {
                base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet.Tables.Count != 0)
                {
                    CreateChartKey();
                }
            }
        }

        /// <summary>
        /// Applies the latest response to the window: filters the grid to the selected symbol and
        /// source, records the newest timestamp and date-time, updates title and Tag, then restarts
        /// the refresh timer. The data set lock is held throughout.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // A null data set skips everything, including the timer restart.
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        DataView l_objDtview = new DataView();
                        string l_strSourceName = "";
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            // A full copy for the double-click handler, unaffected by filters set
                            // here afterwards.
                            m_objDataSetBKP = m_objDataSet.Copy();
                            // The table's DefaultView is shared, so a filter set on it here also
                            // applies wherever the table itself is bound.
                            l_objDtview = m_objDataSet.Tables[0].DefaultView;

                            // Empty or ALL means no source filter.
                            if (m_TPComboBoxSource.Text != "ALL" && m_TPComboBoxSource.Text != "")
                            {
                                l_strSourceName = m_TPComboBoxSource.Text;
                            }
                            else
                                l_strSourceName = "ALL";

                            if (l_objDtview.Table.Columns.Count > 0)
                            {
                                if (l_objDtview.Table.Columns.Contains(CUIConstants.TERMINAL_COLUMN_SYMBOL))
                                {
                                    // Only GOLD, SILVER, PALLADIUM and PLATINUM get a filter; any
                                    // other symbol leaves the view's filter and the grid binding
                                    // as they were. For SILVER with source ALL the filter is
                                    // "[symbol column]= 'SILVER'", and with source X it gains "
                                    // AND [sSource] ='X'". With no symbol selected SelectedItem is
                                    // null, the call throws, and the catch restarts the timer.
                                    if (m_TPComboBoxSymbol.SelectedItem.ToString() == "GOLD")
                                    {
                                        if (l_strSourceName != "ALL")
                                        {
                                            l_objDtview.RowFilter = "[" + CUIConstants.TERMINAL_COLUMN_SYMBOL + "]= 'GOLD'";
                                            l_objDtview.RowFilter = l_objDtview.RowFilter + " AND [sSource] ='" + l_strSourceName + "'";
                                        }
                                        else
                                        {
                                            l_objDtview.RowFilter = "[" + CUIConstants.TERMINAL_COLUMN_SYMBOL + "]= 'GOLD'";
                                        }
                                        // DataSource is reassigned only when the filter matches
                                        // rows; an empty result leaves it unchanged.
                                        if (l_objDtview.Count != 0)
                                        {
                                            m_dgvGridView.DataSource = l_objDtview;
                                        }
                                    }
                                    else if (m_TPComboBoxSymbol.SelectedItem.ToString() == "SILVER")
                                    {
                                        if (l_strSourceName != "ALL")
                                        {
                                            l_objDtview.RowFilter = "[" + CUIConstants.TERMINAL_COLUMN_SYMBOL + "]= 'SILVER'";
                                            l_objDtview.RowFilter = l_objDtview.RowFilter + " AND [sSource] ='" + l_strSourceName + "'";
                                        }
                                        else
                                        {
                                            l_objDtview.RowFilter = "[" + CUIConstants.TERMINAL_COLUMN_SYMBOL + "]= 'SILVER'";
                                        }
                                        if (l_objDtview.Count != 0)
                                        {
                                            m_dgvGridView.DataSource = l_objDtview;
                                        }
                                    }
                                    else if (m_TPComboBoxSymbol.SelectedItem.ToString() == "PALLADIUM")
                                    {
                                        if (l_strSourceName != "ALL")
                                        {
                                            l_objDtview.RowFilter = "[" + CUIConstants.TERMINAL_COLUMN_SYMBOL + "]= 'PALLADIUM'";
                                            l_objDtview.RowFilter = l_objDtview.RowFilter + " AND [sSource] ='" + l_strSourceName + "'";
                                        }
                                        else
                                        {
                                            l_objDtview.RowFilter = "[" + CUIConstants.TERMINAL_COLUMN_SYMBOL + "]= 'PALLADIUM'";
                                        }
                                        if (l_objDtview.Count != 0)
                                        {
                                            m_dgvGridView.DataSource = l_objDtview;
                                        }
                                    }
                                    else if (m_TPComboBoxSymbol.SelectedItem.ToString() == "PLATINUM")
                                    {
                                        if (l_strSourceName != "ALL")
                                        {
                                            l_objDtview.RowFilter = "[" + CUIConstants.TERMINAL_COLUMN_SYMBOL + "]= 'PLATINUM'";
                                            l_objDtview.RowFilter = l_objDtview.RowFilter + " AND [sSource] ='" + l_strSourceName + "'";
                                        }
                                        else
                                        {
                                            l_objDtview.RowFilter = "[" + CUIConstants.TERMINAL_COLUMN_SYMBOL + "]= 'PLATINUM'";
                                        }
                                        if (l_objDtview.Count != 0)
                                        {
                                            m_dgvGridView.DataSource = l_objDtview;
                                        }
                                    }
                                }


                                // The timestamp and date-time are read only when table 0 has rows
                                // and a second table has at least one row.
                                if (m_objDataSet.Tables[0].Rows.Count > 0)
                                {

                                    if (m_objDataSet.Tables.Count > 1)
                                    {
                                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                                        {
                                            if (m_objDataSet.Tables[1].Columns.Count > 0)
                                            {
                                                if (m_objDataSet.Tables[1].Columns.Contains(CUIConstants.TERMINAL_COLUMN_MAXTIMESTAMP))
                                                {
                                                    // A blank value, including DBNull, which converts to
                                                    // an empty string, keeps the previous timestamp;
                                                    // otherwise it becomes the filter value for the next
                                                    // request.
                                                    if (Convert.ToString(m_objDataSet.Tables[1].Rows[0][CUIConstants.TERMINAL_COLUMN_MAXTIMESTAMP]) != "" && m_objDataSet.Tables[1].Rows[0][CUIConstants.TERMINAL_COLUMN_MAXTIMESTAMP] != null)
                                                    {
                                                        m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0][CUIConstants.TERMINAL_COLUMN_MAXTIMESTAMP]);
                                                    }
                                                }

                                                if (m_objDataSet.Tables[1].Columns.Contains(CUIConstants.TERMINAL_COLUMN_MAXDATETIME))
                                                {
                                                    if (m_objDataSet.Tables[1].Rows[0][CUIConstants.TERMINAL_COLUMN_MAXDATETIME].ToString() != "")
                                                    {
                                                        // The feed time is shifted by
                                                        // LORVADEX_TIME_ZONE_OFFSET seconds and shown as day,
                                                        // full month name, year, hour and minute, behind a
                                                        // "LUT :" prefix.
                                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][CUIConstants.TERMINAL_COLUMN_MAXDATETIME].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                        // The suffix is added only when the offset constant
                                                        // is zero.
                                                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                                        {
                                                            m_strLastUpdateTime += " IST";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A blank date-time clears the LUT text.
                                                        m_strLastUpdateTime = "";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {

                            // With no tables returned, only the helper columns are hidden again.
                            if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_KEY))
                            {
                                m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_KEY].Visible = false;
                            }

                            if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART))
                            {
                                m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART].Visible = false;
                            }

                            if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_SERIESFORCHART))
                            {
                                m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_SERIESFORCHART].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME))
                            {
                                m_dgvGridView.Columns[CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME].Visible = false;
                            }
                        }
                        // The window text changes only while the title is shown, but Tag always
                        // takes the new text, which the title toggle and print headers read.
                        if (IsTitleVisible)
                        {
                            this.Text = m_strTitle + m_strLastUpdateTime;
                        }
                        this.Tag = (string)(m_strTitle + m_strLastUpdateTime);
                        m_bRefereshTimer = false;
                        // Restarted after every processed response, ending this refresh cycle.
                        m_objRefreshTimer.Start();
                    }
                }
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", f_objException.Message, (short)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
                // Also restarted after a failure, so refreshing continues.
                m_objRefreshTimer.Start();
            }
        }

        #endregion

        #endregion

        #region "Launch Chart"

        /// <summary>
        /// Lets a subscriber fill the contributor master table that the source list dialog
        /// receives.
        /// </summary>
        public delegate void m_objGetSourceList(ref Hashtable f_objIntlContributorMasterHashTable);

        public event m_objGetSourceList m_eventGetSourceList;

        private void m_dgvGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string l_strSortingOrder = "";
                ArrayList l_objArrayList = new ArrayList();
                string l_strSymbol = "";
                string l_strContractName = "";
                // Only double-clicks on data rows in the sDescription column open the source list.
                if (e.RowIndex != -1 && m_dgvGridView.Rows.Count > 0)
                {
                    if ((m_dgvGridView.Columns.Contains("sDescription")) && (m_dgvGridView.Columns[e.ColumnIndex].Name == "sDescription"))
                    {

                        l_strSymbol = m_TPComboBoxSymbol.Text;

                        // No response yet means nothing to show.
                        if (m_objDataSetBKP.Tables.Count == 0)
                        {
                            return;
                        }
                        DataView l_objDtView = m_objDataSetBKP.Tables[0].DefaultView;
                        // The backup view is filtered to the combo's symbol text, for example
                        // "<symbol column>='GOLD'".
                        l_objDtView.RowFilter = CUIConstants.TERMINAL_COLUMN_SYMBOL + "='" + l_strSymbol + "'";
                        // The contract name comes from the clicked row's description, and the sort
                        // order from its commodity-name cell when that column exists.
                        l_strContractName = m_dgvGridView.Rows[e.RowIndex].Cells["sDescription"].Value.ToString().Trim();
                        if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME))
                        {
                            l_strSortingOrder = m_dgvGridView.Rows[e.RowIndex].Cells[CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME].Value.ToString().Trim();
                        }
                        Hashtable l_objIntlContributorMasterHashTable = new Hashtable();

                        m_dtSourceInfo.Clear();

                        // Without a subscriber the table stays empty and the dialog receives it
                        // empty.
                        if (m_eventGetSourceList != null)
                        {
                            m_eventGetSourceList(ref l_objIntlContributorMasterHashTable);
                        }
                        // A 1000 by 600 modal dialog centred on screen; its request event is
                        // routed through l_objfrmCommoditySourceList_m_objEventProcessRequest to
                        // RaiseBaseEvent, and it is disposed once closed.
                        CFrmIntlSpotSourceList l_objfrmCommoditySourceList = new CFrmIntlSpotSourceList(l_strContractName, l_strSortingOrder, l_objIntlContributorMasterHashTable);
                        l_objfrmCommoditySourceList.StartPosition = FormStartPosition.CenterScreen;
                        l_objfrmCommoditySourceList.Height = 600;
                        l_objfrmCommoditySourceList.Width = 1000;
                        l_objfrmCommoditySourceList.m_objEventProcessRequest += new CFrmIntlSpotSourceList.m_objProcessRequest(l_objfrmCommoditySourceList_m_objEventProcessRequest);
                        l_objfrmCommoditySourceList.TopMost = true;
                        l_objfrmCommoditySourceList.ShowDialog();
                        l_objfrmCommoditySourceList.Dispose();
                    }

                }
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellContentDoubleClick()", f_objException.Message, (int)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_FATAL);
            }
        }

        void l_objfrmCommoditySourceList_m_objEventProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet)
        {
            // The parameter named m_objDataSet hides the field, so the dialog's own data set is
            // filled rather than this window's.
            RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
        }

        private void m_dgvGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A hand cursor marks the column that opens the source list. Moves over the row
                // header give a column index of -1, which throws and is logged as non-fatal.
                if (m_dgvGridView.Columns[e.ColumnIndex].Name == "sDescription")
                {
                    m_dgvGridView.Cursor = Cursors.Hand;
                }
                else
                {
                    m_dgvGridView.Cursor = Cursors.Default;
                }
            }
            catch (Exception f_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellMouseMove()", f_objException.Message, (int)TickerPlant_Common.CENUM_ERRORLOGTYPE.ERRORLOGTYPE_NONFATAL);
            }
        }
        #endregion

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typed keys search the sDescription column; any error is ignored.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "sDescription");
            }
            catch (Exception)
            {

            }

        }

        private void CFrmMarketReport_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Becoming visible again sends a fresh request and starts the timer; hiding stops
                // the timer so a hidden window does not refresh. The flag is cleared on every
                // call.
                if (this.Visible)
                {
                    if (!m_bIsVisibilityChanged)
                    {
                        this.FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }
                m_bIsVisibilityChanged = false;
            }
            catch (Exception)
            {
            }
        }


    }

}
