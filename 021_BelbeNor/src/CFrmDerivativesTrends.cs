using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;

namespace BelbeNor
{
    /// <summary>
    /// Derivatives trends (issue 37: no file held it; the main program names it BelbeNor.CFrmDerivativesTrends).
    /// The contracts of one trend of price and open interest (rise in price and rise in OI, open at high …), asked
    /// of the data web service (TERMINAL_DERIVATIVES_TRENDS) through GetWebServiceDataEvent with the trend's code
    /// (CUIConstants.DerivativesTrendsPriceAndOICode) and the number of records, in the filter form of the
    /// commodity trends window (|1003=records|1115=trend|), and shown in the grid. A portfolio picked is handed to
    /// the main program (m_eventApplyPorfolioProfile): "#name.p" are the predefined ones it builds from the index
    /// names it gives through m_eventGetNSEIndexNames / m_eventGetMCXSEIndexNames, the others the user's saved
    /// ones; it fills m_objProfileKeyCollection with their contract keys, and the grid keeps those contracts.
    /// </summary>
    public partial class CFrmDerivativesTrends : TickerPlant_UI.frmUIBaseAsync
    {
        public string m_strFormName = "CFrmDerivativesTrends";
        private const string WINDOW_TITLE = "Derivatives - Trends";
        private const string EXCHANGE_NSE = "NSE";
        private const string EXCHANGE_MCXSX = "MCX-SX";
        private const string PORTFOLIO_NONE = "-SELECT-";
        // The records asked for, as the commodity trends window asks when its box is empty.
        private const int NO_OF_RECORDS = 15;
        // The trends in the order of CUIConstants.DerivativesTrendsPriceAndOICode (1 to 8), with the labels of the
        // commodity trends window.
        private static readonly string[] TRENDS = new string[] { "Rise in Price & Rise in OI", "Fall in Price & Rise in OI",
            "Rise in Price & Fall in OI", "Fall in Price & Fall in OI", "Open At High", "Open At Low", "Open Gap Up", "Open Gap Down" };

        tagInfoFeedRequestStructure m_stRequestStructure;
        DataSet m_objDataSet = new DataSet();
        bool m_bIsLinkDerivativesTrends = false;
        bool m_bIsPortfolioApplied = false;
        ToolTip m_objToolTip = new ToolTip();

        /// <summary>
        /// The contract keys of the portfolio applied, filled by the main program.
        /// </summary>
        public Hashtable m_objProfileKeyCollection = new Hashtable();

