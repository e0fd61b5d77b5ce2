namespace FennoRel
{
    partial class CTickerPlantPanelSymblSearch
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_btnAssetClasses = new System.Windows.Forms.Button();
            this.m_TxtBoxUniqueSymbol = new System.Windows.Forms.TextBox();
            this.m_ContextMenuAssetClasses = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemAll = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemEquity = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCommodity = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemForex = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemInsurance = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMutualFund = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ListViewSymbolDescr = new System.Windows.Forms.ListView();
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_ContextMenuAssetClasses.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnAssetClasses
            // 
            this.m_btnAssetClasses.BackColor = System.Drawing.SystemColors.Info;
            this.m_btnAssetClasses.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_btnAssetClasses.Image = global::FennoRel.Properties.Resources.buttonDown;
            this.m_btnAssetClasses.Location = new System.Drawing.Point(-1, 4);
            this.m_btnAssetClasses.Name = "m_btnAssetClasses";
            this.m_btnAssetClasses.Size = new System.Drawing.Size(16, 17);
            this.m_btnAssetClasses.TabIndex = 97;
            this.m_btnAssetClasses.TabStop = false;
            this.m_btnAssetClasses.UseVisualStyleBackColor = false;
            // 
            // m_TxtBoxUniqueSymbol
            // 
            this.m_TxtBoxUniqueSymbol.Location = new System.Drawing.Point(18, 2);
            this.m_TxtBoxUniqueSymbol.MaxLength = 40;
            this.m_TxtBoxUniqueSymbol.Name = "m_TxtBoxUniqueSymbol";
            this.m_TxtBoxUniqueSymbol.Size = new System.Drawing.Size(255, 20);
            this.m_TxtBoxUniqueSymbol.TabIndex = 96;
            this.m_TxtBoxUniqueSymbol.Text = "Symbol Search";
            // 
            // m_ContextMenuAssetClasses
            // 
            this.m_ContextMenuAssetClasses.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemAll,
            this.m_ToolStripMenuItemEquity,
            this.m_ToolStripMenuItemCommodity,
            this.m_ToolStripMenuItemForex,
            this.m_ToolStripMenuItemInsurance,
            this.m_ToolStripMenuItemMutualFund});
            this.m_ContextMenuAssetClasses.Name = "m_ContextMenuAssetClasses";
            this.m_ContextMenuAssetClasses.Size = new System.Drawing.Size(153, 158);
            // 
            // m_ToolStripMenuItemAll
            // 
            this.m_ToolStripMenuItemAll.CheckOnClick = true;
            this.m_ToolStripMenuItemAll.Name = "m_ToolStripMenuItemAll";
            this.m_ToolStripMenuItemAll.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemAll.Text = "ALL";
            // 
            // m_ToolStripMenuItemEquity
            // 
            this.m_ToolStripMenuItemEquity.CheckOnClick = true;
            this.m_ToolStripMenuItemEquity.Name = "m_ToolStripMenuItemEquity";
            this.m_ToolStripMenuItemEquity.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemEquity.Text = "Equity";
            // 
            // m_ToolStripMenuItemCommodity
            // 
            this.m_ToolStripMenuItemCommodity.CheckOnClick = true;
            this.m_ToolStripMenuItemCommodity.Name = "m_ToolStripMenuItemCommodity";
            this.m_ToolStripMenuItemCommodity.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemCommodity.Text = "Cmdty";
            // 
            // m_ToolStripMenuItemForex
            // 
            this.m_ToolStripMenuItemForex.CheckOnClick = true;
            this.m_ToolStripMenuItemForex.Name = "m_ToolStripMenuItemForex";
            this.m_ToolStripMenuItemForex.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemForex.Text = "FX";
            this.m_ToolStripMenuItemForex.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemForex_CheckedChanged);
            // 
            // m_ToolStripMenuItemInsurance
            // 
            this.m_ToolStripMenuItemInsurance.CheckOnClick = true;
            this.m_ToolStripMenuItemInsurance.Name = "m_ToolStripMenuItemInsurance";
            this.m_ToolStripMenuItemInsurance.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemInsurance.Text = "Insurance";
            this.m_ToolStripMenuItemInsurance.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemInsurance_CheckedChanged);
            // 
            // m_ToolStripMenuItemMutualFund
            // 
            this.m_ToolStripMenuItemMutualFund.CheckOnClick = true;
            this.m_ToolStripMenuItemMutualFund.Name = "m_ToolStripMenuItemMutualFund";
            this.m_ToolStripMenuItemMutualFund.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMutualFund.Text = "MF";
            this.m_ToolStripMenuItemMutualFund.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemMutualFund_CheckedChanged);
            // 
            // m_ListViewSymbolDescr
            // 
            this.m_ListViewSymbolDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.m_ListViewSymbolDescr.FullRowSelect = true;
            this.m_ListViewSymbolDescr.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_ListViewSymbolDescr.Location = new System.Drawing.Point(18, 22);
            this.m_ListViewSymbolDescr.MaximumSize = new System.Drawing.Size(500, 162);
            this.m_ListViewSymbolDescr.MultiSelect = false;
            this.m_ListViewSymbolDescr.Name = "m_ListViewSymbolDescr";
            this.m_ListViewSymbolDescr.ShowItemToolTips = true;
            this.m_ListViewSymbolDescr.Size = new System.Drawing.Size(255, 17);
            this.m_ListViewSymbolDescr.TabIndex = 98;
            this.m_ListViewSymbolDescr.UseCompatibleStateImageBehavior = false;
            this.m_ListViewSymbolDescr.View = System.Windows.Forms.View.Details;
            this.m_ListViewSymbolDescr.Visible = false;
            // 
            // m_ImageList
            // 
            this.m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_ImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // CTickerPlantPanelSymblSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_btnAssetClasses);
            this.Controls.Add(this.m_TxtBoxUniqueSymbol);
            this.Controls.Add(this.m_ListViewSymbolDescr);
            this.Name = "CTickerPlantPanelSymblSearch";
            this.Size = new System.Drawing.Size(401, 44);
            this.m_ContextMenuAssetClasses.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button m_btnAssetClasses;
        private System.Windows.Forms.TextBox m_TxtBoxUniqueSymbol;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuAssetClasses;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemAll;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemEquity;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCommodity;
        private System.Windows.Forms.ListView m_ListViewSymbolDescr;
        private System.Windows.Forms.ImageList m_ImageList;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemForex;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemInsurance;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMutualFund;
    }
}
