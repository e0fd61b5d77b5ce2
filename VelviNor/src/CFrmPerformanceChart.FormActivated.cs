/*
 * Responds to the chart form being activated: raises one of two events depending on whether a
 * web-browser chart is present, moves focus across the window buttons, and then either refreshes
 * the shortcut buttons or, when the form is in its hidden state, collapses the toolbar and resizes
 * the page's "Chart" element to the window. Every step's exceptions are caught and written to the
 * error log at level 3, so activation itself never throws.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;

namespace VelviNor
{
    public partial class CFrmPerformanceChart : Form, IGeneralUIWindow, IChartToolbar
    {
        private void CFrmPerformanceChart_Activated(object sender, EventArgs e)
        {
            try
            {
                // The chart-activated event is raised only when a browser chart exists; otherwise
                // the z-order change event is raised instead.
                if (m_objWebBrowserChart != null)
                {
                    if (m_eventChartFormActivated != null)
                    {
                        m_eventChartFormActivated(this);
                    }
                }
                            
                else if (m_objWebBrowserChart == null)
                {
                    if (this.MDIChildrenZOrderChangeEvent != null)
                    {
                        this.MDIChildrenZOrderChangeEvent(this);
                    }
                }
                m_btnMinimize.Focus();
                // Focus goes to the minimize button first, then the maximize button, so the
                // maximize button holds focus afterwards.
                m_btnMaximize.Focus();
                if (m_bIsHide != true)
                {
                    EnableDisableshortcutButtons();
                }
                else
                {
                    // The toolbar height is set to zero first, so the height calculation below
                    // subtracts nothing for it.
                    m_ToolStripChart.Height = 0;

                    if (m_objWebBrowserChart != null)
                    {
                        try
                        {
                            if (m_objWebBrowserChart.Document != null)
                            {
                                if (m_objWebBrowserChart.Document.GetElementById("Chart") != null)
                                {
                                    try
                                    {
                                        // For example, a form Width of 800 sets the width to 792.
                                        m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (Width - 8).ToString());

                                    }
                                    catch (Exception exm)
                                    {
                                        // Width and height are set in separate try blocks, so a
                                        // failed width still lets the height be set; the numeric
                                        // prefixes tell the log entries apart.
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmPerformanceChart_Activated()", "111111 " + exm.Message, 3);
                                    }

                                    try
                                    {
                                        // For example, a client height of 600 with label 20 and
                                        // search panel 30 gives 600 - (0 + 20 + 30 + 5) = 545.
                                        m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (ClientRectangle.Height - ((m_ToolStripChart.Height) + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
                                    }
                                    catch (Exception exd)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmPerformanceChart_Activated()", "222222 " + exd.Message, 3);
                                    }
                                }
                            }
                        }

                        catch (Exception sd)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmPerformanceChart_Activated()", "333333 " + sd.Message, 3);
                        }
                    }
                }

            }
            catch (Exception es)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmPerformanceChart_Activated", es.Message, 3);
            }
        }
    }
}
