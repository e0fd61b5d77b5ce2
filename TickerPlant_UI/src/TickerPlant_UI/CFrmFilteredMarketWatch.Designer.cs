namespace TickerPlant_UI
{
    partial class CFrmFilteredMarketWatch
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmFilteredMarketWatch));
            this.m_FilteredMarketWatchtoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_BtnModify = new FennoRel.CTickerPlantButton();
            this.m_BtnCancel = new FennoRel.CTickerPlantButton();
            this.m_ListBoxProfileName = new FennoRel.CLorvaDexListBox();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.SuspendLayout();
            // 
            // m_BtnModify
            // 
            this.m_BtnModify.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnModify.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnModify.Location = new System.Drawing.Point(161, 90);
            this.m_BtnModify.Name = "m_BtnModify";
            this.m_BtnModify.Size = new System.Drawing.Size(70, 25);
            this.m_BtnModify.TabIndex = 5;
            this.m_BtnModify.Text = "&Modify";
            this.m_FilteredMarketWatchtoolTip.SetToolTip(this.m_BtnModify, "Modify");
            this.m_BtnModify.UseVisualStyleBackColor = false;
            this.m_BtnModify.Click += new System.EventHandler(this.m_BtnModify_Click);
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancel.Location = new System.Drawing.Point(161, 121);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(70, 27);
            this.m_BtnCancel.TabIndex = 6;
            this.m_BtnCancel.Text = "&Cancel";
            this.m_FilteredMarketWatchtoolTip.SetToolTip(this.m_BtnCancel, "Cancel");
            this.m_BtnCancel.UseVisualStyleBackColor = false;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_ListBoxProfileName
            // 
            this.m_ListBoxProfileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListBoxProfileName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ListBoxProfileName.FormattingEnabled = true;
            this.m_ListBoxProfileName.Location = new System.Drawing.Point(10, 9);
            this.m_ListBoxProfileName.Name = "m_ListBoxProfileName";
            this.m_ListBoxProfileName.Size = new System.Drawing.Size(145, 184);
            this.m_ListBoxProfileName.Sorted = true;
            this.m_ListBoxProfileName.TabIndex = 0;
            this.m_FilteredMarketWatchtoolTip.SetToolTip(this.m_ListBoxProfileName, "Profile");
            this.m_ListBoxProfileName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_ListBoxProfileName_MouseDoubleClick);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(161, 57);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(70, 27);
            this.m_BtnApply.TabIndex = 4;
            this.m_BtnApply.Text = "&Apply";
            this.m_FilteredMarketWatchtoolTip.SetToolTip(this.m_BtnApply, "Apply");
            this.m_BtnApply.UseVisualStyleBackColor = false;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnOK_Click);
            // 
            // CFrmFilteredMarketWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(238, 205);
            this.Controls.Add(this.m_BtnModify);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_ListBoxProfileName);
            this.Controls.Add(this.m_BtnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmFilteredMarketWatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Market Watch Profile";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmFilteredMarketWatch_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmFilteredMarketWatch_KeyDown);
            this.Load += new System.EventHandler(this.CFrmFilteredMarketWatch_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private FennoRel.CLorvaDexListBox m_ListBoxProfileName;
        private FennoRel.CTickerPlantButton m_BtnApply;
        private FennoRel.CTickerPlantButton m_BtnCancel;
        private FennoRel.CTickerPlantButton m_BtnModify;
        private System.Windows.Forms.ToolTip m_FilteredMarketWatchtoolTip;
    }
}
