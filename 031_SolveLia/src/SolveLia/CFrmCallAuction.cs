using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Call Auction (issue 37: no file held it; the main program opens it from the equities menu beside the
    /// market statistics windows). It asks the data web service for the call auction report of the exchange picked
    /// (TERMINAL_EQ_CALL_AUCTION, the cash market) through GetWebServiceDataEvent, as the other equity report windows
    /// do, shows the reply's first table in the grid and asks again each refresh period.
    /// </summary>
    public partial class CFrmCallAuction : frmUIBaseAsync
    {
        private const string TERMINAL_FILE_NAME_CALL_AUCTION = "CFrmCallAuction.cs";
        private const string WINDOW_TITLE = "Equity - Call Auction";
        // The cash market of the two exchanges (the instrument type of their cash segment, as the other equity
        // report windows ask for it).
        private const int EQUITY_CASH_INSTRUMENT = 1;

        private tagInfoFeedRequestStructure m_stRequestStructure;
        private DataSet m_objDataSet = new DataSet();
        private CUserPrivilegesInfo m_objUserPrivilegesInfo;

        private Panel m_PanelHeader;
        private ComboBox m_TPComboBoxExchange;
        private DataGridView m_dgvGridView;
        private System.Windows.Forms.Timer m_objRefreshTimer;

        public CFrmCallAuction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The user's privileges, handed by the main program before the window is shown; they decide which
        /// exchanges the combo offers.
        /// </summary>
        public CUserPrivilegesInfo UserPrivilegesObject
        {
            get { return m_objUserPrivilegesInfo; }
            set { m_objUserPrivilegesInfo = value; }
        }

        public static string GetCallAuctionString()
        {
            return CTerminalConstants.TERMINAL_CALL_AUCTION_STRING;
        }

        public string GetWindowName()
        {
            return GetCallAuctionString();
        }

        private void CFrmCallAuction_Load(object sender, EventArgs e)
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
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CALL_AUCTION, "CFrmCallAuction_Load()", ex.Message, 1);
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
        /// Builds the report request for the exchange picked (the whole list: last update time -1, as the other
        /// equity reports ask first) and starts the async load, which raises GetWebServiceDataEvent.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                m_objRefreshTimer.Stop();
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQ_CALL_AUCTION);
                m_stRequestStructure.l_nSegmentId = CUIFunctions.GetSegmentIdForString(m_TPComboBoxExchange.Text);
                m_stRequestStructure.l_nInstrumentType = EQUITY_CASH_INSTRUMENT;
                string l_strFilter = "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_MAX_TIMESTAMP_FOR_REPORTS).ToString() + "=-1|";
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CALL_AUCTION, "FormAndProcessRequest()", ex.Message, 1);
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
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CALL_AUCTION, "CallBackOnMainThread()", ex.Message, 1);
            }
        }

        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            FormAndProcessRequest();
        }

        public void CFrmCallAuction_FormClosed(object sender, FormClosedEventArgs e)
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
            this.Name = "CFrmCallAuction";
            this.Text = WINDOW_TITLE;
            this.Load += new EventHandler(this.CFrmCallAuction_Load);
            this.FormClosed += new FormClosedEventHandler(this.CFrmCallAuction_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
