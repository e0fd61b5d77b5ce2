// What the report windows that load in the background held in common (the call auction, index watch, mandi composite,
// BPLR, insurance and mutual fund compare and FWD historical windows): a header above a grid (Dock Fill) showing the
// first table of the web service's reply. Each window fills the request (FillRequest); it goes out through the base's
// GetWebServiceDataEvent on the async worker (frmUIBaseAsync), and a window that refreshes asks again each refresh
// period. Unlike CFrmWebServiceGridReport (frmUIBase, asked on Apply) these load in the background, with each its own header.
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public abstract class CFrmWebServiceAsyncGridReport : frmUIBaseAsync
    {
        protected Panel m_PanelHeader = new Panel { Name = "m_PanelHeader" };
        protected ComboBox m_TPComboBoxExchange;
        protected DataGridView m_dgvGridView = new DataGridView { Name = "m_dgvGridView" };
        private System.Windows.Forms.Timer m_objRefreshTimer;
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private DataSet m_objDataSet = new DataSet();
        private readonly string m_strWindowName;
        private string[] m_strExchanges;
        private int m_nExchangeInstrumentType;
        private int m_nHeaderX = 4;

        /// <summary>
        /// The grid; with f_bRefresh a timer asks again each refresh period (stopped while a request is out and on close).
        /// </summary>
        protected CFrmWebServiceAsyncGridReport(string f_strWindowName, string f_strTitle, bool f_bRefresh)
        {
            m_strWindowName = f_strWindowName;
            ((System.ComponentModel.ISupportInitialize)(m_dgvGridView)).BeginInit();
            SuspendLayout();
            m_PanelHeader.Dock = DockStyle.Top;
            m_PanelHeader.Height = 30;
            m_dgvGridView.AllowUserToAddRows = false;
            m_dgvGridView.AllowUserToDeleteRows = false;
            m_dgvGridView.ReadOnly = true;
            m_dgvGridView.RowHeadersVisible = false;
            m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvGridView.Dock = DockStyle.Fill;
            if (f_bRefresh)
            {
                m_objRefreshTimer = new System.Windows.Forms.Timer();
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
                m_objRefreshTimer.Tick += delegate { FormAndProcessRequest(); };
                FormClosed += new FormClosedEventHandler(CFrmWebServiceAsyncGridReport_FormClosed);
            }
            ClientSize = new Size(640, 400);
            Controls.Add(m_dgvGridView);
            Name = GetType().Name;
            Text = f_strTitle;
            Load += new EventHandler(CFrmWebServiceAsyncGridReport_Load);
            ((System.ComponentModel.ISupportInitialize)(m_dgvGridView)).EndInit();
            ResumeLayout(false);
        }

        public string GetWindowName()
        {
            return m_strWindowName;
        }

        /// <summary>
        /// Adds a control to the header, right of the last one (a label sized to its text, a list drop-down only), and
        /// shows the header above the grid.
        /// </summary>
        protected T AddToHeader<T>(T f_objControl, int f_nWidth, string f_strText) where T : Control
        {
            Label l_objLabel = f_objControl as Label;
            if (l_objLabel != null)
            {
                l_objLabel.AutoSize = true;
            }
            else
            {
                f_objControl.Width = f_nWidth;
            }
            if (f_objControl is ComboBox)
            {
                ((ComboBox)(object)f_objControl).DropDownStyle = ComboBoxStyle.DropDownList;
            }
            if (f_strText != null)
            {
                f_objControl.Text = f_strText;
            }
            f_objControl.Location = new Point(m_nHeaderX, l_objLabel != null ? 8 : (f_objControl is Button ? 3 : 4));
            m_nHeaderX += (l_objLabel != null ? l_objLabel.PreferredWidth : f_nWidth) + 6;
            m_PanelHeader.Controls.Add(f_objControl);
            if (!Controls.Contains(m_PanelHeader))
            {
                Controls.Add(m_PanelHeader);
            }
            return f_objControl;
        }

        /// <summary>
        /// Adds the exchange list: on load it offers those of f_strExchanges whose segment (with f_nInstrumentType) the
        /// user's privileges allow, the window's exchange first chosen when offered; a choice asks for its report.
        /// </summary>
        protected void AddExchangeComboBox(string[] f_strExchanges, int f_nInstrumentType)
        {
            m_strExchanges = f_strExchanges;
            m_nExchangeInstrumentType = f_nInstrumentType;
            m_TPComboBoxExchange = AddToHeader(new ComboBox { Name = "m_TPComboBoxExchange" }, 90, null);
            m_TPComboBoxExchange.SelectedIndexChanged += new EventHandler(m_TPComboBoxExchange_SelectedIndexChanged);
        }

        /// <summary>
        /// What the window does on load after the title is kept in Tag; then a window without an exchange list asks for
        /// its report (one with the list asks when an exchange is chosen).
        /// </summary>
        protected virtual void OnReportLoad()
        {
        }

        /// <summary>
        /// Fills the request's message code, segment and instrument type (those of the exchange chosen, where the window
        /// has the list) and returns its filter; null asks nothing.
        /// </summary>
        protected abstract string FillRequest(ref tagInfoFeedRequestStructure f_stRequest);

        /// <summary>What the window takes from a reply once its first table is shown.</summary>
        protected virtual void OnReplyShown(DataSet f_objDataSet)
        {
        }

        private void CFrmWebServiceAsyncGridReport_Load(object sender, EventArgs e)
        {
            try
            {
                this.Tag = Text;
                if (m_TPComboBoxExchange != null)
                {
                    m_TPComboBoxExchange.Items.Clear();
                    foreach (string l_strExchange in m_strExchanges)
                    {
                        if (CUIFunctions.IsUserPrivilegesAllowed(CUIFunctions.GetSegmentIdForString(l_strExchange), m_nExchangeInstrumentType) == 1)
                        {
                            m_TPComboBoxExchange.Items.Add(l_strExchange);
                        }
                    }
                    if (m_TPComboBoxExchange.Items.Count == 0)
                    {
                        return;
                    }
                    if (!string.IsNullOrEmpty(ExchangeName) && m_TPComboBoxExchange.Items.Contains(ExchangeName))
                    {
                        m_TPComboBoxExchange.Text = ExchangeName;
                    }
                    else
                    {
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                }
                OnReportLoad();
                if (m_TPComboBoxExchange == null)
                {
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(Name + ".cs", Name + "_Load()", ex.Message, 1);
            }
        }

        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPComboBoxExchange.Text == "")
            {
                return;
            }
            ExchangeName = m_TPComboBoxExchange.Text;
            FormAndProcessRequest();
        }

        /// <summary>
        /// Builds the window's request and starts the async load, which raises GetWebServiceDataEvent.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                if (m_objRefreshTimer != null)
                {
                    m_objRefreshTimer.Stop();
                }
                tagInfoFeedRequestStructure l_stRequest = new tagInfoFeedRequestStructure();
                l_stRequest.l_btUserId = null;
                l_stRequest.l_btUserKey = null;
                if (m_TPComboBoxExchange != null)
                {
                    l_stRequest.l_nSegmentId = CUIFunctions.GetSegmentIdForString(m_TPComboBoxExchange.Text);
                    l_stRequest.l_nInstrumentType = m_nExchangeInstrumentType;
                }
                string l_strFilter = FillRequest(ref l_stRequest);
                if (l_strFilter == null)
                {
                    return;
                }
                l_stRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
                m_stRequestStructure = l_stRequest;
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(Name + ".cs", "FormAndProcessRequest()", ex.Message, 1);
            }
        }

        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        /// <summary>
        /// Shows the reply's first table and restarts the refresh timer that the request stopped.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet != null && m_objDataSet.Tables.Count != 0)
                    {
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        OnReplyShown(m_objDataSet);
                    }
                }
                if (m_objRefreshTimer != null)
                {
                    m_objRefreshTimer.Start();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(Name + ".cs", "CallBackOnMainThread()", ex.Message, 1);
            }
        }

        /// <summary>Stops the refresh timer (on close, and when the main program closes the window).</summary>
        public void CFrmWebServiceAsyncGridReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }
    }
}
