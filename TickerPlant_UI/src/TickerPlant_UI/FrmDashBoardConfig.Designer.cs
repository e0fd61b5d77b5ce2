namespace TickerPlant_UI
{
    partial class FrmDashBoardConfig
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
            this.m_lblParameter1 = new FennoRel.CTickerPlantLabel();
            this.m_lblParameter2 = new FennoRel.CTickerPlantLabel();
            this.m_lblParameter3 = new FennoRel.CTickerPlantLabel();
            this.m_lblParameter4 = new FennoRel.CTickerPlantLabel();
            this.m_TPTextBoxMovAvg3 = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TPTextBoxMovAvg4 = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TPBtnApply = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxMovAvg1 = new System.Windows.Forms.TextBox();
            this.m_TPTextBoxMovAvg2 = new FennoRel.CLorvaDexTextBoxNumeric();
            this.SuspendLayout();
            // 
            // m_lblParameter1
            // 
            this.m_lblParameter1.AutoSize = true;
            this.m_lblParameter1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblParameter1.Enabled = false;
            this.m_lblParameter1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblParameter1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblParameter1.Location = new System.Drawing.Point(10, 7);
            this.m_lblParameter1.Name = "m_lblParameter1";
            this.m_lblParameter1.Size = new System.Drawing.Size(78, 13);
            this.m_lblParameter1.TabIndex = 20;
            this.m_lblParameter1.Text = "Parameter 1";
            // 
            // m_lblParameter2
            // 
            this.m_lblParameter2.AutoSize = true;
            this.m_lblParameter2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblParameter2.Enabled = false;
            this.m_lblParameter2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblParameter2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblParameter2.Location = new System.Drawing.Point(10, 32);
            this.m_lblParameter2.Name = "m_lblParameter2";
            this.m_lblParameter2.Size = new System.Drawing.Size(78, 13);
            this.m_lblParameter2.TabIndex = 21;
            this.m_lblParameter2.Text = "Parameter 2";
            // 
            // m_lblParameter3
            // 
            this.m_lblParameter3.AutoSize = true;
            this.m_lblParameter3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblParameter3.Enabled = false;
            this.m_lblParameter3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblParameter3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblParameter3.Location = new System.Drawing.Point(10, 55);
            this.m_lblParameter3.Name = "m_lblParameter3";
            this.m_lblParameter3.Size = new System.Drawing.Size(78, 13);
            this.m_lblParameter3.TabIndex = 22;
            this.m_lblParameter3.Text = "Parameter 3";
            // 
            // m_lblParameter4
            // 
            this.m_lblParameter4.AutoSize = true;
            this.m_lblParameter4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblParameter4.Enabled = false;
            this.m_lblParameter4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblParameter4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblParameter4.Location = new System.Drawing.Point(10, 80);
            this.m_lblParameter4.Name = "m_lblParameter4";
            this.m_lblParameter4.Size = new System.Drawing.Size(78, 13);
            this.m_lblParameter4.TabIndex = 23;
            this.m_lblParameter4.Text = "Parameter 4";
            // 
            // m_TPTextBoxMovAvg3
            // 
            this.m_TPTextBoxMovAvg3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxMovAvg3.Enabled = false;
            this.m_TPTextBoxMovAvg3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxMovAvg3.Location = new System.Drawing.Point(104, 53);
            this.m_TPTextBoxMovAvg3.Margin = new System.Windows.Forms.Padding(2);
            this.m_TPTextBoxMovAvg3.MaxLength = 4;
            this.m_TPTextBoxMovAvg3.Name = "m_TPTextBoxMovAvg3";
            this.m_TPTextBoxMovAvg3.Size = new System.Drawing.Size(76, 21);
            this.m_TPTextBoxMovAvg3.TabIndex = 3;
            this.m_TPTextBoxMovAvg3.TextChanged += new System.EventHandler(this.m_TPTextBoxMovAvg3_TextChanged);
            this.m_TPTextBoxMovAvg3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPTextBoxMovAvg3_KeyPress);
            // 
            // m_TPTextBoxMovAvg4
            // 
            this.m_TPTextBoxMovAvg4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxMovAvg4.Enabled = false;
            this.m_TPTextBoxMovAvg4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxMovAvg4.Location = new System.Drawing.Point(104, 78);
            this.m_TPTextBoxMovAvg4.Margin = new System.Windows.Forms.Padding(2);
            this.m_TPTextBoxMovAvg4.MaxLength = 4;
            this.m_TPTextBoxMovAvg4.Name = "m_TPTextBoxMovAvg4";
            this.m_TPTextBoxMovAvg4.Size = new System.Drawing.Size(76, 21);
            this.m_TPTextBoxMovAvg4.TabIndex = 4;
            // 
            // m_TPBtnApply
            // 
            this.m_TPBtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnApply.Location = new System.Drawing.Point(104, 111);
            this.m_TPBtnApply.Name = "m_TPBtnApply";
            this.m_TPBtnApply.Size = new System.Drawing.Size(67, 25);
            this.m_TPBtnApply.TabIndex = 5;
            this.m_TPBtnApply.Text = "Apply";
            this.m_TPBtnApply.UseVisualStyleBackColor = true;
            this.m_TPBtnApply.Click += new System.EventHandler(this.m_TPBtnApply_Click);
            // 
            // m_TPTextBoxMovAvg1
            // 
            this.m_TPTextBoxMovAvg1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxMovAvg1.Enabled = false;
            this.m_TPTextBoxMovAvg1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxMovAvg1.Location = new System.Drawing.Point(104, 5);
            this.m_TPTextBoxMovAvg1.Margin = new System.Windows.Forms.Padding(2);
            this.m_TPTextBoxMovAvg1.MaxLength = 4;
            this.m_TPTextBoxMovAvg1.Name = "m_TPTextBoxMovAvg1";
            this.m_TPTextBoxMovAvg1.Size = new System.Drawing.Size(76, 21);
            this.m_TPTextBoxMovAvg1.TabIndex = 1;
            this.m_TPTextBoxMovAvg1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPTextBoxMovAvg1_KeyPress);
            // 
            // m_TPTextBoxMovAvg2
            // 
            this.m_TPTextBoxMovAvg2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxMovAvg2.Enabled = false;
            this.m_TPTextBoxMovAvg2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxMovAvg2.Location = new System.Drawing.Point(104, 30);
            this.m_TPTextBoxMovAvg2.Margin = new System.Windows.Forms.Padding(2);
            this.m_TPTextBoxMovAvg2.MaxLength = 4;
            this.m_TPTextBoxMovAvg2.Name = "m_TPTextBoxMovAvg2";
            this.m_TPTextBoxMovAvg2.Size = new System.Drawing.Size(76, 21);
            this.m_TPTextBoxMovAvg2.TabIndex = 2;
            // 
            // FrmDashBoardConfig
            // 
            this.AcceptButton = this.m_TPBtnApply;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(217, 148);
            this.Controls.Add(this.m_TPTextBoxMovAvg2);
            this.Controls.Add(this.m_TPTextBoxMovAvg1);
            this.Controls.Add(this.m_TPBtnApply);
            this.Controls.Add(this.m_TPTextBoxMovAvg4);
            this.Controls.Add(this.m_TPTextBoxMovAvg3);
            this.Controls.Add(this.m_lblParameter4);
            this.Controls.Add(this.m_lblParameter3);
            this.Controls.Add(this.m_lblParameter2);
            this.Controls.Add(this.m_lblParameter1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDashBoardConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DashBoard Config";
            this.LocationChanged += new System.EventHandler(this.FrmDashBoardConfig_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDashBoardConfig_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FennoRel.CTickerPlantLabel m_lblParameter1;
        private FennoRel.CTickerPlantLabel m_lblParameter2;
        private FennoRel.CTickerPlantLabel m_lblParameter3;
        private FennoRel.CTickerPlantLabel m_lblParameter4;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxMovAvg3;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxMovAvg4;
        private FennoRel.CTickerPlantButton m_TPBtnApply;
        private System.Windows.Forms.TextBox m_TPTextBoxMovAvg1;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxMovAvg2;
    }
}
