/*
 * Fills combo boxes on the terminal form, some with fixed choices and some with ISIN lists
 * gathered per exchange. FillISIN reads the selected exchange and instrument type and checks the
 * user's privilege bit for that section. If allowed, it fetches ISIN lists from that exchange's
 * data info object and loads them into one of two ISIN combo boxes without duplicates: Mutual Fund
 * ISINs go to m_ComboBoxISINNumber and all others to m_ComboBoxISINNo. NSE lists are cached across
 * calls in m_objHashNSEISIN, keyed by instrument type, and the m_bIsFrom flags decide when the
 * DEBT and CORP BOND entries are rebuilt.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using System.Collections;
using System.Collections.Generic;

namespace BriroDor
{ 
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Clears before adding, so repeated calls leave exactly these four entries. The entries go
        /// into m_ComboBoxOptionType.
        /// </summary>
        private void FillBookIndicator()
        {
            m_ComboBoxOptionType.Items.Clear();
            m_ComboBoxOptionType.Items.Add("REGULAR");
            m_ComboBoxOptionType.Items.Add("ODDLOT");
            m_ComboBoxOptionType.Items.Add("WI REGULAR");
            m_ComboBoxOptionType.Items.Add("WI ODDLOT");
        }

        /// <summary>
        /// Clears and refills m_ComboBoxGroupSeries with three fixed codes, so calling it again
        /// does not duplicate them.
        /// </summary>
        private void FillInstrumentForCROMS()
        {
            m_ComboBoxGroupSeries.Items.Clear();
            m_ComboBoxGroupSeries.Items.Add("SG");
            m_ComboBoxGroupSeries.Items.Add("CG");
            m_ComboBoxGroupSeries.Items.Add("TB");
        }

        //to find isin no from the constituent list exchange,symbol
        private void FillISIN()
        {
            // Both ISIN boxes are emptied and given the " -SELECT- " placeholder at index 0, so
            // every ISIN added below follows the placeholder. An exchange with no match or no
            // privilege leaves only the placeholder.
            m_ComboBoxISINNo.Items.Clear();
            m_ComboBoxISINNumber.Items.Clear();
            m_ComboBoxISINNo.Items.Insert(0, " -SELECT- ");
            m_ComboBoxISINNumber.Items.Insert(0, " -SELECT- ");
            // alisin and alisinmf hold whole lists as elements, one ArrayList per source, not
            // single ISINs. The loops at the end walk each inner list and treat its items as
            // strings.
            System.Collections.ArrayList alisin = new System.Collections.ArrayList();
            System.Collections.ArrayList alisinmf = new System.Collections.ArrayList();
            string strExchangeText = m_ComboBoxExchange.Text;
            string strInstrText = m_ComboBoxInstrumentType.Text;
            string strSymbol="";
            switch (strExchangeText)
            {
                case "CCIL":
                    // IsUserPrivilegesAllowed returning 1 means allowed. Any other value skips the
                    // fetch, so nothing is added for this exchange.
                    if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)(TickerPlant_Common.EBitPosition.CCIL_T_BILLS_RBI_SOMINDA - 1), (int)TickerPlant_Common.ESectionPosition.CCIL))
                    {
                        System.Collections.ArrayList alccilisin = new System.Collections.ArrayList();
                        m_objCCILDataInfo.GetCCILRBINDSOMISINNo(ref alccilisin);
                        alisin.Add(alccilisin);
                    }
                    break;
                case "FIMMDA":
                    if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Common.EBitPosition.FIMMDA_BENCHMARK, (int)TickerPlant_Common.ESectionPosition.FIMMDA))
                    {
                        System.Collections.ArrayList alfimmdaisin = new System.Collections.ArrayList();
                        m_objFIMMDADataInfo.GetFIMMDABenchmarkISIN(ref alfimmdaisin);
                        alisin.Add(alfimmdaisin);
                    }
                    break;
                case "BSE":
                    if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)(TickerPlant_Common.EBitPosition.BSE_CASH_EQUITY - 1), (int)TickerPlant_Common.ESectionPosition.BSE))
                    {
                        System.Collections.ArrayList albseisin = new System.Collections.ArrayList();
                        m_objBSEDataInfo.GetBSEEQISIN(ref albseisin);
                        alisin.Add(albseisin);
                    }
                    break;
                // Mutual Fund results go into alisinmf rather than alisin, so they end up only in
                // m_ComboBoxISINNumber.
                case "Mutual Fund":
                    if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)(TickerPlant_Common.EBitPosition.MUTUALFUND - 1), (int)TickerPlant_Common.ESectionPosition.MUTUALFUND))
                    {
                        System.Collections.ArrayList almfisin1 = new System.Collections.ArrayList();
                        m_objMutualFundDataInfo.GetMutualFundISIN(ref almfisin1);
                        alisinmf.Add(almfisin1);
                    }
                    break;
                case "MCX-SX":
                    if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)(TickerPlant_Common.EBitPosition.MCX_SX_DEBT - 1), (int)TickerPlant_Common.ESectionPosition.MCX_SX))
                    {
                        System.Collections.ArrayList almcxsketisin = new System.Collections.ArrayList();
                        m_objMCXSEDataInfo.GetMCXSEDEBTISIN(ref almcxsketisin);
                        alisin.Add(almcxsketisin);
                        // The list is sorted after it was added to alisin. alisin holds a
                        // reference to the same ArrayList, so the sort still sets the order in
                        // which these ISINs reach the combo box.
                        almcxsketisin.Sort();
                    }
                    break;
                case "NSE":
                    // NSE lists depend on the instrument type selection. A type not listed below
                    // adds nothing.
                    switch (strInstrText)
                    {
                        case "EQUITY":
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)(TickerPlant_Common.EBitPosition.NSE_EQ_FUT_OPT - 1), (int)TickerPlant_Common.ESectionPosition.NSE))
                            {
                                System.Collections.ArrayList alnseisineq = new System.Collections.ArrayList();
                                // The first request for a type fetches its ISINs and stores them
                                // under the type name. Later calls reuse the stored list without
                                // refetching, and the new empty list made above is then unused.
                                // EQUITY, DEBENTURES, WARRANTS, PREFERENCE and WDM follow this
                                // pattern.
                                if (!m_objHashNSEISIN.ContainsKey("EQUITY"))
                                {
                                    m_objNSEDataInfo.GetNSEEquityISIN(ref alnseisineq);
                                    m_objHashNSEISIN.Add("EQUITY", alnseisineq);
                                }
                                alisin.Add(m_objHashNSEISIN["EQUITY"]);
                            }
                            break;
                        case "DEBENTURES":
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)(TickerPlant_Common.EBitPosition.NSE_EQ_FUT_OPT - 1), (int)TickerPlant_Common.ESectionPosition.NSE))
                            {
                                System.Collections.ArrayList alnseisindeb = new System.Collections.ArrayList();
                                if (!m_objHashNSEISIN.ContainsKey("DEBENTURES"))
                                {
                                    m_objNSEDataInfo.GetNSEDebenturesISIN(ref alnseisindeb);
                                    m_objHashNSEISIN.Add("DEBENTURES", alnseisindeb);
                                }
                                alisin.Add(m_objHashNSEISIN["DEBENTURES"]);
                            }
                            break;
                        case "WARRANTS":
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)(TickerPlant_Common.EBitPosition.NSE_EQ_FUT_OPT - 1), (int)TickerPlant_Common.ESectionPosition.NSE))
                            {
                                System.Collections.ArrayList alnseisinwar = new System.Collections.ArrayList();
                                if (!m_objHashNSEISIN.ContainsKey("WARRANTS"))
                                {
                                    m_objNSEDataInfo.GetNSEWarrantsISIN(ref alnseisinwar);
                                    m_objHashNSEISIN.Add("WARRANTS", alnseisinwar);
                                }
                                alisin.Add(m_objHashNSEISIN["WARRANTS"]);
                            }
                            break;
                        case "PREFERENCE":
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)(TickerPlant_Common.EBitPosition.NSE_EQ_FUT_OPT - 1), (int)TickerPlant_Common.ESectionPosition.NSE))
                            {
                                System.Collections.ArrayList alnseisinpref = new System.Collections.ArrayList();
                                if (!m_objHashNSEISIN.ContainsKey("PREFERENCE"))
                                {
                                    m_objNSEDataInfo.GetNSEPreferenceISIN(ref alnseisinpref);
                                    m_objHashNSEISIN.Add("PREFERENCE", alnseisinpref);
                                }
                                alisin.Add(m_objHashNSEISIN["PREFERENCE"]);
                            }
                            break;
                        case "WDM":
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)(TickerPlant_Common.EBitPosition.NSE_CASH_DEBT - 1), (int)TickerPlant_Common.ESectionPosition.NSE))
                            {
                                System.Collections.ArrayList alnseisinwdm = new System.Collections.ArrayList();
                                if (!m_objHashNSEISIN.ContainsKey("WDM"))
                                {
                                    m_objNSEDataInfo.GetNSEWDMISINNo(ref alnseisinwdm);
                                    m_objHashNSEISIN.Add("WDM", alnseisinwdm);
                                }
                                alisin.Add(m_objHashNSEISIN["WDM"]);
                            }
                            break;
                        case "DEBT":
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Common.EBitPosition.NSE_CASH_DEBT, (int)TickerPlant_Common.ESectionPosition.NSE))
                            {
                                System.Collections.ArrayList alnseisindebt = new System.Collections.ArrayList();

                                // DEBT results depend on the chosen instrument and symbol. So when
                                // this call was triggered from the instrument, symbol or
                                // instrument type flags, the cached list is dropped to force a
                                // rebuild with the current filter.
                                if (m_objHashNSEISIN.ContainsKey("DEBT"))
                                {
                                    if (m_bIsFromInstrument || m_bIsFromSymbol || m_bIsFromInstrumentType)
                                    {
                                        m_objHashNSEISIN.Remove("DEBT");
                                    }
                                }
                                // When triggered from the ISIN flag and the ISIN box text equals
                                // the placeholder, the cached list is also dropped, so it is
                                // rebuilt from the current instrument and symbol.
                                if (m_objHashNSEISIN.ContainsKey("DEBT") && m_bIsFromISIN)
                                {
                                    if (m_ComboBoxISINNo.Text == " -SELECT- ")
                                    {
                                        m_objHashNSEISIN.Remove("DEBT");
                                    }
                                }
                                if (!m_objHashNSEISIN.ContainsKey("DEBT"))
                                {
                                    // strInstrText is reused here for the instrument box text; the
                                    // outer switch has already used the instrument type. Empty
                                    // values and placeholders become "ALL". For example, an
                                    // instrument of "" and a symbol of " -SELECT- " query with
                                    // ("ALL", "ALL").
                                    strInstrText = m_ComboBoxInstrument.Text;
                                    string strSymbolText = m_ComboBoxSymbol.Text;

                                    if (strInstrText == "" || strInstrText == "ALL")
                                        strInstrText = "ALL";
                                    if (strSymbolText == "" || strSymbolText == " -SELECT- ")
                                        strSymbolText = "ALL";

                                    // A return of -1 is logged, but the list is still cached
                                    // below, possibly empty. That result is reused by later calls
                                    // until one of the flags above drops it.
                                    if (-1 == m_objNSEDataInfo.GetNSEDEBTISINForSymbol(strInstrText, strSymbolText, ref alnseisindebt))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "SymbolData() failed", (int)ECErrorLogType.FUNCTIONAL_ERROR);
                                    }
                                    m_objHashNSEISIN.Add("DEBT", alnseisindebt);
                                }
                                alisin.Add(m_objHashNSEISIN["DEBT"]);
                            }
                            break;
                        // Same cache and rebuild rules as DEBT, under the key "CORP BOND", fetched
                        // with GetNSECORPBONDBCASTISINForSymbol.
                        case "CORP BOND":
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Common.EBitPosition.NSE_CASH_DEBT, (int)TickerPlant_Common.ESectionPosition.NSE))
                            {
                                System.Collections.ArrayList alnseisincorpbond = new System.Collections.ArrayList();

                                if (m_objHashNSEISIN.ContainsKey("CORP BOND"))
                                {
                                    if (m_bIsFromInstrument || m_bIsFromSymbol || m_bIsFromInstrumentType)
                                    {
                                        m_objHashNSEISIN.Remove("CORP BOND");
                                    }
                                }
                                if (m_objHashNSEISIN.ContainsKey("CORP BOND") && m_bIsFromISIN)
                                {
                                    if (m_ComboBoxISINNo.Text == " -SELECT- ")
                                    {
                                        m_objHashNSEISIN.Remove("CORP BOND");
                                    }
                                }
                                if (!m_objHashNSEISIN.ContainsKey("CORP BOND"))
                                {
                                    strInstrText = m_ComboBoxInstrument.Text;
                                    string strSymbolText = m_ComboBoxSymbol.Text;

                                    if (strInstrText == "" || strInstrText == "ALL")
                                        strInstrText = "ALL";
                                    if (strSymbolText == "" || strSymbolText == " -SELECT- ")
                                        strSymbolText = "ALL";

                                    if (-1 == m_objNSEDataInfo.GetNSECORPBONDBCASTISINForSymbol(strInstrText, strSymbolText, ref alnseisincorpbond))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "SymbolData() failed", (int)ECErrorLogType.FUNCTIONAL_ERROR);
                                    }
                                    m_objHashNSEISIN.Add("CORP BOND", alnseisincorpbond);
                                }
                                alisin.Add(m_objHashNSEISIN["CORP BOND"]);

                            }
                            break;
                    }
                    break;
                default:
                    break;
            }
            // Flattens each source list into m_ComboBoxISINNo in its stored order. Empty strings
            // and ISINs already present are skipped, so an ISIN repeated within or across lists
            // appears only once after the placeholder.
            foreach (System.Collections.ArrayList altext in alisin)
            {
                foreach (string stralltext in altext)
                {
                    if (!m_ComboBoxISINNo.Items.Contains(stralltext))
                    {
                        if (stralltext != "")
                        {
                            m_ComboBoxISINNo.Items.Add(stralltext);
                        }
                    }
                }
            }
            // Same flattening for the Mutual Fund lists, into m_ComboBoxISINNumber, skipping empty
            // strings and duplicates.
            foreach (System.Collections.ArrayList altext in alisinmf)
            {
                foreach (string stralltext in altext)
                {
                    if (!m_ComboBoxISINNumber.Items.Contains(stralltext))
                    {
                        if (stralltext != "")
                        {
                            m_ComboBoxISINNumber.Items.Add(stralltext);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears and refills m_ComboBoxSessionIndicator with the two fixed values "P" and "Y", so
        /// repeated calls leave exactly two entries.
        /// </summary>
        private void FillSymbolType()
        {
            m_ComboBoxSessionIndicator.Items.Clear();
            m_ComboBoxSessionIndicator.Items.Add("P");
            m_ComboBoxSessionIndicator.Items.Add("Y");
        }     
    }
}
