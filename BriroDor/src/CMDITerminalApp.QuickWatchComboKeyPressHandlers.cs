/*
 * Routes the Enter key from the quick-watch selector controls to the right target window, and
 * filters the characters typed into the code boxes. Each Enter handler tests, in a fixed priority,
 * the active MDI child's name, whether m_objfrmMarketDepth exists, and the exchange, instrument
 * type and instrument texts. It then calls one of TickWatchAdd, ProcessMarketDepthForQuickWatch,
 * OptionCalculatorAdd, DashBoardAdd, StrategyOptimzerAdd, MarketProfileAdd or MarketWatchAdd,
 * usually falling back to MarketWatchAdd. The filters upper-case letters and drop characters
 * outside a fixed set before the combo box shows them. Picking an ISIN under the mutual fund
 * exchange fills the instrument type and symbol boxes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Configuration.Install;
using Microsoft.Win32;
using FennoRel;
using Tickerplant_SpreadSymbol;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_BSE;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using VelviNor;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using NorviNor;
using SelveLor;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using DalvaRix;
using TorveZo;
using TordaVia;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_AgriWatch;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_QueryModule;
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
using System.IO.Ports;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Handles Enter on the scrip code box (KeyValue 13 is the Enter key code). The order is
        /// tick watch first, then market depth for BSE only, then market watch.
        /// </summary>
        private void m_ComboBoxScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                // " -SELECT- " is the placeholder text for no choice, so Enter on it adds nothing
                // anywhere.
                if (m_ComboBoxScripCode.Text == " -SELECT- ")
                    return;

                // Tick watch takes priority over every other target. When the active child's name
                // equals the tick watch form's name string, the selection goes to that window.
                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmScripWatch.GetTickWatchString())
                {
                    TickWatchAdd(ActiveMdiChild);
                }
                else if (m_objfrmMarketDepth != null && (m_ComboBoxExchange.Text == "BSE" && m_ComboBoxSymbol.Text != null))
                {
                    // This branch needs an existing market depth window and exchange BSE. If that
                    // window is the active child, the selection feeds it; otherwise the selection
                    // goes to market watch.
                    if (ActiveMdiChild == m_objfrmMarketDepth)
                    {
                        // ProcessMarketDepthForQuickWatch reports failure as -1. A failure is only
                        // logged at level 1; there is no fallback to market watch.
                        if (-1 == ProcessMarketDepthForQuickWatch())
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxScripCode_KeyDown()", "ProcessMarketDepthForQuickWatch() Failed", 1);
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
            else
            {
                // Any key other than Enter closes the drop-down list and adds nothing.
                m_ComboBoxScripCode.DroppedDown = false;
            }
        }

        /// <summary>
        /// Enter on the instrument box. Market depth routing here covers BSE, CCIL and MCX-SX, and
        /// an active option calculator can take F&amp;O options.
        /// </summary>
        private void m_ComboBoxInstrument_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmScripWatch.GetTickWatchString())
                {
                    TickWatchAdd(ActiveMdiChild);
                }
                else if (m_objfrmMarketDepth != null && ((m_ComboBoxExchange.Text == "BSE" || m_ComboBoxExchange.Text == "CCIL" || m_ComboBoxExchange.Text == "MCX-SX") && m_ComboBoxSymbol.Text != null))
                {
                    // The market depth window gets the selection only while it is the active
                    // child; another active child is checked next.
                    if (ActiveMdiChild == m_objfrmMarketDepth)
                    {
                        if (-1 == ProcessMarketDepthForQuickWatch())
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_KeyPress()", "ProcessMarketDepthForQuickWatch() Failed", 1);
                    }
                    else if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() &&
                      (((m_ComboBoxExchange.Text == "NSE" || m_ComboBoxExchange.Text == "MCX-SX") && m_ComboBoxInstrumentType.Text == "F&O")))
                    {
                        // Only the option instruments OPTSTK and OPTIDX go to the calculator. Any
                        // other F&O instrument with the calculator active goes to market watch.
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
                        MarketWatchAdd();
                    }
                }
                else if ((ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString()) &&
                (
                (m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "F&O" && (m_ComboBoxInstrument.Text == "OPTSTK" || m_ComboBoxInstrument.Text == "OPTIDX")) ||
                (m_ComboBoxExchange.Text == "MCX-SX" && m_ComboBoxInstrumentType.Text == "F&O" && (m_ComboBoxInstrument.Text == "OPTSTK" || m_ComboBoxInstrument.Text == "OPTIDX"))
                )
                )
                {
                    // This branch is reached when there is no market depth window or the exchange
                    // is outside BSE, CCIL and MCX-SX. For example, exchange NSE, type F&O and
                    // instrument OPTIDX with the option calculator active sends the selection to
                    // the calculator.
                    OptionCalculatorAdd(ActiveMdiChild);
                }
                else
                {
                    // Every combination not matched above, including no active child at all, adds
                    // to market watch.
                    MarketWatchAdd();
                }
            }
        }

        /// <summary>
        /// Enter on the session indicator box. Only CCIL uses market depth routing here; there is
        /// no tick watch or option calculator check.
        /// </summary>
        private void m_ComboBoxSessionIndicator_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                if (m_objfrmMarketDepth != null && ((m_ComboBoxExchange.Text == "CCIL") && m_ComboBoxSymbol.Text != null))
                {
                    // With CCIL and a market depth window that is not active, the selection goes
                    // to market watch rather than to the depth window.
                    if (ActiveMdiChild == m_objfrmMarketDepth)
                    {
                        if (-1 == ProcessMarketDepthForQuickWatch())
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxOptionType_KeyPress()", "ProcessMarketDepthForQuickWatch() Failed", 1);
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

        /// <summary>
        /// Enter on the currency name box always adds to market watch, whatever child is active.
        /// </summary>
        private void m_ComboBoxCurrencyName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                MarketWatchAdd();
            }
        }

        /// <summary>
        /// Enter on the strike price text box; KeyChar 13 is '\r'. Other keys pass through
        /// untouched because Handled is never set.
        /// </summary>
        private void m_TextBoxStrikePrice_KeyPress(Object sender, KeyPressEventArgs e)
        {
            int iKeyCode = e.KeyChar;

            if (iKeyCode == 13)
            {
                // The option calculator is considered only for exchange NSE with type F&O. Tick
                // watch and market depth are not checked from this box.
                if ((ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString()) &&
                (m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "F&O"))
                {
                    // For example, OPTSTK goes to the calculator, while a non-option F&O
                    // instrument goes to market watch even with the calculator active.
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
                    MarketWatchAdd();
                }
            }
        }

        private void m_TextBoxStrikePrice_KeyUp(Object sender, KeyEventArgs e)
        {
            //Get current values
            String strExchange = m_ComboBoxExchange.Text;
            String strInstrumentType = m_ComboBoxOptionType.Text;
            String strSessionIndicator = m_ComboBoxSessionIndicator.Text;
            String strSymbol = m_ComboBoxSymbol.Text;
            String strExpDate = m_ComboBoxExpiryDate.Text;
            String strStrikePrice = m_TextBoxStrikePrice.Text;
            String strInstrument = m_ComboBoxInstrument.Text;

            ArrayList arrayListOptionAndSIValues = new ArrayList();

            if (strExchange != "" && strInstrumentType != "" && strSymbol != " -SELECT- " && strStrikePrice != "")
            {
                switch (strExchange)
                {
                    case "COMEX":
                    case "NYMEX":


                        break;
                }
            }
        }

        /// <summary>
        /// Enter on the option type box. The order is tick watch, then market depth for BSE or CCIL
        /// when that window exists, then an active option calculator for NSE F&amp;O, then market
        /// watch.
        /// </summary>
        private void m_ComboBoxOptionType_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmScripWatch.GetTickWatchString())
                {
                    TickWatchAdd(ActiveMdiChild);
                }
                else if (m_objfrmMarketDepth != null && ((m_ComboBoxExchange.Text == "BSE" || m_ComboBoxExchange.Text == "CCIL") && m_ComboBoxSymbol.Text != null))
                {
                    // Market depth is fed only while it is the active child. Otherwise the inner
                    // checks below choose between calculator and market watch.
                    if (ActiveMdiChild == m_objfrmMarketDepth)
                    {
                        if (-1 == ProcessMarketDepthForQuickWatch())
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxOptionType_KeyPress()", "ProcessMarketDepthForQuickWatch() Failed", 1);
                    }
                    else if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() && m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "F&O")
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
                        MarketWatchAdd();
                    }
                }
                else if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() && m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "F&O")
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
                    // Any other state, including no active child, falls back to market watch.
                    MarketWatchAdd();
                }
            }
        }
        /// <summary>
        /// Enter on the instrument type box. Routing matches the option type box, except that
        /// market depth also covers MCX-SX.
        /// </summary>
        private void m_ComboBoxInstrumentType_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {
                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmScripWatch.GetTickWatchString())
                {
                    TickWatchAdd(ActiveMdiChild);
                }
                else if (m_objfrmMarketDepth != null && ((m_ComboBoxExchange.Text == "BSE" || m_ComboBoxExchange.Text == "CCIL" || m_ComboBoxExchange.Text == "MCX-SX") && m_ComboBoxSymbol.Text != null))
                {
                    // The depth window is fed only while active, and the result is checked for the
                    // -1 failure code.
                    if (ActiveMdiChild == m_objfrmMarketDepth)
                    {
                        if (-1 == ProcessMarketDepthForQuickWatch())
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrumentType_KeyPress()", "ProcessMarketDepthForQuickWatch() Failed", 1);
                    }
                    else if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() && m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "F&O")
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
                        MarketWatchAdd();
                    }
                }
                else if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString() && m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "F&O")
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
                    MarketWatchAdd();
                }
            }
        }

        /// <summary>
        /// The exchange box filters each typed character first, then routes Enter.
        /// </summary>
        private void m_ComboBoxExchange_KeyPress(Object sender, KeyPressEventArgs e)
        {

            int iKeyCode = e.KeyChar;
            int iChangedKeyCodeValue = 0;


            // Subtracting 32 turns an ASCII lower-case letter into its upper-case one. For
            // example, 'b' (98) becomes 'B' (66).
            if ((iKeyCode >= CUIConstants.VAL_ASCII_a && iKeyCode <= CUIConstants.VAL_ASCII_z))
            {
                iChangedKeyCodeValue = iKeyCode - 32;
                e.KeyChar = Convert.ToChar(iChangedKeyCodeValue);
                // Handled stays false so that the rewritten upper-case character still reaches the
                // combo box.
                e.Handled = false;
            }
            else if ((iKeyCode >= CUIConstants.VAL_ASCII_0 && iKeyCode <= CUIConstants.VAL_ASCII_9) ||
            (iKeyCode >= CUIConstants.VAL_ASCII_A && iKeyCode <= CUIConstants.VAL_ASCII_Z) ||
            iKeyCode == CUIConstants.VAL_ASCII_BACKSPACE ||
            iKeyCode == CUIConstants.VAL_ASCII_Ampersand ||
            iKeyCode == CUIConstants.VAL_ASCII_Hifen ||
            iKeyCode == CUIConstants.VAL_ASCII_Point ||
            iKeyCode == CUIConstants.VAL_ASCII_Space ||
            iKeyCode == CUIConstants.VAL_ASCII_Carot)
            {
                // Digits, upper-case letters, backspace and the named punctuation constants pass
                // through unchanged.
                e.Handled = false;
            }
            else
            {
                // Setting Handled to true drops every other character, so the combo box never
                // shows it.
                e.Handled = true;
            }

            // The Enter test runs after the filter and reads e.KeyChar, which the filter rewrites
            // only for lower-case letters. So Enter is routed here whatever Handled was set to.
            if (e.KeyChar == '\r')
            {
                // Routing from the exchange box has no tick watch or option calculator step. It
                // uses market depth for BSE, CCIL or MCX-SX when that window exists, and otherwise
                // market watch.
                if (m_objfrmMarketDepth != null && ((m_ComboBoxExchange.Text == "BSE" || m_ComboBoxExchange.Text == "CCIL" || m_ComboBoxExchange.Text == "MCX-SX") && m_ComboBoxSymbol.Text != null))
                {
                    if (ActiveMdiChild == m_objfrmMarketDepth)
                    {
                        if (-1 == ProcessMarketDepthForQuickWatch())
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_KeyPress()", "ProcessMarketDepthForQuickWatch() Failed", 1);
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

        private void m_ComboBoxExpiryDate_KeyPress(Object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Enter on the strike price combo has the widest routing. The order is market profile,
        /// tick watch, dashboard, strategy optimizer, option calculator, then market watch.
        /// </summary>
        private void m_ComboBoxStrikePrice_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                // This is a separate if, not part of the else chain. With market profile active,
                // MarketProfileAdd runs and returns, so the chain below does not also run.
                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmMarketProfile.GetMarketProfileString())
                {

                    MarketProfileAdd(ActiveMdiChild);
                    return;
                }

                if (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmScripWatch.GetTickWatchString())
                {
                    TickWatchAdd(ActiveMdiChild);
                }
                else if (ActiveMdiChild != null && ActiveMdiChild.Name == FrmDashBoard.GetDashBoardString())
                {
                    // The dashboard needs at least one checked indicator. With an empty
                    // m_ArrayListCheck, the user sees a warning and nothing is added.
                    if (((FrmDashBoard)ActiveMdiChild).m_ArrayListCheck.Count == 0)
                    {
                        CTopMostMessageBox.Show("Please select Indicator(s).", "DashBoard", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        DashBoardAdd(ActiveMdiChild);
                    }

                }
                else if (ActiveMdiChild != null && ActiveMdiChild.Name == FrmStrategyOptimizer.GetStrategyOptimizerString())
                {
                    // The strategy optimizer receives the selection with no exchange or instrument
                    // checks.
                    StrategyOptimzerAdd(ActiveMdiChild);
                }
                else if ((ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString()) &&
                        ((m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "F&O") && (m_ComboBoxInstrument.Text == "OPTSTK" || m_ComboBoxInstrument.Text == "OPTIDX")) ||
                        (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString()) &&
                        ((m_ComboBoxExchange.Text == "NSE-CUR" && m_ComboBoxInstrumentType.Text == "F&O") && (m_ComboBoxInstrument.Text == "OPTCUR")) ||


                        (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString()) &&
                        ((m_ComboBoxExchange.Text == "MCX-SX" && m_ComboBoxInstrumentType.Text == "CDS" && m_ComboBoxInstrument.Text == "OPTCUR") ||
                        (m_ComboBoxExchange.Text == "MCX-SX" && m_ComboBoxInstrumentType.Text == "F&O" && (m_ComboBoxInstrument.Text == "OPTIDX" || m_ComboBoxInstrument.Text == "OPTSTK")) ||
                         (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString()) &&
                         (m_ComboBoxExchange.Text == "MCX" && m_ComboBoxInstrumentType.Text == "F&O" && (m_ComboBoxInstrument.Text == "OPTFUT" || m_ComboBoxInstrument.Text == "OPTCOM"))) ||
                        (ActiveMdiChild != null && ActiveMdiChild.Name == CFrmOptionCalculator.GetOptionCalculatorString()) &&
                        ((m_ComboBoxExchange.Text == "NCDEX" && m_ComboBoxInstrumentType.Text == "F&O" && m_ComboBoxInstrument.Text == "OPTFUT"))
                        )
                {
                    // The condition above needs the option calculator to be active in every
                    // alternative. It accepts NSE F&O OPTSTK/OPTIDX, NSE-CUR F&O OPTCUR, MCX-SX
                    // CDS OPTCUR, MCX-SX F&O OPTIDX/OPTSTK, MCX F&O OPTFUT/OPTCOM and NCDEX F&O
                    // OPTFUT. An empty symbol then skips the add, with no market watch fallback.
                    if (m_ComboBoxSymbol.Text != "")
                    {
                        OptionCalculatorAdd(ActiveMdiChild);

                    }
                }
                else
                {
                    // Any other state adds the selection to market watch.
                    MarketWatchAdd();
                }
            }
            else
            {
                // Keys other than Enter close the strike price drop-down list.
                m_ComboBoxStrikePrice.DroppedDown = false;
            }
        }


        /// <summary>
        /// The symbol box applies the same character filter as the exchange box. Each branch
        /// returns at once, and this handler has no Enter routing.
        /// </summary>
        private void m_ComboBoxSymbol_KeyPress(Object sender, KeyPressEventArgs e)
        {

            int iKeyCode = e.KeyChar;
            int iChangedKeyCodeValue = 0;


            // Lower-case letters are upper-cased by subtracting 32, then accepted and returned
            // immediately.
            if ((iKeyCode >= CUIConstants.VAL_ASCII_a && iKeyCode <= CUIConstants.VAL_ASCII_z))
            {
                iChangedKeyCodeValue = iKeyCode - 32;
                e.KeyChar = Convert.ToChar(iChangedKeyCodeValue);
                e.Handled = false;
                return;
            }

            // Accepted characters leave Handled false and return, so they reach the combo box
            // unchanged.
            if ((iKeyCode >= CUIConstants.VAL_ASCII_0 && iKeyCode <= CUIConstants.VAL_ASCII_9) ||
            (iKeyCode >= CUIConstants.VAL_ASCII_A && iKeyCode <= CUIConstants.VAL_ASCII_Z) ||
            iKeyCode == CUIConstants.VAL_ASCII_BACKSPACE ||
            iKeyCode == CUIConstants.VAL_ASCII_Ampersand ||
            iKeyCode == CUIConstants.VAL_ASCII_Hifen ||
            iKeyCode == CUIConstants.VAL_ASCII_Point ||
            iKeyCode == CUIConstants.VAL_ASCII_Space ||
            iKeyCode == CUIConstants.VAL_ASCII_Carot)
            {
                e.Handled = false;
                return;
            }

            // Only characters outside the accepted set get here, and they are suppressed.
            e.Handled = true;

        }

        /// <summary>
        /// The ISIN box uses the same filter as the exchange box, then sends Enter straight to
        /// market watch with no other routing.
        /// </summary>
        private void m_ComboBoxISINNo_KeyPress(Object sender, KeyPressEventArgs e)
        {

            int iKeyCode = e.KeyChar;
            int iChangedKeyCodeValue = 0;


            if ((iKeyCode >= CUIConstants.VAL_ASCII_a && iKeyCode <= CUIConstants.VAL_ASCII_z))
            {
                iChangedKeyCodeValue = iKeyCode - 32;
                e.KeyChar = Convert.ToChar(iChangedKeyCodeValue);
                e.Handled = false;
            }
            else if ((iKeyCode >= CUIConstants.VAL_ASCII_0 && iKeyCode <= CUIConstants.VAL_ASCII_9) ||
            (iKeyCode >= CUIConstants.VAL_ASCII_A && iKeyCode <= CUIConstants.VAL_ASCII_Z) ||
            iKeyCode == CUIConstants.VAL_ASCII_BACKSPACE ||
            iKeyCode == CUIConstants.VAL_ASCII_Ampersand ||
            iKeyCode == CUIConstants.VAL_ASCII_Hifen ||
            iKeyCode == CUIConstants.VAL_ASCII_Point ||
            iKeyCode == CUIConstants.VAL_ASCII_Space ||
            iKeyCode == CUIConstants.VAL_ASCII_Carot)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

            // This test reads e.KeyChar after filtering, so Enter still triggers the add.
            if (e.KeyChar == '\r')
            {
                MarketWatchAdd();
            }

        }

        /// <summary>
        /// The ISIN number box repeats the ISIN box behaviour: it upper-cases and filters
        /// characters, then sends Enter to market watch.
        /// </summary>
        private void m_ComboBoxISINNumber_KeyPress(Object sender, KeyPressEventArgs e)
        {

            int iKeyCode = e.KeyChar;
            int iChangedKeyCodeValue = 0;


            if ((iKeyCode >= CUIConstants.VAL_ASCII_a && iKeyCode <= CUIConstants.VAL_ASCII_z))
            {
                iChangedKeyCodeValue = iKeyCode - 32;
                e.KeyChar = Convert.ToChar(iChangedKeyCodeValue);
                e.Handled = false;
            }
            else if ((iKeyCode >= CUIConstants.VAL_ASCII_0 && iKeyCode <= CUIConstants.VAL_ASCII_9) ||
            (iKeyCode >= CUIConstants.VAL_ASCII_A && iKeyCode <= CUIConstants.VAL_ASCII_Z) ||
            iKeyCode == CUIConstants.VAL_ASCII_BACKSPACE ||
            iKeyCode == CUIConstants.VAL_ASCII_Ampersand ||
            iKeyCode == CUIConstants.VAL_ASCII_Hifen ||
            iKeyCode == CUIConstants.VAL_ASCII_Point ||
            iKeyCode == CUIConstants.VAL_ASCII_Space ||
            iKeyCode == CUIConstants.VAL_ASCII_Carot)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

            // Enter here always adds to market watch, whatever child window is active.
            if (e.KeyChar == '\r')
            {
                MarketWatchAdd();
            }

        }

        /// <summary>
        /// Changing the ISIN selection acts only when the exchange text is "Mutual Fund". Any other
        /// exchange leaves every box unchanged.
        /// </summary>
        private void m_ComboBoxISINNumber_SelectedIndexChanged(Object sender, EventArgs e)
        {
            String strExchangeText = m_ComboBoxExchange.Text;
            String strISINNumber = "";
            strISINNumber = m_ComboBoxISINNumber.Text;
            switch (strExchangeText)
            {
                case "Mutual Fund":
                    // The lookups run only when IsUserPrivilegesAllowed returns 1 for these
                    // arguments. Any other result leaves the boxes as they are.
                    if (1 == CUIFunctions.IsUserPrivilegesAllowed(28, 1))
                    {
                        String strMFScheme = "";
                        String strNAV = "";
                        // A failed lookup is logged but does not stop the handler. strMFScheme
                        // keeps whatever the call left in it, starting from "", and is still
                        // written to the instrument type box.
                        if (-1 == m_objMutualFundDataInfo.GetMutualFundNameForISIN(strISINNumber, ref strMFScheme))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetMutualFundNameForISIN()", "GetMutualFundNameForISIN() failed", 1);
                        }
                        m_ComboBoxInstrumentType.Text = strMFScheme;
                        // The second lookup fills strNAV, which goes into the symbol box. Its
                        // failure is also only logged.
                        if (-1 == m_objMutualFundDataInfo.GetMutualFundSchemeForISIN(strISINNumber, ref strNAV))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetMutualFundSchemeForISIN()", "GetMutualFundSchemeForISIN() failed", 1);
                        }
                        // An empty or null result is replaced by the " -SELECT- " placeholder.
                        // This is the same text the scrip code handler treats as no selection.
                        if (strNAV == "" || strNAV == null)
                        {
                            strNAV = " -SELECT- ";
                        }
                        m_ComboBoxSymbol.Text = strNAV;
                    }
                    break;
            }

        }
    }
}
