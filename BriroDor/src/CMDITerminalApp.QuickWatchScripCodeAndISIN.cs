/*
 * Filters keyboard input and reacts to selection changes in the quick-watch boxes of the main MDI
 * form, so that picking a scrip code or an ISIN fills in the related symbol, series, instrument
 * and ISIN boxes. Pressing Enter in the LME unique-info box adds the current selection either to
 * the active tick-watch window or to the market watch. For BSE, the scrip-code and ISIN handlers
 * share one DataView, m_dwQuickWatchScripInfo, and each replaces its RowFilter and reads the first
 * matching row. For the other exchanges, the ISIN handler branches on the exchange text and then
 * on the instrument type, and it calls that exchange's data object for the lookup. The
 * m_bIsFrom... flags record which box started a change: the ISIN handler sets m_bIsFromISIN on
 * entry, skips or redirects work when m_bIsFromSymbol is set, and each branch resets the flags in
 * its own way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_CCIL;
using TickerPlant_FIMMDA;
using TickerPlant_NCDEX;
using TickerPlant_NYMEX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICEX;
using TickerPlant_MCX_SE;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_Tullett;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TorveZo;
using TordaVia;
using TickerPlant_AgriWatch;
using TickerPlant_TPContributors;
using TickerPlant_SGX;
using TickerPlant_CMOTSNews;
using TickerPlant_DGCX;
using NorviNor;
using SelveLor;
using DalvaRix;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_BSE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_COMEX;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;

using VelviNor;
using Tickerplant_SpreadSymbol;
using TickerPlant_MoneyMarket;
using TickerPlant_Global;
using TickerPlant_MutualFund;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;

namespace BriroDor
{
    #region QUICK WATCH
    public partial class CMDITerminalApp
    {
        #region QUICK WATCH KEYDOWN & KEYUP EVENTS
        //---------------------------------------------------------------------
        //Quick Watch Browser ScripCode
        //---------------------------------------------------------------------
        private void m_ComboBoxScripCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar is a char, so it is widened to int here to compare it with the integer ASCII
            // constants.
            int keyChar = e.KeyChar;
            #region ASCII-VALUE 0 - 9 & BACKSPACE
            // A key passes through only if it lies between the constants named for 0 and 9, or
            // equals the backspace constant. Any other key is marked Handled, so the combo box
            // never receives it. For example, a letter typed into the box is simply dropped.
            if (keyChar >= CUIConstants.VAL_ASCII_0 && keyChar <= CUIConstants.VAL_ASCII_9
            || keyChar == CUIConstants.VAL_ASCII_BACKSPACE)
                e.Handled = false;
            else
                e.Handled = true;
            #endregion
        }
        //---------------------------------------------------------------------
        //Quick Watch Browser LME UniqueInfo
        //---------------------------------------------------------------------
        private void m_ComboBoxLMEUniqueInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region ENTER
            // KeyPress reports Enter as a carriage return. Here it only adds the selection to the
            // market watch.
            if (e.KeyChar == '\r')
                MarketWatchAdd();
            #endregion
        }
        //---------------------------------------------------------------------
        //Quick Watch Browser LME UniqueInfo
        //---------------------------------------------------------------------
        private void m_ComboBoxLMEUniqueInfo_KeyDown(object sender, KeyEventArgs e)
        {
            #region ENTER
            // The KeyDown handler sees the same Enter as the KeyPress handler above; the key press
            // is suppressed so only this handler runs for one key press.
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                // The null check comes first because there may be no active MDI child. The child
                // counts as a tick watch only when its Name equals the string returned by
                // CFrmScripWatch.GetTickWatchString().
                if (this.ActiveMdiChild != null && this.ActiveMdiChild.Name == CFrmScripWatch.GetTickWatchString())
                {
                    // The active child form itself is passed in, so the selection is added to that
                    // tick-watch window rather than to a new one.
                    TickWatchAdd(this.ActiveMdiChild);
                }
                else
                {
                    // This is reached both when no child is active and when the active child is
                    // not a tick watch.
                    MarketWatchAdd();
                }
            }
            #endregion
        }
        #endregion
        #region QUICK WATCH SELCTION CHANGED VALUE
        //---------------------------------------------------------------------
        //ScripCode
        //---------------------------------------------------------------------
        private void m_ComboBoxScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The series list is cleared first, so the Count == 0 guard below inserts the series
            // of the newly matched scrip rather than keeping one left over from the previous
            // selection.
            this.m_ComboBoxGroupSeries.Items.Clear();
            string strVal = "";
            strVal = m_ComboBoxScripCode.Text.Trim();
            // The box text is trimmed and compared with the trimmed placeholder. The other two
            // boxes are then reset to the padded " -SELECT- " form, because the ISIN handler
            // compares against that exact untrimmed string.
            if (strVal == " -SELECT- ".Trim())
            {
                m_ComboBoxSymbol.Text = " -SELECT- ";
                m_ComboBoxISINNo.Text = " -SELECT- ";
                return;
            }
            // When the view is null, clearing the series list is the only effect of this handler.
            if (m_dwQuickWatchScripInfo != null)
            {
                // The text goes into the filter as a bare numeric comparison. For example, typing
                // 500100 gives "nScripCode=500100". Typed text can only be digits because of the
                // KeyPress filter above. The view is shared, so this filter stays in place until
                // the ISIN handler replaces it.
                m_dwQuickWatchScripInfo.RowFilter = "nScripCode=" + strVal;
                if (m_dwQuickWatchScripInfo.Count > 0)
                {
                    // Only the first row of the filtered view is used for the symbol, the ISIN and
                    // the series.
                    m_ComboBoxSymbol.Text = m_dwQuickWatchScripInfo[0]["sBSESymbol"].ToString();
                    m_ComboBoxISINNo.Text = m_dwQuickWatchScripInfo[0]["sISIN"].ToString();
                    // Assigning the ISIN text can select a list item and raise that box's
                    // selection-changed event. If that reaches the ISIN handler below, its BSE
                    // branch may already have inserted the series, and this guard keeps the list
                    // to a single entry.
                    if (m_ComboBoxGroupSeries.Items.Count == 0)
                    {
                        m_ComboBoxGroupSeries.Items.Insert(0, m_dwQuickWatchScripInfo[0]["sSeries"].ToString());
                    }
                }
                // When nothing matched, the series list is empty and no index is selected.
                if (m_ComboBoxGroupSeries.Items.Count > 0)
                    m_ComboBoxGroupSeries.SelectedIndex = 0;
            }
        }
        //---------------------------------------------------------------------
        //ISIN No
        //---------------------------------------------------------------------
        #region ISINNO SELECTION CHANGED
        //---------------------------------------------------------------------
        //ISIN No
        //---------------------------------------------------------------------
        private void m_ComboBoxISINNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strISINNo = "";
            // The flag is set before any box is changed, so that code reading it, such as the DEBT
            // case below, can tell that the change began in the ISIN box.
            this.m_bIsFromISIN = true;
            strISINNo = this.m_ComboBoxISINNo.Text;
            string strExchange = this.m_ComboBoxExchange.Text;
            string strInstrumentType = this.m_ComboBoxInstrumentType.Text;
            // An exchange text that matches no case falls to default, and the only effect is that
            // m_bIsFromISIN stays set.
            switch (strExchange)
            {
                case "BSE":
                    #region BSE EXCHANGE
                    // This is an untrimmed comparison with the padded placeholder. Scrip code and
                    // symbol go back to their first item, and the series list is left untouched.
                    if (strISINNo == " -SELECT- ")
                    {
                        this.m_ComboBoxScripCode.SelectedIndex = 0;
                        this.m_ComboBoxSymbol.SelectedIndex = 0;
                        return;
                    }
                    // When the change came from the symbol box, BSE skips the ISIN lookup, so the
                    // boxes that the symbol selection filled are not refilled.
                    if (!m_bIsFromSymbol)
                    {
                        if (m_dwQuickWatchScripInfo != null)
                        {
                            // Single quotes are doubled so that the ISIN is read as one string
                            // literal in the filter expression. For example, AB'C becomes
                            // sISIN='AB''C'.
                            m_dwQuickWatchScripInfo.RowFilter = "sISIN='" + strISINNo.Replace("'", "''") + "'";
                            if (m_dwQuickWatchScripInfo.Count > 0)
                            {
                                // Assigning the scrip code can raise the scrip-code handler, which
                                // clears the series list and re-filters the same view. The Count
                                // == 0 guard below therefore inserts the series only if that
                                // handler has not already done so.
                                m_ComboBoxScripCode.Text = m_dwQuickWatchScripInfo[0]["nScripCode"].ToString();
                                m_ComboBoxSymbol.Text = m_dwQuickWatchScripInfo[0]["sBSESymbol"].ToString();
                                if (m_ComboBoxGroupSeries.Items.Count == 0)
                                {
                                    m_ComboBoxGroupSeries.Items.Insert(0, m_dwQuickWatchScripInfo[0]["sSeries"].ToString());
                                }
                            }
                            // The same rule applies as in the scrip-code handler: with no matching
                            // row and an empty list, no index is selected.
                            if (m_ComboBoxGroupSeries.Items.Count > 0)
                                m_ComboBoxGroupSeries.SelectedIndex = 0;
                        }
                    }
                    break;
                #endregion
                case "NSE":
                    #region NSE EXCHANGE
                    // NSE work depends on the instrument type. For types not listed here, the box
                    // values are left as they are.
                    switch (strInstrumentType)
                    {
                        case "EQUITY":
                            #region CASE EQUITY
                            // A symbol-driven change clears both flags and stops, so that the ISIN
                            // does not overwrite the symbol the user just picked.
                            if (m_bIsFromSymbol)
                            {
                                m_bIsFromISIN = false;
                                m_bIsFromSymbol = false;
                                return;
                            }
                            // The lookup runs only when IsUserPrivilegesAllowed(4, 1) returns 1.
                            // Otherwise the flags are cleared below and the boxes keep their
                            // values.
                            if (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 1)
                            {
                                // When the ISIN is empty or the placeholder, the series goes back
                                // to its first item if there is one. The symbol flag is already
                                // false at this point.
                                if ((m_ComboBoxISINNo.Text == "") || (m_ComboBoxISINNo.Text == " -SELECT- "))
                                {
                                    m_bIsFromISIN = false;
                                    if (m_ComboBoxGroupSeries.Items.Count > 0)
                                    {
                                        m_ComboBoxGroupSeries.SelectedIndex = 0;
                                    }
                                    return;
                                }
                                string strINSEQSeries = "";
                                string strNSEEQSymbol = "";
                                // The series and symbol are returned through ref arguments. A
                                // result of -1 is only logged, and the code goes on with whatever
                                // strings came back, which may still be empty.
                                if (m_objNSEDataInfo.GetNSEEQSymbolForISIN(strISINNo, ref strINSEQSeries, ref strNSEEQSymbol) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetNSEEQSymbolForISIN()", "GetNSEEQSymbolForISIN() failed", 1);
                                }
                                // An empty series from the first lookup triggers the second lookup
                                // variant, which fills the same two strings.
                                if (strINSEQSeries == "")
                                {
                                    if (m_objNSEDataInfo.GetNSEEQ_MB_IV_SymbolForISIN(strISINNo, ref strINSEQSeries, ref strNSEEQSymbol) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetNSEEQ_MB_IV_SymbolForISIN()", "GetNSEEQ_MB_IV_SymbolForISIN() failed", 1);
                                    }
                                }
                                // IndexOf returns -1 when the series is not in the list, and a
                                // SelectedIndex of -1 clears the selection. So if both lookups
                                // leave the series empty, no series is selected.
                                m_ComboBoxGroupSeries.SelectedIndex = m_ComboBoxGroupSeries.Items.IndexOf(strINSEQSeries);
                                m_ComboBoxSymbol.Text = strNSEEQSymbol;
                            }
                            // Both flags are cleared here, so the next user change starts with no
                            // source recorded.
                            m_bIsFromSymbol = false;
                            m_bIsFromISIN = false;
                            break;
                            #endregion
                        // Unlike the other NSE types, this case does not check m_bIsFromSymbol, so
                        // it also runs for symbol-driven changes.
                        case "CORP BOND":
                            #region CASE CORPORATE BOND
                            if (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 1)
                            {
                                if ((m_ComboBoxISINNo.Text == "") || (m_ComboBoxISINNo.Text == " -SELECT- "))
                                {
                                    m_bIsFromISIN = false;
                                    if (m_ComboBoxGroupSeries.Items.Count > 0)
                                    {
                                        m_ComboBoxGroupSeries.SelectedIndex = 0;
                                    }
                                    return;
                                }
                                // strCORPSeries is never passed to the lookup and stays empty. The
                                // IndexOf below therefore selects an empty-string item if the list
                                // has one, and otherwise clears the series selection.
                                string strCORPSeries = "";
                                ArrayList lstCORPSymbol = new ArrayList();
                                // The lookup returns a list of symbols for the ISIN, not a single
                                // symbol.
                                if (m_objNSEDataInfo.GetNSECORPBONDBCASTSymbolForISIN(strISINNo, ref lstCORPSymbol) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEDEBTSymbolforQuickWatch() Failed .", 1);
                                }

                                m_ComboBoxGroupSeries.SelectedIndex = m_ComboBoxGroupSeries.Items.IndexOf(strCORPSeries);
                                object[] objCORPSymbol = lstCORPSymbol.ToArray();
                                // The symbol list is replaced with the lookup results, and the box
                                // is resized to 280 by 15 before it is filled.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(280, 15);
                                m_ComboBoxSymbol.Items.AddRange(objCORPSymbol);
                                // The first symbol is selected only when at least one was found.
                                // With none, the symbol list is empty and nothing is selected.
                                if (objCORPSymbol.Length > 0)
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                            }
                            m_bIsFromSymbol = false;
                            m_bIsFromISIN = false;
                            break;
                            #endregion
                        // This follows the same pattern as EQUITY, using a single debenture lookup
                        // with no fallback.
                        case "DEBENTURES":
                            #region CASE DEBENTURE
                            if (m_bIsFromSymbol)
                            {
                                m_bIsFromISIN = false;
                                m_bIsFromSymbol = false;
                                return;
                            }
                            if (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 1)
                            {
                                if ((m_ComboBoxISINNo.Text == "") || (m_ComboBoxISINNo.Text == " -SELECT- "))
                                {
                                    m_bIsFromISIN = false;
                                    if (m_ComboBoxGroupSeries.Items.Count > 0)
                                    {
                                        m_ComboBoxGroupSeries.SelectedIndex = 0;
                                    }
                                    return;
                                }
                                string strDEBTSeries = "";
                                string strDEBTSymbol = "";
                                if (m_objNSEDataInfo.GetNSEDebenturesSymbolForISIN(strISINNo, ref strDEBTSeries, ref strDEBTSymbol) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetNSEDebenturesSymbolForISIN()", "GetNSEDebenturesSymbolForISIN() failed", 1);
                                }
                                m_ComboBoxGroupSeries.SelectedIndex = m_ComboBoxGroupSeries.Items.IndexOf(strDEBTSeries);
                                m_ComboBoxSymbol.Text = strDEBTSymbol;
                            }
                            m_bIsFromSymbol = false;
                            m_bIsFromISIN = false;
                            break;
                            #endregion
                        // This follows the same pattern as EQUITY, using a single warrant lookup
                        // with no fallback.
                        case "WARRANTS":
                            #region CASE WARRANTS
                            if (m_bIsFromSymbol)
                            {
                                m_bIsFromISIN = false;
                                m_bIsFromSymbol = false;
                                return;
                            }
                            if (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 1)
                            {
                                if ((m_ComboBoxISINNo.Text == "") || (m_ComboBoxISINNo.Text == " -SELECT- "))
                                {
                                    m_bIsFromISIN = false;
                                    if (m_ComboBoxGroupSeries.Items.Count > 0)
                                    {
                                        m_ComboBoxGroupSeries.SelectedIndex = 0;
                                    }
                                    return;
                                }

                                string strWRNTSeries = "";
                                string strWRNTSymbol = "";
                                if (m_objNSEDataInfo.GetNSEWarrantSymbolForISIN(strISINNo, ref strWRNTSeries, ref strWRNTSymbol) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetNSEWarrantSymbolForISIN()", "GetNSEWarrantSymbolForISIN() failed", 1);
                                }
                                m_ComboBoxGroupSeries.SelectedIndex = m_ComboBoxGroupSeries.Items.IndexOf(strWRNTSeries);
                                m_ComboBoxSymbol.Text = strWRNTSymbol;
                            }
                            m_bIsFromSymbol = false;
                            m_bIsFromISIN = false;
                            break;
                            #endregion
                        // This follows the same pattern as EQUITY, using a single preference-share
                        // lookup with no fallback.
                        case "PREFERENCE":
                            #region CASE PREFERENCE
                            if (m_bIsFromSymbol)
                            {
                                m_bIsFromISIN = false;
                                m_bIsFromSymbol = false;
                                return;
                            }
                            if (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 1)
                            {
                                if ((m_ComboBoxISINNo.Text == "") || (m_ComboBoxISINNo.Text == " -SELECT- "))
                                {
                                    m_bIsFromISIN = false;
                                    if (m_ComboBoxGroupSeries.Items.Count > 0)
                                    {
                                        m_ComboBoxGroupSeries.SelectedIndex = 0;
                                    }
                                    return;
                                }
                                string strPREFSeries = "";
                                string strPREFSymbol = "";
                                if (m_objNSEDataInfo.GetNSEPreferenceSymbolForISIN(strISINNo, ref strPREFSeries, ref strPREFSymbol) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetNSEPreferenceSymbolForISIN()", "GetNSEPreferenceSymbolForISIN() failed", 1);
                                }
                                m_ComboBoxGroupSeries.SelectedIndex = m_ComboBoxGroupSeries.Items.IndexOf(strPREFSeries);
                                m_ComboBoxSymbol.Text = strPREFSymbol;
                            }
                            m_bIsFromSymbol = false;
                            m_bIsFromISIN = false;
                            break;
                            #endregion
                        case "WDM":
                            #region CASE WDM
                            // The instrument and series are captured before any box changes,
                            // because the reverse lookup below needs the values the user had
                            // selected.
                            string strInstrument = this.m_ComboBoxInstrument.Text;
                            string strGrpSeries = this.m_ComboBoxGroupSeries.Text;
                            // A symbol-driven change runs in reverse, looking up the ISIN from the
                            // instrument, series and symbol. The ISIN flag is cleared at the
                            // start, and returning on the placeholder leaves m_bIsFromSymbol set.
                            if (m_bIsFromSymbol)
                            {
                                m_bIsFromISIN = false;
                                if (this.m_ComboBoxISINNo.Text == " -SELECT- ")
                                {
                                    return;
                                }
                                string strWDMSymbol = this.m_ComboBoxSymbol.Text;
                                if (m_objNSEDataInfo.GetNSEWDMISINForSymbol(strInstrument, strGrpSeries, strWDMSymbol, ref strISINNo) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "SymbolData() failed", 1);
                                }
                                // The ISIN text is set only when a non-empty ISIN came back and
                                // that ISIN is already in the list, so the box never shows a value
                                // it cannot select.
                                if (strISINNo != "" && m_ComboBoxISINNo.Items.Contains(strISINNo))
                                {
                                    m_ComboBoxISINNo.Text = strISINNo;
                                }
                                m_bIsFromSymbol = false;
                                break;
                            }
                            m_bIsFromSymbol = false;
                            // An empty or placeholder ISIN clears the instrument list and rebuilds
                            // it through FillIssuer.
                            if ((m_ComboBoxISINNo.Text == "") || (m_ComboBoxISINNo.Text == " -SELECT- "))
                            {
                                m_ComboBoxInstrument.Items.Clear();
                                m_bIsFromISIN = false;
                                FillIssuer();
                                break;
                            }
                            // The series box is shown again, because the CCIL case hides it.
                            this.m_ComboBoxGroupSeries.Visible = true;
                            //Fill Scrip Details
                            TickerPlant_Common.CTickerPlantPortFolioInfo objWDMPortFolio=new CTickerPlantPortFolioInfo();
                            int nRetValue = 0;
                            // The portfolio object is filled through a ref argument. Its
                            // byte-array fields are turned into strings with trailing null
                            // characters removed before they are compared with list items.
                            nRetValue = m_objNSEDataInfo.GetNSEWDMSymbolforISINNo(strISINNo, ref objWDMPortFolio);
                            this.m_ComboBoxSymbol.Items.Clear();
                            // The issuer name selects the matching instrument. If that name is not
                            // in the list, IndexOf gives -1 and the selection is cleared.
                            this.m_ComboBoxInstrument.SelectedIndex = m_ComboBoxInstrument.Items.IndexOf(CCommonFunctions.RemoveTrailingNullChar(objWDMPortFolio.m_btIssuerName));
                            #region [08-Dec-2010] NSE Data Feed Enhancement
                            // The issuer-type fill runs before the series lookup, so IndexOf
                            // searches the series list as it stands after that call.
                            FillIssuerType(CCommonFunctions.RemoveTrailingNullChar(objWDMPortFolio.m_btIssuerName));
                            m_ComboBoxGroupSeries.SelectedIndex = m_ComboBoxGroupSeries.Items.IndexOf(CCommonFunctions.RemoveTrailingNullChar(objWDMPortFolio.m_btIssuerDescription));
                            #endregion
                            // When SymbolSearch fails, the failure is logged and the case ends
                            // early. Both the symbol text and the flags are then left as they
                            // were.
                            if (SymbolSearch("NSE", "WDM") == -1)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxGroupSeries_SelectedIndexChanged", "SymbolSearch() for NSE WDM Failed .", 1);
                                break;
                            }
                            // The symbol text is set only after SymbolSearch has refilled the
                            // symbol list.
                            m_ComboBoxSymbol.Text = CCommonFunctions.RemoveTrailingNullChar(objWDMPortFolio.m_btSymbolDetailInfo);
                            m_bIsFromSymbol = false;
                            m_bIsFromISIN = false;
                            break;
                            #endregion
                        case "DEBT":
                            #region CASE DEBT
                            // These three checks run in order, and each one clears the flags that
                            // follow it, including m_bIsFromISIN. For example, with both the
                            // instrument-type and symbol flags set, the first block clears the
                            // instrument, symbol and ISIN flags, and the later blocks do nothing.
                            if (m_bIsFromInstrumentType)
                            {
                                m_bIsFromInstrument = false;
                                m_bIsFromSymbol = false;
                                m_bIsFromISIN = false;
                            }
                            if (m_bIsFromInstrument)
                            {
                                m_bIsFromInstrumentType = false;
                                m_bIsFromSymbol = false;
                                m_bIsFromISIN = false;
                            }
                            if (m_bIsFromSymbol)
                            {
                                m_bIsFromInstrumentType = false;
                                m_bIsFromInstrument = false;
                                m_bIsFromISIN = false;
                            }
                            // The ISIN path is taken only when none of the instrument-type,
                            // instrument or symbol flags was set and the ISIN box has text.
                            if (m_bIsFromISIN && m_ComboBoxISINNo.Text != "")
                            {
                                // The symbol list is reset to just the placeholder and the
                                // instrument list is emptied, before SymbolSearch refills them for
                                // NSE DEBT.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Text = "";
                                if (SymbolSearch("NSE", "DEBT") == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxGroupSeries_SelectedIndexChanged", "SymbolSearch() for NSE WDM Failed .", 1);
                                }
                                break;
                            }
                            // If the ISIN path was not taken, only the ISIN flag is cleared here.
                            m_bIsFromISIN = false;
                            break;
                            #endregion
                        default:
                            break;
                    }
                    break;
                #endregion
                case "CCIL":
                    // CCIL hides the series box, and WDM shows it again. This case also ignores
                    // m_bIsFromSymbol.
                    m_ComboBoxGroupSeries.Visible = false;
                    #region CCIL EXCHANGE
                    CTickerPlantPortFolioInfo objPortFolio = new CTickerPlantPortFolioInfo();
                    ArrayList lstSymbol = new ArrayList();
                    // FillPortFolioForCCIL fills the portfolio object, which is then passed to the
                    // symbol-list query.
                    FillPortFolioForCCIL(objPortFolio);
                    int nRetVal = -1;
                    nRetVal = m_objCCILDataInfo.GetCCILRBINDSOMSymbolList(objPortFolio, ref lstSymbol);

                    // The placeholder is always added at index 0, so selecting index 0 is valid
                    // even when the query returns no symbols.
                    m_ComboBoxSymbol.Items.Clear();
                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                    m_ComboBoxSymbol.Items.AddRange(lstSymbol.ToArray());
                    m_ComboBoxSymbol.SelectedIndex = 0;
                    m_bIsFromSymbol = false;
                    m_bIsFromISIN = false;
                    break;
                #endregion
                case "MCX-SX":
                    #region MCXSE
                    ArrayList lstMCXSEDebntSymbol = new ArrayList();
                    // The series is read before the series handler is called below, and this
                    // captured value is what the ISIN lookup receives.
                    string strMCXSEDebtSeries = m_ComboBoxGroupSeries.Text;
                    #region [19-Aug-2010] MCXSE ISIN anamoly Change
                    if (m_bIsFromSymbol)
                    {
                        m_bIsFromISIN = false;
                        m_bIsFromSymbol = false;
                        return;
                    }
                    if (strISINNo == " -SELECT- ")
                    {
                        this.m_ComboBoxSymbol.SelectedIndex = 0;
                        return;
                    }
                    // The series handler is called directly with a null sender and null event
                    // args, so that handler must not depend on either of them.
                    m_ComboBoxGroupSeries_SelectedIndexChanged(null, null);
                    #endregion

                    if (m_objMCXSEDataInfo.GetMCXSEDEBTSymbolForISIN(strISINNo, strMCXSEDebtSeries, ref lstMCXSEDebntSymbol) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetNSEEQSymbolForISIN()", "GetNSEEQSymbolForISIN() failed", 1);
                    }
                    // The first symbol found for the ISIN is selected. If it is not in the list,
                    // IndexOf gives -1 and the selection is cleared. When no symbols are found,
                    // the first item is selected.
                    if (lstMCXSEDebntSymbol.Count > 0)
                        m_ComboBoxSymbol.SelectedIndex = m_ComboBoxSymbol.Items.IndexOf(lstMCXSEDebntSymbol[0]);
                    else
                        m_ComboBoxSymbol.SelectedIndex = 0;
                    // Only the ISIN flag is cleared here, because the symbol flag is already known
                    // to be false.
                    m_bIsFromISIN = false;
                    break;
                #endregion
                #region FIMMDA ADDED ON 24thMAY2013
                case "FIMMDA":
                    #region FIMMDA
                    // A symbol-driven change clears only the ISIN flag and leaves m_bIsFromSymbol
                    // as it is.
                    if (m_bIsFromSymbol)
                    {
                        m_bIsFromISIN = false;
                        return;
                    }
                    // The symbol list is reset to just the placeholder, both for a real ISIN and
                    // for the placeholder.
                    m_ComboBoxSymbol.Items.Clear();
                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                    if (strISINNo != " -SELECT- ")
                    {
                        ArrayList lstFIMMDABechmarkScripInfo = new ArrayList();
                        m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexAndSymbol(strISINNo, ref lstFIMMDABechmarkScripInfo);
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Add(" -SELECT- ");
                        // Index names are added only when they are not already in the list. So if
                        // two benchmark entries share an index name, that name appears once.
                        foreach (TickerPlant_Common.CTickerPlantPortFolioInfo objFIMMDABechmarkInfo in lstFIMMDABechmarkScripInfo)
                        {
                            string strIndexName = CCommonFunctions.RemoveTrailingNullChar(objFIMMDABechmarkInfo.m_btIndexName);
                            if (!m_ComboBoxInstrument.Items.Contains(strIndexName))
                                m_ComboBoxInstrument.Items.Add(strIndexName);
                        }
                        // Both boxes are set to their placeholder at index 0. In this branch the
                        // ISIN flag stays set.
                        m_ComboBoxInstrument.SelectedIndex = 0;
                        m_ComboBoxSymbol.SelectedIndex = 0;
                    }
                    else
                    {
                        // For the placeholder ISIN, the full list of index names is restored by
                        // FillIndexNames, and the ISIN flag is cleared.
                        FillIndexNames();
                        m_ComboBoxSymbol.SelectedIndex = 0;
                        m_bIsFromISIN = false;
                    }
                    #endregion
                    break;
                
                #endregion
                #region FBIL ADDED ON 26thJUN2014
                case "FBIL":
                    #region FBIL
                    // A symbol-driven change clears only the ISIN flag and leaves m_bIsFromSymbol
                    // as it is.
                    if (m_bIsFromSymbol)
                    {
                        m_bIsFromISIN = false;
                        return;
                    }
                    // This mirrors the FIMMDA case, but uses the FBIL data object, and the
                    // placeholder path restores names through FillFBILIndexNames.
                    m_ComboBoxSymbol.Items.Clear();
                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                    if (strISINNo != " -SELECT- ")
                    {
                        ArrayList lstFBILBechmarkScripInfo = new ArrayList();
                        m_objFBILDataInfo.GetFBILBenchmarkIndexAndSymbol(strISINNo, ref lstFBILBechmarkScripInfo);
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Add(" -SELECT- ");
                        // Index names are added only when they are not already in the list, so a
                        // name repeated across benchmark entries appears once.
                        foreach (TickerPlant_Common.CTickerPlantPortFolioInfo objFBILBechmarkInfo in lstFBILBechmarkScripInfo)
                        {
                            string strIndexName = CCommonFunctions.RemoveTrailingNullChar(objFBILBechmarkInfo.m_btIndexName);
                            if (!m_ComboBoxInstrument.Items.Contains(strIndexName))
                                m_ComboBoxInstrument.Items.Add(strIndexName);
                        }
                        // Both boxes are set to their placeholder at index 0. In this branch the
                        // ISIN flag stays set.
                        m_ComboBoxInstrument.SelectedIndex = 0;
                        m_ComboBoxSymbol.SelectedIndex = 0;
                    }
                    else
                    {
                        // For the placeholder ISIN, the FBIL index names are restored, the symbol
                        // goes back to its placeholder and the ISIN flag is cleared.
                        FillFBILIndexNames();
                        m_ComboBoxSymbol.SelectedIndex = 0;
                        m_bIsFromISIN = false;
                    }
                    #endregion
                    break;

                #endregion
                // Exchanges not handled above make no box changes, and m_bIsFromISIN stays set
                // from the start of the handler.
                default:
                    break;
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
