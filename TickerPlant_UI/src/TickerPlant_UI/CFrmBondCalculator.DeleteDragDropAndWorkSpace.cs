/*
 * Maintains the bond calculator's grid of bonds in m_objDataTable: it adds rows dropped from a
 * list view or restored from a saved workspace, shows the selected row's parameters in the input
 * controls, deletes rows and sorts them by column header. Each row carries a broadcast key in
 * "Key" and a '|' separated parameter string in "KeyForIndex". Callers read both back by field
 * position. For rows that follow a live price, m_ArrKeys and m_objScripCountHashTable count how
 * many rows share a broadcast key, and the LTP, LTY and flag tables hold values per key. Workspace
 * rows queue a calculation task on m_objSingleTonThread. ProcessCompleted takes the same row index
 * and keys, and fills the outputs only if that row is still in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Collections;
using TorveZo;
using TickerPlant_GlobalIndices;
using System.Web;
using System.Data.SqlClient;
using System.Web.Services.Configuration;
using TickerPlant_NSE;
using System.Data.SqlTypes;
using TickerPlant_NCX;
using System.Net.NetworkInformation;



namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Deletes the grid row last recorded by m_dgvGridView_RowStateChanged. For rows tied to a
        /// live price, it also drops the row's share of the broadcast-key reference count. When the
        /// last row for a key goes, it clears every per-key table entry for that key. The grid is
        /// then rebound to a fresh copy of the table, and the selection is moved to a nearby row.
        /// </summary>
        private void DeleteRowInGridView()
        {
            try
            {
                // m_nRowNumber is -1 when nothing has been selected, so the guard below turns a
                // Delete with no selection into a no-op.
                int nRowNumber = m_nRowNumber;

                if (nRowNumber != -1 && m_objDataTable.Rows.Count > nRowNumber)
                {

                    // The custom column holds the row kind set by FillDataTableFromWorkSpace:
                    // "UMP"/"UMY" for SB rows with a live key, "UCP"/"UCY" for others, or
                    // "BM/NLA".
                    string strRowType = Convert.ToString(m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_CUSTOM]);
                    string strbcastkey = "";
                    strbcastkey = Convert.ToString(m_objDataTable.Rows[nRowNumber]["Key"]);
                    // Only UMP and UMY rows were counted in m_objScripCountHashTable when they
                    // were added, so only they give a count back here. Other kinds go straight to
                    // the plain delete below.
                    if (strRowType == "UMY" || strRowType == "UMP")
                    {
                        // Collects keys whose last row is being removed; it holds at most this one
                        // key.
                        ArrayList objRemoveKeys = new ArrayList();
                        int nCount = 0;
                        if (m_objScripCountHashTable.ContainsKey(strbcastkey))
                        {
                           
                            // The count is the number of rows sharing this broadcast key. For
                            // example, two workspace rows with key K give a count of 2. Deleting
                            // one leaves 1, and deleting the second takes the branch below.
                            nCount = Convert.ToInt32(m_objScripCountHashTable[strbcastkey]);

                            if (nCount == 1)
                            {
                                //Remove From HashTable and Arraylist
                                objRemoveKeys.Add(strbcastkey);
                                // Last row for this key. The key leaves m_ArrKeys, the count table
                                // and every per-key value table, so a later row with the same key
                                // starts again from a count of 1.
                                m_ArrKeys.RemoveAt(m_ArrKeys.IndexOf(strbcastkey));
                                m_objScripCountHashTable.Remove(strbcastkey);
                                if (m_objLTPHashTable.ContainsKey(strbcastkey))
                                {
                                    m_objLTPHashTable.Remove(strbcastkey);
                                }
                                if (m_objLTYHashTable.ContainsKey(strbcastkey))
                                {
                                    m_objLTYHashTable.Remove(strbcastkey);
                                }
                                if (m_objLTPorLTYStringHashTable.ContainsKey(strbcastkey))
                                {
                                    m_objLTPorLTYStringHashTable.Remove(strbcastkey);
                                }
                                if (m_objNSEWDMPriceMultiplierHashTable.ContainsKey(strbcastkey))
                                {
                                    m_objNSEWDMPriceMultiplierHashTable.Remove(strbcastkey);
                                }
                            }
                            else
                            {
                                // Other rows still use this key, so the entry and its values stay
                                // and only the count drops by one.
                                m_objScripCountHashTable[strbcastkey] = (nCount - 1);
                            }
                        }
                        // The row is deleted before the unsubscribe call, so the table no longer
                        // holds it when the key is handed on.
                        m_objDataTable.Rows[nRowNumber].Delete();
                        if (objRemoveKeys.Count > 0)
                        {
                            // The last-row key is passed to m_delUnsubscribeTradeMonitor with
                            // argument 1.
                            m_delUnsubscribeTradeMonitor(objRemoveKeys, 1);
                        }

                    }
                    else
                    {
                        // Rows of other kinds were never counted, so no per-key state needs
                        // updating.
                        m_objDataTable.Rows[nRowNumber].Delete();

                        for (int nRow = 0; nRow < m_objDataTable.Rows.Count; nRow++)
                        {
                            if (strbcastkey == Convert.ToString(m_objDataTable.Rows[nRow]["Key"]))
                            {
                                break;
                            }
                        }
                    }
                    // The grid is bound to a copy of the table, not to m_objDataTable itself,
                    // while m_objDataTable stays the table that other methods index by row number.
                    DataTable objdatatableTemp = new DataTable();
                    objdatatableTemp = m_objDataTable.Copy();
                    m_dgvGridView.DataSource = objdatatableTemp;
                    // This keeps a row selected at the deleted position. With 5 rows, deleting
                    // index 4 leaves 4 rows; since the count equals 4, index 3 is selected.
                    // Deleting index 2 instead leaves 4 rows, and the row that moved up into index
                    // 2 is selected.
                    if (m_dgvGridView.Rows.Count != 0)
                    {
                        if (m_dgvGridView.Rows.Count == nRowNumber)
                        {
                            m_dgvGridView.Rows[nRowNumber - 1].Selected = true;
                        }
                        else if (m_dgvGridView.Rows.Count > nRowNumber)
                        {
                            m_dgvGridView.Rows[nRowNumber].Selected = true;
                        }
                    }
                    // With nothing left in the table, the buttons that act on rows are turned off.
                    if (m_objDataTable.Rows.Count == 0)
                    {
                        m_btnClear.Enabled = false;
                        m_btnModify.Enabled = false;
                        m_btnRefresh.Enabled = false;
                        m_BtnSaveAsProfile.Enabled = false;
                    }
                }
            }
            catch (Exception objException)
            {

                // Any exception, such as an index lookup failing, is logged with level 3 and the
                // delete is abandoned at that point.
                CErrorLog.WriteLog(m_strFormName, "DeleteRowInGridView()", objException.Message, (short)3);
            }
        }  


        /// <summary>
        /// The context-menu Delete does the same as pressing the Delete key in the grid; both act
        /// on the row stored in m_nRowNumber.
        /// </summary>
        private void m_ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            
           DeleteRowInGridView();
           
   
        }

        /// <summary>
        /// Lets through only digits, one decimal point and backspace. For example, with "12.5" in
        /// the box a second '.' is rejected, 'a' is rejected, and '7' and backspace pass. Setting
        /// e.Handled stops the character from reaching the text box.
        /// </summary>
        private void m_TPTextBoxRedemptionValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TPTextBoxRedemptionValue.Text;
            int nKeyChar;
            nKeyChar = e.KeyChar;
            // Characters between the CUIConstants values for 0 and 9 pass this test; anything else
            // must be the point or backspace to go on.
            if ((nKeyChar < CUIConstants.VAL_ASCII_0) || (nKeyChar > CUIConstants.VAL_ASCII_9))
            {
                if (nKeyChar != CUIConstants.VAL_ASCII_Point)
                {
                    if (nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            // A point is refused if the current text already has one, so the box keeps at most one
            // decimal separator when typing.
            if ((nKeyChar == CUIConstants.VAL_ASCII_Point) && (strText.Contains(".")))
            {
                e.Handled = true;
            }                 
        }

        /// <summary>
        /// Same key filter as the redemption value box: digits, backspace, and one decimal point
        /// for the LTP entry.
        /// </summary>
        private void m_TPTextBoxLTP_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TPTextBoxLTP.Text;
            int nKeyChar;
            nKeyChar = e.KeyChar;
            if ((nKeyChar < CUIConstants.VAL_ASCII_0) || (nKeyChar > CUIConstants.VAL_ASCII_9))
            {
                if (nKeyChar != CUIConstants.VAL_ASCII_Point)
                {
                    if (nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            if ((nKeyChar == CUIConstants.VAL_ASCII_Point) && (strText.Contains(".")))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter for the face value box: digits, backspace, and one decimal point.
        /// </summary>
        private void m_TPTextBoxFaceValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TPTextBoxFaceValue.Text;
            int nKeyChar;
            nKeyChar = e.KeyChar;
            if ((nKeyChar < CUIConstants.VAL_ASCII_0) || (nKeyChar > CUIConstants.VAL_ASCII_9))
            {
                if (nKeyChar != CUIConstants.VAL_ASCII_Point)
                {
                    if (nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            if ((nKeyChar == CUIConstants.VAL_ASCII_Point) && (strText.Contains(".")))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter for the required yield box: digits, backspace, and one decimal point.
        /// </summary>
        private void m_TPTextBoxReqYld_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TPTextBoxReqYld.Text;
            int nKeyChar;
            nKeyChar = e.KeyChar;
            if ((nKeyChar < CUIConstants.VAL_ASCII_0) || (nKeyChar > CUIConstants.VAL_ASCII_9))
            {
                if (nKeyChar != CUIConstants.VAL_ASCII_Point)
                {
                    if (nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            if ((nKeyChar == CUIConstants.VAL_ASCII_Point) && (strText.Contains(".")))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills the output columns of a row after its calculation, but only when that row still
        /// holds the same bond. Rows can be deleted or re-sorted after a task is queued, because
        /// DeleteRowInGridView and m_dgvGridView_CellClick both rebuild or reorder the table. So
        /// the row index alone is not trusted.
        /// </summary>
        private void ProcessCompleted(int f_nRowNumber, string f_strbcastkey, string f_strBondKey, bool f_bISComingFromWorkSpace)
        {
            try
            {
                // Work is done only on the thread that owns the form. When called from another
                // thread, nothing happens here.
                if (!this.InvokeRequired)
                {
                    // A row index past the end means rows were removed since the task was queued.
                    // For example, an index of 3 with only 3 rows left returns here.
                    if ((f_nRowNumber + 1) > m_objDataTable.Rows.Count)
                    {
                        return;
                    }
                    string strbcastkey = Convert.ToString(m_objDataTable.Rows[f_nRowNumber]["Key"]);
                    string strBondKey = Convert.ToString(m_objDataTable.Rows[f_nRowNumber]["KeyForIndex"]);
                    // Both the broadcast key and the parameter string must match what the caller
                    // captured. If either differs, the row at that index is now a different bond
                    // and its outputs are left alone.
                    if (strbcastkey != f_strbcastkey || strBondKey != f_strBondKey)
                    {
                        return;
                    }
                    AddOutputParameters(f_nRowNumber, f_bISComingFromWorkSpace);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessCompleted()", objException.Message, (short)3);
            }


        }

        /// <summary>
        /// Handles a drop from the list view. It takes the first dragged item's Name, a '|'
        /// separated record, and reads the segment from field 0 and the instrument type from field
        /// 1. It picks the symbol, plus the ISIN for CCIL bonds, from fixed positions, stores them
        /// with the raw record, and calls FormAndProcessRequest(1).
        /// </summary>
        private void CFrmBondCalculator_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // A drop is ignored while m_bIsRunningWebServiceReq is set, so a second request is
                // not started during a pending one.
                if (m_bIsRunningWebServiceReq == true)
                    return;


                // The payload comes from the shared CListViewControl.m_objDragItemData, not from
                // e.Data, so the drag-enter handlers below never inspect the dragged data.
                string strRow = ((ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Name;

                // The shared handle is reset to zero as soon as the item is read, before any
                // validation below can return.
                CListViewControl.m_objHandle = (IntPtr)0;

                if (strRow == null || strRow == "")
                    return;
                // For example, a Name of "S|T|a|SYM" gives segment S from field 0, instrument type
                // T from field 1 and symbol SYM from field 3. Convert.ToInt32 throws on
                // non-numeric fields, and the catch below logs it.
                string[] strRowArrary = strRow.Split(new Char[] { '|' });
                int nSegmentID = Convert.ToInt32(strRowArrary[0]);
                int nInstrumentType = Convert.ToInt32(strRowArrary[1]);



                // Only NSECM, BSECM and CCIL are handled; any other segment returns without
                // changing the stored state. Within a handled segment, an unmatched instrument
                // type leaves m_strSymbol as it was but still falls through to the request below.
                switch (nSegmentID)
                {
                    case (int)CGlobalVariables.ENUM_SEGMENTS.NSECM:
                        switch (nInstrumentType)
                        {
                            case (int)NSEConstants.ENUM_INSTRUMENT_TYPE.NCM:
                                // NSECM equity and SME records both carry the symbol in field 3.
                                m_strSymbol = Convert.ToString(strRowArrary[3]);
                                break;
                            case (int)NSEConstants.ENUM_INSTRUMENT_TYPE.NSECM_SME:
                                m_strSymbol = Convert.ToString(strRowArrary[3]);
                                break;
                        }
                        break;
                    case (int)CGlobalVariables.ENUM_SEGMENTS.BSECM:
                        switch (nInstrumentType)
                        {
                            case (int)BSEConstants.ENUM_INSTRUMENT_TYPE.BCM:
                                m_strSymbol = Convert.ToString(strRowArrary[3]);
                                break;
                        }
                        break;
                    case (int)CGlobalVariables.ENUM_SEGMENTS.CCIL:
                        switch (nInstrumentType)
                        {
                            case (int)CCILConstants.ENUM_INSTRUMENT_TYPE.INSTRUMENT_TYPE_BOND:
                                // CCIL bond records use a different layout: the symbol is in field
                                // 6 and the ISIN in field 3.
                                m_strSymbol = Convert.ToString(strRowArrary[6]);
                                m_strISIN = Convert.ToString(strRowArrary[3]);
                                break;
                        }
                        break;
                    default:
                        return;
                }
                // Segment, instrument type and the whole record are saved on the form before the
                // request, so FormAndProcessRequest works from these fields.
                m_nSegmentId = nSegmentID;
                m_nInstrumentType = nInstrumentType;
                m_strKeyInfo = strRow;
                if (m_strKeyInfo != "")
                {
                    FormAndProcessRequest(1);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmBondCalculator_DragDrop()", objException.Message, (short)3);
            }
        }

        /// <summary>
        /// Every drag over the form is accepted as a Move so the drop event can fire; what was
        /// dropped is checked only in CFrmBondCalculator_DragDrop.
        /// </summary>
        private void CFrmBondCalculator_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Drops on the grid go through the same handler as drops on the form, and errors are
        /// logged under the grid handler's name.
        /// </summary>
        private void m_dgvGridView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                CFrmBondCalculator_DragDrop(sender, e);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DragDrop()", objException.Message, (short)3);
            }
        }

        /// <summary>
        /// Same as the form: every drag over the grid is accepted as a Move.
        /// </summary>
        private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Drops on the header panel use the form's drop handler too.
        /// </summary>
        private void m_PanelHeader_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                CFrmBondCalculator_DragDrop(sender, e);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_DragDrop()", objException.Message, (short)3);
            }
        }

        /// <summary>
        /// Every drag over the header panel is accepted as a Move.
        /// </summary>
        private void m_PanelHeader_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// The Delete key removes the row last selected, the same as the context-menu item.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteRowInGridView();
            }
        }

        /// <summary>
        /// When a row becomes selected, it records its index and loads the row into the calculator
        /// controls and form fields. The data comes from the '|' separated KeyForIndex string and a
        /// few display columns. Each field is read only if the string is long enough, so a shorter
        /// string leaves that field's control or member holding the previous row's value.
        /// </summary>
        private void m_dgvGridView_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            
            try
            {
                // The event also fires when a row is deselected or changes state in other ways;
                // only selection is acted on.
                if (e.Row.Selected)
                {

                    // This index is used directly into m_objDataTable here, and it is the row that
                    // DeleteRowInGridView later removes.
                    m_nRowNumber = e.Row.Index;

                    string strSecurityType = "";
                    int nDayConvention = 0;
                    string strCalcuationType = "";
                    string strlastCalcuatedYTM = "";
                    string strLtpOrLTYTM = "";
                    // m_strActualKeyInfo holds the row's broadcast key for use by other form
                    // methods.
                    m_strActualKeyInfo = Convert.ToString(m_objDataTable.Rows[m_nRowNumber]["Key"]);
                    string strKeyForIndex = Convert.ToString(m_objDataTable.Rows[m_nRowNumber]["KeyForIndex"]);
                    string[] strFormAndIndexKey = strKeyForIndex.Split(new Char[] { '|' });
                    if (strFormAndIndexKey.Length > 0)
                    {
                        strSecurityType = strFormAndIndexKey[0];
                    }
                    // Field 0 "SB" rows get auto-update turned on. Their field 3 was replaced by
                    // "~" and field 18 blanked when loaded from a workspace, so the LTP/YTM boxes
                    // below are filled only for other rows.
                    if (strSecurityType == "SB")
                    {
                        m_CheckBoxAutoUpdate.Checked = true;
                    }
                    else
                    {
                        m_CheckBoxAutoUpdate.Checked = false;
                        if (strFormAndIndexKey.Length > 18)
                        {
                            strLtpOrLTYTM = Convert.ToString(strFormAndIndexKey[18]);
                        }
                        // Field 18 says whether field 3 is a price ("P") or a yield ("Y"). The
                        // matching box gets field 3, the other is cleared, and "~" clears both.
                        if (strLtpOrLTYTM == "P")
                        {
                            if (strFormAndIndexKey.Length > 3)
                            {
                                if (Convert.ToString(strFormAndIndexKey[3]) != "~")
                                {
                                    m_TPTextBoxLTP.Text = Convert.ToString(strFormAndIndexKey[3]);
                                    m_TPtextBoxYTMValue.Text = "";
                                }
                                else
                                {
                                    m_TPTextBoxLTP.Text = "";
                                    m_TPtextBoxYTMValue.Text = "";
                                }
                            }
                        }
                        else if (strLtpOrLTYTM == "Y")
                        {
                            if (strFormAndIndexKey.Length > 3)
                            {
                                if (Convert.ToString(strFormAndIndexKey[3]) != "~")
                                {
                                    m_TPtextBoxYTMValue.Text = Convert.ToString(strFormAndIndexKey[3]);
                                    m_TPTextBoxLTP.Text = "";
                                }
                                else
                                {
                                    m_TPtextBoxYTMValue.Text = "";
                                    m_TPTextBoxLTP.Text = "";
                                }
                            }
                        }
                    }
                    // Field 2 is the day-count code, used as the combo box's SelectedValue. A
                    // non-numeric value throws and the rest of the row is not loaded.
                    if (strFormAndIndexKey.Length > 2)
                    {
                        nDayConvention = Convert.ToInt32(strFormAndIndexKey[2]);
                        m_TPComboBoxDayConvention.SelectedValue = nDayConvention;
                    }
                    if (strFormAndIndexKey.Length > 1)
                    {
                        strCalcuationType = strFormAndIndexKey[1];
                    }
                    if (strFormAndIndexKey.Length > 4)
                    {
                        m_TPTextBoxRedemptionValue.Text = Convert.ToString(strFormAndIndexKey[4]);
                    }
                    if (strFormAndIndexKey.Length > 5)
                    {
                        // Fields 5 and 6 feed m_nFrequency and m_nCouponRate, which have no
                        // visible control here.
                        m_nFrequency = Convert.ToInt32(strFormAndIndexKey[5]);
                    }
                    if (strFormAndIndexKey.Length > 6)
                    {
                        m_nCouponRate = Convert.ToDouble(strFormAndIndexKey[6]);
                    }
                    if (strFormAndIndexKey.Length > 7)
                    {
                        m_TPTextBoxFaceValue.Text = Convert.ToString(strFormAndIndexKey[7]);
                    }
                    if (strFormAndIndexKey.Length > 8)
                    {
                        // Fields 8 to 10 are issue, settlement and redemption dates.
                        // Convert.ToDateTime throws on an empty or invalid value, which stops
                        // loading at that field.
                        m_dtIssueDate = Convert.ToDateTime(strFormAndIndexKey[8]);
                    }
                    if (strFormAndIndexKey.Length > 9)
                    {
                        m_TPDateTimePickerSettDate.Value = Convert.ToDateTime(strFormAndIndexKey[9]);
                    }
                    if (strFormAndIndexKey.Length > 10)
                    {
                        m_TPDateTimePickerRedeemDate.Value = Convert.ToDateTime(strFormAndIndexKey[10]);
                    }

                    if (strFormAndIndexKey.Length > 13)
                    {
                        // "~" in field 13 means no ISIN, so m_strISIN is cleared rather than
                        // keeping the previous row's value.
                        if (Convert.ToString(strFormAndIndexKey[13]) != "~")
                        {
                            m_strISIN = Convert.ToString(strFormAndIndexKey[13]);
                        }
                        else
                        {
                            m_strISIN = "";
                        }
                    }
                    if (strFormAndIndexKey.Length > 15)
                    {
                        // Fields 15, 20 and 21 are optional and skipped when empty. In that case
                        // the members keep whatever the previously selected row set.
                        if ((strFormAndIndexKey[15] != ""))
                        {
                            m_dtFirstCouponDate = Convert.ToDateTime(strFormAndIndexKey[15]);
                        }
                    }
                    if (strFormAndIndexKey.Length > 20)
                    {
                        if ((strFormAndIndexKey[20] != ""))
                        {
                            m_dtStepDate = Convert.ToDateTime(strFormAndIndexKey[20]);
                        }
                    }
                    if (strFormAndIndexKey.Length > 21)
                    {
                        if ((strFormAndIndexKey[21] != ""))
                        {
                            m_nStepRate = Convert.ToDouble(strFormAndIndexKey[21]);
                        }
                    }

                    // Unlike fields 15, 20 and 21, fields 16 and 17 are converted without an empty
                    // check.
                    if (strFormAndIndexKey.Length > 16)
                    {
                        m_dtMaturityDate = Convert.ToDateTime(strFormAndIndexKey[16]);
                    }
                    if (strFormAndIndexKey.Length > 17)
                    {
                        m_dtFirstSettDate = Convert.ToDateTime(strFormAndIndexKey[17]);
                    }
                    if (strFormAndIndexKey.Length > 19)
                    {
                        m_nTPNTCode = Convert.ToInt32(strFormAndIndexKey[19]);
                    }
                    if (strFormAndIndexKey.Length > 23)
                    {
                        m_strExchangeName = strFormAndIndexKey[23];
                    }
                    // These values come from the table's display columns, not from KeyForIndex,
                    // and are trimmed so the text comparisons below match exactly.
                    m_strCouponFreq = Convert.ToString(m_objDataTable.Rows[m_nRowNumber][TERMINAL_COLUMN_CPN_FREQ]).Trim();
                    m_strIssueDesc = Convert.ToString(m_objDataTable.Rows[m_nRowNumber][TERMINAL_COLUMN_BOND_DESC]).Trim();
                    m_strRedemptionType = Convert.ToString(m_objDataTable.Rows[m_nRowNumber][TERMINAL_COLUMN_REDEM_TYPE]).Trim();
                    m_strCouponType = Convert.ToString(m_objDataTable.Rows[m_nRowNumber][TERMINAL_COLUMN_CPN_TYPE]).Trim();
                    m_strSecurityType = Convert.ToString(m_objDataTable.Rows[m_nRowNumber][TERMINAL_COLUMN_ISS_TYPE]).Trim();
                    m_strOptionType = Convert.ToString(m_objDataTable.Rows[m_nRowNumber]["sOptionType"]).Trim();
                    // The YTM checkbox is enabled only for the seven coupon and redemption pairs
                    // listed, which are the coupon-bearing calculation types used in
                    // FillDataTableFromWorkSpace. Zero-coupon and TB rows have it disabled.
                    if ((m_strCouponType + " " + m_strRedemptionType == "FIXED BULLET")
                        || (m_strCouponType + " " + m_strRedemptionType == "FIXED PERP")
                        || (m_strCouponType + " " + m_strRedemptionType == "STEP CPN BULLET")
                        || (m_strCouponType + " " + m_strRedemptionType == "STEP CPN PERP")
                        || (m_strCouponType + " " + m_strRedemptionType == "FIXED SINKABLE")
                        || (m_strCouponType + " " + m_strRedemptionType == "STEP CPN SINKABLE")
                        || (m_strCouponType + " " + m_strRedemptionType == "FLOATING BULLET"))
                    {
                        m_CheckBoxYTM.Enabled = true;
                    }
                    else
                    {
                        m_CheckBoxYTM.Enabled = false;
                    }
                    if (strFormAndIndexKey.Length > 14)
                    {
                        strlastCalcuatedYTM = strFormAndIndexKey[14];


                        // Field 14 holds the last required yield. "~" means none was given, so the
                        // YTM box is checked; otherwise it is unchecked and the yield is shown in
                        // m_TPTextBoxReqYld.
                        if (strlastCalcuatedYTM == "~")
                        {
                            m_CheckBoxYTM.Checked = true;
                        }
                        else
                        {
                            m_CheckBoxYTM.Checked = false;
                            m_TPTextBoxReqYld.Text = strlastCalcuatedYTM;
                        }
                    }
                    string strGroupBoxText = "";
                    // The group box caption lists more parts as the bond type gets richer. TB
                    // shows description/redemption. Zero coupon adds the coupon type. Fixed, step
                    // and floating pairs also add the frequency. For example, FIXED with BULLET,
                    // description D and frequency F gives "D/BULLET/FIXED/F". Any other pair
                    // leaves the caption empty.
                    if (m_strSecurityType == "TB")
                    {
                        strGroupBoxText = m_strIssueDesc + "/" + m_strRedemptionType;
                    }
                    else if ((m_strCouponType + " " + m_strRedemptionType == "ZERO COUPON BULLET") ||
                                (m_strCouponType + " " + m_strRedemptionType == "ZERO COUPON SINKABLE"))
                    {
                        strGroupBoxText = m_strIssueDesc + "/" + m_strRedemptionType + "/" + m_strCouponType;
                    }
                    else if ((m_strCouponType + " " + m_strRedemptionType == "FIXED BULLET") ||
                                (m_strCouponType + " " + m_strRedemptionType == "FIXED PERP") ||
                                (m_strCouponType + " " + m_strRedemptionType == "FIXED SINKABLE"))
                    {
                        strGroupBoxText = m_strIssueDesc + "/" + m_strRedemptionType + "/" + m_strCouponType + "/" + m_strCouponFreq;
                    }
                    else if ((m_strCouponType + " " + m_strRedemptionType == "STEP CPN BULLET") || (m_strCouponType + " " + m_strRedemptionType == "STEP CPN PERP")
                        || (m_strCouponType + " " + m_strRedemptionType == "STEP CPN SINKABLE") || (m_strCouponType + " " + m_strRedemptionType == "FLOATING BULLET"))
                    {
                        strGroupBoxText = m_strIssueDesc + "/" + m_strRedemptionType + "/" + m_strCouponType + "/" + m_strCouponFreq;
                    }
                    m_GroupBoxFixed.Text = strGroupBoxText;
                 }                   
                
            }
            catch (Exception objException)
            {
                // Errors while loading a row, such as failed date or number conversions, are
                // logged and leave the controls partly updated.
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_RowStateChanged()", objException.Message, (short)3);
            }
        }

        /// <summary>
        /// Turns each saved workspace entry into a grid row and queues its calculation when a price
        /// or yield was saved. For live SB bonds, it registers per-key state and reference counts.
        /// After all entries are added, it binds the grid, enables the row buttons and registers
        /// every key in m_ArrKeys with m_delAddTradeMonitor. The entry list is cleared afterwards,
        /// so a second call adds nothing.
        /// </summary>
        private void FillDataTableFromWorkSpace()
        {
            try
            {
                if (m_objArrayListWorkspaceKey.Count > 0)
                {
                    for (int nRow = 0; nRow < m_objArrayListWorkspaceKey.Count; nRow++)
                    {
                        // Each entry has its own try/catch, so one malformed entry is logged and
                        // skipped while the others still load.
                        try
                        {


                            string strAllKeys = Convert.ToString(m_objArrayListWorkspaceKey[nRow]);

                            // Each entry is "parameter string + separator + broadcast key".
                            // Anything that does not split into exactly two parts is skipped.
                            string[] strAllKeysArr = strAllKeys.Split(new string[] { TERMINAL_BOND_KEYS_SEPARATOR_CONSTANTS }, StringSplitOptions.None);
                            if (strAllKeysArr.Length != 2)
                            {
                                continue;
                            }
                            string strKeyForindex = strAllKeysArr[0];
                            string strbcastKey = strAllKeysArr[1];



                            string strFormOf = "";
                            double dLtp = 0;
                            double dLTY = 0;
                            int nDaycount = 0;

                            string strCalcualtionType = "";
                            DateTime dtLastCouponDate = default(DateTime);
                            DateTime dtLastNextCouponDate = default(DateTime);
                            // Dates equal to 1 Jan 1900 mean "no date". Last and next coupon dates
                            // matching it are left empty in the row. Either day/month order parses
                            // this text to the same date.
                            DateTime dtCachecheForNullLastCouponDattime = DateTime.Parse("01/01/1900");
                            string strLtpOrLtyType = "";
                            bool bisIndex = false;

                            DataRow objRow = m_objDataTable.NewRow();
                            string[] strKeyForIndexWithDelimiter = strKeyForindex.Split(new char[] { '|' });
                            if (strKeyForIndexWithDelimiter.Length > 0)
                            {
                                strFormOf = strKeyForIndexWithDelimiter[0];
                            }

                            // bisIndex stays false when the delegate is not set, so every row is
                            // then marked "BM/NLA" and nothing is counted.
                            if (m_delGetKeyExistance != null)
                            {
                                m_delGetKeyExistance(strbcastKey, ref bisIndex);
                            }


                            if (strFormOf == "SB")
                            {
                                // For SB rows, the P/Y flag in field 18 is taken out and blanked
                                // in the stored string. The flag itself goes into
                                // m_objLTPorLTYStringHashTable. The first entry for a key is kept,
                                // and later ones are not written over.
                                if (strKeyForIndexWithDelimiter.Length > 18)
                                {
                                    strLtpOrLtyType = Convert.ToString(strKeyForIndexWithDelimiter[18]);
                                    strKeyForIndexWithDelimiter[18] = "";
                                }
                                if (strLtpOrLtyType.Trim() != "")
                                {
                                    if (!m_objLTPorLTYStringHashTable.ContainsKey(strbcastKey))
                                    {
                                        m_objLTPorLTYStringHashTable[strbcastKey] = strLtpOrLtyType;
                                    }
                                    if (strLtpOrLtyType == "P")
                                    {
                                        // The saved price moves out of field 3 into
                                        // m_objLTPHashTable, where a later entry for the same key
                                        // overwrites it. Field 3 becomes "~", which
                                        // m_dgvGridView_RowStateChanged treats as empty.
                                        dLtp = (Convert.ToDouble(strKeyForIndexWithDelimiter[3]));
                                        strKeyForIndexWithDelimiter[3] = "~";
                                        objRow[TERMINAL_COLUMN_CUSTOM] = "UMP";

                                        if (!m_objLTPHashTable.ContainsKey(strbcastKey))
                                        {
                                            m_objLTPHashTable.Add(strbcastKey, dLtp);
                                        }
                                        else
                                        {
                                            m_objLTPHashTable[strbcastKey] = dLtp;
                                        }

                                    }
                                    else if (strLtpOrLtyType == "Y")
                                    {
                                        // The yield case mirrors the price case, using
                                        // m_objLTYHashTable and the row kind "UMY".
                                        dLTY = (Convert.ToDouble(strKeyForIndexWithDelimiter[3]));
                                        strKeyForIndexWithDelimiter[3] = "~";

                                        objRow[TERMINAL_COLUMN_CUSTOM] = "UMY";
                                        if (m_objLTYHashTable.ContainsKey(strbcastKey))
                                        {
                                            m_objLTYHashTable[strbcastKey] = dLTY;
                                        }
                                        else
                                        {
                                            m_objLTYHashTable.Add(strbcastKey, dLTY);
                                        }

                                    }
                                }
                                else
                                {
                                    // SB rows with no saved flag are still treated as price rows.
                                    objRow[TERMINAL_COLUMN_CUSTOM] = "UMP";
                                }
                                // Each row for a live key adds one to that key's count. The first
                                // row for a key also adds it to m_ArrKeys and seeds zero LTP and
                                // LTY values if none exist. For example, three rows with key K
                                // leave a count of 3, which DeleteRowInGridView then counts down.
                                if (bisIndex)
                                {
                                    int nCount;
                                    if (m_ArrKeys.Contains(strbcastKey))
                                    {
                                        nCount = Convert.ToInt32(m_objScripCountHashTable[strbcastKey]);
                                        m_objScripCountHashTable[strbcastKey] = nCount + 1;
                                    }
                                    else
                                    {
                                        m_ArrKeys.Add(strbcastKey);
                                        m_objScripCountHashTable.Add(strbcastKey, 1);
                                        if (!m_objLTPHashTable.ContainsKey(strbcastKey))
                                        {
                                            m_objLTPHashTable.Add(strbcastKey,0);
                                        }

                                        if (!m_objLTYHashTable.ContainsKey(strbcastKey))
                                        {
                                            m_objLTYHashTable.Add(strbcastKey, 0);
                                        }
                                    }
                                }
                                else
                                {
                                    // A key that is not live overrides any UMP/UMY kind set above,
                                    // and the row is not counted.
                                    objRow[TERMINAL_COLUMN_CUSTOM] = "BM/NLA";
                                }
                            }
                            else
                            {
                                // Non-SB rows keep field 18 and field 3 in the stored string. The
                                // value is parsed here, but only the row kind depends on it.
                                if (strKeyForIndexWithDelimiter.Length > 18)
                                {
                                    strLtpOrLtyType = Convert.ToString(strKeyForIndexWithDelimiter[18]);
                                }
                                if (strLtpOrLtyType == "P")
                                {
                                    objRow[TERMINAL_COLUMN_CUSTOM] = "UCP";
                                    if (strKeyForIndexWithDelimiter.Length > 3)
                                    {
                                        dLtp = (Convert.ToDouble(strKeyForIndexWithDelimiter[3]));
                                    }
                                }
                                else if (strLtpOrLtyType == "Y")
                                {
                                    objRow[TERMINAL_COLUMN_CUSTOM] = "UCY";
                                    if (strKeyForIndexWithDelimiter.Length > 3)
                                    {
                                        dLTY = (Convert.ToDouble(strKeyForIndexWithDelimiter[3]));
                                    }
                                }
                                // As with SB rows, a key that is not live makes the row "BM/NLA"
                                // whatever flag it had. A live row with no flag leaves the kind
                                // column unset.
                                if (!bisIndex)
                                {
                                    objRow[TERMINAL_COLUMN_CUSTOM] = "BM/NLA";
                                }

                            }


                            if (strKeyForIndexWithDelimiter.Length > 2)
                            {

                                // Field 2 is shown as the day-count name from
                                // m_objDayConventionHashTable. An unknown code leaves the column
                                // empty.
                                nDaycount = Convert.ToInt32(strKeyForIndexWithDelimiter[2]);
                                if (m_objDayConventionHashTable.ContainsKey(nDaycount))
                                {
                                    string strDayConvention = Convert.ToString(m_objDayConventionHashTable[nDaycount]);
                                    objRow[TERMINAL_COLUMN_DAY_CONV] = strDayConvention;
                                }

                            }
                            // Fields 23 to 28 carry display text for issue type, redemption type,
                            // coupon type, exchange, description and coupon frequency.
                            if (strKeyForIndexWithDelimiter.Length > 25)
                            {
                                objRow[TERMINAL_COLUMN_ISS_TYPE] = strKeyForIndexWithDelimiter[25];
                            }
                            if (strKeyForIndexWithDelimiter.Length > 26)
                            {
                                objRow[TERMINAL_COLUMN_REDEM_TYPE] = strKeyForIndexWithDelimiter[26];
                            }
                            if (strKeyForIndexWithDelimiter.Length > 27)
                            {
                                objRow[TERMINAL_COLUMN_CPN_TYPE] = strKeyForIndexWithDelimiter[27];
                            }
                            if (strKeyForIndexWithDelimiter.Length > 23)
                            {
                                objRow[TERMINAL_COLUMN_SEXCHANGE] = strKeyForIndexWithDelimiter[23];
                            }
                            if (strKeyForIndexWithDelimiter.Length > 24)
                            {
                                objRow[TERMINAL_COLUMN_BOND_DESC] = strKeyForIndexWithDelimiter[24];
                            }

                            if (strKeyForIndexWithDelimiter.Length > 13)
                            {
                                if (strKeyForIndexWithDelimiter[13] != "~")
                                {
                                    objRow["sISIN"] = strKeyForIndexWithDelimiter[13];
                                }
                            }

                            if (strKeyForIndexWithDelimiter.Length > 1)
                            {
                                strCalcualtionType = strKeyForIndexWithDelimiter[1];
                            }
                            if (strKeyForIndexWithDelimiter.Length > 7)
                            {
                                if (strKeyForIndexWithDelimiter[7] != "")
                                {
                                    // A face value of zero is treated as absent and the cell is
                                    // left empty. Coupon rate and step rate below work the same
                                    // way.
                                    if (Convert.ToDouble(strKeyForIndexWithDelimiter[7]) != 0)
                                    {
                                        objRow[TERMINAL_COLUMN_FACE_VAL] = Convert.ToDouble(strKeyForIndexWithDelimiter[7]);
                                    }
                                }
                            }
                            if (strKeyForIndexWithDelimiter.Length > 8)
                            {
                                if (strKeyForIndexWithDelimiter[8] != "")
                                {
                                    objRow[TERMINAL_COLUMN_ISS_DT] = Convert.ToDateTime(strKeyForIndexWithDelimiter[8]);
                                }
                            }
                            if (strKeyForIndexWithDelimiter.Length > 9)
                            {
                                if (strKeyForIndexWithDelimiter[9] != "")
                                {
                                    objRow[TERMINAL_COLUMN_SETT_DATE] = Convert.ToDateTime(strKeyForIndexWithDelimiter[9]);
                                }
                            }
                            if (strKeyForIndexWithDelimiter.Length > 10)
                            {
                                if (strKeyForIndexWithDelimiter[10] != "")
                                {
                                    objRow[TERMINAL_COLUMN_REDEM_DT] = Convert.ToDateTime(strKeyForIndexWithDelimiter[10]);
                                }
                            }
                            // Coupon dates, frequency and rate apply only to the seven
                            // coupon-bearing calculation types in field 1; zero-coupon and TB rows
                            // leave those columns empty.
                            if (strCalcualtionType == "FIXED BULLET" || strCalcualtionType == "FIXED PERP" ||
                                    strCalcualtionType == "STEP CPN BULLET" || strCalcualtionType == "STEP CPN PERP" ||
                                    strCalcualtionType == "FIXED SINKABLE" ||
                                    strCalcualtionType == "STEP CPN SINKABLE" || strCalcualtionType == "FLOATING BULLET")
                            {
                                if (strKeyForIndexWithDelimiter.Length > 11)
                                {
                                    if ((strKeyForIndexWithDelimiter[11] != ""))
                                    {
                                        dtLastCouponDate = Convert.ToDateTime(strKeyForIndexWithDelimiter[11]);
                                        if (DateTime.Compare(dtLastCouponDate.Date, dtCachecheForNullLastCouponDattime.Date) != 0)
                                        {
                                            objRow[TERMINAL_COLUMN_LC_DT] = Convert.ToDateTime(strKeyForIndexWithDelimiter[11]);
                                        }
                                    }
                                }
                                if (strKeyForIndexWithDelimiter.Length > 12)
                                {
                                    if ((strKeyForIndexWithDelimiter[12] != ""))
                                    {
                                        dtLastNextCouponDate = Convert.ToDateTime(strKeyForIndexWithDelimiter[12]);
                                        if (DateTime.Compare(dtLastNextCouponDate.Date, dtCachecheForNullLastCouponDattime.Date) != 0)
                                        {
                                            objRow[TERMINAL_COLUMN_NC_DT] = Convert.ToDateTime(strKeyForIndexWithDelimiter[12]);
                                        }
                                    }
                                }
                                if (strKeyForIndexWithDelimiter.Length > 28)
                                {

                                    if ((strKeyForIndexWithDelimiter[28] != ""))
                                    {
                                        objRow[TERMINAL_COLUMN_CPN_FREQ] = strKeyForIndexWithDelimiter[28];
                                    }
                                }
                                if (strKeyForIndexWithDelimiter.Length > 6)
                                {
                                    if (strKeyForIndexWithDelimiter[6] != "")
                                    {
                                        if ((Convert.ToDouble(strKeyForIndexWithDelimiter[6]) != 0))
                                        {
                                            objRow[TERMINAL_COLUMN_CPN_RATE] = Convert.ToDouble(strKeyForIndexWithDelimiter[6]);
                                        }
                                    }
                                }
                            }

                            // Step date and step rate are filled only for the three step-coupon
                            // types.
                            if (strCalcualtionType == "STEP CPN BULLET" || strCalcualtionType == "STEP CPN PERP" || strCalcualtionType == "STEP CPN SINKABLE")
                            {
                                if (strKeyForIndexWithDelimiter.Length > 20)
                                {
                                    if ((strKeyForIndexWithDelimiter[20] != ""))
                                    {
                                        objRow[TERMINAL_COLUMN_STEP_DATE] = Convert.ToDateTime(strKeyForIndexWithDelimiter[20]);
                                    }
                                }
                                if (strKeyForIndexWithDelimiter.Length > 21)
                                {
                                    if ((strKeyForIndexWithDelimiter[21] != ""))
                                    {
                                        if ((Convert.ToDouble(strKeyForIndexWithDelimiter[21]) != 0))
                                        {
                                            objRow[TERMINAL_COLUMN_STEP_RATE] = Convert.ToDouble(strKeyForIndexWithDelimiter[21]);
                                        }
                                    }
                                }
                            }
                            if (strKeyForIndexWithDelimiter.Length > 22)
                            {
                                objRow["sOptionType"] = strKeyForIndexWithDelimiter[22];
                            }


                            // The fields are joined again with '|' so that the stored string
                            // carries the SB edits above. For example, a price in field 3 becomes
                            // "~" and field 18 becomes empty.
                            strKeyForindex = "";
                            for (int nCountIndex = 0; nCountIndex < strKeyForIndexWithDelimiter.Length; nCountIndex++)
                            {
                                if (strKeyForindex == "")
                                {
                                    strKeyForindex = strKeyForIndexWithDelimiter[nCountIndex];
                                }
                                else
                                {
                                    strKeyForindex = strKeyForindex + '|' + strKeyForIndexWithDelimiter[nCountIndex];
                                }
                            }

                            objRow["Key"] = strbcastKey;
                            objRow["KeyForIndex"] = strKeyForindex;

                            // The new row goes at the end, and that index is what the queued task
                            // carries.
                            int nRowNumberToAdd = m_objDataTable.Rows.Count;
                            m_objDataTable.Rows.InsertAt(objRow, nRowNumberToAdd);


                            // for WorkSpace 
                            if (strLtpOrLtyType.Trim() != "")
                            {
                                // The calculation routine is picked from field 1. The task
                                // receives the row index, broadcast key, rebuilt parameter string
                                // and true, which match the parameters of ProcessCompleted.
                                // Calculation types not listed are not queued.
                                if (strCalcualtionType == "TB")
                                {
                                    m_objThreadCallback = CalculationForTBillBondBullet;
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new object[] { nRowNumberToAdd, strbcastKey, strKeyForindex, true });
                                }

                                else if (strCalcualtionType == "ZERO COUPON BULLET")
                                {
                                    m_objThreadCallback = CalculationForZeroCouponBondBullet;
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new object[] { nRowNumberToAdd, strbcastKey, strKeyForindex, true });
                                }
                                else if (strCalcualtionType == "ZERO COUPON SINKABLE")
                                {
                                    m_objThreadCallback = CalculationForZeroCouponBondSinkable;
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new object[] {  nRowNumberToAdd, strbcastKey, 
                                        strKeyForindex, true } );
                                }
                                else if (strCalcualtionType == "FIXED SINKABLE")
                                {
                                    m_objThreadCallback = CalculationForFixRateSinkableBond;
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new object[] {  nRowNumberToAdd, strbcastKey,
                                        strKeyForindex, true  });
                                }
                                else if (strCalcualtionType == "STEP CPN SINKABLE")
                                {
                                    m_objThreadCallback = CalculationForSinkableStepRateBond;
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new object[] { nRowNumberToAdd, strbcastKey, 
                                        strKeyForindex, true } );
                                }
                                 
                                else if (strCalcualtionType == "FIXED BULLET" || strCalcualtionType == "FIXED PERP" || strCalcualtionType == "FLOATING BULLET")
                                {
                                    // For fixed, perpetual and floating bullet bonds, the
                                    // Excel-based routine is used when GetExcelApplicationType
                                    // returns a value, and the plain routine otherwise.
                                    officeType = CUIFunctions.GetExcelApplicationType();
                                    if (officeType != null)
                                    {
                                        m_objThreadCallback = CalculationForFixRateBulletBondForExcel;
                                    }
                                    else
                                    {
                                        m_objThreadCallback = CalculationForFixRateBulletBond;

                                    }
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new object[] { nRowNumberToAdd, strbcastKey, 
                                        strKeyForindex, true  });
                                }
                                else if (strCalcualtionType == "STEP CPN BULLET" || strCalcualtionType == "STEP CPN PERP")
                                {
                                    m_objThreadCallback = CalculationForStepRateBond;
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new object[] { nRowNumberToAdd, strbcastKey, 
                                        strKeyForindex, true } );
                                }
                            }

                        }
                        catch (Exception objException)
                        {
                            CErrorLog.WriteLog(m_strFormName, "FillDataTableFromWorkSpace1()", objException.Message, (short)3);
                        }
                    }
                    // Unlike DeleteRowInGridView, the grid is bound here to m_objDataTable itself
                    // rather than to a copy.
                    m_dgvGridView.DataSource = m_objDataTable;
                    // Clearing the list means the same workspace entries cannot be added twice by
                    // a repeated call.
                    m_objArrayListWorkspaceKey.Clear();
                    if (m_objDataTable.Rows.Count > 0)
                    {
                        m_BtnApply.Enabled = true;
                        m_TPDateTimePickerSettDate.Enabled = true;
                        m_TPDateTimePickerRedeemDate.Enabled = true;
                        m_btnModify.Enabled = true;
                        m_btnClear.Enabled = true;
                        m_btnRefresh.Enabled = true;
                        // With rows present, the calculation and editing controls are enabled, but
                        // Save As Profile is kept disabled.
                        m_BtnSaveAsProfile.Enabled = false;
                        m_bIsCalculative = true;
                    }

                    if (m_ArrKeys.Count > 0)
                    {
                        if (m_delGetCollectionList != null)
                        {
                            // m_objArrayListKeyCheck is refreshed from the delegate right before
                            // IsHashKeyExist checks m_ArrKeys.
                            m_objArrayListKeyCheck = m_delGetCollectionList();
                        }

                        bool bisAvailable = IsHashKeyExist(m_ArrKeys);
                        if (bisAvailable)
                        {
                            // Every key in m_ArrKeys is passed to m_delAddTradeMonitor, including
                            // keys from earlier loads, and only when IsHashKeyExist returns true.
                            for (int nRows = 0; nRows < m_ArrKeys.Count; nRows++)
                            {

                                string strKeys = Convert.ToString(m_ArrKeys[nRows]);

                                m_delAddTradeMonitor(this, strKeys);
                            }
                        }
                    }
                }


            }
            catch (Exception objException)
            {
                // This outer catch logs failures outside the per-entry loop, such as binding or
                // registering keys.
                CErrorLog.WriteLog(m_strFormName, "FillDataTableFromWorkSpace()", objException.Message, (short)3);
            }
        }
        /// <summary>
        /// A header click sorts the table by that column. Clicking the same column again flips
        /// between ascending and descending. The sorted result replaces m_objDataTable, which
        /// changes row indices; this is why ProcessCompleted checks keys before writing to a row.
        /// </summary>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // Row index -1 is the header row; column -1 is the row-header cell, which is ignored.
            if ((e.RowIndex == -1) && (e.ColumnIndex != -1))
            {
                string strColumnName = "";
                strColumnName = Convert.ToString(m_dgvGridView.Columns[e.ColumnIndex].Name);
                DataSet ds = new DataSet();
                DataView dv = new DataView();
                ds.Tables.Add(m_objDataTable);
                dv = ds.Tables[0].DefaultView;

                // The click count's parity picks the direction. A new column sets the count to 1
                // with ascending order. The next click on it sees 1, which is odd, so it sorts
                // descending and sets the count to 2. A third click sees 2, which is even, so it
                // sorts ascending again.
                if (m_strCheckColumnIndex == strColumnName)
                {
                    if ((m_nCheckColumnClickCount % 2) == 0)
                    {
                        m_nCheckColumnClickCount++;
                        dv.Sort = (strColumnName + " Asc");
                    }
                    else
                    {
                        m_nCheckColumnClickCount++;
                        dv.Sort = (strColumnName + " Desc");
                    }
                }
                else
                {
                    m_nCheckColumnClickCount = 1;
                    dv.Sort = (strColumnName + " Asc");
                }

                m_strCheckColumnIndex = strColumnName;
                ds = new DataSet();
                // The view's sorted rows are copied into a new table, and the grid is bound to
                // that copy, so the sort order stays put instead of being applied only through the
                // view.
                ds.Tables.Add(dv.ToTable());
                m_objDataTable = new DataTable();
                m_objDataTable = ds.Tables[0].Copy();
                m_dgvGridView.DataSource = m_objDataTable;
                
            }
        }

        private void m_dgvGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {

        }
        
        

        
    }
}
