// The expired contract chart (Market -> Expired Contract Chart), the select chart's sibling
// (CFrmSelectChart) for contracts past their expiry, which the main program opens, links to its symbol search, hides and
// shows on a worksheet switch, restores and closes. The contract comes from the main program
// (OpenChartFromQuickWatch, after its symbol search handler has made the key); its data are asked for as the scrip
// watch asks for a key's history (CFrmScripWatch.ProcessFunctionAsync.cs: the key under the requested key tag, the contract type under
// the contract type tag) with the expired contract chart message (MsgCode 264), and the reply is shown in the grid.
// The page's "Chart" element takes the calls the main program makes on it (PushVisibilityStatus, getLoadTemplate).
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;

namespace VelviNor
{
    public class CFrmExpiredContractSelectChart : CFrmWebPageWindow
    {
        private const string TERMINAL_FILE_NAME_EXPIRED_CONTRACT_CHART = "CFrmExpiredContractSelectChart";

        public delegate void m_ProcessChartOnSymbolSearch(Form f_objForm, string f_strKey, string f_strSymbol);
        /// <summary>Raised with the key and symbol the user searched for; the main program opens the contract.</summary>
        public event m_ProcessChartOnSymbolSearch m_eventProcessChartOnSymbolSearch;

        public WebBrowser m_objWebBrowserChart;
        public ToolStripButton m_toolStripButtonContinuousData;
        public string m_strKeyInfo = "";
        public int m_nContractType;
        public bool m_bWindowLoadCheck;
        public bool m_bWindowLoadCheckForPrev;
        public bool m_bPrepublishCheck;

        private ToolStrip m_ToolStripChart;
        private FennoRel.CTickerPlantPanelSymblSearch m_objTickerPlantPanelSymblSearch;
        private CUserPrivilegesInfo m_objUserPrivilegesInfo;
        private string m_strChartKey;
        private string m_strChartTitle;
        private int m_nSegmentId;
        private bool m_bIsContinuousData;
        private DataSet m_objDataSet = new DataSet();

        public CFrmExpiredContractSelectChart(tagInfoFeedUserLogOnResponse f_stInfoFeedLogOnResponse, String f_strSessionId,
            String f_strKey, int f_nContractType, String f_strChartkey, int f_nSegmentId, string f_strChartTitle,
            string f_strViewType, int f_nMDIWidth, int f_nMDIHeight, string f_strChartScreenString, tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure,
            int f_nChartType, bool f_bUseChartCustomTimings, bool f_bChartCustomTimingsUseDefaults, string f_strChartDaysIgnoredString, string f_strSymbol)
            : base(GetExpiredContractSelectChartString())
        {
            // The logon, session, view type, chart type, screen string, custom timings and proxy are the select chart's
            // page's settings (its chart page and applet); this window's page takes none of them.
            m_objWebBrowserChart = m_objWebBrowserPage;
            m_strKeyInfo = f_strKey ?? "";
            m_nContractType = f_nContractType;
            m_strChartKey = f_strChartkey ?? "";
            m_nSegmentId = f_nSegmentId;
            m_strChartTitle = f_strChartTitle ?? "";
            // A chart restored with its contract (a saved workspace) counts as loaded before its page is.
            m_bWindowLoadCheckForPrev = m_strKeyInfo != "";
            if (f_nMDIWidth > 0 && f_nMDIHeight > 0)
            {
                Size = new Size(Math.Min(Width, f_nMDIWidth), Math.Min(Height, f_nMDIHeight));
            }

            m_ToolStripChart = new ToolStrip();
            // The contract is picked in the symbol search the select chart uses (its list's key and symbol).
            m_objTickerPlantPanelSymblSearch = new FennoRel.CTickerPlantPanelSymblSearch();
            m_objTickerPlantPanelSymblSearch.Dock = DockStyle.Left;
            m_objTickerPlantPanelSymblSearch.SymbolSearchTextBox.Text = f_strSymbol ?? "";
            m_objTickerPlantPanelSymblSearch.m_EventDataProcess += new FennoRel.CTickerPlantPanelSymblSearch.m_DelDataProcess(m_objTickerPlantPanelSymblSearch_m_EventDataProcess);
            m_toolStripButtonContinuousData = new ToolStripButton();
            m_toolStripButtonContinuousData.Text = "Continuous";
            m_toolStripButtonContinuousData.DisplayStyle = ToolStripItemDisplayStyle.Text;
            m_toolStripButtonContinuousData.Visible = false;
            m_toolStripButtonContinuousData.Click += new EventHandler(m_toolStripButtonContinuousData_Click);
            m_ToolStripChart.Items.Add(m_toolStripButtonContinuousData);
            m_ToolStripChart.Dock = DockStyle.Fill;
            m_PanelHeader.Height = m_objTickerPlantPanelSymblSearch.Height;
            m_PanelHeader.Controls.Add(m_ToolStripChart);
            m_PanelHeader.Controls.Add(m_objTickerPlantPanelSymblSearch);
            // The search's list is drawn over the page, as the select chart's (ShiftDropDownToThis).
            Controls.Add(m_objTickerPlantPanelSymblSearch.SymbolSearchListView);
            m_objTickerPlantPanelSymblSearch.SymbolSearchListView.BringToFront();

            m_objWebBrowserChart.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(m_objWebBrowserChart_DocumentCompleted);
            Text = m_strChartTitle != "" ? m_strChartTitle : "Expired Contract Chart";
            WritePage("Chart", HtmlText(Text),
                " e.getLoadTemplate = function(t, b){ e.setAttribute('template', String(t)); return String(t); };\n");
            if (m_strKeyInfo != "")
            {
                RequestChartData();
            }
        }

