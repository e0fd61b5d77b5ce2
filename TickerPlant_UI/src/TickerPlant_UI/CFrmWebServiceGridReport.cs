// The plainest working form that these report windows the main program opens
// share (the equity and derivative bar reversal reports, the equity and commodity candlestick pattern reports):
// a header with the exchange list (and, where the window takes one, the portfolio list), Apply, the link button, and
// a grid (Dock Fill) showing the first table of the web service's reply. The request goes out as the siblings send it
// (CFrmStockTrend, CFrmEQPivotPointReport: a tagInfoFeedRequestStructure through the base's GetWebServiceDataEvent,
// which the main program attaches in AttachUIFormEvents and answers by filling the DataSet).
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
    public abstract class CFrmWebServiceGridReport : frmUIBase, IGeneralUIWindow
    {
        #region Controls
        protected Panel m_PanelHeader;
        protected Label m_LabelExchange;
        protected ComboBox m_TPComboBoxExchange;
        protected Label m_LabelChoice;
        protected ComboBox m_TPComboBoxChoice;
        protected Label m_LabelPortfolio;
        protected ComboBox m_TPComboBoxPortfolio;
        protected Button m_BtnApply;
        protected Button m_ButtonLinkUnlink;
        protected DataGridView m_dgvGridView;
        #endregion

        protected const string TERMINAL_REPORT_SELECT = "-SELECT-";

        /// <summary>
        /// The keys of the portfolio applied, filled by the main program (m_eventApplyPorfolioProfile); with a
        /// portfolio applied only the rows whose key (GetRowKey) is in it are shown.
        /// </summary>
        public Hashtable m_objProfileKeyCollection = new Hashtable();

        protected DataSet m_objDataSet = new DataSet();
        protected tagInfoFeedRequestStructure m_stRequestStructure;
        protected bool m_bIsPortfolioApplied;
        protected bool m_bIsLinked;
        /// <summary>
        /// Set in the constructor of a report that asks without Apply: from Load on (m_bIsLoaded) it asks for the exchange a
        /// workspace saved (ExchangeName) or the first, again at each new exchange or choice (OnChoice), and a portfolio
        /// picked applies at once to the rows shown.
        /// </summary>
        protected bool m_bIsAskOnChoice;
        protected bool m_bIsLoaded;
        private string m_strAppliedPortfolio = "";
        protected CUserPrivilegesInfo m_objUserPrivilegesInfo;
        private readonly string m_strWindowName;

        protected CFrmWebServiceGridReport(string f_strWindowName, string f_strTitle, string f_strChoiceLabel, bool f_bWithPortfolio)
        {
            m_strWindowName = f_strWindowName;
            InitializeComponent(f_strChoiceLabel, f_bWithPortfolio);
            Name = f_strWindowName;
            Text = f_strTitle;
            FillExchangeComboBox();
            FillChoiceComboBox();
        }

        public CUserPrivilegesInfo UserPrivilegesObject
        {
            get { return m_objUserPrivilegesInfo; }
            set { m_objUserPrivilegesInfo = value; }
        }

        #region Designer-less layout
        private void InitializeComponent(string f_strChoiceLabel, bool f_bWithPortfolio)
        {
            m_PanelHeader = new Panel();
            m_LabelExchange = new Label();
            m_TPComboBoxExchange = new ComboBox();
            m_LabelChoice = new Label();
            m_TPComboBoxChoice = new ComboBox();
            m_LabelPortfolio = new Label();
            m_TPComboBoxPortfolio = new ComboBox();
            m_BtnApply = new Button();
            m_ButtonLinkUnlink = new Button();
            m_dgvGridView = new DataGridView();
            m_PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)m_dgvGridView).BeginInit();
            SuspendLayout();

            int l_nX = 4;
            m_LabelExchange.Text = "Exchange";
            m_LabelExchange.AutoSize = true;
            m_LabelExchange.Location = new Point(l_nX, 8);
            l_nX += 58;
            m_TPComboBoxExchange.DropDownStyle = ComboBoxStyle.DropDownList;
            m_TPComboBoxExchange.Location = new Point(l_nX, 4);
            m_TPComboBoxExchange.Size = new Size(90, 21);
            m_TPComboBoxExchange.SelectedIndexChanged += new EventHandler(m_TPComboBoxExchange_SelectedIndexChanged);
            m_TPComboBoxExchange.SelectedIndexChanged += new EventHandler(OnChoice);
            m_TPComboBoxChoice.SelectedIndexChanged += new EventHandler(OnChoice);
            l_nX += 96;
            m_PanelHeader.Controls.Add(m_LabelExchange);
            m_PanelHeader.Controls.Add(m_TPComboBoxExchange);

            if (f_strChoiceLabel != null)
            {
                m_LabelChoice.Text = f_strChoiceLabel;
                m_LabelChoice.AutoSize = true;
                m_LabelChoice.Location = new Point(l_nX, 8);
                l_nX += 58;
                m_TPComboBoxChoice.DropDownStyle = ComboBoxStyle.DropDownList;
                m_TPComboBoxChoice.Location = new Point(l_nX, 4);
                m_TPComboBoxChoice.Size = new Size(150, 21);
                l_nX += 156;
                m_PanelHeader.Controls.Add(m_LabelChoice);
                m_PanelHeader.Controls.Add(m_TPComboBoxChoice);
            }

            if (f_bWithPortfolio)
            {
                m_LabelPortfolio.Text = "Portfolio";
                m_LabelPortfolio.AutoSize = true;
                m_LabelPortfolio.Location = new Point(l_nX, 8);
                l_nX += 52;
                m_TPComboBoxPortfolio.DropDownStyle = ComboBoxStyle.DropDownList;
                m_TPComboBoxPortfolio.Location = new Point(l_nX, 4);
                m_TPComboBoxPortfolio.Size = new Size(150, 21);
                m_TPComboBoxPortfolio.Items.Add(TERMINAL_REPORT_SELECT);
                m_TPComboBoxPortfolio.SelectedIndex = 0;
                m_TPComboBoxPortfolio.DropDown += new EventHandler(m_TPComboBoxPortfolio_DropDown);
                m_TPComboBoxPortfolio.SelectedIndexChanged += new EventHandler(m_TPComboBoxPortfolio_SelectedIndexChanged);
                l_nX += 156;
                m_PanelHeader.Controls.Add(m_LabelPortfolio);
                m_PanelHeader.Controls.Add(m_TPComboBoxPortfolio);
            }

            m_BtnApply.Text = "Apply";
            m_BtnApply.Location = new Point(l_nX, 3);
            m_BtnApply.Size = new Size(60, 23);
            m_BtnApply.Click += new EventHandler(m_BtnApply_Click);
            l_nX += 64;
            m_ButtonLinkUnlink.Text = "Link";
            m_ButtonLinkUnlink.Location = new Point(l_nX, 3);
            m_ButtonLinkUnlink.Size = new Size(60, 23);
            m_ButtonLinkUnlink.Click += new EventHandler(m_ButtonLinkUnlink_Click);
            m_PanelHeader.Controls.Add(m_BtnApply);
            m_PanelHeader.Controls.Add(m_ButtonLinkUnlink);
            m_PanelHeader.Dock = DockStyle.Top;
            m_PanelHeader.Height = 30;

            m_dgvGridView.Dock = DockStyle.Fill;
            m_dgvGridView.ReadOnly = true;
            m_dgvGridView.AllowUserToAddRows = false;
            m_dgvGridView.AllowUserToDeleteRows = false;
            m_dgvGridView.RowHeadersVisible = false;
            m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            Controls.Add(m_dgvGridView);
            Controls.Add(m_PanelHeader);
            ClientSize = new Size(760, 320);
            FormClosed += new FormClosedEventHandler(CFrmWebServiceGridReport_FormClosed);
            Load += new EventHandler(CFrmWebServiceGridReport_Load);
            m_PanelHeader.ResumeLayout(false);
            m_PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)m_dgvGridView).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #region What each report gives
        /// <summary>The exchanges the user may choose (the privileges decide).</summary>
        protected abstract string[] GetExchanges();

        /// <summary>The report's second choice (pattern, reversal direction); null when it has none.</summary>
        protected virtual string[] GetChoices()
        {
            return null;
        }

        /// <summary>Fills the request's message code, segment, instrument type and filter for the chosen exchange.</summary>
        protected abstract short FillRequest(string f_strExchange, string f_strChoice, ref tagInfoFeedRequestStructure f_stRequest);

        /// <summary>Whether a row of the reply is shown; by default every row, and with a portfolio the rows whose key is in it.</summary>
        protected virtual bool IsRowShown(DataRow f_objRow)
        {
            if (!m_bIsPortfolioApplied)
            {
                return true;
            }
            string l_strKey = GetRowKey(f_objRow);
            return l_strKey != "" && m_objProfileKeyCollection.ContainsKey(l_strKey);
        }

        /// <summary>The market key of a row (as the main program builds a portfolio's keys); "" when none can be made.</summary>
        protected virtual string GetRowKey(DataRow f_objRow)
        {
            return "";
        }

        /// <summary>Raises the report's portfolio event (each report declares its own, typed on itself).</summary>
        protected virtual void RaiseApplyPortfolio(string f_strPortfolioName, ref ArrayList f_objKeys)
        {
        }

        /// <summary>The predefined portfolios (indices) of an exchange, as '#' + name + suffix; none by default.</summary>
        protected virtual void GetPredefinedPortfolios(string f_strExchange, ArrayList f_objNames)
        {
        }
        #endregion

        #region Request and reply
        private void FillExchangeComboBox()
        {
            m_TPComboBoxExchange.Items.Clear();
            foreach (string l_strExchange in GetExchanges())
            {
                m_TPComboBoxExchange.Items.Add(l_strExchange);
            }
            if (m_TPComboBoxExchange.Items.Count > 0)
            {
                m_TPComboBoxExchange.SelectedIndex = 0;
            }
        }

        private void FillChoiceComboBox()
        {
            string[] l_strChoices = GetChoices();
            if (l_strChoices == null)
            {
                return;
            }
            m_TPComboBoxChoice.Items.Clear();
            m_TPComboBoxChoice.Items.AddRange(l_strChoices);
            if (m_TPComboBoxChoice.Items.Count > 0)
            {
                m_TPComboBoxChoice.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lists "-SELECT-", the user's market watch portfolios (Portfolio\Market Watch\*.pf under the user's folder)
        /// and the chosen exchange's predefined portfolios, as the pivot point report does; the choice stays when
        /// still listed.
        /// </summary>
        private void m_TPComboBoxPortfolio_DropDown(object sender, EventArgs e)
        {
            try
            {
                string l_strPrevious = m_TPComboBoxPortfolio.Text;
                m_TPComboBoxPortfolio.Items.Clear();
                m_TPComboBoxPortfolio.Items.Add(TERMINAL_REPORT_SELECT);
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                string l_strDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + l_strUserId + "\\Portfolio\\Market Watch";
                if (Directory.Exists(l_strDirectory))
                {
                    foreach (string l_strFile in Directory.GetFiles(l_strDirectory, "*.pf"))
                    {
                        m_TPComboBoxPortfolio.Items.Add(Path.GetFileNameWithoutExtension(l_strFile));
                    }
                }
                ArrayList l_objPredefined = new ArrayList();
                GetPredefinedPortfolios(m_TPComboBoxExchange.Text, l_objPredefined);
                foreach (object l_objName in l_objPredefined)
                {
                    m_TPComboBoxPortfolio.Items.Add(l_objName);
                }
                if (l_strPrevious != "" && m_TPComboBoxPortfolio.Items.Contains(l_strPrevious))
                {
                    m_TPComboBoxPortfolio.Text = l_strPrevious;
                }
                else
                {
                    m_TPComboBoxPortfolio.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strWindowName, "m_TPComboBoxPortfolio_DropDown()", ex.Message, (short)1);
            }
        }

        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPComboBoxPortfolio.Items.Count > 0)
            {
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Apply: with a portfolio chosen the main program first fills m_objProfileKeyCollection with its keys; then
        /// the request goes out and the reply is shown.
        /// </summary>
        protected void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                ApplyPortfolio();
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strWindowName, "m_BtnApply_Click()", ex.Message, (short)1);
            }
        }

        private void ApplyPortfolio()
        {
            m_bIsPortfolioApplied = false;
            m_strAppliedPortfolio = "";
            if (m_TPComboBoxPortfolio.SelectedIndex > 0 && m_TPComboBoxPortfolio.Text != "")
            {
                m_objProfileKeyCollection.Clear();
                m_bIsPortfolioApplied = true;
                m_strAppliedPortfolio = m_TPComboBoxPortfolio.Text;
                m_stFilterCriteria.m_strSource = m_TPComboBoxPortfolio.Text;
                ArrayList l_objKeys = new ArrayList();
                RaiseApplyPortfolio(m_TPComboBoxPortfolio.Text, ref l_objKeys);
            }
        }

        /// <summary>In a report that asks without Apply, another portfolio picked is applied to the rows shown.</summary>
        private void m_TPComboBoxPortfolio_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string l_strPortfolio = m_TPComboBoxPortfolio.SelectedIndex > 0 ? m_TPComboBoxPortfolio.Text : "";
                if (m_bIsLoaded && m_TPComboBoxPortfolio.SelectedIndex >= 0 && l_strPortfolio != m_strAppliedPortfolio)
                {
                    ApplyPortfolio();
                    ShowData(m_objDataSet);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strWindowName, "m_TPComboBoxPortfolio_SelectedIndexChanged()", ex.Message, (short)1);
            }
        }

        private void CFrmWebServiceGridReport_Load(object sender, EventArgs e)
        {
            if (!m_bIsAskOnChoice)
            {
                return;
            }
            m_BtnApply.Visible = false;
            m_bIsLoaded = true;
            if (!string.IsNullOrEmpty(ExchangeName) && ExchangeName != m_TPComboBoxExchange.Text && m_TPComboBoxExchange.Items.Contains(ExchangeName))
            {
                m_TPComboBoxExchange.Text = ExchangeName;
            }
            else
            {
                OnChoice(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A new exchange or choice in a report that asks without Apply, once loaded: the exchange is kept for the
        /// workspace (ExchangeName) and the report asked again.
        /// </summary>
        protected virtual void OnChoice(object sender, EventArgs e)
        {
            if (m_bIsLoaded && m_TPComboBoxExchange.Text != "")
            {
                ExchangeName = m_TPComboBoxExchange.Text;
                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Builds the request for the chosen exchange and asks the main program for the data (GetWebServiceDataEvent);
        /// the reply's first table is shown. Returns -1 when nothing was asked (no exchange, or the report refused).
        /// </summary>
        public short FormAndProcessRequest()
        {
            try
            {
                if (m_TPComboBoxExchange.Text == "")
                {
                    return -1;
                }
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                if (-1 == FillRequest(m_TPComboBoxExchange.Text, m_TPComboBoxChoice.Text, ref m_stRequestStructure))
                {
                    return -1;
                }
                m_stFilterCriteria.m_strSegmentName = m_TPComboBoxExchange.Text;
                m_objDataSet = new DataSet();
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                ShowData(m_objDataSet);
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strWindowName, "FormAndProcessRequest()", ex.Message, (short)1);
                return -1;
            }
        }

        /// <summary>Shows the rows of the reply's first table that the report keeps (IsRowShown).</summary>
        protected void ShowData(DataSet f_objDataSet)
        {
            if (f_objDataSet == null || f_objDataSet.Tables.Count == 0)
            {
                m_dgvGridView.DataSource = null;
                return;
            }
            DataTable l_objTable = f_objDataSet.Tables[0];
            DataTable l_objShown = l_objTable.Clone();
            foreach (DataRow l_objRow in l_objTable.Rows)
            {
                if (IsRowShown(l_objRow))
                {
                    l_objShown.ImportRow(l_objRow);
                }
            }
            m_dgvGridView.DataSource = l_objShown;
        }

        /// <summary>Converts a row's column to an int, 0 when the reply lacks the column or holds no number there.</summary>
        protected static int GetRowInt(DataRow f_objRow, string f_strColumn)
        {
            if (!f_objRow.Table.Columns.Contains(f_strColumn) || f_objRow[f_strColumn] == DBNull.Value)
            {
                return 0;
            }
            int l_nValue;
            return int.TryParse(Convert.ToString(f_objRow[f_strColumn]), out l_nValue) ? l_nValue : 0;
        }

        protected static string GetRowString(DataRow f_objRow, string f_strColumn)
        {
            if (!f_objRow.Table.Columns.Contains(f_strColumn) || f_objRow[f_strColumn] == DBNull.Value)
            {
                return "";
            }
            return Convert.ToString(f_objRow[f_strColumn]).Trim();
        }
        #endregion

        #region Link, close, IGeneralUIWindow
        /// <summary>
        /// Links the window to the others (or unlinks it) through the base's link events, and shows what the button
        /// does next (as the pivot point report does).
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (!m_bIsLinked)
                {
                    m_bIsLinked = true;
                    IsLink = true;
                    AttachLinkEvent(this);
                    m_ButtonLinkUnlink.Text = "Unlink";
                }
                else
                {
                    m_bIsLinked = false;
                    IsLink = false;
                    AttachUnLinkEvent(this);
                    m_ButtonLinkUnlink.Text = "Link";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strWindowName, "m_ButtonLinkUnlink_Click()", ex.Message, (short)1);
            }
        }

        /// <summary>On close a linked window is unlinked and the portfolio's keys dropped.</summary>
        protected void CFrmWebServiceGridReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_bIsLinked)
            {
                m_bIsLinked = false;
                IsLink = false;
                AttachUnLinkEvent(this);
            }
            m_objProfileKeyCollection.Clear();
            m_bIsPortfolioApplied = false;
        }

        public string GetWindowName()
        {
            return Name;
        }

        public Rectangle GetWindowRectangle()
        {
            return Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return WindowState;
        }
        #endregion
    }
}
