/*
 * Recomputes a forward-forward rate grid, m_dgvGridViewForwards, from the terminal rate grid
 * m_dgvGridView each time a contributor rate arrives. Each forwards row has a near value date in
 * cell 2 and a far value date in cell 7; only legs whose date falls inside a calculable window are
 * refreshed. For the four composite symbols the new spot is added to the points already shown; any
 * other symbol rebuilds each leg's points from terminal-grid rows, either read directly or
 * interpolated linearly between monthly quotes. When both legs are live, the spread between them
 * goes into cells 10 to 14, and changed cells are coloured up, down or unchanged.
 */
using System;
using FennoRel;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator: frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Each call refreshes every row of the forwards grid. m_strCompositeSymbol picks the path:
        /// the four composite symbols take m_dbBuyRate and m_dbSellRate as the new spot, while any
        /// other symbol ignores both rates and reads spot from row 0 of m_dgvGridView. f_nRowCount
        /// is the terminal-grid row that ticked. The non-composite path reads that row's
        /// forward-date cell, and compares f_nRowCount with 3 and 1 to decide whether the T1 and
        /// current-date legs are rebuilt. There it must index an existing row whose forward-date
        /// cell holds a date, or the call ends in the catch block.
        /// </summary>
        private void LiveUpdateForwardGridForTPContributor(string m_strCompositeSymbol, double m_dbBuyRate, double m_dbSellRate, int f_nRowCount)
        {
            // The try wraps the whole loop rather than each row. An exception from any parse, null
            // cell or missing column stops at that row: earlier rows keep their new values, the
            // failing row may be partly written, and later rows are not touched in this call.
            try
            {
                // Rows are independent of each other. Each row is read, recalculated and rewritten
                // in place before the next row starts, and no value from one row feeds another.
                for (int i = 0; i < m_dgvGridViewForwards.Rows.Count; i++)
                {
                    // All per-row holders start empty or zero and are declared again on each pass,
                    // so nothing carries from one row to the next. System.Convert.ToString turns a
                    // null cell value into an empty string, so an empty cell and a cell never
                    // filled are both treated below as having no value.
                    string strFF1Bid = "";
                    string strFF1Ask = "";
                    string strFF1OutrightBid = "";
                    string strFF1OutrightAsk = "";
                    string strFF2Bid = "";
                    string strFF2Ask = "";
                    string strFF2OutrightBid = "";
                    string strFF2OutrightAsk = "";
                    string strFFBid = "";
                    string strFFOutrightBid = "";
                    string strFFOutrightAsk = "";
                    string strMonthCurrAfter = "";
                    string strFFAsk = "";
                    // The dbPre values keep what the row showed before this tick. They are
                    // compared with the newly computed values to choose the tick colour, and a
                    // missing cell leaves its value at 0.
                    double dbPreFF1Bid = 0;
                    double dbPreFF1Ask = 0;
                    double dbPreFF2Bid = 0;
                    double dbPreFF2Ask = 0;
                    double dbPreFF1OutrightBid = 0;
                    double dbPreFF1OutrightAsk = 0;
                    double dbPreFF2OutrightBid = 0;
                    double dbPreFF2OutrightAsk = 0;
                    double dbPreFFOutrightBid = 0;
                    double dbPreFFOutrightAsk = 0;
                    // dbFFOutright holds the spread between the two legs in points.
                    // dbNewFFOutright holds the outright for the far date, built from the near
                    // outright plus that spread.
                    double dbNewFFOutrightBid = 0;
                    double dbNewFFOutrightAsk = 0;
                    double dbFFOutrightBid = 0;
                    double dbFFOutrightAsk = 0;
                    double dbFF1OutrightBid = 0;
                    double dbFF1OutrightAsk = 0;
                    double dbFF2OutrightBid = 0;
                    double dbFF2OutrightAsk = 0;
                    double dbFFBid = 0;
                    double dbFFAsk = 0;

                    // The near and far value dates are read by column position (2 and 7), while
                    // rate cells are read by column name. Cells 10 to 14 are also written by
                    // position, so reordering the grid's columns changes which data those indexes
                    // reach.
                    string strFirstDate = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells[2].Value);

                    string strSecondDate = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells[7].Value);

                    // strFilterDate and strMonthCurrAfter end up holding the start and end dates
                    // of an interpolation span. They are declared once per row and shared by the
                    // near and far legs of that row.
                    string strCurrMonth = "";
                    string strSetExchangeSymbol = "";
                    string strFilterDate = ""; 
                    string strDSetExchangeSymbol = "";
                    double dbDBuyRate = 0;
                    double dbDSellRate = 0;

                    string strMonth = "";
                    string strDMonth = "";
                    string strMonthCurr = "";
                    string strSecondMonth = "";

                    // These locals carry the rate text read from fixed terminal rows: spot from
                    // row 0, plus the short-dated quotes and the monthly quotes used by the
                    // non-composite path.
                    string strBidRate = "";
                    string strAskRate = "";
                    double blSpotBid = 0;
                    double blSpotAsk = 0;
                    string strImpliedBid = "";
                    string strImpliedAsk = "";
                    double blImpliedBid = 0;
                    double blImpliedAsk = 0;
                    string strCashBid = "";
                    string strCashAsk = "";
                    string strTomBid = "";
                    string strTomAsk = "";
                    string strMonthBid = "";
                    string strMonthAsk = "";
                    string strDBuyRate = "";
                    string strDSellRate = "";

                    TimeSpan difference;

                    // The current text of each rate cell is captured before anything in the row is
                    // rewritten. This way the later comparisons measure this tick's change rather
                    // than comparing a value with itself.
                    strFF1Bid = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF1Bid"].Value);
                    strFF1Ask = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF1Ask"].Value);
                    strFF2Bid = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF2Bid"].Value);
                    strFF2Ask = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF2Ask"].Value);
                    strFF1OutrightBid = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value);
                    strFF1OutrightAsk = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value);
                    strFF2OutrightBid = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value);
                    strFF2OutrightAsk = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value);
                    strFFBid = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Value);
                    strFFAsk = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Value);
                    strFFOutrightBid = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Value);
                    strFFOutrightAsk = System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FFOutrightAsk"].Value);

                    if (strFF1Bid != "")
                    {
                        dbPreFF1Bid = System.Convert.ToDouble(strFF1Bid);
                    }
                    if (strFF1Ask != "")
                    {
                        dbPreFF1Ask = System.Convert.ToDouble(strFF1Ask);
                    }
                    if (strFF2Bid != "")
                    {
                        dbPreFF2Bid = System.Convert.ToDouble(strFF2Bid);
                    }
                    if (strFF2Ask != "")
                    {
                        dbPreFF2Ask = System.Convert.ToDouble(strFF2Ask);
                    }
                    if (strFF1OutrightBid != "")
                    {
                        dbPreFF1OutrightBid = System.Convert.ToDouble(strFF1OutrightBid);
                    }
                    if (strFF1OutrightAsk != "")
                    {
                        dbPreFF1OutrightAsk = System.Convert.ToDouble(strFF1OutrightAsk);
                    }
                    if (strFF2OutrightBid != "")
                    {
                        dbPreFF2OutrightBid = System.Convert.ToDouble(strFF2OutrightBid);
                    }
                    if (strFF2OutrightAsk != "")
                    {
                        dbPreFF2OutrightAsk = System.Convert.ToDouble(strFF2OutrightAsk);
                    }
                    if (strFFBid != "")
                    {
                        dbFFBid = System.Convert.ToDouble(strFFBid);
                    }
                    if (strFFAsk != "")
                    {
                        dbFFAsk = System.Convert.ToDouble(strFFAsk);
                    }
                    if (strFFOutrightBid != "")
                    {
                        dbPreFFOutrightBid = System.Convert.ToDouble(strFFOutrightBid);
                    }
                    if (strFFOutrightAsk != "")
                    {
                        dbPreFFOutrightAsk = System.Convert.ToDouble(strFFOutrightAsk);
                    }
                    
                    // The forward date of the last terminal-grid row caps the window of value
                    // dates that may be recalculated. It is the same for every row within one call
                    // but is read and parsed again for each row. A null or non-date value there
                    // throws.
                    string strFFUpdateLastDate = m_dgvGridView.Rows[(m_dgvGridView.Rows.Count) - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();

                    DateTime dtFFUpdateLastDate = System.Convert.ToDateTime(strFFUpdateLastDate);

                    // bCalculate gates the near leg and bCalculateNextDate gates the far leg. Both
                    // stay false when the date cell is empty, which leaves that leg's cells
                    // unchanged on both paths.
                    bool bCalculate = false;
                    bool bCalculateNextDate = false;

                    if (strFirstDate != "")
                    {
                        // DateTime.Parse throws on text that is not a date, so a malformed near
                        // date ends the loop here.
                        DateTime dtFirstDate = DateTime.Parse(strFirstDate);
                        bool bValidHolidayDateFirstDate = GetValidDateCalculate(dtFirstDate, m_strHolidayList);
                        // The near leg is live when its date is on or after
                        // m_dtCalculateCurrentDate, on or before the last forward date, and
                        // GetValidDateCalculate returns false for it against m_strHolidayList. For
                        // example, with the current date on the 10th and the last forward date on
                        // the 25th, the 9th and the 26th are skipped, while the 20th qualifies if
                        // that check returns false. Only date parts are compared, so the time of
                        // day plays no part.
                        if(DateTime.Compare(dtFirstDate.Date, m_dtCalculateCurrentDate.Date) >= 0 && bValidHolidayDateFirstDate == false && DateTime.Compare(dtFirstDate.Date,dtFFUpdateLastDate.Date) <= 0)
                        {
                            bCalculate = true;
                        }
                    }

                    if (strSecondDate != "")
                    {
                        DateTime dtSecondDate = DateTime.Parse(strSecondDate);
                        bool bValidHolidayDateSecondDate = GetValidDateCalculate(dtSecondDate, m_strHolidayList);
                        // The far date gets the same window test. The two flags are independent,
                        // so one leg can be refreshed while the other is left as shown.
                        if (DateTime.Compare(dtSecondDate.Date, m_dtCalculateCurrentDate.Date) >= 0 && bValidHolidayDateSecondDate == false && DateTime.Compare(dtSecondDate.Date, dtFFUpdateLastDate.Date) <= 0)
                        {
                            bCalculateNextDate = true;
                        }
                    }
                    
                    // An exact, case-sensitive match on the four composite symbol names selects
                    // the path where stored points are kept and only spot moves. Every other
                    // symbol goes to the else branch, which rebuilds the points from the terminal
                    // grid.
                    if (m_strCompositeSymbol == "USDINRCOMP" || m_strCompositeSymbol == "EURINRCOMP" || m_strCompositeSymbol == "GBPINRCOMP" || m_strCompositeSymbol == "JPYINRCOMP")
                    {

                        // The spot cells are refreshed on every row whatever the date flags are,
                        // in the same four-decimal format the rest of the grid uses.
                        m_dgvGridViewForwards.Rows[i].Cells["SpotBid"].Value = System.Convert.ToDouble(m_dbBuyRate).ToString("0.0000");
                        m_dgvGridViewForwards.Rows[i].Cells["SpotAsk"].Value = System.Convert.ToDouble(m_dbSellRate).ToString("0.0000");

                        // Each outright is spot plus the stored points of the same side: bid uses
                        // the buy rate and ask uses the sell rate. For example, a buy rate of
                        // 83.2500 with near points of 0.1200 gives a near outright bid of 83.3700.
                        // These sums are computed even for legs that are not written, and the
                        // colouring below compares against them.
                        dbFF1OutrightBid = m_dbBuyRate + dbPreFF1Bid;
                        dbFF1OutrightAsk = m_dbSellRate + dbPreFF1Ask;
                        dbFF2OutrightBid = m_dbBuyRate + dbPreFF2Bid;
                        dbFF2OutrightAsk = m_dbSellRate + dbPreFF2Ask;

                        // An outright is rewritten only if its bid and ask cells already held
                        // text, the date is present and the leg is live. A row whose outrights
                        // were never filled stays blank on this path.
                        if (strFF1OutrightBid != "" && strFF1OutrightAsk != "" && strFirstDate != "")
                        {
                            if (bCalculate == true)
                            {
                                m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value = (dbFF1OutrightBid).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value = (dbFF1OutrightAsk).ToString("0.0000");
                            }
                        }

                        // The far outright follows the same rule, gated by the far date and
                        // bCalculateNextDate.
                        if (strFF2OutrightBid != "" && strFF2OutrightAsk != "" && strSecondDate != "")
                        {
                            if (bCalculateNextDate == true)
                            {
                                m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value = (dbFF2OutrightBid).ToString("0.0000");
                                m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value = (dbFF2OutrightAsk).ToString("0.0000");
                            }
                        }

                        // The spread between the legs needs both outright pairs, both dates and
                        // both legs live.
                        if (strFF1OutrightBid != "" && strFF1OutrightAsk != "" && strFF2OutrightBid != "" && strFF2OutrightAsk != "" && strFirstDate != "" && strSecondDate != "")
                        {
                            if (bCalculate == true)
                            {
                                if (bCalculateNextDate == true)
                                {
                                    // The dates are read again from cells 2 and 7 with
                                    // Convert.ToDateTime rather than reusing the earlier parses.
                                    // Only their date parts count.
                                    DateTime dtFirstDateDifference = System.Convert.ToDateTime(m_dgvGridViewForwards.Rows[i].Cells[2].Value);

                                    DateTime dtSecondDateDifference = System.Convert.ToDateTime(m_dgvGridViewForwards.Rows[i].Cells[7].Value);

                                    // This is the day count between the near and far value dates.
                                    // It goes into cell 10 as a raw double rather than formatted
                                    // text, so value dates 30 days apart store 30.
                                    difference = dtSecondDateDifference.Date - dtFirstDateDifference.Date;

                                    double days = difference.TotalDays;

                                    m_dgvGridViewForwards.Rows[i].Cells[10].Value = days;


                                    // The spread crosses sides: its bid is far bid minus near ask,
                                    // and its ask is far ask minus near bid. With near points of
                                    // 0.10/0.12 and far points of 0.30/0.33, the spread is
                                    // 0.18/0.23.
                                    dbFFOutrightBid = dbPreFF2Bid - dbPreFF1Ask;
                                    dbFFOutrightAsk = dbPreFF2Ask - dbPreFF1Bid;

                                    // The far-date outright is the near outright plus the unscaled
                                    // spread, so it must be computed before the display scaling
                                    // below. Continuing the example, a near outright bid of 83.37
                                    // gives 83.55.
                                    dbNewFFOutrightBid = dbFF1OutrightBid + dbFFOutrightBid;
                                    dbNewFFOutrightAsk = dbFF1OutrightAsk + dbFFOutrightAsk;

                                    // The spread is multiplied by m_nDefaultFormatConverter only
                                    // when the format combo reads "Standard". This changes what
                                    // cells 11 and 12 show and what the spread colouring compares
                                    // against, but not the outrights in cells 13 and 14.
                                    if (((ComboBox)m_TPComboBoxFormat).Text == "Standard")
                                    {
                                        dbFFOutrightBid = dbFFOutrightBid * m_nDefaultFormatConverter;
                                        dbFFOutrightAsk = dbFFOutrightAsk * m_nDefaultFormatConverter;
                                    }

                                    // Cells 11 and 12 receive the spread and cells 13 and 14 the
                                    // far-date outright, all as four-decimal text.
                                    m_dgvGridViewForwards.Rows[i].Cells[11].Value = (dbFFOutrightBid).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells[12].Value = (dbFFOutrightAsk).ToString("0.0000");

                                    m_dgvGridViewForwards.Rows[i].Cells[13].Value = (dbNewFFOutrightBid).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells[14].Value = (dbNewFFOutrightAsk).ToString("0.0000");
                                }
                            }
                        }

                        // This is the tick colouring for the near outright. The previous value is
                        // compared with the new sum: the up colour when it rose, the down colour
                        // when it fell, the default colour when equal. The three tests are
                        // separate ifs on exact double equality, so for ordinary numbers exactly
                        // one of them applies.
                        if (strFirstDate != "")
                        {
                            if (bCalculate == true)
                            {
                                if (strFF1OutrightBid != "")
                                {
                                    if (dbPreFF1OutrightBid < dbFF1OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (dbPreFF1OutrightBid > dbFF1OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (dbPreFF1OutrightBid == dbFF1OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                                if (strFF1OutrightAsk != "")
                                {
                                    if (dbPreFF1OutrightAsk < dbFF1OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (dbPreFF1OutrightAsk > dbFF1OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (dbPreFF1OutrightAsk == dbFF1OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                            }
                        }

                        // The far outright is coloured the same way, gated by the far date and the
                        // far flag.
                        if (strSecondDate != "")
                        {
                            if (bCalculateNextDate == true)
                            {
                                if (strFF2OutrightBid != "")
                                {
                                    if (dbPreFF2OutrightBid < dbFF2OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (dbPreFF2OutrightBid > dbFF2OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (dbPreFF2OutrightBid == dbFF2OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                                if (strFF2OutrightAsk != "")
                                {
                                    if (dbPreFF2OutrightAsk < dbFF2OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (dbPreFF2OutrightAsk > dbFF2OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (dbPreFF2OutrightAsk == dbFF2OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                            }
                        }

                        // The spread colours are set when both dates are present and both legs are
                        // live. FFBid and FFAsk are compared with the spread, scaled if "Standard"
                        // applied. The FF outright cells are compared with the new far-date
                        // outright.
                        if (strSecondDate != "" && strFirstDate != "")
                        {
                            if (bCalculate == true)
                            {
                                if (bCalculateNextDate == true)
                                {
                                    if (strFFBid != "")
                                    {
                                        if (dbFFBid < dbFFOutrightBid)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Style.ForeColor = m_UpTickColor;
                                        }
                                        if (dbFFBid > dbFFOutrightBid)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Style.ForeColor = m_DownTickColor;
                                        }
                                        if (dbFFBid == dbFFOutrightBid)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Style.ForeColor = m_DefaultColor;
                                        }
                                    }
                                    if (strFFAsk != "")
                                    {
                                        if (dbFFAsk < dbFFOutrightAsk)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Style.ForeColor = m_UpTickColor;
                                        }
                                        if (dbFFAsk > dbFFOutrightAsk)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Style.ForeColor = m_DownTickColor;
                                        }
                                        if (dbFFAsk == dbFFOutrightAsk)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Style.ForeColor = m_DefaultColor;
                                        }
                                    }
                                    if (strFFOutrightBid != "")
                                    {
                                        if (dbPreFFOutrightBid < dbNewFFOutrightBid)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Style.ForeColor = m_UpTickColor;
                                        }
                                        if (dbPreFFOutrightBid > dbNewFFOutrightBid)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Style.ForeColor = m_DownTickColor;
                                        }
                                        if (dbPreFFOutrightBid == dbNewFFOutrightBid)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Style.ForeColor = m_DefaultColor;
                                        }
                                    }
                                    if (strFFOutrightAsk != "")
                                    {
                                        if (dbPreFFOutrightAsk < dbNewFFOutrightAsk)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFOutrightAsk"].Style.ForeColor = m_UpTickColor;
                                        }
                                        if (dbPreFFOutrightAsk > dbNewFFOutrightAsk)
                                        {
                                            m_dgvGridViewForwards.Rows[i].Cells["FFOutrightAsk"].Style.ForeColor = m_DownTickColor;
                                        }
                                        if (dbPreFFOutrightAsk == dbNewFFOutrightAsk)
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
                        // On the non-composite path, each live leg is rebuilt from the terminal
                        // grid by fixed row positions. Row 0 supplies spot, rows 1 and 3 supply
                        // the short-dated quotes, and later rows are searched for the monthly
                        // quote that matches the value date's month.
                        TimeSpan t;
                        TimeSpan l;

                        // t and l hold the spot-to-month spans of the near and far same-month
                        // cases. difference is reused for every date span in this branch.
                        difference = new TimeSpan();
                        t = new TimeSpan();
                        l = new TimeSpan();
                        // This reads and parses the forward-date cell of the row that ticked. A
                        // missing or non-date value throws here, before either leg is processed.
                        strCurrMonth = m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();

                        DateTime dtCurrMonth = System.Convert.ToDateTime(strCurrMonth);

                        // nCurrentRow is reset to 0 for each leg. If no terminal row matches the
                        // month, row 0 is the row whose rates are tested and read.
                        int nCurrentRow = 0;

                        if (strFirstDate != "")
                        {
                            nCurrentRow = 0;
                            // Convert.ToDateTime parses the near date again for the branch tests
                            // and the day spans below.
                            DateTime dtFirstValDate = System.Convert.ToDateTime(strFirstDate);

                            if (bCalculate == true)
                            {
                                dbFF1OutrightBid = dbPreFF1OutrightBid;
                                dbFF1OutrightAsk = dbPreFF1OutrightAsk;
                                // The month key has the form MMM-yyyy in upper case. It must equal
                                // the text in the terminal grid's exchange-symbol column for a
                                // monthly row to be found. The month abbreviation comes from the
                                // current culture, so the key depends on that culture.
                                string strFirstMonth = dtFirstValDate.ToString("MMM-yyyy").ToUpper();
                                // The three exact-date cases form one else-if chain on the date
                                // part: spot date, then T1 date, then current date. The check for
                                // dates after spot that follows is a separate if, so when it also
                                // applies, its values are written after the chain's.
                                if (DateTime.Compare(dtFirstValDate.Date, m_dtCalculateSpotdate.Date) == 0)
                                {
                                    // On the spot date the leg has no points. The points cells are
                                    // set to 0.0000, and the outright is row 0's bid and ask as
                                    // they stand.
                                    strBidRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    strAskRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                    dbFF1OutrightBid = System.Convert.ToDouble(strBidRate);
                                    dbFF1OutrightAsk = System.Convert.ToDouble(strAskRate);

                                    m_dgvGridViewForwards.Rows[i].Cells["FF1Bid"].Value = "0.0000";
                                    m_dgvGridViewForwards.Rows[i].Cells["FF1Ask"].Value = "0.0000";

                                    m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value = System.Convert.ToDouble(dbFF1OutrightBid).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value = System.Convert.ToDouble(dbFF1OutrightAsk).ToString("0.0000");
                                }
                                else if (DateTime.Compare(dtFirstValDate.Date, m_dtCalculateT1date.Date) == 0)
                                {
                                    // The T1 value is rebuilt only when the tick came from
                                    // terminal row 3. Ticks from other rows leave this leg's cells
                                    // as they were.
                                    if (f_nRowCount == 3)
                                    {
                                        strBidRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        strAskRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                        blSpotBid = System.Convert.ToDouble(strBidRate);
                                        blSpotAsk = System.Convert.ToDouble(strAskRate);

                                        // Row 3 is read as the implied quote. Its sides are
                                        // swapped and negated: buy comes from minus the ask and
                                        // sell from minus the bid, then both are divided down.
                                        // With a row 3 quote of 12/14 and divisor 100, the points
                                        // become -0.14/-0.12, and a spot of 83.25/83.27 gives
                                        // outrights of 83.11/83.15.
                                        strImpliedBid = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        strImpliedAsk = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                        blImpliedBid = System.Convert.ToDouble(strImpliedBid);
                                        blImpliedAsk = System.Convert.ToDouble(strImpliedAsk);

                                        // When the format reads "True Decimal", the implied quote
                                        // is first multiplied by m_nDefaultFormatConverter, before
                                        // the divisor is applied.
                                        if (((ComboBox)m_TPComboBoxFormat).Text == "True Decimal")
                                        {
                                            blImpliedBid = blImpliedBid * m_nDefaultFormatConverter;
                                            blImpliedAsk = blImpliedAsk * m_nDefaultFormatConverter;
                                        }
                                        // The divisor comes from the currency combo text, not from
                                        // m_strCompositeSymbol: 10000 for GBPINR and JPYINR, and
                                        // 100 for anything else, including an empty combo.
                                        if (((ComboBox)m_TPComboBoxCurrencyName).Text == "GBPINR" || ((ComboBox)m_TPComboBoxCurrencyName).Text == "JPYINR")
                                        {
                                            dbDBuyRate = -blImpliedAsk / 10000d;
                                            dbDSellRate = -blImpliedBid / 10000d;
                                        }
                                        else
                                        {
                                            dbDBuyRate = -blImpliedAsk / 100d;
                                            dbDSellRate = -blImpliedBid / 100d;
                                        }

                                        // The points cells receive the negated values, so a
                                        // positive quote on row 3 shows here as negative points.
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1Bid"].Value = System.Convert.ToDouble(dbDBuyRate).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1Ask"].Value = System.Convert.ToDouble(dbDSellRate).ToString("0.0000");

                                        // The outright adds row 0's spot, bid to the buy points
                                        // and ask to the sell points.
                                        dbFF1OutrightBid = dbDBuyRate + blSpotBid;
                                        dbFF1OutrightAsk = dbDSellRate + blSpotAsk;

                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value = System.Convert.ToDouble(dbFF1OutrightBid).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value = System.Convert.ToDouble(dbFF1OutrightAsk).ToString("0.0000");
                                    }
                                }
                                else if (DateTime.Compare(dtFirstValDate.Date, m_dtCalculateCurrentDate.Date) == 0)
                                {
                                    // The current-date value is rebuilt when the tick came from
                                    // terminal row 1 or 3. It combines the quotes of both those
                                    // rows.
                                    if (f_nRowCount == 1 || f_nRowCount == 3)
                                    {
                                        strCashBid = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        strCashAsk = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                        strTomBid = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        strTomAsk = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                        double dbCashBid = 0;
                                        double dbCashAsk = 0;
                                        double dbTomBid = 0;
                                        double dbTomAsk = 0;

                                        // Each row's pair is parsed only when both of its sides
                                        // are present. Otherwise it stays 0 and adds nothing.
                                        // Because the two rows' values are only summed below,
                                        // which local receives which row does not change the
                                        // result.
                                        if (strCashBid != "" && strCashAsk != "")
                                        {
                                            dbTomBid = System.Convert.ToDouble(strCashBid);
                                            dbTomAsk = System.Convert.ToDouble(strCashAsk);
                                        }
                                        if (strTomBid != "" && strTomAsk != "")
                                        {
                                            dbCashBid = System.Convert.ToDouble(strTomBid);
                                            dbCashAsk = System.Convert.ToDouble(strTomAsk);
                                        }

                                        // Under "True Decimal", all four quotes are scaled by
                                        // m_nDefaultFormatConverter before they are summed.
                                        if (((ComboBox)m_TPComboBoxFormat).Text == "True Decimal")
                                        {
                                            dbCashBid = dbCashBid * m_nDefaultFormatConverter;
                                            dbCashAsk = dbCashAsk * m_nDefaultFormatConverter;
                                            dbTomBid = dbTomBid * m_nDefaultFormatConverter;
                                            dbTomAsk = dbTomAsk * m_nDefaultFormatConverter;
                                        }

                                        // The buy points are minus the sum of the two rows' asks,
                                        // and the sell points are minus the sum of their bids,
                                        // each divided by the currency divisor. Asks of 10 and 14
                                        // with divisor 100 give a buy of -0.24.
                                        if (((ComboBox)m_TPComboBoxCurrencyName).Text == "GBPINR" || ((ComboBox)m_TPComboBoxCurrencyName).Text == "JPYINR")
                                        {
                                            dbDBuyRate = -(dbCashAsk + dbTomAsk) / 10000d;
                                            dbDSellRate = -(dbCashBid + dbTomBid) / 10000d;
                                        }
                                        else
                                        {
                                            dbDBuyRate = -(dbCashAsk + dbTomAsk) / 100d;
                                            dbDSellRate = -(dbCashBid + dbTomBid) / 100d;
                                        }
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1Bid"].Value = System.Convert.ToDouble(dbDBuyRate).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1Ask"].Value = System.Convert.ToDouble(dbDSellRate).ToString("0.0000");

                                        // Spot is read again from row 0 and added to give the
                                        // outrights, bid with buy and ask with sell.
                                        strBidRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        strAskRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                        blSpotBid = System.Convert.ToDouble(strBidRate);
                                        blSpotAsk = System.Convert.ToDouble(strAskRate);

                                        dbFF1OutrightBid = dbDBuyRate + blSpotBid;
                                        dbFF1OutrightAsk = dbDSellRate + blSpotAsk;

                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value = System.Convert.ToDouble(dbFF1OutrightBid).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value = System.Convert.ToDouble(dbFF1OutrightAsk).ToString("0.0000");
                                    }
                                }
                                // Dates after spot are interpolated. The branch taken depends on
                                // whether the value date falls in the same calendar month as the
                                // spot date.
                                if (DateTime.Compare(dtFirstValDate.Date, m_dtCalculateSpotdate.Date) > 0)
                                {
                                    // The spot month key is built the same way as the value-date
                                    // key, so the two compare as equal strings.
                                    strMonthCurr = (m_dtCalculateSpotdate.ToString("MMM-yyyy")).ToUpper();

                                    // When the value date falls in the spot month, the curve
                                    // runs from spot to the first monthly quote.
                                    if (strFirstMonth == strMonthCurr)
                                    {
                                        double dbSpotRate = 0;
                                        double dbMonthRate = 0;
                                        // This scans every terminal row for the month key without
                                        // breaking, so when several rows carry the same key the
                                        // last one wins. Its forward date becomes the end point of
                                        // the interpolation.
                                        for (int l1 = 0; l1 < m_dgvGridView.Rows.Count; l1++)
                                        {
                                            if (m_dgvGridView.Rows[l1].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString() == strFirstMonth)
                                            {
                                                nCurrentRow = l1;
                                                strFilterDate = m_dgvGridView.Rows[l1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                            }
                                        }
                                        // Interpolation runs only when the chosen row has both a
                                        // bid and an ask; otherwise the leg keeps its previous
                                        // values. If no row matched, nCurrentRow is 0 and
                                        // strFilterDate is still empty, so converting it further
                                        // down throws when row 0 has rates.
                                        if (m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                        {
                                            strBidRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            strAskRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();


                                            blSpotBid = System.Convert.ToDouble(strBidRate);
                                            blSpotAsk = System.Convert.ToDouble(strAskRate);

                                            // The month row's bid and ask are the end values of
                                            // the curve on each side.
                                            strMonthBid = m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            strMonthAsk = m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            double dbMonthBid = System.Convert.ToDouble(strMonthBid.ToString());
                                            double dbMonthAsk = System.Convert.ToDouble(strMonthAsk.ToString());
                                            DateTime dtFilterDate = System.Convert.ToDateTime(strFilterDate);
                                            // days is the span from the spot date to the month
                                            // row's forward date, and dbDifference is the span
                                            // from the spot date to this value date. The rate
                                            // moves along that span in proportion, so a value date
                                            // 10 days after spot with the month row 20 days after
                                            // spot lands halfway. If the month row's date equals
                                            // the spot date, days is 0 and the double division
                                            // gives an infinity or NaN instead of throwing.
                                            t = dtFilterDate.Date - m_dtCalculateSpotdate.Date;
                                            double days = t.TotalDays;
                                            difference = dtFirstValDate.Date - m_dtCalculateSpotdate.Date;                                            

                                            double dbDifference = difference.TotalDays;

                                            // Under "True Decimal", the anchor and month quotes
                                            // are scaled by m_nDefaultFormatConverter before
                                            // interpolating, as in the short-date cases.
                                            if (((ComboBox)m_TPComboBoxFormat).Text == "True Decimal")
                                            {

                                                dbSpotRate = dbSpotRate * m_nDefaultFormatConverter;
                                                dbMonthBid = dbMonthBid * m_nDefaultFormatConverter;
                                                dbMonthRate = dbMonthRate * m_nDefaultFormatConverter;
                                                dbMonthAsk = dbMonthAsk * m_nDefaultFormatConverter;
                                            }
                                            // The bid points are the start anchor plus the bid gap
                                            // times the fraction dbDifference / days. The result
                                            // is then divided by 10000 or 100 according to the
                                            // currency.
                                            dbDBuyRate = dbSpotRate + (((dbMonthBid - (dbSpotRate)) / (days)) * (dbDifference));

                                            if (((ComboBox)m_TPComboBoxCurrencyName).Text == "GBPINR" || ((ComboBox)m_TPComboBoxCurrencyName).Text == "JPYINR")
                                            {
                                                dbDBuyRate = dbDBuyRate / 10000;
                                            }
                                            else
                                            {
                                                dbDBuyRate = dbDBuyRate / 100;
                                            }

                                            m_dgvGridViewForwards.Rows[i].Cells["FF1Bid"].Value = System.Convert.ToDouble(dbDBuyRate).ToString("0.0000");

                                            // The ask points use the same formula, with
                                            // dbMonthRate as the anchor and the month ask as the
                                            // end value, and the same currency divisor.
                                            dbDSellRate = dbMonthRate +(((dbMonthAsk - (dbMonthRate)) / (days)) * (dbDifference));

                                            if (((ComboBox)m_TPComboBoxCurrencyName).Text == "GBPINR" || ((ComboBox)m_TPComboBoxCurrencyName).Text == "JPYINR")
                                            {
                                                dbDSellRate = dbDSellRate / 10000;
                                            }
                                            else
                                            {
                                                dbDSellRate = dbDSellRate / 100;
                                            }

                                            m_dgvGridViewForwards.Rows[i].Cells["FF1Ask"].Value = System.Convert.ToDouble(dbDSellRate).ToString("0.0000");

                                            // The outrights add the interpolated points to row 0's
                                            // spot, bid to bid and ask to ask, and are written as
                                            // four-decimal text.
                                            dbFF1OutrightBid = dbDBuyRate + blSpotBid;
                                            dbFF1OutrightAsk = dbDSellRate + blSpotAsk;

                                            m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value = System.Convert.ToDouble(dbFF1OutrightBid).ToString("0.0000");
                                            m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value = System.Convert.ToDouble(dbFF1OutrightAsk).ToString("0.0000");
                                        }


                                    }
                                    else if (strFirstMonth != strMonthCurr)
                                    {
                                        double dbDiffBidRate = 0;
                                        double dbDiffAskRate = 0;
                                        for (int l1 = 4; l1 < m_dgvGridView.Rows.Count; l1++)
                                        {
                                            // On an exact key match, the previous row becomes the
                                            // start anchor. The loop stops there only if that
                                            // previous row has both rates. If either is empty it
                                            // keeps scanning, and later iterations can replace the
                                            // chosen rows.
                                            if (m_dgvGridView.Rows[l1].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString() == strFirstMonth)
                                            {
                                                nCurrentRow = l1;

                                                strFilterDate = m_dgvGridView.Rows[l1 - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                strMonthCurrAfter = m_dgvGridView.Rows[l1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                if (m_dgvGridView.Rows[l1 - 1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[l1 - 1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                                {
                                                    strMonthBid = m_dgvGridView.Rows[l1 - 1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                    strMonthAsk = m_dgvGridView.Rows[l1 - 1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                                    dbDiffBidRate = System.Convert.ToDouble(strMonthBid.ToString());
                                                    dbDiffAskRate = System.Convert.ToDouble(strMonthAsk.ToString());
                                                    break;
                                                }
                                            }
                                            // From index 16 on, every iteration that did not break
                                            // also compares the text after the '-' of both keys,
                                            // which for an MMM-yyyy key is the year. When they
                                            // agree, that row becomes the month row, except that
                                            // index 16 maps to row 17, and the row before it
                                            // becomes the start anchor. With no break, the last
                                            // agreeing row wins. A symbol without a '-' makes
                                            // Split return one element, and indexing [1] throws.
                                            if (l1 >= 16)
                                            {
                                                string[] strMonthUpdateRow;

                                                strMonthUpdateRow = strFirstMonth.Split('-');
                                                strMonth = strMonthUpdateRow[1].ToString();
                                                strSetExchangeSymbol = m_dgvGridView.Rows[l1].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString();
                                                string[] strSetExchangeSymbolUpdateRow;

                                                strSetExchangeSymbolUpdateRow = strSetExchangeSymbol.Split('-');
                                                strSetExchangeSymbol = strSetExchangeSymbolUpdateRow[1].ToString();

                                                if (strSetExchangeSymbol == strMonth)
                                                {
                                                    if (l1 == 16)
                                                    {
                                                        nCurrentRow = l1 + 1;
                                                    }
                                                    else
                                                    {
                                                        nCurrentRow = l1;
                                                    }

                                                    // The start anchor is read from the row before
                                                    // nCurrentRow. Its rates replace dbDiffBidRate and
                                                    // dbDiffAskRate only when both are present.
                                                    strFilterDate = m_dgvGridView.Rows[nCurrentRow - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                    strMonthCurrAfter = m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                    if (m_dgvGridView.Rows[nCurrentRow - 1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nCurrentRow - 1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                                    {
                                                        strMonthBid = m_dgvGridView.Rows[nCurrentRow - 1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                        strMonthAsk = m_dgvGridView.Rows[nCurrentRow - 1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                                        dbDiffBidRate = System.Convert.ToDouble(strMonthBid.ToString());
                                                        dbDiffAskRate = System.Convert.ToDouble(strMonthAsk.ToString());
                                                    }
                                                }
                                            }
                                        }
                                        // This runs after the scan, whether or not it broke, and
                                        // needs a bid and an ask on the chosen month row. If
                                        // nothing matched, nCurrentRow is still 0 and the span
                                        // dates are empty, so the date conversions below throw
                                        // when row 0 has rates.
                                        if (m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                        {

                                            // Spot comes from row 0 again: its bid goes into
                                            // dbSpotRate and its ask into dbSpotRateNext. Both are
                                            // added only after interpolation.
                                            strCashBid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            strCashAsk = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            double dbSpotRate = System.Convert.ToDouble(strCashBid.ToString());
                                            double dbSpotRateNext = System.Convert.ToDouble(strCashAsk.ToString());

                                            strMonthBid = m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            strMonthAsk = m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                            // dbMonthRate holds the month row's ask, which is the
                                            // end value for the ask side.
                                            double dbMonthBid = System.Convert.ToDouble(strMonthBid.ToString());
                                            double dbMonthRate = System.Convert.ToDouble(strMonthAsk.ToString());

                                            DateTime dtFilterDate = System.Convert.ToDateTime(strFilterDate);
                                            DateTime dtMonthCurrAfter = System.Convert.ToDateTime(strMonthCurrAfter);

                                            // duration is the span between the start and end
                                            // anchors' forward dates, and durationDiff is the span
                                            // from the start anchor to the value date. For
                                            // example, a start bid of 20, month bid of 51,
                                            // duration 31 and durationDiff 10 give 20 + (31 / 31)
                                            // × 10 = 30. Divisor 100 turns that into 0.3000, and
                                            // with a spot bid of 83.25 the outright bid is 83.55.
                                            difference = dtMonthCurrAfter.Date - dtFilterDate.Date;
                                            double duration = difference.TotalDays;

                                            difference = dtFirstValDate.Date - dtFilterDate.Date;
                                            double durationDiff = difference.TotalDays;

                                            // Both anchors and both month quotes are scaled
                                            // together under "True Decimal", so the interpolated
                                            // point keeps the same position between them and only
                                            // the level changes.
                                            if (((ComboBox)m_TPComboBoxFormat).Text == "True Decimal")
                                            {
                                                dbDiffBidRate = dbDiffBidRate * m_nDefaultFormatConverter;
                                                dbMonthBid = dbMonthBid * m_nDefaultFormatConverter;
                                                dbDiffAskRate = dbDiffAskRate * m_nDefaultFormatConverter;
                                                dbMonthRate = dbMonthRate * m_nDefaultFormatConverter;
                                            }
                                            double dbBidRate;
                                            dbBidRate = 0;

                                            // A value date before the start anchor makes
                                            // durationDiff negative and extrapolates beyond the
                                            // start rate. A zero duration gives an infinity or NaN
                                            // rather than an exception.
                                            dbBidRate = dbDiffBidRate + (((dbMonthBid - (dbDiffBidRate)) / (duration)) * (durationDiff));

                                            if (((ComboBox)m_TPComboBoxCurrencyName).Text == "GBPINR" || ((ComboBox)m_TPComboBoxCurrencyName).Text == "JPYINR")
                                            {
                                                dbBidRate = dbBidRate / 10000;
                                            }
                                            else
                                            {
                                                dbBidRate = dbBidRate / 100;
                                            }

                                            m_dgvGridViewForwards.Rows[i].Cells["FF1Bid"].Value = System.Convert.ToDouble(dbBidRate).ToString("0.0000");

                                            double dbSellRate;
                                            dbSellRate = 0;

                                            // The ask side interpolates from dbDiffAskRate to the
                                            // month ask over the same fraction, with the same
                                            // currency divisor.
                                            dbSellRate = dbDiffAskRate + (((dbMonthRate - (dbDiffAskRate)) / (duration)) * (durationDiff));

                                            if (((ComboBox)m_TPComboBoxCurrencyName).Text == "GBPINR" || ((ComboBox)m_TPComboBoxCurrencyName).Text == "JPYINR")
                                            {
                                                dbSellRate = dbSellRate / 10000;
                                            }
                                            else
                                            {
                                                dbSellRate = dbSellRate / 100;
                                            }

                                            m_dgvGridViewForwards.Rows[i].Cells["FF1Ask"].Value = System.Convert.ToDouble(dbSellRate).ToString("0.0000");

                                            // The outrights add the spot bid to the bid points and
                                            // the spot ask to the ask points.
                                            dbFF1OutrightBid = dbBidRate + dbSpotRate;
                                            dbFF1OutrightAsk = dbSellRate + dbSpotRateNext;

                                            m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value = System.Convert.ToDouble(dbFF1OutrightBid).ToString("0.0000");
                                            m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value = System.Convert.ToDouble(dbFF1OutrightAsk).ToString("0.0000");
                                        }
                                    }
                                }
                                // If no branch above produced a new value, dbFF1OutrightBid still
                                // holds the value shown before this tick, so no change is seen.
                                if (strFF1OutrightBid != "")
                                {
                                    // On this path the near outright is coloured whenever the leg
                                    // is live and the cell had text, whichever branch above
                                    // produced the value.
                                    if (dbPreFF1OutrightBid < dbFF1OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (dbPreFF1OutrightBid > dbFF1OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (dbPreFF1OutrightBid == dbFF1OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                                if (strFF1OutrightAsk != "")
                                {
                                    if (dbPreFF1OutrightAsk < dbFF1OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (dbPreFF1OutrightAsk > dbFF1OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (dbPreFF1OutrightAsk == dbFF1OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                            }
                        }
                        // The far leg runs the same sequence as the near leg on the FF2 cells,
                        // with strSecondMonth as the key and its own reset of nCurrentRow.
                        // strFilterDate and strMonthCurrAfter are shared with the near leg within
                        // the row, so values set by the near leg remain until this leg assigns
                        // them.
                        if (strSecondDate != "")
                        {
                            nCurrentRow = 0;
                            DateTime dtSecondValDate = System.Convert.ToDateTime(strSecondDate);

                            if (bCalculateNextDate == true)
                            {
                                dbFF2OutrightBid = dbPreFF2OutrightBid;
                                dbFF2OutrightAsk = dbPreFF2OutrightAsk;
                                strSecondMonth = (dtSecondValDate.ToString("MMM-yyyy")).ToUpper();

                                if (DateTime.Compare(dtSecondValDate.Date, m_dtCalculateSpotdate.Date) == 0)
                                {
                                    strDBuyRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    strDSellRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                    dbFF2OutrightBid = System.Convert.ToDouble(strDBuyRate.ToString());
                                    dbFF2OutrightAsk = System.Convert.ToDouble(strDSellRate.ToString());

                                    m_dgvGridViewForwards.Rows[i].Cells["FF2Bid"].Value = "0.0000";
                                    m_dgvGridViewForwards.Rows[i].Cells["FF2Ask"].Value = "0.0000";


                                    m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value = System.Convert.ToDouble(strDBuyRate).ToString("0.0000");
                                    m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value = System.Convert.ToDouble(strDSellRate).ToString("0.0000");

                                }
                                else if (DateTime.Compare(dtSecondValDate.Date, m_dtCalculateT1date.Date) == 0)
                                {
                                    // As for the near leg, the far T1 value is rebuilt only on a
                                    // tick from terminal row 3. It uses row 3's quote, negated and
                                    // side-swapped, plus row 0's spot.
                                    if (f_nRowCount == 3)
                                    {
                                        strBidRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        strAskRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                        blSpotBid = System.Convert.ToDouble(strBidRate);
                                        blSpotAsk = System.Convert.ToDouble(strAskRate);

                                        strImpliedBid = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        strImpliedAsk = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                        blImpliedBid = System.Convert.ToDouble(strImpliedBid);
                                        blImpliedAsk = System.Convert.ToDouble(strImpliedAsk);

                                        if (((ComboBox)m_TPComboBoxFormat).Text == "True Decimal")
                                        {
                                            blImpliedBid = blImpliedBid * m_nDefaultFormatConverter;
                                            blImpliedAsk = blImpliedAsk * m_nDefaultFormatConverter;
                                        }
                                        // As in the near leg, the far T1 and current-date cases
                                        // use the 10000 divisor for GBPINR and JPYINR.
                                        if (((ComboBox)m_TPComboBoxCurrencyName).Text == "GBPINR" || ((ComboBox)m_TPComboBoxCurrencyName).Text == "JPYINR")
                                        {
                                            dbDBuyRate = -blImpliedAsk / 10000d;
                                            dbDSellRate = -blImpliedBid / 10000d;
                                        }
                                        else
                                        {
                                            dbDBuyRate = -blImpliedAsk / 100d;
                                            dbDSellRate = -blImpliedBid / 100d;
                                        }

                                        m_dgvGridViewForwards.Rows[i].Cells["FF2Bid"].Value = System.Convert.ToDouble(dbDBuyRate).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2Ask"].Value = System.Convert.ToDouble(dbDSellRate).ToString("0.0000");

                                        dbFF2OutrightBid = dbDBuyRate + blSpotBid;
                                        dbFF2OutrightAsk = dbDSellRate + blSpotAsk;

                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value = System.Convert.ToDouble(dbFF2OutrightBid).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value = System.Convert.ToDouble(dbFF2OutrightAsk).ToString("0.0000");
                                    }
                                }
                                else if (DateTime.Compare(dtSecondValDate.Date, m_dtCalculateCurrentDate.Date) == 0)
                                {
                                    // In the far current-date case, rows 1 and 3 are summed and
                                    // negated exactly as in the near leg, on a tick from row 1 or
                                    // 3.
                                    if (f_nRowCount == 1 || f_nRowCount == 3)
                                    {
                                        strCashBid = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        strCashAsk = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                        strTomBid = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        strTomAsk = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                        double dbCashBid = 0;
                                        double dbCashAsk = 0;
                                        double dbTomBid = 0;
                                        double dbTomAsk = 0;
                                        
                                        if (strCashBid != "" && strCashAsk != "")
                                        {
                                            dbTomBid = System.Convert.ToDouble(strCashBid);
                                            dbTomAsk = System.Convert.ToDouble(strCashAsk);
                                        }
                                        if (strTomBid != "" && strTomAsk != "")
                                        {
                                            dbCashBid = System.Convert.ToDouble(strTomBid);
                                            dbCashAsk = System.Convert.ToDouble(strTomAsk);
                                        }

                                        if (((ComboBox)m_TPComboBoxFormat).Text == "True Decimal")
                                        {
                                            dbCashBid = dbCashBid * m_nDefaultFormatConverter;
                                            dbCashAsk = dbCashAsk * m_nDefaultFormatConverter;
                                            dbTomBid = dbTomBid * m_nDefaultFormatConverter;
                                            dbTomAsk = dbTomAsk * m_nDefaultFormatConverter;
                                        }

                                        if (((ComboBox)m_TPComboBoxCurrencyName).Text == "GBPINR" || ((ComboBox)m_TPComboBoxCurrencyName).Text == "JPYINR")
                                        {
                                            dbDBuyRate = -(dbCashAsk + dbTomAsk) / 10000d;
                                            dbDSellRate = -(dbCashBid + dbTomBid) / 10000d;
                                        }
                                        else
                                        {
                                            dbDBuyRate = -(dbCashAsk + dbTomAsk) / 100d;
                                            dbDSellRate = -(dbCashBid + dbTomBid) / 100d;
                                        }

                                        m_dgvGridViewForwards.Rows[i].Cells["FF2Bid"].Value = System.Convert.ToDouble(dbDBuyRate).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2Ask"].Value = System.Convert.ToDouble(dbDSellRate).ToString("0.0000");

                                        // Row 0's spot turns the far points into far outrights.
                                        strBidRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        strAskRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                        blSpotBid = System.Convert.ToDouble(strBidRate);
                                        blSpotAsk = System.Convert.ToDouble(strAskRate);

                                        dbFF2OutrightBid = dbDBuyRate + blSpotBid;
                                        dbFF2OutrightAsk = dbDSellRate + blSpotAsk;

                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value = System.Convert.ToDouble(dbFF2OutrightBid).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value = System.Convert.ToDouble(dbFF2OutrightAsk).ToString("0.0000");
                                    }
                                }
                                // Far dates after spot are interpolated by the same two branches
                                // as the near leg.
                                if (DateTime.Compare(dtSecondValDate.Date, m_dtCalculateSpotdate.Date) > 0)
                                {
                                    strMonthCurr = (m_dtCalculateSpotdate.ToString("MMM-yyyy")).ToUpper();

                                    if (strSecondMonth == strMonthCurr)
                                    {
                                        double dbSpotRate = 0;
                                        double dbMonthRate = 0;
                                        // The last row carrying the far month key wins, and its
                                        // forward date is the end point.
                                        for (int l1 = 0; l1 < m_dgvGridView.Rows.Count; l1++)
                                        {
                                            if (m_dgvGridView.Rows[l1].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString() == strSecondMonth)
                                            {
                                                nCurrentRow = l1;
                                                strFilterDate = m_dgvGridView.Rows[l1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                            }
                                        }
                                        if (m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                        {
                                            strBidRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            strAskRate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                            blSpotBid = System.Convert.ToDouble(strBidRate);
                                            blSpotAsk = System.Convert.ToDouble(strAskRate);

                                            strMonthBid = m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            strMonthAsk = m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            double dbMonthBid = System.Convert.ToDouble(strMonthBid.ToString());
                                            double dbMonthAsk = System.Convert.ToDouble(strMonthAsk.ToString());
                                            DateTime dtFilterDate = System.Convert.ToDateTime(strFilterDate);
                                            // l spans from spot to the month row's date, and
                                            // difference spans from spot to the far value date.
                                            // Their ratio places the far date on the curve.
                                            l = dtFilterDate.Date - m_dtCalculateSpotdate.Date;
                                            double days = l.TotalDays;
                                            difference = dtSecondValDate.Date - m_dtCalculateSpotdate.Date;
                                            double dbDifference = difference.TotalDays;
                                            if (((ComboBox)m_TPComboBoxFormat).Text == "True Decimal")
                                            {

                                                dbSpotRate = dbSpotRate * m_nDefaultFormatConverter;
                                                dbMonthBid = dbMonthBid * m_nDefaultFormatConverter;
                                                dbMonthRate = dbMonthRate * m_nDefaultFormatConverter;
                                                dbMonthAsk = dbMonthAsk * m_nDefaultFormatConverter;
                                            }
                                            // The far bid points come from the same proportional
                                            // formula, then the currency divisor.
                                            dbDBuyRate = dbSpotRate + (((dbMonthBid - (dbSpotRate)) / days) * (dbDifference));

                                            if (((ComboBox)m_TPComboBoxCurrencyName).Text == "GBPINR" || ((ComboBox)m_TPComboBoxCurrencyName).Text == "JPYINR")
                                            {
                                                dbDBuyRate = dbDBuyRate / 10000;
                                            }
                                            else
                                            {
                                                dbDBuyRate = dbDBuyRate / 100;
                                            }

                                            m_dgvGridViewForwards.Rows[i].Cells["FF2Bid"].Value = System.Convert.ToDouble(dbDBuyRate).ToString("0.0000");

                                            dbDSellRate = dbMonthRate + (((dbMonthAsk - (dbMonthRate)) / (days)) * (dbDifference));

                                            if (((ComboBox)m_TPComboBoxCurrencyName).Text == "GBPINR" || ((ComboBox)m_TPComboBoxCurrencyName).Text == "JPYINR")
                                            {
                                                dbDSellRate = dbDSellRate / 10000;
                                            }
                                            else
                                            {
                                                dbDSellRate = dbDSellRate / 100;
                                            }

                                            m_dgvGridViewForwards.Rows[i].Cells["FF2Ask"].Value = System.Convert.ToDouble(dbDSellRate).ToString("0.0000");

                                            // The far outrights are spot plus far points, side by
                                            // side.
                                            dbFF2OutrightBid = dbDBuyRate + blSpotBid;
                                            dbFF2OutrightAsk = dbDSellRate + blSpotAsk;

                                            m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value = System.Convert.ToDouble(dbFF2OutrightBid).ToString("0.0000");
                                            m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value = System.Convert.ToDouble(dbFF2OutrightAsk).ToString("0.0000");
                                        }


                                    }
                                    else if (strSecondMonth != strMonthCurr)
                                    {
                                        double dbDiffBidRate = 0;
                                        double dbDiffAskRate = 0;
                                        // This is the neighbouring-month search for the far date.
                                        // It starts at row 4 with the same break rule as the near
                                        // leg.
                                        for (int l1 = 4; l1 < m_dgvGridView.Rows.Count; l1++)
                                        {
                                            if (m_dgvGridView.Rows[l1].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString() == strSecondMonth)
                                            {
                                                nCurrentRow = l1;

                                                strFilterDate = m_dgvGridView.Rows[l1 - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                strMonthCurrAfter = m_dgvGridView.Rows[l1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                if (m_dgvGridView.Rows[l1 - 1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[l1 - 1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                                {
                                                    strMonthBid = m_dgvGridView.Rows[l1 - 1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                    strMonthAsk = m_dgvGridView.Rows[l1 - 1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                                    dbDiffBidRate = System.Convert.ToDouble(strMonthBid.ToString());
                                                    dbDiffAskRate = System.Convert.ToDouble(strMonthAsk.ToString());
                                                    break;
                                                }
                                            }
                                            // This is the year-part fallback from index 16 on,
                                            // mirroring the near leg: index 16 maps to row 17, and
                                            // the last agreeing row wins.
                                            if (l1 >= 16)
                                            {
                                                string[] strMonthUpdateRow;

                                                strMonthUpdateRow = strSecondMonth.Split('-');
                                                strDMonth = strMonthUpdateRow[1].ToString();
                                                strDSetExchangeSymbol = m_dgvGridView.Rows[l1].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString();
                                                string[] strSetExchangeSymbolUpdateRow;

                                                strSetExchangeSymbolUpdateRow = strDSetExchangeSymbol.Split('-');
                                                strDSetExchangeSymbol = strSetExchangeSymbolUpdateRow[1].ToString();
                                                if (strDSetExchangeSymbol == strDMonth)
                                                {
                                                    if (l1 == 16)
                                                    {
                                                        nCurrentRow = l1 + 1;
                                                    }
                                                    else
                                                    {
                                                        nCurrentRow = l1;
                                                    }

                                                    strFilterDate = m_dgvGridView.Rows[nCurrentRow - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                    strMonthCurrAfter = m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                    if (m_dgvGridView.Rows[nCurrentRow - 1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nCurrentRow - 1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                                    {
                                                        strMonthBid = m_dgvGridView.Rows[nCurrentRow - 1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                        strMonthAsk = m_dgvGridView.Rows[nCurrentRow - 1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                                        dbDiffBidRate = System.Convert.ToDouble(strMonthBid.ToString());
                                                        dbDiffAskRate = System.Convert.ToDouble(strMonthAsk.ToString());
                                                    }
                                                }
                                            }
                                        }

                                        // The far leg is interpolated between the start anchor and
                                        // the month row, which needs a bid and an ask present on
                                        // the month row.
                                        if (m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                        {

                                            strCashBid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            strCashAsk = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            double dbSpotRate = System.Convert.ToDouble(strCashBid.ToString());
                                            double dbSpotRateNext = System.Convert.ToDouble(strCashAsk.ToString());

                                            strMonthBid = m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            strMonthAsk = m_dgvGridView.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                            double dbMonthBid = System.Convert.ToDouble(strMonthBid.ToString());
                                            double dbMonthRate = System.Convert.ToDouble(strMonthAsk.ToString());

                                            DateTime dtFilterDate = System.Convert.ToDateTime(strFilterDate);
                                            DateTime dtMonthCurrAfter = System.Convert.ToDateTime(strMonthCurrAfter);

                                            // These are the same spans as in the near leg,
                                            // measured to the far value date. durationDiff /
                                            // duration is the fraction of the way from the start
                                            // anchor to the month row.
                                            difference = dtMonthCurrAfter.Date - dtFilterDate.Date;
                                            double duration = difference.TotalDays;

                                            difference = dtSecondValDate.Date - dtFilterDate.Date;
                                            double durationDiff = difference.TotalDays;

                                            if (((ComboBox)m_TPComboBoxFormat).Text == "True Decimal")
                                            {
                                                dbDiffBidRate = dbDiffBidRate * m_nDefaultFormatConverter;
                                                dbMonthBid = dbMonthBid * m_nDefaultFormatConverter;
                                                dbDiffAskRate = dbDiffAskRate * m_nDefaultFormatConverter;
                                                dbMonthRate = dbMonthRate * m_nDefaultFormatConverter;
                                            }
                                            double dbDiffBuyRate;
                                            dbDiffBuyRate = 0;

                                            // The far bid points are interpolated and then divided
                                            // by the currency divisor. The ask side follows with
                                            // dbDiffAskRate and dbMonthRate.
                                            dbDiffBuyRate = dbDiffBidRate + (((dbMonthBid - (dbDiffBidRate)) / (duration)) * (durationDiff));

                                            if (((ComboBox)m_TPComboBoxCurrencyName).Text == "GBPINR" || ((ComboBox)m_TPComboBoxCurrencyName).Text == "JPYINR")
                                            {
                                                dbDiffBuyRate = dbDiffBuyRate / 10000;
                                            }
                                            else
                                            {
                                                dbDiffBuyRate = dbDiffBuyRate / 100;
                                            }

                                            m_dgvGridViewForwards.Rows[i].Cells["FF2Bid"].Value = System.Convert.ToDouble(dbDiffBuyRate).ToString("0.0000");

                                            double dbDiffSellRate;
                                            dbDiffSellRate = 0;

                                            dbDiffSellRate = dbDiffAskRate + (((dbMonthRate - (dbDiffAskRate)) / (duration)) * (durationDiff));

                                            if (((ComboBox)m_TPComboBoxCurrencyName).Text == "GBPINR" || ((ComboBox)m_TPComboBoxCurrencyName).Text == "JPYINR")
                                            {
                                                dbDiffSellRate = dbDiffSellRate / 10000;
                                            }
                                            else
                                            {
                                                dbDiffSellRate = dbDiffSellRate / 100;
                                            }

                                            m_dgvGridViewForwards.Rows[i].Cells["FF2Ask"].Value = System.Convert.ToDouble(dbDiffSellRate).ToString("0.0000");

                                            // The far outrights add row 0's bid to the bid points
                                            // and row 0's ask to the ask points.
                                            dbFF2OutrightBid = dbDiffBuyRate + dbSpotRate;
                                            dbFF2OutrightAsk = dbDiffSellRate + dbSpotRateNext;

                                            m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value = System.Convert.ToDouble(dbFF2OutrightBid).ToString("0.0000");
                                            m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value = System.Convert.ToDouble(dbFF2OutrightAsk).ToString("0.0000");
                                        }

                                    }
                                }
                                // The far outright is coloured against the value shown before this
                                // call.
                                if (strFF2OutrightBid != "")
                                {
                                    if (dbPreFF2OutrightBid < dbFF2OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (dbPreFF2OutrightBid > dbFF2OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (dbPreFF2OutrightBid == dbFF2OutrightBid)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                                if (strFF2OutrightAsk != "")
                                {
                                    if (dbPreFF2OutrightAsk < dbFF2OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (dbPreFF2OutrightAsk > dbFF2OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (dbPreFF2OutrightAsk == dbFF2OutrightAsk)
                                    {
                                        m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                            }
                        }
                        // After both legs are refreshed, the spread is rebuilt from what the grid
                        // now shows rather than from the locals. A leg whose cells no branch
                        // rewrote still takes part with its previous values.
                        if (strSecondDate != "" && strFirstDate != "")
                        {
                            if (bCalculate == true)
                            {
                                if (bCalculateNextDate == true)
                                {
                                    // All four outright cells must hold text before the spread is
                                    // recomputed.
                                    if (System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value) != "" && System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value) != "" && System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value) != "" && System.Convert.ToString(m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value) != "")
                                    {
                                        // Values are read back from the four-decimal text just
                                        // written, so the spread uses rounded figures: points of
                                        // 0.123456 enter as 0.1235.
                                        dbFF1OutrightBid = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightBid"].Value);
                                        dbFF1OutrightAsk = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF1OutrightAsk"].Value);
                                        dbFF2OutrightBid = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightBid"].Value);
                                        dbFF2OutrightAsk = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF2OutrightAsk"].Value);


                                        dbPreFF1Bid = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF1Bid"].Value);
                                        dbPreFF1Ask = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF1Ask"].Value);
                                        dbPreFF2Bid = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF2Bid"].Value);
                                        dbPreFF2Ask = System.Convert.ToDouble(m_dgvGridViewForwards.Rows[i].Cells["FF2Ask"].Value);


                                        // The dates are parsed again from the texts captured at
                                        // the top of the row.
                                        DateTime dtFirstDateDifference = System.Convert.ToDateTime(strFirstDate);

                                        DateTime dtSecondDateDifference = System.Convert.ToDateTime(strSecondDate);

                                        difference = dtSecondDateDifference.Date - dtFirstDateDifference.Date;

                                        double days = difference.TotalDays;

                                        // The day count between the two value dates goes into cell
                                        // 10 as a raw double, as on the composite path.
                                        m_dgvGridViewForwards.Rows[i].Cells[10].Value = days;

                                        // The crossed-side spread and the far-date outright are
                                        // computed before the "Standard" scaling, exactly as on
                                        // the composite path.
                                        dbFFOutrightBid = dbPreFF2Bid - dbPreFF1Ask;
                                        dbFFOutrightAsk = dbPreFF2Ask - dbPreFF1Bid;

                                        dbNewFFOutrightBid = dbFF1OutrightBid + dbFFOutrightBid;
                                        dbNewFFOutrightAsk = dbFF1OutrightAsk + dbFFOutrightAsk;

                                        if (((ComboBox)m_TPComboBoxFormat).Text == "Standard")
                                        {
                                            dbFFOutrightBid = dbFFOutrightBid * m_nDefaultFormatConverter;
                                            dbFFOutrightAsk = dbFFOutrightAsk * m_nDefaultFormatConverter;
                                        }

                                        // Cells 11 to 14 are written as four-decimal text in the
                                        // same layout as on the composite path.
                                        m_dgvGridViewForwards.Rows[i].Cells[11].Value = (dbFFOutrightBid).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[i].Cells[12].Value = (dbFFOutrightAsk).ToString("0.0000");

                                        m_dgvGridViewForwards.Rows[i].Cells[13].Value = (dbNewFFOutrightBid).ToString("0.0000");
                                        m_dgvGridViewForwards.Rows[i].Cells[14].Value = (dbNewFFOutrightAsk).ToString("0.0000");
                                        // For the spread colours, the text FFBid and FFAsk held
                                        // before this call is compared with the spread now
                                        // computed. The FF outright cells are compared with the
                                        // new far-date outright.
                                        if (strFFBid != "")
                                        {
                                            if (dbFFBid < dbFFOutrightBid)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Style.ForeColor = m_UpTickColor;
                                            }
                                            if (dbFFBid > dbFFOutrightBid)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Style.ForeColor = m_DownTickColor;
                                            }
                                            if (dbFFBid == dbFFOutrightBid)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFBid"].Style.ForeColor = m_DefaultColor;
                                            }
                                        }
                                        if (strFFAsk != "")
                                        {
                                            if (dbFFAsk < dbFFOutrightAsk)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Style.ForeColor = m_UpTickColor;
                                            }
                                            if (dbFFAsk > dbFFOutrightAsk)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Style.ForeColor = m_DownTickColor;
                                            }
                                            if (dbFFAsk == dbFFOutrightAsk)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFAsk"].Style.ForeColor = m_DefaultColor;
                                            }
                                        }
                                        if (strFFOutrightBid != "")
                                        {
                                            if (dbPreFFOutrightBid < dbNewFFOutrightBid)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Style.ForeColor = m_UpTickColor;
                                            }
                                            if (dbPreFFOutrightBid > dbNewFFOutrightBid)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Style.ForeColor = m_DownTickColor;
                                            }
                                            if (dbPreFFOutrightBid == dbNewFFOutrightBid)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFOutrightBid"].Style.ForeColor = m_DefaultColor;
                                            }
                                        }
                                        if (strFFOutrightAsk != "")
                                        {
                                            if (dbPreFFOutrightAsk < dbNewFFOutrightAsk)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFOutrightAsk"].Style.ForeColor = m_UpTickColor;
                                            }
                                            if (dbPreFFOutrightAsk > dbNewFFOutrightAsk)
                                            {
                                                m_dgvGridViewForwards.Rows[i].Cells["FFOutrightAsk"].Style.ForeColor = m_DownTickColor;
                                            }
                                            if (dbPreFFOutrightAsk == dbNewFFOutrightAsk)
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
                // The message is logged under the calculator's log file name with this method's
                // name, at function-error level. The exception is not rethrown, so the caller sees
                // a normal return, and the grid may be partly updated.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "LiveUpdateForwardGridForTPContributor()", ex.Message, CErrorLog.SET_ERROR_LEVEL.ERROR_FUNCTION);
            }
        }
    }
}
