using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_CCIL;
using TickerPlant_GeneralFeed;
namespace DalvaRix
{
    public partial class CFrmDebtMoneyLIBORReport : frmUIBaseAsync
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmDebtMoneyLIBORReport));
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelContainer = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridViewLiborMatrix = new FennoRel.DataGridViewControl();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_SplitterFootNotes = new System.Windows.Forms.Splitter();
            this.m_PanelMultipleGridView = new System.Windows.Forms.Panel();
            this.m_SplitContainerMain = new System.Windows.Forms.SplitContainer();
            this.m_dgvGridViewAnnualSpreads = new FennoRel.DataGridViewControl();
            this.m_dgvGridViewZeroCouponSpreads = new FennoRel.DataGridViewControl();
            this.m_PanelFootNotes = new System.Windows.Forms.Panel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_TPBtnToDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxToDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_LabelTo = new System.Windows.Forms.Label();
            this.m_ComboBoxCurrency = new FennoRel.CTickerPlantComboBox();
            this.m_TPBtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_LabelFrom = new System.Windows.Forms.Label();
            this.m_TPTextBoxFromDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_LabelCurrency = new System.Windows.Forms.Label();
            this.m_LabelUpdateTimeValue = new System.Windows.Forms.Label();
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
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(1219, 461);
            this.m_PanelGridView.TabIndex = 1;
            // 
            // m_dgvGridViewLiborMatrix
            // 
            this.m_dgvGridViewLiborMatrix.AllowUserToAddRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgvGridViewLiborMatrix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewLiborMatrix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewLiborMatrix.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewLiborMatrix.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewLiborMatrix.Name = "m_dgvGridViewLiborMatrix";
            this.m_dgvGridViewLiborMatrix.ReadOnly = true;
            this.m_dgvGridViewLiborMatrix.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.m_dgvGridViewLiborMatrix.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.m_dgvGridViewLiborMatrix.Size = new System.Drawing.Size(1219, 461);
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
            this.m_dgvGridView.Size = new System.Drawing.Size(1219, 461);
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
            this.m_PanelMultipleGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelMultipleGridView.Name = "m_PanelMultipleGridView";
            this.m_PanelMultipleGridView.Size = new System.Drawing.Size(1219, 464);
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
            this.m_SplitContainerMain.Size = new System.Drawing.Size(1219, 464);
            this.m_SplitContainerMain.SplitterDistance = 230;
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
            this.m_dgvGridViewAnnualSpreads.Size = new System.Drawing.Size(1219, 230);
            this.m_dgvGridViewAnnualSpreads.TabIndex = 12;
            // 
            // m_dgvGridViewZeroCouponSpreads
            // 
            this.m_dgvGridViewZeroCouponSpreads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewZeroCouponSpreads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewZeroCouponSpreads.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewZeroCouponSpreads.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewZeroCouponSpreads.Name = "m_dgvGridViewZeroCouponSpreads";
            this.m_dgvGridViewZeroCouponSpreads.Size = new System.Drawing.Size(1219, 230);
            this.m_dgvGridViewZeroCouponSpreads.TabIndex = 13;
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
            this.m_PanelHeader.Controls.Add(this.m_TPBtnToDate);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxToDate);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelTo);
            this.m_PanelHeader.Controls.Add(this.m_ComboBoxCurrency);
            this.m_PanelHeader.Controls.Add(this.m_TPBtnFromDate);
            this.m_PanelHeader.Controls.Add(this.m_LabelFrom);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxFromDate);
            this.m_PanelHeader.Controls.Add(this.m_LabelCurrency);
            this.m_PanelHeader.Controls.Add(this.m_LabelUpdateTimeValue);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1219, 32);
            this.m_PanelHeader.TabIndex = 0;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_TPBtnToDate
            // 
            this.m_TPBtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnToDate.Image = global::DalvaRix.Properties.Resources.calbtn;
            this.m_TPBtnToDate.Location = new System.Drawing.Point(600, 8);
            this.m_TPBtnToDate.Name = "m_TPBtnToDate";
            this.m_TPBtnToDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnToDate.TabIndex = 30;
            this.m_TPBtnToDate.UseVisualStyleBackColor = true;
            this.m_TPBtnToDate.Click += new System.EventHandler(this.m_TPBtnToDate_Click);
            // 
            // m_TPTextBoxToDate
            // 
            this.m_TPTextBoxToDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxToDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxToDate.Location = new System.Drawing.Point(533, 5);
            this.m_TPTextBoxToDate.Name = "m_TPTextBoxToDate";
            this.m_TPTextBoxToDate.ReadOnly = true;
            this.m_TPTextBoxToDate.Size = new System.Drawing.Size(61, 21);
            this.m_TPTextBoxToDate.TabIndex = 29;
            this.m_TPTextBoxToDate.TextChanged += new System.EventHandler(this.cTickerPlantTextBoxCaps1_TextChanged);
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
            // m_LabelTo
            // 
            this.m_LabelTo.AutoSize = true;
            this.m_LabelTo.Location = new System.Drawing.Point(507, 10);
            this.m_LabelTo.Name = "m_LabelTo";
            this.m_LabelTo.Size = new System.Drawing.Size(20, 13);
            this.m_LabelTo.TabIndex = 31;
            this.m_LabelTo.Text = "To";
            // 
            // m_ComboBoxCurrency
            // 
            this.m_ComboBoxCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxCurrency.DropDownWidth = 215;
            this.m_ComboBoxCurrency.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxCurrency.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxCurrency.FormattingEnabled = true;
            this.m_ComboBoxCurrency.Location = new System.Drawing.Point(141, 5);
            this.m_ComboBoxCurrency.Name = "m_ComboBoxCurrency";
            this.m_ComboBoxCurrency.Size = new System.Drawing.Size(205, 21);
            this.m_ComboBoxCurrency.TabIndex = 4;
            this.m_ComboBoxCurrency.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxCurrency_SelectedIndexChanged);
            // 
            // m_TPBtnFromDate
            // 
            this.m_TPBtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnFromDate.Image = global::DalvaRix.Properties.Resources.calbtn;
            this.m_TPBtnFromDate.Location = new System.Drawing.Point(471, 7);
            this.m_TPBtnFromDate.Name = "m_TPBtnFromDate";
            this.m_TPBtnFromDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnFromDate.TabIndex = 6;
            this.m_TPBtnFromDate.UseVisualStyleBackColor = true;
            this.m_TPBtnFromDate.Click += new System.EventHandler(this.m_TPBtnFromDate_Click_1);
            // 
            // m_LabelFrom
            // 
            this.m_LabelFrom.AutoSize = true;
            this.m_LabelFrom.Location = new System.Drawing.Point(368, 10);
            this.m_LabelFrom.Name = "m_LabelFrom";
            this.m_LabelFrom.Size = new System.Drawing.Size(30, 13);
            this.m_LabelFrom.TabIndex = 27;
            this.m_LabelFrom.Text = "From";
            // 
            // m_TPTextBoxFromDate
            // 
            this.m_TPTextBoxFromDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxFromDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxFromDate.Location = new System.Drawing.Point(404, 4);
            this.m_TPTextBoxFromDate.Name = "m_TPTextBoxFromDate";
            this.m_TPTextBoxFromDate.ReadOnly = true;
            this.m_TPTextBoxFromDate.Size = new System.Drawing.Size(61, 21);
            this.m_TPTextBoxFromDate.TabIndex = 5;
            this.m_TPTextBoxFromDate.TextChanged += new System.EventHandler(this.m_TPTextBoxFromDate_TextChanged);
            // 
            // m_LabelCurrency
            // 
            this.m_LabelCurrency.AutoSize = true;
            this.m_LabelCurrency.Location = new System.Drawing.Point(86, 10);
            this.m_LabelCurrency.Name = "m_LabelCurrency";
            this.m_LabelCurrency.Size = new System.Drawing.Size(49, 13);
            this.m_LabelCurrency.TabIndex = 5;
            this.m_LabelCurrency.Text = "Currency";
            // 
            // m_LabelUpdateTimeValue
            // 
            this.m_LabelUpdateTimeValue.AutoSize = true;
            this.m_LabelUpdateTimeValue.Location = new System.Drawing.Point(298, 7);
            this.m_LabelUpdateTimeValue.Name = "m_LabelUpdateTimeValue";
            this.m_LabelUpdateTimeValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelUpdateTimeValue.TabIndex = 3;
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
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(191, 312);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(190, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(190, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(190, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Enabled = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(190, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(190, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(190, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(190, 22);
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(190, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(190, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(190, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemView
            // 
            this.m_ToolStripMenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemViewNormal,
            this.m_ToolStripMenuItemViewMatrix});
            this.m_ToolStripMenuItemView.Name = "m_ToolStripMenuItemView";
            this.m_ToolStripMenuItemView.Size = new System.Drawing.Size(190, 22);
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
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(190, 22);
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
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(190, 22);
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
            // CFrmDebtMoneyLIBORReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1219, 573);
            this.Controls.Add(this.m_PanelBody);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmDebtMoneyLIBORReport";
            this.Text = "FI&MM - LIBOR Report";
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
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
