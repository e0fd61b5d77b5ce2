/*
 * Sorts the rows of a market-watch style list and handles dragging rows within one list or between
 * lists. SortLive sets column-kind flags for the duration of one sort, points m_objColumnSorter at
 * the chosen column, and calls SortItems. SortItems takes blank rows out, sorts the parent form's
 * index-keyed item table, rebuilds it in sorted order and puts the blanks back. The drag handlers
 * share m_objDragItemData, m_objHandle and m_strParentType. OnDragEnter builds a text preview,
 * OnDragOver moves a label showing it and refuses drops onto selected rows, and OnDragDrop clones,
 * inserts or moves rows according to the parent window type and whether m_objHandle matches this
 * control's handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CListViewControl : ListView
    {
        # region "Functions"
        /// <summary>
        /// Function will call when user requested to sort m_objContextMenu Column.
        /// </summary>
        /// <param name="f_objSortOrder"></param>
        public void SortLive(SortOrder f_objSortOrder)
        {
            // Sets m_bIsTimeColumnUnderSorting only when the sort column id is one of this fixed
            // set. The flag lasts for this call alone, because it is cleared again after SortItems
            // returns.
            if (m_nSortColumnId == 104 ||
                m_nSortColumnId == 125 ||
                m_nSortColumnId == 120 ||
                m_nSortColumnId == 148 ||
                m_nSortColumnId == 162 ||
                m_nSortColumnId == 163 ||
                m_nSortColumnId == 164 ||
                m_nSortColumnId == 175 ||
                m_nSortColumnId == 176)
            {
                m_bIsTimeColumnUnderSorting = true;
            }
            else
            {
                m_bIsTimeColumnUnderSorting = false;
            }
            // Sets m_bIsNetChangeColumnUnderSorting the same way for a second fixed set of column
            // ids. No id appears in both sets, so at most one of the two flags is true during a
            // sort.
            if (m_nSortColumnId == 112 ||
                m_nSortColumnId == 113 ||
                m_nSortColumnId == 111 ||
                m_nSortColumnId == 140 ||
                m_nSortColumnId == 139 ||
                m_nSortColumnId == 109 ||
                m_nSortColumnId == 154 ||
                m_nSortColumnId == 108 ||
                m_nSortColumnId == 119 ||
                m_nSortColumnId == 117 ||
                m_nSortColumnId == 118 ||
                m_nSortColumnId == 170 ||
                m_nSortColumnId == 116 ||
                m_nSortColumnId == 158 ||
                m_nSortColumnId == 159 ||
                m_nSortColumnId == 157 ||
                m_nSortColumnId == 169 ||
                m_nSortColumnId == 130 ||
                m_nSortColumnId == 131 ||
                m_nSortColumnId == 132 ||
                m_nSortColumnId == 133 ||
                m_nSortColumnId == 134 ||
                m_nSortColumnId == 296 ||
                m_nSortColumnId == 297 ||
                m_nSortColumnId == 298 ||
                m_nSortColumnId == 299 ||
                m_nSortColumnId == 300 ||
                m_nSortColumnId == 168 ||
                m_nSortColumnId == 136 ||
                m_nSortColumnId == 137 ||
                m_nSortColumnId == 177)
            {
                m_bIsNetChangeColumnUnderSorting = true;
            }
            else
            {
                m_bIsNetChangeColumnUnderSorting = false;
            }
            // Ascending shows the down icons, and every other order, SortOrder.None included,
            // shows the up icons. Both calls get the previous and the new sort column.
            if (f_objSortOrder == SortOrder.Ascending)
            {
                SetSortIconsDown(m_nLastSortedColumn, m_nSortOnColumn);
            }
            else
            {
                SetSortIconsUp(m_nLastSortedColumn, m_nSortOnColumn);
            }
            // Order and SortColumn must be set before SortItems, which indexes each row's
            // sub-items and owner-draw array with SortColumn. m_nSortOnColumn must therefore be a
            // valid column index for every row.
            m_objColumnSorter.Order = f_objSortOrder;
            m_objColumnSorter.SortColumn = m_nSortOnColumn;
            SortItems();
            // SortColumn goes back to -1 and every sort flag is cleared, including the news-time
            // flag, which this method never sets. No sort state lingers after the call.
            m_objColumnSorter.SortColumn = -1;
            m_bIsNetChangeColumnUnderSorting = false;
            m_bIsTimeColumnUnderSorting = false;
            m_bIsNewsTimeColumnSorting = false;
        }

        /// <summary>
        /// Same algorithm as SortItems, but reads the item tables of a CfrmArbitrageWatch parent.
        /// The parent form must be of that type, or the cast throws InvalidCastException.
        /// </summary>
        private void SortItems1()
        {
            // Collects the positions of rows whose Name starts with "Blank". The form's table is
            // read with integer keys 0 to Items.Count-1, so it must hold an item under each of
            // those keys.
            ArrayList sortArray = new ArrayList();

            for (int count = 0; count < this.Items.Count; count++)
            {
                ListViewItem item1 = new ListViewItem();
                item1 = ((ListViewItem)(((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[count]));
                if (item1.Name.StartsWith("Blank"))
                {
                    sortArray.Add(count);
                }
            }

            // Removes blank rows from the highest recorded index down. If removal shifts later
            // rows up, the lower recorded indices still point at the right rows.
            for (int count = sortArray.Count - 1; count >= 0; count--)
            {
                RemoveItems(Convert.ToInt32(sortArray[count]));
            }

            ((CfrmArbitrageWatch)this.FindForm()).ClearBlankRows();

            // Snapshots the table values after the blanks are gone. Hashtable enumeration order is
            // unspecified, which does not matter because the list is sorted next.
            ArrayList lstToSort = new ArrayList(((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Values);
            m_stSubitem[] placeHolder;
            foreach (ListViewItem item in lstToSort)
            {
                if (!(item.Name.StartsWith("Blank")))
                {
                    // Copies the sort column's text from the owner-draw array, looked up by row
                    // Name, into the item's sub-item. This puts the current owner-drawn value on
                    // the item before comparing.
                    placeHolder = (m_stSubitem[])((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforOwnerDraw[item.Name];
                    item.SubItems[m_objColumnSorter.SortColumn].Text = placeHolder[m_objColumnSorter.SortColumn].text;
                }
            }
            // ArrayList.Sort with the column sorter is not stable, so rows that compare equal may
            // change their relative order.
            lstToSort.Sort(m_objColumnSorter);
            // lstTemp is the form's own Hashtable, not a copy, so clearing and refilling it
            // rewrites the form's table in place. Rows sorted as A, B, C end up under keys 0, 1
            // and 2.
            Hashtable lstTemp = ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode;
            lstTemp.Clear();
            int key = 0;
            foreach (ListViewItem item in lstToSort)
            {
                lstTemp[key] = item;
                key++;
            }

            // Reinserts blank rows in ascending order of their old indices. With blanks at 2 and
            // 5, inserting at 2 first means the later insert at 5 counts the first blank, so both
            // return to their original places.
            for (int count = 0; count < sortArray.Count; count++)
            {
                ((CfrmArbitrageWatch)this.FindForm()).InsertBlankRowInMktWatch(Convert.ToInt32(sortArray[count]));
            }
            // Clears the local list of blank positions once every blank row has been reinserted.
            sortArray.Clear();
        }

        /// <summary>
        /// Sort used by SortLive for a CfrmMarketWatch parent. It follows the same steps as
        /// SortItems1: lift out blanks, align sort-column text, sort, re-key from 0, then restore
        /// blanks.
        /// </summary>
        private void SortItems()
        {
            // Holds the indices of blank rows, in ascending order, so they can be removed and
            // later restored at the same positions.
            ArrayList sortArray = new ArrayList();

            // Scans every visible row through the form's virtual-mode table, which is keyed by row
            // index from 0 to Items.Count-1.
            for (int count = 0; count < this.Items.Count; count++)
            {
                ListViewItem item1 = new ListViewItem();
                item1 = ((ListViewItem)(((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[count]));
                if (item1.Name.StartsWith("Blank"))
                {
                    sortArray.Add(count);
                }
            }

            // Removes blank rows from the last recorded index backwards, so the remaining recorded
            // indices stay valid.
            for (int count = sortArray.Count - 1; count >= 0; count--)
            {
                RemoveItems(Convert.ToInt32(sortArray[count]));
            }

            ((CfrmMarketWatch)this.FindForm()).ClearBlankRows();
            
            // Takes the non-blank rows as a list for sorting. The table order does not matter,
            // because the sort decides the final order.
            ArrayList lstToSort = new ArrayList(((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Values);
            m_stSubitem[] placeHolder;
            foreach (ListViewItem item in lstToSort)
            {
                if (!(item.Name.StartsWith("Blank")))
                {
                    // The owner-draw array for each row is looked up by the row's Name. Its entry
                    // at SortColumn supplies the text that is placed on the item before
                    // comparison.
                    placeHolder = (m_stSubitem[])((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforOwnerDraw[item.Name];
                    item.SubItems[m_objColumnSorter.SortColumn].Text = placeHolder[m_objColumnSorter.SortColumn].text;
                }
            }
            // Sorts with m_objColumnSorter, whose Order and SortColumn were set by SortLive before
            // this call.
            lstToSort.Sort(m_objColumnSorter);
            // Refills the form's own table in sorted order under keys 0 to n-1, so the
            // virtual-mode index now matches the sorted position.
            Hashtable lstTemp = ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode;
            lstTemp.Clear();

            int key = 0;
            foreach (ListViewItem item in lstToSort)
            {
                lstTemp[key] = item;
                key++;
            }

            // Restores each blank row at its pre-sort index, lowest first, so earlier inserts are
            // already counted when later indices are used.
            for (int count = 0; count < sortArray.Count; count++)
            {
                ((CfrmMarketWatch)this.FindForm()).InsertBlankRowInMktWatch(Convert.ToInt32(sortArray[count]));
            }
            sortArray.Clear();
        }

        # endregion

        # region "Events"
        /// <summary>
        /// Sort contents in list view when user clicks on any column header.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListViewControl_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            SortingOnColumn(m_nLastSortedColumn, e.Column);
        }

        /// <summary>
        /// Refresh LV after particular row moven in new location.
        /// </summary>
        /// <param name="drgevent"></param>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            // Insert position for moved or cloned rows. The removal step near the end also reads
            // it to find where the original rows now sit.
            int nIndex = 0;
            /// Getting row on which row is drag and drop.
            m_objDragItemPictureLabel.Visible = false;

            // With row reordering off, the drop goes to the base handler only. The preview label
            // was already hidden above.
            if (!m_bAllowRowReorder)
            {
                base.OnDragDrop(drgevent);
                return;
            }

            //Finds the location of the item that is roved over, and checks to see if the item dragged can be dropped there
            Point cp = this.PointToClient(new Point(drgevent.X, drgevent.Y));
            ListViewItem dragToItem = this.GetItemAt(cp.X, cp.Y);

            // The drag must carry string-format data and a payload with a source list and at least
            // one row. Otherwise the drop ends without clearing m_objDragItemData or m_objHandle.
            if (!drgevent.Data.GetDataPresent(typeof(string).ToString()) || m_objDragItemData == null || m_objDragItemData.ListView == null || m_objDragItemData.DragItems.Count == 0)
            {
                return;
            }
            // This check and the next reject a drop when exactly one of the source and target
            // lists belongs to an arbitrage watch. Arbitrage rows therefore move only between
            // arbitrage lists.
            if (((CListViewControl)(object)m_objDragItemData.ListView).m_strParentType == CfrmArbitrageWatch.GetArbitrageWatchString() && m_strParentType != CfrmArbitrageWatch.GetArbitrageWatchString())
            {
                return;
            }
            if (((CListViewControl)(object)m_objDragItemData.ListView).m_strParentType != CfrmArbitrageWatch.GetArbitrageWatchString() && m_strParentType == CfrmArbitrageWatch.GetArbitrageWatchString())
            {
                return;
            }
            // m_objData keeps the drag payload for the rest of the drop and is still read after
            // m_objDragItemData is cleared at the end.
            m_objData = m_objDragItemData;
            // For quote windows the drop position is ignored. Setting the target to null sends the
            // drop through the append branch.
            if (m_strParentType == CFrmGetQuotes.GetGetQuoteString() || this.FindForm().Name == "CFrmGetQuotes" || this.FindForm().Name == "FrmForexQuote")
            {
                dragToItem = null;
            }
            // In the forex quote window, each dragged row that comes from another control and is
            // not already listed by Name is handled here. The drop stops at the first such row.
            if (this.FindForm().Name == FrmForexQuote.GetFOREXQuoteString())
            {
                for (int nCounter = 0; nCounter < m_objData.DragItems.Count; nCounter++)
                {
                    ListViewItem objDragItem = (ListViewItem)m_objData.DragItems[nCounter];
                    if (m_objHandle != this.Handle && !this.Items.ContainsKey(objDragItem.Name))
                    {
                        ListViewItem objclone = new ListViewItem();
                        objclone.Name = objDragItem.Name;
                        objclone.Text = objDragItem.Text;
                        objclone.Tag = objDragItem.Tag;
                        string[] aryParam = objclone.Name.Split('|');
                        int nexchangecode = Convert.ToInt32(aryParam[0].ToString());
                        int nsegmentid = Convert.ToInt32(aryParam[1].ToString());
                        // The row Name is split on '|'; its first field is the exchange code and
                        // its second the segment. For example, "12|2|..." gives exchange 12,
                        // segment 2, which is one of the three pairs opened in the forex window.
                        if (nexchangecode == 12 && nsegmentid == 2 || (nexchangecode == 17 && nsegmentid == 1) || (nexchangecode == 17 && nsegmentid == 3))
                        {
                            ((FrmForexQuote)this.FindForm()).OpenFromQuickWatch(objclone.Name);
                        }
                        // This return is inside the condition, so only the first qualifying row is
                        // handled. The cleanup at the end, base.OnDragDrop and the selection
                        // update are all skipped.
                        return;
                    }
                }
            }
            /// < summary >
            /// Queto Case : This draging operation is  for other than Market Watch.
            /// </summary>
            if (this.FindForm().Name != CfrmMarketWatch.GetMarketWatchString() && this.FindForm().Name != CFrmGetQuotes.GetGetQuoteString() && this.FindForm().Name != CfrmArbitrageWatch.GetArbitrageWatchString() && (CListViewControl)(m_objData.ListView) != this)
            {
                // Windows other than market watch, get-quote and arbitrage watch accept a drop
                // only when it comes from this same list.
                return;
            }

            // A null target means the pointer was below the last row, or that a quote window
            // forced the append path. Rows are then added at the end, otherwise they are inserted
            // at the target row.
            if (dragToItem == null)
            {
                for (int nCounter = 0; nCounter < m_objData.DragItems.Count; nCounter++)
                {
                    ListViewItem objDragItems = (ListViewItem)m_objData.DragItems[nCounter];
                    // A handle other than m_objHandle marks the rows as coming from another
                    // control. Such rows are cloned, and a Name already present in this list is
                    // skipped, so names never repeat.
                    if (m_objHandle != this.Handle)
                    {
                        if (!(this.Items.ContainsKey(objDragItems.Name)))
                        {
                            ListViewItem objclone = new ListViewItem();
                            objclone.Name = objDragItems.Name;
                            objclone.Text = objDragItems.Text;
                            objclone.Tag = objDragItems.Tag;

                            // The get-quote window rejects certain exchange and segment pairs from
                            // the Name. A rejected row ends the whole drop at once, leaving the
                            // drag state set.
                            if (this.FindForm().Name == CFrmGetQuotes.GetGetQuoteString())
                            {
                                string[] arrayParam = objclone.Name.Split('|');
                                int nExchngCode = Convert.ToInt32(arrayParam[0].ToString());
                                int nSegmentId = Convert.ToInt32(arrayParam[1].ToString());
                                switch (nExchngCode)
                                {
                                    case 2:
                                        {
                                            if (nSegmentId == 2)
                                            {
                                                return;
                                            }
                                            break;
                                        }
                                    case 9:
                                        {
                                            if (nSegmentId == 2)
                                            {
                                                return;
                                            }
                                            break;
                                        }
                                    case 10000:
                                        {
                                            if (nSegmentId == 1)
                                            {
                                                return;
                                            }
                                            break;
                                        }
                                    case 40:
                                        {
                                            if (nSegmentId == 1)
                                            {
                                                return;
                                            }
                                            break;
                                        }
                                    case 67:
                                        {
                                            if (nSegmentId == 1)
                                            {
                                                return;
                                            }
                                            break;
                                        }
                                }
                            }

                            // Pads the clone with one blank sub-item per remaining column. The
                            // loop starts at 1 because the item text fills column 0.
                            for (int nSubItemCounter = 1; nSubItemCounter < m_nNoOfColumnsInListView; nSubItemCounter++)
                            {
                                objclone.SubItems.Add(" ");
                            }
                            // An empty parent type is permanently set to the get-quote type, which
                            // affects every later drop and drag-over on this control.
                            if (m_strParentType == "")
                            {
                                m_strParentType = CFrmGetQuotes.GetGetQuoteString();
                            }

                            if (m_strParentType == CfrmMarketWatch.GetMarketWatchString())
                            {
                                // Market watch lists are capped at 600 rows. Reaching the cap
                                // shows a warning and ends the drop before anything is added.
                                if (this.Items.Count >= 600)
                                {
                                    CTopMostMessageBox.Show("Maximum Limit Exceeded", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    base.OnDragDrop(drgevent);
                                    return;
                                }
                                int ntouchlineindex = 0;
                                // The Tag has the form "exchange" or "exchange:index". "7:3" gives
                                // exchange 7 and touchline index 3, while "7" gives exchange 7 and
                                // index 0.
                                int nExchangeCode = Convert.ToInt32(objclone.Tag.ToString().Split(':')[0].ToString());
                                if (objclone.Tag.ToString().Contains(':'.ToString()))
                                {
                                    ntouchlineindex = Convert.ToInt32(objclone.Tag.ToString().Split(':')[1].ToString());
                                }
                                // Adds the row at the end, so nIndex becomes the last index.
                                AddItem(objclone.Text, objclone.Name, nExchangeCode, ntouchlineindex);
                                nIndex = this.Items.Count - 1;
                                // A new, empty owner-draw array is registered under the row Name.
                                // Hashtable.Add throws ArgumentException if that Name is already a
                                // key, and the data request then fills the row.
                                m_stSubitem[] opacificvalueholder = new m_stSubitem[m_nNoOfColumnsInListView];
                                ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforOwnerDraw.Add(objDragItems.Name, opacificvalueholder);

                                ((CfrmMarketWatch)this.FindForm()).DataNeededEventGenerator(objDragItems.Name, Convert.ToInt32(objDragItems.Tag.ToString().Split(':')[0].ToString()));
                                ((CfrmMarketWatch)this.FindForm()).m_bPortfolioChanged = true;
                            }
                            else if (m_strParentType == CFrmGetQuotes.GetGetQuoteString())
                            {
                                // In the get-quote path the clone is never added to Items. The row
                                // only triggers a data request, after several checks that can end
                                // the drop early.
                                string[] paparam = objclone.Name.Split('|');
                                int nexchngcode = Convert.ToInt32(paparam[0].ToString());
                                int nsegmentid = Convert.ToInt32(paparam[1].ToString());
                                if (((CListViewControl)(m_objData.ListView)).FindForm() != null)
                                {
                                    // If the source list sits in a market watch window and that
                                    // window's data for this Name has instrument id 4, the drop is
                                    // refused.
                                    if (((IGeneralUIWindow)((CListViewControl)(m_objData.ListView)).FindForm()).GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                                    {
                                        if (4 == ((CMarketWatchDataInfo)((CfrmMarketWatch)((CListViewControl)m_objData.ListView).FindForm()).m_objMarketPictureHash[objclone.Name]).m_nInstrumentId)
                                        {
                                            return;
                                        }
                                    }
                                }
                                string nkeyvalue = objclone.Name;
                                // Dropping the symbol the get-quote window already shows does
                                // nothing.
                                if (nkeyvalue == ((CFrmGetQuotes)(this.FindForm())).KeyInfo)
                                {
                                    return;
                                }
                                int ntouchlineindex = 0;
                                int exchngcode = Convert.ToInt32(objclone.Tag.ToString().Split(':')[0].ToString());
                                // The third Name field is the instrument type id, so Name needs at
                                // least three numeric fields here. For exchange 52, or exchange 10
                                // with segment 1, a fifth field is read and the value 0 refuses
                                // the drop.
                                int instrumenttypeid = Convert.ToInt32(paparam[2].ToString());
                                if (nexchngcode == 52 || (nexchngcode == 10 && nsegmentid == 1))
                                {
                                    int DCEOptions = Convert.ToInt32(paparam[4]);
                                    if (DCEOptions == 0)
                                    {
                                        return;
                                    }
                                }
                                if (objclone.Tag.ToString().Contains(':'.ToString()))
                                {
                                    ntouchlineindex = Convert.ToInt32(objclone.Tag.ToString().Split(':')[1].ToString());
                                }
                                // Data is requested only when none of four exclusions holds: Tag
                                // exchange 2, an instrument type present in
                                // m_objMBSymbolsHashTable, Name exchange 34 with segment 3 and a
                                // fifth field of "MB" or "IV", or Name exchange 42.
                                if (exchngcode != 2 && !CCommonFunctions.m_objMBSymbolsHashTable.Contains(instrumenttypeid) && !(nexchngcode == 34 && nsegmentid == 3 && (paparam[4] == "MB" || paparam[4] == "IV")) && nexchngcode != 42)
                                {
                                    ((CFrmGetQuotes)(this.FindForm())).DataNeededForGetQuote(objclone.Name, ntouchlineindex, null);
                                }
                            }
                            else
                            {
                                // Parent types without special handling simply get the padded
                                // clone at the end of the list.
                                this.Items.Add(objclone);
                            }
                        }
                    }
                    else if (m_strParentType == CfrmMarketWatch.GetMarketWatchString())
                    {
                        // For a drop within this same market watch list, the row is added again at
                        // the end. The original row is removed in the cleanup step below, using
                        // nIndex as the new last index.
                        int ntouchlinedatainfo = 0;
                        int nExchangeCode = Convert.ToInt32(objDragItems.Tag.ToString().Split(':')[0].ToString());
                        if (objDragItems.Tag.ToString().Contains(':'.ToString()))
                        {
                            ntouchlinedatainfo = Convert.ToInt32(objDragItems.Tag.ToString().Split(':')[1].ToString());
                        }
                        AddItem(objDragItems.Text, objDragItems.Name, nExchangeCode, ntouchlinedatainfo);
                        nIndex = this.Items.Count - 1;
                        ((CfrmMarketWatch)this.FindForm()).m_bPortfolioChanged = true;
                    }
                    else if (m_strParentType == CfrmArbitrageWatch.GetArbitrageWatchString())
                    {
                        // Same as the market watch path above, but for the arbitrage watch,
                        // through its own add method and portfolio flag.
                        int ntouchlinedatainfo = 0;
                        int nExchangeCode = Convert.ToInt32(objDragItems.Tag.ToString().Split(':')[0].ToString());
                        if (objDragItems.Tag.ToString().Contains(':'.ToString()))
                        {
                            ntouchlinedatainfo = Convert.ToInt32(objDragItems.Tag.ToString().Split(':')[1].ToString());
                        }
                        AddItemInArbitrageWatch(objDragItems.Text, objDragItems.Name, nExchangeCode, ntouchlinedatainfo);
                        nIndex = this.Items.Count - 1;
                        ((CfrmArbitrageWatch)this.FindForm()).m_bPortfolioChanged = true;
                    }
                    else
                    {
                        // Other parent types append the dragged item object itself rather than a
                        // clone.
                        this.Items.Add(objDragItems);
                    }
                }//end for
            }
            else
            {
                // Within the same list, dropping below the first selected row inserts one place
                // further down. Moving row 2 onto row 5 inserts at 6, and once the original at 2
                // is removed the row sits at 5, just below the old row 5.
                nIndex = dragToItem.Index;
                if ((CListViewControl)(m_objData.ListView) == this)
                {
                    if (m_strParentType == CfrmMarketWatch.GetMarketWatchString())
                    {
                        if (nIndex > this.SelectedIndices[0])
                        {
                            nIndex++;
                        }
                    }
                    else if (m_strParentType == CfrmArbitrageWatch.GetArbitrageWatchString())
                    {
                        if (nIndex > this.SelectedIndices[0])
                        {
                            nIndex++;
                        }
                    }
                    else
                    {
                        // For other parent types the comparison uses the first selected item's
                        // Index instead of SelectedIndices.
                        if (nIndex > this.SelectedItems[0].Index)
                        {
                            nIndex++;
                        }
                    }
                }
                // Dragged rows are inserted at the same nIndex from last to first, so they keep
                // their drag order. A then B are inserted as B, then A, leaving A at nIndex and B
                // right after it.
                for (int nCounter = m_objData.DragItems.Count - 1; nCounter >= 0; nCounter--)
                {
                    ListViewItem objParamter = (ListViewItem)m_objData.DragItems[nCounter];
                    ListViewItem objCloneforList = (ListViewItem)objParamter;

                    string dummy = objCloneforList.Name;
                    // The same clone rule as the append branch applies: rows from another control
                    // are copied, and names already present are skipped.
                    if (m_objHandle != this.Handle)
                    {
                        if (!(this.Items.ContainsKey(dummy)))
                        {
                            ListViewItem objclone = new ListViewItem();
                            objclone.Name = objCloneforList.Name;
                            objclone.Tag = objCloneforList.Tag;
                            objclone.Text = objCloneforList.Text;
                            for (int nCountofsubItem = 1; nCountofsubItem < m_nNoOfColumnsInListView; nCountofsubItem++)
                            {
                                objclone.SubItems.Add(" ");
                            }
                            if (m_strParentType == CfrmMarketWatch.GetMarketWatchString())
                            {
                                // The 600-row cap is checked before each insert, so a multi-row
                                // drop can stop partway through with some rows already inserted.
                                if (this.Items.Count >= 600)
                                {
                                    CTopMostMessageBox.Show("Maximum Limit Exceeded", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    base.OnDragDrop(drgevent);
                                    return;
                                }
                                this.InsertItem(nIndex, objclone);
                                // This owner-draw array is sized by the current column count and
                                // registered under the source row's Name before requesting its
                                // data.
                                m_stSubitem[] temp = new m_stSubitem[this.Columns.Count];
                                ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforOwnerDraw.Add(objParamter.Name, temp);

                                ((CfrmMarketWatch)this.FindForm()).DataNeededEventGenerator(objParamter.Name, Convert.ToInt32(objParamter.Tag.ToString().Split(':')[0].ToString()));
                                ((CfrmMarketWatch)this.FindForm()).m_bPortfolioChanged = true;
                            }
                            else
                            {
                                // The inserted clone's Name is set again through its index after
                                // insertion.
                                this.Items.Insert(nIndex, objclone);
                                this.Items[nIndex].Name = objParamter.Name;
                            }
                        }
                    }
                    else if (m_strParentType == CfrmMarketWatch.GetMarketWatchString())
                    {
                        // Within the same market watch list the existing item object is inserted
                        // at the new position, and the original is removed below.
                        InsertItem(nIndex, objParamter);
                        ((CfrmMarketWatch)this.FindForm()).m_bPortfolioChanged = true;
                    }
                    else if (m_strParentType == CfrmArbitrageWatch.GetArbitrageWatchString())
                    {
                        InsertItemInArbitrageWatch(nIndex, objParamter);
                        ((CfrmArbitrageWatch)this.FindForm()).m_bPortfolioChanged = true;
                    }
                    else
                    {
                        this.Items.Insert(nIndex, objParamter);
                    }
                }
            }
            // When source and target are this same control, the original rows are removed after
            // the copies were placed. An original above the insert point is unaffected, but one at
            // or below it has shifted down by one.
            if (m_objData.ListView != null && m_objHandle == this.Handle)
            {
                /* for marketwatch */
                if (m_strParentType == CfrmMarketWatch.GetMarketWatchString())
                {
                    foreach (int nIndx in m_objData.ListView.SelectedIndices)
                    {
                        string key = Items[nIndx].Name;
                        // Example: moving row 5 onto row 2 inserts at 2, which pushes the original
                        // to 6. Since 5 > 2, index 6 is removed.
                        if (nIndx > nIndex)
                        {
                            RemoveItems(nIndx + 1);
                        }
                        else
                        {
                            RemoveItems(nIndx);
                        }
                        this.Items.ContainsKey(key);
                    }
                }
                else if (m_strParentType == CfrmArbitrageWatch.GetArbitrageWatchString())
                {
                    foreach (int nIndx in m_objData.ListView.SelectedIndices)
                    {
                        string key = Items[nIndx].Name;
                        if (nIndx > nIndex)
                        {
                            RemoveItemsFromArbitrageWatch(nIndx + 1);
                        }
                        else
                        {
                            RemoveItemsFromArbitrageWatch(nIndx);
                        }
                        this.Items.ContainsKey(key);
                    }
                }
                else
                {
                    // Parent types without virtual-mode tables remove the selected items directly
                    // from the source list's Items.
                    foreach (ListViewItem objOld in m_objData.ListView.SelectedItems)
                    {
                        m_objData.ListView.Items.Remove(objOld);
                    }
                }
            }
            // The source handle is cleared after each completed drop, so the next drag's source
            // must be recorded again. Early returns above skip this reset and the clearing of
            // m_objDragItemData.
            m_objHandle = IntPtr.Zero;
            base.OnDragDrop(drgevent);
            ((ListViewItem)m_objData.DragItems[0]).Selected = true;
            ((ListViewItem)m_objData.DragItems[0]).Focused = true;
            // The refresh redraws the list after the insertions and removals, with the first
            // dragged row selected and focused. The drag payload is then released.
            this.Refresh();
            m_objDragItemData = null;
        }

        /// <summary>
        /// Refresh original m_objDragItemPictureLabel with new location.
        /// </summary>
        /// <param name="drgevent"></param>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            // The preview label is shown at the start and hidden again on every path that rejects
            // or ignores the drag.
            m_objDragItemPictureLabel.Visible = true;
            if (!m_bAllowRowReorder)
            {
                base.OnDragOver(drgevent);
                m_objDragItemPictureLabel.Visible = false;
                return;
            }
            // Only drags carrying string-format data are accepted, the same check OnDragEnter and
            // OnDragDrop make.
            if (!drgevent.Data.GetDataPresent(typeof(string).ToString()))
            {
                drgevent.Effect = DragDropEffects.None;
                m_objDragItemPictureLabel.Visible = false;
                return;
            }
            // An empty list skips all row checks and always allows a Move.
            if (this.Items.Count > 0)
            {
                Point cp = this.PointToClient(new Point(drgevent.X, drgevent.Y));
                ListViewItem dragToItem = this.GetItemAt(cp.X, cp.Y);
                // Below the last row, a Move is allowed and the last row is used as the target.
                // The label text is updated but not moved or resized, and the row is not scrolled
                // into view.
                if (dragToItem == null)
                {
                    drgevent.Effect = DragDropEffects.Move;
                    dragToItem = this.Items[this.Items.Count - 1];
                    /// Move Object m_objDragItemPictureLabel at new location which we get 
                    /// when drag over on particular item and also ensure that drag m_objDragItemPictureLabel is visible.
                    /// There is only four view type but m_objDragItemPictureLabel is visible only in 2 view types
                    /// whose name is Large Icon and Details.
                    if (View == View.Details || View == View.List)
                    {
                        m_objDragItemPictureLabel.Text = m_strDragItemPicture;
                    }
                    base.OnDragOver(drgevent);
                    return;
                }
                // In Details and List views the label mimics the hovered row. It is offset 5
                // pixels right of the row's left edge, follows the pointer vertically and takes
                // the row's size.
                if (View == View.Details || View == View.List)
                {
                    m_objDragItemPictureLabel.Text = m_strDragItemPicture;
                    m_objDragItemPictureLabel.Location = new Point(dragToItem.Bounds.X + 5, cp.Y);
                    m_objDragItemPictureLabel.Size = dragToItem.Bounds.Size;
                    m_objDragItemPictureLabel.BackColor = Color.SteelBlue;
                    m_objDragItemPictureLabel.ForeColor = this.ForeColor;
                    m_objDragItemPictureLabel.Font = this.Font;
                    m_objDragItemPictureLabel.Visible = true;
                }
                else
                {
                    m_objDragItemPictureLabel.Visible = false;
                }
                // Refuses a drop onto any selected row. For market watch, each selected index is
                // resolved through the form's virtual-mode table before its Index is compared with
                // the target's.
                if (m_strParentType == CfrmMarketWatch.GetMarketWatchString())
                {
                    foreach (int nSelectedIndx in this.SelectedIndices)
                    {
                        ListViewItem item2 = (ListViewItem)((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[nSelectedIndx];
                        /// Object under drag operation itself will not accept it self.
                        if (item2.Index == dragToItem.Index)
                        {
                            drgevent.Effect = DragDropEffects.None;
                            dragToItem.EnsureVisible();
                            return;
                        }
                    }
                }
                else if (m_strParentType == CfrmArbitrageWatch.GetArbitrageWatchString())
                {
                    // Same self-drop check for the arbitrage watch, through that form's own
                    // virtual-mode table.
                    foreach (int nSelectedIndx in this.SelectedIndices)
                    {
                        ListViewItem item2 = (ListViewItem)((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[nSelectedIndx];
                        /// Object under drag operation itself will not accept it self.
                        if (item2.Index == dragToItem.Index)
                        {
                            drgevent.Effect = DragDropEffects.None;
                            dragToItem.EnsureVisible();
                            return;
                        }
                    }
                }
                else
                {
                    // Other parent types compare the selected ListViewItem objects directly.
                    foreach (ListViewItem item2 in this.SelectedItems)
                    {
                        /// Object under drag operation itself will not accept it self.
                        if (item2.Index == dragToItem.Index)
                        {
                            drgevent.Effect = DragDropEffects.None;
                            dragToItem.EnsureVisible();
                            return;
                        }
                    }
                }
                // Scrolling the hovered row into view lets the list scroll while the pointer moves
                // near its edges.
                dragToItem.EnsureVisible();
            }
            drgevent.Effect = DragDropEffects.Move;
            base.OnDragOver(drgevent);
        }

        /// <summary>
        /// The preview text is built from the first dragged row's cells before any check runs. It
        /// stays empty when m_objDragItemData holds no row as the drag enters.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            m_strDragItemPicture = "";
            if (m_objDragItemData != null && m_objDragItemData.DragItems.Count > 0)
            {
                ListViewItem temp = (ListViewItem)m_objDragItemData.DragItems[0];
                foreach (ListViewItem.ListViewSubItem subitem in temp.SubItems)
                {
                    // Each cell's text is followed by six spaces, so the preview also ends with
                    // trailing spaces after the last cell.
                    m_strDragItemPicture += subitem.Text + "      ";
                }
            }

            // With row reordering off, only the base handler runs and the drag effect is left
            // unchanged.
            if (!m_bAllowRowReorder)
            {
                base.OnDragEnter(drgevent);
                return;
            }
            if (!drgevent.Data.GetDataPresent(typeof(string).ToString()))
            {
                drgevent.Effect = DragDropEffects.None;
                return;
            }
            // A Move effect is granted only for string-format data while reordering is on.
            // OnDragOver checks the same conditions again on every move.
            drgevent.Effect = DragDropEffects.Move;
            base.OnDragEnter(drgevent);
        }
        #endregion
    }
}
