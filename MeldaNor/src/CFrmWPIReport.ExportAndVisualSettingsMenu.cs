/*
 * Handles two menu actions on the report form: exporting the report currently on screen to Excel,
 * and opening a visual settings dialog. Export first branches on m_bShowDefault and then on the
 * exact report type string. Each branch sets the shared static title on frmUIBase, builds a
 * heading from the selected combo box texts, and passes one, two or four grids plus a notes label
 * to one of three export helpers. Visual settings creates a fresh dialog, seeds it from
 * FillSettingStructure, subscribes to its apply event, shows it modally and disposes it.
 * Exceptions in either handler are written to the error log instead of propagating.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        /// <summary>
        /// Picks the grids, title and heading for the current report and hands them to an export
        /// helper. Report types are matched by exact string equality, so a type that matches no
        /// branch sets no title and exports nothing, with no message. Each branch assigns
        /// frmUIBase.m_strExportToExcelTitle before the helper call, and the title is shared static
        /// state.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Default layout: most branches here export the single m_dgvGridView with the WPI
                // top-notes label.
                if (m_bShowDefault == true)
                {
                    // Headings follow the pattern "<report name> >> <selections>". For a monthly
                    // WPI report this becomes the name, " >> ", then the month text, a space and
                    // the year text.
                    if (m_strReportType == "Wholesale Price Index (WPI) - Monthly")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Wholesale Price Index (WPI) - Monthly";
                        SetExcelDataForProcess(m_dgvGridView, "Wholesale Price Index (WPI) - Monthly >> " + m_TPComboBoxMonthForWPI.Text + " " + m_TPComboBoxSelectYearforWPI.Text, m_LabelWPITopNotes.Text);
                    }
                    else if (m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Wholesale Price Index (WPI) - Yearly";
                        SetExcelDataForProcess(m_dgvGridView, "Wholesale Price Index (WPI) - Yearly >> " + m_TPComboBoxSelectYearforWPI.Text, m_LabelWPITopNotes.Text);
                    }
                    else if (m_strReportType == "India GSM Cell Subscribers")
                    {
                        frmUIBase.m_strExportToExcelTitle = "India GSM Cell Subscribers";
                        SetExcelDataForProcess(m_dgvGridView, "India GSM Cell Subscribers >> " + m_TPComboBoxMonthGSMSubscribers.Text + " " + m_TPComboBoxYearGSMSubscribers.Text, m_LabelWPITopNotes.Text);
                    }
                    else if (m_strReportType == "Passengers Carried by Airlines on Domestic Route")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Passengers Carried by Airlines on Domestic Route";
                        // This report reuses the GSM subscriber month and year combo boxes for its
                        // heading, not combos of its own.
                        SetExcelDataForProcess(m_dgvGridView, "Passengers Carried by Airlines on Domestic Route >> " + m_TPComboBoxMonthGSMSubscribers.Text + " " + m_TPComboBoxYearGSMSubscribers.Text, m_LabelWPITopNotes.Text);
                    }
                    else if (m_strReportType == "Foreign Direct Investment(FDI) - Monthly")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Foreign Direct Investment(FDI) - Monthly";
                        // The monthly FDI heading uses only the year combo, even though the report
                        // is monthly.
                        SetExcelDataForProcess(m_dgvGridView, "Foreign Direct Investment(FDI) - Monthly >> " + m_TPComboBoxYearGSMSubscribers.Text, m_LabelWPITopNotes.Text);
                    }
                    else if (m_strReportType == "Reserve Bank of India(RBI)")
                    {
                        // ECB is detected through the second RBI combo (with the "1" suffix). In
                        // that case the export uses the two-grid helper with the CPI notes label,
                        // even in the default layout.
                        if (m_TPComboBoxRBICurrencyRates1.Text == "External Commercial Borrowings")
                        {
                            frmUIBase.m_strExportToExcelTitle = "ECB";
                            SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA,
                                "External Commercial Borrowings >> Month :" + m_ComboBoxRBIMonth.Text + " >> Year :" + m_ComboBoxRBIYear.Text, m_LabelCPITopNotes.Text);
                        }
                        else
                        {
                            // Six named sub-reports share the title "RBISubReports", and any other
                            // selection gets the full RBI name. In both cases the heading is the
                            // fixed text "Reserve Bank of India(RBI)" with no selection details.
                            if (m_TPComboBoxRBICurrencyRates.Text == "Broad Money Stock (M3)" || m_TPComboBoxRBICurrencyRates.Text == "Foreign Exchange Reserves"
                                || m_TPComboBoxRBICurrencyRates.Text == "Reserve Money" || m_TPComboBoxRBICurrencyRates.Text == "SCB Credit, Deposits & Investments"
                                || m_TPComboBoxRBICurrencyRates.Text == "LAF Repo & Reverse Repo" || m_TPComboBoxRBICurrencyRates.Text == "ECB")
                            {
                                frmUIBase.m_strExportToExcelTitle = "RBISubReports";
                            }
                            else
                            {
                                frmUIBase.m_strExportToExcelTitle = "Reserve Bank of India(RBI)";
                            }
                            SetExcelDataForProcess(m_dgvGridView, "Reserve Bank of India(RBI)", m_LabelWPITopNotes.Text);
                        }
                    }
                }
                // Non-default layout: branches export the TDLI/NSA grid pair, or the four CPI
                // grids, with the CPI top-notes label.
                if (m_bShowDefault == false)
                {
                    // IIP is split on the type combo. "Yearly" exports the two-grid pair and
                    // "Monthly" exports four grids. Any other type text matches neither branch, so
                    // nothing is exported.
                    if (m_strReportType == "India's Index of Industrial Production(IIP)" && m_TPComboBoxTypeForIIP.Text == "Yearly")
                    {
                        frmUIBase.m_strExportToExcelTitle = "India's Index of Industrial Production(IIP)";
                        SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "India's Index of Industrial Production(IIP) >> " + m_TPComboBoxTypeForIIP.Text + " >>  " + m_TPComboBoxYearForIIP.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "India's Index of Industrial Production(IIP)" && m_TPComboBoxTypeForIIP.Text == "Monthly")
                    {
                        frmUIBase.m_strExportToExcelTitle = "India's Index of Industrial Production(IIP)";
                        SetExcelDataForProcessForFourDataGridView(m_dgvCPIFirstGridView, m_dgvCPISecondGridView, m_dgvCPIThirdGridView, m_dgvCPIFourthGridView, "India's Index of Industrial Production(IIP) >> " +
                            m_TPComboBoxTypeForIIP.Text + " >> " + m_TPComboBoxMonthForIIP.Text + " " + m_TPComboBoxYearForIIP.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "Indian government's finances")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Indian government's finances";
                        SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "Indian government's finances >> " + m_TPComboBoxMonth.Text + " " + m_TPComboBoxYear.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "Foreign Tourist Arrivals & Earnings")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Foreign Tourist Arrivals & Earnings";
                        SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "Foreign Tourist Arrivals & Earnings >> " + m_TPComboBoxYear.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "Foreign Direct Investment(FDI) - Yearly")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Foreign Direct Investment(FDI) - Yearly";
                        SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "Foreign Direct Investment(FDI) - Yearly >> " + m_TPComboBoxYear.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "Gross Domestic Products(GDP)")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Gross Domestic Products(GDP)";
                        SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "Gross Domestic Products(GDP) >> " + m_TPComboBoxMonth.Text + " " + m_TPComboBoxYear.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "Consumer Price Index(CPI)")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Consumer Price Index(CPI)";
                        // In Areawise mode the other three CPI grids are unbound before only the
                        // first grid is exported. Those grids stay empty on screen afterwards.
                        // Other modes export all four grids with the same heading.
                        if (m_TPComboBoxAreawise.Text == "Areawise")
                        {
                            m_dgvCPISecondGridView.DataSource = null;
                            m_dgvCPIThirdGridView.DataSource = null;
                            m_dgvCPIFourthGridView.DataSource = null;
                            SetExcelDataForProcess(m_dgvCPIFirstGridView, "Consumer Price Index(CPI) >> " + m_TPComboBoxMonth.Text + " " + m_TPComboBoxYear.Text, m_LabelCPITopNotes.Text);
                        }
                        else
                        {
                            SetExcelDataForProcessForFourDataGridView(m_dgvCPIFirstGridView, m_dgvCPISecondGridView, m_dgvCPIThirdGridView, m_dgvCPIFourthGridView, "Consumer Price Index(CPI) >> " + m_TPComboBoxMonth.Text + " " + m_TPComboBoxYear.Text, m_LabelCPITopNotes.Text);
                        }
                    }
                    else if (m_strReportType == "Indian Foreign Merchandise Trade")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Indian Foreign Merchandise Trade";
                        SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "Indian Foreign Merchandise Trade >> " + m_TPComboBoxMonth.Text + " " + m_TPComboBoxYear.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "Import of Edible Oils - SEA")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Import of Edible Oils - SEA";
                        SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "Import of Edible Oils - SEA >> " + m_TPComboBoxMonth.Text + " " + m_TPComboBoxYear.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "Export of Oilmeals - SEA")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Export of Oilmeals - SEA";
                        SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "Export of Oilmeals - SEA >> " + m_TPComboBoxMonth.Text + " " + m_TPComboBoxYear.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "IIP Core Industry Output" && m_TPComboBoxTypeForIIP.Text == "Yearly")
                    {
                        frmUIBase.m_strExportToExcelTitle = "IIP Core Industry Output";
                        SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "IIP Core Industry Output >> " + m_TPComboBoxTypeForIIP.Text + " >>  " + m_TPComboBoxYearForIIP.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "IIP Core Industry Output" && m_TPComboBoxTypeForIIP.Text == "Monthly")
                    {
                        frmUIBase.m_strExportToExcelTitle = "IIP Core Industry Output";
                        SetExcelDataForProcessForFourDataGridView(m_dgvCPIFirstGridView, m_dgvCPISecondGridView, m_dgvCPIThirdGridView, m_dgvCPIFourthGridView, "IIP Core Industry Output >> " +
                            m_TPComboBoxTypeForIIP.Text + " >> " + m_TPComboBoxMonthForIIP.Text + " " + m_TPComboBoxYearForIIP.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "Reserve Bank of India(RBI)" && m_TPComboBoxRBICurrencyRates1.Text == "External Commercial Borrowings")
                    {
                        // In the non-default layout ECB uses the shared "RBISubReports" title and
                        // a heading that shows the year only.
                        frmUIBase.m_strExportToExcelTitle = "RBISubReports";
                        SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "ECB >> " + m_ComboBoxRBIYear.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "Reserve Bank of India(RBI)")
                    {
                        // Monthly REER & NEER for 36 currencies exports two grids. Any other
                        // 36-currency subreport, or the 6-currency one, exports only the TDLI
                        // grid. Both paths copy the rich text box into the shared Excel footnotes.
                        // Any other RBI selection in this layout matches no inner branch and
                        // nothing is exported.
                        if (m_strCurrencyRateRBI == "REER & NEER – 36 Currency based" && m_strSubReport == "Monthly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "REER & NEER – 36 Currency based";
                            frmUIBase.m_strExcelFootNotes = m_RichTextBoxCPIFootNotes.Text;
                            SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "Reserve Bank of India(RBI) >> REER & NEER – 36 Currency based >> " + m_ComboBoxRBIMonth.Text + " >> " + m_strCurrentFinancialYear, m_LabelCPITopNotes.Text);
                        }
                        else if (m_strCurrencyRateRBI == "REER & NEER – 36 Currency based" || m_strCurrencyRateRBI == "REER & NEER – 6 Currency based")
                  
                        {
                            // The title here is the selected currency rate string itself, so it
                            // differs between the 36- and 6-currency reports.
                            frmUIBase.m_strExportToExcelTitle = m_strCurrencyRateRBI;   
                            frmUIBase.m_strExcelFootNotes = m_RichTextBoxCPIFootNotes.Text;
                            // The heading chains the currency rate, the subreport and the current
                            // financial year, each separated by " >> ".
                            SetExcelDataForProcess(m_dgvGridViewTDLI, "Reserve Bank of India(RBI) >> " + m_strCurrencyRateRBI + " >> " + m_strSubReport + " >> " + m_strCurrentFinancialYear, m_LabelCPITopNotes.Text);

                        }
                    }
                    else if (m_strReportType == "India Exports of Gems & Jewellery")
                    {
                        frmUIBase.m_strExportToExcelTitle = "India Exports of Gems & Jewellery";
                        SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "India Exports of Gems & Jewellery >> " + m_TPComboBoxMonth.Text + " " + m_TPComboBoxYear.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "Telecom Subscribers in India")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Telecom Subscribers in India";
                        SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "Telecom Subscribers in India >> " + m_TPComboBoxMonth.Text + " " + m_TPComboBoxYear.Text, m_LabelCPITopNotes.Text);
                    }
                    else if (m_strReportType == "Auto Industry Output(SIAM)")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Auto Industry Output(SIAM)";
                        // When the second panel is collapsed, every NSA column header is blanked
                        // before the two-grid export. The headers are not restored afterwards, so
                        // they stay empty on that grid.
                        if(m_SplitContainerCPIReport.Panel2Collapsed == true)
                        {
                            for(int i = 0; i < m_dgvGridViewNSA.Columns.Count; i++)
                            {
                                m_dgvGridViewNSA.Columns[i].HeaderText =  "";
                            }
                        }
                        SetExcelDataForProcessFWDCalc(m_dgvGridViewTDLI, m_dgvGridViewNSA, "Auto Industry Output(SIAM) >> " + m_TPComboboxSIAMMonth.Text + " " + m_ComboboxSIAMYear.Text, m_LabelCPITopNotes.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends the export and is logged with the form name, the method name,
                // the message and level 3. The user sees no error.
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Opens the visual settings dialog for this form, prefilled with the current settings.
        /// Changes applied in the dialog come back through
        /// m_objVisualSettings_SetNewVisualSettings.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens only when m_dgvGridView exists. Otherwise the click does
                // nothing.
                if (m_dgvGridView != null)
                {
                    // A new dialog instance is created on every click and kept in a field.
                    // Subscribing the event on this fresh instance means handlers never pile up
                    // across clicks.
                    m_objVisualSettings = new TickerPlant_UI.CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    // Settings are loaded before the event is hooked and the dialog is shown, so
                    // it opens with the current values.
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new TickerPlant_UI.CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // ShowDialog blocks until the dialog closes, and any applied settings reach
                    // the handler during that call. The dialog is disposed right after, but the
                    // field still references the disposed instance.
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Errors while building or showing the dialog are logged at level 3 and not shown
                // to the user.
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, 3);
            }
        }
    }
}
