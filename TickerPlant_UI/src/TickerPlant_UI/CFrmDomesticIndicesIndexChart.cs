/*
 * Shows an index chart web page inside a form whose own maximize, minimize and restore handling
 * replaces the native window states. The constructor sizes the form from the MDI area and keeps
 * the session id. Load then either starts a runtime-created browser navigating to the chart page
 * with that id, or shows a no-data message. The browser is attached to the form only after its
 * first completed document contains an expected hidden element. The size and location handlers and
 * the WndProc override share the saved normal bounds and the two state flags. The form notifies
 * subscribers through its events on load, activation, maximize, closing and close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TickerPlant_Common;
using System.Collections.Specialized;
using System.Configuration;

namespace TickerPlant_UI
{
    /// <summary>
    /// Window name, bounds and state are exposed through the Get methods further down.
    /// </summary>
    public class CFrmDomesticIndicesIndexChart : System.Windows.Forms.Form, IGeneralUIWindow
    {
        private System.ComponentModel.IContainer components;
        private FennoRel.CTickerPlantLabel m_LabelMessage;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        /// <summary>
        /// Created in Load only when a session id is present, so it stays null otherwise.
        /// </summary>
        private WebBrowser m_objwebIndexChart;

        /// <summary>
        /// Sent to the chart page as the SId query value; null or empty means no browser is
        /// created.
        /// </summary>
        private string m_strSessionId = null;
        #region Ticker MVT Variables

        public static CFrmDomesticIndicesIndexChart m_objFrmDomesticIndicesIndexChart;

        public delegate void UIPictureChange(Object f_objWindow);
        public event UIPictureChange OnUIPictureChangeEvent;

        public delegate void MDIChildrenZOrderChange(Object f_objWindow);
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;

        public delegate void m_objProcessMenuItemWindow(bool f_bActive);
        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow;

        public delegate void m_objProcessMenuItemSaveWorkSpace(Object f_objthis);
        public event m_objProcessMenuItemSaveWorkSpace m_eventProcessMenuItemSaveWorkSpace;
        /// <summary>
        /// Last bounds seen while the form was in its normal state; the maximize toggle and restore
        /// put the form back to these.
        /// </summary>
        System.Drawing.Size m_objRestoreSize;
        System.Drawing.Point m_objLocation;

        public string m_strFormName = "CFrmDomesticIndicesIndexChart";
        /// <summary>
        /// Custom state flags kept by WndProc instead of the native WindowState. The size and
        /// location handlers ignore changes while either flag is set, so maximized or minimized
        /// geometry never overwrites the saved bounds.
        /// </summary>
        private bool m_bMaximize = false;
        private bool m_bMinimize = false;
        public delegate void MaximizeWindow(Object f_objWindow);
        public event MaximizeWindow MaximizeWindowEvent;

        private bool m_bFormMinimizeState;

        public bool FormMinimizeState
        {
            get { return m_bFormMinimizeState; }
            set { m_bFormMinimizeState = value; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The browser is disposed explicitly because it is created at runtime and never
                // tracked by components.
                if (m_objwebIndexChart != null)
                {
                    m_objwebIndexChart.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmDomesticIndicesIndexChart));
            this.m_LabelMessage = new FennoRel.CTickerPlantLabel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.AutoSize = true;
            this.m_LabelMessage.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMessage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelMessage.ForeColor = System.Drawing.Color.Blue;
            this.m_LabelMessage.Location = new System.Drawing.Point(12, 9);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(0, 14);
            this.m_LabelMessage.TabIndex = 0;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(592, 23);
            this.m_PanelLabel.TabIndex = 1;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(592, 20);
            this.m_TxtBoxLabel.TabIndex = 0;
            // 
            // CFrmDomesticIndicesIndexChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(592, 262);
            this.Controls.Add(this.m_PanelLabel);
            this.Controls.Add(this.m_LabelMessage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CFrmDomesticIndicesIndexChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Domestic Indices - Index Chart";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmDomesticIndicesIndexChart_FormClosed);
            this.Activated += new System.EventHandler(this.CFrmDomesticIndicesIndexChart_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmDomesticIndicesIndexChart_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmDomesticIndicesIndexChart_KeyDown);
            this.Load += new System.EventHandler(this.CFrmDomesticIndicesIndexChart_Load);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region Constructor
        public CFrmDomesticIndicesIndexChart(string f_strSessionId)
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                // Width is 45% and height 20% of the MDI size, so an MDI area of 1000 by 800 gives
                // a 450 by 160 form. intLeft and intTop hold these dimensions, not a position, and
                // Convert.ToInt32 rounds halves to even.
                int intWidth = TickerPlant_UI.CUIFunctions.MDISize.Width;
                int intHeight = TickerPlant_UI.CUIFunctions.MDISize.Height;
                int intLeft = System.Convert.ToInt32(intWidth * 0.45);
                int intTop = System.Convert.ToInt32(intHeight * 0.20);
                Size = new System.Drawing.Size(intLeft, intTop);
                m_strSessionId = f_strSessionId;
            }
            catch (Exception ex)
            {
                // Failures are logged and construction still completes, leaving the session id
                // unset if the failure came before its assignment.
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexChart", "CFrmDomesticIndicesIndexChart()", ex.Message, 1);
            }
        }
        #endregion

        private void CFrmDomesticIndicesIndexChart_Load(object sender, EventArgs e)
        {
            try
            {
                // Raised with true so a subscriber can mark this window's menu item; skipped when
                // nobody subscribed.
                if (m_eventProcessMenutItemWindow != null)
                {
                    m_eventProcessMenutItemWindow(true);
                }
                if ((m_strSessionId != null) && (m_strSessionId != ""))
                {
                    // The browser has no parent yet; it becomes visible only in DocumentCompleted,
                    // so a page without the expected element never covers the form.
                    m_objwebIndexChart = new WebBrowser();
                    NameValueCollection objWebAddress = ConfigurationSettings.AppSettings;
                    // The indexer returns null when WebPath is absent, so ToString throws and the
                    // catch logs it, leaving the form without a browser or a message.
                    string l_strURl = objWebAddress["WebPath"].ToString();
                    m_objwebIndexChart.ScrollBarsEnabled = true;
                    m_objwebIndexChart.Dock = DockStyle.Fill;
                    m_objwebIndexChart.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(m_objwebIndexChart_DocumentCompleted);
                    // The address is WebPath followed by /CIndexInteractiveChart.aspx, with
                    // ClientType and SId query parameters.
                    m_objwebIndexChart.Navigate(l_strURl + "/CIndexInteractiveChart.aspx" + "?ClientType=" + CUIConstants.TICKERPLANT_VARIABLE_CLIENTTYPE_TERMINAL + "&SId=" + m_strSessionId);
                }
                else
                {
                    m_LabelMessage.Text = CUIConstants.TICKERPLANT_DATA_NOT_FOUND_MESSAGE;
                }
                // Bounds are captured before the size and location handlers are attached, so the
                // starting restore bounds are the load-time geometry.
                m_objRestoreSize = Size;
                m_objLocation = Location;
                this.LocationChanged += new EventHandler(CFrmDomesticIndicesIndexChart_LocationChanged);
                this.SizeChanged += new EventHandler(CFrmDomesticIndicesIndexChart_SizeChanged);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexChart", "CFrmDomesticIndicesIndexChart_Load()", ex.Message, 1);
            }
        }

        #region Ticker Related Code
        private void CFrmDomesticIndicesIndexChart_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Only normal-state changes are recorded, because while a custom flag is set the
                // geometry is transient and restoring must return to the earlier bounds.
                if (!m_bMaximize && !m_bMinimize)
                {
                    m_objRestoreSize = Size;
                    m_objLocation = Location;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexChart", "CFrmDomesticIndicesIndexChart_SizeChanged()", ex.Message, 1);
            }
        }

        private void CFrmDomesticIndicesIndexChart_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as the size handler, so a move alone also refreshes the saved size.
                if (!m_bMaximize && !m_bMinimize)
                {
                    m_objRestoreSize = Size;
                    m_objLocation = Location;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexChart", "CFrmDomesticIndicesIndexChart_LocationChanged()", ex.Message, 1);
            }
        }

        #endregion Ticker Related Code

        private void m_objwebIndexChart_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

            try
            {
                // The hidden element's presence is the check that the chart page loaded; without
                // it the browser stays detached and the no-data message is shown.
                if (m_objwebIndexChart.Document.GetElementById(CUIConstants.TICKERPLANT_HIDDEN_TEXTBOX_ID) != null)
                {
                    // Setting Parent adds the docked browser to the form's controls, which makes
                    // it visible.
                    m_objwebIndexChart.Parent = this;
                    m_objwebIndexChart.Show();
                    m_objwebIndexChart.Document.Body.SetAttribute("scroll", "auto");
                    m_objwebIndexChart.Document.Body.SetAttribute("bgcolor", "White");
                }
                else
                {
                    m_LabelMessage.Text = CUIConstants.TICKERPLANT_DATA_NOT_FOUND_MESSAGE;
                }
                // Detaching after the first completion means only the first loaded document is
                // checked. Delegate removal matches by target and method, so this new instance
                // unhooks the original.
                m_objwebIndexChart.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(m_objwebIndexChart_DocumentCompleted);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexChart", "m_objwebIndexChart_DocumentCompleted()", ex.Message, 1);
            }
        }

        #region  PERFORM WINDOW ACTIVIATES/RESTORE/MINIMIZE BASED ON MESSAGE

        public string GetWindowName()
        {
            // Same text as the initial m_strFormName value.
            return "CFrmDomesticIndicesIndexChart";
        }

        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return WindowState;
        }
        #endregion PERFORM WINDOW ACTIVIATES/RESTORE/MINIMIZE BASED ON MESSAGE

        private void CFrmDomesticIndicesIndexChart_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Closing runs FormClosing and then FormClosed, so both close events fire.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexChart", "CFrmDomesticIndicesIndexChart_KeyDown()", ex.Message, 1);
            }
        }

        private void CFrmDomesticIndicesIndexChart_Activated(object sender, EventArgs e)
        {
            try
            {              
                OnUIPictureChangeEvent(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexChart", "CFrmDomesticIndicesIndexChart_Activated()", ex.Message, 1);
            }
        }

        private void CFrmDomesticIndicesIndexChart_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Runs after the form has closed and after the z-order event from FormClosing;
                // skipped when nobody subscribed.
                if (m_eventProcessMenuItemSaveWorkSpace != null)
                {
                    m_eventProcessMenuItemSaveWorkSpace(this);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexChart", "CFrmDomesticIndicesIndexChart_FormClosed()", ex.Message, 1);
            }
        }

        private void CFrmDomesticIndicesIndexChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Fires while the form is still open, before the save-workspace event in
                // FormClosed.
                MDIChildrenZOrderChangeEvent(this);                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexChart", "CFrmDomesticIndicesIndexChart_FormClosing()", ex.Message, 1);
            }
        }

        #region FormMinMaxOverride
        /// <summary>
        /// Intercepts WM_SYSCOMMAND to emulate maximize and minimize with the custom flags. Cases
        /// that return skip base.WndProc, so Windows never carries out that command, while cases
        /// that break let the default handling run after the bookkeeping.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                const int WM_SYSCOMMAND = 0x112;
                const int SC_SIZE_LEFT = 0xF001;
                const int SC_SIZE_RIGHT = 0xF002;
                const int SC_SIZE_TOP = 0xF003;
                const int SC_SIZE_TOPLEFT = 0xF004;
                const int SC_SIZE_TOPRIGHT = 0xF005;
                const int SC_SIZE_BOTTOM = 0xF006;
                const int SC_SIZE_BOTTOMLEFT = 0xF007;
                const int SC_SIZE_BOTTOMRIGHT = 0xF008;
                const int SC_DRAGMOVE = 0xF012;
                const int SC_MINIMIZE = 0xF020;
                const int SC_MAXIMIZE = 0xF030;
                const int SC_MAXIMIZE_CAPTION = 0xF032;
                const int SC_RESTORE = 0xF120;
                const int SC_RESTORE_CAPTION = 0xF122;

                if (m.Msg == WM_SYSCOMMAND)
                {
                    switch ((int)m.WParam)
                    {
                        case SC_SIZE_LEFT:
                        case SC_SIZE_RIGHT:
                        case SC_SIZE_TOP:
                        case SC_SIZE_TOPLEFT:
                        case SC_SIZE_TOPRIGHT:
                        case SC_SIZE_BOTTOM:
                        case SC_SIZE_BOTTOMLEFT:
                        case SC_SIZE_BOTTOMRIGHT:
                        case SC_DRAGMOVE:
                            // While maximized, sizing and drag commands are swallowed so the
                            // maximized geometry cannot change. While minimized, they pass through
                            // without touching the saved bounds.
                            if (m_bMaximize)
                            {
                                return;
                            }
                            else if (m_bMinimize)
                            {
                                break;
                            }

                            // In the normal state the bounds are saved as a size or move starts,
                            // and the size and location handlers then keep them current.
                            m_objRestoreSize = Size;
                            m_objLocation = Location;
                            break;

                        // Acts as a toggle. The first press sets the flag and leaves sizing to the
                        // MaximizeWindowEvent subscriber instead of the native maximize; a second
                        // press puts back the saved bounds. For example, a form at 450 by 160 at
                        // (10,10) returns to exactly that after two presses, because the handlers
                        // ignored the maximized geometry.
                        case SC_MAXIMIZE:
                            if (!m_bMaximize)
                            {
                                if (m_bMinimize)
                                {
                                    m_bMinimize = false;
                                }
                                m_bMaximize = true;
                                MaximizeWindowEvent(this);
                            }
                            else
                            {
                                // Size and Location are assigned while m_bMaximize is still true,
                                // so the handlers record no intermediate values; the flag is
                                // cleared only afterwards.
                                Size = m_objRestoreSize;
                                Location = m_objLocation;
                                m_bMaximize = false;
                            }
                            return;

                        // Base handling performs the real minimize. Clearing the maximize flag
                        // makes a later restore return to the saved normal bounds.
                        case SC_MINIMIZE:
                            if (!m_bMinimize)
                            {
                                m_bMinimize = true;
                            }
                            m_bMaximize = false;
                            break;

                        // Unlike SC_MAXIMIZE this only enters the maximized state; a repeat while
                        // maximized is swallowed.
                        case SC_MAXIMIZE_CAPTION:
                            if (!m_bMaximize)
                            {
                                if (m_bMinimize)
                                {
                                    m_bMinimize = false;
                                }
                                m_bMaximize = true;
                                MaximizeWindowEvent(this);
                            }
                            return;

                        // Restore is ignored while the custom maximize is active, so only the
                        // maximize command leaves that state. Otherwise the saved bounds are
                        // applied before base handling restores the window.
                        case SC_RESTORE_CAPTION:
                        case SC_RESTORE:
                            if (m_bMaximize)
                            {
                                return;
                            }
                            m_bMinimize = false;
                            Size = m_objRestoreSize;
                            Location = m_objLocation;
                            break;
                    }
                }
                // Reached for every message except the system commands that returned above.
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                // After a logged exception the message is not passed on to base.WndProc.
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexChart", "WndProc()", ex.Message, 1);
            }
        }
        #endregion FormMinMaxOverride
    }
}