        public static string GetExpiredContractSelectChartString()
        {
            return CTerminalConstants.TERMINAL_EXPIRED_CONTRACT_SELECT_CHART_WINDOW_STRING;
        }

        public CUserPrivilegesInfo UserPrivilegesObject
        {
            get { return m_objUserPrivilegesInfo; }
            set { m_objUserPrivilegesInfo = value; }
        }

        private void m_objWebBrowserChart_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            m_bWindowLoadCheck = true;
        }

        /// <summary>The contract picked in the search goes to the main program, which makes its chart key and title and opens it here.</summary>
        private void m_objTickerPlantPanelSymblSearch_m_EventDataProcess(string f_strKey, string f_strSymbol)
        {
            if (f_strKey != "" && m_eventProcessChartOnSymbolSearch != null)
            {
                m_eventProcessChartOnSymbolSearch(this, f_strKey, f_strSymbol);
            }
        }

        /// <summary>Switches between the contract's own data and the continuous series, and asks again.</summary>
        private void m_toolStripButtonContinuousData_Click(object sender, EventArgs e)
        {
            m_bIsContinuousData = !m_bIsContinuousData;
            m_toolStripButtonContinuousData.Text = m_bIsContinuousData ? "Contract" : "Continuous";
            RequestChartData();
        }

        /// <summary>
        /// Opens the contract in this window (the main program's symbol search handler calls it): the key, chart key,
        /// title, segment and contract type are kept, the title shown, and the contract's data asked for.
        /// </summary>
        public Int16 OpenChartFromQuickWatch(string f_strKeyInfo, string f_strChartKey, string f_strChartTitle, int f_nSegmentId, int f_nContractType)
        {
            try
            {
                m_strKeyInfo = f_strKeyInfo ?? "";
                m_strChartKey = f_strChartKey ?? "";
                m_strChartTitle = f_strChartTitle ?? "";
                m_nSegmentId = f_nSegmentId;
                m_nContractType = f_nContractType;
                m_bIsContinuousData = false;
                m_toolStripButtonContinuousData.Text = "Continuous";
                if (m_strChartTitle != "")
                {
                    Text = m_strChartTitle;
                    Tag = m_strChartTitle;
                }
                WritePage("Chart", HtmlText(m_strChartTitle) + "<br/>" + HtmlText(m_strChartKey),
                    " e.getLoadTemplate = function(t, b){ e.setAttribute('template', String(t)); return String(t); };\n");
                return RequestChartData();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_EXPIRED_CONTRACT_CHART, "OpenChartFromQuickWatch()", ex.Message, (short)1);
                return -1;
            }
        }

        /// <summary>
        /// Asks the main program (GetWebServiceDataEvent) for the contract's data: the expired contract chart message for
        /// its segment, the key (its '|' as '#') under the requested key tag and the contract type (0 for the contract's own data when the
        /// continuous series is not asked for) under the contract type tag; the reply's first table fills the grid.
        /// </summary>
        private Int16 RequestChartData()
        {
            if (m_strKeyInfo == "")
            {
                return -1;
            }
            // The key's own '|' become '#' in the filter, as the scrip watch sends a requested key.
            string l_strKey = (m_strChartKey != "" ? m_strChartKey : m_strKeyInfo).Replace('|', '#');
            string l_strFilter = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_SYMBOL + "=" + l_strKey + "|"
                + (int)WebServiceConstant.FilterCriteria.TERMINAL_CONTRACT_TYPE + "=" + (m_bIsContinuousData ? m_nContractType : 0) + "|";
            tagInfoFeedRequestStructure l_stRequest = new tagInfoFeedRequestStructure();
            l_stRequest.l_btUserId = null;
            l_stRequest.l_btUserKey = null;
            l_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EXPIRED_CONTRACT_CHART_KEY);
            l_stRequest.l_nSegmentId = m_nSegmentId;
            l_stRequest.l_nInstrumentType = 1;
            l_stRequest.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilter);
            m_objDataSet = new DataSet();
            RaiseBaseEvent(this, l_stRequest, ref m_objDataSet);
            m_dgvGridView.DataSource = m_objDataSet.Tables.Count > 0 ? m_objDataSet.Tables[0] : null;
            return 0;
        }

        /// <summary>Tells the page it is visible ("1"), only while prepublish is on and the page has loaded.</summary>
        public void PrePushvisiblityCall(CFrmExpiredContractSelectChart l_objSelectChart)
        {
            try
            {
                if (m_bPrepublishCheck)
                {
                    PushVisibility(l_objSelectChart, "1");
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_EXPIRED_CONTRACT_CHART, "PrePushvisiblityCall()", ex.Message, (short)1);
            }
        }

        /// <summary>Tells the page it is hidden ("0") once it has loaded, whatever the prepublish flag.</summary>
        public void PushVisiblityFor0(CFrmExpiredContractSelectChart l_objSelectChart)
        {
            try
            {
                PushVisibility(l_objSelectChart, "0");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_EXPIRED_CONTRACT_CHART, "PushVisiblityFor0()", ex.Message, (short)1);
            }
        }

        private static void PushVisibility(CFrmExpiredContractSelectChart f_objChart, string f_strStatus)
        {
            if (f_objChart.m_objWebBrowserChart != null && f_objChart.m_objWebBrowserChart.Document != null
                && f_objChart.m_objWebBrowserChart.Document.GetElementById("Chart") != null)
            {
                f_objChart.m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("PushVisibilityStatus", new object[] { f_strStatus });
            }
        }

        // Activate Expired Contract Select Chart: to the top of the main program's z-order.
        public void ActivateExpiredContractSelectChart()
        {
            RaiseUIPictureChange();
        }

        /// <summary>The main program's close path calls it: the window leaves the z-order and the Window menu.</summary>
        public void CFrmExpiredContractSelectChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseWindow();
        }
    }
}
