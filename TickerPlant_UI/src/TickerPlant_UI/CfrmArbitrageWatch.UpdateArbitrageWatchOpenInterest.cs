/*
 * Updates the open-interest cell of one arbitrage-watch row when an open-interest figure arrives.
 * The row is found by its code key, and its contract type, read from a key-to-type table, chooses
 * the current-month or next-month open-interest column. The text is written into the row's
 * owner-draw subitem array, and only the row's area is invalidated so that the owner-draw paint
 * code shows it. Segment 4 uses the generic columns, while segment 9 prefers its own columns and
 * falls back to the generic ones.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_GeneralFeed;


namespace TickerPlant_UI
{
    /// <summary>
    /// Summary description for CfrmArbitrageWatch.
    /// </summary>
    public partial class CfrmArbitrageWatch : System.Windows.Forms.Form, IGeneralUIWindow
    {
        /// <summary>
        /// Always returns 0, whether the cell was updated, skipped or an exception was thrown.
        /// Callers therefore cannot tell from the result whether anything changed.
        /// </summary>
        private short UpdateArbitrageWatchOpenInterest(int f_nSegmentId, int f_nInstrumentType, int f_nOpenInterest, String f_strKeyInfo, String f_strFTCodeKey)
        {
            try
            {
                int nIndex;
                int nColPos = 0;
                m_stSubitem[] lstSubItems;
                ListViewItem.ListViewSubItem objListViewSubItem = null;
                CArbitrageWatchDataInfo objArbitrageWatchDataInfo;
                String strOpenInterest;


                // Gives -1 when no row has this key. Every update below is then skipped.
                nIndex = m_ListViewControl.Items.IndexOfKey(f_strFTCodeKey);
                nColPos = 0;
                int nContractType = 0;

                // This array of owner-draw cells is what the custom paint code reads. Writing here
                // changes what is shown without touching the ListView's own subitem text. If the
                // key has no entry, the array is null, and the later indexing throws into the
                // catch.
                lstSubItems = (m_stSubitem[])m_objMarketPictureHashforOwnerDraw[f_strFTCodeKey];
                objArbitrageWatchDataInfo = (CArbitrageWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo];
               
                // Without an entry, nContractType stays 0 and matches neither contract-type
                // branch, so nothing is updated.
                if (m_objKeyAndContractType[f_strKeyInfo] != null)
                {
                    nContractType = Convert.ToInt32(m_objKeyAndContractType[f_strKeyInfo]);
                }

                if (nIndex != -1)
                {
                    // This is taken while nColPos is still 0, so the bounds invalidated below are
                    // those of the row's first subitem, not of the open-interest column.
                    objListViewSubItem = m_ListViewControl.Items[nIndex].SubItems[nColPos];

                    // Any segment other than 4 or 9 falls through the switch with no change.
                    switch (f_nSegmentId)
                    {
                        case 4:
                        {
                            // Current-month contracts go to the first-month OI column and
                            // next-month contracts to the second-month OI column. A column
                            // position of -1 means that column is not shown, so the update is
                            // skipped.
                            if (nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CurrentMonthContractClosePrice))
                            {
                                if (m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MOI_POS != -1 && nIndex != -1)
                                {
                                    nColPos = m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MOI_POS;
                                    strOpenInterest = f_nOpenInterest.ToString();
                                    // A zero open interest is shown as an empty cell rather than
                                    // "0". For example, 0 displays blank, while 1500 displays
                                    // "1500".
                                    if (strOpenInterest == "0" || strOpenInterest == null)
                                    {
                                            lstSubItems[nColPos].text = "";
                                    }
                                    else
                                    {
                                            lstSubItems[nColPos].text = strOpenInterest;
                                    }
                                    // The numeric value is reset to 0 for every open-interest
                                    // write, so only the text carries the figure.
                                    lstSubItems[nColPos].value = 0;
                                    // Invalidating only this rectangle repaints just that area
                                    // instead of the whole list. The new text becomes visible on
                                    // the next paint.
                                    m_ListViewControl.Invalidate(objListViewSubItem.Bounds);
                                }
                            }
                            else if (nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NextMonthContractClosePrice))
                            {
                                if (m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MOI_POS != -1 && nIndex != -1)
                                {
                                    nColPos = m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MOI_POS;
                                    strOpenInterest = f_nOpenInterest.ToString();
                                    if (strOpenInterest == "0" || strOpenInterest == null)
                                    {
                                        lstSubItems[nColPos].text = "";
                                    }
                                    else
                                    {
                                        lstSubItems[nColPos].text = strOpenInterest;
                                    }
                                    lstSubItems[nColPos].value = 0;
                                    m_ListViewControl.Invalidate(objListViewSubItem.Bounds);
                                }
                            }
                            break;
                        }

                        // Segment 9 has its own OI columns, which take priority over the generic
                        // ones.
                        case 9:
                        {

                            if (nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CurrentMonthContractClosePrice))
                            {
                                // The update proceeds if either column is present. For example,
                                // with NCDEX_1MOI_POS = 7 and 1MOI_POS = 5, column 7 is used. With
                                // NCDEX_1MOI_POS = -1 and 1MOI_POS = 5, column 5 is used.
                                if ((m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MOI_POS != -1 || m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MOI_POS != -1) && nIndex != -1)
                                {
                                    if (m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MOI_POS != -1)
                                    {
                                        nColPos = m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MOI_POS;
                                    }
                                    else
                                    {
                                        nColPos = m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MOI_POS;
                                    }
                                    strOpenInterest = f_nOpenInterest.ToString();
                                    if (strOpenInterest == "0" || strOpenInterest == null)
                                    {
                                        lstSubItems[nColPos].text = "";
                                    }
                                    else
                                    {
                                        lstSubItems[nColPos].text = strOpenInterest;
                                    }
                                    lstSubItems[nColPos].value = 0;
                                    m_ListViewControl.Invalidate(objListViewSubItem.Bounds);
                                }
                            }
                            else if (nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NextMonthContractClosePrice))
                            {
                                // This follows the same selection as the current-month case, using
                                // the second-month positions. The row check is nested here instead
                                // of being joined to the column test.
                                if (m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MOI_POS != -1 || m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MOI_POS != -1)
                                {
                                    if (nIndex != -1)
                                    {
                                        if (m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MOI_POS != -1)
                                        {
                                            nColPos = m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MOI_POS;
                                        }
                                        else
                                        {
                                            nColPos = m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MOI_POS;
                                        }
                                        strOpenInterest = f_nOpenInterest.ToString();
                                        // As above, a zero open interest leaves the cell blank.
                                        if (strOpenInterest == "0" || strOpenInterest == null)
                                        {
                                            lstSubItems[nColPos].text = "";
                                        }
                                        else
                                        {
                                            lstSubItems[nColPos].text = strOpenInterest;
                                        }
                                        lstSubItems[nColPos].value = 0;
                                        m_ListViewControl.Invalidate(objListViewSubItem.Bounds);
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
                // This point is reached both after an update and when the row was not found.
                return 0;
            }
            catch (Exception)
            {
                // Errors such as a missing owner-draw array or a column position outside the array
                // are swallowed here. The cell then keeps its previous text.
                return 0;
            }
        }
    }
}
