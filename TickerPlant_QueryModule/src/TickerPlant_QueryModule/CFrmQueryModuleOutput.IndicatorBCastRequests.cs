/*
 * Drives the filter controls and visual settings of a query output window that lists broadcast
 * requests. Picking an exchange asks outside handlers, through the exchange delegates declared
 * here, to fill symbol lists; these are merged and sorted, then loaded into the symbol combo box
 * under a leading "ALL" entry. Changing the message, symbol, instrument or option type combo
 * re-runs m_BtnApplyFilter_Click, but only when m_objExpressionHash exists and m_objAppliedStrats
 * holds at least one entry. The visual settings dialog is seeded by FillSettingStructure and calls
 * back into m_objVisualSettings_SetNewVisualSettings. FillSettingStructure records the old tick
 * colours that GridColorChange later uses to recolour cells, so it must run before that callback.
 * The delegate types are the contracts for strategy-tracker indicator requests, portfolio
 * profiles, chart parameters and exchange symbol lookups.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using TickerPlant_Common;

using System.Data.SqlClient;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_UI;
using FennoRel;

using TickerPlant_MCX_SE;

using System.Linq;

using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_NCDEX;

namespace TickerPlant_QueryModule
{
    /// <summary>
    /// This window displays the filtered request as per the filter setting made by the user.
    /// </summary>
    public partial class CFrmQueryModuleOutput : frmUIBase
    {
        #region Private/Public Variables

        #region private variable Declaration
        /// <summary>
        /// Static, so this one value is shared by every instance of this window rather than held
        /// per window; the two fields below are static in the same way.
        /// </summary>
        private static bool m_isStrategy = false;
        private static Int32 m_nNoOfDaysChart = 0;
        private static string m_strChartDataFreq = "";
        #endregion

        #region Public Delegate Declaration

        #region Strategy Tracker

        /// <summary>
        /// Each indicator gets a pair of delegate types taking one string key: one sends a control
        /// broadcast request and the other deletes it. Some pairs name the delete type
        /// Delete...Control and others SendDelete..., but the signatures are the same.
        /// </summary>
        public delegate void SendControlBCastRequestADX(string f_strKey);
        public delegate void SendDeleteBCastRequestADX(string f_strKey);

        public delegate void SendControlBCastRequestAROON(string f_strKey);
        public delegate void SendDeleteBCastRequestAROON(string f_strKey);


        public delegate void SendControlBCastRequestATR(string f_strKey);
        public delegate void SendDeleteBCastRequestATR(string f_strKey);

        public delegate void SendControlBCastRequestBollinger(string f_strKey);
        public delegate void DeleteControlBCastRequestBollinger(string f_strKey);

        public delegate void SendControlBCastRequestCCI(string f_strKey);
        public delegate void SendDeleteBCastRequestCCI(string f_strKey);

        public delegate void SendControlBCastRequestCMF(string f_strKey);
        public delegate void DeleteControlBCastRequestCMF(string f_strKey);

        public delegate void SendControlBCastRequestCMO(string f_strKey);
        public delegate void SendDeleteBCastRequestCMO(string f_strKey);

        public delegate void SendControlBCastRequestDEMA(string f_strKey);
        public delegate void SendDeleteBCastRequestDEMA(string f_strKey);

        public delegate void SendControlBCastRequestDonchian(string f_strKey);
        public delegate void DeleteControlBCastRequestDonchian(string f_strKey);

        public delegate void SendControlBCastRequestHV(string f_strKey);
        public delegate void DeleteControlBCastRequestHV(string f_strKey);

        public delegate void SendControlBCastRequestIchimoku(string f_strKey);
        public delegate void SendDeleteBCastRequestIchimoku(string f_strKey);

        public delegate void SendControlBCastRequestKeltner(string f_strKey);
        public delegate void SendDeleteBCastRequestKeltner(string f_strKey);

        public delegate void SendControlBCastRequestMACD(string f_strKey);
        public delegate void DeleteControlBCastRequestMACD(string f_strKey);

        public delegate void SendControlBCastRequestMovAvg(string f_strKey);
        public delegate void SendDeleteBCastRequestMovAvg(string f_strKey);

        public delegate void SendControlBCastRequestOPM(string f_strKey);
        public delegate void SendDeleteBCastRequestOPM(string f_strKey);

        public delegate void SendControlBCastRequestPVT(string f_strKey);
        public delegate void SendDeleteBCastRequestPVT(string f_strKey);

        public delegate void SendControlBCastRequestParabolicSAR(string f_strKey);
        public delegate void SendDeleteBCastRequestParabolicSAR(string f_strKey);

        public delegate void SendControlBCastRequestPivotPoint(string f_strKey);
        public delegate void SendDeleteBCastRequestPivotPoint(string f_strKey);

        public delegate void SendControlBCastRequestPowerBlaster(string f_strKey);
        public delegate void SendDeleteBCastRequestPowerBlaster(string f_strKey);
        public delegate void SendControlBCastRequestPowerTrade(string f_strKey);
        public delegate void DeleteControlBCastRequestPowerTrade(string f_strKey);

        public delegate void SendControlBCastRequestPriceQuery(string f_strKey);
        public delegate void SendDeleteBCastRequestPriceQuery(string f_strKey);

        public delegate void SendControlBCastRequestQMOI(string f_strKey);
        public delegate void DeleteControlBCastRequestQMOI(string f_strKey);

        public delegate void SendControlBCastRequestQMVolume(string f_strKey);
        public delegate void DeleteControlBCastRequestQMVolume(string f_strKey);

        public delegate void SendControlBCastRequestROC(string f_strKey);
        public delegate void SendDeleteBCastRequestROC(string f_strKey);

        public delegate void SendControlBCastRequestRSI(string f_strKey);
        public delegate void SendDeleteBCastRequestRSI(string f_strKey);

        public delegate void SendControlBCastRequestStochastic(string f_strKey);
        public delegate void SendDeleteBCastRequestStochastic(string f_strKey);

        public delegate void SendControlBCastRequestSuperTrend(string f_strKey);
        public delegate void SendDeleteBCastRequestSuperTrend(string f_strKey);

        public delegate void SendControlBCastRequestSwing(string f_strKey);
        public delegate void SendDeleteBCastRequestSwing(string f_strKey);

        public delegate void SendControlBCastRequestTEMA(string f_strKey);
        public delegate void SendDeleteBCastRequestTEMA(string f_strKey);

        public delegate void SendControlBCastRequestTRIX(string f_strKey);
        public delegate void SendDeleteBCastRequestTRIX(string f_strKey);

        public delegate void SendControlBCastRequestWilliams(string f_strKey);
        public delegate void SendDeleteBCastRequestWilliams(string f_strKey);

        /// <summary>
        /// The only indicator delegate here that returns a value: it maps a string key to a short
        /// code.
        /// </summary>
        public delegate short GetQMIndexCode(string f_strKey);

        /// <summary>
        /// The key collection is passed by ref, so a handler may replace the ArrayList the caller
        /// holds as well as change its contents.
        /// </summary>
        public delegate void ApplyPorfolioProfile(CFrmQueryModuleOutput f_objFrmQueryModuleOutput, string f_strPortfolioName, ref ArrayList f_objKeyCollection);


        #endregion

        #region Chart parameter

        /// <summary>
        /// Carries the owning form together with a nested map of string pairs grouped under a
        /// string key.
        /// </summary>
        public delegate void m_DelChartParameter(Form f_objFrm, Dictionary<string, Dictionary<string, string>> f_objDicCondition);

        #endregion

        #region General/Strategy Tracker

        /// <summary>
        /// For strategy tracker registration purpose
        /// </summary>
        /// <param name="f_objFrm"></param>
        public delegate void m_DelisStrategy(Form f_objFrm);


        /// <summary>
        /// Indicates the unlink process(unlinking by right clicking).
        /// </summary>
        public delegate void m_DelUnlinked(Form m_objForm);

        /// <summary>
        /// Indicates the unlink process(unlinking by right clicking).
        /// </summary>
        public delegate void m_DelLinked(Form m_objForm);
        #endregion

        #region MarketWatch

        public delegate void m_objMarketWatchVisualSettingsProcess(CfrmMarketWatch CfrmMarketWatch);
        #endregion

        #region Exchange

        /// <summary>
        /// The exchange delegates share one pattern: the caller creates the empty collections and
        /// the handler fills them. For this one, m_CmbExchange_SelectedValueChanged reads the
        /// Hashtable values as tagScripInfo and treats the ArrayList as plain strings.
        /// </summary>
        public delegate void m_objGetBSEEQSymbols(Hashtable f_objBSEEQSymbols, ArrayList f_ArrayListIndexName);

        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);

        /// <summary>
        /// The string argument selects an instrument group; m_CmbExchange_SelectedValueChanged
        /// passes "FUTIDX" here.
        /// </summary>
        public delegate void m_objGetMCXSEDERSymbols(string f_strInstrument, ArrayList f_ArrayListSymbols);

        public delegate void m_objGetMCXSEEQIndexSymbols(ArrayList f_ArrayListSymbols);

        public delegate void m_objGetMCXSEEQSymbols(string f_strSeries, ArrayList f_ArrayListSymbols);

        /// <summary>
        /// Called with "FUTCUR" for the MCXSE future cases and with "OPTCUR" for the MCXSE option
        /// case.
        /// </summary>
        public delegate void m_objGetMCXSEFuturesSymbols(string f_strInstrument, ArrayList f_ArrayListSymbols);

        public delegate void m_objGetMCXSymbols(ArrayList f_ArrayListSymbols);

        public delegate void m_objGetNCXFuturesSymbols(string f_strInstrument, ArrayList f_ArrayListSymbols);

        public delegate void m_objGetNCDEXFuturesSymbols(ArrayList f_ArrayListSymbols);

        public delegate void m_objGetNSEEQSymbols(string f_strSeries, ArrayList f_ArrayListNSEEQSymbols);

        public delegate void m_objGetNSEFAOSymbols(ArrayList f_ArrayListNSEFAOSymbols);

        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);

        public delegate void m_objGetTPContributorsFOREXSpotSymbols(ArrayList f_ArrayListSymbols);
        #endregion

        #endregion
        /// <summary>
        /// Rebuilds the symbol combo box for the exchange now shown in m_CmbExchange. The
        /// instrument and option type combos are disabled first, and only the NSE option and MCX
        /// cases enable them again.
        /// </summary>
        private void m_CmbExchange_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Collects the symbols for the chosen exchange. The BSE and "ALL" cases replace it
                // with a new list, so the code after the switch must read the variable and not an
                // earlier reference.
                ArrayList m_ArrExchSymbols = new ArrayList();

                ArrayList lstNSESeries = new ArrayList();
                // Filled only in the BSE equity case, despite its name.
                Hashtable m_objNSEEQSymbols = new Hashtable();

                m_CmbInstrument.Enabled = false;
                m_CmbOptType.Enabled = false;

                switch (m_CmbExchange.Text)
                {
                    // For BSE equity, the handler fills the Hashtable with scrip entries and the
                    // ArrayList with names. Both sets are merged into one array before sorting.
                    case TICKERPLANT_EXCHANGE_BSE_EQUITY:
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetBSEEQSymbols != null)
                        {
                            m_eventGetBSEEQSymbols(m_objNSEEQSymbols, m_ArrExchSymbols);

                            if (m_objNSEEQSymbols != null)
                            {
                                IDictionaryEnumerator m_ObjDictEnum = m_objNSEEQSymbols.GetEnumerator();
                                int i = 0;
                                // Sized to hold both sources. For example, 3 scrips and 2 list
                                // names give 5 slots: the while loop fills slots 0 to 2 and the
                                // for loop fills slots 3 and 4.
                                string[] m_strSetPartsOfStrEvent = new string[m_ArrExchSymbols.Count + m_objNSEEQSymbols.Count];

                                while (m_ObjDictEnum.MoveNext())
                                {
                                    // Every value must be a tagScripInfo; any other type throws
                                    // InvalidCastException, which the outer catch logs, and the
                                    // symbol combo is then left as it was.
                                    tagScripInfo m_objKey = (tagScripInfo)m_ObjDictEnum.Value;

                                    m_strSetPartsOfStrEvent[i] = m_objKey.m_strSymbol;
                                    i++;
                                }


                                // The condition tests i, which carries on from the scrip count,
                                // while j walks the list from 0. Because the array length is the
                                // sum of both counts, j ends exactly at the last list index.
                                for (int j = 0; i < m_strSetPartsOfStrEvent.Length; i++, j++)
                                {
                                    m_strSetPartsOfStrEvent[i] = (string)m_ArrExchSymbols[j];
                                }
                                // Replaces the list the handler filled with one holding the merged
                                // scrips and names.
                                m_ArrExchSymbols = new ArrayList(m_strSetPartsOfStrEvent);

                                m_ArrExchSymbols.Sort();
                            }
                        }
                        break;

                    case TICKERPLANT_EXCHANGE_NSE_EQUITY:
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetNSEEQSymbols != null)
                        {
                            // NSE equity asks only for the "EQ" series, then appends index names
                            // if an index handler is attached.
                            string m_strSeries = "EQ";
                            m_eventGetNSEEQSymbols(m_strSeries, m_ArrExchSymbols);

                            ArrayList m_strINDICES = new ArrayList();
                            //Fill NSE INDICES
                            if (m_eventGetNSEIndexNames != null)
                                m_eventGetNSEIndexNames(m_strINDICES);
                            // Index names are added before sorting, so equities and indices end up
                            // interleaved alphabetically.
                            m_ArrExchSymbols.AddRange(m_strINDICES.ToArray());
                            m_ArrExchSymbols.Sort();
                            // The three continuation entries are dropped after the merge.
                            // ArrayList.Remove deletes only the first match, so a duplicated entry
                            // would leave one copy behind.
                            if (m_ArrExchSymbols.Contains("NSE FUT NEAR")) m_ArrExchSymbols.Remove("NSE FUT NEAR");
                            if (m_ArrExchSymbols.Contains("NSE FUT NEXT")) m_ArrExchSymbols.Remove("NSE FUT NEXT"); if (m_ArrExchSymbols.Contains("NSE FUT FAR")) m_ArrExchSymbols.Remove("NSE FUT FAR");
                        }
                        break;

                    // The continuous and contract cases for NSE futures both load the same F&O
                    // symbol list.
                    case TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTINUOUS:
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetNSEFAOSymbols != null)
                        {
                            m_eventGetNSEFAOSymbols(m_ArrExchSymbols);
                            m_ArrExchSymbols.Sort();
                        }
                        break;

                    case TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTRACT:
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetNSEFAOSymbols != null)
                        {
                            m_eventGetNSEFAOSymbols(m_ArrExchSymbols);
                            m_ArrExchSymbols.Sort();
                        }
                        break;

                    // Options also need an instrument and option type, so all three combos are
                    // enabled and FillInstrumentName is given this exchange.
                    case TICKERPLANT_EXCHANGE_NSE_OPTION:
                        m_CmbInstrument.Enabled = true;
                        m_CmbOptType.Enabled = true;
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetNSEFAOSymbols != null)
                        {
                            m_eventGetNSEFAOSymbols(m_ArrExchSymbols);
                            m_ArrExchSymbols.Sort();
                        }
                        FillInstrumentName(TICKERPLANT_EXCHANGE_NSE_OPTION);
                        break;
                    // MCX follows the same pattern as NSE options, with its own symbol handler.
                    case TICKERPLANT_EXCHANGE_MCX:
                        m_CmbInstrument.Enabled = true;
                        m_CmbOptType.Enabled = true;
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetMCXSymbols != null)
                        {
                            m_eventGetMCXSymbols(m_ArrExchSymbols);
                            m_ArrExchSymbols.Sort();
                        }
                        FillInstrumentName(TICKERPLANT_EXCHANGE_MCX);
                        break;

                    // MCXSE futures request the "FUTCUR" group for both the continuous and the
                    // contract case.
                    case TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTINUOUS:
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetMCXSEFuturesSymbols != null)
                        {
                            m_eventGetMCXSEFuturesSymbols("FUTCUR", m_ArrExchSymbols);
                            m_ArrExchSymbols.Sort();
                        }
                        break;

                    case TICKERPLANT_EXCHANGE_MCXSE_EQUITY:
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetMCXSEEQSymbols != null)
                        {
                            string m_strSeries = "EQ";
                            m_eventGetMCXSEEQSymbols(m_strSeries, m_ArrExchSymbols);

                            ArrayList m_strINDICES = new ArrayList();
                            //Fill MCX INDICES
                            if (m_eventGetMCXSEEQIndexSymbols != null)
                                m_eventGetMCXSEEQIndexSymbols(m_strINDICES);
                            m_ArrExchSymbols.AddRange(m_strINDICES.ToArray());
                            m_ArrExchSymbols.Sort();
                            if (m_ArrExchSymbols.Contains("MCX FUT NEAR")) m_ArrExchSymbols.Remove("MCX FUT NEAR");
                            if (m_ArrExchSymbols.Contains("MCX FUT NEXT")) m_ArrExchSymbols.Remove("MCX FUT NEXT"); if (m_ArrExchSymbols.Contains("MCX FUT FAR")) m_ArrExchSymbols.Remove("MCX FUT FAR");
                        }
                        break;

                    // Both MCXSE derivative cases request "FUTIDX" from the derivative handler.
                    case TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTINUOUS:
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetMCXSEDERSymbols != null)
                        {
                            m_eventGetMCXSEDERSymbols("FUTIDX", m_ArrExchSymbols);
                            m_ArrExchSymbols.Sort();
                        }
                        break;

                    case TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTRACT:
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetMCXSEDERSymbols != null)
                        {
                            m_eventGetMCXSEDERSymbols("FUTIDX", m_ArrExchSymbols);
                            m_ArrExchSymbols.Sort();
                        }
                        break;

                    case TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTRACT:
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetMCXSEFuturesSymbols != null)
                        {
                            m_eventGetMCXSEFuturesSymbols("FUTCUR", m_ArrExchSymbols);
                            m_ArrExchSymbols.Sort();
                        }
                        break;

                    // The option case uses the futures handler with "OPTCUR" and, unlike the cases
                    // above, invokes it without a null check.
                    case TICKERPLANT_EXCHANGE_MCXSE_OPTION:
                        m_CmbSymbol.Enabled = true;
                        m_eventGetMCXSEFuturesSymbols("OPTCUR", m_ArrExchSymbols);
                        m_ArrExchSymbols.Sort();
                        break;

                    case TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTINUOUS:
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetNCXFuturesSymbols != null)
                        {
                            m_eventGetNCXFuturesSymbols("FUTCUR", m_ArrExchSymbols);
                            m_ArrExchSymbols.Sort();
                        }
                        break;

                    case TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTRACT:
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetNCXFuturesSymbols != null)
                        {
                            m_eventGetNCXFuturesSymbols("FUTCUR", m_ArrExchSymbols);
                            m_ArrExchSymbols.Sort();
                        }
                        break;

                    // NCX options likewise reuse the futures handler with "OPTCUR" and no null
                    // check.
                    case TICKERPLANT_EXCHANGE_NCX_OPTION:
                        m_CmbSymbol.Enabled = true;
                        m_eventGetNCXFuturesSymbols("OPTCUR", m_ArrExchSymbols);
                        m_ArrExchSymbols.Sort();
                        break;
                    // The spot symbol handler is also called without a null check.
                    case TICKERPLANT_EXCHANGE_TPCONTRIBUTORS_SPOT:
                        m_CmbSymbol.Enabled = true;
                        m_eventGetTPContributorsFOREXSpotSymbols(m_ArrExchSymbols);
                        m_ArrExchSymbols.Sort();
                        break;
                    // The NCDEX handler takes no instrument argument, so the continuous and
                    // contract cases get identical lists.
                    case TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTINUOUS:
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetNCDEXFuturesSymbols != null)
                        {
                            m_eventGetNCDEXFuturesSymbols(m_ArrExchSymbols);
                            m_ArrExchSymbols.Sort();
                        }
                        break;
                    case TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTRACT:
                        m_CmbSymbol.Enabled = true;
                        if (m_eventGetNCDEXFuturesSymbols != null)
                        {
                            m_eventGetNCDEXFuturesSymbols(m_ArrExchSymbols);
                            m_ArrExchSymbols.Sort();
                        }
                        break;

                    // "ALL" disables every dependent combo and clears the list, so only the "ALL"
                    // entry will be offered.
                    case "ALL":
                        m_CmbInstrument.Enabled = false;
                        m_CmbOptType.Enabled = false;
                        m_CmbSymbol.Enabled = false;
                        m_ArrExchSymbols = new ArrayList();

                        break;
                }

                // Reached for every exchange text. For text matching no case, the list stays empty
                // and m_CmbSymbol keeps its previous enabled state. ArrayList.Remove drops only
                // the first empty string.
                m_ArrExchSymbols.Remove("");
                m_CmbSymbol.Items.Clear();
                // "ALL" is always the first item, whatever the exchange returns.
                m_CmbSymbol.Items.Add("ALL");
                m_CmbSymbol.Items.AddRange(m_ArrExchSymbols.ToArray());
                // Setting index 0 after clearing the items normally raises SelectedIndexChanged,
                // so m_CmbSymbol_SelectedIndexChanged may re-apply the filter straight away.
                m_CmbSymbol.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {
                // Failures are only logged. A failure part way through can leave the instrument
                // and option type combos disabled and the symbol list unchanged.
                CErrorLog.WriteLog(m_strFormName, "m_CmbExchange_SelectedValueChanged()", Ex.Message, (int)Error_Filter.tagError_Filter.NONE);
            }
        }
        /// <summary>
        /// Opens a new strategy tracker configuration dialog, built from
        /// m_objStrategyTrackerConfig, each time. The apply handler is attached to that fresh
        /// instance only, so repeated clicks do not pile up subscriptions.
        /// </summary>
        private void m_ToolStripMenuItemFilter_Click(object sender, EventArgs e)
        {
            try
            {
                m_objFrmStrategyConfiguration = new CFrmStrategyTrackerConfiguration(m_objStrategyTrackerConfig);
                m_objFrmStrategyConfiguration.m_EventConfApply += new CFrmStrategyTrackerConfiguration.m_objConfigurationApply(m_objFrmStrategyConfiguration_m_EventConfApply);
                m_objFrmStrategyConfiguration.TopMost = true;
                // ShowDialog blocks until the dialog closes, so the dialog is disposed only after
                // any apply callback has run.
                m_objFrmStrategyConfiguration.ShowDialog();
                m_objFrmStrategyConfiguration.Dispose();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFilter_Click()", Ex.Message, (int)Error_Filter.tagError_Filter.NONE);
            }
        }

        /// <summary>
        /// Re-runs the filter only when an expression hash exists and at least one strategy has
        /// been applied; with no applied strategies, changing the message does nothing. The symbol,
        /// instrument and option type handlers use the same guard.
        /// </summary>
        private void m_CmbMessage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_objExpressionHash != null)
                {
                    if (m_objAppliedStrats.Count != 0)
                    {
                        m_BtnApplyFilter_Click(null, null);
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_CmbMessage_SelectedIndexChanged()", Ex.Message, (int)Error_Filter.tagError_Filter.NONE);
            }
        }
        /// <summary>
        /// Sets m_bExchangeSelectCount when the stored count is zero. It then calls
        /// m_BtnApply_Click only if the stored count differs from the number of items checked now,
        /// so an unchanged count applies nothing.
        /// </summary>
        private void m_chkExchange_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_nCheckedExchangesCount == 0)
                {
                    m_bExchangeSelectCount = true;
                }
                else
                {
                    m_bExchangeSelectCount = false;
                }
                if (m_nCheckedExchangesCount != m_chkExchange.CheckedItems.Count)
                    m_BtnApply_Click(null, null);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_chkExchange_SelectedValueChanged()", Ex.Message, (int)Error_Filter.tagError_Filter.NONE);
            }
        }



        /// <summary>
        /// Swallows the space bar so it cannot be used through the keyboard on the exchange list.
        /// </summary>
        private void m_chkExchange_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    e.SuppressKeyPress = true;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_chkExchange_KeyDown()", Ex.Message, (int)Error_Filter.tagError_Filter.NONE);
            }
        }

        /// <summary>
        /// CheckedState Changed Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_ComboProfile_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // SetItemChecked below raises ItemCheck again, so the handler detaches itself
                // first to avoid re-entering. It is re-attached at the end and in the catch block.
                m_ComboProfile.ItemCheck -= new ItemCheckEventHandler(m_ComboProfile_CheckStateChanged);
                if (sender != null)
                {
                    CheckedListBox objCheckList = (CheckedListBox)sender;
                    // The portfolio tag is read from the list's currently selected item.
                    CTPCheckComboBoxItemMVT objCheckedItem = (CTPCheckComboBoxItemMVT)objCheckList.SelectedItem;
                    // Only Checked and Unchecked are handled; an Indeterminate new value changes
                    // neither the list nor m_ArrListCheckedPortfolio.
                    if (e.NewValue == CheckState.Checked)
                    {
                        m_ComboProfile.SetItemChecked(e.Index, true);
                        // The tag is added without a duplicate check; unchecking removes only its
                        // first occurrence.
                        m_ArrListCheckedPortfolio.Add(objCheckedItem.Tag);
                    }
                    else if (e.NewValue == CheckState.Unchecked)
                    {
                        m_ComboProfile.SetItemChecked(e.Index, false);
                        if (m_ArrListCheckedPortfolio.Contains(objCheckedItem.Tag))
                            m_ArrListCheckedPortfolio.Remove(objCheckedItem.Tag);
                    }
                }
                m_ComboProfile.ItemCheck += new ItemCheckEventHandler(m_ComboProfile_CheckStateChanged);
            }
            catch (Exception f_objException)
            {
                // Re-attaching here keeps the handler subscribed even when the body throws before
                // reaching the normal re-attach.
                m_ComboProfile.ItemCheck += new ItemCheckEventHandler(m_ComboProfile_CheckStateChanged);
                // - Log this error to error log file.
                CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_ComboProfile_CheckStateChanged()", f_objException.Message, (int)Error_Filter.tagError_Filter.eERROR);
            }
        }

        private void m_CmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_objExpressionHash != null)
                {
                    if (m_objAppliedStrats.Count != 0)
                    {
                        m_BtnApplyFilter_Click(null, null);
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_CmbSymbol_SelectedIndexChanged()", Ex.Message, (int)Error_Filter.tagError_Filter.NONE);
            }
        }

        /// <summary>
        /// Does nothing if the grid does not exist. There is no try/catch, so an exception here
        /// propagates to the caller.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView != null)
            {
                // Kept in a field because m_objVisualSettings_SetNewVisualSettings closes the
                // dialog through this reference.
                m_objVisualSettings = new TickerPlant_UI.CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;

                //creating a object of structure CVisualSettingStructure
                TickerPlant_UI.CVisualSettingStructure f_objVisualSettings = FillSettingStructure();


                //calling which sets the value to the object passed
                m_objVisualSettings.SetVisualSettings(f_objVisualSettings);

                // The callback runs while ShowDialog is still open; the dialog is disposed only
                // after it returns.
                m_objVisualSettings.IntializeNewVisualSettings += new TickerPlant_UI.CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);


                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }
        /// <summary>
        /// This function fills the structure with the Existing Settings, and passes this structure to the pop up,
        /// which intializes
        /// </summary>
        private TickerPlant_UI.CVisualSettingStructure FillSettingStructure()
        {
            // Takes a snapshot of the current look. Even rows come from RowsDefaultCellStyle and
            // odd rows from AlternatingRowsDefaultCellStyle. The font name and style come from the
            // grid Font, but the size comes from DefaultCellStyle.Font.
            TickerPlant_UI.CVisualSettingStructure f_objVisualSettings = new TickerPlant_UI.CVisualSettingStructure();

            //Assign the Existing Settings to the structure from the DataGrid View

            f_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            f_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            f_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            f_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
            f_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            f_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
            f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            f_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
            f_objVisualSettings.m_stColorDownTick = m_DownTickColor;
            f_objVisualSettings.m_stColorUpTick = m_UpTickColor;
            // Records the tick colours now in use, so that GridColorChange can later find the
            // cells painted with them and switch them to the new colours.
            m_UpTickOldColor = m_UpTickColor;
            m_DownTickOldColor = m_DownTickColor;

            //to change the ColorHeader color
            f_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            f_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            //color of the text box displaying the latest message
            f_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            f_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;

            //font name and Size of the text box displaying the latest message
            f_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            f_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            f_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return f_objVisualSettings;

        }

        /// <summary>
        /// This function sets the new Color, font settings to the objects in the form(i.e. Datagridview, TextBox Display)
        /// - Save to XML, if the save id true.
        /// <param name="f_objVisualSettings">Object of the structure that takes in all the new Settings</param>
        /// <param name="f_bSave">Is Boolean,If true Save into XML</param>
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(TickerPlant_UI.CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Both the plain and the alternating row styles get the same fore colour; only their
            // back colours differ.
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
            m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
            // These copies of the row colours are what GridColorChange uses for cells that do not
            // carry a tick colour.
            m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
            m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
            m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

            // The empty area of the grid takes the even-row colour, so it blends with the rows.
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            //to change the ColorHeader color
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            // The grid font, the cell font and the header font are built as three separate Font
            // objects with the same name, size and style.
            Font m_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);



            //font name and size
            m_dgvGridView.Font = m_objFont;
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);


            //color of the text box displaying the latest message
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;

            //font name and Size of the text box displaying the latest message
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            // The label panel follows the text box height, which can change with the new label
            // font.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;

            m_objVisualSettingWorkSpace = f_objVisualSettings;

            // Must run after m_UpTickColor, m_DownTickColor and m_RowForeColor are updated above,
            // and after FillSettingStructure has stored the old tick colours.
            GridColorChange();

            // Closes the dialog from inside its own callback; ShowDialog then returns and the
            // caller disposes it.
            m_objVisualSettings.Close();
            if (f_bSave)
            {
                // Settings are written under the form's Name only when the dialog asks for them to
                // be saved; otherwise they last only for this session.
                WriteXMLVisualSettings(Name,f_objVisualSettings);
            }

        }
        /// <summary>
        /// Remaps the fore colour of the sBuySellText and nLastTradedPrice cells in every row. A
        /// cell in the old up-tick colour takes the new up-tick colour, a cell in the old down-tick
        /// colour takes the new down-tick colour, and any other cell takes m_RowForeColor. For
        /// example, with old up Green and new up Blue, a green cell turns blue, while a black cell
        /// gets the row fore colour. If the old up and down colours are equal, the up branch wins.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    // The column check is repeated for each row; a grid without these columns
                    // loops through its rows without changing anything.
                    if (m_dgvGridView.Columns.Contains("sBuySellText"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["sBuySellText"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["sBuySellText"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["sBuySellText"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["sBuySellText"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["sBuySellText"].Style.ForeColor = m_RowForeColor;
                        }
                    }

                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_RowForeColor;
                        }
                    }


                }

            }
            catch (Exception Ex)
            {
                // Logged at eINFO, unlike the eERROR and NONE levels used elsewhere in this
                // window; rows after the failing one keep their old colours.
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", Ex.Message, (int)Error_Filter.tagError_Filter.eINFO);
            }

        }
        #endregion

        /// <summary>
        /// MCX FUTCOM and FUTIDX have no option type, so the option type combo is emptied and
        /// disabled. Every other instrument or exchange re-enables it and refills it through
        /// FillOptionType before the filter is applied again.
        /// </summary>
        private void m_CmbInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_CmbExchange.Text == TICKERPLANT_EXCHANGE_MCX &&
                    (m_CmbInstrument.Text == "FUTCOM" || m_CmbInstrument.Text == "FUTIDX"))
                {
                    m_CmbOptType.Items.Clear();
                    m_CmbOptType.Enabled = false;
                }
                else
                {
                    m_CmbOptType.Enabled = true;
                    FillOptionType();
                }

                if (m_objExpressionHash != null)
                {
                    if (m_objAppliedStrats.Count != 0)
                    {
                        m_BtnApplyFilter_Click(null, null);
                    }
                }
            }
            catch (Exception)
            {
                // Logs a fixed message instead of the exception text.
                CErrorLog.WriteLog(m_strFormName, "m_CmbInstrument_SelectedIndexChanged()", "m_CmbInstrument_SelectedIndexChanged failed", (int)Error_Filter.tagError_Filter.eERROR);
            }
        }

        /// <summary>
        /// Same guard as the other combo handlers, but with no try/catch, so an exception from
        /// m_BtnApplyFilter_Click propagates.
        /// </summary>
        private void m_CmbOptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_objExpressionHash != null)
            {
                if (m_objAppliedStrats.Count != 0)
                {
                    m_BtnApplyFilter_Click(null, null);
                }
            }
        }

    }
}
