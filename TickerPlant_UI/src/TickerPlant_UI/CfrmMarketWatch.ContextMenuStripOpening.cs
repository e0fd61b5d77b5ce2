/*
 * Decides, each time the market watch context menu is about to open, what the menu offers. A
 * right-click over the list view's column headers cancels the menu and passes the header under the
 * pointer to HandleRightClickOnHeader. Any other right-click first sets list-wide items from the
 * portfolio folder, form flags and CUIFunctions switches. It then sets row-specific items from the
 * first selected row's key (its Name split on '|') and status (its Tag split on ':'), reading
 * m_objMarketPictureHash and CCommonFunctions.m_objMBSymbolsHashTable along the way. The row rules
 * run in several passes that write the same Enabled flags, so a later pass replaces an earlier
 * one. Window and link items come last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Web.Services.Protocols;
using Microsoft.Win32;

using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;


namespace TickerPlant_UI
{
    /// <summary>
    /// CfrmMarketWatch
    /// </summary>
    public partial class CfrmMarketWatch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Handles the Opening event of m_ContextMenuStrip and runs on every open, so each Enabled,
        /// Visible, Checked and Text value it sets lasts only until the next open. Only the first
        /// selected row is read, even when several rows are selected. An item that a given path
        /// never touches keeps the state the previous open left on it, which is why many branches
        /// set both the true and the false case.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Copy column header handling to event handler
            RECT rect;

            // Get the column headers rect from the ListView control
            m_ListViewControl.GetColumnHeader(out rect);

            // Convert the RECT structure to a Rectangle - needed to use Contains
            Rectangle rt = new Rectangle(
                   rect.left, rect.top,
                   rect.right - rect.left,
                   rect.bottom - rect.top);

            //if mouse down on column header display contextmenu for column
            if (rt.Contains(Control.MousePosition))
            {
                // Stop ContextMenuStrip from appearing
                e.Cancel = true;

                // Determine where the mouse is down and call the header handling method
                // Get mouse down X position, compare against column widths to determine column clicked...
                Point objPoint = Control.MousePosition;

                // x is the pointer's offset from the header's left edge. The loop walks the
                // headers in the order GetOrderedHeaders returns them, adds each width, and stops
                // at the first header whose running right edge passes x. Example: widths 80 and
                // 100 with x = 130 give 80, which is not past 130, then 180, which is, so the
                // second header is handled. A pointer exactly on an edge, such as x = 80, belongs
                // to the next header because the test is strictly greater.
                int x = objPoint.X - rt.Left;
                int width = 0;
                foreach (ColumnHeader header in GetOrderedHeaders(m_ListViewControl))
                {
                    width += header.Width;
                    if (width > x)
                    {
                        HandleRightClickOnHeader(header);
                        break;
                    }
                }
                // This return runs whether or not a header matched, for example when the pointer
                // is to the right of the last column. A header right-click therefore never builds
                // the row menu and changes none of the row settings below.
                return;
            }

            // Stores the form's current Size. The same assignment is repeated near the end of the
            // handler.
            m_objWindowTitleSize = Size;

            // nIndex holds the instrument id read for certain vectors, and nIndex2 and nIndex1
            // hold the security type and expiry date read for vector 60. All three stay 0 when
            // nothing is read. Later rules compare them against 4, 1 and 0.
            int nIndex = 0;
            int nIndex1 = 0;
            int nIndex2 = 0;

            ArrayList objFileList = new ArrayList();

            // These five items start disabled on every open and only the row rules below turn them
            // back on. Any path that does not enable them leaves them off, including a right-click
            // with no selection.
            m_ToolStripMenuItemMarketDepth.Enabled = false;
            m_ToolStripMenuItemCorpInfo.Enabled = false;
            m_ToolStripPivotPointCalculatorMenuItem.Enabled = false;
            toolStripMenuBondSenstivityView.Enabled = false;
            m_MenuItemNewsSettings.Enabled = false;

            //portfolio menu
            string[] strarrListFiles;
            // When the portfolio folder is missing, the portfolio item is not touched and keeps
            // its state from the previous open. Otherwise it is enabled only when the file search
            // returns at least one file; objFileList is filled just so its Count can be tested.
            if (Directory.Exists(m_strPortFolioFolderPath))
            {
                strarrListFiles = Directory.GetFiles(Path.GetDirectoryName(m_strPortFolioFolderPath), Path.GetFileName(m_strPortFolioFolderPath) + "\\*");

                for (int nLoop = 0; nLoop < strarrListFiles.Length; nLoop++)
                {
                    objFileList.Add(strarrListFiles[nLoop]);
                }
                if (objFileList.Count > 0)
                {
                    m_ToolStripMenuItemScripPortfolio.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemScripPortfolio.Enabled = false;
                }
            }

            //save column profile menu
            if (m_objMarketWatchAttribute.ColumnSettingsChanged)
            {
                // Only ColumnSettingsChanged on the attribute object decides this item. Rows and
                // selection play no part.
                m_ToolStripMenuItemSaveColumnProfile.Enabled = true;
            }
            else
            {
                m_ToolStripMenuItemSaveColumnProfile.Enabled = false;
            }


            //save portfolio menu
            if (m_ListViewControl.Items.Count > 0 && m_bPortfolioChanged == true)
            {
                // Saving the portfolio needs both at least one row and m_bPortfolioChanged. An
                // empty list never enables it, even when the portfolio is flagged as changed.
                m_ToolStripMenuItemSavePortfolio.Enabled = true;
            }
            else
            {
                m_ToolStripMenuItemSavePortfolio.Enabled = false;
            }

            //do not do for empty list
            //excel menu
            if (m_ListViewControl.Items.Count > 0)
            {
                // Excel export needs three things at once: rows in the list, either the RTD or the
                // DDE switch on CUIFunctions, and IsUserPrivilegesAllowed(19, 21) returning
                // exactly 1. Any other return value counts as denied.
                if (CUIFunctions.ExportToExcelRTD || CUIFunctions.UseTPExcelDDEUtil)
                {
                    if (1 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
                    {
                        m_MenuItemExcel.Enabled = true;
                    }
                    else
                    {
                        m_MenuItemExcel.Enabled = false;
                    }
                }
                else
                {
                    m_MenuItemExcel.Enabled = false;
                }
            }
            else
            {
                m_MenuItemExcel.Enabled = false;
            }


            //do not do for empty list
            //dj news menu
            if (m_ListViewControl.Items.Count > 0 && CUIFunctions.AllowDJNews)
            {
                // Each news item follows its own CUIFunctions switch together with the non-empty
                // list test. The Blank-row branch below may disable both items again.
                m_toolStripMenuItemTopDJNews.Enabled = true;
            }
            else
            {
                m_toolStripMenuItemTopDJNews.Enabled = false;
            }


            //do not do for empty list
            //tp news menu
            if (m_ListViewControl.Items.Count > 0 && CUIFunctions.AllowTPNews)
            {
                m_toolStripMenuItemTopTPNews.Enabled = true;
            }
            else
            {
                m_toolStripMenuItemTopTPNews.Enabled = false;
            }


            //do not do for empty list
            //get quote menu
            if (m_ListViewControl.Items.Count > 0)
            {
                // This is only a first value. The selection rules below overwrite Get Quote for
                // many vectors, and with nothing selected it ends disabled.
                m_MenuItemGetQuote.Enabled = true;
            }
            else
            {
                m_MenuItemGetQuote.Enabled = false;
            }

            // Row zoom is unavailable when the font is bold and m_nExtraSpace is below 3. In that
            // case it is also unchecked, so it cannot stay on while disabled. Otherwise it is
            // enabled and its Checked state is left alone. Example: extra space 2 with a bold font
            // gives disabled and unchecked, while extra space 3 gives enabled.
            if (m_stLocalMarketWatchProperties.m_nExtraSpace < 3 && m_ListViewControl.Font.Bold == true)
            {
                m_ToolStripMenuItemZoomRow.Checked = false;
                m_ToolStripMenuItemZoomRow.Enabled = false;
            }
            else
            {
                m_ToolStripMenuItemZoomRow.Enabled = true;
            }

            //timesales view
            if (m_ListViewControl.SelectedIndices.Count > 0)
            {
                // The key is the item's Name, read as fields separated by '|'. Field 0 is the
                // vector id, field 1 the segment id, and field 2 an integer checked against
                // m_objMBSymbolsHashTable. Fields 3 to 5 hold text or numbers that some vectors
                // test. Keys starting with "Blank" take the else branch at the end of this block.
                string m_strSelectedItemKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;

                // BSE to NSE starts disabled for each selected row. Only the three vector tests
                // further down turn it on.
                m_ToolStripMenuItemBSEToNSE.Enabled = false;
                if (false == m_strSelectedItemKey.StartsWith("Blank"))
                {
                    // Vectors 46, 52, 54, 10, 56 and 55 take m_nInstrumentId from the
                    // CMarketWatchDataInfo stored under the full key. When that id equals 4, rows
                    // of vectors 52, 55, 56 and 10 later lose quote, depth and pivot items. The
                    // lookup expects the key to be present in m_objMarketPictureHash, because the
                    // cast result is used directly.
                    if (Convert.ToInt32(m_strSelectedItemKey.Split('|')[0]) == 46 ||
                        Convert.ToInt32(m_strSelectedItemKey.Split('|')[0]) == 52 ||
                        Convert.ToInt32(m_strSelectedItemKey.Split('|')[0]) == 54 ||
                        Convert.ToInt32(m_strSelectedItemKey.Split('|')[0]) == 10 ||
                        Convert.ToInt32(m_strSelectedItemKey.Split('|')[0]) == 56 ||
                        Convert.ToInt32(m_strSelectedItemKey.Split('|')[0]) == 55)
                    {
                        nIndex = ((CMarketWatchDataInfo)m_objMarketPictureHash[m_strSelectedItemKey]).m_nInstrumentId;
                    }
                    // Vector 60 reads two values from the same stored entry. The vector 60 rule
                    // below enables quote and depth when nIndex2 is 1 or nIndex1 is non-zero.
                    if (Convert.ToInt32(m_strSelectedItemKey.Split('|')[0]) == 60)
                    {
                        nIndex2 = ((CMarketWatchDataInfo)m_objMarketPictureHash[m_strSelectedItemKey]).m_nSecurityType;
                        nIndex1 = ((CMarketWatchDataInfo)m_objMarketPictureHash[m_strSelectedItemKey]).m_nExpiryDate;
                    }

                    // These are the defaults for any non-Blank row before the vector rules run:
                    // the common actions on, and the FAO scrip and options submenus off. Each
                    // submenu item and its DropDown are set as a pair.
                    m_MenuItemTimeSales.Enabled = true;
                    m_MenuItemChart.Enabled = true;
                    m_MenuItemCut.Enabled = true;
                    m_MenuItemGetQuote.Enabled = true;
                    m_MenuItemCopy.Enabled = true;
                    m_MenuItemDelete.Enabled = true;
                    m_MenuItemMWAlert.Enabled = true;
                    m_TtoolStripMenuItemFAOScrip.Enabled = false;
                    m_TtoolStripMenuItemFAOScrip.DropDown.Enabled = false;
                    m_ToolStripMenuItemOptions.Enabled = false;
                    m_ToolStripMenuItemOptions.DropDown.Enabled = false;

                    // These prefix tests compare text, so StartsWith("4") also accepts a key whose
                    // vector field is 40 to 49, and StartsWith("2") and StartsWith("9") accept
                    // two-digit vectors beginning with those digits. A matching prefix plus the
                    // substring turns on the options submenu but hides its Put, Call and All
                    // entries.
                    if (m_strSelectedItemKey.StartsWith("4"))
                    {
                        if (m_strSelectedItemKey.Contains("FUTIDX") || m_strSelectedItemKey.Contains("FUTSTK"))
                        {
                            m_ToolStripMenuItemOptions.Enabled = true;
                            m_ToolStripMenuItemOptions.DropDown.Enabled = true;
                            // DropDownItems is indexed by item name, so these strings must match
                            // the Name of each entry in the options drop-down.
                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemPut"].Visible = false;
                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemCall"].Visible = false;
                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemAll"].Visible = false;
                        }
                    }
                    if (m_strSelectedItemKey.StartsWith("2"))
                    {
                        if (m_strSelectedItemKey.Contains("XX"))
                        {
                            m_ToolStripMenuItemOptions.Enabled = true;
                            m_ToolStripMenuItemOptions.DropDown.Enabled = true;
                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemPut"].Visible = false;
                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemCall"].Visible = false;
                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemAll"].Visible = false;
                        }
                    }
                    if (m_strSelectedItemKey.StartsWith("9"))
                    {
                        if (m_strSelectedItemKey.Contains("XX"))
                        {
                            m_ToolStripMenuItemOptions.Enabled = true;
                            m_ToolStripMenuItemOptions.DropDown.Enabled = true;
                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemPut"].Visible = false;
                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemCall"].Visible = false;
                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemAll"].Visible = false;
                        }
                    }

                    // News is on for every non-Blank row. Bond and Price to Yield start off:
                    // vector 4 segment 1 can enable Bond, and vectors 24 and 26 can enable Price
                    // to Yield.
                    m_toolStripMenuItemNews.Enabled = true;
                    m_ToolStripMenuItemBond.Enabled = false;
                    m_ToolStripMenuItemPriceToYield.Enabled = false;
                    // Fields 0 and 1 of the key must parse as integers, or Convert.ToInt32 throws.
                    // Example: a key beginning "4|1|" gives vector 4 and segment 1.
                    int nVectorId = Convert.ToInt32(m_strSelectedItemKey.Split('|')[0]);
                    int nSegment = Convert.ToInt32(m_strSelectedItemKey.Split('|')[1]);

                    // Exactly one branch of this if-else chain runs, setting market depth, corp
                    // info and news settings per vector. Vector 3 with status 1 (the first ':'
                    // field of the Tag) enables all three unless field 2 is listed in
                    // m_objMBSymbolsHashTable. Any vector the chain does not name, including
                    // vector 3 with another status, ends with depth and corp info disabled by the
                    // final else.
                    if (nVectorId == 3 &&
                        Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[0].ToString()) == 1)
                    {
                        if (!(CCommonFunctions.m_objMBSymbolsHashTable.Contains(Convert.ToInt32(m_strSelectedItemKey.Split('|')[2]))))
                        {
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                            m_ToolStripMenuItemCorpInfo.Enabled = true;
                            m_MenuItemNewsSettings.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemMarketDepth.Enabled = false;
                            m_ToolStripMenuItemCorpInfo.Enabled = false;
                        }
                    }
                    else if (nVectorId == 4 && (nSegment == 6 || nSegment == 1 || nSegment == 2) &&
                        !(CCommonFunctions.m_objMBSymbolsHashTable.Contains(Convert.ToInt32(m_strSelectedItemKey.Split('|')[2]))))
                    {
                        // For vector 4, segments 6, 1 and 2 enable depth unless field 2 is in the
                        // table. Segments 5 and 8 have their own branches below, and a listed
                        // field 2 or any other segment falls through to the final else.
                        m_toolStripMenuItemNews.Enabled = true;
                        m_ToolStripMenuItemMarketDepth.Enabled = true;
                    }
                    else if (nVectorId == 64)
                    {
                        // Vector 64 disables time and sales. Depth and quote then depend only on
                        // whether the key contains |FX| or |INDEX|, so the depth value set on this
                        // line is always replaced.
                        m_ToolStripMenuItemMarketDepth.Enabled = true;
                        m_MenuItemTimeSales.Enabled = false;

                        if (m_strSelectedItemKey.Contains("|FX|") || m_strSelectedItemKey.Contains("|INDEX|"))
                        {
                            m_MenuItemGetQuote.Enabled = false;
                            m_ToolStripMenuItemMarketDepth.Enabled = false;
                        }
                        else
                        {
                            m_MenuItemGetQuote.Enabled = true;
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                        }
                    }
                    else if (nVectorId == 4 && nSegment == 5)
                    {
                        m_ToolStripMenuItemMarketDepth.Enabled = false;
                        m_MenuItemTimeSales.Enabled = false;
                    }
                    else if (nVectorId == 4 && nSegment == 8)
                    {
                        m_ToolStripMenuItemMarketDepth.Enabled = false;
                        m_MenuItemTimeSales.Enabled = false;
                        m_MenuItemGetQuote.Enabled = false;
                        m_MenuItemMWAlert.Enabled = false;
                        m_ToolStripMenuItemOptions.Enabled = false;
                    }
                    else if (nVectorId == 66)
                    {
                        // Vectors 66 and 46 follow one pattern. One segment (1 for vector 66, 4
                        // for vector 46) keeps time and sales, enables depth, and turns off alerts
                        // and options. Every other segment loses depth, time and sales, and quote.
                        if (nSegment == 1)
                        {
                            m_MenuItemMWAlert.Enabled = false;
                            m_ToolStripMenuItemOptions.Enabled = false;
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemMarketDepth.Enabled = false;
                            m_MenuItemTimeSales.Enabled = false;
                            m_MenuItemGetQuote.Enabled = false;
                        }
                    }
                    else if (nVectorId == 46)
                    {
                        if (nSegment == 4)
                        {
                            m_MenuItemMWAlert.Enabled = false;
                            m_ToolStripMenuItemOptions.Enabled = false;
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemMarketDepth.Enabled = false;
                            m_MenuItemTimeSales.Enabled = false;
                            m_MenuItemGetQuote.Enabled = false;
                        }
                    }
                    else
                    {
                        m_ToolStripMenuItemMarketDepth.Enabled = false;
                        m_ToolStripMenuItemCorpInfo.Enabled = false;
                    }

                    // nStatus is the integer before the first ':' in the row's Tag. This pass
                    // compares it with 1 and 2, and the second pass reads the same value again as
                    // nVal. The Tag must be non-null and its first field numeric.
                    int nStatus = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[0].ToString());

                    if (nVectorId == 3)
                    {
                        m_ToolStripMenuItemBSEToNSE.Enabled = true;
                    }
                    // Vector 4 segment 1 keys qualify when they contain one of the bar-delimited
                    // fields |EQ|, |BE| or |DR|. Vector 34 segment 3 checks |EQ, |BE and |DR
                    // without the closing bar, so any field beginning with those letters also
                    // matches. The bulk deal section further down can still disable BSE to NSE.
                    if (nVectorId == 4 && nSegment == 1)
                    {
                        if (m_strSelectedItemKey.Contains("|EQ|") || m_strSelectedItemKey.Contains("|BE|") || m_strSelectedItemKey.Contains("|DR|"))
                        {
                            m_ToolStripMenuItemBSEToNSE.Enabled = true;
                        }
                    }
                    if (nVectorId == 34 && nSegment == 3)
                    {
                        if (m_strSelectedItemKey.Contains("|EQ") || m_strSelectedItemKey.Contains("|BE") || m_strSelectedItemKey.Contains("|DR"))
                        {
                            m_ToolStripMenuItemBSEToNSE.Enabled = true;
                        }
                    }

                    if (nVectorId == 4)
                    {
                        // Vector 4 segment 1 needs privilege (4, 2) and a field 2 outside the
                        // table to open the FAO scrip and options submenus. Here the Puts,
                        // CallOptions and AllOptions entries are shown and the Put, Call and All
                        // entries hidden, the reverse of the prefix cases above.
                        if (nSegment == 1)
                        {
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 2))
                            {
                                if (!(CCommonFunctions.m_objMBSymbolsHashTable.Contains(Convert.ToInt32(m_strSelectedItemKey.Split('|')[2]))))
                                {
                                    m_TtoolStripMenuItemFAOScrip.Enabled = true;
                                    m_TtoolStripMenuItemFAOScrip.DropDown.Enabled = true;

                                    m_ToolStripMenuItemOptions.Enabled = true;
                                    m_ToolStripMenuItemOptions.DropDown.Enabled = true;

                                    m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemPuts"].Visible = true;
                                    m_ToolStripMenuItemOptions.DropDownItems["m_ToolStripMenuItemCallOptions"].Visible = true;
                                    m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemAllOptions"].Visible = true;
                                    m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemPut"].Visible = false;
                                    m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemCall"].Visible = false;
                                    m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemAll"].Visible = false;
                                    m_MenuItemNewsSettings.Enabled = true;
                                }
                            }
                            // Bond needs all three conditions together: privilege (4, 4), status
                            // 1, and a field 2 outside the table.
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 4))
                            {
                                if (nStatus == 1)
                                {
                                    if (!(CCommonFunctions.m_objMBSymbolsHashTable.Contains(Convert.ToInt32(m_strSelectedItemKey.Split('|')[2]))))
                                    {
                                        m_ToolStripMenuItemBond.Enabled = true;
                                    }
                                }
                            }
                            // For segment 1, corp info needs status 1 and a field 3 that is
                            // neither "MB" nor "IV". A status other than 1 also turns off news
                            // settings, overriding the enable a few lines above. The key needs at
                            // least four fields here, or the index throws.
                            if (nStatus == 1)
                            {
                                if (m_strSelectedItemKey.Split('|')[3] != "MB" &&
                                    m_strSelectedItemKey.Split('|')[3] != "IV")
                                {
                                    m_ToolStripMenuItemCorpInfo.Enabled = true;
                                }
                                else
                                {
                                    m_ToolStripMenuItemCorpInfo.Enabled = false;
                                }
                            }
                            else
                            {
                                m_ToolStripMenuItemCorpInfo.Enabled = false;
                                m_MenuItemNewsSettings.Enabled = false;
                            }
                        }
                        else
                        {
                            // Every other vector 4 segment reads field 3 as strSecType, so these
                            // keys also need at least four fields. Corp info stays on only for
                            // status 1 in segment 2 with "FUTSTK" or "OPTSTK".
                            string strSecType = m_strSelectedItemKey.Split('|')[3].ToString();
                            if (nStatus == 1 && nSegment == 2 &&
                                (strSecType == "FUTSTK" || strSecType == "OPTSTK"))
                            {
                                m_ToolStripMenuItemCorpInfo.Enabled = true;
                            }
                            else
                            {
                                m_ToolStripMenuItemCorpInfo.Enabled = false;
                                m_MenuItemNewsSettings.Enabled = false;
                            }
                        }
                    }

                    // For vectors 2 and 9, Substring(2, 1) takes the third character of the key,
                    // which for a single-digit vector is the first digit of the segment field.
                    // Example: a key beginning "2|2|" gives 2, so Get Quote is disabled, while one
                    // beginning "9|1|" gives 1 and enables it. Status 1 also enables news
                    // settings.
                    if (nVectorId == 2 || nVectorId == 9)
                    {
                        int nScripType = Convert.ToInt32(m_strSelectedItemKey.Substring(2, 1));
                        if (nScripType == 2)
                        {
                            m_MenuItemGetQuote.Enabled = false;
                        }
                        else
                        {
                            m_MenuItemGetQuote.Enabled = true;
                        }
                        if (nStatus == 1)
                        {
                            m_MenuItemNewsSettings.Enabled = true;
                        }
                    }
                    // When the instrument id read earlier is 4, vectors 52, 55 and 56 lose quote,
                    // depth, and time and sales. Otherwise quote and depth come on, and time and
                    // sales keeps its earlier value.
                    if (nVectorId == 52 || nVectorId == 55 || nVectorId == 56)
                    {
                        if (nIndex == 4)
                        {
                            m_MenuItemGetQuote.Enabled = false;
                            m_ToolStripMenuItemMarketDepth.Enabled = false;
                            m_MenuItemTimeSales.Enabled = false;
                        }
                        else
                        {
                            m_MenuItemGetQuote.Enabled = true;
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                        }
                    }
                    // Vector 60 uses the two values read from the market picture entry. A security
                    // type of 1 or a non-zero expiry turns on quote, depth and custom chart.
                    if (nVectorId == 60)
                    {
                        if (nIndex2 == 1 || nIndex1 != 0)
                        {
                            m_MenuItemGetQuote.Enabled = true;
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                            m_MenuItemCustomChart.Enabled = true;
                        }
                        else
                        {
                            m_MenuItemGetQuote.Enabled = false;
                            m_ToolStripMenuItemMarketDepth.Enabled = false;
                            m_MenuItemTimeSales.Enabled = false;
                        }
                    }
                    // Vector 35 always loses market depth here. Segment 1 with field 3 equal to
                    // "FUTCUR" opens the options submenu with the same shown and hidden entries as
                    // vector 4 segment 1.
                    if (nVectorId == 35)
                    {
                        m_ToolStripMenuItemMarketDepth.Enabled = false;
                        if (nSegment == 1)
                        {
                            string strInstrumentType = m_strSelectedItemKey.Split('|')[3];
                            if (strInstrumentType == "FUTCUR")
                            {
                                m_ToolStripMenuItemOptions.Enabled = true;
                                m_ToolStripMenuItemOptions.DropDown.Enabled = true;
                                m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemPuts"].Visible = true;
                                m_ToolStripMenuItemOptions.DropDownItems["m_ToolStripMenuItemCallOptions"].Visible = true;
                                m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemAllOptions"].Visible = true;
                                m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemPut"].Visible = false;
                                m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemCall"].Visible = false;
                                m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemAll"].Visible = false;
                            }
                        }
                    }
                    if (nVectorId == 30)
                    {
                        m_ToolStripMenuItemMarketDepth.Enabled = false;
                        m_MenuItemTimeSales.Enabled = false;
                    }
                    // Vector 24 enables depth for segments 1, 2 and 8. Segment 1 also gets price
                    // to yield and, with privilege (19, 16), the bond sensitivity view. Every
                    // vector 24 segment leaves this block with quote off and time and sales on,
                    // though the second pass rewrites both for several segments.
                    if (nVectorId == 24)
                    {
                        if (nSegment == 1)
                        {
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                            m_ToolStripMenuItemPriceToYield.Enabled = true;
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed(19, 16))
                            {
                                toolStripMenuBondSenstivityView.Enabled = true;
                            }
                            else
                            {
                                toolStripMenuBondSenstivityView.Enabled = false;
                            }
                        }
                        if (nSegment == 2)
                        {
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                        }
                        if (nSegment == 8)
                        {
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                        }

                        m_MenuItemGetQuote.Enabled = false;
                        m_MenuItemTimeSales.Enabled = true;
                    }
                    // Vector 34 segment 3 mirrors vector 4 segment 1 without the privilege or
                    // table checks, and it reads the MB/IV marker from field 4 instead of field 3.
                    // Every vector 34 segment ends this block with depth enabled.
                    if (nVectorId == 34)
                    {
                        if (nSegment == 3)
                        {
                            m_TtoolStripMenuItemFAOScrip.Enabled = true;
                            m_TtoolStripMenuItemFAOScrip.DropDown.Enabled = true;

                            m_ToolStripMenuItemOptions.Enabled = true;
                            m_ToolStripMenuItemOptions.DropDown.Enabled = true;

                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemPuts"].Visible = true;
                            m_ToolStripMenuItemOptions.DropDownItems["m_ToolStripMenuItemCallOptions"].Visible = true;
                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemAllOptions"].Visible = true;
                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemPut"].Visible = false;
                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemCall"].Visible = false;
                            m_ToolStripMenuItemOptions.DropDownItems["m_TtoolStripMenuItemAll"].Visible = false;

                            if (nStatus == 1)
                            {
                                if (m_strSelectedItemKey.Split('|')[4] != "MB" &&
                                    m_strSelectedItemKey.Split('|')[4] != "IV")
                                {
                                    m_ToolStripMenuItemCorpInfo.Enabled = true;
                                }
                                else
                                {
                                    m_ToolStripMenuItemCorpInfo.Enabled = false;
                                }
                            }
                            else
                            {
                                m_ToolStripMenuItemCorpInfo.Enabled = false;
                            }
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemCorpInfo.Enabled = false;
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                        }
                    }
                    if (nVectorId == 2)
                    {
                        m_ToolStripMenuItemMarketDepth.Enabled = true;
                    }
                    if (nVectorId == 7)
                    {
                        m_ToolStripMenuItemMarketDepth.Enabled = true;
                        m_MenuItemTimeSales.Enabled = true;
                    }
                    if (nVectorId == 68)
                    {
                        m_ToolStripMenuItemMarketDepth.Enabled = true;
                    }
                    // For vector 26, only a key whose field 2 is 6186 gets price to yield. The
                    // sensitivity view again depends on privilege (19, 16).
                    if (nVectorId == 26)
                    {
                        int nScripCode = Convert.ToInt32(m_strSelectedItemKey.Split('|')[2]);
                        if (nScripCode == 6186)
                        {
                            m_ToolStripMenuItemPriceToYield.Enabled = true;
                        }
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(19, 16))
                        {
                            toolStripMenuBondSenstivityView.Enabled = true;
                        }
                        else
                        {
                            toolStripMenuBondSenstivityView.Enabled = false;
                        }
                        m_MenuItemTimeSales.Enabled = false;
                    }
                    // Vector 67 turns off the quote, depth, time and sales, alert and sensitivity
                    // items.
                    if (nVectorId == 67)
                    {
                        toolStripMenuBondSenstivityView.Enabled = false;
                        m_MenuItemTimeSales.Enabled = false;
                        m_MenuItemGetQuote.Enabled = false;
                        m_ToolStripMenuItemMarketDepth.Enabled = false;
                        m_MenuItemMWAlert.Enabled = false;
                    }
                    if (nVectorId == 42)
                    {
                        m_MenuItemTimeSales.Enabled = false;
                        m_MenuItemGetQuote.Enabled = false;
                    }
                    if (nVectorId == 47)
                    {
                        m_MenuItemTimeSales.Enabled = false;
                        m_MenuItemGetQuote.Enabled = true;
                    }
                    // Vector 10 follows the instrument id like vectors 52, 55 and 56, but when the
                    // id is not 4 it also turns time and sales back on.
                    if (nVectorId == 10)
                    {
                        if (nIndex == 4)
                        {
                            m_ToolStripMenuItemMarketDepth.Enabled = false;
                            m_MenuItemTimeSales.Enabled = false;
                            m_MenuItemGetQuote.Enabled = false;
                        }
                        else
                        {
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                            m_MenuItemTimeSales.Enabled = true;
                            m_MenuItemGetQuote.Enabled = true;
                        }
                    }
                    if (nVectorId == 36)
                    {
                        m_ToolStripMenuItemMarketDepth.Enabled = true;
                    }
                    if (nVectorId == 57)
                    {
                        m_ToolStripMenuItemMarketDepth.Enabled = false;
                    }

                    //---------------bulk deal enable/disable--------------------
                    if (nVectorId == 4)
                    {
                        // Each branch of the bulk deal section writes both Visible and Enabled for
                        // all three bulk deal items, so the branch taken fully decides them. For
                        // vector 4 segment 1 with a status other than 2 and a field 3 neither "MB"
                        // nor "IV", GetDelay decides the online item. A positive delay hides it
                        // and keeps the other two, while zero or less shows all three.
                        if (nSegment == 1 && nStatus != 2)
                        {
                            if (m_strSelectedItemKey.Split('|')[3] != "MB" &&
                                m_strSelectedItemKey.Split('|')[3] != "IV")
                            {
                                int del = CCommonFunctions.GetDelay(nVectorId, nSegment);

                                if (del > 0)
                                {
                                    m_MenuItemBulkDeal.Visible = true;
                                    m_MenuItemBulkDeal.Enabled = true;
                                    m_MenuItemBulkDealExchangeRepoted.Visible = true;
                                    m_MenuItemBulkDealExchangeRepoted.Enabled = true;
                                    m_MenuItemOnlineBulkDeal.Enabled = false;
                                    m_MenuItemOnlineBulkDeal.Visible = false;
                                }
                                else
                                {
                                    m_MenuItemBulkDeal.Visible = true;
                                    m_MenuItemBulkDeal.Enabled = true;
                                    m_MenuItemBulkDealExchangeRepoted.Visible = true;
                                    m_MenuItemBulkDealExchangeRepoted.Enabled = true;
                                    m_MenuItemOnlineBulkDeal.Enabled = true;
                                    m_MenuItemOnlineBulkDeal.Visible = true;
                                }
                            }
                            else
                            {
                                m_MenuItemBulkDeal.Enabled = false;
                                m_MenuItemBulkDeal.Visible = false;
                                m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Visible = false;
                                m_MenuItemOnlineBulkDeal.Enabled = false;
                                m_MenuItemOnlineBulkDeal.Visible = false;
                            }
                        }
                        else if (nSegment == 2 && nStatus != 2)
                        {
                            // Segment 2 of vector 4 shows nothing when the delay is positive.
                            // Otherwise it shows the bulk deal and online items but never the
                            // exchange-reported one. Every other vector 4 case hides all three and
                            // also disables BSE to NSE.
                            int dela = CCommonFunctions.GetDelay(nVectorId, nSegment);

                            if (dela > 0)
                            {
                                m_MenuItemBulkDeal.Visible = false;
                                m_MenuItemBulkDeal.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Visible = false;
                                m_MenuItemOnlineBulkDeal.Enabled = false;
                                m_MenuItemOnlineBulkDeal.Visible = false;
                            }
                            else
                            {
                                m_MenuItemBulkDeal.Visible = true;
                                m_MenuItemBulkDeal.Enabled = true;
                                m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Visible = false;
                                m_MenuItemOnlineBulkDeal.Enabled = true;
                                m_MenuItemOnlineBulkDeal.Visible = true;
                            }
                        }
                        else
                        {
                            m_MenuItemBulkDeal.Enabled = false;
                            m_MenuItemBulkDeal.Visible = false;
                            m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                            m_MenuItemBulkDealExchangeRepoted.Visible = false;
                            m_MenuItemOnlineBulkDeal.Enabled = false;
                            m_MenuItemOnlineBulkDeal.Visible = false;
                            m_ToolStripMenuItemBSEToNSE.Enabled = false;
                        }
                    }
                    else if (nVectorId == 3)
                    {
                        // Vector 3 behaves like vector 4 segment 1, but it tests field 2 against
                        // m_objMBSymbolsHashTable instead of testing field 3 against "MB" and
                        // "IV". A listed symbol, any other segment, or status 2 hides everything
                        // and disables BSE to NSE.
                        if (nSegment == 1 && nStatus != 2)
                        {
                            if (!(CCommonFunctions.m_objMBSymbolsHashTable.Contains(Convert.ToInt32(m_strSelectedItemKey.Split('|')[2]))))
                            {
                                int dela = CCommonFunctions.GetDelay(nVectorId, nSegment);

                                if (dela > 0)
                                {
                                    m_MenuItemBulkDeal.Visible = true;
                                    m_MenuItemBulkDeal.Enabled = true;
                                    m_MenuItemBulkDealExchangeRepoted.Visible = true;
                                    m_MenuItemBulkDealExchangeRepoted.Enabled = true;
                                    m_MenuItemOnlineBulkDeal.Enabled = false;
                                    m_MenuItemOnlineBulkDeal.Visible = false;
                                }
                                else
                                {
                                    m_MenuItemBulkDeal.Visible = true;
                                    m_MenuItemBulkDeal.Enabled = true;
                                    m_MenuItemBulkDealExchangeRepoted.Visible = true;
                                    m_MenuItemBulkDealExchangeRepoted.Enabled = true;
                                    m_MenuItemOnlineBulkDeal.Enabled = true;
                                    m_MenuItemOnlineBulkDeal.Visible = true;
                                }
                            }
                            else
                            {
                                m_MenuItemBulkDeal.Visible = false;
                                m_MenuItemBulkDeal.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Visible = false;
                                m_MenuItemOnlineBulkDeal.Enabled = false;
                                m_MenuItemOnlineBulkDeal.Visible = false;
                                m_ToolStripMenuItemBSEToNSE.Enabled = false;
                            }
                        }
                        else
                        {
                            m_MenuItemBulkDeal.Visible = false;
                            m_MenuItemBulkDeal.Enabled = false;
                            m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                            m_MenuItemBulkDealExchangeRepoted.Visible = false;
                            m_MenuItemOnlineBulkDeal.Enabled = false;
                            m_MenuItemOnlineBulkDeal.Visible = false;
                            m_ToolStripMenuItemBSEToNSE.Enabled = false;
                        }
                    }
                    else if (nVectorId == 2)
                    {
                        // Vector 2 needs a sixth key field equal to 0. A key with fewer than six
                        // fields is treated as 0, as in the second pass.
                        if (nSegment == 1 && nStatus != 2 && (m_strSelectedItemKey.Split('|').Length <= 5 || 0 == Convert.ToInt32(m_strSelectedItemKey.Split('|')[5])))
                        {
                            // This vector 2 rule and the vector 9, 34 and 35 branches below share
                            // one pattern. A positive delay hides all three items; otherwise bulk
                            // deal and online are shown and the exchange-reported item hidden.
                            // Vectors 34 and 35 test only segment 1, not the status.
                            int dela = CCommonFunctions.GetDelay(nVectorId, nSegment);

                            if (dela > 0)
                            {
                                m_MenuItemBulkDeal.Enabled = false;
                                m_MenuItemBulkDeal.Visible = false;
                                m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Visible = false;
                                m_MenuItemOnlineBulkDeal.Enabled = false;
                                m_MenuItemOnlineBulkDeal.Visible = false;
                            }
                            else
                            {
                                m_MenuItemBulkDeal.Visible = true;
                                m_MenuItemBulkDeal.Enabled = true;
                                m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Visible = false;
                                m_MenuItemOnlineBulkDeal.Enabled = true;
                                m_MenuItemOnlineBulkDeal.Visible = true;
                            }
                        }
                        else
                        {
                            // When the vector 2 test fails, the online item is left visible but
                            // disabled, while the other fallbacks hide it.
                            m_MenuItemBulkDeal.Visible = false;
                            m_MenuItemBulkDeal.Enabled = false;
                            m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                            m_MenuItemBulkDealExchangeRepoted.Visible = false;
                            m_MenuItemOnlineBulkDeal.Enabled = false;
                            m_MenuItemOnlineBulkDeal.Visible = true;
                        }
                    }
                    else if (nVectorId == 9)
                    {
                        if (nSegment == 1 && nStatus != 2)
                        {
                            int dela = CCommonFunctions.GetDelay(nVectorId, nSegment);

                            if (dela > 0)
                            {
                                m_MenuItemBulkDeal.Visible = false;
                                m_MenuItemBulkDeal.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Visible = false;
                                m_MenuItemOnlineBulkDeal.Enabled = false;
                                m_MenuItemOnlineBulkDeal.Visible = false;
                            }
                            else
                            {
                                m_MenuItemBulkDeal.Visible = true;
                                m_MenuItemBulkDeal.Enabled = true;
                                m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Visible = false;
                                m_MenuItemOnlineBulkDeal.Enabled = true;
                                m_MenuItemOnlineBulkDeal.Visible = true;
                            }
                        }
                        else
                        {
                            m_MenuItemBulkDeal.Visible = false;
                            m_MenuItemBulkDeal.Enabled = false;
                            m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                            m_MenuItemBulkDealExchangeRepoted.Visible = false;
                            m_MenuItemOnlineBulkDeal.Enabled = false;
                            m_MenuItemOnlineBulkDeal.Visible = false;
                        }
                    }
                    else if (nVectorId == 34)
                    {
                        if (nSegment == 1)
                        {
                            int dela = CCommonFunctions.GetDelay(nVectorId, nSegment);

                            if (dela > 0)
                            {
                                m_MenuItemBulkDeal.Visible = false;
                                m_MenuItemBulkDeal.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Visible = false;
                                m_MenuItemOnlineBulkDeal.Enabled = false;
                                m_MenuItemOnlineBulkDeal.Visible = false;
                            }
                            else
                            {
                                m_MenuItemBulkDeal.Visible = true;
                                m_MenuItemBulkDeal.Enabled = true;
                                m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Visible = false;
                                m_MenuItemOnlineBulkDeal.Enabled = true;
                                m_MenuItemOnlineBulkDeal.Visible = true;
                            }
                        }
                        else
                        {
                            m_MenuItemBulkDeal.Visible = false;
                            m_MenuItemBulkDeal.Enabled = false;
                            m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                            m_MenuItemBulkDealExchangeRepoted.Visible = false;
                            m_MenuItemOnlineBulkDeal.Enabled = false;
                            m_MenuItemOnlineBulkDeal.Visible = false;
                        }
                    }
                    else if (nVectorId == 35)
                    {
                        if (nSegment == 1)
                        {
                            int dela = CCommonFunctions.GetDelay(nVectorId, nSegment);

                            if (dela > 0)
                            {
                                m_MenuItemBulkDeal.Visible = false;
                                m_MenuItemBulkDeal.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Visible = false;
                                m_MenuItemOnlineBulkDeal.Enabled = false;
                                m_MenuItemOnlineBulkDeal.Visible = false;
                            }
                            else
                            {
                                m_MenuItemBulkDeal.Visible = true;
                                m_MenuItemBulkDeal.Enabled = true;
                                m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                                m_MenuItemBulkDealExchangeRepoted.Visible = false;
                                m_MenuItemOnlineBulkDeal.Visible = true;
                                m_MenuItemOnlineBulkDeal.Enabled = true;
                            }
                        }
                        else
                        {
                            m_MenuItemBulkDeal.Visible = false;
                            m_MenuItemBulkDeal.Enabled = false;
                            m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                            m_MenuItemBulkDealExchangeRepoted.Visible = false;
                            m_MenuItemOnlineBulkDeal.Enabled = false;
                            m_MenuItemOnlineBulkDeal.Visible = false;
                        }
                    }
                    else
                    {
                        // Any vector without its own bulk deal branch hides and disables all three
                        // items.
                        m_MenuItemBulkDeal.Visible = false;
                        m_MenuItemBulkDeal.Enabled = false;
                        m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                        m_MenuItemBulkDealExchangeRepoted.Visible = false;
                        m_MenuItemOnlineBulkDeal.Enabled = false;
                        m_MenuItemOnlineBulkDeal.Visible = false;
                    }
                }
                else
                {
                    // A row whose key starts with "Blank" keeps Delete enabled but loses the
                    // row-specific actions. Market depth, corp info, pivot and news settings keep
                    // the false set at the top, because the second pass below also skips such
                    // rows.
                    m_MenuItemTimeSales.Enabled = false;
                    m_MenuItemChart.Enabled = false;
                    m_MenuItemCut.Enabled = false;
                    m_MenuItemCopy.Enabled = false;
                    m_MenuItemDelete.Enabled = true;
                    m_MenuItemMWAlert.Enabled = false;
                    m_MenuItemGetQuote.Enabled = false;
                    m_TtoolStripMenuItemFAOScrip.Enabled = false;
                    m_TtoolStripMenuItemFAOScrip.DropDown.Enabled = false;
                    m_ToolStripMenuItemOptions.Enabled = false;
                    m_ToolStripMenuItemOptions.DropDown.Enabled = false;
                    m_toolStripMenuItemNews.Enabled = false;
                    m_ToolStripMenuItemBond.Enabled = false;
                    m_toolStripMenuItemTopDJNews.Enabled = false;
                    m_toolStripMenuItemTopTPNews.Enabled = false;
                    m_ToolStripMenuItemPriceToYield.Enabled = false;
                    m_MenuItemBulkDeal.Enabled = false;
                    m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                    m_MenuItemOnlineBulkDeal.Enabled = false;
                    m_ToolStripMenuItemBSEToNSE.Enabled = false;
                }
            }
            else
            {
                // With no selection, every row action is off, including Delete. This also covers
                // custom chart and the spread description, which only the 10000 branch below can
                // enable.
                m_MenuItemTimeSales.Enabled = false;
                m_MenuItemChart.Enabled = false;
                m_MenuItemCut.Enabled = false;
                m_MenuItemCopy.Enabled = false;
                m_MenuItemDelete.Enabled = false;
                m_MenuItemMWAlert.Enabled = false;
                m_MenuItemGetQuote.Enabled = false;
                m_TtoolStripMenuItemFAOScrip.Enabled = false;
                m_TtoolStripMenuItemFAOScrip.DropDown.Enabled = false;
                m_ToolStripMenuItemOptions.Enabled = false;
                m_ToolStripMenuItemOptions.DropDown.Enabled = false;
                m_toolStripMenuItemNews.Enabled = false;
                m_ToolStripMenuItemBond.Enabled = false;
                m_ToolStripMenuItemPriceToYield.Enabled = false;
                m_MenuItemBulkDeal.Enabled = false;
                m_MenuItemBulkDealExchangeRepoted.Enabled = false;
                m_MenuItemOnlineBulkDeal.Enabled = false;
                m_ToolStripMenuItemSpreadDesc.Enabled = false;
                m_MenuItemCustomChart.Enabled = false;
                m_ToolStripMenuItemBSEToNSE.Enabled = false;
            }

            // The second pass re-reads the same key and Tag for a non-Blank selection and adjusts
            // mostly time and sales per vector and segment. Because it runs after the first pass,
            // its assignments replace the earlier ones, while vectors and segments it does not
            // list keep the first pass's result.
            if (m_ListViewControl.SelectedIndices.Count > 0 && m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name.StartsWith("Blank") == false)
            {
                string[] SegDetails = (m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name).Split('|');

                int VectorID = Convert.ToInt32(SegDetails[0]);
                int SegmentId = Convert.ToInt32(SegDetails[1]);

                // nVal always equals nStatus from the first pass, because both come from the first
                // ':' field of the same Tag.
                string strScripStatus = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString();
                int nVal = Convert.ToInt32(strScripStatus.Split(':')[0]);

                switch (VectorID)
                {
                    case 2:
                        switch (SegmentId)
                        {
                            // For vector 2 segment 1, a sixth field that is non-zero only removes
                            // the alert item and leaves time and sales as it was. No sixth field,
                            // or a zero one, enables time and sales. The break inside the if
                            // leaves the inner switch.
                            case 1:
                                if (SegDetails.Length > 5)
                                {
                                    if (Convert.ToInt32(SegDetails[5]) != 0)
                                    {
                                        m_MenuItemMWAlert.Enabled = false;
                                        break;
                                    }
                                }
                                m_MenuItemTimeSales.Enabled = true;
                                break;
                            case 2:
                                m_MenuItemTimeSales.Enabled = false;
                                m_ToolStripMenuItemMarketDepth.Enabled = false;
                                break;
                            default:
                                break;
                        }
                        break;

                    case 3:
                        if (SegmentId == 1)
                        {
                            m_MenuItemTimeSales.Enabled = true;
                        }
                        break;

                    case 4:
                        switch (SegmentId)
                        {
                            case 4:
                                m_MenuItemTimeSales.Enabled = false;
                                break;
                            case 6:
                                m_MenuItemTimeSales.Enabled = false;
                                m_MenuItemMWAlert.Enabled = false;
                                break;
                            default:
                                break;
                        }
                        break;

                    // Stacked case labels share one body, so vectors 5 and 8, 28 and 43, and 36
                    // and 59 each get exactly the same changes.
                    case 5:
                    case 8:
                        if (SegmentId == 1)
                        {
                            m_MenuItemTimeSales.Enabled = true;
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                            m_MenuItemNewsSettings.Enabled = true;
                        }
                        break;

                    case 7:
                        switch (SegmentId)
                        {
                            case 1:
                            case 2:
                            case 3:
                                m_MenuItemTimeSales.Enabled = true;
                                break;
                            default:
                                break;
                        }
                        break;

                    case 9:
                        switch (SegmentId)
                        {
                            case 1:
                                m_MenuItemTimeSales.Enabled = true;
                                break;
                            case 2:
                                m_MenuItemTimeSales.Enabled = false;
                                break;
                            default:
                                break;
                        }
                        break;

                    case 12:
                        switch (SegmentId)
                        {
                            case 1:
                            case 2:
                                m_MenuItemTimeSales.Enabled = false;
                                break;
                            default:
                                break;
                        }
                        break;

                    case 13:
                        if (SegmentId == 1)
                        {
                            m_MenuItemTimeSales.Enabled = false;
                        }
                        break;

                    case 17:
                        m_MenuItemTimeSales.Enabled = false;
                        break;

                    // Vector 24 turns Get Quote back on for all seven listed segments, replacing
                    // the first pass's disable. It keeps time and sales only for segments 1, 2, 3
                    // and 8.
                    case 24:
                        switch (SegmentId)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 8:
                                m_MenuItemTimeSales.Enabled = true;
                                m_MenuItemGetQuote.Enabled = true;
                                break;
                            case 4:
                            case 5:
                            case 7:
                                m_MenuItemTimeSales.Enabled = false;
                                m_MenuItemGetQuote.Enabled = true;
                                break;
                            default:
                                break;
                        }
                        break;

                    case 28:
                    case 43:
                        if (SegmentId == 1)
                        {
                            m_MenuItemTimeSales.Enabled = false;
                            m_ToolStripMenuItemMarketDepth.Enabled = false;
                            m_MenuItemMWAlert.Enabled = false;
                        }
                        break;

                    case 34:
                        switch (SegmentId)
                        {
                            case 1:
                                m_MenuItemTimeSales.Enabled = true;
                                break;
                            case 2:
                                m_MenuItemTimeSales.Enabled = false;
                                break;
                            case 5:
                                m_MenuItemTimeSales.Enabled = false;
                                m_MenuItemMWAlert.Enabled = false;
                                break;
                            default:
                                break;
                        }
                        break;

                    case 35:
                        switch (SegmentId)
                        {
                            case 1:
                                m_MenuItemTimeSales.Enabled = true;
                                break;
                            case 2:
                                m_MenuItemTimeSales.Enabled = false;
                                break;
                            default:
                                break;
                        }
                        break;

                    case 36:
                    case 59:
                        if (SegmentId == 1)
                        {
                            m_MenuItemTimeSales.Enabled = true;
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                        }
                        break;

                    case 38:
                        switch (SegmentId)
                        {
                            case 1:
                            case 2:
                                m_MenuItemTimeSales.Enabled = false;
                                m_ToolStripMenuItemMarketDepth.Enabled = false;
                                m_MenuItemGetQuote.Enabled = false;
                                m_MenuItemNewsSettings.Enabled = true;
                                break;
                            default:
                                break;
                        }
                        break;

                    case 40:
                        if (SegmentId == 1)
                        {
                            m_MenuItemTimeSales.Enabled = false;
                            m_MenuItemGetQuote.Enabled = false;
                            m_MenuItemMWAlert.Enabled = false;
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                        }
                        break;

                    case 41:
                        m_MenuItemTimeSales.Enabled = false;
                        m_ToolStripMenuItemCorpInfo.Enabled = false;
                        m_ToolStripMenuItemMarketDepth.Enabled = false;
                        break;

                    case 46:
                        switch (SegmentId)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                                m_MenuItemTimeSales.Enabled = true;
                                break;
                            default:
                                break;
                        }
                        break;

                    case 47:
                        switch (SegmentId)
                        {
                            case 4:
                            case 5:
                            case 8:
                                m_MenuItemTimeSales.Enabled = false;
                                break;
                            default:
                                break;
                        }
                        break;

                    case 48:
                        switch (SegmentId)
                        {
                            case 1:
                            case 2:
                                m_MenuItemTimeSales.Enabled = false;
                                break;
                            default:
                                break;
                        }
                        break;

                    // Vectors 68 and 69 differ only in time and sales. For segment 1, both enable
                    // quote, depth and chart and disable alerts.
                    case 68:
                        if (SegmentId == 1)
                        {
                            m_MenuItemTimeSales.Enabled = false;
                            m_MenuItemGetQuote.Enabled = true;
                            m_MenuItemMWAlert.Enabled = false;
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                            m_MenuItemChart.Enabled = true;
                        }
                        break;

                    case 69:
                        if (SegmentId == 1)
                        {
                            m_MenuItemTimeSales.Enabled = true;
                            m_MenuItemGetQuote.Enabled = true;
                            m_MenuItemMWAlert.Enabled = false;
                            m_ToolStripMenuItemMarketDepth.Enabled = true;
                            m_MenuItemChart.Enabled = true;
                        }
                        break;

                    default:
                        break;
                }

                // These three checks run after the switch and override it: status 2 removes time
                // and sales and quote, a field 2 listed in m_objMBSymbolsHashTable does the same,
                // and any status other than 1 removes market depth. Example: vector 36 segment 1
                // with status 2 has depth and time and sales turned on by the switch, then loses
                // time and sales and quote at status 2 and depth at status not 1. Field 2 must be
                // numeric here.
                if (nVal == 2)
                {
                    m_MenuItemTimeSales.Enabled = false;
                    m_MenuItemGetQuote.Enabled = false;
                }
                if (CCommonFunctions.m_objMBSymbolsHashTable.Contains(Convert.ToInt32(SegDetails[2])))
                {
                    m_MenuItemTimeSales.Enabled = false;
                    m_MenuItemGetQuote.Enabled = false;
                }
                if (nVal != 1)
                {
                    m_ToolStripMenuItemMarketDepth.Enabled = false;
                }

                //pivot point calculator
                if (VectorID == 3)
                {
                    // Each vector has its own pivot calculator test, and a listed vector whose
                    // test fails keeps the false set at the top of the handler. For vectors 3, 4
                    // and 2, status 2 alone enables it, while vectors 35, 34, 9, 17, 12, 10 and 52
                    // require a status other than 2.
                    if (SegmentId == 1 || nVal == 2)
                    {
                        m_ToolStripPivotPointCalculatorMenuItem.Enabled = true;
                    }
                }
                else if (VectorID == 50 || VectorID == 48 || VectorID == 57 || VectorID == 8 || VectorID == 7 || VectorID == 5)
                {
                    m_ToolStripPivotPointCalculatorMenuItem.Enabled = true;
                }
                else if (VectorID == 4)
                {
                    if (SegmentId == 1 || SegmentId == 2 || nVal == 2)
                    {
                        m_ToolStripPivotPointCalculatorMenuItem.Enabled = true;
                    }
                }
                else if (VectorID == 2)
                {
                    if (SegmentId == 1 || nVal == 2)
                    {
                        // Like the time and sales rule, a non-zero sixth field blocks the
                        // calculator for vector 2, and a missing field counts as zero. The &&
                        // short-circuits, so Convert.ToInt32 is never reached on keys with five
                        // fields or fewer.
                        if (SegDetails.Length > 5 && Convert.ToInt32(SegDetails[5]) != 0)
                        {
                            m_ToolStripPivotPointCalculatorMenuItem.Enabled = false;
                        }
                        else
                        {
                            m_ToolStripPivotPointCalculatorMenuItem.Enabled = true;
                        }
                    }
                }
                else if (VectorID == 35)
                {
                    if (nVal != 2 && (SegmentId == 1 || SegmentId == 2))
                    {
                        m_ToolStripPivotPointCalculatorMenuItem.Enabled = true;
                    }
                }
                else if (VectorID == 34)
                {
                    if (nVal != 2 && (SegmentId == 1 || SegmentId == 2 || SegmentId == 4 || SegmentId == 3))
                    {
                        m_ToolStripPivotPointCalculatorMenuItem.Enabled = true;
                    }
                }
                else if (VectorID == 9 || VectorID == 17)
                {
                    if (nVal != 2 && SegmentId == 1)
                    {
                        m_ToolStripPivotPointCalculatorMenuItem.Enabled = true;
                    }
                }
                else if (VectorID == 12)
                {
                    if (nVal != 2 && SegmentId == 2)
                    {
                        m_ToolStripPivotPointCalculatorMenuItem.Enabled = true;
                    }
                }
                else if (VectorID == 10)
                {
                    // For vectors 10, 52, 55 and 56, an instrument id of 4 from the first pass
                    // blocks the calculator. Vectors 55 and 56 skip the status test.
                    if (nVal != 2 && (SegmentId == 1 || SegmentId == 2))
                    {
                        if (nIndex != 4)
                        {
                            m_ToolStripPivotPointCalculatorMenuItem.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripPivotPointCalculatorMenuItem.Enabled = false;
                        }
                    }
                }
                else if (VectorID == 52)
                {
                    if (nVal != 2 && SegmentId == 1)
                    {
                        if (nIndex != 4)
                        {
                            m_ToolStripPivotPointCalculatorMenuItem.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripPivotPointCalculatorMenuItem.Enabled = false;
                        }
                    }
                }
                else if (VectorID == 55 || VectorID == 56)
                {
                    if (SegmentId == 1)
                    {
                        if (nIndex != 4)
                        {
                            m_ToolStripPivotPointCalculatorMenuItem.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripPivotPointCalculatorMenuItem.Enabled = false;
                        }
                    }
                }
                else if (VectorID == 36)
                {
                    if (SegmentId == 1)
                    {
                        m_ToolStripPivotPointCalculatorMenuItem.Enabled = true;
                    }
                }
                else
                {
                    // Only vectors outside every branch above reach this explicit disable.
                    m_ToolStripPivotPointCalculatorMenuItem.Enabled = false;
                }

                // This symbol table check runs last for the calculator and overrides every branch,
                // including the status 2 enables.
                if (CCommonFunctions.m_objMBSymbolsHashTable.Contains(Convert.ToInt32(SegDetails[2])))
                {
                    m_ToolStripPivotPointCalculatorMenuItem.Enabled = false;
                }

                // The length check keeps keys with four or fewer fields out of this field 4 test.
                // For vector 34 segment 3, "MB" or "IV" there removes time and sales, quote, depth
                // and the calculator, overriding the switch.
                if (VectorID == 34 && SegmentId == 3 && SegDetails.Length > 4)
                {
                    if (SegDetails[4] == "MB" || SegDetails[4] == "IV")
                    {
                        m_MenuItemTimeSales.Enabled = false;
                        m_MenuItemGetQuote.Enabled = false;
                        m_ToolStripMenuItemMarketDepth.Enabled = false;
                        m_ToolStripPivotPointCalculatorMenuItem.Enabled = false;
                    }
                }

                // For vectors 10000 and 10001, chart, alerts, quote, time and sales, and news go
                // off and custom chart goes on, and only 10000 gets the spread description. The
                // block then works out which column was clicked and stores its id in m_nColumnId.
                if (VectorID == 10000 || VectorID == 10001)
                {
                    m_MenuItemChart.Enabled = false;
                    m_MenuItemCustomChart.Enabled = true;
                    m_MenuItemMWAlert.Enabled = false;
                    m_MenuItemGetQuote.Enabled = false;
                    m_MenuItemTimeSales.Enabled = false;
                    m_toolStripMenuItemNews.Enabled = false;
                    if (VectorID == 10000)
                    {
                        m_ToolStripMenuItemSpreadDesc.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemSpreadDesc.Enabled = false;
                    }

                    // The hit test uses m_objPointOfClick on the list view control, not the
                    // current mouse position, to find the sub-item under the click.
                    ListViewHitTestInfo info = this.m_ListViewControl.HitTest(m_ListViewControl.m_objPointOfClick);
                    ListViewItem.ListViewSubItem subItem = info.SubItem;

                    int nDisplayId = 0;
                    // The loop starts from the left edge of row 0, adds Columns[i].Width for i
                    // from 1, and takes the first i at which the running edge has reached the
                    // sub-item's left X. Example: row left 0, Columns[1].Width 60 and a sub-item
                    // at X 60. At i = 1 the test 0 >= 60 fails and the edge becomes 60; at i = 2
                    // the test 60 >= 60 passes and gives nDisplayId 2. If no i matches, nDisplayId
                    // stays 0.
                    int left = this.m_ListViewControl.GetItemRect(0).Left;

                    for (int i = 1; i < this.m_ListViewControl.Columns.Count; i++)
                    {
                        if (left >= subItem.Bounds.Location.X)
                        {
                            nDisplayId = i;
                            break;
                        }
                        left += this.m_ListViewControl.Columns[i].Width;
                    }
                    // nDisplayId indexes the array returned by GetColumnOrder. The column at the
                    // resulting index must have a Name that parses as an integer, since
                    // Convert.ToInt32 turns it into m_nColumnId.
                    int[] arrOrder = this.m_ListViewControl.GetColumnOrder();
                    int nColumnIndex = arrOrder[nDisplayId];

                    m_nColumnId = Convert.ToInt32(m_ListViewControl.Columns[nColumnIndex].Name);

                    // Vector 10001 still runs the column lookup, but custom chart, enabled above,
                    // is turned off again here after the column id is stored.
                    if (VectorID == 10001)
                    {
                        m_MenuItemCustomChart.Enabled = false;
                    }
                }
                else
                {
                    // Every other non-Blank vector ends with custom chart and the spread
                    // description off, replacing any earlier enable such as the vector 60 one.
                    m_MenuItemCustomChart.Enabled = false;
                    m_ToolStripMenuItemSpreadDesc.Enabled = false;
                }
            }

            //window maximize/restore
            if (m_bIsMaximized)
            {
                // Maximize and restore are enabled only when the window is not already in that
                // state. The m_bIsMaximized and m_bIsRestored flags decide this, not WindowState.
                m_ToolStripMenuItemMaximize.Enabled = false;
            }
            else
            {
                m_ToolStripMenuItemMaximize.Enabled = true;
            }

            if (m_bIsRestored)
            {
                m_ToolStripMenuItemRestore.Enabled = false;
            }
            else
            {
                m_ToolStripMenuItemRestore.Enabled = true;
            }

            //workspace restore cannot be done
            if (m_bIscomingFromWorkSpace)
            {
                // A window opened from a workspace never offers restore, whatever m_bIsRestored
                // says. This check must stay after the restore test above so that it wins.
                m_ToolStripMenuItemRestore.Enabled = false;
            }
            m_objWindowTitleSize = Size;
            // The link item's caption follows IsLinkMktWatch: "Unlink" while linked, "Link"
            // otherwise.
            if (IsLinkMktWatch == true)
            {
                m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
            }
            else if (IsLinkMktWatch == false)
            {
                m_ToolStripMenuItemLinkUnlink.Text = "Link";
            }
        }
    }
}
