using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    /// <summary>
    /// Window for Market Watch
    /// </summary>
    public partial class CfrmMarketWatch : Form, IGeneralUIWindow
    {
        private static ColumnHeader[] GetOrderedHeaders(ListView f_Listview)
        {
            ColumnHeader[] _headers;

            _headers = new ColumnHeader[f_Listview.Columns.Count];
            // Each header is placed by its DisplayIndex, not by its position in Columns, so the
            // array follows the order the user sees after reordering. This relies on DisplayIndex
            // values being unique and within 0..Count-1.
            foreach (ColumnHeader _header in f_Listview.Columns)
            {
                _headers[_header.DisplayIndex] = _header;
            }
            return _headers;
        }

        private void HandleRightClickOnHeader(ColumnHeader f_objHeader)
        {
            this.m_ContextMenuColHeader.Tag = f_objHeader;
            this.m_ContextMenuColHeader.Show(System.Windows.Forms.Control.MousePosition);

            // One-based position just to the right of the clicked header. Inserts made from this
            // menu use it, and the lookups below read index m_nColumnPos - 1 from it.
            m_nColumnPos = f_objHeader.DisplayIndex + 1;

            //To Check the Columns which are already present
            ArrayList arrayColumnsAdded = new ArrayList();
            foreach (ColumnHeader header in m_ListViewControl.Columns)
            {
                arrayColumnsAdded.Add(header.Name);
            }

            // Only context menu entries 6 through 15 are column toggles. Adding or removing menu
            // items before them shifts these indexes, and the cast of Tag to int then fails or
            // checks the wrong item.
            for (int i = 6; i < 16; i++)
            {
                // Column headers are named by the decimal text of their column id, so the integer
                // Tag is converted to a string before being compared with header names.
                if (arrayColumnsAdded.Contains(((int)m_ContextMenuColHeader.Items[i].Tag).ToString()))
                {
                    ((ToolStripMenuItem)m_ContextMenuColHeader.Items[i]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)m_ContextMenuColHeader.Items[i]).Checked = false;
                }
            }
            // The saved profile list is rebuilt each time the menu opens, so files added or
            // removed since the last right click show up.
            FillUserDefinedColumnProfileMenuItem();
        }

        private void m_ToolStripTxtBoxColumnName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (m_ToolStripTxtBoxColumnName.Text != "")
                {
                    CColumnInfo _objColumnInfo = new CColumnInfo();

                    CColumnProfileReader.GetColumnId(m_ToolStripTxtBoxColumnName.Text, m_nColumnPos, ref _objColumnInfo);
                    // Only ids of 100 or more are inserted. A name that GetColumnId does not
                    // resolve to such an id is ignored, and the menu still closes.
                    if (_objColumnInfo.m_objColumnAttr[m_nColumnPos - 1].m_nColoumnId >= 100)
                    {
                        InsertColumn(_objColumnInfo);
                    }
                }
                this.m_ContextMenuColHeader.Close();
            }
        }

        private void m_ToolStripMenuItemInsertColumn_DropDownOpening(object sender, EventArgs e)
        {
            m_ToolStripTxtBoxColumnName.Text = "";
            // Index 0 is the combo's first entry. The Return handler for the combo treats index 0
            // as no selection.
            m_ComboColName.SelectedIndex = 0;

        }

        /// <summary>
        /// To Delete the Column when clicked on "Delete Column" in context Menu strip
        /// </summary>
        /// <param name="sender">Object reference of "Delete Column" Tool Strip Menu Item</param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemDeleteColumn_Click(object sender, EventArgs e)
        {
            DeleteColumn();
        }

        /// <summary>
        /// Called when clicked on "More...", To invoke the Select field list
        /// </summary>
        /// <param name="sender">Object reference of "More..." Tool Strip Menu Item</param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMore_Click(object sender, EventArgs e)
        {
            m_ToolStripMenuItemSelectFields_Click(null, null);
        }

        /// <summary>
        /// To load the Default Select Field names to be shown in "SelectFields" sub menu in the context menu strip
        /// </summary>
        private void LoadDefaultSelectColumns()
        {
            m_ToolStripMenuItemCol1.Text = "Symbol";
            m_ToolStripMenuItemCol1.Tag = CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_SYMBOL;

            m_ToolStripMenuItemCol2.Text = "52WkHigh";
            m_ToolStripMenuItemCol2.Tag = CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_52_WEEK_HIGH;

            m_ToolStripMenuItemCol3.Text = "52WkLow";
            m_ToolStripMenuItemCol3.Tag = CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_52_WEEK_LOW;

            m_ToolStripMenuItemCol4.Text = "Prev High";
            m_ToolStripMenuItemCol4.Tag = CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PREV_HIGH;

            m_ToolStripMenuItemCol5.Text = "Prev Low";
            m_ToolStripMenuItemCol5.Tag = CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PREV_LOW;

            m_ToolStripMenuItemCol6.Text = "Prev Open";
            m_ToolStripMenuItemCol6.Tag = CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PREV_OPEN;

            m_ToolStripMenuItemCol7.Text = "Prev Vol";
            m_ToolStripMenuItemCol7.Tag = CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PREV_VOLUME;

            m_ToolStripMenuItemCol8.Text = "LTY";
            m_ToolStripMenuItemCol8.Tag = CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_LAST_TRADED_YIELD;

            m_ToolStripMenuItemCol9.Text = "Value(Mln)";
            m_ToolStripMenuItemCol9.Tag = CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_VALUE;

            m_ToolStripMenuItemCol10.Text = "Face Val(Rs.)";
            m_ToolStripMenuItemCol10.Tag = CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_FACE_VALUE;
        }
        
        /// <summary>
        /// To Add or Delete Column 
        /// </summary>
        /// <param name="sender">Object reference of m_ContextMenuDropDownItemCollection</param>
        /// <param name="e"></param>
        private void m_ContextMenuColHeader_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Tag != null)
            {
                // A checked item means the column is already shown, so clicking it removes the
                // column, and clicking an unchecked item adds it.
                if (((ToolStripMenuItem)e.ClickedItem).Checked)
                {
                    //At this part code is to DeleteColumn

                    //First going to get the column position 
                    foreach (ColumnHeader header in m_ListViewControl.Columns)
                    {
                        if (((int)e.ClickedItem.Tag).ToString() == header.Name)
                        {                           
                            // DeleteColumn works on m_nColumnPos, so that position is first set to
                            // the matching header's one-based display position. If no header
                            // matches, the position left from the last right click is used.
                            m_nColumnPos = header.DisplayIndex + 1;
                            break;
                        }
                    }
                    DeleteColumn();
                    ((ToolStripMenuItem)e.ClickedItem).Checked = false;
                }
                else
                {
                    //At this to Add Column
                    CColumnInfo _objColumnInfo = new CColumnInfo();

                    // The new column goes at the position taken from the last header right click,
                    // and the lookup uses the menu item's display text as the column name.
                    CColumnProfileReader.GetColumnId(e.ClickedItem.Text, m_nColumnPos, ref _objColumnInfo);
                    if (_objColumnInfo.m_objColumnAttr[m_nColumnPos - 1].m_nColoumnId >= 100)
                    {
                        InsertColumn(_objColumnInfo);
                    }
                    ((ToolStripMenuItem)e.ClickedItem).Checked = true;
                }
            }
        }

        /// <summary>
        /// To Show the Price OR Yield for a Selected Future Scrip
        /// </summary>
        /// <param name="sender">Object reference of "Price/Yield" Tool Strip Menu Item</param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPriceToYield_Click(object sender, EventArgs e)
        {
            // Assumes at least one row is selected. With no selection, SelectedIndices[0] throws.
            String _strSelectedKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
           
            string[] objSplitKey = _strSelectedKey.Split('|');

            // The first field of the item key selects which key layout is used to switch between
            // the price and yield form of the same instrument.
            int nExchange = Convert.ToInt32(objSplitKey[0]);

            if (nExchange == 24)
            {
                // Exchange 24 keys keep the view marker in the tenth field, which is also the last
                // one. Everything after the last '|' is replaced by the opposite letter. For
                // example "24|...|Y" becomes "24|...|P".
                if (objSplitKey[9] == "Y")
                {
                    _strSelectedKey = _strSelectedKey.Remove(_strSelectedKey.LastIndexOf('|') + 1);
                    _strSelectedKey += "P";
                }
                else if (objSplitKey[9] == "P")
                {
                    _strSelectedKey = _strSelectedKey.Remove(_strSelectedKey.LastIndexOf('|') + 1);
                    _strSelectedKey += "Y";
                }
            }
            else if (nExchange == 26)
            {
                // The "Y.FIM" test must come before ".FIM", since every "Y.FIM" key also ends with
                // ".FIM". For example "ABCY.FIM" becomes "ABC.FIM", and "ABC.FIM" becomes
                // "ABCY.FIM".
                if (_strSelectedKey.EndsWith("Y.FIM") == true)
                {
                    // Replace changes every occurrence in the key, not only the suffix.
                    _strSelectedKey = _strSelectedKey.Replace("Y.FIM", ".FIM");
                }
                else if (_strSelectedKey.EndsWith(".FIM") == true)
                {
                    _strSelectedKey = _strSelectedKey.Replace(".FIM", "Y.FIM");
                }

            }
            else if (nExchange == 67)
            {
                // Same ordering rule as for exchange 26, using the ".FBIL" suffix.
                if (_strSelectedKey.EndsWith("Y.FBIL") == true)
                {
                    _strSelectedKey = _strSelectedKey.Replace("Y.FBIL", ".FBIL");
                }
                else if (_strSelectedKey.EndsWith(".FBIL") == true)
                {
                    _strSelectedKey = _strSelectedKey.Replace(".FBIL", "Y.FBIL");
                }
            }


            if (m_delAddPriceAndYield != null)
            {
                // If the opposite view is already listed, it is selected instead of being added a
                // second time.
                if (m_ListViewControl.Items.IndexOfKey(_strSelectedKey) == -1)
                {
                    // The flag is raised only while m_delAddPriceAndYield runs, so code reached from m_delAddPriceAndYield can tell that
                    // this add came from a price/yield switch.
                    m_bAddingFutureScrip = true;
                    m_delAddPriceAndYield(this, _strSelectedKey);
                    m_bAddingFutureScrip = false;
                }
                else
                {
                    m_ListViewControl.Items[_strSelectedKey].Selected = true;
                }
            }
        }//m_ToolStripMenuItemPriceToYield_Click

        /// <summary>
        /// To add the columns
        /// </summary>
        /// <param name="sender">Object reference of m_ComboColName</param>
        /// <param name="e"></param>
        private void m_ComboColName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_ComboColName.SelectedIndex > 0)
                {
                    CColumnInfo _objColumnInfo = new CColumnInfo();

                    CColumnProfileReader.GetColumnId(m_ComboColName.Text, m_nColumnPos, ref _objColumnInfo);
                    if (_objColumnInfo.m_objColumnAttr[m_nColumnPos - 1].m_nColoumnId >= 100)
                    {
                        InsertColumn(_objColumnInfo);
                    }
                }
                m_ContextMenuColHeader.Close();
            }
        }

        /// <summary>
        /// To Add items in MarketWatch ListView
        /// </summary>
        /// <param name="f_strKey">Unique Key of the Item, corresponding to the selected symbol underlined in symbol search list view</param>
        /// <param name="f_strSymbol">Symbol of the Items</param>
        void m_objLorvaDexPanelSymblSearch_m_EventDataProcess(string f_strKey, string f_strSymbol)
        {
            try
            {
                int nTPContributorID = 0;
                int nExchangeSegmentID = 0;
                int f_nIsSearchTypTimerProcess = 1;

                // Keys without a '|' are dropped, since the split below needs at least two fields.
                if (f_strKey == "" || (f_strKey.Contains("|") == false))
                {
                    return;
                }
                string[] arrKeyItems = f_strKey.Split(new char[] { '|' });
                nTPContributorID = Convert.ToInt32(arrKeyItems[0].ToString());
                nExchangeSegmentID = Convert.ToInt32(arrKeyItems[1].ToString());

                // Text after "@@" has the form "n:m". Its first number is read here as the search
                // type, and it defaults to 1 when "@@" is absent.
                if (f_strKey.Contains("@@"))
                {
                    string _sStatus = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    f_nIsSearchTypTimerProcess = Convert.ToInt32(_sStatus.Split(new char[] { ':' })[0]);
                }

                // For contributor 3, and for contributor 4 in segment 1, with search type 2, the
                // add is allowed if either of the two listed privileges is granted. All other
                // cases use the single contributor/segment check.
                if (nTPContributorID == 3 && f_nIsSearchTypTimerProcess == 2)
                {
                    if (CCommonFunctions.IsUserPrivilegesAllowed(3, 1) == 0 && CCommonFunctions.IsUserPrivilegesAllowed(3, 5) == 0)
                    {
                        return;
                    }
                }
                else if (nTPContributorID == 4 && nExchangeSegmentID == 1 && f_nIsSearchTypTimerProcess == 2)
                {
                    if (CCommonFunctions.IsUserPrivilegesAllowed(4, 1) == 0 && CCommonFunctions.IsUserPrivilegesAllowed(4, 7) == 0)
                    {
                        return;
                    }
                }
                else
                {
                    if (CUIFunctions.IsUserPrivilegesAllowed(nTPContributorID, nExchangeSegmentID) == 0)
                        return;
                }
                // The flag is set only while this call runs, so AddItemsInMarketWatchListView can
                // tell the add came from symbol search. If the add throws, the catch below logs
                // the error and the flag stays true.
                m_bIsComingFromSymbolSearch = true;
                AddItemsInMarketWatchListView(f_strKey, f_strSymbol);
                m_bIsComingFromSymbolSearch = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_objLorvaDexPanelSymblSearch_m_EventDataProcess()", ex.Message, CUIConstants.sERROR_FLAG_3);
            }
        }

        /// <summary>
        /// To Add items in MarketWatch ListView
        /// </summary>
        /// <param name="f_strKey">Unique Key of the Item, corresponding to the selected symbol underlined in symbol search list view</param>
        /// <param name="f_strSymbol">Symbol of the Items</param>
        private void AddItemsInMarketWatchListView(string f_strKey, string f_strSymbol)
        {
            try
            {
                m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                if (f_strKey == "")
                {
                    return;
                }
                int nTPContributorID = 1;
                int nSearchType = 0;

                // "key@@a:b" is split so that the key drops the suffix, a becomes the contributor
                // id and b becomes the search type. Without "@@", the contributor stays 1 and the
                // search type stays 0.
                if (f_strKey.Contains("@@"))
                {
                    string _sStatus = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    f_strKey = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0];
                    nTPContributorID = Convert.ToInt32(_sStatus.Split(new char[] { ':' })[0]);

                    if (_sStatus.Contains(Convert.ToString(':')))
                    {
                        nSearchType = Convert.ToInt32(_sStatus.ToString().Split(new char[] { ':' })[1].ToString());
                    }
                }

                // NSE derivative symbols, marked by "#.NSE", are handed to m_delAddOptionScripInSymbolSearch instead of being
                // added here. Contributor 1000 is excluded because it takes the scrip search path.
                if (f_strSymbol.Contains("#.NSE") && nTPContributorID != 1000)
                {
                    string _strOptionType = "";
                    string _strExpiryDate = "";
                    string _strInstName = "";

                    _strInstName = f_strKey.Split(new char[] { '|' }, StringSplitOptions.None)[3];
                    // The "C."/"P." marker together with the instrument name in key field 3 gives
                    // the option type: CA/PA for stock contracts and CE/PE for index contracts.
                    // Any other instrument leaves it empty.
                    if (f_strSymbol.Contains("C.") || f_strSymbol.Contains("P."))
                    {
                        if (f_strSymbol.Contains(" "))
                        {
                            if (f_strSymbol.Contains("C."))
                            {
                                switch (_strInstName)
                                {
                                    case "OPTSTK":
                                    case "FUTSTK":
                                        _strOptionType = "CA";
                                        break;
                                    case "OPTIDX":
                                    case "FUTIDX":
                                        _strOptionType = "CE";
                                        break;
                                    default:
                                        break;
                                }

                            }
                            else if (f_strSymbol.Contains("P."))
                            {
                                switch (_strInstName)
                                {
                                    case "OPTSTK":
                                    case "FUTSTK":
                                        _strOptionType = "PA";
                                        break;
                                    case "OPTIDX":
                                    case "FUTIDX":
                                        _strOptionType = "PE";
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // The second argument of Substring is a length, computed as the index
                            // of the first space minus 2, not as an end index.
                            _strExpiryDate = f_strSymbol.Substring(f_strSymbol.IndexOf(".") + 1, f_strSymbol.IndexOf(" ") - 2);
                        }
                    }

                    if (m_delAddOptionScripInSymbolSearch != null)
                    {
                        m_delAddOptionScripInSymbolSearch.Invoke(f_strKey, nTPContributorID, nSearchType, _strOptionType, _strExpiryDate, this);
                    }
                    // NSE derivatives are never added to the list by this method. m_delAddOptionScripInSymbolSearch owns that
                    // step.
                    return; //To avoid the below process
                }
                else if (nTPContributorID == 1000)
                {
                    //SCRIP SEARCH
                    if (f_strSymbol.EndsWith("#"))
                    {
                        // Every '#' in the symbol is removed before it is passed to m_delAddPredefinedMktWatch, not only
                        // the trailing one.
                        f_strSymbol = f_strSymbol.Replace("#", "");
                    }

                    if (m_delAddPredefinedMktWatch != null)
                    {
                        m_delAddPredefinedMktWatch.Invoke(f_strKey, f_strSymbol, this);
                    }
                    return;
                }
                else if (nSearchType > 0)
                {
                    if (m_delProcessContractTypeAndGetKeyForUniqueSymbol != null)
                    {
                        // m_delProcessContractTypeAndGetKeyForUniqueSymbol may rewrite the key for the given search type. An empty key
                        // afterwards means there is nothing to add.
                        m_delProcessContractTypeAndGetKeyForUniqueSymbol.Invoke(nSearchType, ref f_strKey);
                    }
                    if (f_strKey == "")
                    {
                        return;
                    }
                }

                m_objTickerPlantPanelSymblSearch.SymbolSearchTextBox.Focus();
                // Keys already in the list are selected and scrolled into view rather than added
                // twice.
                if (m_ListViewControl.Items.IndexOfKey(f_strKey) >= 0)
                {
                    m_ListViewControl.Items[f_strKey].Selected = true;
                    m_ListViewControl.Items[f_strKey].EnsureVisible();
                }
                else
                {
                    // The window is capped at 600 instruments.
                    if (GetNoOfItemsInMarketWatch() >= 600)
                    {
                        CTopMostMessageBox.Show("Maximum Limit Exceeded", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (m_delCheckMaxLimitInMktWatch != null)
                    {
                        // A return of -1 from m_delCheckMaxLimitInMktWatch vetoes the add.
                        if (-1 == m_delCheckMaxLimitInMktWatch.Invoke(f_strKey))
                        {
                            return;
                        }
                    }

                    m_ListViewControl.AddItem(f_strSymbol, f_strKey, nTPContributorID, nSearchType);
                    // One picture slot per current column, keyed by the item key for owner
                    // drawing. Adding a key that already has an entry throws, which the catch
                    // below turns into removing an item.
                    m_stSubitem[] _objMarketPictureForItem = new m_stSubitem[m_ListViewControl.Columns.Count];
                    
                    //To Add Entry In Picture Hash
                    m_objMarketPictureHashforOwnerDraw.Add(f_strKey, _objMarketPictureForItem);

                    //FORM EVENT GENERATOR - DATA NEEDED
                    DataNeededEventGenerator(f_strKey, nTPContributorID);
                    m_bPortfolioChanged = true;
                }
            }
            catch (Exception ex)
            {
                string _strErrorLog = "";
                // The log names the focused item. If nothing is selected, the last item is focused
                // first so that a name is available. With an empty list, FocusedItem may be null
                // here.
                if (m_ListViewControl.SelectedIndices.Count > 0 && m_ListViewControl.FocusedItem != null)
                {
                    ListViewItem _objItem = m_ListViewControl.FocusedItem;
                    _strErrorLog = _objItem.Text + " : " + ex.Message;
                }
                else
                {
                    if (m_ListViewControl.Items.Count > 0)
                    {
                        m_ListViewControl.Items[m_ListViewControl.Items.Count - 1].Focused = true;
                    }

                    ListViewItem _objItem = m_ListViewControl.FocusedItem;
                    _strErrorLog = _objItem.Text + " : " + ex.Message;
                }
                // On any failure an item is removed, so that the list and the picture hash are not
                // left half updated.
                ProcessItemDeleteOperation();
                
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "Item Deleted due to some undefined reason ", _strErrorLog, CUIConstants.sERROR_FLAG_3);
            }
        }
        
        /// <summary>
        /// To Show and Hide the SymbolSearch text box
        /// </summary>
        /// <param name="sender">Object reference of m_ButtonDisplaySymbolBox</param>
        /// <param name="e"></param>
        private void m_ButtonDisplaySymbolBox_Click(object sender, EventArgs e)
        {
            // Toggling the check raises CheckedChanged, which does the actual show or hide, so the
            // button and the menu item stay in step.
            m_ToolStripMenuItemSymbolSearch.Checked = !m_ToolStripMenuItemSymbolSearch.Checked;
        }

        /// <summary>
        /// To Show and Hide the SymbolSearch text box
        /// </summary>
        /// <param name="sender">Object reference of m_ToolStripMenuItemSymbolSearch</param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemSymbolSearch_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemSymbolSearch.Checked)
            {
                m_objTickerPlantPanelSymblSearch.SymbolSearchTextBox.Visible = true;
                // Placeholder text is written when the panel is shown. Hiding clears it and also
                // closes the result list.
                m_objTickerPlantPanelSymblSearch.SymbolSearchTextBox.Text = "Symbol Search";
                m_objTickerPlantPanelSymblSearch.SymbolSearchTextBox.Focus();
                m_PanelSymbolSearch.Visible = true;
                m_ButtonDisplaySymbolBox.BackgroundImage = Properties.Resources.toggle;
                this.IsSymblSrchPanelVisible = true;
            }
            else
            {
                m_objTickerPlantPanelSymblSearch.SymbolSearchTextBox.Text = "";
                m_objTickerPlantPanelSymblSearch.SymbolSearchTextBox.Visible = false;
                m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                m_PanelSymbolSearch.Visible = false;
                m_ButtonDisplaySymbolBox.BackgroundImage = Properties.Resources.toggle_expand;
                this.IsSymblSrchPanelVisible = false;
            }         
        }

        /// <summary>
        /// To hide Symbol Search List view when clicked in panel
        /// </summary>
        /// <param name="sender">Object reference of m_PanelItems</param>
        /// <param name="e"></param>
        private void m_PanelItems_MouseClick(object sender, MouseEventArgs e)
        {
            m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
        }

        /// <summary>
        /// To focus in the text box for user friendless
        /// </summary>
        /// <param name="sender">Object reference of m_ToolStripTxtBoxColumnName</param>
        /// <param name="e"></param>
        private void m_ToolStripTxtBoxColumnName_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// To Invoke the Equity Preset Profile to format the columns in Market Watch Window  
        /// </summary>
        /// <param name="sender">Event Generator i.e., object reference of the "Equity" Tool Strip Menu Item</param>
        /// <param name="e"></param>
        private void m_MenuItemEquity_Click(object sender, System.EventArgs e)
        {
            try
            {
                ArrayList _objColumns = new ArrayList();
                CColumnInfo _objInfo = new CColumnInfo();

                //To fill the menu strip
                GetEquityColumnProfile(ref _objColumns);

                m_strProfileName = "";
                // Preset profiles store an empty profile name, so a saved user profile is not
                // applied again at logoff. The other preset handlers follow the same rule.
                ColumnProfile = m_strProfileName;//To be used during Logoff

                FillColumnProfileInfo(_objColumns, ref _objInfo);
                if (m_delDefaultColumnProfile != null)
                {
                    m_delDefaultColumnProfile(this, _objInfo, m_strProfileName, null);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_MenuItemEquity_Click()", ex.Message, CUIConstants.sERROR_FLAG_3);
            }
        }

        /// <summary>
        /// To Invoke the Commodity Preset Profile to format the columns in Market Watch Window  
        /// </summary>
        /// <param name="sender">Event Generator i.e., object reference of the "Commodities" Tool Strip Menu Item</param>
        /// <param name="e"></param>
        private void m_MenuItemCommodity_Click(object sender, System.EventArgs e)
        {
            try
            {
                ArrayList _objColumns = new ArrayList();
                CColumnInfo _objInfo = new CColumnInfo();

                //To fill the menu strip
                GetCommodityColumnProfile(ref _objColumns);

                m_strProfileName = "";
                ColumnProfile = m_strProfileName;//To be used during Logoff

                FillColumnProfileInfo(_objColumns, ref _objInfo);
                if (m_delDefaultColumnProfile != null)
                {
                    m_delDefaultColumnProfile(this, _objInfo, m_strProfileName, null);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_MenuItemCommodity_Click()", ex.Message, CUIConstants.sERROR_FLAG_3);
            }
        }

         /// <summary>
        /// To Invoke the Forex Preset Profile to format the columns in Market Watch Window  
        /// </summary>
        /// <param name="sender">Event Generator i.e., object reference of the "Forex" Tool Strip Menu Item</param>
        /// <param name="e"></param>
        private void m_MenuItemForex_Click(object sender, System.EventArgs e)
        {
            try
            {
                ArrayList _objColumns = new ArrayList();
                CColumnInfo _objInfo = new CColumnInfo();

                //To fill the menu strip
                GetForexColumnProfile(ref _objColumns);

                m_strProfileName = "";
                ColumnProfile = m_strProfileName;//To be used during Logoff

                FillColumnProfileInfo(_objColumns, ref _objInfo);
                if (m_delDefaultColumnProfile != null)
                {
                    m_delDefaultColumnProfile(this, _objInfo, m_strProfileName, null);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_MenuItemForex_Click()", ex.Message, CUIConstants.sERROR_FLAG_3);
            }
        }


        /// <summary>
        /// To Invoke the Derivatives Preset Profile to format the columns in Market Watch Window  
        /// </summary>
        /// <param name="sender">Event Generator i.e., object reference of the "Derivatives" Tool Strip Menu Item</param>
        /// <param name="e"></param>
        private void m_MenuItemDerivatives_Click(object sender, System.EventArgs e)
        {
            try
            {
                ArrayList _objColumns = new ArrayList();
                CColumnInfo _objInfo = new CColumnInfo();

                //To fill the menu strip
                GetDerivativesColumnProfile(ref _objColumns);

                m_strProfileName = "";
                ColumnProfile = m_strProfileName;//To be used during Logoff

                FillColumnProfileInfo(_objColumns, ref _objInfo);
                if (m_delDefaultColumnProfile != null)
                {
                    m_delDefaultColumnProfile(this, _objInfo, m_strProfileName, null);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_MenuItemDerivatives_Click()", ex.Message, CUIConstants.sERROR_FLAG_3);
            }
        }

        /// <summary>
        /// To Invoke the FIMMDA Preset Profile to format the columns in Market Watch Window   
        /// </summary>
        /// <param name="sender">Event Generator i.e., object reference of the "FIMMDA" Tool Strip Menu Item</param>
        /// <param name="e"></param>
        private void m_MenuItemFIMMDA_Click(object sender, System.EventArgs e)
        {
            try
            {
                ArrayList _objColumns = new ArrayList();
                CColumnInfo _objInfo = new CColumnInfo();

                //To fill the menu strip
                GetFIMMDAColumnProfile(ref _objColumns);

                m_strProfileName = "";
                ColumnProfile = m_strProfileName;//To be used during Logoff

                FillColumnProfileInfo(_objColumns, ref _objInfo);
                if (m_delDefaultColumnProfile != null)
                {
                    m_delDefaultColumnProfile(this, _objInfo, m_strProfileName, null);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_MenuItemFIMMDA_Click()", ex.Message, CUIConstants.sERROR_FLAG_3);
            }
        }

        private void m_MenuItemECONIND_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList _objColumns = new ArrayList();
                CColumnInfo _objInfo = new CColumnInfo();

                //To fill the menu strip
                GetECONINDColumnProfile(ref _objColumns);

                m_strProfileName = "";
                ColumnProfile = m_strProfileName;//To be used during Logoff

                FillColumnProfileInfo(_objColumns, ref _objInfo);
                if (m_delDefaultColumnProfile != null)
                {
                    m_delDefaultColumnProfile(this, _objInfo, m_strProfileName, null);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_MenuItemECONIND_Click()", ex.Message, CUIConstants.sERROR_FLAG_3);
            }
        }

        /// <summary>
        /// To Fill the User defined Profile menu item
        /// </summary>
        private short FillUserDefinedColumnProfileMenuItem()
        {
            try
            {
                string[] ar;
                string name = "";
                int j = 0;

                //Clearing the previously chosen items and filling new items
                m_UserDefinedCPMenuItem.DropDownItems.Clear();

                //To Create a New Directory
                if (!Directory.Exists(m_strColumnProfileFolderPath))
                {
                    Directory.CreateDirectory(m_strColumnProfileFolderPath);
                }

                // Each file in the profile folder becomes a menu entry. The entry name is the file
                // name up to its first '.', so "a.b.xml" is listed as "a". Entries are indexed by
                // j in the same order they are added.
                foreach (string fname in Directory.GetFiles(Path.GetDirectoryName(m_strColumnProfileFolderPath), Path.GetFileName(m_strColumnProfileFolderPath) + "\\*"))
                {
                    ar = null;
                    name = "";
                    ar = fname.Split('\\');
                    name = ar[ar.Length - 1];
                    string[] arr2 = name.Split('.');
                    string name1 = arr2[0];
                    m_UserDefinedCPMenuItem.DropDownItems.Add(name1);
                    // The handler takes the profile name from the clicked item's text through
                    // sender.ToString().
                    m_UserDefinedCPMenuItem.DropDownItems[j].Click += new EventHandler(CfrmMarketWatch_Click);
                    j++;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "FillUserDefinedColumnProfileMenuItem()", ex.Message, CUIConstants.sERROR_FLAG_3);
            }
            // Always returns 0. Failures are only logged.
            return 0;
        }

        private void CfrmMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu item's text is used as the profile name. An empty name is skipped.
                if (sender.ToString() != "")
                {
                    m_strProfileName = sender.ToString();
                    CColumnInfo _objInfo = new CColumnInfo();
                    if (m_delUserDefinedColumnProfile != null)
                    {
                        // m_delUserDefinedColumnProfile fills _objInfo for the named profile, and it may replace it with
                        // null, which the next check guards against.
                        m_delUserDefinedColumnProfile(m_strProfileName, ref _objInfo);
                    }
                    ColumnProfile = m_strProfileName;//To be used during Logoff
                    if (_objInfo != null && m_delDefaultColumnProfile != null)
                    {
                        m_delDefaultColumnProfile(this, _objInfo, m_strProfileName, null);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "CfrmMarketWatch_Click()", ex.Message, CUIConstants.sERROR_FLAG_3);
            }
        }
    }//CfrmMarketWatch
}//SolveLia
