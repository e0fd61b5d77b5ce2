/*
 * Builds the layout of a stock-trend window in Windows Forms and connects control events to the
 * form's handler methods. A highlighted, uppercase title box docks along the top, and a body panel
 * fills the rest. Inside the body, a 67-pixel header of filter and parameter controls sits above a
 * panel whose grid fills the remaining space. Two context menus are created: one with grid and
 * window commands, and one with a single user-defined portfolio option. Layout of each container
 * is suspended while properties are set and resumed at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_CSE;
using TickerPlant_Global;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NMCE;
using TickerPlant_NSE;
using TickerPlant_GeneralFeed;
using FennoRel;
using TickerPlant_CBOT;
using TickerPlant_NYMEX;
using TickerPlant_LIFFE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_CCIL;
using TickerPlant_DowJonesNews;
using TickerPlant_Common;
using TickerPlant_MCX;
using TickerPlant_CME;
using TickerPlant_LME;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_TPContributors;
using TickerPlant_ECOIND;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using System.Collections.Generic;
using TickerPlant_Insurance;
using TickerPlant_Tullett;
using TickerPlant_GBOT;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_MutualFund;
using TickerPlant_DCE;
using TickerPlant_DGCX;
using TickerPlant_ACE;
using TickerPlant_USE;
using TickerPlant_SMX;
using TickerPlant_ICE;
using TickerPlant_BFX;
using TickerPlant_ICEX;
using TickerPlant_BSEINX;

namespace TickerPlant_UI
{
    public partial class CFrmStockTrend : frmUIBaseAsync
    {
        /// <summary>
        /// Docks to fill under the title panel. m_PanelLabel is added to the form last, so it docks
        /// first and takes the top 27 pixels, leaving 239 − 27 = 212 for this body.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelBody;
        /// <summary>
        /// Added to the body after the grid panel, so it docks to the top first; the grid panel
        /// then fills the remaining 212 − 67 = 145 pixels.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelHeader;
        private FennoRel.CTickerPlantComboBox m_TPStockTrendCombo;
        private System.Windows.Forms.Label m_LabelStockTrend;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.Label m_LabelExchange;
        private FennoRel.CTickerPlantComboBox m_TPExchangeComboBox;
        private FennoRel.CTickerPlantComboBox m_TPGroupComboBox;
        /// <summary>
        /// MaxLength 3 limits the typed record count to three characters, so at most 999; only
        /// KeyDown is handled on this box.
        /// </summary>
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxNoOfRecords;
        private Panel m_PanelDataGrid;
        private Label m_LabelGroup;
        private Label m_LabelSector;
        private FennoRel.CTickerPlantComboBox m_TPIndexComboBox;
        private FennoRel.CTickerPlantComboBox m_TPSectorComboBox;
        private Label m_LabelIndex;
        private Label m_LabelNoOfRecords;
        private Panel m_PanelLabel;
        /// <summary>
        /// Fills its panel with AllowDrop on and header visual styles off, so header colors set on
        /// the grid take effect instead of the system theme.
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvGridView;
        private CTickerPlantLabel m_LabelLow;
        private ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectFields;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        /// <summary>
        /// Header, Title and Label start checked with CheckOnClick, while Float starts unchecked.
        /// Their Checked values are set before CheckedChanged is wired, so initialization raises no
        /// handler call.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        /// <summary>
        /// F6 runs Chart, F2 runs Time and Sales and Alt+Shift+H runs Get Quote. In the text "Time
        /// &amp;&amp; Sales", the doubled ampersand shows one literal &amp; instead of marking a
        /// mnemonic.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        /// <summary>
        /// Internal title box that uppercases typed text and fills its 27-pixel panel; it handles
        /// text, key, mouse and focus-loss events.
        /// </summary>
        internal TextBox m_TxtBoxLabel;
        private Panel m_TPGroupPortfolio;
        private CTickerPlantLabel m_LabelPortfolio;
        private Button m_BtnApply;
        private CTickerPlantButton m_ButtonLinkUnlink;
        private Label m_LabelX;
        private TextBox m_TPTextBoxX;
        private Button m_BtnPortfolio;
        private CTickerPlantComboBox m_TPComboBoxPortfolio;
        private CTickerPlantComboBox m_ComboBoxRange;
        private Label m_LabelRange;
        private Panel m_PanelDefault;
        private TextBox m_TxtBoxDefault;
        private Label m_LabelDefaultPercent;
        private Panel m_PanelBetween;
        private TextBox m_TxtBoxTo;
        private TextBox m_TxtBoxFrom;
        private Label m_LabelToPercent;
        private Label m_LabelFromPercent;
        private Label m_LabelAnd;
        /// <summary>
        /// The open-gap, circuit-limit, open/low-reversal and high panels are all placed at y 28,
        /// with x 65 or 70, in the header. Where more than one is visible, they overlap and stack
        /// by z-order.
        /// </summary>
        private Panel m_panelOpenGapRange;
        private CTickerPlantComboBox m_ComboCircuitRangeValue;
        private Panel m_panelCircuitLimit;
        private CTickerPlantLabel m_lblCircuitRange;
        private Panel m_panelOpenLowRev;
        private ContextMenuStrip m_ContextMenuStripPortfolio;
        private ToolStripMenuItem m_MenuItemUserDefined;
        private Panel m_panelreversalLow;
        private FennoRel.CTickerPlantLabel m_labelReversalOpenLowFormula;
        private TextBox m_txtboxReversal;
        private CTickerPlantLabel m_LabelOpenAndReversal;
        /// <summary>
        /// Sits at (390, 26), overlapping m_panelreversalLow at (391, 28) and the X % label and box
        /// at x 397–483.
        /// </summary>
        private Panel m_reversalPanelHigh;
        private FennoRel.CTickerPlantLabel m_labelReversalOpenHighFormula;
        private Panel m_panelHigh;
        private Label label2;
        private Label label1;
        private TextBox m_txtboxReversalhigh;
        private CTickerPlantLabel m_LabelOpenAndReversalHigh;
        private TextBox m_txtboxValueX;
        private CTickerPlantLabel m_LabelHigh;
        private TextBox m_txtBoxX;
        private Label label3;
        private Label label4;

        /// <summary>
        /// Creates every control, then suspends layout on the grid through BeginInit and on each
        /// container. It sets properties and wires handlers, then resumes with ResumeLayout(false)
        /// plus PerformLayout, so layout runs once at the end. KeyPreview lets
        /// CFrmStockTrend_KeyDown see keys before the focused control does. Combo boxes get no
        /// items here, so their SelectedIndexChanged handlers cannot fire until items are loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmStockTrend));
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelDataGrid = new System.Windows.Forms.Panel();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectFields = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_panelHigh = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtboxReversalhigh = new System.Windows.Forms.TextBox();
            this.m_LabelOpenAndReversalHigh = new FennoRel.CTickerPlantLabel();
            this.m_txtboxValueX = new System.Windows.Forms.TextBox();
            this.m_LabelHigh = new FennoRel.CTickerPlantLabel();
            this.m_panelreversalLow = new System.Windows.Forms.Panel();
            this.m_labelReversalOpenLowFormula = new FennoRel.CTickerPlantLabel();
            this.m_panelOpenLowRev = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtBoxX = new System.Windows.Forms.TextBox();
            this.m_txtboxReversal = new System.Windows.Forms.TextBox();
            this.m_LabelOpenAndReversal = new FennoRel.CTickerPlantLabel();
            this.m_LabelLow = new FennoRel.CTickerPlantLabel();
            this.m_TPTextBoxX = new System.Windows.Forms.TextBox();
            this.m_LabelX = new System.Windows.Forms.Label();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_TPComboBoxPortfolio = new FennoRel.CTickerPlantComboBox();
            this.m_BtnPortfolio = new System.Windows.Forms.Button();
            this.m_LabelPortfolio = new FennoRel.CTickerPlantLabel();
            this.m_ButtonLinkUnlink = new FennoRel.CTickerPlantButton();
            this.m_panelCircuitLimit = new System.Windows.Forms.Panel();
            this.m_lblCircuitRange = new FennoRel.CTickerPlantLabel();
            this.m_ComboCircuitRangeValue = new FennoRel.CTickerPlantComboBox();
            this.m_panelOpenGapRange = new System.Windows.Forms.Panel();
            this.m_LabelRange = new System.Windows.Forms.Label();
            this.m_PanelDefault = new System.Windows.Forms.Panel();
            this.m_TxtBoxDefault = new System.Windows.Forms.TextBox();
            this.m_LabelDefaultPercent = new System.Windows.Forms.Label();
            this.m_ComboBoxRange = new FennoRel.CTickerPlantComboBox();
            this.m_PanelBetween = new System.Windows.Forms.Panel();
            this.m_TxtBoxTo = new System.Windows.Forms.TextBox();
            this.m_TxtBoxFrom = new System.Windows.Forms.TextBox();
            this.m_LabelToPercent = new System.Windows.Forms.Label();
            this.m_LabelFromPercent = new System.Windows.Forms.Label();
            this.m_LabelAnd = new System.Windows.Forms.Label();
            this.m_TPStockTrendCombo = new FennoRel.CTickerPlantComboBox();
            this.m_LabelStockTrend = new System.Windows.Forms.Label();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_TPExchangeComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_TPGroupComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_TPTextBoxNoOfRecords = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelGroup = new System.Windows.Forms.Label();
            this.m_LabelSector = new System.Windows.Forms.Label();
            this.m_TPIndexComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_TPSectorComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_LabelIndex = new System.Windows.Forms.Label();
            this.m_LabelNoOfRecords = new System.Windows.Forms.Label();
            this.m_ContextMenuStripPortfolio = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_MenuItemUserDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.m_reversalPanelHigh = new System.Windows.Forms.Panel();
            this.m_labelReversalOpenHighFormula = new FennoRel.CTickerPlantLabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelDataGrid.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_panelHigh.SuspendLayout();
            this.m_panelreversalLow.SuspendLayout();
            this.m_panelOpenLowRev.SuspendLayout();
            this.m_panelCircuitLimit.SuspendLayout();
            this.m_panelOpenGapRange.SuspendLayout();
            this.m_PanelDefault.SuspendLayout();
            this.m_PanelBetween.SuspendLayout();
            this.m_ContextMenuStripPortfolio.SuspendLayout();
            this.m_reversalPanelHigh.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(1174, 145);
            this.m_dgvGridView.TabIndex = 7;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.DoubleClick += new System.EventHandler(this.m_dgvGridView_DoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_PanelDataGrid
            // 
            this.m_PanelDataGrid.Controls.Add(this.m_dgvGridView);
            this.m_PanelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelDataGrid.Location = new System.Drawing.Point(0, 67);
            this.m_PanelDataGrid.Name = "m_PanelDataGrid";
            this.m_PanelDataGrid.Size = new System.Drawing.Size(1174, 145);
            this.m_PanelDataGrid.TabIndex = 16;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectFields,
            this.m_ToolStripMenuItemSaveColumnProfile,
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
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 312);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectFields
            // 
            this.m_ToolStripMenuItemSelectFields.Name = "m_ToolStripMenuItemSelectFields";
            this.m_ToolStripMenuItemSelectFields.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSelectFields.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectFields.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_ToolStripMenuItemSaveColumnProfile_Click);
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
            this.m_ToolStripMenuItemLabel.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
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
            this.m_ToolStripMenuItemExportToMarketWatch.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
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
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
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
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1174, 27);
            this.m_PanelLabel.TabIndex = 17;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1174, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelDataGrid);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1174, 212);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelHeader.Controls.Add(this.m_reversalPanelHigh);
            this.m_PanelHeader.Controls.Add(this.m_panelHigh);
            this.m_PanelHeader.Controls.Add(this.m_panelreversalLow);
            this.m_PanelHeader.Controls.Add(this.m_panelOpenLowRev);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxX);
            this.m_PanelHeader.Controls.Add(this.m_LabelX);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_BtnPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_LabelPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_ButtonLinkUnlink);
            this.m_PanelHeader.Controls.Add(this.m_panelCircuitLimit);
            this.m_PanelHeader.Controls.Add(this.m_panelOpenGapRange);
            this.m_PanelHeader.Controls.Add(this.m_PanelBetween);
            this.m_PanelHeader.Controls.Add(this.m_TPStockTrendCombo);
            this.m_PanelHeader.Controls.Add(this.m_LabelStockTrend);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_TPExchangeComboBox);
            this.m_PanelHeader.Controls.Add(this.m_TPGroupComboBox);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxNoOfRecords);
            this.m_PanelHeader.Controls.Add(this.m_LabelGroup);
            this.m_PanelHeader.Controls.Add(this.m_LabelSector);
            this.m_PanelHeader.Controls.Add(this.m_TPIndexComboBox);
            this.m_PanelHeader.Controls.Add(this.m_TPSectorComboBox);
            this.m_PanelHeader.Controls.Add(this.m_LabelIndex);
            this.m_PanelHeader.Controls.Add(this.m_LabelNoOfRecords);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1174, 67);
            this.m_PanelHeader.TabIndex = 15;
            // 
            // m_panelHigh
            // 
            this.m_panelHigh.Controls.Add(this.label2);
            this.m_panelHigh.Controls.Add(this.label1);
            this.m_panelHigh.Controls.Add(this.m_txtboxReversalhigh);
            this.m_panelHigh.Controls.Add(this.m_LabelOpenAndReversalHigh);
            this.m_panelHigh.Controls.Add(this.m_txtboxValueX);
            this.m_panelHigh.Controls.Add(this.m_LabelHigh);
            this.m_panelHigh.Location = new System.Drawing.Point(65, 28);
            this.m_panelHigh.Name = "m_panelHigh";
            this.m_panelHigh.Size = new System.Drawing.Size(302, 32);
            this.m_panelHigh.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(278, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "%";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(99, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "%";
            // 
            // m_txtboxReversalhigh
            // 
            this.m_txtboxReversalhigh.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxReversalhigh.Location = new System.Drawing.Point(227, 5);
            this.m_txtboxReversalhigh.MaxLength = 6;
            this.m_txtboxReversalhigh.Name = "m_txtboxReversalhigh";
            this.m_txtboxReversalhigh.Size = new System.Drawing.Size(47, 21);
            this.m_txtboxReversalhigh.TabIndex = 27;
            this.m_txtboxReversalhigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtboxReversalhigh_KeyPress);
            // 
            // m_LabelOpenAndReversalHigh
            // 
            this.m_LabelOpenAndReversalHigh.AutoSize = true;
            this.m_LabelOpenAndReversalHigh.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelOpenAndReversalHigh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelOpenAndReversalHigh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelOpenAndReversalHigh.Location = new System.Drawing.Point(116, 9);
            this.m_LabelOpenAndReversalHigh.Name = "m_LabelOpenAndReversalHigh";
            this.m_LabelOpenAndReversalHigh.Size = new System.Drawing.Size(117, 13);
            this.m_LabelOpenAndReversalHigh.TabIndex = 25;
            this.m_LabelOpenAndReversalHigh.Text = "Open and Reversal by ";
            // 
            // m_txtboxValueX
            // 
            this.m_txtboxValueX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxValueX.Location = new System.Drawing.Point(51, 5);
            this.m_txtboxValueX.MaxLength = 6;
            this.m_txtboxValueX.Name = "m_txtboxValueX";
            this.m_txtboxValueX.Size = new System.Drawing.Size(47, 21);
            this.m_txtboxValueX.TabIndex = 26;
            this.m_txtboxValueX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtboxValueX_KeyPress);
            // 
            // m_LabelHigh
            // 
            this.m_LabelHigh.AutoSize = true;
            this.m_LabelHigh.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelHigh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelHigh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelHigh.Location = new System.Drawing.Point(3, 7);
            this.m_LabelHigh.Name = "m_LabelHigh";
            this.m_LabelHigh.Size = new System.Drawing.Size(53, 13);
            this.m_LabelHigh.TabIndex = 25;
            this.m_LabelHigh.Text = "High > = ";
            // 
            // m_panelreversalLow
            // 
            this.m_panelreversalLow.Controls.Add(this.m_labelReversalOpenLowFormula);
            this.m_panelreversalLow.Location = new System.Drawing.Point(391, 28);
            this.m_panelreversalLow.Name = "m_panelreversalLow";
            this.m_panelreversalLow.Size = new System.Drawing.Size(135, 29);
            this.m_panelreversalLow.TabIndex = 8;
            // 
            // m_labelReversalOpenLowFormula
            // 
            this.m_labelReversalOpenLowFormula.AutoSize = true;
            this.m_labelReversalOpenLowFormula.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_labelReversalOpenLowFormula.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_labelReversalOpenLowFormula.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelReversalOpenLowFormula.Location = new System.Drawing.Point(3, 9);
            this.m_labelReversalOpenLowFormula.Name = "m_labelReversalOpenLowFormula";
            this.m_labelReversalOpenLowFormula.Size = new System.Drawing.Size(126, 13);
            this.m_labelReversalOpenLowFormula.TabIndex = 25;
            this.m_labelReversalOpenLowFormula.Text = "(Reversal = Open - Low)";
            // 
            // m_panelOpenLowRev
            // 
            this.m_panelOpenLowRev.Controls.Add(this.label4);
            this.m_panelOpenLowRev.Controls.Add(this.label3);
            this.m_panelOpenLowRev.Controls.Add(this.m_txtBoxX);
            this.m_panelOpenLowRev.Controls.Add(this.m_txtboxReversal);
            this.m_panelOpenLowRev.Controls.Add(this.m_LabelOpenAndReversal);
            this.m_panelOpenLowRev.Controls.Add(this.m_LabelLow);
            this.m_panelOpenLowRev.Location = new System.Drawing.Point(65, 28);
            this.m_panelOpenLowRev.Name = "m_panelOpenLowRev";
            this.m_panelOpenLowRev.Size = new System.Drawing.Size(302, 33);
            this.m_panelOpenLowRev.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(278, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(18, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "%";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(95, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "%";
            // 
            // m_txtBoxX
            // 
            this.m_txtBoxX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtBoxX.Location = new System.Drawing.Point(52, 6);
            this.m_txtBoxX.MaxLength = 6;
            this.m_txtBoxX.Name = "m_txtBoxX";
            this.m_txtBoxX.Size = new System.Drawing.Size(42, 21);
            this.m_txtBoxX.TabIndex = 28;
            this.m_txtBoxX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtBoxX_KeyPress);
            // 
            // m_txtboxReversal
            // 
            this.m_txtboxReversal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxReversal.Location = new System.Drawing.Point(227, 6);
            this.m_txtboxReversal.MaxLength = 6;
            this.m_txtboxReversal.Name = "m_txtboxReversal";
            this.m_txtboxReversal.Size = new System.Drawing.Size(47, 21);
            this.m_txtboxReversal.TabIndex = 24;
            this.m_txtboxReversal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtboxReversal_KeyPress);
            // 
            // m_LabelOpenAndReversal
            // 
            this.m_LabelOpenAndReversal.AutoSize = true;
            this.m_LabelOpenAndReversal.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelOpenAndReversal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelOpenAndReversal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelOpenAndReversal.Location = new System.Drawing.Point(116, 10);
            this.m_LabelOpenAndReversal.Name = "m_LabelOpenAndReversal";
            this.m_LabelOpenAndReversal.Size = new System.Drawing.Size(117, 13);
            this.m_LabelOpenAndReversal.TabIndex = 23;
            this.m_LabelOpenAndReversal.Text = "Open and Reversal by ";
            // 
            // m_LabelLow
            // 
            this.m_LabelLow.AutoSize = true;
            this.m_LabelLow.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelLow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLow.Location = new System.Drawing.Point(4, 9);
            this.m_LabelLow.Name = "m_LabelLow";
            this.m_LabelLow.Size = new System.Drawing.Size(51, 13);
            this.m_LabelLow.TabIndex = 1;
            this.m_LabelLow.Text = "Low < = ";
            // 
            // m_TPTextBoxX
            // 
            this.m_TPTextBoxX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxX.Location = new System.Drawing.Point(436, 32);
            this.m_TPTextBoxX.MaxLength = 6;
            this.m_TPTextBoxX.Name = "m_TPTextBoxX";
            this.m_TPTextBoxX.Size = new System.Drawing.Size(47, 21);
            this.m_TPTextBoxX.TabIndex = 21;
            this.m_TPTextBoxX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPTextBoxX_KeyPress);
            // 
            // m_LabelX
            // 
            this.m_LabelX.AutoSize = true;
            this.m_LabelX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelX.Location = new System.Drawing.Point(397, 38);
            this.m_LabelX.Name = "m_LabelX";
            this.m_LabelX.Size = new System.Drawing.Size(33, 13);
            this.m_LabelX.TabIndex = 90;
            this.m_LabelX.Text = "  X %";
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(871, 32);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(49, 23);
            this.m_BtnApply.TabIndex = 19;
            this.m_BtnApply.Text = " Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_TPComboBoxPortfolio
            // 
            this.m_TPComboBoxPortfolio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxPortfolio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxPortfolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPortfolio.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPortfolio.FormattingEnabled = true;
            this.m_TPComboBoxPortfolio.Location = new System.Drawing.Point(616, 33);
            this.m_TPComboBoxPortfolio.Name = "m_TPComboBoxPortfolio";
            this.m_TPComboBoxPortfolio.Size = new System.Drawing.Size(124, 21);
            this.m_TPComboBoxPortfolio.TabIndex = 88;
            this.m_TPComboBoxPortfolio.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxPortfolio_SelectedIndexChanged);
            this.m_TPComboBoxPortfolio.Click += new System.EventHandler(this.m_TPComboBoxPortfolio_Click);
            // 
            // m_BtnPortfolio
            // 
            this.m_BtnPortfolio.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnPortfolio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnPortfolio.Image = global::TickerPlant_UI.Properties.Resources.buttonDown;
            this.m_BtnPortfolio.Location = new System.Drawing.Point(585, 34);
            this.m_BtnPortfolio.Name = "m_BtnPortfolio";
            this.m_BtnPortfolio.Size = new System.Drawing.Size(25, 21);
            this.m_BtnPortfolio.TabIndex = 87;
            this.m_BtnPortfolio.UseVisualStyleBackColor = false;
            this.m_BtnPortfolio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_BtnPortfolio_MouseClick);
            // 
            // m_LabelPortfolio
            // 
            this.m_LabelPortfolio.AutoSize = true;
            this.m_LabelPortfolio.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelPortfolio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPortfolio.Location = new System.Drawing.Point(524, 37);
            this.m_LabelPortfolio.Name = "m_LabelPortfolio";
            this.m_LabelPortfolio.Size = new System.Drawing.Size(55, 13);
            this.m_LabelPortfolio.TabIndex = 86;
            this.m_LabelPortfolio.Text = "Portfolio";
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(926, 31);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(30, 23);
            this.m_ButtonLinkUnlink.TabIndex = 23;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = true;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // m_panelCircuitLimit
            // 
            this.m_panelCircuitLimit.Controls.Add(this.m_lblCircuitRange);
            this.m_panelCircuitLimit.Controls.Add(this.m_ComboCircuitRangeValue);
            this.m_panelCircuitLimit.Location = new System.Drawing.Point(65, 28);
            this.m_panelCircuitLimit.Name = "m_panelCircuitLimit";
            this.m_panelCircuitLimit.Size = new System.Drawing.Size(162, 29);
            this.m_panelCircuitLimit.TabIndex = 8;
            // 
            // m_lblCircuitRange
            // 
            this.m_lblCircuitRange.AutoSize = true;
            this.m_lblCircuitRange.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_lblCircuitRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblCircuitRange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblCircuitRange.Location = new System.Drawing.Point(8, 9);
            this.m_lblCircuitRange.Name = "m_lblCircuitRange";
            this.m_lblCircuitRange.Size = new System.Drawing.Size(90, 13);
            this.m_lblCircuitRange.TabIndex = 0;
            this.m_lblCircuitRange.Text = "Circuit Range(%)";
            // 
            // m_ComboCircuitRangeValue
            // 
            this.m_ComboCircuitRangeValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboCircuitRangeValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboCircuitRangeValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboCircuitRangeValue.FormattingEnabled = true;
            this.m_ComboCircuitRangeValue.Location = new System.Drawing.Point(100, 5);
            this.m_ComboCircuitRangeValue.Name = "m_ComboCircuitRangeValue";
            this.m_ComboCircuitRangeValue.Size = new System.Drawing.Size(51, 21);
            this.m_ComboCircuitRangeValue.TabIndex = 21;
            this.m_ComboCircuitRangeValue.SelectedIndexChanged += new System.EventHandler(this.m_ComboCircuitRangeValue_SelectedIndexChanged);
            // 
            // m_panelOpenGapRange
            // 
            this.m_panelOpenGapRange.Controls.Add(this.m_LabelRange);
            this.m_panelOpenGapRange.Controls.Add(this.m_PanelDefault);
            this.m_panelOpenGapRange.Controls.Add(this.m_ComboBoxRange);
            this.m_panelOpenGapRange.Location = new System.Drawing.Point(70, 28);
            this.m_panelOpenGapRange.Name = "m_panelOpenGapRange";
            this.m_panelOpenGapRange.Size = new System.Drawing.Size(321, 29);
            this.m_panelOpenGapRange.TabIndex = 8;
            // 
            // m_LabelRange
            // 
            this.m_LabelRange.AutoSize = true;
            this.m_LabelRange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRange.Location = new System.Drawing.Point(5, 9);
            this.m_LabelRange.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelRange.Name = "m_LabelRange";
            this.m_LabelRange.Size = new System.Drawing.Size(92, 13);
            this.m_LabelRange.TabIndex = 17;
            this.m_LabelRange.Text = " Open Gap Range";
            // 
            // m_PanelDefault
            // 
            this.m_PanelDefault.Controls.Add(this.m_TxtBoxDefault);
            this.m_PanelDefault.Controls.Add(this.m_LabelDefaultPercent);
            this.m_PanelDefault.Location = new System.Drawing.Point(173, 4);
            this.m_PanelDefault.Name = "m_PanelDefault";
            this.m_PanelDefault.Size = new System.Drawing.Size(61, 22);
            this.m_PanelDefault.TabIndex = 10;
            // 
            // m_TxtBoxDefault
            // 
            this.m_TxtBoxDefault.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxDefault.Location = new System.Drawing.Point(2, 1);
            this.m_TxtBoxDefault.MaxLength = 6;
            this.m_TxtBoxDefault.Name = "m_TxtBoxDefault";
            this.m_TxtBoxDefault.Size = new System.Drawing.Size(38, 21);
            this.m_TxtBoxDefault.TabIndex = 20;
            this.m_TxtBoxDefault.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxDefault_KeyPress);
            // 
            // m_LabelDefaultPercent
            // 
            this.m_LabelDefaultPercent.AutoSize = true;
            this.m_LabelDefaultPercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelDefaultPercent.Location = new System.Drawing.Point(42, 4);
            this.m_LabelDefaultPercent.Name = "m_LabelDefaultPercent";
            this.m_LabelDefaultPercent.Size = new System.Drawing.Size(18, 13);
            this.m_LabelDefaultPercent.TabIndex = 19;
            this.m_LabelDefaultPercent.Text = "%";
            // 
            // m_ComboBoxRange
            // 
            this.m_ComboBoxRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxRange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxRange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxRange.FormattingEnabled = true;
            this.m_ComboBoxRange.Location = new System.Drawing.Point(97, 5);
            this.m_ComboBoxRange.Name = "m_ComboBoxRange";
            this.m_ComboBoxRange.Size = new System.Drawing.Size(73, 21);
            this.m_ComboBoxRange.TabIndex = 16;
            this.m_ComboBoxRange.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxRange_SelectedIndexChanged);
            // 
            // m_PanelBetween
            // 
            this.m_PanelBetween.Controls.Add(this.m_TxtBoxTo);
            this.m_PanelBetween.Controls.Add(this.m_TxtBoxFrom);
            this.m_PanelBetween.Controls.Add(this.m_LabelToPercent);
            this.m_PanelBetween.Controls.Add(this.m_LabelFromPercent);
            this.m_PanelBetween.Controls.Add(this.m_LabelAnd);
            this.m_PanelBetween.Location = new System.Drawing.Point(246, 30);
            this.m_PanelBetween.Name = "m_PanelBetween";
            this.m_PanelBetween.Size = new System.Drawing.Size(145, 25);
            this.m_PanelBetween.TabIndex = 8;
            // 
            // m_TxtBoxTo
            // 
            this.m_TxtBoxTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxTo.Location = new System.Drawing.Point(83, 2);
            this.m_TxtBoxTo.MaxLength = 6;
            this.m_TxtBoxTo.Name = "m_TxtBoxTo";
            this.m_TxtBoxTo.Size = new System.Drawing.Size(38, 21);
            this.m_TxtBoxTo.TabIndex = 19;
            this.m_TxtBoxTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxTo_KeyPress);
            // 
            // m_TxtBoxFrom
            // 
            this.m_TxtBoxFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxFrom.Location = new System.Drawing.Point(2, 2);
            this.m_TxtBoxFrom.MaxLength = 6;
            this.m_TxtBoxFrom.Name = "m_TxtBoxFrom";
            this.m_TxtBoxFrom.Size = new System.Drawing.Size(38, 21);
            this.m_TxtBoxFrom.TabIndex = 18;
            this.m_TxtBoxFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxFrom_KeyPress);
            // 
            // m_LabelToPercent
            // 
            this.m_LabelToPercent.AutoSize = true;
            this.m_LabelToPercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelToPercent.Location = new System.Drawing.Point(121, 7);
            this.m_LabelToPercent.Name = "m_LabelToPercent";
            this.m_LabelToPercent.Size = new System.Drawing.Size(18, 13);
            this.m_LabelToPercent.TabIndex = 11;
            this.m_LabelToPercent.Text = "%";
            // 
            // m_LabelFromPercent
            // 
            this.m_LabelFromPercent.AutoSize = true;
            this.m_LabelFromPercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFromPercent.Location = new System.Drawing.Point(40, 7);
            this.m_LabelFromPercent.Name = "m_LabelFromPercent";
            this.m_LabelFromPercent.Size = new System.Drawing.Size(18, 13);
            this.m_LabelFromPercent.TabIndex = 10;
            this.m_LabelFromPercent.Text = "%";
            // 
            // m_LabelAnd
            // 
            this.m_LabelAnd.AutoSize = true;
            this.m_LabelAnd.Location = new System.Drawing.Point(53, 7);
            this.m_LabelAnd.Name = "m_LabelAnd";
            this.m_LabelAnd.Size = new System.Drawing.Size(31, 13);
            this.m_LabelAnd.TabIndex = 9;
            this.m_LabelAnd.Text = " and ";
            // 
            // m_TPStockTrendCombo
            // 
            this.m_TPStockTrendCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPStockTrendCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPStockTrendCombo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPStockTrendCombo.FormattingEnabled = true;
            this.m_TPStockTrendCombo.Location = new System.Drawing.Point(694, 5);
            this.m_TPStockTrendCombo.Name = "m_TPStockTrendCombo";
            this.m_TPStockTrendCombo.Size = new System.Drawing.Size(264, 21);
            this.m_TPStockTrendCombo.TabIndex = 15;
            this.m_TPStockTrendCombo.SelectedIndexChanged += new System.EventHandler(this.m_TPStockTrendCombo_SelectedIndexChanged);
            // 
            // m_LabelStockTrend
            // 
            this.m_LabelStockTrend.AutoSize = true;
            this.m_LabelStockTrend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelStockTrend.Location = new System.Drawing.Point(629, 8);
            this.m_LabelStockTrend.Name = "m_LabelStockTrend";
            this.m_LabelStockTrend.Size = new System.Drawing.Size(69, 13);
            this.m_LabelStockTrend.TabIndex = 14;
            this.m_LabelStockTrend.Text = "Stock Trends";
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(31, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 13;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(2, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 12;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchange.Location = new System.Drawing.Point(64, 8);
            this.m_LabelExchange.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(54, 13);
            this.m_LabelExchange.TabIndex = 1;
            this.m_LabelExchange.Text = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
            // 
            // m_TPExchangeComboBox
            // 
            this.m_TPExchangeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPExchangeComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPExchangeComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPExchangeComboBox.FormattingEnabled = true;
            this.m_TPExchangeComboBox.Location = new System.Drawing.Point(118, 5);
            this.m_TPExchangeComboBox.Name = "m_TPExchangeComboBox";
            this.m_TPExchangeComboBox.Size = new System.Drawing.Size(60, 21);
            this.m_TPExchangeComboBox.TabIndex = 1;
            this.m_TPExchangeComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPExchangeComboBox_SelectedIndexChanged);
            // 
            // m_TPGroupComboBox
            // 
            this.m_TPGroupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPGroupComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPGroupComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPGroupComboBox.FormattingEnabled = true;
            this.m_TPGroupComboBox.Location = new System.Drawing.Point(219, 5);
            this.m_TPGroupComboBox.Name = "m_TPGroupComboBox";
            this.m_TPGroupComboBox.Size = new System.Drawing.Size(46, 21);
            this.m_TPGroupComboBox.TabIndex = 2;
            this.m_TPGroupComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPGroupComboBox_SelectedIndexChanged);
            // 
            // m_TPTextBoxNoOfRecords
            // 
            this.m_TPTextBoxNoOfRecords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxNoOfRecords.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxNoOfRecords.Location = new System.Drawing.Point(835, 33);
            this.m_TPTextBoxNoOfRecords.MaxLength = 3;
            this.m_TPTextBoxNoOfRecords.Name = "m_TPTextBoxNoOfRecords";
            this.m_TPTextBoxNoOfRecords.Size = new System.Drawing.Size(30, 21);
            this.m_TPTextBoxNoOfRecords.TabIndex = 5;
            this.m_TPTextBoxNoOfRecords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxNoOfRecords_KeyDown);
            // 
            // m_LabelGroup
            // 
            this.m_LabelGroup.AutoSize = true;
            this.m_LabelGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelGroup.Location = new System.Drawing.Point(181, 8);
            this.m_LabelGroup.Name = "m_LabelGroup";
            this.m_LabelGroup.Size = new System.Drawing.Size(36, 13);
            this.m_LabelGroup.TabIndex = 4;
            this.m_LabelGroup.Text = TERMINAL_COLUMN_DISPLAY_NAME_GROUP;
            // 
            // m_LabelSector
            // 
            this.m_LabelSector.AutoSize = true;
            this.m_LabelSector.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSector.Location = new System.Drawing.Point(410, 8);
            this.m_LabelSector.Name = "m_LabelSector";
            this.m_LabelSector.Size = new System.Drawing.Size(38, 13);
            this.m_LabelSector.TabIndex = 11;
            this.m_LabelSector.Text = "Sector";
            // 
            // m_TPIndexComboBox
            // 
            this.m_TPIndexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPIndexComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPIndexComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPIndexComboBox.FormattingEnabled = true;
            this.m_TPIndexComboBox.Location = new System.Drawing.Point(307, 5);
            this.m_TPIndexComboBox.Name = "m_TPIndexComboBox";
            this.m_TPIndexComboBox.Size = new System.Drawing.Size(100, 21);
            this.m_TPIndexComboBox.TabIndex = 3;
            this.m_TPIndexComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPIndexComboBox_SelectedIndexChanged);
            // 
            // m_TPSectorComboBox
            // 
            this.m_TPSectorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPSectorComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPSectorComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPSectorComboBox.FormattingEnabled = true;
            this.m_TPSectorComboBox.Location = new System.Drawing.Point(452, 5);
            this.m_TPSectorComboBox.Name = "m_TPSectorComboBox";
            this.m_TPSectorComboBox.Size = new System.Drawing.Size(175, 21);
            this.m_TPSectorComboBox.TabIndex = 4;
            this.m_TPSectorComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPSectorComboBox_SelectedIndexChanged);
            // 
            // m_LabelIndex
            // 
            this.m_LabelIndex.AutoSize = true;
            this.m_LabelIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelIndex.Location = new System.Drawing.Point(268, 8);
            this.m_LabelIndex.Name = "m_LabelIndex";
            this.m_LabelIndex.Size = new System.Drawing.Size(35, 13);
            this.m_LabelIndex.TabIndex = 6;
            this.m_LabelIndex.Text = TERMINAL_COLUMN_DISPLAY_NAME_INDEX;
            // 
            // m_LabelNoOfRecords
            // 
            this.m_LabelNoOfRecords.AutoSize = true;
            this.m_LabelNoOfRecords.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNoOfRecords.Location = new System.Drawing.Point(746, 38);
            this.m_LabelNoOfRecords.Name = "m_LabelNoOfRecords";
            this.m_LabelNoOfRecords.Size = new System.Drawing.Size(83, 13);
            this.m_LabelNoOfRecords.TabIndex = 8;
            this.m_LabelNoOfRecords.Text = "No of Record(s)";
            // 
            // m_ContextMenuStripPortfolio
            // 
            this.m_ContextMenuStripPortfolio.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemUserDefined});
            this.m_ContextMenuStripPortfolio.Name = "m_ContextMenuStripPortfolio";
            this.m_ContextMenuStripPortfolio.Size = new System.Drawing.Size(142, 26);
            this.m_ContextMenuStripPortfolio.MouseLeave += new System.EventHandler(this.m_ContextMenuStripPortfolio_MouseLeave);
            // 
            // m_MenuItemUserDefined
            // 
            this.m_MenuItemUserDefined.CheckOnClick = true;
            this.m_MenuItemUserDefined.Name = "m_MenuItemUserDefined";
            this.m_MenuItemUserDefined.Size = new System.Drawing.Size(141, 22);
            this.m_MenuItemUserDefined.Text = "User Defined";
            this.m_MenuItemUserDefined.CheckedChanged += new System.EventHandler(this.m_MenuItemUserDefined_CheckedChanged);
            // 
            // m_reversalPanelHigh
            // 
            this.m_reversalPanelHigh.Controls.Add(this.m_labelReversalOpenHighFormula);
            this.m_reversalPanelHigh.Location = new System.Drawing.Point(390, 26);
            this.m_reversalPanelHigh.Name = "m_reversalPanelHigh";
            this.m_reversalPanelHigh.Size = new System.Drawing.Size(136, 34);
            this.m_reversalPanelHigh.TabIndex = 8;
            // 
            // m_labelReversalOpenHighFormula
            // 
            this.m_labelReversalOpenHighFormula.AutoSize = true;
            this.m_labelReversalOpenHighFormula.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_labelReversalOpenHighFormula.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_labelReversalOpenHighFormula.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelReversalOpenHighFormula.Location = new System.Drawing.Point(3, 12);
            this.m_labelReversalOpenHighFormula.Name = "m_labelReversalOpenHighFormula";
            this.m_labelReversalOpenHighFormula.Size = new System.Drawing.Size(128, 13);
            this.m_labelReversalOpenHighFormula.TabIndex = 26;
            this.m_labelReversalOpenHighFormula.Text = "(Reversal = High - Open)";
            // 
            // CFrmStockTrend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1174, 239);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmStockTrend";
            this.Text = "Equity-Stock Trends";
            this.Load += new System.EventHandler(this.CFrmStockTrend_Load);
            this.VisibleChanged += new System.EventHandler(this.CFrmStockTrend_VisibleChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmStockTrend_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmStockTrend_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelDataGrid.ResumeLayout(false);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_panelHigh.ResumeLayout(false);
            this.m_panelHigh.PerformLayout();
            this.m_panelreversalLow.ResumeLayout(false);
            this.m_panelreversalLow.PerformLayout();
            this.m_panelOpenLowRev.ResumeLayout(false);
            this.m_panelOpenLowRev.PerformLayout();
            this.m_panelCircuitLimit.ResumeLayout(false);
            this.m_panelCircuitLimit.PerformLayout();
            this.m_panelOpenGapRange.ResumeLayout(false);
            this.m_panelOpenGapRange.PerformLayout();
            this.m_PanelDefault.ResumeLayout(false);
            this.m_PanelDefault.PerformLayout();
            this.m_PanelBetween.ResumeLayout(false);
            this.m_PanelBetween.PerformLayout();
            this.m_ContextMenuStripPortfolio.ResumeLayout(false);
            this.m_reversalPanelHigh.ResumeLayout(false);
            this.m_reversalPanelHigh.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
