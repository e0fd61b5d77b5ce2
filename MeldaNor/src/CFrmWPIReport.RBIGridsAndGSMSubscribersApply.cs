/*
 * Fills one shared grid, its headers, title label, date box and footnote box for two RBI reports:
 * broad money stock (M3) and the LAF repo auction results. Both fill methods read the same data
 * set: table 0 holds the rows, row 0 of table 1 the timestamps, and row 0 of table 2 the server
 * footnotes. Footnotes go through the static frmUIBase.m_strFootNotesForRBISubReports, so every
 * form built on frmUIBase sees the last value written, and SetFootnotesAndSource renders it. The
 * rest checks the report date or month/year pickers, stores m_strSelectedDate and calls
 * FormAndProcessRequest, fills the year pickers from table 2's date range, and tracks window and
 * grid-focus flags.
 */
namespace MeldaNor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using TickerPlant_Common;
    using TickerPlant_UI;
    using FennoRel;

    public partial class CFrmWPIReport : frmUIBase
    {
        /// <summary>
        /// Builds the M3 report view in a fixed order: default footnote, default headers, binding
        /// table 0, then the dated headers from table 1 and the footnotes from table 2. Any
        /// exception, including a null column looked up by a name the grid lacks, ends the method
        /// and is logged, so later steps are skipped.
        /// </summary>
        private void FillRBIIBMSM3ReportGridView()
        {
            try
            {
                // The default footnote is written first, so the footer still shows the
                // not-released marker and the source when table 2 is missing or empty.
                frmUIBase.m_strFootNotesForRBISubReports = "(#NR#) : Data Yet To Be Released\nSource : RBI Weekly Statistical Supplement";
                this.m_RichTextBoxWPIFootNotes.Text = frmUIBase.m_strFootNotesForRBISubReports;
                // These names must match columns already in m_dgvGridView, because the indexer
                // returns null for an unknown name and the header assignment then throws into the
                // catch below.
                this.m_dgvGridView.Columns["sDescription"].HeaderText = "Item";
                this.m_dgvGridView.Columns["nNetChange"].HeaderText = "ChgOverFortnight";
                this.m_dgvGridView.Columns["nPercentChange"].HeaderText = "ChgOverFortnight(%)";
                this.m_dgvGridView.Columns["nIndexValue"].HeaderText = "FrequencyValue";
                // These "ChgFY" headers are only fallbacks; a usable nMsgTimeStamp in table 1
                // replaces them with fiscal-year labels further down.
                this.m_dgvGridView.Columns["nFrequencyBasedValue"].HeaderText = "ChgFY";
                this.m_dgvGridView.Columns["nFrequencyBasedPercentChange"].HeaderText = "ChgFY(%)";
                this.m_dgvGridView.Columns["nYearAgoValue"].HeaderText = "ChgYoY";
                this.m_dgvGridView.Columns["nYearAgoPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                // The "(#NR#)" marker stays in the title only until table 1 supplies
                // nPostTimeStamp, which rewrites the label with a "Reported On" date.
                this.m_LabelWPITopNotes.Text = "India's Broad Money Stock (M3) : Components and Sources (in rupees billion) - (#NR#)";
                this.m_strFooterText = frmUIBase.m_strFootNotesForRBISubReports;
                // With no tables at all, only the defaults above are shown and the grid keeps
                // whatever it was bound to before.
                if (this.m_objDataSet.Tables.Count != 0)
                {
                    if (this.m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        CreateChartKeyForRBI();
                        // Clearing DataSource first makes the next assignment rebind even when
                        // table 0 is the same object as before.
                        this.m_dgvGridView.DataSource = null;
                        this.m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
                        // Each helper column is hidden only when present, because not every result
                        // table carries it.
                        if (this.m_dgvGridView.Columns.Contains("Key"))
                        {
                            this.m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (this.m_dgvGridView.Columns.Contains("xShowChart"))
                        {
                            this.m_dgvGridView.Columns["xShowChart"].Visible = false;
                        }
                        SetZeroToBlank(this.m_dgvGridView);
                    }
                    if (this.m_objDataSet.Tables.Count > 1)
                    {
                        if (this.m_objDataSet.Tables[1].Rows.Count != 0)
                        {
                            // The empty-string test also filters DBNull, since
                            // DBNull.Value.ToString() returns an empty string.
                            if (this.m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp") && ((this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null) && (this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")))
                            {
                                // The date box gets the stamp in ddMMMyyyy form, which
                                // GetFilteredInfoForAllRBISubReports later parses back with
                                // Convert.ToDateTime.
                                this.m_TPTextBoxFromDate.Text = Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                // Both strings are parsed with the current culture into the first
                                // day of a month, so the comparison below only asks whether the
                                // stamp's month comes after March.
                                string strMonthYear = Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("M/yyyy");
                                string strFiscalYearEnd = "3/" + Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy");
                                // For months after March the fiscal year starts in the stamp's
                                // year: a stamp in month 5 of 2050 gives the header
                                // "ChgFY2050-51".
                                if (Convert.ToDateTime(strMonthYear) > Convert.ToDateTime(strFiscalYearEnd))
                                {
                                    // The two-digit year plus one is 100 only for a year ending in
                                    // 99, which gets the literal "-00" instead of "-100".
                                    if ((Convert.ToInt32(Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yy")) + 1) != 100)
                                    {
                                        // Convert.ToInt32 drops the leading zero of the two-digit
                                        // year, so month 5 of 2005 yields "ChgFY2005-6".
                                        this.m_dgvGridView.Columns["nFrequencyBasedValue"].HeaderText = "ChgFY" + Convert.ToInt32(Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy")) + "-" + (Convert.ToInt32(Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yy")) + 1);
                                        this.m_dgvGridView.Columns["nFrequencyBasedPercentChange"].HeaderText = "ChgFY" + Convert.ToInt32(Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy")) + "-" + (Convert.ToInt32(Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yy")) + 1) + "(%)";
                                    }
                                    else
                                    {
                                        this.m_dgvGridView.Columns["nFrequencyBasedValue"].HeaderText = "ChgFY" + Convert.ToInt32(Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy")) + "-00";
                                        this.m_dgvGridView.Columns["nFrequencyBasedPercentChange"].HeaderText = "ChgFY" + Convert.ToInt32(Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy")) + "-00(%)";
                                    }
                                }
                                else
                                {
                                    // For January to March the fiscal year began a year earlier: a
                                    // stamp in month 2 of 2051 gives "ChgFY2050-51".
                                    this.m_dgvGridView.Columns["nFrequencyBasedValue"].HeaderText = "ChgFY" + (Convert.ToInt32(Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy")) - 1) + "-" + Convert.ToInt32(Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yy"));
                                    this.m_dgvGridView.Columns["nFrequencyBasedPercentChange"].HeaderText = "ChgFY" + (Convert.ToInt32(Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy")) - 1) + "-" + Convert.ToInt32(Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yy")) + "(%)";
                                }
                                // The value column header shows the stamp in dd-MMM-yy form
                                // followed by "#".
                                this.m_dgvGridView.Columns["nIndexValue"].HeaderText = Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("dd-MMM-yy") + "#";
                            }
                            // In this report nPostTimeStamp drives both the "Reported On" title
                            // and the last-update text. The LAF report uses the two stamps the
                            // other way round.
                            if (this.m_objDataSet.Tables[1].Columns.Contains("nPostTimeStamp") && ((this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"] != null) && (this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString() != "")))
                            {
                                this.m_LabelWPITopNotes.Text = "India's Broad Money Stock (M3) : Components and Sources (in rupees billion)                        Reported On :" + Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"]).ToString("dd-MMM-yyyy");
                                this.m_strLastUpdateTime = Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"]).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                // The window caption changes only when the base title is visible,
                                // but Tag gets the same string every time.
                                if (base.IsTitleVisible)
                                {
                                    this.Text = this.m_strReportTitle + "    LUT : " + this.m_strLastUpdateTime;
                                }
                                base.Tag = this.m_strReportTitle + "    LUT : " + this.m_strLastUpdateTime;
                            }
                        }
                    }
                    // Table 2 is read only when it exists, has a row and carries sFootNotes;
                    // otherwise the default footnote set at the top stays.
                    if ((this.m_objDataSet.Tables.Count > 2) && ((this.m_objDataSet.Tables[2].Rows.Count != 0) && this.m_objDataSet.Tables[2].Columns.Contains("sFootNotes")))
                    {
                        if ((this.m_objDataSet.Tables[2].Rows[0]["sFootNotes"] != null) && (this.m_objDataSet.Tables[2].Rows[0]["sFootNotes"].ToString() != ""))
                        {
                            // Server footnotes are put before the fixed not-released and source
                            // lines.
                            frmUIBase.m_strFootNotesForRBISubReports = Convert.ToString(this.m_objDataSet.Tables[2].Rows[0]["sFootNotes"]) + "\n(#NR#) : Data Yet To Be Released\nSource : RBI Weekly Statistical Supplement";
                            // new char[1] holds one '\0', so the first Trim strips NUL characters
                            // at both ends and the second strips whitespace.
                            frmUIBase.m_strFootNotesForRBISubReports = frmUIBase.m_strFootNotesForRBISubReports.Trim(new char[1]).Trim();
                            this.m_strFooterText = frmUIBase.m_strFootNotesForRBISubReports;
                            // The rich text box is rebuilt from the static field that was just
                            // updated.
                            this.SetFootnotesAndSource();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors are logged with severity 3 and the grid is left in whatever state it had
                // reached.
                CErrorLog.WriteLog(this.m_strFormName, "FillRBIIBMSM3ReportGridView()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Same flow as the M3 fill, for the LAF repo and reverse repo auction results, with three
        /// differences: no fiscal-year headers, the chart-link flag set, and the table 1 timestamps
        /// used the other way round.
        /// </summary>
        private void FillRBILAFRRRARReportGridView()
        {
            try
            {
                frmUIBase.m_strFootNotesForRBISubReports = "(#NR#) : Data Yet To Be Released\nSource : Reserve Bank of India";
                this.m_RichTextBoxWPIFootNotes.Text = frmUIBase.m_strFootNotesForRBISubReports;
                this.m_strFooterText = frmUIBase.m_strFootNotesForRBISubReports;
                this.m_dgvGridView.Columns["sDescription"].HeaderText = "";
                // nFrequencyBasedValue and nIndexValue both get the same base constant as header.
                this.m_dgvGridView.Columns["nFrequencyBasedValue"].HeaderText = TERMINAL_CHART_TITLE_LAF_REPO_REPORT;
                this.m_dgvGridView.Columns["nNetChange"].HeaderText = "BidsAccepted";
                this.m_dgvGridView.Columns["nIndexValue"].HeaderText = TERMINAL_CHART_TITLE_LAF_REPO_REPORT;
                this.m_LabelWPITopNotes.Text = "Liquidity Adjustment Facility : RBI's Repo and Reverse Repo auction results (Amount in rupees billion) - (#NR#)";
                if (this.m_objDataSet.Tables.Count != 0)
                {
                    if (this.m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        CreateChartKeyForRBI();
                        // The chart-link flag is set only when table 0 has rows, before binding.
                        // The M3 fill never sets it.
                        this.m_bShowChartLinkInRBIReport = true;
                        this.m_dgvGridView.DataSource = null;
                        this.m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
                        if (this.m_dgvGridView.Columns.Contains("Key"))
                        {
                            this.m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (this.m_dgvGridView.Columns.Contains("xShowChart"))
                        {
                            this.m_dgvGridView.Columns["xShowChart"].Visible = false;
                        }
                        SetZeroToBlank(this.m_dgvGridView);
                    }
                    if (this.m_objDataSet.Tables.Count > 1)
                    {
                        if (this.m_objDataSet.Tables[1].Rows.Count != 0)
                        {
                            // nPostTimeStamp fills the date box and the "Reported On" title here,
                            // replacing the "(#NR#)" title.
                            if (this.m_objDataSet.Tables[1].Columns.Contains("nPostTimeStamp") && ((this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"] != null) && (this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString() != "")))
                            {
                                this.m_TPTextBoxFromDate.Text = Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"]).ToString("ddMMMyyyy");
                                this.m_LabelWPITopNotes.Text = "Liquidity Adjustment Facility : RBI's Repo and Reverse Repo auction results (Amount in rupees billion)                        Reported On :" + Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"]).ToString("dd-MMM-yyyy");
                            }
                            // nMsgTimeStamp supplies the last-update text shown in the caption and
                            // stored in Tag.
                            if (this.m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp") && ((this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null) && (this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")))
                            {
                                this.m_strLastUpdateTime = Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                if (base.IsTitleVisible)
                                {
                                    this.Text = this.m_strReportTitle + "    LUT : " + this.m_strLastUpdateTime;
                                }
                                base.Tag = this.m_strReportTitle + "    LUT : " + this.m_strLastUpdateTime;
                            }
                        }
                    }
                    // Same footnote merge as the M3 report, with the Reserve Bank of India source
                    // line.
                    if ((this.m_objDataSet.Tables.Count > 2) && ((this.m_objDataSet.Tables[2].Rows.Count != 0) && this.m_objDataSet.Tables[2].Columns.Contains("sFootNotes")))
                    {
                        if ((this.m_objDataSet.Tables[2].Rows[0]["sFootNotes"] != null) && (this.m_objDataSet.Tables[2].Rows[0]["sFootNotes"].ToString() != ""))
                        {
                            frmUIBase.m_strFootNotesForRBISubReports = Convert.ToString(this.m_objDataSet.Tables[2].Rows[0]["sFootNotes"]) + "\n(#NR#) : Data Yet To Be Released\nSource : Reserve Bank of India";
                            // Strips '\0' characters and then whitespace from both ends, as in the
                            // M3 fill.
                            frmUIBase.m_strFootNotesForRBISubReports = frmUIBase.m_strFootNotesForRBISubReports.Trim(new char[1]).Trim();
                            this.m_strFooterText = frmUIBase.m_strFootNotesForRBISubReports;
                            this.SetFootnotesAndSource();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillRBILAFRRRARReportGridView()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Checks the report date in the date box before requesting data. An empty box or a future
        /// date shows a message and refocuses the box, and no request is sent.
        /// </summary>
        private void GetFilteredInfoForAllRBISubReports()
        {
            try
            {
                if (this.m_TPTextBoxFromDate.Text == "")
                {
                    CTopMostMessageBox.Show("Please Select Report Date", "Reserve Bank of India(RBI)");
                    this.m_TPTextBoxFromDate.Focus();
                }
                else
                {
                    // Text that Convert.ToDateTime cannot parse throws here and is only logged, so
                    // no message reaches the user.
                    DateTime reportDate = Convert.ToDateTime(this.m_TPTextBoxFromDate.Text);
                    DateTime now = DateTime.Now;
                    // DateTime.Now includes the time of day and a parsed date is at midnight, so
                    // today's date passes and only later dates are rejected.
                    if (DateTime.Compare(now, reportDate) < 0)
                    {
                        CTopMostMessageBox.Show("Report Date Should Not Be Greater Than Current Date", "Reserve Bank of India(RBI)");
                        this.m_TPTextBoxFromDate.Focus();
                    }
                    else
                    {
                        // The paging controls are hidden before the request is sent.
                        this.m_btnPreviousPage.Visible = false;
                        this.m_btnNextPage.Visible = false;
                        this.m_TPTextBoxCurrentPage.Visible = false;
                        this.m_LabelCurrentPage.Visible = false;
                        this.m_btnGo.Visible = false;
                        this.FormAndProcessRequest();
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "GetFilteredReprtTypeInfo()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Rebuilds the footnote box from the static footnote string, one '\n'-separated line at a
        /// time. Each line, the last one too, is followed by a newline, so the box ends with an
        /// empty line.
        /// </summary>
        private void SetFootnotesAndSource()
        {
            try
            {
                string strFootNotes = frmUIBase.m_strFootNotesForRBISubReports;
                char[] separator = new char[] { '\n' };
                string[] lines = strFootNotes.Split(separator);
                // The box is cleared first so lines from an earlier report do not pile up.
                this.m_RichTextBoxWPIFootNotes.Text = "";
                foreach (string line in lines)
                {
                    this.m_RichTextBoxWPIFootNotes.AppendText(line + "\n");
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "SetFootnotesAndSource()", exception.Message, 3);
            }
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Copy is passed to the base class with this form as argument; failures are logged
                // with severity 1.
                base.fireEventCopyObject(this);
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmWPIReport", "m_ToolStripMenuItemCopyObject_Click()", exception.Message, 1);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Cut is passed to the base class the same way as copy.
                base.fireEventCutObject(this);
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmWPIReport", "m_ToolStripMenuItemCutObject_Click()", exception.Message, 1);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Minimizing sets m_bMinimize and clears m_bMaximize, so a later Restore takes the
        /// maximize-from-minimized path.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
            if (!this.m_bMinimize)
            {
                this.m_bMinimize = true;
            }
            this.m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // m_bMaximize is set to false before it is tested, so a click clears m_bMinimize, sets
            // m_bMaximize and calls base.Maximise.
            this.m_bMaximize = false;
            if (!this.m_bMaximize)
            {
                if (this.m_bMinimize)
                {
                    this.m_bMinimize = false;
                }
                this.m_bMaximize = true;
                base.Maximise(this);
            }
            else
            {
                base.Size = this.m_objRestoreSize;
                base.Location = this.m_objLocation;
                this.m_bMaximize = false;
            }
        }

        /// <summary>
        /// Restore picks one of three cases. Right after a workspace load it applies the default
        /// size and location. When not maximized but minimized, it maximizes again. When maximized,
        /// it goes back to the saved size and location.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The workspace-load flag is cleared here, so the default geometry is applied on the
            // first Restore only.
            if (this.m_bCheckWorkSpaceLoad)
            {
                base.Size = this.m_objDefaultSize;
                base.Location = this.m_objDefaultLocation;
                this.m_bCheckWorkSpaceLoad = false;
            }
            else if (!this.m_bMaximize)
            {
                if (this.m_bMinimize)
                {
                    this.m_bMinimize = false;
                    this.m_bMaximize = true;
                    base.Maximise(this);
                }
            }
            else
            {
                if (this.m_bMinimize)
                {
                    this.m_bMinimize = false;
                }
                // m_objRestoreSize and m_objLocation must already hold the geometry to return to.
                base.Size = this.m_objRestoreSize;
                base.Location = this.m_objLocation;
                this.m_bMaximize = false;
            }
        }

        /// <summary>
        /// These four CPI grid handlers each set their own flag and clear the other three, so
        /// exactly one flag marks the grid the user last entered.
        /// </summary>
        private void m_dgvCPISecondGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.m_bIsFirstGrid = false;
            this.m_bIsSecondGrid = true;
            this.m_bIsThirdGrid = false;
            this.m_bIsFourthGrid = false;
        }

        private void m_dgvCPIThirdGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.m_bIsFirstGrid = false;
            this.m_bIsSecondGrid = false;
            this.m_bIsThirdGrid = true;
            this.m_bIsFourthGrid = false;
        }

        private void m_dgvCPIFourthGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.m_bIsFirstGrid = false;
            this.m_bIsSecondGrid = false;
            this.m_bIsThirdGrid = false;
            this.m_bIsFourthGrid = true;
        }

        private void m_dgvCPIFirstGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.m_bIsFirstGrid = true;
            this.m_bIsSecondGrid = false;
            this.m_bIsThirdGrid = false;
            this.m_bIsFourthGrid = false;
        }

        /// <summary>
        /// The NSA and TDLI handlers keep exactly one of the two seasonal flags true, matching the
        /// grid last entered.
        /// </summary>
        private void m_dgvGridViewNSA_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.m_bIsSeasonally = false;
            this.m_bIsNotSeasonally = true;
        }

        private void m_dgvGridViewTDLI_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.m_bIsSeasonally = true;
            this.m_bIsNotSeasonally = false;
        }

        /// <summary>
        /// Picks the apply routine by exact match on the report type text. Any other report type
        /// makes the button do nothing.
        /// </summary>
        private void m_btnApplyGSMSubscribers_Click(object sender, EventArgs e)
        {
            if (this.m_strReportType == "Foreign Direct Investment(FDI) - Monthly")
            {
                this.GetFDIMonthlyOnApply();
            }
            else if (this.m_strReportType == "Passengers Carried by Airlines on Domestic Route")
            {
                this.GetIndiaPassengersTravelByDomAirlinesOnApply();
            }
            else if (this.m_strReportType == "India GSM Cell Subscribers")
            {
                this.GetIndiaGSMSubscribersDataOnApply();
            }
        }

        /// <summary>
        /// Enter in the month picker always runs the GSM apply routine, whatever m_strReportType
        /// holds.
        /// </summary>
        private void m_TPComboBoxMonthGSMSubscribers_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.GetIndiaGSMSubscribersDataOnApply();
            }
        }

        /// <summary>
        /// Enter in the year picker also always runs the GSM apply routine.
        /// </summary>
        private void m_TPComboBoxYearGSMSubscribers_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.GetIndiaGSMSubscribersDataOnApply();
            }
        }

        /// <summary>
        /// FDI monthly uses only the year picker: the selected date becomes the bare year text,
        /// such as "2050", and a blank year sends no request.
        /// </summary>
        private void GetFDIMonthlyOnApply()
        {
            try
            {
                if (this.m_TPComboBoxYearGSMSubscribers.Text != "")
                {
                    this.m_strSelectedDate = this.m_TPComboBoxYearGSMSubscribers.Text;
                    this.FormAndProcessRequest();
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "GetIndiaGSMSubscribersDataOnApply()", exception.Message, 3);
            }
        }

        private void GetIndiaGSMSubscribersDataOnApply()
        {
            try
            {
                if ((this.m_TPComboBoxMonthGSMSubscribers.Text != "") && (this.m_TPComboBoxYearGSMSubscribers.Text != ""))
                {
                    // The selected date is "01-", the month picker text and the year joined by
                    // dashes; month "Jan" and year 2050 give "01-Jan-2050". Either picker blank
                    // means no request.
                    this.m_strSelectedDate = "01-" + this.m_TPComboBoxMonthGSMSubscribers.Text + "-" + this.m_TPComboBoxYearGSMSubscribers.Text;
                    this.FormAndProcessRequest();
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "GetIndiaGSMSubscribersDataOnApply()", exception.Message, 3);
            }
        }

        private void GetIndiaPassengersTravelByDomAirlinesOnApply()
        {
            try
            {
                if ((this.m_TPComboBoxMonthGSMSubscribers.Text != "") && (this.m_TPComboBoxYearGSMSubscribers.Text != ""))
                {
                    // Builds the same "01-month-year" string as the GSM routine, for the airline
                    // passenger report.
                    this.m_strSelectedDate = "01-" + this.m_TPComboBoxMonthGSMSubscribers.Text + "-" + this.m_TPComboBoxYearGSMSubscribers.Text;
                    this.FormAndProcessRequest();
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "GetIndiaGSMSubscribersDataOnApply()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Fills the GSM year picker from row 0 of table 2. sMaxDate and sFirstDate are split on
        /// '-', part 1 of sMaxDate is taken as a numeric month and part 2 of each as the year. A
        /// non-numeric part or one with fewer than three parts throws, and the error is only
        /// logged.
        /// </summary>
        private void FillYearComboBoxForIndiaGSMSubscribers()
        {
            try
            {
                if (this.m_objDataSet.Tables.Count > 2)
                {
                    if (this.m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        if (this.m_objDataSet.Tables[2].Columns.Contains("sMaxDate") && this.m_objDataSet.Tables[2].Columns.Contains("sFirstDate"))
                        {
                            int nMaxYear;
                            int nFirstYear;
                            int nMonth;
                            string strMaxDate = Convert.ToString(this.m_objDataSet.Tables[2].Rows[0]["sMaxDate"]);
                            string strFirstDate = Convert.ToString(this.m_objDataSet.Tables[2].Rows[0]["sFirstDate"]);
                            char[] separator = new char[] { '-' };
                            string[] maxDateParts = strMaxDate.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                            char[] firstDateSeparator = new char[] { '-' };
                            string[] firstDateParts = strFirstDate.Split(firstDateSeparator, StringSplitOptions.RemoveEmptyEntries);
                            // The split runs before this check, but it only indexes the parts once
                            // both strings are known to be non-empty.
                            if ((strMaxDate != "") && (strFirstDate != ""))
                            {
                                nMonth = Convert.ToInt32(maxDateParts[1]);
                                // m_nCurrentMonth keeps the newest month. A month of 6 selects
                                // m_objArrayListMonthNames[5] in the month picker.
                                this.m_nCurrentMonth = nMonth;
                                nMaxYear = Convert.ToInt32(maxDateParts[2]);
                                nFirstYear = Convert.ToInt32(firstDateParts[2]);
                                this.m_TPComboBoxMonthGSMSubscribers.Text = Convert.ToString(this.m_objArrayListMonthNames[nMonth - 1]);
                                // Clearing happens only when new bounds are read, so without
                                // usable data the previous years stay in the list.
                                this.m_TPComboBoxYearGSMSubscribers.Items.Clear();
                                // Years are listed newest first: a max year of 2050 and a first
                                // year of 2045 give 2050 down to 2045. If the first year is later
                                // than the max, nothing is added and the SelectedIndex line below
                                // throws.
                                for (int i = nMaxYear; i >= nFirstYear; i--)
                                {
                                    this.m_TPComboBoxYearGSMSubscribers.Items.Add(i);
                                }
                                // Index 0 is the newest year, so that year is selected by default.
                                this.m_TPComboBoxYearGSMSubscribers.SelectedIndex = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillYearComboBoxForIndiaGSMSubscribers()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Fills the FTA year picker from table 2's date range the same way as the GSM version, but
        /// without the month picker.
        /// </summary>
        private void FillYearComboBoxForFTA()
        {
            try
            {
                // This picker is cleared before the data checks, so missing or empty table 2 data
                // leaves it empty, unlike the GSM picker.
                this.m_TPComboBoxYear.Items.Clear();
                if (this.m_objDataSet.Tables.Count > 2)
                {
                    if (this.m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        if (this.m_objDataSet.Tables[2].Columns.Contains("sMaxDate") && this.m_objDataSet.Tables[2].Columns.Contains("sFirstDate"))
                        {
                            int nMaxYear;
                            int nFirstYear;
                            string strMaxDate = Convert.ToString(this.m_objDataSet.Tables[2].Rows[0]["sMaxDate"]);
                            string strFirstDate = Convert.ToString(this.m_objDataSet.Tables[2].Rows[0]["sFirstDate"]);
                            char[] separator = new char[] { '-' };
                            string[] maxDateParts = strMaxDate.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                            char[] firstDateSeparator = new char[] { '-' };
                            string[] firstDateParts = strFirstDate.Split(firstDateSeparator, StringSplitOptions.RemoveEmptyEntries);
                            if ((strMaxDate != "") && (strFirstDate != ""))
                            {
                                nMaxYear = Convert.ToInt32(maxDateParts[2]);
                                nFirstYear = Convert.ToInt32(firstDateParts[2]);
                                // Years run from the max year down to the first year, and index 0
                                // (the newest) is selected.
                                for (int i = nMaxYear; i >= nFirstYear; i--)
                                {
                                    this.m_TPComboBoxYear.Items.Add(i);
                                }
                                this.m_TPComboBoxYear.SelectedIndex = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillYearComboBoxForFTA()", exception.Message, 3);
            }
        }
    }
}
