/*
 * Builds the report window's controls. An editable title box sits on top of two alternative
 * bodies. The two-grid body stacks a seasonally adjusted grid over a not seasonally adjusted grid
 * in a horizontal split container, above a footnote box. The single-grid body has report,
 * date-range and paging controls above one grid and its footnotes. Both bodies dock Fill into the
 * same 951x243 area below the title panel, so which one shows depends on visibility or z-order set
 * at run time. InitializeComponent suspends layout and begins initialization on each container and
 * grid, sets properties and event wiring, then resumes them in matching pairs so docking is
 * computed once at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
//
using FennoRel;
using TickerPlant_UI;
namespace MeldaNor
{
    public partial class CFrmCPIReport : frmUIBase
    {
        #region Variable Declaration

        #region DataGridView/ToolStripMenuItem/ToolStrip
        /// <summary>
        /// Seasonally adjusted grid. It fills its panel below the 18-pixel label strip, which is
        /// why its designer location starts at y=18.
        /// </summary>
        private DataGridView m_dgvGridView;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private CTickerPlantComboBox m_TPComboBoxReportType = null;//CTRA20100906 - CPI Report
        private CTickerPlantComboBox m_TPComboBoxReportTypeSingleGrid = null;//CTRA20100906 - CPI Report
        
        #endregion

        #region Panel
        /// <summary>
        /// Header strip docked Top inside m_PanelBody. With the body at 243 pixels and this panel
        /// at 46, m_PanelGrids fills the remaining 197.
        /// </summary>
        private Panel m_PanelHeader;
        private Panel m_PanelLabel;
        private Panel m_PanelBody;
        private Panel m_PanelBodyForSingleGrid;
        private Panel m_PanelCPIHeader;
        private Panel m_PanelFedRateHeader;
        private Panel m_PanelData;//CTRA20100906-CPI Report
        private Panel m_PanelGrids;
        private Panel m_PanelSeasonallyAdjusted;
        private Panel m_PanelNotSeasonallyAdjusted;
        private Panel m_PanelCPIFootNotes;
        private Panel m_PanelGridView;
        private Panel m_PanelFedRateFootNotes;
        private Panel m_PanelForSingleGrid;
        /// <summary>
        /// m_PanelGrids has a 195-pixel client height (197 less its single border). The 59-pixel
        /// footnote panel docks at the bottom and this container takes the other 136. A splitter
        /// distance of 67 plus the default 4-pixel splitter leaves 65 for the lower panel.
        /// </summary>
        private SplitContainer m_SplitContainerCPIReport;

        #endregion

        #region Label
        private Label m_LabelReport;
        
        private Label m_LabelCPITopNotes;
        private Label m_LabelFEDRATETopNotes;
        private Label m_LabelSeasonallyAdjusted;
        private Label m_LabelNotSeasonallyAdjusted;
        private Label m_LabelFrom;
        private Label m_LabelTo;
        private Label m_LabelForSingleGrid;
        private Label m_LabelCurrentPage;//CTRA20100906-CPI Report

        #endregion

        #region TextBox
       
        private TextBox m_TxtBoxLabel;
        private RichTextBox m_RichTextBoxFEDRATEFootNotes;
        private RichTextBox m_RichTextBoxCPIFootNotes;
        /// <summary>
        /// MaxLength is 3, so a typed page number has at most three characters.
        /// </summary>
        private CLorvaDexTextBoxNumeric m_TPTextBoxCurrentPage;//CTRA20100906-CPI Report
        /// <summary>
        /// Both date boxes are read-only and upper-cased, so the calendar buttons beside them are
        /// the shown way to change them.
        /// </summary>
        private CLorvaDexTextBoxCaps m_TPTextBoxToDate;
        private CLorvaDexTextBoxCaps m_TPTextBoxFromDate;

        #endregion                

        #region Button

        private CTickerPlantButton m_TPBtnToDate;
        private CTickerPlantButton m_TPBtnFromDate;
        //
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private Button m_btnNextPage;//CTRA20100906-CPI Report
        private Button m_btnPreviousPage;//CTRA20100906-CPI Report
        private Button m_btnGo;//CTRA20100906-CPI Report
        private Button m_btnApplyForSingleGrid;//CTRA20100906-CPI Report
        private Button m_btnZoomOutSingleGrid;//CTRA20100906-CPI Report
        private Button m_btnZoomInSingleGrid;
        private Button m_BtnApply;
        #endregion      
        
        private TableLayoutPanel m_TableLayoutPanelCPIHeader;
        private TableLayoutPanel m_TableLayoutPanelSeasonallyAdjusted;
        private TableLayoutPanel m_TableLayoutPanelNotSeasonallyAdjusted;
        private TableLayoutPanel m_TableLayoutPanelWPIHeader;
        

        private CTickerPlantCheckComboBoxMVT m_TPComboBoxDescr;
        private Label m_LabelDescr;
        #endregion

        #region Label
                
        private Label m_LabelMonth;
        
        #endregion

        /// <summary>
        /// Month and year use DropDownList style, so only items already in their lists can be
        /// chosen.
        /// </summary>
        private CTickerPlantComboBox m_TPComboBoxMonth;

        private CTickerPlantComboBox m_TPComboBoxYear;
        private Label m_LabelYear;

        #region Windows Form Designer generated code

        /// <summary>
        /// Every property set and every Controls.Add sits between a container's SuspendLayout and
        /// ResumeLayout. Moving such lines after the resume calls would trigger extra layout
        /// passes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCPIReport));
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_TPComboBoxYear = new FennoRel.CTickerPlantComboBox();
            this.m_LabelYear = new System.Windows.Forms.Label();
            this.m_TPComboBoxMonth = new FennoRel.CTickerPlantComboBox();
            this.m_LabelMonth = new System.Windows.Forms.Label();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_LabelDescr = new System.Windows.Forms.Label();
            this.m_TPComboBoxDescr = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_LabelReport = new System.Windows.Forms.Label();
            this.m_PanelCPIHeader = new System.Windows.Forms.Panel();
            this.m_TableLayoutPanelCPIHeader = new System.Windows.Forms.TableLayoutPanel();
            this.m_LabelCPITopNotes = new System.Windows.Forms.Label();
            this.m_TPComboBoxReportType = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxReportMY = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxReportGDP = new FennoRel.CTickerPlantComboBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGrids = new System.Windows.Forms.Panel();
            this.m_SplitContainerCPIReport = new System.Windows.Forms.SplitContainer();
            this.m_PanelSeasonallyAdjusted = new System.Windows.Forms.Panel();
            this.m_TableLayoutPanelSeasonallyAdjusted = new System.Windows.Forms.TableLayoutPanel();
            this.m_LabelSeasonallyAdjusted = new System.Windows.Forms.Label();
            this.m_PanelNotSeasonallyAdjusted = new System.Windows.Forms.Panel();
            this.m_dgvGridViewNSA = new System.Windows.Forms.DataGridView();
            this.m_TableLayoutPanelNotSeasonallyAdjusted = new System.Windows.Forms.TableLayoutPanel();
            this.m_LabelNotSeasonallyAdjusted = new System.Windows.Forms.Label();
            this.m_PanelCPIFootNotes = new System.Windows.Forms.Panel();
            this.m_RichTextBoxCPIFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_PanelBodyForSingleGrid = new System.Windows.Forms.Panel();
            this.m_PanelData = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvSingleGridView = new System.Windows.Forms.DataGridView();
            this.m_PanelFedRateFootNotes = new System.Windows.Forms.Panel();
            this.m_RichTextBoxFEDRATEFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_PanelForSingleGrid = new System.Windows.Forms.Panel();
            this.m_btnNextPage = new System.Windows.Forms.Button();
            this.m_btnPreviousPage = new System.Windows.Forms.Button();
            this.m_btnGo = new System.Windows.Forms.Button();
            this.m_LabelCurrentPage = new System.Windows.Forms.Label();
            this.m_TPTextBoxCurrentPage = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TPBtnToDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxToDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_TPBtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxFromDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_LabelFrom = new System.Windows.Forms.Label();
            this.m_LabelTo = new System.Windows.Forms.Label();
            this.m_btnApplyForSingleGrid = new System.Windows.Forms.Button();
            this.m_LabelForSingleGrid = new System.Windows.Forms.Label();
            this.m_PanelFedRateHeader = new System.Windows.Forms.Panel();
            this.m_TableLayoutPanelWPIHeader = new System.Windows.Forms.TableLayoutPanel();
            this.m_LabelFEDRATETopNotes = new System.Windows.Forms.Label();
            this.m_TPComboBoxReportTypeSingleGrid = new FennoRel.CTickerPlantComboBox();
            this.m_btnZoomOutSingleGrid = new System.Windows.Forms.Button();
            this.m_btnZoomInSingleGrid = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelCPIHeader.SuspendLayout();
            this.m_TableLayoutPanelCPIHeader.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGrids.SuspendLayout();
            this.m_SplitContainerCPIReport.Panel1.SuspendLayout();
            this.m_SplitContainerCPIReport.Panel2.SuspendLayout();
            this.m_SplitContainerCPIReport.SuspendLayout();
            this.m_PanelSeasonallyAdjusted.SuspendLayout();
            this.m_TableLayoutPanelSeasonallyAdjusted.SuspendLayout();
            this.m_PanelNotSeasonallyAdjusted.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewNSA)).BeginInit();
            this.m_TableLayoutPanelNotSeasonallyAdjusted.SuspendLayout();
            this.m_PanelCPIFootNotes.SuspendLayout();
            this.m_PanelBodyForSingleGrid.SuspendLayout();
            this.m_PanelData.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvSingleGridView)).BeginInit();
            this.m_PanelFedRateFootNotes.SuspendLayout();
            this.m_PanelForSingleGrid.SuspendLayout();
            this.m_PanelFedRateHeader.SuspendLayout();
            this.m_TableLayoutPanelWPIHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 18);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(949, 49);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(182, 246);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Enabled = false;
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Enabled = false;
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(181, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(181, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(181, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(181, 22);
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
            this.m_ToolStripMenuItemTitle.Text = "Title";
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeyDisplayString = "";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(181, 22);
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
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Enabled = false;
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Enabled = false;
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxYear);
            this.m_PanelHeader.Controls.Add(this.m_LabelYear);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxMonth);
            this.m_PanelHeader.Controls.Add(this.m_LabelMonth);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_LabelDescr);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxDescr);
            this.m_PanelHeader.Controls.Add(this.m_LabelReport);
            this.m_PanelHeader.Controls.Add(this.m_PanelCPIHeader);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxReportType);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxReportMY);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxReportGDP);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(951, 46);
            this.m_PanelHeader.TabIndex = 9;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_TPComboBoxYear
            // 
            this.m_TPComboBoxYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxYear.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxYear.FormattingEnabled = true;
            this.m_TPComboBoxYear.Location = new System.Drawing.Point(712, 4);
            this.m_TPComboBoxYear.Name = "m_TPComboBoxYear";
            this.m_TPComboBoxYear.Size = new System.Drawing.Size(74, 21);
            this.m_TPComboBoxYear.TabIndex = 26;
            // 
            // m_LabelYear
            // 
            this.m_LabelYear.AutoSize = true;
            this.m_LabelYear.Location = new System.Drawing.Point(672, 9);
            this.m_LabelYear.Name = "m_LabelYear";
            this.m_LabelYear.Size = new System.Drawing.Size(36, 13);
            this.m_LabelYear.TabIndex = 25;
            this.m_LabelYear.Text = "Year :";
            // 
            // m_TPComboBoxMonth
            // 
            this.m_TPComboBoxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxMonth.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxMonth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxMonth.FormattingEnabled = true;
            this.m_TPComboBoxMonth.Location = new System.Drawing.Point(592, 4);
            this.m_TPComboBoxMonth.Name = "m_TPComboBoxMonth";
            this.m_TPComboBoxMonth.Size = new System.Drawing.Size(73, 21);
            this.m_TPComboBoxMonth.TabIndex = 24;
            // 
            // m_LabelMonth
            // 
            this.m_LabelMonth.AutoSize = true;
            this.m_LabelMonth.Location = new System.Drawing.Point(547, 9);
            this.m_LabelMonth.Name = "m_LabelMonth";
            this.m_LabelMonth.Size = new System.Drawing.Size(44, 13);
            this.m_LabelMonth.TabIndex = 23;
            this.m_LabelMonth.Text = "Month :";
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Location = new System.Drawing.Point(799, 3);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(56, 22);
            this.m_BtnApply.TabIndex = 22;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_LabelDescr
            // 
            this.m_LabelDescr.AutoSize = true;
            this.m_LabelDescr.Location = new System.Drawing.Point(222, 9);
            this.m_LabelDescr.Name = "m_LabelDescr";
            this.m_LabelDescr.Size = new System.Drawing.Size(35, 13);
            this.m_LabelDescr.TabIndex = 21;
            this.m_LabelDescr.Text = "Index";
            // 
            // m_TPComboBoxDescr
            // 
            this.m_TPComboBoxDescr.CheckOnClick = true;
            this.m_TPComboBoxDescr.DisplayMember = "Name";
            this.m_TPComboBoxDescr.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPComboBoxDescr.DropDownHeight = 1;
            this.m_TPComboBoxDescr.FormattingEnabled = true;
            this.m_TPComboBoxDescr.IntegralHeight = false;
            this.m_TPComboBoxDescr.Location = new System.Drawing.Point(265, 4);
            this.m_TPComboBoxDescr.MaxDropDownItems = 9;
            this.m_TPComboBoxDescr.Name = "m_TPComboBoxDescr";
            this.m_TPComboBoxDescr.ShowSelection = false;
            this.m_TPComboBoxDescr.Size = new System.Drawing.Size(270, 22);
            this.m_TPComboBoxDescr.TabIndex = 20;
            this.m_TPComboBoxDescr.Text = "Select Options";
            this.m_TPComboBoxDescr.ValueSeparator = ", ";
            this.m_TPComboBoxDescr.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxDescr_CheckStateChanged);
            this.m_TPComboBoxDescr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxDescr_KeyDown);
            // 
            // m_LabelReport
            // 
            this.m_LabelReport.AutoSize = true;
            this.m_LabelReport.Location = new System.Drawing.Point(70, 8);
            this.m_LabelReport.Name = "m_LabelReport";
            this.m_LabelReport.Size = new System.Drawing.Size(47, 13);
            this.m_LabelReport.TabIndex = 19;
            this.m_LabelReport.Text = "Report :";
            // 
            // m_PanelCPIHeader
            // 
            this.m_PanelCPIHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelCPIHeader.Controls.Add(this.m_TableLayoutPanelCPIHeader);
            this.m_PanelCPIHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelCPIHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelCPIHeader.Location = new System.Drawing.Point(0, 30);
            this.m_PanelCPIHeader.Name = "m_PanelCPIHeader";
            this.m_PanelCPIHeader.Size = new System.Drawing.Size(951, 16);
            this.m_PanelCPIHeader.TabIndex = 11;
            // 
            // m_TableLayoutPanelCPIHeader
            // 
            this.m_TableLayoutPanelCPIHeader.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.m_TableLayoutPanelCPIHeader.ColumnCount = 1;
            this.m_TableLayoutPanelCPIHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.29155F));
            this.m_TableLayoutPanelCPIHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.70845F));
            this.m_TableLayoutPanelCPIHeader.Controls.Add(this.m_LabelCPITopNotes, 0, 0);
            this.m_TableLayoutPanelCPIHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelCPIHeader.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TableLayoutPanelCPIHeader.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelCPIHeader.Name = "m_TableLayoutPanelCPIHeader";
            this.m_TableLayoutPanelCPIHeader.RowCount = 1;
            this.m_TableLayoutPanelCPIHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelCPIHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelCPIHeader.Size = new System.Drawing.Size(951, 16);
            this.m_TableLayoutPanelCPIHeader.TabIndex = 1;
            // 
            // m_LabelCPITopNotes
            // 
            this.m_LabelCPITopNotes.AutoSize = true;
            this.m_LabelCPITopNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCPITopNotes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCPITopNotes.ForeColor = System.Drawing.Color.Black;
            this.m_LabelCPITopNotes.Location = new System.Drawing.Point(4, 1);
            this.m_LabelCPITopNotes.Name = "m_LabelCPITopNotes";
            this.m_LabelCPITopNotes.Size = new System.Drawing.Size(943, 14);
            this.m_LabelCPITopNotes.TabIndex = 0;
            this.m_LabelCPITopNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TPComboBoxReportType
            // 
            this.m_TPComboBoxReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxReportType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxReportType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxReportType.FormattingEnabled = true;
            this.m_TPComboBoxReportType.Location = new System.Drawing.Point(118, 3);
            this.m_TPComboBoxReportType.Name = "m_TPComboBoxReportType";
            this.m_TPComboBoxReportType.Size = new System.Drawing.Size(88, 21);
            this.m_TPComboBoxReportType.TabIndex = 18;
            this.m_TPComboBoxReportType.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxReportType_SelectedIndexChanged);
            // 
            // m_TPComboBoxReportMY
            // 
            this.m_TPComboBoxReportMY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxReportMY.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxReportMY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxReportMY.FormattingEnabled = true;
            this.m_TPComboBoxReportMY.Location = new System.Drawing.Point(862, 3);
            this.m_TPComboBoxReportMY.Name = "m_TPComboBoxReportMY";
            this.m_TPComboBoxReportMY.Size = new System.Drawing.Size(80, 21);
            this.m_TPComboBoxReportMY.TabIndex = 22;
            this.m_TPComboBoxReportMY.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxReportMY_SelectedIndexChanged);
            // 
            // m_TPComboBoxReportGDP
            // 
            this.m_TPComboBoxReportGDP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxReportGDP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxReportGDP.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxReportGDP.FormattingEnabled = true;
            this.m_TPComboBoxReportGDP.Location = new System.Drawing.Point(862, 3);
            this.m_TPComboBoxReportGDP.Name = "m_TPComboBoxReportMY";
            this.m_TPComboBoxReportGDP.Size = new System.Drawing.Size(80, 21);
            this.m_TPComboBoxReportGDP.TabIndex = 22;
            this.m_TPComboBoxReportGDP.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxReportGDP_SelectedIndexChanged);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 3);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 17;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 3);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 16;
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
            this.m_PanelLabel.Size = new System.Drawing.Size(951, 23);
            this.m_PanelLabel.TabIndex = 11;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(951, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGrids);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(951, 243);
            this.m_PanelBody.TabIndex = 12;
            // 
            // m_PanelGrids
            // 
            this.m_PanelGrids.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelGrids.Controls.Add(this.m_SplitContainerCPIReport);
            this.m_PanelGrids.Controls.Add(this.m_PanelCPIFootNotes);
            this.m_PanelGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGrids.Location = new System.Drawing.Point(0, 46);
            this.m_PanelGrids.Name = "m_PanelGrids";
            this.m_PanelGrids.Size = new System.Drawing.Size(951, 197);
            this.m_PanelGrids.TabIndex = 12;
            // 
            // m_SplitContainerCPIReport
            // 
            this.m_SplitContainerCPIReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerCPIReport.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerCPIReport.Name = "m_SplitContainerCPIReport";
            this.m_SplitContainerCPIReport.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_SplitContainerCPIReport.Panel1
            // 
            this.m_SplitContainerCPIReport.Panel1.Controls.Add(this.m_PanelSeasonallyAdjusted);
            // 
            // m_SplitContainerCPIReport.Panel2
            // 
            this.m_SplitContainerCPIReport.Panel2.Controls.Add(this.m_PanelNotSeasonallyAdjusted);
            this.m_SplitContainerCPIReport.Size = new System.Drawing.Size(949, 136);
            this.m_SplitContainerCPIReport.SplitterDistance = 67;
            this.m_SplitContainerCPIReport.TabIndex = 15;
            this.m_SplitContainerCPIReport.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.m_SplitContainerCPIReport_SplitterMoving);
            this.m_SplitContainerCPIReport.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_SplitContainerCPIReport_SplitterMoved);
            // 
            // m_PanelSeasonallyAdjusted
            // 
            this.m_PanelSeasonallyAdjusted.Controls.Add(this.m_dgvGridView);
            this.m_PanelSeasonallyAdjusted.Controls.Add(this.m_TableLayoutPanelSeasonallyAdjusted);
            this.m_PanelSeasonallyAdjusted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelSeasonallyAdjusted.Location = new System.Drawing.Point(0, 0);
            this.m_PanelSeasonallyAdjusted.Name = "m_PanelSeasonallyAdjusted";
            this.m_PanelSeasonallyAdjusted.Size = new System.Drawing.Size(949, 67);
            this.m_PanelSeasonallyAdjusted.TabIndex = 17;
            // 
            // m_TableLayoutPanelSeasonallyAdjusted
            // 
            this.m_TableLayoutPanelSeasonallyAdjusted.ColumnCount = 1;
            this.m_TableLayoutPanelSeasonallyAdjusted.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelSeasonallyAdjusted.Controls.Add(this.m_LabelSeasonallyAdjusted, 0, 0);
            this.m_TableLayoutPanelSeasonallyAdjusted.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TableLayoutPanelSeasonallyAdjusted.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelSeasonallyAdjusted.Name = "m_TableLayoutPanelSeasonallyAdjusted";
            this.m_TableLayoutPanelSeasonallyAdjusted.RowCount = 1;
            this.m_TableLayoutPanelSeasonallyAdjusted.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelSeasonallyAdjusted.Size = new System.Drawing.Size(949, 18);
            this.m_TableLayoutPanelSeasonallyAdjusted.TabIndex = 16;
            // 
            // m_LabelSeasonallyAdjusted
            // 
            this.m_LabelSeasonallyAdjusted.AutoSize = true;
            this.m_LabelSeasonallyAdjusted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelSeasonallyAdjusted.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSeasonallyAdjusted.ForeColor = System.Drawing.Color.Black;
            this.m_LabelSeasonallyAdjusted.Location = new System.Drawing.Point(3, 0);
            this.m_LabelSeasonallyAdjusted.Name = "m_LabelSeasonallyAdjusted";
            this.m_LabelSeasonallyAdjusted.Size = new System.Drawing.Size(943, 18);
            this.m_LabelSeasonallyAdjusted.TabIndex = 1;
            this.m_LabelSeasonallyAdjusted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PanelNotSeasonallyAdjusted
            // 
            this.m_PanelNotSeasonallyAdjusted.Controls.Add(this.m_dgvGridViewNSA);
            this.m_PanelNotSeasonallyAdjusted.Controls.Add(this.m_TableLayoutPanelNotSeasonallyAdjusted);
            this.m_PanelNotSeasonallyAdjusted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelNotSeasonallyAdjusted.Location = new System.Drawing.Point(0, 0);
            this.m_PanelNotSeasonallyAdjusted.Name = "m_PanelNotSeasonallyAdjusted";
            this.m_PanelNotSeasonallyAdjusted.Size = new System.Drawing.Size(949, 65);
            this.m_PanelNotSeasonallyAdjusted.TabIndex = 16;
            // 
            // m_dgvGridViewNSA
            // 
            this.m_dgvGridViewNSA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewNSA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewNSA.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewNSA.Location = new System.Drawing.Point(0, 19);
            this.m_dgvGridViewNSA.Name = "m_dgvGridViewNSA";
            this.m_dgvGridViewNSA.Size = new System.Drawing.Size(949, 46);
            this.m_dgvGridViewNSA.TabIndex = 1;
            this.m_dgvGridViewNSA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewNSA_MouseDown);
            this.m_dgvGridViewNSA.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewNSA_CellDoubleClick);
            this.m_dgvGridViewNSA.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewNSA_ColumnDisplayIndexChanged);
            this.m_dgvGridViewNSA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewNSA_MouseUp);
            this.m_dgvGridViewNSA.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridViewNSA_CellPainting);
            this.m_dgvGridViewNSA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridViewNSA_KeyDown);
            this.m_dgvGridViewNSA.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewNSA_ColumnWidthChanged);
            // 
            // m_TableLayoutPanelNotSeasonallyAdjusted
            // 
            this.m_TableLayoutPanelNotSeasonallyAdjusted.ColumnCount = 1;
            this.m_TableLayoutPanelNotSeasonallyAdjusted.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelNotSeasonallyAdjusted.Controls.Add(this.m_LabelNotSeasonallyAdjusted, 0, 0);
            this.m_TableLayoutPanelNotSeasonallyAdjusted.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TableLayoutPanelNotSeasonallyAdjusted.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelNotSeasonallyAdjusted.Name = "m_TableLayoutPanelNotSeasonallyAdjusted";
            this.m_TableLayoutPanelNotSeasonallyAdjusted.RowCount = 1;
            this.m_TableLayoutPanelNotSeasonallyAdjusted.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelNotSeasonallyAdjusted.Size = new System.Drawing.Size(949, 19);
            this.m_TableLayoutPanelNotSeasonallyAdjusted.TabIndex = 0;
            // 
            // m_LabelNotSeasonallyAdjusted
            // 
            this.m_LabelNotSeasonallyAdjusted.AutoSize = true;
            this.m_LabelNotSeasonallyAdjusted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelNotSeasonallyAdjusted.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNotSeasonallyAdjusted.ForeColor = System.Drawing.Color.Black;
            this.m_LabelNotSeasonallyAdjusted.Location = new System.Drawing.Point(3, 0);
            this.m_LabelNotSeasonallyAdjusted.Name = "m_LabelNotSeasonallyAdjusted";
            this.m_LabelNotSeasonallyAdjusted.Size = new System.Drawing.Size(943, 19);
            this.m_LabelNotSeasonallyAdjusted.TabIndex = 2;
            this.m_LabelNotSeasonallyAdjusted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PanelCPIFootNotes
            // 
            this.m_PanelCPIFootNotes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelCPIFootNotes.Controls.Add(this.m_RichTextBoxCPIFootNotes);
            this.m_PanelCPIFootNotes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelCPIFootNotes.Location = new System.Drawing.Point(0, 136);
            this.m_PanelCPIFootNotes.Name = "m_PanelCPIFootNotes";
            this.m_PanelCPIFootNotes.Size = new System.Drawing.Size(949, 59);
            this.m_PanelCPIFootNotes.TabIndex = 14;
            this.m_PanelCPIFootNotes.TabStop = true;
            // 
            // m_RichTextBoxCPIFootNotes
            // 
            this.m_RichTextBoxCPIFootNotes.BackColor = System.Drawing.Color.Black;
            this.m_RichTextBoxCPIFootNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_RichTextBoxCPIFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxCPIFootNotes.ForeColor = System.Drawing.SystemColors.Window;
            this.m_RichTextBoxCPIFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxCPIFootNotes.Name = "m_RichTextBoxCPIFootNotes";
            this.m_RichTextBoxCPIFootNotes.ReadOnly = true;
            this.m_RichTextBoxCPIFootNotes.Size = new System.Drawing.Size(945, 55);
            this.m_RichTextBoxCPIFootNotes.TabIndex = 0;
            this.m_RichTextBoxCPIFootNotes.Text = "";
            // 
            // m_PanelBodyForSingleGrid
            // 
            this.m_PanelBodyForSingleGrid.Controls.Add(this.m_PanelData);
            this.m_PanelBodyForSingleGrid.Controls.Add(this.m_PanelForSingleGrid);
            this.m_PanelBodyForSingleGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBodyForSingleGrid.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBodyForSingleGrid.Name = "m_PanelBodyForSingleGrid";
            this.m_PanelBodyForSingleGrid.Size = new System.Drawing.Size(951, 243);
            this.m_PanelBodyForSingleGrid.TabIndex = 13;
            // 
            // m_PanelData
            // 
            this.m_PanelData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelData.Controls.Add(this.m_PanelGridView);
            this.m_PanelData.Controls.Add(this.m_PanelFedRateFootNotes);
            this.m_PanelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelData.Location = new System.Drawing.Point(0, 46);
            this.m_PanelData.Name = "m_PanelData";
            this.m_PanelData.Size = new System.Drawing.Size(951, 197);
            this.m_PanelData.TabIndex = 12;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvSingleGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 0);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(949, 165);
            this.m_PanelGridView.TabIndex = 10;
            // 
            // m_dgvSingleGridView
            // 
            this.m_dgvSingleGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvSingleGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvSingleGridView.EnableHeadersVisualStyles = false;
            this.m_dgvSingleGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvSingleGridView.Name = "m_dgvSingleGridView";
            this.m_dgvSingleGridView.Size = new System.Drawing.Size(949, 165);
            this.m_dgvSingleGridView.TabIndex = 1;
            this.m_dgvSingleGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvSingleGridView_MouseDown);
            this.m_dgvSingleGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvSingleGridView_CellDoubleClick);
            this.m_dgvSingleGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvSingleGridView_ColumnDisplayIndexChanged);
            this.m_dgvSingleGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvSingleGridView_MouseUp);
            this.m_dgvSingleGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvSingleGridView_CellPainting);
            this.m_dgvSingleGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvSingleGridView_KeyDown);
            this.m_dgvSingleGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvSingleGridView_ColumnWidthChanged);
            // 
            // m_PanelFedRateFootNotes
            // 
            this.m_PanelFedRateFootNotes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelFedRateFootNotes.Controls.Add(this.m_RichTextBoxFEDRATEFootNotes);
            this.m_PanelFedRateFootNotes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelFedRateFootNotes.Location = new System.Drawing.Point(0, 165);
            this.m_PanelFedRateFootNotes.Name = "m_PanelFedRateFootNotes";
            this.m_PanelFedRateFootNotes.Size = new System.Drawing.Size(949, 30);
            this.m_PanelFedRateFootNotes.TabIndex = 14;
            this.m_PanelFedRateFootNotes.TabStop = true;
            // 
            // m_RichTextBoxFEDRATEFootNotes
            // 
            this.m_RichTextBoxFEDRATEFootNotes.BackColor = System.Drawing.Color.Black;
            this.m_RichTextBoxFEDRATEFootNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_RichTextBoxFEDRATEFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxFEDRATEFootNotes.ForeColor = System.Drawing.SystemColors.Window;
            this.m_RichTextBoxFEDRATEFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxFEDRATEFootNotes.Name = "m_RichTextBoxFEDRATEFootNotes";
            this.m_RichTextBoxFEDRATEFootNotes.ReadOnly = true;
            this.m_RichTextBoxFEDRATEFootNotes.Size = new System.Drawing.Size(945, 26);
            this.m_RichTextBoxFEDRATEFootNotes.TabIndex = 0;
            this.m_RichTextBoxFEDRATEFootNotes.Text = "";
            // 
            // m_PanelForSingleGrid
            // 
            this.m_PanelForSingleGrid.Controls.Add(this.m_btnNextPage);
            this.m_PanelForSingleGrid.Controls.Add(this.m_btnPreviousPage);
            this.m_PanelForSingleGrid.Controls.Add(this.m_btnGo);
            this.m_PanelForSingleGrid.Controls.Add(this.m_LabelCurrentPage);
            this.m_PanelForSingleGrid.Controls.Add(this.m_TPTextBoxCurrentPage);
            this.m_PanelForSingleGrid.Controls.Add(this.m_TPBtnToDate);
            this.m_PanelForSingleGrid.Controls.Add(this.m_TPTextBoxToDate);
            this.m_PanelForSingleGrid.Controls.Add(this.m_TPBtnFromDate);
            this.m_PanelForSingleGrid.Controls.Add(this.m_TPTextBoxFromDate);
            this.m_PanelForSingleGrid.Controls.Add(this.m_LabelFrom);
            this.m_PanelForSingleGrid.Controls.Add(this.m_LabelTo);
            this.m_PanelForSingleGrid.Controls.Add(this.m_btnApplyForSingleGrid);
            this.m_PanelForSingleGrid.Controls.Add(this.m_LabelForSingleGrid);
            this.m_PanelForSingleGrid.Controls.Add(this.m_PanelFedRateHeader);
            this.m_PanelForSingleGrid.Controls.Add(this.m_TPComboBoxReportTypeSingleGrid);
            this.m_PanelForSingleGrid.Controls.Add(this.m_btnZoomOutSingleGrid);
            this.m_PanelForSingleGrid.Controls.Add(this.m_btnZoomInSingleGrid);
            this.m_PanelForSingleGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelForSingleGrid.Location = new System.Drawing.Point(0, 0);
            this.m_PanelForSingleGrid.Name = "m_PanelForSingleGrid";
            this.m_PanelForSingleGrid.Size = new System.Drawing.Size(951, 46);
            this.m_PanelForSingleGrid.TabIndex = 9;
            // 
            // m_btnNextPage
            // 
            this.m_btnNextPage.Image = global::MeldaNor.Properties.Resources.buttonNext;
            this.m_btnNextPage.Location = new System.Drawing.Point(672, 3);
            this.m_btnNextPage.Name = "m_btnNextPage";
            this.m_btnNextPage.Size = new System.Drawing.Size(23, 23);
            this.m_btnNextPage.TabIndex = 55;
            this.m_btnNextPage.UseVisualStyleBackColor = true;
            this.m_btnNextPage.Click += new System.EventHandler(this.m_btnNextPage_Click);
            // 
            // m_btnPreviousPage
            // 
            this.m_btnPreviousPage.Image = global::MeldaNor.Properties.Resources.buttonPrevious;
            this.m_btnPreviousPage.Location = new System.Drawing.Point(543, 3);
            this.m_btnPreviousPage.Name = "m_btnPreviousPage";
            this.m_btnPreviousPage.Size = new System.Drawing.Size(23, 23);
            this.m_btnPreviousPage.TabIndex = 54;
            this.m_btnPreviousPage.UseVisualStyleBackColor = true;
            this.m_btnPreviousPage.Click += new System.EventHandler(this.m_btnPreviousPage_Click);
            // 
            // m_btnGo
            // 
            this.m_btnGo.Location = new System.Drawing.Point(707, 3);
            this.m_btnGo.Name = "m_btnGo";
            this.m_btnGo.Size = new System.Drawing.Size(31, 23);
            this.m_btnGo.TabIndex = 10;
            this.m_btnGo.Text = "Go";
            this.m_btnGo.UseVisualStyleBackColor = true;
            this.m_btnGo.Click += new System.EventHandler(this.m_btnGo_Click);
            // 
            // m_LabelCurrentPage
            // 
            this.m_LabelCurrentPage.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelCurrentPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LabelCurrentPage.Location = new System.Drawing.Point(598, 4);
            this.m_LabelCurrentPage.Name = "m_LabelCurrentPage";
            this.m_LabelCurrentPage.Size = new System.Drawing.Size(80, 21);
            this.m_LabelCurrentPage.TabIndex = 53;
            this.m_LabelCurrentPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TPTextBoxCurrentPage
            // 
            this.m_TPTextBoxCurrentPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxCurrentPage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxCurrentPage.Location = new System.Drawing.Point(572, 4);
            this.m_TPTextBoxCurrentPage.MaxLength = 3;
            this.m_TPTextBoxCurrentPage.Name = "m_TPTextBoxCurrentPage";
            this.m_TPTextBoxCurrentPage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_TPTextBoxCurrentPage.Size = new System.Drawing.Size(26, 21);
            this.m_TPTextBoxCurrentPage.TabIndex = 9;
            this.m_TPTextBoxCurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxCurrentPage_KeyDown);
            // 
            // m_TPBtnToDate
            // 
            this.m_TPBtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnToDate.Image = global::MeldaNor.Properties.Resources.calbtn;
            this.m_TPBtnToDate.Location = new System.Drawing.Point(462, 6);
            this.m_TPBtnToDate.Name = "m_TPBtnToDate";
            this.m_TPBtnToDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnToDate.TabIndex = 7;
            this.m_TPBtnToDate.UseVisualStyleBackColor = true;
            this.m_TPBtnToDate.Click += new System.EventHandler(this.m_TPBtnToDate_Click);
            // 
            // m_TPTextBoxToDate
            // 
            this.m_TPTextBoxToDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxToDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxToDate.Location = new System.Drawing.Point(398, 4);
            this.m_TPTextBoxToDate.Name = "m_TPTextBoxToDate";
            this.m_TPTextBoxToDate.ReadOnly = true;
            this.m_TPTextBoxToDate.Size = new System.Drawing.Size(64, 21);
            this.m_TPTextBoxToDate.TabIndex = 6;
            this.m_TPTextBoxToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxToDate_KeyDown);
            // 
            // m_TPBtnFromDate
            // 
            this.m_TPBtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnFromDate.Image = global::MeldaNor.Properties.Resources.calbtn;
            this.m_TPBtnFromDate.Location = new System.Drawing.Point(352, 6);
            this.m_TPBtnFromDate.Name = "m_TPBtnFromDate";
            this.m_TPBtnFromDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnFromDate.TabIndex = 5;
            this.m_TPBtnFromDate.UseVisualStyleBackColor = true;
            this.m_TPBtnFromDate.Click += new System.EventHandler(this.m_TPBtnFromDate_Click);
            // 
            // m_TPTextBoxFromDate
            // 
            this.m_TPTextBoxFromDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxFromDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxFromDate.Location = new System.Drawing.Point(287, 4);
            this.m_TPTextBoxFromDate.Name = "m_TPTextBoxFromDate";
            this.m_TPTextBoxFromDate.ReadOnly = true;
            this.m_TPTextBoxFromDate.Size = new System.Drawing.Size(64, 21);
            this.m_TPTextBoxFromDate.TabIndex = 4;
            this.m_TPTextBoxFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxFromDate_KeyDown);
            // 
            // m_LabelFrom
            // 
            this.m_LabelFrom.AutoSize = true;
            this.m_LabelFrom.Location = new System.Drawing.Point(253, 9);
            this.m_LabelFrom.Name = "m_LabelFrom";
            this.m_LabelFrom.Size = new System.Drawing.Size(31, 13);
            this.m_LabelFrom.TabIndex = 51;
            this.m_LabelFrom.Text = "From";
            // 
            // m_LabelTo
            // 
            this.m_LabelTo.AutoSize = true;
            this.m_LabelTo.Location = new System.Drawing.Point(377, 7);
            this.m_LabelTo.Name = "m_LabelTo";
            this.m_LabelTo.Size = new System.Drawing.Size(19, 13);
            this.m_LabelTo.TabIndex = 50;
            this.m_LabelTo.Text = "To";
            // 
            // m_btnApplyForSingleGrid
            // 
            this.m_btnApplyForSingleGrid.Location = new System.Drawing.Point(486, 3);
            this.m_btnApplyForSingleGrid.Name = "m_btnApplyForSingleGrid";
            this.m_btnApplyForSingleGrid.Size = new System.Drawing.Size(56, 23);
            this.m_btnApplyForSingleGrid.TabIndex = 8;
            this.m_btnApplyForSingleGrid.Text = "Apply";
            this.m_btnApplyForSingleGrid.UseVisualStyleBackColor = true;
            this.m_btnApplyForSingleGrid.Click += new System.EventHandler(this.m_btnApplyForSingleGrid_Click);
            // 
            // m_LabelForSingleGrid
            // 
            this.m_LabelForSingleGrid.AutoSize = true;
            this.m_LabelForSingleGrid.Location = new System.Drawing.Point(70, 9);
            this.m_LabelForSingleGrid.Name = "m_LabelForSingleGrid";
            this.m_LabelForSingleGrid.Size = new System.Drawing.Size(47, 13);
            this.m_LabelForSingleGrid.TabIndex = 19;
            this.m_LabelForSingleGrid.Text = "Report :";
            // 
            // m_PanelFedRateHeader
            // 
            this.m_PanelFedRateHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelFedRateHeader.Controls.Add(this.m_TableLayoutPanelWPIHeader);
            this.m_PanelFedRateHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelFedRateHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelFedRateHeader.Location = new System.Drawing.Point(0, 30);
            this.m_PanelFedRateHeader.Name = "m_PanelFedRateHeader";
            this.m_PanelFedRateHeader.Size = new System.Drawing.Size(951, 16);
            this.m_PanelFedRateHeader.TabIndex = 11;
            // 
            // m_TableLayoutPanelWPIHeader
            // 
            this.m_TableLayoutPanelWPIHeader.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.m_TableLayoutPanelWPIHeader.ColumnCount = 1;
            this.m_TableLayoutPanelWPIHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.29155F));
            this.m_TableLayoutPanelWPIHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.70845F));
            this.m_TableLayoutPanelWPIHeader.Controls.Add(this.m_LabelFEDRATETopNotes, 0, 0);
            this.m_TableLayoutPanelWPIHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelWPIHeader.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TableLayoutPanelWPIHeader.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelWPIHeader.Name = "m_TableLayoutPanelWPIHeader";
            this.m_TableLayoutPanelWPIHeader.RowCount = 1;
            this.m_TableLayoutPanelWPIHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelWPIHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelWPIHeader.Size = new System.Drawing.Size(951, 16);
            this.m_TableLayoutPanelWPIHeader.TabIndex = 1;
            // 
            // m_LabelFEDRATETopNotes
            // 
            this.m_LabelFEDRATETopNotes.AutoSize = true;
            this.m_LabelFEDRATETopNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelFEDRATETopNotes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFEDRATETopNotes.ForeColor = System.Drawing.Color.Black;
            this.m_LabelFEDRATETopNotes.Location = new System.Drawing.Point(4, 1);
            this.m_LabelFEDRATETopNotes.Name = "m_LabelFEDRATETopNotes";
            this.m_LabelFEDRATETopNotes.Size = new System.Drawing.Size(943, 14);
            this.m_LabelFEDRATETopNotes.TabIndex = 0;
            this.m_LabelFEDRATETopNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TPComboBoxReportTypeSingleGrid
            // 
            this.m_TPComboBoxReportTypeSingleGrid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxReportTypeSingleGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxReportTypeSingleGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxReportTypeSingleGrid.FormattingEnabled = true;
            this.m_TPComboBoxReportTypeSingleGrid.Location = new System.Drawing.Point(117, 4);
            this.m_TPComboBoxReportTypeSingleGrid.Name = "m_TPComboBoxReportTypeSingleGrid";
            this.m_TPComboBoxReportTypeSingleGrid.Size = new System.Drawing.Size(129, 21);
            this.m_TPComboBoxReportTypeSingleGrid.TabIndex = 3;
            this.m_TPComboBoxReportTypeSingleGrid.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxReportTypeSingleGrid_SelectedIndexChanged);
            // 
            // m_btnZoomOutSingleGrid
            // 
            this.m_btnZoomOutSingleGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOutSingleGrid.Location = new System.Drawing.Point(33, 3);
            this.m_btnZoomOutSingleGrid.Name = "m_btnZoomOutSingleGrid";
            this.m_btnZoomOutSingleGrid.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOutSingleGrid.TabIndex = 2;
            this.m_btnZoomOutSingleGrid.Text = "A-";
            this.m_btnZoomOutSingleGrid.UseVisualStyleBackColor = true;
            this.m_btnZoomOutSingleGrid.Click += new System.EventHandler(this.m_btnZoomOutSingleGrid_Click);
            // 
            // m_btnZoomInSingleGrid
            // 
            this.m_btnZoomInSingleGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomInSingleGrid.Location = new System.Drawing.Point(4, 3);
            this.m_btnZoomInSingleGrid.Name = "m_btnZoomInSingleGrid";
            this.m_btnZoomInSingleGrid.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomInSingleGrid.TabIndex = 1;
            this.m_btnZoomInSingleGrid.Text = "A+";
            this.m_btnZoomInSingleGrid.UseVisualStyleBackColor = true;
            this.m_btnZoomInSingleGrid.Click += new System.EventHandler(this.m_btnZoomInSingleGrid_Click);
            // 
            // CFrmCPIReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(951, 266);
            this.Controls.Add(this.m_PanelBodyForSingleGrid);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmCPIReport";
            this.Text = "US-CPI";
            this.Load += new System.EventHandler(this.CFrmCPIReport_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmCPIReport_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCPIReport_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelCPIHeader.ResumeLayout(false);
            this.m_TableLayoutPanelCPIHeader.ResumeLayout(false);
            this.m_TableLayoutPanelCPIHeader.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGrids.ResumeLayout(false);
            this.m_SplitContainerCPIReport.Panel1.ResumeLayout(false);
            this.m_SplitContainerCPIReport.Panel2.ResumeLayout(false);
            this.m_SplitContainerCPIReport.ResumeLayout(false);
            this.m_PanelSeasonallyAdjusted.ResumeLayout(false);
            this.m_TableLayoutPanelSeasonallyAdjusted.ResumeLayout(false);
            this.m_TableLayoutPanelSeasonallyAdjusted.PerformLayout();
            this.m_PanelNotSeasonallyAdjusted.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewNSA)).EndInit();
            this.m_TableLayoutPanelNotSeasonallyAdjusted.ResumeLayout(false);
            this.m_TableLayoutPanelNotSeasonallyAdjusted.PerformLayout();
            this.m_PanelCPIFootNotes.ResumeLayout(false);
            this.m_PanelBodyForSingleGrid.ResumeLayout(false);
            this.m_PanelData.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvSingleGridView)).EndInit();
            this.m_PanelFedRateFootNotes.ResumeLayout(false);
            this.m_PanelForSingleGrid.ResumeLayout(false);
            this.m_PanelForSingleGrid.PerformLayout();
            this.m_PanelFedRateHeader.ResumeLayout(false);
            this.m_TableLayoutPanelWPIHeader.ResumeLayout(false);
            this.m_TableLayoutPanelWPIHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
