/*
 * Rebuilds the quick-watch selection controls whenever the instrument combo box changes, so the
 * symbol, option type, strike price, expiry, session and auxiliary combos match the chosen
 * exchange, instrument type and instrument. One event handler reads the current combo texts once,
 * then runs a chain of independent checks: a shared futures branch for eleven listed exchanges (or
 * an OPTION branch), NSE WDM and DEBT blocks, a money market block, an economic indicator block,
 * and finally either an NSE F&O switch or a large per-exchange switch. Each branch gets lists from
 * an exchange-specific data object or from helpers such as SymbolSearch, GetExpiryDate,
 * FillOptionType and FillExpiryDate, and loads them into the combos. State is shared through form
 * fields: the combo boxes themselves and the m_bIsFrom flags that record which control started a
 * cascade. Many lookup failures return early, some after a debug-level log entry, and any
 * exception is caught and logged at fatal level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles a change of the instrument selection. It returns nothing and reports problems
        /// only through CErrorLog; the result is the contents, sizes and visibility of the form's
        /// combo boxes. The blocks below are not mutually exclusive. After the futures or OPTION
        /// branch, the NSE WDM, NSE DEBT, money market and economic indicator checks each run on
        /// their own, and the final NSE-or-other-exchange section runs for every call that has not
        /// returned by then. For example, COMEX with FUTURE first fills symbols in the futures
        /// branch and then also hides the strike controls in the COMEX case of the last switch.
        /// </summary>
        private void m_ComboBoxInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Everything runs inside one try block. An exception from a data object, a cast or a
            // combo operation abandons the rest of the update and is only logged by the catch at
            // the end. Controls changed before the throw keep their new state, so the form can be
            // left half updated.
            try
            {
                #region QUICKWATCH

                // The selection texts are copied once here. Later code mostly uses these copies,
                // but several branches read a combo's Text again, and a read made after this
                // method has itself changed a combo can differ from the copy taken here.
                string strInstrument = m_ComboBoxInstrument.Text;
                string strExchange = m_ComboBoxExchange.Text.ToString();
                string strOption = m_ComboBoxOptionType.Text;
                string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                string strInstrumentType = m_ComboBoxInstrumentType.Text;
                // Sets a default width for the option type combo on every call. The TULLETT and
                // CMDTY cases further down widen it again, because they reuse this combo for
                // longer entries than option codes.
                m_ComboBoxOptionType.Size = new System.Drawing.Size(50, 15);
                // nIndicator keeps 0 unless a session text matches one of the branches below. It
                // is only passed on to the COMEX, NYMEX and DCE symbol lookups.
                int nIndicator = 0;
                // Collects expiry dates from GetExpiryDate or the LME data object. It is declared
                // at method level so a case inside the NSE, MCX, NCDEX or LME code can fill it and
                // FillExpiryDate can read it after that case ends.
                ArrayList arraylistExpirydate = new ArrayList();
                #region NYMEX
                // An empty option or N/A becomes the XX marker, the same literal that the expiry
                // lookups further down pass as their option argument, so the symbol lookups never
                // receive an empty option.
                if (strOption == "N/A" || strOption == "")
                {
                    strOption = "XX";
                }
                // Shared branch for futures-style contracts. The exchange must be one of eleven
                // names and the instrument must be FUTURE or SPREAD, with SPOT accepted only for
                // SMX and DGCX. For example, CME with SPOT fails this test and is not OPTION
                // either, so it only reaches the CME case of the last switch, which hides the
                // strike combo. OPTION for any exchange is handled by the else-if that follows
                // this block.
                if ((strExchange == "NYMEX" || strExchange == "COMEX" || strExchange == "SGX" ||
                    strExchange == "ICE" || strExchange == "CBOT" || strExchange == "CME" || strExchange == "BURSAMALAYSIA" ||
                    strExchange == "SMX" || strExchange == "DGCX" || strExchange == "LIFFE" || strExchange == "DCE") && (strInstrument == "FUTURE" || strInstrument == "SPREAD" || (strInstrument == "SPOT" && strExchange == "SMX") || (strInstrument == "SPOT" && strExchange == "DGCX")))
                {
                    // Futures and spreads take no option type or strike, so both the option type
                    // and strike combos are hidden and emptied before symbols are loaded.
                    m_ComboBoxOptionType.Visible = false;
                    m_ComboBoxOptionType.Items.Clear();
                    // The option text is read again after its list has been cleared, and the check
                    // below maps an empty or N/A result to XX. This value replaces the copy taken
                    // at the top and is the one the COMEX, NYMEX and DCE lookups receive.
                    strOption = m_ComboBoxOptionType.Text;
                    m_ComboBoxStrikePrice.Visible = false;
                    m_ComboBoxStrikePrice.Items.Clear();
                    m_ComboBoxOptionType.Items.Clear();
                    if (strOption == "N/A" || strOption == "")
                    {
                        strOption = "XX";
                    }


                    // Each case loads the symbol combo from its exchange's data object. Two
                    // layouts are used: COMEX, NYMEX, SGX and DCE append a ' -SELECT- ' entry
                    // after the symbols and select index 0, so the first returned symbol is shown
                    // whenever any exist; ICE, CBOT, CME, BURSAMALAYSIA, DGCX, LIFFE and SMX load
                    // the symbols alone and select none.
                    switch (strExchange)
                    {
                        case "COMEX":
                            {
                                // The session combo is moved to its first entry, but the RTH test
                                // below uses strSessionIndicator, the text captured before this
                                // reset. Any text other than RTH, including an empty one, selects
                                // SESS_ETH.
                                if (m_ComboBoxSessionIndicator.Items.Count > 0)
                                {
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;
                                }
                                if (strSessionIndicator == "RTH")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_RTH;
                                }
                                else
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_ETH;
                                }
                                // GetCOMEXFAOSymbol fills arraylistSymbols by reference from the
                                // instrument, the normalized option and the session value. A
                                // return of -1 is the failure signal; the handler then logs and
                                // returns with the symbol combo left as it was.
                                ArrayList arraylistSymbols = new ArrayList();

                                if (m_objCOMEXDataInfo.GetCOMEXFAOSymbol(strInstrument, strOption, nIndicator, ref arraylistSymbols) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCOMEXFAOSymbol() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                    return;
                                }
                                // The returned symbols are loaded and ' -SELECT- ' is appended
                                // last, so SelectedIndex 0 picks the first symbol. Only when the
                                // lookup returns an empty list does index 0 land on the
                                // placeholder.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(arraylistSymbols.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // The expiry combo is not cleared in this case, so N/A is added
                                // after any entries it already holds and index 0 selects whichever
                                // entry is first; that is the new N/A only when the combo was
                                // empty.
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                break;
                            }
                        // Follows the COMEX case step for step with the NYMEX data object as the
                        // source: the session reset, the RTH or ETH choice from the captured text,
                        // the logged -1 failure and the symbol and expiry layout are the same.
                        case "NYMEX":
                            {
                                if (m_ComboBoxSessionIndicator.Items.Count > 0)
                                {
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;
                                }
                                if (strSessionIndicator == "RTH")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_RTH;
                                }
                                else
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_ETH;
                                }
                                ArrayList arraylistSymbols = new ArrayList();
                                // A -1 return logs and stops the whole handler, so none of the
                                // later blocks run for this selection, including the NYMEX strike
                                // settings in the last switch.
                                if (m_objNYMEXDataInfo.GetNYMEXFAOSymbol(strInstrument, strOption, nIndicator, ref arraylistSymbols) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNYMEXFAOSymbol() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                    return;
                                }
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(arraylistSymbols.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                break;
                            }
                        // SGX, ICE, CBOT, CME, BURSAMALAYSIA and LIFFE share a shape: session
                        // mapping, a placeholder-only symbol combo, a session reset, a fresh
                        // portfolio object filled by an exchange helper, and a lookup that takes
                        // that object.
                        case "SGX":
                            {
                                if (strSessionIndicator == "ETH")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_ETH;
                                }
                                else if (strSessionIndicator == "COMP")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_COMP;
                                }

                                // The symbol combo is reset to a single placeholder and its edit
                                // text blanked before the lookup, so if GetSGXFAOSymbol fails and
                                // the method returns, the user sees ' -SELECT- ' instead of the
                                // previous selection's symbols.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                if (m_ComboBoxSessionIndicator.Items.Count > 0)
                                {
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;
                                }
                                // A new portfolio object is created on each call and
                                // FillPortFolioForSGX populates it; the SGX lookup works from this
                                // object, unlike COMEX and NYMEX, which take the instrument and
                                // option strings directly.
                                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                FillPortFolioForSGX(objLorvaDexPortFolioInfo);
                                ArrayList arraylistSymbols = new ArrayList();
                                // A failure here returns without a log entry, leaving only the
                                // placeholder in the symbol combo and skipping every later block.
                                if (m_objSGXDataInfo.GetSGXFAOSymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                {
                                    return;
                                }
                                // The placeholder inserted before the lookup is cleared with the
                                // old items; the symbols are loaded and a new placeholder is
                                // appended after them, so index 0 selects the first symbol when
                                // any were returned.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(arraylistSymbols.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                // The LME unique-info combo is reset to a single selected
                                // placeholder, and SelectionLength 0 removes any highlight from
                                // its edit text.
                                m_ComboBoxLMEUniqueInfo.Items.Clear();
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                break;
                            }

                        // ICE uses the same placeholder-first reset and portfolio fill as SGX,
                        // then picks one of four lookups by the instrument type text.
                        case "ICE":
                            {
                                if (strSessionIndicator == "ETH")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_ETH;
                                }
                                else if (strSessionIndicator == "COMP")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_COMP;
                                }

                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                if (m_ComboBoxSessionIndicator.Items.Count > 0)
                                {
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;
                                }
                                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                FillPortFolioForICE(objLorvaDexPortFolioInfo);
                                ArrayList arraylistSymbols = new ArrayList();
                                // Only the four listed instrument types trigger a lookup. Any
                                // other type leaves arraylistSymbols empty, so the code below
                                // clears the symbol combo, including the placeholder inserted
                                // above, and loads nothing.
                                if (m_ComboBoxInstrumentType.Text == "FXIDX-US")
                                {
                                    if (m_objICEDataInfo.GetICEFAOSymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                    {
                                        return;
                                    }
                                }
                                else if (m_ComboBoxInstrumentType.Text == "COMDTY-US")
                                {
                                    if (m_objICEDataInfo.GetICECommoditySymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                    {
                                        return;
                                    }
                                }
                                else if (m_ComboBoxInstrumentType.Text == "FXIDX-EUR")
                                {
                                    if (m_objICEDataInfo.GetICEEUROPEFAOSymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                    {
                                        return;
                                    }
                                }
                                else if (m_ComboBoxInstrumentType.Text == "COMDTY-EUR" && m_objICEDataInfo.GetICEEUROPECommoditySymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                {
                                    return;
                                }

                                // No placeholder is appended and no symbol is selected, so the
                                // combo shows the loaded list with nothing chosen. The expiry
                                // combo is cleared before N/A is added, so N/A is its only and
                                // selected entry.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(arraylistSymbols.ToArray());
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                // ICE symbols get a 140-wide combo. Other cases set their own
                                // widths: CME and LIFFE 200, BURSAMALAYSIA 150 or 235, DGCX and
                                // SMX 140.
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(140, 15);

                                break;
                            }

                        // CBOT follows the ICE pattern with two recognized instrument types, FX
                        // IDX and COMMODITY; any other type reaches the load below with an empty
                        // list and leaves the symbol combo empty.
                        case "CBOT":
                            {
                                if (strSessionIndicator == "ETH")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_ETH;
                                }
                                else if (strSessionIndicator == "COMP")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_COMP;
                                }

                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                if (m_ComboBoxSessionIndicator.Items.Count > 0)
                                {
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;
                                }
                                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                FillPortFolioForCBOT(objLorvaDexPortFolioInfo);
                                ArrayList arraylistSymbols = new ArrayList();
                                // The instrument type text is read from the combo again here
                                // rather than from strInstrumentType; it selects which CBOT lookup
                                // fills the list.
                                if (m_ComboBoxInstrumentType.Text == "FX IDX")
                                {
                                    if (m_objCBOTDataInfo.GetCBOTFXIDXSymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                    {

                                        return;
                                    }
                                }
                                else if (m_ComboBoxInstrumentType.Text == "COMMODITY")
                                {
                                    if (m_objCBOTDataInfo.GetCBOTCommoditySymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                    {
                                        return;
                                    }
                                }

                                // As for ICE, the earlier placeholder is cleared away and the
                                // expiry combo is cleared before its single N/A entry is added and
                                // selected.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(arraylistSymbols.ToArray());
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;

                                break;
                            }

                        // CME follows the ICE pattern with CUR-FAO and CUR-IRD as its recognized
                        // types and a 200-wide symbol combo; any other type loads an empty list.
                        case "CME":
                            {
                                if (strSessionIndicator == "ETH")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_ETH;
                                }
                                else if (strSessionIndicator == "COMP")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_COMP;
                                }

                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                if (m_ComboBoxSessionIndicator.Items.Count > 0)
                                {
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;
                                }
                                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                FillPortFolioForCME(objLorvaDexPortFolioInfo);
                                ArrayList arraylistSymbols = new ArrayList();
                                if (m_ComboBoxInstrumentType.Text == "CUR-FAO")
                                {
                                    if (m_objCMEDataInfo.GetCMECURFAOSymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                    {
                                        return;
                                    }
                                }
                                else if (m_ComboBoxInstrumentType.Text == "CUR-IRD")
                                {
                                    if (m_objCMEDataInfo.GetCMECURIRDSymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                    {

                                        return;
                                    }
                                }


                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(arraylistSymbols.ToArray());
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(200, 15);
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;

                                break;
                            }

                        // BURSAMALAYSIA chooses one of four lookups from a combined key built from
                        // the instrument type and the instrument.
                        case "BURSAMALAYSIA":
                            {
                                if (strSessionIndicator == "ETH")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_ETH;
                                }
                                else if (strSessionIndicator == "COMP")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_COMP;
                                }

                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                if (m_ComboBoxSessionIndicator.Items.Count > 0)
                                {
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;
                                }
                                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                FillPortfolioForBURSAMALAYSIA(objLorvaDexPortFolioInfo);
                                ArrayList arraylistSymbols = new ArrayList();
                                // Builds that key from COMMODITY or FINANCIAL plus FUTURE or
                                // SPREAD. For example, type FINANCIAL with instrument SPREAD gives
                                // FINANCIALSPREAD and selects the fourth lookup. The instrument is
                                // read from the combo again rather than from strInstrument. Any
                                // other pairing leaves the type unchanged, matches no lookup and
                                // loads an empty list.
                                if ((strInstrumentType == "COMMODITY") && (m_ComboBoxInstrument.Text == "FUTURE"))
                                {
                                    strInstrumentType = "COMMODITYFAO";
                                }
                                else if ((strInstrumentType == "COMMODITY") && (m_ComboBoxInstrument.Text == "SPREAD"))
                                {
                                    strInstrumentType = "COMMODITYSPREAD";
                                }
                                else if ((strInstrumentType == "FINANCIAL") && (m_ComboBoxInstrument.Text == "FUTURE"))
                                {
                                    strInstrumentType = "FINANCIALFAO";
                                }
                                else if ((strInstrumentType == "FINANCIAL") && (m_ComboBoxInstrument.Text == "SPREAD"))
                                {
                                    strInstrumentType = "FINANCIALSPREAD";
                                }
                                // The rewritten strInstrumentType is a local copy only; the
                                // instrument type combo itself keeps its original text.
                                if (strInstrumentType == "COMMODITYFAO")
                                {
                                    if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOSymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                    {
                                        return;
                                    }
                                }
                                else if (strInstrumentType == "COMMODITYSPREAD")
                                {
                                    if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADSymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                    {
                                        return;
                                    }
                                }
                                else if (strInstrumentType == "FINANCIALFAO")
                                {
                                    if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOSymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                    {
                                        return;
                                    }
                                }
                                else if (strInstrumentType == "FINANCIALSPREAD")
                                {
                                    if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADSymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                    {
                                        return;
                                    }
                                }


                                // FUTURE lists use a 150-wide symbol combo and everything else a
                                // 235-wide one; given the branch condition, everything else here
                                // means SPREAD. Both paths then clear the expiry combo and select
                                // its single N/A entry.
                                if (m_ComboBoxInstrument.Text == "FUTURE")
                                {
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Size = new System.Drawing.Size(150, 15);
                                    m_ComboBoxSymbol.Items.AddRange(arraylistSymbols.ToArray());

                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Items.Add("N/A");
                                    m_ComboBoxExpiryDate.SelectedIndex = 0;
                                }
                                else
                                {
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Size = m_ComboBoxSymbol.Size = new System.Drawing.Size(235, 15);
                                    m_ComboBoxSymbol.Items.AddRange(arraylistSymbols.ToArray());

                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Items.Add("N/A");
                                    m_ComboBoxExpiryDate.SelectedIndex = 0;

                                }


                                break;
                            }

                        // DGCX builds its symbol list from scrip records rather than from a ready
                        // symbol list, and it does not consult the session indicator at all.
                        case "DGCX":

                            {
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                // arrylist gathers distinct display symbols in the order they are
                                // first seen.
                                ArrayList arrylist = new ArrayList();
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;

                                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                FillPortFolioForDGCX(objLorvaDexPortFolioInfo);
                                TickerPlant_Common.CLINKLIST objLink = new TickerPlant_Common.CLINKLIST();
                                // The contract type is set to -1 after FillPortFolioForDGCX, so
                                // this value replaces whatever that call stored there before the
                                // quick-watch lookup runs.
                                objLorvaDexPortFolioInfo.m_nContractType = -1;
                                // A -1 result is logged but does not return: the loop below still
                                // runs over objLink as the call left it, and the combo is rebuilt
                                // from whatever it holds.
                                if (m_objDGCXDataInfo.GetDGCXFAOScripInfoForQuickWatch(objLorvaDexPortFolioInfo, ref objLink) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "GetDGCXFAOScripInfo Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                }


                                // Each node is cast to the DGCX scrip type, so a node of another
                                // type throws and ends the handler through the catch. The display
                                // symbol bytes become a string with trailing null characters
                                // removed, and ArrayList.Contains compares strings by value, so
                                // duplicates are dropped while first-seen order is kept. For
                                // example, display symbols A, B, A, C give A, B, C.
                                for (int nIndex = 0; nIndex < objLink.GetNoOfNodes(); nIndex++)
                                {

                                    object objCObject = objLink.GetNode(nIndex);
                                    TickerPlant_DGCX.CTickerPlantDGCXScripInfo objLorvaDexDGCXScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXScripInfo();
                                    objLorvaDexDGCXScripInfo = (TickerPlant_DGCX.CTickerPlantDGCXScripInfo)objCObject;
                                    string strDisplaySymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);
                                    if (!arrylist.Contains(strDisplaySymbol))
                                    {
                                        arrylist.Add(strDisplaySymbol);
                                    }
                                }


                                // The placeholder inserted before the lookup is removed here; the
                                // combo ends up with only the de-duplicated display symbols and no
                                // selection.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(arrylist.ToArray());
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(140, 15);
                                break;
                            }

                        // LIFFE recognizes only the F&O instrument type; for any other type the
                        // symbol combo is cleared and left empty.
                        case "LIFFE":
                            {
                                if (strSessionIndicator == "ETH")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_ETH;
                                }
                                else if (strSessionIndicator == "COMP")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_COMP;
                                }

                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                if (m_ComboBoxSessionIndicator.Items.Count > 0)
                                {
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;
                                }
                                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                FillPortFolioForLIFFE(objLorvaDexPortFolioInfo);
                                ArrayList arraylistSymbols = new ArrayList();
                                if (m_ComboBoxInstrumentType.Text == "F&O")
                                {
                                    if (m_objLIFFEDataInfo.GetLIFFEFAOSymbol(objLorvaDexPortFolioInfo, ref arraylistSymbols) == -1)
                                    {
                                        return;
                                    }
                                }
                                // The LIFFE symbol combo is 200 wide, and the expiry combo again
                                // ends with a single selected N/A entry.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(arraylistSymbols.ToArray());
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(200, 15);
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;

                                break;
                            }
                        // SMX repeats the DGCX steps with the SMX data object and scrip type,
                        // including the logged but non-fatal lookup failure and the
                        // order-preserving removal of duplicate display symbols.
                        case "SMX":
                            {
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                ArrayList arrylist = new ArrayList();
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;

                                TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                FillPortFolioForSMX(objLorvaDexPortFolioInfo);
                                TickerPlant_Common.CLINKLIST objLink = new TickerPlant_Common.CLINKLIST();
                                // As for DGCX, the contract type is forced to -1 after the
                                // portfolio helper has run.
                                objLorvaDexPortFolioInfo.m_nContractType = -1;
                                if (m_objSMXDataInfo.GetSMXFAOScripInfoForQuickWatch(objLorvaDexPortFolioInfo, ref objLink) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "GetSMXFAOScripInfo Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                }


                                // A node that is not an SMX scrip record makes the cast throw,
                                // which ends the handler through the catch; trailing null
                                // characters are stripped before the duplicate test.
                                for (int nIndex = 0; nIndex < objLink.GetNoOfNodes(); nIndex++)
                                {

                                    object objCObject = objLink.GetNode(nIndex);
                                    TickerPlant_SMX.CTickerPlantSMXScripInfo objLorvaDexSMXScripInfo = new TickerPlant_SMX.CTickerPlantSMXScripInfo();
                                    objLorvaDexSMXScripInfo = (TickerPlant_SMX.CTickerPlantSMXScripInfo)objCObject;
                                    string strDisplaySymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_btDisplaySymbol);
                                    if (!arrylist.Contains(strDisplaySymbol))
                                    {
                                        arrylist.Add(strDisplaySymbol);
                                    }
                                }


                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(arrylist.ToArray());
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(140, 15);
                                break;
                            }
                        // Unlike COMEX and NYMEX, DCE reads the session combo's Text after moving
                        // it to index 0, so the RTH test sees the first entry rather than the
                        // session captured at the top. Any other text, including an empty one,
                        // selects SESS_ETH.
                        case "DCE":
                            {
                                if (m_ComboBoxSessionIndicator.Items.Count > 0)
                                {
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;
                                }
                                if (m_ComboBoxSessionIndicator.Text == "RTH")
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_RTH;
                                }
                                else
                                {
                                    nIndicator = (int)TickerPlant_Common.ESessionIndicatorEnum.SESS_ETH;
                                }
                                ArrayList arraylistSymbols = new ArrayList();
                                // The lookup gets the normalized option, never an empty one, and
                                // the computed session value; -1 logs and returns.
                                if (m_objDCEDataInfo.GetDCEFAOSymbol(strInstrument, strOption, nIndicator, ref arraylistSymbols) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetDCEFAOSymbol() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                    return;
                                }
                                // Same layout as COMEX: symbols, then a trailing placeholder, then
                                // index 0; N/A is added to the expiry combo without clearing it
                                // first.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.AddRange(arraylistSymbols.ToArray());
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                break;
                            }
                    }
                }

                #endregion NYMEX

                else if (strInstrument == "OPTION")
                {
                    // Reached only when the futures test above failed and the instrument is
                    // OPTION. The option type combo is made visible and is filled further down by
                    // FillOptionType for the exchange.
                    m_ComboBoxOptionType.Visible = true;
                    // The free-text strike box is shown only for exchanges outside this list of
                    // six. For example, NYMEX with OPTION shows the text box here, and the NYMEX
                    // case of the last switch then hides it again and shows the strike combo
                    // instead.
                    if (strExchange != "SGX" && strExchange != "ICE" && strExchange != "CBOT" && strExchange != "CME" && strExchange != "DGCX" && strExchange != "LIFFE")
                    {
                        m_TextBoxStrikePrice.Visible = true;
                        m_TextBoxStrikePrice.Enabled = true;
                    }
                    // For CME the symbol combo is reset to a lone placeholder; other exchanges
                    // keep their current symbol items and only have the first one selected below.
                    if (strExchange == "CME")
                    {
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxSymbol.Text = "";
                        m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                    }
                    // Index 0 is selected only when the combo has items, since SelectedIndex 0 on
                    // an empty ComboBox throws ArgumentOutOfRangeException, which would end in the
                    // catch.
                    if (m_ComboBoxSymbol.Items.Count > 0)
                    {
                        m_ComboBoxSymbol.SelectedIndex = 0;
                    }
                    if (m_ComboBoxSessionIndicator.Items.Count > 0)
                    {
                        m_ComboBoxSessionIndicator.SelectedIndex = 0;
                    }
                    // The strike text is cleared before FillOptionType so a strike typed for the
                    // previous instrument does not carry over; the symbol combo is narrowed to 110
                    // for option layouts.
                    m_TextBoxStrikePrice.Clear();
                    FillOptionType(strExchange);
                    m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);
                }

                #region NSEDEBT
                // Runs regardless of the branches above. For NSE WDM the instrument text drives
                // the issuer list through FillIssuerType, while ALL replaces the group and series
                // list with a single selected ALL entry.
                if (strExchange == "NSE" && m_ComboBoxInstrumentType.Text == "WDM")
                {
                    // When the change came from the ISIN side, m_bIsFromISIN is set and the ISIN
                    // text is left alone; otherwise it is reset to its unselected text.
                    if (!m_bIsFromISIN)
                    {
                        m_ComboBoxISINNo.Text = "-SELECT-";
                    }
                    if (m_ComboBoxInstrument.Text != "ALL")
                    {
                        FillIssuerType(m_ComboBoxInstrument.Text);
                    }
                    else
                    {
                        m_ComboBoxGroupSeries.Items.Clear();
                        m_ComboBoxGroupSeries.Items.Insert(0, "ALL");
                        m_ComboBoxGroupSeries.SelectedIndex = 0;
                    }
                }
                #endregion NSEDEBT

                #region NSE-DEBT
                // For NSE DEBT the m_bIsFrom flags decide whether this instrument change reloads
                // symbols. m_bIsFromInstrument starts true, and the first set flag among
                // InstrumentType, Symbol and ISIN wins and clears the others, including
                // m_bIsFromInstrument. For example, with m_bIsFromSymbol true and the others
                // false, the instrument, type and ISIN flags end false, m_bIsFromSymbol stays
                // true, and no search is made.
                if (m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "DEBT")
                {
                    m_bIsFromInstrument = true;
                    if (m_bIsFromInstrumentType)
                    {
                        m_bIsFromInstrument = false;
                        m_bIsFromSymbol = false;
                        m_bIsFromISIN = false;
                    }
                    else if (m_bIsFromSymbol)
                    {
                        m_bIsFromInstrument = false;
                        m_bIsFromInstrumentType = false;
                        m_bIsFromISIN = false;
                    }
                    else if (m_bIsFromISIN)
                    {
                        m_bIsFromInstrument = false;
                        m_bIsFromInstrumentType = false;
                        m_bIsFromSymbol = false;
                    }
                    // Here no other flag was set, so they are cleared again only as a repeat, and
                    // the symbol combo is rebuilt from a placeholder plus whatever SymbolSearch
                    // adds for NSE DEBT. m_bIsFromInstrument remains true after this call.
                    if (m_bIsFromInstrument)
                    {
                        m_bIsFromInstrumentType = false;
                        m_bIsFromSymbol = false;
                        m_bIsFromISIN = false;
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                        // A SymbolSearch failure is logged and returns, skipping the
                        // SelectionLength resets at the end; the NSE section further down does
                        // nothing for the DEBT type in any case.
                        if (-1 == SymbolSearch("NSE", "DEBT"))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxGroupSeries_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                            return;

                        }
                    }

                }
                #endregion NSE-DEBT

                #region MONEYMKT

                // Money market LIBOR: a specific instrument loads its long descriptions through
                // GetLIBORLongDesc, while ALL loads every money market symbol for the instrument
                // type text. The symbol combo is cleared first, so a failed lookup returns with it
                // empty, and only the ALL lookup writes a log entry on failure.
                if (strExchange == "MoneyMkt" && strInstrumentType == "LIBOR")
                {
                    m_ComboBoxSymbol.Items.Clear();
                    ArrayList arraylistSymbolList = new ArrayList();
                    if (m_ComboBoxInstrument.Text != "ALL")
                    {

                        if (-1 == m_objGeneralFeedDataInfo.GetLIBORLongDesc(m_ComboBoxInstrument.Text, ref arraylistSymbolList))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (m_objGeneralFeedDataInfo.GetGeneralFeedMoneyMarketsSymbol(m_ComboBoxInstrumentType.Text, ref arraylistSymbolList) == -1)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetGeneralFeedMoneyMarketsSymbol() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                            return;
                        }
                    }
                    // Items are added and the first selected only for a non-empty list, since
                    // SelectedIndex 0 on an empty combo would throw. With an empty list the combo
                    // stays empty, without a placeholder.
                    if (arraylistSymbolList.Count > 0)
                    {
                        m_ComboBoxSymbol.Items.AddRange(arraylistSymbolList.ToArray());
                        m_ComboBoxSymbol.SelectedIndex = 0;
                    }
                    m_ComboBoxSymbol.Size = new System.Drawing.Size(134, 15);
                }
                #endregion MONEYMKT

                #region ECONIND

                // Economic indicators: a real instrument selection loads its frequencies through
                // FillFrequencyForEconData, while the padded placeholder resets the group and
                // series combo to a single selected placeholder.
                if (strExchange == "ECOIND")
                {
                    if (m_ComboBoxInstrument.Text != " -SELECT- ")
                    {
                        FillFrequencyForEconData(m_ComboBoxInstrument.Text);
                    }
                    else
                    {
                        m_ComboBoxGroupSeries.Items.Clear();
                        m_ComboBoxGroupSeries.Items.Insert(0, " -SELECT- ");
                        m_ComboBoxGroupSeries.SelectedIndex = 0;
                    }
                }
                #endregion ECONIND

                // The final section is an if/else on NSE. NSE handles only its F&O, EQUITY and
                // SPREAD types here; every other exchange, including those already served by the
                // futures branch above, goes through the switch in the else part.
                if (strExchange == "NSE")
                {
                    #region  NSE-FAO

                    // For these NSE types the symbol combo starts as a lone placeholder and the
                    // strike list is emptied. Each instrument case then lets SymbolSearch fill
                    // symbols and, when a real symbol ends up shown, fetches its expiry dates.
                    if ((strInstrumentType == "F&O" || strInstrumentType == "EQUITY" || strInstrumentType == "SPREAD"))
                    {
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                        m_ComboBoxStrikePrice.Items.Clear();

                        switch (strInstrument)
                        {
                            // Futures cases hide the option type and both strike controls. The
                            // placeholder check compares trimmed texts, so ' -SELECT- ',
                            // '-SELECT-' and an empty text all count as unselected; the method
                            // then returns before GetExpiryDate and FillExpiryDate, leaving the
                            // expiry combo as it was.
                            case "FUTIDX":
                                {
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_TextBoxStrikePrice.Clear();
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Visible = false;
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                    {
                                        return;
                                    }
                                    // NSE calls pass 4 as the first argument, then the shown
                                    // symbol, XX for the option and the instrument text; the dates
                                    // go into arraylistExpirydate and reach the expiry combo
                                    // through FillExpiryDate after the switch.
                                    if (-1 == GetExpiryDate(4, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NSE FAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    break;
                                }
                            // FUTSTK runs the same steps as FUTIDX; only the instrument text
                            // handed on to GetExpiryDate differs.
                            case "FUTSTK":
                                {
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_TextBoxStrikePrice.Clear();
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Visible = false;
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                    {
                                        return;
                                    }
                                    if (-1 == GetExpiryDate(4, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NSE FAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    break;
                                }
                            // Index options offer CE and PE and select CE; the strike combo, not
                            // the text box, is shown for picking a strike. The symbol combo is
                            // reset again here, with the same result as the reset before the
                            // switch.
                            case "OPTIDX":
                                {
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = true;
                                    m_ComboBoxOptionType.Items.Add("CE");
                                    m_ComboBoxOptionType.Items.Add("PE");
                                    m_ComboBoxOptionType.SelectedIndex = 0;
                                    m_TextBoxStrikePrice.Clear();
                                    m_ComboBoxStrikePrice.Visible = true;
                                    m_ComboBoxStrikePrice.Enabled = true;
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                    {
                                        return;
                                    }
                                    if (-1 == GetExpiryDate(4, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NSE FAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    break;
                                }
                            // Stock options offer CA, PA, CE and PE; CA is first and is therefore
                            // the entry selected by SelectedIndex 0.
                            case "OPTSTK":
                                {
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = true;
                                    m_ComboBoxOptionType.Items.Add("CA");
                                    m_ComboBoxOptionType.Items.Add("PA");
                                    m_ComboBoxOptionType.Items.Add("CE");
                                    m_ComboBoxOptionType.Items.Add("PE");
                                    m_ComboBoxOptionType.SelectedIndex = 0;
                                    m_TextBoxStrikePrice.Clear();
                                    m_ComboBoxStrikePrice.Visible = true;
                                    m_ComboBoxStrikePrice.Enabled = true;
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                    {
                                        return;
                                    }
                                    if (-1 == GetExpiryDate(4, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NSE FAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    break;
                                }
                        }
                        // Runs after any case that did not return, and also when the instrument
                        // matched no case, in which case it receives an empty list.
                        FillExpiryDate((int)TickerPlant_Common.EExchangeEnum.NSEFAO, arraylistExpirydate);
                    }

                    #endregion NSE-FAO
                }


                #region  MCX

                else
                {
                    // Per-exchange switch for everything except NSE. Exchanges without a case
                    // here, such as SGX, BURSAMALAYSIA, MoneyMkt or ECOIND, are left as the
                    // earlier blocks set them.
                    switch (strExchange)
                    {
                        // MCX only acts for the F&O instrument type; other types leave the
                        // controls untouched by this switch.
                        case "MCX":
                            switch (strInstrumentType)
                            {
                                case "F&O":
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    switch (strInstrument)
                                    {
                                        // Commodity and index futures share one path: option type
                                        // and strikes hidden, symbols searched, and expiry dates
                                        // fetched with 2 as the first GetExpiryDate argument once
                                        // a real symbol is shown.
                                        case "FUTCOM":
                                        case "FUTIDX":
                                            m_ComboBoxOptionType.Items.Clear();
                                            m_ComboBoxOptionType.Visible = false;
                                            m_TextBoxStrikePrice.Clear();
                                            m_TextBoxStrikePrice.Visible = false;
                                            m_ComboBoxStrikePrice.Visible = false;
                                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                                return;
                                            }
                                            if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                            {
                                                return;
                                            }
                                            if (-1 == GetExpiryDate(2, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for MCX FAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                                return;
                                            }
                                            break;
                                        // Option cases load CE and PE but select the first only
                                        // after SymbolSearch succeeds, so a failed search returns
                                        // with the option type combo filled and nothing selected.
                                        // The strike combo is shown and the text box hidden.
                                        case "OPTFUT":
                                        case "OPTCOM":
                                            {
                                                m_ComboBoxSymbol.Items.Clear();
                                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                                m_ComboBoxStrikePrice.Items.Clear();
                                                m_ComboBoxOptionType.Items.Clear();
                                                m_ComboBoxOptionType.Visible = true;
                                                m_TextBoxStrikePrice.Clear();
                                                m_TextBoxStrikePrice.Visible = false;
                                                m_ComboBoxStrikePrice.Visible = true;
                                                m_ComboBoxStrikePrice.Enabled = true;
                                                m_ComboBoxOptionType.Items.Add("CE");
                                                m_ComboBoxOptionType.Items.Add("PE");
                                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                                    return;
                                                }
                                                m_ComboBoxOptionType.SelectedIndex = 0;
                                                if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                                {
                                                    return;
                                                }
                                                if (-1 == GetExpiryDate(2, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for MCX FAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                                    return;
                                                }
                                                break;
                                            }
                                    }
                                    // Shared by both MCX instrument groups; it runs whenever the
                                    // case did not return, including for an instrument that
                                    // matched neither group, which passes an empty list.
                                    FillExpiryDate((int)TickerPlant_Common.EExchangeEnum.MCXFAO, arraylistExpirydate);


                                    break;
                            }
                            break;
                        // NCDEX mirrors MCX with 9 as the GetExpiryDate argument; its option case
                        // covers OPTFUT only, so OPTCOM matches nothing here.
                        case "NCDEX":
                            switch (strInstrumentType)
                            {
                                case "F&O":
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    switch (strInstrument)
                                    {
                                        case "FUTCOM":
                                        case "FUTIDX":
                                            m_ComboBoxOptionType.Items.Clear();
                                            m_ComboBoxOptionType.Visible = false;
                                            m_TextBoxStrikePrice.Clear();
                                            m_TextBoxStrikePrice.Visible = false;
                                            m_ComboBoxStrikePrice.Visible = false;
                                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                                return;
                                            }
                                            if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                            {
                                                return;
                                            }
                                            if (-1 == GetExpiryDate(9, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NCDEX FAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                                return;
                                            }
                                            break;
                                        // Besides the MCX steps, NCDEX options clear the expiry
                                        // combo and make it visible and enabled before the symbol
                                        // search, so an early return on the placeholder check
                                        // leaves it empty rather than showing another instrument's
                                        // dates.
                                        case "OPTFUT":
                                            {
                                                m_ComboBoxSymbol.Items.Clear();
                                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                                m_ComboBoxStrikePrice.Items.Clear();
                                                m_ComboBoxOptionType.Items.Clear();
                                                m_ComboBoxExpiryDate.Items.Clear();
                                                m_ComboBoxOptionType.Visible = true;
                                                m_TextBoxStrikePrice.Clear();
                                                m_TextBoxStrikePrice.Visible = false;
                                                m_ComboBoxStrikePrice.Visible = true;
                                                m_ComboBoxStrikePrice.Enabled = true;
                                                m_ComboBoxExpiryDate.Visible = true;
                                                m_ComboBoxExpiryDate.Enabled = true;
                                                m_ComboBoxOptionType.Items.Add("CE");
                                                m_ComboBoxOptionType.Items.Add("PE");
                                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                                    return;
                                                }
                                                m_ComboBoxOptionType.SelectedIndex = 0;
                                                if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                                {
                                                    return;
                                                }
                                                if (-1 == GetExpiryDate(9, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NCDEX FAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                                    return;
                                                }
                                                break;
                                            }
                                    }
                                    // Fills the expiry combo from the collected dates, tagged with
                                    // the NCDEX F&O exchange value.
                                    FillExpiryDate((int)TickerPlant_Common.EExchangeEnum.NCDEXFAO, arraylistExpirydate);
                                    break;
                            } break;
                        #endregion MCX

                        #region MCX-SX
                        // MCX-SX blanks the symbol text and handles each instrument separately.
                        // OPTCUR and FUTCUR use currency layouts; the index and stock cases follow
                        // the NSE pattern with 34 as the GetExpiryDate argument.
                        case "MCX-SX":
                            m_ComboBoxSymbol.Text = "";
                            switch (strInstrument)
                            {
                                // Currency options list CE, PE, CA and PA with CE selected, and
                                // show the strike combo.
                                case "OPTCUR":
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = true;
                                    m_ComboBoxOptionType.Items.Add("CE");
                                    m_ComboBoxOptionType.Items.Add("PE");
                                    m_ComboBoxOptionType.Items.Add("CA");
                                    m_ComboBoxOptionType.Items.Add("PA");
                                    m_ComboBoxOptionType.SelectedIndex = 0;
                                    m_TextBoxStrikePrice.Clear();
                                    m_ComboBoxStrikePrice.Visible = true;
                                    m_ComboBoxStrikePrice.Enabled = true;
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    // After SymbolSearch the symbol combo is moved to index 0; if
                                    // that is still the placeholder added above, the trimmed check
                                    // returns before GetExpiryDate.
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                                    if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                    {
                                        return;

                                    }
                                    if (-1 == GetExpiryDate(34, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "GetExpiryDate() for MCXSEFAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    break;
                                // Currency futures hide and disable the strike combo, reload
                                // symbols and select the first entry; no expiry lookup is made in
                                // this case.
                                case "FUTCUR":
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_TextBoxStrikePrice.Clear();
                                    m_ComboBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Enabled = false;
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                                    break;
                                // FUTIDX and FUTSTK hide option type and strikes, then follow the
                                // same search, placeholder check and expiry lookup as NSE, with 34
                                // as the argument.
                                case "FUTIDX":
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_TextBoxStrikePrice.Clear();
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Visible = false;
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                    {
                                        return;
                                    }
                                    if (-1 == GetExpiryDate(34, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for MCXSE FAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    break;
                                case "FUTSTK":
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_TextBoxStrikePrice.Clear();
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Visible = false;
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                    {
                                        return;
                                    }
                                    if (-1 == GetExpiryDate(34, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for MCXSE FAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    break;
                                // OPTIDX offers CE and PE; OPTSTK below offers CA, PA, CE and PE.
                                // Both show the strike combo and, unlike OPTCUR, do not move the
                                // symbol selection after SymbolSearch.
                                case "OPTIDX":
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = true;
                                    m_ComboBoxOptionType.Items.Add("CE");
                                    m_ComboBoxOptionType.Items.Add("PE");
                                    m_ComboBoxOptionType.SelectedIndex = 0;
                                    m_TextBoxStrikePrice.Clear();
                                    m_ComboBoxStrikePrice.Visible = true;
                                    m_ComboBoxStrikePrice.Enabled = true;
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }

                                    if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                    {
                                        return;
                                    }
                                    if (-1 == GetExpiryDate(34, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for MCXSE FAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    break;
                                case "OPTSTK":
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = true;
                                    m_ComboBoxOptionType.Items.Add("CA");
                                    m_ComboBoxOptionType.Items.Add("PA");
                                    m_ComboBoxOptionType.Items.Add("CE");
                                    m_ComboBoxOptionType.Items.Add("PE");
                                    m_ComboBoxOptionType.SelectedIndex = 0;
                                    m_TextBoxStrikePrice.Clear();
                                    m_ComboBoxStrikePrice.Visible = true;
                                    m_ComboBoxStrikePrice.Enabled = true;
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                    {
                                        return;
                                    }
                                    if (-1 == GetExpiryDate(34, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for MCXSE FAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    break;
                            } break;
                        #endregion MCX-SX

                        #region NSE-CUR
                        // NSE-CUR repeats the MCX-SX currency cases with 35 as the expiry argument
                        // for options; FUTIRD, FUTCUR and FUTIRT share the futures layout with no
                        // expiry lookup.
                        case "NSE-CUR":
                            m_ComboBoxSymbol.Text = "";
                            switch (strInstrument)
                            {
                                case "OPTCUR":
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = true;
                                    m_ComboBoxOptionType.Items.Add("CE");
                                    m_ComboBoxOptionType.Items.Add("PE");
                                    m_ComboBoxOptionType.Items.Add("CA");
                                    m_ComboBoxOptionType.Items.Add("PA");
                                    m_ComboBoxOptionType.SelectedIndex = 0;
                                    m_TextBoxStrikePrice.Clear();
                                    m_ComboBoxStrikePrice.Visible = true;
                                    m_ComboBoxStrikePrice.Enabled = true;
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    // If index 0 is still the placeholder after SymbolSearch, the
                                    // check below returns before the expiry lookup.
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                                    if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                    {
                                        return;
                                    }
                                    if (-1 == GetExpiryDate(35, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "GetExpiryDate() for NCXFAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    break;
                                case "FUTIRD":
                                case "FUTCUR":
                                case "FUTIRT":
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_TextBoxStrikePrice.Clear();
                                    m_ComboBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Enabled = false;
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                                    break;
                            }
                            break;
                        #endregion NSE-CUR

                        #region LME
                        // LME sets control visibility per instrument, then always rebuilds the
                        // symbol list, and for options or forward-style instruments also fills
                        // expiry dates or unique-info entries from the LME data object.
                        case "LME":
                            TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            m_ComboBoxCurrencyName.Visible = true;
                            // The currency list is filled only when empty, with USD as its
                            // starting text. WAREHOUSE and INDEX clear it below, so the next LME
                            // selection fills it again, while other instruments keep whatever
                            // currency the user picked.
                            if (m_ComboBoxCurrencyName.Items.Count == 0)
                            {
                                m_ComboBoxCurrencyName.Items.Add("USD");
                                m_ComboBoxCurrencyName.Items.Add("STERLING");
                                m_ComboBoxCurrencyName.Items.Add("JPY");
                                m_ComboBoxCurrencyName.Items.Add("EURO");
                                m_ComboBoxCurrencyName.Items.Add("AGG.TOTAL");
                                m_ComboBoxCurrencyName.Text = "USD";
                            }
                            switch (strInstrument)
                            {
                                // Forward and spread instruments hide option type, expiry and
                                // strike controls and show the LME unique-info combo. The session
                                // combo is reused for report choices: FWD OFFICIAL and FWD
                                // UNOFFICIAL list SELECT and RING KERB, while FWD OUTRIGHT and
                                // SPREAD 3M add REPORT between them.
                                case "FWD OFFICIAL":
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_ComboBoxLMEUniqueInfo.Visible = true;
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Visible = false;
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Visible = false;
                                    m_ComboBoxSessionIndicator.Items.Clear();
                                    m_ComboBoxSessionIndicator.Items.Add("SELECT");
                                    m_ComboBoxSessionIndicator.Items.Add("RING KERB");
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;

                                    break;
                                case "FWD UNOFFICIAL":
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_ComboBoxLMEUniqueInfo.Visible = true;
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Visible = false;
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Visible = false;
                                    m_ComboBoxSessionIndicator.Items.Clear();
                                    m_ComboBoxSessionIndicator.Items.Add("SELECT");
                                    m_ComboBoxSessionIndicator.Items.Add("RING KERB");
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;
                                    break;
                                case "FWD OUTRIGHT":
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_ComboBoxLMEUniqueInfo.Visible = true;
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Visible = false;
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Visible = false;
                                    m_ComboBoxSessionIndicator.Items.Clear();
                                    m_ComboBoxSessionIndicator.Items.Add("SELECT");
                                    m_ComboBoxSessionIndicator.Items.Add("REPORT");
                                    m_ComboBoxSessionIndicator.Items.Add("RING KERB");
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;
                                    break;
                                // OPTION and TAPO show option type, expiry and the strike combo,
                                // hide the strike text box and the unique-info combo, and load
                                // option types through FillOptionType for LME.
                                case "OPTION":
                                    m_ComboBoxOptionType.Visible = true;
                                    m_ComboBoxLMEUniqueInfo.Visible = false;
                                    m_ComboBoxExpiryDate.Visible = true;
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    m_ComboBoxStrikePrice.Enabled = true;
                                    m_ComboBoxStrikePrice.Visible = true;
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_TextBoxStrikePrice.Enabled = false;
                                    FillOptionType(strExchange);
                                    break;
                                case "TAPO":
                                    m_ComboBoxOptionType.Visible = true;
                                    m_ComboBoxLMEUniqueInfo.Visible = false;
                                    m_ComboBoxExpiryDate.Visible = true;
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    m_ComboBoxStrikePrice.Enabled = true;
                                    m_ComboBoxStrikePrice.Visible = true;
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_TextBoxStrikePrice.Enabled = false;
                                    FillOptionType(strExchange);

                                    break;

                                // WAREHOUSE also clears and hides the currency combo and limits
                                // the session list to SELECT and REPORT.
                                case "WAREHOUSE":
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_ComboBoxLMEUniqueInfo.Visible = true;
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Visible = false;
                                    m_ComboBoxCurrencyName.Items.Clear();
                                    m_ComboBoxCurrencyName.Visible = false;
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Visible = false;
                                    m_ComboBoxSessionIndicator.Items.Clear();
                                    m_ComboBoxSessionIndicator.Items.Add("SELECT");
                                    m_ComboBoxSessionIndicator.Items.Add("REPORT");
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;
                                    break;
                                case "SPREAD 3M":
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_ComboBoxLMEUniqueInfo.Visible = true;
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Visible = false;
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Visible = false;
                                    m_ComboBoxSessionIndicator.Items.Clear();
                                    m_ComboBoxSessionIndicator.Items.Add("SELECT");
                                    m_ComboBoxSessionIndicator.Items.Add("REPORT");
                                    m_ComboBoxSessionIndicator.Items.Add("RING KERB");
                                    m_ComboBoxSessionIndicator.SelectedIndex = 0;
                                    break;
                                // SPREADS hides the same controls as the forward cases but leaves
                                // the session combo's items as they are.
                                case "SPREADS":
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_ComboBoxLMEUniqueInfo.Visible = true;
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Visible = false;
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Visible = false;
                                    break;
                                // INDEX hides every auxiliary control, including the session
                                // combo, which is hidden without being cleared.
                                case "INDEX":
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_ComboBoxLMEUniqueInfo.Visible = false;
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Visible = false;
                                    m_ComboBoxCurrencyName.Items.Clear();
                                    m_ComboBoxCurrencyName.Visible = false;
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Visible = false;
                                    m_ComboBoxSessionIndicator.Visible = false;
                                    break;
                            }


                            // After the per-instrument layout, the expiry list is always emptied
                            // and the symbol combo restarted from a placeholder, so SymbolSearch
                            // and the expiry fill below start from a known state.
                            m_ComboBoxExpiryDate.Items.Clear();
                            if (m_ComboBoxSymbol.Items.Count > 0)
                            {
                                m_ComboBoxSymbol.Items.Clear();
                            }
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            // Forward, warehouse and spread instruments start the unique-info
                            // combo at a selected N/A entry before FillUniqueInfo runs further
                            // down.
                            if (strInstrument == "FWD OFFICIAL" || strInstrument == "FWD OUTRIGHT" || strInstrument == "FWD UNOFFICIAL" || strInstrument == "WAREHOUSE" || strInstrument == "SPREAD 3M" || strInstrument == "SPREADS")
                            {
                                m_ComboBoxLMEUniqueInfo.Items.Clear();
                                m_ComboBoxLMEUniqueInfo.Items.Insert(0, "N/A");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                            }
                            else if (strInstrument == "INDEX")
                            {
                                // For INDEX the search key is the instrument type with INDEX
                                // appended; a type text T becomes TINDEX, so SymbolSearch sees a
                                // different key from the other LME instruments.
                                strInstrumentType += strInstrument;
                            }


                            // Symbols are searched before the portfolio is filled; a -1 from
                            // FillPortFolioInfoForLME afterward ends the handler without a log
                            // entry, after the symbol combo already has its new items.
                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrumentType_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                return;
                            }
                            m_ComboBoxSymbol.Size = new System.Drawing.Size(150, 15);
                            if (-1 == FillPortFolioInfoForLME(objLorvaDexPortFolioInfo))
                            {
                                return;
                            }
                            // Options and TAPO fetch expiry dates for the filled portfolio and
                            // show them through FillExpiryDate; forward-style instruments call
                            // FillUniqueInfo with the same portfolio instead, and INDEX gets
                            // neither.
                            if (strInstrument == "OPTION" || strInstrument == "TAPO")
                            {
                                if (-1 == m_objLMEDataInfo.GetExpiryDates(objLorvaDexPortFolioInfo, ref arraylistExpirydate, false))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "LME GetExpiryDates() failed", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                    return;
                                }

                                FillExpiryDate((int)TickerPlant_Common.EExchangeEnum.LME, arraylistExpirydate);
                            }
                            else if (strInstrument == "FWD OFFICIAL" || strInstrument == "FWD OUTRIGHT" || strInstrument == "FWD UNOFFICIAL" || strInstrument == "WAREHOUSE" || strInstrument == "SPREAD 3M" || strInstrument == "SPREADS")
                            { 
                                FillUniqueInfo(objLorvaDexPortFolioInfo);
                            }
                            break;
                        #endregion LME

                        #region CCIL
                        // CCIL loads symbols by instrument type from the CCIL data object after
                        // FillPortFolioForCCIL. Here the placeholder comes first and is selected,
                        // the reverse of the trailing placeholder used in the futures branch.
                        case "CCIL":

                            // All switch sections share one declaration scope in C#. The LME case
                            // already declares objLorvaDexPortFolioInfo, so CCIL needs distinct
                            // names here.
                            TickerPlant_Common.CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo1 = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            ArrayList arraylistSymbols1 = new ArrayList();
                            switch (strInstrumentType)
                            {
                                case "NDSOM":
                                    FillPortFolioForCCIL(objLorvaDexPortFolioInfo1);
                                    m_objCCILDataInfo.GetCCILRBINDSOMSymbolList(objLorvaDexPortFolioInfo1, ref arraylistSymbols1);
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    m_ComboBoxSymbol.Items.AddRange(arraylistSymbols1.ToArray());
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                                    // NDSOM hides the group and series combo; NDS CALL MONEY
                                    // leaves its visibility unchanged.
                                    m_ComboBoxGroupSeries.Visible = false;
                                    break;
                                case "NDS CALL MONEY":
                                    FillPortFolioForCCIL(objLorvaDexPortFolioInfo1);
                                    m_objCCILDataInfo.GetCCILRBINDSCallMoneySymbolList(objLorvaDexPortFolioInfo1, ref arraylistSymbols1);
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    m_ComboBoxSymbol.Items.AddRange(arraylistSymbols1.ToArray());
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                                    break;

                                case "CROMS":
                                    FillPortFolioForCCIL(objLorvaDexPortFolioInfo1);
                                    m_objCCILDataInfo.GetCCILCROMSSymbolList(objLorvaDexPortFolioInfo1, ref arraylistSymbols1);
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    m_ComboBoxSymbol.Items.AddRange(arraylistSymbols1.ToArray());
                                    // CROMS widens the symbol combo and hides option type and
                                    // session. The group and series combo is shown for SPECIAL and
                                    // hidden for BASKET; any other instrument text leaves it as it
                                    // was.
                                    m_ComboBoxSymbol.Size = new System.Drawing.Size(140, 15);
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                                    m_ComboBoxOptionType.Visible = false;
                                    m_ComboBoxSessionIndicator.Visible = false;
                                    if (m_ComboBoxInstrument.Text == "SPECIAL")
                                    {
                                        m_ComboBoxGroupSeries.Visible = true;
                                    }
                                    else if (m_ComboBoxInstrument.Text == "BASKET")
                                    {
                                        m_ComboBoxGroupSeries.Visible = false;
                                    }
                                    break;
                            }
                            break;

                        #endregion CCIL
                        #region ICE
                        // ICE, SMX, COMEX, NYMEX, CBOT, DGCX, LIFFE and DCE all apply this rule
                        // after the futures or OPTION branch above: the strike text box is always
                        // hidden, and the strike combo is shown and enabled only for OPTION. For
                        // FUTURE, for example, it is hidden and disabled.
                        case "ICE":
                            if (m_ComboBoxInstrument.Text == "OPTION")
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxStrikePrice.Enabled = true;
                            }
                            else
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Enabled = false;

                            }
                            break;

                        #endregion ICE
                        #region SMX
                        // Same strike-control rule as the ICE case.
                        case "SMX":
                            if (m_ComboBoxInstrument.Text == "OPTION")
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxStrikePrice.Enabled = true;
                            }
                            else
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Enabled = false;

                            }
                            break;

                        #endregion SMX
                        #region COMEX
                        // Same strike-control rule as the ICE case; for COMEX OPTION it also hides
                        // the text box that the OPTION branch showed.
                        case "COMEX":
                            if (m_ComboBoxInstrument.Text == "OPTION")
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxStrikePrice.Enabled = true;
                            }
                            else
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Enabled = false;

                            }
                            break;

                        #endregion COMEX
                        #region NYMEX
                        // Same strike-control rule as the ICE case; for NYMEX OPTION it also hides
                        // the text box that the OPTION branch showed.
                        case "NYMEX":
                            if (m_ComboBoxInstrument.Text == "OPTION")
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxStrikePrice.Enabled = true;
                            }
                            else
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Enabled = false;

                            }
                            break;

                        #endregion NYMEX
                        #region CBOT
                        // Same strike-control rule as the ICE case.
                        case "CBOT":
                            if (m_ComboBoxInstrument.Text == "OPTION")
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxStrikePrice.Enabled = true;
                            }
                            else
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Enabled = false;

                            }
                            break;

                        #endregion CBOT
                        #region FIMMDA
                        // FIMMDA acts only for the Benchmark Index type, and what it does depends
                        // on whether the change came from the ISIN combo. When it did, the symbol
                        // list is derived from the ISIN and instrument texts and the method
                        // returns; otherwise the ISIN is reset and symbols are searched. The
                        // instrument type is read from the combo again here.
                        case "FIMMDA":
                            string strInstrumentType1 = m_ComboBoxInstrumentType.Text;

                            if (strInstrumentType1 == "Benchmark Index")
                            {
                                if (m_bIsFromISIN)
                                {
                                    // idx, name and symbol hold the ISIN, instrument and symbol
                                    // texts as they stand at this point, after any changes made
                                    // earlier in this call.
                                    string idx = m_ComboBoxISINNo.Text;
                                    string name = m_ComboBoxInstrument.Text;
                                    string symbol = m_ComboBoxSymbol.Text;
                                    ArrayList arlist = new ArrayList();
                                    // With no instrument chosen but a symbol shown, the symbol
                                    // text is put back to the placeholder. m_bIsFromSymbol is true
                                    // only while Text is assigned, so code run during that
                                    // assignment sees the flag set, and it is false again
                                    // afterward.
                                    if (name == " -SELECT- " && symbol != " -SELECT- ")
                                    {
                                        m_bIsFromSymbol = true;
                                        m_ComboBoxSymbol.Text = " -SELECT- ";
                                        m_bIsFromSymbol = false;
                                    }
                                    // Same flag pattern for the ISIN text when both ISIN and
                                    // instrument are unselected.
                                    if (idx == " -SELECT- " && name == " -SELECT- ")
                                    {
                                        m_bIsFromSymbol = true;
                                        m_ComboBoxISINNo.Text = " -SELECT- ";
                                        m_bIsFromSymbol = false;
                                    }
                                    // Only with both an ISIN and an instrument chosen is the
                                    // symbol combo rebuilt: the benchmark entries for the ISIN are
                                    // fetched, and each entry whose index name, with trailing
                                    // nulls removed, equals the instrument text adds its symbol.
                                    // For example, entries with index names N1, N2, N1 and
                                    // instrument N1 give two symbols.
                                    if (idx != " -SELECT- " && name != " -SELECT- ")
                                    {
                                        m_ComboBoxSymbol.Items.Clear();
                                        m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexAndSymbol(idx, ref arlist);
                                        if (arlist.Count > 0)
                                        {
                                            // foreach casts each element to CLorvaDexPortFolioInfo.
                                            // An element of another type would throw, and the
                                            // outer catch would log it.
                                            foreach (TickerPlant_Common.CTickerPlantPortFolioInfo var in arlist)
                                            {
                                                if (name == TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(var.m_btIndexName))
                                                {
                                                    symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(var.m_btSymbolDetailInfo);
                                                    m_ComboBoxSymbol.Items.Add(symbol);
                                                }
                                            }
                                            // The first symbol is selected only if at least one
                                            // entry matched, avoiding SelectedIndex 0 on an empty
                                            // list.
                                            if (m_ComboBoxSymbol.Items.Count > 0)
                                                m_ComboBoxSymbol.SelectedIndex = 0;
                                        }
                                    }
                                    // Every ISIN-driven call returns here, including one that
                                    // changed nothing, so it skips the SelectionLength resets at
                                    // the end of the method.
                                    return;
                                }
                                else
                                {

                                    // Without an ISIN trigger, the strike controls are hidden and
                                    // disabled, the ISIN text is reset under the same
                                    // m_bIsFromSymbol pattern, and the symbol combo restarts from
                                    // a placeholder that SymbolSearch extends; index 0 is selected
                                    // afterward.
                                    m_TextBoxStrikePrice.Enabled = false;
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Enabled = false;
                                    m_bIsFromSymbol = true;
                                    m_ComboBoxISINNo.Text = " -SELECT- ";
                                    m_bIsFromSymbol = false;
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrumentType_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    m_ComboBoxSymbol.SelectedIndex = 0;

                                }

                            }
                            break;

                        #endregion FIMMDA
                        #region FBIL
                        // FBIL follows the FIMMDA steps exactly, with the FBIL data object
                        // supplying the benchmark entries for an ISIN.
                        case "FBIL":

                            string strInstrumentType2 = m_ComboBoxInstrumentType.Text;

                            if (strInstrumentType2 == "Benchmark Index")
                            {
                                if (m_bIsFromISIN)
                                {
                                    string idx = m_ComboBoxISINNo.Text;
                                    string name = m_ComboBoxInstrument.Text;
                                    string symbol = m_ComboBoxSymbol.Text;
                                    ArrayList arlist = new ArrayList();
                                    if (name == " -SELECT- " && symbol != " -SELECT- ")
                                    {
                                        m_bIsFromSymbol = true;
                                        m_ComboBoxSymbol.Text = " -SELECT- ";
                                        m_bIsFromSymbol = false;
                                    }
                                    if (idx == " -SELECT- " && name == " -SELECT- ")
                                    {
                                        m_bIsFromSymbol = true;
                                        m_ComboBoxISINNo.Text = " -SELECT- ";
                                        m_bIsFromSymbol = false;
                                    }
                                    if (idx != " -SELECT- " && name != " -SELECT- ")
                                    {
                                        m_ComboBoxSymbol.Items.Clear();
                                        // The entries for the ISIN are filtered by index name just
                                        // as for FIMMDA; an empty result leaves the symbol combo
                                        // cleared with nothing selected.
                                        m_objFBILDataInfo.GetFBILBenchmarkIndexAndSymbol(idx, ref arlist);
                                        if (arlist.Count > 0)
                                        {
                                            foreach (TickerPlant_Common.CTickerPlantPortFolioInfo var in arlist)
                                            {
                                                if (name == TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(var.m_btIndexName))
                                                {
                                                    symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(var.m_btSymbolDetailInfo);
                                                    m_ComboBoxSymbol.Items.Add(symbol);
                                                }
                                            }
                                            if (m_ComboBoxSymbol.Items.Count > 0)
                                                m_ComboBoxSymbol.SelectedIndex = 0;
                                        }
                                    }
                                    return;
                                }
                                else
                                {

                                    m_TextBoxStrikePrice.Enabled = false;
                                    m_TextBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Enabled = false;
                                    m_bIsFromSymbol = true;
                                    m_ComboBoxISINNo.Text = " -SELECT- ";
                                    m_bIsFromSymbol = false;
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrumentType_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    m_ComboBoxSymbol.SelectedIndex = 0;

                                }

                            }
                            break;

                        #endregion FBIL
                        #region CME
                        // CME toggles only the strike combo; the strike text box keeps its earlier
                        // state, and the OPTION branch above does not show it for CME either.
                        case "CME":
                            if (m_ComboBoxInstrument.Text == "OPTION")
                            {
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxStrikePrice.Enabled = true;
                            }
                            else
                            {
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Enabled = false;

                            }
                            break;

                        #endregion CME
                        #region TULLETT
                        // TULLETT reuses the option type combo to list product codes for the
                        // instrument type and instrument. A selected instrument is looked up, and
                        // on -1 the combo is reset to a lone placeholder at width 160 and the
                        // method returns. With the placeholder as instrument no lookup is made and
                        // the combo ends with only the placeholder.
                        case "TULLETT":

                            ArrayList arraylistSymbols = new ArrayList();
                            if (strInstrument != " -SELECT- ")
                            {
                                if (-1 == m_objTullettDataInfo.GetTullettProductCode(strInstrumentType, strInstrument, ref arraylistSymbols))
                                {
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Items.Add(" -SELECT- ");
                                    m_ComboBoxOptionType.SelectedIndex = 0;
                                    m_ComboBoxOptionType.Size = new System.Drawing.Size(160, 15);
                                    return;
                                }
                            }
                            m_ComboBoxOptionType.Items.Clear();

                            if (arraylistSymbols.Count > 0)
                            {
                                // Codes are sorted with ArrayList.Sort's default comparer, which
                                // requires every element to be comparable with the others; the
                                // placeholder is added after sorting, so it stays first whatever
                                // the sort order.
                                arraylistSymbols.Sort();

                                m_ComboBoxOptionType.Items.Add(" -SELECT- ");
                                m_ComboBoxOptionType.Items.AddRange(arraylistSymbols.ToArray());
                                m_ComboBoxOptionType.SelectedIndex = 0;
                            }
                            else
                            {
                                m_ComboBoxOptionType.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxOptionType.SelectedIndex = 0;
                            }
                            // The option type combo is widened to 160 for product codes, replacing
                            // the 50 set at the top of the method.
                            m_ComboBoxOptionType.Size = new System.Drawing.Size(160, 15);
                            break;
                        #endregion TULLETT
                        #region DGCX
                        // Same strike-control rule as the ICE case; DGCX with SPOT or FUTURE gets
                        // the strike combo hidden and disabled.
                        case "DGCX":
                            if (m_ComboBoxInstrument.Text == "OPTION")
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxStrikePrice.Enabled = true;
                            }
                            else
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Enabled = false;

                            }
                            break;

                        #endregion DGCX
                        #region LIFFE
                        // Same strike-control rule as the ICE case.
                        case "LIFFE":
                            if (m_ComboBoxInstrument.Text == "OPTION")
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxStrikePrice.Enabled = true;
                            }
                            else
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Enabled = false;

                            }
                            break;

                        #endregion LIFFE
                        #region BSE-CUR
                        // BSE-CUR repeats the NSE-CUR currency cases but passes the exchange
                        // literal to SymbolSearch and 34 to GetExpiryDate for options, which list
                        // only CE and PE.
                        case "BSE-CUR":
                            m_ComboBoxSymbol.Text = "";
                            switch (strInstrument)
                            {
                                case "OPTCUR":
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = true;
                                    m_ComboBoxOptionType.Items.Add("CE");
                                    m_ComboBoxOptionType.Items.Add("PE");
                                    m_ComboBoxOptionType.SelectedIndex = 0;
                                    m_TextBoxStrikePrice.Clear();
                                    m_ComboBoxStrikePrice.Visible = true;
                                    m_ComboBoxStrikePrice.Enabled = true;
                                    if (-1 == SymbolSearch("BSE-CUR", strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    // As for the other currency option cases, a placeholder still
                                    // at index 0 after the search returns before the expiry
                                    // lookup.
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                                    if (m_ComboBoxSymbol.Text.Trim() == " -SELECT- ".Trim() || m_ComboBoxSymbol.Text == "")
                                    {
                                        return;

                                    }
                                    if (-1 == GetExpiryDate(34, 0, m_ComboBoxSymbol.Text, "XX", m_ComboBoxInstrument.Text, 0, ref arraylistExpirydate))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "GetExpiryDate() for MCXSEFAO Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    break;
                                // BSE-CUR futures share one layout with the strike combo hidden
                                // and disabled, and make no expiry lookup.
                                case "FUTCUR":
                                case "FUTIRT":
                                case "FUTIRD":
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Visible = false;
                                    m_TextBoxStrikePrice.Clear();
                                    m_ComboBoxStrikePrice.Visible = false;
                                    m_ComboBoxStrikePrice.Enabled = false;
                                    if (-1 == SymbolSearch("BSE-CUR", strInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged", "SymbolSearch() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                        return;
                                    }
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                                    break;
                            }
                            break;
                        #endregion BSE-CUR
                        #region DCE
                        // Same strike-control rule as the ICE case.
                        case "DCE":
                            if (m_ComboBoxInstrument.Text == "OPTION")
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxStrikePrice.Enabled = true;
                            }
                            else
                            {
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Enabled = false;

                            }
                            break;

                        #endregion DCE
                        #region CMDTY
                        // General-feed commodities fill the option type combo with underlying
                        // names for the instrument type, placeholder first and selected, in a
                        // 100-wide combo. The symbol text is blanked first; a failed lookup logs
                        // and returns with the option type combo untouched.
                        case "CMDTY":
                            m_ComboBoxSymbol.Text = "";
                            ArrayList arraylist = new ArrayList();

                            if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedCommodityUnderlyingName(m_ComboBoxInstrumentType.Text, ref arraylist))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrumentType_SelectedIndexChanged", " m_objGeneralFeedDataInfo.GetGeneralFeedCommodityUnderlyingName() Failed .", (int)TickerPlant_Common.LOGLEVEL.LOG_DEBUG);
                                return;
                            }

                            m_ComboBoxOptionType.Items.Clear();
                            m_ComboBoxOptionType.Items.Add(" -SELECT- ");
                            m_ComboBoxOptionType.Items.AddRange(arraylist.ToArray());
                            m_ComboBoxOptionType.SelectedIndex = 0;
                            m_ComboBoxOptionType.Size = new System.Drawing.Size(100, 15);
                            break;
                        #endregion CMDTY
                    }
                }
                // Reached only when no branch returned early. SelectionLength 0 removes the
                // highlight from the edit text of the two combos whose contents may have changed.
                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                m_ComboBoxSymbol.SelectionLength = 0;
                #endregion QUICKWATCH

            }
            catch (Exception _Exception)
            {
                // Any exception, for example a failed cast of a scrip or portfolio record, is
                // logged with its message only, at fatal level; the handler does not rethrow, so
                // the form stays open with whatever updates were made before the throw.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ComboBoxInstrument_SelectedIndexChanged", _Exception.Message, (int)TickerPlant_Common.LOGLEVEL.LOG_FATAL);
            }
        }

    }
}
