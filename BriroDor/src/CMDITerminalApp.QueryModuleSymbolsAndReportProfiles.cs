/*
 * Handles events that child report, query, portfolio and market-watch forms raise on the main
 * terminal form, and answers them from the exchange data-info objects it holds. Most handlers pass
 * a caller-owned collection or ref string to one data-info call, which fills it; a FAILURE status
 * is logged and not returned. The portfolio-profile handlers hand off to Process* helpers. The
 * add-price-and-yield handler runs a fixed sequence: parse the pipe-delimited key, look up the
 * scrip, rebuild the key, reject duplicates, check the subscription limit, add the touchline row,
 * then start the broadcast. Only when every step succeeds does it flag the watch as changed.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

using TickerPlant_BFX;
using TickerPlant_Global;
using TickerPlant_NCDEX;
using TickerPlant_UI; 
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_MCX;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_SMX;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_CMOTSNews;
using TickerPlant_NorviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;
using TickerPlant_BURSAMALAYSIA;
using SelveLor;
using TickerPlant_LIFFE;
using DalvaRix;
using TickerPlant_ECOIND;
using TickerPlant_GlobalIndices;
using NorviNor;
using TickerPlant_NSEL;
using TickerPlant_TPContributors;
using TorveZo;
using TickerPlant_ACE;
using TickerPlant_BSECOM;
using TordaVia;
using TickerPlant_NSECOM;
using TickerPlant_DCE;
using TickerPlant_BSEINX;
using TickerPlant_ICEX;

using TickerPlant_CSE;
using VelviNor;
using TickerPlant_USE;
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region uCLocalityEQ_m_eventApplyPorfolioProfile

        /// <summary>
        /// Applies a named portfolio to the pivot point report by delegating to
        /// ProcessCommodityFAOPivotPointPortfolioInfo, which fills f_objKeyCollection through ref.
        /// A FAILURE result leads to no action here, so the caller gets whatever keys were
        /// collected before the failure.
        /// </summary>
        private void l_objFrmCoomodityPivotPointReport_m_eventApplyPorfolioProfile(CFrmCommodityPivotPoint f_objPivotPointReport, String f_strPortfolioName, ref ArrayList f_objKeyCollection)
        {
            if (ERROR_STATUS.FAILURE == ProcessCommodityFAOPivotPointPortfolioInfo(f_objPivotPointReport, f_strPortfolioName, ref f_objKeyCollection))
            {
            }
        }

        #endregion


        #region  l_objFrmBarReversalReport_m_eventApplyPorfolioProfile

        /// <summary>
        /// Applies a portfolio to the bar reversal report in two stages: the general equity step
        /// always runs first, and the predefined-portfolio step may follow it.
        /// </summary>
        private void l_objFrmBarReversalReport_m_eventApplyPorfolioProfile(CFrmBarReversal f_objBarReversalReport, String f_strPortfolioName, ref ArrayList f_objKeyCollection)
        {
            // A failure here returns early, so the predefined step below never runs after a failed
            // general step, even for a '#' name.
            if (ERROR_STATUS.FAILURE == ProcessEquityBarReversalPortfolioInfo(f_objBarReversalReport, f_strPortfolioName, ref f_objKeyCollection))
            {
                return;
            }

            // Names starting with '#' also go through the predefined-portfolio step. For example,
            // "#XYZ" runs both steps and "XYZ" runs only the first. The char is turned into a
            // string so the StartsWith(string) overload is used.
            if (f_strPortfolioName.StartsWith('#'.ToString()) == true)
            {
                if (ERROR_STATUS.FAILURE == ProcessBarReversalEQPredefinedPortFolio(f_objBarReversalReport, f_strPortfolioName, ref f_objKeyCollection))
                {
                }
            }
        }

        #endregion


        #region l_objFrmMarketStatisticReport_m_eventApplyPorfolioProfile

        /// <summary>
        /// Delegates the equity market statistic portfolio to its Process* helper; the result code
        /// is compared but nothing is done on failure.
        /// </summary>
        private void l_objFrmMarketStatisticReport_m_eventApplyPorfolioProfile(CFrmEQMarketStatistic f_objMarketStatisticReport, String f_strPortfolioName, ref ArrayList f_objKeyCollection)
        {
            if (ERROR_STATUS.FAILURE == ProcessEquityMarketStatisticPortfolioInfo(f_objMarketStatisticReport, f_strPortfolioName, ref f_objKeyCollection))
            {
            }
        }

        #endregion


        /// <summary>
        /// Same pattern for the pre-market statistic report, with its own Process* helper and no
        /// handling of a failure.
        /// </summary>
        private void l_objFrmPreMarketStatisticReport_m_eventApplyPorfolioProfile(CFrmEQPreMarketStatistic f_objMarketStatisticReport, String f_strPortfolioName, ref ArrayList f_objKeyCollection)
        {
            if (ERROR_STATUS.FAILURE == ProcessEquityPreMarketStatisticPortfolioInfo(f_objMarketStatisticReport, f_strPortfolioName, ref f_objKeyCollection))
            {
            }
        }


        #region CFrmQueryModuleOutput
        #region Events
        /// <summary>
        /// Fills two caller-owned collections for the query module: BSE equity scrip codes into the
        /// hashtable and BSE index names into the list.
        /// </summary>
        private void m_objFrmQueryModuleOutput_m_eventGetBSEEQSymbols(Hashtable f_objBSEEQSymbols, ArrayList f_ArrayListIndexName)
        {
            if (ERROR_STATUS.FAILURE == m_objBSEDataInfo.GetBSEEQScripCode(f_objBSEEQSymbols))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmQueryModuleOutput_m_eventApplyPorfolioProfile()", "GetBSEEQScripCode() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
            // Runs whether or not the scrip-code fetch failed, so the caller can receive index
            // names alongside an empty or partial scrip table. Each failure is logged on its own.
            if (ERROR_STATUS.FAILURE == m_objBSEDataInfo.GetBSEEQIndexNames(f_ArrayListIndexName))
            {
                 CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "l_objFrmQueryModuleOutput_m_eventApplyPorfolioProfile()", "GetBSEEQIndexNames() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }

        /// <summary>
        /// Gets NSE equity symbols for the requested series. The return value is cast to short so
        /// it can be compared with ERROR_STATUS.FAILURE. The list is passed by value into this
        /// handler, so only items the callee adds in place reach the form; a new list assigned
        /// through the inner ref would not.
        /// </summary>
        private void m_objFrmQueryModuleOutput_m_eventGetNSEEQSymbols(string f_strSeries, ArrayList f_ArrayListNSEEQSymbols)
        {
            if (ERROR_STATUS.FAILURE == (short)m_objNSEDataInfo.GetNSEEQ_BESymbolforQuickWatch(f_strSeries, ref f_ArrayListNSEEQSymbols))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmQueryModuleOutput_m_eventGetNSEEQSymbols()", "GetNSEEquitySymbols() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
           
        }

        /// <summary>
        /// Fills the list with NSE F&amp;O symbols, with no filter argument.
        /// </summary>
        private void m_objFrmQueryModuleOutput_m_eventGetNSEFAOSymbols(ArrayList f_ArrayListNSEFAOSymbols)
        {
            if (ERROR_STATUS.FAILURE == m_objNSEDataInfo.GetNSEFAOSymbols(ref f_ArrayListNSEFAOSymbols))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmQueryModuleOutput_m_eventGetNSEFAOSymbols()", "GetNSEFAOSymbols() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }

        /// <summary>
        /// Always asks MCX-SE for the Currency_Futures market type; only the instrument filter
        /// comes from the caller.
        /// </summary>
        private void m_objFrmQueryModuleOutput_m_eventGetMCXSEFuturesSymbols(string f_strInstrument, ArrayList f_ArrayListMCXSESymbols)
        {
            if (ERROR_STATUS.FAILURE == m_objMCXSEDataInfo.GetMCXSESymbol((byte)enMCXSEMarketType.Currency_Futures, f_strInstrument, ref f_ArrayListMCXSESymbols))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objFrmQueryModuleOutput_m_eventGetMCXSEFuturesSymbols()", "GetMCXSESymbol() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }

        /// <summary>
        /// Gets MCX-SE equity symbols for the series; the status is cast to short before the
        /// comparison, as in the NSE equity handler.
        /// </summary>
        private void m_objFrmQueryModuleOutput_m_eventGetMCXSEEQSymbols(string f_strSeries, ArrayList f_ArrayListMCXSEEQSymbols)
        {
            if (ERROR_STATUS.FAILURE == (short)m_objMCXSEDataInfo.GetMCXSEEQ_BESymbolforQuickWatch(f_strSeries, ref f_ArrayListMCXSEEQSymbols))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objFrmQueryModuleOutput_m_eventGetMCXSEEQSymbols()", "GetMCXSEEQ_BESymbolforQuickWatch() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }

        /// <summary>
        /// Gets MCX-SE derivative symbols filtered by instrument.
        /// </summary>
        private void m_objFrmQueryModuleOutput_m_eventGetMCXSEDERSymbols(string f_strInstrument, ArrayList f_ArrayListMCXSEDERSymbols)
        {
            if (ERROR_STATUS.FAILURE == (short)m_objMCXSEDataInfo.GetMCXSEDERSymbolforQuickWatch(f_strInstrument, ref f_ArrayListMCXSEDERSymbols))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objFrmQueryModuleOutput_m_eventGetMCXSEDERSymbols()", "GetMCXSEDERSymbolforQuickWatch() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }

        /// <summary>
        /// Gets NCX F&amp;O symbols filtered by instrument into the caller's list.
        /// </summary>
        private void m_objFrmQueryModuleOutput_m_eventGetNCXFuturesSymbols(string f_strInstrument, ArrayList f_ArrayListNCXSymbols)
        {
            if (ERROR_STATUS.FAILURE == m_objNCXDataInfo.GetNCXFAOSymbolforQuickWatch(f_strInstrument, ref f_ArrayListNCXSymbols))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objFrmQueryModuleOutput_m_eventGetNCXFuturesSymbols()", "GetNCXFAOSymbolforQuickWatch() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }

        /// <summary>
        /// Fills the list with spot symbols from the TP contributors data info.
        /// </summary>
        private void m_objFrmQueryModuleOutput_m_eventGetTPContributorsFOREXSpotSymbols(ArrayList f_ArrayListNCXSymbols)
        {
            if (ERROR_STATUS.FAILURE == m_objTPContributorsDataInfo.GetTPContributorSpotSymbol(ref f_ArrayListNCXSymbols))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objFrmQueryModuleOutput_m_eventGetTPContributorsFOREXSpotSymbols()", "GetTPContributorSpotSymbol() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }

        /// <summary>
        /// Builds the MCX query list so that scrip entries come first and index names follow them.
        /// </summary>
        private void m_objFrmQueryModuleOutput_m_eventGetMCXSymbols(ArrayList f_ArrayListMCXSymbols)
        {
            // Index names are collected into a separate list so they can be appended after the
            // scrip entries rather than interleaved with them.
            ArrayList l_ArrayListMCXIndexNames = new ArrayList();
            if (ERROR_STATUS.FAILURE == m_objMCXDataInfo.GetMCXFAOScripInfo(ref f_ArrayListMCXSymbols))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objFrmQueryModuleOutput_m_eventGetMCXSymbols()", "GetMCXSymbol() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
            //To add MCX index list in query symbols.
            if (ERROR_STATUS.FAILURE == m_objMCXDataInfo.GetMCXFAOIndexNames(l_ArrayListMCXIndexNames))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objFrmQueryModuleOutput_m_eventGetMCXSymbols()", "GetMCXSymbol() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }

            // Appends the index names at the end. For example, three scrips and two indices give
            // five entries, with the indices at positions 3 and 4. If the index fetch failed, this
            // appends only what that call left in the local list.
            f_ArrayListMCXSymbols.AddRange(l_ArrayListMCXIndexNames.ToArray());
        }

        /// <summary>
        /// Fills the list with NCDEX F&amp;O scrip info.
        /// </summary>
        private void m_objFrmQueryModuleOutput_m_eventGetNCDEXFuturesSymbols(ArrayList f_ArrayListNCDEXSymbols)
        {
            if (ERROR_STATUS.FAILURE == m_objNCDEXDataInfo.GetNCDEXFAOScripInfo(ref f_ArrayListNCDEXSymbols))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objFrmQueryModuleOutput_m_eventGetNCDEXFuturesSymbols()", "GetNCDEXFAOSymbolforQuickWatch() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }
        #endregion
        #endregion


        #region frmStrategyReport_m_eventQRGetNSESeriesFromFTCode
        /// <summary>
        /// Function to Get NSE Series
        /// </summary>
        /// <param name="f_nFTCode "></param>
        /// <param name="f_strSeries ">out param</param>
        private void l_objFrmStrategyReport_m_eventQRGetNSESeriesFromFTCode(int f_nFTCode, ref string f_strSeries)
        {
            // Resolves the NSE equity series for an FT code into f_strSeries. A failure is only
            // logged, so the caller must judge f_strSeries itself.
            if (ERROR_STATUS.FAILURE == m_objNSEDataInfo.GetNSEEquitySeries(f_nFTCode, ref f_strSeries))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "l_objFrmStrategyReport_m_eventQRGetNSESeriesFromFTCode()", "GetNSEEquitySeries() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }
        #endregion


        #region frmMarketReport_m_eventGetSourceList
        /// <summary>
        /// Function to Get Source List
        /// </summary>
        /// <param name="f_objIntlContributorMasterHashTable "></param>

        private void l_objFrmMarketReport_m_eventGetSourceList(ref Hashtable f_objIntlContributorMasterHashTable)
        {
            int l_nRetVal = -1;
            // The global data info fills the contributor hashtable through ref. No status is
            // inspected here, so the caller sees only what that call added.
            m_objGlobalDataInfo.GetIntlContributorScripInfo(ref f_objIntlContributorMasterHashTable);            
        }
        #endregion


        #region CFrmContentCurve
        /// <summary>
        /// Chooses the data source for a content curve by segment id. COMEX, NYMEX and LIFFE pass
        /// "FUTURE" and the session indicator. FIM, LIBOR and TULLETT ignore the session indicator.
        /// No branch reads f_nInstrType, and a segment with no case leaves the hashtable untouched.
        /// </summary>
        private void l_objFrmContentCurve_m_eventGetSymbolData(int f_nSegmentId, int f_nInstrType, int f_nSessionIndicator, ref Hashtable f_objHashTableSymbols)
        {
            switch (f_nSegmentId)
            {
                case (byte)CommonEnums.EnumContentCurveSegment.COMEX:
                    {
                        // COMEX futures symbols with their details for the given session.
                        if (ERROR_STATUS.FAILURE == m_objCOMEXDataInfo.GetCOMEXFAOSymbolAndDetails("FUTURE", "", f_nSessionIndicator, ref f_objHashTableSymbols))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "l_objFrmContentCurve_m_eventGetSymbolData()", "GetCOMEXFAOSymbol() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
                        }
                    }
                    break;

                case (byte)CommonEnums.EnumContentCurveSegment.NYMEX:
                    {
                        // NYMEX futures symbols, with the same arguments as COMEX.
                        if (ERROR_STATUS.FAILURE == m_objNYMEXDataInfo.GetNYMEXFAOSymbolAndDetails("FUTURE", "", f_nSessionIndicator, ref f_objHashTableSymbols))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "l_objFrmContentCurve_m_eventGetSymbolData()", "GetNYMEXFAOSymbol() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
                        }
                    }
                    break;

                case (byte)CommonEnums.EnumContentCurveSegment.FIM:
                    {
                        // FIMMDA benchmark symbols; the status is cast to short for the
                        // comparison.
                        if (ERROR_STATUS.FAILURE == (short)m_objFIMMDADataInfo.GetFIMMDABenchmarkSymbols(ref f_objHashTableSymbols))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "l_objFrmContentCurve_m_eventGetSymbolData()", "GetFIMMDABenchmarkSymbols() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
                        }
                    }
                    break;
				
			    case (byte)CommonEnums.EnumContentCurveSegment.LIBOR:
                    {
                        // LIBOR rows come from the general feed's money market symbols, chosen by
                        // the "LIBOR" argument.
                        if (ERROR_STATUS.FAILURE == m_objGeneralFeedDataInfo.GetGeneralFeedMoneyMarketSymbolsAndDetails("LIBOR", ref f_objHashTableSymbols))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "l_objFrmContentCurve_m_eventGetSymbolData()", "GetFIMMDABenchmarkSymbols() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
                        }
                    }
                    break;



                case (byte)CommonEnums.EnumContentCurveSegment.LIFFE:
                    {
                        // LIFFE futures symbols with details for the given session.
                        if (ERROR_STATUS.FAILURE == m_objLIFFEDataInfo.GetLIFFEFAOSymbolAndDetails("FUTURE", "", f_nSessionIndicator, ref f_objHashTableSymbols))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "l_objFrmContentCurve_m_eventGetSymbolData()", "GetCOMEXFAOSymbol() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
                        }
                    }
                    break;

                case (byte)CommonEnums.EnumContentCurveSegment.TULLETT:
                    {
                        // Tullett bond symbols, with no instrument or session filter.
                        if (ERROR_STATUS.FAILURE == m_objTullettDataInfo.GetTullettBondSymbol(ref f_objHashTableSymbols))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "l_objFrmContentCurve_m_eventGetSymbolData()", "GetTullettBondCurrencyCode() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
                        }
                    }
                    break;
            }
        }

        #endregion


        #region GetProxyRegistryValues

        /// <summary>
        /// This function Gets the Regproxy Values from the Registry and returns it to called function.
        /// </summary>
        /// <param name="f_stProxyRegistryValuesStructure"></param>
        private void GetProxyRegistryValues(ref tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure)
        {

            // With domain login on, the domain credentials are written into the member structure
            // itself, not only into the returned value. Later calls therefore also see them in
            // place of the registry values.
            if (true == m_bDomainLoginEnabled)
            {
                m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue = m_strDomainUserName;
                m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue = m_strDomainPassword;

            }

            // Hands the member structure, including any domain override, back through the ref
            // parameter.
            f_stProxyRegistryValuesStructure = m_stProxyRegistryValuesStructure;
        }
        #endregion


        #region l_objFrmDebtMoneyBenchMarkRates_m_EventGetChartTitle

        /// <summary>
        /// Fills f_strSymbolInfo with the chart title for a FIMMDA symbol. The status goes into
        /// l_nRetVal and no further decision depends on it.
        /// </summary>
        private void l_objFrmDebtMoneyBenchMarkRates_m_EventGetChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
        {
            int l_nRetVal = -1;
            l_nRetVal = m_objFIMMDADataInfo.GetChartTitle(f_strSymbol, ref f_strSymbolInfo);             
        }

        #endregion


        #region l_objFrmDebtMoneyBenchMarkRates_m_EventGetFIMMDASpreadChartTitle

        /// <summary>
        /// Same as the chart-title handler above, but for the FIMMDA spread chart title.
        /// </summary>
        private void l_objFrmDebtMoneyBenchMarkRates_m_EventGetFIMMDASpreadChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
        {
            int l_nRetVal = -1;
            l_nRetVal = m_objFIMMDADataInfo.GetFIMMDASpreadChartTitle(f_strSymbol, ref f_strSymbolInfo);             
        }

        #endregion


        #region l_objFrmDebtMoneyMostActive_m_EventFIMMDAGetChartTitle
        /// <summary>
        /// Uses the same GetChartTitle call as the benchmark-rates handler, so both forms get
        /// identical titles for a symbol.
        /// </summary>
        private void l_objFrmDebtMoneyMostActive_m_EventFIMMDAGetChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
        {
            int l_nRetVal = -1;
            l_nRetVal = m_objFIMMDADataInfo.GetChartTitle(f_strSymbol, ref f_strSymbolInfo);
        }
        #endregion

        #region CfrmMarketWatch_Events
        #region f_objfrmMarketWatch__m_eventProcessPortfolioWithoutBCast
        /// <summary>
        /// This event function is raised when rows are deleted from the marketwatch,
        /// and this function processes the remaining rows in marketwatch.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventProcessPortfolioWithoutBCast(object f_objMarketWatch)
        {
            // Stores the sender in the shared m_objfrmMarketWatch field, so later code using that
            // field works on this watch. The cast throws InvalidCastException if the sender is not
            // a CfrmMarketWatch.
            m_objfrmMarketWatch = (CfrmMarketWatch)f_objMarketWatch;
            // Reprocesses the watch's remaining rows under its own PortfolioName, without sending
            // broadcast requests.
            if (ERROR_STATUS.FAILURE == ProcessPortfolioWithoutBCast(m_objfrmMarketWatch, m_objfrmMarketWatch.PortfolioName))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventProcessPortfolioWithoutBCast()",
                    "ProcessPortfolioWithoutBCast() Failed.", (byte)LOG_LEVEL.CONST_LOG_ERROR);
                return;
            }
            return;
        }
        #endregion

        #region m_objfrmPortfolio_m_eventGetInsuranceCompanyNames
        /// <summary>
        /// This event function will return list of insurance companies
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetInsuranceCompanyNames(ref ArrayList f_nInsuranceCompanyArrayList)
        {
            // Fills the caller's list with insurance company names.
            if (ERROR_STATUS.FAILURE == m_objInsuranceDataInfo.GetInsuranceCompanyList(ref f_nInsuranceCompanyArrayList))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetInsuranceCompanyNames()", "GetInsuranceCompanyList() Failed",
                    (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }

        }
        #endregion

        #region m_objfrmPortfolio_m_eventGetMFCompanyNames
        /// <summary>
        /// This event function will return list of MF companies
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetMFCompanyNames(ref ArrayList f_nInsuranceCompanyArrayList)
        {
            // Fills the caller's list with mutual fund company names.
            if (ERROR_STATUS.FAILURE == m_objMutualFundDataInfo.GetMFCompanyList(ref f_nInsuranceCompanyArrayList))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetMFCompanyNames()", "GetMFCompanyList() Failed",
                    (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }

        }
        #endregion

        #region m_objfrmPortfolio_m_eventGetInsurancePolicyNames
        /// <summary>
        /// This event function to get list of insurance policies based on company name
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetInsurancePolicyNames(string f_strCompanyName, ref ArrayList f_nInsurancePolicyArrayList)
        {
            // Lists the insurance policies of one company into the caller's list.
            if (ERROR_STATUS.FAILURE == m_objInsuranceDataInfo.GetInsurancePolicyListForCompany(f_strCompanyName, ref f_nInsurancePolicyArrayList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objfrmPortfolio_m_eventGetInsurancePolicyNames", "m_objInsuranceDataInfo.GetInsurancePolicyListForCompany() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }
        #endregion

        #region m_objfrmPortfolio_m_eventGetMFSchemeNames
        /// <summary>
        /// This event function to get list of MF Schemes based on company name
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetMFSchemeNames(string f_strCompanyName, ref ArrayList f_nMFSchemeArrayList)
        {
            // Lists the mutual fund schemes of one company.
            if (ERROR_STATUS.FAILURE == m_objMutualFundDataInfo.GetMFSchemeListForCompany(f_strCompanyName, ref f_nMFSchemeArrayList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objfrmPortfolio_m_eventGetMFSchemeNames", "m_objMutualFundDataInfo.GetMFSchemeListForCompany() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }
        #endregion

        #region m_objfrmPortfolio_m_eventGetTullettProductCode
        /// <summary>
        /// This event function to get product code for Tullett Prod based on country code and instrument type
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetTullettProductCode (string f_strInstrumentType, string f_strCountryCode, ref ArrayList f_nProductCodeArrayList)
        {
            // Gets Tullett product codes for an instrument type and country.
            if (ERROR_STATUS.FAILURE == m_objTullettDataInfo.GetTullettProductCode(f_strInstrumentType, f_strCountryCode , ref f_nProductCodeArrayList ))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objfrmPortfolio_m_eventGetTullettProductCode()", "GetTullettProductCode() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }

        }
        #endregion

        #region m_objfrmPortfolio_m_eventGetTullettLongDescription
        /// <summary>
        /// This event function to get Tullett Instr long description based on instrumet is product code and country code
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetTullettLongDescription(string f_strInstrumentType, string f_strCountryCode, string f_strProductCode,string l_strInstrumentCode, ref ArrayList f_nLongDescriptionArrayList)
        {
            // Gets Tullett long descriptions narrowed by instrument type, country, product code
            // and instrument code.
            if (ERROR_STATUS.FAILURE == m_objTullettDataInfo.GetTullettLongDescription(f_strInstrumentType, f_strCountryCode, f_strProductCode, l_strInstrumentCode, ref f_nLongDescriptionArrayList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objfrmPortfolio_m_eventGetTullettLongDescription()", "GetTullettLongDescription() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }
        #endregion

        #region m_objfrmPortfolio_m_eventGetTullettInstrCodeDescr
        /// <summary>
        /// This event function to get TUilett Instr description (TenorDesc of CDS;CP,CD,T-Bill;TenorDesc-Benchmar)based on IT, PC and CC
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetTullettInstrCodeDescr(string f_strInstrumentType, string f_strCountryCode, string f_strProductCode, ref ArrayList f_nInstrCodeDescrArrayList)
        {
            // Gets Tullett instrument code descriptions for an instrument type, country and
            // product code.
            if (ERROR_STATUS.FAILURE == m_objTullettDataInfo.GetTullettInstrumentCodeDescription(f_strInstrumentType, f_strCountryCode, f_strProductCode, ref f_nInstrCodeDescrArrayList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objfrmPortfolio_m_eventGetTullettInstrCodeDescr()", "GetTullettInstrumentCodeDescription() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }
        #endregion
        #region m_objfrmPortfolio_m_eventGetTullettCountry
        /// <summary>
        /// This event function to get Tulllet coutry code based on IT
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetTullettCountry(string f_strInstrumentType, ref ArrayList f_nCountryArrayList)
        {
            // Gets Tullett country codes for an instrument type.
            if (ERROR_STATUS.FAILURE == m_objTullettDataInfo.GetTullettCountryCode(f_strInstrumentType, ref f_nCountryArrayList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_objfrmPortfolio_m_eventGetTullettCountry()", "GetTullettCountryCode() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }
        #endregion
        #region GetECOINDCountry
        /// <summary>
        /// This event function to get ECOIND Country Name based on instrument type
        /// </summary>
        private void GetECOINDCountry(string f_strInstrumentType, ref ArrayList f_objCountryArraylist)
        {
            // Gets ECOIND country names for an instrument type, using the same fill-and-log
            // pattern as the event handlers.
            if (ERROR_STATUS.FAILURE == m_objECOINDDataInfo.GetCountryName(f_strInstrumentType, ref f_objCountryArraylist))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetECOINDCountry()", "GetCountryName() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }
        #endregion
        #region m_objfrmPortfolio_m_eventGetECOINDIndicator
        /// <summary>
        /// This event function to get ECOIND Indicator Name based on instrument type
        /// </summary>
        private void GetECOINDIndicator(string f_strInstrumentType, ref ArrayList f_objIndicatorArraylist)
        {
            // Gets ECOIND indicator names for an instrument type.
            if (ERROR_STATUS.FAILURE == m_objECOINDDataInfo.GetIndicatorName(f_strInstrumentType, ref f_objIndicatorArraylist))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetECOINDIndicator()", "GetIndicatorName() Failed .", (byte)LOG_LEVEL.CONST_LOG_ERROR);
            }
        }
        #endregion
        #region m_eventAdd PriceAndYield
        /// <summary>
        /// This event functions will add Symbol to Portfolio having price and comp price and percentage change from four way feed.
        /// </summary>
        /// <param name="f_objMarketWatch"></param>
        /// <param name="f_strKey"></param>
        private void f_objfrmMarketWatch_m_eventAddPriceAndYield(object f_objMarketWatch, string f_strKey)
        {
            // An empty key is ignored. Otherwise the key is split on '|': field 0 is the segment
            // id, field 2 the id and later fields carry scrip attributes, while field 1 is not
            // read. For "5|0|1001|SYM" that gives segment 5, id 1001 and symbol "SYM". A
            // non-numeric field 0 or 2 throws FormatException, and too few fields throws
            // IndexOutOfRangeException.
            if (f_strKey != "")
            {
                CfrmMarketWatch l_objfrmMarketwatch = (CfrmMarketWatch)f_objMarketWatch;
                string[] l_strToSplitKey = f_strKey.Split('|');
                int l_nSegmentID = Convert.ToInt32(l_strToSplitKey[0]);
                int l_nID = Convert.ToInt32(l_strToSplitKey[2]);

                // Only the CCIL RBINDSOM and FIMMDA benchmark values are handled; any other
                // segment id adds nothing.
                switch (l_nSegmentID)
                {
                    case (int)TickerPlant_CCIL.enmCCIL_Market.RBINDSOM:
                        CTickerPlantCCILRBINDSOMScripInfo l_objCCILRBIDSOMScripInfo = null;
                        l_objCCILRBIDSOMScripInfo = new CTickerPlantCCILRBINDSOMScripInfo();
                        int l_nType = (int)TickerPlant_CCIL.enmCCIL_CntrlBcastType.RBINDSOM;
                        // Fields 3 to 8 become ASCII bytes, in which any non-ASCII character turns
                        // into '?'. A scrip whose stored bytes contain other values would then not
                        // match.
                        byte[] l_btISIN = System.Text.Encoding.ASCII.GetBytes(l_strToSplitKey[3]);
                        byte[] l_btInstrument = System.Text.Encoding.ASCII.GetBytes(l_strToSplitKey[4]);
                        byte[] l_btTypeOfMarket = System.Text.Encoding.ASCII.GetBytes(l_strToSplitKey[5]);
                        byte[] l_btBookIndicator = System.Text.Encoding.ASCII.GetBytes(l_strToSplitKey[6]);
                        byte[] l_btSettlementIndicator = System.Text.Encoding.ASCII.GetBytes(l_strToSplitKey[7]);
                        byte[] l_btInsShortDescr = System.Text.Encoding.ASCII.GetBytes(l_strToSplitKey[8]);
                        // The symbol type is the first character of field 9 cast to a byte,
                        // keeping only its low 8 bits. An empty field 9 throws
                        // IndexOutOfRangeException.
                        byte l_btSymbolType = (byte)(l_strToSplitKey[9][0]);
                        short l_nIdentificationNumber = 0;
                        // Looks up the scrip from the key fields. On success it fills the scrip
                        // info and l_nIdentificationNumber through ref. A failed lookup returns
                        // without a log entry.
                        if (ERROR_STATUS.FAILURE == m_objCCILDataInfo.GetCCILRBINDSOMScrip(l_nID, l_btISIN, l_btInstrument, l_btTypeOfMarket, l_btBookIndicator,
                            l_btSettlementIndicator, l_btInsShortDescr, l_btSymbolType,  ref l_nIdentificationNumber, ref l_objCCILRBIDSOMScripInfo))
                        {
                            return;
                        }
                        else
                        {
                            // An FT code of 0 counts as unresolved and the handler stops.
                            // Otherwise the FT code replaces the id from the key, so for key id
                            // 1001 and FT code 55 the rebuilt key and touchline use 55.
                            if (l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode != 0)
                            {
                                l_nID = l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode;
                            }
                            else
                            {
                                return;
                            }

                        }
                        // Rebuilds f_strKey through ref from the resolved values, so the duplicate
                        // and broadcast checks below compare keys in the form CreateKey produces,
                        // not the raw incoming text.
                        if (ERROR_STATUS.FAILURE == CCCILRBINDSOMTouchlineInfo.CreateKey(l_nSegmentID, l_nType, l_nID, l_btISIN, l_btInstrument, l_btTypeOfMarket, l_btBookIndicator,
                       l_btSettlementIndicator, l_btInsShortDescr, l_btSymbolType, ref f_strKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddPriceAndYield()", "CLMESteelTouchlineDetail.CreateKey() Failed", (byte)LOG_LEVEL.CONST_LOG_ERROR);
                            return;
                        }

                        //Checks : Key does not exist in portfolio
                        if (1 == l_objfrmMarketwatch.IsKeyExistsInMarketWatch(f_strKey))
                        {
                            return;
                        }

                        // The profile request is filled from the looked-up scrip detail, not from
                        // the key fields.
                        TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMProfileReq l_objInfoFeedCCILRBINDSOMProfileReq = new TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMProfileReq();
                        l_objInfoFeedCCILRBINDSOMProfileReq.FTCode = l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode;

                        // Fixed-size buffers. Each BlockCopy below copies the full length of its
                        // source array, so a source longer than its buffer throws
                        // ArgumentException, and a shorter one leaves trailing zero bytes.
                        l_objInfoFeedCCILRBINDSOMProfileReq.Instrument = new byte[5];
                        l_objInfoFeedCCILRBINDSOMProfileReq.InstrumentShortDescription = new byte[21];
                        l_objInfoFeedCCILRBINDSOMProfileReq.MarketType = new byte[5];
                        l_objInfoFeedCCILRBINDSOMProfileReq.BookIndicator = new byte[5];
                        l_objInfoFeedCCILRBINDSOMProfileReq.SettlementIndicator = new byte[5];
                        l_objInfoFeedCCILRBINDSOMProfileReq.ISIN = new byte[101];

                        Buffer.BlockCopy(l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN, 0, l_objInfoFeedCCILRBINDSOMProfileReq.ISIN, 0, l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN.Length);
                        Buffer.BlockCopy(l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument, 0, l_objInfoFeedCCILRBINDSOMProfileReq.Instrument, 0, l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument.Length);
                        Buffer.BlockCopy(l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator, 0, l_objInfoFeedCCILRBINDSOMProfileReq.SettlementIndicator, 0, l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator.Length);
                        Buffer.BlockCopy(l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription, 0, l_objInfoFeedCCILRBINDSOMProfileReq.InstrumentShortDescription, 0, l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription.Length);
                        Buffer.BlockCopy(l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket, 0, l_objInfoFeedCCILRBINDSOMProfileReq.MarketType, 0, l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket.Length);
                        Buffer.BlockCopy(l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator, 0, l_objInfoFeedCCILRBINDSOMProfileReq.BookIndicator, 0, l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator.Length);
                        l_objInfoFeedCCILRBINDSOMProfileReq.SymbolType = l_objCCILRBIDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType;

                        // The limit applies only to keys with no running broadcast; a key already
                        // broadcasting reuses it without counting. For example, with a limit of
                        // 100 and 100 sent, a new key is refused with a warning but an
                        // already-broadcast key passes. This handler does not change
                        // m_nBCastSentForMarketWatch.
                        if (0 == m_objControlBCastMonitor.IsBCastKeyExist(f_strKey))
                        {
                            if (m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                            {
                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        // The control-broadcast helper takes a list of requests; this path always
                        // sends exactly one.
                        ArrayList l_objArrayBcastRequests = new ArrayList();
                        l_objArrayBcastRequests.Add(l_objInfoFeedCCILRBINDSOMProfileReq);

                        // The touchline row is added before the broadcast starts, so a failure
                        // here sends no subscription request. The arguments are ordered
                        // differently from the lookup call, so keep them aligned with this
                        // helper's parameters when editing.
                        if (ERROR_STATUS.FAILURE == ProcessCCILRBINDSOMTouchlineScrip(l_objfrmMarketwatch, l_nID, l_btInstrument, l_btBookIndicator, l_btTypeOfMarket,
                        l_btISIN, l_btSettlementIndicator, l_btInsShortDescr, l_btSymbolType, ref l_nIdentificationNumber))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddPriceAndYield()", "ProcessCCILRBINDSOMTouchlineScrip() Failed", (byte)LOG_LEVEL.CONST_LOG_ERROR);
                            return;
                        }
                        if (l_objArrayBcastRequests.Count > 0)
                        {
                            // Starts the broadcast for the new row; a failure is logged and the
                            // row added above stays in the watch.
                            if (ERROR_STATUS.FAILURE == ProcessCCILRBINDSOMCntrlBCast(l_objArrayBcastRequests, (int)enumBCastRequestType.BCAST_START))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddPriceAndYield()", "ProcessCCILRBINDSOMCntrlBCast() Failed", (byte)LOG_LEVEL.CONST_LOG_ERROR);
                                return;
                            }
                        }
                        // The changed flag is set only after both the row and the broadcast
                        // succeeded.
                        l_objfrmMarketwatch.m_bPortfolioChanged = true;
                        break;
                    // The FIMMDA benchmark path follows the same sequence, but it keeps the id
                    // from the incoming key instead of replacing it with the FT code. The FT code
                    // is used only to reject unresolved scrips and to fill the request.
                    case (int)TickerPlant_FIMMDA.Enum_FIMMDAIndexType.FIMMDA_BENCHMARKS:
                        CTickerPlantFIMMDAScripInfo l_objFIMMDABenchmarkIndexScripInfo = null;
                        l_objFIMMDABenchmarkIndexScripInfo = new CTickerPlantFIMMDAScripInfo();
                        int l_nFIMMDAType = (int)Enum_FIMMDAInstrType.FIMMDA_BENCHMARKS;
                        // The symbol comes from field 3 as ASCII bytes; later fields are not read
                        // in this case.
                        byte[] l_btSymbol = System.Text.Encoding.ASCII.GetBytes(l_strToSplitKey[3]);
                        // Looks up the benchmark index scrip by key id and symbol; a failure
                        // returns without logging.
                        int l_nRetVal = m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexScripInfo(l_nID, l_btSymbol, ref l_objFIMMDABenchmarkIndexScripInfo);
                        if (ERROR_STATUS.FAILURE == l_nRetVal)
                        {
                            return;
                        }
                        else
                        {
                            if (l_objFIMMDABenchmarkIndexScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode == 0)
                            {
                                return;
                            }
                        }
                        // Rebuilds f_strKey from the segment, FIMMDA type, original id and symbol
                        // before the duplicate check.
                        if (ERROR_STATUS.FAILURE == TickerPlant_FIMMDA.CFIMMDABenchmarkIndexScripInfo.CreateKey(l_nSegmentID, l_nFIMMDAType, l_nID, l_btSymbol, ref f_strKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddPriceAndYield()", "CFIMMDABenchmarkIndexScripDetail.CreateKey() Failed", (byte)LOG_LEVEL.CONST_LOG_ERROR);
                            return;
                        }

                        //Checks : Key does not exist in portfolio
                        if (1 == l_objfrmMarketwatch.IsKeyExistsInMarketWatch(f_strKey))
                        {
                             return;
                        }

                        TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq l_objInfoFeedFIMMDAProfileReq = new TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq();
                        l_objInfoFeedFIMMDAProfileReq.FTCode = l_objFIMMDABenchmarkIndexScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode;
                        // A fixed-size symbol buffer; the copy below follows the same length rule
                        // as the CCIL buffers.
                        l_objInfoFeedFIMMDAProfileReq.Symbol = new byte[26];

                        Buffer.BlockCopy(l_objFIMMDABenchmarkIndexScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbol, 0, l_objInfoFeedFIMMDAProfileReq.Symbol , 0, l_objFIMMDABenchmarkIndexScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbol.Length);

                        // The same subscription-limit rule as the CCIL case: it is checked only
                        // when no broadcast already exists for the key.
                        if (0 == m_objControlBCastMonitor.IsBCastKeyExist(f_strKey))
                        {
                            if (m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                            {
                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        ArrayList l_objArrayBcastRequests1 = new ArrayList();
                        l_objArrayBcastRequests1.Add(l_objInfoFeedFIMMDAProfileReq);

                        // Adds the benchmark touchline row first; a failure stops the handler
                        // before any broadcast request is sent.
                        if (ERROR_STATUS.FAILURE == ProcessFIMMDABenchmarkIndexTouchLineScrip(l_objfrmMarketwatch, l_nID, l_btSymbol))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddPriceAndYield()", "ProcessFIMMDABenchmarkIndexTouchLineScrip() Failed", (byte)LOG_LEVEL.CONST_LOG_ERROR);
                            return;
                        }
                        if (l_objArrayBcastRequests1.Count > 0)
                        {
                            // Starts the benchmark broadcast with the single queued request.
                            if (ERROR_STATUS.FAILURE == ProcessFIMMDABenchmarkIndexCntrlBCast(l_objArrayBcastRequests1, (int)enumBCastRequestType.BCAST_START))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddPriceAndYield()", "ProcessFIMMDABenchmarkIndexCntrlBCast() Failed", (byte)LOG_LEVEL.CONST_LOG_ERROR);
                                return;
                            }
                        }
                        // Flags the portfolio as changed once the row and the broadcast are both
                        // in place.
                        l_objfrmMarketwatch.m_bPortfolioChanged = true;
                        break;
                }
            }
        }

        #endregion
        #endregion
    }
}
