/*
 * Turns the screener's chosen conditions into a request, sends it, and shows the result 100 rows
 * at a time in m_dgvGridView. The "Go" handlers for income statement, balance sheet, cash flow and
 * activity ratios each build one condition string and append it to the token list m_objArrQuery,
 * shown in m_RichTextBoxExpression. FormAndProcessRequest encodes a filter string into
 * m_stRequestStructure and starts the async work. ProcessFunctionAsync fills m_objDataSet, and
 * CallBackOnMainThread shows the first page. The paging buttons and header-click sorting all read
 * m_objDataSet, m_nCurrentPage and m_nTotalPageCount and redraw the grid through FillDataGrid. The
 * same partial class also holds the heading label, window-state menu and grid mouse and key
 * handlers.
 */
#region NameSpaces

using System;
using System.Data;
using System.Text;

using System.Windows.Forms;
using System.Drawing;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_BSE;
#endregion

namespace SelveLor
{
    public partial class CFrmScreeners : TickerPlant_UI.frmUIBaseAsync
    {
        #region m_ToolStripMenuItemLabel_CheckedChanged()

        /// <summary>
        /// Keeps the heading panel's visibility and m_bIsLabelVisible in step with the menu item's
        /// check state, so the flag can be read without touching the panel.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", objException.Message, 3);
            }
        }
        #endregion

        #region m_TxtBoxLabel_TextChanged()

        /// <summary>
        /// Copies every edit of the heading box into m_strLabel, so m_strLabel always holds the
        /// current heading text, placeholder included.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", objException.Message, 3);
            }
        }
        #endregion

        #region m_TxtBoxLabel_KeyDown()

        /// <summary>
        /// Return ends heading editing by moving focus to the grid panel, which also triggers the
        /// LostFocus colour reset below.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelGridView.Focus();
                }
                else
                {
                    // KeyDown fires before the typed character reaches the box, so clearing the
                    // placeholder here lets the first key start a fresh heading instead of being
                    // added to "ENTER HEADING HERE".
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                        m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", objException.Message, 3);
            }
        }
        #endregion

        #region m_TxtBoxLabel_MouseDown()

        /// <summary>
        /// Clicking into the heading box selects the placeholder text, so typing replaces it, and
        /// switches the box to menu colours while it is being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Trim is used here but not in KeyDown, so placeholder text with stray spaces is
                // still selected on click.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.SelectAll();

                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", objException.Message, 3);
            }
        }
        #endregion

        #region m_TxtBoxLabel_LostFocus()

        /// <summary>
        /// Restores the label colours from the workspace visual settings when editing ends, undoing
        /// the menu colours set on mouse down.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", objException.Message, 3);
            }
        }
        #endregion

        #region m_dgvGridView_MouseDown()

        /// <summary>
        /// On a right-click this runs the context menu's opening handler with null arguments, then
        /// selects the cell under the pointer.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // This runs before the hit test, so the opening handler sees the selection as
                    // it was before this click.
                    m_ContextMenuStrip_Opening(null, null);

                    DataGridView.HitTestInfo hitTest = m_dgvGridView.HitTest(e.X, e.Y);

                    // A right-click on the header, the row header or on empty space (row or column
                    // index -1) does not change the selection.
                    if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                        m_dgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", objException.Message, 3);
            }
        }
        #endregion

        #region m_ToolStripMenuItemClose_Click()

        /// <summary>
        /// Closes the form from the menu.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region m_ToolStripMenuItemMinimize_Click()

        /// <summary>
        /// Minimises the form and records the state as minimised and not maximised;
        /// m_objRestoreSize and m_objLocation are left untouched for a later restore.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        #endregion

        #region m_ToolStripMenuItemMaximize_Click()

        /// <summary>
        /// Clears the minimised flag, marks the form as maximised and calls Maximise on this form.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared right before the check, so the maximise branch is the one that
            // runs.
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
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }
        #endregion

        #region m_ToolStripMenuItemRestore_Click()

        /// <summary>
        /// The first restore after a workspace load returns the form to its default size and
        /// location and clears m_bCheckWorkSpaceLoad. Later restores use the minimise and maximise
        /// flags.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // A form that is minimised but not maximised is maximised by restore rather than
                // returned to its saved size.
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
                    // A maximised form goes back to the size and location saved in
                    // m_objRestoreSize and m_objLocation, and both flags end up false.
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
        #endregion

        #region m_dgvGridView_KeyPress()

        /// <summary>
        /// Typing a key on the grid jumps to a matching row by searching the "CompanyName" column.
        /// </summary>
        void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Exceptions from the search are caught and not logged.
                TickerPlant_Common.CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "CompanyName");
            }
            catch (Exception objException)
            {

            }
        }
        #endregion

        #region Process Query

        /// <summary>
        /// Builds the scan request from f_strrFilterString and starts it. The report type and the
        /// '^'-joined token list are stored in m_stFilterCriteria first, and the request structure
        /// is rebuilt on every call. A blank filter stops after that setup without sending
        /// anything.
        /// </summary>
        public void FormAndProcessRequest(string f_strrFilterString)
        {
            try
            {
                string l_strExpression = "";
               
                // The report type is taken from the query-name combo text at the moment of the
                // request.
                m_stFilterCriteria.m_strReportType = m_ComboQueryName.Text;
                string l_strDescrtiption = "";
                // Joins the tokens of m_objArrQuery with '^'. For example, the tokens "[A] > 1",
                // "AND", "[B] < 2" become "[A] > 1^AND^[B] < 2". An empty list gives "".
                for (int l_nStart = 0; l_nStart < m_objArrQuery.Count; l_nStart++)
                {
                    if (l_nStart == 0)
                    {
                        l_strDescrtiption = Convert.ToString(m_objArrQuery[l_nStart]);
                    }
                    else
                    {
                        l_strDescrtiption = l_strDescrtiption + "^" + Convert.ToString(m_objArrQuery[l_nStart]);
                    }
                }

                m_stFilterCriteria.m_strDescr = l_strDescrtiption;
                // The expression box shows the filter as passed in, before '=' is replaced below,
                // and it is set even when the filter is blank.
                m_RichTextBoxExpression.Text = f_strrFilterString;
                // A fresh structure is built on each call, so no filter bytes carry over from an
                // earlier request. The user id and key are sent as null.
                m_stRequestStructure = new tagInfoFeedRequestStructure();

               m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
             m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSGCODE_SCANWISE);
                m_stRequestStructure.l_nSegmentId = 14;
                m_stRequestStructure.l_nInstrumentType = 1;

                // An all-whitespace filter returns here. The structure has no filter bytes, and no
                // async work starts.
                if (f_strrFilterString.Trim() == "")
                {
                    return;
                }

                // Every '=' in the filter becomes '^' before it is wrapped as the value of a
                // "key=value" pair, which uses its own '='. For example, "[PE] >= 5" becomes "[PE]
                // >^ 5".
                f_strrFilterString = f_strrFilterString.Replace('=', '^');
                // The filter is wrapped between '|' delimiters under key 1046. For example, "[PE]
                // >^ 5" becomes "|1046=[PE] >^ 5|".
                l_strExpression = "|" + 1046 + "=" + f_strrFilterString + "|";

                // ASCII encoding turns any non-ASCII character in the filter into '?', so field
                // names or values are sent as 7-bit text.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strExpression);
                // The front panel is shown and raised above the grid before the request starts.
                m_PanelFront.Visible = true;
                m_PanelFront.BringToFront();
                // The request structure is also stored in m_stRequestStructure, which
                // ProcessFunctionAsync reads. That field must be set before this call.
                this.ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", objException.Message, 1);
            }
        }
        #endregion

        #region ProcessWebRequest()

        /// <summary>
        /// Starts the base class's async processing. The work itself uses the m_stRequestStructure
        /// field rather than these parameters.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess(); 
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", objException.Message, 1);
            }
        }
        #endregion

        #region ProcessFunctionAsync()

        /// <summary>
        /// Hands the stored request to the base class's RaiseBaseEvent, which receives m_objDataSet
        /// by ref and can fill it or replace it.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // The lock is on the same object that CallBackOnMainThread and its grid code lock, so
            // the dataset is not rebound to the grid while it is being filled.
            lock (m_objDataSet)
            {
                base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet); 
            }
        }
        #endregion

        #region CallBackOnMainThread()

        /// <summary>
        /// Runs on the UI thread when the query finishes. It resets the counter, grid and page
        /// state, then shows the first page of at most 100 rows. Any exception is logged.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // A null dataset leaves the grid, counter and page state as they were.
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        // Clearing the counter, data source and page numbers first means an empty
                        // or failed result never shows the previous query's page.
                        m_TxtBoxCounter.Text = "";
                        m_dgvGridView.DataSource = null;
                        m_nTotalPageCount = 0;
                        m_nCurrentPage = 0;

                        if (m_objDataSet.Tables.Count > 0)
                        {
                            // The rows are read through the table's DefaultView, so any sort
                            // already set on that view decides which rows make up page one.
                            DataView objDataView = new DataView();
                            objDataView = m_objDataSet.Tables[0].DefaultView;
                            // Rounds the page count up to whole pages of 100. For example, 250
                            // rows gives 250 / 100 = 2, and the remainder of 50 adds a third page;
                            // 200 rows gives exactly 2.
                            m_nTotalPageCount = m_objDataSet.Tables[0].Rows.Count / 100;
                            if (m_objDataSet.Tables[0].Rows.Count % 100 != 0)
                            {
                                m_nTotalPageCount++;
                            }

                            // With zero rows the page is still set to 1 while the page count is 0,
                            // and the counter stays empty.
                            m_nCurrentPage = 1;
                            string l_strCounter = "";
                            int l_nLastRow = 0;
                            if (m_objDataSet.Tables[0].Rows.Count > 100)
                            {
                                l_nLastRow = 100;
                            }
                            else
                            {
                                l_nLastRow = m_objDataSet.Tables[0].Rows.Count;
                            }
                            // For example, 250 rows gives a last row of 100 and the counter "1 To
                            // 100 Of 250".
                            if (l_nLastRow > 0)
                            {
                                l_strCounter = "1 To " + l_nLastRow + " Of " + Convert.ToString(m_objDataSet.Tables[0].Rows.Count);
                            }
                            m_TxtBoxCounter.Text = l_strCounter;

                            // Clone copies only the schema, so the grid is bound to a separate
                            // table holding just this page's rows, while m_objDataSet keeps the
                            // full result for paging.
                            DataSet objDataSet = new DataSet();
                            objDataSet = m_objDataSet.Clone();

                            // This copies the first page the same way FillDataGrid does, with rows
                            // 0 to l_nLastRow - 1.
                            for (int l_nLoop = 0; l_nLoop < l_nLastRow; l_nLoop++)
                            {
                                objDataSet.Tables[0].Rows.Add(objDataView[l_nLoop].Row.ItemArray);
                            }

                            m_dgvGridView.DataSource = objDataSet.Tables[0];

                            // Marks the MCap column with a descending glyph and programmatic sort
                            // mode, so clicking its header goes through m_dgvGridView_CellClick
                            // instead of the grid's own sorting. No sort is done here.
                            if (m_dgvGridView.Columns.Contains("MCap"))
                            {
                                m_dgvGridView.Columns["MCap"].SortMode = DataGridViewColumnSortMode.Programmatic;
                                m_dgvGridView.Columns["MCap"].HeaderCell.SortGlyphDirection = SortOrder.Descending;

                            }

                        }
                        else
                        {
                            // A result with no tables shows an explicit zero counter instead of an
                            // empty box.
                            m_TxtBoxCounter.Text = "0 To 0 Of 0";
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", objException.Message, 1);
            }
        }
        #endregion

        #region m_BtnFirstPosition_Click()

        /// <summary>
        /// Goes back to page 1, showing at most the first 100 rows. It does nothing when already on
        /// page 1 or when the result has no rows.
        /// </summary>
        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    int l_nLastRow = 0;
                    if (m_objDataSet.Tables[0].Rows.Count > 100)
                    {
                        l_nLastRow = 100;
                    }
                    else
                    {
                        l_nLastRow = m_objDataSet.Tables[0].Rows.Count;
                    }
                    if (l_nLastRow > 0)
                    {
                        // Skipping the refill when already on page 1 avoids rebuilding the grid
                        // for no change.
                        if (m_nCurrentPage != 1)
                        {
                            m_nCurrentPage = 1;
                            FillDataGrid(0, l_nLastRow);
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnFirstPosition_Click()", objException.Message, 3);
            }
        }
        #endregion

        #region m_BtnPrevious_Click()

        /// <summary>
        /// Moves back one page. For example, from page 3 it shows rows 100 to 199 and the counter
        /// "101 To 200 Of …".
        /// </summary>
        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_nCurrentPage > 1)
                {
                    m_nCurrentPage--;
                    // The end index is not clamped to the row count, because any page before the
                    // current one is a full page of 100.
                    FillDataGrid((m_nCurrentPage - 1) * 100, m_nCurrentPage * 100);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnPrevious_Click()", objException.Message, 3);
            }
        }
        #endregion

        #region m_BtnNext_Click()

        /// <summary>
        /// Moves forward one page, if more rows exist past the current page and the page count
        /// allows it.
        /// </summary>
        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    // Rows beyond 100 × current page exist only when a further page exists. For
                    // example, 200 rows on page 2 stops here.
                    if (m_objDataSet.Tables[0].Rows.Count > (100 * (int)m_nCurrentPage))
                    {
                        int l_nLastRow = 0;
                        // Clamps the end to the row count for a short last page. For example, with
                        // 250 rows on page 2, 250 is not above 300, so the last row is 250, and
                        // FillDataGrid(200, 250) shows "201 To 250 Of 250".
                        if (m_objDataSet.Tables[0].Rows.Count > (100 * (m_nCurrentPage + 1)))
                        {
                            l_nLastRow = 100 * (m_nCurrentPage + 1);
                        }
                        else
                        {
                            l_nLastRow = m_objDataSet.Tables[0].Rows.Count;
                        }
                        // The page count check is a second bound that stops the page number from
                        // moving past m_nTotalPageCount.
                        if (m_nCurrentPage < m_nTotalPageCount)
                        {
                            m_nCurrentPage++;
                            FillDataGrid((m_nCurrentPage - 1) * 100, l_nLastRow);
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnNext_Click()", objException.Message, 3);
            }
        }
        #endregion

        #region m_BtnLastPosition_Click()

        /// <summary>
        /// Jumps to the last page, from (pages − 1) × 100 to the row count. For example, 250 rows
        /// and 3 pages gives FillDataGrid(200, 250).
        /// </summary>
        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // When the current page already equals the page count, nothing is redrawn.
                        if (m_nCurrentPage != m_nTotalPageCount)
                        {
                            m_nCurrentPage = m_nTotalPageCount;
                            FillDataGrid((m_nTotalPageCount - 1) * 100, m_objDataSet.Tables[0].Rows.Count);
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnLastPosition_Click()", objException.Message, 3);
            }
        }
        #endregion

        #region FillDataGrid()

        /// <summary>
        /// Shows the rows of m_objDataSet's first table from l_nStartCount up to, but not
        /// including, l_nLastCount, and updates the counter. Callers set m_nCurrentPage before
        /// calling. An index outside the table throws and is logged.
        /// </summary>
        private void FillDataGrid(Int32 l_nStartCount, Int32 l_nLastCount)
        {

            try
            {
                DataView objDataView = new DataView();
                objDataView = m_objDataSet.Tables[0].DefaultView;

                // The page is built in a schema clone, and the grid is only rebound after every
                // row copies. A failure while copying therefore leaves the previous page on
                // screen.
                DataSet objDataSet = new DataSet();
                objDataSet = m_objDataSet.Clone();

                // Rows are taken through DefaultView, so the view's sort order decides which rows
                // belong to the page.
                for (int l_nLoop = Convert.ToInt32(l_nStartCount); l_nLoop < Convert.ToInt32(l_nLastCount); l_nLoop++)
                {
                    objDataSet.Tables[0].Rows.Add(objDataView[l_nLoop].Row.ItemArray);
                }

                m_dgvGridView.DataSource = objDataSet.Tables[0];

                // The counter is one-based and inclusive at the end. For example, start 100 and
                // end 200 gives "101 To 200 Of 250".
                string l_strCounter = Convert.ToString(l_nStartCount + 1) + " To " + Convert.ToString(l_nLastCount) + " Of " + Convert.ToString(m_objDataSet.Tables[0].Rows.Count);
                m_TxtBoxCounter.Text = l_strCounter;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillDataGrid()", objException.Message, 3);
            }
        }
        #endregion

        #region m_dgvGridView_CellClick()

        /// <summary>
        /// A header click sorts the whole result by that column and redraws the current page from
        /// the sorted rows. Clicks on the same column alternate between ascending and descending.
        /// </summary>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string l_strSortName = "";
            try
            {
                DataView l_objDataView = new DataView();
                // Only header cells react, where the row index is -1 and the column index is
                // valid. Clicks on body cells and the top-left corner are ignored.
                if (e.ColumnIndex > -1 && e.RowIndex == -1) //header cell
                {
                    if (m_objDataSet != null)
                    {
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            l_objDataView = m_objDataSet.Tables[0].DefaultView;

                            // Changing to another column resets the click count, so the first
                            // click on any new column always sorts ascending.
                            if (m_strSortColName != m_dgvGridView.Columns[e.ColumnIndex].Name)
                            {
                                m_nClickCount = 0;
                            }

                            m_strSortColName = m_dgvGridView.Columns[e.ColumnIndex].Name;
                            // Odd counts sort ascending and even counts sort descending. For
                            // example, clicks 1, 2 and 3 on the same column give ASC, DESC, ASC.
                            m_nClickCount++;
                            m_dgvGridView.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;

                            l_strSortName = m_dgvGridView.Columns[e.ColumnIndex].Name;
                            int l_nLastRow = 0;
                            // m_objDataSet is replaced by a new dataset that holds a sorted copy
                            // of the table. Later paging, and the DefaultView reads in
                            // FillDataGrid, then follow this order.
                            m_objDataSet = new DataSet();
                            if (m_nClickCount % 2 != 0)
                            {
                                l_objDataView.Sort = l_strSortName + " ASC";
                                // ToTable writes out the rows in the view's sort order, so the new
                                // table is sorted itself. Its DefaultView no longer relies on the
                                // Sort string.
                                m_objDataSet.Tables.Add(l_objDataView.ToTable().Copy());
                                if (m_objDataSet.Tables[0].Rows.Count > (100 * m_nCurrentPage))
                                {
                                    l_nLastRow = 100 * m_nCurrentPage;
                                }

                                else
                                {
                                    l_nLastRow = m_objDataSet.Tables[0].Rows.Count;
                                }
                                // The page number is kept, so the user stays on the same page of
                                // the sorted result. For example, page 2 of 250 rows shows rows
                                // 100 to 199.
                                FillDataGrid((m_nCurrentPage - 1) * 100, l_nLastRow);
                                // The glyph is set after FillDataGrid rebinds the grid.
                                m_dgvGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            }
                            else
                            {
                                l_objDataView.Sort = l_strSortName + " DESC";
                                m_objDataSet.Tables.Add(l_objDataView.ToTable().Copy());
                                if (m_objDataSet.Tables[0].Rows.Count > (100 * m_nCurrentPage))
                                {
                                    l_nLastRow = 100 * m_nCurrentPage;
                                }

                                else
                                {
                                    l_nLastRow = m_objDataSet.Tables[0].Rows.Count;
                                }

                                FillDataGrid((m_nCurrentPage - 1) * 100, l_nLastRow);
                                m_dgvGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            }
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellClick()", objException.Message, 1);
            }
        }
        #endregion

        #region m_btnGoIncomeStatement_Click()

        /// <summary>
        /// Builds one income statement condition from the field combo, the operator combo and the
        /// value boxes, and appends it to the expression. Failing any check shows "Invalid Query".
        /// </summary>
        private void m_btnGoIncomeStatement_Click(object sender, EventArgs e)
        {
            string l_strQuery = "";
            if (m_TPComboBoxIncomeStatement.Text != "")
            {
                if (m_TPComboBoxIncomeStatement.Text != SELECT_STRING)
                {
                    if (m_TPComboBoxIncomeStatementoperator.Text != "")
                    {
                        if (m_TPComboBoxIncomeStatementoperator.Text == "Between")
                        {
                            // Between needs both bounds. Values that are only partial numbers ("",
                            // ".", "-", "-.") are refused, but other text is not parsed or
                            // checked.
                            if (m_TextBoxIncomeStatementFrom.Text != "" && m_TextBoxIncomeStatementFrom.Text != "." && m_TextBoxIncomeStatementTo.Text != "" && m_TextBoxIncomeStatementTo.Text != "." && m_TextBoxIncomeStatementFrom.Text != "-" && m_TextBoxIncomeStatementFrom.Text != "-." && m_TextBoxIncomeStatementTo.Text != "-" && m_TextBoxIncomeStatementTo.Text != "-.")
                            {
                                // Between forms a range condition. For example, the field "Net
                                // Sales" with bounds 100 and 200 gives "[Net Sales] Between 100
                                // AND 200".
                                l_strQuery = "[" + m_TPComboBoxIncomeStatement.Text + "] " + m_TPComboBoxIncomeStatementoperator.Text + " " + m_TextBoxIncomeStatementFrom.Text + " AND " + m_TextBoxIncomeStatementTo.Text;
                            }
                        }
                        else
                        {
                            if (m_TextBoxIncomeStatement.Text != "" && m_TextBoxIncomeStatement.Text != "." && m_TextBoxIncomeStatement.Text != "-" && m_TextBoxIncomeStatement.Text != "-.")
                            {
                                // Other operators use the single value box. For example, the field
                                // "Net Sales", the operator ">" and 500 give "[Net Sales] > 500".
                                l_strQuery = "[" + m_TPComboBoxIncomeStatement.Text + "] " + m_TPComboBoxIncomeStatementoperator.Text + " " + m_TextBoxIncomeStatement.Text;
                            }
                        }
                    }
                }
            }
            // The empty query string stands for any failed check, whether the field, the operator
            // or the values.
            if (l_strQuery == "")
            {
                CTopMostMessageBox.Show("Invalid Query", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The first condition becomes the whole expression.
                if (m_objArrQuery.Count == 0)
                {
                    m_objArrQuery.Add(l_strQuery);
                    m_RichTextBoxExpression.Text = l_strQuery;
                }
                else
                {
                    string l_strPreString = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);
                    // A condition may only follow "AND", "OR" or "(". Two conditions in a row are
                    // refused, and the list is left unchanged.
                    if (l_strPreString != "AND" && l_strPreString != "OR" && l_strPreString != "(")
                    {
                        CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    m_objArrQuery.Add(l_strQuery);
                    m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " " + l_strQuery;
                }
            }

        }
        #endregion

        #region m_btnGoBalanceSheet_Click()

        /// <summary>
        /// Builds and appends a balance sheet condition, with the same checks, string formats and
        /// token rules as the income statement handler.
        /// </summary>
        private void m_btnGoBalanceSheet_Click(object sender, EventArgs e)
        {
            string l_strQuery = "";
            if (m_TPComboBoxBalanceSheet.Text != "")
            {
                if (m_TPComboBoxBalanceSheet.Text != SELECT_STRING)
                {
                    if (m_TPComboBoxBalanceSheetoperator.Text != "")
                    {
                        if (m_TPComboBoxBalanceSheetoperator.Text == "Between")
                        {
                            if (m_TextBoxBalanceSheetFrom.Text != "" && m_TextBoxBalanceSheetFrom.Text != "." && m_TextBoxBalanceSheetTo.Text != "" && m_TextBoxBalanceSheetTo.Text != "." && m_TextBoxBalanceSheetFrom.Text != "-" && m_TextBoxBalanceSheetFrom.Text != "-." && m_TextBoxBalanceSheetTo.Text != "-" && m_TextBoxBalanceSheetTo.Text != "-.")
                            {
                                l_strQuery = "[" + m_TPComboBoxBalanceSheet.Text + "] " + m_TPComboBoxBalanceSheetoperator.Text + " " + m_TextBoxBalanceSheetFrom.Text + " AND " + m_TextBoxBalanceSheetTo.Text;
                            }
                        }
                        else
                        {
                            if (m_TextBoxBalanceSheet.Text != "" && m_TextBoxBalanceSheet.Text != "." && m_TextBoxBalanceSheet.Text != "-" && m_TextBoxBalanceSheet.Text != "-.")
                            {
                                l_strQuery = "[" + m_TPComboBoxBalanceSheet.Text + "] " + m_TPComboBoxBalanceSheetoperator.Text + " " + m_TextBoxBalanceSheet.Text;
                            }
                        }
                    }
                }
            }
            if (l_strQuery == "")
            {
                CTopMostMessageBox.Show("Invalid Query", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (m_objArrQuery.Count == 0)
                {
                    m_objArrQuery.Add(l_strQuery);
                    m_RichTextBoxExpression.Text = l_strQuery;
                }
                else
                {
                    string l_strPreString = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);
                    if (l_strPreString != "AND" && l_strPreString != "OR" && l_strPreString != "(")
                    {
                        CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    m_objArrQuery.Add(l_strQuery);
                    m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " " + l_strQuery;
                }
            }
        }
        #endregion

        #region m_btnGoCashFlow_Click()

        /// <summary>
        /// Builds and appends a cash flow condition, with the same formats and token rules as the
        /// other Go handlers. Here the append happens inside the field checks.
        /// </summary>
        private void m_btnGoCashFlow_Click(object sender, EventArgs e)
        {
            string l_strQuery = "";
            if (m_TPComboBoxCashFlow.Text != "")
            {
                if (m_TPComboBoxCashFlow.Text != SELECT_STRING)
                {
                    if (m_TPComboBoxCashFlowoperator.Text != "")
                    {
                        if (m_TPComboBoxCashFlowoperator.Text == "Between")
                        {
                            if (m_TextBoxCashFlowFrom.Text != "" && m_TextBoxCashFlowFrom.Text != "." && m_TextBoxCashFlowTo.Text != "" && m_TextBoxCashFlowTo.Text != "." && m_TextBoxCashFlowFrom.Text != "-" && m_TextBoxCashFlowFrom.Text != "-." && m_TextBoxCashFlowTo.Text != "-" && m_TextBoxCashFlowTo.Text != "-.")
                            {
                                l_strQuery = "[" + m_TPComboBoxCashFlow.Text + "] " + m_TPComboBoxCashFlowoperator.Text + " " + m_TextBoxCashFlowFrom.Text + " AND " + m_TextBoxCashFlowTo.Text;
                            }
                        }
                        else
                        {
                            if (m_TextBoxCashFlow.Text != "" && m_TextBoxCashFlow.Text != "." && m_TextBoxCashFlow.Text != "-" && m_TextBoxCashFlow.Text != "-.")
                            {
                                l_strQuery = "[" + m_TPComboBoxCashFlow.Text + "] " + m_TPComboBoxCashFlowoperator.Text + " " + m_TextBoxCashFlow.Text;
                            }
                        }
                    }
                    // The append runs only when a condition was built. A rejected one falls
                    // through to the "Invalid Query" check below.
                    if (l_strQuery != "")
                    {
                        if (m_objArrQuery.Count == 0)
                        {
                            m_objArrQuery.Add(l_strQuery);
                            m_RichTextBoxExpression.Text = l_strQuery;
                        }
                        else
                        {
                            string l_strPreString = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);
                            if (l_strPreString != "AND" && l_strPreString != "OR" && l_strPreString != "(")
                            {
                                CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            m_objArrQuery.Add(l_strQuery);
                            m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " " + l_strQuery;
                        }
                    }
                }
            }
            // After an "Invalid Expression" return this message is not reached, so the user sees
            // only one of the two messages.
            if (l_strQuery == "")
            {
                CTopMostMessageBox.Show("Invalid Query", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region m_btnGoActivityRatios_Click()

        /// <summary>
        /// Builds and appends an activity ratio condition, with the same checks, formats and token
        /// rules as the income statement handler.
        /// </summary>
        private void m_btnGoActivityRatios_Click(object sender, EventArgs e)
        {
            string l_strQuery = "";
            if (m_TPComboBoxActivityRatios.Text != "")
            {
                if (m_TPComboBoxActivityRatios.Text != SELECT_STRING)
                {
                    if (m_TPComboBoxActivityRatiosoperator.Text != "")
                    {
                        if (m_TPComboBoxActivityRatiosoperator.Text == "Between")
                        {
                            if (m_TextBoxActivityRatiosFrom.Text != "" && m_TextBoxActivityRatiosFrom.Text != "." && m_TextBoxActivityRatiosTo.Text != "" && m_TextBoxActivityRatiosTo.Text != "." && m_TextBoxActivityRatiosFrom.Text != "-" && m_TextBoxActivityRatiosFrom.Text != "-." && m_TextBoxActivityRatiosTo.Text != "-" && m_TextBoxActivityRatiosTo.Text != "-.")
                            {
                                l_strQuery = "[" + m_TPComboBoxActivityRatios.Text + "] " + m_TPComboBoxActivityRatiosoperator.Text + " " + m_TextBoxActivityRatiosFrom.Text + " AND " + m_TextBoxActivityRatiosTo.Text;
                            }
                        }
                        else
                        {
                            if (m_TextBoxActivityRatios.Text != "" && m_TextBoxActivityRatios.Text != "." && m_TextBoxActivityRatios.Text != "-" && m_TextBoxActivityRatios.Text != "-.")
                            {
                                l_strQuery = "[" + m_TPComboBoxActivityRatios.Text + "] " + m_TPComboBoxActivityRatiosoperator.Text + " " + m_TextBoxActivityRatios.Text;
                            }
                        }
                    }
                }
            }
            if (l_strQuery == "")
            {
                CTopMostMessageBox.Show("Invalid Query", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (m_objArrQuery.Count == 0)
                {
                    m_objArrQuery.Add(l_strQuery);
                    m_RichTextBoxExpression.Text = l_strQuery;
                }
                else
                {
                    string l_strPreString = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);
                    if (l_strPreString != "AND" && l_strPreString != "OR" && l_strPreString != "(")
                    {
                        CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    m_objArrQuery.Add(l_strQuery);
                    m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " " + l_strQuery;
                }
            }
        }
        #endregion 
    }
}
