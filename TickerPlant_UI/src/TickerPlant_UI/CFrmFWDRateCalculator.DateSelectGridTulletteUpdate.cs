/*
 * Recomputes the broken-date rows of the forward calculator grid (m_dgvGridViewCalculator) each
 * time a live quote arrives for one row of the source tenor grid (m_dgvGridView). For a symbol
 * containing "REF", the tick's buy and sell rates become each row's new spot, and these are
 * combined with the swap points the row already holds to give outright forward rates. For other
 * symbols, each calculator date is considered only if it falls between the current date and the
 * last source tenor and the holiday check does not flag it. Such a date is either filled from the
 * first source row, when it is the spot date, or linearly interpolated between the nearest quoted
 * source tenors on either side of it. Changed cells are coloured up-tick, down-tick or default by
 * comparing old and new values, and any exception is logged and ends the pass.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.Common;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;

namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Method used for updating broken date grid for forward calculator for live updates of datafeed
        /// </summary>
        /// <param name="m_strCompositeSymbol">string consisting of symbol and forward date</param>
        /// <param name="m_dbBuyRate">double consisting of buy rate</param>
        /// <param name="m_dbSellRate">double consisting of sell rate</param>
        /// <param name="f_nRowNumber">int consisting of row number</param>
        /// <returns>None</returns>

        private void LiveUpdateDateSelectGridForTullette(string m_strCompositeSymbol, double m_dbBuyRate, double m_dbSellRate, int f_nRowNumber)
        {
            // Any exception raised in the loop, such as a cell whose text will not parse as a
            // number or date, goes to the handler at the end and stops the pass, so rows after the
            // failing one keep their previous values for this tick.
            try
            {
                // This is the number of calculator rows to visit. When
                // m_bIsBrokenDateGridAddLastRow is true the last row is left out; for example,
                // with 6 rows only rows 0 to 4 are updated.
                int lv_nIndex = m_dgvGridViewCalculator.Rows.Count - 1;

                // When the flag is false every row is visited, including the last.
                if (!m_bIsBrokenDateGridAddLastRow)
                {
                    lv_nIndex = m_dgvGridViewCalculator.Rows.Count;
                }

                // Each calculator row is handled on its own; a row's result depends only on the
                // tick, the source grid and that row's own cells.
                for (int i = 0; i < lv_nIndex; i++)
                {
                    // The working values are declared inside the loop, so values computed for one
                    // calculator row are not carried into the next.
                    string lv_strNextForwardDate = "";
                    string lv_strCurrentForwardDate = "";
                    string lv_strNextAskDoubleValue = "";
                    string lv_strNextBidDoubleValue = "";
                    string lv_strCurrentAskDoubleValue = "";
                    string lv_strCurrentBidDoubleValue = "";
                    string lv_strInterestRateBid = "";
                    string lv_strInterestRateAsk = "";
                    double lv_dbInterestRateBid = 0;
                    double lv_dbtInterestRateAsk = 0;
                    double lv_dbForwardRateBid = 0;
                    double lv_dbForwardRateAsk = 0;
                    int lv_nInterpolateRowIndex = 0;
                    TimeSpan lv_tsDaysDifference = new TimeSpan();
                    TimeSpan lv_tsCuurentDaysDifference = new TimeSpan();
                    TimeSpan lv_tsForwardDaysDifference = new TimeSpan();
                    double lv_dbCurrentAskRate = 0;
                    double lv_dbCurrentBidRate = 0;
                    double lv_dbNextAskRate = 0;
                    double lv_dbNextBidRate = 0;
                    double lv_db1thYaxis = 0;
                    double lv_db2ndYaxis = 0;
                    double lv_dbNextYaxis = 0;
                    double lv_dbSlopeCurrentBid = 0;
                    double lv_dbSlopeCurrentAsk = 0;
                    // Set below only when the ticked source row is one of the two tenors that
                    // bracket this calculator date; the interpolated values are written only in
                    // that case.
                    bool lv_bIsDateMatch = false;
                    string lv_strLastDate = "";
                    DateTime lv_dtPrevLastDate;
                    string lv_strRecentCDATE = "";
                    DateTime lv_dtCDATE;
                    bool lv_bIsHoliday = false;
                    string lv_strRecentLastDate = "";
                    DateTime lv_dtRecentLastDate;
                    double lv_dbTempDaysForNextDate;
                    int lv_nNextIndex = 0;
                    int i_N, j_N;
                    double lv_dbPrevDaysForDate;
                    bool lv_bIsPrevDayAndDateNotSame;
                    int f_N;
                    DateTime lv_dtForwrdDate, lv_dtPrevForwardDate;
                    string lv_strFirstForwrdDate;
                    DateTime lv_dtFirstForwrdDate;
                    double lv_dbYAxisValueY1, lv_dbYAxisValueY2, lv_dbYAxisValueX1, lv_dbInterpolateX, lv_dbYXValue, lv_dbX2Value, lv_dbYAxisValueBidToSet, lv_dbYAxisValueAskToSet, lv_dbCurrentAsk, lv_dbCurrentBid, lv_dbForwardAsk, lv_dbForwardBid;

                    // Symbols containing "REF" take the direct path: the tick's rates are treated
                    // as a new spot and combined with each row's stored swap points, and no
                    // interpolation against the tenor grid is done.
                    if (m_strCompositeSymbol.Trim().Contains("REF"))
                    {
                        // Reads the spot currently shown in the row, before it is overwritten, so
                        // it can be compared with the tick for colouring.
                        string lv_strIndicativeSpotbid = m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_BID"].Value.ToString();
                        string lv_strIndicativeSpotAsk = m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_ASK"].Value.ToString();

                        // Rows whose spot cells still show TERMINAL_NA_STRING are skipped, so a
                        // REF tick only refreshes rows that already have a spot.
                        if (lv_strIndicativeSpotbid != TERMINAL_NA_STRING && lv_strIndicativeSpotAsk != TERMINAL_NA_STRING)
                        {
                            double dblbid = Convert.ToDouble(lv_strIndicativeSpotbid);
                            double dblask = Convert.ToDouble(lv_strIndicativeSpotAsk);

                            // The new spot is shown to four decimals. The forward below is
                            // computed from the tick values directly, not from this rounded text.
                            m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_BID"].Value = (Convert.ToDouble(m_dbBuyRate)).ToString("0.0000");
                            m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_ASK"].Value = (Convert.ToDouble(m_dbSellRate)).ToString("0.0000");

                            lv_strInterestRateBid = m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_BID"].Value.ToString();
                            lv_strInterestRateAsk = m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_ASK"].Value.ToString();
                            // The swap cells must hold numeric text here; if they hold anything
                            // else the conversion throws into the outer handler.
                            lv_dbInterestRateBid = Convert.ToDouble(lv_strInterestRateBid);
                            lv_dbtInterestRateAsk = Convert.ToDouble(lv_strInterestRateAsk);
                            lv_strCurrentForwardDate = Convert.ToString(m_dgvGridViewCalculator.Rows[i].Cells["Date"].Value);
                            // The row's own date decides whether swap points are subtracted (on or
                            // before spot) or added (after spot).
                            DateTime lv_dtCurrentDate = DateTime.Parse(lv_strCurrentForwardDate);
                            // On the T1 date or the current date the swap points are subtracted
                            // with bid and ask crossed: forward bid = buy minus swap ask, and
                            // forward ask = sell minus swap bid. With buy 83.10, sell 83.12, swap
                            // bid 0.05 and swap ask 0.06, this gives 83.04 / 83.07.
                            if (DateTime.Compare(lv_dtCurrentDate.Date, m_dtCalculateT1date.Date) == 0 || DateTime.Compare(lv_dtCurrentDate.Date, m_dtCalculateCurrentDate.Date) == 0)
                            {
                                lv_dbForwardRateBid = m_dbBuyRate - lv_dbtInterestRateAsk;
                                lv_dbForwardRateAsk = m_dbSellRate - lv_dbInterestRateBid;
                            }
                            else
                            {
                                // All other dates add swap points side for side; with the same
                                // numbers this gives 83.15 / 83.18.
                                lv_dbForwardRateBid = m_dbBuyRate + lv_dbInterestRateBid;
                                lv_dbForwardRateAsk = m_dbSellRate + lv_dbtInterestRateAsk;
                            }

                            // The old forward values are read before being replaced, for the
                            // colouring that follows.
                            double lv_dbTemp = Convert.ToDouble(m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_BID"].Value);
                            double lv_dbTempAsk = Convert.ToDouble(m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_ASK"].Value);
                            m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_BID"].Value = lv_dbForwardRateBid.ToString("0.0000");
                            m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_ASK"].Value = lv_dbForwardRateAsk.ToString("0.0000");
                            // A cell gets the up-tick colour when the new value is higher than the
                            // old one, the down-tick colour when it is lower, and the default
                            // colour when they are equal. The same three-way test is repeated for
                            // spot ask and for both forward cells.
                            if (dblbid < m_dbBuyRate)
                            {
                                m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_BID"].Style.ForeColor = m_UpTickColor;

                            }
                            if (dblbid > m_dbBuyRate)
                            {
                                m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_BID"].Style.ForeColor = m_DownTickColor;

                            }
                            if (dblbid == m_dbBuyRate)
                            {
                                m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_BID"].Style.ForeColor = m_DefaultColor;

                            }

                            if (dblask < m_dbSellRate)
                            {
                                m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_ASK"].Style.ForeColor = m_UpTickColor;

                            }
                            if (dblask > m_dbSellRate)
                            {
                                m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_ASK"].Style.ForeColor = m_DownTickColor;

                            }
                            if (dblask == m_dbSellRate)
                            {
                                m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_ASK"].Style.ForeColor = m_DefaultColor;

                            }


                            // The forward cells are compared as unrounded doubles, although the
                            // cells now display four-decimal text.
                            if (lv_dbTemp < lv_dbForwardRateBid)
                            {
                                m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_UpTickColor;

                            }
                            if (lv_dbTemp > lv_dbForwardRateBid)
                            {
                                m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DownTickColor;

                            }
                            if (lv_dbTemp == lv_dbForwardRateBid)
                            {
                                m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DefaultColor;

                            }
                            if (lv_dbTempAsk < lv_dbForwardRateAsk)
                            {
                                m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_UpTickColor;

                            }
                            if (lv_dbTempAsk > lv_dbForwardRateAsk)
                            {
                                m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DownTickColor;

                            }
                            if (lv_dbTempAsk == lv_dbForwardRateAsk)
                            {
                                m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DefaultColor;

                            }
                        }
                    }

                    else
                    {
                        // This is the non-REF path. It takes the last forward date of the source
                        // row that received this tick; that date decides further down whether this
                        // calculator row is affected at all.
                        lv_strLastDate = m_dgvGridView.Rows[f_nRowNumber].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        // This is the ticked tenor's date, which is matched later against the two
                        // tenors that bracket the calculator date.
                        lv_dtRecentLastDate = Convert.ToDateTime(lv_strLastDate);

                        // The calculator row's own date is the date being priced.
                        lv_strRecentCDATE = m_dgvGridViewCalculator.Rows[i].Cells["Date"].Value.ToString();
                        lv_dtCDATE = Convert.ToDateTime(lv_strRecentCDATE);

                        // Runs the holiday check on the calculator date against m_strHolidayList;
                        // the row is processed only when the check returns false.
                        lv_bIsHoliday = GetValidDateCalculate(lv_dtCDATE, m_strHolidayList);

                        // Takes the date of the last tenor in the source grid. Calculator dates
                        // beyond it lie outside the quoted range and are not extrapolated.
                        lv_strRecentLastDate = m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        lv_dtPrevLastDate = Convert.ToDateTime(lv_strRecentLastDate);


                        // Only rows dated from the current calculation date through the last
                        // source tenor, and not flagged by the holiday check, are touched; all
                        // other rows keep their values.
                        if (DateTime.Compare(lv_dtCDATE.Date, m_dtCalculateCurrentDate.Date) >= 0 && !lv_bIsHoliday && DateTime.Compare(lv_dtCDATE.Date, lv_dtPrevLastDate.Date) <= 0)
                        {
                            // Dates after spot are interpolated, the spot date itself is filled
                            // from the first source row, and dates between the current date and
                            // spot are left unchanged.
                            if (DateTime.Compare(lv_dtCDATE.Date, m_dtCalculateSpotdate.Date) > 0)
                            {
                                // A tick on a source row dated on or before spot cannot bracket a
                                // post-spot date, so it causes no work here.
                                if (DateTime.Compare(lv_dtRecentLastDate.Date, m_dtCalculateSpotdate.Date) > 0)
                                {                                  
                                    // The interpolation target X is the number of days from spot
                                    // to the calculator date; for example, spot on 12 March and a
                                    // row dated 11 April give 30.
                                    lv_tsDaysDifference = lv_dtCDATE.Date - m_dtCalculateSpotdate.Date;
                                    lv_dbTempDaysForNextDate = lv_tsDaysDifference.TotalDays;
                                    //get the S/N days difference
                                    lv_tsDaysDifference = m_dtCalculateCurrentDate.Date - m_dtCalculateSpotdate.Date;
                                    // Stored in the field m_dbDaysDifferenceForSN rather than in a
                                    // local. It is zero or negative when the current date is on or
                                    // before spot; for example, a current date of the 10th and
                                    // spot on the 12th give -2.
                                    m_dbDaysDifferenceForSN = lv_tsDaysDifference.TotalDays;

                                    // This ends up as the index of the lower quoted row. It stays
                                    // 0 when no quoted row is found below, or when row 0 is the
                                    // one found.
                                    lv_nNextIndex = 0;
                                    // Scans the source rows for the first one whose Days value is
                                    // at least the target. Row 0's Days cell is never read and
                                    // counts as 0, and the target is positive on this path, so row
                                    // 0 never matches and i_N - 1 is always a real row when a
                                    // match is found.
                                    for (i_N = 0; i_N - 1 < m_dgvGridView.Rows.Count; i_N++)
                                    {
                                        lv_dbPrevDaysForDate = 0;
                                        if (i_N != 0)
                                        {
                                            // Each source row's Days value is compared with the
                                            // target, which is measured from spot.
                                            lv_dbPrevDaysForDate = Convert.ToDouble(m_dgvGridView.Rows[i_N].Cells["Days"].Value);
                                        }

                                        // For example, with Days of 30, 60 and 90 in rows 1 to 3
                                        // and a target of 45, the scan stops at row 2, so rows 1
                                        // and 2 are the first bracket.
                                        if (lv_dbPrevDaysForDate >= lv_dbTempDaysForNextDate)
                                        {
                                            // These are the first guesses for the upper row and
                                            // the two bracket dates; the walks below may replace
                                            // them.
                                            lv_nInterpolateRowIndex = i_N;
                                            lv_strNextForwardDate = m_dgvGridView.Rows[i_N].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                            lv_strCurrentForwardDate = m_dgvGridView.Rows[i_N - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();

                                            lv_bIsPrevDayAndDateNotSame = false;
                                            // Walks back from the row just before the match to the
                                            // nearest row that has both a bid and an ask. That
                                            // row's date and rates become the lower end of the
                                            // interpolation. Rows with blank quotes are skipped,
                                            // so the bracket can widen.
                                            for (j_N = i_N - 1; j_N >= 0; j_N--)
                                            { 
                                                if (m_dgvGridView.Rows[j_N].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[j_N].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                                {
                                                    lv_strNextForwardDate = m_dgvGridView.Rows[j_N].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                    lv_strCurrentBidDoubleValue = m_dgvGridView.Rows[j_N].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                    lv_strCurrentAskDoubleValue = m_dgvGridView.Rows[j_N].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                                    lv_dbCurrentBidRate = Convert.ToDouble(lv_strCurrentBidDoubleValue.ToString());
                                                    lv_dbCurrentAskRate = Convert.ToDouble(lv_strCurrentAskDoubleValue.ToString());
                                                    lv_nNextIndex = j_N;
                                                    break;
                                                }
                                            }
                                            // When the lower quote comes from row 0, or no quoted
                                            // row exists below the match, the lower swap points
                                            // are taken as zero. The lower date is row 0's date if
                                            // row 0 was found, and the matched row's date
                                            // otherwise.
                                            if (lv_nNextIndex == 0)
                                            {
                                                lv_strCurrentBidDoubleValue = "0";
                                                lv_strCurrentAskDoubleValue = "0";
                                                lv_dbCurrentBidRate = Convert.ToDouble(lv_strCurrentBidDoubleValue.ToString());
                                                lv_dbCurrentAskRate = Convert.ToDouble(lv_strCurrentAskDoubleValue.ToString());
                                                lv_nNextIndex = 0;
                                            }
                                            // Walks forward from the matched row to the nearest
                                            // row with both quotes; that row becomes the upper end
                                            // and lv_nInterpolateRowIndex. If none is found, the
                                            // matched row remains the upper end.
                                            for (f_N = i_N; f_N < m_dgvGridView.Rows.Count; f_N++)
                                            {

                                                if (m_dgvGridView.Rows[f_N].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[f_N].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                                {
                                                    lv_bIsPrevDayAndDateNotSame = true;
                                                    lv_strCurrentForwardDate = m_dgvGridView.Rows[f_N].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                    lv_nInterpolateRowIndex = f_N;
                                                    break;
                                                }
                                            }
                                            // Either way the outer scan stops after the first
                                            // matching row, so only one bracket is computed per
                                            // calculator row.
                                            if (lv_bIsPrevDayAndDateNotSame)
                                            {
                                                break;
                                            }
                                            break;
                                        }

                                    }

                                    // lv_dtFirstForwrdDate holds the lower bracket date and
                                    // lv_dtPrevForwardDate the upper one. lv_dtForwrdDate, set
                                    // just below, is the first source row's date and is the origin
                                    // for both day counts.
                                    lv_dtFirstForwrdDate = Convert.ToDateTime(lv_strNextForwardDate);
                                    lv_dtPrevForwardDate = Convert.ToDateTime(lv_strCurrentForwardDate);
                                    lv_strFirstForwrdDate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                    lv_dtForwrdDate = Convert.ToDateTime(lv_strFirstForwrdDate);
                                    // Only a tick on one of the two bracketing tenors changes this
                                    // row's result; ticks on any other tenor leave the row as it
                                    // is.
                                    if (DateTime.Compare(lv_dtRecentLastDate.Date, lv_dtFirstForwrdDate.Date) == 0 || DateTime.Compare(lv_dtRecentLastDate.Date, lv_dtPrevForwardDate.Date) == 0)
                                    {
                                        lv_bIsDateMatch = true;
                                    }

                                    // lv_db2ndYaxis is the upper bracket's distance in days from
                                    // the first source row, and lv_db1thYaxis, set below, is the
                                    // lower bracket's; these serve as X2 and X1 of the
                                    // interpolation line.
                                    lv_tsCuurentDaysDifference = lv_dtPrevForwardDate.Date - lv_dtForwrdDate.Date;
                                    lv_db2ndYaxis = lv_tsCuurentDaysDifference.TotalDays;

                                    lv_tsForwardDaysDifference = lv_dtFirstForwrdDate.Date - lv_dtForwrdDate.Date;
                                    lv_db1thYaxis = lv_tsForwardDaysDifference.TotalDays;

                                    // The upper row must still have both quotes. When the forward
                                    // walk found no such row this check fails and the calculator
                                    // row is left unchanged.
                                    if (m_dgvGridView.Rows[lv_nInterpolateRowIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[lv_nInterpolateRowIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                    {
                                        if (lv_bIsDateMatch)
                                        {

                                            lv_strInterestRateBid = m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_BID"].Value.ToString();
                                            lv_strInterestRateAsk = m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_ASK"].Value.ToString();
                                            // Reads row 0's quotes. lv_dbCurrentAsk receives row
                                            // 0's bid and lv_dbCurrentBid receives row 0's ask,
                                            // and they are used that way consistently below: the
                                            // bid-side sums use lv_dbCurrentAsk.
                                            lv_strCurrentBidDoubleValue = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            lv_strCurrentAskDoubleValue = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            lv_dbCurrentAsk = Convert.ToDouble(lv_strCurrentBidDoubleValue);
                                            lv_dbCurrentBid = Convert.ToDouble(lv_strCurrentAskDoubleValue);
                                            // A row that has never been filled has NA in both swap
                                            // cells, so it takes its spot from row 0 and its Days
                                            // from the target count. Otherwise the old swap values
                                            // are kept as numbers for the colouring at the end.
                                            if (lv_strInterestRateBid == TERMINAL_NA_STRING && lv_strInterestRateAsk == TERMINAL_NA_STRING)
                                            {
                                                m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_BID"].Value = (Convert.ToDouble(lv_dbCurrentAsk)).ToString("0.0000");
                                                m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_ASK"].Value = (Convert.ToDouble(lv_dbCurrentBid)).ToString("0.0000");
                                                m_dgvGridViewCalculator.Rows[i].Cells["Days"].Value = lv_dbTempDaysForNextDate.ToString();

                                            }
                                            else
                                            {
                                                lv_dbInterestRateBid = Convert.ToDouble(lv_strInterestRateBid);
                                                lv_dbtInterestRateAsk = Convert.ToDouble(lv_strInterestRateAsk);
                                            }
                                            // The upper bracket's quotes are read from the row
                                            // chosen by the forward walk.
                                            lv_strNextBidDoubleValue = m_dgvGridView.Rows[lv_nInterpolateRowIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            lv_strNextAskDoubleValue = m_dgvGridView.Rows[lv_nInterpolateRowIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            lv_dbNextBidRate = Convert.ToDouble(lv_strNextBidDoubleValue.ToString());
                                            lv_dbNextAskRate = Convert.ToDouble(lv_strNextAskDoubleValue.ToString());
                                            // Unless the format combo shows "True Decimal", the
                                            // quotes are in points, so both bracket quotes are
                                            // divided by m_nDefaultDivisionFactor before being
                                            // added to row 0's rate. With a factor of 100, 25
                                            // points become 0.25.
                                            if (((FennoRel.CTickerPlantComboBox)m_TPComboBoxFormat).Text != "True Decimal")
                                            {
                                                lv_dbNextBidRate = lv_dbNextBidRate / m_nDefaultDivisionFactor;
                                                lv_dbNextAskRate = lv_dbNextAskRate / m_nDefaultDivisionFactor;
                                                lv_dbCurrentBidRate = lv_dbCurrentBidRate / m_nDefaultDivisionFactor;
                                                lv_dbCurrentAskRate = lv_dbCurrentAskRate / m_nDefaultDivisionFactor;
                                            }


                                            // Writes an intermediate value to the swap cells: the
                                            // lower quote plus the bracket spread divided by the
                                            // upper bracket's day count. The bid cell is
                                            // overwritten by the final interpolated swap further
                                            // down.
                                            lv_dbForwardRateBid = lv_dbCurrentBidRate + ((lv_dbNextBidRate - lv_dbCurrentBidRate) / lv_db2ndYaxis);
                                            m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_BID"].Value = (Convert.ToDouble(lv_dbForwardRateBid)).ToString("0.0000");
                                            lv_dbForwardRateAsk = lv_dbCurrentAskRate + ((lv_dbNextAskRate - lv_dbCurrentAskRate) / lv_db2ndYaxis);
                                            m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_ASK"].Value = (Convert.ToDouble(lv_dbForwardRateAsk)).ToString("0.0000");

                                            // X is the target's distance in days from spot; X1 and
                                            // X2 are the bracket distances from the first source
                                            // row.
                                            lv_dbInterpolateX = lv_dbTempDaysForNextDate;
                                            lv_dbYAxisValueX1 = lv_db1thYaxis;
                                            lv_dbNextYaxis = lv_db2ndYaxis;

                                            // If both brackets fall on the same date the slope
                                            // would divide by zero, so the lower quotes take the
                                            // upper quotes and the result is used directly.
                                            if (lv_dbNextYaxis == lv_dbYAxisValueX1)
                                            {
                                                lv_dbCurrentBidRate = lv_dbNextBidRate;
                                                lv_dbCurrentAskRate = lv_dbNextAskRate;
                                            }
                                            // Each side becomes an outright rate by adding row 0's
                                            // rate to the bracket's swap points: Y1 and Y2 are the
                                            // bid and ask at X1, and X2Value and YXValue are the
                                            // bid and ask at X2.
                                            lv_dbYAxisValueY1 = lv_dbCurrentBidRate + lv_dbCurrentAsk;
                                            lv_dbYAxisValueY2 = lv_dbCurrentAskRate + lv_dbCurrentBid;
                                            lv_dbX2Value = lv_dbNextBidRate + lv_dbCurrentAsk;
                                            lv_dbYXValue = lv_dbNextAskRate + lv_dbCurrentBid;
                                            if (lv_dbNextYaxis == lv_dbYAxisValueX1)
                                            {
                                                // With a single bracket date there is no line to
                                                // draw, so the outright at that tenor is used as is.
                                                lv_dbYAxisValueBidToSet = lv_dbYAxisValueY1;
                                                lv_dbYAxisValueAskToSet = lv_dbYAxisValueY2;

                                            }
                                            else
                                            {
                                                // Fits a straight line through (X1, Y1) and (X2,
                                                // X2Value): the intercept is Y1 minus slope times
                                                // X1, and the result is slope times X plus the
                                                // intercept. For example, row 0 bid 83.00, lower
                                                // swap 0.10 at 30 days, upper swap 0.40 at 90 days
                                                // and a target of 60 give Y1 83.10, X2Value 83.40,
                                                // slope 0.005, intercept 82.95 and a result of
                                                // 83.25.
                                                lv_dbSlopeCurrentBid = lv_dbYAxisValueY1 - ((lv_dbX2Value - lv_dbYAxisValueY1) / (lv_dbNextYaxis - lv_dbYAxisValueX1) * lv_dbYAxisValueX1);
                                                lv_dbSlopeCurrentAsk = lv_dbYAxisValueY2 - ((lv_dbYXValue - lv_dbYAxisValueY2) / (lv_dbNextYaxis - lv_dbYAxisValueX1) * lv_dbYAxisValueX1);

                                                lv_dbYAxisValueBidToSet = ((lv_dbX2Value - lv_dbYAxisValueY1) / (lv_dbNextYaxis - lv_dbYAxisValueX1) * lv_dbInterpolateX) + lv_dbSlopeCurrentBid;
                                                lv_dbYAxisValueAskToSet = ((lv_dbYXValue - lv_dbYAxisValueY2) / (lv_dbNextYaxis - lv_dbYAxisValueX1) * lv_dbInterpolateX) + lv_dbSlopeCurrentAsk;
                                            }

                                            // Swap points are recovered by subtracting row 0's
                                            // rate from the interpolated outright, and outside
                                            // True Decimal they are scaled back to points.
                                            // Continuing the example, 83.25 minus 83.00 is 0.25,
                                            // or 25 with a factor of 100.
                                            if (((FennoRel.CTickerPlantComboBox)m_TPComboBoxFormat).Text == "True Decimal")
                                            {
                                                lv_dbForwardBid = lv_dbYAxisValueBidToSet - lv_dbCurrentAsk;
                                                lv_dbForwardAsk = lv_dbYAxisValueAskToSet - lv_dbCurrentBid;

                                            }
                                            else
                                            {
                                                lv_dbForwardBid = (lv_dbYAxisValueBidToSet - lv_dbCurrentAsk) * m_nDefaultDivisionFactor;
                                                lv_dbForwardAsk = (lv_dbYAxisValueAskToSet - lv_dbCurrentBid) * m_nDefaultDivisionFactor;
                                            }


                                            // The interpolated outright rates go to the forward
                                            // cells and the recovered swaps go to the swap cells,
                                            // all as four-decimal text.
                                            m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_BID"].Value = (Convert.ToDouble(lv_dbYAxisValueBidToSet)).ToString("0.0000");
                                            m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_ASK"].Value = (Convert.ToDouble(lv_dbYAxisValueAskToSet)).ToString("0.0000");

                                            m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_BID"].Value = (Convert.ToDouble(lv_dbForwardBid)).ToString("0.0000");
                                            m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_ASk"].Value = (Convert.ToDouble(lv_dbForwardAsk)).ToString("0.0000");



                                            // Colouring is done only when the row held numeric
                                            // swap values before this tick; a row just filled from
                                            // NA keeps its current colours.
                                            if (lv_strInterestRateBid != TERMINAL_NA_STRING && lv_strInterestRateAsk != TERMINAL_NA_STRING)
                                            {

                                                // Old and new swaps are both rounded to four
                                                // decimals by formatting and reparsing, so changes
                                                // that vanish at four decimals count as equal and
                                                // get the default colour. Each side colours its swap
                                                // cell and forward cell together: down-tick when the
                                                // old swap is greater, up-tick when it is smaller.
                                                if (Convert.ToDouble(lv_dbtInterestRateAsk.ToString("0.0000")) > Convert.ToDouble(lv_dbForwardAsk.ToString("0.0000")))
                                                {
                                                    m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DownTickColor;
                                                    m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DownTickColor;

                                                }
                                                if (Convert.ToDouble(lv_dbtInterestRateAsk.ToString("0.0000")) < Convert.ToDouble(lv_dbForwardAsk.ToString("0.0000")))
                                                {
                                                    m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_UpTickColor;
                                                    m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_UpTickColor;

                                                }
                                                if (Convert.ToDouble(lv_dbtInterestRateAsk.ToString("0.0000")) == Convert.ToDouble(lv_dbForwardAsk.ToString("0.0000")))
                                                {
                                                    m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DefaultColor;
                                                    m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DefaultColor;

                                                }
                                                // The bid side uses the same rounding and the same
                                                // three-way test.
                                                if (Convert.ToDouble(lv_dbInterestRateBid.ToString("0.0000")) > Convert.ToDouble(lv_dbForwardBid.ToString("0.0000")))
                                                {
                                                    m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DownTickColor;
                                                    m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DownTickColor;
                                                }

                                                if (Convert.ToDouble(lv_dbInterestRateBid.ToString("0.0000")) < Convert.ToDouble(lv_dbForwardBid.ToString("0.0000")))
                                                {
                                                    m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_BID"].Style.ForeColor = m_UpTickColor;
                                                    m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_UpTickColor;

                                                }

                                                if (Convert.ToDouble(lv_dbInterestRateBid.ToString("0.0000")) == Convert.ToDouble(lv_dbForwardBid.ToString("0.0000")))
                                                {
                                                    m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DefaultColor;
                                                    m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DefaultColor;
                                                }

                                            }
                                        }

                                    }
                                }
                            }
                            else if (DateTime.Compare(lv_dtCDATE.Date, m_dtCalculateSpotdate.Date) == 0)
                            {
                                // On the spot date there is nothing to interpolate; the row takes
                                // row 0's quotes, held in the same crossed-name variables as
                                // above.
                                lv_strInterestRateBid = m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_BID"].Value.ToString();
                                lv_strInterestRateAsk = m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_ASK"].Value.ToString();
                                lv_strCurrentBidDoubleValue = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                lv_strCurrentAskDoubleValue = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                lv_dbCurrentAsk = Convert.ToDouble(lv_strCurrentBidDoubleValue);
                                lv_dbCurrentBid = Convert.ToDouble(lv_strCurrentAskDoubleValue);
                                // Only a row not yet filled (both swaps NA) is set up: spot and
                                // forward both equal row 0's rates, swaps are zero and Days is
                                // blank. A spot-date row that is already filled is not changed by
                                // this path.
                                if (lv_strInterestRateBid == TERMINAL_NA_STRING && lv_strInterestRateAsk == TERMINAL_NA_STRING)
                                {
                                    m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_BID"].Value = (Convert.ToDouble(lv_dbCurrentAsk)).ToString("0.0000");
                                    m_dgvGridViewCalculator.Rows[i].Cells["SPOT_RATE_ASK"].Value = (Convert.ToDouble(lv_dbCurrentBid)).ToString("0.0000");
                                    m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_BID"].Value = "0.0000";
                                    m_dgvGridViewCalculator.Rows[i].Cells["SWAP_POINT_ASK"].Value = "0.0000";
                                    m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_BID"].Value = (Convert.ToDouble(lv_dbCurrentAsk)).ToString("0.0000");
                                    m_dgvGridViewCalculator.Rows[i].Cells["FORWARD_RATE_ASK"].Value = (Convert.ToDouble(lv_dbCurrentBid)).ToString("0.0000");
                                    m_dgvGridViewCalculator.Rows[i].Cells["Days"].Value = "";
                                }
                            }
                            else if (DateTime.Compare(lv_dtCDATE.Date, m_dtCalculateCurrentDate.Date) >= 0)
                            {
                                // Reached only for dates from the current date up to, but not
                                // including, spot, because the enclosing test already requires the
                                // date to be no earlier than the current date; such rows are
                                // skipped.
                                continue;
                            }
                        }
                    }

                }
            }
            catch (Exception lv_Exception)
            {
                // Logs the exception message at error level to the forward calculator log file.
                // The pass is not retried, so the grid stays partly updated until the next tick
                // arrives.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "LiveUpdateDateSelectGridForIntlForex()", lv_Exception.Message, TickerPlant_Common.LogLevels.logERROR);
            }
        }


    }
}
