/*
 * Routes the Enter key from the toolbar combo boxes (exchange, instrument type, instrument,
 * symbol, group/series) to whichever MDI child window is active, and fills the statistical
 * analysis window from those boxes. Both key handlers find the target form by comparing
 * ActiveMdiChild.Name with a name string returned by each form class, then call the matching Add
 * method. When no special window matches, the symbol goes to the market watch through
 * MarketWatchAdd. StatisticalAnalysisAdd reads the combo boxes, looks up an NSE equity scrip and
 * passes the exchange, instrument and scrip details to the form, returning 0 on success and -1 on
 * failure. Any key other than Enter only closes the symbol box's dropdown.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security;
using System.Security.Permissions;

using TickerPlant_NSE;
using TickerPlant_Common;

using TickerPlant_UI;
using TickerPlant_QueryModule;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NMCE;
using TickerPlant_BSE;
using TickerPlant_ICE;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_CBOT;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_CME;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_TPContributors;
using TickerPlant_DowJonesNews;
using TickerPlant_CMOTSNews;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;

using TickerPlant_GlobalIndices;
using TickerPlant_AgriWatch;
using TickerPlant_Insurance;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;

using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SGX;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;

using VelviNor;
using NorviNor;
using TorveZo;

using SelveLor;
using TordaVia;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region "User Defined Function"
        /// <summary>
        /// To Handle Keypress event of Group / Series
        ///			
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private void m_ComboBoxGroupSeries_KeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // (char)13 is the carriage return sent by Enter; any other key closes the symbol
            // combo's dropdown rather than the group/series one.
            if (e.KeyChar == (char)13)
            {
                #region "If Active Child is QuickWatch"
                // The null check comes first so Name is never read when no child window is open;
                // the tick watch is identified by the string from
                // CFrmScripWatch.GetTickWatchString().
                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmScripWatch.GetTickWatchString().ToString())
                {
                    try
                    {
                        string strWindowsName = ActiveMdiChild.Text.ToString();
                        string[] strTempStr = strWindowsName.Split(':');
                        // An exception from reading the window title or from TickWatchAdd is
                        // caught below and the key press ends with no further action.
                        TickWatchAdd(ActiveMdiChild);
                    }
                    catch (Exception Ex)
                    {
                    }
                }
                #endregion "If Active Child is QuickWatch"
                #region "If Active Child is Market Depth"
                else
                {
                    // With no market depth form reference the symbol always goes to the market
                    // watch; the same fallback applies when the exchange isn't BSE or CCIL.
                    if (null != m_objfrmMarketDepth)
                    {
                        // Only BSE and CCIL can reach ProcessMarketDepthForQuickWatch from the
                        // group/series box; the symbol key handler accepts a wider list of
                        // exchanges.
                        if ((m_ComboBoxExchange.Text == "BSE" || m_ComboBoxExchange.Text == "CCIL") && m_ComboBoxSymbol.Text != null)
                        {
                            // A market depth form that exists but isn't the active child doesn't
                            // receive the symbol; the market watch does.
                            if (ActiveMdiChild == m_objfrmMarketDepth)
                            {
                                // A return of -1 means the market depth load failed; it is logged
                                // at NORMAL severity and the handler stops.
                                if (-1 == ProcessMarketDepthForQuickWatch())
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxGroupSeries_KeyPress()", "ProcessMarketDepthForQuickWatch() Failed", (short)ErrorSeverity.NORMAL);
                                    return;
                                }
                            }
                            else
                                MarketWatchAdd();
                        }
                        else
                            MarketWatchAdd();
                    }
                    else
                        MarketWatchAdd();
                }
            }
            else
                m_ComboBoxSymbol.DroppedDown = false;
            #endregion "If Active Child is Market Depth"
        }
        #region "Combo box keydown event"
        /// <summary>
        /// To Handle Keydown  event of Symbol
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>

        private void m_ComboBoxSymbol_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            #region "Checking for enter key event"
            // KeyValue 13 is the Enter key; this handler reacts to KeyDown, while the group/series
            // box uses KeyPress.
            if (e.KeyValue == 13)
            {
                #region "If Active child is Market Profile"
                // Market Profile and Commodity Overview return after adding, so the same Enter
                // does not go on through the checks below.
                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmMarketProfile.GetMarketProfileString())
                {
                    MarketProfileAdd(ActiveMdiChild);
                    return;
                }
                #endregion "If Active child is Market Profile"
                #region "If Active child is Commodity Overview"
                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmCommodityOverViewReport.GetCommodityOverviewString())
                {
                    CommodityOverviewAdd(ActiveMdiChild);
                    return;
                }
                #endregion "If Active child is Commodity Overview"
                #region "If Active Child is QuickWatch"
                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmScripWatch.GetTickWatchString().ToString())
                {
                    // The symbol box text is cut at the first comma and the leading part is
                    // used as the symbol; if there is no comma the whole string is kept.
                    string strSymbol = m_ComboBoxSymbol.Text;
                    string[] strTemp = strSymbol.Split(',');
                    strSymbol = strTemp[0].ToString();
                    // Example: symbol text "NIFTY,50" becomes "NIFTY"; if the window title is
                    // exactly "Tick Watch" and "NIFTY" is in m_objIndexNamesHash, nothing is
                    // added. Other tick watch titles accept the symbol.
                    if (ActiveMdiChild.Text.ToString() == "Tick Watch" && m_objIndexNamesHash.Contains(strSymbol))
                        return;
                    TickWatchAdd(ActiveMdiChild);
                    return;
                }
                #endregion "If Active Child is QuickWatch"
                #region "If Active child is HedgeRatio Calculator"
                if (ActiveMdiChild != null && ActiveMdiChild.Name == FrmHedgeRatioCalculator.GetWindowName())
                {
                    HedgeRatioCalculatorAdd(ActiveMdiChild);
                    return;
                }
                #endregion "If Active child is HedgeRatio Calculator"
                #region "If Active child is DashBoard"
                if (ActiveMdiChild != null && ActiveMdiChild.Name == FrmDashBoard.GetDashBoardString())
                {
                    // The dashboard needs at least one entry in m_ArrayListCheck; with none, a
                    // warning box is shown and nothing is added.
                    if (((FrmDashBoard)ActiveMdiChild).m_ArrayListCheck.Count == 0)
                    {
                        CTopMostMessageBox.Show("Please select Indicator(s).", "DashBoard", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    DashBoardAdd(ActiveMdiChild);
                    return;
                }
                #endregion "If Active child is DashBoard"
                #region "If Active child is StrategyOptimizer"
                // Every check above ends in return, so the else below runs only when the active
                // child is none of these window types, including when there is no active child.
                if (ActiveMdiChild != null && ActiveMdiChild.Name == FrmStrategyOptimizer.GetStrategyOptimizerString())
                {
                    StrategyOptimzerAdd(ActiveMdiChild);
                    return;
                }
                #endregion "If Active child is StrategyOptimizer"
                #region "If Active Child is Market Depth"
                else
                {
                    // Two branches follow: one for when a market depth form exists, one for when
                    // it doesn't. They differ in the exchanges they accept for the option
                    // calculator and the arbitrage watch.
                    if (null != m_objfrmMarketDepth)
                    {
                        // Exchanges handled first when a depth form exists: BSE, CCIL, MCX-SX, MCX
                        // and LME for any instrument; ICE only for FUTURE; NCDEX only for OPTFUT;
                        // NSE only when the instrument type is DEBT.
                        if (m_ComboBoxExchange.Text == "BSE" || m_ComboBoxExchange.Text == "CCIL" || m_ComboBoxExchange.Text == "MCX-SX" || m_ComboBoxExchange.Text == "MCX" || m_ComboBoxExchange.Text == "LME" || (m_ComboBoxExchange.Text == "ICE" && m_ComboBoxInstrument.Text == "FUTURE") || (m_ComboBoxExchange.Text == "NCDEX" && m_ComboBoxInstrument.Text == "OPTFUT") || (m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "DEBT"))
                        {
                            if (m_ComboBoxSymbol.Text != null)
                            {
                                // When the depth form is the active child, the handler returns
                                // after processing whether or not it succeeds, so the market watch
                                // gets nothing.
                                if (ActiveMdiChild == m_objfrmMarketDepth)
                                {
                                    if (-1 == ProcessMarketDepthForQuickWatch())
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxSymbol_KeyDown()", "ProcessMarketDepthForQuickWatch() Failed", (short)ErrorSeverity.NORMAL);
                                        return;
                                    }
                                    return;
                                }
                                #region "If BondCalculator is open & OK Button/Return Key is Pressed"
                                // The bond calculator and bond calculator view take the symbol
                                // before the option calculator and the market watch are tried.
                                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmBondCalculator.GetBondCalculatorString())
                                {
                                    BondSensitiveAnalysisAdd(ActiveMdiChild);
                                    return;
                                }
                                #endregion "If BondCalculator is open & OK Button/Return Key is Pressed"
                                #region "If BondCalcView is open & OK Button/Return Key is Pressed"
                                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmBondCalcView.GetBondCalculatorViewString())
                                {
                                    BondSensitiveAnalysisViewAdd(ActiveMdiChild);
                                    return;
                                }
                                #endregion "If BondCalcView is open & OK Button/Return Key is Pressed"
                                #region "if Option Calculator is open And Option Button/Return Key is Pressed"
                                // && binds tighter than ||, so this reads as two alternatives: MCX
                                // F&O with OPTFUT or OPTCOM, or NCDEX F&O with OPTFUT. Each one
                                // also requires the option calculator to be the active child.
                                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() && m_ComboBoxExchange.Text == "MCX" && m_ComboBoxInstrumentType.Text == "F&O" && (m_ComboBoxInstrument.Text == "OPTFUT" || m_ComboBoxInstrument.Text == "OPTCOM") || (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() && m_ComboBoxExchange.Text == "NCDEX" && m_ComboBoxInstrumentType.Text == "F&O" && m_ComboBoxInstrument.Text == "OPTFUT"))
                                {
                                    OptionCalculatorAdd(ActiveMdiChild);
                                    return;
                                }
                                #endregion "if Option Calculator is open And Option Button/Return Key is Pressed"
                                // The market watch is updated first; if the arbitrage watch is
                                // active it also gets the symbol, and the handler returns in
                                // either case.
                                MarketWatchAdd();
                                #region "if Active child is Arbitrage Watch"
                                if (ActiveMdiChild != null && ActiveMdiChild.Name == CfrmArbitrageWatch.GetArbitrageWatchString())
                                {
                                    ArbitrageWatchAdd();
                                }
                                #endregion "if Arbitrage Watch"
                                return;
                            }
                        }
                        #region "if Option Calculator is open And Option Button/Return Key is Pressed"
                        // Reached when the exchange and instrument fall outside the list above or
                        // the symbol text is null. Here NSE F&O with OPTSTK or OPTIDX is also sent
                        // to the option calculator.
                        if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() && m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "F&O" && (m_ComboBoxInstrument.Text == "OPTSTK" || m_ComboBoxInstrument.Text == "OPTIDX") || (m_ComboBoxExchange.Text == "MCX" && m_ComboBoxInstrumentType.Text == "F&O" && (m_ComboBoxInstrument.Text == "OPTFUT" || m_ComboBoxInstrument.Text == "OPTCOM")) || (m_ComboBoxExchange.Text == "NCDEX" && m_ComboBoxInstrumentType.Text == "F&O" && m_ComboBoxInstrument.Text == "OPTFUT"))
                        {
                            OptionCalculatorAdd(ActiveMdiChild);
                            return;
                        }
                        #endregion "if Option Calculator is open And Option Button/Return Key is Pressed"
                        #region "If BondCalculator is open & OK Button/Return Key is Pressed"
                        // Same bond calculator routing as in the branch above, repeated for
                        // exchanges outside that list.
                        if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmBondCalculator.GetBondCalculatorString())
                        {
                            BondSensitiveAnalysisAdd(ActiveMdiChild);
                            return;
                        }
                        #endregion "If BondCalculator is open & OK Button/Return Key is Pressed"
                        #region "If BondCalcView is open & OK Button/Return Key is Pressed"
                        if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmBondCalcView.GetBondCalculatorViewString())
                        {
                            BondSensitiveAnalysisViewAdd(ActiveMdiChild);
                            return;
                        }
                        #endregion "If BondCalcView is open & OK Button/Return Key is Pressed"
                        // Fallback for this branch: the market watch always gets the symbol, then
                        // the arbitrage watch if it is the active child, with no exchange
                        // restriction.
                        MarketWatchAdd();
                        #region "if Active child is Arbitrage Watch"
                        if (ActiveMdiChild != null && ActiveMdiChild.Name == CfrmArbitrageWatch.GetArbitrageWatchString())
                        {
                            ArbitrageWatchAdd();
                        }
                        #endregion "if Arbitrage Watch"
                    }
                    else
                    {
                        #region "if Option Calculator is open And Option Button/Return Key is Pressed"
                        // When no depth form exists, the option calculator accepts NSE F&O
                        // OPTSTK/OPTIDX, NSE-CUR F&O OPTCUR, MCX F&O OPTFUT/OPTCOM, NCDEX F&O
                        // OPTFUT, and MCX-SX with either CDS OPTCUR or F&O OPTSTK/OPTIDX. Every
                        // alternative repeats the active-child test.
                        if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() && (m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "F&O" && ((m_ComboBoxInstrument.Text == "OPTSTK") || (m_ComboBoxInstrument.Text == "OPTIDX"))) || (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() && m_ComboBoxExchange.Text == "NSE-CUR" && m_ComboBoxInstrumentType.Text == "F&O" && m_ComboBoxInstrument.Text == "OPTCUR") || (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() && m_ComboBoxExchange.Text == "MCX" && m_ComboBoxInstrumentType.Text == "F&O" && (m_ComboBoxInstrument.Text == "OPTFUT" || m_ComboBoxInstrument.Text == "OPTCOM")) || (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() && m_ComboBoxExchange.Text == "NCDEX" && m_ComboBoxInstrumentType.Text == "F&O" && m_ComboBoxInstrument.Text == "OPTFUT") || (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() && m_ComboBoxExchange.Text == "MCX-SX" && ((m_ComboBoxInstrumentType.Text == "CDS" && m_ComboBoxInstrument.Text == "OPTCUR") || (m_ComboBoxInstrumentType.Text == "F&O" && (m_ComboBoxInstrument.Text == "OPTSTK" || m_ComboBoxInstrument.Text == "OPTIDX")))))
                        {
                            // An empty symbol does nothing at all. The else below is skipped, so
                            // the market watch doesn't get an empty entry either.
                            if (m_ComboBoxSymbol.Text != "")
                            {
                                OptionCalculatorAdd(ActiveMdiChild);
                            }
                        }
                        #endregion "if Option Calculator is open And Option Button/Return Key is Pressed"

                        else
                        {
                            #region "If BondCalculator is open & OK Button/Return Key is Pressed"
                            if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmBondCalculator.GetBondCalculatorString())
                            {
                                BondSensitiveAnalysisAdd(ActiveMdiChild);
                                return;
                            }
                            #endregion "If BondCalculator is open & OK Button/Return Key is Pressed"
                            #region "If BondCalcView is open & OK Button/Return Key is Pressed"
                            if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmBondCalcView.GetBondCalculatorViewString())
                            {
                                BondSensitiveAnalysisViewAdd(ActiveMdiChild);
                                return;
                            }
                            #endregion "If BondCalcView is open & OK Button/Return Key is Pressed"
                            #region "If StatisticSensitive Analysis is open & OK Button/Return Key is Pressed"
                            // Statistical analysis is used only for NSE with an instrument type
                            // equal to EQUITY in any letter case. Other combinations fall through
                            // to the market watch even when that window is active.
                            if (ActiveMdiChild != null && ActiveMdiChild.Name == FrmStatisticAnalysis.GetFormName() && m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text.ToUpper() == "EQUITY")
                            {
                                StatisticalAnalysisAdd(ActiveMdiChild);
                                return;
                            }
                            #endregion "If StatisticSensitive Analysis is open & OK Button/Return Key is Pressed"
                            else
                            {
                                MarketWatchAdd();
                                #region "if Active child is Arbitrage Watch"
                                // In this branch the arbitrage watch is skipped for MCX-SX and
                                // NSE-CUR, although the market watch above has already taken the
                                // symbol.
                                if (ActiveMdiChild != null && ActiveMdiChild.Name == CfrmArbitrageWatch.GetArbitrageWatchString() && m_ComboBoxExchange.Text != "MCX-SX" && m_ComboBoxExchange.Text != "NSE-CUR")
                                {
                                    ArbitrageWatchAdd();
                                }

                                #endregion "if Arbitrage Watch"
                            }
                        }
                    }
                }
                #endregion  "If Active Child is Market Depth"
            }
            #endregion "Checking for enter key event"
            else
                m_ComboBoxSymbol.DroppedDown = false;
        }
        #endregion
        #endregion "User Defined Function"

        #region "Statistical Sensitivity Analysis"
        //to open Statistic Analysis Window
        private int StatisticalAnalysisAdd(object f_objStatisticalAnalysis)
        {
            // Returns 0 after the form has been given the scrip. Returns -1 for an empty symbol, a
            // failed lookup, a zero FT code or any exception.
            string strExchange = string.Empty, strSymbol = string.Empty, strSymbol1 = string.Empty, strExpiryDate = string.Empty, strInstrumentType = string.Empty, strGroupSeries = string.Empty;
            int nExchange = 0, nInst = 0;
            string strBackMonth = string.Empty, strBackMonth1 = string.Empty;

            FrmStatisticAnalysis objStaticAna = null;
            try
            {
                #region "NSE Values"
                m_ComboBoxExchange.Text.Trim();
                // The symbol and group/series are trimmed before the lookup; the exchange and
                // instrument type are compared exactly as shown in their boxes.
                strSymbol = m_ComboBoxSymbol.Text.Trim();
                strExpiryDate = m_ComboBoxInstrument.Text;
                strExchange = m_ComboBoxExchange.Text;
                strInstrumentType = m_ComboBoxInstrumentType.Text;
                strGroupSeries = m_ComboBoxGroupSeries.Text.Trim();
                // The exchange and instrument codes start at 0 and stay 0 unless the switch below
                // recognises the exchange and instrument type.
                nExchange = 0;
                nInst = 0;
                strBackMonth = string.Empty;
                strBackMonth1 = string.Empty;

                // An argument that isn't a FrmStatisticAnalysis throws InvalidCastException here,
                // which the catch below turns into -1.
                objStaticAna = (FrmStatisticAnalysis)f_objStatisticalAnalysis;
                // A new, empty scrip info object is created on each call and is filled only by the
                // NSE equity lookup below.
                CTickerPlantNSEEQScripInfo objScripInfo = new CTickerPlantNSEEQScripInfo();
                #endregion

                #region "Exchange wise"
                // Only NSE with EQUITY fills anything in. For any other combination the switch
                // falls out with codes 0 and an unfilled scrip object, and those are still passed
                // to ShowInfoFromQuickWatch.
                switch (strExchange)
                {
                    case "NSE":
                        {
                            nExchange = (int)EXCHANGES.NSE;

                            switch (strInstrumentType.ToUpper())
                            {
                                case "EQUITY":
                                    {
                                        // The NSE equity instrument code is set before validation,
                                        // but a failure below returns before it is used.
                                        nInst = (int)NSE_EQ_INSTRUMENTS.NSE_EQ_IN;

                                        // An empty symbol box stops the call before any lookup is
                                        // made.
                                        if ("" == m_ComboBoxSymbol.Text || "" == m_ComboBoxSymbol.Text)
                                        {
                                            return -1;
                                        }

                                        // The scrip is found by the trimmed group/series and
                                        // symbol and written into objScripInfo; -1 from the lookup
                                        // ends the call without a log entry.
                                        if (-1 == m_objNSEDataInfo.GetNSEEQScripForQuickWatch(strGroupSeries, strSymbol, objScripInfo))
                                        {
                                            return -1;
                                        }

                                        // A found scrip with an FT code of 0 is treated as
                                        // unusable; unlike the lookup failure above, it is logged
                                        // before returning -1.
                                        if (objScripInfo.m_objScripDetail.m_nFTCode == 0)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "StatisticalAnalysisAdd()",
                                                "NSE EQ FT CODE IS NULL", (short)ErrorSeverity.NORMAL);
                                            return -1;
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                }
                #endregion

                // Hands the exchange code, instrument code and filled scrip details to the
                // statistical analysis form. For NSE equity these are EXCHANGES.NSE and
                // NSE_EQ_INSTRUMENTS.NSE_EQ_IN.
                objStaticAna.ShowInfoFromQuickWatch(nExchange, nInst, objScripInfo);
            }
            catch (Exception Ex)
            {
                // Any exception, including the cast failure above or one thrown inside the form,
                // makes the call return -1 with no log entry.
                return -1;
            }

            // Reached once the form has been handed its data, and also when the exchange or
            // instrument type matched no case above.
            return 0;
        }
        #endregion "Statistical Sensitivity Analysis"

    }// End of CMDITerminalApp
}
