/*
 * Checks a from/to date range for the benchmark-rates form and switches the form's layout when the
 * rate source in the exchange combo changes. ValidateDate works through ordering, today's date, a
 * look-back window for each source, weekend days and the last data date. On the first failure it
 * warns, resets both date boxes to m_strMaxDataDate, sets m_bCheckValidateDate and returns -1. On
 * success it clears m_bFBILDateFlag and m_bLIBORDateFlag, which the selection handler sets for
 * FBIL and LIBOR. The handler resets the view, clears the index list, and then either fills the
 * index combo or requests data at once with FormAndProcessRequest.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_FIMMDA;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        #region Validate Dates

        /// <summary>
        /// Validate Dates n Days
        /// </summary>
        short ValidateDate(DateTime f_dtFromDate, DateTime f_dtToDate, ref int f_nDays)
        {

            try
            {
                // Both dates become integer stamps here. Only the final range check against
                // nMaxDataDate uses them; every other check compares DateTime values.
                int nFromDate = ConvertDateTimeToMsgTimeStamp(f_dtFromDate);
                int nToDate = ConvertDateTimeToMsgTimeStamp(f_dtToDate);
                int nMaxDataDate = 0;
                // The last date of the data: m_strLUT, which only the FBIL, LIBOR and FIMMDA replies set
                // (GetLastMsgTimeStamp); BSE's, NSE's and NSE-CUR's reply gives it as m_strMaxDataDate. With
                // neither, nMaxDataDate stays 0 and the final range check refuses both dates.
                string l_strMaxDataDate = m_strLUT != "" ? m_strLUT : m_strMaxDataDate;
                if (l_strMaxDataDate != "")
                {
                    // Convert.ToDateTime throws on a string it cannot parse. That lands in the
                    // catch block, which logs the error and returns -1 without showing a message.
                    nMaxDataDate = ConvertDateTimeToMsgTimeStamp(Convert.ToDateTime(l_strMaxDataDate));
                }
                // The look-back windows below are measured from m_strDate, not from the machine
                // clock. For example, a reference date of 15 Mar gives a seven-day floor of 9 Mar
                // (AddDays(-6), so the window includes the reference day), a one-month floor of 15
                // Feb and a twelve-month floor of 15 Mar of the year before. For 31 Mar,
                // AddMonths(-1) clamps the floor to the last day of February.
                DateTime dtCurrentDate = Convert.ToDateTime(m_strDate);
                DateTime p_dt7DaysAgoDate = dtCurrentDate.AddDays(-6);
                DateTime p_dt1MonthAgoDate = dtCurrentDate.AddMonths(-1);
                DateTime p_dt12MonthAgoDate = dtCurrentDate.AddMonths(-12);

                // Only the date parts are subtracted, so times of day do not change the count. For
                // example, 10 Mar to 14 Mar gives 4. f_nDays is written before any check can fail,
                // so the caller gets the count even when the method returns -1.
                TimeSpan sResult = f_dtToDate.Date - f_dtFromDate.Date;
                f_nDays = sResult.Days;
                if (f_nDays < 0)
                {
                    // LIBOR is let through here even when its range is reversed; the LIBOR block
                    // further down rejects a reversed range instead.
                    if (m_TPComboBoxExchange.SelectedItem.ToString() != "LIBOR")
                    {
                        // m_bCheckValidateDate lets only the first failure show a message and
                        // reset the boxes; later failures just return -1. Every failure path sets
                        // the flag, and nothing in this file sets it back to false.
                        if (!m_bCheckValidateDate)
                        {
                            CTopMostMessageBox.Show("From Date Cannot be Greater Than To Date", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // The format "ddMMMyyy" gives, for example, 05Mar2024: "yyy" prints at
                            // least three digits, so a four-digit year prints in full. Every reset
                            // below puts both boxes on the last data date. An empty
                            // m_strMaxDataDate makes Convert.ToDateTime throw, which sends control
                            // to the catch block.
                            m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                            m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                        }
                        m_bCheckValidateDate = true;
                        return -1;
                    }
                }
                // This check uses the machine's DateTime.Today, not m_strDate, so a from date
                // after the reference date but not after today passes here.
                if (f_dtFromDate.Date > DateTime.Today)
                {
                    if (!m_bCheckValidateDate)
                    {
                        CTopMostMessageBox.Show("Incorrect \"From Date\", Data Available  Till " + m_strMaxDataDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                    }

                    m_bCheckValidateDate = true;
                    return -1;
                }
                if (m_TPComboBoxExchange.SelectedItem.ToString() == "FBIL")
                {
                    // FBIL from dates must not be older than one month before m_strDate. This
                    // comparison uses the full DateTime of the from date, not only its date part.
                    if (f_dtFromDate < p_dt1MonthAgoDate.Date)
                    {
                        if (!m_bCheckValidateDate)
                        {

                            CTopMostMessageBox.Show("Incorrect \"From Date\", Data Available From " + p_dt1MonthAgoDate.Date.ToString("ddMMMyyyy"), m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                            m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                        }
                        m_bCheckValidateDate = true;
                        return -1;
                    }
                }
                if (m_TPComboBoxExchange.SelectedItem.ToString() == "LIBOR")
                {
                    // LIBOR allows the widest look-back, twelve months before m_strDate.
                    if (f_dtFromDate < p_dt12MonthAgoDate.Date)
                    {
                        if (!m_bCheckValidateDate)
                        {
                            CTopMostMessageBox.Show("Incorrect \"From Date\", Data Available From " + p_dt12MonthAgoDate.Date.ToString("ddMMMyyyy"), m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                            m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                        }
                        m_bCheckValidateDate = true;
                        return -1;
                    }
                    if (f_dtFromDate > f_dtToDate)
                    {
                        // Unlike the other failures, this message is not guarded by
                        // m_bCheckValidateDate, so it shows on every reversed LIBOR range.
                        CTopMostMessageBox.Show("From Date Cannot be Greater Than To Date", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                        m_bCheckValidateDate = true;
                        return -1;
                    }

                    DateTime dtNew = new DateTime();
                    DateTime dtNewFrom = f_dtFromDate;

                    // A LIBOR from date older than the seven-day floor is not rejected. Instead
                    // the to date is moved to a point about seven working days after it. Each pass
                    // adds a day, and adds one more when it lands on a weekend day. For example,
                    // from Monday the 1st the passes reach Tue 2, Wed 3, Thu 4, Fri 5, Sat 6
                    // (moved to Sun 7), Mon 8 and Tue 9, so the to date becomes Tue 9.
                    if (f_dtFromDate < p_dt7DaysAgoDate.Date)
                    {
                        for (int nTemp = 0; nTemp < 7; nTemp++)
                        {
                            dtNewFrom = dtNewFrom.AddDays(1);
                            if (dtNewFrom.DayOfWeek == DayOfWeek.Saturday || dtNewFrom.DayOfWeek == 0 || dtNewFrom.DayOfWeek == DayOfWeek.Saturday || dtNewFrom.DayOfWeek == DayOfWeek.Sunday)
                            {
                                dtNewFrom = dtNewFrom.AddDays(1);
                            }
                        }
                        dtNew = dtNewFrom;
                        // If the loop ends on a weekend, the date moves on to Monday. For example,
                        // from Friday the 5th the last pass lands on Sat 13 and moves to Sun 14,
                        // and this step makes it Mon 15.
                        if (dtNew.DayOfWeek == DayOfWeek.Saturday)
                        {
                            dtNew = dtNew.AddDays(2);
                        }
                        else if (dtNew.DayOfWeek == DayOfWeek.Sunday)
                        {
                            dtNew = dtNew.AddDays(1);
                        }

                        f_dtToDate = dtNew;
                        // f_dtToDate is a value parameter, so the moved date reaches the caller
                        // only through the to-date text box. Inside this method it also feeds the
                        // later to-date checks.
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(f_dtToDate).ToString("dd" + "MMM" + "yyy");
                        f_dtToDate = dtNew;
                        // If the moved to date runs past the last data date, the whole range is
                        // refused and both boxes return to m_strMaxDataDate.
                        if (dtNew.Date > Convert.ToDateTime(m_strMaxDataDate))
                        {
                            CTopMostMessageBox.Show("Incorrect \"From Date\", Data Available From " + p_dt7DaysAgoDate.Date.ToString("ddMMMyyyy"), m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                            m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                            m_bCheckValidateDate = true;
                            return -1;
                        }
                        else if (dtNew.Date > f_dtToDate)
                            m_TPTextBoxToDate.Text = Convert.ToDateTime(f_dtToDate).ToString("dd" + "MMM" + "yyy");
                        else
                        {
                            f_dtToDate = dtNew;
                            m_TPTextBoxToDate.Text = Convert.ToDateTime(f_dtToDate).ToString("dd" + "MMM" + "yyy");
                        }
                    }
                    else if (f_dtToDate > Convert.ToDateTime(m_strMaxDataDate))
                    {
                        // A LIBOR from date inside the seven-day window still needs a to date no
                        // later than the last data date. If the from date lies after the seven-day
                        // floor, the to box is set to the last data date.
                        CTopMostMessageBox.Show("InCorrect \"To Date\", Data Available Till " + m_strMaxDataDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                        m_bCheckValidateDate = true;
                        return -1;
                    }
                    else if (f_dtFromDate > p_dt7DaysAgoDate.Date)
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                }
                else
                {
                    // Every source except LIBOR lands here, FBIL included. So after passing its
                    // one-month check above, an FBIL from date must still lie within the seven-day
                    // window.
                    if (f_dtFromDate < p_dt7DaysAgoDate.Date)
                    {

                        if (!m_bCheckValidateDate)
                        {
                            CTopMostMessageBox.Show("Incorrect \"From Date\", Data Available From " + p_dt7DaysAgoDate.Date.ToString("ddMMMyyyy"), m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                            m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");

                        }
                        m_bCheckValidateDate = true;
                        return -1;
                    }
                }
                // As with the from date, the to date is measured against the machine clock's
                // today.
                if (f_dtToDate.Date > DateTime.Today)
                {
                    if (!m_bCheckValidateDate)
                    {
                        CTopMostMessageBox.Show("InCorrect \"To Date\", Data Available Till " + m_strMaxDataDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");

                    }
                    m_bCheckValidateDate = true;
                    return -1;
                }
                if (m_TPComboBoxExchange.SelectedItem.ToString() == "FBIL")
                {
                    // For FBIL, the range is refused here only when both dates fall before the
                    // one-month floor.
                    if (f_dtFromDate < p_dt1MonthAgoDate.Date)
                    {
                        if (f_dtToDate < p_dt1MonthAgoDate.Date)
                        {
                            if (!m_bCheckValidateDate)
                            {
                                CTopMostMessageBox.Show("Data Available For Last 1 Month with Today as refrence", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                                m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                            }
                            m_bCheckValidateDate = true;
                            return -1;
                        }
                    }
                }
                else
                {
                    // For the other sources except LIBOR, a to date before the seven-day floor is
                    // refused. LIBOR to dates are not limited here.
                    if (f_dtToDate < p_dt7DaysAgoDate.Date)
                    {
                        if (m_TPComboBoxExchange.SelectedItem.ToString() != "LIBOR")
                        {
                            if (!m_bCheckValidateDate)
                            {
                                CTopMostMessageBox.Show("Data Available For Last 7 Days with Today as refrence", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                                m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                            }
                            m_bCheckValidateDate = true;
                            return -1;
                        }
                    }
                }
                // The index name comes from the index combo. For MIBID-MIBOR only a Sunday at
                // either end counts as a holiday, so a Saturday passes; every other index refuses
                // Saturdays and Sundays at either end. DayOfWeek value 0 is Sunday.
                if (m_ComboBoxCurrency.Text == "MIBID-MIBOR")
                {
                    if (f_dtToDate.DayOfWeek == 0 || f_dtFromDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        if (!m_bCheckValidateDate)
                        {
                            CTopMostMessageBox.Show("Selected Day Was Holiday,Please Select Another Day", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                            m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                        }
                        m_bCheckValidateDate = true;
                        return -1;
                    }
                }
                else
                {
                    if (f_dtToDate.DayOfWeek == DayOfWeek.Saturday || f_dtToDate.DayOfWeek == 0 || f_dtFromDate.DayOfWeek == DayOfWeek.Saturday || f_dtFromDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        if (!m_bCheckValidateDate)
                        {
                            CTopMostMessageBox.Show("Selected Day Was Holiday,Please Select Another Day", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                            m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                        }
                        m_bCheckValidateDate = true;
                        return -1;
                    }
                }
                // The last check compares the stamps from the top of the method. When no last date
                // was known, nMaxDataDate is 0 and this refuses the range.
                if (nFromDate > nMaxDataDate || nToDate > nMaxDataDate)
                {
                    if (!m_bCheckValidateDate)
                    {
                        CTopMostMessageBox.Show("Data Available Till " + m_strMaxDataDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("dd" + "MMM" + "yyy");
                    }
                    m_bCheckValidateDate = true;
                    return -1;
                }
            }
            catch (Exception Ex)
            {
                // Any exception is logged and treated as a failed check. Examples are an
                // unparsable date string, or no item selected in the exchange combo (SelectedItem
                // is null, so ToString throws). m_bCheckValidateDate is not set on this path.
                CErrorLog.WriteLog(m_strFormName, "ValidateDate()", Ex.Message, (short)3);
                return -1;
            }
            // Only a range that passes every check clears the two date flags that the selection
            // handler sets for LIBOR and FBIL.
            m_bFBILDateFlag = false;
            m_bLIBORDateFlag = false;
            return 0;
        }
        #endregion Validate Dates

        #region m_TPComboBoxExchange_SelectedIndexChanged(EVENTS)
        /// <summary>
        /// Combobox Selection Event for Exchange
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every source change first returns to the single-grid panel and hides the LIBOR
            // matrix grid, whatever view was showing before.
            m_dgvGridView.Focus();
            m_PanelMultipleGridView.SendToBack();
            m_PanelGridView.BringToFront();
            m_dgvGridViewLiborMatrix.Visible = false;
            try
            {
                m_bIsBinded = true;
                m_bRefreshTimer = false;


                // While a workspace is loading, the saved view type and filter criteria are kept.
                // Otherwise the view returns to the normal grid (view type 1) and the filter
                // criteria are reset.
                if (!CheckWorkSpaceLoad)
                {
                    m_nViewType = 1;
                    m_ToolStripMenuItemViewNormal.Checked = true;
                    m_ToolStripMenuItemViewMatrix.Checked = false;
                    m_dgvGridView.Visible = true;
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_LabelCurrency.Visible = true;
                    m_ComboBoxCurrency.Visible = true;
                    ResetFilterCriteria();
                }
                string sExchange = m_TPComboBoxExchange.Text;
                // The segment name is taken from the combo's Text, while the branches below test
                // SelectedItem.
                m_stFilterCriteria.m_strSegmentName = sExchange;
                // The index list is cleared before any branch runs. Sources without an index combo
                // (CCIL, RBI, the IBOR group, BSE, NSE and NSE-CUR) are therefore left with an empty list.
                m_ComboBoxCurrency.Items.Clear();
                if (m_TPComboBoxExchange.SelectedItem.ToString() == "LIBOR")
                {
                    m_SplitterFootNotes.Visible = true;
                    m_GroupBoxFIMMDAReport.Dock = DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_LabelCurrency.Visible = true;
                    m_ComboBoxCurrency.Visible = true;
                    m_PanelFIMMDAControls.Visible = true;
                    m_PanelFIMMDADateDealt.Visible = false;
                    this.m_TPTextBoxFromDate.Visible = true;
                    this.m_TPTextBoxToDate.Visible = true;
                    m_LabelPeriod.Visible = false;
                    m_TPComboBoxPeriod.Visible = false;
                    // The label reads "Currency" only in view type 1. In other view types it keeps
                    // whatever text it had before.
                    if (ViewType == (short)1)
                    {
                        this.m_LabelCurrency.Text = "Currency";
                        this.m_ComboBoxCurrency.Visible = true;
                    }
                    // No request is made here; data for LIBOR waits for a currency and dates to be
                    // chosen.
                    FillCurrencyComboBox();
                    // LIBOR, FIMMDA and FBIL do not request data here. CCIL, RBI, the IBOR group and
                    // the exchanges call FormAndProcessRequest directly. m_bLIBORDateFlag stays set until
                    // ValidateDate succeeds.
                    m_bLIBORDateFlag = true;

                }
                else if (m_TPComboBoxExchange.SelectedItem.ToString() == "FIMMDA")
                {
                    m_SplitterFootNotes.Visible = true;
                    m_GroupBoxFIMMDAReport.Dock = DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_LabelCurrency.Visible = true;
                    m_LabelCurrency.Text = "Index Name";
                    m_ComboBoxCurrency.Visible = true;
                    FillCurrencyComboBox();
                    m_PanelFIMMDAControls.Visible = true;
                    // These index names are checked straight after FillCurrencyComboBox, so the
                    // footnote panel is hidden only if the fill leaves one of these six indices
                    // selected. Otherwise the panel keeps its earlier visibility. This branch does
                    // not change the date boxes, the date-dealt panel or the period controls, and
                    // it sets no date flag.
                    if (m_ComboBoxCurrency.Text == "GOI CS-Daily" || m_ComboBoxCurrency.Text == "GOI CS-Monthly" || m_ComboBoxCurrency.Text == "GOI PS-Daily" || m_ComboBoxCurrency.Text == "GOI PS-Monthly" || m_ComboBoxCurrency.Text == "CD Dealt Level" || m_ComboBoxCurrency.Text == "CP Dealt Level")
                    {
                        m_PanelFootNotes.Visible = false;
                    }

                }

                else if (m_TPComboBoxExchange.SelectedItem.ToString() == "FBIL")
                {
                    m_SplitterFootNotes.Visible = true;
                    m_GroupBoxFIMMDAReport.Dock = DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_LabelCurrency.Visible = true;
                    m_LabelCurrency.Text = "Index Name";
                    m_ComboBoxCurrency.Visible = true;
                    FillCurrencyComboBox();
                    m_PanelFIMMDAControls.Visible = true;
                    FillCurrencyComboBox();
                    this.m_TPTextBoxFromDate.Visible = true;
                    this.m_TPTextBoxToDate.Visible = true;
                    m_LabelPeriod.Visible = false;
                    m_TPComboBoxPeriod.Visible = false;
                    // The FBIL source line is written into the footnotes on every FBIL selection.
                    m_RichTextBoxFootNotes.Text = "Source: Financial Benchmarks India Pvt. Ltd.(FBIL)";

                    // Both outcomes show the footnote panel. The listed indices also hide the
                    // monthly period label and combo; for any other FBIL index those controls are
                    // left as they were.
                    if (m_ComboBoxCurrency.Text == "Certificate Of Deposit" || m_ComboBoxCurrency.Text == "Forward Premia Curve"
                        || m_ComboBoxCurrency.Text == "MIBOR-OIS" || m_ComboBoxCurrency.Text == "MIFOR Curve" || m_ComboBoxCurrency.Text == "MROR" ||
                        m_ComboBoxCurrency.Text == "Overnight MIBOR" || m_ComboBoxCurrency.Text == "Term MIBOR" || m_ComboBoxCurrency.Text == "T-Bill Rate" || m_ComboBoxCurrency.Text == "FC-Rupee")
                    {
                        this.m_PanelFootNotes.Visible = true;
                        m_LabelMonthlyPeriod.Visible = false;
                        m_ComboMonthlyPeriod.Visible = false;
                    }
                    else
                        this.m_PanelFootNotes.Visible = true;
                    // The flag stays set until ValidateDate accepts a range.
                    m_bFBILDateFlag = true;
                }
                else if (m_TPComboBoxExchange.SelectedItem.ToString() == "CCIL")
                {
                    m_SplitterFootNotes.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_LabelCurrency.Visible = false;
                    m_ComboBoxCurrency.Visible = false;
                    // The flag is cleared before FormAndProcessRequest, and this ordering is
                    // repeated in every branch that requests data at once.
                    m_bIsReqByRefreshTimer = false;
                    m_PanelFIMMDAControls.Visible = false;
                    m_PanelFootNotes.Visible = false;
                    // CCIL and RBI hide the index combo, the footnotes and the FIMMDA controls
                    // before their rates are requested at once.
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxExchange.SelectedItem.ToString() == "RBI")
                {
                    m_SplitterFootNotes.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_LabelCurrency.Visible = false;
                    m_ComboBoxCurrency.Visible = false;
                    m_bIsReqByRefreshTimer = false;
                    m_PanelFIMMDAControls.Visible = false;
                    m_PanelFootNotes.Visible = false;
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxExchange.SelectedItem.ToString() == "SIBOR" ||
                       m_TPComboBoxExchange.SelectedItem.ToString() == "AUDIBOR" ||
                       m_TPComboBoxExchange.SelectedItem.ToString() == "SHIBOR" ||
                       m_TPComboBoxExchange.SelectedItem.ToString() == "EURIBOR" ||
                       m_TPComboBoxExchange.SelectedItem.ToString() == "TIBOR" ||
                       m_TPComboBoxExchange.SelectedItem.ToString() == "HIBOR")
                {
                    m_SplitterFootNotes.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_LabelCurrency.Visible = false;
                    m_ComboBoxCurrency.Visible = false;
                    m_bIsReqByRefreshTimer = false;
                    m_PanelFIMMDAControls.Visible = false;
                    m_PanelFootNotes.Visible = false;
                    // Only this group hides the View menu item. Nothing in this handler makes it
                    // visible again, so it stays hidden after switching to another source.
                    m_ToolStripMenuItemView.Visible = false;
                    FormAndProcessRequest();
                }
                else
                {
                    // BSE, NSE and NSE-CUR have no index to pick: their rates are asked for at once, and the date
                    // boxes (shown as for FBIL, without the FIMMDA date dealt over them or the period) take the last
                    // date of the reply, as after an index picked.
                    m_LabelCurrency.Visible = false;
                    m_ComboBoxCurrency.Visible = false;
                    // The FIMMDA control panel is shown here so its date boxes are available,
                    // while the date-dealt panel inside it stays hidden.
                    m_PanelFIMMDAControls.Visible = true;
                    m_PanelFIMMDADateDealt.Visible = false;
                    m_LabelPeriod.Visible = false;
                    m_TPComboBoxPeriod.Visible = false;
                    m_bIsTxtBoxUpdated = false;
                    m_bIsReqByRefreshTimer = false;
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown. A failure part-way through leaves whatever
                // controls were already switched in their new state, and no request is made.
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, (short)3);
            }
        }
        #endregion

    }
}
