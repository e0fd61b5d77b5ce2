namespace TickerPlant_UI
{
    partial class CFrmProfileDetails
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmProfileDetails));
            this.m_ButtonCancel = new FennoRel.CTickerPlantButton();
            this.m_ComboBoxProfileName = new FennoRel.CTickerPlantComboBox();
            this.m_ButtonSave = new FennoRel.CTickerPlantButton();
            this.m_LabelProfileName = new FennoRel.CTickerPlantLabel();
            this.m_ProfileDetailtoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ButtonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonCancel.Location = new System.Drawing.Point(109, 33);
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            this.m_ButtonCancel.Size = new System.Drawing.Size(67, 25);
            this.m_ButtonCancel.TabIndex = 3;
            this.m_ButtonCancel.Text = "&Cancel";
            this.m_ProfileDetailtoolTip.SetToolTip(this.m_ButtonCancel, "Cancel");
            this.m_ButtonCancel.UseVisualStyleBackColor = true;
            this.m_ButtonCancel.Click += new System.EventHandler(this.m_ButtonCancel_Click);
            // 
            // m_ComboBoxProfileName
            // 
            this.m_ComboBoxProfileName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxProfileName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxProfileName.FormattingEnabled = true;
            this.m_ComboBoxProfileName.Location = new System.Drawing.Point(96, 6);
            this.m_ComboBoxProfileName.MaxLength = 15;
            this.m_ComboBoxProfileName.Name = "m_ComboBoxProfileName";
            this.m_ComboBoxProfileName.Size = new System.Drawing.Size(113, 21);
            this.m_ComboBoxProfileName.TabIndex = 2;
            this.m_ProfileDetailtoolTip.SetToolTip(this.m_ComboBoxProfileName, "ProfileName");
            this.m_ComboBoxProfileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxProfileName_KeyPress);
            this.m_ComboBoxProfileName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboBoxProfileName_KeyDown);
            this.m_ComboBoxProfileName.TextChanged += new System.EventHandler(this.m_ComboBoxProfileName_TextChanged);
            // 
            // m_ButtonSave
            // 
            this.m_ButtonSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ButtonSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonSave.Location = new System.Drawing.Point(36, 33);
            this.m_ButtonSave.Name = "m_ButtonSave";
            this.m_ButtonSave.Size = new System.Drawing.Size(67, 25);
            this.m_ButtonSave.TabIndex = 1;
            this.m_ButtonSave.Text = "&Save";
            this.m_ProfileDetailtoolTip.SetToolTip(this.m_ButtonSave, "Save");
            this.m_ButtonSave.UseVisualStyleBackColor = true;
            this.m_ButtonSave.Click += new System.EventHandler(this.m_ButtonSave_Click);
            // 
            // m_LabelProfileName
            // 
            this.m_LabelProfileName.AutoSize = true;
            this.m_LabelProfileName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelProfileName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelProfileName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelProfileName.Location = new System.Drawing.Point(3, 9);
            this.m_LabelProfileName.Name = "m_LabelProfileName";
            this.m_LabelProfileName.Size = new System.Drawing.Size(87, 13);
            this.m_LabelProfileName.TabIndex = 1;
            this.m_LabelProfileName.Text = " Profile Name :";
            // 
            // CFrmProfileDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(212, 62);
            this.ControlBox = false;
            this.Controls.Add(this.m_ButtonCancel);
            this.Controls.Add(this.m_ComboBoxProfileName);
            this.Controls.Add(this.m_ButtonSave);
            this.Controls.Add(this.m_LabelProfileName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmProfileDetails";
            this.Text = "Profile";
            this.Load += new System.EventHandler(this.CFrmProfileDetails_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmProfileDetails_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FennoRel.CTickerPlantLabel m_LabelProfileName;
        private FennoRel.CTickerPlantButton m_ButtonSave;
        private FennoRel.CTickerPlantComboBox m_ComboBoxProfileName;
        private FennoRel.CTickerPlantButton m_ButtonCancel;
        private System.Windows.Forms.ToolTip m_ProfileDetailtoolTip;
    }
}
