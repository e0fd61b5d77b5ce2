using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;

using System.Net.Sockets;



using TickerPlant_Common;
using TickerPlant_UI;
using BelbeNor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region "MenuItemWorldCurrenciesINR_Click"
        /// <summary>
        /// Description   : Menu Handler method for World Currencies in INR
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemWorldCurrenciesInINR_Click(object sender, System.EventArgs e)
        {
            //refresh the worksheet
            this.Refresh();

            // Each guard returns silently and opens nothing. The order is initialised, logged in,
            // root menu visible, root menu enabled, item enabled, then window limit. Only the
            // first two failures are logged, at INFORMATION level.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemworldCurrenciesInINRToolStripMenuItem_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            // A zero login status means no session exists, so no window is opened that would
            // request data.
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemworldCurrenciesInINRToolStripMenuItem_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemForex.Visible == false)
            {
                return;
            }

            if (m_MenuItemForex.Enabled == false)
            {
                return;
            }

            // Disabling a single child item blocks this window even when the Forex root is visible
            // and enabled.
            if (worldCurrencyInINRToolStripMenuItem.Enabled == false)
            // if the child node disabled then don't open the window
            {
                return;
            }
            // A return of -1 means the worksheet is already at its window limit. The check runs
            // last so that nothing is created or changed when the request is refused.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            CFrmWorldCurrenciesInINR frmWorldCurrenciesINR = new CFrmWorldCurrenciesInINR();
            //Set the startPosition and location fields
            frmWorldCurrenciesINR.StartPosition = FormStartPosition.CenterScreen;

            // Handlers are attached before MdiParent and Show so that events raised while the form
            // first loads are not missed.
            AttachUIFormEvents(frmWorldCurrenciesINR);

            // MdiParent must be set before Show, or the form opens as a separate top-level window
            // instead of inside this frame.
            frmWorldCurrenciesINR.MdiParent = this;
            frmWorldCurrenciesINR.Show();
        }
        #endregion
        
        #region "m_MenuItemForex_Futures_Report"
        /// <summary>
        /// Description   : Menu Handler method for Forex Futures Report
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemForexFuturesReport_Click(object sender, System.EventArgs e)
        {
            //refresh the worksheet
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemForexFuturesReport_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemForexFuturesReport_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemForex.Visible == false)
            {
                return;
            }

            if (m_MenuItemForex.Enabled == false)
            {
                return;
            }

            if (m_MenuItemForexReport.Enabled == false)
            // if the child node disabled then don't open the window
            {
                return;
            }
            // This has the same limit rule as the other handlers. A window opened through any menu
            // counts toward it.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            CFrmFOREXFutureReport frmForexFuturesReport = new CFrmFOREXFutureReport();
            //Set the startPosition and location fields
            frmForexFuturesReport.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(frmForexFuturesReport);

            frmForexFuturesReport.MdiParent = this;
            frmForexFuturesReport.Show();
        }
        #endregion

        #region "m_MenuItemForex_CrossCurrency_Matrix"
        /// <summary>
        /// Description   : Menu Handler method for Cross Currency Matrix
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemCrossCurrencyMatrix_Click(object sender, System.EventArgs e)
        {
            //refresh the worksheet
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCrossCurrencyMatrix_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemCrossCurrencyMatrix_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemForex.Visible == false)
            {
                return;
            }

            if (m_MenuItemForex.Enabled == false)
            {
                return;
            }

            if (m_MenuItemCrossCurrencyMatrixToolStrip.Enabled == false)
            // if the child node disabled then don't open the window
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            CFrmCrossCurrencyMatrix frmCrossCurrencyMatrix = new CFrmCrossCurrencyMatrix();
            //Set the startPosition and location fields
            frmCrossCurrencyMatrix.StartPosition = FormStartPosition.CenterScreen;

            // One delegate field feeds every open matrix window. The first window creates it and
            // each later window is appended, so a single invocation reaches all of them in the
            // order they were opened.
            if (m_objMasterDelegateToPumpDataToCrossCurrenyMatrix == null)
            {
                m_objMasterDelegateToPumpDataToCrossCurrenyMatrix = new m_objDelegateToPumpDataToCrossCurrenyMatrix(frmCrossCurrencyMatrix.ProcessMessage);
            }
            else
            {
                // A new delegate is built for each form so that each window's own ProcessMessage
                // joins the chain.
                m_objDelegateToPumpDataToCrossCurrenyMatrix stObjDel = new m_objDelegateToPumpDataToCrossCurrenyMatrix(frmCrossCurrencyMatrix.ProcessMessage);
                m_objMasterDelegateToPumpDataToCrossCurrenyMatrix += stObjDel;
            }

            // The form raises these events to subscribe to and unsubscribe from its broadcast, and
            // this frame forwards them. They must be wired before Show, because a request may be
            // raised on load.
            frmCrossCurrencyMatrix.SendEventBCastRequestEvnt += new CFrmCrossCurrencyMatrix.SendEventBCastRequest(SendCrossCurrencyMatrixRequestToInfoFeedServer);
            frmCrossCurrencyMatrix.SendEventDelBCastRequestEvnt += new CFrmCrossCurrencyMatrix.SendEventDelBCastRequest(SendDelCrossCurrencyMatrixRequest);

            // This lets the form query the frame for its broadcast request.
            frmCrossCurrencyMatrix.GetEventBCastRequestEvnt += new CFrmCrossCurrencyMatrix.GetEventBCastRequest(l_objfrm_GetEventBCastRequestEvnt);
            AttachUIFormEvents(frmCrossCurrencyMatrix);

            frmCrossCurrencyMatrix.MdiParent = this;
            frmCrossCurrencyMatrix.Show();
        }
        #endregion
        
        #region "m_MenuItemD_m_MenuItemForex_FEDAI_Report"
        /// <summary>
        /// Description   : Menu Handler method for Forex FEDAI Report
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemFEDAIReportToolStrip_Click(object sender, System.EventArgs e)
        {
            //refresh the worksheet
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFEDAIReportToolStrip_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemFEDAIReportToolStrip_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemForex.Visible == false)
            {
                return;
            }

            if (m_MenuItemForex.Enabled == false)
            {
                return;
            }

            // The FEDAI item has its own enable flag, checked after the Forex root menu.
            if (m_MenuItemFEDAIReportToolStrip.Enabled == false)
            // if the child node disabled then don't open the window
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            CFrmFEDAIReport frmForexFEDAIReport = new CFrmFEDAIReport();
            //Set the startPosition and location fields
            frmForexFEDAIReport.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(frmForexFEDAIReport);

            frmForexFEDAIReport.MdiParent = this;
            frmForexFEDAIReport.Show();
        }
        #endregion
      
        #region "m_MenuItemMostActiveUnderlyings_Click"
        /// <summary>
        /// Description   : Menu Handler method for Most Active Underlyings
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemMostActiveUnderlyings_Click(object sender, System.EventArgs e)
        {
            //refresh the worksheet
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMostActiveUnderlyings_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMostActiveUnderlyings_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemDerivatives.Visible == false)
            {
                return;
            }

            //if root node itself disabled then don't open any window
            if (m_MenuItemDerivatives.Enabled == false)
            {
                return;
            }

            // This item is checked here directly. The per-index derivatives windows instead check
            // their item in the small click handlers before calling the shared open methods.
            if (m_MenuItemMostActiveUnderlyings.Enabled == false)
            //if the child node disabled then don't open the window
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            Int16 nfeedType = 1;
            // The feed type comes from the derivatives segment constant, so the initial value of 1
            // is always replaced. Convert.ToInt16 throws if the constant is outside the Int16
            // range.
            nfeedType = Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE);
            CFrmMostActiveUnderlyings frmMostActiveUnderlyings = new CFrmMostActiveUnderlyings(nfeedType);
            //Set the startPosition and location fields
            frmMostActiveUnderlyings.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmMostActiveUnderlyings);

            frmMostActiveUnderlyings.MdiParent = this;
            frmMostActiveUnderlyings.Show();
        }
        #endregion

        #region "OpenDerivativesForm"
        /// <summary>
        /// Description   : Method to Create  the Derivatives Form 
        /// Parameters    : f_strIndexName Index Name
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void OpenDerivativesForm(string f_strIndexName)
        {
            //refresh the worksheet
            this.Refresh();

            // This shared method serves every index-specific derivatives item. The per-item enable
            // check happens in the callers, so this method only checks the Derivatives root menu.
            if (m_nAppInitialised == 0)
            {
                // The log names the All Contracts handler whichever item called this method.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAllContracts_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAllContracts_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemDerivatives.Visible == false)
            {
                return;
            }

            if (m_MenuItemDerivatives.Enabled == false)
            {
                return;
            }

            // The limit is checked after the menu checks, so a disabled root refuses the request
            // without consulting the limit.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            Int16 nfeedType = 1;
            nfeedType = Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE);
            // The same all-contracts form class serves every index. Only the IndexName set below
            // tells the windows apart.
            CFrmDerivativeAllContracts frmDerivativesAllContracts = new CFrmDerivativeAllContracts(nfeedType);
            //Set the startPosition and location fields
            frmDerivativesAllContracts.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(frmDerivativesAllContracts);

            // IndexName is assigned after the events are attached and before Show. The caller's
            // label string is passed unchanged, for example "NIFTY 50 Futures".
            frmDerivativesAllContracts.IndexName = f_strIndexName;

            frmDerivativesAllContracts.MdiParent = this;
            frmDerivativesAllContracts.Show();
        }
        #endregion
        #region OpenDerivativesPutsForm
        /// <summary>
        /// Description   : Method to Create  the Derivatives Puts Form 
        /// Parameters    : f_strIndexName Index Name
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void OpenDerivativesPutsForm(string f_strIndexName)
        {
            //refresh the worksheet
            this.Refresh();

            // This is the puts variant of the shared method, with the same guards and ordering as
            // OpenDerivativesForm.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMostActivePutsAllContracts_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMostActivePutsAllContracts_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemDerivatives.Visible == false)
            {
                return;
            }

            if (m_MenuItemDerivatives.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            Int16 nfeedType = 1;
            nfeedType = Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE);
            CFrmMostActivePutsAllContracts frmMostActivePutsAllContracts = new CFrmMostActivePutsAllContracts(nfeedType);
            //Set the startPosition and location fields
            frmMostActivePutsAllContracts.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(frmMostActivePutsAllContracts);

            // The label passed in, such as "NIFTY BANK Puts", becomes the window's IndexName.
            frmMostActivePutsAllContracts.IndexName = f_strIndexName;

            frmMostActivePutsAllContracts.MdiParent = this;
            frmMostActivePutsAllContracts.Show();
        }
        #endregion

        #region OpenDerivativesCallsForm
        /// <summary>
        /// Description   : Method to Create  the Derivatives Calls Form 
        /// Parameters    : f_strIndexName Index Name
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void OpenDerivativesCallsForm(string f_strIndexName)
        {
            //refresh the worksheet
            this.Refresh();

            // This is the calls variant of the shared method, with the same guards and ordering as
            // OpenDerivativesForm.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMostActiveCallsAllContracts_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMostActiveCallsAllContracts_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemDerivatives.Visible == false)
            {
                return;
            }

            if (m_MenuItemDerivatives.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            Int16 nfeedType = 1;
            nfeedType = Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE);
            CFrmMostActiveCallsAllContracts frmMostActiveCallsAllContracts = new CFrmMostActiveCallsAllContracts(nfeedType);
            //Set the startPosition and location fields
            frmMostActiveCallsAllContracts.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(frmMostActiveCallsAllContracts);

            // The label passed in, such as "Stock Calls", becomes the window's IndexName.
            frmMostActiveCallsAllContracts.IndexName = f_strIndexName;

            frmMostActiveCallsAllContracts.MdiParent = this;
            frmMostActiveCallsAllContracts.Show();
        }
        #endregion


        #region "m_MenuItemD_m_MenuItemAllContracts"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item Market Summary AllContracts
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemAllContracts_Click(object sender, System.EventArgs e)
        {
            // The item's own Enabled flag is checked here because OpenDerivativesForm checks only
            // the Derivatives root menu.
            if (m_MenuItemAllContracts.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesForm("All Contracts");
            }
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemNiftyFutures"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item Nifty Futures
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemNiftyFutures_Click(object sender, System.EventArgs e)
        {
            // The string passed below is both the item's identity and the IndexName shown by the
            // window, so changing it changes what the form receives.
            if (m_MenuItemNiftyFutures.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesForm("NIFTY 50 Futures");
            }
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemNiftyOptions"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item Nifty Options
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemNiftyOptions_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemNiftyOptions.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesForm("NIFTY 50 Options");
            }
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemCNXNiftyJrFutures"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item CNX Nifty Junior Futures
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemCNXNiftyJrFutures_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemCNXNiftyJrFutures.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesForm("NIFTY NEXT 50 Futures");
            }
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemCNXNiftyJrOptions"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item CNX Nifty Junior Options
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemCNXNiftyJrOptions_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemCNXNiftyJrOptions.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesForm("NIFTY NEXT 50 Options");
            }
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemCNXITFutures"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item CNX IT Futures
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemCNXITFutures_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemCNXITFutures.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesForm("NIFTY IT Futures");
            }
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemCNXITOptions"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item CNX IT Options
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemCNXITOptions_Click(object sender, System.EventArgs e)
        {
            // This handler has no else branch, but its effect is the same as the sibling handlers:
            // open only when the item is enabled.
            if (m_MenuItemCNXITOptions.Enabled == false)
            {
                return;
            }
            //Calling the method to create derivatives form
            OpenDerivativesForm("NIFTY IT Options");
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemBankNiftyFutures"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item Bank Nifty Futures
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemBankNiftyFutures_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemBankNiftyFutures.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesForm("NIFTY BANK Futures");
            }
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemBankNiftyOptions"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item Bank Nifty Options
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemBankNiftyOptions_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemBankNiftyOptions.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesForm("NIFTY BANK Options");
            }
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemCNX100Futures"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item CNX100 Futures
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemCNX100Futures_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemCNX100Futures.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesForm("NIFTY 100 Futures");
            }
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemCNX100Options"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item CNX100 Options
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemCNX100Options_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemCNX100Options.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesForm("NIFTY 100 Options");
            }
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemStockFutures"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item Stock Futures
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemStockFutures_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemStockFutures.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesForm("Stock Futures");
            }
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemStockOptions"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item Stock Options
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemStockOptions_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemStockOptions.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesForm("Stock Options");
            }
        }
        #endregion
       

        #region "m_MenuItemD_m_MenuItemMostActivePutsAllContracts_Click"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item Market Summary MostActivePutsAllContracts
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemMostActivePutsAllContracts_Click(object sender, System.EventArgs e)
        {
            // The puts items route to OpenDerivativesPutsForm, which applies the initialisation,
            // login, root menu and limit checks.
            if (m_MenuItemMostActivePutsAllContracts.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesPutsForm("All Contracts Puts");
            }
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemCNXNIFTYJuniorPuts"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item CNXNIFTYJuniorPuts
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemCNXNIFTYJuniorPuts_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemCNXNIFTYJuniorPuts.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesPutsForm("NIFTY NEXT 50 Puts");
            }
        }
        #endregion
     
        #region "m_MenuItemD_m_MenuItemCNXITPuts"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item CNXITPuts
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemCNXITPuts_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemCNXITPuts.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesPutsForm("NIFTY IT Puts");
            }
        }
        #endregion

        #region "m_MenuItemBANKNIFTYPuts"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item BANKNIFTYPuts
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemBANKNIFTYPuts_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemBANKNIFTYPuts.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesPutsForm("NIFTY BANK Puts");
            }
        }
        #endregion

        #region "m_MenuItemCNX100Puts"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item CNX100Puts
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemCNX100Puts_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemCNX100Puts.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesPutsForm("NIFTY 100 Puts");
            }
        }
        #endregion

        #region "m_MenuItemStockPuts"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item StockPuts
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemStockPuts_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemStockPuts.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesPutsForm("Stock Puts");
            }

        }
        #endregion

        #region "m_MenuItemD_m_MenuItemNIFTYPuts"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item NIFTYPuts
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemNIFTYPuts_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemNIFTYPuts.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesPutsForm("NIFTY 50 Puts");
            }
        }
        #endregion
        #region "m_MenuItemD_m_MenuItemMostActiveCallsAllContracts_Click"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item Market Summary MostActiveCallsAllContracts
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemMostActiveCallsAllContracts_Click(object sender, System.EventArgs e)
        {
            // The calls items route to OpenDerivativesCallsForm, which applies the same checks as
            // the puts path.
            if (m_MenuItemMostActiveCallsAllContracts.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesCallsForm("All Contracts Calls");
            }
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemNIFTYCalls"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item NIFTYCalls
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemNIFTYCalls_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemNIFTYCalls.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesCallsForm("NIFTY 50 Calls");
            }
        }
        #endregion

        #region "m_MenuItemCNXNIFTYJuniorCalls"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item CNXNIFTYJuniorCalls
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemCNXNIFTYJuniorCalls_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemCNXNIFTYJuniorCalls.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesCallsForm("NIFTY NEXT 50 Calls");
            }
        }
        #endregion

        #region "m_MenuItemCNXITCalls"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item CNXITCalls
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemCNXITCalls_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemCNXITCalls.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesCallsForm("NIFTY IT Calls");
            }
        }
        #endregion

        #region "m_MenuItemBANKNIFTYCalls"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item BANKNIFTYCalls
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemBANKNIFTYCalls_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemBANKNIFTYCalls.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesCallsForm("NIFTY BANK Calls");
            }
        }
        #endregion

        #region "m_MenuItemCNX100Calls"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item CNX100Calls
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemCNX100Calls_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemCNX100Calls.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesCallsForm("NIFTY 100 Calls");
            }
        }
        #endregion

        #region "m_MenuItemStockCalls"
        /// <summary>
        /// Description   : Menu Handler method for Menu Item StockCalls
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemStockCalls_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemStockCalls.Enabled == false)
            {
                return;
            }
            else
            {
                //Calling the method to create derivatives form
                OpenDerivativesCallsForm("Stock Calls");
            }
        }
        #endregion

        #region "m_MenuItemDerivativesTopGainers"
        /// <summary>
        /// Description   : Menu Handler method for Derivatives Top Gainers
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemDerivativesTopGainers_Click(object sender, System.EventArgs e)
        {
            //refresh the worksheet
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDerivativesTopGainers_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDerivativesTopGainers_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemDerivatives.Visible == false)
            {
                return;
            }

            if (m_MenuItemDerivatives.Enabled == false)
            {
                return;
            }

            // Top Gainers uses no IndexName, unlike the Top Losers handler below.
            if (m_MenuItemDerivativesTopGainers.Enabled == false)
            // if the child node disabled then don't open the window
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            CFrmDerivativesTopGainers frmDerivativesTopGainers = new CFrmDerivativesTopGainers();
            //Set the startPosition and location fields
            frmDerivativesTopGainers.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(frmDerivativesTopGainers);

            frmDerivativesTopGainers.MdiParent = this;
            frmDerivativesTopGainers.Show();
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemDerivativesTopLosers"
        /// <summary>
        /// Description   : Menu Handler method for Derivatives TopLosers
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemDerivativesTopLosers_Click(object sender, System.EventArgs e)
        {
            //refresh the worksheet
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDerivativesTopLosers_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDerivativesTopLosers_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemDerivatives.Visible == false)
            {
                return;
            }

            if (m_MenuItemDerivatives.Enabled == false)
            {
                return;
            }

            if (m_MenuItemDerivativesTopLosers.Enabled == false)
            // if the child node disabled then don't open the window
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            CFrmDerivativesTopGainers frmDerivativesTopLosers = new CFrmDerivativesTopGainers();
            //Set the startPosition and location fields
            frmDerivativesTopLosers.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(frmDerivativesTopLosers);
            // IndexName is assigned before Show, so the form has it when it first loads.
            frmDerivativesTopLosers.IndexName = "Derivatives Top Losers";
            frmDerivativesTopLosers.MdiParent = this;
            frmDerivativesTopLosers.Show();
        }
        #endregion

        #region "m_MenuItemD_m_MenuItemADRPrices"
        /// <summary>
        /// Description   : Menu Handler method for m_MenuItemADRPrices
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemADRPrices_Click(object sender, System.EventArgs e)
        {
            //refresh the worksheet
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemADRPrices_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemADRPrices_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }

            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }

            // The ADR item sits under the Equities root, so the Equities root menu is the one
            // checked above.
            if (m_MenuItemADRPrices.Enabled == false)
            // if the child node disabled then don't open the window
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            CFrmADRPrices frmADRPrices = new CFrmADRPrices();
            //Set the startPosition and location fields
            frmADRPrices.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(frmADRPrices);

            frmADRPrices.MdiParent = this;
            frmADRPrices.Show();

        }
        #endregion
       
        #region "m_MenuItemDebtMoneyMostActive"
        /// <summary>
        /// Description   : Menu Handler method for DebtMoney Most Active
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemDebtMoneyMostActive_Click(object sender, System.EventArgs e)
        {
            //refresh the worksheet
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyMostActive_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyMostActive_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemDebtMoney.Visible == false)
            {
                return;
            }

            if (m_MenuItemDebtMoney.Enabled == false)
            {
                return;
            }

            if (m_MenuItemDebtMoneyMostActive.Enabled == false)
            // if the child node disabled then don't open the window
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            CFrmDebtMoneyMostActive frmDebtMoneyMostActive = new CFrmDebtMoneyMostActive();
            //Set the startPosition and location fields
            frmDebtMoneyMostActive.StartPosition = FormStartPosition.CenterScreen;
            // These two events let the most-active window ask the frame to open a corporate bond
            // detail and to supply a chart title. Both are wired before Show.
            frmDebtMoneyMostActive.m_EventCorporateBondDetail += new CFrmDebtMoneyMostActive.OpenCorporateBondDetail(l_objFrmDebtMoneyMostActive_m_EventCorporateBondDetail);
            frmDebtMoneyMostActive.m_EventFIMMDAGetChartTitle += new CFrmDebtMoneyMostActive.GetFIMMDAChartTitle (l_objFrmDebtMoneyMostActive_m_EventFIMMDAGetChartTitle);

            // A FormClosing handler is attached only for this window type, so the frame is told
            // when it closes.
            frmDebtMoneyMostActive.FormClosing += new FormClosingEventHandler(l_objFrmDebtMoneyMostActive_FormClosing);
            AttachUIFormEvents (frmDebtMoneyMostActive);

            frmDebtMoneyMostActive.MdiParent = this;
            frmDebtMoneyMostActive.Show();
        }
        #endregion




        #region "m_MenuItemPrimaryIssuances"
        /// <summary>
        /// Description   : Menu Handler method for Primary Issuances
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemPrimaryIssuances_Click(object sender, System.EventArgs e)
        {
            //refresh the worksheet
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                // This handler shares its log text with the Debt/Money Most Active handler.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyMostActive_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyMostActive_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemDebtMoney.Visible == false)
            {
                return;
            }

            if (m_MenuItemDebtMoney.Enabled == false)
            {
                return;
            }

            // Primary Issuances is gated by the Debt/Money root menu and its own item.
            if (m_MenuItemPrimaryIssuances.Enabled == false)
            // if the child node disabled then don't open the window
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            CFrmPrimaryIssuances frmPrimaryIssuances = new CFrmPrimaryIssuances();
            //Set the startPosition and location fields
            frmPrimaryIssuances.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(frmPrimaryIssuances);

            frmPrimaryIssuances.MdiParent = this;
            frmPrimaryIssuances.Show();

        }
        #endregion

        #region m_MenuItemDebtMoneyTopGainers
        /// <summary>
        /// Description   : Menu Handler method for DebtMoney Top Gainers
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemDebtMoneyTopGainers_Click(object sender, System.EventArgs e)
        {
            //refresh the worksheet
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyTopGainers_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyTopGainers_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemDebtMoney.Visible == false)
            {
                return;
            }

            if (m_MenuItemDebtMoney.Enabled == false)
            {
                return;
            }

            // The gainers and losers windows for Debt/Money are separate form classes, unlike the
            // derivatives pair.
            if (m_MenuItemDebtMoneyTopGainers.Enabled == false)
            // if the child node disabled then don't open the window
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            CFrmDebtMoneyTopGainers frmDebtMoneyTopGainers = new CFrmDebtMoneyTopGainers();
            //Set the startPosition and location fields
            frmDebtMoneyTopGainers.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(frmDebtMoneyTopGainers);
            
            frmDebtMoneyTopGainers.MdiParent = this;
            frmDebtMoneyTopGainers.Show();
        }
        #endregion

        #region m_MenuItemDebtMoneyTopLosers
        /// <summary>
        /// Description   : Menu Handler method for DebtMoney Top Losers
        /// Parameters    : sender - ANy XXX Sender can call this 
        ///                 e - any XXX Control type can pass any object handle to this parameter
        /// Return Value  : None
        /// Modification  : None
        /// </summary>
        private void m_MenuItemDebtMoneyTopLosers_Click(object sender, System.EventArgs e)
        {
            //refresh the worksheet
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                // The log text names the Derivatives Top Losers handler, while the gating below
                // uses the Debt/Money menus.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDerivativesTopLosers_Click()", " " + "Application not initialised.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDerivativesTopLosers_Click()", " " + "m_nLoginStatus Failed.", (Int16)CErrorLog.ERRORLEVEL.INFORMATION);
                return;
            }

            // if root node itself disabled then dont open any window
            if (m_MenuItemDebtMoney.Visible == false)
            {
                return;
            }

            if (m_MenuItemDebtMoney.Enabled == false)
            {
                return;
            }

            if (m_MenuItemDebtMoneyTopLosers.Enabled == false)
            // if the child node disabled then don't open the window
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            //Disable the Column Profiles because no control is not a CMDI UI
            EnableColumnProfile(false);

            //Window Open
            CFrmDebtMoneyTopLosers frmDebtMoneyTopLosers = new CFrmDebtMoneyTopLosers();
            //Set the startPosition and location fields
            frmDebtMoneyTopLosers.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(frmDebtMoneyTopLosers);
            
            frmDebtMoneyTopLosers.MdiParent = this;
            frmDebtMoneyTopLosers.Show();
        }
        #endregion
    }
}
