namespace TickerPlant_UI
{
    partial class CFrmIntialize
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
            this.m_ProgressBar = new System.Windows.Forms.ProgressBar();
            this.m_LabelIntilialze = new System.Windows.Forms.Label();
            this.m_LabelConnect = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_ProgressBar
            // 
            this.m_ProgressBar.BackColor = System.Drawing.Color.Gainsboro;
            this.m_ProgressBar.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.m_ProgressBar.ForeColor = System.Drawing.SystemColors.Desktop;
            this.m_ProgressBar.Location = new System.Drawing.Point(13, 106);
            this.m_ProgressBar.Name = "m_ProgressBar";
            this.m_ProgressBar.Size = new System.Drawing.Size(378, 10);
            this.m_ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.m_ProgressBar.TabIndex = 0;
            // 
            // m_LabelIntilialze
            // 
            this.m_LabelIntilialze.AutoSize = true;
            this.m_LabelIntilialze.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelIntilialze.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.m_LabelIntilialze.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelIntilialze.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_LabelIntilialze.Location = new System.Drawing.Point(13, 62);
            this.m_LabelIntilialze.Name = "m_LabelIntilialze";
            this.m_LabelIntilialze.Size = new System.Drawing.Size(105, 13);
            this.m_LabelIntilialze.TabIndex = 1;
            this.m_LabelIntilialze.Text = "Initializing ............";
            // 
            // m_LabelConnect
            // 
            this.m_LabelConnect.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.m_LabelConnect.AutoSize = true;
            this.m_LabelConnect.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelConnect.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.m_LabelConnect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelConnect.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_LabelConnect.Location = new System.Drawing.Point(13, 83);
            this.m_LabelConnect.Name = "m_LabelConnect";
            this.m_LabelConnect.Size = new System.Drawing.Size(131, 13);
            this.m_LabelConnect.TabIndex = 3;
            this.m_LabelConnect.Text = "Connecting to  server ";
            // 
            // CFrmIntialize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BackgroundImage = global::TickerPlant_UI.Properties.Resources.ini5;
            this.ClientSize = new System.Drawing.Size(407, 128);
            this.Controls.Add(this.m_LabelConnect);
            this.Controls.Add(this.m_LabelIntilialze);
            this.Controls.Add(this.m_ProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmIntialize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Intialize";
            this.Load += new System.EventHandler(this.FrmIntialize_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ProgressBar m_ProgressBar;
        private System.Windows.Forms.Label m_LabelIntilialze;
        public System.Windows.Forms.Label m_LabelConnect;
    }
}
