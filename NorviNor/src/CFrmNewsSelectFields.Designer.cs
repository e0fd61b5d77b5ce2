namespace NorviNor
{
    partial class CFrmNewsSelectFields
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmNewsSelectFields));
            this.m_ListViewSelectFields = new TickerPlant_UI.CListViewControl();
            this.m_ChkboxSelectFields = new FennoRel.CTickerPlantCheckBox();
            this.m_BtnCancel = new FennoRel.CTickerPlantButton();
            this.m_BtnOk = new FennoRel.CTickerPlantButton();
            this.m_LabelDetails = new FennoRel.CTickerPlantLabel();
            this.SuspendLayout();
            // 
            // m_ListViewSelectFields
            // 
            this.m_ListViewSelectFields.AllowColumnReorder = true;
            this.m_ListViewSelectFields.AllowDrop = true;
            this.m_ListViewSelectFields.AllowReorder = true;
            this.m_ListViewSelectFields.AllowRowReorder = true;
            this.m_ListViewSelectFields.BackColor = System.Drawing.SystemColors.Control;
            this.m_ListViewSelectFields.CheckBoxes = true;
            this.m_ListViewSelectFields.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ListViewSelectFields.ForeColor = System.Drawing.Color.Black;
            this.m_ListViewSelectFields.FullRowSelect = true;
            this.m_ListViewSelectFields.GridLines = true;
            this.m_ListViewSelectFields.Location = new System.Drawing.Point(2, 25);
            this.m_ListViewSelectFields.MultiSelect = false;
            this.m_ListViewSelectFields.Name = "m_ListViewSelectFields";
            this.m_ListViewSelectFields.Size = new System.Drawing.Size(194, 184);
            this.m_ListViewSelectFields.SortedColumn = -1;
            this.m_ListViewSelectFields.TabIndex = 4;
            this.m_ListViewSelectFields.UseCompatibleStateImageBehavior = false;
            this.m_ListViewSelectFields.View = System.Windows.Forms.View.Details;
            this.m_ListViewSelectFields.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.m_ListViewSelectFields_ItemChecked);
            // 
            // m_ChkboxSelectFields
            // 
            this.m_ChkboxSelectFields.AutoSize = true;
            this.m_ChkboxSelectFields.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkboxSelectFields.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkboxSelectFields.Location = new System.Drawing.Point(121, 215);
            this.m_ChkboxSelectFields.Name = "m_ChkboxSelectFields";
            this.m_ChkboxSelectFields.Size = new System.Drawing.Size(75, 17);
            this.m_ChkboxSelectFields.TabIndex = 3;
            this.m_ChkboxSelectFields.Text = "Select All";
            this.m_ChkboxSelectFields.UseVisualStyleBackColor = true;
            this.m_ChkboxSelectFields.CheckedChanged += new System.EventHandler(this.m_ChkboxSelectFields_CheckedChanged);
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancel.Location = new System.Drawing.Point(137, 239);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(55, 22);
            this.m_BtnCancel.TabIndex = 2;
            this.m_BtnCancel.Text = "Cancel";
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_BtnOk
            // 
            this.m_BtnOk.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnOk.Location = new System.Drawing.Point(72, 240);
            this.m_BtnOk.Name = "m_BtnOk";
            this.m_BtnOk.Size = new System.Drawing.Size(55, 22);
            this.m_BtnOk.TabIndex = 1;
            this.m_BtnOk.Text = "OK";
            this.m_BtnOk.UseVisualStyleBackColor = true;
            this.m_BtnOk.Click += new System.EventHandler(this.m_BtnOk_Click);
            // 
            // m_LabelDetails
            // 
            this.m_LabelDetails.AutoSize = true;
            this.m_LabelDetails.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDetails.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelDetails.Location = new System.Drawing.Point(12, 9);
            this.m_LabelDetails.Name = "m_LabelDetails";
            this.m_LabelDetails.Size = new System.Drawing.Size(134, 13);
            this.m_LabelDetails.TabIndex = 0;
            this.m_LabelDetails.Text = "Select Fields for NewsBuzz";
            // 
            // CFrmNewsSelectFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(198, 266);
            this.Controls.Add(this.m_ListViewSelectFields);
            this.Controls.Add(this.m_ChkboxSelectFields);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_BtnOk);
            this.Controls.Add(this.m_LabelDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmNewsSelectFields";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select News Fields";
            this.Load += new System.EventHandler(this.CFrmNewsSelectFields_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FennoRel.CTickerPlantLabel m_LabelDetails;
        private FennoRel.CTickerPlantButton m_BtnOk;
        private FennoRel.CTickerPlantButton m_BtnCancel;
        private FennoRel.CTickerPlantCheckBox m_ChkboxSelectFields;
        private TickerPlant_UI.CListViewControl m_ListViewSelectFields;
    }
}
