namespace TickerPlant_UI
{
    partial class CFrmIntradayBulkDealsDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmIntradayBulkDealsDetails));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelSectorName = new System.Windows.Forms.Label();
            this.m_LabelCompanyNameText = new System.Windows.Forms.Label();
            this.m_LabelCompanyName = new System.Windows.Forms.Label();
            this.m_LabelExchangeText = new System.Windows.Forms.Label();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_LabelSectorNameText = new System.Windows.Forms.Label();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_LabelSectorName);
            this.m_PanelHeader.Controls.Add(this.m_LabelCompanyNameText);
            this.m_PanelHeader.Controls.Add(this.m_LabelCompanyName);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchangeText);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_LabelSectorNameText);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(522, 26);
            this.m_PanelHeader.TabIndex = 18;
            // 
            // m_LabelSectorName
            // 
            this.m_LabelSectorName.AutoSize = true;
            this.m_LabelSectorName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSectorName.Location = new System.Drawing.Point(305, 7);
            this.m_LabelSectorName.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelSectorName.Name = "m_LabelSectorName";
            this.m_LabelSectorName.Size = new System.Drawing.Size(75, 13);
            this.m_LabelSectorName.TabIndex = 6;
            this.m_LabelSectorName.Text = "Sector Name :";
            // 
            // m_LabelCompanyNameText
            // 
            this.m_LabelCompanyNameText.AutoSize = true;
            this.m_LabelCompanyNameText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCompanyNameText.Location = new System.Drawing.Point(221, 7);
            this.m_LabelCompanyNameText.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelCompanyNameText.Name = "m_LabelCompanyNameText";
            this.m_LabelCompanyNameText.Size = new System.Drawing.Size(0, 13);
            this.m_LabelCompanyNameText.TabIndex = 5;
            // 
            // m_LabelCompanyName
            // 
            this.m_LabelCompanyName.AutoSize = true;
            this.m_LabelCompanyName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCompanyName.Location = new System.Drawing.Point(129, 7);
            this.m_LabelCompanyName.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelCompanyName.Name = "m_LabelCompanyName";
            this.m_LabelCompanyName.Size = new System.Drawing.Size(89, 13);
            this.m_LabelCompanyName.TabIndex = 4;
            this.m_LabelCompanyName.Text = "Company Name :";
            // 
            // m_LabelExchangeText
            // 
            this.m_LabelExchangeText.AutoSize = true;
            this.m_LabelExchangeText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchangeText.Location = new System.Drawing.Point(63, 7);
            this.m_LabelExchangeText.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExchangeText.Name = "m_LabelExchangeText";
            this.m_LabelExchangeText.Size = new System.Drawing.Size(0, 13);
            this.m_LabelExchangeText.TabIndex = 3;
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchange.Location = new System.Drawing.Point(5, 7);
            this.m_LabelExchange.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(61, 13);
            this.m_LabelExchange.TabIndex = 2;
            this.m_LabelExchange.Text = "Exchange :";
            // 
            // m_LabelSectorNameText
            // 
            this.m_LabelSectorNameText.AutoSize = true;
            this.m_LabelSectorNameText.Location = new System.Drawing.Point(383, 7);
            this.m_LabelSectorNameText.Name = "m_LabelSectorNameText";
            this.m_LabelSectorNameText.Size = new System.Drawing.Size(0, 13);
            this.m_LabelSectorNameText.TabIndex = 1;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 26);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.Size = new System.Drawing.Size(522, 88);
            this.m_dgvGridView.TabIndex = 22;
            // 
            // CFrmIntradayBulkDealsDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 114);
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = true;
            this.MinimizeBox = false;
            this.Name = "CFrmIntradayBulkDealsDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Intraday Bulk Deals Details";
            this.Load += new System.EventHandler(this.CFrmIntradayBulkDealsDetails_Load);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Label m_LabelSectorNameText;
        private System.Windows.Forms.Label m_LabelExchange;
        private System.Windows.Forms.Label m_LabelCompanyNameText;
        private System.Windows.Forms.Label m_LabelCompanyName;
        private System.Windows.Forms.Label m_LabelExchangeText;
        private System.Windows.Forms.Label m_LabelSectorName;
        private System.Windows.Forms.DataGridView m_dgvGridView;
    }
}
