using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace TorveZo
{
    /// <summary>
    /// Mutual Fund - Compare Funds (issue 37: no file held it; the main program opens it from the mutual fund menu
    /// beside the other mutual fund windows of this part). The benchmark list is the BSE and NSE index names, which the
    /// window asks the main program for through m_eventFillBSENSEIndexNameCombo (key "segment|1|FT code" to name).
    /// Compare asks the data web service for the comparison (TERMINAL_MUTUALFUND_COMPAREFUNDS, on the mutual fund
    /// segment as the NAV report asks) of the scheme codes typed, sent in TERMINAL_MF_SCHEME_CODE in the
    /// ''code''~''code'' form the profile based window sends, with the benchmark's name in TERMINAL_EQUITY_INDEX,
    /// through GetWebServiceDataEvent, and shows the reply's first table in the grid.
    /// </summary>
    public partial class CFrmMutualFundSchemeCompare : frmUIBaseAsync
    {
        private const string TERMINAL_FILE_NAME_MF_SCHEME_COMPARE = "CFrmMutualFundSchemeCompare.cs";
        private const string WINDOW_TITLE = "Mutual Fund - Compare Funds";

        public delegate void m_DelFillBSENSEIndexNameCombo(ref Hashtable f_objHashTableGarnoTecNames, ref Hashtable f_objHashTableNSEIndexNames);
        public event m_DelFillBSENSEIndexNameCombo m_eventFillBSENSEIndexNameCombo;

        private tagInfoFeedRequestStructure m_stRequestStructure;
        private DataSet m_objDataSet = new DataSet();

        private Panel m_PanelHeader;
        private Label m_LabelSchemes;
        private TextBox m_TextBoxSchemeCodes;
        private ComboBox m_TPComboBoxBenchmark;
        private Button m_ButtonCompare;
        private DataGridView m_dgvGridView;

        public CFrmMutualFundSchemeCompare()
        {
            InitializeComponent();
        }

        public static string GetMutualFundSchemeCompareString()
        {
            return CTerminalConstants.TERMINAL_COMPARE_FUNDS_STRING;
        }

        public string GetWindowName()
        {
            return GetMutualFundSchemeCompareString();
        }

        /// <summary>
        /// Fills the benchmark combo with the index names the main program hands back, sorted, after "-NONE-".
        /// </summary>
        private void CFrmMutualFundSchemeCompare_Load(object sender, EventArgs e)
        {
            try
            {
                this.Tag = WINDOW_TITLE;
                Hashtable l_objBSEIndexNames = new Hashtable();
                Hashtable l_objNSEIndexNames = new Hashtable();
                if (m_eventFillBSENSEIndexNameCombo != null)
                {
                    m_eventFillBSENSEIndexNameCombo(ref l_objBSEIndexNames, ref l_objNSEIndexNames);
                }
                ArrayList l_objNames = new ArrayList();
                foreach (Hashtable l_objTable in new Hashtable[] { l_objBSEIndexNames, l_objNSEIndexNames })
                {
                    foreach (object l_objName in l_objTable.Values)
                    {
                        string l_strName = Convert.ToString(l_objName).Trim();
                        if (l_strName != "" && !l_objNames.Contains(l_strName))
                        {
                            l_objNames.Add(l_strName);
                        }
                    }
                }
                l_objNames.Sort();
                m_TPComboBoxBenchmark.Items.Clear();
                m_TPComboBoxBenchmark.Items.Add("-NONE-");
                m_TPComboBoxBenchmark.Items.AddRange(l_objNames.ToArray());
                m_TPComboBoxBenchmark.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MF_SCHEME_COMPARE, "CFrmMutualFundSchemeCompare_Load()", ex.Message, 1);
            }
        }

        private void m_ButtonCompare_Click(object sender, EventArgs e)
        {
            FormAndProcessRequest();
        }

        /// <summary>
        /// Builds the comparison request for the scheme codes typed (separated by commas or spaces) and the benchmark
        /// picked, and starts the async load, which raises GetWebServiceDataEvent. Nothing is asked without a code.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strSchemeCodes = "";
                foreach (string l_strCode in m_TextBoxSchemeCodes.Text.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    l_strSchemeCodes += (l_strSchemeCodes == "" ? "" : "''~''") + l_strCode.Trim();
                }
                if (l_strSchemeCodes == "")
                {
                    return;
                }
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_COMPAREFUNDS);
                m_stRequestStructure.l_nSegmentId = (int)CWebProtocolConstants.MarketSegment.MF;
                m_stRequestStructure.l_nInstrumentType = (int)CWebProtocolConstants.InstrumentType.NONE;
                string l_strFilter = "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_MF_SCHEME_CODE).ToString() + "=''" + l_strSchemeCodes + "''|";
                if (m_TPComboBoxBenchmark.SelectedIndex > 0)
                {
                    l_strFilter += ((int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_INDEX).ToString() + "=" + m_TPComboBoxBenchmark.Text + "|";
                }
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MF_SCHEME_COMPARE, "FormAndProcessRequest()", ex.Message, 1);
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
        /// Shows the reply's first table.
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
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MF_SCHEME_COMPARE, "CallBackOnMainThread()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The window's controls, without a designer file: the scheme codes, the benchmark and the Compare button
        /// above the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_PanelHeader = new Panel();
            this.m_LabelSchemes = new Label();
            this.m_TextBoxSchemeCodes = new TextBox();
            this.m_TPComboBoxBenchmark = new ComboBox();
            this.m_ButtonCompare = new Button();
            this.m_dgvGridView = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.SuspendLayout();

            this.m_LabelSchemes.AutoSize = true;
            this.m_LabelSchemes.Location = new Point(4, 8);
            this.m_LabelSchemes.Name = "m_LabelSchemes";
            this.m_LabelSchemes.Text = "Scheme codes";
            this.m_TextBoxSchemeCodes.Location = new Point(86, 4);
            this.m_TextBoxSchemeCodes.Name = "m_TextBoxSchemeCodes";
            this.m_TextBoxSchemeCodes.Size = new Size(180, 21);
            this.m_TPComboBoxBenchmark.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_TPComboBoxBenchmark.Location = new Point(272, 4);
            this.m_TPComboBoxBenchmark.Name = "m_TPComboBoxBenchmark";
            this.m_TPComboBoxBenchmark.Size = new Size(150, 21);
            this.m_ButtonCompare.Location = new Point(428, 3);
            this.m_ButtonCompare.Name = "m_ButtonCompare";
            this.m_ButtonCompare.Size = new Size(64, 23);
            this.m_ButtonCompare.Text = "Compare";
            this.m_ButtonCompare.Click += new EventHandler(this.m_ButtonCompare_Click);

            this.m_PanelHeader.Controls.Add(this.m_LabelSchemes);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxSchemeCodes);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxBenchmark);
            this.m_PanelHeader.Controls.Add(this.m_ButtonCompare);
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
            this.Name = "CFrmMutualFundSchemeCompare";
            this.Text = WINDOW_TITLE;
            this.Load += new EventHandler(this.CFrmMutualFundSchemeCompare_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
