/*
 * Event handlers for the main MDI terminal form. The first group opens a top-news child window
 * from a market watch and wires it into the shared data pump and the z-order events. The second
 * group handles corporate-info and company searches, which resolve an NSE symbol before searching,
 * and opens, replaces or closes the single finance child window. When a child closes,
 * GeneralWindow_MDIChildrenZOrderChangeEvent removes that window from every master pump multicast
 * delegate, compacts the 1-based z-order map and drops the window from the float collection. Any
 * window added to a pump chain when opened must reach that handler on close, or the pump keeps
 * invoking its method. The remaining handlers pass each form's Window-menu flag to
 * ProcessMenuItemWindows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration.Install;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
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
using System.Runtime.InteropServices.ComTypes;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Opens a top-news window for a market watch that raised a news request. It checks the
        /// worksheet window limit, builds the form, hooks its events, adds its ProcessMessage to
        /// the master data pump, copies the market watch's float state, records it as the current
        /// top-news form and shows it. The sender must be a CfrmMarketWatch, because the cast below
        /// does not test the type.
        /// </summary>
        private void m_objEventGetNewsFromMarketWatch(int f_nFTCode, string f_strKey, string f_strDescription, string f_strNewsSource, object f_objWindow)
        {
            int l_nIndex = 0;
            // When the limit check returns -1, the method ends before any form is built, so no
            // handler or pump entry is added for a window that never opens.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            // Built from the logon response held by this form, the FT code, two zero arguments,
            // the description, the news source and an index of 0.
            CFrmTopNews l_objFrmTopNews = new CFrmTopNews(m_stInfoFeedUserLogOnResponse, f_nFTCode, 0, 0, f_strDescription, f_strNewsSource, l_nIndex);
            l_objFrmTopNews.StartPosition = FormStartPosition.CenterScreen;
            // Events are hooked before Show, so any of these events the form raises while Show
            // runs already reach this form's handlers.
            AttachTopNewsFormEvents(l_objFrmTopNews);
            // Both branches leave the new form's ProcessMessage in m_objMasterDelegateToPumpData.
            // On close, GeneralWindow_MDIChildrenZOrderChangeEvent finds and removes it again by
            // comparing the delegate's Target with the form.
            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmTopNews.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData l_objDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmTopNews.ProcessMessage);
                m_objMasterDelegateToPumpData += l_objDelegateToPumpData;
            }
            // A direct cast: if f_objWindow is not a CfrmMarketWatch, an InvalidCastException is
            // thrown here, after the form has already been added to the pump chain.
            CfrmMarketWatch l_objfrmMarketWatch = (CfrmMarketWatch)f_objWindow;
            if (true == l_objfrmMarketWatch.IsFloat)
            {
                // Both branches make the news form an MDI child of this window; only IsFloat
                // differs, mirroring the market watch that asked for the news.
                l_objFrmTopNews.MdiParent = this;
                l_objFrmTopNews.IsFloat = true;
            }
            else
            {
                l_objFrmTopNews.MdiParent = this;
                l_objFrmTopNews.IsFloat = false;
            }
            // Only the latest top-news form is kept in this field. Opening another one replaces
            // the reference, but the earlier form stays open and stays in the pump chain until its
            // own close event unhooks it.
            M_objFrmTopNews = l_objFrmTopNews;
            l_objFrmTopNews.Show();
       }

       /// <summary>
       /// Subscribes this form's handlers to every event a new top-news window raises: news
       /// broadcast add/delete requests, news-service data, detail requests, link/unlink, workspace
       /// save and z-order changes. It is called once per new CFrmTopNews, before the form is
       /// shown.
       /// </summary>
       private void AttachTopNewsFormEvents(CFrmTopNews l_objFrmTopNews)
        {
            // Add and delete requests for TP news broadcasts from the window go straight to the
            // methods that send them to the infofeed server.
            l_objFrmTopNews.SendTPNewsBCastRequestEvnt += new CFrmTopNews.SendTPNewsBCastRequest(SendTPNewsAddRequestToInfofeedServer);
            l_objFrmTopNews.SendTPNewsDelBCastRequestEvnt += new CFrmTopNews.SendTPNewsDelBCastRequest(SendTPNewsDelRequestToInfofeedServer);

            // The window pulls news-service data through GetMessageFromNewsService instead of
            // holding its own connection.
            l_objFrmTopNews.GetNewsserviceDataEvent += new CFrmTopNews.GetNewsserviceData(GetMessageFromNewsService);

            // Requests for a news item's detail reuse the handler that serves the filtered news
            // buzz window, so both windows open details the same way.
            l_objFrmTopNews.m_eventNewsDetail += new CFrmTopNews.m_objNewsDetail(f_objFrmFilteredNewsBuzz_m_eventNewsDetail);
            // Both the close event and the z-order change event lead to the cleanup handler. After
            // the first call removes the window from m_objMDIChildrenInZOrder, its ContainsValue
            // test fails, so later calls for the same window only check the float collection.
            l_objFrmTopNews.m_eventOnZOrderChangeOnClose += new frmUIBase.m_objZOrderChangeOnClose(GeneralWindow_MDIChildrenZOrderChangeEvent);
            l_objFrmTopNews.MDIChildrenZOrderChangeEvent += new CFrmTopNews.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
            // Activation moves the window in the z-order map kept by
            // AddOrUpdateMdiChildrenZOrderHash, the same map the cleanup handler compacts on
            // close.
            l_objFrmTopNews.m_eventOnZOrderChangeOnActivate += new frmUIBase.m_objZOrderChangeOnActivate(AddOrUpdateMdiChildrenZOrderHash);
            l_objFrmTopNews.m_eventOnZOrderChangeOnClose += new frmUIBase.m_objZOrderChangeOnClose(GeneralWindow_MDIChildrenZOrderChangeEvent);
            // Save-workspace requests from inside the news window run the main form's own save
            // routine.
            l_objFrmTopNews.m_eventProcessMenuItemSaveWorkSpace += new frmUIBase.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);

            // Linking and unlinking use the same click handlers as other linkable windows.
            l_objFrmTopNews.m_eventLinked += new CFrmTopNews.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
            l_objFrmTopNews.m_eventUnlinked += new CFrmTopNews.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);

            // Dow Jones news broadcasts have their own add and delete requests, separate from the
            // TP news pair above.
            l_objFrmTopNews.SendDJNewsBCastRequestEvnt += new CFrmTopNews.SendDJNewsBCastRequest(SendDJNewsAddRequestToInfofeedServer);
            l_objFrmTopNews.SendDJNewsDelBCastRequestEvnt += new CFrmTopNews.SendDJNewsDelBCastRequest(SendDJNewsDelRequestToInfofeedServer);
            // Lets the window fetch top news through the detail-window path handled by
            // GetTopNewsFromDeatilWindow.
            l_objFrmTopNews.m_objEventGetTopNewsFromDeatilWindow += new CFrmTopNews.m_objGetTopNewsFromDeatilWindow(GetTopNewsFromDeatilWindow);
        }

        /// <summary>
        /// Handles a corporate-info search for a portfolio entry. It converts the entry's code
        /// symbol into an NSE corporate-info symbol, learning whether it is an equity derivative,
        /// then runs CorporateSymbolSearch. Every failure is only logged with LOW severity, and
        /// nothing is returned to the raising form.
        /// </summary>
        private void m_objFrmCorporateInfo_m_objEventCorpInfoSearch(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            // While m_nAppInitialised is 0, the event is logged and ignored, so a search raised
            // during startup has no effect.
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmCorporateInfo_m_objEventCorpInfoSearch()", "Application is not initialized.", (short)ERROR_SEVERITY.LOW);
                return;
            }
            // Starts as false and is set by the symbol lookup through ref. It is used only when
            // that lookup succeeds.
            bool l_bIsEQDerivative = false;
            // The lookup reads m_btCodeSymbol from the portfolio info. A -1 result stops the
            // method before any search runs.
            if (-1 == m_objNSEDataInfo.GetNSESymbolForCorporateInfo(f_objLorvaDexPortFolioInfo.m_btCodeSymbol, ref l_bIsEQDerivative))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetNSESymbolForCorporateInfo()", "GetNSESymbolForCorporateInfo() failed.", (short)ERROR_SEVERITY.LOW);
                return;
            }
            // The derivative flag from the lookup chooses how CorporateSymbolSearch treats the
            // symbol. A -1 result is logged, not retried.
            if (-1 == CorporateSymbolSearch(f_objLorvaDexPortFolioInfo,l_bIsEQDerivative))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmCorporateInfo_m_objEventCorpInfoSearch()", "CorporateSymbolSearch() failed.", (short)ERROR_SEVERITY.LOW);
            }


        }

        /// <summary>
        /// Same checks and NSE symbol resolution as the corporate-info handler, but the requesting
        /// company search window is passed on to CompanySymbolSearch along with the portfolio info
        /// and the derivative flag.
        /// </summary>
        private void m_objFrmCompanySearch_m_objEventCompInfoSearch(CFrmCompanySearchWindow f_objCompanySearchWindow, CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
        
            // Ignored, with a log entry, until the application has set m_nAppInitialised to a
            // non-zero value.
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmCorporateInfo_m_objEventCorpInfoSearch()", "Application is not initialized.", (short)ERROR_SEVERITY.LOW);
                return;
            }
            bool l_bIsEQDerivative = false;
            // Resolves m_btCodeSymbol and sets l_bIsEQDerivative by ref. A -1 result ends the
            // handler before the search.
            if (-1 == m_objNSEDataInfo.GetNSESymbolForCorporateInfo(f_objLorvaDexPortFolioInfo.m_btCodeSymbol, ref l_bIsEQDerivative))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetNSESymbolForCorporateInfo()", "GetNSESymbolForCorporateInfo() failed.", (short)ERROR_SEVERITY.LOW);
                return;
            }
            // The window argument is forwarded unchanged. A -1 result from the search is only
            // logged.
            if (-1 == CompanySymbolSearch(f_objCompanySearchWindow, f_objLorvaDexPortFolioInfo, l_bIsEQDerivative))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmCorporateInfo_m_objEventCorpInfoSearch()", "CorporateSymbolSearch() failed.", (short)ERROR_SEVERITY.LOW);
            }

         }

        /// <summary>
        /// Keeps at most one finance child window. An index of "10" only closes the current one.
        /// Any other index closes the current one, if present, and opens a new
        /// CFrmFinanceChildWindow built from the FT code, the session id, the index, the value and
        /// the date. The new window's handlers are hooked, and it opens centred as an MDI child.
        /// </summary>
        private void m_objFrmCorporateInfo_m_objEventCorpProcessFinanceChildWindow(string f_nFTCode, string f_strIndex, string f_strFinValue, string f_strSHPDate)
        {
            // The comparison is on the string "10", so "010" or " 10" falls to the else branch and
            // opens a window.
            if (f_strIndex == "10")
            {
                // Closing here does not set the field to null in this method. The next non-"10"
                // call closes that reference again before replacing it.
                if (m_objFrmFinanceChildWindow != null)
                    m_objFrmFinanceChildWindow.Close();
            }
            else
            {
                // The same constructor runs in both branches. The else branch first closes the
                // window already held, so two finance windows are never open through this field.
                if (m_objFrmFinanceChildWindow == null)
                    m_objFrmFinanceChildWindow = new CFrmFinanceChildWindow(f_nFTCode, m_strSessionId, f_strIndex, f_strFinValue, f_strSHPDate);
                else
                {
                    m_objFrmFinanceChildWindow.Close();
                    m_objFrmFinanceChildWindow = new CFrmFinanceChildWindow(f_nFTCode, m_strSessionId, f_strIndex, f_strFinValue, f_strSHPDate);
                }
                // Handlers are hooked on every new instance, because the field now points to a new
                // object that has no subscribers yet.
                m_objFrmFinanceChildWindow.FormClosed += new FormClosedEventHandler(m_objFrmFinanceChildWindow_FormClosed);
                m_objFrmFinanceChildWindow.StartPosition = FormStartPosition.CenterScreen;
                // Picture changes update the z-order map as activation does. Z-order changes on
                // close reach the cleanup handler, which then compacts that map.
                m_objFrmFinanceChildWindow.OnUIPictureChangeEvent += new CFrmFinanceChildWindow.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);            
                m_objFrmFinanceChildWindow.MDIChildrenZOrderChangeEvent += new CFrmFinanceChildWindow.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);

                // MdiParent is set before Show, so the window first appears as a child of this
                // form.
                m_objFrmFinanceChildWindow.MdiParent = this;
                m_objFrmFinanceChildWindow.Show();
            }
        }
        /// <summary>
        /// Cleanup for a child window that is closing or changing z-order. If the window is a value
        /// in m_objMDIChildrenInZOrder, the first delegate whose Target is that window is removed
        /// from each master pump chain, and the map is compacted so its keys stay 1..Count. The
        /// window is then removed from m_objFloatWindowsCollection whether or not it was in the
        /// map.
        /// </summary>
        private void GeneralWindow_MDIChildrenZOrderChangeEvent(object f_objGeneralWindow)
        {
            // Stays 0 unless the search below finds the window's key.
            int f_nIndex = 0;
            // Only windows registered in the z-order map are unhooked from the pump chains. A
            // window that never reached the map keeps any pump entries it has.
            if (m_objMDIChildrenInZOrder.ContainsValue(f_objGeneralWindow))
            {
                //To Remove the Delegate from the Delegate collection on Close 

                if (m_objMasterDelegateToPumpData != null)
                {
                    // GetInvocationList returns a new array, so removing a delegate with -= inside
                    // the loop does not change what is being enumerated. Removing the last entry
                    // makes the master field null.
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpData.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpData l_objDelegateToPumpData;
                        l_objDelegateToPumpData = (m_objDelegateToPumpData)l_objDelegate;
                        // Target is the object whose method the delegate calls, and == on these
                        // object references compares identity. The break means only one entry per
                        // chain is removed for this window.
                        if (l_objDelegateToPumpData.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpData -= l_objDelegateToPumpData;
                            break;
                        }
                    }
                }

                // The tick watch, market movement and market profile pump (their Open...Form adds each window).
                if (m_objMasterDelegateToPumpDataToTickWatch != null)
                {
                    // The invocation list is a copy, so removing an entry inside this foreach is
                    // safe. The cast is needed because the field's type is the specific delegate,
                    // not Delegate.
                    foreach (Delegate l_objDelegate in m_objMasterDelegateToPumpDataToTickWatch.GetInvocationList())
                    {
                        if (l_objDelegate.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToTickWatch -= (m_objDelegateToPumpDataToTickWatch)l_objDelegate;
                            break;
                        }
                    }
                }

                // The news pump is handled separately from the data pump, because a window can be
                // subscribed to both, and each chain holds its own entry.
                if (m_objMasterDelegateToPumpNewsData != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpNewsData.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpNewsData l_objDelegateToPumpNewsData;
                        l_objDelegateToPumpNewsData = (m_objDelegateToPumpNewsData)l_objDelegate;
                        if (l_objDelegateToPumpNewsData.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpNewsData -= l_objDelegateToPumpNewsData;
                            break;
                        }
                    }
                }

                // Chains the window never joined are scanned and left unchanged, so one handler
                // can serve every kind of child window.
                if (m_objMasterDelegateToPumpDataToMWForMiniMaxi != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToMWForMiniMaxi.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToMWForMiniMaxi l_objDelegateToPumpDataToMWForMiniMaxi;
                        l_objDelegateToPumpDataToMWForMiniMaxi = (m_objDelegateToPumpDataToMWForMiniMaxi)l_objDelegate;
                        if (l_objDelegateToPumpDataToMWForMiniMaxi.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToMWForMiniMaxi -= l_objDelegateToPumpDataToMWForMiniMaxi;
                            break;
                        }
                    }
                }

                // The forward calculator chain follows the same copy, match-by-Target and
                // remove-one pattern.
                if (m_objMasterDelegateToPumpDataToFWDCalculator != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToFWDCalculator.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToFWDCalculator l_objDelegateToPumpDataToFWDCalculator;
                        l_objDelegateToPumpDataToFWDCalculator = (m_objDelegateToPumpDataToFWDCalculator)l_objDelegate;
                        if (l_objDelegateToPumpDataToFWDCalculator.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToFWDCalculator -= l_objDelegateToPumpDataToFWDCalculator;
                            break;
                        }
                    }
                }

                // The cross-currency matrix chain: a matrix window is unhooked here, and other
                // window types just pass through.
                if (m_objMasterDelegateToPumpDataToCrossCurrenyMatrix != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToCrossCurrenyMatrix.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToCrossCurrenyMatrix l_objDelegateToPumpDataToCrossCurrenyMatrix;
                        l_objDelegateToPumpDataToCrossCurrenyMatrix = (m_objDelegateToPumpDataToCrossCurrenyMatrix)l_objDelegate;
                        if (l_objDelegateToPumpDataToCrossCurrenyMatrix.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToCrossCurrenyMatrix -= l_objDelegateToPumpDataToCrossCurrenyMatrix;
                            break;
                        }
                    }
                }

                // The bond calculator and bond calculator view chains are separate fields, so each
                // is checked on its own.
                if (m_objMasterDelegateToPumpDataToBondCalculator != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToBondCalculator.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToBondCalculator l_objDelegateToPumpDataToBondCalculator;
                        l_objDelegateToPumpDataToBondCalculator = (m_objDelegateToPumpDataToBondCalculator)l_objDelegate;
                        if (l_objDelegateToPumpDataToBondCalculator.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToBondCalculator -= l_objDelegateToPumpDataToBondCalculator;
                            break;
                        }
                    }
                }

                if (m_objMasterDelegateToPumpDataToBondCalcView != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToBondCalcView.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToBondCalcView l_objDelegateToPumpDataToBondCalcView;
                        l_objDelegateToPumpDataToBondCalcView = (m_objDelegateToPumpDataToBondCalcView)l_objDelegate;
                        if (l_objDelegateToPumpDataToBondCalcView.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToBondCalcView -= l_objDelegateToPumpDataToBondCalcView;
                            break;
                        }
                    }
                }

                // For the bulk deal chain, a missing match leaves the chain as it was.
                if (m_objMasterDelegateToPumpDataToBulkDeal != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToBulkDeal.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToBulkDeal l_objDelegateToPumpDataToBulkDeal;
                        l_objDelegateToPumpDataToBulkDeal = (m_objDelegateToPumpDataToBulkDeal)l_objDelegate;
                        if (l_objDelegateToPumpDataToBulkDeal.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToBulkDeal -= l_objDelegateToPumpDataToBulkDeal;
                            break;
                        }
                    }
                }

                // The event tracker chain uses the same removal pattern.
                if (m_objMasterDelegateToPumpDataToEventTracker != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToEventTracker.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToEventTracker l_objDelegateToPumpDataToEventTracker;
                        l_objDelegateToPumpDataToEventTracker = (m_objDelegateToPumpDataToEventTracker)l_objDelegate;
                        if (l_objDelegateToPumpDataToEventTracker.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToEventTracker -= l_objDelegateToPumpDataToEventTracker;
                            break;
                        }
                    }
                }
                // The news dataset chain is tested for null and for a non-empty invocation list
                // before the same search-and-remove loop runs.
                if (m_objNewsDelegateToPumpDataSetEvent != null && m_objNewsDelegateToPumpDataSetEvent.GetInvocationList().Length > 0)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objNewsDelegateToPumpDataSetEvent.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objNewsDelegateToPumpDataSet l_objNewsDelegateToPumpDataSet;
                        l_objNewsDelegateToPumpDataSet = (m_objNewsDelegateToPumpDataSet)l_objDelegate;
                        if (l_objNewsDelegateToPumpDataSet.Target == f_objGeneralWindow)
                        {
                            m_objNewsDelegateToPumpDataSetEvent -= l_objNewsDelegateToPumpDataSet;
                            break;
                        }
                    }
                }

                // The top gainers, top losers and volume toppers chains are separate, so an equity
                // price analysis window is removed only from the chain it was added to.
                if (m_objMasterDelegateToPumpDataToEQPriceAnalysisTopGainerEvnt != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToEQPriceAnalysisTopGainerEvnt.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToEQPriceAnalysisTopGainers l_objDelegateToPumpDataToEQPriceAnalysisTopGainers;
                        l_objDelegateToPumpDataToEQPriceAnalysisTopGainers = (m_objDelegateToPumpDataToEQPriceAnalysisTopGainers)l_objDelegate;
                        if (l_objDelegateToPumpDataToEQPriceAnalysisTopGainers.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToEQPriceAnalysisTopGainerEvnt -= l_objDelegateToPumpDataToEQPriceAnalysisTopGainers;
                            break;
                        }
                    }
                }

                if (m_objMasterDelegateToPumpDataToEQPriceAnalysisTopLosersEvnt != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToEQPriceAnalysisTopLosersEvnt.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToEQPriceAnalysisTopLosers l_objDelegateToPumpDataToEQPriceAnalysisTopLosers;
                        l_objDelegateToPumpDataToEQPriceAnalysisTopLosers = (m_objDelegateToPumpDataToEQPriceAnalysisTopLosers)l_objDelegate;
                        if (l_objDelegateToPumpDataToEQPriceAnalysisTopLosers.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToEQPriceAnalysisTopLosersEvnt -= l_objDelegateToPumpDataToEQPriceAnalysisTopLosers;
                            break;
                        }
                    }
                }

                if (m_objMasterDelegateToPumpDataToEQPriceAnalysisVolumeToppersEvnt != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToEQPriceAnalysisVolumeToppersEvnt.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToEQPriceAnalysisVolumeToppers l_objDelegateToPumpDataToEQPriceAnalysisVolumeToppers;
                        l_objDelegateToPumpDataToEQPriceAnalysisVolumeToppers = (m_objDelegateToPumpDataToEQPriceAnalysisVolumeToppers)l_objDelegate;
                        if (l_objDelegateToPumpDataToEQPriceAnalysisVolumeToppers.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToEQPriceAnalysisVolumeToppersEvnt -= l_objDelegateToPumpDataToEQPriceAnalysisVolumeToppers;
                            break;
                        }
                    }
                }

                // The warehouse report and the two LME report chains follow, each cleaned for this
                // window only.
                if (m_objMasterDelegateToPumpDataToWareHouseReportEvnt != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToWareHouseReportEvnt.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToWareHouseReport l_objDelegateToPumpDataToWareHouseReport;
                        l_objDelegateToPumpDataToWareHouseReport = (m_objDelegateToPumpDataToWareHouseReport)l_objDelegate;
                        if (l_objDelegateToPumpDataToWareHouseReport.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToWareHouseReportEvnt -= l_objDelegateToPumpDataToWareHouseReport;
                            break;
                        }
                    }
                }

                if (m_objMasterDelegateToPumpDataToLMESummaryReportEvnt != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToLMESummaryReportEvnt.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToLMESummaryReport l_objDelegateToPumpDataToLMESummaryReport;
                        l_objDelegateToPumpDataToLMESummaryReport = (m_objDelegateToPumpDataToLMESummaryReport)l_objDelegate;
                        if (l_objDelegateToPumpDataToLMESummaryReport.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToLMESummaryReportEvnt -= l_objDelegateToPumpDataToLMESummaryReport;
                            break;
                        }
                    }
                }

                if (m_objMasterDelegateToPumpDataToLMECashPriceeReportEvnt != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToLMECashPriceeReportEvnt.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToLMECashPriceReport l_objDelegateToPumpDataToLMECashPriceReport;
                        l_objDelegateToPumpDataToLMECashPriceReport = (m_objDelegateToPumpDataToLMECashPriceReport)l_objDelegate;
                        if (l_objDelegateToPumpDataToLMECashPriceReport.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToLMECashPriceeReportEvnt -= l_objDelegateToPumpDataToLMECashPriceReport;
                            break;
                        }
                    }
                }

                // The parity calculator chain uses the same cast-and-compare loop.
                if (m_objMasterDelegateToPumpDataToParityCalculator != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToParityCalculator.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToParityCalculator l_objDelegateToPumpDataToParityCalculator;
                        l_objDelegateToPumpDataToParityCalculator = (m_objDelegateToPumpDataToParityCalculator)l_objDelegate;
                        if (l_objDelegateToPumpDataToParityCalculator.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToParityCalculator -= l_objDelegateToPumpDataToParityCalculator;
                            break;
                        }
                    }
                }

                // The option calculator, option chain and option Greeks chart chains are separate
                // delegate types, so each is cast to its own type before comparing Target.
                if (m_objMasterDelegateToPumpDataToOptionCalculator != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToOptionCalculator.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToOptionCalculator l_objDelegateToPumpDataToOptionCalculator;
                        l_objDelegateToPumpDataToOptionCalculator = (m_objDelegateToPumpDataToOptionCalculator)l_objDelegate;
                        if (l_objDelegateToPumpDataToOptionCalculator.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToOptionCalculator -= l_objDelegateToPumpDataToOptionCalculator;
                            break;
                        }
                    }
                }

                if (m_objMasterDelegateToPumpDataToOptionChain != null) 
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToOptionChain.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToOptionChain l_objDelegateToPumpDataToOptionChain;
                        l_objDelegateToPumpDataToOptionChain = (m_objDelegateToPumpDataToOptionChain)l_objDelegate;
                        if (l_objDelegateToPumpDataToOptionChain.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToOptionChain -= l_objDelegateToPumpDataToOptionChain;
                            break;
                        }
                    }
                }

                if (m_objMasterDelegateToPumpDataToOptionGreeksChart != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToOptionGreeksChart.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToOptionGreeksChart l_objDelegateToPumpDataToOptionGreeksChart;
                        l_objDelegateToPumpDataToOptionGreeksChart = (m_objDelegateToPumpDataToOptionGreeksChart)l_objDelegate;
                        if (l_objDelegateToPumpDataToOptionGreeksChart.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToOptionGreeksChart -= l_objDelegateToPumpDataToOptionGreeksChart;
                            break;
                        }
                    }
                }

                // Query module data meant for the active window goes through this chain, so a
                // closing window must leave it or it would still be called.
                if (m_EventPumpQueryModuleDataToActiveWindow != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_EventPumpQueryModuleDataToActiveWindow.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpQueryModuleDataToActiveWindow l_objDelegateToPumpQueryModuleDataToActiveWindow;
                        l_objDelegateToPumpQueryModuleDataToActiveWindow = (m_objDelegateToPumpQueryModuleDataToActiveWindow)l_objDelegate;
                        if (l_objDelegateToPumpQueryModuleDataToActiveWindow.Target == f_objGeneralWindow)
                        {
                            m_EventPumpQueryModuleDataToActiveWindow -= l_objDelegateToPumpQueryModuleDataToActiveWindow;
                            break;
                        }
                    }
                }

                // The pivot point calculator chain is the last pump chain cleaned before the
                // z-order map is compacted.
                if (m_objMasterDelegateToPumpDataToPivotPointCalculator != null)
                {
                    Delegate[] l_objOldCopyOfDelegate;
                    l_objOldCopyOfDelegate = m_objMasterDelegateToPumpDataToPivotPointCalculator.GetInvocationList();
                    foreach (Delegate l_objDelegate in l_objOldCopyOfDelegate)
                    {
                        m_objDelegateToPumpDataToPivotPointCalculator l_objDelegateToPumpDataToPivotPointCalculator;
                        l_objDelegateToPumpDataToPivotPointCalculator = (m_objDelegateToPumpDataToPivotPointCalculator)l_objDelegate;
                        if (l_objDelegateToPumpDataToPivotPointCalculator.Target == f_objGeneralWindow)
                        {
                            m_objMasterDelegateToPumpDataToPivotPointCalculator -= l_objDelegateToPumpDataToPivotPointCalculator;
                            break;
                        }
                    }
                }

                // Keys are assumed to run from 1 to Count with no gaps. The first key holding this
                // window becomes f_nIndex.
                for (int i = 1; i <= m_objMDIChildrenInZOrder.Count; i++)
                {
                    if (m_objMDIChildrenInZOrder[i] == f_objGeneralWindow)
                    {
                        f_nIndex = i;
                        break;
                    }
                }
                // Shifts each later entry down by one key. Example: map 1:A, 2:B, 3:C, 4:D and
                // closing B gives f_nIndex 2, then [2]=C and [3]=D, leaving 4:D duplicated until
                // the next line.
                for (int j = f_nIndex; j < (m_objMDIChildrenInZOrder.Count); j++)
                {
                    m_objMDIChildrenInZOrder[j] = m_objMDIChildrenInZOrder[(j + 1)];
                }
                // Drops the highest key, which after the shift holds a duplicate. The example ends
                // as 1:A, 2:C, 3:D, so keys stay contiguous.
                m_objMDIChildrenInZOrder.Remove(m_objMDIChildrenInZOrder.Count);
            }
            // Runs even for windows missing from the z-order map, so a floating window is always
            // dropped from the float collection here.
            if (m_objFloatWindowsCollection.ContainsKey(f_objGeneralWindow))
            {
                m_objFloatWindowsCollection.Remove(f_objGeneralWindow);
            }

        }

        /// <summary>
        /// Fills f_nInstrumentType by ref from the global indices lookup for the symbol. The caller
        /// gets no failure signal and sees f_nInstrumentType as it stands once the lookup returns.
        /// </summary>
        private void CMDITerminalApp_m_eventGetInstrumentType(string l_strSymbol, ref int f_nInstrumentType)
        {
            // Returning on -1 and falling through both end the method, so the result check does
            // not change what the caller receives.
            if (-1 == m_objGlobalIndicesDataInfo.GetGlobalIndicesInstrumentType(l_strSymbol, ref f_nInstrumentType))
            {
                return;
            }
        }
        /// <summary>
        /// Each handler from here on passes its form's bool, unchanged, to ProcessMenuItemWindows.
        /// There is one method per form, so each form's event subscription names its own handler.
        /// </summary>
        private void m_objFrmColumnProfile_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// The filtered market watch uses the same pass-through. The flag is neither read nor
        /// stored here.
        /// </summary>
        private void m_objFrmFilteredMarketWatch_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        private void m_objFrmIndicesView_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        private void l_objfrmMarketDepth_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        /// <summary>
        /// Market watch windows have two handlers, this one and the f_obj one below, and both
        /// forward the flag the same way.
        /// </summary>
        private void l_objfrmMarketWatch_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        private void m_objfrmPortfolio_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        private void m_objFrmPreferences_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        private void m_objfrmUserStatus_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        /// <summary>
        /// The second market watch handler. Any change to what happens with the flag belongs in
        /// ProcessMenuItemWindows, not here.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// From here, the time-and-sales and market statistics windows (gainers, losers, volume and
        /// turnover toppers) follow the same one-line forwarding.
        /// </summary>
        private void m_objFrmTimeSells_m_eventProcessMenutItemWindow(bool f_bActive)
        {

            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmTopGainer_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmTopLosers_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }


        private void m_objFrmVolumeToppers_m_eventProcessMenutItemWindow(bool f_bActive)
        {

            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmTurnOverToppers_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// The unusual volume, advance/decline, market turnover, buyer/seller, sector, block deal
        /// and low-price windows also only forward the flag.
        /// </summary>
        private void m_objFrmUnusualVolumeStocks_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmAdvanceDeclines_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmMarketTurnOver_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmOnlyBuyersSellers_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmSectorGainers_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmIntradayBlockDeals_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmLowPriceHighVolume_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// The active contract handler and the commodity handlers below keep no state and hand
        /// f_bActive on untouched.
        /// </summary>
        private void m_objFrmActiveContract_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmCommodityUnderlying_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmCommodityTopGainers_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmCommodityTopLosers_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// The commodity report windows (warehouse, spot prices) follow, then the forex and world
        /// currency forward reports, all forwarding unchanged.
        /// </summary>
        private void m_objFrmCommodityWareHouseReport_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmCommoditySpotPricesReport_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmForexReport_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmWorldCurrencyForwards_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// The derivative handlers below, for most-active underlyings, all contracts and each
        /// index's futures and options, are identical pass-throughs.
        /// </summary>
        private void m_objFrmMostActiveUnderlyings_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmDerivativAllContracts_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmDerivativeNiftyFutures_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmDerivativeNiftyOptions_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmDerivativeCNXNiftyJrFutures_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmDerivativeCNXNiftyJrOptions_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmDerivativeCNXITFutures_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmDerivativeCNXITOptions_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// The bank index, the 100-stock index and the stock futures and options handlers forward
        /// the flag the same way.
        /// </summary>
        private void m_objFrmDerivativeBankNiftyFutures_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmDerivativeBankNiftyOptions_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmDerivativeCNX100Futures_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmDerivativeCNX100Options_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmDerivativeStockFutures_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmDerivativeStockOptions_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// The most-active puts handlers, one per index or stock group, forward the bool unchanged.
        /// </summary>
        private void m_objFrmMostActivePutsAllContracts_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmCNXNIFTYJuniorPuts_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmCNXITPuts_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmBANKNIFTYPuts_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmCNX100Puts_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmStockPuts_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objFrmNIFTYPuts_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// The most-active calls handlers end the list. Like every handler above, they only forward
        /// f_bActive.
        /// </summary>
        private void m_objFrmMostActiveCallsAllContracts_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// The last pass-through, for the index calls window. Its flag reaches
        /// ProcessMenuItemWindows unchanged.
        /// </summary>
        private void m_objFrmNIFTYCalls_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
    }
}
