/*
 * Handles a change of the quick-watch instrument-type box by reshaping the rest of the quick-watch
 * selector row for the chosen exchange and instrument type. The handler reads the exchange and
 * instrument-type texts. Only when both boxes have a selection does it branch on the exchange code
 * and then on the type. Each branch shows, hides, resizes, relabels and refills the instrument,
 * expiry, strike, option-type, group/series, ISIN and symbol boxes, usually seeding the symbol box
 * with a " -SELECT- " placeholder before calling SymbolSearch or a per-exchange data object. A -1
 * from any checked call is logged and ends the handler early.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;

using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_ICEX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_CCIL;
using TickerPlant_INTL_FOREX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_LME;
using VelviNor;
using TickerPlant_TPContributors;
using NorviNor;
using TickerPlant_MCX_SE;
using SelveLor;
using DalvaRix;
using TorveZo;
using TordaVia;
using TickerPlant_MoneyMarket;
using TickerPlant_AgriWatch;
using TickerPlant_MutualFund;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;

using TickerPlant_NMCE;
using TickerPlant_ECOIND;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// To Change The Text In The All CobmoBoxs Based On InstrumentType 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboBoxInstrumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A fresh m_objFOREXHash is created on every call, whatever exchange or type is
            // picked. Any entries stored in it under an earlier selection are dropped as soon as
            // the type changes, even when the branch taken below never touches FOREX data.
            m_objFOREXHash = new Hashtable();

            // Both strings start empty and stay empty when their box has no selection. The guard
            // before the exchange switch relies on that, so an unselected box makes the handler
            // skip every branch and only reset the text selection at the end.
            string strExchange = "";
            string strInstrumentType = "";

            // The exchange text is read here without checking SelectedIndex. It is only consulted
            // in the GBOT/BFX option branch, which is reached only when strExchange holds the same
            // text, so there it picks exactly one of the two FillOptionType calls.
            string strOldExchnage = m_ComboBoxExchange.Text.ToString();

            // Every call first resets the instrument box to 80 by 15 and shows the symbol box.
            // Branches that need a wider layout (WDM, DEBT, CORPBOND, economic indicators) resize
            // again later, and branches that don't keep this baseline.
            m_ComboBoxInstrument.Size = new System.Drawing.Size(80, 15);
            m_ComboBoxSymbol.Visible = true;

            // SelectedIndex is -1 when nothing is selected. Example: with an exchange chosen but
            // the type box cleared, strExchange is set and strInstrumentType stays empty, so the
            // condition below fails.
            if (m_ComboBoxExchange.SelectedIndex != -1)
            {
                strExchange = m_ComboBoxExchange.Text;
            }

            if (m_ComboBoxInstrumentType.SelectedIndex != -1)
            {
                strInstrumentType = m_ComboBoxInstrumentType.Text;
            }

            // Both values are compared by ordinal, case-sensitive string equality in the switch
            // and in the type checks below. A type text that differs only in case or spacing
            // matches no branch and leaves the controls as the baseline lines above set them.
            if (strExchange != "" && strInstrumentType != "")
            {
                // The outer switch has no default, so an exchange code that no case lists only
                // gets the baseline reset and the trailing selection reset. Inner checks likewise
                // leave unmatched types unchanged, apart from work a case does before its inner
                // check (for NSE and CCIL, hiding the ISIN box; for ICE, clearing the instrument
                // list).
                switch (strExchange)
                {
                    case CBSECOMConstants.strBSECOMExchangeCode:
                        // Only the F&O type is handled for BSECOM; any other type falls through to
                        // break without touching the boxes. Here the instrument list is not a
                        // fixed set but comes from the BSECOM data object.
                        if (strInstrumentType == CTPCBSECOMConstants.strBSECOMInstrumnetTypeFandO)
                        {
                            ArrayList objFOInstrumentInfo = new ArrayList();

                            int nSegmentId, nFOInstrumentTypeId; ;
                            // Both ids are enum members converted to int for the data call. That
                            // call takes the segment id and the F&O instrument-type id and fills
                            // objFOInstrumentInfo through the ref argument.
                            nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.BSECOM);
                            nFOInstrumentTypeId = Convert.ToInt32(BSECOMConstants.InfoFeedBSECOMInstrumentTypes.FAO);

                            // A -1 return is the failure signal used throughout this handler. On
                            // this failure the boxes are left as they were, because nothing in
                            // this branch has changed them yet.
                            if (-1 == m_objBSECOMDataInfo.GetBSECOMInstrumentforQuickWatch
                                                   (nSegmentId, nFOInstrumentTypeId, ref objFOInstrumentInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrument_SelectedIndexChanged()",
                                                   "GetBSECOMInstruments() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                            // The instrument list is cleared before AddRange so entries from the
                            // previous type don't stay behind. Selecting index 0 afterwards needs
                            // the data call to have returned at least one instrument, since index
                            // 0 of an empty list throws ArgumentOutOfRangeException.
                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.Visible = true;
                            m_ComboBoxExpiryDate.Visible = true;
                            m_ComboBoxInstrument.Items.AddRange(objFOInstrumentInfo.ToArray());
                            m_ComboBoxInstrument.SelectedIndex = 0;

                            // The symbol list is reset to the placeholder before SymbolSearch, and
                            // index 0 is selected only after the search succeeds. On failure the
                            // handler returns with the placeholder in the list but no selection
                            // made.
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            if (-1 == SymbolSearch(CBSECOMConstants.strBSECOMExchangeCode, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrument_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                            m_ComboBoxSymbol.SelectedIndex = 0;
                        }
                        break;
                    case "NSECOM":
                        // NSECOM has two layouts. F&O mirrors the BSECOM branch with the NSECOM
                        // segment id, while SPOT empties and hides every derivative box. Types
                        // other than these two leave the controls as they are.
                        if (strInstrumentType == CTPCNSECOMConstants.strNSEINSTRUMENTTYPEFANDO)
                        {
                            ArrayList objFOInstrumentInfo = new ArrayList();

                            // The NSECOM F&O request uses the FUTCOM member of the NSECOM F&O
                            // instrument-type enum, where BSECOM uses its FAO member; both are
                            // converted to int before the call.
                            int nSegmentId, nFOInstrumentTypeId; ;
                            nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.NSECOM);
                            nFOInstrumentTypeId = Convert.ToInt32(NSECOMConstants.InfoFeedNSECOMFAOInstrumentTypes.FUTCOM);

                            if (-1 == m_objNSECOMDataInfo.GetNSECOMInstrumentforQuickWatch
                                                   (nSegmentId, nFOInstrumentTypeId, ref objFOInstrumentInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrument_SelectedIndexChanged()",
                                                   "GetNSECOMInstruments() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.Visible = true;
                            m_ComboBoxExpiryDate.Visible = true;
                            m_ComboBoxInstrument.Items.AddRange(objFOInstrumentInfo.ToArray());
                            m_ComboBoxInstrument.SelectedIndex = 0;

                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            if (-1 == SymbolSearch("NSECOM", strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrument_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                            // On success the first symbol entry is selected. On failure the return
                            // skips this, so the box keeps its entries with no selection.
                            m_ComboBoxSymbol.SelectedIndex = 0;
                        }
                        else if (strInstrumentType == CTPCNSECOMConstants.strNSEINSTRUMENTTYPESPOT)
                        {
                            // For spot the expiry, instrument, strike and option-type boxes are
                            // each emptied as well as hidden. Nothing left over from a previous
                            // derivative selection remains in them when another branch shows them
                            // again.
                            m_ComboBoxExpiryDate.Visible = false;
                            m_ComboBoxExpiryDate.Items.Clear();

                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.Visible = false;

                            m_ComboBoxStrikePrice.Items.Clear();
                            m_ComboBoxStrikePrice.Visible = false;

                            m_ComboBoxOptionType.Items.Clear();
                            m_ComboBoxOptionType.Visible = false;

                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            // The spot branch passes the literal exchange code rather than
                            // strExchange; both hold "NSECOM" here because this case is reached
                            // only on that value.
                            if (-1 == SymbolSearch("NSECOM", strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                            m_ComboBoxSymbol.SelectedIndex = 0;
                        }
                        break;
                    case CICEXConstants.strICEXExchangeCode:
                        // For ICEX F&O the instrument box is neither cleared nor refilled, so it
                        // keeps whatever entries it had. Only the expiry box is shown, and the
                        // symbol list is rebuilt through SymbolSearch.
                        if (strInstrumentType == CTPCICEXConstants.strICEXInsTypeFAO)
                        {
                            m_ComboBoxExpiryDate.Visible = true;
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }

                            // If the expiry list is empty after the search, a single "N/A" entry
                            // is added and selected, so the expiry box is never left empty after a
                            // successful F&O search. If the list already has entries, this block
                            // does nothing.
                            if (m_ComboBoxExpiryDate.Items.Count == 0)
                            {
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                            }
                        }
                        else if (strInstrumentType == CTPCICEXConstants.strICEXInsTypeSPOT)
                        {
                            m_ComboBoxExpiryDate.Visible = false;
                            m_ComboBoxExpiryDate.Items.Clear();

                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.Visible = false;

                            m_ComboBoxStrikePrice.Items.Clear();
                            m_ComboBoxStrikePrice.Visible = false;

                            m_ComboBoxOptionType.Items.Clear();
                            m_ComboBoxOptionType.Visible = false;
                            // ICEX spot also disables the hidden instrument box. In this handler
                            // only the MCX and NCDEX F&O branches set Enabled back to true on that
                            // box.
                            m_ComboBoxInstrument.Enabled = false;
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            // Unlike the NSECOM spot branch, this branch selects no symbol after
                            // the search.
                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                        }
                        break;

                    case CMCXConstants.strMCXExchangeCode:
                        // MCX F&O offers a fixed set of four instrument kinds and selects the
                        // first. The box is enabled explicitly because the ICEX spot and INTL.SPOT
                        // branches disable it.
                        if (strInstrumentType == CTPCMCXConstants.strMCXInsTypeFAO)
                        {
                            m_ComboBoxExpiryDate.Visible = true;

                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.Visible = true;
                            m_ComboBoxInstrument.Enabled = true;
                            // The four items are added one by one in display order (FUTCOM,
                            // FUTIDX, OPTFUT, OPTCOM), so index 0 below is FUTCOM.
                            m_ComboBoxInstrument.Items.Add(CMCXConstants.strMCXInstrumentTypeFUTCOM);
                            m_ComboBoxInstrument.Items.Add(CMCXConstants.strMCXInstrumentTypeFUTIDX);
                            m_ComboBoxInstrument.Items.Add(CMCXConstants.strMCXInstrumentTypeOPTFUT);
                            m_ComboBoxInstrument.Items.Add(CMCXConstants.strMCXInstrumentTypeOPTCOM);

                            m_ComboBoxInstrument.SelectedIndex = 0;

                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }

                            // The "N/A" fallback reads the expiry list as it stands after the
                            // search. This branch never clears the expiry list, so entries left by
                            // an earlier selection also count and suppress the fallback.
                            if (m_ComboBoxExpiryDate.Items.Count == 0)
                            {
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                            }

                        }
                        else if (strInstrumentType == CTPCMCXConstants.strMCXInsTypeSPOT)
                        {
                            // MCX spot uses the same teardown as the NSECOM spot branch, but it
                            // passes strExchange and selects no symbol after the search.
                            m_ComboBoxExpiryDate.Visible = false;
                            m_ComboBoxExpiryDate.Items.Clear();

                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.Visible = false;

                            m_ComboBoxStrikePrice.Items.Clear();
                            m_ComboBoxStrikePrice.Visible = false;

                            m_ComboBoxOptionType.Items.Clear();
                            m_ComboBoxOptionType.Visible = false;

                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }

                        }
                        break;

                    case CNCDEXConstants.strNCDEXExchCD:
                        // NCDEX F&O lists three instrument kinds (FUTCOM, FUTIDX, OPTFUT, with no
                        // OPTCOM entry). Unlike MCX, it leaves the expiry box's visibility
                        // unchanged.
                        if (strInstrumentType == CTPCNCDEXConstants.strNCDEXInsTypeFAO)
                        {
                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.Visible = true;
                            m_ComboBoxInstrument.Enabled = true;
                            m_ComboBoxInstrument.Items.Add(CNCDEXConstants.strNCDEXInstrumentTypeFUTCOM);
                            m_ComboBoxInstrument.Items.Add(CNCDEXConstants.strNCDEXInstrumentTypeFUTIDX);
                            m_ComboBoxInstrument.Items.Add(CNCDEXConstants.strNCDEXInstrumentTypeOPTFUT);

                            // Index 0 selects the FUTCOM constant, the first of the three.
                            m_ComboBoxInstrument.SelectedIndex = 0;

                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }

                            // As in MCX, the expiry list is not cleared first. The "N/A" entry
                            // therefore appears only when neither the search nor an earlier
                            // selection left entries in it.
                            if (m_ComboBoxExpiryDate.Items.Count == 0)
                            {
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                            }

                        }
                        else if (strInstrumentType == CTPCNCDEXConstants.strNCDEXInsTypeSPOT)
                        {
                            m_ComboBoxExpiryDate.Visible = false;
                            m_ComboBoxExpiryDate.Items.Clear();

                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.Visible = false;

                            m_ComboBoxStrikePrice.Items.Clear();
                            m_ComboBoxStrikePrice.Visible = false;

                            m_ComboBoxOptionType.Items.Clear();
                            m_ComboBoxOptionType.Visible = false;

                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }

                        }
                        break;

                    // For NSE the ISIN box is hidden up front. The equity, debenture, warrant,
                    // preference, WDM, DEBT and CORPBOND types show it again, so any type that
                    // matches no inner case ends with the ISIN box hidden and everything else
                    // unchanged.
                    case TickerPlant_NSE.CNSEConstants.strNSEEXCHANGE:

                        m_ComboBoxISINNo.Visible = false;
                        // The inner switch reads the box text again instead of strInstrumentType.
                        // Both hold the same value here, because strInstrumentType was copied from
                        // that text and the guard above ensures it is non-empty.
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            case CTPCNSEConstants.strNSEINSTRUMENTTYPEFANDO:

                                // NSE F&O hides the group/series box, shows the instrument and
                                // expiry boxes, and fills the instrument box with the four index
                                // and stock futures and options constants. No SymbolSearch runs
                                // here, so the symbol list is left empty with no placeholder.
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = true;
                                m_ComboBoxExpiryDate.Visible = true;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.ToolTipText = "Instrument";
                                m_ComboBoxInstrument.Items.Add(CNSEConstants.strINSTRUMENTTYPEFUTIDX);
                                m_ComboBoxInstrument.Items.Add(CNSEConstants.strINSTRUMENTTYPEFUTSTK);
                                m_ComboBoxInstrument.Items.Add(CNSEConstants.strINSTRUMENTTYPEOPTIDX);
                                m_ComboBoxInstrument.Items.Add(CNSEConstants.strINSTRUMENTTYPEOPTSTK);
                                m_ComboBoxInstrument.SelectedIndex = 0;
                                // Only the strike list is emptied; its visibility is left as it
                                // was, unlike the spread case, which also hides it.
                                m_ComboBoxStrikePrice.Items.Clear();
                                // The expiry list is not cleared in this case. "N/A" is added only
                                // if the list was already empty, for example when coming from a
                                // spot or equity layout that cleared it.
                                if (m_ComboBoxExpiryDate.Items.Count == 0)
                                {
                                    m_ComboBoxExpiryDate.Items.Add("N/A");
                                    m_ComboBoxExpiryDate.SelectedIndex = 0;
                                }
                                break;

                            // Spread uses the F&O layout with only the two futures constants,
                            // since no option constants are added, and it also hides the strike
                            // box.
                            case CTPCNSEConstants.strNSEINSTRUMENTTYPESPREAD:
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = true;
                                m_ComboBoxExpiryDate.Visible = true;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.ToolTipText = "Instrument";
                                m_ComboBoxInstrument.Items.Add(CNSEConstants.strINSTRUMENTTYPEFUTIDX);
                                m_ComboBoxInstrument.Items.Add(CNSEConstants.strINSTRUMENTTYPEFUTSTK);
                                m_ComboBoxInstrument.SelectedIndex = 0;
                                m_ComboBoxStrikePrice.Items.Clear();
                                m_ComboBoxStrikePrice.Visible = false;
                                if (m_ComboBoxExpiryDate.Items.Count == 0)
                                {
                                    m_ComboBoxExpiryDate.Items.Add("N/A");
                                    m_ComboBoxExpiryDate.SelectedIndex = 0;
                                }
                                break;
                            // Equity drops the derivative boxes and shows the ISIN box and a
                            // narrow 45-wide group/series box. That box is filled with the series
                            // list returned by the NSE data object, reordered so that some series
                            // come first.
                            case CTPCNSEConstants.strNSEINSTRUMENTTYPEEQUITY:
                                m_ComboBoxISINNo.Visible = true;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxOptionType.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxExpiryDate.Items.Clear();

                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.ToolTipText = "Group/Series";
                                m_ComboBoxGroupSeries.Size = new System.Drawing.Size(45, 15);
                                m_ComboBoxGroupSeries.Visible = true;
                                m_ComboBoxGroupSeries.Enabled = true;
                                ArrayList alNSEEqSeries = new ArrayList();

                                // GetNSEEquitySeries fills alNSEEqSeries through the ref argument.
                                // On -1 the handler returns with the group/series box shown but
                                // empty and the ISIN box visible.
                                if (-1 == m_objNSEDataInfo.GetNSEEquitySeries(ref alNSEEqSeries))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged()()",
                                                       "GetNSEEquitySeries() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                // The next five checks pull EQ, BE, DR, BZ and E1 out of the
                                // returned list in that fixed order and add each one present; the
                                // rest follow in returned order. Example: returned [N1, BE, EQ,
                                // GB] gives EQ, BE, N1, GB. ArrayList.Remove drops only the first
                                // match, so a duplicated EQ would appear once at the top and once
                                // among the rest.
                                m_ComboBoxGroupSeries.Items.Clear();
                                if (alNSEEqSeries.Contains("EQ"))
                                {
                                    alNSEEqSeries.Remove("EQ");
                                    m_ComboBoxGroupSeries.Items.Add("EQ");
                                }
                                if (alNSEEqSeries.Contains("BE"))
                                {
                                    alNSEEqSeries.Remove("BE");
                                    m_ComboBoxGroupSeries.Items.Add("BE");
                                }
                                if (alNSEEqSeries.Contains("DR"))
                                {
                                    alNSEEqSeries.Remove("DR");
                                    m_ComboBoxGroupSeries.Items.Add("DR");
                                }

                                if (alNSEEqSeries.Contains("BZ"))
                                {
                                    alNSEEqSeries.Remove("BZ");
                                    m_ComboBoxGroupSeries.Items.Add("BZ");
                                }
                                if (alNSEEqSeries.Contains("E1"))
                                {
                                    alNSEEqSeries.Remove("E1");
                                    m_ComboBoxGroupSeries.Items.Add("E1");
                                }

                                // AddRange appends the series left after the removals, keeping the
                                // order the data object returned.
                                m_ComboBoxGroupSeries.Items.AddRange(alNSEEqSeries.ToArray());
                                // With no series at all the box has nothing to select, so the
                                // symbol list is cleared instead. Selecting index 0 of the empty
                                // list would throw.
                                if (m_ComboBoxGroupSeries.Items.Count > 0)
                                {
                                    m_ComboBoxGroupSeries.SelectedIndex = 0;
                                }
                                else
                                {
                                    m_ComboBoxSymbol.Items.Clear();
                                }

                                // FillISIN runs after the series selection. Selecting ISIN index 0
                                // requires it to leave at least one entry, because on an empty
                                // ISIN list the assignment throws ArgumentOutOfRangeException.
                                FillISIN();
                                m_ComboBoxISINNo.SelectedIndex = 0;
                                break;

                            // Debentures share the equity layout, but the series list is prefixed
                            // with "ALL", and a symbol search runs with the fixed arguments "NSE"
                            // and "DEBENTURES".
                            case CTPCNSEConstants.strNSEINSTRUMENTTYPEDEBENTURES:
                                m_ComboBoxISINNo.Visible = true;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxOptionType.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxExpiryDate.Items.Clear();

                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.ToolTipText = "Group/Series";
                                m_ComboBoxGroupSeries.Size = new System.Drawing.Size(45, 15);
                                m_ComboBoxGroupSeries.Visible = true;
                                m_ComboBoxGroupSeries.Enabled = true;
                                m_ComboBoxSymbol.Items.Clear();

                                ArrayList alNSEDebSeries = new ArrayList();

                                if (-1 == m_objNSEDataInfo.GetNSEDebenturesSeries(ref alNSEDebSeries))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged()()",
                                                       "GetNSEDebenturesSeries() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                m_ComboBoxGroupSeries.Items.Clear();
                                // Because "ALL" is added before the returned series, the count
                                // below is at least one. For debentures the else branch therefore
                                // cannot run, and "ALL" becomes the selected series.
                                m_ComboBoxGroupSeries.Items.Add("ALL");
                                m_ComboBoxGroupSeries.Items.AddRange(alNSEDebSeries.ToArray());

                                if (m_ComboBoxGroupSeries.Items.Count > 0)
                                {
                                    m_ComboBoxGroupSeries.SelectedIndex = 0;
                                    // The return value of this SymbolSearch call is not checked,
                                    // so the ISIN fill and symbol widening below run whether or
                                    // not it reports -1.
                                    SymbolSearch("NSE", "DEBENTURES");
                                }
                                else
                                {
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                                }
                                FillISIN();
                                m_ComboBoxISINNo.SelectedIndex = 0;
                                // The symbol box is widened to 270 at the end of the debenture
                                // layout; the baseline reset at the top of the handler does not
                                // change the symbol width.
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(270, 15);
                                break;
                            // Warrants use the equity layout but keep the returned series order
                            // unchanged, with no series moved to the front and no "ALL" entry.
                            case CTPCNSEConstants.strNSEINSTRUMENTTYPEWARRANTS:
                                m_ComboBoxISINNo.Visible = true;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxOptionType.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxExpiryDate.Items.Clear();

                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.ToolTipText = "Group/Series";
                                m_ComboBoxGroupSeries.Size = new System.Drawing.Size(45, 15);
                                m_ComboBoxGroupSeries.Visible = true;
                                m_ComboBoxGroupSeries.Enabled = true;
                                ArrayList alNSEWDMSeries = new ArrayList();

                                if (-1 == m_objNSEDataInfo.GetNSEWarrantsSeries(ref alNSEWDMSeries))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged()()",
                                                       "GetNSEWarrantsSeries() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Items.AddRange(alNSEWDMSeries.ToArray());
                                // When the warrant series list is empty, the symbol box is reduced
                                // to just the placeholder, which is then selected, so the box
                                // keeps no symbols from the previous type.
                                if (m_ComboBoxGroupSeries.Items.Count > 0)
                                {
                                    m_ComboBoxGroupSeries.SelectedIndex = 0;
                                }
                                else
                                {
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                                }
                                FillISIN();
                                m_ComboBoxISINNo.SelectedIndex = 0;
                                break;

                            // Preference shares follow the warrant steps, with the series list
                            // from GetNSEPreferenceSeries.
                            case CTPCNSEConstants.strNSEINSTRUMENTTYPEPREFERENCE:
                                m_ComboBoxISINNo.Visible = true;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxOptionType.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxExpiryDate.Items.Clear();

                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.ToolTipText = "Group/Series";
                                m_ComboBoxGroupSeries.Size = new System.Drawing.Size(45, 15);
                                m_ComboBoxGroupSeries.Visible = true;
                                m_ComboBoxGroupSeries.Enabled = true;
                                ArrayList alNSEPrefSeries = new ArrayList();

                                if (-1 == m_objNSEDataInfo.GetNSEPreferenceSeries(ref alNSEPrefSeries))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged()()",
                                                       "GetNSEPreferenceSeries() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Items.AddRange(alNSEPrefSeries.ToArray());
                                if (m_ComboBoxGroupSeries.Items.Count > 0)
                                {
                                    m_ComboBoxGroupSeries.SelectedIndex = 0;
                                }
                                else
                                {
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                                }
                                FillISIN();
                                m_ComboBoxISINNo.SelectedIndex = 0;
                                break;

                            // WDM repurposes the row, as the tooltips set below show. The
                            // instrument box (135 wide) holds issuers, the group/series box (154
                            // wide) issuer types, and the symbol box (230 wide) descriptions.
                            // Expiry, option type and strike are hidden, and no SymbolSearch runs.
                            case CTPCNSEConstants.strNSEINSTRUMENTTYPEWDM:

                                m_ComboBoxInstrument.Size = new System.Drawing.Size(135, 21);
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(230, 15);
                                m_ComboBoxGroupSeries.Size = new System.Drawing.Size(154, 21);
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxISINNo.Visible = true;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = true;
                                m_ComboBoxGroupSeries.Visible = true;
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxInstrument.ToolTipText = "Issuer";
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.ToolTipText = "Issuer Type";
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.ToolTipText = "Description";
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                // FillISIN runs before FillIssuer. The ISIN selection is made
                                // last, after m_bIsFromSymbol is reset, so any code that reads
                                // that flag while the ISIN selection changes sees false.
                                FillISIN();
                                FillIssuer();
                                m_bIsFromSymbol = false;
                                m_ComboBoxISINNo.SelectedIndex = 0;
                                break;

                            // NSE DEBT keeps the wide WDM sizes but hides the group/series box. It
                            // blanks the symbol text, empties the ISIN and instrument lists and
                            // sets m_bIsFromInstrumentType before SymbolSearch runs.
                            case CTPCNSEConstants.strNSEINSTRUMENTTYPEDEBT:
                                m_ComboBoxInstrument.Size = new System.Drawing.Size(135, 21);
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(230, 15);
                                m_ComboBoxGroupSeries.Size = new System.Drawing.Size(154, 21);
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxISINNo.Visible = true;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = true;
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxInstrument.ToolTipText = "Instrument";
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxSymbol.ToolTipText = "Description";
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                // The flag is set to true before the search and is not reset
                                // anywhere in this handler, so it stays true after the method
                                // returns, on success or failure.
                                m_bIsFromInstrumentType = true;
                                // The ISIN and instrument lists are emptied just before the
                                // search. Anything they hold afterwards was put there during or
                                // after the search, not left from an earlier type.
                                m_ComboBoxISINNo.Items.Clear();
                                m_ComboBoxInstrument.Items.Clear();
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;

                            // CORPBOND is the DEBT layout with the instrument box hidden instead
                            // of shown; the flag, the list clearing and the search are the same.
                            case CTPCNSEConstants.strNSEINSTRUMENTTYPECORPBOND:
                                m_ComboBoxInstrument.Size = new System.Drawing.Size(135, 21);
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(230, 15);
                                m_ComboBoxGroupSeries.Size = new System.Drawing.Size(154, 21);
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxISINNo.Visible = true;
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxInstrument.ToolTipText = "Instrument";
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxSymbol.ToolTipText = "Description";
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_bIsFromInstrumentType = true;
                                m_ComboBoxISINNo.Items.Clear();
                                m_ComboBoxInstrument.Items.Clear();
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                        }
                        break;

                    // For INTL.SPOT the instrument type is not checked at all. The instrument box
                    // shows one disabled "SPOT" entry, and SymbolSearch fills the symbol list for
                    // whatever type is selected.
                    case "INTL.SPOT":
                        m_ComboBoxExpiryDate.Visible = false;
                        m_ComboBoxExpiryDate.Items.Clear();
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Enabled = false;
                        m_ComboBoxInstrument.Visible = true;
                        m_ComboBoxInstrument.Items.Add("SPOT");
                        m_ComboBoxInstrument.SelectedIndex = 0;
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                        if (-1 == SymbolSearch(strExchange, strInstrumentType))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                               "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                               "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                            return;
                        }
                        break;

                    // The four FOREX branches (FWD, SPOT, CROSSCURRENCY and any other type) hide
                    // the same six boxes and run the same search. Only the fallback branch also
                    // widens the symbol box to 230, so the three named types keep the symbol width
                    // left by the previous selection.
                    case TickerPlant_INTL_FOREX.CFOREXConstants.strFOREXExCd:
                        if (strInstrumentType == "FWD")
                        {
                            m_ComboBoxInstrument.Visible = false;
                            m_ComboBoxExpiryDate.Visible = false;
                            m_ComboBoxGroupSeries.Visible = false;
                            m_ComboBoxOptionType.Visible = false;
                            // The scrip-code box is hidden only in the FOREX branches and the
                            // CMDTY spot branch. Every other branch leaves it as an earlier
                            // selection set it.
                            m_ComboBoxScripCode.Visible = false;
                            m_ComboBoxSessionIndicator.Visible = false;
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                        }
                        else if (strInstrumentType == "SPOT")
                        {
                            m_ComboBoxInstrument.Visible = false;
                            m_ComboBoxExpiryDate.Visible = false;
                            m_ComboBoxGroupSeries.Visible = false;
                            m_ComboBoxOptionType.Visible = false;
                            m_ComboBoxScripCode.Visible = false;
                            m_ComboBoxSessionIndicator.Visible = false;
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                        }
                        else if (strInstrumentType == "CROSSCURRENCY")
                        {
                            m_ComboBoxInstrument.Visible = false;
                            m_ComboBoxExpiryDate.Visible = false;
                            m_ComboBoxGroupSeries.Visible = false;
                            m_ComboBoxOptionType.Visible = false;
                            m_ComboBoxScripCode.Visible = false;
                            m_ComboBoxSessionIndicator.Visible = false;
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                        }
                        else
                        {
                            m_ComboBoxInstrument.Visible = false;
                            m_ComboBoxExpiryDate.Visible = false;
                            m_ComboBoxGroupSeries.Visible = false;
                            m_ComboBoxOptionType.Visible = false;
                            m_ComboBoxScripCode.Visible = false;
                            m_ComboBoxSessionIndicator.Visible = false;
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Size = new System.Drawing.Size(230, 15);
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                        }
                        break;
                    // LME ignores the instrument type for its layout: it lists eight fixed LME
                    // instrument kinds, selects the first, and then rebuilds the symbol list
                    // through SymbolSearch.
                    case CLMEConstants.strLMEExchangeCode:
                        m_ComboBoxGroupSeries.Items.Clear();
                        m_ComboBoxGroupSeries.Visible = false;
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Visible = true;
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxInstrument.Items.Clear();

                        // The eight constants are added in this order, which is the order the user
                        // sees, so index 0 below is the outright forward type.
                        m_ComboBoxInstrument.Items.Add(CLMEConstants.strLMETypeFwdOutright);
                        m_ComboBoxInstrument.Items.Add(CLMEConstants.strLMETypeFwdOfficial);
                        m_ComboBoxInstrument.Items.Add(CLMEConstants.strLMETypeFwdUnofficial);
                        m_ComboBoxInstrument.Items.Add(CLMEConstants.strLMETypeOption);
                        m_ComboBoxInstrument.Items.Add(CLMEConstants.strLMETypeWAREHOUSE);
                        m_ComboBoxInstrument.Items.Add(CLMEConstants.strLMETypeSpread3M);
                        m_ComboBoxInstrument.Items.Add(CLMEConstants.strLMETypeSpread);
                        m_ComboBoxInstrument.Items.Add(CLMEConstants.strLMETypeINDEX);

                        m_ComboBoxInstrument.SelectedIndex = 0;

                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                        if (-1 == SymbolSearch(strExchange, strInstrumentType))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                               "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                               "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                            return;
                        }
                        // The symbol box is narrowed to 150 only after a successful search; on
                        // failure it keeps its previous width.
                        m_ComboBoxSymbol.Size = new System.Drawing.Size(150, 15);
                        break;

                    // This exchange first resets a shared layout (expiry shown, group/series
                    // hidden, symbol and expiry texts blanked, placeholder in the symbol list),
                    // and then each instrument type adjusts it. DEBT is checked in a separate if
                    // after the else-if chain; since one text cannot equal two constants, at most
                    // one of the type blocks runs.
                    case CMCX_SXConstants.strMCX_SXExchangeCode:
                        m_ComboBoxExpiryDate.Visible = true;
                        m_ComboBoxGroupSeries.Items.Clear();
                        m_ComboBoxGroupSeries.Visible = false;
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Visible = true;
                        m_ComboBoxSymbol.Items.Clear();
                        // The symbol and expiry texts are blanked as well as their lists, so no
                        // typed or previously shown value remains in the edit portion.
                        m_ComboBoxSymbol.Text = "";
                        m_ComboBoxExpiryDate.Text = "";
                        m_ComboBoxExpiryDate.Items.Clear();
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                        // CDS lists currency futures and options and selects the placeholder. No
                        // SymbolSearch runs, so the placeholder is the only symbol entry.
                        if (strInstrumentType == "CDS")
                        {
                            m_ComboBoxISINNo.Visible = false;
                            m_ComboBoxInstrument.Items.Add("FUTCUR");
                            m_ComboBoxInstrument.Items.Add("OPTCUR");

                            m_ComboBoxInstrument.SelectedIndex = 0;
                            m_ComboBoxSymbol.SelectedIndex = 0;
                        }
                        else if (strInstrumentType == "IRD")
                        {
                            // IRD offers only FUTIRD, selects the placeholder, hides and clears
                            // the option and strike inputs, and then searches.
                            m_ComboBoxInstrument.Items.Add("FUTIRD");
                            m_ComboBoxInstrument.SelectedIndex = 0;
                            m_ComboBoxSymbol.SelectedIndex = 0;

                            m_ComboBoxStrikePrice.Items.Clear();

                            m_ComboBoxOptionType.Items.Clear();
                            m_ComboBoxOptionType.Visible = false;
                            m_ComboBoxISINNo.Visible = false;
                            // Both strike controls are reset: the text box is emptied and the
                            // combo is hidden and disabled, so no strike from an option selection
                            // carries into the interest-rate layout.
                            m_TextBoxStrikePrice.Clear();
                            m_ComboBoxStrikePrice.Visible = false;
                            m_ComboBoxStrikePrice.Enabled = false;

                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                        }
                        else if (strInstrumentType == "EQUITY")
                        {
                            // Equity here mirrors the NSE equity layout, but it keeps the ISIN box
                            // hidden and moves only EQ, BE, DR and BZ to the front, without E1.
                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.Visible = false;
                            m_ComboBoxExpiryDate.Visible = false;
                            m_ComboBoxOptionType.Items.Clear();
                            m_ComboBoxOptionType.Visible = false;
                            m_ComboBoxISINNo.Visible = false;
                            m_ComboBoxExpiryDate.Items.Clear();

                            m_ComboBoxGroupSeries.Items.Clear();
                            m_ComboBoxGroupSeries.ToolTipText = "Group/Series";
                            m_ComboBoxGroupSeries.Size = new System.Drawing.Size(45, 15);
                            m_ComboBoxGroupSeries.Visible = true;
                            m_ComboBoxGroupSeries.Enabled = true;
                            ArrayList alMCXSEEqSeries = new ArrayList();

                            // GetMCXSEEquitySeries fills the series list. On -1 the handler
                            // returns with the 45-wide group/series box shown but empty.
                            if (-1 == m_objMCXSEDataInfo.GetMCXSEEquitySeries(ref alMCXSEEqSeries))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged()()",
                                                   "GetMCXSEEquitySeries() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                            m_ComboBoxGroupSeries.Items.Clear();
                            if (alMCXSEEqSeries.Contains("EQ"))
                            {
                                alMCXSEEqSeries.Remove("EQ");
                                m_ComboBoxGroupSeries.Items.Add("EQ");
                            }
                            if (alMCXSEEqSeries.Contains("BE"))
                            {
                                alMCXSEEqSeries.Remove("BE");
                                m_ComboBoxGroupSeries.Items.Add("BE");
                            }
                            if (alMCXSEEqSeries.Contains("DR"))
                            {
                                alMCXSEEqSeries.Remove("DR");
                                m_ComboBoxGroupSeries.Items.Add("DR");
                            }
                            if (alMCXSEEqSeries.Contains("BZ"))
                            {
                                alMCXSEEqSeries.Remove("BZ");
                                m_ComboBoxGroupSeries.Items.Add("BZ");
                            }

                            m_ComboBoxGroupSeries.Items.AddRange(alMCXSEEqSeries.ToArray());
                            // The symbol list keeps only the placeholder added at the top of the
                            // case, unselected, whether or not any series were found; unlike NSE,
                            // an empty series list does not clear it.
                            if (m_ComboBoxGroupSeries.Items.Count > 0)
                            {
                                m_ComboBoxGroupSeries.SelectedIndex = 0;
                            }
                        }
                        else if (strInstrumentType == "F&O")
                        {
                            // F&O here rebuilds the NSE-style F&O layout with literal instrument
                            // names. The symbol clear below removes the placeholder added at the
                            // top of the case, and no search follows, so the symbol box is left
                            // empty.
                            m_ComboBoxGroupSeries.Items.Clear();
                            m_ComboBoxGroupSeries.Visible = false;
                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.Visible = true;
                            m_ComboBoxExpiryDate.Visible = true;
                            m_ComboBoxISINNo.Visible = false;
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.ToolTipText = "Instrument";
                            m_ComboBoxInstrument.Items.Add("FUTIDX");
                            m_ComboBoxInstrument.Items.Add("FUTSTK");
                            m_ComboBoxInstrument.Items.Add("OPTIDX");
                            m_ComboBoxInstrument.Items.Add("OPTSTK");
                            m_ComboBoxInstrument.SelectedIndex = 0;
                            m_ComboBoxStrikePrice.Items.Clear();
                            // The expiry list was cleared at the top of this case and nothing has
                            // added to it since, so for F&O "N/A" is always added and selected.
                            if (m_ComboBoxExpiryDate.Items.Count == 0)
                            {
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                            }
                        }

                        // DEBT shows the ISIN and group/series boxes. FillISIN runs first, and
                        // index 0 is picked only when it produced entries, which avoids the
                        // exception an empty list would raise.
                        if (strInstrumentType == "DEBT")
                        {
                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.Visible = false;
                            m_ComboBoxExpiryDate.Visible = false;
                            m_ComboBoxISINNo.Visible = true;
                            m_ComboBoxGroupSeries.Visible = true;
                            FillISIN();
                            if (m_ComboBoxISINNo.Items.Count > 0)
                            {
                                m_ComboBoxISINNo.SelectedIndex = 0;
                            }
                            ArrayList alMCXSEDebtSeries = new ArrayList();

                            // The DEBT series come from GetMCXSEDEBTInstrumentSeries. If that call
                            // fails, the handler returns after FillISIN has already run, so the
                            // ISIN list stays filled.
                            if (-1 == m_objMCXSEDataInfo.GetMCXSEDEBTInstrumentSeries(ref alMCXSEDebtSeries))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged()()",
                                                   "GetMCXSEDEBTSeries() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                            // The group/series list is not cleared again in this branch before
                            // AddRange. It was last cleared at the top of the case, so it holds
                            // only the DEBT series.
                            m_ComboBoxGroupSeries.Items.AddRange(alMCXSEDebtSeries.ToArray());
                            if (m_ComboBoxGroupSeries.Items.Count > 0)
                            {
                                m_ComboBoxGroupSeries.SelectedIndex = 0;
                            }
                        }
                        break;
                    // NSE currency resets a common layout. F&O then lists FUTCUR and OPTCUR, and
                    // IRD lists FUTIRD and FUTIRT; any other type ends with an empty instrument
                    // list and no selection.
                    case CNSE_CURConstants.strNSE_CURExchangeCode:
                        m_ComboBoxExpiryDate.Visible = true;
                        m_ComboBoxGroupSeries.Items.Clear();
                        m_ComboBoxGroupSeries.Visible = false;
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Visible = true;
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxInstrument.Items.Clear();
                        // NSE-CUR F&O runs no SymbolSearch; it selects the placeholder only if the
                        // symbol list has one. The symbol list was just cleared, so the selection
                        // is guarded by a count check.
                        switch (strInstrumentType)
                        {
                            case "F&O":
                                m_ComboBoxInstrument.Items.Add(CNSE_CURConstants.STRING_INSTRUMENT_FUTCUR);
                                m_ComboBoxInstrument.Items.Add(CNSE_CURConstants.STRING_INSTRUMENT_OPTCUR);
                                m_ComboBoxInstrument.SelectedIndex = 0;
                                if (m_ComboBoxSymbol.Items.Count > 0)
                                    m_ComboBoxSymbol.SelectedIndex = 0;
                                break;
                            case "IRD":
                                m_ComboBoxInstrument.Items.Add(CNSE_CURConstants.STRING_INSTRUMENT_FUTIRD);
                                m_ComboBoxInstrument.Items.Add(CNSE_CURConstants.STRING_INSTRUMENT_FUTIRT);
                                m_ComboBoxInstrument.SelectedIndex = 0;
                                // IRD rebuilds the symbol list with the placeholder and selects it
                                // before searching, and it hides the option and strike inputs the
                                // same way the MCX_SX IRD branch does.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;

                                m_ComboBoxStrikePrice.Items.Clear();

                                m_ComboBoxOptionType.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_TextBoxStrikePrice.Clear();
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Enabled = false;

                                // The IRD search runs after the strike and option inputs are
                                // hidden; on failure the placeholder stays selected.
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                        }
                        break;

                    // BSE-CUR uses the MCX_SX reset steps. For F&O it lists FUTCUR, OPTCUR, FUTIRT
                    // and FUTIRD and selects the placeholder. No SymbolSearch runs for any BSE-CUR
                    // type, and types other than F&O are left with an empty instrument list.
                    case "BSE-CUR":
                        m_ComboBoxExpiryDate.Visible = true;
                        m_ComboBoxGroupSeries.Items.Clear();
                        m_ComboBoxGroupSeries.Visible = false;
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Visible = true;
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxSymbol.Text = "";
                        m_ComboBoxExpiryDate.Text = "";
                        m_ComboBoxExpiryDate.Items.Clear();
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                        if (strInstrumentType == "F&O")
                        {
                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.Items.Add("FUTCUR");
                            m_ComboBoxInstrument.Items.Add("OPTCUR");
                            m_ComboBoxInstrument.Items.Add("FUTIRT");
                            m_ComboBoxInstrument.Items.Add("FUTIRD");
                            m_ComboBoxInstrument.SelectedIndex = 0;
                            m_ComboBoxSymbol.SelectedIndex = 0;
                        }
                        break;

                    // CCIL starts by hiding the ISIN box, and only NDSOM shows it again. Several
                    // CCIL types reuse boxes under other labels: the option-type box holds book
                    // indicators and the group/series box holds settlement indicators, as their
                    // tooltips say.
                    case CCCILConstants.CCCILExchangeCode:
                        m_ComboBoxISINNo.Visible = false;
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            // NDSOM shows the ISIN, option-type and session-indicator boxes, fills
                            // the ISIN list, and offers SG, CG and TB as instruments. It then
                            // fills the book-indicator and symbol-type lists before choosing
                            // defaults by value.
                            case CCCILConstants.NDSOM:
                                m_ComboBoxISINNo.Visible = true;
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = true;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxOptionType.Visible = true;
                                // Among the CCIL types, the session-indicator box is shown only
                                // for NDSOM; every other CCIL case hides it.
                                m_ComboBoxSessionIndicator.Visible = true;
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxGroupSeries.Enabled = false;
                                m_ComboBoxExpiryDate.Visible = false;

                                m_ComboBoxInstrument.ToolTipText = "Instrument";
                                m_ComboBoxGroupSeries.ToolTipText = "SettlementIndicator";
                                m_ComboBoxOptionType.ToolTipText = "BookIndicator";
                                // ISIN index 0 is selected straight after FillISIN, so FillISIN
                                // must leave at least one entry here too.
                                FillISIN();
                                m_ComboBoxISINNo.SelectedIndex = 0;

                                m_ComboBoxInstrument.Items.Add("SG");
                                m_ComboBoxInstrument.Items.Add("CG");
                                m_ComboBoxInstrument.Items.Add("TB");

                                // FillBookIndicator and FillSymbolType run before the defaults
                                // below, because those lookups search the option-type and
                                // session-indicator lists as they stand after these calls.
                                FillBookIndicator();
                                FillSymbolType();

                                // Defaults are chosen by value, not by position: SG among the
                                // instruments, "REGULAR" in the option-type box and "P" in the
                                // session-indicator box. IndexOf returns -1 for a missing value,
                                // and setting SelectedIndex to -1 clears the selection rather than
                                // throwing.
                                m_ComboBoxInstrument.SelectedIndex = m_ComboBoxInstrument.Items.IndexOf("SG");
                                m_ComboBoxOptionType.SelectedIndex = m_ComboBoxOptionType.Items.IndexOf("REGULAR");
                                m_ComboBoxSessionIndicator.SelectedIndex = m_ComboBoxSessionIndicator.Items.IndexOf("P");

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                // m_bIsFromSymbol is reset only after a successful search. If the
                                // search fails, the handler returns and the flag keeps its
                                // previous value.
                                m_bIsFromSymbol = false;
                                break;

                            // Call money hides every optional box except the instrument box. The
                            // symbol list is cleared without adding a placeholder before the
                            // search.
                            case CCCILConstants.NDSCALLMONEY:
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = true;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxSessionIndicator.Visible = false;
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxInstrument.ToolTipText = "Instrument";
                                m_ComboBoxGroupSeries.ToolTipText = "SettlementIndicator";
                                m_ComboBoxOptionType.ToolTipText = "BookIndicator";

                                // The three call-money indicators are added in term, call, notice
                                // order, so index 0 below is the term indicator.
                                m_ComboBoxInstrument.Items.Add(CCCILConstants.NDSCALLMONEYInstrumentIndicatorTerm);
                                m_ComboBoxInstrument.Items.Add(CCCILConstants.NDSCALLMONEYInstrumentIndicatorCall);
                                m_ComboBoxInstrument.Items.Add(CCCILConstants.NDSCALLMONEYInstrumentIndicatorNotice);

                                m_ComboBoxInstrument.SelectedIndex = 0;

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                            // TREPS, REPO, FOREX and CALL share one layout: the instrument,
                            // group/series, option-type, session and expiry boxes are all hidden,
                            // and SymbolSearch rebuilds the symbol list from the placeholder. The
                            // tooltips are still assigned even though the boxes are hidden.
                            case CCCILConstants.NDSTREPS:
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxSessionIndicator.Visible = false;
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxInstrument.ToolTipText = "Instrument";
                                m_ComboBoxGroupSeries.ToolTipText = "SettlementIndicator";
                                m_ComboBoxOptionType.ToolTipText = "BookIndicator";

                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                            case CCCILConstants.NDSREPO:
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxSessionIndicator.Visible = false;
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxInstrument.ToolTipText = "Instrument";
                                m_ComboBoxGroupSeries.ToolTipText = "SettlementIndicator";
                                m_ComboBoxOptionType.ToolTipText = "BookIndicator";

                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                            case CCCILConstants.NDSFOREX:
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxSessionIndicator.Visible = false;
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxInstrument.ToolTipText = "Instrument";
                                m_ComboBoxGroupSeries.ToolTipText = "SettlementIndicator";
                                m_ComboBoxOptionType.ToolTipText = "BookIndicator";

                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                            case CCCILConstants.NDSCALL:
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxSessionIndicator.Visible = false;
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxInstrument.ToolTipText = "Instrument";
                                m_ComboBoxGroupSeries.ToolTipText = "SettlementIndicator";
                                m_ComboBoxOptionType.ToolTipText = "BookIndicator";

                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;

                            // CROMS swaps the box roles. The instrument box ("Repo Ind.") takes
                            // the Special and Basket indicator constants, FillInstrumentForCROMS
                            // fills the group/series box ("Instrument"), and the option-type box
                            // is labelled as the settlement indicator but stays hidden.
                            case CCCILConstants.NDSCROMS:
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = true;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxSessionIndicator.Visible = false;
                                m_ComboBoxGroupSeries.Visible = true;
                                m_ComboBoxGroupSeries.Enabled = true;
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxSessionIndicator.Visible = false;

                                m_ComboBoxInstrument.ToolTipText = "Repo Ind.";
                                m_ComboBoxGroupSeries.ToolTipText = "Instrument";
                                m_ComboBoxOptionType.ToolTipText = "SettlementIndicator";
                                m_ComboBoxInstrument.Items.Add(CCCILConstants.NDSCROMSInstrumentIndicatorSpecial);
                                m_ComboBoxInstrument.Items.Add(CCCILConstants.NDSCROMSInstrumentIndicatorBasket);

                                FillInstrumentForCROMS();
                                // Both defaults are found by value: the Special indicator in the
                                // instrument box and NDSCROMSRepoIndicatorSG in the group/series
                                // box. A value missing from its list gives IndexOf -1, which
                                // leaves that box without a selection.
                                m_ComboBoxInstrument.SelectedIndex = m_ComboBoxInstrument.Items.IndexOf(CCCILConstants.
                                    NDSCROMSInstrumentIndicatorSpecial);
                                m_ComboBoxGroupSeries.SelectedIndex = m_ComboBoxGroupSeries.Items.IndexOf(CCCILConstants.
                                    NDSCROMSRepoIndicatorSG);

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                        }
                        break;

                    // Money-market types differ mainly in symbol width and in whether the
                    // LME-unique-info box is shown. The base type shows it at 200 with a 40-wide
                    // symbol box, OIS uses a 220-wide symbol box, LIBOR fills an underlying list
                    // instead of searching, and any other type searches with a 115-wide symbol
                    // box.
                    case CMoneyMktConstants.strMoneyMktExCode:
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            case CMoneyMktConstants.strMoneyMktInsType:
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = false;
                                // The base money-market type is the only branch in this handler
                                // that shows m_ComboBoxLMEUniqueInfo, whose text selection the
                                // reset at the end of the handler also clears.
                                m_ComboBoxLMEUniqueInfo.Visible = true;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(40, 15);
                                m_ComboBoxLMEUniqueInfo.Size = new System.Drawing.Size(200, 15);
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxInstrument.Items.Clear();

                                // The base money-market search runs with the symbol list emptied
                                // and no placeholder, so the list holds only what SymbolSearch
                                // adds.
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                            case CMoneyMktConstants.strMoneyMktInsTypeOIS:
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxLMEUniqueInfo.Visible = false;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(220, 15);
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxInstrument.Items.Clear();

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                            case CMoneyMktConstants.strMoneyMktInsTypeLIBOR:
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = true;
                                m_ComboBoxLMEUniqueInfo.Visible = false;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(115, 15);
                                // LIBOR's instrument list starts with "ALL", followed by the
                                // underlying names from the general-feed data object, and index 0
                                // ("ALL") is selected. No SymbolSearch runs, so the symbol list
                                // stays empty after the clear above.
                                m_ComboBoxInstrument.Items.Add("ALL");
                                ArrayList alLiborUnderlyingNames = new ArrayList();
                                // If the LIBOR fetch fails, the handler returns with the
                                // instrument list holding only "ALL" and nothing selected.
                                if (-1 == m_objGeneralFeedDataInfo.GetLIBORUnderlyingName(ref alLiborUnderlyingNames))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "m_objGeneralFeedDataInfo.GetLIBORUnderlyingName() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                m_ComboBoxInstrument.Items.AddRange(alLiborUnderlyingNames.ToArray());
                                m_ComboBoxInstrument.SelectedIndex = 0;
                                break;
                            default:
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxLMEUniqueInfo.Visible = false;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(115, 15);
                                m_ComboBoxInstrument.Items.Clear();

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                        }
                        break;

                    // Tullett applies the same steps to every instrument type: both strike
                    // controls are hidden and disabled, the option-type box is widened to 160, and
                    // SymbolSearch refills the symbol list. The symbol list is cleared without a
                    // placeholder, and the option-type box's entries are not changed here.
                    case CTulletConstants.strTulletExCode:
                        m_ComboBoxSymbol.Items.Clear();
                        m_TextBoxStrikePrice.Enabled = false;
                        m_TextBoxStrikePrice.Visible = false;
                        m_ComboBoxStrikePrice.Visible = false;
                        m_ComboBoxStrikePrice.Enabled = false;
                        m_ComboBoxOptionType.Size = new System.Drawing.Size(160, 15);
                        if (-1 == SymbolSearch(strExchange, strInstrumentType))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                               "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                               "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                            return;
                        }
                        break;

                    case CFIMMDAConstants.strFIMMDAExCode:
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            // For the BI type the ISIN box is enabled and shown, the strike inputs
                            // are hidden and disabled, and the instrument box is reduced to the
                            // placeholder. FillISIN then fills the ISIN list and its first entry
                            // is selected. No SymbolSearch runs, and other FIMMDA types change
                            // nothing.
                            case CFIMMDAConstants.strFIMMDAInsTypeBI:
                                m_ComboBoxISINNo.Enabled = true;
                                m_ComboBoxISINNo.Visible = true;
                                m_TextBoxStrikePrice.Enabled = false;
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Enabled = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = true;
                                m_ComboBoxInstrument.Items.Add(" -SELECT- ");
                                FillISIN();
                                m_ComboBoxISINNo.SelectedIndex = 0;
                                break;
                        }
                        break;
                    case CFBILConstants.strFBILExCode:
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            // FBIL repeats the FIMMDA BI steps for its own BI constant.
                            case CFBILConstants.strFBILInsTypeBI:
                                m_ComboBoxISINNo.Enabled = true;
                                m_ComboBoxISINNo.Visible = true;
                                m_TextBoxStrikePrice.Enabled = false;
                                m_TextBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxStrikePrice.Enabled = false;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = true;
                                m_ComboBoxInstrument.Items.Add(" -SELECT- ");
                                FillISIN();
                                m_ComboBoxISINNo.SelectedIndex = 0;
                                break;
                        }
                        break;
                    // Global indices only call SymbolSearch. No box is cleared, resized or shown
                    // first, so the layout stays as the baseline and the previous selection left
                    // it.
                    case CGlobalIndicesConstants.strGlobalIndicesExCode:
                        if (-1 == SymbolSearch(strExchange, strInstrumentType))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                               "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                               "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                            return;
                        }
                        break;

                    case CICEConstants.strICEExchangeCode:
                        // The instrument list is emptied once for every ICE type, so the Contains
                        // checks below find nothing and each permitted entry is added once. Any
                        // ICE type that no inner case lists ends with an empty instrument list.
                        m_ComboBoxInstrument.Items.Clear();

                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            case "COMDTY-US":
                                // Each ICE type calls
                                // m_objUserPrivilegesInfo.IsUserPrivilegesAllowed with 46 and a
                                // type-specific second argument (2 for COMDTY-US, 1 for FXIDX-US,
                                // 3 for FXIDX-EUR, 4 for COMDTY-EUR). Only a return of exactly 1
                                // adds the entries. Without it the instrument list stays empty and
                                // unselected, but the symbol search still runs.
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 2))
                                {
                                    if (!m_ComboBoxInstrument.Items.Contains(CICEConstants.NSEFAOFUTInstrumentType))
                                        m_ComboBoxInstrument.Items.Add(CICEConstants.NSEFAOFUTInstrumentType);

                                    if (!m_ComboBoxInstrument.Items.Contains(CICEConstants.NSEFAOOPTInstrumentType))
                                        m_ComboBoxInstrument.Items.Add(CICEConstants.NSEFAOOPTInstrumentType);
                                }
                                // The count check stops index 0 from being set on an empty list,
                                // which would throw when the privilege check fails.
                                if (m_ComboBoxInstrument.Items.Count > 0)
                                    m_ComboBoxInstrument.SelectedIndex = 0;

                                // For the US types the symbol list is reset to the placeholder
                                // before the search, but no item is selected.
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                            case "FXIDX-US":
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 1))
                                {
                                    if (!m_ComboBoxInstrument.Items.Contains(CICEConstants.NSEFAOFUTInstrumentType))
                                        m_ComboBoxInstrument.Items.Add(CICEConstants.NSEFAOFUTInstrumentType);

                                    if (!m_ComboBoxInstrument.Items.Contains(CICEConstants.NSEFAOOPTInstrumentType))
                                        m_ComboBoxInstrument.Items.Add(CICEConstants.NSEFAOOPTInstrumentType);
                                }
                                if (m_ComboBoxInstrument.Items.Count > 0)
                                    m_ComboBoxInstrument.SelectedIndex = 0;

                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                            case "FXIDX-EUR":
                                // FXIDX-EUR is the only ICE type that also offers the spread
                                // constant FAOSprInsTyp, added after the futures and options
                                // entries.
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 3))
                                {
                                    if (!m_ComboBoxInstrument.Items.Contains(CICEConstants.NSEFAOFUTInstrumentType))
                                        m_ComboBoxInstrument.Items.Add(CICEConstants.NSEFAOFUTInstrumentType);

                                    if (!m_ComboBoxInstrument.Items.Contains(CICEConstants.NSEFAOOPTInstrumentType))
                                        m_ComboBoxInstrument.Items.Add(CICEConstants.NSEFAOOPTInstrumentType);

                                    if (!m_ComboBoxInstrument.Items.Contains(CICEConstants.FAOSprInsTyp))
                                        m_ComboBoxInstrument.Items.Add(CICEConstants.FAOSprInsTyp);
                                }
                                if (m_ComboBoxInstrument.Items.Count > 0)
                                    m_ComboBoxInstrument.SelectedIndex = 0;

                                m_ComboBoxSymbol.Items.Clear();
                                // The European types blank the symbol text and select the
                                // placeholder before the search, unlike the US types, which leave
                                // the symbol box unselected.
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;

                            case "COMDTY-EUR":
                                // COMDTY-EUR offers only the futures constant when the privilege
                                // check returns 1.
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 4))
                                {
                                    if (!m_ComboBoxInstrument.Items.Contains(CICEConstants.NSEFAOFUTInstrumentType))
                                        m_ComboBoxInstrument.Items.Add(CICEConstants.NSEFAOFUTInstrumentType);
                                }
                                if (m_ComboBoxInstrument.Items.Count > 0)
                                    m_ComboBoxInstrument.SelectedIndex = 0;

                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }

                                break;
                        }
                        break;

                    // CBOT's FXIDX and COMMODITY types share the same steps: reset the symbol list
                    // to the placeholder and search. Other types and the other boxes are not
                    // touched.
                    case CCBOTConstants.CBOTExchangeCode:
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            case CCBOTConstants.CBOTExchangeCode_FXIDX:
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                            case CCBOTConstants.CBOTExchangeCode_COMMODITY:
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                        }
                        break;

                    // NMCE handles F&O only. The instrument box is emptied and hidden and the
                    // expiry box shown; the "N/A" fallback follows a successful search, and the
                    // expiry list is not cleared first.
                    case CNMCEConstants.strNMCEExchangeCode:
                        if (strInstrumentType == "F&O")
                        {
                            m_ComboBoxExpiryDate.Visible = true;
                            m_ComboBoxInstrument.Items.Clear();
                            m_ComboBoxInstrument.Visible = false;
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }

                            if (m_ComboBoxExpiryDate.Items.Count == 0)
                            {
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                            }
                        }
                        break;

                    // CME's FAO and IRD types share the same placeholder-and-search steps and
                    // change no other box.
                    case CCMEConstants.strCMEExchangeCode:
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            case CCMEConstants.strCMEExchangeCode_FAO:
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;

                            case CCMEConstants.strCMEExchangeCode_IRD:
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                        }
                        break;

                    // Bursa Malaysia first adds the instrument kinds allowed by
                    // IsUserPrivilegesAllowed(50, …) and then searches symbols for the COMMODITY
                    // or FINANCIAL type. The instrument list is not cleared for this exchange, so
                    // entries from a previous selection stay, and the Contains checks stop
                    // duplicates.
                    case "BURSAMALAYSIA":
                        if (m_ComboBoxInstrumentType.Text == "COMMODITY")
                        {
                            // For COMMODITY the two checks are independent: second argument 1 adds
                            // "FUTURE" and 2 adds "SPREAD". A user for whom both return 1 gets
                            // both, with FUTURE first.
                            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 1))
                            {
                                if (!m_ComboBoxInstrument.Items.Contains("FUTURE"))
                                    m_ComboBoxInstrument.Items.Add("FUTURE");
                            }

                            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 2))
                            {
                                if (!m_ComboBoxInstrument.Items.Contains("SPREAD"))
                                    m_ComboBoxInstrument.Items.Add("SPREAD");
                            }
                            // If neither privilege is granted and nothing is left over, the list
                            // is empty, so the selection is guarded by the count check.
                            if (m_ComboBoxInstrument.Items.Count > 0)
                                m_ComboBoxInstrument.SelectedIndex = 0;
                        }
                        else if (m_ComboBoxInstrumentType.Text == "FINANCIAL")
                        {
                            // FINANCIAL uses else-if, so a user for whom both checks return 1 gets
                            // only "FUTURE"; "SPREAD" is added only when the first check does not
                            // return 1.
                            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 1))
                            {
                                if (!m_ComboBoxInstrument.Items.Contains("FUTURE"))
                                    m_ComboBoxInstrument.Items.Add("FUTURE");
                            }
                            else if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 2))
                            {
                                if (!m_ComboBoxInstrument.Items.Contains("SPREAD"))
                                    m_ComboBoxInstrument.Items.Add("SPREAD");
                            }
                            if (m_ComboBoxInstrument.Items.Count > 0)
                                m_ComboBoxInstrument.SelectedIndex = 0;
                        }

                        // This second switch runs after the instrument fill above and repeats the
                        // placeholder-and-search steps for the two types; any other Bursa type
                        // gets neither.
                        switch (strInstrumentType)
                        {
                            case "COMMODITY":
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;

                            case "FINANCIAL":
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                        }
                        break;

                    // LIFFE handles only F&O, with the placeholder-and-search steps.
                    case CLIFFEConstants.strLIFFEExchangeCode:
                        if (m_ComboBoxInstrumentType.Text == "F&O")
                        {
                            m_ComboBoxSymbol.Items.Clear();
                            m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                            if (-1 == SymbolSearch(strExchange, strInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                   "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                   "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                return;
                            }
                        }
                        break;

                    // SMX future, spread and spot share one layout, and only spot hides and
                    // empties the expiry box. Option shows the option-type, strike and expiry
                    // boxes, calls FillOptionType, and after the search replaces the expiry list
                    // with a single "N/A".
                    case CSMXConstants.strSMXExchangeCode:
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            case CSMXConstants.strSMXInsTypeFuture:
                            case CSMXConstants.strSMXInsTypeSpread:
                            case CSMXConstants.strSMXInsTypeSpot:
                                // Expiry is made visible first and then hidden again for spot, so
                                // the net effect is visible for future and spread and hidden for
                                // spot.
                                m_ComboBoxExpiryDate.Visible = true;
                                if (m_ComboBoxInstrumentType.Text == CSMXConstants.strSMXInsTypeSpot)
                                {
                                    m_ComboBoxExpiryDate.Visible = false;
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Text = "";
                                }
                                else
                                {
                                    m_ComboBoxExpiryDate.Visible = true;
                                }
                                m_ComboBoxOptionType.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxStrikePrice.Items.Clear();
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                else
                                {
                                    // After a successful search, spot clears the expiry list a
                                    // second time, so it ends empty whatever the search did.
                                    // Future and spread get "N/A" only if the list is empty.
                                    if (m_ComboBoxInstrumentType.Text == CSMXConstants.strSMXInsTypeSpot)
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Text = "";
                                    }
                                    else
                                    {
                                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                                        {
                                            m_ComboBoxExpiryDate.Items.Add("N/A");
                                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                                        }
                                    }
                                }
                                break;
                            case CSMXConstants.strSMXInsTypeOption:
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxOptionType.Visible = true;
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxStrikePrice.Enabled = true;
                                m_ComboBoxExpiryDate.Visible = true;
                                // FillOptionType is called with the SMX code before the symbol
                                // search; the symbol list is cleared again after it.
                                FillOptionType(CSMXConstants.strSMXExchangeCode);
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                // On failure the handler returns before the expiry reset below, so
                                // the expiry box keeps its earlier entries.
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                // After the search, the option expiry list is reset to just "N/A"
                                // unconditionally, unlike the futures path, which keeps any
                                // entries already there.
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(140, 15);
                                break;
                        }
                        break;

                    // DGCX accepts type labels with and without a trailing dot ("FUTURE." and
                    // "FUTURES", "SPREAD." and "SPREAD", "SPOT." and "SPOT"), all sharing the
                    // SMX-style futures layout. "OPTION." and "OPTION" build the symbol list from
                    // DGCX scrip records instead of SymbolSearch.
                    case CDGCXConstants.strDGCXExchangeCode:
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            case "FUTURE.":
                            case "SPREAD.":
                            case "SPOT.":
                            case "FUTURES":
                            case "SPREAD":
                            case "SPOT":

                                m_ComboBoxExpiryDate.Visible = true;
                                // Both spot spellings hide and empty the expiry box; the futures
                                // and spread labels keep it visible.
                                if (m_ComboBoxInstrumentType.Text == "SPOT." ||
                                    m_ComboBoxInstrumentType.Text == "SPOT")
                                {
                                    m_ComboBoxExpiryDate.Visible = false;
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Text = "";
                                }
                                else
                                {
                                    m_ComboBoxExpiryDate.Visible = true;
                                }

                                m_ComboBoxOptionType.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;

                                m_ComboBoxStrikePrice.Items.Clear();
                                m_ComboBoxStrikePrice.Visible = false;

                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                else
                                {
                                    if (m_ComboBoxInstrumentType.Text == "SPOT." ||
                                                                        m_ComboBoxInstrumentType.Text == "SPOT")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Text = "";
                                    }
                                    else
                                    {
                                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                                        {
                                            m_ComboBoxExpiryDate.Items.Add("N/A");
                                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                                        }
                                    }
                                }
                                break;

                            case "OPTION.":
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxOptionType.Visible = true;
                                m_ComboBoxExpiryDate.Visible = true;
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxOptionType.Enabled = true;
                                m_ComboBoxExpiryDate.Enabled = true;
                                m_ComboBoxStrikePrice.Enabled = true;
                                // "OPTION." calls FillOptionType for DGCX and then builds the
                                // symbol list directly from the scrip records returned by
                                // GetDGCXFAOScripInfoForQuickWatch.
                                FillOptionType(CDGCXConstants.strDGCXExchangeCode);
                                //To Get The Symbol Instead Of Token
                                ArrayList alScripInfo = new ArrayList();
                                // Inserting and selecting the placeholder makes the box text "
                                // -SELECT- ", which trims to "-SELECT-". The test below is
                                // therefore true, and the scrip lookup runs on this path.
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                if (m_ComboBoxSymbol.Text.Trim() == " -SELECT-".Trim() ||
                                    m_ComboBoxSymbol.Text == "")
                                {
                                    // FillPortFolioForDGCX fills the portfolio object used as the
                                    // query. m_nContractType is set to -1 after that call,
                                    // overriding any value the call gave it, before the data
                                    // object is asked for scrip records.
                                    CTickerPlantPortFolioInfo objPortFolio = new CTickerPlantPortFolioInfo();
                                    FillPortFolioForDGCX(objPortFolio);
                                    CLINKLIST clistScripInfo = new CLINKLIST();
                                    objPortFolio.m_nContractType = -1;

                                    // A failed lookup is logged but does not return. The loop
                                    // still runs over whatever nodes clistScripInfo holds, and the
                                    // symbol list is replaced with that result.
                                    if (-1 == m_objDGCXDataInfo.GetDGCXFAOScripInfoForQuickWatch(
                                        objPortFolio, ref clistScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                           "m_ComboBoxInstrument_SelectedIndexChanged()",
                                                           "GetDGCXFAOScripInfo Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    }
                                    // Each node is cast to the DGCX scrip type (a node of another
                                    // type makes the cast throw InvalidCastException), and
                                    // RemoveTrailingNullChar turns its display-symbol bytes into a
                                    // string. Contains keeps one entry per symbol in first-seen
                                    // order. Example: nodes GOLD, GOLD, SILVER give GOLD, SILVER.
                                    for (int nScripCount = 0;
                                         nScripCount < clistScripInfo.GetNoOfNodes(); nScripCount++)
                                    {
                                        object objScripInfo = clistScripInfo.GetNode(nScripCount);
                                        TickerPlant_DGCX.CTickerPlantDGCXScripInfo objLorvaDexDGCXScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXScripInfo();
                                        objLorvaDexDGCXScripInfo = (TickerPlant_DGCX.CTickerPlantDGCXScripInfo)objScripInfo;
                                        string strScripSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);

                                        if (!alScripInfo.Contains(strScripSymbol))
                                            alScripInfo.Add(strScripSymbol);
                                    }
                                    // The symbol list is replaced by the distinct symbols alone,
                                    // so the placeholder inserted above is gone and no item is
                                    // selected afterwards.
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.AddRange(alScripInfo.ToArray());
                                }
                                // Expiry is reset to a single selected "N/A" and the symbol box is
                                // set to 140 wide, the same ending as the SMX option branch.
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(140, 15);
                                break;

                            case "OPTION":
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxOptionType.Visible = true;
                                m_ComboBoxExpiryDate.Visible = true;
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxOptionType.Enabled = true;
                                m_ComboBoxExpiryDate.Enabled = true;
                                m_ComboBoxStrikePrice.Enabled = true;
                                // "OPTION" follows the same steps as "OPTION." but reads FNO scrip
                                // records through GetDGCXFNOScripInfoForQuickWatch. It casts each
                                // record to the FNO scrip type and takes the display symbol from
                                // its FNO detail.
                                FillOptionType(CDGCXConstants.strDGCXExchangeCode);
                                //To Get The Symbol Instead Of Token
                                ArrayList alFNOScripInfo = new ArrayList();
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                if (m_ComboBoxSymbol.Text.Trim() == " -SELECT-".Trim() ||
                                    m_ComboBoxSymbol.Text == "")
                                {
                                    CTickerPlantPortFolioInfo objPortFolio = new CTickerPlantPortFolioInfo();
                                    FillPortFolioForDGCX(objPortFolio);
                                    CLINKLIST clistScripInfo = new CLINKLIST();
                                    objPortFolio.m_nContractType = -1;

                                    if (-1 == m_objDGCXDataInfo.GetDGCXFNOScripInfoForQuickWatch(
                                        objPortFolio, ref clistScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                           "m_ComboBoxInstrument_SelectedIndexChanged()",
                                                           "GetDGCXFAOScripInfo Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    }
                                    for (int nScripCount = 0;
                                         nScripCount < clistScripInfo.GetNoOfNodes(); nScripCount++)
                                    {
                                        object objScripInfo = clistScripInfo.GetNode(nScripCount);
                                        TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo objLorvaDexDGCXFNOScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo();
                                        objLorvaDexDGCXFNOScripInfo = (TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo)objScripInfo;
                                        string strScripSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol);

                                        if (!alFNOScripInfo.Contains(strScripSymbol))
                                            alFNOScripInfo.Add(strScripSymbol);
                                    }
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.AddRange(alFNOScripInfo.ToArray());
                                }
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(140, 15);
                                break;
                        }
                        break;

                    // Insurance passes the selected instrument-type text as the first argument to
                    // GetInsurancePolicyListForCompany and lists the returned policies, sorted,
                    // after the placeholder. The symbol text is blanked first so the previous pick
                    // does not stay visible.
                    case CInsuranceConstants.strInsuranceExCode:
                        ArrayList alCompanyWisePolicyList = new ArrayList();
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxSymbol.Text = "";

                        // On -1 the handler returns with the symbol list already emptied and its
                        // text blanked, leaving the box empty.
                        if (-1 == m_objInsuranceDataInfo.GetInsurancePolicyListForCompany(strInstrumentType,
                                                                                          ref alCompanyWisePolicyList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                               "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                               "m_objInsuranceDataInfo.GetInsurancePolicyListForCompany() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                            return;
                        }
                        // ArrayList.Sort uses the default comparer on the returned entries. It
                        // runs before anything goes into the box, so the placeholder added next
                        // stays at index 0 and is the item selected.
                        alCompanyWisePolicyList.Sort();
                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                        m_ComboBoxSymbol.Items.AddRange(alCompanyWisePolicyList.ToArray());
                        m_ComboBoxSymbol.SelectedIndex = 0;
                        m_ComboBoxSymbol.Size = new System.Drawing.Size(270, 15);
                        break;

                    // Mutual funds follow the insurance steps, with the scheme list from
                    // GetMFSchemeListForCompany. They also set the separate m_ComboBoxISINNumber
                    // box's text and select its index 0, which needs that box to hold at least one
                    // item already, since this branch adds none to it.
                    case CMutualFundConstants.strMutualFundExCode:
                        ArrayList alMutualFundSchemeStructureList = new ArrayList();
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxSymbol.Text = "";

                        if (-1 == m_objMutualFundDataInfo.GetMFSchemeListForCompany(strInstrumentType, ref alMutualFundSchemeStructureList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                                  "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                                  "m_objMutualFundDataInfo.GetMFSchemeListForCompany() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                            return;
                        }
                        alMutualFundSchemeStructureList.Sort();
                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                        m_ComboBoxSymbol.Items.AddRange(alMutualFundSchemeStructureList.ToArray());
                        // The text is set to "-SELECT-" first and the selection to index 0 after,
                        // so the selection decides what the box finally shows.
                        m_ComboBoxSymbol.Text = "-SELECT-";
                        m_ComboBoxSymbol.SelectedIndex = 0;
                        m_ComboBoxSymbol.Size = new System.Drawing.Size(270, 15);
                        m_ComboBoxISINNumber.Text = "-SELECT-";
                        m_ComboBoxISINNumber.SelectedIndex = 0;
                        break;

                    // GBOT and BFX share the SMX-style layout. Future, spread and spot use one
                    // path, with expiry hidden and emptied for spot. Option shows the option
                    // inputs, fills option types for whichever of the two exchanges is selected,
                    // and resets the expiry list to "N/A" after the search.
                    case CGBOTConstants.GBOTExchangeCode:
                    case CBFXConstants.BFXExchangeCode:
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            case "FUTURE":
                            case "SPREAD":
                            case "SPOT":
                                m_ComboBoxExpiryDate.Visible = true;
                                if (m_ComboBoxInstrumentType.Text == "SPOT")
                                {
                                    m_ComboBoxExpiryDate.Visible = false;
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Text = "";
                                }
                                else
                                {
                                    m_ComboBoxExpiryDate.Visible = true;
                                }
                                m_ComboBoxOptionType.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxStrikePrice.Items.Clear();
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                else
                                {
                                    if (m_ComboBoxInstrumentType.Text == "SPOT")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Text = "";
                                    }
                                    else
                                    {
                                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                                        {
                                            m_ComboBoxExpiryDate.Items.Add("N/A");
                                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                                        }
                                    }
                                }
                                break;
                            case "OPTION":
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxOptionType.Visible = true;
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxStrikePrice.Enabled = true;
                                m_ComboBoxExpiryDate.Visible = true;

                                // strOldExchnage was read at the top from the same exchange box,
                                // so on this path it equals one of the two codes and exactly one
                                // FillOptionType call runs.
                                if (strOldExchnage == CGBOTConstants.GBOTExchangeCode)
                                {
                                    FillOptionType(CGBOTConstants.GBOTExchangeCode);
                                }
                                if (strOldExchnage == CBFXConstants.BFXExchangeCode)
                                {
                                    FillOptionType(CBFXConstants.BFXExchangeCode);
                                }
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                // The expiry list is replaced with a selected "N/A" only after a
                                // successful search, and the symbol box then becomes 140 wide.
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(140, 15);
                                break;
                        }
                        break;

                    // Economic indicators reuse the row, as the tooltips show: the instrument box
                    // (135 wide) holds countries or indicators, the group/series box (154 wide)
                    // frequencies, and the symbol box (230 wide) events. No SymbolSearch runs.
                    case CEconomicIndicatorConstants.strEcoIndExCode:
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Visible = true;
                        m_ComboBoxInstrument.Size = new System.Drawing.Size(135, 21);
                        m_ComboBoxInstrument.ToolTipText = "Country";
                        m_ComboBoxGroupSeries.Items.Clear();
                        m_ComboBoxGroupSeries.Visible = true;
                        m_ComboBoxGroupSeries.Size = new System.Drawing.Size(154, 21);
                        m_ComboBoxGroupSeries.ToolTipText = "Frequency";
                        m_ComboBoxExpiryDate.Visible = false;
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxOptionType.Visible = false;
                        m_ComboBoxStrikePrice.Visible = false;
                        m_ComboBoxSymbol.ToolTipText = "Event";
                        m_ComboBoxSymbol.Size = new System.Drawing.Size(230, 15);
                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                        // India relabels the instrument box with WORKSPACE_XML_ATTRIBUTE_INDICATOR
                        // and calls FillIndicatorForEconData. World keeps "Country" and calls
                        // FillCountryForEconData. Any other type gets the layout with empty
                        // instrument and group/series lists.
                        if (strInstrumentType == CEconomicIndicatorConstants.strEcoIndInsTypeIndia)
                        {
                            m_ComboBoxInstrument.ToolTipText = WORKSPACE_XML_ATTRIBUTE_INDICATOR;
                            FillIndicatorForEconData();

                        }
                        else if (strInstrumentType == CEconomicIndicatorConstants.strEcoIndInsTypeWorld)
                        {
                            m_ComboBoxInstrument.ToolTipText = "Country";
                            FillCountryForEconData();
                        }
                        break;

                    case CCSEConstants.strCSEExchangeCode:
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            // CSE equity shows a 145-wide group/series box labelled "Issue Type"
                            // and fills it with the issue types from the CSE data object. ORDINARY
                            // SHARES and NON-VOTING SHARES are moved to the front, with an INDEX
                            // entry after them.
                            case CCSEConstants.strCSEInsTypeEQ:
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxOptionType.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxGroupSeries.Items.Clear();
                                m_ComboBoxGroupSeries.ToolTipText = "Issue Type";
                                m_ComboBoxGroupSeries.Size = new System.Drawing.Size(145, 15);
                                m_ComboBoxGroupSeries.Visible = true;
                                m_ComboBoxGroupSeries.Enabled = true;
                                ArrayList alCSEEqSeries = new ArrayList();

                                // GetCSEEQIssueType fills the issue types. On -1 the handler
                                // returns with the group/series box shown and empty.
                                if (-1 == m_objCSEDataInfo.GetCSEEQIssueType(ref alCSEEqSeries))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged()()",
                                                       "GetCSEEQIssueType() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }

                                m_ComboBoxGroupSeries.Items.Clear();
                                // Only a non-empty result is shown. Example: [PREFERENCE, ORDINARY
                                // SHARES] gives ORDINARY SHARES, INDEX, PREFERENCE. An empty
                                // result leaves the box empty, with no INDEX entry and nothing
                                // selected. Since INDEX is always added inside this block, the
                                // count check below always passes there.
                                if (alCSEEqSeries.Count > 0)
                                {
                                    if (alCSEEqSeries.Contains("ORDINARY SHARES"))
                                    {
                                        alCSEEqSeries.Remove("ORDINARY SHARES");
                                        m_ComboBoxGroupSeries.Items.Add("ORDINARY SHARES");
                                    }
                                    if (alCSEEqSeries.Contains("NON-VOTING SHARES"))
                                    {
                                        alCSEEqSeries.Remove("NON-VOTING SHARES");
                                        m_ComboBoxGroupSeries.Items.Add("NON-VOTING SHARES");
                                    }
                                    m_ComboBoxGroupSeries.Items.Add("INDEX");

                                    m_ComboBoxGroupSeries.Items.AddRange(alCSEEqSeries.ToArray());
                                    if (m_ComboBoxGroupSeries.Items.Count > 0)
                                    {
                                        m_ComboBoxGroupSeries.SelectedIndex = 0;
                                    }
                                }
                                break;
                        }
                        break;

                    // CMDTY handles only SPOT, and the default case leaves every box unchanged.
                    // SPOT hides most boxes, shows the option-type box, and fills the instrument
                    // and option-type boxes from the general-feed data object, each after a
                    // placeholder.
                    case "CMDTY":
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            case "SPOT":
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxExpiryDate.Visible = false;
                                m_ComboBoxGroupSeries.Visible = false;
                                m_ComboBoxOptionType.Visible = true;
                                m_ComboBoxScripCode.Visible = false;
                                m_ComboBoxSessionIndicator.Visible = false;

                                m_ComboBoxInstrument.Items.Clear();
                                ArrayList alGeneralFeedCmdtyInstName = new ArrayList();
                                // The instrument box lists commodity instrument names after the
                                // placeholder; the placeholder is selected and the box narrowed to
                                // 65.
                                if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedCommodityInstrumentName(ref alGeneralFeedCmdtyInstName))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       " m_objGeneralFeedDataInfo.GetGeneralFeedCommodityInstrumentName() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                m_ComboBoxInstrument.Items.Add(" -SELECT- ");
                                m_ComboBoxInstrument.Items.AddRange(alGeneralFeedCmdtyInstName.ToArray());
                                m_ComboBoxInstrument.SelectedIndex = 0;
                                m_ComboBoxInstrument.Size = new System.Drawing.Size(65, 15);
                                ArrayList alGeneralFeedCmdtyUndrName = new ArrayList();
                                // The underlying names are requested with the instrument-type
                                // text, which is "SPOT" on this path, and are loaded into the
                                // option-type box. A failure returns before the option-type box is
                                // touched, so it keeps its old entries.
                                if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedCommodityUnderlyingName(m_ComboBoxInstrumentType.Text, ref alGeneralFeedCmdtyUndrName))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       " m_objGeneralFeedDataInfo.GetGeneralFeedCommodityUnderlyingName() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                m_ComboBoxOptionType.Items.Clear();
                                m_ComboBoxOptionType.Items.Add(" -SELECT- ");
                                m_ComboBoxOptionType.Items.AddRange(alGeneralFeedCmdtyUndrName.ToArray());

                                m_ComboBoxOptionType.SelectedIndex = 0;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                // The symbol list is then reset to the placeholder and filled by
                                // SymbolSearch. On failure the instrument and option-type boxes
                                // keep the lists just loaded.
                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                break;
                            default:
                                break;
                        }
                        break;

                    // ACE FAO, spot and spread share one path: the instrument box is emptied and
                    // hidden, the expiry and symbol lists are reset, and the search runs. "N/A" is
                    // added when expiry is still empty, and finally expiry is hidden for spot and
                    // spread.
                    case CACEConstants.strACEExchangeCode:
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            case CACEConstants.strACEInsTypeFAO:
                            case CACEConstants.strACEInsTypeSpot:
                            case CACEConstants.strACEInsTypeSpread:
                                m_ComboBoxExpiryDate.Visible = true;
                                m_ComboBoxInstrument.Items.Clear();
                                m_ComboBoxInstrument.Visible = false;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }

                                if (m_ComboBoxExpiryDate.Items.Count == 0)
                                {
                                    m_ComboBoxExpiryDate.Items.Add("N/A");
                                    m_ComboBoxExpiryDate.SelectedIndex = 0;
                                }

                                // Expiry visibility is decided after the fallback, so spot and
                                // spread also hold a hidden "N/A" entry when the search left the
                                // list empty.
                                if (m_ComboBoxInstrumentType.Text == CACEConstants.strACEInsTypeSpot ||
                                    m_ComboBoxInstrumentType.Text == CACEConstants.strACEInsTypeSpread)
                                {
                                    m_ComboBoxExpiryDate.Visible = false;
                                }
                                break;
                        }
                        break;

                    // NSEL uses a spot layout for any type: the expiry and instrument boxes are
                    // emptied and hidden, and SymbolSearch rebuilds the symbol list from the
                    // placeholder.
                    case CNSELConstants.strNSELExchangeCode:
                        m_ComboBoxExpiryDate.Visible = false;
                        m_ComboBoxExpiryDate.Items.Clear();
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Visible = false;
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                        if (-1 == SymbolSearch(strExchange, strInstrumentType))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                               "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                               "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                            return;
                        }
                        break;

                    // BSEINX future, equity and spot share the SMX-style layout, with expiry
                    // hidden and emptied for equity and spot. The option type builds its symbol
                    // list from BSEINX scrip records.
                    case CTPBSEINXConstants.strBSEINXExchangeCode:
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            case "FUTURE":
                            case "EQUITY":
                            case "SPOT":
                                m_ComboBoxExpiryDate.Visible = true;
                                if (m_ComboBoxInstrumentType.Text == "EQUITY" ||
                                    m_ComboBoxInstrumentType.Text == "SPOT")
                                {
                                    m_ComboBoxExpiryDate.Visible = false;
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Text = "";
                                }
                                else
                                {
                                    m_ComboBoxExpiryDate.Visible = true;
                                }
                                m_ComboBoxOptionType.Items.Clear();
                                m_ComboBoxOptionType.Visible = false;
                                m_ComboBoxStrikePrice.Items.Clear();
                                m_ComboBoxStrikePrice.Visible = false;
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                if (-1 == SymbolSearch(strExchange, strInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                       "m_ComboBoxInstrumentType_SelectedIndexChanged",
                                                       "SymbolSearch() Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    return;
                                }
                                else
                                {
                                    // After the search only EQUITY clears the expiry list again.
                                    // SPOT goes to the else branch, so an empty expiry list gets a
                                    // hidden "N/A" entry there, while FUTURE gets a visible one.
                                    if (m_ComboBoxInstrumentType.Text == "EQUITY")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Text = "";
                                    }
                                    else
                                    {
                                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                                        {
                                            m_ComboBoxExpiryDate.Items.Add("N/A");
                                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                                        }
                                    }
                                }
                                break;
                            case CTPBSEINXConstants.strBSEINXOptTyp:
                                m_ComboBoxSymbol.Items.Clear();
                                m_ComboBoxSymbol.Text = "";
                                m_ComboBoxOptionType.Visible = true;
                                m_ComboBoxExpiryDate.Visible = true;
                                m_ComboBoxStrikePrice.Visible = true;
                                m_ComboBoxOptionType.Enabled = true;
                                m_ComboBoxExpiryDate.Enabled = true;
                                m_ComboBoxStrikePrice.Enabled = true;

                                // The option branch calls FillOptionType with
                                // CBSEINXConstants.strBSEINXExchangeCode. Then, as in the DGCX
                                // option branch, it selects the placeholder so that the scrip
                                // lookup below runs.
                                FillOptionType(CBSEINXConstants.strBSEINXExchangeCode);
                                //To Get The Symbol Instead Of Token
                                ArrayList alScripInfo = new ArrayList();
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                if (m_ComboBoxSymbol.Text.Trim() == " -SELECT-".Trim() ||
                                    m_ComboBoxSymbol.Text == "")
                                {
                                    CTickerPlantPortFolioInfo objPortFolio = new CTickerPlantPortFolioInfo();
                                    FillPortFolioForBSEINX(objPortFolio);
                                    CLINKLIST clistScripInfo = new CLINKLIST();
                                    // m_nContractType is set to -1 after FillPortFolioForBSEINX
                                    // fills the query object, overriding any value that call gave
                                    // it.
                                    objPortFolio.m_nContractType = -1;                                    
                                    // A failed lookup is logged, and processing continues with
                                    // whatever nodes the list holds.
                                    if (-1 == m_objBSEINXDataInfo.GetBSEINXScripInfoForQuickWatch(
                                        objPortFolio, ref clistScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
                                                           "m_ComboBoxInstrument_SelectedIndexChanged()",
                                                           "GetDGCXFAOScripInfo Failed .", TICK1011_NOTIFY_LOG_LEVEL);
                                    }                                    
                                    // Each node is cast to the BSEINX scrip type, and its
                                    // asset-symbol bytes become the symbol string. Duplicates are
                                    // skipped, keeping first-seen order.
                                    for (int nScripCount = 0;
                                         nScripCount < clistScripInfo.GetNoOfNodes(); nScripCount++)
                                    {
                                        object objScripInfo = clistScripInfo.GetNode(nScripCount);
                                        TickerPlant_BSEINX.CTickerPlantBSEINXScripInfo objLorvaDexBSEINXScripInfo = new CTickerPlantBSEINXScripInfo();
                                        objLorvaDexBSEINXScripInfo = (TickerPlant_BSEINX.CTickerPlantBSEINXScripInfo)objScripInfo;
                                        string strScripSymbol = CCommonFunctions.RemoveTrailingNullChar
                                            (objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol);

                                        if (!alScripInfo.Contains(strScripSymbol))
                                            alScripInfo.Add(strScripSymbol);
                                    }
                                    m_ComboBoxSymbol.Items.Clear();
                                    m_ComboBoxSymbol.Items.AddRange(alScripInfo.ToArray());
                                    // Unlike DGCX, the placeholder is added back after the
                                    // symbols, so it ends up as the last entry and nothing is
                                    // selected.
                                    m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                }
                                // Expiry ends as a single selected "N/A", and the symbol box ends
                                // 140 wide.
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxExpiryDate.Items.Add("N/A");
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                                m_ComboBoxSymbol.Size = new System.Drawing.Size(140, 15);
                                break;
                        }
                        break;
                }
            }
            // These resets run on every path that reaches the end, including an unmatched exchange
            // or an empty selection, but not after an early return on failure. Setting
            // SelectionLength to 0 removes any highlighted text in the two editable boxes after
            // their contents changed.
            m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
            m_ComboBoxSymbol.SelectionLength = 0;
        }
    }
}
