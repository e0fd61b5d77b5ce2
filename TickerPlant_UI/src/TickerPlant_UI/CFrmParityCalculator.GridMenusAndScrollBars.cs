/*
 * Handles the parity calculator window's appearance and menu behaviour: visual settings, font
 * zoom, tick colours, scroll bars, the editable heading, printing, saving default parity
 * constants, and turning rows into key strings and back. m_objVisualSettings_SetNewVisualSettings
 * copies colours and fonts onto the grid and heading, then calls GridColorChange so that cells
 * already showing up or down tick colours take the new ones. The zoom buttons and column events
 * keep m_objVisualSettingWorkSpace and m_objColumnInfo in step with what the user changes, so
 * later saves see the current layout. GetKeyCollection and ProcessKeys convert rows to '#'-joined
 * strings and back into requests. Methods wrapped in try/catch log failures through CErrorLog and
 * return normally instead of rethrowing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using MenuItem = System.Windows.Forms.ToolStripMenuItem;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class CFrmParityCalculator : frmUIBase, IGeneralUIWindow 
    {
        /// <summary>
        /// Method to Set New Visual Settings
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Even rows use the normal row colours and odd rows use the alternating ones, and both
            // share the same fore colour.
            this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;

            // These fields are stored before GridColorChange runs below, because it reads
            // m_UpTickColor, m_DownTickColor and m_RowForeColor to recolour the existing cells.
            m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
            m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
            m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
            m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
            m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
            this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            // The same font name, size and style go to cells, column headers and row headers, so
            // all three match after a settings change, while the zoom buttons later change only
            // cells and column headers.
            this.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName,
                                                   f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName,
                                                              f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            this.m_dgvGridView.RowHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName,
                                                               f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            // This call must follow the tick colour assignments above, or existing coloured cells
            // would be repainted with the previous colours.
            GridColorChange();

            this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            this.m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName,
                               f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

            // This is set after the heading font changes so that the panel grows or shrinks to the
            // text box's new height.
            this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;

            // The zoom buttons and the heading's LostFocus handler read this kept settings object
            // later, so they see these values only after this assignment.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            // Close is called on m_objVisualSettings once its values are applied, and the settings
            // are written to XML only when f_bSave is true.
            m_objVisualSettings.Close();
            if (f_bSave)
            {
                // The stored settings are keyed by this form's Name.
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }

        /// <summary>
        /// Method for PrintPreview
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            this.Refresh();

            // Tag must be set, because ToString on a null Tag throws here and this handler has no
            // try/catch. The same Tag string is passed as both string arguments.
            string workSpaceName = this.Tag.ToString();

            SetPrinterParameters(m_dgvGridView,this.Tag.ToString(), workSpaceName);
            PrintPreview();
        }

        /// <summary>
        /// Method for Print
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // Uses the same parameters as the preview path but prints directly, without the
            // Refresh call first.
            string workSpaceName = this.Tag.ToString();

            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(),workSpaceName);
            Print();
        }

        #region Method for GridColorChange - private void GridColorChange()
        /// <summary>
        /// This Method is used to Color Change 
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                // The row count is read once before the loop, so the loop assumes that no rows are
                // added or removed while it runs.
                int nRowCount = m_dgvGridView.Rows.Count;

                // Columns.Contains guards each of the three blocks, so a grid without one of these
                // columns skips that block instead of throwing on the Cells lookup.
                for (int rowCount = 0; rowCount < nRowCount; rowCount++)
                {
                    // base contract
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BASE_CONTRACT_VALUE))
                    {
                        // Each of the three columns follows the same rule. A cell whose fore
                        // colour equals m_UpTickOldColor becomes m_UpTickColor, one equal to
                        // m_DownTickOldColor becomes m_DownTickColor, and any other cell is reset
                        // to m_RowForeColor. For example, a cell drawn in the old up colour keeps
                        // its up-tick marking under the new scheme, while a cell in the plain row
                        // colour simply takes the new row fore colour.
                        if (m_UpTickOldColor == m_dgvGridView.Rows[rowCount].
                                                         Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[rowCount].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Style.ForeColor =
                                                                                                             m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[rowCount].
                                                         Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[rowCount].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Style.ForeColor =
                                                                                                            m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[rowCount].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Style.ForeColor =
                                                                                                              m_RowForeColor;
                        }
                    }

                    // future contract
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[rowCount].
                                                      Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[rowCount].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Style.ForeColor =
                                                                                                             m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[rowCount].
                                                       Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[rowCount].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Style.ForeColor =
                                                                                                             m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[rowCount].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Style.ForeColor =
                                                                                                               m_RowForeColor;
                        }
                    }

                    // parity / disparity
                    if (m_dgvGridView.Columns.Contains("Parity/DisParity"))
                    {
                        // This column is found by the literal name "Parity/DisParity", which must
                        // match the name the grid column was created with.
                        if (m_UpTickOldColor == m_dgvGridView.Rows[rowCount].Cells["Parity/DisParity"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[rowCount].Cells["Parity/DisParity"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[rowCount].
                                                                        Cells["Parity/DisParity"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[rowCount].Cells["Parity/DisParity"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[rowCount].Cells["Parity/DisParity"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }

            catch (Exception err)
            {
                // On a failure the error is logged, and rows not yet reached keep the colours they
                // had before this call.
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", err.Message, Convert.ToInt16(CErrorLog.MessageTypeShortCode.Error));
            }
        }
        #endregion

        /// <summary>
        /// This method is invoked whenever there is a change in display
        /// index of columns in dgvGridView.
        /// It is used for Saving ColumnProfile Information
        /// </summary>        
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // A fresh profile is filled and only then assigned, so if FillColumnProfile
                // throws, m_objColumnInfo keeps the last complete profile.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();

                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                
                m_objColumnInfo = objColumnInfo;
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", err.Message, Convert.ToInt16(CErrorLog.MessageTypeShortCode.Error));
            }
        }

        /// <summary>
        /// This method is invoked whenever there is a change in width
        /// of columns in dgvGridView.
        /// It is used for Saving ColumnProfile Information
        /// </summary>        
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {                        
            // The width goes into the entry at the column's display position rather than its
            // column index, so m_objColumnInfo must already hold an entry for that position. There
            // is no try/catch here, so a missing entry throws out of the event.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        #region Zoom In Zoom Out methods

        /// <summary>
        /// This method is used to zoom in the font size of the grid.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();

                // The current size is read from the cell style font, not from a stored value, and
                // Convert.ToInt32 rounds it, so a 9.75 pt font counts as 10.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                // The size grows in steps of two, and only from 20 or below, so the largest size
                // reachable is 22. From 20 one click gives 22, and at 21 or 22 further clicks do
                // nothing.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += Convert.ToInt32(CConstants.INT_TWO);

                    // Name and style come from m_dgvGridView.Font rather than from the cell style
                    // font, only the size changes here, and the row headers keep their previous
                    // font.
                    this.m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);   

                    // Recording the size in the kept settings lets a later save store the zoomed
                    // size. When no settings are kept yet, only the grid changes.
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }

            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", err.Message, Convert.ToInt16(CErrorLog.MessageTypeShortCode.Error));
            }
        }

        /// <summary>
        /// This method is used to zoom out the font size of the grid.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();

                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                // The size shrinks in steps of two, and only from 10 upward, so the smallest size
                // reachable is 8. From 10 one click gives 8, and at 8 or 9 further clicks do
                // nothing.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= Convert.ToInt32(CConstants.INT_TWO);

                   
                    this.m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    
                    // Same bookkeeping as zoom in, so the stored font size stays equal to the size
                    // shown.
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }

            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", err.Message, Convert.ToInt16(CErrorLog.MessageTypeShortCode.Error));
            }
        }
      
        #endregion

        #region  ContextMenuStrip Events
        /// <summary>
        /// To enable/disable the Excel export based on the availability of rows
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Delete is enabled only when m_nRowNumber holds a value other than -1.
                if (m_nRowNumber == -1)
                {
                    m_ToolStripMenuItemDelete.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemDelete.Enabled = true; 
                }

                // Export is enabled only when all three checks pass, in this order: the privilege
                // check returns nonzero, the grid has at least one row, and
                // CUIFunctions.ExportToExcel is true. Failing any one of them disables the item.
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }

                // The window size is recorded each time the menu opens, so m_objSavedWindowSize
                // holds the size from just before any menu command runs.
                m_objSavedWindowSize = this.Size;
               
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", err.Message,
                                 Convert.ToInt16(CErrorLog.MessageTypeShortCode.Error));
            }
        }
        #endregion

        #region SendToBack/BringToFront Methods
        /// <summary>
        /// A mouse release on the header panel or on the grid raises this form above sibling
        /// windows.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
        #endregion

        #region ScrollBar Methods
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // The grid gets the setting first, and then the menu check marks and this form's
                // ScrollBars property are updated to the same value.
                m_dgvGridView.ScrollBars = f_objScrollBar;

                // Every drop-down item is unchecked first, so that after the switch only the item
                // matching the choice is checked. Each item is cast to ToolStripMenuItem, so a
                // different kind of item in the list would throw and be logged.
                foreach (ToolStripMenuItem objMenu in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objMenu.Checked = false;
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
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", err.Message,
                Convert.ToInt16(CErrorLog.MessageTypeShortCode.Error));
            }
        }

        #region ScrollBar Click Methods
        /// <summary>
        /// Clicking the parent menu does nothing, because the choice is made by the four child
        /// items below.
        /// </summary>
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

        #endregion
        #endregion

        #region m_TxtBoxLabel Events
        /// <summary>
        /// This restores the heading's configured colours when editing ends.
        /// m_objVisualSettingWorkSpace must be non-null by then, because this handler does no null
        /// check.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the placeholder text selects all of it so that typing replaces it. The text
            // is trimmed before this comparison.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }

            // Menu system colours mark the heading as being edited until LostFocus restores the
            // configured colours.
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps m_strLabel in step with every edit, including the clearing done in KeyDown.
            m_strLabel = m_TxtBoxLabel.Text;    
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Return ends editing by moving focus to the grid panel, which takes focus away from
            // the heading. Any other key first clears the placeholder, so typing starts from an
            // empty box. Unlike MouseDown, this comparison does not trim the text.
            if (e.KeyData == Keys.Return)
            {
                m_PanelGridView.Focus();
                return;
            }
            else
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.Text = "";
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // The panel's visibility and m_bIsLabelVisible are always set together, so the flag
            // mirrors whether the heading is shown.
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
        #endregion
        #region Close Form Methods

        public void CFrmParityCalculator_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Each non-empty key list is sent in a delete broadcast request with
                // CConstants.INT_ONE as the second argument, and an empty list sends nothing. The
                // row keys go first and the currency keys second.
                if (m_arrKeys.Count != 0)
                {
                    SendEventDelBCastRequestEvnt(m_arrKeys, CConstants.INT_ONE);
                }

                if (m_arrCurrencyKeys.Count != 0)
                {
                    SendEventDelBCastRequestEvnt(m_arrCurrencyKeys, CConstants.INT_ONE);
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmParityCalculator_FormClosing()", err.Message, Convert.ToInt16(CErrorLog.MessageTypeShortCode.Error));
            }
        }
        #endregion


        #region Set As Default button Method

        /// <summary>
        /// To Set As Default
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnSetAsDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // The saved value is a gold part and a silver part joined by CConstants.PIPE. Each
                // part is either a fixed marker, GoldDefault or SilverDefault, or the stored key
                // for that metal.
                string strFinalSilverSettedValue = "";
                string strFinalGoldSettedValue = "";
                string strFinalValue = "";

                // If the editable fields fail CheckforAllEditableFields, nothing is saved or sent.
                if (CConstants.INT_MINUS_ONE == CheckforAllEditableFields())
                    return;

                // Currently For Gold and Silver
                if (m_TPComboBoxSymbol.Text == "GOLD")
                {
                    // With GOLD selected, the gold part comes from the current constants and
                    // labels, and the silver part comes from the last stored silver key.
                    m_strGoldSetAsDefaultKey = m_strGoldConstants;
                    // The stored silver key is split into hyphen-separated fields. It becomes
                    // SilverDefault only when the fields parse to 0.1, 1545, 0.1 and 6, there are
                    // more than three fields, and the fifth field is P; otherwise the stored key
                    // is kept. The comparisons are exact on the parsed doubles, so "0.10" matches
                    // 0.1 but "0.11" does not. A non-numeric field throws, which is logged, and
                    // then nothing is saved.
                    if (0.1.Equals(Convert.ToDouble(m_strSilverSetAsDefaultKey.Split(CConstants.STR_HIPHEN[0])[0])))
                    {
                        if (1545.0.Equals(Convert.ToDouble(m_strSilverSetAsDefaultKey.Split(CConstants.STR_HIPHEN[0])[1])))
                        {
                            if (0.1.Equals(Convert.ToDouble(m_strSilverSetAsDefaultKey.Split('-')[2])))
                            {
                                if (m_strSilverSetAsDefaultKey.Split('-').Length > CConstants.INT_THREE)
                                {
                                    if (6.0.Equals(Convert.ToDouble(m_strSilverSetAsDefaultKey.Split('-')[3])))
                                    {
                                        if (m_strSilverSetAsDefaultKey.Split('-')[4] == "P")
                                        {
                                            strFinalSilverSettedValue = "SilverDefault";
                                        }
                                        else
                                            strFinalSilverSettedValue = m_strSilverSetAsDefaultKey;
                                    }
                                    else
                                        strFinalSilverSettedValue = m_strSilverSetAsDefaultKey;
                                }
                                else
                                    strFinalSilverSettedValue = m_strSilverSetAsDefaultKey;
                            }
                            else
                                strFinalSilverSettedValue = m_strSilverSetAsDefaultKey;
                        }
                        else
                            strFinalSilverSettedValue = m_strSilverSetAsDefaultKey;
                    }
                    else
                        strFinalSilverSettedValue = m_strSilverSetAsDefaultKey;

                    
                    // The gold part is judged from the shown label values. CIF 1, custom duty
                    // 30900, bank cost 0.1, fineness 995 and custom duty percent 2, with the
                    // percent option checked, give GoldDefault. Any other combination keeps
                    // m_strGoldSetAsDefaultKey.
                    if (1.0.Equals(Convert.ToDouble(m_LabelCIFValue.Text)))
                    {
                        if (30900.0.Equals(Convert.ToDouble(m_LabelCustomDutyValue.Text)))
                        {
                            if (0.1.Equals(Convert.ToDouble(m_LabelBankCostValue.Text)))
                            {
                                if (995.Equals(Convert.ToInt32(m_LabelFinenessValue.Text)))
                                {
                                    if (2.0.Equals(Convert.ToDouble(m_LabelCustomDutyPercentValue.Text)) && m_rdobtnCustomDutyPercent.Checked)
                                    {
                                        strFinalGoldSettedValue = "GoldDefault";
                                    }
                                    else
                                        strFinalGoldSettedValue = m_strGoldSetAsDefaultKey;
                                }
                                else
                                    strFinalGoldSettedValue = m_strGoldSetAsDefaultKey;
                            }
                            else
                                strFinalGoldSettedValue = m_strGoldSetAsDefaultKey;
                        }
                        else
                            strFinalGoldSettedValue = m_strGoldSetAsDefaultKey;
                    }
                    else
                        strFinalGoldSettedValue = m_strGoldSetAsDefaultKey;

                    strFinalValue = strFinalGoldSettedValue + CConstants.PIPE + strFinalSilverSettedValue;
                }
                else if (m_TPComboBoxSymbol.Text == "SILVER")
                {
                    // With SILVER selected the roles swap: the silver part comes from the current
                    // constants and labels, and the gold part from the last stored gold key.
                    m_strSilverSetAsDefaultKey = m_strSilverConstants;
                    // The stored gold key becomes GoldDefault only when its fields parse to 1,
                    // 30900, 0.1 and 995, it has more than four fields, its fifth field is 2 and
                    // its sixth field is P.
                    if (1.0.Equals(Convert.ToDouble(m_strGoldSetAsDefaultKey.Split(CConstants.STR_HIPHEN[0])[0])))
                    {
                        if (30900.0.Equals(Convert.ToDouble(m_strGoldSetAsDefaultKey.Split(CConstants.STR_HIPHEN[0])[1])))
                        {
                            if (0.1.Equals(Convert.ToDouble(m_strGoldSetAsDefaultKey.Split(CConstants.STR_HIPHEN[0])[2])))
                            {
                                if (995.Equals(Convert.ToInt32(m_strGoldSetAsDefaultKey.Split('-')[3])))
                                {
                                    if (m_strGoldSetAsDefaultKey.Split('-').Length > CConstants.INT_FOUR)
                                    {
                                        if (2.0.Equals(Convert.ToDouble(m_strGoldSetAsDefaultKey.Split('-')[4])))
                                        {
                                            if (m_strGoldSetAsDefaultKey.Split('-')[5] == "P")
                                            {
                                                strFinalGoldSettedValue = "GoldDefault";
                                            }
                                            else
                                                strFinalGoldSettedValue = m_strGoldSetAsDefaultKey;
                                        }
                                        else
                                            strFinalGoldSettedValue = m_strGoldSetAsDefaultKey;
                                    }
                                    else
                                        strFinalGoldSettedValue = m_strGoldSetAsDefaultKey;
                                }
                                else
                                    strFinalGoldSettedValue = m_strGoldSetAsDefaultKey;
                            }
                            else
                                strFinalGoldSettedValue = m_strGoldSetAsDefaultKey;
                        }
                        else
                            strFinalGoldSettedValue = m_strGoldSetAsDefaultKey;
                    }
                    else
                        strFinalGoldSettedValue = m_strGoldSetAsDefaultKey;

                    // The silver labels must show CIF 0.1, custom duty 1545, bank cost 0.1 and
                    // custom duty percent 6, with the percent option checked, to give
                    // SilverDefault. Unlike the gold check, fineness is not tested here.
                    if (0.1.Equals(Convert.ToDouble(m_LabelCIFValue.Text)))
                    {
                        if (1545.0.Equals(Convert.ToDouble(m_LabelCustomDutyValue.Text)))
                        {
                            if (0.1.Equals(Convert.ToDouble(m_LabelBankCostValue.Text)))
                            {
                                if (6.0.Equals(Convert.ToDouble(m_LabelCustomDutyPercentValue.Text)) && m_rdobtnCustomDutyPercent.Checked)
                                {
                                    strFinalSilverSettedValue = "SilverDefault";
                                }
                                else
                                    strFinalSilverSettedValue = m_strSilverSetAsDefaultKey;
                            }
                            else
                                strFinalSilverSettedValue = m_strSilverSetAsDefaultKey;
                        }
                        else
                            strFinalSilverSettedValue = m_strSilverSetAsDefaultKey;
                    }
                    else
                        strFinalSilverSettedValue = m_strSilverSetAsDefaultKey;

                    strFinalValue = strFinalGoldSettedValue + CConstants.PIPE + strFinalSilverSettedValue;
                }

                // The value is saved under this form's Name, and when the grid has rows a request
                // is then sent again for them.
                WriteXmlParityConstants(this.Name, strFinalValue);

                if (m_dgvGridView.Rows.Count > Convert.ToInt32(CConstants.INT_ZERO))
                {
                    // The flag is cleared first so that it is false when SendRequestOnApplyOrEnter
                    // runs.
                    m_bIsNewRowAddition = false;
                    SendRequestOnApplyOrEnter();
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnSetAsDefault_Click()", err.Message, Convert.ToInt16(CErrorLog.MessageTypeShortCode.Error));
            }
        }
        #endregion

        /// <summary>
        /// To Get Key Collection
        /// </summary>
        /// <param name="f_objArrayListKeys"></param>
        public void GetKeyCollection(ref ArrayList f_objArrayListKeys)
        {
            // collects the list of available rows at the time of workspace close
            // and send it back to the function

            try
            {
                // Each row of m_objDataTable yields one string of four fields,
                // base#future#currency#spot, appended to the caller's list. The list is not
                // cleared first, so calling this twice adds every row twice.
                string strBaseKey = "";
                string strFuturesKey = "";
                string strTerminalCurrencyKey = "";
                string strSpotPrice = "";

                // An empty table adds nothing to the list.
                if (m_objDataTable.Rows.Count != Convert.ToInt32(CConstants.INT_ZERO))
                {
                    for (int rowCount = 0; rowCount < m_objDataTable.Rows.Count; rowCount++)
                    {                        
                        // base key
                        if (m_objDataTable.Rows[rowCount]["BaseContractKey"] != null)
                        {
                            strBaseKey = m_objDataTable.Rows[rowCount]["BaseContractKey"].ToString();
                        }

                        // future key
                        if (m_objDataTable.Rows[rowCount]["FutureContractKey"] != null)
                        {
                            strFuturesKey = m_objDataTable.Rows[rowCount]["FutureContractKey"].ToString();
                        }

                        // terminal currency key
                        if (m_objDataTable.Rows[rowCount][TERMINAL_COLUMN_BASE_CURRENCY_KEY] != null)
                        {
                            strTerminalCurrencyKey = m_objDataTable.Rows[rowCount][TERMINAL_COLUMN_BASE_CURRENCY_KEY].ToString();
                        }

                        //spot price value
                        if (m_objDataTable.Rows[rowCount]["BaseCurrencyValue"] != null)
                        {
                            strSpotPrice = Convert.ToString(m_objDataTable.Rows[rowCount]["BaseCurrencyValue"]);
                        }

                        // No field may contain '#', because splitting on '#' in ProcessKeys would
                        // then shift every later field.
                        f_objArrayListKeys.Add(strBaseKey + '#' + strFuturesKey + '#' + strTerminalCurrencyKey + '#' + strSpotPrice);
                    }
                }
            }
            catch (Exception err)
            {
                // When an error occurs, the entries added before the failing row stay in the list.
                CErrorLog.WriteLog(m_strFormName, "GetKeyCollection()", err.Message,
                    Convert.ToInt16(CErrorLog.MessageTypeShortCode.Error));
            }
        }

        /// <summary>
        /// To Process Keys
        /// </summary>
        /// <param name="f_objArrayListKeys"></param>
        public void ProcessKeys(ArrayList f_objArrayListKeys)
        {
            try
            {
                // Each entry must hold at least seven '#'-separated fields, which are passed in
                // order to AddAndSendRequest. An entry with fewer fields throws, which is logged,
                // and the remaining entries are not processed.
                foreach (string strKeys in f_objArrayListKeys)
                {
                    string[] key = strKeys.Split('#');
                    AddAndSendRequest(key[0], key[1], key[2], key[3],key[4],key[5],key[6]);
                }

                // The filter criteria take Value and Currency only after every entry has been
                // processed, so an exception above leaves them unchanged.
                m_stFilterCriteria.m_strValue = Value;
                m_stFilterCriteria.m_strCurrency = Currency;
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessKeys()", err.Message, Convert.ToInt16(CErrorLog.MessageTypeShortCode.Error));
            }
        }
    }
}