        public delegate void ApplyPortfolioProfile(CFrmDerivativesTrends f_objFrmDerivativeTrend, string f_strPortfolioName, ref ArrayList f_objKeyCollection);
        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);
        public delegate void m_objGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEEQIndexMaster);
        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;
        // Attached by the main program as on the equity pivot report; BSE is not one of this window's exchanges,
        // so it asks only the NSE and MCX-SX names.
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;
        public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames;

        private Panel m_PanelHeader;
        private ComboBox m_TPComboBoxExchange;
        private ComboBox m_TPComboBoxTrends;
        private ComboBox m_TPComboBoxPortfolio;
        private Button m_ButtonLinkUnlink;
        private DataGridView m_dgvGridView;

        public CFrmDerivativesTrends()
        {
            InitializeComponent();
        }

        public static string GetWindowName()
        {
            return CTerminalConstants.TERMINAL_DERIVATIVES_TRENDS_STRING;
        }

        public bool IsLinkDerivativesTrends
        {
            get { return m_bIsLinkDerivativesTrends; }
            set { m_bIsLinkDerivativesTrends = value; }
        }

        /// <summary>
        /// Links the window to the others (or unlinks it) through the base's link events.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bIsLinkDerivativesTrends == false)
                {
                    m_bIsLinkDerivativesTrends = true;
                    AttachLinkEvent(this);
                }
                else
                {
                    m_bIsLinkDerivativesTrends = false;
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
            m_ButtonLinkUnlink.Text = m_bIsLinkDerivativesTrends ? "Unlink" : "Link";
            m_objToolTip.SetToolTip(m_ButtonLinkUnlink, m_ButtonLinkUnlink.Text);
        }

        /// <summary>
        /// Called when the window closes, and by the main program when it closes them all: a linked window
        /// leaves the main program's linked list.
        /// </summary>
        public void CFrmDerivativesTrends_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (m_bIsLinkDerivativesTrends)
                {
                    m_bIsLinkDerivativesTrends = false;
                    AttachUnLinkEvent(this);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDerivativesTrends_FormClosed()", ex.Message, 1);
            }
        }

        private void CFrmDerivativesTrends_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = WINDOW_TITLE;
                this.Tag = WINDOW_TITLE;
                ShowLinkState();
                m_TPComboBoxTrends.Items.AddRange(TRENDS);
                m_TPComboBoxTrends.SelectedIndex = 0;
                m_TPComboBoxTrends.SelectedIndexChanged += new EventHandler(this.m_TPComboBoxTrends_SelectedIndexChanged);
                FillExchangeComboBox();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDerivativesTrends_Load()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The derivatives exchanges the user may see (NSE F&amp;O, MCX-SX F&amp;O); the one a workspace saved,
        /// else the first. Selecting one fills its portfolios and asks for its data.
        /// </summary>
        private void FillExchangeComboBox()
        {
            m_TPComboBoxExchange.Items.Clear();
            if (CUIFunctions.IsUserPrivilegesAllowed((int)CNSEConstants.InfoFeedNSESegments.NSE_FNO, (int)CNSEConstants.InfoFeedNSEInstrumentTypes.INDEXFUT) == 1)
            {
                m_TPComboBoxExchange.Items.Add(EXCHANGE_NSE);
            }
            if (CUIFunctions.IsUserPrivilegesAllowed((int)CMCX_SE_Constants.InfoFeedMCXSESegments.MCXSE_FNO, (int)CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.FUTCOM) == 1)
            {
                m_TPComboBoxExchange.Items.Add(EXCHANGE_MCXSX);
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
                FillPortfolioComboBox();
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, 1);
            }
        }

        private void m_TPComboBoxTrends_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormAndProcessRequest();
        }

        /// <summary>
        /// "-SELECT-", the exchange's predefined portfolios ("#name.p", from the index names the main program
        /// gives) and the user's saved portfolios (the Market Watch and Bulk Deal portfolio folders).
        /// </summary>
        private void FillPortfolioComboBox()
        {
            m_TPComboBoxPortfolio.SelectedIndexChanged -= new EventHandler(this.m_TPComboBoxPortfolio_SelectedIndexChanged);
            m_TPComboBoxPortfolio.Items.Clear();
            m_TPComboBoxPortfolio.Items.Add(PORTFOLIO_NONE);
            try
            {
                ArrayList l_objIndexNames = new ArrayList();
                if (m_TPComboBoxExchange.Text == EXCHANGE_MCXSX)
                {
                    if (m_eventGetMCXSEIndexNames != null)
                    {
                        m_eventGetMCXSEIndexNames(l_objIndexNames);
                    }
                }
                else if (m_eventGetNSEIndexNames != null)
                {
                    m_eventGetNSEIndexNames(l_objIndexNames);
                }
                foreach (object l_objName in l_objIndexNames)
                {
                    m_TPComboBoxPortfolio.Items.Add("#" + Convert.ToString(l_objName) + ".p");
                }
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                string l_strPortfolio = Path.Combine(Path.Combine(CCommonConstants.TERMINAL_APP_STARTUP_PATH, l_strUserId), "Portfolio");
                foreach (string l_strFolder in new string[] { "Market Watch", "Bulk Deal" })
                {
                    string l_strPath = Path.Combine(l_strPortfolio, l_strFolder);
                    if (!Directory.Exists(l_strPath))
                    {
                        continue;
                    }
                    foreach (string l_strFile in Directory.GetFiles(l_strPath, "*.pf"))
                    {
                        string l_strName = Path.GetFileNameWithoutExtension(l_strFile);
                        if (!m_TPComboBoxPortfolio.Items.Contains(l_strName))
                        {
                            m_TPComboBoxPortfolio.Items.Add(l_strName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillPortfolioComboBox()", ex.Message, 1);
            }
            m_TPComboBoxPortfolio.SelectedIndex = 0;
            m_objProfileKeyCollection.Clear();
            m_bIsPortfolioApplied = false;
            m_TPComboBoxPortfolio.SelectedIndexChanged += new EventHandler(this.m_TPComboBoxPortfolio_SelectedIndexChanged);
        }

        /// <summary>
        /// A portfolio picked: the main program fills m_objProfileKeyCollection with its contract keys;
        /// "-SELECT-" shows every row again.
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
        /// With a portfolio applied, only the rows of its contracts: a contract key begins segment|instrument|FT
        /// code (CNSEFAOTouchlineDetail.CreateKey), so a row is kept when a key of the request's segment carries
        /// its FT code. Without a portfolio, or when the reply has no FT code, the table as it came.
        /// </summary>
        private DataTable FilterByPortfolio(DataTable f_objTable)
        {
            if (!m_bIsPortfolioApplied || !f_objTable.Columns.Contains(frmUIBase.TERMINAL_COLUMN_FTCODE))
            {
                return f_objTable;
            }
            Hashtable l_objCodes = new Hashtable();
            foreach (object l_objKey in m_objProfileKeyCollection.Keys)
            {
                string[] l_strParts = Convert.ToString(l_objKey).Split('|');
                if (l_strParts.Length > 2 && l_strParts[0] == m_stRequestStructure.l_nSegmentId.ToString())
                {
                    l_objCodes[l_strParts[2]] = true;
                }
            }
            DataTable l_objTable = f_objTable.Clone();
            foreach (DataRow l_objRow in f_objTable.Rows)
            {
                if (l_objCodes.ContainsKey(Convert.ToString(l_objRow[frmUIBase.TERMINAL_COLUMN_FTCODE])))
                {
                    l_objTable.ImportRow(l_objRow);
                }
            }
            return l_objTable;
        }

        /// <summary>
        /// Builds the trend's request for the exchange selected and hands it to the async base, which raises
        /// GetWebServiceDataEvent from ProcessFunctionAsync.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                if (m_TPComboBoxExchange.Text == "" || m_TPComboBoxTrends.SelectedIndex < 0)
                {
                    return;
                }
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_TRENDS);
                if (m_TPComboBoxExchange.Text == EXCHANGE_MCXSX)
                {
                    m_stRequestStructure.l_nSegmentId = (int)CMCX_SE_Constants.InfoFeedMCXSESegments.MCXSE_FNO;
                    m_stRequestStructure.l_nInstrumentType = (int)CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.FUTCOM;
                }
                else
                {
                    m_stRequestStructure.l_nSegmentId = (int)CNSEConstants.InfoFeedNSESegments.NSE_FNO;
                    m_stRequestStructure.l_nInstrumentType = (int)CNSEConstants.InfoFeedNSEInstrumentTypes.INDEXFUT;
                }
                int l_nTrend = (int)CUIConstants.DerivativesTrendsPriceAndOICode.TERMINAL_DERIVATIVES_TRENDS_HIGH_PRICE_HIGH_OI + m_TPComboBoxTrends.SelectedIndex;
                string l_strFilter = "|1003=" + NO_OF_RECORDS.ToString() + "|1115=" + l_nTrend.ToString() + "|";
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
        /// Shows the reply's first table in the grid (only the portfolio's contracts when one is applied).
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
        /// The window's controls, without a designer file: the exchange, trend and portfolio combos and the link
        /// button above the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_PanelHeader = new Panel();
            this.m_TPComboBoxExchange = new ComboBox();
            this.m_TPComboBoxTrends = new ComboBox();
            this.m_TPComboBoxPortfolio = new ComboBox();
            this.m_ButtonLinkUnlink = new Button();
            this.m_dgvGridView = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.SuspendLayout();

            this.m_TPComboBoxExchange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Location = new Point(4, 4);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new Size(80, 21);
            this.m_TPComboBoxExchange.SelectedIndexChanged += new EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);

            this.m_TPComboBoxTrends.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_TPComboBoxTrends.Location = new Point(90, 4);
            this.m_TPComboBoxTrends.Name = "m_TPComboBoxTrends";
            this.m_TPComboBoxTrends.Size = new Size(180, 21);

            this.m_TPComboBoxPortfolio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPortfolio.Location = new Point(276, 4);
            this.m_TPComboBoxPortfolio.Name = "m_TPComboBoxPortfolio";
            this.m_TPComboBoxPortfolio.Size = new Size(150, 21);

            this.m_ButtonLinkUnlink.Location = new Point(432, 3);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new Size(60, 23);
            this.m_ButtonLinkUnlink.Text = "Link";
            this.m_ButtonLinkUnlink.Click += new EventHandler(this.m_ButtonLinkUnlink_Click);

            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxTrends);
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

            this.ClientSize = new Size(700, 400);
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Name = "CFrmDerivativesTrends";
            this.Text = WINDOW_TITLE;
            this.Load += new EventHandler(this.CFrmDerivativesTrends_Load);
            this.FormClosed += new FormClosedEventHandler(this.CFrmDerivativesTrends_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
