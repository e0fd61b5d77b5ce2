using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Pre-Open Market Statistics (issue 37: no file held it). It asks the data web service for the report (TERMINAL_EQ_PRE_MARKET_STATICTIC_DATA_MSG_CODE) through
    /// GetWebServiceDataEvent and shows the reply in the grid. A portfolio picked in its combo is handed to the
    /// main program (m_eventApplyPorfolioProfile), which fills m_objProfileKeyCollection with the portfolio's
    /// keys (segment|instrument|FT code, CBSEEQMarketPictureInfo.CreateKey); the grid then keeps those rows.
    /// </summary>
    public partial class CFrmEQPreMarketStatistic : frmUIBaseAsync
    {
        public string m_strFormName = "CFrmEQPreMarketStatistic";
        private const string WINDOW_TITLE = "Equity - Pre-Open Market Statistics";
        // The cash market of the two exchanges whose equity reports these are (the instrument type of their cash
        // segment, as CFrmSectorGainers' INT_NSECM_CASH).
        private const int EQUITY_CASH_INSTRUMENT = 1;

        tagInfoFeedRequestStructure m_stRequestStructure;
        DataSet m_objDataSet = new DataSet();
        bool m_bIsLinkEqMarketStatistics = false;
        ToolTip m_objToolTip = new ToolTip();

        private Panel m_PanelHeader;
        private ComboBox m_TPComboBoxExchange;
        private Button m_ButtonLinkUnlink;
        private DataGridView m_dgvGridView;

        private ComboBox m_TPComboBoxPortfolio;
        private const string PORTFOLIO_NONE = "-SELECT-";
        CUserPrivilegesInfo m_objUserPrivilegesInfo;
        bool m_bIsPortfolioApplied = false;
        /// <summary>
        /// The keys of the portfolio applied (key to the portfolio entry's text), filled by the main program.
        /// </summary>
        public Hashtable m_objProfileKeyCollection = new Hashtable();

        public delegate void ApplyPortfolioProfile(CFrmEQPreMarketStatistic f_objMarketStatisticReport, String f_strPortfolioName, ref ArrayList f_objKeyCollection);
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;

        public CUserPrivilegesInfo UserPrivilegesObject
        {
            get { return m_objUserPrivilegesInfo; }
            set { m_objUserPrivilegesInfo = value; }
        }

        public CFrmEQPreMarketStatistic()
        {
            InitializeComponent();
        }

        public static string GetEqMarketStatistics()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_PRE_MARKET_STATISTIC_STRING;
        }

        public string GetWindowName()
        {
            return GetEqMarketStatistics();
        }

        public bool IsLinkEqMarketStatistics
        {
            get { return m_bIsLinkEqMarketStatistics; }
            set { m_bIsLinkEqMarketStatistics = value; }
        }

        /// <summary>
        /// Links the window to the others (or unlinks it) through the base's link events; the button shows what
        /// a click will do next.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bIsLinkEqMarketStatistics == false)
                {
                    m_bIsLinkEqMarketStatistics = true;
                    AttachLinkEvent(this);
                }
                else
                {
                    m_bIsLinkEqMarketStatistics = false;
                    AttachUnLinkEvent(this);
                }
                ShowLinkState();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ButtonLinkUnlink_Click()", ex.Message, 1);
            }
        }

        private void ShowLinkState()
        {
            m_ButtonLinkUnlink.Text = m_bIsLinkEqMarketStatistics ? "Unlink" : "Link";
            m_objToolTip.SetToolTip(m_ButtonLinkUnlink, m_ButtonLinkUnlink.Text);
        }

        private void CFrmEQPreMarketStatistic_Load(object sender, EventArgs e)
        {
            try
            {
                this.Tag = WINDOW_TITLE;
                this.Text = WINDOW_TITLE;
                ShowLinkState();
                FillPortfolioComboBox();
                m_TPComboBoxPortfolio.SelectedIndexChanged += new EventHandler(this.m_TPComboBoxPortfolio_SelectedIndexChanged);
                FillExchangeComboBox();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmEQPreMarketStatistic_Load()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The exchanges whose cash market the user may see (BSE, NSE); the one a workspace saved, else the
        /// first. Selecting one asks for its data.
        /// </summary>
        private void FillExchangeComboBox()
        {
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

        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_TPComboBoxExchange.Text == "")
                {
                    return;
                }
                ExchangeName = m_TPComboBoxExchange.Text;
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Builds the report request for the exchange selected and hands it to the async base, which raises
        /// GetWebServiceDataEvent from ProcessFunctionAsync.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQ_PRE_MARKET_STATICTIC_DATA_MSG_CODE);
                m_stRequestStructure.l_nSegmentId = CUIFunctions.GetSegmentIdForString(m_TPComboBoxExchange.Text);
                m_stRequestStructure.l_nInstrumentType = EQUITY_CASH_INSTRUMENT;
                // The full list (last update time -1), as the other price analysis windows ask for it first.
                string l_strFilter = "|" + ((Int16)FIELDS.FIELD_SORT_STATUS).ToString() + "=" + ((Int16)SORT_FIELD_VALUE.SORT_STATUS_ASCEDING).ToString()
                    + "|" + ((Int16)FIELDS.FIELD_LAST_UPDATE_TIME).ToString() + "=-1|";
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, 1);
            }
        }

        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                this.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        /// <summary>
        /// Shows the reply's first table in the grid.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet != null && m_objDataSet.Tables.Count != 0)
                    {
                        m_dgvGridView.DataSource = FilterByPortfolio(m_objDataSet.Tables[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The portfolios the user saved (the Market Watch portfolio folder, as the main program reads them).
        /// </summary>
        private void FillPortfolioComboBox()
        {
            m_TPComboBoxPortfolio.Items.Clear();
            m_TPComboBoxPortfolio.Items.Add(PORTFOLIO_NONE);
            try
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                string l_strFolder = Path.Combine(Path.Combine(Path.Combine(CCommonConstants.TERMINAL_APP_STARTUP_PATH, l_strUserId), "Portfolio"), "Market Watch");
                if (Directory.Exists(l_strFolder))
                {
                    foreach (string l_strFile in Directory.GetFiles(l_strFolder, "*.pf"))
                    {
                        m_TPComboBoxPortfolio.Items.Add(Path.GetFileNameWithoutExtension(l_strFile));
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillPortfolioComboBox()", ex.Message, 1);
            }
            m_TPComboBoxPortfolio.SelectedIndex = 0;
        }

        /// <summary>
        /// A portfolio picked: the main program fills m_objProfileKeyCollection with its keys; "-SELECT-" shows
        /// every row again.
        /// </summary>
        private void m_TPComboBoxPortfolio_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_objProfileKeyCollection.Clear();
                m_bIsPortfolioApplied = m_TPComboBoxPortfolio.SelectedIndex > 0;
                if (m_bIsPortfolioApplied && m_eventApplyPorfolioProfile != null)
                {
                    ArrayList l_objKeys = new ArrayList();
                    m_eventApplyPorfolioProfile(this, m_TPComboBoxPortfolio.Text, ref l_objKeys);
                }
                if (m_objDataSet.Tables.Count != 0)
                {
                    m_dgvGridView.DataSource = FilterByPortfolio(m_objDataSet.Tables[0]);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxPortfolio_SelectedIndexChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// With a portfolio applied, only the rows whose key (segment|instrument|FT code of the request) the
        /// portfolio holds; without one, or when the reply carries no FT code, the table as it came.
        /// </summary>
        private DataTable FilterByPortfolio(DataTable f_objTable)
        {
            if (!m_bIsPortfolioApplied || !f_objTable.Columns.Contains(TERMINAL_COLUMN_FTCODE))
            {
                return f_objTable;
            }
            DataTable l_objTable = f_objTable.Clone();
            foreach (DataRow l_objRow in f_objTable.Rows)
            {
                string l_strKey = m_stRequestStructure.l_nSegmentId.ToString() + "|" + m_stRequestStructure.l_nInstrumentType.ToString() + "|" + Convert.ToString(l_objRow[TERMINAL_COLUMN_FTCODE]);
                if (m_objProfileKeyCollection.ContainsKey(l_strKey))
                {
                    l_objTable.ImportRow(l_objRow);
                }
            }
            return l_objTable;
        }

        /// <summary>
        /// The window's controls, without a designer file: the exchange and portfolio combo and the link button above
        /// the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_PanelHeader = new Panel();
            this.m_TPComboBoxExchange = new ComboBox();
            this.m_TPComboBoxPortfolio = new ComboBox();
            this.m_ButtonLinkUnlink = new Button();
            this.m_dgvGridView = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.SuspendLayout();

            this.m_TPComboBoxExchange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Location = new Point(4, 4);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new Size(90, 21);
            this.m_TPComboBoxExchange.SelectedIndexChanged += new EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);

            this.m_TPComboBoxPortfolio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPortfolio.Location = new Point(100, 4);
            this.m_TPComboBoxPortfolio.Name = "m_TPComboBoxPortfolio";
            this.m_TPComboBoxPortfolio.Size = new Size(140, 21);

            this.m_ButtonLinkUnlink.Location = new Point(246, 3);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new Size(60, 23);
            this.m_ButtonLinkUnlink.Text = "Link";
            this.m_ButtonLinkUnlink.Click += new EventHandler(this.m_ButtonLinkUnlink_Click);

            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_ButtonLinkUnlink);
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

            this.ClientSize = new Size(640, 400);
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Name = "CFrmEQPreMarketStatistic";
            this.Text = WINDOW_TITLE;
            this.Load += new EventHandler(this.CFrmEQPreMarketStatistic_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
