/*
 * Computes forward bid and ask rates for one requested date from the rate grid m_dgvGridView. In
 * that grid, row 0 supplies spot rates, rows 1 and 2 supply the points used for the current and T1
 * dates, and rows from 3 on carry tenor points with a Days column and a last forward date. The
 * date is checked against the current date, the holiday list and the last row's forward date, then
 * routed to a current-date, spot-date, T1-date or later-date case, and the later-date case
 * interpolates linearly between tenor rows. Request type 0 writes a row of
 * m_dgvGridViewCalculator, while types 1 and 2 fill the base or forward side of row m_nRowIndex in
 * m_dgvGridViewForwards. For those two types the swap between both sides is then derived, and the
 * row's symbols and dates are stored in m_objMonthWiseFwdDateDataTable. m_nRowIndex is not a
 * parameter, so the caller must set it to the row being edited before the call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Net.Sockets;
using System.Resources;
using TickerPlant_UI;
using ZedGraph;
using FennoRel;

namespace TickerPlant_UI
{
    partial class CFrmFWDRateCalculator 
    {
        /// <summary>
        /// Calculate forward rate
        /// </summary>
        /// <param name="f_dtStartDate">Requested date</param>
        /// <param name="f_nRequestType">0 for the broken date grid, 1 for the base date and 2 for the forward date of the forward grid</param>

        private void CalculateFwdRateInForex(DateTime f_dtStartDate, int f_nRequestType)
        {
            // Any exception in the whole calculation ends up in the catch at the bottom, which
            // logs it and does not rethrow. Cells that were already cleared or written by then
            // keep their new values.
            try
            {
                // These two new cells keep both variables assigned for request type 0, which has
                // no symbol combo cells. The symbol block near the end reads them only for types 1
                // and 2, after they have been replaced by real grid cells.
                DataGridViewComboBoxCell objBaseSymbol = new DataGridViewComboBoxCell();
                DataGridViewComboBoxCell objFwdSymbol = new DataGridViewComboBoxCell();

                // For the forward grid, column 0 holds the base symbol combo and column 5 the
                // forward symbol combo of the row being edited.
                if (f_nRequestType == 1 || f_nRequestType == 2)
                {
                    objBaseSymbol = (DataGridViewComboBoxCell)m_dgvGridViewForwards[0, m_nRowIndex];
                    objFwdSymbol = (DataGridViewComboBoxCell)m_dgvGridViewForwards[5, m_nRowIndex];
                }

                // The FF1 and FF2 point values are read back from the forward grid later, when the
                // swap between the base and forward sides is derived. Each stays 0 when its cell
                // is blank.
                double sFF1BidPoints = 0;
                double sFF1AskPoints = 0;
                double sFF2BidPoints = 0;
                double sFF2AskPoints = 0;

                // nIndex ends up as the tenor row whose points serve as the upper end of the
                // interpolation in the later-date case.
                int nIndex = 0;
                TimeSpan objSpotDate;
                TimeSpan objToDate;
                TimeSpan objFromDate;
                // nDaysFromSpotForCalculatedDate is the day span of the interpolation interval,
                // and nDaysFromSpotForBroken is how far the requested date lies into that
                // interval.
                double nDaysFromSpotForBroken = 0;
                double nDaysFromSpotForCalculatedDate = 0;

                // The Min values stay 0 unless a lower tenor row with rates is found. In that case
                // the interpolation effectively starts from zero points.
                double nMaxBidPrice = 0;
                double nMinBidPrice = 0;
                double nMaxAskPrice = 0;
                double nMinAskPrice = 0;

                // These strings hold the dates and rates exactly as read from the rate grid cells.
                // They are converted to DateTime or double only when they are used.
                string sFromDate = "";
                string sToDate = "";
                string sMinBidPrice = "";
                string sMinAskPrice = "";
                string sMaxBidPrice = "";
                string sMaxAskPrice = "";

          

                
                // nSpotBid and nSpotAsk are read back from the forward grid's base outright cells,
                // and they become the base of the final forward outright prices.
                double nSpotBid = 0;
                double nSpotAsk = 0;

                // dtSlastfwdDate is filled only when a base date is entered and the forward grid
                // row already has a forward date.
                DateTime dtRequestedDate = f_dtStartDate;
                DateTime dtSlastfwdDate;

                // A true result from GetValidDateCalculate for this date and m_strHolidayList
                // sends the request to the holiday warning at the bottom.
                bool bIsHoliday = GetValidDateCalculate(dtRequestedDate, m_strHolidayList);
                // The last row's forward date is the upper limit of a valid request. A row whose
                // cell is null makes ToString throw, and that exception is logged by the catch.
                string sSlastFowardDate = m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                DateTime dtSlastFowardDate = Convert.ToDateTime(sSlastFowardDate);


                // Computation goes ahead only when the date is on or after the current date, is
                // not a holiday and is on or before the last forward date. Only the date parts are
                // compared, so the time of day is ignored.
                if ((DateTime.Compare(dtRequestedDate.Date, m_dtCalculateCurrentDate.Date) >= 0) && (bIsHoliday == false) && (DateTime.Compare(dtRequestedDate.Date, dtSlastFowardDate.Date) <= 0))
                {
                    // The date is formatted as day, abbreviated month and four-digit year, then
                    // upper-cased, and this text is what gets written into the grids and the date
                    // lists.
                    string sdtRequestedDate = dtRequestedDate.ToString("dd-MMM-yyyy").ToUpper();
                    // A new base date clears the row's old base outright rates in cells 3 and 4
                    // before they are computed again.
                    if (f_nRequestType == 1)
                    {
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["BaseDate"].Value = sdtRequestedDate.ToString();
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = "";
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = "";

                        // If a forward date is already set and falls on or before the new base
                        // date, the forward side is wiped, because that forward date is no longer
                        // after the base date.
                        if(Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["ForwardDate"].Value) != "")
                        {
                            dtSlastfwdDate = Convert.ToDateTime(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["ForwardDate"].Value);
                            if(DateTime.Compare(dtSlastfwdDate.Date, dtRequestedDate.Date) <= 0)
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["ForwardDate"].Value = "";
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = "";
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = "";
                                // Resetting the forward symbol combo to "Select" goes together
                                // with clearing the forward date and its rate cells.
                                objFwdSymbol.Value = "Select";
                            }
                        }
                    }
                    // A new forward date clears the old forward outright rates in cells 8 and 9.
                    if (f_nRequestType == 2)
                    {
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["ForwardDate"].Value = sdtRequestedDate.ToString();
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = "";
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = "";
                    }

                    // Cells 10 to 14 hold the derived days, swap points and outright prices of the
                    // row. They are blanked here so a failed or partial calculation cannot leave
                    // results from the previous dates.
                    if (f_nRequestType == 1 || f_nRequestType == 2)
                    {
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[10].Value = "";
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[11].Value = "";
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[12].Value = "";
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[13].Value = "";
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[14].Value = "";
                    }

                    // nDays counts calendar days from the spot date to the requested date. It is
                    // negative for dates before spot, and it is only used in the later-date case
                    // and for the days cell of the calculator grid.
                    objSpotDate = dtRequestedDate.Date - m_dtCalculateSpotdate.Date;
                    double nDays = objSpotDate.TotalDays;
                    // The forward grid row always shows the current spot rates from row 0 of the
                    // rate grid, whichever side is being edited.
                    if (f_nRequestType == 1 || f_nRequestType == 2)
                    {
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["SpotBid"].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["SpotAsk"].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                    }

                    string sSpotBidPoints;
                    string sSpotAskPoints;
                    double nSpotBidPoints;
                    double nSpotAskPoints;

                    string sFirstForwardBidPoints;
                    string sFirstForwardAskPoints;
                    double nFirstForwardBidPoints;
                    double nFirstForwardAskPoints;

                    double nTotalForwardBidPoints;
                    double nTotalForwardAskPoints;

                    double nForwardBidPrice;
                    double nForwardAskPrice;

                    double nForwardBidValues;
                    double nForwardAskValues;

                    string sSpotBidPrice;
                    string sSpotAskPrice;
                    double nSpotBidPrice;
                    double nSpotAskPrice;

                    double nCalculatedSpotBid;
                    double nCalculatedSpotAsk;

                    int nCalculationLoop;
                    DateTime dtIndexDate;
                    int nLoopI;
                    bool bIsValueFetched;
                    int nLoopJ;
                    DateTime dtMinDate;
                    DateTime dtMaxDate;



                    // The cases below are tested in order: current date, spot date, T1 date, then
                    // any date after spot. A valid date that matches none of them and is not after
                    // the spot date falls through every branch, so no rate is written for it.
                    if (DateTime.Compare(dtRequestedDate.Date, m_dtCalculateCurrentDate.Date) == 0)
                    {
                        sSpotBidPoints = "";
                        sSpotAskPoints = "";
                        nSpotBidPoints = 0;
                        nSpotAskPoints = 0;

                        sFirstForwardBidPoints = "";
                        sFirstForwardAskPoints = "";
                        nFirstForwardBidPoints = 0;
                        nFirstForwardAskPoints = 0;


                        // Row 1 points are used only when both the bid and the ask cells are
                        // filled; otherwise both stay 0. Row 2 below is handled the same way.
                        if (m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                        {
                            sSpotBidPoints = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            sSpotAskPoints = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                            nSpotBidPoints = Convert.ToDouble(sSpotBidPoints);
                            nSpotAskPoints = Convert.ToDouble(sSpotAskPoints);
                        }
                        if (m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                        {
                            sFirstForwardBidPoints = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            sFirstForwardAskPoints = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                            nFirstForwardBidPoints = Convert.ToDouble(sFirstForwardBidPoints);
                            nFirstForwardAskPoints = Convert.ToDouble(sFirstForwardAskPoints);
                        }
                        // For the broken-date grid, m_nRowIndex names the calculator row to fill.
                        if (f_nRequestType == 0)
                        {
                            // A null date cell marks a row that is not yet in use. In that case a
                            // blank row is inserted just above the grid's last row, and the date
                            // is appended to m_objCalclatedDatesArrList.
                            if (m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value == null)
                            {
                                m_dgvGridViewCalculator.Rows.Insert(m_dgvGridViewCalculator.Rows.Count - 1, 1);
                                m_objCalclatedDatesArrList.Add(sdtRequestedDate);
                            }
                            else
                            {
                                // For an existing row, the list entry is overwritten only when the
                                // list is long enough, so a short list is left unchanged instead
                                // of throwing.
                                if (m_objCalclatedDatesArrList.Count > m_nRowIndex)
                                    m_objCalclatedDatesArrList[m_nRowIndex] = sdtRequestedDate;
                            }

                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value = sdtRequestedDate.ToString();
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[2].Value = "";
                            // Cells 3 and 4 take the row 0 spot values as they are, without
                            // formatting, while later cells hold text rounded to four or five
                            // decimals.
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                        }

                        // In "True Decimal" format the raw points are scaled by
                        // m_nDefaultFormatConverter before they are divided by
                        // m_nDefaultDivisionFactor. In other formats they are divided as read.
                        if (m_TPComboBoxFormat.Text == "True Decimal")
                        {
                            nSpotBidPoints *= m_nDefaultFormatConverter;
                            nSpotAskPoints *= m_nDefaultFormatConverter;

                            nFirstForwardBidPoints *= m_nDefaultFormatConverter;
                            nFirstForwardAskPoints *= m_nDefaultFormatConverter;
                        }

                        // The sum of row 1 and row 2 points is negated and converted to price
                        // units. The bid and ask sides are then crossed: the negated ask total is
                        // paired with the spot bid, and the negated bid total with the spot ask.
                        nTotalForwardBidPoints = -(nSpotBidPoints + nFirstForwardBidPoints) / m_nDefaultDivisionFactor;
                        nTotalForwardAskPoints = -(nSpotAskPoints + nFirstForwardAskPoints) / m_nDefaultDivisionFactor;
                        if (f_nRequestType == 0)
                        {
                            // The calculator grid shows the summed points with their sign as read,
                            // rounded to four decimals. The forward grid below gets the negated
                            // and crossed values.
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = Convert.ToDouble((nSpotBidPoints + nFirstForwardBidPoints) / m_nDefaultDivisionFactor).ToString("0.0000");
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = Convert.ToDouble((nSpotAskPoints + nFirstForwardAskPoints) / m_nDefaultDivisionFactor).ToString("0.0000");
                        }

                        if (f_nRequestType == 1)
                        {
                            // FF1Bid receives the negated ask total and FF1Ask the negated bid
                            // total, in line with the crossing used for the outright prices.
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value = Convert.ToDouble(nTotalForwardAskPoints).ToString("0.0000");
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value = Convert.ToDouble(nTotalForwardBidPoints).ToString("0.0000");
                        }

                        if (f_nRequestType == 2)
                        {
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value = Convert.ToDouble(nTotalForwardAskPoints).ToString("0.0000");
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value = Convert.ToDouble(nTotalForwardBidPoints).ToString("0.0000");
                        }
                        // Row 0 holds the spot outright rates, and the forward outrights add the
                        // converted points to them.
                        sSpotBidPrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                        sSpotAskPrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                        nSpotBidPrice = Convert.ToDouble(sSpotBidPrice);
                        nSpotAskPrice = Convert.ToDouble(sSpotAskPrice);

                        // Worked example with spot 1.2000/1.2002, row 1 points 2/3, row 2 points
                        // 5/6 and a division factor of 10000: the bid becomes 1.2000 - 0.0009 =
                        // 1.1991 and the ask becomes 1.2002 - 0.0007 = 1.1995.
                        nForwardBidValues = nTotalForwardAskPoints + nSpotBidPrice;
                        nForwardAskValues = nTotalForwardBidPoints + nSpotAskPrice;

                        // On the broken-date grid the outright rates go to cells 7 and 8. On the
                        // forward grid they go to cells 3 and 4 for the base side and to cells 8
                        // and 9 for the forward side.
                        if (f_nRequestType == 0)
                        {
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[7].Value = Convert.ToDouble(nForwardBidValues).ToString("0.0000");
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(nForwardAskValues).ToString("0.0000");
                        }

                        if (f_nRequestType == 1)
                        {
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = Convert.ToDouble(nForwardBidValues).ToString("0.0000");
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = Convert.ToDouble(nForwardAskValues).ToString("0.0000");
                        }
                        if (f_nRequestType == 2)
                        {
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(nForwardBidValues).ToString("0.0000");
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = Convert.ToDouble(nForwardAskValues).ToString("0.0000");
                        }
                    }
                    else if (DateTime.Compare(dtRequestedDate.Date, m_dtCalculateSpotdate.Date) == 0)
                    {
                        // On the spot date the forward points are zero, so the calculator row
                        // shows 0.0000 points and the spot rates of row 0 as the outright rates.
                        if (f_nRequestType == 0)
                        {
                            if (m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value == null)
                            {
                                m_dgvGridViewCalculator.Rows.Insert(m_dgvGridViewCalculator.Rows.Count - 1, 1);
                                m_objCalclatedDatesArrList.Add(sdtRequestedDate);
                            }
                            else
                            {
                                if (m_objCalclatedDatesArrList.Count > m_nRowIndex)
                                    m_objCalclatedDatesArrList[m_nRowIndex] = sdtRequestedDate;
                            }

                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value = sdtRequestedDate.ToString();
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[2].Value = "";
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                            // The points are written as fixed text instead of being computed, so
                            // this case never reads rows 1 to 3.
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = "0.0000";
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = "0.0000";
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[7].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[8].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                        }
                        if (f_nRequestType == 1)
                        {
                            // The base side gets zero FF1 points and the spot rates as its
                            // outright, and type 2 below does the same for the forward side.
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
                    else if (DateTime.Compare(dtRequestedDate.Date, m_dtCalculateT1date.Date) == 0)
                    {
                        // The T1 date needs both row 2 rates. If either is blank, nothing is
                        // written and a "Data Not Available" warning is shown.
                        if (m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                        {

                            if (f_nRequestType == 0)
                            {
                                if (m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value == null)
                                {
                                    m_dgvGridViewCalculator.Rows.Insert(m_dgvGridViewCalculator.Rows.Count - 1, 1);
                                    m_objCalclatedDatesArrList.Add(sdtRequestedDate);
                                }
                                else
                                {
                                    if (m_objCalclatedDatesArrList.Count > m_nRowIndex)
                                        m_objCalclatedDatesArrList[m_nRowIndex] = sdtRequestedDate;
                                }
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value = sdtRequestedDate.ToString();
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[2].Value = "";
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                            }

                            // Only row 2 points are used here; row 1 does not take part in the T1
                            // date.
                            sFirstForwardBidPoints = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            sFirstForwardAskPoints = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                            nFirstForwardBidPoints = Convert.ToDouble(sFirstForwardBidPoints);
                            nFirstForwardAskPoints = Convert.ToDouble(sFirstForwardAskPoints);

                            // The "True Decimal" scaling is applied before the division, as in the
                            // current-date case.
                            if (m_TPComboBoxFormat.Text == "True Decimal")
                            {
                                nFirstForwardBidPoints *= m_nDefaultFormatConverter;
                                nFirstForwardAskPoints *= m_nDefaultFormatConverter;
                            }

                            // The points are negated and crossed: the bid price comes from the ask
                            // points and the ask price from the bid points. For example, row 2
                            // points 5/6 with a factor of 10000 give -0.0006 for the bid and
                            // -0.0005 for the ask.
                            nForwardBidPrice = -nFirstForwardAskPoints / m_nDefaultDivisionFactor;
                            nForwardAskPrice = -nFirstForwardBidPoints / m_nDefaultDivisionFactor;

                            if (f_nRequestType == 0)
                            {
                                // The calculator grid again shows the uncrossed points with their
                                // sign as read, while the forward grid gets the negated values.
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = Convert.ToDouble(nFirstForwardBidPoints / m_nDefaultDivisionFactor).ToString("0.0000");
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = Convert.ToDouble(nFirstForwardAskPoints / m_nDefaultDivisionFactor).ToString("0.0000");
                            }

                            if (f_nRequestType == 1)
                            {
                                // FF1 or FF2 gets the converted, negated points, depending on
                                // which side of the forward grid row is being edited.
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value = Convert.ToDouble(nForwardBidPrice).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value = Convert.ToDouble(nForwardAskPrice).ToString("0.0000");
                            }
                            if (f_nRequestType == 2)
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value = Convert.ToDouble(nForwardBidPrice).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value = Convert.ToDouble(nForwardAskPrice).ToString("0.0000");
                            }


                            sSpotBidPrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            sSpotAskPrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                            nSpotBidPrice = Convert.ToDouble(sSpotBidPrice);
                            nSpotAskPrice = Convert.ToDouble(sSpotAskPrice);

                            // The outright rates are spot plus the negated points. With spot
                            // 1.2000/1.2002 and the example above they come to 1.1994 and 1.1997.
                            nCalculatedSpotBid = nForwardBidPrice + nSpotBidPrice;
                            nCalculatedSpotAsk = nForwardAskPrice + nSpotAskPrice;

                            if (f_nRequestType == 0)
                            {
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[7].Value = Convert.ToDouble(nCalculatedSpotBid).ToString("0.0000");
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(nCalculatedSpotAsk).ToString("0.0000");
                            }

                            if (f_nRequestType == 1)
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = Convert.ToDouble(nCalculatedSpotBid).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = Convert.ToDouble(nCalculatedSpotAsk).ToString("0.0000");
                            }
                            if (f_nRequestType == 2)
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(nCalculatedSpotBid).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = Convert.ToDouble(nCalculatedSpotAsk).ToString("0.0000");
                            }
                        }
                        else
                        {
                            // The warning appears when row 2 is missing either rate. Cells cleared
                            // earlier stay blank.
                            CTopMostMessageBox.Show("Data Not Available", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    else if (DateTime.Compare(dtRequestedDate.Date, m_dtCalculateSpotdate.Date) > 0)
                    {
                        // When nDays equals m_dbDaysDifferenceForSN, the first tenor row from row
                        // 3 on whose Days value reaches nDays becomes the only anchor. The lower
                        // end of the interpolation stays at zero points and at the spot date.
                        if (m_dbDaysDifferenceForSN == nDays)
                        {
                            // Rows are scanned from 3 upward, and the scan stops at the first one
                            // whose Days value is at least nDays. This finds the correct tenor
                            // only if the Days values rise with the row index.
                            for (nCalculationLoop = 3; nCalculationLoop < m_dgvGridView.Rows.Count; ++nCalculationLoop)
                            {
                                if (Convert.ToDouble(m_dgvGridView.Rows[nCalculationLoop].Cells["Days"].Value) >= nDays)
                                {
                                    nIndex = nCalculationLoop;
                                    sFromDate = m_dgvGridView.Rows[nCalculationLoop].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                    break;
                                }
                            }

                            // If no row qualified, sFromDate is still empty, the date conversion
                            // throws, and the catch logs the exception.
                            dtIndexDate = Convert.ToDateTime(sFromDate);
                            objToDate = dtIndexDate.Date - m_dtCalculateSpotdate.Date;
                            nDaysFromSpotForCalculatedDate = objToDate.TotalDays;
                            // Both day counts are measured from the spot date here: the span runs
                            // to the anchor row's date, and the offset to the requested date.
                            objFromDate = dtRequestedDate.Date - m_dtCalculateSpotdate.Date;
                            nDaysFromSpotForBroken = objFromDate.TotalDays;
                        }
                        else
                        {
                            // Otherwise the same upward scan finds the first tenor row whose Days
                            // value reaches nDays. Its date is the first choice for the upper end,
                            // and row 0's date is the default lower end.
                            for (nLoopI = 3; nLoopI < m_dgvGridView.Rows.Count; ++nLoopI)
                            {
                                if (Convert.ToDouble(m_dgvGridView.Rows[nLoopI].Cells["Days"].Value) >= nDays)
                                {
                                    nIndex = nLoopI;
                                    // Row 0's forward date stays the lower end only when no
                                    // earlier tenor row has both rates. In that case the lower-end
                                    // points stay 0.
                                    sFromDate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                    sToDate = m_dgvGridView.Rows[nLoopI].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();

                                    // bIsValueFetched records whether an upper row with both rates
                                    // was found. Without one the calculation stops with a warning.
                                    bIsValueFetched = false;

                                    // The scan walks back from the row just below the match toward
                                    // row 3 and takes the nearest row that has both rates as the
                                    // lower end, along with its date and its points.
                                    for (nLoopJ = nLoopI - 1; nLoopJ >= 3; --nLoopJ)
                                    {
                                        if (m_dgvGridView.Rows[nLoopJ].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nLoopJ].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                        {
                                            sFromDate = m_dgvGridView.Rows[nLoopJ].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                            sMinBidPrice = m_dgvGridView.Rows[nLoopJ].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            sMinAskPrice = m_dgvGridView.Rows[nLoopJ].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            nMinBidPrice = Convert.ToDouble(sMinBidPrice.ToString());
                                            nMinAskPrice = Convert.ToDouble(sMinAskPrice.ToString());
                                            break;
                                        }
                                    }

                                    // This scan reuses nLoopI. It moves forward from the matched
                                    // row to the first row with both rates, which becomes the
                                    // upper end and replaces nIndex and the upper date.
                                    for (nLoopI = nIndex; nLoopI < m_dgvGridView.Rows.Count; ++nLoopI)
                                    {
                                        if (m_dgvGridView.Rows[nLoopI].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nLoopI].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                        {
                                            bIsValueFetched = true;
                                            sToDate = m_dgvGridView.Rows[nLoopI].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                            nIndex = nLoopI;
                                            break;
                                        }

                                    }
                                    // The outer loop is left as soon as an upper end is found. If
                                    // no row has both rates, the method shows a warning and
                                    // returns before anything else is written.
                                    if (bIsValueFetched)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // This return also skips the sorting call, the swap
                                        // derivation and the row-count handling at the end of the
                                        // method.
                                        CTopMostMessageBox.Show("Data Not Available", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }

                                }
                            }
                            // If no tenor row reached nDays, sToDate is still empty, the
                            // conversion throws, and the catch logs the exception.
                            dtMinDate = Convert.ToDateTime(sFromDate);
                            dtMaxDate = Convert.ToDateTime(sToDate);

                            // In this case the span and the offset are measured from the lower
                            // end's date, not from the spot date.
                            objSpotDate = dtMaxDate.Date - dtMinDate.Date;
                            nDaysFromSpotForCalculatedDate = objSpotDate.TotalDays;

                            // For example, if the lower end is dated 1 March, the upper end 31
                            // March and the requested date 11 March, the span is 30 days and the
                            // offset 10 days.
                            objFromDate = dtRequestedDate.Date - dtMinDate.Date;
                            nDaysFromSpotForBroken = objFromDate.TotalDays;
                        }

                        // In the first anchor case the anchor row may lack rates, and this test
                        // then leads to the "Data Not Available" warning. In the second case the
                        // forward scan has already made sure both rates exist.
                        if (m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                        {
                            if (f_nRequestType == 0)
                            {
                                if (m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value == null)
                                {
                                    m_dgvGridViewCalculator.Rows.Insert(m_dgvGridViewCalculator.Rows.Count - 1, 1);
                                    m_objCalclatedDatesArrList.Add(sdtRequestedDate);
                                }
                                else
                                {
                                    if (m_objCalclatedDatesArrList.Count > m_nRowIndex)
                                        m_objCalclatedDatesArrList[m_nRowIndex] = sdtRequestedDate;
                                }
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value = sdtRequestedDate.ToString();
                                // Only the later-date case fills the days cell, using nDays, the
                                // number of days from the spot date.
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[2].Value = nDays;
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                            }

                            // The upper end's points are always read from row nIndex, as chosen by
                            // either anchor search above.
                            sMaxBidPrice = m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            sMaxAskPrice = m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                            nMaxBidPrice = Convert.ToDouble(sMaxBidPrice.ToString());
                            nMaxAskPrice = Convert.ToDouble(sMaxAskPrice.ToString());

                            // In "True Decimal" format both ends are scaled before the
                            // interpolation, so the interpolated value is scaled too.
                            if (m_TPComboBoxFormat.Text == "True Decimal")
                            {
                                nMinBidPrice *= m_nDefaultFormatConverter;
                                nMaxBidPrice *= m_nDefaultFormatConverter;
                                nMinAskPrice *= m_nDefaultFormatConverter;
                                nMaxAskPrice *= m_nDefaultFormatConverter;
                            }

                            // The points are interpolated linearly and then divided into price
                            // units. For example, a lower end of 20, an upper end of 50, a 30-day
                            // span and a 10-day offset give 20 + (30 / 30) * 10 = 30 points before
                            // the division.
                            nForwardBidValues = (nMinBidPrice + (((nMaxBidPrice - nMinBidPrice) / nDaysFromSpotForCalculatedDate) * nDaysFromSpotForBroken));
                            nForwardBidValues /= m_nDefaultDivisionFactor;

                            if (f_nRequestType == 0)
                            {
                                // Names containing "INR" are shown with four decimals, and all
                                // other currency names with five. The same rule applies to every
                                // output of this case.
                                if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                {
                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = Convert.ToDouble(nForwardBidValues).ToString("0.00000");
                                }
                                else
                                {
                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = Convert.ToDouble(nForwardBidValues).ToString("0.0000");
                                }
                            }
                                
                            // The ask side uses the same interpolation on the ask points. Unlike
                            // the current-date and T1 cases, bid and ask are not crossed or
                            // negated here.
                            nForwardAskValues = nMinAskPrice + (((nMaxAskPrice - nMinAskPrice) / nDaysFromSpotForCalculatedDate) * nDaysFromSpotForBroken);
                            nForwardAskValues /= m_nDefaultDivisionFactor;

                            if (f_nRequestType == 0)
                            {
                                if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                {
                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = Convert.ToDouble(nForwardAskValues).ToString("0.00000");
                                }
                                else
                                {
                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = Convert.ToDouble(nForwardAskValues).ToString("0.0000");
                                }
                            }

                            // The forward grid gets the interpolated points in FF1 for the base
                            // side or in FF2 for the forward side.
                            if (f_nRequestType == 1)
                            {
                                if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                {
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value = Convert.ToDouble(nForwardBidValues).ToString("0.00000");
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value = Convert.ToDouble(nForwardAskValues).ToString("0.00000");
                                }
                                else
                                {
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value = Convert.ToDouble(nForwardBidValues).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value = Convert.ToDouble(nForwardAskValues).ToString("0.0000");
                                }
                            }

                            if (f_nRequestType == 2)
                            {
                                if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                {
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value = Convert.ToDouble(nForwardBidValues).ToString("0.00000");
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value = Convert.ToDouble(nForwardAskValues).ToString("0.00000");
                                }
                                else
                                {
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value = Convert.ToDouble(nForwardBidValues).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value = Convert.ToDouble(nForwardAskValues).ToString("0.0000");
                                }
                            }
                            

                            // The outright rates are spot from row 0 plus the interpolated points
                            // in price units, bid with bid and ask with ask.
                            sSpotBidPrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            sSpotAskPrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                            nSpotBidPrice = Convert.ToDouble(sSpotBidPrice);
                            nSpotAskPrice = Convert.ToDouble(sSpotAskPrice);

                            // For example, a spot bid of 1.2000 and 30 interpolated points with a
                            // factor of 10000 give a bid outright of 1.2030.
                            nCalculatedSpotBid = nForwardBidValues + nSpotBidPrice;
                            nCalculatedSpotAsk = nForwardAskValues + nSpotAskPrice;

                            if (f_nRequestType == 0)
                            {
                                if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                {
                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[7].Value = Convert.ToDouble(nCalculatedSpotBid).ToString("0.00000");
                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(nCalculatedSpotAsk).ToString("0.00000");
                                }
                                else
                                {
                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[7].Value = Convert.ToDouble(nCalculatedSpotBid).ToString("0.0000");
                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(nCalculatedSpotAsk).ToString("0.0000");
                                }
                            }
                            if (f_nRequestType == 1)
                            {
                                if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                {
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = Convert.ToDouble(nCalculatedSpotBid).ToString("0.00000");
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = Convert.ToDouble(nCalculatedSpotAsk).ToString("0.00000");
                                }
                                else
                                {
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = Convert.ToDouble(nCalculatedSpotBid).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = Convert.ToDouble(nCalculatedSpotAsk).ToString("0.0000");
                                }
                            }
                            if (f_nRequestType == 2)
                            {
                                if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                {
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(nCalculatedSpotBid).ToString("0.00000");
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = Convert.ToDouble(nCalculatedSpotAsk).ToString("0.00000");
                                }
                                else
                                {
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(nCalculatedSpotBid).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = Convert.ToDouble(nCalculatedSpotAsk).ToString("0.0000");
                                }
                            }
                            
                        }
                        else
                        {
                            // This warning means the upper row chosen by the first anchor search
                            // has no rates, so nothing is written for the request.
                            CTopMostMessageBox.Show("Data Not Available", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    // DisableSortingCalc runs after every valid date, including one that matched
                    // no case. It does not run after the early return above.
                    DisableSortingCalc();

                    // Once a forward grid row has a base date, a forward date and the outright
                    // rates of both sides, the swap between the two sides is derived from them.
                    if ((f_nRequestType == 1 || f_nRequestType == 2))
                    {
                        // The swap is derived only when all six cells are filled. Blank outright
                        // cells, for example after a "Data Not Available" warning, leave cells 10
                        // to 14 empty.
                        if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[2].Value) != "" &&
                            Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[7].Value) != "" &&
                            Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value) != "" &&
                            Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value) != "" &&
                            Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value) != "" &&
                            Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value) != "")
                        {

                            // Cells 2 and 7 are read as the start and end dates. Their day
                            // difference goes to cell 10 and may be negative if the dates are out
                            // of order.
                            DateTime objStartDate = Convert.ToDateTime(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[2].Value);

                            DateTime objEndDate = Convert.ToDateTime(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[7].Value);
                            objSpotDate = objEndDate.Date - objStartDate.Date;
                            nDays = objSpotDate.TotalDays;
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[10].Value = nDays;

                            //Getting Spot Bid & Ask
                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value) != "")
                            {
                                // The base outright bid and ask from cells 3 and 4 are the base of
                                // the final forward prices.
                                nSpotBid = Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value);
                            }

                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value) != "")
                            {
                                nSpotAsk = Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value);
                            }

                            // Any FF cell left blank counts as 0 points.
                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value) != "")
                            {
                                sFF1BidPoints = Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value);
                            }

                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value) != "")
                            {
                                sFF1AskPoints = Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value);
                            }

                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value) != "")
                            {
                                sFF2BidPoints = Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value);
                            }

                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value) != "")
                            {
                                sFF2AskPoints = Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value);
                            }

                            // These totals hold the swap points between the two sides, and the
                            // prices are the base outright plus those points.
                            double nTotalFwdBidPoints = 0;
                            double nTotalFwdAskPoints = 0;
                            double nFwdBidPrice = 0;
                            double nFwdAskPrice = 0;

                            // The swap is crossed: bid swap points are FF2 bid minus FF1 ask, and
                            // ask swap points are FF2 ask minus FF1 bid. For example, FF1
                            // 0.0010/0.0012 and FF2 0.0030/0.0033 give 0.0018 and 0.0023.
                            nTotalFwdBidPoints = sFF2BidPoints - sFF1AskPoints;
                            nTotalFwdAskPoints = sFF2AskPoints - sFF1BidPoints;
                            // The prices are computed before the "Standard" scaling below, so they
                            // always use price-unit points.
                            nFwdBidPrice = nSpotBid + nTotalFwdBidPoints;
                            nFwdAskPrice = nSpotAsk + nTotalFwdAskPoints;
                            // In "Standard" format only the swap points shown in cells 11 and 12
                            // are scaled by m_nDefaultFormatConverter. The outright prices in
                            // cells 13 and 14 are not.
                            if (m_TPComboBoxFormat.Text == "Standard")
                            {
                                nTotalFwdBidPoints *= m_nDefaultFormatConverter;
                                nTotalFwdAskPoints *= m_nDefaultFormatConverter;
                            }

                            // The swap results follow the same INR rule: four decimals for names
                            // containing "INR", five for any other name.
                            if (!m_strFWDCalcCurrencyName.Contains("INR"))
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[11].Value = nTotalFwdBidPoints.ToString("0.00000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[12].Value = nTotalFwdAskPoints.ToString("0.00000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[13].Value = nFwdBidPrice.ToString("0.00000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[14].Value = nFwdAskPrice.ToString("0.00000");
                            }
                            else
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[11].Value = nTotalFwdBidPoints.ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[12].Value = nTotalFwdAskPoints.ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[13].Value = nFwdBidPrice.ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[14].Value = nFwdAskPrice.ToString("0.0000");
                            }
                        }
                    }

                    string sBaseSymbol;
                    string sFwdSymbol;
                    string sBaseDate;
                    string sFwdDate;

                    DataRow objFwdSwapRow;
                    // Each forward grid row is mirrored in m_objMonthWiseFwdDateDataTable at the
                    // same index, with the displayed symbol texts and the date cell contents.
                    if ((f_nRequestType == 1 || f_nRequestType == 2))
                    {
                        // EditedFormattedValue gives the text the combo cell currently shows,
                        // including any edit not yet committed.
                        sBaseSymbol = Convert.ToString(objBaseSymbol.EditedFormattedValue);
                        sFwdSymbol = Convert.ToString(objFwdSymbol.EditedFormattedValue);
                        sBaseDate = Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[2].Value);
                        sFwdDate = Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[7].Value);

                        // NewRow only creates a row matching the table's columns. The row is not
                        // part of the table until it is inserted or added below.
                        objFwdSwapRow = m_objMonthWiseFwdDateDataTable.NewRow();

                        objFwdSwapRow["BaseSymbol"] = sBaseSymbol;
                        objFwdSwapRow["BaseDate"] = sBaseDate;
                        objFwdSwapRow["FwdSymbol"] = sFwdSymbol;
                        objFwdSwapRow["FwdDate"] = sFwdDate;



                        // When the table already has a row at m_nRowIndex, that row is removed and
                        // the new one inserted at the same index, so grid rows and table rows stay
                        // aligned.
                        if (m_objMonthWiseFwdDateDataTable.Rows.Count > m_nRowIndex)
                        {
                            // The removal must come before the insertion. Inserting first would
                            // shift the old row down one place, and RemoveAt would then delete the
                            // new one.
                            m_objMonthWiseFwdDateDataTable.Rows.RemoveAt(m_nRowIndex);
                            m_objMonthWiseFwdDateDataTable.Rows.InsertAt(objFwdSwapRow, m_nRowIndex);
                        }
                        else
                        {
                            // A missing table row is appended only for type 2, so a row is first
                            // recorded once its forward side is entered. This keeps table indexes
                            // matching grid rows only while rows are filled in order.
                            if (f_nRequestType == 2)
                                m_objMonthWiseFwdDateDataTable.Rows.Add(objFwdSwapRow);
                        }
                    }

                    // Entering a forward date on the last forward grid row adds a blank row, until
                    // the grid holds 12 rows.
                    if (f_nRequestType == 2 && m_nRowIndex == (m_dgvGridViewForwards.Rows.Count) - 1)
                    {
                        // With fewer than 12 rows, a row is added and AddRowsInForwardGrid
                        // prepares it at its new last index. The flag records whether a row was
                        // added.
                        if (m_dgvGridViewForwards.Rows.Count < 12)
                        {
                            m_dgvGridViewForwards.Rows.Add();
                            AddRowsInForwardGrid(m_dgvGridViewForwards.Rows.Count - 1);

                            // m_bIsForwardGridAddLastRow is only set here; when it is read depends
                            // on other code of the form.
                            m_bIsForwardGridAddLastRow = true;
                        }
                        else
                        {
                            m_bIsForwardGridAddLastRow = false;
                        }
                    }
                    // For the broken-date grid, the insertion above may have pushed the row count
                    // past 12. In that case the row at index 12 is removed and the flag is set to
                    // false.
                    if (f_nRequestType == 0)
                    {
                        // This check holds the calculator grid to 12 rows. A row removed here is
                        // not taken out of m_objCalclatedDatesArrList, which was appended to on
                        // insertion.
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
                else if (DateTime.Compare(dtRequestedDate.Date, m_dtCalculateCurrentDate.Date) < 0 || DateTime.Compare(dtRequestedDate.Date, dtSlastFowardDate.Date) > 0)
                {
                    // A date before the current date or after the last forward date lands here.
                    // The else below then covers only dates in range that are holidays.
                    CTopMostMessageBox.Show("Selected date is not a valid forward date", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Reached only when the date is within range but GetValidDateCalculate
                    // returned true for it.
                    CTopMostMessageBox.Show("Selected date may be holiday in either or both the countries", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                
            }
            catch (Exception ex)
            {
                // The log entry records the application file name constant, the method name, the
                // exception message and a major severity. The exception itself is not rethrown, so
                // the caller gets no sign of failure.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "CalculateFwdRateInForex()", ex.Message, (short)EN_ERROR_SEVERITY.SEVERITY_MAJOR);
            }

        }
    }
}
