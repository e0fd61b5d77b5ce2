using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_MCX;

namespace TickerPlant_UI
{
    /// <summary>
    /// Commodities - Mandi Spot Composite Report (issue 37: no file held it; the main program opens it from the
    /// commodities menu beside the mandi spot market report). It asks the data web service for the composite mandi
    /// report (TERMINAL_COMPOSITE_MANDI_REPORT, on the segment and instrument type the mandi spot market report asks
    /// on) through GetWebServiceDataEvent, narrowed to the commodity and variety typed (the composite report's filter
    /// fields TERMINAL_COMPOSITE_COMMODITY / TERMINAL_COMPOSITE_VARIETY; an empty box is not sent), shows the reply's
    /// first table in the grid and asks again each refresh period.
    /// </summary>
    public partial class CFrmMandiSpotCompositeReport : frmUIBaseAsync
    {
        private const string TERMINAL_FILE_NAME_MANDI_COMPOSITE = "CFrmMandiSpotCompositeReport.cs";
        private const string WINDOW_TITLE = "Mandi Spot Composite Report";

        private tagInfoFeedRequestStructure m_stRequestStructure;
        private DataSet m_objDataSet = new DataSet();

        private Panel m_PanelHeader;
        private Label m_LabelCommodity;
        private TextBox m_TextBoxCommodity;
        private Label m_LabelVariety;
        private TextBox m_TextBoxVariety;
        private Button m_ButtonGo;
        private DataGridView m_dgvGridView;
        private System.Windows.Forms.Timer m_objRefreshTimer;

        public CFrmMandiSpotCompositeReport()
        {
            InitializeComponent();
        }

        public static string GetMandiSpotCompositeReportString()
        {
            return CTerminalConstants.TERMINAL_MANDI_COMPOSITE_REPORT_STRING;
        }

        public string GetWindowName()
        {
            return GetMandiSpotCompositeReportString();
        }

        private void CFrmMandiSpotCompositeReport_Load(object sender, EventArgs e)
        {
            this.Tag = WINDOW_TITLE;
            FormAndProcessRequest();
        }

        private void m_ButtonGo_Click(object sender, EventArgs e)
        {
            FormAndProcessRequest();
        }

        /// <summary>
        /// Builds the composite report request ("|10056=commodity|10057=variety|", each only when typed) and starts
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
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMPOSITE_MANDI_REPORT);
                m_stRequestStructure.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.MCX);
                m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(CMCXConstants.InfoFeedMCXInstrumentTypes.COMMODITY);
                string l_strFilter = "|";
                if (m_TextBoxCommodity.Text.Trim() != "")
                {
                    l_strFilter += ((int)WebServiceConstant.FilterCriteria.TERMINAL_COMPOSITE_COMMODITY).ToString() + "=" + m_TextBoxCommodity.Text.Trim() + "|";
                }
                if (m_TextBoxVariety.Text.Trim() != "")
                {
                    l_strFilter += ((int)WebServiceConstant.FilterCriteria.TERMINAL_COMPOSITE_VARIETY).ToString() + "=" + m_TextBoxVariety.Text.Trim() + "|";
                }
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MANDI_COMPOSITE, "FormAndProcessRequest()", ex.Message, 1);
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
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MANDI_COMPOSITE, "CallBackOnMainThread()", ex.Message, 1);
            }
        }

        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            FormAndProcessRequest();
        }

        public void CFrmMandiSpotCompositeReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// The window's controls, without a designer file: the commodity and variety boxes and the Go button above
        /// the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_PanelHeader = new Panel();
            this.m_LabelCommodity = new Label();
            this.m_TextBoxCommodity = new TextBox();
            this.m_LabelVariety = new Label();
            this.m_TextBoxVariety = new TextBox();
            this.m_ButtonGo = new Button();
            this.m_dgvGridView = new DataGridView();
            this.m_objRefreshTimer = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.SuspendLayout();

            this.m_LabelCommodity.AutoSize = true;
            this.m_LabelCommodity.Location = new Point(4, 8);
            this.m_LabelCommodity.Name = "m_LabelCommodity";
            this.m_LabelCommodity.Text = "Commodity";
            this.m_TextBoxCommodity.Location = new Point(70, 4);
            this.m_TextBoxCommodity.Name = "m_TextBoxCommodity";
            this.m_TextBoxCommodity.Size = new Size(120, 21);
            this.m_LabelVariety.AutoSize = true;
            this.m_LabelVariety.Location = new Point(198, 8);
            this.m_LabelVariety.Name = "m_LabelVariety";
            this.m_LabelVariety.Text = "Variety";
            this.m_TextBoxVariety.Location = new Point(246, 4);
            this.m_TextBoxVariety.Name = "m_TextBoxVariety";
            this.m_TextBoxVariety.Size = new Size(120, 21);
            this.m_ButtonGo.Location = new Point(372, 3);
            this.m_ButtonGo.Name = "m_ButtonGo";
            this.m_ButtonGo.Size = new Size(40, 23);
            this.m_ButtonGo.Text = "Go";
            this.m_ButtonGo.Click += new EventHandler(this.m_ButtonGo_Click);

            this.m_PanelHeader.Controls.Add(this.m_LabelCommodity);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxCommodity);
            this.m_PanelHeader.Controls.Add(this.m_LabelVariety);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxVariety);
            this.m_PanelHeader.Controls.Add(this.m_ButtonGo);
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
            this.Name = "CFrmMandiSpotCompositeReport";
            this.Text = WINDOW_TITLE;
            this.Load += new EventHandler(this.CFrmMandiSpotCompositeReport_Load);
            this.FormClosed += new FormClosedEventHandler(this.CFrmMandiSpotCompositeReport_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
