/*
 * Manages the pinned news grid (m_DataGridViewStaticNews) that sits above the main news grid
 * (m_DataGridViewNews) in a split container, plus the headline search matching. The two grids
 * behave like one list: selecting in one deselects the other, horizontal scrolling and sort order
 * are mirrored, and m_nGridViewStaticIndex / m_nGridViewIndex record which grid owns the selection
 * so VisibleChanged can restore it. Showing or hiding the panel moves up to StaticNewsCounter rows
 * between m_objDataTableTemp and m_objDataTableStaticNews, and SetStaticPanelSplitterwidth sizes
 * the panel from the current font. Search text is spaced out by CorrectSearchText, checked by
 * ValidateSearchText, and matched against one headline at a time by ProcessSearchText, which
 * returns its verdict through a 1/0 flag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;


using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_TPContentsNews;


namespace NorviNor
{
    /// <summary>
    /// Summary description for CFrmFilteredNewsBuzz.
    /// </summary>
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        #region Grid View Static panel event

        /// <summary>
        /// Handles mouse presses on the static grid: any press dismisses the multiple-source menu,
        /// a left press clears the main grid's selection, and a right press selects the row under
        /// the cursor so the context action applies to it.
        /// </summary>
        private void m_DataGridViewStaticNews_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                m_ContextMenuMultipleSource.AutoClose = true;
                m_ContextMenuMultipleSource.Close();


                // Full-row mode makes the selection cover the whole row rather than single cells,
                // which the SelectedRows[0] reads elsewhere depend on.
                m_DataGridViewStaticNews.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                // Left press while the main grid still has a selected row: that row must be
                // released so only one grid shows a selection.
                if (e.Button == MouseButtons.Left && m_DataGridViewNews.SelectedRows.Count > 0)
                {
                    // The main grid's horizontal offset is saved here because assigning
                    // CurrentCell below can scroll the grid, and the two grids' offsets are kept
                    // equal by the Scroll handlers.
                    int hcurrentHorizonatalScroll = m_DataGridViewNews.HorizontalScrollingOffset;
                    int rowIndex = m_DataGridViewNews.SelectedRows[0].Index;
                    int ColumnIndex = m_DataGridViewNews.CurrentCell.ColumnIndex;

                    // Moves the current cell to row 0 in the same column, then puts the saved
                    // horizontal offset back so the columns stay lined up with the static grid.
                    m_DataGridViewNews.CurrentCell = m_DataGridViewNews[ColumnIndex, 0];
                    m_DataGridViewNews.HorizontalScrollingOffset = hcurrentHorizonatalScroll;

                    m_DataGridViewNews.Rows[m_DataGridViewNews.SelectedRows[0].Index].Selected = false;
                }

                // Right press: select the row under the pointer before the context menu acts on
                // the selection.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    //if user not click on mouse point to any rows then it'll throw gird view exception.
                    // if user click on valid row then getting current value by gridview.HitTest... casting, and trying to access first cell value.

                    DataGridView.HitTestInfo hitTest = m_DataGridViewStaticNews.HitTest(e.X, e.Y);

                    // HitTest returns RowIndex -1 when the pointer is over a header or empty
                    // space; indexing a cell with -1 would throw, so such presses are ignored.
                    if (hitTest.RowIndex >= 0)
                    {
                        // Selecting cell 0 of the hit row selects the whole row, because the grid
                        // was just put in full-row mode.
                        m_DataGridViewStaticNews[0, hitTest.RowIndex].Selected = true;

                        // Keeps the selection in one grid only, as the left-click branch does.
                        if (m_DataGridViewNews.SelectedRows.Count > 0)
                        {
                            m_DataGridViewNews.Rows[m_DataGridViewNews.SelectedRows[0].Index].Selected = false;
                        }

                        m_DataGridViewStaticNews.Focus();
                    }
                }
            }
            catch (Exception f_objException)
            {
                // Log Error
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_DataGridViewStaticNews_MouseDown()", f_objException.Message, ETraceLevel.ESevere);

            }	// end of try - catch
        }

        /// <summary>
        /// Left empty; selection work for this grid is done in the Click and KeyUp handlers.
        /// </summary>
        private void m_DataGridViewStaticNews_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the double-clicked static row in the news detail window and marks it as read.
        /// </summary>
        private void m_DataGridViewStaticNews_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Errors are logged at EInfo level and swallowed, so a failed open leaves the read
            // state unchanged only if the exception came before the hashtable update.
            try
            {
                //if user click on column head section without single record availble it'll reflect zero index so avoid to proceed that 
                if (e.RowIndex == -1)
                {
                    return;
                }

                // Attachment and Status cells may legitimately be empty (the Status value is set
                // to null once a row is read), so a double-click on them still opens the news. Any
                // other empty cell is ignored.
                if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].HeaderText != "Attachment" && m_DataGridViewStaticNews.Columns[e.ColumnIndex].HeaderText != "Status")
                {
                    if (m_DataGridViewStaticNews.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    {
                        return;
                    }
                }

                // sKey identifies the news item; the same value is read again below as the key of
                // the read-status table.
                string f_strKey = Convert.ToString(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sKey"].Value);

                int nHeadLineColumnID = -1;
                GetHeadLineColumnID(ref nHeadLineColumnID);

                // Headline and news type come from hidden bound columns, so they are available
                // whichever visible column was clicked.
                string f_strHeadline = Convert.ToString(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sHeadline"].Value);
                int f_nNewsType = Convert.ToInt32(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sNewsType"].Value);

                // OpenNewsDetails is given the key, headline and type read from the row; an
                // sNewsType value that is not numeric throws here and ends in the catch below.
                OpenNewsDetails(f_strKey, f_strHeadline, f_nNewsType);

                string f_strKeyValue = Convert.ToString(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sKey"].Value);

                // Each key is added at most once; Hashtable.Add would throw on a duplicate key, so
                // the Contains check is required. The write delegate runs only when the table
                // actually changed.
                if (!m_objHashTableNewsStatus.Contains(f_strKeyValue))
                {
                    m_objHashTableNewsStatus.Add(f_strKeyValue, "Read");

                    m_eventWriteFromHashTable(ref m_objHashTableNewsStatus);
                }

                // Clearing the Status cell drops the row's status marker now that it has been
                // read. The Columns check guards against grids configured without that column.
                if ((m_DataGridViewStaticNews.SelectedRows.Count > 0) && (m_DataGridViewStaticNews.Columns.Contains("Status")))
                {
                    m_DataGridViewStaticNews["Status", m_DataGridViewStaticNews.SelectedRows[0].Index].Value = null;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ," m_DataGridViewStaticNews_CellContentDoubleClick()", f_objException.Message, ETraceLevel.EInfo);
            }	// end of try - catch		

        }

        /// <summary>
        /// Mirrors the main grid's horizontal scroll onto the static grid so both grids' columns
        /// stay aligned. Vertical scrolling is not mirrored because the two grids hold different
        /// rows.
        /// </summary>
        private void m_DataGridViewNews_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {

                    m_DataGridViewStaticNews.HorizontalScrollingOffset = m_DataGridViewNews.HorizontalScrollingOffset;
                }

            }
            catch (Exception f_objException)
            {
            }
        }

        /// <summary>
        /// Reverse direction of the same sync: horizontal scrolling in the static grid is copied to
        /// the main grid.
        /// </summary>
        private void m_DataGridViewStaticNews_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    m_DataGridViewNews.HorizontalScrollingOffset = m_DataGridViewStaticNews.HorizontalScrollingOffset;
                }
            }
            catch (Exception f_objException)
            {
            }
        }

        /// <summary>
        /// Click event for Static Panel
        /// </summary>
        private void m_DataGridViewStaticNews_Click(object sender, EventArgs e)
        {
            // Get Selected Row's Values  
            //AND if any news in body gridview is selected, it should be deselected 
            try
            {
                // Static grid has a selection: record it as the active one and update read state.
                if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
                {
                    m_DataGridViewStaticNews.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                    // Re-selects the current row so a click on a single cell still highlights the
                    // full row.
                    m_DataGridViewStaticNews.Rows[m_DataGridViewStaticNews.CurrentRow.Index].Selected = true;

                    // Records the static index and sets the main index to -1, the "no selection"
                    // value that CFrmFilteredNewsBuzz_VisibleChanged checks before restoring a
                    // selection.
                    m_nGridViewStaticIndex = m_DataGridViewStaticNews.SelectedRows[0].Index;
                    m_nGridViewIndex = -1;

                    string f_strKey = Convert.ToString(m_DataGridViewStaticNews.SelectedRows[0].Cells["sKey"].Value);

                    // Unlike double-click, a single click marks the item read only when the
                    // reading pane is on, since with the pane off nothing is displayed by a click.
                    if (!m_objHashTableNewsStatus.Contains(f_strKey) && m_objReadingPane != ReadingPane.OFF)
                    {
                        m_objHashTableNewsStatus.Add(f_strKey, "Read");
                        m_eventWriteFromHashTable(ref m_objHashTableNewsStatus);
                    }


                }

                // Releases the main grid's row so only one grid shows a selection.
                if (m_DataGridViewNews.SelectedRows.Count > 0)
                {
                    m_DataGridViewNews.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    m_DataGridViewNews.Rows[m_DataGridViewNews.SelectedRows[0].Index].Selected = false;
                }

                // With the pane off nothing more is needed; this return also skips the focus and
                // Status-clearing steps after the try block.
                if (m_objReadingPane == ReadingPane.OFF)
                {
                    return;
                }

                string strKey = "";
                string strHeadline = "";
                // The temporary MHT file from the previously shown item is removed before new
                // content is loaded into the pane.
                if (System.IO.File.Exists(m_strTempMhtFilePath))
                {
                    System.IO.File.Delete(m_strTempMhtFilePath);
                }

                // The content shown comes from the static grid's selected row. The main grid's
                // selection was cleared a few lines above.
                if (m_DataGridViewNews.SelectedRows.Count > 0
                    || m_DataGridViewStaticNews.SelectedRows.Count > 0
                    )
                {
                    int f_nNewsType = -1;

                    // Normal path: read key, headline and news type from the selected static row's
                    // hidden columns.
                    if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
                    {

                        strKey = Convert.ToString(m_DataGridViewStaticNews.SelectedRows[0].Cells["sKey"].Value);

                        int nHeadLineColumnID = -1;
                        GetHeadLineColumnID(ref nHeadLineColumnID);

                        strHeadline = Convert.ToString(m_DataGridViewStaticNews.SelectedRows[0].Cells["sHeadline"].Value);
                        f_nNewsType = Convert.ToInt32(m_DataGridViewStaticNews.SelectedRows[0].Cells["sNewsType"].Value);
                    }
                    else
                    {
                        if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
                        {
                            m_DataGridViewStaticNews.Rows[m_DataGridViewStaticNews.SelectedRows[0].Index].Selected = false;
                        }

                        strKey = Convert.ToString(m_DataGridViewStaticNews.SelectedRows[0].Cells["sKey"].Value);

                        int nHeadLineColumnID = -1;
                        GetHeadLineColumnID(ref nHeadLineColumnID);

                        strHeadline = Convert.ToString(m_DataGridViewStaticNews.SelectedRows[0].Cells["sHeadline"].Value);
                        f_nNewsType = Convert.ToInt32(m_DataGridViewStaticNews.SelectedRows[0].Cells["sNewsType"].Value);
                    }
                    // A full refresh of the browser runs before the new item is loaded into the
                    // reading pane; AttachNavigation is called afterwards.
                    m_WebBrowserNewsDetail.Refresh(WebBrowserRefreshOption.Completely);
                    this.OpenNewsDetailsInPane(strKey, strHeadline, f_nNewsType);

                    AttachNavigation();
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_DataGridViewStaticNews_Click()", f_objException.Message, ETraceLevel.EInfo);
            }	// end of try - catch		

            // Runs after the try block, so focus returns to the static grid and the Status cell is
            // cleared even after a logged exception, but not after the early return when the
            // reading pane is off.
            m_DataGridViewStaticNews.Focus();
            if ((m_DataGridViewStaticNews.SelectedRows.Count >0) && (m_DataGridViewStaticNews.Columns.Contains("Status")))
            {
                m_DataGridViewStaticNews["Status", m_DataGridViewStaticNews.SelectedRows[0].Index].Value = null;
            }
        }

        /// <summary>
        /// Copies the static grid's current sort onto the main grid, so both grids stay in the same
        /// order, then refreshes the reading pane through the Click handler.
        /// </summary>
        private void m_DataGridViewStaticNews_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // SortedColumn is null until the static grid has been sorted at least once;
                // without it there is nothing to mirror.
                if (m_DataGridViewStaticNews.SortedColumn != null)
                {
                    // Both grids are looked up by the same column Name, so they must define
                    // matching column names or the indexer throws and the error is logged.
                    string strColumnString = Convert.ToString(m_DataGridViewStaticNews.SortedColumn.Name);

                    m_DataGridViewNews.Columns[strColumnString].SortMode = m_DataGridViewStaticNews.Columns[strColumnString].SortMode;
                    DataGridViewColumn newColumn = m_DataGridViewNews.Columns[strColumnString];
                    // SortOrder is compared by its enum name, so "None" matches neither branch and
                    // the main grid is left unsorted.
                    string strSortOrder = Convert.ToString(m_DataGridViewStaticNews.SortOrder);

                    if (strSortOrder == "Ascending")
                    {
                        m_DataGridViewNews.Sort(newColumn, ListSortDirection.Ascending);

                        // Sorting can leave a row selected in the main grid; it is cleared so the
                        // selection stays in the static grid.
                        if (m_DataGridViewNews.SelectedRows.Count > 0)
                        {
                            m_DataGridViewNews.SelectedRows[0].Selected = false;
                        }
                    }
                    else if (strSortOrder == "Descending")
                    {
                        m_DataGridViewNews.Sort(newColumn, ListSortDirection.Descending);

                        if (m_DataGridViewNews.SelectedRows.Count > 0)
                        {
                            m_DataGridViewNews.SelectedRows[0].Selected = false;
                        }
                    }

                    if (m_DataGridViewNews.SelectedRows.Count > 0)
                    {
                        m_nGridViewStaticIndex = m_DataGridViewStaticNews.SelectedRows[0].Index;
                    }

                    // Marks the static grid as the selection owner, then raises the flag and calls
                    // the Click handler with null arguments; that handler ignores its arguments,
                    // so this only reloads the pane for the current static row.
                    m_nGridViewIndex = -1;
                    m_bIsColumnHeaderClick = true;
                    m_DataGridViewStaticNews_Click(null, null);
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ," m_DataGridViewStaticNews_ColumnHeaderMouseClick()", f_objException.Message, ETraceLevel.EInfo);
            }	// end of try - catch		
        }

        /// <summary>
        /// KeyData equals Keys.Up or Keys.Down only when no modifier is held, so plain arrow moves
        /// re-run the click logic and the reading pane follows the selection; Shift+arrow does not.
        /// </summary>
        private void m_DataGridViewNews_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Up || e.KeyData == Keys.Down)
                {
                    m_DataGridViewNews_Click(null, null);
                }
            }
            catch (Exception f_objException)
            {
            }
        }

        /// <summary>
        /// Same arrow-key follow-up for the static grid, reusing m_DataGridViewStaticNews_Click.
        /// </summary>
        private void m_DataGridViewStaticNews_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Up || e.KeyData == Keys.Down)
                {
                    m_DataGridViewStaticNews_Click(null, null);
                }
            }
            catch (Exception f_objException)
            {
            }
        }

        /// <summary>
        /// Method to set SplitContainer to visible
        /// </summary>
        private void SetStaticPanelSplitterwidth()
        {
            // Sets the static panel's height to fit StaticNewsCounter rows at the current font
            // size, or collapses it to 0 when the panel is hidden, the counter is 0 or no font is
            // set.
            try
            {
                if (m_bIsStaticPanelVisible)
                {
                    if (StaticNewsCounter > 0 && FontSetting != null)
                    {
                        int nColumnHeaderHeight = m_DataGridViewStaticNews.ColumnHeadersHeight;
                        // Estimated row height is the template height minus 8 plus a font-size
                        // term whose factor grows with size: 1 up to 12, 1.2 above 12 and below
                        // 20, 1.4 for 20 to 36, 1.5 above 36 to 56, 1.65 above 56. Example:
                        // template 22, font 14 gives 22 - 8 + Convert.ToInt32(16.8) = 14 + 17 =
                        // 31.
                        int nRows = m_DataGridViewStaticNews.RowTemplate.Height - 8 + Convert.ToInt32(FontSetting.Size);

                        if (FontSetting.Size > 12 && FontSetting.Size < 20)
                        {
                            nRows = m_DataGridViewStaticNews.RowTemplate.Height - 8 + Convert.ToInt32(FontSetting.Size * 1.2);
                        }
                        else if (FontSetting.Size >= 20 && FontSetting.Size <= 36)
                        {
                            nRows = m_DataGridViewStaticNews.RowTemplate.Height - 8 + Convert.ToInt32(FontSetting.Size * 1.4);
                        }
                        else if (FontSetting.Size > 36 && FontSetting.Size <= 56)
                        {
                            nRows = m_DataGridViewStaticNews.RowTemplate.Height - 8 + Convert.ToInt32(FontSetting.Size * 1.5);
                        }
                        else if (FontSetting.Size > 56)
                        {
                            nRows = m_DataGridViewStaticNews.RowTemplate.Height - 8 + Convert.ToInt32(FontSetting.Size * 1.65);
                        }

                        // m_nExtraSpacing is added per row. Continuing the example with spacing 2:
                        // rows of 33, so 5 static items need 165 pixels.
                        nRows = nRows + m_nExtraSpacing;

                        if (m_DataGridViewStaticNews.ColumnHeadersVisible)
                        {
                            // With headers shown on this grid the header height is added: 165 + 23
                            // = 188 for a 23-pixel header.
                            int nSplitterDistance = StaticNewsCounter * nRows + nColumnHeaderHeight;
                            // The height is applied only if it fits within the combined height of
                            // m_SplitContainerNews's two panels; setting SplitterDistance beyond
                            // what the container allows would throw.
                            if (nSplitterDistance <= m_SplitContainerNews.Panel1.Height + m_SplitContainerNews.Panel2.Height)
                            {
                                m_SplitContainerStaticNews.SplitterDistance = nSplitterDistance;
                            }
                            else
                            {
                                // Too tall: the splitter goes to the lowest position allowed,
                                // container height minus Panel2MinSize minus the splitter width,
                                // leaving the main grid at its minimum.
                                m_SplitContainerStaticNews.SplitterDistance = m_SplitContainerStaticNews.Height - m_SplitContainerStaticNews.Panel2MinSize - m_SplitContainerStaticNews.SplitterWidth;
                            }
                        }
                        else
                        {
                            // Without headers only the rows count. If the result does not fit, the
                            // splitter keeps its previous position.
                            int nSplitterDistance = StaticNewsCounter * nRows;
                            if (nSplitterDistance <= m_SplitContainerNews.Panel1.Height + m_SplitContainerNews.Panel2.Height)
                            {
                                m_SplitContainerStaticNews.SplitterDistance = nSplitterDistance;
                            }
                        }

                    }
                    else
                    {
                        m_SplitContainerStaticNews.SplitterDistance = 0;
                    }
                }
                else
                {
                    m_SplitContainerStaticNews.SplitterDistance = 0;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " SetStaticPanelSplitterwidth()", f_objException.Message, ETraceLevel.EInfo);
            }	// end of try - catch		
        }

        /// <summary>
        ///     static news screen show/hide 
        /// </summary>
        private void m_ToolStripMenuItemShowHideStaticNewsPanel_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles the static panel. Showing moves the top items into the static table; hiding
            // gives them back to the temp table. AlwaysOnTop cannot be used while the panel is
            // shown.
            try
            {
                if (m_ToolStripMenuItemShowHideStaticNewsPanel.Checked)
                {
                    m_ToolStripMenuItemAlwaysOnTop.Enabled = false;
                    m_ToolStripMenuItemAlwaysOnTop.Checked = false;

                    if (StaticNewsCounter > 0)
                    {
                        // The column headers move to the top grid (the static one) while the panel
                        // is visible, so only one header row is displayed across both grids.
                        m_bIsStaticPanelVisible = true;

                        m_DataGridViewNews.ColumnHeadersVisible = false;
                        m_DataGridViewStaticNews.ColumnHeadersVisible = ColumnHeaderVisible;

                        this.SetStaticPanelSplitterwidth();

                        // On page 1 the static rows are taken out of m_objDataTableTemp, the table
                        // behind the main grid, so an item is not listed in both grids.
                        if (m_nCurrentPage == 1)
                        {
                            if (m_objDataTableTemp.Rows.Count > 0)
                            {
                                m_objDataTableStaticNews.Clear();
                                int nNoOfRecords = 0;

                                // Moves min(StaticNewsCounter, temp row count) rows. Example:
                                // counter 3 with 10 temp rows moves 3 and leaves 7; counter 3 with
                                // 2 temp rows moves 2.
                                if (StaticNewsCounter > m_objDataTableTemp.Rows.Count)
                                {
                                    nNoOfRecords = m_objDataTableTemp.Rows.Count;
                                }
                                else
                                {
                                    nNoOfRecords = StaticNewsCounter;
                                }

                                for (int nCnt = 0; nCnt < nNoOfRecords; nCnt++)
                                {
                                    DataRow objRow = m_objDataTableStaticNews.NewRow();
                                    // Always reads row 0 because each pass removes it at the end,
                                    // so the next row moves up. Rows.Contains searches by primary
                                    // key, so m_objDataTableStaticNews needs one on sKey.
                                    string strSKey = Convert.ToString(m_objDataTableTemp.Rows[0]["sKey"]);
                                    if (!m_objDataTableStaticNews.Rows.Contains(strSKey))
                                    {
                                        objRow.ItemArray = m_objDataTableTemp.Rows[0].ItemArray;
                                        m_objDataTableStaticNews.Rows.InsertAt(objRow, nCnt);
                                    }
                                    // Removed from the temp table even when its key was already in
                                    // the static table, so a duplicate is dropped rather than kept
                                    // in both.
                                    m_objDataTableTemp.Rows.RemoveAt(0);
                                }

                                m_DataGridViewStaticNews.DataSource = m_objDataTableStaticNews;
                            }
                        }
                        else
                        {
                            // Other pages: the static rows are built from table 0 of
                            // m_objDataSetNews instead, and that table is left unchanged.
                            if (m_objDataSetNews != null
                                && m_objDataSetNews.Tables.Count > 0
                                && m_objDataSetNews.Tables[0].Rows.Count > 0
                                )
                            {


                                m_objDataTableStaticNews.Clear();
                                int nNoOfRecords = m_objDataSetNews.Tables[0].Rows.Count;
                                // Walks backwards from index min(counter, rows) - 1 and inserts
                                // each row at position 0, so the source order is kept. Example
                                // with counter 3: rows 2, 1, 0 are inserted in turn, giving 0, 1,
                                // 2.
                                for (int nCount = Math.Min(StaticNewsCounter, nNoOfRecords) - 1; nCount >= 0; nCount--)
                                {
                                    DataRow objRow = m_objDataTableStaticNews.NewRow();
                                    
                                    string strKey = Convert.ToString(m_objDataSetNews.Tables[0].Rows[nCount]["sKey"]);
                                    string strHeadline = Convert.ToString(m_objDataSetNews.Tables[0].Rows[nCount]["sHeadline"]);
                                    string strCategory = Convert.ToString(m_objDataSetNews.Tables[0].Rows[nCount]["sCategory"]);

                                    int f_nNewsType = -1;
                                    // News type is derived from the headline and category because
                                    // the source row has no sNewsType value of its own.
                                    GetNewsType(strHeadline, strCategory, out f_nNewsType);

                                    String nDate = Convert.ToString(m_objDataSetNews.Tables[0].Rows[nCount]["sIstTime"]);

                                    if (!m_objDataTableStaticNews.Rows.Contains(strKey))
                                    {
                                        objRow.ItemArray = m_objDataSetNews.Tables[0].Rows[nCount].ItemArray;
                                        objRow["sNewsType"] = f_nNewsType;
                                        objRow["NewsSourceId"] = NewsSource;
                                        // With a time-zone offset of 0 the time text is labelled "
                                        // IST"; otherwise it is copied as it is.
                                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                        {
                                            objRow["sIstTime"] = nDate + " IST";
                                        }
                                        else
                                        {
                                            objRow["sIstTime"] = nDate;
                                        }
                                        // Skipped keys leave gaps only in the sense that fewer
                                        // rows are inserted; insert position 0 keeps the order
                                        // correct regardless.
                                        m_objDataTableStaticNews.Rows.InsertAt(objRow, 0);
                                    }
                                }

                                m_DataGridViewStaticNews.DataSource = m_objDataTableStaticNews;
                            }
                        }

                        // Newly bound data may come with a selected row; it is cleared so nothing
                        // looks selected until the user clicks.
                        if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
                        {
                            m_DataGridViewStaticNews.Rows[m_DataGridViewStaticNews.SelectedRows[0].Index].Selected = false;
                        }
                    }
                }
                else
                {
                    m_ToolStripMenuItemAlwaysOnTop.Enabled = true;

                    if (StaticNewsCounter > 0)
                    {
                        // Hiding gives the column headers back to the main grid and collapses the
                        // splitter to 0.
                        m_bIsStaticPanelVisible = false;

                        m_DataGridViewNews.ColumnHeadersVisible = ColumnHeaderVisible;
                        m_DataGridViewStaticNews.ColumnHeadersVisible = false;

                        m_SplitContainerStaticNews.SplitterDistance = 0;
                        // Page 1 only: the static rows are copied back to the front of the temp
                        // table, so the main grid shows them again in their original positions.
                        if (m_nCurrentPage == 1)
                        {
                            if (m_objDataTableStaticNews.Rows.Count > 0
                                && m_objDataTableTemp != null
                                )
                            {
                                int nNoOfRecords = 0;

                                // Copies min(StaticNewsCounter, static row count) rows. Rows whose
                                // sKey is already in the temp table are skipped, which needs a
                                // primary key on that table as well.
                                if (StaticNewsCounter > m_objDataTableStaticNews.Rows.Count)
                                {
                                    nNoOfRecords = m_objDataTableStaticNews.Rows.Count;
                                }
                                else
                                {
                                    nNoOfRecords = StaticNewsCounter;
                                }

                                for (int nCnt = 0; nCnt < nNoOfRecords; nCnt++)
                                {
                                    DataRow objRow = m_objDataTableTemp.NewRow();
                                    string strSKey = Convert.ToString(m_objDataTableStaticNews.Rows[nCnt]["sKey"]);
                                    if (!m_objDataTableTemp.Rows.Contains(strSKey))
                                    {
                                        objRow.ItemArray = m_objDataTableStaticNews.Rows[nCnt].ItemArray;
                                        m_objDataTableTemp.Rows.InsertAt(objRow, nCnt);
                                    }
                                }

                                m_DataGridViewNews.DataSource = m_objDataTableTemp;
                            }
                        }
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_ToolStripMenuItemShowHideStaticNewsPanel_CheckedChanged()", f_objException.Message, ETraceLevel.EInfo);
            }	// end of try - catch	
        }

        /// <summary>
        /// Recalculates the static panel splitter whenever the SplitContainer size changes
        /// </summary>
        private void m_SplitContainerStaticNews_SizeChanged(object sender, EventArgs e)
        {
            // Any resize of the container changes the space available, so the splitter is
            // recalculated from scratch each time.
            try
            {
                this.SetStaticPanelSplitterwidth();
            }
            catch (Exception f_objException)
            {
                // Log Error
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_SplitContainerStaticNews_SizeChanged()", f_objException.Message, ETraceLevel.ESevere);
            }	// end of try - catch
        }

        #endregion

        /// <summary>
        /// Restores the saved selection when the form's visibility changes: a stored index is
        /// selected again, and -1 clears row 0 of that grid.
        /// </summary>
        private void CFrmFilteredNewsBuzz_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_nGridViewStaticIndex != -1)
                {
                    // The stored index is assumed to be still valid. If rows were removed
                    // meanwhile, the indexer throws and the empty catch ignores it.
                    m_DataGridViewStaticNews.Rows[m_nGridViewStaticIndex].Selected = true;
                }
                else
                {
                    if (m_DataGridViewStaticNews.RowCount > 0)
                    {
                        m_DataGridViewStaticNews.Rows[m_DataGridViewStaticNews.Rows[0].Index].Selected = false;
                    }
                }

                if (m_nGridViewIndex != -1)
                {
                    m_DataGridViewNews.Rows[m_nGridViewIndex].Selected = true;
                }
                else
                {
                    if (m_DataGridViewNews.RowCount > 0)
                    {
                        m_DataGridViewNews.Rows[m_DataGridViewNews.Rows[0].Index].Selected = false;
                    }
                }
            }
            catch (Exception f_objException)
            {
            }
        }

        /// <summary>
        /// Processing search text for exact match contained text
        /// </summary>
        /// <param name="f_strNewsHeadline">News headline</param>
        /// <param name="f_strSearchText">text to be searched</param>
        /// <param name="f_nAddFlag"></param>
        private void ProcessSearchText(string f_strNewsHeadline, string f_strSearchText, ref short f_nAddFlag)
        {
            // SearchType 2 is exact phrase matching; any other value falls through to the Boolean
            // expression path.
            try
            {
                if (SearchType == 2) //EXACT
                {
                    // Padding the headline with spaces and searching for " text " means the phrase
                    // must appear as whole words, case-insensitively. Example: "oil" matches
                    // "Crude oil rises" but not "Oilfield news" or "Crude oil, gas", since the
                    // comma breaks the space boundary.
                    string f_strTempHeadLine = " " + f_strNewsHeadline + " ";
                    if (f_strTempHeadLine.ToUpper().Contains(" " + f_strSearchText.ToUpper() + " "))
                    {
                        f_nAddFlag = 1;

                    }
                    else
                    {
                        f_nAddFlag = 0;
                    }
                }
                else //MULTIPLE
                {
                    // Multiple mode: each space-separated term becomes "(True)" or "(False)"
                    // depending on whether the headline contains it, the operators are turned into
                    // " and " / " or ", and the resulting text is evaluated.
                    string strTemp = f_strSearchText;

                    /// Split Search text
                    string[] arrSearchText = strTemp.Split(' ');
                    int nLength = arrSearchText.Length;

                    /// String to handle current opreator 
                    /// and missing ()
                    StringBuilder s_sbExpression = new StringBuilder();
                    // Pending operator and pending opening brackets are held until the next term
                    // arrives, then written in front of it. Operators default to " and ", so
                    // adjacent terms are ANDed.
                    string s_strCurrentOperator = "";
                    string s_strMissingOpenBracket = "";

                    for (int nCount = 0; nCount < nLength; nCount++)
                    {
                        string strCurString = arrSearchText[nCount];

                        // Split(' ') produces empty strings for runs of spaces, which
                        // CorrectSearchText creates on purpose; they are skipped here.
                        if (strCurString != "")
                        {
                            /// Eleminate Opening Braces
                            switch (strCurString.ToUpper())
                            {
                                case "(":

                                    // Opening brackets are not written yet; they are kept and
                                    // placed after the next term's operator, giving "operator (
                                    // (term)" in the right order.
                                    s_strMissingOpenBracket = s_strMissingOpenBracket + " ( ";
                                    /// If there are more than one opening brace
                                    /// just skip it and go for next string
                                    continue;
                                case ")":
                                    s_sbExpression.Append(" ) ");
                                    /// If there are more than one closing brace
                                    /// just skip it and go for next string
                                    continue;
                                // "+" and "AND" are the same operator; a later operator word
                                // replaces an earlier one, so only the last one before a term
                                // counts.
                                case "+":
                                case "AND":
                                    s_strCurrentOperator = " and ";
                                    /// If there are more than one operators
                                    /// just skip it and go for next string
                                    continue;
                                case "OR":
                                    s_strCurrentOperator = " or ";
                                    /// If there are more than one operators
                                    /// just skip it and go for next string
                                    continue;
                                case "-":
                                    // "-" excludes the next term: its containment result is
                                    // negated and it is joined with AND.
                                    s_strCurrentOperator = "-";
                                    continue;
                                default:
                                    /// Case insentive match
                                    bool bResult;

                                    // Term matching is plain substring containment ignoring case,
                                    // so "oil" also matches "Oilfield". Example: "apple + ( pear
                                    // OR plum )" against "Apple and plum prices" builds "(True)
                                    // and  ( (False) or (True) ) ", which evaluates to True.
                                    if (s_strCurrentOperator == "-")
                                    {
                                        bResult = !f_strNewsHeadline.ToUpper().Contains(strCurString.ToUpper());
                                        s_strCurrentOperator = " and ";
                                    }
                                    else
                                    {
                                        bResult = f_strNewsHeadline.ToUpper().Contains(strCurString.ToUpper());
                                    }
                                    /// Add String
                                    s_sbExpression.Append(
                                        s_strCurrentOperator +
                                        s_strMissingOpenBracket
                                        + "(" + bResult.ToString() + ")"
                                    );
                                    /// Set default and
                                    s_strCurrentOperator = " and ";
                                    s_strMissingOpenBracket = "";
                                    break;
                            }
                        }
                    }

                    // The expression text holds only True/False, and/or and brackets; Token and
                    // Evaluator parse and compute it into result.
                    string strExpression = s_sbExpression.ToString();

                    /// Execute Expression
                    Token token = new Token(strExpression);
                    Evaluator eval = new Evaluator(token);
                    string result = "";
                    string message = "";
                    eval.Evaluate(ref result, ref message);

                    // Only a result of "TRUE" in any case gives flag 1. An evaluator error message
                    // is not checked, and any other result gives 0.
                    if (result.ToUpper() == "TRUE")
                    {
                        f_nAddFlag = 1;
                    }
                    else
                    {
                        f_nAddFlag = 0;
                    }
                }
            }
            catch (Exception f_objException)
            {
                // On exception f_nAddFlag keeps the value the caller passed in.
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "ProcessSearchText()", f_objException.Message, ETraceLevel.ESevere);
            }	// end of try - catch
        }

        /// <summary>
        /// Checking for if condition satisfied
        /// </summary>
        /// <param name="f_strSearchText"></param>
        private void CorrectSearchText(ref String f_strSearchText)
        {
            // Multiple mode only: surrounds brackets, "+" and "-" with spaces so
            // ProcessSearchText's Split(' ') sees them as separate tokens. Example:
            // "(oil+gas)-crude" becomes " ( oil + gas )  - crude". A hyphen inside a word is split
            // too, so "e-mail" becomes "e - mail".
            try
            {
                if (SearchType == 1)
                {
                    if (f_strSearchText != "")
                    {
                        f_strSearchText = f_strSearchText.Trim();

                        f_strSearchText = f_strSearchText.Replace("(", " ( ");
                        f_strSearchText = f_strSearchText.Replace(")", " ) ");
                        f_strSearchText = f_strSearchText.Replace("+", " + ");
                        f_strSearchText = f_strSearchText.Replace("-", " - ");
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "CorrectSearchText()", f_objException.Message, ETraceLevel.ESevere);
            }	// end of try - catch
        }

        /// <summary>
        /// Returns 1 if the text may be used as a search and 0 if not. Exact mode and empty input
        /// are always accepted.
        /// </summary>
        private short ValidateSearchText(string f_strInputString)
        {
            try
            {
                if (f_strInputString != "" && SearchType == 1)
                {
                    // f_strInputString is a value parameter, so the spaced-out version exists only
                    // inside this method; the caller's string is unchanged.
                    CorrectSearchText(ref f_strInputString);
                    // Input made only of spaces trims to "" inside CorrectSearchText; the user is
                    // told to enter text.
                    if (f_strInputString == "")
                    {
                        CTopMostMessageBox.Show("Please Enter Text", "News");
                        return 0;
                    }
                    // A bare operator is rejected. This comparison is case-sensitive, unlike the
                    // prefix and suffix checks below.
                    if (f_strInputString == "OR" || f_strInputString == "AND")
                    {
                        return 0;
                    }

                    // Splitting on each bracket gives one more piece than there are brackets, so
                    // equal lengths mean equal numbers of "(" and ")". Example: "(oil OR gas"
                    // gives 2 pieces against 1 and is rejected.
                    string[] strLeft = f_strInputString.Split('(');
                    string[] strRight = f_strInputString.Split(')');

                    if (strLeft.Length != strRight.Length)
                    {
                        return 0;
                    }


                    // The first piece is the start of the text and each later piece follows a "(";
                    // none may begin with an operator. Example: "AND oil" and "( + oil )" are
                    // rejected.
                    foreach (String strLeftItem in strLeft)
                    {
                        string strItem = strLeftItem.Trim();
                        if (
                            strItem.StartsWith("+")
                         || strItem.StartsWith("-")
                         || strItem.StartsWith("(")
                         || strItem.ToUpper().StartsWith("AND ")
                         || strItem.ToUpper().StartsWith("OR ")
                        )
                        {
                            return 0;
                        }
                    }

                    // The last piece is the end of the text and each earlier piece comes before a
                    // ")"; none may end with an operator or "(". Example: "(oil OR)" leaves the
                    // piece "( oil OR", which ends with " OR", and "oil +" is rejected for its
                    // trailing "+".
                    foreach (String strRightItem in strRight)
                    {
                        string strItem = strRightItem.Trim();
                        if (
                            strItem.EndsWith("+")
                         || strItem.EndsWith("-")
                         || strItem.EndsWith("(")
                         || strItem.ToUpper().EndsWith(" AND")
                         || strItem.ToUpper().EndsWith(" OR")
                        )
                        {
                            return 0;
                        }
                    }


                }

                return 1;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "ValidateSearchText()", f_objException.Message, ETraceLevel.ESevere);
                return 0;
            }	// end of try - catch
        }

        private void m_ToolStripMenuItemExactWording_Click(object sender, EventArgs e)
        {
            try
            {
                // Exact and multiple modes are mutually exclusive; the two menu checks are kept in
                // step with SearchType 2.
                m_ToolStripMenuItemExactWording.Checked = true;
                m_ToolStripMenuItemMultiple.Checked = false;
                SearchType = 2;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_ToolStripMenuItemExactWording_Click()", f_objException.Message, ETraceLevel.ESevere);
            }	// end of try - catch
        }

        private void m_ToolStripMenuItemMultiple_Click(object sender, EventArgs e)
        {
            try
            {
                // SearchType 1 is the mode in which CorrectSearchText and ValidateSearchText apply
                // their rules.
                m_ToolStripMenuItemMultiple.Checked = true;
                m_ToolStripMenuItemExactWording.Checked = false;
                SearchType = 1;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_ToolStripMenuItemMultiple_Click()", f_objException.Message, ETraceLevel.ESevere);
            }	// end of try - catch
        }

        private void CFrmFilteredNewsBuzz_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl with main-row or keypad plus enlarges the font by one point, up to 72. The
                // size is floored after adding, so 9.75 becomes 10.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    double dblUpdatedFontSize = Math.Floor(FontSetting.Size + 1);
                    if (dblUpdatedFontSize <= 72)
                    {
                        // A new Font is built because Font objects are immutable; both grids get
                        // the same font so their rows and columns stay aligned.
                        Font objUpdatedFont = new Font(FontSetting.FontFamily, (float)dblUpdatedFontSize, FontSetting.Style);
                        FontSetting = objUpdatedFont;
                        m_DataGridViewNews.Font = FontSetting;
                        m_DataGridViewStaticNews.Font = FontSetting;
                    }

                    e.Handled = true;
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    // Ctrl with minus shrinks the font by one point, down to 8; at 8 the key is
                    // consumed but nothing changes.
                    double dblUpdatedFontSize = Math.Floor(FontSetting.Size - 1);
                    if (dblUpdatedFontSize >= 8)
                    {
                        Font objUpdatedFont = new Font(FontSetting.FontFamily, (float)dblUpdatedFontSize, FontSetting.Style);
                        FontSetting = objUpdatedFont;
                        m_DataGridViewNews.Font = FontSetting;
                        m_DataGridViewStaticNews.Font = FontSetting;
                    }

                    e.Handled = true;
                }
                // Runs on every key press, not just font changes, so the static panel height
                // always matches the current font.
                SetStaticPanelSplitterwidth();
                if (m_ContextMenuMultipleSource.SourceControl != null)
                {
                    // Escape closes the multiple-source menu, but only while the control that
                    // opened it has focus.
                    if (m_ContextMenuMultipleSource.SourceControl.Focused && e.KeyCode == Keys.Escape)
                    {
                        m_ContextMenuMultipleSource.AutoClose = true;
                        m_ContextMenuMultipleSource.Close();
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "CFrmFilteredNewsBuzz_KeyDown()", f_objException.Message, ETraceLevel.ESevere);
            }	// end of try - catch
        }
    }
}
