namespace NorviNor
{
    partial class CFrmAlertHistoryNews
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmAlertHistoryNews));
            this.m_GrpAlertHistory = new System.Windows.Forms.GroupBox();
            this.m_PanelGridview = new System.Windows.Forms.Panel();
            this.m_DataGridViewAlert = new FennoRel.DataGridViewControl();
            this.m_ComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelSource = new FennoRel.CTickerPlantLabel();
            this.m_GrpAlertHistory.SuspendLayout();
            this.m_PanelGridview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // m_GrpAlertHistory
            // 
            this.m_GrpAlertHistory.AutoSize = true;
            this.m_GrpAlertHistory.Controls.Add(this.m_PanelGridview);
            this.m_GrpAlertHistory.Controls.Add(this.m_ComboBoxExchange);
            this.m_GrpAlertHistory.Controls.Add(this.m_LabelSource);
            this.m_GrpAlertHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GrpAlertHistory.Location = new System.Drawing.Point(3, 3);
            this.m_GrpAlertHistory.Margin = new System.Windows.Forms.Padding(0);
            this.m_GrpAlertHistory.Name = "m_GrpAlertHistory";
            this.m_GrpAlertHistory.Padding = new System.Windows.Forms.Padding(0);
            this.m_GrpAlertHistory.Size = new System.Drawing.Size(631, 293);
            this.m_GrpAlertHistory.TabIndex = 0;
            this.m_GrpAlertHistory.TabStop = false;
            // 
            // m_PanelGridview
            // 
            this.m_PanelGridview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelGridview.AutoSize = true;
            this.m_PanelGridview.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelGridview.Controls.Add(this.m_DataGridViewAlert);
            this.m_PanelGridview.Location = new System.Drawing.Point(7, 34);
            this.m_PanelGridview.Margin = new System.Windows.Forms.Padding(0);
            this.m_PanelGridview.Name = "m_PanelGridview";
            this.m_PanelGridview.Padding = new System.Windows.Forms.Padding(10);
            this.m_PanelGridview.Size = new System.Drawing.Size(625, 262);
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
            this.m_DataGridViewAlert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DataGridViewAlert.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_DataGridViewAlert.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_DataGridViewAlert.Location = new System.Drawing.Point(10, 10);
            this.m_DataGridViewAlert.Margin = new System.Windows.Forms.Padding(0);
            this.m_DataGridViewAlert.MultiSelect = false;
            this.m_DataGridViewAlert.Name = "m_DataGridViewAlert";
            this.m_DataGridViewAlert.RowHeadersVisible = false;
            this.m_DataGridViewAlert.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_DataGridViewAlert.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_DataGridViewAlert.Size = new System.Drawing.Size(605, 242);
            this.m_DataGridViewAlert.TabIndex = 2;
            this.m_DataGridViewAlert.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DataGridViewAlert_CellDoubleClick);
            // 
            // m_ComboBoxExchange
            // 
            this.m_ComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxExchange.FormattingEnabled = true;
            this.m_ComboBoxExchange.Location = new System.Drawing.Point(97, 9);
            this.m_ComboBoxExchange.Name = "m_ComboBoxExchange";
            this.m_ComboBoxExchange.Size = new System.Drawing.Size(107, 21);
            this.m_ComboBoxExchange.TabIndex = 1;
            this.m_ComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxExchange_SelectedIndexChanged);
            // 
            // m_LabelSource
            // 
            this.m_LabelSource.AutoSize = true;
            this.m_LabelSource.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelSource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSource.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelSource.Location = new System.Drawing.Point(11, 12);
            this.m_LabelSource.Margin = new System.Windows.Forms.Padding(0);
            this.m_LabelSource.Name = "m_LabelSource";
            this.m_LabelSource.Size = new System.Drawing.Size(84, 13);
            this.m_LabelSource.TabIndex = 0;
            this.m_LabelSource.Text = "News Source :";
            // 
            // CFrmAlertHistoryNews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 299);
            this.Controls.Add(this.m_GrpAlertHistory);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CFrmAlertHistoryNews";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "News Alert History";
            this.Load += new System.EventHandler(this.FrmAlertHistoryNews_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmAlertHistoryNews_FormClosing);
            this.Activated += new System.EventHandler(this.CFrmAlertHistoryNews_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmAlertHistoryNews_KeyDown);
            this.m_GrpAlertHistory.ResumeLayout(false);
            this.m_GrpAlertHistory.PerformLayout();
            this.m_PanelGridview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewAlert)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox m_GrpAlertHistory;
        private FennoRel.CTickerPlantComboBox m_ComboBoxExchange;
        private FennoRel.CTickerPlantLabel m_LabelSource;
        private System.Windows.Forms.Panel m_PanelGridview;
        private FennoRel.DataGridViewControl m_DataGridViewAlert;
    }
}
