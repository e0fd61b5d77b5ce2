using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmOptionIVandGreek : frmUIBaseAsync, IGeneralUIWindow
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_PanelCallLabel = new System.Windows.Forms.Panel();
            this.m_TPLabelPE = new FennoRel.CTickerPlantLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.m_PanelPutLabel = new System.Windows.Forms.Panel();
            this.m_TPLabelCE = new FennoRel.CTickerPlantLabel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_LabelMax = new System.Windows.Forms.Label();
            this.m_LabelMin = new System.Windows.Forms.Label();
            this.m_LabelStrikePrice = new System.Windows.Forms.Label();
            this.panel_Put = new System.Windows.Forms.Panel();
            this.m_dgvGridView_Put = new System.Windows.Forms.DataGridView();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_TPLabelCurrentValue = new FennoRel.CTickerPlantLabel();
            this.m_panelCurrentPriceandConditionLabel = new System.Windows.Forms.Panel();
            this.m_panelCurrentPrice = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_txtUnderlying = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_chkBoxUnderlying = new System.Windows.Forms.CheckBox();
            this.lblDaysToExpiry = new System.Windows.Forms.Label();
            this.m_TxtBoxInterestRatePercent = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TPBtnSettlementDate = new FennoRel.CTickerPlantButton();
            this.m_TextBoxSettlementDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_LableSettlementDate = new FennoRel.CTickerPlantLabel();
            this.m_ComboCalculationMethod = new FennoRel.CTickerPlantComboBox();
            this.m_LabelCalculationMethod = new FennoRel.CTickerPlantLabel();
            this.m_TxtboxDividendYieldPercentA = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LblDividendYield = new FennoRel.CTickerPlantLabel();
            this.cLorvaDexComboBoxNoRecords = new FennoRel.CTickerPlantComboBox();
            this.m_LblInterestRatePercent = new FennoRel.CTickerPlantLabel();
            this.m_LabelCount = new System.Windows.Forms.Label();
            this.m_PanelCallPutLabel = new System.Windows.Forms.Panel();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExchangeName = new System.Windows.Forms.Label();
            this.m_LabelInstrument = new System.Windows.Forms.Label();
            this.m_TPComboBoxInstrument = new FennoRel.CTickerPlantComboBox();
            this.m_LabelSymbol = new System.Windows.Forms.Label();
            this.m_chkBoxChart = new System.Windows.Forms.CheckBox();
            this.m_TPComboBoxSymbol = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExpiry = new System.Windows.Forms.Label();
            this.m_TPComboBoxExpiry = new FennoRel.CTickerPlantComboBox();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_tpLableTitle = new FennoRel.CTickerPlantLabel();
            this.m_TPComboBoxMax = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxMini = new FennoRel.CTickerPlantComboBox();
            this.panel_Call = new System.Windows.Forms.Panel();
            this.m_dgvGridView_Call = new System.Windows.Forms.DataGridView();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_dgvGridView_StrikePrice = new System.Windows.Forms.DataGridView();
            this.panel_StrikePrice = new System.Windows.Forms.Panel();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.panel_Base = new System.Windows.Forms.Panel();
            this.panel_Strike_Put = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2.SuspendLayout();
            this.m_PanelCallLabel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.m_PanelPutLabel.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.panel_Put.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView_Put)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.panel2.SuspendLayout();
            this.m_panelCurrentPriceandConditionLabel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_PanelCallPutLabel.SuspendLayout();
            this.panel_Call.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView_Call)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView_StrikePrice)).BeginInit();
            this.panel_StrikePrice.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.panel_Base.SuspendLayout();
            this.panel_Strike_Put.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel2.Controls.Add(this.m_PanelCallLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_PanelPutLabel, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1157, 25);
            this.tableLayoutPanel2.TabIndex = 27;
            // 
            // m_PanelCallLabel
            // 
            this.m_PanelCallLabel.Controls.Add(this.m_TPLabelPE);
            this.m_PanelCallLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelCallLabel.Location = new System.Drawing.Point(696, 3);
            this.m_PanelCallLabel.Name = "m_PanelCallLabel";
            this.m_PanelCallLabel.Size = new System.Drawing.Size(458, 19);
            this.m_PanelCallLabel.TabIndex = 2;
            // 
            // m_TPLabelPE
            // 
            this.m_TPLabelPE.AutoSize = true;
            this.m_TPLabelPE.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_TPLabelPE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPLabelPE.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.m_TPLabelPE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_TPLabelPE.Location = new System.Drawing.Point(225, 2);
            this.m_TPLabelPE.Margin = new System.Windows.Forms.Padding(180, 0, 3, 0);
            this.m_TPLabelPE.Name = "m_TPLabelPE";
            this.m_TPLabelPE.Size = new System.Drawing.Size(36, 17);
            this.m_TPLabelPE.TabIndex = 39;
            this.m_TPLabelPE.Text = "PUT";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(465, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(185, 19);
            this.panel1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 0;
            // 
            // m_PanelPutLabel
            // 
            this.m_PanelPutLabel.Controls.Add(this.m_TPLabelCE);
            this.m_PanelPutLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelPutLabel.Location = new System.Drawing.Point(3, 3);
            this.m_PanelPutLabel.Name = "m_PanelPutLabel";
            this.m_PanelPutLabel.Size = new System.Drawing.Size(456, 19);
            this.m_PanelPutLabel.TabIndex = 4;
            // 
            // m_TPLabelCE
            // 
            this.m_TPLabelCE.AutoSize = true;
            this.m_TPLabelCE.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_TPLabelCE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPLabelCE.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.m_TPLabelCE.Location = new System.Drawing.Point(192, 2);
            this.m_TPLabelCE.Margin = new System.Windows.Forms.Padding(180, 0, 3, 0);
            this.m_TPLabelCE.Name = "m_TPLabelCE";
            this.m_TPLabelCE.Size = new System.Drawing.Size(44, 17);
            this.m_TPLabelCE.TabIndex = 40;
            this.m_TPLabelCE.Text = "CALL";
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1163, 20);
            this.m_PanelLabel.TabIndex = 6;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1163, 21);
            this.m_TxtBoxLabel.TabIndex = 2;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(136, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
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
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(133, 22);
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
            // m_LabelMax
            // 
            this.m_LabelMax.AutoSize = true;
            this.m_LabelMax.Location = new System.Drawing.Point(341, 52);
            this.m_LabelMax.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelMax.Name = "m_LabelMax";
            this.m_LabelMax.Size = new System.Drawing.Size(30, 13);
            this.m_LabelMax.TabIndex = 33;
            this.m_LabelMax.Text = "Max:";
            this.m_LabelMax.Visible = false;
            // 
            // m_LabelMin
            // 
            this.m_LabelMin.AutoSize = true;
            this.m_LabelMin.Location = new System.Drawing.Point(392, 52);
            this.m_LabelMin.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelMin.Name = "m_LabelMin";
            this.m_LabelMin.Size = new System.Drawing.Size(29, 13);
            this.m_LabelMin.TabIndex = 32;
            this.m_LabelMin.Text = "Mini:";
            this.m_LabelMin.Visible = false;
            // 
            // m_LabelStrikePrice
            // 
            this.m_LabelStrikePrice.AutoSize = true;
            this.m_LabelStrikePrice.Location = new System.Drawing.Point(357, 52);
            this.m_LabelStrikePrice.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelStrikePrice.Name = "m_LabelStrikePrice";
            this.m_LabelStrikePrice.Size = new System.Drawing.Size(64, 13);
            this.m_LabelStrikePrice.TabIndex = 30;
            this.m_LabelStrikePrice.Text = "Strike Price:";
            this.m_LabelStrikePrice.Visible = false;
            // 
            // panel_Put
            // 
            this.panel_Put.Controls.Add(this.m_dgvGridView_Put);
            this.panel_Put.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Put.Location = new System.Drawing.Point(118, 0);
            this.panel_Put.Name = "panel_Put";
            this.panel_Put.Size = new System.Drawing.Size(605, 128);
            this.panel_Put.TabIndex = 1;
            // 
            // m_dgvGridView_Put
            // 
            this.m_dgvGridView_Put.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView_Put.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridView_Put.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView_Put.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView_Put.EnableHeadersVisualStyles = false;
            this.m_dgvGridView_Put.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView_Put.Name = "m_dgvGridView_Put";
            this.m_dgvGridView_Put.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView_Put.Size = new System.Drawing.Size(605, 128);
            this.m_dgvGridView_Put.TabIndex = 28;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.panel2);
            this.m_PanelHeader.Controls.Add(this.m_panelCurrentPriceandConditionLabel);
            this.m_PanelHeader.Controls.Add(this.groupBox1);
            this.m_PanelHeader.Controls.Add(this.m_tpLableTitle);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxMax);
            this.m_PanelHeader.Controls.Add(this.m_LabelMax);
            this.m_PanelHeader.Controls.Add(this.m_LabelMin);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxMini);
            this.m_PanelHeader.Controls.Add(this.m_LabelStrikePrice);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1163, 161);
            this.m_PanelHeader.TabIndex = 18;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_TPLabelCurrentValue);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1163, 28);
            this.panel2.TabIndex = 45;
            // 
            // m_TPLabelCurrentValue
            // 
            this.m_TPLabelCurrentValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_TPLabelCurrentValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPLabelCurrentValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPLabelCurrentValue.Location = new System.Drawing.Point(10, 8);
            this.m_TPLabelCurrentValue.Name = "m_TPLabelCurrentValue";
            this.m_TPLabelCurrentValue.Size = new System.Drawing.Size(269, 13);
            this.m_TPLabelCurrentValue.TabIndex = 0;
            this.m_TPLabelCurrentValue.Text = "Spot Price                                                            ";
            // 
            // m_panelCurrentPriceandConditionLabel
            // 
            this.m_panelCurrentPriceandConditionLabel.Controls.Add(this.m_panelCurrentPrice);
            this.m_panelCurrentPriceandConditionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_panelCurrentPriceandConditionLabel.Location = new System.Drawing.Point(0, 0);
            this.m_panelCurrentPriceandConditionLabel.Name = "m_panelCurrentPriceandConditionLabel";
            this.m_panelCurrentPriceandConditionLabel.Size = new System.Drawing.Size(1163, 24);
            this.m_panelCurrentPriceandConditionLabel.TabIndex = 43;
            // 
            // m_panelCurrentPrice
            // 
            this.m_panelCurrentPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelCurrentPrice.Location = new System.Drawing.Point(0, 0);
            this.m_panelCurrentPrice.Name = "m_panelCurrentPrice";
            this.m_panelCurrentPrice.Size = new System.Drawing.Size(1163, 24);
            this.m_panelCurrentPrice.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_txtUnderlying);
            this.groupBox1.Controls.Add(this.m_chkBoxUnderlying);
            this.groupBox1.Controls.Add(this.lblDaysToExpiry);
            this.groupBox1.Controls.Add(this.m_TxtBoxInterestRatePercent);
            this.groupBox1.Controls.Add(this.m_TPBtnSettlementDate);
            this.groupBox1.Controls.Add(this.m_TextBoxSettlementDate);
            this.groupBox1.Controls.Add(this.m_LableSettlementDate);
            this.groupBox1.Controls.Add(this.m_ComboCalculationMethod);
            this.groupBox1.Controls.Add(this.m_LabelCalculationMethod);
            this.groupBox1.Controls.Add(this.m_TxtboxDividendYieldPercentA);
            this.groupBox1.Controls.Add(this.m_LblDividendYield);
            this.groupBox1.Controls.Add(this.cLorvaDexComboBoxNoRecords);
            this.groupBox1.Controls.Add(this.m_LblInterestRatePercent);
            this.groupBox1.Controls.Add(this.m_LabelCount);
            this.groupBox1.Controls.Add(this.m_PanelCallPutLabel);
            this.groupBox1.Controls.Add(this.m_TPComboBoxExchange);
            this.groupBox1.Controls.Add(this.m_LabelExchangeName);
            this.groupBox1.Controls.Add(this.m_LabelInstrument);
            this.groupBox1.Controls.Add(this.m_TPComboBoxInstrument);
            this.groupBox1.Controls.Add(this.m_LabelSymbol);
            this.groupBox1.Controls.Add(this.m_chkBoxChart);
            this.groupBox1.Controls.Add(this.m_TPComboBoxSymbol);
            this.groupBox1.Controls.Add(this.m_LabelExpiry);
            this.groupBox1.Controls.Add(this.m_TPComboBoxExpiry);
            this.groupBox1.Controls.Add(this.m_BtnApply);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1163, 109);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            // 
            // m_txtUnderlying
            // 
            this.m_txtUnderlying.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtUnderlying.Enabled = false;
            this.m_txtUnderlying.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtUnderlying.Location = new System.Drawing.Point(718, 13);
            this.m_txtUnderlying.MaxLength = 10;
            this.m_txtUnderlying.Name = "m_txtUnderlying";
            this.m_txtUnderlying.Size = new System.Drawing.Size(51, 21);
            this.m_txtUnderlying.TabIndex = 56;
            this.m_txtUnderlying.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_chkBoxUnderlying
            // 
            this.m_chkBoxUnderlying.AutoSize = true;
            this.m_chkBoxUnderlying.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkBoxUnderlying.Location = new System.Drawing.Point(630, 16);
            this.m_chkBoxUnderlying.Name = "m_chkBoxUnderlying";
            this.m_chkBoxUnderlying.Size = new System.Drawing.Size(86, 17);
            this.m_chkBoxUnderlying.TabIndex = 55;
            this.m_chkBoxUnderlying.Text = "Underlying";
            this.m_chkBoxUnderlying.UseVisualStyleBackColor = true;
            this.m_chkBoxUnderlying.CheckedChanged += new System.EventHandler(this.m_chkBoxUnderlying_CheckedChanged);
            // 
            // lblDaysToExpiry
            // 
            this.lblDaysToExpiry.AutoSize = true;
            this.lblDaysToExpiry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDaysToExpiry.Location = new System.Drawing.Point(1002, 54);
            this.lblDaysToExpiry.Margin = new System.Windows.Forms.Padding(30);
            this.lblDaysToExpiry.Name = "lblDaysToExpiry";
            this.lblDaysToExpiry.Size = new System.Drawing.Size(96, 13);
            this.lblDaysToExpiry.TabIndex = 54;
            this.lblDaysToExpiry.Text = "Days to Expiry :";
            // 
            // m_TxtBoxInterestRatePercent
            // 
            this.m_TxtBoxInterestRatePercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxInterestRatePercent.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxInterestRatePercent.Location = new System.Drawing.Point(697, 49);
            this.m_TxtBoxInterestRatePercent.Name = "m_TxtBoxInterestRatePercent";
            this.m_TxtBoxInterestRatePercent.Size = new System.Drawing.Size(72, 21);
            this.m_TxtBoxInterestRatePercent.TabIndex = 53;
            this.m_TxtBoxInterestRatePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TxtBoxInterestRatePercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxInterestRatePercent_KeyPress);
            // 
            // m_TPBtnSettlementDate
            // 
            this.m_TPBtnSettlementDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnSettlementDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnSettlementDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TPBtnSettlementDate.Location = new System.Drawing.Point(552, 47);
            this.m_TPBtnSettlementDate.Name = "m_TPBtnSettlementDate";
            this.m_TPBtnSettlementDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnSettlementDate.TabIndex = 51;
            this.m_TPBtnSettlementDate.UseVisualStyleBackColor = true;
            this.m_TPBtnSettlementDate.Click += new System.EventHandler(this.m_TPBtnSettlementDate_Click_1);
            // 
            // m_TextBoxSettlementDate
            // 
            this.m_TextBoxSettlementDate.BackColor = System.Drawing.Color.White;
            this.m_TextBoxSettlementDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSettlementDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxSettlementDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSettlementDate.Location = new System.Drawing.Point(454, 46);
            this.m_TextBoxSettlementDate.Name = "m_TextBoxSettlementDate";
            this.m_TextBoxSettlementDate.ReadOnly = true;
            this.m_TextBoxSettlementDate.Size = new System.Drawing.Size(92, 21);
            this.m_TextBoxSettlementDate.TabIndex = 48;
            // 
            // m_LableSettlementDate
            // 
            this.m_LableSettlementDate.AutoSize = true;
            this.m_LableSettlementDate.BackColor = System.Drawing.Color.Transparent;
            this.m_LableSettlementDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LableSettlementDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LableSettlementDate.Location = new System.Drawing.Point(376, 49);
            this.m_LableSettlementDate.Name = "m_LableSettlementDate";
            this.m_LableSettlementDate.Size = new System.Drawing.Size(72, 13);
            this.m_LableSettlementDate.TabIndex = 47;
            this.m_LableSettlementDate.Text = "Expiry Date";
            // 
            // m_ComboCalculationMethod
            // 
            this.m_ComboCalculationMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboCalculationMethod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboCalculationMethod.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboCalculationMethod.FormattingEnabled = true;
            this.m_ComboCalculationMethod.Location = new System.Drawing.Point(127, 47);
            this.m_ComboCalculationMethod.Name = "m_ComboCalculationMethod";
            this.m_ComboCalculationMethod.Size = new System.Drawing.Size(240, 21);
            this.m_ComboCalculationMethod.TabIndex = 46;
            // 
            // m_LabelCalculationMethod
            // 
            this.m_LabelCalculationMethod.AutoSize = true;
            this.m_LabelCalculationMethod.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelCalculationMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelCalculationMethod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelCalculationMethod.Location = new System.Drawing.Point(6, 50);
            this.m_LabelCalculationMethod.Name = "m_LabelCalculationMethod";
            this.m_LabelCalculationMethod.Size = new System.Drawing.Size(115, 13);
            this.m_LabelCalculationMethod.TabIndex = 45;
            this.m_LabelCalculationMethod.Text = "Calculation Method";
            // 
            // m_TxtboxDividendYieldPercentA
            // 
            this.m_TxtboxDividendYieldPercentA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtboxDividendYieldPercentA.Enabled = true;
            this.m_TxtboxDividendYieldPercentA.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtboxDividendYieldPercentA.Location = new System.Drawing.Point(909, 49);
            this.m_TxtboxDividendYieldPercentA.Name = "m_TxtboxDividendYieldPercentA";
            this.m_TxtboxDividendYieldPercentA.Size = new System.Drawing.Size(74, 21);
            this.m_TxtboxDividendYieldPercentA.TabIndex = 49;
            this.m_TxtboxDividendYieldPercentA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TxtboxDividendYieldPercentA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtboxDividendYieldPercentA_KeyPress);
            // 
            // m_LblDividendYield
            // 
            this.m_LblDividendYield.AutoSize = true;
            this.m_LblDividendYield.BackColor = System.Drawing.Color.Transparent;
            this.m_LblDividendYield.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblDividendYield.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblDividendYield.Location = new System.Drawing.Point(779, 51);
            this.m_LblDividendYield.Name = "m_LblDividendYield";
            this.m_LblDividendYield.Size = new System.Drawing.Size(120, 13);
            this.m_LblDividendYield.TabIndex = 44;
            this.m_LblDividendYield.Text = "F.Rate/Div Yield(%)";
            // 
            // cLorvaDexComboBoxNoRecords
            // 
            this.cLorvaDexComboBoxNoRecords.DropDownHeight = 108;
            this.cLorvaDexComboBoxNoRecords.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cLorvaDexComboBoxNoRecords.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cLorvaDexComboBoxNoRecords.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cLorvaDexComboBoxNoRecords.FormattingEnabled = true;
            this.cLorvaDexComboBoxNoRecords.IntegralHeight = false;
            this.cLorvaDexComboBoxNoRecords.Location = new System.Drawing.Point(913, 15);
            this.cLorvaDexComboBoxNoRecords.MaxLength = 2;
            this.cLorvaDexComboBoxNoRecords.Name = "cLorvaDexComboBoxNoRecords";
            this.cLorvaDexComboBoxNoRecords.Size = new System.Drawing.Size(37, 21);
            this.cLorvaDexComboBoxNoRecords.TabIndex = 42;
            // 
            // m_LblInterestRatePercent
            // 
            this.m_LblInterestRatePercent.AutoSize = true;
            this.m_LblInterestRatePercent.BackColor = System.Drawing.Color.Transparent;
            this.m_LblInterestRatePercent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblInterestRatePercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblInterestRatePercent.Location = new System.Drawing.Point(584, 51);
            this.m_LblInterestRatePercent.Name = "m_LblInterestRatePercent";
            this.m_LblInterestRatePercent.Size = new System.Drawing.Size(107, 13);
            this.m_LblInterestRatePercent.TabIndex = 29;
            this.m_LblInterestRatePercent.Text = "Interest Rate(%)";
            // 
            // m_LabelCount
            // 
            this.m_LabelCount.AutoSize = true;
            this.m_LabelCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCount.Location = new System.Drawing.Point(780, 18);
            this.m_LabelCount.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelCount.Name = "m_LabelCount";
            this.m_LabelCount.Size = new System.Drawing.Size(130, 13);
            this.m_LabelCount.TabIndex = 41;
            this.m_LabelCount.Text = "Stk Prices From ATM:";
            // 
            // m_PanelCallPutLabel
            // 
            this.m_PanelCallPutLabel.Controls.Add(this.tableLayoutPanel2);
            this.m_PanelCallPutLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelCallPutLabel.Location = new System.Drawing.Point(3, 81);
            this.m_PanelCallPutLabel.Name = "m_PanelCallPutLabel";
            this.m_PanelCallPutLabel.Size = new System.Drawing.Size(1157, 25);
            this.m_PanelCallPutLabel.TabIndex = 37;
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(88, 12);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(70, 21);
            this.m_TPComboBoxExchange.TabIndex = 23;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged_1);
            // 
            // m_LabelExchangeName
            // 
            this.m_LabelExchangeName.AutoSize = true;
            this.m_LabelExchangeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchangeName.Location = new System.Drawing.Point(6, 16);
            this.m_LabelExchangeName.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExchangeName.Name = "m_LabelExchangeName";
            this.m_LabelExchangeName.Size = new System.Drawing.Size(67, 13);
            this.m_LabelExchangeName.TabIndex = 3;
            this.m_LabelExchangeName.Text = "Exchange:";
            // 
            // m_LabelInstrument
            // 
            this.m_LabelInstrument.AutoSize = true;
            this.m_LabelInstrument.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelInstrument.Location = new System.Drawing.Point(167, 16);
            this.m_LabelInstrument.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelInstrument.Name = "m_LabelInstrument";
            this.m_LabelInstrument.Size = new System.Drawing.Size(70, 13);
            this.m_LabelInstrument.TabIndex = 22;
            this.m_LabelInstrument.Text = "Instrument:";
            // 
            // m_TPComboBoxInstrument
            // 
            this.m_TPComboBoxInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxInstrument.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxInstrument.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxInstrument.FormattingEnabled = true;
            this.m_TPComboBoxInstrument.Location = new System.Drawing.Point(248, 12);
            this.m_TPComboBoxInstrument.Name = "m_TPComboBoxInstrument";
            this.m_TPComboBoxInstrument.Size = new System.Drawing.Size(75, 21);
            this.m_TPComboBoxInstrument.TabIndex = 4;
            this.m_TPComboBoxInstrument.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxInstrument_SelectedIndexChanged);
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSymbol.Location = new System.Drawing.Point(329, 16);
            this.m_LabelSymbol.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new System.Drawing.Size(51, 13);
            this.m_LabelSymbol.TabIndex = 26;
            this.m_LabelSymbol.Text = "Symbol:";
            // 
            // m_chkBoxChart
            // 
            this.m_chkBoxChart.AutoSize = true;
            this.m_chkBoxChart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkBoxChart.Location = new System.Drawing.Point(1060, 21);
            this.m_chkBoxChart.Name = "m_chkBoxChart";
            this.m_chkBoxChart.Size = new System.Drawing.Size(91, 17);
            this.m_chkBoxChart.TabIndex = 19;
            this.m_chkBoxChart.Text = "Show Chart";
            this.m_chkBoxChart.UseVisualStyleBackColor = true;
            this.m_chkBoxChart.Visible = false;
            this.m_chkBoxChart.CheckedChanged += new System.EventHandler(this.m_chkBoxChart_CheckedChanged);
            // 
            // m_TPComboBoxSymbol
            // 
            this.m_TPComboBoxSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxSymbol.FormattingEnabled = true;
            this.m_TPComboBoxSymbol.Location = new System.Drawing.Point(384, 12);
            this.m_TPComboBoxSymbol.Name = "m_TPComboBoxSymbol";
            this.m_TPComboBoxSymbol.Size = new System.Drawing.Size(90, 21);
            this.m_TPComboBoxSymbol.TabIndex = 27;
            this.m_TPComboBoxSymbol.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxSymbol_SelectedIndexChanged);
            // 
            // m_LabelExpiry
            // 
            this.m_LabelExpiry.AutoSize = true;
            this.m_LabelExpiry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExpiry.Location = new System.Drawing.Point(480, 16);
            this.m_LabelExpiry.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExpiry.Name = "m_LabelExpiry";
            this.m_LabelExpiry.Size = new System.Drawing.Size(45, 13);
            this.m_LabelExpiry.TabIndex = 28;
            this.m_LabelExpiry.Text = "Expiry:";
            // 
            // m_TPComboBoxExpiry
            // 
            this.m_TPComboBoxExpiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExpiry.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExpiry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExpiry.FormattingEnabled = true;
            this.m_TPComboBoxExpiry.Location = new System.Drawing.Point(525, 12);
            this.m_TPComboBoxExpiry.Name = "m_TPComboBoxExpiry";
            this.m_TPComboBoxExpiry.Size = new System.Drawing.Size(86, 21);
            this.m_TPComboBoxExpiry.TabIndex = 29;
            this.m_TPComboBoxExpiry.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExpiry_SelectedIndexChanged);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(977, 15);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(55, 22);
            this.m_BtnApply.TabIndex = 17;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_tpLableTitle
            // 
            this.m_tpLableTitle.AutoSize = true;
            this.m_tpLableTitle.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_tpLableTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_tpLableTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_tpLableTitle.Location = new System.Drawing.Point(21, 4);
            this.m_tpLableTitle.Name = "m_tpLableTitle";
            this.m_tpLableTitle.Size = new System.Drawing.Size(0, 13);
            this.m_tpLableTitle.TabIndex = 37;
            // 
            // m_TPComboBoxMax
            // 
            this.m_TPComboBoxMax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxMax.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxMax.FormattingEnabled = true;
            this.m_TPComboBoxMax.Location = new System.Drawing.Point(411, 57);
            this.m_TPComboBoxMax.Name = "m_TPComboBoxMax";
            this.m_TPComboBoxMax.Size = new System.Drawing.Size(10, 21);
            this.m_TPComboBoxMax.TabIndex = 34;
            this.m_TPComboBoxMax.Visible = false;
            // 
            // m_TPComboBoxMini
            // 
            this.m_TPComboBoxMini.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxMini.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxMini.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxMini.FormattingEnabled = true;
            this.m_TPComboBoxMini.Location = new System.Drawing.Point(395, 57);
            this.m_TPComboBoxMini.Name = "m_TPComboBoxMini";
            this.m_TPComboBoxMini.Size = new System.Drawing.Size(10, 21);
            this.m_TPComboBoxMini.TabIndex = 31;
            this.m_TPComboBoxMini.Visible = false;
            // 
            // panel_Call
            // 
            this.panel_Call.Controls.Add(this.m_dgvGridView_Call);
            this.panel_Call.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Call.Location = new System.Drawing.Point(0, 0);
            this.panel_Call.Name = "panel_Call";
            this.panel_Call.Size = new System.Drawing.Size(440, 128);
            this.panel_Call.TabIndex = 0;
            // 
            // m_dgvGridView_Call
            // 
            this.m_dgvGridView_Call.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView_Call.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvGridView_Call.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView_Call.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView_Call.EnableHeadersVisualStyles = false;
            this.m_dgvGridView_Call.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView_Call.Name = "m_dgvGridView_Call";
            this.m_dgvGridView_Call.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView_Call.Size = new System.Drawing.Size(440, 128);
            this.m_dgvGridView_Call.TabIndex = 26;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemShowHide});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(134, 26);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_dgvGridView_StrikePrice
            // 
            this.m_dgvGridView_StrikePrice.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView_StrikePrice.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvGridView_StrikePrice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView_StrikePrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView_StrikePrice.EnableHeadersVisualStyles = false;
            this.m_dgvGridView_StrikePrice.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView_StrikePrice.Name = "m_dgvGridView_StrikePrice";
            this.m_dgvGridView_StrikePrice.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView_StrikePrice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_dgvGridView_StrikePrice.Size = new System.Drawing.Size(118, 128);
            this.m_dgvGridView_StrikePrice.TabIndex = 27;
            // 
            // panel_StrikePrice
            // 
            this.panel_StrikePrice.Controls.Add(this.m_dgvGridView_StrikePrice);
            this.panel_StrikePrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_StrikePrice.Location = new System.Drawing.Point(0, 0);
            this.panel_StrikePrice.Name = "panel_StrikePrice";
            this.panel_StrikePrice.Size = new System.Drawing.Size(118, 128);
            this.panel_StrikePrice.TabIndex = 0;
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.panel_Base);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1163, 289);
            this.m_PanelBody.TabIndex = 7;
            // 
            // panel_Base
            // 
            this.panel_Base.Controls.Add(this.panel_Strike_Put);
            this.panel_Base.Controls.Add(this.panel_Call);
            this.panel_Base.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Base.Location = new System.Drawing.Point(0, 161);
            this.panel_Base.Name = "panel_Base";
            this.panel_Base.Size = new System.Drawing.Size(1163, 128);
            this.panel_Base.TabIndex = 19;
            // 
            // panel_Strike_Put
            // 
            this.panel_Strike_Put.Controls.Add(this.panel_Put);
            this.panel_Strike_Put.Controls.Add(this.panel_StrikePrice);
            this.panel_Strike_Put.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Strike_Put.Location = new System.Drawing.Point(440, 0);
            this.panel_Strike_Put.Name = "panel_Strike_Put";
            this.panel_Strike_Put.Size = new System.Drawing.Size(723, 128);
            this.panel_Strike_Put.TabIndex = 1;
            // 
            // CFrmOptionIVandGreek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1163, 289);
            this.Controls.Add(this.m_PanelLabel);
            this.Controls.Add(this.m_PanelBody);
            this.Name = "CFrmOptionIVandGreek";
            this.Text = m_strFormTitle;
            this.Load += new System.EventHandler(this.CFrmOptionIVandGreek_Load);
            this.SizeChanged += new System.EventHandler(this.CFrmOptionIVandGreek_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmOptionIVandGreek_FormClosing);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.m_PanelCallLabel.ResumeLayout(false);
            this.m_PanelCallLabel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.m_PanelPutLabel.ResumeLayout(false);
            this.m_PanelPutLabel.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.panel_Put.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView_Put)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.m_panelCurrentPriceandConditionLabel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_PanelCallPutLabel.ResumeLayout(false);
            this.panel_Call.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView_Call)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView_StrikePrice)).EndInit();
            this.panel_StrikePrice.ResumeLayout(false);
            this.m_PanelBody.ResumeLayout(false);
            this.panel_Base.ResumeLayout(false);
            this.panel_Strike_Put.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
