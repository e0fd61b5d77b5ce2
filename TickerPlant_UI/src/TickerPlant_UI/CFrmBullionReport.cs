/*
 * Shows a self-refreshing bullion report grid, filtered by an underlying and a source chosen in
 * two combo boxes. SetAttributes runs from Load unless a workspace is being restored. It builds
 * the columns and visual settings, seeds both combos with ALL and sends a first request whose
 * filter asks for the combo lists; that reply fills the combos, clears m_bIsFirstTime and sends
 * the data request. FormAndProcessRequest builds each request from FillFilterCriteria. The
 * ProcessFunctionAsync override fills m_objDataSet, or m_objDataSetSource for a detail request,
 * under a lock. The CallBackOnMainThread override then binds the table, updates the title with the
 * last update time and restarts the refresh timer, whose tick stops the timer and sends the next
 * request; double-clicking a Description cell sends a detail request whose reply opens a
 * CFrmBullionReportDetail dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using FennoRel;


namespace TickerPlant_UI
{
    public partial class CFrmBullionReport: frmUIBaseAsync
    {
        // The refresh timer that m_objRefreshTimer_Tick handles (no piece of the window declared it).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        object m_nLockVar = new object();
        private Int32 m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// Used as the form name in every CErrorLog.WriteLog call except the key-down, copy and cut
        /// handlers, which pass the literal class name instead.
        /// </summary>
        public string m_strFormName = "CFrmBullionReport";
        /// <summary>
        /// Scratch list for the market-watch export: it is cleared before the distinct row keys are
        /// collected and again after the event fires, so it holds nothing between exports.
        /// </summary>
        private System.Collections.ArrayList m_objKeyArrayList = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_objArrayKeyCollection = new System.Collections.ArrayList();
        private string l_strInstrumentType = "";
        /// <summary>
        /// Suffix of the form " LUT : &lt;time&gt;" built by CallBackOnMainThread and appended to
        /// the title, the Tag and the Excel header; it stays empty until a data reply carries a
        /// MaxTimeStamp column.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Stays -1 until a data reply has a non-empty MaxTimeStamp, then holds the last such value
        /// converted to Int64.
        /// </summary>
        private Int64 m_nLastUpdateTime = -1;
        // Constants
        private const string COMMODITY_BULLION_REPORT = "Commodity - Bullion Report ";
        /// <summary>
        /// First item of both combo boxes; FillUnderLyingComboBox adds it before the first reply
        /// appends the names, so index 0 holds it.
        /// </summary>
        private const String COMBO_BOX_DEFAULT_ALL = "ALL";
        /// <summary>
        /// Operation code sent under tag 1129 by FillFilterCriteria while m_bIsFirstTime is set;
        /// CallBackOnMainThread reads that reply as the two combo lists.
        /// </summary>
        private const String OPERATION_CODE_FILL_COMBO = "0";
        /// <summary>
        /// Operation code for a regular refresh, sent when neither the first-time flag nor the
        /// detail flag is set; table 0 of the reply is bound to the grid.
        /// </summary>
        private const String OPERATION_CODE_FILL_DATA = "1";
        /// <summary>
        /// Operation code for the detail request started by a Description double-click; the reply
        /// goes to m_objDataSetSource.
        /// </summary>
        private const String OPERATION_CODE_FILL_SOURCE = "2";
        // Objects
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Receives the detail reply; CallBackOnMainThread reads it under its own lock and hands it
        /// to the detail dialog.
        /// </summary>
        private DataSet m_objDataSetSource = new DataSet();

        // State
        private bool m_bIsFirstTime;
        /// <summary>
        /// Set by a Description double-click and read by FillFilterCriteria, ProcessFunctionAsync
        /// and CallBackOnMainThread, which clears it, so it covers one request.
        /// </summary>
        private bool m_bIsDetailForm;
        /// <summary>
        /// Rebuilt by each FormAndProcessRequest call and read by ProcessFunctionAsync, so the
        /// request formed last is the one fetched.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Select Fields dialog; recreated on each menu click and disposed after its modal run.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Last font size set by the zoom buttons, rounded to a whole number.
        /// </summary>
        private int m_nCurrentFont;

        // Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Label m_LabelUnderlying;
        /// <summary>
        /// This combo's SelectedIndexChanged is wired to m_TPComboBoxExchange_SelectedIndexChanged.
        /// </summary>
        private FennoRel.CTickerPlantComboBox m_TPComboBoxUnderlying;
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
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGridView;
        /// <summary>
        /// Editable heading above the body; CharacterCasing.Upper makes its text upper case, which
        /// the placeholder checks in its handlers rely on.
        /// </summary>
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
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
        private System.Windows.Forms.Label m_LabelSource;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxSource;
        // default construstor

        #region CONSTRUCTOR
        public CFrmBullionReport()
        {
            // InitializeComponent must run before the try block, which reads m_dgvGridView and the
            // designed layout.
            InitializeComponent();
            try
            {
                // Replaces the designed client size with the width and height held in the base
                // class.
                Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, false, false);
                // Records the grid's top offset in the base field m_nGridViewStartYLocation.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objFormSize = Size;
                // This only wires the tick handler and the interval; the timer is first started by
                // CallBackOnMainThread once the combo lists arrive.
                StartRefreshTimer();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmBullionReport()", ex.Message, (short)3);
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// form release the rest.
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
        /// Designer layout: a label panel docked at the top holds the heading text box, and a body
        /// panel holds the header panel (zoom buttons and both combos) above the fill-docked grid;
        /// it also wires the control handlers used below, while the context menu is attached later
        /// by SetAttributes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmBullionReport));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelSource = new System.Windows.Forms.Label();
            this.m_TPComboBoxSource = new FennoRel.CTickerPlantComboBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_LabelUnderlying = new System.Windows.Forms.Label();
            this.m_TPComboBoxUnderlying = new FennoRel.CTickerPlantComboBox();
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
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_LabelSource);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxSource);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelUnderlying);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxUnderlying);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(854, 32);
            this.m_PanelHeader.TabIndex = 14;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_LabelSource
            // 
            this.m_LabelSource.AutoSize = true;
            this.m_LabelSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSource.Location = new System.Drawing.Point(205, 10);
            this.m_LabelSource.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelSource.Name = "m_LabelSource";
            this.m_LabelSource.Size = new System.Drawing.Size(47, 13);
            this.m_LabelSource.TabIndex = 16;
            this.m_LabelSource.Text = "Source :";
            // 
            // m_TPComboBoxSource
            // 
            this.m_TPComboBoxSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxSource.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxSource.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxSource.FormattingEnabled = true;
            this.m_TPComboBoxSource.Location = new System.Drawing.Point(253, 6);
            this.m_TPComboBoxSource.Name = "m_TPComboBoxSource";
            this.m_TPComboBoxSource.Size = new System.Drawing.Size(154, 21);
            this.m_TPComboBoxSource.TabIndex = 17;
            this.m_TPComboBoxSource.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxSource_SelectedIndexChanged);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 15;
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
            this.m_btnZoomIn.TabIndex = 14;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_LabelUnderlying
            // 
            this.m_LabelUnderlying.AutoSize = true;
            this.m_LabelUnderlying.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelUnderlying.Location = new System.Drawing.Point(64, 10);
            this.m_LabelUnderlying.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelUnderlying.Name = "m_LabelUnderlying";
            this.m_LabelUnderlying.Size = new System.Drawing.Size(63, 13);
            this.m_LabelUnderlying.TabIndex = 3;
            this.m_LabelUnderlying.Text = "Underlying :";
            // 
            // m_TPComboBoxUnderlying
            // 
            this.m_TPComboBoxUnderlying.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxUnderlying.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxUnderlying.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxUnderlying.FormattingEnabled = true;
            this.m_TPComboBoxUnderlying.Location = new System.Drawing.Point(128, 6);
            this.m_TPComboBoxUnderlying.Name = "m_TPComboBoxUnderlying";
            this.m_TPComboBoxUnderlying.Size = new System.Drawing.Size(74, 21);
            this.m_TPComboBoxUnderlying.TabIndex = 4;
            this.m_TPComboBoxUnderlying.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(854, 261);
            this.m_dgvGridView.TabIndex = 15;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridView_CellMouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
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
            this.m_ToolStripMenuItemChart.Visible = false;
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            this.m_ToolStripMenuItemExportToMarketWatch.Visible = false;
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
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
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(199, 22);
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
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(854, 23);
            this.m_PanelLabel.TabIndex = 16;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(854, 27);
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
            this.m_PanelBody.Size = new System.Drawing.Size(854, 293);
            this.m_PanelBody.TabIndex = 17;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(854, 261);
            this.m_PanelGridView.TabIndex = 18;
            // 
            // CFrmBullionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 316);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmBullionReport";
            this.Text = "Commodity - Bullion Report";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmBullionReport_FormClosed);
            this.Load += new System.EventHandler(this.CFrmBullionReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmBullionReport_KeyDown);
            this.VisibleChanged += new System.EventHandler(this.CFrmBullionReport_VisibleChanged);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Event

        /// <summary>
        /// Public events for handing rows to a market watch or a chart; subscribers receive the
        /// arguments given by the delegates below.
        /// </summary>
        public event m_objApplyToMarketWatch m_eventApplyToMarketWatch;
        public event m_objApplyChart m_eventApplyChart;
        /// <summary>
        /// Receives the collected row keys.
        /// </summary>
        public delegate void m_objApplyToMarketWatch(System.Collections.ArrayList f_objArrayKeyCollection);
        /// <summary>
        /// Receives a message type, a view type, the selected key and a chart title.
        /// </summary>
        public delegate void m_objApplyChart(int f_nMsgType, string f_strViewType, string f_strSelectedKey, string f_strChartTitle);
        #endregion

        #region Form Events

        /// <summary>
        /// Stops refreshing when the form closes, so no later tick sends a request.
        /// </summary>
        public void CFrmBullionReport_FormClosed(Object sender, FormClosedEventArgs e)
        {
            StopRefreshTimer();
        }

        /// <summary>
        /// Runs SetAttributes for a fresh form; a form restored from a workspace keeps its state,
        /// and if it was maximised its restore size and location are reset to the defaults.
        /// </summary>
        private void CFrmBullionReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Makes the next VisibleChanged skip its request; on a fresh form, SetAttributes
                // below already sends the first one.
                m_bIsFormLoading = true;
                m_objFormSize = Size;
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    // A maximised workspace form gets the default size and location as the values
                    // to restore to.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmBullionReport_Load()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these shortcuts reach the form before the focused
        /// control.
        /// </summary>
        private void CFrmBullionReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form; the checks below still run, but none of them can match
                // Escape.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                // Ctrl with the main-keyboard plus key or the keypad Add key zooms in, and the
                // return skips the zoom-out check.
                if ((e.Control && e.KeyCode == Keys.Oemplus) || (e.Control && e.KeyCode == Keys.Add))
                {
                    m_btnZoomIn_Click(sender, e);
                    return;
                }
                if ((e.Control && e.KeyCode == Keys.OemMinus) || (e.Control && e.KeyCode == Keys.Subtract))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmBullionReport", "CFrmBullionReport_KeyDown()", exception.Message, (short)1);
            }
        }

        /// <summary>
        /// Hiding the form stops the refresh timer; showing it again sends a request at once, and
        /// the reply to that request restarts the timer.
        /// </summary>
        private void CFrmBullionReport_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    if (!m_bIsFormLoading)
                    {
                        FormAndProcessRequest();
                    }
                }
                else
                {
                    // The timer is not restarted here when the form reappears; the reply to the
                    // request sent on showing restarts it.
                    m_objRefreshTimer.Stop();
                }
                // Cleared on every visibility change, so only the first change after Load is
                // skipped.
                m_bIsFormLoading = false;
            }
            catch (Exception)
            {
            }
        }
        private void StopRefreshTimer()
        {
            m_objRefreshTimer.Stop();
        }
        private void StartRefreshTimer()
        {
            try
            {
                // Each call adds the handler again, so a second call would make every tick run the
                // request twice; the constructor is the only caller.
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);

                // The base constant LORVADEX_REFRESH_TIMER_FREQUENCY is converted to an Int32 in
                // milliseconds, the unit Timer.Interval uses; a value that does not convert lands
                // in the catch and leaves the interval unchanged.
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Stops the timer before requesting, so the next tick waits until CallBackOnMainThread
        /// starts the timer again after the reply.
        /// </summary>
        void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                StopRefreshTimer();


                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", ex.Message, (short)3);
            }
        }
        #endregion

        #region Base Functions
        /// <summary>
        /// Function to update column profile
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid columns from a column profile; with AutoGenerateColumns off, a
            // table bound later shows only these columns, in this order.
            try
            {
                // Removing existing columns
                m_dgvGridView.Columns.Clear();

                // Setting flag for column creation
                m_dgvGridView.AutoGenerateColumns = false;

                // Adds only the first m_nNoOfSelectedColumns entries of m_objColumnAttr, in order,
                // so grid column i matches attribute entry i.
                for (Int32 i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // Column name and header text are decoded from ASCII byte arrays; the name
                    // also becomes the DataPropertyName, so it must equal a column name of the
                    // bound table for its cells to fill.
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                                              Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    // Width and the alignment shared by the cells and the header both come from
                    // the same attribute entry.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    // With sorting disallowed, each added column is made NotSortable; Columns[i]
                    // is the column just added because the list was cleared first.
                    if (m_bIsSortingAllowed == false)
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
        /// Checking Float remembers the location, detaches the form from its MDI parent and calls
        /// FloatChildWindow(true); unchecking restores that location and calls
        /// FloatChildWindow(false).
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objFloatLocation = Location;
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Showing the title restores the control box and sets the caption from Tag, which
        /// SetAttributes and CallBackOnMainThread fill with the report name plus the last update
        /// time; a null Tag throws into the catch.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    ControlBox = true;
                    Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }

                // The size saved in m_objFormSize, last recorded when the context menu opened, is
                // reapplied after the caption and control box change.
                Size = m_objFormSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Shows or hides the header panel with the combos and zoom buttons, and records the choice
        /// in m_bIsHeaderVisible.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked)
            {
                m_PanelHeader.Visible = true; ;
                m_bIsHeaderVisible = true;
            }
            else
            {

                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        /// <summary>
        /// Snapshots the grid's current columns into m_objColumnInfo, loads the default profile for
        /// this form's Name and shows the Select Fields dialog modally; the user's choice comes
        /// back through m_objFrmUISelectFields_m_eventApplySelectFields.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                // Getting default field information
                CUIColumnInfo l_objSelectedFields = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objSelectedFields);
                m_objColumnInfo = l_objSelectedFields;

                CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objDefaultColumnInfo, this.Name);

                // Creating object of the form
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);

                // Show the form
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                // Disposed right after ShowDialog returns, because a form shown modally is not
                // disposed when it closes.
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Saves the grid's current column layout under this form's Name; the menu item for it is
        /// created hidden.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // Getting default field information
                CUIColumnInfo l_objSelectedFields = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objSelectedFields);
                m_objColumnInfo = l_objSelectedFields;

                // Writing xml
                WriteXmlUISettings(this.Name, m_objColumnInfo);

                TickerPlant_Common.CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Applies a profile chosen in Select Fields: it rebuilds the columns, rebinds table 0 when
        /// data exists, and hides the internal key and chart columns again if the new profile
        /// includes them.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;

                UpdateColumnProfileInGridView(m_objColumnInfo);

                // With no table yet, the grid stays unbound until the next data reply binds it.
                if (m_objDataSet.Tables.Count != 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    m_dgvGridView.Refresh();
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
        /// Exports the grid with a header chaining the report name, both filters and the last
        /// update time; with both combos on ALL it reads "Commodity - Bullion Report  &gt;&gt;
        /// Underlying : ALL &gt;&gt; Source : ALL &gt;&gt; " followed by the LUT text.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OpenExcelForCsvvString(m_dgvGridView, this, COMMODITY_BULLION_REPORT, COMMODITY_BULLION_REPORT + " >> "
                                   + m_LabelUnderlying.Text + " " + m_TPComboBoxUnderlying.Text + " >> "
                                   + m_LabelSource.Text + " " + m_TPComboBoxSource.Text + " >> "
                                   + m_strLastUpdateTime, "");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Opens the visual settings dialog pre-filled from the grid and the label;
        /// m_objVisualSettings_SetNewVisualSettings applies the result.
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

                    // bring to top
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
        /// Applies a stored settings structure during setup; unlike
        /// m_objVisualSettings_SetNewVisualSettings, it falls back to defaults for empty label
        /// colors or a missing label font, and leaves the header colors alone when they are empty.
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
                Font m_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = m_Font;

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


                // A null label font name or a size of zero selects Tahoma 12 bold, the designer's
                // label font; FontStyle value 1 is Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font m_Label_Font = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = m_Label_Font;
                }
                else
                {
                    Font m_Label_Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = m_Label_Font;
                }

               if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty)) {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty)) {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The label panel takes the text box height, which follows the font just set.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Captures the grid and label appearance for the dialog; if a read throws, the partly
        /// filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSetting = new CVisualSettingStructure();
            try
            {
                l_objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                // The font size is read from DefaultCellStyle, the value the zoom buttons change,
                // while the name and style come from the grid font.
                l_objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;

                l_objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;

                l_objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (short)3);
            }

            return l_objVisualSetting;
        }

        /// <summary>
        /// Applies the dialog's settings to rows, headers and label, stores them as
        /// m_objVisualSettingWorkSpace and closes the dialog; when f_bSave is true it also writes
        /// them to XML under this form's Name.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, Boolean f_bSave)
        {
            try
            {
                // Set the new visual settings
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font m_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = m_Font;
                // The same font goes to the grid, its default cell style and the header style, so
                // all three stay in step.
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // Kept for the label's LostFocus colors and for the zoom buttons' font size.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                m_objVisualSettings.Close();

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
        /// Enlarges the grid font by 2 points when the rounded size is 20 or less, so the largest
        /// result is 22; a size of 8.25 rounds to 8 and becomes 10.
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
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    // Keeps the font size in the workspace settings in step with the zoomed grid.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Shrinks the font by 2 points only when the rounded size is 10 or more, so the smallest
        /// result is 8; at 9 or 8.25 nothing changes.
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
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Selects the whole placeholder so that typing replaces it, and switches to menu colors
        /// while the heading is being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {

            // Compared with the upper-cased placeholder because the box upper-cases its text.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }

            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// Enter sends focus to the body panel; any other key first clears the placeholder, so the
        /// typed character starts a new heading.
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
        /// Restores the label colors from the workspace settings; if m_objVisualSettingWorkSpace is
        /// null, the access throws into the catch and the menu colors stay.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Mirrors the heading into the base field m_strLabel, which SetAttributes writes back into
        /// the box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Sets menu item state each time the menu opens and on right-clicks: Excel export needs
        /// the user privilege, at least one row, more than three columns and the
        /// CUIFunctions.ExportToExcel switch.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {

            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                // Market-watch export and chart are disabled only on this path; both items are
                // also created hidden.
                m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                m_ToolStripMenuItemChart.Enabled = false;
                if (CUIFunctions.ExportToExcel == true)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
            }
            // Records the size on every opening; the title toggle later reapplies it.
            m_objFormSize = Size;
        }

        /// <summary>
        /// Clicking the header raises the form above its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// Applies one scroll bar mode to the grid and to the base ScrollBars property, then checks
        /// only the matching submenu item.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;

            // All four items are unchecked first; the default case below leaves them all
            // unchecked.
            foreach (ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                item.Checked = false;
            }

            // Stored in the base property, so SetAttributes can reapply it through
            // SetScrollBars(ScrollBars).
            ScrollBars = f_objScrollBar;
            switch (f_objScrollBar)
            {
                case System.Windows.Forms.ScrollBars.Both:
                    m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    break;
                case System.Windows.Forms.ScrollBars.None:
                    m_ToolStripMenuItemScrollBarNone.Checked = true;
                    break;
                case System.Windows.Forms.ScrollBars.Horizontal:
                    m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    break;
                case System.Windows.Forms.ScrollBars.Vertical:
                    m_ToolStripMenuItemScrollBarVertical.Checked = true;
                    break;
                default:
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
        /// Shows or hides the heading panel and records the choice in m_bIsLabelVisible.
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

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimises the form and records the state as minimised and not maximised.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (m_bMinimize != true)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// Maximises through the base Maximise helper and records the state as maximised and not
        /// minimised.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize != true)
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
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// After a workspace load, the first restore returns to the default size and location and
        /// clears m_bCheckWorkSpaceLoad. Later, a minimised form that is not maximised is
        /// maximised, and a maximised form returns to m_objRestoreSize and m_objLocation; otherwise
        /// nothing changes.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad == true)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (m_bMaximize != true)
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
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Passes this form to the base copy event.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBullionReport", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Passes this form to the base cut event.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBullionReport", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (short)1);
            }
        }

        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Collects the distinct values of the hidden Key column in grid order, lets
        /// CUIFunctions.InsertMsgCode adjust the list by reference, then passes it to
        /// fireEventExportToMarketWatch.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid sends nothing.
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }

                m_objKeyArrayList.Clear();

                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    // The Contains check keeps duplicates out, so two rows with the same key add
                    // it once; a grid without a Key column throws into the catch.
                    if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value))
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
                    }
                }

                // The list may be changed in place by this call before the event receives it.
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);

                m_objKeyArrayList.Clear();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", Ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Shows a print preview headed by the Tag text, then the selected underlying and source,
        /// such as "Underlying : ALL &gt;&gt; Source : ALL" on the second line; a combo without a
        /// selection throws into the catch.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints the form before the preview is built.
                this.Refresh();

                string l_PrintDetails = this.Tag + "\n";

                l_PrintDetails = l_PrintDetails + m_LabelUnderlying.Text + " " + m_TPComboBoxUnderlying.SelectedItem.ToString() + " >> " + m_LabelSource.Text + " " + m_TPComboBoxSource.SelectedItem.ToString();

                SetPrinterParameters(m_dgvGridView, this.Tag + "", l_PrintDetails);

                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Builds the same header as the preview and sends the grid straight to the printer.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string l_PrintDetails = this.Tag + "\n";

                l_PrintDetails = l_PrintDetails + m_LabelUnderlying.Text + " " + m_TPComboBoxUnderlying.SelectedItem.ToString() + " >> " + m_LabelSource.Text + " " + m_TPComboBoxSource.SelectedItem.ToString();

                SetPrinterParameters(m_dgvGridView, this.Tag + "", l_PrintDetails);

                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// A right-click refreshes the context menu items and selects the cell under the pointer
        /// before the menu shows.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Called with null arguments, which the opening handler does not read.
                    m_ContextMenuStrip_Opening(null, null);

                    DataGridView.HitTestInfo l_iHitTestInformation = m_dgvGridView.HitTest(e.X, e.Y);

                    if (l_iHitTestInformation.RowIndex >= 0 && l_iHitTestInformation.ColumnIndex >= 0)
                    {
                        // A row hit on the header column has ColumnIndex -1 and selects nothing.
                        m_dgvGridView[l_iHitTestInformation.ColumnIndex, l_iHitTestInformation.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Only moves with the left button held go on to the base m_DgvControl_MouseMove.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }

        /// <summary>
        /// Re-reads the grid's column layout into m_objColumnInfo after a column is moved, so a
        /// later save or Select Fields run sees the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Getting default field information
                CUIColumnInfo l_objSelectedFields = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objSelectedFields);
                m_objColumnInfo = l_objSelectedFields;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Typed characters are passed to the grid search over the commodity name column; any error
        /// is ignored.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TickerPlant_Common.CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, TERMINAL_COLUMN_COMMODITY_NAME);
            }
            catch (Exception)
            {

            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// Stores the new width in the m_objColumnInfo entry at the column's display index; a
        /// missing profile or an index out of range is logged.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, (short)3);
            }
        }

        #endregion

        #region Data Handling

        /// <summary>
        /// Function to set attributes on form 
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Marks the first request: its filter asks for the combo lists, and its reply is
                // read as combo data, not grid rows.
                m_bIsFirstTime = true;
                // Tag holds the bare title until a data reply appends the update time.
                this.Tag = COMMODITY_BULLION_REPORT;

                // No profile yet means a fresh form, so the saved column profile for this form's
                // Name is read; an existing profile means a workspace restore, which is flagged
                // for the Restore menu.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bCheckWorkSpaceLoad = true;
                }

                // Columns must exist before any table is bound, since AutoGenerateColumns is
                // turned off inside this call.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // Where a stored value differs from the designer's, setting Checked fires
                // CheckedChanged, which applies the stored header, title or float state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // Attaches the designer's context menu to the whole form.
                ContextMenuStrip = m_ContextMenuStrip;

                // With VisualSettings set, the workspace structure is applied; otherwise the saved
                // settings for this form's Name are read and become the workspace structure.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objSetVisualSettinginWorkSpace = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objSetVisualSettinginWorkSpace);
                }
                else
                {

                    m_objVisualSetting = new CVisualSettingStructure();

                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);

                    // * CRITICAL
                    // Set the new workspace visual settings
                    m_objVisualSettingWorkSpace = m_objVisualSetting;

                    SetVisualSetting(m_objVisualSetting);
                }

                // Seeding both combos fires their SelectedIndexChanged handlers, which return
                // early because m_bIsFirstTime is set.
                FillUnderLyingComboBox();

                // First request; its reply fills the combos and sends the data request.
                FormAndProcessRequest();

                // Reapplies the stored scroll bar mode and ticks its menu item.
                SetScrollBars(ScrollBars);

                // Restores the heading saved in m_strLabel; the TextChanged handler then writes
                // the same text back.
                m_TxtBoxLabel.Text = m_strLabel;

                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Adds ALL to both combos and selects it, so the first filter sends ALL for both
        /// underlying and source.
        /// </summary>
        public void FillUnderLyingComboBox()
        {
            m_TPComboBoxUnderlying.Items.Add(COMBO_BOX_DEFAULT_ALL);
            m_TPComboBoxSource.Items.Add(COMBO_BOX_DEFAULT_ALL);
            m_TPComboBoxUnderlying.SelectedIndex = 0;
            m_TPComboBoxSource.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds a fresh request with message code TERMINAL_BULLION_REPORT, segment 47, instrument
        /// type 8 and the current filter, then starts it through ProcessWebRequest; a failed filter
        /// aborts without sending.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                m_stRequestStructure = new tagInfoFeedRequestStructure();

                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_BULLION_REPORT);
                m_stRequestStructure.l_nSegmentId = 47;
                m_stRequestStructure.l_nInstrumentType = 8;

                String l_strFiterCriteria = "";

                Int32 l_nOption;
                l_nOption = FillFilterCriteria(ref l_strFiterCriteria);

                // -1 comes only from the catch in FillFilterCriteria.
                if (l_nOption == -1)
                {
                    return;
                }

                // The filter travels as ASCII bytes.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFiterCriteria);

                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", e.Message, (short)3);
            }
        }

        /// <summary>
        /// Function to fill Filter Criteria
        /// </summary>
        private short FillFilterCriteria(ref String f_strFilter)
        {
            // Builds a pipe-delimited tag=value string; with both combos on ALL, the first request
            // yields "|1221=<offset>|1234=ALL|1235=ALL|1129=0|".
            try
            {
                string l_strFilter = "";
                string l_strUnderlying = " ";
                string l_strSource = " ";

                // The combo texts replace the single-space defaults and are also stored in the
                // base m_stFilterCriteria.
                if (m_TPComboBoxUnderlying.Text != null)
                {
                    l_strUnderlying = m_TPComboBoxUnderlying.Text.ToString();
                }
                if (m_TPComboBoxSource.Text != null)
                {
                    l_strSource = m_TPComboBoxSource.Text.ToString();
                }
                m_stFilterCriteria.m_strSymbol = l_strUnderlying;
                m_stFilterCriteria.m_strSource = l_strSource;

                l_strFilter = l_strFilter + '|';

                // Sending time zone offset
                l_strFilter = l_strFilter + 1221 + "=" + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;

                // The first-time case takes priority over the detail case; a detail request sends
                // the double-clicked row's symbol as the underlying, but still the source combo's
                // text.
                if (m_bIsFirstTime)
                {
                    l_strFilter = l_strFilter + '|' + 1234 + "=" + l_strUnderlying + '|' + 1235 + "=" + l_strSource + '|' + 1129 + "=" + OPERATION_CODE_FILL_COMBO;
                }
                else if (m_bIsDetailForm)
                {
                    l_strFilter = l_strFilter + '|' + 1234 + "=" + m_strUnderlyingForDetail + '|' + 1235 + "=" + l_strSource + '|' + 1129 + "=" + OPERATION_CODE_FILL_SOURCE;
                }
                else
                {
                    l_strFilter = l_strFilter + '|' + 1234 + "=" + l_strUnderlying + '|' + 1235 + "=" + l_strSource + '|' + 1129 + "=" + OPERATION_CODE_FILL_DATA;
                }
                l_strFilter = l_strFilter + '|';

                f_strFilter = l_strFilter;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", ex.Message, (short)1);
                // Returning -1 makes FormAndProcessRequest skip the request.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Handler of the underlying combo: it clears the base filter criteria unless a workspace
        /// is loading, then requests fresh data unless the first reply is still pending.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CheckWorkSpaceLoad == false)
                {
                    ResetFilterCriteria();
                }

                // Selections made while the combos are seeded or filled end here without a
                // request.
                if (m_bIsFirstTime == true)
                {
                    return;
                }

                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Same steps as the underlying combo, for the source combo.
        /// </summary>
        private void m_TPComboBoxSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CheckWorkSpaceLoad == false)
                {
                    ResetFilterCriteria();
                }

                if (m_bIsFirstTime == true)
                {
                    return;
                }

                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxSource_SelectedIndexChanged()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Function to process Web Request
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // While the first request is pending, the base m_PanelFront is made visible.
                if (m_bIsFirstTime)
                {
                    m_PanelFront.Visible = true;
                }

                // The internal key and chart columns are hidden again before each request, in case
                // the grid has been rebuilt.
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
        /// Fetches the reply through RaiseBaseEvent into the dataset the current mode uses, holding
        /// the m_objDataSet lock that CallBackOnMainThread also takes before reading the data.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                // Detail replies go to m_objDataSetSource and leave the grid's dataset untouched.
                if (m_bIsDetailForm)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetSource);
                }
                else
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                    // Create Chart Key
                    if (m_objDataSet.Tables.Count > 0 && !m_bIsFirstTime)
                    {
                        // The first reply holds the combo lists, not prices, so chart keys are
                        // added only to later replies.
                        CreateChartKey();
                    }
                }
            }
        }

        /// <summary>
        /// "" gives 0 and "12.5" gives 12.5; other text is parsed by Convert.ToDecimal in the
        /// current culture and throws when it is not a number.
        /// </summary>
        private static decimal ToDecimalOrZero(string f_strValue)
        {
            // An empty cell text counts as zero; any other text is converted as before.
            return string.IsNullOrEmpty(f_strValue) ? 0 : Convert.ToDecimal(f_strValue);
        }

        /// <summary>
        /// Adds hidden Key, SymbolForChart and SeriesForChart columns to table 0, fills them for
        /// each row, then blanks zero price fields.
        /// </summary>
        private void CreateChartKey()
        {
            try
            {
                Int32 l_NSSourceFeedToken = 0;
                Int32 l_SourceFeedToken = 0;
                Int32 l_InstrumentType = 0;
                string l_strKey = "";

                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // The three columns are added only when missing, so a table that already has
                    // them keeps them.
                    if (m_objDataSet.Tables[0].Columns.Contains("Key") == false)
                    {
                        m_objDataSet.Tables[0].Columns.Add("Key");
                    }

                    if (m_objDataSet.Tables[0].Columns.Contains("SymbolForChart") == false)
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                    }

                    if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart") == false)
                    {
                        m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                    }

                    string l_strUnderlying = "";

                    // l_strUnderlying and the feed tokens are declared outside the loop, so a row
                    // whose column is missing keeps the previous row's value.
                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {

                        if (m_objDataSet.Tables[0].Columns.Contains("Underlying"))
                        {
                            l_strUnderlying = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["Underlying"]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_FTCODE))
                        {
                            l_SourceFeedToken = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_FTCODE]);
                        }

                        // The key is built with 47 and 8, the same segment and instrument values
                        // the request sends.
                        l_SourceFeedToken = 47;
                        l_InstrumentType = 8;

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                        {
                            l_NSSourceFeedToken = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                        }

                        // CreateKey writes the key into l_strKey; a -1 return stops the loop and
                        // leaves later rows without keys.
                        if (CGeneralFeedTouchlineDetail.CreateKey(l_SourceFeedToken, l_InstrumentType, l_NSSourceFeedToken, Encoding.ASCII.GetBytes(l_strUnderlying), ref l_strKey) == -1)
                        {
                            return;
                        }
                        m_objDataSet.Tables[0].Rows[i]["Key"] = l_strKey;
                        m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = l_strUnderlying;
                        // An underlying X gives the series text "MoneyMkt X".
                        m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = "MoneyMkt " + l_strUnderlying;


                        // Zero prices are blanked to DBNull so the grid shows an empty cell rather
                        // than 0; an empty or DBNull cell counts as zero, while a non-numeric
                        // cell throws, which drops to the catch and leaves later rows
                        // unprocessed.
                        if ((ToDecimalOrZero(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_BEST_BUY_PRICE].ToString())) == (new decimal(0))
                            || ((Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_BEST_BUY_PRICE].ToString())) == ("0"))
                            || m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_BEST_BUY_PRICE].ToString() == null)
                        {
                            m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_BEST_BUY_PRICE] = DBNull.Value;
                        }

                        if ((ToDecimalOrZero(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_BEST_SELL_PRICE].ToString())) == (new decimal(0))
                            || ((Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_BEST_SELL_PRICE].ToString())) == ("0"))
                            || m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_BEST_SELL_PRICE].ToString() == null)
                        {
                            m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_BEST_SELL_PRICE] = DBNull.Value;
                        }

                        if ((ToDecimalOrZero(m_objDataSet.Tables[0].Rows[i]["LastTradedPrice"].ToString())) == (new decimal(0))
                            || ((Convert.ToString(m_objDataSet.Tables[0].Rows[i]["LastTradedPrice"].ToString())) == ("0"))
                            || m_objDataSet.Tables[0].Rows[i]["LastTradedPrice"].ToString() == null)
                        {
                            m_objDataSet.Tables[0].Rows[i]["LastTradedPrice"] = DBNull.Value;
                        }

                        if ((ToDecimalOrZero(m_objDataSet.Tables[0].Rows[i]["PreviousClosePrice"].ToString())) == (new decimal(0))
                            || ((Convert.ToString(m_objDataSet.Tables[0].Rows[i]["PreviousClosePrice"].ToString())) == ("0"))
                            || m_objDataSet.Tables[0].Rows[i]["PreviousClosePrice"].ToString() == null)
                        {
                            m_objDataSet.Tables[0].Rows[i]["PreviousClosePrice"] = DBNull.Value;
                        }

                        if ((ToDecimalOrZero(m_objDataSet.Tables[0].Rows[i]["NetChange"].ToString())) == (new decimal(0))
                            || ((Convert.ToString(m_objDataSet.Tables[0].Rows[i]["NetChange"].ToString())) == ("0"))
                            || m_objDataSet.Tables[0].Rows[i]["NetChange"].ToString() == null)
                        {
                            m_objDataSet.Tables[0].Rows[i]["NetChange"] = DBNull.Value;
                        }

                        if ((ToDecimalOrZero(m_objDataSet.Tables[0].Rows[i]["PercentChange"].ToString())) == (new decimal(0))
                            || ((Convert.ToString(m_objDataSet.Tables[0].Rows[i]["PercentChange"].ToString())) == ("0"))
                            || m_objDataSet.Tables[0].Rows[i]["PercentChange"].ToString() == null)
                        {
                            m_objDataSet.Tables[0].Rows[i]["PercentChange"] = DBNull.Value;
                        }

                        if ((ToDecimalOrZero(m_objDataSet.Tables[0].Rows[i]["OpenPrice"].ToString())) == (new decimal(0))
                            || ((Convert.ToString(m_objDataSet.Tables[0].Rows[i]["OpenPrice"].ToString())) == ("0"))
                            || m_objDataSet.Tables[0].Rows[i]["OpenPrice"].ToString() == null)
                        {
                            m_objDataSet.Tables[0].Rows[i]["OpenPrice"] = DBNull.Value;
                        }

                        if ((ToDecimalOrZero(m_objDataSet.Tables[0].Rows[i]["HighPrice"].ToString())) == (new decimal(0))
                            || ((Convert.ToString(m_objDataSet.Tables[0].Rows[i]["HighPrice"].ToString())) == ("0"))
                            || m_objDataSet.Tables[0].Rows[i]["HighPrice"].ToString() == null)
                        {
                            m_objDataSet.Tables[0].Rows[i]["HighPrice"] = DBNull.Value;
                        }

                        if ((ToDecimalOrZero(m_objDataSet.Tables[0].Rows[i]["LowPrice"].ToString())) == (new decimal(0))
                            || ((Convert.ToString(m_objDataSet.Tables[0].Rows[i]["LowPrice"].ToString())) == ("0"))
                            || m_objDataSet.Tables[0].Rows[i]["LowPrice"].ToString() == null)
                        {
                            m_objDataSet.Tables[0].Rows[i]["LowPrice"] = DBNull.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", ex.Message, (short)3);
            }
        }


        /// <summary>
        /// Function which executes on the main thread after the web request operations are complete
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // A detail reply opens the detail dialog and skips both the grid update and the
                // timer restart.
                if (m_bIsDetailForm)
                {
                    // Cleared first, so the next request is a normal data request even if the
                    // dialog fails.
                    m_bIsDetailForm = false;

                    if (m_objDataSetSource != null)
                    {
                        lock (m_objDataSetSource)
                        {
                            if (m_objDataSetSource.Tables.Count > 0)
                            {
                                // The dialog receives the row's description, its symbol and the
                                // detail dataset.
                                CFrmBullionReportDetail l_frmBullionReportDetail = new CFrmBullionReportDetail(m_strDescr, m_strUnderlyingForDetail, m_objDataSetSource);
                                l_frmBullionReportDetail.StartPosition = FormStartPosition.CenterScreen;
                                l_frmBullionReportDetail.TopMost = true;
                                // ShowDialog blocks this handler until the dialog closes, and the
                                // m_objDataSetSource lock is held all that time.
                                l_frmBullionReportDetail.ShowDialog();
                                // Returns before the column-hiding steps at the end of the method.
                                return;
                            }
                        }
                    }
                }
                else
                {
                    if (m_objDataSet != null)
                    {
                        lock (m_objDataSet)
                        {
                            if (m_objDataSet.Tables.Count > 0)
                            {
                                // First reply: table 0 holds the underlying names and table 1 the
                                // source names. Table 1 is indexed without checking Tables.Count,
                                // so a reply with a single table throws into the catch, which
                                // logs it and restarts the timer.
                                if (m_bIsFirstTime == true)
                                {
                                    //Filling ComboBox values
                                    Int32 l_nLoop = 0;

                                    if (m_objDataSet.Tables[0] != null)
                                    {
                                        for (l_nLoop = 0; l_nLoop < m_objDataSet.Tables[0].Rows.Count; l_nLoop++)
                                        {
                                            // Names are appended after ALL, which stays at index
                                            // 0.
                                            m_TPComboBoxUnderlying.Items.Add(Convert.ToString(m_objDataSet.Tables[0].Rows[l_nLoop]["sUnderlyingName"]));
                                        }
                                    }

                                    if (m_objDataSet.Tables[1] != null)
                                    {
                                        for (l_nLoop = 0; l_nLoop < m_objDataSet.Tables[1].Rows.Count; l_nLoop++)
                                        {
                                            m_TPComboBoxSource.Items.Add(Convert.ToString(m_objDataSet.Tables[1].Rows[l_nLoop][TERMINAL_COLUMN_SSOURCE]));
                                        }
                                    }
                                    // A non-empty base Symbol or Source is selected by its text;
                                    // otherwise ALL at index 0 is selected.
                                    if (Symbol != "" && Symbol != null)
                                    {
                                        m_TPComboBoxUnderlying.Text = Symbol;
                                    }
                                    else
                                    {
                                        m_TPComboBoxUnderlying.SelectedIndex = 0;
                                    }
                                    if (Source != "" && Source != null)
                                    {
                                        m_TPComboBoxSource.Text = Source;
                                    }
                                    else
                                    {
                                        m_TPComboBoxSource.SelectedIndex = 0;
                                    }
                                    // Cleared only after the combos are set, so their
                                    // SelectedIndexChanged handlers return without requesting.
                                    m_bIsFirstTime = false;

                                    // Sends the first data request, now with operation code 1 and
                                    // the chosen filters.
                                    FormAndProcessRequest();
                                    // The refresh timer starts here for the first time.
                                    m_objRefreshTimer.Start();

                                    return;
                                }
                                else
                                {
                                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                                    {
                                        if (m_objDataSet.Tables.Count > 1)
                                        {
                                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                                            {
                                                if (m_objDataSet.Tables[1].Columns.Count > 0)
                                                {
                                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                                    {
                                                        // MaxTimeStamp is kept only when non-empty, but
                                                        // MaxDateTime is parsed regardless; an empty or
                                                        // missing MaxDateTime throws into the catch
                                                        // before the title is updated.
                                                        if ((Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"])) != ("") && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null)
                                                        {
                                                            m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                                        }
                                                        // MaxDateTime is shifted by the time zone offset in
                                                        // seconds and formatted as day, full month name,
                                                        // year and 24-hour time.
                                                        m_strLastUpdateTime = (Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString())).AddSeconds(TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                        m_strLastUpdateTime = " LUT : " + m_strLastUpdateTime;

                                                        // An offset of zero adds the IST suffix.
                                                        if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                                        {
                                                            m_strLastUpdateTime += " IST";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A second table without MaxTimeStamp clears the
                                                        // time; a reply with no second table, or with no
                                                        // rows in either table, keeps the previous time.
                                                        m_strLastUpdateTime = "";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The title shows the time only when the base IsTitleVisible is true;
                            // Tag always receives it, and the title toggle and printing read Tag.
                            if (IsTitleVisible)
                            {
                                Text = COMMODITY_BULLION_REPORT + m_strLastUpdateTime;
                            }

                            Tag = COMMODITY_BULLION_REPORT + m_strLastUpdateTime;
                        }
                    }
                    // The timer is restarted here, after the first fill, and in the catch
                    // when an exception occurs earlier in this method.
                    m_objRefreshTimer.Start();
                }

                // Keeps the internal key and chart columns hidden after each data reply.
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
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, (short)3);
                // Restarting here keeps the refresh going after a failed reply, because the tick
                // handler stopped the timer before the request.
                m_objRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Returns the fixed window name, whatever Name or Tag hold.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmBullionReport";
        }

        /// <summary>
        /// Blanks every grid cell holding zero; each cell has its own try, so a non-numeric cell is
        /// skipped and the scan goes on.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
            {
                for (int j = 0; j < m_dgvGridView.Columns.Count; j++)
                {
                    try
                    {
                        // Convert.ToDecimal treats a null value as 0, so null cells are also set
                        // to DBNull.
                        if ((Convert.ToDecimal(m_dgvGridView.Rows[i].Cells[j].Value) == (new decimal(0)))
                                || ((Convert.ToString(m_dgvGridView.Rows[i].Cells[j].Value) == ("0")))
                                || m_dgvGridView.Rows[i].Cells[j].Value == null)
                        {
                            m_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }

                }
            }
        }
        #endregion

        /// <summary>
        /// Shows a hand cursor over the Description column, the column whose double-click opens the
        /// detail dialog.
        /// </summary>
        private void m_dgvGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {

            try
            {
                // Over a row header, ColumnIndex is -1 and the indexer throws; the catch logs it.
                if ((m_dgvGridView.Columns[e.ColumnIndex].Name) == ("Description"))
                {
                    m_dgvGridView.Cursor = Cursors.Hand;
                }
                else
                {
                    m_dgvGridView.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellMouseMove()", ex.Message, (short)1);
            }

        }

        /// <summary>
        /// Double-clicking a Description cell records the row's Symbol, Source and Description,
        /// each empty when missing or DBNull, sets the detail flag and sends a detail request.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Double-clicks on headers, where an index is -1, and on an empty grid are
                // ignored.
                if (m_dgvGridView.Rows.Count > 0 && e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    // The flag is set and a request is sent only for a double-click on the
                    // Description column.
                    if ((m_dgvGridView.Columns[e.ColumnIndex].Name) == ("Description"))
                    {
                        m_bIsDetailForm = true;

                        // Values are read from table 0 at the grid's row index, so grid rows must
                        // line up with table rows.
                        if (m_objDataSet.Tables[0].Columns.Contains("Symbol") && m_objDataSet.Tables[0].Rows[e.RowIndex]["Symbol"] != System.DBNull.Value)
                        {
                            m_strUnderlyingForDetail = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["Symbol"]);
                        }
                        else
                        {
                            m_strUnderlyingForDetail = "";
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("Source") && m_objDataSet.Tables[0].Rows[e.RowIndex]["Source"] != System.DBNull.Value)
                        {
                            m_strSourceForDetail = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["Source"]);
                        }
                        else
                        {
                            m_strSourceForDetail = "";
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("Description") && m_objDataSet.Tables[0].Rows[e.RowIndex]["Description"] != System.DBNull.Value)
                        {
                            m_strDescr = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["Description"]);
                        }
                        else
                        {
                            m_strDescr = "";
                        }
                        // FillFilterCriteria sees m_bIsDetailForm and sends operation code 2 with
                        // this symbol.
                        FormAndProcessRequest();

                    }

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", ex.Message, (short)3);
            }
        }
        /// <summary>
        /// Forwards a request from the detail form to RaiseBaseEvent; its last parameter shadows
        /// the field of the same name, so the caller's dataset is filled, not this form's.
        /// </summary>
        private void l_objBullionReportDetail_m_objEventProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSetSource)
        {
            RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSetSource);
        }
    }
}
