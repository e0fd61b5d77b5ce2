/*
 * Computes forward bid and ask figures for one date from the rows of m_dgvGridView and writes them
 * into row m_nRowIndex of m_dgvGridViewCalculator (request type 0) or of m_dgvGridViewForwards
 * (type 1 fills the base side, type 2 the forward side). The date is checked against the current
 * date and the holiday list. It is then routed by whether it is the current, spot or T1 date, a
 * later date inside the grid, or, for type 0 only, a date up to fourteen month ends past the grid.
 * Each route builds a premium, adds it to the row-0 spot and writes both. Exceptions are logged,
 * not rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    //Class containing all method, events and variables to act as Forward Rate Calculator form
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        //To Calculate Forward Rate in the User grid
        private void CalculateFwdRateInTPContributor(DateTime f_dtStartDate, int f_nRequestType)
        {
            // Every failure below ends in the catch at the bottom, which logs the message and
            // returns. That includes a failed cast, ToString on a null cell value, and a date or
            // number that does not parse. Cells already written keep their new values.
            try
            {
                // Holds the row's existing forward date during a type 1 request, so it can be
                // compared with the new base date.
                DateTime dtDate;

                // These placeholder cells are replaced by the row's real combo cells for types 1
                // and 2. For type 0 they are never read, because the only uses (the "Select" reset
                // and the symbol lookup near the end) run for types 1 and 2 alone.
                DataGridViewComboBoxCell objDataGridViewComboBoxCellFwdBase = new DataGridViewComboBoxCell();
                DataGridViewComboBoxCell objDataGridViewComboBoxCellFwdFwd = new DataGridViewComboBoxCell();

                if (f_nRequestType == 1 || f_nRequestType == 2)
                {
                    // Column 0 supplies the base symbol and column 5 the forward symbol recorded
                    // in m_objMonthEndFwdDateDataTable at the end. The casts throw if those cells
                    // are not combo cells, which lands in the catch.
                    objDataGridViewComboBoxCellFwdBase = (DataGridViewComboBoxCell)m_dgvGridViewForwards[0, m_nRowIndex];
                    objDataGridViewComboBoxCellFwdFwd = (DataGridViewComboBoxCell)m_dgvGridViewForwards[5, m_nRowIndex];
                }

                // Day counts below are TotalDays of differences between .Date values, so they are
                // whole numbers. m_objTimeSpan is also what feeds the day column in the
                // extrapolation route.
                TimeSpan m_objTimeSpan = new TimeSpan();

                TimeSpan m_objTimespanDateGrid = new TimeSpan();

                TimeSpan m_objTimespanT1date = new TimeSpan();

                // Every comparison below uses dtEnterdate.Date, so any time part of the requested
                // date is ignored.
                DateTime dtEnterdate = f_dtStartDate;

                // Index into m_dgvGridView of the row whose rates form the upper end of an
                // interpolation after spot. In the later-month search it stays 0 when no row
                // matches, and the later test nRowCountGridLastFwdDate > 0 treats 0 as not found.
                int nRowCountGridLastFwdDate = 0;

                // String copies of grid cells and their parsed values. They are reset in each
                // branch before use, and several are reused with different meanings in different
                // branches, as noted where they are set.
                string _Terminal_strSellRateCalculator = "";

                string _Terminal_strBuyRateCalculator = "";

                // In the current-date route _Terminal_SellRate receives the row-3 bid text and
                // _Terminal_BuyRate the row-3 ask text.
                double _Terminal_SellRate = 0.00;

                double _Terminal_BuyRate = 0.00;

                // Premium pair for the current-date and T1 routes: negated values divided by 100.
                // They are written to the FF1 or FF2 cells and added to the spot.
                double _Terminal_dblPremiumPaise = 0.00;

                double _Terminal_dblDiscountPaise = 0.00;

                // In the after-spot and extrapolation routes this pair holds the lower end of the
                // interpolation: zero at spot, or an earlier row's rates. In the final
                // forward-to-forward step it is reused for FF1Bid and FF1Ask.
                double _Terminal_dblGridPremiumPaiseBid = 0.00;

                double _Terminal_dblGridDiscountPaiseAsk = 0.00;

                // Parsed row-0 spot in most routes. In the final forward-to-forward step this pair
                // is reused for the base-side outrights read from cells 3 and 4.
                double _Terminal_dblFwd1FwdBid = 0.00;

                double _Terminal_dblFwd1FwdAsk = 0.00;

                // Outright (spot plus premium) in the current-date and T1 routes.
                double _Terminal_dblFwd1FwdBidPaise = 0.00;

                double _Terminal_dblFwd1FwdAskPaise = 0.00;

                // Outright built from an interpolated premium plus spot. In the final step this
                // pair is reused for FF2Bid and FF2Ask.
                double _Terminal_dblFwd2FwdBid = 0.00;

                double _Terminal_dblFwd2FwdAsk = 0.00;

                // These strings carry the raw text of whichever grid cells a route reads before
                // parsing: row 0, row 3, or a matched row's rates.
                string _Terminal_strGridLastFwdRateDate = "";

                string _Terminal_strGridLastFwdRateDateNextMonth = "";

                string _Terminal_strGridLastFwdRateDateNextTwoMonth = "";

                string _Terminal_strGridLastFwdRateDateCurrentMonth = "";

                string _Terminal_strBidRateExistingGridLastFwdRateDate = "";

                string _Terminal_strAskRateExistingGridLastFwdRateDate = "";

                // Rates of a second grid row: row 1 in the current-date route, or the upper end of
                // an interpolation in later routes. The forward-to-forward step reuses the pair
                // for the results written to cells 11 and 12.
                double _Terminal_dblBidRateExistingGridLastFwdRateDate = 0.00;

                double _Terminal_dblAskRateExistingGridLastFwdRateDate = 0.00;

                // Holds the matched month's rates in the first-month route and row 15's rates in
                // extrapolation. The forward-to-forward step reuses the pair for cells 13 and 14.
                double _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth = 0.00;

                double _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth = 0.00;

                // Premium found by straight-line interpolation. The formula is lower + (upper -
                // lower) / days between the two known dates × days from the lower date to the
                // requested date.
                double _Terminal_dblInterpolationValueBid = 0.00;

                double _Terminal_dblInterpolationValueAsk = 0.00;

                // The flag is read only in the outermost test. A date on or after the current date
                // with the flag set falls to the final branch and gets the holiday warning.
                bool booIsHoliday = GetValidDateCalculate(dtEnterdate, m_strHolidayList);

                // The last row's last-forward-date cell bounds the grid. Requested dates up to it
                // are priced from grid rows; later ones are extrapolated (type 0) or rejected. An
                // empty cell makes Convert.ToDateTime throw into the catch.
                string _Terminal_strDateGridLastFwdRateDate = m_dgvGridView.Rows[(m_dgvGridView.Rows.Count) - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                DateTime dtResultDateGrid = Convert.ToDateTime(_Terminal_strDateGridLastFwdRateDate);

                // Receives the last-forward-date of the row matched in the first-month route,
                // which is the far end of that interpolation.
                string _Terminal_strDateGridLastFwdRateDateNextMonth = "";

                // Set by the later-month search to the last-forward-dates of the lower row
                // (CurrentDate) and the upper row (T1Date) that bracket the requested date.
                string _Terminal_strT1Date = "";
                string _Terminal_strCurrentDate = "";

                // Month-end strings from GetMonthEndDate in the extrapolation route. The
                // CurrentMonth string instead receives the part split off the month key during the
                // later-month search.
                string _Terminal_strMonthEndDateCalculate = "";
                string _Terminal_strMonthEndDateCalculateCurrentMonth = "";

                // Display form written to the date cells and to m_objCalclatedDatesArrList:
                // two-digit day, month abbreviation and four-digit year joined by hyphens and
                // upper-cased. The month abbreviation follows the current culture.
                string _Terminal_strDateCalculate = dtEnterdate.ToString("dd-MMM-yyyy").ToUpper();
                // Month keys in upper-cased MMM-yyyy form, for the requested date and for the
                // current date. They are compared as text with the exchange-symbol column of rows
                // 4 and below, so a row matches only when its symbol text is identical.
                string _Terminal_strMonthEndDateCalculateExchange = dtEnterdate.ToString("MMM-yyyy").ToUpper();
                string _Terminal_strMonthEndDateCalculateExchangeCurrentMonth = m_dtCalculateCurrentDate.ToString("MMM-yyyy").ToUpper();

                // Accepts dates on or after the current date that are not flagged as holidays. The
                // two else branches at the end separate past dates from holidays.
                if ((DateTime.Compare(dtEnterdate.Date, m_dtCalculateCurrentDate.Date) >= 0) && !booIsHoliday)
                {

                    // Dates up to the grid's last forward date are priced from the grid for every
                    // request type. Later dates go to the extrapolation route, which only type 0
                    // may use.
                    if (DateTime.Compare(dtEnterdate.Date, dtResultDateGrid.Date) <= 0)
                    {
                        // A new base date invalidates the base outrights in cells 3 and 4. If the
                        // row already has a forward date that is not after the new base date, the
                        // forward side is wiped too, so the pair never spans zero or negative
                        // days.
                        if (f_nRequestType == 1)
                        {
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["BaseDate"].Value = _Terminal_strDateCalculate.ToString();

                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = "";
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = "";

                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["ForwardDate"].Value) != "")
                            {
                                dtDate = Convert.ToDateTime(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["ForwardDate"].Value);

                                // Equal dates count as well: a forward date on the new base date
                                // is cleared, and the forward combo goes back to "Select".
                                if (DateTime.Compare(dtDate.Date, dtEnterdate.Date) <= 0)
                                {
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["ForwardDate"].Value = "";
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = "";
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = "";
                                    objDataGridViewComboBoxCellFwdFwd.Value = "Select";
                                }
                            }
                        }

                        // A new forward date clears the forward outrights in cells 8 and 9 before
                        // they are recomputed below.
                        if (f_nRequestType == 2)
                        {
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["ForwardDate"].Value = _Terminal_strDateCalculate.ToString();
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = "";
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = "";
                        }

                        // Cells 10 to 14 hold the day count and forward-to-forward results, which
                        // depend on both sides. They are cleared so old figures do not remain if
                        // the final step cannot run.
                        if (f_nRequestType == 1 || f_nRequestType == 2)
                        {
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[10].Value = "";
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[11].Value = "";
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[12].Value = "";
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[13].Value = "";
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[14].Value = "";
                        }

                        // Days from spot to the requested date. The after-spot routes write this
                        // to the calculator's day column; the current-date, spot and T1 routes
                        // leave that column empty. For types 1 and 2 it is reassigned later to the
                        // base-to-forward span.
                        m_objTimeSpan = dtEnterdate.Date - m_dtCalculateSpotdate.Date;
                        double dblDays = m_objTimeSpan.TotalDays;

                        if (f_nRequestType == 1 || f_nRequestType == 2)
                        {
                            // Copies row 0 as the spot shown on the forwards row. Every outright
                            // below is also built on row 0.
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["SpotBid"].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["SpotAsk"].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                        }

                        // Current-date route: the premium is row 3 plus row 1 of the grid, with no
                        // interpolation. An empty side in either row counts as zero, because the
                        // parsed values stay at their 0.00 reset.
                        if (DateTime.Compare(dtEnterdate.Date, m_dtCalculateCurrentDate.Date) == 0)
                        {
                            _Terminal_strBuyRateCalculator = "";
                            _Terminal_strSellRateCalculator = "";

                            _Terminal_SellRate = 0.00;
                            _Terminal_BuyRate = 0.00;

                            if (m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                            {
                                // The bid text is parsed into _Terminal_SellRate and the ask text
                                // into _Terminal_BuyRate. The sums below pair SellRate with row-1
                                // bid and BuyRate with row-1 ask.
                                _Terminal_strBuyRateCalculator = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                _Terminal_strSellRateCalculator = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                _Terminal_SellRate = Convert.ToDouble(_Terminal_strBuyRateCalculator);
                                _Terminal_BuyRate = Convert.ToDouble(_Terminal_strSellRateCalculator);
                            }

                            _Terminal_strBidRateExistingGridLastFwdRateDate = "";
                            _Terminal_strAskRateExistingGridLastFwdRateDate = "";

                            _Terminal_dblBidRateExistingGridLastFwdRateDate = 0.00;
                            _Terminal_dblAskRateExistingGridLastFwdRateDate = 0.00;

                            if (m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                            {
                                _Terminal_strBidRateExistingGridLastFwdRateDate = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                _Terminal_strAskRateExistingGridLastFwdRateDate = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                _Terminal_dblBidRateExistingGridLastFwdRateDate = Convert.ToDouble(_Terminal_strBidRateExistingGridLastFwdRateDate);
                                _Terminal_dblAskRateExistingGridLastFwdRateDate = Convert.ToDouble(_Terminal_strAskRateExistingGridLastFwdRateDate);
                            }

                            // Calculator bookkeeping, repeated in each route. A null date cell
                            // makes the code insert a blank row before the grid's last row and
                            // append the date to m_objCalclatedDatesArrList. Otherwise the list
                            // entry at m_nRowIndex is overwritten if it exists. When m_nRowIndex
                            // is the last row, the inserted row takes that index, so the values
                            // land in it and an empty row stays at the bottom.
                            if (f_nRequestType == 0)
                            {

                                if (m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value == null)
                                {
                                    m_dgvGridViewCalculator.Rows.Insert((m_dgvGridViewCalculator.Rows.Count) - 1, 1);
                                    m_objCalclatedDatesArrList.Add(_Terminal_strDateCalculate);
                                }
                                else if (m_objCalclatedDatesArrList.Count > m_nRowIndex)
                                {
                                    m_objCalclatedDatesArrList[m_nRowIndex] = _Terminal_strDateCalculate;
                                }

                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value = _Terminal_strDateCalculate.ToString();

                                // The day column stays empty for the current date.
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[2].Value = "";

                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                            }

                            // In "True Decimal" format the grid values are multiplied by
                            // m_nDefaultFormatConverter before the division by 100 below. The
                            // row-0 spot they are added to is never scaled.
                            if (((Control)(m_TPComboBoxFormat)).Text == "True Decimal")
                            {
                                _Terminal_SellRate = _Terminal_SellRate * m_nDefaultFormatConverter;
                                _Terminal_BuyRate = _Terminal_BuyRate * m_nDefaultFormatConverter;

                                _Terminal_dblBidRateExistingGridLastFwdRateDate = _Terminal_dblBidRateExistingGridLastFwdRateDate * m_nDefaultFormatConverter;
                                _Terminal_dblAskRateExistingGridLastFwdRateDate = _Terminal_dblAskRateExistingGridLastFwdRateDate * m_nDefaultFormatConverter;
                            }

                            // Worked example without scaling: row-3 bid/ask 10/12 and row-1
                            // bid/ask 20/22 give _Terminal_dblPremiumPaise = -(12 + 22) / 100 =
                            // -0.34 and _Terminal_dblDiscountPaise = -(10 + 20) / 100 = -0.30.
                            _Terminal_dblPremiumPaise = -((_Terminal_BuyRate + _Terminal_dblAskRateExistingGridLastFwdRateDate) / 100d);
                            _Terminal_dblDiscountPaise = -((_Terminal_SellRate + _Terminal_dblBidRateExistingGridLastFwdRateDate) / 100d);

                            if (f_nRequestType == 0)
                            {
                                // The calculator shows positive sums with the bid sum first:
                                // 0.3000 and 0.3400 in the example. The forwards grid gets the
                                // negated values, with the ask-side sum in the Bid column.
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = Convert.ToDouble(((_Terminal_SellRate + _Terminal_dblBidRateExistingGridLastFwdRateDate) / 100d)).ToString("0.0000");
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = Convert.ToDouble(((_Terminal_BuyRate + _Terminal_dblAskRateExistingGridLastFwdRateDate) / 100d)).ToString("0.0000");
                            }

                            if (f_nRequestType == 1)
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value = Convert.ToDouble(_Terminal_dblPremiumPaise).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value = Convert.ToDouble(_Terminal_dblDiscountPaise).ToString("0.0000");
                            }

                            if (f_nRequestType == 2)
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value = Convert.ToDouble(_Terminal_dblPremiumPaise).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value = Convert.ToDouble(_Terminal_dblDiscountPaise).ToString("0.0000");
                            }

                            // The row-0 spot text is parsed here; an empty spot cell throws into
                            // the catch.
                            _Terminal_strGridLastFwdRateDate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            _Terminal_strGridLastFwdRateDateNextMonth = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                            _Terminal_dblFwd1FwdBid = Convert.ToDouble(_Terminal_strGridLastFwdRateDate);
                            _Terminal_dblFwd1FwdAsk = Convert.ToDouble(_Terminal_strGridLastFwdRateDateNextMonth);

                            // Outright = spot + premium. With spot 83.1000/83.1200 and the example
                            // premiums, bid = 83.1000 - 0.34 = 82.7600 and ask = 83.1200 - 0.30 =
                            // 82.8200.
                            _Terminal_dblFwd1FwdBidPaise = _Terminal_dblPremiumPaise + _Terminal_dblFwd1FwdBid;
                            _Terminal_dblFwd1FwdAskPaise = _Terminal_dblDiscountPaise + _Terminal_dblFwd1FwdAsk;

                            // Outrights go to calculator cells 7 and 8, to cells 3 and 4 for the
                            // base side, or to cells 8 and 9 for the forward side. Every route
                            // uses this mapping.
                            if (f_nRequestType == 0)
                            {
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[7].Value = Convert.ToDouble(_Terminal_dblFwd1FwdBidPaise).ToString("0.0000");
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(_Terminal_dblFwd1FwdAskPaise).ToString("0.0000");
                            }

                            if (f_nRequestType == 1)
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = Convert.ToDouble(_Terminal_dblFwd1FwdBidPaise).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = Convert.ToDouble(_Terminal_dblFwd1FwdAskPaise).ToString("0.0000");
                            }

                            if (f_nRequestType == 2)
                            {
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(_Terminal_dblFwd1FwdBidPaise).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = Convert.ToDouble(_Terminal_dblFwd1FwdAskPaise).ToString("0.0000");
                            }
                        }

                        else if (DateTime.Compare(dtEnterdate.Date, m_dtCalculateSpotdate.Date) == 0)
                        {
                            // Spot-date route, reached only when the spot date differs from the
                            // current date, since the current-date test comes first. There is no
                            // premium, so the premium cells read 0.0000 and the outrights are the
                            // row-0 text copied without reformatting.
                            if (f_nRequestType == 0)
                            {

                                if (m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value == null)
                                {
                                    m_dgvGridViewCalculator.Rows.Insert((m_dgvGridViewCalculator.Rows.Count) - 1, 1);
                                    m_objCalclatedDatesArrList.Add(_Terminal_strDateCalculate);
                                }
                                else if (m_objCalclatedDatesArrList.Count > m_nRowIndex)
                                {
                                    m_objCalclatedDatesArrList[m_nRowIndex] = _Terminal_strDateCalculate;
                                }

                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value = _Terminal_strDateCalculate.ToString();

                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[2].Value = "";

                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                            }

                            if (f_nRequestType == 0)
                            {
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

                        else if (DateTime.Compare(dtEnterdate.Date, m_dtCalculateT1date.Date) == 0)
                        {
                            // T1 route: the premium is row 3 alone. If either side of row 3 is
                            // empty, nothing is written and "Data Not Available" is shown.
                            if (m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                            {

                                if (f_nRequestType == 0)
                                {

                                    if (m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value == null)
                                    {
                                        m_dgvGridViewCalculator.Rows.Insert((m_dgvGridViewCalculator.Rows.Count) - 1, 1);
                                        m_objCalclatedDatesArrList.Add(_Terminal_strDateCalculate);
                                    }
                                    else if (m_objCalclatedDatesArrList.Count > m_nRowIndex)
                                    {
                                        m_objCalclatedDatesArrList[m_nRowIndex] = _Terminal_strDateCalculate;
                                    }

                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value = _Terminal_strDateCalculate.ToString();

                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[2].Value = "";

                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                                }

                                // Row 3 is parsed into the Fwd1Fwd pair only as the premium
                                // source. The pair is overwritten with the row-0 spot a few lines
                                // below.
                                _Terminal_strGridLastFwdRateDate = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                _Terminal_strGridLastFwdRateDateNextMonth = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                _Terminal_dblFwd1FwdBid = Convert.ToDouble(_Terminal_strGridLastFwdRateDate);
                                _Terminal_dblFwd1FwdAsk = Convert.ToDouble(_Terminal_strGridLastFwdRateDateNextMonth);

                                if (((Control)(m_TPComboBoxFormat)).Text == "True Decimal")
                                {
                                    _Terminal_dblFwd1FwdBid = _Terminal_dblFwd1FwdBid * m_nDefaultFormatConverter;
                                    _Terminal_dblFwd1FwdAsk = _Terminal_dblFwd1FwdAsk * m_nDefaultFormatConverter;
                                }

                                // Bid and ask cross as in the current-date route: the negated ask
                                // becomes the value written to the Bid column. Example: row-3
                                // bid/ask 15/17 give -0.17 and -0.15 for the forwards grid, while
                                // the calculator shows 0.1500 and 0.1700.
                                _Terminal_dblPremiumPaise = -_Terminal_dblFwd1FwdAsk / 100d;
                                _Terminal_dblDiscountPaise = -_Terminal_dblFwd1FwdBid / 100d;

                                if (f_nRequestType == 0)
                                {
                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = Convert.ToDouble(_Terminal_dblFwd1FwdBid / 100d).ToString("0.0000");
                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = Convert.ToDouble(_Terminal_dblFwd1FwdAsk / 100d).ToString("0.0000");
                                }

                                if (f_nRequestType == 1)
                                {
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value = Convert.ToDouble(_Terminal_dblPremiumPaise).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value = Convert.ToDouble(_Terminal_dblDiscountPaise).ToString("0.0000");
                                }

                                if (f_nRequestType == 2)
                                {
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value = Convert.ToDouble(_Terminal_dblPremiumPaise).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value = Convert.ToDouble(_Terminal_dblDiscountPaise).ToString("0.0000");
                                }

                                // The row-0 spot replaces the row-3 values before the outrights
                                // are built.
                                _Terminal_strGridLastFwdRateDate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                _Terminal_strGridLastFwdRateDateNextMonth = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                _Terminal_dblFwd1FwdBid = Convert.ToDouble(_Terminal_strGridLastFwdRateDate);
                                _Terminal_dblFwd1FwdAsk = Convert.ToDouble(_Terminal_strGridLastFwdRateDateNextMonth);

                                _Terminal_dblFwd1FwdBidPaise = _Terminal_dblPremiumPaise + _Terminal_dblFwd1FwdBid;
                                _Terminal_dblFwd1FwdAskPaise = _Terminal_dblDiscountPaise + _Terminal_dblFwd1FwdAsk;

                                if (f_nRequestType == 0)
                                {
                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[7].Value = Convert.ToDouble(_Terminal_dblFwd1FwdBidPaise).ToString("0.0000");
                                    m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(_Terminal_dblFwd1FwdAskPaise).ToString("0.0000");
                                }

                                if (f_nRequestType == 1)
                                {
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = Convert.ToDouble(_Terminal_dblFwd1FwdBidPaise).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = Convert.ToDouble(_Terminal_dblFwd1FwdAskPaise).ToString("0.0000");
                                }

                                if (f_nRequestType == 2)
                                {
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(_Terminal_dblFwd1FwdBidPaise).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = Convert.ToDouble(_Terminal_dblFwd1FwdAskPaise).ToString("0.0000");
                                }
                            }
                            else
                            {
                                CTopMostMessageBox.Show("Data Not Available", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }

                        else if (DateTime.Compare(dtEnterdate.Date, m_dtCalculateSpotdate.Date) > 0)
                        {

                            // First-month route, used when the requested date's MMM-yyyy key
                            // equals row 4's symbol. The premium is interpolated from zero at the
                            // spot date up to the matched row's rates at that row's last forward
                            // date.
                            if (_Terminal_strMonthEndDateCalculateExchange == m_dgvGridView.Rows[4].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString())
                            {
                                // The loop does not stop at a match. If several rows from row 4 on
                                // carry the same key, the last one supplies the rates and the end
                                // date; row 4 itself matched, so one is always found.
                                for (int i = 4; i < m_dgvGridView.Rows.Count; i++)
                                {
                                    if (m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString() == _Terminal_strMonthEndDateCalculateExchange)
                                    {
                                        nRowCountGridLastFwdDate = i;
                                        _Terminal_strDateGridLastFwdRateDateNextMonth = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                    }
                                }

                                // Only this row's rates are needed, since the lower end is zero.
                                // If either side is empty, the warning is shown and nothing else
                                // is written.
                                if (m_dgvGridView.Rows[nRowCountGridLastFwdDate].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nRowCountGridLastFwdDate].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                {

                                    if (f_nRequestType == 0)
                                    {

                                        if (m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value == null)
                                        {
                                            m_dgvGridViewCalculator.Rows.Insert((m_dgvGridViewCalculator.Rows.Count) - 1, 1);
                                            m_objCalclatedDatesArrList.Add(_Terminal_strDateCalculate);
                                        }
                                        else if (m_objCalclatedDatesArrList.Count > m_nRowIndex)
                                        {
                                            m_objCalclatedDatesArrList[m_nRowIndex] = _Terminal_strDateCalculate;
                                        }

                                        m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value = _Terminal_strDateCalculate.ToString();

                                        // Days from spot to the requested date fill the day column
                                        // here and in the later-month route.
                                        m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[2].Value = dblDays;

                                        m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                                        m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                                    }

                                    // The lower end is fixed at zero, the premium at the spot
                                    // date.
                                    _Terminal_dblGridPremiumPaiseBid = 0.00;
                                    _Terminal_dblGridDiscountPaiseAsk = 0.00;

                                    _Terminal_strGridLastFwdRateDateCurrentMonth = m_dgvGridView.Rows[nRowCountGridLastFwdDate].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    _Terminal_strGridLastFwdRateDateNextTwoMonth = m_dgvGridView.Rows[nRowCountGridLastFwdDate].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                    _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth = Convert.ToDouble(_Terminal_strGridLastFwdRateDateCurrentMonth.ToString());
                                    _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth = Convert.ToDouble(_Terminal_strGridLastFwdRateDateNextTwoMonth.ToString());

                                    dtResultDateGrid = Convert.ToDateTime(_Terminal_strDateGridLastFwdRateDateNextMonth);

                                    // The interpolation span runs from spot to the matched row's
                                    // date, and the elapsed part from spot to the requested date.
                                    // If the matched row's date equals spot, the span is zero and
                                    // the double division yields infinity or NaN rather than an
                                    // exception.
                                    m_objTimespanDateGrid = dtResultDateGrid.Date - m_dtCalculateSpotdate.Date;

                                    double _dblTotalDaysDateGrid = m_objTimespanDateGrid.TotalDays;

                                    m_objTimespanT1date = dtEnterdate.Date - m_dtCalculateSpotdate.Date;

                                    double _dblTotalDaysT1date = m_objTimespanT1date.TotalDays;

                                    // Scaling zero leaves it zero, so under "True Decimal" only
                                    // the matched row's rates change in this route.
                                    if (((Control)(m_TPComboBoxFormat)).Text == "True Decimal")
                                    {
                                        _Terminal_dblGridPremiumPaiseBid = _Terminal_dblGridPremiumPaiseBid * m_nDefaultFormatConverter;
                                        _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth = _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth * m_nDefaultFormatConverter;
                                        _Terminal_dblGridDiscountPaiseAsk = _Terminal_dblGridDiscountPaiseAsk * m_nDefaultFormatConverter;
                                        _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth = _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth * m_nDefaultFormatConverter;
                                    }

                                    // Example: matched-row bid 30, 20 days from spot to the row's
                                    // date, and 10 days to the requested date give 0 + (30 - 0) /
                                    // 20 × 10 = 15. That becomes 0.1500 after the division by 100
                                    // below.
                                    _Terminal_dblInterpolationValueBid = _Terminal_dblGridPremiumPaiseBid + ((_Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth - _Terminal_dblGridPremiumPaiseBid) / _dblTotalDaysDateGrid) * _dblTotalDaysT1date;

                                    // GBPINR and JPYINR values are divided by 10000 instead of
                                    // 100, which gives 0.0015 in the example. The name is read
                                    // from the combo box text, so any other text, empty included,
                                    // uses 100.
                                    if (((Control)(m_TPComboBoxCurrencyName)).Text == "GBPINR" || ((Control)(m_TPComboBoxCurrencyName)).Text == "JPYINR")
                                    {
                                        _Terminal_dblInterpolationValueBid = _Terminal_dblInterpolationValueBid / 10000d;
                                    }

                                    else
                                    {
                                        _Terminal_dblInterpolationValueBid = _Terminal_dblInterpolationValueBid / 100d;
                                    }

                                    if (f_nRequestType == 0)
                                    {
                                        m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = Convert.ToDouble(_Terminal_dblInterpolationValueBid).ToString("0.0000");
                                    }

                                    // The ask side repeats the interpolation with the matched
                                    // row's ask rate. Neither side is negated in this route,
                                    // unlike the current-date and T1 routes.
                                    _Terminal_dblInterpolationValueAsk = _Terminal_dblGridDiscountPaiseAsk + ((_Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth - _Terminal_dblGridDiscountPaiseAsk) / _dblTotalDaysDateGrid) * _dblTotalDaysT1date;

                                    if (((Control)(m_TPComboBoxCurrencyName)).Text == "GBPINR" || ((Control)(m_TPComboBoxCurrencyName)).Text == "JPYINR")
                                    {
                                        _Terminal_dblInterpolationValueAsk = _Terminal_dblInterpolationValueAsk / 10000d;
                                    }

                                    else
                                    {
                                        _Terminal_dblInterpolationValueAsk = _Terminal_dblInterpolationValueAsk / 100d;
                                    }

                                    if (f_nRequestType == 0)
                                    {
                                        m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = Convert.ToDouble(_Terminal_dblInterpolationValueAsk).ToString("0.0000");
                                    }

                                    if (f_nRequestType == 1)
                                    {
                                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value = Convert.ToDouble(_Terminal_dblInterpolationValueBid).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value = Convert.ToDouble(_Terminal_dblInterpolationValueAsk).ToString("0.0000");
                                    }

                                    if (f_nRequestType == 2)
                                    {
                                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value = Convert.ToDouble(_Terminal_dblInterpolationValueBid).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value = Convert.ToDouble(_Terminal_dblInterpolationValueAsk).ToString("0.0000");
                                    }

                                    _Terminal_strGridLastFwdRateDate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    _Terminal_strGridLastFwdRateDateNextMonth = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                    _Terminal_dblFwd1FwdBid = Convert.ToDouble(_Terminal_strGridLastFwdRateDate.ToString());
                                    _Terminal_dblFwd1FwdAsk = Convert.ToDouble(_Terminal_strGridLastFwdRateDateNextMonth.ToString());

                                    // Outright = interpolated premium + row-0 spot, written with
                                    // the same cell mapping as before.
                                    _Terminal_dblFwd2FwdBid = _Terminal_dblInterpolationValueBid + _Terminal_dblFwd1FwdBid;
                                    _Terminal_dblFwd2FwdAsk = _Terminal_dblInterpolationValueAsk + _Terminal_dblFwd1FwdAsk;

                                    if (f_nRequestType == 0)
                                    {
                                        m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[7].Value = Convert.ToDouble(_Terminal_dblFwd2FwdBid).ToString("0.0000");
                                        m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(_Terminal_dblFwd2FwdAsk).ToString("0.0000");
                                    }

                                    if (f_nRequestType == 1)
                                    {
                                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = Convert.ToDouble(_Terminal_dblFwd2FwdBid).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = Convert.ToDouble(_Terminal_dblFwd2FwdAsk).ToString("0.0000");
                                    }

                                    if (f_nRequestType == 2)
                                    {
                                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(_Terminal_dblFwd2FwdBid).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = Convert.ToDouble(_Terminal_dblFwd2FwdAsk).ToString("0.0000");
                                    }
                                }
                                else
                                {
                                    CTopMostMessageBox.Show("Data Not Available", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }

                            else if (_Terminal_strMonthEndDateCalculateExchange != _Terminal_strMonthEndDateCalculateExchangeCurrentMonth)
                            {
                                // Later-month route, used when the requested month is neither row
                                // 4's month nor the current month. It finds two adjacent rows
                                // whose last forward dates bracket the date and interpolates
                                // between their rates. A current-month date that does not match
                                // row 4 enters no route, gets no figures and shows no message.
                                _Terminal_strCurrentDate = "";
                                _Terminal_strT1Date = "";

                                _Terminal_dblGridPremiumPaiseBid = 0.00;
                                _Terminal_dblGridDiscountPaiseAsk = 0.00;

                                // For EURINR the loop runs one step further (i up to Rows.Count),
                                // so the exact-match test also reaches the last row. The year test
                                // is kept below Rows.Count so that Rows[i] stays in range.
                                if (((Control)(m_TPComboBoxCurrencyName)).Text == "EURINR")
                                {

                                    // The exact-match test reads row i - 1, so it begins at row 3.
                                    for (int i = 4; i <= m_dgvGridView.Rows.Count; i++)
                                    {

                                        // On an exact match, i steps back to the matched row. That
                                        // row becomes the upper end (T1Date), the row above it the
                                        // lower end (CurrentDate), and the search stops. Example:
                                        // a match on row 7 pairs rows 6 and 7.
                                        if (m_dgvGridView.Rows[i - 1].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString() == _Terminal_strMonthEndDateCalculateExchange)
                                        {
                                            i = i - 1;
                                            nRowCountGridLastFwdDate = i;
                                            _Terminal_strCurrentDate = m_dgvGridView.Rows[i - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                            _Terminal_strT1Date = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                            break;
                                        }

                                        // From row 16 on, a row is also accepted by comparing the
                                        // part after the first hyphen; for the MMM-yyyy key that
                                        // part is the four-digit year. This test does not stop the
                                        // loop, so a later year match replaces an earlier one
                                        // unless an exact match breaks out first.
                                        if (i >= 16 && i < m_dgvGridView.Rows.Count)
                                        {

                                            string[] strPartsMonth = _Terminal_strMonthEndDateCalculateExchange.Split('-');
                                            _Terminal_strMonthEndDateCalculateCurrentMonth = strPartsMonth[1].ToString();

                                            string[] strPartsGridMonth = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString().Split('-');
                                            string strGridMonth = strPartsGridMonth[1].ToString();

                                            if (strGridMonth == _Terminal_strMonthEndDateCalculateCurrentMonth)
                                            {

                                                // A year match on row 16 itself pairs rows 16 and
                                                // 17. A match on any later row i pairs rows i - 1
                                                // and i.
                                                if (i == 16)
                                                {
                                                    nRowCountGridLastFwdDate = i + 1;
                                                }

                                                else
                                                {
                                                    nRowCountGridLastFwdDate = i;
                                                }

                                                _Terminal_strCurrentDate = m_dgvGridView.Rows[nRowCountGridLastFwdDate - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                _Terminal_strT1Date = m_dgvGridView.Rows[nRowCountGridLastFwdDate].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();

                                            }

                                        }

                                    }

                                }

                                else
                                {

                                    // Same search as the EURINR branch, except that the
                                    // exact-match test stops at row Rows.Count - 2. The year test
                                    // needs no separate upper bound, because i already stays below
                                    // Rows.Count.
                                    for (int i = 4; i < m_dgvGridView.Rows.Count; i++)
                                    {

                                        if (m_dgvGridView.Rows[i - 1].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString() == _Terminal_strMonthEndDateCalculateExchange)
                                        {
                                            i = i - 1;
                                            nRowCountGridLastFwdDate = i;
                                            _Terminal_strCurrentDate = m_dgvGridView.Rows[i - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                            _Terminal_strT1Date = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                            break;
                                        }

                                        if (i >= 16)
                                        {

                                            string[] strPartsMonth = _Terminal_strMonthEndDateCalculateExchange.Split('-');
                                            _Terminal_strMonthEndDateCalculateCurrentMonth = strPartsMonth[1].ToString();

                                            string[] strPartsGridMonth = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString().Split('-');
                                            string strGridMonth = strPartsGridMonth[1].ToString();

                                            if (strGridMonth == _Terminal_strMonthEndDateCalculateCurrentMonth)
                                            {

                                                if (i == 16)
                                                {
                                                    nRowCountGridLastFwdDate = i + 1;
                                                }

                                                else
                                                {
                                                    nRowCountGridLastFwdDate = i;
                                                }

                                                _Terminal_strCurrentDate = m_dgvGridView.Rows[nRowCountGridLastFwdDate - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                _Terminal_strT1Date = m_dgvGridView.Rows[nRowCountGridLastFwdDate].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();

                                            }

                                        }

                                    }

                                }

                                // Zero means neither search matched: nothing is written and no
                                // message appears. Otherwise both bracketing rows need both rates,
                                // or the warning is shown.
                                if (nRowCountGridLastFwdDate > 0)
                                {
                                    if (m_dgvGridView.Rows[nRowCountGridLastFwdDate].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nRowCountGridLastFwdDate].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nRowCountGridLastFwdDate - 1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nRowCountGridLastFwdDate - 1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                    {

                                        if (f_nRequestType == 0)
                                        {

                                            if (m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value == null)
                                            {
                                                m_dgvGridViewCalculator.Rows.Insert((m_dgvGridViewCalculator.Rows.Count) - 1, 1);
                                                m_objCalclatedDatesArrList.Add(_Terminal_strDateCalculate);
                                            }
                                            else if (m_objCalclatedDatesArrList.Count > m_nRowIndex)
                                            {
                                                m_objCalclatedDatesArrList[m_nRowIndex] = _Terminal_strDateCalculate;
                                            }

                                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value = _Terminal_strDateCalculate.ToString();

                                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[2].Value = dblDays;

                                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;
                                        }

                                        // The lower end is the row above the match
                                        // (nRowCountGridLastFwdDate - 1). The upper end is the
                                        // matched row, whose rates go into the Existing pair.
                                        _Terminal_strGridLastFwdRateDateCurrentMonth = m_dgvGridView.Rows[nRowCountGridLastFwdDate - 1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();

                                        _Terminal_strGridLastFwdRateDateNextTwoMonth = m_dgvGridView.Rows[nRowCountGridLastFwdDate - 1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                        _Terminal_dblGridPremiumPaiseBid = Convert.ToDouble(_Terminal_strGridLastFwdRateDateCurrentMonth.ToString());
                                        _Terminal_dblGridDiscountPaiseAsk = Convert.ToDouble(_Terminal_strGridLastFwdRateDateNextTwoMonth.ToString());

                                        _Terminal_strGridLastFwdRateDateCurrentMonth = m_dgvGridView.Rows[nRowCountGridLastFwdDate].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();

                                        _Terminal_strGridLastFwdRateDateNextTwoMonth = m_dgvGridView.Rows[nRowCountGridLastFwdDate].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                        _Terminal_dblBidRateExistingGridLastFwdRateDate = Convert.ToDouble(_Terminal_strGridLastFwdRateDateCurrentMonth.ToString());
                                        _Terminal_dblAskRateExistingGridLastFwdRateDate = Convert.ToDouble(_Terminal_strGridLastFwdRateDateNextTwoMonth.ToString());

                                        // Empty date text in either bracketing row makes
                                        // Convert.ToDateTime throw into the catch.
                                        DateTime dtResultCurrentDate = Convert.ToDateTime(_Terminal_strCurrentDate);
                                        DateTime dtResultT1Date = Convert.ToDateTime(_Terminal_strT1Date);

                                        // The span is the number of days between the two rows'
                                        // dates; the elapsed part counts from the lower row's date
                                        // to the requested date. Example: lower 50, upper 80, rows
                                        // 30 days apart, requested date 10 days after the lower
                                        // row: 50 + (80 - 50) / 30 × 10 = 60, shown as 0.6000.
                                        m_objTimespanDateGrid = dtResultT1Date.Date - dtResultCurrentDate.Date;

                                        double _dblTotalDays = m_objTimespanDateGrid.TotalDays;

                                        m_objTimespanT1date = dtEnterdate.Date - dtResultCurrentDate.Date;

                                        double _dblTotalDaysT1date = m_objTimespanT1date.TotalDays;

                                        // Here both ends are real rates, so "True Decimal" scales
                                        // both before interpolating.
                                        if (((Control)(m_TPComboBoxFormat)).Text == "True Decimal")
                                        {
                                            _Terminal_dblGridPremiumPaiseBid = _Terminal_dblGridPremiumPaiseBid * m_nDefaultFormatConverter;
                                            _Terminal_dblBidRateExistingGridLastFwdRateDate = _Terminal_dblBidRateExistingGridLastFwdRateDate * m_nDefaultFormatConverter;
                                            _Terminal_dblGridDiscountPaiseAsk = _Terminal_dblGridDiscountPaiseAsk * m_nDefaultFormatConverter;
                                            _Terminal_dblAskRateExistingGridLastFwdRateDate = _Terminal_dblAskRateExistingGridLastFwdRateDate * m_nDefaultFormatConverter;
                                        }

                                        _Terminal_dblInterpolationValueBid = 0.00;
                                        _Terminal_dblInterpolationValueBid = _Terminal_dblGridPremiumPaiseBid + ((_Terminal_dblBidRateExistingGridLastFwdRateDate - _Terminal_dblGridPremiumPaiseBid) / _dblTotalDays) * _dblTotalDaysT1date;

                                        // The currency divisor follows the same rule as in the
                                        // first-month route.
                                        if (((Control)(m_TPComboBoxCurrencyName)).Text == "GBPINR" || ((Control)(m_TPComboBoxCurrencyName)).Text == "JPYINR")
                                        {
                                            _Terminal_dblInterpolationValueBid = _Terminal_dblInterpolationValueBid / 10000d;
                                        }

                                        else
                                        {
                                            _Terminal_dblInterpolationValueBid = _Terminal_dblInterpolationValueBid / 100d;
                                        }

                                        if (f_nRequestType == 0)
                                        {
                                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = Convert.ToDouble(_Terminal_dblInterpolationValueBid).ToString("0.0000");
                                        }

                                        _Terminal_dblInterpolationValueAsk = 0.00;
                                        _Terminal_dblInterpolationValueAsk = _Terminal_dblGridDiscountPaiseAsk + ((_Terminal_dblAskRateExistingGridLastFwdRateDate - _Terminal_dblGridDiscountPaiseAsk) / _dblTotalDays) * _dblTotalDaysT1date;

                                        if (((Control)(m_TPComboBoxCurrencyName)).Text == "GBPINR" || ((Control)(m_TPComboBoxCurrencyName)).Text == "JPYINR")
                                        {
                                            _Terminal_dblInterpolationValueAsk = _Terminal_dblInterpolationValueAsk / 10000d;
                                        }

                                        else
                                        {
                                            _Terminal_dblInterpolationValueAsk = _Terminal_dblInterpolationValueAsk / 100d;
                                        }

                                        if (f_nRequestType == 0)
                                        {
                                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = Convert.ToDouble(_Terminal_dblInterpolationValueAsk).ToString("0.0000");
                                        }

                                        if (f_nRequestType == 1)
                                        {
                                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value = Convert.ToDouble(_Terminal_dblInterpolationValueBid).ToString("0.0000");
                                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value = Convert.ToDouble(_Terminal_dblInterpolationValueAsk).ToString("0.0000");
                                        }

                                        if (f_nRequestType == 2)
                                        {
                                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value = Convert.ToDouble(_Terminal_dblInterpolationValueBid).ToString("0.0000");
                                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value = Convert.ToDouble(_Terminal_dblInterpolationValueAsk).ToString("0.0000");
                                        }

                                        // Outright = interpolated premium + row-0 spot, mapped to
                                        // cells as in every route.
                                        _Terminal_strGridLastFwdRateDate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        _Terminal_strGridLastFwdRateDateNextMonth = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                        _Terminal_dblFwd1FwdBid = Convert.ToDouble(_Terminal_strGridLastFwdRateDate.ToString());
                                        _Terminal_dblFwd1FwdAsk = Convert.ToDouble(_Terminal_strGridLastFwdRateDateNextMonth.ToString());

                                        _Terminal_dblFwd2FwdBid = _Terminal_dblInterpolationValueBid + _Terminal_dblFwd1FwdBid;
                                        _Terminal_dblFwd2FwdAsk = _Terminal_dblInterpolationValueAsk + _Terminal_dblFwd1FwdAsk;

                                        if (f_nRequestType == 0)
                                        {
                                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[7].Value = Convert.ToDouble(_Terminal_dblFwd2FwdBid).ToString("0.0000");
                                            m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(_Terminal_dblFwd2FwdAsk).ToString("0.0000");
                                        }

                                        if (f_nRequestType == 1)
                                        {
                                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value = Convert.ToDouble(_Terminal_dblFwd2FwdBid).ToString("0.0000");
                                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value = Convert.ToDouble(_Terminal_dblFwd2FwdAsk).ToString("0.0000");
                                        }

                                        if (f_nRequestType == 2)
                                        {
                                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(_Terminal_dblFwd2FwdBid).ToString("0.0000");
                                            m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value = Convert.ToDouble(_Terminal_dblFwd2FwdAsk).ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show("Data Not Available", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                        }

                        // Runs for every in-grid request whichever route was taken, including ones
                        // that stopped at a warning or matched no route.
                        DisableSortingCalc();

                        // Forward-to-forward step for types 1 and 2. It runs only when cells 2 and
                        // 7 (read as base and forward dates) and the outrights in cells 3, 4, 8
                        // and 9 are all filled, so setting one side computes it only if the other
                        // side is already in place.
                        if (f_nRequestType == 1 || f_nRequestType == 2)
                        {
                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[2].Value) != "" && Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[7].Value) != "" && Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value) != "" && Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value) != "" && Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[8].Value) != "" && Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[9].Value) != "")
                            {
                                DateTime dtResultBaseDate = Convert.ToDateTime(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[2].Value);
                                DateTime dtResultForwardDate = Convert.ToDateTime(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[7].Value);

                                // Days from base date to forward date go into cell 10, replacing
                                // the spot-based count.
                                m_objTimeSpan = dtResultForwardDate.Date - dtResultBaseDate.Date;
                                dblDays = m_objTimeSpan.TotalDays;

                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[10].Value = dblDays;

                                // Each value starts at zero, so an empty FF1 or FF2 cell counts as
                                // a zero premium.
                                _Terminal_dblGridPremiumPaiseBid = 0.00;
                                _Terminal_dblGridDiscountPaiseAsk = 0.00;
                                _Terminal_dblFwd2FwdBid = 0.00;
                                _Terminal_dblFwd2FwdAsk = 0.00;
                                _Terminal_dblFwd1FwdBid = 0.00;
                                _Terminal_dblFwd1FwdAsk = 0.00;

                                // FF1 premiums go into the GridPremium/GridDiscount pair, FF2
                                // premiums into the Fwd2Fwd pair, and the base outrights (cells 3
                                // and 4) into the Fwd1Fwd pair.
                                if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value) != "")
                                {
                                    _Terminal_dblGridPremiumPaiseBid = Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Bid"].Value);
                                }

                                if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value) != "")
                                {
                                    _Terminal_dblGridDiscountPaiseAsk = Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF1Ask"].Value);
                                }

                                if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value) != "")
                                {
                                    _Terminal_dblFwd2FwdBid = Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Bid"].Value);
                                }

                                if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value) != "")
                                {
                                    _Terminal_dblFwd2FwdAsk = Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["FF2Ask"].Value);
                                }

                                if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value) != "")
                                {
                                    _Terminal_dblFwd1FwdBid = Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[3].Value);
                                }

                                if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value) != "")
                                {
                                    _Terminal_dblFwd1FwdAsk = Convert.ToDouble(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[4].Value);
                                }

                                _Terminal_dblBidRateExistingGridLastFwdRateDate = 0.00;
                                _Terminal_dblAskRateExistingGridLastFwdRateDate = 0.00;
                                _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth = 0.00;
                                _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth = 0.00;

                                // Bid and ask cross: the forward-to-forward bid is FF2Bid minus
                                // FF1Ask, and the ask is FF2Ask minus FF1Bid. Example: FF1
                                // -0.34/-0.30 and FF2 0.60/0.65 give 0.60 - (-0.30) = 0.90 and
                                // 0.65 - (-0.34) = 0.99.
                                _Terminal_dblBidRateExistingGridLastFwdRateDate = _Terminal_dblFwd2FwdBid - _Terminal_dblGridDiscountPaiseAsk;
                                _Terminal_dblAskRateExistingGridLastFwdRateDate = _Terminal_dblFwd2FwdAsk - _Terminal_dblGridPremiumPaiseBid;

                                // The differences are added to the base outrights for cells 13 and
                                // 14. With base outrights 82.7600/82.8200, the example gives
                                // 83.6600/83.8100.
                                _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth = _Terminal_dblFwd1FwdBid + _Terminal_dblBidRateExistingGridLastFwdRateDate;
                                _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth = _Terminal_dblFwd1FwdAsk + _Terminal_dblAskRateExistingGridLastFwdRateDate;

                                // In "Standard" format only the differences for cells 11 and 12
                                // are multiplied by m_nDefaultFormatConverter. Cells 13 and 14
                                // were already computed from the unscaled values.
                                if (((Control)(m_TPComboBoxFormat)).Text == "Standard")
                                {
                                    _Terminal_dblBidRateExistingGridLastFwdRateDate = _Terminal_dblBidRateExistingGridLastFwdRateDate * m_nDefaultFormatConverter;
                                    _Terminal_dblAskRateExistingGridLastFwdRateDate = _Terminal_dblAskRateExistingGridLastFwdRateDate * m_nDefaultFormatConverter;
                                }

                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[11].Value = _Terminal_dblBidRateExistingGridLastFwdRateDate.ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[12].Value = _Terminal_dblAskRateExistingGridLastFwdRateDate.ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[13].Value = _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth.ToString("0.0000");
                                m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[14].Value = _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth.ToString("0.0000");
                            }
                        }

                        // Records the row's symbols and dates in m_objMonthEndFwdDateDataTable at
                        // the grid row's index, so the table's row order follows
                        // m_dgvGridViewForwards.
                        if (f_nRequestType == 1 || f_nRequestType == 2)
                        {
                            // EditedFormattedValue gives the combo's displayed value, including an
                            // edit not yet committed.
                            string strFwdBaseSymbol = Convert.ToString(objDataGridViewComboBoxCellFwdBase.EditedFormattedValue);
                            string strFwdFwdSymbol = Convert.ToString(objDataGridViewComboBoxCellFwdFwd.EditedFormattedValue);
                            string strFwdBaseDate = Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[2].Value);
                            string strFwdFwdDate = Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells[7].Value);

                            // NewRow returns a detached row with the table's columns; it joins the
                            // table only through InsertAt or Add below.
                            DataRow objFwdRow = m_objMonthEndFwdDateDataTable.NewRow();

                            objFwdRow["BaseSymbol"] = strFwdBaseSymbol;
                            objFwdRow["BaseDate"] = strFwdBaseDate;
                            objFwdRow["FwdSymbol"] = strFwdFwdSymbol;
                            objFwdRow["FwdDate"] = strFwdFwdDate;

                            // An existing table row at this index is replaced by removing it and
                            // inserting the new one in the same position. When the table is
                            // shorter, only type 2 appends, and the appended row sits at
                            // m_nRowIndex only if the table held exactly m_nRowIndex rows. A type
                            // 1 request on a new grid row records nothing.
                            if (m_objMonthEndFwdDateDataTable.Rows.Count > m_nRowIndex)
                            {
                                m_objMonthEndFwdDateDataTable.Rows.RemoveAt(m_nRowIndex);
                                m_objMonthEndFwdDateDataTable.Rows.InsertAt(objFwdRow, m_nRowIndex);
                            }
                            else if (f_nRequestType == 2)
                            {
                                m_objMonthEndFwdDateDataTable.Rows.Add(objFwdRow);
                            }
                        }

                        // Setting the forward date on the last row of m_dgvGridViewForwards adds a
                        // row and prepares it with AddRowsInForwardGrid, until the grid holds
                        // twelve rows. m_bIsForwardGridAddLastRow records whether a row was added.
                        if ((f_nRequestType == 2) && (m_nRowIndex == m_dgvGridViewForwards.Rows.Count - 1))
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

                        // The calculator is capped at twelve rows. The insert above can push it to
                        // thirteen, in which case row 12, the last, is removed and
                        // m_bIsBrokenDateGridAddLastRow is set false.
                        if (f_nRequestType == 0)
                        {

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

                    else if (f_nRequestType != 0)
                    {
                        // Beyond the grid's last forward date, only type 0 may extrapolate; base
                        // and forward dates for the forwards grid are rejected.
                        CTopMostMessageBox.Show("Selected date is not a valid forward date", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    else
                    {
                        // Extrapolation route for type 0. Month ends are counted from the spot
                        // month, and rows 14 and 15 supply a per-month step.
                        DateTime dt1stMonthEndDate = m_dtCalculateSpotdate;

                        _Terminal_strMonthEndDateCalculate = GetMonthEndDate(m_dtCalculateSpotdate.Month, dt1stMonthEndDate.Year);

                        DateTime dtResultDate = GetValidDscDateforMonthlySystem(DateTime.Parse(_Terminal_strMonthEndDateCalculate), m_strHolidayList);

                        // If the spot date equals the spot month's end after
                        // GetValidDscDateforMonthlySystem adjusts it, counting restarts one day
                        // after that unadjusted month end, that is, in the next month.
                        if (DateTime.Compare(dtResultDate.Date, m_dtCalculateSpotdate.Date) == 0)
                        {
                            dt1stMonthEndDate = (DateTime.Parse(_Terminal_strMonthEndDateCalculate)).AddDays(1);
                        }

                        // The outer bound is the date GetMonthEndDate gives fourteen months after
                        // the start. Later dates get the invalid-date warning.
                        _Terminal_strMonthEndDateCalculate = GetMonthEndDate(dt1stMonthEndDate.AddMonths(14).Month, dt1stMonthEndDate.AddMonths(14).Year);
                        dtResultDateGrid = DateTime.Parse(_Terminal_strMonthEndDateCalculate);

                        DateTime dt2ndMonthEndDate = new DateTime();
                        string _Terminal_strMonthEndDateGrid = "";

                        _Terminal_dblBidRateExistingGridLastFwdRateDate = 0.00;
                        _Terminal_dblAskRateExistingGridLastFwdRateDate = 0.00;
                        _Terminal_dblGridPremiumPaiseBid = 0.00;
                        _Terminal_dblGridDiscountPaiseAsk = 0.00;

                        if (DateTime.Compare(dtEnterdate.Date, dtResultDateGrid.Date) <= 0)
                        {

                            // If either side of row 14 or either side of row 15 is empty, the step
                            // cannot be formed, and "Data Not Available" is shown.
                            if ((m_dgvGridView.Rows[14].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == "" || m_dgvGridView.Rows[14].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == "") || (m_dgvGridView.Rows[15].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == "" || m_dgvGridView.Rows[15].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == ""))
                            {
                                CTopMostMessageBox.Show("Data Not Available", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            else
                            {

                                // Row 15's last forward date is the first known point; the twelfth
                                // month end from the start is the next point.
                                _Terminal_strMonthEndDateGrid = Convert.ToString(m_dgvGridView.Rows[15].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value);

                                _Terminal_strMonthEndDateCalculate = GetMonthEndDate(dt1stMonthEndDate.AddMonths(12).Month, dt1stMonthEndDate.AddMonths(12).Year);
                                dt2ndMonthEndDate = DateTime.Parse(_Terminal_strMonthEndDateGrid);
                                dtResultDateGrid = DateTime.Parse(_Terminal_strMonthEndDateCalculate);

                                // Row 14 goes into the Existing pair and row 15 into the NextMonth
                                // pair. With step d = row 15 - row 14, the branches below choose
                                // the interval that holds the requested date.
                                _Terminal_dblBidRateExistingGridLastFwdRateDate = Convert.ToDouble(m_dgvGridView.Rows[14].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
                                _Terminal_dblAskRateExistingGridLastFwdRateDate = Convert.ToDouble(m_dgvGridView.Rows[14].Cells[TERMINAL_COLUMN_NASK_RATE].Value);

                                _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth = Convert.ToDouble(m_dgvGridView.Rows[15].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
                                _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth = Convert.ToDouble(m_dgvGridView.Rows[15].Cells[TERMINAL_COLUMN_NASK_RATE].Value);

                                double _Terminal_dblTotalDays = 0.00;

                                // Up to the twelfth month end: lower = row 15 at row 15's date,
                                // upper = row 15 + d at the twelfth month end. Example: row 14 =
                                // 100 and row 15 = 120 give d = 20, so lower is 120 and upper is
                                // 140.
                                if (DateTime.Compare(dtEnterdate.Date, dtResultDateGrid.Date) <= 0)
                                {

                                    m_objTimeSpan = dtEnterdate.Date - m_dtCalculateSpotdate.Date;

                                    _Terminal_dblGridPremiumPaiseBid = _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth;
                                    _Terminal_dblGridDiscountPaiseAsk = _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth;
                                    // 2 × row 15 - row 14 = row 15 + d. The Existing pair is
                                    // overwritten only in this branch, so the other branches still
                                    // see row 14.
                                    _Terminal_dblBidRateExistingGridLastFwdRateDate = _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth - _Terminal_dblBidRateExistingGridLastFwdRateDate + _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth;
                                    _Terminal_dblAskRateExistingGridLastFwdRateDate = _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth - _Terminal_dblAskRateExistingGridLastFwdRateDate + _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth;
                                }

                                else
                                {

                                    // Between the twelfth and thirteenth month ends: lower = row
                                    // 15 + d at the twelfth, upper = row 15 + 2d at the
                                    // thirteenth. That is 140 and 160 in the example.
                                    dt2ndMonthEndDate = dtResultDateGrid;

                                    _Terminal_strMonthEndDateCalculate = GetMonthEndDate(dt1stMonthEndDate.AddMonths(13).Month, dt1stMonthEndDate.AddMonths(13).Year);
                                    dtResultDateGrid = DateTime.Parse(_Terminal_strMonthEndDateCalculate);

                                    if (DateTime.Compare(dtEnterdate.Date, dtResultDateGrid.Date) <= 0)
                                    {
                                        m_objTimeSpan = dtEnterdate.Date - m_dtCalculateSpotdate.Date;

                                        // The premium lines must come before the Existing lines,
                                        // which overwrite the row-14 values these lines read.
                                        _Terminal_dblGridPremiumPaiseBid = _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth - _Terminal_dblBidRateExistingGridLastFwdRateDate + _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth;
                                        _Terminal_dblGridDiscountPaiseAsk = _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth - _Terminal_dblAskRateExistingGridLastFwdRateDate + _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth;
                                        _Terminal_dblBidRateExistingGridLastFwdRateDate = 2 * (_Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth - _Terminal_dblBidRateExistingGridLastFwdRateDate) + _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth;
                                        _Terminal_dblAskRateExistingGridLastFwdRateDate = 2 * (_Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth - _Terminal_dblAskRateExistingGridLastFwdRateDate) + _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth;
                                    }

                                    else
                                    {
                                        // Between the thirteenth and fourteenth month ends: lower
                                        // = row 15 + 2d, upper = row 15 + 3d, or 160 and 180 in
                                        // the example. Dates past the fourteenth cannot reach
                                        // here, because that bound was checked above from the same
                                        // start date.
                                        dt2ndMonthEndDate = dtResultDateGrid;

                                        _Terminal_strMonthEndDateCalculate = GetMonthEndDate(dt1stMonthEndDate.AddMonths(14).Month, dt1stMonthEndDate.AddMonths(14).Year);
                                        dtResultDateGrid = DateTime.Parse(_Terminal_strMonthEndDateCalculate);

                                        if (DateTime.Compare(dtEnterdate.Date, dtResultDateGrid.Date) <= 0)
                                        {
                                            m_objTimeSpan = dtEnterdate.Date - m_dtCalculateSpotdate.Date;

                                            _Terminal_dblGridPremiumPaiseBid = 2 * (_Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth - _Terminal_dblBidRateExistingGridLastFwdRateDate) + _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth;
                                            _Terminal_dblGridDiscountPaiseAsk = 2 * (_Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth - _Terminal_dblAskRateExistingGridLastFwdRateDate) + _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth;
                                            _Terminal_dblBidRateExistingGridLastFwdRateDate = 3 * (_Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth - _Terminal_dblBidRateExistingGridLastFwdRateDate) + _Terminal_dblBidRateExistingGridLastFwdRateDateNextMonth;
                                            _Terminal_dblAskRateExistingGridLastFwdRateDate = 3 * (_Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth - _Terminal_dblAskRateExistingGridLastFwdRateDate) + _Terminal_dblAskRateExistingGridLastFwdRateDateNextMonth;
                                        }
                                    }
                                }

                                // Days from spot to the requested date for the day column; each
                                // branch above set m_objTimeSpan to that span.
                                _Terminal_dblTotalDays = m_objTimeSpan.TotalDays;

                                // Same calculator bookkeeping as in the in-grid routes: insert and
                                // append for a new row, otherwise update the list entry.
                                if (m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value == null)
                                {
                                    m_dgvGridViewCalculator.Rows.Insert((m_dgvGridViewCalculator.Rows.Count) - 1, 1);
                                    m_objCalclatedDatesArrList.Add(_Terminal_strDateCalculate);
                                }
                                else if (m_objCalclatedDatesArrList.Count > m_nRowIndex)
                                {
                                    m_objCalclatedDatesArrList[m_nRowIndex] = _Terminal_strDateCalculate;
                                }

                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[1].Value = _Terminal_strDateCalculate.ToString();

                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[2].Value = _Terminal_dblTotalDays;

                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[3].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value;
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[4].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value;

                                // Interpolation within the chosen interval. Example: a 30-day
                                // interval, requested date 15 days in, lower 140 and upper 160
                                // give 140 + (160 - 140) / 30 × 15 = 150, shown as 1.5000 after
                                // dividing by 100.
                                m_objTimespanDateGrid = dtResultDateGrid.Date - dt2ndMonthEndDate.Date;
                                double _objTotalDaysT1date = m_objTimespanDateGrid.TotalDays;

                                m_objTimespanT1date = dtEnterdate.Date - dt2ndMonthEndDate.Date;
                                double _dblTotalInterpolationDays = m_objTimespanT1date.TotalDays;

                                // Neither end is zero here, so "True Decimal" scales both ends of
                                // both sides.
                                if (((Control)(m_TPComboBoxFormat)).Text == "True Decimal")
                                {
                                    _Terminal_dblGridPremiumPaiseBid = _Terminal_dblGridPremiumPaiseBid * m_nDefaultFormatConverter;
                                    _Terminal_dblBidRateExistingGridLastFwdRateDate = _Terminal_dblBidRateExistingGridLastFwdRateDate * m_nDefaultFormatConverter;
                                    _Terminal_dblGridDiscountPaiseAsk = _Terminal_dblGridDiscountPaiseAsk * m_nDefaultFormatConverter;
                                    _Terminal_dblAskRateExistingGridLastFwdRateDate = _Terminal_dblAskRateExistingGridLastFwdRateDate * m_nDefaultFormatConverter;
                                }

                                _Terminal_dblInterpolationValueBid = 0.00;
                                _Terminal_dblInterpolationValueBid = _Terminal_dblGridPremiumPaiseBid + ((_Terminal_dblBidRateExistingGridLastFwdRateDate - _Terminal_dblGridPremiumPaiseBid) / _objTotalDaysT1date) * _dblTotalInterpolationDays;

                                // The currency divisor follows the same rule as in the other
                                // routes: 10000 for GBPINR and JPYINR, otherwise 100.
                                if (((Control)(m_TPComboBoxCurrencyName)).Text == "GBPINR" || ((Control)(m_TPComboBoxCurrencyName)).Text == "JPYINR")
                                {
                                    _Terminal_dblInterpolationValueBid = _Terminal_dblInterpolationValueBid / 10000d;
                                }

                                else
                                {
                                    _Terminal_dblInterpolationValueBid = _Terminal_dblInterpolationValueBid / 100d;
                                }

                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[5].Value = Convert.ToDouble(_Terminal_dblInterpolationValueBid).ToString("0.0000");

                                _Terminal_dblInterpolationValueAsk = 0.00;

                                _Terminal_dblInterpolationValueAsk = _Terminal_dblGridDiscountPaiseAsk + ((_Terminal_dblAskRateExistingGridLastFwdRateDate - _Terminal_dblGridDiscountPaiseAsk) / _objTotalDaysT1date) * _dblTotalInterpolationDays;

                                if (((Control)(m_TPComboBoxCurrencyName)).Text == "GBPINR" || ((Control)(m_TPComboBoxCurrencyName)).Text == "JPYINR")
                                {
                                    _Terminal_dblInterpolationValueAsk = _Terminal_dblInterpolationValueAsk / 10000d;
                                }

                                else
                                {
                                    _Terminal_dblInterpolationValueAsk = _Terminal_dblInterpolationValueAsk / 100d;
                                }

                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[6].Value = Convert.ToDouble(_Terminal_dblInterpolationValueAsk).ToString("0.0000");

                                _Terminal_strGridLastFwdRateDate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                _Terminal_strGridLastFwdRateDateNextMonth = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                _Terminal_dblFwd1FwdBid = Convert.ToDouble(_Terminal_strGridLastFwdRateDate.ToString());
                                _Terminal_dblFwd1FwdAsk = Convert.ToDouble(_Terminal_strGridLastFwdRateDateNextMonth.ToString());

                                // Outright = premium + row-0 spot, written to calculator cells 7
                                // and 8.
                                _Terminal_dblFwd2FwdBid = _Terminal_dblInterpolationValueBid + _Terminal_dblFwd1FwdBid;
                                _Terminal_dblFwd2FwdAsk = _Terminal_dblInterpolationValueAsk + _Terminal_dblFwd1FwdAsk;

                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[7].Value = Convert.ToDouble(_Terminal_dblFwd2FwdBid).ToString("0.0000");
                                m_dgvGridViewCalculator.Rows[m_nRowIndex].Cells[8].Value = Convert.ToDouble(_Terminal_dblFwd2FwdAsk).ToString("0.0000");

                                // Same twelve-row cap on the calculator as in the in-grid path.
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

                        else
                        {
                            // The date lies past the fourteenth month end counted from the start.
                            CTopMostMessageBox.Show("Selected date is not a valid forward date", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }

                else if (DateTime.Compare(dtEnterdate.Date, m_dtCalculateCurrentDate.Date) < 0)
                {
                    // Past dates are rejected whether or not they are flagged as holidays.
                    CTopMostMessageBox.Show("Selected date is not a valid forward date", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                else
                {
                    // Reached only for a date on or after the current date that
                    // GetValidDateCalculate flagged.
                    CTopMostMessageBox.Show("Selected date may be holiday in either or both the countries", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            catch (Exception ex)
            {
                // Logs the message with the method name and level 3 to
                // TERMINAL_FWDCALCULATOR_APP_FILENAME without rethrowing, so the caller sees a
                // normal return and partly written rows remain.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "CalculateFwdRateInTPContributor()", ex.Message, 3);
            }
        }
    }
}
