using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;

namespace BelbeNor
{
    /// <summary>
    /// Derivatives top gainers / losers, and the same in open interest (issue 37: no file held it). One window
    /// serves the four reports, told apart by the IndexName the main program sets before Show, as the commodity
    /// window does (CFrmCommodityTopGainers): "Derivatives Top Losers", "Derivatives Top Gainers in OI",
    /// "Derivatives Top Losers in OI", else the top gainers. It asks the data web service for the report through
    /// GetWebServiceDataEvent, as the other derivatives reports (CFrmMostActiveUnderlyings) do, and shows the
    /// reply in the grid. Its Name is the report's window string, under which the main program restores it.
    /// </summary>
    public partial class CFrmDerivativesTopGainers : TickerPlant_UI.frmUIBaseAsync
    {
        public string m_strFormName = "CFrmDerivativesTopGainers";
        private const string REPORT_TOP_LOSERS = "Derivatives Top Losers";
        private const string REPORT_OI_GAINERS = "Derivatives Top Gainers in OI";
        private const string REPORT_OI_LOSERS = "Derivatives Top Losers in OI";
        private const string REPORT_TOP_GAINERS = "Derivatives Top Gainers";
        private const string EXCHANGE_NSE = "NSE";
        private const string EXCHANGE_MCXSX = "MCX-SX";

        tagInfoFeedRequestStructure m_stRequestStructure;
        DataSet m_objDataSet = new DataSet();
        bool m_bIsLinkTopGainers = false;
        ToolTip m_objToolTip = new ToolTip();

        private Panel m_PanelHeader;
        private ComboBox m_TPComboBoxExchange;
        private Button m_ButtonLinkUnlink;
        private DataGridView m_dgvGridView;

        public CFrmDerivativesTopGainers()
        {
            InitializeComponent();
        }

        public static string GetDerivativesTopGainersString()
        {
            return CTerminalConstants.TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_GAINERS_STRING;
        }

        public string GetWindowName()
        {
            return this.Name;
        }

        public bool IsLinkTopGainers
        {
            get { return m_bIsLinkTopGainers; }
            set { m_bIsLinkTopGainers = value; }
        }

        /// <summary>
        /// The report the IndexName names: its title, request code and window string.
        /// </summary>
        private void GetReport(ref string f_strTitle, ref short f_nMsgCode, ref string f_strWindowName)
        {
            switch (IndexName)
            {
                case REPORT_TOP_LOSERS:
                    f_strTitle = REPORT_TOP_LOSERS;
                    f_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_LOSERS);
                    f_strWindowName = CTerminalConstants.TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_LOSERS_STRING;
                    break;
                case REPORT_OI_GAINERS:
                    f_strTitle = REPORT_OI_GAINERS;
                    f_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MARKET_ANALYSIS_OI_GAINERS);
                    f_strWindowName = CTerminalConstants.TERMINAL_DERIVATIVES_MARKET_ANALYSIS_OI_GAINERS_STRING;
                    break;
                case REPORT_OI_LOSERS:
                    f_strTitle = REPORT_OI_LOSERS;
                    f_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MARKET_ANALYSIS_OI_LOSERS);
                    f_strWindowName = CTerminalConstants.TERMINAL_DERIVATIVES_MARKET_ANALYSIS_OI_LOSERS_STRING;
                    break;
                default:
                    f_strTitle = REPORT_TOP_GAINERS;
                    f_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_GAINERS);
                    f_strWindowName = CTerminalConstants.TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_GAINERS_STRING;
                    break;
            }
        }

        /// <summary>
        /// Links the window to the others (or unlinks it) through the base's link events.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bIsLinkTopGainers == false)
                {
                    m_bIsLinkTopGainers = true;
                    AttachLinkEvent(this);
                }
                else
                {
                    m_bIsLinkTopGainers = false;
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
            m_ButtonLinkUnlink.Text = m_bIsLinkTopGainers ? "Unlink" : "Link";
            m_objToolTip.SetToolTip(m_ButtonLinkUnlink, m_ButtonLinkUnlink.Text);
        }

        /// <summary>
        /// Called when the window closes, and by the main program when it closes them all: a linked window
        /// leaves the main program's linked list.
        /// </summary>
        public void CFrmDerivativesTopGainers_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (m_bIsLinkTopGainers)
                {
                    m_bIsLinkTopGainers = false;
                    AttachUnLinkEvent(this);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDerivativesTopGainers_FormClosed()", ex.Message, 1);
            }
        }

        private void CFrmDerivativesTopGainers_Load(object sender, EventArgs e)
        {
            try
            {
                string l_strTitle = "", l_strWindowName = "";
                short l_nMsgCode = 0;
                GetReport(ref l_strTitle, ref l_nMsgCode, ref l_strWindowName);
                this.Name = l_strWindowName;
                this.Text = l_strTitle;
                this.Tag = l_strTitle;
                ShowLinkState();
                FillExchangeComboBox();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDerivativesTopGainers_Load()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The derivatives exchanges the user may see (NSE F&amp;O, MCX-SX F&amp;O); the one a workspace saved,
        /// else the first. Selecting one asks for its data.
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
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Builds the report's request for the exchange selected and hands it to the async base, which raises
        /// GetWebServiceDataEvent from ProcessFunctionAsync.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strTitle = "", l_strWindowName = "";
                short l_nMsgCode = 0;
                GetReport(ref l_strTitle, ref l_nMsgCode, ref l_strWindowName);
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = l_nMsgCode;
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
                // The full list (last update time -1), as the other reports ask for it first.
                string l_strFilter = "|" + ((Int16)FIELDS.FIELD_LAST_UPDATE_TIME).ToString() + "=-1|";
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
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The window's controls, without a designer file: the exchange combo and the link button above the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_PanelHeader = new Panel();
            this.m_TPComboBoxExchange = new ComboBox();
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

            this.m_ButtonLinkUnlink.Location = new Point(100, 3);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new Size(60, 23);
            this.m_ButtonLinkUnlink.Text = "Link";
            this.m_ButtonLinkUnlink.Click += new EventHandler(this.m_ButtonLinkUnlink_Click);

            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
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
            this.Name = "CFrmDerivativesTopGainers";
            this.Text = REPORT_TOP_GAINERS;
            this.Load += new EventHandler(this.CFrmDerivativesTopGainers_Load);
            this.FormClosed += new FormClosedEventHandler(this.CFrmDerivativesTopGainers_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
