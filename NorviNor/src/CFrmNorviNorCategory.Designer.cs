namespace NorviNor
{
    partial class CFrmNorviNorCategory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmNorviNorCategory));
            this.m_TreeViewCategory = new System.Windows.Forms.TreeView();
            this.m_TxtBoxCategory = new System.Windows.Forms.TextBox();
            this.m_BtnOk = new FennoRel.CTickerPlantButton();
            this.m_BtnCancel = new FennoRel.CTickerPlantButton();
            this.cLorvaDexLabel1 = new FennoRel.CTickerPlantLabel();
            this.SuspendLayout();
            // 
            // m_TreeViewCategory
            // 
            this.m_TreeViewCategory.CheckBoxes = true;
            this.m_TreeViewCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TreeViewCategory.Location = new System.Drawing.Point(8, 131);
            this.m_TreeViewCategory.Name = "m_TreeViewCategory";
            this.m_TreeViewCategory.Size = new System.Drawing.Size(251, 297);
            this.m_TreeViewCategory.TabIndex = 2;
            this.m_TreeViewCategory.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.m_TreeViewCategory_AfterCheck);
            // 
            // m_TxtBoxCategory
            // 
            this.m_TxtBoxCategory.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxCategory.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxCategory.ForeColor = System.Drawing.Color.Black;
            this.m_TxtBoxCategory.Location = new System.Drawing.Point(8, 26);
            this.m_TxtBoxCategory.MaxLength = 1000;
            this.m_TxtBoxCategory.Multiline = true;
            this.m_TxtBoxCategory.Name = "m_TxtBoxCategory";
            this.m_TxtBoxCategory.ReadOnly = true;
            this.m_TxtBoxCategory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_TxtBoxCategory.Size = new System.Drawing.Size(249, 99);
            this.m_TxtBoxCategory.TabIndex = 5;
            // 
            // m_BtnOk
            // 
            this.m_BtnOk.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnOk.Location = new System.Drawing.Point(122, 434);
            this.m_BtnOk.Name = "m_BtnOk";
            this.m_BtnOk.Size = new System.Drawing.Size(67, 25);
            this.m_BtnOk.TabIndex = 4;
            this.m_BtnOk.Text = "OK";
            this.m_BtnOk.UseVisualStyleBackColor = true;
            this.m_BtnOk.Click += new System.EventHandler(this.m_BtnOk_Click);
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancel.Location = new System.Drawing.Point(195, 434);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(67, 25);
            this.m_BtnCancel.TabIndex = 3;
            this.m_BtnCancel.Text = "Cancel";
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // cLorvaDexLabel1
            // 
            this.cLorvaDexLabel1.AutoSize = true;
            this.cLorvaDexLabel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cLorvaDexLabel1.Location = new System.Drawing.Point(9, 9);
            this.cLorvaDexLabel1.Name = "cLorvaDexLabel1";
            this.cLorvaDexLabel1.Size = new System.Drawing.Size(59, 13);
            this.cLorvaDexLabel1.TabIndex = 0;
            this.cLorvaDexLabel1.Text = "Category";
            // 
            // CFrmNorviNorCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(268, 462);
            this.Controls.Add(this.m_TxtBoxCategory);
            this.Controls.Add(this.m_BtnOk);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_TreeViewCategory);
            this.Controls.Add(this.cLorvaDexLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmNorviNorCategory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TickerNews Category";
            this.Load += new System.EventHandler(this.CFrmNorviNorCategory_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FennoRel.CTickerPlantLabel cLorvaDexLabel1;
        private System.Windows.Forms.TreeView m_TreeViewCategory;
        private FennoRel.CTickerPlantButton m_BtnCancel;
        private FennoRel.CTickerPlantButton m_BtnOk;
        private System.Windows.Forms.TextBox m_TxtBoxCategory;
    }
}
