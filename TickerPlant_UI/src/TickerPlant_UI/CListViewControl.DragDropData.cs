/*
 * Packages the list view's selected rows into a CDragItemData for drag and drop, either returned
 * to the caller or stored in m_objDragItemData. When the parent is a market watch or arbitrage
 * watch, rows are read by selected index from the hosting form's virtual-mode table, and their
 * cell text comes from that form's owner-draw table. Any other parent type clones SelectedItems
 * directly. m_strParentType must match the form FindForm returns, or the form cast throws.
 */
using System.Windows.Forms;
namespace TickerPlant_UI
{
    
	public partial class CListViewControl : ListView
	{

        /// <summary>
        /// Builds and returns a new drag payload holding a clone of each selected row, in selection
        /// order.
        /// </summary>
        private CDragItemData GetDataForDragDrop()
        {
            CDragItemData objDragItemData = new CDragItemData(this);
            // Index of the clone just added; this matches only because DragItems starts empty in a
            // fresh CDragItemData.
            int nCounter = 0;
            if (m_strParentType == CfrmMarketWatch.GetMarketWatchString())
            {
                foreach (int nIndex in this.SelectedIndices)
                {
                    ListViewItem objItem = (ListViewItem)((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[nIndex];
                    // The owner-draw array is keyed by the row's Name and needs at least
                    // m_nNoOfColumnsInListView entries, as the row needs that many subitems.
                    m_stSubitem[] m_stOwnerDrawarray = (m_stSubitem[])((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforOwnerDraw[objItem.Name];
                    for (int nTargetIndex = 0; nTargetIndex < m_nNoOfColumnsInListView; nTargetIndex++)
                    {
                        // Writes the drawn text into the live row stored in the form's table, not
                        // only the copy, so the clone carries the values currently shown.
                        objItem.SubItems[nTargetIndex].Text = m_stOwnerDrawarray[nTargetIndex].text;
                    }
                    objDragItemData.DragItems.Add(objItem.Clone());
                    ListViewItem objCloneItem = (ListViewItem)objDragItemData.DragItems[nCounter];
                    // Name and Text are copied onto the clone explicitly after Clone, taken from
                    // the source row.
                    objCloneItem.Name = objItem.Name;
                    objCloneItem.Text = objItem.Text;
                    nCounter++;
                }
            }
            else if (m_strParentType == CfrmArbitrageWatch.GetArbitrageWatchString())
            {
                foreach (int nIndex in this.SelectedIndices)
                {
                    ListViewItem objItem = (ListViewItem)((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[nIndex];
                    m_stSubitem[] m_stOwnerDrawarray = (m_stSubitem[])((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforOwnerDraw[objItem.Name];
                    for (int nTargetIndex = 0; nTargetIndex < m_nNoOfColumnsInListView; nTargetIndex++)
                    {
                        objItem.SubItems[nTargetIndex].Text = m_stOwnerDrawarray[nTargetIndex].text;
                    }
                    objDragItemData.DragItems.Add(objItem.Clone());
                    ListViewItem objCloneItem = (ListViewItem)objDragItemData.DragItems[nCounter];
                    objCloneItem.Name = objItem.Name;
                    objCloneItem.Text = objItem.Text;
                    nCounter++;
                }
            }
            else
            {
                // Other parent types read the control's own selected items, with no owner-draw
                // text copied over.
                foreach (ListViewItem objItem in SelectedItems)
                {
                    objDragItemData.DragItems.Add(objItem.Clone());
                    ListViewItem objCloneItem = (ListViewItem)objDragItemData.DragItems[nCounter];
                    objCloneItem.Name = objItem.Name;
                    objCloneItem.Text = objItem.Text;
                    nCounter++;
                }
            }
            return objDragItemData;

        }

        /// <summary>
        /// Does the same work as GetDataForDragDrop but stores the result in m_objDragItemData
        /// rather than returning it.
        /// </summary>
        private void SetDataForDragDrop()
        {
            CDragItemData objDragItemData = new CDragItemData(this);
            // Cleared first, so an early return below leaves an empty payload rather than the
            // previous drag's items.
            m_objDragItemData = new CDragItemData(this);
            int nCounter = 0;
            if (m_strParentType == CfrmMarketWatch.GetMarketWatchString())
            {
                foreach (int nIndex in this.SelectedIndices)
                {
                    ListViewItem objItem = (ListViewItem)((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[nIndex];
                    // A selected row whose Name starts with "Blank" ends the method at once, and
                    // rows gathered so far are dropped. For example, with rows A, Blank1 and B
                    // selected, m_objDragItemData stays empty.
                    if (objItem.Name.StartsWith("Blank"))
                    {
                        return;
                    }
                    m_stSubitem[] m_stOwnerDrawarray = (m_stSubitem[])((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforOwnerDraw[objItem.Name];
                    for (int nTargetIndex = 0; nTargetIndex < m_nNoOfColumnsInListView; nTargetIndex++)
                    {
                        objItem.SubItems[nTargetIndex].Text = m_stOwnerDrawarray[nTargetIndex].text;
                    }
                    objDragItemData.DragItems.Add(objItem.Clone());
                    ListViewItem objCloneItem = (ListViewItem)objDragItemData.DragItems[nCounter];
                    objCloneItem.Name = objItem.Name;
                    objCloneItem.Text = objItem.Text;
                    nCounter++;
                }
            }
            else if (m_strParentType == CfrmArbitrageWatch.GetArbitrageWatchString())
            {

                foreach (int nIndex in this.SelectedIndices)
                {
                    ListViewItem objItem = (ListViewItem)((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[nIndex];
                    if (objItem.Name.StartsWith("Blank"))
                    {
                        return;
                    }
                    m_stSubitem[] m_stOwnerDrawarray = (m_stSubitem[])((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforOwnerDraw[objItem.Name];
                    for (int nTargetIndex = 0; nTargetIndex < m_nNoOfColumnsInListView; nTargetIndex++)
                    {
                        objItem.SubItems[nTargetIndex].Text = m_stOwnerDrawarray[nTargetIndex].text;
                    }
                    objDragItemData.DragItems.Add(objItem.Clone());
                    ListViewItem objCloneItem = (ListViewItem)objDragItemData.DragItems[nCounter];
                    objCloneItem.Name = objItem.Name;
                    objCloneItem.Text = objItem.Text;
                    nCounter++;
                }
            }
            else
            {
                // This branch has no "Blank" check, so every selected item is cloned.
                foreach (ListViewItem objItem in SelectedItems)
                {
                    objDragItemData.DragItems.Add(objItem.Clone());
                    ListViewItem objCloneItem = (ListViewItem)objDragItemData.DragItems[nCounter];
                    objCloneItem.Name = objItem.Name;
                    objCloneItem.Text = objItem.Text;
                    nCounter++;
                }
            }
            // The built payload is assigned only after every selected row is processed.
            m_objDragItemData = objDragItemData;

        }

	}
}
