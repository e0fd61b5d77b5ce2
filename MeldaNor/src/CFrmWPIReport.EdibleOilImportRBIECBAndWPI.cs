/*
 * Fills the report form's grids, labels, footnotes and window title from the shared m_objDataSet
 * for three reports: edible oil imports, RBI ECB and weekly WPI. Each method reads tables at fixed
 * positions in the data set and binds some of them to m_dgvGridViewTDLI, m_dgvGridViewNSA or
 * m_dgvGridView. Header texts are set after binding so they land on the bound columns. A timestamp
 * row becomes the "Updated On" label text and the "LUT" suffix on Text and Tag, and footnote or
 * splitter header text is copied into static frmUIBase fields. Each method catches every exception
 * and logs it, so a failure partway leaves the form partly updated.
 */
using System;
using System.Windows.Forms;

using FennoRel;
using TickerPlant_UI;
using TickerPlant_Common;

namespace MeldaNor
{
    #region Wholesale Price Index Class Declarations

    //************************************************************************
    // Class Name       : CFrmWPIReport
    // Version          : 1.0
    //************************************************************************

    public partial class CFrmWPIReport : frmUIBase
    {
        //**********************************************************************************
        // Method name  : FillEdibleOilImportGridViews

        // Description  : Method to fill Grid for Edible Oil Imports

        // Date         : 11/1/13  
        //**********************************************************************************

