namespace TickerPlant_UI
{
    partial class CFrmAlertHistory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmAlertHistory));
            this.m_GrpAlertHistory = new System.Windows.Forms.GroupBox();
            this.m_PanelGridview = new System.Windows.Forms.Panel();
            this.m_DataGridViewAlert = new FennoRel.DataGridViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripExportToExcelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExchange = new FennoRel.CTickerPlantLabel();
            this.m_GrpAlertHistory.SuspendLayout();
            this.m_PanelGridview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewAlert)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GrpAlertHistory
            // 
            this.m_GrpAlertHistory.Controls.Add(this.m_PanelGridview);
            this.m_GrpAlertHistory.Controls.Add(this.m_ComboBoxExchange);
            this.m_GrpAlertHistory.Controls.Add(this.m_LabelExchange);
            this.m_GrpAlertHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GrpAlertHistory.Location = new System.Drawing.Point(3, 3);
            this.m_GrpAlertHistory.Margin = new System.Windows.Forms.Padding(0);
            this.m_GrpAlertHistory.Name = "m_GrpAlertHistory";
            this.m_GrpAlertHistory.Padding = new System.Windows.Forms.Padding(0);
            this.m_GrpAlertHistory.Size = new System.Drawing.Size(633, 302);
            this.m_GrpAlertHistory.TabIndex = 0;
            this.m_GrpAlertHistory.TabStop = false;
            // 
            // m_PanelGridview
            // 
            this.m_PanelGridview.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelGridview.Controls.Add(this.m_DataGridViewAlert);
            this.m_PanelGridview.Location = new System.Drawing.Point(7, 34);
            this.m_PanelGridview.Margin = new System.Windows.Forms.Padding(0);
            this.m_PanelGridview.Name = "m_PanelGridview";
            this.m_PanelGridview.Padding = new System.Windows.Forms.Padding(10);
            this.m_PanelGridview.Size = new System.Drawing.Size(617, 262);
            this.m_PanelGridview.TabIndex = 4;
            // 
            // m_DataGridViewAlert
            // 
            this.m_DataGridViewAlert.AllowUserToAddRows = false;
            this.m_DataGridViewAlert.AllowUserToDeleteRows = false;
            this.m_DataGridViewAlert.AllowUserToOrderColumns = true;
            this.m_DataGridViewAlert.AllowUserToResizeRows = false;
            this.m_DataGridViewAlert.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.m_DataGridViewAlert.BackgroundColor = System.Drawing.Color.White;
            this.m_DataGridViewAlert.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_DataGridViewAlert.ContextMenuStrip = this.m_ContextMenuStrip;
            this.m_DataGridViewAlert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DataGridViewAlert.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_DataGridViewAlert.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_DataGridViewAlert.Location = new System.Drawing.Point(10, 10);
            this.m_DataGridViewAlert.Margin = new System.Windows.Forms.Padding(0);
            this.m_DataGridViewAlert.MultiSelect = false;
            this.m_DataGridViewAlert.Name = "m_DataGridViewAlert";
            this.m_DataGridViewAlert.RowHeadersVisible = false;
            this.m_DataGridViewAlert.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_DataGridViewAlert.Size = new System.Drawing.Size(597, 242);
            this.m_DataGridViewAlert.TabIndex = 2;
            this.m_DataGridViewAlert.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DataGridViewAlert_CellContentClick);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripExportToExcelMenuItem});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(146, 26);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripExportToExcelMenuItem
            // 
            this.m_ToolStripExportToExcelMenuItem.Name = "m_ToolStripExportToExcelMenuItem";
            this.m_ToolStripExportToExcelMenuItem.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripExportToExcelMenuItem.Text = "Export Excel";
            this.m_ToolStripExportToExcelMenuItem.Click += new System.EventHandler(this.m_ToolStripExportToExcelMenuItem_Click);
            // 
            // m_ComboBoxExchange
            // 
            this.m_ComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxExchange.FormattingEnabled = true;
            this.m_ComboBoxExchange.Location = new System.Drawing.Point(83, 10);
            this.m_ComboBoxExchange.Name = "m_ComboBoxExchange";
            this.m_ComboBoxExchange.Size = new System.Drawing.Size(107, 21);
            this.m_ComboBoxExchange.TabIndex = 1;
            this.m_ComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxExchange_SelectedIndexChanged);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelExchange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelExchange.Location = new System.Drawing.Point(11, 12);
            this.m_LabelExchange.Margin = new System.Windows.Forms.Padding(0);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(67, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = "Exchange :";
            // 
            // CFrmAlertHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 308);
            this.Controls.Add(this.m_GrpAlertHistory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(645, 333);
            this.MinimumSize = new System.Drawing.Size(645, 333);
            this.Name = "CFrmAlertHistory";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alert History";
            this.Load += new System.EventHandler(this.FrmAlertHistory_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmAlertHistory_FormClosing);
            this.Activated += new System.EventHandler(this.CFrmAlertHistory_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmAlertHistory_KeyDown);
            this.m_GrpAlertHistory.ResumeLayout(false);
            this.m_GrpAlertHistory.PerformLayout();
            this.m_PanelGridview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewAlert)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox m_GrpAlertHistory;
        private FennoRel.CTickerPlantComboBox m_ComboBoxExchange;
        private FennoRel.CTickerPlantLabel m_LabelExchange;
        private System.Windows.Forms.Panel m_PanelGridview;
        private FennoRel.DataGridViewControl m_DataGridViewAlert;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripExportToExcelMenuItem;
    }
}
