using System;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Collections;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using VelviNor;

namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        bool m_bIsFAOEventTrackerPrivilegeAllowed;

        private CFrmFilteredMarketWatch m_objFrmFilteredMarketWatch;
        private m_objDelegateToPumpDataToBulkDeal m_objMasterDelegateToPumpDataToBulkDeal;
        private m_objDelegateToPumpDataToFWDCalculator m_objMasterDelegateToPumpDataToFWDCalculator;
        private m_objDelegateToPumpDataToEQPriceAnalysisTopGainers m_objMasterDelegateToPumpDataToEQPriceAnalysisTopGainerEvnt;


        //stores the status for the user log in(to avoid the users accessing other m_MenuItems without loggin in).
        //To store the propeties sent by the server after successful login.
        //To check whether the 'Proxy Settings' and 'Reset Password' are called first.
        //To check whether the MarketWatch profile is called first.
        private short m_nMarketWatch;

        private System.Windows.Forms.ToolStripMenuItem m_MenuItemMarket;



        private void m_MenuItemGetQuote_Click(object sender, System.EventArgs e)
        {
            // Condition to check Whether application is initialized or not

            if (m_nAppInitialised == 0)
            {
                return;
            }
            // Condition to check whether user logged in or not
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemGetQuote_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemMarket.Enabled == false)
        {
            return;
        }
        if (m_MenuItemGetQuote.Enabled == false)
        {
            return;
        }

            CfrmMarketWatch l_objFrmMarketWatch = null;

            if (ActiveMdiChild != null)
            {
                if (ActiveMdiChild.Name == "CfrmMarketWatch")
                {
                    l_objFrmMarketWatch = (CfrmMarketWatch)ActiveMdiChild;
                }
            }

            //Creating object to loadGetQuote.cs form
            CFrmGetQuotes l_objFrmGetQuote = new CFrmGetQuotes();

            // The same form is handled both as CFrmGetQuotes and as frmUIBase, because the copy
            // and cut events are declared on the base type.
            frmUIBase l_objfrmUIBase = (frmUIBase)l_objFrmGetQuote;

            
            // A market watch must be the active MDI child for its own quote view to be used; any
            // other active window, or none, opens a standalone Get Quote form.
            if (l_objFrmMarketWatch == null)
            {
                // Code to Check the Max No.s of Window that can Open 
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return;
                }


                // The workspace key is always empty here, so the branch below that loads quote
                // info and records the key is never taken from this menu path, and the form is
                // simply shown.
                string l_strWorkSpace = "";

                if (m_objMasterDelegateToPumpData == null)
                {
                    // The first subscriber becomes the master pump delegate; later forms are
                    // chained onto it with Delegate.Combine, so one invocation feeds every open
                    // quote and chart window in the order they were opened.
                    m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmGetQuote.ProcessMessage);
                }

                else
                {
                    m_objDelegateToPumpData l_objPumpDataDelegate = new m_objDelegateToPumpData(l_objFrmGetQuote.ProcessMessage);

                    // Delegate.Combine returns a new invocation list rather than changing the old
                    // one, so the result must be assigned back or the new form never receives
                    // data.
                    m_objMasterDelegateToPumpData = (m_objDelegateToPumpData)Delegate.Combine(m_objMasterDelegateToPumpData, l_objPumpDataDelegate);
                }

                //To display the Getquotes form in the center.
                ((Form)l_objFrmGetQuote).StartPosition = FormStartPosition.CenterScreen;

                l_objFrmGetQuote.MaximizeWindowEvent += new frmUIBase.MaximizeWindow(ControlWindowSize);
                l_objFrmGetQuote.m_eventProcessMenuItemSaveWorkSpace += new frmUIBase.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);
                l_objFrmGetQuote.m_eventOnZOrderChangeOnActivate += new frmUIBase.m_objZOrderChangeOnActivate(AddOrUpdateMdiChildrenZOrderHash);
                l_objFrmGetQuote.m_eventOnZOrderChangeOnClose += new frmUIBase.m_objZOrderChangeOnClose(GeneralWindow_MDIChildrenZOrderChangeEvent);
                l_objFrmGetQuote.m_eventFloatWindow += new frmUIBase.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
                l_objFrmGetQuote.m_eventUnFloatWindow += new frmUIBase.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);

                 l_objFrmGetQuote.GetWebServiceDataEvent += new frmUIBase.GetWebServiceData(GetMessageFromWebServiceInterface);

                

                l_objFrmGetQuote.m_eventProcessGetQuoteInfo += new CFrmGetQuotes.m_objDataNeededEvent(l_objFrmGetQuote_m_eventProcessGetQuoteInfo);

                //To specify this window as the parent window of the GetQuote form.
                ((Form)l_objFrmGetQuote).MdiParent = this;
                l_objFrmGetQuote.m_eventFillQuoteInfo += new CFrmGetQuotes.m_objFillQuoteInfo(m_objFrmGetQuote_m_eventFillQuoteInfo);
                l_objFrmGetQuote.BcastDeleteRequestevent += new CFrmGetQuotes.BcastDeleteRequest(m_objFrmGetQuote_BcastDeleteRequestevent);


                l_objFrmGetQuote.OnUIPictureChangeEvent += new CFrmGetQuotes.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
                l_objFrmGetQuote.MDIChildrenZOrderChangeEvent += new CFrmGetQuotes.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);

                // adding copy/cut methodology into get quote.
                l_objfrmUIBase.m_eventCopyObject += new frmUIBase.m_objCopyObject(CopyObject);
                l_objfrmUIBase.m_eventCutObject += new frmUIBase.m_objCutObject(CutObject);

                l_objFrmGetQuote.m_eventLinked += new CFrmGetQuotes.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                l_objFrmGetQuote.m_eventUnlinked += new CFrmGetQuotes.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
                // what the window raises for the same requests: its link item (EventLinkGetQuotes/EventUnLinkGetQuotes) and
                // its scrip details (OnRequestScripDetails; m_eventFillQuoteInfo above is raised by none)
                l_objFrmGetQuote.EventLinkGetQuotes += new CFrmGetQuotes.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                l_objFrmGetQuote.EventUnLinkGetQuotes += new CFrmGetQuotes.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
                l_objFrmGetQuote.OnRequestScripDetails += new CFrmGetQuotes.m_DelRequestScripDetails(m_objFrmGetQuote_m_eventFillQuoteInfo);
                l_objFrmGetQuote.m_eventProcessGetQuoteOnSymbolSearch += new CFrmGetQuotes.m_ProcessGetQuoteOnSymbolSearch(l_objFrmGetQuote_m_eventProcessGetQuoteOnSymbolSearch);   

                l_objFrmGetQuote.KeyInfo = l_strWorkSpace;
                l_objFrmGetQuote.ContractTypeInfo = 0;
                // Quote info is loaded only for a non-empty key. A failed load returns before
                // Show, leaving the form unshown while it is still subscribed to the data pump.
                if (l_objFrmGetQuote.KeyInfo != "" && l_objFrmGetQuote.KeyInfo != null)
                {
                    if (-1 == ProcessGetQuoteInfo(l_objFrmGetQuote, l_objFrmGetQuote.KeyInfo, null))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "m_MenuItemGetQuote_Click:ProcessGetQuoteInfo()", "ProcessGetQuoteInfo() failed", 1);
                        return;
                    }
                    // The hash is keyed by workspace string, so a key that is already recorded is
                    // not added again; Hashtable.Add would throw on a duplicate.
                    if (!m_objGetQuoteHash.ContainsKey(l_strWorkSpace))
                    {
                        m_objGetQuoteHash.Add(l_strWorkSpace, l_strWorkSpace);
                    }
                    //Display the font to view the getquote for the specified exchange.
                    ((Form)l_objFrmGetQuote).Show();
                }
                else
                    //Display the font to view the getquote for the specified exchange.
                    ((Form)l_objFrmGetQuote).Show();
            }
            else
            {

                // The active market watch returns -1 on failure; the error is logged and nothing
                // further is opened.
                if (-1 == l_objFrmMarketWatch.ShowGetQuote())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemGetQuote_Click()", " ShowGetQuote() Failed.", 1);
                    return;
                }
            }
        }



        /*To create the Space if no last open Work Space &
         * Condition for Delete the User WorkSpace & Copy Defaults Space               
         */

        private short CheckForDefaultWorkSpace()
        {
            string l_strMyMDIUserPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId;
            string l_UserDefaultDataPath = l_strMyMDIUserPath + @"\WorkSpace\";
            string l_CommonPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\";

            ///Updating the default workspaces
            string l_strDefaultFilePath = l_CommonPath + "TPDefaultEQFXWSP";
            string l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultEQFXWSP";
            // Each call replaces the user's copy of one default workspace with the shared
            // template, so any edits the user made to these default folders are lost on every run.
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultCMDTYWSP";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultCMDTYWSP";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultFNOWSP";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultFNOWSP";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultFXWSP";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultFXWSP";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultMoneyMktWSP";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultMoneyMktWSP";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultPriceAnalysis";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultPriceAnalysis";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultLMEWSP";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultLMEWSP";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultCoOperativeBanksWSP";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultCoOperativeBanksWSP";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultCorporatesWSP";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultCorporatesWSP";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultEQWSP";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultEQWSP";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultFOWSP";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultFOWSP";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultGlobalCommodities";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultGlobalCommodities";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultMCXWSP";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultMCXWSP";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultNCDEXWSP";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultNCDEXWSP";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            l_strDefaultFilePath = l_CommonPath + "TPDefaultPVTBANKSWSP";
            l_strGeneratedPath = l_UserDefaultDataPath + "TPDefaultPVTBANKSWSP";
            UpdateDefaultWorkSpaces(l_strDefaultFilePath, l_strGeneratedPath);

            return 0;
        }

        /// <summary>
        /// Returns 0 when the template folder is missing, in which case the user's copy is left as
        /// it is, and also on success. Returns -1 after logging any IO error, which may leave the
        /// user folder deleted or only partly copied.
        /// </summary>
        private short UpdateDefaultWorkSpaces(string f_strDefaultPath, string f_strUserPath)
        {
            try
            {
                // A missing template is checked first, so a user's existing folder is never
                // deleted when there is nothing to copy in its place.
                if (!Directory.Exists(f_strDefaultPath))
                    return 0;

                if (Directory.Exists(f_strUserPath))
                {
                    // The recursive delete clears stale files that are no longer in the template
                    // before the fresh copy, so the user folder ends up as an exact mirror of the
                    // template's top-level files.
                    Directory.Delete(f_strUserPath, true);
                }
                //Create a Default Directory Path
                Directory.CreateDirectory(f_strUserPath);

                //Copy the Files to Default UserWorkSpace
                string[] arrFiles = Directory.GetFiles(f_strDefaultPath);
                for (int nCnt = 0; nCnt < arrFiles.Length; nCnt++)
                {
                    // The file name is the text after the last backslash, for example
                    // "C:\app\TPDefaultFXWSP\a.wsp" gives "a.wsp", which is then placed under the
                    // user path.
                    string fileDest = f_strUserPath + @"\" + arrFiles[nCnt].Substring(arrFiles[nCnt].LastIndexOf(@"\") + 1);
                    // Overwrite is true, although the folder was just recreated and should be
                    // empty.
                    File.Copy(arrFiles[nCnt], fileDest, true);
                }
            }

            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "UpdateDefaultWorkSpaces()", l_objException.Message, 1);
                return -1;
            }
            return 0;
        }


        private void fWDRateCalculatorUSDINRSubItemToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Refresh repaints the parent window before the checks and the new child open, and
            // column profile editing is switched off for the new window.
            this.Refresh();

            EnableColumnProfile(false);

            // Condition to check Whether applicaion is initialized or not
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemFWDRateCalUSD_Click()", " Application not initialised.", 1);
                return;
            }

            // Condition to check whether user already logged in or not
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFWDRateCalUSD_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // Both visibility and enabled state of the Forex menu act as the permission gate, so
            // hiding the menu blocks keyboard or programmatic invocation too.
            if (m_MenuItemForex.Visible == false)
            {
                return;
            }

            if (m_MenuItemForex.Enabled == false)
            {
                return;
            }


            // Code to Check the Max No.s of Window that can Open 
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            // Creating object for CFrmFWDRateCalculator form
            CFrmFWDRateCalculator l_objFWDRateCal = new CFrmFWDRateCalculator();

            if (m_objMasterDelegateToPumpDataToFWDCalculator == null)
            {
                // The calculator uses its own pump delegate chain, separate from the quote pump,
                // so it receives only the forward-calculator feed.
                m_objMasterDelegateToPumpDataToFWDCalculator = new m_objDelegateToPumpDataToFWDCalculator(l_objFWDRateCal.ProcessMessage);
            }

            else
            {
                m_objDelegateToPumpDataToFWDCalculator l_objPumpDataDelegate = new m_objDelegateToPumpDataToFWDCalculator(l_objFWDRateCal.ProcessMessage);

                m_objMasterDelegateToPumpDataToFWDCalculator = (m_objDelegateToPumpDataToFWDCalculator)Delegate.Combine(m_objMasterDelegateToPumpDataToFWDCalculator, l_objPumpDataDelegate);
            }

            //To display the FWDRateCalculator form in center of thw desktop
            ((Form)l_objFWDRateCal).StartPosition = FormStartPosition.CenterScreen;

            // AttachUIFormEvents wires the shared base-form events, taking the place of the
            // explicit list used for Get Quote.
            AttachUIFormEvents((frmUIBase)l_objFWDRateCal);

            // Send Udp request to global server for the FWD rate calculator
            l_objFWDRateCal.SendEventBCastRequestEvnt += new CFrmFWDRateCalculator.SendEventBCastRequest(SendFOREXFwdCalculatorRequestToInfoFeedServer);
            // sending delete UDP Request To Send To Global Server
            l_objFWDRateCal.SendEventDelBCastRequestEvnt += new CFrmFWDRateCalculator.SendEventDelBCastRequest(SendDelFOREXFwdCalculatorRequest);


            l_objFWDRateCal.GetEventBCastRequestEvnt += new CFrmFWDRateCalculator.GetEventBCastRequest(l_objfrm_GetEventBCastRequestEvnt);

            //To specify this window as the parent window of the FWDRateCalculator form.
            ((Form)l_objFWDRateCal).MdiParent = this;

            //Display the font to view the FWDRateCalculator window
            ((Form)l_objFWDRateCal).Show();
        }

        /// <summary>
        /// The historical calculator is not added to any pump delegate and has no broadcast request
        /// events, so it receives no live data.
        /// </summary>
        private void fWDRateCalculatorHistoricalStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            EnableColumnProfile(false);

            // Condition to check Whether applicaion is initialized or not
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemFWDRateCalUSD_Click()", " Application not initialised.", 1);
                return;
            }

            // Condition to check whether user already logged in or not
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFWDRateCalUSD_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemForex.Visible == false)
            {
                return;
            }

            if (m_MenuItemForex.Enabled == false)
            {
                return;
            }


            // Code to Check the Max No.s of Window that can Open 
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            // Creating object for CFrmFWDRateCalculatorHistorical form
            CFrmFWDRateCalculatorHistorical l_objFWDRateCal = new CFrmFWDRateCalculatorHistorical();

            //To display the FWDRateCalculator form in center of thw desktop
            ((Form)l_objFWDRateCal).StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents((frmUIBase)l_objFWDRateCal);

            //To specify this window as the parent window of the FWDRateCalculator form.
            ((Form)l_objFWDRateCal).MdiParent = this;

            //Display the font to view the FWDRateCalculator window
            ((Form)l_objFWDRateCal).Show();
        }

        private void m_MenuItemFilteredPredefinedMarketWatch_Click(object sender, System.EventArgs e)
        {
            string l_strPredefinedHeader = "Predefined Market Watch";

            // m_nMarketWatch is cleared before the checks, so it is reset even when the method
            // returns early.
            m_nMarketWatch = 0;

            // Condition to check Whether applicaion is initialized or not
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFilteredPredefinedMarketWatch_Click()", " Application not initialised.", 1);
                return;
            }

            // Condition to check whether user logged in or not.
            if (m_nLoginStatus == 0)
            {
                return;
            }

            if (m_MenuItemMarket.Enabled == false)
            {
                return;
            }
                          

            // Condition to check whether the Predefined Market Watch menu item is enabled
            if (m_MenuItemFilteredPredefinedMarketWatch.Enabled == false)
            {
                return;
            }

               
            // Only one predefined market watch dialog exists at a time; the field is expected to
            // be cleared by the FormClosed handler so that the menu can open it again.
            if (m_objFrmFilteredMarketWatch == null)
            {


                //Creating Form (Predefined Market Watch).
                m_objFrmFilteredMarketWatch = new CFrmFilteredMarketWatch(m_stInfoFeedUserLogOnResponse, l_strPredefinedHeader);
                // After the new expression this null check can never be true.
                if (m_objFrmFilteredMarketWatch == null)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketWatchProfile_Click()", " m_MenuItemMarketWatchProfile_Click Failed.", 1);
                    return;
                }

                //To specify the event, if the OK button clicked.
                m_objFrmFilteredMarketWatch.m_eventFilteredProfileProcess += new CFrmFilteredMarketWatch.m_objFilteredProfileProcess(l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess);
                m_objFrmFilteredMarketWatch.m_eventModifyProfile += new CFrmFilteredMarketWatch.m_objModifyProfile(m_objFrmFilteredMarketWatch_m_eventModifyProfile);
                m_objFrmFilteredMarketWatch.m_eventProcessMenutItemWindow += new CFrmFilteredMarketWatch.m_objProcessMenuItemWindow(m_objFrmFilteredMarketWatch_m_eventProcessMenutItemWindow);
                m_objFrmFilteredMarketWatch.FormClosed += new FormClosedEventHandler(m_objFrmFilteredMarketWatch_FormClosed);

                //To get BSE index names
                m_objFrmFilteredMarketWatch.m_eventGetGarnoTecNames += new CFrmFilteredMarketWatch.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);

                //To get NSE index names
                m_objFrmFilteredMarketWatch.m_eventGetNSEIndexNames += new CFrmFilteredMarketWatch.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);

                //To get MCX-SX index names
                m_objFrmFilteredMarketWatch.m_eventGetMCXSEIndexNames += new CFrmFilteredMarketWatch.m_objGetMCXSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);
                
                //To get DEBENTURE index names
                m_objFrmFilteredMarketWatch.m_eventGetDEBENTUREIndexNames += new CFrmFilteredMarketWatch.m_objGetDEBENTUREIndexNames(m_objFrmFilteredMarketWatch_m_eventGetDEBENTUREIndexNames);

                //To get MCX index names
                m_objFrmFilteredMarketWatch.m_eventGetMCXIndexNames += new CFrmFilteredMarketWatch.m_objGetMCXIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXIndexNames);

                // To get NCDEX index names
                m_objFrmFilteredMarketWatch.m_eventGetNCDEXIndexNames += new CFrmFilteredMarketWatch.m_objGetNCDEXIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNCDEXIndexNames);

                //To keep the form on top of all the forms.
                ((Form)m_objFrmFilteredMarketWatch).TopMost = true;

                //Show the Predefined Market Watch form.
                ((Form)m_objFrmFilteredMarketWatch).ShowDialog();
            }
            else
            {
                //To set the cursor in Predefined Market Watch form.
                ((Control)m_objFrmFilteredMarketWatch).Focus();
            }
        }
        private void m_MenuItemPerfChart_Click(object sender, System.EventArgs e)
        {
            // Condition to check Whether applicaion is initialized or not
            if (m_nAppInitialised == 0)
            {
                return;
            }

            // Condition to check whether user logged in or not.
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuitemNewChart_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemMarket.Enabled == false)
            {
                return;
            }

            if (m_MenuItemPerfChart.Enabled == false)
            {
                return;
            }
            // The local is always null, so the chart path below always runs and the window limit
            // check always applies.
            CfrmMarketWatch l_objFrmMarketWatch = null;

            

            if (l_objFrmMarketWatch == null)
            {
                // Code to Check the Max No.s of Window that can Open 
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return;
                }


                // The chart is built with empty or zero values for its symbol data and the
                // "CompactChart" mode, so the user picks a symbol later through the symbol search
                // event.
                CFrmPerformanceChart l_objfrmPerformanceChart = new CFrmPerformanceChart
                    (m_stInfoFeedUserLogOnResponse, (string)null, "", 0, "",0, "", "CompactChart", 0, 0, "", m_stProxyRegistryValuesStructure,false);

                if (m_objMasterDelegateToPumpData == null)
                {
                    // Charts share the quote pump chain with Get Quote forms, so one data message
                    // reaches both kinds of window.
                    m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objfrmPerformanceChart.ProcessMessage);
                }

                else
                {
                    m_objDelegateToPumpData l_objPumpDataDelegate = new m_objDelegateToPumpData(l_objfrmPerformanceChart.ProcessMessage);

                    m_objMasterDelegateToPumpData = (m_objDelegateToPumpData)Delegate.Combine(m_objMasterDelegateToPumpData, l_objPumpDataDelegate);
                }

                //To specify this window as the parent window of the PerformanceChart form.
                ((Form)l_objfrmPerformanceChart).MdiParent = this;

                l_objfrmPerformanceChart.m_eventProcessMenuItemSaveWorkSpace += new CFrmPerformanceChart.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);

                l_objfrmPerformanceChart.m_eventProcessPerformanceChartOnSymbolSearch += new CFrmPerformanceChart.m_ProcessChartOnSymbolSearch(l_objfrmPerformanceChart_m_eventProcessChartOnSymbolSearch);

                //MenuItem WindowMenu Specification
                l_objfrmPerformanceChart.m_eventProcessMenutItemWindow += new CFrmPerformanceChart.m_objProcessMenuItemWindow(m_objfrmSelectChart_m_eventProcessMenutItemWindow);

                l_objfrmPerformanceChart.MDIChildrenZOrderChangeEvent += new CFrmPerformanceChart.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);

                l_objfrmPerformanceChart.OnUIPictureChangeEvent += new CFrmPerformanceChart.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);

                l_objfrmPerformanceChart.MaximizeWindowEvent += new CFrmPerformanceChart.MaximizeWindow(ControlWindowSize);

                l_objfrmPerformanceChart.BcastDeleteRequestevent += new CFrmPerformanceChart.BcastDeleteRequest(m_objfrmPerformanceChart_BcastDeleteRequestevent);
                l_objfrmPerformanceChart.IndicesBcastDeleteRequestevent += new CFrmPerformanceChart.IndicesBcastDeleteRequest(m_objfrmPerformanceChart_IndicesBcastDeleteRequestevent);


                l_objfrmPerformanceChart.m_eventFloatWindow += new CFrmPerformanceChart.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
                l_objfrmPerformanceChart.m_eventUnFloatWindow += new CFrmPerformanceChart.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);

                l_objfrmPerformanceChart.m_objSentAddReqForChartEvent += new CFrmPerformanceChart.m_objSentAddReqForChart(l_objfrmPerformanceChart_m_objSentAddReqForChartEvent);

                ((Form)l_objfrmPerformanceChart).Show();
            }
        }

        //Intra Day Block Deal REq
        private void m_MenuItemEQBulkDeals_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            // Condition to check Whether applicaion is initialized or not
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemEQBulkDeals_Click()", " Application not initialised.", 1);
                return;
            }

            // Condition to check whether user already logged in or not
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemEQBulkDeals_Click()", " m_nLginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }

            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }

            // Code to Check the Max No.s of Window that can Open 
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // Creating object for CFrmIntradayBlockDeals Form
            CFrmIntradayBlockDeals l_objBulkDeals = new CFrmIntradayBlockDeals();
            
            // Equity and FAO block deal windows share one bulk deal pump chain, so each window
            // receives the other kind's messages through ProcessMessage.
            if (m_objMasterDelegateToPumpDataToBulkDeal == null)
            {
                m_objMasterDelegateToPumpDataToBulkDeal = new m_objDelegateToPumpDataToBulkDeal(l_objBulkDeals.ProcessMessage);
            }

            else
            {
                m_objDelegateToPumpDataToBulkDeal l_objPumpDataDelegate = new m_objDelegateToPumpDataToBulkDeal(l_objBulkDeals.ProcessMessage);

                m_objMasterDelegateToPumpDataToBulkDeal = (m_objDelegateToPumpDataToBulkDeal)Delegate.Combine(m_objMasterDelegateToPumpDataToBulkDeal, l_objPumpDataDelegate);
            }

            //To display the BulkDeals form in center of thw desktop
            ((Form)l_objBulkDeals).StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents((frmUIBase)l_objBulkDeals);
                      

            // sending add and delete UDP Requests To Global Server
            l_objBulkDeals.SendEventBCastRequestEvnt += new CFrmIntradayBlockDeals.SendEventBCastRequest(SendIntradDayBlockDRequestToInfoFeedServer);
            l_objBulkDeals.SendEventDelBCastRequestEvnt += new CFrmIntradayBlockDeals.SendEventDelBCastRequest(SendDelIntradDayBlockDRequest);
            l_objBulkDeals.m_eventGetScripCode += new frmUIBase.m_DelGetScripCode(GetScripCode);

            //To specify this window as the parent window of the BulkDeals form.
            ((Form)l_objBulkDeals).MdiParent = this;

            //Display the font to view the BulkDeals window
            ((Form)l_objBulkDeals).Show();
        }

        //Intra Day Block Deal REq
        private void m_MenuItemFAOBulkDeals_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            // Condition to check Whether applicaion is initialized or not
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFAOBulkDeals_Click()", " Application not initialised.", 1);
                return;
            }

            // Condition to check whether user already logged in or not
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFAOBulkDeals_Click()", " m_nLginStatus Failed.", 1);
                return;
            }

            // FAO block deals need the FAO event tracker privilege instead of the Equities menu
            // visibility check used for equity block deals.
            if (m_bIsFAOEventTrackerPrivilegeAllowed == false)
            {
                return;
            }

            if (m_MenuItemMarket.Enabled == false)
        {
            return;
        }

            // Code to Check the Max No.s of Window that can Open 
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // Creating object for CFrmFAOBulkDeal Form
            CFrmFAOBulkDeal l_objFAOBulkDeals = new CFrmFAOBulkDeal();
            
            if (m_objMasterDelegateToPumpDataToBulkDeal == null)
            {
                m_objMasterDelegateToPumpDataToBulkDeal = new m_objDelegateToPumpDataToBulkDeal(l_objFAOBulkDeals.ProcessMessage);
            }

            else
            {
                m_objDelegateToPumpDataToBulkDeal l_objPumpDataDelegate = new m_objDelegateToPumpDataToBulkDeal(l_objFAOBulkDeals.ProcessMessage);

                m_objMasterDelegateToPumpDataToBulkDeal = (m_objDelegateToPumpDataToBulkDeal)Delegate.Combine(m_objMasterDelegateToPumpDataToBulkDeal, l_objPumpDataDelegate);
            }

            //To display the FAOBulkDeals form in center of thw desktop
            ((Form)l_objFAOBulkDeals).StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents((frmUIBase)l_objFAOBulkDeals);
                      

            // sending add and delete UDP Requests To Global Server
            l_objFAOBulkDeals.SendEventBCastRequestEvnt += new CFrmFAOBulkDeal.SendEventBCastRequest(SendIntradDayFAOBlockDRequestToInfoFeedServer);
            l_objFAOBulkDeals.SendEventDelBCastRequestEvnt += new CFrmFAOBulkDeal.SendEventDelBCastRequest(SendDelIntradDayFAOBlockDRequest);
            // The near, next and far expiry lists come from the same provider used by the market
            // eye.
            l_objFAOBulkDeals.GetEventExpiryListForNearNextFar += new CFrmFAOBulkDeal.GetDelEventExpiryListForNearNextFar(GetEventExpiryPositionForMktEye);

            //To specify this window as the parent window of the FAOBulkDeals form.
            ((Form)l_objFAOBulkDeals).MdiParent = this;

            //Display the font to view the FAOBulkDeals window
            ((Form)l_objFAOBulkDeals).Show();
        }

        //Top Gainers & Losser for Online 
        private void m_MenuItemTopGainerOnline_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            // Condition to check Whether applicaion is initialized or not
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTopGainer_Click()", " Application not initialised.", 1);
                return;
            }

            // Condition to check whether user already logged in or not
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTopGainer_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }

            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }

            if (m_MenuItemTopGainer.Enabled == false)
            {
                return;
            }

            if (m_MenuItemTopGainerOnline.Enabled == false)
            {
                return;
            }

            // Code to Check the Max No.s of Window that can Open 
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);


            // The argument true gives the online mode, which alone is subscribed to the live price
            // analysis pump and to the add and delete broadcast requests.
            CFrmTopGainers l_objfrmTopGainer = new CFrmTopGainers(true);

            if (m_objMasterDelegateToPumpDataToEQPriceAnalysisTopGainerEvnt == null)
            {
                m_objMasterDelegateToPumpDataToEQPriceAnalysisTopGainerEvnt = new m_objDelegateToPumpDataToEQPriceAnalysisTopGainers(l_objfrmTopGainer.ProcessMessage);
            }

            else
            {
                m_objDelegateToPumpDataToEQPriceAnalysisTopGainers l_objPumpDataDelegate = new m_objDelegateToPumpDataToEQPriceAnalysisTopGainers(l_objfrmTopGainer.ProcessMessage);

                m_objMasterDelegateToPumpDataToEQPriceAnalysisTopGainerEvnt = (m_objDelegateToPumpDataToEQPriceAnalysisTopGainers)Delegate.Combine(m_objMasterDelegateToPumpDataToEQPriceAnalysisTopGainerEvnt, l_objPumpDataDelegate);
            }

            //To display the TopGainerForm form in center of thw desktop
            ((Form)l_objfrmTopGainer).StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents((frmUIBase)l_objfrmTopGainer);


            // Send Udp request to global server for Top Gainers
            l_objfrmTopGainer.SendEventBCastRequestEvnt += new CFrmTopGainers.SendEventBCastRequest(SendEQPriceAnalysisRequestToInfofeedServer);
            // sending delete UDP Request To Send To Global Server
            l_objfrmTopGainer.SendEventDelBCastRequestEvnt += new CFrmTopGainers.SendEventDelBCastRequest(SendDelEQPriceAnalysisRequestToInfofeedServer);

            l_objfrmTopGainer.GetEQPriceAnalysisBCastRequestEvnt += new CFrmTopGainers.GetEQPriceAnalysisBCastRequest(GetEQPriceAnalysisBCastRecord);

            //To specify this window as the parent window of the TopGainerForm form.
            ((Form)l_objfrmTopGainer).MdiParent = this;

            //Display the font to view the TopGainerForm window
            ((Form)l_objfrmTopGainer).Show();
        }

        //Top Gainers & Losser for Report 
        private void m_MenuItemTopGainerReport_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            // Condition to check Whether applicaion is initialized or not
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTopGainer_Click()", " Application not initialised.", 1);
                return;
            }

            // Condition to check whether user already logged in or not
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTopGainer_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }

            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }

            if (m_MenuItemTopGainer.Enabled == false)
            {
                return;
            }

            // Code to Check the Max No.s of Window that can Open 
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);


            // The argument false gives the report mode, which gets no pump delegate and no
            // broadcast request events.
            CFrmTopGainers l_objfrmTopGainer = new CFrmTopGainers(false);


            //To display the TopGainerForm form in center of thw desktop
            ((Form)l_objfrmTopGainer).StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents((frmUIBase)l_objfrmTopGainer);

            //To specify this window as the parent window of the TopGainerForm form.
            ((Form)l_objfrmTopGainer).MdiParent = this;

            //Display the font to view the TopGainerForm window
            ((Form)l_objfrmTopGainer).Show();
        }

    }               // End Block of Class
}               // End Block of Namespace