        private void FillEdibleOilImportGridViews()
        {
            // These three are assigned only inside the Tables.Count > 1 branch below, from the
            // sMaxDate pieces and the current year.
            int nCurrentBlockMonthNo;
            int nReportMonthNo;
            int nCmpMonthNo;
            try
            {
                // Resets values from the previous report. While m_strLastUpdateTime stays empty,
                // Text and Tag are not touched later in this method.
                m_LabelSeasonallyAdjusted.Text = "";
                m_strLastUpdateTime = "";
                // When the selected month equals the entry at index 3 of m_objArrayListMonthNames,
                // the cumulative label is blanked. Further down, the NSA grid is then left unbound
                // and its headers are cleared, so the second panel shows nothing.
                if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                {
                    m_LabelNotSeasonallyAdjusted.Text = "India Import of Edible Oils cumulative in Apr-" + m_TPComboBoxMonth.Text + " (Qty in tonne)";
                    // The static splitter header mirrors the label. It is updated again if the
                    // (#NR#) suffix is added later.
                    frmUIBase.m_strSplitter2HeaderText = this.m_LabelNotSeasonallyAdjusted.Text;
                }
                else
                {
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    frmUIBase.m_strSplitter2HeaderText = this.m_LabelNotSeasonallyAdjusted.Text;
                }
                // The dated top note needs more than three tables, rows in Tables[0] or Tables[1],
                // and a non-empty nPostTimeStamp in the first row of Tables[3]. With one to three
                // tables the label keeps its old text; only a data set with no tables clears all
                // three labels.
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables.Count > 3)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[3].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[3].Columns.Contains("nPostTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString() != "")
                                    {
                                        // The label shows only the day in "dd-MMM-yyyy". The title
                                        // later uses the longer "dd-MMMM-yyyy HH:mm" form of the
                                        // same timestamp.
                                        m_LabelCPITopNotes.Text = "India Import of Edible oils in " + m_TPComboBoxMonth.Text + " (Qty in tonne)                Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                    }
                                    else
                                    {
                                        m_LabelCPITopNotes.Text = "India Import of Edible oils in " + m_TPComboBoxMonth.Text + " (Qty in tonne)";
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    m_LabelSeasonallyAdjusted.Text = "";
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_LabelCPITopNotes.Text = "";
                }
                // Unbinding first drops the previous data. Each header tweak below is guarded by
                // Columns.Contains because the columns may not exist at this point.
                m_dgvGridViewTDLI.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridViewTDLI);
                // '6-Oct-11'
                if (m_dgvGridViewTDLI.Columns.Contains("MoAgo"))
                {
                    m_dgvGridViewTDLI.Columns["MoAgo"].HeaderText = "MoAgo";
                }
                if (m_dgvGridViewTDLI.Columns.Contains("%ChngM"))
                {
                    m_dgvGridViewTDLI.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                }
                if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange"))
                {
                    m_dgvGridViewTDLI.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                }
                // In the NSA grid, MoAgo and %ChngM are hidden rather than renamed, unlike in the
                // TDLI grid.
                m_dgvGridViewNSA.DataSource = null;
                // '6-oct-11'
                if (m_dgvGridViewNSA.Columns.Contains("MoAgo"))
                {
                    m_dgvGridViewNSA.Columns["MoAgo"].Visible = false;
                }
                if (m_dgvGridViewNSA.Columns.Contains("%ChngM"))
                {
                    m_dgvGridViewNSA.Columns["%ChngM"].Visible = false;                    
                }
                // '6-oct-11' - End
                DisableKeysAndSymbolsColumns(m_dgvGridViewNSA);
                // Footnotes come from Tables[4], so more than four tables are needed; with fewer,
                // the rich text box and the static field keep their earlier values. The static
                // field stores only the raw sFootNotes text, without the fixed prefix shown in the
                // box.
                if (m_objDataSet.Tables.Count > 4)
                {
                    if (m_objDataSet.Tables[4].Rows.Count > 0)
                    {
                        m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.\nSource: The Solvent Extractors Association of India (SEA).\n" + Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sFootNotes"]);
                        frmUIBase.m_strEdibleOilImportFootNote = Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sFootNotes"]);
                    }
                    else
                    {
                        // With an empty Tables[4], the box keeps the fixed prefix lines and the
                        // static footnote becomes empty.
                        m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.\nSource: The Solvent Extractors Association of India (SEA).\n";
                        frmUIBase.m_strEdibleOilImportFootNote = "";
                    }
                }
                if (m_objDataSet.Tables.Count > 1)
                {
                    // sMaxDate is split on '-', dropping empty pieces. The second field is used as
                    // the block month number and the third as the value compared with the year.
                    // For example, "x-5-2013" gives nCurrentBlockMonthNo 5 and nReportMonthNo
                    // 2013. Tables[2] is read only when it exists and has a row; otherwise both stay 0
                    // and no rows are cleared.
                    string strArr = (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count > 0) ? Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sMaxDate"]) : "";
                    string[] strMaxDateArray = strArr.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    nCurrentBlockMonthNo = strMaxDateArray.Length > 0 ? Convert.ToInt32(strMaxDateArray[1]) : 0;
                    nReportMonthNo = strMaxDateArray.Length > 0 ? Convert.ToInt32(strMaxDateArray[2]) : 0;
                    nCmpMonthNo = 0;
                    // nCmpMonthNo is m_nCurrentYear when the selected month's index in
                    // m_objArrayListMonthNames is above 2, and the following year otherwise. For
                    // example, with m_nCurrentYear 2013, index 1 gives 2014 and index 5 gives
                    // 2013.
                    if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2) //November 2012 Onwards
                    {
                        nCmpMonthNo = m_nCurrentYear;
                    }
                    else
                    {
                        nCmpMonthNo = (m_nCurrentYear + 1);
                    }
                    // Tables[1] is emptied when either nCmpMonthNo exceeds nReportMonthNo, or
                    // nCmpMonthNo is at least nReportMonthNo and the month index is at least
                    // nCurrentBlockMonthNo. Example with both years 2013 and block 5: index 5
                    // gives 5 > 4, so rows are cleared, while index 3 keeps them. nCmpMonthNo 2014
                    // against 2013 clears regardless of the index, and nReportMonthNo 0 never
                    // clears.
                    if (nReportMonthNo > 0 && (((m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > (nCurrentBlockMonthNo - 1)) && (nCmpMonthNo >= nReportMonthNo)) || nCmpMonthNo > nReportMonthNo))
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            m_objDataSet.Tables[1].Rows.Clear();
                        }
                    }

                    // These checks run after the clear above, so a cleared Tables[1] is reported
                    // as (#NR#) and is not bound to the NSA grid.
                    if (m_objDataSet.Tables[0].Rows.Count == 0)
                    {
                        m_LabelCPITopNotes.Text = "India Import of Edible oils in " + m_TPComboBoxMonth.Text + " (Qty in tonne) - (#NR#)";
                    }
                    // No (#NR#) suffix is added for the literal month "Apr", even when Tables[1]
                    // is empty.
                    if (m_objDataSet.Tables[1].Rows.Count == 0 && m_strCurrentMonth != "Apr")
                    {
                        m_LabelNotSeasonallyAdjusted.Text = m_LabelNotSeasonallyAdjusted.Text + " - (#NR#)";
                        frmUIBase.m_strSplitter2HeaderText = this.m_LabelNotSeasonallyAdjusted.Text;
                    }
                    // Binding happens only when at least one table has rows, so Tables[0] is bound
                    // even when empty if Tables[1] has data. CreateChartKeyForINCPI gets the table
                    // position before each grid is bound.
                    if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        CreateChartKeyForINCPI(0);
                        m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0];
                        SetZeroToBlank(m_dgvGridViewTDLI);                        
                        // The TDLI grid goes through both zero-blanking helpers. The NSA grid goes
                        // through only the edible-oil one.
                        EdibleOilImportExportSetZeroToBlank(m_dgvGridViewTDLI);

                        if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                CreateChartKeyForINCPI(1);
                                m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1];                                
                                EdibleOilImportExportSetZeroToBlank(m_dgvGridViewNSA);
                            }
                        }
                        else
                        {
                            // For the index-3 month, every NSA column header is blanked instead of
                            // binding Tables[1].
                            for (int nDegboardIndex = 0; nDegboardIndex < m_dgvGridViewNSA.Columns.Count; nDegboardIndex++)
                            {
                                m_dgvGridViewNSA.Columns[nDegboardIndex].HeaderText = "";
                            }
                        }
                    }

                    // The fifth row (index 4) has its percent-change cells set to DBNull so they
                    // display blank. The guard requires at least five rows.
                    if (m_dgvGridViewTDLI.Rows.Count > 4)
                    {
                        // '5-Oct-11' to change the chg% to blank
                        if (m_dgvGridViewTDLI.Columns.Contains("%ChngM"))
                        {
                            m_dgvGridViewTDLI.Rows[4].Cells["%ChngM"].Value = DBNull.Value;
                        }
                        if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange"))
                        {
                            m_dgvGridViewTDLI.Rows[4].Cells["nPercentChange"].Value = DBNull.Value;
                        }
                        // '5-Oct-11' - End                        
                    }
                    // Only nPercentChange is blanked here, because %ChngM is hidden in the NSA
                    // grid.
                    if (m_dgvGridViewNSA.Rows.Count > 4)
                    {
                        // '5-Oct-11' to change the chg% to blank
                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                        {
                            m_dgvGridViewNSA.Rows[4].Cells["nPercentChange"].Value = DBNull.Value;
                        }
                        // '5-Oct-11' - End                        
                    }

                    // Holds the following year for the header when the month index is 2 or less.
                    // For example, m_nCurrentYear 2013 gives a header of the month name plus
                    // "-2014".
                    int nFinalBlockMonthNo = 0;
                    if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue"))
                    {
                        if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2) //November 2012 Onwards
                        {
                            m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                        }
                        else
                        {
                            nFinalBlockMonthNo = m_nCurrentYear + 1;
                            m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = m_strCurrentMonth + "-" + nFinalBlockMonthNo.ToString();
                        }
                    }
                    if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                    {
                        m_dgvGridViewTDLI.Columns["sDescription"].HeaderText = "Commodities";
                    }
                    // The NSA headers are renamed only when the grid was eligible for binding,
                    // that is, not for the index-3 month.
                    if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                    {
                        if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                        {
                            m_dgvGridViewNSA.Columns["sDescription"].HeaderText = "Commodities";
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                        {
                            m_dgvGridViewNSA.Columns["nPercentChange"].HeaderText = "%Chg";
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                        {
                            // The NSA value columns are labelled with the same month span plus the
                            // current and the previous financial year strings.
                            m_dgvGridViewNSA.Columns["nIndexValue"].HeaderText = m_strAprToActMonth + "(" + m_strCurrentFinancialYear + ")";
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("YrAgo"))
                        {
                            m_dgvGridViewNSA.Columns["YrAgo"].HeaderText = m_strAprToActMonth + "(" + m_strPreviousFinancialYear + ")";
                        }
                    }
                    // The timestamp gets an " IST" suffix. Text is set only while the title is
                    // visible, but Tag is always set. With no timestamp both keep their earlier
                    // values.
                    if (m_objDataSet.Tables.Count > 3)
                    {
                        if (m_objDataSet.Tables[3].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[3].Columns.Contains("nPostTimeStamp"))
                            {
                                if (m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString() != "")
                                {
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                    if (base.IsTitleVisible)
                                    {
                                        Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                    }
                                    Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception skips the remaining steps and is logged, not rethrown.
                CErrorLog.WriteLog(m_strFormName, "FillEdibleOilImportGridViews()", ex.Message, 3);
            }
        }

        //**********************************************************************************
        // Method name  : FillRBIECBReportGridViews

        // Description  : Method to fill Grid for RBI ECB

        // Date         : 11/1/13  
        //**********************************************************************************

        private void FillRBIECBReportGridViews()
        {
            try
            {
                // The reset means Text and Tag lose any LUT suffix if Tables[3] gives no release
                // timestamp.
                m_strLastUpdateTime = "";
                // '8-Oct-11'
                m_bShowDefault = true;

                // Nothing below runs unless the data set has more than three tables; then only the
                // two resets above take effect.
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables.Count > 3)
                    {
                        // Each grid is assigned only when its table has rows. An empty table
                        // leaves that grid's DataSource unassigned here.
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0];
                        }
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1];
                        }
                        if (m_objDataSet.Tables[2].Rows.Count > 0)
                        {
                            // Unlike the edible oil report, the static field here receives the
                            // full footnote text, prefix included.
                            if (m_objDataSet.Tables[2].Rows[0]["sFootNotes"] != null)
                            {
                                m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.\nSource : Reserve Bank of India\n" + Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sFootNotes"]);
                                frmUIBase.m_strRBIECBFootNote = "(#NR#) : Data Yet To Be Released.\nSource : Reserve Bank of India\n" + Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sFootNotes"]);
                            }
                        }
                        else
                        {
                            // Without footnote rows, both the box and the static field get only
                            // the two fixed lines.
                            m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.\nSource : Reserve Bank of India";
                            frmUIBase.m_strRBIECBFootNote = "(#NR#) : Data Yet To Be Released.\nSource : Reserve Bank of India";
                        }
                        // If Tables[3] has no rows, the route labels are not set, and
                        // m_strLastUpdateTime stays empty from the reset.
                        if (m_objDataSet.Tables[3].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[3].Rows[0]["nReleaseTimeStamp"].ToString() != "")
                            {
                                // The label shows the release day in "dd-MMM-yyyy".
                                // m_strLastUpdateTime keeps the same timestamp to the minute for
                                // the title.
                                m_LabelSeasonallyAdjusted.Text = "AUTOMATIC ROUTE *                                  Reported On : " + Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nReleaseTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nReleaseTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                            }
                            else
                            {
                                m_LabelSeasonallyAdjusted.Text = "AUTOMATIC ROUTE *";
                                m_strLastUpdateTime = "";
                            }
                            m_LabelNotSeasonallyAdjusted.Text = "APPROVAL ROUTE";
                        }
                        // The " LUT : " part is appended only when a release timestamp was found;
                        // Tag follows the same rule whether or not the title is visible.
                        if (base.IsTitleVisible)
                        {
                            if (m_strLastUpdateTime == "")
                            {
                                Text = m_strReportTitle;
                            }
                            else
                            {
                                Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                            }
                        }
                        if (m_strLastUpdateTime == "")
                        {
                            Tag = m_strReportTitle;
                        }
                        else
                        {
                            Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                        }
                        // The top note drops the month and shows (#NR#) when Tables[0] has no
                        // rows.
                        if (m_objDataSet.Tables[0].Rows.Count != 0)
                        {
                            m_LabelCPITopNotes.Text = "Foreign Currency Convertible Bonds / External Commercial Borrowings in " + m_ComboBoxRBIMonth.Text; // '20-Apr-12' -  replaced "Total" by "Foreign Currency Convertible Bonds / External Commercial Borrowings"
                        }
                        else
                        {
                            m_LabelCPITopNotes.Text = "Foreign Currency Convertible Bonds / External Commercial Borrowings  (#NR#)";
                        }
                        // Called after both grids are bound and the labels set, so it works on
                        // whatever rows the grids now hold.
                        CalculateTotalForRBIECB(m_dgvGridViewTDLI, m_dgvGridViewNSA);

                        // Copied last so the static splitter headers carry the final label texts.
                        frmUIBase.m_strSplitter1HeaderText = this.m_LabelSeasonallyAdjusted.Text;
                        frmUIBase.m_strSplitter2HeaderText = this.m_LabelNotSeasonallyAdjusted.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the form keeps whatever was set before it.
                CErrorLog.WriteLog(m_strFormName, "FillRBIECBReportGridViews()", ex.Message,
                                  3);
            }
        }

        //**********************************************************************************
        // Method name  : FillWPIGridView()

        // Description  : Method to fill the UI with respect to the data received

        // Return Type  : void

        // Date         : 28-June-2010
        //**********************************************************************************

        private void FillWPIGridView()
        {
            try
            {
                // Reset so a missing release timestamp leaves the nIndexValue header blank instead
                // of showing an earlier date.
                m_strIndexValueHeaderText = "";
                string strBaseType;
                // Only the exact combo text "2004-05" selects the new series wording; any other
                // text gives the old series.
                if (m_TPComboBoxTypeforWPI.Text == "2004-05")
                {
                    strBaseType = "India Wholesale Price Index - Weekly (New Series)  Base  : 2004-05 = 100";
                }
                else
                {
                    strBaseType = "India Wholesale Price Index - Weekly (Old Series)  Base  : 1993-94 = 100";
                }
                // nTableCount is the position of the metadata table: 4 for the two WPI report type
                // strings, 0 otherwise. With 0, the release, flag and timestamp steps are skipped.
                short nTableCount = 0;
                if (m_strReportType == "Wholesale Price Index (WPI) - Monthly")
                {
                    nTableCount = 4;
                }
                else if (m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                {
                    nTableCount = 4;
                }
                if (nTableCount > 0)
                {
                    // Reading Tables[nTableCount] needs more than nTableCount tables, so at least
                    // five for the WPI report types.
                    if (m_objDataSet.Tables.Count > nTableCount)
                    {
                        if (m_objDataSet.Tables[nTableCount].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[nTableCount].Columns.Contains("nReleaseTimeStamp"))
                            {
                                if (m_objDataSet.Tables[nTableCount].Rows[0]["nReleaseTimeStamp"] != null && m_objDataSet.Tables[nTableCount].Rows[0]["nReleaseTimeStamp"].ToString() != "")
                                {
                                    m_strIndexValueHeaderText = Convert.ToDateTime(m_objDataSet.Tables[nTableCount].Rows[0]["nReleaseTimeStamp"].ToString()).ToString("dd-MMM-yyyy"); // '18-oct-11'
                                }
                            }
                            if (m_objDataSet.Tables[nTableCount].Columns.Contains("sFlag"))
                            {
                                // The comparison with "TRUE" is exact and case-sensitive; any
                                // other value, including empty, takes the (#NR#) branch.
                                if (Convert.ToString(m_objDataSet.Tables[nTableCount].Rows[0]["sFlag"]) == "TRUE")
                                {
                                    m_bDataFlag = true;
                                    // '06-Oct-11' - Setting the timestamp for labels above the grid
                                    if (m_objDataSet.Tables[nTableCount].Columns.Contains("nPostTimeStamp"))
                                    {
                                        if (m_objDataSet.Tables[nTableCount].Rows[0]["nPostTimeStamp"] != null && Convert.ToString(m_objDataSet.Tables[nTableCount].Rows[0]["nPostTimeStamp"]) != "")
                                        {
                                            // The top note is set with the post date only when
                                            // nPostTimeStamp is present. Otherwise it keeps its
                                            // earlier text.
                                            m_LabelWPITopNotes.Text = strBaseType + "            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[nTableCount].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                        }
                                        if (m_objDataSet.Tables[nTableCount].Columns.Contains("nMsgTimeStamp"))
                                        {
                                            if (m_objDataSet.Tables[nTableCount].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[nTableCount].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                            {
                                                // The message date seeds the date box only while it
                                                // is empty, so a date already in the box is not
                                                // overwritten. It is stored as "ddMMMyyyy" in both
                                                // the current and the previous selected date.
                                                if (m_TPTextBoxSelectDateForWPI.Text == "")
                                                {
                                                    m_strSelectedDate = Convert.ToDateTime(m_objDataSet.Tables[nTableCount].Rows[0]["nMsgTimeStamp"].ToString()).ToString("ddMMMyyyy");
                                                    // '15-Feb-11' Storing initial Selected Date
                                                    m_strPreviousSelectedDate = m_strSelectedDate;
                                                    m_TPTextBoxSelectDateForWPI.Text = m_strSelectedDate;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    m_bDataFlag = false;
                                    // '6-oct-11'
                                    m_LabelWPITopNotes.Text = strBaseType + " - (#NR#)";
                                }
                                // '06-Oct-11' -END
                            }
                        }
                    }
                }

                m_dgvGridView.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridView);
                // Chart keys 0 to 2 are created whenever the table count exceeds nTableCount. Key
                // 3 is added only when nTableCount is 4; for example, nTableCount 0 with one table
                // creates keys 0 to 2 only.
                if (m_objDataSet.Tables.Count > nTableCount)
                {
                    CreateChartKeyForINCPI(0);
                    CreateChartKeyForINCPI(1);
                    CreateChartKeyForINCPI(2);
                    if (nTableCount > 3)
                    {
                        CreateChartKeyForINCPI(3);
                    }
                }
               
                // The header texts below are set after these calls, so they apply to the columns
                // the grid holds once they finish.
                FillDescrComboBox();                
                BindDataGridView();
                SetZeroToBlank(m_dgvGridView);
                // The same footnote text is kept in m_strFooterText.
                m_RichTextBoxWPIFootNotes.Text = "* Provisional\n(#NR#) : Data Yet To Be Released.\nSource : Ministry of Commerce & Industry."; // '13-Feb-11'                
                m_strFooterText = m_RichTextBoxWPIFootNotes.Text; // '18-oct-11'
                // The "*" ties the release-date header to the "* Provisional" footnote. Without a
                // release date the header is set to the empty string.
                if (m_dgvGridView.Columns.Contains("nIndexValue"))
                {
                    if (m_strIndexValueHeaderText != "")
                    {
                        m_dgvGridView.Columns["nIndexValue"].HeaderText = "*" + m_strIndexValueHeaderText;
                    }
                    else
                    {
                        m_dgvGridView.Columns["nIndexValue"].HeaderText = m_strIndexValueHeaderText;
                    }
                }
                if (m_dgvGridView.Columns.Contains("sDescription"))
                {
                    m_dgvGridView.Columns["sDescription"].HeaderText = "Item";
                }
                // The LUT title includes the combo's series text in parentheses. It is set only
                // when the metadata table has a post timestamp.
                if (nTableCount > 0)
                {
                    if (m_objDataSet.Tables.Count > nTableCount)
                    {
                        if (m_objDataSet.Tables[nTableCount].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[nTableCount].Columns.Contains("nPostTimeStamp"))
                            {
                                if (m_objDataSet.Tables[nTableCount].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[nTableCount].Rows[0]["nPostTimeStamp"].ToString() != "")
                                {
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[nTableCount].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                    if (base.IsTitleVisible)
                                    {
                                        Text = m_strReportTitle + "(" + m_TPComboBoxTypeforWPI.Text + ")    LUT : " + m_strLastUpdateTime;
                                    }
                                    Tag = m_strReportTitle + "(" + m_TPComboBoxTypeforWPI.Text + ")    LUT : " + m_strLastUpdateTime;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the remaining steps are skipped.
                CErrorLog.WriteLog(m_strFormName, "FillWPIGridView()", ex.Message,
                                  3);
            }
        }
    }

    #endregion
}
