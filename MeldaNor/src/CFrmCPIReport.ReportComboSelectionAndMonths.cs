/*
 * Reacts to the report-type, monthly/yearly and quarterly/yearly combo boxes by resetting the body
 * panel and labels, loading the matching grid column profile, and calling DefaultFormAndProcess to
 * rebuild the view. Each handler follows the same order: reset shared UI state, read stored column
 * settings unless CheckWorkSpaceLoad is set, push a profile into the grid, process, and then
 * record the chosen period in m_strCountryReportType and enable or disable the month picker.
 * FillMonthComboBox runs during the reset and picks quarter or month labels from m_strReportTitle,
 * so that field decides what the month picker offers. The month combo's items and
 * m_objArrayListMonthNames are always rebuilt together, in the same order.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;

namespace MeldaNor
{
    public partial class CFrmCPIReport : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        /// Handles a change of the monthly/yearly combo. It acts only when m_strReportTitle exactly
        /// equals one of the seven titles tested below; for any other title nothing happens. For
        /// the six CPI titles the period comes from m_TPComboBoxReportMY, while for US-GDP it comes
        /// from m_TPComboBoxReportGDP. The country branches repeat one sequence, so a change to
        /// that sequence has to be made in each branch.
        /// </summary>
        private void m_TPComboBoxReportMY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset shared by every branch: clears m_ArrayListCheck, brings the multi-grid body
            // panel in front of the single-grid one, refills the month list and shows the month
            // and year pickers with empty seasonal-adjustment labels.
            m_delCommonData m_delCommonData1 = delegate
            {
                m_ArrayListCheck.Clear();
                m_PanelBody.BringToFront();
                m_PanelBodyForSingleGrid.SendToBack();
                m_bShowDefault = false;
                // The refill reads m_strReportTitle, so a US-GDP report gets four quarter ranges
                // and every other title gets twelve months.
                FillMonthComboBox();
                m_LabelMonth.Visible = true;
                m_TPComboBoxMonth.Visible = true;
                m_LabelYear.Visible = true;
                m_TPComboBoxYear.Visible = true;
                m_LabelSeasonallyAdjusted.Text = "";
                m_LabelNotSeasonallyAdjusted.Text = "";
                m_bShowDefault = false;
            };

            // CA-CPI: the GDP combo is set to "Quarterly" before the reset, so it never holds
            // "Yearly" while a CPI report is shown.
            if (m_strReportTitle == "CA-CPI")
            {
                m_TPComboBoxReportGDP.Text = "Quarterly";
                m_delCommonData1();
                // Any text other than "Yearly" takes the monthly path. Outside a workspace load
                // the stored "Default" settings are reread into m_objColumnInfoDefault; the grid
                // is then laid out from m_objColumnInfoMulti in either case.
                if (m_TPComboBoxReportMY.Text != "Yearly")
                {
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("CA-CPI", "Default", ref m_objColumnInfoDefault);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "CA-CPI");
                }
                else
                {
                    // Yearly path: the "Multi" settings for this title are read into
                    // m_objColumnInfoMultiCAYrly, the one object every country's yearly path
                    // fills, so the profile applied on the next line is the one just read. During
                    // a workspace load nothing is read and the object is used as it stands.
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("CA-CPI", "Multi", ref m_objColumnInfoMultiCAYrly);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "CA-CPI");
                }
                // Whichever branch is taken, DefaultFormAndProcess runs. At that moment
                // m_strCountryReportType still holds the previous period, because it is updated
                // only after processing.
                if (!CheckWorkSpaceLoad)
                {
                    if (m_strCountryReportType != m_TPComboBoxReportMY.Text)
                        DefaultFormAndProcess();
                    else
                        DefaultFormAndProcess();
                }
                else
                    DefaultFormAndProcess();
                // Records the period after processing. Example: choosing "Yearly" sets the type to
                // "Yearly", disables the month picker and hides the select-field menu item;
                // choosing "Monthly" reverses all three.
                if (m_TPComboBoxReportMY.Text == "Yearly")
                {
                    m_strCountryReportType = "Yearly";
                    m_TPComboBoxMonth.Enabled = false;
                    m_ToolStripMenuItemSelectField.Visible = false;
                }
                else
                {
                    m_strCountryReportType = "Monthly";
                    m_TPComboBoxMonth.Enabled = true;
                    m_ToolStripMenuItemSelectField.Visible = true;
                }
            }
            // Same sequence as the CA-CPI branch, with "JAPAN-CPI" as the settings and profile
            // key.
            if (m_strReportTitle == "JAPAN-CPI")
            {
                m_TPComboBoxReportGDP.Text = "Quarterly";
                m_delCommonData1();
                if (m_TPComboBoxReportMY.Text != "Yearly")
                {
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("JAPAN-CPI", "Default", ref m_objColumnInfoDefault);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "JAPAN-CPI");
                }
                else
                {
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("JAPAN-CPI", "Multi", ref m_objColumnInfoMultiCAYrly);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "JAPAN-CPI");
                }
                if (!CheckWorkSpaceLoad)
                {
                    if (m_strCountryReportType != m_TPComboBoxReportMY.Text)
                        DefaultFormAndProcess();
                    else
                        DefaultFormAndProcess();
                }
                else
                    DefaultFormAndProcess();
                if (m_TPComboBoxReportMY.Text == "Yearly")
                {
                    m_strCountryReportType = "Yearly";
                    m_TPComboBoxMonth.Enabled = false;
                    m_ToolStripMenuItemSelectField.Visible = false;
                }
                else
                {
                    m_strCountryReportType = "Monthly";
                    m_TPComboBoxMonth.Enabled = true;
                    m_ToolStripMenuItemSelectField.Visible = true;
                }
            }
            // Same sequence as the CA-CPI branch, keyed to "UK-CPI".
            if (m_strReportTitle == "UK-CPI")
            {
                m_TPComboBoxReportGDP.Text = "Quarterly";
                m_delCommonData1();
                if (m_TPComboBoxReportMY.Text != "Yearly")
                {
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("UK-CPI", "Default", ref m_objColumnInfoDefault);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "UK-CPI");
                }
                else
                {
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("UK-CPI", "Multi", ref m_objColumnInfoMultiCAYrly);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "UK-CPI");
                }
                if (!CheckWorkSpaceLoad)
                {
                    if (m_strCountryReportType != m_TPComboBoxReportMY.Text)
                        DefaultFormAndProcess();
                    else
                        DefaultFormAndProcess();
                }
                else
                    DefaultFormAndProcess();
                if (m_TPComboBoxReportMY.Text == "Yearly")
                {
                    m_strCountryReportType = "Yearly";
                    m_TPComboBoxMonth.Enabled = false;
                    m_ToolStripMenuItemSelectField.Visible = false;
                }
                else
                {
                    m_strCountryReportType = "Monthly";
                    m_TPComboBoxMonth.Enabled = true;
                    m_ToolStripMenuItemSelectField.Visible = true;
                }
            }
            // Same sequence as the CA-CPI branch, keyed to "ITALY-CPI".
            if (m_strReportTitle == "ITALY-CPI")
            {
                m_TPComboBoxReportGDP.Text = "Quarterly";
                m_delCommonData1();
                if (m_TPComboBoxReportMY.Text != "Yearly")
                {
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("ITALY-CPI", "Default", ref m_objColumnInfoDefault);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "ITALY-CPI");
                }
                else
                {
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("ITALY-CPI", "Multi", ref m_objColumnInfoMultiCAYrly);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "ITALY-CPI");
                }
                if (!CheckWorkSpaceLoad)
                {
                    if (m_strCountryReportType != m_TPComboBoxReportMY.Text)
                        DefaultFormAndProcess();
                    else
                        DefaultFormAndProcess();
                }
                else
                    DefaultFormAndProcess();
                if (m_TPComboBoxReportMY.Text == "Yearly")
                {
                    m_strCountryReportType = "Yearly";
                    m_TPComboBoxMonth.Enabled = false;
                    m_ToolStripMenuItemSelectField.Visible = false;
                }
                else
                {
                    m_strCountryReportType = "Monthly";
                    m_TPComboBoxMonth.Enabled = true;
                    m_ToolStripMenuItemSelectField.Visible = true;
                }
            }
            // Same sequence as the CA-CPI branch, keyed to "FRANCE-CPI".
            if (m_strReportTitle == "FRANCE-CPI")
            {
                m_TPComboBoxReportGDP.Text = "Quarterly";
                m_delCommonData1();
                if (m_TPComboBoxReportMY.Text != "Yearly")
                {
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("FRANCE-CPI", "Default", ref m_objColumnInfoDefault);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "FRANCE-CPI");
                }
                else
                {
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("FRANCE-CPI", "Multi", ref m_objColumnInfoMultiCAYrly);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "FRANCE-CPI");
                }
                if (!CheckWorkSpaceLoad)
                {
                    if (m_strCountryReportType != m_TPComboBoxReportMY.Text)
                        DefaultFormAndProcess();
                    else
                        DefaultFormAndProcess();
                }
                else
                    DefaultFormAndProcess();
                if (m_TPComboBoxReportMY.Text == "Yearly")
                {
                    m_strCountryReportType = "Yearly";
                    m_TPComboBoxMonth.Enabled = false;
                    m_ToolStripMenuItemSelectField.Visible = false;
                }
                else
                {
                    m_strCountryReportType = "Monthly";
                    m_TPComboBoxMonth.Enabled = true;
                    m_ToolStripMenuItemSelectField.Visible = true;
                }
            }
            // Same sequence as the CA-CPI branch, keyed to "GERMANY-CPI".
            if (m_strReportTitle == "GERMANY-CPI")
            {
                m_TPComboBoxReportGDP.Text = "Quarterly";
                m_delCommonData1();
                if (m_TPComboBoxReportMY.Text != "Yearly")
                {
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("GERMANY-CPI", "Default", ref m_objColumnInfoDefault);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "GERMANY-CPI");
                }
                else
                {
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("GERMANY-CPI", "Multi", ref m_objColumnInfoMultiCAYrly);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "GERMANY-CPI");
                }
                if (!CheckWorkSpaceLoad)
                {
                    if (m_strCountryReportType != m_TPComboBoxReportMY.Text)
                        DefaultFormAndProcess();
                    else
                        DefaultFormAndProcess();
                }
                else
                    DefaultFormAndProcess();
                if (m_TPComboBoxReportMY.Text == "Yearly")
                {
                    m_strCountryReportType = "Yearly";
                    m_TPComboBoxMonth.Enabled = false;
                    m_ToolStripMenuItemSelectField.Visible = false;
                }
                else
                {
                    m_strCountryReportType = "Monthly";
                    m_TPComboBoxMonth.Enabled = true;
                    m_ToolStripMenuItemSelectField.Visible = true;
                }
            }
            // US-GDP differs from the CPI branches: the GDP combo is left as it is and supplies
            // the period, and the non-yearly path lays the grid out from the GDP profile
            // m_objColumnInfoMultiGDP.
            if (m_strReportTitle == "US-GDP")
            {
                m_delCommonData1();
                if (m_TPComboBoxReportGDP.Text != "Yearly")
                {
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("US-GDP", "Default", ref m_objColumnInfoDefault);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiGDP, "US-GDP");
                }
                else
                {
                    if (!CheckWorkSpaceLoad)
                        ReadECOINDUISettings("US-GDP", "Multi", ref m_objColumnInfoMultiCAYrly);
                    UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "US-GDP");
                }
                if (!CheckWorkSpaceLoad)
                {
                    // The previous period is compared with the GDP combo text here, and processing
                    // happens on either outcome.
                    if (m_strCountryReportType != m_TPComboBoxReportGDP.Text)
                        DefaultFormAndProcess();
                    else
                        DefaultFormAndProcess();
                }
                else
                    DefaultFormAndProcess();
                // A non-yearly choice is recorded as "Quarterly" rather than "Monthly", which
                // matches the quarter ranges the month picker holds for US-GDP.
                if (m_TPComboBoxReportGDP.Text == "Yearly")
                {
                    m_strCountryReportType = "Yearly";
                    m_TPComboBoxMonth.Enabled = false;
                    m_ToolStripMenuItemSelectField.Visible = false;
                }
                else
                {
                    m_strCountryReportType = "Quarterly";
                    m_TPComboBoxMonth.Enabled = true;
                    m_ToolStripMenuItemSelectField.Visible = true;
                }
            }
        }

        /// <summary>
        /// Handles the quarterly/yearly combo and always treats the report as US-GDP, whatever
        /// m_strReportTitle says. The month list refill inside the reset still depends on
        /// m_strReportTitle, so quarter labels appear only when that title is "US-GDP". The inline
        /// block matches the reset delegate used by the handler above.
        /// </summary>
        private void m_TPComboBoxReportGDP_SelectedIndexChanged(object sender, EventArgs e)
        {
            {
                m_ArrayListCheck.Clear();
                m_PanelBody.BringToFront();
                m_PanelBodyForSingleGrid.SendToBack();
                m_bShowDefault = false;
                FillMonthComboBox();
                m_LabelMonth.Visible = true;
                m_TPComboBoxMonth.Visible = true;
                m_LabelYear.Visible = true;
                m_TPComboBoxYear.Visible = true;
                m_LabelSeasonallyAdjusted.Text = "";
                m_LabelNotSeasonallyAdjusted.Text = "";
                m_bShowDefault = false;
            }
            // The quarterly path rereads "Default" settings into m_objColumnInfoDefault and lays
            // the grid out from m_objColumnInfoMultiGDP. The yearly path reads "Multi" settings
            // into the shared yearly object m_objColumnInfoMultiCAYrly.
            if (m_TPComboBoxReportGDP.Text != "Yearly")
            {
                if (!CheckWorkSpaceLoad)
                    ReadECOINDUISettings("US-GDP", "Default", ref m_objColumnInfoDefault);
                UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiGDP, "US-GDP");
            }
            else
            {
                if (!CheckWorkSpaceLoad)
                    ReadECOINDUISettings("US-GDP", "Multi", ref m_objColumnInfoMultiCAYrly);
                UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "US-GDP");
            }
            // DefaultFormAndProcess runs in every case, before the new period is recorded.
            if (!CheckWorkSpaceLoad)
            {
                if (m_strCountryReportType != m_TPComboBoxReportGDP.Text)
                    DefaultFormAndProcess();
                else
                    DefaultFormAndProcess();
            }
            else
                DefaultFormAndProcess();
            // Example: selecting "Quarterly" stores "Quarterly", enables the month picker and
            // shows the select-field menu item; selecting "Yearly" stores "Yearly" and disables
            // and hides them.
            if(m_TPComboBoxReportGDP.Text == "Yearly")
            {
                m_strCountryReportType = "Yearly";
                m_TPComboBoxMonth.Enabled = false;
                m_ToolStripMenuItemSelectField.Visible = false;
            }
            else
            {
                m_strCountryReportType = "Quarterly";
                m_TPComboBoxMonth.Enabled = true;
                m_ToolStripMenuItemSelectField.Visible = true;
            }

        }

        /// <summary>
        /// Handles a report chosen from the single-grid view's combo. It copies the choice into the
        /// main report combo, switches back to the multi-grid body and loads that report's column
        /// profile. Any exception is logged through CErrorLog with the form and handler names and
        /// is not rethrown.
        /// </summary>
        private void m_TPComboBoxReportTypeSingleGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // m_bDataFlag is set on entry and is not reset anywhere in this handler.
                m_bDataFlag = true;
                // Both the filter criteria and m_strReportTitle read m_TPComboBoxReportType before
                // it is overwritten two lines down, so they take its previous text. The
                // FillMonthComboBox calls below work from that value.
                m_stFilterCriteria.m_strReportType = m_TPComboBoxReportType.Text;
                m_strReportTitle = m_TPComboBoxReportType.Text;
                m_TPComboBoxReportType.Text = m_TPComboBoxReportTypeSingleGrid.Text;
                // The reset here leaves out m_LabelNotSeasonallyAdjusted; the CA-CPI and JAPAN-CPI
                // cases clear it themselves.
                m_delCommonData m_delCommonData1 = delegate
                {
                    m_ArrayListCheck.Clear();
                    m_PanelBody.BringToFront();
                    m_PanelBodyForSingleGrid.SendToBack();
                    m_bShowDefault = false;
                    FillMonthComboBox();
                    m_LabelMonth.Visible = true;
                    m_TPComboBoxMonth.Visible = true;
                    m_LabelYear.Visible = true;
                    m_TPComboBoxYear.Visible = true;
                    m_LabelSeasonallyAdjusted.Text = "";
                };

                // Text that matches no case leaves only the assignments above in effect.
                switch (m_TPComboBoxReportTypeSingleGrid.Text)
                {
                    // US-CPI and US-PPI reset the panels inline without making the month and year
                    // pickers visible. They read "Multi" settings into m_objColumnInfoDefault
                    // outside a workspace load and hide the GDP combo after processing.
                    case "US-CPI":
                        m_TPComboBoxReportGDP.Text = "Quarterly";
                        m_ArrayListCheck.Clear();
                        m_PanelBody.BringToFront();
                        m_PanelBodyForSingleGrid.SendToBack();
                        m_bShowDefault = false;
                        FillMonthComboBox();
                        if (!CheckWorkSpaceLoad)
                            ReadECOINDUISettings("US-CPI", "Multi", ref m_objColumnInfoDefault);
                        UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "US-CPI");
                        DefaultFormAndProcess();
                        m_TPComboBoxReportGDP.Visible = false;
                        break;
                    case "US-PPI":
                        m_TPComboBoxReportGDP.Text = "Quarterly";
                        m_ArrayListCheck.Clear();
                        m_PanelBody.BringToFront();
                        m_PanelBodyForSingleGrid.SendToBack();
                        m_bShowDefault = false;
                        FillMonthComboBox();
                        if (!CheckWorkSpaceLoad)
                            ReadECOINDUISettings("US-PPI", "Multi", ref m_objColumnInfoDefault);
                        // US-PPI lays the grid out from its own profile, m_objColumnInfoMultiPPI.
                        UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiPPI, "US-PPI");
                        DefaultFormAndProcess();
                        m_TPComboBoxReportGDP.Visible = false;
                        break;
                    // Outside a workspace load, CA-CPI is forced into monthly mode and the month
                    // picker is enabled. During a load, the MY combo and m_strCountryReportType
                    // keep whatever values they had. In both cases the grid takes the monthly
                    // profile m_objColumnInfoMulti.
                    case "CA-CPI":
                        m_TPComboBoxReportGDP.Text = "Quarterly";
                        m_delCommonData1();
                        m_LabelNotSeasonallyAdjusted.Text = "";
                        if (!CheckWorkSpaceLoad)
                        {
                            m_TPComboBoxReportMY.Text = "Monthly";
                            m_strCountryReportType = "Monthly";
                            m_TPComboBoxMonth.Enabled = true;
                            ReadECOINDUISettings("CA-CPI", "Multi", ref m_objColumnInfoDefault);
                        }
                        UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "CA-CPI");
                        DefaultFormAndProcess();
                        break;
                    // JAPAN-CPI follows the CA-CPI steps exactly, including clearing the
                    // not-seasonally-adjusted label.
                    case "JAPAN-CPI":
                        m_TPComboBoxReportGDP.Text = "Quarterly";
                        m_delCommonData1();
                        m_LabelNotSeasonallyAdjusted.Text = "";
                        if (!CheckWorkSpaceLoad)
                        {
                            m_TPComboBoxReportMY.Text = "Monthly";
                            m_strCountryReportType = "Monthly";
                            m_TPComboBoxMonth.Enabled = true;
                            ReadECOINDUISettings("JAPAN-CPI", "Multi", ref m_objColumnInfoDefault);
                        }
                        UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "JAPAN-CPI");
                        DefaultFormAndProcess();
                        break;
                    // UK-CPI hides the GDP combo before processing and does not clear the
                    // not-seasonally-adjusted label.
                    case "UK-CPI":
                        m_TPComboBoxReportGDP.Text = "Quarterly";
                        m_delCommonData1();
                        m_TPComboBoxReportGDP.Visible = false;
                        if (!CheckWorkSpaceLoad)
                        {
                            m_TPComboBoxReportMY.Text = "Monthly";
                            m_strCountryReportType = "Monthly";
                            m_TPComboBoxMonth.Enabled = true;
                            ReadECOINDUISettings("UK-CPI", "Multi", ref m_objColumnInfoDefault);
                        }
                        UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "UK-CPI");
                        DefaultFormAndProcess();
                        break;
                    // ITALY-CPI follows the UK-CPI steps but leaves the GDP combo's visibility
                    // unchanged.
                    case "ITALY-CPI":
                        m_TPComboBoxReportGDP.Text = "Quarterly";
                        m_delCommonData1();
                        if (!CheckWorkSpaceLoad)
                        {
                            m_TPComboBoxReportMY.Text = "Monthly";
                            m_strCountryReportType = "Monthly";
                            m_TPComboBoxMonth.Enabled = true;
                            ReadECOINDUISettings("ITALY-CPI", "Multi", ref m_objColumnInfoDefault);
                        }
                        UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "ITALY-CPI");
                        DefaultFormAndProcess();
                        break;
                    // FRANCE-CPI follows the same steps as ITALY-CPI.
                    case "FRANCE-CPI":
                        m_TPComboBoxReportGDP.Text = "Quarterly";
                        m_delCommonData1();
                        if (!CheckWorkSpaceLoad)
                        {
                            m_TPComboBoxReportMY.Text = "Monthly";
                            m_strCountryReportType = "Monthly";
                            m_TPComboBoxMonth.Enabled = true;
                            ReadECOINDUISettings("FRANCE-CPI", "Multi", ref m_objColumnInfoDefault);
                        }
                        UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "FRANCE-CPI");
                        DefaultFormAndProcess();
                        break;
                    // GERMANY-CPI follows the same steps as ITALY-CPI.
                    case "GERMANY-CPI":
                        m_TPComboBoxReportGDP.Text = "Quarterly";
                        m_delCommonData1();
                        if (!CheckWorkSpaceLoad)
                        {
                            m_TPComboBoxReportMY.Text = "Monthly";
                            m_strCountryReportType = "Monthly";
                            m_TPComboBoxMonth.Enabled = true;
                            ReadECOINDUISettings("GERMANY-CPI", "Multi", ref m_objColumnInfoDefault);
                        }
                        UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "GERMANY-CPI");
                        DefaultFormAndProcess();
                        break;
                    // Outside a workspace load, US-GDP starts in quarterly mode and hides the MY
                    // combo, so only the GDP combo chooses the period. The grid is laid out from
                    // m_objColumnInfoMultiGDP in both cases.
                    case "US-GDP":
                        m_delCommonData1();
                        if (!CheckWorkSpaceLoad)
                        {
                            m_TPComboBoxReportMY.Text = "Monthly";
                            m_TPComboBoxReportGDP.Text = "Quarterly";
                            m_strCountryReportType = "Quarterly";
                            m_TPComboBoxMonth.Enabled = true;
                            m_TPComboBoxReportMY.Visible = false;
                            ReadECOINDUISettings("US-GDP", "Multi", ref m_objColumnInfoDefault);
                        }
                        UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiGDP, "US-GDP");
                        DefaultFormAndProcess();
                        break;
                }                
            }
            catch (Exception ex)
            {
                // The handler's name is passed as a literal, so renaming the method leaves the log
                // text unchanged.
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxReportTypeSingleGrid_SelectedIndexChanged()", ex.Message, (short)CErrorLog.ERROR_TYPE.EXCEPTION);
            }
        }
        /// <summary>
        /// Rebuilds the month picker and m_objArrayListMonthNames from scratch on each call. Both
        /// are filled in the same order, so index i in one matches index i in the other. Example:
        /// for "US-GDP" both hold four entries and index 2 is "Jul-Sep"; for any other title both
        /// hold twelve and index 2 is "Mar".
        /// </summary>
        private void FillMonthComboBox()
        {
            try
            {
                // The comparison is exact and case-sensitive, so any other value of
                // m_strReportTitle, including null, gets the twelve months.
                if (m_strReportTitle == "US-GDP")
                {
                    // Clearing both lists first keeps repeated calls from stacking duplicate
                    // entries.
                    m_TPComboBoxMonth.Items.Clear();
                    m_objArrayListMonthNames.Clear();
                    m_TPComboBoxMonth.Items.Add("Jan-Mar");
                    m_objArrayListMonthNames.Add("Jan-Mar");

                    m_TPComboBoxMonth.Items.Add("Apr-Jun");
                    m_objArrayListMonthNames.Add("Apr-Jun");

                    m_TPComboBoxMonth.Items.Add("Jul-Sep");
                    m_objArrayListMonthNames.Add("Jul-Sep");

                    m_TPComboBoxMonth.Items.Add("Oct-Dec");
                    m_objArrayListMonthNames.Add("Oct-Dec");
                }
                else
                {
                    // Same clearing as in the quarterly branch, followed by three-letter month
                    // abbreviations from January to December.
                    m_TPComboBoxMonth.Items.Clear();
                    m_objArrayListMonthNames.Clear();
                    m_TPComboBoxMonth.Items.Add("Jan");
                    m_objArrayListMonthNames.Add("Jan");

                    m_TPComboBoxMonth.Items.Add("Feb");
                    m_objArrayListMonthNames.Add("Feb");

                    m_TPComboBoxMonth.Items.Add("Mar");
                    m_objArrayListMonthNames.Add("Mar");

                    m_TPComboBoxMonth.Items.Add("Apr");
                    m_objArrayListMonthNames.Add("Apr");

                    m_TPComboBoxMonth.Items.Add("May");
                    m_objArrayListMonthNames.Add("May");

                    m_TPComboBoxMonth.Items.Add("Jun");
                    m_objArrayListMonthNames.Add("Jun");

                    m_TPComboBoxMonth.Items.Add("Jul");
                    m_objArrayListMonthNames.Add("Jul");

                    m_TPComboBoxMonth.Items.Add("Aug");
                    m_objArrayListMonthNames.Add("Aug");

                    m_TPComboBoxMonth.Items.Add("Sep");
                    m_objArrayListMonthNames.Add("Sep");

                    m_TPComboBoxMonth.Items.Add("Oct");
                    m_objArrayListMonthNames.Add("Oct");

                    m_TPComboBoxMonth.Items.Add("Nov");
                    m_objArrayListMonthNames.Add("Nov");

                    m_TPComboBoxMonth.Items.Add("Dec");
                    m_objArrayListMonthNames.Add("Dec");
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the calling handler carries on with
                // whatever the two lists hold at that point.
                CErrorLog.WriteLog(m_strFormName, "FillMonthComboBox()", ex.Message, (short)CErrorLog.ERROR_TYPE.EXCEPTION);
            }
        }
    }
}
