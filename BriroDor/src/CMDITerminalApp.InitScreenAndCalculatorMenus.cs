/*
 * Menu handlers on the MDI terminal frame that open child windows: market statistics, reports,
 * calculators, pricers, news, insurance gainers and laggards, and derivatives views. Most openers
 * follow one gate sequence before creating a window: the m_nAppInitialised flag, then
 * m_nLoginStatus, then the visible and enabled state of the parent menu and item, then
 * CheckMaxWindowsLimitInWorkSheet. A window that passes is then built, centred, wired through
 * AttachUIFormEvents or AttachNewsEvents, parented to this frame and shown. Option calculator and
 * news windows also add their message methods to shared multicast delegates, so pumped data
 * reaches every open instance. The release note window is kept as a single instance in
 * m_objFrmReleaseNote, and two toolstrip hover handlers share one mouse hook (m_objActHook) with
 * its activity callback.
 */
using System;
using System.Runtime;
using System.Configuration;
using System.Configuration.Install;
using System.Windows.Forms;
using System.Xml;
using System.IO;


using TickerPlant_Common;
using TickerPlant_UI;


using TordaVia;
using NorviNor;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Opens the debt and money market statistics child window. Its corporate bond detail event
        /// and its FormClosing are routed to this frame's handlers, so the frame can react to
        /// requests from the window and to its closing.
        /// </summary>
        private void m_MenuItemDebtMoneyMarketStastics_Click(object sender, EventArgs e)
        {
            
            // Control.Refresh invalidates and repaints the frame at once, before any of the checks
            // or the new window's construction run.
            this.Refresh();
            // A zero m_nAppInitialised means initialisation has not completed. The attempt is
            // logged at info level and nothing is opened.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyMarketStastics_Click()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            // A zero login status stops the open the same way. The initialisation test comes
            // first, so an uninitialised app never reaches this log line.
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyMarketStastics_Click()", " m_nLoginStatus Failed.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            // Opening is refused unless the parent menu is visible and enabled and this item is
            // enabled. These three checks return silently, without writing a log entry.
            if (!m_MenuItemDebtMoney.Visible) { return; }
            if (!m_MenuItemDebtMoney.Enabled) { return; }
            if (!m_MenuItemDebtMoneyMarketStastics.Enabled) { return; }

            // A result of -1 from the window limit check ends the handler before
            // EnableColumnProfile runs or any form is constructed. Nothing has to be undone when
            // the limit is hit.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            // EnableColumnProfile(false) is called only after every gate has passed, just before
            // the child window is created.
            EnableColumnProfile(false);
            DalvaRix.CFrmDebtMoneyMarketStastics l_objFrmDebtMoneyMarketStastics = new DalvaRix.CFrmDebtMoneyMarketStastics();
            l_objFrmDebtMoneyMarketStastics.StartPosition = FormStartPosition.CenterScreen;
            // The subscription is made before Show, so an event raised while the window loads
            // already reaches this frame.
            l_objFrmDebtMoneyMarketStastics.m_EventCorporateBondDetail += new DalvaRix.CFrmDebtMoneyMarketStastics.OpenCorporateBondDetail(l_objFrmDebtMoneyMarketStastics_m_EventCorporateBondDetail);
            l_objFrmDebtMoneyMarketStastics.FormClosing += new FormClosingEventHandler(l_objFrmDebtMoneyMarketStastics_FormClosing);
            // AttachUIFormEvents runs before MdiParent and Show, so the frame's common handlers
            // are in place when the window first appears.
            AttachUIFormEvents(l_objFrmDebtMoneyMarketStastics);
            // MdiParent makes the window a child inside this frame. Show is non-modal, so the
            // handler returns at once.
            l_objFrmDebtMoneyMarketStastics.MdiParent = this;
            l_objFrmDebtMoneyMarketStastics.Show();

        }

        #region StartUP
        /// <summary>
        /// Marks the start screen as topmost and shows it modally. ShowDialog blocks the caller
        /// until the start screen closes.
        /// </summary>
        public void InitScreen()
        {
            m_objStartScreen.TopMost = true;
            m_objStartScreen.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Opens the latest insurance NAV report. It is gated on the Insurance menu rather than the
        /// Debt/Money menu, and unlike its neighbours it does not call Refresh first.
        /// </summary>
        private void m_ToolStripMenuItemNAVReport_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemNAVReport_Click()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemNAVReport_Click()", " m_nLoginStatus Failed.", CErrorLog.LOG_TYPE_INFO);
                return;
            }
            // The NAV report needs the Insurance menu to be visible and enabled and this item to
            // be enabled.
            if (!m_MenuItemInsurance.Visible) { return; }
            if (!m_MenuItemInsurance.Enabled) { return; }
            if (!m_ToolStripMenuItemNAVReport.Enabled) { return; }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            CFrmInsuranceLatestNAVReport l_objFrmNavReport = new CFrmInsuranceLatestNAVReport();
            l_objFrmNavReport.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmNavReport);
            l_objFrmNavReport.MdiParent = this;
            l_objFrmNavReport.Show();
        }

        /// <summary>
        /// Opens the money market report, built as a DalvaRix.CFrmGeneralFeedReport. It uses the
        /// same gate order as the statistics window and is also gated on the Debt/Money menu.
        /// </summary>
        private void m_MenuItemMoneyMktReport_Click(object sender, EventArgs e)
        {
            
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " moneyMarketToolStripMenuItem_Click()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " moneyMarketToolStripMenuItem_Click()", " m_nLoginStatus Failed.", CErrorLog.LOG_TYPE_INFO);
                return;
            }
            if (!m_MenuItemDebtMoney.Visible) { return; }

            if (!m_MenuItemDebtMoney.Enabled) { return; }
            if (!m_MenuItemMoneyMktReport.Enabled) { return; }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            DalvaRix.CFrmGeneralFeedReport l_objFrmMoneyMarketReport = new DalvaRix.CFrmGeneralFeedReport();
            l_objFrmMoneyMarketReport.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmMoneyMarketReport);
            l_objFrmMoneyMarketReport.MdiParent = this;
            l_objFrmMoneyMarketReport.Show();
        }

        /// <summary>
        /// Runs only when the module list toolstrip is docked on a docking form, that is, DockMode
        /// is ONDOCKFORM and DockingForm is non-null. Hovering then starts the mouse hook and
        /// captures the mouse to the toolstrip. actHook_OnMouseActivity later releases the capture.
        /// </summary>
        private void m_ToolStripModuleListTools_MouseHover(object sender, EventArgs e)
        {
            if (m_ToolStripModuleListTools.DockMode == DockingMode.ONDOCKFORM)
            {
                if (m_ToolStripModuleListTools.DockingForm != null)
                {
                    m_objActHook.Start();
                    m_ToolStripModuleListTools.Capture = true;
                }
            }
        }


        /// <summary>
        /// Same hover behaviour for the chart toolstrip, using the same m_objActHook instance as
        /// the module list toolstrip.
        /// </summary>
        private void m_ToolStripChartTools_MouseHover(object sender, EventArgs e)
        {
            if (m_ToolStripChartTools.DockMode == DockingMode.ONDOCKFORM)
            {
                if (m_ToolStripChartTools.DockingForm != null)
                {
                    m_objActHook.Start();
                    m_ToolStripChartTools.Capture = true;
                }
            }
        }

        /// <summary>
        /// Hook callback that decides when to stop the hook, looking only at the module list
        /// toolstrip. While that toolstrip is docked on a form, a point outside DockingForm.Bounds
        /// releases its capture and stops the hook. For example, with Bounds at X 100, Y 100, width
        /// 200 and height 300, the point (350,150) is outside because Contains requires X &lt;= x
        /// &lt; X+Width; (150,150) is inside and keeps the hook running.
        /// </summary>
        private void actHook_OnMouseActivity(Object sender, MouseEventArgs e)
        {
            if (m_ToolStripModuleListTools.DockMode == DockingMode.ONDOCKFORM)
            {
                if (m_ToolStripModuleListTools.DockingForm != null)
                {
                    if (!m_ToolStripModuleListTools.DockingForm.Bounds.Contains(e.Location))
                    {
                        m_ToolStripModuleListTools.Capture = false;
                        m_objActHook.Stop();
                    }                
                }
            }
            else
            {
                // If the module list toolstrip is not docked on a form, the first mouse event
                // stops the hook straight away.
                m_objActHook.Stop(); 
            }
        }
        /// <summary>
        /// The derivatives handlers check only their own item's Enabled state. They make no
        /// initialisation or login test here and pass a display name to a shared opener, which does
        /// the remaining work.
        /// </summary>
        private void m_MenuItemNIFTYMidcap50PutsToolStrip_Click(object sender, EventArgs e)
        {
            if (!m_MenuItemNIFTYMidcap50PutsToolStrip.Enabled)
            {
                return;
            }

            // Puts items go to OpenDerivativesPutsForm. The string is the only thing that tells
            // NIFTY MIDCAP 50 apart from Mini NIFTY.
            OpenDerivativesPutsForm("NIFTY MIDCAP 50 Puts");
        }
        private void m_MenuItemMiniNIFTYPutsToolStrip_Click(object sender, EventArgs e)
        {
            if (!m_MenuItemMiniNIFTYPutsToolStrip.Enabled)
            {
                return;
            }

            OpenDerivativesPutsForm("Mini NIFTY Puts");
        }
        /// <summary>
        /// Calls items use OpenDerivativesCallsForm in the same way, again with only the display
        /// name changing.
        /// </summary>
        private void m_MenuItemNIFTYMidcap50CallsToolStrip_Click(object sender, EventArgs e)
        {
            if (!m_MenuItemNIFTYMidcap50CallsToolStrip.Enabled)
            {
                return;
            }

            OpenDerivativesCallsForm("NIFTY MIDCAP 50 Calls");
        }

        

        private void m_MenuItemMiniNIFTYCallsToolStrip_Click(object sender, EventArgs e)
        {
            if (!m_MenuItemMiniNIFTYCallsToolStrip.Enabled)
            {
                return;
            }

            OpenDerivativesCallsForm("Mini NIFTY Calls");
        }

        /// <summary>
        /// Futures and options items share OpenDerivativesForm and differ only in the name string
        /// passed to it, for example "NIFTY MIDCAP 50 Futures" versus "NIFTY MIDCAP 50 Options".
        /// </summary>
        private void m_MenuItemNIFTYMidcap50FuturesToolStrip_Click(object sender, EventArgs e)
        {
            if (!m_MenuItemNIFTYMidcap50FuturesToolStrip.Enabled)
            {
                return;
            }

            OpenDerivativesForm("NIFTY MIDCAP 50 Futures");
        }

        private void m_MenuItemNIFTYMidcap50OptionsToolStrip_Click(object sender, EventArgs e)
        {
            if (!m_MenuItemNIFTYMidcap50OptionsToolStrip.Enabled)
            {
                return;
            }

            OpenDerivativesForm("NIFTY MIDCAP 50 Options");
        }

        private void m_MenuItemMiniNIFITYFuturesToolStrip_Click(object sender, EventArgs e)
        {
            if (!m_MenuItemMiniNIFITYFuturesToolStrip.Enabled)
            {
                return;
            }

            OpenDerivativesForm("Mini NIFTY Futures");
        }

        private void m_MenuItemMiniNIFTYOptionsToolStrip_Click(object sender, EventArgs e)
        {
            if (!m_MenuItemMiniNIFTYOptionsToolStrip.Enabled)
            {
                return;
            }

            OpenDerivativesForm("Mini NIFTY Options");
        }

        /// <summary>
        /// Only the initialisation check is made here. Login, menu state and the window limit are
        /// checked inside OpenInsurenceForm, which receives the view name.
        /// </summary>
        private void m_ToolStripMenuItemInsurenceTopGainer_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemInsurenceTopGainer_Click()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            OpenInsurenceForm("Insurance Gainers");
        }

        /// <summary>
        /// Identical to the gainers handler apart from the "Insurance Laggards" name. Its log entry
        /// carries the gainer handler's name string.
        /// </summary>
        private void m_ToolStripMenuItemInsurenceTopLoosers_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemInsurenceTopGainer_Click()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            OpenInsurenceForm("Insurance Laggards");
        }

        /// <summary>
        /// Opens an option calculator. It requires the Tools menu to be visible and enabled, and
        /// both the Calc submenu and this item to be enabled. Each open calculator is also
        /// registered to receive pumped data through
        /// m_objMasterDelegateToPumpDataToOptionCalculator.
        /// </summary>
        private void m_MenuItemOptionCalculator_Click(object sender, EventArgs e)
        {
            
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " moneyMarketToolStripMenuItem_Click()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " moneyMarketToolStripMenuItem_Click()", " m_nLoginStatus Failed.", CErrorLog.LOG_TYPE_INFO);
                return;
            }
            if (!m_MenuItemTools.Visible) { return; }

            if (!m_MenuItemTools.Enabled) { return; }
            if (!m_ToolStripMenuItemCalc.Enabled) { return; }
            if (!m_MenuItemOptionCalculator.Enabled) { return; }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            CFrmOptionCalculator l_objFrmOptionCalculator = new CFrmOptionCalculator();
            l_objFrmOptionCalculator.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmOptionCalculator);
            // The calculator's broadcast request goes to this frame's handler. Its two delete
            // requests, for ordinary items and for indices, go to the GeneralWindow_ delete
            // handlers.
            l_objFrmOptionCalculator.SendEventBCastRequestEvnt += new CFrmOptionCalculator.SendEventBCastRequest(l_objFrmOptionCalculator_SendEventBCastRequestEvnt);
            l_objFrmOptionCalculator.SendEventDelBCastRequestEvnt += new CFrmOptionCalculator.SendEventDelBCastRequest(GeneralWindow_BcastDeleteRequestevent);
            l_objFrmOptionCalculator.SendEventDelBCastForIndicesRequestEvnt += new CFrmOptionCalculator.SendEventDelBCastForIndices(GeneralWindow_IndicesBcastDeleteRequestevent);
            // The first calculator creates the master delegate; later ones are combined into it
            // with +=. Invoking the master once therefore calls ProcessMessage on every registered
            // calculator, in the order they were opened. After three opens, the invocation list
            // holds three entries.
            if (m_objMasterDelegateToPumpDataToOptionCalculator == null)
            {
                m_objMasterDelegateToPumpDataToOptionCalculator = new m_objDelegateToPumpDataToOptionCalculator(l_objFrmOptionCalculator.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpDataToOptionCalculator l_objOptionCalculatorDelegate = new m_objDelegateToPumpDataToOptionCalculator(l_objFrmOptionCalculator.ProcessMessage);
                m_objMasterDelegateToPumpDataToOptionCalculator += l_objOptionCalculatorDelegate;
            }
            l_objFrmOptionCalculator.MdiParent = this;
            l_objFrmOptionCalculator.Show();
        }

        /// <summary>
        /// Shared opener for the insurance gainers and laggards views. f_strIndexName is the only
        /// input and selects which list the window shows. It applies the login, menu and window
        /// limit gates that the two click handlers leave out.
        /// </summary>
        private void OpenInsurenceForm(string f_strIndexName)
        {
            this.Refresh();
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemInsurenceTopGainer_Click()", " m_nLoginStatus Failed.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (!m_MenuItemInsurance.Visible)
                return;

            if (!m_MenuItemInsurance.Enabled)
                return;

            // Both the gainers and the laggards requests pass through this check on the gainer
            // item's Enabled state.
            if (!m_ToolStripMenuItemInsurenceTopGainer.Enabled)
                return;

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            CFrmInsuranceTopGainersLosers l_objFrmInsurenceDerivativeView = new CFrmInsuranceTopGainersLosers();
            l_objFrmInsurenceDerivativeView.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmInsurenceDerivativeView);
            // IndexName is set before Show, so it is already in place when the form's Load runs on
            // first display.
            l_objFrmInsurenceDerivativeView.IndexName = f_strIndexName;
            l_objFrmInsurenceDerivativeView.MdiParent = this;
            l_objFrmInsurenceDerivativeView.Show();
        }

        /// <summary>
        /// Keeps at most one release note window, referenced by m_objFrmReleaseNote. Further clicks
        /// focus the existing one instead of creating another. This window is not given an
        /// MdiParent and skips the login and window limit checks.
        /// </summary>
        private void m_MenuItemReleaseNote_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemReleaseNote_Click()", " Application notinitialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (m_objFrmReleaseNote == null)
            {
                m_objFrmReleaseNote = new CFrmReleaseNote();
                if (m_objFrmReleaseNote == null)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAboutUs_Click()", " About Us Failed.", CErrorLog.LOG_TYPE_INFO);
                    return;
                }
                // The FormClosed handler nulls the field. Without it, the field would keep
                // pointing at a closed form and the next click would call Focus on it instead of
                // opening a new window.
                m_objFrmReleaseNote.FormClosed += new System.Windows.Forms.FormClosedEventHandler(m_objFrmReleaseNote_FormClosed);
                // The window's download requests are served by this frame through
                // m_objFrmReleaseNote_m_eventGetReleaseNoteFileFromDownload.
                m_objFrmReleaseNote.m_eventGetReleaseNoteFileFromDownload += new CFrmReleaseNote.m_objGetReleaseNoteFileFromdownload(m_objFrmReleaseNote_m_eventGetReleaseNoteFileFromDownload);
                m_objFrmReleaseNote.Show();
            }
            else
            {
                // An already open release note window is brought forward rather than duplicated.
                m_objFrmReleaseNote.Focus();
            }
        }

        /// <summary>
        /// Passes the release note window's filter bytes to
        /// GetDownloadMastersFromWebServiceInterface. The data, file size and completion flag come
        /// back through its out parameters unchanged.
        /// </summary>
        private void m_objFrmReleaseNote_m_eventGetReleaseNoteFileFromDownload(byte[] f_btFilterCriteria, out byte[] f_btDownloadData, out int f_nFileSize, out short f_nDownloadCompleted)
        {
            GetDownloadMastersFromWebServiceInterface(f_btFilterCriteria, out f_btDownloadData, out f_nFileSize, out f_nDownloadCompleted);
        }

        /// <summary>
        /// Clears the single-instance reference so the next menu click builds a fresh window. The
        /// reference is cleared only when m_nAppInitialised is non-zero.
        /// </summary>
        private void m_objFrmReleaseNote_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmReleaseNote_FormClosed()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (m_objFrmReleaseNote != null)
            {
                m_objFrmReleaseNote = null;
            }
        }

        /// <summary>
        /// Same clearing pattern for m_objFrmFAQ, so a later FAQ request creates a new window.
        /// </summary>
        private void m_objFrmFAQ_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmReleaseNote_FormClosed()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (m_objFrmFAQ != null)
            {
                m_objFrmFAQ = null;
            }
        }

        /// <summary>
        /// Opens the fair value calculator. It needs the Tools menu to be visible and enabled, and
        /// this item and the Calc submenu to be enabled, before the window limit is checked.
        /// </summary>
        private void m_MenuItemFairValueCalculator_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFairValueCalculator_Click()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFairValueCalculator_Click()", " m_nLoginStatus Failed.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (!m_MenuItemTools.Visible)
                return;

            if (!m_MenuItemTools.Enabled)
                return;

            // The item is tested before the Calc submenu here. Both must be enabled for the window
            // to open.
            if (!m_MenuItemFairValueCalculator.Enabled)
                return;
            
            if (!m_ToolStripMenuItemCalc.Enabled)
                return;
            
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            CFrmFairValueCalculator l_objFrmFairValueCalculator = new CFrmFairValueCalculator();
            l_objFrmFairValueCalculator.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmFairValueCalculator);
            l_objFrmFairValueCalculator.MdiParent = this;
            l_objFrmFairValueCalculator.Show();
        }

        /// <summary>
        /// Opens the hedge ratio calculator with the same gates, in the same order, as the fair
        /// value calculator.
        /// </summary>
        private void m_MenuItemHedgeRatioCalculator_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemHedgeRatioCalculator_Click()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemHedgeRatioCalculator_Click()", " m_nLoginStatus Failed.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (!m_MenuItemTools.Visible)
                return;

            if (!m_MenuItemTools.Enabled)
                return;

            if (!m_MenuItemHedgeRatioCalculator.Enabled)
                return;

            if (!m_ToolStripMenuItemCalc.Enabled)
                return;

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            FrmHedgeRatioCalculator l_objFrmHedgeRatioCalculator = new FrmHedgeRatioCalculator();
            l_objFrmHedgeRatioCalculator.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmHedgeRatioCalculator);
            l_objFrmHedgeRatioCalculator.MdiParent = this;
            l_objFrmHedgeRatioCalculator.Show();
        }

        /// <summary>
        /// Opens the derivative pricer after the usual Tools and Calc gates. It first resolves a
        /// column profile name from the user's Preferences.dat and the portfolio market watch file,
        /// then reads that profile's column info.
        /// </summary>
        private void m_MenuItemDerivativePricer_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemHedgeRatioCalculator_Click()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemHedgeRatioCalculator_Click()", " m_nLoginStatus Failed.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (!m_MenuItemTools.Visible)
                return;

            if (!m_MenuItemTools.Enabled)
                return;

            if (!m_MenuItemDerivativePricer.Enabled)
                return;

            if (!m_ToolStripMenuItemCalc.Enabled)
                return;

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            m_nMarketWatch = 0;
            string l_strColmnNm = "";

            // With XmlResolver set to null, the XmlDocument resolves no external DTDs or entities
            // while loading these files.
            XmlDocument l_objXMLDoc = new XmlDocument();
            l_objXMLDoc.XmlResolver = null;
            // Starts as "DerivativePricer" and keeps that value unless the portfolio lookup below
            // replaces it.
            string l_strColumnProfileName = "DerivativePricer";
            string l_strMarketWatchName = "";
            string l_strTimeFormat = "";
            string l_strShowGrid = "";
            string l_strPfColumnProfileName = "";
            string l_strMarketWatch_of_Pf = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Portfolio\\Market Watch";
            string l_strPreferenceName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Preferences.dat";
            string l_strColumnProflePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\COLUMNPROFILE";
            // Preferences are read only if the file exists. In each top-level section, only the
            // first child is examined, and only when it is named Setting.
            if (File.Exists(l_strPreferenceName) == true)
            {
                try
                {
                    l_objXMLDoc.LoadXml(File.ReadAllText(l_strPreferenceName));
                    XmlElement l_objXmlElement = l_objXMLDoc.DocumentElement;
                    if (l_objXmlElement.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode l_objXmlNode in l_objXmlElement.ChildNodes)
                        {
                            switch (l_objXmlNode.Name)
                            {
                                case "Portfolio":
                                    if (l_objXmlNode.HasChildNodes)
                                    {
                                        if (l_objXmlNode.ChildNodes[0].Name == "Setting")
                                        {
                                            // A missing attribute makes the indexer return null.
                                            // The .Value access then throws, and the catch below
                                            // handles it.
                                            l_strMarketWatchName = l_objXmlNode.ChildNodes[0].Attributes["Marketwatch"].Value;
                                        }
                                    }
                                    break;

                                case "ColumnProfile":
                                    if (l_objXmlNode.HasChildNodes)
                                    {
                                        if (l_objXmlNode.ChildNodes[0].Name == "Setting")
                                        {
                                            l_strColmnNm = l_objXmlNode.ChildNodes[0].Attributes["DefaultColumnProfile"].Value;
                                        }
                                    }
                                    break;

                                case "General":
                                    if (l_objXmlNode.HasChildNodes)
                                    {
                                        if (l_objXmlNode.ChildNodes[0].Name == "Setting")
                                        {
                                            l_strTimeFormat = l_objXmlNode.ChildNodes[0].Attributes["TimeFormat"].Value;

                                            l_strShowGrid = l_objXmlNode.ChildNodes[0].Attributes["ShowGrid"].Value;

                                            // Time format and grid settings from the General
                                            // section are applied globally through CUIFunctions as
                                            // soon as they are read, and only when they are
                                            // non-empty.
                                            if (l_strTimeFormat != "")
                                                CUIFunctions.SetTimeFormat(l_strTimeFormat);

                                            if (l_strShowGrid != "")
                                                CUIFunctions.SetShowGrid(l_strShowGrid);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Any load or parse failure is logged and Preferences.dat is deleted, so the
                    // next read starts without it. Values already read before the failure stay in
                    // the locals and are still used.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketwatch_Click()", exp.Message, CErrorLog.LOG_TYPE_INFO);
                    File.Delete(l_strPreferenceName);
                }
            }

            // The file name is the market watch name plus ".pf". If no name was found, the path
            // ends in "\.pf".
            string l_strMarketWatchName_Of_Pf = l_strMarketWatch_of_Pf + "\\" + l_strMarketWatchName + ".pf";
            if (File.Exists(l_strMarketWatchName_Of_Pf) == true)
            {
                // A parse error in this file is not caught in this method.
                l_objXMLDoc.LoadXml(File.ReadAllText(l_strMarketWatchName_Of_Pf));
                // The profile name is taken only when the root element equals the market watch
                // name. It is the first attribute of the first ColumnProfile element.
                if (l_objXMLDoc.DocumentElement.Name == l_strMarketWatchName)
                {
                    XmlNodeList l_objXmlNodeList = l_objXMLDoc.GetElementsByTagName("ColumnProfile");
                    if (l_objXmlNodeList.Count > 0 && l_objXmlNodeList.Item(0).Name == "ColumnProfile" && l_objXmlNodeList.Item(0).Attributes[0].Value != null)
                    {
                        l_strPfColumnProfileName = l_objXmlNodeList.Item(0).Attributes[0].Value;
                    }
                }
            }

            // Precedence: a portfolio profile whose file exists in COLUMNPROFILE wins. If the
            // portfolio names a profile with no file, the name becomes empty and the preference
            // default fills it. For example, portfolio "P1" with no P1.pf and a default of "D1"
            // gives "D1".
            if (l_strPfColumnProfileName != "")
            {
                string l_strColumnProfilePath = l_strColumnProflePath + "\\" + l_strPfColumnProfileName + ".pf";
                if (File.Exists(l_strColumnProfilePath) == false)
                {
                    l_strColumnProfileName = "";
                }
                else
                {
                    l_strColumnProfileName = l_strPfColumnProfileName;
                }
            }
            // The preference default is used only when the name is empty at this point and the
            // default is neither empty nor "NONE". With no portfolio profile, the name stays
            // "DerivativePricer".
            if (l_strColmnNm != "" && l_strColmnNm != "NONE" && l_strColumnProfileName == "")
            {
                l_strColumnProfileName = l_strColmnNm;
            }

            EnableColumnProfile(false);

            


            CColumnInfo l_objColumnInfo = new CColumnInfo();
            // The reader is built from the logon response and the chosen name. GetColumnInfo then
            // fills l_objColumnInfo through its ref parameter.
            CColumnProfileReader l_objColumnProfile = new CColumnProfileReader(m_stInfoFeedUserLogOnResponse, l_strColumnProfileName);
            l_objColumnProfile.GetColumnInfo(l_strColumnProfileName, ref l_objColumnInfo);

            

            FrmDerivativePricer l_objFrmDerivativePricer = new FrmDerivativePricer();
            l_objFrmDerivativePricer.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmDerivativePricer);
            l_objFrmDerivativePricer.MdiParent = this;
            l_objFrmDerivativePricer.Show();
            // Repaints the frame again after the child window is shown.
            this.Refresh();
        }

        /// <summary>
        /// Opens the option pricer behind the same Tools, item and Calc gates as the other
        /// calculators, and repaints the frame once the window is shown.
        /// </summary>
        private void m_MenuItemOptionPricer_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemOptionPricer_Click()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemOptionPricer_Click()", " m_nLoginStatus Failed.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (!m_MenuItemTools.Visible)
                return;

            if (!m_MenuItemTools.Enabled)
                return;

            if (!m_MenuItemOptionPricer.Enabled)
                return;

            if (!m_ToolStripMenuItemCalc.Enabled)
                return;

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            CFrmOptionPricer l_objFrmOptionPricer = new CFrmOptionPricer();
            l_objFrmOptionPricer.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmOptionPricer); 
     
            l_objFrmOptionPricer.MdiParent = this;
            l_objFrmOptionPricer.Show();
            this.Refresh();

        }

        /// <summary>
        /// Opens a ticker wire news window built from the logon response and the predefined filter
        /// dataset. The window is added to two shared multicast delegates: one for pumped messages
        /// and one for online datasets. It is wired through AttachNewsEvents rather than
        /// AttachUIFormEvents.
        /// </summary>
        private void m_MenuItemTickerWireNews_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTickerWireNews_Click()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTickerWireNews_Click()", " m_nLoginStatus Failed.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (!m_MenuItemNews.Visible)
                return;

            if (!m_MenuItemNews.Enabled)
                return;

            if (!m_MenuItemTickerwireAndProfiled.Enabled)
                return;

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            CFrmFilteredNewsBuzz l_objFrmFilteredNewsBuzz = new CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);
            // This IndexName is the only difference from the profiled news handler, which uses
            // "FrmFilterNewsBuzzProfile". Both set NewsSource to "TickerNews".
            l_objFrmFilteredNewsBuzz.IndexName = "FrmFilterNewsBuzz";

            // The first news window creates m_objMasterDelegateToPumpData and later ones are
            // appended. One invocation therefore delivers a message to every news window opened so
            // far.
            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmFilteredNewsBuzz.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData l_objNewsDelegate = new m_objDelegateToPumpData(l_objFrmFilteredNewsBuzz.ProcessMessage);
                m_objMasterDelegateToPumpData += l_objNewsDelegate;
            }
            l_objFrmFilteredNewsBuzz.NewsSource = "TickerNews";
            l_objFrmFilteredNewsBuzz.MdiParent = this;
            // The online dataset delegate is built up the same way, so each registered window's
            // OnlineDataSet receives the same dataset.
            if (m_objNewsDelegateToPumpDataSetEvent == null)
            {
                m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrmFilteredNewsBuzz.OnlineDataSet);
            }
            else
            {
                
                m_objNewsDelegateToPumpDataSet l_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrmFilteredNewsBuzz.OnlineDataSet);
                m_objNewsDelegateToPumpDataSetEvent += l_objNewsDelegateToPumpDataSetEvent;
            }
            // News events are attached after MdiParent is set and before Show.
            AttachNewsEvents(l_objFrmFilteredNewsBuzz);
            l_objFrmFilteredNewsBuzz.Show();

        }
        /// <summary>
        /// Same as the ticker wire handler, including its gates on the News menu and the
        /// Tickerwire/Profiled item, except that the window's IndexName selects the profiled view.
        /// </summary>
        private void profiledNewsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTickerWireNews_Click()", " Application not initialised.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTickerWireNews_Click()", " m_nLoginStatus Failed.", CErrorLog.LOG_TYPE_INFO);
                return;
            }

            if (!m_MenuItemNews.Visible)
                return;

            if (!m_MenuItemNews.Enabled)
                return;

            if (!m_MenuItemTickerwireAndProfiled.Enabled)
                return;

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            CFrmFilteredNewsBuzz l_objFrmFilteredNewsBuzz = new CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);
            // The profile IndexName is what separates this window from a ticker wire window; the
            // source and delegate wiring are the same.
            l_objFrmFilteredNewsBuzz.IndexName = "FrmFilterNewsBuzzProfile";

            // Registering here means profiled and ticker wire windows receive the same pumped
            // messages through one master delegate.
            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmFilteredNewsBuzz.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData l_objNewsDelegate = new m_objDelegateToPumpData(l_objFrmFilteredNewsBuzz.ProcessMessage);
                m_objMasterDelegateToPumpData += l_objNewsDelegate;
            }
            l_objFrmFilteredNewsBuzz.NewsSource = "TickerNews";
            l_objFrmFilteredNewsBuzz.MdiParent = this;            
            if (m_objNewsDelegateToPumpDataSetEvent == null)
            {
                m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrmFilteredNewsBuzz.OnlineDataSet);
            }
            else
            {
                m_objNewsDelegateToPumpDataSet l_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrmFilteredNewsBuzz.OnlineDataSet);
                m_objNewsDelegateToPumpDataSetEvent += l_objNewsDelegateToPumpDataSetEvent;
            }
            AttachNewsEvents(l_objFrmFilteredNewsBuzz);
            l_objFrmFilteredNewsBuzz.Show();

        }
    }
}
