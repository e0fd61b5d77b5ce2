/*
 * Fills the report form's filter combo boxes, handles the From/To calendar pickers, grid zoom and
 * keyboard shortcuts, filters the loaded grid data, and runs the right-click menu actions (export,
 * print, header/title/float/label toggles). Year and quarter lists depend on the report type
 * string passed in. The Housing and Special buttons either narrow the first table of m_objDataSet
 * in place through its DataView.RowFilter or, when no filter control is set, reload data by
 * calling FormAndProcessRequest with m_bIsSortApply raised around the call. FormSize is recorded
 * whenever the context menu opens and is reapplied by the title toggle, so the two share that
 * field.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using TickerPlant_Global;
using TickerPlant_Common;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_BSE;
using FennoRel;
using TickerPlant_GlobalIndices;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmBangladeshReport : frmUIBase
    {
        #region Methods
        /// <summary>
        /// Rebuilds the year list from the year table that matches the report type. The type must
        /// be one of the three listed names and the chosen table must give FillYear at least one
        /// item, because setting SelectedIndex to 0 on an empty list throws.
        /// </summary>
        private void FillComboboxIIPYear(string f_strReportType)
        {
            m_cmbIIPYear.Items.Clear();

            if (f_strReportType == "International Investment Position")
            {
                FillYear(m_cmbIIPYear, m_dtIIPYear);
            }
            else if (f_strReportType == "External Debt")
            {
                FillYear(m_cmbIIPYear, m_dtExtDebtYear);
            }
            else if (f_strReportType == "Balance of Payments")
            {
                FillYear(m_cmbIIPYear, m_dtBOPYear);
            }

            m_cmbIIPYear.SelectedIndex = 0;
        }

        /// <summary>
        /// Offers Q1–Q4 for IIP and External Debt but month-range labels for Balance of Payments,
        /// so the selected text differs by report type while the position (0–3) is the same. Any
        /// other report type leaves the list empty, and the SelectedIndex assignment then throws.
        /// </summary>
        private void FillComboboxIIPQuarter(string f_strReportType)
        {
            m_cmbIIPQuarter.Items.Clear();
            if (f_strReportType == "International Investment Position" || f_strReportType == "External Debt")
            {
                m_cmbIIPQuarter.Items.Add("Q1");
                m_cmbIIPQuarter.Items.Add("Q2");
                m_cmbIIPQuarter.Items.Add("Q3");
                m_cmbIIPQuarter.Items.Add("Q4");
            }
            else if (f_strReportType == "Balance of Payments")
            {
                m_cmbIIPQuarter.Items.Add("Jan-Mar");
                m_cmbIIPQuarter.Items.Add("Apr-Jun");
                m_cmbIIPQuarter.Items.Add("Jul-Sep");
                m_cmbIIPQuarter.Items.Add("Oct-Dec");
            }

            m_cmbIIPQuarter.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads m_cmbFXReseves from the FX reserve year table and selects its first entry, which
        /// requires at least one year row.
        /// </summary>
        private void FillComboboxFXReserveYears()
        {
            m_cmbFXReseves.Items.Clear();

            FillYear(m_cmbFXReseves, m_dtFXReserveYear);


            m_cmbFXReseves.SelectedIndex = 0;
        }

        /// <summary>
        /// Reuses m_cmbFXReseves as the year picker, filled from the policy table the caller
        /// supplies instead of the FX reserve years. Whichever of these two fill methods ran last
        /// decides the years shown.
        /// </summary>
        private void FillComboboxPolicyYears(System.Data.DataTable f_dtPolicy)
        {
            m_cmbFXReseves.Items.Clear();

            FillYear(m_cmbFXReseves, f_dtPolicy);

            m_cmbFXReseves.SelectedIndex = 0;
        }


        /// <summary>
        /// The data source is cleared first so an empty table leaves the combo unbound. Its
        /// SelectedValue is then null, which IsFilteredApplied converts to 0 and treats as "no slab
        /// filter". Otherwise the combo shows sSlabName and returns nSlabId.
        /// </summary>
        private void FillComboBoxSlabs(System.Data.DataTable f_dtSlabs)
        {
            m_cmbSpecSlab.DataSource = null;
            if (f_dtSlabs.Rows.Count > 0)
            {
                m_cmbSpecSlab.DataSource = f_dtSlabs;
                m_cmbSpecSlab.DisplayMember = "sSlabName";
                m_cmbSpecSlab.ValueMember = "nSlabId";
                m_cmbSpecSlab.SelectedIndex = 0;
            }
        }




        /// <summary>
        /// Lists the four T-bill tenors in this fixed order and selects "91 Day". The selected text
        /// also feeds the export menu path for T-Bill Auction.
        /// </summary>
        private void FillComboboxTBillReport()
        {
            m_TPComboBoxReport.Items.Clear();
            m_TPComboBoxReport.Items.Add("91 Day");
            m_TPComboBoxReport.Items.Add("14 Day");
            m_TPComboBoxReport.Items.Add("182 Day");
            m_TPComboBoxReport.Items.Add("364 Day");
            m_TPComboBoxReport.SelectedIndex = 0;
        }

        /// <summary>
        /// m_bIsSortApply is true only for the length of this request, so FormAndProcessRequest can
        /// tell a user-triggered apply from other calls.
        /// </summary>
        private void m_TPButtonBDSEApply_Click(object sender, EventArgs e)
        {
            m_bIsSortApply = true;
            FormAndProcessRequest();
            m_bIsSortApply = false;
        }

        /// <summary>
        /// Returns the fractional number of days (not seconds) between 1980-01-01 00:00 and the
        /// given time. For example, 1980-01-03 12:00 gives 2.5. A parse failure yields 0.
        /// </summary>
        private double ConvertDateTimeToSeconds(DateTime dtExpiry)
        {
            try
            {
                string strExpiryDateTime = "01/01/1980 00:00:00";
                DateTime dtExpiryDateTime = DateTime.Parse(strExpiryDateTime);
                TimeSpan ts = dtExpiry.Subtract(dtExpiryDateTime);
                return Convert.ToDouble(ts.TotalDays);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Inverse of ConvertDateTimeToSeconds: treats the argument as days after 1980-01-01, so
        /// 2.5 gives 1980-01-03 12:00. It returns "MMM dd" in upper case, e.g. "JAN 03", using the
        /// current culture's month name. A value that pushes the date out of DateTime's range
        /// throws inside AddDays and returns an empty string.
        /// </summary>
        public static string ConvertExpiryToDayAndMonth(double f_dblSeconds)
        {
            try
            {
                string strExpiryDateTime = "01/01/1980 00:00:00";
                DateTime dtExpiryDateTime = DateTime.Parse(strExpiryDateTime);
                double dblSeconds = Convert.ToDouble(f_dblSeconds);
                DateTime dtExpiry = dtExpiryDateTime.AddDays(dblSeconds);
                string strExpiry = dtExpiry.ToString("MMM dd").ToUpper();
                return strExpiry;
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion
        #region Event Delagates.

        private void m_BtnFromDate_Click(Object sender, EventArgs e)
        {
            //Check for null reference exception.
            try
            {
                // Manual start position is required, or Windows ignores the Location set next and
                // the calendar would not open at the mouse pointer.
                m_ObjCalenderFromDate.StartPosition = FormStartPosition.Manual;
                m_ObjCalenderFromDate.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                m_ObjCalenderFromDate.TopMost = true;
                m_ObjCalenderFromDate.ShowDialog();
                // The calendar dialog reports its pick through the shared static
                // CUIFunctions.CalenderDate rather than a return value. Null is treated as
                // "nothing chosen", and the text box is then left as it was.
                if (CUIFunctions.CalenderDate != null)
                {
                    m_TextboxFromDate.Text = Convert.ToDateTime(
                                                CUIFunctions.CalenderDate).ToString(INFOFEED_DATE_FORMAT);
                    m_TextboxFromDate.Focus();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "m_BtnFromDate_Click()", objException.Message, 1);
            }
        }

        private void m_BtnToDate_Click_1(object sender, EventArgs e)
        {
            //Check for null reference exception.
            try
            {
                // Same flow as the From date picker, but it uses its own calendar instance and
                // writes to the To date text box.
                m_ObjCalenderToDate.StartPosition = FormStartPosition.Manual;
                m_ObjCalenderToDate.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                m_ObjCalenderToDate.TopMost = true;
                m_ObjCalenderToDate.ShowDialog();
                if (CUIFunctions.CalenderDate != null)
                {
                    m_TextboxToDate.Text = Convert.ToDateTime(
                                                CUIFunctions.CalenderDate).ToString(INFOFEED_DATE_FORMAT);
                    m_TextboxToDate.Focus();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "m_BtnToDate_Click()", objException.Message, 1);
            }
        }

        private void m_btnZoomIn_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Zoom is skipped for the Key Economic Indicator and SDR reports, so the grid's
                // font is left unchanged for those views.
                if (!m_TPComboBoxBangladeshReport.Text.Equals("Key Economic Indicator") && !m_TPComboBoxBangladeshReport.Text.Equals("SDR"))
                {
                    this.BringToFront();
                    // Convert.ToInt32 rounds the current size to the nearest whole number (ties to
                    // even), so 9.75 becomes 10 before the step is applied.
                    m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                    // Sizes up to 20 may grow by 2, so the largest reachable size is 22. For
                    // example, 20 → 22, after which 22 fails the test and zoom stops.
                    if (m_nCurrentFont <= 20)
                    {
                        //Increase the font size
                        m_nCurrentFont = m_nCurrentFont + 2;
                        // Font name and style come from the grid's own Font, not from the cell
                        // style, so any per-cell-style face is replaced on zoom. Header and cell
                        // fonts are kept the same size.
                        m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name,
                                 m_nCurrentFont, m_dgvGridView.Font.Style);
                        m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name,
                               m_nCurrentFont, m_dgvGridView.Font.Style);

                        // Stores the new size in the visual settings workspace when one exists, so
                        // the zoom level can be kept with those settings.
                        if (m_objVisualSettingWorkSpace != null)
                        {
                            m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                        }
                    }
                }
            }
            catch (Exception objErr)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "m_btnZoomIn_Click()", objErr.Message, 1);
            }
        }

        private void m_btnZoomOut_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!m_TPComboBoxBangladeshReport.Text.Equals("Key Economic Indicator") && !m_TPComboBoxBangladeshReport.Text.Equals("SDR"))
                {
                    this.BringToFront();
                    m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                    // Sizes of 10 or more may shrink by 2, so the smallest reachable size is 8.
                    // For example, 10 → 8, and at 8 further zoom-out is ignored.
                    if (m_nCurrentFont >= (10))
                    {
                        //Decrease the font size
                        m_nCurrentFont = m_nCurrentFont - 2;
                        m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name,
                                 m_nCurrentFont, m_dgvGridView.Font.Style);
                        m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name,
                               m_nCurrentFont, m_dgvGridView.Font.Style);

                        if (m_objVisualSettingWorkSpace != null)
                        {
                            m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                        }
                    }
                }
            }
            catch (Exception objErr)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "m_btnZoomOut_Click()", objErr.Message, 1);
            }
        }

        /// <summary>
        /// Escape closes the form. Ctrl with either the keypad or main-keyboard plus/minus key
        /// calls the zoom handlers directly, so keyboard zoom keeps the same report-type and size
        /// limits as the buttons.
        /// </summary>
        private void CFrmBangladeshReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        this.Close();
                        break;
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
            catch (Exception objExc)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "CFrmBangladeshReport_KeyDown()", objExc.Message, 1);
            }
        }

        /// <summary>
        /// Maps a case-sensitive three-letter English month abbreviation to 1–12. Any other text,
        /// including "JAN" or a full month name, returns 0, so callers must treat 0 as "unknown".
        /// </summary>
        private int ShowMonthName(string l_month)
        {
            int m = 0;
            switch (l_month)
            {
                case "Jan":
                    m = 1;
                    break;
                case "Feb":
                    m = 2;
                    break;
                case "Mar":
                    m = 3;
                    break;
                case "Apr":
                    m = 4;
                    break;
                case "May":
                    m = 5;
                    break;
                case "Jun":
                    m = 6;
                    break;
                case "Jul":
                    m = 7;
                    break;
                case "Aug":
                    m = 8;
                    break;
                case "Sep":
                    m = 9;
                    break;
                case "Oct":
                    m = 10;
                    break;
                case "Nov":
                    m = 11;
                    break;
                case "Dec":
                    m = 12;
                    break;
            }
            return m;
        }
        #endregion

        private void CFrmBangladeshReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the refresh timer here keeps its ticks from running against a form that is
            // being closed.
            this.m_objRefreshTimer.Stop();
        }

        private void m_TPBDHousingButton_Click(object sender, EventArgs e)
        {
            int nSlab = 0;
            int nSector = 0;
            int nCompany = 0;
            int nMinValue = 0;
            int nMaxValue = 0;

            // When any filter control is set, the already loaded rows are filtered locally with no
            // new request. Otherwise the data is fetched again.
            if (IsFilteredApplied(ref nSlab, ref nSector, ref nCompany, ref nMinValue, ref nMaxValue))
            {
                // Only the first table of the dataset is filtered. With no tables the click does
                // nothing.
                if (m_objDataSet.Tables.Count > 0)
                {
                    DataView dv = m_objDataSet.Tables[0].DefaultView;
                    // The previous filter is cleared first so each click starts from the full row
                    // set rather than narrowing the last result.
                    dv.RowFilter = "";
                    string strExpression = "";
                    // A value of 0 means "not set", so it adds no clause. Slab is ignored for the
                    // housing view. Example: sector 5 and minimum 3 build "nSectorCode = 5 and
                    // nROI >= 3".
                    if (nSector != 0)
                    {
                        if (strExpression != "")
                        {
                            strExpression += " and ";
                        }
                        strExpression += "nSectorCode = " + nSector;
                    }
                    if (nCompany != 0)
                    {
                        if (strExpression != "")
                        {
                            strExpression += " and ";
                        }
                        strExpression += "nFTCode = " + nCompany;
                    }
                    if (nMinValue != 0)
                    {
                        if (strExpression != "")
                        {
                            strExpression += " and ";
                        }
                        strExpression += "nROI >= " + nMinValue;
                    }
                    if (nMaxValue != 0)
                    {
                        if (strExpression != "")
                        {
                            strExpression += " and ";
                        }
                        strExpression += "nROI <= " + nMaxValue;
                    }
                    // If every collected value was 0 (for example, a minimum typed as "0"), the
                    // expression is empty and all rows show.
                    dv.RowFilter = strExpression;
                }
            }
            else
            {
                m_bIsSortApply = true;
                FormAndProcessRequest();
                m_bIsSortApply = false;
            }
        }

        /// <summary>
        /// Reads every filter control on the form and returns true if any is set. Each found value
        /// is written into the matching ref argument, and callers keep 0 as their own "not set"
        /// marker. Convert.ToInt32 turns a null SelectedValue (unbound or empty combo) into 0.
        /// </summary>
        private bool IsFilteredApplied(ref int f_nSlab, ref int f_nSector, ref int f_nCompany, ref int f_nMinValue, ref int f_nMaxValue)
        {
            bool bFilterApplied = false;

            if (Convert.ToInt32(m_cmbSector.SelectedValue) != 0)
            {
                bFilterApplied = true;
                f_nSector = Convert.ToInt32(m_cmbSector.SelectedValue);
            }

            if (Convert.ToInt32(m_cmbCompany.SelectedValue) != 0)
            {
                bFilterApplied = true;
                f_nCompany = Convert.ToInt32(m_cmbCompany.SelectedValue);
            }

            // Non-numeric text is ignored and does not count as a filter.
            int nValue;
            // Text that parses as 0 still sets bFilterApplied, even though the value passed back
            // remains 0.
            if (m_txtMinValue.Text != "" && int.TryParse(m_txtMinValue.Text, out nValue))
            {
                bFilterApplied = true;
                f_nMinValue = nValue;
            }

            if (m_txtMaxValue.Text != "" && int.TryParse(m_txtMaxValue.Text, out nValue))
            {
                bFilterApplied = true;
                f_nMaxValue = nValue;
            }
            if (Convert.ToInt32(m_cmbSpecSlab.SelectedValue) != 0)
            {
                bFilterApplied = true;
                f_nSlab = Convert.ToInt32(m_cmbSpecSlab.SelectedValue);
            }

            // The special-report sector and bank combos are read after the general sector and
            // company combos, so a nonzero value here overwrites what those set.
            if (Convert.ToInt32(m_cmbSpecSector.SelectedValue) != 0)
            {
                bFilterApplied = true;
                f_nSector = Convert.ToInt32(m_cmbSpecSector.SelectedValue);
            }

            if (Convert.ToInt32(m_cmbSpecBanks.SelectedValue) != 0)
            {
                bFilterApplied = true;
                f_nCompany = Convert.ToInt32(m_cmbSpecBanks.SelectedValue);
            }
            return bFilterApplied;
        }

        private void m_TPBDSpecialButton_Click(object sender, EventArgs e)
        {
            int nSlab = 0;
            int nSector = 0;
            int nCompany = 0;
            int nMinValue = 0;
            int nMaxValue = 0;

            // Same two paths as the Housing button, but this filter uses slab, sector and company.
            // Any ROI bounds that IsFilteredApplied returns are ignored here.
            if (IsFilteredApplied(ref nSlab, ref nSector, ref nCompany, ref nMinValue, ref nMaxValue))
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    DataView dv = m_objDataSet.Tables[0].DefaultView;
                    dv.RowFilter = "";
                    string strExpression = "";
                    if (nSlab != 0)
                    {
                        if (strExpression != "")
                        {
                            strExpression += " and ";
                        }
                        // Slab values come from the nSlabId value member bound in
                        // FillComboBoxSlabs.
                        strExpression += "nSlabId = " + nSlab;
                    }
                    if (nSector != 0)
                    {
                        if (strExpression != "")
                        {
                            strExpression += " and ";
                        }
                        strExpression += "nSectorCode = " + nSector;
                    }
                    if (nCompany != 0)
                    {
                        if (strExpression != "")
                        {
                            strExpression += " and ";
                        }
                        strExpression += "nFTCode = " + nCompany;
                    }
                    dv.RowFilter = strExpression;
                }
            }
            else
            {
                m_bIsSortApply = true;
                FormAndProcessRequest();
                m_bIsSortApply = false;
            }
        }

        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            String strMenuPath = "";
            // The T-Bill Auction path adds the selected tenor from m_TPComboBoxReport, so the
            // exported title names both the report and the sub-report.
            if (m_TPComboBoxBangladeshReport.Text.Equals("T-Bill Auction"))
            {
                strMenuPath = "Bangladesh Report" + " >> " + m_TPComboBoxBangladeshReport.Text + " >> " + m_TPComboBoxReport.Text;
            }
            else
                strMenuPath = "Bangladesh Report" + " >> " + m_TPComboBoxBangladeshReport.Text;
            // The footer text is exported only while the footer box is visible. Otherwise an empty
            // footer is passed.
            if (m_rtxtFooter.Visible)
                OpenExcelForCsvvString(m_dgvGridView, this, "Bangladesh Report", strMenuPath, m_rtxtFooter.Text);
            else
                OpenExcelForCsvvString(m_dgvGridView, this, "Bangladesh Report", strMenuPath, "");
        }

        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Export to Excel is enabled or disabled from the user's privilege each time the menu
            // opens, so privilege changes apply without reopening the form.
            if (CUIFunctions.IsUserPrivilegesAllowed((int)Privilages.M_NSE_SPECIAL_REPORTS, (int)PrivilageType.EXPORTS2EXCEL) == (int)enumValidAccess.NO_ACCESS)
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = true;
            }

            // The current size is saved here and reapplied by the title toggle.
            FormSize = this.Size;
        }

        #region Right Click Events
        /// <summary>
        /// EVENT  : m_dgvGridView_MouseDown
        /// PURPOSE: Event occurs on Right click, and this event is used to user while Export to Excel.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Runs the opening logic by hand with null arguments, which it does not read.
                    // This refreshes the export privilege and FormSize before the menu appears.
                    this.m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTest = this.m_dgvGridView.HitTest(e.X, e.Y);
                    // Hits on column or row headers give an index of -1 and are skipped, so only a
                    // real cell becomes selected.
                    if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                        m_dgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                }
            }
            catch (Exception objExc)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "m_dgvGridView_MouseDown()", objExc.Message, 3);
            }
        }

        private void m_ToolStripMenuItemPrint_Click(object sender, System.EventArgs e)
        {
            // The form's Tag serves as both the print title and the menu path, so it must be set
            // before printing or ToString throws on null.
            String strMenuPath = this.Tag.ToString();

            if (m_rtxtFooter.Visible)
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strMenuPath, m_rtxtFooter.Text);
            else
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strMenuPath);

            Print();

        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
        {
            // The form is repainted before the preview so the grid's current state is on screen
            // before printer settings are taken from it.
            this.Refresh();

            String strMenuPath = this.Tag.ToString();
            if (m_rtxtFooter.Visible)
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strMenuPath, m_rtxtFooter.Text);
            else
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strMenuPath);

            PrintPreview();

        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // isClickedOnHeader follows the panel's visibility so other code can read the
                // header state without checking the panel.
                if (this.m_ToolStripMenuItemHeader.Checked)
                {
                    this.m_PanelHeader.Visible = true;
                    isClickedOnHeader = true;
                }
                else
                {
                    this.m_PanelHeader.Visible = false;
                    isClickedOnHeader = false;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "m_ToolStripMenuItemHeader_CheckedChanged()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Turning the title back on restores the caption from Tag. Turning it off also
                // hides the control box.
                if (this.m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Reapplies the size recorded when the context menu opened, so the window keeps
                // that outer size after its title bar changes.
                this.Size = FormSize;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "m_ToolStripMenuItemTitle_CheckedChanged()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemFloat_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The location is saved before the MDI parent is removed. Unchecking then puts the
                // window back where it was inside the parent.
                if (this.m_ToolStripMenuItemFloat.Checked)
                {
                    currentWindowLocation = this.Location;
                    this.MdiParent = null;
                    this.m_bIsFloatWindow = true;
                    this.FloatChildWindow(true);
                }
                else
                {
                    this.Location = currentWindowLocation;
                    this.m_bIsFloatWindow = false;
                    this.FloatChildWindow(false);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "m_ToolStripMenuItemFloat_CheckedChanged()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // m_bIsLabelVisible mirrors the label panel's visibility the same way
                // isClickedOnHeader does for the header.
                if (this.m_ToolStripMenuItemLabel.Checked)
                {
                    this.m_PanelLabel.Visible = true;
                    this.m_bIsLabelVisible = true;
                }
                else
                {
                    this.m_PanelLabel.Visible = false;
                    this.m_bIsLabelVisible = false;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "m_ToolStripMenuItemLabel_CheckedChanged()", objException.Message, 1);
            }
        }

        private void m_TxtBoxLabel_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Keeps m_strLabel equal to the box's text on every edit.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "m_TxtBoxLabel_TextChanged()", objException.Message, 1);
            }
        }

        private void m_TxtBoxLabel_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // When the box still holds the placeholder heading (compared case-sensitively
                // after trimming), all of it is selected so the first keystroke replaces it.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    this.m_TxtBoxLabel.SelectAll();
                }
                // Any click switches the box to menu colours, whether or not the placeholder was
                // present.
                this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "m_TxtBoxLabel_MouseDown()", objException.Message, 1);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
