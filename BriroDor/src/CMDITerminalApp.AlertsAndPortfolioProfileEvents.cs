/*
 * Handles events from the portfolio search form, the alert-creation dialog and the alerts list
 * window. It keeps one shared alert table, m_objHashTableAlertData, in step with whichever alerts
 * window is open. Opening alerts for a key shows a modal create-alerts dialog whose callbacks come
 * back into this class; when the alerts preference flag is set, a non-modal alerts list is shown
 * first. Portfolio events send a profile name to the ticker, market watch, bulk deal or market eye
 * openers by a view-type string, logging whenever a helper returns -1. Profile-data and search
 * handlers do nothing until m_nAppInitialised is non-zero; the expiry handler filters and sorts
 * dates from the ICEX data source.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_ICEX;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region"variables"

        /// <summary>
        /// Source of expiry dates for m_objfrmPortfolio_m_eventGetExpiry. If it is still null
        /// there, the call throws inside that handler's try, and the catch logs and returns.
        /// </summary>
        ICEXDataInfo            m_objICEXDataInfo = null;
        CfrmPortfolioSearch     m_objfrmPortfolio = null;
        CFrmCreateAlerts        m_objFrmCreateAlerts = null;
        CFrmAlerts              m_objFrmAlerts = null;
        /// <summary>
        /// Shared alert table keyed by each alert's m_strRefKey, with CAlertData values; one symbol
        /// key (m_strKey) can own several entries. The create-alerts callbacks read and update it,
        /// and it is handed to each new CFrmAlerts.
        /// </summary>
        Hashtable               m_objHashTableAlertData = null;
        bool                    m_bShowAlertsDetails = false;
        /// <summary>
        /// Set to true when a new alert is added; nothing in these handlers sets it back to false.
        /// </summary>
        bool                    m_bAlertSet = false;
       
        /// <summary>
        /// Set to 1 only by the apply handler, and only after CreateTicker succeeds.
        /// </summary>
        public short            m_nTickerOn = 0;
        public string           m_strTickerProfile;
        
       
        /// <summary>
        /// Reset to 0 by the apply handler just before a profile-based bulk deal view is opened.
        /// </summary>
        short                   m_nBulkDeal = 0;
        /// <summary>
        /// Reset to 0 by the apply handler just before a profile-based market eye view is opened.
        /// </summary>
        short                   m_nMarketEye = 0;

        ToolStripButton  m_BtnTickerOff;
        /// <summary>
        /// Entries are removed here together with the alert table when the create-alerts dialog
        /// removes an alert.
        /// </summary>
        Hashtable m_objHashAlertBCastKeys = null;
        #endregion


        /// <summary>
        /// The callbacks must be attached before ShowDialog, because ShowDialog blocks until the
        /// dialog closes and the dialog raises them while it is open. A form shown with ShowDialog
        /// is not disposed when it closes, so Dispose is called explicitly after it returns.
        /// </summary>
        void m_objfrmPortfolio_m_eventProcessAlerts(string f_strKey, bool f_bActive)
        {
            m_objFrmCreateAlerts = new CFrmCreateAlerts(f_strKey, f_bActive);
            m_objFrmCreateAlerts.m_eventGetSymbolInfo += new CFrmCreateAlerts.m_objGetSymbolInfo(m_objFrmCreateAlerts_m_eventGetSymbolInfo);
            m_objFrmCreateAlerts.m_eventAddAlertData += new CFrmCreateAlerts.m_objAddAlertData(m_objFrmCreateAlerts_m_eventAddAlertData);
            m_objFrmCreateAlerts.m_eventRemoveAlertData += new CFrmCreateAlerts.m_objRemoveAlertData(m_objFrmCreateAlerts_m_eventRemoveAlertData);
            m_objFrmCreateAlerts.m_eventProcessAlertsForm += new CFrmCreateAlerts.m_objProcessAlertsForm(m_objFrmCreateAlerts_m_eventProcessAlertsForm);
            m_objFrmCreateAlerts.m_eventWriteAlertData += new CFrmCreateAlerts.m_objWriteAlertData(m_objFrmCreateAlerts_m_eventWriteAlertData);
            m_objFrmCreateAlerts.m_eventGetAlertData += new CFrmCreateAlerts.m_objGetAlertData(m_objFrmCreateAlerts_m_eventGetAlertData);
            

            //if ALERTS option in preferences is true
            if (m_bShowAlertsDetails)
            {
                // An alerts window that is still visible is reused. A missing or hidden one is
                // replaced by a new window built from the current alert table.
                if (this.m_objFrmAlerts == null || !this.m_objFrmAlerts.Visible)
                {
                    this.m_objFrmAlerts = null;
                    this.m_objFrmAlerts = new CFrmAlerts(this.m_objHashTableAlertData);
                    m_objFrmAlerts.m_eventAddAlertData += new TickerPlant_UI.CFrmAlerts.m_objAddAlertData(m_objFrmAlerts_m_eventAddAlertData);
                    m_objFrmAlerts.m_eventRemoveAlertData += new CFrmAlerts.m_objRemoveAlertData(m_objFrmAlerts_m_eventRemoveAlertData);
                    m_objFrmAlerts.m_eventWriteAlertData += new CFrmAlerts.m_objWriteAlertData(m_objFrmAlerts_m_eventWriteAlertData);
                    // Owning the list window by the portfolio form keeps it above that form and
                    // closes it when the owner closes.
                    this.m_objFrmAlerts.Owner = this.m_objfrmPortfolio;
                    this.m_objFrmAlerts.Show();
                }
            }

            // TopMost keeps the modal dialog above the alerts list window that may have just been
            // shown.
            this.m_objFrmCreateAlerts.TopMost = true;
            m_objFrmCreateAlerts.ShowDialog();
            m_objFrmCreateAlerts.Dispose();
            
        }

        /// <summary>
        /// Fills the caller's table with every alert whose m_strKey equals f_strKey, keyed by
        /// m_strRefKey. The table is cleared first so that repeated calls start empty and do not
        /// hit duplicate-key errors from Add. Example: stored alerts R1 (key A), R2 (key B) and R3
        /// (key A) give R1 and R3 for A.
        /// </summary>
        private void m_objFrmCreateAlerts_m_eventGetAlertData(string f_strKey, ref Hashtable f_objHashAlertData)
        {
            f_objHashAlertData.Clear();

            IDictionaryEnumerator idict = m_objHashTableAlertData.GetEnumerator();
            
            while (idict.MoveNext())
            {
                CAlertData AlertData = (CAlertData)idict.Value;

                if (AlertData.m_strKey == f_strKey)
                {
                    f_objHashAlertData.Add(AlertData.m_strRefKey, AlertData);
                }
            }
        }    
        private void m_objFrmCreateAlerts_m_eventWriteAlertData()
        {
        }
	
        /// <summary>
        /// f_nExists reports the outcome: 0 means new and stored, 1 means it already exists
        /// unchanged, and 2 means it exists and was modified. Example: a stored R1 with message "x"
        /// and an incoming R1 with message "y" copies the message, flag and placed time, and
        /// returns 2.
        /// </summary>
        private void m_objFrmCreateAlerts_m_eventAddAlertData(TickerPlant_UI.CAlertData f_AlertData, ref int  f_nExists)
        {
            if (m_objHashTableAlertData.ContainsKey(f_AlertData.m_strRefKey))
            {
                // Only the continuous flag and the message count as changes. Other fields of the
                // incoming alert are ignored, and the placed time is copied only when one of these
                // two differs.
                if (((CAlertData)m_objHashTableAlertData[f_AlertData.m_strRefKey]).m_bContinous != f_AlertData.m_bContinous || ((CAlertData)m_objHashTableAlertData[f_AlertData.m_strRefKey]).m_strMessage != f_AlertData.m_strMessage)
                {
                    ((CAlertData)m_objHashTableAlertData[f_AlertData.m_strRefKey]).m_bContinous = f_AlertData.m_bContinous;
                    ((CAlertData)m_objHashTableAlertData[f_AlertData.m_strRefKey]).m_strMessage = f_AlertData.m_strMessage;
                    ((CAlertData)m_objHashTableAlertData[f_AlertData.m_strRefKey]).m_strPlacedTime = f_AlertData.m_strPlacedTime;
                    f_nExists = 2;//indicate only modify
                    // A modification refreshes the whole table in the list window, while a new
                    // alert below is pushed as a single item through ShowAlerts.
                    if (this.m_objFrmAlerts != null && this.m_objFrmAlerts.Visible)
                    {
                        this.m_objFrmAlerts.SetAlertInfoData(m_objHashTableAlertData);
                    }
                }
                else
                {
                    f_nExists = 1; //existing - no modifications
                }
                return;
            }
            else
            {
                m_bAlertSet = true;
                f_nExists = 0;
                // The caller's CAlertData instance itself is stored, not a copy.
                m_objHashTableAlertData.Add(f_AlertData.m_strRefKey, f_AlertData);
                

                //showing alert.
                if (this.m_objFrmAlerts != null && this.m_objFrmAlerts.Visible)
                {
                    m_objFrmAlerts.ShowAlerts(f_AlertData);
                }
            }
        }

        /// <summary>
        /// Hashtable.Remove does nothing for a missing key, so an unknown key leaves both tables as
        /// they were. m_objHashAlertBCastKeys must be non-null when this runs.
        /// </summary>
        private void m_objFrmCreateAlerts_m_eventRemoveAlertData(string f_strKey)
        {
            m_objHashTableAlertData.Remove(f_strKey);
            m_objHashAlertBCastKeys.Remove(f_strKey);
            if (this.m_objFrmAlerts != null && this.m_objFrmAlerts.Visible)
            {
                this.m_objFrmAlerts.RemoveAlertItem(f_strKey);
            }
        }

        /// <summary>
        /// Unlike the add and remove paths, this forwards the alert to the list window whenever
        /// that window exists, even if it is not visible.
        /// </summary>
        private void m_objFrmCreateAlerts_m_eventProcessAlertsForm(TickerPlant_UI.CAlertData f_objAlertData)
        {
            if (m_objFrmAlerts != null)
            {
                m_objFrmAlerts.ShowAlerts(f_objAlertData);
            }
        }

        /// <summary>
        /// Removal requested by the list window touches only the alert table, not
        /// m_objHashAlertBCastKeys.
        /// </summary>
        private void m_objFrmAlerts_m_eventRemoveAlertData(string f_strKey)
        {
            m_objHashTableAlertData.Remove(f_strKey);
        }
        private void m_objFrmAlerts_m_eventAddAlertData(TickerPlant_UI.CAlertData f_AlertData, ref bool f_bExists)
        { 
        }

        // called from CFrmCreateAlert
        private void m_objFrmCreateAlerts_m_eventGetSymbolInfo(string f_strKey, ref string f_strSymbolInfo)
        {
            // On failure, only a log entry is written; f_strSymbolInfo keeps whatever
            // GetSymbolInfo left in it.
            if (-1 == GetSymbolInfo(f_strKey, ref f_strSymbolInfo))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmCreateAlerts_m_eventGetSymbolInfo()", "GetSymbolInfo() Failed.", 1);
            }
        }

        private void m_objFrmAlerts_m_eventWriteAlertData()
        { }



        /// <summary>
        /// Forwards the key and active flag to ModifyAlertsProfile and logs a -1 result; nothing is
        /// reported back to the portfolio form.
        /// </summary>
        void m_objfrmPortfolio_m_eventProcessAlertProfile(string f_strKey, bool f_bActive)
        {
            if (-1 == ModifyAlertsProfile(f_strKey, f_bActive))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventProcessAlertProfile()", "ModifyAlertsProfile() Failed.", 1);
            }
        }

        /// <summary>
        /// The view type is matched exactly and case-sensitively against four strings; any other
        /// value does nothing. Unlike the apply handler, this path does not set m_nTickerOn or
        /// reset the bulk deal and market eye counters.
        /// </summary>
        void m_objfrmPortfolio_m_eventPortfolioProcess(object f_objFrmPortfolioSearch, string f_strProfileName, EventArgs e, string f_strViewType)
        {
            if (f_strViewType == "Ticker")
            {
                // The profile name is stored before CreateTicker runs, so it stays set even when
                // creation fails. The button image changes only on success.
                m_strTickerProfile = f_strProfileName;
                if (-1 == CreateTicker(f_strProfileName))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventPortfolioProcess()", "CreateTicker() Failed.", 1);

                    return;
                }
                m_BtnTickerOff.Image = BriroDor.Properties.Resources.stop;
            }
            else if (f_strViewType == "Market Watch")
            {
                if (-1 == OpenMarketWatch(f_strProfileName, null))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventPortfolioProcess()", "OpenMarketWatch() Failed.", 1);
                }
            }
        
            else if (f_strViewType == "Bulk Deal")
            {
                if (-1 == OpenProfileBasedBulkDeal(f_strProfileName))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventPortfolioProcess()", "OpenProfileBasedBulkDeal() Failed.", 1);
                }
            }

            else if (f_strViewType == "Market Eye")
            {
                if (-1 == OpenProfileBasedMarketEye(f_strProfileName))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventPortfolioProcess()", "OpenProfileBasedMarketEye() Failed.", 1);
                }
            }
           
        }

        /// <summary>
        /// Same routing as the portfolio-process handler, with added state changes: a successful
        /// ticker creation sets m_nTickerOn to 1, and the bulk deal and market eye counters are
        /// reset to 0 before their views open.
        /// </summary>
        void m_objfrmPortfolio_m_eventApplyProcess(string f_strProfileName, EventArgs e, string f_strProfileType)
        {

            if (f_strProfileType == "Ticker")
            {
                m_strTickerProfile = f_strProfileName;
                if (-1 == CreateTicker(f_strProfileName))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventApplyProcess()", "CreateTicker() Failed ", 1);
                    return;
                }
                m_nTickerOn = 1;
                m_BtnTickerOff.Image = BriroDor.Properties.Resources.stop;
            }
            else if (f_strProfileType == "Market Watch")
            {
                if (-1 == OpenMarketWatch(f_strProfileName, null))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventApplyProcess()", "OpenMarketWatch() Failed ", 1);
                }
            }

            else if (f_strProfileType == "Bulk Deal")
            {
                m_nBulkDeal = 0;
                if (-1 == OpenProfileBasedBulkDeal(f_strProfileName))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventApplyProcess()", "OpenProfileBasedBulkDeal() Failed ", 1);
                }

            }

            else if (f_strProfileType == "Market Eye")
            {
                m_nMarketEye = 0;
                if (-1 == OpenProfileBasedMarketEye(f_strProfileName))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventApplyProcess()", "OpenProfileBasedMarketEye() Failed ", 1);
                }
            }


        }
        /// <summary>
        /// Each key is fetched separately and the return codes are not checked, so a failing key
        /// does not stop the remaining ones.
        /// </summary>
        void m_objfrmPortfolio_m_objEventGetProfileData(ArrayList f_objArraySearchKey)
        {
            if (m_nAppInitialised == 0)
            {

                return;
            }

            foreach (string strkey in f_objArraySearchKey)
            {
                int error = -1;
                error = GetProfileData(strkey);
            }

            
        }


        /// <summary>
        /// Same pattern as the portfolio profile-data handler, but each key goes to
        /// GetCustomIndexProfileData.
        /// </summary>
        void m_objfrmCustomIndexPortfolio_m_objEventGetProfileData(ArrayList f_objArraySearchKey)
        {
            if (m_nAppInitialised == 0)
            {

                return;
            }

            foreach (string strkey in f_objArraySearchKey)
            {
                int error = -1;
                error = GetCustomIndexProfileData(strkey);
            }


        }

        /// <summary>
        /// strRetValue is declared once outside the loop and passed by ref to every call. After
        /// each call, whatever non-empty value it holds is appended to the privileged list.
        /// </summary>
        void l_ObjFrmIntradayHistory_m_objEventGetProfileData(ArrayList f_objArraySearchKey, CFrmIntradayHistory f_objIntradayHistory, ref ArrayList f_objArrayPrevilagedList)
        {


            string strRetValue = "";
            if (m_nAppInitialised == 0)
            {

                return;
            }

            foreach (string strkey in f_objArraySearchKey)
            {
                int error = -1;
                error = GetIntradayHistoryProfileData(strkey, f_objIntradayHistory, ref strRetValue);
                if (strRetValue != "")
                {
                    f_objArrayPrevilagedList.Add(strRetValue);
                }

            }
            
        }

        /// <summary>
        /// Same accumulation as the intraday handler: after each GetLASReportProfileData call, the
        /// shared strRetValue is appended whenever it is non-empty.
        /// </summary>
        void l_ObjFrmLASReport_m_objEventGetProfileData(ArrayList f_objArraySearchKey, CFrmLASReport f_objLASReport, ref ArrayList f_objArrayPrevilagedList)
        {


            string strRetValue = "";
            if (m_nAppInitialised == 0)
            {

                return;
            }

            foreach (string strkey in f_objArraySearchKey)
            {
                int error = -1;
                error = GetLASReportProfileData(strkey, f_objLASReport, ref strRetValue);
                if (strRetValue != "")
                {
                    f_objArrayPrevilagedList.Add(strRetValue);
                }

            }
            
        }



        /// <summary>
        /// sender must be a CLorvaDexPortFolioInfo; the cast throws InvalidCastException for
        /// anything else.
        /// </summary>
        void m_objfrmPortfolio_m_eventProfileSearch(object sender, EventArgs e)
        {
            // Unlike the profile-data handlers, which return silently, this logs when the
            // application is not initialised.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventProfileSearch()", "Application is not initialized.", 1);
                return;
            }

            if (-1 == PortFolioSearch((CTickerPlantPortFolioInfo)sender))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventProfileSearch()", "PortFolioSearch() Failed.", 1);
            }


       
        }


        /// <summary>
        /// Works like the portfolio search handler but calls PortFolioCustomIndexSearch. The log
        /// entries reuse the portfolio handler's method and function names.
        /// </summary>
        void m_objfrmCustomIndexPortfolio_m_eventProfileSearch(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventProfileSearch()", "Application is not initialized.", 1);
                return;
            }

            // sender must be a CLorvaDexPortFolioInfo, or the cast throws.
            if (-1 == PortFolioCustomIndexSearch((CTickerPlantPortFolioInfo)sender))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventProfileSearch()", "PortFolioSearch() Failed.", 1);
            }



        }

        /// <summary>
        /// Hands the caller the current value of m_nTimeStamp.
        /// </summary>
        void m_objfrmPortfolio_m_eventGetTimeStamp(ref int f_nTimeStamp)
        {
            f_nTimeStamp = m_nTimeStamp;
        }

        /// <summary>
        /// Works in two passes. Rejected dates are collected first and removed afterwards, because
        /// removing from an ArrayList while enumerating it with foreach throws
        /// InvalidOperationException. Example: dates 30, 10, 20 with 10 rejected become 30, 20 and
        /// then sort to 20, 30.
        /// </summary>
        void m_objfrmPortfolio_m_eventGetExpiry(string f_strOptionType, string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            ArrayList nRejectedDates = new ArrayList();
            try
            {
                // When the fetch returns -1, the handler returns at once and the list stays as the
                // fetch left it, unfiltered and unsorted.
                if (-1 == m_objICEXDataInfo.GetExpiryDates(f_strOptionType, f_strSymbol, f_bExactmatch, ref f_nArrayExpiryDates))
                {
                    CErrorLog.WriteLog("ICEXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Execption : ", 52);
                    return;
                }
                short nExpiry;
                foreach (int nDate in f_nArrayExpiryDates)
                {
                    // nExpiry is reset to 1 for each date, so a date is kept unless CheckForExpiry
                    // sets another value, even when that check itself returns -1.
                    nExpiry = 1;
                    if (-1 == CCommonFunctions.CheckForExpiry((int)MARKET_TYPE.MCX_F, m_nTimeStamp, nDate, ref nExpiry))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                    }

                    if (nExpiry != 1)
                    {
                        nRejectedDates.Add(nDate);
                    }
                }

                if (nRejectedDates.Count != 0)
                {
                    foreach (int nDate in nRejectedDates)
                    {
                        f_nArrayExpiryDates.Remove(nDate);
                    }
                }
                //sort Dates
                f_nArrayExpiryDates.Sort();
            }
            catch (Exception objException)
            {
                // An exception leaves the caller's list in whatever partly filtered state it had
                // reached.
                CErrorLog.WriteLog("ICEXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Execption : " + objException.Message, 52);
                return;
            }

        }






    }




}
