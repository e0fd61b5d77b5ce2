using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace TordaVia
{
    /// <summary>
    /// Insurance - Compare Policies (issue 37: no file held it; the main program opens it from the insurance menu beside
    /// the other insurance windows of this part). Compare asks the data web service for the comparison
    /// (TERMINAL_INSURANCE_COMPARE_POLICIES, on the insurance segment and instrument the first-year premium window asks
    /// on) of up to five policies typed as the insurance portfolio names them ("FTCode~PolicyCode"), one in each of the
    /// five policy keys TERMINAL_INSURANCE_POLICY_CODE1..5, with the compare operation in
    /// TERMINAL_INSURANCE_COMPARE_POLICIES_OPERATION_CODE, through GetWebServiceDataEvent, and shows the reply's first
    /// table in the grid.
    /// </summary>
    public partial class CFrmInsuranceComparePolicies : frmUIBaseAsync
    {
        private const string TERMINAL_FILE_NAME_INSURANCE_COMPARE_POLICIES = "CFrmInsuranceComparePolicies.cs";
        private const string WINDOW_TITLE = "Insurance - Compare Policies";

        // The compare operation of TERMINAL_INSURANCE_COMPARE_POLICIES_OPERATION_CODE: no file gives its values; 1 chosen.
        private const int COMPARE_POLICIES_OPERATION = 1;
        // At most five policies: the request has five policy keys.
        private const int MAX_POLICIES = 5;

        private tagInfoFeedRequestStructure m_stRequestStructure;
        private DataSet m_objDataSet = new DataSet();

        private Panel m_PanelHeader;
        private Label m_LabelPolicies;
        private TextBox m_TextBoxPolicyCodes;
        private Button m_ButtonCompare;
        private DataGridView m_dgvGridView;

        public CFrmInsuranceComparePolicies()
        {
            InitializeComponent();
        }

        public static string GetInsuranceComparePoliciesString()
        {
            return CTerminalConstants.TERMINAL_INSURANCE_COMPARE_POLICIES_STRING;
        }

        public string GetWindowName()
        {
            return GetInsuranceComparePoliciesString();
        }

        private void CFrmInsuranceComparePolicies_Load(object sender, EventArgs e)
        {
            this.Tag = WINDOW_TITLE;
        }

        private void m_ButtonCompare_Click(object sender, EventArgs e)
        {
            FormAndProcessRequest();
        }

        /// <summary>
        /// Builds the comparison request for the policies typed (separated by commas or spaces; the first five) and
        /// starts the async load, which raises GetWebServiceDataEvent. Nothing is asked without a policy.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string[] l_strPolicies = m_TextBoxPolicyCodes.Text.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (l_strPolicies.Length == 0)
                {
                    return;
                }
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INSURANCE_COMPARE_POLICIES);
                m_stRequestStructure.l_nSegmentId = (int)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE;
                m_stRequestStructure.l_nInstrumentType = 1;
                string l_strFilter = "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_INSURANCE_COMPARE_POLICIES_OPERATION_CODE).ToString() + "=" + COMPARE_POLICIES_OPERATION + "|";
                for (int l_nIndex = 0; l_nIndex < l_strPolicies.Length && l_nIndex < MAX_POLICIES; l_nIndex++)
                {
                    l_strFilter += ((int)WebServiceConstant.FilterCriteria.TERMINAL_INSURANCE_POLICY_CODE1 + l_nIndex).ToString() + "=" + l_strPolicies[l_nIndex].Trim() + "|";
                }
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INSURANCE_COMPARE_POLICIES, "FormAndProcessRequest()", ex.Message, 1);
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
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INSURANCE_COMPARE_POLICIES, "CallBackOnMainThread()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The window's controls, without a designer file: the policies and the Compare button
        /// above the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_PanelHeader = new Panel();
            this.m_LabelPolicies = new Label();
            this.m_TextBoxPolicyCodes = new TextBox();
            this.m_ButtonCompare = new Button();
            this.m_dgvGridView = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.SuspendLayout();

            this.m_LabelPolicies.AutoSize = true;
            this.m_LabelPolicies.Location = new Point(4, 8);
            this.m_LabelPolicies.Name = "m_LabelPolicies";
            this.m_LabelPolicies.Text = "Policies";
            this.m_TextBoxPolicyCodes.Location = new Point(60, 4);
            this.m_TextBoxPolicyCodes.Name = "m_TextBoxPolicyCodes";
            this.m_TextBoxPolicyCodes.Size = new Size(300, 21);
            this.m_ButtonCompare.Location = new Point(366, 3);
            this.m_ButtonCompare.Name = "m_ButtonCompare";
            this.m_ButtonCompare.Size = new Size(64, 23);
            this.m_ButtonCompare.Text = "Compare";
            this.m_ButtonCompare.Click += new EventHandler(this.m_ButtonCompare_Click);

            this.m_PanelHeader.Controls.Add(this.m_LabelPolicies);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxPolicyCodes);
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
            this.Name = "CFrmInsuranceComparePolicies";
            this.Text = WINDOW_TITLE;
            this.Load += new EventHandler(this.CFrmInsuranceComparePolicies_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
