// Members of CFrmSelectChart that its callers use
// (IGeneralUIWindow's three methods; GetSelectChartString, called by 046's BroadCastApp; the handlers its
// designer wires, InitializeChartComponent, LoadChart and the main program's callbacks that CFrmSelectChart.ChartDocumentTitleChanged.cs
// calls), in the form of CFrmPerformanceChart.InitializeChartAndFormLoad.cs and CFrmCustomIndexChart.InitializeChartAndFormLoad.cs. What they hand the chart page
// goes through m_objWebBrowserChart.Document (the host: the page and its applet are not in the repository).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;

namespace VelviNor
{
    public partial class CFrmSelectChart
    {
        public string GetWindowName()
        {
            return GetSelectChartString();
        }

        public System.Drawing.Rectangle GetWindowRectangle()
        {
            return Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return WindowState;
        }

        public static string GetSelectChartString()
        {
            return "CFrmSelectChart";
        }
    
        // The main program's scrip-master and chart-data callbacks that the page's requests (CFrmSelectChart.ChartDocumentTitleChanged.cs,
        // DocumentTitleChanged: near-month chart, linking, previous/next chart) go through. Nothing in the
        // repository sets them; each is called only when the page asks.
        public delegate void DelGetTable(string f_strLink, ref ArrayList f_objScripCodes);
        public delegate void DelGetScripNameBySegID(int f_nScripCode, string f_strLink, ref string f_strScripName);
        public delegate void DelGetScripNameByInstType(int f_nScripCode, string f_strLink, string f_strInstType, ref string f_strScripName);
        public delegate void DelGetScripNameByStrike(int f_nScripCode, int f_nStrike, ref string f_strScripName);
        public delegate void DelGetScripExpCode(int f_nSegment, int f_nProcFunc, int f_nInstrument, string f_strScripName, string f_strFuture, string f_strExpiry, string f_strLink, int f_nStrike, ref int f_nExchInst);
        public delegate void DelGetChartDataList(string f_strKeyInfo, string f_strScripName, int f_nProcFuncForPointer, int f_nProcFunc, int f_nRecordCount, string f_strChartName, Form f_objForm, string f_strViewType);
        public delegate void DelRequestChartData(string f_strKeyInfo, string f_strScripName, int f_nProcFuncForPointer, int f_nFuture, Form f_objForm, string f_strViewType);
        public delegate void DelLookAtTable(string f_strKeyInfo, int f_nRecordCount, int f_nInstrument, Form f_objForm, string f_strViewType);
        public delegate void DelGetScripName(int f_nExchange, string f_strScrip, ref string f_strScripName);
        public delegate void DelCallBackOnLinking(string f_strTagName, int f_nLinkFrom);
        public delegate void DelCallBackChart(string[] f_strArrWindowNames, int f_nCount);
        public delegate void DelCallBackOnMax(Form f_objForm);
        public delegate void DelPreSelectedMenuOption(Form f_objForm, string f_strTitle, string f_strChartName);
        public delegate void DelLoadChartForLinking(string f_strChartKey);

        public DelGetTable m_cNSEIndex_GetTable;
        public DelGetScripNameBySegID m_cNSEIndex_GetScripNameBySegID;
        public DelGetScripNameByInstType m_cNSEEQ_GetScripNameBySegID;
        public DelGetScripNameByStrike m_cExchange_GetScripNameBySegID;
        public DelGetScripExpCode m_cExchIns_GetScripExpCodeFromNSE;
        public DelGetChartDataList m_cAlerts_GetChartDataList;
        public DelGetChartDataList m_cExchange_GetChartDataList;
        public DelRequestChartData m_cCOMM_RequestChartDataFromPriceAlert;
        public DelLookAtTable m_cMCXSX_FTD_LookAtTable;
        public DelGetScripName m_cMCX_COMM_GetScripName;
        public DelCallBackOnLinking m_objCallBackOnLinking;
        public DelCallBackChart m_callBackPrevChart;
        public DelCallBackChart m_callBackNextChart;
        public DelCallBackOnMax m_objCallBackOnMax;
        public DelPreSelectedMenuOption m_objPreSelectedMenuOption;
        public DelLoadChartForLinking CallLoadChartForLinking;

