/*
 * Shows a finance breakup web page for one code and session inside an embedded browser on a
 * fixed-size child form. The constructor stores the request values, and Load builds the browser
 * and the page URL from the "WebPath" app setting. It navigates only when the finance value is
 * "10"; otherwise it just sets the form height. When the page finishes loading, a hidden element
 * on it decides whether the browser is attached and shown or a not-found message appears.
 * Activating and closing the form raise events that pass the form to subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using System.Collections.Specialized;
using System.Configuration;

namespace TickerPlant_UI
{
    /// <summary>
    /// Reports its name, bounds and state through IGeneralUIWindow so a host can track it among
    /// other windows.
    /// </summary>
    public class CFrmFinanceChildWindow : System.Windows.Forms.Form, IGeneralUIWindow
    {
        private System.ComponentModel.IContainer components;
        private FennoRel.CTickerPlantLabel m_LabelMessage;

        /// <summary>
        /// Stays 0 when the constructor gets an empty code string, and is sent as the FTCode query
        /// value.
        /// </summary>
        int m_nFTCode;
        string m_strFinValue;
        string m_strSessionId;
        string m_strIndex;
        string m_strSHPDate;

        private System.Windows.Forms.WebBrowser m_objwebFinanceBreakupInfo;
        public delegate void UIPictureChange(object f_objWindow);
        public delegate void MDIChildrenZOrderChange(object f_objWindow);

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_objwebFinanceBreakupInfo != null)
                {
                    m_objwebFinanceBreakupInfo.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmFinanceChildWindow));
            this.m_LabelMessage = new FennoRel.CTickerPlantLabel();
            this.SuspendLayout();
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.AutoSize = true;
            this.m_LabelMessage.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMessage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_LabelMessage.Location = new System.Drawing.Point(3, 3);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(0, 14);
            this.m_LabelMessage.TabIndex = 0;
            // 
            // CFrmFinanceChildWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 373);
            this.Controls.Add(this.m_LabelMessage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(712, 407);
            this.MinimizeBox = false;
            this.Name = "CFrmFinanceChildWindow";
            this.Text = "Finance Window";
            this.Activated += new System.EventHandler(this.CFrmFinanceChildWindow_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmFinanceChildWindow_FormClosing);
            this.Load += new System.EventHandler(this.CFrmFinanceChildWindow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public CFrmFinanceChildWindow(string f_strFTCode, string f_strSessionId, string f_strIndex, string f_strFinValue, string f_strSHPDate)
        {
            InitializeComponent();

            // An empty code skips conversion and leaves the field at 0; any other non-numeric text
            // makes Convert.ToInt32 throw FormatException.
            if (f_strFTCode != "")
            {
                 m_nFTCode = Convert.ToInt32(f_strFTCode);
            }

               m_strSessionId = f_strSessionId;
               m_strIndex = f_strIndex;
               m_strFinValue = f_strFinValue;
               m_strSHPDate = f_strSHPDate;
         }
        private void CFrmFinanceChildWindow_Load(object sender, EventArgs e)
        {
            // The browser is built here rather than in InitializeComponent and is not added to the
            // form yet; DocumentCompleted gives it its Parent.
            m_objwebFinanceBreakupInfo = new System.Windows.Forms.WebBrowser();

            NameValueCollection appSettings = ConfigurationSettings.AppSettings;
            // The "WebPath" key must exist, because a missing key makes the indexer return null
            // and ToString throw.
            string m_strURL = appSettings["WebPath"].ToString();
            m_objwebFinanceBreakupInfo.ScrollBarsEnabled = true;
            m_objwebFinanceBreakupInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            // Subscribing before Navigate makes sure the completion of the first load is caught.
            m_objwebFinanceBreakupInfo.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(m_objwebFinanceBreakupInfo_DocumentCompleted);
            // Only this value triggers navigation. Any other value only sets the height, so the
            // page never loads and the label stays empty.
            if (m_strFinValue == "10")
            {
              
                this.Height = 398;
                // All five constructor values travel as query parameters. For example, FTCode "25"
                // gives FTCode=25, and an empty code gives FTCode=0.
                m_objwebFinanceBreakupInfo.Navigate(m_strURL + "/CCorpFinanceChildWindow.aspx?BreakUp=Show&FinValue=" + m_strFinValue + "&Index=" + m_strIndex + "&FinText=Share Holding Pattern&FTCode=" + m_nFTCode.ToString() + "&ClientType=" + CUIConstants.TICKERPLANT_VARIABLE_CLIENTTYPE_TERMINAL + "&SId=" + m_strSessionId + "&SHPDate=" + m_strSHPDate);
            }
            else
            {

                this.Height = 420;
            }

        }

        private void m_objwebFinanceBreakupInfo_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The page signals that it has data by containing the hidden textbox element. Its
            // absence shows the not-found text instead.
            if (m_objwebFinanceBreakupInfo.Document.GetElementById(CUIConstants.TICKERPLANT_HIDDEN_TEXTBOX_ID) != null)
            {
                if (m_objwebFinanceBreakupInfo.Document.GetElementById(CUIConstants.TICKERPLANT_HIDDEN_TEXTBOX_ID) != null)
                {
                    HtmlElement objHtmlElement;
                    // Stretches the grid container to the full browser width when the page has
                    // one.
                    objHtmlElement = m_objwebFinanceBreakupInfo.Document.GetElementById("m_DivShowGrid");
                    if (objHtmlElement != null)
                    {
                        objHtmlElement.Style = "WIDTH: 100%;";
                    }
                }

                m_LabelMessage.Visible = false;
                // Setting Parent only now keeps a blank browser off the form until content has
                // loaded. With Dock Fill it then covers the client area.
                m_objwebFinanceBreakupInfo.Parent = this;
                m_objwebFinanceBreakupInfo.Show();
            }
            else
            {
                m_LabelMessage.Visible = true;
                m_LabelMessage.Text = CUIConstants.TICKERPLANT_DATA_NOT_FOUND_MESSAGE; 
            }

            // This body styling runs whether or not the hidden element was found.
            m_objwebFinanceBreakupInfo.Document.Body.SetAttribute("scroll", "auto");
            m_objwebFinanceBreakupInfo.Document.Body.Style = "scrollbar-3dlight-color:Transparent;scrollbar-arrow-color:Transparent;scrollbar-base-color:Transparent;scrollbar-darkshadow-color:Transparent;scrollbar-face-color:Transparent;scrollbar-highlight-color:Transparent;scrollbar-shadow-color:Transparent;scrollbar-track-color:Transparent;background-color:White;";
            m_objwebFinanceBreakupInfo.Document.Body.Style = "background-color:white;";
            m_objwebFinanceBreakupInfo.Document.Body.SetAttribute("bgcolor", "White");
        }
        #region IGeneralUIWindow Members

        /// <summary>
        /// Returns the same fixed name for every instance.
        /// </summary>
        public string GetWindowName()
        {
            return ("CFrmFinanceChildWindow");
        }

        public Rectangle GetWindowRectangle()
        {
            return (this.Bounds);
        }

        public FormWindowState GetWindowState()
        {
            return (this.WindowState);
        }

        #endregion
        public event UIPictureChange OnUIPictureChangeEvent;

        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;


        private void CFrmFinanceChildWindow_Activated(object sender, EventArgs e)
        {
            
            // Passes this form so the subscriber knows which child was activated.
            this.OnUIPictureChangeEvent(this);
          
        }

        private void CFrmFinanceChildWindow_FormClosing(object sender, FormClosingEventArgs e)
        {

            
            // Raised while the form is closing and before it is gone, again passing the form
            // itself.
            MDIChildrenZOrderChangeEvent(this);
            
        }
    }
}
