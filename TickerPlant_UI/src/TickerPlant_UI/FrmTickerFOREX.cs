using System;
using System.IO;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// The FOREX ticker (Tools menu "Ticker Forex", CMDITerminalApp.PlugInInterfaceInitialise.cs): a window of its own, not an MDI child,
    /// that shows the FOREX ticker page the way FrmTickerTV shows the TV page and the main window its ticker page.
    /// The page is TickerForex.html in the start folder (beside the main window's WELNORIXTicker.html; the name is
    /// chosen: no file of the tree names it). Escape closes the window.
    /// </summary>
    public class FrmTickerFOREX : Form
    {
        public const string TERMINAL_TICKER_FOREX_PAGE = "TickerForex.html";

        private System.ComponentModel.IContainer components = null;
        private WebBrowser m_WebBrowserTickerFOREX;

        public FrmTickerFOREX()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_WebBrowserTickerFOREX = new WebBrowser();
            this.SuspendLayout();

            this.m_WebBrowserTickerFOREX.Dock = DockStyle.Fill;
            this.m_WebBrowserTickerFOREX.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_WebBrowserTickerFOREX.Name = "m_WebBrowserTickerFOREX";
            this.m_WebBrowserTickerFOREX.ScriptErrorsSuppressed = true;
            this.m_WebBrowserTickerFOREX.IsWebBrowserContextMenuEnabled = false;
            this.m_WebBrowserTickerFOREX.ScrollBarsEnabled = false;

            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.FrmTickerFOREX_KeyDown);
            this.Load += new EventHandler(this.FrmTickerFOREX_Load);
            this.Icon = CCommonFunctions.GetIcon();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 60);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Controls.Add(this.m_WebBrowserTickerFOREX);
            this.Name = "FrmTickerFOREX";
            this.Text = "Ticker Forex";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private void FrmTickerFOREX_Load(object sender, EventArgs e)
        {
            try
            {
                string l_strPage = Path.Combine(CCommonConstants.TERMINAL_APP_STARTUP_PATH, TERMINAL_TICKER_FOREX_PAGE);
                if (File.Exists(l_strPage))
                {
                    m_WebBrowserTickerFOREX.Navigate(new Uri(Path.GetFullPath(l_strPage)));
                }
                else
                {
                    CErrorLog.WriteLog("FrmTickerFOREX", "FrmTickerFOREX_Load()", l_strPage + " not found.", 1);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("FrmTickerFOREX", "FrmTickerFOREX_Load()", l_objException.Message, 1);
            }
        }

        private void FrmTickerFOREX_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape closes the window; every other key goes to the page.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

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
