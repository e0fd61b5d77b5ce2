/*
 * Menu click handlers on the MDI terminal form, each of which opens one report or tool window as
 * an MDI child. Every handler runs the same gate chain first: it exits if the
 * application-initialised or login-status flag is zero (logging the reason) or if the owning menu
 * is hidden or disabled, and it exits if CheckMaxWindowsLimitInWorkSheet returns -1. It then
 * creates the form, centres it, hooks the shared UI events through AttachUIFormEvents, subscribes
 * the form's own events to handlers of this class, sets MdiParent and shows it. The live variants
 * also append the new form's ProcessMessage to a master multicast delegate field, which is shared
 * by all open windows of that kind. They also route the form's broadcast add, delete and fetch
 * requests to common sender methods.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using TickerPlant_Common;
using TickerPlant_UI;
using SelveLor;
using BriroDor;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {


        #region "BSE/NSE/MCX EQ->TopLosersOnline/Report()"
        //================================================================================================
        //------------------- EQUITIES-->BSE/NSE/MCX-->TOPLOSERSONLINE/REPORT() ----------------------------
        //==============================================================================================

        private void m_MenuItemTopLoserOnline_Click(object sender, EventArgs e)
        {
            //Force to repaint the toolstrip
            this.Refresh();

            // Both gate flags are integers read as booleans, and only zero blocks. A value of 0
            // means the application or login is not ready, so the click is logged at INFORMATION
            // level and ignored without opening any window.
            if (m_nAppInitialised == 0)
            {
                // The second argument is a literal label for the log entry and is not taken from
                // the running method.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTopLosesr_Click()",
                   " Application not initialised.",
                   (short)enuERRORLOGLEVEL.INFORMATION);
                // Leaving here means none of the later steps run: no window count check, no column
                // profile change and no delegate registration.
                return;
            }

            // A login status of 0 blocks the window even when the application is initialised,
            // because the live form would have no session to request data through.
            if (m_nLoginStatus == 0)
            {
                // This uses the same log file constant and level as the initialisation check; only
                // the message text differs, so the log can tell the two refusals apart.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTopLosesr_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if  m_MenuItemEquities visible or not
            if (m_MenuItemEquities.Visible == false)
            {
                // The handler checks the menu state itself rather than assuming a hidden or
                // disabled menu cannot be clicked, so a click raised while the Equities menu is
                // hidden opens nothing.
                return;
            }

            //Check if  m_MenuItemEquities enable or not
            if (m_MenuItemEquities.Enabled == false)
            {
                // A visible but disabled Equities menu also blocks the window, so both Visible and
                // Enabled must be true on the parent before its items are considered.
                return;
            }

            //Check if  m_MenuItemTopLosesr enable or not
            if (m_MenuItemTopLosesr.Enabled == false)
            {
                // The intermediate Top Losers submenu must also be enabled; disabling it blocks
                // both the online and the report variant.
                return;
            }

            //Check if  m_MenuItemTopLoserOnline enable or not
            if (m_MenuItemTopLoserOnline.Enabled == false)
            {
                // Only the online variant checks this item, so disabling m_MenuItemTopLoserOnline
                // blocks live windows while the report window stays available.
                return;
            }

            // CheckMaxWindowsLimitInWorkSheet is consulted last among the gates, and only a return
            // of -1 stops the handler; any other value, including 0, lets it open the window.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                // Returning here, before the form is constructed, means no delegate is added to
                // the master field for a window that is never shown.
                return;
            }

            // Every handler in this group calls EnableColumnProfile with false before constructing
            // its window, except the two announcement handlers.
            EnableColumnProfile(false);

            // The true argument is what separates this from m_MenuItemTopLoserReport_Click, which
            // passes false and registers no data pump delegate or broadcast events.
            CFrmTopLosers l_objfrmTopLosers = new CFrmTopLosers(true);

            //Register the delegate with the TCP/IP connection object
            //and the delegate with the implementation of Implementation method.
            if (m_objMasterDelegateToPumpDataToEQPriceAnalysisTopLosersEvnt == null)
            {
                // When no Top Losers window has been registered yet, the master field is null, so
                // it is created directly from this form's ProcessMessage.
                m_objMasterDelegateToPumpDataToEQPriceAnalysisTopLosersEvnt = new m_objDelegateToPumpDataToEQPriceAnalysisTopLosers(l_objfrmTopLosers.ProcessMessage);

            }
            else
            {
                // This wraps the new form's ProcessMessage in the same delegate type as the master
                // field, so the two can be combined.
                m_objDelegateToPumpDataToEQPriceAnalysisTopLosers l_objDelegate = new m_objDelegateToPumpDataToEQPriceAnalysisTopLosers(l_objfrmTopLosers.ProcessMessage);
                // Delegates are immutable, so + builds a new multicast delegate that is assigned
                // back to the field. With two open windows, one invocation of the master field
                // calls both ProcessMessage methods in the order the windows were opened.
                m_objMasterDelegateToPumpDataToEQPriceAnalysisTopLosersEvnt = m_objMasterDelegateToPumpDataToEQPriceAnalysisTopLosersEvnt + l_objDelegate;
            }

            // The start position must be set before Show for it to take effect on the first
            // display.
            l_objfrmTopLosers.StartPosition = FormStartPosition.CenterScreen;

            //Register for events exposed by the activated UI
            AttachUIFormEvents(l_objfrmTopLosers);

            // The form's broadcast request goes to SendEQPriceAnalysisRequestToInfofeedServer,
            // which is the same sender the Volume Toppers online window uses, so both window kinds
            // share one request path.
            l_objfrmTopLosers.SendEventBCastRequestEvnt += new CFrmTopLosers.SendEventBCastRequest(SendEQPriceAnalysisRequestToInfofeedServer);
            // Delete requests share one sender in the same way, through
            // SendDelEQPriceAnalysisRequestToInfofeedServer.
            l_objfrmTopLosers.SendEventDelBCastRequestEvnt += new CFrmTopLosers.SendEventDelBCastRequest(SendDelEQPriceAnalysisRequestToInfofeedServer);
            // This lets the form pull an existing record through GetEQPriceAnalysisBCastRecord
            // instead of waiting for the next pushed message.
            l_objfrmTopLosers.GetEQPriceAnalysisBCastRequestEvnt += new CFrmTopLosers.GetEQPriceAnalysisBCastRequest(GetEQPriceAnalysisBCastRecord);

            // MdiParent is set before Show so the window opens inside this container rather than
            // as a separate top-level window.
            l_objfrmTopLosers.MdiParent = this;
            // Show is non-modal, so the handler returns at once and the window lives on while the
            // subscriptions made above remain in place.
            l_objfrmTopLosers.Show();
        }
        #endregion


        #region "BSE/NSE/MCX EQ->TopLosers/Report()"

        /// <summary>
        /// This is the report counterpart of the online Top Losers handler. It uses the same gates
        /// minus the online item check, and the form it opens receives only the shared UI events.
        /// </summary>
        private void m_MenuItemTopLoserReport_Click(object sender, EventArgs e)
        {
            //Force to repaint the toolstrip
            this.Refresh();

            // The initialisation and login gates are identical to the online handler, including
            // the log label strings.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTopLosesr_Click()",
                   " Application not initialised.",
                   (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTopLosesr_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if  m_MenuItemEquities visible or not
            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }

            //Check if  m_MenuItemEquities enable or not
            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }

            //Check if  m_MenuItemTopLosesr enable or not
            if (m_MenuItemTopLosesr.Enabled == false)
            {
                // Only the Top Losers submenu is checked here, so the report opens even when the
                // online item is disabled.
                return;
            }

            // Report windows count against the same window limit as live ones.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // With false and no ProcessMessage registration, this window is not reached by data
            // pumped through m_objMasterDelegateToPumpDataToEQPriceAnalysisTopLosersEvnt.
            CFrmTopLosers l_objfrmTopLosers = new CFrmTopLosers(false);

            l_objfrmTopLosers.StartPosition = FormStartPosition.CenterScreen;

            //Register for events exposed by the activated UI
            AttachUIFormEvents(l_objfrmTopLosers);

            // This report window is parented and shown the same way as the live one.
            l_objfrmTopLosers.MdiParent = this;
            l_objfrmTopLosers.Show();
        }

        #endregion

        #region "BSE/NSE/MCX EQ->VolumeToppersOnline/Report()"
        //-----------------------BSE/NSE/MCX-->-->VolumeToppersONLINE/REPORT() ---------------------------
        //================================================================================================


        private void m_MenuItemVolumeToppersOnline_Click(object sender, EventArgs e)
        {

            // This handler follows the same sequence as the Top Losers online handler, but it has
            // no Refresh call and uses its own master delegate field and the Volume Toppers menu
            // items.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemVolumeToppers_Click()",
                   " Application not initialised.",
                   (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemVolumeToppers_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if  m_MenuItemEquities visible or not
            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }

            //Check if  m_MenuItemEquities enable or not
            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }
            //Check if m_MenuItemVolumeToppers enble or not
            if (m_MenuItemVolumeToppers.Enabled == false)
            {
                // The Volume Toppers submenu must be enabled for either Volume Toppers variant to
                // open.
                return;
            }

            //m_MenuItemVolumeToppersOnline
            if (m_MenuItemVolumeToppersOnline.Enabled == false)
            {
                // Only the online variant checks this item, so it can be disabled independently of
                // the report.
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // The true argument marks the live variant; m_MenuItemVolumeToppersReport_Click passes
            // false and skips the delegate wiring.
            CFrmVolumeToppers l_objfrmVolumeToppers = new CFrmVolumeToppers(true);

            //Register the delegate with the TCP/IP connection object
            //and the delegate with the implementation of Implementation method.
            if (m_objMasterDelegateToPumpDataToEQPriceAnalysisVolumeToppersEvnt == null)
            {
                // The first live Volume Toppers window creates the master field from its own
                // ProcessMessage.
                m_objMasterDelegateToPumpDataToEQPriceAnalysisVolumeToppersEvnt = new m_objDelegateToPumpDataToEQPriceAnalysisVolumeToppers(l_objfrmVolumeToppers.ProcessMessage);

            }
            else
            {
                m_objDelegateToPumpDataToEQPriceAnalysisVolumeToppers l_objDelegate = new m_objDelegateToPumpDataToEQPriceAnalysisVolumeToppers(l_objfrmVolumeToppers.ProcessMessage);
                // Later windows are appended, so every open live Volume Toppers window receives
                // each pumped message. For example, with three open windows, one invocation calls
                // three ProcessMessage methods.
                m_objMasterDelegateToPumpDataToEQPriceAnalysisVolumeToppersEvnt = m_objMasterDelegateToPumpDataToEQPriceAnalysisVolumeToppersEvnt + l_objDelegate;
            }



            l_objfrmVolumeToppers.StartPosition = FormStartPosition.CenterScreen;

            //Register for events exposed by the activated UI
            AttachUIFormEvents(l_objfrmVolumeToppers);

            // These three subscriptions go to the same sender and fetch methods used by the Top
            // Losers online window.
            l_objfrmVolumeToppers.SendEventBCastRequestEvnt += new CFrmVolumeToppers.SendEventBCastRequest(SendEQPriceAnalysisRequestToInfofeedServer);
            l_objfrmVolumeToppers.SendEventDelBCastRequestEvnt += new CFrmVolumeToppers.SendEventDelBCastRequest(SendDelEQPriceAnalysisRequestToInfofeedServer);
            l_objfrmVolumeToppers.GetEQPriceAnalysisBCastRequestEvnt += new CFrmVolumeToppers.GetEQPriceAnalysisBCastRequest(GetEQPriceAnalysisBCastRecord);

            l_objfrmVolumeToppers.MdiParent = this;
            l_objfrmVolumeToppers.Show();
        }
        #endregion

        #region "BSE/NSE/MCX EQ->VolumeToppers/Report()"
        /// <summary>
        /// This is the report variant: it applies the same gates minus the online item, constructs
        /// with false, and wires only the shared UI events.
        /// </summary>
        private void m_MenuItemVolumeToppersReport_Click(object sender, EventArgs e)
        {

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemVolumeToppers_Click()",
                   " Application not initialised.",
                   (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemVolumeToppers_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if  m_MenuItemEquities visible or not
            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }

            //Check if  m_MenuItemEquities enable or not
            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }
            //Check if m_MenuItemVolumeToppers enble or not
            if (m_MenuItemVolumeToppers.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // No ProcessMessage is registered, so the master Volume Toppers delegate never reaches
            // this window.
            CFrmVolumeToppers l_objfrmVolumeToppers = new CFrmVolumeToppers(false);

            l_objfrmVolumeToppers.StartPosition = FormStartPosition.CenterScreen;

            //Register for events exposed by the activated UI
            AttachUIFormEvents(l_objfrmVolumeToppers);

            l_objfrmVolumeToppers.MdiParent = this;
            l_objfrmVolumeToppers.Show();
        }
        #endregion

        #region "ECO IND->WPIReport"
        /// <summary>
        /// This opens the WPI report under the ECO IND menu. The report form lives in the MeldaNor
        /// namespace and gets its time stamp through this form.
        /// </summary>
        private void m_MenuItemWPIReportToolStrip_Click(object sender, EventArgs e)
        {

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemWPIReportToolStrip_Click()",
                   " Application not initialised.",
                   (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemWPIReportToolStrip_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if  m_MenuItemECOIND visible or not
            if (m_MenuItemECOIND.Visible == false)
            {
                // Here the gate uses the ECO IND menu instead of Equities, with the same
                // visible-then-enabled order.
                return;
            }

            //Check if  m_MenuItemECOIND enable or not
            if (m_MenuItemECOIND.Enabled == false)
            {
                return;
            }
            //Check if m_MenuItemWPIReportToolStrip enable or not
            if (m_MenuItemWPIReportToolStrip.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // The form is constructed without arguments and no data pump delegate is registered
            // for it.
            MeldaNor.CFrmWPIReport l_objfrmWPIReport = new MeldaNor.CFrmWPIReport();

            l_objfrmWPIReport.StartPosition = FormStartPosition.CenterScreen;

            // The form asks for its time stamp through m_objform_m_eventGetISTTimeStamp. The CPI
            // report uses the same handler, while the parity calculator uses
            // m_objform_m_eventGetTimeStamp instead.
            l_objfrmWPIReport.m_eventGetTimeStamp += new MeldaNor.CFrmWPIReport.m_objGetTimeStamp(m_objform_m_eventGetISTTimeStamp);

            //Register for events exposed by the activated UI
            AttachUIFormEvents(l_objfrmWPIReport);
            // The time stamp subscription is made before MdiParent and Show, so it is already in
            // place when the window is displayed.
            l_objfrmWPIReport.MdiParent = this;
            l_objfrmWPIReport.Show();
        }

        #endregion

        #region "ECO IND->CPIReport"
        /// <summary>
        /// This mirrors the WPI handler step for step, using the CPI menu item and
        /// MeldaNor.CFrmCPIReport.
        /// </summary>
        private void m_MenuItemCPIReportToolStrip_Click(object sender, EventArgs e)
        {

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCPIReportToolStrip_Click()",
                   " Application not initialised.",
                   (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCPIReportToolStrip_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if  m_MenuItemECOIND visible or not
            if (m_MenuItemECOIND.Visible == false)
            {
                return;
            }

            //Check if  m_MenuItemECOIND enable or not
            if (m_MenuItemECOIND.Enabled == false)
            {
                return;
            }
            //Check if m_MenuItemCPIReportToolStrip enable or not
            if (m_MenuItemCPIReportToolStrip.Enabled == false)
            {
                // Disabling the CPI item blocks only this report; the WPI item is checked
                // separately.
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            MeldaNor.CFrmCPIReport l_objfrmCPIReport = new MeldaNor.CFrmCPIReport();

            l_objfrmCPIReport.StartPosition = FormStartPosition.CenterScreen;

            // This is the same time stamp handler as the WPI report, so both ECO IND reports share
            // one time source.
            l_objfrmCPIReport.m_eventGetTimeStamp += new MeldaNor.CFrmCPIReport.m_objGetTimeStamp(m_objform_m_eventGetISTTimeStamp);

            //Register for events exposed by the activated UI
            AttachUIFormEvents(l_objfrmCPIReport);
            l_objfrmCPIReport.MdiParent = this;
            l_objfrmCPIReport.Show();
        }

        #endregion

        #region "Menu Tools -> ParityCalculator"
        //--------------------------------------------------------------------
        //------------Menu Tools -> ParityCalculator() -----------------------
        //--------------------------------------------------------------------
        private void m_MenuItemParityCalcToolStrip_Click(object sender, EventArgs e)
        {
            // This handler has no Refresh call, and its gate is four levels deep: the Tools menu
            // visible, Tools enabled, the calculator submenu enabled and the parity item enabled.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemParityCalcToolStrip_Click()",
                    " Application not initialised.",
                    (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemParityCalcToolStrip_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if m_MenuItemTools visible or not
            if (m_MenuItemTools.Visible == false)
            {
                return;
            }
            //Check if m_MenuItemTools enable or not
            if (m_MenuItemTools.Enabled == false)
            {
                return;
            }
            //Check if m_ToolStripMenuItemCalc enable or not
            if (m_ToolStripMenuItemCalc.Enabled == false)
            {
                // m_ToolStripMenuItemCalc sits between Tools and the parity item; disabling it
                // blocks this window even when the parity item is enabled.
                return;
            }

            //Check if m_MenuItemParityCalcToolStrip enable or not
            if (m_MenuItemParityCalcToolStrip.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            // As in the other handlers, EnableColumnProfile is called with false after all gates
            // pass.
            EnableColumnProfile(false);

            //Initialise the ParityCalutor form
            CFrmParityCalculator l_objfrmParityCalculator = new CFrmParityCalculator();
            // In this handler AttachUIFormEvents runs before the data pump registration, whereas
            // the other live handlers register the delegate first.
            l_objfrmParityCalculator.StartPosition = FormStartPosition.CenterScreen;

            //Register for events exposed by the activated UI
            AttachUIFormEvents(l_objfrmParityCalculator);

            // This is a separate master delegate for parity calculator windows. It starts from the
            // first window's ProcessMessage and has each later window's ProcessMessage appended.
            if (m_objMasterDelegateToPumpDataToParityCalculator == null)
            {
                m_objMasterDelegateToPumpDataToParityCalculator = new m_objDelegateToPumpDataToParityCalculator(l_objfrmParityCalculator.ProcessMessage);

            }
            else
            {
                m_objDelegateToPumpDataToParityCalculator l_objDelegate = new m_objDelegateToPumpDataToParityCalculator(l_objfrmParityCalculator.ProcessMessage);
                // Combining rather than replacing keeps earlier open calculators receiving data
                // after a new one opens.
                m_objMasterDelegateToPumpDataToParityCalculator = m_objMasterDelegateToPumpDataToParityCalculator + l_objDelegate;
            }

            // Each exchange's expiry date lookup is a separate event. COMEX, SMX, MCX and NCDEX
            // each use a dedicated handler.
            l_objfrmParityCalculator.m_objEventGetCOMEXFAOExpiryDates += new CFrmParityCalculator.m_objGetCOMEXFAOExpiryDates(l_objParityCalc_m_eventGetExpiry);
            l_objfrmParityCalculator.m_objEventGetSMXFAOExpiryDates += new CFrmParityCalculator.m_objGetSMXFAOExpiryDates(l_objParityCalc_m_eventGetExpirySMXFAO);
            l_objfrmParityCalculator.m_objEventGetMCXFAOExpiryDates += new CFrmParityCalculator.m_objGetMCXFAOExpiryDates(l_objParityCalc_m_eventGetExpiryForMCXFAO);
            l_objfrmParityCalculator.m_objEventGetNCDEXFAOExpiryDates += new CFrmParityCalculator.m_objGetNCDEXFAOExpiryDates(l_objParityCalc_m_eventGetExpiryForNCDEXFAO);
            // MCXSX, DGCX and NYMEX all go to m_objfrmPortfolio_m_eventGetExpiry, so those three
            // lookups share one handler with the portfolio window.
            l_objfrmParityCalculator.m_objEventGetMCXSXExpiryDates += new CFrmParityCalculator.m_objGetMCXSXExpiryDates(m_objfrmPortfolio_m_eventGetExpiry);
            l_objfrmParityCalculator.m_objEventGetDGCXExpiryDates += new CFrmParityCalculator.m_objGetDGCXExpiryDates(m_objfrmPortfolio_m_eventGetExpiry);
            l_objfrmParityCalculator.m_objEventGetNYMEXFAOExpiryDates += new CFrmParityCalculator.m_objGetNYMEXFAOExpiryDates(m_objfrmPortfolio_m_eventGetExpiry);
            // The parity calculator takes its time stamp from m_objform_m_eventGetTimeStamp rather
            // than the IST handler used by the ECO IND reports.
            l_objfrmParityCalculator.m_eventGetTimeStamp += new CFrmParityCalculator.m_objGetTimeStamp(m_objform_m_eventGetTimeStamp);
            // Broadcast add and delete requests go to parity-specific senders, while fetching uses
            // l_objfrm_GetEventBCastRequestEvnt.
            l_objfrmParityCalculator.SendEventBCastRequestEvnt += new CFrmParityCalculator.SendEventBCastRequest(SendParityCalculatorRequestToInfoFeedServer);
            l_objfrmParityCalculator.SendEventDelBCastRequestEvnt += new CFrmParityCalculator.SendEventDelBCastRequest(SendDelParityCalculatorRequest);
            l_objfrmParityCalculator.GetEventBCastRequestEvnt += new CFrmParityCalculator.GetEventBCastRequest(l_objfrm_GetEventBCastRequestEvnt);
            l_objfrmParityCalculator.MdiParent = this;
            l_objfrmParityCalculator.Show();
        }
        #endregion


        #region "BSE/NSE->Corporate Info->Announcements "
        /// <summary>
        /// This opens the BSE announcements window. Unlike most handlers here it does not call
        /// EnableColumnProfile, and it subscribes the float and unfloat window events.
        /// </summary>
        private void m_ToolStripBSEAnnouncementsMenuItem_Click(object sender, EventArgs e)
        {
            //Force to repaint the toolstrip
            this.Refresh();


            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripBSEAnnouncementsMenuItem_Click()",
                    " Application not initialised.",
                    (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripBSEAnnouncementsMenuItem_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if m_MenuItemCorporateInfo visible or not
            if (m_MenuItemCorporateInfo.Visible == false)
            {
                // Both announcement handlers gate on the Corporate Info menu.
                return;
            }

            //Check if m_MenuItemCorporateInfo enable or not
            if (m_MenuItemCorporateInfo.Enabled == false)
            {
                return;
            }
            //Check if m_ToolStripBSEAnnouncementsMenuItem enable or not
            if (m_ToolStripBSEAnnouncementsMenuItem.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            // No data pump delegate is registered for this window.
            CFrmBSEAnnouncements l_objfrmCorporateInfo = new CFrmBSEAnnouncements();
            l_objfrmCorporateInfo.StartPosition = FormStartPosition.CenterScreen;

            //Register for events exposed by the activated UI
            AttachUIFormEvents(l_objfrmCorporateInfo);
            // The float and unfloat events use frmUIBase delegate types, and the same general MDI
            // float handlers serve both announcement windows.
            l_objfrmCorporateInfo.m_eventFloatWindow += new frmUIBase.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
            l_objfrmCorporateInfo.m_eventUnFloatWindow += new frmUIBase.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);
            // Parenting comes after the float subscriptions, so the handlers are in place before
            // the window is first shown.
            l_objfrmCorporateInfo.MdiParent = this;
            l_objfrmCorporateInfo.Show();
        }
        #endregion


        #region "Corporate Info->Announcements: NSE EQ Announcements"
        /// <summary>
        /// This is identical in structure to the BSE announcements handler, using the NSE item and
        /// CFrmNSEAnnouncements.
        /// </summary>
        private void m_ToolStripNSEAnnouncementsMenuItem_Click(object sender, EventArgs e)
        {
            //Force to repaint the toolstrip
            this.Refresh();


            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripNSEAnnouncementsMenuItem_Click()",
                    " Application not initialised.",
                    (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripNSEAnnouncementsMenuItem_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if m_MenuItemCorporateInfo visible or not
            if (m_MenuItemCorporateInfo.Visible == false)
            {
                return;
            }

            //Check if m_MenuItemCorporateInfo enable or not
            if (m_MenuItemCorporateInfo.Enabled == false)
            {
                return;
            }
            //Check if m_ToolStripNSEAnnouncementsMenuItem enable or not
            if (m_ToolStripNSEAnnouncementsMenuItem.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            // The NSE form is set up exactly like the BSE one: centred, shared UI events, then
            // float and unfloat handlers.
            CFrmNSEAnnouncements l_objfrmForm = new CFrmNSEAnnouncements();
            l_objfrmForm.StartPosition = FormStartPosition.CenterScreen;

            //Register for events exposed by the activated UI
            AttachUIFormEvents(l_objfrmForm);
            // These are the same general float handlers as the BSE window, so floating behaves
            // alike for both.
            l_objfrmForm.m_eventFloatWindow += new frmUIBase.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
            l_objfrmForm.m_eventUnFloatWindow += new frmUIBase.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);
            l_objfrmForm.MdiParent = this;
            l_objfrmForm.Show();
        }


        #endregion

        #region "Equity->MarketStatisticReport(BSE/NSE)"
        /// <summary>
        /// This opens the equity market statistics window, passing the user privileges and wiring
        /// the portfolio profile event.
        /// </summary>
        private void m_ToolStripMenuItemMarketStatistic_Click(object sender, EventArgs e)
        {
            //Force to repaint the toolstrip
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMarketStatistic_Click()",
                   " Application not initialised.",
                   (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMarketStatistic_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if  m_MenuItemEquities visible or not
            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }

            //Check if  m_MenuItemEquities enable or not
            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }

            //Check if  m_ToolStripMenuItemMarketStatistic enable or not
            if (m_ToolStripMenuItemMarketStatistic.Enabled == false)
            {
                // This statistics item is the last menu check before the window limit.
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmEQMarketStatistic l_objFrmMarketStatisticReport = new CFrmEQMarketStatistic();

            // The privileges object is assigned right after construction, before any event wiring
            // or display.
            l_objFrmMarketStatisticReport.UserPrivilegesObject = m_objUserPrivilegesInfo;

            l_objFrmMarketStatisticReport.StartPosition = FormStartPosition.CenterScreen;
            // Applying a portfolio profile from this window is handled by
            // l_objFrmMarketStatisticReport_m_eventApplyPorfolioProfile in this class.
            l_objFrmMarketStatisticReport.m_eventApplyPorfolioProfile += new CFrmEQMarketStatistic.ApplyPortfolioProfile(l_objFrmMarketStatisticReport_m_eventApplyPorfolioProfile);
            AttachUIFormEvents(l_objFrmMarketStatisticReport);
            l_objFrmMarketStatisticReport.MdiParent = this;
            l_objFrmMarketStatisticReport.Show();
        }
        #endregion

        #region "Equity->PreMarketStatisticReport(BSE/NSE)"
        /// <summary>
        /// This follows the market statistics handler, using CFrmEQPreMarketStatistic and its own
        /// profile handler.
        /// </summary>
        private void m_ToolStripMenuItemPreMarketStatistic_Click(object sender, EventArgs e)
        {
            //Force to repaint the toolstrip
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMarketStatistic_Click()",
                   " Application not initialised.",
                   (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMarketStatistic_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if  m_MenuItemEquities visible or not
            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }

            //Check if  m_MenuItemEquities enable or not
            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }

            //Check if  m_ToolStripMenuItemMarketStatistic enable or not
            if (m_ToolStripMenuItemMarketStatistic.Enabled == false)
            {
                // The item checked here is m_ToolStripMenuItemMarketStatistic, the same item the
                // market statistics handler checks.
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmEQPreMarketStatistic l_objFrmPreMarketStatisticReport = new CFrmEQPreMarketStatistic();

            // The same user privileges object as the market statistics window is passed in before
            // the window is shown.
            l_objFrmPreMarketStatisticReport.UserPrivilegesObject = m_objUserPrivilegesInfo;

            l_objFrmPreMarketStatisticReport.StartPosition = FormStartPosition.CenterScreen;
            // The pre-market window has its own ApplyPortfolioProfile handler, distinct from the
            // market statistics one.
            l_objFrmPreMarketStatisticReport.m_eventApplyPorfolioProfile += new CFrmEQPreMarketStatistic.ApplyPortfolioProfile(l_objFrmPreMarketStatisticReport_m_eventApplyPorfolioProfile);

            AttachUIFormEvents(l_objFrmPreMarketStatisticReport);
            l_objFrmPreMarketStatisticReport.MdiParent = this;
            l_objFrmPreMarketStatisticReport.Show();
        }
        #endregion
        #region "Equity->CallAuctionCatcher"
        /// <summary>
        /// This opens the call auction window with user privileges and the shared UI events only,
        /// with no form-specific events.
        /// </summary>
        private void m_ToolStripMenuItemCallAuction_Click(object sender, EventArgs e)
        {
            //Force to repaint the toolstrip
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemCallAuction_Click()",
                   " Application not initialised.",
                   (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemCallAuction_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if  m_MenuItemEquities visible or not
            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }

            //Check if  m_MenuItemEquities enable or not
            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }

            //Check if  m_ToolStripMenuItemMarketStatistic enable or not
            if (m_ToolStripMenuItemMarketStatistic.Enabled == false)
            {
                // The menu item checked here is m_ToolStripMenuItemMarketStatistic.
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmCallAuction l_objFrmCallAuction = new CFrmCallAuction();
            // Privileges are the only form-specific setting passed to CFrmCallAuction.
            l_objFrmCallAuction.UserPrivilegesObject = m_objUserPrivilegesInfo;

            l_objFrmCallAuction.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmCallAuction);
            l_objFrmCallAuction.MdiParent = this;
            l_objFrmCallAuction.Show();
        }
        #endregion

        #region "What's Up->BarReversal"
        /// <summary>
        /// This opens the bar reversal window, which reuses the filtered market watch handlers for
        /// its name lookups.
        /// </summary>
        private void m_ToolStripMenuItemBarReversal_Click(object sender, EventArgs e)
        {
            //Force to repaint the toolstrip
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemBarReversal_Click()",
                   " Application not initialised.",
                   (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemBarReversal_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if  m_MenuItemEquities visible or not
            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }

            //Check if  m_MenuItemEquities enable or not
            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }

            //Check if  m_ToolStripMenuItemBarReversal enable or not
            if (m_ToolStripMenuItemBarReversal.Enabled == false)
            {
                // Disabling m_ToolStripMenuItemBarReversal blocks only this window within the
                // Equities menu.
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmBarReversal l_objFrmBarReversalReport = new CFrmBarReversal();
            // Privileges are assigned before the lookup events are wired and before Show.
            l_objFrmBarReversalReport.UserPrivilegesObject = m_objUserPrivilegesInfo;


            l_objFrmBarReversalReport.StartPosition = FormStartPosition.CenterScreen;

            // The three name lookups (GarnoTec, NSE index and MCXSE index) go to the handlers the
            // filtered market watch uses, so both windows receive the same name lists.
            l_objFrmBarReversalReport.m_eventGetGarnoTecNames += new CFrmBarReversal.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
            l_objFrmBarReversalReport.m_eventGetNSEIndexNames += new CFrmBarReversal.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
            l_objFrmBarReversalReport.m_eventGetMCXSEIndexNames += new CFrmBarReversal.m_objGetMCXSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);
            // This window has its own portfolio profile handler, separate from the statistics
            // windows.
            l_objFrmBarReversalReport.m_eventApplyPorfolioProfile += new CFrmBarReversal.ApplyPortfolioProfile(l_objFrmBarReversalReport_m_eventApplyPorfolioProfile);
            AttachUIFormEvents(l_objFrmBarReversalReport);
            l_objFrmBarReversalReport.MdiParent = this;
            l_objFrmBarReversalReport.Show();
        }
        #endregion


        #region "Derivative's->Derivative Market Statistics Report"
        /// <summary>
        /// This opens the derivatives market statistics window from the BelbeNor namespace, gated
        /// on the Derivatives menu. It wires only the shared UI events.
        /// </summary>
        private void m_ToolStripMenuItemDerivativeMarketStatistic_Click(object sender, EventArgs e)
        {
            //Force to repaint the toolStrip
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemDerivativeMarketStatistic_Click()",
                   " Application not initialised.",
                   (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemDerivativeMarketStatistic_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }
            //Check if visible or not
            if (m_MenuItemDerivatives.Visible == false)
            {
                return;
            }
            //Check if enable or not
            if (m_MenuItemDerivatives.Enabled == false)
            {
                return;
            }
            //Check if enable or not
            if (m_ToolStripMenuItemDerivativeMarketStatistic.Enabled == false)
            {
                // This item is the last menu check before the window limit, as in the equity
                // handlers.
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // No privileges object or data pump delegate is set for this form.
            BelbeNor.CFrmDerivativeMarketStatistic l_objFrmMarketStatisticReport = new BelbeNor.CFrmDerivativeMarketStatistic();
            l_objFrmMarketStatisticReport.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmMarketStatisticReport);
            l_objFrmMarketStatisticReport.MdiParent = this;
            l_objFrmMarketStatisticReport.Show();
        }
        #endregion

        #region "Menu Lme ->LMEReport"

        #region "Commodities->Lme reports"
        /// <summary>
        /// This opens the LME report, a live window registered on the warehouse report master
        /// delegate.
        /// </summary>
        private void m_MenuItemLMEReportSelect_Click(object sender, EventArgs e)
        {

            //Force to repaint the toolstrip
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMEReportSelect_Click()",
                   " Application not initialised.",
                   (short)enuERRORLOGLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMEReportSelect_Click()",
                    " m_nLoginStatus Failed.",
                    (short)enuERRORLOGLEVEL.INFORMATION);

                return;
            }

            //Check if  m_MenuItemCommodities visible or not
            if (m_MenuItemCommodities.Visible == false)
            {
                return;
            }

            //Check if  m_MenuItemCommodities enable or not
            if (m_MenuItemCommodities.Enabled == false)
            {
                return;
            }
            //Check if  m_MenuItemLMEReport enable or not
            if (m_MenuItemLMEReport.Enabled == false)
            {
                // Only the LME report item is checked after the Commodities menu; there is no
                // separate online/report split here.
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);


            // The form is constructed without a mode argument, unlike the Top Losers and Volume
            // Toppers forms.
            CFrmLMEReport l_objfrmLMEReport = new CFrmLMEReport();

            //Register the delegate with the TCP/IP connection object
            //and the delegate with the implementation of Implementation method.
            if (m_objMasterDelegateToPumpDataToWareHouseReportEvnt == null)
            {
                // The first LME window creates m_objMasterDelegateToPumpDataToWareHouseReportEvnt
                // from its ProcessMessage.
                m_objMasterDelegateToPumpDataToWareHouseReportEvnt = new m_objDelegateToPumpDataToWareHouseReport(l_objfrmLMEReport.ProcessMessage);

            }
            else
            {
                m_objDelegateToPumpDataToWareHouseReport l_objDelegate = new m_objDelegateToPumpDataToWareHouseReport(l_objfrmLMEReport.ProcessMessage);
                // Each further LME window is appended, so pumped warehouse data reaches all open
                // LME report windows.
                m_objMasterDelegateToPumpDataToWareHouseReportEvnt = m_objMasterDelegateToPumpDataToWareHouseReportEvnt + l_objDelegate;
            }



            l_objfrmLMEReport.StartPosition = FormStartPosition.CenterScreen;

            //Register for events exposed by the activated UI
            AttachUIFormEvents(l_objfrmLMEReport);

            // Broadcast requests go to SendLMEReportBCastToInfofeedServer, while delete requests
            // go to SendWareHouseReportDelBCastToInfofeedServer.
            l_objfrmLMEReport.SendEventBCastRequestEvnt += new CFrmLMEReport.SendEventBCastRequest(SendLMEReportBCastToInfofeedServer);
            l_objfrmLMEReport.SendEventDelBCastRequestEvnt += new CFrmLMEReport.SendEventDelBCastRequest(SendWareHouseReportDelBCastToInfofeedServer);
            // Fetching an existing record uses GetWareHouseBCastRecord through the form's
            // GetWareHouseBCastRequestEvnt.
            l_objfrmLMEReport.GetWareHouseBCastRequestEvnt += new CFrmLMEReport.GetWareHouseBCastRequest(GetWareHouseBCastRecord);

            // This window is parented and shown last, after all subscriptions, like every handler
            // in this file.
            l_objfrmLMEReport.MdiParent = this;
            l_objfrmLMEReport.Show();
        }
        #endregion
        #endregion

    }
}
