using System.Windows.Forms;

namespace TickerPlant_UI
{
    partial class CFrmOptionChainReq
    {
        #region  System generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            m_PanelLabel = new System.Windows.Forms.Panel();
            m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            m_PanelBody = new System.Windows.Forms.Panel();
            panel_Base = new System.Windows.Forms.Panel();
            panel_Strike_Put = new System.Windows.Forms.Panel();
            panel_Put = new System.Windows.Forms.Panel();
            m_dgvGridView_Put = new System.Windows.Forms.DataGridView();
            panel_StrikePrice = new System.Windows.Forms.Panel();
            m_dgvGridView_StrikePrice = new System.Windows.Forms.DataGridView();
            panel_Call = new System.Windows.Forms.Panel();
            m_dgvGridView_Call = new System.Windows.Forms.DataGridView();
            m_PanelHeader = new System.Windows.Forms.Panel();
            m_panelCurrentPriceandConditionLabel = new System.Windows.Forms.Panel();
            m_panelCurrentPrice = new System.Windows.Forms.Panel();
            m_TPLabelCurrentValueNCXFirstTime = new FennoRel.CTickerPlantLabel();
            m_TPLabelCurrentValueNCX = new FennoRel.CTickerPlantLabel();
            m_TPLabelCurrentValue = new FennoRel.CTickerPlantLabel();
            m_panelConditionLabel = new System.Windows.Forms.Panel();
            m_LabelCondition = new FennoRel.CTickerPlantLabel();
            groupBox1 = new System.Windows.Forms.GroupBox();
            m_btnZoomOut = new System.Windows.Forms.Button();
            m_btnZoomIn = new System.Windows.Forms.Button();
            cLorvaDexComboBoxNoRecords = new FennoRel.CTickerPlantComboBox();
            m_LabelCount = new System.Windows.Forms.Label();
            m_txtUnderlying = new FennoRel.CLorvaDexTextBoxDecimal();
            m_chkBoxUnderlying = new System.Windows.Forms.CheckBox();
            m_PanelCallPutLabel = new System.Windows.Forms.Panel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            m_PanelCallLabel = new System.Windows.Forms.Panel();
            m_TPLabelPE = new FennoRel.CTickerPlantLabel();
            panel1 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            m_PanelPutLabel = new System.Windows.Forms.Panel();
            m_TPLabelCE = new FennoRel.CTickerPlantLabel();
            m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            m_LabelExchangeName = new System.Windows.Forms.Label();
            m_LabelInstrument = new System.Windows.Forms.Label();
            m_TPComboBoxInstrument = new FennoRel.CTickerPlantComboBox();
            m_LabelSymbol = new System.Windows.Forms.Label();
            m_chkBoxChart = new System.Windows.Forms.CheckBox();
            m_TPComboBoxSymbol = new FennoRel.CTickerPlantComboBox();
            m_txtGap = new FennoRel.CLorvaDexTextBoxDecimal();
            m_LabelExpiry = new System.Windows.Forms.Label();
            m_LabelGap = new System.Windows.Forms.Label();
            m_TPComboBoxExpiry = new FennoRel.CTickerPlantComboBox();
            m_BtnApply = new System.Windows.Forms.Button();
            m_tpLableTitle = new FennoRel.CTickerPlantLabel();
            m_TPComboBoxMax = new FennoRel.CTickerPlantComboBox();
            m_LabelMax = new System.Windows.Forms.Label();
            m_LabelMin = new System.Windows.Forms.Label();
            m_TPComboBoxMini = new FennoRel.CTickerPlantComboBox();
            m_LabelStrikePrice = new System.Windows.Forms.Label();
            m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.panel_Base.SuspendLayout();
            this.panel_Strike_Put.SuspendLayout();
            this.panel_Put.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView_Put)).BeginInit();
            this.panel_StrikePrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView_StrikePrice)).BeginInit();
            this.panel_Call.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView_Call)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_panelCurrentPriceandConditionLabel.SuspendLayout();
            this.m_panelCurrentPrice.SuspendLayout();
            this.m_panelConditionLabel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_PanelCallPutLabel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.m_PanelCallLabel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.m_PanelPutLabel.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(138, 22);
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(138, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1191, 20);
            this.m_PanelLabel.TabIndex = 0;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1191, 21);
            this.m_TxtBoxLabel.TabIndex = 2;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.panel_Base);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 20);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1191, 241);
            this.m_PanelBody.TabIndex = 3;
            // 
            // panel_Base
            // 
            this.panel_Base.Controls.Add(this.panel_Strike_Put);
            this.panel_Base.Controls.Add(this.panel_Call);
            this.panel_Base.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Base.Location = new System.Drawing.Point(0, 87);
            this.panel_Base.Name = "panel_Base";
            this.panel_Base.Size = new System.Drawing.Size(1191, 154);
            this.panel_Base.TabIndex = 19;
            // 
            // panel_Strike_Put
            // 
            this.panel_Strike_Put.Controls.Add(this.panel_Put);
            this.panel_Strike_Put.Controls.Add(this.panel_StrikePrice);
            this.panel_Strike_Put.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Strike_Put.Location = new System.Drawing.Point(440, 0);
            this.panel_Strike_Put.Name = "panel_Strike_Put";
            this.panel_Strike_Put.Size = new System.Drawing.Size(751, 154);
            this.panel_Strike_Put.TabIndex = 1;
            // 
            // panel_Put
            // 
            this.panel_Put.Controls.Add(this.m_dgvGridView_Put);
            this.panel_Put.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Put.Location = new System.Drawing.Point(118, 0);
            this.panel_Put.Name = "panel_Put";
            this.panel_Put.Size = new System.Drawing.Size(633, 154);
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
            this.m_dgvGridView_Put.Size = new System.Drawing.Size(633, 154);
            this.m_dgvGridView_Put.TabIndex = 28;
            this.m_dgvGridView_Put.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_dgvGridView_Put_Scroll);
            // 
            // panel_StrikePrice
            // 
            this.panel_StrikePrice.Controls.Add(this.m_dgvGridView_StrikePrice);
            this.panel_StrikePrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_StrikePrice.Location = new System.Drawing.Point(0, 0);
            this.panel_StrikePrice.Name = "panel_StrikePrice";
            this.panel_StrikePrice.Size = new System.Drawing.Size(118, 154);
            this.panel_StrikePrice.TabIndex = 0;
            // 
            // m_dgvGridView_StrikePrice
            // 
            this.m_dgvGridView_StrikePrice.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView_StrikePrice.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvGridView_StrikePrice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView_StrikePrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView_StrikePrice.EnableHeadersVisualStyles = false;
            this.m_dgvGridView_StrikePrice.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView_StrikePrice.Name = "m_dgvGridView_StrikePrice";
            this.m_dgvGridView_StrikePrice.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView_StrikePrice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_dgvGridView_StrikePrice.Size = new System.Drawing.Size(118, 154);
            this.m_dgvGridView_StrikePrice.TabIndex = 27;
            this.m_dgvGridView_StrikePrice.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_dgvGridView_StrikePrice_Scroll);
            // 
            // panel_Call
            // 
            this.panel_Call.Controls.Add(this.m_dgvGridView_Call);
            this.panel_Call.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Call.Location = new System.Drawing.Point(0, 0);
            this.panel_Call.Name = "panel_Call";
            this.panel_Call.Size = new System.Drawing.Size(440, 154);
            this.panel_Call.TabIndex = 0;
            // 
            // m_dgvGridView_Call
            // 
            this.m_dgvGridView_Call.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView_Call.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvGridView_Call.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView_Call.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView_Call.EnableHeadersVisualStyles = false;
            this.m_dgvGridView_Call.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView_Call.Name = "m_dgvGridView_Call";
            this.m_dgvGridView_Call.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView_Call.Size = new System.Drawing.Size(440, 154);
            this.m_dgvGridView_Call.TabIndex = 26;
            this.m_dgvGridView_Call.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_dgvGridView_Call_Scroll);
            // 
            // m_PanelHeader
            // 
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
            this.m_PanelHeader.Size = new System.Drawing.Size(1191, 87);
            this.m_PanelHeader.TabIndex = 18;
            this.m_PanelHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PanelHeader_Paint);
            // 
            // m_panelCurrentPriceandConditionLabel
            // 
            this.m_panelCurrentPriceandConditionLabel.Controls.Add(this.m_panelCurrentPrice);
            this.m_panelCurrentPriceandConditionLabel.Controls.Add(this.m_panelConditionLabel);
            this.m_panelCurrentPriceandConditionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_panelCurrentPriceandConditionLabel.Location = new System.Drawing.Point(0, 0);
            this.m_panelCurrentPriceandConditionLabel.Name = "m_panelCurrentPriceandConditionLabel";
            this.m_panelCurrentPriceandConditionLabel.Size = new System.Drawing.Size(1191, 24);
            this.m_panelCurrentPriceandConditionLabel.TabIndex = 43;
            // 
            // m_panelCurrentPrice
            // 
            this.m_panelCurrentPrice.Controls.Add(this.m_TPLabelCurrentValueNCXFirstTime);
            this.m_panelCurrentPrice.Controls.Add(this.m_TPLabelCurrentValueNCX);
            this.m_panelCurrentPrice.Controls.Add(this.m_TPLabelCurrentValue);
            this.m_panelCurrentPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelCurrentPrice.Location = new System.Drawing.Point(0, 0);
            this.m_panelCurrentPrice.Name = "m_panelCurrentPrice";
            this.m_panelCurrentPrice.Size = new System.Drawing.Size(741, 24);
            this.m_panelCurrentPrice.TabIndex = 1;
            // 
            // m_TPLabelCurrentValueNCXFirstTime
            // 
            this.m_TPLabelCurrentValueNCXFirstTime.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_TPLabelCurrentValueNCXFirstTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPLabelCurrentValueNCXFirstTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPLabelCurrentValueNCXFirstTime.Location = new System.Drawing.Point(40, 4);
            this.m_TPLabelCurrentValueNCXFirstTime.Name = "m_TPLabelCurrentValueNCXFirstTime";
            this.m_TPLabelCurrentValueNCXFirstTime.Size = new System.Drawing.Size(269, 13);
            this.m_TPLabelCurrentValueNCXFirstTime.TabIndex = 45;
            this.m_TPLabelCurrentValueNCXFirstTime.Text = "Spot Price                                                            ";
            // 
            // m_TPLabelCurrentValueNCX
            // 
            this.m_TPLabelCurrentValueNCX.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_TPLabelCurrentValueNCX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPLabelCurrentValueNCX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPLabelCurrentValueNCX.Location = new System.Drawing.Point(40, 4);
            this.m_TPLabelCurrentValueNCX.Name = "m_TPLabelCurrentValueNCX";
            this.m_TPLabelCurrentValueNCX.Size = new System.Drawing.Size(269, 13);
            this.m_TPLabelCurrentValueNCX.TabIndex = 44;
            this.m_TPLabelCurrentValueNCX.Text = "Spot Price                                                            ";
            // 
            // m_TPLabelCurrentValue
            // 
            this.m_TPLabelCurrentValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_TPLabelCurrentValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPLabelCurrentValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPLabelCurrentValue.Location = new System.Drawing.Point(40, 4);
            this.m_TPLabelCurrentValue.Name = "m_TPLabelCurrentValue";
            this.m_TPLabelCurrentValue.Size = new System.Drawing.Size(269, 13);
            this.m_TPLabelCurrentValue.TabIndex = 43;
            this.m_TPLabelCurrentValue.Text = "Spot Price                                                            ";
            // 
            // m_panelConditionLabel
            // 
            this.m_panelConditionLabel.Controls.Add(this.m_LabelCondition);
            this.m_panelConditionLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_panelConditionLabel.Location = new System.Drawing.Point(741, 0);
            this.m_panelConditionLabel.Name = "m_panelConditionLabel";
            this.m_panelConditionLabel.Size = new System.Drawing.Size(450, 24);
            this.m_panelConditionLabel.TabIndex = 0;
            // 
            // m_LabelCondition
            // 
            this.m_LabelCondition.AutoSize = true;
            this.m_LabelCondition.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelCondition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelCondition.Location = new System.Drawing.Point(125, 8);
            this.m_LabelCondition.Name = "m_LabelCondition";
            this.m_LabelCondition.Size = new System.Drawing.Size(14, 13);
            this.m_LabelCondition.TabIndex = 42;
            this.m_LabelCondition.Text = "*";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_btnZoomOut);
            this.groupBox1.Controls.Add(this.m_btnZoomIn);
            this.groupBox1.Controls.Add(this.cLorvaDexComboBoxNoRecords);
            this.groupBox1.Controls.Add(this.m_LabelCount);
            this.groupBox1.Controls.Add(this.m_txtUnderlying);
            this.groupBox1.Controls.Add(this.m_chkBoxUnderlying);
            this.groupBox1.Controls.Add(this.m_PanelCallPutLabel);
            this.groupBox1.Controls.Add(this.m_TPComboBoxExchange);
            this.groupBox1.Controls.Add(this.m_LabelExchangeName);
            this.groupBox1.Controls.Add(this.m_LabelInstrument);
            this.groupBox1.Controls.Add(this.m_TPComboBoxInstrument);
            this.groupBox1.Controls.Add(this.m_LabelSymbol);
            this.groupBox1.Controls.Add(this.m_chkBoxChart);
            this.groupBox1.Controls.Add(this.m_TPComboBoxSymbol);
            this.groupBox1.Controls.Add(this.m_txtGap);
            this.groupBox1.Controls.Add(this.m_LabelExpiry);
            this.groupBox1.Controls.Add(this.m_LabelGap);
            this.groupBox1.Controls.Add(this.m_TPComboBoxExpiry);
            this.groupBox1.Controls.Add(this.m_BtnApply);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1191, 67);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(32, 10);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 44;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(3, 10);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 43;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // cLorvaDexComboBoxNoRecords
            // 
            this.cLorvaDexComboBoxNoRecords.DropDownHeight = 108;
            this.cLorvaDexComboBoxNoRecords.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cLorvaDexComboBoxNoRecords.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cLorvaDexComboBoxNoRecords.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cLorvaDexComboBoxNoRecords.FormattingEnabled = true;
            this.cLorvaDexComboBoxNoRecords.IntegralHeight = false;
            this.cLorvaDexComboBoxNoRecords.Location = new System.Drawing.Point(1051, 14);
            this.cLorvaDexComboBoxNoRecords.MaxLength = 2;
            this.cLorvaDexComboBoxNoRecords.Name = "cLorvaDexComboBoxNoRecords";
            this.cLorvaDexComboBoxNoRecords.Size = new System.Drawing.Size(37, 21);
            this.cLorvaDexComboBoxNoRecords.TabIndex = 42;
            // 
            // m_LabelCount
            // 
            this.m_LabelCount.AutoSize = true;
            this.m_LabelCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCount.Location = new System.Drawing.Point(921, 18);
            this.m_LabelCount.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelCount.Name = "m_LabelCount";
            this.m_LabelCount.Size = new System.Drawing.Size(130, 13);
            this.m_LabelCount.TabIndex = 41;
            this.m_LabelCount.Text = "Stk Prices From ATM:";
            // 
            // m_txtUnderlying
            // 
            this.m_txtUnderlying.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtUnderlying.Enabled = false;
            this.m_txtUnderlying.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtUnderlying.Location = new System.Drawing.Point(862, 14);
            this.m_txtUnderlying.MaxLength = 10;
            this.m_txtUnderlying.Name = "m_txtUnderlying";
            this.m_txtUnderlying.Size = new System.Drawing.Size(51, 21);
            this.m_txtUnderlying.TabIndex = 39;
            this.m_txtUnderlying.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_chkBoxUnderlying
            // 
            this.m_chkBoxUnderlying.AutoSize = true;
            this.m_chkBoxUnderlying.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkBoxUnderlying.Location = new System.Drawing.Point(779, 15);
            this.m_chkBoxUnderlying.Name = "m_chkBoxUnderlying";
            this.m_chkBoxUnderlying.Size = new System.Drawing.Size(86, 17);
            this.m_chkBoxUnderlying.TabIndex = 38;
            this.m_chkBoxUnderlying.Text = "Underlying";
            this.m_chkBoxUnderlying.UseVisualStyleBackColor = true;
            this.m_chkBoxUnderlying.CheckedChanged += new System.EventHandler(this.m_chkBoxUnderlying_CheckedChanged);
            // 
            // m_PanelCallPutLabel
            // 
            this.m_PanelCallPutLabel.Controls.Add(this.tableLayoutPanel2);
            this.m_PanelCallPutLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelCallPutLabel.Location = new System.Drawing.Point(3, 39);
            this.m_PanelCallPutLabel.Name = "m_PanelCallPutLabel";
            this.m_PanelCallPutLabel.Size = new System.Drawing.Size(1185, 25);
            this.m_PanelCallPutLabel.TabIndex = 37;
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
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1185, 25);
            this.tableLayoutPanel2.TabIndex = 27;
            // 
            // m_PanelCallLabel
            // 
            this.m_PanelCallLabel.Controls.Add(this.m_TPLabelPE);
            this.m_PanelCallLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelCallLabel.Location = new System.Drawing.Point(714, 3);
            this.m_PanelCallLabel.Name = "m_PanelCallLabel";
            this.m_PanelCallLabel.Size = new System.Drawing.Size(468, 19);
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
            this.panel1.Location = new System.Drawing.Point(477, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(196, 19);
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
            this.m_PanelPutLabel.Size = new System.Drawing.Size(468, 19);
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
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(141, 13);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(70, 21);
            this.m_TPComboBoxExchange.TabIndex = 23;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_LabelExchangeName
            // 
            this.m_LabelExchangeName.AutoSize = true;
            this.m_LabelExchangeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchangeName.Location = new System.Drawing.Point(72, 16);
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
            this.m_LabelInstrument.Location = new System.Drawing.Point(215, 16);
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
            this.m_TPComboBoxInstrument.Location = new System.Drawing.Point(289, 13);
            this.m_TPComboBoxInstrument.Name = "m_TPComboBoxInstrument";
            this.m_TPComboBoxInstrument.Size = new System.Drawing.Size(75, 21);
            this.m_TPComboBoxInstrument.TabIndex = 4;
            this.m_TPComboBoxInstrument.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxInstrument_SelectedIndexChanged);
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSymbol.Location = new System.Drawing.Point(371, 16);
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
            this.m_chkBoxChart.Location = new System.Drawing.Point(1155, 18);
            this.m_chkBoxChart.Name = "m_chkBoxChart";
            this.m_chkBoxChart.Size = new System.Drawing.Size(91, 17);
            this.m_chkBoxChart.TabIndex = 19;
            this.m_chkBoxChart.Text = "Show Chart";
            this.m_chkBoxChart.UseVisualStyleBackColor = true;
            this.m_chkBoxChart.CheckedChanged += new System.EventHandler(this.m_chkBoxChart_CheckedChanged);
            // 
            // m_TPComboBoxSymbol
            // 
            this.m_TPComboBoxSymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_TPComboBoxSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxSymbol.FormattingEnabled = true;
            this.m_TPComboBoxSymbol.Location = new System.Drawing.Point(425, 12);
            this.m_TPComboBoxSymbol.Name = "m_TPComboBoxSymbol";
            this.m_TPComboBoxSymbol.Size = new System.Drawing.Size(108, 21);
            this.m_TPComboBoxSymbol.TabIndex = 27;
            this.m_TPComboBoxSymbol.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxSymbol_SelectedIndexChanged);
            this.m_TPComboBoxSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPComboBoxSymbol_KeyPress);
            this.m_TPComboBoxSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxSymbol_KeyDown);
            this.m_TPComboBoxSymbol.TextChanged += new System.EventHandler(this.m_TPComboBoxSymbol_TextChanged);
            // 
            // m_txtGap
            // 
            this.m_txtGap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtGap.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtGap.Location = new System.Drawing.Point(726, 14);
            this.m_txtGap.MaxLength = 10;
            this.m_txtGap.Name = "m_txtGap";
            this.m_txtGap.Size = new System.Drawing.Size(47, 21);
            this.m_txtGap.TabIndex = 36;
            this.m_txtGap.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_LabelExpiry
            // 
            this.m_LabelExpiry.AutoSize = true;
            this.m_LabelExpiry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExpiry.Location = new System.Drawing.Point(539, 16);
            this.m_LabelExpiry.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExpiry.Name = "m_LabelExpiry";
            this.m_LabelExpiry.Size = new System.Drawing.Size(45, 13);
            this.m_LabelExpiry.TabIndex = 28;
            this.m_LabelExpiry.Text = "Expiry:";
            // 
            // m_LabelGap
            // 
            this.m_LabelGap.AutoSize = true;
            this.m_LabelGap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelGap.Location = new System.Drawing.Point(688, 16);
            this.m_LabelGap.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelGap.Name = "m_LabelGap";
            this.m_LabelGap.Size = new System.Drawing.Size(34, 13);
            this.m_LabelGap.TabIndex = 35;
            this.m_LabelGap.Text = "Gap:";
            // 
            // m_TPComboBoxExpiry
            // 
            this.m_TPComboBoxExpiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExpiry.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExpiry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExpiry.FormattingEnabled = true;
            this.m_TPComboBoxExpiry.Location = new System.Drawing.Point(589, 13);
            this.m_TPComboBoxExpiry.Name = "m_TPComboBoxExpiry";
            this.m_TPComboBoxExpiry.Size = new System.Drawing.Size(97, 21);
            this.m_TPComboBoxExpiry.TabIndex = 29;
            this.m_TPComboBoxExpiry.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExpiry_SelectedIndexChanged);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(1094, 14);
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
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(139, 48);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // CFrmOptionChainReq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1191, 261);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Name = "CFrmOptionChainReq";
            this.Text = m_strFormTitle;
            this.KeyPreview = true;
            this.Load += new System.EventHandler(this.CFrmOptionChainReq_Load);
            this.SizeChanged += new System.EventHandler(this.CFrmOptionChainReq_SizeChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmOptionChainReq_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmOptionChainReq_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmOptionChainReq_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.panel_Base.ResumeLayout(false);
            this.panel_Strike_Put.ResumeLayout(false);
            this.panel_Put.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView_Put)).EndInit();
            this.panel_StrikePrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView_StrikePrice)).EndInit();
            this.panel_Call.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView_Call)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_panelCurrentPriceandConditionLabel.ResumeLayout(false);
            this.m_panelCurrentPrice.ResumeLayout(false);
            this.m_panelConditionLabel.ResumeLayout(false);
            this.m_panelConditionLabel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_PanelCallPutLabel.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.m_PanelCallLabel.ResumeLayout(false);
            this.m_PanelCallLabel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.m_PanelPutLabel.ResumeLayout(false);
            this.m_PanelPutLabel.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;

        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private Panel m_PanelBody;
        private Panel panel_Base;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel_Strike_Put;
        private Panel panel_Put;
        private DataGridView m_dgvGridView_Put;
        private Panel panel_StrikePrice;
        private DataGridView m_dgvGridView_StrikePrice;
        private Panel panel_Call;
        private DataGridView m_dgvGridView_Call;
        private Panel m_PanelHeader;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private System.Windows.Forms.Label m_LabelExchangeName;
        private System.Windows.Forms.Label m_LabelInstrument;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxInstrument;
        private System.Windows.Forms.Label m_LabelSymbol;
        private System.Windows.Forms.CheckBox m_chkBoxChart;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxSymbol;
        private FennoRel.CLorvaDexTextBoxDecimal m_txtGap;
        private System.Windows.Forms.Label m_LabelExpiry;
        private System.Windows.Forms.Label m_LabelGap;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExpiry;
        private System.Windows.Forms.Button m_BtnApply;
        private FennoRel.CTickerPlantLabel m_tpLableTitle;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxMax;
        private System.Windows.Forms.Label m_LabelMax;
        private System.Windows.Forms.Label m_LabelMin;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxMini;
        private System.Windows.Forms.Label m_LabelStrikePrice;
        private ContextMenuStrip m_ContextMenuStrip;
        private FennoRel.CTickerPlantLabel m_LabelCondition;
        private FennoRel.CTickerPlantLabel m_TPLabelCurrentValueNCXFirstTime;
        private FennoRel.CTickerPlantLabel m_TPLabelCurrentValueNCX;
        private FennoRel.CTickerPlantLabel m_TPLabelCurrentValue;
        private System.ComponentModel.IContainer components; // List of all components in the form..
        private FennoRel.CTickerPlantLabel m_TPLabelCE;
        private FennoRel.CTickerPlantLabel m_TPLabelPE;
        private FennoRel.CLorvaDexTextBoxDecimal m_txtUnderlying;
        private System.Windows.Forms.CheckBox m_chkBoxUnderlying;
        private Label m_LabelCount;
        private FennoRel.CTickerPlantComboBox cLorvaDexComboBoxNoRecords;
        private Panel m_panelCurrentPriceandConditionLabel;
        private Panel panel1;
        private Panel m_panelConditionLabel;
        private Panel m_panelCurrentPrice;
        private Button m_btnZoomOut;
        private Panel m_PanelPutLabel;
        private Panel m_PanelCallLabel;
        private Label label1;
        private GroupBox groupBox1;
        private Panel m_PanelCallPutLabel;
        private Button m_btnZoomIn;
    }
}
