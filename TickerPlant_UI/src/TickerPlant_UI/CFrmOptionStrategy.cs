/*
 * Builds the option strategy window: a title box, a header of selection combos and range filters,
 * a data grid and its context menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Web.Services.Protocols;





using FennoRel;


using TickerPlant_Common;





using ZedGraph;


namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategy : frmUIBaseAsync , IGeneralUIWindow
    {
        /// <summary>
        /// Delta spinners are limited to -1 through 1 in 0.01 steps.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmOptionStrategy));
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_grpFilters = new System.Windows.Forms.GroupBox();
            this.m_btnReset = new System.Windows.Forms.Button();
            this.m_TPDelta2 = new System.Windows.Forms.NumericUpDown();
            this.m_TPDelta1 = new System.Windows.Forms.NumericUpDown();
            this.cTickerPlantLabel5 = new FennoRel.CTickerPlantLabel();
            this.m_txtBEP2 = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_txtBEP1 = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_BEP = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel3 = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel4 = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_txtMaxProfit2 = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_txtMaxProfit1 = new FennoRel.CLorvaDexTextBoxNumeric();
            this.cTickerPlantLabel2 = new FennoRel.CTickerPlantLabel();
            this.m_lblTo1 = new FennoRel.CTickerPlantLabel();
            this.m_txtMaxLoss2 = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_txtMaxLoss1 = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_lblMaxLoss = new FennoRel.CTickerPlantLabel();
            this.m_ButtonDisplaySymbolBox = new System.Windows.Forms.Button();
            this.m_GroupBoxFixed = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_TPComboPercentage = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TPComboExpiry = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboSymbol = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboOption = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboTrend = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboExchg = new FennoRel.CTickerPlantComboBox();
            this.m_labelExpiry = new System.Windows.Forms.Label();
            this.m_labelOptType = new System.Windows.Forms.Label();
            this.m_labelExch = new System.Windows.Forms.Label();
            this.m_TPComboStrategy = new FennoRel.CTickerPlantComboBox();
            this.m_labelStrategy = new System.Windows.Forms.Label();
            this.m_labelSymbol = new System.Windows.Forms.Label();
            this.m_labelTrend = new System.Windows.Forms.Label();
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
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_lblSpot = new System.Windows.Forms.Label();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_grpFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_TPDelta2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TPDelta1)).BeginInit();
            this.m_GroupBoxFixed.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(729, 29);
            this.m_PanelLabel.TabIndex = 6;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(729, 27);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelHeader.Controls.Add(this.m_lblSpot);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_grpFilters);
            this.m_PanelHeader.Controls.Add(this.m_ButtonDisplaySymbolBox);
            this.m_PanelHeader.Controls.Add(this.m_GroupBoxFixed);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 29);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(729, 198);
            this.m_PanelHeader.TabIndex = 7;
            this.m_PanelHeader.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_PanelHeader_DragDrop);
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            this.m_PanelHeader.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_PanelHeader_DragEnter);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(687, 35);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 98;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Visible = false;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(573, 96);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(80, 23);
            this.m_BtnApply.TabIndex = 14;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(657, 35);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 97;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Visible = false;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_grpFilters
            // 
            this.m_grpFilters.Controls.Add(this.m_btnReset);
            this.m_grpFilters.Controls.Add(this.m_TPDelta2);
            this.m_grpFilters.Controls.Add(this.m_TPDelta1);
            this.m_grpFilters.Controls.Add(this.cTickerPlantLabel5);
            this.m_grpFilters.Controls.Add(this.m_txtBEP2);
            this.m_grpFilters.Controls.Add(this.m_txtBEP1);
            this.m_grpFilters.Controls.Add(this.m_BEP);
            this.m_grpFilters.Controls.Add(this.cTickerPlantLabel3);
            this.m_grpFilters.Controls.Add(this.cTickerPlantLabel4);
            this.m_grpFilters.Controls.Add(this.cTickerPlantLabel1);
            this.m_grpFilters.Controls.Add(this.m_txtMaxProfit2);
            this.m_grpFilters.Controls.Add(this.m_txtMaxProfit1);
            this.m_grpFilters.Controls.Add(this.cTickerPlantLabel2);
            this.m_grpFilters.Controls.Add(this.m_lblTo1);
            this.m_grpFilters.Controls.Add(this.m_txtMaxLoss2);
            this.m_grpFilters.Controls.Add(this.m_txtMaxLoss1);
            this.m_grpFilters.Controls.Add(this.m_lblMaxLoss);
            this.m_grpFilters.Location = new System.Drawing.Point(7, 122);
            this.m_grpFilters.Name = "m_grpFilters";
            this.m_grpFilters.Size = new System.Drawing.Size(646, 68);
            this.m_grpFilters.TabIndex = 96;
            this.m_grpFilters.TabStop = false;
            this.m_grpFilters.Text = "Filters";
            // 
            // m_btnReset
            // 
            this.m_btnReset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnReset.Location = new System.Drawing.Point(560, 38);
            this.m_btnReset.Name = "m_btnReset";
            this.m_btnReset.Size = new System.Drawing.Size(80, 23);
            this.m_btnReset.TabIndex = 83;
            this.m_btnReset.Text = "Reset";
            this.m_btnReset.UseVisualStyleBackColor = true;
            this.m_btnReset.Click += new System.EventHandler(this.m_btnReset_Click);
            // 
            // m_TPDelta2
            // 
            this.m_TPDelta2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPDelta2.DecimalPlaces = 2;
            this.m_TPDelta2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPDelta2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPDelta2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_TPDelta2.Location = new System.Drawing.Point(484, 40);
            this.m_TPDelta2.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_TPDelta2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.m_TPDelta2.Name = "m_TPDelta2";
            this.m_TPDelta2.Size = new System.Drawing.Size(47, 21);
            this.m_TPDelta2.TabIndex = 82;
            // 
            // m_TPDelta1
            // 
            this.m_TPDelta1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPDelta1.DecimalPlaces = 2;
            this.m_TPDelta1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPDelta1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPDelta1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_TPDelta1.Location = new System.Drawing.Point(370, 40);
            this.m_TPDelta1.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_TPDelta1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.m_TPDelta1.Name = "m_TPDelta1";
            this.m_TPDelta1.Size = new System.Drawing.Size(47, 21);
            this.m_TPDelta1.TabIndex = 81;
            // 
            // cTickerPlantLabel5
            // 
            this.cTickerPlantLabel5.AutoSize = true;
            this.cTickerPlantLabel5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel5.Location = new System.Drawing.Point(439, 17);
            this.cTickerPlantLabel5.Name = "cTickerPlantLabel5";
            this.cTickerPlantLabel5.Size = new System.Drawing.Size(63, 13);
            this.cTickerPlantLabel5.TabIndex = 80;
            this.cTickerPlantLabel5.Text = "> AND <=";
            // 
            // m_txtBEP2
            // 
            this.m_txtBEP2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBEP2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtBEP2.Location = new System.Drawing.Point(515, 13);
            this.m_txtBEP2.MaxLength = 8;
            this.m_txtBEP2.Name = "m_txtBEP2";
            this.m_txtBEP2.Size = new System.Drawing.Size(65, 21);
            this.m_txtBEP2.TabIndex = 79;
            // 
            // m_txtBEP1
            // 
            this.m_txtBEP1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBEP1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtBEP1.Location = new System.Drawing.Point(370, 13);
            this.m_txtBEP1.MaxLength = 8;
            this.m_txtBEP1.Name = "m_txtBEP1";
            this.m_txtBEP1.Size = new System.Drawing.Size(65, 21);
            this.m_txtBEP1.TabIndex = 78;
            // 
            // m_BEP
            // 
            this.m_BEP.AutoSize = true;
            this.m_BEP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BEP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_BEP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BEP.Location = new System.Drawing.Point(323, 17);
            this.m_BEP.Name = "m_BEP";
            this.m_BEP.Size = new System.Drawing.Size(33, 13);
            this.m_BEP.TabIndex = 77;
            this.m_BEP.Text = "BEP :";
            // 
            // cTickerPlantLabel3
            // 
            this.cTickerPlantLabel3.AutoSize = true;
            this.cTickerPlantLabel3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel3.Location = new System.Drawing.Point(419, 42);
            this.cTickerPlantLabel3.Name = "cTickerPlantLabel3";
            this.cTickerPlantLabel3.Size = new System.Drawing.Size(63, 13);
            this.cTickerPlantLabel3.TabIndex = 76;
            this.cTickerPlantLabel3.Text = "> AND <=";
            // 
            // cTickerPlantLabel4
            // 
            this.cTickerPlantLabel4.AutoSize = true;
            this.cTickerPlantLabel4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel4.Location = new System.Drawing.Point(323, 42);
            this.cTickerPlantLabel4.Name = "cTickerPlantLabel4";
            this.cTickerPlantLabel4.Size = new System.Drawing.Size(43, 13);
            this.cTickerPlantLabel4.TabIndex = 73;
            this.cTickerPlantLabel4.Text = "Delta :";
            // 
            // cTickerPlantLabel1
            // 
            this.cTickerPlantLabel1.AutoSize = true;
            this.cTickerPlantLabel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel1.Location = new System.Drawing.Point(160, 42);
            this.cTickerPlantLabel1.Name = "cTickerPlantLabel1";
            this.cTickerPlantLabel1.Size = new System.Drawing.Size(63, 13);
            this.cTickerPlantLabel1.TabIndex = 72;
            this.cTickerPlantLabel1.Text = "> AND <=";
            // 
            // m_txtMaxProfit2
            // 
            this.m_txtMaxProfit2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMaxProfit2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMaxProfit2.Location = new System.Drawing.Point(223, 38);
            this.m_txtMaxProfit2.MaxLength = 8;
            this.m_txtMaxProfit2.Name = "m_txtMaxProfit2";
            this.m_txtMaxProfit2.Size = new System.Drawing.Size(80, 21);
            this.m_txtMaxProfit2.TabIndex = 71;
            // 
            // m_txtMaxProfit1
            // 
            this.m_txtMaxProfit1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMaxProfit1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMaxProfit1.Location = new System.Drawing.Point(78, 38);
            this.m_txtMaxProfit1.MaxLength = 8;
            this.m_txtMaxProfit1.Name = "m_txtMaxProfit1";
            this.m_txtMaxProfit1.Size = new System.Drawing.Size(80, 21);
            this.m_txtMaxProfit1.TabIndex = 70;
            // 
            // cTickerPlantLabel2
            // 
            this.cTickerPlantLabel2.AutoSize = true;
            this.cTickerPlantLabel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel2.Location = new System.Drawing.Point(9, 42);
            this.cTickerPlantLabel2.Name = "cTickerPlantLabel2";
            this.cTickerPlantLabel2.Size = new System.Drawing.Size(71, 13);
            this.cTickerPlantLabel2.TabIndex = 69;
            this.cTickerPlantLabel2.Text = "Max Profit :";
            // 
            // m_lblTo1
            // 
            this.m_lblTo1.AutoSize = true;
            this.m_lblTo1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblTo1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblTo1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTo1.Location = new System.Drawing.Point(160, 17);
            this.m_lblTo1.Name = "m_lblTo1";
            this.m_lblTo1.Size = new System.Drawing.Size(63, 13);
            this.m_lblTo1.TabIndex = 68;
            this.m_lblTo1.Text = "> AND <=";
            // 
            // m_txtMaxLoss2
            // 
            this.m_txtMaxLoss2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMaxLoss2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMaxLoss2.Location = new System.Drawing.Point(223, 13);
            this.m_txtMaxLoss2.MaxLength = 8;
            this.m_txtMaxLoss2.Name = "m_txtMaxLoss2";
            this.m_txtMaxLoss2.Size = new System.Drawing.Size(80, 21);
            this.m_txtMaxLoss2.TabIndex = 67;
            // 
            // m_txtMaxLoss1
            // 
            this.m_txtMaxLoss1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMaxLoss1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMaxLoss1.Location = new System.Drawing.Point(78, 13);
            this.m_txtMaxLoss1.MaxLength = 8;
            this.m_txtMaxLoss1.Name = "m_txtMaxLoss1";
            this.m_txtMaxLoss1.Size = new System.Drawing.Size(80, 21);
            this.m_txtMaxLoss1.TabIndex = 66;
            // 
            // m_lblMaxLoss
            // 
            this.m_lblMaxLoss.AutoSize = true;
            this.m_lblMaxLoss.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblMaxLoss.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblMaxLoss.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblMaxLoss.Location = new System.Drawing.Point(9, 17);
            this.m_lblMaxLoss.Name = "m_lblMaxLoss";
            this.m_lblMaxLoss.Size = new System.Drawing.Size(65, 13);
            this.m_lblMaxLoss.TabIndex = 0;
            this.m_lblMaxLoss.Text = "Max Loss :";
            // 
            // m_ButtonDisplaySymbolBox
            // 
            this.m_ButtonDisplaySymbolBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_ButtonDisplaySymbolBox.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle_expand;
            this.m_ButtonDisplaySymbolBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_ButtonDisplaySymbolBox.Location = new System.Drawing.Point(10, 102);
            this.m_ButtonDisplaySymbolBox.Name = "m_ButtonDisplaySymbolBox";
            this.m_ButtonDisplaySymbolBox.Size = new System.Drawing.Size(16, 16);
            this.m_ButtonDisplaySymbolBox.TabIndex = 91;
            this.m_ButtonDisplaySymbolBox.TabStop = false;
            this.m_ButtonDisplaySymbolBox.UseVisualStyleBackColor = false;
            this.m_ButtonDisplaySymbolBox.Click += new System.EventHandler(this.m_ButtonDisplaySymbolBox_Click);
            // 
            // m_GroupBoxFixed
            // 
            this.m_GroupBoxFixed.Controls.Add(this.label1);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPComboPercentage);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPComboExpiry);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPComboSymbol);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPComboOption);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPComboTrend);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPComboExchg);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelExpiry);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelOptType);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelExch);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPComboStrategy);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelStrategy);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelSymbol);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelTrend);
            this.m_GroupBoxFixed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxFixed.Location = new System.Drawing.Point(7, 19);
            this.m_GroupBoxFixed.Name = "m_GroupBoxFixed";
            this.m_GroupBoxFixed.Size = new System.Drawing.Size(646, 76);
            this.m_GroupBoxFixed.TabIndex = 0;
            this.m_GroupBoxFixed.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(426, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 13);
            this.label1.TabIndex = 66;
            this.label1.Text = "Stk Price range in % :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TPComboPercentage
            // 
            this.m_TPComboPercentage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPComboPercentage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboPercentage.Location = new System.Drawing.Point(555, 45);
            this.m_TPComboPercentage.MaxLength = 2;
            this.m_TPComboPercentage.Name = "m_TPComboPercentage";
            this.m_TPComboPercentage.Size = new System.Drawing.Size(48, 21);
            this.m_TPComboPercentage.TabIndex = 65;
            // 
            // m_TPComboExpiry
            // 
            this.m_TPComboExpiry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboExpiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboExpiry.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboExpiry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboExpiry.FormattingEnabled = true;
            this.m_TPComboExpiry.Location = new System.Drawing.Point(555, 20);
            this.m_TPComboExpiry.Name = "m_TPComboExpiry";
            this.m_TPComboExpiry.Size = new System.Drawing.Size(85, 21);
            this.m_TPComboExpiry.TabIndex = 64;
            this.m_TPComboExpiry.SelectedIndexChanged += new System.EventHandler(this.m_TPComboExpiry_SelectedIndexChanged);
            // 
            // m_TPComboSymbol
            // 
            this.m_TPComboSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboSymbol.FormattingEnabled = true;
            this.m_TPComboSymbol.Location = new System.Drawing.Point(376, 20);
            this.m_TPComboSymbol.Name = "m_TPComboSymbol";
            this.m_TPComboSymbol.Size = new System.Drawing.Size(121, 21);
            this.m_TPComboSymbol.TabIndex = 63;
            this.m_TPComboSymbol.SelectedIndexChanged += new System.EventHandler(this.m_TPComboSymbol_SelectedIndexChanged);
            // 
            // m_TPComboOption
            // 
            this.m_TPComboOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboOption.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboOption.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboOption.FormattingEnabled = true;
            this.m_TPComboOption.Location = new System.Drawing.Point(227, 20);
            this.m_TPComboOption.Name = "m_TPComboOption";
            this.m_TPComboOption.Size = new System.Drawing.Size(76, 21);
            this.m_TPComboOption.TabIndex = 62;
            this.m_TPComboOption.SelectedIndexChanged += new System.EventHandler(this.m_TPComboOption_SelectedIndexChanged);
            // 
            // m_TPComboTrend
            // 
            this.m_TPComboTrend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboTrend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboTrend.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboTrend.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboTrend.FormattingEnabled = true;
            this.m_TPComboTrend.Location = new System.Drawing.Point(74, 45);
            this.m_TPComboTrend.Name = "m_TPComboTrend";
            this.m_TPComboTrend.Size = new System.Drawing.Size(76, 21);
            this.m_TPComboTrend.TabIndex = 61;
            this.m_TPComboTrend.SelectedIndexChanged += new System.EventHandler(this.m_TPComboTrend_SelectedIndexChanged);
            // 
            // m_TPComboExchg
            // 
            this.m_TPComboExchg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboExchg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboExchg.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboExchg.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboExchg.FormattingEnabled = true;
            this.m_TPComboExchg.Location = new System.Drawing.Point(74, 20);
            this.m_TPComboExchg.Name = "m_TPComboExchg";
            this.m_TPComboExchg.Size = new System.Drawing.Size(76, 21);
            this.m_TPComboExchg.TabIndex = 60;
            this.m_TPComboExchg.SelectedIndexChanged += new System.EventHandler(this.m_TPComboExchg_SelectedIndexChanged);
            // 
            // m_labelExpiry
            // 
            this.m_labelExpiry.AutoSize = true;
            this.m_labelExpiry.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelExpiry.Location = new System.Drawing.Point(508, 23);
            this.m_labelExpiry.Name = "m_labelExpiry";
            this.m_labelExpiry.Size = new System.Drawing.Size(51, 13);
            this.m_labelExpiry.TabIndex = 59;
            this.m_labelExpiry.Text = "Expiry : ";
            this.m_labelExpiry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelOptType
            // 
            this.m_labelOptType.AutoSize = true;
            this.m_labelOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelOptType.Location = new System.Drawing.Point(165, 23);
            this.m_labelOptType.Name = "m_labelOptType";
            this.m_labelOptType.Size = new System.Drawing.Size(53, 13);
            this.m_labelOptType.TabIndex = 57;
            this.m_labelOptType.Text = "Option : ";
            this.m_labelOptType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelExch
            // 
            this.m_labelExch.AutoSize = true;
            this.m_labelExch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelExch.Location = new System.Drawing.Point(6, 23);
            this.m_labelExch.Name = "m_labelExch";
            this.m_labelExch.Size = new System.Drawing.Size(70, 13);
            this.m_labelExch.TabIndex = 47;
            this.m_labelExch.Text = "Exchange : ";
            this.m_labelExch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TPComboStrategy
            // 
            this.m_TPComboStrategy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboStrategy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboStrategy.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboStrategy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboStrategy.FormattingEnabled = true;
            this.m_TPComboStrategy.Location = new System.Drawing.Point(227, 45);
            this.m_TPComboStrategy.Name = "m_TPComboStrategy";
            this.m_TPComboStrategy.Size = new System.Drawing.Size(153, 21);
            this.m_TPComboStrategy.TabIndex = 6;
            this.m_TPComboStrategy.SelectedIndexChanged += new System.EventHandler(this.m_TPComboStrategy_SelectedIndexChanged);
            // 
            // m_labelStrategy
            // 
            this.m_labelStrategy.AutoSize = true;
            this.m_labelStrategy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelStrategy.Location = new System.Drawing.Point(164, 48);
            this.m_labelStrategy.Name = "m_labelStrategy";
            this.m_labelStrategy.Size = new System.Drawing.Size(66, 13);
            this.m_labelStrategy.TabIndex = 45;
            this.m_labelStrategy.Text = "Strategy : ";
            this.m_labelStrategy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelSymbol
            // 
            this.m_labelSymbol.AutoSize = true;
            this.m_labelSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelSymbol.Location = new System.Drawing.Point(321, 23);
            this.m_labelSymbol.Name = "m_labelSymbol";
            this.m_labelSymbol.Size = new System.Drawing.Size(58, 13);
            this.m_labelSymbol.TabIndex = 43;
            this.m_labelSymbol.Text = "Symbol : ";
            this.m_labelSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelTrend
            // 
            this.m_labelTrend.AutoSize = true;
            this.m_labelTrend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelTrend.Location = new System.Drawing.Point(6, 48);
            this.m_labelTrend.Name = "m_labelTrend";
            this.m_labelTrend.Size = new System.Drawing.Size(49, 13);
            this.m_labelTrend.TabIndex = 9;
            this.m_labelTrend.Text = "Trend : ";
            this.m_labelTrend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 227);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(729, 297);
            this.m_PanelGridView.TabIndex = 8;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.AllowUserToAddRows = false;
            this.m_dgvGridView.AllowUserToDeleteRows = false;
            this.m_dgvGridView.AllowUserToOrderColumns = true;
            this.m_dgvGridView.AllowUserToResizeRows = false;
            this.m_dgvGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.MultiSelect = false;
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.ReadOnly = true;
            this.m_dgvGridView.RowHeadersVisible = false;
            this.m_dgvGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvGridView.Size = new System.Drawing.Size(729, 297);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridView_CellMouseUp);
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_RowEnter);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragEnter);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragDrop);
            this.m_dgvGridView.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.m_dgvGridView_RowStateChanged);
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
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(182, 224);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Visible = false;
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Visible = false;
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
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
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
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
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            // 
            // m_ToolStripMenuItemDelete
            // 
            this.m_ToolStripMenuItemDelete.Enabled = false;
            this.m_ToolStripMenuItemDelete.Name = "m_ToolStripMenuItemDelete";
            this.m_ToolStripMenuItemDelete.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemDelete.Text = "Delete";
            // 
            // m_lblSpot
            // 
            this.m_lblSpot.AutoSize = true;
            this.m_lblSpot.Font = new System.Drawing.Font("Tahoma", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSpot.Location = new System.Drawing.Point(11, 6);
            this.m_lblSpot.Name = "m_lblSpot";
            this.m_lblSpot.Size = new System.Drawing.Size(78, 13);
            this.m_lblSpot.TabIndex = 99;
            this.m_lblSpot.Text = "SPOT PRICE :";
            this.m_lblSpot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CFrmOptionStrategy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 524);
            this.Controls.Add(this.m_PanelGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmOptionStrategy";
            this.Text = "Option Strategy";
            this.Load += new System.EventHandler(this.CFrmOptionStrategy_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CFrmOptionStrategy_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CFrmOptionStrategy_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmOptionStrategy_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmOptionStrategy_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_grpFilters.ResumeLayout(false);
            this.m_grpFilters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_TPDelta2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TPDelta1)).EndInit();
            this.m_GroupBoxFixed.ResumeLayout(false);
            this.m_GroupBoxFixed.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
