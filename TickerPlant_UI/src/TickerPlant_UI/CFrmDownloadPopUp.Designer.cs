namespace TickerPlant_UI
{
    partial class CFrmDownloadPopUp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmDownloadPopUp));
            this.m_LabelDownloadStatus = new FennoRel.CTickerPlantLabel();
            this.m_ProgressBarDownloadStatus = new System.Windows.Forms.ProgressBar();
            this.m_BtnCancel = new FennoRel.CTickerPlantButton();
            this.SuspendLayout();
            // 
            // m_LabelDownloadStatus
            // 
            this.m_LabelDownloadStatus.AutoSize = true;
            this.m_LabelDownloadStatus.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDownloadStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDownloadStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelDownloadStatus.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_LabelDownloadStatus.Location = new System.Drawing.Point(12, 42);
            this.m_LabelDownloadStatus.Name = "m_LabelDownloadStatus";
            this.m_LabelDownloadStatus.Size = new System.Drawing.Size(182, 13);
            this.m_LabelDownloadStatus.TabIndex = 0;
            this.m_LabelDownloadStatus.Text = "Downloading files from Server..";
            // 
            // m_ProgressBarDownloadStatus
            // 
            this.m_ProgressBarDownloadStatus.Location = new System.Drawing.Point(12, 72);
            this.m_ProgressBarDownloadStatus.Name = "m_ProgressBarDownloadStatus";
            this.m_ProgressBarDownloadStatus.Size = new System.Drawing.Size(300, 10);
            this.m_ProgressBarDownloadStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.m_ProgressBarDownloadStatus.TabIndex = 1;
            this.m_ProgressBarDownloadStatus.Click += new System.EventHandler(this.m_ProgressBarDownloadStatus_Click);
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancel.Location = new System.Drawing.Point(318, 65);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(67, 25);
            this.m_BtnCancel.TabIndex = 2;
            this.m_BtnCancel.Text = "Cancel";
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // CFrmDownloadPopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TickerPlant_UI.Properties.Resources.ini5;
            this.ClientSize = new System.Drawing.Size(397, 100);
            this.ControlBox = false;
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_ProgressBarDownloadStatus);
            this.Controls.Add(this.m_LabelDownloadStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmDownloadPopUp";
            this.Text = "Downloading Masters...";
            this.Load += new System.EventHandler(this.FrmDownloadPopUp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FennoRel.CTickerPlantLabel m_LabelDownloadStatus;
        private System.Windows.Forms.ProgressBar m_ProgressBarDownloadStatus;
        private FennoRel.CTickerPlantButton m_BtnCancel;
    }
}
