namespace TickerPlant_UI
{
    partial class CFrmNewsHeadlinesFilterList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmNewsHeadlinesFilterList));
            this.m_GrpBoxHeadlines = new System.Windows.Forms.GroupBox();
            this.Symbol = new System.Windows.Forms.ColumnHeader();
            this.Headline = new System.Windows.Forms.ColumnHeader();
            this.Active = new System.Windows.Forms.ColumnHeader();
            this.m_BtnClose = new FennoRel.CTickerPlantButton();
            this.m_BtnDelete = new FennoRel.CTickerPlantButton();
            this.m_BtnModify = new FennoRel.CTickerPlantButton();
            this.m_ListViewHeadlines = new TickerPlant_UI.CListViewControl();
            this.m_GrpBoxHeadlines.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GrpBoxHeadlines
            // 
            this.m_GrpBoxHeadlines.Controls.Add(this.m_ListViewHeadlines);
            this.m_GrpBoxHeadlines.Controls.Add(this.m_BtnClose);
            this.m_GrpBoxHeadlines.Controls.Add(this.m_BtnDelete);
            this.m_GrpBoxHeadlines.Controls.Add(this.m_BtnModify);
            this.m_GrpBoxHeadlines.Location = new System.Drawing.Point(12, 12);
            this.m_GrpBoxHeadlines.Name = "m_GrpBoxHeadlines";
            this.m_GrpBoxHeadlines.Size = new System.Drawing.Size(551, 251);
            this.m_GrpBoxHeadlines.TabIndex = 1;
            this.m_GrpBoxHeadlines.TabStop = false;
            this.m_GrpBoxHeadlines.Text = "Headlines Filter";
            // 
            // Symbol
            // 
            this.Symbol.Text = "Symbol";
            this.Symbol.Width = 175;
            // 
            // Headline
            // 
            this.Headline.Text = "Headline";
            this.Headline.Width = 300;
            // 
            // Active
            // 
            this.Active.Text = "Active";
            // 
            // m_BtnClose
            // 
            this.m_BtnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnClose.Location = new System.Drawing.Point(473, 211);
            this.m_BtnClose.Name = "m_BtnClose";
            this.m_BtnClose.Size = new System.Drawing.Size(67, 25);
            this.m_BtnClose.TabIndex = 4;
            this.m_BtnClose.Text = "Close";
            this.m_BtnClose.UseVisualStyleBackColor = true;
            this.m_BtnClose.Click += new System.EventHandler(this.m_BtnClose_Click);
            // 
            // m_BtnDelete
            // 
            this.m_BtnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnDelete.Enabled = false;
            this.m_BtnDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnDelete.Location = new System.Drawing.Point(400, 211);
            this.m_BtnDelete.Name = "m_BtnDelete";
            this.m_BtnDelete.Size = new System.Drawing.Size(67, 25);
            this.m_BtnDelete.TabIndex = 3;
            this.m_BtnDelete.Text = "Delete";
            this.m_BtnDelete.UseVisualStyleBackColor = true;
            this.m_BtnDelete.Click += new System.EventHandler(this.m_BtnDelete_Click);
            // 
            // m_BtnModify
            // 
            this.m_BtnModify.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnModify.Enabled = false;
            this.m_BtnModify.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnModify.Location = new System.Drawing.Point(327, 211);
            this.m_BtnModify.Name = "m_BtnModify";
            this.m_BtnModify.Size = new System.Drawing.Size(67, 25);
            this.m_BtnModify.TabIndex = 2;
            this.m_BtnModify.Text = "Modify";
            this.m_BtnModify.UseVisualStyleBackColor = true;
            this.m_BtnModify.Click += new System.EventHandler(this.m_BtnModify_Click);
            // 
            // m_ListViewHeadlines
            // 
            this.m_ListViewHeadlines.AllowColumnReorder = true;
            this.m_ListViewHeadlines.AllowDrop = true;
            this.m_ListViewHeadlines.AllowReorder = true;
            this.m_ListViewHeadlines.AllowRowReorder = true;
            this.m_ListViewHeadlines.BackColor = System.Drawing.Color.White;
            this.m_ListViewHeadlines.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Symbol,
            this.Headline,
            this.Active});
            this.m_ListViewHeadlines.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ListViewHeadlines.ForeColor = System.Drawing.Color.Black;
            this.m_ListViewHeadlines.FullRowSelect = true;
            this.m_ListViewHeadlines.GridLines = true;
            this.m_ListViewHeadlines.Location = new System.Drawing.Point(6, 19);
            this.m_ListViewHeadlines.MultiSelect = false;
            this.m_ListViewHeadlines.Name = "m_ListViewHeadlines";
            this.m_ListViewHeadlines.Size = new System.Drawing.Size(539, 172);
            this.m_ListViewHeadlines.SortedColumn = -1;
            this.m_ListViewHeadlines.TabIndex = 1;
            this.m_ListViewHeadlines.UseCompatibleStateImageBehavior = false;
            this.m_ListViewHeadlines.View = System.Windows.Forms.View.Details;
            this.m_ListViewHeadlines.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_ListViewHeadlines_ItemSelectionChanged);
            // 
            // CFrmNewsHeadlinesFilterList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(577, 272);
            this.Controls.Add(this.m_GrpBoxHeadlines);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmNewsHeadlinesFilterList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "News Headlines Filter";
            this.Load += new System.EventHandler(this.CFrmNewsHeadlinesFilterList_Load);
            this.m_GrpBoxHeadlines.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CListViewControl m_ListViewHeadlines;
        private System.Windows.Forms.GroupBox m_GrpBoxHeadlines;
        private FennoRel.CTickerPlantButton m_BtnClose;
        private FennoRel.CTickerPlantButton m_BtnDelete;
        private FennoRel.CTickerPlantButton m_BtnModify;
        private System.Windows.Forms.ColumnHeader Symbol;
        private System.Windows.Forms.ColumnHeader Headline;
        private System.Windows.Forms.ColumnHeader Active;

    }
}
