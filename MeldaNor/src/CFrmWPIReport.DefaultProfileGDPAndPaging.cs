/*
 * Supplies default column layouts for the FDI monthly and GDP yearwise grids, and handles the
 * form's paging, keyboard and apply controls. Each layout method writes a column's name, id,
 * header text, alignment and width into CUIColumnInfo, notes the slot index in m_objColumnPos, and
 * stores the final count in m_nNoOfSelectedColumns. The paging handlers read the page text box and
 * check it against m_nCurrentPageCount and m_nResultantPageCount before calling
 * FormAndProcessRequest. The Enter-key and Apply handlers compare m_strReportType or the currency
 * combo text with fixed strings to pick a report-specific fetch method. The Tab handlers move
 * focus around a fixed loop of controls, and the month helpers fill one list in calendar order and
 * two combo boxes in April-first order.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        #region FDIMonthly
        private short ReturnDefaultProfileFDIMonthly(ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // nColumnNo is both the slot being written and the number of columns filled so
                // far. Each block increments it after filling a slot, so reordering the blocks
                // changes only the slot numbers saved in m_objColumnPos.
                int nColumnNo = 0;

                //For FDI monthly
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("sMonth");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_SMONTH;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Month");
                // The month label is left-aligned. Every numeric column after it is right-aligned.
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                // Records the slot this column landed in so it can be found by field name instead
                // of a hard-coded index. Each block does this immediately after setting the
                // attributes for that slot.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SMONTH = nColumnNo;
                // Widths add up to 60 + 8 × 120 = 1020 for the full default layout.
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 60;
                nColumnNo++;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("nCurrentYear");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_FDI_MONTHLY_CURRENT_YEAR_VALUE;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("CurrentYear");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FDI_MONTHLY_CURRENT_YEAR_VALUE = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 120;
                nColumnNo++;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("nCurrentYrPercentChngM");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_FDI_MONTHLY_CURRENT_YEAR_PERCHGMOM;
                // All three month-on-month columns share the TERMINAL_CHART_TITLE_MONTH header,
                // and all three year-on-year columns share TERMINAL_CHART_TITLE_PERCENT. Headers
                // alone therefore do not tell the year groups apart; the column ids and m_btName
                // values do.
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_MONTH);
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FDI_MONTHLY_CURRENT_YEAR_PERCHGMOM = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 120;
                nColumnNo++;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("nCurrentYrPercentChngY");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_FDI_MONTHLY_CURRENT_YEAR_PERCHGYOY;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FDI_MONTHLY_CURRENT_YEAR_PERCHGYOY = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 120;
                nColumnNo++;
                // The previous-year group repeats the current-year pattern in slots 4 to 6, with
                // its own enum ids and position fields.
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("nPrevYear");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_FDI_MONTHLY_PRE_YEAR_VALUE;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("PrevYear");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FDI_MONTHLY_PRE_YEAR_VALUE = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 120;
                nColumnNo++;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("nPrevYrPercentChngM");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_FDI_MONTHLY_PREV_YEAR_PERCHGMOM;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_MONTH);
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FDI_MONTHLY_PREV_YEAR_PERCHGMOM = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 120;
                nColumnNo++;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("nPrevYrPercentChngY");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_FDI_MONTHLY_PREV_YEAR_PERCHGYOY;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FDI_MONTHLY_PREV_YEAR_PERCHGYOY = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 120;
                nColumnNo++;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("nSecPrevYear");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_FDI_MONTHLY_SEC_PRE_YEAR_VALUE;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SecPrevYear");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FDI_MONTHLY_SEC_PRE_YEAR_VALUE = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 120;
                nColumnNo++;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("nSecPrevYrPercentChngM");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_FDI_MONTHLY_SEC_PREV_YEAR_PERCHGMOM;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_MONTH);
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FDI_MONTHLY_SEC_PREV_YEAR_PERCHGMOM = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 120;
                nColumnNo++;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("nSecPrevYrPercentChngY");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_FDI_MONTHLY_SEC_PREV_YEAR_PERCHGYOY;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FDI_MONTHLY_SEC_PREV_YEAR_PERCHGYOY = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 120;
                nColumnNo++;
                // After the ninth increment, nColumnNo is 9, so the grid is told that nine columns
                // are selected.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColumnNo;
                return 0;
            }
            catch (Exception ex)
            {
                // The error is logged under the ColumnProfile category. The -1 return is the only
                // signal the caller gets that the layout may be incomplete.
                CErrorLog.WriteLog(m_strFormName, "ReturnDefaultProfileFDIMonthly()", ex.Message, CErrorLog.enErrorType.ColumnProfile);
                return -1;
            }
        }
        #endregion FDIMonthly

        #region GDP Yearwise
        /// <summary>
        /// Fills eight slots: a Sector description column, five year-offset value columns, then the
        /// Key and SymbolForChart columns. It returns 0 on success and -1 on any exception. As with
        /// the FDI layout, m_objColumnAttr needs at least eight existing entries.
        /// </summary>
        private short ReturnDefaultProfileGDP(ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // This is the running slot index and count, starting again from 0 for this layout.
                int nColumnNo = 0;

                // Sector is the only left-aligned column, and at 160 it is the widest. Total
                // default width is 160 + 5 × 100 + 2 × 80 = 820.
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("sDescription");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_SDESCRIPTION;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Sector");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 160;
                nColumnNo++;

                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("1YrBeforeColumn");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_1YRBEFORE;
                // The year-offset columns get an empty display name here, so this method sets no
                // header text for them.
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_1YRBEFORE = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 100;
                nColumnNo++;

                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("2YrBeforeColumn");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_2YRBEFORE;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_2YRBEFORE = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 100;
                nColumnNo++;


                // Slots 3 to 5 repeat the same pattern for the 3-, 4- and 5-year offsets, each 100
                // wide.
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("3YrBeforeColumn");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_3YRBEFORE;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_3YRBEFORE = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 100;
                nColumnNo++;

                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("4YrBeforeColumn");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_4YRBEFORE;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_4YRBEFORE = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 100;
                nColumnNo++;

                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("5YrBeforeColumn");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_5YRBEFORE;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_5YRBEFORE = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 100;
                nColumnNo++;

                // Key and SymbolForChart are added as ordinary 80-wide columns in slots 6 and 7,
                // with display names equal to their internal names.
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_KEY;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Key");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 80;
                nColumnNo++;

                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nColoumnId = (int)enTERMINAL_COLUMN_ID.TERMINAL_COLUMN_SYMBOL_FOR_CHART;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nColumnNo;
                f_objColumnInfo.m_objColumnAttr[nColumnNo].m_nWidth = 80;
                nColumnNo++;

                // nColumnNo is 8 at this point, which gives the selected-column count.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColumnNo;
                return 0;
            }
            catch (Exception ex)
            {

                // Same failure contract as the FDI layout: the error is logged and -1 is returned,
                // and slots already written are left as they are.
                CErrorLog.WriteLog(m_strFormName, "ReturnDefaultProfileGDP()", ex.Message, CErrorLog.enErrorType.ColumnProfile);
                return -1;
            }
        }
        #endregion GDP Yearwise

        /// <summary>
        /// Moves one page back using the number currently typed in the page box, not
        /// m_nCurrentPageCount. Non-numeric text makes Convert.ToInt32 throw, and the catch only
        /// logs it, leaving the box unchanged.
        /// </summary>
        private void m_btnPreviousPage_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty box gets a prompt and is restored to m_nCurrentPageCount, so the user
                // sees the last page that was loaded.
                if (m_TPTextBoxCurrentPage.Text == "")
                {
                    CTopMostMessageBox.Show("Please Enter Page Number", "US-FedRate");
                    m_TPTextBoxCurrentPage.Text = Convert.ToString(m_nCurrentPageCount);
                    m_TPTextBoxCurrentPage.Focus();
                    return;
                }
                // At page 1 or below there is no earlier page. The box is quietly reset to
                // m_nCurrentPageCount without a message, and no request is sent.
                if (Convert.ToInt32(m_TPTextBoxCurrentPage.Text) <= 1)
                {
                    m_TPTextBoxCurrentPage.Text = Convert.ToString(m_nCurrentPageCount);
                    m_TPTextBoxCurrentPage.Focus();
                    return;
                }
                // Only the lower bound is tested here. For example, "3" becomes "2" and a request
                // follows. A typed value above m_nResultantPageCount is decremented and requested
                // without an upper check.
                int nPageValue = Convert.ToInt32(m_TPTextBoxCurrentPage.Text);
                nPageValue--;
                m_TPTextBoxCurrentPage.Text = Convert.ToString(nPageValue);
                m_TPTextBoxCurrentPage.Focus();
                // The new page number is written into the box before the request, so
                // FormAndProcessRequest runs with the box already showing the target page.
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnPreviousPage_Click()", ex.Message, CErrorLog.enErrorType.ColumnProfile);
            }
        }

        /// <summary>
        /// Mirrors the previous-page handler but steps forward, with m_nResultantPageCount as the
        /// ceiling.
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
                // With 5 result pages, a box showing "5" or more is reset to m_nCurrentPageCount
                // and nothing is requested. A box showing "4" goes on to step to 5.
                if (Convert.ToInt32(m_TPTextBoxCurrentPage.Text) >= m_nResultantPageCount)
                {
                    m_TPTextBoxCurrentPage.Text = Convert.ToString(m_nCurrentPageCount);
                    m_TPTextBoxCurrentPage.Focus();
                    return;
                }
                // Only the upper bound is tested, so a typed "0" would advance to "1" and be
                // requested.
                int nPageValue = Convert.ToInt32(m_TPTextBoxCurrentPage.Text);
                nPageValue++;
                m_TPTextBoxCurrentPage.Text = Convert.ToString(nPageValue);
                m_TPTextBoxCurrentPage.Focus();
                // The same request entry point as the previous-page button and the Go button. All
                // three differ only in how they set the page box first.
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnNextPage_Click()", ex.Message, CErrorLog.enErrorType.ColumnProfile);
            }
        }

        /// <summary>
        /// Go applies whatever page number is typed, using the validation in GetFilteredPageInfo.
        /// </summary>
        private void m_btnGo_Click(object sender, EventArgs e)
        {
            GetFilteredPageInfo();
        }

        /// <summary>
        /// Shared by the Go button and Enter in the page box. A value below 1 or above
        /// m_nResultantPageCount is rejected with a message; any other number is passed to
        /// FormAndProcessRequest as typed.
        /// </summary>
        private void GetFilteredPageInfo()
        {
            try
            {
                // An empty box gets a different message from an out-of-range one, and both restore
                // the last loaded page number.
                if (m_TPTextBoxCurrentPage.Text == "")
                {
                    CTopMostMessageBox.Show("Please Enter Page Number", "US-FedRate");
                    m_TPTextBoxCurrentPage.Text = Convert.ToString(m_nCurrentPageCount);
                    m_TPTextBoxCurrentPage.Focus();
                    return;
                }
                // With m_nResultantPageCount at 5: "0" and "6" are rejected, while "1" to "5"
                // pass. The text is parsed twice, and non-numeric input throws on the first parse
                // and is logged by the catch.
                if (Convert.ToInt32(m_TPTextBoxCurrentPage.Text) <= 0 || Convert.ToInt32(m_TPTextBoxCurrentPage.Text) > m_nResultantPageCount)
                {
                    CTopMostMessageBox.Show("Please Enter Valid Page Number", "US-FedRate");
                    m_TPTextBoxCurrentPage.Text = Convert.ToString(m_nCurrentPageCount);
                    m_TPTextBoxCurrentPage.Focus();
                    return;
                }
                // Unlike the arrow buttons, the typed number is not changed before the request.
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetFilteredPageInfo()", ex.Message, CErrorLog.enErrorType.ColumnProfile);
            }
        }

        /// <summary>
        /// Enter in the from-date box picks a fetch path by the exact text of the currency-rates
        /// combo. Five listed sub-report names use the shared RBI method, and anything else,
        /// including an empty combo, uses the report-type method. Other keys are ignored.
        /// </summary>
        private void m_TPTextBoxFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // These comparisons are exact and case-sensitive, so combo text that differs even
                // in spacing from the listed names goes to GetFilteredReprtTypeInfo.
                if (m_TPComboBoxRBICurrencyRates.Text == "Reserve Money" || m_TPComboBoxRBICurrencyRates.Text == "Broad Money Stock (M3)" || m_TPComboBoxRBICurrencyRates.Text == "LAF Repo & Reverse Repo" || m_TPComboBoxRBICurrencyRates.Text == "SCB Credit, Deposits & Investments" || m_TPComboBoxRBICurrencyRates.Text == "Foreign Exchange Reserves")
                {
                    GetFilteredInfoForAllRBISubReports();
                }
                else
                {
                    GetFilteredReprtTypeInfo();
                }
            }
        }

        /// <summary>
        /// Enter here always calls GetFilteredReprtTypeInfo and does not check the currency combo
        /// the way the from-date box does.
        /// </summary>
        private void m_TPTextBoxToDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                GetFilteredReprtTypeInfo();
            }
        }

        /// <summary>
        /// Enter applies the typed page in the same way as the Go button. Tab sends focus to the
        /// next-page button only while it is visible.
        /// </summary>
        private void m_TPTextBoxCurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                GetFilteredPageInfo();
            }
            else if (e.KeyCode == Keys.Tab)
            {
                if (m_btnNextPage.Visible)
                {
                    m_btnNextPage.Focus();
                }
            }
        }

        /// <summary>
        /// The Tab handlers form one focus loop: zoom in, zoom out, report type, currency combo,
        /// from-date button, to-date button, RBI apply, previous page, page box, next page, Go, and
        /// back to zoom in.
        /// </summary>
        private void m_btnZoomIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                m_btnZoomOut.Focus();
            }
        }

        /// <summary>
        /// Zoom in and zoom out move focus without a visibility check. Every later step checks that
        /// its target is visible first.
        /// </summary>
        private void m_btnZoomOut_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                m_TPComboBoxReportType.Focus();
            }
        }

        private void m_TPComboBoxReportType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // When the target control is hidden, this handler moves no focus.
                if (m_TPComboBoxRBICurrencyRates.Visible)
                {
                    m_TPComboBoxRBICurrencyRates.Focus();
                }
            }
        }
        private void m_TPComboBoxRBICurrencyRates_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (m_TPBtnFromDate.Visible)
                {
                    m_TPBtnFromDate.Focus();
                }
            }
        }
        private void m_TPBtnFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (m_TPBtnToDate.Visible)
                {
                    m_TPBtnToDate.Focus();
                }
            }
        }
        private void m_TPBtnToDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (m_btnApplyForRBI.Visible)
                {
                    m_btnApplyForRBI.Focus();
                }
            }
        }
        /// <summary>
        /// After RBI apply, focus moves to the previous-page button, the first control of the
        /// paging group.
        /// </summary>
        private void m_btnApplyForRBI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (m_btnPreviousPage.Visible)
                {
                    m_btnPreviousPage.Focus();
                }
            }
        }
        private void m_btnPreviousPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (m_TPTextBoxCurrentPage.Visible)
                {
                    m_TPTextBoxCurrentPage.Focus();
                }
            }
        }
        private void m_btnNextPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (m_btnGo.Visible)
                {
                    m_btnGo.Focus();
                }
            }
        }
        /// <summary>
        /// Go closes the loop by returning to the zoom-in button.
        /// </summary>
        private void m_btnGo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (m_btnZoomIn.Visible)
                {
                    m_btnZoomIn.Focus();
                }
            }
        }

        private void m_TPComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void m_TPComboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads data for the current m_strReportType by exact string match against ten report
        /// names. An unmatched name does nothing.
        /// </summary>
        private void m_btnApplyForGOI_Click(object sender, EventArgs e)
        {
            //GOI - GOVERNMENT OF INDIA
            if (m_strReportType == "Indian government\'s finances")
            {
                // Each branch calls a separate fetch method for one report type. Adding a report
                // type means adding a branch here and, if it should respond to Enter, in the two
                // combo key handlers below.
                GetGOIDataOnApply();
            }
            else if (m_strReportType == "Gross Domestic Products(GDP)")
            {
                GetGDPDataOnApply();
            }
            else if (m_strReportType == "Consumer Price Index(CPI)")
            {
                GetINCPIDataOnApply();
            }
            else if (m_strReportType == "Indian Foreign Merchandise Trade")
            {
                GetIFMTDataOnApply();
            }
            else if (m_strReportType == "Import of Edible Oils - SEA")
            {
                GetEdibleOilImportDataOnApply();
            }
            else if (m_strReportType == "Export of Oilmeals - SEA")
            {
                GetEdibleOilExportDataOnApply();
            }
            else if (m_strReportType == "Foreign Tourist Arrivals & Earnings")
            {
                GetFTADataOnApply();
            }
            else if (m_strReportType == "Foreign Direct Investment(FDI) - Yearly")
            {
                GetFDIYearlyDataOnApply();
            }
            else if (m_strReportType == "India Exports of Gems & Jewellery")
            {
                GetIndiaExportGemsAndJewelleryOnApply();
            }
            else if (m_strReportType == "Telecom Subscribers in India")
            {
                GetTelecomSubscribersDataOnApply();
            }
        }

        /// <summary>
        /// Enter in the month combo covers only the first six report types handled by the Apply
        /// button. FTA, FDI yearly, gems and jewellery, and telecom do nothing here.
        /// </summary>
        private void m_TPComboBoxMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_strReportType == "Indian government\'s finances")
                {
                    GetGOIDataOnApply();
                }
                else if (m_strReportType == "Gross Domestic Products(GDP)")
                {
                    GetGDPDataOnApply();
                }
                else if (m_strReportType == "Consumer Price Index(CPI)")
                {
                    GetINCPIDataOnApply();
                }
                else if (m_strReportType == "Indian Foreign Merchandise Trade")
                {
                    GetIFMTDataOnApply();
                }
                else if (m_strReportType == "Import of Edible Oils - SEA")
                {
                    GetEdibleOilImportDataOnApply();
                }
                else if (m_strReportType == "Export of Oilmeals - SEA")
                {
                    GetEdibleOilExportDataOnApply();
                }
            }
        }

        /// <summary>
        /// Enter in the year combo covers the first seven Apply report types, which is the
        /// month-combo set plus foreign tourist arrivals.
        /// </summary>
        private void m_TPComboBoxYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_strReportType == "Indian government\'s finances")
                {
                    GetGOIDataOnApply();
                }
                else if (m_strReportType == "Gross Domestic Products(GDP)")
                {
                    GetGDPDataOnApply();
                }
                else if (m_strReportType == "Consumer Price Index(CPI)")
                {
                    GetINCPIDataOnApply();
                }
                else if (m_strReportType == "Indian Foreign Merchandise Trade")
                {
                    GetIFMTDataOnApply();
                }
                else if (m_strReportType == "Import of Edible Oils - SEA")
                {
                    GetEdibleOilImportDataOnApply();
                }
                else if (m_strReportType == "Export of Oilmeals - SEA")
                {
                    GetEdibleOilExportDataOnApply();
                }
                else if (m_strReportType == "Foreign Tourist Arrivals & Earnings")
                {
                    GetFTADataOnApply();
                }
            }
        }

        #region COMBOBOX OPTIONS
        /// <summary>
        /// Rebuilds m_objArrayListMonthNames in calendar order, so index 0 is Jan and index 11 is
        /// Dec.
        /// </summary>
        private void FillMonthArrayList()
        {
            try
            {
                // Clear the MonthArrayList
                m_objArrayListMonthNames.Clear();

                // Fill the Month Arraylist with Months
                m_objArrayListMonthNames.Add("Jan");
                // Clearing first means repeated calls always leave exactly twelve entries instead
                // of appending duplicates.
                m_objArrayListMonthNames.Add("Feb");
                m_objArrayListMonthNames.Add("Mar");
                m_objArrayListMonthNames.Add("Apr");
                m_objArrayListMonthNames.Add("May");
                m_objArrayListMonthNames.Add("Jun");
                m_objArrayListMonthNames.Add("Jul");
                m_objArrayListMonthNames.Add("Aug");
                m_objArrayListMonthNames.Add("Sep");
                m_objArrayListMonthNames.Add("Oct");
                m_objArrayListMonthNames.Add("Nov");
                m_objArrayListMonthNames.Add("Dec");

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillMonthArrayList()", ex.Message, CErrorLog.enErrorType.ColumnProfile);
            }
        }
        /// <summary>
        /// Fills the month combo in April-first order, so positions differ from
        /// m_objArrayListMonthNames. Apr is index 0 here, and Jan is index 9 here but 0 in the
        /// calendar list. In general, calendar index = (combo index + 3) % 12.
        /// </summary>
        private void FillMonthComboBox()
        {
            try
            {
                // Clear the MonthComboBox
                m_TPComboBoxMonth.Items.Clear();
                // Fill the month comboBox with Months
                m_TPComboBoxMonth.Items.Add("Apr");
                m_TPComboBoxMonth.Items.Add("May");
                m_TPComboBoxMonth.Items.Add("Jun");
                m_TPComboBoxMonth.Items.Add("Jul");
                m_TPComboBoxMonth.Items.Add("Aug");
                m_TPComboBoxMonth.Items.Add("Sep");
                m_TPComboBoxMonth.Items.Add("Oct");
                m_TPComboBoxMonth.Items.Add("Nov");
                m_TPComboBoxMonth.Items.Add("Dec");
                // Jan, Feb and Mar come last, at combo indices 9 to 11, after Dec at index 8.
                m_TPComboBoxMonth.Items.Add("Jan");
                m_TPComboBoxMonth.Items.Add("Feb");
                m_TPComboBoxMonth.Items.Add("Mar");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillMonthComboBox()", ex.Message, CErrorLog.enErrorType.ColumnProfile);
            }
        }
        /// <summary>
        /// Gives the SIAM month combo the same April-first order as m_TPComboBoxMonth. Clearing
        /// first keeps it at twelve items on repeated calls.
        /// </summary>
        private void FillSIAMMonthComboBox()
        {
            try
            {
                // Clear the MonthComboBox
                m_TPComboboxSIAMMonth.Items.Clear();
                // Fill the month comboBox with Months
                m_TPComboboxSIAMMonth.Items.Add("Apr");
                m_TPComboboxSIAMMonth.Items.Add("May");
                m_TPComboboxSIAMMonth.Items.Add("Jun");
                m_TPComboboxSIAMMonth.Items.Add("Jul");
                m_TPComboboxSIAMMonth.Items.Add("Aug");
                m_TPComboboxSIAMMonth.Items.Add("Sep");
                m_TPComboboxSIAMMonth.Items.Add("Oct");
                m_TPComboboxSIAMMonth.Items.Add("Nov");
                m_TPComboboxSIAMMonth.Items.Add("Dec");
                m_TPComboboxSIAMMonth.Items.Add("Jan");
                m_TPComboboxSIAMMonth.Items.Add("Feb");
                m_TPComboboxSIAMMonth.Items.Add("Mar");

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSIAMMonthComboBox()", ex.Message, CErrorLog.enErrorType.ColumnProfile);
            }
        }
        #endregion COMBOBOX OPTIONS
    }
}
