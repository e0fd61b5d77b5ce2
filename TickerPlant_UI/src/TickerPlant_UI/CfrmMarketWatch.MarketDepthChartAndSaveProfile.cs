/*
 * Drives the market-watch right-click and menu actions: opening market depth, opening a chart,
 * showing visual settings, reporting window close, and saving the column layout as a profile. The
 * depth and chart actions read the single selected list row, whose Name is a '|'-separated key and
 * whose Tag holds a buy/sell code with an optional ':'-separated instrument id. They then raise a
 * delegate, either with that key or with an empty name when no usable row is selected. Saving a
 * profile may first ask for a name through a modal dialog. It then collects column ids, widths,
 * captions and formulas in display order and passes them to WriteToXML, which rebuilds the ".pf"
 * file from scratch.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Forms = System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;

namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : Form, IGeneralUIWindow
    {
        //Depth Button has been clicked
        private void m_ToolStripMenuItemMarketDepth_Click(object sender, EventArgs e)
        {
            // Every path below calls m_delCallMarketDepth exactly once. An empty item name tells the handler that no
            // usable row is selected; nInstrumentId stays 0 unless the row tag carries one.
            if (m_delCallMarketDepth != null)
            {
                int nInstrumentId = 0;
                // When more than one row is selected, neither branch matches and
                // m_delCallMarketDepth is not raised at all.
                if (m_ListViewControl.SelectedIndices.Count == 0)
                {
                    string marketWatchItemName = "";
                    m_delCallMarketDepth(this, marketWatchItemName, nInstrumentId);
                }
                else if (m_ListViewControl.SelectedIndices.Count == 1)
                {
                    // The row Name is the key used by the depth handler; field 2 of its '|'-split
                    // parts is read as the token number further down.
                    string marketWatchItemName = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;

                    //IMPORTANT NOTE : For some reasons, GetSelectedIndices() is returing 1 even when no row is selected. Does not make sense
                    //To avoid, this problem, we have ignored all the Blank Name Empty Rows
                    if (marketWatchItemName.StartsWith("Blank"))
                    {
                        marketWatchItemName = "";
                        m_delCallMarketDepth(this, marketWatchItemName, nInstrumentId);
                        return;
                    }

                    int nBuySell;
                    // A Tag such as "1:512" splits into buy/sell code 1 and instrument id 512. A
                    // Tag with no ':' is taken whole as the buy/sell code, and the instrument id
                    // stays 0.
                    if (m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Contains(':'.ToString()))
                    {
                        nInstrumentId = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[1].ToString());
                        nBuySell = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[0].ToString());
                    }
                    else
                    {
                        nBuySell = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag);
                    }
                    // The instrument id is parsed before this check, so a sell row still passes
                    // its id along with the empty name.
                    if (nBuySell == CConstants.SELL)
                    {
                        marketWatchItemName = "";
                        m_delCallMarketDepth(this, marketWatchItemName, nInstrumentId);
                        return;
                    }
                    // Field 2 of the key must parse as an integer; a key with fewer than three '|'
                    // parts throws here. Tokens listed in CCommonFunctions.m_objMBSymbolsHashTable
                    // get an empty name instead of a depth request.
                    int nTokenNo = Convert.ToInt32(marketWatchItemName.Split('|')[2]);
                    if (CCommonFunctions.m_objMBSymbolsHashTable.Contains(nTokenNo))
                    {
                        marketWatchItemName = "";
                        m_delCallMarketDepth(this, marketWatchItemName, nInstrumentId);
                        return;
                    }
                    m_delCallMarketDepth(this, marketWatchItemName, nInstrumentId);
                }
            }
        }

        /// <summary>
        /// Same selection rules as the depth menu handler, raised through m_delCallMarketDepthFromMDI instead of m_delCallMarketDepth, with no
        /// instrument id. It always returns SUCCESS, including when m_delCallMarketDepthFromMDI has no subscribers.
        /// </summary>
        public short ShowMarketDepth()
        {
            string l_strMarketWatchItemName = "";
            if (m_delCallMarketDepthFromMDI != null)
            {
                if (m_ListViewControl.SelectedIndices.Count == 0)
                {
                    l_strMarketWatchItemName = "";
                    m_delCallMarketDepthFromMDI(this, l_strMarketWatchItemName);
                }
                else if (m_ListViewControl.SelectedIndices.Count == 1)
                {
                    l_strMarketWatchItemName = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;

                    //IMPORTANT NOTE : For some reasons, GetSelectedIndices() is returing 1 even when no row is selected. Does not make sense
                    //To avoid, this problem, we have ignored all the Blank Name Empty Rows
                    if (l_strMarketWatchItemName.StartsWith("Blank"))
                    {
                        l_strMarketWatchItemName = "";
                        m_delCallMarketDepthFromMDI(this, l_strMarketWatchItemName);
                        return CConstants.SUCCESS;
                    }

                    int l_nBuySell;
                    string l_strTag = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString();
                    // Taking element 0 of the ':' split covers both tag forms, because a tag with
                    // no ':' yields itself as the only element.
                    l_nBuySell = Convert.ToInt32(l_strTag.Split(':')[0]);

                    // Only BUY rows go on to the token check. Any other code, not just SELL, sends
                    // an empty name.
                    if (l_nBuySell == CConstants.BUY)
                        l_strMarketWatchItemName = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                    else
                    {
                        l_strMarketWatchItemName = "";
                        m_delCallMarketDepthFromMDI(this,l_strMarketWatchItemName);
                        return CConstants.SUCCESS;
                    }


                    int nTokenNo = Convert.ToInt32(l_strMarketWatchItemName.Split('|')[2]);
                    if (CCommonFunctions.m_objMBSymbolsHashTable.Contains(nTokenNo))
                    {
                        l_strMarketWatchItemName = "";
                        m_delCallMarketDepthFromMDI(this, l_strMarketWatchItemName);
                        return CConstants.SUCCESS;
                    }
                    m_delCallMarketDepthFromMDI(this, l_strMarketWatchItemName);
                }
            }
            return CConstants.SUCCESS;
        }


        /// <summary>
        /// Raises m_delCallSelectChart with the chart key. An empty name means nothing is charted. A real row is sent
        /// as a "CompactChart", while every empty case is sent as a "NormalChart".
        /// </summary>
        public short ShowChart()
        {
            // The chart delegate receives the row key, instrument id, message type, an "exchange
            // symbol" caption and a chart style. Every case without a chartable row sends the
            // empty key with id 0, type 0 and an empty caption.
            string l_strMarketWatchItemName;
            string l_strSelectedTokenNo = "";
            int nMsgType = 0;
            string l_bExchangeAndSymbol = "";
            int l_nInstrumentId = 0;

            if (m_delCallSelectChart != null)
            {
                if (m_ListViewControl.SelectedIndices.Count == 0)
                {
                    l_strMarketWatchItemName = "";
                    l_strSelectedTokenNo = "";
                    m_delCallSelectChart(l_strMarketWatchItemName, l_nInstrumentId, nMsgType, l_bExchangeAndSymbol, "NormalChart");
                }
                else if (m_ListViewControl.SelectedIndices.Count == 1)
                {
                    l_strMarketWatchItemName = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;

                    //IMPORTANT NOTE : For some reasons, GetSelectedIndices() is returing 1 even when no row is selected. Does not make sense
                    //To avoid, this problem, we have ignored all the Blank Name Empty Rows
                    if (l_strMarketWatchItemName.StartsWith("Blank"))
                    {
                        l_strMarketWatchItemName = "";
                        l_strSelectedTokenNo = "";
                        m_delCallSelectChart(l_strMarketWatchItemName, l_nInstrumentId, nMsgType, l_bExchangeAndSymbol, "NormalChart");
                        return CConstants.SUCCESS;
                    }

                    if (m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Contains(':'.ToString()))
                    {
                        l_nInstrumentId = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[1].ToString());
                    }

                    // Unlike the depth handlers, the chart path reads field 0 of the key as the
                    // token and field 1 as the message type. Field 3 is read below, so a real
                    // row's key needs at least four '|' parts.
                    string[] l_strValues = l_strMarketWatchItemName.Split('|');
                    Int32 l_nTokenNo = Convert.ToInt32(l_strValues[0]);
                    Int32 l_nMsgType = Convert.ToInt32(l_strValues[1]);
                    string l_strSegment;
                    string l_strExchangeAbbrv;
                    //Admin message tokens have no chart
                    if (l_nTokenNo == 10000 || l_nTokenNo == 10001)
                    {
                        m_delCallSelectChart("", l_nInstrumentId, nMsgType, l_bExchangeAndSymbol, "NormalChart");
                        return CConstants.SUCCESS;
                    }
                    else
                    {
                        // Token 17 or 47 paired with these message types selects a fixed
                        // abbreviation. All other rows take it from the segment id of their
                        // CMarketWatchDataInfo entry.
                        if ((l_nTokenNo == 17 && l_nMsgType == 5) || (l_nTokenNo == 47 && l_nMsgType == 5))
                        {
                            l_strExchangeAbbrv = "MoneyMkt";
                        }
                        else if (l_nTokenNo == 47 && l_nMsgType == 4)
                        {
                            l_strExchangeAbbrv = "FOREX";
                        }
                        else if (l_nTokenNo == 47 && l_nMsgType == 8)
                        {
                            l_strExchangeAbbrv = "CMDTY";
                        }
                        else
                        {
                            // The selected row's key must exist in m_objMarketPictureHash. The
                            // cast of a missing entry is null, and the member access then throws.
                            l_strExchangeAbbrv = CCommonFunctions.GetStringForSegment(((CMarketWatchDataInfo)m_objMarketPictureHash[l_strMarketWatchItemName]).m_objLorvaDexMsgHeader.m_nSegmentId);
                        }

                        // The symbol bytes are turned into text with trailing null characters
                        // removed; this text, not a number, is what l_strSelectedTokenNo holds
                        // from here on.
                        l_strSelectedTokenNo = CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[l_strMarketWatchItemName]).m_btSymbolInfo);
                        l_strSegment = CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[l_strMarketWatchItemName]).m_btInstrumentIndicator);
                        string strSettNo = CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[l_strMarketWatchItemName]).m_btSettlementIndicator);

                        // Because the last test requires "LME", only LME rows are affected. Their
                        // symbol must start with "LME" and field 3 must not start with "I:".
                        // Replace then swaps every "LME" for a space and trims, so "LMECU" becomes
                        // "CU".
                        if (l_strExchangeAbbrv != "SGX" && l_strExchangeAbbrv != "BFX" && l_strExchangeAbbrv != "GBOT" && l_strSelectedTokenNo.StartsWith(l_strExchangeAbbrv) && !l_strValues[3].StartsWith("I:") && l_strExchangeAbbrv == "LME")
                        {
                            l_strSelectedTokenNo = l_strSelectedTokenNo.Replace(l_strExchangeAbbrv, " ").Trim();
                        }
                        nMsgType = ((CMarketWatchDataInfo)m_objMarketPictureHash[l_strMarketWatchItemName]).m_nMsgType;
                        // The caption joins abbreviation and symbol with a space, e.g. token 47,
                        // type 4, symbol "USDINR" gives "FOREX USDINR". BFX and GBOT rows add the
                        // prefix only for message type 1. FBIL symbols that already start with
                        // "FBIL" are left as they are.
                        if (l_strExchangeAbbrv == "BFX" || l_strExchangeAbbrv == "GBOT")
                        {
                            if (nMsgType == 1 ||nMsgType == 1)
                            {
                                l_bExchangeAndSymbol = l_strExchangeAbbrv + " " + l_strSelectedTokenNo;
                            }
                            else
                            {
                                l_bExchangeAndSymbol = l_strSelectedTokenNo;
                            }
                        }
                        else if (l_strExchangeAbbrv == "FBIL")
                        {
                            if (l_strSelectedTokenNo.StartsWith("FBIL"))
                            {
                                l_bExchangeAndSymbol = l_strSelectedTokenNo;
                            }
                            else
                            {
                                l_bExchangeAndSymbol = l_strExchangeAbbrv + " " + l_strSelectedTokenNo;

                            }
                        }
                        else
                        {
                            l_bExchangeAndSymbol = l_strExchangeAbbrv + " " + l_strSelectedTokenNo;
                        }
                        nMsgType = ((CMarketWatchDataInfo)m_objMarketPictureHash[l_strMarketWatchItemName]).m_nMsgType;
                        m_delCallSelectChart(l_strMarketWatchItemName, l_nInstrumentId, nMsgType, l_bExchangeAndSymbol, "CompactChart");

                    }
                }
            }
            return CConstants.SUCCESS;
        }

        //Create a WorkSpace with the Current Visual Settings - Window Closed
        private void CfrmMarketWatch_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Close the Market Watch Window
            if (m_delProcessMenutItemWindow != null)
            {
                // The window-menu delegate is told the window is gone (false) before the workspace
                // save runs. Each delegate is raised only if it has subscribers.
                m_delProcessMenutItemWindow(false);
            }

            //Save the Work Space
            if (m_delProcessMenuItemSaveWorkSpace != null)
            {
                m_delProcessMenuItemSaveWorkSpace(this);
            }
        }

        //Display Visual Settings when Right Click Option item has been selected
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            if (m_delMarketWatchVisualSettingsProcess != null)
            {
                m_delMarketWatchVisualSettingsProcess(this);
            }
        }


        //Save Column Profile ID
        private short SaveColumnProfile()
        {
            // This list is filled only when no profile name is set yet. As a result, the overwrite
            // prompt further down can appear only on that path.
            ArrayList l_arrProfileList = new ArrayList();
            if (ColumnProfile == "")
            {
                if (System.IO.Directory.Exists(m_strColumnProfileFolderPath))
                {
                    foreach (string l_strCurrentFileName in System.IO.Directory.GetFiles(m_strColumnProfileFolderPath))
                    {
                        string[] l_nArrayFilePath = null;
                        string l_strToken = "";
                        // Each existing profile name is the file name up to its first '.', so
                        // "Equity.pf" gives "Equity". A file whose name starts with '.' yields an
                        // empty token and is skipped.
                        string[] l_nArrayFileName = l_strCurrentFileName.Split('\\');
                        string l_strFileName = l_nArrayFileName[l_nArrayFileName.Length - 1];
                        l_nArrayFilePath = l_strFileName.Split('.');
                        l_strToken = l_nArrayFilePath[0];
                        if (l_strToken != "")
                        {
                            l_arrProfileList.Add(l_strToken);
                        }
                    }
                }
                // The dialog receives the existing names and reports the chosen name through
                // m_eventSaveProfileName, which stores it in m_strProfileName. After the modal
                // ShowDialog returns, m_bProfileSaved is read before Dispose. If it is false,
                // nothing is written.
                m_objFrmProfileDetails = new CFrmProfileDetails(l_arrProfileList, ColumnProfile);

                m_objFrmProfileDetails.m_eventSaveProfileName += new CFrmProfileDetails.m_objSaveProfileName(m_objFrmProfileDetails_m_eventSaveProfileName);
                //Close Event
                m_objFrmProfileDetails.FormClosed += new FormClosedEventHandler(m_objFrmProfileDetails_FormClosed);
                m_objFrmProfileDetails.TopMost = true;
                m_objFrmProfileDetails.ShowDialog();
                bool l_bProfileSaved = m_objFrmProfileDetails.m_bProfileSaved;
                m_objFrmProfileDetails.Dispose();
                if (l_bProfileSaved == false)
                {
                    return CConstants.SUCCESS;
                }
                ColumnProfile = m_strProfileName;
            }
            DialogResult l_nDialogResult;
            int[,] l_nArrSelectedColumnList;
            int l_nIndex;
            int l_nColumnArrayIndex;
            int l_nColumnVisibilityIndex;
            //Used to store the Column Name and Column Formula
            string[,] l_ArrColumnNameDisplayStatusArray;
            int l_nDisplayStatusArrayRowIndex;
            int l_nDisplayInfoArrIndex;

            XmlWriter l_objWriter;
            XmlNodeList l_objXmlNodeList;
            int i;
            XmlNode l_objNode;
            XmlNode l_objParentNode;

            // The path is built from ColumnProfile after any dialog has run, so it uses the newly
            // chosen name.
            string l_strPath = m_strColumnProfileFolderPath + "\\" + ColumnProfile + ".pf";

            if (!System.IO.Directory.Exists(m_strColumnProfileFolderPath))
            {
                System.IO.Directory.CreateDirectory(m_strColumnProfileFolderPath);
            }
   
            foreach (string l_strProfile in l_arrProfileList)
            {
                // Names are compared case-insensitively, so "equity" matches an existing
                // "Equity.pf". Answering No returns SUCCESS without writing anything.
                if (string.Equals(ColumnProfile, l_strProfile, StringComparison.OrdinalIgnoreCase))
                {
                    l_nDialogResult = CTopMostMessageBox.Show("Do You Want to Overwrite Column Profile?", "Column Profile", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (l_nDialogResult != DialogResult.No)
                    {
                        break;
                    }
                    return CConstants.SUCCESS;
                }
            }
            // Both arrays have two rows with one slot per list column. In
            // l_nArrSelectedColumnList, row 0 holds column ids and row 1 holds widths. In the
            // string array, row 0 holds captions and row 1 holds formulas.
            l_nArrSelectedColumnList = new int[2, m_ListViewControl.Columns.Count];
            l_nColumnArrayIndex = 0;
            l_nIndex = 1;
            l_nColumnVisibilityIndex = 0;

            l_ArrColumnNameDisplayStatusArray = new string[2, m_ListViewControl.Columns.Count];
            l_nDisplayStatusArrayRowIndex = 0;
            l_nDisplayInfoArrIndex = 1;
            // The outer loop walks display positions 0..Count-1 and finds the column shown at each
            // one, so the profile records the order the user sees rather than the collection
            // order.
            for (int l_nCurrentColIndex = 0; l_nCurrentColIndex < m_ListViewControl.Columns.Count; l_nCurrentColIndex++)
            {
                int l_nColCnt = 0;
                foreach (ColumnHeader l_objTemp in m_ListViewControl.Columns)
                {
                    if (l_objTemp.DisplayIndex == l_nCurrentColIndex)
                    {
                        // The column Name must parse as an integer id. Ids 142 to 146 are stored
                        // under fixed separator captions instead of their header text.
                        l_nColCnt = Convert.ToInt32(l_objTemp.Name);
                        if (l_nColCnt == 142)
                        {
                            l_ArrColumnNameDisplayStatusArray[l_nDisplayStatusArrayRowIndex, l_nColumnVisibilityIndex] = "SeparatorCol1";
                        }
                        else if (l_nColCnt == 143)
                        {
                            l_ArrColumnNameDisplayStatusArray[l_nDisplayStatusArrayRowIndex, l_nColumnVisibilityIndex] = "SeparatorCol2";
                        }
                        else if (l_nColCnt == 144)
                        {
                            l_ArrColumnNameDisplayStatusArray[l_nDisplayStatusArrayRowIndex, l_nColumnVisibilityIndex] = "SeparatorCol3";
                        }
                        else if (l_nColCnt == 145)
                        {
                            l_ArrColumnNameDisplayStatusArray[l_nDisplayStatusArrayRowIndex, l_nColumnVisibilityIndex] = "SeparatorCol4";
                        }
                        else if (l_nColCnt == 146)
                        {
                            l_ArrColumnNameDisplayStatusArray[l_nDisplayStatusArrayRowIndex, l_nColumnVisibilityIndex] = "SeparatorCol5";
                        }
                        else
                        {
                            l_ArrColumnNameDisplayStatusArray[l_nDisplayStatusArrayRowIndex, l_nColumnVisibilityIndex] = l_objTemp.Text;
                        }

                        // The formula is the part of the column Tag before the first ':'. The
                        // caption, formula and width go into the current slot before the id is
                        // checked.
                        l_ArrColumnNameDisplayStatusArray[l_nDisplayInfoArrIndex, l_nColumnVisibilityIndex] = l_objTemp.Tag.ToString().Split(':')[0];
                        l_nArrSelectedColumnList[l_nIndex, l_nColumnVisibilityIndex] = l_objTemp.Width;
                        break;
                    }
                }

                //Only known column ids are stored, others are skipped
                switch (l_nColCnt)
                {
                    case 100: case 101: case 102: case 103: case 104: case 105: case 106: case 107:
                    case 108: case 109: case 110: case 111: case 112: case 113: case 114: case 115:
                    case 116: case 117: case 118: case 119: case 120: case 121: case 122:
                    case 125: case 126: case 127:
                    case 130: case 131: case 132: case 133: case 134: case 135: case 136: case 137:
                    case 138: case 139: case 140: case 141: case 142: case 143: case 144: case 145:
                    case 146: case 147: case 148: case 149: case 150: case 151: case 152: case 153:
                    case 154: case 155: case 156: case 157: case 158: case 159: case 160: case 161:
                    case 162: case 163: case 164: case 165: case 166: case 167: case 168: case 169:
                    case 170: case 171: case 172: case 173: case 174: case 175: case 176: case 177:
                    case 178: case 179: case 180: case 181: case 182: case 183: case 184: case 185:
                    case 186: case 187: case 188: case 189: case 190: case 191: case 192: case 193:
                    case 194: case 195: case 196: case 197: case 198: case 199: case 200: case 201:
                    case 202: case 203: case 204: case 205: case 206: case 207: case 208: case 209:
                    case 210: case 211: case 212: case 213: case 214: case 215: case 216: case 217:
                    case 218: case 219: case 220: case 221: case 222: case 223: case 224: case 225:
                    case 226: case 227: case 228: case 229: case 230: case 231: case 232: case 233:
                    case 234: case 235: case 236: case 237: case 238: case 239: case 240: case 241:
                    case 242: case 243: case 244: case 245: case 246: case 247: case 248: case 249:
                    case 250: case 251: case 252: case 253: case 254: case 255: case 256: case 257:
                    case 258: case 259: case 260: case 261: case 262: case 263: case 264: case 265:
                    case 266: case 267: case 268: case 269: case 270: case 271: case 272: case 273:
                    case 274: case 275: case 276: case 277: case 278: case 279: case 280: case 281:
                    case 282: case 283: case 284: case 285: case 286:
                    case 288: case 289: case 290: case 291: case 292: case 293: case 294: case 295:
                    case 302: case 303: case 304: case 305: case 306:
                        l_nArrSelectedColumnList[l_nColumnArrayIndex, l_nColumnVisibilityIndex] = l_nColCnt;
                        l_nColumnVisibilityIndex++; break;
                }
            }
            // A new file first gets a root element named after m_strUserID. WriteToXML then
            // deletes and rewrites the same path, so this root does not survive a successful
            // write.
            if (!System.IO.File.Exists(l_strPath))
            {
                l_objWriter = new XmlTextWriter(l_strPath, null);
                l_objWriter.WriteStartDocument();
                //Name of the Root Node
                l_objWriter.WriteStartElement(m_strUserID);
                //End Node
                l_objWriter.WriteEndElement();
                //End Document
                l_objWriter.WriteEndDocument();
                l_objWriter.Close();

                m_objXMLDocReadFormFile.LoadXml(File.ReadAllText(l_strPath));
                if (-1 == WriteToXML(l_nArrSelectedColumnList, l_ArrColumnNameDisplayStatusArray))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "SaveColumnProfile()", "Error while Writing in Column Profile XML file .", CConstants.LOG_ERROR);
                    return CConstants.ERROR;
                }
                return CConstants.SUCCESS;
            }
            else
            {

                m_objXMLDocReadFormFile.LoadXml(File.ReadAllText(l_strPath));
                // Children of the top-level nodes whose element name equals ColumnProfile are
                // removed, and the file is saved before the rewrite.
                if (m_objXMLDocReadFormFile.HasChildNodes)
                {
                    l_objXmlNodeList = m_objXMLDocReadFormFile.ChildNodes;

                    foreach (XmlNode _objXmlNode in l_objXmlNodeList)
                    {
                        for (i = 0; i < _objXmlNode.ChildNodes.Count; i++)
                        {
                            if (_objXmlNode.ChildNodes.Item(i).Name == ColumnProfile)
                            {
                                l_objNode = _objXmlNode.ChildNodes.Item(i);
                                l_objParentNode = l_objNode.ParentNode;
                                l_objParentNode.RemoveChild(l_objNode);
                            }
                        }
                    }
                    m_objXMLDocReadFormFile.Save(l_strPath);
                }

                // This branch runs only if the name is still empty here. It marks the column
                // settings as changed and returns without writing columns.
                if (ColumnProfile == "")
                {
                    l_arrProfileList.Clear();
                    m_objMarketWatchAttribute.ColumnSettingsChanged = true;
                    return CConstants.SUCCESS;
                }
                if (-1 == WriteToXML(l_nArrSelectedColumnList, l_ArrColumnNameDisplayStatusArray))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "SaveColumnProfile()", "Error while Writing in Column Profile XML file .", CConstants.LOG_ERROR);
                    return CConstants.ERROR;
                }
                // After a successful rewrite the layout matches the file, so ColumnSettingsChanged
                // is cleared.
                m_objMarketWatchAttribute.ColumnSettingsChanged = false;
                return CConstants.SUCCESS;
            }            
        }

        //ColumnProfile Details Closed Event Handling
        void m_objFrmProfileDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs when the profile dialog closes and calls Close on that same dialog.
            m_objFrmProfileDetails.Close();
        }

        //Event Handling to get the Column Details - Create Column Profile
        void m_objFrmProfileDetails_m_eventSaveProfileName(string f_strProfileName)
        {
            // Stores the name chosen in the profile dialog. SaveColumnProfile copies it into
            // ColumnProfile only when the dialog reports a save.
            m_strProfileName = f_strProfileName;
        }

        /// <summary>
        /// Rewrites the profile file for ColumnProfile: it deletes any existing file, writes an
        /// empty root element named after the profile, reloads it, and appends one ColumnInfo
        /// element per processed slot. Any exception is logged, and ERROR is returned instead of
        /// throwing.
        /// </summary>
        private short WriteToXML(int[,] f_nArrSelectedColumnList, string[,] f_strNameFormulaArray)
        {
            try
            {
                XmlTextWriter l_objWriter;
                XmlDocument l_objXMLDocReadFormFile = new XmlDocument();
                
                // The path is built the same way as in SaveColumnProfile, so both methods work on
                // one file as long as ColumnProfile does not change in between.
                string l_strColFileName = m_strColumnProfileFolderPath + "\\" + ColumnProfile + ".pf";

                if (File.Exists(l_strColFileName))
                {
                    File.Delete(l_strColFileName);
                }
                //Create a profile with root node as the Column Profile name
                l_objWriter = new XmlTextWriter(l_strColFileName, null);

                // No XML declaration is written; the file holds only the root element until the
                // document is saved below.
                l_objWriter.WriteStartElement(ColumnProfile);
                l_objWriter.WriteEndElement();
                l_objWriter.Close();
                
                l_objXMLDocReadFormFile.LoadXml(File.ReadAllText(l_strColFileName));

                int l_nRowCount = 0;
                int l_nIndex = 1;
                int l_iCounter;
                int l_iNameFormulaCounter = 0;
                int l_iNameFormulaCounterIndex = 1;

                XmlNode l_objFirstChildNode;
                XmlAttribute l_objFirstAttribute;
                XmlAttribute l_objSecondAttribute;

                XmlAttribute l_objThirdAttribute;
                XmlAttribute l_objFourthAttribute;

                XmlAttribute l_objFifthAttribute;
                XmlAttribute l_objSixthAttribute;

                XmlElement l_objRootElement = l_objXMLDocReadFormFile.DocumentElement;

                for (l_iCounter = 0; l_iCounter < this.m_ListViewControl.Columns.Count - 1; l_iCounter++)
                {
                    l_objFirstChildNode = l_objXMLDocReadFormFile.CreateNode(XmlNodeType.Element, "ColumnInfo", "");

                    //First Attribute - Column ID
                    l_objFirstAttribute = l_objXMLDocReadFormFile.CreateAttribute("ColID");
                    // Row 0 of the int array supplies the id and row 1 the width for the same
                    // slot; in the string array, row 0 is the caption and row 1 the formula.
                    l_objFirstAttribute.Value = f_nArrSelectedColumnList[l_nRowCount, l_iCounter].ToString();

                    //Second Attribute - Column Width
                    l_objSecondAttribute = l_objXMLDocReadFormFile.CreateAttribute("Width");
                    l_objSecondAttribute.Value = f_nArrSelectedColumnList[l_nIndex, l_iCounter].ToString();

                    //Third Attribute
                    l_objThirdAttribute = l_objXMLDocReadFormFile.CreateAttribute("DisplayName");
                    l_objThirdAttribute.Value = f_strNameFormulaArray[l_iNameFormulaCounter, l_iCounter];

                    //Fourth Attribute
                    l_objFourthAttribute = l_objXMLDocReadFormFile.CreateAttribute("Formula");
                    l_objFourthAttribute.Value = f_strNameFormulaArray[l_iNameFormulaCounterIndex, l_iCounter];

                    //Fifth Attribute - Sorted On or Not
                    l_objFifthAttribute = l_objXMLDocReadFormFile.CreateAttribute("SortedOn");
                    // SortedOn is "1" only for the slot whose id equals the list's current sort
                    // column id.
                    if (m_ListViewControl.m_nSortColumnId == f_nArrSelectedColumnList[l_nRowCount, l_iCounter])
                    {
                        //Sorted On this Column
                        l_objFifthAttribute.Value = "1";
                    }
                    else
                    {
                        //Not sorted On this Column
                        l_objFifthAttribute.Value = "0";
                    }

                    //Sixth Attribute - Freezed Till
                    l_objSixthAttribute = l_objXMLDocReadFormFile.CreateAttribute("Freezedtill");
                    // Freezedtill is written as "0" for every column.
                    l_objSixthAttribute.Value = "0";


                    //Set All the Attribute to Child Node
                    l_objFirstChildNode.Attributes.Append(l_objFirstAttribute);
                    // Attributes are appended in the order ColID, DisplayName, Formula, Width,
                    // SortedOn, Freezedtill, and the saved XML lists them in that order.
                    l_objFirstChildNode.Attributes.Append(l_objThirdAttribute);
                    l_objFirstChildNode.Attributes.Append(l_objFourthAttribute);
                    l_objFirstChildNode.Attributes.Append(l_objSecondAttribute);
                    l_objFirstChildNode.Attributes.Append(l_objFifthAttribute);
                    l_objFirstChildNode.Attributes.Append(l_objSixthAttribute);

                    l_objRootElement.AppendChild(l_objFirstChildNode);
                }
                // Nothing reaches disk until this Save, so a failure in the loop leaves only the
                // empty root written above.
                l_objXMLDocReadFormFile.Save(l_strColFileName);
            }
            catch (Exception l_objError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, " WriteToXML()", l_objError.Message.ToString(), CConstants.LOG_ERROR);
                return CConstants.ERROR;
            }
            return CConstants.SUCCESS;
        }       
    }

}
