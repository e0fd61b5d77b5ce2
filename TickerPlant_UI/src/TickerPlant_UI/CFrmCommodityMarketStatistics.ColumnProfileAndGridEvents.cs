/*
 * Builds the market statistics grid's columns from a saved column profile and writes the user's
 * edited layout back. It also runs the refresh timer, zoom keys and buttons, scroll bar menu,
 * context menu item states and the window's first-time setup. SetAttributes reads the column
 * profile and visual settings stored under the form's Name, builds the columns, fills the exchange
 * combo and wires the timer. Reordering or resizing columns then updates m_objColumnInfo, and the
 * save menu writes it back under the same Name. Zoom changes m_nCurrentFont and the painting font
 * fields that the visual settings keep on close. Every handler catches its own exceptions and logs
 * them through CErrorLog, so no UI event lets an exception escape.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TorveZo;
using System.Text;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityMarketStatistics : frmUIBaseAsync
    {
        // m_TPComboBoxExchange: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_ContextMenuStrip: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_ToolStripMenuItemExportExcel: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_ToolStripMenuItemScrollBars: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_ToolStripMenuItemScrollBarNone: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_ToolStripMenuItemScrollBarHorizontal: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_ToolStripMenuItemScrollBarVertical: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_ToolStripMenuItemScrollBarBoth: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_TxtBoxLabel: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_ToolStripMenuItemGetQuote: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_ToolStripMenuItemTimeSales: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_ToolStripMenuItemHeader: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_ToolStripMenuItemTitle: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_ToolStripMenuItemFloat: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_ToolStripMenuItemLabel: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_TPComboBoxInstrument: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_dgvGridView: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_bIsFirstTime: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.WebRequestAndGridKeys.cs (this piece repeated it)
        // m_nCurrentFont: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_bCheckFormLoad: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.WebRequestAndGridKeys.cs (this piece repeated it)
        // m_strFormName: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.cs (this piece repeated it)
        // m_strFontNamePainting: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.cs (this piece repeated it)
        // m_nFontSizePainting: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.cs (this piece repeated it)

        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh info object is filled from the grid as it stands now, so the saved
                // profile has the user's current column order and widths, not the ones the window
                // loaded with.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView.m_dgvGridView, ref l_objColumnInfo);
                // Replacing the field as well as writing it keeps later width changes and saves
                // working on the layout that was just saved.
                m_objColumnInfo = l_objColumnInfo;
                // The key is the form's Name, the same one SetAttributes passes to
                // ReadWebUISettings, so the next window opened reads this layout.
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                // The confirmation shows only after the write returned without throwing; a failure
                // goes to the log below and the user sees no message.
                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemSaveColumnProfile_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// This rebuilds every grid column from the profile, in profile order. Columns are only
        /// added when the exchange is in one of the two lists below (NSE, the first exchange the
        /// window offers and requests, among them). For any other exchange text the grid is left
        /// with no columns.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Existing columns are dropped and auto-generation is turned off, so the grid
                // shows only the profile's columns, even after a data source with more columns is
                // bound.
                m_dgvGridView.m_dgvGridView.Columns.Clear();
                m_dgvGridView.m_dgvGridView.AutoGenerateColumns = false;
                // One pass per selected column in profile order; m_nNoOfSelectedColumns, not the
                // attribute array's length, bounds the loop, so unused slots past it are ignored.
                for (int l_nCnt = 0; l_nCnt < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCnt++)
                {

                    // The exchange text does not change during the loop, so either every profile
                    // column is added here or none is. This keeps the grid's column index equal to
                    // l_nCnt for the SortMode line.
                    if (m_TPComboBoxExchange.Text == "NSE" || m_TPComboBoxExchange.Text == "MCX" || m_TPComboBoxExchange.Text == "NMCE" || m_TPComboBoxExchange.Text == "DGCX" || m_TPComboBoxExchange.Text == "SMX" || m_TPComboBoxExchange.Text == "LIFFE" || m_TPComboBoxExchange.Text == "GBOT" || m_TPComboBoxExchange.Text == "BFX" || m_TPComboBoxExchange.Text == "ACE" || m_TPComboBoxExchange.Text == "COMEX" || m_TPComboBoxExchange.Text == "NYMEX")
                    {
                        // A profile column whose caption equals the instrument display name gets
                        // the instrument-name caption in the grid; every other column keeps its
                        // profile caption.
                        if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        {
                            m_dgvGridView.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName), TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                        }
                        else
                        {
                            m_dgvGridView.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btDisplayName));
                        }
                        // The column is looked up by the internal name it was just added under.
                        // DataPropertyName binds it to the data column of that same name, so reply
                        // tables must use the profile's names.
                        m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName);
                        // Width comes from the profile; the ColumnWidthChanged handler writes
                        // later drags back into the same attribute slot.
                        m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nCnt].m_nWidth;
                        // The cells and the header use the same alignment, so captions line up
                        // with their values.
                        m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCnt].m_Alignment;
                        m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCnt].m_Alignment;
                        // When sorting is not allowed, clicking a header does not reorder rows;
                        // indexing by l_nCnt works because every earlier profile column was also
                        // added.
                        if (!m_bIsSortingAllowed)
                        {
                            m_dgvGridView.m_dgvGridView.Columns[l_nCnt].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                    // The second group (NCDEX, BSECOM) builds columns the same way as the first;
                    // an exchange in neither group leaves the grid empty.
                    if (m_TPComboBoxExchange.Text == "NCDEX" || m_TPComboBoxExchange.Text == "BSECOM")
                    {
                        if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        {
                            m_dgvGridView.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName), TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                        }
                        else
                        {
                            m_dgvGridView.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btDisplayName));
                        }
                        m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName);
                        m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nCnt].m_nWidth;
                        m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCnt].m_Alignment;
                        m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCnt].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCnt].m_Alignment;
                        if (!m_bIsSortingAllowed)
                        {
                            m_dgvGridView.m_dgvGridView.Columns[l_nCnt].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, 3);
            }
        }
        
        private void StartRefreshTimer()
        {
            try
            {
                // The handler is attached and the interval set, but the timer is not started here.
                // Each call adds one more Tick subscription, so this runs once from SetAttributes.
                this.m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // The interval is the shared refresh frequency constant converted to an int.
                this.m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "StartRefreshTimer()", ex.Message, 1);
            }
        }

        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer stops before the request is formed, so no further tick fires while
                // FormAndProcessRequest runs; the timer runs again only when something starts it.
                this.m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_objRefreshTimer_Tick()", ex.Message, 1);
            }
        }
        
        public void CFrmCommodityMarketStatistics_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Stopping the timer on close keeps a pending tick from sending a request for a
                // window that is gone.
                this.m_objRefreshTimer.Stop();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "CFrmEQMarketStatistic_FormClosed()", ex.Message, 1);
            }
        }

        private void CFrmCommodityMarketStatistics_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the window; the zoom checks below still run for that same key
                // press but match only Control with plus or minus.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Both the numeric keypad plus and the main keyboard plus zoom in, and minus zooms
                // out likewise, only while Control is held.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "CFrmEQMarketStatistic_KeyDown()", ex.Message, 1);
            }
        }
        
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The size is read back from the grid each time, so zoom steps from whatever font
                // the visual settings last applied.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);
                // Growth stops once the size passes 20. For example, 20 becomes 22, and 22 stays
                // 22 because it fails the test.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    // Cells and headers get the same new size, so header captions scale with the
                    // rows; the grid's own font name and style are kept.
                    m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                    m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                }

                /* To save the zoom-in details in Visual Setting on close, set the font name and size in global variable */
                m_strFontNamePainting = "";
                // The painting fields are cleared and then set, so on close the visual settings
                // save the zoomed font instead of the one loaded.
                m_nFontSizePainting = 0.0f;
                m_strFontNamePainting = m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;

                if (m_objVisualSettingWorkSpace != null)
                {
                    // The workspace copy also gets the size, so a saved workspace restores the
                    // zoom level; it is skipped while no workspace settings exist.
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }

            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_btnZoomIn_Click()", Ex.Message, 1);

            }
        }
        
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);
                // Shrinking stops below 10. For example, 10 becomes 8, and 8 stays 8 because it
                // fails the test.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                    m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                }

                /* To save the zoom-out details in Visual Setting on close, set the font name and size in global variable */
                m_strFontNamePainting = "";
                // As in zoom in, the painting fields take the new size so that it survives closing
                // the window.
                m_nFontSizePainting = 0.0f;
                m_strFontNamePainting = m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;

                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }

            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_btnZoomOut_Click()", Ex.Message, 1);

            }
        }
        
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {

                // To check the permissions to export to Excel
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.m_dgvGridView.RowCount == 0 || m_dgvGridView.m_dgvGridView.ColumnCount <= 3)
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

                // For GBOT, BFX and SMX, the spot instrument disables Get Quote and Time & Sales,
                // and any other instrument enables them. Every other exchange always enables both.
                if (m_TPComboBoxExchange.Text == "GBOT" || m_TPComboBoxExchange.Text == "BFX" || m_TPComboBoxExchange.Text == "SMX")
                {
                    if (m_TPComboBoxInstrument.Text == TERMINAL_SPOT)
                    {
                        m_ToolStripMenuItemGetQuote.Enabled = false;
                        m_ToolStripMenuItemTimeSales.Enabled = false;
                    }
                    else
                    {
                        m_ToolStripMenuItemGetQuote.Enabled = true;
                        m_ToolStripMenuItemTimeSales.Enabled = true;
                    }
                }
                else
                {
                    m_ToolStripMenuItemGetQuote.Enabled = true;
                    m_ToolStripMenuItemTimeSales.Enabled = true;
                }
                // The window size is recorded each time the menu opens.
                m_initialSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ContextMenuStrip_Opening()", ex.Message, 1);
            }
        }
        
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The new width goes into the attribute at the column's display position. This
                // relies on m_objColumnInfo being in display order, which
                // ColumnDisplayIndexChanged refreshes after each move. If the info is not yet
                // filled, the error is logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_dgvGridView_ColumnWidthChanged()", ex.Message, 1);
            }
        }
        
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A click on the grid or header raises the window above the other report windows.
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_dgvGridView_MouseUp()", ex.Message, 1);
            }
        }
        
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_PanelHeader_MouseUp()", ex.Message, 1);
            }
        }
        
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // The grid's own scroll bars change. The form's ScrollBars property is set too, so
                // the choice is saved with the window's other attributes.
                m_dgvGridView.m_dgvGridView.ScrollBars = f_objScrollBar;
                // Every item in the drop-down is unchecked first, so exactly the one matching the
                // choice ends up checked.
                foreach (ToolStripMenuItem l_Item in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    ((ToolStripMenuItem)l_Item).Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                // Each of the four ScrollBars values has its own menu item; the switch checks the
                // one matching the value.
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        {
                            m_ToolStripMenuItemScrollBarBoth.Checked = true;
                            break;
                        }
                    case ScrollBars.None:
                        {
                            m_ToolStripMenuItemScrollBarNone.Checked = true;
                            break;
                        }
                    case ScrollBars.Horizontal:
                        {
                            m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                            break;
                        }
                    case ScrollBars.Vertical:
                        {
                            m_ToolStripMenuItemScrollBarVertical.Checked = true;
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "SetScrollBars()", ex.Message, 1);
            }
        }
        
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                // Each of the four menu items passes its value to SetScrollBars, which changes the
                // grid and the menu checks together.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 1);
            }
        }
        
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, 1);
            }
        }
        
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, 1);
            }
        }
        
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, 1);
            }
        }
        
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // After a column is dragged to a new position, the info is rebuilt from the grid,
                // so its slots follow display order for width changes and saving.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView.m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, 1);
            }
        }
        
        public void SetAttributes()
        {
            try
            {
                // m_bIsFirstTime stays true for the whole setup and is cleared at the end, so
                // handlers that fire while columns and combos fill can tell setup from user
                // actions.
                m_bIsFirstTime = true;
                this.Tag = "Commodity - Market Statistics";
                // First time initializing
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name,ref m_objColumnInfo);
                }
                else
                {
                    this.m_bCheckWorkSpaceLoad = true;
                }
                // The columns are built before FillExchangeComboBox runs, so the exchange groups
                // test whatever text the combo holds at this moment.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // The Key, chart symbol, chart series and indicator columns stay bound for the
                // grid's handlers but hidden, each only if the profile has it.
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                if (m_dgvGridView.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                {
                    m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;
                }
                this.ContextMenuStrip = m_ContextMenuStrip;

                // Set the Visual Settings
                if (this.VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSetting;
                    l_objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                this.ContextMenuStrip = m_ContextMenuStrip;

                // m_bCheckFormLoad is set before the exchange combo fills, and the timer is wired
                // after it.
                m_bCheckFormLoad = true;
                FillExchangeComboBox();
                StartRefreshTimer();
                // The menu check marks are set from the window's current header, title, float and
                // label state, so the menu matches what a restored workspace set.
                m_ToolStripMenuItemHeader.Checked = this.m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = this.m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = this.m_bIsFloatWindow;
                // Passing the window's own ScrollBars value re-applies it to the grid and checks
                // the matching menu item.
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = this.m_strLabel;
                m_ToolStripMenuItemLabel.Checked = this.m_bIsLabelVisible;

                m_bIsFirstTime = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "SetAttributes()", ex.Message, 1);
            }
        }
    }
}
