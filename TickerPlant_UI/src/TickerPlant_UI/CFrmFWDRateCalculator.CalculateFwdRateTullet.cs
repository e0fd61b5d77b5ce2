/*
 * Computes forward rates for a chosen value date from the forward-points table in m_dgvGridView.
 * In that table, row 0 carries the spot rates and date, each later row is a tenor with a date, a
 * Days count and bid/ask points, and the last row sets the furthest date that can be priced. The
 * request type picks the target: 0 fills row m_nRowIndex of the broken-date grid
 * m_dgvGridViewCalculator, 1 fills the start leg and 2 the end leg of row m_nRowIndex in
 * m_dgvGridViewForwards. A date equal to the current date is priced from the TOD and TOM points,
 * the spot date gets zero points, and a later date is linearly interpolated between the nearest
 * quoted tenors on either side. Once both legs of a forwards row are priced, forward-forward
 * points and outrights are derived from them and the row's symbols and dates are stored in
 * m_objMonthWiseFwdDateDataTable; the caller must set m_nRowIndex, the current and spot dates, the
 * holiday list and the format combo first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Forex = TickerPlant_INTL_FOREX;
using MM = TickerPlant_MoneyMarket;
using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow // Class CFrmFWDRateCalculator
    {
        /// <summary>
        /// f_dtStartDate is the date to price and f_nRequestType selects the target grid (0, 1 or
        /// 2). Any other type still runs validation and shows messages but writes no grid cell. An
        /// exception anywhere is only logged, so cells written before it keep their new values.
        /// </summary>
        private void CalculateFwdRateTullet(DateTime f_dtStartDate, int f_nRequestType)
        {
            try
            {
                // For type 0 these stay new, unattached cells and are never read, because every
                // later use of them is guarded by type 1 or 2.
                DataGridViewComboBoxCell objBaseCombo = new DataGridViewComboBoxCell();
                DataGridViewComboBoxCell objForwardCombo = new DataGridViewComboBoxCell();

                if (f_nRequestType == 1 || f_nRequestType == 2)
                {
                    // Column 0 holds the base-currency combo and column 5 the forward-currency
                    // combo of the forwards row; their edited values go into the DataTable record
                    // near the end.
                    objBaseCombo = (DataGridViewComboBoxCell)m_dgvGridViewForwards[0, m_nRowIndex];
                    objForwardCombo = (DataGridViewComboBoxCell)m_dgvGridViewForwards[5, m_nRowIndex];
                }

                double dblForwardBidRate = 0;
                double dblForwardAskRate = 0;
                double dblSpotBidRate = 0;
                double dblSpotAskRate = 0;
                double dblFwdBidPoint1 = 0;
                double dblFwdAskPoint1 = 0;
                double dblFwdBidPoint2 = 0;
                double dblFwdAskPoint2 = 0;
                int nArrayIndex = 0;
                TimeSpan tsDate;
                tsDate = new TimeSpan();
                TimeSpan tsTOM;
                tsTOM = new TimeSpan();
                TimeSpan tsLastForwardDate;
                tsLastForwardDate = new TimeSpan();
                double dPrevBid = 0.00;
                double dPrevAsk = 0.00;
                double dForwardBid = 0.00;
                double dForwardAsk = 0.00;
                double X1 = 0.00;
                double X2 = 0.00;
                double d = 0.00;
                double d1 = 0.00;
                double d2 = 0.00;
                double d3 = 0.00;
                string strNextBidRate = "";
                string strNextAskRate = "";
                string strBidRate = "";
                string strAskRate = "";
                double dSpotBid1 = 0.00;
                double dSpotAsk1 = 0.00;
                double dSpotBid2 = 0.00;
                double dSpotAsk2 = 0.00;
                double dSpotBid3 = 0.00;
                double dSpotAsk3 = 0.00;
                double dSpotBid1d = 0.00;
                double dSpotAsk1d = 0.00;
                DateTime dateInputDate = f_dtStartDate;
                DateTime dateCalculatingDate;
                // A true result means the date is rejected; if the date is otherwise in range it
                // falls through to the holiday message at the end. The check runs against
                // m_strHolidayList.
                bool bIsHoliday = GetValidDateCalculate(dateInputDate, m_strHolidayList);
                // The date in the last row of the points table is the furthest date that can be
                // priced; an unparsable value throws and ends in the catch block.
                string strValueDate = m_dgvGridView.Rows[(m_dgvGridView.Rows.Count) - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                DateTime dtSLastForwardDate = Convert.ToDateTime(strValueDate);

                // Row 0's date is the origin of the day counts d and d1 used in the interpolation
                // branch.
                string strTODValueDate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                DateTime dtTODValueDate = Convert.ToDateTime(strTODValueDate);

                //if the input date is greater than or equal to the todday's date and
                //it is not a holiday and the selected date is lesser than or equal to  the last forward date
                if (DateTime.Compare(dateInputDate.Date, m_dtCalculateCurrentDate.Date) >= 0 && !bIsHoliday && DateTime.Compare(dateInputDate.Date, dtSLastForwardDate.Date) <= 0)
                {
                    // Upper-cased day-month-year text with an abbreviated month; this string is
                    // what is written to the grids and the dates list.
                    string strDate = dateInputDate.ToString("dd-MMM-yyyy").ToUpper();

                    if (f_nRequestType == 1)   //1 = for forward starting date only(during the date selection on the first time),2 = for forward ending date only
                    {
                        // Setting a new start date clears the start-leg outright cells 3 and 4 so
                        // a value from the previous date cannot remain if pricing fails.
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["BaseDate"].Value = strDate.ToString();
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = "";
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = "";
                        // An end date on or before the new start date cannot form a
                        // forward-forward pair. The end date, its outright cells 8 and 9 and the
                        // forward currency combo are therefore reset.
                        if (System.Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["ForwardDate"].Value) != "")
                        {
                            dateCalculatingDate = Convert.ToDateTime(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["ForwardDate"].Value);
                            if (DateTime.Compare(dateCalculatingDate.Date, dateInputDate.Date) <= 0)
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["ForwardDate"].Value = "";
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = "";
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = "";
                                objForwardCombo.Value = "Select";
                            }
                        }
                    }
                    if (f_nRequestType == 2)
                    {
                        // A new end date clears the end-leg outright cells 8 and 9 for the same
                        // reason the start leg clears 3 and 4.
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["ForwardDate"].Value = strDate.ToString();
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = "";
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = "";
                    }

                    if (f_nRequestType == 1 || f_nRequestType == 2)
                    {
                        // Cells 10 to 14 hold the forward-forward results. Clearing them here
                        // means they stay empty unless the recompute below finds both legs fully
                        // priced.
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[10].Value = "";
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[11].Value = "";
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[12].Value = "";
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[13].Value = "";
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[14].Value = "";
                    }

                    // Days from the spot date to the chosen date. It is negative when the current
                    // date lies before spot, zero on the spot date, and positive beyond it, where
                    // it is compared with each tenor's Days value.
                    tsDate = dateInputDate.Date - m_dtCalculateSpotdate.Date;
                    double diffDate = tsDate.TotalDays;


                    //To display the Spot Bid and Ask Rates in the Forward Rate Table
                    if (f_nRequestType == 1 || f_nRequestType == 2)
                    {
                        // Both forwards-grid request types show row 0's spot rates beside the leg
                        // being priced.
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["SpotBid"].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["SpotAsk"].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                    }
                    //If the input date is today's date
                    if (DateTime.Compare(dateInputDate.Date, m_dtCalculateCurrentDate.Date) == 0)
                    {
                        string strTODBidRate = "";
                        string strTODAskRate = "";
                        double TodBidRate = 0.00;
                        double TodAskRate = 0.00;
                        string strTOMBidRate = "";
                        string strTOMAskRate = "";
                        double TomBidRate = 0.00;
                        double TomAskRate = 0.00;
                        // Row 1 supplies the TOD points and row 2 the TOM points; an empty bid or
                        // ask leaves both values of that row at 0.
                        if (m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                        {
                            strTODBidRate = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            strTODAskRate = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                            TodBidRate = System.Convert.ToDouble(strTODBidRate);
                            TodAskRate = System.Convert.ToDouble(strTODAskRate);
                        }
                        if (m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                        {
                            strTOMBidRate = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            strTOMAskRate = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                            TomBidRate = System.Convert.ToDouble(strTOMBidRate);
                            TomAskRate = System.Convert.ToDouble(strTOMAskRate);
                        }

                        if (f_nRequestType == 0)
                        {
                            // A calculator row with no date yet is a blank row, so one row is
                            // inserted ahead of the grid's final row and the date is appended to
                            // m_objCalclatedDatesArrList. Otherwise the existing list entry at
                            // this index is replaced, but only if the list reaches that far.
                            if (m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value == null)
                            {
                                m_dgvGridViewCalculator.Rows.Insert(m_dgvGridViewCalculator.Rows.Count - 1,1);
                                m_objCalclatedDatesArrList.Add(strDate);
                            }
                            else
                            {
                                if(m_objCalclatedDatesArrList.Count > m_nRowIndex)
                                    m_objCalclatedDatesArrList[m_nRowIndex] = strDate;
                            }
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value = strDate.ToString();
                            // The day count in cell 2 is left empty on this path, and cells 3 and
                            // 4 copy the spot rates from row 0.
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[2].Value = "";
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                        }

                        // Under True Decimal the raw points are first multiplied by
                        // m_nDefaultFormatConverter, and then divided by m_nDefaultDivisionFactor
                        // below.
                        if (m_TPComboBoxFormat.Text == "True Decimal")
                        {
                            TodBidRate = TodBidRate * m_nDefaultFormatConverter;
                            TodAskRate = TodAskRate * m_nDefaultFormatConverter;
                            TomBidRate = TomBidRate * m_nDefaultFormatConverter;
                            TomAskRate = TomAskRate * m_nDefaultFormatConverter;
                        }
                        // Pricing back from spot to the current date swaps the sides and flips the
                        // sign: the ask comes from the TOD and TOM bid points, the bid from their
                        // ask points. With bid points 2 and 3, ask points 4 and 5 and a division
                        // factor of 100, the ask is -0.05 and the bid -0.09.
                        dForwardAsk = (0 - (TodBidRate + TomBidRate) / (m_nDefaultDivisionFactor));
                        dForwardBid = (0 - (TodAskRate + TomAskRate) / (m_nDefaultDivisionFactor));

                        if (f_nRequestType == 0)
                        {
                            // The calculator grid shows these sums unnegated and unswapped, bid
                            // sum in cell 5 and ask sum in cell 6, while its outrights in cells 7
                            // and 8 use the negated, swapped values.
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = Convert.ToDouble((TodBidRate + TomBidRate) / (m_nDefaultDivisionFactor)).ToString("0.0000");
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = Convert.ToDouble((TodAskRate + TomAskRate) / (m_nDefaultDivisionFactor)).ToString("0.0000");
                        }
                        if (f_nRequestType == 1)
                        {
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value = (Convert.ToDouble(dForwardBid).ToString("0.0000"));
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value = (Convert.ToDouble(dForwardAsk).ToString("0.0000"));
                        }
                        if (f_nRequestType == 2)
                        {
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value = (Convert.ToDouble(dForwardBid).ToString("0.0000"));
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value = (Convert.ToDouble(dForwardAsk).ToString("0.0000"));
                        }

                        // strValueDate is reused here for the spot bid text of row 0, not a date.
                        strValueDate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                        string strValueDate1 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                        double SpotBid = System.Convert.ToDouble(strValueDate);
                        double SpotAsk = System.Convert.ToDouble(strValueDate1);

                        // Outright equals spot plus points; a spot bid of 1.2000 with bid points
                        // of -0.09 gives 1.1100.
                        dblForwardBidRate = dForwardBid + SpotBid;
                        dblForwardAskRate = dForwardAsk + SpotAsk;

                        if (f_nRequestType == 0)
                        {
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[7].Value = Convert.ToDouble(dblForwardBidRate).ToString("0.0000");
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(dblForwardAskRate).ToString("0.0000");
                        }
                        if (f_nRequestType == 1)
                        {
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = Convert.ToDouble(dblForwardBidRate).ToString("0.0000");
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = Convert.ToDouble(dblForwardAskRate).ToString("0.0000");
                        }
                        if (f_nRequestType == 2)
                        {
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(dblForwardBidRate).ToString("0.0000");
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = Convert.ToDouble(dblForwardAskRate).ToString("0.0000");
                        }
                    }
                    else if (DateTime.Compare(dateInputDate.Date, m_dtCalculateSpotdate.Date) == 0)
                    {
                        // On the spot date the forward points are zero and the outright rates
                        // equal row 0's spot rates for every request type.
                        if (f_nRequestType == 0)
                        {
                            if (m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value == null)
                            {
                                m_dgvGridViewCalculator.Rows.Insert(m_dgvGridViewCalculator.Rows.Count - 1, 1);
                                m_objCalclatedDatesArrList.Add(strDate);
                            }
                            else
                            {
                                if (m_objCalclatedDatesArrList.Count > m_nRowIndex)
                                    m_objCalclatedDatesArrList[m_nRowIndex] = strDate;
                            }
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value = strDate.ToString();
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[2].Value = "";
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = "0.0000";
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = "0.0000";
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[7].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[8].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                        }
                        if (f_nRequestType == 1)
                        {
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value = "0.0000";
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value = "0.0000";
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                        }
                        if (f_nRequestType == 2)
                        {
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value = "0.0000";
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value = "0.0000";
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                        }
                    }
                    else if (DateTime.Compare(dateInputDate.Date, m_dtCalculateSpotdate.Date) > 0)
                    {
                        int lastindex = 0;
                        // Finds the first tenor row whose Days value reaches diffDate, taking row
                        // 0 as 0 days. Because diffDate is positive in this branch, row 0 never
                        // matches, so row i - 1 always exists.
                        for (int i = 0; i - 1 < m_dgvGridView.Rows.Count; i++)
                        {
                            double diffDays = 0.00;
                            if (i != 0)
                            {
                                diffDays = Convert.ToDouble(m_dgvGridView.Rows[i].Cells["Days"].Value);
                            }

                            if (diffDays >= diffDate)
                            {
                                nArrayIndex = i;
                                // Despite their names these two strings hold dates. They start as
                                // the dates of rows i and i - 1 and are replaced when the searches
                                // below find quoted rows.
                                strNextBidRate = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                strNextAskRate = m_dgvGridView.Rows[i - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                // Walks back from the row before the match to the nearest row with
                                // both bid and ask points. That row's date and points become the
                                // lower end of the interpolation.
                                for (int j = i - 1; j >= 0; j--)
                                {
                                    if (m_dgvGridView.Rows[j].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[j].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                    {
                                        strNextBidRate = m_dgvGridView.Rows[j].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                        strBidRate = m_dgvGridView.Rows[j].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        strAskRate = m_dgvGridView.Rows[j].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                        dPrevBid = System.Convert.ToDouble(strBidRate.ToString());
                                        dPrevAsk = System.Convert.ToDouble(strAskRate.ToString());
                                        lastindex = j;
                                        break;
                                    }
                                }
                                // When the backward walk found no quoted row, or stopped at row 0,
                                // the lower end's points are taken as zero.
                                if (lastindex == 0)
                                {
                                    strBidRate = "0";
                                    strAskRate = "0";
                                    dPrevBid = System.Convert.ToDouble(strBidRate.ToString());
                                    dPrevAsk = System.Convert.ToDouble(strAskRate.ToString());
                                    lastindex = 0; ;
                                }

                                // Walks forward from the matched row to the nearest row with both
                                // points, and that index becomes nArrayIndex. If none exists,
                                // nArrayIndex stays at i, a row without points, and the check
                                // below reports that data is not available.
                                for (int k = i; k < m_dgvGridView.Rows.Count; k++)
                                {
                                    if (m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                    {
                                        strNextAskRate = m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                        nArrayIndex = k;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        // d counts days from row 0's date to the upper tenor and d1 to the lower
                        // tenor; tenors 30 and 60 days after that date give d 60 and d1 30.
                        DateTime NBidDate = Convert.ToDateTime(strNextBidRate);
                        DateTime NAskDate = Convert.ToDateTime(strNextAskRate);
                        tsTOM = NAskDate.Date - dtTODValueDate.Date;
                        d = tsTOM.TotalDays;
                        tsLastForwardDate = NBidDate.Date - dtTODValueDate.Date;
                        d1 = tsLastForwardDate.TotalDays;

                        if (m_dgvGridView.Rows[nArrayIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nArrayIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                        {
                            if (f_nRequestType == 0)
                            {
                                // Same blank-row handling as in the branches above; on this path
                                // cell 2 gets the day count from spot.
                                if (m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value == null)
                                {
                                    m_dgvGridViewCalculator.Rows.Insert(m_dgvGridViewCalculator.Rows.Count - 1, 1);
                                    m_objCalclatedDatesArrList.Add(strDate);
                                }
                                else
                                {
                                    if (m_objCalclatedDatesArrList.Count > m_nRowIndex)
                                        m_objCalclatedDatesArrList[m_nRowIndex] = strDate;
                                }
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value = strDate.ToString();
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[2].Value = diffDate;
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                            }
                            strNextBidRate = m_dgvGridView.Rows[nArrayIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            strNextAskRate = m_dgvGridView.Rows[nArrayIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                            dSpotBid3 = System.Convert.ToDouble(strNextBidRate.ToString());
                            dSpotAsk3 = System.Convert.ToDouble(strNextAskRate.ToString());

                            // Outside True Decimal the points of both ends are divided by
                            // m_nDefaultDivisionFactor into rate units; under True Decimal they
                            // are used as quoted.
                            if (m_TPComboBoxFormat.Text != "True Decimal")
                            {
                                dPrevBid = dPrevBid / m_nDefaultDivisionFactor;
                                dSpotBid3 = dSpotBid3 / m_nDefaultDivisionFactor;
                                dPrevAsk = dPrevAsk / m_nDefaultDivisionFactor;
                                dSpotAsk3 = dSpotAsk3 / m_nDefaultDivisionFactor;
                            }

                            // A first interpolated point value. The cells it fills here are
                            // overwritten further down in this block by the values derived from X1
                            // and X2.
                            dForwardBid = dPrevBid + (dSpotBid3 - dPrevBid) / d * d1;
                            if (f_nRequestType == 0)
                            {
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = Convert.ToDouble(dForwardBid).ToString("0.0000");
                            }

                            dForwardAsk = dPrevAsk + (dSpotAsk3 - dPrevAsk) / d;
                            if (f_nRequestType == 0)
                            {
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = Convert.ToDouble(dForwardAsk).ToString("0.0000");
                            }
                            if (f_nRequestType == 1)
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value = Convert.ToDouble(dForwardBid).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value = Convert.ToDouble(dForwardAsk).ToString("0.0000");
                            }
                            if (f_nRequestType == 2)
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value = Convert.ToDouble(dForwardBid).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value = Convert.ToDouble(dForwardAsk).ToString("0.0000");
                            }


                            strValueDate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            string strValueDate1 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                            double SpotBid = System.Convert.ToDouble(strValueDate);
                            double SpotAsk = System.Convert.ToDouble(strValueDate1);

                            dblForwardBidRate = dForwardBid + SpotBid;
                            dblForwardAskRate = dForwardAsk + SpotAsk;

                            // d2 counts days from the spot date to the chosen date, d3 is the
                            // lower tenor's count from row 0's date, and d is the upper tenor's
                            // count.
                            d2 = diffDate;
                            d3 = d1;

                            // When both tenors fall on the same date, d - d3 would be zero. In
                            // that case the lower end takes the upper tenor's points and the
                            // result is that tenor's outright.
                            if (d3 == d)
                            {
                                dPrevBid = dSpotBid3;
                                dPrevAsk = dSpotAsk3;
                            }

                            // Both ends become outright rates by adding spot, so the interpolation
                            // below runs on outrights rather than points.
                            dSpotBid1 = dPrevBid + SpotBid;
                            dSpotAsk1 = dPrevAsk + SpotAsk;
                            dSpotBid2 = dSpotBid3 + SpotBid;
                            dSpotAsk2 = dSpotAsk3 + SpotAsk;

                            if (d3 == d)
                            {
                                X1 = dSpotBid1;
                                X2 = dSpotAsk1;
                            }
                            else
                            {
                                // A straight line through (d3, S1) and (d, S2) is evaluated at d2,
                                // with slope (S2 - S1) / (d - d3) and intercept S1 - slope * d3.
                                // S1 1.2000 at 30 days, S2 1.2060 at 60 and d2 45 give slope
                                // 0.0002, intercept 1.1940 and X1 1.2030.
                                dSpotBid1d = dSpotBid1 - ((dSpotBid2 - dSpotBid1) / (d - d3)) * d3;
                                dSpotAsk1d = dSpotAsk1 - ((dSpotAsk2 - dSpotAsk1) / (d - d3)) * d3;
                                X1 = ((dSpotBid2 - dSpotBid1) / (d - d3)) * d2 + dSpotBid1d;
                                X2 = ((dSpotAsk2 - dSpotAsk1) / (d - d3)) * d2 + dSpotAsk1d;
                            }
                            // Points are outright minus spot, scaled back by
                            // m_nDefaultDivisionFactor outside True Decimal. X1 1.2030, spot
                            // 1.2000 and a factor of 100 give bid points of 0.30.
                            if (m_TPComboBoxFormat.Text == "True Decimal")
                            {
                                dForwardBid = X1 - SpotBid;
                                dForwardAsk = X2 - SpotAsk;
                            }
                            else
                            {
                                dForwardBid = (X1 - SpotBid) * m_nDefaultDivisionFactor;
                                dForwardAsk = (X2 - SpotAsk) * m_nDefaultDivisionFactor;
                            }

                            if (f_nRequestType == 0)
                            {
                                // The calculator row ends with interpolated outrights in cells 7
                                // and 8 and points in cells 5 and 6, replacing the interim points
                                // written above.
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[7].Value = Convert.ToDouble(X1).ToString("0.0000");
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(X2).ToString("0.0000");
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = Convert.ToDouble(dForwardBid).ToString("0.0000");
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = Convert.ToDouble(dForwardAsk).ToString("0.0000");
                            }
                            if (f_nRequestType == 1)
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = Convert.ToDouble(X1).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = Convert.ToDouble(X2).ToString("0.0000");
                                // The FF cells take the unscaled difference from spot in either
                                // format. The forward-forward step below subtracts these values
                                // between the two legs.
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value = Convert.ToDouble(X1 - SpotBid).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value = Convert.ToDouble(X2 - SpotAsk).ToString("0.0000");
                            }
                            if (f_nRequestType == 2)
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(X1).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = Convert.ToDouble(X2).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value = Convert.ToDouble(X1 - SpotBid).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value = Convert.ToDouble(X2 - SpotAsk).ToString("0.0000");
                            }
                        }
                        else
                        {
                            // Reached when no quoted tenor exists at or after the chosen date.
                            CTopMostMessageBox.Show("Data Not Available", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else if (DateTime.Compare(dateInputDate.Date, m_dtCalculateSpotdate.Date) <= 0)
                    {
                        // Reached for a date after the current date but before the spot date,
                        // which has no pricing rule here.
                        CTopMostMessageBox.Show("Data Not Available", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    DisableSortingCalc();

                    DateTime dSTDate, dEDate;
                    double fwdPoint;
                    double spotRate;
                    double fwdRate;
                    double fwdpts1, fwdpts2;
                    if (f_nRequestType == 1 || f_nRequestType == 2)
                    {
                        // The start date (cell 2), the end date (cell 7) and both legs' outrights
                        // must all be present, so results appear only once the second leg is
                        // priced. Until then cells 10 to 14 stay cleared.
                        if ((Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[2].Value) != "") && (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[7].Value) != "") && (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value) != "") && (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value) != "") && (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value) != "") && (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value) != ""))
                        {
                            dSTDate = Convert.ToDateTime(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[2].Value);
                            dEDate = Convert.ToDateTime(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[7].Value);
                            tsDate = dEDate.Date - dSTDate.Date;
                            diffDate = tsDate.TotalDays;
                            // Cell 10 gets the day count between the two leg dates.
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[10].Value = diffDate;
                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value) != "")
                            {
                                dblSpotBidRate = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value);
                            }
                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value) != "")
                            {
                                dblSpotAskRate = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value);
                            }

                            // Each point cell is parsed only when non-empty, and an empty one
                            // counts as 0.
                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value) != "")
                            {
                                dblFwdBidPoint1 = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value);
                            }
                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value) != "")
                            {
                                dblFwdAskPoint1 = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value);
                            }
                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value) != "")
                            {
                                dblFwdBidPoint2 = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value);
                            }
                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value) != "")
                            {
                                dblFwdAskPoint2 = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value);
                            }

                            fwdPoint = 0.00;
                            fwdpts1 = 0.00;
                            fwdpts2 = 0.00;
                            fwdRate = 0.00;

                            // Forward-forward points take the wide side: end-leg bid minus
                            // start-leg ask, and end-leg ask minus start-leg bid. Start points
                            // 0.0010/0.0012 and end points 0.0030/0.0033 give 0.0018 and 0.0023.
                            fwdPoint = dblFwdBidPoint2 - dblFwdAskPoint1;
                            fwdpts1 = dblFwdAskPoint2 - dblFwdBidPoint1;

                            // The forward-forward outrights add those unscaled points to the start
                            // leg's outright bid (cell 3) and ask (cell 4).
                            fwdpts2 = dblSpotBidRate + fwdPoint;
                            fwdRate = dblSpotAskRate + fwdpts1;

                            // Only the displayed points are scaled, and only when the format text
                            // is Standard. The outrights above were already formed from unscaled
                            // points.
                            if (m_TPComboBoxFormat.Text == "Standard")
                            {
                                fwdPoint = fwdPoint * m_nDefaultDivisionFactor;
                                fwdpts1 = fwdpts1 * m_nDefaultDivisionFactor;
                            }
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[11].Value = fwdPoint.ToString("0.0000");
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[12].Value = fwdpts1.ToString("0.0000");
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[13].Value = fwdpts2.ToString("0.0000");
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[14].Value = fwdRate.ToString("0.0000");
                        }
                    }

                    string strBaseCurrency;
                    string strForwardCurrency;
                    string strBaseDate;
                    string strFwdDate;
                    if (f_nRequestType == 1 || f_nRequestType == 2)
                    {
                        strBaseCurrency = Convert.ToString(objBaseCombo.EditedFormattedValue);
                        strForwardCurrency = Convert.ToString(objForwardCombo.EditedFormattedValue);
                        strBaseDate = Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[2].Value);
                        strFwdDate = Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[7].Value);
                        // The record pairs the two currency combo values with the two leg dates of
                        // this forwards row.
                        DataRow objDataRow = m_objMonthWiseFwdDateDataTable.NewRow();
                        objDataRow["BaseSymbol"] = strBaseCurrency;
                        objDataRow["BaseDate"] = strBaseDate;
                        objDataRow["FwdSymbol"] = strForwardCurrency;
                        objDataRow["FwdDate"] = strFwdDate;

                        // An existing record at this index is removed and a new one inserted at
                        // the same position, matching the grid row. A missing record is appended
                        // only for type 2, so a start date alone never creates one.
                        if (m_objMonthWiseFwdDateDataTable.Rows.Count > m_nRowIndex)
                        {
                            m_objMonthWiseFwdDateDataTable.Rows.RemoveAt(m_nRowIndex);
                            m_objMonthWiseFwdDateDataTable.Rows.InsertAt(objDataRow, m_nRowIndex);
                        }
                        else if (f_nRequestType == 2)
                        {
                            m_objMonthWiseFwdDateDataTable.Rows.Add(objDataRow);
                        }
                    }

                    // Completing the end date on the last forwards row appends a fresh row while
                    // the grid has fewer than 12 rows. m_bIsForwardGridAddLastRow records whether
                    // a row was added.
                    if (f_nRequestType == 2 && m_nRowIndex == m_dgvGridViewForwards.Rows.Count - 1)
                    {
                        if (m_dgvGridViewForwards.Rows.Count < 12)
                        {
                            m_dgvGridViewForwards.Rows.Add();
                            AddRowsInForwardGrid(m_dgvGridViewForwards.Rows.Count - 1);
                            m_bIsForwardGridAddLastRow = true;
                        }
                        else
                        {
                            m_bIsForwardGridAddLastRow = false;
                        }
                    }

                    if (f_nRequestType == 0)
                    {
                        // The calculator grid is held to 12 rows: when an insert pushed it past
                        // that, the row at index 12 is removed. m_bIsBrokenDateGridAddLastRow
                        // records whether that happened.
                        if (m_dgvGridViewCalculator.Rows.Count > 12)
                        {
                            m_dgvGridViewCalculator.Rows.RemoveAt(12);
                            m_bIsBrokenDateGridAddLastRow = false;
                        }
                        else
                        {
                            m_bIsBrokenDateGridAddLastRow = true;
                        }
                    }
                }
                else if (DateTime.Compare(dateInputDate.Date, m_dtCalculateCurrentDate.Date) < 0 || DateTime.Compare(dateInputDate.Date, dtSLastForwardDate.Date) > 0)
                {
                    // Dates before the current date or after the last tenor date are rejected
                    // here.
                    CTopMostMessageBox.Show("Selected date is not a valid forward date", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Otherwise the date is in range but was flagged by the holiday check.
                    CTopMostMessageBox.Show("Selected date may be holiday in either or both the countries", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                // Logs the error
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "CalculateFwdRateInForex()", ex.Message, 3);
            }
        }
    }
}
