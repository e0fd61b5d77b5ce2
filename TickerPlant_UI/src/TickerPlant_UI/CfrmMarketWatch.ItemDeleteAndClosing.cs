/*
 * Turns market-watch rows into a key list, deletes the focused row, maps list-view shortcut keys
 * to menu handlers, and handles the save prompts and teardown when the form closes. Deleting a row
 * removes it from the list view and from two hash tables. It then sends an unsubscribe through one
 * of two delegates, picked by the first field of the row's Tag, marks the portfolio changed and
 * disposes any news button tagged with the same key. On close, the portfolio flag and the
 * column-settings flag each lead to a Yes/No prompt and a save. The form is then deinitialized and
 * the news, z-order and unlink delegates are called in that order.
 */
#region NameSpaces
using System;
using System.Collections;
using System.Windows.Forms;
using System.Web;
using TickerPlant_Global;
using ZALVORIX;
using System.Timers;
using Excel = Microsoft.Office.Interop.Excel;
  
#endregion

#region Nameing Conventions
/*
  + Class - CClassName
  + Structure - CStructureName
  + Public member variables - m_MemberName
  + Methos - FunctionName()
  + Events - EventName
  + Delegates - EventNameEvent
 */
#endregion
namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : Form,IGeneralUIWindow
    {
        #region MarketWatch Function Defenations

        public void GetKeyCollection(ArrayList f_objArrayKeyCollection)
        {
            for (int i = 0; i < m_objMarketPictureHashforVirtualMode.Count; i++)
            {
                if (Convert.ToString(((ListViewItem)m_objMarketPictureHashforVirtualMode[i]).Tag).Contains(":"))
                {
                    // Takes the text after the first colon; anything after a second colon is
                    // dropped.
                    string Tag = Convert.ToString(((ListViewItem)m_objMarketPictureHashforVirtualMode[i]).Tag).Split(new char[] { ':' })[1].ToString();

                    System.Collections.ArrayList ArrayInfo = new System.Collections.ArrayList();
                    ArrayInfo.Add(((ListViewItem)m_objMarketPictureHashforVirtualMode[i]).Name.ToString().Trim());

                    // The trimmed item name is read back from ArrayInfo into strArrayInfo0, which
                    // drives the segment check below.
                    String strArrayInfo0 = Convert.ToString(ArrayInfo[0]);
                    int iCommonConstantInfoFeedSegmentId_CDS = Convert.ToInt16(TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.CDS);
                    ArrayInfo.Clear();
                    // The CDS segment id is compared as a text prefix of the name, so a CDS name
                    // containing "OPTFUT" keeps its bare name with no Tag prefix.
                    if (strArrayInfo0.StartsWith(Convert.ToString(iCommonConstantInfoFeedSegmentId_CDS)) && strArrayInfo0.Contains("OPTFUT"))
                    {
                        f_objArrayKeyCollection.Add(((ListViewItem)m_objMarketPictureHashforVirtualMode[i]).Name.ToString().Trim());
                    }
                    else
                    {
                        
                        f_objArrayKeyCollection.Add(Tag.Trim() + "@@" + ((ListViewItem)m_objMarketPictureHashforVirtualMode[i]).Name.ToString().Trim());                        
                    }
                }
                else
                {
                    f_objArrayKeyCollection.Add(((ListViewItem)m_objMarketPictureHashforVirtualMode[i]).Name.ToString().Trim());
                }
            }
           
        }//GetKeyCollection

        /// <summary>
        /// Does nothing when no item has focus.
        /// </summary>
        public void ProcessItemDeleteOperation()
        {
            if (m_ListViewControl.FocusedItem != null)
            {
                ListViewItem objListViewItem = m_ListViewControl.FocusedItem;
                // The item stays referenced in objListViewItem after removal, so its Name and Tag
                // can still be read below.
                m_ListViewControl.RemoveItems(objListViewItem.Index);
                // The delete delegates take an array of tokens, so the single trimmed name is
                // wrapped in a one-element array.
                string[] strToken = new string[1];
                strToken[0] = objListViewItem.Name.ToString().Trim();
                m_objMarketPictureHash.Remove(objListViewItem.Name);
                m_objMarketPictureHashforOwnerDraw.Remove(objListViewItem.Name);
                // Names starting with "Blank" skip the backend unsubscribe but are still removed
                // locally.
                if (!(objListViewItem.Name.StartsWith("Blank")))
                {
                    // delete from backend
                    if ((Convert.ToInt32(objListViewItem.Tag.ToString().Split(new char[] { ':' })[0].ToString())) == 1)
                    {
                        // A first Tag field of 1 goes to m_delBcastDeleteRequest and any other
                        // number goes to the indices delegate. A non-numeric first field throws
                        // here, outside the try block below.
                        m_delBcastDeleteRequest(strToken, (int)ESubscribeRequestAction.m_Unsubscribe);
                    }
                    else
                    {
                        m_delIndicesBcastDeleteRequest(strToken, (int)ESubscribeRequestAction.m_Unsubscribe);
                    }
                }
                // Setting this flag makes CfrmMarketWatch_FormClosing ask whether to save the
                // portfolio.
                m_bPortfolioChanged = true;
                m_ToolStripMenuItemSavePortfolio.Enabled = true;
                //Delete News Button
                try
                {
                    // Loops over a clone because removing from m_objArrListOfNewsBtn while
                    // enumerating it directly would throw InvalidOperationException.
                    ArrayList arrListOfNewsBtn = (ArrayList)m_objArrListOfNewsBtn.Clone();
                    foreach (Button btnToDel in arrListOfNewsBtn)
                    {
                        if (strToken.Length > 0)
                        {
                            // A button matches when its Tag text equals the trimmed name of the
                            // deleted row. It is taken out of the list before it is disposed.
                            if (btnToDel.Tag != null && btnToDel.Tag.ToString() == strToken[0])
                            {
                                m_objArrListOfNewsBtn.Remove(btnToDel);
                                btnToDel.Dispose();
                                continue;
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }
                
            }
        }
        #region Special Key Data Handling

        /// <summary>
        /// Checks run in order and the first match runs its handler and returns, so Alt+S is tested
        /// before the Ctrl combinations.
        /// </summary>
        private void m_ListViewControl_KeyDown(object sender, KeyEventArgs e)
        {
            //F12 shortcut key for MW Alert
            if (e.KeyCode == Keys.F12)
            {
                // The alert handler gets null sender and args, unlike most handlers below, which
                // receive this key event.
                m_MenuItemMWAlert_Click(null, null);
                return;
            }
            if (e.KeyCode == Keys.F6)
            {
                m_MenuItemCompactChart_Click(sender, e);
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                ProcessItemDeleteOperation();
                return;
            }
            if (e.KeyCode == Keys.F7)
            {
                // F7 returns without action and leaves e.Handled unset.
                return;
            }
            if (e.KeyCode == Keys.F5)
            {
                m_ToolStripMenuItemMarketDepth_Click(sender, e);
                return;
            }
            if (e.Alt && e.KeyCode == Keys.S)
            {
                m_ToolStripMenuItemVisualSettings_Click(sender, e);
                return;
            }
            if (e.Control && e.KeyCode == Keys.X)
            {
                m_MenuItemCut_Click(sender, e);
                return;
            }
            if (e.Control && e.KeyCode == Keys.C)
            {
                m_MenuItemCopy_Click(sender, e);
                return;
            }
            if (e.Control && e.KeyCode == Keys.V)
            {
                m_MenuItemPaste_Click(sender, e);
                return;
            }
            if (e.Control && e.Shift && e.KeyCode == Keys.Q)
            {
                m_MenuItemGetQuote_Click(sender, e);
                return;
            }
            if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
            {
                // Marking Ctrl+plus as handled stops the list view's default handling of the key.
                e.Handled = true;
                return;
            }
            if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
            {
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter reuses the double-click handler with null arguments.
                this.m_ListViewControl_DoubleClick(null, null);
                return;
            }
            if ((e.Control && e.Shift && e.KeyCode == Keys.S))
            {
                this.ShowSpreadConfig(null, null);
                return;
            }
        }

        #endregion

        

        #region Member Event Function

        // Given List Of Keys Find Items which are visible Return The minimum index
        private int getMinimumIndexFromVisibleItemKeys(ArrayList f_objArrayList)
        {
            // Starts at 9999, so an empty list returns 9999. Example: keys at indices 4, 2 and 7
            // give 2. A key not in the list view gives a null item and throws.
            int iRetVal = 9999;
            foreach (object objKey in f_objArrayList)
            {
                if (iRetVal > m_ListViewControl.Items[objKey.ToString()].Index)
                {
                    iRetVal = m_ListViewControl.Items[objKey.ToString()].Index;
                }
            }
            return iRetVal;

        }

        // Given List Of Keys Find Items which are visible Return The maximum index
        private int getMaximumIndexFromVisibleItemKeys(ArrayList f_objArrayList)
        {
            // Starts at 0, so an empty list returns 0, the same value as a list whose highest
            // index is 0.
            int iRetVal = 0;
            foreach (object objKey in f_objArrayList)
            {
                if (iRetVal < m_ListViewControl.Items[objKey.ToString()].Index)
                {
                    iRetVal = m_ListViewControl.Items[objKey.ToString()].Index;
                }
            }
            return iRetVal;

        }

        //Forclosing Message Box For Save Or Not
        public void CfrmMarketWatch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An empty list view clears the flag so no portfolio prompt appears.
            if (m_ListViewControl.Items.Count == 0)
            {
                m_bPortfolioChanged = false;
            }
            //Save Portfolio Profile.
            if (m_bPortfolioChanged)
            {
                DialogResult objResult = TickerPlant_Common.CTopMostMessageBox.Show("Portfolio Profile Changed. Do You Want To Save Changes?", "PortFolio", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (objResult == DialogResult.Yes)
                {
                    // SavePortfolio returns -1 on failure; this is only logged and closing goes
                    // on.
                    if (-1 == SavePortfolio())
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "CfrmMarketWatch_FormClosing()", "SavePortFolio() Failed .", (short)ESeverity.m_ERROR);
                    }
                }
                else 
                {
                    // Answering No discards the change and disables the Save Portfolio menu item.
                    m_bPortfolioChanged = false;
                    m_ToolStripMenuItemSavePortfolio.Enabled = false;
                }
            }
            //Save Coumn settings on called.
            if (m_objMarketWatchAttribute.ColumnSettingsChanged)
            {
                DialogResult objResult = TickerPlant_Common.CTopMostMessageBox.Show("Column Settings Changed. Do You Want To Save Changes?", "Column Profile", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (objResult == DialogResult.Yes)
                {
                    if (-1 == SaveColumnProfile())
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "CfrmMarketWatch_FormClosing()", "SaveColumnProfile() Failed .", (short)ESeverity.m_ERROR);
                    }
                }
                else
                {
                    // Answering No clears the flag, so the unsaved column changes are dropped.
                    m_objMarketWatchAttribute.ColumnSettingsChanged = false;
                }
            }
            // Runs whatever the answers to the prompts were and whether the saves succeeded.
            DeInitializeMarketWatch(true);
            if (m_delSendTPNewsDelBCastRequest != null)
            {
                m_delSendTPNewsDelBCastRequest((int)EUpdateNewsStatus.m_CloseMarketWatchForm, (int)ESubscribeRequestAction.m_Unsubscribe);
            }
            if (m_delSendDJNewsDelBCastRequest != null)
            {
                m_delSendDJNewsDelBCastRequest((int)EUpdateNewsStatus_DJ.m_CloseMarketWatchForm, (int)ESubscribeRequestAction.m_Unsubscribe);
            }
            // Unlike the news and unlink delegates, this delegate is called with no null check, so
            // it must be assigned before the form closes.
            m_delMDIChildrenZOrderChange(this);
            if (m_delUnlinked != null)
            {
                m_delUnlinked(this);  
            }
        }//Function Forclosing

        private void m_ToolStripMenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // The column info is built before the delegate check, so it is created even when no
            // handler is attached.
            CColumnInfo objColumnInfo = FillSelectFields();
            if (m_delMarketWatchSelectFieldsProcess != null)
            {
                m_delMarketWatchSelectFieldsProcess(this, objColumnInfo, m_objMarketWatchAttribute);
            }
            // Auto-fit is turned off and its menu check cleared whether or not a handler ran.
            m_bAutoFitChanged = false;
            m_ToolStripMenuItemSizeTofit.Checked = false;
        }

        #endregion


        #endregion

    }
}
