/*
 * Handles row deletion, header sorting, window-state menu items and input events for the parity
 * calculator grid. Each row subscribes a base contract key, a future contract key and usually a
 * base currency key. m_objBCastrequestCountHashTable and m_objCurrencyBCastrequestCountHashTable
 * count how many rows use each key, and m_arrKeys and m_arrCurrencyKeys list the subscribed keys.
 * Deleting a row lowers those counts and sends SendEventDelBCastRequestEvnt for keys no longer
 * used. A right-button MouseDown stores the row index in m_nRowNumber, which the Delete menu item
 * and the Delete key later act on. CellMouseUp on a header rebuilds m_objDataTable in the grid's
 * displayed order, because deletion removes the same index from both.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;


namespace TickerPlant_UI
{

    public partial class CFrmParityCalculator: frmUIBase, IGeneralUIWindow
    {   

        /// <summary>
        /// Deletes the row last recorded by the right-click MouseDown, not the current selection.
        /// Keys are released by reference count: each key's count goes down by one, and a key whose
        /// count was 1 is collected and sent in one batched delete request. All exceptions are
        /// caught and logged with level 3, so a failure part way leaves earlier count changes in
        /// place.
        /// </summary>
        private void DeleteRowInGridView()
        {
            try
            {
			    // HitTest gives -1 when the right-click hit no row, such as a column header or
			    // empty space, so deletion is then a no-op.
			    if (m_nRowNumber != -1)
			    {
                    // Guards against an index that is past the end because rows were removed after
                    // the right-click.
                    if (m_dgvGridView.Rows.Count > m_nRowNumber)
                    {
                        ArrayList arrKeysToSendBcast = new ArrayList();
                        string strSelectedSecurity ="",strBaseCurrency = "",strFutureSecurity = "";
                        int nBCastCount = 0;
                        m_dgvGridView.Rows[m_nRowNumber].Cells["BaseContractKey"].Value.ToString();
                        // Stored keys may carry a prefix before "@@". Only the second segment is
                        // used as the subscription key: "A@@B" gives "B", and "A@@B@@C" also gives
                        // "B".
                        strSelectedSecurity = m_dgvGridView.Rows[m_nRowNumber].Cells["BaseContractKey"].Value.ToString();
                        if (strSelectedSecurity.Contains("@@"))
                        {
                            strSelectedSecurity = strSelectedSecurity.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        m_dgvGridView.Rows[m_nRowNumber].Cells["FutureContractKey"].Value.ToString();
                        strFutureSecurity = m_dgvGridView.Rows[m_nRowNumber].Cells["FutureContractKey"].Value.ToString();
                        if (strFutureSecurity.Contains("@@"))
                        {
                            strFutureSecurity = strFutureSecurity.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        strBaseCurrency = m_dgvGridView.Rows[m_nRowNumber].Cells[TERMINAL_COLUMN_BASE_CURRENCY_KEY].Value.ToString();
                        if (strBaseCurrency.Contains("@@"))
                        {
                            strBaseCurrency = strBaseCurrency.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }

                       
                        // A count of 1 means this row is the last user of the key, so the key
                        // leaves m_arrKeys and the count table. Otherwise the count is lowered,
                        // for example from 3 to 2, and the subscription stays.
                        if (m_objBCastrequestCountHashTable.ContainsKey(strSelectedSecurity))
                        {
                            nBCastCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strSelectedSecurity]);
                            if (nBCastCount == 1)
                            {
                                arrKeysToSendBcast.Add(strSelectedSecurity);
                                m_arrKeys.RemoveAt(m_arrKeys.IndexOf(strSelectedSecurity));
                                m_objBCastrequestCountHashTable.Remove(strSelectedSecurity);
                            }
                            else
                            {
                                m_objBCastrequestCountHashTable[strSelectedSecurity] = nBCastCount - 1;
                            }
                            
                        }
                        
                        // Same reference-count release as above, applied to the future contract
                        // key.
                        if (m_objBCastrequestCountHashTable.ContainsKey(strFutureSecurity))
                        {
                            nBCastCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strFutureSecurity]);
                            if(nBCastCount == 1)
                            {
                                arrKeysToSendBcast.Add(strFutureSecurity);
                                m_arrKeys.RemoveAt(m_arrKeys.IndexOf(strFutureSecurity));
                                m_objBCastrequestCountHashTable.Remove(strFutureSecurity);
                            }else
                            {
                                m_objBCastrequestCountHashTable[strFutureSecurity] = nBCastCount - 1;
                            }
                            
                        }
                        // A base currency containing "OTHER" has no currency count entry to
                        // release, so the currency tables are left untouched.
                        if (!(strBaseCurrency.Contains("OTHER")) )
                        {
                            if(m_objCurrencyBCastrequestCountHashTable.ContainsKey(strBaseCurrency))
                            {
                                nBCastCount = Convert.ToInt32(m_objCurrencyBCastrequestCountHashTable[strBaseCurrency]);
                                if (nBCastCount == 1)
                                {
                                    arrKeysToSendBcast.Add(strBaseCurrency);
                                    m_arrCurrencyKeys.RemoveAt(m_arrCurrencyKeys.IndexOf(strBaseCurrency));
                                    m_objCurrencyBCastrequestCountHashTable.Remove(strBaseCurrency);
                                }
                                else
                                {
                                    m_objCurrencyBCastrequestCountHashTable[strBaseCurrency] = nBCastCount - 1;
                                }
                            }
                            
                        }
                        // The grid is bound to a separate copy of m_objDataTable (see
                        // CellMouseUp), so the row is removed from both tables. Using one index
                        // for both relies on their rows being kept in the same order.
                        m_objDataTable.Rows[m_nRowNumber].Delete();
                        m_dgvGridView.Rows.RemoveAt(m_nRowNumber);
                        
                        // Sends a single delete request for all keys whose counts dropped to zero
                        // in this call, with 1 passed as the second argument as at every other
                        // call site.
                        if (arrKeysToSendBcast.Count > 0)
                        {
                            SendEventDelBCastRequestEvnt(arrKeysToSendBcast,1);
                        }
                        // Once the last row is gone, any keys still listed are released in bulk.
                        // Their counts are also dropped, so the next added row starts
                        // subscriptions from scratch.
                        if(m_objDataTable.Rows.Count == 0)
                        {
                            if (m_arrKeys.Count > 0)
                            {
                                SendEventDelBCastRequestEvnt(m_arrKeys, 1);
                                
                                // Removes each remaining key's count before the list is cleared
                                // below. Clearing the list first would leave nothing to iterate.
                                for (int i = 0; i < m_arrKeys.Count; i++)
                                {
                                    m_objBCastrequestCountHashTable.Remove(m_arrKeys[i]);
                                }

                            }
                            m_arrKeys.Clear();
                            if (m_arrCurrencyKeys.Count > 0)
                            {
                                SendEventDelBCastRequestEvnt(m_arrCurrencyKeys, 1);
                            }
                            m_arrCurrencyKeys.Clear();
                            m_objCurrencyBCastrequestCountHashTable.Clear();
                        }
                      
                    }
			    }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "DeleteRowInGridView()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Deleting is allowed only when the grid has columns, that is, once it has been bound with
        /// a schema.
        /// </summary>
        private void m_ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.ColumnCount > 0)
            {
                DeleteRowInGridView();
            }
        }

        /// <summary>
        /// A header click on a real column sorts the grid. Repeated clicks on the same column
        /// alternate direction by the parity of m_nCheckColumnClickCount, and a different column
        /// restarts at ascending.
        /// </summary>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex != -1)
            {
                // Programmatic mode lets the Sort calls below order the column while the grid does
                // no automatic header sorting of its own. CellMouseUp sets the mode back to
                // NotSortable.
                m_dgvGridView.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                // m_strCheckColumnIndex holds the last sorted column's name, not an index. Trace
                // on one column: the first click sets the count to 1 and sorts ascending. The
                // second click finds 1, which is odd, sorts descending and makes it 2. The third
                // click finds 2, which is even, and sorts ascending again.
                if (m_strCheckColumnIndex == Convert.ToString(m_dgvGridView.Columns[e.ColumnIndex].Name))
                {
                    if ((m_nCheckColumnClickCount % 2) == 0)
                    {
                        m_nCheckColumnClickCount++;
                        m_dgvGridView.Sort(m_dgvGridView.Columns[e.ColumnIndex], System.ComponentModel.ListSortDirection.Ascending);
                    }
                    else
                    {
                        m_nCheckColumnClickCount++;
                        m_dgvGridView.Sort(m_dgvGridView.Columns[e.ColumnIndex], System.ComponentModel.ListSortDirection.Descending);
                    }
                }
                else
                {
                    // Setting 1 here means the next click on this same column sees an odd count
                    // and sorts descending.
                    m_nCheckColumnClickCount = 1;
                    m_dgvGridView.Sort(m_dgvGridView.Columns[e.ColumnIndex], System.ComponentModel.ListSortDirection.Ascending);
                }
                m_strCheckColumnIndex = Convert.ToString(m_dgvGridView.Columns[e.ColumnIndex].Name);
            }
        }

        /// <summary>
        /// Only the right button updates m_nRowNumber, so left clicks leave the row chosen for
        /// deletion unchanged.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {

                    DataGridView.HitTestInfo hitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    m_nRowNumber = hitTestInfo.RowIndex;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, 3);
            }
        }

        /// <summary>
        /// After a header mouse-up, rebuilds the data table so its row order matches what the grid
        /// now shows. For each grid row i, the first m_objDataTable row with the same base
        /// contract, future contract and base currency keys is copied into position i. The search
        /// is a nested loop, so cost grows with the square of the row count.
        /// </summary>
        private void m_dgvGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1 && e.ColumnIndex != -1)
                {
                    this.m_dgvGridView.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                    DataTable objDataTableTemp = new DataTable();
                    
                    // Clone copies the schema only, with no rows, so the empty table created just
                    // above is discarded.
                    objDataTableTemp = (DataTable)m_objDataTable.Clone();
                        

                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        for (int j = 0; j < m_objDataTable.Rows.Count; j++)
                        {

                            if (Convert.ToString(m_dgvGridView.Rows[i].Cells["BaseContractKey"].Value) == Convert.ToString(m_objDataTable.Rows[j]["BaseContractKey"])
                                && Convert.ToString(m_dgvGridView.Rows[i].Cells["FutureContractKey"].Value) == Convert.ToString(m_objDataTable.Rows[j]["FutureContractKey"])
                                && Convert.ToString(m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BASE_CURRENCY_KEY].Value) == Convert.ToString(m_objDataTable.Rows[j][TERMINAL_COLUMN_BASE_CURRENCY_KEY]))
                            {
                                DataRow objRow = objDataTableTemp.NewRow();
                                objRow["BaseContract"] = m_objDataTable.Rows[j]["BaseContract"];
                                objRow["BaseContractKey"] = m_objDataTable.Rows[j]["BaseContractKey"];
                                // Numeric columns are copied only when they hold a non-null,
                                // non-empty value, and are converted to double. Otherwise the new
                                // row keeps DBNull for that column.
                                if (m_objDataTable.Rows[j][TERMINAL_COLUMN_BASE_CONTRACT_VALUE] != System.DBNull.Value && Convert.ToString(m_objDataTable.Rows[j][TERMINAL_COLUMN_BASE_CONTRACT_VALUE]) != "")
                                {
                                    objRow[TERMINAL_COLUMN_BASE_CONTRACT_VALUE] = Convert.ToDouble(m_objDataTable.Rows[j][TERMINAL_COLUMN_BASE_CONTRACT_VALUE]);
                                }
                                objRow["FutureContract"] = m_objDataTable.Rows[j]["FutureContract"];
                                objRow["FutureContractKey"] = m_objDataTable.Rows[j]["FutureContractKey"];
                                if (m_objDataTable.Rows[j][TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE] != System.DBNull.Value && Convert.ToString(m_objDataTable.Rows[j][TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE]) != "")
                                {
                                    objRow[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE] = Convert.ToDouble(m_objDataTable.Rows[j][TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE]);
                                }
                                if (m_objDataTable.Rows[j]["Parity/DisParity"] != System.DBNull.Value && Convert.ToString(m_objDataTable.Rows[j]["Parity/DisParity"]) != "")
                                {
                                    objRow["Parity/DisParity"] = Convert.ToDouble(m_objDataTable.Rows[j]["Parity/DisParity"]);
                                }
                                objRow["BaseCurrency"] = m_objDataTable.Rows[j]["BaseCurrency"];
                                objRow[TERMINAL_COLUMN_BASE_CURRENCY_KEY] = m_objDataTable.Rows[j][TERMINAL_COLUMN_BASE_CURRENCY_KEY];
                                if (m_objDataTable.Rows[j]["BaseCurrencyValue"] != System.DBNull.Value && Convert.ToString(m_objDataTable.Rows[j]["BaseCurrencyValue"]) != "")
                                {
                                    objRow["BaseCurrencyValue"] = Convert.ToDouble(m_objDataTable.Rows[j]["BaseCurrencyValue"]);
                                }
                                // If an earlier grid row found no match, i can exceed the row
                                // count. DataRowCollection.InsertAt then appends instead of
                                // throwing.
                                objDataTableTemp.Rows.InsertAt(objRow, i);
                                break;
                            }
                        }

                    }
                    // m_objDataTable becomes a copy of the reordered table, while the grid is
                    // bound to the reordered table itself. The two are distinct tables that share
                    // one order.
                    m_objDataTable.Clear();
                    m_dgvGridView.DataSource = null;
                    m_objDataTable = objDataTableTemp.Copy();
                    
                    m_dgvGridView.DataSource = objDataTableTemp;

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellMouseUp()", ex.Message, 3);
            }
            
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimising sets m_bMinimize and clears m_bMaximize. The Restore item reads these flags
        /// to decide what to do.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared before it is tested, so each click takes the maximise branch,
            // sets m_bMaximize and calls Maximise.
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// The first restore after a workspace load applies the default size and location and
        /// clears m_bCheckWorkSpaceLoad. After that, a maximised window returns to m_objRestoreSize
        /// and m_objLocation. A minimised, non-maximised window is maximised, and in any other
        /// state nothing happens.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        /// <summary>
        /// Raises the copy-object event with this form as the payload. Failures are logged at level
        /// 1 under a fixed form name instead of m_strFormName.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmParityCalculator", "m_MenuItemCopyObject_Click()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Same as the copy handler, but raises the cut-object event.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmParityCalculator", "m_ToolStripMenuItemCutObjet_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Checking the box sets the report type to "MULTI". Unchecking clears the report type, and
        /// if rows exist it asks for confirmation. OK clears all rows and releases every subscribed
        /// key. Cancel re-checks the box, which runs this handler again and restores "MULTI".
        /// </summary>
        private void m_CheckBoxMultiCurrency_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_CheckBoxMultiCurrency.Checked)
                {
                    m_stFilterCriteria.m_strReportType = "";
                    if (m_objDataTable.Rows.Count > 0)
                    {

                        DialogResult result = CTopMostMessageBox.Show("Deselecting " + m_CheckBoxMultiCurrency.Text + " will clear all the records.",
                          "Parity Calculator",
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Warning);

                        if (result == DialogResult.OK)
                        {
                            // Rows are cleared in place, and the grid is then bound to a fresh
                            // copy, keeping the grid and m_objDataTable as separate tables as
                            // elsewhere in this form.
                            m_objDataTable.Rows.Clear();
                            DataTable objDataTable = new DataTable();
                            objDataTable = m_objDataTable.Copy();
                            m_dgvGridView.DataSource = objDataTable;

                            // All keys are released at once here, bypassing per-row counting, and
                            // the matching count tables are emptied with their lists.
                            if (m_arrKeys.Count != 0)
                            {
                                this.SendEventDelBCastRequestEvnt(this.m_arrKeys, 1);
                                this.m_arrKeys.Clear();
                                this.m_objBCastrequestCountHashTable.Clear();
                            }

                            if (m_arrCurrencyKeys.Count != 0)
                            {
                                this.SendEventDelBCastRequestEvnt(this.m_arrCurrencyKeys, 1);
                                this.m_arrCurrencyKeys.Clear();
                                this.m_objCurrencyBCastrequestCountHashTable.Clear();
                            }
                        }
                        else
                        {
                            m_CheckBoxMultiCurrency.Checked = true;
                        }
                    }
                    
                }
                else
                {
                    m_stFilterCriteria.m_strReportType = "MULTI";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_CheckBoxMultiCurrency_CheckedChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// The Delete key reuses the right-click row in m_nRowNumber, so it deletes the last
        /// right-clicked row, whichever row has focus.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if(e.KeyCode == Keys.Delete && m_dgvGridView.ColumnCount>0)
                {
                    DeleteRowInGridView();
                }
            }
            catch(Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_KeyDown()", ex.Message, 3);
            }
        }
        

        /// <summary>
        /// Switches custom duty entry to the absolute-value mode. If the percent text box was
        /// showing, the value text box takes its place and is seeded from the value label's text.
        /// The percent label is hidden in either case.
        /// </summary>
        private void m_rdobtnCustomDutyRs_CheckedChanged(object sender, EventArgs e)
        {
            if(m_rdobtnCustomDutyRs.Checked)
            {
                m_LabelCustomDutyValue.Visible = true;
                if(m_TPTextBoxCustomValuePercent.Visible)
                {
                    m_TPTextBoxCustomDuty.Visible = true;
                    m_TPTextBoxCustomDuty.Text = m_LabelCustomDutyValue.Text;
                    m_TPTextBoxCustomValuePercent.Visible = false;
                 
                }
                m_LabelCustomDutyPercentValue.Visible = false;
            }
        }

        /// <summary>
        /// Mirror of the value-mode handler. It shows the percent label and, if the value text box
        /// was showing, swaps in the percent text box seeded from the percent label.
        /// </summary>
        private void m_rdobtnCustomDutyPercent_CheckedChanged(object sender, EventArgs e)
        {
            if(m_rdobtnCustomDutyPercent.Checked)
            {
                m_LabelCustomDutyPercentValue.Visible = true;
                if(m_TPTextBoxCustomDuty.Visible)
                {
                    m_TPTextBoxCustomValuePercent.Visible = true;
                    m_TPTextBoxCustomValuePercent.Text = m_LabelCustomDutyPercentValue.Text;
                    m_TPTextBoxCustomDuty.Visible = false;
                    
                }
                m_LabelCustomDutyValue.Visible = false;
            }
        }

        /// <summary>
        /// Swallows only the keystroke matching CUICommonConstants.VAL_ASCII_MINUS_NUM_PAD. Every
        /// other key reaches the text box unchanged.
        /// </summary>
        private void m_TPTextBoxCIF_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == CUICommonConstants.VAL_ASCII_MINUS_NUM_PAD))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Same single-key filter as the CIF box, applied to the custom duty value box.
        /// </summary>
        private void m_TPTextBoxCustomDuty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == CUICommonConstants.VAL_ASCII_MINUS_NUM_PAD))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Same single-key filter, applied to the custom duty percent box.
        /// </summary>
        private void m_TPTextBoxCustomValuePercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == CUICommonConstants.VAL_ASCII_MINUS_NUM_PAD))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Same single-key filter, applied to the bank cost box.
        /// </summary>
        private void m_TPTextBoxBankCost_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == CUICommonConstants.VAL_ASCII_MINUS_NUM_PAD))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Checking DGCX shows its expiry combo and hides the MCXSX combo. Unchecking only hides
        /// the DGCX combo, so the MCXSX combo stays hidden until other code shows it.
        /// </summary>
        private void m_rdobtnDGCX_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_rdobtnDGCX.Checked)
                {
                    m_TPComboBoxDGCXExpiry.Visible = true;
                    m_TPComboBoxMCXSXExpiry.Visible = false;
                }
                else
                {
                    m_TPComboBoxDGCXExpiry.Visible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_rdobtnMCXSX_CheckedChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, not from a
        /// finaliser, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

    }
}
