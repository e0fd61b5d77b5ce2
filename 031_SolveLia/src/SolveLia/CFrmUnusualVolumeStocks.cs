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
    /// Equity - Unusual Volume Stocks (issue 37: no file held it). It asks the data web service for the report (TERMINAL_EQUITY_PRICE_ANALYSIS_UNUSUAL_VOLUME_STOCKS) through
    /// GetWebServiceDataEvent, as the other equity price analysis windows (CFrmSectorGainers) do, and shows the
    /// reply in the grid.
    /// </summary>
    public partial class CFrmUnusualVolumeStocks : frmUIBaseAsync
    {
        public string m_strFormName = "CFrmUnusualVolumeStocks";
        private const string WINDOW_TITLE = "Equity - Unusual Volume Stocks";
        // The cash market of the two exchanges whose equity reports these are (the instrument type of their cash
        // segment, as CFrmSectorGainers' INT_NSECM_CASH).
        private const int EQUITY_CASH_INSTRUMENT = 1;

        tagInfoFeedRequestStructure m_stRequestStructure;
        DataSet m_objDataSet = new DataSet();
        bool m_bIsLinkUnusualVolumeStocks = false;
        ToolTip m_objToolTip = new ToolTip();

        private Panel m_PanelHeader;
        private ComboBox m_TPComboBoxExchange;
        private Button m_ButtonLinkUnlink;
        private DataGridView m_dgvGridView;

        public CFrmUnusualVolumeStocks()
        {
            InitializeComponent();
        }

        public static string GetUnusualVolumeStocksString()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_UNUSUAL_VOLUME_STOCKS_STRING;
        }

        public string GetWindowName()
        {
            return GetUnusualVolumeStocksString();
        }

        public bool IsLinkUnusualVolumeStocks
        {
            get { return m_bIsLinkUnusualVolumeStocks; }
            set { m_bIsLinkUnusualVolumeStocks = value; }
        }

        /// <summary>
        /// Links the window to the others (or unlinks it) through the base's link events; the button shows what
        /// a click will do next.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bIsLinkUnusualVolumeStocks == false)
                {
                    m_bIsLinkUnusualVolumeStocks = true;
                    AttachLinkEvent(this);
                }
                else
                {
                    m_bIsLinkUnusualVolumeStocks = false;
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
            m_ButtonLinkUnlink.Text = m_bIsLinkUnusualVolumeStocks ? "Unlink" : "Link";
            m_objToolTip.SetToolTip(m_ButtonLinkUnlink, m_ButtonLinkUnlink.Text);
        }

        /// <summary>
        /// Called when the window closes, and by the main program for each open window when it closes them all.
        /// </summary>
        public void CFrmUnusualVolumeStocks_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // A linked window leaves the main program's linked list when it goes.
                if (m_bIsLinkUnusualVolumeStocks)
                {
                    m_bIsLinkUnusualVolumeStocks = false;
                    AttachUnLinkEvent(this);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmUnusualVolumeStocks_FormClosed()", ex.Message, 1);
            }
        }

        private void CFrmUnusualVolumeStocks_Load(object sender, EventArgs e)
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
                CErrorLog.WriteLog(m_strFormName, "CFrmUnusualVolumeStocks_Load()", ex.Message, 1);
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
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_UNUSUAL_VOLUME_STOCKS);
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
            this.Name = "CFrmUnusualVolumeStocks";
            this.Text = WINDOW_TITLE;
            this.Load += new EventHandler(this.CFrmUnusualVolumeStocks_Load);
            this.FormClosed += new FormClosedEventHandler(this.CFrmUnusualVolumeStocks_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
