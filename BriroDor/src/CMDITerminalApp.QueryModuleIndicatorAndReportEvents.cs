/*
 * Routes events raised by query-module, report and option-chart windows to processing methods on
 * the main MDI terminal form. Indicator events pass a string key straight to a matching
 * ProcessQMCntrlBCastReq... method for Send events, or ProcessQMDeleteBCastReq... for Delete
 * events. Portfolio events call a predefined-portfolio method when the portfolio name starts with
 * '#', and a portfolio-info or user-defined method otherwise, passing the caller's key list by
 * reference. Option-window events first check the worksheet window limit, then create an MDI child
 * form, wire its events and show it; each IV and Greeks chart also joins a shared multicast
 * delegate that pumps feed messages to it. Bond search handlers show a modal dialog and return the
 * keys it chose.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Global;

using TickerPlant_Common;

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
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
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ICEX;
using TickerPlant_ECOIND;

using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
using BelbeNor;
using TickerPlant_QueryModule;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region QueryModule_Indicators_Events

        /// <summary>
        /// Every indicator handler in this region has one shape: the key from the raising form is
        /// passed unchanged to one Process method. Send handlers call ProcessQMCntrlBCastReq plus
        /// the indicator name, and Delete handlers call ProcessQMDeleteBCastReq plus the same name.
        /// No handler inspects, trims or validates the key first.
        /// </summary>
        private void m_objFrmQueryModule_m_eventDeleteBCastRequestIchimoku(string f_strKey)
		{
			ProcessQMDeleteBCastReqIchimoku(f_strKey);
		}

      
        private void m_objFrmQueryModule_m_eventDeleteBCastRequestBollinger( string f_strKey )
        {
            ProcessQMDeleteBCastReqBollinger(f_strKey);
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestBollinger( string f_strKey )
        {
            ProcessQMCntrlBCastReqBollinger( f_strKey);
        }

        
        private void m_objFrmQueryModule_m_eventDeleteBCastRequestDonchian( string f_strKey )
        {
            ProcessQMDeleteBCastReqDonchian(f_strKey);
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestDonchian( string f_strKey )
        {
            ProcessQMCntrlBCastReqDonchian(f_strKey);
        }

       
        /// <summary>
        /// The l_objFrmQueryModuleOutput prefix marks a different event source from the
        /// m_objFrmQueryModule handlers around it, but the routing is the same: one key in, one
        /// Process call out.
        /// </summary>
        private void l_objFrmQueryModuleOutput_m_eventDeleteBCastRequestCMF(string f_strKey)
        {
            ProcessQMDeleteBCastReqCMF(f_strKey);
        }


        private void l_objFrmQueryModuleOutput_m_eventSendBCastRequestCMF(string f_strKey)
        {
            ProcessQMCntrlBCastReqCMF(f_strKey);
        }


        private void l_objFrmQueryModuleOutput_m_eventDeleteBCastRequestHV(string f_strKey)
        {
            ProcessQMDeleteBCastReqHV(f_strKey);
        }


        private void l_objFrmQueryModuleOutput_m_eventSendBCastRequestHV(string f_strKey)
        {
            ProcessQMCntrlBCastReqHV(f_strKey);
        }


        /// <summary>
        /// Here the key is passed to the PowerTrade delete path; the send handler below uses the
        /// matching control path with the same key type.
        /// </summary>
        private void l_objFrmQueryModuleOutput_m_eventDeleteBCastRequestPowerTrade(string f_strKey)
        {
            ProcessQMDeleteBCastReqPowerTrade(f_strKey);
        }


        private void l_objFrmQueryModuleOutput_m_eventSendBCastRequestPowerTrade(string f_strKey)
        {
            ProcessQMCntrlBCastReqPowerTrade(f_strKey);
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestMACD( string f_strKey )
        {
            ProcessQMDeleteBCastReqMACD(f_strKey);
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestMACD( string f_strKey )
        {
            ProcessQMCntrlBCastReqMACD(f_strKey);
        }


        /// <summary>
        /// The event is named QMVolume, but the called method names omit the QM and end in Volume,
        /// so a search by one name will not find the other.
        /// </summary>
        private void m_objFrmQueryModule_m_eventSendBCastRequestQMVolume( string f_strKey )
        {
            ProcessQMCntrlBCastReqVolume( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestQMVolume( string f_strKey )
        {
            ProcessQMDeleteBCastReqVolume( f_strKey );
        }


        /// <summary>
        /// This is the only handler in the region that returns a value. It is the short request
        /// number that m_objStrategyBCastMonitor gives for the key, and it goes back to the form
        /// that raised the event.
        /// </summary>
        private short m_objFrmQueryModule_m_eventGetQMIndexCode( string f_strKey )
        {
            return m_objStrategyBCastMonitor.GetUniqueRequestNumber( f_strKey );
        }


        /// <summary>
        /// Open interest follows the same naming as volume: the event says QMOI, while the Process
        /// methods end in OI.
        /// </summary>
        private void m_objFrmQueryModule_m_eventSendBCastRequestQMOI( string f_strKey )
        {
            ProcessQMCntrlBCastReqOI( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestQMOI( string f_strKey )
        {
            ProcessQMDeleteBCastReqOI( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestSuperTrend( string f_strKey )
        {
            ProcessQMDeleteBCastReqSuperTrend( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestSuperTrend( string f_strKey )
        {
            ProcessQMCntrlBCastReqSuperTrend( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestParabolicSAR( string f_strKey )
        {
            ProcessQMDeleteBCastReqParabolicSAR( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestParabolicSAR( string f_strKey )
        {
            ProcessQMCntrlBCastReqParabolicSAR( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestRSI( string f_strKey )
        {
            ProcessQMCntrlBCastReqRSI( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestRSI( string f_strKey )
        {
            ProcessQMDeleteBCastReqRSI( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestCMO( string f_strKey )
        {
            ProcessQMCntrlBCastReqCMO( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestCMO( string f_strKey )
        {
            ProcessQMDeleteBCastReqCMO( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestAROON( string f_strKey )
        {
            ProcessQMCntrlBCastReqAROON( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestAROON( string f_strKey )
        {
            ProcessQMDeleteBCastReqAROON( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestATR( string f_strKey )
        {
            ProcessQMCntrlBCastReqATR( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestATR( string f_strKey )
        {
            ProcessQMDeleteBCastReqATR( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestROC( string f_strKey )
        {
            ProcessQMCntrlBCastReqROC( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestROC( string f_strKey )
        {
            ProcessQMDeleteBCastReqROC( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestCCI( string f_strKey )
        {
            ProcessQMCntrlBCastReqCCI( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestCCI( string f_strKey )
        {
            ProcessQMDeleteBCastReqCCI( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestTRIX( string f_strKey )
        {
            ProcessQMCntrlBCastReqTRIX( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestTRIX( string f_strKey )
        {
            ProcessQMDeleteBCastReqTRIX( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestStochastic( string f_strKey )
        {
            ProcessQMCntrlBCastReqStochastic( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestStochastic( string f_strKey )
        {
            ProcessQMDeleteBCastReqStochastic( f_strKey );
        }

        /// <summary>
        /// The Keltner pair keeps the delete-then-send order used by several indicators here; the
        /// order in this class has no effect, since each handler runs only when its own event
        /// fires.
        /// </summary>
        private void m_objFrmQueryModule_m_eventDeleteBCastRequestKeltner( string f_strKey )
        {
            ProcessQMDeleteBCastReqKeltner( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestKeltner( string f_strKey )
        {
            ProcessQMCntrlBCastReqKeltner( f_strKey );
        }


        /// <summary>
        /// Price query events use the same Send/Delete routing as the indicators, even though the
        /// name describes a query rather than an indicator.
        /// </summary>
        private void m_objFrmQueryModule_m_eventDeleteBCastRequestPriceQuery( string f_strKey )
        {
            ProcessQMDeleteBCastReqPriceQuery( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestPriceQuery( string f_strKey )
        {
            ProcessQMCntrlBCastReqPriceQuery( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestADX( string f_strKey )
        {
            ProcessQMCntrlBCastReqADX( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestADX( string f_strKey )
        {
            ProcessQMDeleteBCastReqADX( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestWilliams( string f_strKey )
        {
            ProcessQMCntrlBCastReqWilliams( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestWilliams( string f_strKey )
        {
            ProcessQMDeleteBCastReqWilliams( f_strKey );
        }

        private void m_objFrmQueryModule_m_eventDeleteBCastRequestPivotPoint( string f_strKey )
        {
            ProcessQMDeleteBCastReqPivotPoint( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestPivotPoint( string f_strKey )
        {
            ProcessQMCntrlBCastReqPivotPoint( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestSwing( string f_strKey )
        {
            ProcessQMDeleteBCastReqSwing( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestSwing( string f_strKey )
        {
            ProcessQMCntrlBCastReqSwing( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestPVT( string f_strKey )
        {
            ProcessQMCntrlBCastReqPVT( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestPVT( string f_strKey )
        {
            ProcessQMDeleteBCastReqPVT( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventSendBCastRequestOPM( string f_strKey )
        {
            ProcessQMCntrlBCastReqOPM( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestOPM( string f_strKey )
        {
            ProcessQMDeleteBCastReqOPM( f_strKey );
        }


        /// <summary>
        /// The PowerBlaster pair closes the indicator handlers; a new indicator needs both a Cntrl
        /// and a Delete method to follow this pattern.
        /// </summary>
        private void m_objFrmQueryModule_m_eventSendBCastRequestPowerBlaster( string f_strKey )
        {
            ProcessQMCntrlBCastReqPowerBlaster( f_strKey );
        }


        private void m_objFrmQueryModule_m_eventDeleteBCastRequestPowerBlaster( string f_strKey )
        {
            ProcessQMDeleteBCastReqPowerBlaster( f_strKey );
        }


        /// <summary>
        /// A name starting with '#' goes to ProcessQueryModulePredefinedPortFolio; any other name,
        /// including an empty string, goes to ProcessQueryModulePortfolioInfo. For example, "#A"
        /// takes the first path and "A" the second. A null name throws at StartsWith before either
        /// path runs.
        /// </summary>
        private void l_objFrmQueryModuleOutput_m_eventApplyPorfolioProfile(CFrmQueryModuleOutput f_objFrmQueryModuleOutput, string f_strPortfolioName, ref ArrayList f_objKeyCollection)
        {
            if (f_strPortfolioName.StartsWith('#'.ToString()) == true)
            {
                // f_objKeyCollection is passed by ref, so the called method can fill the caller's
                // list or swap in a new one. The -1 test only returns early, and the handler has
                // no later step either way.
                if (-1 == ProcessQueryModulePredefinedPortFolio(f_objFrmQueryModuleOutput, f_strPortfolioName, ref f_objKeyCollection))
                    return;
            }
            else
            {
                if (-1 == ProcessQueryModulePortfolioInfo(f_objFrmQueryModuleOutput, f_strPortfolioName, ref f_objKeyCollection))
                    return;
            }
        }

        #endregion

        #region Strategy_Report_Events

        /// <summary>
        /// Uses the same '#' split as the query module handler, but the instrument name goes only
        /// to the predefined path; ProcessStrategyReportPortfolioInfo gets just the report form,
        /// the portfolio name and the key list.
        /// </summary>
        private void l_objFrmStrategyReport_m_eventApplyPorfolioProfile(TickerPlant_QueryModule.CFrmStrategyReport f_objStrategyReport, string f_strPortfolioName, string f_strInstrumentName, ref ArrayList f_objKeyCollection)
        {
            if (f_strPortfolioName.StartsWith('#'.ToString()) == true)
            {
                if (-1 == ProcessStrategyReportPredefinedPortFolio(f_objStrategyReport, f_strPortfolioName, f_strInstrumentName, ref f_objKeyCollection))
                    return;
            }
            else
            {
                if (-1 == ProcessStrategyReportPortfolioInfo(f_objStrategyReport, f_strPortfolioName, ref f_objKeyCollection))
                    return;
            }
        }

        #endregion

        #region Derivative_Trend_Events
        
        /// <summary>
        /// Names without the '#' prefix are treated as user-defined portfolios here and go to
        /// ProcessDerivativeTrendUserDefinedPortFolio rather than to a PortfolioInfo method.
        /// </summary>
        private void l_objFrmDerivativeTrends_m_eventApplyPorfolioProfile( CFrmDerivativesTrends f_objFrmDerivativeTrend, string f_strPortfolioName, ref ArrayList f_objKeyCollection )
        {
            if( f_strPortfolioName.StartsWith( '#'.ToString() ) == true )
            {
                if( -1 == ProcessDerivativeTrendPredefinedPortFolio( f_objFrmDerivativeTrend, f_strPortfolioName, ref f_objKeyCollection ) )
                return;
            }
            else
            {
               if( -1 == ProcessDerivativeTrendUserDefinedPortFolio( f_objFrmDerivativeTrend, f_strPortfolioName, ref f_objKeyCollection ) ) 
                     return;
            }
        }


        #endregion

        #region Derivative_BarReversal_Events

        /// <summary>
        /// Bar reversal portfolios use the derivative trend naming: '#' names go to the predefined
        /// method, and all others go to the user-defined method.
        /// </summary>
        private void l_objFrmDervBarReversal_m_eventApplyPorfolioProfile( CFrmDerivativeBarReversal f_objFrmDervBarReversal, string f_strPortfolioName, ref ArrayList f_objKeyCollection )
        {
            if( f_strPortfolioName.StartsWith( '#'.ToString() ) == true )
            {
                if( -1 == ProcessDervTrendBarRevPredefinedPortFolio( f_objFrmDervBarReversal, f_strPortfolioName, ref f_objKeyCollection ) )
                    return;
            }
            else
            {
                if( -1 == ProcessDervTrendBarRevUserDefinedPortFolio( f_objFrmDervBarReversal, f_strPortfolioName, ref f_objKeyCollection ) )
                    return;
            }
        }

        #endregion

        #region Stock_Trend_Events

        /// <summary>
        /// Stock trend follows the same pattern. For example, "#X" goes to
        /// ProcessStockTrendPredefinedPortFolio and "X" goes to
        /// ProcessStockTrendUserDefinedPortFolio, with the form and key list passed to both.
        /// </summary>
        private void l_objFrmStockTrend_m_eventApplyPorfolioProfile( CFrmStockTrend f_objFrmStockTrend, string f_strPortfolioName, ref ArrayList f_objKeyCollection )
        {
            if( f_strPortfolioName.StartsWith( '#'.ToString() ) == true )
            {
                if( -1 == ProcessStockTrendPredefinedPortFolio( f_objFrmStockTrend, f_strPortfolioName, ref f_objKeyCollection ) )
                    return;
            }
            else
            {
                if( -1 == ProcessStockTrendUserDefinedPortFolio( f_objFrmStockTrend, f_strPortfolioName, ref f_objKeyCollection ) )
                return;
            }
        }
        #endregion   

        #region Stock_Announcement_Online

        /// <summary>
        /// The online announcement window and the announcement window below each have their own
        /// pair of Process methods, even though the branching is identical.
        /// </summary>
        private void l_objFrmBSEAnnouncementOnline_m_eventApplyPorfolioProfile( CFrmBSEAnnouncementOnline f_objFrmBSEAnnouncementOnline, string f_strPortfolioName, ref ArrayList f_objKeyCollection )
        {
            if( f_strPortfolioName.StartsWith( '#'.ToString() ) == true )
            {
                if( -1 == ProcessBSEAnnouncementOnlinePredefinedPortFolio( f_objFrmBSEAnnouncementOnline, f_strPortfolioName, ref f_objKeyCollection ) )
                    return;
            }
            else
            {
                if( -1 == ProcessBSEAnnouncementOnlinePortfolioInfo( f_objFrmBSEAnnouncementOnline, f_strPortfolioName, ref f_objKeyCollection ) )
                return;
            }
        }

        #endregion

        #region Stock_Annoucement_Events

        /// <summary>
        /// Only the form type and the called method pair differ from the online announcement
        /// handler above.
        /// </summary>
        private void l_objFrmBSEAnnouncement_m_eventApplyPorfolioProfile( CFrmBSEAnnouncements f_objFrmBSEAnnouncement, string f_strPortfolioName, ref ArrayList f_objKeyCollection )
        {
            if( f_strPortfolioName.StartsWith( '#'.ToString() ) == true )
            {
                if( -1 == ProcessBSEAnnouncementPredefinedPortFolio( f_objFrmBSEAnnouncement, f_strPortfolioName, ref f_objKeyCollection ) )
                    return;
            }
            else
            {
                if( -1 == ProcessBSEAnnouncementPortfolioInfo( f_objFrmBSEAnnouncement, f_strPortfolioName, ref f_objKeyCollection ) )
                return;
            }
        }
        #endregion

        #region Daily_Price_Trend_Events
        
        /// <summary>
        /// Daily price trend non-'#' names go to a PortfolioInfo method, like the query module and
        /// announcement handlers, not to a user-defined one.
        /// </summary>
        private void l_objFrmDailyPriceTrend_m_eventApplyPorfolioProfile( CFrmDailyPriceTrend f_objFrmDailyPriceTrend, string f_strPortfolioName, ref ArrayList f_objKeyCollection )
        {
            if( f_strPortfolioName.StartsWith( '#'.ToString() ) == true )
            {
                if( -1 == ProcessDailyPriceTrendPredefinedPortFolio( f_objFrmDailyPriceTrend, f_strPortfolioName, ref f_objKeyCollection ) )
                return;
            }
            else
            {
                if( -1 == ProcessDailyPriceTrendPortfolioInfo( f_objFrmDailyPriceTrend, f_strPortfolioName, ref f_objKeyCollection ) )
                return;
            }
        }
        #endregion

        #region DebtMoney_Deal_SpreadAnalysis_Events

        /// <summary>
        /// This overload shares the daily price trend handler name and is chosen by its
        /// CFrmDebtMoneySpreadAnalysis parameter. A name starting with '#' returns at once without
        /// any processing, so the key list stays as the caller passed it. All other names go to
        /// ProcessDebtMoneySpreadAnalysisPortfolioInfo.
        /// </summary>
        private void l_objFrmDailyPriceTrend_m_eventApplyPorfolioProfile(CFrmDebtMoneySpreadAnalysis f_objFrmDebtMoneySpreadAnalysis,string f_strPortfolioName,ref ArrayList f_objKeyCollection)
        {
            if( f_strPortfolioName.StartsWith( '#'.ToString() ) == true )
            {
                return;
            }
            else
            {
                if( -1 == ProcessDebtMoneySpreadAnalysisPortfolioInfo( f_objFrmDebtMoneySpreadAnalysis, f_strPortfolioName, ref f_objKeyCollection ) )
                    return;
            }
        }

        #endregion

        #region EQ_Delivery_Report_Events
        /// <summary>
        /// Equity delivery report portfolios use the standard split: '#' names go to the predefined
        /// path and all others to the PortfolioInfo path.
        /// </summary>
        private void l_objFrmEQDeliveryReport_m_eventApplyPorfolioProfile( CFrmEQDeliveryReport f_objFrmEQDeliveryReport, string f_strPortfolioName, ref ArrayList f_objKeyCollection )
        {
            if( f_strPortfolioName.StartsWith( '#'.ToString() ) == true )
            {
                if (-1 == ProcessEQDeliveryReportPredefinedPortFolio(f_objFrmEQDeliveryReport, f_strPortfolioName, ref f_objKeyCollection))
                    return;
            }
            else
            {
                if (-1 == ProcessEQDeliveryReportPortfolioInfo(f_objFrmEQDeliveryReport, f_strPortfolioName, ref f_objKeyCollection))
                    return;
            }
        }

        #endregion

        #region OptionStrategy_Events

        /// <summary>
        /// Opens a strategy details window from the strategy name, key, call and put tables, and
        /// spot price. If CheckMaxWindowsLimitInWorkSheet returns -1, no form is created and the
        /// request ends here without a message.
        /// </summary>
        private void l_objFrmOptionStrategy_GetEventStrategyDetailsEvnt(string f_strStrategy, string f_strKey, Hashtable f_objHashForCE, Hashtable f_objHashForPE, double f_nSpotPrice)
        {
			if( -1 == CheckMaxWindowsLimitInWorkSheet() )
			{
				return;
			}
            CFrmOptionStrategyDetails l_objCFrmOptionStrategyDetails = new CFrmOptionStrategyDetails(f_strStrategy, f_strKey, f_objHashForCE, f_objHashForPE, f_nSpotPrice);
            // Setting MdiParent to this form makes the new window a child inside the terminal's
            // MDI frame. It is assigned before Show so that the window opens there.
            l_objCFrmOptionStrategyDetails.MdiParent = this;
            // Events are attached before Show, so the terminal's handlers are already in place
            // once the window is visible and can raise events.
            AttachUIFormEvents(l_objCFrmOptionStrategyDetails);
            l_objCFrmOptionStrategyDetails.Show();
        }
        #endregion

        #region Option_Chain_Chart_events

        /// <summary>
        /// Opens an option chain chart for the given keys, strike prices, expiry, instrument,
        /// symbol, FT code and segment. It uses the same limit check, MDI parenting and event
        /// attachment order as the strategy details window.
        /// </summary>
        private void l_objFrmOptionChart_GetEventOptionChartDetailsEvnt(ArrayList f_strArrayKey, ArrayList f_strArrayStrikePrice, int f_nExpiryDate, string f_strInstrument, string f_strSymbol, int f_nFTCode, int f_nSegmentId)
        {
			if( -1 == CheckMaxWindowsLimitInWorkSheet() )
			{
				return;
			}
            CFrmOptionChainChart l_objOptionChainChart = new CFrmOptionChainChart(f_strArrayKey, f_strArrayStrikePrice, f_nExpiryDate, f_strInstrument, f_strSymbol, f_nFTCode, f_nSegmentId);
            l_objOptionChainChart.MdiParent = this;
            AttachUIFormEvents(l_objOptionChainChart);
            l_objOptionChainChart.Show();
        }

        /// <summary>
        /// Opens an IV and Greeks chart. After the window limit check it wires the chart's
        /// subscribe, delete and touchline events to handlers on this form. It then adds the
        /// chart's ProcessMessage to the shared pump delegate and finally shows the chart.
        /// </summary>
        private void l_objFrmOptionIVandGreek_GetEventOptionGreeksEvnt(ArrayList f_strArrayKey, ArrayList f_strArrayStrikePrice, int f_nExpiryDate, string f_strInstrument, string f_strSymbol, string f_strSymbolDesc, int f_nFTCode, int f_nSegmentId, string f_sCalenderDate, object f_objSessionEndTime, double f_nUnderlyingValue, bool f_bIsUnderlyingValue, double f_nInterestRate, double f_nDividendYield)
        {
			if (-1 == CheckMaxWindowsLimitInWorkSheet())
			{
				return;
			}
			CFrmOptionIVandGreeksChart l_objfrmOptionIVandGreeksChart = new CFrmOptionIVandGreeksChart(f_strArrayKey, f_strArrayStrikePrice, f_nExpiryDate, f_strInstrument, f_strSymbol, f_strSymbolDesc, f_nFTCode, f_nSegmentId, f_sCalenderDate, f_objSessionEndTime, f_nUnderlyingValue, f_bIsUnderlyingValue, f_nInterestRate, f_nDividendYield);
			l_objfrmOptionIVandGreeksChart.MdiParent = this;
			AttachUIFormEvents(l_objfrmOptionIVandGreeksChart);
			// The broadcast and delete events share the DelOptionchainBcast delegate type, so
			// handlers in the wrong slot would still compile; only the event each handler is
			// attached to decides whether it subscribes or deletes.
			l_objfrmOptionIVandGreeksChart.m_eventOptionchainBcast += new CFrmOptionIVandGreeksChart.DelOptionchainBcast(frm_m_eventOptinchainBcast);
			l_objfrmOptionIVandGreeksChart.m_eventOptionchainDelcast += new CFrmOptionIVandGreeksChart.DelOptionchainBcast(frm_m_eventOptinchainDelcast);
			
            // NSEEQ scrips
			l_objfrmOptionIVandGreeksChart.m_eventOptionchainEQDelcast += new CFrmOptionIVandGreeksChart.DelOptionchainBcast(frm_m_eventOptionchainEQDelcast);
            
            // NSEEQ Indices
            l_objfrmOptionIVandGreeksChart.m_eventOptionchainBcastEQIndex += new CFrmOptionIVandGreeksChart.DelOptionchainBcastEQIndex(frm_m_eventOptionchainBcastEQIndex);
			l_objfrmOptionIVandGreeksChart.m_eventOptionGreeksChartBcastEQIndex += new CFrmOptionIVandGreeksChart.DelOptionGreeksChartBcastEQIndex(m_objOptionIVGreeksChartDetails_m_eventOptionGreeksChartBcastEQIndex);
			l_objfrmOptionIVandGreeksChart.m_eventOptionchainEQIndicesDelcast += new CFrmOptionIVandGreeksChart.DelOptionchainBcast(frm_m_eventOptionchainEQIndicesDelcast);

			// The two touchline events use different delegate types. The option chain one gets the
			// form and contract fields, while the equity one also receives a profile list to
			// broadcast.
			l_objfrmOptionIVandGreeksChart.m_eventOptionchaintouchlineData += new CFrmOptionIVandGreeksChart.DelOptionchainTouchlinedata(frm_m_eventOptinGreeksChartTouchlinedata);
			l_objfrmOptionIVandGreeksChart.m_eventOptionGreeksChartEQTouchlineData += new CFrmOptionIVandGreeksChart.DelOptionGreeksChartEQTouchlinedata(m_objOptionIVGreeksChartDetails_m_eventOptionGreeksChartEQTouchlineData);
            
            // NSECUR
			l_objfrmOptionIVandGreeksChart.m_eventOptionChainNSECURTouchlineData += new CFrmOptionIVandGreeksChart.OptionChainBcastNSECURTouchlineData(m_objOptionIVGreeksChartDetails_m_eventOptionChainNSECURTouchlineData);
			
            //NCDEX Spot Forex Rate
            l_objfrmOptionIVandGreeksChart.m_eventOptionGreeksChartTPForexSpot += new CFrmOptionIVandGreeksChart.OptionGreeksChartTPForexSpot(m_objOptionIVGreeksChartDetails_m_eventOptionGreeksChartTPForexSpot);
			
            //PURE OPTION FEED NSECUR
            l_objfrmOptionIVandGreeksChart.m_eventOptionChainDelBcastNSECUR += new CFrmOptionIVandGreeksChart.OptionChainBcastNSECUR(m_objOptionIVGreeksChartDetails_m_eventOptionChainDelBcastNSECUR);
			// Both NSECUR delete events use the OptionChainBcastNSECUR delegate type but take
			// different paths: the plain event goes to the NCX FAO delete path, and the FUT event
			// goes to the TP contributor forex spot delete path.
			l_objfrmOptionIVandGreeksChart.m_eventOptionChainDelBcastNSECURFUT += new CFrmOptionIVandGreeksChart.OptionChainBcastNSECUR(m_objOptionIVGreeksChartDetails_m_eventOptionChainDelBcastNSECURFUT);
			
            // Begin: programmatically Option Chain Attached in OptionGreekChart
			l_objfrmOptionIVandGreeksChart.m_eventNCXOptionGreeksChartBcast += new CFrmOptionIVandGreeksChart.OptionChainBcastNSECUR(m_objOptionIVGreeksChartDetails_m_eventNCXOptionGreeksChartBcast);

			// The first chart opened creates the master pump delegate, and each later chart is
			// appended with +=. A message pumped through the master delegate therefore reaches
			// every added chart's ProcessMessage, in the order the charts were opened.
			if (m_objMasterDelegateToPumpDataToOptionGreeksChart == null)
			{
				m_objMasterDelegateToPumpDataToOptionGreeksChart = new m_objDelegateToPumpDataToOptionGreeksChart(l_objfrmOptionIVandGreeksChart.ProcessMessage);
			}
			else
			{
				m_objDelegateToPumpDataToOptionGreeksChart l_objTempDelegate = new m_objDelegateToPumpDataToOptionGreeksChart(l_objfrmOptionIVandGreeksChart.ProcessMessage);
				m_objMasterDelegateToPumpDataToOptionGreeksChart += l_objTempDelegate;
			}
			// End: programmatically Option Chain Attached in OptionGreekChart

			l_objfrmOptionIVandGreeksChart.Show();
			
		}

        // Begin: programmatically Option Chain Attached in OptionGreekChart
		private void m_objOptionIVGreeksChartDetails_m_eventNCXOptionGreeksChartBcast(ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType)
		{
			// Forwards the profile list to the NCX FAO control broadcast. The incoming
			// f_nControlBCastType is not passed on; the call always uses 1.
			ProcessNCXFAOCntrlBCast(f_objNCXFAOTouchlineProfileData, 1);
		}
        // End: programmatically Option Chain Attached in OptionGreekChart

        //PURE OPTION FEED NSECUR
		private void m_objOptionIVGreeksChartDetails_m_eventOptionChainDelBcastNSECUR(ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType)
		{
			// As with the subscribe path, the delete request is sent with a fixed 1, not the
			// received control type.
			ProcessNCXFAODelBCastRequest(f_objNCXFAOTouchlineProfileData, 1);
		}

		private void m_objOptionIVGreeksChartDetails_m_eventOptionChainDelBcastNSECURFUT(ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType)
		{
			// Unlike the plain NSECUR delete, this handler passes f_nControlBCastType through as
			// it was received.
			ProcessTPContributorFOREXSpotDelBCastRequest(f_objNCXFAOTouchlineProfileData, f_nControlBCastType);
		}

        //NCDEX Spot Forex Rate
		private void m_objOptionIVGreeksChartDetails_m_eventOptionGreeksChartTPForexSpot(CFrmOptionIVandGreeksChart form, int f_nFTCode)
		{
            // Subscribes the chart to one forex spot rate. It builds a key for the fixed
            // instrument name, applies the market watch subscription limit to new keys, registers
            // the chart for the scrip, and then sends a control broadcast request.
            string sKey = "";
            int nSegmentId = 1;
            string l_strInstrument1 = "USDINRCOMP";
           byte[] btInstrument1 = new byte[41];
 	            
 	        // GetBytes returns a new array sized to the string, 10 bytes for this name, which
 	        // replaces the 41-byte array created just above. The 41-byte length applies again when
 	        // the bytes are copied into CompositeSymbol.
 	        btInstrument1 = System.Text.Encoding.ASCII.GetBytes(l_strInstrument1);


            // CreateKey fills sKey through its ref parameter. A -1 result ends the handler before
            // any request is built or any limit is checked.
            if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(17, nSegmentId, f_nFTCode, btInstrument1, ref sKey))
                {
                    return;
                }
            tagInfoFeedTPContributorsFOREXSpotProfileReq objTPForexSpotRequest = new tagInfoFeedTPContributorsFOREXSpotProfileReq();
 	            
 	        // CompositeSymbol is a fixed 41-byte buffer. Copying btInstrument1.Length bytes (10
 	        // here) leaves bytes 10 to 40 as zero, and a source longer than 41 bytes would make
 	        // Array.Copy throw.
 	        objTPForexSpotRequest.CompositeSymbol = new byte[41];
 	        objTPForexSpotRequest.FTCode = f_nFTCode;
 	        System.Array.Copy(btInstrument1, 0, objTPForexSpotRequest.CompositeSymbol, 0, btInstrument1.Length);

 	        //check for soft limit before creating key 
            if (m_objControlBCastMonitor.IsBCastKeyExist(sKey) == 0)
                {
                    // This limit test runs only when IsBCastKeyExist returns 0 for the key. With a
                    // limit of 50 and 50 sent, 51 > 50 shows the warning and stops; with 49 sent,
                    // 50 > 50 is false and the handler continues. The count itself is not changed
                    // here.
                    if (m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                    {
                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

 	        // The single request is wrapped in an ArrayList because
 	        // ProcessTPContributorFOREXSpotCntrlBCast takes a collection of requests.
 	        ArrayList objTPForexSpotRequestCollection = new ArrayList();
 	        objTPForexSpotRequestCollection.Add(objTPForexSpotRequest);

 	        // The chart is registered for the scrip before the broadcast request is sent. If
 	        // registration returns -1, the error is logged and no broadcast request is sent.
 	        if (-1 == ProcessTPContributorFOREXSpotTouchlineScrip(form, f_nFTCode, btInstrument1))
 	        {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "ProcessNCXFAOTouchlineScrip() Failed", 1);
                return ;
 	        }

            // The collection holds the one request added above, so this test passes and the
            // control broadcast is always tried after a successful registration. If the broadcast
            // fails, the failure is only logged and the handler still returns normally.
            if (objTPForexSpotRequestCollection.Count > 0)
            {
                if (-1 == ProcessTPContributorFOREXSpotCntrlBCast(objTPForexSpotRequestCollection, 1))
 	        {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "ProcessTPContributorFOREXSpotCntrlBCast() Failed", 1);
 	        }
                    
               
            }
            return;
        }

        //PURE OPTION FEED NSECUR
        private void m_objOptionIVGreeksChartDetails_m_eventOptionChainNSECURTouchlineData(CFrmOptionIVandGreeksChart form, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
        {
			// Registers the chart for touchline data and then for open interest on the same
			// contract, both with a trailing 1. The touchline result is not checked, so the open
			// interest registration runs either way.
			ProcessNCXFAOTouchlineScrip(form, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_nMessageType, 1);
			ProcessNCXFAOOpenInterestScrip(form, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, 1);
		}
        
        //PURE OPTION FEED NSEEQ
		private void m_objOptionIVGreeksChartDetails_m_eventOptionGreeksChartEQTouchlineData(ArrayList f_objNSEEQTouchlineProfileData, short f_nControlBCastType, CFrmOptionIVandGreeksChart form, int f_nFTCode, byte[] f_btSeries, byte f_btMarketType)//Touchline2
        {
            // The chart is registered for the equity scrip before the control broadcast is sent
            // for the profile list. The broadcast uses a fixed 1 rather than f_nControlBCastType.
            ProcessNSEEQTouchlineScrip(form, f_nFTCode, f_btSeries, f_btMarketType);//Touchline2
			ProcessNSEEQCntrlBCast(f_objNSEEQTouchlineProfileData, 1);
        }

        #endregion

        /// <summary>
        /// Shows a modal bond search dialog seeded with the caller's existing keys. ShowDialog
        /// blocks until the dialog closes. A confirmed search then replaces the caller's list
        /// reference with the dialog's m_objKeyList, and any other close clears the caller's list.
        /// </summary>
        private void l_objBondSearch_GetSearchWindow(int f_nCount, ref ArrayList f_objKeyArray)
        {
            FrmBondSearch l_objfrmSymbolSearch = new FrmBondSearch(f_nCount);
            l_objfrmSymbolSearch.m_GetEventSybolSearchForBond += new FrmBondSearch.GetEventSybolSearchForBond(f_objFrmMarketDepth_m_eventBondSearch);
            l_objfrmSymbolSearch.m_objExistKeyList = f_objKeyArray;
            l_objfrmSymbolSearch.ShowDialog();

            if (l_objfrmSymbolSearch.m_IsConfirm == true)
            {
                f_objKeyArray = l_objfrmSymbolSearch.m_objKeyList;
            }
            else
            {
                // Clear empties the same ArrayList object the dialog received as
                // m_objExistKeyList, so on cancel the caller gets back an empty list instead of
                // its earlier keys.
                f_objKeyArray.Clear();
            }
        }
        private void l_objBondViewSearch_GetSearchWindow(int f_nCount, ref ArrayList f_objKeyArray)
        {
            // Same flow as the bond search above, but using FrmBondViewSearch. Its symbol search
            // event goes to the same f_objFrmMarketDepth_m_eventBondSearch handler.
            FrmBondViewSearch l_objfrmSymbolSearch = new FrmBondViewSearch(f_nCount);
            l_objfrmSymbolSearch.m_GetEventSybolSearchForBond += new FrmBondViewSearch.GetEventSybolSearchForBond(f_objFrmMarketDepth_m_eventBondSearch);
            l_objfrmSymbolSearch.m_objExistKeyList = f_objKeyArray;
            l_objfrmSymbolSearch.ShowDialog();

            if (l_objfrmSymbolSearch.m_IsConfirm == true)
            {
                f_objKeyArray = l_objfrmSymbolSearch.m_objKeyList;
            }
            else
            {
                f_objKeyArray.Clear();
            }
        }

        #region EQPortfolio_Technical_Events
        /// <summary>
        /// Technical portfolio names follow the standard split: '#' names go to
        /// ProcessTechnicalPredefinedPortFolio and all others to ProcessTechnicalPortfolioInfo.
        /// </summary>
        private void l_objFrmTechnical_m_eventApplyPorfolioProfile( CFrmTechnical f_objFrmTechnical, string f_strPortfolioName, ref ArrayList f_objKeyCollection )
        {
            if( f_strPortfolioName.StartsWith( '#'.ToString() ) == true )
            {
                if( -1 == ProcessTechnicalPredefinedPortFolio( f_objFrmTechnical, f_strPortfolioName, ref f_objKeyCollection ) )
                return;
            }
            else
            {
                if( -1 == ProcessTechnicalPortfolioInfo( f_objFrmTechnical, f_strPortfolioName, ref f_objKeyCollection ) )
                    return;
            }
        }
        #endregion
		
        #region Market_Wide_OpenPosition_Eve

        /// <summary>
        /// There is no '#' test here, so every portfolio name, including one that starts with '#',
        /// goes to ProcessMWPLReportPortfolioInfo.
        /// </summary>
        private void l_objFrmMWPLReport_m_eventApplyPorfolioProfile( CFrmMarketWideOpenPosition f_objMWPLReport, string f_strPortfolioName, ref ArrayList f_objKeyCollection )
        {
            if (-1 == ProcessMWPLReportPortfolioInfo(f_objMWPLReport, f_strPortfolioName, ref f_objKeyCollection))
                return;
        }

        #endregion

        #region EQuity_Pivot_Point_Report_Events

        /// <summary>
        /// The equity pivot point report uses the '#' split, and the FAO pivot point report below
        /// does the same with its own pair of methods and form type.
        /// </summary>
        private void l_objFrmPivotPointReport_m_eventApplyPorfolioProfile( CFrmEQPivotPointReport f_objPivotPointReport, string f_strPortfolioName, ref ArrayList f_objKeyCollection )
        {
            if( f_strPortfolioName.StartsWith( '#'.ToString() ) == true )
            {
                if (-1 == ProcessPivotPointReportPredefinedPortFolio(f_objPivotPointReport, f_strPortfolioName, ref f_objKeyCollection))
                    return;
            }
            else
            {
                if (-1 == ProcessPivotPointReportPortfolioInfo(f_objPivotPointReport, f_strPortfolioName, ref f_objKeyCollection))
                    return;
            }
        }

        #endregion

        #region FAO Pivot_Point_Report_Events

        /// <summary>
        /// Derivatives pivot point portfolios branch the same way. A '#' name reaches the
        /// predefined method and any other name reaches the PortfolioInfo method, with the key list
        /// passed by ref in both cases.
        /// </summary>
        private void l_objFrmFAOPivotPointReport_m_eventApplyPorfolioProfile( CFrmFAOPivotPointReport f_objPivotPointReport, string f_strPortfolioName, ref ArrayList f_objKeyCollection )
        {
            if( f_strPortfolioName.StartsWith( '#'.ToString() ) == true )
            {
                if( -1 == ProcessFAOPivotPointReportPredefinedPortFolio( f_objPivotPointReport, f_strPortfolioName, ref f_objKeyCollection ) )
                    return;
            }
            else
            {
                if( -1 == ProcessFAOPivotPointReportPortfolioInfo( f_objPivotPointReport, f_strPortfolioName, ref f_objKeyCollection ) )
                    return;
            }
        }

        #endregion

    }
}
