namespace TickerPlant_UI
{
    partial class CFrmTermsAndConditions
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelTop;
        private System.Windows.Forms.Panel m_Panel;
        private System.Windows.Forms.CheckBox m_CheckBoxIAgree;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.RichTextBox m_richTextBoxTermsAndConditions;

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
            this.m_PanelTop = new System.Windows.Forms.Panel();
            this.m_Panel = new System.Windows.Forms.Panel();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_CheckBoxIAgree = new System.Windows.Forms.CheckBox();
            this.m_richTextBoxTermsAndConditions = new System.Windows.Forms.RichTextBox();
            this.m_PanelTop.SuspendLayout();
            this.m_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelTop
            // 
            this.m_PanelTop.Controls.Add(this.m_richTextBoxTermsAndConditions);
            this.m_PanelTop.Controls.Add(this.m_Panel);
            this.m_PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelTop.Location = new System.Drawing.Point(0, 0);
            this.m_PanelTop.Name = "m_PanelTop";
            this.m_PanelTop.Size = new System.Drawing.Size(287, 418);
            this.m_PanelTop.TabIndex = 0;
            // 
            // m_Panel
            // 
            this.m_Panel.Controls.Add(this.m_btnOk);
            this.m_Panel.Controls.Add(this.m_CheckBoxIAgree);
            this.m_Panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_Panel.Location = new System.Drawing.Point(0, 348);
            this.m_Panel.Name = "m_Panel";
            this.m_Panel.Size = new System.Drawing.Size(287, 70);
            this.m_Panel.TabIndex = 1;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Location = new System.Drawing.Point(474, 9);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 1;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            this.m_btnOk.Enabled = false;
            // 
            // m_CheckBoxIAgree
            // 
            this.m_CheckBoxIAgree.AutoSize = true;
            this.m_CheckBoxIAgree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_CheckBoxIAgree.Location = new System.Drawing.Point(12, 13);
            this.m_CheckBoxIAgree.Name = "m_CheckBoxIAgree";
            this.m_CheckBoxIAgree.Size = new System.Drawing.Size(67, 17);
            this.m_CheckBoxIAgree.TabIndex = 0;
            this.m_CheckBoxIAgree.Text = "I Agree";
            this.m_CheckBoxIAgree.UseVisualStyleBackColor = true;
            this.m_CheckBoxIAgree.CheckedChanged += new System.EventHandler(this.m_CheckBoxIAgree_CheckedChanged);
            // 
            // m_richTextBoxTermsAndConditions
            // 
            this.m_richTextBoxTermsAndConditions.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_richTextBoxTermsAndConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_richTextBoxTermsAndConditions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_richTextBoxTermsAndConditions.Location = new System.Drawing.Point(0, 0);
            this.m_richTextBoxTermsAndConditions.Name = "m_richTextBoxTermsAndConditions";
            this.m_richTextBoxTermsAndConditions.ReadOnly = true;
            this.m_richTextBoxTermsAndConditions.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.m_richTextBoxTermsAndConditions.Size = new System.Drawing.Size(287, 348);
            this.m_richTextBoxTermsAndConditions.TabIndex = 2;
            this.m_richTextBoxTermsAndConditions.Text = "";
            this.m_richTextBoxTermsAndConditions.ShortcutsEnabled = false;
            this.m_richTextBoxTermsAndConditions.Cursor = System.Windows.Forms.Cursors.Arrow;
            // 
            // CFrmTermsAndConditions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 393);
            this.Controls.Add(this.m_PanelTop);
            this.Name = "CFrmTermsAndConditions";
            this.Text = "Terms And Conditions";
            this.Load += new System.EventHandler(this.CFrmTermsAndConditions_Load);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmTermsAndConditions_FormClosed);
            this.m_PanelTop.ResumeLayout(false);
            this.m_Panel.ResumeLayout(false);
            this.m_Panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
