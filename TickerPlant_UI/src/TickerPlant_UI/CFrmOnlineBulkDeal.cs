/*
 * Drives an online bulk-deal grid window: it turns feed timestamps given in seconds into date
 * strings, colours price and buy/sell cells, and handles the window's context menu, zoom,
 * scroll-bar, heading-label and profile controls. Cell painting reads the buy/sell indicator
 * either from the grid or from the first table of m_objDataSet, and it uses m_bInitializeFlag so
 * that every row is coloured only once. Column width and display-order events keep m_objColumnInfo
 * in step with the grid. Applying a profile and closing the form both call DeInitializeBulkDeal
 * first, before the vo or m_delUnlinked delegates are raised. Exceptions in every handler are
 * written to CErrorLog and are not rethrown.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections;
using System.Net.Sockets;
using System.IO;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using FennoRel;
using TickerPlant_GeneralFeed;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_NSECOM;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TickerPlant_DerivativePricer;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using System.Resources;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_SGX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_ECOIND;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using ZALVORIX;
using System.Data.SqlClient;

namespace TickerPlant_UI
{
    public partial class CFrmOnlineBulkDeal : frmUIBase
    {
        #region COMMON FUNCTIONS

        /// <summary>
        /// This method converts seconds to date time
        /// </summary>
        /// <param name="f_dblSeconds">seconds of date time that is to be converted</param>
        /// <returns>returns converted date time</returns>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            // The base date is always 1 January 1980 here, whatever the segment; GetBaseLineDate
            // is not consulted. Because day and month are both 01, the string parses to the same
            // date under either day-first or month-first culture settings.
            String l_strTime = "01/01/1980 00:00:00";
            DateTime l_DateTime = System.DateTime.Parse(l_strTime);
            // Example: 86400 seconds gives midnight on 2 January 1980, formatted by ToString in
            // the current culture. There is no try/catch, so a parse or range exception goes to
            // the caller.
            string temp = (l_DateTime.AddSeconds(f_dblSeconds)).ToString();

            return temp.Trim();
        }

        /// <summary>
        /// This method returns the the Base line date
        /// </summary>
        /// <returns>base line date</returns>
        private String GetBaseLineDate()
        {
            // Picks the epoch that second counts are measured from: segment IDs 2 and 34 count
            // from 1970, and every other value of m_nSegmentID counts from 1980.
            string l_strSegmentBaseLineDate = "";
            if (m_nSegmentID == 2
                || m_nSegmentID == 34)
            {
                l_strSegmentBaseLineDate = "01/01/1970 00:00:00";
            }
            else
            {
                l_strSegmentBaseLineDate = "01/01/1980 00:00:00";
            }
            return l_strSegmentBaseLineDate;
        }

        /// <summary>
        /// This method converts seconds to date 
        /// </summary>
        /// <param name="f_dblSeconds">Time in seconds</param>
        /// <returns>Converted date</returns> 
        private string ConvertToDate(double f_dblSeconds)
        {
            // Despite the name, this returns the full date and time string, measured from the
            // segment's base-line date. Any failure returns an empty string instead of throwing.
            String l_strTime = "";
            string l_strConvertedDate = "";

            try
            {
                // Example: with m_nSegmentID 2 and 3600 seconds, the result is 1 January 1970
                // 01:00:00; with any other segment it is 1 January 1980 01:00:00.
                l_strTime = GetBaseLineDate();
                DateTime l_DateTime = System.DateTime.Parse(l_strTime);
                double l_dblSeconds = Convert.ToDouble(f_dblSeconds);
                string l_DateTimeLocal = (l_DateTime.AddSeconds(l_dblSeconds)).ToString();
                l_strConvertedDate = l_DateTimeLocal.Trim();
            }
            catch (Exception)
            {
                // Callers get "" for any failure, such as a value that pushes the date past
                // DateTime's range, so they must treat an empty result as "no date".
                l_strConvertedDate = "";
            }

            return l_strConvertedDate;
        }

        #endregion

        #region Events
        /// <summary>This event is used to paint the cells in the grid</summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Runs once for every cell that is painted, so the row-0 styling below is reapplied
            // many times per repaint. e.Handled is never set, so default painting still draws the
            // cell with the updated style.
            try
            {
                // RowIndex -1 is the header row; it gets no colouring but still reaches the
                // column-index update further down.
                if (e.RowIndex != -1)
                {
                    // With the fore-colour option on, the whole first grid row takes the up or
                    // down colour. The colour comes from the indicator in row 0 of the first
                    // DataSet table, not from the cell being painted.
                    if (m_chkSetForeColor.Checked == true)
                    {
                        // If the DataSet table has no rows, Rows[0] throws, and the exception is
                        // logged by the catch at the end.
                        if (m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_BUY_SELL_INDICATOR].ToString() == "B")
                        {
                            // Each column is checked with Contains first, because the user's
                            // profile may hide or remove any of these columns and indexing a
                            // missing name would throw.
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains("sSymbol"))
                                m_dgvGridView["sSymbol", 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO, 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains("%Change"))
                                m_dgvGridView["%Change", 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains("nAverage"))
                                m_dgvGridView["nAverage", 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                                m_dgvGridView["nContractsTraded", 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains("Key"))
                                m_dgvGridView["Key", 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                m_dgvGridView["SymbolForChart", 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                m_dgvGridView["SeriesForChart", 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                m_dgvGridView["nHighPrice", 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                m_dgvGridView["nLowPrice", 0].Style.ForeColor = m_UpTickColor;

                            if (m_dgvGridView.Columns.Contains("Volume"))
                                m_dgvGridView["Volume", 0].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_BUY_SELL_INDICATOR].ToString() == "S")
                        {
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains("sSymbol"))
                                m_dgvGridView["sSymbol", 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO, 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains("%Change"))
                                m_dgvGridView["%Change", 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains("nAverage"))
                                m_dgvGridView["nAverage", 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                                m_dgvGridView["nContractsTraded", 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains("Key"))
                                m_dgvGridView["Key", 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                m_dgvGridView["SymbolForChart", 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                m_dgvGridView["SeriesForChart", 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                m_dgvGridView["nHighPrice", 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                m_dgvGridView["nLowPrice", 0].Style.ForeColor = m_DownTickColor;

                            if (m_dgvGridView.Columns.Contains("Volume"))
                                m_dgvGridView["Volume", 0].Style.ForeColor = m_DownTickColor;
                        }
                    }
                    else
                    {
                        // With the option off, colouring is done per cell. The buy/sell column is
                        // coloured by its own value, and any value other than "B" counts as a
                        // sell.
                        if (m_dgvGridView.Columns[e.ColumnIndex].Name == TERMINAL_COLUMN_BUY_SELL_INDICATOR)
                        {
                            // A null cell value throws on ToString; the catch logs it and the rest
                            // of this paint event is skipped.
                            if (m_dgvGridView[e.ColumnIndex, e.RowIndex].Value.ToString() == "B")
                            {
                                m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_UpTickColor;
                            }
                            else
                            {
                                m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_DownTickColor;
                            }
                        }

                        // The last-traded-price cell follows the buy/sell indicator of the same
                        // row when that column is in the grid.
                        if (m_dgvGridView.Columns[e.ColumnIndex].Name == "nLastTradedPrice")
                        {
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                            {
                                if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, e.RowIndex].Value.ToString() == "B")
                                {
                                    m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_UpTickColor;
                                }
                                else
                                {
                                    m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_DownTickColor;
                                }
                            }
                            else if (m_objDataSet.Tables.Count > 0)
                            {
                                // The first time this branch runs, it colours the price cell of
                                // every row. After that it sets m_bInitializeFlag and colours only
                                // row 0 on later paints.
                                if (m_bInitializeFlag == false)
                                {
                                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                    {
                                        // Example: DataSet rows with indicators B, S, B give the
                                        // price cells of grid rows 0, 1 and 2 the up, down and up
                                        // colours.
                                        if (m_objDataSet.Tables[0].Rows[i].ItemArray[7].ToString() == "B")
                                        {
                                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                                m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_UpTickColor;
                                        }
                                        else
                                        {
                                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                                m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_DownTickColor;
                                        }
                                    }

                                    m_bInitializeFlag = true;
                                }
                                else if (m_objDataSet.Tables[0].Rows[0].ItemArray[7].ToString() == "B")
                                {
                                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                        m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_UpTickColor;
                                }
                                else
                                {
                                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                        m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_DownTickColor;
                                }
                            }
                        }
                    }
                }
                // Any painted cell with a real column, header cells included, resets
                // m_nColumnIndex to the first fully visible column. This can overwrite the column
                // that CellClick stored.
                if (e.ColumnIndex != -1)
                {
                    m_nColumnIndex = this.FirstCompletelyVisibleColumnIndex;
                }
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        } //End of m_dgvGridView_CellPainting()

        /// <summary>
        /// This function zooms in the font size of data grid view
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                //Use to bring application Window on top
                this.BringToFront();
                // The size is rounded to a whole number by Convert.ToInt32. It is read from the
                // default cell style, but the new font is applied to the grid's Font.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // The font grows by 2 points only when the current size is 20 or less, so the
                // largest size reached is 22. Example: 20 becomes 22, and 21 or 22 stays
                // unchanged.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    // The new size is saved to the visual-settings workspace only when one is
                    // attached; otherwise it is kept in m_nCurrentFont alone.
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        } //End of m_btnZoomIn()

        /// <summary>
        /// This function zooms out the font size of data grid view
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                //Use to bring application Window on top
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // The font shrinks by 2 points only when the current size is 10 or more, so the
                // smallest size reached is 8. Example: 10 becomes 8, and 9 stays unchanged.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        } //End of m_btnZoomOut_Click()

        /// <summary>
        /// This event occures when user right clicks on data grid view
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Updates the menu items' enabled state and text from the current state each time the
            // menu opens, rather than keeping them in step as things change.
            try
            {
                System.Collections.ArrayList l_objFileList = new ArrayList();
                // Portfolio files are looked up in the user's own folder under the application
                // start-up path, in Portfolio\Bulk Deal.
                String l_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserFolderName + "\\Portfolio\\Bulk Deal";
                if (System.IO.Directory.Exists(l_strPortFolioFolderPath) == true)
                {
                    // Lists the files by giving the parent directory and a pattern that starts
                    // with the Bulk Deal folder name. The loaded-portfolio item is enabled only if
                    // that folder holds at least one file.
                    foreach (string l_FileName in System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(l_strPortFolioFolderPath), System.IO.Path.GetFileName(l_strPortFolioFolderPath) + "\\*"))
                    {
                        l_objFileList.Add(l_FileName);
                    }

                    if (l_objFileList.Count > 0)
                        m_ToolStripMenuItemScripPortfolio.Enabled = true;
                    else
                        m_ToolStripMenuItemScripPortfolio.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemScripPortfolio.Enabled = false;
                }
                // Export and chart are offered only when the grid has at least one row and more
                // than three columns. Export is further gated by the application-wide
                // ExportToExcel setting.
                if (m_dgvGridView.RowCount == 0
                    || m_dgvGridView.ColumnCount <= 3)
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
                // The menu text shows the action that will happen next: Unlink while the form is
                // linked, and Link otherwise.
                if (IsLinkOnlineBulkDeal)
                    this.m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
                else if (!IsLinkOnlineBulkDeal)
                    this.m_ToolStripMenuItemLinkUnlink.Text = "Link";

                //To Check for the delayed exchange segments
                if (CCommonFunctions.IsDelayExists(3, 1) == 1)
                {
                    // These delay flags are only ever set to true in this method; nothing here
                    // clears them, so once a delay is seen the flag stays set for the life of the
                    // form.
                    m_bDelayForBSE = true;
                }

                if (CCommonFunctions.IsDelayExists(4, 1) == 1)
                {
                    m_bDelayForNSEEq = true;
                }

                // This check tests for a result of 1, like the two above.
                if (CCommonFunctions.IsDelayExists(34, 3) == 1)
                {
                    m_bDelayForMCXSXEQ = true;
                }

                // The predefined-portfolio item is disabled only when all three delay flags are
                // true. If any one segment is undelayed, it stays available.
                if (m_bDelayForNSEEq == true
                    && m_bDelayForBSE == true
                    && m_bDelayForMCXSXEQ == true)
                {
                    m_ToolStripMenuItemPredefinedPortfolio.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemPredefinedPortfolio.Enabled = true;
                }
                // Stores the window size at the moment the menu opens.
                m_objSavedWindowSize = this.Size;
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()",
                    ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }

        /// <summary>
        /// When Width of a Column is Changed
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Width is stored by the column's display position, not by its data index. This
                // relies on m_objColumnInfo being rebuilt whenever columns are reordered, as
                // ColumnDisplayIndexChanged does. An attribute array shorter than the column count
                // throws, and the exception is logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }

        /// <summary>
        /// This function brings the form on top.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                //Use to bring application Window on top
                this.BringToFront();
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        } //End of m_dgvGridView_MouseUp()
        /// <summary>
        /// This function brings the form on top.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                //Use to bring application Window on top
                this.BringToFront();
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        } //End of m_PanelHeader_MouseUp()

        private void m_contextMenuAlwaysOnTop_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles the check state by hand on each click. The CheckedChanged handler below
                // then turns the new state into m_bAlwaysOnTopFlag.
                if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                {
                    ((ToolStripMenuItem)sender).CheckState = CheckState.Unchecked;
                }
                else
                {
                    ((ToolStripMenuItem)sender).CheckState = CheckState.Checked;
                }
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_contextMenuAlwaysOnTop_Click()",
                    ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }

        private void m_contextMenuAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                {
                    // Only the flag is recorded here; the form's TopMost property is not changed
                    // in this handler.
                    m_bAlwaysOnTopFlag = true;
                }
                else
                {
                    m_bAlwaysOnTopFlag = false;
                }
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_contextMenuAlwaysOnTop_CheckedChanged()",
                    ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }

        /// <summary>
        /// This function occures when user left clicks on a data grid view cell
        /// </summary>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != -1)
                {
                    // Clicks on the row-header column, with ColumnIndex -1, are ignored so the
                    // stored column always refers to a real column. A later cell paint will
                    // replace this value.
                    m_nColumnIndex = e.ColumnIndex;
                }
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellClick()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }//End of m_dgvGridView_CellClick()

        /// <summary>
        /// Returns first visible column from left side
        /// </summary>
        public int FirstCompletelyVisibleColumnIndex
        {
            get
            {
                // Counts the visible columns and compares that count with the grid's first
                // displayed scrolling column index. This mixes a column index with a count of
                // visible columns, so hidden columns shift where the comparison matches.
                int l_nVisibleColumns = 0;
                foreach (DataGridViewColumn l_objCol in m_dgvGridView.Columns)
                {
                    if (l_objCol.Visible == true)
                    {
                        l_nVisibleColumns++;
                    }
                }

                int index = m_dgvGridView.FirstDisplayedScrollingColumnIndex;

                // Returns the column after the first displayed one, because that one may be only
                // partly visible, unless it is already at index count-1. Example: 10 visible
                // columns with first index 3 gives 4; first index 9 gives 9. With no displayed
                // column, -1 gives 0, or -1 when no columns are visible.
                if (index != l_nVisibleColumns - 1)
                {
                    return index + 1;
                }
                return index;
            }
        }

        /// <summary>
        /// this function sets scroll bars
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Applies the choice to the grid and, through this.ScrollBars, to the form's own
                // setting, then makes the menu show a single checked option.
                m_dgvGridView.ScrollBars = f_objScrollBar;
                //Following For Loop Make All Checkboxes Unchecked
                foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    // Every drop-down entry is cast to ToolStripMenuItem. Any other item type,
                    // such as a separator, throws; the catch logs it and the remaining steps are
                    // skipped.
                    l_objToolStripMenuItem.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                //Following switch case make respective checkbox as checked	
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
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }//End of SetScrollBars()

        /// <summary>
        /// The parent menu entry does nothing itself; the four sub-item handlers below each call
        /// SetScrollBars with their option.
        /// </summary>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilds the column profile from the grid's current order into a new object,
                // then swaps it in. This keeps display-index lookups in ColumnWidthChanged in line
                // with the new order.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                this.FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }

        /// <summary>
        /// This method handles closing of the form
        /// </summary>
        public void CFrmOnlineBulkDeal_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The feed is torn down before m_delUnlinked is raised, so the listener sees the form with
                // its data already released.
                DeInitializeBulkDeal();
                // If DeInitializeBulkDeal throws, the listener is never told of the unlink; the
                // error is only logged and the form still closes.
                if (m_delUnlinked != null)
                {
                    m_delUnlinked(this);
                }
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmOnlineBulkDeal_FormClosing()",
                    ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }

        #region Button Events

        /// <summary>
        /// This function applies the selected profile
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty profile name does nothing: no criteria, title or feed change happens.
                if (m_ComboBoxProfiles.Text == "")
                    return;
                // In case of Portfolio
                m_stFilterCriteria.m_strDescr = m_ComboBoxProfiles.Text;
                // The description, portfolio name and LTP choice are stored before the checks
                // below. Even a '#' profile, or one with no filters, leaves these updated.
                PortfolioName = m_ComboBoxProfiles.Text;
                m_strLTP = m_TPComboBoxLTP.Text;
                if (PortfolioName != null && PortfolioName != "")
                {
                    if (m_bIsTitileVisible == true)
                    {
                        this.Text = m_strTitle + " - " + PortfolioName;
                    }
                    this.Tag = m_strTitle + " - " + PortfolioName;
                }
                else
                {
                    this.Tag = m_strTitle;
                    this.Text = m_strTitle;
                }
                // Maps the LTP combo text to a tab index: "High" gives 1, "Low" gives 2, the
                // high/low display name gives 3, and any other text gives -1. The result is copied
                // into the filter criteria.
                switch (m_TPComboBoxLTP.Text)
                {
                    case "High":
                        m_nTabIndex = 1;
                        break;
                    case "Low":
                        m_nTabIndex = 2;
                        break;
                    case TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW:
                        m_nTabIndex = 3;
                        break;
                    default:
                        m_nTabIndex = -1;
                        break;
                }
                m_stFilterCriteria.m_nTabIndex = m_nTabIndex;
                if (vo != null)
                {
                    //Don't load profile(s) that's name starts with '#' 
                    if (m_ComboBoxProfiles.Text.StartsWith('#'.ToString()))
                        return;
                    // The current feed is torn down before the filter list is rebuilt and checked.
                    // If no filter is selected, the warning is shown but this de-initialisation is
                    // not undone.
                    DeInitializeBulkDeal();
                    FillFilterArray();
                    if (m_ArrReqFilterList.Count > 0)
                    {
                        // The vo delegate receives the profile name and this form; it runs only
                        // when FillFilterArray produced at least one filter.
                        vo(m_ComboBoxProfiles.Text, this);
                    }
                    else
                    {
                        CTopMostMessageBox.Show("Please select Filter(s).", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }

        #endregion

        /// <summary>
        /// When Label Menu Item is Checked
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the heading panel and records the choice in m_bIsLabelVisible.
                if (m_ToolStripMenuItemLabel.Checked == true)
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
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every keystroke updates m_strLabel, including the placeholder text and the
                // moment it is cleared.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }
        /// <summary>
        /// When Heading Book is double clicked enter is hit
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter ends editing by moving focus to the body panel. That triggers LostFocus,
                // which restores the workspace label colours.
                if (e.KeyData == System.Windows.Forms.Keys.Enter)
                {
                    //Close the editing
                    m_PanelBody.Focus();
                }
                else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }
        /// <summary>
        /// This event occures when mouse down on label textbox
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    // Selects the placeholder so that typing overwrites it. Whatever the text, the
                    // box switches to menu colours to show it is being edited.
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }
        /// <summary>
        /// This event occures when focus lost of label txt box
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the workspace's label colours after editing. With no visual-settings
                // workspace attached this throws, and the exception is logged.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }
        /// <summary>
        /// This function is single click on pull as a list.
        /// It will send list of toke ids to calling form.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                    return;
                // Rebuilds the key list from scratch, in grid row order. Null, empty and repeated
                // keys are skipped, so each key is sent once. A grid without a "Key" column
                // throws, and the exception is logged.
                m_objKeyArrayList.Clear();
                int l_nIndex;
                for (l_nIndex = 0; l_nIndex < m_dgvGridView.Rows.Count; l_nIndex++)
                {
                    if (m_dgvGridView.Rows[l_nIndex].Cells["Key"].Value != null
                        && m_dgvGridView.Rows[l_nIndex].Cells["Key"].Value != (object)""
                        && m_objKeyArrayList.Contains(m_dgvGridView.Rows[l_nIndex].Cells["Key"].Value) == false)
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[l_nIndex].Cells["Key"].Value);
                    }
                }

                ArrayList l_objFilteredKeyArrayList = new ArrayList();

                // A clone is passed to InsertMsgCode by reference, so the message codes it inserts
                // do not end up in m_objKeyArrayList.
                l_objFilteredKeyArrayList = (ArrayList)m_objKeyArrayList.Clone();

                CUIFunctions.InsertMsgCode(ref l_objFilteredKeyArrayList);

                fireEventExportToMarketWatch(l_objFilteredKeyArrayList);
                // The list given to the export event is cleared right after the event fires, so a
                // listener that keeps it must copy its contents first.
                l_objFilteredKeyArrayList.Clear();
            }
            catch (Exception ep)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()",
                            ep.Message, (short)EnumErrorType.SUB_ROUTINE_ERROR);
            }
        }
        #endregion
    }
}
