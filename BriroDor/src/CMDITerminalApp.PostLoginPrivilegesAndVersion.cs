/*
 * Runs the terminal's post-login setup: it applies the logged-on user's privileges to the menus,
 * checks for updated DLLs, and drives the post-login background worker. SetPrivilegesSettings
 * reads the logon response and publishes the privilege table, server time stamp and domain login
 * flag to shared static state. It then enables or disables each menu group, stopping at the first
 * step that returns -1. The worker's DoWork runs version checks, migration, the terms check,
 * profile and file setup and master downloads, in that order. It sends text and progress amounts
 * to ProgressChanged for the initialize form. When a DLL change is found, both DoWork and
 * CheckAndUpdateVersionUpdateOnReconnect save the login info and launch Updater.exe with the same
 * argument string.
 */
using System;
using System.Collections;
using System.Configuration;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using System.Threading;

namespace BriroDor
{
		/// <summary>
		/// Main Terminal Windows
		/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/* Terminal File Name Constant Part - Start*/
		public const string TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE = "TickerPlantInitialize.cs";
		/* Terminal File Name Constant Part - End*/
        
        /* Member Variable Declaration Part - Start*/

		private CLorvaDexSegmentAllowed m_objTickerPlantSegmentAllowed;
		/// <summary>
		/// May be null; DoWork reads its download check box only after a null check.
		/// </summary>
		private CFrmLogin m_objFrmLogin;

		/// <summary>
		/// DoWork sets this to true on every run, before the dated-column event may be raised.
		/// </summary>
		public bool m_bIsDefaultPreferenceDatedColumn;
		/// <summary>
		/// A new instance is created on each DoWork run, just before the migration utility starts.
		/// </summary>
		private DraroNia.CMigrator m_objMigrator;
		/// <summary>
		/// Post-login worker; DoWork reports progress through it and calls StopImmediately on it to
		/// end the run early.
		/// </summary>
		private ExtendedBackgrondWorker m_objBackGrounWorkerForPostLogin;
		/// <summary>
		/// Second worker for the asynchronous master download; DoWork creates it only when no
		/// download is already in progress.
		/// </summary>
		private BackgroundWorker m_objBackGroundWorkerDownloadMasterAsync;

		private System.Windows.Forms.ToolStripMenuItem m_MenuItemForex;
		private System.Windows.Forms.ToolStripMenuItem m_MenuItemTickerwireAndProfiled;
		private System.Windows.Forms.ToolStripMenuItem m_MenuItemPTINews;
		private System.Windows.Forms.ToolStripMenuItem m_MenuItemMutualFund;
		private System.Windows.Forms.ToolStripMenuItem m_MenuItemAgriWatchNews;
		private System.Windows.Forms.ToolStripMenuItem m_MenuItemCMOTSNews;
		private System.Windows.Forms.ToolStripMenuItem m_MenuItemCustomIndex;
		/// <summary>
		/// First argument passed to Updater.exe, written as "True" or "False".
		/// </summary>
		public bool m_bFull;
        /// <summary>
        /// Passed to the migration utility together with the host reachability flag and the proxy
        /// registry values.
        /// </summary>
        public bool m_bWebServiceReachable;
        /* Member Variable Declaration Part - End*/
        
        /* User Defined Functions - Start*/ 

        private short SetPrivilegesSettings()
		{
			// The shared table is emptied first. It stays empty if LoadUserPrivileges fails below,
			// because the new table is only assigned after a successful load.
			CUIFunctions.m_objUserPrivilegesHash.Clear();

			// Reset before the recomputation, so a stale limit from an earlier logon is not kept.
			m_nMaxBCastLimitFoMarketwatch = 0;
		
			// A failure here is only logged and is not fatal; the limit below then uses whatever
			// CUIFunctions.MaxSymbolAllowedInTicker currently holds.
			if(-1 == LoadPreferenceFileForMaxTickerCount())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " SetPrivilegesSettings()" , " LoadPreferenceFileForMaxTickerCount() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
			}
        
			// Takes 7 plus the ticker's symbol allowance out of the server's broadcast limit. For
			// example, a limit of 100 with 20 ticker symbols leaves 100 - (7 + 20) = 73 for market
			// watch.
			m_nMaxBCastLimitFoMarketwatch = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nMaxBroadCastLimit-(7+CUIFunctions.MaxSymbolAllowedInTicker);

