/*
 * Handles the apply, zoom and selection controls of the WPI report form for its IIP and IIP Core
 * Industry Output views. The apply handler compares the chosen month or year with the last
 * request. If they match, it rebinds grids from the data already held in m_objDataSet; if not, it
 * builds a request date and calls FormAndProcessRequest. m_ArrayListCheck is the shared list of
 * checked index descriptions: FillIndexComboBox seeds it from tables 0 and 1, the check-combo
 * handler keeps it in step with the combo, and BindMultipleDataGridView turns it into a row
 * filter. The zoom buttons resize all seven grids together and flag the TDLI and NSA grids for
 * repainting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Policy;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        /// <summary>
        /// Works in two modes chosen by the type combo. Monthly uses both the month and the
        /// financial year; any other type uses only the year. In each mode a repeat of the last
        /// request only rebinds grids locally. A new request fills m_strRequestDate and
        /// m_strSelectedDate and then calls FormAndProcessRequest. The index combo's Enter key also
        /// invokes this handler.
        /// </summary>
        private void m_BtnApplyTDLI_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first, so every early return leaves the request date empty rather than
                // holding the value from an earlier click.
                m_strRequestDate = "";

                if (m_TPComboBoxTypeForIIP.Text == "Monthly")
                {
                    // Both the month and the year are needed to build the request date, so with
                    // either one blank the click does nothing.
                    if (m_TPComboBoxMonthForIIP.Text == "" || m_TPComboBoxYearForIIP.Text == "")
                    {
                        return;
                    }

                    if (m_strReportType == "India's Index of Industrial Production(IIP)")
                    {
                        // For IIP at least one index must be checked, because the grids are
                        // filtered by the descriptions in this list.
                        if (m_ArrayListCheck.Count == 0)
                        {
                            CTopMostMessageBox.Show("Please select atleast one Index", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    // A repeat means the same financial year and month as the last request.
                    // IndexOf is zero-based, so adding 1 gives the month number: the fourth name
                    // in the list gives 4. That number is compared with m_nCurrentMonth, which was
                    // saved when the last request was made.
                    if (m_strCurrentFinancialYear == m_TPComboBoxYearForIIP.Text && m_nCurrentMonth == m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonthForIIP.Text) + 1)
                    {
                        if (m_strReportType == "India's Index of Industrial Production(IIP)")
                        {
                            // With no tables in the data set there is nothing from an earlier
                            // response to rebind.
                            if (m_objDataSet.Tables.Count == 0)
                                return;

                            // The rebind reads tables 0, 1, 4 and 5, so more than five tables must
                            // be present before any grid is touched.
                            if (m_objDataSet.Tables.Count > 5)
                            {
                                this.BindMultipleDataGridView(m_dgvCPIFirstGridView, 0);
                                this.SetZeroToBlank(m_dgvCPIFirstGridView);

                                this.BindMultipleDataGridView(m_dgvCPIThirdGridView, 1);
                                this.SetZeroToBlank(m_dgvCPIThirdGridView);

                                // When the chosen month sits at index 3 of
                                // m_objArrayListMonthNames, which is month number 4, only the
                                // first and third grids are rebound. The second and fourth grids
                                // keep what they showed.
                                if (m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonthForIIP.Text) != 3)
                                {
                                    this.BindMultipleDataGridView(m_dgvCPISecondGridView, 4);
                                    this.SetZeroToBlank(m_dgvCPISecondGridView);

                                    this.BindMultipleDataGridView(m_dgvCPIFourthGridView, 5);
                                    this.SetZeroToBlank(m_dgvCPIFourthGridView);
                                }
                            }
                        }
                        else if (m_strReportType == "IIP Core Industry Output")
                        {
                            // A repeated Core Industry Output request has nothing to rebind, so it
                            // ends here.
                            return;
                        }
                    }
                    else
                    {                       
                        // At this point m_nCurrentMonth still holds the previous request's month.
                        // So the default column profile of the first grid is reapplied when the
                        // previous request was month 4, and this happens before the new month is
                        // stored.
                        if (m_strReportType == "IIP Core Industry Output" && m_nCurrentMonth == 4)
                        {
                            // Settings are read from storage only when no workspace is being
                            // loaded; otherwise the profile already held in
                            // m_objColumnInfoDefaultINCPI is applied as is.
                            if (!CheckWorkSpaceLoad)
                            {
                                ReadECOINDUISettings("IIP Core Industry Output", m_dgvCPIFirstGridView.Name, ref m_objColumnInfoDefaultINCPI);
                            }
                            UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultINCPI, "IIP Core Industry Output", m_dgvCPIFirstGridView.Name);
                        }
                        else if (m_strReportType == "India's Index of Industrial Production(IIP)" && m_nCurrentMonth == 4)
                        {
                            if (!CheckWorkSpaceLoad)
                            {
                                ReadECOINDUISettings("India's Index of Industrial Production(IIP)", m_dgvCPIFirstGridView.Name, ref m_objColumnInfoDefaultINCPI);
                            }
                            UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultINCPI, "India's Index of Industrial Production(IIP)", m_dgvCPIFirstGridView.Name);
                        }

                        m_strCurrentFinancialYear = m_TPComboBoxYearForIIP.Text;

                        // The year text has the form start-end. Its first part, converted to an
                        // integer, is the start year. Non-numeric text makes Convert.ToInt32
                        // throw, and the catch below logs it.
                        String[] spearator = m_strCurrentFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        m_nCurrentYear = Convert.ToInt32(spearator[0]);
                        m_nCurrentMonth = m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonthForIIP.Text) + 1;
                        m_strCurrentMonth = m_TPComboBoxMonthForIIP.Text;

                        // Financial years begin with month 4, so months 1 to 3 fall in the
                        // calendar year after the start year. With start year N, month 2 gives
                        // "01-<month name>-(N+1)", while month 5 gives "01-<month name>-N". The
                        // month text goes into the date exactly as shown in the combo.
                        if (m_nCurrentMonth < 4)
                        {
                            int nNewyear = m_nCurrentYear + 1;
                            m_strRequestDate = "01-" + m_strCurrentMonth + "-" + nNewyear.ToString();
                        }
                        else
                        {
                            m_strRequestDate = "01-" + m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                        }

                        // The selected date is kept equal to the request date before the request
                        // is formed.
                        m_strSelectedDate = m_strRequestDate;
                        this.FormAndProcessRequest();

                    }
                }
                else
                {
                    // Non-monthly views need only the financial year, so only a blank year stops
                    // the click.
                    if (m_TPComboBoxYearForIIP.Text == "")
                    {
                        return;
                    }

                    if (m_strReportType == "India's Index of Industrial Production(IIP)")
                    {
                        if (m_ArrayListCheck.Count == 0)
                        {
                            CTopMostMessageBox.Show("Please select atleast one Index", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    m_strCurrentFinancialYear = m_TPComboBoxYearForIIP.Text;
                    String[] spearator = m_strCurrentFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    int nyear = Convert.ToInt32(spearator[0]);
                    int nNewyear = nyear + 1;

                    // A non-monthly request is keyed to a fixed day in March of the year after the
                    // start year. With start year N it becomes "15-Mar-(N+1)", which is the last
                    // month of that financial year.
                    m_strSelectedDate = "15-Mar-" + Convert.ToString(nNewyear);
                                        
                    // m_strPreviousSelectedDate is used only on this non-monthly path. When the
                    // date matches it, the TDLI and NSA grids are rebound from tables 0 and 1
                    // without sending a new request.
                    if (m_strPreviousSelectedDate == m_strSelectedDate)
                    {
                        if (m_strReportType == "India's Index of Industrial Production(IIP)")
                        {
                            if (m_objDataSet.Tables.Count == 0)
                                return;

                            this.BindMultipleDataGridView(m_dgvGridViewTDLI, 0);
                            this.BindMultipleDataGridView(m_dgvGridViewNSA, 1);
                            this.SetZeroToBlank(m_dgvGridViewTDLI);
                            this.SetZeroToBlank(m_dgvGridViewNSA);
                        }
                        else if (m_strReportType == "IIP Core Industry Output")
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Saved before the request is sent, so the next click with the same year
                        // is treated as a repeat.
                        m_strPreviousSelectedDate = m_strSelectedDate;
                        m_strRequestDate = m_strSelectedDate;
                        this.FormAndProcessRequest();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in this handler, including a failed year parse, is written to the
                // error log rather than shown to the user.
                CErrorLog.WriteLog(m_strFormName, "m_BtnApplyTDLI_Click()", ex.Message, 3);
            }
        }


        /// <summary>
        /// Shrinks the fonts of all seven grids by 2 points. The TDLI grid's cell font size is the
        /// common reference for all of them. Sizes below 10 are left alone, so 10 becomes 8 and a
        /// further click changes nothing.
        /// </summary>
        private void m_BtnZoomOut2_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bFlag)
                {
                    this.BringToFront();
                }

                // Convert.ToInt32 rounds the float point size to the nearest integer, so a
                // fractional size is snapped before the step is applied.
                m_nCurrentFontMulti = Convert.ToInt32(m_dgvGridViewTDLI.DefaultCellStyle.Font.Size);

                if (m_nCurrentFontMulti >= 10)
                {
                    m_nCurrentFontMulti = m_nCurrentFontMulti - 2;

                    // Each grid gets new Font objects for both its cells and its column headers.
                    // Each font keeps the grid's own font name and style but takes the shared
                    // size.
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFontMulti, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFontMulti, m_dgvGridView.Font.Style);

                    m_dgvGridViewTDLI.DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.Name, m_nCurrentFontMulti, m_dgvGridViewTDLI.Font.Style);
                    m_dgvGridViewTDLI.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.Name, m_nCurrentFontMulti, m_dgvGridViewTDLI.Font.Style);

                    m_dgvGridViewNSA.DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.Name, m_nCurrentFontMulti, m_dgvGridViewNSA.Font.Style);
                    m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.Name, m_nCurrentFontMulti, m_dgvGridViewNSA.Font.Style);

                    m_dgvCPIFirstGridView.DefaultCellStyle.Font = new Font(m_dgvCPIFirstGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPIFirstGridView.Font.Style);
                    m_dgvCPIFirstGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvCPIFirstGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPIFirstGridView.Font.Style);

                    m_dgvCPISecondGridView.DefaultCellStyle.Font = new Font(m_dgvCPISecondGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPISecondGridView.Font.Style);
                    m_dgvCPISecondGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvCPISecondGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPISecondGridView.Font.Style);

                    m_dgvCPIThirdGridView.DefaultCellStyle.Font = new Font(m_dgvCPIThirdGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPIThirdGridView.Font.Style);
                    m_dgvCPIThirdGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvCPIThirdGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPIThirdGridView.Font.Style);

                    m_dgvCPIFourthGridView.DefaultCellStyle.Font = new Font(m_dgvCPIFourthGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPIFourthGridView.Font.Style);
                    m_dgvCPIFourthGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvCPIFourthGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPIFourthGridView.Font.Style);

                    // The new size is copied into the painting and current-font fields, and into
                    // the workspace visual settings when they exist, so other code that reads
                    // these fields sees the changed size.
                    m_nFontSizePaintingMulti = 0;
                    m_nFontSizePaintingMulti = m_nCurrentFontMulti;
                    m_nCurrentFont = m_nCurrentFontMulti;
                    m_nFontSizePainting = m_nCurrentFontMulti;

                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontMulti;
                    }

                    // Flags the TDLI and NSA grids for their automatic cell painting. Here the
                    // flags are set only when the size actually changed.
                    m_bAutoIndustryOutputCellPaintTDLI = true;
                    m_bAutoIndustryOutputCellPaintNSA = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnZoomOut2_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Grows the fonts of all seven grids by 2 points, again using the TDLI grid's rounded cell
        /// font size as the reference. Sizes up to 20 are raised, so 20 becomes 22 and a further
        /// click leaves 22 unchanged.
        /// </summary>
        private void m_BtnZoomIn2_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bFlag)
                {
                    this.BringToFront();
                }


                // The same rounding as in zoom out applies, so both buttons step from the same
                // snapped integer size.
                m_nCurrentFontMulti = Convert.ToInt32(m_dgvGridViewTDLI.DefaultCellStyle.Font.Size);

                if (m_nCurrentFontMulti <= 20)
                {
                    m_nCurrentFontMulti = m_nCurrentFontMulti + 2;

                    // The cell and header fonts of every grid are rebuilt with that grid's own
                    // name and style and the shared new size.
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFontMulti, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFontMulti, m_dgvGridView.Font.Style);

                    m_dgvGridViewTDLI.DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.Name, m_nCurrentFontMulti, m_dgvGridViewTDLI.Font.Style);
                    m_dgvGridViewTDLI.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.Name, m_nCurrentFontMulti, m_dgvGridViewTDLI.Font.Style);

                    m_dgvGridViewNSA.DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.Name, m_nCurrentFontMulti, m_dgvGridViewNSA.Font.Style);
                    m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.Name, m_nCurrentFontMulti, m_dgvGridViewNSA.Font.Style);

                    m_dgvCPIFirstGridView.DefaultCellStyle.Font = new Font(m_dgvCPIFirstGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPIFirstGridView.Font.Style);
                    m_dgvCPIFirstGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvCPIFirstGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPIFirstGridView.Font.Style);

                    m_dgvCPISecondGridView.DefaultCellStyle.Font = new Font(m_dgvCPISecondGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPISecondGridView.Font.Style);
                    m_dgvCPISecondGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvCPISecondGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPISecondGridView.Font.Style);

                    m_dgvCPIThirdGridView.DefaultCellStyle.Font = new Font(m_dgvCPIThirdGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPIThirdGridView.Font.Style);
                    m_dgvCPIThirdGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvCPIThirdGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPIThirdGridView.Font.Style);

                    m_dgvCPIFourthGridView.DefaultCellStyle.Font = new Font(m_dgvCPIFourthGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPIFourthGridView.Font.Style);
                    m_dgvCPIFourthGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvCPIFourthGridView.Font.Name, m_nCurrentFontMulti, m_dgvCPIFourthGridView.Font.Style);

                    // The painting, current-font and workspace size fields are kept equal to the
                    // new size, as in zoom out.
                    m_nFontSizePaintingMulti = 0;
                    m_nFontSizePaintingMulti = m_nCurrentFontMulti;
                    m_nCurrentFont = m_nCurrentFontMulti;
                    m_nFontSizePainting = m_nCurrentFontMulti;

                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontMulti;
                    }
                }                   

                // Unlike zoom out, these repaint flags are set on every click, even when the size
                // was already above the limit and nothing changed.
                m_bAutoIndustryOutputCellPaintTDLI = true;
                m_bAutoIndustryOutputCellPaintNSA = true;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnZoomIn2_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Tracks the report chosen in the type combo. For CPI the area controls are shown and
        /// refilled before the repeat check, so this also happens when CPI is picked again.
        /// Everything after the check runs only when the text differs from m_strReportType.
        /// </summary>
        private void m_TPReportTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_TPReportTypeCombo.Text == "Consumer Price Index(CPI)")
                {
                    m_TPComboBoxAreawise.Visible = true;
                    m_TPLabelAreawise.Visible = true;
                    FillComboBoxAreawise();
                }

                if (m_strReportType == m_TPReportTypeCombo.Text)
                {
                    return;
                }
                else
                {
                    m_strReportType = m_TPReportTypeCombo.Text;
                }

                // The report-type box is given the same text, then the CPI header panel replaces
                // the month-year header, and the dependent combos are refilled for the new report.
                this.m_TPComboBoxReportType.Text = m_TPReportTypeCombo.Text;

                m_PanelRBIMonthYearHeader.Visible = false;
                m_PanelCPIHeader.Visible = true;

                this.FillReportTypeComboBoxes(m_TPReportTypeCombo.Text);
           }
            catch (Exception ex)
            {
                // Cleared, so picking the same report again reloads it.
                m_strReportType = "";
                CErrorLog.WriteLog(m_strFormName, "m_TPReportTypeCombo_SelectedIndexChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Rebuilds the area combo with its two choices and selects Areawise. m_bShowDefault is set
        /// at the same time.
        /// </summary>
        private void FillComboBoxAreawise()
        {
            this.m_TPComboBoxAreawise.Items.Clear();

            this.m_bShowDefault = true;
            this.m_TPComboBoxAreawise.Items.Add("Areawise");
            this.m_TPComboBoxAreawise.Items.Add("Labourwise");
            this.m_TPComboBoxAreawise.Text = "Areawise";
        }

        /// <summary>
        /// Rebuilds the area-type combo with three choices and selects the combined one as the
        /// default.
        /// </summary>
        private void FillComboBoxAreaType()
        {
            this.m_TPComboBoxAreawiseType.Items.Clear();
            this.m_TPComboBoxAreawiseType.Items.Add("Combined(Rural-Urban)");
            this.m_TPComboBoxAreawiseType.Items.Add("Rural");
            this.m_TPComboBoxAreawiseType.Items.Add("Urban");
            this.m_TPComboBoxAreawiseType.Text = "Combined(Rural-Urban)";            
        }
            
        /// <summary>
        /// Builds the index check combo only while no index is checked. A select-all entry comes
        /// first, then one checked entry for each sDescription row in tables 0 and 1. Each tag is
        /// also added to m_ArrayListCheck, so everything starts selected. Each item's value is its
        /// position, taken from Items.Count just before it is added.
        /// </summary>
        private void FillIndexComboBox()
        {
            try
            {
                if (m_ArrayListCheck.Count == 0)
                {
                    this.m_TPIndexCombo.Items.Clear();
                    this.m_ArrayListCheck.Clear();

                    CTPCheckComboBoxItemMVT objItem = new CTPCheckComboBoxItemMVT(TERMINAL_DESCR_COMBOBOX_SELECT_ALL, this.m_TPIndexCombo.Items.Count);
                    objItem.Tag = TERMINAL_DESCR_COMBOBOX_SELECT_ALL;
                    this.m_TPIndexCombo.Items.Add(objItem);
                    this.m_TPIndexCombo.SetItemChecked(objItem.Value, true);
                    m_ArrayListCheck.Add(TERMINAL_DESCR_COMBOBOX_SELECT_ALL);

                    for (int i = 0; i < this.m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                        objItem = new CTPCheckComboBoxItemMVT(Convert.ToString(this.m_objDataSet.Tables[0].Rows[i]["sDescription"]), this.m_TPIndexCombo.Items.Count);
                        objItem.Tag = Convert.ToString(this.m_objDataSet.Tables[0].Rows[i]["sDescription"]);
                        this.m_TPIndexCombo.Items.Add(objItem);
                        this.m_TPIndexCombo.SetItemChecked(objItem.Value, true);
                        m_ArrayListCheck.Add(Convert.ToString(this.m_objDataSet.Tables[0].Rows[i]["sDescription"]));
                    }

                    for (int i = 0; i < this.m_objDataSet.Tables[1].Rows.Count; i++)
                    {
                        objItem = new CTPCheckComboBoxItemMVT(Convert.ToString(this.m_objDataSet.Tables[1].Rows[i]["sDescription"]), this.m_TPIndexCombo.Items.Count);
                        objItem.Tag = Convert.ToString(this.m_objDataSet.Tables[1].Rows[i]["sDescription"]);
                        this.m_TPIndexCombo.Items.Add(objItem);
                        this.m_TPIndexCombo.SetItemChecked(objItem.Value, true);
                        m_ArrayListCheck.Add(Convert.ToString(this.m_objDataSet.Tables[1].Rows[i]["sDescription"]));
                    }

                    // A non-empty Descr narrows the starting selection. It is split on '^' and its
                    // first part is skipped. An entry stays checked only when its trimmed tag
                    // matches one of the later parts. For example "x^A^B" keeps A and B checked
                    // and unchecks the rest, select-all included, unless its tag is listed.
                    if (this.Descr != "" && this.Descr != null)
                    {
                        m_ArrayListCheck.Clear();
                        // Doubled single quotes are removed before splitting, so the parts compare
                        // against plain tags.
                        String newString = this.Descr.Replace("''", "");
                        String[] strDescr;
                        strDescr = newString.Split(new char[] { '^' });

                        for (int j = 0; j < this.m_TPIndexCombo.Items.Count; j++)
                        {
                            objItem = (CTPCheckComboBoxItemMVT)this.m_TPIndexCombo.Items[j];

                            for (int i = 1; i < strDescr.Length; i++)
                            {
                                if (objItem.Tag.ToString().Trim() == strDescr[i].ToString().Trim())
                                {
                                    this.m_TPIndexCombo.SetItemChecked(objItem.Value, true);
                                    m_ArrayListCheck.Add(objItem.Tag.ToString().Trim());
                                    break;
                                }
                                else
                                {
                                    this.m_TPIndexCombo.SetItemChecked(objItem.Value, false);
                                }
                            }
                        }
                    }
                    // Descr is consumed once, so a later fill of the combo does not apply it
                    // again.
                    this.Descr = "";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillIndexComboBox()", ex.Message, 3);
            }
        }
       
        /// <summary>
        /// Binds one table of m_objDataSet to the given grid, filtered to the checked index
        /// descriptions. When select-all is checked, the table is bound directly. Otherwise a copy
        /// of the data set is filtered, so the row filter is set on the copy's default view and not
        /// on the shared table's.
        /// </summary>
        private void BindMultipleDataGridView(DataGridView f_dgvGridView, int l_nTableNumber)
        {
            try
            {
                m_strDescription = "";

                // The current description text is also stored in the filter criteria. Triple
                // single quotes are dropped and '~' is turned into '^' on the way.
                this.m_strDescription = GetDescription();
                if (this.m_strDescription != "")
                {                    
                    this.m_stFilterCriteria.m_strDescr = this.m_strDescription.Replace("'''", "").Replace("~", "^");
                }

                if (m_ArrayListCheck.Contains(TERMINAL_DESCR_COMBOBOX_SELECT_ALL))
                {
                    f_dgvGridView.DataSource = null;
                    f_dgvGridView.DataSource = m_objDataSet.Tables[l_nTableNumber];
                    return;
                }

                DataSet objCopyDataSet = new DataSet();
                objCopyDataSet = m_objDataSet.Copy();

                DataView dv = new DataView();
                dv = objCopyDataSet.Tables[l_nTableNumber].DefaultView;
                string strRowFilter = "";
                // Builds an IN list with each checked description quoted and any inner single
                // quote doubled. For example, A and O'B give sDescription in ('A','O''B'). The
                // trailing comma is cut off before the closing parenthesis is added.
                strRowFilter = "sDescription in (";
                for (int i = 0; i < m_ArrayListCheck.Count; i++)
                {
                    strRowFilter = strRowFilter + "'" + Convert.ToString(m_ArrayListCheck[i]).Replace("'", "''") + "',";
                }
                strRowFilter = strRowFilter.Substring(0, strRowFilter.Length - 1);
                strRowFilter += ")";

                dv.RowFilter = strRowFilter;
                f_dgvGridView.DataSource = null;
                f_dgvGridView.DataSource = dv;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "BindMultipleDataGridView()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Keeps m_ArrayListCheck in step with the check combo, where entry 0 is select-all. The
        /// handler detaches itself while it sets checks in code, so its own SetItemChecked calls do
        /// not re-enter it, and it reattaches at the end.
        /// </summary>
        private void m_TPIndexCombo_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    m_TPIndexCombo.ItemCheck -= new ItemCheckEventHandler(m_TPIndexCombo_CheckStateChanged);

                    CheckedListBox b = (CheckedListBox)sender;
                    if (b.SelectedItem != null)
                    {
                        CTPCheckComboBoxItemMVT objItem = (CTPCheckComboBoxItemMVT)b.SelectedItem;

                        if (e.NewValue == CheckState.Checked)
                        {
                            // Checking entry 0 checks every item, then rebuilds the list from all
                            // checked tags, with select-all among them.
                            if (e.Index == 0)
                            {
                                m_TPIndexCombo.selectAllItems();
                                this.m_ArrayListCheck.Clear();
                                foreach (object selecteditem in m_TPIndexCombo.CheckedItems)
                                {
                                    CTPCheckComboBoxItemMVT objChkItem = (CTPCheckComboBoxItemMVT)selecteditem;
                                    this.m_ArrayListCheck.Add(objChkItem.Tag);
                                }
                            }
                            else
                            {
                                // ItemCheck fires before the new state is applied, so the item is
                                // checked explicitly here. That way the checked count below
                                // already includes it.
                                this.m_TPIndexCombo.SetItemChecked(e.Index, true);
                                this.m_ArrayListCheck.Add(objItem.Tag);
                                // When every entry except select-all is checked, select-all is
                                // checked too. For example, with 5 items and 4 of them checked,
                                // item 0 becomes checked.
                                if (this.m_TPIndexCombo.Items.Count - 1 == m_TPIndexCombo.CheckedItems.Count)
                                {
                                    this.m_TPIndexCombo.SetItemChecked(0, true);
                                    this.m_ArrayListCheck.Add(TERMINAL_DESCR_COMBOBOX_SELECT_ALL);
                                }
                            }
                        }
                        else if (e.NewValue == CheckState.Unchecked)
                        {
                            // Unchecking entry 0 empties the list together with the combo's
                            // selection.
                            if (e.Index == 0)
                            {
                                this.m_TPIndexCombo.ClearSelection();
                                this.m_ArrayListCheck.Clear();
                            }
                            else
                            {
                                // Unchecking any single item also unchecks select-all and removes
                                // it from the list, because not every item is checked any more.
                                this.m_TPIndexCombo.SetItemChecked(e.Index, false);
                                this.m_ArrayListCheck.Remove(objItem.Tag);
                                this.m_ArrayListCheck.Remove(TERMINAL_DESCR_COMBOBOX_SELECT_ALL);
                                this.m_TPIndexCombo.SetItemChecked(0, false);
                            }
                        }
                    }

                    m_TPIndexCombo.ItemCheck += new ItemCheckEventHandler(m_TPIndexCombo_CheckStateChanged);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPIndexCombo_CheckStateChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Pressing Enter in the index combo applies the current selection, just as a click on the
        /// apply button would.
        /// </summary>
        private void m_TPIndexCombo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.m_BtnApplyTDLI != null)
                {
                    this.m_BtnApplyTDLI_Click(sender, e);
                }
            }
        }
    }
}
