namespace TickerPlant_UI
{
    partial class CFrmAlertDisplay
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmAlertDisplay));
            this.m_BtnClose = new FennoRel.CTickerPlantButton();
            this.m_LabelMessage = new FennoRel.CTickerPlantLabel();
            this.m_LabelSymbolInfo = new FennoRel.CTickerPlantLabel();
            this.m_LabelTime = new FennoRel.CTickerPlantLabel();
            this.SuspendLayout();
            // 
            // m_BtnClose
            // 
            this.m_BtnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_BtnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnClose.Location = new System.Drawing.Point(145, 143);
            this.m_BtnClose.Name = "m_BtnClose";
            this.m_BtnClose.Size = new System.Drawing.Size(57, 25);
            this.m_BtnClose.TabIndex = 3;
            this.m_BtnClose.Text = "Close";
            this.m_BtnClose.UseVisualStyleBackColor = true;
            this.m_BtnClose.Click += new System.EventHandler(this.m_BtnClose_Click);
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.AutoSize = true;
            this.m_LabelMessage.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelMessage.Location = new System.Drawing.Point(14, 54);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(50, 13);
            this.m_LabelMessage.TabIndex = 2;
            this.m_LabelMessage.Text = "Alerts : ";
            // 
            // m_LabelSymbolInfo
            // 
            this.m_LabelSymbolInfo.AutoSize = true;
            this.m_LabelSymbolInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSymbolInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSymbolInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelSymbolInfo.Location = new System.Drawing.Point(14, 32);
            this.m_LabelSymbolInfo.Name = "m_LabelSymbolInfo";
            this.m_LabelSymbolInfo.Size = new System.Drawing.Size(72, 13);
            this.m_LabelSymbolInfo.TabIndex = 1;
            this.m_LabelSymbolInfo.Text = "SymbolInfo";
            // 
            // m_LabelTime
            // 
            this.m_LabelTime.AutoSize = true;
            this.m_LabelTime.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelTime.Location = new System.Drawing.Point(14, 10);
            this.m_LabelTime.Name = "m_LabelTime";
            this.m_LabelTime.Size = new System.Drawing.Size(44, 13);
            this.m_LabelTime.TabIndex = 0;
            this.m_LabelTime.Text = "Time : ";
            // 
            // CFrmAlertDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(340, 171);
            this.Controls.Add(this.m_BtnClose);
            this.Controls.Add(this.m_LabelMessage);
            this.Controls.Add(this.m_LabelSymbolInfo);
            this.Controls.Add(this.m_LabelTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmAlertDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Alert Matched";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmAlertDisplay_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmAlertDisplay_FormClosing);
            this.Load += new System.EventHandler(this.CFrmAlertDisplay_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FennoRel.CTickerPlantLabel m_LabelTime;
        private FennoRel.CTickerPlantLabel m_LabelSymbolInfo;
        private FennoRel.CTickerPlantLabel m_LabelMessage;
        private FennoRel.CTickerPlantButton m_BtnClose;
    }
}
