/*
 * Applies one live USD/INR composite quote from a contributor feed to the forward-rate calculator
 * form, which runs in either "Month End Rates" or "Month Wise Rates" mode. The form's last-update
 * time is refreshed only when it is not older than the last accepted one. The symbol is then
 * mapped to a grid row index: the spot row is 0, CASH/TOM, CASH/SPOT and TOM/SPOT are rows 1 to 3,
 * and the month-end tenors are rows 4 to 20. In Month End mode the target row gets its rates,
 * annualised percentages, forward rates and tick colours, all built from the spot row's rates. The
 * row is then passed to the date-select and forward grid helpers. In Month Wise mode the quote
 * goes into the month-end data table and the main grid is refilled from it.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;

using FennoRel;
namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator:frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Handles one tick for one composite symbol. Buy and sell are the bid and ask as received,
        /// open/high/low/close are shown as given, and source and time are copied as text into the
        /// row. Only called effects change state: grid cells, their colours, the month-end data
        /// table, the title and Tag, and the last-update and live spot fields.
        /// </summary>
        private void TPContributerLiveDataUpdate(string f_strCompositeSymbol,
            double f_dbBuyRate, double f_dbSellRate, double f_dbOpen, double f_dbHigh, double f_dbLow, double f_dbClose,
            string f_strSource, string f_strTime)
        {
            // Every step sits inside this try. A parse or indexing failure partway through skips
            // the rest of the update, but cells written before the failure keep their new values.
            try
            {
                // The update runs only when the grid has the row count that goes with the current
                // mode: 19 rows for Month Wise and 21 for Month End. With 21 rows, indexes 0
                // through 20 exist for every row number the switch below can produce. Any other
                // count, or any other mode text, ignores the tick.
                if ((m_dgvGridView.Rows.Count == 19 && m_strFWDCalcMonthRates == "Month Wise Rates") ||
                    (m_dgvGridView.Rows.Count == 21 && m_strFWDCalcMonthRates == "Month End Rates"))
                {
                    // When no last-update time has been accepted yet, the current one is taken as
                    // the baseline. The comparison below then succeeds and the title is set.
                    if (m_strTempLUT == "")
                    {
                        m_strTempLUT = m_strLastUpdateTime;
                    }
                    // Both strings must parse as dates, or the whole update goes to the catch.
                    // m_strTempLUT always holds a plain time string that passed this parse before.
                    DateTime dtLUT = DateTime.Parse(m_strLastUpdateTime);
                    DateTime dtform = DateTime.Parse(m_strTempLUT);
                    // Equal or later times are accepted, so a repeat of the same time still
                    // rewrites the title. An older time leaves the title and Tag as they were and
                    // keeps the stored baseline.
                    if (DateTime.Compare(dtLUT, dtform) >= 0)
                    {                        
                        m_strTempLUT = m_strLastUpdateTime;
                        // The " IST" suffix is added only when the configured time-zone offset is
                        // zero.
                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                        {
                            m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                        }                        
                        // m_strLastUpdateTime is rewritten in place into the display fragment.
                        // After this line it no longer holds the bare time that was parsed above.
                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                        // The window caption is changed only when the title is visible, but Tag
                        // always gets the same text. Code that reads Tag sees the latest time
                        // either way.
                        if (IsTitleVisible)
                        {
                            Text = "FWD-Rate Calc - USDINR " + m_strFWDCalcMonthRates + " " + m_strLastUpdateTime;
                        }                        
                        Tag = "FWD-Rate Calc - USDINR " + m_strFWDCalcMonthRates + " " + m_strLastUpdateTime;                        
                    }
                    // The two flags default to false. Only the CASH/TOM and TOM/SPOT cases set
                    // one, and when it is true the Month End branch skips that row entirely.
                    bool isUsdValue = false;
                    bool isINRValue = false;
                    string strCompositeSymbol = f_strCompositeSymbol;
                    double dbBuyRate = f_dbBuyRate;
                    double dbSellRate = f_dbSellRate;
                    // The mid is the plain average of the incoming rates. For example, buy 83.40
                    // and sell 83.50 give 83.45. It is used as-is on the spot row and recomputed
                    // per format on the other rows.
                    double dbmidrate = (f_dbBuyRate + f_dbSellRate)/2;
                    string strpreviousbid = "";
                    double dprevbid = 0;
                    string strpreviousask = "";
                    double dprevask = 0;
                    string strmid = "";
                    double dprevmid = 0;
                    TimeSpan dts = new TimeSpan();
                    double dtstotleday = 0;
                    DateTime dtdate = new DateTime();
                    double dTermpercentagebidrateid = 0;
                    double dTermpercentageaskrateid = 0;
                    string strbidpercentage = "";
                    string straskpercentage = "";
                    double dtexpbidprecentage = 0;
                    double dtexpaskprecentage = 0;
                    string strforwardbid = "";
                    string strforwardask = "";
                    double dforwardbidrate = 0;
                    double dforwardaskrate = 0;
                    int ddays = 0;
                    double dbOpen = f_dbOpen;
                    double dbHigh = f_dbHigh;
                    double dbLow = f_dbLow;
                    double dbClose = f_dbClose;
                    string strOpen = "";
                    string strHigh = "";
                    string strLow = "";
                    string strClose = "";
                    int nrows = m_dgvGridView.Rows.Count;
                    // The spot row's displayed bid and ask are read before any row is changed and
                    // serve as the spot reference for the percentage and forward maths. If either
                    // cell is empty or not numeric, double.Parse throws and the tick is only
                    // logged.
                    string strusdmasterbid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                    double dusdmasterbidrate = double.Parse(strusdmasterbid);
                    string strusdmasterask = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                    double dusdmasteraskrate = double.Parse(strusdmasterask);

                    // The switch turns the symbol into a grid row number. USDINRCOMP and any
                    // symbol not listed keep 0, which later means "no tenor row". The Month Wise
                    // branch still sends them to the international-forex helpers.
                    switch (strCompositeSymbol)
                    {
                        case "USDINRCOMP":
                            {
                                break;
                            }
                        case "USDINRCOMP CASH/TOM":
                            {
                                // For CASH/TOM the flag comes from checking today's calculation
                                // date against the USD holiday list. A true result makes the Month
                                // End branch leave row 1 untouched, although the helpers at the
                                // end still receive row 1.
                                isUsdValue = GetValidDateCalculate(m_dtCalculateCurrentDate, m_strUSDHolidayList);
                                ddays = 1;
                                break;
                            }
                        case "USDINRCOMP CASH/SPOT":
                            {
                                ddays = 2;
                                break;
                            }
                        case "USDINRCOMP TOM/SPOT":
                            {
                                // For TOM/SPOT the next valid date after today is first found
                                // against the INR holiday list. That date is then checked against
                                // the USD holiday list, and a true result skips row 3 in Month End
                                // mode.
                                DateTime datevalue = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strINRHolidayList);
                                isUsdValue = GetValidDateCalculate(datevalue, m_strUSDHolidayList);

                                ddays = 3;
                                break;
                            }
                        // Month-end tenors run in order from 0M on row 4 to 11M on row 15, then 1Y
                        // to 5Y on rows 16 to 20. The row number doubles as the row index in the
                        // grid and in the month-end data table.
                        case "USDINRCOMP Fwd ME 0M":
                            {
                                ddays = 4;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 1M":
                            {
                                ddays = 5;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 2M":
                            {
                                ddays = 6;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 3M":
                            {
                                ddays = 7;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 4M":
                            {
                                ddays = 8;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 5M":
                            {
                                ddays = 9;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 6M":
                            {
                                ddays = 10;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 7M":
                            {
                                ddays = 11;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 8M":
                            {
                                ddays = 12;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 9M":
                            {
                                ddays = 13;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 10M":
                            {
                                ddays = 14;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 11M":
                            {
                                ddays = 15;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 1Y":
                            {
                                ddays = 16;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 2Y":
                            {
                                ddays = 17;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 3Y":
                            {
                                ddays = 18;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 4Y":
                            {
                                ddays = 19;
                                break;
                            }
                        case "USDINRCOMP Fwd ME 5Y":
                            {
                                ddays = 20;
                                break;
                            }
                    }
                    // The spot symbol updates row 0 in both modes. This has to happen first,
                    // because the tenor rows take their forward rates from row 0.
                    if (strCompositeSymbol == "USDINRCOMP")
                    {
                        // The previous spot values are read from row 0 before it is overwritten,
                        // so the tick colours below compare the new quote with what was on screen.
                        // Open, high, low and close are parsed as well, so a non-numeric cell
                        // sends the update to the catch before row 0 changes.
                        strpreviousbid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                        strpreviousask = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                        dprevbid = Convert.ToDouble(strpreviousbid);
                        dprevask = Convert.ToDouble(strpreviousask);
                        dprevmid = (dprevbid + dprevask) / 2;
                        strOpen = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value.ToString();
                        strHigh = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value.ToString();
                        strLow = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value.ToString();
                        strClose = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value.ToString();


                        double dtempOpen = Convert.ToDouble(strOpen);
                        double dtempHigh = Convert.ToDouble(strHigh);
                        double dtempLow = Convert.ToDouble(strLow);
                        double dtempClose = Convert.ToDouble(strClose);


                        // The reference rates are reset to the previous displayed spot. The
                        // up/down comparisons below measure the change from the last shown spot
                        // quote.
                        dusdmasterbidrate = dprevbid;
                        dusdmasteraskrate = dprevask;
                        // The raw incoming spot rates are kept in the live-price fields, without
                        // the 4-decimal formatting used for the cells.
                        l_nSpotRateBidPriceLive = dbBuyRate;
                        l_nSpotRateAskPriceLive = dbSellRate;

                        // On the spot row the forward bid and ask equal the spot bid and ask. All
                        // values are written as text with four decimals.
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(dbBuyRate).ToString("0.0000");
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(dbSellRate).ToString("0.0000");
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(dbmidrate).ToString("0.0000");
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(dbBuyRate).ToString("0.0000");
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(dbSellRate).ToString("0.0000");
                        // Row 0 of the month-end data table gets the same formatted rates. Month
                        // Wise refills read from this table, so the grid and the table stay
                        // matched for the spot row.
                        m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NBID_RATE] = Convert.ToDouble(dbBuyRate).ToString("0.0000");
                        m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NASK_RATE] = Convert.ToDouble(dbSellRate).ToString("0.0000");
                        m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_MID] = Convert.ToDouble(dbmidrate).ToString("0.0000");


                        // Open, high, low and close are copied without any format conversion. The
                        // row's Source and timestamp columns take the feed's text unchanged.
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(dbOpen).ToString("0.0000");
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(dbHigh).ToString("0.0000");
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(dbLow).ToString("0.0000");
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(dbClose).ToString("0.0000");
                        m_dgvGridView.Rows[0].Cells["Source"].Value = f_strSource;
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;

                        m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NOPEN] = (dbOpen).ToString("0.0000");
                        m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NHIGH_RATE] = (dbHigh).ToString("0.0000");
                        m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NLOW_RATE] = (dbLow).ToString("0.0000");
                        m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NCLOSERATE] = (dbClose).ToString("0.0000");
                        m_dtUSDINRCOMPmonthEndDataTable.Rows[0]["Source"] = f_strSource;
                        m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_TIMESTAMP] = f_strTime;

                        // Each side is coloured by exactly one of three comparisons: up, down, or
                        // default when equal. The spot bid and forward bid cells share a colour
                        // because they hold the same value on this row.
                        if (dbBuyRate > dusdmasterbidrate)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;                            
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                        }
                        if (dbBuyRate < dusdmasterbidrate)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;                            
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                        }
                        if (dbBuyRate == dusdmasterbidrate)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;                            
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                        }
                        if (dbSellRate > dusdmasteraskrate)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;                            
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                        }
                        if (dbSellRate < dusdmasteraskrate)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;                            
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                        }
                        if (dbSellRate == dusdmasteraskrate)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;                            
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                        }
                        // The mid colour compares the new average with the average of the previous
                        // bid and ask. Example: previous 83.40/83.50 gives 83.45, and new
                        // 83.42/83.52 gives 83.47, which is an up tick.
                        if (dbmidrate > dprevmid)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                        }
                        if (dbmidrate < dprevmid)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                        }
                        if (dbmidrate == dprevmid)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                        }
                    }
                    // The Month End branch updates the tenor row in place in the grid. The data
                    // table is left unchanged here, except for row 0 above.
                    if (m_strFWDCalcMonthRates == "Month End Rates")
                    {
                        // Row 0, meaning the spot or an unmapped symbol, has no tenor row to fill.
                        // The branch goes straight to the helper calls.
                        if (ddays != 0)
                        {
                            // CASH/TOM with the holiday flag set writes nothing to row 1.
                            if (ddays == 1 && isUsdValue)
                            {

                            }
                            else
                            {
                                // TOM/SPOT with the holiday flag set writes nothing to row 3.
                                if (ddays == 3 && isUsdValue)
                                {

                                }
                                else
                                {
                                    // An empty row is seeded with the incoming values, in the
                                    // units displayed, before its previous values are read. The
                                    // parse then cannot fail on empty text, and the first tick on a
                                    // row compares equal and shows the default colour.
                                    if (m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == ""
                                        && m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == "")
                                    {
                                        double dseedfactor = (m_TPComboBoxFormat.Text == "True Decimal") ? m_nDefaultFormatConverter : 1;
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(dbBuyRate / dseedfactor).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(dbSellRate / dseedfactor).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble((dbBuyRate / dseedfactor + dbSellRate / dseedfactor) / 2).ToString("0.0000");
                                    }

                                    // The previous bid, ask and mid are read after the empty-row
                                    // seeding. These are the values the tick colours compare
                                    // against.
                                    strpreviousbid = m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    strpreviousask = m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    strmid = m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_MID].Value.ToString();
                                
                                    dprevbid = Convert.ToDouble(strpreviousbid);
                                    dprevask = Convert.ToDouble(strpreviousask);
                                    dprevmid = Convert.ToDouble(strmid);
                                    // In True Decimal format every numeric cell is divided by
                                    // m_nDefaultFormatConverter before display, and the mid is the
                                    // average of the two divided rates. Source and time are
                                    // written the same way in both formats.
                                    if (m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(dbBuyRate / m_nDefaultFormatConverter).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(dbSellRate / m_nDefaultFormatConverter).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(dbOpen / m_nDefaultFormatConverter).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(dbHigh / m_nDefaultFormatConverter).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(dbLow / m_nDefaultFormatConverter).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(dbClose / m_nDefaultFormatConverter).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells["Source"].Value = f_strSource;
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_MID].Value = (Convert.ToDouble((dbBuyRate / m_nDefaultFormatConverter + dbSellRate / m_nDefaultFormatConverter) / 2).ToString("0.0000"));
                                    }
                                    else
                                    {
                                        // In any other format the incoming numbers are shown as
                                        // received, and the mid is their plain average.
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(dbBuyRate).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(dbSellRate).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(dbOpen).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(dbHigh).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(dbLow).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(dbClose).ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells["Source"].Value = f_strSource;
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_MID].Value = (Convert.ToDouble((dbBuyRate + dbSellRate) / 2).ToString("0.0000"));
                                    }
                                    // The row's last-forward-date cell is parsed for every row,
                                    // though only month-end rows use it. An empty or non-date
                                    // value throws after the rates above are written, so the row
                                    // shows new rates with stale percentages and forwards.
                                    string strmonthenddate = m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                    DateTime dmonthenddate = Convert.ToDateTime(strmonthenddate);
                                    // The day count depends on the row: CASH/TOM runs from today
                                    // to T+1, CASH/SPOT from today to spot, TOM/SPOT from T+1 to
                                    // spot, and each month-end row from spot to its month-end
                                    // date. All use date parts only, so times of day do not affect
                                    // the count.
                                    if (ddays == 1)
                                    {
                                        dts = m_dtCalculateT1date.Date - m_dtCalculateCurrentDate.Date;
                                    }
                                    else
                                    {
                                        if (ddays == 2)
                                        {
                                            dts = m_dtCalculateSpotdate.Date - m_dtCalculateCurrentDate.Date;
                                        }
                                        else
                                        {
                                            if (ddays == 3)
                                            {
                                                dts = m_dtCalculateSpotdate.Date - m_dtCalculateT1date.Date;
                                            }
                                            else
                                            {
                                                dts = dmonthenddate.Date - m_dtCalculateSpotdate.Date;
                                            }
                                        }
                                    }
                                    // The incoming tenor rates are divided by 100 wherever they
                                    // are combined with an outright rate. The same 100 appears in
                                    // the denominator of the percentage formula.
                                    int nExpectedDecimalConvertingFactor = 100;
                                    dtstotleday = dts.TotalDays;
                                    // A zero-day span, such as T+1 falling on the spot date, is
                                    // treated as one day so that the division below never divides
                                    // by zero.
                                    if (dtstotleday == 0)
                                    {
                                        dtstotleday = 1;
                                    }
                                    // Annualised bid percentage = buy × 365 × 100 / (days × spot
                                    // ask × 100), rounded to 4 places. Bid pairs with the spot ask
                                    // and ask pairs with the spot bid. Example: buy 25, 30 days,
                                    // spot ask 83.5 gives 912500 / 250500 = 3.6427. These use the
                                    // raw incoming rates, not the True Decimal display values.
                                    dtexpbidprecentage = System.Math.Round(((dbBuyRate * 365) * 100) / (dtstotleday * dusdmasteraskrate * nExpectedDecimalConvertingFactor), 4);
                                    strbidpercentage = dtexpbidprecentage.ToString("0.0000");
                                    dtexpaskprecentage = Math.Round(((dbSellRate * 365) * 100) / (dtstotleday * dusdmasterbidrate * nExpectedDecimalConvertingFactor), 4);
                                    straskpercentage = dtexpaskprecentage.ToString("0.0000");

                                    // The previous percentages are read before being overwritten.
                                    // An empty cell, as on a row's first tick, counts as equal to
                                    // the new value, so the colour below becomes the default.
                                    string strBidpercentage = m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_BID_PERCENT].Value.ToString();
                                    string strAskpercentage = m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value.ToString();

                                    double dtprevbidpercentage = 0.0;
                                    double dtprevaskpercentage = 0.0;

                                    if (strBidpercentage == "")
                                    {
                                        dtprevbidpercentage = dtexpbidprecentage;
                                    }
                                    else
                                    {
                                        dtprevbidpercentage = Convert.ToDouble(strBidpercentage);
                                    }
                                    if (strAskpercentage == "")
                                    {
                                        dtprevaskpercentage = dtexpaskprecentage;
                                    }
                                    else
                                    {
                                        dtprevaskpercentage = Convert.ToDouble(strAskpercentage);
                                    }
                                    m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_BID_PERCENT].Value = dtexpbidprecentage.ToString("0.0000");
                                    m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value = dtexpaskprecentage.ToString("0.0000");


                                    // Convert.ToString returns an empty string for a null cell
                                    // value. The empty checks further down then treat a
                                    // never-filled forward cell as unchanged.
                                    strforwardask = Convert.ToString(m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value);
                                    strforwardbid = Convert.ToString(m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_BID].Value);

                                    double tempbiddinrode;
                                    double tempaskfinrode;

                                    tempbiddinrode = 0.0;
                                    tempaskfinrode = 0.0;

                                    // The CASH/TOM forward is built backwards from spot: the spot
                                    // bid less (row 1 sell / 100 plus row 3's ask), and the spot
                                    // ask less (row 1 buy / 100 plus row 3's bid). If row 3 has no
                                    // bid or ask yet, its part is zero.
                                    if (ddays == 1)
                                    {

                                        double tempaskfd = dbSellRate / nExpectedDecimalConvertingFactor;
                                        double tempbidd = dbBuyRate / nExpectedDecimalConvertingFactor;

                                        string strbidOther = "";
                                        string straskOther = "";
                                        double dbidtempFwdrate = 0.0;
                                        double dasktempFwdrate = 0.0;

                                        if (m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                        {
                                            strbidOther = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                            straskOther = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                            // In True Decimal format row 3's displayed values are
                                            // already converted and are used as they are. In any
                                            // other format they are raw and are divided by 100
                                            // here. Each side takes the opposite side of row 3.
                                            if (m_TPComboBoxFormat.Text == "True Decimal")
                                            {
                                                dbidtempFwdrate = Convert.ToDouble(straskOther);
                                                dasktempFwdrate = Convert.ToDouble(strbidOther);
                                            }
                                            else 
                                            {
                                                dbidtempFwdrate = Convert.ToDouble(straskOther) / nExpectedDecimalConvertingFactor;
                                                dasktempFwdrate = Convert.ToDouble(strbidOther) / nExpectedDecimalConvertingFactor;
                                            }                                            
                                        }
                                        tempaskfd = tempaskfd + dbidtempFwdrate;
                                        tempbidd = tempbidd + dasktempFwdrate;

                                        // Worked example with row 3 filled in raw format: sell 2
                                        // gives 0.02, row 3 ask 3 gives 0.03, together 0.05, so a
                                        // spot bid of 83.40 yields a forward bid of 83.35.
                                        tempbiddinrode = dusdmasterbidrate - tempaskfd;
                                        tempaskfinrode = dusdmasteraskrate - tempbidd;
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = tempbiddinrode.ToString("0.0000");
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = tempaskfinrode.ToString("0.0000");
                                    }
                                    else
                                    {
                                        // TOM/SPOT's own forward is the spot less the incoming
                                        // rates / 100, crossed the same way: the spot bid less
                                        // sell / 100, and the spot ask less buy / 100.
                                        if (ddays == 3)
                                        {
                                            double tempaskfd = dbSellRate / nExpectedDecimalConvertingFactor;
                                            double tempbidd = dbBuyRate / nExpectedDecimalConvertingFactor;
                                            tempbiddinrode = dusdmasterbidrate - tempaskfd;
                                            tempaskfinrode = dusdmasteraskrate - tempbidd;
                                            m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = tempbiddinrode.ToString("0.0000");
                                            m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = tempaskfinrode.ToString("0.0000");
                                            // Row 1's forward also depends on row 3, so a TOM/SPOT
                                            // tick recomputes row 1's forwards from row 1's
                                            // displayed rates plus this tick. Row 1's forward tick
                                            // colours are left unchanged by this step.
                                            if (m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                            {
                                                string strbidOther = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                string straskOther = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                                double dbidtempFwdrate = 0.0;
                                                double dasktempFwdrate = 0.0;
                                                if (m_TPComboBoxFormat.Text == "True Decimal")
                                                {
                                                    dbidtempFwdrate = Convert.ToDouble(straskOther);
                                                    dasktempFwdrate = Convert.ToDouble(strbidOther);
                                                }
                                                else 
                                                {
                                                    dbidtempFwdrate = Convert.ToDouble(straskOther) / nExpectedDecimalConvertingFactor;
                                                    dasktempFwdrate = Convert.ToDouble(strbidOther) / nExpectedDecimalConvertingFactor;
                                                }                                                
                                                dbidtempFwdrate = dbidtempFwdrate + tempaskfd;
                                                dasktempFwdrate = dasktempFwdrate + tempbidd;
                                                tempbiddinrode = dusdmasterbidrate - dbidtempFwdrate;
                                                tempaskfinrode = dusdmasteraskrate - dasktempFwdrate;
                                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = tempbiddinrode.ToString("0.0000");
                                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = tempaskfinrode.ToString("0.0000");
                                            }
                                        }
                                        else
                                        {
                                            // The CASH/SPOT forward equals the spot reference, and
                                            // its own incoming rates are not applied.
                                            if (ddays == 2)
                                            {
                                                tempbiddinrode = dusdmasterbidrate;
                                                tempaskfinrode = dusdmasteraskrate;
                                                m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = tempbiddinrode.ToString("0.0000");
                                                m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = tempaskfinrode.ToString("0.0000");
                                            }
                                            else
                                            {
                                                // A month-end forward is the spot plus the incoming
                                                // rates / 100, each side on its own side. Example:
                                                // buy 25 with a spot bid of 83.40 gives 0.25 + 83.40
                                                // = 83.65.
                                                tempbiddinrode = dbBuyRate / nExpectedDecimalConvertingFactor + dusdmasterbidrate;
                                                tempaskfinrode = dbSellRate / nExpectedDecimalConvertingFactor + dusdmasteraskrate;

                                                m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = tempbiddinrode.ToString("0.0000");
                                                m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = tempaskfinrode.ToString("0.0000");
                                            }
                                        }
                                    }
                                    // Tick colours compare the bid, ask and mid now displayed
                                    // against the previously displayed text, so both sides are in
                                    // the same units and precision in either format.
                                    double dcurbid = Convert.ToDouble(m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
                                    double dcurask = Convert.ToDouble(m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NASK_RATE].Value);
                                    double dcurmid = Convert.ToDouble(m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_MID].Value);
                                    // As on the spot row, each of bid, ask and mid gets exactly
                                    // one of up, down or default.
                                    if (dcurbid > dprevbid)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (dcurbid < dprevbid)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (dcurbid == dprevbid)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                                    }
                                    if (dcurask > dprevask)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (dcurask < dprevask)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (dcurask == dprevask)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                                    }
                                    if (dcurmid > dprevmid)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (dcurmid < dprevmid)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (dcurmid == dprevmid)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                                    }
                                    // The percentage colours compare the new rounded percentages
                                    // with the values read from the cells before they were
                                    // overwritten.
                                    if (dtexpbidprecentage < dtprevbidpercentage)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (dtexpbidprecentage > dtprevbidpercentage)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (dtexpbidprecentage == dtprevbidpercentage)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DefaultColor;
                                    }
                                    if (dtexpaskprecentage < dtprevaskpercentage)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (dtexpaskprecentage > dtprevaskpercentage)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (dtexpaskprecentage == dtprevaskpercentage)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DefaultColor;
                                    }
                                    // An empty previous forward cell is taken as equal to the new
                                    // forward, so the row's first forward shows the default
                                    // colour.
                                    double dprevforbid;
                                    double dprevforask;
                                    if (strforwardbid == "")
                                    {
                                        dprevforbid = tempbiddinrode;
                                    }
                                    else
                                    {
                                        dprevforbid = Convert.ToDouble(strforwardbid);
                                    }
                                    if (strforwardask == "")
                                    {
                                        dprevforask = tempaskfinrode;
                                    }
                                    else
                                    {
                                        dprevforask = Convert.ToDouble(strforwardask);
                                    }
                                    // The forward colours compare the newly computed forward with
                                    // the previously displayed text. For row 3 this is its own
                                    // forward, not row 1's recomputed one.
                                    if (tempbiddinrode > dprevforbid)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (tempbiddinrode < dprevforbid)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (tempbiddinrode == dprevforbid)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                                    }
                                    if (tempaskfinrode > dprevforask)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (tempaskfinrode < dprevforask)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (tempaskfinrode == dprevforask)
                                    {
                                        m_dgvGridView.Rows[ddays].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                                    }
                                }
                            }
                        }
                        // Both helpers are called for every Month End tick, including row 0 and
                        // the holiday-skipped rows, with the raw incoming rates and the row
                        // number.
                        LiveUpdateDateSelectGrid(strCompositeSymbol, dbBuyRate, dbSellRate, ddays);
                        LiveUpdateForwardGridForTPContributor(strCompositeSymbol, dbBuyRate, dbSellRate, ddays);
                    }
                    else
                    {
                        // In Month Wise mode the grid's tenor rows are not written directly. Each
                        // tick goes through the data table or the international-forex helpers.
                        if (m_strFWDCalcMonthRates == "Month Wise Rates")
                        {
                            // Row 0, which covers USDINRCOMP and any unlisted symbol, is sent to
                            // the international-forex date-select and forward helpers. Row 0 of
                            // the grid was already updated above when the symbol was USDINRCOMP.
                            if (ddays == 0)
                            {
                                LiveUpdateDateSelectGridForIntlForex(strCompositeSymbol, dbBuyRate, dbSellRate, ddays);
                                LiveUpdateForwardGridForIntlForex(strCompositeSymbol, dbBuyRate, dbSellRate, ddays);
                            }
                            else
                            {
                                // The data table row at this index stores the raw incoming rates
                                // with four decimals, without the True Decimal division used in
                                // Month End mode. With the Month Wise grid at 19 rows, these
                                // writes index the table, not the grid.
                                m_dtUSDINRCOMPmonthEndDataTable.Rows[ddays][TERMINAL_COLUMN_NBID_RATE] = Convert.ToDouble(dbBuyRate).ToString("0.0000");
                                m_dtUSDINRCOMPmonthEndDataTable.Rows[ddays][TERMINAL_COLUMN_NASK_RATE] = Convert.ToDouble(dbSellRate).ToString("0.0000");
                                // The mid here is the sum converted to double and then halved,
                                // which gives the same average as the one computed at the top.
                                m_dtUSDINRCOMPmonthEndDataTable.Rows[ddays][TERMINAL_COLUMN_MID] = (Convert.ToDouble(dbBuyRate + dbSellRate) / 2).ToString("0.0000");

                                m_dtUSDINRCOMPmonthEndDataTable.Rows[ddays][TERMINAL_COLUMN_NOPEN] = Convert.ToDouble(dbOpen).ToString("0.0000");
                                m_dtUSDINRCOMPmonthEndDataTable.Rows[ddays][TERMINAL_COLUMN_NHIGH_RATE] = Convert.ToDouble(dbHigh).ToString("0.0000");
                                m_dtUSDINRCOMPmonthEndDataTable.Rows[ddays][TERMINAL_COLUMN_NLOW_RATE] = Convert.ToDouble(dbLow).ToString("0.0000");
                                m_dtUSDINRCOMPmonthEndDataTable.Rows[ddays][TERMINAL_COLUMN_NCLOSERATE] = Convert.ToDouble(dbClose).ToString("0.0000");
                                m_dtUSDINRCOMPmonthEndDataTable.Rows[ddays]["Source"] = f_strSource;
                                m_dtUSDINRCOMPmonthEndDataTable.Rows[ddays][TERMINAL_COLUMN_TIMESTAMP] = f_strTime;
                                // The main grid is refilled for this row from the data table just
                                // written, so the table must be updated before this call.
                                FillMainGridForUSDINRMonthWiseSystem(ddays, strCompositeSymbol, f_strSource, f_strTime);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Only the exception message and the method name are logged as an error. Nothing
                // is rethrown, and partial writes made before the failure stay on the form.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME,
                    "TPContributerLiveDataUpdate()", exc.Message, (short)(enumLogType.TYPE_ERROR));
            }
        }
    }
}
