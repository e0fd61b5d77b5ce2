using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    /// <summary>
    /// The rows of the arbitrage watch: what ProcessMessage hands over for each broadcast, drawn in
    /// the owner-drawn virtual list, and the column set handed to the configuration.
    /// </summary>
    public partial class CfrmArbitrageWatch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Shows one paired quote: stores it under its broadcast key, finds its row (named as the
        /// online lookups in ProcessMessage name it) or, except for an online update, adds the row,
        /// and writes every column's text from the legs' prices in the row's data. An online update
        /// (flag 1) of a scrip that is not listed is dropped.
        /// </summary>
        private void AddInArbitrageWatchListView(CArbitrageWatchDataInfo f_objArbitrageWatchDataInfo, string f_strKeyInfo, short f_nOnlineFlag, int f_nTimeStamp)
        {
            try
            {
                m_objMarketPictureHash[f_strKeyInfo] = f_objArbitrageWatchDataInfo;

                string strRowName = FindArbitrageRowName(f_objArbitrageWatchDataInfo);
                m_stSubitem[] objSubItems = (m_stSubitem[])m_objMarketPictureHashforOwnerDraw[strRowName];
                if (objSubItems == null)
                {
                    if (1 == f_nOnlineFlag)
                        return;
                    objSubItems = new m_stSubitem[m_ListViewControl.Columns.Count];
                    m_objMarketPictureHashforOwnerDraw[strRowName] = objSubItems;
                    m_ListViewControl.AddItemInArbitrageWatch(CCommonFunctions.RemoveTrailingNullChar(f_objArbitrageWatchDataInfo.m_btFTDescription),
                        strRowName, f_objArbitrageWatchDataInfo.m_nMsgType, f_objArbitrageWatchDataInfo.m_nContractType);
                }

                // the broadcast keys a row shows, released when the row is deleted
                ArrayList objKeys = (ArrayList)m_objFTCodeAndBroadCastKeyHash[strRowName];
                if (objKeys == null)
                {
                    objKeys = new ArrayList();
                    m_objFTCodeAndBroadCastKeyHash[strRowName] = objKeys;
                }
                if (!objKeys.Contains(f_strKeyInfo))
                    objKeys.Add(f_strKeyInfo);

                FillArbitrageRow(objSubItems, f_objArbitrageWatchDataInfo, f_nTimeStamp);
                m_ListViewControl.Invalidate();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "AddInArbitrageWatchListView()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The name of a quote's row: an equity pairing lists a scrip under its FTCode, the other
        /// pairings under "FTCode|identifier of the underlying" (an MCX leg) or "FTCode|description"
        /// (or "FTCode|symbol description" for a forward), the names ProcessMessage looks rows up by.
        /// A row already listed under one of these names keeps it.
        /// </summary>
        private string FindArbitrageRowName(CArbitrageWatchDataInfo f_objInfo)
        {
            string strFTCode = f_objInfo.m_nFTCode.ToString();
            if (m_strSelectedConfiguration.StartsWith("NSE") && !m_strSelectedConfiguration.StartsWith("NSE-CUR")
                || m_strSelectedConfiguration.StartsWith("BSE"))
            {
                return strFTCode;
            }
            string strIdentifier = strFTCode + "|" + f_objInfo.m_nIdentifierOfTheUnderlying;
            string strDescription = strFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objInfo.m_btFTDescription);
            string strSymbolDesc = strFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objInfo.m_btFTSymbolDesc);
            foreach (string strName in new string[] { strIdentifier, strDescription, strSymbolDesc })
            {
                if (m_objMarketPictureHashforOwnerDraw.ContainsKey(strName))
                    return strName;
            }
            if (f_objInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)CTickerPlantExchangeConstants.MCX_FAO)
                return strIdentifier;
            if (f_objInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)CTickerPlantExchangeConstants.TP_CONTRIBUTORS)
                return strSymbolDesc;
            return strDescription;
        }

        /// <summary>
        /// Writes each column's text: a leg's price (blank while it has none), or the spread of two
        /// legs' prices and its percentage of the first price, only while both have a price (as
        /// CArbitrageWatchDataInfo.CopyFrom guards them). value keeps the spread's sign for the colour.
        /// </summary>
        private void FillArbitrageRow(m_stSubitem[] f_objSubItems, CArbitrageWatchDataInfo f_objInfo, int f_nTimeStamp)
        {
            for (int nColumn = 1; nColumn < m_ListViewControl.Columns.Count && nColumn < f_objSubItems.Length; nColumn++)
            {
                int nColumnId;
                CArbitrageWatchColumns.CColumn objColumn;
                if (!int.TryParse(m_ListViewControl.Columns[nColumn].Name, out nColumnId)
                    || !CArbitrageWatchColumns.Columns.TryGetValue(nColumnId, out objColumn))
                {
                    continue;
                }
                string strText = "";
                int nValue = 0;
                switch (objColumn.m_nKind)
                {
                    case CArbitrageWatchColumns.KIND_DESCRIPTION:
                        strText = CCommonFunctions.RemoveTrailingNullChar(objColumn.m_strLeg1 == "USDINRCOMP" ? f_objInfo.m_btFTSymbolDesc : f_objInfo.m_btFTDescription);
                        break;
                    case CArbitrageWatchColumns.KIND_DATE_TIME:
                    case CArbitrageWatchColumns.KIND_TIME:
                        if (f_nTimeStamp > 0)
                        {
                            string strFormat = objColumn.m_nKind == CArbitrageWatchColumns.KIND_TIME ? m_strTimeFormat : m_strDateTimeFormat;
                            if (string.IsNullOrEmpty(strFormat))
                                strFormat = objColumn.m_nKind == CArbitrageWatchColumns.KIND_TIME ? "HH:mm:ss" : "dd/MM/yyyy HH:mm:ss";
                            strText = new DateTime(1980, 1, 1).AddSeconds(f_nTimeStamp).ToString(strFormat);
                        }
                        break;
                    case CArbitrageWatchColumns.KIND_LEG:
                        {
                            int nSlot = CArbitrageWatchColumns.GetSlot(m_strSelectedConfiguration, objColumn.m_strLeg1);
                            double dValue = CArbitrageWatchColumns.GetValue(f_objInfo, nSlot, objColumn.m_strField1);
                            if (dValue != 0)
                            {
                                strText = (objColumn.m_strField1 == "VOL" || objColumn.m_strField1 == "OI")
                                    ? dValue.ToString("0") : dValue.ToString(CArbitrageWatchColumns.PriceFormat(objColumn.m_strLeg1));
                            }
                        }
                        break;
                    default:
                        {
                            double dFirst = CArbitrageWatchColumns.GetValue(f_objInfo, CArbitrageWatchColumns.GetSlot(m_strSelectedConfiguration, objColumn.m_strLeg1), objColumn.m_strField1);
                            double dSecond = CArbitrageWatchColumns.GetValue(f_objInfo, CArbitrageWatchColumns.GetSlot(m_strSelectedConfiguration, objColumn.m_strLeg2), objColumn.m_strField2);
                            if (dFirst > 0 && dSecond > 0)
                            {
                                double dSpread = dFirst - dSecond;
                                nValue = Math.Sign(dSpread);
                                if (objColumn.m_nKind == CArbitrageWatchColumns.KIND_SPREAD_PERCENT)
                                    strText = (dSpread / dFirst * 100).ToString("0.00");
                                else
                                    strText = dSpread.ToString(CArbitrageWatchColumns.PriceFormat(objColumn.m_strLeg1));
                            }
                        }
                        break;
                }
                f_objSubItems[nColumn].text = strText;
                f_objSubItems[nColumn].value = nValue;
            }
        }

        /// <summary>
        /// Draws a cell from the row's owner-draw texts: the selection or the even/odd row colour
        /// behind it, a positive spread in the up-tick colour and a negative one in the down-tick
        /// colour, the rest in the watch's fore colour.
        /// </summary>
        private void m_ListViewControl_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0 || e.Item == null)
                    return;
                Brush objBack = (e.ItemIndex % 2 == 0) ? m_objEvenRowBrush : m_objOddRowBrush;
                Brush objFore = m_ObjForeColorBrush;
                bool bSelected = e.Item.Selected || (e.ItemState & ListViewItemStates.Selected) != 0;
                if (bSelected && m_objSelectionBackBrush != null)
                    objBack = m_objSelectionBackBrush;
                if (objBack != null)
                    e.Graphics.FillRectangle(objBack, e.Bounds);

                m_stSubitem[] objSubItems = (m_stSubitem[])m_objMarketPictureHashforOwnerDraw[e.Item.Name];
                if (objSubItems == null || e.ColumnIndex >= objSubItems.Length || string.IsNullOrEmpty(objSubItems[e.ColumnIndex].text))
                    return;
                if (bSelected && m_objSelectionForeBrush != null)
                    objFore = m_objSelectionForeBrush;
                else if (objSubItems[e.ColumnIndex].value > 0 && m_ObjUpTickBrush != null)
                    objFore = m_ObjUpTickBrush;
                else if (objSubItems[e.ColumnIndex].value < 0 && m_ObjDownTickBrush != null)
                    objFore = m_ObjDownTickBrush;
                if (objFore == null)
                    objFore = Brushes.Black;

                StringFormat objFormat = new StringFormat();
                objFormat.LineAlignment = StringAlignment.Center;
                objFormat.Trimming = StringTrimming.EllipsisCharacter;
                objFormat.FormatFlags = StringFormatFlags.NoWrap;
                HorizontalAlignment eAlign = m_ListViewControl.Columns[e.ColumnIndex].TextAlign;
                objFormat.Alignment = eAlign == HorizontalAlignment.Right ? StringAlignment.Far
                    : eAlign == HorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
                e.Graphics.DrawString(objSubItems[e.ColumnIndex].text, m_objBigFont ?? m_ListViewControl.Font, objFore, e.Bounds, objFormat);
                objFormat.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "m_ListViewControl_DrawSubItem()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The watch's columns as the configuration and the column profile take them: each shown
        /// column in its on-screen order (the blank column 0 left out), with its id, header, width
        /// and position.
        /// </summary>
        public CColumnInfo FillSelectFields()
        {
            CColumnInfo objColumnInfo = new CColumnInfo();
            int nSelected = 0;
            for (int nDisplay = 1; nDisplay < m_ListViewControl.Columns.Count; nDisplay++)
            {
                foreach (ColumnHeader objHeader in m_ListViewControl.Columns)
                {
                    int nColumnId;
                    if (objHeader.DisplayIndex != nDisplay || !int.TryParse(objHeader.Name, out nColumnId))
                        continue;
                    CArbitrageWatchColumns.CColumn objColumn;
                    string strName = CArbitrageWatchColumns.Columns.TryGetValue(nColumnId, out objColumn) ? objColumn.m_strText : objHeader.Text;
                    CArbitrageWatchColumnInfo.SetColumn(objColumnInfo, nSelected, nColumnId, strName, objHeader.Text, objHeader.Width, objHeader.TextAlign, nDisplay);
                    nSelected++;
                    break;
                }
            }
            objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nSelected;
            objColumnInfo.ColumnProperites.m_nNoOfColumns = nSelected;
            return objColumnInfo;
        }
    }

    /// <summary>
    /// Fills one arbitrage watch column into a CColumnInfo: its attribute entry and the position
    /// field of CColumnPos named after its id (ARBITRAGEWATCH_NSE_BID's is ARBITRAGEWATCH_NSE_BID_POS),
    /// which the list view and the open-interest update read.
    /// </summary>
    internal static class CArbitrageWatchColumnInfo
    {
        internal static void SetColumn(CColumnInfo f_objColumnInfo, int f_nIndex, int f_nColumnId, string f_strName, string f_strDisplayName,
            int f_nWidth, HorizontalAlignment f_eAlignment, int f_nPosition)
        {
            CColumnAttributes objAttr = f_objColumnInfo.m_objColumnAttr[f_nIndex];
            objAttr.m_nColoumnId = f_nColumnId;
            objAttr.m_btName = Encoding.ASCII.GetBytes(f_strName);
            objAttr.m_btDisplayName = Encoding.ASCII.GetBytes(f_strDisplayName);
            objAttr.m_nWidth = f_nWidth;
            objAttr.m_Alignment = f_eAlignment;
            objAttr.m_objToken = new Token(f_strName);

            string strIdName = Enum.GetName(typeof(CUIConstants.ArbitrageWatch_ColumnId), f_nColumnId);
            if (strIdName != null)
            {
                System.Reflection.FieldInfo objField = typeof(CColumnPos).GetField(strIdName + "_POS");
                if (objField != null && objField.FieldType == typeof(int))
                    objField.SetValue(f_objColumnInfo.m_objColumnPos, f_nPosition);
            }
        }
    }
}
