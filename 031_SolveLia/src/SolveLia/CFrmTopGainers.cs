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
    /// Equity - Top Gainers (issue 37: no file held it; the main program opens it from the Equities menu in two modes).
    /// Report mode asks the data web service for the report (TERMINAL_EQUITY_PRICE_ANALYSIS_TOP_GAINERS) through GetWebServiceDataEvent, as
    /// the other equity price analysis windows (CFrmSectorGainers) do, and shows the reply in the grid. Online
    /// mode also subscribes to the feed's price analysis broadcast (SendEventBCastRequestEvnt) and redraws the
    /// list from each CTickerPlantEQMultiPriceAnalysisInfo that the main program pumps into ProcessMessage.
    /// </summary>
    public partial class CFrmTopGainers : frmUIBaseAsync
    {
        public string m_strFormName = "CFrmTopGainers";
        private const string WINDOW_TITLE = "Equity - Top Gainers";
        // The cash market of the two exchanges whose equity reports these are (the instrument type of their cash
        // segment, as CFrmSectorGainers' INT_NSECM_CASH).
        private const int EQUITY_CASH_INSTRUMENT = 1;

        tagInfoFeedRequestStructure m_stRequestStructure;
        DataSet m_objDataSet = new DataSet();
        bool m_bIsLinkTopGainer = false;
        ToolTip m_objToolTip = new ToolTip();

        private Panel m_PanelHeader;
        private ComboBox m_TPComboBoxExchange;
        private Button m_ButtonLinkUnlink;
        private DataGridView m_dgvGridView;

        // The main program's MSG_VAS_TOP10_GAINERS_LOSERS (eVASMessageType, 4): the price analysis broadcast that
        // carries the top gainers, losers and volume toppers, which it maps to its control broadcast type.
        private const int VAS_TOP10_GAINERS_LOSERS = 4;
        bool m_bIsOnline;
        bool m_bIsBCastSubscribed;
        int m_nBCastSegmentId;
        // The last broadcast's rows, kept so that a new one replaces them on the grid.
        DataTable m_objOnlineTable;

        public delegate void SendEventBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nIndexFTCode, int f_nSectorCode, string f_strGroup);
        public delegate void SendEventDelBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nIndexFTCode, int f_nSectorCode, string f_strGroup);
        public delegate void GetEQPriceAnalysisBCastRequest(ref int f_nBCastSent, ref int f_nMaxBCastLimit);
        public event SendEventBCastRequest SendEventBCastRequestEvnt;
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;
        public event GetEQPriceAnalysisBCastRequest GetEQPriceAnalysisBCastRequestEvnt;

        /// <summary>
        /// f_bIsOnline: true opens the live list (feed broadcast), false the report.
        /// </summary>
        public CFrmTopGainers(bool f_bIsOnline)
        {
            m_bIsOnline = f_bIsOnline;
            InitializeComponent();
        }

        public static string GetTopGainersString()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_TOP_GAINERS_STRING;
        }

        public string GetWindowName()
        {
            return GetTopGainersString();
        }

        public bool IsLinkTopGainer
        {
            get { return m_bIsLinkTopGainer; }
            set { m_bIsLinkTopGainer = value; }
        }

        /// <summary>
        /// Links the window to the others (or unlinks it) through the base's link events; the button shows what
        /// a click will do next.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bIsLinkTopGainer == false)
                {
                    m_bIsLinkTopGainer = true;
                    AttachLinkEvent(this);
                }
                else
                {
                    m_bIsLinkTopGainer = false;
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
            m_ButtonLinkUnlink.Text = m_bIsLinkTopGainer ? "Unlink" : "Link";
            m_objToolTip.SetToolTip(m_ButtonLinkUnlink, m_ButtonLinkUnlink.Text);
        }

        /// <summary>
        /// Called when the window closes, and by the main program for each open window when it closes them all.
        /// </summary>
        public void CFrmTopGainers_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A linked window leaves the main program's linked list when it goes.
                if (m_bIsLinkTopGainer)
                {
                    m_bIsLinkTopGainer = false;
                    AttachUnLinkEvent(this);
                }
                // The live list gives its broadcast subscription back.
                UnsubscribeBCast();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmTopGainers_FormClosing()", ex.Message, 1);
            }
        }

        private void CFrmTopGainers_Load(object sender, EventArgs e)
        {
            try
            {
                this.Tag = WINDOW_TITLE;
                this.Text = WINDOW_TITLE;
                ShowLinkState();
                FillExchangeComboBox();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmTopGainers_Load()", ex.Message, 1);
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
                if (m_bIsOnline)
                {
                    // The live list follows the exchange: the old subscription goes, the new one is asked for.
                    UnsubscribeBCast();
                    SubscribeBCast(CUIFunctions.GetSegmentIdForString(m_TPComboBoxExchange.Text));
                }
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
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_TOP_GAINERS);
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
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, 1);
            }
        }

        private const string COLUMN_SYMBOL = "Symbol";
        private const string COLUMN_GROUP = "Group";
        private const string COLUMN_OPEN = "Open";
        private const string COLUMN_HIGH = "High";
        private const string COLUMN_LOW = "Low";
        private const string COLUMN_LAST = "Last";
        private const string COLUMN_PREV_CLOSE = "Prev Close";
        private const string COLUMN_CHANGE_PERCENT = "% Change";
        private const string COLUMN_VOLUME = "Volume";

        /// <summary>
        /// Asks the feed for the price analysis broadcast of the segment, when the main program's broadcast
        /// limit leaves room for it (GetEQPriceAnalysisBCastRequestEvnt).
        /// </summary>
        private void SubscribeBCast(int f_nSegmentId)
        {
            if (SendEventBCastRequestEvnt == null)
            {
                return;
            }
            if (GetEQPriceAnalysisBCastRequestEvnt != null)
            {
                int l_nBCastSent = 0, l_nMaxBCastLimit = 0;
                GetEQPriceAnalysisBCastRequestEvnt(ref l_nBCastSent, ref l_nMaxBCastLimit);
                if (l_nMaxBCastLimit > 0 && l_nBCastSent >= l_nMaxBCastLimit)
                {
                    CErrorLog.WriteLog(m_strFormName, "SubscribeBCast()", "Broadcast limit reached: " + l_nBCastSent + " of " + l_nMaxBCastLimit, 1);
                    return;
                }
            }
            SendEventBCastRequestEvnt(f_nSegmentId, EQUITY_CASH_INSTRUMENT, VAS_TOP10_GAINERS_LOSERS, 0, 0, "");
            m_nBCastSegmentId = f_nSegmentId;
            m_bIsBCastSubscribed = true;
        }

        private void UnsubscribeBCast()
        {
            if (m_bIsBCastSubscribed && SendEventDelBCastRequestEvnt != null)
            {
                SendEventDelBCastRequestEvnt(m_nBCastSegmentId, EQUITY_CASH_INSTRUMENT, VAS_TOP10_GAINERS_LOSERS, 0, 0, "");
            }
            m_bIsBCastSubscribed = false;
        }

        /// <summary>
        /// A price analysis broadcast from the main program (the feed's thread): the records of the segment
        /// this window shows become its rows (prices in paise, as the feed sends them), ordered as the list
        /// ranks them. Returns 0, or -1 when the message could not be taken.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            try
            {
                CTickerPlantEQMultiPriceAnalysisInfo l_objInfo = f_objGeneralMessage as CTickerPlantEQMultiPriceAnalysisInfo;
                if (l_objInfo == null || !m_bIsOnline || IsDisposed)
                {
                    return 0;
                }
                if (m_bIsBCastSubscribed && l_objInfo.m_objTickerPlantMsgHeader.m_nSegmentId != m_nBCastSegmentId)
                {
                    return 0;
                }
                DataTable l_objTable = BuildTable(l_objInfo);
                if (IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(delegate { ShowOnlineTable(l_objTable); }));
                }
                else
                {
                    ShowOnlineTable(l_objTable);
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", ex.Message, 1);
                return -1;
            }
        }

        private DataTable BuildTable(CTickerPlantEQMultiPriceAnalysisInfo f_objInfo)
        {
            DataTable l_objTable = new DataTable(m_strFormName);
            l_objTable.Columns.Add(COLUMN_SYMBOL, typeof(string));
            l_objTable.Columns.Add(COLUMN_GROUP, typeof(string));
            l_objTable.Columns.Add(COLUMN_OPEN, typeof(double));
            l_objTable.Columns.Add(COLUMN_HIGH, typeof(double));
            l_objTable.Columns.Add(COLUMN_LOW, typeof(double));
            l_objTable.Columns.Add(COLUMN_LAST, typeof(double));
            l_objTable.Columns.Add(COLUMN_PREV_CLOSE, typeof(double));
            l_objTable.Columns.Add(COLUMN_CHANGE_PERCENT, typeof(double));
            l_objTable.Columns.Add(COLUMN_VOLUME, typeof(long));
            int l_nCount = Math.Min(f_objInfo.NumberOfRecords, f_objInfo.m_objTickerPlantEQPriceAnalysisDetail.Length);
            for (int i = 0; i < l_nCount; i++)
            {
                CTickerPlantEQPriceAnalysisDetail l_objDetail = f_objInfo.m_objTickerPlantEQPriceAnalysisDetail[i];
                double l_dLast = l_objDetail.m_nClosePrice / 100.0;
                double l_dPrevClose = l_objDetail.m_nPreviousClosePrice / 100.0;
                double l_dChange = l_dPrevClose == 0 ? 0 : Math.Round((l_dLast - l_dPrevClose) * 100.0 / l_dPrevClose, 2);
                l_objTable.Rows.Add(Encoding.ASCII.GetString(l_objDetail.m_btSymbol).TrimEnd('\0', ' '),
                    Encoding.ASCII.GetString(l_objDetail.m_btGroup).TrimEnd('\0', ' '),
                    l_objDetail.m_nOpenPrice / 100.0, l_objDetail.m_nHighPrice / 100.0, l_objDetail.m_nLowPrice / 100.0,
                    l_dLast, l_dPrevClose, l_dChange, (long)l_objDetail.m_nTotalVolume);
            }
            l_objTable.DefaultView.Sort = string.Format("[{0}] DESC", COLUMN_CHANGE_PERCENT);
            return l_objTable.DefaultView.ToTable();
        }

        private void ShowOnlineTable(DataTable f_objTable)
        {
            if (IsDisposed)
            {
                return;
            }
            m_objOnlineTable = f_objTable;
            m_dgvGridView.DataSource = m_objOnlineTable;
        }

        /// <summary>
        /// The window's controls, without a designer file: the exchange combo and the link button above
        /// the grid.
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
            this.Name = "CFrmTopGainers";
            this.Text = WINDOW_TITLE;
            this.Load += new EventHandler(this.CFrmTopGainers_Load);
            this.FormClosing += new FormClosingEventHandler(this.CFrmTopGainers_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
