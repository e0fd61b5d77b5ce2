/*
 * Recomputes the forward-forward rows of m_dgvGridViewForwards each time a rate arrives, then
 * recolours cells by comparing each old cell value with its new one. Every forwards row has a near
 * leg (FF1, dated by column 2), a far leg (FF2, dated by column 7) and a combined FF spread built
 * from both legs. Symbols containing "REF" take a path that adds the stored points to the spot
 * rates passed in. All other symbols take a path that linearly interpolates points between the
 * nearest quoted rows of the curve in m_dgvGridView, using row 0 as the base rate and the
 * day-count origin. The text of m_TPComboBoxFormat decides whether points are scaled by
 * m_nDefaultDivisionFactor or m_nDefaultFormatConverter.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Returns nothing; every result is written into cells of m_dgvGridViewForwards, including
        /// the colours. m_strCompositeSymbol chooses the path. m_dbBuyRate and m_dbSellRate are
        /// read only on the REF path, where they become the new spot bid and ask. f_nRowNumber is
        /// read only on the curve path: the date in that curve row must fall after
        /// m_dtCalculateSpotdate before any interpolation runs. The method also writes the form
        /// field m_dbDaysDifferenceForSN, so a call changes shared state as well as cells.
        /// </summary>
        private void LiveUpdateForwardGridForTullette(string m_strCompositeSymbol, double m_dbBuyRate, double m_dbSellRate, int f_nRowNumber)
        {
            // The try encloses the whole row loop. An exception on any row therefore ends the
            // update for that row and for every row after it during this call. This includes an
            // unparsable date, a non-numeric cell or a row index past the end. Rows already
            // processed keep the values and colours they were given.
            try
            {
                // Each forwards row is handled on its own. Nothing computed for one row is carried
                // into the next, because every working value below is declared inside the loop
                // body.
                for (int i = 0; i < m_dgvGridViewForwards.Rows.Count; i++)
                {
                    // All working values are declared per row and start as blank strings or 0.0.
                    // If a leg or a case is skipped for this row, its calculated values stay at
                    // 0.0 rather than holding figures left over from the previous row. The colour
                    // comparisons further down then work against those zeros.
                    string m_strFF1Bid = "";
                    string m_strFF1Ask = "";
                    string m_strFF1OutrightBid = "";
                    string m_strFF1OutrightAsk = "";
                    string m_strFF2Bid = "";
                    string m_strFF2Ask = "";
                    string m_strFF2OutrightBid = "";
                    string m_strFF2OutrightAsk = "";
                    string m_strFFBid = "";
                    string m_strFFAsk = "";
                    string m_strFFOutrightBid = "";
                    string m_strFFOutrightAsk = "";
                    Double m_dbFF1Bid = 0.0;
                    Double m_dbFF1Ask = 0.0;
                    Double m_dbFF1OutrightBid = 0.0;
                    Double m_dbFF1OutrightAsk = 0.0;
                    Double m_dbFF2Bid = 0.0;
                    Double m_dbFF2Ask = 0.0;
                    Double m_dbFF2OutrightBid = 0.0;
                    Double m_dbFF2OutrightAsk = 0.0;
                    Double m_dbFFBid = 0.0;
                    Double m_dbFFAsk = 0.0;
                    Double m_dbFFOutrightBid = 0.0;
                    Double m_dbFFOutrightAsk = 0.0;
                    Double m_nCalculateFF1Bid = 0.0;
                    Double m_nCalculateFF1Ask = 0.0;
                    Double m_nCalculateFF2OutrightBid = 0.0;
                    Double m_nCalculateFF2OutrightAsk = 0.0;
                    // Column 2 holds the near-leg (FF1) date text and column 7 holds the far-leg
                    // (FF2) date text. A null cell becomes "" through Convert.ToString. An empty
                    // date means that leg is not set up, and every block that depends on it is
                    // skipped for this row.
                    string strValidFromDate = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells[2].Value);
                    string strValidToDate = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells[7].Value);
                    string m_strPreviousToDate = "";
                    string m_strCurrentFromDate = "";
                    string m_strCalculateRateBid = "";
                    string m_strCalculateRateAsk = "";
                    string m_strPreviousRateBid = "";
                    string m_strPreviousRateAsk = "";
                    Double m_nDayDifference = 0.0;

                    Double m_nCalculateFF2Bid = 0.0;
                    Double m_nCalculateFF2Ask = 0.0;
                    int nIndex = 0;
                    TimeSpan tsFFNDaysDifferenceForS = new TimeSpan();
                    TimeSpan tsFFNDaysDifferenceForT = new TimeSpan();
                    Double m_nCalcultaeFF1RatePlus = 0.0;
                    Double m_nCalcultaeFF1ValueMinus = 0.0;
                    Double m_nCalcultaeFF2ValueMinus = 0.0;
                    Double m_nCalcultaeFF2ValuePlus = 0.0;
                    Double m_nCalculateDifference = 0.0;
                    Double m_nCalculateDifferenceRatePlus = 0.0;
                    Double m_nPreviousBidRate = 0.0;
                    Double m_nPreviousAskRate = 0.0;
                    Double m_nCalculateBidRate = 0.0;
                    Double m_nCalculateAskRate = 0.0;
                    string m_strRateBid = "";
                    string m_strRateAsk = "";
                    Double m_nDefaultBidRate = 0.0;
                    Double m_nDefaultAskRate = 0.0;

                    // This is the date in curve row 0. The curve path measures the day counts of
                    // both bracketing curve rows from it. Because it is re-read for every forwards
                    // row, a change to row 0 during the loop would be seen by later rows.
                    string m_strTempCalDate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                    DateTime m_dtTempCalDate = Convert.ToDateTime(m_strTempCalDate);

                    // This takes a snapshot of the twelve price cells before anything in this row
                    // is rewritten. These old values are the left side of every colour comparison
                    // below. They must be read before the writes, or each cell would be compared
                    // with its own new value and always get the default colour.
                    m_strFF1Bid = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF1Bid"].Value);
                    m_strFF1Ask = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF1Ask"].Value);
                    m_strFF2Bid = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF2Bid"].Value);
                    m_strFF2Ask = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF2Ask"].Value);
                    m_strFF1OutrightBid = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value);
                    m_strFF1OutrightAsk = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value);
                    m_strFF2OutrightBid = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value);
                    m_strFF2OutrightAsk = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value);
                    m_strFFBid = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Value);
                    m_strFFAsk = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Value);
                    m_strFFOutrightBid = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Value);
                    m_strFFOutrightAsk = Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FFOutrightAsk"].Value);
                    if (m_strFF1Bid != "")
                    {
                        m_dbFF1Bid = Convert.ToDouble(m_strFF1Bid);
                    }
                    if (m_strFF1Ask != "")
                    {
                        m_dbFF1Ask = Convert.ToDouble(m_strFF1Ask);
                    }
                    if (m_strFF2Bid != "")
                    {
                        m_dbFF2Bid = Convert.ToDouble(m_strFF2Bid);
                    }
                    if (m_strFF2Ask != "")
                    {
                        m_dbFF2Ask = Convert.ToDouble(m_strFF2Ask);
                    }
                    if (m_strFF1OutrightBid != "")
                    {
                        m_dbFF1OutrightBid = Convert.ToDouble(m_strFF1OutrightBid);
                    }
                    if (m_strFF1OutrightAsk != "")
                    {
                        m_dbFF1OutrightAsk = Convert.ToDouble(m_strFF1OutrightAsk);
                    }
                    if (m_strFF2OutrightBid != "")
                    {
                        m_dbFF2OutrightBid = Convert.ToDouble(m_strFF2OutrightBid);
                    }
                    if (m_strFF2OutrightAsk != "")
                    {
                        m_dbFF2OutrightAsk = Convert.ToDouble(m_strFF2OutrightAsk);
                    }
                    if (m_strFFBid != "")
                    {
                        m_dbFFBid = Convert.ToDouble(m_strFFBid);
                    }
                    if (m_strFFAsk != "")
                    {
                        m_dbFFAsk = Convert.ToDouble(m_strFFAsk);
                    }
                    if (m_strFFOutrightBid != "")
                    {
                        m_dbFFOutrightBid = Convert.ToDouble(m_strFFOutrightBid);
                    }
                    if (m_strFFOutrightAsk != "")
                    {
                        m_dbFFOutrightAsk = Convert.ToDouble(m_strFFOutrightAsk);
                    }
                    // The date in the last curve row is the upper limit for both leg dates. A leg
                    // dated after the end of the curve is never treated as valid, so nothing is
                    // interpolated beyond the curve.
                    string m_strCalculateMaximumToDateFromGrid = m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                    DateTime m_dtCalculateMaximumToDate = Convert.ToDateTime(m_strCalculateMaximumToDateFromGrid);
                    bool m_bCalculateValidFromDatesFF1 = false;
                    bool m_bCalculateValidToDatesFF2 = false;
                    DateTime strVerifyLocalTempDaysFromStringInstanceDate = new DateTime();
                    DateTime strVerifyLocalTempDaysToStringInstanceDate = new DateTime();
                    bool bcheckValidDate;
                    // The near date is valid only when three conditions hold. It must be on or
                    // after m_dtCalculateCurrentDate. It must be no later than the last curve
                    // date. GetValidDateCalculate must return false for it against
                    // m_strHolidayList. All comparisons use .Date, so times of day are ignored.
                    // Example: with a current date of day 10 and a last curve date of day 30, a
                    // near date of day 5 or day 31 is rejected, and day 15 is accepted when the
                    // helper returns false. DateTime.Parse throws on malformed text.
                    if (strValidFromDate != "")
                    {
                        strVerifyLocalTempDaysFromStringInstanceDate = DateTime.Parse(strValidFromDate);
                        bcheckValidDate = GetValidDateCalculate(strVerifyLocalTempDaysFromStringInstanceDate, m_strHolidayList);
                        if ((DateTime.Compare(strVerifyLocalTempDaysFromStringInstanceDate.Date, m_dtCalculateCurrentDate.Date) >= 0)
                     && (!bcheckValidDate)
                     && (DateTime.Compare(strVerifyLocalTempDaysFromStringInstanceDate.Date, m_dtCalculateMaximumToDate.Date) <= 0))
                        {
                            m_bCalculateValidFromDatesFF1 = true;
                        }

                    }
                    // The same three checks are applied to the far date. They set
                    // m_bCalculateValidToDatesFF2, which gates every far-leg and spread block
                    // below.
                    if (strValidToDate != "")
                    {
                        strVerifyLocalTempDaysToStringInstanceDate = DateTime.Parse(strValidToDate);
                        bool bcheckToValidDate = GetValidDateCalculate(strVerifyLocalTempDaysToStringInstanceDate, m_strHolidayList);
                        if ((DateTime.Compare(strVerifyLocalTempDaysToStringInstanceDate.Date, m_dtCalculateCurrentDate.Date) >= 0)
                        && (!bcheckToValidDate) && (DateTime.Compare(strVerifyLocalTempDaysToStringInstanceDate.Date, m_dtCalculateMaximumToDate.Date) <= 0))
                        {
                            m_bCalculateValidToDatesFF2 = true;
                        }
                    }
                    // Contains is case-sensitive and ordinal, and it matches "REF" anywhere in the
                    // trimmed symbol. Matching symbols take the spot path. Every other symbol
                    // takes the curve path in the else branch. Within a single row only one of the
                    // two paths runs.
                    if (m_strCompositeSymbol.Trim().Contains("REF"))
                    {
                        // The same new spot bid and ask are written, as four-decimal text, into
                        // every forwards row. This happens whatever the state of the row's dates.
                        m_dgvGridViewForwards.Rows[i].Cells["SpotBid"].Value = Convert.ToDouble(m_dbBuyRate).ToString("0.0000");

                        m_dgvGridViewForwards.Rows[i].Cells["SpotAsk"].Value = Convert.ToDouble(m_dbSellRate).ToString("0.0000");

                        // An outright here is the new spot plus the stored points, added directly
                        // with no division factor. Example: a spot bid of 1.1000 plus an FF1Bid of
                        // 0.0025 gives 1.1025. The far leg adds the FF2 points to the same spot.
                        m_nCalculateFF1Bid = m_dbBuyRate + m_dbFF1Bid;
                        m_nCalculateFF1Ask = m_dbSellRate + m_dbFF1Ask;
                        m_nCalculateFF2OutrightBid = m_dbBuyRate + m_dbFF2Bid;
                        m_nCalculateFF2OutrightAsk = m_dbSellRate + m_dbFF2Ask;

                        // The near outright cells are rewritten only when they already held text
                        // and the near date passed validity. A row whose outright cells are blank
                        // is not filled in by this path.
                        if (m_strFF1OutrightBid != "" && m_strFF1OutrightAsk != "" && strValidFromDate != "")
                        {
                            if (m_bCalculateValidFromDatesFF1)
                            {
                                m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value = m_nCalculateFF1Bid.ToString("0.0000");
                                m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value = m_nCalculateFF1Ask.ToString("0.0000");
                            }
                        }

                        // The far outright cells follow the same rule: both must already hold text
                        // and the far date must be valid before they are rewritten.
                        if (m_strFF2OutrightBid != "" && m_strFF2OutrightAsk != "" && strValidToDate != "")
                        {
                            if (m_bCalculateValidToDatesFF2)
                            {
                                m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value = m_nCalculateFF2OutrightBid.ToString("0.0000");
                                m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value = m_nCalculateFF2OutrightAsk.ToString("0.0000");
                            }
                        }
                        // The spread needs both legs to have outright text and valid dates. If any
                        // of these is missing, the spread cells in columns 10 to 14 keep their
                        // previous contents.
                        if (m_strFF1OutrightBid != "" && m_strFF1OutrightAsk != "" && m_strFF2OutrightBid != "" && m_strFF2OutrightAsk != "" && strValidFromDate != "" && strValidToDate != "")
                        {
                            if (m_bCalculateValidFromDatesFF1)
                            {
                                if (m_bCalculateValidToDatesFF2)
                                {
                                    // The dates are read again from columns 2 and 7. The whole-day
                                    // gap between the two legs goes into column 10. Example: a
                                    // near date on day 15 and a far date on day 45 give 30.
                                    strVerifyLocalTempDaysFromStringInstanceDate = Convert.ToDateTime(m_dgvGridViewForwards.Rows[i].Cells[2].Value);
                                    strVerifyLocalTempDaysToStringInstanceDate = Convert.ToDateTime(m_dgvGridViewForwards.Rows[i].Cells[7].Value);
                                    tsFFNDaysDifferenceForS = strVerifyLocalTempDaysToStringInstanceDate.Date - strVerifyLocalTempDaysFromStringInstanceDate.Date;

                                    m_nDayDifference = tsFFNDaysDifferenceForS.TotalDays;

                                    m_dgvGridViewForwards.Rows[i].Cells[10].Value = m_nDayDifference;
                                    // The spread is crossed between sides: the spread bid is the
                                    // far bid minus the near ask, and the spread ask is the far
                                    // ask minus the near bid. Example: near points 10/12 and far
                                    // points 30/33 give a spread of 18/23. The spread outrights
                                    // add these to the near outrights computed above. They are
                                    // taken before the Standard scaling below, so the outright
                                    // columns always use the unscaled difference. Moving the
                                    // scaling earlier would change columns 13 and 14.
                                    m_nCalcultaeFF1ValueMinus = m_dbFF2Bid - m_dbFF1Ask;
                                    m_nCalcultaeFF2ValuePlus = m_dbFF2Ask - m_dbFF1Bid;
                                    m_nCalcultaeFF1RatePlus = m_nCalculateFF1Bid + m_nCalcultaeFF1ValueMinus;
                                    m_nCalcultaeFF2ValueMinus = m_nCalculateFF1Ask + m_nCalcultaeFF2ValuePlus;
                                    // In Standard mode only the two spread-point values are
                                    // multiplied, here by m_nDefaultFormatConverter. Columns 13
                                    // and 14 were already derived from the unscaled values. The
                                    // colour checks further down compare against these scaled
                                    // values.
                                    if (((System.Windows.Forms.Control)this.m_TPComboBoxFormat).Text == "Standard")
                                    {
                                        //Convert to standard
                                        m_nCalcultaeFF1ValueMinus = m_nCalcultaeFF1ValueMinus * m_nDefaultFormatConverter;
                                        m_nCalcultaeFF2ValuePlus = m_nCalcultaeFF2ValuePlus * m_nDefaultFormatConverter;
                                    }
                                    // Columns 11 to 14 receive the spread bid, spread ask, spread
                                    // outright bid and spread outright ask, each as four-decimal
                                    // text.
                                    m_dgvGridViewForwards.Rows[i].Cells[11].Value = m_nCalcultaeFF1ValueMinus.ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells[12].Value = m_nCalcultaeFF2ValuePlus.ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells[13].Value = m_nCalcultaeFF1RatePlus.ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells[14].Value = m_nCalcultaeFF2ValueMinus.ToString("0.0000");
                                }
                            }

                        }



                        // Colour rule used throughout: if the old cell value is below the new
                        // calculated value, the cell gets m_UpTickColor. If it is above, the cell
                        // gets m_DownTickColor. If they are equal, it gets m_DefaultColor. The
                        // test is exact double equality, so any tiny floating difference counts as
                        // a tick. Example: an old 1.1020 against a new 1.1025 gives the up-tick
                        // colour.
                        if (strValidFromDate != "")
                        {
                            if (m_bCalculateValidFromDatesFF1)
                            {
                                if (m_strFF1OutrightBid != "")
                                {

                                    if (m_dbFF1OutrightBid < m_nCalculateFF1Bid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dbFF1OutrightBid > m_nCalculateFF1Bid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Style.ForeColor = m_DownTickColor;
                                    }

                                    if (m_dbFF1OutrightBid == m_nCalculateFF1Bid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                                if (m_strFF1OutrightAsk != "")
                                {

                                    if (m_dbFF1OutrightAsk < m_nCalculateFF1Ask)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dbFF1OutrightAsk > m_nCalculateFF1Ask)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Style.ForeColor = m_DownTickColor;
                                    }

                                    if (m_dbFF1OutrightAsk == m_nCalculateFF1Ask)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Style.ForeColor = m_DefaultColor;
                                    }
                                }

                            }

                        }
                        // The far leg uses the same colour rule, comparing the old FF2 outright
                        // cells with the spot-plus-points values computed above.
                        if (strValidToDate != "")
                        {
                            if (m_bCalculateValidToDatesFF2)
                            {
                                if (m_strFF2OutrightBid != "")
                                {

                                    if (m_dbFF2OutrightBid < m_nCalculateFF2OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dbFF2OutrightBid > m_nCalculateFF2OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Style.ForeColor = m_DownTickColor;
                                    }

                                    if (m_dbFF2OutrightBid == m_nCalculateFF2OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                                if (m_strFF2OutrightAsk != "")
                                {

                                    if (m_dbFF2OutrightAsk < m_nCalculateFF2OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dbFF2OutrightAsk > m_nCalculateFF2OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Style.ForeColor = m_DownTickColor;
                                    }

                                    if (m_dbFF2OutrightAsk == m_nCalculateFF2OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Style.ForeColor = m_DefaultColor;
                                    }
                                }

                            }

                        }
                        // The spread cells are coloured by comparing their old values with the
                        // spread figures computed in the block above. In Standard mode, bid and
                        // ask are compared after scaling. If that block did not run, these figures
                        // are still 0.0.
                        if ((strValidToDate != "") && (strValidFromDate != ""))
                        {
                            if (m_bCalculateValidFromDatesFF1)
                            {
                                if (m_bCalculateValidToDatesFF2)
                                {
                                    if (m_strFFBid != "")
                                    {

                                        if (m_dbFFBid < m_nCalcultaeFF1ValueMinus)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Style.ForeColor = m_UpTickColor;
                                        }
                                        if (m_dbFFBid > m_nCalcultaeFF1ValueMinus)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Style.ForeColor = m_DownTickColor;
                                        }

                                        if (m_dbFFBid == m_nCalcultaeFF1ValueMinus)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Style.ForeColor = m_DefaultColor;
                                        }
                                    }
                                    if (m_strFFAsk != "")
                                    {

                                        if (m_dbFFAsk < m_nCalcultaeFF2ValuePlus)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Style.ForeColor = m_UpTickColor;
                                        }
                                        if (m_dbFFAsk > m_nCalcultaeFF2ValuePlus)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Style.ForeColor = m_DownTickColor;
                                        }

                                        if (m_dbFFAsk == m_nCalcultaeFF2ValuePlus)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Style.ForeColor = m_DefaultColor;
                                        }
                                    }
                                    if (m_strFFOutrightBid != "")
                                    {

                                        if (m_dbFFOutrightBid < m_nCalcultaeFF1RatePlus)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Style.ForeColor = m_UpTickColor;
                                        }
                                        if (m_dbFFOutrightBid > m_nCalcultaeFF1RatePlus)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Style.ForeColor = m_DownTickColor;
                                        }

                                        if (m_dbFFOutrightBid == m_nCalcultaeFF1RatePlus)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Style.ForeColor = m_DefaultColor;
                                        }
                                    }
                                    if (m_strFFOutrightAsk != "")
                                    {

                                        if (m_dbFFOutrightAsk < m_nCalcultaeFF2ValueMinus)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFOutrightAsk"].Style.ForeColor = m_UpTickColor;
                                        }
                                        if (m_dbFFOutrightAsk > m_nCalcultaeFF2ValueMinus)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFOutrightAsk"].Style.ForeColor = m_DownTickColor;
                                        }

                                        if (m_dbFFOutrightAsk == m_nCalcultaeFF2ValueMinus)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFOutrightAsk"].Style.ForeColor = m_DefaultColor;
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // This is the curve path. It reads the date of curve row f_nRowNumber, and
                        // each leg is interpolated only when this date falls after
                        // m_dtCalculateSpotdate. An f_nRowNumber outside the curve makes the row
                        // access throw, and the outer handler catches it.
                        string m_strLTDateFromGridSingle = m_dgvGridView.Rows[f_nRowNumber].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        DateTime m_dtLTDateFromGridSingle = Convert.ToDateTime(m_strLTDateFromGridSingle);

                        // The near leg is handled by comparing its date with the spot date. A date
                        // after spot is interpolated from the curve. A date equal to spot gets
                        // zero points. A date equal to the current date uses curve rows 1 and 2. A
                        // date strictly between the current and spot dates matches none of these
                        // cases, and no value is rewritten.
                        if (strValidFromDate != "")
                        {
                            nIndex = 0;
                            if (m_bCalculateValidFromDatesFF1)
                            {
                                if (DateTime.Compare(strVerifyLocalTempDaysFromStringInstanceDate.Date, m_dtCalculateSpotdate.Date) > 0)
                                {
                                    if (DateTime.Compare(m_dtLTDateFromGridSingle.Date, m_dtCalculateSpotdate.Date) > 0)
                                    {
                                        // The target day count runs from the spot date to the near
                                        // date. It is positive in this branch. So row 0, whose day
                                        // value is fixed at 0 below, can never satisfy the search,
                                        // and j - 1 is never negative where it is used as an
                                        // index.
                                        tsFFNDaysDifferenceForS = strVerifyLocalTempDaysFromStringInstanceDate.Date - m_dtCalculateSpotdate.Date;
                                        m_nCalculateDifference = tsFFNDaysDifferenceForS.TotalDays;

                                        tsFFNDaysDifferenceForS = m_dtCalculateT3date.Date - m_dtCalculateSpotdate.Date;
                                        // This stores into the form field m_dbDaysDifferenceForSN
                                        // the day count from the spot date to m_dtCalculateT3date.
                                        // The far leg below assigns the same value again.
                                        m_dbDaysDifferenceForSN = tsFFNDaysDifferenceForS.TotalDays;

                                        int nValueD = 0;
                                        // This finds the upper bracket: the first curve row whose
                                        // "Days" value is at least the target. Row 0 counts as 0
                                        // days. Example: with Days of 7, 30, 60 and 90 in rows 1
                                        // to 4 and a target of 45, j becomes 3. The loop always
                                        // stops at the first matching row.
                                        for (int j = 0; (j - 1) < m_dgvGridView.Rows.Count; j++)
                                        {
                                            Double ndays = 0.0;
                                            if (j != 0)
                                            {
                                                ndays = Convert.ToDouble(m_dgvGridView.Rows[j].Cells["Days"].Value);
                                            }

                                            if (ndays >= m_nCalculateDifference)
                                            {
                                                nIndex = j;


                                                // These are the starting bracket dates, and the two
                                                // searches that follow overwrite them. If the
                                                // backward search finds no quoted row, the lower
                                                // date stays at row j. If the forward search finds
                                                // none, the upper date stays at row j - 1.
                                                m_strPreviousToDate = m_dgvGridView.Rows[j].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                m_strCurrentFromDate = m_dgvGridView.Rows[j - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                bool blCheckForValue = false;
                                                // This walks back from the row before the upper
                                                // bracket to the nearest row with both a bid and an
                                                // ask. That row supplies the lower bracket's date
                                                // and raw points. In the example above, row 2 (30
                                                // days) is used if it is quoted.
                                                for (int jj = j - 1; jj >= 0; jj--)
                                                {
                                                    if ((m_dgvGridView.Rows[jj].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "") && (m_dgvGridView.Rows[jj].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != ""))
                                                    {

                                                        m_strPreviousToDate = m_dgvGridView.Rows[jj].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();

                                                        m_strPreviousRateBid = m_dgvGridView.Rows[jj].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                        m_strPreviousRateAsk = m_dgvGridView.Rows[jj].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                                        m_nPreviousBidRate = Convert.ToDouble(m_strPreviousRateBid.ToString());
                                                        m_nPreviousAskRate = Convert.ToDouble(m_strPreviousRateAsk.ToString());
                                                        nValueD = jj;
                                                        break;
                                                    }


                                                }
                                                // nValueD is still 0 either when the nearest quoted
                                                // row is row 0 itself or when no quoted row was
                                                // found. In both cases the lower points are forced
                                                // to 0, so row 0's rates never act as lower points;
                                                // they serve only as the base rate. Example: a
                                                // target of 5 days whose first quoted row is row 1
                                                // at 7 days falls back to row 0 with zero points.
                                                if (nValueD == 0)
                                                {
                                                    m_strPreviousRateBid = "0";
                                                    m_strPreviousRateAsk = "0";
                                                    m_nPreviousBidRate = Convert.ToDouble(m_strPreviousRateBid.ToString());
                                                    m_nPreviousAskRate = Convert.ToDouble(m_strPreviousRateAsk.ToString());
                                                    nValueD = 0;
                                                }

                                                // This searches forward from row j, inclusive, for
                                                // the first row with both rates. That row becomes
                                                // the upper bracket and sets nIndex. If none is
                                                // found, nIndex stays at j. Row j then has a blank
                                                // rate, so the check below fails and this leg is not
                                                // written.
                                                for (int k = j; k < m_dgvGridView.Rows.Count; k++)
                                                {
                                                    if ((m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "")
                                                           && (m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != ""))
                                                    {
                                                        blCheckForValue = true;
                                                        m_strCurrentFromDate = m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                        nIndex = k;
                                                        break;
                                                    }

                                                }
                                                // Both branches break, so only the first row
                                                // reaching the target day count is ever used as the
                                                // bracket, whether or not the forward search
                                                // succeeded.
                                                if (blCheckForValue)
                                                {
                                                    break;
                                                }
                                                break;
                                            }


                                        }
                                        // Both bracket day counts are measured from row 0's date.
                                        // m_nCalculateTodaysDifference is the count to the upper
                                        // bracket and m_nCalculateFromTodaysDifference is the
                                        // count to the lower bracket. Example: brackets dated 30
                                        // and 60 days after row 0 give 60 and 30.
                                        DateTime m_dtCalculateCurrentFromDate = Convert.ToDateTime(m_strPreviousToDate);
                                        DateTime m_dtCalculateCurrentToDate = Convert.ToDateTime(m_strCurrentFromDate);

                                        TimeSpan tsTodaysDifference = m_dtCalculateCurrentToDate.Date - m_dtTempCalDate.Date;
                                        double m_nCalculateTodaysDifference = tsTodaysDifference.TotalDays;
                                        tsTodaysDifference = m_dtCalculateCurrentFromDate.Date - m_dtTempCalDate.Date;
                                        double m_nCalculateFromTodaysDifference = tsTodaysDifference.TotalDays;

                                        // Interpolation continues only when the upper bracket row
                                        // has both a bid and an ask. Otherwise the near-leg cells
                                        // keep their old values, and the colour check compares
                                        // against 0.0.
                                        if ((m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "") && (m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != ""))
                                        {
                                            // Row 0's bid and ask are the base rates. They are
                                            // added to points to turn them into outrights and
                                            // subtracted again to turn outrights back into points.
                                            m_strRateBid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            m_strRateAsk = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            m_nDefaultBidRate = Convert.ToDouble(m_strRateBid);
                                            m_nDefaultAskRate = Convert.ToDouble(m_strRateAsk);

                                            // These are the raw upper-bracket points from the
                                            // nIndex row. They are parsed with the current
                                            // culture.
                                            m_strCalculateRateBid = m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            m_strCalculateRateAsk = m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            m_nCalculateBidRate = Convert.ToDouble(m_strCalculateRateBid.ToString());
                                            m_nCalculateAskRate = Convert.ToDouble(m_strCalculateRateAsk.ToString());
                                            // In any format other than "True Decimal", the curve
                                            // holds points in scaled units. Dividing both brackets
                                            // by m_nDefaultDivisionFactor puts them in the same
                                            // units as the base rates before they are added.
                                            // Example: with a factor of 100, 25 points become
                                            // 0.25.
                                            if (((System.Windows.Forms.Control)this.m_TPComboBoxFormat).Text != "True Decimal")
                                            {
                                                m_nCalculateBidRate = m_nCalculateBidRate / m_nDefaultDivisionFactor;
                                                m_nCalculateAskRate = m_nCalculateAskRate / m_nDefaultDivisionFactor;
                                                m_nPreviousBidRate = m_nPreviousBidRate / m_nDefaultDivisionFactor;
                                                m_nPreviousAskRate = m_nPreviousAskRate / m_nDefaultDivisionFactor;
                                            }
                                            m_nCalculateFF2Bid = m_nPreviousBidRate + ((m_nCalculateBidRate - m_nPreviousBidRate) / m_nCalculateTodaysDifference) * m_nCalculateFromTodaysDifference;
                                            m_nCalculateFF2Ask = m_nPreviousAskRate + ((m_nCalculateAskRate - m_nPreviousAskRate) / m_nCalculateTodaysDifference) * m_nCalculateFromTodaysDifference;


                                            m_strRateBid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            m_strRateAsk = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            m_nDefaultBidRate = Convert.ToDouble(m_strRateBid);
                                            m_nDefaultAskRate = Convert.ToDouble(m_strRateAsk);


                                            Double nToDays = m_nCalculateDifference;
                                            Double nFromDays = m_nCalculateFromTodaysDifference;
                                            Double nSameDays = m_nCalculateTodaysDifference;

                                            ////SAME DAYS
                                            if (nFromDays == nSameDays)
                                            {
                                                m_nPreviousBidRate = m_nCalculateBidRate;
                                                m_nPreviousAskRate = m_nCalculateAskRate;
                                            }

                                            // These are the outrights at both ends of the bracket:
                                            // lower points plus base, and upper points plus base.
                                            // The upper end is the one named
                                            // m_nCalculateOutrightSpotRateBid and
                                            // m_nCalculateOutrightSpotRateAsk.
                                            Double m_nCalculateOutrightBid = m_nPreviousBidRate + m_nDefaultBidRate;
                                            Double m_nCalculateOutrightAsk = m_nPreviousAskRate + m_nDefaultAskRate;
                                            Double m_nCalculateOutrightSpotRateBid = m_nCalculateBidRate + m_nDefaultBidRate;
                                            Double m_nCalculateOutrightSpotRateAsk = m_nCalculateAskRate + m_nDefaultAskRate;
                                            Double m_nCalculateToDaysOutrightBid = 0.0;
                                            Double m_nCalculateToDaysOutrightAsk = 0.0;
                                            ////SAME DAYS
                                            if (nFromDays == nSameDays)
                                            {
                                                m_nCalculateToDaysOutrightBid = m_nCalculateOutrightBid;
                                                m_nCalculateToDaysOutrightAsk = m_nCalculateOutrightAsk;
                                            }
                                            else
                                            {
                                                ////Y = ax + b;
                                                double m_nFFFinalBid = (m_nCalculateOutrightBid) - ((m_nCalculateOutrightSpotRateBid - m_nCalculateOutrightBid) / (nSameDays - nFromDays)) * (nFromDays);

                                                double m_nFFFinalAsk = (m_nCalculateOutrightAsk) - ((m_nCalculateOutrightSpotRateAsk - m_nCalculateOutrightAsk) / (nSameDays - nFromDays)) * (nFromDays);

                                                m_nCalculateToDaysOutrightBid = ((m_nCalculateOutrightSpotRateBid - m_nCalculateOutrightBid) / (nSameDays - nFromDays) * nToDays) + m_nFFFinalBid;
                                                m_nCalculateToDaysOutrightAsk = ((m_nCalculateOutrightSpotRateAsk - m_nCalculateOutrightAsk) / (nSameDays - nFromDays) * nToDays) + m_nFFFinalAsk;
                                            }

                                            if (((System.Windows.Forms.Control)this.m_TPComboBoxFormat).Text == "True Decimal")
                                            {
                                                m_nCalculateFF2Bid = m_nCalculateToDaysOutrightBid - m_nDefaultBidRate;
                                                m_nCalculateFF2Ask = m_nCalculateToDaysOutrightAsk - m_nDefaultAskRate;
                                            }
                                            else
                                            {
                                                m_nCalculateFF2Bid = (m_nCalculateToDaysOutrightBid - m_nDefaultBidRate) * m_nDefaultDivisionFactor;
                                                m_nCalculateFF2Ask = (m_nCalculateToDaysOutrightAsk - m_nDefaultAskRate) * m_nDefaultDivisionFactor;
                                            }


                                            // The interpolated outrights go into the FF1 outright
                                            // cells. The FF1 point cells get the outright minus
                                            // the base rate. That difference is in the same
                                            // decimal units as the outright and is not multiplied
                                            // by m_nDefaultDivisionFactor. m_nCalculateFF1Bid and
                                            // m_nCalculateFF1Ask keep the new outrights for the
                                            // colour checks.
                                            m_nCalculateFF1Bid = m_nCalculateToDaysOutrightBid;
                                            m_nCalculateFF1Ask = m_nCalculateToDaysOutrightAsk;
                                            m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value = Convert.ToDouble(m_nCalculateFF1Bid).ToString("0.0000");
                                            m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value = Convert.ToDouble(m_nCalculateFF1Ask).ToString("0.0000");
                                            m_dgvGridViewForwards.Rows[i].Cells["FF1Bid"].Value = Convert.ToDouble(m_nCalculateToDaysOutrightBid - m_nDefaultBidRate).ToString("0.0000");
                                            m_dgvGridViewForwards.Rows[i].Cells["FF1Ask"].Value = Convert.ToDouble(m_nCalculateToDaysOutrightAsk - m_nDefaultAskRate).ToString("0.0000");

                                        }
                                    }
                                }
                                else if (DateTime.Compare(strVerifyLocalTempDaysFromStringInstanceDate.Date, m_dtCalculateSpotdate.Date) == 0)
                                {
                                    m_strRateBid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    m_strRateAsk = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    m_nDefaultBidRate = Convert.ToDouble(m_strRateBid);
                                    m_nDefaultAskRate = Convert.ToDouble(m_strRateAsk);
                                    m_dgvGridViewForwards.Rows[i].Cells["FF1Bid"].Value = ("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells["FF1Ask"].Value = ("0.0000");
                                    m_nCalculateFF1Bid = m_nDefaultBidRate;
                                    m_nCalculateFF1Ask = m_nDefaultAskRate;
                                    m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value = Convert.ToDouble(m_nCalculateFF1Bid).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value = Convert.ToDouble(m_nCalculateFF1Ask).ToString("0.0000");
                                }
                                else if (DateTime.Compare(strVerifyLocalTempDaysFromStringInstanceDate.Date, m_dtCalculateCurrentDate.Date) == 0)
                                {
                                    string m_strBid = Convert.ToString(m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
                                    string m_strAsk = Convert.ToString(m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value);

                                    string m_strBidT1 = Convert.ToString(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
                                    string m_strAskT1 = Convert.ToString(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value);
                                    Double m_nBid = 0.0, m_nAsk = 0.0, m_nBidT1 = 0.0, m_nAskT1 = 0.0;
                                    if (m_strBid != "" && m_strAsk != "")
                                    {
                                        m_nBid = Convert.ToDouble(m_strBid.ToString());
                                        m_nAsk = Convert.ToDouble(m_strAsk.ToString());
                                    }
                                    if (m_strBidT1 != "" && m_strAskT1 != "")
                                    {
                                        m_nBidT1 = Convert.ToDouble(m_strBidT1.ToString());
                                        m_nAskT1 = Convert.ToDouble(m_strAskT1.ToString());
                                    }

                                    // In "True Decimal" mode the four rates are first multiplied
                                    // by m_nDefaultFormatConverter. They are then divided by
                                    // m_nDefaultDivisionFactor, which is the same division applied
                                    // in every mode.
                                    if (((System.Windows.Forms.Control)this.m_TPComboBoxFormat).Text == "True Decimal")
                                    {
                                        m_nBid = m_nBid * m_nDefaultFormatConverter;
                                        m_nAsk = m_nAsk * m_nDefaultFormatConverter;
                                        m_nBidT1 = m_nBidT1 * m_nDefaultFormatConverter;
                                        m_nAskT1 = m_nAskT1 * m_nDefaultFormatConverter;

                                    }
                                    m_strRateBid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    m_strRateAsk = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    m_nDefaultBidRate = Convert.ToDouble(m_strRateBid);
                                    m_nDefaultAskRate = Convert.ToDouble(m_strRateAsk);

                                    // Both the sign and the side are swapped: the bid comes from
                                    // the negated sum of the two asks, and the ask from the
                                    // negated sum of the two bids. Example, with both factors
                                    // equal to 1: row 1 at 2/3 and row 2 at 1/2 give points of
                                    // -5/-3. The outrights are these points plus row 0's base
                                    // rates.
                                    m_nCalculateBidRate = -(m_nAsk + m_nAskT1) / m_nDefaultDivisionFactor;
                                    m_nCalculateAskRate = -(m_nBid + m_nBidT1) / m_nDefaultDivisionFactor;
                                    m_dgvGridViewForwards.Rows[i].Cells["FF1Bid"].Value = Convert.ToDouble(m_nCalculateBidRate).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells["FF1Ask"].Value = Convert.ToDouble(m_nCalculateAskRate).ToString("0.0000");
                                    m_nCalculateFF1Bid = m_nCalculateBidRate + m_nDefaultBidRate;
                                    m_nCalculateFF1Ask = m_nCalculateAskRate + m_nDefaultAskRate;
                                    m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value = Convert.ToDouble(m_nCalculateFF1Bid).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value = Convert.ToDouble(m_nCalculateFF1Ask).ToString("0.0000");
                                }
                                // The near-leg colours compare the old outright cells with
                                // whichever new outright the matching case produced. When no case
                                // wrote a value, the comparison is against 0.0.
                                if (m_strFF1OutrightBid != "")
                                {
                                    if ((m_dbFF1OutrightBid) < m_nCalculateFF1Bid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if ((m_dbFF1OutrightBid) > m_nCalculateFF1Bid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Style.ForeColor = m_DownTickColor;
                                    }

                                    if ((m_dbFF1OutrightBid) == m_nCalculateFF1Bid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                                if (m_strFF1OutrightAsk != "")
                                {
                                    if ((m_dbFF1OutrightAsk) < m_nCalculateFF1Ask)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if ((m_dbFF1OutrightAsk) > m_nCalculateFF1Ask)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Style.ForeColor = m_DownTickColor;
                                    }

                                    if ((m_dbFF1OutrightAsk) == m_nCalculateFF1Ask)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                            }
                        }
                        // The far leg mirrors the near leg using the far date. There are only two
                        // cases: after spot, where it interpolates, and equal to spot, where
                        // points are zero. No case handles a far date equal to the current date.
                        if (strValidToDate != "")
                        {
                            nIndex = 0;
                            if (m_bCalculateValidToDatesFF2)
                            {
                                if (DateTime.Compare(strVerifyLocalTempDaysToStringInstanceDate.Date, m_dtCalculateSpotdate.Date) > 0)
                                {
                                    if (DateTime.Compare(m_dtLTDateFromGridSingle.Date, m_dtCalculateSpotdate.Date) > 0)
                                    {
                                        // The far target day count runs from the spot date to the
                                        // far date. It is positive in this branch, so, as with the
                                        // near leg, row 0 never qualifies and j - 1 stays a valid
                                        // index.
                                        tsFFNDaysDifferenceForT = strVerifyLocalTempDaysToStringInstanceDate.Date - m_dtCalculateSpotdate.Date;
                                        m_nCalculateDifferenceRatePlus = tsFFNDaysDifferenceForT.TotalDays;

                                        tsFFNDaysDifferenceForT = m_dtCalculateT3date.Date - m_dtCalculateSpotdate.Date;
                                        m_dbDaysDifferenceForSN = tsFFNDaysDifferenceForT.TotalDays;

                                        int j;
                                        int nValueD2 = 0;
                                        // This search is the same as the near-leg search: the
                                        // first curve row whose "Days" reaches the far target
                                        // becomes the upper bracket, and the loop always ends at
                                        // that first match.
                                        for (j = 0; (j - 1) < m_dgvGridView.Rows.Count; j++)
                                        {
                                            Double nLiveDays = 0.0;
                                            if (j != 0)
                                            {
                                                nLiveDays = Convert.ToDouble(m_dgvGridView.Rows[j].Cells["Days"].Value);
                                            }

                                            if (nLiveDays >= m_nCalculateDifferenceRatePlus)
                                            {
                                                nIndex = j;


                                                m_strPreviousToDate = m_dgvGridView.Rows[j].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                m_strCurrentFromDate = m_dgvGridView.Rows[j - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                bool blCheckForValue = false;

                                                // This walks back to the nearest row with both rates
                                                // to form the lower bracket for the far leg.
                                                for (int jj = j - 1; jj >= 0; jj--)
                                                {
                                                    if ((m_dgvGridView.Rows[jj].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "") && (m_dgvGridView.Rows[jj].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != ""))
                                                    {

                                                        m_strPreviousToDate = m_dgvGridView.Rows[jj].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();

                                                        m_strPreviousRateBid = m_dgvGridView.Rows[jj].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                        m_strPreviousRateAsk = m_dgvGridView.Rows[jj].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                                        m_nPreviousBidRate = Convert.ToDouble(m_strPreviousRateBid.ToString());
                                                        m_nPreviousAskRate = Convert.ToDouble(m_strPreviousRateAsk.ToString());
                                                        nValueD2 = jj;
                                                        break;
                                                    }


                                                }
                                                // As with the near leg, a lower bracket at row 0, or
                                                // no quoted row at all, forces the lower points to
                                                // 0.
                                                if (nValueD2 == 0)
                                                {
                                                    m_strPreviousRateBid = "0";
                                                    m_strPreviousRateAsk = "0";
                                                    m_nPreviousBidRate = Convert.ToDouble(m_strPreviousRateBid.ToString());
                                                    m_nPreviousAskRate = Convert.ToDouble(m_strPreviousRateAsk.ToString());
                                                    nValueD2 = 0;
                                                }

                                                // This searches forward from row j for the first
                                                // quoted row to form the upper bracket. If none is
                                                // found, nIndex stays at j and the check below
                                                // blocks the write.
                                                for (int k = j; k < m_dgvGridView.Rows.Count; k++)
                                                {
                                                    if ((m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "")
                                                          && (m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != ""))
                                                    {
                                                        blCheckForValue = true;
                                                        m_strCurrentFromDate = m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                        nIndex = k;
                                                        break;
                                                    }

                                                }
                                                if (blCheckForValue)
                                                {
                                                    break;
                                                }
                                                break;
                                            }


                                        }
                                        // As on the near leg, the bracket day counts for the far
                                        // leg are measured from row 0's date.
                                        DateTime m_dtCalculateCurrentFromDate = Convert.ToDateTime(m_strPreviousToDate);
                                        DateTime m_dtCalculateCurrentToDate = Convert.ToDateTime(m_strCurrentFromDate);

                                        TimeSpan tsTodaysDifference = m_dtCalculateCurrentToDate.Date - m_dtTempCalDate.Date;
                                        double m_nCalculateTodaysDifference = tsTodaysDifference.TotalDays;
                                        tsTodaysDifference = m_dtCalculateCurrentFromDate.Date - m_dtTempCalDate.Date;
                                        double m_nCalculateFromTodaysDifference = tsTodaysDifference.TotalDays;

                                        // The far leg is written only when the upper bracket row
                                        // has both a bid and an ask.
                                        if ((m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "") && (m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != ""))
                                        {
                                            m_strRateBid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            m_strRateAsk = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            m_nDefaultBidRate = Convert.ToDouble(m_strRateBid);
                                            m_nDefaultAskRate = Convert.ToDouble(m_strRateAsk);

                                            m_strCalculateRateBid = m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            m_strCalculateRateAsk = m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            m_nCalculateBidRate = Convert.ToDouble(m_strCalculateRateBid.ToString());
                                            m_nCalculateAskRate = Convert.ToDouble(m_strCalculateRateAsk.ToString());
                                            // Outside "True Decimal", both far-leg brackets are
                                            // divided by m_nDefaultDivisionFactor so they match
                                            // the units of the base rates.
                                            if (((System.Windows.Forms.Control)this.m_TPComboBoxFormat).Text != "True Decimal")
                                            {
                                                m_nCalculateBidRate = m_nCalculateBidRate / m_nDefaultDivisionFactor;
                                                m_nCalculateAskRate = m_nCalculateAskRate / m_nDefaultDivisionFactor;
                                                m_nPreviousBidRate = m_nPreviousBidRate / m_nDefaultDivisionFactor;
                                                m_nPreviousAskRate = m_nPreviousAskRate / m_nDefaultDivisionFactor;
                                            }

                                            m_strRateBid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            m_strRateAsk = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            m_nDefaultBidRate = Convert.ToDouble(m_strRateBid);
                                            m_nDefaultAskRate = Convert.ToDouble(m_strRateAsk);

                                            Double nToDays = m_nCalculateDifferenceRatePlus;
                                            Double nFromDays = m_nCalculateFromTodaysDifference;
                                            Double nSameDays = m_nCalculateTodaysDifference;

                                            ////SAME DAYS
                                            if (nFromDays == nSameDays)
                                            {
                                                m_nPreviousBidRate = m_nCalculateBidRate;
                                                m_nPreviousAskRate = m_nCalculateAskRate;
                                            }

                                            // These are the far-leg outrights at the lower and
                                            // upper brackets. The upper one is held in the
                                            // variables named with "Spotdate".
                                            Double m_nCalculateOutrightBid = m_nPreviousBidRate + m_nDefaultBidRate;
                                            Double m_nCalculateOutrightAsk = m_nPreviousAskRate + m_nDefaultAskRate;
                                            Double m_nOutrightBidSpotdate = m_nCalculateBidRate + m_nDefaultBidRate;
                                            Double m_nOutrightAskSpotdate = m_nCalculateAskRate + m_nDefaultAskRate;
                                            Double m_nCalculateToDaysOutrightBid = 0.0;
                                            Double m_nCalculateToDaysOutrightAsk = 0.0;
                                            if (nFromDays == nSameDays)
                                            {
                                                m_nCalculateToDaysOutrightBid = m_nCalculateOutrightBid;
                                                m_nCalculateToDaysOutrightAsk = m_nCalculateOutrightAsk;
                                            }
                                            else
                                            {
                                                // This is the same two-point line as the near leg,
                                                // evaluated at m_nCalculateDifferenceRatePlus, the
                                                // far target day count measured from the spot date.
                                                // Example: brackets (30, 1.1010) and (60, 1.1040)
                                                // with a target of 50 give 1.1030.
                                                Double nFFFinalBid = m_nCalculateOutrightBid - ((m_nOutrightBidSpotdate - m_nCalculateOutrightBid) / (nSameDays - nFromDays)) * nFromDays;
                                                Double nFFFinalAsk = m_nCalculateOutrightAsk - ((m_nOutrightAskSpotdate - m_nCalculateOutrightAsk) / (nSameDays - nFromDays)) * nFromDays;
                                                m_nCalculateToDaysOutrightBid = ((m_nOutrightBidSpotdate - m_nCalculateOutrightBid) / (nSameDays - nFromDays) * m_nCalculateDifferenceRatePlus) + nFFFinalBid;
                                                m_nCalculateToDaysOutrightAsk = ((m_nOutrightAskSpotdate - m_nCalculateOutrightAsk) / (nSameDays - nFromDays) * m_nCalculateDifferenceRatePlus) + nFFFinalAsk;
                                            }


                                            if (((System.Windows.Forms.Control)this.m_TPComboBoxFormat).Text == "True Decimal")
                                            {
                                                m_nCalculateFF2Bid = m_nCalculateToDaysOutrightBid - m_nDefaultBidRate;
                                                m_nCalculateFF2Ask = m_nCalculateToDaysOutrightAsk - m_nDefaultAskRate;
                                            }
                                            else
                                            {
                                                m_nCalculateFF2Bid = (m_nCalculateToDaysOutrightBid - m_nDefaultBidRate) * m_nDefaultDivisionFactor;
                                                m_nCalculateFF2Ask = (m_nCalculateToDaysOutrightAsk - m_nDefaultAskRate) * m_nDefaultDivisionFactor;
                                            }
                                            m_nCalculateFF2Bid = m_nPreviousBidRate + ((m_nCalculateBidRate - m_nPreviousBidRate) / m_nCalculateTodaysDifference) * m_nCalculateFromTodaysDifference;

                                            m_nCalculateFF2Ask = m_nPreviousAskRate + ((m_nCalculateAskRate - m_nPreviousAskRate) / m_nCalculateTodaysDifference) * m_nCalculateFromTodaysDifference;

                                            // The FF2 point cells get the interpolated outright
                                            // minus row 0's base rate, in decimal units. The FF2
                                            // outright cells get the interpolated outright itself.
                                            m_dgvGridViewForwards.Rows[i].Cells["FF2Bid"].Value = Convert.ToDouble(m_nCalculateToDaysOutrightBid - m_nDefaultBidRate).ToString("0.0000");
                                            m_dgvGridViewForwards.Rows[i].Cells["FF2Ask"].Value = Convert.ToDouble(m_nCalculateToDaysOutrightAsk - m_nDefaultAskRate).ToString("0.0000");

                                            // These hold the new far outrights so the colour
                                            // checks below can compare them with the old cell
                                            // values.
                                            m_nCalculateFF2OutrightBid = m_nCalculateToDaysOutrightBid;
                                            m_nCalculateFF2OutrightAsk = m_nCalculateToDaysOutrightAsk;

                                            m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value = Convert.ToDouble(m_nCalculateToDaysOutrightBid).ToString("0.0000");
                                            m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value = Convert.ToDouble(m_nCalculateToDaysOutrightAsk).ToString("0.0000");

                                        }
                                    }
                                }
                                else if (DateTime.Compare(strVerifyLocalTempDaysToStringInstanceDate.Date, m_dtCalculateSpotdate.Date) == 0)
                                {
                                    m_strRateBid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    m_strRateAsk = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    m_nCalculateFF2OutrightBid = Convert.ToDouble(m_strRateBid);
                                    m_nCalculateFF2OutrightAsk = Convert.ToDouble(m_strRateAsk);
                                    m_dgvGridViewForwards.Rows[i].Cells["FF2Bid"].Value = ("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells["FF2Ask"].Value = ("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value = Convert.ToDouble(m_nCalculateFF2OutrightBid).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value = Convert.ToDouble(m_nCalculateFF2OutrightAsk).ToString("0.0000");
                                }
                                // The far-leg colours compare the old FF2 outright cells with the
                                // new outrights, or with 0.0 when no case produced one.
                                if (m_strFF2OutrightBid != "")
                                {
                                    if (m_dbFF2OutrightBid < m_nCalculateFF2OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dbFF2OutrightBid > m_nCalculateFF2OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Style.ForeColor = m_DownTickColor;
                                    }

                                    if (m_dbFF2OutrightBid == m_nCalculateFF2OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                                if (m_strFF2OutrightAsk != "")
                                {
                                    if (m_dbFF2OutrightAsk < m_nCalculateFF2OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dbFF2OutrightAsk > m_nCalculateFF2OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Style.ForeColor = m_DownTickColor;
                                    }

                                    if (m_dbFF2OutrightAsk == m_nCalculateFF2OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Style.ForeColor = m_DefaultColor;
                                    }
                                }

                            }
                        }
                        // The spread is rebuilt only after both legs have been recomputed. It
                        // reads the cells back, so it uses the four-decimal text written above:
                        // for example, an outright of 1.10254 comes back as 1.1025. It runs only
                        // when all four outright cells hold text.
                        if ((strValidToDate != "") && (strValidFromDate != ""))
                        {
                            if (m_bCalculateValidFromDatesFF1)
                            {
                                if (m_bCalculateValidToDatesFF2)
                                {
                                    if ((Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value) != "")
                                    && (Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value) != "")
                                        && (Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value) != "")
                                        && (Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value) != ""))
                                    {
                                        m_nCalculateFF1Bid = Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value);
                                        m_nCalculateFF1Ask = Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value);
                                        m_nCalculateFF2OutrightBid = Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value);
                                        m_nCalculateFF2OutrightAsk = Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value);
                                        m_dbFF1Bid = Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF1Bid"].Value);
                                        m_dbFF1Ask = Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF1Ask"].Value);
                                        m_dbFF2Bid = Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF2Bid"].Value);
                                        m_dbFF2Ask = Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF2Ask"].Value);
                                        // The whole-day gap between the two leg dates is written
                                        // to column 10, the same as on the spot path.
                                        tsFFNDaysDifferenceForS = strVerifyLocalTempDaysToStringInstanceDate.Date - strVerifyLocalTempDaysFromStringInstanceDate.Date;
                                        Double m_nFWTDays = tsFFNDaysDifferenceForS.TotalDays;
                                        m_dgvGridViewForwards.Rows[i].Cells[10].Value = m_nFWTDays;
                                        // This uses the same crossed spread as the spot path: far
                                        // bid minus near ask, and far ask minus near bid. The
                                        // spread outrights are built on the re-read near
                                        // outrights, and they are taken before any scaling.
                                        m_nCalcultaeFF1ValueMinus = m_dbFF2Bid - m_dbFF1Ask;
                                        m_nCalcultaeFF2ValuePlus = m_dbFF2Ask - m_dbFF1Bid;
                                        m_nCalcultaeFF1RatePlus = m_nCalculateFF1Bid + m_nCalcultaeFF1ValueMinus;
                                        m_nCalcultaeFF2ValueMinus = m_nCalculateFF1Ask + m_nCalcultaeFF2ValuePlus;
                                        // In Standard mode this path scales the spread points by
                                        // m_nDefaultDivisionFactor. The spot path uses
                                        // m_nDefaultFormatConverter at this step. Columns 13 and
                                        // 14 remain unscaled.
                                        if (((System.Windows.Forms.Control)this.m_TPComboBoxFormat).Text == "Standard")
                                        {
                                            //Convert to standard
                                            m_nCalcultaeFF1ValueMinus = m_nCalcultaeFF1ValueMinus * m_nDefaultDivisionFactor;
                                            m_nCalcultaeFF2ValuePlus = m_nCalcultaeFF2ValuePlus * m_nDefaultDivisionFactor;
                                        }
                                        // Columns 11 to 14 receive the spread bid, spread ask,
                                        // spread outright bid and spread outright ask as
                                        // four-decimal text.
                                        m_dgvGridViewForwards.Rows[i].Cells[11].Value = m_nCalcultaeFF1ValueMinus.ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[i].Cells[12].Value = m_nCalcultaeFF2ValuePlus.ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[i].Cells[13].Value = m_nCalcultaeFF1RatePlus.ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[i].Cells[14].Value = m_nCalcultaeFF2ValueMinus.ToString("0.0000");
                                        // The spread colours compare the FF cell values
                                        // snapshotted at the top of the row with the spread
                                        // figures just computed, after any Standard scaling.
                                        if (m_strFFBid != "")
                                        {
                                            if (m_dbFFBid < m_nCalcultaeFF1ValueMinus)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Style.ForeColor = m_UpTickColor;
                                            }
                                            if (m_dbFFBid > m_nCalcultaeFF1ValueMinus)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Style.ForeColor = m_DownTickColor;
                                            }

                                            if (m_dbFFBid == m_nCalcultaeFF1ValueMinus)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Style.ForeColor = m_DefaultColor;
                                            }
                                        }
                                        if (m_strFFAsk != "")
                                        {

                                            if (m_dbFFAsk < m_nCalcultaeFF2ValuePlus)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Style.ForeColor = m_UpTickColor;
                                            }
                                            if (m_dbFFAsk > m_nCalcultaeFF2ValuePlus)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Style.ForeColor = m_DownTickColor;
                                            }

                                            if (m_dbFFAsk == m_nCalcultaeFF2ValuePlus)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Style.ForeColor = m_DefaultColor;
                                            }
                                        }
                                        if (m_strFFOutrightBid != "")
                                        {

                                            if (m_dbFFOutrightBid < m_nCalcultaeFF1RatePlus)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Style.ForeColor = m_UpTickColor;
                                            }
                                            if (m_dbFFOutrightBid > m_nCalcultaeFF1RatePlus)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Style.ForeColor = m_DownTickColor;
                                            }

                                            if (m_dbFFOutrightBid == m_nCalcultaeFF1RatePlus)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Style.ForeColor = m_DefaultColor;
                                            }
                                        }
                                        if (m_strFFOutrightAsk != "")
                                        {

                                            if (m_dbFFOutrightAsk < m_nCalcultaeFF2ValueMinus)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFOutrightAsk"].Style.ForeColor = m_UpTickColor;
                                            }
                                            if (m_dbFFOutrightAsk > m_nCalcultaeFF2ValueMinus)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFOutrightAsk"].Style.ForeColor = m_DownTickColor;
                                            }
                                            if (m_dbFFOutrightAsk == m_nCalcultaeFF2ValueMinus)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFOutrightAsk"].Style.ForeColor = m_DefaultColor;
                                            }
                                        }
                                    }
                                }

                            }

                        }


                    }
                }
            }

            catch (Exception ex)
            {
                // Only the exception message is logged, at level 3, under the text shown. The
                // exception is not rethrown, so the caller continues normally, and rows after the
                // failing one are left untouched for this call.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "LiveUpdateForwardGridForIntlForex()", ex.Message, 3);
            }

        }
    }
}
