/*
 * Menu-click handlers on the main MDI form open several windows: open-interest gainer and loser
 * lists, derivative and commodity trend views, filtered news windows, a credit rating window and a
 * bulk-deal portfolio. Each window handler runs the same gate in order: application initialised,
 * user logged in, parent menu checks, the clicked item enabled, and the worksheet window limit. A
 * failure returns early, and only the first two failures are logged. Passing handlers turn off the
 * column profile, build the form, centre it, attach events, make it an MDI child and show it. News
 * windows also join two multicast delegates held in fields, so one invocation reaches every open
 * news window.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;
using System.Configuration.Install;
using System.Net.Mail;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_CCIL;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_Global;
using TickerPlant_UI;
using BelbeNor;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_CMOTSNews;
using TickerPlant_NorviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_LME;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Insurance;
using TordaVia;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_MCX_SE;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {







        /// <summary>
        /// Multicast delegate built from the OnlineDataSet method of each news window opened by the
        /// two news handlers here. It stays null until the first one opens, and each later window
        /// is appended, so one invocation reaches all of them in the order they were opened.
        /// </summary>
        private m_objNewsDelegateToPumpDataSet m_objNewsDelegateToPumpDataSetEvent;
        #region Derivatives


        /// <summary>
        /// Paste has no guards of its own and hands straight to PasteObject. Cut and copy reach the
        /// form through the news window events wired in AttachNewsEvents.
        /// </summary>
        private void m_ToolStripMenuItemPasteObject_Click(object sender, EventArgs e)
        {
            PasteObject();
        }

        /// <summary>
        /// Opens the derivatives open-interest gainers list. Any failed guard returns without
        /// creating a window, and only the initialisation and login failures are written to the
        /// error log as critical.
        /// </summary>
        private void m_MenuItemMarketAnalysisOIGainers_Click(object sender, EventArgs e)
        {
            this.Refresh();
            
            // A zero flag means initialisation has not finished, so the click is logged as
            // critical and ignored.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketAnalysisOIGainers_Click()",
                    " Application not initialised.", (short)EnumErrLevel.CRITICAL);
                return;
            }


            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketAnalysisOIGainers_Click()",
                    " m_nLoginStatus Failed.", (short)EnumErrLevel.CRITICAL);
                return;
            }

            // Both the visibility and the enablement of the Derivatives menu are checked. Hiding
            // or disabling the whole menu therefore blocks this item even while the item itself
            // stays enabled.
            if (!m_MenuItemDerivatives.Visible)
            {
                return;
            }

            if (!m_MenuItemDerivatives.Enabled)
            {
                return;
            }

            if (!m_MenuItemMarketAnalysisOIGainers.Enabled)
            {
                return;
            }

            // A -1 from CheckMaxWindowsLimitInWorkSheet stops the click before any form exists, so
            // nothing has to be undone.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            // Every handler here that gets past its guards calls EnableColumnProfile(false) before
            // building its window.
            EnableColumnProfile(false);

            CFrmDerivativesTopGainers l_objFrmDerivativesTopGainers = new CFrmDerivativesTopGainers();
            l_objFrmDerivativesTopGainers.StartPosition = FormStartPosition.CenterScreen;

            // AttachUIFormEvents runs before MdiParent and Show, so the form's common events
            // already have subscribers when it first loads.
            AttachUIFormEvents(l_objFrmDerivativesTopGainers);
            // IndexName is the only value that differs between this handler and the OI losers
            // handler, which builds the same form class.
            l_objFrmDerivativesTopGainers.IndexName = "Derivatives Top Gainers in OI";

            // Setting MdiParent before Show makes the window open inside this form's MDI client
            // area rather than as a separate top-level window.
            l_objFrmDerivativesTopGainers.MdiParent = this;
            l_objFrmDerivativesTopGainers.Show();
        }

        /// <summary>
        /// Uses the same gate and construction as the OI gainers handler. The window is still a
        /// CFrmDerivativesTopGainers, and only its IndexName marks it as the losers view.
        /// </summary>
        private void m_MenuItemMarketAnalysisOILosers_Click(object sender, EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketAnalysisOILosers_Click()",
                    " Application not initialised.", (short)EnumErrLevel.CRITICAL);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketAnalysisOILosers_Click()",
                    " m_nLoginStatus Failed.", (short)EnumErrLevel.CRITICAL);
                return;
            }

            if (!m_MenuItemDerivatives.Visible)
            {
                return;
            }

            if (!m_MenuItemDerivatives.Enabled)
            {
                return;
            }

            if (!m_MenuItemMarketAnalysisOILosers.Enabled)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet()) 
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmDerivativesTopGainers l_objFrmDerivativesTopLosers = new CFrmDerivativesTopGainers();
            l_objFrmDerivativesTopLosers.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(l_objFrmDerivativesTopLosers);
            l_objFrmDerivativesTopLosers.IndexName = "Derivatives Top Losers in OI";

            l_objFrmDerivativesTopLosers.MdiParent = this;
            l_objFrmDerivativesTopLosers.Show();
        }

        private ToolStripMenuItem m_MenuItemMarketAnalysisOIGainers;
        private ToolStripMenuItem m_MenuItemMarketAnalysisOILosers;

        /// <summary>
        /// Commodity counterpart of the derivatives OI gainers handler: the gate checks the
        /// Commodities menu instead of Derivatives, and it opens a CFrmCommodityTopGainers.
        /// </summary>
        private void m_MenuItemMktAnalysisOIGainers_Click(object sender, EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMktAnalysisOIGainers_Click()",
                    " Application not initialised.", (short)EnumErrLevel.CRITICAL);
                return;
            }


            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMktAnalysisOIGainers_Click()",
                    " m_nLoginStatus Failed.", (short)EnumErrLevel.CRITICAL);
                return;
            }

            // The Commodities menu must be both visible and enabled, so hiding or disabling it
            // blocks this item too.
            if (!m_MenuItemCommodities.Visible)
            {
                return;
            }

            if (!m_MenuItemCommodities.Enabled)
            {
                return;
            }

            if (!m_MenuItemMktAnalysisOIGainers.Enabled)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmCommodityTopGainers l_objFrmCommodityTopGainers = new CFrmCommodityTopGainers();
            l_objFrmCommodityTopGainers.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(l_objFrmCommodityTopGainers);
            l_objFrmCommodityTopGainers.IndexName = "Commodity Top Gainers in OI";

            l_objFrmCommodityTopGainers.MdiParent = this;
            l_objFrmCommodityTopGainers.Show();
        }

        /// <summary>
        /// Opens the commodity OI losers view. Unlike the other window handlers, it goes straight
        /// to the checks without repainting first. The window is again a CFrmCommodityTopGainers,
        /// told apart only by IndexName.
        /// </summary>
        private void m_MenuItemMktAnalysisOILosers_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMktAnalysisOILosers_Click()",
                    " Application not initialised.", (short)EnumErrLevel.CRITICAL);
                return;
            }


            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMktAnalysisOILosers_Click()",
                    " m_nLoginStatus Failed.", (short)EnumErrLevel.CRITICAL);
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

            if (!m_MenuItemMktAnalysisOILosers.Enabled)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmCommodityTopGainers l_objFrmCommodityTopLosers = new CFrmCommodityTopGainers();
            l_objFrmCommodityTopLosers.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(l_objFrmCommodityTopLosers);
            l_objFrmCommodityTopLosers.IndexName = "Commodity Top Losers in OI";

            l_objFrmCommodityTopLosers.MdiParent = this;
            l_objFrmCommodityTopLosers.Show();
        }

        /// <summary>
        /// Opens the derivative trends window. This gate checks only that the Derivatives menu is
        /// enabled, not that it is visible, and then runs the item and window-limit checks.
        /// </summary>
        private void m_MenuItemDERVTrendsToolStrip_Click(object sender, EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDERVTrendsToolStrip_Click()",
                    " Application not initialised.", (short)EnumErrLevel.CRITICAL);
                return;
            }


            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDERVTrendsToolStrip_Click()",
                    " m_nLoginStatus Failed.", (short)EnumErrLevel.CRITICAL);
                return;
            }

            if (!m_MenuItemDerivatives.Enabled)
            {
                return;
            }

            if (!m_MenuItemDERVTrendsToolStrip.Enabled)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmDerivativesTrends l_objFrmDerivativeTrends = new CFrmDerivativesTrends();
            l_objFrmDerivativeTrends.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(l_objFrmDerivativeTrends);

            // Besides the common UI events, the trends form gets lookups for GarnoTec names and
            // for NSE and MCXSE index names. These are served by handlers named for the filtered
            // market watch.
            l_objFrmDerivativeTrends.m_eventGetGarnoTecNames +=
                new CFrmDerivativesTrends.m_objGetGarnoTecNames
                    (m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);

            l_objFrmDerivativeTrends.m_eventGetNSEIndexNames +=
                new CFrmDerivativesTrends.m_objGetNSEIndexNames
                    (m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);

            l_objFrmDerivativeTrends.m_eventGetMCXSEIndexNames +=
                new CFrmDerivativesTrends.m_objGetMCXSEIndexNames
                    (m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);

            // Portfolio-profile requests from the trends form go to
            // l_objFrmDerivativeTrends_m_eventApplyPorfolioProfile. The subscription is made once,
            // when the window is created.
            l_objFrmDerivativeTrends.m_eventApplyPorfolioProfile +=
                new CFrmDerivativesTrends.ApplyPortfolioProfile
                    (l_objFrmDerivativeTrends_m_eventApplyPorfolioProfile);
                

            l_objFrmDerivativeTrends.MdiParent = this;
            l_objFrmDerivativeTrends.Show();
        }

        private ToolStripMenuItem m_MenuItemDERVTrendsToolStrip;

        /// <summary>
        /// Opens the commodity trends window with the same Commodities-only gate as the derivative
        /// trends handler. Beyond AttachUIFormEvents, it wires no extra lookup events.
        /// </summary>
        private void m_MenuItemCommodityTrendsToolStrip_Click(object sender, EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDERVTrendsToolStrip_Click()",
                    " Application not initialised.", (short)EnumErrLevel.CRITICAL);
                return;
            }


            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDERVTrendsToolStrip_Click()",
                    " m_nLoginStatus Failed.", (short)EnumErrLevel.CRITICAL);
                return;
            }

            if (!m_MenuItemCommodities.Enabled)
            {
                return;
            }

            if (!m_MenuItemCommodityTrendsToolStrip.Enabled)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmCommodityTrends l_objFrmCommodityTrends = new CFrmCommodityTrends();
            
            l_objFrmCommodityTrends.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(l_objFrmCommodityTrends);
            l_objFrmCommodityTrends.MdiParent = this;
            l_objFrmCommodityTrends.Show();
        }



        #endregion Derivatives

        #region News


        /// <summary>
        /// Opens a filtered news window with NewsSource "TickerNews". Its enablement check uses
        /// m_MenuItemTickerwireAndProfiled rather than a menu field of its own.
        /// </summary>
        private void newsGridViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTickerWireNews_Click()",
                    " Application not initialised.", (short)EnumErrLevel.CRITICAL);
                return;
            }


            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTickerWireNews_Click()",
                    " m_nLoginStatus Failed.", (short)EnumErrLevel.CRITICAL);
                return;
            }

            if (!m_MenuItemNews.Visible)
            {
                return;
            }

            if (!m_MenuItemNews.Enabled)
            {
                return;
            }

            if (!m_MenuItemTickerwireAndProfiled.Enabled)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // Both news handlers pass the same logon response field and predefined filter data set
            // field into the constructor.
            CFrmFilteredNewsBuzz l_objFrmFilteredNewsBuzz = new CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);

            // Incoming messages fan out through m_objMasterDelegateToPumpData. The first window
            // opened becomes its only target, and each later window's ProcessMessage is appended,
            // so invoking it calls every registered window in opening order. Example: open a
            // ticker news window, then a BSE news window; one invocation runs the ticker window's
            // ProcessMessage first and the BSE window's second.
            if (null == m_objMasterDelegateToPumpData)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData
                    (l_objFrmFilteredNewsBuzz.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData l_objDelegateToPumpData = new m_objDelegateToPumpData
                    (l_objFrmFilteredNewsBuzz.ProcessMessage);
                m_objMasterDelegateToPumpData += l_objDelegateToPumpData;
            }

            // NewsSource is set before the window's events are attached and before it is shown.
            // This value separates ticker-wire news from the BSE news window built by the other
            // handler.
            l_objFrmFilteredNewsBuzz.NewsSource = "TickerNews";
            l_objFrmFilteredNewsBuzz.MdiParent = this;

            // The data-set delegate follows the same null-then-append pattern, so each news window
            // receives both single messages and whole data sets.
            if (null == m_objNewsDelegateToPumpDataSetEvent)
            {
                m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet
                    (l_objFrmFilteredNewsBuzz.OnlineDataSet);
            }
            else
            {
                m_objNewsDelegateToPumpDataSet l_objDelegateToPumpDataSet = new m_objNewsDelegateToPumpDataSet
                    (l_objFrmFilteredNewsBuzz.OnlineDataSet);
                m_objNewsDelegateToPumpDataSetEvent += l_objDelegateToPumpDataSet;
            
            }

            // Events are attached before Show, so anything the form raises while loading already
            // reaches this form's handlers.
            AttachNewsEvents(l_objFrmFilteredNewsBuzz);
            
            l_objFrmFilteredNewsBuzz.Show();
        }

        /// <summary>
        /// Subscribes the main form to one news window's events. Both news handlers call it, so
        /// ticker and BSE windows get identical wiring, and each call adds a fresh set of
        /// subscriptions to the given window only.
        /// </summary>
        private void AttachNewsEvents(CFrmFilteredNewsBuzz f_objFrmFilteredNewsBuzz)
        {
            // FormClosed is the only standard Form event subscribed here; every other subscription
            // below is one of the news window's own events.
            f_objFrmFilteredNewsBuzz.FormClosed += new FormClosedEventHandler
                (f_objFrmFilteredNewsBuzz_FormClosed);
            f_objFrmFilteredNewsBuzz.GetNewsserviceDataEvent += new CFrmFilteredNewsBuzz.GetNewsserviceData
                    (GetMessageFromNewsService);

            f_objFrmFilteredNewsBuzz.m_eventNewsFilterManager += new CFrmFilteredNewsBuzz.
                m_objNewsFilterManager(f_objFrmFilteredNewsBuzz_m_eventNewsFilterManager);

            f_objFrmFilteredNewsBuzz.m_eventNewsDetail += new CFrmFilteredNewsBuzz.m_objNewsDetail(f_objFrmFilteredNewsBuzz_m_eventNewsDetail);

            f_objFrmFilteredNewsBuzz.m_eventNewsSelectFieldProcess +=
            new CFrmFilteredNewsBuzz.m_objNewsSelectFieldProcess(f_objFrmFilteredNewsBuzz_m_eventNewsSelectFieldProcess);

            // Floating, unfloating, maximising, workspace saving and z-order changes go to the
            // main form's general window handlers. The z-order handlers are the same ones the
            // company search window uses.
            f_objFrmFilteredNewsBuzz.m_eventFloatWindow += new CFrmFilteredNewsBuzz.m_objFloatWindow
                (GeneralWindow_MDIChildrenFloatedEvent);
            f_objFrmFilteredNewsBuzz.m_eventUnFloatWindow += new CFrmFilteredNewsBuzz.m_objUnFloatWindow
                (GeneralWindow_MDIChildrenUnFloatedEvent);
            f_objFrmFilteredNewsBuzz.MaximizeWindowEvent += new TickerPlant_UI.frmUIBase.MaximizeWindow
                (ControlWindowSize);
            f_objFrmFilteredNewsBuzz.m_eventProcessMenuItemSaveWorkSpace += new CFrmFilteredNewsBuzz.
                m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);

            f_objFrmFilteredNewsBuzz.m_eventProcessMenutItemWindow += new CFrmFilteredNewsBuzz.
                m_objProcessMenuItemWindow(f_objFrmFilteredNewsBuzz_m_eventProcessMenutItemWindow);
            f_objFrmFilteredNewsBuzz.SetVisualSettingsEvent += new CFrmFilteredNewsBuzz.
                SetVisualSettings(f_objFrmFilteredNewsBuzz_SetVisualSettingsEvent);

            f_objFrmFilteredNewsBuzz.m_eventNewsFilterTab += new CFrmFilteredNewsBuzz.
                m_objNewsFilterTab(f_objFrmFilteredNewsBuzz_m_eventNewsFilterTab);

            f_objFrmFilteredNewsBuzz.m_eventOnZOrderChangeOnActivate += new CFrmFilteredNewsBuzz.m_objZOrderChangeOnActivate(AddOrUpdateMdiChildrenZOrderHash);

            f_objFrmFilteredNewsBuzz.m_eventOnZOrderChangeOnClose += new CFrmFilteredNewsBuzz.m_objZOrderChangeOnClose(GeneralWindow_MDIChildrenZOrderChangeEvent);

            // Subscribe and unsubscribe requests come in pairs for four feeds: TP news, TP
            // contents news, DJ news and CMOTS news. Each request is forwarded to its own add or
            // delete method aimed at the infofeed server.
            f_objFrmFilteredNewsBuzz.SendTPNewsBCastRequestEvnt += new CFrmFilteredNewsBuzz.SendTPNewsBCastRequest
               (SendTPNewsAddRequestToInfofeedServer);

            f_objFrmFilteredNewsBuzz.SendTPNewsDelBCastRequestEvnt += new CFrmFilteredNewsBuzz.SendTPNewsDelBCastRequest
               (SendTPNewsDelRequestToInfofeedServer);

            f_objFrmFilteredNewsBuzz.SendTPContentsNewsBCastRequestEvnt += new CFrmFilteredNewsBuzz.SendTPContentsNewsBCastRequest
               (SendTPContentsNewsAddRequestToInfofeedServer);

            f_objFrmFilteredNewsBuzz.SendTPContentsNewsDelBCastRequestEvnt += new CFrmFilteredNewsBuzz.SendTPContentsNewsDelBCastRequest
               (SendTPContentsNewsDelRequestToInfofeedServer);

            f_objFrmFilteredNewsBuzz.SendDJNewsBCastRequestEvnt += new CFrmFilteredNewsBuzz.SendDJNewsBCastRequest
               (SendDJNewsAddRequestToInfofeedServer);

            f_objFrmFilteredNewsBuzz.SendDJNewsDelBCastRequestEvnt += new CFrmFilteredNewsBuzz.SendDJNewsDelBCastRequest
               (SendDJNewsDelRequestToInfofeedServer);

            f_objFrmFilteredNewsBuzz.SendCMOTSNewsBCastRequestEvnt += new CFrmFilteredNewsBuzz.SendCMOTSNewsBCastRequest(SendCMOTSNewsAddRequestToInfofeedServer);

            f_objFrmFilteredNewsBuzz.SendCMOTSNewsDelBCastRequestEvnt += new CFrmFilteredNewsBuzz.SendCMOTSNewsDelBCastRequest(SendCMOTSNewsDelRequestToInfofeedServer);
            
            // Lets the window pull the current live news data set on demand. This is in addition
            // to the data sets pushed to it through m_objNewsDelegateToPumpDataSetEvent.
            f_objFrmFilteredNewsBuzz.GetLatestNewsDataSetEvent += new CFrmFilteredNewsBuzz.
                GetLatestNewsDataSet(GetLiveNewsDataSet);

            // Cut and copy go to the form-wide clipboard methods, which pair with the PasteObject
            // menu handler.
            f_objFrmFilteredNewsBuzz.m_eventCutObject += new CFrmFilteredNewsBuzz.m_objCutObject(CutObject);
            f_objFrmFilteredNewsBuzz.m_eventCopyObject += new CFrmFilteredNewsBuzz.m_objCopyObject(CopyObject);

            f_objFrmFilteredNewsBuzz.m_eventReadFromHashTable += new CFrmFilteredNewsBuzz.m_objReadFromHashTable(f_objFrmFilteredNewsBuzz_m_eventReadFromHashTable);

            f_objFrmFilteredNewsBuzz.m_eventWriteFromHashTable += new CFrmFilteredNewsBuzz.m_objWriteFromHashTable(f_objFrmFilteredNewsBuzz_m_eventWriteFromHashTable);

            // Chart, quote, time-and-sales and market-watch export requests raised from a news
            // item are passed to the main form's methods for those views.
            f_objFrmFilteredNewsBuzz.m_eventApplyChart += new CFrmFilteredNewsBuzz.m_objApplyChart
                (ApplyChart);

            f_objFrmFilteredNewsBuzz.m_eventApplygetQuote += new CFrmFilteredNewsBuzz.m_objApplyGetQuote
                (GetGetQuote);

            // Three lookups resolve an FT code into details: one general lookup and one each for
            // NSE and MCXSE.
            f_objFrmFilteredNewsBuzz.m_eventGetDetailFromFTCode += new
            CFrmFilteredNewsBuzz.GetDetailFromFTCode(m_objNewsBuzzDetail_m_eventGetDetailFromFTCode);

            f_objFrmFilteredNewsBuzz.m_eventGetDetailFromFTCodeForNSE += new
            CFrmFilteredNewsBuzz.GetDetailFromFTCodeForNSE(m_objNewsBuzzDetail_m_eventGetDetailFromFTCodeForNSE);

            f_objFrmFilteredNewsBuzz.m_eventGetDetailFromFTCodeForMCXSE += new
            CFrmFilteredNewsBuzz.GetDetailFromFTCodeForMCXSE(m_objNewsBuzzDetail_m_eventGetDetailFromFTCodeForMCXSE);

            f_objFrmFilteredNewsBuzz.m_eventApplyTimeAndSales += new CFrmFilteredNewsBuzz.
                m_objApplyTimeAndSales(GetTimeAndSales);

            f_objFrmFilteredNewsBuzz.m_eventExportToMarketWatch+=new CFrmFilteredNewsBuzz.m_objExportToMarketWatch(ExportToMarketWatch);

            // Corporate information requests reuse the company-profile handler named for the
            // market watch.
            f_objFrmFilteredNewsBuzz.m_eventGetCorporateInfo += new CFrmFilteredNewsBuzz.m_objGetCorporateInfo(f_objfrmMarketWatch_m_objEventCompanyProfileProcessFromMarketWatch);

            f_objFrmFilteredNewsBuzz.m_eventGetNSEDetail += new CFrmFilteredNewsBuzz.GetNSEDetail(f_objFrmFilteredNewsBuzz_m_eventGetNSEDetail);

            f_objFrmFilteredNewsBuzz.m_eventGetMCXSEDetail += new CFrmFilteredNewsBuzz.GetMCXSEDetail(f_objFrmFilteredNewsBuzz_m_eventGetMCXSEDetail);

            f_objFrmFilteredNewsBuzz.m_eventGetCompanyName += new CFrmFilteredNewsBuzz.GetCompanyName(f_objFrmFilteredNewsBuzz_m_eventGetCompanyName);
            
            f_objFrmFilteredNewsBuzz.m_eventCalenderProcess += new CFrmFilteredNewsBuzz.m_objCalenderProcess(f_objFrmFilteredNewsBuzz_m_eventCalenderProcess);

            f_objFrmFilteredNewsBuzz.m_eventGetProxyRegistryValues += new CFrmFilteredNewsBuzz.m_objGetProxyRegistryValues
                (GetProxyRegistryValues);

            f_objFrmFilteredNewsBuzz.m_objEventGetTopNewsFromDeatilWindow += new CFrmFilteredNewsBuzz.m_objGetTopNewsFromDeatilWindow(GetTopNewsFromDeatilWindow);

            // The main form handles sending news mail, supplies the attachment file list, and
            // answers whether mail may be sent.
            f_objFrmFilteredNewsBuzz.m_eventSendNewsMail += new CFrmFilteredNewsBuzz.m_objSendNewsMail
                (CallMailSenderMethod);

            f_objFrmFilteredNewsBuzz.m_eventNewsAttachmentFileList += new CFrmFilteredNewsBuzz.m_objNewsAttachmentFileNameList
                (NewsAttachmentFileList);

            f_objFrmFilteredNewsBuzz.m_eventIsSendMail += new CFrmFilteredNewsBuzz.m_objIsSendMail
                (IsSendMail);
        }

        private void f_objFrmFilteredNewsBuzz_m_eventNewsSelectFieldProcess(object f_objNewsBuzz, CUIColumnInfo f_objColumnInfo, string f_strFilterName)
        {
               
        }

        #endregion news

        #region Corporate Information
        private ToolStripMenuItem m_MenuItemCreditRatingToolStrip;

        /// <summary>
        /// Opens the credit rating window. Its gate checks only the enablement of the Corporate
        /// Info menu and of this item, plus the window limit.
        /// </summary>
        private void m_MenuItemCreditRatingToolStrip_Click(object sender, EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCreditRatingToolStrip_Click()",
                    " Application not initialised.", (short)EnumErrLevel.CRITICAL);
                return;
            }


            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCreditRatingToolStrip_Click()",
                    " m_nLoginStatus Failed.", (short)EnumErrLevel.CRITICAL);
                return;
            }

            if (!m_MenuItemCorporateInfo.Enabled)
            {
                return;
            }

            if (!m_MenuItemCreditRatingToolStrip.Enabled)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);
            CFrmCreditRating l_objFrmCreditRating = new CFrmCreditRating();

            // The credit rating form gets timestamps through the IST timestamp handler. It also
            // asks the main form to open the company search window, which is built in
            // m_objFrmCreditRating_GetCompanySearchWindow.
            l_objFrmCreditRating.m_eventGetTimeStamp += new CFrmCreditRating.m_objGetTimeStamp(m_objform_m_eventGetISTTimeStamp);

            l_objFrmCreditRating.m_objEventCompSearchWindow += new CFrmCreditRating.m_objDelegateCompSearchWindow
               (m_objFrmCreditRating_GetCompanySearchWindow);

            l_objFrmCreditRating.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(l_objFrmCreditRating);

            l_objFrmCreditRating.MdiParent = this;
            l_objFrmCreditRating.Show();

        }

        /// <summary>
        /// Opens the company search window for the given credit rating form.
        /// </summary>
        private void m_objFrmCreditRating_GetCompanySearchWindow(CFrmCreditRating l_objCreditRating)
        {
            // The search window receives the calling credit rating form in its constructor.
            CFrmCompanySearchWindow l_objCompanySearch = new CFrmCompanySearchWindow(l_objCreditRating);
            l_objCompanySearch.StartPosition = FormStartPosition.CenterScreen;
            l_objCompanySearch.m_objEventCompInfoSearch += new CFrmCompanySearchWindow.m_objDelegateCompInfoSearch
                (m_objFrmCompanySearch_m_objEventCompInfoSearch);
            l_objCompanySearch.m_objEventCompanyProfileProcess += new CFrmCompanySearchWindow.
                m_objDelegateCompanyProfileProcess(m_objFrmCompanySearchWindow_m_objEventCompanyProfileProcess);

            // Picture changes and z-order changes feed the same MDI z-order handlers that news
            // windows use.
            l_objCompanySearch.OnUIPictureChangeEvent += new CFrmCompanySearchWindow.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
            l_objCompanySearch.MDIChildrenZOrderChangeEvent += new CFrmCompanySearchWindow.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);

            AttachUIFormEvents(l_objCompanySearch);

            // TopMost plus ShowDialog keeps the search window on top and blocks this method until
            // the user closes it. A form shown with ShowDialog is not disposed when it closes, so
            // Dispose is called explicitly once ShowDialog returns.
            l_objCompanySearch.TopMost = true;
            l_objCompanySearch.ShowDialog();
            l_objCompanySearch.Dispose();

        }

        #endregion Corporate Information


        private ToolStripMenuItem m_MenuItemBSENews;

        /// <summary>
        /// Opens a filtered news window with NewsSource "BSE". It follows the ticker news handler
        /// step for step, except that it checks m_MenuItemBSENews and also sets IndexName.
        /// </summary>
        private void m_ToolStripMenuItemBSENews_Click(object sender, EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemBSENews_Click()",
                    " Application not initialised.", (short)EnumErrLevel.CRITICAL);
                return;
            }


            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemBSENews_Click()",
                    " m_nLoginStatus Failed.", (short)EnumErrLevel.CRITICAL);
                return;
            }

            if (!m_MenuItemNews.Visible)
            {
                return;
            }

            if (!m_MenuItemNews.Enabled)
            {
                return;
            }

            if (!m_MenuItemBSENews.Enabled)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmFilteredNewsBuzz l_objFrmFilteredNewsBuzz = new CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);
            l_objFrmFilteredNewsBuzz.IndexName = "FrmFilterNewsBuzz";

            // The window is registered the same way as the ticker news window, so BSE and ticker
            // windows share one message fan-out and one data-set fan-out.
            if (null == m_objMasterDelegateToPumpData)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData
                    (l_objFrmFilteredNewsBuzz.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData l_objDelegateToPumpData = new m_objDelegateToPumpData
                    (l_objFrmFilteredNewsBuzz.ProcessMessage);
                m_objMasterDelegateToPumpData += l_objDelegateToPumpData;
            }

            l_objFrmFilteredNewsBuzz.NewsSource = "BSE";
            l_objFrmFilteredNewsBuzz.MdiParent = this;

            if (null == m_objNewsDelegateToPumpDataSetEvent)
            {
                m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet
                    (l_objFrmFilteredNewsBuzz.OnlineDataSet);
            }
            else
            {
                m_objNewsDelegateToPumpDataSet l_objDelegateToPumpDataSet = new m_objNewsDelegateToPumpDataSet
                    (l_objFrmFilteredNewsBuzz.OnlineDataSet);
                m_objNewsDelegateToPumpDataSetEvent += l_objDelegateToPumpDataSet;
            }

            AttachNewsEvents(l_objFrmFilteredNewsBuzz);
            
            l_objFrmFilteredNewsBuzz.Show();
        }


        #region Message Pump Data
        /// <summary>
        /// Loads the bulk deal portfolio instead of building a form here. Unlike the other
        /// handlers, the initialisation check runs before the repaint, the gate uses the Market
        /// menu, and failed checks return without logging.
        /// </summary>
        private void m_MenuItemBulkDealPortFolio_Click(object sender, EventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                return;
            }

            this.Refresh();

            if (0 == m_nLoginStatus)
            {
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

            String l_strPortfolioWindowName = "Bulk Deal";
            // m_nBulkDeal is reset to zero before LoadPortfolio runs.
            m_nBulkDeal = 0;

            // LoadPortfolio receives an empty first argument, zero and the window name "Bulk
            // Deal". A -1 result is logged as critical and nothing further is done.
            if (-1 == LoadPortfolio("", 0,l_strPortfolioWindowName))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemBulkDealPortFolio_Click()",
                    " LoadPortfolio() Failed.", (short)EnumErrLevel.CRITICAL);
            }
        }

        #endregion Message Pump Data
    }
}
