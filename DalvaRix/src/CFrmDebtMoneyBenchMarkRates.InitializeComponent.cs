/*
 * Builds the benchmark-rates window: a title bar, a header of filter controls, grid panels and a
 * footnote area docked inside one body panel, with control events wired to handlers in this class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using System.Data.Odbc;

using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;

//added for union Exchange
using TickerPlant_BSE;
using TickerPlant_GeneralFeed;


//For NSE Exchange
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_FIMMDA;



namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {



        #region "System Reserved Functions"
        /// <summary>
        /// Layout is suspended on the containers before setup and resumed at the end. Two grid
        /// panels both fill the same area, so their visibility decides which one shows.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalvaRix.CFrmDebtMoneyBenchMarkRates));
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelContainer = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridViewLiborMatrix = new DataGridViewControl();
            this.m_dgvGridView = new DataGridViewControl();
            this.m_SplitterFootNotes = new System.Windows.Forms.Splitter();
            this.m_PanelMultipleGridView = new System.Windows.Forms.Panel();
            this.m_SplitContainerMain = new System.Windows.Forms.SplitContainer();
            this.m_dgvGridViewAnnualSpreads = new DataGridViewControl();
            this.m_dgvGridViewZeroCouponSpreads = new DataGridViewControl();
            this.m_PanelFootNotes = new System.Windows.Forms.Panel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_PanelFIMDAFilter = new System.Windows.Forms.Panel();
            this.m_TextBoxISINFilter = new FennoRel.CLorvaDexTextBoxCaps();
            this.label2 = new System.Windows.Forms.Label();
            this.m_lblCompany = new System.Windows.Forms.Label();
            this.m_CompanyFilterComboBox = new FennoRel.CTickerPlantComboBox();
            this.cTickerPlantButton1 = new FennoRel.CTickerPlantButton();
            this.cTickerPlantTextBoxCaps1 = new FennoRel.CLorvaDexTextBoxCaps();
            this.label1 = new System.Windows.Forms.Label();
            this.m_BtnApplyFilter = new FennoRel.CTickerPlantButton();
            this.m_BtnFromDateFilter = new FennoRel.CTickerPlantButton();
            this.m_TextBoxFromFilter = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_lblFromDateDealt = new System.Windows.Forms.Label();
            this.m_GroupBoxFIMMDAReport = new System.Windows.Forms.GroupBox();
            this.m_chkBenchmark = new System.Windows.Forms.CheckBox();
            this.m_LabelUpdatedOnValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelUpdatedOn = new FennoRel.CTickerPlantLabel();
            this.m_LabelFIMMDATopNote = new FennoRel.CTickerPlantLabel();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_PanelFIMMDAControls = new System.Windows.Forms.Panel();
            this.m_PanelFIMMDADateDealt = new System.Windows.Forms.Panel();
            this.m_PanelFIMMDACorpBondBenchMarks = new System.Windows.Forms.Panel();
            this.m_ComboMonthlyPeriod = new FennoRel.CTickerPlantComboBox();
            this.m_btnDailyDate = new FennoRel.CTickerPlantButton();
            this.m_LabelMonthlyPeriod = new System.Windows.Forms.Label();
            this.m_TPTextBoxDailyDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_labelDailyDate = new System.Windows.Forms.Label();
            this.m_TPComboBoxType = new FennoRel.CTickerPlantComboBox();
            this.m_labelType = new System.Windows.Forms.Label();
            this.m_ComboBoxYear = new FennoRel.CTickerPlantComboBox();
            this.m_ComboBoxMonth = new FennoRel.CTickerPlantComboBox();
            this.m_BtnFIMMDACorpBenchmarkApply = new FennoRel.CTickerPlantButton();
            this.m_LabelCorpBondBenchMarksYear = new System.Windows.Forms.Label();
            this.m_LabelCorpBondBenchMarksMonth = new System.Windows.Forms.Label();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_BtnDateDealt = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxDateDealt = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_LabelDateDealt = new System.Windows.Forms.Label();
            this.m_TPBtnToDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxToDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_TPBtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxFromDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_LabelFrom = new System.Windows.Forms.Label();
            this.m_LabelTo = new System.Windows.Forms.Label();
            this.m_TPComboBoxPeriod = new FennoRel.CTickerPlantComboBox();
            this.m_LabelPeriod = new System.Windows.Forms.Label();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_ComboBoxCurrency = new FennoRel.CTickerPlantComboBox();
            this.m_LabelCurrency = new System.Windows.Forms.Label();
            this.m_LabelUpdateTimeValue = new System.Windows.Forms.Label();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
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
            this.m_ToolStripMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemViewNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemViewMatrix = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelContainer.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewLiborMatrix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelMultipleGridView.SuspendLayout();
            this.m_SplitContainerMain.Panel1.SuspendLayout();
            this.m_SplitContainerMain.Panel2.SuspendLayout();
            this.m_SplitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewAnnualSpreads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewZeroCouponSpreads)).BeginInit();
            this.m_PanelFootNotes.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelFIMDAFilter.SuspendLayout();
            this.m_GroupBoxFIMMDAReport.SuspendLayout();
            this.m_PanelFIMMDAControls.SuspendLayout();
            this.m_PanelFIMMDADateDealt.SuspendLayout();
            this.m_PanelFIMMDACorpBondBenchMarks.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelContainer);
            this.m_PanelBody.Controls.Add(this.m_PanelLabel);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1219, 573);
            this.m_PanelBody.TabIndex = 4;
            // 
            // m_PanelContainer
            // 
            this.m_PanelContainer.Controls.Add(this.m_PanelGridView);
            this.m_PanelContainer.Controls.Add(this.m_SplitterFootNotes);
            this.m_PanelContainer.Controls.Add(this.m_PanelMultipleGridView);
            this.m_PanelContainer.Controls.Add(this.m_PanelFootNotes);
            this.m_PanelContainer.Controls.Add(this.m_PanelHeader);
            this.m_PanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelContainer.Location = new System.Drawing.Point(0, 27);
            this.m_PanelContainer.Name = "m_PanelContainer";
            this.m_PanelContainer.Size = new System.Drawing.Size(1219, 546);
            this.m_PanelContainer.TabIndex = 3;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridViewLiborMatrix);
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 67);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(1219, 426);
            this.m_PanelGridView.TabIndex = 1;
            // 
            // m_dgvGridViewLiborMatrix
            // 
            this.m_dgvGridViewLiborMatrix.AllowUserToAddRows = false;
            DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
            this.m_dgvGridViewLiborMatrix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewLiborMatrix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewLiborMatrix.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewLiborMatrix.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewLiborMatrix.Name = "m_dgvGridViewLiborMatrix";
            this.m_dgvGridViewLiborMatrix.ReadOnly = true;
            this.m_dgvGridViewLiborMatrix.RowHeadersVisible = false;
            DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.m_dgvGridViewLiborMatrix.RowsDefaultCellStyle = DataGridViewCellStyle2;
            this.m_dgvGridViewLiborMatrix.Size = new System.Drawing.Size(1219, 426);
            this.m_dgvGridViewLiborMatrix.TabIndex = 10;
            this.m_dgvGridViewLiborMatrix.Visible = false;
            this.m_dgvGridViewLiborMatrix.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewLiborMatrix_MouseDown);
            this.m_dgvGridViewLiborMatrix.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewLiborMatrix_CellDoubleClick);
            this.m_dgvGridViewLiborMatrix.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridViewLiborMatrix_CellMouseMove);
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(1219, 426);
            this.m_dgvGridView.TabIndex = 10;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridView_CellMouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseHover += new System.EventHandler(this.m_dgvGridView_MouseHover);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_SplitterFootNotes
            // 
            this.m_SplitterFootNotes.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.m_SplitterFootNotes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_SplitterFootNotes.Location = new System.Drawing.Point(0, 493);
            this.m_SplitterFootNotes.Name = "m_SplitterFootNotes";
            this.m_SplitterFootNotes.Size = new System.Drawing.Size(1219, 3);
            this.m_SplitterFootNotes.TabIndex = 3;
            this.m_SplitterFootNotes.TabStop = false;
            // 
            // m_PanelMultipleGridView
            // 
            this.m_PanelMultipleGridView.Controls.Add(this.m_SplitContainerMain);
            this.m_PanelMultipleGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelMultipleGridView.Location = new System.Drawing.Point(0, 67);
            this.m_PanelMultipleGridView.Name = "m_PanelMultipleGridView";
            this.m_PanelMultipleGridView.Size = new System.Drawing.Size(1219, 429);
            this.m_PanelMultipleGridView.TabIndex = 14;
            // 
            // m_SplitContainerMain
            // 
            this.m_SplitContainerMain.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTabList;
            this.m_SplitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerMain.Name = "m_SplitContainerMain";
            this.m_SplitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_SplitContainerMain.Panel1
            // 
            this.m_SplitContainerMain.Panel1.Controls.Add(this.m_dgvGridViewAnnualSpreads);
            // 
            // m_SplitContainerMain.Panel2
            // 
            this.m_SplitContainerMain.Panel2.Controls.Add(this.m_dgvGridViewZeroCouponSpreads);
            this.m_SplitContainerMain.Size = new System.Drawing.Size(1219, 429);
            this.m_SplitContainerMain.SplitterDistance = 213;
            this.m_SplitContainerMain.TabIndex = 6;
            this.m_SplitContainerMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_SplitContainerMain_SplitterMoved);
            this.m_SplitContainerMain.SizeChanged += new System.EventHandler(this.m_SplitContainerMain_SizeChanged);
            // 
            // m_dgvGridViewAnnualSpreads
            // 
            this.m_dgvGridViewAnnualSpreads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewAnnualSpreads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewAnnualSpreads.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewAnnualSpreads.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewAnnualSpreads.Name = "m_dgvGridViewAnnualSpreads";
            this.m_dgvGridViewAnnualSpreads.Size = new System.Drawing.Size(1219, 213);
            this.m_dgvGridViewAnnualSpreads.TabIndex = 12;
            this.m_dgvGridViewAnnualSpreads.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewAnnualSpreads_CellDoubleClick);
            this.m_dgvGridViewAnnualSpreads.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridViewAnnualSpreads_CellPainting);
            // 
            // m_dgvGridViewZeroCouponSpreads
            // 
            this.m_dgvGridViewZeroCouponSpreads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewZeroCouponSpreads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewZeroCouponSpreads.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewZeroCouponSpreads.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewZeroCouponSpreads.Name = "m_dgvGridViewZeroCouponSpreads";
            this.m_dgvGridViewZeroCouponSpreads.Size = new System.Drawing.Size(1219, 212);
            this.m_dgvGridViewZeroCouponSpreads.TabIndex = 13;
            this.m_dgvGridViewZeroCouponSpreads.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewZeroCouponSpreads_CellDoubleClick);
            this.m_dgvGridViewZeroCouponSpreads.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridViewZeroCouponSpreads_CellPainting);
            // 
            // m_PanelFootNotes
            // 
            this.m_PanelFootNotes.Controls.Add(this.m_RichTextBoxFootNotes);
            this.m_PanelFootNotes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelFootNotes.Location = new System.Drawing.Point(0, 496);
            this.m_PanelFootNotes.MaximumSize = new System.Drawing.Size(0, 75);
            this.m_PanelFootNotes.Name = "m_PanelFootNotes";
            this.m_PanelFootNotes.Size = new System.Drawing.Size(1219, 50);
            this.m_PanelFootNotes.TabIndex = 2;
            this.m_PanelFootNotes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelFootNotes_MouseUp);
            // 
            // m_RichTextBoxFootNotes
            // 
            this.m_RichTextBoxFootNotes.BackColor = System.Drawing.SystemColors.MenuText;
            this.m_RichTextBoxFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxFootNotes.ForeColor = System.Drawing.Color.Transparent;
            this.m_RichTextBoxFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxFootNotes.Name = "m_RichTextBoxFootNotes";
            this.m_RichTextBoxFootNotes.ReadOnly = true;
            this.m_RichTextBoxFootNotes.Size = new System.Drawing.Size(1219, 50);
            this.m_RichTextBoxFootNotes.TabIndex = 11;
            this.m_RichTextBoxFootNotes.Text = "";
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_PanelFIMDAFilter);
            this.m_PanelHeader.Controls.Add(this.m_GroupBoxFIMMDAReport);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_PanelFIMMDAControls);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_ComboBoxCurrency);
            this.m_PanelHeader.Controls.Add(this.m_LabelCurrency);
            this.m_PanelHeader.Controls.Add(this.m_LabelUpdateTimeValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1219, 67);
            this.m_PanelHeader.TabIndex = 0;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_PanelFIMDAFilter
            // 
            this.m_PanelFIMDAFilter.AutoSize = true;
            this.m_PanelFIMDAFilter.Controls.Add(this.m_TextBoxISINFilter);
            this.m_PanelFIMDAFilter.Controls.Add(this.label2);
            this.m_PanelFIMDAFilter.Controls.Add(this.m_lblCompany);
            this.m_PanelFIMDAFilter.Controls.Add(this.m_CompanyFilterComboBox);
            this.m_PanelFIMDAFilter.Controls.Add(this.cTickerPlantButton1);
            this.m_PanelFIMDAFilter.Controls.Add(this.cTickerPlantTextBoxCaps1);
            this.m_PanelFIMDAFilter.Controls.Add(this.label1);
            this.m_PanelFIMDAFilter.Controls.Add(this.m_BtnApplyFilter);
            this.m_PanelFIMDAFilter.Controls.Add(this.m_BtnFromDateFilter);
            this.m_PanelFIMDAFilter.Controls.Add(this.m_TextBoxFromFilter);
            this.m_PanelFIMDAFilter.Controls.Add(this.m_lblFromDateDealt);
            this.m_PanelFIMDAFilter.Location = new System.Drawing.Point(462, 0);
            this.m_PanelFIMDAFilter.Name = "m_PanelFIMDAFilter";
            this.m_PanelFIMDAFilter.Size = new System.Drawing.Size(745, 34);
            this.m_PanelFIMDAFilter.TabIndex = 33;
            // 
            // m_TextBoxISINFilter
            // 
            this.m_TextBoxISINFilter.BackColor = System.Drawing.Color.White;
            this.m_TextBoxISINFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxISINFilter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxISINFilter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxISINFilter.Location = new System.Drawing.Point(590, 4);
            this.m_TextBoxISINFilter.Name = "m_TextBoxISINFilter";
            this.m_TextBoxISINFilter.Size = new System.Drawing.Size(76, 24);
            this.m_TextBoxISINFilter.TabIndex = 34;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(559, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 15);
            this.label2.TabIndex = 33;
            this.label2.Text = "ISIN";
            // 
            // m_lblCompany
            // 
            this.m_lblCompany.AutoSize = true;
            this.m_lblCompany.Location = new System.Drawing.Point(6, 9);
            this.m_lblCompany.Name = "m_lblCompany";
            this.m_lblCompany.Size = new System.Drawing.Size(51, 13);
            this.m_lblCompany.TabIndex = 32;
            this.m_lblCompany.Text = "Company";
            // 
            // m_CompanyFilterComboBox
            // 
            this.m_CompanyFilterComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_CompanyFilterComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_CompanyFilterComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_CompanyFilterComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_CompanyFilterComboBox.Location = new System.Drawing.Point(61, 6);
            this.m_CompanyFilterComboBox.Name = "m_CompanyFilterComboBox";
            this.m_CompanyFilterComboBox.Size = new System.Drawing.Size(279, 21);
            this.m_CompanyFilterComboBox.TabIndex = 0;
            this.m_CompanyFilterComboBox.SelectedIndexChanged += new System.EventHandler(this.m_CompanyFilterComboBox_SelectedIndexChanged);
            this.m_CompanyFilterComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_CompanyFilterComboBox_KeyPress);
            this.m_CompanyFilterComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_CompanyFilterComboBox_KeyDown);
            // 
            // cTickerPlantButton1
            // 
            this.cTickerPlantButton1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantButton1.Image = global::DalvaRix.Properties.Resources.calbtn;
            this.cTickerPlantButton1.Location = new System.Drawing.Point(536, 8);
            this.cTickerPlantButton1.Name = "cTickerPlantButton1";
            this.cTickerPlantButton1.Size = new System.Drawing.Size(17, 17);
            this.cTickerPlantButton1.TabIndex = 30;
            this.cTickerPlantButton1.UseVisualStyleBackColor = true;
            this.cTickerPlantButton1.Click += new System.EventHandler(this.cTickerPlantButton1_Click);
            // 
            // cTickerPlantTextBoxCaps1
            // 
            this.cTickerPlantTextBoxCaps1.BackColor = System.Drawing.Color.White;
            this.cTickerPlantTextBoxCaps1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cTickerPlantTextBoxCaps1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cTickerPlantTextBoxCaps1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cTickerPlantTextBoxCaps1.Location = new System.Drawing.Point(475, 6);
            this.cTickerPlantTextBoxCaps1.Name = "cTickerPlantTextBoxCaps1";
            this.cTickerPlantTextBoxCaps1.ReadOnly = true;
            this.cTickerPlantTextBoxCaps1.Size = new System.Drawing.Size(61, 21);
            this.cTickerPlantTextBoxCaps1.TabIndex = 29;
            this.cTickerPlantTextBoxCaps1.TextChanged += new System.EventHandler(this.cTickerPlantTextBoxCaps1_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(456, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "To";
            // 
            // m_BtnApplyFilter
            // 
            this.m_BtnApplyFilter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApplyFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApplyFilter.Location = new System.Drawing.Point(672, 8);
            this.m_BtnApplyFilter.Name = "m_BtnApplyFilter";
            this.m_BtnApplyFilter.Size = new System.Drawing.Size(67, 21);
            this.m_BtnApplyFilter.TabIndex = 28;
            this.m_BtnApplyFilter.Text = "Apply";
            this.m_BtnApplyFilter.UseVisualStyleBackColor = true;
            this.m_BtnApplyFilter.Click += new System.EventHandler(this.m_BtnApplyFilter_Click);
            // 
            // m_BtnFromDateFilter
            // 
            this.m_BtnFromDateFilter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFromDateFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFromDateFilter.Image = global::DalvaRix.Properties.Resources.calbtn;
            this.m_BtnFromDateFilter.Location = new System.Drawing.Point(440, 7);
            this.m_BtnFromDateFilter.Name = "m_BtnFromDateFilter";
            this.m_BtnFromDateFilter.Size = new System.Drawing.Size(17, 17);
            this.m_BtnFromDateFilter.TabIndex = 6;
            this.m_BtnFromDateFilter.UseVisualStyleBackColor = true;
            this.m_BtnFromDateFilter.Click += new System.EventHandler(this.m_BtnFromDateFilter_Click);
            // 
            // m_TextBoxFromFilter
            // 
            this.m_TextBoxFromFilter.BackColor = System.Drawing.Color.White;
            this.m_TextBoxFromFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxFromFilter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxFromFilter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxFromFilter.Location = new System.Drawing.Point(379, 6);
            this.m_TextBoxFromFilter.Name = "m_TextBoxFromFilter";
            this.m_TextBoxFromFilter.ReadOnly = true;
            this.m_TextBoxFromFilter.Size = new System.Drawing.Size(61, 21);
            this.m_TextBoxFromFilter.TabIndex = 5;
            // 
            // m_lblFromDateDealt
            // 
            this.m_lblFromDateDealt.AutoSize = true;
            this.m_lblFromDateDealt.Location = new System.Drawing.Point(351, 9);
            this.m_lblFromDateDealt.Name = "m_lblFromDateDealt";
            this.m_lblFromDateDealt.Size = new System.Drawing.Size(30, 13);
            this.m_lblFromDateDealt.TabIndex = 27;
            this.m_lblFromDateDealt.Text = "From";
            // 
            // m_GroupBoxFIMMDAReport
            // 
            this.m_GroupBoxFIMMDAReport.Controls.Add(this.m_chkBenchmark);
            this.m_GroupBoxFIMMDAReport.Controls.Add(this.m_LabelUpdatedOnValue);
            this.m_GroupBoxFIMMDAReport.Controls.Add(this.m_LabelUpdatedOn);
            this.m_GroupBoxFIMMDAReport.Controls.Add(this.m_LabelFIMMDATopNote);
            this.m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_GroupBoxFIMMDAReport.Location = new System.Drawing.Point(0, 33);
            this.m_GroupBoxFIMMDAReport.Name = "m_GroupBoxFIMMDAReport";
            this.m_GroupBoxFIMMDAReport.Size = new System.Drawing.Size(1219, 34);
            this.m_GroupBoxFIMMDAReport.TabIndex = 32;
            this.m_GroupBoxFIMMDAReport.TabStop = false;
            // 
            // m_chkBenchmark
            // 
            this.m_chkBenchmark.AutoSize = true;
            this.m_chkBenchmark.Location = new System.Drawing.Point(499, -1);
            this.m_chkBenchmark.Name = "m_chkBenchmark";
            this.m_chkBenchmark.Size = new System.Drawing.Size(137, 17);
            this.m_chkBenchmark.TabIndex = 35;
            this.m_chkBenchmark.Text = "Show only Benchmarks";
            this.m_chkBenchmark.UseVisualStyleBackColor = true;
            // 
            // m_LabelUpdatedOnValue
            // 
            this.m_LabelUpdatedOnValue.AutoSize = true;
            this.m_LabelUpdatedOnValue.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelUpdatedOnValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelUpdatedOnValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelUpdatedOnValue.Location = new System.Drawing.Point(840, 12);
            this.m_LabelUpdatedOnValue.Name = "m_LabelUpdatedOnValue";
            this.m_LabelUpdatedOnValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelUpdatedOnValue.TabIndex = 34;
            // 
            // m_LabelUpdatedOn
            // 
            this.m_LabelUpdatedOn.AutoSize = true;
            this.m_LabelUpdatedOn.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelUpdatedOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelUpdatedOn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelUpdatedOn.Location = new System.Drawing.Point(760, 12);
            this.m_LabelUpdatedOn.Name = "m_LabelUpdatedOn";
            this.m_LabelUpdatedOn.Size = new System.Drawing.Size(82, 13);
            this.m_LabelUpdatedOn.TabIndex = 33;
            this.m_LabelUpdatedOn.Text = "Updated On : ";
            // 
            // m_LabelFIMMDATopNote
            // 
            this.m_LabelFIMMDATopNote.AutoSize = true;
            this.m_LabelFIMMDATopNote.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelFIMMDATopNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFIMMDATopNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelFIMMDATopNote.Location = new System.Drawing.Point(1, 12);
            this.m_LabelFIMMDATopNote.Name = "m_LabelFIMMDATopNote";
            this.m_LabelFIMMDATopNote.Size = new System.Drawing.Size(0, 13);
            this.m_LabelFIMMDATopNote.TabIndex = 32;
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(100, 5);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(78, 21);
            this.m_TPComboBoxExchange.TabIndex = 3;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_PanelFIMMDAControls
            // 
            this.m_PanelFIMMDAControls.Controls.Add(this.m_PanelFIMMDADateDealt);
            this.m_PanelFIMMDAControls.Controls.Add(this.m_TPBtnToDate);
            this.m_PanelFIMMDAControls.Controls.Add(this.m_TPTextBoxToDate);
            this.m_PanelFIMMDAControls.Controls.Add(this.m_TPBtnFromDate);
            this.m_PanelFIMMDAControls.Controls.Add(this.m_TPTextBoxFromDate);
            this.m_PanelFIMMDAControls.Controls.Add(this.m_LabelFrom);
            this.m_PanelFIMMDAControls.Controls.Add(this.m_LabelTo);
            this.m_PanelFIMMDAControls.Controls.Add(this.m_TPComboBoxPeriod);
            this.m_PanelFIMMDAControls.Controls.Add(this.m_LabelPeriod);
            this.m_PanelFIMMDAControls.Location = new System.Drawing.Point(462, 2);
            this.m_PanelFIMMDAControls.Name = "m_PanelFIMMDAControls";
            this.m_PanelFIMMDAControls.Size = new System.Drawing.Size(666, 25);
            this.m_PanelFIMMDAControls.TabIndex = 26;
            this.m_PanelFIMMDAControls.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelFIMMDAControls_MouseUp);
            // 
            // m_PanelFIMMDADateDealt
            // 
            this.m_PanelFIMMDADateDealt.AutoSize = true;
            this.m_PanelFIMMDADateDealt.Controls.Add(this.m_PanelFIMMDACorpBondBenchMarks);
            this.m_PanelFIMMDADateDealt.Controls.Add(this.m_BtnApply);
            this.m_PanelFIMMDADateDealt.Controls.Add(this.m_BtnDateDealt);
            this.m_PanelFIMMDADateDealt.Controls.Add(this.m_TxtBoxDateDealt);
            this.m_PanelFIMMDADateDealt.Controls.Add(this.m_LabelDateDealt);
            this.m_PanelFIMMDADateDealt.Location = new System.Drawing.Point(0, 1);
            this.m_PanelFIMMDADateDealt.Name = "m_PanelFIMMDADateDealt";
            this.m_PanelFIMMDADateDealt.Size = new System.Drawing.Size(651, 32);
            this.m_PanelFIMMDADateDealt.TabIndex = 28;
            // 
            // m_PanelFIMMDACorpBondBenchMarks
            // 
            this.m_PanelFIMMDACorpBondBenchMarks.Controls.Add(this.m_ComboMonthlyPeriod);
            this.m_PanelFIMMDACorpBondBenchMarks.Controls.Add(this.m_btnDailyDate);
            this.m_PanelFIMMDACorpBondBenchMarks.Controls.Add(this.m_LabelMonthlyPeriod);
            this.m_PanelFIMMDACorpBondBenchMarks.Controls.Add(this.m_TPTextBoxDailyDate);
            this.m_PanelFIMMDACorpBondBenchMarks.Controls.Add(this.m_labelDailyDate);
            this.m_PanelFIMMDACorpBondBenchMarks.Controls.Add(this.m_TPComboBoxType);
            this.m_PanelFIMMDACorpBondBenchMarks.Controls.Add(this.m_labelType);
            this.m_PanelFIMMDACorpBondBenchMarks.Controls.Add(this.m_ComboBoxYear);
            this.m_PanelFIMMDACorpBondBenchMarks.Controls.Add(this.m_ComboBoxMonth);
            this.m_PanelFIMMDACorpBondBenchMarks.Controls.Add(this.m_BtnFIMMDACorpBenchmarkApply);
            this.m_PanelFIMMDACorpBondBenchMarks.Controls.Add(this.m_LabelCorpBondBenchMarksYear);
            this.m_PanelFIMMDACorpBondBenchMarks.Controls.Add(this.m_LabelCorpBondBenchMarksMonth);
            this.m_PanelFIMMDACorpBondBenchMarks.Location = new System.Drawing.Point(0, 0);
            this.m_PanelFIMMDACorpBondBenchMarks.Name = "m_PanelFIMMDACorpBondBenchMarks";
            this.m_PanelFIMMDACorpBondBenchMarks.Size = new System.Drawing.Size(611, 29);
            this.m_PanelFIMMDACorpBondBenchMarks.TabIndex = 32;
            // 
            // m_ComboMonthlyPeriod
            // 
            this.m_ComboMonthlyPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboMonthlyPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboMonthlyPeriod.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboMonthlyPeriod.FormattingEnabled = true;
            this.m_ComboMonthlyPeriod.Location = new System.Drawing.Point(406, 3);
            this.m_ComboMonthlyPeriod.Name = "m_ComboMonthlyPeriod";
            this.m_ComboMonthlyPeriod.Size = new System.Drawing.Size(45, 21);
            this.m_ComboMonthlyPeriod.TabIndex = 43;
            this.m_ComboMonthlyPeriod.SelectedIndexChanged += new System.EventHandler(this.m_ComboMonthlyPeriod_SelectedIndexChanged);
            // 
            // m_btnDailyDate
            // 
            this.m_btnDailyDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnDailyDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnDailyDate.Image = global::DalvaRix.Properties.Resources.calbtn;
            this.m_btnDailyDate.Location = new System.Drawing.Point(564, 6);
            this.m_btnDailyDate.Name = "m_btnDailyDate";
            this.m_btnDailyDate.Size = new System.Drawing.Size(17, 17);
            this.m_btnDailyDate.TabIndex = 38;
            this.m_btnDailyDate.UseVisualStyleBackColor = true;
            this.m_btnDailyDate.Click += new System.EventHandler(this.m_btnDailyDate_Click);
            // 
            // m_LabelMonthlyPeriod
            // 
            this.m_LabelMonthlyPeriod.AutoSize = true;
            this.m_LabelMonthlyPeriod.Location = new System.Drawing.Point(325, 8);
            this.m_LabelMonthlyPeriod.Name = "m_LabelMonthlyPeriod";
            this.m_LabelMonthlyPeriod.Size = new System.Drawing.Size(86, 13);
            this.m_LabelMonthlyPeriod.TabIndex = 42;
            this.m_LabelMonthlyPeriod.Text = "Maturity Period : ";
            // 
            // m_TPTextBoxDailyDate
            // 
            this.m_TPTextBoxDailyDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxDailyDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxDailyDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxDailyDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxDailyDate.Location = new System.Drawing.Point(503, 3);
            this.m_TPTextBoxDailyDate.Name = "m_TPTextBoxDailyDate";
            this.m_TPTextBoxDailyDate.ReadOnly = true;
            this.m_TPTextBoxDailyDate.Size = new System.Drawing.Size(61, 21);
            this.m_TPTextBoxDailyDate.TabIndex = 37;
            // 
            // m_labelDailyDate
            // 
            this.m_labelDailyDate.AutoSize = true;
            this.m_labelDailyDate.Location = new System.Drawing.Point(442, 8);
            this.m_labelDailyDate.Name = "m_labelDailyDate";
            this.m_labelDailyDate.Size = new System.Drawing.Size(58, 13);
            this.m_labelDailyDate.TabIndex = 39;
            this.m_labelDailyDate.Text = "Date Dealt";
            // 
            // m_TPComboBoxType
            // 
            this.m_TPComboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxType.FormattingEnabled = true;
            this.m_TPComboBoxType.Location = new System.Drawing.Point(42, 3);
            this.m_TPComboBoxType.Name = "m_TPComboBoxType";
            this.m_TPComboBoxType.Size = new System.Drawing.Size(82, 21);
            this.m_TPComboBoxType.TabIndex = 33;
            this.m_TPComboBoxType.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxType_SelectedIndexChanged);
            // 
            // m_labelType
            // 
            this.m_labelType.AutoSize = true;
            this.m_labelType.Location = new System.Drawing.Point(6, 8);
            this.m_labelType.Name = "m_labelType";
            this.m_labelType.Size = new System.Drawing.Size(31, 13);
            this.m_labelType.TabIndex = 32;
            this.m_labelType.Text = "Type";
            // 
            // m_ComboBoxYear
            // 
            this.m_ComboBoxYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxYear.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxYear.FormattingEnabled = true;
            this.m_ComboBoxYear.Location = new System.Drawing.Point(283, 3);
            this.m_ComboBoxYear.Name = "m_ComboBoxYear";
            this.m_ComboBoxYear.Size = new System.Drawing.Size(78, 21);
            this.m_ComboBoxYear.TabIndex = 31;
            // 
            // m_ComboBoxMonth
            // 
            this.m_ComboBoxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxMonth.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxMonth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxMonth.FormattingEnabled = true;
            this.m_ComboBoxMonth.Location = new System.Drawing.Point(165, 3);
            this.m_ComboBoxMonth.Name = "m_ComboBoxMonth";
            this.m_ComboBoxMonth.Size = new System.Drawing.Size(78, 21);
            this.m_ComboBoxMonth.TabIndex = 30;
            // 
            // m_BtnFIMMDACorpBenchmarkApply
            // 
            this.m_BtnFIMMDACorpBenchmarkApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFIMMDACorpBenchmarkApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFIMMDACorpBenchmarkApply.Location = new System.Drawing.Point(367, 3);
            this.m_BtnFIMMDACorpBenchmarkApply.Name = "m_BtnFIMMDACorpBenchmarkApply";
            this.m_BtnFIMMDACorpBenchmarkApply.Size = new System.Drawing.Size(67, 21);
            this.m_BtnFIMMDACorpBenchmarkApply.TabIndex = 29;
            this.m_BtnFIMMDACorpBenchmarkApply.Text = "Apply";
            this.m_BtnFIMMDACorpBenchmarkApply.UseVisualStyleBackColor = true;
            this.m_BtnFIMMDACorpBenchmarkApply.Click += new System.EventHandler(this.m_BtnFIMMDACorpBenchmarkApply_Click);
            // 
            // m_LabelCorpBondBenchMarksYear
            // 
            this.m_LabelCorpBondBenchMarksYear.AutoSize = true;
            this.m_LabelCorpBondBenchMarksYear.Location = new System.Drawing.Point(250, 8);
            this.m_LabelCorpBondBenchMarksYear.Name = "m_LabelCorpBondBenchMarksYear";
            this.m_LabelCorpBondBenchMarksYear.Size = new System.Drawing.Size(29, 13);
            this.m_LabelCorpBondBenchMarksYear.TabIndex = 1;
            this.m_LabelCorpBondBenchMarksYear.Text = "Year";
            // 
            // m_LabelCorpBondBenchMarksMonth
            // 
            this.m_LabelCorpBondBenchMarksMonth.AutoSize = true;
            this.m_LabelCorpBondBenchMarksMonth.Location = new System.Drawing.Point(124, 8);
            this.m_LabelCorpBondBenchMarksMonth.Name = "m_LabelCorpBondBenchMarksMonth";
            this.m_LabelCorpBondBenchMarksMonth.Size = new System.Drawing.Size(37, 13);
            this.m_LabelCorpBondBenchMarksMonth.TabIndex = 0;
            this.m_LabelCorpBondBenchMarksMonth.Text = "Month";
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(166, 2);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(67, 21);
            this.m_BtnApply.TabIndex = 28;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_BtnDateDealt
            // 
            this.m_BtnDateDealt.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnDateDealt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnDateDealt.Image = global::DalvaRix.Properties.Resources.calbtn;
            this.m_BtnDateDealt.Location = new System.Drawing.Point(142, 4);
            this.m_BtnDateDealt.Name = "m_BtnDateDealt";
            this.m_BtnDateDealt.Size = new System.Drawing.Size(17, 17);
            this.m_BtnDateDealt.TabIndex = 6;
            this.m_BtnDateDealt.UseVisualStyleBackColor = true;
            this.m_BtnDateDealt.Click += new System.EventHandler(this.m_BtnDateDealt_Click);
            // 
            // m_TxtBoxDateDealt
            // 
            this.m_TxtBoxDateDealt.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxDateDealt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxDateDealt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxDateDealt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxDateDealt.Location = new System.Drawing.Point(81, 2);
            this.m_TxtBoxDateDealt.Name = "m_TxtBoxDateDealt";
            this.m_TxtBoxDateDealt.ReadOnly = true;
            this.m_TxtBoxDateDealt.Size = new System.Drawing.Size(61, 21);
            this.m_TxtBoxDateDealt.TabIndex = 5;
            // 
            // m_LabelDateDealt
            // 
            this.m_LabelDateDealt.AutoSize = true;
            this.m_LabelDateDealt.Location = new System.Drawing.Point(3, 5);
            this.m_LabelDateDealt.Name = "m_LabelDateDealt";
            this.m_LabelDateDealt.Size = new System.Drawing.Size(70, 13);
            this.m_LabelDateDealt.TabIndex = 27;
            this.m_LabelDateDealt.Text = "    Date Dealt";
            // 
            // m_TPBtnToDate
            // 
            this.m_TPBtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnToDate.Image = global::DalvaRix.Properties.Resources.calbtn;
            this.m_TPBtnToDate.Location = new System.Drawing.Point(206, 4);
            this.m_TPBtnToDate.Name = "m_TPBtnToDate";
            this.m_TPBtnToDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnToDate.TabIndex = 8;
            this.m_TPBtnToDate.UseVisualStyleBackColor = true;
            this.m_TPBtnToDate.MouseLeave += new System.EventHandler(this.m_TPBtnToDate_MouseLeave);
            this.m_TPBtnToDate.Click += new System.EventHandler(this.m_TPBtnToDate_Click);
            // 
            // m_TPTextBoxToDate
            // 
            this.m_TPTextBoxToDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxToDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxToDate.Location = new System.Drawing.Point(145, 2);
            this.m_TPTextBoxToDate.Name = "m_TPTextBoxToDate";
            this.m_TPTextBoxToDate.ReadOnly = true;
            this.m_TPTextBoxToDate.Size = new System.Drawing.Size(61, 21);
            this.m_TPTextBoxToDate.TabIndex = 7;
            // 
            // m_TPBtnFromDate
            // 
            this.m_TPBtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnFromDate.Image = global::DalvaRix.Properties.Resources.calbtn;
            this.m_TPBtnFromDate.Location = new System.Drawing.Point(97, 4);
            this.m_TPBtnFromDate.Name = "m_TPBtnFromDate";
            this.m_TPBtnFromDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnFromDate.TabIndex = 6;
            this.m_TPBtnFromDate.UseVisualStyleBackColor = true;
            this.m_TPBtnFromDate.MouseLeave += new System.EventHandler(this.m_TPBtnFromDate_MouseLeave);
            this.m_TPBtnFromDate.Click += new System.EventHandler(this.m_TPBtnFromDate_Click);
            this.m_TPBtnFromDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_TPBtnFromDate_KeyUp);
            this.m_TPBtnFromDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPBtnFromDate_KeyPress);
            this.m_TPBtnFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPBtnFromDate_KeyDown);
            // 
            // m_TPTextBoxFromDate
            // 
            this.m_TPTextBoxFromDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxFromDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxFromDate.Location = new System.Drawing.Point(36, 2);
            this.m_TPTextBoxFromDate.Name = "m_TPTextBoxFromDate";
            this.m_TPTextBoxFromDate.ReadOnly = true;
            this.m_TPTextBoxFromDate.Size = new System.Drawing.Size(61, 21);
            this.m_TPTextBoxFromDate.TabIndex = 5;
            // 
            // m_LabelFrom
            // 
            this.m_LabelFrom.AutoSize = true;
            this.m_LabelFrom.Location = new System.Drawing.Point(3, 5);
            this.m_LabelFrom.Name = "m_LabelFrom";
            this.m_LabelFrom.Size = new System.Drawing.Size(30, 13);
            this.m_LabelFrom.TabIndex = 27;
            this.m_LabelFrom.Text = "From";
            // 
            // m_LabelTo
            // 
            this.m_LabelTo.AutoSize = true;
            this.m_LabelTo.Location = new System.Drawing.Point(122, 6);
            this.m_LabelTo.Name = "m_LabelTo";
            this.m_LabelTo.Size = new System.Drawing.Size(20, 13);
            this.m_LabelTo.TabIndex = 26;
            this.m_LabelTo.Text = "To";
            // 
            // m_TPComboBoxPeriod
            // 
            this.m_TPComboBoxPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPeriod.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPeriod.FormattingEnabled = true;
            this.m_TPComboBoxPeriod.Location = new System.Drawing.Point(315, 2);
            this.m_TPComboBoxPeriod.Name = "m_TPComboBoxPeriod";
            this.m_TPComboBoxPeriod.Size = new System.Drawing.Size(51, 21);
            this.m_TPComboBoxPeriod.TabIndex = 9;
            this.m_TPComboBoxPeriod.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxPeriod_SelectedIndexChanged);
            // 
            // m_LabelPeriod
            // 
            this.m_LabelPeriod.AutoSize = true;
            this.m_LabelPeriod.Location = new System.Drawing.Point(231, 6);
            this.m_LabelPeriod.Name = "m_LabelPeriod";
            this.m_LabelPeriod.Size = new System.Drawing.Size(77, 13);
            this.m_LabelPeriod.TabIndex = 22;
            this.m_LabelPeriod.Text = "Maturity Period";
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(32, 3);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 2;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(3, 3);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 1;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_ComboBoxCurrency
            // 
            this.m_ComboBoxCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxCurrency.DropDownWidth = 215;
            this.m_ComboBoxCurrency.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxCurrency.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxCurrency.FormattingEnabled = true;
            this.m_ComboBoxCurrency.Location = new System.Drawing.Point(248, 5);
            this.m_ComboBoxCurrency.Name = "m_ComboBoxCurrency";
            this.m_ComboBoxCurrency.Size = new System.Drawing.Size(205, 21);
            this.m_ComboBoxCurrency.TabIndex = 4;
            this.m_ComboBoxCurrency.Visible = false;
            this.m_ComboBoxCurrency.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxCurrency_SelectedIndexChanged);
            // 
            // m_LabelCurrency
            // 
            this.m_LabelCurrency.AutoSize = true;
            this.m_LabelCurrency.Location = new System.Drawing.Point(182, 8);
            this.m_LabelCurrency.Name = "m_LabelCurrency";
            this.m_LabelCurrency.Size = new System.Drawing.Size(49, 13);
            this.m_LabelCurrency.TabIndex = 5;
            this.m_LabelCurrency.Text = "Currency";
            this.m_LabelCurrency.Visible = false;
            // 
            // m_LabelUpdateTimeValue
            // 
            this.m_LabelUpdateTimeValue.AutoSize = true;
            this.m_LabelUpdateTimeValue.Location = new System.Drawing.Point(298, 7);
            this.m_LabelUpdateTimeValue.Name = "m_LabelUpdateTimeValue";
            this.m_LabelUpdateTimeValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelUpdateTimeValue.TabIndex = 3;
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(69, 8);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(34, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = "Exch.";
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1219, 27);
            this.m_PanelLabel.TabIndex = 18;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1219, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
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
            this.m_ToolStripMenuItemView,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(192, 290);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(191, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(191, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Enabled = false;
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(191, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Enabled = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(191, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(191, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(191, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(191, 22);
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(191, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(191, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(191, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemView
            // 
            this.m_ToolStripMenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemViewNormal,
            this.m_ToolStripMenuItemViewMatrix});
            this.m_ToolStripMenuItemView.Name = "m_ToolStripMenuItemView";
            this.m_ToolStripMenuItemView.Size = new System.Drawing.Size(191, 22);
            this.m_ToolStripMenuItemView.Text = "View";
            // 
            // m_ToolStripMenuItemViewNormal
            // 
            this.m_ToolStripMenuItemViewNormal.Name = "m_ToolStripMenuItemViewNormal";
            this.m_ToolStripMenuItemViewNormal.Size = new System.Drawing.Size(109, 22);
            this.m_ToolStripMenuItemViewNormal.Text = "Report";
            this.m_ToolStripMenuItemViewNormal.Click += new System.EventHandler(this.m_ToolStripMenuItemViewNormal_Click);
            // 
            // m_ToolStripMenuItemViewMatrix
            // 
            this.m_ToolStripMenuItemViewMatrix.Name = "m_ToolStripMenuItemViewMatrix";
            this.m_ToolStripMenuItemViewMatrix.Size = new System.Drawing.Size(109, 22);
            this.m_ToolStripMenuItemViewMatrix.Text = "Matrix";
            this.m_ToolStripMenuItemViewMatrix.Click += new System.EventHandler(this.m_ToolStripMenuItemViewMatrix_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(191, 22);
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
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(191, 22);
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
            // CFrmDebtMoneyBenchMarkRates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1219, 573);
            this.Controls.Add(this.m_PanelBody);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmDebtMoneyBenchMarkRates";
            this.Text = "FI&MM - BenchMark Rates";
            this.Load += new System.EventHandler(this.CFrmDebtMoneyBenchMarkRates_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmDebtMoneyBenchMarkRates_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmDebtMoneyBenchMarkRates_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmDebtMoneyBenchMarkRates_KeyDown);
            this.MouseHover += new System.EventHandler(this.CFrmDebtMoneyBenchMarkRates_MouseHover);
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelContainer.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewLiborMatrix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelMultipleGridView.ResumeLayout(false);
            this.m_SplitContainerMain.Panel1.ResumeLayout(false);
            this.m_SplitContainerMain.Panel2.ResumeLayout(false);
            this.m_SplitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewAnnualSpreads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewZeroCouponSpreads)).EndInit();
            this.m_PanelFootNotes.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelFIMDAFilter.ResumeLayout(false);
            this.m_PanelFIMDAFilter.PerformLayout();
            this.m_GroupBoxFIMMDAReport.ResumeLayout(false);
            this.m_GroupBoxFIMMDAReport.PerformLayout();
            this.m_PanelFIMMDAControls.ResumeLayout(false);
            this.m_PanelFIMMDAControls.PerformLayout();
            this.m_PanelFIMMDADateDealt.ResumeLayout(false);
            this.m_PanelFIMMDADateDealt.PerformLayout();
            this.m_PanelFIMMDACorpBondBenchMarks.ResumeLayout(false);
            this.m_PanelFIMMDACorpBondBenchMarks.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
