using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Indices - Index Watch (issue 37: no file held it; the main program opens it from Market > Indices beside the
    /// index beta and index chart windows). It asks the data web service for the index watch of the exchange picked
    /// (TERMINAL_INDICES_INDEX_WATCH, on the exchange's cash segment as the index weightage window that details it asks)
    /// through GetWebServiceDataEvent, as the other index report windows do, shows the reply's first table in the grid
    /// and asks again each refresh period.
    /// </summary>
    public partial class CFrmDomesticIndicesIndexWatch : frmUIBaseAsync
    {
        private const string TERMINAL_FILE_NAME_INDEX_WATCH = "CFrmDomesticIndicesIndexWatch.cs";
        private const string WINDOW_TITLE = "Indices - Index Watch";
        // The cash market of the two exchanges, whose indices these are (the instrument type of their cash segment).
        private const int EQUITY_CASH_INSTRUMENT = 1;

        private tagInfoFeedRequestStructure m_stRequestStructure;
        private DataSet m_objDataSet = new DataSet();

        private Panel m_PanelHeader;
        private ComboBox m_TPComboBoxExchange;
        private DataGridView m_dgvGridView;
        private System.Windows.Forms.Timer m_objRefreshTimer;

        public CFrmDomesticIndicesIndexWatch()
        {
            InitializeComponent();
        }

        public static string GetDomesticIndicesIndexWatchString()
        {
            return CTerminalConstants.TERMINAL_INDEX_WATCH_STRING;
        }

        public string GetWindowName()
        {
            return GetDomesticIndicesIndexWatchString();
        }

        private void CFrmDomesticIndicesIndexWatch_Load(object sender, EventArgs e)
        {
            try
            {
                this.Tag = WINDOW_TITLE;
                m_TPComboBoxExchange.Items.Clear();
                foreach (string l_strExchange in new string[] { "BSE", "NSE" })
                {
                    if (CUIFunctions.IsUserPrivilegesAllowed(CUIFunctions.GetSegmentIdForString(l_strExchange), EQUITY_CASH_INSTRUMENT) == 1)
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDEX_WATCH, "CFrmDomesticIndicesIndexWatch_Load()", ex.Message, 1);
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
        /// Builds the index watch request for the exchange picked (its segment in field 1041, as the index weightage
        /// window's request carries it) and starts the async load, which raises GetWebServiceDataEvent.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                m_objRefreshTimer.Stop();
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INDICES_INDEX_WATCH);
                m_stRequestStructure.l_nSegmentId = CUIFunctions.GetSegmentIdForString(m_TPComboBoxExchange.Text);
                m_stRequestStructure.l_nInstrumentType = EQUITY_CASH_INSTRUMENT;
                string l_strFilter = "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_INSTRUMENT_TYPE).ToString() + "=" + m_stRequestStructure.l_nSegmentId.ToString() + "|";
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDEX_WATCH, "FormAndProcessRequest()", ex.Message, 1);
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
                    }
                }
                m_objRefreshTimer.Start();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDEX_WATCH, "CallBackOnMainThread()", ex.Message, 1);
            }
        }

        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            FormAndProcessRequest();
        }

        public void CFrmDomesticIndicesIndexWatch_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// The window's controls, without a designer file: the exchange combo above the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_PanelHeader = new Panel();
            this.m_TPComboBoxExchange = new ComboBox();
            this.m_dgvGridView = new DataGridView();
            this.m_objRefreshTimer = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.SuspendLayout();

            this.m_TPComboBoxExchange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Location = new Point(4, 4);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new Size(90, 21);
            this.m_TPComboBoxExchange.SelectedIndexChanged += new EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);

            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Dock = DockStyle.Top;
            this.m_PanelHeader.Height = 30;
            this.m_PanelHeader.Name = "m_PanelHeader";

            this.m_dgvGridView.AllowUserToAddRows = false;
            this.m_dgvGridView.AllowUserToDeleteRows = false;
            this.m_dgvGridView.ReadOnly = true;
            this.m_dgvGridView.RowHeadersVisible = false;
            this.m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvGridView.Dock = DockStyle.Fill;
            this.m_dgvGridView.Name = "m_dgvGridView";

            this.m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            this.m_objRefreshTimer.Tick += new EventHandler(this.m_objRefreshTimer_Tick);

            this.ClientSize = new Size(640, 400);
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Name = "CFrmDomesticIndicesIndexWatch";
            this.Text = WINDOW_TITLE;
            this.Load += new EventHandler(this.CFrmDomesticIndicesIndexWatch_Load);
            this.FormClosed += new FormClosedEventHandler(this.CFrmDomesticIndicesIndexWatch_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
