/*
 * Reconfigures the quick-watch toolbar each time the exchange combo box changes selection. It
 * first resets the shared combo boxes, then runs one switch branch chosen by the exact exchange
 * text. Each branch picks a numeric exchange ID and hands it to InitialiseQuickWatchToolBar. It
 * then fills the dependent lists, mostly through FillInstrumentType and, in some branches, through
 * SymbolSearch, FillISIN or data-info getters that fill an ArrayList passed by ref. Order matters:
 * SymbolSearch reads the instrument-type text that FillInstrumentType has just set up, and each
 * SelectedIndex = 0 needs its list filled first. A helper that returns -1 is logged through
 * CErrorLog and ends the handler early, which also skips the selection-length reset at the bottom.
 */
#region Directives
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;
#endregion

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on every change of the exchange selection, including a change to an empty text; in
        /// that case only the resets before the text check take effect. The sender and event
        /// arguments are never read, so a direct call with null for both behaves like a real
        /// selection change.
        /// </summary>
        private void m_ComboBoxExchange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A fresh Hashtable replaces the previous one on every call, so whatever an earlier
            // exchange left in it is dropped before any branch runs. Nothing else in this handler
            // reads or writes it.
            m_objFOREXHash = new Hashtable();
            // Stays 0 only on the default path. Every named branch assigns its own value before
            // calling InitialiseQuickWatchToolBar, and the variable is not used after the switch.
            int iExchangeID = 0;

            // Clearing the symbol list and then inserting the placeholder at index 0 leaves
            // exactly one item. That is what lets later branches set
            // m_ComboBoxSymbol.SelectedIndex to 0 without an ArgumentOutOfRangeException, as long
            // as the helpers called in between leave at least one item.
            m_ComboBoxSymbol.Items.Clear();
            // Re-enabling happens before the switch, so a disabled instrument combo left by an
            // earlier exchange does not carry over into the new selection.
            m_ComboBoxInstrument.Enabled = true;
            this.m_ComboBoxSymbol.Text = "";
            m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");

            // Option-type width and ISIN visibility go back to their defaults on every call
            // because some branches change them. For example, one branch widens the option-type
            // box to 160; choosing another exchange afterwards shrinks it back to 50 by 15 before
            // the new branch runs.
            m_ComboBoxOptionType.Size = new Size(50, 15);
            m_ComboBoxISINNo.Visible = false;

            // An empty exchange text skips the whole switch and also the two selection-length
            // resets at the end, so only the resets above apply.
            if (m_ComboBoxExchange.Text != "")
            {
                // The comparison is exact and case-sensitive. Text that differs from a case label
                // by case or spacing falls through to the default branch and gets no toolbar
                // set-up.
                switch (m_ComboBoxExchange.Text)
                {
                    case "BSECOM":
                        // This branch and the next wrap their work in a try block whose catch
                        // discards the exception. If any call throws, the rest of the branch is
                        // skipped, but control still reaches break and the selection-length resets
                        // after the switch.
                        try
                        {
                            // The ID literal is the only input that tells
                            // InitialiseQuickWatchToolBar which exchange to set up for. Here it is
                            // passed after Refresh has repainted the form.
                            iExchangeID = 69;
                            // Control.Refresh invalidates the form and its child controls and
                            // repaints them at once, so the cleared symbol list shows before the
                            // set-up calls run. Branches without this call repaint later, through
                            // the normal message loop.
                            this.Refresh();
                            InitialiseQuickWatchToolBar(iExchangeID);

                            // FillInstrumentType signals failure with -1. The handler then logs
                            // and returns from inside the try, so the symbol selection below is
                            // never attempted.
                            if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                                return;
                            }
                            // Index 0 is the placeholder inserted at the top, unless
                            // FillInstrumentType refilled the symbol list. Either way the list
                            // must hold at least one item, or the setter throws and the catch
                            // below discards the exception.
                            m_ComboBoxSymbol.SelectedIndex = 0;
                        }
                        catch (Exception objException)
                        {
                        }
                        break;

                    case "NSECOM":
                        try
                        {
                            // Same flow as the previous branch with a different ID literal,
                            // including the try block that discards exceptions.
                            iExchangeID = 68;
                            this.Refresh();
                            InitialiseQuickWatchToolBar(iExchangeID);

                            if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                                return;
                            }

                            m_ComboBoxSymbol.SelectedIndex = 0;
                        }
                        catch (Exception objException)
                        {
                        }
                        break;

                    case "ICEX":
                        // Unlike its neighbours, this branch calls InitialiseQuickWatchToolBar
                        // without a Refresh first.
                        iExchangeID = 66;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // m_objMBSeriesHash is replaced with an empty list, and nothing fills it
                        // in this branch, unlike the two branches that call GetMBSeries. Code that
                        // reads it after this selection sees zero entries.
                        m_objMBSeriesHash = new ArrayList();

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }
                        break;

                    case "BSE":
                        iExchangeID = 3;
                        this.Refresh();
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // FillISIN runs before FillInstrumentType and has no return-value check,
                        // so a failure inside it does not stop the branch. The ISIN list it works
                        // on is the one selected at the end of this branch.
                        FillISIN();

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        // SymbolSearch takes the instrument-type text that FillInstrumentType has
                        // just produced, so the two calls cannot be swapped. Swapped, the search
                        // would run with the type text from before the fill.
                        if (-1 == SymbolSearch(m_ComboBoxExchange.Text, m_ComboBoxInstrumentType.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "SymbolData() Failed", 1);
                            return;
                        }

                        // Selecting index 0 needs the ISIN combo to hold at least one item by now.
                        // This branch adds nothing to it directly, so it depends on FillISIN
                        // above.
                        m_ComboBoxISINNo.SelectedIndex = 0;
                        break;

                    case "MCX":
                        iExchangeID = 2;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // The instrument list is rebuilt with a single fixed entry, and that entry
                        // is selected before FillInstrumentType runs. The instrument text is
                        // therefore already set when the helper is called.
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Insert(0, "FUTCOM");
                        m_ComboBoxInstrument.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        // The N/A fallback makes sure the expiry combo always has a selectable
                        // entry. Trace: an expiry list with 0 items after FillInstrumentType gets
                        // N/A added and selected; a list with 3 items is left as it is, including
                        // its current selection.
                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                        {
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        }
                        break;

                    case "NCDEX":
                        // Same steps as the previous branch, with its own ID literal and the same
                        // single fixed instrument entry.
                        iExchangeID = 9;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Insert(0, "FUTCOM");
                        m_ComboBoxInstrument.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                        {
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        }
                        break;

                    case "COMEX":
                        iExchangeID = 5;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // The instrument list gets two fixed entries and index 0 is chosen, so the
                        // first entry is the default every time this exchange is selected.
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Add("FUTURE");
                        m_ComboBoxInstrument.Items.Add("OPTION");
                        m_ComboBoxInstrument.SelectedIndex = 0;

                        // Each SelectedIndex = 0 comes after the Add that gives that list its
                        // first item. On an empty ComboBox that assignment throws
                        // ArgumentOutOfRangeException.
                        m_ComboBoxSessionIndicator.Items.Clear();
                        m_ComboBoxSessionIndicator.Items.Add("ETH");
                        m_ComboBoxSessionIndicator.Items.Add("RTH");
                        m_ComboBoxOptionType.Items.Add("N/A");
                        m_ComboBoxOptionType.SelectedIndex = 0;
                        m_ComboBoxSessionIndicator.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        // The search runs only after FillInstrumentType has succeeded. The expiry
                        // fallback below runs only after both calls have succeeded, because either
                        // failure returns before the expiry list is touched.
                        if (-1 == SymbolSearch(m_ComboBoxExchange.Text, m_ComboBoxInstrumentType.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "SymbolSearch() Failed", 1);
                            return;
                        }

                        // Same N/A fallback as in the single-instrument branches; an expiry list
                        // that SymbolSearch or FillInstrumentType left non-empty keeps its own
                        // selection.
                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                        {
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        }
                        break;

                    case "NYMEX":
                        // Same set-up as the previous branch. Only the ID literal and the order of
                        // the session and option-type SelectedIndex assignments differ.
                        iExchangeID = 8;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Add("FUTURE");
                        m_ComboBoxInstrument.Items.Add("OPTION");
                        m_ComboBoxInstrument.SelectedIndex = 0;

                        m_ComboBoxSessionIndicator.Items.Clear();
                        m_ComboBoxSessionIndicator.Items.Add("ETH");
                        m_ComboBoxSessionIndicator.Items.Add("RTH");
                        m_ComboBoxSessionIndicator.SelectedIndex = 0;
                        m_ComboBoxOptionType.Items.Add("N/A");
                        m_ComboBoxOptionType.SelectedIndex = 0;

                        // Same ordering as the previous branch: instrument types, then the symbol
                        // search that reads their text, then the expiry fallback.
                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (-1 == SymbolSearch(m_ComboBoxExchange.Text, m_ComboBoxInstrumentType.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "SymbolSearch() Failed", 1);
                            return;
                        }

                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                        {
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        }
                        break;

                    case "NSE":
                        iExchangeID = 4;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // The series list is replaced with a new ArrayList before GetMBSeries
                        // fills it through ref, so entries from an earlier exchange are not mixed
                        // in. The return value of GetMBSeries is not checked.
                        m_objMBSeriesHash = new ArrayList();
                        m_objNSEDataInfo.GetMBSeries(ref m_objMBSeriesHash);

                        // FillInstrumentType runs after the series list is loaded, so the series
                        // data is already in place when the instrument types are built.
                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }
                        break;

                    case "INTL.SPOT":
                        iExchangeID = 13;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        m_ComboBoxInstrument.Items.Clear();
                        // The single instrument entry comes from a constant in the precious-metal
                        // constants class rather than a string literal. FillInstrumentType then
                        // runs with that entry selected.
                        m_ComboBoxInstrument.Items.Add(TickerPlant_PRECIOUSMETAL.CPRECIOUSMETALConstants.InfoFeedPreciousMetalInstrumentTypes.SPOT);
                        m_ComboBoxInstrument.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrummentType() Failed.", 11);
                            return;
                        }
                        break;

                    case "FOREX":
                        // The list is created before the toolbar set-up and filled later, through
                        // ref, by the general-feed getter.
                        ArrayList objFOREXSpotInstrumentName = new ArrayList();
                        iExchangeID = 12;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        // The getter takes the list by ref and may replace it, which is why it is
                        // checked for null after a successful call. A null result ends the handler
                        // with no log entry and skips the selection-length resets.
                        if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedRBIRefRateInstrumentName(ref objFOREXSpotInstrumentName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "GetGeneralFeedInstrumentName() Failed", 1);
                            return;
                        }

                        if (objFOREXSpotInstrumentName == null)
                            return;

                        // ArrayList.Sort uses the default comparer, so the string names are sorted
                        // alphabetically under the current culture. The sorted names are appended
                        // after anything FillInstrumentType already placed in the instrument-type
                        // list. Selecting index 0 then needs that list to hold at least one item.
                        objFOREXSpotInstrumentName.Sort();
                        m_ComboBoxInstrumentType.Items.AddRange(objFOREXSpotInstrumentName.ToArray());
                        m_ComboBoxInstrumentType.SelectedIndex = 0;
                        break;

                    case "LME":
                        iExchangeID = 7;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // Here FillInstrumentType runs before the instrument list is rebuilt, the
                        // reverse of the branches that fill the instrument list first. The helper
                        // therefore sees the instrument list as the previous exchange left it.
                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        // Seven fixed instrument entries replace the old ones, and the first is
                        // selected as the default.
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Add("FWD OUTRIGHT");
                        m_ComboBoxInstrument.Items.Add("FWD OFFICIAL");
                        m_ComboBoxInstrument.Items.Add("FWD UNOFFICIAL");
                        m_ComboBoxInstrument.Items.Add("OPTION");
                        m_ComboBoxInstrument.Items.Add("WAREHOUSE");
                        m_ComboBoxInstrument.Items.Add("SPREAD 3M");
                        m_ComboBoxInstrument.Items.Add("SPREADS");
                        m_ComboBoxInstrument.SelectedIndex = 0;
                        // The session-indicator list is not filled in this branch. Selecting index
                        // 0 needs items already put there by InitialiseQuickWatchToolBar,
                        // FillInstrumentType or an earlier selection.
                        m_ComboBoxSessionIndicator.SelectedIndex = 0;
                        // Instrument-type width is set per exchange in several branches: 70 here,
                        // 75 and 65 in others.
                        m_ComboBoxInstrumentType.Size = new Size(70, 21);
                        break;

                    case "MCX-SX":
                        iExchangeID = 34;
                        this.Refresh();
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // Same series-list pattern as the earlier branch that calls GetMBSeries,
                        // but loaded from m_objMCXSEDataInfo. The result of that call is not
                        // checked either.
                        m_objMBSeriesHash = new ArrayList();
                        m_objMCXSEDataInfo.GetMBSeries(ref m_objMBSeriesHash);

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        m_ComboBoxSymbol.SelectedIndex = 0;
                        // FillISIN runs only after the symbol placeholder is selected and after
                        // FillInstrumentType has succeeded; its own result is not checked.
                        FillISIN();
                        break;

                    case "NSE-CUR":
                        iExchangeID = 35;
                        this.Refresh();
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // A plain branch: ID, repaint, toolbar, instrument types, then the symbol
                        // placeholder selected.
                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }
                        m_ComboBoxSymbol.SelectedIndex = 0;
                        break;

                    case "CCIL":
                        iExchangeID = 24;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // Both the instrument list and the session-indicator list are emptied and
                        // not refilled by the statements of this branch. Anything they hold
                        // afterwards comes from FillInstrumentType.
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxSessionIndicator.Items.Clear();

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }
                        break;

                    case "MoneyMkt":
                        // Same flow as the FX branch, but the names come from
                        // GetGeneralFeedInstrumentName.
                        ArrayList objMoneyMarketInstrumentName = new ArrayList();
                        iExchangeID = 30;
                        this.Refresh();
                        InitialiseQuickWatchToolBar(iExchangeID);

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        // A -1 return is logged and ends the handler. A null list ends it
                        // silently. Otherwise the sorted names are appended to the instrument-type
                        // list and its first item is selected.
                        if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedInstrumentName(ref objMoneyMarketInstrumentName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "GetGeneralFeedInstrumentName() Failed", 1);
                            return;
                        }

                        if (objMoneyMarketInstrumentName == null)
                            return;

                        objMoneyMarketInstrumentName.Sort();
                        m_ComboBoxInstrumentType.Items.AddRange(objMoneyMarketInstrumentName.ToArray());
                        m_ComboBoxInstrumentType.SelectedIndex = 0;
                        break;

                    case "TULLETT":
                        iExchangeID = 41;
                        this.Refresh();
                        InitialiseQuickWatchToolBar(iExchangeID);

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        // This exchange sets the instrument-type box to 75 and widens the
                        // option-type box to 160. The option-type width goes back to 50 at the top
                        // of the next call.
                        m_ComboBoxInstrumentType.Size = new Size(75, 15);
                        m_ComboBoxOptionType.Size = new Size(160, 15);
                        break;

                    case "FIMMDA":
                        iExchangeID = 26;
                        this.Refresh();
                        InitialiseQuickWatchToolBar(iExchangeID);

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }
                        // Index 0 of the instrument-type list is selected, so FillInstrumentType
                        // must have left at least one entry there.
                        m_ComboBoxInstrumentType.SelectedIndex = 0;
                        break;

                    case "FBIL":
                        iExchangeID = 67;
                        this.Refresh();
                        InitialiseQuickWatchToolBar(iExchangeID);

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }
                        // Same as the previous branch apart from the ID literal.
                        m_ComboBoxInstrumentType.SelectedIndex = 0;
                        break;

                    case "Global IDX":
                        iExchangeID = 42;
                        this.Refresh();
                        InitialiseQuickWatchToolBar(iExchangeID);

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }
                        // Same as the previous branch apart from the ID literal: repaint, toolbar,
                        // instrument types, first type selected.
                        m_ComboBoxInstrumentType.SelectedIndex = 0;
                        break;

                    case "SGX":
                        iExchangeID = 45;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // Two fixed instrument entries, the first selected by default, before the
                        // session list is built.
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Add("FUTURE");
                        m_ComboBoxInstrument.Items.Add("OPTION");
                        m_ComboBoxInstrument.SelectedIndex = 0;

                        // This exchange gets its own pair of session choices, and the first one
                        // added is the default.
                        m_ComboBoxSessionIndicator.Items.Clear();
                        m_ComboBoxSessionIndicator.Items.Add("ETH");
                        m_ComboBoxSessionIndicator.Items.Add("COMP");
                        m_ComboBoxSessionIndicator.SelectedIndex = 0;

                        m_ComboBoxOptionType.Items.Add("N/A");
                        m_ComboBoxOptionType.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        // The symbol search again depends on the instrument-type text that
                        // FillInstrumentType has just set. This branch has no expiry fallback
                        // afterwards.
                        if (-1 == SymbolSearch(m_ComboBoxExchange.Text, m_ComboBoxInstrumentType.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "SymbolSearch() Failed", 1);
                            return;
                        }
                        break;

                    case "ICE":
                        iExchangeID = 46;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // The instrument list is emptied and left for FillInstrumentType to fill.
                        // The option-type list is cleared before its N/A entry is added, so it
                        // holds exactly one item after these lines.
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxSessionIndicator.Items.Clear();
                        m_ComboBoxSessionIndicator.Items.Add("ETH");
                        m_ComboBoxSessionIndicator.Items.Add("RTH");
                        m_ComboBoxSessionIndicator.SelectedIndex = 0;
                        m_ComboBoxOptionType.Items.Clear();
                        m_ComboBoxOptionType.Items.Add("N/A");
                        m_ComboBoxOptionType.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (-1 == SymbolSearch(m_ComboBoxExchange.Text, m_ComboBoxInstrumentType.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "SymbolSearch() Failed", 1);
                            return;
                        }

                        // There is no N/A fallback here. An empty expiry list stays empty and
                        // unselected, while a non-empty one is set to its first entry.
                        if (m_ComboBoxExpiryDate.Items.Count > 0)
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        break;

                    case "NMCE":
                        iExchangeID = 15;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // Same single fixed instrument entry and N/A expiry fallback as the
                        // earlier single-instrument branches, with a different ID literal.
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Insert(0, "FUTCOM");
                        m_ComboBoxInstrument.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                        {
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        }
                        break;

                    case "CBOT":
                        iExchangeID = 48;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Add("FUTURE");
                        m_ComboBoxInstrument.Items.Add("OPTION");
                        m_ComboBoxInstrument.SelectedIndex = 0;

                        // Three fixed session choices; the first one added is the default.
                        m_ComboBoxSessionIndicator.Items.Clear();
                        m_ComboBoxSessionIndicator.Items.Add("ETH");
                        m_ComboBoxSessionIndicator.Items.Add("RTH");
                        m_ComboBoxSessionIndicator.Items.Add("COMP");
                        m_ComboBoxSessionIndicator.SelectedIndex = 0;

                        // The option-type list is cleared first, so repeated selections of this
                        // exchange do not add more N/A entries.
                        m_ComboBoxOptionType.Items.Clear();
                        m_ComboBoxOptionType.Items.Add("N/A");
                        m_ComboBoxOptionType.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (-1 == SymbolSearch(m_ComboBoxExchange.Text, m_ComboBoxInstrumentType.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "SymbolSearch() Failed", 1);
                            return;
                        }

                        if (m_ComboBoxExpiryDate.Items.Count > 0)
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        break;

                    case "CME":
                        // Identical to the previous branch apart from the ID literal.
                        iExchangeID = 49;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Add("FUTURE");
                        m_ComboBoxInstrument.Items.Add("OPTION");
                        m_ComboBoxInstrument.SelectedIndex = 0;

                        m_ComboBoxSessionIndicator.Items.Clear();
                        m_ComboBoxSessionIndicator.Items.Add("ETH");
                        m_ComboBoxSessionIndicator.Items.Add("RTH");
                        m_ComboBoxSessionIndicator.Items.Add("COMP");
                        m_ComboBoxSessionIndicator.SelectedIndex = 0;

                        m_ComboBoxOptionType.Items.Clear();
                        m_ComboBoxOptionType.Items.Add("N/A");
                        m_ComboBoxOptionType.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (-1 == SymbolSearch(m_ComboBoxExchange.Text, m_ComboBoxInstrumentType.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "SymbolSearch() Failed", 1);
                            return;
                        }

                        if (m_ComboBoxExpiryDate.Items.Count > 0)
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        break;

                    case "BURSAMALAYSIA":
                        iExchangeID = 50;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        m_ComboBoxInstrument.Items.Clear();
                        // The session list holds one fixed entry, and the option-type list is
                        // cleared and given its N/A entry, as in the branches above.
                        m_ComboBoxSessionIndicator.Items.Clear();
                        m_ComboBoxSessionIndicator.Items.Add("RTH");
                        m_ComboBoxSessionIndicator.SelectedIndex = 0;
                        m_ComboBoxOptionType.Items.Clear();
                        m_ComboBoxOptionType.Items.Add("N/A");
                        m_ComboBoxOptionType.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (-1 == SymbolSearch(m_ComboBoxExchange.Text, m_ComboBoxInstrumentType.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "SymbolSearch() Failed", 1);
                            return;
                        }

                        // Same conditional expiry selection as the branches above, with no N/A
                        // fallback.
                        if (m_ComboBoxExpiryDate.Items.Count > 0)
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        break;

                    case "DGCX":
                        iExchangeID = 10;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // The instrument list is emptied and refilled only through
                        // FillInstrumentType. The N/A expiry fallback follows.
                        m_ComboBoxInstrument.Items.Clear();

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                        {
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        }

                        break;

                    case "LIFFE":
                        iExchangeID = 54;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Add("FUTURE");
                        m_ComboBoxInstrument.Items.Add("OPTION");
                        m_ComboBoxInstrument.SelectedIndex = 0;

                        // The two session entries are added in the other order than in most
                        // futures branches, so index 0 picks a different default session here.
                        m_ComboBoxSessionIndicator.Items.Clear();
                        m_ComboBoxSessionIndicator.Items.Add("RTH");
                        m_ComboBoxSessionIndicator.Items.Add("ETH");
                        m_ComboBoxSessionIndicator.SelectedIndex = 0;

                        // The N/A entry is appended without clearing the option-type list first,
                        // as in the first futures branches above.
                        m_ComboBoxOptionType.Items.Add("N/A");
                        m_ComboBoxOptionType.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (-1 == SymbolSearch(m_ComboBoxExchange.Text, m_ComboBoxInstrumentType.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "SymbolSearch() Failed", 1);
                            return;
                        }
                        break;

                    case "SMX":
                        iExchangeID = 52;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // Same as the earlier branch that empties the instrument list and relies
                        // on FillInstrumentType, followed by the N/A expiry fallback.
                        m_ComboBoxInstrument.Items.Clear();

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                        {
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        }
                        break;

                    case "INSURANCE":
                        iExchangeID = 43;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // This branch never calls FillInstrumentType. The instrument-type list is
                        // built entirely here, from the company list returned by
                        // GetInsuranceCompanyList.
                        m_ComboBoxInstrumentType.Items.Clear();
                        ArrayList objInsuranceArrayList = new ArrayList();

                        if (-1 == m_objInsuranceDataInfo.GetInsuranceCompanyList(ref objInsuranceArrayList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        // Sorting happens before the placeholder is added, so the placeholder
                        // stays at index 0 and is the default even when the company list is empty.
                        // Example: names B and A become placeholder, A, B, with the placeholder
                        // selected.
                        objInsuranceArrayList.Sort();
                        m_ComboBoxInstrumentType.Items.Add(" -SELECT- ");
                        m_ComboBoxInstrumentType.Items.AddRange(objInsuranceArrayList.ToArray());
                        m_ComboBoxInstrumentType.SelectedIndex = 0;
                        break;

                    case "Mutual Fund":
                        iExchangeID = 28;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        m_ComboBoxInstrumentType.Items.Clear();
                        // FillISIN fills the ISIN-number combo before the company list is built.
                        // That combo is m_ComboBoxISINNumber, a different control from the
                        // m_ComboBoxISINNo hidden at the top.
                        FillISIN();
                        ArrayList objMFArrayList = new ArrayList();

                        if (-1 == m_objMutualFundDataInfo.GetMFCompanyList(ref objMFArrayList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        // Same placeholder-first pattern as the previous branch, so index 0 is
                        // always valid for the instrument-type list.
                        objMFArrayList.Sort();
                        m_ComboBoxInstrumentType.Items.Add(" -SELECT- ");
                        m_ComboBoxInstrumentType.Items.AddRange(objMFArrayList.ToArray());
                        m_ComboBoxInstrumentType.SelectedIndex = 0;
                        // The ISIN-number combo needs at least one item from FillISIN for this
                        // assignment not to throw.
                        m_ComboBoxISINNumber.SelectedIndex = 0;
                        break;

                    case "GBOT":
                        iExchangeID = 55;
                        InitialiseQuickWatchToolBar(iExchangeID);
                        // Same pattern as the earlier instrument-clearing branches:
                        // FillInstrumentType, then the N/A expiry fallback.
                        m_ComboBoxInstrument.Items.Clear();

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                        {
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        }
                        break;

                    case "BFX":
                        iExchangeID = 56;
                        InitialiseQuickWatchToolBar(iExchangeID);
                        // Identical to the previous branch apart from the ID literal.
                        m_ComboBoxInstrument.Items.Clear();

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                        {
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        }
                        break;

                    case "BSE-CUR":
                        iExchangeID = 36;
                        this.Refresh();
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // A plain branch like the other repainting ones: toolbar, instrument
                        // types, symbol placeholder selected.
                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }
                        m_ComboBoxSymbol.SelectedIndex = 0;
                        break;

                    case "ECOIND":
                        iExchangeID = 38;
                        this.Refresh();
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // Same as the previous branch apart from the ID literal.
                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }
                        m_ComboBoxSymbol.SelectedIndex = 0;
                        break;

                    case "DCE":
                        iExchangeID = 57;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // Same futures set-up as the first two-session branches: two fixed
                        // instruments, two session entries, N/A option type, then types, symbol
                        // search and the expiry fallback.
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Add("FUTURE");
                        m_ComboBoxInstrument.Items.Add("OPTION");
                        m_ComboBoxInstrument.SelectedIndex = 0;

                        m_ComboBoxSessionIndicator.Items.Clear();
                        m_ComboBoxSessionIndicator.Items.Add("ETH");
                        m_ComboBoxSessionIndicator.Items.Add("RTH");

                        m_ComboBoxOptionType.Items.Add("N/A");
                        m_ComboBoxOptionType.SelectedIndex = 0;
                        m_ComboBoxSessionIndicator.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (-1 == SymbolSearch(m_ComboBoxExchange.Text, m_ComboBoxInstrumentType.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "SymbolSearch() Failed", 1);
                            return;
                        }

                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                        {
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        }
                        break;

                    case "TICKER":
                        // TICKER passes INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS as its ID instead of
                        // a literal, and fills spread symbols instead of instrument types.
                        iExchangeID = INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS;
                        this.Refresh();
                        InitialiseQuickWatchToolBar(iExchangeID);
                        // There is no FillInstrumentType call and no return-value check in this
                        // branch. Selecting the first symbol needs FillSpreadSymbol to leave at
                        // least one item, which the placeholder inserted at the top provides if
                        // that list is not cleared.
                        FillSpreadSymbol();
                        m_ComboBoxSymbol.SelectedIndex = 0;
                        break;

                    case "CSE":
                        iExchangeID = 59;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // A minimal branch: toolbar set-up and FillInstrumentType only, with no
                        // selections made afterwards.
                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        break;

                    case "CMDTY":
                        // The list for underlying names is declared here and created only after
                        // the instrument-type list has been filled.
                        ArrayList objArrayListCommodityCurrencyName;
                        iExchangeID = 47;

                        InitialiseQuickWatchToolBar(iExchangeID);
                        // Hides five combos and shows the option-type combo, which this branch
                        // then fills with underlying names rather than option types. Nothing else
                        // in this handler sets the hidden combos visible again.
                        m_ComboBoxInstrument.Visible = false;
                        m_ComboBoxExpiryDate.Visible = false;
                        m_ComboBoxGroupSeries.Visible = false;
                        m_ComboBoxOptionType.Visible = true;
                        m_ComboBoxScripCode.Visible = false;
                        m_ComboBoxSessionIndicator.Visible = false;
                        m_ComboBoxInstrumentType.Items.Clear();

                        ArrayList objLst = new ArrayList();
                        // objLst is filled through ref. A -1 return is logged and ends the
                        // handler.
                        if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedCommodityInstrumentName(ref objLst))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrumentType_SelectedIndexChanged", " m_objGeneralFeedDataInfo.GetGeneralFeedCommodityInstrumentName() Failed .", 1);
                            return;
                        }

                        m_ComboBoxInstrumentType.Items.AddRange(objLst.ToArray());
                        // The placeholder is added only when the getter returned no names, so
                        // either path leaves at least one item for SelectedIndex = 0. Example:
                        // three names give three items with the first selected; zero names give
                        // only the placeholder.
                        if (m_ComboBoxInstrumentType.Items.Count > 0)
                            m_ComboBoxInstrumentType.SelectedIndex = 0;
                        else
                        {

                            m_ComboBoxInstrumentType.Items.Add(" -SELECT- ");
                            m_ComboBoxInstrumentType.SelectedIndex = 0;
                        }
                        m_ComboBoxInstrumentType.Size = new Size(65, 15);

                        objArrayListCommodityCurrencyName = new ArrayList();

                        // The lookup uses the instrument-type text chosen just above. With an
                        // empty name list, it is called with the placeholder text.
                        if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedCommodityUnderlyingName(m_ComboBoxInstrumentType.Text, ref objArrayListCommodityCurrencyName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrumentType_SelectedIndexChanged", " m_objGeneralFeedDataInfo.GetGeneralFeedCommodityUnderlyingName() Failed .", 1);
                            return;
                        }

                        // The option-type list is rebuilt with the placeholder first, then the
                        // underlying names in the order the getter returned them; unlike several
                        // other branches, there is no sort.
                        m_ComboBoxOptionType.Items.Clear();
                        m_ComboBoxOptionType.Items.Add(" -SELECT- ");
                        m_ComboBoxOptionType.Items.AddRange(objArrayListCommodityCurrencyName.ToArray());
                        m_ComboBoxOptionType.SelectedIndex = 0;
                        // The symbol list is reset again to only the placeholder before
                        // SymbolSearch runs, so the search starts from a one-item list.
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                        m_ComboBoxSymbol.SelectedIndex = 0;
                        if (-1 == SymbolSearch(m_ComboBoxExchange.Text, m_ComboBoxInstrumentType.Text))
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrumentType_SelectedIndexChanged", "SymbolSearch() Failed .", 1);
                            return;
                        }

                        break;

                    case "ACE":
                        iExchangeID = 60;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // A single fixed instrument entry, selected before FillInstrumentType,
                        // followed by the N/A expiry fallback.
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Insert(0, "F&O");
                        m_ComboBoxInstrument.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                        {
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        }
                        break;

                    case "NSEL":
                        iExchangeID               = 40;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // A single fixed instrument entry selected before FillInstrumentType; no
                        // expiry handling follows.
                        m_ComboBoxInstrument.Items.Clear();
                        m_ComboBoxInstrument.Items.Insert(0, "SPOT");
                        m_ComboBoxInstrument.SelectedIndex = 0;

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }
                        break;

                    case "BSE-INX":
                        iExchangeID = 64;
                        InitialiseQuickWatchToolBar(iExchangeID);

                        // The instrument list is emptied and refilled only by FillInstrumentType,
                        // then the N/A expiry fallback.
                        m_ComboBoxInstrument.Items.Clear();

                        if (-1 == FillInstrumentType(m_ComboBoxExchange.Text))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExchange_SelectedIndexChanged()", "FillInstrumentType() Failed", 1);
                            return;
                        }

                        if (m_ComboBoxExpiryDate.Items.Count == 0)
                        {
                            m_ComboBoxExpiryDate.Items.Add("N/A");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;
                        }
                        break;

                    // For an unknown exchange text there is no ID and no toolbar set-up, but the
                    // selection-length resets after the switch still run.
                    default:
                        break;
                }

                // Setting SelectionLength to 0 removes any highlight from the editable text of
                // these two combos. It runs only when a branch ends in break, not after an early
                // return.
                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                m_ComboBoxSymbol.SelectionLength = 0;
            }
        }
    }
}
