/*
 * Applies appearance settings, font zoom, context-menu state and window-layout toggles for an
 * event-tracker grid form. The visual-settings handler copies colours, fonts and border style onto
 * the grid and label, caches row and tick colours in fields, keeps the settings object in
 * m_objVisualSettingWorkSpace and can persist it. The zoom buttons change the grid font in steps
 * of two and write the new size back into that cached settings object. The context-menu opening
 * handler records the form size in f_base, which the title toggle later restores. Floating
 * detaches the form from its MDI parent and remembers its location in r_f for when floating is
 * turned off.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
//Currency
using TickerPlant_NSECOM;
using TickerPlant_SMX;
using TickerPlant_USE;
using TickerPlant_BSECOM;

//Energy Feed
using TickerPlant_NYMEX;
using TickerPlant_NCX;
using TickerPlant_ICE;
using TickerPlant_BFX;
using TickerPlant_LIFFE;

//Ecomonic Indicator
using TickerPlant_ECOIND;

namespace TickerPlant_UI
{
    public partial class CFrmEventTrackerFAO : frmUIBase
    {
        #region m_objVisualSettings_SetNewVisualSettings()
        /// <summary>
        /// Applies the settings to the grid and label, closes the settings dialog, and saves the
        /// settings under this form's Name only when f_bSave is true. An exception is logged and
        /// skips every later step, so a failure part way leaves the grid partly restyled and the
        /// dialog open.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // Copied into fields so other code in the form can reuse these colours without
                // holding the settings object.
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

                // The empty area below the last row takes the even-row colour, so it matches the
                // rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // The new label font can change the text box height, so the panel is resized after
                // the font is set.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                
                GridColorChange();

                // Stored before the dialog closes; the zoom handlers later write their font size
                // into this object.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();

                if(f_bSave)
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
            catch (Exception f_ex)
            {
                CErrorLog.WriteLog(m_strFormName,"m_objVisualSettings_SetNewVisualSettings()",f_ex.Message,(short)EnumErrors.EnumUIErrors);
            }
        }
        #endregion
        
        #region Zoom In / Zoom Out Events
        /// <summary>
        /// Grows the grid font by 2 points. The current size is read from the default cell style
        /// and rounded to a whole number by Convert.ToInt32, so 9.75 becomes 10 and the new size is
        /// 12.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                // The cap allows one last step from 20 to 22; at 21 the size still grows to 23,
                // and from 22 on nothing changes.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont +2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    // Only updated when settings have been applied, so a later save carries the
                    // zoomed size.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception f_Ex)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_btnZoomIn_Click()", f_Ex.Message);
            }
        }

        /// <summary>
        /// Shrinks the grid font by 2 points; sizes of 10 or more drop, so 10 becomes 8 and 9 stays
        /// 9.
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
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception f_Ex)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_btnZoomOut_Click()", f_Ex.Message);
            }
        }

        #endregion

        #region m_ContextMenuStrip_Opening()
        /// <summary>
        /// Sets menu item states each time the menu opens. Export and chart need at least one row
        /// and more than four columns, and export also needs CUIFunctions.ExportToExcel.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The manage-object item is hidden on this form whatever the grid holds.
                this.m_ToolStripMenuItemManageObject.Visible = false;
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 4)
                {
                    this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    this.m_ToolStripMenuItemChart.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel)
                       m_ToolStripMenuItemExportExcel.Enabled = true;
                    else
                       m_ToolStripMenuItemExportExcel.Enabled = false;
                    this.m_ToolStripMenuItemChart.Enabled = true;

                }
                // The link item shows the action that would reverse the current link state.
                if (IsLinkEventTrackerFAO == true)
                {
                    this.m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
                }
                else if (IsLinkEventTrackerFAO == false)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Link";
                }
                // Records the form size at this moment so the title toggle can put it back after
                // changing the control box and caption.
                f_base = this.Size;

            }
            catch (Exception f_Ex)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ContextMenuStrip_Opening()", f_Ex.Message);
            }
        }
        #endregion

        #region m_dgvGridView_ColumnWidthChanged()
        /// <summary>
        /// Stores the new width by the column's display position, not its Index, so m_objColumnAttr
        /// must follow display order; an index out of range is logged.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                this.m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception f_Ex)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_dgvGridView_ColumnWidthChanged()", f_Ex.Message);
            }
        }

        #endregion

        #region m_ToolStripMenuItemFloat_CheckedChanged()
        /// <summary>
        /// Checking the item floats the form and unchecking returns it; the location is kept in r_f
        /// so the form goes back to where it was.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemFloat.Checked)
                {
                    // The location is read before MdiParent is cleared, while it is still relative
                    // to the parent.
                    r_f = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);                    
                }
                else
                { 
                    this.Location = r_f;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception f_Ex)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemFloat_CheckedChanged()", f_Ex.Message);
            }
        }
        #endregion

        #region m_ToolStripMenuItemTitle_CheckedChanged()
        /// <summary>
        /// Shows or hides the caption and control box, keeping m_bIsTitileVisible in step.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    // The caption text comes from Tag; a null Tag throws and is logged.
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;

                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Restores the size recorded when the context menu opened.
                this.Size = f_base;
            }
            catch (Exception f_Ex)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemTitle_CheckedChanged()", f_Ex.Message);
            }
        }
        #endregion

        #region m_ToolStripMenuItemHeader_CheckedChanged()
        /// <summary>
        /// Shows or hides the header panel and keeps m_bIsHeaderVisible in step.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception f_Ex)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemHeader_CheckedChanged()", f_Ex.Message);
            }
        }
        #endregion

        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces every cell whose value converts to decimal zero with DBNull so it shows blank.
        /// Convert.ToDecimal turns a null value into 0, so null cells are blanked too.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
            {
                for (int j = 0; j < m_dgvGridView.Columns.Count; j++)
                {
                    // The try sits inside the inner loop so a cell that cannot convert, such as
                    // text or DBNull, is skipped while the scan goes on.
                    try
                    {
                        if (Convert.ToDecimal(m_dgvGridView.Rows[i].Cells[j].Value) == 0)
                        {
                            m_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                        }
                    }

                    catch (Exception) { }

                }
            }
        }
    }
}
