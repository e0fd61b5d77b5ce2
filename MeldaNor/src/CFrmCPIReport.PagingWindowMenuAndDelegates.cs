/*
 * Builds the yearly grid's column layout and handles paging, date and report-type input, and
 * window menu commands for the report form. Column setup copies up to ten usable columns from the
 * first table of m_objDataSet and then appends four fixed columns, recording each slot in
 * m_objColumnPos. The Go button, Enter in the page box, and the previous and next buttons check
 * the page text against m_nResultantPageCount before calling FormAndProcessRequest. Enter in
 * either date box re-checks the report type, the selections and the dates, and then either rebinds
 * the data already loaded or issues a new request. The menu handlers keep the m_bMinimize and
 * m_bMaximize flags in step with the form's size.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;


namespace MeldaNor
{
    public partial class CFrmCPIReport : frmUIBase
    {
        #region AddHandler
        /// <summary>
        /// Fills f_objColumnInfo and returns 0, or -1 after logging if any step throws, for example
        /// when m_objColumnAttr has too few slots. Data columns come first, left aligned and 160
        /// wide. Each keeps its table index as m_nColoumnId, and its slot is stored in
        /// TERMINAL_COLUMN_CA_YEARLY. Four fixed columns 80 wide follow. Example: columns A,
        /// sSymbolForYear, B, C put A, B and C in slots 0 to 2, with C shown as "Index", then Key
        /// through SymbolForChartForIndex in slots 3 to 6, giving a count of 7. With no tables,
        /// only the four fixed columns are set and the count is 4.
        /// </summary>
        private short ReturnDefaultProfileDoubleGridCAYrly(ref TickerPlant_UI.CUIColumnInfo f_objColumnInfo)
        {
            try
            {

                // nLoop counts the columns copied so far and indexes TERMINAL_COLUMN_CA_YEARLY,
                // and nCountColum is the next free slot in m_objColumnAttr. Before the fixed
                // columns are added, the two values always move together.
                int nLoop = 0;
                int nCountColum = 0;
                int nCurrentIndex = 0;

                if (m_objDataSet.Tables.Count >= 1)
                {

                    for (nCurrentIndex = 0; nCurrentIndex < m_objDataSet.Tables[0].Columns.Count; nCurrentIndex++)
                    {
                        // Once ten columns are copied, the switch is skipped, so any further table
                        // columns are ignored.
                        if (nLoop < 10)
                            switch (m_objDataSet.Tables[0].Columns[nCurrentIndex].ColumnName)
                            {
                                // These five columns are left out of the grid layout. They take no
                                // slot and do not advance either counter.
                                case "sSymbolForYear":
                                case "sSymbolForIndex":
                                case "nSegmentId":
                                case "nFTCode":
                                case "nInstrumentType":
                                    break;
                                default:
                                    // The test is on the position in the table, not the slot, so
                                    // the column at table index 3 is renamed "Index" even when
                                    // skipped columns come before it. Its internal name still
                                    // stays the real column name.
                                    if (nCurrentIndex == 3)
                                        f_objColumnInfo.m_objColumnAttr[nCountColum].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Index");
                                    else
                                        f_objColumnInfo.m_objColumnAttr[nCountColum].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(m_objDataSet.Tables[0].Columns[nCurrentIndex].ColumnName);
                                    f_objColumnInfo.m_objColumnAttr[nCountColum].m_btName = System.Text.Encoding.ASCII.GetBytes(m_objDataSet.Tables[0].Columns[nCurrentIndex].ColumnName);
                                    f_objColumnInfo.m_objColumnAttr[nCountColum].m_nColoumnId = nCurrentIndex;
                                    f_objColumnInfo.m_objColumnAttr[nCountColum].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                    // The slot is stored as a byte, so the layout assumes slot
                                    // numbers stay below 256.
                                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CA_YEARLY[nLoop++] = (byte)nCountColum;
                                    f_objColumnInfo.m_objColumnAttr[nCountColum].m_nWidth = 160;
                                    nCountColum++;
                                    break;
                            }
                    }
                }


                //1272
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_btName =
                    System.Text.Encoding.ASCII.GetBytes("Key");
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_nColoumnId = 1272;
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_btDisplayName =
                    System.Text.Encoding.ASCII.GetBytes("Key");

                f_objColumnInfo.m_objColumnAttr[nCountColum].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                // The fixed columns are placed right after the last copied data column, and their
                // slots are recorded so other code can find them without knowing how many data
                // columns came first.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = (byte)nCountColum;
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_nWidth = 80;
                nCountColum++;

                //1273
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_btName =
                    System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_nColoumnId = 1273;
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_btDisplayName =
                    System.Text.Encoding.ASCII.GetBytes("SymbolForChart");

                f_objColumnInfo.m_objColumnAttr[nCountColum].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = (byte)nCountColum;
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_nWidth = 80;
                nCountColum++;

                // 1280
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_btName =
                    System.Text.Encoding.ASCII.GetBytes("KeyForIndex");
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_nColoumnId = 1280;
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_btDisplayName =
                    System.Text.Encoding.ASCII.GetBytes("KeyForIndex");
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY_FOR_INDEX = (byte)nCountColum;
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_nWidth = 80;
                nCountColum++;

                //1281
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_btName =
                   System.Text.Encoding.ASCII.GetBytes("SymbolForChartForIndex");
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_nColoumnId = 1281;
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_btDisplayName =
                    System.Text.Encoding.ASCII.GetBytes("SymbolForChartForIndex");
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_INDEX = (byte)nCountColum;
                f_objColumnInfo.m_objColumnAttr[nCountColum].m_nWidth = 80;
                nCountColum++;


                // The total counts data columns plus the four fixed ones, and it tells the grid
                // how many m_objColumnAttr entries are in use.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nCountColum;

                return 0;
            }
            catch (System.Exception eSource)
            {

                CErrorLog.WriteLog(m_strFormName, "ReturnDefaultProfileDoubleGrid()", eSource.Message, 3);
                return -1;
            }
        }

        private void m_btnGo_Click(object sender, EventArgs e)
        {
            // Clicking Go and pressing Enter in the page box both go through the same validation.
            GetFilteredPageInfo();
        }

        private void m_TPTextBoxCurrentPage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                GetFilteredPageInfo();
            }
        }

        /// <summary>
        /// Validates the typed page number and only then requests that page. If the text is not a
        /// number, Convert.ToInt32 throws, and the catch logs the error without a message box.
        /// </summary>
        private void GetFilteredPageInfo()
        {
            try
            {
                // An empty box is refilled with m_nCurrentPageCount so the page shown and the page
                // stored stay the same.
                if (m_TPTextBoxCurrentPage.Text == "")
                {
                    CTopMostMessageBox.Show("Please Enter Page Number", "US-FedRate");
                    m_TPTextBoxCurrentPage.Text = Convert.ToString(m_nCurrentPageCount);
                    m_TPTextBoxCurrentPage.Focus();
                    return;
                }
                else if (Convert.ToInt32(m_TPTextBoxCurrentPage.Text) <= 0 || Convert.ToInt32(m_TPTextBoxCurrentPage.Text) > m_nResultantPageCount)
                {
                    CTopMostMessageBox.Show("Please Enter Valid Page Number", "US-FedRate");
                    m_TPTextBoxCurrentPage.Text = Convert.ToString(m_nCurrentPageCount);
                    m_TPTextBoxCurrentPage.Focus();
                    return;
                }
                FormAndProcessRequest();
            }
            catch (System.Exception objectException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetFilteredPageInfo()", objectException.Message, 3);
            }
        }

        private void m_TPTextBoxFromDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                GetFilteredReprtTypeInfo();
            }
        }

        private void m_TPTextBoxToDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                GetFilteredReprtTypeInfo();
            }
        }

        /// <summary>
        /// Chooses between two request paths based on the report type shown in the combo box. The
        /// US-FedRate path uses a date range. Every other type uses the year and month combos and
        /// needs at least one item in m_ArrayListCheck.
        /// </summary>
        private void GetFilteredReprtTypeInfo()
        {
            try
            {
                if (m_TPComboBoxReportTypeSingleGrid.Text != "US-FedRate")
                {
                    if (m_ArrayListCheck.Count == 0)
                    {
                        CTopMostMessageBox.Show(TERMINAL_DESCR_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The month number is its position in m_objArrayListMonthNames plus one, so
                    // the first name gives 1 and text not in the list gives 0. If the year and
                    // month have not changed, the loaded table is rebound with no new request, and
                    // an empty or missing table leaves the grid as it is.
                    if ((m_strCurrentFinancialYear == m_TPComboBoxYear.Text) && (m_nCurrentMonth == (m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonth.Text) + 1)))
                    {
                        if (m_objDataSet.Tables.Count == 0)
                            return;
                        if (m_objDataSet.Tables[0].Rows.Count == 0)
                            return;
                        BindDataGridView();
                        SetZeroToBlank();
                    }
                    else
                    {
                        // The stored year and month are updated before the request is built, so
                        // the next call with the same choices takes the rebind path.
                        m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                        m_strCurrentMonth = m_TPComboBoxMonth.Text;
                        m_nCurrentMonth = m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonth.Text) + 1;
                        if (m_strReportTitle == "US-GDP")
                            GetGDPDataOnApply();
                        else
                            m_strRequestDate = "01-" + m_strCurrentMonth + "-" + m_strCurrentFinancialYear;
                        FormAndProcessRequest();
                    }
                }
                else
                {
                    if (m_TPTextBoxFromDate.Text == "")
                    {
                        CTopMostMessageBox.Show("Please Select From Date", "US-FedRate");
                        m_TPTextBoxFromDate.Focus();
                        return;
                    }
                    if (m_TPTextBoxToDate.Text == "")
                    {
                        CTopMostMessageBox.Show("Please Select To Date", "US-FedRate");
                        m_TPTextBoxToDate.Focus();
                        return;
                    }

                    // Text that cannot be read as a date makes Convert.ToDateTime throw, and the
                    // catch logs the error.
                    DateTime fromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                    DateTime toDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);
                    // When m_pfnGetCurrentServerTime is null, m_nTimeStamp keeps whatever value it already held, and that
                    // older value is what the current-date check uses.
                    if (m_pfnGetCurrentServerTime != null)
                        m_pfnGetCurrentServerTime(ref m_nTimeStamp);
                    // m_nTimeStamp is read as seconds after the base date in this expression. For
                    // example, 86400 lands one day after it. Only the date part is compared, so a
                    // From date equal to today is accepted.
                    if (DateTime.Compare(DateTime.Parse("01/01/" + "1980").AddSeconds(m_nTimeStamp).Date, fromDate.Date) < 0)
                    {
                        CTopMostMessageBox.Show("From Date Should Not Be Greater Than Current Date", "US-FedRate");
                        m_TPTextBoxFromDate.Focus();
                        return;
                    }
                    if (DateTime.Compare(toDate.Date, fromDate.Date) < 0)
                    {
                        CTopMostMessageBox.Show("From Date Should Not Be Greater Than To Date", "US-FedRate");
                        m_TPTextBoxFromDate.Focus();
                        return;
                    }
                    // A date-range result is not paged, so the paging controls are hidden before
                    // the request.
                    this.m_btnPreviousPage.Visible = false;
                    this.m_btnNextPage.Visible = false;
                    this.m_TPTextBoxCurrentPage.Visible = false;
                    this.m_LabelCurrentPage.Visible = false;
                    this.m_btnGo.Visible = false;
                    FormAndProcessRequest();
                }
            }
            catch (System.Exception objectException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetFilteredReprtTypeInfo()", objectException.Message, 3);
            }
        }

        /// <summary>
        /// Moves back one page by writing the new number into the page box before
        /// FormAndProcessRequest runs.
        /// </summary>
        private void m_btnPreviousPage_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_TPTextBoxCurrentPage.Text == "")
                {
                    CTopMostMessageBox.Show("Please Enter Page Number", "US-FedRate");
                    m_TPTextBoxCurrentPage.Text = Convert.ToString(m_nCurrentPageCount);
                    m_TPTextBoxCurrentPage.Focus();
                    return;
                }
                // On page 1 or lower, the box is reset to m_nCurrentPageCount and no request is
                // made.
                if (!(Convert.ToInt32(m_TPTextBoxCurrentPage.Text) > 1))
                {
                    m_TPTextBoxCurrentPage.Text = Convert.ToString(m_nCurrentPageCount);
                    m_TPTextBoxCurrentPage.Focus();
                    return;
                }
                int pageCount = Convert.ToInt32(m_TPTextBoxCurrentPage.Text);
                pageCount--;
                m_TPTextBoxCurrentPage.Text = Convert.ToString(pageCount);
                m_TPTextBoxCurrentPage.Focus();
                FormAndProcessRequest();
            }
            catch (System.Exception objectException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnPreviousPage_Click()", objectException.Message, 3);
            }
        }

        /// <summary>
        /// Moves forward one page, the same way as the previous-page handler.
        /// </summary>
        private void m_btnNextPage_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_TPTextBoxCurrentPage.Text == "")
                {
                    CTopMostMessageBox.Show("Please Enter Page Number", "US-FedRate");
                    m_TPTextBoxCurrentPage.Text = Convert.ToString(m_nCurrentPageCount);
                    m_TPTextBoxCurrentPage.Focus();
                    return;
                }
                // When the typed page is already m_nResultantPageCount or higher, the box is reset
                // and no request is made. For example, with 5 pages, "5" stays on 5 and "4"
                // becomes 5.
                if (!(Convert.ToInt32(m_TPTextBoxCurrentPage.Text) < m_nResultantPageCount))
                {
                    m_TPTextBoxCurrentPage.Text = Convert.ToString(m_nCurrentPageCount);
                    m_TPTextBoxCurrentPage.Focus();
                    return;
                }
                int pageCount = Convert.ToInt32(m_TPTextBoxCurrentPage.Text);
                pageCount++;
                m_TPTextBoxCurrentPage.Text = Convert.ToString(pageCount);
                m_TPTextBoxCurrentPage.Focus();
                FormAndProcessRequest();
            }
            catch (System.Exception objectException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnNextPage_Click()", objectException.Message, 3);
            }
        }
        #endregion AddHandler

        #region Menu Item Event Handling

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes this form to fireEventCopyObject, and logs any exception instead of
                // letting it reach the menu.
                fireEventCopyObject(this);
            }
            catch (System.Exception objectException)
            {
                CErrorLog.WriteLog("CFrmCPIReport", "m_ToolStripMenuItemCopyObject_Click()", objectException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (System.Exception objectException)
            {
                CErrorLog.WriteLog("CFrmCPIReport", "m_ToolStripMenuItemCutObject_Click()", objectException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Marks the form as minimized and not maximized, which the Restore handler relies on.
            this.WindowState = FormWindowState.Minimized;

            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared first, so this handler goes through Maximise and leaves
            // m_bMaximize true and m_bMinimize false.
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
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// On the first restore after a workspace load, the form goes back to its default size and
        /// position, and the flag is cleared so this happens only once. After that, a minimized
        /// form that was not maximized gets maximized, and a maximized form returns to
        /// m_objRestoreSize and m_objLocation.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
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
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        #endregion Menu Item Event Handling

        #region Delegate
        public delegate void m_delCommonData();
        /// <summary>
        /// Has the same shape as the server-time callback used above, which writes an int timestamp
        /// through a ref parameter.
        /// </summary>
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);
        #endregion
    }
}
