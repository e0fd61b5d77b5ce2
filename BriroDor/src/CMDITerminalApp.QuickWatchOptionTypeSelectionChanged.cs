/*
 * Responds to a change of option type by rebuilding the dependent quick-watch selectors for the
 * chosen exchange. It reads the exchange, segment, instrument and option type texts from the combo
 * boxes, then branches on exchange and then on segment or instrument. Each branch asks an
 * exchange-specific m_obj*DataInfo object, SymbolSearch or FillData for symbols, or for LME the
 * expiry dates. It then refills the symbol, expiry date and LME unique info boxes, each headed or
 * tailed by a " -SELECT- " or "N/A" entry. Failures are logged through CErrorLog and either stop
 * the method or leave the boxes as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Matching on every text below is exact and case-sensitive. When an exchange, segment or
        /// instrument has no case, the only visible effect of the call is the cleared strike price.
        /// The boxes touched differ by branch, so after a call some boxes may still hold items from
        /// an earlier selection.
        /// </summary>
        private void m_ComboBoxOptionType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ArrayList objSymbolNames = new ArrayList();
            // Segment is read from the instrument-type box and InstrumentType from the instrument
            // box. Most exchanges then switch on Segment, while MCX, NCDEX and BSE-CUR switch on
            // InstrumentType.
            string Exchange = m_ComboBoxExchange.Text;
            string Segment = m_ComboBoxInstrumentType.Text;
            string InstrumentType = m_ComboBoxInstrument.Text;
            string OptionType = m_ComboBoxOptionType.Text;

            // An empty or "N/A" option type is sent to lookups as "XX". Only the NYMEX, COMEX, DCE
            // and TULLETT lookups receive this variable. For example, choosing "N/A" under NYMEX
            // F&O calls GetNYMEXFAOSymbol with "XX". LME and the Tullett check read
            // m_ComboBoxOptionType.Text directly, so they still see the raw text.
            if (OptionType == "N/A" || OptionType == "")
            {
                OptionType = "XX";
            }
            // Only the LME branch fills this list, through GetExpiryDates, before handing it to
            // FillExpiryDate.
            ArrayList objExpiryDate = new ArrayList();
            // The strike price is cleared before the exchange is examined, so it is emptied on
            // every call, even when no branch matches.
            m_TextBoxStrikePrice.Clear();

            // An exchange string with no case here matches nothing, and the method ends with only
            // the strike price cleared.
            switch (Exchange)
            {
                case "NSE":
                    switch (Segment)
                    {
                        case "F&O":
                            // The symbol box is cut down to the single " -SELECT- " entry before
                            // SymbolSearch runs, so the search starts from a box holding only that
                            // entry.
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            // On -1 the failure is logged and the inner switch is left. The symbol
                            // box then has no selection made and the expiry box keeps its previous
                            // items.
                            if (-1 == SymbolSearch(Exchange, Segment))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", 1);
                                break;
                            }
                            // Index 0 is set only after a successful search, so the entry at the
                            // top of the box is the one selected.
                            m_ComboBoxSymbol.SelectedIndex = 0;

                            // The expiry box is reset to one "N/A" entry and selected, so no
                            // expiry from an earlier symbol survives.
                            m_ComboBoxExpiryDate.Items.Clear();
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                            break;
                    }
                    break;
                case "NYMEX":
                    switch (Segment)
                    {
                        case "F&O":
                            {
                                // The session text maps to an id: "RTH" gives 1 and any other
                                // text, including empty, gives 2. For example "ETH" gives 2.
                                string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                int nSessionId = 0;
                                if (strSessionIndicator == "RTH")
                                {
                                    nSessionId = 1;
                                }
                                else
                                {
                                    nSessionId = 2;
                                }

                                ArrayList objSymbols = new ArrayList();

                                // On -1 the method logs and returns before either box is cleared,
                                // so the symbol and expiry boxes keep what they showed before.
                                if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOSymbol((String)InstrumentType, (String)OptionType, nSessionId, ref objSymbols))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNYMEXFAOSymbol() Failed .", 1);
                                    return;
                                }

                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Clear();
                                // The symbols are loaded first and " -SELECT- " is appended after
                                // them, so index 0 selects the first symbol when any exist. For
                                // example, ["CL","NG"] gives the items CL, NG, " -SELECT- " with
                                // CL selected. An empty list leaves only " -SELECT- " at index 0.
                                m_ComboBoxSymbol.Items.AddRange(objSymbols.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                // After Clear the index is -1, so setting 0 changes it and
                                // WinForms raises the symbol box's SelectedIndexChanged here,
                                // before the expiry box is given its "N/A" entry.
                                m_ComboBoxSymbol.SelectedIndex = 0;

                                // The expiry list was cleared before the symbol was selected, so
                                // "N/A" follows the dates loaded for that symbol.
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                            }
                            break;
                    }
                    break;

                case "COMEX":
                    switch (Segment)
                    {
                        case "F&O":
                            {
                                // The same session mapping as NYMEX applies: "RTH" gives 1 and
                                // every other text gives 2.
                                string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                int nSessionId = 0;
                                if (strSessionIndicator == "RTH")
                                {
                                    nSessionId = 1;
                                }
                                else
                                {
                                    nSessionId = 2;
                                }

                                ArrayList objSymbols = new ArrayList();

                                // A -1 result logs and returns before the boxes are cleared, which
                                // keeps their previous contents.
                                if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOSymbol((String)InstrumentType, (String)OptionType, nSessionId, ref objSymbols))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCOMEXFAOSymbol() Failed .", 1);
                                    return;
                                }

                                m_ComboBoxSymbol.Items.Clear();
                                // The expiry box is emptied before the symbol box is refilled, so
                                // any handler fired by the selection at index 0 sees an empty
                                // expiry box.
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objSymbols.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;

                                // The expiry box ends with one "N/A" entry selected, whatever the
                                // symbol selection did to it.
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                            }
                            break;
                    }
                    break;

                case "LME":
                    {
                        // The session text is read before the instrument check, but it is only
                        // used once a portfolio is built.
                        string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                        // Only the OPTION and TAPO instruments request expiry dates. Any other
                        // instrument leaves the boxes unchanged.
                        if (InstrumentType != "OPTION" && InstrumentType != "TAPO")
                        {
                            break;
                        }

                        // With no symbol chosen, or with the " -SELECT- " entry showing, the
                        // expiry box is emptied and no request is made.
                        if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                        {
                            m_ComboBoxExpiryDate.Items.Clear();
                            break;
                        }

                        // A fresh portfolio object is built on every call. Segment id 7 set here
                        // is also the id passed to FillExpiryDate below, so the two stay in step.
                        TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                        objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 7;
                        // Encoding.ASCII turns each character into one byte and replaces non-ASCII
                        // characters with '?'. The option type bytes come from the raw combo text,
                        // so "N/A" is sent as-is and not as "XX".
                        objLorvaDexPortFolioInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                        objLorvaDexPortFolioInfo.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                        objLorvaDexPortFolioInfo.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                        objLorvaDexPortFolioInfo.m_btCurrencyName = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxCurrencyName.Text);

                        // The FT code is set to 0 on every request built here.
                        objLorvaDexPortFolioInfo.m_nFTCode = 0;

                        // A session text not listed here leaves m_nSessionIndicator at whatever
                        // the constructor of CLorvaDexPortFolioInfo set.
                        switch (strSessionIndicator)
                        {
                            // The session names map to ids that do not follow the order of this
                            // list: SELECT 2, RING 6, RING KERB 1, KERB 7, INTER OFFICE 3, REPORT
                            // 4, ADMINISTRATION 5. "SELECT" here has no surrounding spaces, so the
                            // " -SELECT- " entry matches none of these cases.
                            case "SELECT":
                                objLorvaDexPortFolioInfo.m_nSessionIndicator = 2;
                                break;
                            case "RING":
                                objLorvaDexPortFolioInfo.m_nSessionIndicator = 6;
                                break;
                            case "RING KERB":
                                objLorvaDexPortFolioInfo.m_nSessionIndicator = 1;
                                break;
                            case "KERB":
                                objLorvaDexPortFolioInfo.m_nSessionIndicator = 7;
                                break;
                            case "INTER OFFICE":
                                objLorvaDexPortFolioInfo.m_nSessionIndicator = 3;
                                break;
                            case "REPORT":
                                objLorvaDexPortFolioInfo.m_nSessionIndicator = 4;
                                break;
                            case "ADMINISTRATION":
                                objLorvaDexPortFolioInfo.m_nSessionIndicator = 5;
                                break;
                        }

                        switch (Segment)
                        {
                            // The segment sets the header instrument type: METAL 1, PLASTIC 2,
                            // STEEL 3. Any other segment leaves the value the constructor gave it.
                            case "METAL":
                                objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                                break;
                            case "PLASTIC":
                                objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                                break;
                            case "STEEL":
                                objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                                break;
                        }

                        // The third argument is passed as false. On -1 the method logs and returns
                        // before FillExpiryDate, so the expiry box keeps its previous items.
                        if (-1 == m_objLMEDataInfo.GetExpiryDates(objLorvaDexPortFolioInfo, ref objExpiryDate, false))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "LME GetExpiryDates() failed", 1);
                            return;
                        }

                        // The header's segment id, 7, and the fetched dates go to FillExpiryDate,
                        // which fills the expiry box.
                        FillExpiryDate(objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objExpiryDate);
                    }
                    break;
                case "CCIL":
                    {
                        // This test reads the instrument-type box directly, the same source as
                        // Segment. Only "NDSOM" goes on.
                        if (m_ComboBoxInstrumentType.Text != "NDSOM")
                        {
                            break;
                        }
                        // The group series box is hidden for NDSOM before the instrument test, so
                        // it is hidden even when the instrument is not CG, SG or TB.
                        m_ComboBoxGroupSeries.Visible = false;
                        if (InstrumentType != "CG" && InstrumentType != "SG" && InstrumentType != "TB")
                        {
                            // Only the CG, SG and TB instruments fetch a symbol list.
                            break;
                        }

                        ArrayList objCCILRBINDSOMSymbolList = new ArrayList();
                        TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                        // The portfolio is filled from the current selections before the lookup.
                        // The lookup's return value is not checked, and the box is rebuilt from
                        // whatever the list then holds.
                        FillPortFolioForCCIL(objLorvaDexPortFolioInfo);
                        m_objCCILDataInfo.GetCCILRBINDSOMSymbolList(objLorvaDexPortFolioInfo, ref objCCILRBINDSOMSymbolList);

                        m_ComboBoxSymbol.Items.Clear();
                        // Setting Text to "" clears any typed text left in the box's edit field
                        // once its items are gone.
                        m_ComboBoxSymbol.Text = "";
                        // Here " -SELECT- " goes in first, so index 0 selects it rather than a
                        // symbol, unlike the NYMEX and COMEX branches.
                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                        if (objCCILRBINDSOMSymbolList.Count > 0)
                        {
                            m_ComboBoxSymbol.Items.AddRange(objCCILRBINDSOMSymbolList.ToArray());
                        }
                        m_ComboBoxSymbol.SelectedIndex = 0;
                        switch (Segment)
                        {
                            case "NDSOM":
                                objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                                break;
                            case "NDS CALL MONEY":
                                objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                                break;
                        }
                    }
                    break;
                case "SGX":
                    switch (Segment)
                    {
                        case "F&O":
                            // The SGX request is built by FillPortFolioForSGX from the current
                            // selections.
                            TickerPlant_Common.CTickerPlantPortFolioInfo objSGXLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            FillPortFolioForSGX(objSGXLorvaDexPortFolioInfo);
                            ArrayList objSGXSymbolNames = new ArrayList();
                            // A -1 result breaks out without logging, leaving the symbol and LME
                            // unique info boxes as they were.
                            if (-1 == m_objSGXDataInfo.GetSGXFAOSymbol(objSGXLorvaDexPortFolioInfo, ref objSGXSymbolNames))
                            {
                                break;
                            }
                            m_ComboBoxSymbol.Items.Clear();
                            // The symbols come first and " -SELECT- " is appended, so the first
                            // symbol is selected when any were returned.
                            m_ComboBoxSymbol.Items.AddRange(objSGXSymbolNames.ToArray());
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;

                            // The LME unique info box is reset to one selected " -SELECT- " entry.
                            // SelectionLength = 0 removes any highlight in its edit field. This
                            // branch does not touch the expiry box.
                            m_ComboBoxLMEUniqueInfo.Items.Clear();
                            m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                            m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                            m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                            break;
                    }
                    break;
                case "ICE":
                    switch (Segment)
                    {
                        // Each ICE segment has its own lookup, but every one is built from
                        // FillPortFolioForICE. A -1 result in any of them breaks out silently with
                        // the boxes unchanged.
                        case "FXIDX-US":
                            TickerPlant_Common.CTickerPlantPortFolioInfo objICELorvaDexPortFolioInfoForUS = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            FillPortFolioForICE(objICELorvaDexPortFolioInfoForUS);
                            ArrayList objICESymbolNamesForUS = new ArrayList();
                            if (-1 == m_objICEDataInfo.GetICEFAOSymbol(objICELorvaDexPortFolioInfoForUS, ref objICESymbolNamesForUS))
                            {
                                break;
                            }
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.AddRange(objICESymbolNamesForUS.ToArray());
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;

                            // The US FX index branch resets both the LME unique info box and the
                            // expiry box. The expiry box ends with one "N/A" entry.
                            m_ComboBoxLMEUniqueInfo.Items.Clear();
                            m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                            m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                            m_ComboBoxLMEUniqueInfo.SelectionLength = 0;

                            m_ComboBoxExpiryDate.Items.Clear();
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                            // The symbol box is set to width 110 and height 15. This size stays on
                            // the control until another branch changes it.
                            m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                            break;

                        // COMDTY-US refreshes only the symbol box. The LME unique info and expiry
                        // boxes keep whatever they held before.
                        case "COMDTY-US":
                            TickerPlant_Common.CTickerPlantPortFolioInfo objICELorvaDexPortFolioInfoForUSC = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            FillPortFolioForICE(objICELorvaDexPortFolioInfoForUSC);
                            ArrayList objICESymbolNamesForUSC = new ArrayList();
                            if (-1 == m_objICEDataInfo.GetICECommoditySymbol(objICELorvaDexPortFolioInfoForUSC, ref objICESymbolNamesForUSC))
                            {
                                break;
                            }
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.AddRange(objICESymbolNamesForUSC.ToArray());
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;
                            m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                            break;

                        // FXIDX-EUR follows the same sequence as FXIDX-US, using the European FAO
                        // lookup.
                        case "FXIDX-EUR":
                            TickerPlant_Common.CTickerPlantPortFolioInfo objICELorvaDexPortFolioInfoForEU = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            FillPortFolioForICE(objICELorvaDexPortFolioInfoForEU);
                            ArrayList objICESymbolNamesForEU = new ArrayList();
                            if (-1 == m_objICEDataInfo.GetICEEUROPEFAOSymbol(objICELorvaDexPortFolioInfoForEU, ref objICESymbolNamesForEU))
                            {
                                break;
                            }
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.AddRange(objICESymbolNamesForEU.ToArray());
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;

                            m_ComboBoxLMEUniqueInfo.Items.Clear();
                            m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                            m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                            m_ComboBoxLMEUniqueInfo.SelectionLength = 0;

                            m_ComboBoxExpiryDate.Items.Clear();
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                            m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                            break;

                        // COMDTY-EUR leaves the LME unique info box untouched.
                        case "COMDTY-EUR":
                            TickerPlant_Common.CTickerPlantPortFolioInfo objICELorvaDexPortFolioInfoForEUC = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            FillPortFolioForICE(objICELorvaDexPortFolioInfoForEUC);
                            ArrayList objICESymbolNamesForEUC = new ArrayList();
                            if (-1 == m_objICEDataInfo.GetICEEUROPECommoditySymbol(objICELorvaDexPortFolioInfoForEUC, ref objICESymbolNamesForEUC))
                            {
                                break;
                            }
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.AddRange(objICESymbolNamesForEUC.ToArray());
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;

                            m_ComboBoxExpiryDate.Items.Clear();
                            // This expiry box is reset to " -SELECT- " rather than "N/A".
                            m_ComboBoxExpiryDate.Items.Add(" -SELECT- ");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                            m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                            break;
                    }
                    break;

                case "CBOT":
                    switch (Segment)
                    {
                        // Both CBOT segments reset the symbol, LME unique info and expiry boxes in
                        // the same way. Neither resizes the symbol box, so it keeps its last size.
                        case "FX IDX":
                            TickerPlant_Common.CTickerPlantPortFolioInfo objCBOTLorvaDexPortFolioInfoForFX = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            FillPortFolioForCBOT(objCBOTLorvaDexPortFolioInfoForFX);
                            ArrayList objCBOTSymbolNamesForFXIDX = new ArrayList();
                            if (-1 == m_objCBOTDataInfo.GetCBOTFXIDXSymbol(objCBOTLorvaDexPortFolioInfoForFX, ref objCBOTSymbolNamesForFXIDX))
                            {
                                break;
                            }
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.AddRange(objCBOTSymbolNamesForFXIDX.ToArray());
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;

                            m_ComboBoxLMEUniqueInfo.Items.Clear();
                            m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                            m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                            m_ComboBoxLMEUniqueInfo.SelectionLength = 0;

                            m_ComboBoxExpiryDate.Items.Clear();
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                            break;
                        // COMMODITY differs from FX IDX only in calling GetCBOTCommoditySymbol.
                        case "COMMODITY":
                            TickerPlant_Common.CTickerPlantPortFolioInfo objCBOTLorvaDexPortFolioInfoForComm = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            FillPortFolioForCBOT(objCBOTLorvaDexPortFolioInfoForComm);
                            ArrayList objCBOTSymbolNamesForComm = new ArrayList();
                            if (-1 == m_objCBOTDataInfo.GetCBOTCommoditySymbol(objCBOTLorvaDexPortFolioInfoForComm, ref objCBOTSymbolNamesForComm))
                            {
                                break;
                            }
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.AddRange(objCBOTSymbolNamesForComm.ToArray());
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;

                            m_ComboBoxLMEUniqueInfo.Items.Clear();
                            m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                            m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                            m_ComboBoxLMEUniqueInfo.SelectionLength = 0;

                            m_ComboBoxExpiryDate.Items.Clear();
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                            break;
                    }
                    break;
                case "CME":
                    switch (Segment)
                    {
                        // Both CME segments follow the FX-index pattern: symbols and then "
                        // -SELECT- ", LME unique info set to " -SELECT- ", expiry set to "N/A",
                        // and width 110.
                        case "CUR-FAO":
                            TickerPlant_Common.CTickerPlantPortFolioInfo objCMELorvaDexPortFolioInfoForFAO = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            FillPortFolioForCME(objCMELorvaDexPortFolioInfoForFAO);
                            ArrayList objCMESymbolNamesForCurFAO = new ArrayList();
                            if (-1 == m_objCMEDataInfo.GetCMECURFAOSymbol(objCMELorvaDexPortFolioInfoForFAO, ref objCMESymbolNamesForCurFAO))
                            {
                                break;
                            }
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.AddRange(objCMESymbolNamesForCurFAO.ToArray());
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;
                            
                            m_ComboBoxLMEUniqueInfo.Items.Clear();
                            m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                            m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                            m_ComboBoxLMEUniqueInfo.SelectionLength = 0;

                            m_ComboBoxExpiryDate.Items.Clear();
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                            m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                            break;

                        case "CUR-IRD":
                            TickerPlant_Common.CTickerPlantPortFolioInfo objCMELorvaDexPortFolioInfoForIRD = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            FillPortFolioForCME(objCMELorvaDexPortFolioInfoForIRD);
                            ArrayList objCMESymbolNamesForCurIRD = new ArrayList();
                            if (-1 == m_objCMEDataInfo.GetCMECURIRDSymbol(objCMELorvaDexPortFolioInfoForIRD, ref objCMESymbolNamesForCurIRD))
                            {
                                break;
                            }
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.AddRange(objCMESymbolNamesForCurIRD.ToArray());
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;

                            m_ComboBoxLMEUniqueInfo.Items.Clear();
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
                case "TULLETT":
                    {
                        // Tullett returns instrument code descriptions rather than symbols, and
                        // they are listed in the symbol box.
                        ArrayList objTullettInstrumentCodes = new ArrayList();

                        // This check uses the raw combo text. With " -SELECT- " chosen, the symbol
                        // box is reduced to that one selected entry and the method returns before
                        // any lookup.
                        if (m_ComboBoxOptionType.Text == " -SELECT- ")
                        {
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;
                            return;
                        }

                        // The return value is ignored. The codes are looked up by segment,
                        // instrument and the possibly substituted option type ("XX" for "N/A" or
                        // empty).
                        m_objTullettDataInfo.GetTullettInstrumentCodeDescription(Segment, InstrumentType, OptionType, ref objTullettInstrumentCodes);

                        m_ComboBoxSymbol.Items.Clear();
                        if (objTullettInstrumentCodes.Count > 0)
                        {
                            // ArrayList.Sort uses the default comparer, which compares strings in
                            // a culture-sensitive way.
                            objTullettInstrumentCodes.Sort();
                            // " -SELECT- " goes first and the sorted codes follow, so index 0
                            // selects it. For example, codes ["B","A"] give " -SELECT- ", A, B.
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            m_ComboBoxSymbol.Items.AddRange(objTullettInstrumentCodes.ToArray());
                            m_ComboBoxSymbol.SelectedIndex = 0;
                        }
                        else
                        {
                            // On an empty box, Insert(0, ...) has the same effect as Add. The
                            // result is a single " -SELECT- " entry.
                            m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;
                        }
                        // The width becomes 200, wider than the 110 set in other branches. It
                        // stays at 200 until another branch resizes the box.
                        m_ComboBoxSymbol.Size = new System.Drawing.Size(200, 15);
                    }
                    break;
                case "SMX":
                    switch (Segment)
                    {
                        case "OPTION":
                            {
                                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                FillPortFolioForSMX(objLorvaDexPortFolioInfo);

                                ArrayList objSymbol = new ArrayList();

                                // Contract type -1 is set on the request before the scrip lookup.
                                objLorvaDexPortFolioInfo.m_nContractType = -1;

                                TickerPlant_Common.CLINKLIST pScripInfo = new TickerPlant_Common.CLINKLIST();

                                objLorvaDexPortFolioInfo.m_nContractType = -1;

                                // A failure is logged but not returned on. The loop below still
                                // runs over whatever pScripInfo then holds.
                                if (-1 == m_objSMXDataInfo.GetSMXFAOScripInfoForQuickWatch(objLorvaDexPortFolioInfo, ref pScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "GetSMXFAOScripInfo Failed .", 1);
                                }

                                // Each node's display symbol is added once, in order of first
                                // appearance. For example, nodes with symbols X, Y, X give [X, Y].
                                // ArrayList.Contains is a linear scan, so the work grows with the
                                // square of the node count.
                                for (int i = 0; i < pScripInfo.GetNoOfNodes(); i++)
                                {
                                    Object Node = pScripInfo.GetNode(i);
                                    TickerPlant_SMX.CTickerPlantSMXScripInfo objLorvaDexSMXScripInfo = new TickerPlant_SMX.CTickerPlantSMXScripInfo();
                                    // The cast throws InvalidCastException if a node is not a
                                    // CLorvaDexSMXScripInfo.
                                    objLorvaDexSMXScripInfo = (TickerPlant_SMX.CTickerPlantSMXScripInfo)Node;

                                    // The fixed-length display symbol bytes pass through
                                    // RemoveTrailingNullChar before comparison, so the same symbol
                                    // from different nodes matches.
                                    string Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_btDisplaySymbol);
                                    if (!objSymbol.Contains(Symbol))
                                    {
                                        objSymbol.Add(Symbol);
                                    }
                                }

                                // The symbols are followed by " -SELECT- ", so the first symbol is
                                // selected when the list is not empty.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objSymbol.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;

                                // The expiry box is reset to a single selected " -SELECT- " entry,
                                // and the symbol box is set to width 110.
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add(" -SELECT- ");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                            }
                            break;
                    }
                    break;
                case "MCX":
                    // MCX switches on the instrument box, and OPTFUT and OPTCOM share one path.
                    switch (InstrumentType)
                    {
                        case "OPTFUT":
                        case "OPTCOM":
                            // Any exception in this block is logged. The symbol box may then be
                            // left holding only the placeholder.
                            try
                            {
                                // The symbol box holds only the selected " -SELECT- " entry before
                                // SymbolSearch runs.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;

                                if (-1 == SymbolSearch(Exchange, Segment))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", 1);
                                    // This break leaves the switch section from inside the try
                                    // without reaching the catch. The expiry box is then not
                                    // reset.
                                    break;
                                }

                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add(" -SELECT- ");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                            }
                            catch (Exception ex)
                            {
                                // Only the exception message is logged, and the method then ends
                                // normally.
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxOptionType_SelectedIndexChanged", ex.Message, 1);
                            }
                            break;
                    }
                    break;
                case "NCDEX":
                    switch (InstrumentType)
                    {
                        // NCDEX follows the MCX sequence for OPTFUT only. OPTCOM is not a case
                        // here.
                        case "OPTFUT":
                            try
                            {
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;

                                if (-1 == SymbolSearch(Exchange, Segment))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", 1);
                                    break;
                                }

                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add(" -SELECT- ");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                            }
                            catch (Exception ex)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxOptionType_SelectedIndexChanged", ex.Message, 1);
                            }
                            break;
                    }
                    break;
                case "MCX-SX":
                    // Index 0 is set while the box still holds its earlier items. Setting it on an
                    // empty box throws ArgumentOutOfRangeException, so this line needs at least
                    // one item present.
                    m_ComboBoxSymbol.SelectedIndex = 0;
                    // The expiry box is reset to " -SELECT- " for every MCX-SX segment, before the
                    // segment is examined.
                    m_ComboBoxExpiryDate.Items.Clear();
                    m_ComboBoxExpiryDate.Items.Add(" -SELECT- ");
                    m_ComboBoxExpiryDate.SelectedIndex = 0;

                    switch (Segment)
                    {
                        case "F&O":
                            // For F&O the symbol box is cut down to " -SELECT- " before
                            // SymbolSearch, and index 0 is selected only on success.
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            if (-1 == SymbolSearch(Exchange, Segment))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", 1);
                                break;
                            }
                            m_ComboBoxSymbol.SelectedIndex = 0;

                            // "N/A" is appended after " -SELECT- ", so the expiry box holds "
                            // -SELECT- " and N/A, and index 0 keeps " -SELECT- " selected.
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                            break;
                    }
                    break;
                case "NSE-CUR":
                    // NSE-CUR makes no lookup. It selects index 0 of the existing symbol box,
                    // which must hold at least one item, and resets the expiry box to " -SELECT-
                    // ".
                    m_ComboBoxSymbol.SelectedIndex = 0;
                    m_ComboBoxExpiryDate.Items.Clear();
                    m_ComboBoxExpiryDate.Items.Add(" -SELECT- ");
                    m_ComboBoxExpiryDate.SelectedIndex = 0;
                    break;

                case "DGCX":
                    switch (Segment)
                    {
                        // The trailing dot tells this segment apart from "OPTION" below. It
                        // selects the FAO scrip lookup and its node type.
                        case "OPTION.":
                            {
                                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                FillPortFolioForDGCX(objLorvaDexPortFolioInfo);

                                ArrayList objSymbol = new ArrayList();
                                TickerPlant_Common.CLINKLIST pScripInfo = new TickerPlant_Common.CLINKLIST();

                                objLorvaDexPortFolioInfo.m_nContractType = -1;
                                // The return value is not checked, and the loop uses whatever the
                                // list then holds.
                                m_objDGCXDataInfo.GetDGCXFAOScripInfoForQuickWatch(objLorvaDexPortFolioInfo, ref pScripInfo);

                                for (int i = 0; i < pScripInfo.GetNoOfNodes(); i++)
                                {
                                    Object Node = pScripInfo.GetNode(i);
                                    TickerPlant_DGCX.CTickerPlantDGCXScripInfo objLorvaDexDGCXScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXScripInfo();
                                    // Nodes must be CLorvaDexDGCXScripInfo, or the cast throws
                                    // InvalidCastException.
                                    objLorvaDexDGCXScripInfo = (TickerPlant_DGCX.CTickerPlantDGCXScripInfo)Node;

                                    // Display symbols are read from m_objLorvaDexDGCXScripDetail
                                    // and deduplicated in order of first appearance.
                                    string Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);
                                    if (!objSymbol.Contains(Symbol))
                                    {
                                        objSymbol.Add(Symbol);
                                    }
                                }
                                // The symbols are followed by " -SELECT- ", the expiry box is
                                // reset to " -SELECT- ", and the width is set to 110.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objSymbol.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;

                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add(" -SELECT- ");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                            }
                            break;

                        case "OPTION":
                            {
                                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                FillPortFolioForDGCX(objLorvaDexPortFolioInfo);

                                ArrayList objSymbol = new ArrayList();
                                TickerPlant_Common.CLINKLIST pScripInfo = new TickerPlant_Common.CLINKLIST();

                                objLorvaDexPortFolioInfo.m_nContractType = -1;
                                // This list holds CLorvaDexDGCXFNOScripInfo nodes, which are a
                                // different type from the "OPTION." branch. Swapping the two
                                // lookups would make the casts below throw.
                                m_objDGCXDataInfo.GetDGCXFNOScripInfoForQuickWatch(objLorvaDexPortFolioInfo, ref pScripInfo);

                                for (int i = 0; i < pScripInfo.GetNoOfNodes(); i++)
                                {
                                    Object Node = pScripInfo.GetNode(i);
                                    TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo objLorvaDexDGCXScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo();
                                    objLorvaDexDGCXScripInfo = (TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo)Node;

                                    // This node type keeps its display symbol in
                                    // m_objTickerPlantDGCXFNOScripDetail, not in the detail field
                                    // used by the "OPTION." branch.
                                    string Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol);
                                    if (!objSymbol.Contains(Symbol))
                                    {
                                        objSymbol.Add(Symbol);
                                    }
                                }
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(objSymbol.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;

                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add(" -SELECT- ");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                            }
                            break;
                    }
                    break;

                case "LIFFE":
                    switch (Segment)
                    {
                        case "F&O":
                            TickerPlant_Common.CTickerPlantPortFolioInfo objLIFFELorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            FillPortFolioForLIFFE(objLIFFELorvaDexPortFolioInfo);
                            ArrayList objLIFFESymbolNames = new ArrayList();
                            if (-1 == m_objLIFFEDataInfo.GetLIFFEFAOSymbol(objLIFFELorvaDexPortFolioInfo, ref objLIFFESymbolNames))
                            {
                                break;
                            }
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.AddRange(objLIFFESymbolNames.ToArray());
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;

                            m_ComboBoxLMEUniqueInfo.Items.Clear();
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

                case "GBOT":
                case "BFX":
                    switch (Segment)
                    {
                        // GBOT and BFX share this block, and only the OPTION segment enters it.
                        case "OPTION":
                            {
                                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                ArrayList objIndexNames = new ArrayList();

                                int nSegmentId = 0;
                                int nDetailType = 0;
                                // GBOT gives segment id 55 and BFX gives 56, both with detail type
                                // 1. The exchange picks the FillPortFolio method. As only one
                                // exchange can match, exactly one of the two blocks runs.
                                if (Exchange == "GBOT")
                                {
                                    nDetailType = 1;
                                    nSegmentId = 55;
                                    FillPortFolioForGBOT(objLorvaDexPortFolioInfo);
                                }
                                if (Exchange == "BFX")
                                {
                                    nDetailType = 1;
                                    nSegmentId = 56;
                                    FillPortFolioForBFX(objLorvaDexPortFolioInfo);
                                }
                                int nInstrumentType = 0;
                                // Inside this case Segment is "OPTION", so this switch sets
                                // nInstrumentType to 2. The other labels cannot match here.
                                switch (Segment)
                                {
                                    case "FUTURE":
                                        nInstrumentType = 1;
                                        break;
                                    case "OPTION":
                                        nInstrumentType = 2;
                                        break;
                                    case "SPREAD":
                                        nInstrumentType = 3;
                                        break;
                                    case "SPOT":
                                        nInstrumentType = 4;
                                        break;
                                }
                                ArrayList objSymbol = new ArrayList();
                                objLorvaDexPortFolioInfo.m_nContractType = -1;
                                TickerPlant_Common.CLINKLIST pScripInfo = new TickerPlant_Common.CLINKLIST();
                                // The scrip lookup and the index-name lookup each log a failure
                                // and go on. Symbols are collected from whatever pScripInfo holds,
                                // deduplicated in order of first appearance.
                                if (Exchange == "GBOT")
                                {
                                    if (-1 == m_objGBOTDataInfo.GetGBOTFAOScripInfoForQuickWatch(objLorvaDexPortFolioInfo, ref pScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "m_objGBOTDataInfo.GetGBOTFAOScripInfoForQuickWatch Failed .", 1);
                                    }
                                    if (-1 == m_objGBOTDataInfo.GetGBOTFAOIndexNames(nInstrumentType, ref objIndexNames))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetGBOTFAOIndexNames() Failed .", 1);
                                    }
                                    for (int i = 0; i < pScripInfo.GetNoOfNodes(); i++)
                                    {
                                        Object Node = pScripInfo.GetNode(i);
                                        TickerPlant_GBOT.CTickerPlantGBOTScripInfo objLorvaDexGBOTScripInfo = new TickerPlant_GBOT.CTickerPlantGBOTScripInfo();
                                        objLorvaDexGBOTScripInfo = (TickerPlant_GBOT.CTickerPlantGBOTScripInfo)Node;

                                        string Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDisplaySymbol);
                                        if (!objSymbol.Contains(Symbol))
                                        {
                                            objSymbol.Add(Symbol);
                                        }
                                    }
                                }
                                else if (Exchange == "BFX")
                                {
                                    // BFX repeats the GBOT steps with its own data object and node
                                    // type.
                                    if (-1 == m_objBFXDataInfo.GetBFXFAOScripInfoForQuickWatch(objLorvaDexPortFolioInfo, ref pScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "m_objBFXDataInfo.GetBFXFAOScripInfoForQuickWatch Failed .", 1);
                                    }
                                    if (-1 == m_objBFXDataInfo.GetBFXFAOIndexNames(nInstrumentType, ref objIndexNames))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetBFXFAOIndexNames() Failed .", 1);
                                    }
                                    for (int i = 0; i < pScripInfo.GetNoOfNodes(); i++)
                                    {
                                        Object Node = pScripInfo.GetNode(i);
                                        TickerPlant_BFX.CTickerPlantBFXScripInfo objLorvaDexBFXScripInfo = new TickerPlant_BFX.CTickerPlantBFXScripInfo();
                                        objLorvaDexBFXScripInfo = (TickerPlant_BFX.CTickerPlantBFXScripInfo)Node;

                                        string Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBFXScripInfo.m_objBFXFAOScripDetail.m_btDisplaySymbol);
                                        if (!objSymbol.Contains(Symbol))
                                        {
                                            objSymbol.Add(Symbol);
                                        }
                                    }
                                }
                                // FillData receives the segment id, the detail type, the
                                // deduplicated symbols, the index names and null. The combo boxes
                                // are filled there rather than in this method.
                                FillData(nSegmentId, nDetailType, objSymbol, objIndexNames, null);
                            }
                            break;
                    }
                    break;

                case "BSE-CUR":
                    switch (InstrumentType)
                    {
                        // BSE-CUR switches on the instrument box. Only OPTCUR is handled.
                        case "OPTCUR":
                            {
                                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                                ArrayList objIndexNames = new ArrayList();

                                int nSegmentId = 0;
                                int nDetailType = 0;
                                // Within this case Exchange is "BSE-CUR", so both checks pass.
                                // Segment id 36 and detail type 1 are always used here.
                                if (Exchange == "BSE-CUR")
                                {
                                    nDetailType = 1;
                                    nSegmentId = 36;
                                    FillPortFolioForUSE(objLorvaDexPortFolioInfo);
                                }

                                ArrayList objSymbol = new ArrayList();
                                objLorvaDexPortFolioInfo.m_nContractType = -1;
                                TickerPlant_Common.CLINKLIST pScripInfo = new TickerPlant_Common.CLINKLIST();
                                if (Exchange == "BSE-CUR")
                                {
                                    // A lookup failure is logged and the loop still runs over
                                    // whatever the list holds.
                                    if (-1 == m_objBCXFAODataInfo.GetBCXFAOScripInfoForQuickWatch(objLorvaDexPortFolioInfo, ref pScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "m_objBCXFAODataInfo.GetBCXFAOScripInfoForQuickWatch Failed .", 1);
                                    }

                                    for (int i = 0; i < pScripInfo.GetNoOfNodes(); i++)
                                    {
                                        Object Node = pScripInfo.GetNode(i);
                                        TickerPlant_USE.CTickerPlantBCXFAOScripInfo objLorvaDexBCXScripInfo = new TickerPlant_USE.CTickerPlantBCXFAOScripInfo();
                                        objLorvaDexBCXScripInfo = (TickerPlant_USE.CTickerPlantBCXFAOScripInfo)Node;

                                        // Here the symbol is read from m_btSymbol rather than a
                                        // display-symbol field.
                                        string Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBCXScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol);
                                        if (!objSymbol.Contains(Symbol))
                                        {
                                            objSymbol.Add(Symbol);
                                        }
                                    }
                                }
                                // objIndexNames is passed empty, since this branch fetches no
                                // index names.
                                FillData(nSegmentId, nDetailType, objSymbol, objIndexNames, null);
                            }
                            break;
                    }
                    break;

                case "DCE":
                    switch (Segment)
                    {
                        case "F&O":
                            // The same session mapping as NYMEX applies: "RTH" gives 1 and every
                            // other text gives 2.
                            string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                            int nSessionId = 0;
                            if (strSessionIndicator == "RTH")
                            {
                                nSessionId = 1;
                            }
                            else
                            {
                                nSessionId = 2;
                            }

                            ArrayList objSymbols = new ArrayList();

                            // On -1 the method logs and returns before the boxes are cleared.
                            if (-1 == m_objDCEDataInfo.GetDCEFAOSymbol((String)InstrumentType, (String)OptionType, nSessionId, ref objSymbols))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetDCEFAOSymbol() Failed .", 1);
                                return;
                            }

                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.AddRange(objSymbols.ToArray());
                            // Setting Sorted sorts the loaded symbols and stays set on the
                            // control. Each later Add, here and in other branches, is inserted in
                            // sorted order rather than at the end, so index 0 selects whichever
                            // item sorts first.
                            m_ComboBoxSymbol.Sorted = true;
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;

                            // The expiry box is reset to one selected "N/A" entry.
                            m_ComboBoxExpiryDate.Items.Clear();
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                            break;
                    }
                    break;

                case "CMDTY":
                    switch (Segment)
                    {
                        case "SPOT":
                            // This branch does not clear the symbol box before SymbolSearch.
                            // "CMDTY" is passed as a literal, equal to Exchange in this case. A
                            // failure logs and returns.
                            if (-1 == SymbolSearch("CMDTY", Segment))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", 1);
                                return;
                            }
                            // Index 0 is selected only after a successful search.
                            m_ComboBoxSymbol.SelectedIndex = 0;
                            break;
                    }
                    break;
            }
        }
    }
}
