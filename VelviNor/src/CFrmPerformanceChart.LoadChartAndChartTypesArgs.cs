// Members of CFrmPerformanceChart that its other parts use. They follow the
// parts around them (CFrmPerformanceChart.InitializeChartAndFormLoad.cs InitializeChartComponent, .5.cs OpenChartFromQuickWatch and
// LoadCompareCharts, CFrmCustomIndexChart.CustomFormulaAndScriptData.cs SetFormulabeforeChartTerminate). What they hand the chart page
// goes through m_objWebBrowserChart.Document (the host: the page and its applet are not in the repository).
using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;

namespace VelviNor
{
    // The chart kinds the performance chart records per chart key in its contract type table.
    public class CChartTypesArgs
    {
        public enum eChartTypes
        {
            PERFOMANCE_CHART = -1
        }
    }

    public partial class CFrmPerformanceChart
    {
        /// <summary>
        /// Hands the formula of the chart (the scrips' titles it is built from) and the number of scrips to the
        /// chart page, as CFrmCustomIndexChart does.
        /// </summary>
        private void SetFormulabeforeChartTerminate(string f_strFormula, int l_nCount)
        {
            m_nCount = l_nCount;
            m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setCustomFormulaExpression", new object[] { f_strFormula.Replace("_", ".").ToUpper(), l_nCount });
            CCommonFunctions.SetProcessWorkingSetToMinMemory();
        }

        /// <summary>
        /// Adds a chart key to the chart: records it in the key, title and contract type tables (as
        /// LoadCompareCharts does), asks the main program to subscribe it (m_objSentAddReqForChartEvent, whose
        /// handler sends the chart's data request), and hands the page its template and the scrips it draws
        /// ("key;title;type of data;contract type", joined by '#').
        /// </summary>
        private void LoadChart(string f_strChartKey, string f_strChartTitle, int f_nContractType, string f_strTemplate, ArrayList f_objChartDetailArr)
        {
            if (f_strChartKey != "" && !m_objChartHashTable.Contains(f_strChartKey))
            {
                if (!m_objChartTitleHashTable.Contains(f_strChartKey))
                {
                    m_objChartTitleHashTable.Add(f_strChartKey, f_strChartTitle);
                }
                if (!m_objContractTypeHashTable.Contains(f_strChartKey))
                {
                    m_objContractTypeHashTable.Add(f_strChartKey, f_nContractType);
                }
                if (m_objSentAddReqForChartEvent != null)
                {
                    m_objSentAddReqForChartEvent(this, f_strChartKey, f_strChartTitle);
                }
                // 046's handler records the chart key with its scrip's key (the key of the touchlines UpdateChartData takes);
                // without one the chart key stands for itself.
                if (!m_objChartHashTable.ContainsKey(f_strChartKey))
                {
                    m_objChartHashTable.Add(f_strChartKey, f_strChartKey);
                }
            }
            string l_strScrips = "";
            if (f_objChartDetailArr != null)
            {
                foreach (CScripDetails l_objScripDetails in f_objChartDetailArr)
                {
                    string l_strScrip = l_objScripDetails.m_strChartKey + ";" + l_objScripDetails.m_strChartTitle + ";" + l_objScripDetails.m_nTypeOfData + ";" + l_objScripDetails.m_nContractType;
                    l_strScrips = (l_strScrips == "") ? l_strScrip : l_strScrips + "#" + l_strScrip;
                }
            }
            m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("loadChart", new object[] { f_strTemplate == null ? "" : f_strTemplate, l_strScrips });
            m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setWindowHandler", new object[] { GetHandle });
        }

        /// <summary>
        /// The page has loaded: the wait in InitializeChartComponent ends, and the page is given this window's handle.
        /// </summary>
        private void m_objWebBrowserChart_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            m_bChartNavigating = false;
            if (m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
            {
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setWindowHandler", new object[] { GetHandle });
            }
        }

        /// <summary>
        /// Keeps the chart element the size of the window (as ProcessCmdKey does when the toolbar is shown or hidden).
        /// </summary>
        private void CFrmPerformanceChart_SizeChanged(object sender, EventArgs e)
        {
            if (m_objWebBrowserChart != null && m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
            {
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
            }
            if (OnUIPictureChangeEvent != null)
            {
                OnUIPictureChangeEvent(this);
            }
        }

        /// <summary>
        /// On closing, the chart's scrip keys (the values 046's add recorded against the chart keys) are handed back so that the
        /// main program drops their broadcasts (BcastDeleteRequestevent, as the page's delete does in DocumentTitleChanged), and
        /// the window stops counting.
        /// </summary>
        public void CFrmPerformanceChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_objChartHashTable.Count > 0)
            {
                // one key a call, as the page's delete hands them: 046 (SendBcastDeleteRequestToServer) takes a call's NSE keys for
                // index keys when the call's last key is short (a BSE key)
                foreach (object l_objKey in m_objChartHashTable.Values)
                {
                    if (BcastDeleteRequestevent != null)
                    {
                        BcastDeleteRequestevent(new string[] { Convert.ToString(l_objKey) }, 1);
                    }
                }
                m_objChartHashTable.Clear();
            }
            if (m_nInstanceCount > 0)
            {
                m_nInstanceCount--;
            }
        }

        /// <summary>
        /// A scrip picked in the symbol search panel: the main program opens its chart data for this window
        /// (m_eventProcessPerformanceChartOnSymbolSearch, as the select chart's panel does).
        /// </summary>
        private void m_objTickerPlantPanelSymblSearch_m_EventDataProcess(string f_strKey, string f_strSymbol)
        {
            if (f_strKey == "" || !f_strKey.Contains("|"))
            {
                return;
            }
            if (m_eventProcessPerformanceChartOnSymbolSearch != null)
            {
                m_eventProcessPerformanceChartOnSymbolSearch(this, f_strKey);
            }
        }
    }
}
