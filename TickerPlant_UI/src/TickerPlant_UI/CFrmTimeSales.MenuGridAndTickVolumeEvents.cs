/*
 * Handles the user actions of the time-and-sales window. The context menu decides which commands
 * are enabled and toggles the header, title, label, float, always-on-top and scroll-bar state; it
 * also routes print and Excel export. Grid painting colours each trade by direction and keeps the
 * tracked column index current. Export takes one of two paths: a plain dump of the grid or, for
 * historical data on certain segments, a sheet built from rows fetched through
 * m_objEventGetCSVString for the chosen date range. ProcessFunctionAsync fills m_objDataSet and
 * rewrites its timestamps, then CallBackOnMainThread binds it to the grid, and closing the window
 * sends a delete request for the subscribed key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class CFrmTimeSales : frmUIBaseAsync, IGeneralUIWindow
    {
        #region FORM EVENT HANDLER

        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The size is captured here so the title toggle can put the window back to exactly
            // this size after it changes ControlBox and Text.
            m_objSavedWindowSize = Size;
            // A privilege check result of zero means export is not permitted, and it overrides
            // every other condition below.
            if (CUIFunctions.IsUserPrivilegesAllowed((int)USERPRIVILEGES.MARKETWATCH_DATASTREAM, (int)MESSAGEACTIONS.EXPORT_TO_EXCEL) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                // Export is offered only when the grid has at least one row, more than three
                // columns, and the global export flag is set; any other case disables the item.
                if ((m_dgvGridView.RowCount != 0) && (m_dgvGridView.ColumnCount > 3))
                {
                    if (CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
            }
            // The menu item text shows the action the user can take next, so a linked window
            // offers "Unlink" and an unlinked one offers "Link".
            if (IsLinkTimeSales)
            {
                m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
            }
            else if (!IsLinkTimeSales)
            {
                m_ToolStripMenuItemLinkUnlink.Text = "Link";
            }
        }

        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Row index -1 is the column header, which is never recoloured.
            if (e.RowIndex != -1)
            {
                if (m_dgvGridView.Columns[e.ColumnIndex].Name == TERMINAL_COLUMN_BUY_SELL_INDICATOR)
                {
                    // Any value other than exactly "BUY", including a blank cell, gets the
                    // down-tick colour.
                    if (Convert.ToString(m_dgvGridView[e.ColumnIndex, e.RowIndex].Value) == "BUY")
                    {
                        m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_UpTickColor;
                    }
                    else
                    {
                        m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_DownTickColor;
                    }
                }

                if (m_dgvGridView.Columns[e.ColumnIndex].Name == "nLastTradedPrice")
                {
                    // When the buy/sell column exists, the price cell takes its colour from that
                    // column in the same row, so price and direction always match.
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                    {
                        if (Convert.ToString(m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, e.RowIndex].Value) == "BUY")
                        {
                            m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_UpTickColor;
                        }
                        else
                        {
                            m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_DownTickColor;
                        }
                    }
                    else
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            // Without a buy/sell column the direction comes from the fourth field
                            // of each row in m_objDataSetTemp. On the first paint every grid row
                            // is coloured, and later paints recolour only row 0.
                            if (m_bInitializeFlag == false)
                            {
                                if (m_objDataSetTemp.Tables.Count > 0)
                                {
                                    int i = 0;
                                    // Temp row i colours grid row i, so the two tables are matched
                                    // by position and the temp table must not have more rows than
                                    // the grid.
                                    for (i = 0; i < m_objDataSetTemp.Tables[0].Rows.Count; i++)
                                    {
                                        if (m_objDataSetTemp.Tables[0].Rows[i].ItemArray[3].ToString() == "BUY")
                                        {
                                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                            {
                                                m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_UpTickColor;
                                            }
                                        }
                                        else
                                        {
                                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                            {
                                                m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_DownTickColor;
                                            }
                                        }
                                    }
                                    // Setting the flag here means the full pass over all rows runs
                                    // only once; later paints take the cheaper row-0 branch below.
                                    m_bInitializeFlag = true;
                                }
                            }
                            else if (m_objDataSetTemp.Tables.Count > 0)
                            {
                                if (m_objDataSetTemp.Tables[0].Rows[0].ItemArray[3].ToString() == "BUY")
                                {
                                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                    {
                                        m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_UpTickColor;
                                    }
                                }
                                else
                                {
                                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                    {
                                        m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_DownTickColor;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Any paint outside the row-header column resets the tracked column to the first fully
            // visible one. Whichever comes last, a paint or a cell click, decides m_nColumnIndex.
            if (e.ColumnIndex != -1)
            {
                m_nColumnIndex = this.FirstCompletelyVisibleColumnIndex;
            }
        }

        /// <summary>
        /// Returns the index one past the first displayed scrolling column, unless that column is
        /// the last visible one. With 6 visible columns, a first displayed index of 2 returns 3,
        /// and an index of 5 returns 5.
        /// </summary>
        public int FirstCompletelyVisibleColumnIndex
        {
            get
            {
                int nVisibleColumnCount = 0;

                // Hidden columns are left out of the count, but the result is still compared
                // against the grid's own column index.
                foreach (DataGridViewColumn objColumn in m_dgvGridView.Columns)
                {
                    if (objColumn.Visible) { nVisibleColumnCount++; }
                }

                int nFirstVisibleColumnIndex =
                    m_dgvGridView.FirstDisplayedScrollingColumnIndex;

                if (nFirstVisibleColumnIndex != nVisibleColumnCount - 1)
                {
                    return nFirstVisibleColumnIndex + 1;
                }
                else
                {
                    return nFirstVisibleColumnIndex;
                }
            }
        }

        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (-1 != e.ColumnIndex)
            {
                // Clicking the row-header column (index -1) leaves the tracked column unchanged.
                m_nColumnIndex = e.ColumnIndex;
            }
        }

        private void m_dgvGridView_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked)
            {
                // The flag is stored alongside the panel's visibility so that saved window
                // settings can restore the header state.
                m_bIsHeaderVisible = true;
                m_panelForHeader.Visible = true;
            }
            else
            {
                m_bIsHeaderVisible = false;
                m_panelForHeader.Visible = false;
            }
         }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                this.ControlBox = true;
                // The title is restored from Tag, so Tag must be set before the title is turned
                // back on.
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Restores the size saved when the context menu opened, so hiding or showing the title
            // bar does not leave the window resized.
            this.Size = m_objSavedWindowSize;
        }

        private void m_ToolStripMenuItemFloat_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            // Live data is exported straight from the grid's contents.
            if (!m_CheckBoxIsHistorical.Checked)
            {
                frmUIBase.m_strExportToExcelTitle = "CFrmTimeSales";
                SetExcelDataForProcess(m_dgvGridView, this.Text, this.Text);
            }
            else if (m_CheckBoxIsHistorical.Checked)
            {
                // For historical data, only the listed segment ids, or segment m_intRTPSEGMENT_24
                // with instrument type 1 or 2, build the sheet from a date-range fetch. Every
                // other segment falls back to the grid export below.
                if (m_nSegmentId == 3 || m_nSegmentId == 4 || m_nSegmentId == 2 || m_nSegmentId == 34 || m_nSegmentId == 9
                    || m_nSegmentId == CConstants.m_intRTPSEGMENT_35
                    || m_nSegmentId == CConstants.m_intRTPSEGMENT_66
                    || (m_nSegmentId == CConstants.m_intRTPSEGMENT_24 &&
                    (m_nInstrumentType == 1 || m_nInstrumentType == 2)))
                {
                // If the date check fails, a message is shown and nothing is exported.
                if(CheckValidationForHistorical())
                    OpenExcel(this.Text, m_dgvGridView);
                }
                else
                {
                    frmUIBase.m_strExportToExcelTitle = "CFrmTimeSales";
                    SetExcelDataForProcess(m_dgvGridView, this.Text, this.Text);
                }
            }
        }
       
        /// <summary>
        /// This method will check validations for historical data
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckValidationForHistorical()
        {            
            // Only a From value strictly earlier than To passes. The comparison uses the full
            // DateTime values, so the time part counts as well.
            if (m_TPDateTimePickerFromDate.Value > m_TPDateTimePickerToDate.Value)
            {                
                MessageBox.Show("From Date cannot be less than To Date.");
                return false;
            }
            else if (m_TPDateTimePickerFromDate.Value == m_TPDateTimePickerToDate.Value)
            {
                MessageBox.Show("From Date and To Date cannot be equal.");
                return false;
            }
            else
            {
                return true;

            }
        }        

        public void OpenExcel(string f_strTitle, DataGridView f_dgvGridView)
        {
            // Any failure while building the sheet is caught here, ends the export and is written
            // to the error log.
            try
            {
                // A return of -1 means no worksheet could be made, and the export stops before
                // anything is written.
                int nInt = GetNewWorkbookExcelWorkSheet(ref m_objWorkSheet);
                if (nInt == -1)
                    return;
                m_objWorkSheet.Cells.Font.Name = "Verdana";
                m_objWorkSheet.Cells.Font.Size = 8;
                m_objWorkSheet.Cells.Interior.Color = ColorTranslator.ToOle(Color.White);
                m_objWorkSheet.Cells.Font.Color = ColorTranslator.ToOle(Color.Black);
                m_objWorkSheet.Cells.Borders.Color = ColorTranslator.ToOle(Color.Gray);

                // The sheet name is built from the hour, minute, second and millisecond, each
                // zero-padded to a fixed width. At 9:05:07.040 it becomes "090507040".
                m_objWorkSheet.Name = DateTime.Now.ToString("HHmmssfff");

                string strFromDate = m_TPDateTimePickerFromDate.Text;
                string strToDate = m_TPDateTimePickerToDate.Text;

                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2 = f_strTitle + "   FROM :" + strFromDate + " To :" + strToDate;
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

                // j is the Excel column, starting at 1 and advancing only for visible grid
                // columns, so hidden columns leave no gaps in header row 3.
                int iCol = 0;
                int j = 1;
                string strAllColumns = "";

                for (iCol = 0; iCol < f_dgvGridView.Columns.Count; iCol++)
                {
                    if (f_dgvGridView.Columns[iCol].Visible == true)
                    {
                        // The timestamp column gets a date-time number format for the whole Excel
                        // column, so the pasted values below the header show as dates.
                        if (f_dgvGridView.Columns[iCol].Name == TERMINAL_COLUMN_NMSG_TIME_STAMP)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[3, j]).EntireColumn.NumberFormat = "dd-mmmm-yyyy hh:mm:ss";
                        }
                        ((Excel.Range)m_objWorkSheet.Cells[3, j]).Value2 = f_dgvGridView.Columns[iCol].HeaderText;
                        ((Excel.Range)m_objWorkSheet.Cells[3, j]).ColumnWidth = 20;
                        ((Excel.Range)m_objWorkSheet.Cells[3, j]).Font.Bold = false;
                        j++;
                        // Visible column names are joined with '^', so visible columns A, B and C
                        // give "A^B^C".
                        if (strAllColumns == "")
                        {
                            strAllColumns = f_dgvGridView.Columns[iCol].Name;
                        }
                        else
                        {
                            strAllColumns = strAllColumns + "^" + f_dgvGridView.Columns[iCol].Name;
                        }
                    }
                }

                ((Excel.Range)m_objWorkSheet.Cells[3, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                ((Excel.Range)m_objWorkSheet.Cells[3, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                // The request string and the '^'-joined names, followed by "|from|to", are handed
                // to the m_objEventGetCSVString handler, which fills strOutputString by reference.
                string strRequestString = "T1|0|0|0|";

                string strALLColumns = strAllColumns;
                strALLColumns = strALLColumns + "|" + strFromDate + "|" + strToDate;

                string strOutputString = "";
                m_objEventGetCSVString.Invoke(new object[] { strRequestString, m_strKeyInfo, strALLColumns, strFromDate, strToDate }, ref strOutputString);

                // The rows are pasted through the clipboard at A4, directly under the header row,
                // and the clipboard is cleared afterwards, so anything the user had copied before
                // is lost.
                if (strOutputString != "")
                {
                    Clipboard.SetText(strOutputString);
                    m_objWorkSheet.Paste((Excel.Range)m_objWorkSheet.get_Range("A4", System.Type.Missing), false);
                    Clipboard.Clear();
                }
                // The footer rows sit below the data. An output that splits into 11 pieces on '\n'
                // puts them at rows 16 and 17, and an empty output puts them at rows 6 and 7.
                string strVersion = "Version  9.0.1.0";
                ((Excel.Range)m_objWorkSheet.Cells[strOutputString.Split('\n').Length + 5, 1]).Value2 = strVersion;
                ((Excel.Range)m_objWorkSheet.Cells[strOutputString.Split('\n').Length + 6, 1]).Value2 = "LorvaDex Ltd";
            }
            catch (Exception objEx)
            {
                // The error is logged but not shown, so a failed export leaves any partly built
                // sheet open and gives the user no message.
                CErrorLog.WriteLog("CFrmTimeSales", "OpenExcel()", objEx.Message, 1);
            }
        }

        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // The window's Tag is used both as the report name and as the title, so it must not be
            // null when printing.
            string strReportTitle = this.Tag.ToString();
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strReportTitle);
            Print();
        }
      
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // The form is repainted before the grid is handed to the print preview.
            this.Refresh();

            string strReportTitle = this.Tag.ToString();
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strReportTitle);
            PrintPreview();
        }

        public void CFrmTimeSales_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The z-order and unlink listeners are told first, before the subscription is dropped.
            if (MDIChildrenZOrderChangeEvent != null)
            {
                MDIChildrenZOrderChangeEvent.Invoke(this);
            }

            if (m_eventUnlinked != null)
            {
                m_eventUnlinked.Invoke(this);
            }

            int nCount = 1;
            string[] strRequest = new string[nCount];

            // The key is copied into the request and then cleared, so any later use of KeyInfo
            // sees an empty key.
            strRequest[0] = m_strKeyInfo.ToString();
            m_strKeyInfo = "";

            // The delete request is sent only when a handler is attached and the key is not blank
            // after trimming, so a window that never subscribed sends nothing.
            if (BcastDeleteRequestevent != null && strRequest[0].Trim().Length > 0)
            {
                BcastDeleteRequestevent.Invoke(strRequest, 1);
            }
        }

        private void CFrmTimeSales_Activated(object sender, EventArgs e)
        {
            if (OnUIPictureChangeEvent != null)
            {
                OnUIPictureChangeEvent.Invoke(this);
            }
        }

        private void CFrmTimeSales_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Escape == e.KeyCode)
            {
                // Escape closes the window through the normal path, so FormClosing still runs its
                // notifications and the delete request.
                Close();
            }
        }
        #endregion

        #region HELPER METHOD

        /// <summary>
        /// Turns a count of seconds past midnight on the first day of 1980 into text, with the
        /// month name from the current culture. For example, 86400 gives the base date plus exactly
        /// one day at 00:00:00.
        /// </summary>
        private string ConvertToDate(double f_dblSeconds)
        {
            try
            {
                string strDateTimeMultiDat = "01/01/1980 00:00:00";
                // The day and the month in the base string are both 01, so parsing gives the same
                // date whichever day/month order the culture uses.
                DateTime DateTimeStrMultiDat = DateTime.Parse(strDateTimeMultiDat);

                double dblSeconds = 0;
                dblSeconds = Convert.ToDouble(f_dblSeconds);

                string strTimeStamp = DateTimeStrMultiDat.AddSeconds(dblSeconds).ToString("dd-MMMM-yyyy HH:mm:ss");                

                return strTimeStamp.Trim();
            }
            catch (Exception)
            {
                // Any failure, such as a seconds value that pushes the date outside the range
                // DateTime allows, yields an empty string instead of an exception.
                return "";
            }
        }
       

        #endregion

        
        #region PROPERTIES

        public string KeyInfo
        {
            get
            {
                return this.m_strKeyInfo;
            }
            set
            {
                this.m_strKeyInfo = value;
            }
        }

        public int ContractInfo
        {
            get
            {
                return this.m_nContractInfo;
            }
            set
            {
                this.m_nContractInfo = value;
            }
        }

        public string KeyDetailInfo
        {
            get
            {
                return this.m_strKeyDetailInfo;
            }
            set
            {
                this.m_strKeyDetailInfo = value;
            }
        }

        /// <summary>
        /// Property for Check Tickvolume selected or not
        /// </summary>
        public short CheckTickVolume
        {
            // This holds 1 when the tick-volume checkbox is checked and 0 when it is not, as set
            // by m_ChkBoxOnTickVolume_CheckedChanged.
            get { return m_nTickVolumeChecked; }
            set { m_nTickVolumeChecked = value; }
        }
        
        /// <summary>
        /// Property for TickVolumeValue assign
        /// </summary>
        public int TickVolumeValue
        {
            get { return m_nTickVolumeValue; }
            set { m_nTickVolumeValue = value; }
        }
        #endregion

        #region frmUIBase Abstract Members

        public override void ProcessFunctionAsync()
        {
            // The lock is held only while RaiseBaseEvent fills the data set by reference; the
            // timestamp rewrite below runs outside it.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }

            if (m_objDataSet.Tables.Count > 0)
            {
                // Each row's timestamp is parsed, shifted by the time-zone offset in seconds, and
                // written back as formatted text. m_strLastUpdateTime ends up holding the last
                // row's value, and an unparseable timestamp throws out of this method.
                for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                {
                    string strMessageTime = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString();
                    m_strLastUpdateTime = Convert.ToDateTime(strMessageTime).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm:ss"); //HH = 24 hrs || hh = 12 hrs
                    m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NMSG_TIME_STAMP] = m_strLastUpdateTime;
                }
            }
        }

        /// <summary>
        /// Runs on the window's thread once ProcessFunctionAsync has filled m_objDataSet: hides the
        /// loading panel and shows the ticks, as the column-selection handler does.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            m_PanelFront.Visible = false;
            if (m_objDataSet.Tables.Count > 0)
            {
                // Only the first table is bound to the grid, and zero values are blanked after
                // binding because SetZeroToBlank works on the bound rows.
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                SetZeroToBlank();
            }
        }

        private void alwaysToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The flag simply mirrors the check state; it changes nothing about the window itself
            // here.
            if (m_toolstrimMenuItemAlwaysOnTop.Checked)
            {
                m_bAlwaysOnTopStatusFlag = true;
            }
            else
            {
                m_bAlwaysOnTopStatusFlag = false;
            }
        }

        private void m_toolstrimMenuItemAlwaysOnTop_Click(object sender, EventArgs e)
        {
            // Toggling Checked by hand fires CheckedChanged, which then updates the always-on-top
            // flag.
            if (m_toolstrimMenuItemAlwaysOnTop.Checked == true)
            {
                m_toolstrimMenuItemAlwaysOnTop.Checked = false;
            }
            else
            {
                m_toolstrimMenuItemAlwaysOnTop.Checked = true;
            }
        }

        public void ClearHeaderContent()
        {
            
            m_labelLTPValue.Text = "";
            m_labelNetChangeValue.Text = "";
            m_labelPercentChangeValue.Text = "";
            m_labelOpenPriceValue.Text = "";
            m_labelHighPriceValue.Text = "";
            m_labelLowPriceValue.Text = "";
            
            m_labelPreviousClosePriceValue.Text = "";
            m_labelTotalBuyCountValue.Text = "";
            m_labelTotalSellCountValue.Text = "";
            m_labelTotalBuyVolumeValue.Text = "";
            m_labelTotalSellVolumeValue.Text = "";
            m_labelTotalTradedVolume.Text = "";

            // The buy/sell counts, the volume totals and the remembered previous volume are reset
            // along with the labels, so new data starts from zero.
            m_nBuyCount = 0;
            m_nSellCount = 0;

            m_nBuyVolume = 0;
            m_nSellVolume = 0;

            m_nOldVolume = 0;
        }

        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            // Every item in the dropdown is cast to ToolStripMenuItem by the foreach, so a
            // separator or any other item type in that list would throw.
            foreach (ToolStripMenuItem m_menu in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                m_menu.Checked = false;
            }

            // The choice is kept on the ScrollBars property as well as on the grid, and exactly
            // one menu item is then checked to match it.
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
                default:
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

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_panelForHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The stored width is indexed by the grid column index, so m_objColumnAttr must line
            // up with the grid's columns.
            m_objColumnInfo.m_objColumnAttr[e.Column.Index].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// Selects the placeholder heading text on mouse down
        /// and changes the colour of the textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse down trims the text before comparing it with the placeholder, so the
            // placeholder is selected even when spaces surround it.
            if (m_TxtBoxLabel.Text.Trim() == ("ENTER HEADING HERE").ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// Moves the focus to the body on Enter, otherwise
        /// removes the placeholder heading text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Return moves focus away, which triggers LostFocus and the restore of the workspace
            // colours.
            if ((Keys.Return == e.KeyData))
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == ("ENTER HEADING HERE").ToUpper())
            {
                // KeyDown runs before the typed character is inserted, so the placeholder is
                // cleared first and the key the user pressed becomes the first character of the
                // new heading.
                m_TxtBoxLabel.Text = "";
            }
        }

        /// <summary>
        /// To Set Text in the previous TxtBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Every edit is copied into m_strLabel at once, so the stored heading is always the
            // current text.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Set back color and forecolor accoding to txtbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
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

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                // The position to return to when docking is the current location, unless a
                // workspace is loading, in which case the saved dock location is used.
                if (CheckWorkSpaceLoad == false)
                {
                    m_Point = this.Location;
                }
                else
                {
                    m_Point = m_bDockLocation;
                }
                // Clearing MdiParent lifts the window out of the MDI container before
                // FloatChildWindow is called.
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                // Unchecking Float puts the window back at the position remembered when it was
                // floated.
                this.Location = m_Point;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// To Fixed The Fixed Tiker Volume Value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ChkBoxOnTickVolume_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkBoxOnTickVolume.Checked)
            {
                m_TxtBoxTickVolumeValue.Enabled = true;
                m_nTickVolumeChecked = 1;
            }
            else
            {
                m_TxtBoxTickVolumeValue.Enabled = false;
                m_nTickVolumeChecked = 0;
                // Clearing the text means a later Apply takes the else branch and sends a tick
                // volume of 0.
                m_TxtBoxTickVolumeValue.Text = "";
            }
        }

        /// <summary>
        /// For Refresh Data Base On Value fill in The TextBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            if (m_TxtBoxTickVolumeValue.Text != "" && m_ChkBoxOnTickVolume.Checked == true)
            {
                // Non-numeric or out-of-range text is rejected with a message and no request is
                // made.
                int nTickVolumeValue;
                if (!int.TryParse(m_TxtBoxTickVolumeValue.Text, out nTickVolumeValue))
                {
                    MessageBox.Show("Tick volume must be a whole number.");
                    return;
                }
                m_nTickVolumeValue = nTickVolumeValue;
                FormAndProcessRequest(m_strKeyInfo);
            }
            else
            {
                // A blank box or an unchecked filter still sends a request, with a tick volume of
                // 0.
                m_nTickVolumeValue = 0;
                FormAndProcessRequest(m_strKeyInfo);
            }

        }

        /// <summary>
        /// When User Press return the Call for check Tick volume is blank or not
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxTickVolumeValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The Apply handler does not use its sender or event arguments, so passing null
                // for both is fine.
                m_BtnApply_Click(null, null);
            }
        }

        /// <summary>
        /// Try to copy Subscribe form object
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors raised by handlers of the copy event are logged instead of being passed
                // back up to the menu.
                fireEventCopyObject(this);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmTimeSales", "m_ToolStripMenuItemCopyObject_Click()", objEx.Message, 1);
            }
        }

        /// <summary>
        /// Try to Cut Subscribe form btw mdi parent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // As with copy, errors from handlers of the cut event are written to the error log
                // and go no further.
                fireEventCutObject(this);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmTimeSales", "m_ToolStripMenuItemCutObject_Click()", objEx.Message, 1);
            }
        }
        
        #endregion
    }
}
