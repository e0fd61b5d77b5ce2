/*
 * Handles clicks on the quick-watch form's available-columns list, resolves a picked or typed
 * symbol against the permitted symbol lists before passing it to the enter-press handler, adds
 * keyed rows to the market-watch list view, and turns a '|'-separated key plus a '.'-separated
 * symbol into a readable description. The submit handler fills the symbol and key of the shared
 * l_objQuickWatch object and hands that object to onEnterPressEvent. AddItemsInMarketWatchListView
 * accepts a key that may carry an '@@' suffix holding a day count and a number of decimal places.
 * GetSymbolDescription works on its own: it returns "" for unhandled exchange codes and "-1" when
 * parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace NorbeRa
{
    public partial class CFrmQuickWatch : CFormBase
    {
        #region Variable Declaration

        #region User-defined Variable

        /// <summary>
        /// Holds the values 1 and 2. AddItemsInMarketWatchListView uses a day count of 1 when a key
        /// has no '@@' suffix.
        /// </summary>
        private enum NOOFDAYS
        {
            CURRENTDAY_STRING = 1,
            PREVIOUSDAY_STRING = 2
        }
        #endregion

        // onEnterPress is declared in CFrmQuickWatch.cs (a handler result of -1 tells the submit handler to stop
        // without clearing the selection).

        #endregion


        private void m_ListViewAvailableCols_MouseCaptureChanged(object sender, System.EventArgs e)
        {

            // The buttons are enabled only when exactly one available column is selected. No
            // selection, or a multiple selection, disables them.
            if (m_ListViewAvailableCols.SelectedItems.Count == 1)
            {
                SetButtonStatus(true);

            }
            else
            {
                SetButtonStatus(false);
            }

        }


        /// <summary>
        /// A click unchecks select-all and enables the buttons without looking at how many items
        /// end up selected.
        /// </summary>
        private void m_ListViewAvailableCols_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_CheckBoxSelAllAvailCol.Checked = false;
            SetButtonStatus(true);
        }

        /// <summary>
        /// Takes the symbol from the first picked search result, or from the search text box when
        /// nothing is picked. The handler is called only when at least one permitted symbol list
        /// has a match for that symbol.
        /// </summary>
        private void m_btnSubmit_Click(object sender, System.EventArgs e)
        {
            // The delegate is copied once, so the null check and the calls below use the same
            // handler.
            onEnterPress h = onEnterPressEvent;
            // Any exception ends the handler silently, and the search selection is then left
            // uncleared.
            try
            {
                // These four privilege flags decide which symbol lists may be searched.
                bool l_blnEqytObj = m_objLorvaDexPanelSymblSearch.EquityPrivilege;
                bool l_blnComdyObj = m_objLorvaDexPanelSymblSearch.CommodityPrivilege;
                bool l_blnForexObj = m_objLorvaDexPanelSymblSearch.ForexPrivilege;
                bool l_blnMfObj = m_objLorvaDexPanelSymblSearch.MFPrivilege;
                // GetFilteredList collects its matches here, and only the count of this list is
                // read afterwards.
                SortedList l_SortedList = new SortedList();
                if (m_objLorvaDexPanelSymblSearch.SymbolSearchListView.SelectedItems.Count > 0)
                {
                    // Only the first selected result is used. m_sSymbol is set before the lookup,
                    // so it changes even when nothing matches and the handler is not called. In
                    // that case m_strKey keeps whatever value it held before.
                    l_objQuickWatch.m_sSymbol = m_objLorvaDexPanelSymblSearch.SymbolSearchListView.SelectedItems[0].Text;
                    m_objLorvaDexPanelSymblSearch.ListViewSymbol.Visible = false;
                    // The equity list only has to be loaded. The commodity, forex and mutual fund
                    // lists must also report a count above zero.
                    if (l_blnEqytObj == true)
                    {
                        if (CTerminalConstants.m_objSymbolDescrAllEquity != null)
                        {
                            CTerminalConstants.m_objSymbolDescrAllEquity.GetFilteredList(true, l_objQuickWatch.m_sSymbol, ref l_SortedList);
                        }
                    }
                    // In this path each later list is searched only if all earlier ones produced
                    // no match, in the order equity, commodity, forex, mutual fund.
                    if (l_SortedList.Count == 0)
                    {
                        if (l_blnComdyObj == true)
                        {
                            if (CTerminalConstants.m_objSymbolDescrAllCommodity != null && CTerminalConstants.m_objSymbolDescrAllCommodity.Count() > 0)
                            {
                                CTerminalConstants.m_objSymbolDescrAllCommodity.GetFilteredList(true, l_objQuickWatch.m_sSymbol, ref l_SortedList);
                            }
                        }
                    }
                    if (l_SortedList.Count == 0)
                    {
                        if (l_blnForexObj == true)
                        {
                            if ((CTerminalConstants.m_objSymbolDescrAllForex != null && CTerminalConstants.m_objSymbolDescrAllForex.Count() > 0))
                            {
                                CTerminalConstants.m_objSymbolDescrAllForex.GetFilteredList(true, l_objQuickWatch.m_sSymbol, ref l_SortedList);
                            }
                        }
                    }
                    if (l_SortedList.Count == 0)
                    {
                        if (l_blnMfObj == true)
                        {
                            if (CTerminalConstants.m_objSymbolDescrAllMutualFund != null && CTerminalConstants.m_objSymbolDescrAllMutualFund.Count() > 0)
                            {
                                CTerminalConstants.m_objSymbolDescrAllMutualFund.GetFilteredList(true, l_objQuickWatch.m_sSymbol, ref l_SortedList);
                            }
                        }
                    }
                    if (l_SortedList.Count > 0)
                    {
                        if (h != null)
                        {
                            // With prefix search off, FindItemWithText looks for an item whose
                            // text equals the symbol. That item's Name becomes the key, and the
                            // key is "" when no such item exists.
                            if (m_objLorvaDexPanelSymblSearch.ListViewSymbol.FindItemWithText(l_objQuickWatch.m_sSymbol, false, 0, false) != null)
                            {
                                l_objQuickWatch.m_strKey = m_objLorvaDexPanelSymblSearch.ListViewSymbol.FindItemWithText(l_objQuickWatch.m_sSymbol, false, 0, false).Name;
                            }
                            else
                            {
                                l_objQuickWatch.m_strKey = "";
                            }
                            m_objLorvaDexPanelSymblSearch.ListViewSymbol.Visible = false;
                            // The result list is hidden and collapsed to 25 pixels before the
                            // handler runs.
                            m_objLorvaDexPanelSymblSearch.ListViewSymbol.Height = 25;
                            // On -1 the picked-item path also clears the search text. The
                            // typed-text path below returns without clearing it.
                            if (-1 == h(l_objQuickWatch))
                            {
                                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Clear();
                                return;

                            }
                        }
                    }
                }
                else
                {


                    // Nothing is picked, so the raw text-box contents become the symbol.
                    l_objQuickWatch.m_sSymbol = m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Text;


                    m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;

                    if (l_blnEqytObj == true && CTerminalConstants.m_objSymbolDescrAllEquity != null)
                    {
                        // As in the picked-item path, the equity list is used only when it is
                        // loaded.
                        CTerminalConstants.m_objSymbolDescrAllEquity.GetFilteredList(true, l_objQuickWatch.m_sSymbol, ref l_SortedList);
                    }
                    // Here, once equity finds nothing, the commodity, forex and mutual fund lists
                    // are all searched one after another. Each adds to the same list, and there is
                    // no count check between them.
                    if (l_SortedList.Count == 0)
                    {
                        if (l_blnComdyObj == true)
                        {
                            if (CTerminalConstants.m_objSymbolDescrAllCommodity != null && CTerminalConstants.m_objSymbolDescrAllCommodity.Count() > 0)
                            {
                                CTerminalConstants.m_objSymbolDescrAllCommodity.GetFilteredList(true, l_objQuickWatch.m_sSymbol, ref l_SortedList);
                            }
                        }
                        if (l_blnForexObj == true)
                        {
                            if ((CTerminalConstants.m_objSymbolDescrAllForex != null && CTerminalConstants.m_objSymbolDescrAllForex.Count() > 0))
                            {
                                CTerminalConstants.m_objSymbolDescrAllForex.GetFilteredList(true, l_objQuickWatch.m_sSymbol, ref l_SortedList);
                            }
                        }
                        if (l_blnMfObj == true)
                        {
                            if (CTerminalConstants.m_objSymbolDescrAllMutualFund != null && CTerminalConstants.m_objSymbolDescrAllMutualFund.Count() > 0)
                            {
                                CTerminalConstants.m_objSymbolDescrAllMutualFund.GetFilteredList(true, l_objQuickWatch.m_sSymbol, ref l_SortedList);
                            }
                        }
                    }

                    if (l_SortedList.Count > 0)
                    {
                        if (h != null)
                        {
                            if (m_objLorvaDexPanelSymblSearch.ListViewSymbol.FindItemWithText(l_objQuickWatch.m_sSymbol, false, 0, false) != null)
                            {
                                l_objQuickWatch.m_strKey = m_objLorvaDexPanelSymblSearch.ListViewSymbol.FindItemWithText(l_objQuickWatch.m_sSymbol.ToString(), false, 0, false).Name;
                            }
                            else
                            {
                                l_objQuickWatch.m_strKey = "";
                            }
                            m_objLorvaDexPanelSymblSearch.ListViewSymbol.Visible = false;
                            m_objLorvaDexPanelSymblSearch.ListViewSymbol.Height = 25;
                            if (-1 == h(l_objQuickWatch))
                            {
                                return;

                            }
                        }

                    }
                }
                // Reached when nothing matched, when there is no handler, or when the handler
                // returned anything other than -1.
                m_objLorvaDexPanelSymblSearch.SymbolSearchListView.SelectedItems.Clear();
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Adds a row for the key unless a row with that key already exists. In that case the
        /// existing row is selected and scrolled into view, and nothing is added.
        /// </summary>
        private void AddItemsInMarketWatchListView(string f_strKey, string f_strSymbol)
        {
            // These defaults apply when the key has no '@@' suffix: one day and zero decimal
            // places.
            int l_iNoOfDay = 1;
            int l_iDecimalPoints = 0;
            try
            {
                m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;
                // An empty key adds nothing, but the search list has already been hidden by then.
                if (f_strKey == "")
                {
                    return;
                }

                // Example: '4|1|22@@2:4' gives key '4|1|22', 2 days and 4 decimal places, while
                // '4|1|22@@2' gives 2 days and 0 places. Only the text after the first '@@' is
                // read, up to any further '@@'. A non-numeric or empty day count throws and lands
                // in the catch below.
                if (f_strKey.Contains("@@"))
                {
                    string l_strNoOfDayDecimalPoints = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    f_strKey = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0];
                    l_iNoOfDay = Convert.ToInt32(l_strNoOfDayDecimalPoints.Split(':')[0]);
                    if(l_strNoOfDayDecimalPoints.Contains(Convert.ToString(':')))
                    {
                        l_iDecimalPoints = Convert.ToInt32(l_strNoOfDayDecimalPoints.ToString().Split(':')[1].ToString());
                    }
                    
                }
                // Focus goes back to the search box before the duplicate check, so both outcomes
                // leave focus there.
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Focus();
                // The lookup uses the stripped key. The same key with a different '@@' suffix
                // therefore counts as a duplicate, and its day count and decimal places are not
                // applied.
                if (m_ListViewControl.Items.IndexOfKey(f_strKey) >= 0)
                {
                    m_ListViewControl.Items[f_strKey].Selected = true;
                    m_ListViewControl.Items[f_strKey].EnsureVisible();
                    
                    return;
                }
                // AddItem receives the stripped key along with the parsed day count and decimal
                // places.
                m_ListViewControl.AddItem(f_strSymbol, f_strKey, l_iNoOfDay, l_iDecimalPoints);
                
                
            }//end for try
            catch (Exception l_Err)
            {

                // The error message is prefixed with the focused row's text. With no selection but
                // some rows, the last row is focused first and its text is used. With no rows the
                // prefix is empty.
                if (m_ListViewControl.SelectedIndices.Count > 0 && m_ListViewControl.FocusedItem != null)
                {


                    string l_MsgStr = m_ListViewControl.FocusedItem.Text + " : " + l_Err.Message;
                    MessageBox.Show(l_MsgStr);


                }
                else if (m_ListViewControl.Items.Count > 0)
                {

                    m_ListViewControl.Items[m_ListViewControl.Items.Count - 1].Focused = true;


                    string l_MsgStr = m_ListViewControl.FocusedItem.Text + " : " + l_Err.Message;
                    MessageBox.Show(l_MsgStr);


                }
                else
                {

                    string l_MsgStr = (m_ListViewControl.FocusedItem != null ? m_ListViewControl.FocusedItem.Text : "") + " : " + l_Err.Message;
                    MessageBox.Show(l_MsgStr);

                }
            }
        }//end for AddItemsInMarketWatchListView method

        /// <summary>
        /// Builds a display string from the key fields split on '|' and the symbol parts split on
        /// '.'. Field 0 chooses the exchange prefix and field 1 chooses the market case. Any
        /// exception, such as a non-numeric field or a key or symbol with too few parts, returns
        /// "-1".
        /// </summary>
        public string GetSymbolDescription(string f_strKey, string f_strSymbol)
        {
            try
            {
                // Most branches read only the part before the first '.', while the dated branches
                // also read the part after it.
                string[] l_SymbolValue = f_strSymbol.Split(new char[] { '.' });
                string[] l_KeyValues = f_strKey.Split(new char[] { '|' });
                string l_Symbol = "";
                int l_ExchangeKeyValue = Convert.ToInt32(l_KeyValues[0]);
                int l_MktKeyValue = Convert.ToInt32(l_KeyValues[1]);
                switch (l_ExchangeKeyValue)
                {
                    // Market 4 leaves just 'NSE', and any market other than 1, 2 or 4 gives "".
                    case 4:
                        l_Symbol = "NSE";
                        switch (l_MktKeyValue)
                        {
                            case 4:
                                break;
                            case 1:
                                l_Symbol = l_Symbol + " " + l_SymbolValue[0].ToString() + " EQ";
                                break;
                            case 2:

                                // Dated form: when the second symbol part contains spaces, its
                                // first and third words surround the date. That part must
                                // therefore have at least three words, or the catch returns "-1".
                                if (l_SymbolValue[1].Contains(" "))
                                {
                                    string[] l_Str = l_SymbolValue[1].Split(' ');
                                    // Key field 4 is a count of seconds after 1 January 1980. For
                                    // example, 86400 gives '02JAN1980' under an English culture,
                                    // since month names follow the current culture.
                                    l_Symbol = l_Symbol + " " + l_Str[0] + "  " + new DateTime(1980, 1, 1).AddSeconds(Convert.ToDouble(l_KeyValues[4])).ToString("ddMMMyyyy").ToUpper() + " " + l_Str[2];
                                    // Field 6 adds only its text before the first '@', and only
                                    // when it contains '@@': 'A@@B' adds 'A'.
                                    if (l_KeyValues[6].Contains("@@"))
                                    {
                                        l_Str = l_KeyValues[6].Split('@');
                                        l_Symbol = l_Symbol + " " + l_Str[0];

                                    }
                                }
                                else if (l_SymbolValue[0].Contains(" "))
                                {
                                    // Otherwise the first word of the first symbol part is used,
                                    // followed by one space and the date. If neither part has a
                                    // space, the result stays 'NSE'.
                                    string[] l_Str = l_SymbolValue[0].Split(' ');
                                    l_Symbol = l_Symbol + " " + l_Str[0] + " " + new DateTime(1980, 1, 1).AddSeconds(Convert.ToDouble(l_KeyValues[4])).ToString("ddMMMyyyy").ToUpper();

                                }
                                break;
                            default:
                                l_Symbol = "";
                                break;
                        }
                        break;
                    case 3:
                        // The symbol is added before the market check, but any market other than 1
                        // discards it and returns "".
                        l_Symbol = "BSE " + l_SymbolValue[0].ToString();
                        switch (l_MktKeyValue)
                        {
                            case 1:
                                l_Symbol += " EQ";
                                break;
                            default:
                                l_Symbol = "";
                                break;
                        }

                        break;
                    case 2:
                        // A market other than 1 or 2 returns just 'MCX'.
                        l_Symbol = "MCX";
                        switch (l_MktKeyValue)
                        {
                            case 1:
                                if (l_SymbolValue[0].Contains(" "))
                                {
                                    string[] l_strCommodtiy = l_SymbolValue[0].Split(' ');
                                    l_Symbol = l_Symbol + " " + l_strCommodtiy[0];
                                }
                                // Dates here count from 1 January 1970, not from 1980 as in the
                                // NSE, NCDEX and DGCX branches, so a field 4 of 0 gives
                                // '01JAN1970'. Keys with four or fewer fields instead get the
                                // first symbol part with every 'MCX' removed, placed after the
                                // first word if one was added.
                                if (l_KeyValues.Length > 4)
                                {
                                    l_Symbol = l_Symbol + " " + new DateTime(1970, 1, 1).AddSeconds(Convert.ToDouble(l_KeyValues[4])).ToString("ddMMMyyyy").ToUpper();
                                }
                                else l_Symbol = l_Symbol + " " + l_SymbolValue[0].ToString().Replace("MCX", "");
                                break;
                            case 2:
                                // Both branches append the first symbol part, and the removal
                                // changes it only when 'MCX' occurs in it.
                                if (l_SymbolValue[0].Contains("MCX"))
                                {
                                    l_Symbol = l_Symbol + " " + l_SymbolValue[0].ToString().Replace("MCX", "");
                                }
                                else l_Symbol = l_Symbol + " " + (l_SymbolValue[0]);
                                break;

                        }
                        break;
                    case 34:
                        // Markets 1 and 2, and any market not listed here, leave just 'MCX-SX'.
                        l_Symbol = "MCX-SX";
                        switch (l_MktKeyValue)
                        {
                            case 1:
                                break;
                            case 2:
                                break;
                            case 3:
                                l_Symbol = l_Symbol + " " + l_SymbolValue[0] + " EQ";
                                break;
                            case 4:

                                // This follows the NSE dated layout, but the date comes from key
                                // field 5 counted from 1970, and key field 4 is appended whenever
                                // it is not blank.
                                if (l_SymbolValue[1].Contains(" "))
                                {
                                    string[] l_Str = l_SymbolValue[1].Split(' ');
                                    l_Symbol = l_Symbol + " " + l_Str[0] + "  " + new DateTime(1970, 1, 1).AddSeconds(Convert.ToDouble(l_KeyValues[5])).ToString("ddMMMyyyy").ToUpper() + " " + l_Str[2];
                                    if (l_KeyValues[4].ToString().Trim() != "")
                                    {
                                        l_Symbol = l_Symbol + " " + l_KeyValues[4];
                                    }
                                }
                                else if (l_SymbolValue[0].Contains(" "))
                                {
                                    string[] l_Str = l_SymbolValue[0].Split(' ');
                                    l_Symbol = l_Symbol + " " + l_Str[0] + " " + new DateTime(1970, 1, 1).AddSeconds(Convert.ToDouble(l_KeyValues[5])).ToString("ddMMMyyyy").ToUpper();

                                }
                                break;
                        }
                        break;
                    case 9:
                        // Market 1 always appends a 1980-based date from key field 4. When the
                        // first symbol part has a space, its first word comes before the date.
                        l_Symbol = "NCDEX";
                        switch (l_MktKeyValue)
                        {

                            case 1:
                                if (l_SymbolValue[0].Contains(" "))
                                {
                                    string[] l_strCommodtiy = l_SymbolValue[0].Split(' ');
                                    l_Symbol = l_Symbol + " " + l_strCommodtiy[0];
                                }

                                l_Symbol = l_Symbol + " " + new DateTime(1980, 1, 1).AddSeconds(Convert.ToDouble(l_KeyValues[4])).ToString("ddMMMyyyy").ToUpper();
                                break;
                            case 2:
                               l_Symbol = l_Symbol+ " " + l_SymbolValue[0];
                                break;
                        }
                        break;
                    case 17:
                        // Exchange codes 17 and 12 both give 'FOREX' plus the first symbol part
                        // for their listed markets. Any other market leaves 'FOREX' alone.
                        l_Symbol = "FOREX";
                        switch (l_MktKeyValue)
                        {
                            case 2:
                                l_Symbol = l_Symbol + " " + l_SymbolValue[0];
                                break;
                            case 1:
                                l_Symbol = l_Symbol + " " + l_SymbolValue[0];
                                break;
                            case 3:
                                l_Symbol = l_Symbol + " " + l_SymbolValue[0];
                                break;

                        }
                        
                        break;
                    case 12:
                        l_Symbol = "FOREX";
                        switch (l_MktKeyValue)
                        {
                            case 1:
                                l_Symbol = l_Symbol + " " + l_SymbolValue[0].ToString();
                                break;
                            case 2:
                                l_Symbol = l_Symbol + " " + l_SymbolValue[0].ToString();
                                break;


                        }
                        break;
                    case 5:
                        // COMEX here and NYMEX below do not read the market code. Both take key
                        // field 4, so a key with fewer than five fields ends in "-1".
                        l_Symbol = "COMEX";
                        string[] l_strGMEX =l_KeyValues[4].Split('@');
                            if (l_SymbolValue[0] != " "||l_SymbolValue[0] !=null )
                        {
                            l_Symbol = l_Symbol + " " + l_strGMEX[0];}
                            break;
                    case 8:
                        l_Symbol = "NYMEX";
                        string[] l_strNYMEX = l_KeyValues[4].Split('@');
                        if (l_SymbolValue[0] != " " || l_SymbolValue[0] != null)
                        {
                            l_Symbol = l_Symbol + " " + l_strNYMEX[0];
                        }

                        break;
                    case 10:
                        string l_strExpDate = "";
                        // DGCX does not read the market code. It follows the NSE dated layout,
                        // with a 1980-based date taken from field 4.
                        l_Symbol = "DGCX";
                        if (l_SymbolValue[1].Contains(" "))
                        {
                            string[] l_Str = l_SymbolValue[1].Split(' ');
                            l_Symbol = l_Symbol + " " + l_Str[0] + "  " + new DateTime(1980, 1, 1).AddSeconds(Convert.ToDouble(l_KeyValues[4])).ToString("ddMMMyyyy").ToUpper() + " " + l_Str[2];
                            if (l_KeyValues[6].Contains("@@"))
                            {
                                l_Str = l_KeyValues[6].Split('@');
                                l_Symbol = l_Symbol + " " + l_Str[0];
                            }
                        }
                        else if (l_SymbolValue[0].Contains(" "))
                        {
                            string[] l_Str = l_SymbolValue[0].Split(' ');
                            l_Symbol = l_Symbol + " " + l_Str[0] + " " + new DateTime(1980, 1, 1).AddSeconds(Convert.ToDouble(l_KeyValues[4])).ToString("ddMMMyyyy").ToUpper();
                            

                        }
                        
                            // The ':' test is applied to the whole key. When the key has no ':',
                            // key field 6 is appended in full, after any '@@' piece of it added
                            // above, and a key shorter than seven fields then returns "-1".
                            if (!f_strKey.Contains(Convert.ToString(':')))
                            {
                                l_strExpDate = l_KeyValues[6];
                                l_Symbol = l_Symbol + " " + l_strExpDate;
                            }

                        
                        break;
                    case 28:
                        // Only market 1 gives 'MF' plus the first symbol part, and other markets
                        // give "".
                        l_Symbol = "MF";
                        switch (l_MktKeyValue)
                        {
                            case 1:
                                l_Symbol = l_Symbol + " " + l_SymbolValue[0].ToString();
                                break;
                            default:
                                l_Symbol = "";
                                break;
                        }

                        break;
                    // These exchange codes, like any code without a case, return the initial "".
                    case 6:
                        break;
                    case 7:
                        break;
                    case 11:
                        break;
                    case 13:
                        break;
                    case 14:
                        break;
                    case 15:
                        break;
                    case 16:
                        break;

                }

                return l_Symbol;
            }
            catch (Exception l_Err)
            {
                // The failure value is the string "-1", so a caller has to compare text to tell it
                // apart from a description.
                return ((short)-1).ToString();
            }
        }

    }
}
