// Members of CFrmCustomIndexChart that its parts and callers use: the
// m_objGetContractType delegate (its m_objEventGetContractType event, wired by 046 to IsNearMonthContract; same
// shape as CFrmSelectChart's); the statics CFrmDataChoser sets (m_nTypeOfData, m_strColumnName) and those its pieces
// read as the other charts declare them; IChartToolbar.ProcessChartToolbarMsg (as CFrmPerformanceChart.ShortcutButtonsAndSymbolSearch.cs has it);
// the handlers its designer wires and the page hand-over its pieces call (LoadChart), each as the other chart
// windows' pieces have it. What they hand the chart page goes through m_objWebBrowserChart.Document (the host).
namespace VelviNor
{
    public partial class CFrmCustomIndexChart
    {
        // the data type and formula column chosen in CFrmDataChoser (which sets them on both chart windows, as
        // CFrmPerformanceChart.DelegatesAndInitializeComponent.cs declares them), read when a scrip is added
        public static string m_strColumnName = "";
        public static int m_nTypeOfData = 1;

        // As CFrmPerformanceChart.DelegatesAndInitializeComponent.cs and CFrmSelectChart_V5_New.cs declare them: the spread symbol and formula
        // picked for a spread column, the open windows' count, the backtest switch and the shared title tooltip.
        public static string m_strTickerFormula = "";
        public static string m_strSpreadTickerSymbol = "";
        private static int m_nInstanceCount = 0;
        public static bool m_bActiveBacktestCheck = false;
        private static TickerPlant_Common.ExToolTip m_tip = new TickerPlant_Common.ExToolTip();

        public delegate void m_objGetContractType(string f_strChartKey, ref bool IsNearMonthContract);

        public void ProcessChartToolbarMsg(TickerPlant_Common.ChartToolbarMsgArgs f_objChartToolbarMsgArgs)
        {
            if (this.InvokeRequired == true)
            {
                TickerPlant_Common.delMethodInvoker objDelegate = new TickerPlant_Common.delMethodInvoker(ProcessChartToolbarMsg);
                this.BeginInvoke(objDelegate, f_objChartToolbarMsgArgs);
                return;
            }
            if (f_objChartToolbarMsgArgs.MessageType == (System.UInt16)TickerPlant_Common.ChartToolbarMessageType.CHANGE_INTERVAL)
            {
                object[] objArray = { f_objChartToolbarMsgArgs.ChartType, f_objChartToolbarMsgArgs.Duration, f_objChartToolbarMsgArgs.Period, f_objChartToolbarMsgArgs.DrurationCustom };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", objArray);
            }
            else if (f_objChartToolbarMsgArgs.MessageType == (System.UInt16)TickerPlant_Common.ChartToolbarMessageType.CHANGE_OVERLAY_STUDIES)
            {
                object[] objArray = { f_objChartToolbarMsgArgs.Message };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("commonToolBar", objArray);
            }
            else if (f_objChartToolbarMsgArgs.MessageType == (System.UInt16)TickerPlant_Common.ChartToolbarMessageType.CHANGE_STUDIES)
            {
                object[] objArray = { f_objChartToolbarMsgArgs.Message };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("createStudie", objArray);
            }
        }

