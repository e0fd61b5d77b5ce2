namespace FennoRel
{
    partial class TickerPlantPagingDataGridView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickerPlantPagingDataGridView));
            this.m_panelFooter = new System.Windows.Forms.Panel();
            this.m_TPGroupBox = new System.Windows.Forms.GroupBox();
            this.m_TxtBoxCounter = new System.Windows.Forms.TextBox();
            this.m_dgvGridView = new DataGridViewControl();
            this.m_BtnLastPosition = new CTickerPlantButton();
            this.m_BtnFirstPosition = new CTickerPlantButton();
            this.m_BtnPrevious = new CTickerPlantButton();
            this.m_BtnNext = new CTickerPlantButton();
            this.m_panelFooter.SuspendLayout();
            this.m_TPGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelFooter
            // 
            this.m_panelFooter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_panelFooter.Controls.Add(this.m_TPGroupBox);
            this.m_panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelFooter.Location = new System.Drawing.Point(0, 173);
            this.m_panelFooter.Name = "m_panelFooter";
            this.m_panelFooter.Size = new System.Drawing.Size(476, 30);
            this.m_panelFooter.TabIndex = 14;
            // 
            // m_TPGroupBox
            // 
            this.m_TPGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TPGroupBox.Controls.Add(this.m_BtnLastPosition);
            this.m_TPGroupBox.Controls.Add(this.m_TxtBoxCounter);
            this.m_TPGroupBox.Controls.Add(this.m_BtnFirstPosition);
            this.m_TPGroupBox.Controls.Add(this.m_BtnPrevious);
            this.m_TPGroupBox.Controls.Add(this.m_BtnNext);
            this.m_TPGroupBox.Location = new System.Drawing.Point(253, -2);
            this.m_TPGroupBox.Name = "m_TPGroupBox";
            this.m_TPGroupBox.Size = new System.Drawing.Size(214, 31);
            this.m_TPGroupBox.TabIndex = 75;
            this.m_TPGroupBox.TabStop = false;
            // 
            // m_TxtBoxCounter
            // 
            this.m_TxtBoxCounter.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxCounter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxCounter.Location = new System.Drawing.Point(42, 8);
            this.m_TxtBoxCounter.Name = "m_TxtBoxCounter";
            this.m_TxtBoxCounter.ReadOnly = true;
            this.m_TxtBoxCounter.Size = new System.Drawing.Size(129, 20);
            this.m_TxtBoxCounter.TabIndex = 6;
            this.m_TxtBoxCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(476, 173);
            this.m_dgvGridView.TabIndex = 15;
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLastPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLastPosition.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnLastPosition.Image")));
            this.m_BtnLastPosition.Location = new System.Drawing.Point(191, 8);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(20, 20);
            this.m_BtnLastPosition.TabIndex = 10;
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            this.m_BtnLastPosition.Click += new System.EventHandler(this.m_BtnLastPosition_Click);
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFirstPosition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnFirstPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFirstPosition.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnFirstPosition.Image")));
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(2, 8);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(20, 20);
            this.m_BtnFirstPosition.TabIndex = 7;
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new System.EventHandler(this.m_BtnFirstPosition_Click);
            // 
            // m_BtnPrevious
            // 
            this.m_BtnPrevious.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnPrevious.FlatAppearance.BorderSize = 2;
            this.m_BtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnPrevious.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPrevious.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnPrevious.Image")));
            this.m_BtnPrevious.Location = new System.Drawing.Point(22, 8);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(20, 20);
            this.m_BtnPrevious.TabIndex = 8;
            this.m_BtnPrevious.UseVisualStyleBackColor = true;
            this.m_BtnPrevious.Click += new System.EventHandler(this.m_BtnPrevious_Click);
            // 
            // m_BtnNext
            // 
            this.m_BtnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnNext.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnNext.FlatAppearance.BorderSize = 2;
            this.m_BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnNext.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNext.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnNext.Image")));
            this.m_BtnNext.Location = new System.Drawing.Point(171, 8);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(20, 20);
            this.m_BtnNext.TabIndex = 9;
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
            // 
            // TickerPlantPagingDataGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_panelFooter);
            this.Name = "TickerPlantPagingDataGridView";
            this.Size = new System.Drawing.Size(476, 203);
            this.m_panelFooter.ResumeLayout(false);
            this.m_TPGroupBox.ResumeLayout(false);
            this.m_TPGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Panel m_panelFooter;
        private System.Windows.Forms.GroupBox m_TPGroupBox;
        private CTickerPlantButton m_BtnLastPosition;
        private System.Windows.Forms.TextBox m_TxtBoxCounter;
        private CTickerPlantButton m_BtnFirstPosition;
        private CTickerPlantButton m_BtnPrevious;
        private CTickerPlantButton m_BtnNext;
        public DataGridViewControl m_dgvGridView;
    }
}
