/*
 * Handles the user-facing events of the intraday block deals window: grid zoom, context-menu
 * state, column layout tracking, the scroll-bar choice, filter input, the editable heading label,
 * window sizing, and linking to other windows. Menu commands that act on a row (chart, get quote,
 * time and sales) read the "Key" cell from the row of the first selected cell. The first
 * '|'-separated field of that Key is the exchange code, and the commands pass the Key on through
 * fire and Attach methods defined elsewhere in the class. Before Apply calls
 * FormAndProcessRequest, filter input is normalized to a volume of at least 1 and a value of at
 * least 500000. Window state lives in the shared m_bMinimize and m_bMaximize flags, which the
 * minimize, maximize and restore items read and write in turn.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections;

using Microsoft.Win32;

using TickerPlant_Global;
using TorveZo;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmIntradayBlockDeals : frmUIBaseAsync
    {
        #region form events

        // Zoom in button click
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            // Reads the current size from the grid's DefaultCellStyle font and rounds it to a
            // whole number with Convert.ToInt32. While that number is at most 20, the grid font
            // grows by 2 points, so sizes stop at 22: 18 becomes 20, 20 becomes 22, and 22 stays
            // 22. Any exception is only logged.
            try
            {
                BringToFront();
                // Font size limit 20
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    // The new font keeps the grid font's name and style; only the size changes.
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // When a workspace visual setting exists, the new size is also stored in its
                    // m_nFontSize; a null workspace just skips this.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, (short)3);
            }
        }
        //Zoom Out button click
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            // Mirror of zoom in: the font shrinks by 2 points while the rounded size is at least
            // 10, so the floor is 8. For example 12 becomes 10, 10 becomes 8, and 8 stays 8.
            try
            {
                BringToFront();
                // Font size limit 10
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, (short)3);
            }
        }
        // Contextmenu Opening event
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Export and chart are turned off when the grid has no rows or has three or fewer
                // columns.
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3) //checking if exchange not selected then not row will be there,,so menu should not appear
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                    m_ToolStripMenuItemChart.Enabled = false;
                }
                else
                {
                    // With data present, export still depends on CUIFunctions.ExportToExcel, while
                    // chart is enabled without any further check.
                    if (CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false; // if excel is not installed

                    }
                    m_ToolStripMenuItemChart.Enabled = true;

                }
                // The caption names the action a click will perform: a linked form offers
                // "Unlink", an unlinked one "Link".
                if (this.IsLinkIntradayBlockDeals)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
                }
                else if (!this.IsLinkIntradayBlockDeals)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Link";
                }

                // The form's size is recorded in m_objCurrentSize each time this runs. The handler
                // never uses its sender or arguments, which is why m_dgvGridView_MouseDown can
                // call it with nulls.
                m_objCurrentSize = Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, (short)3);
            }

        }
        // column width changed event
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // m_objColumnAttr is indexed by display position, not by column index, so it must
                // follow the on-screen column order; m_dgvGridView_ColumnDisplayIndexChanged
                // rebuilds it after a reorder. An index outside the array throws and is only
                // logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, (short)3);
            }
        }
        // Gridview MouseUp event
        private void m_dgvGridView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Clicking in the grid raises this window above its siblings.
                BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", ex.Message, (short)3);
            }
        }
        // Panel header mouse up
        private void m_PanelHeader_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", ex.Message, (short)3);
            }
        }
        // Always on Top menu top item click
        private void m_contextMenuAlwaysOnTop_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips the item by hand between Checked and Unchecked. Changing CheckState also
                // changes Checked, and m_contextMenuAlwaysOnTop_CheckedChanged turns that state
                // into m_bAlwaysOnTopFlag.
                if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                {
                    ((ToolStripMenuItem)sender).CheckState = CheckState.Unchecked;
                }
                else
                {
                    ((ToolStripMenuItem)sender).CheckState = CheckState.Checked;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_contextMenuAlwaysOnTop_Click()", ex.Message, (short)3);
            }
        }
        // Always on Top menu item changed event
        private void m_contextMenuAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // m_bAlwaysOnTopFlag mirrors the item: it is true only while the item is Checked.
                if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                {
                    m_bAlwaysOnTopFlag = true;
                }
                else
                {
                    m_bAlwaysOnTopFlag = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_contextMenuAlwaysOnTop_CheckedChanged()", ex.Message, (short)3);
            }
        }
        //cell click event 
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A column index of -1 means the row header was clicked. It is ignored, so
                // m_nColumnIndex keeps the last real column clicked.
                if (e.ColumnIndex != -1)
                {
                    m_nColumnIndex = e.ColumnIndex;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellClick()", ex.Message, (short)3);
            }
        }

        // First completely visible column of the gridview
        public int FirstCompletelyVisibleColumnIndex
        {
            // Counts the columns whose Visible is true, then reads the first column shown in the
            // scrolling area. Unless that index equals the visible count minus one, the next index
            // is returned. For example, with 6 visible columns and
            // FirstDisplayedScrollingColumnIndex 2 the result is 3; with
            // FirstDisplayedScrollingColumnIndex 5 it stays 5.
            get
            {
                // Get the count of visible columns
                int hiddenColumnCount = 0;
                foreach (DataGridViewColumn dataGridViewColumn in m_dgvGridView.Columns)
                {
                    if (dataGridViewColumn.Visible)
                    {
                        hiddenColumnCount++;
                    }
                }
                int lastCompletelyVisibleColumnIndex = m_dgvGridView.FirstDisplayedScrollingColumnIndex;

                // Check for last column
                if (lastCompletelyVisibleColumnIndex != hiddenColumnCount - 1)
                {
                    return lastCompletelyVisibleColumnIndex + 1;
                }

                return lastCompletelyVisibleColumnIndex;
            }
        }

        // Set scrollbar function of gridview
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // The grid, the form's own ScrollBars member and the menu checks are updated
                // together, so they agree after each call.
                m_dgvGridView.ScrollBars = f_objScrollBar;

                // Every drop-down item is unchecked first. Then only the item matching the new
                // setting is checked again, leaving one ticked scroll-bar choice.
                foreach (ToolStripMenuItem subMenuItemScrollBars in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    subMenuItemScrollBars.Checked = false;
                }
                ScrollBars = f_objScrollBar;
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, (short)3);
            }
        }
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }
        // ScrollBar-None menu item click
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                // Each scroll-bar menu item just passes its ScrollBars value to SetScrollBars.
                SetScrollBars(ScrollBars.None);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, (short)3);
            }
        }
        // ScrollBar Horizontal menu item click
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, (short)3);
            }
        }
        // ScrollBar Vertical menu item click
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, (short)3);
            }
        }
        // ScrollBar Both menu item click
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, (short)3);
            }
        }
        #region display index changed
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // A fresh profile is filled from the grid's current layout. It replaces
                // m_objColumnInfo only after FillColumnProfile returns, so a failure leaves the
                // previous profile untouched.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)3);
            }
        }
        #endregion
        #endregion
        
        #region Form Functions
    public void CFrmIntradayBlockDeals_FormClosing(object sender, FormClosingEventArgs e)
    {
    try
    {
                // The broadcast delete and the unlink are only sent when the main program's delete request
                // handler is attached (m_delSendEventDelBCastRequest, SendEventDelBCastRequestEvnt).
                if (m_delSendEventDelBCastRequest != null)
                {
                    // The delete request is sent before the unlink. Closing itself is never
                    // cancelled here: e.Cancel is not touched, and an exception from either call
                    // is only logged.
                    SendDelBCastRequest();
                    AttachUnLinkEvent(this);
                }
            }
    catch (Exception ex)
    {
    CErrorLog.WriteLog(m_strFormName, "CFrmIntradayBlockDeals_FormClosing()" , ex.Message, (short)3);
    }
    }
//Apply button click to filter the curresponding data
    private void m_BtnApply_Click(object sender, EventArgs e) // to get data filtered on criteria basis
        {
        // This check runs before the try block. With no exchange selected, the user is warned and
        // nothing else happens; not even the field defaults below are applied.
        if (m_ArrayListCheck.Count == 0)
            {
                CTopMostMessageBox.Show("Please select Exchange(s).", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                //to assign default values 
                if (m_TPTextBoxVolume.Text.Trim() == "")
                {
                    // An empty volume box becomes 1 and an empty value box becomes 500000.
                    m_TPTextBoxVolume.Text = Convert.ToString(1);
                }
                if (m_TPTextBoxValue.Text.Trim() == "")
                {
                    m_TPTextBoxValue.Text = Convert.ToString(500000);
                }
                //to stop entry other than default values
                if (Convert.ToInt32(m_TPTextBoxVolume.Text) < 1)
                {
                    // Entries below the minimums are raised to them: a value of 250000 becomes
                    // 500000 and a volume of 0 becomes 1. Text that is not a whole number within
                    // Int32 range makes Convert.ToInt32 throw; the catch logs it and no request is
                    // made.
                    m_TPTextBoxVolume.Text = Convert.ToString(1);
                }
                if (Convert.ToInt32(m_TPTextBoxValue.Text) < 500000)
                {
                    m_TPTextBoxValue.Text = Convert.ToString(500000);

                }

            // The LTP combo text selects m_nTabIndex: "High" gives 1, "Low" gives 2, and the
            // TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW text gives 3. Any other text, including empty,
            // gives -1.
            switch (m_TPComboBoxLTP.Text)
            {
                case "High":
                    this.m_nTabIndex = 1;
                    break;
                case "Low":
                    this.m_nTabIndex = 2;
                    break;
                case TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW:
                    this.m_nTabIndex = 3;
                    break;
                default:
                    this.m_nTabIndex = -1;
                    break;
            }
            // Only the exact text "OR" sets m_nFlag to 1; "AND", blank or any other text gives 0.
            if (m_TPComboBoxAndOr.Text == "OR")
            {

                this.m_nFlag = 1;
            }
            else
            {
                this.m_nFlag = 0;
            }
            // Called last, once the text boxes, m_nTabIndex and m_nFlag hold their final values.
            FormAndProcessRequest();
            
        }
            catch (Exception ex)   // if try fails , the control goes tocatch block
            {
        CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()" , ex.Message, (short)3);
            }

        }
    //Volume-textbox keydown event for applying filter
    private void m_TPTextBoxVolume_KeyDown(object sender, KeyEventArgs e)
    {
    try
    {

    // Only the Return key acts; other keys pass through untouched. Both boxes get the same
    // defaults and minimums as the Apply button applies.
    if (e.KeyCode == Keys.Return)
    {
        if (m_TPTextBoxVolume.Text.Trim() == "")
        {
            m_TPTextBoxVolume.Text = Convert.ToString(1);
        }
        if (m_TPTextBoxValue.Text.Trim() == "")
        {
            m_TPTextBoxValue.Text = Convert.ToString(500000);
        }
        //to stop entry other than default values
        if (Convert.ToInt32(m_TPTextBoxVolume.Text) < 1)
        {
            m_TPTextBoxVolume.Text = Convert.ToString(1);
        }
        if (Convert.ToInt32(m_TPTextBoxValue.Text) < 500000)
        {
            m_TPTextBoxValue.Text = Convert.ToString(500000);

        }
        // The normalized values go into m_stFilterCriteria, but no request is sent and the combos
        // are not read again. m_nTabIndex is therefore whatever value the field already holds,
        // such as the one set by the last Apply.
        m_stFilterCriteria.m_strVolume = this.m_TPTextBoxVolume.Text;
        m_stFilterCriteria.m_strValue = this.m_TPTextBoxValue.Text;
        m_stFilterCriteria.m_nTabIndex = this.m_nTabIndex;
    }
    }
    catch (Exception ex)
    {
    CErrorLog.WriteLog(m_strFormName, "m_TPTextBoxVolume_KeyDown()" , ex.Message, (short)3);
    }
    }
    //Value textbox keydown event for applying filter
    private void m_TPTextBoxValue_KeyDown(object sender, KeyEventArgs e)
    {
    try
    {

    // Same steps as the Volume box handler, so Return in either box stores identical criteria.
    if (e.KeyCode == Keys.Return)
    {
        if (m_TPTextBoxVolume.Text.Trim() == "")
        {
            m_TPTextBoxVolume.Text = Convert.ToString(1);
        }
        if (m_TPTextBoxValue.Text.Trim() == "")
        {
            m_TPTextBoxValue.Text = Convert.ToString(500000);
        }
        //to stop entry other than default values
        if (Convert.ToInt32(m_TPTextBoxVolume.Text) < 1)
        {
            m_TPTextBoxVolume.Text = Convert.ToString(1);
        }
        if (Convert.ToInt32(m_TPTextBoxValue.Text) < 500000)
        {
            m_TPTextBoxValue.Text = Convert.ToString(500000);

        }
        m_stFilterCriteria.m_strVolume = this.m_TPTextBoxVolume.Text;
        m_stFilterCriteria.m_strValue = this.m_TPTextBoxValue.Text;
        m_stFilterCriteria.m_nTabIndex = this.m_nTabIndex;
        }

        }
    catch (Exception ex)
    {
    CErrorLog.WriteLog(m_strFormName, "m_TPTextBoxValue_KeyDown()" , ex.Message, (short)3);
    }
    }

        #endregion

        #region Label Functions
        // Label CheckedChanged event
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The panel's visibility and m_bIsLabelVisible are set together from the menu
                // item's Checked state.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, (short)3);
            }
        }
        // Label TextChanged event
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // m_strLabel follows the heading text on every change, including when the
                // placeholder is cleared in the key handler below.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message, (short)3);
            }
        }
        // Label KeyDown event
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter ends editing by moving focus to the body panel.
                if (e.KeyData == Keys.Enter)
                {
                    m_PanelBody.Focus();
                }
                else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    // Any other key pressed while the box holds exactly the placeholder "ENTER
                    // HEADING HERE" clears it first, so typing starts from an empty heading.
                    // Unlike the mouse-down check, this comparison does not trim the text.
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message, (short)3);
            }
        }
        // Label Mouse Down
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // When the trimmed text is the placeholder, all of it is selected, so the first
                // keystroke replaces it.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                // Menu system colors mark the box as being edited; m_TxtBoxLabel_LostFocus later
                // sets the workspace label colors again.
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, (short)3);
            }
        }
        // Label Lost Focus event
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Puts the label colors from the workspace visual settings back once the box loses
                // focus.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, (short)3);
            }
        }
        #endregion

        #region menuItemFunctions
        //_____________________________________________________________________________
        //------------------------------Export Market Watch----------------------------
        //_____________________________________________________________________________

        //ToolStripMenuItemExportToMarketWatch Menu ToolStrip item Click Event
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
        try
        {
        // With no rows there is nothing to export.
        if (m_dgvGridView.RowCount <= 0)
        {
        return;
        }
        // to clear any stored values in arraylist
        m_objKeyArrayList.Clear();

        //get selected exchange from combobox
        string strSelectedExchange = m_TPComboBoxExchange.Text;

        //Accumulate m_objKeyArrayList from m_dgvGridView
        for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
            {
            // Walks every row and adds its Key to m_objKeyArrayList once, in grid order. Null Keys
            // are skipped and Contains drops repeats, so keys A, B, A give the list A, B.
            if ((m_dgvGridView.Rows[i].Cells["Key"].Value != null) && (m_dgvGridView.Rows[i].Cells["Key"].Value != (object)"")) // to avoid null entry and blank entry in the arraylist
                    {
                        if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value)) // to check for duplicate values
                        {
                            m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
                        }
                    }
            }
        //makes copy of arraylist containing all key code
        ArrayList objListKey = new ArrayList();

        //to export to MW from exchange
        objListKey = (ArrayList)m_objKeyArrayList.Clone();

        // InsertMsgCode works on the clone by reference, so m_objKeyArrayList keeps only the plain
        // keys while the copy carries whatever InsertMsgCode changes.
        CUIFunctions.InsertMsgCode(ref objListKey);

        // Listeners receive the processed copy; it is cleared only after
        // fireEventExportToMarketWatch returns.
        fireEventExportToMarketWatch(objListKey);

        objListKey.Clear();
        }
        catch (Exception ex)
        {
        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()" , ex.Message , (short)3);
        }
        }
        #region ChartImplementationFunction

        //_____________________________________________________________________________
        //-----------------------------------CHART-------------------------------------
        //_____________________________________________________________________________

        private void m_ToolStripMenuItemChart_Click(object sender, System.EventArgs e)
        {
            try
            {

                // Same guard as the context menu: an empty or sparsely populated grid produces no
                // chart request.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                string strSeries = "";
                string strKey = "";
                string strSymbol = "";
                string strSendSymbol = "";
                int nScripCode = 0;
                string strExpiry = "";

                //Fill Key, Series, Symbol values from selected gridview row
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // Only the row of the first selected cell is used. A failure while reading the
                    // three cells is swallowed, and any string not yet read stays empty.
                    int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    try
                    {
                        if (m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != null)
                        {
                            strKey = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value != null)
                        {
                            strSymbol = m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value != null)
                        {
                            strSeries = m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value.ToString();
                        }
                    }
                    catch (Exception) {
                    }


                }
                // The exchange code is the text before the first '|' in Key, so a Key of "7|ABC"
                // gives 7. With no selection, strKey stays empty, Convert.ToInt32 throws, and the
                // outer catch logs it; no chart is sent.
                int nEx = 0;
                //Get Exchange from Key
                nEx = Convert.ToInt32(strKey.Split('|')[0]);

                switch (nEx)
                {
                    //BSE
                    case (int)eExchangeCode.BSE:
                        // For BSE, the scrip code and expiry are looked up from the symbol. If
                        // either is found, both are appended after the "BSE" prefix and its two
                        // spaces: symbol "ABC" with code 500 and an empty expiry gives "BSE  ABC
                        // 500 ", with a trailing space. Otherwise the result is just "BSE  ABC".
                        GetScripCodeData(strSymbol, ref nScripCode, ref strExpiry);
                        if (nScripCode != 0 || strExpiry != "")
                            strSendSymbol = "BSE  " + strSymbol.Trim() + " " + nScripCode + " " + strExpiry;
                        else
                            strSendSymbol = "BSE  " + strSymbol.Trim();
                        break;
                    //NSE
                    case (int)eExchangeCode.NSE:

                        // NSE sends the prefix, the trimmed symbol and the series, so symbol "ABC"
                        // with series "X1" gives "NSE  ABC X1".
                        strSendSymbol = "NSE  " + strSymbol.Trim() + " " + strSeries;

                        break;

                    //MCX SX
                    case (int)eExchangeCode.MCX_SX:
                        // MCX SX sends only the series cell. Any other exchange code leaves
                        // strSendSymbol empty, but the event below is still raised.
                        strSendSymbol = strSeries;
                        break;
                }

                // strKey goes out unchanged, together with the built symbol and the form's message
                // type and view type.
                fireApplychartevent(this.m_nMsgType, this.m_strViewType, strKey, strSendSymbol);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()" , ex.Message, (short)3);
            }
        }

        #endregion // region ChartImplementationFunction
        // mouse down event on gridview
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Right-click refreshes the items' enabled state and the Link/Unlink caption
                    // before the menu appears. Passing nulls is fine because that handler never
                    // reads its arguments.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hiHitTest = m_dgvGridView.HitTest(e.X, e.Y);
                    // HitTest reports -1 for headers and empty space, so only a real cell becomes
                    // selected. The chart, get quote and time and sales items then read this
                    // selection.
                    if (hiHitTest.RowIndex >= 0 && hiHitTest.ColumnIndex >= 0)
                    {
                        //for selecting a cell if we right click on cell 
                        m_dgvGridView[hiHitTest.ColumnIndex, hiHitTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (short)3);
            }
        }
        // drag rows while the left mouse button is held
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The left button is tested as a flag, so dragging continues even when another
                // button is held at the same time. m_DgvControl_MouseMove does the actual drag.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            } catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseMove()" , ex.Message, (short)3);
            }
        }
        //______________________________________________________________________________

        //Get Quote Menu item Click Event.
        //______________________________________________________________________________
        //------------------------------Get Quote--------------------------------------
        //______________________________________________________________________________
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                // Same row and column guard as the chart item.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                int nExchangeCode = 0;
                string strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    // The Key column must exist. If the Key value is null, ToString throws and the
                    // error is only logged.
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKey = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                    }
                }
                // No selection or an empty Key means no quote request. nExchangeCode is never
                // changed from 0 here; the Key is passed along as read.
                if (strKey == "" || strKey == null)
                {
                    return;
                }
                //raise get quote event
                AttachGetQuoteEvent(this, strKey , nExchangeCode);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()" , ex.Message, (short)3);
            }
        }

        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            try
            {
                // Same selection and Key rules as Get Quote, but the request goes through
                // AttachTimeAndSalesEvent.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                int nExchangeCode = 0;
                string strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKey = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                    }
                }
                if (strKey == "" || strKey == null)
                {
                    return;
                }
                //raise time and sales event
                AttachTimeAndSalesEvent( strKey ,nExchangeCode);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTimeAndSales_Click()" , ex.Message, (short)3);
            }
        }

        #region Color Functions

        private void GridColorChange()
        {
            try
            {
                //change the forecolor of LTP and B/S columns
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    // Nothing is recolored unless the set-forecolor check box is ticked; the box
                    // is tested again for every row.
                    if (m_chkSetForeColor.Checked == true) //check for setforecolor
                    {
                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                        {
                            // Cells still in the old up-tick color take the new up-tick color, and
                            // cells in the old down-tick color take the new down-tick color. Any
                            // other color becomes the plain row fore color.
                            if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                                m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_UpTickColor;
                            else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                                m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_DownTickColor;
                            else
                                m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_RowForeColor;

                        }
                        // The buy/sell indicator column, when present, is recolored by the same
                        // rule.
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                        {
                            if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor)
                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor = m_UpTickColor;
                            else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor)
                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor = m_DownTickColor;
                            else
                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", ex.Message, (short)3);
            }
        }
        #endregion // region  ColorFunctions
       // to take care of key pressed s like ctrl +,escape,-. to zoom in and zoom out for window
        private void CFrmIntradayBlockDeals_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form, yet the zoom checks below still run for this same key
                // event.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();

                }
                // Ctrl with either the keypad plus or the main-keyboard plus zooms in; Ctrl with
                // either minus key zooms out. Both reuse the button handlers and their size
                // limits.
                if ((e.Control && (e.KeyCode == Keys.Add)) || (e.Control && (e.KeyCode == Keys.Oemplus)))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && (e.KeyCode == Keys.Subtract)) || (e.Control && (e.KeyCode == Keys.OemMinus)))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIntradayBlockDeals", "CFrmIntradayBlockDeals_KeyDown()", ex.Message, (short)1);
            }
        }

        #region Panel header Click Events

        //Close Button Click Event for Close Form and Save Last Status Area
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Close raises the form's FormClosing event; nothing else happens here.
            this.Close();
        }
        //Minimize Button Click Event
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimizing sets m_bMinimize and always clears m_bMaximize, so the next Restore sees
            // a minimized window that is not maximized.
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        //Maximize Button Click Event
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // m_bMaximize is set to false just before it is tested, so the first branch is the one
            // taken. It clears the minimized flag, sets m_bMaximize to true and calls Maximise.
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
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
        //Restore Button Click Event
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The first Restore after a workspace load returns the form to its default size and
            // location and clears m_bCheckWorkSpaceLoad.
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // Otherwise the flags decide. After a Minimize (m_bMinimize true, m_bMaximize
                // false), Restore maximizes the form. When the form is maximized, Restore goes
                // back to m_objRestoreSize and m_objLocation and clears m_bMaximize. With neither
                // flag set, it does nothing.
                if (m_bMaximize == false)
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                    }
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        //Copy Object Button Click Event
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises the copy event with this form as the object; the cut item below does the
                // same through fireEventCutObject.
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIntradayBlockDeals", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)1);
            }
        }
        //Cut Object Button Click Event
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIntradayBlockDeals", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (short)1);
            }
        }
        //clear button click EVENT TO CLEAR THE DATAGRIDVIEW
        private void m_BtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the caption and Tag to the bare title, then empties the first table of
                // m_objDataSet and the collected keys.
                this.Tag = "Equity - Bulk Deals - " + "";
                this.Text = "Equity - Bulk Deals - " + "";
                m_objDataSet.Tables[0].Rows.Clear();
                m_objKeyArrayList.Clear();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIntradayBlockDeals", "m_BtnClear_Click()", ex.Message, (short)1);
            }
        }
        //To link and unlink
        #region Link and Unlink
        //Header LinkUnlink Button Click Event
        private void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            // The menu item and the header button share one toggle; the handler ignores its
            // arguments.
            m_ButtonLinkUnlink_Click(null, null);
        }
        //Header LinkUnlink Button Click Event
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            // Each click flips IsLinkIntradayBlockDeals and raises the matching link or unlink
            // event. The button image and tooltip then show the opposite action, the one the next
            // click will perform.
            if (this.IsLinkIntradayBlockDeals == false)
            {
                this.IsLinkIntradayBlockDeals = true;
                AttachLinkEvent(this);
                m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Unlink;
                
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
            }
            else if (this.IsLinkIntradayBlockDeals == true)
            {
                this.IsLinkIntradayBlockDeals = false;
                AttachUnLinkEvent(this);
                m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
                
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
            }
        }
        #endregion
        #region Datagridview Events
        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                //Calls from Link Form Event
                if (this.IsLinkIntradayBlockDeals)
                {
                    
                    // Double-clicks are passed on only while the form is linked; an unlinked form
                    // ignores them.
                    m_DgvControl_DoubleClick(sender, e);
                    
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIntradayBlockDeals", "m_dgvGridView_DoubleClick()", ex.Message, (short)1);
            }
        }
        #endregion

        #endregion

        #endregion
    };
}