        // The user's chart preferences (Preferences.dat, the XML 031's preferences dialog writes): whether the chart
        // may run a backtest, as CFrmCustomIndexChart.MembersAndConstructor.cs reads it.
        private void LoadPreference()
        {
            System.Xml.XmlDocument l_objXmlProfileDoc = new System.Xml.XmlDocument();
            l_objXmlProfileDoc.XmlResolver = null;
            if (!System.IO.File.Exists(m_strPreferencesFilePath))
            {
                return;
            }
            // through a stream, as CFrmCustomIndexChart.MembersAndConstructor.cs: Load(string) takes the Windows spelling for a URL under Mono
            using (System.IO.FileStream l_objStream = System.IO.File.OpenRead(m_strPreferencesFilePath))
            {
                l_objXmlProfileDoc.Load(l_objStream);
            }
            foreach (System.Xml.XmlNode l_objXmlSubNode in l_objXmlProfileDoc.DocumentElement.ChildNodes)
            {
                if (l_objXmlSubNode.Name != "Chart")
                {
                    continue;
                }
                foreach (System.Xml.XmlNode l_objChartNode in l_objXmlSubNode.ChildNodes)
                {
                    if (l_objChartNode.Name == "ChartColors" && l_objChartNode.Attributes["ChartBacktestAllowed"] != null
                        && l_objChartNode.Attributes["ChartBacktestAllowed"].Value == true.ToString())
                    {
                        if (m_bActiveBacktestCheck)
                        {
                            m_bBacktestCheck = true;
                            m_bActiveBacktestCheck = false;
                        }
                        else
                        {
                            m_bBacktestCheck = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wires the page's events and, for a local chart, navigates to TickerChart.html and waits until it has
        /// loaded (as CFrmPerformanceChart.InitializeChartAndFormLoad.cs does with TickerPerformanceChart.html).
        /// </summary>
        private void InitializeChartComponent()
        {
            if (m_objWebBrowserChart != null)
            {
                m_objWebBrowserChart.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(m_objWebBrowserChart_DocumentCompleted);
                m_objWebBrowserChart.DocumentTitleChanged += new EventHandler(m_objWebBrowserChart_DocumentTitleChanged);
            }
            if (m_strChartType == "LocalChart")
            {
                m_bChartNavigating = true;
                m_objWebBrowserChart.Url = new Uri(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\TickerChart.html");
                CCommonFunctions.SetProcessWorkingSetToMinMemory();
                while (m_bChartNavigating)
                {
                    Application.DoEvents();
                }
            }
            if (m_objWebBrowserChart.Document == null || null == m_objWebBrowserChart.Document.Url)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "InitializeChartComponent()", "TickerNormalChart.URL NULL Found .", 3);
            }
        }

        private void m_objWebBrowserChart_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            m_bChartNavigating = false;
            m_bIsChartloaded = true;
        }

        /// <summary>
        /// Loads the window's scrip into the chart: the key is recorded and subscribed through the main program
        /// (m_objSentAddReqForChartEvent), and the page gets the chart key, title, whether the data is continuous
        /// (false: the contract's own) and the template.
        /// </summary>
        private void LoadChart(bool f_bContinuous, string f_strTemplate)
        {
            if (m_strChartKey != "" && !m_objChartHashTable.Contains(m_strChartKey))
            {
                m_objChartHashTable.Add(m_strChartKey, m_strChartKey);
                if (m_objSentAddReqForChartEvent != null)
                {
                    m_objSentAddReqForChartEvent(this, m_strChartKey, m_strChartTitle);
                }
            }
            m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("loadChart", new object[] { f_strTemplate == null ? "" : f_strTemplate, m_strChartKey + ";" + m_strChartTitle + ";" + (f_bContinuous ? 1 : 0) });
        }

        private void CFrmSelectChart_Load(object sender, EventArgs e)
        {
            if (!m_bWindowLoadCheck && CCommonFunctions.IsDefaultChartLoadConfig != 0)
            {
                m_bWindowLoadCheck = true;
                InitializeWorksheetChart(m_strChartTitle);
            }
            m_objDockSize = Size;
            m_objWindowTitleSize = Size;
            if (m_eventProcessMenutItemWindow != null)
            {
                m_eventProcessMenutItemWindow(true);
            }
            m_objRestoreSize = Size;
            m_objLocation = Location;
            m_ToolStripButtonFloat.Checked = m_bIsFloat;
        }

        // Keeps the chart element the size of the window, as DocumentTitleChanged does when the toolbar changes.
        private void CFrmSelectChart_SizeChanged(object sender, EventArgs e)
        {
            if (m_objWebBrowserChart != null && m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
            {
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (Width - 8).ToString());
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
            }
            if (WindowState == FormWindowState.Normal && !m_bMaximize)
            {
                m_objRestoreSize = Size;
            }
        }

        private void CFrmSelectChart_Activated(object sender, EventArgs e)
        {
            if (m_eventChartFormActivated != null)
            {
                m_eventChartFormActivated(this);
            }
            if (MDIChildrenZOrderChangeEvent != null)
            {
                MDIChildrenZOrderChangeEvent(this);
            }
        }

        // On closing, the chart's key is handed back (DeinitializeSelectChart) so the main program drops its broadcast.
        public void CFrmSelectChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            string l_strTemplate = null;
            DeinitializeSelectChart(ref l_strTemplate);
            if (m_nInstanceCount > 0)
            {
                m_nInstanceCount--;
            }
        }
    }
}
