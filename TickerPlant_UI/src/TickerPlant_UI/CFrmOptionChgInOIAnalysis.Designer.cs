namespace TickerPlant_UI
{
    partial class CFrmOptionChgInOIAnalysis
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.m_TPComboBoxSymbol = new FennoRel.CTickerPlantComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_TPComboBoxOutput = new FennoRel.CTickerPlantComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_TPComboBoxOptionType = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExchangeName = new System.Windows.Forms.Label();
            this.m_LabelInstrument = new System.Windows.Forms.Label();
            this.m_TPComboBoxInstrument = new FennoRel.CTickerPlantComboBox();
            this.m_LabelSymbol = new System.Windows.Forms.Label();
            this.m_LabelExpiry = new System.Windows.Forms.Label();
            this.m_TPComboBoxExpiry = new FennoRel.CTickerPlantComboBox();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_panelCurrentPriceandConditionLabel = new System.Windows.Forms.Panel();
            this.m_panelCurrentPrice = new System.Windows.Forms.Panel();
            this.m_tpLableTitle = new FennoRel.CTickerPlantLabel();
            this.panel_Call = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.panel_Base = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_panelCurrentPriceandConditionLabel.SuspendLayout();
            this.panel_Call.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.panel_Base.SuspendLayout();
            this.SuspendLayout();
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
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Top;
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
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.groupBox1);
            this.m_PanelHeader.Controls.Add(this.m_panelCurrentPriceandConditionLabel);
            this.m_PanelHeader.Controls.Add(this.m_tpLableTitle);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1163, 68);
            this.m_PanelHeader.TabIndex = 18;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_btnZoomOut);
            this.groupBox1.Controls.Add(this.m_btnZoomIn);
            this.groupBox1.Controls.Add(this.btnRefresh);
            this.groupBox1.Controls.Add(this.m_TPComboBoxSymbol);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_TPComboBoxOutput);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_TPComboBoxOptionType);
            this.groupBox1.Controls.Add(this.m_TPComboBoxExchange);
            this.groupBox1.Controls.Add(this.m_LabelExchangeName);
            this.groupBox1.Controls.Add(this.m_LabelInstrument);
            this.groupBox1.Controls.Add(this.m_TPComboBoxInstrument);
            this.groupBox1.Controls.Add(this.m_LabelSymbol);
            this.groupBox1.Controls.Add(this.m_LabelExpiry);
            this.groupBox1.Controls.Add(this.m_TPComboBoxExpiry);
            this.groupBox1.Controls.Add(this.m_BtnApply);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1163, 40);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::TickerPlant_UI.Properties.Resources.reload;
            this.btnRefresh.Location = new System.Drawing.Point(1126, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(22, 23);
            this.btnRefresh.TabIndex = 44;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // m_TPComboBoxSymbol
            // 
            this.m_TPComboBoxSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxSymbol.FormattingEnabled = true;
            this.m_TPComboBoxSymbol.Location = new System.Drawing.Point(444, 12);
            this.m_TPComboBoxSymbol.Name = "m_TPComboBoxSymbol";
            this.m_TPComboBoxSymbol.Size = new System.Drawing.Size(86, 21);
            this.m_TPComboBoxSymbol.TabIndex = 43;
            this.m_TPComboBoxSymbol.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxSymbol_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(681, 17);
            this.label3.Margin = new System.Windows.Forms.Padding(30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "Output :";
            // 
            // m_TPComboBoxOutput
            // 
            this.m_TPComboBoxOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxOutput.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxOutput.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxOutput.FormattingEnabled = true;
            this.m_TPComboBoxOutput.Location = new System.Drawing.Point(736, 13);
            this.m_TPComboBoxOutput.Name = "m_TPComboBoxOutput";
            this.m_TPComboBoxOutput.Size = new System.Drawing.Size(180, 21);
            this.m_TPComboBoxOutput.TabIndex = 42;
            this.m_TPComboBoxOutput.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxOutput_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(853, 7);
            this.label2.Margin = new System.Windows.Forms.Padding(30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "Option Type :";
            this.label2.Visible = false;
            // 
            // m_TPComboBoxOptionType
            // 
            this.m_TPComboBoxOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxOptionType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxOptionType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxOptionType.FormattingEnabled = true;
            this.m_TPComboBoxOptionType.Location = new System.Drawing.Point(820, 13);
            this.m_TPComboBoxOptionType.Name = "m_TPComboBoxOptionType";
            this.m_TPComboBoxOptionType.Size = new System.Drawing.Size(86, 21);
            this.m_TPComboBoxOptionType.TabIndex = 40;
            this.m_TPComboBoxOptionType.Visible = false;
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(144, 12);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(70, 21);
            this.m_TPComboBoxExchange.TabIndex = 23;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged_1);
            // 
            // m_LabelExchangeName
            // 
            this.m_LabelExchangeName.AutoSize = true;
            this.m_LabelExchangeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchangeName.Location = new System.Drawing.Point(74, 16);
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
            this.m_LabelInstrument.Location = new System.Drawing.Point(225, 16);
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
            this.m_TPComboBoxInstrument.Location = new System.Drawing.Point(300, 12);
            this.m_TPComboBoxInstrument.Name = "m_TPComboBoxInstrument";
            this.m_TPComboBoxInstrument.Size = new System.Drawing.Size(75, 21);
            this.m_TPComboBoxInstrument.TabIndex = 4;
            this.m_TPComboBoxInstrument.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxInstrument_SelectedIndexChanged);
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSymbol.Location = new System.Drawing.Point(386, 16);
            this.m_LabelSymbol.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new System.Drawing.Size(51, 13);
            this.m_LabelSymbol.TabIndex = 26;
            this.m_LabelSymbol.Text = "Symbol:";
            // 
            // m_LabelExpiry
            // 
            this.m_LabelExpiry.AutoSize = true;
            this.m_LabelExpiry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExpiry.Location = new System.Drawing.Point(538, 16);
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
            this.m_TPComboBoxExpiry.Location = new System.Drawing.Point(583, 12);
            this.m_TPComboBoxExpiry.Name = "m_TPComboBoxExpiry";
            this.m_TPComboBoxExpiry.Size = new System.Drawing.Size(86, 21);
            this.m_TPComboBoxExpiry.TabIndex = 29;
            this.m_TPComboBoxExpiry.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExpiry_SelectedIndexChanged);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(950, 13);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(55, 22);
            this.m_BtnApply.TabIndex = 17;
            this.m_BtnApply.Text = "Add";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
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
            // panel_Call
            // 
            this.panel_Call.Controls.Add(this.m_dgvGridView);
            this.panel_Call.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Call.Location = new System.Drawing.Point(0, 0);
            this.panel_Call.Name = "panel_Call";
            this.panel_Call.Size = new System.Drawing.Size(1163, 221);
            this.panel_Call.TabIndex = 0;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.Size = new System.Drawing.Size(1163, 221);
            this.m_dgvGridView.TabIndex = 26;
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemShowHide});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(134, 26);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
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
            this.panel_Base.Controls.Add(this.panel_Call);
            this.panel_Base.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Base.Location = new System.Drawing.Point(0, 68);
            this.panel_Base.Name = "panel_Base";
            this.panel_Base.Size = new System.Drawing.Size(1163, 221);
            this.panel_Base.TabIndex = 19;
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(36, 12);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 46;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(7, 12);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 45;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // CFrmOptionChgInOIAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1163, 289);
            this.Controls.Add(this.m_PanelLabel);
            this.Controls.Add(this.m_PanelBody);
            this.Name = "CFrmOptionChgInOIAnalysis";
            this.Text = "Option Change In OI - Highest & Second Highest Strike Prices";
            this.Load += new System.EventHandler(this.CFrmOptionChgInOIAnalysis_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmOptionChgInOIAnalysis_FormClosing);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_panelCurrentPriceandConditionLabel.ResumeLayout(false);
            this.panel_Call.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelBody.ResumeLayout(false);
            this.panel_Base.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_panelCurrentPriceandConditionLabel;
        private System.Windows.Forms.Panel m_panelCurrentPrice;
        private System.Windows.Forms.GroupBox groupBox1;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private System.Windows.Forms.Label m_LabelExchangeName;
        private System.Windows.Forms.Label m_LabelInstrument;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxInstrument;
        private System.Windows.Forms.Label m_LabelSymbol;
        private System.Windows.Forms.Label m_LabelExpiry;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExpiry;
        private System.Windows.Forms.Button m_BtnApply;
        private FennoRel.CTickerPlantLabel m_tpLableTitle;
        private System.Windows.Forms.Panel panel_Call;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel panel_Base;
        private System.Windows.Forms.Label label3;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxOutput;
        private System.Windows.Forms.Label label2;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxOptionType;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxSymbol;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
    }
}
