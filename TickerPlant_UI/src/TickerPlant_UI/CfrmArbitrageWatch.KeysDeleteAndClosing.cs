/*
 * Manages the rows, feed keys and lifetime of an arbitrage watch window. Several maps keyed by row
 * name or feed key are kept in step with the list view. m_objFTCodeAndBroadCastKeyHash maps each
 * row name to its list of feed keys, and a key may carry a "type@@" prefix. GetKeyCollection
 * writes keys out in that prefixed form, and the two delete paths strip the prefix before
 * releasing keys through m_BcastDeleteRequestHandler. Deleting a row sets m_bPortfolioChanged,
 * which FormClosing reads to decide whether to offer a save before DeInitializeMarketWatch(true)
 * empties everything.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CfrmArbitrageWatch : Form, IGeneralUIWindow
    {
        #region functions

        #region functions Definition

        /// <summary>
        /// Rebuilds the profile combo box from two folders: m_strPortFolioFolderPath first, then
        /// the user's own folder under the startup path. A file is listed only if its text parses
        /// as XML. A file that fails to read or parse is logged and deleted from disk. A file in
        /// the user folder is skipped when the first folder holds a file of the same name, so each
        /// profile name is listed once.
        /// </summary>
        public void AddInMktWatchComboBox()
        {
            int cnt = 0;
            string[] fileNames = null;
            string pFilesFull = "";
            // The empty entry always sits at index 0, and SelectedIndex = 0 here and in
            // IsKeyExistsInArbitragetWatch relies on it to show no profile.
            m_ComboBoxProfiles.Items.Clear();
            m_ComboBoxProfiles.Items.Add("");

            // One XmlDocument is reused for every file. Its content is only used as a parse check
            // that decides whether the file is listed.
            XmlDocument xmlDoc = new XmlDocument();
            bool isloadSuccess = false;
            if (Directory.Exists(m_strPortFolioFolderPath))
            {
                foreach (string fileName in Directory.GetFiles(m_strPortFolioFolderPath))
                {
                    string[] partNames = null;
                    string pFilesPart = "";
                    // The profile name is the text before the first dot of the file name. For
                    // example "...\Portfolio\Gold.Jan.xml" splits to "Gold.Jan.xml" and then to
                    // "Gold", so names containing dots are cut at the first dot.
                    fileNames = fileName.Split('\\');
                    pFilesFull = fileNames[fileNames.Length - 1];
                    partNames = pFilesFull.Split('.');
                    pFilesPart = partNames[0];

                    try
                    {
                        xmlDoc.LoadXml(File.ReadAllText(fileName));
                        // The flag is set on both the success and failure paths, so a result from
                        // an earlier file never carries over to this one.
                        isloadSuccess = true;
                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "AddInMktWatchComboBox()", ex.Message, 3);
                        File.Delete(fileName);
                        isloadSuccess = false;
                    }
                    if (isloadSuccess == true)
                    {
                        m_ComboBoxProfiles.Items.Add(pFilesPart);
                        cnt++;
                    }
                }
            }

            // The second folder is per user: startup path, then m_strUserID, then
            // "Portfolio\Market Watch".
            string pFilespath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + "\\Portfolio\\Market Watch";
            if (Directory.Exists(pFilespath))
            {
                foreach (string fileName in Directory.GetFiles(pFilespath))
                {
                    // This builds the path of a file with the same name in the first folder. A
                    // first-folder copy that failed to parse was already deleted above, so its
                    // user-folder copy is checked and listed instead.
                    string ontermnalPath = m_strPortFolioFolderPath + "\\" + fileName.Substring(fileName.LastIndexOf("\\") + 1);
                    if (!File.Exists(ontermnalPath))
                    {
                        string[] partNames = null;
                        string pFilesPart = "";
                        fileNames = fileName.Split('\\');
                        pFilesFull = fileNames[fileNames.Length - 1];
                        partNames = pFilesFull.Split('.');
                        pFilesPart = partNames[0];

                        try
                        {
                            xmlDoc.LoadXml(File.ReadAllText(fileName));
                            isloadSuccess = true;
                        }
                        catch (Exception ex)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "AddInMktWatchComboBox()", ex.Message, 3);
                            // Here the failing file is deleted from the user folder, not from the
                            // first folder.
                            File.Delete(fileName);
                            isloadSuccess = false;
                        }
                        if (isloadSuccess == true)
                        {
                            m_ComboBoxProfiles.Items.Add(pFilesPart);
                            cnt++;
                        }
                    }
                    else
                        continue;
                }
                // The selection is only set when the user folder exists. A non-empty PortfolioName
                // is written into the combo text, and an empty one falls back to the blank entry
                // at index 0.
                if (PortfolioName != "")
                {
                    m_ComboBoxProfiles.Text = PortfolioName;
                }
                else
                {
                    m_ComboBoxProfiles.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Returns 0 when the key is not in m_objMarketPictureHash. Otherwise it rebuilds the list
        /// view item name for that key, selects that row and scrolls it into view, resets the
        /// profile combo to its blank entry and returns 1. It returns 1 even when no row carries
        /// that name. The key's first two '|' fields must be integers, or Convert.ToInt32 throws.
        /// </summary>
        public Int16 IsKeyExistsInArbitragetWatch(string f_strKeyInfo)
        {

            if ((m_objMarketPictureHash.ContainsKey(f_strKeyInfo) == false))
                return 0;
            Int32 nExch, nFT;
            string strTag = "";
            // For same-exchange configurations the row name is "exchange|type|FTCode|underlying
            // id". For example key "2|1|..." with m_nFTCode 1234 and m_nIdentifierOfTheUnderlying
            // 55 gives "2|1|1234|55".
            if (m_strSelectedConfiguration == "MCX FAO/MCX FAO")
            {
                char[] arrSplitCharPick = { '|' };
                String[] values = f_strKeyInfo.Split(arrSplitCharPick); 
                nExch = Convert.ToInt32(values[0]);
                nFT = Convert.ToInt32(values[1]);
                strTag = nExch.ToString() + '|' + nFT.ToString() + '|' + ((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_nFTCode.ToString() + '|' + ((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_nIdentifierOfTheUnderlying.ToString();

            }
            else if (m_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO")
            {
                char[] arrSplitCharPick = { '|' };
                String[] values = f_strKeyInfo.Split(arrSplitCharPick); 
                nExch = Convert.ToInt32(values[0]);
                nFT = Convert.ToInt32(values[1]);
                // Here the fourth field is the description bytes turned into text with trailing
                // null characters removed, instead of the underlying id.
                strTag = nExch.ToString() + '|' + nFT.ToString() + '|' + ((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_nFTCode.ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_btFTDescription)).ToString();
            }
            else if (m_strSelectedConfiguration == "MCX FAO/NCDEX FAO" || m_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
            {
                char[] arrSplitCharPick = { '|' };
                String[] values = f_strKeyInfo.Split(arrSplitCharPick); 
                nExch = Convert.ToInt32(values[0]);
                nFT = Convert.ToInt32(values[1]);
                // In mixed configurations the exchange code picks the fourth field: 2 uses the
                // underlying id and 9 uses the description. Any other code leaves strTag empty,
                // and the ListView key lookup then finds no item.
                if (nExch == 2)
                    strTag = nExch.ToString() + '|' + nFT.ToString() + '|' + ((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_nFTCode.ToString() + '|' + ((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_nIdentifierOfTheUnderlying.ToString();
                else if (nExch == 9)
                    strTag = nExch.ToString() + '|' + nFT.ToString() + '|' + ((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_nFTCode.ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_btFTDescription)).ToString();
            }
            else if (m_strSelectedConfiguration == "FWD ME/MCX-SX" || m_strSelectedConfiguration == "MCX-SX/FWD ME")
            {
                char[] arrSplitCharPick = { '|' };
                String[] values = f_strKeyInfo.Split(arrSplitCharPick); 
                nExch = Convert.ToInt32(values[0]);
                nFT = Convert.ToInt32(values[1]);
                // For exchange 17, type 2 uses the symbol description as the fourth field. Type 1
                // ignores the stored entry and always uses the fixed tag literal.
                if (nExch == 17)
                {
                    if (nFT == 2)
                        strTag = nExch.ToString() + '|' + nFT.ToString() + '|' + ((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_nFTCode.ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_btFTSymbolDesc)).ToString();
                    if(nFT == 1)
                        strTag = "17|1|6060|USDINRCOMP";
                }

                else if (nExch == 34)
                    strTag = nExch.ToString() + '|' + nFT.ToString() + '|' + ((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_nFTCode.ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_btFTDescription)).ToString();
            }

            else if (m_strSelectedConfiguration == "FWD ME/NSE-CUR" || m_strSelectedConfiguration == "NSE-CUR/FWD ME")
            {
                char[] arrSplitCharPick = { '|' };
                String[] values = f_strKeyInfo.Split(arrSplitCharPick);
                nExch = Convert.ToInt32(values[0]);
                nFT = Convert.ToInt32(values[1]);
                // The same exchange 17 rules as the previous branch apply here. The other exchange
                // is matched by code 35 instead of 34.
                if (nExch == 17)
                {
                    if (nFT == 2)
                        strTag = nExch.ToString() + '|' + nFT.ToString() + '|' + ((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_nFTCode.ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_btFTSymbolDesc)).ToString();
                    if(nFT == 1)
                        strTag = "17|1|6060|USDINRCOMP";
                }

                else if (nExch == 35)
                    strTag = nExch.ToString() + '|' + nFT.ToString() + '|' + ((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_nFTCode.ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_btFTDescription)).ToString();
            }

            else if (m_strSelectedConfiguration == "MCX-SX/NSE-CUR" || m_strSelectedConfiguration == "NSE-CUR/MCX-SX")
            {
                char[] arrSplitCharPick = { '|' };
                String[] values = f_strKeyInfo.Split(arrSplitCharPick);
                nExch = Convert.ToInt32(values[0]);
                nFT = Convert.ToInt32(values[1]);
                // Both exchange codes in this pair build the tag from the description field in the
                // same way.
                if (nExch == 34)
                    strTag = nExch.ToString() + '|' + nFT.ToString() + '|' + ((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_nFTCode.ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_btFTDescription)).ToString();

                else if (nExch == 35)
                    strTag = nExch.ToString() + '|' + nFT.ToString() + '|' + ((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_nFTCode.ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_btFTDescription)).ToString();
            }

            else
                strTag = ((CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo]).m_nFTCode.ToString();

            // Configurations not listed above name rows by the FT code alone. The lookup returns
            // null when no item has that name, so only an existing row is selected.
            if (m_ListViewControl.Items[strTag] != null)
            {
                m_ListViewControl.Items[strTag].Selected = true;
                m_ListViewControl.Items[strTag].EnsureVisible();
            }
            // This requires the combo to hold at least one item, which AddInMktWatchComboBox
            // guarantees with its blank entry.
            m_ComboBoxProfiles.SelectedIndex = 0;
            return 1;
        }

        #endregion functions Definition

        #region functions Implementation

        private void m_ToolStripMenuItemSizeTofit_Click(object sender, EventArgs e)
        {
            // Column widths are fitted to the header text, not to the cell contents.
            m_ListViewControl.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Toggles the title bar. While the form has no border the list view gets a 3D border, and
        /// it loses that border when the form's sizable border returns.
        /// </summary>
        private void m_ToolStripMenuItemTitleBar_Click(object sender, EventArgs e)
        {
            if (this.FormBorderStyle == FormBorderStyle.Sizable)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                m_ListViewControl.BorderStyle = BorderStyle.Fixed3D;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                m_ListViewControl.BorderStyle = BorderStyle.None;
            }

        }

        /// <summary>
        /// After each click m_bGridAllowed holds the opposite of GridLines. True means the grid is
        /// hidden and the next click will show it.
        /// </summary>
        private void m_ToolStripMenuItemGrid_Click(object sender, EventArgs e)
        {
            // Display Grid
            if (m_stLocalMarketWatchProperties.m_bGridAllowed) // Set To False
            {
                m_ListViewControl.GridLines = true;
                m_stLocalMarketWatchProperties.m_bGridAllowed = false;
            }
            else // Set To True
            {
                m_ListViewControl.GridLines = false;
                m_stLocalMarketWatchProperties.m_bGridAllowed = true;
            }

        }

      

        /// <summary>
        /// Empties the window. It clears the caption and Tag, optionally releases all feed keys
        /// through m_BcastDeleteRequestHandler, then clears every map and sets VirtualListSize to
        /// 0. The keys are read from the maps before they are cleared, so that order must be kept.
        /// </summary>
        public void DeInitializeMarketWatch(bool f_bDeleteBCast)
        {

            this.Text = "";
            this.Tag = "";

            int nExch = 0;
            int nFT = 0;
            // Embedded controls are cleared on both paths, whatever f_bDeleteBCast is.
            m_ListViewControl.m_objArrayembeddedControls.Clear();
            if (f_bDeleteBCast)
            {
                // Each row can contribute several feed keys, and an exchange 17 / type 2 key adds
                // one extra key, so the array is sized at four slots per row. Slots left unused
                // stay null when the array is passed to m_BcastDeleteRequestHandler.
                string[] strArrRemoveKeys = new string[m_objMarketPictureHashforVirtualMode.Count * 4];
                // This array has one slot per visible item. Collection stops once it is full, and
                // a key already present is not added a second time.
                string[] strArrRemoveUnlinkedKeys = new string[m_ListViewControl.Items.Count];

                int counterRemoveKeys = 0;
                int couterRemoveUnlinked = 0;

                for (int nCounter = 0; nCounter < m_objMarketPictureHashforVirtualMode.Count; nCounter++)
                {
                    // Rows are read by position from the virtual-mode list. Each row's Name is its
                    // key into m_objFTCodeAndBroadCastKeyHash, and rows with no entry there are
                    // skipped.
                    ListViewItem objListViewItem = (ListViewItem)m_objMarketPictureHashforVirtualMode[nCounter];
                    string strKey = objListViewItem.Name;

                    if (m_objFTCodeAndBroadCastKeyHash[strKey] != null)
                    {
                        ArrayList objArrList = (ArrayList)m_objFTCodeAndBroadCastKeyHash[strKey];
                        for (int nA = 0; nA < objArrList.Count; nA++)
                        {
                            strKey = Convert.ToString(objArrList[nA]);

                            string[] arrSplitChar = { "@@" };
                            // A "type@@" prefix written by GetKeyCollection is stripped here, for
                            // example "3@@2|1|1234|ABC" becomes "2|1|1234|ABC". The prefix must
                            // parse as an integer, or Convert.ToInt32 throws.
                            if (strKey.Contains("@@"))
                            {
                                Convert.ToInt32((strKey.Split(arrSplitChar, StringSplitOptions.None))[0]);
                                strKey = (strKey.Split(arrSplitChar, StringSplitOptions.None))[1];
                            }
                            if (!strKey.StartsWith("Blank"))
                            {

                                // The number before the first ':' in the row's Tag chooses the
                                // path: 1 adds the key to the list passed to m_BcastDeleteRequestHandler, and any other
                                // value collects it once in the unlinked array.
                                if ((Convert.ToInt32(objListViewItem.Tag.ToString().Split(':')[0].ToString())) == 1)
                                {
                                    // Every linked key must start with two integer '|' fields.
                                    string[] values = strKey.Split('|');
                                    nExch = Convert.ToInt32(values[0]);
                                    nFT = Convert.ToInt32(values[1]);

                                    // For exchange 2 with type 1 the last '|' field is cut off.
                                    // For example "2|1|1234|ABC" becomes "2|1|1234", which is the
                                    // form handed to m_BcastDeleteRequestHandler.
                                    if (nExch == 2 && nFT == 1)
                                    {
                                        int pos = strKey.LastIndexOf('|');
                                        strKey = strKey.Substring(0, pos);
                                        strArrRemoveKeys[counterRemoveKeys] = strKey;

                                    }
                                    else
                                    {
                                        strArrRemoveKeys[counterRemoveKeys] = strKey;
                                        // An exchange 17 / type 2 key fills two slots: its own and
                                        // the fixed key after it. For example with the counter at
                                        // 0, slots 0 and 1 are filled and the counter ends at 2.
                                        if (nExch == 17 && nFT == 2)
                                        {
                                            counterRemoveKeys = counterRemoveKeys + 1;
                                            strArrRemoveKeys[counterRemoveKeys] = "17|1|6069|USDINRCOMP";
                                        }
                                    }
                                    counterRemoveKeys = counterRemoveKeys + 1;
                                }
                                else if (couterRemoveUnlinked < strArrRemoveUnlinkedKeys.Length && Array.IndexOf(strArrRemoveUnlinkedKeys, strKey) < 0)
                                {
                                    strArrRemoveUnlinkedKeys[couterRemoveUnlinked] = strKey;
                                    couterRemoveUnlinked = couterRemoveUnlinked + 1;
                                }
                            }
                        }
                    }
                }

                // m_BcastDeleteRequestHandler is only called when f_bDeleteBCast is true and a handler is attached. The
                // local maps are cleared below in either case.
                if (m_BcastDeleteRequestHandler != null)
                {
                    // The array goes out with its unused trailing slots still null.
                    m_BcastDeleteRequestHandler(strArrRemoveKeys, 1);
                }
            }

            m_objMarketPictureHash.Clear();
            m_objMarketPictureHashforOwnerDraw.Clear();
            m_objMarketPictureHashforVirtualMode.Clear();
            m_objFTCodeAndBroadCastKeyHash.Clear();
            m_objKeyAndContractType.Clear();
            m_objFTCodeAnd2MHash.Clear();
            m_objFTCodeAnd1MHash.Clear();
            m_objFTCodeAndSeries.Clear();
            // With VirtualListSize at 0 the virtual list view asks for no rows, so it never
            // indexes the list that was just cleared.
            m_ListViewControl.VirtualListSize = 0;
        }

        public void GetKeyCollection(ArrayList f_objArrayKeyCollection)
        {
            for (int nCounter = 0; nCounter < m_objMarketPictureHashforVirtualMode.Count; nCounter++)
            {
                // The row name is trimmed before it is used as a lookup key.
                String strKey = ((ListViewItem)m_objMarketPictureHashforVirtualMode[nCounter]).Name.ToString().Trim();

                if (m_objFTCodeAndBroadCastKeyHash[strKey] != null)
                {
                    ArrayList objArrList = (ArrayList)m_objFTCodeAndBroadCastKeyHash[strKey];

                    for (int nA = 0; nA < objArrList.Count; nA++)
                    {
                        if (m_objKeyAndContractType[objArrList[nA]] != null)
                        {
                            string strContractType = Convert.ToString(m_objKeyAndContractType[objArrList[nA]]);
                            f_objArrayKeyCollection.Add(strContractType + "@@" + objArrList[nA]);
                        }
                        else
                        {
                            f_objArrayKeyCollection.Add(objArrList[nA]);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// This removes the focused row, drops its map entries and releases its feed keys through
        /// m_BcastDeleteRequestHandler. Nothing happens when no row has focus.
        /// </summary>
        public void ProcessItemDeleteOperation()
        {
            if (m_ListViewControl.FocusedItem != null)
            {

                int nExch = 0;
                int nFT = 0;

                ListViewItem objFocusedItem = m_ListViewControl.FocusedItem;

                // The row leaves the list view before its map entries are removed. objFocusedItem
                // stays referenced so its Name can still be read below.
                m_ListViewControl.RemoveItemsFromArbitrageWatch(objFocusedItem.Index);

                string[] objArrFreeKeys;
                string strKeyInfo = objFocusedItem.Name.ToString().Trim();

                ArrayList objArrayBcastKeyInfos = new ArrayList();
                ArrayList objArr2BcastKeyInfos = new ArrayList();

                // Slot 1 stays null. m_BcastDeleteRequestHandler receives this array, null slot included, when the row had
                // an exchange 17 / type 2 key.
                string[] stringtempGetKey = new string[2];
                stringtempGetKey[0] = "17|1|6069|USDINRCOMP";

                if (m_objFTCodeAndBroadCastKeyHash[strKeyInfo] != null)
                {
                    ArrayList objArrList = (ArrayList)m_objFTCodeAndBroadCastKeyHash[strKeyInfo];

                    {
                        // objFreeKeys has one slot per linked key, at the same index as in
                        // objArrList.
                        objArrFreeKeys = new string[objArrList.Count];

                        // The owner-draw map is keyed by row name, so this entry is removed before
                        // strKeyInfo is reused for feed keys.
                        m_objMarketPictureHashforOwnerDraw.Remove(strKeyInfo);
                        string[] values = new string[objArrList.Count];
                        for (int nA = 0; nA < objArrList.Count; nA++)
                        {
                            strKeyInfo = Convert.ToString(objArrList[nA]);

                            string[] arrSplitChar = { "@@" };
                            if (strKeyInfo.Contains("@@"))
                            {
                                Convert.ToInt32((strKeyInfo.Split(arrSplitChar, StringSplitOptions.None))[0]);
                                strKeyInfo = (strKeyInfo.Split(arrSplitChar, StringSplitOptions.None))[1];
                            }

                            // This first pass only notes whether any key is exchange 17 / type 2.
                            // After the loop, strKeyInfo holds the last key; the removals below
                            // use the row name.
                            objArr2BcastKeyInfos.Add(strKeyInfo);
                            values = Convert.ToString(objArr2BcastKeyInfos[nA]).Split('|');
                            // nExch and nFT change only when a 17 / 2 key is found. Otherwise they
                            // stay 0 and the extra release below is skipped.
                            if ((Convert.ToInt32(values[0]) == 17) && (Convert.ToInt32(values[1]) == 2))
                            {
                                nExch = Convert.ToInt32(values[0]);
                                nFT = Convert.ToInt32(values[1]);
                            }
                        }

                        // For these configurations the per-row maps are keyed by the row name as a
                        // string. Configurations matched by neither branch leave these three maps
                        // untouched.
                        if (m_strSelectedConfiguration == "MCX FAO/MCX FAO" || m_strSelectedConfiguration == "MCX FAO/NCDEX FAO" || m_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO" || m_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
                        {
                            m_objFTCodeAnd1MHash.Remove(objFocusedItem.Name.ToString().Trim());
                            m_objFTCodeAnd2MHash.Remove(objFocusedItem.Name.ToString().Trim());
                            m_objFTCodeAndSeries.Remove(objFocusedItem.Name.ToString().Trim());
                        }
                        else if (m_strSelectedConfiguration == "NSE/BSE" || m_strSelectedConfiguration == "BSE/NSE" || m_strSelectedConfiguration == "NSE/NSE FAO" || m_strSelectedConfiguration == "BSE/NSE FAO" || m_strSelectedConfiguration == "NSE FAO/NSE" || m_strSelectedConfiguration == "NSE FAO/BSE" || m_strSelectedConfiguration == "NSE FAO/NSE FAO")
                        {
                            // In these configurations the per-row maps are keyed by the int FT code
                            // that names the row.
                            m_objFTCodeAnd1MHash.Remove(Convert.ToInt32(objFocusedItem.Name.ToString().Trim()));
                            m_objFTCodeAnd2MHash.Remove(Convert.ToInt32(objFocusedItem.Name.ToString().Trim()));
                            m_objFTCodeAndSeries.Remove(Convert.ToInt32(objFocusedItem.Name.ToString().Trim()));
                        }

                        // The second pass works out the key to free for each linked key.
                        // objArrayBcastKeyInfos starts empty and gains one entry per pass, so
                        // index nA matches objArrList.
                        for (int nA = 0; nA < objArrList.Count; nA++)
                        {
                            strKeyInfo = Convert.ToString(objArrList[nA]);

                            string[] arrSplitChar = { "@@" };
                            if (strKeyInfo.Contains("@@"))
                            {
                                Convert.ToInt32((strKeyInfo.Split(arrSplitChar, StringSplitOptions.None))[0]);
                                strKeyInfo = (strKeyInfo.Split(arrSplitChar, StringSplitOptions.None))[1];
                            }


                            objArrayBcastKeyInfos.Add(strKeyInfo);
                            string[] values1 = Convert.ToString(objArrayBcastKeyInfos[nA]).Split('|');
                            int consValues1 = Convert.ToInt32(values1[0]);
                            int consValues2 = Convert.ToInt32(values1[1]);
                            if (consValues1 == 2 && consValues2 == 1)
                            {
                                // The cut is taken from the key after any "type@@" prefix has
                                // been stripped, as in the first loop.
                                int pos = strKeyInfo.LastIndexOf('|');
                                String tempKey = strKeyInfo.Substring(0, pos);
                                // For example "2|1|1234|ABC" is stored as "2|1|1234", and the map
                                // removals below use that shortened key.
                                objArrFreeKeys[nA] = tempKey;
                            }
                            else
                            {
                                objArrFreeKeys[nA] = Convert.ToString(objArrayBcastKeyInfos[nA]);
                            }

                            // Each freed key is removed from the price, contract-type and
                            // difference maps.
                            m_objMarketPictureHash.Remove(objArrFreeKeys[nA]);
                            m_objKeyAndContractType.Remove(objArrFreeKeys[nA]);
                            m_objMarketDifferentPictureHash.Remove(objArrFreeKeys[nA]);
                            m_objMarketPictureHash.Remove(stringtempGetKey);
                            m_objMarketDifferentPictureHash.Remove(stringtempGetKey);
                        }

                        // Rows whose name starts with "Blank" still have their map entries
                        // removed, but their feeds are never released through m_BcastDeleteRequestHandler.
                        if (!(objFocusedItem.Name.StartsWith("Blank")))
                        {
                            // When the row had an exchange 17 / type 2 key, the fixed key is
                            // released first, then all the row's own keys.
                            // m_BcastDeleteRequestHandler is called here with no null check, so it
                            // must be attached before a non-Blank row is deleted.
                            if (nExch == 17 && nFT == 2)
                            {
                                m_BcastDeleteRequestHandler(stringtempGetKey, 1);
                            }
                            m_BcastDeleteRequestHandler(objArrFreeKeys, 1);
                        }
                        // Marking the portfolio changed makes FormClosing offer a save and enables
                        // the save menu.
                        m_bPortfolioChanged = true;
                        m_ToolstripMenuSavePortfolio.Enabled = true;
                        // strKeyInfo now holds the last feed key, so the entry is removed by
                        // the row name.
                        m_objFTCodeAndBroadCastKeyHash.Remove(objFocusedItem.Name.ToString().Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Delete removes the focused row. Ctrl with plus or minus, on the keypad or the main keys,
        /// is marked handled, so the key press is not passed on to the list view's default
        /// handling.
        /// </summary>
        private void m_ListViewControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                ProcessItemDeleteOperation();
            }
            else if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
            {
                e.Handled = true;
            }
            else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
            {
                e.Handled = true;
            }
        }



        /// <summary>
        /// Returns the smallest list view index among the named items, for example 2 for items at
        /// indexes 4, 2 and 7. An empty list returns 9999. Each key must name an existing item,
        /// because Items[key] is null otherwise.
        /// </summary>
        private int getMinimumIndexFromVisibleItemKeys(ArrayList f_objArrayList)
        {
            int minVal = 9999;
            foreach (Object objT in f_objArrayList)
            {
                if (minVal > m_ListViewControl.Items[objT.ToString()].Index)
                {
                    minVal = m_ListViewControl.Items[objT.ToString()].Index;
                }
            }
            return minVal;
        }

        /// <summary>
        /// Returns the largest index among the named items. An empty list returns 0, the same as a
        /// single item at index 0.
        /// </summary>
        private int getMaximumIndexFromVisibleItemKeys(ArrayList f_objArrayList)
        {
            int maxVal = 0;
            foreach (Object objT in f_objArrayList)
            {
                if (maxVal < m_ListViewControl.Items[objT.ToString()].Index)
                {
                    maxVal = m_ListViewControl.Items[objT.ToString()].Index;
                }
            }
            return maxVal;
        }

        #endregion functions Implementation

        #region Procedures

        /// <summary>
        /// Closing is never cancelled here. An empty list suppresses the save prompt. Answering No
        /// clears the flag. Answering Yes calls SavePortfolio, and a -1 result is only logged
        /// before closing goes on. The window is then emptied and the z-order and unlink handlers
        /// are told.
        /// </summary>
        public void CfrmArbitrageWatch_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (m_ListViewControl.Items.Count == 0)
            {
                m_bPortfolioChanged = false;
            }

            if (m_bPortfolioChanged)
            {
                DialogResult dlr = CTopMostMessageBox.Show("Portfolio Profile Changed. Do You Want To Save Changes?", "PortFolio", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlr == DialogResult.Yes)
                {
                    // A -1 result is treated as failure. The flag is left set on this path.
                    if (-1 == SavePortfolio())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "CfrmArbitrageWatch_FormClosing()", "SavePortFolio() Failed .", 3);
                    }
                }
                else
                    m_bPortfolioChanged = false;
            }

            // Feeds are released before m_MDIChildrenZOrderChangeHandler and m_eventUnlinked are called, so those handlers see an already
            // emptied window.
            DeInitializeMarketWatch(true);

            // Both notifications are optional and null-checked. The z-order handler runs before
            // the unlink handler.
            if (m_MDIChildrenZOrderChangeHandler != null)
            {
                m_MDIChildrenZOrderChangeHandler(this);
            }
            if (m_eventUnlinked != null)
            {
                m_eventUnlinked(this);
            }
        }

        /// <summary>
        /// Builds the current column selection and raises the configuration event with the watch
        /// attributes, configuration name, this window and watch type. Auto-fit is then switched
        /// off and its menu item unchecked, even when no handler is attached.
        /// </summary>
        private void m_ToolStripMenuItemSelectFields_Click(object sender, EventArgs e)
        {
            CColumnInfo objformArbitrageWatchcolInfo = FillSelectFields();
            if (m_eventArbitrageWatchConfiguration != null)
            {
                m_eventArbitrageWatchConfiguration(m_objMarketWatchAttribute, m_strSelectedConfiguration, objformArbitrageWatchcolInfo, this, m_nArbitrageWatchType);
            }
            m_bAutoFitChanged = false;
            m_ToolStripMenuItemSizeTofit.Checked = false;
        }
        #endregion Procedures
        #endregion functions
    }
}
