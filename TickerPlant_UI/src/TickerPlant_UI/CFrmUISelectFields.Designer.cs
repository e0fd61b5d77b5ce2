namespace TickerPlant_UI
{
    partial class CFrmUISelectFields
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmUISelectFields));
            this.m_ChkBoxSelectAll = new FennoRel.CTickerPlantCheckBox();
            this.m_BtnCancel = new FennoRel.CTickerPlantButton();
            this.m_BtnOk = new FennoRel.CTickerPlantButton();
            this.m_LabelDescription = new FennoRel.CTickerPlantLabel();
            this.m_TPCheckBoxSetAsDefault = new FennoRel.CTickerPlantCheckBox();
            this.m_ListViewColumns = new TickerPlant_UI.CListViewControl();
            this.SuspendLayout();
            // 
            // m_ChkBoxSelectAll
            // 
            this.m_ChkBoxSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ChkBoxSelectAll.AutoSize = true;
            this.m_ChkBoxSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxSelectAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkBoxSelectAll.Location = new System.Drawing.Point(211, 244);
            this.m_ChkBoxSelectAll.Name = "m_ChkBoxSelectAll";
            this.m_ChkBoxSelectAll.Size = new System.Drawing.Size(75, 17);
            this.m_ChkBoxSelectAll.TabIndex = 4;
            this.m_ChkBoxSelectAll.Text = "Select &All";
            this.m_ChkBoxSelectAll.UseVisualStyleBackColor = true;
            this.m_ChkBoxSelectAll.CheckedChanged += new System.EventHandler(this.m_ChkBoxSelectAll_CheckedChanged);
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancel.Location = new System.Drawing.Point(223, 262);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(67, 25);
            this.m_BtnCancel.TabIndex = 3;
            this.m_BtnCancel.Text = "&Cancel";
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_BtnOk
            // 
            this.m_BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_BtnOk.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnOk.Location = new System.Drawing.Point(163, 262);
            this.m_BtnOk.Name = "m_BtnOk";
            this.m_BtnOk.Size = new System.Drawing.Size(54, 25);
            this.m_BtnOk.TabIndex = 2;
            this.m_BtnOk.Text = "&OK";
            this.m_BtnOk.UseVisualStyleBackColor = true;
            this.m_BtnOk.Click += new System.EventHandler(this.m_BtnOk_Click);
            // 
            // m_LabelDescription
            // 
            this.m_LabelDescription.AutoSize = true;
            this.m_LabelDescription.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelDescription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDescription.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelDescription.Location = new System.Drawing.Point(13, 4);
            this.m_LabelDescription.Name = "m_LabelDescription";
            this.m_LabelDescription.Size = new System.Drawing.Size(233, 13);
            this.m_LabelDescription.TabIndex = 0;
            this.m_LabelDescription.Text = "Select the fields that will appear on the window";
            // 
            // m_TPCheckBoxSetAsDefault
            // 
            this.m_TPCheckBoxSetAsDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPCheckBoxSetAsDefault.AutoSize = true;
            this.m_TPCheckBoxSetAsDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPCheckBoxSetAsDefault.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPCheckBoxSetAsDefault.Location = new System.Drawing.Point(13, 265);
            this.m_TPCheckBoxSetAsDefault.Name = "m_TPCheckBoxSetAsDefault";
            this.m_TPCheckBoxSetAsDefault.Size = new System.Drawing.Size(103, 17);
            this.m_TPCheckBoxSetAsDefault.TabIndex = 5;
            this.m_TPCheckBoxSetAsDefault.Text = "Set As Default";
            this.m_TPCheckBoxSetAsDefault.UseVisualStyleBackColor = true;
            this.m_TPCheckBoxSetAsDefault.Visible = false;
            // 
            // m_ListViewColumns
            // 
            this.m_ListViewColumns.AllowColumnReorder = true;
            this.m_ListViewColumns.AllowDrop = true;
            this.m_ListViewColumns.AllowReorder = true;
            this.m_ListViewColumns.AllowRowReorder = true;
            this.m_ListViewColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ListViewColumns.BackColor = System.Drawing.SystemColors.Control;
            this.m_ListViewColumns.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_ListViewColumns.CheckBoxes = true;
            this.m_ListViewColumns.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ListViewColumns.ForeColor = System.Drawing.Color.Black;
            this.m_ListViewColumns.FullRowSelect = true;
            this.m_ListViewColumns.GridLines = true;
            this.m_ListViewColumns.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_ListViewColumns.Location = new System.Drawing.Point(13, 28);
            this.m_ListViewColumns.MultiSelect = false;
            this.m_ListViewColumns.Name = "m_ListViewColumns";
            this.m_ListViewColumns.Size = new System.Drawing.Size(276, 210);
            this.m_ListViewColumns.SortedColumn = -1;
            this.m_ListViewColumns.TabIndex = 1;
            this.m_ListViewColumns.UseCompatibleStateImageBehavior = false;
            this.m_ListViewColumns.View = System.Windows.Forms.View.List;
            this.m_ListViewColumns.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.m_ListViewColumns_ItemChecked);
            // 
            // CFrmUISelectFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 292);
            this.Controls.Add(this.m_TPCheckBoxSetAsDefault);
            this.Controls.Add(this.m_ChkBoxSelectAll);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_BtnOk);
            this.Controls.Add(this.m_ListViewColumns);
            this.Controls.Add(this.m_LabelDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmUISelectFields";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Fields";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FennoRel.CTickerPlantLabel m_LabelDescription;
        private TickerPlant_UI.CListViewControl m_ListViewColumns;
        private FennoRel.CTickerPlantButton m_BtnOk;
        private FennoRel.CTickerPlantButton m_BtnCancel;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxSelectAll;
        private FennoRel.CTickerPlantCheckBox m_TPCheckBoxSetAsDefault;
    }
}
