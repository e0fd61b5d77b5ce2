/*
 * Handles keyboard shortcuts on the portfolio-building list and the symbol text box, and rebuilds
 * the exchange drop-down from the segments the current user is allowed. The list's KeyDown sends
 * Delete to the Remove button's click handler and keeps that button's enabled state in step with
 * whether the list has items. Pressing Enter in the symbol box can first load expiry dates through
 * the m_eventGetExpiry delegate, and then always runs the portfolio search. FillExchangeComboBox
 * clears the exchange combo and adds each recognised segment unless m_strProfileType hides it. It
 * merges the two FOREX segments into one entry and moves MCX-SX next to MCX. It then selects the
 * user's preferred exchange and cascades into FillInstrumentType and FillInstrument, in that
 * order, so the instrument controls match the chosen exchange.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using ZedGraph;
using TickerPlant_Common;
using FennoRel;
using System.Data.SqlClient;
using System.Net.Sockets;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : System.Windows.Forms.Form, IGeneralUIWindow
	{
        /// <summary>
        /// KeyDown handler for the list of symbols being added to a portfolio; it can remove items
        /// and it keeps m_BtnRemove enabled only while the list has something in it.
        /// </summary>
        private void m_ListViewCreatePortfolio_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete reuses the Remove button's click handler, passing null for both the sender
            // and the event arguments, so the keyboard and the button share one removal path.
            if (e.KeyCode == Keys.Delete)
            {
                m_BtnRemove_Click(null, null);
            }
            // Arrow keys move the selection within the list, so the Remove button is enabled
            // again, but only when there is at least one item that could be selected.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                if (this.m_ListViewCreatePortfolio.Items.Count > 0)
                {
                    this.m_BtnRemove.Enabled = true;
                }
            }
            // This check runs last and for every key, after the Delete branch, so whatever that
            // branch did, an empty list always ends the keystroke with the Remove button disabled.
            if (this.m_ListViewCreatePortfolio.Items.Count == 0)
            {
                this.m_BtnRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Enter in the symbol box runs a portfolio search, and it may first load expiry dates for
        /// the typed symbol.
        /// </summary>
        private void m_TxtBoxSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Expiry dates are fetched only while the expiry combo is enabled and still empty,
                // and only when the trimmed symbol has at least two characters. For example, "A"
                // or " B " skip the fetch, while " AB " passes. Once the combo holds dates, later
                // Enter presses go straight to the search.
                if (this.m_ComboExpiryDates.Enabled && this.m_ComboExpiryDates.Items.Count == 0 && this.m_TxtBoxSymbol.Text != "" && this.m_TxtBoxSymbol.Text.Trim().Length >= 2)
                {
                    // adtExpiryDates starts empty and is filled only by the delegate call below,
                    // so a missing delegate or one that adds nothing leaves the expiry combo
                    // untouched.
                    ArrayList adtExpiryDates = new ArrayList();
                    CTickerPlantPortFolioInfo objTPPortFolioInfo = new CTickerPlantPortFolioInfo();
                    // FillPortfolioInfo signals failure by returning -1. In that case the results
                    // list is cleared, the failure is logged, and the method returns before the
                    // search runs.
                    if (-1 == FillPortfolioInfo(objTPPortFolioInfo))
                    {
                        this.m_ListViewPortfolio.Items.Clear();
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboInstrumentType_SelectedIndexChanged()", "FillPortfolioInfo() Failed.", 3);
                        return;
                    }
                    // m_eventGetExpiry is an optional delegate. When it is null, no expiry dates are fetched,
                    // the list stays empty, and only the search below runs.
                    if (this.m_eventGetExpiry != null)
                    {
                        // The delegate receives the filled portfolio info and the raw, untrimmed
                        // symbol text. It adds its dates to the list through the ref parameter.
                        m_eventGetExpiry(objTPPortFolioInfo, this.m_TxtBoxSymbol.Text, ref adtExpiryDates);
                    }
                    // FillExpiryDate is called only when at least one date came back. The dates
                    // are keyed by the exchange text that is currently shown in the exchange
                    // combo.
                    if (adtExpiryDates.Count > 0)
                    {
                        FillExpiryDate(this.m_ComboExchange.Text, adtExpiryDates);
                    }
                }
                // The search runs on every Enter press, whether or not the expiry block ran. It is
                // skipped only by the early return after a FillPortfolioInfo failure.
                this.m_BtnPortFolioSearch_Click(null, null);
            }
        }

        /// <summary>
        /// Returns -1 only when the allowed-segment lookup fails, which leaves the combo empty. In
        /// every other case it returns 0, including when the instrument-type or instrument fill
        /// fails, so callers cannot tell those failures apart from success.
        /// </summary>
        private short FillExchangeComboBox()
        {
            // bFOREX records whether the single merged "FOREX" entry has already been added during
            // this pass over the segments.
            bool bFOREX = false;
            string strExchange = "";
            string strInstrumentType = "";

            // The combo is cleared first so that calling this method again rebuilds the list
            // instead of adding duplicate entries.
            this.m_ComboExchange.Items.Clear();

            CLINKLIST objllSegment = new CLINKLIST();
            // The segments the user may see come back in a CLINKLIST. A -1 result means the lookup
            // failed and nothing is added to the combo.
            if (-1 == m_objTickerPlantSegmentAllowed.GetSegmentAllowed(objllSegment))
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "FillExchangeComboBox()", "GetSegmentAllowed() Failed.", 3);
                return -1;
            }
            // Walks the segments in the order the list returns them, so the combo keeps that
            // order, apart from the FOREX merge and the MCX-SX move below.
            for (int iIndex = 0; iIndex < objllSegment.GetNoOfNodes(); ++iIndex)
            {
                // The match is on the node's string form, is exact and is case sensitive. A
                // segment name that no case lists falls to default and never appears in the combo.
                switch ((objllSegment.GetNode(iIndex)).ToString())
                {
                    // BSE, MCX, NCDEX, NSE, MCX-SX, NSE-CUR, NSECOM and BSECOM are added for every
                    // profile type. Apart from the FOREX case, every case adds the node object
                    // itself rather than its string.
                    case "BSE":
                        this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                        break;
                    // ICEX is hidden for five profile types: Bulk Deal, Market Eye, Alerts, Custom
                    // Index and Ticker.
                    case "ICEX":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye") ||
                                (this.m_strProfileType == "Alerts") ||
                                (this.m_strProfileType == "Custom Index") ||
                                (this.m_strProfileType == "Ticker")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    // Like most of the cases below, CCIL is hidden only when the profile type is
                    // Bulk Deal or Market Eye, and is shown for all other types.
                    case "CCIL":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "COMEX":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    // Both FOREX segments share this case and add the literal string "FOREX"
                    // rather than the node. If the segments include both DOMESTIC FOREX and FOREX,
                    // the combo gets one "FOREX" entry, because bFOREX blocks the second.
                    case "DOMESTIC FOREX":
                    case "FOREX":
                        {
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                if (bFOREX == true)
                                {
                                    // This break leaves only the switch, not the for loop, so the
                                    // remaining segments are still processed.
                                    break;
                                }
                                else
                                {
                                    this.m_ComboExchange.Items.Add("FOREX");
                                    bFOREX = true;
                                }
                            }
                            break;
                        }
                    case "FIMMDA":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "FBIL":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "LME":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "MCX":
                        this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                        break;
                    case "NCDEX":
                        this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                        break;
                    case "NMCE":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "NSE":
                        this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                        break;
                    case "NYMEX":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "INTL.SPOT":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "MCX-SX":
                        this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                        break;
                    case "NSE-CUR":
                        this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                        break;
                    case "MoneyMkt":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "TULLETT":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "Global IDX":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "SGX":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "GENERAL FEED":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    // ICE is hidden for four profile types: Bulk Deal, Market Eye, Ticker and
                    // Alerts. INSURANCE and Mutual Fund below use the same set.
                    case "ICE":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye") ||
                                (this.m_strProfileType == "Ticker") ||
                                (this.m_strProfileType == "Alerts")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "CBOT":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "CME":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "BURSAMALAYSIA":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "SMX":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "LIFFE":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "DGCX":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    // INSURANCE is also hidden for Ticker and Alerts, and not only for Bulk Deal
                    // and Market Eye.
                    case "INSURANCE":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye") ||
                                (this.m_strProfileType == "Ticker") ||
                                (this.m_strProfileType == "Alerts")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    // Mutual Fund uses the same four-type exclusion as ICE and INSURANCE.
                    case "Mutual Fund":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye") ||
                                (this.m_strProfileType == "Ticker") ||
                                (this.m_strProfileType == "Alerts")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "GBOT":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "BFX":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "BSE-CUR":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "BSE-INX":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "ECOIND":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "DCE":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "CSE":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                     case "CMDTY":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    case "ACE":
                        {
                            //Added for checking segment used in Mutual Fund,Bulk Deal, Market Eye Chart
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    // NSEL is hidden for Bulk Deal, Market Eye and Alerts, but it stays visible
                    // for Ticker.
                    case "NSEL":
                        {
                            if (!((this.m_strProfileType == "Bulk Deal") ||
                                (this.m_strProfileType == "Market Eye") ||
                                 (this.m_strProfileType == "Alerts")))
                            {
                                this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            }
                            break;
                        }
                    // NSECOM and BSECOM are added for every profile type, with no exclusion check.
                    case "NSECOM":
                        {
                            this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            break;
                        }
                    case "BSECOM":
                        {
                            this.m_ComboExchange.Items.Add(objllSegment.GetNode(iIndex));
                            break;
                        }
                    // Segments that no case names are left out of the exchange combo.
                    default:
                        break;
                }
            }//for (int iIndex = 0; iIndex < objllSegment.GetNoOfNodes(); ++iIndex)
            // When both MCX and MCX-SX are present, MCX-SX is moved so that it sits directly after
            // MCX. For example, [MCX, NSE, MCX-SX] gives nPos 0. Removing MCX-SX leaves [MCX,
            // NSE], and inserting at index 1 gives [MCX, MCX-SX, NSE].
            if ((this.m_ComboExchange.Items.Contains("MCX-SX")) && (this.m_ComboExchange.Items.Contains("MCX")))
            {
                int nPos = this.m_ComboExchange.Items.IndexOf("MCX");
                this.m_ComboExchange.Items.Remove("MCX-SX");
                this.m_ComboExchange.Items.Insert(nPos + 1, "MCX-SX");
            }
            // The preferred exchange for m_strUserId is stored in m_strPreferredExchange and then
            // set as the combo's text, which makes it the starting selection.
            this.m_strPreferredExchange = CUIFunctions.GetPreferredExchange(m_strUserId);
            this.m_ComboExchange.Text = this.m_strPreferredExchange;
            // The instrument controls are filled only when the combo ends up with non-empty text.
            // With no preferred exchange, they are left as they were.
            if ((this.m_ComboExchange.Text) != "")
            {
                strExchange = this.m_ComboExchange.Text;
                // FillInstrumentType must run before the combo's instrument type is read on the
                // next step, because FillInstrument needs the instrument type it leaves selected.
                if (-1 == FillInstrumentType(strExchange))
                {
                    // A failure here stops the cascade, so FillInstrument is not called. The
                    // method still returns 0.
                    return 0;
                }

                // Reads back whatever instrument type FillInstrumentType left selected and passes
                // it, together with the exchange, to FillInstrument.
                strInstrumentType = this.m_ComboInstrumentType.Text;
                if (-1 == FillInstrument(strExchange, strInstrumentType))
                {
                    return 0;
                }
            }//if((this.m_ComboExchange.Text) != "") 
            // Reached after a successful cascade or when no exchange text was set. The combo keeps
            // whatever entries were added above.
            return 0;
        }
	}
}
