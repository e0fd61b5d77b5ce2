/*
 * Handles the filtered news form's grid click, its window menu commands and the column events of
 * the static news grid. A click on the main news grid selects the row, marks its key as read in
 * the status hashtable while the reading pane is on, clears the static grid's selection, and opens
 * the row's key, headline and news type in the reading pane before reattaching navigation. The
 * minimize, maximize and restore menu items share the m_bMinimize and m_bMaximize flags, and use
 * m_objRestoreSize and m_objLocation to return to the saved bounds. Width and display-index
 * changes on the static grid are copied to the same column index of the main grid, so the two
 * grids keep a matching layout, and the saved column profile m_objColumnInfo is updated too.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_DowJonesNews;
using TickerPlant_Common;
using TickerPlant_UI;

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        #region Event Handler
        #region Control Declaration Event Handler
        #region DataGridView Event Handler
        /// <summary>
        /// This method will be called on Click event for Filtered News Grid
        /// </summary>
        private void m_DataGridViewNews_Click(object sender, EventArgs e)
        {
            // Any exception in here is logged at trace level and swallowed, so the Status cell
            // clearing after the catch still runs. The early returns inside the block skip it.
            try
            {
                String strKey;
                if (m_DataGridViewNews.SelectedRows.Count>0)
                {
                    // Full-row selection plus explicit selection of the current row makes
                    // SelectedRows[0] the clicked row. Setting m_nGridViewStaticIndex to -1
                    // records that no static row is tracked.
                    m_DataGridViewNews.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    m_DataGridViewNews.Rows[m_DataGridViewNews.CurrentRow.Index].Selected = true;
                    m_nGridViewStaticIndex = -1;
                    m_nGridViewIndex = m_DataGridViewNews.SelectedRows[0].Index;
                    strKey = Convert.ToString(m_DataGridViewNews.SelectedRows[0].Cells["sKey"].Value);

                    // A key is added only once, and only while the reading pane is on, so clicks
                    // with the pane off never mark news as read. The whole hashtable is then
                    // handed by reference to m_eventWriteFromHashTable.
                    if (!(m_objHashTableNewsStatus.Contains(strKey)) && (m_objReadingPane != ReadingPane.Off))
                    {
                        m_objHashTableNewsStatus.Add(strKey, "Read");
                        m_eventWriteFromHashTable(ref m_objHashTableNewsStatus);
                    }
                }
                // Deselecting the static grid keeps a single selected row across both grids.
                // Because of this, the static-grid branch below is reached only when the main grid
                // has no selection.
                if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
                    m_DataGridViewStaticNews.Rows[m_DataGridViewStaticNews.SelectedRows[0].Index].Selected = false;

                // With the reading pane off, the method stops here, after the read-marking and
                // deselection steps.
                if (m_objReadingPane == ReadingPane.Off)
                    return;

                String strMetaData = "";
                String strMetaDataCaption = "";
                // The temporary MHT file from the previously shown item is deleted before new
                // details are opened.
                if (File.Exists(m_strTempMhtFilePath))
                    File.Delete(m_strTempMhtFilePath);
                // If neither grid has a selected row, there is nothing to open.
                if (!(m_DataGridViewNews.SelectedRows.Count > 0 || m_DataGridViewStaticNews.SelectedRows.Count > 0))
                    return;

                int nNewsType;
                if (m_DataGridViewNews.SelectedRows.Count > 0)
                {
                    if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
                        m_DataGridViewStaticNews.Rows[m_DataGridViewStaticNews.SelectedRows[0].Index].Selected = false;
                    strMetaData = Convert.ToString(m_DataGridViewNews.SelectedRows[0].Cells["sKey"].Value);
                    int nIndex = -1;
                    GetHeadLineColumnID(ref nIndex);
                    

                    strMetaDataCaption = Convert.ToString(m_DataGridViewNews.SelectedRows[0].Cells["sHeadline"].Value);
                    // The news type comes from the hidden sNewsType column. A value
                    // Convert.ToInt32 cannot parse throws an exception, which is caught and logged
                    // above.
                    nNewsType = Convert.ToInt32(m_DataGridViewNews.SelectedRows[0].Cells["sNewsType"].Value);
                }
                else
                {
                    strMetaData = Convert.ToString(m_DataGridViewStaticNews.SelectedRows[0].Cells["sKey"].Value);
                    int nIndex = -1;
                    GetHeadLineColumnID(ref nIndex);
                    strMetaDataCaption = Convert.ToString(m_DataGridViewStaticNews.SelectedRows[0].Cells["sHeadline"].Value);
                    nNewsType = Convert.ToInt32(m_DataGridViewStaticNews.SelectedRows[0].Cells["sNewsType"].Value);
                }

                // The browser is refreshed completely before OpenNewsDetailsInPane loads the
                // selected item.
                m_WebBrowserNewsDetail.Refresh(WebBrowserRefreshOption.Completely);
                if (m_objReadingPane != ReadingPane.Off)
                {
                    OpenNewsDetailsInPane(strMetaData, strMetaDataCaption,nNewsType);
                }
                AttachNavigation();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_DataGridViewNews_Click()",
                    ex.Message, (short)CErrorType.TRACE);
            }
            // The Status cell of the selected main-grid row is cleared only when that column
            // exists.
            if(m_DataGridViewNews.SelectedRows.Count>0 && m_DataGridViewNews.Columns.Contains("Status"))
                m_DataGridViewNews["Status", m_DataGridViewNews.SelectedRows[0].Index].Value = null;
        }
        #endregion Data Grid Event End
        #region Top Menu Event Handllers
        /// <summary>
        ///This method is called at On Click event of Close Menu.
        /// </summary>
        /// <param name="sender">Passing the Menu Item as Sender</param>
        /// <param name="e">Event generated</param>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        ///This method is called at on Click event of Minimise Menu.
        /// </summary>
        /// <param name="sender">Passing the Menu Item as Sender</param>
        /// <param name="e">Event Generated</param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            try
            {
                // Minimizing sets m_bMinimize and clears m_bMaximize. The restore handler reads
                // that pair to decide whether to maximize again.
                this.WindowState = FormWindowState.Minimized;
                if (!m_bMinimize)
                {
                    m_bMinimize = true;
                }
                m_bMaximize = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_ToolStripMenuItemMinimize_Click()", ex.Message, (short)CErrorType.ERROR);
            }
        }
        /// <summary>
        ///This method is called at On Click event of Maximize Menu.
        /// </summary>
        /// <param name="sender">Passing the Menu item as Sender</param>
        /// <param name="e">Event generated</param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is cleared just before the test, so the first branch is the one that
                // runs. It clears the minimize flag, sets m_bMaximize and calls Maximise(this).
                m_bMaximize = false;
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                        m_bMinimize = false;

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
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_ToolStripMenuItemMaximize_Click()", ex.Message, (short)CErrorType.ERROR);
            }
        }
        /// <summary>
        ///Method is called at On Click event of Restore Menu.
        /// </summary>
        /// <param name="sender">Passing Menu Item as Sender</param>
        /// <param name="e">event generated</param>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // Right after a workspace load, the first restore returns the form to its default
                // size and location and clears m_bCheckWorkSpaceLoad. Otherwise the flags decide,
                // for example: after Minimize (m_bMinimize true, m_bMaximize false) Restore calls
                // Maximise. With both flags false it does nothing. When maximized, it goes back to
                // m_objRestoreSize and m_objLocation.
                if(m_bCheckWorkSpaceLoad)
                {
                    this.Size=m_objDefaultSize;
                    this.Location=m_objDefaultLocation;
                    m_bCheckWorkSpaceLoad=false;
                }
                else 
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                    else
                        return;
                }
                else
                {
                    if (m_bMinimize)
                        m_bMinimize = false;
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_ToolStripMenuItemRestore_Click()", ex.Message, (short)CErrorType.ERROR);
            }
        }
        #endregion
        #endregion
        #region Control Event Handler
        #region Data Grid View Event Handler
        /// <summary>
        /// This method will be called on DataSource Changed event for Filtered News Grid
        /// </summary>
        private void m_DataGridViewNews_DataSourceChanged(object sender, EventArgs e)
        {
            try
            {
                // Binding a new data source drops any selected row and resets m_nGridViewIndex to
                // -1. AttachNavigation runs even when the data source is null.
                if (m_DataGridViewNews.DataSource != null)
                {
                    if (m_DataGridViewNews.SelectedRows.Count > 0)
                    {
                        m_DataGridViewNews.Rows[m_DataGridViewNews.SelectedRows[0].Index].Selected = false;
                        m_nGridViewIndex = -1;
                    }
                }
                AttachNavigation();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_DataGridViewNews_DataSourceChanged()", ex.Message, (short)CErrorType.ERROR);
            }
        }
        #endregion
        #region Tool Strip Menu Event Handler
        /// <summary>
        /// This method is called on CheckedChanged event for Always On Top mrenu
        /// </summary>
        /// <param name="sender">Control sender information</param>
        /// <param name="e">Default Event handler parameter</param>
        private void m_ToolStripMenuItemAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the m_bAlwaysOnTop flag is updated here, mirroring the menu item's Checked
                // state.
                if(m_ToolStripMenuItemAlwaysOnTop.Checked)
                    m_bAlwaysOnTop=true;
                else
                    m_bAlwaysOnTop = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_ToolStripMenuItemAlwaysOnTop_CheckedChanged()", ex.Message, (short)CErrorType.ERROR);
            }
        }
        #endregion
        #region StaticMessage Grid Event Handler
        /// <summary>
        /// This method will add columnWidthChanged event of Static NewsDataGridView
        /// </summary>
        /// <param name="sender">Control sender information</param>
        /// <param name="e">Default Event handler parameter</param>
        private void m_DataGridViewStaticNews_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The new width is stored in the column profile at the same index as the grid
                // column. It is then copied to the main grid only if that index exists there and
                // the main column's width is positive. For example, if static column 3 is dragged
                // to 120, main column 3 also becomes 120 when the main grid has at least four
                // columns.
                m_objColumnInfo.m_objColumnAttr[e.Column.Index].m_nWidth = e.Column.Width;
                if (m_DataGridViewNews.Columns.Count > 0 && m_DataGridViewNews.Columns.Count > e.Column.Index && m_DataGridViewNews.Columns[e.Column.Index].Width>0)
                    m_DataGridViewNews.Columns[e.Column.Index].Width = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_DataGridViewStaticNews_ColumnWidthChanged()", ex.Message, (short)CErrorType.ERROR);
            }
        }
        /// <summary>
        ///  This method will add columnDisplayIndexChanged event of Static NewsDataGridView
        /// </summary>
        /// <param name="sender">Control sender information</param>
        /// <param name="e">Default Event handler parameter</param>
        private void m_DataGridViewStaticNews_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The profile is rebuilt from the static grid's current layout through the base
                // FillColumnProfile and replaces m_objColumnInfo. The display index is then copied
                // to the main grid column with the same Index, with no bounds check, so a missing
                // column throws and is logged.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_DataGridViewStaticNews, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;

                m_DataGridViewNews.Columns[e.Column.Index].DisplayIndex = e.Column.DisplayIndex;

                // The internal columns sKey, sNewsType and nNoOfAttachment are hidden again after
                // the reorder. The click handler still reads sKey and sNewsType from these cells.
                if (m_DataGridViewNews.Columns.Contains("sKey"))
                    m_DataGridViewNews.Columns["sKey"].Visible = false;
                if (m_DataGridViewNews.Columns.Contains("sNewsType"))
                    m_DataGridViewNews.Columns["sNewsType"].Visible = false;
                if (m_DataGridViewNews.Columns.Contains("nNoOfAttachment"))
                    m_DataGridViewNews.Columns["nNoOfAttachment"].Visible = false;
                if (m_DataGridViewNews.Columns.Contains("nNoOfAttachment"))
                    m_DataGridViewNews.Columns["nNoOfAttachment"].Visible = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_DataGridViewStaticNews_ColumnDisplayIndexChanged()", ex.Message, (short)CErrorType.ERROR);
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
