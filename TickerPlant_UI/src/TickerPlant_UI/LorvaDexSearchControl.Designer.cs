namespace TickerPlant_UI
{
    partial class LorvaDexSearchControl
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
            this.m_TextBoxSrchSymbol = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_ChkBoxFilteration = new FennoRel.CTickerPlantCheckBox();
            this.m_BtnGO = new FennoRel.CTickerPlantButton();
            this.SuspendLayout();
            // 
            // m_TextBoxSrchSymbol
            // 
            this.m_TextBoxSrchSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSrchSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxSrchSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSrchSymbol.Location = new System.Drawing.Point(23, 3);
            this.m_TextBoxSrchSymbol.MaxLength = 10;
            this.m_TextBoxSrchSymbol.Name = "m_TextBoxSrchSymbol";
            this.m_TextBoxSrchSymbol.Size = new System.Drawing.Size(191, 21);
            this.m_TextBoxSrchSymbol.TabIndex = 0;
            this.m_TextBoxSrchSymbol.Text = "SEARCH COMPANY";
            this.m_TextBoxSrchSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TextBoxSrchSymbol_KeyDown);
            // 
            // m_ChkBoxFilteration
            // 
            this.m_ChkBoxFilteration.AutoSize = true;
            this.m_ChkBoxFilteration.Checked = true;
            this.m_ChkBoxFilteration.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkBoxFilteration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxFilteration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkBoxFilteration.Location = new System.Drawing.Point(5, 8);
            this.m_ChkBoxFilteration.Name = "m_ChkBoxFilteration";
            this.m_ChkBoxFilteration.Size = new System.Drawing.Size(12, 11);
            this.m_ChkBoxFilteration.TabIndex = 2;
            this.m_ChkBoxFilteration.UseVisualStyleBackColor = true;
            // 
            // m_BtnGO
            // 
            this.m_BtnGO.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnGO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnGO.Location = new System.Drawing.Point(219, 3);
            this.m_BtnGO.Name = "m_BtnGO";
            this.m_BtnGO.Size = new System.Drawing.Size(32, 21);
            this.m_BtnGO.TabIndex = 1;
            this.m_BtnGO.Text = "Go";
            this.m_BtnGO.UseVisualStyleBackColor = false;
            this.m_BtnGO.Click += new System.EventHandler(this.m_BtnGO_Click);
            // 
            // LorvaDexSearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_TextBoxSrchSymbol);
            this.Controls.Add(this.m_ChkBoxFilteration);
            this.Controls.Add(this.m_BtnGO);
            this.Name = "LorvaDexSearchControl";
            this.Size = new System.Drawing.Size(257, 28);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FennoRel.CLorvaDexTextBoxCaps m_TextBoxSrchSymbol;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxFilteration;
        private FennoRel.CTickerPlantButton m_BtnGO;
    }
}