			// Clamps a negative result: a limit of 20 with 20 ticker symbols gives 20 - 27 = -7,
			// which becomes 0.
			if(m_nMaxBCastLimitFoMarketwatch<0)
			{
				m_nMaxBCastLimitFoMarketwatch = 0;
			}

			// A failure here aborts the whole method with -1, so no menu is enabled or disabled
			// and the shared hash stays empty.
			if(-1 == m_objUserPrivilegesInfo.LoadUserPrivileges(m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " LoadUserPrivileges() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}

			// GetUserPrivileges fills this new table through the ref parameter; the static
			// reference is then pointed at it, instead of the old table being refilled in place.
			Hashtable objUserPrivilegesCopyHash = new Hashtable();

			m_objUserPrivilegesInfo.GetUserPrivileges(ref objUserPrivilegesCopyHash);

			CUIFunctions.m_objUserPrivilegesHash = objUserPrivilegesCopyHash;
			// the windows' user folder (frmUIBase.m_strUserFolderName, CUIFunctions.GetUserId) is the logged-on user's
			CUIFunctions.SetPrivileges(m_stInfoFeedUserLogOnResponse);

			// The logon header's time stamp is stored in three places: the form,
			// CCommonFunctions.CurrentTimeStamp, and the server time constant described below.
			m_nTimeStamp = m_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp;

            CCommonFunctions.CurrentTimeStamp = m_nTimeStamp;
            // the server's time, as the expiry checks, the masters' queries and the report windows read it
            CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP = m_nTimeStamp;

            // Built from the segment array and its record count; InitializeExchangeList reads the
            // same logon response next.
            m_objTickerPlantSegmentAllowed = new CLorvaDexSegmentAllowed(m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed,
                                                                            m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
            // The exchanges the report windows offer (CUIFunctions.IsExchangePrivilegeAllowed) come from the same segments.
            InitializeExchangeList(m_stInfoFeedUserLogOnResponse);

			// Each menu group is disabled before its EnableDisable call, so it stays disabled
			// unless that call turns it on.
			m_MenuItemEquities.Enabled = false;
							
			// Every EnableDisable step follows one pattern: -1 is logged as fatal and ends the
			// method with -1, so any later step does not run.
			if(-1 == EnableDisableEquities())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableEquities() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}
		
			m_MenuItemCommodities.Enabled = false;
				
			if(-1 == EnableDisableCommodities())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableCommodities() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}

			m_MenuItemDerivatives.Enabled = false;
				
			if(-1 == EnableDisableDerivatives())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableDerivatives() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}

			// Both Forex items are disabled before EnableDisableForex decides whether to turn them
			// on.
			m_MenuItemForex.Enabled = false;
			m_MenuItemForexQuote.Enabled = false;
				
