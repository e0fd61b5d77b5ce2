/*
 * Handles the button, splitter and visibility events of the query output form. Apply builds the
 * instrument key list, the per-exchange condition lists and m_stFilterCriteria from the user's
 * choice. That choice is either checked portfolios, expanded through m_eventApplyPorfolioProfile,
 * or checked exchange items mapped to fixed keys. Apply then either resets to a single "ALL"
 * strategy after a delete broadcast request or hands off to ProcessStrategyModuleRequest. Clear
 * empties the data sets and rebinds the grid, while Minimise, Maximise and the splitter
 * SizeChanged handler keep the splitter position, the two toggle buttons, m_bIsMinimize and
 * m_bDownSideGap in step. Every handler here logs exceptions through CErrorLog and swallows them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Timers;

using TickerPlant_Common;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class CFrmQueryModuleOutput : frmUIBase
    {
        #region Apply-Button-Event

        /// <summary>
        /// Rebuilds the segment/instrument keys and filter criteria from the active mode, then
        /// picks one of three outcomes. The outcomes are a reset when exchange mode has nothing
        /// checked, a reset when there are no strategy expressions, or a full
        /// ProcessStrategyModuleRequest. The key and condition lists are filled before
        /// m_stFilterCriteria, and both before the outcome is chosen.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Tag and, when the title menu item is checked, Text are reset before validation,
                // so they change even when the method returns early below.
                Tag = TERMINAL_QUERY_MODULE_TITLE_TAG;

                // Recorded before any validation; the empty-selection and no-strategy branches
                // further down overwrite it again.
                m_nCheckedExchangesCount = m_chkExchange.CheckedItems.Count;

                if (m_ToolStripMenuItemTitle.Checked == true)
                { Text = TERMINAL_QUERY_MODULE_TITLE_TAG; }

                // Portfolio mode needs at least one checked profile. Returning here leaves the key
                // list, the condition lists and the filter criteria from the previous apply
                // untouched.
                if (m_rbPortfolioBased.Checked == true && m_ComboProfile.CheckedIndices.Count == 0)
                {
                    CTopMostMessageBox.Show
                    (
                        TERMINAL_QUERY_MODULE_PORTFOLIO_SELECT_MSG,
                         TERMINAL_QUERY_MODULE_TITLE_TAG,
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Information
                    );
                    return;
                }

                // A fresh list on every apply, so keys from an earlier apply never carry over.
                // Every add below is guarded by Contains, so each key string appears at most once.
                m_objSegmentInstKeyArrayList = new ArrayList();
                String strSegMentInstCond = "";
                String strField = "";
                String strSegmentName = "";
                // Collects the exchange-mode segment names that end up in
                // m_stFilterCriteria.m_strSegmentName; portfolio mode never touches it.
                String strTPDeleteCond = "";

                if (m_rbPortfolioBased.Checked == true)
                {
                    // Set before the handler check, so portfolio mode counts as profile-applied
                    // even when no handler is attached and the key list stays empty.
                    m_bIsProfileApplied = true;
                    if (m_ComboProfile.CheckedIndices.Count < 0)
                        return;

                    if (m_eventApplyPorfolioProfile != null)
                    {
                        // m_objProfileKeyCollection is cleared only when a handler is attached;
                        // otherwise it keeps its earlier contents.
                        m_objProfileKeyCollection.Clear();
                        // One list is shared by every handler call and passed by ref, so the
                        // instruments of all checked portfolios accumulate in it. A handler may
                        // also replace the list, which is why it is null-checked after the loop.
                        ArrayList arrSubInstruments = new ArrayList();
                        foreach (String item in m_ArrListCheckedPortfolio)
                        {
                            // Called once per checked portfolio name, in the order of
                            // m_ArrListCheckedPortfolio.
                            m_eventApplyPorfolioProfile(this, item, ref arrSubInstruments);
                        }
                        if (arrSubInstruments != null)
                        {
                            // The four condition lists are cleared only when a list came back,
                            // then refilled from the instruments below.
                            m_objNSEFAOConditions.Clear();
                            m_objMCXSEFAOConditions.Clear();
                            m_objNCXFAOConditions.Clear();
                            m_objNCDEXFAOConditions.Clear();

                            foreach (String item in arrSubInstruments)
                            {
                                strSegMentInstCond = item;
                                // Each instrument string is split on the field separator: field 0
                                // picks the exchange branch, field 1 the segment and field 2 the
                                // instrument indicator. A non-numeric or missing field makes
                                // Convert.ToInt32 or the index throw, which ends the whole apply
                                // in the catch block with only the keys added so far.
                                string[] strArrStr = strSegMentInstCond.Split(TP_FIELDSEPERATOR);
                                int nTPField = Convert.ToInt32(strArrStr[0]);
                                switch (nTPField)
                                {
                                    // Only the CASH_INDICATOR segment is accepted here; any other
                                    // field 1 value adds nothing and field 2 is never read.
                                    case TP_FEILD_INDICATOR_SPOT_BSE:
                                        if (Convert.ToInt32(strArrStr[1]) != CASH_INDICATOR)
                                            break;
                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                        {
                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                        } break;

                                    case TP_FEILD_INDICATOR_FAO_NSE:
                                        strField = strArrStr[1];
                                        // Field 1 chooses between the cash segment, kept as is,
                                        // and the equity FAO segment, where field 2 must be one of
                                        // three instrument indicators. Every other combination
                                        // falls through without adding a key.
                                        switch (Convert.ToInt32(strField))
                                        {
                                            case LORVADEX_EXCHANGE_NSE_SEG_PARAM_CASH:
                                                if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                {
                                                    m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                } break;

                                            case LORVADEX_EXCHANGE_NSE_SEG_PARAM_EQUITY_FAO:
                                                strField = strArrStr[2];
                                                switch (Convert.ToInt32(strField))
                                                {
                                                    case LORVADEX_EXCHANGE_NSE_INSTRINDICATOR_FUTURE_CONTRACT:
                                                        // The display name goes into m_objNSEFAOConditions
                                                        // without a duplicate check, so two portfolios
                                                        // holding the same futures instrument add the name
                                                        // twice while the key itself is kept once.
                                                        m_objNSEFAOConditions.Add(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTRACT);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;

                                                    case LORVADEX_EXCHANGE_NSE_INSTRINDICATOR_FUTURE_CONTINUOUS:
                                                        m_objNSEFAOConditions.Add(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTINUOUS);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;

                                                    case LORVADEX_EXCHANGE_NSE_INSTRINDICATOR_OPTION:
                                                        m_objNSEFAOConditions.Add(TICKERPLANT_EXCHANGE_NSE_OPTION);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;
                                                }
                                                break;
                                        }
                                        break;

                                    // Any instrument under this indicator is kept without looking
                                    // at fields 1 or 2.
                                    case TP_FEILD_INDICATOR_COMM_MCX:
                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                        {
                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                        } break;

                                    case TP_FEILD_INDICATOR_COMM_MCXSX:
                                        String strIndicator = strArrStr[1];
                                        // Field 1 picks one of three segments: FUTCOM and EQCOM
                                        // both read field 2, and the cash segment is kept without
                                        // reading it.
                                        switch (Convert.ToInt32(strIndicator))
                                        {
                                            case LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_FUTCOM:
                                                // FUTCOM maps the contract, continuous and option
                                                // indicators to the future and option display names.
                                                switch (Convert.ToInt32(strArrStr[2]))
                                                {
                                                    case LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTRACT:
                                                        m_objMCXSEFAOConditions.Add(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTRACT);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;

                                                    case LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTINUOUS:
                                                        m_objMCXSEFAOConditions.Add(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTINUOUS);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;

                                                    case LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_OPTION:
                                                        m_objMCXSEFAOConditions.Add(TICKERPLANT_EXCHANGE_MCXSE_OPTION);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;
                                                }
                                                break;

                                            case LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_EQCOM:
                                                // EQCOM reuses the same indicator constants as
                                                // FUTCOM but records the derivative display names,
                                                // and it has no option case, so an option indicator
                                                // here adds nothing.
                                                switch (Convert.ToInt32(strArrStr[2]))
                                                {
                                                    case LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTRACT:
                                                        m_objMCXSEFAOConditions.Add(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTRACT);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;

                                                    case LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTINUOUS:
                                                        m_objMCXSEFAOConditions.Add(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTINUOUS);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;
                                                }
                                                break;

                                            // The cash segment adds no condition-list entry, only
                                            // the key.
                                            case LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_CASH:
                                                if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                {
                                                    m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                } break;
                                        } break;

                                   case TP_FEILD_INDICATOR_COMM_NCX:
                                        strField = strArrStr[1];
                                        // Only the FUTCOM segment is handled. Its three instrument
                                        // indicators work like those of the
                                        // TP_FEILD_INDICATOR_FAO_NSE branch but fill
                                        // m_objNCXFAOConditions.
                                        switch (Convert.ToInt32(strField))
                                        {
                                            case LORVADEX_EXCHANGE_NCX_SEG_PARAM_FUTCOM:
                                                strField = strArrStr[2];
                                                switch (Convert.ToInt32(strField))
                                                {
                                                    case LORVADEX_EXCHANGE_NCX_INSTRINDICATOR_FUTURE_CONTRACT:
                                                        m_objNCXFAOConditions.Add(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTRACT);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;

                                                    case LORVADEX_EXCHANGE_NCX_INSTRINDICATOR_FUTURE_CONTINUOUS:
                                                        m_objNCXFAOConditions.Add(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTINUOUS);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;

                                                    case LORVADEX_EXCHANGE_NCX_INSTRINDICATOR_OPTION:
                                                        m_objNCXFAOConditions.Add(TICKERPLANT_EXCHANGE_NCX_OPTION);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;
                                                }
                                                break;
                                        }
                                        break;

                                    // Kept without looking past field 0, like the
                                    // TP_FEILD_INDICATOR_COMM_MCX case.
                                    case TP_FEILD_INDICATOR_CONTRIBUTORS_SPOT:
                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                        {
                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                        } break;

                                    case TP_FEILD_INDICATOR_COMM_NCDEX:
                                        strField = strArrStr[1];
                                        // Same shape as the NCX branch, filling
                                        // m_objNCDEXFAOConditions; other segments or indicators
                                        // add nothing.
                                        switch (Convert.ToInt32(strField))
                                        {
                                            case LORVADEX_EXCHANGE_NCDEX_SEG_PARAM_FUTCOM:
                                                strField = strArrStr[2];
                                                switch (Convert.ToInt32(strField))
                                                {
                                                    case LORVADEX_EXCHANGE_NCDEX_INSTRINDICATOR_FUTURE_CONTRACT:
                                                        m_objNCDEXFAOConditions.Add(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTRACT);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;

                                                    case LORVADEX_EXCHANGE_NCDEX_INSTRINDICATOR_FUTURE_CONTINUOUS:
                                                        m_objNCDEXFAOConditions.Add(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTINUOUS);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;

                                                    case LORVADEX_EXCHANGE_NCDEX_INSTRINDICATOR_OPTION:
                                                        m_objNCDEXFAOConditions.Add(TICKERPLANT_EXCHANGE_NCDEX_OPTION);
                                                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                                                        {
                                                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                                                        } break;
                                                }
                                                break;
                                        }
                                        break;

                                    // Unrecognised field 0 values are kept out of the key list.
                                    default:
                                        m_objSegmentInstKeyArrayList.Remove(strSegMentInstCond);
                                        break;
                                }
                            }
                        }
                    }

                    // Checked portfolio names are joined with '~', so portfolios P1 and P2 give
                    // "P1~P2". ToArray(typeof(string)) throws if the list holds a non-string item.
                    // The segment name is blanked, so only the group name is set in this mode.
                    m_stFilterCriteria.m_strGroupName = string.Join("~", m_ArrListCheckedPortfolio.ToArray(typeof(string)) as string[]);
                    m_stFilterCriteria.m_strSegmentName = "";
                }
                else if (m_rbExchangeBased.Checked == true)
                {
                    // Exchange mode clears the four condition lists unconditionally and rebuilds
                    // them only from the checked exchange items.
                    m_bIsProfileApplied = false;
                    m_objNSEFAOConditions.Clear();
                    m_objMCXSEFAOConditions.Clear();
                    m_objNCXFAOConditions.Clear();
                    m_objNCDEXFAOConditions.Clear();

                    // Each checked item's text selects one fixed key. strSegMentInstCond is always
                    // the full three-field key. strSegmentName equals it for the future and option
                    // items but drops the instrument field for the equity, MCX and contributor
                    // items. An item that matches no case leaves both strings at the previous
                    // item's values.
                    foreach (object obj in m_chkExchange.CheckedItems)
                    {
                        switch (Convert.ToString(obj))
                        {
                            case TICKERPLANT_EXCHANGE_BSE_EQUITY:
                                // Keys use the same indicator, segment, instrument field order
                                // that the portfolio path reads back, so both modes produce keys
                                // of one shape.
                                strSegMentInstCond = TP_FEILD_INDICATOR_SPOT_BSE + TP_FIELDSEPERATOR_STR + CASH_INDICATOR + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_BSE_CASH_PARAM;
                                strSegmentName = TP_FEILD_INDICATOR_SPOT_BSE + TP_FIELDSEPERATOR_STR + CASH_INDICATOR;
                                break;
                            case TICKERPLANT_EXCHANGE_NSE_EQUITY:
                                strSegMentInstCond = TP_FEILD_INDICATOR_SPOT_NSE + TP_FIELDSEPERATOR_STR + NSE_SEG_PARAM_CASH + TP_FIELDSEPERATOR_STR + NSE_CASH_PARAM_EQUITY_INSTRC;
                                strSegmentName = TP_FEILD_INDICATOR_SPOT_NSE + TP_FIELDSEPERATOR_STR + NSE_SEG_PARAM_CASH;
                                break;
                            case TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTINUOUS:
                                // Future and option items also add their display name to the
                                // matching condition list; the equity, MCX and contributor items
                                // add none.
                                strSegMentInstCond = TP_FEILD_INDICATOR_FAO_NSE + TP_FIELDSEPERATOR_STR + NSE_SEG_PARAM_FAO + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NSE_INSTRINDICATOR_FUTURE_CONTINUOUS;
                                m_objNSEFAOConditions.Add(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTINUOUS);
                                strSegmentName = TP_FEILD_INDICATOR_FAO_NSE + TP_FIELDSEPERATOR_STR + NSE_SEG_PARAM_FAO + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NSE_INSTRINDICATOR_FUTURE_CONTINUOUS;
                                break;
                            case TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTRACT:
                                strSegMentInstCond = TP_FEILD_INDICATOR_FAO_NSE + TP_FIELDSEPERATOR_STR + NSE_SEG_PARAM_FAO + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NSE_INSTRINDICATOR_FUTURE_CONTRACT;
                                m_objNSEFAOConditions.Add(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTRACT);
                                strSegmentName = TP_FEILD_INDICATOR_FAO_NSE + TP_FIELDSEPERATOR_STR + NSE_SEG_PARAM_FAO + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NSE_INSTRINDICATOR_FUTURE_CONTRACT;
                                break;
                            case TICKERPLANT_EXCHANGE_NSE_OPTION:
                                strSegMentInstCond = TP_FEILD_INDICATOR_FAO_NSE + TP_FIELDSEPERATOR_STR + NSE_SEG_PARAM_FAO + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NSE_INSTRINDICATOR_OPTION;
                                m_objNSEFAOConditions.Add(TICKERPLANT_EXCHANGE_NSE_OPTION);
                                strSegmentName = TP_FEILD_INDICATOR_FAO_NSE + TP_FIELDSEPERATOR_STR + NSE_SEG_PARAM_FAO + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NSE_INSTRINDICATOR_OPTION;
                                break;
                            case TICKERPLANT_EXCHANGE_MCX:
                                strSegMentInstCond = TP_FEILD_INDICATOR_COMM_MCX + TP_FIELDSEPERATOR_STR + MCX_SEG_PARAM_FAO + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCX_COMM_INSTRINDICATOR;
                                strSegmentName = TP_FEILD_INDICATOR_COMM_MCX + TP_FIELDSEPERATOR_STR + MCX_SEG_PARAM_FAO;
                                break;
                            case TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTINUOUS:
                                strSegMentInstCond = TP_FEILD_INDICATOR_COMM_MCXSX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTINUOUS;
                                m_objMCXSEFAOConditions.Add(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTINUOUS);
                                strSegmentName = TP_FEILD_INDICATOR_COMM_MCXSX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTINUOUS;
                                break;
                            case TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTRACT:
                                strSegMentInstCond = TP_FEILD_INDICATOR_COMM_MCXSX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTRACT;
                                m_objMCXSEFAOConditions.Add(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTRACT);
                                strSegmentName = TP_FEILD_INDICATOR_COMM_MCXSX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTRACT;
                                break;
                            case TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTINUOUS:
                                strSegMentInstCond = TP_FEILD_INDICATOR_COMM_MCXSX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_EQCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTINUOUS;
                                m_objMCXSEFAOConditions.Add(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTINUOUS);
                                strSegmentName = TP_FEILD_INDICATOR_COMM_MCXSX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_EQCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTINUOUS;
                                break;
                            case TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTRACT:
                                strSegMentInstCond = TP_FEILD_INDICATOR_COMM_MCXSX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_EQCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTRACT;
                                m_objMCXSEFAOConditions.Add(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTRACT);
                                strSegmentName = TP_FEILD_INDICATOR_COMM_MCXSX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_EQCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTRACT;
                                break;
                            case TICKERPLANT_EXCHANGE_MCXSE_EQUITY:
                                strSegMentInstCond = TP_FEILD_INDICATOR_COMM_MCXSX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_CASH + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_EQUITY;
                                strSegmentName = TP_FEILD_INDICATOR_COMM_MCXSX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_CASH;
                                break;
                            case TICKERPLANT_EXCHANGE_MCXSE_OPTION:
                                strSegMentInstCond = TP_FEILD_INDICATOR_COMM_MCXSX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_OPTION;
                                m_objMCXSEFAOConditions.Add(TICKERPLANT_EXCHANGE_MCXSE_OPTION);
                                strSegmentName = TP_FEILD_INDICATOR_COMM_MCXSX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_OPTION;
                                break;
                            case TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTINUOUS:
                                strSegMentInstCond = TP_FEILD_INDICATOR_COMM_NCX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCX_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCX_INSTRINDICATOR_FUTURE_CONTINUOUS;
                                m_objNCXFAOConditions.Add(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTINUOUS);
                                strSegmentName = TP_FEILD_INDICATOR_COMM_NCX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCX_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCX_INSTRINDICATOR_FUTURE_CONTINUOUS;
                                break;
                            case TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTRACT:
                                strSegMentInstCond = TP_FEILD_INDICATOR_COMM_NCX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCX_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCX_INSTRINDICATOR_FUTURE_CONTRACT;
                                m_objNCXFAOConditions.Add(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTRACT);
                                strSegmentName = TP_FEILD_INDICATOR_COMM_NCX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCX_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCX_INSTRINDICATOR_FUTURE_CONTRACT;
                                break;
                            case TICKERPLANT_EXCHANGE_NCX_OPTION:
                                strSegMentInstCond = TP_FEILD_INDICATOR_COMM_NCX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCX_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCX_INSTRINDICATOR_OPTION;
                                m_objNCXFAOConditions.Add(TICKERPLANT_EXCHANGE_NCX_OPTION);
                                strSegmentName = TP_FEILD_INDICATOR_COMM_NCX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCX_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCX_INSTRINDICATOR_OPTION;
                                break;
                            case TICKERPLANT_EXCHANGE_TPCONTRIBUTORS_SPOT:
                                strSegMentInstCond = TP_FEILD_INDICATOR_CONTRIBUTORS_SPOT + TP_FIELDSEPERATOR_STR + CASH_INDICATOR + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_TPCONTRIBUTORS_CASH_PARAM;
                                strSegmentName = TP_FEILD_INDICATOR_CONTRIBUTORS_SPOT + TP_FIELDSEPERATOR_STR + CASH_INDICATOR;
                                break;
                            case TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTINUOUS:
                                strSegMentInstCond = TP_FEILD_INDICATOR_COMM_NCDEX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCDEX_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCDEX_INSTRINDICATOR_FUTURE_CONTINUOUS;
                                m_objNCDEXFAOConditions.Add(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTINUOUS);
                                strSegmentName = TP_FEILD_INDICATOR_COMM_NCDEX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCDEX_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCDEX_INSTRINDICATOR_FUTURE_CONTINUOUS;
                                break;
                            case TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTRACT:
                                strSegMentInstCond = TP_FEILD_INDICATOR_COMM_NCDEX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCDEX_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCDEX_INSTRINDICATOR_FUTURE_CONTRACT;
                                m_objNCDEXFAOConditions.Add(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTRACT);
                                strSegmentName = TP_FEILD_INDICATOR_COMM_NCDEX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCDEX_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCDEX_INSTRINDICATOR_FUTURE_CONTRACT;
                                break;
                            case TICKERPLANT_EXCHANGE_NCDEX_OPTION:
                                strSegMentInstCond = TP_FEILD_INDICATOR_COMM_NCDEX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCDEX_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCDEX_INSTRINDICATOR_OPTION;
                                m_objNCDEXFAOConditions.Add(TICKERPLANT_EXCHANGE_NCDEX_OPTION);
                                strSegmentName = TP_FEILD_INDICATOR_COMM_NCDEX + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCDEX_SEG_PARAM_FUTCOM + TP_FIELDSEPERATOR_STR + LORVADEX_EXCHANGE_NCDEX_INSTRINDICATOR_OPTION;
                                break;
                        }
                        // The separator inside the segment name becomes '^' and a broadcast
                        // delimiter is appended. For example, names X sep Y and P sep Q sep R
                        // build "X^Y" + delimiter + "P^Q^R" + delimiter.
                        strTPDeleteCond = strTPDeleteCond + strSegmentName.Replace(TP_FIELDSEPERATOR, '^') + TP_FIELDSEPERATOR_BCAST_REQ_DELIMITEER_CHAR;

                        // A duplicate checked item, or an unmatched item that repeated the
                        // previous key, adds no second key.
                        if (!m_objSegmentInstKeyArrayList.Contains(strSegMentInstCond))
                        {
                            m_objSegmentInstKeyArrayList.Add(strSegMentInstCond);
                        }
                    }
                    // Drops the last character, the trailing delimiter, turning the example above
                    // into "X^Y" + delimiter + "P^Q^R"; an empty string is left as is.
                    if (strTPDeleteCond.Length > 1)
                    { strTPDeleteCond = strTPDeleteCond.Substring(0, strTPDeleteCond.Length - 1); }

                    // Exchange mode sets the segment names and blanks the group name, the reverse
                    // of portfolio mode.
                    m_stFilterCriteria.m_strSegmentName = strTPDeleteCond;
                    m_stFilterCriteria.m_strGroupName = "";
                }

                // The collapse flags mirror the two radio buttons. If neither mode is checked,
                // both are false and the group and segment names keep their previous values.
                m_stFilterCriteria.m_bIsRightCollapsed = m_rbPortfolioBased.Checked ? true : false;
                m_stFilterCriteria.m_bIsLeftCollapsed = m_rbExchangeBased.Checked ? true : false;

                // Read before the exchange branch at the end unchecks m_ChkBoxPredefined, so this
                // apply still uses the user's choice.
                m_stFilterCriteria.m_bDayHigh = m_ChkBoxPredefined.Checked == true ? true : false;

                // With no exchanges checked, everything applied is dropped and
                // ProcessStrategyModuleRequest is skipped.
                if (m_rbExchangeBased.Checked && m_chkExchange.CheckedItems.Count == 0)
                {
                    m_nCheckedExchangesCount = 0;
                    m_objDataSetAppliedStrategy.Tables[0].Rows.Clear();
                    // The flag is set right before SendDeleteBCastRequest is called, and the
                    // strategy combo is then reset to the single ALL entry.
                    m_bSendDelBCastReqForAll=true;
                    SendDeleteBCastRequest();
                    m_CmbStrategy.Items.Clear();
                    m_CmbStrategy.Items.Add("ALL");
                    m_CmbStrategy.SelectedIndex = 0;
                    // GetFilterCriterias runs as the last step before returning, after the filter
                    // criteria fields above are already set.
                    GetFilterCriterias();
                    return;
                }

                // A missing or empty strategy table also leads to a reset. Portfolio mode always
                // prompts first; exchange mode prompts only when m_bExchangeSelectCount is set and
                // exactly one exchange is checked.
                if (m_objStrategyExpHash == null || m_objStrategyExpHash.Count == 0)
                {
                    if (m_rbPortfolioBased.Checked)
                    {
                        CTopMostMessageBox.Show
                        (
                            TERMINAL_QUERY_MODULE_STRATEGY_SELECT_MSG,
                            TERMINAL_QUERY_MODULE_TITLE_TAG,
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Information
                        );
                    }
                    else if(m_bExchangeSelectCount && m_chkExchange.CheckedItems.Count==1)
                    {
                        CTopMostMessageBox.Show
                        (
                            TERMINAL_QUERY_MODULE_STRATEGY_SELECT_MSG,
                            TERMINAL_QUERY_MODULE_TITLE_TAG,
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Information
                        );
                    }
                    // Same reset as the empty-selection branch, except m_objExpressionHash is also
                    // replaced by an empty table and the checked count is recomputed instead of
                    // set to zero.
                    m_objDataSetAppliedStrategy.Tables[0].Rows.Clear();
                    m_bSendDelBCastReqForAll=true;
                    SendDeleteBCastRequest();
                    m_objExpressionHash = new Hashtable();
                    m_nCheckedExchangesCount = m_chkExchange.CheckedItems.Count;
                    m_CmbStrategy.Items.Clear();
                    m_CmbStrategy.Items.Add("ALL");
                    m_CmbStrategy.SelectedIndex = 0;
                    GetFilterCriterias();
                    return;
                }


                // Reached only when m_objStrategyExpHash holds at least one entry and, in exchange
                // mode, at least one exchange is checked.
                ProcessStrategyModuleRequest();

                // After applying, the other mode's controls are reset. Portfolio mode unchecks and
                // deselects every exchange item; exchange mode unchecks m_ChkBoxPredefined and
                // moves the profile combo back to its first entry.
                if (m_rbPortfolioBased.Checked)
                {
                    for (int i = 0; i < m_chkExchange.Items.Count; i++)
                    {
                        m_chkExchange.SetItemChecked(i, false);
                    }
                    m_chkExchange.SelectedItems.Clear();
                }
                else
                {
                    m_ChkBoxPredefined.Checked = false;


                    // Skipped for an empty combo, where index 0 does not exist.
                    if (m_ComboProfile.Items.Count != 0)

                        m_ComboProfile.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                // Any exception, including parse failures in the portfolio path, is logged with
                // the form and method name and swallowed. State changed before the failure stays
                // changed.
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", ex.Message, ERROR_LOG_SOURCE_TERMINAL);
            }
        }
        #endregion

        #region Clear-Button-Event

        /// <summary>
        /// Empties the live, backup and filtered tables, rebinds the grid to whichever of the live
        /// or filtered table is active, and resets paging to a single page.
        /// </summary>
        private void m_BtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                Tag = TERMINAL_QUERY_MODULE_TITLE_TAG;

                if (m_ToolStripMenuItemTitle.Checked == true)
                { Text = TERMINAL_QUERY_MODULE_TITLE_TAG; }

                m_objDataSet.Tables[0].Rows.Clear();
                m_objDataSetBkp.Tables[0].Rows.Clear();
                m_objFilterDataSet.Tables[0].Rows.Clear();

                // Clearing DataSource first means the following assignment always sets a new
                // source, even when it is the same table as before.
                m_dgvGridView.DataSource = null;

                // m_bIsFilterApply selects the filtered table. Both tables were just emptied, so
                // either way the grid shows no rows.
                if (m_bIsFilterApply)
                {
                    m_dgvGridView.DataSource = m_objFilterDataSet.Tables[0];
                }
                else
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }

                // One page, not zero, is the empty state.
                m_nTotalPage = 1;
                m_nCurrentPage = 1;

                // Called only after the page counters are reset, so they run against the emptied
                // tables and the one-page state.
                ChangeCounterInfo();
                EnableDisableButton();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnClear_Click()", ex.Message, ERROR_LOG_SOURCE_TERMINAL);
            }
        }
        #endregion

        #region Minimise-Button-Event

        /// <summary>
        /// Collapses the tracker's first panel to 2 pixels and swaps in the Maximise button.
        /// m_stFilterCriteria.m_bDownSideGap and m_bIsMinimize both record the collapsed state.
        /// </summary>
        private void m_BtnMinimise_Click(object sender, EventArgs e)
        {
            try
            {
                m_SplitContainerTracker.SplitterDistance = 2;
                m_BtnMinimise.Visible = false;
                m_BtnMaximise.Visible = true;
                // Puts the now-visible button on top in its parent's z-order.
                m_BtnMaximise.BringToFront();
                m_stFilterCriteria.m_bDownSideGap = true;
                m_bIsMinimize = true;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnMinimise_Click()", ex.Message, ERROR_LOG_SOURCE_TERMINAL);
            }
        }
        #endregion

        #region Maximise-Button-Event

        /// <summary>
        /// Reverse of Minimise: restores TERMINAL_QUERY_MODULE_MAX_SPLITTER_DISTANCE, swaps the
        /// buttons back and clears both collapsed flags.
        /// </summary>
        private void m_BtnMaximise_Click(object sender, EventArgs e)
        {
            try
            {
                m_SplitContainerTracker.SplitterDistance = TERMINAL_QUERY_MODULE_MAX_SPLITTER_DISTANCE;

                m_BtnMinimise.Visible = true;
                m_BtnMaximise.Visible = false;
                m_BtnMinimise.BringToFront();

                m_bIsMinimize = false;
                m_stFilterCriteria.m_bDownSideGap = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnMaximise_Click()", ex.Message, ERROR_LOG_SOURCE_TERMINAL);
            }
        }
        #endregion

        #region SplitContainerTracker_Events
        /// <summary>
        /// Resizing a SplitContainer can move its splitter, so this handler puts it back at either
        /// 2 or TERMINAL_QUERY_MODULE_MAX_SPLITTER_DISTANCE.
        /// </summary>
        private void m_SplitContainerTracker_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // While CheckWorkSpaceLoad is true, the state comes from DownSideGap and both
                // buttons are set to match it.
                if (CheckWorkSpaceLoad)
                {
                    if (!DownSideGap)
                    {
                        m_SplitContainerTracker.SplitterDistance = TERMINAL_QUERY_MODULE_MAX_SPLITTER_DISTANCE;
                        m_BtnMinimise.Visible = true;
                        m_BtnMaximise.Visible = false;
                        m_BtnMinimise.BringToFront();
                    }
                    else
                    {
                        m_SplitContainerTracker.SplitterDistance = 2;
                        m_BtnMinimise.Visible = false;
                        m_BtnMaximise.Visible = true;
                        m_BtnMaximise.BringToFront();
                    }
                }
                else
                {
                    // Otherwise the visible button decides: Minimise visible means expanded. Only
                    // the splitter is moved, and button visibility is left as the click handlers
                    // set it.
                    if (m_BtnMinimise.Visible == true)
                    {
                        m_SplitContainerTracker.SplitterDistance = TERMINAL_QUERY_MODULE_MAX_SPLITTER_DISTANCE;
                        m_BtnMinimise.BringToFront();
                    }
                    else
                    {
                        m_SplitContainerTracker.SplitterDistance = 2;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_SplitContainerTracker_SizeChanged()", ex.Message, ERROR_LOG_SOURCE_TERMINAL);
            }
        }

        #endregion

        #region Event methods
        /// <summary>
        /// Colours the sMessage cell of each row from that row's Color cell through GetColor.
        /// </summary>
        private void SetGridViewColor()
        {
            try
            {
                // Grids without an sMessage column are left alone. A grid with sMessage but no
                // Color column throws on the first row, and the loop stops in the catch.
                if (m_dgvGridView.Columns.Contains("sMessage"))
                {
                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        // Convert.ToString turns a null cell into an empty string, so both null
                        // and empty Color cells keep the default colour.
                        if (Convert.ToString(m_dgvGridView.Rows[i].Cells["Color"].Value) != "")
                            m_dgvGridView["sMessage", i].Style.ForeColor = GetColor(Convert.ToString(m_dgvGridView.Rows[i].Cells["Color"].Value));
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetGridViewColor()", ex.Message, ERROR_LOG_SOURCE_TERMINAL);
            }
        }

        /// <summary>
        /// Recolours the grid each time the form becomes visible; hiding it does nothing.
        /// </summary>
        private void CFrmQueryModuleOutput_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast to CFrmQueryModuleOutput. Wiring this handler to another
                // control type would throw, and the exception is caught and logged below.
                if (((CFrmQueryModuleOutput)sender).Visible)
                    SetGridViewColor();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, " CFrmQueryModuleOutput_VisibleChanged()", ex.Message, ERROR_LOG_SOURCE_TERMINAL);
            }
        }
        #endregion


    }
}
