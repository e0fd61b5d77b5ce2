/*
 * Fills the REER/NEER report view from the form's dataset, handles the SIAM filter's Apply button,
 * and keeps the SIAM segment check list in step with a list of selected tags. The three Fill
 * methods share one flow. They read a dataset of at least four tables: table 0 feeds the grid,
 * table 1 the post timestamp, table 2 the footnotes and table 3 a frequency description. From
 * these they set the header label, window title, Tag and two static splitter header texts. Apply
 * checks that at least one segment and one category are chosen and derives month and
 * financial-year fields from the combo boxes. It fetches new data through FormAndProcessRequest
 * only when that month/year pair differs from the last one fetched, and otherwise only refilters.
 * The segment handler treats item 0 as a select-all entry mirrored by the "ALL" tag.
 */
namespace MeldaNor
{
    using System;
    using System.Windows.Forms;
    using FennoRel;
    using TickerPlant_Common;
    using TickerPlant_UI;

    public partial class CFrmWPIReport : frmUIBase
    {
        /// <summary>
        /// Resets the update time, labels and footnotes first, so even an early return leaves them
        /// blank. Nothing else happens when the dataset has no tables, or fewer than four, because
        /// tables 1 to 3 are indexed directly below.
        /// </summary>
        private void FillRBIREERAndNEER36CurrencyYearlyReportGridViews()
        {
            try
            {
                this.m_strLastUpdateTime = "";
                this.m_LabelSeasonallyAdjusted.Text = "";
                string str = "";
                this.m_RichTextBoxCPIFootNotes.Text = "";
                this.m_bShowDefault = false;
                if (this.m_objDataSet.Tables.Count > 0)
                {
                    if (this.m_objDataSet.Tables.Count <= 3)
                    {
                        return;
                    }
                    if (this.m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // The grid is rebound only when table 0 has rows; an empty table 0 leaves
                        // whatever DataSource the grid already had.
                        this.m_dgvGridViewTDLI.DataSource = this.m_objDataSet.Tables[0];
                    }
                    if (this.m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        // A database null in this column is DBNull rather than null, so it passes
                        // this test and Convert.ToString turns it into an empty footnote.
                        if (this.m_objDataSet.Tables[2].Rows[0]["sFootNotes"] != null)
                        {
                            this.m_RichTextBoxCPIFootNotes.Text = Convert.ToString(this.m_objDataSet.Tables[2].Rows[0]["sFootNotes"]);
                        }
                    }
                    else
                    {
                        // This exact text is the marker compared further down, so changing it here
                        // also requires changing that comparison.
                        this.m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.";
                    }
                    if (this.m_objDataSet.Tables[3].Rows.Count > 0)
                    {
                        str = Convert.ToString(this.m_objDataSet.Tables[3].Rows[0]["sFrequencyBasedDescription"]);
                    }
                    // When table 3 has no rows, str stays empty and the label ends with
                    // "Weights.)".
                    this.m_LabelCPITopNotes.Text = "Indices of REER and NEER of the Indian Rupee (36-Currency Export and Trade Based Weights." + str + ")";
                    // The not-released suffix and the reported-on date exclude each other: with no
                    // footnote row the timestamp is never read, so m_strLastUpdateTime stays empty
                    // and the title shows no LUT part.
                    if (this.m_RichTextBoxCPIFootNotes.Text == "(#NR#) : Data Yet To Be Released.")
                    {
                        this.m_LabelCPITopNotes.Text = this.m_LabelCPITopNotes.Text + "-(#NR#)";
                    }
                    else if (this.m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        // Convert.ToString yields an empty string for DBNull, so a null timestamp
                        // is skipped. A non-empty value that Convert.ToDateTime cannot parse in
                        // the current culture throws, and the catch below logs it with the label
                        // already half built.
                        if (Convert.ToString(this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"]) != "")
                        {
                            // The header gets the day, abbreviated month and four-digit year. The
                            // last-update string below adds the full month name and a 24-hour
                            // time, then appends " IST" as plain text with no time-zone
                            // conversion.
                            this.m_LabelCPITopNotes.Text = this.m_LabelCPITopNotes.Text + "              Reported On : " + Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                            this.m_strLastUpdateTime = Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                        }
                    }
                    // The window text only changes when the base form shows a title, while Tag
                    // below is always set. Tag therefore carries the same title-plus-LUT string
                    // even when the caption is hidden.
                    if (base.IsTitleVisible)
                    {
                        if (this.m_strLastUpdateTime == "")
                        {
                            this.Text = this.m_strReportTitle;
                        }
                        else
                        {
                            this.Text = this.m_strReportTitle + "    LUT : " + this.m_strLastUpdateTime;
                        }
                    }
                    if (this.m_strLastUpdateTime == "")
                    {
                        base.Tag = this.m_strReportTitle;
                    }
                    else
                    {
                        base.Tag = this.m_strReportTitle + "    LUT : " + this.m_strLastUpdateTime;
                    }
                    // These are static fields on frmUIBase, so the header texts written here are
                    // shared by every form of that base type, and the last fill to run wins.
                    frmUIBase.m_strSplitter1HeaderText = this.m_LabelCPITopNotes.Text;
                    frmUIBase.m_strSplitter2HeaderText = this.m_LabelNotSeasonallyAdjusted.Text;
                    // Collapsing panel 2 leaves only the first pane, which holds the grid and the
                    // header label, visible for this report.
                    this.m_SplitContainerCPIReport.Panel2Collapsed = true;
                }
            }
            catch (Exception exception)
            {
                // Exceptions are not rethrown; they are logged with this method's name, and any
                // controls already updated keep their new values.
                CErrorLog.WriteLog(this.m_strFormName, "FillRBIREERAndNEER36CurrencyYearlyReportGridViews()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Follows the same steps as the 36-currency fill; only the header text, naming 6-currency
        /// trade-based weights, differs.
        /// </summary>
        private void FillRBIREERAndNEER6CurrencyYearlyReportGridViews()
        {
            try
            {
                this.m_strLastUpdateTime = "";
                this.m_LabelSeasonallyAdjusted.Text = "";
                string str = "";
                this.m_RichTextBoxCPIFootNotes.Text = "";
                this.m_bShowDefault = false;
                if (this.m_objDataSet.Tables.Count > 0)
                {
                    if (this.m_objDataSet.Tables.Count <= 3)
                    {
                        return;
                    }
                    if (this.m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        this.m_dgvGridViewTDLI.DataSource = this.m_objDataSet.Tables[0];
                    }
                    if (this.m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        if (this.m_objDataSet.Tables[2].Rows[0]["sFootNotes"] != null)
                        {
                            this.m_RichTextBoxCPIFootNotes.Text = Convert.ToString(this.m_objDataSet.Tables[2].Rows[0]["sFootNotes"]);
                        }
                    }
                    else
                    {
                        this.m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.";
                    }
                    if (this.m_objDataSet.Tables[3].Rows.Count > 0)
                    {
                        str = Convert.ToString(this.m_objDataSet.Tables[3].Rows[0]["sFrequencyBasedDescription"]);
                    }
                    this.m_LabelCPITopNotes.Text = "Indices of REER and NEER of the Indian Rupee (6-Currency Trade Based Weights." + str + ")";
                    if (this.m_RichTextBoxCPIFootNotes.Text == "(#NR#) : Data Yet To Be Released.")
                    {
                        this.m_LabelCPITopNotes.Text = this.m_LabelCPITopNotes.Text + "-(#NR#)";
                    }
                    else if (this.m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        if (Convert.ToString(this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"]) != "")
                        {
                            this.m_LabelCPITopNotes.Text = this.m_LabelCPITopNotes.Text + "              Reported On : " + Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                            this.m_strLastUpdateTime = Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                        }
                    }
                    if (base.IsTitleVisible)
                    {
                        if (this.m_strLastUpdateTime == "")
                        {
                            this.Text = this.m_strReportTitle;
                        }
                        else
                        {
                            this.Text = this.m_strReportTitle + "    LUT : " + this.m_strLastUpdateTime;
                        }
                    }
                    if (this.m_strLastUpdateTime == "")
                    {
                        base.Tag = this.m_strReportTitle;
                    }
                    else
                    {
                        base.Tag = this.m_strReportTitle + "    LUT : " + this.m_strLastUpdateTime;
                    }
                    frmUIBase.m_strSplitter1HeaderText = this.m_LabelCPITopNotes.Text;
                    frmUIBase.m_strSplitter2HeaderText = this.m_LabelNotSeasonallyAdjusted.Text;
                    this.m_SplitContainerCPIReport.Panel2Collapsed = true;
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillRBIREERAndNEER6CurrencyYearlyReportGridViews()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Follows the same steps as the 6-currency yearly fill, plus one post-binding pass over
        /// the grid for monthly data.
        /// </summary>
        private void FillRBIREERAndNEER6CurrencyMonthlyReportGridViews()
        {
            try
            {
                this.m_strLastUpdateTime = "";
                this.m_LabelSeasonallyAdjusted.Text = "";
                string str = "";
                this.m_RichTextBoxCPIFootNotes.Text = "";
                this.m_bShowDefault = false;
                if (this.m_objDataSet.Tables.Count > 0)
                {
                    if (this.m_objDataSet.Tables.Count <= 3)
                    {
                        return;
                    }
                    if (this.m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        this.m_dgvGridViewTDLI.DataSource = this.m_objDataSet.Tables[0];
                        // Runs right after binding so that the grid already holds the rows from
                        // table 0 when their cells are changed.
                        this.SetZeroToBlankForREERAndNEERMonthly(this.m_dgvGridViewTDLI);
                    }
                    if (this.m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        if (this.m_objDataSet.Tables[2].Rows[0]["sFootNotes"] != null)
                        {
                            this.m_RichTextBoxCPIFootNotes.Text = Convert.ToString(this.m_objDataSet.Tables[2].Rows[0]["sFootNotes"]);
                        }
                    }
                    else
                    {
                        this.m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.";
                    }
                    if (this.m_objDataSet.Tables[3].Rows.Count > 0)
                    {
                        str = Convert.ToString(this.m_objDataSet.Tables[3].Rows[0]["sFrequencyBasedDescription"]);
                    }
                    this.m_LabelCPITopNotes.Text = "Indices of REER and NEER of the Indian Rupee (6-Currency Trade Based Weights." + str + ")";
                    if (this.m_RichTextBoxCPIFootNotes.Text == "(#NR#) : Data Yet To Be Released.")
                    {
                        this.m_LabelCPITopNotes.Text = this.m_LabelCPITopNotes.Text + "-(#NR#)";
                    }
                    else if (this.m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        if (Convert.ToString(this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"]) != "")
                        {
                            this.m_LabelCPITopNotes.Text = this.m_LabelCPITopNotes.Text + "              Reported On : " + Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                            this.m_strLastUpdateTime = Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                        }
                    }
                    if (base.IsTitleVisible)
                    {
                        if (this.m_strLastUpdateTime == "")
                        {
                            this.Text = this.m_strReportTitle;
                        }
                        else
                        {
                            this.Text = this.m_strReportTitle + "    LUT : " + this.m_strLastUpdateTime;
                        }
                    }
                    if (this.m_strLastUpdateTime == "")
                    {
                        base.Tag = this.m_strReportTitle;
                    }
                    else
                    {
                        base.Tag = this.m_strReportTitle + "    LUT : " + this.m_strLastUpdateTime;
                    }
                    frmUIBase.m_strSplitter1HeaderText = this.m_LabelCPITopNotes.Text;
                    frmUIBase.m_strSplitter2HeaderText = this.m_LabelNotSeasonallyAdjusted.Text;
                    this.m_SplitContainerCPIReport.Panel2Collapsed = true;
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillRBIREERAndNEER6CurrencyMonthlyReportGridViews()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Both auto-paint flags are set before validation, so they stay true even when a missing
        /// segment or category stops the apply.
        /// </summary>
        private void m_BtnSIAMApply_Click(object sender, EventArgs e)
        {
            this.m_bAutoIndustryOutputCellPaintNSA = true;
            this.m_bAutoIndustryOutputCellPaintTDLI = true;
            try
            {
                // Segments are checked before categories, so when both lists are empty only the
                // segment message is shown.
                if (this.m_ArraylistSegment.Count <= 0)
                {
                    CTopMostMessageBox.Show("Select atleast one segment", "Ticker MVT™");
                }
                else if (this.m_ArraylistCategory.Count <= 0)
                {
                    CTopMostMessageBox.Show("Select atleast one category", "Ticker MVT™");
                }
                else
                {
                    // The category filter is rebuilt before the month and year are checked, so it
                    // runs even when either combo box is empty. In that case nothing after this
                    // line happens and no message is shown.
                    this.FillCategoryFilter();
                    if ((this.m_TPComboboxSIAMMonth.Text != "") && (this.m_ComboboxSIAMYear.Text != ""))
                    {
                        // The month number is the position in m_objArrayListMonthNames plus one.
                        // An entry at index 4 gives 5, and the previous month is then read from
                        // index 3. Month 1 wraps to index 11, so the list must hold at least
                        // twelve names. Text not in the list gives 0, the lookup at index -2
                        // throws, and the catch logs it.
                        this.m_nCurrentMonth = this.m_objArrayListMonthNames.IndexOf(this.m_TPComboboxSIAMMonth.Text) + 1;
                        this.m_strCurrentMonth = this.m_TPComboboxSIAMMonth.Text;
                        if (this.m_nCurrentMonth == 1)
                        {
                            this.m_strPreviousMonth = Convert.ToString(this.m_objArrayListMonthNames[11]);
                        }
                        else
                        {
                            this.m_strPreviousMonth = Convert.ToString(this.m_objArrayListMonthNames[this.m_nCurrentMonth - 2]);
                        }
                        // Builds the year-to-date label running from April to the chosen month,
                        // matching the April-start financial year used below.
                        this.m_strAprToActMonth = "Apr-" + this.m_strCurrentMonth;
                        this.m_strCurrentFinancialYear = this.m_ComboboxSIAMYear.Text;
                        // The year text is split on '-' and its first part must parse as an
                        // integer start year. A non-numeric first part makes Convert.ToInt32 throw
                        // into the catch.
                        string[] strArray = this.m_strCurrentFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        this.m_nCurrentYear = Convert.ToInt32(strArray[0]);
                        this.m_nPreviousYear = this.m_nCurrentYear - 1;
                        // The previous financial year joins the start year minus one with the last
                        // two digits of the current start year. Substring(2, 2) needs a start year
                        // of at least four digits, or it throws.
                        this.m_strPreviousFinancialYear = this.m_nPreviousYear + "-" + this.m_nCurrentYear.ToString().Substring(2, 2);
                        // Months from 4 onward fall in the start year of the financial year, while
                        // months 1 to 3 fall in the following calendar year. The request date is
                        // always the first of the chosen month, written as "01-<month>-<year>".
                        if (this.m_nCurrentMonth >= 4)
                        {
                            this.m_strRequestDate = "01-" + this.m_strCurrentMonth + "-" + this.m_nCurrentYear;
                        }
                        else
                        {
                            int num2 = this.m_nCurrentYear + 1;
                            this.m_strRequestDate = "01-" + this.m_strCurrentMonth + "-" + num2;
                        }
                        // The SIAM month and year fields cache the last pair for which data was
                        // requested. A matching pair only refilters the data already loaded, while
                        // a new pair updates the cache, requests data and then refilters.
                        if ((this.m_strCurrentMonthSIAM == this.m_strCurrentMonth) && (this.m_strCurrentFinancialYearSIAM == this.m_strCurrentFinancialYear))
                        {
                            this.FillSegmentFilter();
                        }
                        else
                        {
                            // The cache is updated before the request is made, so if
                            // FormAndProcessRequest throws, the next apply with the same pair only
                            // refilters.
                            this.m_strCurrentMonthSIAM = this.m_strCurrentMonth;
                            this.m_strCurrentFinancialYearSIAM = this.m_strCurrentFinancialYear;
                            this.FormAndProcessRequest();
                            this.FillSegmentFilter();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_BtnSIAMApply_Click()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Keeps m_ArraylistSegment matching the checked items, with item 0 acting as select-all
        /// and mirrored by the "ALL" tag.
        /// </summary>
        private void m_TPComboSIAMSegment_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // The handler detaches itself while it calls SetItemChecked, so its own check
                    // changes do not raise ItemCheck back into this method. It reattaches after
                    // the switch.
                    this.m_TPComboSIAMSegment.ItemCheck -= new ItemCheckEventHandler(this.m_TPComboSIAMSegment_CheckStateChanged);
                    CheckedListBox box = (CheckedListBox) sender;
                    // The tag added or removed comes from the list box's selected item, not from
                    // the item at e.Index. With no selection nothing changes, but the handler is
                    // still reattached.
                    if (box.SelectedItem != null)
                    {
                        CTPCheckComboBoxItemMVT selectedItem = (CTPCheckComboBoxItemMVT) box.SelectedItem;
                        // Only Checked and Unchecked are handled; a new value of Indeterminate
                        // leaves the checks and the list as they are.
                        switch (e.NewValue)
                        {
                            case CheckState.Unchecked:
                                // Unchecking item 0 clears every check and empties the tag list in
                                // one step.
                                if (e.Index == 0)
                                {
                                    this.m_TPComboSIAMSegment.ClearSelection();
                                    this.m_ArraylistSegment.Clear();
                                }
                                else
                                {
                                    // Unchecking any other item removes its tag and also removes
                                    // "ALL" and unchecks item 0, since not every segment is
                                    // selected any more.
                                    this.m_TPComboSIAMSegment.SetItemChecked(e.Index, false);
                                    this.m_ArraylistSegment.Remove(selectedItem.Tag);
                                    this.m_ArraylistSegment.Remove("ALL");
                                    this.m_TPComboSIAMSegment.SetItemChecked(0, false);
                                }
                                break;

                            case CheckState.Checked:
                                if (e.Index == 0)
                                {
                                    // Checking item 0 checks all items, and the tag list is then
                                    // rebuilt from CheckedItems rather than added to, so earlier
                                    // tags are not repeated.
                                    this.m_TPComboSIAMSegment.selectAllItems();
                                    this.m_ArraylistSegment.Clear();
                                    foreach (object obj2 in this.m_TPComboSIAMSegment.CheckedItems)
                                    {
                                        CTPCheckComboBoxItemMVT mvt2 = (CTPCheckComboBoxItemMVT) obj2;
                                        this.m_ArraylistSegment.Add(mvt2.Tag);
                                    }
                                }
                                else
                                {
                                    this.m_TPComboSIAMSegment.SetItemChecked(e.Index, true);
                                    this.m_ArraylistSegment.Add(selectedItem.Tag);
                                    // Item 0 is checked automatically once every other item is
                                    // checked. For example, with five items (select-all plus four
                                    // segments), checking the fourth segment makes CheckedItems
                                    // count 4, which equals 5 minus 1, so "ALL" is added.
                                    if ((this.m_TPComboSIAMSegment.Items.Count - 1) == this.m_TPComboSIAMSegment.CheckedItems.Count)
                                    {
                                        this.m_TPComboSIAMSegment.SetItemChecked(0, true);
                                        this.m_ArraylistSegment.Add("ALL");
                                    }
                                }
                                break;
                        }
                    }
                    this.m_TPComboSIAMSegment.ItemCheck += new ItemCheckEventHandler(this.m_TPComboSIAMSegment_CheckStateChanged);
                }
            }
            catch (Exception exception)
            {
                // Failures are logged under this handler's name; the check change that raised the
                // event is not undone.
                CErrorLog.WriteLog(this.m_strFormName, "m_TPComboSIAMSegment_CheckStateChanged()", exception.Message, 3);
            }
        }
    }
}
