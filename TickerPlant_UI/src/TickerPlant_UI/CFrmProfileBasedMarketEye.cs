/*
 * Handles the grid window's user actions: zooming the grid font, setting which context-menu items
 * are enabled, floating the form out of its MDI parent, toggling the title bar and header panel,
 * tracking column widths, and blanking zero cells. The handlers share form fields:
 * m_objVisualSettingWorkSpace and m_objColumnInfo receive font and width changes, and the flags
 * m_bIsFloatWindow, m_bIsTitileVisible and m_bIsHeaderVisible mirror menu state. Opening the
 * context menu saves the current window size, and toggling the title later restores it. Each
 * handler catches its own exceptions and logs them under its method name.
 */
using System;

using System.Collections;

using System.ComponentModel;


using System.Drawing;


using System.IO;


using System.Windows.Forms;

using FennoRel;


using TickerPlant_Common;

using Excel = Microsoft.Office.Interop.Excel;

using System.Runtime.InteropServices.ComTypes;



namespace TickerPlant_UI
{
    public partial class CFrmProfileBasedMarketEye : frmUIBase
    {
        #region Private GUI Callbacks
        void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Convert.ToInt32 rounds the font size to a whole number, so a size of 9.75
                // becomes 10 and then shrinks to 8.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // The font only shrinks while the size is at least 10, so the smallest size this
                // handler produces is 8 or 9: 10 becomes 8, and 9 stays at 9.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name,
                                             (float)(m_nCurrentFont),
                                            m_dgvGridView.Font.Style);
                    // When there is no workspace settings object, the new size is applied to the
                    // grid but is not stored in the settings.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, (Int16)EnumMessageType.MSGTYPE_ERROR);
            }

        }

        void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                int rowIndex;
                // Only the row of the first selected cell decides whether the quote items are
                // enabled. With no selection, or without the index column, those items keep their
                // previous state.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    rowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_IS_INDEX_COLUMN))
                    {
                        // A null cell value converts to false, so such a row is treated as a
                        // non-index row and the quote and time-and-sales items stay enabled.
                        if (Convert.ToBoolean(m_dgvGridView.Rows[rowIndex].Cells[TERMINAL_COLUMN_IS_INDEX_COLUMN].Value) == false)
                        {
                            m_ToolStripMenuItemGetQuote.Enabled = true;
                            m_ToolStripMenuItemTimeAndSales.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemGetQuote.Enabled = false;
                            m_ToolStripMenuItemTimeAndSales.Enabled = false;
                        }
                    }
                }
                ArrayList recentfiles = new ArrayList();
                // The portfolio item is enabled only when the folder exists and the file search
                // returns at least one entry.
                if (Directory.Exists(m_strPortFolioFolderPath))
                {
                    foreach (string file in Directory.GetFiles(Path.GetDirectoryName(m_strPortFolioFolderPath), Path.GetFileName(m_strPortFolioFolderPath) + "\\*"))
                    {
                        recentfiles.Add(file);
                    }
                    if (recentfiles.Count > 0)
                    {
                        m_ToolStripMenuItemScripPortfolio.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemScripPortfolio.Enabled = false;
                    }
                }
                else
                {
                    m_ToolStripMenuItemScripPortfolio.Enabled = false;
                }
                // Export and chart need at least one row and more than four columns. Export also
                // needs the global CUIFunctions.ExportToExcel permission.
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 4)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                    m_ToolStripMenuItemChart.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel == true)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    m_ToolStripMenuItemChart.Enabled = true;
                }
                if (IsLinkProfileBasedMarketEye == true)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
                }
                else if (IsLinkProfileBasedMarketEye == false)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Link";
                }
                // These flags are only ever set to true here and are never cleared, so once a
                // delay is detected it stays for the life of the form. The predefined portfolio
                // item is disabled only when all three flags are true.
                if (CCommonFunctions.IsDelayExists(3, 1) == 1)
                {
                    m_bDelayForBSE = true;
                }
                if (CCommonFunctions.IsDelayExists(4, 1) == 1)
                {
                    m_bDelayForNSEEq = true;
                }
                if (CCommonFunctions.IsDelayExists(34, 3) == 1)
                {
                    m_bDelayForMCXSXEQ = true;
                }
                if (m_bDelayForNSEEq == true && m_bDelayForBSE == true && m_bDelayForMCXSXEQ == true)
                {
                    m_ToolStripMenuItemPredefinedPortfolio.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemPredefinedPortfolio.Enabled = true;
                }
                // The size saved here is what the title toggle restores.
                m_objSavedWindowSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, (Int16)EnumMessageType.MSGTYPE_ERROR);
            }
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The width is stored by display position rather than by column Index, so the
                // attribute array follows the on-screen order. A position outside the array
                // throws, and the exception is logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, (Int16)EnumMessageType.MSGTYPE_ERROR);
            }

        }

        void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    // The docked location is remembered before the form is detached from its MDI
                    // parent, so unchecking Float can put the form back where it was.
                    m_objLocationBeforeFloat = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (Int16)EnumMessageType.MSGTYPE_ERROR);
            }
        }

        void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    // The title text comes from Tag. A null Tag throws, and the exception is
                    // logged with the title left unchanged.
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // This restores the size recorded when the context menu opened, so changing the
                // title bar does not leave the form at a different size.
                this.Size = m_objSavedWindowSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, (Int16)EnumMessageType.MSGTYPE_ERROR);
            }
        }

        void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    m_PanelHeader.Visible = true;
                    // The flag mirrors the panel's visibility so the header state can be read back
                    // without querying the control.
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, (Int16)EnumMessageType.MSGTYPE_ERROR);
            }
        }
        #endregion

        /// <summary>
        /// Replaces every cell whose value converts to decimal zero with DBNull, so the cell shows
        /// blank. For example, "0.00" and null both convert to 0 and become DBNull. Text and other
        /// values that cannot convert throw inside the loop and are skipped, so one bad cell does
        /// not stop the scan.
        /// </summary>
        void SetZeroToBlank()
        {
            for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
            {
                for (int j = 0; j < m_dgvGridView.Columns.Count; j++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_dgvGridView.Rows[i].Cells[j].Value) == 0)
                        {
                            m_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}
