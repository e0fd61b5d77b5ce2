namespace TickerPlant_UI
{
    partial class FrmChartCustomTimeSettings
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.m_CkhListBoxDaysToIgnor = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_LabelChartStartTime = new FennoRel.CTickerPlantLabel();
            this.m_LabelChartEndTime = new FennoRel.CTickerPlantLabel();
            this.m_LabelChartDaysToIgnore = new FennoRel.CTickerPlantLabel();
            this.m_LabelDaysSelectedText = new FennoRel.CTickerPlantLabel();
            this.m_TxtBoxChartStartTime = new System.Windows.Forms.TextBox();
            this.m_TxtBoxChartEndTime = new System.Windows.Forms.TextBox();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_BtnCancel = new FennoRel.CTickerPlantButton();
            this.m_chkboxUseDefaults = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // m_CkhListBoxDaysToIgnor
            // 
            this.m_CkhListBoxDaysToIgnor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_CkhListBoxDaysToIgnor.FormattingEnabled = true;
            this.m_CkhListBoxDaysToIgnor.Location = new System.Drawing.Point(79, 56);
            this.m_CkhListBoxDaysToIgnor.Name = "m_CkhListBoxDaysToIgnor";
            this.m_CkhListBoxDaysToIgnor.Size = new System.Drawing.Size(111, 21);
            this.m_CkhListBoxDaysToIgnor.MaxDropDownItems = 10;
            this.m_CkhListBoxDaysToIgnor.DisplayMember = "Name";
            this.m_CkhListBoxDaysToIgnor.TabIndex = 32;
            this.m_CkhListBoxDaysToIgnor.Text = "--Select--";
            this.m_CkhListBoxDaysToIgnor.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_CkhListBoxDaysToIgnor_CheckStateChanged);
            // 
            // m_LabelChartStartTime
            // 
            this.m_LabelChartStartTime.AutoSize = true;
            this.m_LabelChartStartTime.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelChartStartTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelChartStartTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelChartStartTime.Location = new System.Drawing.Point(4, 33);
            this.m_LabelChartStartTime.Name = "m_LabelChartStartTime";
            this.m_LabelChartStartTime.Size = new System.Drawing.Size(63, 13);
            this.m_LabelChartStartTime.TabIndex = 33;
            this.m_LabelChartStartTime.Text = "Start Time :";
            // 
            // m_LabelChartEndTime
            // 
            this.m_LabelChartEndTime.AutoSize = true;
            this.m_LabelChartEndTime.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelChartEndTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelChartEndTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelChartEndTime.Location = new System.Drawing.Point(133, 33);
            this.m_LabelChartEndTime.Name = "m_LabelChartEndTime";
            this.m_LabelChartEndTime.Size = new System.Drawing.Size(57, 13);
            this.m_LabelChartEndTime.TabIndex = 34;
            this.m_LabelChartEndTime.Text = "End Time :";
            // 
            // m_LabelChartDaysToIgnore
            // 
            this.m_LabelChartDaysToIgnore.AutoSize = true;
            this.m_LabelChartDaysToIgnore.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelChartDaysToIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelChartDaysToIgnore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelChartDaysToIgnore.Location = new System.Drawing.Point(4, 61);
            this.m_LabelChartDaysToIgnore.Name = "m_LabelChartDaysToIgnore";
            this.m_LabelChartDaysToIgnore.Size = new System.Drawing.Size(73, 13);
            this.m_LabelChartDaysToIgnore.TabIndex = 35;
            this.m_LabelChartDaysToIgnore.Text = "Ignore Days :";
            // 
            // m_LabelDaysSelectedText
            // 
            this.m_LabelDaysSelectedText.AutoSize = true;
            this.m_LabelDaysSelectedText.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDaysSelectedText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDaysSelectedText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelDaysSelectedText.Location = new System.Drawing.Point(76, 80);
            this.m_LabelDaysSelectedText.Name = "m_LabelDaysSelectedText";
            this.m_LabelDaysSelectedText.Size = new System.Drawing.Size(23, 13);
            this.m_LabelDaysSelectedText.TabIndex = 39;
            this.m_LabelDaysSelectedText.Text = "()";
            // 
            // m_TxtBoxChartStartTime
            // 
            this.m_TxtBoxChartStartTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxChartStartTime.Location = new System.Drawing.Point(79, 30);
            this.m_TxtBoxChartStartTime.MaxLength = 5;
            this.m_TxtBoxChartStartTime.Name = "m_TxtBoxChartStartTime";
            this.m_TxtBoxChartStartTime.Size = new System.Drawing.Size(35, 20);
            this.m_TxtBoxChartStartTime.TabIndex = 40;
            this.m_TxtBoxChartStartTime.Text = "00:00";
            this.m_TxtBoxChartStartTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxChartStartTime_KeyPress);
            // 
            // m_TxtBoxChartEndTime
            // 
            this.m_TxtBoxChartEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxChartEndTime.Location = new System.Drawing.Point(202, 30);
            this.m_TxtBoxChartEndTime.MaxLength = 5;
            this.m_TxtBoxChartEndTime.Name = "m_TxtBoxChartEndTime";
            this.m_TxtBoxChartEndTime.Size = new System.Drawing.Size(35, 20);
            this.m_TxtBoxChartEndTime.TabIndex = 41;
            this.m_TxtBoxChartEndTime.Text = "00:00";
            this.m_TxtBoxChartEndTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxChartEndTime_KeyPress);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(59, 101);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(67, 25);
            this.m_BtnApply.TabIndex = 42;
            this.m_BtnApply.Text = "&Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnOK_Click);
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnCancel.Location = new System.Drawing.Point(139, 101);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(67, 25);
            this.m_BtnCancel.TabIndex = 43;
            this.m_BtnCancel.Text = "&Cancel";
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_chkboxUseDefaults
            // 
            this.m_chkboxUseDefaults.AutoSize = true;
            this.m_chkboxUseDefaults.Location = new System.Drawing.Point(7, 11);
            this.m_chkboxUseDefaults.Name = "m_chkboxUseDefaults";
            this.m_chkboxUseDefaults.Size = new System.Drawing.Size(141, 17);
            this.m_chkboxUseDefaults.TabIndex = 44;
            this.m_chkboxUseDefaults.Text = "Use Preference Settings";
            this.m_chkboxUseDefaults.UseVisualStyleBackColor = true;
            this.m_chkboxUseDefaults.CheckedChanged += new System.EventHandler(this.m_chkboxUseDefaults_CheckedChanged);
            // 
            // FrmChartCustomTimeSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(267, 132);
            this.Controls.Add(this.m_chkboxUseDefaults);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_BtnApply);
            this.Controls.Add(this.m_TxtBoxChartEndTime);
            this.Controls.Add(this.m_TxtBoxChartStartTime);
            this.Controls.Add(this.m_LabelDaysSelectedText);
            this.Controls.Add(this.m_LabelChartDaysToIgnore);
            this.Controls.Add(this.m_LabelChartEndTime);
            this.Controls.Add(this.m_LabelChartStartTime);
            this.Controls.Add(this.m_CkhListBoxDaysToIgnor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChartCustomTimeSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chart Time Settings (IST)";
            this.Load += new System.EventHandler(this.FrmChartCustomTimeSettings_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmChartCustomTimeSettings_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.HelpProvider helpProvider1;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_CkhListBoxDaysToIgnor;
        private FennoRel.CTickerPlantLabel m_LabelChartStartTime;
        private FennoRel.CTickerPlantLabel m_LabelChartEndTime;
        private FennoRel.CTickerPlantLabel m_LabelChartDaysToIgnore;
        private FennoRel.CTickerPlantLabel m_LabelDaysSelectedText;
        private System.Windows.Forms.TextBox m_TxtBoxChartStartTime;
        private System.Windows.Forms.TextBox m_TxtBoxChartEndTime;
        private FennoRel.CTickerPlantButton m_BtnApply;
        private FennoRel.CTickerPlantButton m_BtnCancel;
        private System.Windows.Forms.CheckBox m_chkboxUseDefaults;
        private System.Windows.Forms.GroupBox m_GrpBoxChartTime;
    }
}
