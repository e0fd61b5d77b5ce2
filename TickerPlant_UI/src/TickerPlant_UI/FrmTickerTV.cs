/*
 * Opens a fixed-size window filled by a browser control that loads a ticker page. Escape closes
 * the window.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public class FrmTickerTV : Form
    {
        public FrmTickerTV()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_WebBrowserTickerTV = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();

            this.m_WebBrowserTickerTV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_WebBrowserTickerTV.Location = new System.Drawing.Point(0, 0);
            this.m_WebBrowserTickerTV.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_WebBrowserTickerTV.Name = "m_WebBrowserTickerTV";
            this.m_WebBrowserTickerTV.ScriptErrorsSuppressed = true;
            this.m_WebBrowserTickerTV.IsWebBrowserContextMenuEnabled = false;
            Random m_Random = new Random();
            String m_RandomString = m_Random.Next().ToString();
            this.m_WebBrowserTickerTV.Url = new Uri("https://www.feedportal.example/ticker_tv_section.html?Id=" + m_RandomString);
            this.m_WebBrowserTickerTV.Size = new System.Drawing.Size(284, 261);
            this.m_WebBrowserTickerTV.TabIndex = 0;
            this.m_WebBrowserTickerTV.ScrollBarsEnabled = false;
            KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTickerTV_KeyDown);
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Controls.Add(this.m_WebBrowserTickerTV);
            this.Name = "FrmTickerTV";
            this.Text = "Ticker TV";
            this.VerticalScroll.Visible = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activate();
            this.Focus();

            this.ResumeLayout(false);

        }
        /// <summary>
        /// This fires whichever child has focus, because KeyPreview is set in InitializeComponent.
        /// </summary>
        private void FrmTickerTV_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

        }


        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser m_WebBrowserTickerTV;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
