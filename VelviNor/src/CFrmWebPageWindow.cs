// What the page windows the main program opens (the expired contract
// chart, the content curve and the compare curve) share with the select chart (CFrmSelectChart): the events the main
// program attaches by their own delegate types (z-order on close and on activate, the Window menu), AddPanel and
// RemovePanel (the worksheet switch takes the page off the window and puts it back), and a web page whose elements the
// main program calls (PushVisibilityStatus, "0" hidden and "1" shown). The page is written by the window itself (the
// chart pages of the select chart are not in the repository): each named element gets the functions callers invoke.
// Below the page, a grid (Dock Fill) shows the window's data.
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace VelviNor
{
    public abstract class CFrmWebPageWindow : frmUIBase, IGeneralUIWindow
    {
        public delegate void MDIChildrenZOrderChange(object f_objWindow);
        public delegate void UIPictureChange(object f_objWindow);
        public delegate void m_objProcessMenuItemWindow(bool f_bActive);

        /// <summary>Raised when the window closes (the main program drops it from its z-order and feeds).</summary>
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;
        /// <summary>Raised when the window is activated (the main program brings it to the top of its z-order).</summary>
        public event UIPictureChange OnUIPictureChangeEvent;
        /// <summary>Raised with true when the window opens and false when it closes (the Window menu's items).</summary>
        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow;

        protected Panel m_panelForPage;
        protected WebBrowser m_objWebBrowserPage;
        protected DataGridView m_dgvGridView;
        protected Panel m_PanelHeader;
        private readonly string m_strWindowName;
        private bool m_bClosingRaised;

        protected CFrmWebPageWindow(string f_strWindowName)
        {
            m_strWindowName = f_strWindowName;
            InitializePageComponent();
            Name = f_strWindowName;
        }

        private void InitializePageComponent()
        {
            m_PanelHeader = new Panel();
            m_panelForPage = new Panel();
            m_objWebBrowserPage = new WebBrowser();
            m_dgvGridView = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)m_dgvGridView).BeginInit();
            SuspendLayout();

            m_PanelHeader.Dock = DockStyle.Top;
            m_PanelHeader.Height = 30;

            m_objWebBrowserPage.Dock = DockStyle.Top;
            m_objWebBrowserPage.Height = 90;
            m_objWebBrowserPage.ScriptErrorsSuppressed = true;
            m_objWebBrowserPage.AllowWebBrowserDrop = false;

            m_dgvGridView.Dock = DockStyle.Fill;
            m_dgvGridView.ReadOnly = true;
            m_dgvGridView.AllowUserToAddRows = false;
            m_dgvGridView.AllowUserToDeleteRows = false;
            m_dgvGridView.RowHeadersVisible = false;
            m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            m_panelForPage.Dock = DockStyle.Fill;
            m_panelForPage.Controls.Add(m_dgvGridView);
            m_panelForPage.Controls.Add(m_objWebBrowserPage);

            Controls.Add(m_panelForPage);
            Controls.Add(m_PanelHeader);
            ClientSize = new Size(720, 380);
            Load += new EventHandler(CFrmWebPageWindow_Load);
            Activated += new EventHandler(CFrmWebPageWindow_Activated);
            FormClosing += new FormClosingEventHandler(CFrmWebPageWindow_FormClosing);
            ((System.ComponentModel.ISupportInitialize)m_dgvGridView).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Writes the page: a div with id "Chart" holding the window's own element (f_strElementId, unless it is
        /// "Chart" itself) with f_strBody inside. Each of the two elements gets PushVisibilityStatus(status), which
        /// hides the element on "0" and shows it otherwise and returns the status, plus the functions f_strScript
        /// adds (it may use the variable e, the element, inside attach).
        /// </summary>
        protected void WritePage(string f_strElementId, string f_strBody, string f_strScript)
        {
            StringBuilder l_objPage = new StringBuilder();
            l_objPage.Append("<html><head><script type=\"text/javascript\">\n");
            l_objPage.Append("function attach(id){ var e = document.getElementById(id); if (!e) return;\n");
            l_objPage.Append(" e.PushVisibilityStatus = function(s){ e.style.visibility = (String(s) == \"0\") ? \"hidden\" : \"visible\"; return String(s); };\n");
            l_objPage.Append(f_strScript ?? "");
            l_objPage.Append("}\n</script></head><body style=\"margin:2px;font-family:Arial;font-size:9pt\" onload=\"attach('Chart');");
            if (f_strElementId != "Chart")
            {
                l_objPage.Append("attach('" + f_strElementId + "');");
            }
            l_objPage.Append("\"><div id=\"Chart\">");
            if (f_strElementId != "Chart")
            {
                l_objPage.Append("<div id=\"" + f_strElementId + "\">" + f_strBody + "</div>");
            }
            else
            {
                l_objPage.Append(f_strBody);
            }
            l_objPage.Append("</div></body></html>");
            m_objWebBrowserPage.DocumentText = l_objPage.ToString();
        }

        /// <summary>Text made safe to stand in the page.</summary>
        protected static string HtmlText(string f_strText)
        {
            return System.Net.WebUtility.HtmlEncode(f_strText ?? "");
        }

        // Add Controls on Form
        public void AddPanel()
        {
            SuspendLayout();
            if (!Controls.Contains(m_panelForPage))
            {
                Controls.Add(m_panelForPage);
                m_panelForPage.BringToFront();
            }
            ResumeLayout(false);
        }

        // Remove Controls from Form
        public void RemovePanel()
        {
            SuspendLayout();
            Controls.Remove(m_panelForPage);
            ResumeLayout(false);
        }

        /// <summary>Brings the window to the top of the main program's z-order (its activation, as the select chart's).</summary>
        protected void RaiseUIPictureChange()
        {
            if (OnUIPictureChangeEvent != null)
            {
                OnUIPictureChangeEvent(this);
            }
        }

        private void CFrmWebPageWindow_Load(object sender, EventArgs e)
        {
            if (m_eventProcessMenutItemWindow != null)
            {
                m_eventProcessMenutItemWindow(true);
            }
        }

        private void CFrmWebPageWindow_Activated(object sender, EventArgs e)
        {
            RaiseUIPictureChange();
        }

        private void CFrmWebPageWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseWindow();
        }

        /// <summary>
        /// The window's closing work, once (the main program's close path calls the window's closing handler and
        /// then closes it): the main program drops it from its z-order and the Window menu is updated.
        /// </summary>
        protected void CloseWindow()
        {
            if (m_bClosingRaised)
            {
                return;
            }
            m_bClosingRaised = true;
            if (MDIChildrenZOrderChangeEvent != null)
            {
                MDIChildrenZOrderChangeEvent(this);
            }
            if (m_eventProcessMenutItemWindow != null)
            {
                m_eventProcessMenutItemWindow(false);
            }
        }

        public string GetWindowName()
        {
            return m_strWindowName;
        }

        public Rectangle GetWindowRectangle()
        {
            return Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return WindowState;
        }
    }
}
