/*
 * Menu handlers on the main MDI window that open report, news, analysis and FAQ windows. Most
 * handlers run the same chain of early returns: the initialised flag, the login status, the
 * visible or enabled state of the parent menu and the item, then CheckMaxWindowsLimitInWorkSheet.
 * Only after all of these pass is the window built, centred, wired to this form's handlers through
 * AttachUIFormEvents and its own events, made an MDI child and shown. The LME cash price, LME
 * summary and CMOTS news handlers also append the new window's ProcessMessage to a shared
 * multicast delegate field, so one call on that field feeds every such window that is open. The
 * FAQ window is kept as a single instance in a field.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Configuration.Install;
using System.Xml.Serialization;
using TickerPlant_Common;
using TickerPlant_UI;
using DalvaRix;
using SelveLor; 
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;//! India Forex
using TickerPlant_INTL_FOREX;//! INTL Forex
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
using NorviNor;			//* for world news
using VelviNor;			// VelviNorSoftware
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TordaVia;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using System.Security.Principal;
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
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens an LME cash price report. A failed guard ends the click with at most a log line.
		/// No exception handler wraps this method, so an error while building the form propagates
		/// to the WinForms event dispatch.
		/// </summary>
		private void m_MenuItemLMECashPriceReport_Click(object sender, System.EventArgs e)
		{
			// Refresh repaints this form immediately, before any of the checks run.
			Refresh();
			// A zero flag means start-up has not completed, so the click is logged at low severity
			// and dropped.
			if( m_nAppInitialised == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMECashPriceReport_Click()", " Application not initialised.", (short) eERROR.eLOW );
				return;
			}

			if( m_nLoginStatus == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMECashPriceReport_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
				return;
			}
			
			// The click is honoured only while the Commodities menu is visible and enabled and the
			// item itself is enabled. A click routed here while any of these is off opens nothing.
			if( m_MenuItemCommodities.Visible == false )
				return;

			if( m_MenuItemCommodities.Enabled == false )
				return;

			if( m_MenuItemLMECashPriceReport.Enabled == false )
				return;

			// A return of -1 means the worksheet already holds as many windows as allowed, and no
			// form is created.
			if( CheckMaxWindowsLimitInWorkSheet() == -1 )
				return;

			// Column profile is switched off only after every guard has passed, so a refused click
			// leaves it unchanged.
			EnableColumnProfile(false);

			CFrmLMECashPriceReport l_objFrmCommodityLMECashPriceReport = new CFrmLMECashPriceReport();

			// Live LME cash price data is pushed through this one multicast field. The first
			// report opened becomes the whole delegate, and each later report is appended. With
			// two reports open, one invocation calls the first report's ProcessMessage and then
			// the second's.
			if(m_objMasterDelegateToPumpDataToLMECashPriceeReportEvnt == null)
			{
				m_objMasterDelegateToPumpDataToLMECashPriceeReportEvnt = 
					new m_objDelegateToPumpDataToLMECashPriceReport(l_objFrmCommodityLMECashPriceReport.ProcessMessage);
			}
			else 
			{
				m_objDelegateToPumpDataToLMECashPriceReport l_objTempDelegate = 
					new m_objDelegateToPumpDataToLMECashPriceReport(l_objFrmCommodityLMECashPriceReport.ProcessMessage);
				m_objMasterDelegateToPumpDataToLMECashPriceeReportEvnt += l_objTempDelegate;
			}
		
			l_objFrmCommodityLMECashPriceReport.StartPosition = FormStartPosition.CenterScreen;

            // The report asks this form for a time stamp through this event.
            l_objFrmCommodityLMECashPriceReport.m_eventGetTimeStamp += new TickerPlant_UI.CFrmLMECashPriceReport.m_objGetTimeStamp(l_objFrmCommodityLMECashPriceReport_m_eventGetTimeStamp);            

			AttachUIFormEvents(l_objFrmCommodityLMECashPriceReport);
			// the LME symbols of a portfolio, as the other LME reports ask them (CMDITerminalApp.CommodityLMEAndCorporateMenus.cs)
			l_objFrmCommodityLMECashPriceReport.m_eventGetLMESymbol += new TickerPlant_UI.CFrmLMECashPriceReport.m_objGetLMESymbolForMarketDepth(m_objFrmMarketDepth_m_eventLMEGetSymbol);
			l_objFrmCommodityLMECashPriceReport.IndexName				= "LME Report - Cash Price"; //! For Saving Window Position

			
			// The report raises these events to have this form send or withdraw its broadcast
			// subscription with the Infofeed server. It also uses them to fetch the cash price
			// record through GetLMECashPriceBCastRecord.
			l_objFrmCommodityLMECashPriceReport.SendEventBCastRequestEvnt += new TickerPlant_UI.CFrmLMECashPriceReport.SendEventBCastRequest(SendLMECashPriceReportBCastToInfofeedServer);
			l_objFrmCommodityLMECashPriceReport.SendEventDelBCastRequestEvnt += new TickerPlant_UI.CFrmLMECashPriceReport.SendEventDelBCastRequest(SendLMECashPriceReportDelBCastToInfofeedServer);
			l_objFrmCommodityLMECashPriceReport.GetLMECashPriceBCastRequestEvnt += new TickerPlant_UI.CFrmLMECashPriceReport.GetLMECashPriceBCastRequest(GetLMECashPriceBCastRecord);

			// MdiParent is set before Show, so the report opens inside this window as an MDI
			// child. All handlers are attached before Show, so any request the report raises while
			// loading already finds them.
			l_objFrmCommodityLMECashPriceReport.MdiParent = this;
			l_objFrmCommodityLMECashPriceReport.Show();
		}
		
		
		/// <summary>
		/// Opens the LME prompt dates report. Unlike the cash price handler, it checks no menu
		/// state. Any exception is caught and logged at low severity rather than propagated.
		/// </summary>
		private void m_MenuItemPromptDatesReports_Click(object sender, System.EventArgs e)
		{
			try
			{
				Refresh();
				if( m_nAppInitialised == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemPromptDatesReports_Click()", " Application not initialised.", (short) eERROR.eLOW );
					return;
				}

				if( m_nLoginStatus == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemPromptDatesReports_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
					return;
				}

				if( CheckMaxWindowsLimitInWorkSheet() == -1 )
					return;

				CFrmLMEReportPromptDates l_objLMEPromptDates = new CFrmLMEReportPromptDates();
				l_objLMEPromptDates.StartPosition = FormStartPosition.CenterScreen;
				AttachUIFormEvents(l_objLMEPromptDates);
				// Symbol names reach this report through
				// l_objLMEPromptDates_m_eventFillLMESymbolName, not the market depth symbol
				// handler that the cash price and summary reports use.
				l_objLMEPromptDates.m_eventGetLMESymbol += new CFrmLMEReportPromptDates.m_objGetLMESymbolForMarketDepth(l_objLMEPromptDates_m_eventFillLMESymbolName);	
				l_objLMEPromptDates.MdiParent = this;
				l_objLMEPromptDates.Show();

			}
			catch( System.Exception l_excError )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemPromptDatesReports_Click()", " ShowLoginWindow " + l_excError.Message, (short) eERROR.eLOW );

			}
		}

		private void m_ToolStripMenuItemPreMarketStatistic_Click()
		{
		}


		/// <summary>
		/// Opens an LME summary report through the same guard chain as the cash price report,
		/// including the check on the cash price menu item. The report is registered on the
		/// separate summary data delegate.
		/// </summary>
		private void sToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Refresh();
			if( m_nAppInitialised == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMECashPriceReport_Click()", " Application not initialised.", (short) eERROR.eLOW );
				return;
			}

			if( m_nLoginStatus == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMECashPriceReport_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
				return;
			}
			
			if( m_MenuItemCommodities.Visible == false )
				return;

			if( m_MenuItemCommodities.Enabled == false )
				return;

			if( m_MenuItemLMECashPriceReport.Enabled == false )
				return;

			if( CheckMaxWindowsLimitInWorkSheet() == -1 )
				return;

			EnableColumnProfile(false);

			CFrmLMESummaryReport l_objFrmCommodityLMECashPriceReport = new CFrmLMESummaryReport();

			// This uses the same assign-then-append pattern as for cash price reports, but on the
			// summary field. Summary and cash price windows therefore receive data through
			// different delegates.
			if(m_objMasterDelegateToPumpDataToLMESummaryReportEvnt == null)
			{
				m_objMasterDelegateToPumpDataToLMESummaryReportEvnt = 
					new m_objDelegateToPumpDataToLMESummaryReport(l_objFrmCommodityLMECashPriceReport.ProcessMessage);
			}
			else 
			{
				m_objDelegateToPumpDataToLMESummaryReport l_objTempDelegate = 
					new m_objDelegateToPumpDataToLMESummaryReport(l_objFrmCommodityLMECashPriceReport.ProcessMessage);
				m_objMasterDelegateToPumpDataToLMESummaryReportEvnt += l_objTempDelegate;
			}
		
			l_objFrmCommodityLMECashPriceReport.StartPosition = FormStartPosition.CenterScreen;


            l_objFrmCommodityLMECashPriceReport.m_eventGetTimeStamp += new TickerPlant_UI.CFrmLMESummaryReport.m_objGetTimeStamp(l_objFrmCommodityLMECashPriceReport_m_eventGetTimeStamp);            

			AttachUIFormEvents(l_objFrmCommodityLMECashPriceReport);
			l_objFrmCommodityLMECashPriceReport.m_eventGetLMESymbol += new TickerPlant_UI.CFrmLMESummaryReport.m_objGetLMESymbolForMarketDepth(m_objFrmMarketDepth_m_eventLMEGetSymbol);
			l_objFrmCommodityLMECashPriceReport.IndexName				= "LME Report - Summary"; //! For Saving Window Position

			
			// The summary report uses the same subscribe and record handlers as the cash price
			// report. It withdraws its subscription through
			// SendLMESummaryReportDelBCastToInfofeedServer.
			l_objFrmCommodityLMECashPriceReport.SendEventBCastRequestEvnt += new TickerPlant_UI.CFrmLMESummaryReport.SendEventBCastRequest(SendLMECashPriceReportBCastToInfofeedServer);
			l_objFrmCommodityLMECashPriceReport.SendEventDelBCastRequestEvnt += new TickerPlant_UI.CFrmLMESummaryReport.SendEventDelBCastRequest(SendLMESummaryReportDelBCastToInfofeedServer);
			l_objFrmCommodityLMECashPriceReport.GetLMECashPriceBCastRequestEvnt += new TickerPlant_UI.CFrmLMESummaryReport.GetLMECashPriceBCastRequest(GetLMECashPriceBCastRecord);

			l_objFrmCommodityLMECashPriceReport.MdiParent = this;
			l_objFrmCommodityLMECashPriceReport.Show();
		}

		/// <summary>
		/// Opens an option strategy window once the option strategy item is enabled. Here MdiParent
		/// is set before the events are wired, and Show still comes last.
		/// </summary>
		private void m_MenuItemOptionStrategy_Click(object sender, System.EventArgs e)
		{
			try
			{
				Refresh();
				if( m_nAppInitialised == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemOptionStrategy_Click()", " Application not initialised.", (short) eERROR.eLOW );
					return;
				}

				if( m_nLoginStatus == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemOptionStrategy_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
					return;
				}

				if( m_MenuItemOptionStrategy.Enabled == false )
					return;

				if( CheckMaxWindowsLimitInWorkSheet() == -1 )
					return;

				CFrmOptionStrategy l_objOptionStrategy = new CFrmOptionStrategy();

				l_objOptionStrategy.StartPosition = FormStartPosition.CenterScreen;
				l_objOptionStrategy.MdiParent = this;
				// The window asks this form for strategy details through this event.
				l_objOptionStrategy.GetEventStrategyDetailsEvnt += new CFrmOptionStrategy.GetEventStrategyDetails(l_objFrmOptionStrategy_GetEventStrategyDetailsEvnt);

				AttachUIFormEvents(l_objOptionStrategy);
				l_objOptionStrategy.Show();

			}
			catch( System.Exception l_excError )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemOptionStrategy_Click()", " " + l_excError.Message, (short) eERROR.eLOW );
			}
		}

		/// <summary>
		/// Opens the debt market spread analysis. It requires the Debt Money menu to be visible and
		/// enabled and its spread analysis item to be enabled.
		/// </summary>
		private void m_MenuItemDebtMoneySpreadAnalysis_Click(object sender, System.EventArgs e)
		{
			
			Refresh();
			if( m_nAppInitialised == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneySpreadAnalysis_Click()", " Application not initialised.", (short) eERROR.eLOW );
				return;
			}

			if( m_nLoginStatus == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneySpreadAnalysis_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
				return;
			}

			if( m_MenuItemDebtMoney.Visible == false )
				return;

			if( m_MenuItemDebtMoney.Enabled == false )
				return;

			if( m_MenuItemDebtMoneySpreadAnalysis.Enabled == false )
				return;

			if( CheckMaxWindowsLimitInWorkSheet() == -1 )
				return;

            DalvaRix.CFrmDebtMoneySpreadAnalysis l_objDebtMktSpreadAnalysis = new DalvaRix.CFrmDebtMoneySpreadAnalysis();


			l_objDebtMktSpreadAnalysis.StartPosition = FormStartPosition.CenterScreen;
			AttachUIFormEvents(l_objDebtMktSpreadAnalysis);
			// Portfolio profiles are applied through the handler named for the daily price trend
			// window, so both windows share that handler.
			l_objDebtMktSpreadAnalysis.m_eventApplyPorfolioProfile += new DalvaRix.CFrmDebtMoneySpreadAnalysis.ApplyPortfolioProfile(l_objFrmDailyPriceTrend_m_eventApplyPorfolioProfile);
			l_objDebtMktSpreadAnalysis.MdiParent = this;
			l_objDebtMktSpreadAnalysis.Show();
		}

		/// <summary>
		/// Opens the filtered news window for CMOTS news. It requires the News menu to be visible
		/// and enabled and the CMOTS item to be enabled.
		/// </summary>
		private void m_MenuItemCMOTSNews_Click(object sender, System.EventArgs e)
		{
			Refresh();
			if( m_nAppInitialised == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCMOTSNews_Click()", " Application not initialised.", (short) eERROR.eLOW );
				return;
			}

			if( m_nLoginStatus == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCMOTSNews_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
				return;
			}

			if( m_MenuItemNews.Visible == false )
				return;

			if( m_MenuItemNews.Enabled == false )
				return;

			if( m_MenuItemCMOTSNews.Enabled == false )
				return;

			if( CheckMaxWindowsLimitInWorkSheet() == -1 )
				return;

			EnableColumnProfile(false);

            // The window is built from the login response and the predefined filter data set this
            // form holds at the moment of the click.
            NorviNor.CFrmFilteredNewsBuzz l_objFrmWorldNews = new NorviNor.CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);
			l_objFrmWorldNews.IndexName			= "FrmFilterNewsBuzz";
			// The news window joins two multicast fields: the general message delegate, which
			// carries live messages, and the news data set delegate, which carries OnlineDataSet
			// updates. Each field is assigned on first use and appended to afterwards, so every
			// open news window receives each update.
			if(m_objMasterDelegateToPumpData == null)
			{
				m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmWorldNews.ProcessMessage);
			}
			else 
			{
				m_objDelegateToPumpData l_objTempDelegate = new m_objDelegateToPumpData(l_objFrmWorldNews.ProcessMessage);
				m_objMasterDelegateToPumpData += l_objTempDelegate;
			}
			// This source string selects CMOTS within the shared filtered news window class.
			l_objFrmWorldNews.NewsSource = "CMOTS";
			l_objFrmWorldNews.MdiParent			= this;
			
			if(m_objNewsDelegateToPumpDataSetEvent == null)
			{
				m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrmWorldNews.OnlineDataSet);
			}
			else
			{
				m_objNewsDelegateToPumpDataSet l_objTempDelegate = new m_objNewsDelegateToPumpDataSet(l_objFrmWorldNews.OnlineDataSet);
				m_objNewsDelegateToPumpDataSetEvent += l_objTempDelegate;
			}

			// News windows are wired through AttachNewsEvents instead of AttachUIFormEvents.
			AttachNewsEvents(l_objFrmWorldNews);
			l_objFrmWorldNews.Show();

		}

		private void m_ToolStripMenuItemCommodityMandiSpotReport_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Opens the mandi spot market report. Only the Commodities menu state is checked, with no
		/// item-level check.
		/// </summary>
		private void sToolStripMenuItemMandiSpot_Click(object sender, System.EventArgs e)
		{
			Refresh();
			if( m_nAppInitialised == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMarketStatistic_Click()", " Application not initialised.", (short) eERROR.eLOW );
				return;
			}

			if( m_nLoginStatus == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMarketStatistic_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
				return;
			}
			
			if( m_MenuItemCommodities.Visible == false )
				return;

			if( m_MenuItemCommodities.Enabled == false )
				return;
			


			if( CheckMaxWindowsLimitInWorkSheet() == -1 )
				return;
			
			EnableColumnProfile(false);

			CFrmMandiSpotMarketReport l_objMarketStatistic = new CFrmMandiSpotMarketReport();
			l_objMarketStatistic.StartPosition = FormStartPosition.CenterScreen;
			AttachUIFormEvents(l_objMarketStatistic);
			l_objMarketStatistic.MdiParent = this;
			l_objMarketStatistic.Show();
		}

		/// <summary>
		/// Opens the commodity overview report, using the same checks as the mandi spot handler.
		/// </summary>
		private void commodityOverviewToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Refresh();
			if( m_nAppInitialised == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMarketStatistic_Click()", " Application not initialised.", (short) eERROR.eLOW );
				return;
			}

			if( m_nLoginStatus == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMarketStatistic_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
				return;
			}
			
			if( m_MenuItemCommodities.Visible == false )
				return;

			if( m_MenuItemCommodities.Enabled == false )
				return;
			


			if( CheckMaxWindowsLimitInWorkSheet() == -1 )
				return;
			
			EnableColumnProfile(false);

			CFrmCommodityOverViewReport l_objMarketStatistic = new CFrmCommodityOverViewReport();
			l_objMarketStatistic.StartPosition = FormStartPosition.CenterScreen;
			AttachUIFormEvents(l_objMarketStatistic);
			l_objMarketStatistic.MdiParent = this;
			l_objMarketStatistic.Show();
		}

		/// <summary>
		/// Opens the mandi spot composite report, using the same checks as the mandi spot handler.
		/// </summary>
		private void compToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Refresh();
			if( m_nAppInitialised == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMarketStatistic_Click()", " Application not initialised.", (short) eERROR.eLOW );
				return;
			}

			if( m_nLoginStatus == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMarketStatistic_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
				return;
			}
			
			if( m_MenuItemCommodities.Visible == false )
				return;

			if( m_MenuItemCommodities.Enabled == false )
				return;
			


			if( CheckMaxWindowsLimitInWorkSheet() == -1 )
				return;
			
			EnableColumnProfile(false);

			CFrmMandiSpotCompositeReport l_objMarketStatistic = new CFrmMandiSpotCompositeReport();
			l_objMarketStatistic.StartPosition = FormStartPosition.CenterScreen;
			AttachUIFormEvents(l_objMarketStatistic);
			l_objMarketStatistic.MdiParent = this;
			l_objMarketStatistic.Show();
		}

		private void toolStripMenuItem2_Click(object sender, System.EventArgs e)
		{
		   // Hands off straight to the bond sensitive view handler with an empty string. None of
		   // the initialisation, login or window-limit checks run here.
		   f_objfrmMarketWatch_m_eventBondSensitiveView("");
		}

		/// <summary>
		/// Opens the FEDAI report form with charting turned on through IsChartApply. Exceptions
		/// while building it are logged and not rethrown.
		/// </summary>
		private void toolStripMenuItem3_Click(object sender, System.EventArgs e)
		{
			try
			{
				Refresh();
				if( m_nAppInitialised == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemFedaiRevaluationReport_Click()", " Application not initialised.", (short) eERROR.eLOW );
					return;
				}

				if( m_nLoginStatus == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemFedaiRevaluationReport_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
					return;
				}
				if( CheckMaxWindowsLimitInWorkSheet() == -1 )
					return;

				CfrmFedaiReport_New frm = new CfrmFedaiReport_New();
				frm.StartPosition = FormStartPosition.CenterScreen;
				frm.IsChartApply = true;
				AttachUIFormEvents(frm);
				frm.MdiParent = this;
				frm.Show();
			}
			catch (System.Exception l_excError)
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemFedaiRevaluationReport_Click()", " " + l_excError.Message, (short) eERROR.eLOW );
			}
		}
		/// <summary>
		/// Opens the rollover report after the initialisation, login and window-limit checks. No
		/// menu state is checked.
		/// </summary>
		private void m_MenuItemRolloverReport_Click(object sender, System.EventArgs e)
		{
			try
			{
				Refresh();
				if( m_nAppInitialised == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemRolloverReport_Click()", " Application not initialised.", (short) eERROR.eLOW );
					return;
				}

				if( m_nLoginStatus == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemRolloverReport_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
					return;
				}
				if( CheckMaxWindowsLimitInWorkSheet() == -1 )
					return;

				CFrmRolloverReport l_objRolloverReports = new CFrmRolloverReport();
				l_objRolloverReports.StartPosition = FormStartPosition.CenterScreen;
				AttachUIFormEvents(l_objRolloverReports);
				l_objRolloverReports.MdiParent = this;
				l_objRolloverReports.Show();
			}
			catch (System.Exception l_excError)
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemRolloverReport_Click()", " " + l_excError.Message, (short) eERROR.eLOW );
			}
		}

		/// <summary>
		/// Opens the statistic analysis window in Sortino mode. The three ratio handlers differ
		/// only in the string they pass to OpenRatiosForm.
		/// </summary>
		private void statisticAnalysisSortinoRatioToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				Refresh();
				if( m_nAppInitialised == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " statisticAnalysisToolStripMenuItem_Click()", " Application not initialised.", (short) eERROR.eLOW );
					return;
				}

				if( m_nLoginStatus == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " statisticAnalysisToolStripMenuItem_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
					return;
				}



				if( CheckMaxWindowsLimitInWorkSheet() == -1 )
					return;
				OpenRatiosForm("Sortino");
			}
			catch (System.Exception l_excError)
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " statisticAnalysisToolStripMenuItem_Click()", " " + l_excError.Message, (short) eERROR.eLOW );
			}
		}

		private void statisticAnalysisSharpeRatioToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				Refresh();
				if( m_nAppInitialised == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " statisticAnalysisToolStripMenuItem_Click()", " Application not initialised.", (short) eERROR.eLOW );
					return;
				}

				if( m_nLoginStatus == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " statisticAnalysisToolStripMenuItem_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
					return;
				}
				if( CheckMaxWindowsLimitInWorkSheet() == -1 )
					return;
				// This handler runs the same guard chain as the Sortino handler and opens the
				// window in Sharpe mode.
				OpenRatiosForm("Sharpe");
			}
			catch (System.Exception l_excError)
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " statisticAnalysisToolStripMenuItem_Click()", " " + l_excError.Message, (short) eERROR.eLOW );
			}
		}

		private void statisticAnalysisTreynorRatioToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				Refresh();
				if( m_nAppInitialised == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " statisticAnalysisToolStripMenuItem_Click()", " Application not initialised.", (short) eERROR.eLOW );
					return;
				}

				if( m_nLoginStatus == 0 )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " statisticAnalysisToolStripMenuItem_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
					return;
				}
				if( CheckMaxWindowsLimitInWorkSheet() == -1 )
					return;
				// This handler runs the same guard chain as the Sortino handler and opens the
				// window in Treynor mode.
				OpenRatiosForm("Treynor");
			}
			catch (System.Exception l_excError)
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " statisticAnalysisToolStripMenuItem_Click()", " " + l_excError.Message, (short) eERROR.eLOW );
			}
		}
		/// <summary>
		/// Builds the statistic analysis window for the ratio named by f_nFormType, which is passed
		/// unchanged to the constructor. The callers pass Sortino, Sharpe or Treynor. The callers
		/// have already run the guards, so this method runs none of its own.
		/// </summary>
		private void OpenRatiosForm(string f_nFormType)
		{
			EnableColumnProfile(false);
			FrmStatisticAnalysis l_objFrmStatisticAnalysis = new FrmStatisticAnalysis(f_nFormType);
			l_objFrmStatisticAnalysis.StartPosition = FormStartPosition.CenterScreen;
			l_objFrmStatisticAnalysis.MdiParent = this;
			AttachUIFormEvents(l_objFrmStatisticAnalysis);
			l_objFrmStatisticAnalysis.Show();
		}
		/// <summary>
		/// Opens the LIBOR report. Its guards return without a prior Refresh and without writing
		/// any log line, so a refused click leaves no trace.
		/// </summary>
		private void m_ToolStripMenuItemLIBORReport_Click(object sender, System.EventArgs e)
		{

			if(m_nAppInitialised == 0)
			{
				return;
			}

			if(m_nLoginStatus == 0)
			{
				return;
			}

			if(m_MenuItemDebtMoney.Visible == false)
				return;

			if(m_MenuItemDebtMoney.Enabled == false)
				return;

			if(m_ToolStripMenuItemLIBORReport.Enabled == false)
				return;
			
			if(CheckMaxWindowsLimitInWorkSheet() == -1)
				return;

			EnableColumnProfile(false);

			DalvaRix.CFrmDebtMoneyLIBORReport l_objDebtMarketTermOpenInterestAnalysis = new DalvaRix.CFrmDebtMoneyLIBORReport();
			l_objDebtMarketTermOpenInterestAnalysis.StartPosition = FormStartPosition.CenterScreen;
			AttachUIFormEvents(l_objDebtMarketTermOpenInterestAnalysis);
            // The chart title is supplied by the handler named for the benchmark rates form.
            l_objDebtMarketTermOpenInterestAnalysis.m_EventGetChartTitle += l_objFrmDebtMoneyBenchMarkRates_m_EventGetChartTitle;
			l_objDebtMarketTermOpenInterestAnalysis.MdiParent = this;
			l_objDebtMarketTermOpenInterestAnalysis.Show();
		}

        /// <summary>
        /// Opens the NSE/BSE top gainers form, passing false to its constructor. It requires the
        /// Equities menu to be visible and enabled and the top gainer item to be enabled.
        /// </summary>
        private void m_MenuItemLate15minTopGainerReport_Click(object sender, System.EventArgs e)
		{
			Refresh();
			if( m_nAppInitialised == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLate15minTopGainerReport_Click()", " Application not initialised.", (short) eERROR.eLOW );
				return;
			}

			if( m_nLoginStatus == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLate15minTopGainerReport_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
				return;
			}
			
			if( m_MenuItemEquities.Visible == false )
				return;
			
			if( m_MenuItemEquities.Enabled == false )
				return;

			if( m_MenuItemTopGainer.Enabled == false )
				return;

			if( CheckMaxWindowsLimitInWorkSheet() == -1 )
				return;

			EnableColumnProfile(false);

			FrmNSEBSETopGainers l_objFrmNSEBSELate15minReport = new FrmNSEBSETopGainers(false);
			l_objFrmNSEBSELate15minReport.StartPosition = FormStartPosition.CenterScreen;
			AttachUIFormEvents(l_objFrmNSEBSELate15minReport);
			l_objFrmNSEBSELate15minReport.MdiParent = this;
			l_objFrmNSEBSELate15minReport.Show();
		}

		/// <summary>
		/// Opens the NSE/BSE top losers form under the same checks, with the top loser item as the
		/// gate. False is again passed to the constructor.
		/// </summary>
		private void m_MenuItemNSEBSETopLoserReport_Click(object sender, System.EventArgs e)
		{
			Refresh();
			if( m_nAppInitialised == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNSEBSETopLoserReport_Click()", " Application not initialised.", (short) eERROR.eLOW );
				return;
			}

			if( m_nLoginStatus == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNSEBSETopLoserReport_Click()", " m_nLoginStatus Failed.", (short) eERROR.eLOW );
				return;
			}
			
			if( m_MenuItemEquities.Visible == false )
				return;
			
			if( m_MenuItemEquities.Enabled == false )
				return;

			if( m_MenuItemTopLosesr.Enabled == false )
				return;

			if( CheckMaxWindowsLimitInWorkSheet() == -1 )
				return;

			EnableColumnProfile(false);

			FrmNSEBSETopLosers l_objFrmNSEBSETopLosers = new FrmNSEBSETopLosers(false);
			l_objFrmNSEBSETopLosers.StartPosition = FormStartPosition.CenterScreen;
			AttachUIFormEvents(l_objFrmNSEBSETopLosers);
			l_objFrmNSEBSETopLosers.MdiParent = this;
			l_objFrmNSEBSETopLosers.Show();
		}

		/// <summary>
		/// Shows the FAQ window. Only initialisation is required, not login, and the window limit
		/// is not checked.
		/// </summary>
		private void fAQToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if( m_nAppInitialised == 0 )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " fAQToolStripMenuItem_Click()", " Application notinitialised.", (short) eERROR.eLOW );
				return;
			}

			// Only one FAQ window is kept here: while the field holds a form, a click just focuses
			// it.
			if( m_objFrmFAQ == null )
			{
				m_objFrmFAQ = new FrmFAQ();
				if( m_objFrmFAQ == null )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " fAQToolStripMenuItem_Click()", " About Us Failed.", (short) eERROR.eLOW );
					return;
				}

				// FormClosed is routed to m_objFrmFAQ_FormClosed, the hook through which this form
				// learns that the window has closed.
				m_objFrmFAQ.FormClosed += new FormClosedEventHandler(m_objFrmFAQ_FormClosed);

				// No MdiParent is set, so the FAQ window opens as a top-level window rather than
				// inside this form.
				m_objFrmFAQ.Show();
			}
			else
				m_objFrmFAQ.Focus();
		}
	}
}
