using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI

{
    public partial class CfrmMarketWatch : Form
    {
        /// <summary>
        /// Draws the column headers with a specifc Fore and Back Color
        /// Also draws the sorting arrow with appropriate ForeColor and BackColor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ListViewControl_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = false;
            StringFormat _objStringFormat = new StringFormat(StringFormatFlags.NoWrap);
            switch (e.Header.TextAlign)
            {
                case HorizontalAlignment.Center:
                    _objStringFormat.Alignment = StringAlignment.Center;
                    break;
                case HorizontalAlignment.Left:
                    _objStringFormat.Alignment = StringAlignment.Near;
                    break;
                case HorizontalAlignment.Right:
                    _objStringFormat.Alignment = StringAlignment.Far;
                    break;
            }
            _objStringFormat.Trimming = StringTrimming.EllipsisCharacter;
            string _strColumnText = e.Header.Text;
            e.Graphics.FillRectangle(m_objColumnBackColorBrush, e.Bounds);
            if (m_ListViewControl.SortedColumn == e.ColumnIndex)
            {
                int _nInc = e.Bounds.Height / 4;
                Rectangle _objSortingColumnTextRect = new Rectangle(e.Bounds.Right - 13, e.Bounds.Y, 13, e.Bounds.Height);
                e.Graphics.FillRectangle(m_objColumnBackColorBrush, _objSortingColumnTextRect);
                if (m_ListViewControl.ColumnSortOrder == SortOrder.Ascending)
                {
                    e.Graphics.DrawImage(global::TickerPlant_UI.Properties.Resources.buttonUp, e.Bounds.Right - 13, e.Bounds.Y + _nInc);
                }
                else
                {
                    e.Graphics.DrawImage(global::TickerPlant_UI.Properties.Resources.buttonDown, e.Bounds.Right - 13, e.Bounds.Y + _nInc);
                }
                Rectangle _objNormalColumntextRect = new Rectangle(e.Bounds.Left, e.Bounds.Y, e.Bounds.Width - 13, e.Bounds.Height);
                e.Graphics.DrawString(_strColumnText, e.Header.ListView.Font, m_objColumnForeColorBrush, _objNormalColumntextRect, _objStringFormat);
            }
            else
            {
                e.Graphics.DrawString(_strColumnText, e.Header.ListView.Font, m_objColumnForeColorBrush, e.Bounds, _objStringFormat);
            }
            //Draw Bottom and right columns, to match it with excell sheet
            e.Graphics.DrawRectangle(m_objColumnSeperatorPen, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height - 1);
            _objStringFormat.Dispose();
        }

        /// <summary>
        /// This function is used for sorting and give an index of the virtual item
        /// which has been searched by typing the keystroke.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ListViewControl_SearchForVirtualItem(object sender, SearchForVirtualItemEventArgs e)
        {
           e.Index= sortItemOnKeyStroke(e.Text, e.StartIndex);
        }
        private int sortItemOnKeyStroke(string  f_strSearchingtext, int  f_nStartingIndex)
        {
            if (m_ListViewControl.m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS != -1 ||
                m_ListViewControl.m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS != -1)
            {
                for (int _nCount = 0, _nSearchStartIndex = f_nStartingIndex; _nCount < m_ListViewControl.Items.Count; _nCount++)
                {
                    if (_nSearchStartIndex == m_ListViewControl.Items.Count)
                    {
                        _nSearchStartIndex = 0;
                    }
                    if ((m_strSearchInMktWatch == "Symbol") && m_ListViewControl.m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS != -1)
                    {
                        if (m_ListViewControl.Items[_nSearchStartIndex].SubItems[m_ListViewControl.m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS].Text.StartsWith(f_strSearchingtext.ToUpper()))
                        {
                            return _nSearchStartIndex;
                        }
                    }
                    else
                    {
                        if (m_ListViewControl.m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS != -1)
                        {
                            if (m_ListViewControl.Items[_nSearchStartIndex].SubItems[m_ListViewControl.m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS].Text.StartsWith(f_strSearchingtext.ToUpper()))
                            {
                                return _nSearchStartIndex;
                            }
                        }
                        else
                        {
                            if (m_ListViewControl.Items[_nSearchStartIndex].SubItems[m_ListViewControl.m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS].Text.StartsWith(f_strSearchingtext.ToUpper()))
                            {
                                return _nSearchStartIndex;
                            }
                        }
                    }
                    _nSearchStartIndex++;
                }
            }
            return -1;
        }

        private void m_ListViewControl_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                e.Item = (ListViewItem)m_objMarketPictureHashforVirtualMode[e.ItemIndex];
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_ListViewControl_RetrieveVirtualItem()", ex.Message, 3);
            }
        }

        private void m_ListViewControl_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void m_ListViewControl_Invalidated(object sender, InvalidateEventArgs e)
        {
        }

        /// <summary>
        /// This method is used at the time of printing to taken the no of items in the listview
        /// </summary>
        /// <returns></returns>
        public int GetNoOfItemsInMarketWatch()
        {
            return m_ListViewControl.Items.Count;
        }
        /// <summary>
        /// Used to execute the cut operation when the symbol is selected in the terminal control
        /// and cut is clicked.
        /// Here we remove the existing element from Market Watch. That is how we simulate cut
        /// operation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemCut_Click(object sender, EventArgs e)
        {
            if (m_ListViewControl.SelectedIndices.Count == 0)
            {
                return;
            }
            string _strMarketPictureHashKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
            if (_strMarketPictureHashKey.StartsWith("Blank"))
            {
                return;
            }
            m_bIsItemCut = true;
            m_nCopiedItemIndex = m_ListViewControl.SelectedIndices[0];
            m_delCopy(this);
            foreach (Form _objForm in Application.OpenForms)
            {
                if (_objForm.GetType().Name == "CfrmMarketWatch")
                {
                    ((CfrmMarketWatch)_objForm).m_MenuItemPaste.Enabled = true;
                }
            }
        }

        /// <summary>
        /// function called when copy menu item is able to execute copy functionality in window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemCopy_Click(object sender, EventArgs e)
        {
            if (m_ListViewControl.SelectedIndices.Count == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_MenuItemCopy_Click()", "No selected Items in List View .", 3);
                return;
            }
            string _strMarketPictureHashKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
            if (_strMarketPictureHashKey.StartsWith("Blank"))
            {
                return;
            }
            m_bIsItemCut = false;
            m_nCopiedItemIndex = m_ListViewControl.SelectedIndices[0];
            m_delCopy(this);
            foreach (Form _objForm in Application.OpenForms)
            {
                if (_objForm.GetType().Name == "CfrmMarketWatch")
                {
                    ((CfrmMarketWatch)_objForm).m_MenuItemPaste.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Used to copy to be done in paste opertaion.
        /// If copy operation is done it will take a copy of the selecteditem.
        /// If cut operation then it will remove that element from ListView.
        /// Note :
        /// Cut followed by Paste valid to remove the item from Ui too.
        /// But copy followed by paste wont be valid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemPaste_Click(object sender, System.EventArgs e)
        {
            if (m_MenuItemPaste.Enabled)
            {
                m_delPaste(this);
            }

            foreach (Form _objForm in Application.OpenForms)
            {
                if (_objForm.GetType().Name == "CfrmMarketWatch")
                {
                    ((CfrmMarketWatch)_objForm).m_MenuItemPaste.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Execute the menu item for decreasng the size of Font
        /// DecreasingFont Size and changing the data font grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonFontNegative_Click(object sender, EventArgs e)
        {
            if (m_ListViewControl.Font.Size - 1 < 8)
            {
                return;
            }
            double _nSize = Math.Floor(m_ListViewControl.Font.Size - 1);
            Font _objfont = new Font(m_ListViewControl.Font.FontFamily, (float)_nSize,
                            m_ListViewControl.Font.Style);
            //Imagelist size is properly updated to fit the rows in list view if font size is changed dynamically
            m_ImageList.ImageSize = new Size(1, m_stLocalMarketWatchProperties.m_nExtraSpace + _objfont.Height);

            m_ListViewControl.Font = _objfont;
            m_stLocalMarketWatchProperties.m_ObjFont = _objfont;
            if (ZoomSelectedRow)
            {
                if (m_stLocalMarketWatchProperties.m_nExtraSpace > 5)
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.33f, FontStyle.Bold);
                }
                else if (m_stLocalMarketWatchProperties.m_nExtraSpace > 2 && m_stLocalMarketWatchProperties.m_nExtraSpace < 6)
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.15f, FontStyle.Bold);
                }
                else
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size, FontStyle.Bold);
                }
            }
            else
            {
                m_objBigFont = m_ListViewControl.Font;
            }
        }

        /// <summary>
        /// Execute the menu item for incresing the size of slected  Font
        /// Incresing Font Size and changing the data font grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonFontPositive_Click(object sender, EventArgs e)
        {
            if (m_ListViewControl.Font.Size + 1 > 14)
            {
                return;
            }
            double _nSize = Math.Floor(m_ListViewControl.Font.Size + 1);
            Font _objfont = new Font(m_ListViewControl.Font.FontFamily, (float)_nSize, m_ListViewControl.Font.Style);
            //Imagelist size is properly updated to fit the rows in list view if font size is changed dynamically
            m_ImageList.ImageSize = new Size(1, m_stLocalMarketWatchProperties.m_nExtraSpace + _objfont.Height);
            m_ListViewControl.Font = _objfont;
            m_stLocalMarketWatchProperties.m_ObjFont = _objfont;
            if (ZoomSelectedRow)
            {
                if (m_stLocalMarketWatchProperties.m_nExtraSpace > 5)
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.33f, FontStyle.Bold);
                }
                else if (m_stLocalMarketWatchProperties.m_nExtraSpace > 2 && m_stLocalMarketWatchProperties.m_nExtraSpace < 6)
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.15f, FontStyle.Bold);
                }
                else
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size, FontStyle.Bold);
                }
            }
            else
            {
                m_objBigFont = m_ListViewControl.Font;
            }
        }

        /// <summary>
        /// This method is used to execute the delete menu item
        /// which delete the instrument in the market watch
        /// after a confirmation from user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemDelete_Click(object sender, EventArgs e)
        {
            ProcessItemDeleteOperation();
        }


        /// <summary>
        /// This method is used to execute the Mw Alert menu item
        /// if clicked this method calls the Process Alerts function in MDI
        /// which create a Dialog Form showing the details and limits.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemMWAlert_Click(object sender, EventArgs e)
        {
            if (m_ListViewControl.SelectedIndices.Count == 1)
            {
                string _strMarketPictureHashKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                if (_strMarketPictureHashKey.StartsWith("Blank"))
                {
                    return;
                }
                int key = ((CMarketWatchDataInfo)m_objMarketPictureHash[_strMarketPictureHashKey]).m_objLorvaDexMsgHeader.m_nMsgCode;
                if ((m_delProcessAlerts != null))
                {
                    m_delProcessAlerts(_strMarketPictureHashKey, key);
                }
            }
        }

        /// <summary>
        /// This method is used to globally refer the time and sale function from outside.
        /// </summary>
        public void ShowTimeNSales()
        {
            m_MenuItemTimeSales_Click(null, null);
        }


        /// <summary>
        /// This method is used to execute the time and sales menu item
        /// if clicked this method launches a Time and sales window with 
        /// one tick details which are available in Market Watch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemTimeSales_Click(object sender, EventArgs e)
        {
            if (m_ListViewControl.SelectedIndices.Count > 0)
            {
                if ((m_delCallTimeSales != null))
                {
                    int _nSubIndex = 0;
                    string _strMarketPictureHashKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                    if (_strMarketPictureHashKey.StartsWith("Blank"))
                    {
                        return;
                    }
                    int _nViewType;
                    if (m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Contains(':'.ToString()))
                    {
                        _nSubIndex = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[1].ToString());
                        _nViewType = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[0].ToString());
                    }
                    else
                    {
                        _nViewType = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag);
                    }
                    int _nInstrumentId = 0;
                    if (Convert.ToInt32(_strMarketPictureHashKey.Split('|')[0]) == (int)CGlobalVariables.enumMsgType.COMMODITYFEED || Convert.ToInt32(_strMarketPictureHashKey.Split('|')[0]) == (int)CGlobalVariables.enumMsgType.QUOTE ||
                        Convert.ToInt32(_strMarketPictureHashKey.Split('|')[0]) == (int)CGlobalVariables.enumMsgType.MFUNDINFO || Convert.ToInt32(_strMarketPictureHashKey.Split('|')[0]) == (int)CGlobalVariables.enumMsgType.COMMODITYFEED_CONTRIBUTORS ||
                        Convert.ToInt32(_strMarketPictureHashKey.Split('|')[0]) == (int)CGlobalVariables.enumMsgType.CMSFEED || Convert.ToInt32(_strMarketPictureHashKey.Split('|')[0]) == (int)CGlobalVariables.enumMsgType.CMSSPREADFEED)
                    {
                        _nInstrumentId = ((CMarketWatchDataInfo)m_objMarketPictureHash[_strMarketPictureHashKey]).m_nInstrumentId;
                    }
                    //Added for getting ticker details for CMS feed
                    string[] _strDetails = _strMarketPictureHashKey.Split('|');
                    int _nMessageType = Convert.ToInt32(_strDetails[0]);
                    int _nBFXSymbolType = Convert.ToInt32(_strDetails[1]);
                    if (_nMessageType == (int)CGlobalVariables.enumMsgType.CMSFEED || _nMessageType == (int)CGlobalVariables.enumMsgType.CMSSPREADFEED || _nMessageType == (int)CGlobalVariables.enumMsgType.COMMODITYFEED_CONTRIBUTORS || _nMessageType == (int)CGlobalVariables.enumMsgType.QUOTE)
                    {
                        if (_nInstrumentId == (int)CGlobalVariables.enumInstrumentType.METALS)
                        {
                            m_delCallTimeSales(null, "", 0);
                            return;
                        }
                    }
                    if ((_nMessageType == (int)CGlobalVariables.enumMsgType.FOCUS && _nBFXSymbolType == (int)CGlobalVariables.enumBSEFOCUSSegment.ALLINDICES_SUBTYPE_4) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.MARKETINDEX && _nBFXSymbolType == (int)CGlobalVariables.enumMarketIndexSubTypes.CURRENCY_INDICES_SUBTYPE_2) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.INDEXLITE && _nBFXSymbolType == (int)CGlobalVariables.enumIndexLiteIdentifier.NSEIndexLiteSubType_1) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.TICKERINDICATOR && _nBFXSymbolType == (int)CGlobalVariables.enumForexTickerIndIdentifier.NSERMFTICKERIND_TYPE_1_SUBTYPE_4) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.TICKERINDICATOR && _nBFXSymbolType == (int)CGlobalVariables.enumForexTickerIndIdentifier.NSERMFTICKERIND_TYPE_1_SUBTYPE_6) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.MCXSXTICKERFEED && _nBFXSymbolType == (int)CGlobalVariables.enumMCXSXTickerFeedIdentifier.MCDEXTICKERFEED_2_SUBTYPE_2) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.MF_NAV && _nBFXSymbolType == (int)CGlobalVariables.enumNextToTakeMfNavSubTypes.MF_NAV_SUBTYPE_2) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.MF_NAV && _nBFXSymbolType == (int)CGlobalVariables.enumNextToTakeMfNavSubTypes.MF_CLOSING_SCHEMEINFO_SUBTYPE) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.BSEINXCALCINDEX && (_nBFXSymbolType == (int)CGlobalVariables.enumBSEINXCalcINDEXTypes.INDEXDERIVATIVES_SUBTYPE_5 ||
                                                                                                 _nBFXSymbolType == (int)CGlobalVariables.enumBSEINXCalcINDEXTypes.INDEXDERIVATIVES_SUBTYPE_4 ||
                                                                                                 _nBFXSymbolType == (int)CGlobalVariables.enumBSEINXCalcINDEXTypes.INDEXDERIVATIVES_SUBTYPE_7)))
                    {
                        m_delCallTimeSales(null, "", 0);
                        return;
                    }
                    if ((_nMessageType == (int)CGlobalVariables.enumMsgType.MSEIINDEX) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.BFX_INDEX) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.MSEIINDEXLITE) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.MCXSXBSEINX) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.MCXSXBSEINXLITE) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.INSIGHTLITE) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.INSIGHTFULL) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.MONEYMARKET) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.COMMODITYINDEX) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.LMEBMD) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.INDEXPCR) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.BSECOMFOCUS) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.CUSTOMINDICES) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.NSEMINIFOCUS) ||
                        (_nMessageType == (int)CGlobalVariables.enumMsgType.INDEXVIX))
                    {
                        m_delCallTimeSales(null, "", 0);
                        return;
                    }
                    //End
                    int _nToken = Convert.ToInt32(_strMarketPictureHashKey.Split('|')[2]);
                    //Fix blocked time n sales feed display for MB scrip (if the scrip is added from F6)
                    if (CCommonFunctions.m_objMBSymbolsHashTable.Contains(_nToken))
                    {
                        m_delCallTimeSales(null, "", 0);
                        return;
                    }

                    // For getting time and sales for MF feed 
                    if (_nMessageType == (int)CGlobalVariables.enumMsgType.MF_NAV && _nBFXSymbolType == (int)CGlobalVariables.enumNextToTakeMfNavSubTypes.MF_SCHEMEINFO_SUBTYPE)
                    {
                        if (_strDetails[4] == "MB" || _strDetails[4] == "IV")
                        {
                            m_delCallTimeSales(null, "", 0);
                            return;
                        }
                    }
                    //End
                    if (Convert.ToInt32(_strMarketPictureHashKey.Split('|')[0]) == (int)CGlobalVariables.enumMsgType.BSEINXCALCINDEX)
                    {
                        if (Convert.ToInt32(_strMarketPictureHashKey.Split('|')[1]) == (int)CGlobalVariables.enumBSEINXCalcINDEXTypes.INDEXDERIVATIVES_SUBTYPE_5 ||
                            Convert.ToInt32(_strMarketPictureHashKey.Split('|')[1]) == (int)CGlobalVariables.enumBSEINXCalcINDEXTypes.INDEXDERIVATIVES_SUBTYPE_4 ||
                            Convert.ToInt32(_strMarketPictureHashKey.Split('|')[1]) == (int)CGlobalVariables.enumBSEINXCalcINDEXTypes.INDEXDERIVATIVES_SUBTYPE_7)
                        {
                            m_delCallTimeSales(null, "", 0);
                            return;
                        }
                    }
                    if (_nViewType == (int)CGlobalVariables.enumListViewType.COMPACT)
                    {
                        //blocked for other view type in Market Watch
                        m_delCallTimeSales(null, "", 0);
                        return;
                    }
                    int _nSymbolToken = Convert.ToInt32(_strDetails[2]);
                    if (CCommonFunctions.m_objMBSymbolsHashTable.Contains(_nSymbolToken))
                    {
                        _strMarketPictureHashKey = "";
                        m_delCallTimeSales(null, "", 0);
                        return;
                    }
                    CMarketWatchDataInfo f_objMarketWatchDataInfo = ((CMarketWatchDataInfo)m_objMarketPictureHash[_strMarketPictureHashKey]);
                    m_delCallTimeSales(f_objMarketWatchDataInfo, _strMarketPictureHashKey, _nSubIndex);
                }
            }
            else
            {
                m_delCallTimeSales(null, "", 0);
            }
        }

        /// <summary>
        /// 
        /// This method is called when get quote menu item is clicked;
        /// If already get quote window is open the focus is assigned to the same and if more than one is selected and 
        /// only one is passed the new get quote is opened if one is already opened.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemGetQuote_Click(object sender, EventArgs e)
        {
            if ((m_delCallGetQuoteFromMDI != null))
            {
                string f_strMarketWatchKeys = "";
                int _nSubIndex = 0;

                if (m_ListViewControl.SelectedIndices.Count == 0)
                {
                    m_delCallGetQuoteFromMDI(this, f_strMarketWatchKeys, _nSubIndex);
                    return;
                }
                if (m_ListViewControl.SelectedIndices.Count == 1)
                {
                    f_strMarketWatchKeys = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                    if (f_strMarketWatchKeys.StartsWith("Blank"))
                    {
                        f_strMarketWatchKeys = "";
                        m_delCallGetQuoteFromMDI(this, f_strMarketWatchKeys, _nSubIndex);
                        return;
                    }
                    if (m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Contains(':'.ToString()))
                    {
                        _nSubIndex = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[1].ToString());
                    }
                    m_delCallGetQuoteFromMDI(this, f_strMarketWatchKeys, _nSubIndex);
                }
            }
        }

        /// <summary>
        /// This method is brought to simply get one document key and show forms without any key calculation
        /// </summary>
        public short ShowGetQuote()
        {
            if (m_delCallGetQuoteFromMDI != null)
            {
                string f_strMarketWatchKeys;
                int _nSubIndex = 0;
                if (m_ListViewControl.SelectedIndices.Count == 0)
                {
                    f_strMarketWatchKeys = "";
                    m_delCallGetQuoteFromMDI(this, f_strMarketWatchKeys, _nSubIndex);
                }
                else if (m_ListViewControl.SelectedIndices.Count == 1)
                {
                    f_strMarketWatchKeys = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                    if (f_strMarketWatchKeys.StartsWith("Blank"))
                    {
                        f_strMarketWatchKeys = "";
                        m_delCallGetQuoteFromMDI(this, f_strMarketWatchKeys, _nSubIndex);
                        return 0;
                    }
                    string _saTagData = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString();
                    int _nViewType = Convert.ToInt32(_saTagData.Split(':')[0]);
                    if (_nViewType == (int)CGlobalVariables.enumListViewType.NORMAL)
                    {
                        //added for MBdeol FEED for Windows operation which is to be taken from Normal window
                        int _nSymbolToken = Convert.ToInt32(f_strMarketWatchKeys.Split('|')[2]);
                        if (CCommonFunctions.m_objMBSymbolsHashTable.Contains(_nSymbolToken))
                        {
                            f_strMarketWatchKeys = "";
                            m_delCallGetQuoteFromMDI(this, f_strMarketWatchKeys, _nSubIndex);
                            return 0;
                        }
                        if (Convert.ToInt32(f_strMarketWatchKeys.Split('|')[0]) == (int)CGlobalVariables.enumMsgType.MF_NAV)
                        {
                            if (Convert.ToInt32(f_strMarketWatchKeys.Split('|')[1]) == (int)CGlobalVariables.enumNextToTakeMfNavSubTypes.MF_SCHEMEINFO_SUBTYPE)
                            {
                                if (f_strMarketWatchKeys.Split('|')[4] == "MB" || f_strMarketWatchKeys.Split('|')[4] == "IV")
                                {
                                    f_strMarketWatchKeys = "";
                                    m_delCallGetQuoteFromMDI(this, f_strMarketWatchKeys, _nSubIndex);
                                    return 0;
                                }
                            }
                        }
                        if (_saTagData.Contains(':'.ToString()))
                        {
                            _nSubIndex = Convert.ToInt32(_saTagData.Split(':')[1].ToString());
                        }
                        m_delCallGetQuoteFromMDI(this, f_strMarketWatchKeys, _nSubIndex);
                    }
                    else
                    {
                        f_strMarketWatchKeys = "";
                        m_delCallGetQuoteFromMDI(this, f_strMarketWatchKeys, _nSubIndex);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// This call back method will autosize the header width by considering the header count
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemWithHeader_Click(object sender, EventArgs e)
        {
            m_ListViewControl.AutofitLargestItem();
            m_ListViewControl.Invalidate();
        }

        /// <summary>
        /// This call back method will autosize the header width without considering the header count
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemWithoutHeader_Click(object sender, EventArgs e)
        {
            m_ListViewControl.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            m_ListViewControl.Invalidate();
        }

        /// <summary>
        /// This call back method will clone the arraylist and remove the news indicator.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ListViewControl_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ArrayList _objArrayList = (ArrayList)m_objArrListOfNewsBtn.Clone();
            string f_strSelectedRowKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
            if (f_strSelectedRowKey.StartsWith("Blank"))
            {
                return;
            }
            string _strFtindex = f_strSelectedRowKey.Split('|')[2];
            bool _bisTrue = false;
            foreach (Button f_objBtn in _objArrayList)
            {
                if (f_objBtn.Name == _strFtindex)
                {
                    _bisTrue = true;
                    m_objArrListOfNewsBtn.Remove(f_objBtn);
                    f_objBtn.Dispose();
                }
            }
            if (_bisTrue)
            {
                ShowNewsIndicator(_strFtindex, ((ArrayList)m_objHashTableMarketFTCode[Convert.ToInt32(_strFtindex)]));
            }
        }

        #region Properties for Zoom and Apply Excel Format

        private void AddExcelProperties()
        {
            m_objWorkSheet.Cells.Font.Name = "Tahoma";
            m_objWorkSheet.Cells.Font.Size = 9;
        }
        #endregion
        #region

        /// <summary>
        /// 
        /// This method is called when Custom Chart menu item is clicked;
        /// </summary>
        private void customChartForLink()
        {
            if (m_ListViewControl.SelectedIndices.Count == 1)
            {
                string _strSelectedRow = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                if (_strSelectedRow.StartsWith("Blank"))
                {
                    return;
                }
                if (m_delProcessCustomChartForSpread == null)
                {
                    return;
                }
                ListViewHitTestInfo _objHitTestInfo = m_ListViewControl.HitTest(m_ListViewControl.m_objPointOfClick);// _point is 
                //the point where user clicked the mouse over listview control.
                ListViewItem.ListViewSubItem _SelectedSubItem = _objHitTestInfo.SubItem;// This gives the subitem of the listview .
                int _nColumnPos = 0;
                Rectangle _objIterateRect;
                int _nIterateXPos;
                _objIterateRect = m_ListViewControl.GetItemRect(0); // An square area covered by each row in the listview
                _nIterateXPos = _objIterateRect.Left;
                for (int _nIterIdx = 0; _nIterIdx < m_ListViewControl.Columns.Count; _nIterIdx++)
                {
                    _nIterateXPos += m_ListViewControl.Columns[m_ListViewControl.GetColumnOrder()[_nIterIdx]].Width;
                    if (_nIterateXPos > _SelectedSubItem.Bounds.Location.X)
                    {
                        _nColumnPos = _nIterIdx;
                        break;
                    }
                }
                int[] _arrColOrd = m_ListViewControl.GetColumnOrder();
                int _nColIndx = _arrColOrd[_nColumnPos];
                m_nColumnId = Convert.ToInt32(m_ListViewControl.Columns[_nColIndx].Name);
                string[] _strSelectedRowColumns = _strSelectedRow.Split('|');
                int _nMsgType = Convert.ToInt32(_strSelectedRowColumns[0]);
                string _strSymbolForCustomVIX = Convert.ToString(_strSelectedRowColumns[3]);
                switch (_nMsgType)
                {
                    case (int)CGlobalVariables.enumMsgType.CUSTOMINDICES:
                        switch (m_nColumnId)
                        {
                            case (int)CGlobalVariables.enumColumnId.COL_10576:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col1", this);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10577:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col2", this);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10578:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col3", this);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10579:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col4", this);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10580:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col5", this);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10709:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col6", this);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10710:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col7", this);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10711:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col8", this);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10712:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col9", this);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10713:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col10", this);
                                break;
                            default:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col1", this);
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void m_MenuItemNormalChart_Click(object sender, EventArgs e)
        {
            if (m_delCallSelectChart != null)
            {
                int _nSubIndex = 0;
                if (m_ListViewControl.SelectedIndices.Count == 0)
                {
                    string _strMarketPictureHashKey = "";
                    m_delCallSelectChart(_strMarketPictureHashKey, 0, 0, "", "");
                    return;
                }
                else if (m_ListViewControl.SelectedIndices.Count == 1)
                {
                    string _strMarketPictureHashKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                    if (_strMarketPictureHashKey.StartsWith("Blank"))
                    {
                        m_delCallSelectChart("", 0, 0, "", "");
                        return;
                    }
                    if (m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Contains(':'.ToString()))
                    {
                        _nSubIndex = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[1].ToString());
                    }
                    string _strSymbol = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Text;
                    string _Symbolinfo = m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS != -1 ? m_ListViewControl.Items[_strMarketPictureHashKey].SubItems[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS].Text : "";
                    string _strSymbolInfo = _strSymbol + " " + _Symbolinfo;
                    int _nMsgType = ((CMarketWatchDataInfo)m_objMarketPictureHash[_strMarketPictureHashKey]).m_nMsgType;
                    m_delCallSelectChart(_strMarketPictureHashKey, _nSubIndex, _nMsgType, _strSymbolInfo, "NormalChart");
                }
            }
        }
        private void m_MenuItemCompactChart_Click(object sender, EventArgs e)
        {
            if (m_delCallSelectChart != null)
            {
                int _nSubIndex = 0;
                if (m_ListViewControl.SelectedIndices.Count == 0)
                {
                    string _strMarketPictureHashKey = "";
                    m_delCallSelectChart(_strMarketPictureHashKey, _nSubIndex, 0, "", "CompactChart");
                    return;
                }
                else if (m_ListViewControl.SelectedIndices.Count == 1)
                {
                    string _strMarketPictureHashKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                    if (_strMarketPictureHashKey.StartsWith("Blank"))
                    {
                        _strMarketPictureHashKey = "";
                        m_delCallSelectChart(_strMarketPictureHashKey, _nSubIndex, 0, "", "CompactChart");
                        return;
                    }
                    if (m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Contains(':'.ToString()))
                    {
                        _nSubIndex = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[1].ToString());
                    }
                    string _strSymbolInfoForCompactChart = "";
                    string[] _strTokens = _strMarketPictureHashKey.Split('|');
                    int _nMsgType = Convert.ToInt32(_strTokens[0]);
                    int _nBseFocusType = Convert.ToInt32(_strTokens[1]);
                    int _nToken = Convert.ToInt32(_strTokens[2]);
                    if (_nMsgType == (int)CGlobalVariables.enumMsgType.INDEXVIX || _nMsgType == (int)CGlobalVariables.enumMsgType.CUSTOMINDICES)
                    {
                        _strMarketPictureHashKey = "";
                        m_delCallSelectChart(_strMarketPictureHashKey, _nSubIndex, 0, "", "CompactChart");
                        return;
                    }
                    if ((_nMsgType == (int)CGlobalVariables.enumMsgType.MONEYMARKET && _nBseFocusType == (int)CGlobalVariables.enumBFX_INDEXTypes.MONEYMARKETINDEX_SUBTYPE) ||
                        ((_nMsgType == (int)CGlobalVariables.enumMsgType.BFX_INDEX) && (_nBseFocusType == (int)CGlobalVariables.enumBFX_INDEXTypes.MONEYMARKETINDEX_SUBTYPE)))
                    {
                        _strSymbolInfoForCompactChart = "MoneyMkt";
                    }
                    else if (_nMsgType == (int)CGlobalVariables.enumMsgType.BFX_INDEX && _nBseFocusType == (int)CGlobalVariables.enumBFX_INDEXTypes.CURRENCYINDEX_SUBTYPE)
                    {
                        _strSymbolInfoForCompactChart = "FOREX";
                    }
                    else if ((_nMsgType == (int)CGlobalVariables.enumMsgType.BFX_INDEX) && (_nBseFocusType == (int)CGlobalVariables.enumBFX_INDEXTypes.COMMODITYINDEX_SUBTYPE))
                    {
                        _strSymbolInfoForCompactChart = "CMDTY";
                    }
                    else
                    {
                        _strSymbolInfoForCompactChart = CCommonFunctions.GetStringForSegment(((CMarketWatchDataInfo)m_objMarketPictureHash[_strMarketPictureHashKey]).m_objLorvaDexMsgHeader.m_nSegmentId);
                    }

                    string f_strSymbolWithoutExchnage = CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[_strMarketPictureHashKey]).m_btSymbolInfo);
                    string _strExpiry = CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[_strMarketPictureHashKey]).m_btInstrumentIndicator);
                    string _strSettlementPeriod = CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[_strMarketPictureHashKey]).m_btSettlementIndicator);
                    if (_strSymbolInfoForCompactChart != "SGX" && _strSymbolInfoForCompactChart != "GBOT" && _strSymbolInfoForCompactChart != "BFX" && _strSymbolInfoForCompactChart != "ECOIND")
                    {
                        //join the exchange string with symbol and remove then
                        if (f_strSymbolWithoutExchnage.StartsWith(_strSymbolInfoForCompactChart) && !CCommonFunctions.m_objMBSymbolsHashTable.Contains(_nToken))
                        {
                            if (_strSymbolInfoForCompactChart == "LME" && _strTokens[3].StartsWith("I:"))
                            {
                                //No need to replace for LME if its mbdeals
                            }
                            else
                            {
                                f_strSymbolWithoutExchnage = f_strSymbolWithoutExchnage.Replace(_strSymbolInfoForCompactChart, " ").Trim();
                            }
                        }
                    }
                    else if (_strSymbolInfoForCompactChart == "ECOIND")
                    {
                        //join the exchange string with symbol and remove then
                        if (f_strSymbolWithoutExchnage.StartsWith(_strSymbolInfoForCompactChart) && !CCommonFunctions.m_objMBSymbolsHashTable.Contains(_nToken))
                        {
                            if (_strSymbolInfoForCompactChart == "LME" && _strTokens[3].StartsWith("I:"))
                            {
                                //No need to replace for LME if its mbdeals
                            }
                            else
                            {
                                f_strSymbolWithoutExchnage = f_strSymbolWithoutExchnage.Replace(_strSymbolInfoForCompactChart, " ").Trim();
                            }
                        }
                        if (_strTokens[3].Contains("CMB"))
                        {
                            f_strSymbolWithoutExchnage += "(RRL+URB)";
                        }
                        if (_strTokens[3].Contains("RRL"))
                        {
                            f_strSymbolWithoutExchnage += "(RRL)";
                        }
                        if (_strTokens[3].Contains("URB"))
                        {
                            f_strSymbolWithoutExchnage += "(URB)";
                        }
                    }
                    int _nViewType = ((CMarketWatchDataInfo)m_objMarketPictureHash[_strMarketPictureHashKey]).m_nMsgType;
                    string _strSymbolRnk = "";
                    if (_strSymbolInfoForCompactChart == "BFX" || _strSymbolInfoForCompactChart == "GBOT")
                    {
                        if (_nViewType == 1 || _nViewType == 1)
                        {
                            _strSymbolRnk = _strSymbolInfoForCompactChart + " " + f_strSymbolWithoutExchnage;

                        }
                        else
                        {
                            _strSymbolRnk = f_strSymbolWithoutExchnage;

                        }
                    }
                    else
                    {
                        _strSymbolRnk = _strSymbolInfoForCompactChart + " " + f_strSymbolWithoutExchnage;
                    }
                    m_delCallSelectChart(_strMarketPictureHashKey, _nSubIndex, _nViewType, _strSymbolRnk, "CompactChart");
                }
            }
        }
        private void m_MenuItemCustomChart_Click(object sender, EventArgs e)
        {
            if (m_ListViewControl.SelectedIndices.Count == 1)
            {
                string _strSelectedRow = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                if (_strSelectedRow.StartsWith("Blank"))
                {
                    return;
                }
                if (m_delProcessCustomChartForSpread == null)
                {
                    return;
                }

                string[] _strSelectedRowColumns = _strSelectedRow.Split('|');
                int _nMsgType = Convert.ToInt32(_strSelectedRowColumns[0]);
                string _strSymbolForCustomVIX = Convert.ToString(_strSelectedRowColumns[3]);
                switch (_nMsgType)
                {
                    case (int)CGlobalVariables.enumMsgType.CUSTOMINDICES:
                        switch (m_nColumnId)
                        {
                            case (int)CGlobalVariables.enumColumnId.COL_10576:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col1", null);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10577:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col2", null);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10578:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col3", null);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10579:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col4", null);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10580:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col5", null);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10709:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col6", null);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10710:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col7", null);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10711:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col8", null);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10712:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col9", null);
                                break;
                            case (int)CGlobalVariables.enumColumnId.COL_10713:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col10", null);
                                break;
                            default:
                                m_delProcessCustomChartForSpread(_strSymbolForCustomVIX, "Col1", null);
                                break;
                        }
                        break;
                
                    default:
                        break;
                }
            }
        }
        #endregion

        private void m_ListViewControl_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
