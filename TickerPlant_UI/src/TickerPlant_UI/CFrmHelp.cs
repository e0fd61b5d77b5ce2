/*
 * A Windows Forms window that shows online help in a WebBrowser filling the whole client area. The
 * constructor stores a help code, builds the controls, and then replaces the designer's caption
 * and icon. When the form loads, only code 2 does anything: it retitles the window and, if the
 * HelpPathURL app setting exists, locks down the browser and navigates to that URL. Any exception
 * raised while loading is written to CErrorLog with level 3 instead of being shown to the user.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Configuration;

namespace TickerPlant_UI
{
    public class CFrmHelp : System.Windows.Forms.Form
    {
        #region CONSTANTS
        /// <summary>
        /// Passed as the source-file name to both CErrorLog.WriteLog calls in this form.
        /// </summary>
        public const string TERMINAL_FILE_NAME_LORVADEX_HELP = @"FrmHelp.cs";
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser m_objWebBrowser;

        //Help page URL
        private string m_strHelpPathUrl = "";
        /// <summary>
        /// Read only by the Load handler: 2 opens online help, and any other value leaves the
        /// browser blank.
        /// </summary>
        public int m_nHelpMsgcode;
        /// <summary>
        /// Constructor of "Help" form.
        /// Sets the form's caption and icon.
        /// </summary>
        /// <param name="f_nHelpMsgCode"></param>
        public CFrmHelp(int f_nHelpMsgCode)
        {
            m_nHelpMsgcode = f_nHelpMsgCode;
            InitializeComponent();
            // Set after InitializeComponent so these values overwrite the designer's caption
            // "Ticker MVT™ Help" and its resource icon.
            this.Text= "Ticker MVT™ - Help";
            this.Icon = CCommonFunctions.GetIcon();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmHelp));
            this.m_objWebBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // m_objWebBrowser
            // 
            this.m_objWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_objWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.m_objWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_objWebBrowser.Name = "m_objWebBrowser";
            this.m_objWebBrowser.Size = new System.Drawing.Size(1013, 614);
            this.m_objWebBrowser.TabIndex = 12;
            // 
            // CFrmHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 614);
            this.Controls.Add(this.m_objWebBrowser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CFrmHelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ticker MVT™ Help";
            this.Load += new System.EventHandler(this.CFrmHelp_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the online help page, read from the configuration, in the web browser.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmHelp_Load(object sender, EventArgs e)
        {
            try
            {
                switch (m_nHelpMsgcode)
                {
                    case 2://help with online
                        {
                            try
                            {
                                this.Text = "Ticker MVT™ - Online Help";
                                System.Collections.Specialized.NameValueCollection configurationSettings = System.Configuration.ConfigurationSettings.AppSettings;
                                // If the key is missing, nothing is navigated and nothing is
                                // logged, so the form opens empty.
                                if (configurationSettings["HelpPathURL"] != null)
                                {
                                    // read help path URL from configuration app settings.
                                    m_strHelpPathUrl = CCommonFunctions.ConfigurationSettings("HelpPathURL");
                                    // Turning off shortcuts and the context menu keeps users from
                                    // using browser commands inside the help page.
                                    m_objWebBrowser.WebBrowserShortcutsEnabled = false;
                                    m_objWebBrowser.IsWebBrowserContextMenuEnabled = false;
                                    m_objWebBrowser.Navigate(m_strHelpPathUrl);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors caught here get an " Online Help : " prefix, which sets
                                // them apart from those logged by the outer catch.
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_HELP, "CFrmHelp_Load()", " Online Help : " + ex.Message, 3);
                            }
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_HELP, "CFrmHelp_Load()", exc.Message, 3);
            }
        }
    }
}
