/*
 * Menu handlers on the main MDI window that open child windows: online and report Advance/Declines
 * views, the news Alert History list, research reports for four report kinds, and the content
 * viewer. Most handlers pass the same gates in order (application initialised, user logged in,
 * parent menu and item visible or enabled, worksheet window limit) and return quietly on the first
 * failure, logging only the first two. The new form is then built, its events are wired to
 * main-window methods, it is made an MDI child and shown. State shared across calls: online
 * Advance/Declines forms accumulate on one multicast data-pump delegate; Alert History keeps a
 * single reused instance; per-tab window tables in m_objHashTableWorkSheetInfo are keyed by each
 * form's hash code.
 */
using System;
using System.Collections;
using System.Windows.Forms;





using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_Common;
using NorviNor;
using VelviNor;
using SelveLor;
using FennoRel;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICEX;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_LIFFE;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_ICE;
using TickerPlant_FBIL;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_LME;
using TickerPlant_Insurance;
using TickerPlant_INTL_FOREX;
using TickerPlant_MCX_SE;
using TickerPlant_NYMEX;
using TickerPlant_Tullett;
using TickerPlant_BSEINX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MoneyMarket;
using TickerPlant_CBOT;
using TickerPlant_COMEX;
using TickerPlant_CME;
using TickerPlant_GBOT;
using TickerPlant_NMCE;
using TickerPlant_SMX;
using TordaVia;
using TickerPlant_USE;

using TickerPlant_TPContributors;
using Tickerplant_SpreadSymbol;


using TickerPlant_BFX;


using TickerPlant_NSEL;
using TickerPlant_MutualFund;
using TickerPlant_DowJonesNews;
using TickerPlant_ACE;
using DalvaRix;
using TorveZo;
using TickerPlant_GlobalIndices;
using TickerPlant_NorviNor;
using TickerPlant_DCE;
using TickerPlant_ECOIND;
using TickerPlant_AgriWatch;

