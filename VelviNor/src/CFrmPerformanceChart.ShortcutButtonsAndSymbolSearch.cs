/*
 * Runs the chart form's toolbar and panel controls: the label and symbol-search panel toggles, the
 * Alt+Y toolbar hide, the interval shortcut buttons, the custom-timings switch, and
 * maximize/minimize. The chart is the element with id "Chart" in an embedded WebBrowser page. The
 * toggles first update the height fields m_nLabelHeight and m_nSymbolSearchPanelHeight, then
 * resize that element to the form height minus the toolbar, label and search-panel heights plus a
 * 5-pixel margin. Interval, study and overlay changes reach the page through InvokeMember calls.
 * GetKeyFromChartKey rewrites pipe-separated chart keys, and CheckChartTimeSettings filters feed
 * messages by weekday and time of day.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_INTL_FOREX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_LME;
using TickerPlant_MoneyMarket;
using TickerPlant_CCIL;
using TickerPlant_NMCE;
using TickerPlant_TPContributors;
using TickerPlant_FIMMDA;
using TickerPlant_Tullett;
using TickerPlant_ICE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_DGCX;

namespace VelviNor
{
    public partial class CFrmPerformanceChart : Form, TickerPlant_UI.IGeneralUIWindow, TickerPlant_Common.IChartToolbar
    {
        /// <summary>
        /// Stores the label panel's height while it is shown and 0 while it is hidden, so the
        /// resize below leaves room for the label only when it is visible.
        /// </summary>
        private void m_ToolStripButtonLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripButtonLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                m_nLabelHeight = m_PanelLabel.Height;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_nLabelHeight = 0;
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }

            // The resize runs only once the page has loaded and has a "Chart" element. Example:
            // client height 600, toolbar 25, label 20 and search panel 0 give a chart height of
            // 600 - (25 + 20 + 0 + 5) = 570.
            if (m_objWebBrowserChart != null && m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
            {
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
            }
        }

        /// <summary>
        /// The first two fields are parsed as integers, so the key needs at least two numeric
        /// fields. Otherwise indexing or Convert.ToInt32 throws to the caller.
        /// </summary>
        private string GetKeyFromChartKey(string f_strChartKey)
        {
            String nDataType, nContractType;
            String str;
            String[] strChartKeyArray = f_strChartKey.Split('|');
            nDataType = strChartKeyArray[0];
            nContractType = strChartKeyArray[1];

            // These three Remove calls drop the first three fields, so str starts at the fourth
            // field. If no '|' remains, IndexOf gives -1 and Remove(0, 0) leaves str unchanged.
            str = f_strChartKey.Remove(0, f_strChartKey.IndexOf('|') + 1);
            str = str.Remove(0, str.IndexOf('|') + 1);
            str = str.Remove(0, str.IndexOf('|') + 1);
            // Moves the last field into third place. Example: "34|1|A|B|C|D|E" leaves str
            // "B|C|D|E". strTemp becomes "|E" and str becomes "B|C|D". The second '|' of "B|C|D"
            // sits at index 3, so the insert gives "B|C|E|D" and the method returns
            // "34|1|B|C|E|D".
            if (Convert.ToInt32(nDataType) == 34 && Convert.ToInt32(nContractType) != 5 && Convert.ToInt32(nContractType) != 3)
            {
                String strTemp = str.Substring(str.LastIndexOf('|'));
                str = str.Remove(str.LastIndexOf('|'));
                str = str.Insert(str.IndexOf('|', str.IndexOf('|') + 1), strTemp);
            }

            // For data type 4 with contract type 2, the last two characters are cut off, whatever
            // they are.
            if (Convert.ToInt32(nDataType) == 4 && Convert.ToInt32(nContractType) == 2)
            {
                str = str.Substring(0, str.Length - 2);
            }
            // For data type 26 with contract type 2, the first remaining field is dropped as well.
            if (Convert.ToInt32(nDataType) == 26 && Convert.ToInt32(nContractType) == 2)
            {
                str = str.Substring(str.IndexOf('|') + 1);
            }
            f_strChartKey = nDataType + "|" + nContractType + "|" + str;
            return f_strChartKey;
        }

        /// <summary>
        /// Reads the page's template before "Terminate" is called, so the reloaded chart keeps the
        /// current layout. If getTemplate returns null, the flag and the chart stay as they are.
        /// </summary>
        private void m_ToolStripButtonUseChartCustomTimings_Click(object sender, EventArgs e)
        {
            string templateData = (string)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getTemplate");
            if (templateData != null)
            {
                if (!UseChartCustomTimings)
                {
                    UseChartCustomTimings = true;
                    m_ToolStripButtonUseChartCustomTimings.Image = VelviNor.Properties.Resources.ChartTimings_True;
                    m_ToolStripButtonUseChartCustomTimings.ToolTipText = "Undo Chart Time Settings";
                }
                else
                {
                    UseChartCustomTimings = false;
                    m_ToolStripButtonUseChartCustomTimings.Image = VelviNor.Properties.Resources.ChartTimings_False;
                    m_ToolStripButtonUseChartCustomTimings.ToolTipText = "Apply Chart Time Settings";
                }
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("Terminate");
                // Reloads with the same key, title and contract type. The toggled
                // UseChartCustomTimings flag then applies through CheckChartTimeSettings to the
                // data the reloaded chart receives.
                LoadChart(m_strChartKey, m_strChartTitle, m_nContractType, templateData, null);
            }
        }

        /// <summary>
        /// Returns -1 to reject a feed message and 0 to accept it. The setting has the form
        /// "start|end|days": start and end are seconds since midnight, and days is a '~'-separated
        /// list. Any parse or index failure lands in the catch and accepts the message.
        /// </summary>
        private int CheckChartTimeSettings(TickerPlant_UI.CCommonFeedDataInfo f_objCommonFeedDataInfo)
        {
            try
            {
                string strIgnoredDays = "";
                if (UseChartCustomTimings && TickerPlant_UI.CUIFunctions.ChartDaysIgnoredSetting != "")
                {
                    DateTime dt = new DateTime(1980, 1, 1);
                    // The message timestamp counts seconds from 1 January 1980 (midnight).
                    DateTime dtCurrent = dt.AddSeconds(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                    string[] strData = TickerPlant_UI.CUIFunctions.ChartDaysIgnoredSetting.Split('|');
                    int ist_0500 = Convert.ToInt32(strData[0]);
                    int ist_2030 = Convert.ToInt32(strData[1]);
                    strIgnoredDays = strData[2];
                    if (strIgnoredDays != "")
                    {
                        foreach (string s in strIgnoredDays.Split('~'))
                        {
                            // DayOfWeek + 1 maps Sunday to 1 through Saturday to 7. With days
                            // "1~7", any Sunday or Saturday message is rejected.
                            if (Convert.ToInt32(s) == Convert.ToInt32(dtCurrent.DayOfWeek) + 1)
                            {
                                return -1;
                            }
                        }
                    }
                    // A bound of zero or below disables that side of the window. Example: with
                    // start 18000, a message at 04:00 (14400 s) is rejected, and one at 06:00
                    // (21600 s) passes.
                    if (ist_0500 > 0)
                    {
                        if (dtCurrent.TimeOfDay.TotalSeconds < ist_0500)
                        {
                            return -1;
                        }
                    }

                    if (ist_2030 > 0)
                    {
                        if (dtCurrent.TimeOfDay.TotalSeconds > ist_2030)
                        {
                            return -1;
                        }
                    }
                }

                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private void m_ToolStripButtonTopMostWindow_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// May be called from any thread. Off the UI thread it queues itself with BeginInvoke and
        /// returns at once, so the page calls below always run on the UI thread. Message types not
        /// listed here are ignored.
        /// </summary>
        public void ProcessChartToolbarMsg(TickerPlant_Common.ChartToolbarMsgArgs f_objChartToolbarMsgArgs)
        {
            if (this.InvokeRequired == true)
            {
                TickerPlant_Common.delMethodInvoker objDelegate = new TickerPlant_Common.delMethodInvoker(ProcessChartToolbarMsg);
                this.BeginInvoke(objDelegate, f_objChartToolbarMsgArgs);
                return;
            }
            if (f_objChartToolbarMsgArgs.MessageType == (UInt16)TickerPlant_Common.ChartToolbarMessageType.CHANGE_INTERVAL)
            {
                // The argument order is chart type, duration, period, custom duration, the same
                // order the shortcut buttons pass, e.g. "Monthly", "1Year", 1, 0.
                object[] objArray = { f_objChartToolbarMsgArgs.ChartType, f_objChartToolbarMsgArgs.Duration, f_objChartToolbarMsgArgs.Period, f_objChartToolbarMsgArgs.DrurationCustom };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", objArray);
            }
            else if (f_objChartToolbarMsgArgs.MessageType == (UInt16)TickerPlant_Common.ChartToolbarMessageType.CHANGE_OVERLAY_STUDIES)
            {
                object[] objArray = { f_objChartToolbarMsgArgs.Message };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("commonToolBar", objArray);
            }
            else if (f_objChartToolbarMsgArgs.MessageType == (UInt16)TickerPlant_Common.ChartToolbarMessageType.CHANGE_STUDIES)
            {
                object[] objArray = { f_objChartToolbarMsgArgs.Message };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("createStudie", objArray);
            }
        }

        /// <summary>
        /// Only Alt+Y is handled here. Every key, Alt+Y included, still goes on to
        /// base.ProcessCmdKey.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message f_Msg, System.Windows.Forms.Keys f_kPress)
        {
             switch (f_kPress)
             {
                case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Y:
                    // Setting the toolbar height to 0 makes the chart-height formula give the
                    // toolbar's space to the chart. The shortcut buttons are hidden together with
                    // the toolbar.
                    if (m_bIsHide == false)
                    {
                        m_ToolStripChart.Visible = false;
                        m_ToolStripChart.Height = 0;
                        m_bIsHide = true;
                        m_buttonM.Visible = false;
                        m_buttonD.Visible = false;
                        m_buttonI.Visible = false;
                        m_buttonW.Visible = false;
                        // Reuses the search button's click handler to close the panel, which also
                        // sets m_nSymbolSearchPanelHeight to 0 before the resize below. Showing
                        // the toolbar again does not reopen the panel.
                        if (IsSymblSrchPanelVisible)
                            m_ToolStripBtnSymblSrch_Click(null, null);
                    }
                    else
                    {
                        m_ToolStripChart.Visible = true;
                        // The shown toolbar height is fixed at 25 here, not read back from the
                        // control.
                        m_ToolStripChart.Height = 25;
                        m_bIsHide = false;
                        EnableDisableshortcutButtons();
                    }

                    // Width and height are set in separate try blocks, so a failure on one does
                    // not stop the other. Each failure is logged at LEVEL2 with its own marker
                    // prefix.
                    if (m_objWebBrowserChart != null)
                    {
                        try
                        {
                            if (m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
                            {
                                try
                                {
                                    m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                                }
                                catch (Exception ex)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmPerformanceChart()", "111111 " + ex.Message, CErrorLog.LOG_PRIORITY.LEVEL2);
                                }
                                try
                                {
                                    m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
                                }
                                catch (Exception ex)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmPerformanceChart()", "222222 " + ex.Message, CErrorLog.LOG_PRIORITY.LEVEL2);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmPerformanceChart()", "333333 " + ex.Message, CErrorLog.LOG_PRIORITY.LEVEL2);
                        }
                    }
                    break;
           }
           return base.ProcessCmdKey(ref f_Msg, f_kPress);
       }

       #region Short Cut Buttons
        /// <summary>
        /// Each shortcut button sends one fixed interval to the page through setDataMenuToApp. Only
        /// the browser object is checked for null, not its document or the "Chart" element.
        /// </summary>
        private void m_buttonM_Click(object sender, EventArgs e)
        {
            if (m_objWebBrowserChart != null)
            {
                object[] objArray = { "Monthly", "1Year", 1, 0 };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", objArray);
            }
        }

        private void m_buttonW_Click(object sender, EventArgs e)
        {
            if (m_objWebBrowserChart != null)
            {
                object[] objArray = { "Weekly", "1Year", 1, 0 };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", objArray);
            }
        }

        private void m_buttonI_Click(object sender, EventArgs e)
        {
            if (m_objWebBrowserChart != null)
            {
                object[] objArray = { "1Minute", "1Day", 1, 0 };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", objArray);
            }
        }

        private void m_buttonD_Click(object sender, EventArgs e)
        {
            if (m_objWebBrowserChart != null)
            {
                object[] objArray = { "Daily", "1Year", 1, 0 };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", objArray);
            }
        }
        #endregion

        #region EnableDisableshortcutButtons
        /// <summary>
        /// Despite its name, this only makes all four shortcut buttons visible. The Alt+Y handler
        /// calls it when the toolbar is shown again.
        /// </summary>
        private void EnableDisableshortcutButtons()
        {
            m_buttonM.Visible = true;
            m_buttonD.Visible = true;
            m_buttonI.Visible = true;
            m_buttonW.Visible = true;
        }
        #endregion

        #region Maximize/Minimize/Restore Functionality

        /// <summary>
        /// Toggles between maximized and restored. Maximizing clears the minimize flag and raises
        /// MaximizeWindowEvent with this form. Restoring sets size and location from
        /// m_objRestoreSize and m_objLocation.
        /// </summary>
        private void m_btnMaximize_Click(object sender, EventArgs e)
        {
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                MaximizeWindowEvent(this);
            }
            else
            {
                Size = (Size)m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Clearing m_bMaximize means the next maximize click takes the maximize branch again.
        /// </summary>
        private void m_btnMinimize_Click(object sender, EventArgs e)
        {
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
            WindowState = FormWindowState.Minimized;
        }
        #endregion

        /// <summary>
        /// Opening the panel fills the box with "Symbol Search" and selects it, so the first
        /// keystroke replaces it. Closing clears the text and hides the results list too.
        /// </summary>
        private void m_ToolStripBtnSymblSrch_Click(object sender, EventArgs e)
        {
            if (m_PanelSymbolSearch.Visible == false)
            {
                m_PanelSymbolSearch.Visible = true;
                m_objTickerPlantPanelSymblSearch.SymbolSearchTextBox.Visible = true;
                m_objTickerPlantPanelSymblSearch.SymbolSearchTextBox.Text = "Symbol Search";
                m_objTickerPlantPanelSymblSearch.SymbolSearchTextBox.SelectAll();
                m_ToolStripBtnSymblSrch.Image = Properties.Resources.toggle;
                // The panel height is recorded before the resize below, so the chart shrinks or
                // grows by exactly that height.
                m_nSymbolSearchPanelHeight = m_objTickerPlantPanelSymblSearch.Height;
                IsSymblSrchPanelVisible = true;
            }
            else
            {
                m_objTickerPlantPanelSymblSearch.SymbolSearchTextBox.Text = "";
                m_objTickerPlantPanelSymblSearch.SymbolSearchTextBox.Visible = false;
                m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                m_PanelSymbolSearch.Visible = false;
                m_ToolStripBtnSymblSrch.Image = Properties.Resources.toggle_expand;
                m_nSymbolSearchPanelHeight = 0;
                IsSymblSrchPanelVisible = false;
            }
            if (m_objWebBrowserChart != null && null != m_objWebBrowserChart.Document && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
            {
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
            }
        }

        /// <summary>
        /// A click on the panel's own area closes the results list but leaves the search box open.
        /// </summary>
        private void m_PanelSymbolSearch_MouseClick(object sender, MouseEventArgs e)
        {
            m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
        }

        /// <summary>
        /// Disposes the designer's component container only when disposing is true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
