using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace DalvaRix
{
    /// <summary>
    /// Debt Money - BPLR (issue 37: no file held it; the main program opens it from the debt money menu beside the base
    /// rate window, FrmDebtMoneyBASERATE). It asks the data web service for the banks' prime lending rates
    /// (TERMINAL_DEBT_MONEY_BPLR_REPORT_INFO, on the BPLR board the base rate window asks on) with the base rate
    /// window's rate enquiry filter for every sector, bank and rate (-1, as its "ALL" sends), through
    /// GetWebServiceDataEvent, shows the reply's first table in the grid, keeps the reply's foot notes (a table with
    /// sFootNotes) for the Excel export as the base rate window does, and asks again each refresh period.
    /// </summary>
    public partial class CFrmDebtMoneyBPLR : frmUIBaseAsync
    {
        private const string TERMINAL_FILE_NAME_DEBT_MONEY_BPLR = "CFrmDebtMoneyBPLR.cs";
        private const string WINDOW_TITLE = "BPLR of Banks";

        private tagInfoFeedRequestStructure m_stRequestStructure;
        private DataSet m_objDataSet = new DataSet();

        private DataGridView m_dgvGridView;
        private System.Windows.Forms.Timer m_objRefreshTimer;

        public CFrmDebtMoneyBPLR()
        {
            InitializeComponent();
        }

        public static string GetDebtMoneyBPLRString()
        {
            return CTerminalConstants.TERMINAL_DEBT_MONEY_BPLR_STRING;
        }

        public string GetWindowName()
        {
            return GetDebtMoneyBPLRString();
        }

        private void CFrmDebtMoneyBPLR_Load(object sender, EventArgs e)
        {
            this.Tag = WINDOW_TITLE;
            FormAndProcessRequest();
        }

        /// <summary>
        /// Builds the BPLR request ("|1=2|2=-1|3=-1|4=-1|": the rate enquiry for every sector, bank and rate) and starts
        /// the async load, which raises GetWebServiceDataEvent.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                m_objRefreshTimer.Stop();
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DEBT_MONEY_BPLR_REPORT_INFO);
                m_stRequestStructure.l_nSegmentId = (int)CCDLConstants.PTP_BOARD_TYPES.WEB_BPLR;
                m_stRequestStructure.l_nInstrumentType = (int)CCDLConstants.PTP_BOARD_TYPES.WEB_BPLR;
                string l_strFilter = "|" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.SECTOR_CODE + "=" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTER_VALUES.FA_NPA_ENQUIRY
                    + "|" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.BPLR_SECTMSGCODE + "=-1"
                    + "|" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.BPLR_COMPANYCODE + "=-1"
                    + "|" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.BPLR + "=-1|";
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DEBT_MONEY_BPLR, "FormAndProcessRequest()", ex.Message, 1);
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
                        foreach (DataTable l_objTable in m_objDataSet.Tables)
                        {
                            if (l_objTable.Columns.Contains("sFootNotes") && l_objTable.Rows.Count > 0)
                            {
                                frmUIBase.m_strDebtMoneyBPLRFootNotes = Convert.ToString(l_objTable.Rows[0]["sFootNotes"]);
                            }
                        }
                    }
                }
                m_objRefreshTimer.Start();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DEBT_MONEY_BPLR, "CallBackOnMainThread()", ex.Message, 1);
            }
        }

        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            FormAndProcessRequest();
        }

        public void CFrmDebtMoneyBPLR_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// The window's controls, without a designer file: the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dgvGridView = new DataGridView();
            this.m_objRefreshTimer = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();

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
            this.Name = "CFrmDebtMoneyBPLR";
            this.Text = WINDOW_TITLE;
            this.Load += new EventHandler(this.CFrmDebtMoneyBPLR_Load);
            this.FormClosed += new FormClosedEventHandler(this.CFrmDebtMoneyBPLR_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
