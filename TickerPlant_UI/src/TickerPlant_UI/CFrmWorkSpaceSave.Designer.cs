namespace TickerPlant_UI
{
    partial class CFrmWorkSpaceSave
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmWorkSpaceSave));
            this.m_TxtWorkSpaceName = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_BtnCancelWorkSpace = new FennoRel.CTickerPlantButton();
            this.m_BtnSaveWorkSpace = new FennoRel.CTickerPlantButton();
            this.m_LblWorkSpaceName = new FennoRel.CTickerPlantLabel();
            this.m_GrpBoxWorkSpace = new System.Windows.Forms.GroupBox();
            this.m_GrpBoxWorkSpace.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TxtWorkSpaceName
            // 
            this.m_TxtWorkSpaceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtWorkSpaceName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtWorkSpaceName.Location = new System.Drawing.Point(125, 11);
            this.m_TxtWorkSpaceName.Name = "m_TxtWorkSpaceName";
            this.m_TxtWorkSpaceName.Size = new System.Drawing.Size(147, 21);
            this.m_TxtWorkSpaceName.TabIndex = 0;
            this.m_TxtWorkSpaceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtWorkSpaceName_KeyPress);
            this.m_TxtWorkSpaceName.TextChanged += new System.EventHandler(this.m_TxtWorkSpaceName_TextChanged);
            this.m_TxtWorkSpaceName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtWorkSpaceName_KeyDown);
            // 
            // m_BtnCancelWorkSpace
            // 
            this.m_BtnCancelWorkSpace.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCancelWorkSpace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancelWorkSpace.Location = new System.Drawing.Point(144, 44);
            this.m_BtnCancelWorkSpace.Name = "m_BtnCancelWorkSpace";
            this.m_BtnCancelWorkSpace.Size = new System.Drawing.Size(82, 25);
            this.m_BtnCancelWorkSpace.TabIndex = 2;
            this.m_BtnCancelWorkSpace.Text = "Cancel";
            this.m_BtnCancelWorkSpace.UseVisualStyleBackColor = true;
            this.m_BtnCancelWorkSpace.Click += new System.EventHandler(this.m_BtnCancelWorkSpace_Click);
            // 
            // m_BtnSaveWorkSpace
            // 
            this.m_BtnSaveWorkSpace.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSaveWorkSpace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSaveWorkSpace.Location = new System.Drawing.Point(57, 44);
            this.m_BtnSaveWorkSpace.Name = "m_BtnSaveWorkSpace";
            this.m_BtnSaveWorkSpace.Size = new System.Drawing.Size(82, 25);
            this.m_BtnSaveWorkSpace.TabIndex = 1;
            this.m_BtnSaveWorkSpace.Text = "Save";
            this.m_BtnSaveWorkSpace.UseVisualStyleBackColor = true;
            this.m_BtnSaveWorkSpace.Click += new System.EventHandler(this.m_BtnSaveWorkSpace_Click);
            // 
            // m_LblWorkSpaceName
            // 
            this.m_LblWorkSpaceName.AutoSize = true;
            this.m_LblWorkSpaceName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblWorkSpaceName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblWorkSpaceName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblWorkSpaceName.Location = new System.Drawing.Point(6, 13);
            this.m_LblWorkSpaceName.Name = "m_LblWorkSpaceName";
            this.m_LblWorkSpaceName.Size = new System.Drawing.Size(109, 13);
            this.m_LblWorkSpaceName.TabIndex = 1;
            this.m_LblWorkSpaceName.Text = "WorkSpace Name:";
            // 
            // m_GrpBoxWorkSpace
            // 
            this.m_GrpBoxWorkSpace.Controls.Add(this.m_TxtWorkSpaceName);
            this.m_GrpBoxWorkSpace.Controls.Add(this.m_LblWorkSpaceName);
            this.m_GrpBoxWorkSpace.Controls.Add(this.m_BtnCancelWorkSpace);
            this.m_GrpBoxWorkSpace.Controls.Add(this.m_BtnSaveWorkSpace);
            this.m_GrpBoxWorkSpace.Location = new System.Drawing.Point(1, -3);
            this.m_GrpBoxWorkSpace.Name = "m_GrpBoxWorkSpace";
            this.m_GrpBoxWorkSpace.Size = new System.Drawing.Size(282, 78);
            this.m_GrpBoxWorkSpace.TabIndex = 3;
            this.m_GrpBoxWorkSpace.TabStop = false;
            // 
            // CFrmWorkSpaceSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 76);
            this.Controls.Add(this.m_GrpBoxWorkSpace);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CFrmWorkSpaceSave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WorkSpace";
            this.Load += new System.EventHandler(this.CFrmWorkSpaceSave_Load);
            this.m_GrpBoxWorkSpace.ResumeLayout(false);
            this.m_GrpBoxWorkSpace.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private FennoRel.CTickerPlantLabel m_LblWorkSpaceName;
        private FennoRel.CTickerPlantButton m_BtnSaveWorkSpace;
        private FennoRel.CTickerPlantButton m_BtnCancelWorkSpace;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TxtWorkSpaceName;
        private System.Windows.Forms.GroupBox m_GrpBoxWorkSpace;
    }
}
