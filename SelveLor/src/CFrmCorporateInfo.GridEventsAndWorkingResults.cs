/*
 * Handles the corporate information window's grid clicks, child-data requests and window menu
 * commands. In the working results or shareholding tabs, a click on the first cell of a row
 * flagged xAllowChild, or in working results on a dated "Foot Notes" cell, saves the click
 * position and sends a child request. That request's message code depends on the selected tab and
 * on the "Quarter" or "Full Year" menu text. The Apply button and the shareholding history combo
 * resend the main request through ProcessRequestSend, and ProcessFunctionAsync raises the base
 * event with either the main or the child dataset depending on m_bIsChildReq. The context-menu
 * handlers manage scroll bars, Excel export, a heading label, copy/cut and
 * minimise/maximise/restore, sharing the m_bMinimize and m_bMaximize flags.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;


using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;

namespace SelveLor
{
    public partial class CFrmCorporateInfo : frmUIBaseAsync
    {
        #region Event
        /// <summary>
        /// dgv_cellclick event requesting child data when the first cell of a row
        /// that allows children is clicked, or when a foot note cell of the
        /// working results is clicked
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The child-row case applies to both the working results and shareholding tabs, while
            // the foot-note case below applies to working results only. A click in column 0 of a
            // "Foot Notes" row can therefore match only the first case.
            if ((m_TabControlCorpInfo.SelectedTab == m_TabPageWorkingResults) ||
                (m_TabControlCorpInfo.SelectedTab == m_TabPageShareHoldingPattern))
            {
                // RowIndex is -1 for a header click, so header cells never request children.
                if ((e.ColumnIndex == 0) && (e.RowIndex > -1))
                {
                    if (Convert.ToBoolean(m_dgvGridView.Rows[e.RowIndex].Cells["xAllowChild"].Value))
                    {
                        // The mouse point and the cell rectangle are saved in m_pt and m_rect
                        // before the request is sent. The rectangle is then given a fixed 200 by
                        // 15 size.
                        m_pt = m_dgvGridView.PointToClient(Control.MousePosition);
                        m_rect = m_dgvGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                        m_rect.Width = 200;
                        m_rect.Height = 15;

                        // An empty nColumnId means the row has no id to expand, so nothing is
                        // requested.
                        if (m_dgvGridView.Rows[e.RowIndex].Cells["nColumnId"].Value.ToString() != "")
                        {
                            // The parent id and the clicked row index are kept in fields so that
                            // they are still available after the request is issued.
                            l_strParentId = m_dgvGridView.Rows[e.RowIndex].Cells["nColumnId"].Value.ToString();
                            l_strRowIndexID = Convert.ToString(e.RowIndex);
                            RequestforWorkingResultBreakUp(l_strParentId);
                            // The row's "Particular" text is saved as the description of the
                            // parent row.
                            m_strParentInfo = m_dgvGridView.Rows[e.RowIndex].Cells["Particular"].Value.ToString();
                            m_bIsCaseOne = true; //using this to create new childwindow, however parent will remain same
                        }
                    }
                }
            }

            if (m_TabControlCorpInfo.SelectedTab == m_TabPageWorkingResults)
            {
                if(e.RowIndex>-1)
                 {
                    // The text of the row's "particular" cell must equal "Foot Notes" exactly. The
                    // column's name then carries the period, which CalculateMonthYearValue parses.
                    if (m_dgvGridView.Rows[e.RowIndex].Cells["particular"].Value.ToString() == "Foot Notes")
                    {
                        if (e.ColumnIndex != 0)
                        {
                            // Columns whose names start with "%Var" hold variance figures rather
                            // than a dated period, so they have no foot note to request.
                            if (!m_dgvGridView.Columns[e.ColumnIndex].Name.ToString().StartsWith("%Var"))
                            {
                                m_strFootNotes = m_dgvGridView.Columns[e.ColumnIndex].Name;
                                // Parsing the column name also sends the child request, before the
                                // click geometry below is recorded.
                                CalculateMonthYearValue(m_strFootNotes);
                                DataSet lobjds = new DataSet();
                                lobjds = m_ObjDataSetChild;

                                m_pt = m_dgvGridView.PointToClient(Control.MousePosition);
                                m_rect = m_dgvGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                                // Foot-note clicks use a narrower 100 by 15 rectangle than the 200
                                // by 15 one used for child rows.
                                m_rect.Width = 100;
                                m_rect.Height = 15;
                                m_bIsCaseTwo = true;//using this to create new childwindow, however parent will remain same
                            }
                        }
                    }
                 }   
            }
        }

        /// <summary>
        /// eventprocessrequest raised by child window
        /// </summary>
        /// <param name="f_objWindow">object f_objWindow</param>
        /// <param name="f_stInfoFeedRequestStructure">tagInfoFeedRequestStructure f_stInfoFeedRequestStructure</param>
        /// <param name="m_ObjDataSetChild">ref DataSet m_ObjDataSetChild</param>
        private void l_objCorporateInfoChildWindow_m_objEventProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_ObjDataSetChild)
        {
            // Forwards a child window's request to the base event unchanged, so the child window's
            // dataset reference can be replaced by whatever the base event assigns.
            RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_ObjDataSetChild);
        }

        /// <summary>
        /// Re-sends the main request when the user applies new filter settings.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            // In working results mode the request is sent only while the quarter/full-year label
            // is visible and both the decimal and units combos have a value. Any other menu text
            // falls through to the shareholding check.
            if ((m_strContextMenuText == "Quarter") ||(m_strContextMenuText == "Full Year"))
            {
                if (m_LabelWorkingResultsQuterFull.Visible == true)
                {
                    // The checked items are copied into m_ArrayList with a shallow Clone. Later
                    // edits to the checkbox list therefore do not change the criteria used for
                    // this request.
                    m_ArrayList = (ArrayList)m_ArrayListCheck.Clone();
                    if ((m_TPcomboBoxDecimalUpto.Text != "") && (m_TPcomboBoxUnitsIn.Text != ""))
                    {
                        ProcessRequestSend();
                    }
                }
            }
            else
            {
                if ((m_TabControlCorpInfo.SelectedTab == m_TabPageShareHoldingPattern) &&
                (m_TPcomboBoxShareHoldingViewHistory.Text != ""))
                {
                    ProcessRequestSend();
                }
            }
        }

        /// <summary>
        /// Joins m_ArrayList into a "~"-separated string in m_strArrlistItem. When the first item
        /// is null, it is skipped and the join starts at index 1. Example: ["A","B"] gives "A~B",
        /// [null,"A","B"] gives "A~B", and [null] gives "".
        /// </summary>
        private void FillCheckBoxFilterCriteria()
        {
            m_strArrlistItem = "";
            if (m_ArrayList[0] != null)
            {
                m_strArrlistItem = m_ArrayList[0].ToString();
                for (int l_nIndex = 1; l_nIndex < m_ArrayList.Count; l_nIndex++)
                {
                    m_strArrlistItem = m_strArrlistItem + "~" + m_ArrayList[l_nIndex].ToString();
                }
            }
            else
            {
                // When the first item is null and it is the only item, nothing is appended and the
                // result stays empty.
                if (m_ArrayList.Count > 1)
                {
                    m_strArrlistItem = m_ArrayList[1].ToString();
                }
                for (int l_nIndex = 2; l_nIndex < m_ArrayList.Count; l_nIndex++)
                {
                    m_strArrlistItem = m_strArrlistItem + "~" + m_ArrayList[l_nIndex].ToString();
                }
            }
        }

        /// <summary>
        /// Selecting a history period in the shareholding tab sends the request immediately,
        /// without waiting for Apply.
        /// </summary>
        private void m_TPcomboBoxShareHoldingViewHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((m_TabControlCorpInfo.SelectedTab == m_TabPageShareHoldingPattern) &&
                (m_TPcomboBoxShareHoldingViewHistory.Text != ""))
            {
                ProcessRequestSend();
            }
        }

        private void m_dgvGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
           
        }

        private void m_dgvGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
         
        }

        /// <summary>
        /// Sets every column to NotSortable, so clicking a header does not reorder the rows. This
        /// matters because row order carries the parent and child layout.
        /// </summary>
        private void DisableSorting()
        {
            for (int l_nIndex = 0; l_nIndex < m_dgvGridView.Columns.Count; l_nIndex++)
            {
                m_dgvGridView.Columns[l_nIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Chooses the child message code from the selected tab, and in working results from the
        /// "Quarter" or "Full Year" menu text. The hidden FT code text is parsed as the numeric
        /// code. In working results, any other menu text sends nothing.
        /// </summary>
        private void RequestforWorkingResultBreakUp(string f_strParentId)
        {


            // The code is parsed with Convert.ToInt32, so the hidden text box must hold a numeric
            // value when a child row is clicked.
            Int32 f_unFTCode = Convert.ToInt32(m_TxtBoxHiddenFTCode.Text.ToString());

            // A fresh request structure is passed by ref. FormAndProcessRequest is expected to
            // fill it in.
            tagInfoFeedRequestStructure l_stRequestStructure = new tagInfoFeedRequestStructure();

            if (m_TabControlCorpInfo.SelectedTab == m_TabPageWorkingResults)
            {              
                if (m_strContextMenuText == "Quarter")
                {
                    FormAndProcessRequest(Convert.ToInt16(WebServiceConstant.MsgCode.eCORP_INFO_WORKING_RESULT_CHILD_QUATERWISE),
                                      ref l_stRequestStructure, null, f_unFTCode);
                }
                else if (m_strContextMenuText == "Full Year")
                {
                    FormAndProcessRequest(Convert.ToInt16(WebServiceConstant.MsgCode.eCORP_INFO_WORKING_RESULT_CHILD_YEARWISE),
                                      ref l_stRequestStructure, null, f_unFTCode);
                }

            }
            else if (m_TabControlCorpInfo.SelectedTab == m_TabPageShareHoldingPattern)
            {
                FormAndProcessRequest(Convert.ToInt16(WebServiceConstant.MsgCode.eCORP_INFO_SHAREHOLDING_PATTERN_CHILD),
                                      ref l_stRequestStructure, null, f_unFTCode); 
            }
        }

        /// <summary>
        /// Turns a foot-note column name into a yyyyMM period in m_strfootnotesvalue2, then sends
        /// the working-result child request for the current quarter or full-year mode. Example: a
        /// name "Mar-09" gives the year "2009" and the month "03", so the result is "200903".
        /// </summary>
        private void CalculateMonthYearValue(string f_strFootNotes)
        {
            Int32 f_unFTCode = Convert.ToInt32(m_TxtBoxHiddenFTCode.Text.ToString());
            tagInfoFeedRequestStructure l_stRequestStructure = new tagInfoFeedRequestStructure();

            string l_strFtrString = f_strFootNotes;
            // The column name may span several lines. Empty lines are dropped, so l_strarr holds
            // only the lines that have text.
            string[] l_strarr = l_strFtrString.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string l_strTemp = l_strarr[0].ToString();
            // When the first line is an audit caption or a lone ".", the period is read from the
            // second line instead.
            if (l_strTemp.ToUpper().Contains("AUDIT") || l_strTemp.Trim() == ".")
            {
                l_strTemp = l_strarr[1].ToString();
            }
            string l_strnext1 = l_strTemp;
            // The period text is split on '-'. Part 0 is the month name and part 1 is the
            // two-digit year.
            string[] l_strarrTemp = l_strnext1.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

            // The century is fixed as "20" and put in front of the two-digit year.
            m_strfootnotesvalue2 = "20" + l_strarrTemp[1];

            // The month text must match these names exactly, including "July" for month 07. If no
            // name matches, only the year is stored.
            if (l_strarrTemp[0] == "Jan")
            {
                m_strfootnotesvalue2 = m_strfootnotesvalue2 + "01";
            }
            else if (l_strarrTemp[0] == "Feb")
            {
                m_strfootnotesvalue2 = m_strfootnotesvalue2 + "02";
            }
            else if (l_strarrTemp[0] == "Mar")
            {
                m_strfootnotesvalue2 = m_strfootnotesvalue2 + "03";
            }
            else if (l_strarrTemp[0] == "Apr")
            {
                m_strfootnotesvalue2 = m_strfootnotesvalue2 + "04";
            }
            else if (l_strarrTemp[0] == "May")
            {
                m_strfootnotesvalue2 = m_strfootnotesvalue2 + "05";
            }
            else if (l_strarrTemp[0] == "Jun")
            {
                m_strfootnotesvalue2 = m_strfootnotesvalue2 + "06";
            }
            else if (l_strarrTemp[0] == "July")
            {
                m_strfootnotesvalue2 = m_strfootnotesvalue2 + "07";
            }
            else if (l_strarrTemp[0] == "Aug")
            {
                m_strfootnotesvalue2 = m_strfootnotesvalue2 + "08";
            }
            else if (l_strarrTemp[0] == "Sep")
            {
                m_strfootnotesvalue2 = m_strfootnotesvalue2 + "09";
            }
            else if (l_strarrTemp[0] == "Oct")
            {
                m_strfootnotesvalue2 = m_strfootnotesvalue2 + "10";
            }
            else if (l_strarrTemp[0] == "Nov")
            {
                m_strfootnotesvalue2 = m_strfootnotesvalue2 + "11";
            }
            else if (l_strarrTemp[0] == "Dec")
            {
                m_strfootnotesvalue2 = m_strfootnotesvalue2 + "12";
            }

            // This repeats the message-code choice in RequestforWorkingResultBreakUp, but only for
            // the working results tab.
            if (m_TabControlCorpInfo.SelectedTab == m_TabPageWorkingResults)
            {
                if (m_strContextMenuText == "Quarter")
                {
                    FormAndProcessRequest(Convert.ToInt16(WebServiceConstant.MsgCode.eCORP_INFO_WORKING_RESULT_CHILD_QUATERWISE),
                                      ref l_stRequestStructure, null, f_unFTCode);
                }
                else if (m_strContextMenuText == "Full Year")
                {
                    FormAndProcessRequest(Convert.ToInt16(WebServiceConstant.MsgCode.eCORP_INFO_WORKING_RESULT_CHILD_YEARWISE),
                                      ref l_stRequestStructure, null, f_unFTCode);
                }

            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Applies the scroll setting to the grid and to the base form. It then updates the menu so
        /// that only the matching item is checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            // All items are unchecked first, so no two items stay checked when the setting
            // changes.
            foreach (ToolStripMenuItem l_lobjScrollBarItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_lobjScrollBarItem.Checked = false;
            }
            base.ScrollBars = f_objScrollBar;
            switch (f_objScrollBar)
            {
                case ScrollBars.Both:
                    m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    break;
                case ScrollBars.None:
                    m_ToolStripMenuItemScrollBarNone.Checked = true;
                    break;
                case ScrollBars.Horizontal:
                    m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    break;
                case ScrollBars.Vertical:
                    m_ToolStripMenuItemScrollBarVertical.Checked = true;
                    break;
            }
        }
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The current form size is saved each time the context menu opens.
            m_objWindowTitleSize = this.Size;

            // Export stays disabled unless the user holds the privilege checked by this call, the
            // grid has rows, and export is enabled in CUIFunctions.
            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;

            }
            else
            {
                if (m_dgvGridView.RowCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {

                    if (TickerPlant_UI.CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }

            }

        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // The panel's visibility and m_bIsLabelVisible are kept equal, so the flag reflects
            // whether the heading is shown.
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
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // While the box still shows the placeholder heading, a click selects all of it so that
            // typing replaces it.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Return ends editing by moving focus to the panel, which raises LostFocus and
            // restores the label colours.
            if (e.KeyData == Keys.Return)
            {
                m_PanelCorporateInfo.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.Text = "";
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Colours return to the workspace's label settings after the editing colours set on
            // mouse down.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        private void m_PanelGridView_SizeChanged(object sender, EventArgs e)
        {

        }
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // The copy request is raised for this form, and any exception is logged rather
                // than shown to the user.
                fireEventCopyObject((CFrmCorporateInfo)this);
            }
            catch (Exception l_csException)
            {
                CErrorLog.WriteLog("CFrmCorporateInfo", "m_ToolStripMenuItemCopyObject_Click()", l_csException.Message, 1);
            }
        }
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // The cut request is raised for this form in the same way as copy, and failures
                // are logged.
                fireEventCutObject((CFrmCorporateInfo)this);
            }
            catch (Exception l_csException)
            {
                CErrorLog.WriteLog("CFrmCorporateInfo", "m_ToolStripMenuItemCutObject_Click()", l_csException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // After minimising, m_bMinimize is set and m_bMaximize is cleared, so Restore then
            // takes its maximise path.
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The maximise flag is cleared before it is tested, so the first branch runs. It
            // clears the minimise flag, sets m_bMaximize and maximises the form.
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

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {

            // The first restore after a workspace load returns the form to its default size and
            // location, then clears the load flag.
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // If the form is not maximised but is minimised, Restore maximises it. If it is
                // neither maximised nor minimised, nothing changes.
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
                    // A maximised form goes back to the saved restore size and location, and both
                    // flags end up false.
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Shows a hand cursor over the first column of rows that allow children in the working
        /// results and shareholding tabs. These are the same cells that m_dgvGridView_CellClick
        /// expands.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo l_objHitTest = m_dgvGridView.HitTest(e.X, e.Y);

                int l_nColIndex = l_objHitTest.ColumnIndex;
                int l_nRowIndex = l_objHitTest.RowIndex;
                // HitTest returns -1 for headers and empty space, so the cursor is left unchanged
                // there.
                if ((l_nColIndex == -1) || (l_nRowIndex == -1))
                {
                    return;
                }

                if ((m_TabControlCorpInfo.SelectedTab == m_TabPageWorkingResults) ||
                    (m_TabControlCorpInfo.SelectedTab == m_TabPageShareHoldingPattern))
                {
                    if (Convert.ToBoolean(m_dgvGridView.Rows[l_nRowIndex].Cells["xAllowChild"].Value))
                    {
                        if (m_dgvGridView.Columns[l_nColIndex].Index == 0)
                        {
                            m_dgvGridView.Cursor = Cursors.Hand;
                        }
                        else
                        {
                            m_dgvGridView.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        m_dgvGridView.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    m_dgvGridView.Cursor = Cursors.Default;
                }

            }
            catch (Exception l_csException)
            {
                CErrorLog.WriteLog("CFrmCorporateInfo", "m_dgvGridView_MouseMove()", l_csException.Message, 1);
            }

        }
        #endregion

        #region Overide
        /// <summary>
        /// processfunction async which we shall be raising along with m_objDataSet object
        /// so that we can pass data stored to application manager
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // m_bIsChildReq selects which dataset the base event fills: the main grid data or the
            // child breakup. That dataset stays locked while the event runs, so no other thread
            // can use it until the event returns.
            if (m_bIsChildReq == false)
            {
                lock (m_objDataSet)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                }
            }
            else
            {
                lock (m_ObjDataSetChild)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_ObjDataSetChild);
                }
            }
        }
        #endregion
    }

    
}
