/*
 * Drives the cascading instrument selectors of the quick-watch form. When the session indicator or
 * currency combo changes, the handlers read the exchange, instrument type, instrument, option type
 * and symbol combos and ask the matching per-exchange data object for symbol lists, LME expiry
 * dates or LME unique-info strings. Each symbol fetch that tests for -1 stops on failure before
 * touching the symbol combo, so the earlier list stays visible; on success the combo is cleared
 * and refilled with " -SELECT- " appended. FillUniqueInfoForPipe fills the unique-info combo and
 * m_objLMEUniqueInfoHash in one pass, so both hold the same trimmed text for each scrip.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_CCIL;
using TickerPlant_Common;

using System.Configuration.Install;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Microsoft.Win32;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Rebuilds the LME unique-info combo and m_objLMEUniqueInfoHash from the scrips that
        /// m_objLMEDataInfo returns for the given portfolio. For each scrip it takes the
        /// symbol-detail text and cuts out the symbol, instrument name, session indicator and
        /// currency name, so only the leftover distinguishing part is shown. The same trimmed text
        /// is the hash value keyed by the scrip's exchange symbol. All four string parameters must
        /// be non-null, because each is trimmed before use.
        /// </summary>
        public void FillUniqueInfoForPipe(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,string f_strInstrumentName, string f_strSessionindicator, string f_strInstrumentType,string f_strSymbol,string f_strCurrencyName)
        {
            // Both the combo and the hash are reset before the fetch, so a failed fetch leaves
            // them empty rather than showing the previous selection's entries.
            m_ComboBoxLMEUniqueInfo.Items.Clear();
            // A new Hashtable replaces the old one, so any reader of m_objLMEUniqueInfoHash sees
            // only the entries from this call.
            m_objLMEUniqueInfoHash = new System.Collections.Hashtable();
            System.Collections.ArrayList objLMEInfoArray = new System.Collections.ArrayList();
            System.Collections.ArrayList m_objName = new System.Collections.ArrayList();
            // A -1 result from GetLMEUniqueInfo means no usable data; the method returns with the
            // combo and the hash left empty.
            if (-1 == m_objLMEDataInfo.GetLMEUniqueInfo(f_objTickerPlantPortFolioInfo, objLMEInfoArray))
            {
                return;
            }
            CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            // Walks the returned scrips in order; that order is the order of items in the combo
            // once AddRange runs.
            for (int i = 0; i < objLMEInfoArray.Count; i++)
            {
                // Every element of the list must be a CTickerPlantLMEScripInfo, otherwise the cast
                // throws InvalidCastException and the loop stops with the hash partly filled.
                TickerPlant_LME.CTickerPlantLMEScripInfo objLMEInfo = (TickerPlant_LME.CTickerPlantLMEScripInfo)objLMEInfoArray[i];
                // The raw detail string with trailing null characters stripped, so the Replace
                // calls below work on the visible text only.
                string strLMEInfo = CCommonFunctions.RemoveTrailingNullChar(objLMEInfo.m_objScripDetail.m_btSymbolDetailInfo);
                string strInstrumentName = f_strInstrumentName;
                string strSessionindicator = f_strSessionindicator;
                string strSymbol = f_strSymbol;
                string strCurrencyName = f_strCurrencyName;

                // String.Replace throws on an empty search value, so blank or whitespace-only
                // parts are skipped. Every occurrence is removed, in the fixed order symbol,
                // instrument, session, currency, even inside longer words. For example, with
                // detail "AL FWD OFFICIAL USD", symbol "AL" and currency "USD", removing "AL"
                // first gives " FWD OFFICI USD", and then "USD" goes, leaving "FWD OFFICI" after
                // trimming.
                if (strSymbol.Trim() != "")
                    strLMEInfo = (strLMEInfo).Replace(strSymbol, "");
                if (strInstrumentName.Trim() != "")
                    strLMEInfo = (strLMEInfo).Replace(strInstrumentName, "");
                if (strSessionindicator.Trim() != "")
                    strLMEInfo = (strLMEInfo).Replace(strSessionindicator, "");
                if (strCurrencyName.Trim() != "")
                    strLMEInfo = (strLMEInfo).Replace(strCurrencyName, "");
                // The text is trimmed, so spaces left where parts were removed do not show in the
                // combo.
                m_objName.Add((object)strLMEInfo.Trim());
                // Hashtable.Add throws ArgumentException if the same key is already present. Two
                // scrips with an equal exchange-symbol key would therefore abort the loop with the
                // combo still unfilled. The value is the same trimmed string shown in the combo,
                // so it can be matched back to its exchange symbol.
                m_objLMEUniqueInfoHash.Add((object)objLMEInfo.m_objScripDetail.m_btExchangeSymbol, (object)strLMEInfo.Trim());
            }
            // The combo is filled once, after the loop, so it is only populated when every scrip
            // was added to the hash without an exception.
            m_ComboBoxLMEUniqueInfo.Items.AddRange(m_objName.ToArray());
        }
        /// <summary>
        /// Handles a new session-indicator choice by refilling the dependent combos for the
        /// selected exchange. For most exchanges it replaces the symbol list through the exchange's
        /// data object and resets the unique-info and expiry combos. For LME it fills expiry dates
        /// or unique info for the chosen symbol. An exchange name that matches no case only clears
        /// the strike-price box.
        /// </summary>
        private void m_ComboBoxSessionIndicator_SelectedIndexChanged(object sender, EventArgs e)
        {
            ArrayList objSymbolArray = new ArrayList();
            // The current texts of the selector combos are read once at the start; the LME, CCIL
            // and DCE branches read some of them again from the combos.
            string strExchangeName = m_ComboBoxExchange.Text;
            string strInstrumentType = m_ComboBoxInstrumentType.Text;
            string strOptionType = m_ComboBoxOptionType.Text;
            string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
            // A blank or "N/A" option type becomes "XX" before it is passed to the NYMEX and COMEX
            // symbol lookups. The DCE branch reads the combo again and does not use this value.
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }
            ArrayList objStrikePriceArray = new ArrayList();
            // The strike-price box is cleared on every session change, before any exchange check,
            // so it is emptied even when no branch below matches.
            m_TextBoxStrikePrice.Clear();
            // Only the exchange names listed as cases do any work; the match is exact and
            // case-sensitive, so any other text skips the whole switch.
            switch (strExchangeName)
            {
                case "NYMEX":
                    {
                        switch (strInstrumentType)
                        {
                            // For NYMEX only the "F&O" instrument type is handled; other types
                            // leave all combos unchanged.
                            case "F&O":
                                string strSessionIn = m_ComboBoxSessionIndicator.Text;
                                string InstrName = m_ComboBoxInstrument.Text;
                                int nSessionIndicator = 0;
                                // "RTH" maps to session code 1 and any other text, including an
                                // empty combo, maps to 2.
                                if (strSessionIn == "RTH")
                                {
                                    nSessionIndicator = 1;
                                }
                                else
                                {
                                    nSessionIndicator = 2;
                                }
                                ArrayList objNYMEXSymbolList = new ArrayList();
                                // On -1 the failure is logged and the handler returns before the
                                // symbol combo is cleared, so the previous symbols stay.
                                if (-1==m_objNYMEXDataInfo.GetNYMEXFAOSymbol(InstrName, strOptionType, nSessionIndicator, ref objNYMEXSymbolList))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNYMEXFAOSymbol() Failed .", 1);
                                    return;
                                }
                                // The list is cleared, refilled, and " -SELECT- " is appended at
                                // the end. SelectedIndex 0 then picks the first returned symbol;
                                // with symbols {A, B} the items are A, B, " -SELECT- " and A is
                                // chosen. An empty list leaves " -SELECT- " selected. Setting
                                // SelectedIndex raises the combo's SelectedIndexChanged event when
                                // the index changes.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objNYMEXSymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // The expiry combo is not cleared in this branch, so "N/A" is
                                // added after whatever it already holds, and index 0 selects its
                                // first item.
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                break;
                        }

                        break;
                    }

                case "COMEX":
                    {
                        switch (strInstrumentType)
                        {
                            // COMEX follows the NYMEX steps with its own data object: the same
                            // "RTH" to 1, else 2 mapping, the same "XX" option default, and the
                            // same log-and-return on -1.
                            case "F&O":
                                string strSessionOut = m_ComboBoxSessionIndicator.Text;
                                int SessionIndicator = 0;
                                string InstrumentName = m_ComboBoxInstrument.Text;

                                // "RTH" gives 1 and any other session text gives 2.
                                if (strSessionOut == "RTH")
                                {
                                    SessionIndicator = 1;
                                }
                                else
                                {
                                    SessionIndicator = 2;
                                }
                                ArrayList objCOMEXSymbolList = new ArrayList();
                                // On -1 the handler logs and returns with the symbol combo
                                // untouched.
                                if (-1==m_objCOMEXDataInfo.GetCOMEXFAOSymbol(InstrumentName, strOptionType, SessionIndicator, ref objCOMEXSymbolList))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCOMEXFAOSymbol() Failed .", 1);
                                    return;
                                }
                                // The symbol combo is refilled with " -SELECT- " last, and index 0
                                // selects the first returned symbol when there is one.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objCOMEXSymbolList.ToArray());

                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // As in the NYMEX branch, "N/A" is appended to the expiry combo
                                // without a clear.
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;

                                break;
                        }

                        break;
                    }

                case "LME":
                    {
                        // LME depends on a chosen symbol. Without one, only the expiry and
                        // unique-info combos are reset. With one, the next step depends on the
                        // instrument: OPTION and TAPO load expiry dates, and the six forward-style
                        // instruments load unique info.
                        string strInstrument = m_ComboBoxInstrument.Text;
                        string strSessionIndicator1 = m_ComboBoxSessionIndicator.Text;

                        // If LME --
                        if ((m_ComboBoxSymbol.Text == "") || (m_ComboBoxSymbol.Text == " -SELECT- "))
                        {


                            // No symbol is chosen (empty text or the " -SELECT- " placeholder), so
                            // the expiry list is emptied and nothing is fetched.
                            m_ComboBoxExpiryDate.Items.Clear();

                            // The six forward-style instruments use the unique-info combo instead
                            // of expiry dates, so that combo is reset to a single "N/A" entry.
                            if (strInstrument == "FWD OFFICIAL" || strInstrument == "FWD OUTRIGHT" || strInstrument == "FWD UNOFFICIAL" || strInstrument == "WAREHOUSE" || strInstrument == "SPREAD 3M" || strInstrument == "SPREADS")
                            {
                                m_ComboBoxLMEUniqueInfo.Items.Clear();
                                // "N/A" is inserted at index 0 of the emptied list, so it becomes
                                // the only item and SelectedIndex 0 selects it.
                                m_ComboBoxLMEUniqueInfo.Items.Insert(0, "N/A");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex=0;
                                // SelectionLength 0 removes any highlighted text in the combo's
                                // edit area after the selection is set.
                                m_ComboBoxLMEUniqueInfo.SelectionLength=0;
                            }
                          
                            // Returns here so that no portfolio is built and no data call is made
                            // without a symbol.
                            return;
                        }
                        // A fresh portfolio object is filled from the current form selections and
                        // then passed to the LME lookups below.
                        CTickerPlantPortFolioInfo objTickerPlantPortFoliotoGetNextExpiry = new CTickerPlantPortFolioInfo();
                        ArrayList nextDateArraylist = new ArrayList();
                        // If the portfolio cannot be filled, FillPortFolioInfoForLME returns -1
                        // and the handler stops without changing the expiry or unique-info combos.
                        if (-1 == FillPortFolioInfoForLME(objTickerPlantPortFoliotoGetNextExpiry))
                        {
                            return;
                        }
                        // OPTION and TAPO are the instruments whose expiry dates are loaded; any
                        // instrument not named in either test gets no further work.
                        if (strInstrument == "OPTION" || strInstrument == "TAPO")
                        {
                            // On -1 the failure is logged and the expiry combo is left as it was.
                            if (-1 == m_objLMEDataInfo.GetExpiryDates(objTickerPlantPortFoliotoGetNextExpiry, ref nextDateArraylist, false))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "LME GetExpiryDates() failed", 1);
                                return;
                            }
                            // Passes the fetched dates to FillExpiryDate with the first argument
                            // 7.
                            FillExpiryDate(7, nextDateArraylist);
                        }
                        else if (strInstrument == "FWD OFFICIAL" || strInstrument == "FWD OUTRIGHT" || strInstrument == "FWD UNOFFICIAL" || strInstrument == "WAREHOUSE" || strInstrument == "SPREAD 3M" || strInstrument == "SPREADS")
                        {

                            // Forward-style instruments refill the unique-info combo from the
                            // filled portfolio through FillUniqueInfo.
                            FillUniqueInfo(objTickerPlantPortFoliotoGetNextExpiry);

                        }
                        break;
                    }

                case "CCIL":
                    {
                        // For CCIL, only the "NDSOM" instrument type with instruments "CG", "SG"
                        // or "TB" loads symbols; every other combination leaves the combos as they
                        // were.
                        if (m_ComboBoxInstrumentType.Text == "NDSOM")
                        {
                            string strInstrumentName = m_ComboBoxInstrument.Text;
                            if ((strInstrumentName == "CG") || (strInstrumentName == "SG") || (strInstrumentName == "TB"))
                            {
                                ArrayList objNDSOMSymbolList = new ArrayList();
                                CTickerPlantPortFolioInfo objPortFolio = new CTickerPlantPortFolioInfo();
                                FillPortFolioForCCIL(objPortFolio);
                                // The return value of this lookup is not tested, so the combo is
                                // refilled with whatever the list holds after the call, possibly
                                // nothing.
                                m_objCCILDataInfo.GetCCILRBINDSOMSymbolList(objPortFolio, ref objNDSOMSymbolList);
                                m_ComboBoxSymbol.Items.Clear();
                                // Unlike the other branches, " -SELECT- " goes first and no
                                // SelectedIndex is set, so the combo's selection is left to the
                                // control.
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.Items.AddRange(objNDSOMSymbolList.ToArray());
                               String strOption = m_ComboBoxInstrumentType.Text;
                                if (strOption == "NDSOM")
                                {

                                    objPortFolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                                
                                }

                            }
                        }

                        break;
                    }

                case "SGX":
                    {
                        // The SGX branch does not read the instrument-type combo; the fixed value
                        // "F&O" means the F&O case always runs for SGX.
                        string strInstrumentType1 = "F&O";
                        switch (strInstrumentType1)
                        {
                            case "F&O":
                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo = new CTickerPlantPortFolioInfo();
                                FillPortFolioForSGX(objTickerPlantPortFolioInfo);
                                ArrayList objSGXSymbolList = new ArrayList();
                                ArrayList objSGXStrikePriceList = new ArrayList();
                                // On -1 the handler returns before the symbol and unique-info
                                // combos are changed.
                                if (-1==m_objSGXDataInfo.GetSGXFAOSymbol(objTickerPlantPortFolioInfo, ref objSGXSymbolList))
                                {
                                    return;
                                }
                                // Symbols are loaded with " -SELECT- " appended, and the first
                                // returned symbol is selected when the list is not empty.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objSGXSymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                
                                // The unique-info combo is reduced to one " -SELECT- " entry and
                                // selected, so no LME entries stay visible after switching to SGX.
                                m_ComboBoxLMEUniqueInfo.Items.Clear();
                                //To clear the UniqueInfo Combobox.Since SGX Dont have
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex=0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength=0;
                               
                                break;
                        }
                        break;
                    }

                case "ICE":
                    {
                        // ICE handles four instrument types, each with its own data-object call;
                        // all four then reset the unique-info and expiry combos in the same way.
                        // Any other type changes nothing.
                        string strInstrumentType3 = m_ComboBoxInstrumentType.Text;

                        switch (strInstrumentType3)
                        {
                            // "FXIDX-US" symbols come from GetICEFAOSymbol, using a portfolio
                            // filled by FillPortFolioForICE.
                            case "FXIDX-US":
                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo = new CTickerPlantPortFolioInfo();
                                FillPortFolioForICE(objTickerPlantPortFolioInfo);
                                ArrayList objICEFAOSymbolList = new ArrayList();
                                if (-1 == m_objICEDataInfo.GetICEFAOSymbol(objTickerPlantPortFolioInfo, ref objICEFAOSymbolList))
                                {
                                    return;
                                }
                                // The symbol list is refilled only after the fetch succeeds, with
                                // " -SELECT- " last and index 0 chosen.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objICEFAOSymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // Combo Exchange handles the ComboBoxInstrument
                                m_ComboBoxLMEUniqueInfo.Items.Clear();
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                // Here the expiry combo is cleared before "N/A" is added, so it
                                // ends with exactly one item and that item is selected.
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                // The symbol combo is set to 110 by 15 pixels after filling; the
                                // ICE, CME, Bursa Malaysia and LIFFE branches all apply this size.
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                                break;
                            // "COMDTY-US" uses GetICECommoditySymbol; the rest of the steps match
                            // the "FXIDX-US" case.
                            case "COMDTY-US":

                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo1 = new CTickerPlantPortFolioInfo();
                                FillPortFolioForICE(objTickerPlantPortFolioInfo1);
                                ArrayList objICEGetFAOSymbolList = new ArrayList();
                                // On -1 the handler returns and the previous symbol, unique-info
                                // and expiry entries stay.
                                if (-1 == m_objICEDataInfo.GetICECommoditySymbol(objTickerPlantPortFolioInfo1, ref objICEGetFAOSymbolList))
                                {
                                    return;
                                }
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objICEGetFAOSymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // Combo Exchange handles the ComboBoxInstrument
                                m_ComboBoxLMEUniqueInfo.Items.Clear();
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                                break;
                            // "FXIDX-EUR" uses GetICEEUROPEFAOSymbol and then resets the combos
                            // like the US cases.
                            case "FXIDX-EUR":
                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo2 = new CTickerPlantPortFolioInfo();
                                FillPortFolioForICE(objTickerPlantPortFolioInfo2);
                                ArrayList objICEFAOSymbolList1 = new ArrayList();
                                // A -1 result returns at once, before any combo is cleared.
                                if (-1 == m_objICEDataInfo.GetICEEUROPEFAOSymbol(objTickerPlantPortFolioInfo2, ref objICEFAOSymbolList1))
                                {
                                    return;
                                }
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objICEFAOSymbolList1.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // Combo Exchange handles the ComboBoxInstrument
                                m_ComboBoxLMEUniqueInfo.Items.Clear();
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                                break;
                            // "COMDTY-EUR" uses GetICEEUROPECommoditySymbol and then resets the
                            // combos like the other ICE cases.
                            case "COMDTY-EUR":

                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo3 = new CTickerPlantPortFolioInfo();
                                FillPortFolioForICE(objTickerPlantPortFolioInfo3);
                                ArrayList objICEGetFAOSymbolList1 = new ArrayList();
                                // On -1 the handler returns with all combos unchanged.
                                if (-1==m_objICEDataInfo.GetICEEUROPECommoditySymbol(objTickerPlantPortFolioInfo3, ref objICEGetFAOSymbolList1))
                                {
                                    return;
                                }
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objICEGetFAOSymbolList1.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // Combo Exchange handles the ComboBoxInstrument
                                m_ComboBoxLMEUniqueInfo.Items.Clear();

                                //To remove lME Unique Info
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                                break;

                        }
                        break;
                    }

                case "CBOT":
                    {
                        // CBOT handles "FX IDX" and "COMMODITY". It resets the combos like ICE but
                        // does not resize the symbol combo.
                        string strInstrumentType4 = m_ComboBoxInstrumentType.Text;

                        switch (strInstrumentType4)
                        {
                            case "FX IDX":
                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo = new CTickerPlantPortFolioInfo();
                                FillPortFolioForCBOT(objTickerPlantPortFolioInfo);
                                ArrayList objCBOTFXSymbolList = new ArrayList();
                                // "FX IDX" symbols come from GetCBOTFXIDXSymbol; on -1 the handler
                                // returns with all combos unchanged.
                                if (-1 == m_objCBOTDataInfo.GetCBOTFXIDXSymbol(objTickerPlantPortFolioInfo, ref objCBOTFXSymbolList))
                                {
                                    return;
                                }
                                // The symbol combo gets the returned list, " -SELECT- " last, and
                                // index 0 selected.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objCBOTFXSymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // Combo Exchange handles the ComboBoxInstrument
                                m_ComboBoxLMEUniqueInfo.Items.Clear();
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                // The expiry combo ends with a single "N/A" item, which is
                                // selected.
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;

                                break;
                            case "COMMODITY":

                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo1 = new CTickerPlantPortFolioInfo();
                                FillPortFolioForCBOT(objTickerPlantPortFolioInfo1);
                                ArrayList objCBOTGetFAOSymbolList = new ArrayList();
                                // "COMMODITY" uses GetCBOTCommoditySymbol; on -1 the handler
                                // returns before touching any combo.
                                if (-1 == m_objCBOTDataInfo.GetCBOTCommoditySymbol(objTickerPlantPortFolioInfo1, ref objCBOTGetFAOSymbolList))
                                {
                                    return;
                                }
                                // The refill and the unique-info and expiry resets below match the
                                // "FX IDX" case.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objCBOTGetFAOSymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // Combo Exchange handles the ComboBoxInstrument
                                m_ComboBoxLMEUniqueInfo.Items.Clear();

                                //To remove lME Unique Info
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;

                                break;

                        }
                        break;
                    }

                case "CME":
                    {
                        // CME handles "CUR-FAO" and "CUR-IRD", each with its own symbol lookup and
                        // the shared combo resets.
                        string strInstrumentType5 = m_ComboBoxInstrumentType.Text;

                        switch (strInstrumentType5)
                        {
                            case "CUR-FAO":
                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo = new CTickerPlantPortFolioInfo();
                                FillPortFolioForCME(objTickerPlantPortFolioInfo);
                                ArrayList objCMECURFAOSymbolList = new ArrayList();
                                // On -1 from GetCMECURFAOSymbol the handler returns and the
                                // earlier symbol list stays.
                                if (-1 == m_objCMEDataInfo.GetCMECURFAOSymbol(objTickerPlantPortFolioInfo, ref objCMECURFAOSymbolList))
                                {
                                    return;
                                }
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objCMECURFAOSymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // Combo Exchange handles the ComboBoxInstrument
                                m_ComboBoxLMEUniqueInfo.Items.Clear();
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                // The expiry combo is emptied and then given a single "N/A", which
                                // is selected.
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                                break;
                            case "CUR-IRD":

                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo1 = new CTickerPlantPortFolioInfo();
                                FillPortFolioForCME(objTickerPlantPortFolioInfo1);
                                ArrayList objCMECURIRDSymbolList = new ArrayList();
                                // "CUR-IRD" uses GetCMECURIRDSymbol; a -1 result ends the handler
                                // with no combo changed.
                                if (-1 == m_objCMEDataInfo.GetCMECURIRDSymbol(objTickerPlantPortFolioInfo1, ref objCMECURIRDSymbolList))
                                {
                                    return;
                                }
                                // The refill, combo resets and resize below match the "CUR-FAO"
                                // case.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objCMECURIRDSymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // Combo Exchange handles the ComboBoxInstrument
                                m_ComboBoxLMEUniqueInfo.Items.Clear();

                                //To remove lME Unique Info
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                                break;
                        }
                        break;
                    }

                case "BURSAMALAYSIA":
                    {
                        // Bursa Malaysia handles four instrument types. Each fills its portfolio
                        // with FillPortfolioForBURSAMALAYSIA and calls a matching lookup, then
                        // repeats the same combo resets and resize.
                        string strInstrumentType6 = m_ComboBoxInstrumentType.Text;

                        switch (strInstrumentType6)
                        {
                            case "COMMODITYFAO":
                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo = new CTickerPlantPortFolioInfo();
                                FillPortfolioForBURSAMALAYSIA(objTickerPlantPortFolioInfo);
                                ArrayList objBURSAMALAYSIACommodityFAOSymbolList = new ArrayList();
                                // "COMMODITYFAO": on -1 the handler returns before any combo is
                                // cleared.
                                if (-1==m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOSymbol(objTickerPlantPortFolioInfo, ref objBURSAMALAYSIACommodityFAOSymbolList))
                                {
                                    return;
                                }
                                // The symbol combo gets the returned list, " -SELECT- " last, and
                                // index 0 selected.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objBURSAMALAYSIACommodityFAOSymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // Combo Exchange handles the ComboBoxInstrument
                                m_ComboBoxLMEUniqueInfo.Items.Clear();
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                                break;
                            case "COMMODITYSPREAD":
                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo1 = new CTickerPlantPortFolioInfo();
                                FillPortfolioForBURSAMALAYSIA(objTickerPlantPortFolioInfo1);
                                ArrayList objBURSACommoditySPREADSymbolList = new ArrayList();
                                // "COMMODITYSPREAD" uses the spread lookup; a -1 result leaves
                                // every combo unchanged.
                                if (-1==m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADSymbol(objTickerPlantPortFolioInfo1, ref objBURSACommoditySPREADSymbolList))
                                {
                                    return;
                                }
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objBURSACommoditySPREADSymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // Combo Exchange handles the ComboBoxInstrument
                                m_ComboBoxLMEUniqueInfo.Items.Clear();

                                //To remove lME Unique Info
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                                break;
                            case "FINANCIALFAO":
                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo2 = new CTickerPlantPortFolioInfo();
                                FillPortfolioForBURSAMALAYSIA(objTickerPlantPortFolioInfo2);
                                ArrayList objBURSAFINANCIALFAOSymbolList = new ArrayList();
                                // "FINANCIALFAO" uses the financial F&O lookup with the same early
                                // return on -1.
                                if (-1==m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOSymbol(objTickerPlantPortFolioInfo2, ref objBURSAFINANCIALFAOSymbolList))
                                {
                                    return;
                                }
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objBURSAFINANCIALFAOSymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // Combo Exchange handles the ComboBoxInstrument
                                m_ComboBoxLMEUniqueInfo.Items.Clear();

                                //To remove lME Unique Info
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                                break;
                            case "FINANCIALSPREAD":
                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo3 = new CTickerPlantPortFolioInfo();
                                FillPortfolioForBURSAMALAYSIA(objTickerPlantPortFolioInfo3);
                                ArrayList objBURSAFINANCIALSPREADSymbolList = new ArrayList();
                                // "FINANCIALSPREAD" uses the financial spread lookup with the same
                                // early return on -1.
                                if (-1==m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADSymbol(objTickerPlantPortFolioInfo3, ref objBURSAFINANCIALSPREADSymbolList))
                                {
                                    return;
                                }
                                // The combo refill and resets below match the other Bursa Malaysia
                                // cases.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objBURSAFINANCIALSPREADSymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // Combo Exchange handles the ComboBoxInstrument
                                m_ComboBoxLMEUniqueInfo.Items.Clear();

                                //To remove lME Unique Info
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                                break;
                        }
                        break;
                    }

                case "LIFFE":
                    {
                        // LIFFE handles only "F&O"; the steps match the ICE cases, including the
                        // resize.
                        string strInstrumentType7 = m_ComboBoxInstrumentType.Text;
                        switch (strInstrumentType7)
                        {
                            case "F&O":
                                CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo = new CTickerPlantPortFolioInfo();
                                FillPortFolioForLIFFE(objTickerPlantPortFolioInfo);
                                ArrayList objLIFFESymbolList = new ArrayList();
                                // On -1 from GetLIFFEFAOSymbol the handler returns and the
                                // previous symbols stay.
                                if (-1==m_objLIFFEDataInfo.GetLIFFEFAOSymbol(objTickerPlantPortFolioInfo, ref objLIFFESymbolList))
                                {
                                    return;
                                }
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objLIFFESymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                
                                // Combo Exchange handles the ComboBoxInstrument
                                m_ComboBoxLMEUniqueInfo.Items.Clear();
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                // The expiry combo is emptied and left with one selected "N/A".
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                                break;
                        }
                        break;
                    }

                case "DCE":
                    {
                        // DCE "F&O" uses the same session mapping as NYMEX and COMEX, but calls
                        // m_objDCEDataInfo with the instrument name.
                        string strInstrumentType8 = m_ComboBoxInstrumentType.Text;

                        switch (strInstrumentType8)
                        {
                            case "F&O":
                           
                                string strSessionOut = m_ComboBoxSessionIndicator.Text;
                                // The option type is read again from the combo, so the "XX"
                                // substitution made at the top does not apply here; a blank or
                                // "N/A" option type is passed as typed.
                                strOptionType = m_ComboBoxOptionType.Text;
                                int SessionIndicator = 0;
                                string InstrumentName = m_ComboBoxInstrument.Text;
                                // "RTH" gives session 1 and any other text gives 2.
                                if (strSessionOut == "RTH")
                                {
                                    SessionIndicator = 1;
                                }
                                else
                                {
                                    SessionIndicator = 2;
                                }
                                ArrayList objDCESymbolList = new ArrayList();
                                // On -1 the failure is logged and the handler returns before the
                                // symbol combo is cleared.
                                if (-1==m_objDCEDataInfo.GetDCEFAOSymbol(InstrumentName, strOptionType, SessionIndicator, ref objDCESymbolList))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetDCEFAOSymbol() Failed .", 1);
                                    return;
                                }
                                // The symbol combo is refilled with " -SELECT- " last, and index 0
                                // selects the first returned symbol when there is one.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objDCESymbolList.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                              
                                // As in the NYMEX and COMEX branches, the expiry combo is not
                                // cleared first, so "N/A" is appended to its current items.
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                break;
                        }

                        break;
                    }


            }
        }
        
        /// <summary>
        /// Handles a new currency choice with the LME logic from the session handler, without
        /// checking which exchange is selected. If no symbol is chosen, it resets the expiry combo
        /// and, for forward-style instruments, the unique-info combo. Otherwise it builds an LME
        /// portfolio and loads either expiry dates or unique info, depending on the instrument.
        /// </summary>
        private void m_ComboBoxCurrencyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The instrument text picks the branch below; the session and instrument-type texts
            // read next are not used in the decisions that follow.
            string strInstrumentName = m_ComboBoxInstrument.Text;

            string strSessionIndicatorName = m_ComboBoxSessionIndicator.Text;

            string strInstrumentType = m_ComboBoxInstrumentType.Text;


            // If LME --
            if ((m_ComboBoxSymbol.Text == "") || (m_ComboBoxSymbol.Text == " -SELECT- "))
            {
                // Reached when the symbol text is empty or the " -SELECT- " placeholder: the
                // expiry list is emptied so no dates from an earlier symbol stay.
                m_ComboBoxExpiryDate.Items.Clear();
                // For the six forward-style instruments, the unique-info combo is reset to a
                // single selected "N/A" with no highlighted text.
                if (strInstrumentName == "FWD OFFICIAL" || strInstrumentName == "FWD OUTRIGHT" || strInstrumentName == "FWD UNOFFICIAL" || strInstrumentName == "WAREHOUSE" || strInstrumentName == "SPREAD 3M" || strInstrumentName == "SPREADS")
                {
                    m_ComboBoxLMEUniqueInfo.Items.Clear();
                    m_ComboBoxLMEUniqueInfo.Items.Insert(0, "N/A");
                    m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                    m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                }

                // Returns so that no portfolio is built and no data call is made while no symbol
                // is chosen.
                return;
            }

            CTickerPlantPortFolioInfo objTickerPlantPortFoliotoGetNextExpiry = new CTickerPlantPortFolioInfo();
            ArrayList nextDateArraylist = new ArrayList();
            // A -1 from FillPortFolioInfoForLME stops the handler with the expiry and unique-info
            // combos unchanged.
            if (-1 == FillPortFolioInfoForLME(objTickerPlantPortFoliotoGetNextExpiry))
            {
                return;
            }
            // OPTION and TAPO load expiry dates; on -1 from GetExpiryDates the failure is logged
            // and the handler returns with the expiry combo unchanged.
            if (strInstrumentName == "OPTION" || strInstrumentName == "TAPO")
            {
                if (-1 == m_objLMEDataInfo.GetExpiryDates(objTickerPlantPortFoliotoGetNextExpiry, ref nextDateArraylist, false))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "LME GetExpiryDates() failed", 1);
                    return;
                }
                // The fetched dates go to FillExpiryDate with the same first argument, 7, as in
                // the session handler.
                FillExpiryDate(7, nextDateArraylist);
            }            
            else if (strInstrumentName == "FWD OFFICIAL" || strInstrumentName == "FWD OUTRIGHT" || strInstrumentName == "FWD UNOFFICIAL" || strInstrumentName == "WAREHOUSE" || strInstrumentName == "SPREAD 3M" || strInstrumentName == "SPREADS")
            {

                // Forward-style instruments refill the unique-info combo through FillUniqueInfo;
                // any other instrument name leaves both combos as they were.
                FillUniqueInfo(objTickerPlantPortFoliotoGetNextExpiry);

            }
            
            
        }
    }
}
