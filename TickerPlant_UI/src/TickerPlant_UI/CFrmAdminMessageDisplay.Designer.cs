namespace TickerPlant_UI
{
    partial class CFrmAdminMessageDisplay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private FennoRel.CTickerPlantButton m_BtnClose;
        private FennoRel.CTickerPlantRichTextBox cTickerPlantRichTextBoxMessage;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmAdminMessageDisplay));
            this.m_BtnClose = new FennoRel.CTickerPlantButton();
            this.cTickerPlantRichTextBoxMessage = new FennoRel.CTickerPlantRichTextBox();
            this.SuspendLayout();
            // 
            // m_BtnClose
            // 
            this.m_BtnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_BtnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnClose.Location = new System.Drawing.Point(97, 80);
            this.m_BtnClose.Name = "m_BtnClose";
            this.m_BtnClose.Size = new System.Drawing.Size(67, 25);
            this.m_BtnClose.TabIndex = 1;
            this.m_BtnClose.Text = "Close";
            this.m_BtnClose.UseVisualStyleBackColor = true;
            this.m_BtnClose.Click += new System.EventHandler(this.m_BtnClose_Click);
            // 
            // cTickerPlantRichTextBoxMessage
            // 
            this.cTickerPlantRichTextBoxMessage.BackColor = System.Drawing.SystemColors.Control;
            this.cTickerPlantRichTextBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cTickerPlantRichTextBoxMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantRichTextBoxMessage.Location = new System.Drawing.Point(13, 12);
            this.cTickerPlantRichTextBoxMessage.Name = "cTickerPlantRichTextBoxMessage";
            this.cTickerPlantRichTextBoxMessage.Size = new System.Drawing.Size(250, 50);
            this.cTickerPlantRichTextBoxMessage.TabIndex = 2;
            this.cTickerPlantRichTextBoxMessage.Text = "";
            // 
            // CFrmAdminMessageDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(276, 110);
            this.Controls.Add(this.cTickerPlantRichTextBoxMessage);
            this.Controls.Add(this.m_BtnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmAdminMessageDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TickerPlant Message";
            this.Load += new System.EventHandler(this.CFrmAdminMessageDisplay_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmAdminMessageDisplay_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
