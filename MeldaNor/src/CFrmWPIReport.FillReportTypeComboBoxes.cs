/*
 * Reconfigures the economic-indicator report form for a report chosen by its display title.
 * FillReportTypeComboBoxes first puts the shared headers, grids and flags back to a common
 * baseline. A switch on the exact title then shows the header panels that report needs, brings
 * either the one-grid body (m_PanelBody) or the two-grid body (m_PanelBody2) to the front, and
 * fills that report's selection combo boxes. Most cases then apply column profiles to their grids,
 * reading saved settings only when base.CheckWorkSpaceLoad is false, and run the report's default
 * request. Every named case finishes by recording a short code in
 * m_stFilterCriteria.m_strReportType, and any exception is logged and swallowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using global::TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
namespace MeldaNor
{
    public partial class CFrmWPIReport : TickerPlant_UI.frmUIBase
    {
        // m_objColumnInfoDefault: declared in CFrmWPIReport.cs

        // m_objColumnInfoDefaultGDP: declared in CFrmWPIReport.cs

        // m_objColumnInfoDefaultGOI: declared in CFrmWPIReport.cs

        // m_objColumnInfoDefaultRBI: declared in CFrmWPIReport.cs

        // m_objColumnInfoGOICalculatedGrid: declared in CFrmWPIReport.cs

        // m_objColumnInfoGDPCalculatedGrid: declared in CFrmWPIReport.cs

        // m_objColumnInfoDefaultINCPI: declared in CFrmWPIReport.cs

        // m_objColumnInfoDefaultIFMT: declared in CFrmWPIReport.cs

        // m_objColumnInfoDefaultEdibleOilImport: declared in CFrmWPIReport.cs

        // m_objColumnInfoDefaultEdibleOilExport: declared in CFrmWPIReport.cs

        // m_objColumnInfoIFMTCalculatedGrid: declared in CFrmWPIReport.cs

        // m_objColumnInfoEdibleOilImportCalculatedGrid: declared in CFrmWPIReport.cs

        // m_objColumnInfoEdibleOilExportCalculatedGrid: declared in CFrmWPIReport.cs

        // m_objColumnInfoFDIEquityInflows: declared in CFrmWPIReport.cs

        // m_objColumnInfoFDIIntlBestPractices: declared in CFrmWPIReport.cs

        // m_objColumnInfoIndiaExportOfGemsAndJelellery: declared in CFrmWPIReport.cs

        // m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative: declared in CFrmWPIReport.cs

        // m_objColumnInfoAutoIndustryOutput: declared in CFrmWPIReport.cs

        // m_objColumnInfoAutoIndustryOutputCumulative: declared in CFrmWPIReport.cs

        // m_objColumnInfoTelecomSubscribersCalculatedGrid: declared in CFrmWPIReport.cs

        // m_objColumnInfoDefaultTelecomSubscribers: declared in CFrmWPIReport.cs

        // m_dgvGridView: declared in CFrmWPIReport.cs

        // m_PanelBody: declared in CFrmWPIReport.cs

        // m_LabelWPITopNotes: declared in CFrmWPIReport.cs

        // m_PanelBody2: declared in CFrmWPIReport.cs

        // m_SplitContainerCPIReport: declared in CFrmWPIReport.cs

        // m_dgvGridViewNSA: declared in CFrmWPIReport.cs

        // m_TPIndexCombo: declared in CFrmWPIReport.cs

        // m_LabelCPITopNotes: declared in CFrmWPIReport.cs

        // m_dgvGridViewTDLI: declared in CFrmWPIReport.cs

        // m_PanelUpperPart: declared in CFrmWPIReport.cs

        // m_PanelLowerPart: declared in CFrmWPIReport.cs

        // m_dgvCPIFirstGridView: declared in CFrmWPIReport.cs

        // m_TPComboBoxMonthForIIP: declared in CFrmWPIReport.cs

        // m_PanelHeaderGOI: declared in CFrmWPIReport.cs

        // m_btnApplyForGOI: declared in CFrmWPIReport.cs

        // m_TPComboBoxYear: declared in CFrmWPIReport.cs

        // m_LabelYear: declared in CFrmWPIReport.cs

        // m_TPComboBoxMonth: declared in CFrmWPIReport.cs

        // m_LabelMonth: declared in CFrmWPIReport.cs

        // m_PanelRBIHeader: declared in CFrmWPIReport.cs

        // m_btnNextPage: declared in CFrmWPIReport.cs

        // m_btnPreviousPage: declared in CFrmWPIReport.cs

        // m_btnGo: declared in CFrmWPIReport.cs

        // m_LabelCurrentPage: declared in CFrmWPIReport.cs

        // m_TPTextBoxCurrentPage: declared in CFrmWPIReport.cs

        // m_panelHeaderGSMSubscribers: declared in CFrmWPIReport.cs

        // m_TPComboBoxMonthGSMSubscribers: declared in CFrmWPIReport.cs

        // m_PanelRBIMonthYearHeader: declared in CFrmWPIReport.cs

        // m_PanelSIAMHeader: declared in CFrmWPIReport.cs

        // m_TPComboBoxAreawise: declared in CFrmWPIReport.cs

        // m_TPLabelAreawise: declared in CFrmWPIReport.cs

        // m_TPComboBoxAreawiseType: declared in CFrmWPIReport.cs

        // m_TPLabelAreawiseType: declared in CFrmWPIReport.cs

        // m_strFormName: declared in CFrmWPIReport.FieldsAndConstructor.cs

        // m_strSelectedDate: declared in CFrmWPIReport.FieldsAndConstructor.cs

        // m_bDataFlag: declared in CFrmWPIReport.FieldsAndConstructor.cs

        // m_ArrayListCheck: declared in CFrmWPIReport.FieldsAndConstructor.cs

        // m_strCurrencyRateRBI: declared in CFrmWPIReport.FieldsAndConstructor.cs

        // m_strReportTitle: declared in CFrmWPIReport.FieldsAndConstructor.cs

        // m_bShowDefault: declared in CFrmWPIReport.FieldsAndConstructor.cs

        // m_strReportType: declared in CFrmWPIReport.FieldsAndConstructor.cs

        private void FillReportTypeComboBoxes(string f_strReportType)
        {
            // Everything below runs inside one try block, so an exception from any control update
            // or loader call ends the method at that point. Controls already changed keep their
            // new state, and later steps of the case are skipped.
            // m_stFilterCriteria.m_strReportType keeps its earlier code, because each case writes
            // it last.
            try
            {
                // When base.CheckWorkSpaceLoad is true, the filter criteria are left alone and no
                // saved settings are read further down, so the column-info fields are applied with
                // whatever they already hold. When it is false, the criteria are reset first and
                // each case reloads its profiles.
                if (!base.CheckWorkSpaceLoad)
                {
                    base.ResetFilterCriteria();
                }
                // Cases only turn on the headers and controls they need and disable or hide what
                // they must, so this block puts each such control back to a common state before
                // the switch. Without it, state set for the previous report would stay; for
                // example, the month combo disabled by the Foreign Tourist case would still be
                // disabled after switching to GDP.
                m_TPComboBoxMonthForIIP.Enabled = true;
                m_TPIndexCombo.Enabled = true;
                // The title defaults to the selected report's display text; only the Passengers
                // Carried by Airlines case replaces it with a longer title.
                m_strReportTitle = f_strReportType;
                m_TPComboBoxMonth.Enabled = true;
                // All optional header panels start hidden, and the switch makes visible only the
                // ones its report uses. The SIAM case shows both the GOI header and its own
                // header, and the CPI case also shows the upper and lower parts.
                m_PanelRBIHeader.Visible = false;
                m_PanelHeaderGOI.Visible = false;
                m_PanelRBIMonthYearHeader.Visible = false;
                m_PanelUpperPart.Visible = false;
                m_PanelLowerPart.Visible = false;
                m_panelHeaderGSMSubscribers.Visible = false;
                // The second split panel and both lower grids start every selection shown, and
                // nothing in this switch hides them again.
                m_SplitContainerCPIReport.Panel2Collapsed = false;
                m_PanelSIAMHeader.Visible = false;
                m_dgvGridViewNSA.Visible = true;
                m_dgvGridViewTDLI.Visible = true;
                m_TPComboBoxMonthGSMSubscribers.Enabled = true;
                // Per-report scratch state is cleared here. m_ArrayListCheck becomes a fresh list,
                // so no entries from the previous report remain in it, and no value in
                // m_strCurrencyRateRBI carries over into the next selection.
                m_strCurrencyRateRBI = "";
                m_bDataFlag = true;
                m_ArrayListCheck = new System.Collections.ArrayList();
                // The caption is reset on every call because the GDP case renames it to Quarter;
                // without this, the Quarter caption would carry over to the next report.
                m_LabelMonth.Text = "  Month :";
                // Dispatch is on the exact, case-sensitive display text. A title that matches no
                // case falls to default: no body panel is brought forward, m_bShowDefault and the
                // filter report type stay unchanged, and only m_strReportTitle and the baseline
                // above take effect.
                switch (f_strReportType)
                {
                    // Both WPI variants share one setup. The one-grid body is brought forward and
                    // FillTypeforWPIComboBox fills the type selector, but no column profile is
                    // loaded and no request is sent from here.
                    case "Wholesale Price Index (WPI) - Monthly":
                    case "Wholesale Price Index (WPI) - Yearly":
                        m_LabelWPITopNotes.Text = "India Wholesale Price Index (Base : 1993-94 = 100)";
                        // Across every case, m_bShowDefault is true exactly when m_PanelBody
                        // (holding m_dgvGridView) is brought to the front, and false when
                        // m_PanelBody2 with its two-grid layout is. Keep the flag and the z-order
                        // in step when adding a report.
                        m_bShowDefault = true;
                        m_PanelBody2.SendToBack();
                        m_PanelBody.BringToFront();
                        FillTypeforWPIComboBox();
                        // In each case the short report code is the last assignment, made after
                        // that case's loaders have run, so those loaders still see the code left
                        // from the previous selection or the reset.
                        m_stFilterCriteria.m_strReportType = "WPI";
                        break;
                    // GSM subscribers use the one-grid body with the GSM header placed over it.
                    // The header is brought to front after the body so the body does not cover it.
                    case "India GSM Cell Subscribers":
                        m_LabelWPITopNotes.Text = "India GSM Cell Subscribers  (subscribers figures are in million)";
                        m_bShowDefault = true;
                        m_panelHeaderGSMSubscribers.Visible = true;
                        m_PanelBody2.SendToBack();
                        m_PanelBody.BringToFront();
                        m_panelHeaderGSMSubscribers.BringToFront();
                        FillMonthGSMSubscribersComboBox();
                        if (!base.CheckWorkSpaceLoad)
                        {
                            // m_objColumnInfoDefault is shared by this case, FDI Monthly and
                            // Passengers Carried by Airlines, all on m_dgvGridView. Each reload
                            // overwrites the previous report's profile in that field, and under a
                            // workspace load the field keeps what the last of them stored.
                            ReadECOINDUISettings("India GSM Cell Subscribers", m_dgvGridView.Name, ref m_objColumnInfoDefault);
                        }
                        // The profile is applied even when no settings were read, so the grid
                        // always receives the field's current column layout.
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefault, "India GSM Cell Subscribers", m_dgvGridView.Name);
                        // Any date left from an earlier selection is dropped before
                        // FormAndProcessRequest runs.
                        m_strSelectedDate = "";
                        FormAndProcessRequest();
                        m_stFilterCriteria.m_strReportType = "IGCS";
                        break;
                    // IIP and Core Industry Output differ only in their report code. Both bring
                    // the two-grid body forward and fill the IIP type selector, without loading
                    // profiles or sending a request here.
                    case "India's Index of Industrial Production(IIP)":
                        m_bShowDefault = false;
                        m_PanelBody2.BringToFront();
                        m_PanelBody.SendToBack();
                        FillTypeforIIPComboBox();
                        m_stFilterCriteria.m_strReportType = "IIP";
                        break;
                    case "IIP Core Industry Output":
                        m_bShowDefault = false;
                        m_PanelBody2.BringToFront();
                        m_PanelBody.SendToBack();
                        FillTypeforIIPComboBox();
                        m_stFilterCriteria.m_strReportType = "CORE";
                        break;
                    // GDP reuses the GOI header, with the month combo acting as a quarter
                    // selector; the caption change is undone by the reset at the top of the next
                    // call.
                    case "Gross Domestic Products(GDP)":
                        m_bShowDefault = false;
                        m_LabelMonth.Text = "Quarter :";
                        m_PanelHeaderGOI.Visible = true;
                        // Header control positions are not part of the baseline, so each case that
                        // shows the GOI header sets the ones it needs, and positions it skips stay
                        // where the previous report put them. This left-aligned layout puts the
                        // month label at x 16 and the apply button at x 273, against x 315 and x
                        // 586 in the CPI layout.
                        m_LabelYear.Location = new Point(140, 6);
                        m_LabelMonth.Location = new Point(16, 6);
                        m_TPComboBoxMonth.Location = new Point(60, 1);
                        m_TPComboBoxYear.Location = new Point(170, 1);
                        m_btnApplyForGOI.Location = new Point(273, 1);
                        // This method only ever hides the area-wise combos and labels. Cases that
                        // skip these lines, such as CPI, IFMT and Telecom, leave them as they
                        // were.
                        m_TPComboBoxAreawise.Visible = false;
                        m_TPComboBoxAreawiseType.Visible = false;
                        m_TPLabelAreawise.Visible = false;
                        m_TPLabelAreawiseType.Visible = false;
                        m_PanelBody2.BringToFront();
                        m_PanelBody.SendToBack();
                        // GDP fills the month combo, captioned Quarter, with
                        // FillMonthComboBoxForGDP instead of the shared FillMonthComboBox used by
                        // the other GOI-header reports.
                        FillMonthComboBoxForGDP();
                        if (!base.CheckWorkSpaceLoad)
                        {
                            // GDP and Foreign Tourist Arrivals both store their profiles in
                            // m_objColumnInfoDefaultGDP (TDLI grid) and
                            // m_objColumnInfoGDPCalculatedGrid (NSA grid), so selecting one report
                            // overwrites the other's profile.
                            ReadECOINDUISettings("Gross Domestic Products(GDP)", m_dgvGridViewTDLI.Name, ref m_objColumnInfoDefaultGDP);
                            ReadECOINDUISettings("Gross Domestic Products(GDP)", m_dgvGridViewNSA.Name, ref m_objColumnInfoGDPCalculatedGrid);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultGDP, "Gross Domestic Products(GDP)", m_dgvGridViewTDLI.Name);
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoGDPCalculatedGrid, "Gross Domestic Products(GDP)", m_dgvGridViewNSA.Name);
                        DefaultFormAndProcessOnGDP();
                        m_stFilterCriteria.m_strReportType = "GDP";
                        break;
                    // Foreign Tourist Arrivals keeps the GOI header but empties and disables the
                    // month combo, leaving only the year selector active. The header is brought to
                    // front after the body so it stays on top.
                    case "Foreign Tourist Arrivals & Earnings":
                        m_bShowDefault = false;
                        m_PanelHeaderGOI.Visible = true;
                        m_TPComboBoxAreawise.Visible = false;
                        m_TPComboBoxAreawiseType.Visible = false;
                        m_TPLabelAreawise.Visible = false;
                        m_TPLabelAreawiseType.Visible = false;
                        m_LabelYear.Location = new Point(140, 6);
                        m_LabelMonth.Location = new Point(16, 6);
                        m_TPComboBoxMonth.Location = new Point(60, 1);
                        m_TPComboBoxYear.Location = new Point(170, 1);
                        m_btnApplyForGOI.Location = new Point(273, 1);
                        m_PanelBody2.BringToFront();
                        m_PanelBody.SendToBack();
                        m_PanelHeaderGOI.BringToFront();
                        // Clearing the items before disabling leaves no month from a previous
                        // report selected in the disabled combo. The baseline re-enables it on the
                        // next call but does not refill it.
                        m_TPComboBoxMonth.Items.Clear();
                        m_TPComboBoxMonth.Enabled = false;
                        if (!base.CheckWorkSpaceLoad)
                        {
                            ReadECOINDUISettings("Foreign Tourist Arrivals & Earnings", m_dgvGridViewTDLI.Name, ref m_objColumnInfoDefaultGDP);
                            ReadECOINDUISettings("Foreign Tourist Arrivals & Earnings", m_dgvGridViewNSA.Name, ref m_objColumnInfoGDPCalculatedGrid);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultGDP, "Foreign Tourist Arrivals & Earnings", m_dgvGridViewTDLI.Name);
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoGDPCalculatedGrid, "Foreign Tourist Arrivals & Earnings", m_dgvGridViewNSA.Name);
                        m_strSelectedDate = "";
                        // This case sends the generic FormAndProcessRequest, after clearing the
                        // selected date, rather than a report-specific default call.
                        FormAndProcessRequest();
                        m_stFilterCriteria.m_strReportType = "FTAnE";
                        break;
                    // Government finances clears the CPI notes label, uses the left-aligned header
                    // layout and fills months with FillMonthComboBox. The apply button is not
                    // repositioned in this case.
                    case "Indian government's finances":
                        m_LabelCPITopNotes.Text = "";
                        m_bShowDefault = false;
                        m_PanelHeaderGOI.Visible = true;
                        m_TPComboBoxAreawise.Visible = false;
                        m_TPComboBoxAreawiseType.Visible = false;
                        m_TPLabelAreawise.Visible = false;
                        m_TPLabelAreawiseType.Visible = false;
                        m_LabelYear.Location = new Point(140, 6);
                        m_LabelMonth.Location = new Point(16, 6);
                        m_TPComboBoxMonth.Location = new Point(60, 1);
                        m_TPComboBoxYear.Location = new Point(170, 1);
                        m_PanelBody2.BringToFront();
                        m_PanelBody.SendToBack();
                        FillMonthComboBox();
                        if (!base.CheckWorkSpaceLoad)
                        {
                            // Read into the GOI-specific fields, which no other case uses.
                            ReadECOINDUISettings("Indian government's finances", m_dgvGridViewTDLI.Name, ref m_objColumnInfoDefaultGOI);
                            ReadECOINDUISettings("Indian government's finances", m_dgvGridViewNSA.Name, ref m_objColumnInfoGOICalculatedGrid);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultGOI, "Indian government's finances", m_dgvGridViewTDLI.Name);
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoGOICalculatedGrid, "Indian government's finances", m_dgvGridViewNSA.Name);
                        DefaultFormAndProcessOnGOI();
                        m_stFilterCriteria.m_strReportType = "GOI";
                        break;
                    // RBI uses its own header on the one-grid body. Its paging controls (previous,
                    // next, page box, page label and Go) are hidden each time, because the
                    // baseline does not touch them.
                    case "Reserve Bank of India(RBI)":
                        m_PanelRBIHeader.Visible = true;
                        m_PanelRBIHeader.BringToFront();
                        m_PanelRBIMonthYearHeader.Visible = false;
                        m_btnPreviousPage.Visible = false;
                        m_btnNextPage.Visible = false;
                        m_TPTextBoxCurrentPage.Visible = false;
                        m_LabelCurrentPage.Visible = false;
                        m_btnGo.Visible = false;
                        m_bShowDefault = true;
                        m_PanelBody2.SendToBack();
                        m_PanelBody.BringToFront();
                        if (!base.CheckWorkSpaceLoad)
                        {
                            // Only under a normal load are the RBI column settings reread into
                            // m_objColumnInfoDefaultRBI.
                            ReadECOINDUISettings("Reserve Bank of India(RBI)", m_dgvGridView.Name, ref m_objColumnInfoDefaultRBI);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultRBI, "Reserve Bank of India(RBI)", m_dgvGridView.Name);
                        // Both currency-rate combos are filled after the grid profile is applied.
                        FillCurrencyRateComboBox();
                        FillCurrencyRateComboBox1();
                        m_stFilterCriteria.m_strReportType = "RBI";
                        break;
                    // CPI is the only case that shows m_PanelUpperPart and m_PanelLowerPart and
                    // moves the GOI-header controls right (month label x 315, year combo x 486,
                    // button x 586). It loads a single profile into m_dgvCPIFirstGridView instead
                    // of the TDLI/NSA pair.
                    case "Consumer Price Index(CPI)":
                        m_bShowDefault = false;
                        m_PanelHeaderGOI.Visible = true;
                        m_PanelBody2.BringToFront();
                        m_PanelBody.SendToBack();
                        m_PanelUpperPart.Visible = true;
                        m_PanelLowerPart.Visible = true;
                        m_LabelYear.Location = new Point(455, 6);
                        m_LabelMonth.Location = new Point(315, 6);
                        m_TPComboBoxMonth.Location = new Point(360, 1);
                        m_TPComboBoxYear.Location = new Point(486, 1);
                        m_btnApplyForGOI.Location = new Point(586, 1);
                        FillMonthComboBox();
                        if (!base.CheckWorkSpaceLoad)
                        {
                            ReadECOINDUISettings("Consumer Price Index(CPI)", m_dgvCPIFirstGridView.Name, ref m_objColumnInfoDefaultINCPI);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultINCPI, "Consumer Price Index(CPI)", m_dgvCPIFirstGridView.Name);
                        DefaultFormAndProcessOnINCPI();
                        m_stFilterCriteria.m_strReportType = "CPI";
                        break;
                    // IFMT shows the GOI header but neither repositions its controls nor hides the
                    // area-wise controls, so they keep the layout set by whichever report was
                    // shown before.
                    case "Indian Foreign Merchandise Trade":
                        m_LabelCPITopNotes.Text = "";
                        m_bShowDefault = false;
                        m_PanelHeaderGOI.Visible = true;
                        m_PanelBody2.BringToFront();
                        m_PanelBody.SendToBack();
                        FillMonthComboBox();
                        if (!base.CheckWorkSpaceLoad)
                        {
                            ReadECOINDUISettings("Indian Foreign Merchandise Trade", m_dgvGridViewTDLI.Name, ref m_objColumnInfoDefaultIFMT);
                            ReadECOINDUISettings("Indian Foreign Merchandise Trade", m_dgvGridViewNSA.Name, ref m_objColumnInfoIFMTCalculatedGrid);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultIFMT, "Indian Foreign Merchandise Trade", m_dgvGridViewTDLI.Name);
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoIFMTCalculatedGrid, "Indian Foreign Merchandise Trade", m_dgvGridViewNSA.Name);
                        DefaultFormAndProcessOnIFMT();
                        m_stFilterCriteria.m_strReportType = "IFMT";
                        break;
                    // Edible oil import uses the standard left-aligned header and its own pair of
                    // column-info fields for the TDLI and NSA grids.
                    case "Import of Edible Oils - SEA":
                        m_LabelCPITopNotes.Text = "";
                        m_bShowDefault = false;
                        m_PanelHeaderGOI.Visible = true;
                        m_TPComboBoxAreawise.Visible = false;
                        m_TPComboBoxAreawiseType.Visible = false;
                        m_TPLabelAreawise.Visible = false;
                        m_TPLabelAreawiseType.Visible = false;
                        m_LabelYear.Location = new Point(140, 6);
                        m_LabelMonth.Location = new Point(16, 6);
                        m_TPComboBoxMonth.Location = new Point(60, 1);
                        m_TPComboBoxYear.Location = new Point(170, 1);
                        m_btnApplyForGOI.Location = new Point(273, 1);
                        m_PanelBody2.BringToFront();
                        m_PanelBody.SendToBack();
                        FillMonthComboBox();
                        if (!base.CheckWorkSpaceLoad)
                        {
                            ReadECOINDUISettings("Import of Edible Oils - SEA", m_dgvGridViewTDLI.Name, ref m_objColumnInfoDefaultEdibleOilImport);
                            ReadECOINDUISettings("Import of Edible Oils - SEA", m_dgvGridViewNSA.Name, ref m_objColumnInfoEdibleOilImportCalculatedGrid);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultEdibleOilImport, "Import of Edible Oils - SEA", m_dgvGridViewTDLI.Name);
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoEdibleOilImportCalculatedGrid, "Import of Edible Oils - SEA", m_dgvGridViewNSA.Name);
                        DefaultFormAndProcessOnEdibleOilImport();
                        m_stFilterCriteria.m_strReportType = "IMPORT";
                        break;
                    // Gems & Jewellery passes its own report name as the first argument of
                    // UpdateColumnProfileInGridView, where most cases pass Default; Auto Industry
                    // Output does the same. The cumulative profile goes to the NSA grid.
                    case "India Exports of Gems & Jewellery":
                        m_LabelCPITopNotes.Text = "";
                        m_bShowDefault = false;
                        m_PanelHeaderGOI.Visible = true;
                        m_TPComboBoxAreawise.Visible = false;
                        m_TPComboBoxAreawiseType.Visible = false;
                        m_TPLabelAreawise.Visible = false;
                        m_TPLabelAreawiseType.Visible = false;
                        m_LabelYear.Location = new Point(140, 6);
                        m_LabelMonth.Location = new Point(16, 6);
                        m_TPComboBoxMonth.Location = new Point(60, 1);
                        m_TPComboBoxYear.Location = new Point(170, 1);
                        m_btnApplyForGOI.Location = new Point(273, 1);
                        m_PanelBody2.BringToFront();
                        m_PanelBody.SendToBack();
                        FillMonthComboBox();
                        if (!base.CheckWorkSpaceLoad)
                        {
                            ReadECOINDUISettings("India Exports of Gems & Jewellery", m_dgvGridViewTDLI.Name, ref m_objColumnInfoIndiaExportOfGemsAndJelellery);
                            ReadECOINDUISettings("India Exports of Gems & Jewellery", m_dgvGridViewNSA.Name, ref m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative);
                        }
                        UpdateColumnProfileInGridView("India Exports of Gems & Jewellery", m_objColumnInfoIndiaExportOfGemsAndJelellery, "India Exports of Gems & Jewellery", m_dgvGridViewTDLI.Name);
                        UpdateColumnProfileInGridView("India Exports of Gems & Jewellery", m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative, "India Exports of Gems & Jewellery", m_dgvGridViewNSA.Name);
                        DefaultFormAndProcessOnIndiaExportGemsAndJewellery();
                        m_stFilterCriteria.m_strReportType = "IEGJ";
                        break;
                    // SIAM shows both the GOI header and the SIAM header and brings the SIAM
                    // header to front last, so it sits above the others. Its months come from
                    // FillSIAMMonthComboBox.
                    case "Auto Industry Output(SIAM)":
                        m_LabelCPITopNotes.Text = "";
                        m_PanelHeaderGOI.Visible = true;
                        m_LabelCPITopNotes.Text = "";
                        m_bShowDefault = false;
                        m_TPComboBoxAreawise.Visible = false;
                        m_TPComboBoxAreawiseType.Visible = false;
                        m_TPLabelAreawise.Visible = false;
                        m_TPLabelAreawiseType.Visible = false;
                        m_LabelYear.Location = new Point(140, 6);
                        m_LabelMonth.Location = new Point(16, 6);
                        m_TPComboBoxMonth.Location = new Point(60, 1);
                        m_TPComboBoxYear.Location = new Point(170, 1);
                        m_PanelBody.SendToBack();
                        m_PanelBody2.BringToFront();
                        m_PanelSIAMHeader.Visible = true;
                        m_PanelSIAMHeader.BringToFront();
                        FillSIAMMonthComboBox();
                        if (!base.CheckWorkSpaceLoad)
                        {
                            ReadECOINDUISettings("Auto Industry Output(SIAM)", m_dgvGridViewTDLI.Name, ref m_objColumnInfoAutoIndustryOutput);
                            ReadECOINDUISettings("Auto Industry Output(SIAM)", m_dgvGridViewNSA.Name, ref m_objColumnInfoAutoIndustryOutputCumulative);
                        }
                        UpdateColumnProfileInGridView("Auto Industry Output(SIAM)", m_objColumnInfoAutoIndustryOutput, "Auto Industry Output(SIAM)", m_dgvGridViewTDLI.Name);
                        UpdateColumnProfileInGridView("Auto Industry Output(SIAM)", m_objColumnInfoAutoIndustryOutputCumulative, "Auto Industry Output(SIAM)", m_dgvGridViewNSA.Name);
                        DefaultFormAndProcessOnAutoIndustryOutput();
                        m_stFilterCriteria.m_strReportType = "SIAM";
                        break;
                    // Oilmeals export fills m_objColumnInfoDefaultEdibleOilExport and its
                    // calculated-grid counterpart. Like government finances and SIAM, it leaves
                    // the apply button where a previous report placed it.
                    case "Export of Oilmeals - SEA":
                        m_LabelCPITopNotes.Text = "";
                        m_bShowDefault = false;
                        m_PanelHeaderGOI.Visible = true;
                        m_TPComboBoxAreawise.Visible = false;
                        m_TPComboBoxAreawiseType.Visible = false;
                        m_TPLabelAreawise.Visible = false;
                        m_TPLabelAreawiseType.Visible = false;
                        m_LabelYear.Location = new Point(140, 6);
                        m_LabelMonth.Location = new Point(16, 6);
                        m_TPComboBoxMonth.Location = new Point(60, 1);
                        m_TPComboBoxYear.Location = new Point(170, 1);
                        m_PanelBody2.BringToFront();
                        m_PanelBody.SendToBack();
                        FillMonthComboBox();
                        if (!base.CheckWorkSpaceLoad)
                        {
                            ReadECOINDUISettings("Export of Oilmeals - SEA", m_dgvGridViewTDLI.Name, ref m_objColumnInfoDefaultEdibleOilExport);
                            ReadECOINDUISettings("Export of Oilmeals - SEA", m_dgvGridViewNSA.Name, ref m_objColumnInfoEdibleOilExportCalculatedGrid);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultEdibleOilExport, "Export of Oilmeals - SEA", m_dgvGridViewTDLI.Name);
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoEdibleOilExportCalculatedGrid, "Export of Oilmeals - SEA", m_dgvGridViewNSA.Name);
                        DefaultFormAndProcessOnEdibleOilExport();
                        m_stFilterCriteria.m_strReportType = "EXPORT";
                        break;
                    // Yearly FDI mirrors Foreign Tourist Arrivals: the month combo is emptied and
                    // disabled, leaving only the year. Its profiles come from ReadFDIColumnProfile
                    // rather than ReadECOINDUISettings, into the equity-inflows field for TDLI and
                    // the best-practices field for NSA.
                    case "Foreign Direct Investment(FDI) - Yearly":
                        m_bShowDefault = false;
                        m_PanelHeaderGOI.Visible = true;
                        m_TPComboBoxAreawise.Visible = false;
                        m_TPComboBoxAreawiseType.Visible = false;
                        m_TPLabelAreawise.Visible = false;
                        m_TPLabelAreawiseType.Visible = false;
                        m_LabelYear.Location = new Point(140, 6);
                        m_LabelMonth.Location = new Point(16, 6);
                        m_TPComboBoxMonth.Location = new Point(60, 1);
                        m_TPComboBoxYear.Location = new Point(170, 1);
                        m_btnApplyForGOI.Location = new Point(273, 1);
                        m_PanelBody2.BringToFront();
                        m_PanelBody.SendToBack();
                        m_PanelHeaderGOI.BringToFront();
                        m_TPComboBoxMonth.Items.Clear();
                        m_TPComboBoxMonth.Enabled = false;
                        if (!base.CheckWorkSpaceLoad)
                        {
                            ReadFDIColumnProfile("Foreign Direct Investment(FDI) - Yearly", m_dgvGridViewTDLI.Name, ref m_objColumnInfoFDIEquityInflows);
                            ReadFDIColumnProfile("Foreign Direct Investment(FDI) - Yearly", m_dgvGridViewNSA.Name, ref m_objColumnInfoFDIIntlBestPractices);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoFDIEquityInflows, "Foreign Direct Investment(FDI) - Yearly", m_dgvGridViewTDLI.Name);
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoFDIIntlBestPractices, "Foreign Direct Investment(FDI) - Yearly", m_dgvGridViewNSA.Name);
                        DefaultFormAndProcessForFDI();
                        m_stFilterCriteria.m_strReportType = "FDI";
                        break;
                    // Monthly FDI reuses the GSM header on the one-grid body but disables the GSM
                    // month combo without refilling it, so the combo keeps whatever items it last
                    // had. The baseline re-enables it on the next call.
                    case "Foreign Direct Investment(FDI) - Monthly":
                        m_LabelWPITopNotes.Text = "Foreign Direct Investment - Monthly";
                        m_bShowDefault = true;
                        m_panelHeaderGSMSubscribers.Visible = true;
                        m_PanelBody2.SendToBack();
                        m_PanelBody.BringToFront();
                        m_panelHeaderGSMSubscribers.BringToFront();
                        m_TPComboBoxMonthGSMSubscribers.Enabled = false;
                        if (!base.CheckWorkSpaceLoad)
                        {
                            ReadECOINDUISettings("Foreign Direct Investment(FDI) - Monthly", m_dgvGridView.Name, ref m_objColumnInfoDefault);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefault, "Foreign Direct Investment(FDI) - Monthly", m_dgvGridView.Name);
                        DefaultFormAndProcessOnFDIMonthly();
                        // Unlike the GSM and Passengers cases, the selected date is cleared only
                        // after DefaultFormAndProcessOnFDIMonthly returns, so that call still sees
                        // any value left from an earlier selection.
                        m_strSelectedDate = "";
                        m_stFilterCriteria.m_strReportType = "FDIMonthly";
                        break;
                    // Passengers Carried by Airlines is set up like GSM subscribers. The
                    // difference is that it overrides the title assigned at the top with a longer
                    // one, used for both m_strReportTitle and the notes label.
                    case "Passengers Carried by Airlines on Domestic Route":
                        m_strReportTitle = "Passengers Carried by Airlines on Domestic Route In India";
                        m_LabelWPITopNotes.Text = "Passengers Carried by Airlines on Domestic Route In India";
                        m_bShowDefault = true;
                        m_panelHeaderGSMSubscribers.Visible = true;
                        m_PanelBody2.SendToBack();
                        m_PanelBody.BringToFront();
                        m_panelHeaderGSMSubscribers.BringToFront();
                        FillMonthGSMSubscribersComboBox();
                        if (!base.CheckWorkSpaceLoad)
                        {
                            ReadECOINDUISettings("Passengers Carried by Airlines on Domestic Route", m_dgvGridView.Name, ref m_objColumnInfoDefault);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefault, "Passengers Carried by Airlines on Domestic Route", m_dgvGridView.Name);
                        m_strSelectedDate = "";
                        FormAndProcessRequest();
                        m_stFilterCriteria.m_strReportType = "PTAD";
                        break;
                    // Telecom subscribers follows the IFMT pattern: the GOI header without
                    // repositioning or hiding the area-wise controls, FillMonthComboBox, and its
                    // own TDLI/NSA profile pair.
                    case "Telecom Subscribers in India":
                        m_LabelCPITopNotes.Text = "";
                        m_bShowDefault = false;
                        m_PanelHeaderGOI.Visible = true;
                        m_PanelBody2.BringToFront();
                        m_PanelBody.SendToBack();
                        FillMonthComboBox();
                        if (!base.CheckWorkSpaceLoad)
                        {
                            ReadECOINDUISettings("Telecom Subscribers in India", m_dgvGridViewTDLI.Name, ref m_objColumnInfoDefaultTelecomSubscribers);
                            ReadECOINDUISettings("Telecom Subscribers in India", m_dgvGridViewNSA.Name, ref m_objColumnInfoTelecomSubscribersCalculatedGrid);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultTelecomSubscribers, "Telecom Subscribers in India", m_dgvGridViewTDLI.Name);
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoTelecomSubscribersCalculatedGrid, "Telecom Subscribers in India", m_dgvGridViewNSA.Name);
                        DefaultFormAndProcessOnTelecomSubscribers();
                        m_stFilterCriteria.m_strReportType = "Telecom";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Errors are written to the log with the form name, the method name, the message
                // and the fixed argument 3, then swallowed. Callers get no signal that the form
                // may be only partly configured.
                CErrorLog.WriteLog(m_strFormName, "FillReportTypeComboBoxes()", e.Message, 3);
            }
        }
    }
}
