/*
 * Handles the quick watch bar of the main window. Pressing Enter in the expiry date combo sends
 * the current selection to the active child window, choosing a target by comparing the child's
 * Name with strings that each window class exposes. Changing the group/series combo rebuilds the
 * symbol list for the current exchange and instrument type pair through SymbolSearch or an
 * exchange data object. The m_bIsFromISIN flag is shared between two branches of that handler.
 * ResetQuickWatch hides the optional selectors, and Clear empties the item lists.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Data.OleDb;
using TickerPlant_UI;
using TickerPlant_QueryModule;
using System.Net.Sockets;

namespace BriroDor
{
    // The quick watch bar reads its texts as CGlobalVariables.X (NSE is the text "NSE" here).
    using CGlobalVariables = BriroDor.CQuickWatchNames;
    /// <summary>
    ///[LorvaDexK-8]
    /// This form is the MDI form.
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Quickwatchmethods
        /// <summary>
        /// This method adds the selected scrip to the active window when Enter is pressed
        /// in the Expiry Date Combo box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboBoxExpiryDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Fires only on Enter (key value 13). The checks below run in order, and the first
            // window type that matches wins by returning. Market profile also returns after
            // MarketProfileAdd, so the later checks do not run for it.
            if (e.KeyValue == (char)13)
            {
                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmMarketProfile.GetMarketProfileString())
                {
                    // The active child is handed to the add method, which receives the current
                    // quick watch selection through the form's combos rather than as arguments.
                    MarketProfileAdd(ActiveMdiChild);    
                    return;
                }

                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmScripWatch.GetTickWatchString())
                {
                   TickWatchAdd(ActiveMdiChild);
                   return;
                }
                    
                if( ActiveMdiChild != null && ActiveMdiChild .Name == FrmDashBoard .GetDashBoardString() )
                {
                    // A dashboard needs at least one checked indicator in m_ArrayListCheck. With
                    // none, the top-most message box is shown and the handler returns, so
                    // DashBoardAdd and every later route are skipped.
                    if (((FrmDashBoard)ActiveMdiChild).m_ArrayListCheck.Count == 0)
                    {
                        CTopMostMessageBox.Show("Please select Indicator(s).", "DashBoard", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    DashBoardAdd(ActiveMdiChild);
                    return;
                }

                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmCommodityOverViewReport.GetCommodityOverviewString())
                {
                    CommodityOverviewAdd(ActiveMdiChild);
                    return;
                }

                if (ActiveMdiChild != null && ActiveMdiChild.Name == FrmStrategyOptimizer.GetStrategyOptimizerString())
                {
                    StrategyOptimzerAdd(ActiveMdiChild);
                    return;
                }

                if (ActiveMdiChild != null && ActiveMdiChild.Name == FrmHedgeRatioCalculator.GetWindowName())
                {
                    HedgeRatioCalculatorAdd(ActiveMdiChild);
                    return;
                }
                // Once none of the named windows is active, routing depends on whether a market
                // depth window object is held. If m_objfrmMarketDepth is null, the else branch at
                // the bottom applies its own broader option calculator test.
                if (m_objfrmMarketDepth != null )
                {
                    // Only the five exchange texts listed here can reach
                    // ProcessMarketDepthForQuickWatch. Any other exchange takes the else branch,
                    // which matches the routing used when no depth window exists, minus the symbol
                    // check.
                    if (m_ComboBoxExchange.Text == "BSE" || m_ComboBoxExchange.Text == "BSE-CUR" || m_ComboBoxExchange.Text=="CCIL"||m_ComboBoxExchange.Text=="MCX-SX" || m_ComboBoxExchange.Text == "MCX")
                    {
                        if (m_ComboBoxSymbol.Text != null)
                        {
                            if (ActiveMdiChild == m_objfrmMarketDepth)
                            {
                                // The depth window is updated only when it is the active child. A
                                // return of -1 is treated as failure, so the handler logs and
                                // stops; otherwise nothing more is added for this key press.
                                if (-1 == ProcessMarketDepthForQuickWatch())
                                {
                                    CErrorLog.WriteLog(
                                        TERMINAL_FILE_NAME_QUICK_WATCH,
                                        "m_ComboBoxExpiryDate_KeyPress()",
                                        "ProcessMarketDepthForQuickWatch() Failed",
                                        1
                                        );
                                    return;
                                }
                            }
                            else
                            {
                                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() &&
                                m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "F&O")
                                {
                                    if (m_ComboBoxInstrument.Text == "OPTSTK" || m_ComboBoxInstrument.Text == "OPTIDX")
                                    {
                                        // For the option calculator, only the two option
                                        // instrument texts go to OptionCalculatorAdd. Any other
                                        // instrument on the same exchange and type falls back to
                                        // the market watch.
                                        OptionCalculatorAdd(ActiveMdiChild);
                                    }
                                    else
                                    {
                                        MarketWatchAdd();
                                    }
                                }
                                else
                                {
                                    MarketWatchAdd();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() &&
                        m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "F&O")
                        {
                            if (m_ComboBoxInstrument.Text == "OPTSTK" || m_ComboBoxInstrument.Text == "OPTIDX")
                            {
                                OptionCalculatorAdd(ActiveMdiChild);
                            }
                            else
                            {
                                MarketWatchAdd();
                            }
                        }
                        else
                        {
                            // MarketWatchAdd always runs first here. If the active child is the
                            // arbitrage watch, ArbitrageWatchAdd also runs, so that selection
                            // reaches both places. For example, an arbitrage watch that is active
                            // on Enter triggers two adds, not one.
                            MarketWatchAdd();
                            if (ActiveMdiChild != null && ActiveMdiChild.Name == CfrmArbitrageWatch.GetArbitrageWatchString())
                            {
                                ArbitrageWatchAdd();
                            }
                        }
                    }
                }
                else
                {
                    // Without a depth window, the calculator accepts two combinations: exchange
                    // "NSE" with "F&O" and OPTSTK or OPTIDX, or exchange "MCX" with "F&O" and
                    // OPTFUT or OPTCOM. For example, "MCX", "F&O", "OPTFUT" goes to the
                    // calculator, while "MCX", "F&O", "FUTCOM" falls to the market watch branch.
                    if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() &&
                    //added FOR MCX OPTION CALCULATOR
                        ((m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "F&O" && (m_ComboBoxInstrument.Text == "OPTSTK" || m_ComboBoxInstrument.Text == "OPTIDX"))
                         || (m_ComboBoxExchange.Text == "MCX" && m_ComboBoxInstrumentType.Text == "F&O" && (m_ComboBoxInstrument.Text == "OPTFUT" || m_ComboBoxInstrument.Text == "OPTCOM")))
                    )
                    {
                        // An empty symbol text adds nothing at all. Unlike the else branch, there
                        // is no fallback to the market watch here.
                        if (m_ComboBoxSymbol.Text != "")
                        {
                            OptionCalculatorAdd(ActiveMdiChild);
                        }
                    }
                    else
                    {
                        MarketWatchAdd();
                        if (ActiveMdiChild != null && ActiveMdiChild.Name == CfrmArbitrageWatch.GetArbitrageWatchString())
                        {
                            ArbitrageWatchAdd();
                        }
                    }
                }
            }
        }
        # region LMEUniqueInfo Events
        /// <summary>
        /// Every selection change resets this combo to a fixed 150 by 15 size, whatever text was
        /// chosen.
        /// </summary>
        private void m_ComboBoxLMEUniqueInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ComboBoxLMEUniqueInfo.Size = new Size(150, 15);
        }
        # endregion
        /// <summary>
        /// Rebuilds the symbol list when the group/series selection changes, choosing a branch by
        /// the exchange and instrument type texts. The first matching else-if wins, and any pair
        /// not listed leaves every control unchanged.
        /// </summary>
        private void m_ComboBoxGroupSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            //[LorvaDexK-8]
            if (m_ComboBoxExchange.Text == CGlobalVariables.NSE
                && m_ComboBoxInstrumentType.Text == CGlobalVariables.EQUITY)
            {
                // The symbol list is emptied, both strike price controls are hidden and the
                // instrument list is emptied. The SELECT entry is then placed first, so it sits at
                // index 0 before SymbolSearch runs. If SymbolSearch returns -1, the failure is
                // logged and the handler returns early.
                m_ComboBoxSymbol.Items.Clear();

                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxStrikePrice.Visible = false;
                m_ComboBoxInstrument.Items.Clear();
                m_ComboBoxSymbol.Items.Clear();
                m_ComboBoxSymbol.Items.Add(CGlobalVariables.SELECT);

                if (-1 == SymbolSearch(CGlobalVariables.NSE, CGlobalVariables.EQUITY))
                {
                    CErrorLog.WriteLog(
                        TERMINAL_FILE_NAME_QUICK_WATCH,
                        "m_ComboBoxGroupSeries_SelectedIndexChanged",
                        "SymbolSearch() Failed .",
                        1
                        );
                    return;
                }
            }
            else if (m_ComboBoxExchange.Text == CGlobalVariables.NSE
                && m_ComboBoxInstrumentType.Text == CGlobalVariables.DEBT)
            {
                // This branch follows the same steps as the equity branch above and differs only
                // in the instrument type passed to SymbolSearch. The same holds for the warrants
                // and preference branches below.
                m_ComboBoxSymbol.Items.Clear();

                m_TextBoxStrikePrice.Visible = false;

                m_ComboBoxStrikePrice.Visible = false;
                m_ComboBoxInstrument.Items.Clear();
                m_ComboBoxSymbol.Items.Clear();
                m_ComboBoxSymbol.Items.Add(CGlobalVariables.SELECT);

                if (-1 == SymbolSearch(CGlobalVariables.NSE, CGlobalVariables.DEBT))
                {
                    CErrorLog.WriteLog(
                        TERMINAL_FILE_NAME_QUICK_WATCH,
                        "m_ComboBoxGroupSeries_SelectedIndexChanged",
                        "SymbolSearch() Failed .",
                        1
                        );
                    return;
                }
            }
            else if (m_ComboBoxExchange.Text == CGlobalVariables.NSE
               && m_ComboBoxInstrumentType.Text == CGlobalVariables.WARRANTS
                )
            {
                m_ComboBoxSymbol.Items.Clear();
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxStrikePrice.Visible = false;
                m_ComboBoxInstrument.Items.Clear();
                m_ComboBoxSymbol.Items.Clear();
                m_ComboBoxSymbol.Items.Add(CGlobalVariables.SELECT);

                if (-1 == SymbolSearch(CGlobalVariables.NSE, CGlobalVariables.WARRANTS))
                {
                    CErrorLog.WriteLog(
                        TERMINAL_FILE_NAME_QUICK_WATCH,
                        "m_ComboBoxGroupSeries_SelectedIndexChanged",
                        "SymbolSearch() Failed .",
                        1
                        );
                    return;
                }
            }
            else if (m_ComboBoxExchange.Text == CGlobalVariables.NSE
                && m_ComboBoxInstrumentType.Text == CGlobalVariables.PREFERENCE)
            {
                {
                    m_ComboBoxSymbol.Items.Clear();

                    m_TextBoxStrikePrice.Visible = false;

                    m_ComboBoxStrikePrice.Visible = false;

                    m_ComboBoxInstrument.Items.Clear();
                    m_ComboBoxSymbol.Items.Clear();
                    m_ComboBoxSymbol.Items.Add(CGlobalVariables.SELECT);

                    if (-1 == SymbolSearch(CGlobalVariables.NSE, CGlobalVariables.PREFERENCE))
                    {
                        CErrorLog.WriteLog(
                            TERMINAL_FILE_NAME_QUICK_WATCH,
                            "m_ComboBoxGroupSeries_SelectedIndexChanged",
                            "SymbolSearch() Failed .",
                            1
                            );
                        return;
                    }
                }
            }

            else if (m_ComboBoxExchange.Text == CGlobalVariables.EXCHANGE_MCXSX && m_ComboBoxInstrumentType.Text == CGlobalVariables.EQUITY)
            {
                // Uses the same sequence as the equity branch, with
                // CGlobalVariables.EXCHANGE_MCXSX as the exchange passed to SymbolSearch.
                m_ComboBoxSymbol.Items.Clear();
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxStrikePrice.Visible = false;
                m_ComboBoxInstrument.Items.Clear();
                m_ComboBoxSymbol.Items.Clear();
                m_ComboBoxSymbol.Items.Add(CGlobalVariables.SELECT);
                if (-1 == SymbolSearch(CGlobalVariables.EXCHANGE_MCXSX, CGlobalVariables.EQUITY))
                {
                    CErrorLog.WriteLog(
                        TERMINAL_FILE_NAME_QUICK_WATCH,
                        "m_ComboBoxGroupSeries_SelectedIndexChanged",
                        "SymbolSearch() for MCXSE EQ Failed .",
                        1
                        );
                    return;

                }
            }

            else if (m_ComboBoxExchange.Text == CGlobalVariables.EXCHANGE_MCXSX && m_ComboBoxInstrumentType.Text == CGlobalVariables.DEBT)
            {


              // The ISIN and series texts are read before the symbol list is cleared and
              // reselected. The symbol lookup below therefore uses the values as they stood when
              // the event fired.
              string strIsin = m_ComboBoxISINNo.Text ;              

              string strSeries = m_ComboBoxGroupSeries.Text;

                //flag added to skip SIS_MCX_ISIN_RESPONSE while retriving and setting to avoid recursive call of SIS_MCX_ISIN_RESPONSE.
               m_bIsFromISIN = true;           

         
                // m_bIsFromISIN stays true only while this branch runs, and every exit below sets
                // it back to false. While it is true, the WDM branch of this handler returns at
                // once without touching the symbol list.
                ArrayList arraylist = new ArrayList();

                // Together with the next test, this splits on whether an ISIN is chosen. Both
                // cases rebuild the symbol list the same way, but only a real ISIN goes on to look
                // up its symbol.
                if (m_ComboBoxISINNo.Text ==CGlobalVariables.SELECT)
                {
                    m_ComboBoxSymbol.Items.Clear();
                    m_ComboBoxSymbol.Items.Add(CGlobalVariables.SELECT);
                    if (-1 == SymbolSearch(CGlobalVariables.EXCHANGE_MCXSX, CGlobalVariables.DEBT))
                    {
                        CErrorLog.WriteLog(
                            TERMINAL_FILE_NAME_QUICK_WATCH,
                            "m_ComboBoxGroupSeries_SelectedIndexChanged",
                            "SymbolSearch() for MCXSE EQ Failed .",
                            1
                            );
                        m_bIsFromISIN = false;
                        return;

                    }
                }

                if (m_ComboBoxISINNo.Text != CGlobalVariables.SELECT)          
                {
                    m_ComboBoxSymbol.Items.Clear();
                    m_ComboBoxSymbol.Items.Add(CGlobalVariables.SELECT);
                    if (-1 == SymbolSearch(CGlobalVariables.EXCHANGE_MCXSX, CGlobalVariables.DEBT))
                    {
                        CErrorLog.WriteLog(
                            TERMINAL_FILE_NAME_QUICK_WATCH,
                            "m_ComboBoxGroupSeries_SelectedIndexChanged",
                            "SymbolSearch() for MCXSE EQ Failed .",
                            1
                            );
                        m_bIsFromISIN = false;
                        return;

                    }
                    // A -1 from the lookup is logged but does not stop the branch. Selection then
                    // proceeds with whatever the list holds, which leads to the empty-list path if
                    // nothing was added.
                    if (-1 == m_objMCXSEDataInfo.GetMCXSEDEBTSymbolForISIN(strIsin, strSeries, ref arraylist))
                    {
                        CErrorLog.WriteLog(
                            TERMINAL_FILE_NAME_QUICK_WATCH,
                            "GetNSEEQSymbolForISIN()",
                            "GetNSEEQSymbolForISIN() failed",
                            1
                            );
                    }
                    if (arraylist.Count > 0)
                    {
                        // The first symbol returned for the ISIN is selected by its position in
                        // the rebuilt list. If that text is not among the items, IndexOf gives -1
                        // and the combo ends up with no selection.
                        m_ComboBoxSymbol.SelectedIndex = m_ComboBoxSymbol.Items.IndexOf(arraylist[0]);
                        
                    

                    }
                    else
                    {
                        // With no match, SELECT is added only if absent and index 0 is selected.
                        // After the rebuild above, index 0 is normally the SELECT entry.
                        if (!m_ComboBoxSymbol.Items.Contains(CGlobalVariables.SELECT))
                        {
                            m_ComboBoxSymbol.Items.Add(CGlobalVariables.SELECT);
                        }
                        m_ComboBoxSymbol.SelectedIndex = 0;
                        
                    }

                }

                // Clears the flag on the normal path. The two early returns above clear it
                // themselves, so it never stays set after this branch.
                m_bIsFromISIN = false;

            }

            //[LorvaDexKC-32][09-oct-2008][Added to correct the error in NSE WDM]
            else if (m_ComboBoxExchange.Text == CGlobalVariables.NSE && m_ComboBoxInstrumentType.Text == CGlobalVariables.WDM)
            {
                // When the call does not come from the ISIN branch, the ISIN combo is reset to
                // SELECT. When m_bIsFromISIN is set, the handler returns before rebuilding
                // anything.
                if (m_bIsFromISIN == false)
                {
                    m_ComboBoxISINNo.Text = CGlobalVariables.SELECT;
                }
                if (m_bIsFromISIN == true)
                    return;
                m_ComboBoxSymbol.Items.Clear();

                m_ComboBoxSymbol.Items.Add(CGlobalVariables.SELECT);

                if (-1 == SymbolSearch(CGlobalVariables.NSE, CGlobalVariables.WDM))
                {
                    CErrorLog.WriteLog(
                        TERMINAL_FILE_NAME_QUICK_WATCH,
                        "m_ComboBoxGroupSeries_SelectedIndexChanged",
                        "SymbolSearch() Failed .",
                        1
                        );
                    return;
                }

                // After a successful search, the SELECT entry at index 0 is selected and
                // m_bIsFromSymbol is reset. A failed search returns before either step.
                m_ComboBoxSymbol.SelectedIndex = 0;

                m_bIsFromSymbol = false;
            }

            else if (m_ComboBoxExchange.Text == CGlobalVariables.EXCHANGE_CCIL
                && m_ComboBoxInstrumentType.Text == CGlobalVariables.CROMS)
            {


                // The portfolio info object is filled by FillPortFolioForCCIL and passed to
                // GetCCILCROMSSymbolList, which fills objArrayList through ref. Its return value
                // is not checked here. The list is rebuilt as SELECT followed by those symbols,
                // with index 0 selected.
                ArrayList objArrayList = new ArrayList();

                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                FillPortFolioForCCIL(objLorvaDexPortFolioInfo);

                m_objCCILDataInfo.GetCCILCROMSSymbolList(objLorvaDexPortFolioInfo, ref objArrayList);

                m_ComboBoxSymbol.Items.Clear();
                m_ComboBoxSymbol.Items.Add(CGlobalVariables.SELECT);
                m_ComboBoxSymbol.Items.AddRange(objArrayList.ToArray());
                m_ComboBoxSymbol.SelectedIndex = 0;
                m_ComboBoxOptionType.Visible = false;

                // This handler can change the visibility of its own combo. It is shown for
                // SPECIAL, hidden for BASKET, and left as it was for any other instrument text.
                if (m_ComboBoxInstrument.Text == CGlobalVariables.SPECIAL)
                {
                    m_ComboBoxGroupSeries.Visible = true;
                }
                else if (m_ComboBoxInstrument.Text == CGlobalVariables.BASKET)
                {
                    m_ComboBoxGroupSeries.Visible = false;
                }
            }
            //[LorvaDexKC-95][20-10-2008]    ECOIND
            else if (m_ComboBoxExchange.Text == CGlobalVariables.EXCHANGE_ECOIND)
            {
                // Only WORLD and INDIA rebuild the list. Unlike the other branches, strike
                // controls and the instrument list are not touched, and any other instrument type
                // changes nothing.
                if (m_ComboBoxInstrumentType.Text == CGlobalVariables.WORLD)
                {

                    m_ComboBoxSymbol.Items.Clear();
                    m_ComboBoxSymbol.Items.Add(CGlobalVariables.SELECT);
                    if (-1 == SymbolSearch(CGlobalVariables.EXCHANGE_ECOIND, CGlobalVariables.WORLD))
                    {
                        CErrorLog.WriteLog(
                            TERMINAL_FILE_NAME_QUICK_WATCH,
                            "m_ComboBoxGroupSeries_SelectedIndexChanged",
                            "SymbolSearch() Failed .",
                            1
                            );
                        return;
                    }
                }
                else if (m_ComboBoxInstrumentType.Text == CGlobalVariables.INDIA)
                {
                    m_ComboBoxSymbol.Items.Clear();
                    m_ComboBoxSymbol.Items.Add(CGlobalVariables.SELECT);
                    if (-1 == SymbolSearch(CGlobalVariables.EXCHANGE_ECOIND, CGlobalVariables.INDIA))
                    {
                        CErrorLog.WriteLog(
                            TERMINAL_FILE_NAME_QUICK_WATCH,
                            "m_ComboBoxGroupSeries_SelectedIndexChanged",
                            "SymbolSearch() Failed .",
                            1
                            );
                        return;
                    }
                }
            }

            else if (m_ComboBoxExchange.Text == CGlobalVariables.EXCHANGE_CSE
                && m_ComboBoxInstrumentType.Text == CGlobalVariables.EQ)
            {
                // Uses the same steps as the equity branch, with the CSE exchange and
                // CGlobalVariables.EQ passed to SymbolSearch.
                m_ComboBoxSymbol.Items.Clear();

                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxStrikePrice.Visible = false;
                m_ComboBoxInstrument.Items.Clear();
                m_ComboBoxSymbol.Items.Clear();
                m_ComboBoxSymbol.Items.Add(CGlobalVariables.SELECT);

                if (-1 == SymbolSearch(CGlobalVariables.EXCHANGE_CSE, CGlobalVariables.EQ))
                {
                    CErrorLog.WriteLog(
                        TERMINAL_FILE_NAME_QUICK_WATCH,
                        "m_ComboBoxGroupSeries_SelectedIndexChanged",
                        "SymbolSearch() Failed .",
                        1
                        );
                    return;
                }
            }
        }
        /// <summary>
        /// Returns the bar to its minimal layout by hiding every optional selector and re-enabling
        /// the instrument type combo. Item lists are kept, and only the symbol's text is blanked,
        /// so its items stay available.
        /// </summary>
        private void ResetQuickWatch()
        {
            //Hide Instrument combo.
            m_ComboBoxInstrument.Visible = false;

            //Hide Scrip Code combo.
            m_ComboBoxScripCode.Visible = false;

            //Hide GroupSeries combo.
            m_ComboBoxGroupSeries.Visible = false;

            m_ComboBoxOptionType.Visible = false;

            //Hide session indicator combo
            m_ComboBoxSessionIndicator.Visible = false;

            //Hide Strike price text box.
            m_TextBoxStrikePrice.Visible = false;

            //Hide Expiry Date combo.
            m_ComboBoxExpiryDate.Visible = false;

            //Hide Currency Name combo.
            m_ComboBoxCurrencyName.Visible = false;

            //Hide LMEUniqueInfo combo.
            m_ComboBoxLMEUniqueInfo.Visible = false;

            //Enable InstrumentType combo.
            m_ComboBoxInstrumentType.Enabled = true;

            // The strike price combo is hidden along with the strike price text box, because
            // either one may be shown for an instrument.
            m_ComboBoxStrikePrice.Visible = false;

            //ISIN
            m_ComboBoxISINNumber.Visible = false;

            //Clear Symbol
            m_ComboBoxSymbol.Text = "";

        }
        /// <summary>
        /// Empties the item lists of the quick watch combos, including exchange and instrument
        /// type, and blanks the strike price text. Visibility and enabled state are left as they
        /// are, and ResetQuickWatch is the method that handles those.
        /// </summary>
        private void Clear()
        {
            m_ComboBoxExchange.Items.Clear();
            m_ComboBoxExpiryDate.Items.Clear();
            m_TextBoxStrikePrice.Text = "";
            m_ComboBoxSymbol.Items.Clear();
            m_ComboBoxSessionIndicator.Items.Clear();
            m_ComboBoxOptionType.Items.Clear();
            m_ComboBoxGroupSeries.Items.Clear();
            m_ComboBoxScripCode.Items.Clear();
            m_ComboBoxInstrument.Items.Clear();
            m_ComboBoxInstrumentType.Items.Clear();
            m_ComboBoxCurrencyName.Items.Clear();
            m_ComboBoxLMEUniqueInfo.Items.Clear();
            m_ComboBoxISINNumber.Items.Clear();
        }
        
        #endregion

    }
}
