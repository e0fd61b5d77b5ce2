/*
 * Manages the main MDI form's market-depth windows and opens its equity, commodity and forex
 * report windows. When a depth window closes, the handler counts the open depth windows, docked in
 * MdiChildren and floating in m_objFloatWindowsCollection, that share its KeyInfo. When the last
 * one for a key closes, that key is dropped from m_objMarketDepthKeyInfoHashTable, and the whole
 * table is emptied once no depth forms remain. The Market Depth menu opens a blank depth window,
 * or asks the active market watch to open one. Closing the last market watch also closes the
 * column-profile and select-fields windows. Each report handler runs a chain of guard checks, then
 * creates its form, centres it, attaches the common UI events, makes it an MDI child and shows it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using TickerPlant_UI;
using System.Configuration.Install;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    #region CMDITerminalApp Class Definition - Partial

    /// <summary>
    /// Represents the Main UI of the CMDITerminalApp
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Member Events

        /// <summary>
        /// This event will occur whenever a market depth window is closing.
        /// </summary>
        /// <param name="sender">sender</param> 
        /// <param name="e">FormClosingEventArgs e</param>
        private void m_objfrmMarketDepth_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The direct cast assumes this handler is subscribed only to CFrmMarketDepth forms;
            // any other sender throws InvalidCastException here.
            CFrmMarketDepth frmMarketDepth = (CFrmMarketDepth)sender;
            // The window-status update runs first, on the closing form's name, before any of the
            // key bookkeeping below.
            CheckAndUpdateWindowStatus(frmMarketDepth.Name);
            // nCount counts depth windows, docked and floating, whose KeyInfo equals the closing
            // window's. The closing window matches its own key if it is still listed, so a total
            // of 1 means no other window shares that key.
            int nCount = 0;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Matching on the name from GetMarketDepthString means only market-depth children
                // are cast to CFrmMarketDepth; other MDI children are skipped.
                if (this.MdiChildren.Length > 0 && this.MdiChildren[i].Name == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth frmMarketDepth1 = (CFrmMarketDepth)this.MdiChildren[i];
                    // KeyInfo is a string (it is set to "" below), so == compares the text, not
                    // the object reference.
                    if (frmMarketDepth.KeyInfo == frmMarketDepth1.KeyInfo)
                    {
                        nCount = nCount + 1;
                    }
                }
            }
            // The loop walks a shallow clone of the float-window table. The Hashtable enumerator
            // throws if the table it walks is changed during enumeration, and the clone keeps the
            // loop on a snapshot.
            Hashtable clonelist = (Hashtable)m_objFloatWindowsCollection.Clone();

            foreach (DictionaryEntry de in clonelist)
            {
                Form f = (Form)de.Value;

                // Floating windows are counted with the same name and key test as docked ones, so
                // one key shared by a docked and a floating window gives nCount 2.
                if (m_objFloatWindowsCollection.Count > 0 && f.Name == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth frmMarketDepth1 = (CFrmMarketDepth)f;
                    if (frmMarketDepth.KeyInfo == frmMarketDepth1.KeyInfo)
                    {
                        nCount = nCount + 1;
                    }
                }
            }
            // Only the last window for a key releases it. Example: two windows on key "X" closing
            // one by one give nCount 2, so the key is kept, and then 1, so it is removed. When
            // nCount is 0 the key stays in the table.
            if (nCount == 1)
            {
                // Besides removing the key, the closing form's KeyInfo is blanked and
                // ContractTypeInfo reset to 0, but only when the key was actually registered.
                if (m_objMarketDepthKeyInfoHashTable.Contains(frmMarketDepth.KeyInfo))
                {
                    m_objMarketDepthKeyInfoHashTable.Remove(frmMarketDepth.KeyInfo);
                    frmMarketDepth.KeyInfo = "";
                    frmMarketDepth.ContractTypeInfo = 0;
                }
            }

            // When the static InstanceCount of depth forms reads zero, every remaining entry is
            // cleared. This also drops the blank "" key that the menu handler registers for
            // unkeyed windows.
            if (CFrmMarketDepth.InstanceCount == 0)
            {
                if (m_objMarketDepthKeyInfoHashTable.Count > 0)
                {
                    m_objMarketDepthKeyInfoHashTable.Clear();
                }
            }

            // Any symbol-lookup window the field refers to is closed together with the depth
            // window; the field itself is not reset here.
            if (m_objfrmSymbolLookup != null)
            {
                m_objfrmSymbolLookup.Close();
            }
        }
        #endregion //Member Events

        #region Menu Events

        # region Market Depth

        /// <summary>
        /// This event will get executed on clicking the "Mkt Depth" menu in the Market Watch Menu
        /// </summary>
        /// <param name="sender">sender</param> 
        /// <param name="e">EventArgs e</param>
        private void m_MenuItemMarketDepth_Click(object sender, System.EventArgs e)
        {
            // Returns silently before initialisation, unlike the report handlers below, which log
            // this case.
            if (m_nAppInitialised == 0)
            {
                return;
            }

            // Column-profile UI is disabled before the login and menu checks, so it is switched
            // off even when the click is then rejected.
            EnableColumnProfile(false);
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketDepth_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // The Market menu and this item are re-checked, so a call that reaches the handler
            // while either is hidden or disabled does nothing.
            if (m_MenuItemMarket.Visible == false) return;
            if (m_MenuItemMarket.Enabled == false) return;
            if (m_MenuItemMarketDepth.Enabled == false) return;

            // A result of -1 from CheckMaxWindowsLimitInWorkSheet blocks the new window; any other
            // value lets the handler go on.
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }

            // The field is cleared on every accepted click; only the blank-window branch assigns a
            // new form to it.
            m_objfrmMarketDepth = null;

            CfrmMarketWatch frmMarketWatch = null;
            // The keyed path is taken only when the active MDI child's Name is exactly
            // "CfrmMarketWatch"; any other active child, or none, opens a blank depth window.
            if ((this.ActiveMdiChild != null) && (this.ActiveMdiChild.Name == "CfrmMarketWatch"))
            {
                frmMarketWatch = (CfrmMarketWatch)this.ActiveMdiChild;
            }

            if (frmMarketWatch == null)
            {
                // A blank depth window is registered under the empty key. The ContainsKey test
                // keeps a second blank window from calling Hashtable.Add with a duplicate key,
                // which would throw ArgumentException.
                string sKey = "";
                if (m_objMarketDepthKeyInfoHashTable.ContainsKey(sKey) == false)
                {
                    m_objMarketDepthKeyInfoHashTable.Add(sKey, sKey);
                }
                // The form is built from the stored logon response and flagged m_bIsKeyBlank,
                // marking it as not tied to any symbol key.
                m_objfrmMarketDepth = new CFrmMarketDepth(m_stInfoFeedUserLogOnResponse);
                m_objfrmMarketDepth.MdiParent = this;
                m_objfrmMarketDepth.m_bIsKeyBlank = true;

                // Events are attached before Show, so the handlers are in place for anything the
                // form raises once it is displayed.
                AttachMarketDepthEvents(m_objfrmMarketDepth);
                m_objfrmMarketDepth.Show();
            }
            else
            {
                // Removing and then re-adding the handler keeps exactly one subscription, however
                // often the menu is clicked. Removing a delegate that is not subscribed does
                // nothing.
                frmMarketWatch.m_eventCallMarketDepthFromMDI -= new CfrmMarketWatch.m_objCallMarketDepthFromMDI(l_objfrmMarketWatch_m_eventCallMarketDepthFromMDI);
                frmMarketWatch.m_eventCallMarketDepthFromMDI += new CfrmMarketWatch.m_objCallMarketDepthFromMDI(l_objfrmMarketWatch_m_eventCallMarketDepthFromMDI);

                // The market watch opens the depth window for its own selection and calls back
                // through m_eventCallMarketDepthFromMDI; -1 means it failed, which is logged.
                if (-1 == frmMarketWatch.ShowMarketDepth())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketDepth_Click()", " ShowMarketDepth() Failed.", 1);
                    return;
                }
            }
        }
        #endregion
        #endregion
        private void l_objfrmMarketWatch_FormClosed(object sender, FormClosedEventArgs e)
        {
			// A direct cast of a null sender yields null rather than throwing, so the null check
			// below then skips only the status update.
			CfrmMarketWatch frmMarketWatch = (CfrmMarketWatch)sender;
			if (frmMarketWatch != null)
			{
				CheckAndUpdateWindowStatus(frmMarketWatch.Name);
			}
			// Once the static market-watch instance count reaches zero, the column-profile and
			// select-fields windows are closed, first among docked children and then among
			// floating ones.
			if (CfrmMarketWatch.InstanceCount == 0)
			{
				for (int i = 0; i < this.MdiChildren.Length; i++)
				{
					// Windows are told apart by the names from GetColumnProfileString and
					// GetSelectFieldsString before each is cast to its form type.
					if (this.MdiChildren[i].Name == CFrmColumnProfile.GetColumnProfileString())
					{
						CFrmColumnProfile frmColumnProfile = (CFrmColumnProfile)this.MdiChildren[i];
						frmColumnProfile.Close();
					}
					else if (this.MdiChildren[i].Name == CFrmSelectFields.GetSelectFieldsString())
					{
						CFrmSelectFields frmShowMoreFields = (CFrmSelectFields)this.MdiChildren[i];
						frmShowMoreFields.Close();
					}
				}
				// This loop walks a clone, so it is not affected if closing a form changes
				// m_objFloatWindowsCollection.
				Hashtable clonelist = (Hashtable)m_objFloatWindowsCollection.Clone();
				foreach (DictionaryEntry de in clonelist)
				{
					Form f = (Form)de.Value;

					if (f.Name == CFrmColumnProfile.GetColumnProfileString())
					{
						CFrmColumnProfile frmColumnProfile = (CFrmColumnProfile)f;
						frmColumnProfile.Close();
					}
					else if (f.Name == CFrmSelectFields.GetSelectFieldsString())
					{
						CFrmSelectFields frmShowMoreFields = (CFrmSelectFields)f;
						frmShowMoreFields.Close();
					}
				}
				// Column-profile UI is disabled in both branches, whether or not other market
				// watches remain open.
				EnableColumnProfile(false);
			}
			else
			{
				EnableColumnProfile(false);
			}
			// The Excel toolbar button is disabled after any market-watch close, even when other
			// market watches are still open.
			m_ToolStripButtonExcel.Enabled = false;
        }

        private void m_MenuItemFile_Click(object sender, EventArgs e)
        {

        }

        private void turnOverToppersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The main form is repainted before the checks. The checks follow the pattern shared
            // by the report handlers: failed initialisation and login are logged, while a hidden
            // or disabled menu and a full worksheet return silently.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " turnOverToppersToolStripMenuItem_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " turnOverToppersToolStripMenuItem_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // The Equities parent menu must be visible and enabled, and this item enabled, or the
            // click is ignored.
            if (m_MenuItemEquities.Visible == false) return;
            if (m_MenuItemEquities.Enabled == false) return;
            if (turnOverToppersToolStripMenuItem.Enabled == false) return;
            // The window limit is checked before EnableColumnProfile, so a blocked click leaves
            // the column-profile state unchanged.
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            // A new report form is created on every click; nothing here checks for an existing
            // turnover-toppers window.
            CFrmTurnOverToppers frmTurnOverToppers = new CFrmTurnOverToppers();
            // StartPosition is set before the form is first shown, which is when Windows Forms
            // applies it.
            frmTurnOverToppers.StartPosition = FormStartPosition.CenterScreen;
            // Common UI events are attached before MdiParent and Show, so they are wired before
            // the form runs.
            AttachUIFormEvents(frmTurnOverToppers);
            frmTurnOverToppers.MdiParent = this;
            frmTurnOverToppers.Show();
        }

        private void m_MenuItemEquityPivotPoint_Click(object sender, EventArgs e)
        {
            // Same guard chain as the other Equities reports: repaint, log on missing
            // initialisation or login, then menu state and window limit.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemEquityPivotPoint_Click()", "Application is not Initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemEquityPivotPoint_Click()", "m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemEquities.Visible == false) return;
            if (m_MenuItemEquities.Enabled == false) return;
            if (m_MenuItemEquityPivotPoint.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            // The pivot-point report asks the main form for lookup data through events, so it is
            // subscribed before it is shown.
            CFrmEQPivotPointReport frmPivotReport = new CFrmEQPivotPointReport();
            frmPivotReport.StartPosition = FormStartPosition.CenterScreen;
            // Each of the first three events is served by a handler that carries the
            // m_objFrmFilteredMarketWatch_ prefix: GarnoTec names, NSE index names and MCX-SE
            // index names. Each click subscribes a new form, so no unsubscribe is needed to avoid
            // duplicate subscriptions.
            frmPivotReport.m_eventGetGarnoTecNames += new CFrmEQPivotPointReport.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
            frmPivotReport.m_eventGetNSEIndexNames += new CFrmEQPivotPointReport.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
            frmPivotReport.m_eventGetMCXSEIndexNames += new CFrmEQPivotPointReport.m_objGetMCXSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);
            // Lets the report apply a portfolio profile through the main form's
            // l_objFrmPivotPointReport handler.
            frmPivotReport.m_eventApplyPorfolioProfile += new CFrmEQPivotPointReport.ApplyPortfolioProfile(l_objFrmPivotPointReport_m_eventApplyPorfolioProfile);
            AttachUIFormEvents(frmPivotReport);
            frmPivotReport.MdiParent = this;
            frmPivotReport.Show();
        }

        private void m_MenuItemUnusualVolumeStocks_Click(object sender, EventArgs e)
        {
            // Follows the common report pattern: guard checks, then create, centre, attach events,
            // set the MDI parent and show.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemUnusualVolumeStocks_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemUnusualVolumeStocks_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemEquities.Visible == false) return;
            if (m_MenuItemEquities.Enabled == false) return;
            // The item-specific Enabled check is the last menu gate before the window-limit check.
            if (m_MenuItemUnusualVolumeStocks.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            CFrmUnusualVolumeStocks frmUnusualVolumeStocks = new CFrmUnusualVolumeStocks();
            frmUnusualVolumeStocks.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmUnusualVolumeStocks);
            frmUnusualVolumeStocks.MdiParent = this;
            frmUnusualVolumeStocks.Show();
        }

        private void m_MenuItemAdvanceDeclines_Click(object sender, EventArgs e)
        {
        }

        private void m_MenuItemMarketTurnOver_Click(object sender, EventArgs e)
        {
            // Same guard sequence as the other Equities reports; only the form type differs.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketTurnOver_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketTurnOver_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemEquities.Visible == false) return;
            if (m_MenuItemEquities.Enabled == false) return;
            if (m_MenuItemMarketTurnOver.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            // The market turnover form takes no extra events or properties beyond the common set.
            CFrmMarketTurnOver frmMarketTurnOver = new CFrmMarketTurnOver();
            frmMarketTurnOver.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmMarketTurnOver);
            frmMarketTurnOver.MdiParent = this;
            frmMarketTurnOver.Show();
        }

        private void m_MenuItemOnlyBuyersSellers_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemOnlyBuyersSellers_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemOnlyBuyersSellers_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemEquities.Visible == false) return;
            if (m_MenuItemEquities.Enabled == false) return;
            // The menu gates match the other Equities handlers.
            if (m_MenuItemOnlyBuyersSellers.Enabled == false) return;

            // Unlike most handlers here, column-profile UI is disabled before the window-limit
            // check, so it is switched off even when the limit blocks the new window.
            EnableColumnProfile(false);

            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            CFrmOnlyBuyersSellers frmOnlyBuyersSellers = new CFrmOnlyBuyersSellers();
            frmOnlyBuyersSellers.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmOnlyBuyersSellers);
            frmOnlyBuyersSellers.MdiParent = this;
            frmOnlyBuyersSellers.Show();
        }

        private void m_MenuItemSectorGainers_Click(object sender, EventArgs e)
        {
            // Same guard sequence as the other Equities reports.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSectorGainers_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSectorGainers_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemEquities.Visible == false) return;
            if (m_MenuItemEquities.Enabled == false) return;
            if (m_MenuItemSectorGainers.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            CFrmSectorGainers frmSectorGainers = new CFrmSectorGainers();
            // Sector gainers can push a sector into a market watch through
            // l_objFrmSector_m_eventSectorToMarketWatch, the same handler the sector-losers form
            // uses.
            frmSectorGainers.m_eventSectorToMarketWatch += new CFrmSectorGainers.m_objSectorToMarketWatch(l_objFrmSector_m_eventSectorToMarketWatch);
            frmSectorGainers.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmSectorGainers);
            frmSectorGainers.MdiParent = this;
            frmSectorGainers.Show();
        }

        private void m_MenuItemSectorLosers_Click(object sender, EventArgs e)
        {
            // Mirrors the sector-gainers handler, including its guard order.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSectorLosers_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSectorLosers_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemEquities.Visible == false) return;
            if (m_MenuItemEquities.Enabled == false) return;
            if (m_MenuItemSectorLosers.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            CFrmSectorLosers frmSectorLosers = new CFrmSectorLosers();
            // Shares the sector-to-market-watch handler with CFrmSectorGainers, so both report
            // types feed market watches the same way.
            frmSectorLosers.m_eventSectorToMarketWatch += new CFrmSectorLosers.m_objSectorToMarketWatch(l_objFrmSector_m_eventSectorToMarketWatch);
            frmSectorLosers.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmSectorLosers);
            frmSectorLosers.MdiParent = this;
            frmSectorLosers.Show();
        }

        private void m_MenuItemIndexDrivers_Click(object sender, EventArgs e)
        {
            // Same guard sequence as the other Equities reports.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemIndexDrivers_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemIndexDrivers_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemEquities.Visible == false) return;
            if (m_MenuItemEquities.Enabled == false) return;
            if (m_MenuItemIndexDrivers.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            // The index drivers form takes only the common UI events.
            CFrmIndexDrivers frmIndexDrivers = new CFrmIndexDrivers();
            frmIndexDrivers.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmIndexDrivers);
            frmIndexDrivers.MdiParent = this;
            frmIndexDrivers.Show();
        }

        private void m_MenuItemNewListing_Click(object sender, EventArgs e)
        {
            // Same guard sequence as the other Equities reports.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNewListing_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNewListing_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemEquities.Visible == false) return;
            if (m_MenuItemEquities.Enabled == false) return;
            if (m_MenuItemNewListing.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            // The new listing form takes only the common UI events.
            CFrmNewListing frmNewListing = new CFrmNewListing();
            frmNewListing.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmNewListing);
            frmNewListing.MdiParent = this;
            frmNewListing.Show();
        }

        private void m_MenuItemLowPriceHighVolume_Click(object sender, EventArgs e)
        {
            // Unlike its neighbours, this handler does not call Refresh before the guard checks.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLowPriceHighVolume_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLowPriceHighVolume_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemEquities.Visible == false) return;
            if (m_MenuItemEquities.Enabled == false) return;
            if (m_MenuItemLowPriceHighVolume.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            // The low price high volume form takes only the common UI events.
            CFrmLowPriceHighVolume frmLowPriceHighVolume = new CFrmLowPriceHighVolume();
            frmLowPriceHighVolume.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmLowPriceHighVolume);
            frmLowPriceHighVolume.MdiParent = this;
            frmLowPriceHighVolume.Show();
        }

        private void m_MenuItemActiveContract_Click(object sender, EventArgs e)
        {
            // Commodity reports use the same guard sequence but are gated on the Commodities menu
            // rather than Equities.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemActiveContract_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemActiveContract_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemCommodities.Visible == false) return;
            if (m_MenuItemCommodities.Enabled == false) return;
            // The Active Contract item must be enabled, on top of the visible and enabled
            // Commodities menu.
            if (m_MenuItemActiveContract.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            CFrmActiveContract frmActiveContract = new CFrmActiveContract();
            frmActiveContract.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmActiveContract);
            frmActiveContract.MdiParent = this;
            frmActiveContract.Show();
        }

        private void m_MenuItemCommodityUnderlyings_Click(object sender, EventArgs e)
        {
            // Same Commodities-menu guard sequence as the active contract handler.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCommodityUnderlyings_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCommodityUnderlyings_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemCommodities.Visible == false) return;
            if (m_MenuItemCommodities.Enabled == false) return;
            if (m_MenuItemCommodityUnderlyings.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            // The commodity underlying form takes only the common UI events.
            CFrmCommodityUnderlying frmCommodityUnderlying = new CFrmCommodityUnderlying();
            frmCommodityUnderlying.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmCommodityUnderlying);
            frmCommodityUnderlying.MdiParent = this;
            frmCommodityUnderlying.Show();
        }

        private void m_MenuItemCommodityTopGainers_Click(object sender, EventArgs e)
        {
            // Same Commodities-menu guard sequence, starting with a repaint.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCommodityTopGainers_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCommodityTopGainers_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemCommodities.Visible == false) return;
            if (m_MenuItemCommodities.Enabled == false) return;
            if (m_MenuItemCommodityTopGainers.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            // CFrmCommodityTopGainers serves both the gainers and the losers menu items.
            CFrmCommodityTopGainers frmCommodityTopGainers = new CFrmCommodityTopGainers();
            frmCommodityTopGainers.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmCommodityTopGainers);
            // IndexName is the only setting that differs between the gainers and losers forms, and
            // it is set before Show.
            frmCommodityTopGainers.IndexName = "Commodity Top Gainers";
            frmCommodityTopGainers.MdiParent = this;
            frmCommodityTopGainers.Show();
        }

        private void m_MenuItemCommodityTopLosers_Click(object sender, EventArgs e)
        {
            // Unlike the gainers handler, this one does not call Refresh before the guard checks.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCommodityTopLosers_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCommodityTopLosers_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemCommodities.Visible == false) return;
            if (m_MenuItemCommodities.Enabled == false) return;
            if (m_MenuItemCommodityTopLosers.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            // The losers menu item reuses the gainers form class; the IndexName below is the only
            // value that sets it apart.
            CFrmCommodityTopGainers frmCommodityTopGainers = new CFrmCommodityTopGainers();
            frmCommodityTopGainers.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmCommodityTopGainers);
            frmCommodityTopGainers.IndexName = "Commodity Top Losers";
            frmCommodityTopGainers.MdiParent = this;
            frmCommodityTopGainers.Show();
        }

        private void m_MenuItemForexReport_Click(object sender, EventArgs e)
        {
            // Forex reports use the same guard sequence, gated on the Forex menu.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemForexReport_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemForexReport_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemForex.Visible == false) return;
            if (m_MenuItemForex.Enabled == false) return;
            if (m_MenuItemForexReport.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            CFrmForexReport frmForexReport = new CFrmForexReport();
            // Here MdiParent is set before StartPosition and the event wiring, the reverse of most
            // handlers; both are set before Show.
            frmForexReport.MdiParent = this;
            frmForexReport.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmForexReport);
            frmForexReport.Show();
        }

        private void m_MenuItemWorldCurrencyForwards_Click(object sender, EventArgs e)
        {
            // Same Forex-menu guard sequence as the forex report handler.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemWorldCurrencyForwards_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemWorldCurrencyForwards_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemForex.Visible == false) return;
            if (m_MenuItemForex.Enabled == false) return;
            if (m_MenuItemWorldCurrencyForwards.Enabled == false) return;
            if ((CheckMaxWindowsLimitInWorkSheet()) == -1)
            {
                return;
            }
            EnableColumnProfile(false);
            // The world currency forwards form takes only the common UI events and is centred
            // before it is shown.
            CFrmWorldCurrencyForwards frmWCurrencyForwards = new CFrmWorldCurrencyForwards();
            frmWCurrencyForwards.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(frmWCurrencyForwards);
            frmWCurrencyForwards.MdiParent = this;
            frmWCurrencyForwards.Show();
        }
    }
    #endregion //CMDITerminalApp Class Definition - Partial
}
