/*
 * Builds the screener window: twelve filter rows, an expression box, a paged result grid and a
 * context menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TickerPlant_UI;
using FennoRel;

using TickerPlant_BSE;

namespace SelveLor
{
    public partial class CFrmScreeners : frmUIBaseAsync
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmScreeners));
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_GroupBoxCreate = new System.Windows.Forms.GroupBox();
            this.m_btnHideandDetail = new System.Windows.Forms.Button();
            this.m_BtnProfileRemove = new FennoRel.CTickerPlantButton();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_ComboQueryName = new FennoRel.CTickerPlantComboBox();
            this.m_LabelQuery = new System.Windows.Forms.Label();
            this.m_btnBack = new System.Windows.Forms.Button();
            this.m_BtnClearQuery = new System.Windows.Forms.Button();
            this.m_btnSaveQuery = new System.Windows.Forms.Button();
            this.m_GroupBoxExpession = new System.Windows.Forms.GroupBox();
            this.m_btnClosingBraces = new System.Windows.Forms.Button();
            this.m_btnOpeningbraces = new System.Windows.Forms.Button();
            this.m_btnOR = new System.Windows.Forms.Button();
            this.m_btnAND = new System.Windows.Forms.Button();
            this.m_RichTextBoxExpression = new System.Windows.Forms.RichTextBox();
            this.m_GroupBoxQueryBuilder = new System.Windows.Forms.GroupBox();
            this.m_GroupBoxOther = new System.Windows.Forms.GroupBox();
            this.m_btnGoOther = new System.Windows.Forms.Button();
            this.m_TextBoxOtherTo = new System.Windows.Forms.TextBox();
            this.m_TextBoxOtherFrom = new System.Windows.Forms.TextBox();
            this.m_TPComboBoxOtheroperator = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxOther = new FennoRel.CTickerPlantComboBox();
            this.m_TextBoxOther = new System.Windows.Forms.TextBox();
            this.m_GroupBoxValuationRatios = new System.Windows.Forms.GroupBox();
            this.m_btnGoValuationRatios = new System.Windows.Forms.Button();
            this.m_TextBoxValuationRatiosTo = new System.Windows.Forms.TextBox();
            this.m_TextBoxValuationRatiosFrom = new System.Windows.Forms.TextBox();
            this.m_TPComboBoxValuationRatiosoperator = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxValuationRatios = new FennoRel.CTickerPlantComboBox();
            this.m_TextBoxValuationRatios = new System.Windows.Forms.TextBox();
            this.m_GroupBoxStatisticalRatios = new System.Windows.Forms.GroupBox();
            this.m_btnGoStatistivalRatios = new System.Windows.Forms.Button();
            this.m_TextBoxStatisticalRatiosTo = new System.Windows.Forms.TextBox();
            this.m_TextBoxStatisticalRatiosFrom = new System.Windows.Forms.TextBox();
            this.m_TPComboBoxStatisticalRatiosoperator = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxStatisticalRatios = new FennoRel.CTickerPlantComboBox();
            this.m_TextBoxStatisticalRatios = new System.Windows.Forms.TextBox();
            this.m_GroupBoxSolvencyRatios = new System.Windows.Forms.GroupBox();
            this.m_btnGoSolvencyRatios = new System.Windows.Forms.Button();
            this.m_TextBoxSolvencyRatiosTo = new System.Windows.Forms.TextBox();
            this.m_TextBoxSolvencyRatiosFrom = new System.Windows.Forms.TextBox();
            this.m_TPComboBoxSolvencyRatiosoperator = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxSolvencyRatios = new FennoRel.CTickerPlantComboBox();
            this.m_TextBoxSolvencyRatios = new System.Windows.Forms.TextBox();
            this.m_GroupBoxProfitabilityRatios = new System.Windows.Forms.GroupBox();
            this.m_btnGoProfitabilityRatios = new System.Windows.Forms.Button();
            this.m_TextBoxProfitabilityRatiosTo = new System.Windows.Forms.TextBox();
            this.m_TextBoxProfitabilityRatiosFrom = new System.Windows.Forms.TextBox();
            this.m_TPComboBoxProfitabilityRatiosoperator = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxProfitabilityRatios = new FennoRel.CTickerPlantComboBox();
            this.m_TextBoxProfitabilityRatios = new System.Windows.Forms.TextBox();
            this.m_GroupBoxPerformanceRatios = new System.Windows.Forms.GroupBox();
            this.m_btnGoPerformanceRatios = new System.Windows.Forms.Button();
            this.m_TextBoxPerformanceRatiosTo = new System.Windows.Forms.TextBox();
            this.m_TextBoxPerformanceRatiosFrom = new System.Windows.Forms.TextBox();
            this.m_TPComboBoxPerformanceRatiosoperator = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxPerformanceRatios = new FennoRel.CTickerPlantComboBox();
            this.m_TextBoxPerformanceRatios = new System.Windows.Forms.TextBox();
            this.m_GroupBoxLiquidityRatios = new System.Windows.Forms.GroupBox();
            this.m_btnGoLiquidityRatios = new System.Windows.Forms.Button();
            this.m_TextBoxLiquidityRatiosTo = new System.Windows.Forms.TextBox();
            this.m_TextBoxLiquidityRatiosFrom = new System.Windows.Forms.TextBox();
            this.m_TPComboBoxLiquidityRatiosoperator = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxLiquidityRatios = new FennoRel.CTickerPlantComboBox();
            this.m_TextBoxLiquidityRatios = new System.Windows.Forms.TextBox();
            this.m_GroupBoxCoverageRatios = new System.Windows.Forms.GroupBox();
            this.m_btnGoCoverageRatios = new System.Windows.Forms.Button();
            this.m_TextBoxCoverageRatiosTo = new System.Windows.Forms.TextBox();
            this.m_TextBoxCoverageRatiosFrom = new System.Windows.Forms.TextBox();
            this.m_TPComboBoxCoverageRatiosoperator = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxCoverageRatios = new FennoRel.CTickerPlantComboBox();
            this.m_TextBoxCoverageRatios = new System.Windows.Forms.TextBox();
            this.m_GroupBoxActivityRatios = new System.Windows.Forms.GroupBox();
            this.m_btnGoActivityRatios = new System.Windows.Forms.Button();
            this.m_TextBoxActivityRatiosTo = new System.Windows.Forms.TextBox();
            this.m_TextBoxActivityRatiosFrom = new System.Windows.Forms.TextBox();
            this.m_TPComboBoxActivityRatiosoperator = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxActivityRatios = new FennoRel.CTickerPlantComboBox();
            this.m_TextBoxActivityRatios = new System.Windows.Forms.TextBox();
            this.m_GroupBoxCashFlow = new System.Windows.Forms.GroupBox();
            this.m_btnGoCashFlow = new System.Windows.Forms.Button();
            this.m_TextBoxCashFlowTo = new System.Windows.Forms.TextBox();
            this.m_TextBoxCashFlowFrom = new System.Windows.Forms.TextBox();
            this.m_TPComboBoxCashFlowoperator = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxCashFlow = new FennoRel.CTickerPlantComboBox();
            this.m_TextBoxCashFlow = new System.Windows.Forms.TextBox();
            this.m_GroupBoxBalanceSheet = new System.Windows.Forms.GroupBox();
            this.m_btnGoBalanceSheet = new System.Windows.Forms.Button();
            this.m_TextBoxBalanceSheetTo = new System.Windows.Forms.TextBox();
            this.m_TextBoxBalanceSheetFrom = new System.Windows.Forms.TextBox();
            this.m_TPComboBoxBalanceSheetoperator = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxBalanceSheet = new FennoRel.CTickerPlantComboBox();
            this.m_TextBoxBalanceSheet = new System.Windows.Forms.TextBox();
            this.m_GroupBoxIncomeStatement = new System.Windows.Forms.GroupBox();
            this.m_btnGoIncomeStatement = new System.Windows.Forms.Button();
            this.m_TextBoxIncomeStatementTo = new System.Windows.Forms.TextBox();
            this.m_TextBoxIncomeStatementFrom = new System.Windows.Forms.TextBox();
            this.m_TPComboBoxIncomeStatementoperator = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxIncomeStatement = new FennoRel.CTickerPlantComboBox();
            this.m_TextBoxIncomeStatement = new System.Windows.Forms.TextBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_panelFooter = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_BtnLastPosition = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxCounter = new System.Windows.Forms.TextBox();
            this.m_BtnFirstPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnPrevious = new FennoRel.CTickerPlantButton();
            this.m_BtnNext = new FennoRel.CTickerPlantButton();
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
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_GroupBoxCreate.SuspendLayout();
            this.m_GroupBoxExpession.SuspendLayout();
            this.m_GroupBoxQueryBuilder.SuspendLayout();
            this.m_GroupBoxOther.SuspendLayout();
            this.m_GroupBoxValuationRatios.SuspendLayout();
            this.m_GroupBoxStatisticalRatios.SuspendLayout();
            this.m_GroupBoxSolvencyRatios.SuspendLayout();
            this.m_GroupBoxProfitabilityRatios.SuspendLayout();
            this.m_GroupBoxPerformanceRatios.SuspendLayout();
            this.m_GroupBoxLiquidityRatios.SuspendLayout();
            this.m_GroupBoxCoverageRatios.SuspendLayout();
            this.m_GroupBoxActivityRatios.SuspendLayout();
            this.m_GroupBoxCashFlow.SuspendLayout();
            this.m_GroupBoxBalanceSheet.SuspendLayout();
            this.m_GroupBoxIncomeStatement.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_panelFooter.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1240, 29);
            this.m_PanelLabel.TabIndex = 7;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1240, 27);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelHeader.Controls.Add(this.m_btnClose);
            this.m_PanelHeader.Controls.Add(this.m_GroupBoxCreate);
            this.m_PanelHeader.Controls.Add(this.m_btnBack);
            this.m_PanelHeader.Controls.Add(this.m_BtnClearQuery);
            this.m_PanelHeader.Controls.Add(this.m_btnSaveQuery);
            this.m_PanelHeader.Controls.Add(this.m_GroupBoxExpession);
            this.m_PanelHeader.Controls.Add(this.m_GroupBoxQueryBuilder);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 29);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1240, 360);
            this.m_PanelHeader.TabIndex = 8;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnClose
            // 
            this.m_btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnClose.Location = new System.Drawing.Point(976, 331);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(63, 23);
            this.m_btnClose.TabIndex = 77;
            this.m_btnClose.Text = "Close";
            this.m_btnClose.UseVisualStyleBackColor = true;
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // m_GroupBoxCreate
            // 
            this.m_GroupBoxCreate.Controls.Add(this.m_btnHideandDetail);
            this.m_GroupBoxCreate.Controls.Add(this.m_BtnProfileRemove);
            this.m_GroupBoxCreate.Controls.Add(this.m_BtnApply);
            this.m_GroupBoxCreate.Controls.Add(this.m_ComboQueryName);
            this.m_GroupBoxCreate.Controls.Add(this.m_LabelQuery);
            this.m_GroupBoxCreate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxCreate.Location = new System.Drawing.Point(72, 1);
            this.m_GroupBoxCreate.Margin = new System.Windows.Forms.Padding(5);
            this.m_GroupBoxCreate.Name = "m_GroupBoxCreate";
            this.m_GroupBoxCreate.Size = new System.Drawing.Size(1161, 40);
            this.m_GroupBoxCreate.TabIndex = 76;
            this.m_GroupBoxCreate.TabStop = false;
            // 
            // m_btnHideandDetail
            // 
            this.m_btnHideandDetail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnHideandDetail.Location = new System.Drawing.Point(351, 12);
            this.m_btnHideandDetail.Name = "m_btnHideandDetail";
            this.m_btnHideandDetail.Size = new System.Drawing.Size(63, 23);
            this.m_btnHideandDetail.TabIndex = 78;
            this.m_btnHideandDetail.Text = CFrmScreeners.HIDE_STRING;
            this.m_btnHideandDetail.UseVisualStyleBackColor = true;
            this.m_btnHideandDetail.Click += new System.EventHandler(this.m_btnHideandDetail_Click);
            // 
            // m_BtnProfileRemove
            // 
            this.m_BtnProfileRemove.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnProfileRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnProfileRemove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnProfileRemove.Location = new System.Drawing.Point(213, 12);
            this.m_BtnProfileRemove.Name = "m_BtnProfileRemove";
            this.m_BtnProfileRemove.Size = new System.Drawing.Size(63, 23);
            this.m_BtnProfileRemove.TabIndex = 3;
            this.m_BtnProfileRemove.Text = "Remove";
            this.m_BtnProfileRemove.UseVisualStyleBackColor = false;
            this.m_BtnProfileRemove.Click += new System.EventHandler(this.m_BtnProfileRemove_Click);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(282, 12);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(63, 23);
            this.m_BtnApply.TabIndex = 4;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = false;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_ComboQueryName
            // 
            this.m_ComboQueryName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_ComboQueryName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboQueryName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboQueryName.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboQueryName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboQueryName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboQueryName.FormattingEnabled = true;
            this.m_ComboQueryName.Items.AddRange(new object[] {
            "NEW"});
            this.m_ComboQueryName.Location = new System.Drawing.Point(85, 13);
            this.m_ComboQueryName.MaxDropDownItems = 11;
            this.m_ComboQueryName.MaxLength = 15;
            this.m_ComboQueryName.Name = "m_ComboQueryName";
            this.m_ComboQueryName.Size = new System.Drawing.Size(121, 21);
            this.m_ComboQueryName.TabIndex = 2;
            this.m_ComboQueryName.Leave += new System.EventHandler(this.m_ComboQueryName_Leave);
            this.m_ComboQueryName.SelectedIndexChanged += new System.EventHandler(this.m_ComboQueryName_SelectedIndexChanged);
            this.m_ComboQueryName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboQueryName_KeyPress);
            // 
            // m_LabelQuery
            // 
            this.m_LabelQuery.AutoSize = true;
            this.m_LabelQuery.Location = new System.Drawing.Point(4, 17);
            this.m_LabelQuery.Name = "m_LabelQuery";
            this.m_LabelQuery.Size = new System.Drawing.Size(79, 13);
            this.m_LabelQuery.TabIndex = 0;
            this.m_LabelQuery.Text = "Query Name:";
            // 
            // m_btnBack
            // 
            this.m_btnBack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnBack.Location = new System.Drawing.Point(1041, 331);
            this.m_btnBack.Name = "m_btnBack";
            this.m_btnBack.Size = new System.Drawing.Size(63, 23);
            this.m_btnBack.TabIndex = 75;
            this.m_btnBack.Text = "Back";
            this.m_btnBack.UseVisualStyleBackColor = true;
            this.m_btnBack.Click += new System.EventHandler(this.m_btnBack_Click);
            // 
            // m_BtnClearQuery
            // 
            this.m_BtnClearQuery.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnClearQuery.Location = new System.Drawing.Point(1106, 331);
            this.m_BtnClearQuery.Name = "m_BtnClearQuery";
            this.m_BtnClearQuery.Size = new System.Drawing.Size(63, 23);
            this.m_BtnClearQuery.TabIndex = 74;
            this.m_BtnClearQuery.Text = "Clear";
            this.m_BtnClearQuery.UseVisualStyleBackColor = true;
            this.m_BtnClearQuery.Click += new System.EventHandler(this.m_BtnClearQuery_Click);
            // 
            // m_btnSaveQuery
            // 
            this.m_btnSaveQuery.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnSaveQuery.Location = new System.Drawing.Point(1170, 331);
            this.m_btnSaveQuery.Name = "m_btnSaveQuery";
            this.m_btnSaveQuery.Size = new System.Drawing.Size(63, 23);
            this.m_btnSaveQuery.TabIndex = 73;
            this.m_btnSaveQuery.Text = "Save";
            this.m_btnSaveQuery.UseVisualStyleBackColor = true;
            this.m_btnSaveQuery.Click += new System.EventHandler(this.m_btnSaveQuery_Click);
            // 
            // m_GroupBoxExpession
            // 
            this.m_GroupBoxExpession.Controls.Add(this.m_btnClosingBraces);
            this.m_GroupBoxExpession.Controls.Add(this.m_btnOpeningbraces);
            this.m_GroupBoxExpession.Controls.Add(this.m_btnOR);
            this.m_GroupBoxExpession.Controls.Add(this.m_btnAND);
            this.m_GroupBoxExpession.Controls.Add(this.m_RichTextBoxExpression);
            this.m_GroupBoxExpession.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxExpession.Location = new System.Drawing.Point(7, 225);
            this.m_GroupBoxExpession.Name = "m_GroupBoxExpession";
            this.m_GroupBoxExpession.Size = new System.Drawing.Size(1226, 100);
            this.m_GroupBoxExpession.TabIndex = 72;
            this.m_GroupBoxExpession.TabStop = false;
            this.m_GroupBoxExpession.Text = "Expession";
            // 
            // m_btnClosingBraces
            // 
            this.m_btnClosingBraces.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnClosingBraces.Location = new System.Drawing.Point(1184, 67);
            this.m_btnClosingBraces.Name = "m_btnClosingBraces";
            this.m_btnClosingBraces.Size = new System.Drawing.Size(33, 23);
            this.m_btnClosingBraces.TabIndex = 67;
            this.m_btnClosingBraces.Text = ")";
            this.m_btnClosingBraces.UseVisualStyleBackColor = true;
            this.m_btnClosingBraces.Click += new System.EventHandler(this.m_btnClosingBraces_Click);
            // 
            // m_btnOpeningbraces
            // 
            this.m_btnOpeningbraces.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnOpeningbraces.Location = new System.Drawing.Point(1147, 67);
            this.m_btnOpeningbraces.Name = "m_btnOpeningbraces";
            this.m_btnOpeningbraces.Size = new System.Drawing.Size(33, 23);
            this.m_btnOpeningbraces.TabIndex = 66;
            this.m_btnOpeningbraces.Text = "(";
            this.m_btnOpeningbraces.UseVisualStyleBackColor = true;
            this.m_btnOpeningbraces.Click += new System.EventHandler(this.m_btnOpeningbraces_Click);
            // 
            // m_btnOR
            // 
            this.m_btnOR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnOR.Location = new System.Drawing.Point(1147, 40);
            this.m_btnOR.Name = "m_btnOR";
            this.m_btnOR.Size = new System.Drawing.Size(70, 23);
            this.m_btnOR.TabIndex = 65;
            this.m_btnOR.Text = "OR";
            this.m_btnOR.UseVisualStyleBackColor = true;
            this.m_btnOR.Click += new System.EventHandler(this.m_btnOR_Click);
            // 
            // m_btnAND
            // 
            this.m_btnAND.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnAND.Location = new System.Drawing.Point(1147, 15);
            this.m_btnAND.Name = "m_btnAND";
            this.m_btnAND.Size = new System.Drawing.Size(70, 23);
            this.m_btnAND.TabIndex = 64;
            this.m_btnAND.Text = "AND";
            this.m_btnAND.UseVisualStyleBackColor = true;
            this.m_btnAND.Click += new System.EventHandler(this.m_btnAND_Click);
            // 
            // m_RichTextBoxExpression
            // 
            this.m_RichTextBoxExpression.Location = new System.Drawing.Point(11, 15);
            this.m_RichTextBoxExpression.Name = "m_RichTextBoxExpression";
            this.m_RichTextBoxExpression.ReadOnly = true;
            this.m_RichTextBoxExpression.Size = new System.Drawing.Size(1130, 75);
            this.m_RichTextBoxExpression.TabIndex = 0;
            this.m_RichTextBoxExpression.Text = "";
            // 
            // m_GroupBoxQueryBuilder
            // 
            this.m_GroupBoxQueryBuilder.Controls.Add(this.m_GroupBoxOther);
            this.m_GroupBoxQueryBuilder.Controls.Add(this.m_GroupBoxValuationRatios);
            this.m_GroupBoxQueryBuilder.Controls.Add(this.m_GroupBoxStatisticalRatios);
            this.m_GroupBoxQueryBuilder.Controls.Add(this.m_GroupBoxSolvencyRatios);
            this.m_GroupBoxQueryBuilder.Controls.Add(this.m_GroupBoxProfitabilityRatios);
            this.m_GroupBoxQueryBuilder.Controls.Add(this.m_GroupBoxPerformanceRatios);
            this.m_GroupBoxQueryBuilder.Controls.Add(this.m_GroupBoxLiquidityRatios);
            this.m_GroupBoxQueryBuilder.Controls.Add(this.m_GroupBoxCoverageRatios);
            this.m_GroupBoxQueryBuilder.Controls.Add(this.m_GroupBoxActivityRatios);
            this.m_GroupBoxQueryBuilder.Controls.Add(this.m_GroupBoxCashFlow);
            this.m_GroupBoxQueryBuilder.Controls.Add(this.m_GroupBoxBalanceSheet);
            this.m_GroupBoxQueryBuilder.Controls.Add(this.m_GroupBoxIncomeStatement);
            this.m_GroupBoxQueryBuilder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxQueryBuilder.Location = new System.Drawing.Point(7, 43);
            this.m_GroupBoxQueryBuilder.Name = "m_GroupBoxQueryBuilder";
            this.m_GroupBoxQueryBuilder.Size = new System.Drawing.Size(1226, 176);
            this.m_GroupBoxQueryBuilder.TabIndex = 70;
            this.m_GroupBoxQueryBuilder.TabStop = false;
            this.m_GroupBoxQueryBuilder.Text = "Query Builder";
            // 
            // m_GroupBoxOther
            // 
            this.m_GroupBoxOther.Controls.Add(this.m_btnGoOther);
            this.m_GroupBoxOther.Controls.Add(this.m_TextBoxOtherTo);
            this.m_GroupBoxOther.Controls.Add(this.m_TextBoxOtherFrom);
            this.m_GroupBoxOther.Controls.Add(this.m_TPComboBoxOtheroperator);
            this.m_GroupBoxOther.Controls.Add(this.m_TPComboBoxOther);
            this.m_GroupBoxOther.Controls.Add(this.m_TextBoxOther);
            this.m_GroupBoxOther.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxOther.Location = new System.Drawing.Point(920, 120);
            this.m_GroupBoxOther.Name = "m_GroupBoxOther";
            this.m_GroupBoxOther.Size = new System.Drawing.Size(300, 46);
            this.m_GroupBoxOther.TabIndex = 60;
            this.m_GroupBoxOther.TabStop = false;
            this.m_GroupBoxOther.Text = "Other";
            // 
            // m_btnGoOther
            // 
            this.m_btnGoOther.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnGoOther.Location = new System.Drawing.Point(260, 15);
            this.m_btnGoOther.Name = "m_btnGoOther";
            this.m_btnGoOther.Size = new System.Drawing.Size(38, 23);
            this.m_btnGoOther.TabIndex = 68;
            this.m_btnGoOther.Text = "Add";
            this.m_btnGoOther.UseVisualStyleBackColor = true;
            this.m_btnGoOther.Click += new System.EventHandler(this.m_btnGoOther_Click);
            // 
            // m_TextBoxOtherTo
            // 
            this.m_TextBoxOtherTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxOtherTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxOtherTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxOtherTo.Location = new System.Drawing.Point(216, 16);
            this.m_TextBoxOtherTo.MaxLength = 9;
            this.m_TextBoxOtherTo.Name = "m_TextBoxOtherTo";
            this.m_TextBoxOtherTo.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxOtherTo.TabIndex = 59;
            this.m_TextBoxOtherTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxOtherTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxOtherTo_KeyPress);
            // 
            // m_TextBoxOtherFrom
            // 
            this.m_TextBoxOtherFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxOtherFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxOtherFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxOtherFrom.Location = new System.Drawing.Point(169, 16);
            this.m_TextBoxOtherFrom.MaxLength = 9;
            this.m_TextBoxOtherFrom.Name = "m_TextBoxOtherFrom";
            this.m_TextBoxOtherFrom.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxOtherFrom.TabIndex = 58;
            this.m_TextBoxOtherFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxOtherFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxOtherFrom_KeyPress);
            // 
            // m_TPComboBoxOtheroperator
            // 
            this.m_TPComboBoxOtheroperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxOtheroperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxOtheroperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxOtheroperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxOtheroperator.FormattingEnabled = true;
            this.m_TPComboBoxOtheroperator.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "Between"});
            this.m_TPComboBoxOtheroperator.Location = new System.Drawing.Point(109, 16);
            this.m_TPComboBoxOtheroperator.Name = "m_TPComboBoxOtheroperator";
            this.m_TPComboBoxOtheroperator.Size = new System.Drawing.Size(57, 21);
            this.m_TPComboBoxOtheroperator.TabIndex = 57;
            this.m_TPComboBoxOtheroperator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxOtheroperator_SelectedIndexChanged);
            // 
            // m_TPComboBoxOther
            // 
            this.m_TPComboBoxOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxOther.DropDownWidth = 150;
            this.m_TPComboBoxOther.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxOther.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxOther.FormattingEnabled = true;
            this.m_TPComboBoxOther.Location = new System.Drawing.Point(6, 16);
            this.m_TPComboBoxOther.Name = "m_TPComboBoxOther";
            this.m_TPComboBoxOther.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxOther.TabIndex = 56;
            // 
            // m_TextBoxOther
            // 
            this.m_TextBoxOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxOther.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxOther.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxOther.Location = new System.Drawing.Point(168, 16);
            this.m_TextBoxOther.MaxLength = 9;
            this.m_TextBoxOther.Name = "m_TextBoxOther";
            this.m_TextBoxOther.Size = new System.Drawing.Size(91, 21);
            this.m_TextBoxOther.TabIndex = 60;
            this.m_TextBoxOther.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxOther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxOther_KeyPress);
            // 
            // m_GroupBoxValuationRatios
            // 
            this.m_GroupBoxValuationRatios.Controls.Add(this.m_btnGoValuationRatios);
            this.m_GroupBoxValuationRatios.Controls.Add(this.m_TextBoxValuationRatiosTo);
            this.m_GroupBoxValuationRatios.Controls.Add(this.m_TextBoxValuationRatiosFrom);
            this.m_GroupBoxValuationRatios.Controls.Add(this.m_TPComboBoxValuationRatiosoperator);
            this.m_GroupBoxValuationRatios.Controls.Add(this.m_TPComboBoxValuationRatios);
            this.m_GroupBoxValuationRatios.Controls.Add(this.m_TextBoxValuationRatios);
            this.m_GroupBoxValuationRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxValuationRatios.Location = new System.Drawing.Point(615, 120);
            this.m_GroupBoxValuationRatios.Name = "m_GroupBoxValuationRatios";
            this.m_GroupBoxValuationRatios.Size = new System.Drawing.Size(300, 46);
            this.m_GroupBoxValuationRatios.TabIndex = 59;
            this.m_GroupBoxValuationRatios.TabStop = false;
            this.m_GroupBoxValuationRatios.Text = "Valuation Ratios";
            // 
            // m_btnGoValuationRatios
            // 
            this.m_btnGoValuationRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnGoValuationRatios.Location = new System.Drawing.Point(260, 15);
            this.m_btnGoValuationRatios.Name = "m_btnGoValuationRatios";
            this.m_btnGoValuationRatios.Size = new System.Drawing.Size(38, 23);
            this.m_btnGoValuationRatios.TabIndex = 68;
            this.m_btnGoValuationRatios.Text = "Add";
            this.m_btnGoValuationRatios.UseVisualStyleBackColor = true;
            this.m_btnGoValuationRatios.Click += new System.EventHandler(this.m_btnGoValuationRatios_Click);
            // 
            // m_TextBoxValuationRatiosTo
            // 
            this.m_TextBoxValuationRatiosTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxValuationRatiosTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxValuationRatiosTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxValuationRatiosTo.Location = new System.Drawing.Point(216, 16);
            this.m_TextBoxValuationRatiosTo.MaxLength = 9;
            this.m_TextBoxValuationRatiosTo.Name = "m_TextBoxValuationRatiosTo";
            this.m_TextBoxValuationRatiosTo.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxValuationRatiosTo.TabIndex = 54;
            this.m_TextBoxValuationRatiosTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxValuationRatiosTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxValuationRatiosTo_KeyPress);
            // 
            // m_TextBoxValuationRatiosFrom
            // 
            this.m_TextBoxValuationRatiosFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxValuationRatiosFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxValuationRatiosFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxValuationRatiosFrom.Location = new System.Drawing.Point(169, 16);
            this.m_TextBoxValuationRatiosFrom.MaxLength = 9;
            this.m_TextBoxValuationRatiosFrom.Name = "m_TextBoxValuationRatiosFrom";
            this.m_TextBoxValuationRatiosFrom.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxValuationRatiosFrom.TabIndex = 53;
            this.m_TextBoxValuationRatiosFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxValuationRatiosFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxValuationRatiosFrom_KeyPress);
            // 
            // m_TPComboBoxValuationRatiosoperator
            // 
            this.m_TPComboBoxValuationRatiosoperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxValuationRatiosoperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxValuationRatiosoperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxValuationRatiosoperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxValuationRatiosoperator.FormattingEnabled = true;
            this.m_TPComboBoxValuationRatiosoperator.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "Between"});
            this.m_TPComboBoxValuationRatiosoperator.Location = new System.Drawing.Point(109, 16);
            this.m_TPComboBoxValuationRatiosoperator.Name = "m_TPComboBoxValuationRatiosoperator";
            this.m_TPComboBoxValuationRatiosoperator.Size = new System.Drawing.Size(57, 21);
            this.m_TPComboBoxValuationRatiosoperator.TabIndex = 52;
            this.m_TPComboBoxValuationRatiosoperator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxValuationRatiosoperator_SelectedIndexChanged);
            // 
            // m_TPComboBoxValuationRatios
            // 
            this.m_TPComboBoxValuationRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxValuationRatios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxValuationRatios.DropDownWidth = 150;
            this.m_TPComboBoxValuationRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxValuationRatios.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxValuationRatios.FormattingEnabled = true;
            this.m_TPComboBoxValuationRatios.Location = new System.Drawing.Point(6, 16);
            this.m_TPComboBoxValuationRatios.Name = "m_TPComboBoxValuationRatios";
            this.m_TPComboBoxValuationRatios.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxValuationRatios.TabIndex = 51;
            // 
            // m_TextBoxValuationRatios
            // 
            this.m_TextBoxValuationRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxValuationRatios.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxValuationRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxValuationRatios.Location = new System.Drawing.Point(168, 16);
            this.m_TextBoxValuationRatios.MaxLength = 9;
            this.m_TextBoxValuationRatios.Name = "m_TextBoxValuationRatios";
            this.m_TextBoxValuationRatios.Size = new System.Drawing.Size(91, 21);
            this.m_TextBoxValuationRatios.TabIndex = 55;
            this.m_TextBoxValuationRatios.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxValuationRatios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxValuationRatios_KeyPress);
            // 
            // m_GroupBoxStatisticalRatios
            // 
            this.m_GroupBoxStatisticalRatios.Controls.Add(this.m_btnGoStatistivalRatios);
            this.m_GroupBoxStatisticalRatios.Controls.Add(this.m_TextBoxStatisticalRatiosTo);
            this.m_GroupBoxStatisticalRatios.Controls.Add(this.m_TextBoxStatisticalRatiosFrom);
            this.m_GroupBoxStatisticalRatios.Controls.Add(this.m_TPComboBoxStatisticalRatiosoperator);
            this.m_GroupBoxStatisticalRatios.Controls.Add(this.m_TPComboBoxStatisticalRatios);
            this.m_GroupBoxStatisticalRatios.Controls.Add(this.m_TextBoxStatisticalRatios);
            this.m_GroupBoxStatisticalRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxStatisticalRatios.Location = new System.Drawing.Point(310, 120);
            this.m_GroupBoxStatisticalRatios.Name = "m_GroupBoxStatisticalRatios";
            this.m_GroupBoxStatisticalRatios.Size = new System.Drawing.Size(300, 46);
            this.m_GroupBoxStatisticalRatios.TabIndex = 58;
            this.m_GroupBoxStatisticalRatios.TabStop = false;
            this.m_GroupBoxStatisticalRatios.Text = "Statistical Ratios";
            // 
            // m_btnGoStatistivalRatios
            // 
            this.m_btnGoStatistivalRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnGoStatistivalRatios.Location = new System.Drawing.Point(260, 15);
            this.m_btnGoStatistivalRatios.Name = "m_btnGoStatistivalRatios";
            this.m_btnGoStatistivalRatios.Size = new System.Drawing.Size(38, 23);
            this.m_btnGoStatistivalRatios.TabIndex = 67;
            this.m_btnGoStatistivalRatios.Text = "Add";
            this.m_btnGoStatistivalRatios.UseVisualStyleBackColor = true;
            this.m_btnGoStatistivalRatios.Click += new System.EventHandler(this.m_btnGoStatistivalRatios_Click);
            // 
            // m_TextBoxStatisticalRatiosTo
            // 
            this.m_TextBoxStatisticalRatiosTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxStatisticalRatiosTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxStatisticalRatiosTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxStatisticalRatiosTo.Location = new System.Drawing.Point(216, 16);
            this.m_TextBoxStatisticalRatiosTo.MaxLength = 9;
            this.m_TextBoxStatisticalRatiosTo.Name = "m_TextBoxStatisticalRatiosTo";
            this.m_TextBoxStatisticalRatiosTo.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxStatisticalRatiosTo.TabIndex = 49;
            this.m_TextBoxStatisticalRatiosTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxStatisticalRatiosTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxStatisticalRatiosTo_KeyPress);
            // 
            // m_TextBoxStatisticalRatiosFrom
            // 
            this.m_TextBoxStatisticalRatiosFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxStatisticalRatiosFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxStatisticalRatiosFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxStatisticalRatiosFrom.Location = new System.Drawing.Point(169, 16);
            this.m_TextBoxStatisticalRatiosFrom.MaxLength = 9;
            this.m_TextBoxStatisticalRatiosFrom.Name = "m_TextBoxStatisticalRatiosFrom";
            this.m_TextBoxStatisticalRatiosFrom.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxStatisticalRatiosFrom.TabIndex = 48;
            this.m_TextBoxStatisticalRatiosFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxStatisticalRatiosFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxStatisticalRatiosFrom_KeyPress);
            // 
            // m_TPComboBoxStatisticalRatiosoperator
            // 
            this.m_TPComboBoxStatisticalRatiosoperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxStatisticalRatiosoperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxStatisticalRatiosoperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxStatisticalRatiosoperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxStatisticalRatiosoperator.FormattingEnabled = true;
            this.m_TPComboBoxStatisticalRatiosoperator.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "Between"});
            this.m_TPComboBoxStatisticalRatiosoperator.Location = new System.Drawing.Point(109, 16);
            this.m_TPComboBoxStatisticalRatiosoperator.Name = "m_TPComboBoxStatisticalRatiosoperator";
            this.m_TPComboBoxStatisticalRatiosoperator.Size = new System.Drawing.Size(57, 21);
            this.m_TPComboBoxStatisticalRatiosoperator.TabIndex = 47;
            this.m_TPComboBoxStatisticalRatiosoperator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxStatisticalRatiosoperator_SelectedIndexChanged);
            // 
            // m_TPComboBoxStatisticalRatios
            // 
            this.m_TPComboBoxStatisticalRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxStatisticalRatios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxStatisticalRatios.DropDownWidth = 150;
            this.m_TPComboBoxStatisticalRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxStatisticalRatios.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxStatisticalRatios.FormattingEnabled = true;
            this.m_TPComboBoxStatisticalRatios.Location = new System.Drawing.Point(6, 16);
            this.m_TPComboBoxStatisticalRatios.Name = "m_TPComboBoxStatisticalRatios";
            this.m_TPComboBoxStatisticalRatios.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxStatisticalRatios.TabIndex = 46;
            // 
            // m_TextBoxStatisticalRatios
            // 
            this.m_TextBoxStatisticalRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxStatisticalRatios.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxStatisticalRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxStatisticalRatios.Location = new System.Drawing.Point(168, 16);
            this.m_TextBoxStatisticalRatios.MaxLength = 9;
            this.m_TextBoxStatisticalRatios.Name = "m_TextBoxStatisticalRatios";
            this.m_TextBoxStatisticalRatios.Size = new System.Drawing.Size(91, 21);
            this.m_TextBoxStatisticalRatios.TabIndex = 50;
            this.m_TextBoxStatisticalRatios.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxStatisticalRatios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxStatisticalRatios_KeyPress);
            // 
            // m_GroupBoxSolvencyRatios
            // 
            this.m_GroupBoxSolvencyRatios.Controls.Add(this.m_btnGoSolvencyRatios);
            this.m_GroupBoxSolvencyRatios.Controls.Add(this.m_TextBoxSolvencyRatiosTo);
            this.m_GroupBoxSolvencyRatios.Controls.Add(this.m_TextBoxSolvencyRatiosFrom);
            this.m_GroupBoxSolvencyRatios.Controls.Add(this.m_TPComboBoxSolvencyRatiosoperator);
            this.m_GroupBoxSolvencyRatios.Controls.Add(this.m_TPComboBoxSolvencyRatios);
            this.m_GroupBoxSolvencyRatios.Controls.Add(this.m_TextBoxSolvencyRatios);
            this.m_GroupBoxSolvencyRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxSolvencyRatios.Location = new System.Drawing.Point(5, 120);
            this.m_GroupBoxSolvencyRatios.Name = "m_GroupBoxSolvencyRatios";
            this.m_GroupBoxSolvencyRatios.Size = new System.Drawing.Size(300, 46);
            this.m_GroupBoxSolvencyRatios.TabIndex = 57;
            this.m_GroupBoxSolvencyRatios.TabStop = false;
            this.m_GroupBoxSolvencyRatios.Text = "Solvency Ratios";
            // 
            // m_btnGoSolvencyRatios
            // 
            this.m_btnGoSolvencyRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnGoSolvencyRatios.Location = new System.Drawing.Point(260, 15);
            this.m_btnGoSolvencyRatios.Name = "m_btnGoSolvencyRatios";
            this.m_btnGoSolvencyRatios.Size = new System.Drawing.Size(38, 23);
            this.m_btnGoSolvencyRatios.TabIndex = 67;
            this.m_btnGoSolvencyRatios.Text = "Add";
            this.m_btnGoSolvencyRatios.UseVisualStyleBackColor = true;
            this.m_btnGoSolvencyRatios.Click += new System.EventHandler(this.m_btnGoSolvencyRatios_Click);
            // 
            // m_TextBoxSolvencyRatiosTo
            // 
            this.m_TextBoxSolvencyRatiosTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxSolvencyRatiosTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSolvencyRatiosTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSolvencyRatiosTo.Location = new System.Drawing.Point(216, 16);
            this.m_TextBoxSolvencyRatiosTo.MaxLength = 9;
            this.m_TextBoxSolvencyRatiosTo.Name = "m_TextBoxSolvencyRatiosTo";
            this.m_TextBoxSolvencyRatiosTo.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxSolvencyRatiosTo.TabIndex = 44;
            this.m_TextBoxSolvencyRatiosTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxSolvencyRatiosTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxSolvencyRatiosTo_KeyPress);
            // 
            // m_TextBoxSolvencyRatiosFrom
            // 
            this.m_TextBoxSolvencyRatiosFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxSolvencyRatiosFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSolvencyRatiosFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSolvencyRatiosFrom.Location = new System.Drawing.Point(169, 16);
            this.m_TextBoxSolvencyRatiosFrom.MaxLength = 9;
            this.m_TextBoxSolvencyRatiosFrom.Name = "m_TextBoxSolvencyRatiosFrom";
            this.m_TextBoxSolvencyRatiosFrom.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxSolvencyRatiosFrom.TabIndex = 43;
            this.m_TextBoxSolvencyRatiosFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxSolvencyRatiosFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxSolvencyRatiosFrom_KeyPress);
            // 
            // m_TPComboBoxSolvencyRatiosoperator
            // 
            this.m_TPComboBoxSolvencyRatiosoperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxSolvencyRatiosoperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxSolvencyRatiosoperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxSolvencyRatiosoperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxSolvencyRatiosoperator.FormattingEnabled = true;
            this.m_TPComboBoxSolvencyRatiosoperator.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "Between"});
            this.m_TPComboBoxSolvencyRatiosoperator.Location = new System.Drawing.Point(109, 16);
            this.m_TPComboBoxSolvencyRatiosoperator.Name = "m_TPComboBoxSolvencyRatiosoperator";
            this.m_TPComboBoxSolvencyRatiosoperator.Size = new System.Drawing.Size(57, 21);
            this.m_TPComboBoxSolvencyRatiosoperator.TabIndex = 42;
            this.m_TPComboBoxSolvencyRatiosoperator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxSolvencyRatiosoperator_SelectedIndexChanged);
            // 
            // m_TPComboBoxSolvencyRatios
            // 
            this.m_TPComboBoxSolvencyRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxSolvencyRatios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxSolvencyRatios.DropDownWidth = 150;
            this.m_TPComboBoxSolvencyRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxSolvencyRatios.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxSolvencyRatios.FormattingEnabled = true;
            this.m_TPComboBoxSolvencyRatios.Location = new System.Drawing.Point(6, 16);
            this.m_TPComboBoxSolvencyRatios.Name = "m_TPComboBoxSolvencyRatios";
            this.m_TPComboBoxSolvencyRatios.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxSolvencyRatios.TabIndex = 41;
            // 
            // m_TextBoxSolvencyRatios
            // 
            this.m_TextBoxSolvencyRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxSolvencyRatios.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSolvencyRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSolvencyRatios.Location = new System.Drawing.Point(168, 16);
            this.m_TextBoxSolvencyRatios.MaxLength = 9;
            this.m_TextBoxSolvencyRatios.Name = "m_TextBoxSolvencyRatios";
            this.m_TextBoxSolvencyRatios.Size = new System.Drawing.Size(91, 21);
            this.m_TextBoxSolvencyRatios.TabIndex = 45;
            this.m_TextBoxSolvencyRatios.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxSolvencyRatios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxSolvencyRatios_KeyPress);
            // 
            // m_GroupBoxProfitabilityRatios
            // 
            this.m_GroupBoxProfitabilityRatios.Controls.Add(this.m_btnGoProfitabilityRatios);
            this.m_GroupBoxProfitabilityRatios.Controls.Add(this.m_TextBoxProfitabilityRatiosTo);
            this.m_GroupBoxProfitabilityRatios.Controls.Add(this.m_TextBoxProfitabilityRatiosFrom);
            this.m_GroupBoxProfitabilityRatios.Controls.Add(this.m_TPComboBoxProfitabilityRatiosoperator);
            this.m_GroupBoxProfitabilityRatios.Controls.Add(this.m_TPComboBoxProfitabilityRatios);
            this.m_GroupBoxProfitabilityRatios.Controls.Add(this.m_TextBoxProfitabilityRatios);
            this.m_GroupBoxProfitabilityRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxProfitabilityRatios.Location = new System.Drawing.Point(920, 68);
            this.m_GroupBoxProfitabilityRatios.Name = "m_GroupBoxProfitabilityRatios";
            this.m_GroupBoxProfitabilityRatios.Size = new System.Drawing.Size(300, 46);
            this.m_GroupBoxProfitabilityRatios.TabIndex = 56;
            this.m_GroupBoxProfitabilityRatios.TabStop = false;
            this.m_GroupBoxProfitabilityRatios.Text = "Profitability Ratios";
            // 
            // m_btnGoProfitabilityRatios
            // 
            this.m_btnGoProfitabilityRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnGoProfitabilityRatios.Location = new System.Drawing.Point(260, 15);
            this.m_btnGoProfitabilityRatios.Name = "m_btnGoProfitabilityRatios";
            this.m_btnGoProfitabilityRatios.Size = new System.Drawing.Size(38, 23);
            this.m_btnGoProfitabilityRatios.TabIndex = 67;
            this.m_btnGoProfitabilityRatios.Text = "Add";
            this.m_btnGoProfitabilityRatios.UseVisualStyleBackColor = true;
            this.m_btnGoProfitabilityRatios.Click += new System.EventHandler(this.m_btnGoProfitabilityRatios_Click);
            // 
            // m_TextBoxProfitabilityRatiosTo
            // 
            this.m_TextBoxProfitabilityRatiosTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxProfitabilityRatiosTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxProfitabilityRatiosTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxProfitabilityRatiosTo.Location = new System.Drawing.Point(216, 16);
            this.m_TextBoxProfitabilityRatiosTo.MaxLength = 9;
            this.m_TextBoxProfitabilityRatiosTo.Name = "m_TextBoxProfitabilityRatiosTo";
            this.m_TextBoxProfitabilityRatiosTo.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxProfitabilityRatiosTo.TabIndex = 39;
            this.m_TextBoxProfitabilityRatiosTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxProfitabilityRatiosTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxProfitabilityRatiosTo_KeyPress);
            // 
            // m_TextBoxProfitabilityRatiosFrom
            // 
            this.m_TextBoxProfitabilityRatiosFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxProfitabilityRatiosFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxProfitabilityRatiosFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxProfitabilityRatiosFrom.Location = new System.Drawing.Point(169, 16);
            this.m_TextBoxProfitabilityRatiosFrom.MaxLength = 9;
            this.m_TextBoxProfitabilityRatiosFrom.Name = "m_TextBoxProfitabilityRatiosFrom";
            this.m_TextBoxProfitabilityRatiosFrom.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxProfitabilityRatiosFrom.TabIndex = 38;
            this.m_TextBoxProfitabilityRatiosFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxProfitabilityRatiosFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxProfitabilityRatiosFrom_KeyPress);
            // 
            // m_TPComboBoxProfitabilityRatiosoperator
            // 
            this.m_TPComboBoxProfitabilityRatiosoperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxProfitabilityRatiosoperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxProfitabilityRatiosoperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxProfitabilityRatiosoperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxProfitabilityRatiosoperator.FormattingEnabled = true;
            this.m_TPComboBoxProfitabilityRatiosoperator.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "Between"});
            this.m_TPComboBoxProfitabilityRatiosoperator.Location = new System.Drawing.Point(109, 16);
            this.m_TPComboBoxProfitabilityRatiosoperator.Name = "m_TPComboBoxProfitabilityRatiosoperator";
            this.m_TPComboBoxProfitabilityRatiosoperator.Size = new System.Drawing.Size(57, 21);
            this.m_TPComboBoxProfitabilityRatiosoperator.TabIndex = 37;
            this.m_TPComboBoxProfitabilityRatiosoperator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxProfitabilityRatiosoperator_SelectedIndexChanged);
            // 
            // m_TPComboBoxProfitabilityRatios
            // 
            this.m_TPComboBoxProfitabilityRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxProfitabilityRatios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxProfitabilityRatios.DropDownWidth = 150;
            this.m_TPComboBoxProfitabilityRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxProfitabilityRatios.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxProfitabilityRatios.FormattingEnabled = true;
            this.m_TPComboBoxProfitabilityRatios.Location = new System.Drawing.Point(6, 16);
            this.m_TPComboBoxProfitabilityRatios.Name = "m_TPComboBoxProfitabilityRatios";
            this.m_TPComboBoxProfitabilityRatios.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxProfitabilityRatios.TabIndex = 36;
            // 
            // m_TextBoxProfitabilityRatios
            // 
            this.m_TextBoxProfitabilityRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxProfitabilityRatios.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxProfitabilityRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxProfitabilityRatios.Location = new System.Drawing.Point(168, 16);
            this.m_TextBoxProfitabilityRatios.MaxLength = 9;
            this.m_TextBoxProfitabilityRatios.Name = "m_TextBoxProfitabilityRatios";
            this.m_TextBoxProfitabilityRatios.Size = new System.Drawing.Size(91, 21);
            this.m_TextBoxProfitabilityRatios.TabIndex = 40;
            this.m_TextBoxProfitabilityRatios.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxProfitabilityRatios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxProfitabilityRatios_KeyPress);
            // 
            // m_GroupBoxPerformanceRatios
            // 
            this.m_GroupBoxPerformanceRatios.Controls.Add(this.m_btnGoPerformanceRatios);
            this.m_GroupBoxPerformanceRatios.Controls.Add(this.m_TextBoxPerformanceRatiosTo);
            this.m_GroupBoxPerformanceRatios.Controls.Add(this.m_TextBoxPerformanceRatiosFrom);
            this.m_GroupBoxPerformanceRatios.Controls.Add(this.m_TPComboBoxPerformanceRatiosoperator);
            this.m_GroupBoxPerformanceRatios.Controls.Add(this.m_TPComboBoxPerformanceRatios);
            this.m_GroupBoxPerformanceRatios.Controls.Add(this.m_TextBoxPerformanceRatios);
            this.m_GroupBoxPerformanceRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxPerformanceRatios.Location = new System.Drawing.Point(615, 68);
            this.m_GroupBoxPerformanceRatios.Name = "m_GroupBoxPerformanceRatios";
            this.m_GroupBoxPerformanceRatios.Size = new System.Drawing.Size(300, 46);
            this.m_GroupBoxPerformanceRatios.TabIndex = 55;
            this.m_GroupBoxPerformanceRatios.TabStop = false;
            this.m_GroupBoxPerformanceRatios.Text = "Performance Ratios";
            // 
            // m_btnGoPerformanceRatios
            // 
            this.m_btnGoPerformanceRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnGoPerformanceRatios.Location = new System.Drawing.Point(260, 15);
            this.m_btnGoPerformanceRatios.Name = "m_btnGoPerformanceRatios";
            this.m_btnGoPerformanceRatios.Size = new System.Drawing.Size(38, 23);
            this.m_btnGoPerformanceRatios.TabIndex = 67;
            this.m_btnGoPerformanceRatios.Text = "Add";
            this.m_btnGoPerformanceRatios.UseVisualStyleBackColor = true;
            this.m_btnGoPerformanceRatios.Click += new System.EventHandler(this.m_btnGoPerformanceRatios_Click);
            // 
            // m_TextBoxPerformanceRatiosTo
            // 
            this.m_TextBoxPerformanceRatiosTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxPerformanceRatiosTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxPerformanceRatiosTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxPerformanceRatiosTo.Location = new System.Drawing.Point(216, 16);
            this.m_TextBoxPerformanceRatiosTo.MaxLength = 9;
            this.m_TextBoxPerformanceRatiosTo.Name = "m_TextBoxPerformanceRatiosTo";
            this.m_TextBoxPerformanceRatiosTo.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxPerformanceRatiosTo.TabIndex = 34;
            this.m_TextBoxPerformanceRatiosTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxPerformanceRatiosTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxPerformanceRatiosTo_KeyPress);
            // 
            // m_TextBoxPerformanceRatiosFrom
            // 
            this.m_TextBoxPerformanceRatiosFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxPerformanceRatiosFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxPerformanceRatiosFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxPerformanceRatiosFrom.Location = new System.Drawing.Point(169, 16);
            this.m_TextBoxPerformanceRatiosFrom.MaxLength = 9;
            this.m_TextBoxPerformanceRatiosFrom.Name = "m_TextBoxPerformanceRatiosFrom";
            this.m_TextBoxPerformanceRatiosFrom.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxPerformanceRatiosFrom.TabIndex = 33;
            this.m_TextBoxPerformanceRatiosFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxPerformanceRatiosFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxPerformanceRatiosFrom_KeyPress);
            // 
            // m_TPComboBoxPerformanceRatiosoperator
            // 
            this.m_TPComboBoxPerformanceRatiosoperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxPerformanceRatiosoperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPerformanceRatiosoperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPerformanceRatiosoperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPerformanceRatiosoperator.FormattingEnabled = true;
            this.m_TPComboBoxPerformanceRatiosoperator.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "Between"});
            this.m_TPComboBoxPerformanceRatiosoperator.Location = new System.Drawing.Point(109, 16);
            this.m_TPComboBoxPerformanceRatiosoperator.Name = "m_TPComboBoxPerformanceRatiosoperator";
            this.m_TPComboBoxPerformanceRatiosoperator.Size = new System.Drawing.Size(57, 21);
            this.m_TPComboBoxPerformanceRatiosoperator.TabIndex = 32;
            this.m_TPComboBoxPerformanceRatiosoperator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxPerformanceRatiosoperator_SelectedIndexChanged);
            // 
            // m_TPComboBoxPerformanceRatios
            // 
            this.m_TPComboBoxPerformanceRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxPerformanceRatios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPerformanceRatios.DropDownWidth = 150;
            this.m_TPComboBoxPerformanceRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPerformanceRatios.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPerformanceRatios.FormattingEnabled = true;
            this.m_TPComboBoxPerformanceRatios.Location = new System.Drawing.Point(6, 16);
            this.m_TPComboBoxPerformanceRatios.Name = "m_TPComboBoxPerformanceRatios";
            this.m_TPComboBoxPerformanceRatios.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxPerformanceRatios.TabIndex = 31;
            // 
            // m_TextBoxPerformanceRatios
            // 
            this.m_TextBoxPerformanceRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxPerformanceRatios.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxPerformanceRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxPerformanceRatios.Location = new System.Drawing.Point(168, 16);
            this.m_TextBoxPerformanceRatios.MaxLength = 9;
            this.m_TextBoxPerformanceRatios.Name = "m_TextBoxPerformanceRatios";
            this.m_TextBoxPerformanceRatios.Size = new System.Drawing.Size(91, 21);
            this.m_TextBoxPerformanceRatios.TabIndex = 35;
            this.m_TextBoxPerformanceRatios.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxPerformanceRatios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxPerformanceRatios_KeyPress);
            // 
            // m_GroupBoxLiquidityRatios
            // 
            this.m_GroupBoxLiquidityRatios.Controls.Add(this.m_btnGoLiquidityRatios);
            this.m_GroupBoxLiquidityRatios.Controls.Add(this.m_TextBoxLiquidityRatiosTo);
            this.m_GroupBoxLiquidityRatios.Controls.Add(this.m_TextBoxLiquidityRatiosFrom);
            this.m_GroupBoxLiquidityRatios.Controls.Add(this.m_TPComboBoxLiquidityRatiosoperator);
            this.m_GroupBoxLiquidityRatios.Controls.Add(this.m_TPComboBoxLiquidityRatios);
            this.m_GroupBoxLiquidityRatios.Controls.Add(this.m_TextBoxLiquidityRatios);
            this.m_GroupBoxLiquidityRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxLiquidityRatios.Location = new System.Drawing.Point(310, 68);
            this.m_GroupBoxLiquidityRatios.Name = "m_GroupBoxLiquidityRatios";
            this.m_GroupBoxLiquidityRatios.Size = new System.Drawing.Size(300, 46);
            this.m_GroupBoxLiquidityRatios.TabIndex = 54;
            this.m_GroupBoxLiquidityRatios.TabStop = false;
            this.m_GroupBoxLiquidityRatios.Text = "Liquidity Ratios";
            // 
            // m_btnGoLiquidityRatios
            // 
            this.m_btnGoLiquidityRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnGoLiquidityRatios.Location = new System.Drawing.Point(260, 15);
            this.m_btnGoLiquidityRatios.Name = "m_btnGoLiquidityRatios";
            this.m_btnGoLiquidityRatios.Size = new System.Drawing.Size(38, 23);
            this.m_btnGoLiquidityRatios.TabIndex = 66;
            this.m_btnGoLiquidityRatios.Text = "Add";
            this.m_btnGoLiquidityRatios.UseVisualStyleBackColor = true;
            this.m_btnGoLiquidityRatios.Click += new System.EventHandler(this.m_btnGoLiquidityRatios_Click);
            // 
            // m_TextBoxLiquidityRatiosTo
            // 
            this.m_TextBoxLiquidityRatiosTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxLiquidityRatiosTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxLiquidityRatiosTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxLiquidityRatiosTo.Location = new System.Drawing.Point(216, 16);
            this.m_TextBoxLiquidityRatiosTo.MaxLength = 9;
            this.m_TextBoxLiquidityRatiosTo.Name = "m_TextBoxLiquidityRatiosTo";
            this.m_TextBoxLiquidityRatiosTo.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxLiquidityRatiosTo.TabIndex = 29;
            this.m_TextBoxLiquidityRatiosTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxLiquidityRatiosTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxLiquidityRatiosTo_KeyPress);
            // 
            // m_TextBoxLiquidityRatiosFrom
            // 
            this.m_TextBoxLiquidityRatiosFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxLiquidityRatiosFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxLiquidityRatiosFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxLiquidityRatiosFrom.Location = new System.Drawing.Point(169, 16);
            this.m_TextBoxLiquidityRatiosFrom.MaxLength = 9;
            this.m_TextBoxLiquidityRatiosFrom.Name = "m_TextBoxLiquidityRatiosFrom";
            this.m_TextBoxLiquidityRatiosFrom.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxLiquidityRatiosFrom.TabIndex = 28;
            this.m_TextBoxLiquidityRatiosFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxLiquidityRatiosFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxLiquidityRatiosFrom_KeyPress);
            // 
            // m_TPComboBoxLiquidityRatiosoperator
            // 
            this.m_TPComboBoxLiquidityRatiosoperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxLiquidityRatiosoperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxLiquidityRatiosoperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxLiquidityRatiosoperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxLiquidityRatiosoperator.FormattingEnabled = true;
            this.m_TPComboBoxLiquidityRatiosoperator.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "Between"});
            this.m_TPComboBoxLiquidityRatiosoperator.Location = new System.Drawing.Point(109, 16);
            this.m_TPComboBoxLiquidityRatiosoperator.Name = "m_TPComboBoxLiquidityRatiosoperator";
            this.m_TPComboBoxLiquidityRatiosoperator.Size = new System.Drawing.Size(57, 21);
            this.m_TPComboBoxLiquidityRatiosoperator.TabIndex = 27;
            this.m_TPComboBoxLiquidityRatiosoperator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxLiquidityRatiosoperator_SelectedIndexChanged);
            // 
            // m_TPComboBoxLiquidityRatios
            // 
            this.m_TPComboBoxLiquidityRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxLiquidityRatios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxLiquidityRatios.DropDownWidth = 150;
            this.m_TPComboBoxLiquidityRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxLiquidityRatios.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxLiquidityRatios.FormattingEnabled = true;
            this.m_TPComboBoxLiquidityRatios.Location = new System.Drawing.Point(6, 16);
            this.m_TPComboBoxLiquidityRatios.Name = "m_TPComboBoxLiquidityRatios";
            this.m_TPComboBoxLiquidityRatios.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxLiquidityRatios.TabIndex = 26;
            // 
            // m_TextBoxLiquidityRatios
            // 
            this.m_TextBoxLiquidityRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxLiquidityRatios.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxLiquidityRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxLiquidityRatios.Location = new System.Drawing.Point(168, 16);
            this.m_TextBoxLiquidityRatios.MaxLength = 9;
            this.m_TextBoxLiquidityRatios.Name = "m_TextBoxLiquidityRatios";
            this.m_TextBoxLiquidityRatios.Size = new System.Drawing.Size(91, 21);
            this.m_TextBoxLiquidityRatios.TabIndex = 30;
            this.m_TextBoxLiquidityRatios.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxLiquidityRatios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxLiquidityRatios_KeyPress);
            // 
            // m_GroupBoxCoverageRatios
            // 
            this.m_GroupBoxCoverageRatios.Controls.Add(this.m_btnGoCoverageRatios);
            this.m_GroupBoxCoverageRatios.Controls.Add(this.m_TextBoxCoverageRatiosTo);
            this.m_GroupBoxCoverageRatios.Controls.Add(this.m_TextBoxCoverageRatiosFrom);
            this.m_GroupBoxCoverageRatios.Controls.Add(this.m_TPComboBoxCoverageRatiosoperator);
            this.m_GroupBoxCoverageRatios.Controls.Add(this.m_TPComboBoxCoverageRatios);
            this.m_GroupBoxCoverageRatios.Controls.Add(this.m_TextBoxCoverageRatios);
            this.m_GroupBoxCoverageRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxCoverageRatios.Location = new System.Drawing.Point(5, 68);
            this.m_GroupBoxCoverageRatios.Name = "m_GroupBoxCoverageRatios";
            this.m_GroupBoxCoverageRatios.Size = new System.Drawing.Size(300, 46);
            this.m_GroupBoxCoverageRatios.TabIndex = 53;
            this.m_GroupBoxCoverageRatios.TabStop = false;
            this.m_GroupBoxCoverageRatios.Text = "Coverage Ratios";
            // 
            // m_btnGoCoverageRatios
            // 
            this.m_btnGoCoverageRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnGoCoverageRatios.Location = new System.Drawing.Point(260, 15);
            this.m_btnGoCoverageRatios.Name = "m_btnGoCoverageRatios";
            this.m_btnGoCoverageRatios.Size = new System.Drawing.Size(38, 23);
            this.m_btnGoCoverageRatios.TabIndex = 66;
            this.m_btnGoCoverageRatios.Text = "Add";
            this.m_btnGoCoverageRatios.UseVisualStyleBackColor = true;
            this.m_btnGoCoverageRatios.Click += new System.EventHandler(this.m_btnGoCoverageRatios_Click);
            // 
            // m_TextBoxCoverageRatiosTo
            // 
            this.m_TextBoxCoverageRatiosTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxCoverageRatiosTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCoverageRatiosTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCoverageRatiosTo.Location = new System.Drawing.Point(216, 16);
            this.m_TextBoxCoverageRatiosTo.MaxLength = 9;
            this.m_TextBoxCoverageRatiosTo.Name = "m_TextBoxCoverageRatiosTo";
            this.m_TextBoxCoverageRatiosTo.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxCoverageRatiosTo.TabIndex = 24;
            this.m_TextBoxCoverageRatiosTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxCoverageRatiosTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxCoverageRatiosTo_KeyPress);
            // 
            // m_TextBoxCoverageRatiosFrom
            // 
            this.m_TextBoxCoverageRatiosFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxCoverageRatiosFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCoverageRatiosFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCoverageRatiosFrom.Location = new System.Drawing.Point(169, 16);
            this.m_TextBoxCoverageRatiosFrom.MaxLength = 9;
            this.m_TextBoxCoverageRatiosFrom.Name = "m_TextBoxCoverageRatiosFrom";
            this.m_TextBoxCoverageRatiosFrom.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxCoverageRatiosFrom.TabIndex = 23;
            this.m_TextBoxCoverageRatiosFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxCoverageRatiosFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxCoverageRatiosFrom_KeyPress);
            // 
            // m_TPComboBoxCoverageRatiosoperator
            // 
            this.m_TPComboBoxCoverageRatiosoperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxCoverageRatiosoperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxCoverageRatiosoperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxCoverageRatiosoperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxCoverageRatiosoperator.FormattingEnabled = true;
            this.m_TPComboBoxCoverageRatiosoperator.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "Between"});
            this.m_TPComboBoxCoverageRatiosoperator.Location = new System.Drawing.Point(109, 16);
            this.m_TPComboBoxCoverageRatiosoperator.Name = "m_TPComboBoxCoverageRatiosoperator";
            this.m_TPComboBoxCoverageRatiosoperator.Size = new System.Drawing.Size(57, 21);
            this.m_TPComboBoxCoverageRatiosoperator.TabIndex = 22;
            this.m_TPComboBoxCoverageRatiosoperator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxCoverageRatiosoperator_SelectedIndexChanged);
            // 
            // m_TPComboBoxCoverageRatios
            // 
            this.m_TPComboBoxCoverageRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxCoverageRatios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxCoverageRatios.DropDownWidth = 150;
            this.m_TPComboBoxCoverageRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxCoverageRatios.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxCoverageRatios.FormattingEnabled = true;
            this.m_TPComboBoxCoverageRatios.Location = new System.Drawing.Point(6, 16);
            this.m_TPComboBoxCoverageRatios.Name = "m_TPComboBoxCoverageRatios";
            this.m_TPComboBoxCoverageRatios.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxCoverageRatios.TabIndex = 21;
            // 
            // m_TextBoxCoverageRatios
            // 
            this.m_TextBoxCoverageRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxCoverageRatios.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCoverageRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCoverageRatios.Location = new System.Drawing.Point(168, 16);
            this.m_TextBoxCoverageRatios.MaxLength = 9;
            this.m_TextBoxCoverageRatios.Name = "m_TextBoxCoverageRatios";
            this.m_TextBoxCoverageRatios.Size = new System.Drawing.Size(91, 21);
            this.m_TextBoxCoverageRatios.TabIndex = 25;
            this.m_TextBoxCoverageRatios.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxCoverageRatios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxCoverageRatios_KeyPress);
            // 
            // m_GroupBoxActivityRatios
            // 
            this.m_GroupBoxActivityRatios.Controls.Add(this.m_btnGoActivityRatios);
            this.m_GroupBoxActivityRatios.Controls.Add(this.m_TextBoxActivityRatiosTo);
            this.m_GroupBoxActivityRatios.Controls.Add(this.m_TextBoxActivityRatiosFrom);
            this.m_GroupBoxActivityRatios.Controls.Add(this.m_TPComboBoxActivityRatiosoperator);
            this.m_GroupBoxActivityRatios.Controls.Add(this.m_TPComboBoxActivityRatios);
            this.m_GroupBoxActivityRatios.Controls.Add(this.m_TextBoxActivityRatios);
            this.m_GroupBoxActivityRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxActivityRatios.Location = new System.Drawing.Point(919, 16);
            this.m_GroupBoxActivityRatios.Name = "m_GroupBoxActivityRatios";
            this.m_GroupBoxActivityRatios.Size = new System.Drawing.Size(300, 46);
            this.m_GroupBoxActivityRatios.TabIndex = 52;
            this.m_GroupBoxActivityRatios.TabStop = false;
            this.m_GroupBoxActivityRatios.Text = "Activity Ratios";
            // 
            // m_btnGoActivityRatios
            // 
            this.m_btnGoActivityRatios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnGoActivityRatios.Location = new System.Drawing.Point(260, 15);
            this.m_btnGoActivityRatios.Name = "m_btnGoActivityRatios";
            this.m_btnGoActivityRatios.Size = new System.Drawing.Size(38, 23);
            this.m_btnGoActivityRatios.TabIndex = 66;
            this.m_btnGoActivityRatios.Text = "Add";
            this.m_btnGoActivityRatios.UseVisualStyleBackColor = true;
            this.m_btnGoActivityRatios.Click += new System.EventHandler(this.m_btnGoActivityRatios_Click);
            // 
            // m_TextBoxActivityRatiosTo
            // 
            this.m_TextBoxActivityRatiosTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxActivityRatiosTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxActivityRatiosTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxActivityRatiosTo.Location = new System.Drawing.Point(216, 16);
            this.m_TextBoxActivityRatiosTo.MaxLength = 9;
            this.m_TextBoxActivityRatiosTo.Name = "m_TextBoxActivityRatiosTo";
            this.m_TextBoxActivityRatiosTo.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxActivityRatiosTo.TabIndex = 19;
            this.m_TextBoxActivityRatiosTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxActivityRatiosTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxActivityRatiosTo_KeyPress);
            // 
            // m_TextBoxActivityRatiosFrom
            // 
            this.m_TextBoxActivityRatiosFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxActivityRatiosFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxActivityRatiosFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxActivityRatiosFrom.Location = new System.Drawing.Point(169, 16);
            this.m_TextBoxActivityRatiosFrom.MaxLength = 9;
            this.m_TextBoxActivityRatiosFrom.Name = "m_TextBoxActivityRatiosFrom";
            this.m_TextBoxActivityRatiosFrom.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxActivityRatiosFrom.TabIndex = 18;
            this.m_TextBoxActivityRatiosFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxActivityRatiosFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxActivityRatiosFrom_KeyPress);
            // 
            // m_TPComboBoxActivityRatiosoperator
            // 
            this.m_TPComboBoxActivityRatiosoperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxActivityRatiosoperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxActivityRatiosoperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxActivityRatiosoperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxActivityRatiosoperator.FormattingEnabled = true;
            this.m_TPComboBoxActivityRatiosoperator.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "Between"});
            this.m_TPComboBoxActivityRatiosoperator.Location = new System.Drawing.Point(109, 16);
            this.m_TPComboBoxActivityRatiosoperator.Name = "m_TPComboBoxActivityRatiosoperator";
            this.m_TPComboBoxActivityRatiosoperator.Size = new System.Drawing.Size(57, 21);
            this.m_TPComboBoxActivityRatiosoperator.TabIndex = 17;
            this.m_TPComboBoxActivityRatiosoperator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxActivityRatiosoperator_SelectedIndexChanged);
            // 
            // m_TPComboBoxActivityRatios
            // 
            this.m_TPComboBoxActivityRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxActivityRatios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxActivityRatios.DropDownWidth = 150;
            this.m_TPComboBoxActivityRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxActivityRatios.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxActivityRatios.FormattingEnabled = true;
            this.m_TPComboBoxActivityRatios.Location = new System.Drawing.Point(6, 16);
            this.m_TPComboBoxActivityRatios.Name = "m_TPComboBoxActivityRatios";
            this.m_TPComboBoxActivityRatios.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxActivityRatios.TabIndex = 16;
            // 
            // m_TextBoxActivityRatios
            // 
            this.m_TextBoxActivityRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxActivityRatios.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxActivityRatios.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxActivityRatios.Location = new System.Drawing.Point(168, 16);
            this.m_TextBoxActivityRatios.MaxLength = 9;
            this.m_TextBoxActivityRatios.Name = "m_TextBoxActivityRatios";
            this.m_TextBoxActivityRatios.Size = new System.Drawing.Size(91, 21);
            this.m_TextBoxActivityRatios.TabIndex = 20;
            this.m_TextBoxActivityRatios.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxActivityRatios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxActivityRatios_KeyPress);
            // 
            // m_GroupBoxCashFlow
            // 
            this.m_GroupBoxCashFlow.Controls.Add(this.m_btnGoCashFlow);
            this.m_GroupBoxCashFlow.Controls.Add(this.m_TextBoxCashFlowTo);
            this.m_GroupBoxCashFlow.Controls.Add(this.m_TextBoxCashFlowFrom);
            this.m_GroupBoxCashFlow.Controls.Add(this.m_TPComboBoxCashFlowoperator);
            this.m_GroupBoxCashFlow.Controls.Add(this.m_TPComboBoxCashFlow);
            this.m_GroupBoxCashFlow.Controls.Add(this.m_TextBoxCashFlow);
            this.m_GroupBoxCashFlow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxCashFlow.Location = new System.Drawing.Point(615, 16);
            this.m_GroupBoxCashFlow.Name = "m_GroupBoxCashFlow";
            this.m_GroupBoxCashFlow.Size = new System.Drawing.Size(300, 46);
            this.m_GroupBoxCashFlow.TabIndex = 51;
            this.m_GroupBoxCashFlow.TabStop = false;
            this.m_GroupBoxCashFlow.Text = "Cash Flow (Mln)";
            // 
            // m_btnGoCashFlow
            // 
            this.m_btnGoCashFlow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnGoCashFlow.Location = new System.Drawing.Point(260, 15);
            this.m_btnGoCashFlow.Name = "m_btnGoCashFlow";
            this.m_btnGoCashFlow.Size = new System.Drawing.Size(38, 23);
            this.m_btnGoCashFlow.TabIndex = 66;
            this.m_btnGoCashFlow.Text = "Add";
            this.m_btnGoCashFlow.UseVisualStyleBackColor = true;
            this.m_btnGoCashFlow.Click += new System.EventHandler(this.m_btnGoCashFlow_Click);
            // 
            // m_TextBoxCashFlowTo
            // 
            this.m_TextBoxCashFlowTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxCashFlowTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCashFlowTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCashFlowTo.Location = new System.Drawing.Point(216, 16);
            this.m_TextBoxCashFlowTo.MaxLength = 9;
            this.m_TextBoxCashFlowTo.Name = "m_TextBoxCashFlowTo";
            this.m_TextBoxCashFlowTo.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxCashFlowTo.TabIndex = 14;
            this.m_TextBoxCashFlowTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxCashFlowTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxCashFlowTo_KeyPress);
            // 
            // m_TextBoxCashFlowFrom
            // 
            this.m_TextBoxCashFlowFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxCashFlowFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCashFlowFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCashFlowFrom.Location = new System.Drawing.Point(169, 16);
            this.m_TextBoxCashFlowFrom.MaxLength = 9;
            this.m_TextBoxCashFlowFrom.Name = "m_TextBoxCashFlowFrom";
            this.m_TextBoxCashFlowFrom.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxCashFlowFrom.TabIndex = 13;
            this.m_TextBoxCashFlowFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxCashFlowFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxCashFlowFrom_KeyPress);
            // 
            // m_TPComboBoxCashFlowoperator
            // 
            this.m_TPComboBoxCashFlowoperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxCashFlowoperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxCashFlowoperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxCashFlowoperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxCashFlowoperator.FormattingEnabled = true;
            this.m_TPComboBoxCashFlowoperator.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "Between"});
            this.m_TPComboBoxCashFlowoperator.Location = new System.Drawing.Point(109, 16);
            this.m_TPComboBoxCashFlowoperator.Name = "m_TPComboBoxCashFlowoperator";
            this.m_TPComboBoxCashFlowoperator.Size = new System.Drawing.Size(57, 21);
            this.m_TPComboBoxCashFlowoperator.TabIndex = 12;
            this.m_TPComboBoxCashFlowoperator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxCashFlowoperator_SelectedIndexChanged);
            // 
            // m_TPComboBoxCashFlow
            // 
            this.m_TPComboBoxCashFlow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxCashFlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxCashFlow.DropDownWidth = 150;
            this.m_TPComboBoxCashFlow.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxCashFlow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxCashFlow.FormattingEnabled = true;
            this.m_TPComboBoxCashFlow.Location = new System.Drawing.Point(6, 16);
            this.m_TPComboBoxCashFlow.Name = "m_TPComboBoxCashFlow";
            this.m_TPComboBoxCashFlow.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxCashFlow.TabIndex = 11;
            // 
            // m_TextBoxCashFlow
            // 
            this.m_TextBoxCashFlow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxCashFlow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCashFlow.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCashFlow.Location = new System.Drawing.Point(168, 16);
            this.m_TextBoxCashFlow.MaxLength = 9;
            this.m_TextBoxCashFlow.Name = "m_TextBoxCashFlow";
            this.m_TextBoxCashFlow.Size = new System.Drawing.Size(91, 21);
            this.m_TextBoxCashFlow.TabIndex = 15;
            this.m_TextBoxCashFlow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxCashFlow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxCashFlow_KeyPress);
            // 
            // m_GroupBoxBalanceSheet
            // 
            this.m_GroupBoxBalanceSheet.Controls.Add(this.m_btnGoBalanceSheet);
            this.m_GroupBoxBalanceSheet.Controls.Add(this.m_TextBoxBalanceSheetTo);
            this.m_GroupBoxBalanceSheet.Controls.Add(this.m_TextBoxBalanceSheetFrom);
            this.m_GroupBoxBalanceSheet.Controls.Add(this.m_TPComboBoxBalanceSheetoperator);
            this.m_GroupBoxBalanceSheet.Controls.Add(this.m_TPComboBoxBalanceSheet);
            this.m_GroupBoxBalanceSheet.Controls.Add(this.m_TextBoxBalanceSheet);
            this.m_GroupBoxBalanceSheet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxBalanceSheet.Location = new System.Drawing.Point(310, 16);
            this.m_GroupBoxBalanceSheet.Name = "m_GroupBoxBalanceSheet";
            this.m_GroupBoxBalanceSheet.Size = new System.Drawing.Size(300, 46);
            this.m_GroupBoxBalanceSheet.TabIndex = 50;
            this.m_GroupBoxBalanceSheet.TabStop = false;
            this.m_GroupBoxBalanceSheet.Text = "Balance Sheet (Mln)";
            // 
            // m_btnGoBalanceSheet
            // 
            this.m_btnGoBalanceSheet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnGoBalanceSheet.Location = new System.Drawing.Point(260, 15);
            this.m_btnGoBalanceSheet.Name = "m_btnGoBalanceSheet";
            this.m_btnGoBalanceSheet.Size = new System.Drawing.Size(38, 23);
            this.m_btnGoBalanceSheet.TabIndex = 65;
            this.m_btnGoBalanceSheet.Text = "Add";
            this.m_btnGoBalanceSheet.UseVisualStyleBackColor = true;
            this.m_btnGoBalanceSheet.Click += new System.EventHandler(this.m_btnGoBalanceSheet_Click);
            // 
            // m_TextBoxBalanceSheetTo
            // 
            this.m_TextBoxBalanceSheetTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxBalanceSheetTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxBalanceSheetTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxBalanceSheetTo.Location = new System.Drawing.Point(216, 16);
            this.m_TextBoxBalanceSheetTo.MaxLength = 9;
            this.m_TextBoxBalanceSheetTo.Name = "m_TextBoxBalanceSheetTo";
            this.m_TextBoxBalanceSheetTo.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxBalanceSheetTo.TabIndex = 9;
            this.m_TextBoxBalanceSheetTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxBalanceSheetTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxBalanceSheetTo_KeyPress);
            // 
            // m_TextBoxBalanceSheetFrom
            // 
            this.m_TextBoxBalanceSheetFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxBalanceSheetFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxBalanceSheetFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxBalanceSheetFrom.Location = new System.Drawing.Point(169, 16);
            this.m_TextBoxBalanceSheetFrom.MaxLength = 9;
            this.m_TextBoxBalanceSheetFrom.Name = "m_TextBoxBalanceSheetFrom";
            this.m_TextBoxBalanceSheetFrom.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxBalanceSheetFrom.TabIndex = 8;
            this.m_TextBoxBalanceSheetFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxBalanceSheetFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxBalanceSheetFrom_KeyPress);
            // 
            // m_TPComboBoxBalanceSheetoperator
            // 
            this.m_TPComboBoxBalanceSheetoperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxBalanceSheetoperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxBalanceSheetoperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxBalanceSheetoperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxBalanceSheetoperator.FormattingEnabled = true;
            this.m_TPComboBoxBalanceSheetoperator.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "Between"});
            this.m_TPComboBoxBalanceSheetoperator.Location = new System.Drawing.Point(109, 16);
            this.m_TPComboBoxBalanceSheetoperator.Name = "m_TPComboBoxBalanceSheetoperator";
            this.m_TPComboBoxBalanceSheetoperator.Size = new System.Drawing.Size(57, 21);
            this.m_TPComboBoxBalanceSheetoperator.TabIndex = 7;
            this.m_TPComboBoxBalanceSheetoperator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxBalanceSheetoperator_SelectedIndexChanged);
            // 
            // m_TPComboBoxBalanceSheet
            // 
            this.m_TPComboBoxBalanceSheet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxBalanceSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxBalanceSheet.DropDownWidth = 150;
            this.m_TPComboBoxBalanceSheet.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxBalanceSheet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxBalanceSheet.FormattingEnabled = true;
            this.m_TPComboBoxBalanceSheet.Location = new System.Drawing.Point(6, 16);
            this.m_TPComboBoxBalanceSheet.Name = "m_TPComboBoxBalanceSheet";
            this.m_TPComboBoxBalanceSheet.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxBalanceSheet.TabIndex = 6;
            // 
            // m_TextBoxBalanceSheet
            // 
            this.m_TextBoxBalanceSheet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxBalanceSheet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxBalanceSheet.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxBalanceSheet.Location = new System.Drawing.Point(168, 16);
            this.m_TextBoxBalanceSheet.MaxLength = 9;
            this.m_TextBoxBalanceSheet.Name = "m_TextBoxBalanceSheet";
            this.m_TextBoxBalanceSheet.Size = new System.Drawing.Size(91, 21);
            this.m_TextBoxBalanceSheet.TabIndex = 10;
            this.m_TextBoxBalanceSheet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxBalanceSheet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxBalanceSheet_KeyPress);
            // 
            // m_GroupBoxIncomeStatement
            // 
            this.m_GroupBoxIncomeStatement.Controls.Add(this.m_btnGoIncomeStatement);
            this.m_GroupBoxIncomeStatement.Controls.Add(this.m_TextBoxIncomeStatementTo);
            this.m_GroupBoxIncomeStatement.Controls.Add(this.m_TextBoxIncomeStatementFrom);
            this.m_GroupBoxIncomeStatement.Controls.Add(this.m_TPComboBoxIncomeStatementoperator);
            this.m_GroupBoxIncomeStatement.Controls.Add(this.m_TPComboBoxIncomeStatement);
            this.m_GroupBoxIncomeStatement.Controls.Add(this.m_TextBoxIncomeStatement);
            this.m_GroupBoxIncomeStatement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxIncomeStatement.Location = new System.Drawing.Point(5, 16);
            this.m_GroupBoxIncomeStatement.Name = "m_GroupBoxIncomeStatement";
            this.m_GroupBoxIncomeStatement.Size = new System.Drawing.Size(300, 46);
            this.m_GroupBoxIncomeStatement.TabIndex = 48;
            this.m_GroupBoxIncomeStatement.TabStop = false;
            this.m_GroupBoxIncomeStatement.Text = "Income Statement (Mln)";
            // 
            // m_btnGoIncomeStatement
            // 
            this.m_btnGoIncomeStatement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnGoIncomeStatement.Location = new System.Drawing.Point(260, 15);
            this.m_btnGoIncomeStatement.Name = "m_btnGoIncomeStatement";
            this.m_btnGoIncomeStatement.Size = new System.Drawing.Size(38, 23);
            this.m_btnGoIncomeStatement.TabIndex = 64;
            this.m_btnGoIncomeStatement.Text = "Add";
            this.m_btnGoIncomeStatement.UseVisualStyleBackColor = true;
            this.m_btnGoIncomeStatement.Click += new System.EventHandler(this.m_btnGoIncomeStatement_Click);
            // 
            // m_TextBoxIncomeStatementTo
            // 
            this.m_TextBoxIncomeStatementTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxIncomeStatementTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxIncomeStatementTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxIncomeStatementTo.Location = new System.Drawing.Point(216, 16);
            this.m_TextBoxIncomeStatementTo.MaxLength = 9;
            this.m_TextBoxIncomeStatementTo.Name = "m_TextBoxIncomeStatementTo";
            this.m_TextBoxIncomeStatementTo.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxIncomeStatementTo.TabIndex = 4;
            this.m_TextBoxIncomeStatementTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxIncomeStatementTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxIncomeStatementTo_KeyPress);
            // 
            // m_TextBoxIncomeStatementFrom
            // 
            this.m_TextBoxIncomeStatementFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxIncomeStatementFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxIncomeStatementFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxIncomeStatementFrom.Location = new System.Drawing.Point(169, 16);
            this.m_TextBoxIncomeStatementFrom.MaxLength = 9;
            this.m_TextBoxIncomeStatementFrom.Name = "m_TextBoxIncomeStatementFrom";
            this.m_TextBoxIncomeStatementFrom.Size = new System.Drawing.Size(42, 21);
            this.m_TextBoxIncomeStatementFrom.TabIndex = 3;
            this.m_TextBoxIncomeStatementFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxIncomeStatementFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxIncomeStatementFrom_KeyPress);
            // 
            // m_TPComboBoxIncomeStatementoperator
            // 
            this.m_TPComboBoxIncomeStatementoperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxIncomeStatementoperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxIncomeStatementoperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxIncomeStatementoperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxIncomeStatementoperator.FormattingEnabled = true;
            this.m_TPComboBoxIncomeStatementoperator.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "Between"});
            this.m_TPComboBoxIncomeStatementoperator.Location = new System.Drawing.Point(109, 16);
            this.m_TPComboBoxIncomeStatementoperator.Name = "m_TPComboBoxIncomeStatementoperator";
            this.m_TPComboBoxIncomeStatementoperator.Size = new System.Drawing.Size(57, 21);
            this.m_TPComboBoxIncomeStatementoperator.TabIndex = 2;
            this.m_TPComboBoxIncomeStatementoperator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxIncomeStatementoperator_SelectedIndexChanged);
            // 
            // m_TPComboBoxIncomeStatement
            // 
            this.m_TPComboBoxIncomeStatement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxIncomeStatement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxIncomeStatement.DropDownWidth = 150;
            this.m_TPComboBoxIncomeStatement.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxIncomeStatement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxIncomeStatement.FormattingEnabled = true;
            this.m_TPComboBoxIncomeStatement.Location = new System.Drawing.Point(6, 16);
            this.m_TPComboBoxIncomeStatement.Name = "m_TPComboBoxIncomeStatement";
            this.m_TPComboBoxIncomeStatement.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxIncomeStatement.TabIndex = 1;
            // 
            // m_TextBoxIncomeStatement
            // 
            this.m_TextBoxIncomeStatement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TextBoxIncomeStatement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxIncomeStatement.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxIncomeStatement.Location = new System.Drawing.Point(168, 16);
            this.m_TextBoxIncomeStatement.MaxLength = 9;
            this.m_TextBoxIncomeStatement.Name = "m_TextBoxIncomeStatement";
            this.m_TextBoxIncomeStatement.Size = new System.Drawing.Size(91, 21);
            this.m_TextBoxIncomeStatement.TabIndex = 5;
            this.m_TextBoxIncomeStatement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxIncomeStatement.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxIncomeStatement_KeyPress);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(38, 12);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 62;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(8, 12);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 61;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Controls.Add(this.m_panelFooter);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 389);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(1240, 195);
            this.m_PanelGridView.TabIndex = 9;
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
            this.m_dgvGridView.Size = new System.Drawing.Size(1240, 155);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            // 
            // m_panelFooter
            // 
            this.m_panelFooter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_panelFooter.Controls.Add(this.groupBox2);
            this.m_panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelFooter.Location = new System.Drawing.Point(0, 155);
            this.m_panelFooter.Name = "m_panelFooter";
            this.m_panelFooter.Size = new System.Drawing.Size(1240, 40);
            this.m_panelFooter.TabIndex = 15;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.m_BtnLastPosition);
            this.groupBox2.Controls.Add(this.m_TxtBoxCounter);
            this.groupBox2.Controls.Add(this.m_BtnFirstPosition);
            this.groupBox2.Controls.Add(this.m_BtnPrevious);
            this.groupBox2.Controls.Add(this.m_BtnNext);
            this.groupBox2.Location = new System.Drawing.Point(1015, -3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 39);
            this.groupBox2.TabIndex = 81;
            this.groupBox2.TabStop = false;
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLastPosition.BackgroundImage = global::SelveLor.Properties.Resources.buttonLast;
            this.m_BtnLastPosition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnLastPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLastPosition.Location = new System.Drawing.Point(195, 13);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnLastPosition.TabIndex = 10;
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            this.m_BtnLastPosition.Click += new System.EventHandler(this.m_BtnLastPosition_Click);
            // 
            // m_TxtBoxCounter
            // 
            this.m_TxtBoxCounter.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxCounter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxCounter.Location = new System.Drawing.Point(46, 13);
            this.m_TxtBoxCounter.Name = "m_TxtBoxCounter";
            this.m_TxtBoxCounter.ReadOnly = true;
            this.m_TxtBoxCounter.Size = new System.Drawing.Size(129, 20);
            this.m_TxtBoxCounter.TabIndex = 6;
            this.m_TxtBoxCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFirstPosition.BackgroundImage = global::SelveLor.Properties.Resources.buttonFirst;
            this.m_BtnFirstPosition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnFirstPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(6, 13);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnFirstPosition.TabIndex = 7;
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new System.EventHandler(this.m_BtnFirstPosition_Click);
            // 
            // m_BtnPrevious
            // 
            this.m_BtnPrevious.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnPrevious.BackgroundImage = global::SelveLor.Properties.Resources.buttonPrevious;
            this.m_BtnPrevious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnPrevious.FlatAppearance.BorderSize = 2;
            this.m_BtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnPrevious.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPrevious.Location = new System.Drawing.Point(26, 13);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(20, 21);
            this.m_BtnPrevious.TabIndex = 8;
            this.m_BtnPrevious.UseVisualStyleBackColor = true;
            this.m_BtnPrevious.Click += new System.EventHandler(this.m_BtnPrevious_Click);
            // 
            // m_BtnNext
            // 
            this.m_BtnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNext.BackgroundImage = global::SelveLor.Properties.Resources.buttonNext;
            this.m_BtnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnNext.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnNext.FlatAppearance.BorderSize = 2;
            this.m_BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnNext.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNext.Location = new System.Drawing.Point(175, 13);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(20, 21);
            this.m_BtnNext.TabIndex = 9;
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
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
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 224);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Visible = false;
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Visible = false;
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemTitle.Text = "Title";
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            // 
            // CFrmScreeners
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1240, 584);
            this.Controls.Add(this.m_PanelGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmScreeners";
            this.Text = "Screener";
            this.Load += new System.EventHandler(this.CFrmScreeners_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmScreeners_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_GroupBoxCreate.ResumeLayout(false);
            this.m_GroupBoxCreate.PerformLayout();
            this.m_GroupBoxExpession.ResumeLayout(false);
            this.m_GroupBoxQueryBuilder.ResumeLayout(false);
            this.m_GroupBoxOther.ResumeLayout(false);
            this.m_GroupBoxOther.PerformLayout();
            this.m_GroupBoxValuationRatios.ResumeLayout(false);
            this.m_GroupBoxValuationRatios.PerformLayout();
            this.m_GroupBoxStatisticalRatios.ResumeLayout(false);
            this.m_GroupBoxStatisticalRatios.PerformLayout();
            this.m_GroupBoxSolvencyRatios.ResumeLayout(false);
            this.m_GroupBoxSolvencyRatios.PerformLayout();
            this.m_GroupBoxProfitabilityRatios.ResumeLayout(false);
            this.m_GroupBoxProfitabilityRatios.PerformLayout();
            this.m_GroupBoxPerformanceRatios.ResumeLayout(false);
            this.m_GroupBoxPerformanceRatios.PerformLayout();
            this.m_GroupBoxLiquidityRatios.ResumeLayout(false);
            this.m_GroupBoxLiquidityRatios.PerformLayout();
            this.m_GroupBoxCoverageRatios.ResumeLayout(false);
            this.m_GroupBoxCoverageRatios.PerformLayout();
            this.m_GroupBoxActivityRatios.ResumeLayout(false);
            this.m_GroupBoxActivityRatios.PerformLayout();
            this.m_GroupBoxCashFlow.ResumeLayout(false);
            this.m_GroupBoxCashFlow.PerformLayout();
            this.m_GroupBoxBalanceSheet.ResumeLayout(false);
            this.m_GroupBoxBalanceSheet.PerformLayout();
            this.m_GroupBoxIncomeStatement.ResumeLayout(false);
            this.m_GroupBoxIncomeStatement.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_panelFooter.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
