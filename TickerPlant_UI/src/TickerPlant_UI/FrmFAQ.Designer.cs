namespace TickerPlant_UI
{
    partial class FrmFAQ
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.WebBrowser m_objWebBrouser;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmReleaseNote));
            this.m_objWebBrouser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // m_objWebBrouser
            // 
            this.m_objWebBrouser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_objWebBrouser.Location = new System.Drawing.Point(0, 0);
            this.m_objWebBrouser.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_objWebBrouser.Name = "m_objWebBrouser";
            this.m_objWebBrouser.Size = new System.Drawing.Size(593, 466);
            this.m_objWebBrouser.TabIndex = 11;
            // 
            // FrmFAQ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(593, 466);
            this.Controls.Add(this.m_objWebBrouser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmFAQ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FAQ";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFAQ_KeyDown);
            this.Load += new System.EventHandler(this.FrmFAQ_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