using System.Collections.Concurrent;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region COMMON

        #region framework GLOBAL EVENTS

        #region MENU Market

        #region Advance Declines Analysis
        /// <summary>
        /// Opens an Advance/Declines window in online mode. Unlike the report handler below, it
        /// hooks the form to the live data pump and to the broadcast request events, so each window
        /// opened here keeps receiving pushed data.
        /// </summary>
        private void m_MenuItemAdvanceDeclinesOnline_Click(object sender, EventArgs e)
        {
            this.Refresh();
            // Zero in either flag means startup or login has not completed; the handler logs and
            // opens nothing. The log label is the same in the report handler, so entries from both
            // read alike.
            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAdvanceDeclines_Click()", " Application not initialised.");
                return;
            }

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAdvanceDeclines_Click()", " m_nLoginStatus Failed.");
                return;
            }

            // The Equities menu and the Advance/Declines item act as entitlement gates: if either
            // is hidden or disabled, the click does nothing and nothing is logged.
            if (!m_MenuItemEquities.Visible)
            {
                return;
            }
            if (!m_MenuItemEquities.Enabled)
            {
                return;
            }
            if (!m_MenuItemAdvanceDeclines.Enabled)
            {
                return;
            }

            // A return of -1 means the current worksheet cannot take another window, so the check
            // runs before any form is created.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            // Column profiles are turned off for the online view and turned on for the report
            // view.
            EnableColumnProfile(false);

            // The constructor flag is true here and false in the report handler; only this path is
            // wired to the data pump and broadcast requests.
            CFrmAdvanceDeclines objFrmAdvanceDeclines = new CFrmAdvanceDeclines(true);
            // The first online window creates the master multicast delegate; every later one is
            // appended with +=. A single invoke of the master delegate then calls ProcessMessage
            // on each registered form in the order they were opened, e.g. three windows opened
            // means three calls per message.
            if (m_objMasterDelegateToPumpDataToAdvanceDeclinesEvnt == null)
            {
                m_objMasterDelegateToPumpDataToAdvanceDeclinesEvnt = new m_objDelegateToPumpDataToAdvanceDeclines(objFrmAdvanceDeclines.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpDataToAdvanceDeclines l_objDelegateToPumpDataToAdvanceDeclines = new m_objDelegateToPumpDataToAdvanceDeclines(objFrmAdvanceDeclines.ProcessMessage);
                m_objMasterDelegateToPumpDataToAdvanceDeclinesEvnt += l_objDelegateToPumpDataToAdvanceDeclines;
            }        

            // AttachUIFormEvents is called before the Advance/Declines-specific events, so the
            // common window events are in place before the form is shown.
            AttachUIFormEvents(objFrmAdvanceDeclines);
            // Through these events the form asks the main window to send or delete its broadcast
            // subscription with the infofeed server and to fetch the current Advance/Declines
            // record. All three are attached before Show.
            objFrmAdvanceDeclines.SendEventBCastRequestEvnt += new CFrmAdvanceDeclines.SendEventBCastRequest(SendEQAdvanceDeclinesRequestToInfofeedServer);
            objFrmAdvanceDeclines.SendEventDelBCastRequestEvnt += new CFrmAdvanceDeclines.SendEventDelBCastRequest(SendDelEQAdvanceDeclinesRequestToInfofeedServer);
            objFrmAdvanceDeclines.GetEQAdvanceDeclinesBCastRequestEvnt += new CFrmAdvanceDeclines.GetEQAdvanceDeclinesBCastRequest(GetEQAdvanceDeclinesBCastRecord);
            // MdiParent makes the form a child of this window; it opens centred.
            objFrmAdvanceDeclines.MdiParent = this;
            objFrmAdvanceDeclines.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;            
            objFrmAdvanceDeclines.Show();
        }

        /// <summary>
        /// Opens an Advance/Declines window in report mode. It has the same gates as the online
        /// handler, but no data-pump or broadcast wiring, so the form only gets the common events
        /// from AttachUIFormEvents.
        /// </summary>
        private void m_MenuItemAdvanceDeclinesReport_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAdvanceDeclines_Click()", " Application not initialised.");
                return;
            }

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAdvanceDeclines_Click()", " m_nLoginStatus Failed.");
                return;
            }

            if (!m_MenuItemEquities.Visible)
            {
                return;
            }
            if (!m_MenuItemEquities.Enabled)
            {
                return;
            }
            if (!m_MenuItemAdvanceDeclines.Enabled)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(true);
            CFrmAdvanceDeclines objFrmAdvanceDeclines = new CFrmAdvanceDeclines(false);
            
            objFrmAdvanceDeclines.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            AttachUIFormEvents(objFrmAdvanceDeclines);
            objFrmAdvanceDeclines.MdiParent = this;
            objFrmAdvanceDeclines.Show();
        }
        #endregion
        #endregion


        #endregion

        #region MENU ANALSYTICS

        #region NEWS
        #region AlertHistory
        /// <summary>
        /// Shows the news Alert History window. Only one instance is kept: if it is already
        /// visible, it is reloaded and focused instead of opened again. The whole body is in a
        /// try/catch that logs ex.Message, so no exception leaves the menu event. Unlike the other
        /// handlers, it does not check m_nAppInitialised.
        /// </summary>
        private void m_MenuItemAlertHistory_News_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Refresh();
                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAlertHistory_News_Click()", " m_nLoginStatus Failed.");
                    return;
                }

                if (!m_MenuItemNews.Visible)
                {
                    return;
                }
                if (!m_MenuItemAlertHistory_News.Enabled)
                {
                    return;
                }
                if (!m_MenuItemAlerts.Enabled)
                {
                    return;
                }

                // A new window is built only when none exists or the previous one is hidden. The
                // window limit is checked only on this path, so refocusing an open window never
                // hits the limit.
                if ((m_objFrmAlertHistoryNews == null) || (m_objFrmAlertHistoryNews.Visible == false))
                {
                    if (-1 == CheckMaxWindowsLimitInWorkSheet())
                    {
                        return;
                    }

                    // If no tab is selected, SelectedTab is null; the exception is caught and
                    // logged below, and no window opens.
                    string l_sCurTabPageText = m_TabControlWorkSheet.SelectedTab.Text;

                    if (m_objFrmAlertHistoryNews != null)
                    {
                        // The hash code is taken before the reference is cleared, because it is
                        // the key under which the old window was recorded in the per-tab tables.
                        int l_nFrmHashCode = m_objFrmAlertHistoryNews.GetHashCode();
                        // Given the outer test, the old form is non-null and hidden here, so the
                        // reference is always cleared at this point.
                        if ((m_objFrmAlertHistoryNews.Visible == false) && (m_objFrmAlertHistoryNews != null))
                        {
                            m_objFrmAlertHistoryNews = null;
                        }

                        //CLEAN m_objHashTableWorkSheetInfo foreach TABPAGE
                        for (int l_nIdx = 0; l_nIdx < m_TabControlWorkSheet.TabCount; l_nIdx++)
                        {
                            // Each tab other than the active one and any blank-titled tab is
                            // checked. If Sheet1 is active and Sheet2's table holds the old form's
                            // hash code, that code is removed from Sheet2's table, while Sheet1's
                            // entry stays.
                            string l_sTabText = m_TabControlWorkSheet.TabPages[l_nIdx].Text;
                            if ((l_sCurTabPageText != l_sTabText) && ("" != l_sTabText))
                            {
                                Hashtable l_objHashTemp = (Hashtable)m_objHashTableWorkSheetInfo[l_sTabText];
                                // The Hashtable indexer gives null for a tab with no stored table,
                                // hence the null test before Count and Contains.
                                if ((null != l_objHashTemp) && (l_objHashTemp.Count > 0) && (l_objHashTemp.Contains(l_nFrmHashCode)))
                                {
                                    // The same table object is re-stored under the same tab key.
                                    // Add cannot hit a duplicate key because the key was removed
                                    // just before, and the Remove of the hash code is what changes
                                    // the stored contents.
                                    m_objHashTableWorkSheetInfo.Remove(l_sTabText);
                                    l_objHashTemp.Remove(l_nFrmHashCode);
                                    m_objHashTableWorkSheetInfo.Add(l_sTabText, l_objHashTemp);

                                    if (null != m_objFrmAlertHistoryNews)
                                    {
                                        m_objFrmAlertHistoryNews = null;
                                    }
                                }
                            }
                        }
                    }

                    // The new window gets the logon response and the shared alert table
                    // m_objHashTableAlertHistoryNews, which the reload path below also reads.
                    m_objFrmAlertHistoryNews = new CFrmAlertHistoryNews(m_stInfoFeedUserLogOnResponse, m_objHashTableAlertHistoryNews);
                    // News-detail requests from the window go to the same handler used by the
                    // filtered news view.
                    m_objFrmAlertHistoryNews.m_eventNewsDetailFromMarketWatch += new CFrmAlertHistoryNews.m_objNewsDetailFromMarketWatch(f_objFrmFilteredNewsBuzz_m_eventNewsDetail);

                    // Close and activate events feed the main window's MDI z-order tracking.
                    m_objFrmAlertHistoryNews.m_eventOnZOrderChangeOnClose += new frmUIBase.m_objZOrderChangeOnClose(GeneralWindow_MDIChildrenZOrderChangeEvent);
                    m_objFrmAlertHistoryNews.m_eventOnZOrderChangeOnActivate += new frmUIBase.m_objZOrderChangeOnActivate(AddOrUpdateMdiChildrenZOrderHash);
                    m_objFrmAlertHistoryNews.m_eventOnZOrderChangeOnClose += new frmUIBase.m_objZOrderChangeOnClose(GeneralWindow_MDIChildrenZOrderChangeEvent);

                    // Save-workspace requests from the child are handled by the main window's
                    // workspace save.
                    m_objFrmAlertHistoryNews.m_eventProcessMenuItemSaveWorkSpace += new frmUIBase.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);
                    m_objFrmAlertHistoryNews.MdiParent = this;
                    m_objFrmAlertHistoryNews.Show();
                }
                else
                {
                    // The already visible window is refilled from the shared alert table, with an
                    // empty second argument, and brought to the front.
                    m_objFrmAlertHistoryNews.LoadAlertHistoryListView(m_objHashTableAlertHistoryNews, "");
                    m_objFrmAlertHistoryNews.Focus();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAlertHistory_News_Click()", ex.Message);
            }
        }
        #endregion
        #region Reports
        #region Reports→Equity
        /// <summary>
        /// Opens a research report window for equities. The commodities, forex and VALROTRA
        /// handlers differ only in the menu they gate on, the enum value passed to
        /// CFrmResearchReport and the log label. None of them calls Refresh first.
        /// </summary>
        private void m_MenuItemEquityResearchReportToolStrip_Click(object sender, EventArgs e)
        {

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemEquityResearchReportToolStrip_Click()", " Application not initialised.");
                return;
            }

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemEquityResearchReportToolStrip_Click()", " m_nLoginStatus Failed.");
                return;
            }

            if (!m_MenuItemEquities.Visible)
            {
                return;
            }
            if (!m_MenuItemEquities.Enabled)
            {
                return;
            }
            if (!m_MenuItemEquityResearchReportToolStrip.Enabled)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // The report kind is passed as the enum cast to int; this value is what makes the
            // windows differ.
            CFrmResearchReport l_objFrmResearchReport = new CFrmResearchReport((int)Lorvadex_Common.enumResearchReport.eRR_EQUITIES);
            // The form gets the timestamp and proxy registry values from the main window through
            // these events, attached before Show so they are in place if the form raises them
            // while loading.
            l_objFrmResearchReport.m_eventGetTimeStamp += new CFrmResearchReport.m_objGetTimeStamp(m_objform_m_eventGetTimeStamp);
            l_objFrmResearchReport.m_eventGetProxyRegistryValues += new CFrmResearchReport.m_objGetProxyRegistryValues(GetProxyRegistryValues);
            l_objFrmResearchReport.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmResearchReport);
            l_objFrmResearchReport.MdiParent = this;
            l_objFrmResearchReport.Show();
        }
        #endregion
        #region Reports→Commodities
        /// <summary>
        /// Commodity research report, gated on the Commodities menu.
        /// </summary>
        private void m_MenuItemCommodityResearchReportToolStrip_Click(object sender, EventArgs e)
        {

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCommodityResearchReportToolStrip_Click()", " Application not initialised.");
                return;
            }

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCommodityResearchReportToolStrip_Click()", " m_nLoginStatus Failed.");
                return;
            }

            if (!m_MenuItemCommodities.Visible)
            {
                return;
            }
            if (!m_MenuItemCommodities.Enabled)
            {
                return;
            }
            if (!m_MenuItemCommodityResearchReportToolStrip.Enabled)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // eRR_COMMODITIES selects the commodity report kind; the rest of the wiring matches
            // the equities handler.
            CFrmResearchReport l_objFrmResearchReport = new CFrmResearchReport((int)Lorvadex_Common.enumResearchReport.eRR_COMMODITIES);
            l_objFrmResearchReport.m_eventGetTimeStamp += new CFrmResearchReport.m_objGetTimeStamp(m_objform_m_eventGetTimeStamp);
            l_objFrmResearchReport.m_eventGetProxyRegistryValues += new CFrmResearchReport.m_objGetProxyRegistryValues(GetProxyRegistryValues);
            l_objFrmResearchReport.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmResearchReport);
            l_objFrmResearchReport.MdiParent = this;
            l_objFrmResearchReport.Show();
        }
        #endregion
        #region Reports→FOREX
        /// <summary>
        /// Forex research report, gated on the Forex menu.
        /// </summary>
        private void m_MenuItemForexResearchReportToolStrip_Click(object sender, EventArgs e)
        {

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemForexResearchReportToolStrip_Click()", " Application not initialised.");
                return;
            }

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemForexResearchReportToolStrip_Click()", " m_nLoginStatus Failed.");
                return;
            }

            if (!m_MenuItemForex.Visible)
            {
                return;
            }
            if (!m_MenuItemForex.Enabled)
            {
                return;
            }
            if (!m_MenuItemForexResearchReportToolStrip.Enabled)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // eRR_FOREX selects the forex report kind; the timestamp and proxy events are wired as
            // in the other report handlers.
            CFrmResearchReport l_objFrmResearchReport = new CFrmResearchReport((int)Lorvadex_Common.enumResearchReport.eRR_FOREX);
            l_objFrmResearchReport.m_eventGetTimeStamp += new CFrmResearchReport.m_objGetTimeStamp(m_objform_m_eventGetTimeStamp);
            l_objFrmResearchReport.m_eventGetProxyRegistryValues += new CFrmResearchReport.m_objGetProxyRegistryValues(GetProxyRegistryValues);
            l_objFrmResearchReport.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmResearchReport);
            l_objFrmResearchReport.MdiParent = this;
            l_objFrmResearchReport.Show();
        }
        #endregion
        #region Reports→VALROTRA
        /// <summary>
        /// VALROTRA research report. Unlike the other three, it is gated on the Tools menu, not a
        /// market menu.
        /// </summary>
        private void m_MenuItemVALROTRAResearchReportToolStrip_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemVALROTRAResearchReportToolStrip_Click()", " Application not initialised.");
                return;
            }

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemVALROTRAResearchReportToolStrip_Click()", " m_nLoginStatus Failed.");
                return;
            }

            if (!m_MenuItemTools.Visible)
            {
                return;
            }
            if (!m_MenuItemTools.Enabled)
            {
                return;
            }
            if (!m_MenuItemVALROTRAResearchReportToolStrip.Enabled)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // Same form with the VALROTRA kind.
            CFrmResearchReport l_objFrmResearchReport = new CFrmResearchReport((int)Lorvadex_Common.enumResearchReport.eRR_VALROTRA);
            l_objFrmResearchReport.m_eventGetTimeStamp += new CFrmResearchReport.m_objGetTimeStamp(m_objform_m_eventGetTimeStamp);
            l_objFrmResearchReport.m_eventGetProxyRegistryValues += new CFrmResearchReport.m_objGetProxyRegistryValues(GetProxyRegistryValues);
            l_objFrmResearchReport.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // AttachUIFormEvents is applied after the report-specific events, as in the sibling
            // handlers.
            AttachUIFormEvents(l_objFrmResearchReport);
            l_objFrmResearchReport.MdiParent = this;
            l_objFrmResearchReport.Show();
        }
        #endregion

        #endregion

        #region CONTENT VIEWER
        /// <summary>
        /// Opens a content viewer window. Its log entries carry the label
        /// m_ToolStripMenuItemUnusualsCrashers_Click. There is no EnableColumnProfile call and no
        /// AttachUIFormEvents; each window event is wired here one by one.
        /// </summary>
        private void m_MenuItemContentViewer_Click(object sender, System.EventArgs e)
        {

            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemUnusualsCrashers_Click()", " Application not initialised.");
                return;
            }

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemUnusualsCrashers_Click()", " m_nLoginStatus Failed.");
                return;
            }

            if (!m_MenuItemMarket.Visible)
            {
                return;
            }
            if (!m_MenuItemMarket.Enabled)
            {
                return;
            }
            if (!m_MenuItemContentViewer.Enabled)
            {
                return;
            }

            // As elsewhere, a -1 from the worksheet limit check stops before the form is built.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            // Two empty strings, the logon response and the proxy settings are passed straight to
            // the constructor, while the research report forms ask for proxy values through an
            // event.
            CFrmContentCurve l_objFrmContentCurve = new CFrmContentCurve("", "", m_stInfoFeedUserLogOnResponse, m_stProxyRegistryValuesStructure);
            l_objFrmContentCurve.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            l_objFrmContentCurve.MdiParent = this;
            // Symbol data is pulled from the main window on demand through this event, and
            // window-menu actions are sent back through ProcessMenuItemWindows.
            l_objFrmContentCurve.m_eventGetSymbolData += new CFrmContentCurve.m_objGetSymbolData(l_objFrmContentCurve_m_eventGetSymbolData);
            l_objFrmContentCurve.m_eventProcessMenutItemWindow += new CFrmContentCurve.m_objProcessMenuItemWindow(ProcessMenuItemWindows);
            
            // Z-order change, picture change, maximize, float, unfloat and save-workspace each go
            // to the matching main-window handler, so this child joins the same layout tracking as
            // the other windows.
            l_objFrmContentCurve.MDIChildrenZOrderChangeEvent += new CFrmContentCurve.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
            l_objFrmContentCurve.OnUIPictureChangeEvent += new CFrmContentCurve.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
            l_objFrmContentCurve.MaximizeWindowEvent += new CFrmContentCurve.MaximizeWindow(ControlWindowSize);
            l_objFrmContentCurve.m_eventFloatWindow += new CFrmContentCurve.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
            l_objFrmContentCurve.m_eventUnFloatWindow += new CFrmContentCurve.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);
            l_objFrmContentCurve.m_eventProcessMenuItemSaveWorkSpace += new CFrmContentCurve.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);
            // Show comes last, after MdiParent and every event is set.
            l_objFrmContentCurve.Show();
        }
        #endregion
         
        #endregion
        #endregion
        #endregion
    }
}