        // The main program answers whether a chart key is the near-month contract (its m_objEventGetContractType
        // handler, as CFrmSelectChart.QuickWatchKeysAndToolbarEvents.cs asks it).
        private bool IsNearMonthContract(string f_strChartKey)
        {
            try
            {
                bool l_bIsNearMonth = false;
                if (m_GetContractTypeHandler != null)
                {
                    m_GetContractTypeHandler(f_strChartKey, ref l_bIsNearMonth);
                }
                return l_bIsNearMonth;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Draws the scrips of the formula (ParseFormula's list): each scrip's key is recorded in the chart's key,
        /// title and contract type tables and subscribed through the main program (m_objSentAddReqForChartEvent);
        /// the page gets the template and the scrips ("key;title;type of data;contract type", joined by '#').
        /// </summary>
        private void LoadChart(System.Collections.ArrayList f_objScripDetailsArr, string f_strTemplate)
        {
            string l_strScrips = "";
            foreach (CScripDetails l_objScripDetails in f_objScripDetailsArr)
            {
                AddChartKey(l_objScripDetails.m_strChartKey, l_objScripDetails.m_strChartTitle, l_objScripDetails.m_nContractType);
                string l_strScrip = l_objScripDetails.m_strChartKey + ";" + l_objScripDetails.m_strChartTitle + ";" + l_objScripDetails.m_nTypeOfData + ";" + l_objScripDetails.m_nContractType;
                l_strScrips = (l_strScrips == "") ? l_strScrip : l_strScrips + "#" + l_strScrip;
            }
            m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("loadChart", new object[] { f_strTemplate == null ? "" : f_strTemplate, l_strScrips });
            m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setWindowHandler", new object[] { GetHandle });
        }

        // The chart reloaded with its own key (after the time settings change): the same, for the one key.
        private void LoadChart(string f_strChartKey, string f_strChartTitle, int f_nContractType, string f_strTemplate)
        {
            AddChartKey(f_strChartKey, f_strChartTitle, f_nContractType);
            m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("loadChart", new object[] { f_strTemplate == null ? "" : f_strTemplate, f_strChartKey + ";" + f_strChartTitle + ";" + m_nTypeOfData + ";" + f_nContractType });
            m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setWindowHandler", new object[] { GetHandle });
        }

        private void AddChartKey(string f_strChartKey, string f_strChartTitle, int f_nContractType)
        {
            if (f_strChartKey == "" || m_objChartHashTable.Contains(f_strChartKey))
            {
                return;
            }
            if (!m_objChartTitleHashTable.Contains(f_strChartKey))
            {
                m_objChartTitleHashTable.Add(f_strChartKey, f_strChartTitle);
            }
            if (!m_objContractTypeHashTable.Contains(f_strChartKey))
            {
                m_objContractTypeHashTable.Add(f_strChartKey, f_nContractType);
            }
            if (m_SentAddReqForChartHandler != null)
            {
                m_SentAddReqForChartHandler(this, f_strChartKey, f_strChartTitle);
            }
            // 046's handler records the chart key with its scrip's key (the key of the touchlines UpdateChartData takes);
            // without one the chart key stands for itself.
            if (!m_objChartHashTable.ContainsKey(f_strChartKey))
            {
                m_objChartHashTable.Add(f_strChartKey, f_strChartKey);
            }
        }

        // The page has loaded: the wait in InitializeChartComponent ends, and the page gets this window's handle.
        private void m_objWebBrowserChart_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            m_bChartNavigating = false;
            if (m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
            {
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setWindowHandler", new object[] { GetHandle });
            }
        }

        // As CFrmPerformanceChart.FormActivated.cs: an activated chart is reported to the main program.
        private void CFrmCustomIndexChart_Activated(object sender, System.EventArgs e)
        {
            if (m_ChartFormActivatedHandler != null)
            {
                m_ChartFormActivatedHandler(this);
            }
            if (MDIChildrenZOrderChangeEvent != null)
            {
                MDIChildrenZOrderChangeEvent(this);
            }
        }

        // On closing, the chart's keys are handed back so that the main program drops their broadcasts.
        public void CFrmCustomIndexChart_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (m_objChartHashTable.Count > 0)
            {
                string[] l_strArrKeys = new string[m_objChartHashTable.Count];
                m_objChartHashTable.Keys.CopyTo(l_strArrKeys, 0);
                if (BcastDeleteRequestevent != null)
                {
                    BcastDeleteRequestevent(l_strArrKeys, 1);
                }
                m_objChartHashTable.Clear();
            }
            if (m_nInstanceCount > 0)
            {
                m_nInstanceCount--;
            }
        }

        // The chart time settings dialog's answers (as CFrmSelectChart.QuickWatchKeysAndToolbarEvents.cs takes them).
        private void m_objChartCustomTimeSettings_m_evtSetChartTimeSettingsClose()
        {
            m_bChartCustomTimeSettingsApply = false;
        }

        private void m_objChartCustomTimeSettings_m_evtSetChartTimeSettins(string f_strChartTimings, bool f_bChartCustomTimingsUseDefaults)
        {
            ChartDaysIgnoredString = f_strChartTimings;
            m_bChartCustomTimingsUseDefaults = f_bChartCustomTimingsUseDefaults;
            m_bChartCustomTimeSettingsApply = true;
        }

        // Link/unlink, as CFrmSelectChart.QuickWatchKeysAndToolbarEvents.cs: the main program is told through m_eventLinked / m_eventUnlinked.
        public void m_ToolStripButtonLinkUnlink_CheckedChanged(object sender, System.EventArgs e)
        {
            if (IsLinkCustomChart == false)
            {
                IsLinkCustomChart = true;
                if (m_LinkedHandler != null)
                {
                    m_LinkedHandler(this);
                }
                m_ToolStripButtonLinkUnlink.Image = Properties.Resources.Unlink;
                m_ToolStripButtonLinkUnlink.ToolTipText = "Unlink";
            }
            else
            {
                IsLinkCustomChart = false;
                if (m_UnlinkedHandler != null)
                {
                    m_UnlinkedHandler(this);
                }
                m_ToolStripButtonLinkUnlink.Image = Properties.Resources.Link;
                m_ToolStripButtonLinkUnlink.ToolTipText = "Link";
            }
        }

        private void m_ToolStripButtonTopMostWindow_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        // The period shortcuts and the toolbar's min/max buttons, as CFrmPerformanceChart.ShortcutButtonsAndSymbolSearch.cs has them.
        private void m_buttonM_Click(object sender, System.EventArgs e)
        {
            if (m_objWebBrowserChart != null)
            {
                object[] objArray = { "Monthly", "1Year", 1, 0 };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", objArray);
            }
        }

        private void m_buttonW_Click(object sender, System.EventArgs e)
        {
            if (m_objWebBrowserChart != null)
            {
                object[] objArray = { "Weekly", "1Year", 1, 0 };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", objArray);
            }
        }

        private void m_buttonI_Click(object sender, System.EventArgs e)
        {
            if (m_objWebBrowserChart != null)
            {
                object[] objArray = { "1Minute", "1Day", 1, 0 };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", objArray);
            }
        }

        private void m_buttonD_Click(object sender, System.EventArgs e)
        {
            if (m_objWebBrowserChart != null)
            {
                object[] objArray = { "Daily", "1Year", 1, 0 };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", objArray);
            }
        }

        private void EnableDisableshortcutButtons()
        {
            m_buttonM.Visible = true;
            m_buttonD.Visible = true;
            m_buttonI.Visible = true;
            m_buttonW.Visible = true;
        }

        private void m_btnMaximize_Click(object sender, System.EventArgs e)
        {
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                if (MaximizeWindowEvent != null)
                {
                    MaximizeWindowEvent(this);
                }
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_btnMinimize_Click(object sender, System.EventArgs e)
        {
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
            WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }
    }
}
