namespace TickerPlant_UI
{
    partial class CFrmOptionPricer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_TxtBoxStrikePrice = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_TxtBoxMarketPrice = new FennoRel.CLorvaDexTextBoxDecimal();
            this.cLorvaDexLabel3 = new FennoRel.CTickerPlantLabel();
            this.m_TextBoxNotional = new FennoRel.CLorvaDexTextBoxNumeric();
            this.cLorvaDexLabel1 = new FennoRel.CTickerPlantLabel();
            this.cLorvaDexLabel2 = new FennoRel.CTickerPlantLabel();
            this.m_LblInterestRatePercent = new FennoRel.CTickerPlantLabel();
            this.m_BtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_LblFromDate = new System.Windows.Forms.Label();
            this.m_TextboxFromDate = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_TPButtonBDSEApply = new FennoRel.CTickerPlantButton();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_TPComboBoxOptionType = new FennoRel.CTickerPlantComboBox();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_pnlGrid = new System.Windows.Forms.Panel();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_pnlGrid.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxStrikePrice);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxMarketPrice);
            this.m_PanelHeader.Controls.Add(this.cLorvaDexLabel3);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxNotional);
            this.m_PanelHeader.Controls.Add(this.cLorvaDexLabel1);
            this.m_PanelHeader.Controls.Add(this.cLorvaDexLabel2);
            this.m_PanelHeader.Controls.Add(this.m_LblInterestRatePercent);
            this.m_PanelHeader.Controls.Add(this.m_BtnFromDate);
            this.m_PanelHeader.Controls.Add(this.m_LblFromDate);
            this.m_PanelHeader.Controls.Add(this.m_TextboxFromDate);
            this.m_PanelHeader.Controls.Add(this.m_TPButtonBDSEApply);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxOptionType);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1122, 41);
            this.m_PanelHeader.TabIndex = 2;
            // 
            // m_TxtBoxStrikePrice
            // 
            this.m_TxtBoxStrikePrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxStrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxStrikePrice.Location = new System.Drawing.Point(295, 8);
            this.m_TxtBoxStrikePrice.MaxLength = 10;
            this.m_TxtBoxStrikePrice.Name = "m_TxtBoxStrikePrice";
            this.m_TxtBoxStrikePrice.Size = new System.Drawing.Size(72, 24);
            this.m_TxtBoxStrikePrice.TabIndex = 62;
            this.m_TxtBoxStrikePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_TxtBoxMarketPrice
            // 
            this.m_TxtBoxMarketPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxMarketPrice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxMarketPrice.Location = new System.Drawing.Point(148, 6);
            this.m_TxtBoxMarketPrice.MaxLength = 10;
            this.m_TxtBoxMarketPrice.Name = "m_TxtBoxMarketPrice";
            this.m_TxtBoxMarketPrice.Size = new System.Drawing.Size(72, 24);
            this.m_TxtBoxMarketPrice.TabIndex = 61;
            this.m_TxtBoxMarketPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cLorvaDexLabel3
            // 
            this.cLorvaDexLabel3.AutoSize = true;
            this.cLorvaDexLabel3.BackColor = System.Drawing.Color.Transparent;
            this.cLorvaDexLabel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cLorvaDexLabel3.Location = new System.Drawing.Point(689, 12);
            this.cLorvaDexLabel3.Name = "cLorvaDexLabel3";
            this.cLorvaDexLabel3.Size = new System.Drawing.Size(73, 13);
            this.cLorvaDexLabel3.TabIndex = 60;
            this.cLorvaDexLabel3.Text = "Option Type :";
            // 
            // m_TextBoxNotional
            // 
            this.m_TextBoxNotional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxNotional.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxNotional.Location = new System.Drawing.Point(607, 10);
            this.m_TextBoxNotional.Name = "m_TextBoxNotional";
            this.m_TextBoxNotional.Size = new System.Drawing.Size(72, 21);
            this.m_TextBoxNotional.TabIndex = 59;
            this.m_TextBoxNotional.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cLorvaDexLabel1
            // 
            this.cLorvaDexLabel1.AutoSize = true;
            this.cLorvaDexLabel1.BackColor = System.Drawing.Color.Transparent;
            this.cLorvaDexLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cLorvaDexLabel1.Location = new System.Drawing.Point(553, 13);
            this.cLorvaDexLabel1.Name = "cLorvaDexLabel1";
            this.cLorvaDexLabel1.Size = new System.Drawing.Size(53, 13);
            this.cLorvaDexLabel1.TabIndex = 58;
            this.cLorvaDexLabel1.Text = "Notional :";
            // 
            // cLorvaDexLabel2
            // 
            this.cLorvaDexLabel2.AutoSize = true;
            this.cLorvaDexLabel2.BackColor = System.Drawing.Color.Transparent;
            this.cLorvaDexLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cLorvaDexLabel2.Location = new System.Drawing.Point(226, 10);
            this.cLorvaDexLabel2.Name = "cLorvaDexLabel2";
            this.cLorvaDexLabel2.Size = new System.Drawing.Size(67, 13);
            this.cLorvaDexLabel2.TabIndex = 56;
            this.cLorvaDexLabel2.Text = "Strike Price :";
            // 
            // m_LblInterestRatePercent
            // 
            this.m_LblInterestRatePercent.AutoSize = true;
            this.m_LblInterestRatePercent.BackColor = System.Drawing.Color.Transparent;
            this.m_LblInterestRatePercent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblInterestRatePercent.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LblInterestRatePercent.Location = new System.Drawing.Point(69, 10);
            this.m_LblInterestRatePercent.Name = "m_LblInterestRatePercent";
            this.m_LblInterestRatePercent.Size = new System.Drawing.Size(73, 13);
            this.m_LblInterestRatePercent.TabIndex = 54;
            this.m_LblInterestRatePercent.Text = "Market Price :";
            // 
            // m_BtnFromDate
            // 
            this.m_BtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFromDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_BtnFromDate.Location = new System.Drawing.Point(521, 11);
            this.m_BtnFromDate.Name = "m_BtnFromDate";
            this.m_BtnFromDate.Size = new System.Drawing.Size(17, 17);
            this.m_BtnFromDate.TabIndex = 32;
            this.m_BtnFromDate.UseVisualStyleBackColor = true;
            this.m_BtnFromDate.Click += new System.EventHandler(this.m_BtnFromDate_Click);
            // 
            // m_LblFromDate
            // 
            this.m_LblFromDate.AutoSize = true;
            this.m_LblFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblFromDate.Location = new System.Drawing.Point(373, 13);
            this.m_LblFromDate.Margin = new System.Windows.Forms.Padding(30);
            this.m_LblFromDate.Name = "m_LblFromDate";
            this.m_LblFromDate.Size = new System.Drawing.Size(70, 13);
            this.m_LblFromDate.TabIndex = 21;
            this.m_LblFromDate.Text = "Expiry Date :";
            // 
            // m_TextboxFromDate
            // 
            this.m_TextboxFromDate.BackColor = System.Drawing.Color.White;
            this.m_TextboxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextboxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextboxFromDate.Location = new System.Drawing.Point(444, 9);
            this.m_TextboxFromDate.Name = "m_TextboxFromDate";
            this.m_TextboxFromDate.ReadOnly = true;
            this.m_TextboxFromDate.Size = new System.Drawing.Size(70, 21);
            this.m_TextboxFromDate.TabIndex = 33;
            // 
            // m_TPButtonBDSEApply
            // 
            this.m_TPButtonBDSEApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPButtonBDSEApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPButtonBDSEApply.Location = new System.Drawing.Point(846, 4);
            this.m_TPButtonBDSEApply.Name = "m_TPButtonBDSEApply";
            this.m_TPButtonBDSEApply.Size = new System.Drawing.Size(69, 26);
            this.m_TPButtonBDSEApply.TabIndex = 32;
            this.m_TPButtonBDSEApply.Text = "Apply";
            this.m_TPButtonBDSEApply.UseVisualStyleBackColor = true;
            this.m_TPButtonBDSEApply.Click += new System.EventHandler(this.m_TPButtonBDSEApply_Click);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 27;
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
            this.m_btnZoomIn.TabIndex = 26;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_TPComboBoxOptionType
            // 
            this.m_TPComboBoxOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxOptionType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxOptionType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxOptionType.FormattingEnabled = true;
            this.m_TPComboBoxOptionType.Location = new System.Drawing.Point(769, 9);
            this.m_TPComboBoxOptionType.Name = "m_TPComboBoxOptionType";
            this.m_TPComboBoxOptionType.Size = new System.Drawing.Size(71, 21);
            this.m_TPComboBoxOptionType.TabIndex = 0;
            this.m_TPComboBoxOptionType.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxBangladeshReport_SelectedIndexChanged);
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1122, 27);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_dgvGridView
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvGridView.Size = new System.Drawing.Size(1122, 335);
            this.m_dgvGridView.TabIndex = 3;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            // 
            // m_pnlGrid
            // 
            this.m_pnlGrid.Controls.Add(this.m_dgvGridView);
            this.m_pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlGrid.Location = new System.Drawing.Point(0, 41);
            this.m_pnlGrid.Name = "m_pnlGrid";
            this.m_pnlGrid.Size = new System.Drawing.Size(1122, 335);
            this.m_pnlGrid.TabIndex = 4;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(144, 70);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(143, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(143, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(143, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // CFrmOptionPricer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1122, 376);
            this.Controls.Add(this.m_pnlGrid);
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_TxtBoxLabel);
            this.KeyPreview = true;
            this.Name = "CFrmOptionPricer";
            this.Text = "Option Pricer";
            this.Load += new System.EventHandler(this.CFrmBangladeshReport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmBangladeshReport_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmBangladeshReport_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_pnlGrid.ResumeLayout(false);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Panel m_pnlGrid;
        private FennoRel.CTickerPlantButton m_BtnFromDate;
        private System.Windows.Forms.Label m_LblFromDate;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TextboxFromDate;
        private FennoRel.CTickerPlantButton m_TPButtonBDSEApply;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxOptionType;
        private FennoRel.CTickerPlantLabel m_LblInterestRatePercent;
        private FennoRel.CTickerPlantLabel cLorvaDexLabel2;
        private FennoRel.CTickerPlantLabel cLorvaDexLabel3;
        private FennoRel.CLorvaDexTextBoxNumeric m_TextBoxNotional;
        private FennoRel.CTickerPlantLabel cLorvaDexLabel1;
        private FennoRel.CLorvaDexTextBoxDecimal m_TxtBoxStrikePrice;
        private FennoRel.CLorvaDexTextBoxDecimal m_TxtBoxMarketPrice;
    }
}
