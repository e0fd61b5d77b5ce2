/*
 * Fills a report-type combo box with a fixed list of economic report names and chooses its
 * starting entry from the base form's ReportType and MonthYear values. It also handles selection
 * changes in a second report-type combo box. FillComboBoxReportType tests ReportType against
 * keywords in a fixed order and sets the combo's Text to the first matching display name, falling
 * back to WPI Monthly when ReportType is empty or null. The selection handler remembers the chosen
 * text in m_strReportType so that picking the same report again does nothing. For a new report it
 * copies the choice into m_TPReportTypeCombo, calls FillReportTypeComboBoxes and hides the RBI
 * month/year header panel. Both methods log exceptions through CErrorLog as critical instead of
 * rethrowing them.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Printing;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;

namespace MeldaNor
{
    /// <summary>
    /// Summary description for WPI.
    /// </summary>
    ///
    #region CFrmWPIReport
    /// <summary>
    /// Class definition for Wholesale Price Index (WPI) Report.
    /// This class is derived from frmUIBase base class of TickerPlant_UI base library.
    /// </summary>
    public partial class CFrmWPIReport : TickerPlant_UI.frmUIBase
    {
        #region UtilityFunctions
        #region FillComboBoxReportType()
        /// <summary>
        /// Repopulates m_TPReportTypeCombo and then preselects an entry. The strings later assigned
        /// to Text repeat these item strings exactly, so renaming an item means changing the
        /// matching assignment too.
        /// </summary>
        private void FillComboBoxReportType()
        {
            try
            {
                // Clearing first lets the method be called again without duplicating entries.
                m_TPReportTypeCombo.Items.Clear(); //Clear all the items in report type combo box

                //Add the required Report Types in Report Type Combo box
                m_TPReportTypeCombo.Items.Add("Consumer Price Index(CPI)");
                m_TPReportTypeCombo.Items.Add("Foreign Direct Investment(FDI) - Monthly");
                m_TPReportTypeCombo.Items.Add("Foreign Tourist Arrivals & Earnings");
                m_TPReportTypeCombo.Items.Add("Gross Domestic Products(GDP)");
                m_TPReportTypeCombo.Items.Add("Indian Foreign Merchandise Trade");
                m_TPReportTypeCombo.Items.Add("Indian government's finances");
                m_TPReportTypeCombo.Items.Add("India's Index of Industrial Production(IIP)");
                m_TPReportTypeCombo.Items.Add("IIP Core Industry Output");
                m_TPReportTypeCombo.Items.Add("India GSM Cell Subscribers");
                m_TPReportTypeCombo.Items.Add("Reserve Bank of India(RBI)");
                m_TPReportTypeCombo.Items.Add("Wholesale Price Index (WPI) - Monthly");
                m_TPReportTypeCombo.Items.Add("Wholesale Price Index (WPI) - Yearly");
                m_TPReportTypeCombo.Items.Add("Import of Edible Oils - SEA");
                m_TPReportTypeCombo.Items.Add("Export of Oilmeals - SEA");
                m_TPReportTypeCombo.Items.Add("Foreign Direct Investment(FDI) - Yearly");
                m_TPReportTypeCombo.Items.Add("Passengers Carried by Airlines on Domestic Route");
                m_TPReportTypeCombo.Items.Add("India Exports of Gems & Jewellery");
                m_TPReportTypeCombo.Items.Add("Telecom Subscribers in India");
                // Sorted is switched on after all the adds, so the list appears alphabetically and
                // an item's index does not follow the order written here; selection is done by
                // text, not index.
                m_TPReportTypeCombo.Items.Add("Auto Industry Output(SIAM)");

                //Sort the Report types in the Report Type Combo box
                m_TPReportTypeCombo.Sorted = true;

                //Set the Report Type in Report Type Combo box
                if (base.ReportType != "" && base.ReportType != null)
                {
                    //Check and Set the Report Type in Report Type Combo box
                    if (base.ReportType.ToUpper().Contains("WPI") == true)
                    {
                        // A MonthYear of "~" is handled like an empty or null one and leads to the
                        // Monthly default below. Any other value besides "Monthly" and "Yearly"
                        // leaves Text unchanged.
                        if (base.MonthYear != "" && base.MonthYear != null && base.MonthYear != "~")
                        {
                            // Equals is case-sensitive here, so "monthly" matches neither branch.
                            if (base.MonthYear.Equals("Monthly"))
                            {
                                m_TPReportTypeCombo.Text = "Wholesale Price Index (WPI) - Monthly";
                            }
                            else if (base.MonthYear.Equals("Yearly"))
                            {
                                m_TPReportTypeCombo.Text = "Wholesale Price Index (WPI) - Yearly";
                            }
                        }
                        else
                        {
                            // With no usable MonthYear, a WPI report opens on the monthly variant.
                            m_TPReportTypeCombo.Text = "Wholesale Price Index (WPI) - Monthly";
                        }
                    }
                    else if (base.ReportType.ToUpper().Contains("IIP") == true)
                    {
                        // The keyword tests use Contains on the upper-cased value and run in
                        // order, so the first keyword found wins; for example, "WPI_IIP" selects
                        // WPI because that test comes first.
                        m_TPReportTypeCombo.Text = "India's Index of Industrial Production(IIP)";
                    }
                    else if (base.ReportType.ToUpper().Contains("GDP") == true)
                    {
                        m_TPReportTypeCombo.Text = "Gross Domestic Products(GDP)";
                    }
                    else if (base.ReportType.ToUpper().Contains("GOI") == true)
                    {
                        m_TPReportTypeCombo.Text = "Indian government's finances";
                    }
                    else if (base.ReportType.ToUpper().Contains("RBI") == true)
                    {
                        m_TPReportTypeCombo.Text = "Reserve Bank of India(RBI)";
                    }
                    else if (base.ReportType.ToUpper().Contains("CPI") == true)
                    {
                        m_TPReportTypeCombo.Text = "Consumer Price Index(CPI)";
                    }
                    else if (base.ReportType.ToUpper().Contains("IFMT") == true)
                    {
                        m_TPReportTypeCombo.Text = "Indian Foreign Merchandise Trade";
                    }
                    else if (base.ReportType.ToUpper().Contains("IMPORT") == true)
                    {
                        // "IMPORT" and "EXPORT" map only to the SEA edible-oil and oilmeal
                        // reports, so any ReportType containing either word lands on one of these
                        // two entries.
                        m_TPReportTypeCombo.Text = "Import of Edible Oils - SEA";
                    }
                    else if (base.ReportType.ToUpper().Contains("EXPORT") == true)
                    {
                        m_TPReportTypeCombo.Text = "Export of Oilmeals - SEA";
                    }
                    else if (base.ReportType.Equals("FDIMonthly") == true)
                    {
                        // From here on most tests compare the whole value with case-sensitive
                        // Equals, so "fdimonthly" or "Fdi" match nothing and leave Text unchanged.
                        // The exception is "CORE", which is upper-cased first, so "Core" still
                        // selects the core-industry report.
                        m_TPReportTypeCombo.Text = "Foreign Direct Investment(FDI) - Monthly";
                    }
                    else if (base.ReportType.ToUpper().Equals("CORE") == true)
                    {
                        m_TPReportTypeCombo.Text = "IIP Core Industry Output";
                    }
                    else if (base.ReportType.Equals("IGCS") == true)
                    {
                        m_TPReportTypeCombo.Text = "India GSM Cell Subscribers";
                    }
                    else if (base.ReportType.Equals("FTAnE") == true)
                    {
                        m_TPReportTypeCombo.Text = "Foreign Tourist Arrivals & Earnings";
                    }
                    else if (base.ReportType.Equals("FDI") == true)
                    {
                        // Only the exact value "FDI" picks the yearly report; "FDIMonthly" was
                        // already handled above.
                        m_TPReportTypeCombo.Text = "Foreign Direct Investment(FDI) - Yearly";
                    }
                    else if (base.ReportType.Equals("PTAD") == true)
                    {
                        m_TPReportTypeCombo.Text = "Passengers Carried by Airlines on Domestic Route";
                    }
                    else if (base.ReportType.Equals("IEGJ") == true)
                    {
                        m_TPReportTypeCombo.Text = "India Exports of Gems & Jewellery";
                    }
                    else if (base.ReportType.Equals("Telecom") == true)
                    {
                        m_TPReportTypeCombo.Text = "Telecom Subscribers in India";
                    }
                    else if (base.ReportType.Equals("SIAM") == true)
                    {
                        m_TPReportTypeCombo.Text = "Auto Industry Output(SIAM)";
                    }
                }
                else
                {
                    // With an empty or null ReportType, the form opens on WPI Monthly.
                    m_TPReportTypeCombo.Text = "Wholesale Price Index (WPI) - Monthly";
                }
            }
            catch (Exception ex)
            {
                // A failure here leaves the combo with whatever items were added before the
                // exception.
                CErrorLog.WriteLog(m_strFormName, "FillComboBoxReportType()", ex.Message, (short)(CErrorLog.LOG_MESSAGE_TYPES.CRITICAL));
            }
        }
        #endregion
        #endregion

        #region EventHandling

        #region m_TPComboBoxReportType_SelectedIndexChanged()
        /// <summary>
        /// Handles changes on m_TPComboBoxReportType, which is a different control from the
        /// m_TPReportTypeCombo filled above.
        /// </summary>
        private void m_TPComboBoxReportType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The SIAM month and financial-year values are cleared on every selection change.
                // This runs before the early return, so even reselecting the current report resets
                // them.
                m_strCurrentMonthSIAM = "";
                m_strCurrentFinancialYearSIAM = "";
                // m_strReportType holds the text of the last report loaded; an unchanged selection
                // returns without reloading.
                if (m_strReportType == m_TPComboBoxReportType.Text)
                {
                    return;
                }
                // The new text is recorded before loading. If loading throws, the catch block
                // clears it so the same report can be retried.
                m_strReportType = m_TPComboBoxReportType.Text;

                // Keeps the other combo showing the same report, then FillReportTypeComboBoxes
                // reloads the dependent controls for that report text.
                m_TPReportTypeCombo.Text = m_TPComboBoxReportType.Text;
                this.FillReportTypeComboBoxes(m_TPComboBoxReportType.Text);

                // Reached only when the reload did not throw, so after an error the header panel
                // keeps its previous visibility.
                m_PanelRBIMonthYearHeader.Visible = false;
            }
            catch (Exception ex)
            {
                // The failure is logged and m_strReportType is cleared, so picking the same
                // report again reloads it.
                m_strReportType = "";
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxReportType_SelectedIndexChanged()", ex.Message, (short)(CErrorLog.LOG_MESSAGE_TYPES.CRITICAL));
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