			if(-1 == EnableDisableForex())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableForex() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}
		
			m_MenuItemDebtMoney.Enabled = false;

			if(-1 == EnableDisableCCIL())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableCCIL() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}


            m_MenuItemMutualFund.Enabled = false;

			if(-1 == EnableDisableMutualFund())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableMutualFund() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}

			// From here on, these steps have no menu item reset before them; each called method
			// sets its own items.
			if(-1 == EnableDisableIndices())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableIndices() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableCorpInfo())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableCorpInfo() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableEconomicIndicator())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableEconomicIndicator() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableComodityParityCalculator())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableComodityParityCalculator() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableEventTracker())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableEventTracker() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableInsurance())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableInsurance() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableOptionCalculator())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableOptionCalculator() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableQueryModule())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableQueryModule() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableBondCalc())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableBondCalc() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableContentViewer())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableContentViewer() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableCompareCurveViewer())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableCompareCurveViewer() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableFIMM())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableFIMM() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableArbitrageWatch())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableArbitrageWatch() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableTickWatch())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableTickWatch() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableDashBoard())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableDashBoard() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableOptionStrategy())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableOptionStrategy() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableRolloverReport())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableRolloverReport() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableAudioCategories())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableAudioCategories() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableMandiSpot())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableMandiSpot() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableMarketProfile())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableMarketProfile() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableHedgeRatio())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableHedgeRatio() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}			
			
			if(-1 == EnableDisableOptimizer())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableOptimizer() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}
			
			// All five news items start disabled, and EnableDisableNews below decides which ones
			// to turn back on.
			m_MenuItemTickerwireAndProfiled.Enabled = false;
			m_MenuItemDowJonesNews.Enabled = false;
			m_MenuItemPTINews.Enabled = false;
			m_MenuItemAgriWatchNews.Enabled = false;
			m_MenuItemCMOTSNews.Enabled = false;
            // The form's domain login flag is copied to shared state here. DoWork and the
            // Updater.exe arguments later read the shared copy, and it is not copied if an earlier
            // step returned -1.
            CCommonFunctions.m_bDomainLoginEnabled = m_bDomainLoginEnabled;
			if(-1 == EnableDisableNews())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableNews() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}
			if(-1 == EnableDisableChat())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisableChat() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}

			if(-1 == EnableDisablePremiumFeature())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " PostLogonProcess()" , " EnableDisablePremiumFeature() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				return -1;
			}

			// Custom index is enabled when any one of the three privilege pairs returns exactly 1;
			// any other return value counts as not allowed.
			if((1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1)) ||
				(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1)) ||
				(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3)))
			{

				m_MenuItemCustomIndex.Enabled = true;
			}
			else
			{
				m_MenuItemCustomIndex.Enabled = false;
			}

			// Success is 0; every failure path above returns -1.
			return 0;
		}	

		/// <summary>
		/// Used on reconnect, it runs the same DLL check and Updater.exe launch as DoWork but
		/// reports no progress and does not stop a worker.
		/// </summary>
		private void CheckAndUpdateVersionUpdateOnReconnect()
		{
			// A failed check is only logged; m_bChangeInDLL is then read as it stands.
			if(-1 == CheckForUpdatedDll())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " CheckAndUpdateVersionUpdateOnReconnect()" , " CheckForUpdatedDll() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
			}
		
			if(true == m_bChangeInDLL)
			{
				// The updater is launched only after the login info is saved. If saving fails, the
				// method returns without starting it.
				if(-1 == SaveLoginInfo())
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP , " CheckAndUpdateVersionUpdateOnReconnect()" , " SaveLoginInfo() Failed.",(short)BL_LOG_TYPE.BL_FATAL_ERROR);
					return;
				}			

				try
				{
                    string strDownloadWebService = CCommonFunctions.ConfigurationSettings("DownloadWebService");
                    bool bDomainLoginEnabled = CCommonFunctions.m_bDomainLoginEnabled;

					// Arguments are m_bFull, this process id, host reachability, the
					// DownloadWebService setting and the domain login flag, joined by single
					// spaces, with booleans written as "True" or "False". For example, false,
					// process 5120, a reachable host and domain login off give "False 5120 True ",
					// then the setting, then " False".
					Process.Start(System.IO.Path.Combine(CCommonConstants.TERMINAL_APP_STARTUP_PATH, "Updater.exe"), m_bFull.ToString() + " " + Process.GetCurrentProcess().Id.ToString() + " " + m_bHostReachable.ToString() + " "  + strDownloadWebService + " " + bDomainLoginEnabled);
				}
				catch(Exception objExcpt)
				{
					// Any failure to start the process is caught and logged, so the reconnect path
					// does not throw.
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "PostLogonProcess()"," Error while Invoking Updater EXE "+objExcpt.Message,(short)BL_LOG_TYPE.BL_FATAL_ERROR);
				}

			}
		}	

		/* User Defined Functions - End*/ 

		#region ( BackGround Worker Event - Start )

		/// <summary>
		/// Part of the background worker that will execute the Post Login Procedure.
		/// <para>Subscribed by : m_objBackGrounWorkerForPostLogin.DoWork</para>
		/// </summary>
		/// <param name="sender">object : background worker object</param>
		/// <param name="e">DoWorkEventArgs : argument passed to the backgorund worker </param>
		private void m_objBackGrounWorkerForPostLogin_DoWork(object sender, DoWorkEventArgs e)
		{
            // A ThreadAbortException from anywhere in this block is caught below and ignored,
            // leaving e.Result as it was last set.
            try
            {

                #region Domain Login Assembly Version check and Update.
                if (CCommonFunctions.m_bDomainLoginEnabled)
                {
                    // The login version is checked only when domain login is on and the version
                    // info downloaded; each failure is logged and the run goes on.
                    if (DownloadLoginVersionInfo() == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_objBackGrounWorkerForPostLogin_DoWork", "DownloadLoginVersionInfo Failed", (short)BL_LOG_TYPE.BL_FATAL_ERROR);
                    }
                    else
                    {
                        bool bLoginVersionNeedUpdation = false;
                        if (CheckLoginVersion(ref bLoginVersionNeedUpdation) == -1)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_objBackGrounWorkerForPostLogin_DoWork", "CheckLoginVersion Failed", (short)BL_LOG_TYPE.BL_FATAL_ERROR);
                        }
                    }
                }
                #endregion


                #region ( Counter Lock Fix For Initialize Not Completed )

                // A failure here is logged and the run continues with the DLL check.
                if (IntializationProcessInfo() == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "m_objBackGrounWorkerForPostLogin_DoWork()", "IntializationProcessInfo() Failed .", (short)BL_LOG_TYPE.BL_FATAL_ERROR);
                }

                #endregion Counter Lock Fix For Initialize Not Completed




                // Starts as the worker's argument and is then reused to hold the progress text
                // sent to the initialize form.
                object argObject = e.Argument;

                // Same DLL check as on reconnect; a failure is logged and m_bChangeInDLL is read
                // as it stands.
                if (-1 == CheckForUpdatedDll())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PostLogonProcess()", " CheckForUpdatedDll() Failed.", (short)BL_LOG_TYPE.BL_FATAL_ERROR);
                }

                if (true == m_bChangeInDLL)
                {
                    argObject = " Updation of DLLs started ";
                    // A progress amount of 0 leaves the bar unchanged and only replaces the label
                    // text.
                    m_objBackGrounWorkerForPostLogin.ReportProgress(0, argObject);

                    if (-1 == SaveLoginInfo())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PostLogonProcess()", " SaveLoginInfo() Failed.", (short)BL_LOG_TYPE.BL_FATAL_ERROR);

                        // If the login info cannot be saved, the updater is not launched and
                        // migration and setup below still run.
                        argObject = " updation of DLL aborted as Login Info Saved Failed ";
                        m_objBackGrounWorkerForPostLogin.ReportProgress(0, argObject);
                    }
                    else
                    {

                        try
                        {
                            string strDownloadWebService = CCommonFunctions.ConfigurationSettings("DownloadWebService");
                            bool bDomainLoginEnabled = CCommonFunctions.m_bDomainLoginEnabled;

                            // Same argument string as in CheckAndUpdateVersionUpdateOnReconnect:
                            // the full flag, process id, host reachability, download service
                            // setting and domain flag.
                            Process.Start(System.IO.Path.Combine(CCommonConstants.TERMINAL_APP_STARTUP_PATH, "Updater.exe"), m_bFull.ToString() + " " + Process.GetCurrentProcess().Id.ToString() + " " + m_bHostReachable.ToString() + " " + strDownloadWebService + " " + bDomainLoginEnabled);
                        }
                        catch (Exception objExcpt)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "PostLogonProcess()", " Error while Invoking Updater EXE " + objExcpt.Message, (short)BL_LOG_TYPE.BL_FATAL_ERROR);
                            argObject = " updater process failed ,please restatrt the application  ";
                            m_objBackGrounWorkerForPostLogin.ReportProgress(0, argObject);
                        }

                        argObject = " updater process started ,application would be reinitialized automatically ";
                        // A progress amount of 100 advances the bar by 100, and
                        // ProgressBar.Increment holds the value at the bar's Maximum.
                        m_objBackGrounWorkerForPostLogin.ReportProgress(100, argObject);

                        // -1 marks a run that ends for the update; the normal path sets 0 only at
                        // its end.
                        e.Result = (object)(short)(-1);

                        try
                        {
                            // Any exception from stopping the worker is swallowed so that this
                            // path does not throw.
                            m_objBackGrounWorkerForPostLogin.StopImmediately();
                        }
                        catch (System.Exception)
                        {
                        }
                    }

                }




                #region ( Migration Process )

                // Receives host and web service reachability and the proxy registry values; a -1
                // result stops the worker and exits the application.
                m_objMigrator = new DraroNia.CMigrator();
                if (-1 == m_objMigrator.StartMigrationUtility(m_bHostReachable, m_bWebServiceReachable, m_stProxyRegistryValuesStructure))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objBackGrounWorkerForPostLogin_DoWork()", " Migration Failed.", (short)BL_LOG_TYPE.BL_FATAL_ERROR);
                    argObject = " migration utility failed ";
                    m_objBackGrounWorkerForPostLogin.ReportProgress(0, argObject);

                    // The worker is stopped only when it exists and is busy, before
                    // Application.Exit is called.
                    if ((null != m_objBackGrounWorkerForPostLogin) && (m_objBackGrounWorkerForPostLogin.IsBusy))
                    {
                        m_objBackGrounWorkerForPostLogin.StopImmediately();
                    }
                    System.Windows.Forms.Application.Exit();
                }
				
				#region ( Disclaimer and Terms And Conditions Check Part - Start )

				// The terms dialog is shown modally from inside DoWork. If the user does not
				// agree, auto login is turned off so the next start asks for credentials, and then
				// the application exits.
				// The dialog runs on the main window's thread (Invoke): under Mono a modal dialog shown from the
				// worker's thread disables the main window and never enables it again.
				if(-1 == TermsAndConditionsInfoCheck())
				this.Invoke((MethodInvoker)delegate
				{
					// The dialog gets its web service data through
					// GetMessageFromWebServiceInterface, which is wired to its event before it is
					// shown.
					CFrmTermsAndConditions objCFrmTermsAndConditions = new CFrmTermsAndConditions();
					objCFrmTermsAndConditions.GetWebServiceDataEvent += new CFrmTermsAndConditions.GetWebServiceData(GetMessageFromWebServiceInterface);
					objCFrmTermsAndConditions.StartPosition = FormStartPosition.CenterScreen;
					objCFrmTermsAndConditions.TopMost = true;
					objCFrmTermsAndConditions.BringToFront();
					objCFrmTermsAndConditions.Focus();
					objCFrmTermsAndConditions.ShowDialog();
					
					// IsAgree is read only after ShowDialog returns, that is, after the user has
					// closed the dialog.
					if(!objCFrmTermsAndConditions.IsAgree)
					{
						CUIFunctions.AutoLoginEnabled = false;
						System.Windows.Forms.Application.Exit();
						this.Dispose();
					}
                });

				#endregion ( Disclaimer and Terms And Conditions Check Part - End )			
				
                // Reload the user privileges so that they are displayed properly
                if (-1 == m_objUserPrivilegesInfo.LoadUserPrivileges(m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo))
                {
                    // A failed reload is only logged; the privilege copy taken further down then
                    // holds whatever m_objUserPrivilegesInfo has.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objBackGrounWorkerForPostLogin_DoWork()", " LoadUserPrivileges() Failed.", (short)BL_LOG_TYPE.BL_FATAL_ERROR);
                }


                // A failure is logged and the run goes on to the master download.
                if (-1 == DownloadNReadTimeInfoCredentials())
                {

                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " DownloadMasters()", " DownloadNReadTimeInfoCredentials() Failed.", (short)BL_LOG_TYPE.BL_FATAL_ERROR);

                }

                // The download worker is started only when no download is in progress; its DoWork
                // and completion handlers run on their own, alongside the rest of this method.
                if (false == m_bIsDownloadInProgress)
                {
                    m_objBackGroundWorkerDownloadMasterAsync = new BackgroundWorker();
                    m_objBackGroundWorkerDownloadMasterAsync.DoWork += new DoWorkEventHandler(m_objBackGroundWorkerDownloadMasterAsync_DoWork);
                    m_objBackGroundWorkerDownloadMasterAsync.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objBackGroundWorkerDownloadMasterAsync_RunWorkerCompleted);
                    m_objBackGroundWorkerDownloadMasterAsync.WorkerSupportsCancellation = true;
                    m_objBackGroundWorkerDownloadMasterAsync.RunWorkerAsync();
                }

                #endregion

                m_bIsDefaultPreferenceDatedColumn = true;
                // The dated-column event is raised when either privilege pair returns exactly 1.
                if ((1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1))
                    || (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 1)))
                {
                    m_eventCallDatedColumn();
                }

                argObject = " ScripMaster Loading start........  ";
                // Progress 0 only changes the label; the 40 reported below advances the bar while
                // keeping this same text.
                m_objBackGrounWorkerForPostLogin.ReportProgress(0, argObject);

                // Same copy-and-swap as in SetPrivilegesSettings, but here the table is assigned
                // to CCommonFunctions instead of CUIFunctions.
                Hashtable objUserPrivilegesCopyHash = new Hashtable();

                m_objUserPrivilegesInfo.GetUserPrivileges(ref objUserPrivilegesCopyHash);

                TickerPlant_Common.CCommonFunctions.m_objUserPrivilegesHash = objUserPrivilegesCopyHash;

                m_nTimeStamp = m_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp;

                CCommonFunctions.CurrentTimeStamp = m_nTimeStamp;

                // Runs after CurrentTimeStamp has been set from the logon response above.
                TickerPlant_Common.CCommonFunctions.SetSystemOffset();

                m_objBackGrounWorkerForPostLogin.ReportProgress(40, argObject);

                // Joins the startup path and the user id with trailing null characters removed.
                // For example, a startup path of D:\Term and a user id of "ab12" followed by nulls
                // give D:\Term\ab12.
                m_strPortFolioFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId);

                // Create Profile Folder For each user to Store User's Specific Information
                if (-1 == CreateProfileFolder(CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PostLogonProcess()", " CreateProfileFolder() Failed.", (short)BL_LOG_TYPE.BL_FATAL_ERROR);
                    argObject = " Creation of ProfileFolder failed........  ";
                    m_objBackGrounWorkerForPostLogin.ReportProgress(0, argObject);
                    // On failure, -1 is set before the worker is stopped, so an abort caught at
                    // the bottom of the method keeps the -1.
                    e.Result = (object)(short)(-1);
                    m_objBackGrounWorkerForPostLogin.StopImmediately();

                }

                CheckForDefaultWorkSpace();

                // The working set is trimmed whether or not file info set-up succeeded; only the
                // log entry differs.
                if (-1 == InitialiseFileInfo())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objBackGrounWorkerForPostLogin_DoWork()", " InitialiseFileInfo() Failed.", (short)BL_LOG_TYPE.BL_FATAL_ERROR);
                    CCommonFunctions.SetProcessWorkingSetToMinMemory();

                }
                else
                {
                    CCommonFunctions.SetProcessWorkingSetToMinMemory();
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "", " InitialiseFileInfo() Successfully.", (short)BL_LOG_TYPE.BL_FATAL_ERROR);
                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "Down Load Masters starts", "  Down Load Masters starts", (short)BL_LOG_TYPE.BL_FATAL_ERROR);
                // Failure is only logged, and the success log entries around it are written in
                // both cases.
                if (-1 == DownloadMasters())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PostLogonProcess()", " DownloadMasters() Failed.", (short)BL_LOG_TYPE.BL_FATAL_ERROR);
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "Down Load Masters End", "  Down Load Masters Ends", (short)BL_LOG_TYPE.BL_FATAL_ERROR);

                // Checked only when a login form exists and its download box is ticked.
                if ((null != m_objFrmLogin) && m_objFrmLogin.m_ChkDownload.Checked)
                {
                    if (-1 == CheckandReturnUserLastUpdateTime())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PostLogonProcess()", " DownloadMasters() Failed.", (short)BL_LOG_TYPE.BL_FATAL_ERROR);
                    }
                }

                // 0 is reached only when every step above ran without the worker being stopped.
                e.Result = (object)(short)0;

            }
            catch (System.Threading.ThreadAbortException)
            {
                // The worker was stopped. Do Nothing.
            }
        }

		/// <summary>
		/// Part of the background worker that will perform actions when the progress of the post login is changed.
        /// <para>Subscribed by : m_objBackGrounWorkerForPostLogin.ProgressChanged</para>
		/// </summary>
		/// <param name="sender">object : background worker object</param>
		/// <param name="e">ProgressChangedEventArgs : Progress arguments sent by the background worker</param>
		private void m_objBackGrounWorkerForPostLogin_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Convert.ToString turns a null UserState into an empty label.
			m_objFrmIntilailize.m_LabelConnect.Text = Convert.ToString(e.UserState);
			// Increment adds the reported amount to the bar's current value, so a report of 0
			// leaves the bar where it is.
			m_objFrmIntilailize.m_ProgressBar.Increment(e.ProgressPercentage);
		}

        /// <summary>
		/// Function will check if the Econometric Chart Toolbar should be enabled
		/// based on User Privileges.
		/// </summary>
		/// <returns>bool</returns>
		/// <remarks>Description : Check if IS button privileges is allowed</remarks>
		private bool IsEconometricChartToolbarVisible()
		{
            bool bIsVis = false;
            // True only when the privilege check returns exactly 1.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 34))
            {
                bIsVis = true;
            }
            return bIsVis;

		}

		/// <summary>
        /// Function will check if the Ratios Toolbar should be enabled
        /// based on User Privileges.
        /// </summary>
        /// <returns>bool</returns>
        /// <remarks>Description : Check if IS button privileges is allowed</remarks>
        private bool IsRatiosToolbarVisible()
		{
            bool bIsVis = false;
            // Uses the same privilege pair as IsEconometricChartToolbarVisible, so the two
            // toolbars are always shown or hidden together.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 34))
            {
                bIsVis = true;
            }
            return bIsVis;
		}

        #endregion ( BackGround Worker Event - End )
	}
}
