/*
 * Keeps the forward rate calculator form's grids and header area in step with user actions and
 * settings: it recolors rate cells after tick colors change, drives the editable heading label,
 * zooms the three grids, tracks splitter moves and rebuilds the main grid's columns from a column
 * profile. The Ctrl+plus and Ctrl+minus shortcuts go through the form's KeyDown handler to the
 * zoom button handlers, which write the new size back to the visual settings workspace. The label
 * handlers share m_strLabel, m_bIsLabelVisible and the workspace label colors. SplitterMoving and
 * SplitterMoved work as a pair on the calculation split container. Most handlers catch exceptions
 * and log the message with level 3 rather than let them reach the UI.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using System.ComponentModel;

namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Remaps the foreground color of every rate cell from the previous tick palette to the
        /// current one. A cell showing the old up-tick color gets m_UpTickColor, one showing the
        /// old down-tick color gets m_DownTickColor, and anything else gets m_DefaultColor. So it
        /// must run while m_UpTickOldColor and m_DownTickOldColor still hold the colors the cells
        /// were painted with. Matching uses Color equality, which also compares whether a color is
        /// named, so Color.Red and Color.FromArgb(255, 0, 0) do not match and such a cell falls
        /// through to the default color.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                // Each column is tested by name before it is indexed, because the rebuilt profile
                // may leave out any of these columns. Indexing a missing name would throw, and the
                // catch below would end recoloring for every remaining row.
                for (int nCount = 0; nCount < m_dgvGridView.Rows.Count; nCount++)
                {
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NBID_RATE) == true)
                    {
                        // Example: if the old up color was Green and the new up color is Blue, a
                        // bid cell painted Green becomes Blue. A cell that was never ticked also
                        // becomes m_DefaultColor. If both old colors are the same, the up branch
                        // wins.
                        if (m_UpTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                        }

                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NASK_RATE) == true)
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_MID) == true)
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_MID].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_MID].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BID_PERCENT) == true)
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DefaultColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_ASK_PERCENT) == true)
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DefaultColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_FORWARD_BID) == true)
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_FORWARD_ASK) == true)
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                // Any exception stops the loop, so rows after the failing one keep their old
                // colors.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "GridColorChange()", objEx.Message, 3);
            }
        }

        
        /// <summary>
        /// Shows or hides the heading panel from the menu item's check state and keeps
        /// m_bIsLabelVisible equal to the panel's visibility.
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
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_ToolStripMenuItemLabel_CheckedChanged()", Ex.Message, 3);
            }
        }
        /// <summary>
        /// Clicking the heading while it still shows the placeholder selects all of it, so the
        /// first keystroke replaces it. The placeholder test trims the text and is case-sensitive.
        /// The box switches to menu colors while it is edited, and LostFocus puts the workspace
        /// label colors back.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_TxtBoxLabel_MouseDown()", Ex.Message, 3);
            }
        }
        /// <summary>
        /// Enter returns at once, before the placeholder check, so it never clears the text. Moving
        /// focus to the body panel makes the text box lose focus, which restores its label colors.
        /// KeyData equals Keys.Return only when no modifier is held, so Shift+Enter falls through
        /// like any other key.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                    return;
                }
                // Unlike the mouse handler, this compares without trimming. It clears the text
                // only when the box holds exactly the placeholder, just before the pressed key is
                // processed.
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_TxtBoxLabel_KeyDown()", Ex.Message, 3);
            }
        }
        /// <summary>
        /// Mirrors every edit into m_strLabel, including the clear done in KeyDown, which sets
        /// m_strLabel to an empty string.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Restores the heading's colors from the workspace label settings after editing colors
        /// were applied on mouse down.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        private void m_dgvGridView_CellPainting_1(object sender, DataGridViewCellPaintingEventArgs e)
        {

        }

        /// <summary>
        /// Escape closes the form. The zoom checks that follow are separate ifs, but Escape never
        /// matches them. Both the numeric keypad keys (Add, Subtract) and the main keyboard keys
        /// (Oemplus, OemMinus) count, and only with Ctrl held. The KeyEventArgs is passed on as the
        /// EventArgs of the click handlers.
        /// </summary>
        private void CFrmFWDRateCalculator_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmFWDRateCalculator", "CFrmFWDRateCalculator_KeyDown()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// The current size is read from the main grid's default cell style and rounded to an int,
        /// then raised by 2 only while it is at most 20. Example: 9 gives 11, 20 gives 22, and at
        /// 21 or 22 nothing changes, so the largest size reached is 22. All three grids get the
        /// same size, with the main grid's font name and style.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridViewCalculator.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridViewForwards.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // The new size is saved to the workspace only when a workspace object exists;
                    // the grids are zoomed either way.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_btnZoomIn_Click()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// Mirror of zoom in: the size drops by 2 only while it is at least 10. Example: 10 gives
        /// 8, 11 gives 9, and at 9 or below nothing changes, so the smallest size reached is 8 from
        /// an even start or 9 from an odd one.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridViewCalculator.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridViewForwards.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_btnZoomOut_Click()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// Ends the drag started in SplitterMoving by setting FixedPanel back to None, so both
        /// calculation panels share later resizes again. The new position is stored in the filter
        /// criteria only when CheckWorkSpaceLoad is false, so splitter moves made while a workspace
        /// is loading do not overwrite the saved distance. The value stored is e.SplitY, the
        /// splitter's Y position.
        /// </summary>
        private void m_SplitContainerMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                m_splitContainerCalculation.FixedPanel = FixedPanel.None;
                if (CheckWorkSpaceLoad == false)
                {
                    m_stFilterCriteria.m_nSplitterMainSplitterDistance = e.SplitY;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_SplitContainerMain_SplitterMoved()", Ex.Message, 3);
            }
        }
        /// <summary>
        /// While the main splitter is dragged, Panel2 of the calculation container keeps its size,
        /// and only Panel1 absorbs the change.
        /// </summary>
        private void m_SplitContainerMain_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            m_splitContainerCalculation.FixedPanel = FixedPanel.Panel2;
        }
      
        /// <summary>
        /// Drops all existing columns and rebuilds the main grid from the first
        /// m_nNoOfSelectedColumns entries of the profile's column attributes. Column names and
        /// header texts come from ASCII-decoded byte arrays. Clearing columns also discards any
        /// per-cell colors, so GridColorChange has nothing to remap until new values are painted.
        /// If the count is larger than the attribute array, the exception is logged and the grid
        /// keeps the columns added before the failure.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                {
                    m_dgvGridView.Columns.Clear();
                    // With auto-generation off, binding a data source adds no extra columns. Each
                    // column is tied to the data field with its own name through DataPropertyName.
                    m_dgvGridView.AutoGenerateColumns = false;
                    for (int nCount = 0; nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCount++)
                    {
                        m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName));
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName);
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment;
                       // Columns.Add creates text box columns, which sort automatically by
                       // default. Sorting is switched off per column only when m_bIsSortingAllowed
                       // is false.
                       if (!m_bIsSortingAllowed)
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                         string     strColumnName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName);
                        // Sets a header tooltip for each known column name. Any name not listed
                        // here gets no tooltip, and the column is still added.
                        switch (strColumnName)
                        {
                            case TERMINAL_COLUMN_SR_NO:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_SR_NO].HeaderCell.ToolTipText = "Serial No.";
                                break;

                            case TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].HeaderCell.ToolTipText = "Description";
                                break;

                            case "Days":
                                m_dgvGridView.Columns["Days"].HeaderCell.ToolTipText = "No. of days";
                                break;

                            case TERMINAL_COLUMN_SLAST_FORWARD_DATE:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_SLAST_FORWARD_DATE].HeaderCell.ToolTipText = "Fixed Forward Dates";
                                break;

                            case TERMINAL_COLUMN_NBID_RATE:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_NBID_RATE].HeaderCell.ToolTipText = "Forward Bid Price";
                                break;

                            case TERMINAL_COLUMN_NASK_RATE:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_NASK_RATE].HeaderCell.ToolTipText = "Forward Ask Price";
                                break;

                            case TERMINAL_COLUMN_BID_PERCENT:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_BID_PERCENT].HeaderCell.ToolTipText = "Bid %";
                                break;

                            case TERMINAL_COLUMN_ASK_PERCENT:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_ASK_PERCENT].HeaderCell.ToolTipText = "Ask %";
                                break;

                            case TERMINAL_COLUMN_FORWARD_BID:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_FORWARD_BID].HeaderCell.ToolTipText = "Forward Outright Bid";
                                break;

                            case TERMINAL_COLUMN_FORWARD_ASK:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_FORWARD_ASK].HeaderCell.ToolTipText = "Forward Outright Ask";
                                break;

                            case TERMINAL_COLUMN_MID:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_MID].HeaderCell.ToolTipText = "Mid Price";
                                break;

                            case TERMINAL_COLUMN_NOPEN:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN].HeaderCell.ToolTipText = "Open";
                                break;

                            case TERMINAL_COLUMN_NHIGH_RATE:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_NHIGH_RATE].HeaderCell.ToolTipText = "High";
                                break;

                            case TERMINAL_COLUMN_NLOW_RATE:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_NLOW_RATE].HeaderCell.ToolTipText = "Low";
                                break;

                            case TERMINAL_COLUMN_NCLOSERATE:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_NCLOSERATE].HeaderCell.ToolTipText = "Close";
                                break;

                            case "Source":
                                m_dgvGridView.Columns["Source"].HeaderCell.ToolTipText = "Source";
                                break;

                            case TERMINAL_COLUMN_TIMESTAMP:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_TIMESTAMP].HeaderCell.ToolTipText = "Last Updated Time";
                                break;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "UpdateColumnProfileInGridView()", Ex.Message, 3);
            }
        }
    }
  }
